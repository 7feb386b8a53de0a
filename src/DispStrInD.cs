/*
 * Edits the text-box view's time range, unit and row options and hands them back through
 * index-based accessors. The caller fills it with SetdisimsInt and SetdisimsStr, calls IMSDispSet,
 * shows it, then checks GetdisimsDat(-1) before reading values with GetdisimsDat and GetdisimsStr.
 * The unit combo decides how both range texts are read and written. idims_olds remembers the unit
 * those texts are currently in, so a unit change can convert them. The 記憶 and 呼出 buttons save and
 * restore the same values as defaults through the parent window's slot 5.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// テキストボックス (ViewMatSp) の抽出条件。ints: 0 = time unit (bits 0-3) + rows 0x10
	/// Difference, 0x20 Maximum, 0x40 Minimum, other bits (0x1000 csv) kept as given; 1 = font size
	/// in tenths (kept). strings: 0 start, 1 end, 2 channel list, 3 font name (kept).
	/// </summary>
	public class DispStrInD : System.Windows.Forms.Form
	{
		// 参照
		LT_8N1Parent mainWind;

		// データ
		string				sdims_Fnam;
		/// <summary>
		/// Result flag: -1 until an OK click passes every check and registry write, then 0; read
		/// back as GetdisimsDat(-1).
		/// </summary>
		int					idims_nflg;
		/// <summary>
		/// idims_int0 keeps the whole int 0 as given, so bits above 0x7f survive the round trip;
		/// idims_Fonu is int 1, passed through untouched; idims_olds is the unit index the range
		/// texts are written in.
		/// </summary>
		int					idims_int0,	idims_Fonu,	idims_olds;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox disimstexB1;
		private System.Windows.Forms.TextBox disimstexB2;
		private System.Windows.Forms.TextBox disimstexB3;
		private System.Windows.Forms.TextBox disimstexB4;
		private System.Windows.Forms.ComboBox disimscomB1;
		private System.Windows.Forms.CheckBox disimschek1;
		private System.Windows.Forms.CheckBox disimschek2;
		private System.Windows.Forms.CheckBox disimschek3;
		private System.Windows.Forms.Button disimsbutOK;
		private System.Windows.Forms.Button disimsbutCancel;
		private System.Windows.Forms.Button disimsdefbut;
		private System.Windows.Forms.Button dimsdefRdbut;
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public DispStrInD(LT_8N1Parent mainWin, int ireal, int mode)
		{
			InitializeComponent();
			mainWind = mainWin;
			sdims_Fnam = "";
			idims_nflg = -1;
			// In real time the stop box stays on top, so the dialog must too.
			if(ireal != 0)
				TopMost = true;
		}

		/// <summary>
		/// Index 0 spreads the packed value over the controls. Example: 0x1035 gives unit 5 with
		/// Difference and Maximum checked, Minimum clear, and 0x1000 kept in idims_int0; a unit of
		/// 6..15 becomes 0. Setting SelectedIndex from code does not raise
		/// SelectionChangeCommitted, so no conversion runs here.
		/// </summary>
		public void SetdisimsInt(int indx, int idat)
		{
			int ifg;
			if(indx == 0)
			{
				idims_int0 = idat;
				ifg = idat & 15;
				ifg = ifg > 5 ? 0 : ifg;
				idims_olds = disimscomB1.SelectedIndex = ifg;
				disimschek1.Checked = (idat & 0x10) != 0;
				disimschek2.Checked = (idat & 0x20) != 0;
				disimschek3.Checked = (idat & 0x40) != 0;
			}
			if(indx == 1)
				idims_Fonu = idat;
		}

		/// <summary>
		/// null is stored as an empty string; index 3 lives only in a field, and indices outside
		/// 0..3 are ignored.
		/// </summary>
		public void SetdisimsStr(int indx, string stt)
		{
			if(stt == null)
				stt = "";
			if(indx == 0)
				disimstexB1.Text = stt;
			if(indx == 1)
				disimstexB2.Text = stt;
			if(indx == 2)
				disimstexB3.Text = stt;
			if(indx == 3)
				sdims_Fnam = stt;
		}

		/// <summary>
		/// Call after SetdisimsInt(0, ...), since it reads the unit combo. It colours both default
		/// buttons green when MaidispReadDef(5) returns 0, and shows the recording start time only
		/// for unit 5.
		/// </summary>
		public void IMSDispSet()
		{
			try
			{
				// デフォルト値記憶
				if(mainWind.MaidispReadDef(5) == 0)
				{
					disimsdefbut.BackColor = Color.LawnGreen;
					dimsdefRdbut.BackColor = Color.LawnGreen;
				}
				else
				{
					disimsdefbut.BackColor = SystemColors.Control;
					dimsdefRdbut.BackColor = SystemColors.Control;
				}
				disimstexB4.Text = "";
				if(disimscomB1.SelectedIndex == 5)
					disimstexB4.Text = mainWind.main_GetStartTime();
			}
			catch (Exception ert)
			{
				System.Windows.Forms.MessageBox.Show("Error2402: " + ert.Message);
			}
		}

		/// <summary>
		/// Example for index 0: idims_int0 0x1035, unit 2 chosen, no boxes checked gives 0x1035
		/// &amp; ~0x7f = 0x1000, plus 2 = 0x1002. Indices other than -1, 0 and 1 return 0.
		/// </summary>
		public int GetdisimsDat(int indx)
		{
			if(indx == -1)
				return idims_nflg;
			if(indx == 0)
			{
				// Only the unit and the three row bits belong to this dialog.
				int ifg = (idims_int0 & ~0x7f) + disimscomB1.SelectedIndex;
				if(disimschek1.Checked)
					ifg |= 0x10;
				if(disimschek2.Checked)
					ifg |= 0x20;
				if(disimschek3.Checked)
					ifg |= 0x40;
				return ifg;
			}
			if(indx == 1)
				return idims_Fonu;
			return 0;
		}

		public string GetdisimsStr(int indx)
		{
			if(indx == 0)
				return disimstexB1.Text;
			if(indx == 1)
				return disimstexB2.Text;
			if(indx == 2)
				return disimstexB3.Text;
			if(indx == 3)
				return sdims_Fnam;
			return "";
		}

		/// <summary>
		/// The button's DialogResult is OK, so callers tell success from failure only through
		/// GetdisimsDat(-1).
		/// </summary>
		private void disimsbutOK_Click(object sender, System.EventArgs e)
		{
			// idims_nflg stays -1 unless the checks and registry writes succeed.
			idims_nflg = -1;
			try
			{
				// The third argument is 0 for the start and the last data index for the end; both
				// are parsed in the currently selected unit.
				long lstp = mainWind.DocGetDisPoi(disimstexB1.Text, disimscomB1.SelectedIndex, 0);
				long lenp = mainWind.DocGetDisPoi(disimstexB2.Text, disimscomB1.SelectedIndex, mainWind.GetDocm_Hlong(0) - 1);
				if(lstp < -600000 || lenp < -600000)
				{
					System.Windows.Forms.MessageBox.Show("表示する時間の書式が違います。");
					return;
				}
				// Equal start and end are accepted; only a reversed range is refused.
				if(lstp > lenp)
				{
					System.Windows.Forms.MessageBox.Show("表示する時間範囲の指定が違います。");
					return;
				}
				// Registry values are written only after both checks pass; an exception from any
				// write skips setting the flag.
				RegistryCon.SetRegData("DisIML8N", "Conditi1", GetdisimsDat(0));
				RegistryCon.SetRegData("DisIML8N", "StartTim", disimstexB1.Text);
				RegistryCon.SetRegData("DisIML8N", "EndPTime", disimstexB2.Text);
				RegistryCon.SetRegData("DisIML8N", "Selectch", disimstexB3.Text);
				idims_nflg = 0;
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		/// <summary>
		/// Cancel changes nothing. No deletes the saved default file and greys both buttons. Yes
		/// deletes it too, then writes ints 0..1 and strings 0..3 as slot 5 defaults.
		/// </summary>
		private void disimsdefbut_Click(object sender, System.EventArgs e)
		{
			DialogResult drRet = MessageBox.Show("表示条件を記録しますか？",
				"", MessageBoxButtons.YesNoCancel);
			if(drRet == DialogResult.No || drRet == DialogResult.Yes)
			{
				try
				{
					// A delete that throws is ignored, so Yes still goes on to write the defaults.
					File.Delete(mainWind.MaiGetFilDef(5));
					if(drRet == DialogResult.No)
					{
						disimsdefbut.BackColor = SystemColors.Control;
						dimsdefRdbut.BackColor = SystemColors.Control;
					}
				}
				catch 
				{
				}
			}
			if(drRet == DialogResult.Yes)
			{
				int ifg;
				for(ifg = 0; ifg < 2; ifg++)
				{
					mainWind.main_SetDefint(ifg, GetdisimsDat(ifg));
				}
				for(ifg = 0; ifg < 4; ifg++)
				{
					mainWind.main_Setdefstr(ifg, GetdisimsStr(ifg));
				}
				mainWind.MaidispWritDef(5);
				disimsdefbut.BackColor = Color.LawnGreen;
				dimsdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		/// <summary>
		/// Goes through the same setters the caller uses, so fields and controls stay consistent,
		/// then IMSDispSet refreshes the button colours and start-time box.
		/// </summary>
		private void dimsdefRdbut_Click(object sender, System.EventArgs e)
		{
			if(mainWind.MaidispReadDef(5) == 0)
			{
				int ifg;
				for(ifg = 0; ifg < 2; ifg++)
				{
					SetdisimsInt(ifg, mainWind.main_GetDefint(ifg));
				}
				for(ifg = 0; ifg < 4; ifg++)
				{
					SetdisimsStr(ifg, mainWind.main_Getdefstr(ifg));
				}
				IMSDispSet();
			}
		}

		/// <summary>
		/// Both range texts are read in the old unit (idims_olds) and rewritten in the new one;
		/// idims_olds changes only after both conversions.
		/// </summary>
		private void disimscomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// A failed parse of either text returns before idims_olds changes.
			long lpoi = mainWind.DocGetDisPoi(disimstexB1.Text, idims_olds, 0);
			if(lpoi < -600000)
				return;
			// FReadd loads the record at lpoi times GetDocm_Hint(3); GetDocm_readdb(0) from it is
			// what Doc_TimDob uses to format lpoi in the new unit.
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
			disimstexB1.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0),
				disimscomB1.SelectedIndex, 0);
			lpoi = mainWind.DocGetDisPoi(disimstexB2.Text, idims_olds, mainWind.GetDocm_Hlong(0) - 1);
			if(lpoi < -600000)
				return;
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
			disimstexB2.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0),
				disimscomB1.SelectedIndex, 0);
			idims_olds = disimscomB1.SelectedIndex;
			disimstexB4.Text = "";
			if(disimscomB1.SelectedIndex == 5)
				disimstexB4.Text = mainWind.main_GetStartTime();
		}

		/// <summary>
		/// Only the date-time unit opens the picker, seeded with the date at the current start
		/// position; Cancel leaves the text as it was, and the picker is disposed either way.
		/// </summary>
		private void disimstexB1_Click(object sender, System.EventArgs e)
		{
			if(disimscomB1.SelectedIndex == 5)
			{
				long lpoi = mainWind.DocGetDisPoi(disimstexB1.Text, 5, 0);
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
				DateTime datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet dufd = new TimeDSet(datid);
				if(dufd.ShowDialog() == DialogResult.OK)
				{
					datid = dufd.GetTimedsDat();
					// A time before the recording start is moved up to the start.
					if(datid < mainWind.main_GetStartDaTi())
						datid = mainWind.main_GetStartDaTi();
					disimstexB1.Text = datid.ToString();
				}
				dufd.Dispose();
			}
		}

		/// <summary>
		/// Works like the start box, but parses with the last data index as its third argument.
		/// </summary>
		private void disimstexB2_Click(object sender, System.EventArgs e)
		{
			if(disimscomB1.SelectedIndex == 5)
			{
				long lpoi = mainWind.DocGetDisPoi(disimstexB2.Text, 5, mainWind.GetDocm_Hlong(0) - 1);
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3), 1, 0);
				DateTime datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
				TimeDSet dufd = new TimeDSet(datid);
				if(dufd.ShowDialog() == DialogResult.OK)
				{
					datid = dufd.GetTimedsDat();
					// A time after the last data is moved back to it.
					if(datid > mainWind.main_GetEndtiDaTi())
						datid = mainWind.main_GetEndtiDaTi();
					disimstexB2.Text = datid.ToString();
				}
				dufd.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Releases the components container only when disposing is true; the base call disposes
		/// the controls.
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
		/// The unit combo's item order defines unit indices 0..5 used throughout; index 5 is the
		/// date-time unit that the click handlers and the read-only start-time box depend on.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.disimstexB1 = new System.Windows.Forms.TextBox();
			this.disimstexB2 = new System.Windows.Forms.TextBox();
			this.disimstexB3 = new System.Windows.Forms.TextBox();
			this.disimstexB4 = new System.Windows.Forms.TextBox();
			this.disimscomB1 = new System.Windows.Forms.ComboBox();
			this.disimschek1 = new System.Windows.Forms.CheckBox();
			this.disimschek2 = new System.Windows.Forms.CheckBox();
			this.disimschek3 = new System.Windows.Forms.CheckBox();
			this.disimsbutOK = new System.Windows.Forms.Button();
			this.disimsbutCancel = new System.Windows.Forms.Button();
			this.disimsdefbut = new System.Windows.Forms.Button();
			this.dimsdefRdbut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.disimstexB3);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(406, 110);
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
			// disimstexB3
			// 
			this.disimstexB3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.disimstexB3.Location = new System.Drawing.Point(17, 52);
			this.disimstexB3.Multiline = true;
			this.disimstexB3.Name = "disimstexB3";
			this.disimstexB3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.disimstexB3.Size = new System.Drawing.Size(370, 48);
			this.disimstexB3.TabIndex = 2;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.disimstexB1);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.disimstexB2);
			this.groupBox3.Controls.Add(this.disimstexB4);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.disimscomB1);
			this.groupBox3.Location = new System.Drawing.Point(12, 128);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(406, 72);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 開始点と終了点 ";
			// 
			// disimstexB1
			// 
			this.disimstexB1.Location = new System.Drawing.Point(17, 17);
			this.disimstexB1.Name = "disimstexB1";
			this.disimstexB1.Size = new System.Drawing.Size(160, 19);
			this.disimstexB1.TabIndex = 0;
			this.disimstexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disimstexB1.Click += new System.EventHandler(this.disimstexB1_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(193, 21);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(16, 12);
			this.label3.TabIndex = 1;
			this.label3.Text = "～";
			// 
			// disimstexB2
			// 
			this.disimstexB2.Location = new System.Drawing.Point(227, 17);
			this.disimstexB2.Name = "disimstexB2";
			this.disimstexB2.Size = new System.Drawing.Size(160, 19);
			this.disimstexB2.TabIndex = 2;
			this.disimstexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disimstexB2.Click += new System.EventHandler(this.disimstexB2_Click);
			// 
			// disimstexB4
			// 
			this.disimstexB4.Location = new System.Drawing.Point(17, 42);
			this.disimstexB4.Name = "disimstexB4";
			this.disimstexB4.ReadOnly = true;
			this.disimstexB4.Size = new System.Drawing.Size(160, 19);
			this.disimstexB4.TabIndex = 3;
			this.disimstexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(227, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "時間単位";
			// 
			// disimscomB1
			// 
			this.disimscomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disimscomB1.DropDownWidth = 96;
			this.disimscomB1.Items.AddRange(new object[] {
															 "データ数",
															 "\u3000\u3000秒数",
															 "\u3000\u3000分数",
															 "\u3000時間数",
															 "\u3000\u3000日数",
															 "時刻(年～秒)"});
			this.disimscomB1.Location = new System.Drawing.Point(291, 42);
			this.disimscomB1.MaxDropDownItems = 20;
			this.disimscomB1.Name = "disimscomB1";
			this.disimscomB1.Size = new System.Drawing.Size(96, 20);
			this.disimscomB1.TabIndex = 5;
			this.disimscomB1.SelectionChangeCommitted += new System.EventHandler(this.disimscomB1_SelectionChangeCommitted);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.disimschek1);
			this.groupBox2.Controls.Add(this.disimschek2);
			this.groupBox2.Controls.Add(this.disimschek3);
			this.groupBox2.Location = new System.Drawing.Point(12, 206);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 44);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 開始点と終了点の間の値 ";
			// 
			// disimschek1
			// 
			this.disimschek1.Location = new System.Drawing.Point(21, 18);
			this.disimschek1.Name = "disimschek1";
			this.disimschek1.Size = new System.Drawing.Size(108, 16);
			this.disimschek1.TabIndex = 0;
			this.disimschek1.Text = "差を表示";
			// 
			// disimschek2
			// 
			this.disimschek2.Location = new System.Drawing.Point(149, 18);
			this.disimschek2.Name = "disimschek2";
			this.disimschek2.Size = new System.Drawing.Size(108, 16);
			this.disimschek2.TabIndex = 1;
			this.disimschek2.Text = "最大値を表示";
			// 
			// disimschek3
			// 
			this.disimschek3.Location = new System.Drawing.Point(277, 18);
			this.disimschek3.Name = "disimschek3";
			this.disimschek3.Size = new System.Drawing.Size(108, 16);
			this.disimschek3.TabIndex = 2;
			this.disimschek3.Text = "最小値を表示";
			// 
			// disimsbutOK
			// 
			this.disimsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.disimsbutOK.Location = new System.Drawing.Point(262, 258);
			this.disimsbutOK.Name = "disimsbutOK";
			this.disimsbutOK.Size = new System.Drawing.Size(75, 23);
			this.disimsbutOK.TabIndex = 3;
			this.disimsbutOK.Text = "ＯＫ";
			this.disimsbutOK.Click += new System.EventHandler(this.disimsbutOK_Click);
			// 
			// disimsbutCancel
			// 
			this.disimsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disimsbutCancel.Location = new System.Drawing.Point(343, 258);
			this.disimsbutCancel.Name = "disimsbutCancel";
			this.disimsbutCancel.Size = new System.Drawing.Size(75, 23);
			this.disimsbutCancel.TabIndex = 4;
			this.disimsbutCancel.Text = "キャンセル";
			// 
			// disimsdefbut
			// 
			this.disimsdefbut.Location = new System.Drawing.Point(13, 261);
			this.disimsdefbut.Name = "disimsdefbut";
			this.disimsdefbut.Size = new System.Drawing.Size(40, 20);
			this.disimsdefbut.TabIndex = 5;
			this.disimsdefbut.Text = "記憶";
			this.disimsdefbut.Click += new System.EventHandler(this.disimsdefbut_Click);
			// 
			// dimsdefRdbut
			// 
			this.dimsdefRdbut.Location = new System.Drawing.Point(68, 261);
			this.dimsdefRdbut.Name = "dimsdefRdbut";
			this.dimsdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.dimsdefRdbut.TabIndex = 6;
			this.dimsdefRdbut.Text = "呼出";
			this.dimsdefRdbut.Click += new System.EventHandler(this.dimsdefRdbut_Click);
			// 
			// DispStrInD
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 290);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.disimsdefbut);
			this.Controls.Add(this.dimsdefRdbut);
			this.Controls.Add(this.disimsbutOK);
			this.Controls.Add(this.disimsbutCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispStrInD";
			this.ShowInTaskbar = false;
			this.Text = "\u3000テキストボックスの表示条件";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
