/*
 * Modal dialog that edits five packed integers and seven strings of real-time display conditions.
 * The caller loads it with SetrealtiInt, SetrealtiStr and RealTimSet, shows it, and after OK
 * checks GetrealtiDat(-1) before it reads GetrealtiDat and GetrealtiStr. The getters rebuild each
 * value from the controls merged with the stored input, so bits and bytes that have no control
 * pass through unchanged. The OK button validates the values and writes them to the RealTi8N
 * registry entries, while the 記憶 and 呼出 buttons save and load defaults through the main window's
 * slot 8.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// リアルタイム表示の条件 (LtRealTiStat). int 0: interval code 1..12 (low byte, Docum_int[2]) +
	/// graph time unit 0..5 (bits 8-11); 1: graph bits 0x100 one band per channel, 0x200 wide label
	/// column, 0x400 average, and the companion views 0x1000 grid / 0x2000 contour / 0x4000 text box
	/// (the low byte is not used); 2: decimals (temperature low byte, voltage second byte); 3: average
	/// options, 0x100 = divide by the sum of the weights (Docum_int[5]); 4: advance of the graph in
	/// percent 10..90 (low byte; bits 8-15, 1..99 in the registry, are passed through). string 0 points shown,
	/// 1/2 temperature top/bottom, 3/4 voltage (mV) top/bottom, 5 channel list, 6 average formula.
	/// iifg != 0 (during a run or for a recorded file): the interval and the companion views
	/// cannot be changed.
	/// </summary>
	public class RealTimN : System.Windows.Forms.Form
	{
		// 参照
		LT_8N1Parent mainWind;

		// データ
		int					irealt_nflg;
		/// <summary>
		/// irealt_nflg starts at 0, so it reports -1 only after a failed OK click. irealt_int keeps
		/// the values as passed in, so the getters can restore the bits and bytes that no control
		/// shows.
		/// </summary>
		int[]				irealt_int = new int[5];

		// The check boxes of index 1 and their bits, in the same order.
		private CheckBox[]	rtchekbox;
		/// <summary>
		/// realtichek1 (average) comes first but maps to 0x400; any bits outside these six, such as
		/// the low byte, are carried through untouched.
		/// </summary>
		private int[]		rtchekbit = new int[] {0x400, 0x100, 0x200, 0x1000, 0x2000, 0x4000};
		// Text box of string index i.
		private TextBox[]	rttexbox;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox realtitexB1;
		private System.Windows.Forms.TextBox realtitexB2;
		private System.Windows.Forms.TextBox realtitexB3;
		private System.Windows.Forms.TextBox realtitexB4;
		private System.Windows.Forms.TextBox realtitexB5;
		private System.Windows.Forms.TextBox realtitexB6;
		private System.Windows.Forms.TextBox realtitexB7;
		/// <summary>
		/// realtitexB9 holds the advance percent and is not in rttexbox, so it is reached only
		/// through integer index 4.
		/// </summary>
		private System.Windows.Forms.TextBox realtitexB9;
		/// <summary>
		/// The realticomB1 index is the interval code minus one, realticomB2 is the time unit, and
		/// realticomB3 and realticomB4 are the temperature and voltage decimals.
		/// </summary>
		private System.Windows.Forms.ComboBox realticomB1;
		private System.Windows.Forms.ComboBox realticomB2;
		private System.Windows.Forms.ComboBox realticomB3;
		private System.Windows.Forms.ComboBox realticomB4;
		private System.Windows.Forms.CheckBox realtichek1;
		private System.Windows.Forms.CheckBox realtichek2;
		private System.Windows.Forms.CheckBox realtichek3;
		private System.Windows.Forms.CheckBox realtichek4;
		private System.Windows.Forms.CheckBox realtichek5;
		private System.Windows.Forms.CheckBox realtichek6;
		private System.Windows.Forms.CheckBox realtichek7;
		private System.Windows.Forms.Button realtibutOK;
		private System.Windows.Forms.Button realtibutCancel;
		private System.Windows.Forms.Button realtidefbut;
		private System.Windows.Forms.Button rltidefRdbut;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public RealTimN(LT_8N1Parent mainWin, int iifg)
		{
			int ifg;
			// デザイン
			InitializeComponent();
			mainWind = mainWin;
			// The arrays are built after InitializeComponent because the controls are null before
			// it runs.
			rtchekbox = new CheckBox[] {realtichek1, realtichek2, realtichek3, realtichek4, realtichek5, realtichek6};
			rttexbox = new TextBox[] {realtitexB1, realtitexB2, realtitexB3, realtitexB4, realtitexB5,
										realtitexB6, realtitexB7};
			// 小数点以下の桁数 0..3 / 0..10
			for(ifg = 0; ifg <= 3; ifg++)
				realticomB3.Items.Add(ifg.ToString());
			for(ifg = 0; ifg <= 10; ifg++)
				realticomB4.Items.Add(ifg.ToString());

			// Once recording has started the interval and the extra windows are fixed.
			if(iifg != 0)
			{
				realticomB1.Enabled = false;
				realtichek4.Enabled = false;
				realtichek5.Enabled = false;
				realtichek6.Enabled = false;
			}
			// Disabled controls are still set and read by the accessors, so their values pass
			// through.
			int iii = mainWind.GetTempVAll();

			// Bit 0x10 clear: no voltage channel; bit 0x1 clear: no temperature channel.
			if((iii & 0x10) == 0)
				realticomB4.Enabled = false;

			if((iii & 0x0001) == 0)
				realticomB3.Enabled = false;
		}

		public void SetrealtiStr(int indx, string stt)
		{
			if(stt == null)
				stt = "";
			// Out-of-range indices are ignored without error, as in SetrealtiInt, and null shows
			// as an empty box.
			if(indx >= 0 && indx < 7)
				rttexbox[indx].Text = stt;
		}

		public void SetrealtiInt(int indx, int idat)
		{
			int ifg;
			if(indx < 0 || indx >= 5)
				return;
			irealt_int[indx] = idat;
			if(indx == 0)
			{
				// Interval code 1..12 (0.2 s .. 3 min, otherwise 3 = 1 s) in the low byte, time
				// unit 0..5 (otherwise 0) in bits 8-11.
				ifg = idat & 0xff;
				if(ifg < 1 || ifg > 12)
					ifg = 3;
				// E.g. 0x20D: code 13 is out of range, so index 2 (1 s) is chosen, and time unit 2
				// is selected.
				realticomB1.SelectedIndex = ifg - 1;
				ifg = (idat & 0xf00) >> 8;
				realticomB2.SelectedIndex = ifg > 5 ? 0 : ifg;
			}
			if(indx == 1)
			{
				for(ifg = 0; ifg < rtchekbox.Length; ifg++)
					rtchekbox[ifg].Checked = (idat & rtchekbit[ifg]) != 0;
			}
			if(indx == 2)
			{
				// Temperature decimals capped at 3, voltage decimals over 10 become 3.
				ifg = idat & 255;
				realticomB3.SelectedIndex = (ifg > 3) ? 3 : ifg;
				ifg = (idat & 0xff00) >> 8;
				// E.g. 0x0C02 selects 2 temperature decimals and 3 voltage decimals, because 12 is
				// over 10.
				realticomB4.SelectedIndex = (ifg > 10) ? 3 : ifg;
			}
			if(indx == 3)
				realtichek7.Checked = (idat & 0x100) != 0;
			if(indx == 4)
				realtitexB9.Text = (idat & 0xff).ToString();
		}

		// kenc is the result of MaidispReadDef(8): 0 = stored defaults exist.
		public void RealTimSet(int kenc)
		{
			// LawnGreen on both default buttons marks that stored defaults exist.
			if(kenc == 0)
			{
				realtidefbut.BackColor = Color.LawnGreen;
				rltidefRdbut.BackColor = Color.LawnGreen;
			}
			else
			{
				realtidefbut.BackColor = SystemColors.Control;
				rltidefRdbut.BackColor = SystemColors.Control;
			}
		}

		public string GetrealtiStr(int indx)
		{
			if(indx >= 0 && indx < 7)
				return rttexbox[indx].Text;
			return "";
		}

		public int GetrealtiDat(int indx)
		{
			int ifg;
			if(indx == -1)
				return irealt_nflg;
			if(indx == 0)
			{
				// SetrealtiInt(0) must have run first: with no selection both indices are -1,
				// which gives 0 + (-1 << 8) = -256.
				ifg = realticomB1.SelectedIndex + 1;
				ifg += realticomB2.SelectedIndex << 8;
				return ifg;
			}
			if(indx == 1)
			{
				// Bits without a check box are kept.
				ifg = irealt_int[1];
				for(int i = 0; i < rtchekbox.Length; i++)
				{
					ifg &= ~rtchekbit[i];
					if(rtchekbox[i].Checked)
						ifg |= rtchekbit[i];
				}
				return ifg;
			}
			if(indx == 2)
			{
				// The same precondition as index 0 applies, through SetrealtiInt(2).
				ifg = realticomB3.SelectedIndex;
				ifg += realticomB4.SelectedIndex << 8;
				return ifg;
			}
			if(indx == 3)
			{
				ifg = irealt_int[3] & ~0x100;
				if(realtichek7.Checked)
					ifg |= 0x100;
				return ifg;
			}
			if(indx == 4)
			{
				// The percent comes straight from the text box, so non-numeric text throws here.
				ifg = irealt_int[4] & ~0xff;
				ifg += Convert.ToInt32(realtitexB9.Text);
				return ifg;
			}
			return 0;
		}

		/// <summary>
		/// The OK button's DialogResult is OK, so the dialog closes as OK even when a check below
		/// fails; callers tell the two cases apart with GetrealtiDat(-1).
		/// </summary>
		private void realtibutOK_Click(object sender, System.EventArgs e)
		{
			// irealt_nflg stays -1 unless every check and every registry write below succeeds.
			irealt_nflg = -1;
			try
			{
				// The percent is checked first; an early return leaves the flag at -1, and nothing
				// is written.
				int ifg = Convert.ToInt32(realtitexB9.Text);
				if(ifg < 10 || ifg > 90)
				{
					System.Windows.Forms.MessageBox.Show("画面の送り量は１０～９０にして下さい。");
					return;
				}
				// The point count and the four range ends must be numbers.
				Convert.ToInt64(realtitexB1.Text);
				Convert.ToSingle(realtitexB2.Text);
				Convert.ToSingle(realtitexB3.Text);
				Convert.ToSingle(realtitexB4.Text);
				Convert.ToSingle(realtitexB5.Text);

				// RegGetRealTime(0) accepts only the interval code, so the time unit is not stored.
				RegistryCon.SetRegData("RealTi8N", "CombSett", GetrealtiDat(0) & 0xff);
				RegistryCon.SetRegData("RealTi8N", "PeMTChek", GetrealtiDat(1));
				RegistryCon.SetRegData("RealTi8N", "DiapDKet", GetrealtiDat(2));
				RegistryCon.SetRegData("RealTi8N", "AverageC", GetrealtiDat(3));
				RegistryCon.SetRegData("RealTi8N", "ScrollDa", GetrealtiDat(4));
				// The text values are stored as typed; the channel list and the average formula
				// are never checked.
				RegistryCon.SetRegData("RealTi8N", "DispEndp", realtitexB1.Text);
				RegistryCon.SetRegData("RealTi8N", "TempUpse", realtitexB2.Text);
				RegistryCon.SetRegData("RealTi8N", "TempDown", realtitexB3.Text);
				RegistryCon.SetRegData("RealTi8N", "VoltUpse", realtitexB4.Text);
				RegistryCon.SetRegData("RealTi8N", "VoltDown", realtitexB5.Text);
				RegistryCon.SetRegData("RealTi8N", "ConditNu", realtitexB6.Text);
				RegistryCon.SetRegData("RealTi8N", "AvergStd", realtitexB7.Text);

				irealt_nflg = 0;
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		private void realtidefbut_Click(object sender, System.EventArgs e)
		{
			// Cancel leaves both the defaults file and the button colors alone.
			DialogResult drRet = MessageBox.Show("表示条件を記録しますか？",
				"", MessageBoxButtons.YesNoCancel);
			if(drRet == DialogResult.No || drRet == DialogResult.Yes)
			{
				try
				{
					// Both Yes and No remove the default file; Yes writes a fresh one below.
					File.Delete(mainWind.MaiGetFilDef(8));
					if(drRet == DialogResult.No)
					{
						realtidefbut.BackColor = SystemColors.Control;
						rltidefRdbut.BackColor = SystemColors.Control;
					}
				}
				catch 
				{
				}
			}
			if(drRet == DialogResult.Yes)
			{
				try
				{
					int ifg;
					// GetrealtiDat(4) throws on a non-numeric percent, which reaches the catch
					// before MaidispWritDef runs, so nothing is written and the button colors stay
					// as they were.
					for(ifg = 0; ifg < 5; ifg++)
					{
						mainWind.main_SetDefint(ifg, GetrealtiDat(ifg));
					}
					for(ifg = 0; ifg < 7; ifg++)
					{
						mainWind.main_Setdefstr(ifg, GetrealtiStr(ifg));
					}
					mainWind.MaidispWritDef(8);
					realtidefbut.BackColor = Color.LawnGreen;
					rltidefRdbut.BackColor = Color.LawnGreen;
				}
				catch(Exception et)
				{
					System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
				}
			}
		}

		private void rltidefRdbut_Click(object sender, System.EventArgs e)
		{
			// Zero means the defaults were read, and only then are they applied.
			if(mainWind.MaidispReadDef(8) == 0)
			{
				int ifg;

				// SetrealtiInt applies its range clamps to the loaded values and also sets the
				// controls the constructor disabled, so loading can change the interval and the
				// companion-view choices.
				for(ifg = 0; ifg < 5; ifg++)
				{
					SetrealtiInt(ifg, mainWind.main_GetDefint(ifg));
				}
				for(ifg = 0; ifg < 7; ifg++)
				{
					SetrealtiStr(ifg, mainWind.main_Getdefstr(ifg));
				}
				RealTimSet(0);
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and only the base
			// disposal runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.realtitexB6 = new System.Windows.Forms.TextBox();
			this.realtichek1 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.realticomB1 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.realticomB2 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.realtitexB1 = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.realtitexB9 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.realticomB3 = new System.Windows.Forms.ComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.realticomB4 = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.realtitexB2 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.realtitexB3 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.realtitexB4 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.realtitexB5 = new System.Windows.Forms.TextBox();
			this.realtichek2 = new System.Windows.Forms.CheckBox();
			this.realtichek3 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.realtichek4 = new System.Windows.Forms.CheckBox();
			this.realtichek5 = new System.Windows.Forms.CheckBox();
			this.realtichek6 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label15 = new System.Windows.Forms.Label();
			this.realtitexB7 = new System.Windows.Forms.TextBox();
			this.realtichek7 = new System.Windows.Forms.CheckBox();
			this.realtibutOK = new System.Windows.Forms.Button();
			this.realtibutCancel = new System.Windows.Forms.Button();
			this.realtidefbut = new System.Windows.Forms.Button();
			this.rltidefRdbut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label1,
																					this.label2,
																					this.realtitexB6,
																					this.realtichek1});
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(406, 124);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 表示するデータを指定 ";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(19, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(251, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 34);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(316, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "表示するデータ番号を指定，（例\u300011-58,65,82,83,121-258）";
			// 
			// realtitexB6
			// 
			this.realtitexB6.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.realtitexB6.Location = new System.Drawing.Point(17, 52);
			this.realtitexB6.Multiline = true;
			this.realtitexB6.Name = "realtitexB6";
			this.realtitexB6.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.realtitexB6.Size = new System.Drawing.Size(370, 42);
			this.realtitexB6.TabIndex = 2;
			this.realtitexB6.Text = "";
			// 
			// realtichek1
			// 
			this.realtichek1.Location = new System.Drawing.Point(279, 100);
			this.realtichek1.Name = "realtichek1";
			this.realtichek1.Size = new System.Drawing.Size(108, 16);
			this.realtichek1.TabIndex = 3;
			this.realtichek1.Text = "平均温度を表示";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label5,
																					this.realticomB1,
																					this.label6,
																					this.realticomB2,
																					this.label7,
																					this.realtitexB1,
																					this.label8,
																					this.realtitexB9,
																					this.label9,
																					this.realticomB3,
																					this.label10,
																					this.realticomB4,
																					this.label11,
																					this.realtitexB2,
																					this.label12,
																					this.realtitexB3,
																					this.label13,
																					this.realtitexB4,
																					this.label14,
																					this.realtitexB5,
																					this.realtichek2,
																					this.realtichek3});
			this.groupBox2.Location = new System.Drawing.Point(12, 142);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 200);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 計測とグラフ表示の条件 ";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(20, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "計測周期";
			// 
			// realticomB1
			// 
			this.realticomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realticomB1.Items.AddRange(new object[] {
															 "０．２秒",
															 "０．５秒",
															 "\u3000\u3000１秒",
															 "\u3000\u3000２秒",
															 "\u3000\u3000３秒",
															 "\u3000\u3000５秒",
															 "\u3000１０秒",
															 "\u3000２０秒",
															 "\u3000３０秒",
															 "\u3000\u3000１分",
															 "\u3000\u3000２分",
															 "\u3000\u3000３分"});
			this.realticomB1.Location = new System.Drawing.Point(114, 17);
			this.realticomB1.MaxDropDownItems = 20;
			this.realticomB1.Name = "realticomB1";
			this.realticomB1.Size = new System.Drawing.Size(96, 20);
			this.realticomB1.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(230, 21);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(56, 12);
			this.label6.TabIndex = 2;
			this.label6.Text = "時間単位";
			// 
			// realticomB2
			// 
			this.realticomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realticomB2.DropDownWidth = 96;
			this.realticomB2.Items.AddRange(new object[] {
															 "データ数",
															 "\u3000\u3000秒数",
															 "\u3000\u3000分数",
															 "\u3000時間数",
															 "\u3000\u3000日数",
															 "時刻(年～秒)"});
			this.realticomB2.Location = new System.Drawing.Point(291, 17);
			this.realticomB2.MaxDropDownItems = 20;
			this.realticomB2.Name = "realticomB2";
			this.realticomB2.Size = new System.Drawing.Size(96, 20);
			this.realticomB2.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(20, 47);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 12);
			this.label7.TabIndex = 4;
			this.label7.Text = "表示データ数";
			// 
			// realtitexB1
			// 
			this.realtitexB1.Location = new System.Drawing.Point(114, 43);
			this.realtitexB1.Name = "realtitexB1";
			this.realtitexB1.Size = new System.Drawing.Size(80, 19);
			this.realtitexB1.TabIndex = 5;
			this.realtitexB1.Text = "";
			this.realtitexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(230, 47);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 12);
			this.label8.TabIndex = 6;
			this.label8.Text = "画面の送り量(％)";
			// 
			// realtitexB9
			// 
			this.realtitexB9.Location = new System.Drawing.Point(333, 43);
			this.realtitexB9.Name = "realtitexB9";
			this.realtitexB9.Size = new System.Drawing.Size(54, 19);
			this.realtitexB9.TabIndex = 7;
			this.realtitexB9.Text = "";
			this.realtitexB9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(20, 73);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(135, 12);
			this.label9.TabIndex = 8;
			this.label9.Text = "温度の小数点以下の桁数";
			// 
			// realticomB3
			// 
			this.realticomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realticomB3.Location = new System.Drawing.Point(160, 69);
			this.realticomB3.Name = "realticomB3";
			this.realticomB3.Size = new System.Drawing.Size(54, 20);
			this.realticomB3.TabIndex = 9;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(20, 99);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(135, 12);
			this.label10.TabIndex = 10;
			this.label10.Text = "電圧の小数点以下の桁数";
			// 
			// realticomB4
			// 
			this.realticomB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.realticomB4.Location = new System.Drawing.Point(160, 95);
			this.realticomB4.MaxDropDownItems = 20;
			this.realticomB4.Name = "realticomB4";
			this.realticomB4.Size = new System.Drawing.Size(54, 20);
			this.realticomB4.TabIndex = 11;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(20, 125);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(88, 12);
			this.label11.TabIndex = 12;
			this.label11.Text = "温度（℃）";
			// 
			// realtitexB2
			// 
			this.realtitexB2.Location = new System.Drawing.Point(114, 121);
			this.realtitexB2.Name = "realtitexB2";
			this.realtitexB2.Size = new System.Drawing.Size(80, 19);
			this.realtitexB2.TabIndex = 13;
			this.realtitexB2.Text = "";
			this.realtitexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(200, 125);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(16, 12);
			this.label12.TabIndex = 14;
			this.label12.Text = "～";
			// 
			// realtitexB3
			// 
			this.realtitexB3.Location = new System.Drawing.Point(222, 121);
			this.realtitexB3.Name = "realtitexB3";
			this.realtitexB3.Size = new System.Drawing.Size(80, 19);
			this.realtitexB3.TabIndex = 15;
			this.realtitexB3.Text = "";
			this.realtitexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(20, 151);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(88, 12);
			this.label13.TabIndex = 16;
			this.label13.Text = "電圧（mV）";
			// 
			// realtitexB4
			// 
			this.realtitexB4.Location = new System.Drawing.Point(114, 147);
			this.realtitexB4.Name = "realtitexB4";
			this.realtitexB4.Size = new System.Drawing.Size(80, 19);
			this.realtitexB4.TabIndex = 17;
			this.realtitexB4.Text = "";
			this.realtitexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(200, 151);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 12);
			this.label14.TabIndex = 18;
			this.label14.Text = "～";
			// 
			// realtitexB5
			// 
			this.realtitexB5.Location = new System.Drawing.Point(222, 147);
			this.realtitexB5.Name = "realtitexB5";
			this.realtitexB5.Size = new System.Drawing.Size(80, 19);
			this.realtitexB5.TabIndex = 19;
			this.realtitexB5.Text = "";
			this.realtitexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// realtichek2
			// 
			this.realtichek2.Location = new System.Drawing.Point(20, 176);
			this.realtichek2.Name = "realtichek2";
			this.realtichek2.Size = new System.Drawing.Size(125, 16);
			this.realtichek2.TabIndex = 20;
			this.realtichek2.Text = "チャンネルごとに表示";
			// 
			// realtichek3
			// 
			this.realtichek3.Location = new System.Drawing.Point(160, 176);
			this.realtichek3.Name = "realtichek3";
			this.realtichek3.Size = new System.Drawing.Size(180, 16);
			this.realtichek3.TabIndex = 21;
			this.realtichek3.Text = "左側の表示幅を広くする";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.realtichek4,
																					this.realtichek5,
																					this.realtichek6});
			this.groupBox3.Location = new System.Drawing.Point(12, 348);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(406, 44);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " グラフと同時に表示する画面 ";
			// 
			// realtichek4
			// 
			this.realtichek4.Location = new System.Drawing.Point(20, 19);
			this.realtichek4.Name = "realtichek4";
			this.realtichek4.Size = new System.Drawing.Size(130, 16);
			this.realtichek4.TabIndex = 0;
			this.realtichek4.Text = "数値のグリッド表示";
			// 
			// realtichek5
			// 
			this.realtichek5.Location = new System.Drawing.Point(160, 19);
			this.realtichek5.Name = "realtichek5";
			this.realtichek5.Size = new System.Drawing.Size(110, 16);
			this.realtichek5.TabIndex = 1;
			this.realtichek5.Text = "等高線グラフ";
			// 
			// realtichek6
			// 
			this.realtichek6.Location = new System.Drawing.Point(280, 19);
			this.realtichek6.Name = "realtichek6";
			this.realtichek6.Size = new System.Drawing.Size(110, 16);
			this.realtichek6.TabIndex = 2;
			this.realtichek6.Text = "テキストボックス";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label15,
																					this.realtitexB7,
																					this.realtichek7});
			this.groupBox4.Location = new System.Drawing.Point(12, 398);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(406, 112);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " 平均温度の係数 ";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(19, 18);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(384, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "重み付けの値はデータ記号の前に”＋符号　重み係数”，　（例　+35D34）";
			// 
			// realtitexB7
			// 
			this.realtitexB7.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.realtitexB7.Location = new System.Drawing.Point(17, 36);
			this.realtitexB7.Multiline = true;
			this.realtitexB7.Name = "realtitexB7";
			this.realtitexB7.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.realtitexB7.Size = new System.Drawing.Size(370, 48);
			this.realtitexB7.TabIndex = 1;
			this.realtitexB7.Text = "";
			// 
			// realtichek7
			// 
			this.realtichek7.Location = new System.Drawing.Point(17, 90);
			this.realtichek7.Name = "realtichek7";
			this.realtichek7.Size = new System.Drawing.Size(250, 16);
			this.realtichek7.TabIndex = 2;
			this.realtichek7.Text = "重み係数の合計で割って平均を求める";
			// 
			// realtibutOK
			// 
			this.realtibutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.realtibutOK.Location = new System.Drawing.Point(234, 516);
			this.realtibutOK.Name = "realtibutOK";
			this.realtibutOK.Size = new System.Drawing.Size(75, 23);
			this.realtibutOK.TabIndex = 6;
			this.realtibutOK.Text = "ＯＫ";
			this.realtibutOK.Click += new System.EventHandler(this.realtibutOK_Click);
			// 
			// realtibutCancel
			// 
			this.realtibutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.realtibutCancel.Location = new System.Drawing.Point(343, 516);
			this.realtibutCancel.Name = "realtibutCancel";
			this.realtibutCancel.Size = new System.Drawing.Size(75, 23);
			this.realtibutCancel.TabIndex = 7;
			this.realtibutCancel.Text = "キャンセル";
			// 
			// realtidefbut
			// 
			this.realtidefbut.Location = new System.Drawing.Point(13, 518);
			this.realtidefbut.Name = "realtidefbut";
			this.realtidefbut.Size = new System.Drawing.Size(40, 20);
			this.realtidefbut.TabIndex = 4;
			this.realtidefbut.Text = "記憶";
			this.realtidefbut.Click += new System.EventHandler(this.realtidefbut_Click);
			// 
			// rltidefRdbut
			// 
			this.rltidefRdbut.Location = new System.Drawing.Point(68, 518);
			this.rltidefRdbut.Name = "rltidefRdbut";
			this.rltidefRdbut.Size = new System.Drawing.Size(40, 20);
			this.rltidefRdbut.TabIndex = 5;
			this.rltidefRdbut.Text = "呼出";
			this.rltidefRdbut.Click += new System.EventHandler(this.rltidefRdbut_Click);
			// 
			// RealTimN
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 546);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.rltidefRdbut,
																		  this.realtidefbut,
																		  this.groupBox1,
																		  this.groupBox2,
																		  this.groupBox3,
																		  this.groupBox4,
																		  this.realtibutCancel,
																		  this.realtibutOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RealTimN";
			this.ShowInTaskbar = false;
			this.Text = "\u3000リアルタイム表示の条件";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
