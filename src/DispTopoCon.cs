/*
 * Edits the contour graph's nine ints and nine strings, loaded from the document or set by the
 * caller. The constructor fills the combos, then either applies GetDoc_Dint/GetDoc_Dstr followed
 * by TOPDispSet, or only reads the date at lpoi. Setters spread packed ints over the combos and
 * getters repack them, keeping bits the dialog does not own. The layout buttons open DispMontag or
 * DispSphereIn and rewrite int 7, int 8 and string 8. OK validates the inputs, writes them to the
 * registry and sets the flag read by GetDisTopDint(-1). Memory slots 1..10 go through the
 * document, and default slot 4 through the parent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	/// <summary>
	/// 等高線グラフの表示条件。int 0..8 / string 0..8 are the contour view's vewtop_int / vewtop_stri:
	/// int 0 memory number (bits 0-3), time unit (bits 4-7), scroll speed (bits 8-11); 6 number of
	/// contour levels (low byte) and decimals (second byte); 7 sensor layout: columns (bits 0-7),
	/// rows (bits 8-15), selection state (bits 16-19), 0x100000 circular outline, 0x200000 grid layout
	/// (string 8 is the grid's 'universal record'; clear = string 8 is a free-position .fp8 file),
	/// 0x400000 only the selected rectangle of the grid; 8 that rectangle (four 7-bit fields:
	/// first/last column, first/last row). 1..5 are passed through (1 drawing bits, 2/3 print margins,
	/// 4 font size x10 and link bits, 5 thinning and grid). string 0 font, 1 start, 2/3 top/bottom of
	/// the scale, 4..7 passed through, 8 layout.
	/// </summary>
	public class DispTopoCon : System.Windows.Forms.Form
	{
		// 参照
		LT_8N1Parent mainWind;
		/// <summary>
		/// Date-time that seeds the picker; starts as the recording start and is replaced in the
		/// constructor or by a click on the start box.
		/// </summary>
		System.DateTime		datid;

		// データ
		int					idtop_nflg;
		/// <summary>
		/// idtop_olds is the unit the start text is written in; idtop_inif becomes 1 once
		/// TOPDispSet finishes; idtop_real is the constructor's real-time flag.
		/// </summary>
		int					idtop_olds,	idtop_inif,	idtop_real;
		/// <summary>
		/// Passed as DocGetDisPoi's third argument when the start text is parsed for OK or for a
		/// unit change.
		/// </summary>
		long				idtop_lpoi;
		/// <summary>
		/// All nine values are held here, so those without a control (ints 1..5, 7, 8 and strings
		/// 0, 4..7) pass through unchanged.
		/// </summary>
		int[]				idtop_int = new int[9];
		string[]			sdtop_str = new string[9];

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox distoptexB1;
		private System.Windows.Forms.TextBox distoptexB2;
		private System.Windows.Forms.TextBox distoptexB3;
		private System.Windows.Forms.TextBox distoptexB4;
		private System.Windows.Forms.TextBox distoptexB8;
		private System.Windows.Forms.ComboBox distopcomB1;
		private System.Windows.Forms.ComboBox distopcomB2;
		private System.Windows.Forms.ComboBox distopcomB3;
		private System.Windows.Forms.ComboBox distopcomB4;
		private System.Windows.Forms.ComboBox distopcomB5;
		private System.Windows.Forms.Button distopbut1;
		private System.Windows.Forms.Button distopbut2;
		private System.Windows.Forms.Button distopbut3;
		private System.Windows.Forms.Button distopbut4;
		private System.Windows.Forms.Button distopbutOK;
		private System.Windows.Forms.Button distopbutCancel;
		private System.Windows.Forms.Button distopdefbut;
		private System.Windows.Forms.Button dtopdefRdbut;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		// A zero iifg loads all settings from the document (GetDoc_Dint/GetDoc_Dstr); any other value
		// only works out the start date and time at position lpoi. ireal != 0 (real-time) locks the
		// start time.
		public DispTopoCon(LT_8N1Parent mainWin, int iifg, int ireal, long lpoi)
		{
			// The combos are filled before any SetdistopInt call, because setting SelectedIndex on
			// an empty combo throws.
			int ifg;
			// デザイン
			idtop_inif = 0;
			InitializeComponent();
			mainWind = mainWin;
			idtop_real = ireal;
			for(ifg = 0; ifg < 9; ifg++)
				sdtop_str[ifg] = "";
			// 条件記憶の番号 1..10、スクロール速度 0..10、等高線の数 2..50、小数点以下の桁数 0..10
			for(ifg = 1; ifg <= 10; ifg++)
				distopcomB2.Items.Add(ifg.ToString());
			for(ifg = 0; ifg <= 10; ifg++)
				distopcomB3.Items.Add(ifg.ToString());
			for(ifg = 2; ifg <= 50; ifg++)
				distopcomB4.Items.Add(ifg.ToString());
			for(ifg = 0; ifg <= 10; ifg++)
				distopcomB5.Items.Add(ifg.ToString());

			// 参照データフィードバック入力
			datid = mainWind.main_GetStartDaTi();
			idtop_lpoi = lpoi;
			label9.Text = "記録：" + mainWind.Docdiskizon(3);

			// MDIの記録データから
			if(iifg == 0)
			{
				try
				{
					for(ifg = 0; ifg < 9; ifg++)
					{
						// Index 7 also refreshes the layout label through DTopLaySet. An exception
						// at any step skips TOPDispSet, leaving the default buttons uncoloured.
						SetdistopInt(ifg, mainWind.GetDoc_Dint(ifg));
					}
					for(ifg = 0; ifg < 9; ifg++)
					{
						SetdistopStr(ifg, mainWind.GetDoc_Dstr(ifg));
					}
					TOPDispSet();
				}
				catch (Exception et)
				{
					System.Windows.Forms.MessageBox.Show("Error4801: " + et.Message);
				}
			}
			else
			{
				// 表示時間位置を得る
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
					1, 0);
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
			}
			// Checked after both branches, so real-time mode locks the start box however the
			// values were loaded.
			if(idtop_real != 0)
				distoptexB1.Enabled = false;
		}

		public void SetdistopStr(int indx, string stt)
		{
			if(stt == null)
				stt = "";
			// Indices 0 and 4..7 have no text box and live only in sdtop_str.
			if(indx < 0 || indx >= 9)
				return;
			sdtop_str[indx] = stt;
			if(indx == 1)
				distoptexB1.Text = stt;
			if(indx == 2)
				distoptexB2.Text = stt;
			if(indx == 3)
				distoptexB3.Text = stt;
			if(indx == 8)
				distoptexB8.Text = stt;
		}

		/// <summary>
		/// Example: index 0 with 0x0A53 gives memory 3, unit 5 and speed 10. Index 6 with 0x0305
		/// gives 5 levels (combo index 3) and 3 decimals; 1 or 51 levels become 11. Out-of-range
		/// indices are ignored.
		/// </summary>
		public void SetdistopInt(int indx, int idat)
		{
			int ifg;
			if(indx < 0 || indx >= 9)
				return;
			idtop_int[indx] = idat;
			if(indx == 0)
			{
				// Memory number 1..10 (otherwise 1), time unit 0..5 and scroll speed 0..10
				// (otherwise 0), the ranges RegistryCon.RegGetViwTOP accepts.
				ifg = idat & 15;
				if(ifg < 1 || ifg > 10)
					ifg = 1;
				distopcomB2.SelectedIndex = ifg - 1;
				ifg = (idat & 0xf0) >> 4;
				ifg = ifg > 5 ? 0 : ifg;
				idtop_olds = distopcomB1.SelectedIndex = ifg;
				ifg = (idat & 0xf00) >> 8;
				distopcomB3.SelectedIndex = ifg > 10 ? 0 : ifg;
			}
			if(indx == 6)
			{
				// Contour levels 2..50 (otherwise 11), decimals 0..10 (otherwise 3).
				ifg = idat & 255;
				if(ifg < 2 || ifg > 50)
					ifg = 11;
				distopcomB4.SelectedIndex = ifg - 2;
				ifg = (idat & 0xff00) >> 8;
				distopcomB5.SelectedIndex = (ifg > 10) ? 3 : ifg;
			}
			if(indx == 7)
				DTopLaySet();
		}

		// 配置の種類を表示
		private void DTopLaySet()
		{
			// Bit 0x200000 of int 7 picks between the two texts; the label has no other source.
			label1.Text = "自由な位置";
			if((idtop_int[7] & 0x200000) != 0)
				label1.Text = "格子状の位置";
		}

		/// <summary>
		/// Call after the ints are set, since it reads the unit combo to decide whether the
		/// start-time box shows the recording start. It colours the default buttons green when
		/// MaidispReadDef(4) returns 0.
		/// </summary>
		public void TOPDispSet()
		{
			try
			{
				// デフォルト値記憶
				if(mainWind.MaidispReadDef(4) == 0)
				{
					distopdefbut.BackColor = Color.LawnGreen;
					dtopdefRdbut.BackColor = Color.LawnGreen;
				}
				else
				{
					distopdefbut.BackColor = SystemColors.Control;
					dtopdefRdbut.BackColor = SystemColors.Control;
				}
				distoptexB4.Text = "";
				if(distopcomB1.SelectedIndex == 5)
					distoptexB4.Text = mainWind.main_GetStartTime();
				idtop_inif = 1;
			}
			catch (Exception ert)
			{
				System.Windows.Forms.MessageBox.Show("Error4802: " + ert.Message);
			}
		}

		/// <summary>
		/// Indices with a text box read the control, so user edits count; the rest come from
		/// sdtop_str, and indices outside 0..8 give an empty string.
		/// </summary>
		public string GetDisTopStr(int indx)
		{
			if(indx == 1)
				return distoptexB1.Text;
			if(indx == 2)
				return distoptexB2.Text;
			if(indx == 3)
				return distoptexB3.Text;
			if(indx == 8)
				return distoptexB8.Text;
			if(indx < 0 || indx >= 9)
				return "";
			return sdtop_str[indx];
		}

		/// <summary>
		/// Inverse of SetdistopInt: 0x0A53 rebuilds as the kept high bits + 3 + (5 &lt;&lt; 4) +
		/// (10 &lt;&lt; 8) = 0x0A53. Index 6 rebuilds as combo index 3 + 2 plus 3 &lt;&lt; 8 =
		/// 0x0305. Index -1 returns the OK flag.
		/// </summary>
		public int GetDisTopDint(int indx)
		{
			int ifg;
			if(indx == -1)
				return idtop_nflg;
			if(indx < 0 || indx >= 9)
				return 0;
			if(indx == 0)
			{
				ifg = idtop_int[0] & ~0xfff;
				ifg += distopcomB2.SelectedIndex + 1;
				ifg += distopcomB1.SelectedIndex << 4;
				ifg += distopcomB3.SelectedIndex << 8;
				return ifg;
			}
			if(indx == 6)
			{
				ifg = idtop_int[6] & ~0xffff;
				ifg += distopcomB4.SelectedIndex + 2;
				ifg += distopcomB5.SelectedIndex << 8;
				return ifg;
			}
			return idtop_int[indx];
		}

		private void distopbutOK_Click(object sender, System.EventArgs e)
		{
			// idtop_nflg stays -1 unless every check and every registry write below succeeds.
			idtop_nflg = -1;
			try
			{
				// In real time the start box is disabled, so its text is not checked.
				if(idtop_real == 0)
				{
					long lpoi = mainWind.DocGetDisPoi(distoptexB1.Text, distopcomB1.SelectedIndex, idtop_lpoi);
					// A value below -600000 from DocGetDisPoi means the start-time text has the
					// wrong format.
					if(lpoi < -600000)
					{
						System.Windows.Forms.MessageBox.Show("表示開始時間の書式が違います。");
						return;
					}
				}
				// The scale ends must be numbers (the view converts them).
				Convert.ToSingle(distoptexB2.Text);
				Convert.ToSingle(distoptexB3.Text);

				// Ints 2, 3 and 4 and string 0 are not written to the registry. A throw from
				// Convert.ToSingle or from any write lands in the catch and leaves the flag at -1.
				RegistryCon.SetRegData("DisTOL8N", "GeneDat1", GetDisTopDint(0));
				RegistryCon.SetRegData("DisTOL8N", "GeneDat2", GetDisTopDint(1));
				RegistryCon.SetRegData("DisTOL8N", "GeneDat5", GetDisTopDint(5));
				RegistryCon.SetRegData("DisTOL8N", "GeneDat6", GetDisTopDint(6));
				RegistryCon.SetRegData("DisTOL8N", "GeneDat7", GetDisTopDint(7));
				RegistryCon.SetRegData("DisTOL8N", "GeneDat8", GetDisTopDint(8));
				for(int ifg = 1; ifg < 9; ifg++)
				{
					RegistryCon.SetRegData("DisTOL8N", "GeneSta" + ifg.ToString(), GetDisTopStr(ifg));
				}

				idtop_nflg = 0;
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		// 格子状の位置（等高線グラフのデータ位置）
		private void distopbut3_Click(object sender, System.EventArgs e)
		{
			// A negative GetdmontaInt(-1) after OK counts as no choice, and nothing changes.
			DispMontag dmont = new DispMontag(mainWind, 0);
			if(dmont.ShowDialog() == DialogResult.OK && dmont.GetdmontaInt(-1) >= 0)
			{
				// GetdmontaInt(-1): 0 = 選択データ (the selected rectangle), 1 = 全データ; +16 when
				// the layout came from a .pe8 file.
				idtop_int[7] = (dmont.GetdmontaInt(0) & 0x1fffff) | 0x200000;
				// The 0x1fffff mask keeps columns, rows, selection state and the circle flag but
				// drops 0x400000, which is set again only for a selected rectangle; that case
				// takes string 1 as the layout text, the other case string 0.
				idtop_int[8] = dmont.GetdmontaInt(1);
				if((dmont.GetdmontaInt(-1) & 15) == 0)
				{
					idtop_int[7] |= 0x400000;
					distoptexB8.Text = dmont.GetdmontaStr(1);
				}
				else
				{
					distoptexB8.Text = dmont.GetdmontaStr(0);
				}
				DTopLaySet();
			}
			dmont.Dispose();
		}

		// 自由な位置（.fp8 ファイル）
		private void distopbut4_Click(object sender, System.EventArgs e)
		{
			DispSphereIn dsphe = new DispSphereIn(mainWind);
			// Applied only when GetdissphDat(-1) is 0. The 0xffff mask also clears the selection
			// state and both grid flags, so string 8 is then treated as a free-position file.
			if(dsphe.ShowDialog() == DialogResult.OK && dsphe.GetdissphDat(-1) == 0)
			{
				// The grid size bits are kept so the value stays inside the range the registry
				// accepts; only the circle flag comes from the file.
				idtop_int[7] = (idtop_int[7] & 0xffff) | (dsphe.GetdissphDat(0) & 0x100000);
				distoptexB8.Text = dsphe.GetdissphStr();
				DTopLaySet();
			}
			dsphe.Dispose();
		}

		/// <summary>
		/// Cancel changes nothing. A delete that throws is ignored, so Yes still writes all nine
		/// ints and strings to default slot 4.
		/// </summary>
		private void distopdefbut_Click(object sender, System.EventArgs e)
		{
			DialogResult drRet = MessageBox.Show("表示条件を記録しますか？",
				"", MessageBoxButtons.YesNoCancel);
			if(drRet == DialogResult.No || drRet == DialogResult.Yes)
			{
				try
				{
					// Both Yes and No remove the default file; Yes writes a fresh one below.
					File.Delete(mainWind.MaiGetFilDef(4));
					if(drRet == DialogResult.No)
					{
						distopdefbut.BackColor = SystemColors.Control;
						dtopdefRdbut.BackColor = SystemColors.Control;
					}
				}
				catch 
				{
				}
			}
			if(drRet == DialogResult.Yes)
			{
				int ifg;
				for(ifg = 0; ifg < 9; ifg++)
				{
					mainWind.main_SetDefint(ifg, GetDisTopDint(ifg));
				}
				for(ifg = 0; ifg < 9; ifg++)
				{
					mainWind.main_Setdefstr(ifg, GetDisTopStr(ifg));
				}
				mainWind.MaidispWritDef(4);
				distopdefbut.BackColor = Color.LawnGreen;
				dtopdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		/// <summary>
		/// Uses the same setters as the constructor, so int 7 also refreshes the layout label.
		/// </summary>
		private void dtopdefRdbut_Click(object sender, System.EventArgs e)
		{
			// Zero means the defaults were read, and only then are they applied.
			if(mainWind.MaidispReadDef(4) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 9; ifg++)
				{
					SetdistopInt(ifg, mainWind.main_GetDefint(ifg));
				}
				for(ifg = 0; ifg < 9; ifg++)
				{
					SetdistopStr(ifg, mainWind.main_Getdefstr(ifg));
				}
				TOPDispSet();
			}
		}

		/// <summary>
		/// The memory number is the combo index plus one, giving 1..10; the 3 selects this graph
		/// type in the document call.
		/// </summary>
		private void distopbut1_Click(object sender, System.EventArgs e)
		{
			// Settings are replaced only if the chosen memory could be read.
			if(mainWind.DocdispRead(distopcomB2.SelectedIndex + 1, 0, 3) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 9; ifg++)
				{
					SetdistopInt(ifg, mainWind.GetDoc_Dint(ifg));
				}
				for(ifg = 0; ifg < 9; ifg++)
				{
					SetdistopStr(ifg, mainWind.GetDoc_Dstr(ifg));
				}
				TOPDispSet();
			}
		}

		/// <summary>
		/// Stores the current values, unvalidated, in the memory numbered combo index plus one,
		/// then refreshes the stored-memory label from Docdiskizon(3).
		/// </summary>
		private void distopbut2_Click(object sender, System.EventArgs e)
		{
			int ifg;

			for(ifg = 0; ifg < 9; ifg++)
			{
				mainWind.SetDoc_Dint(ifg, GetDisTopDint(ifg));
			}
			for(ifg = 0; ifg < 9; ifg++)
			{
				mainWind.SetDoc_Dstr(ifg, GetDisTopStr(ifg));
			}
			mainWind.DocdispWrit(distopcomB2.SelectedIndex + 1, 0, 3);
			label9.Text = "記録：" + mainWind.Docdiskizon(3); 
		}

		/// <summary>
		/// A failed parse returns before idtop_olds or the start-time box changes.
		/// </summary>
		private void distopcomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The start text is still in the previous unit, so it is parsed with idtop_olds and
			// then reformatted in the newly chosen unit.
			long lpoi = mainWind.DocGetDisPoi(distoptexB1.Text, idtop_olds, idtop_lpoi);
			if(lpoi < -600000)
				return;
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
				1, 0);
			distoptexB1.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0),
				distopcomB1.SelectedIndex, 0);
			idtop_olds = distopcomB1.SelectedIndex;
			distoptexB4.Text = "";
			
			if(distopcomB1.SelectedIndex == 5)
				distoptexB4.Text = mainWind.main_GetStartTime();
		}

		/// <summary>
		/// Only the date-time unit opens the picker. Here the start text is parsed with 0 as its
		/// third argument, not idtop_lpoi. Cancel leaves the text unchanged.
		/// </summary>
		private void distoptexB1_Click(object sender, System.EventArgs e)
		{
			if(distopcomB1.SelectedIndex == 5)
			{
				// 表示時間位置を得る
				long lpoi = mainWind.DocGetDisPoi(distoptexB1.Text, 5, 0);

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
					distoptexB1.Text = datid.ToString();
				}
				dufd.Dispose();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the components container only when disposing is true; the base call
			// disposes the controls.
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
			this.distoptexB8 = new System.Windows.Forms.TextBox();
			this.distopbut3 = new System.Windows.Forms.Button();
			this.distopbut4 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.distoptexB1 = new System.Windows.Forms.TextBox();
			this.distopcomB1 = new System.Windows.Forms.ComboBox();
			this.distoptexB4 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.distoptexB2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.distoptexB3 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.distopcomB4 = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.distopcomB5 = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.distopcomB3 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.distopbut2 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.distopcomB2 = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.distopbut1 = new System.Windows.Forms.Button();
			this.distopbutOK = new System.Windows.Forms.Button();
			this.distopbutCancel = new System.Windows.Forms.Button();
			this.distopdefbut = new System.Windows.Forms.Button();
			this.dtopdefRdbut = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.distoptexB8,
																					this.distopbut3,
																					this.distopbut4,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(406, 118);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " データの位置 ";
			// 
			// distoptexB8
			// 
			this.distoptexB8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.distoptexB8.Location = new System.Drawing.Point(17, 18);
			this.distoptexB8.Multiline = true;
			this.distoptexB8.Name = "distoptexB8";
			this.distoptexB8.ReadOnly = true;
			this.distoptexB8.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.distoptexB8.Size = new System.Drawing.Size(370, 60);
			this.distoptexB8.TabIndex = 0;
			this.distoptexB8.Text = "";
			// 
			// distopbut3
			// 
			this.distopbut3.Location = new System.Drawing.Point(17, 85);
			this.distopbut3.Name = "distopbut3";
			this.distopbut3.Size = new System.Drawing.Size(110, 23);
			this.distopbut3.TabIndex = 1;
			this.distopbut3.Text = "格子状の位置";
			this.distopbut3.Click += new System.EventHandler(this.distopbut3_Click);
			// 
			// distopbut4
			// 
			this.distopbut4.Location = new System.Drawing.Point(135, 85);
			this.distopbut4.Name = "distopbut4";
			this.distopbut4.Size = new System.Drawing.Size(110, 23);
			this.distopbut4.TabIndex = 2;
			this.distopbut4.Text = "自由な位置";
			this.distopbut4.Click += new System.EventHandler(this.distopbut4_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(260, 90);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(127, 12);
			this.label1.TabIndex = 3;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label2,
																					this.distoptexB1,
																					this.distopcomB1,
																					this.distoptexB4,
																					this.label3,
																					this.distoptexB2,
																					this.label4,
																					this.distoptexB3,
																					this.label5,
																					this.distopcomB4,
																					this.label6,
																					this.distopcomB5,
																					this.label7,
																					this.distopcomB3});
			this.groupBox3.Location = new System.Drawing.Point(12, 136);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(406, 150);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 表示条件 ";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(20, 21);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "表示開始時間";
			// 
			// distoptexB1
			// 
			this.distoptexB1.Location = new System.Drawing.Point(114, 17);
			this.distoptexB1.Name = "distoptexB1";
			this.distoptexB1.Size = new System.Drawing.Size(160, 19);
			this.distoptexB1.TabIndex = 1;
			this.distoptexB1.Text = "";
			this.distoptexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.distoptexB1.Click += new System.EventHandler(this.distoptexB1_Click);
			// 
			// distopcomB1
			// 
			this.distopcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distopcomB1.DropDownWidth = 96;
			this.distopcomB1.Items.AddRange(new object[] {
															 "データ数",
															 "\u3000\u3000秒数",
															 "\u3000\u3000分数",
															 "\u3000時間数",
															 "\u3000\u3000日数",
															 "時刻(年～秒)"});
			this.distopcomB1.Location = new System.Drawing.Point(291, 17);
			this.distopcomB1.MaxDropDownItems = 20;
			this.distopcomB1.Name = "distopcomB1";
			this.distopcomB1.Size = new System.Drawing.Size(96, 20);
			this.distopcomB1.TabIndex = 2;
			this.distopcomB1.SelectionChangeCommitted += new System.EventHandler(this.distopcomB1_SelectionChangeCommitted);
			// 
			// distoptexB4
			// 
			this.distoptexB4.Location = new System.Drawing.Point(114, 42);
			this.distoptexB4.Name = "distoptexB4";
			this.distoptexB4.ReadOnly = true;
			this.distoptexB4.Size = new System.Drawing.Size(160, 19);
			this.distoptexB4.TabIndex = 3;
			this.distoptexB4.Text = "";
			this.distoptexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(20, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "表示の上端";
			// 
			// distoptexB2
			// 
			this.distoptexB2.Location = new System.Drawing.Point(114, 69);
			this.distoptexB2.Name = "distoptexB2";
			this.distoptexB2.Size = new System.Drawing.Size(80, 19);
			this.distoptexB2.TabIndex = 5;
			this.distoptexB2.Text = "";
			this.distoptexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(210, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "表示の下端";
			// 
			// distoptexB3
			// 
			this.distoptexB3.Location = new System.Drawing.Point(291, 69);
			this.distoptexB3.Name = "distoptexB3";
			this.distoptexB3.Size = new System.Drawing.Size(80, 19);
			this.distoptexB3.TabIndex = 7;
			this.distoptexB3.Text = "";
			this.distoptexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(20, 99);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "等高線の数";
			// 
			// distopcomB4
			// 
			this.distopcomB4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distopcomB4.Location = new System.Drawing.Point(114, 95);
			this.distopcomB4.MaxDropDownItems = 20;
			this.distopcomB4.Name = "distopcomB4";
			this.distopcomB4.Size = new System.Drawing.Size(54, 20);
			this.distopcomB4.TabIndex = 9;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(210, 99);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 12);
			this.label6.TabIndex = 10;
			this.label6.Text = "小数点以下の桁数";
			// 
			// distopcomB5
			// 
			this.distopcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distopcomB5.Location = new System.Drawing.Point(333, 95);
			this.distopcomB5.MaxDropDownItems = 20;
			this.distopcomB5.Name = "distopcomB5";
			this.distopcomB5.Size = new System.Drawing.Size(54, 20);
			this.distopcomB5.TabIndex = 11;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(20, 125);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(88, 12);
			this.label7.TabIndex = 12;
			this.label7.Text = "スクロール速度";
			// 
			// distopcomB3
			// 
			this.distopcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distopcomB3.Location = new System.Drawing.Point(114, 121);
			this.distopcomB3.MaxDropDownItems = 20;
			this.distopcomB3.Name = "distopcomB3";
			this.distopcomB3.Size = new System.Drawing.Size(54, 20);
			this.distopcomB3.TabIndex = 13;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.distopbut2,
																					this.label8,
																					this.distopcomB2,
																					this.label9,
																					this.distopbut1});
			this.groupBox2.Location = new System.Drawing.Point(12, 292);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 48);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 表示条件の呼出しと記憶 (各データ単位で記憶) ";
			// 
			// distopbut2
			// 
			this.distopbut2.Location = new System.Drawing.Point(28, 19);
			this.distopbut2.Name = "distopbut2";
			this.distopbut2.Size = new System.Drawing.Size(60, 23);
			this.distopbut2.TabIndex = 0;
			this.distopbut2.Text = "記憶";
			this.distopbut2.Click += new System.EventHandler(this.distopbut2_Click);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(92, 24);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(72, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "番号(1 ～10)";
			// 
			// distopcomB2
			// 
			this.distopcomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.distopcomB2.Location = new System.Drawing.Point(164, 20);
			this.distopcomB2.MaxDropDownItems = 20;
			this.distopcomB2.Name = "distopcomB2";
			this.distopcomB2.Size = new System.Drawing.Size(40, 20);
			this.distopcomB2.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(208, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(114, 12);
			this.label9.TabIndex = 3;
			// 
			// distopbut1
			// 
			this.distopbut1.Location = new System.Drawing.Point(326, 19);
			this.distopbut1.Name = "distopbut1";
			this.distopbut1.Size = new System.Drawing.Size(60, 23);
			this.distopbut1.TabIndex = 4;
			this.distopbut1.Text = "呼出";
			this.distopbut1.Click += new System.EventHandler(this.distopbut1_Click);
			// 
			// distopbutOK
			// 
			this.distopbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.distopbutOK.Location = new System.Drawing.Point(234, 346);
			this.distopbutOK.Name = "distopbutOK";
			this.distopbutOK.Size = new System.Drawing.Size(75, 23);
			this.distopbutOK.TabIndex = 5;
			this.distopbutOK.Text = "ＯＫ";
			this.distopbutOK.Click += new System.EventHandler(this.distopbutOK_Click);
			// 
			// distopbutCancel
			// 
			this.distopbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.distopbutCancel.Location = new System.Drawing.Point(343, 346);
			this.distopbutCancel.Name = "distopbutCancel";
			this.distopbutCancel.Size = new System.Drawing.Size(75, 23);
			this.distopbutCancel.TabIndex = 6;
			this.distopbutCancel.Text = "キャンセル";
			// 
			// distopdefbut
			// 
			this.distopdefbut.Location = new System.Drawing.Point(13, 348);
			this.distopdefbut.Name = "distopdefbut";
			this.distopdefbut.Size = new System.Drawing.Size(40, 20);
			this.distopdefbut.TabIndex = 3;
			this.distopdefbut.Text = "記憶";
			this.distopdefbut.Click += new System.EventHandler(this.distopdefbut_Click);
			// 
			// dtopdefRdbut
			// 
			this.dtopdefRdbut.Location = new System.Drawing.Point(68, 348);
			this.dtopdefRdbut.Name = "dtopdefRdbut";
			this.dtopdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.dtopdefRdbut.TabIndex = 4;
			this.dtopdefRdbut.Text = "呼出";
			this.dtopdefRdbut.Click += new System.EventHandler(this.dtopdefRdbut_Click);
			// 
			// DispTopoCon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 376);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dtopdefRdbut,
																		  this.distopdefbut,
																		  this.groupBox1,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.distopbutCancel,
																		  this.distopbutOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispTopoCon";
			this.ShowInTaskbar = false;
			this.Text = "\u3000等高線グラフの表示条件";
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
