/*
 * Shows a fixed-size modal version dialog; after the designer layout is built, the constructor
 * writes the executing assembly's version into label2, and the single OK button serves as both
 * accept and cancel.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// バージョン情報 (ヘルプ → LT-200Rバージョン情報)。
	/// </summary>
	public class AboutBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button aboutbutOK;
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public AboutBox()
		{
			InitializeComponent();
			label2.Text = "バージョン " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.aboutbutOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label1.Location = new System.Drawing.Point(24, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(220, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "ＬＴ－２００Ｒ";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(220, 12);
			this.label2.TabIndex = 1;
			// 
			// aboutbutOK
			// 
			this.aboutbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.aboutbutOK.Location = new System.Drawing.Point(169, 80);
			this.aboutbutOK.Name = "aboutbutOK";
			this.aboutbutOK.Size = new System.Drawing.Size(75, 23);
			this.aboutbutOK.TabIndex = 2;
			this.aboutbutOK.Text = "ＯＫ";
			// 
			// AboutBox
			// 
			this.AcceptButton = this.aboutbutOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.aboutbutOK;
			this.ClientSize = new System.Drawing.Size(264, 112);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.aboutbutOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "\u3000バージョン情報";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
