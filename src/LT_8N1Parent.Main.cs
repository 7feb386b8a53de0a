/*
 * Declares the MDI parent's controls and the shared state that every part of the class uses:
 * document buffers, view-condition arrays, USB device fields and unit tables. The constructor
 * fills the string arrays and the header list with empty strings, probes the connected device,
 * creates the data and memo folders under the user's documents folder, and restores menu options
 * and recent files from the registry. FormClosing writes these back. The rest are menu handlers,
 * the recent-file list, default-condition files and the conversion between internal channel
 * numbers and display numbers.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using FTD2XX_NET;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem menuItem1, filOpenMenuI, filSaveMenuI, filRefile1MenuI, filRefile2MenuI,
			filRefile3MenuI, filRefile4MenuI, filGrafrecMenuI, filExitMenuI, dispMenuItem, disToolUpMenuI, disToolLeMenuI,
			windowMenuItem, winOverMenuI, winHorizMenuI, winVertiMenuI, grafItem, gramjpItem, graMuJReJMenuI, graNumerMenuI,
			graGridNMenuI, graGraphMenuI, graTopogrMenuI, graTextBoxMenuI, graAvergMenuI, GroupSetMenuI, graMeasuCMenuI,
			graRealTCMenuI, graTitlePMenuI, gradchItem, ltcontrolMenuItem, ltcDataSaveMenuI, ltcMeaConSMenuI, ltcRealTimeMenuI,
			ltctemproofMenuI, ltcTextSaveMenuI, ltcRealCSkipMenuI, dataproMenuItem, dapTextConvMenuI, helpMenuItem,
			hlpVersionMenuI, manufactMenuI, manufMenuVAD0, manufMenuSer, manufMenuSingD;
		private System.Windows.Forms.ToolStripSeparator filSepar2MemuI, toolStripSeparator1, toolStripSeparator2,
			toolStripSeparator3, toolStripSeparator4, toolStripSeparator5, toolStripSeparator6, toolStripSeparator7,
			toolStripSeparator8, toolStripSeparator9, toolStripSeparator10;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolB1OpenBut, toolB1PrintBut, toolB1MarkJBut, toolB1StartJBut,
			toolB1NumeBut, toolB1GridNBut, toolB1GraphBut, toolB1TopoBut, toolB1DisConBut, toolB1DataSavBut,
			toolB1CondSetBut, toolB1RealMBut, toolB1TextCBut;
		private System.Windows.Forms.ToolStripLabel toolB1Label1;
		private System.Windows.Forms.Timer timer1;

		// ドキュメント
		int[] Docum_int = new int[256];
		long[] Docum_long = new long[2048];
		double[] Docum_doub = new double[9088];
		byte[] Docum_byte = new byte[1280];
		/// <summary>
		/// doc_Headary gets 1632 empty strings in the constructor, so indices such as 101 to 244
		/// and 1381 to 1620 always exist.
		/// </summary>
		ArrayList doc_Headary = new ArrayList();
		ArrayList doc_arrayl0 = new ArrayList(), doc_arrayl1 = new ArrayList(), doc_arrayl2 = new ArrayList(),
			doc_arrayl3 = new ArrayList(), doc_arrayl4 = new ArrayList(), doc_arrayl5 = new ArrayList(),
			doc_arrayl6 = new ArrayList(), doc_arrayl7 = new ArrayList(), doc_arrayl8 = new ArrayList(),
			doc_arrayl9 = new ArrayList(), doc_arrayl10 = new ArrayList();
		string Docum_savnam = "";
		DateTime docum_STim = DateTime.Now, dtemp_STim = DateTime.Now;
		/// <summary>
		/// 1 for the older, shorter header format, set by DocFileOpen from the file size.
		/// </summary>
		int fileke_old = 0;
		/// <summary>
		/// m_readbf receives rows read from the file with the time at each row's start; m_doubbf
		/// holds realtime values with no time slot.
		/// </summary>
		double[] m_readbf = new double[65536], m_wridbf = new double[65536], m_doubbf = new double[2100];
		int[] m_intcbf = new int[2100];
		double[] workdobf = new double[7680];
		/// <summary>
		/// The order of viewList defines each view's index into main_sffg.
		/// </summary>
		ArrayList viewList = new ArrayList();
		/// <summary>
		/// Counts of opened views for kinds 0 to 3, reset when a new file is opened.
		/// </summary>
		int[] idiscoun = new int[4];

		// 表示条件
		int[] docdis_int = new int[256];
		long[] docdis_long = new long[32];
		double[] docdis_doub = new double[2560], docdis_dubb = new double[3];
		string[] docdis_stri = new string[64];
		int[] defdis_int = new int[16];
		string[] defdis_stri = new string[16];
		double[] defdis_doub = new double[2560];
		public System.Drawing.Printing.PrinterSettings maiprnset;

		// 通信
		FTDI myFtdiDevice;
		FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
		uint ma_BytesW, BytesR, Real_Byte, getlt_num;
		byte[] ltC3t = new byte[512], ltC3r = new byte[65536], ltC3s = new byte[8];
		byte[] ltC31r = new byte[1024], ltC32r = new byte[1024], ltC33r = new byte[1024], ltC34r = new byte[1024],
			ltC35r = new byte[1024], ltC36r = new byte[1024], ltC37r = new byte[1024], ltC38r = new byte[1024], ltC39r = new byte[1024];
		int ma_racknu = 1, ma_usbset = 1;
		string[] ma_usbstr = new string[10];
		/// <summary>
		/// main_inus and main_ianu are the first recorded unit and internal channel, both 0 unless
		/// the file has 6 units.
		/// </summary>
		int main_mas1, main_mkis, main_inus, main_ianu, main_iadp, main_rtdc;
		int datasvicu, iotemsiz, ioivnsiz, disprooffg;
		int[] sof_sensd = new int[1056], sof_stait = new int[1056];
		int[] sof_kisyu = new int[144], sof_lopav = new int[144], sof_koflg = new int[144], sof_sofvr = new int[144];
		string[] sof_cabtx = new string[144], sof_dcjyo = new string[240];

		// その他
		int[] main_sffg = new int[256];
		/// <summary>
		/// Bits 0x02 and 0x04 follow ltcTextSaveMenuI and ltcRealCSkipMenuI, 0x10 shows the toolbar
		/// and 0x20 docks it on the left.
		/// </summary>
		int main_chk1;
		int ma_WinMin;
		System.Drawing.Rectangle main_FomR;
		DispStopB DiStopB;
		DispProgres ProgForm;
		string mast_Data, mast_Memo;

		public LT_8N1Parent()
		{
			InitializeComponent();
			// Every string starts empty, so later Trim, Length and BinaryWriter calls never see
			// null.
			for (int i = 0; i < docdis_stri.Length; i++) docdis_stri[i] = "";
			for (int i = 0; i < defdis_stri.Length; i++) defdis_stri[i] = "";
			for (int i = 0; i < sof_cabtx.Length; i++) sof_cabtx[i] = "";
			for (int i = 0; i < sof_dcjyo.Length; i++) sof_dcjyo[i] = "";
			for (int i = 0; i < 1632; i++) doc_Headary.Add("");
			myFtdiDevice = new FTDI();
			// 接続しているユニットを探す (ma_racknu, ma_usbstr)
			EGCommOpen(10, 0);
			// The device is closed again right after the probe.
			EGCommClose();
			maiprnset = new System.Drawing.Printing.PrinterSettings();

			string sbas = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "LT_8N1");
			mast_Data = Path.Combine(sbas, "Data");
			mast_Memo = Path.Combine(sbas, "Memo");
			// CreateDirectory does nothing when the folder already exists.
			Directory.CreateDirectory(mast_Data);
			Directory.CreateDirectory(mast_Memo);

			// 保存された設定
			main_chk1 = RegistryCon.GetRegData("MainL8N", "MainChk1", 0x10);
			filGrafrecMenuI.Checked = RegistryCon.GetRegData("MainL8N", "GrafRec", 0) != 0;
			graTitlePMenuI.Checked = RegistryCon.GetRegData("MainL8N", "TitleP", 0) != 0;
			ltcTextSaveMenuI.Checked = (main_chk1 & 0x02) != 0;
			ltcRealCSkipMenuI.Checked = (main_chk1 & 0x04) != 0;
			filRefSet(new string[] { RegistryCon.GetRegData("MainL8N", "Refile1"), RegistryCon.GetRegData("MainL8N", "Refile2"),
				RegistryCon.GetRegData("MainL8N", "Refile3"), RegistryCon.GetRegData("MainL8N", "Refile4") });
			toolBarSet();
			// Document menus stay disabled until a file is opened.
			filMenuSet(0);
			toolBActivChek(0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		//*************************** メニュー
		private void filExitMenuI_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void LT_8N1Parent_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (main_sffg[120] != 0)
			{
				MessageBox.Show("処理中は終了できません。");
				e.Cancel = true;
				return;
			}
			// Changed lists are written to the open file before the program ends.
			DocArySave();
			RegistryCon.SetRegData("MainL8N", "MainChk1", main_chk1);
			RegistryCon.SetRegData("MainL8N", "GrafRec", filGrafrecMenuI.Checked ? 1 : 0);
			RegistryCon.SetRegData("MainL8N", "TitleP", graTitlePMenuI.Checked ? 1 : 0);
			RegistryCon.SetRegData("MainL8N", "Refile1", filRefile1MenuI.Tag as string ?? "");
			RegistryCon.SetRegData("MainL8N", "Refile2", filRefile2MenuI.Tag as string ?? "");
			RegistryCon.SetRegData("MainL8N", "Refile3", filRefile3MenuI.Tag as string ?? "");
			RegistryCon.SetRegData("MainL8N", "Refile4", filRefile4MenuI.Tag as string ?? "");
			EGCommClose();
		}

		private void disToolUpMenuI_Click(object sender, System.EventArgs e)
		{
			// 上に表示中ならツールバーを消す
			if ((main_chk1 & 0x30) == 0x10) main_chk1 &= ~0x30;
			else main_chk1 = (main_chk1 & ~0x30) | 0x10;
			toolBarSet();
		}

		private void disToolLeMenuI_Click(object sender, System.EventArgs e)
		{
			// Left docking toggles between 0x30 and hidden, from either of the other two states.
			if ((main_chk1 & 0x30) == 0x30) main_chk1 &= ~0x30;
			else main_chk1 |= 0x30;
			toolBarSet();
		}

		private void toolBarSet()
		{
			toolStrip1.Visible = (main_chk1 & 0x10) != 0;
			toolStrip1.Dock = (main_chk1 & 0x20) != 0 ? DockStyle.Left : DockStyle.Top;
			disToolUpMenuI.Checked = (main_chk1 & 0x30) == 0x10;
			disToolLeMenuI.Checked = (main_chk1 & 0x30) == 0x30;
		}

		private void winOverMenuI_Click(object sender, System.EventArgs e) { LayoutMdi(MdiLayout.Cascade); }
		private void winHorizMenuI_Click(object sender, System.EventArgs e) { LayoutMdi(MdiLayout.TileHorizontal); }
		private void winVertiMenuI_Click(object sender, System.EventArgs e) { LayoutMdi(MdiLayout.TileVertical); }

		private void filGrafrecMenuI_Click(object sender, System.EventArgs e)
		{
			filGrafrecMenuI.Checked = !filGrafrecMenuI.Checked;
		}

		private void graTitlePMenuI_Click(object sender, System.EventArgs e)
		{
			graTitlePMenuI.Checked = !graTitlePMenuI.Checked;
			// 各ビューのタイトルを更新
			foreach (Form vf in MdiChildren)
			{
				int k = viewList.IndexOf(vf);
				if (k >= 0) main_sffg[k] = 2;
				vf.Invalidate();
			}
		}

		private void ltcTextSaveMenuI_Click(object sender, System.EventArgs e)
		{
			main_chk1 ^= 0x02;
			ltcTextSaveMenuI.Checked = (main_chk1 & 0x02) != 0;
		}

		private void ltcRealCSkipMenuI_Click(object sender, System.EventArgs e)
		{
			main_chk1 ^= 0x04;
			ltcRealCSkipMenuI.Checked = (main_chk1 & 0x04) != 0;
		}

		// 最近使ったファイル
		private void filRefSet(string[] sfil)
		{
			ToolStripMenuItem[] mit = { filRefile1MenuI, filRefile2MenuI, filRefile3MenuI, filRefile4MenuI };
			for (int i = 0; i < 4; i++)
			{
				mit[i].Tag = sfil[i];
				// The & makes the digit the item's access key.
				mit[i].Text = "&" + (i + 1).ToString() + " " + sfil[i];
				mit[i].Visible = sfil[i].Length > 0;
			}
			// The separator shows only when there is at least one recent file.
			filSepar2MemuI.Visible = sfil[0].Length > 0;
		}

		private void filItemAdd(string filn, int ipos)
		{
			ArrayList ali = new ArrayList();
			foreach (ToolStripMenuItem mi in new ToolStripMenuItem[] { filRefile1MenuI, filRefile2MenuI, filRefile3MenuI, filRefile4MenuI })
			{
				string st = mi.Tag as string ?? "";
				// The new name is taken out of its old place so it appears only once.
				if (st.Length > 0 && st != filn) ali.Add(st);
			}
			// Example: entries A, B, C, D with a new E at ipos 0 give E, A, B, C, and D drops off.
			ali.Insert(Math.Min(ipos, ali.Count), filn);
			while (ali.Count < 4) ali.Add("");
			filRefSet((string[])ali.GetRange(0, 4).ToArray(typeof(string)));
		}

		// ファイルを開いている時のメニュー (0:無効 1:有効)
		private void filMenuSet(int isel)
		{
			bool bon = isel == 1;
			foreach (ToolStripItem ti in new ToolStripItem[] { filSaveMenuI, gramjpItem, graMuJReJMenuI, graNumerMenuI, graGridNMenuI,
				graGraphMenuI, graTopogrMenuI, graTextBoxMenuI, graAvergMenuI, GroupSetMenuI, graMeasuCMenuI, graRealTCMenuI,
				dapTextConvMenuI, toolB1NumeBut, toolB1GridNBut, toolB1GraphBut, toolB1TopoBut, toolB1TextCBut })
				ti.Enabled = bon;
		}

		private void filMnSubSet()
		{
			filMenuSet(Docum_savnam.Length > 0 ? 1 : 0);
		}

		// ビューが活性の時のツールバー (0:無効 1:有効)
		public void toolBActivChek(int ion)
		{
			bool bon = ion == 1;
			toolB1PrintBut.Enabled = bon;
			toolB1MarkJBut.Enabled = bon;
			toolB1StartJBut.Enabled = bon;
			toolB1DisConBut.Enabled = bon;
		}

		public void main_statusDisp(string stda)
		{
			// An empty string restores the default label text.
			toolB1Label1.Text = stda.Length > 0 ? stda : "進行状態";
			// Update paints at once, so the status appears even while a long loop runs on the UI
			// thread.
			toolStrip1.Update();
		}

		public void DelayMSec(int imsec)
		{
			DateTime dend = DateTime.Now.AddMilliseconds(imsec);
			// Waits at least imsec milliseconds, sleeping 1 ms per pass; on the UI thread DoEvents
			// lets paint and input messages run meanwhile.
			while (DateTime.Now < dend)
			{
				if (!InvokeRequired) Application.DoEvents();
				System.Threading.Thread.Sleep(1);
			}
		}

		//*************************** 既定値
		public string main_GetMemoDire() { return mast_Memo; }

		public string MaiGetFilDef(int indx)
		{
			// Example: index 3 gives define3.bin in the memo folder.
			return Path.Combine(mast_Memo, "define" + indx.ToString() + ".bin");
		}

		public int MaidispReadDef(int indx)
		{
			try
			{
				using (BinaryReader br = new BinaryReader(File.OpenRead(MaiGetFilDef(indx))))
				{
					// Reads 16 ints, 16 strings and 2560 doubles in the order MaidispWritDef
					// writes them; any failure gives -1 and may leave the arrays partly filled.
					for (int i = 0; i < defdis_int.Length; i++) defdis_int[i] = br.ReadInt32();
					for (int i = 0; i < defdis_stri.Length; i++) defdis_stri[i] = br.ReadString();
					for (int i = 0; i < defdis_doub.Length; i++) defdis_doub[i] = br.ReadDouble();
				}
				return 0;
			}
			catch
			{
				return -1;
			}
		}

		public void MaidispWritDef(int indx)
		{
			using (BinaryWriter bw = new BinaryWriter(File.Create(MaiGetFilDef(indx))))
			{
				foreach (int i in defdis_int) bw.Write(i);
				foreach (string s in defdis_stri) bw.Write(s ?? "");
				foreach (double d in defdis_doub) bw.Write(d);
			}
		}

		public int main_GetDefint(int indx) { return defdis_int[indx]; }
		public string main_Getdefstr(int indx) { return defdis_stri[indx]; }
		public void main_SetDefint(int indx, int ida) { defdis_int[indx] = ida; }
		public void main_Setdefstr(int indx, string stda) { defdis_stri[indx] = stda ?? ""; }
		public void main_Setdefdou(int indx, double dda) { defdis_doub[indx] = dda; }

		//*************************** チャンネル
		// 内部番号 → 表示番号 (ユニット番号とチャンネル番号)
		public string ChconvtSt(int ichn)
		{
			return DacconvYnc(ichn).ToString();
		}

		public int DacconvYnc(int ichn)
		{
			// Example: internal 0 is 11, 7 is 18 and 8 is 21; each unit has 8 channels, shown as
			// unit×10 + channel.
			return (ichn / 8 + 1) * 10 + (ichn % 8 + 1);
		}

		// 表示番号 → 内部番号 (不正は -1)
		public int StconvtCh(int idis)
		{
			// Example: 34 is unit 3 channel 4, so (3-1)×8 + 3 = 19; 30 or 39 give -1.
			int ich = idis % 10;
			int iun = idis / 10;
			if (ich < 1 || ich > 8 || iun < 1) return -1;
			return (iun - 1) * 8 + ich - 1;
		}

		// 1:温度 2:電圧 0:なし  isel 0:接続中のユニット 1:ドキュメント
		public int GetTempVolt(int ichn, int isel)
		{
			// The unit index is ichn/8; isel 0 reads the connected unit table, any other value the
			// file's table at Docum_long[1381 + unit].
			int kis = (isel == 0) ? sof_kisyu[ichn / 8] : (int)Docum_long[1381 + ichn / 8];
			switch (kis & 0x3f)
			{
				case 1: case 4: return 1;
				case 3: return 2;
				// For codes 2 and 5 in the low 6 bits, channels 1 to 4 of the unit are temperature
				// and 5 to 8 voltage.
				case 2: case 5: return (ichn % 8) < 4 ? 1 : 2;
			}
			return 0;
		}

		public int GetTempVAll()
		{
			int iret = 0;
			foreach (int ik in doc_arrayl10)
			{
				// Bit 0x01 means at least one temperature channel and 0x10 at least one voltage
				// channel.
				if (ik == 1) iret |= 0x01;
				if (ik == 2) iret |= 0x10;
			}
			return iret;
		}

		public int GetKisuNum(int ichn) { return (int)Docum_long[1381 + ichn / 8]; }
		public int GetKisHlong(int iuni) { return (int)Docum_long[1381 + iuni]; }

		public string GetCsvTabS(int icsv) { return icsv != 0 ? "," : "\t"; }

		public string mainDoTDiOpSh(double dda, string sfmt)
		{
			// The 30000 test comes first, so a value above it gives Short rather than Open.
			if (dda > 30000) return "Short";
			if (dda > 10000) return "Open";
			return string.Format(sfmt, dda);
		}

		//*************************** 保護 (照合する値はここに無いので常に不可)
		public int MaiProtekt1() { return 1; }
		public int MaiProtekt2() { return 1; }
		public int RegGetHak2() { return 1; }
	}
}
