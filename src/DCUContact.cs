/*
 * Edits one contact-output condition: a display channel number, a selection number and a value.
 * The caller sets these through SetdcuconStr and SetdcuconDat, calls DCUDispSub to copy them into
 * the text boxes, shows the dialog, and then reads the edited text back. The OK button always
 * closes the form through its DialogResult, so the caller must check GetdcuconDat(-1) to learn
 * whether validation passed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// 平均化ユニットの接点出力の設定 (SetofCond 接点出力１／２)。The caller fills it from
	/// GetDCUCData: the value text, the display channel number and the selection number. On OK
	/// GetdcuconDat(0) gives the internal channel index that SetLTDCcont sends.
	/// </summary>
	public class DCUContact : System.Windows.Forms.Form
	{
		/// <summary>
		/// Needed only by GetdcuconDat(0), which converts the display channel number to an internal
		/// index.
		/// </summary>
		LT_8N1Parent mainWind;

		string				sdcuc_valu;
		/// <summary>
		/// Result flag: -1 until OK validates all three fields, then 0.
		/// </summary>
		int					idcuc_nflg;
		int					idcuc_chan,	idcuc_isel;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox dcucontexB1;
		private System.Windows.Forms.TextBox dcucontexB2;
		private System.Windows.Forms.TextBox dcucontexB3;
		private System.Windows.Forms.Button dcuconbutOK;
		private System.Windows.Forms.Button dcuconbutCancel;
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public DCUContact(LT_8N1Parent mainWin)
		{
			InitializeComponent();
			mainWind = mainWin;
			sdcuc_valu = "";
			// Starts as not accepted, so Cancel or closing the window leaves the flag at -1.
			idcuc_nflg = -1;
		}

		public void SetdcuconStr(string stt)
		{
			if(stt == null)
				stt = "";
			sdcuc_valu = stt;
		}

		/// <summary>
		/// indx 0: display channel number (unit digits then channel digit, e.g. 34), indx 1: the
		/// selection number the unit reported.
		/// </summary>
		public void SetdcuconDat(int indx, int idat)
		{
			if(indx == 0)
				idcuc_chan = idat;
			if(indx == 1)
				idcuc_isel = idat;
		}

		/// <summary>
		/// Fills the boxes from the stored fields, so the setters must be called first; ifg is not
		/// used.
		/// </summary>
		public void DCUDispSub(int ifg)
		{
			dcucontexB1.Text = idcuc_chan.ToString();
			dcucontexB2.Text = idcuc_isel.ToString();
			dcucontexB3.Text = sdcuc_valu;
		}

		/// <summary>
		/// Returns the edited box text, not sdcuc_valu, so it reflects what the user typed.
		/// </summary>
		public string GetdcuconStr()
		{
			return dcucontexB3.Text;
		}

		/// <summary>
		/// indx -1: 0 when OK accepted the values, otherwise -1. indx 0: internal channel index of
		/// the display number in the box. indx 1: selection number.
		/// </summary>
		public int GetdcuconDat(int indx)
		{
			if(indx == -1)
				return idcuc_nflg;
			if(indx == 0)
				return mainWind.StconvtCh(Convert.ToInt32(dcucontexB1.Text));
			if(indx == 1)
				return Convert.ToInt32(dcucontexB2.Text);
			return 0;
		}

		private void dcuconbutOK_Click(object sender, System.EventArgs e)
		{
			// Reset first so that a failed second press does not leave an earlier 0 in place.
			idcuc_nflg = -1;
			try
			{
				if(GetdcuconDat(0) < 0)
				{
					System.Windows.Forms.MessageBox.Show("チャンネル番号が正しくありません。");
					return;
				}
				// The results of these two calls are discarded; they only throw if the text is not
				// an int or a double, and that sends control to the catch.
				GetdcuconDat(1);
				Convert.ToDouble(dcucontexB3.Text);
				idcuc_nflg = 0;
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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.dcucontexB1 = new System.Windows.Forms.TextBox();
			this.dcucontexB2 = new System.Windows.Forms.TextBox();
			this.dcucontexB3 = new System.Windows.Forms.TextBox();
			this.dcuconbutOK = new System.Windows.Forms.Button();
			this.dcuconbutCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dcucontexB1);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.dcucontexB2);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.dcucontexB3);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(320, 140);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 接点出力の条件 ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(251, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(160, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "対象のデータ番号";
			// 
			// dcucontexB1
			// 
			this.dcucontexB1.Location = new System.Drawing.Point(200, 42);
			this.dcucontexB1.Name = "dcucontexB1";
			this.dcucontexB1.Size = new System.Drawing.Size(100, 19);
			this.dcucontexB1.TabIndex = 2;
			this.dcucontexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 70);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "出力の選択番号";
			// 
			// dcucontexB2
			// 
			this.dcucontexB2.Location = new System.Drawing.Point(200, 67);
			this.dcucontexB2.Name = "dcucontexB2";
			this.dcucontexB2.Size = new System.Drawing.Size(100, 19);
			this.dcucontexB2.TabIndex = 4;
			this.dcucontexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 95);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(160, 12);
			this.label4.TabIndex = 5;
			this.label4.Text = "設定値";
			// 
			// dcucontexB3
			// 
			this.dcucontexB3.Location = new System.Drawing.Point(200, 92);
			this.dcucontexB3.Name = "dcucontexB3";
			this.dcucontexB3.Size = new System.Drawing.Size(100, 19);
			this.dcucontexB3.TabIndex = 6;
			this.dcucontexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 118);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 12);
			this.label5.TabIndex = 7;
			this.label5.Text = "設定値は温度は℃、電圧はｍＶで指定";
			// 
			// dcuconbutOK
			// 
			this.dcuconbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.dcuconbutOK.Location = new System.Drawing.Point(176, 160);
			this.dcuconbutOK.Name = "dcuconbutOK";
			this.dcuconbutOK.Size = new System.Drawing.Size(75, 23);
			this.dcuconbutOK.TabIndex = 1;
			this.dcuconbutOK.Text = "ＯＫ";
			this.dcuconbutOK.Click += new System.EventHandler(this.dcuconbutOK_Click);
			// 
			// dcuconbutCancel
			// 
			this.dcuconbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.dcuconbutCancel.Location = new System.Drawing.Point(257, 160);
			this.dcuconbutCancel.Name = "dcuconbutCancel";
			this.dcuconbutCancel.Size = new System.Drawing.Size(75, 23);
			this.dcuconbutCancel.TabIndex = 2;
			this.dcuconbutCancel.Text = "キャンセル";
			// 
			// DCUContact
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(344, 192);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.dcuconbutOK);
			this.Controls.Add(this.dcuconbutCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DCUContact";
			this.ShowInTaskbar = false;
			this.Text = "\u3000接点出力の設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
