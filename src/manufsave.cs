/*
 * Dialog of 21 numeric text boxes in three columns of seven, whose values the caller reads with
 * GetmanufDat after it closes. The constructor fills the first two boxes from MasSeriNum, and the
 * loop's span labels on boxes 0 to 2 are then replaced by their own names. OK parses every box and
 * sets the flag to 0 only when all of them are valid Int32 values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// 製造ジグ：シリアル番号、バージョン、スパンの書込み (manufMenuSer_Click)。The 21 values go
	/// as 4-byte fields 0..20 of the 92-byte frame.
	/// </summary>
	public class manufsave : System.Windows.Forms.Form
	{
		LT_8N1Parent mainWind;

		int					imanf_nflg;
		int[]				imanf_dat = new int[21];

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label[] labelm = new Label[21];
		private System.Windows.Forms.TextBox[] textbm = new TextBox[21];
		private System.Windows.Forms.Button manfbutOK;
		private System.Windows.Forms.Button manfbutCancel;
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public manufsave(LT_8N1Parent mainWin)
		{
			InitializeComponent();
			mainWind = mainWin;
			// Stays -1 until OK parses every box, so Cancel or a failed parse makes
			// GetmanufDat(-1) return -1.
			imanf_nflg = -1;
			// The serial number and model of the last status read are offered; the rest start at 0.
			textbm[0].Text = mainWind.MasSeriNum(0).ToString();
			textbm[1].Text = mainWind.MasSeriNum(1).ToString();
		}

		/// <summary>
		/// indx -1: 0 when OK accepted all 21 values, otherwise -1. indx 0..20: the values.
		/// </summary>
		public int GetmanufDat(int indx)
		{
			if(indx == -1)
				return imanf_nflg;
			return imanf_dat[indx];
		}

		private void manfbutOK_Click(object sender, System.EventArgs e)
		{
			imanf_nflg = -1;
			try
			{
				for(int i = 0; i < 21; i++)
				{
					// Convert.ToInt32 throws on text such as "1.5" or an empty box; the boxes
					// before it are already stored in imanf_dat, but the flag stays -1.
					imanf_dat[i] = Convert.ToInt32(textbm[i].Text);
				}
				imanf_nflg = 0;
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.manfbutOK = new System.Windows.Forms.Button();
			this.manfbutCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelm, textbm: 0 serial number, 1 model, 2 version, 3..20 span 1..18, in 3 columns of 7
			// 
			for(int i = 0; i < 21; i++)
			{
				this.labelm[i] = new System.Windows.Forms.Label();
				this.textbm[i] = new System.Windows.Forms.TextBox();
				this.labelm[i].Location = new System.Drawing.Point(12 + (i / 7) * 180, 23 + (i % 7) * 25);
				this.labelm[i].Name = "labelm" + i.ToString();
				this.labelm[i].Size = new System.Drawing.Size(80, 12);
				this.labelm[i].TabIndex = i * 2;
				this.labelm[i].Text = "スパン" + (i - 2).ToString();
				this.textbm[i].Location = new System.Drawing.Point(92 + (i / 7) * 180, 20 + (i % 7) * 25);
				this.textbm[i].Name = "textbm" + i.ToString();
				this.textbm[i].Size = new System.Drawing.Size(76, 19);
				this.textbm[i].TabIndex = i * 2 + 1;
				this.textbm[i].Text = "0";
				this.textbm[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				this.groupBox1.Controls.Add(this.labelm[i]);
				this.groupBox1.Controls.Add(this.textbm[i]);
			}
			this.labelm[0].Text = "シリアル番号";
			this.labelm[1].Text = "機種";
			this.labelm[2].Text = "バージョン";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(540, 200);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " シリアル番号，バージョン，スパン ";
			// 
			// manfbutOK
			// 
			this.manfbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.manfbutOK.Location = new System.Drawing.Point(396, 220);
			this.manfbutOK.Name = "manfbutOK";
			this.manfbutOK.Size = new System.Drawing.Size(75, 23);
			this.manfbutOK.TabIndex = 1;
			this.manfbutOK.Text = "ＯＫ";
			this.manfbutOK.Click += new System.EventHandler(this.manfbutOK_Click);
			// 
			// manfbutCancel
			// 
			this.manfbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.manfbutCancel.Location = new System.Drawing.Point(477, 220);
			this.manfbutCancel.Name = "manfbutCancel";
			this.manfbutCancel.Size = new System.Drawing.Size(75, 23);
			this.manfbutCancel.TabIndex = 2;
			this.manfbutCancel.Text = "キャンセル";
			// 
			// manufsave
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(564, 252);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.manfbutOK);
			this.Controls.Add(this.manfbutCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "manufsave";
			this.ShowInTaskbar = false;
			this.Text = "\u3000機種の設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
