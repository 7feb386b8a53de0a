/*
 * Edits the graph view's display settings as eight ints and eight strings. Most of the strings
 * live directly in the text boxes, while packed int fields are split into combo and check boxes.
 * SetdisngrInt unpacks each field, and GetdisngrDat packs it back, keeping bits that no control
 * owns. Settings arrive from the document, from a numbered memory (呼出) or from the default file.
 * They go back to a memory, to the default file, or to the registry on OK once the numeric fields
 * parse. After the dialog closes, the caller checks GetdisngrDat(-1) to see whether OK succeeded.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// グラフ表示の条件。int 0..7 / string 0..7 are the graph view's vewgrf_int / vewgrf_stri:
	/// int 0 time unit (0..5), 1 display bits (0x01 grid, 0x02 channel names, 0x04 scale values,
	/// 0x10/0x20/0x40 mark line/comment/time, 0x100 one band per channel, 0x200 wide label column,
	/// 0x400 average), 3 memory number (bits 0-3) + scroll speed (bits 8-11), 5 font size x10 and
	/// link bits, 6 decimals (temperature low byte, voltage second byte), 7 mark-edit toggle;
	/// 2 and 4 are passed through. string 0 font, 1 start, 2 points shown, 3/4 temperature top/bottom,
	/// 5 channel list, 6/7 voltage (mV) top/bottom.
	/// </summary>
	public class DispNGRCon : System.Windows.Forms.Form
	{
		// 参照
		LT_8N1Parent mainWind;
		/// <summary>
		/// Date shown as the starting point when the TimeDSet picker opens from the start-time box.
		/// </summary>
		System.DateTime		datid;

		// データ
		string				sdisg_Fnam;
		/// <summary>
		/// 0 after a successful OK, otherwise -1 because a field has no initializer; read through
		/// GetdisngrDat(-1).
		/// </summary>
		int					idisg_nflg;
		/// <summary>
		/// idisg_olds is the time unit that the start-time text is currently written in, so a unit
		/// change can parse the old text correctly.
		/// </summary>
		int					idisg_olds,	idisg_inif;
		/// <summary>
		/// Position passed in by the caller, used as the reference when the start-time text is
		/// parsed.
		/// </summary>
		long				idisg_lpoi;
		/// <summary>
		/// Last values given to SetdisngrInt; the getter rebuilds index 1 and 3 on top of them, and
		/// returns 2, 4, 5 and 7 unchanged.
		/// </summary>
		int[]				idisg_int = new int[8];

		// The check boxes of index 1 and their bits, in the same order.
		private CheckBox[]	ngchekbox;
		private int[]		ngchekbit = new int[] {0x01, 0x02, 0x04, 0x10, 0x20, 0x40, 0x100, 0x200, 0x400};
		// Text box of string index i (index 0, the font name, has none).
		private TextBox[]	ngtexbox;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox disngrtexB1;
		private System.Windows.Forms.TextBox disngrtexB2;
		private System.Windows.Forms.TextBox disngrtexB3;
		private System.Windows.Forms.TextBox disngrtexB4;
		private System.Windows.Forms.TextBox disngrtexB5;
		private System.Windows.Forms.TextBox disngrtexB6;
		private System.Windows.Forms.TextBox disngrtexB7;
		private System.Windows.Forms.TextBox disngrtexB8;
		private System.Windows.Forms.ComboBox disngrcomB1;
		private System.Windows.Forms.ComboBox disngrcomB2;
		private System.Windows.Forms.ComboBox disngrcomB3;
		private System.Windows.Forms.ComboBox disngrcomB4;
		private System.Windows.Forms.ComboBox disngrcomB5;
		private System.Windows.Forms.CheckBox disngrchek1;
		private System.Windows.Forms.CheckBox disngrchek2;
		private System.Windows.Forms.CheckBox disngrchek3;
		private System.Windows.Forms.CheckBox disngrchek4;
		private System.Windows.Forms.CheckBox disngrchek5;
		private System.Windows.Forms.CheckBox disngrchek6;
		private System.Windows.Forms.CheckBox disngrchek7;
		private System.Windows.Forms.CheckBox disngrchek8;
		private System.Windows.Forms.CheckBox disngrchek9;
		private System.Windows.Forms.Button disngrbut1;
		private System.Windows.Forms.Button disngrbut2;
		private System.Windows.Forms.Button disngrbutOK;
		private System.Windows.Forms.Button disngrbutCancel;
		private System.Windows.Forms.Button disngrdefbut;
		private System.Windows.Forms.Button dngrdefRdbut;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		// A zero iifg loads all settings from the document (GetDoc_Dint/GetDoc_Dstr). Any other value
		// only works out the start date and time at position lpoi; the caller then sets the values.
		// item (the graph's item number) is not needed by the dialog.
		public DispNGRCon(LT_8N1Parent mainWin, int iifg, int item, long lpoi)
		{
			int ifg;
			// デザイン
			idisg_inif = 0;
			InitializeComponent();
			mainWind = mainWin;
			ngchekbox = new CheckBox[] {disngrchek1, disngrchek2, disngrchek3, disngrchek4, disngrchek5,
										disngrchek6, disngrchek7, disngrchek8, disngrchek9};
			ngtexbox = new TextBox[] {null, disngrtexB1, disngrtexB2, disngrtexB3, disngrtexB4,
										disngrtexB5, disngrtexB6, disngrtexB7};
			// 条件記憶の番号 1..10、スクロール速度 1..11、小数点以下の桁数 0..3 / 0..10
			for(ifg = 1; ifg <= 10; ifg++)
				disngrcomB2.Items.Add(ifg.ToString());
			for(ifg = 1; ifg <= 11; ifg++)
				disngrcomB3.Items.Add(ifg.ToString());
			for(ifg = 0; ifg <= 3; ifg++)
				disngrcomB4.Items.Add(ifg.ToString());
			for(ifg = 0; ifg <= 10; ifg++)
				disngrcomB5.Items.Add(ifg.ToString());

			// 参照データフィードバック入力
			datid = mainWind.main_GetStartDaTi();
			// The label shows what Docdiskizon(2) reports for the stored memories;
			// disngrbut2_Click refreshes it after each write.
			idisg_lpoi = lpoi;
			label13.Text = "記録：" + mainWind.Docdiskizon(2);

			// MDIの記録データから
			if(iifg == 0)
			{
				try
				{
					for(ifg = 0; ifg < 8; ifg++)
					{
						SetdisngrInt(ifg, mainWind.GetDoc_Dint(ifg));
					}
					for(ifg = 0; ifg < 8; ifg++)
					{
						SetdisngrStr(ifg, mainWind.GetDoc_Dstr(ifg));
					}
					DNGDispSet();
				}
				catch (Exception et)
				{
					System.Windows.Forms.MessageBox.Show("Error4701: " + et.Message);
				}
			}
			else
			{
				// 表示時間位置を得る
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
					1, 0);
				// The record at lpoi, scaled by GetDocm_Hint(3), is read first so that its date
				// and time can be taken from the read buffer.
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
			}
			int iii = mainWind.GetTempVAll();

			// Bit 0x10 clear: no voltage channel; bit 0x1 clear: no temperature channel.
			if((iii & 0x10) == 0)
				disngrcomB5.Enabled = false;

			if((iii & 0x0001) == 0)
				disngrcomB4.Enabled = false;
		}

		public void SetdisngrStr(int indx, string stt)
		{
			if(stt == null)
				stt = "";
			if(indx == 0)
				sdisg_Fnam = stt;
			// Index 5 is the channel list box; an index outside 0..7 is ignored.
			if(indx >= 1 && indx < 8)
				ngtexbox[indx].Text = stt;
		}

		public void SetdisngrInt(int indx, int idat)
		{
			int ifg;
			if(indx < 0 || indx >= 8)
				return;
			// Stored before unpacking so that GetdisngrDat can keep the bits that the controls do
			// not cover.
			idisg_int[indx] = idat;
			if(indx == 0)
			{
				// The time unit (0..5) is the low 4 bits; anything above 5 falls back to 0.
				ifg = idat & 15;
				ifg = ifg > 5 ? 0 : ifg;
				// The unit the start text is in is recorded here too, because a load replaces the
				// text in that unit.
				idisg_olds = disngrcomB1.SelectedIndex = ifg;
			}
			if(indx == 1)
			{
				// Each check box follows its bit in ngchekbit; for example, 0x105 checks grid,
				// scale values and one band per channel.
				for(ifg = 0; ifg < ngchekbox.Length; ifg++)
					ngchekbox[ifg].Checked = (idat & ngchekbit[ifg]) != 0;
			}
			if(indx == 3)
			{
				// Memory number in bits 0-3 (1..10, otherwise 1), scroll speed in bits 8-11
				// (1..11, otherwise 1). The graph view indexes a 12-entry speed table with it.
				ifg = idat & 15;
				if(ifg < 1 || ifg > 10)
					ifg = 1;
				// Example: 0x0305 selects memory 5 (index 4) and speed 3 (index 2).
				disngrcomB2.SelectedIndex = ifg - 1;
				ifg = (idat & 0xf00) >> 8;
				if(ifg < 1 || ifg > 11)
					ifg = 1;
				disngrcomB3.SelectedIndex = ifg - 1;
			}
			if(indx == 6)
			{
				// Temperature decimals in the low byte (capped at 3), voltage decimals in the
				// second byte (over 10 becomes 3), as in DispNumCon.
				ifg = idat & 255;
				// Example: 0x0402 selects 2 temperature decimals and 4 voltage decimals; 0x0B05
				// gives 3 and 3.
				disngrcomB4.SelectedIndex = (ifg > 3) ? 3 : ifg;
				ifg = (idat & 0xff00) >> 8;
				disngrcomB5.SelectedIndex = (ifg > 10) ? 3 : ifg;
			}
		}

		/// <summary>
		/// Call after loading values: it colours both default buttons green when MaidispReadDef(3)
		/// returns 0, and shows the start time only in time-of-day mode (unit 5).
		/// </summary>
		public void DNGDispSet()
		{
			try
			{
				// デフォルト値記憶
				if(mainWind.MaidispReadDef(3) == 0)
				{
					disngrdefbut.BackColor = Color.LawnGreen;
					dngrdefRdbut.BackColor = Color.LawnGreen;
				}
				else
				{
					disngrdefbut.BackColor = SystemColors.Control;
					dngrdefRdbut.BackColor = SystemColors.Control;
				}
				disngrtexB8.Text = "";
				if(disngrcomB1.SelectedIndex == 5)
					disngrtexB8.Text = mainWind.main_GetStartTime();
				idisg_inif = 1;
			}
			catch (Exception ert)
			{
				System.Windows.Forms.MessageBox.Show("Error4702: " + ert.Message);
			}
		}

		public string GetdisngrStr(int indx)
		{
			if(indx == 0)
				return sdisg_Fnam;
			if(indx >= 1 && indx < 8)
				return ngtexbox[indx].Text;
			return "";
		}

		/// <summary>
		/// Index -1 gives the OK flag, 0..7 the packed setting, and anything else 0.
		/// </summary>
		public int GetdisngrDat(int indx)
		{
			int ifg;
			if(indx == -1)
				return idisg_nflg;
			if(indx < 0 || indx >= 8)
				return 0;
			if(indx == 0)
				return disngrcomB1.SelectedIndex;
			if(indx == 1)
			{
				// Bits without a check box (0x800, the real-time 0x1000 etc.) are kept.
				ifg = idisg_int[1];
				for(int i = 0; i < ngchekbox.Length; i++)
				{
					ifg &= ~ngchekbit[i];
					if(ngchekbox[i].Checked)
						ifg |= ngchekbit[i];
				}
				return ifg;
			}
			if(indx == 3)
			{
				// Example: a stored 0x1234 becomes 0x1030; memory index 4 adds 5 and speed index 2
				// adds 0x300, giving 0x1335.
				ifg = idisg_int[3] & ~0x0f0f;
				ifg += disngrcomB2.SelectedIndex + 1;
				ifg += (disngrcomB3.SelectedIndex + 1) << 8;
				return ifg;
			}
			if(indx == 6)
			{
				// Rebuilt from the two combos alone, so only the two low bytes are returned.
				ifg = disngrcomB4.SelectedIndex;
				ifg += disngrcomB5.SelectedIndex << 8;
				return ifg;
			}
			// Indices 2, 4, 5 and 7 have no controls and pass through as they were set.
			return idisg_int[indx];
		}

		private void disngrbutOK_Click(object sender, System.EventArgs e)
		{
			// idisg_nflg stays -1 unless every check and every registry write below succeeds.
			idisg_nflg = -1;
			try
			{
				// The start text is parsed in the currently selected unit, relative to the
				// caller's position.
				long lpoi = mainWind.DocGetDisPoi(disngrtexB1.Text, disngrcomB1.SelectedIndex, idisg_lpoi);
				// A value below -600000 from DocGetDisPoi means the start-time text has the wrong
				// format.
				if(lpoi < -600000)
				{
					System.Windows.Forms.MessageBox.Show("表示開始時間の書式が違います。");
					return;
				}
				// The point count and the four range ends must be numbers (the view converts them).
				Convert.ToInt64(disngrtexB2.Text);
				Convert.ToSingle(disngrtexB3.Text);
				Convert.ToSingle(disngrtexB4.Text);
				Convert.ToSingle(disngrtexB6.Text);
				Convert.ToSingle(disngrtexB7.Text);

				// Every parse happens before the first registry write, so a bad number writes
				// nothing. Indices 2, 4, 5, 7 and the font string are not saved.
				RegistryCon.SetRegData("DisNGL8N", "TimeSele", GetdisngrDat(0));
				RegistryCon.SetRegData("DisNGL8N", "PeMTChek", GetdisngrDat(1));
				RegistryCon.SetRegData("DisNGL8N", "ConditNu", GetdisngrDat(3));
				RegistryCon.SetRegData("DisNGL8N", "DiapDKet", GetdisngrDat(6));
				RegistryCon.SetRegData("DisNGL8N", "DispStar", disngrtexB1.Text);
				RegistryCon.SetRegData("DisNGL8N", "DispEndp", disngrtexB2.Text);
				RegistryCon.SetRegData("DisNGL8N", "SeDiStar", disngrtexB3.Text);
				RegistryCon.SetRegData("DisNGL8N", "SeDiEndp", disngrtexB4.Text);
				RegistryCon.SetRegData("DisNGL8N", "DispData", disngrtexB5.Text);
				RegistryCon.SetRegData("DisNGL8N", "SeVoStar", disngrtexB6.Text);
				RegistryCon.SetRegData("DisNGL8N", "SeVoEndp", disngrtexB7.Text);

				idisg_nflg = 0;
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		private void disngrdefbut_Click(object sender, System.EventArgs e)
		{
			// Cancel does nothing; No only deletes the default file; Yes deletes it and then
			// writes the current values.
			DialogResult drRet = MessageBox.Show("表示条件を記録しますか？",
				"", MessageBoxButtons.YesNoCancel);
			if(drRet == DialogResult.No || drRet == DialogResult.Yes)
			{
				try
				{
					// Both Yes and No remove the default file; Yes writes a fresh one below.
					File.Delete(mainWind.MaiGetFilDef(3));
					if(drRet == DialogResult.No)
					{
						disngrdefbut.BackColor = SystemColors.Control;
						dngrdefRdbut.BackColor = SystemColors.Control;
					}
				}
				catch 
				{
				}
			}
			if(drRet == DialogResult.Yes)
			{
				int ifg;
				for(ifg = 0; ifg < 8; ifg++)
				{
					// The values are staged in the main window's default store and then written
					// together by MaidispWritDef(3).
					mainWind.main_SetDefint(ifg, GetdisngrDat(ifg));
				}
				for(ifg = 0; ifg < 8; ifg++)
				{
					mainWind.main_Setdefstr(ifg, GetdisngrStr(ifg));
				}
				mainWind.MaidispWritDef(3);
				disngrdefbut.BackColor = Color.LawnGreen;
				dngrdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		private void dngrdefRdbut_Click(object sender, System.EventArgs e)
		{
			// Zero means the defaults were read, and only then are they applied.
			if(mainWind.MaidispReadDef(3) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisngrInt(ifg, mainWind.main_GetDefint(ifg));
				}
				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisngrStr(ifg, mainWind.main_Getdefstr(ifg));
				}
				DNGDispSet();
			}
		}

		/// <summary>
		/// Loads the memory numbered by the combo (index + 1) into the document's settings, then
		/// copies them into the controls.
		/// </summary>
		private void disngrbut1_Click(object sender, System.EventArgs e)
		{
			// Settings are replaced only if the chosen memory could be read.
			if(mainWind.DocdispRead(disngrcomB2.SelectedIndex + 1, 0, 2) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisngrInt(ifg, mainWind.GetDoc_Dint(ifg));
				}
				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisngrStr(ifg, mainWind.GetDoc_Dstr(ifg));
				}
				DNGDispSet();
			}
		}

		/// <summary>
		/// Copies the current settings into the document, then stores them under the selected
		/// memory number 1..10.
		/// </summary>
		private void disngrbut2_Click(object sender, System.EventArgs e)
		{
			int ifg;

			for(ifg = 0; ifg < 8; ifg++)
			{
				mainWind.SetDoc_Dint(ifg, GetdisngrDat(ifg));
			}
			for(ifg = 0; ifg < 8; ifg++)
			{
				mainWind.SetDoc_Dstr(ifg, GetdisngrStr(ifg));
			}
			mainWind.DocdispWrit(disngrcomB2.SelectedIndex + 1, 0, 2);
			label13.Text = "記録：" + mainWind.Docdiskizon(2); 
		}

		private void disngrcomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The start text is still in the previous unit, so it is parsed with idisg_olds and
			// then reformatted in the newly chosen unit.
			long lpoi = mainWind.DocGetDisPoi(disngrtexB1.Text, idisg_olds, idisg_lpoi);
			// If the old text does not parse, both the text and idisg_olds stay in the old unit,
			// which keeps them consistent even though the combo now shows the new one.
			if(lpoi < -600000)
				return;
			// The record for the parsed position is read so that Doc_TimDob can format the
			// position in the new unit.
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
				1, 0);
			disngrtexB1.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0),
				disngrcomB1.SelectedIndex, 0);
			idisg_olds = disngrcomB1.SelectedIndex;
			disngrtexB8.Text = "";
			
			if(disngrcomB1.SelectedIndex == 5)
				disngrtexB8.Text = mainWind.main_GetStartTime();
		}

		private void disngrtexB1_Click(object sender, System.EventArgs e)
		{
			// Only in time-of-day mode does a click open the date and time picker; in other modes
			// the box is edited as text.
			if(disngrcomB1.SelectedIndex == 5)
			{
				// 表示時間位置を得る
				long lpoi = mainWind.DocGetDisPoi(disngrtexB1.Text, 5, 0);

				// 表示開始時間位置を得る
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
					1, 0);
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));

				// 時間設定画面
				TimeDSet dufd = new TimeDSet(datid);
				if(dufd.ShowDialog() == DialogResult.OK)
				{
					datid = dufd.GetTimedsDat();
					// A chosen time before the recording start is moved up to the start.
					if(datid < mainWind.main_GetStartDaTi())
						datid = mainWind.main_GetStartDaTi();
					// DateTime.ToString uses the current culture's format, and that text is parsed
					// by DocGetDisPoi on OK.
					disngrtexB1.Text = datid.ToString();
				}
				// Disposed by hand because a form shown with ShowDialog is not disposed when it
				// closes.
				dufd.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.disngrtexB5 = new System.Windows.Forms.TextBox();
			this.disngrchek9 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.disngrtexB1 = new System.Windows.Forms.TextBox();
			this.disngrcomB1 = new System.Windows.Forms.ComboBox();
			this.disngrtexB8 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.disngrtexB2 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.disngrcomB3 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.disngrcomB4 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.disngrcomB5 = new System.Windows.Forms.ComboBox();
			this.disngrchek1 = new System.Windows.Forms.CheckBox();
			this.disngrchek2 = new System.Windows.Forms.CheckBox();
			this.disngrchek3 = new System.Windows.Forms.CheckBox();
			this.disngrchek7 = new System.Windows.Forms.CheckBox();
			this.disngrchek8 = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.disngrchek4 = new System.Windows.Forms.CheckBox();
			this.disngrchek5 = new System.Windows.Forms.CheckBox();
			this.disngrchek6 = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.disngrtexB3 = new System.Windows.Forms.TextBox();
			this.disngrtexB4 = new System.Windows.Forms.TextBox();
			this.disngrtexB6 = new System.Windows.Forms.TextBox();
			this.disngrtexB7 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.disngrbut2 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.disngrcomB2 = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.disngrbut1 = new System.Windows.Forms.Button();
			this.disngrbutOK = new System.Windows.Forms.Button();
			this.disngrbutCancel = new System.Windows.Forms.Button();
			this.disngrdefbut = new System.Windows.Forms.Button();
			this.dngrdefRdbut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label1,
																					this.label2,
																					this.disngrtexB5,
																					this.disngrchek9});
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(406, 122);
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
			// disngrtexB5
			// 
			this.disngrtexB5.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.disngrtexB5.Location = new System.Drawing.Point(17, 52);
			this.disngrtexB5.Multiline = true;
			this.disngrtexB5.Name = "disngrtexB5";
			this.disngrtexB5.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.disngrtexB5.Size = new System.Drawing.Size(370, 42);
			this.disngrtexB5.TabIndex = 2;
			this.disngrtexB5.Text = "";
			// 
			// disngrchek9
			// 
			this.disngrchek9.Location = new System.Drawing.Point(17, 100);
			this.disngrchek9.Name = "disngrchek9";
			this.disngrchek9.Size = new System.Drawing.Size(120, 16);
			this.disngrchek9.TabIndex = 3;
			this.disngrchek9.Text = "平均温度を表示";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label3,
																					this.disngrtexB1,
																					this.disngrcomB1,
																					this.disngrtexB8,
																					this.label4,
																					this.disngrtexB2,
																					this.label5,
																					this.disngrcomB3,
																					this.label6,
																					this.disngrcomB4,
																					this.label7,
																					this.disngrcomB5,
																					this.disngrchek1,
																					this.disngrchek2,
																					this.disngrchek3,
																					this.disngrchek7,
																					this.disngrchek8});
			this.groupBox3.Location = new System.Drawing.Point(12, 140);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(406, 196);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 表示条件 ";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "表示開始時間";
			// 
			// disngrtexB1
			// 
			this.disngrtexB1.Location = new System.Drawing.Point(114, 17);
			this.disngrtexB1.Name = "disngrtexB1";
			this.disngrtexB1.Size = new System.Drawing.Size(160, 19);
			this.disngrtexB1.TabIndex = 1;
			this.disngrtexB1.Text = "";
			this.disngrtexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disngrtexB1.Click += new System.EventHandler(this.disngrtexB1_Click);
			// 
			// disngrcomB1
			// 
			this.disngrcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disngrcomB1.DropDownWidth = 96;
			this.disngrcomB1.Items.AddRange(new object[] {
															 "データ数",
															 "\u3000\u3000秒数",
															 "\u3000\u3000分数",
															 "\u3000時間数",
															 "\u3000\u3000日数",
															 "時刻(年～秒)"});
			this.disngrcomB1.Location = new System.Drawing.Point(291, 17);
			this.disngrcomB1.MaxDropDownItems = 20;
			this.disngrcomB1.Name = "disngrcomB1";
			this.disngrcomB1.Size = new System.Drawing.Size(96, 20);
			this.disngrcomB1.TabIndex = 2;
			this.disngrcomB1.SelectionChangeCommitted += new System.EventHandler(this.disngrcomB1_SelectionChangeCommitted);
			// 
			// disngrtexB8
			// 
			this.disngrtexB8.Location = new System.Drawing.Point(114, 42);
			this.disngrtexB8.Name = "disngrtexB8";
			this.disngrtexB8.ReadOnly = true;
			this.disngrtexB8.Size = new System.Drawing.Size(160, 19);
			this.disngrtexB8.TabIndex = 3;
			this.disngrtexB8.Text = "";
			this.disngrtexB8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(20, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(88, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "表示データ数";
			// 
			// disngrtexB2
			// 
			this.disngrtexB2.Location = new System.Drawing.Point(114, 69);
			this.disngrtexB2.Name = "disngrtexB2";
			this.disngrtexB2.Size = new System.Drawing.Size(80, 19);
			this.disngrtexB2.TabIndex = 5;
			this.disngrtexB2.Text = "";
			this.disngrtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(230, 73);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(96, 12);
			this.label5.TabIndex = 6;
			this.label5.Text = "スクロール速度";
			// 
			// disngrcomB3
			// 
			this.disngrcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disngrcomB3.Location = new System.Drawing.Point(333, 69);
			this.disngrcomB3.MaxDropDownItems = 20;
			this.disngrcomB3.Name = "disngrcomB3";
			this.disngrcomB3.Size = new System.Drawing.Size(54, 20);
			this.disngrcomB3.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(20, 99);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(135, 12);
			this.label6.TabIndex = 8;
			this.label6.Text = "温度の小数点以下の桁数";
			// 
			// disngrcomB4
			// 
			this.disngrcomB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disngrcomB4.Location = new System.Drawing.Point(160, 95);
			this.disngrcomB4.Name = "disngrcomB4";
			this.disngrcomB4.Size = new System.Drawing.Size(54, 20);
			this.disngrcomB4.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(20, 125);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(135, 12);
			this.label7.TabIndex = 10;
			this.label7.Text = "電圧の小数点以下の桁数";
			// 
			// disngrcomB5
			// 
			this.disngrcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disngrcomB5.Location = new System.Drawing.Point(160, 121);
			this.disngrcomB5.MaxDropDownItems = 20;
			this.disngrcomB5.Name = "disngrcomB5";
			this.disngrcomB5.Size = new System.Drawing.Size(54, 20);
			this.disngrcomB5.TabIndex = 11;
			// 
			// disngrchek1
			// 
			this.disngrchek1.Location = new System.Drawing.Point(20, 150);
			this.disngrchek1.Name = "disngrchek1";
			this.disngrchek1.Size = new System.Drawing.Size(120, 16);
			this.disngrchek1.TabIndex = 12;
			this.disngrchek1.Text = "グリッドを表示";
			// 
			// disngrchek2
			// 
			this.disngrchek2.Location = new System.Drawing.Point(145, 150);
			this.disngrchek2.Name = "disngrchek2";
			this.disngrchek2.Size = new System.Drawing.Size(125, 16);
			this.disngrchek2.TabIndex = 13;
			this.disngrchek2.Text = "チャンネル名を表示";
			// 
			// disngrchek3
			// 
			this.disngrchek3.Location = new System.Drawing.Point(275, 150);
			this.disngrchek3.Name = "disngrchek3";
			this.disngrchek3.Size = new System.Drawing.Size(125, 16);
			this.disngrchek3.TabIndex = 14;
			this.disngrchek3.Text = "上下端の値を表示";
			// 
			// disngrchek7
			// 
			this.disngrchek7.Location = new System.Drawing.Point(20, 172);
			this.disngrchek7.Name = "disngrchek7";
			this.disngrchek7.Size = new System.Drawing.Size(125, 16);
			this.disngrchek7.TabIndex = 15;
			this.disngrchek7.Text = "チャンネルごとに表示";
			// 
			// disngrchek8
			// 
			this.disngrchek8.Location = new System.Drawing.Point(145, 172);
			this.disngrchek8.Name = "disngrchek8";
			this.disngrchek8.Size = new System.Drawing.Size(180, 16);
			this.disngrchek8.TabIndex = 16;
			this.disngrchek8.Text = "左側の表示幅を広くする";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.disngrchek4,
																					this.disngrchek5,
																					this.disngrchek6});
			this.groupBox4.Location = new System.Drawing.Point(12, 342);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(406, 44);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = " マークの表示 ";
			// 
			// disngrchek4
			// 
			this.disngrchek4.Location = new System.Drawing.Point(20, 19);
			this.disngrchek4.Name = "disngrchek4";
			this.disngrchek4.Size = new System.Drawing.Size(100, 16);
			this.disngrchek4.TabIndex = 0;
			this.disngrchek4.Text = "マークの線";
			// 
			// disngrchek5
			// 
			this.disngrchek5.Location = new System.Drawing.Point(145, 19);
			this.disngrchek5.Name = "disngrchek5";
			this.disngrchek5.Size = new System.Drawing.Size(120, 16);
			this.disngrchek5.TabIndex = 1;
			this.disngrchek5.Text = "マークのコメント";
			// 
			// disngrchek6
			// 
			this.disngrchek6.Location = new System.Drawing.Point(275, 19);
			this.disngrchek6.Name = "disngrchek6";
			this.disngrchek6.Size = new System.Drawing.Size(120, 16);
			this.disngrchek6.TabIndex = 2;
			this.disngrchek6.Text = "マークの時間";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label8,
																					this.label9,
																					this.label10,
																					this.label11,
																					this.disngrtexB3,
																					this.disngrtexB4,
																					this.disngrtexB6,
																					this.disngrtexB7});
			this.groupBox5.Location = new System.Drawing.Point(12, 392);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(406, 72);
			this.groupBox5.TabIndex = 3;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = " 表示範囲（上端，下端） ";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(20, 22);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = "温度（℃）";
			// 
			// disngrtexB3
			// 
			this.disngrtexB3.Location = new System.Drawing.Point(114, 18);
			this.disngrtexB3.Name = "disngrtexB3";
			this.disngrtexB3.Size = new System.Drawing.Size(80, 19);
			this.disngrtexB3.TabIndex = 1;
			this.disngrtexB3.Text = "";
			this.disngrtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(200, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(16, 12);
			this.label9.TabIndex = 2;
			this.label9.Text = "～";
			// 
			// disngrtexB4
			// 
			this.disngrtexB4.Location = new System.Drawing.Point(222, 18);
			this.disngrtexB4.Name = "disngrtexB4";
			this.disngrtexB4.Size = new System.Drawing.Size(80, 19);
			this.disngrtexB4.TabIndex = 3;
			this.disngrtexB4.Text = "";
			this.disngrtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(20, 48);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 12);
			this.label10.TabIndex = 4;
			this.label10.Text = "電圧（mV）";
			// 
			// disngrtexB6
			// 
			this.disngrtexB6.Location = new System.Drawing.Point(114, 44);
			this.disngrtexB6.Name = "disngrtexB6";
			this.disngrtexB6.Size = new System.Drawing.Size(80, 19);
			this.disngrtexB6.TabIndex = 5;
			this.disngrtexB6.Text = "";
			this.disngrtexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(200, 48);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(16, 12);
			this.label11.TabIndex = 6;
			this.label11.Text = "～";
			// 
			// disngrtexB7
			// 
			this.disngrtexB7.Location = new System.Drawing.Point(222, 44);
			this.disngrtexB7.Name = "disngrtexB7";
			this.disngrtexB7.Size = new System.Drawing.Size(80, 19);
			this.disngrtexB7.TabIndex = 7;
			this.disngrtexB7.Text = "";
			this.disngrtexB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.disngrbut2,
																					this.label12,
																					this.disngrcomB2,
																					this.label13,
																					this.disngrbut1});
			this.groupBox2.Location = new System.Drawing.Point(12, 470);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 48);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 表示条件の呼出しと記憶 (各データ単位で記憶) ";
			// 
			// disngrbut2
			// 
			this.disngrbut2.Location = new System.Drawing.Point(28, 19);
			this.disngrbut2.Name = "disngrbut2";
			this.disngrbut2.Size = new System.Drawing.Size(60, 23);
			this.disngrbut2.TabIndex = 0;
			this.disngrbut2.Text = "記憶";
			this.disngrbut2.Click += new System.EventHandler(this.disngrbut2_Click);
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(92, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(72, 12);
			this.label12.TabIndex = 1;
			this.label12.Text = "番号(1 ～10)";
			// 
			// disngrcomB2
			// 
			this.disngrcomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disngrcomB2.Location = new System.Drawing.Point(164, 20);
			this.disngrcomB2.MaxDropDownItems = 20;
			this.disngrcomB2.Name = "disngrcomB2";
			this.disngrcomB2.Size = new System.Drawing.Size(40, 20);
			this.disngrcomB2.TabIndex = 2;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(208, 24);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(114, 12);
			this.label13.TabIndex = 3;
			// 
			// disngrbut1
			// 
			this.disngrbut1.Location = new System.Drawing.Point(326, 19);
			this.disngrbut1.Name = "disngrbut1";
			this.disngrbut1.Size = new System.Drawing.Size(60, 23);
			this.disngrbut1.TabIndex = 4;
			this.disngrbut1.Text = "呼出";
			this.disngrbut1.Click += new System.EventHandler(this.disngrbut1_Click);
			// 
			// disngrbutOK
			// 
			this.disngrbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.disngrbutOK.Location = new System.Drawing.Point(234, 524);
			this.disngrbutOK.Name = "disngrbutOK";
			this.disngrbutOK.Size = new System.Drawing.Size(75, 23);
			this.disngrbutOK.TabIndex = 8;
			this.disngrbutOK.Text = "ＯＫ";
			this.disngrbutOK.Click += new System.EventHandler(this.disngrbutOK_Click);
			// 
			// disngrbutCancel
			// 
			this.disngrbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disngrbutCancel.Location = new System.Drawing.Point(343, 524);
			this.disngrbutCancel.Name = "disngrbutCancel";
			this.disngrbutCancel.Size = new System.Drawing.Size(75, 23);
			this.disngrbutCancel.TabIndex = 9;
			this.disngrbutCancel.Text = "キャンセル";
			// 
			// disngrdefbut
			// 
			this.disngrdefbut.Location = new System.Drawing.Point(13, 526);
			this.disngrdefbut.Name = "disngrdefbut";
			this.disngrdefbut.Size = new System.Drawing.Size(40, 20);
			this.disngrdefbut.TabIndex = 6;
			this.disngrdefbut.Text = "記憶";
			this.disngrdefbut.Click += new System.EventHandler(this.disngrdefbut_Click);
			// 
			// dngrdefRdbut
			// 
			this.dngrdefRdbut.Location = new System.Drawing.Point(68, 526);
			this.dngrdefRdbut.Name = "dngrdefRdbut";
			this.dngrdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.dngrdefRdbut.TabIndex = 7;
			this.dngrdefRdbut.Text = "呼出";
			this.dngrdefRdbut.Click += new System.EventHandler(this.dngrdefRdbut_Click);
			// 
			// DispNGRCon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 554);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dngrdefRdbut,
																		  this.disngrdefbut,
																						  this.groupBox1,
																		  this.groupBox3,
																		  this.groupBox4,
																		  this.groupBox5,
																		  this.groupBox2,
																		  this.disngrbutCancel,
																		  this.disngrbutOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispNGRCon";
			this.ShowInTaskbar = false;
			this.Text = "\u3000グラフ表示の条件";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
