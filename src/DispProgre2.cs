/*
 * Runs a modal dialog for temperature calibration settings: a one-point or two-point method,
 * offsets within ±10 °C, a reference channel list, a target channel list and a group number from 1
 * to 99. The host loads values with SetdisprfStr and SetdisprfInt, then calls DisProfSet, which
 * reads the method SetdisprfInt stored. After the dialog closes, the host reads results back with
 * GetdisprfStr and GetdisprfDat. The result code from GetdisprfDat(-1) tells it which button ended
 * the dialog and whether validation passed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LT_8N1
{
	public class DispProgre2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button disprofbutCancel;
		private System.Windows.Forms.Button disprofbutOK;
		private System.Windows.Forms.Button disprofdefbut;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox disproftextB2;
		private System.Windows.Forms.TextBox disproftextB1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button disprofbut2;
		private System.Windows.Forms.Button disprofbut1;
		private System.Windows.Forms.RadioButton disprofradB2;
		private System.Windows.Forms.RadioButton disprofradB1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox disproftextB3;
		private System.Windows.Forms.TextBox disproftextB4;
		private System.Windows.Forms.TextBox disproftextB5;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Button disprofbut3;
		private System.Windows.Forms.TextBox disproftextB6;
		private System.Windows.Forms.Label label13;

		/// <summary>
		/// Parent object that parses channel lists, supplies file paths and stores defaults.
		/// </summary>
		private LT_8N1Parent mainWind;
		/// <summary>
		/// Result code: -1 when OK validation failed, 0 when OK validated and saved, 1 or 2 from
		/// disprofbut1 or disprofbut2. The OK button's DialogResult closes the form even after a
		/// failed check, so the host must test this value.
		/// </summary>
		private int idprf_nflg;
		/// <summary>
		/// Calibration method: 0 is one-point, 1 is two-point; it is the low byte of the packed
		/// value.
		/// </summary>
		private int idprf_rads;
		/// <summary>
		/// Set to 0 when defaults are recorded (button shown green) and to -1 after they are
		/// deleted.
		/// </summary>
		private int idprf_idef;
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code
        private void InitializeComponent()
		{
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.disprofbut3 = new System.Windows.Forms.Button();
            this.disproftextB6 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.disproftextB5 = new System.Windows.Forms.TextBox();
            this.disproftextB4 = new System.Windows.Forms.TextBox();
            this.disprofbutCancel = new System.Windows.Forms.Button();
            this.disprofbutOK = new System.Windows.Forms.Button();
            this.disprofdefbut = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.disproftextB2 = new System.Windows.Forms.TextBox();
            this.disproftextB1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.disprofbut2 = new System.Windows.Forms.Button();
            this.disprofbut1 = new System.Windows.Forms.Button();
            this.disprofradB2 = new System.Windows.Forms.RadioButton();
            this.disprofradB1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.disproftextB3 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Controls.Add(this.disprofbut3);
            this.groupBox5.Controls.Add(this.disproftextB6);
            this.groupBox5.Controls.Add(this.label13);
            this.groupBox5.Controls.Add(this.disproftextB5);
            this.groupBox5.Controls.Add(this.disproftextB4);
            this.groupBox5.Location = new System.Drawing.Point(12, 221);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(406, 152);
            this.groupBox5.TabIndex = 109;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " 校正するデータを指定 ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(212, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0, 12);
            this.label8.TabIndex = 314;
            // 
            // disprofbut3
            // 
            this.disprofbut3.Location = new System.Drawing.Point(12, 70);
            this.disprofbut3.Name = "disprofbut3";
            this.disprofbut3.Size = new System.Drawing.Size(100, 23);
            this.disprofbut3.TabIndex = 313;
            this.disprofbut3.Text = "グループ呼出";
            this.disprofbut3.UseVisualStyleBackColor = true;
            this.disprofbut3.Click += new System.EventHandler(this.disprofbut3_Click);
            // 
            // disproftextB6
            // 
            this.disproftextB6.Location = new System.Drawing.Point(171, 72);
            this.disproftextB6.Name = "disproftextB6";
            this.disproftextB6.Size = new System.Drawing.Size(32, 19);
            this.disproftextB6.TabIndex = 312;
            this.disproftextB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(118, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 16);
            this.label13.TabIndex = 311;
            this.label13.Text = "(1 ～99)";
            // 
            // disproftextB5
            // 
            this.disproftextB5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disproftextB5.Location = new System.Drawing.Point(12, 97);
            this.disproftextB5.Multiline = true;
            this.disproftextB5.Name = "disproftextB5";
            this.disproftextB5.ReadOnly = true;
            this.disproftextB5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.disproftextB5.Size = new System.Drawing.Size(382, 48);
            this.disproftextB5.TabIndex = 303;
            // 
            // disproftextB4
            // 
            this.disproftextB4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disproftextB4.Location = new System.Drawing.Point(12, 18);
            this.disproftextB4.Multiline = true;
            this.disproftextB4.Name = "disproftextB4";
            this.disproftextB4.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.disproftextB4.Size = new System.Drawing.Size(382, 48);
            this.disproftextB4.TabIndex = 310;
            // 
            // disprofbutCancel
            // 
            this.disprofbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.disprofbutCancel.Location = new System.Drawing.Point(335, 451);
            this.disprofbutCancel.Name = "disprofbutCancel";
            this.disprofbutCancel.Size = new System.Drawing.Size(83, 23);
            this.disprofbutCancel.TabIndex = 113;
            this.disprofbutCancel.Text = "キャンセル";
            // 
            // disprofbutOK
            // 
            this.disprofbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.disprofbutOK.Location = new System.Drawing.Point(229, 451);
            this.disprofbutOK.Name = "disprofbutOK";
            this.disprofbutOK.Size = new System.Drawing.Size(83, 23);
            this.disprofbutOK.TabIndex = 112;
            this.disprofbutOK.Text = "ＯＫ";
            this.disprofbutOK.Click += new System.EventHandler(this.disprofbutOK_Click);
            // 
            // disprofdefbut
            // 
            this.disprofdefbut.Location = new System.Drawing.Point(12, 451);
            this.disprofdefbut.Name = "disprofdefbut";
            this.disprofdefbut.Size = new System.Drawing.Size(68, 23);
            this.disprofdefbut.TabIndex = 114;
            this.disprofdefbut.Text = "Default";
            this.disprofdefbut.Click += new System.EventHandler(this.disprofdefbut_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.disproftextB2);
            this.groupBox3.Controls.Add(this.disproftextB1);
            this.groupBox3.Location = new System.Drawing.Point(12, 379);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(406, 66);
            this.groupBox3.TabIndex = 111;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " 誤差の補正値";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(326, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 6;
            this.label6.Text = "℃";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(142, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "℃";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(215, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "高温";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(35, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "１点";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(256, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "得られた温度に補正値を加算して正しい温度とします";
            // 
            // disproftextB2
            // 
            this.disproftextB2.Location = new System.Drawing.Point(250, 38);
            this.disproftextB2.Name = "disproftextB2";
            this.disproftextB2.Size = new System.Drawing.Size(70, 19);
            this.disproftextB2.TabIndex = 1;
            this.disproftextB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // disproftextB1
            // 
            this.disproftextB1.Location = new System.Drawing.Point(66, 38);
            this.disproftextB1.Name = "disproftextB1";
            this.disproftextB1.Size = new System.Drawing.Size(70, 19);
            this.disproftextB1.TabIndex = 0;
            this.disproftextB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.disprofbut2);
            this.groupBox2.Controls.Add(this.disprofbut1);
            this.groupBox2.Controls.Add(this.disprofradB2);
            this.groupBox2.Controls.Add(this.disprofradB1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(406, 77);
            this.groupBox2.TabIndex = 110;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 校正方法";
            // 
            // disprofbut2
            // 
            this.disprofbut2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.disprofbut2.Location = new System.Drawing.Point(220, 43);
            this.disprofbut2.Name = "disprofbut2";
            this.disprofbut2.Size = new System.Drawing.Size(174, 23);
            this.disprofbut2.TabIndex = 3;
            this.disprofbut2.Text = "既存の校正データを無効にする";
            this.disprofbut2.UseVisualStyleBackColor = true;
            this.disprofbut2.Click += new System.EventHandler(this.disprofbut2_Click);
            // 
            // disprofbut1
            // 
            this.disprofbut1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.disprofbut1.Location = new System.Drawing.Point(12, 43);
            this.disprofbut1.Name = "disprofbut1";
            this.disprofbut1.Size = new System.Drawing.Size(174, 23);
            this.disprofbut1.TabIndex = 2;
            this.disprofbut1.Text = "既存の校正データを有効にする";
            this.disprofbut1.UseVisualStyleBackColor = true;
            this.disprofbut1.Click += new System.EventHandler(this.disprofbut1_Click);
            // 
            // disprofradB2
            // 
            this.disprofradB2.AutoSize = true;
            this.disprofradB2.Location = new System.Drawing.Point(236, 19);
            this.disprofradB2.Name = "disprofradB2";
            this.disprofradB2.Size = new System.Drawing.Size(119, 16);
            this.disprofradB2.TabIndex = 1;
            this.disprofradB2.TabStop = true;
            this.disprofradB2.Text = "低温/高温の２点法";
            this.disprofradB2.UseVisualStyleBackColor = true;
            this.disprofradB2.Click += new System.EventHandler(this.disprofradB2_Click);
            // 
            // disprofradB1
            // 
            this.disprofradB1.AutoSize = true;
            this.disprofradB1.Location = new System.Drawing.Point(28, 19);
            this.disprofradB1.Name = "disprofradB1";
            this.disprofradB1.Size = new System.Drawing.Size(55, 16);
            this.disprofradB1.TabIndex = 0;
            this.disprofradB1.TabStop = true;
            this.disprofradB1.Text = "１点法";
            this.disprofradB1.UseVisualStyleBackColor = true;
            this.disprofradB1.Click += new System.EventHandler(this.disprofradB1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.disproftextB3);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 95);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(406, 120);
            this.groupBox1.TabIndex = 108;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 基準にするデータを指定 ";
            // 
            // disproftextB3
            // 
            this.disproftextB3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disproftextB3.Location = new System.Drawing.Point(12, 66);
            this.disproftextB3.Multiline = true;
            this.disproftextB3.Name = "disproftextB3";
            this.disproftextB3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.disproftextB3.Size = new System.Drawing.Size(382, 48);
            this.disproftextB3.TabIndex = 308;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(14, 33);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(316, 12);
            this.label14.TabIndex = 306;
            this.label14.Text = "データ番号を指定，（例\u300011-58,65,82,83,121-258）";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(251, 12);
            this.label7.TabIndex = 305;
            this.label7.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(211, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "複数指定した場合は平均値を基準にします";
            // 
            // DispProgre2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 481);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.disprofbutCancel);
            this.Controls.Add(this.disprofbutOK);
            this.Controls.Add(this.disprofdefbut);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DispProgre2";
            this.Text = " 温度センサーの校正条件";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
		/// <param name="mainWin"></param>
		public DispProgre2(LT_8N1Parent mainWin,int ibuse)
		{
            InitializeComponent();

            mainWind = mainWin;
            disproftextB5.Text = mainWind.DocGetTemNuCon();
            label8.Text = "記録：" + mainWind.Docdiskiz99();
            // Bit 64 disables both buttons. Otherwise bit 128 leaves only disprofbut1 usable, and
            // any other value leaves only disprofbut2 usable; for example, 192 takes the first
            // branch.
            if (( ibuse & 64) == 64)
            {
                disprofbut1.Enabled = false;
                disprofbut2.Enabled = false;
            }
            else if( (ibuse & 128) == 128)
            {
                disprofbut2.Enabled = false;
            }
            else
            {
                disprofbut1.Enabled = false;
            }
        }
        //============================================
        public void SetdisprfStr(int indx, string stt)
		{
			// Null becomes empty; an index outside 0–3 is ignored.
			if (stt == null) stt="";
			if (indx == 0) disproftextB1.Text = stt;
			if (indx == 1) disproftextB2.Text = stt;
			if (indx == 2) disproftextB3.Text = stt;
			if (indx == 3) disproftextB4.Text = stt;			
		}
		//============================================
		public void SetdisprfInt(int indx,int idat)
		{
			if (indx == 0) 
			{
				// Packed layout puts the method in bits 0–7 and the group in bits 8–15. For
				// example, 0x0501 gives method 1 and group 5; a method of 2 or more falls back to
				// 0, and group 0 is shown as 1.
				idprf_rads = idat & 255;
				if (idprf_rads < 0 || idprf_rads > 1) idprf_rads = 0;
				int ia = (idat&0xff00)>>8;
				if (ia < 1) ia = 1;
				disproftextB6.Text = ia.ToString();
			}
		}
		//============================================
		public void DisProfSet(int idef)
		{
			try
			{
				idprf_idef = idef;
				if (idef == 0) disprofdefbut.BackColor = Color.LawnGreen;
				else disprofdefbut.BackColor = SystemColors.Control;
				// Uses idprf_rads, so SetdisprfInt(0, …) must run first for the method to show
				// correctly.
				dispradSet();
			}
			catch(Exception  ert)
			{
				MessageBox.Show("Error5301: " + ert.Message);
			}
		}
		//============================================
		private void dispradSet()
		{
			// One-point mode disables the second offset box and relabels the first.
			if (idprf_rads == 0) 
			{
				disprofradB1.Checked = true;
				disprofradB2.Checked = false;
				disproftextB2.Enabled = false;
				label3.Text = "１点";
			}
			else
			{
				disprofradB1.Checked = false;
				disprofradB2.Checked = true;
				disproftextB2.Enabled = true;
				label3.Text = "低温";
			}
		}

		//============================================
		public string GetdisprfStr(int indx)
		{
			if (indx == 0) return disproftextB1.Text;
			if (indx == 1) return disproftextB2.Text;
			if (indx == 2) return disproftextB3.Text;
			if (indx == 3) return disproftextB4.Text;
			return "";
		}
		//============================================
		public int GetdisprfDat(int indx)
		{
			if (indx == -1) return idprf_nflg;
			if (indx == 0) 
			{	
				int ibk = idprf_rads;
				// Throws on non-numeric text. Method 1 with group 5 packs to 1 + (5<<8) = 1281.
				int ibt = Convert.ToInt32(disproftextB6.Text);
				ibk = ibk + (ibt<<8);
				return ibk;
			}
			return 0;
		}
		//============================================
		private void disprofbutOK_Click(object sender, System.EventArgs e)
		{
			// Starts at -1 so that every early return or exception leaves a failure code.
			idprf_nflg = -1;
			try 
			{
				double dk = Convert.ToDouble(disproftextB1.Text);
				// The cast truncates toward zero: 10.9 becomes 10 and passes, 11.0 fails, and
				// -10.5 becomes -10 and passes.
				int   idt = (int)dk;
				if (idt < -10 || idt > 10)
				{
					MessageBox.Show("誤差の範囲は±１０℃以内にしてください。");
					return;
				}
				if (idprf_rads == 1)
				{
					dk = Convert.ToDouble(disproftextB2.Text);
					idt = (int)dk;
					if (idt < -10 || idt > 10)
					{
						MessageBox.Show("誤差の範囲は±１０℃以内にしてください。");
						return;
					}
				}
				// The reference list is passed with last argument 1 and its count read from
				// GetDoc_ArrayC(9). The target list below uses 0 and index 8.
				mainWind.Doc_SetTraSS(disproftextB3.Text,1,1);
				if (mainWind.GetDoc_ArrayC(9) <= 0)
				{
					MessageBox.Show("基準にするチャンネルがありません。");
					return;
				}
				mainWind.Doc_SetTraSS(disproftextB4.Text,1,0);
				if (mainWind.GetDoc_ArrayC(8) <= 0)
				{
					MessageBox.Show("校正するチャンネルがありません。");
					return;
				}
				// Values reach the registry only after both channel checks pass; the success code
				// is set last.
				RegistryCon.SetRegData("DprfTL8N","radselet",GetdisprfDat(0));
				RegistryCon.SetRegData("DprfTL8N","gosalowt",disproftextB1.Text);
				RegistryCon.SetRegData("DprfTL8N","gosahigt",disproftextB2.Text);
				RegistryCon.SetRegData("DprfTL8N","convchan",disproftextB3.Text);
				RegistryCon.SetRegData("DprfTL8N","kouschan",disproftextB4.Text);
				idprf_nflg = 0;
			}
			catch(Exception  ert) 
			{
				// A parse error in either offset or in the group box lands here with the flag
				// still -1.
				MessageBox.Show("指定した値が正しくありません。"+ert.Message);
			}
		}
		//============================================
		private void disprofbut1_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult closes the dialog; only this flag tells the host which
			// button was pressed.
			idprf_nflg = 1;
		}
		//============================================
		private void disprofbut2_Click(object sender, System.EventArgs e)
		{
			idprf_nflg = 2;	
		}
		//============================================
		private void disprofdefbut_Click(object sender, System.EventArgs e)
		{
			DialogResult result;
			// Yes checks the group, deletes the file and records new defaults. No only deletes the
			// file and clears the marker. Cancel does nothing.
			result = MessageBox.Show("デフォルトの条件を記録しますか？","",MessageBoxButtons.YesNoCancel);
			int igrp;
			if (result == DialogResult.Yes && !int.TryParse(disproftextB6.Text, out igrp))
			{
				MessageBox.Show("指定した値が正しくありません。");
				return;
			}
			if (result == DialogResult.No || result == DialogResult.Yes)
			{
				try
				{
					// Any exception from the delete is swallowed, so the handler continues.
					File.Delete(mainWind.MaiGetFilDef(9));	//define.bin
					if (result == DialogResult.No) 
					{
						disprofdefbut.BackColor = SystemColors.Control;
						idprf_idef = -1;
					}
				}
				catch{}
			}
			if (result == DialogResult.Yes)
			{
				// Stores the packed method/group value and all four text fields, then writes them
				// out.
				mainWind.main_SetDefint(0,GetdisprfDat(0));
				for (int i=0; i<4; i++) mainWind.main_Setdefstr(i,GetdisprfStr(i));
				mainWind.MaidispWritDef(9);
				disprofdefbut.BackColor = Color.LawnGreen;
				idprf_idef = 0;
			}
		}

		private void disprofradB1_Click(object sender, System.EventArgs e)
		{
			idprf_rads = 0;
			dispradSet();
		}

		private void disprofradB2_Click(object sender, System.EventArgs e)
		{
			idprf_rads = 1;
			dispradSet();
		}

		private void disprofbut3_Click(object sender, System.EventArgs e)
		{
			string strd = "";
			int    ich;
			// Rejects text that is not a number as well as groups outside 1–99.
			if (!int.TryParse(disproftextB6.Text, out ich) || ich < 1 || ich > 99) 
			{
				MessageBox.Show("グループ番号は１～９９にして下さい。");
				return;
			}
			if (File.Exists(mainWind.DocFilGroup(ich)))
			{
				FileStream fs = new FileStream( mainWind.DocFilGroup(ich),FileMode.Open,FileAccess.Read);
				BinaryReader br = new BinaryReader(fs);
				// Reads characters until the stream ends and replaces the target channel text with
				// the group file's contents.
				for (ich=0; fs.Position<fs.Length; ich++)
				{
					strd = strd + br.ReadChar();
				}
				br.Close();
				fs.Close();
				disproftextB4.Text = strd;
			}
			else MessageBox.Show("登録が存在しません。");
		}
	}
}
