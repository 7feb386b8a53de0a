/*
 * A modal dialog that saves the group text typed in the upper box to a numbered slot file and
 * loads it back. The slot number (1–99) comes from the registry key GroupL8N/KirokSet, is edited
 * in the small box, and is written back to the registry after each successful save or load. The
 * parent window supplies the file path for a slot and the text of the record label. igrou_inif
 * stays 0 until construction ends, so the text-box handlers ignore the initial assignment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LT_8N1
{
	/// <summary>
	/// Summary description for GroupSetD.
	/// </summary>
	public class GroupSetD : System.Windows.Forms.Form
	{
		#region Windows フォーム デザイナ生成のコード
		private System.Windows.Forms.TextBox groupstexB1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button groupsbut2;
		private System.Windows.Forms.TextBox groupstexB2;
		private System.Windows.Forms.Button groupsbut1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupstexB1 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.groupsbut2 = new System.Windows.Forms.Button();
			this.groupstexB2 = new System.Windows.Forms.TextBox();
			this.groupsbut1 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// groupstexB1
			// 
			this.groupstexB1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.groupstexB1.Location = new System.Drawing.Point(12, 46);
			this.groupstexB1.Multiline = true;
			this.groupstexB1.Name = "groupstexB1";
			this.groupstexB1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.groupstexB1.Size = new System.Drawing.Size(370, 48);
			this.groupstexB1.TabIndex = 102;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(89, 105);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 104;
			this.label5.Text = "番号(1 ～99)";
			// 
			// groupsbut2
			// 
			this.groupsbut2.Location = new System.Drawing.Point(14, 100);
			this.groupsbut2.Name = "groupsbut2";
			this.groupsbut2.Size = new System.Drawing.Size(60, 23);
			this.groupsbut2.TabIndex = 103;
			this.groupsbut2.Text = "登録";
			this.groupsbut2.Click += new System.EventHandler(this.groupsbut2_Click);
			// 
			// groupstexB2
			// 
			this.groupstexB2.Location = new System.Drawing.Point(167, 102);
			this.groupstexB2.Name = "groupstexB2";
			this.groupstexB2.Size = new System.Drawing.Size(32, 19);
			this.groupstexB2.TabIndex = 105;
			this.groupstexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.groupstexB2.TextChanged += new System.EventHandler(this.groupstexB2_TextChanged);
			this.groupstexB2.Validated += new System.EventHandler(this.groupstexB2_Validated);
			// 
			// groupsbut1
			// 
			this.groupsbut1.Location = new System.Drawing.Point(221, 100);
			this.groupsbut1.Name = "groupsbut1";
			this.groupsbut1.Size = new System.Drawing.Size(60, 23);
			this.groupsbut1.TabIndex = 107;
			this.groupsbut1.Text = "呼出";
			this.groupsbut1.Click += new System.EventHandler(this.groupsbut1_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(49, 10);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(251, 12);
			this.label22.TabIndex = 109;
			this.label22.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(49, 26);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(324, 12);
			this.label23.TabIndex = 108;
			this.label23.Text = "登録するデータ番号を指定，（例  2-8,1021,1031－2138）";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(49, 137);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(0, 12);
			this.label1.TabIndex = 110;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Location = new System.Drawing.Point(322, 100);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 23);
			this.button1.TabIndex = 111;
			this.button1.Text = "終了";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// GroupSetD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(396, 159);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.groupsbut1);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupsbut2);
			this.Controls.Add(this.groupstexB2);
			this.Controls.Add(this.groupstexB1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "GroupSetD";
			this.Text = "　グループの登録";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private LT_8N1Parent mainWind;
		/// <summary>
		/// Gate for the slot-number handlers: 0 while the constructor fills the controls, 1
		/// afterwards.
		/// </summary>
		private int igrou_inif;
		/// <summary>
		/// Current slot number. Only values from 1 to 99 are accepted from the text box; the
		/// registry default is 1.
		/// </summary>
		private int igrou_Kiro;

		public GroupSetD(LT_8N1Parent mainWin)
		{
			igrou_inif = 0;
			InitializeComponent();
			mainWind = mainWin;
			igrou_Kiro = RegistryCon.GetRegData("GroupL8N", "KirokSet", 1);
			// Setting Text raises TextChanged, which returns early because igrou_inif is still 0.
			groupstexB2.Text = igrou_Kiro.ToString();
			label1.Text = "記録：" + mainWind.Docdiskiz99();
			igrou_inif = 1;
			RegistryCon.SetRegData("GroupL8N", "KirokSet", igrou_Kiro);
		}

		private void groupsbut2_Click(object sender, System.EventArgs e)
		{
			// FileMode.Create truncates an existing slot file, so the box text replaces the whole
			// earlier record.
			FileStream fs = new FileStream(mainWind.DocFilGroup(igrou_Kiro), FileMode.Create, FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			sw.Write(groupstexB1.Text);
			sw.Close();
			fs.Close();
			label1.Text = "記録：" + mainWind.Docdiskiz99();
			RegistryCon.SetRegData("GroupL8N", "KirokSet", igrou_Kiro);
		}

		private void groupsbut1_Click(object sender, System.EventArgs e)
		{
			String stargs = "";
			if (File.Exists(mainWind.DocFilGroup(igrou_Kiro)))
			{
				FileStream cFile = new FileStream(mainWind.DocFilGroup(igrou_Kiro), FileMode.Open, FileAccess.Read);
				BinaryReader binReader = new BinaryReader(cFile);
				// Reads one decoded character per pass until the stream position reaches the file
				// length, then shows the result in the text box.
				while (cFile.Position < cFile.Length)
				{
					stargs = stargs + binReader.ReadChar();
				}
				binReader.Close();
				cFile.Close();
				groupstexB1.Text = stargs;
				RegistryCon.SetRegData("GroupL8N", "KirokSet", igrou_Kiro);
			} else
			{
				MessageBox.Show("登録が存在しません。");
			}
		}

		private void groupstexB2_TextChanged(object sender, System.EventArgs e)
		{
			if(igrou_inif == 1){
				try{
					Int32 ukir = Convert.ToInt32(groupstexB2.Text);
					// Any text that is not an integer from 1 to 99 is dropped silently, and the
					// previous slot stays in use. For example, typing "150" leaves igrou_Kiro
					// unchanged.
					if(ukir != igrou_Kiro && ukir >= 1 && ukir <= 99){
						igrou_Kiro = ukir;
					}
				}
				catch{
				}
			}
		}

		private void groupstexB2_Validated(object sender, System.EventArgs e)
		{
			if(igrou_inif == 1){
				try{
					Int32 ukir = Convert.ToInt32(groupstexB2.Text);
					// When focus leaves the box with an out-of-range number, a message is shown
					// and the last accepted slot is restored. Non-numeric text raises an exception
					// that is caught, so it stays displayed.
					if(ukir < 1 || ukir > 99){
						MessageBox.Show("記憶の番号は１～９９にして下さい。");
						groupstexB2.Text = igrou_Kiro.ToString();
					}
				}
				catch{
				}
			}
		}
	}
}
