/*
 * Dialog that gathers the settings for converting recorded data to a text or CSV file: which data
 * numbers, the time range and its unit, the extra info per line, decimal places for temperature
 * and voltage, and the output file name. Settings travel in and out as strings by index and as
 * bit-packed ints, and SetcovtxtInt must run before ConvTxtSet, which copies the decimal fields
 * into their boxes and checks the range unit. ConvTxtSet also sets icvtx_inif to 1, which turns on
 * the decimal-box handlers. The OK handler checks the inputs, writes them to the registry under
 * "ConvTL8N" and reports success through icvtx_nflg.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FTD2XX_NET;

using System.Drawing.Printing;

namespace LT_8N1
{
	/// <summary>
	/// ConvertText の概要の説明です。
	/// </summary>
	public class ConvertText : System.Windows.Forms.Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Button covtxtdefbut;
		private GroupBox groupBox4;
		private TextBox covtxttexB4;
		private Label label8;
		private ComboBox covtxtcomB5;
		private Label label16;
		private Button covtxtbut1;
		private GroupBox groupBox1;
		private Label label10;
		private GroupBox groupBox3;
		private ComboBox covtxtcomB3;
		private TextBox covtxttexB2;
		private TextBox covtxttexB3;
		private Label label4;
		private Label label9;
		private Button covtxtbutCancel;
		private Button covtxtbutOK;
		private TextBox covtxttexB5;
		private TextBox covtxttexB6;
		private Label label2;
		private TextBox covtxttexB7;
        private CheckBox covtxtchek1;
        private CheckBox covtxtchek2;
        private Label label1;
        private Button covtxtbut2;
        private TextBox covtxttexB8;
        private Label label13;
        private Label label3;
        /// <summary>
        /// Parent window that supplies record times, data positions, reads and the defaults file
        /// paths.
        /// </summary>
        LT_8N1Parent mainWind;
        /// <summary>
        /// datid and dtend are the record's start and end times, fixed at construction; dtstr and
        /// dtedd are the chosen range, clamped inside them.
        /// </summary>
        DateTime datid, dtend, dtstr, dtedd;
        /// <summary>
        /// Output file path; OK refuses it when shorter than 5 characters.
        /// </summary>
        string savtxname;
        /// <summary>
        /// Stays 0 until ConvTxtSet finishes, so the decimal-box handlers ignore text written
        /// during setup.
        /// </summary>
        int icvtx_inif;
        /// <summary>
        /// Set to -1 when OK is clicked and to 0 only after every check passes and the registry is
        /// written; read through GetcovtxtDat(-1).
        /// </summary>
        int icvtx_nflg;
        /// <summary>
        /// Temperature decimal places, kept within 0..3 by the handlers.
        /// </summary>
        int icvtx_dpke;
        /// <summary>
        /// Voltage decimal places, kept within 0..10.
        /// </summary>
        int icvtx_dpvk;
        /// <summary>
        /// Unit index of the range texts as currently shown, so a unit change can reread the old
        /// text in its old unit.
        /// </summary>
        int icvtx_olds;
        /// <summary>
        /// 0 while the defaults are marked recorded (green button), -1 after they are deleted.
        /// </summary>
        int icvtx_idef;
        /// <summary>
        /// Output type, 0 text or 1 CSV, stored in bits 4-7 of the packed settings.
        /// </summary>
        int icvtx_txcs;
        int icvtx_isel;
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.covtxtdefbut = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.covtxtchek2 = new System.Windows.Forms.CheckBox();
            this.covtxttexB6 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.covtxttexB4 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.covtxtchek1 = new System.Windows.Forms.CheckBox();
            this.covtxtcomB5 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.covtxtbut1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.covtxttexB7 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.covtxttexB5 = new System.Windows.Forms.TextBox();
            this.covtxtcomB3 = new System.Windows.Forms.ComboBox();
            this.covtxttexB2 = new System.Windows.Forms.TextBox();
            this.covtxttexB3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.covtxtbutCancel = new System.Windows.Forms.Button();
            this.covtxtbutOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.covtxtbut2 = new System.Windows.Forms.Button();
            this.covtxttexB8 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // covtxtdefbut
            // 
            this.covtxtdefbut.Location = new System.Drawing.Point(32, 359);
            this.covtxtdefbut.Name = "covtxtdefbut";
            this.covtxtdefbut.Size = new System.Drawing.Size(60, 20);
            this.covtxtdefbut.TabIndex = 82;
            this.covtxtdefbut.Text = "Default";
            this.covtxtdefbut.Click += new System.EventHandler(this.covtxtdefbut_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.covtxtchek2);
            this.groupBox4.Controls.Add(this.covtxttexB6);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.covtxttexB4);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.covtxtchek1);
            this.groupBox4.Controls.Add(this.covtxtcomB5);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.covtxtbut1);
            this.groupBox4.Location = new System.Drawing.Point(12, 152);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(396, 123);
            this.groupBox4.TabIndex = 81;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " 出力方法 ";
            // 
            // covtxtchek2
            // 
            this.covtxtchek2.AutoSize = true;
            this.covtxtchek2.Location = new System.Drawing.Point(205, 18);
            this.covtxtchek2.Name = "covtxtchek2";
            this.covtxtchek2.Size = new System.Drawing.Size(105, 16);
            this.covtxtchek2.TabIndex = 304;
            this.covtxtchek2.Text = "平均温度を付加";
            this.covtxtchek2.UseVisualStyleBackColor = true;
            // 
            // covtxttexB6
            // 
            this.covtxttexB6.Location = new System.Drawing.Point(162, 97);
            this.covtxttexB6.Name = "covtxttexB6";
            this.covtxttexB6.Size = new System.Drawing.Size(48, 19);
            this.covtxttexB6.TabIndex = 72;
            this.covtxttexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.covtxttexB6.TextChanged += new System.EventHandler(this.covtxttexB6_TextChanged);
            this.covtxttexB6.Validated += new System.EventHandler(this.covtxttexB6_Validated);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 100);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 12);
            this.label2.TabIndex = 71;
            this.label2.Text = "電圧の小数点以下の桁数";
            // 
            // covtxttexB4
            // 
            this.covtxttexB4.Location = new System.Drawing.Point(162, 72);
            this.covtxttexB4.Name = "covtxttexB4";
            this.covtxttexB4.Size = new System.Drawing.Size(48, 19);
            this.covtxttexB4.TabIndex = 70;
            this.covtxttexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.covtxttexB4.TextChanged += new System.EventHandler(this.covtxttexB4_TextChanged);
            this.covtxttexB4.Validated += new System.EventHandler(this.covtxttexB4_Validated);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(22, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(134, 12);
            this.label8.TabIndex = 69;
            this.label8.Text = "温度の小数点以下の桁数";
            // 
            // covtxtchek1
            // 
            this.covtxtchek1.Location = new System.Drawing.Point(24, 18);
            this.covtxtchek1.Name = "covtxtchek1";
            this.covtxtchek1.Size = new System.Drawing.Size(116, 16);
            this.covtxtchek1.TabIndex = 68;
            this.covtxtchek1.Text = "データ情報を付加";
            // 
            // covtxtcomB5
            // 
            this.covtxtcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.covtxtcomB5.DropDownWidth = 136;
            this.covtxtcomB5.Items.AddRange(new object[] {
            " 付加なし",
            " 変換数",
            " データ数",
            " 　秒数",
            " 　分数",
            " 時間数",
            " 　日数",
            " 計測時刻",
            "変換数＋時刻"});
            this.covtxtcomB5.Location = new System.Drawing.Point(131, 44);
            this.covtxtcomB5.MaxDropDownItems = 20;
            this.covtxtcomB5.Name = "covtxtcomB5";
            this.covtxtcomB5.Size = new System.Drawing.Size(136, 20);
            this.covtxtcomB5.TabIndex = 60;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(22, 48);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(104, 12);
            this.label16.TabIndex = 59;
            this.label16.Text = "テキストの付加情報";
            // 
            // covtxtbut1
            // 
            this.covtxtbut1.Location = new System.Drawing.Point(305, 43);
            this.covtxtbut1.Name = "covtxtbut1";
            this.covtxtbut1.Size = new System.Drawing.Size(75, 23);
            this.covtxtbut1.TabIndex = 58;
            this.covtxtbut1.Text = "格納名称";
            this.covtxtbut1.Click += new System.EventHandler(this.covtxtbut1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.covtxtbut2);
            this.groupBox1.Controls.Add(this.covtxttexB8);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.covtxttexB7);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 134);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 変換対象のデータを指定 ";
            // 
            // covtxttexB7
            // 
            this.covtxttexB7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.covtxttexB7.Location = new System.Drawing.Point(12, 51);
            this.covtxttexB7.Multiline = true;
            this.covtxttexB7.Name = "covtxttexB7";
            this.covtxttexB7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.covtxttexB7.Size = new System.Drawing.Size(370, 48);
            this.covtxttexB7.TabIndex = 88;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(229, 12);
            this.label1.TabIndex = 87;
            this.label1.Text = "100と10の桁がユニット番号、１がチャンネル番号";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(26, 36);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(324, 12);
            this.label10.TabIndex = 25;
            this.label10.Text = "変換するデータ番号を指定，（例  2-8,1021,1031－2138）";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.covtxttexB5);
            this.groupBox3.Controls.Add(this.covtxtcomB3);
            this.groupBox3.Controls.Add(this.covtxttexB2);
            this.groupBox3.Controls.Add(this.covtxttexB3);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Location = new System.Drawing.Point(12, 281);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(396, 72);
            this.groupBox3.TabIndex = 77;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = " 変換する時間範囲（両方０で全範囲） ";
            // 
            // covtxttexB5
            // 
            this.covtxttexB5.Location = new System.Drawing.Point(38, 42);
            this.covtxttexB5.Name = "covtxttexB5";
            this.covtxttexB5.ReadOnly = true;
            this.covtxttexB5.Size = new System.Drawing.Size(148, 19);
            this.covtxttexB5.TabIndex = 53;
            this.covtxttexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // covtxtcomB3
            // 
            this.covtxtcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.covtxtcomB3.DropDownWidth = 96;
            this.covtxtcomB3.Items.AddRange(new object[] {
            "データ数",
            "　　秒数　",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
            this.covtxtcomB3.Location = new System.Drawing.Point(268, 42);
            this.covtxtcomB3.MaxDropDownItems = 20;
            this.covtxtcomB3.Name = "covtxtcomB3";
            this.covtxtcomB3.Size = new System.Drawing.Size(96, 20);
            this.covtxtcomB3.TabIndex = 52;
            this.covtxtcomB3.SelectionChangeCommitted += new System.EventHandler(this.covtxtcomB3_SelectionChangeCommitted);
            // 
            // covtxttexB2
            // 
            this.covtxttexB2.Location = new System.Drawing.Point(38, 17);
            this.covtxttexB2.Name = "covtxttexB2";
            this.covtxttexB2.Size = new System.Drawing.Size(148, 19);
            this.covtxttexB2.TabIndex = 47;
            this.covtxttexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.covtxttexB2.Click += new System.EventHandler(this.covtxttexB2_Click);
            // 
            // covtxttexB3
            // 
            this.covtxttexB3.Location = new System.Drawing.Point(216, 18);
            this.covtxttexB3.Name = "covtxttexB3";
            this.covtxttexB3.Size = new System.Drawing.Size(148, 19);
            this.covtxttexB3.TabIndex = 49;
            this.covtxttexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.covtxttexB3.Click += new System.EventHandler(this.covtxttexB3_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(194, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "～";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(205, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 12);
            this.label9.TabIndex = 51;
            this.label9.Text = "時間単位";
            // 
            // covtxtbutCancel
            // 
            this.covtxtbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.covtxtbutCancel.Location = new System.Drawing.Point(333, 359);
            this.covtxtbutCancel.Name = "covtxtbutCancel";
            this.covtxtbutCancel.Size = new System.Drawing.Size(75, 23);
            this.covtxtbutCancel.TabIndex = 79;
            this.covtxtbutCancel.Text = "キャンセル";
            // 
            // covtxtbutOK
            // 
            this.covtxtbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.covtxtbutOK.Location = new System.Drawing.Point(237, 359);
            this.covtxtbutOK.Name = "covtxtbutOK";
            this.covtxtbutOK.Size = new System.Drawing.Size(75, 23);
            this.covtxtbutOK.TabIndex = 78;
            this.covtxtbutOK.Text = "ＯＫ";
            this.covtxtbutOK.Click += new System.EventHandler(this.covtxtbutOK_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(220, 110);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 316;
            // 
            // covtxtbut2
            // 
            this.covtxtbut2.Location = new System.Drawing.Point(12, 105);
            this.covtxtbut2.Name = "covtxtbut2";
            this.covtxtbut2.Size = new System.Drawing.Size(100, 23);
            this.covtxtbut2.TabIndex = 315;
            this.covtxtbut2.Text = "グループ呼出";
            this.covtxtbut2.UseVisualStyleBackColor = true;
            this.covtxtbut2.Click += new System.EventHandler(this.covtxtbut2_Click);
            // 
            // covtxttexB8
            // 
            this.covtxttexB8.Location = new System.Drawing.Point(171, 107);
            this.covtxttexB8.Name = "covtxttexB8";
            this.covtxttexB8.Size = new System.Drawing.Size(32, 19);
            this.covtxttexB8.TabIndex = 314;
            this.covtxttexB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(118, 110);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 16);
            this.label13.TabIndex = 313;
            this.label13.Text = "(1 ～99)";
            // 
            // ConvertText
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 387);
            this.Controls.Add(this.covtxtdefbut);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.covtxtbutCancel);
            this.Controls.Add(this.covtxtbutOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConvertText";
            this.Text = "　テキストファイルに変換";
            this.TopMost = true;
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		public ConvertText(LT_8N1Parent mainWin,int isel)
		{
			icvtx_inif = 0;
			InitializeComponent();
			mainWind = mainWin;
			icvtx_isel = isel;
			savtxname = "";
			datid = mainWind.main_GetStartDaTi();
			dtend = mainWind.main_GetEndtiDaTi();
			dtstr = datid;
			dtedd = dtend;
			label3.Text = "記録："+mainWind.Docdiskiz99();
			// Bit flags from the parent: with 0x10 clear the voltage box is disabled, with 0x01
			// clear the temperature box.
			int iww = mainWind.GetTempVAll();
			if((iww & 0x10) == 0){
				covtxttexB6.Enabled = false;
			}
			if((iww & 0x01) == 0){
				covtxttexB4.Enabled = false;
			}
			// Any mode above 0 disables both decimal boxes; mode 2 also disables the extra-info
			// combo and the data-info checkbox.
			if(isel > 0){
				covtxttexB4.Enabled = false;
				covtxttexB6.Enabled = false;
				if(isel == 2){
					covtxtcomB5.Enabled = false;
					covtxtchek1.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Index 0 is range start text, 1 range end text, 2 file name, 3 data-number list; other
		/// indexes are ignored. Null becomes "" so later Length checks don't throw.
		/// </summary>
		public void SetcovtxtStr(int indx,string stt)
		{
			if(stt == null){
				stt = "";
			}
			if(indx == 0){
				covtxttexB2.Text =  stt;
			}
			if(indx == 1){
				covtxttexB3.Text =  stt;
			}
			if(indx == 2){
				savtxname = stt;
			}
			if(indx == 3){
				covtxttexB7.Text = stt;
			}
		}
		public void SetcovtxtInt(int indx,int idat)
		{
			int iww;
			// Unpacks the low nibble as range unit (above 5 gives 0), bits 4-7 as output type
			// (above 2 gives 0), bits 8-11 as extra info (above 8 gives 0), bit 12 and bit 14 as
			// the two checkboxes; e.g. 0x1215 gives unit 5, CSV, extra info 2, data info on.
			if(indx == 0){
				iww = idat & 0xf;
				iww=iww > 5 ? 0 : iww;
				icvtx_olds = covtxtcomB3.SelectedIndex = iww;
				iww = (idat & 0xf0) >>4;
				icvtx_txcs = iww > 2 ? 0 : iww;
				iww = (idat & 0xf00) >>8;
				covtxtcomB5.SelectedIndex = iww > 8 ? 0 : iww;
				covtxtchek1.Checked = false;
				if((idat & 0x1000) != 0){
					covtxtchek1.Checked = true;
				}
				covtxtchek2.Checked = false;
				if((idat & 0x4000) != 0){
					covtxtchek2.Checked = true;
				}
			}
			// Byte 0 is temperature decimals capped at 3, byte 1 voltage decimals (above 10
			// becomes 3), byte 2 the group number raised to at least 1; e.g. 0x050C02 gives 2, 3
			// and group 5.
			if(indx == 1){
				iww = idat & 0xff;
				icvtx_dpke = iww > 3 ? 3 : iww;
				iww = (idat & 0xff00)>>8;
				icvtx_dpvk = iww > 10 ? 3 : iww;
				iww = (idat & 0xff0000)>>16;
				iww = iww < 1 ? 1 : iww;
				covtxttexB8.Text = iww.ToString();
			}
		}
		public void ConvTxtSet(int idef)
		{
			try{
				icvtx_idef = idef;
				if(idef == 0){
					covtxtdefbut.BackColor = Color.LawnGreen;
				}
				else{
					covtxtdefbut.BackColor = Control.DefaultBackColor;
				}
				covtxttexB4.Text = icvtx_dpke.ToString();
				covtxttexB6.Text = icvtx_dpvk.ToString();
				covtxttexB5.Text = "";
				// In date-time unit (index 5) the start must fall in [datid, dtend) and the end in
				// (dtstr, dtend]; unparsable or outside text is replaced by the record bound.
				if(covtxtcomB3.SelectedIndex == 5){
					covtxttexB5.Text = mainWind.main_GetStartTime();
					dtstr = datid;
					try{
						dtstr = DateTime.Parse(covtxttexB2.Text);
						if(dtstr < datid || dtstr >= dtend){
							dtstr = datid;
						}
					}
					catch{}
					covtxttexB2.Text = dtstr.ToString();
					dtedd = dtend;
					try{
						dtedd = DateTime.Parse(covtxttexB3.Text);
						if(dtedd <= dtstr || dtedd > dtend){
							dtedd = dtend;
						}
					}
					catch{}
					covtxttexB3.Text = dtedd.ToString();
				}
				// Set last so filling the decimal boxes above does not run their handlers.
				icvtx_inif = 1;
			}
			catch( Exception er ){
				MessageBox.Show("Error7001: " + er.Message);	// エラーメッセージの表示
			}
		}

		public string GetcovtxtStr(int indx)
		{
			if(indx == 0){
				return covtxttexB2.Text;
			}
			if(indx == 1){
				return covtxttexB3.Text;
			}
			if(indx == 2){
				return savtxname;
			}
			if(indx == 3){
				return covtxttexB7.Text;
			}
			return "";
		}
		/// <summary>
		/// Index 0 repacks the layout SetcovtxtInt reads; index 1 packs decimals and group number,
		/// and throws if the group box is not numeric, which the callers here catch.
		/// </summary>
		public int GetcovtxtDat(int indx)
		{
			if(indx == -1){
				return icvtx_nflg;
			}
			int iww=0;
			if(indx == 0){
				iww = covtxtcomB3.SelectedIndex;
				iww += icvtx_txcs << 4;
				iww += covtxtcomB5.SelectedIndex << 8;
				if(covtxtchek1.Checked){
					iww |= 0x1000;
				}
				if(covtxtchek2.Checked){
					iww |= 0x4000;
				}
				return iww;
			}
			if(indx == 1){
				iww = icvtx_dpke;
				iww += icvtx_dpvk << 8;
				int iwx = Convert.ToInt32(covtxttexB8.Text);
				iww += iwx << 16;
				return iww;
			}
			return 0;
		}

		/// <summary>
		/// The OK button carries DialogResult.OK, so the dialog result alone does not show success;
		/// icvtx_nflg does.
		/// </summary>
		private void covtxtbutOK_Click(object sender, System.EventArgs e)
		{
			icvtx_nflg = -1;
			try{
				// Converts the start and end texts into data positions in the chosen unit, the end
				// falling back to the last position; results below -600000 mean the text could not
				// be read.
				long iwsp = mainWind.DocGetDisPoi(covtxttexB2.Text,covtxtcomB3.SelectedIndex,0);
				long iwep = mainWind.DocGetDisPoi(covtxttexB3.Text,covtxtcomB3.SelectedIndex,mainWind.GetDocm_Hlong(0)-1);
				if(iwsp < -600000 || iwep < -600000){
					MessageBox.Show("変換する時間の書式が違います。");
					return;
				}
				if(iwsp > iwep){
					MessageBox.Show("変換する時間範囲の指定が違います。");
					return;
				}
				if(savtxname.Length < 5){
					MessageBox.Show("格納するファイル名称を指定してください。");
					return;
				}
				if(covtxttexB4.Enabled){
					if(icvtx_dpke < 0 || icvtx_dpke > 3){
						MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
						return;
					}
				}
				if(covtxttexB6.Enabled){
					if(icvtx_dpvk < 0 || icvtx_dpvk > 10){
						MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
						return;
					}
				}
				// Settings are persisted only after every check above has passed.
				RegistryCon.SetRegData("ConvTL8N", "CalVBase", GetcovtxtDat(0));
				RegistryCon.SetRegData("ConvTL8N", "Decimpoi", GetcovtxtDat(1));
				RegistryCon.SetRegData("ConvTL8N", "CalTimSt", covtxttexB2.Text);
				RegistryCon.SetRegData("ConvTL8N", "CalTimEd", covtxttexB3.Text);
				RegistryCon.SetRegData("ConvTL8N", "CalDaSel", covtxttexB7.Text);
				icvtx_nflg = 0;
			}
			catch( Exception er ){
				MessageBox.Show("指定した値が正しくありません。" + er.Message);
			}
		}

		private void covtxtdefbut_Click(object sender, System.EventArgs e)
		{
			// Yes first checks that the packed decimals can be built, then deletes the defaults
			// file and stores fresh defaults through the parent; No only deletes the file and
			// clears the green mark; Cancel does nothing.
			DialogResult ret = MessageBox.Show("デフォルトの条件を記録しますか？","",MessageBoxButtons.YesNoCancel); 
			if(ret == DialogResult.Yes){
				try{
					GetcovtxtDat(1);
				}
				catch( Exception er ){
					MessageBox.Show("指定した値が正しくありません。" + er.Message);
					return;
				}
			}
			if(ret == DialogResult.No || ret == DialogResult.Yes){
				try{
					// Deletion failures are ignored, so a missing defaults file is not an error.
					System.IO.File.Delete(mainWind.MaiGetFilDef(0));
					if(ret == DialogResult.No){
						covtxtdefbut.BackColor = Control.DefaultBackColor;
						icvtx_idef = -1;
					}
				}
				catch{
				}
			}
			if(ret == DialogResult.Yes){
				for(int ir = 0 ; ir < 2 ; ir++){
					// Two packed ints then four strings, in the same index order as the getters,
					// before the parent writes them out.
					mainWind.main_SetDefint(ir,GetcovtxtDat(ir));
				}
				for(int ir = 0 ; ir < 4 ; ir++){
					mainWind.main_Setdefstr(ir,GetcovtxtStr(ir));
				}
				mainWind.MaidispWritDef(0);
				covtxtdefbut.BackColor = Color.LawnGreen;
				icvtx_idef = 0;
			}
		}

		/// <summary>
		/// Only in-range numbers replace the stored value; any other text keeps the last good one.
		/// </summary>
		private void covtxttexB4_TextChanged(object sender, System.EventArgs e)
		{
			if(icvtx_inif == 1){
				try{
					int iww = Convert.ToInt32(covtxttexB4.Text);
					if(iww != icvtx_dpke && iww >= 0 && iww <= 3){
						icvtx_dpke = iww;
					}
				}
				catch{
				}
			}
		}

		/// <summary>
		/// An out-of-range number is replaced by the stored value; non-numeric text is left in the
		/// box.
		/// </summary>
		private void covtxttexB4_Validated(object sender, System.EventArgs e)
		{
			if(icvtx_inif == 1){
				try{
					int iww = Convert.ToInt32(covtxttexB4.Text);
					if(iww < 0 || iww > 3){
						MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
						covtxttexB4.Text = icvtx_dpke.ToString();
					}
				}
				catch{
				}
			}
		}

		private void covtxttexB6_TextChanged(object sender, System.EventArgs e)
		{
			if(icvtx_inif == 1){
				try{
					int iww = Convert.ToInt32(covtxttexB6.Text);
					if(iww != icvtx_dpvk && iww >= 0 && iww <= 10){
						icvtx_dpvk = iww;
					}
				}
				catch{
				}
			}
		}

		private void covtxttexB6_Validated(object sender, System.EventArgs e)
		{
			if(icvtx_inif == 1){
				try{
					int iww = Convert.ToInt32(covtxttexB6.Text);
					if(iww < 0 || iww > 10){
						MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
						covtxttexB6.Text = icvtx_dpvk.ToString();
					}
				}
				catch{
				}
			}
		}

		/// <summary>
		/// Prepares the save dialog from the last name in the registry; e.g. "run1.csv" selects the
		/// CSV filter and proposes "run1.csv", an empty entry proposes "tempdata" with the filter's
		/// extension.
		/// </summary>
		private void covtxtbut1_Click(object sender, System.EventArgs e)
		{
			try{
				int iwcn;
				string sty="";
				string styx = RegistryCon.GetRegData("ConvTL8N","SavFiNam");
				SaveFileDialog covtxtFileDialog = new SaveFileDialog();
				covtxtFileDialog.FilterIndex = icvtx_txcs + 1;
				if(styx.Length < 1){
					styx = "tempdata";
				}
				else{
					iwcn = styx.LastIndexOf('.');
					if(iwcn > 0){
						sty = styx.Remove(0,styx.Length - 4);
						if(sty == ".csv"){
							covtxtFileDialog.FilterIndex = 2;
						}
						styx = styx.Remove(iwcn,styx.Length - iwcn);
					}
				}
				sty = RegistryCon.GetRegData("OpenFL8N","SavDiret");
				if(sty.Length < 1){
					sty = mainWind.main_GetMemoDire();
				}
				covtxtFileDialog.InitialDirectory = sty;
				covtxtFileDialog.Filter = "Text files (*.txt)|*.txt|csv files (*.csv)|*.csv|All files (*.*)|*.*";
				if(covtxtFileDialog.FilterIndex == 2){
					covtxtFileDialog.FileName = styx + ".csv";
				}
				else{
					covtxtFileDialog.FileName = styx + ".txt";
				}
				// The overwrite question is asked here instead; answering No clears the file name
				// so OK refuses to proceed.
				covtxtFileDialog.OverwritePrompt = false;
				if(covtxtFileDialog.ShowDialog() == DialogResult.OK){
					bool bskip = false;
					if(File.Exists(covtxtFileDialog.FileName)){
						DialogResult ret = MessageBox.Show("既存ファイルに上書きしますか？","",MessageBoxButtons.YesNo); 
						if(ret == DialogResult.No){
							savtxname = "";
							bskip = true;
						}
					}
					if(!bskip){
						savtxname = covtxtFileDialog.FileName;
						icvtx_txcs = 0;
						// With CSV chosen the extension is forced, so "data.txt" becomes
						// "data.csv".
						if(covtxtFileDialog.FilterIndex == 2){	// .csvが選択されている
							icvtx_txcs = 1;
							sty = savtxname.Remove(0,savtxname.Length - 4);
							if(sty != ".csv"){
								iwcn = savtxname.LastIndexOf('.');
								if(iwcn > 0){
									savtxname = savtxname.Remove(iwcn,savtxname.Length - iwcn);
								}
								savtxname += ".csv";
							}
						}
						RegistryCon.SetRegData("ConvTL8N", "SavFiNam",savtxname);
					}
				}
				covtxtFileDialog.Dispose();
			}
			catch( Exception er ){
				MessageBox.Show("Error7002: " + er.Message);	// エラーメッセージの表示
			}
		}

		/// <summary>
		/// Rereads each range text in the previous unit, fetches the data at that position and
		/// rewrites it in the new unit; if either text cannot be read it returns early and the
		/// previous unit stays recorded.
		/// </summary>
		private void covtxtcomB3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			long iwsp;
			iwsp = mainWind.DocGetDisPoi(covtxttexB2.Text,icvtx_olds,0);
			if(iwsp < -600000){
				return;
			}
			mainWind.FReadd(1,0,iwsp * mainWind.GetDocm_Hint(3),1,0);	// データを取り込む
			covtxttexB2.Text = mainWind.Doc_TimDob(iwsp,mainWind.GetDocm_readdb(0),covtxtcomB3.SelectedIndex,0);
			iwsp = mainWind.DocGetDisPoi(covtxttexB3.Text,icvtx_olds,mainWind.GetDocm_Hlong(0)-1);
			if(iwsp < -600000){
				return;
			}
			mainWind.FReadd(1,0,iwsp * mainWind.GetDocm_Hint(3),1,0);	// データを取り込む
			covtxttexB3.Text = mainWind.Doc_TimDob(iwsp,mainWind.GetDocm_readdb(0),covtxtcomB3.SelectedIndex,0);
			icvtx_olds = covtxtcomB3.SelectedIndex;
			covtxttexB5.Text = "";
			if(covtxtcomB3.SelectedIndex == 5){
				covtxttexB5.Text = mainWind.main_GetStartTime();
			}
		}

		/// <summary>
		/// Only in date-time unit: opens a time picker seeded with the time of the data at the
		/// current start, and keeps the choice no earlier than the record start.
		/// </summary>
		private void covtxttexB2_Click(object sender, System.EventArgs e)
		{
			if(covtxtcomB3.SelectedIndex == 5){
				long iws;
				iws = mainWind.DocGetDisPoi(covtxttexB2.Text,5,0);
				mainWind.FReadd(1,0,iws * mainWind.GetDocm_Hint(3),1,0);	// データを取り込む
				dtstr = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet fDlg = new TimeDSet(dtstr);
				if(fDlg.ShowDialog() == DialogResult.OK){
					dtstr = fDlg.GetTimedsDat();
					if(dtstr < datid){
						dtstr = datid;
					}
					covtxttexB2.Text = dtstr.ToString();
				}
				fDlg.Dispose();
			}
		}

		/// <summary>
		/// Same for the end, keeping the choice no later than the record end.
		/// </summary>
		private void covtxttexB3_Click(object sender, System.EventArgs e)
		{
			if(covtxtcomB3.SelectedIndex == 5){
				long iws;
				iws = mainWind.DocGetDisPoi(covtxttexB3.Text,5,0);
				mainWind.FReadd(1,0,iws * mainWind.GetDocm_Hint(3),1,0);	// データを取り込む
				dtedd = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet fDlg = new TimeDSet(dtedd);
				if(fDlg.ShowDialog() == DialogResult.OK){
					dtedd = fDlg.GetTimedsDat();
					if(dtedd > dtend){
						dtedd = dtend;
					}
					covtxttexB3.Text = dtedd.ToString();
				}
				fDlg.Dispose();
			}
		}

		/// <summary>
		/// Loads the data-number list saved for group 1..99 from its file, reading it one character
		/// at a time until the end.
		/// </summary>
		private void covtxtbut2_Click(object sender, EventArgs e)
		{
			string strr = "";
			int igr;
			if(!int.TryParse(covtxttexB8.Text, out igr)){
				igr = 0;
			}
			if(igr < 1 || igr > 99){
				MessageBox.Show("グループ番号は１～９９にして下さい。");
				return;
			}
			if(File.Exists(mainWind.DocFilGroup(igr))){
				FileStream fs = new FileStream(mainWind.DocFilGroup(igr), FileMode.Open, FileAccess.Read);
				BinaryReader sr = new BinaryReader(fs);
				try{
					for(igr = 0; fs.Position < fs.Length ; igr++){
						strr += sr.ReadChar();
					}
				}
				finally{
                // Closed in finally so a read error still releases the file.
                sr.Close();
                fs.Close();
				}
                covtxttexB7.Text = strr;
            }
			else{
				MessageBox.Show("登録が存在しません。");
			}
		}
	}
}
