/*
 * Asks for one print page number within the bounds given to the constructor and returns it in
 * prinpa_page. The constructor preloads the page saved in the registry, each text change updates
 * prinpa_page, and OK checks the range before saving the value back to the same registry entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LT_8N1
{
	/// <summary>
	/// GetPriPage の概要の説明です。
	/// </summary>
	public class GetPriPage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox getpriptexB1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button getpripbutOK;
		private System.Windows.Forms.Button getpripbutCancel;

		/// <summary>
		/// Read by the caller once the dialog closes; it holds the last text that parsed as an
		/// integer.
		/// </summary>
		public int prinpa_page;						// お願いはこのメンバに返す
		private int	pri_ista;						// 小さい値の下限
		private int pri_iend;						// 大きい値の上限

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose ( bool disposing )
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.getpriptexB1 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.getpripbutOK = new System.Windows.Forms.Button();
			this.getpripbutCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(143, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "印刷ページを指定してください";
			// 
			// getpriptexB1
			// 
			this.getpriptexB1.Location = new System.Drawing.Point(48, 28);
			this.getpriptexB1.Name = "getpriptexB1";
			this.getpriptexB1.Size = new System.Drawing.Size(100, 19);
			this.getpriptexB1.TabIndex = 1;
			this.getpriptexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.getpriptexB1.TextChanged += new System.EventHandler(this.getpriptexB1_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(28, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 12);
			this.label2.TabIndex = 2;
			// 
			// getpripbutOK
			// 
			this.getpripbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.getpripbutOK.Location = new System.Drawing.Point(16, 76);
			this.getpripbutOK.Name = "getpripbutOK";
			this.getpripbutOK.Size = new System.Drawing.Size(75, 23);
			this.getpripbutOK.TabIndex = 3;
			this.getpripbutOK.Text = "ＯＫ";
			this.getpripbutOK.UseVisualStyleBackColor = true;
			this.getpripbutOK.Click += new System.EventHandler(this.getpripbutOK_Click);
			// 
			// getpripbutCancel
			// 
			this.getpripbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.getpripbutCancel.Location = new System.Drawing.Point(112, 76);
			this.getpripbutCancel.Name = "getpripbutCancel";
			this.getpripbutCancel.Size = new System.Drawing.Size(75, 23);
			this.getpripbutCancel.TabIndex = 4;
			this.getpripbutCancel.Text = "キャンセル";
			this.getpripbutCancel.UseVisualStyleBackColor = true;
			// 
			// GetPriPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(202, 105);
			this.Controls.Add(this.getpripbutCancel);
			this.Controls.Add(this.getpripbutOK);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.getpriptexB1);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GetPriPage";
			this.Text = "　印刷ページ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public GetPriPage(int ista,int iend)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			pri_ista = ista;									// 小さい値の下限
			pri_iend = iend;									// 大きい値の上限端
			label2.Text = ista.ToString() + " ～ " + iend.ToString();

			// レジストリに保存された印刷開始ページを読み込む

			prinpa_page = RegistryCon.GetRegData("DisPrL8N","PageSetd",1);

			// 始ページが範囲外はここで捨てる

			if(prinpa_page < ista || prinpa_page > iend)
			{
				prinpa_page = 1;
			}
			getpriptexB1.Text = prinpa_page.ToString();		// 文字列を用いて表示
		}

		private void getpripbutOK_Click(object sender, System.EventArgs e)
		{
			if(prinpa_page < pri_ista || prinpa_page > pri_iend)
			{
				MessageBox.Show("設定が範囲外です。");
				// Setting None overrides the button's OK result, so the dialog stays open for
				// correction.
				this.DialogResult = DialogResult.None;
				return;
			}

			// レジストリを用いて値を保存する

			RegistryCon.SetRegData("DisPrL8N","PageSetd",prinpa_page);

		}

		private void getpriptexB1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Text that fails to parse, such as an empty box, is ignored and prinpa_page keeps
				// its previous value; typing "12x" after "12" leaves 12.
				prinpa_page = Convert.ToInt32(getpriptexB1.Text);		// 変数に入れる
			}
			catch
			{
			}
		}
	}
}
