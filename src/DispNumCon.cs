/*
 * A modal form for editing numeric-display settings: start position and time unit, digit counts,
 * print lines per page, which columns to show, the channel list and a stored-slot number. Settings
 * travel as eight packed integers and three strings: SetdisnumInt/SetdisnumStr unpack them into
 * fields and controls, and GetdisnumDat/GetdisnumStr pack them back. These slots are exchanged
 * with three stores on the parent window: the current document, numbered slots, and a default
 * file. DINDispSet must run after each load, because it refreshes the text boxes and sets
 * idisn_inif, which switches on the TextChanged/Validated handlers. OK re-checks every range and
 * writes the registry, and the caller reads the outcome through GetdisnumDat(-1).
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace LT_8N1
{
	public class DispNumCon : System.Windows.Forms.Form
	{
		// 参照
		LT_8N1Parent mainWind;
		/// <summary>
		/// Date-time of the current display position; it is replaced when a record is read or the
		/// time dialog returns.
		/// </summary>
		System.DateTime		datid;

		// データ
		string				sdisn_Fnam;
		/// <summary>
		/// Outcome flag read by the caller via GetdisnumDat(-1): -1 as soon as OK is pressed, 0
		/// only after every check and registry write succeeds.
		/// </summary>
		int					idisn_nflg;
		/// <summary>
		/// Total digits (3–30), temperature decimals (0–3) and voltage decimals (0–10), the ranges
		/// that OK and the Validated handlers enforce.
		/// </summary>
		int					idisn_Tket,	idisn_Nket,	idisn_NVke;
		/// <summary>
		/// idisn_Kiro is the slot number (1–10) used by the store and load buttons; idisn_inif
		/// stays 0 until DINDispSet finishes, which keeps the text-box handlers inert.
		/// </summary>
		int					idisn_Kiro,	idisn_Fonu,	idisn_inif;
		/// <summary>
		/// idisn_olds is the combo index that the text in disnumtexB5 was last written in, so a
		/// unit change can reinterpret it; idisn_prt1/idisn_prt2 pass through unchanged.
		/// </summary>
		int					idisn_olds,	idisn_prt1,	idisn_prt2;
		/// <summary>
		/// Print lines per page, kept within 10–150.
		/// </summary>
		int					idisn_LipP;
		/// <summary>
		/// Position given by the caller; it is passed to DocGetDisPoi on OK and on unit changes.
		/// </summary>
		long				idisn_lpoi;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox disnumcomB3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox disnumtexB5;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox disnumtexB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox disnumtexB3;
		private System.Windows.Forms.CheckBox disnumchek1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button disnumbut2;
		private System.Windows.Forms.Button disnumbut1;
		private System.Windows.Forms.TextBox disnumtexB6;
		private System.Windows.Forms.Button disnumbutCancel;
		private System.Windows.Forms.Button disnumbutOK;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox disnumtexB4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox disnumtexB7;
		private System.Windows.Forms.TextBox disnumtexB9;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button disnumdefbut;
		private System.Windows.Forms.Button dnumdefRdbut;
		private System.Windows.Forms.CheckBox disnumchek2;
		private System.Windows.Forms.CheckBox disnumchek3;
		private System.Windows.Forms.TextBox disnumtexB8;
		private System.Windows.Forms.Button disnumbut3;
		private System.Windows.Forms.TextBox disnumtexB1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label12;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		//CONSTRACTOR
		public DispNumCon(LT_8N1Parent mainWin, int iifg, long lpoi)
		{
			// デザイン
			idisn_inif = 0;
			// TextChanged events raised while the designer sets up the controls are ignored
			// because idisn_inif is still 0.
			InitializeComponent();
			mainWind = mainWin;

			// 参照データフィードバック入力
			datid = mainWind.main_GetStartDaTi();
			idisn_lpoi = lpoi;
			label6.Text = "記録：" + mainWind.Docdiskizon(0);
			label12.Text = "記録：" + mainWind.Docdiskiz99();

			// MDIの記録データから
			int ifg;
			// With iifg 0, settings come from the parent's document slots; otherwise only the time
			// at position lpoi is read. In that case DINDispSet is not called, so the handlers
			// stay off until a load button runs it.
			if(iifg == 0)
			{
				try
				{
					for(ifg = 0; ifg < 8; ifg++)
					{
						SetdisnumInt(ifg, mainWind.GetDoc_Dint(ifg));
					}
					// 文字列
					sdisn_Fnam = mainWind.GetDoc_Dstr(0);
					disnumtexB8.Text = mainWind.GetDoc_Dstr(1);
					disnumtexB5.Text = mainWind.GetDoc_Dstr(2);
					DINDispSet();
				}
				catch (Exception et)
				{
					System.Windows.Forms.MessageBox.Show("Error4601: " + et.Message);
				}
			}
			else
			{
				// 表示時間位置を得る
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
					1, 0);
				// The record at lpoi times GetDocm_Hint(3) must be read first, because
				// GetDocm_readdb(0) returns a value from that read.
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
			}
			int iii = mainWind.GetTempVAll();

			// A clear 0x10 bit disables the voltage-decimals box and a clear 0x01 bit disables the
			// temperature-decimals box; OK checks each value only while its box is enabled.
			if((iii & 0x10) == 0)
				disnumtexB7.Enabled = false;

			if((iii & 0x0001) == 0)
				disnumtexB3.Enabled = false;

		}

		public void SetdisnumStr(int indx, string stt)
		{
			if(stt == null)
				stt = "";
			if(indx == 0)
				sdisn_Fnam = stt;
			if(indx == 1)
				disnumtexB8.Text = stt;
			if(indx == 2)
				disnumtexB5.Text = stt;
		}

		/// <summary>
		/// Unpacks one slot. Index 0: low nibble is the combo index (above 5 becomes 0), bits 8–15
		/// are print lines (outside 10–150 becomes 50), so 0x3205 gives index 5 and 50 lines. Index
		/// 2: low byte temperature decimals capped at 3, high byte voltage decimals (above 10
		/// becomes 3). Index 3: bits 1/2/4 drive the three check boxes. Index 4: low nibble slot
		/// number (outside 1–10 becomes 1), high byte group number at least 1.
		/// </summary>
		public void SetdisnumInt(int indx, int idat)
		{
			int ifg;
			if(indx == 0)
			{
				ifg = idat & 15;
				ifg = ifg > 5 ? 0 : ifg;
				idisn_olds = disnumcomB3.SelectedIndex = ifg;

				ifg = (idat & 0xff00) >> 8;
				if(ifg < 10 || ifg > 150)
					ifg = 50;
				idisn_LipP = ifg;
			}
			if(indx == 1)
			{
				idisn_Tket = idat;
				if(idisn_Tket < 3 || idisn_Tket > 30)
					idisn_Tket = 8;
			}
			if(indx == 2)
			{
				ifg = (idat & 255);
				idisn_Nket = (ifg > 3) ? 3 : ifg;
				ifg = (idat & 0xff00) >> 8;
				idisn_NVke = (ifg > 10) ? 3 : ifg;
			}
			if(indx == 3)
			{
				// All three boxes are cleared first, so a bit that is off leaves its box
				// unchecked.
				disnumchek1.Checked = disnumchek2.Checked = disnumchek3.Checked = false;
				if((idat & 1) != 0)
					disnumchek1.Checked = true;
				if((idat & 2) != 0)
					disnumchek2.Checked = true;
				if((idat & 4) != 0)
					disnumchek3.Checked = true;
			}
			if(indx == 4)
			{
				ifg = idat & 15;
				if(ifg < 1 || ifg > 10)
					ifg = 1;
				idisn_Kiro = ifg;
				ifg = (idat & 0xff00) >> 8;
				ifg = ifg < 1 ? 1 : ifg;
				disnumtexB1.Text = ifg.ToString();
			}
			if(indx == 5)
				idisn_Fonu = idat;
			if(indx == 6)
				idisn_prt1 = idat;
			if(indx == 7)
				idisn_prt2 = idat;
		}

		/// <summary>
		/// Pushes the fields into the text boxes and then sets idisn_inif to 1. The default buttons
		/// turn green when MaidispReadDef(1) returns 0.
		/// </summary>
		public void DINDispSet()
		{
			try
			{
				// デフォルト値記憶
				if(mainWind.MaidispReadDef(1) == 0)
				{
					disnumdefbut.BackColor = Color.LawnGreen;
					dnumdefRdbut.BackColor = Color.LawnGreen;
				}
				else
				{
					disnumdefbut.BackColor = SystemColors.Control;
					dnumdefRdbut.BackColor = SystemColors.Control;
				}


				disnumtexB2.Text = idisn_Tket.ToString();
				disnumtexB3.Text = idisn_Nket.ToString();
				disnumtexB7.Text = idisn_NVke.ToString();
				disnumtexB6.Text = idisn_Kiro.ToString();
				disnumtexB9.Text = idisn_LipP.ToString();
				disnumtexB4.Text = "";
				
				// Item 5 is the year-to-second time unit; only that unit shows the start time in
				// the read-only box.
				if(disnumcomB3.SelectedIndex == 5)
					disnumtexB4.Text = mainWind.main_GetStartTime();
				idisn_inif = 1;
			}
			catch (Exception ert)
			{
				System.Windows.Forms.MessageBox.Show("Error4602: " + ert.Message);
			}
		}

		public string GetdisnumStr(int indx)
		{
			if(indx == 0)
				return sdisn_Fnam;
			if(indx == 1)
				return disnumtexB8.Text;
			if(indx == 2)
				return disnumtexB5.Text;
			return "";
		}

		/// <summary>
		/// Inverse of SetdisnumInt, so a value survives a set/get round trip. For example, combo
		/// index 2 with 60 lines gives 2 + (60 &lt;&lt; 8) = 15362. Index -1 returns the outcome
		/// flag.
		/// </summary>
		public int GetdisnumDat(int indx)
		{
			if(indx == -1)
				return idisn_nflg;
			int ifg = 0;
			if(indx == 0)
			{
				ifg = disnumcomB3.SelectedIndex;
				ifg += idisn_LipP << 8;
				return ifg;
			}
			if(indx == 1)
				return idisn_Tket;
			if(indx == 2)
			{
				ifg = idisn_Nket;
				ifg += idisn_NVke<< 8;
				return ifg;
			}
			if(indx == 3)
			{
				if(disnumchek1.Checked)
					ifg |= 1;
				if(disnumchek2.Checked)
					ifg |= 2;
				if(disnumchek3.Checked)
					ifg |= 4;
				return ifg;
			}
			if(indx == 4)
			{
				ifg = idisn_Kiro;
				// Throws when the group box is not a number; callers call GetdisnumDat(4) inside
				// try as a parse check before saving.
				int ibb = Convert.ToInt32(disnumtexB1.Text);
				ifg += ibb << 8;
				return ifg;
			}
			if(indx == 5)
				return idisn_Fonu;
			if(indx == 6)
				return idisn_prt1;
			if(indx == 7)
				return idisn_prt2;
			return 0;
		}

		private void disnumbutOK_Click(object sender, System.EventArgs e)
		{
			// The flag is set first so that every early return leaves -1. The button's
			// DialogResult still closes the form, so the caller must check the flag.
			idisn_nflg = -1;
			try
			{
				// Results below -600000 are taken as an unparseable start time.
				long lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text, disnumcomB3.SelectedIndex, idisn_lpoi);
				if(lpoi < -600000)
				{
					System.Windows.Forms.MessageBox.Show("表示開始時間の書式が違います。");
					return;
				}

				// エラーチェック
				if(disnumtexB3.Enabled == true)
				{
					if(idisn_Nket < 0 || idisn_Nket > 3)
					{
						System.Windows.Forms.MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
						return;
					}
				}
				if(disnumtexB7.Enabled == true)
				{
					if(idisn_NVke < 0 || idisn_NVke > 10)
					{
						System.Windows.Forms.MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
						return;
					}
				}
				if(idisn_Tket < 3 || idisn_Tket > 30)
				{
					System.Windows.Forms.MessageBox.Show("表示桁数は３～３０にして下さい。");
					return;
				}
				// Total digits must exceed both decimal counts by 2. For example, 4 total with 3
				// voltage decimals fails because 4 < 5.
				if(idisn_Tket < (idisn_Nket + 2) || idisn_Tket < (idisn_NVke + 2))
				{
					System.Windows.Forms.MessageBox.Show("表示桁数は小数点桁数より２以上大きくしてください。");
					return;
				}
				if(idisn_Kiro < 1 || idisn_Kiro > 10)
				{
					System.Windows.Forms.MessageBox.Show("条件記憶の番号は１～１０にして下さい。");
					return;
				}
				if(idisn_LipP < 10 || idisn_LipP > 150)
				{
					System.Windows.Forms.MessageBox.Show("印刷の行数は１０～１５０にしてください。");
					return;
				}
				// Only reached when every check passes; the packed slots and both strings go under
				// the DisNuL8N key.
				RegistryCon.SetRegData("DisNuL8N", "DispSele",GetdisnumDat(0));
				RegistryCon.SetRegData("DisNuL8N", "DispKeta",idisn_Tket);
				RegistryCon.SetRegData("DisNuL8N", "DiapDKet",GetdisnumDat(2));
				RegistryCon.SetRegData("DisNuL8N", "DnumTime",GetdisnumDat(3));
				RegistryCon.SetRegData("DisNuL8N", "ConditNu",GetdisnumDat(4));
				RegistryCon.SetRegData("DisNuL8N", "DispChnu",disnumtexB8.Text);
				RegistryCon.SetRegData("DisNuL8N", "PointTim",disnumtexB5.Text);

				idisn_nflg = 0;

			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
			}
		}

		private void disnumdefbut_Click(object sender, System.EventArgs e)
		{
			// Yes checks the group number, deletes the default file and rewrites it; No only
			// deletes it and resets the colours; Cancel does nothing. Errors from File.Delete are
			// ignored.
			DialogResult drRet = MessageBox.Show("表示条件を記録しますか？",
				"", MessageBoxButtons.YesNoCancel);
			if(drRet == DialogResult.Yes)
			{
				try
				{
					GetdisnumDat(4);
				}
				catch(Exception et)
				{
					System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
					return;
				}
			}
			if(drRet == DialogResult.No || drRet == DialogResult.Yes)
			{
				try
				{
					File.Delete(mainWind.MaiGetFilDef(1));
					if(drRet == DialogResult.No)
					{
						disnumdefbut.BackColor = SystemColors.Control;
						dnumdefRdbut.BackColor = SystemColors.Control;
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
					mainWind.main_SetDefint(ifg, GetdisnumDat(ifg));
				}
				for(ifg = 0; ifg < 3; ifg++)
				{
					mainWind.main_Setdefstr(ifg, GetdisnumStr(ifg));
				}
				mainWind.MaidispWritDef(1);
				disnumdefbut.BackColor = Color.LawnGreen;
				dnumdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		private void dnumdefRdbut_Click(object sender, System.EventArgs e)
		{
			// Loads defaults only when MaidispReadDef(1) returns 0, then refreshes the controls.
			if(mainWind.MaidispReadDef(1) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisnumInt(ifg, mainWind.main_GetDefint(ifg));
				}
				for(ifg = 0; ifg < 3; ifg++)
				{
					SetdisnumStr(ifg, mainWind.main_Getdefstr(ifg));
				}
				DINDispSet();
			}
		}

		/// <summary>
		/// Only in-range numbers are copied to the field, so the field always holds the last valid
		/// value; parse errors are ignored.
		/// </summary>
		private void disnumtexB2_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB2.Text);
					if(ifg != idisn_Tket)
					{
						if(ifg >= 3 && ifg <= 30)
							idisn_Tket = ifg;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// When focus leaves an out-of-range value, a message is shown and the box is reset to the
		/// field's last valid value.
		/// </summary>
		private void disnumtexB2_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB2.Text);
					if(ifg < 3 || ifg > 30)
					{
						System.Windows.Forms.MessageBox.Show("表示桁数は３～３０にして下さい。");
						disnumtexB2.Text = idisn_Tket.ToString();
					}

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same pattern as the total-digits box, with range 0–3.
		/// </summary>
		private void disnumtexB3_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB3.Text);
					if(ifg != idisn_Nket)
					{
						if(ifg >= 0 && ifg <= 3)
							idisn_Nket = ifg;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumtexB3_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB3.Text);
					if(ifg < 0 || ifg > 3)
					{
						System.Windows.Forms.MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
						disnumtexB3.Text = idisn_Nket.ToString();
					}

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same pattern, with range 0–10.
		/// </summary>
		private void disnumtexB7_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB7.Text);
					if(ifg != idisn_NVke)
					{
						if(ifg >= 0 && ifg <= 10)
							idisn_NVke = ifg;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumtexB7_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB7.Text);
					if(ifg < 0 || ifg > 10)
					{
						System.Windows.Forms.MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
						disnumtexB7.Text = idisn_NVke.ToString();
					}

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same pattern for the slot number, with range 1–10.
		/// </summary>
		private void disnumtexB6_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB6.Text);
					if(ifg != idisn_Kiro)
					{
						if(ifg >= 1 && ifg <= 10)
							idisn_Kiro = ifg;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumtexB6_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB6.Text);
					if(ifg < 1 || ifg > 10)
					{
						System.Windows.Forms.MessageBox.Show("条件記憶の番号は１～１０にして下さい。");
						disnumtexB6.Text = idisn_Kiro.ToString();
					}

				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Same pattern for print lines, with range 10–150.
		/// </summary>
		private void disnumtexB9_TextChanged(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB9.Text);
					if(ifg != idisn_LipP)
					{
						if(ifg >= 10 && ifg <= 150)
							idisn_LipP = ifg;
					}
				}
				catch
				{
				}
			}
		}

		private void disnumtexB9_Validated(object sender, System.EventArgs e)
		{
			if(idisn_inif == 1)
			{
				try
				{
					int ifg = Convert.ToInt32(disnumtexB9.Text);
					if(ifg < 10 || ifg > 150)
					{
						System.Windows.Forms.MessageBox.Show("印刷の行数は１０～１５０にして下さい。");
						disnumtexB9.Text = idisn_LipP.ToString();
					}

				}
				catch
				{
				}
			}
		}

		private void disnumbut1_Click(object sender, System.EventArgs e)
		{
			// Reads slot idisn_Kiro into the parent's document slots, then copies all eleven
			// values into the dialog when the call returns 0.
			if(mainWind.DocdispRead(idisn_Kiro, 0, 0) == 0)
			{
				int ifg;

				for(ifg = 0; ifg < 8; ifg++)
				{
					SetdisnumInt(ifg, mainWind.GetDoc_Dint(ifg));
				}
				for(ifg = 0; ifg < 3; ifg++)
				{
					SetdisnumStr(ifg, mainWind.GetDoc_Dstr(ifg));
				}
				DINDispSet();
			}
		}

		private void disnumbut2_Click(object sender, System.EventArgs e)
		{
			int ifg;
			try
			{
				// Parse check: a non-numeric group number stops the save before any slot is
				// written.
				GetdisnumDat(4);
			}
			catch(Exception et)
			{
				System.Windows.Forms.MessageBox.Show("指定した値が正しくありません。" + et.Message);
				return;
			}

			for(ifg = 0; ifg < 8; ifg++)
			{
				mainWind.SetDoc_Dint(ifg, GetdisnumDat(ifg));
			}
			for(ifg = 0; ifg < 3; ifg++)
			{
				mainWind.SetDoc_Dstr(ifg, GetdisnumStr(ifg));
			}
			// Writes the slots to the numbered store, then refreshes the status label.
			mainWind.DocdispWrit(idisn_Kiro, 0, 0);
			label6.Text = "記録：" + mainWind.Docdiskizon(0); 
		}

		private void disnumcomB3_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The text is parsed in the old unit (idisn_olds), the record at that position is
			// read, and the text is rewritten in the new unit. On a parse failure the method
			// returns before idisn_olds is updated.
			long lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text, idisn_olds, idisn_lpoi);
			if(lpoi < -600000)
				return;
			mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
				1, 0);
			disnumtexB5.Text = mainWind.Doc_TimDob(lpoi, mainWind.GetDocm_readdb(0),
				disnumcomB3.SelectedIndex, 0);
			idisn_olds = disnumcomB3.SelectedIndex;
			disnumtexB4.Text = "";
			
			if(disnumcomB3.SelectedIndex == 5)
				disnumtexB4.Text = mainWind.main_GetStartTime();

		}

		private void disnumtexB5_Click(object sender, System.EventArgs e)
		{
			// Only the year-to-second unit opens the picker, which is seeded with the time of the
			// position the current text resolves to.
			if(disnumcomB3.SelectedIndex == 5)
			{
				// 表示時間位置を得る
				long lpoi = mainWind.DocGetDisPoi(disnumtexB5.Text, 5, 0);

				// 表示開始時間位置を得る
				mainWind.FReadd(1, 0, lpoi * mainWind.GetDocm_Hint(3),
					1, 0);
				datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));

				// 時間設定画面
				TimeDSet dufd = new TimeDSet(datid);
				if(dufd.ShowDialog() == DialogResult.OK)
				{
					datid = dufd.GetTimedsDat();
					// A chosen time earlier than the document's start time is raised to the start
					// time.
					if(datid < mainWind.main_GetStartDaTi())
						datid = mainWind.main_GetStartDaTi();
					disnumtexB5.Text = datid.ToString();
				}
				dufd.Dispose();
			}
		}

		private void disnumbut3_Click(object sender, System.EventArgs e)
		{
			string mji = "";
			int ikt;
			try
			{
				ikt = Convert.ToInt32(disnumtexB1.Text);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("グループ番号は１～９９にして下さい。");
				return;
			}
			if(ikt < 1 || ikt > 99)
			{
				System.Windows.Forms.MessageBox.Show("グループ番号は１～９９にして下さい。");
				return;
			}
			// The file is read character by character until the stream position reaches its
			// length, and the result replaces the channel list.
			if(File.Exists(mainWind.DocFilGroup(ikt)) == true)
			{
				FileStream fs = new FileStream(mainWind.DocFilGroup(ikt), FileMode.Open, FileAccess.Read);
				System.IO.BinaryReader br = new System.IO.BinaryReader(fs);
				// Characters are read until the stream position reaches the file length.
				try
				{
					while(fs.Position < fs.Length)
					{
						mji = mji + br.ReadChar();
					}
				}
				finally
				{
					br.Close();
					fs.Close();
				}
				disnumtexB8.Text = mji;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("登録が存在しません。");
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are disposed on an explicit dispose; the base Form releases
			// its own resources in both cases.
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
			this.disnumbut3 = new System.Windows.Forms.Button();
			this.disnumtexB1 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.disnumtexB8 = new System.Windows.Forms.TextBox();
			this.disnumchek3 = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.disnumchek2 = new System.Windows.Forms.CheckBox();
			this.disnumtexB9 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.disnumtexB7 = new System.Windows.Forms.TextBox();
			this.disnumtexB4 = new System.Windows.Forms.TextBox();
			this.disnumcomB3 = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.disnumtexB5 = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.disnumtexB2 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.disnumtexB3 = new System.Windows.Forms.TextBox();
			this.disnumchek1 = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.disnumbut2 = new System.Windows.Forms.Button();
			this.disnumbut1 = new System.Windows.Forms.Button();
			this.disnumtexB6 = new System.Windows.Forms.TextBox();
			this.disnumbutCancel = new System.Windows.Forms.Button();
			this.disnumbutOK = new System.Windows.Forms.Button();
			this.disnumdefbut = new System.Windows.Forms.Button();
			this.dnumdefRdbut = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label12,
																					this.disnumbut3,
																					this.disnumtexB1,
																					this.label10,
																					this.disnumtexB8,
																					this.disnumchek3,
																					this.label11,
																					this.label14,
																					this.label2});
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(406, 156);
			this.groupBox1.TabIndex = 94;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 表示するデータを指定 ";
			// 
			// disnumbut3
			// 
			this.disnumbut3.Location = new System.Drawing.Point(17, 127);
			this.disnumbut3.Name = "disnumbut3";
			this.disnumbut3.Size = new System.Drawing.Size(100, 23);
			this.disnumbut3.TabIndex = 309;
			this.disnumbut3.Text = "グループ呼出";
			this.disnumbut3.UseVisualStyleBackColor = true;
			this.disnumbut3.Click += new System.EventHandler(this.disnumbut3_Click);
			// 
			// disnumtexB1
			// 
			this.disnumtexB1.Location = new System.Drawing.Point(201, 129);
			this.disnumtexB1.Name = "disnumtexB1";
			this.disnumtexB1.Size = new System.Drawing.Size(32, 19);
			this.disnumtexB1.TabIndex = 308;
			this.disnumtexB1.Text = "";
			this.disnumtexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(125, 132);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(72, 16);
			this.label10.TabIndex = 307;
			this.label10.Text = "番号(1 ～99)";
			// 
			// disnumtexB8
			// 
			this.disnumtexB8.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.disnumtexB8.Location = new System.Drawing.Point(17, 73);
			this.disnumtexB8.Multiline = true;
			this.disnumtexB8.Name = "disnumtexB8";
			this.disnumtexB8.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.disnumtexB8.Size = new System.Drawing.Size(370, 48);
			this.disnumtexB8.TabIndex = 306;
			this.disnumtexB8.Text = "";
			// 
			// disnumchek3
			// 
			this.disnumchek3.Location = new System.Drawing.Point(279, 51);
			this.disnumchek3.Name = "disnumchek3";
			this.disnumchek3.Size = new System.Drawing.Size(108, 16);
			this.disnumchek3.TabIndex = 305;
			this.disnumchek3.Text = "平均温度を表示";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(19, 50);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(214, 12);
			this.label11.TabIndex = 303;
			this.label11.Text = "指定した範囲内に存在するチャンネルを表示";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(19, 34);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(316, 12);
			this.label14.TabIndex = 302;
			this.label14.Text = "表示するデータ番号を指定，（例\u300011-58,65,82,83,121-258）";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(251, 12);
			this.label2.TabIndex = 89;
			this.label2.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.disnumchek2,
																					this.disnumtexB9,
																					this.label7,
																					this.label4,
																					this.disnumtexB7,
																					this.disnumtexB4,
																					this.disnumcomB3,
																					this.label8,
																					this.disnumtexB5,
																					this.label9,
																					this.label1,
																					this.disnumtexB2,
																					this.label3,
																					this.disnumtexB3,
																					this.disnumchek1});
			this.groupBox3.Location = new System.Drawing.Point(12, 174);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(406, 155);
			this.groupBox3.TabIndex = 90;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 表示条件 ";
			// 
			// disnumchek2
			// 
			this.disnumchek2.Location = new System.Drawing.Point(21, 127);
			this.disnumchek2.Name = "disnumchek2";
			this.disnumchek2.Size = new System.Drawing.Size(108, 16);
			this.disnumchek2.TabIndex = 103;
			this.disnumchek2.Text = "時間を表示";
			// 
			// disnumtexB9
			// 
			this.disnumtexB9.Location = new System.Drawing.Point(333, 127);
			this.disnumtexB9.Name = "disnumtexB9";
			this.disnumtexB9.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB9.TabIndex = 102;
			this.disnumtexB9.Text = "";
			this.disnumtexB9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB9.TextChanged += new System.EventHandler(this.disnumtexB9_TextChanged);
			this.disnumtexB9.Validated += new System.EventHandler(this.disnumtexB9_Validated);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(222, 131);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(105, 12);
			this.label7.TabIndex = 101;
			this.label7.Text = "印刷の行数／ページ";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(196, 107);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(133, 12);
			this.label4.TabIndex = 34;
			this.label4.Text = "電圧の小数点以下の桁数";
			// 
			// disnumtexB7
			// 
			this.disnumtexB7.Location = new System.Drawing.Point(333, 102);
			this.disnumtexB7.Name = "disnumtexB7";
			this.disnumtexB7.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB7.TabIndex = 35;
			this.disnumtexB7.Text = "";
			this.disnumtexB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB7.TextChanged += new System.EventHandler(this.disnumtexB7_TextChanged);
			this.disnumtexB7.Validated += new System.EventHandler(this.disnumtexB7_Validated);
			// 
			// disnumtexB4
			// 
			this.disnumtexB4.Location = new System.Drawing.Point(114, 42);
			this.disnumtexB4.Name = "disnumtexB4";
			this.disnumtexB4.ReadOnly = true;
			this.disnumtexB4.Size = new System.Drawing.Size(160, 19);
			this.disnumtexB4.TabIndex = 33;
			this.disnumtexB4.Text = "";
			this.disnumtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// disnumcomB3
			// 
			this.disnumcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.disnumcomB3.DropDownWidth = 96;
			this.disnumcomB3.Items.AddRange(new object[] {
															 "データ数",
															 "\u3000\u3000秒数",
															 "\u3000\u3000分数",
															 "\u3000時間数",
															 "\u3000\u3000日数",
															 "時刻(年～秒)"});
			this.disnumcomB3.Location = new System.Drawing.Point(291, 42);
			this.disnumcomB3.MaxDropDownItems = 20;
			this.disnumcomB3.Name = "disnumcomB3";
			this.disnumcomB3.Size = new System.Drawing.Size(96, 20);
			this.disnumcomB3.TabIndex = 31;
			this.disnumcomB3.SelectionChangeCommitted += new System.EventHandler(this.disnumcomB3_SelectionChangeCommitted);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(310, 23);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 16);
			this.label8.TabIndex = 30;
			this.label8.Text = "時間単位";
			// 
			// disnumtexB5
			// 
			this.disnumtexB5.Location = new System.Drawing.Point(114, 17);
			this.disnumtexB5.Name = "disnumtexB5";
			this.disnumtexB5.Size = new System.Drawing.Size(160, 19);
			this.disnumtexB5.TabIndex = 26;
			this.disnumtexB5.Text = "";
			this.disnumtexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB5.Click += new System.EventHandler(this.disnumtexB5_Click);
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(40, 81);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(56, 12);
			this.label9.TabIndex = 24;
			this.label9.Text = "表示桁数";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(31, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 12);
			this.label1.TabIndex = 20;
			this.label1.Text = "表示開始時間";
			// 
			// disnumtexB2
			// 
			this.disnumtexB2.Location = new System.Drawing.Point(104, 77);
			this.disnumtexB2.Name = "disnumtexB2";
			this.disnumtexB2.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB2.TabIndex = 10;
			this.disnumtexB2.Text = "";
			this.disnumtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB2.TextChanged += new System.EventHandler(this.disnumtexB2_TextChanged);
			this.disnumtexB2.Validated += new System.EventHandler(this.disnumtexB2_Validated);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(194, 81);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(135, 12);
			this.label3.TabIndex = 8;
			this.label3.Text = "温度の小数点以下の桁数";
			// 
			// disnumtexB3
			// 
			this.disnumtexB3.Location = new System.Drawing.Point(333, 77);
			this.disnumtexB3.Name = "disnumtexB3";
			this.disnumtexB3.Size = new System.Drawing.Size(54, 19);
			this.disnumtexB3.TabIndex = 12;
			this.disnumtexB3.Text = "";
			this.disnumtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB3.TextChanged += new System.EventHandler(this.disnumtexB3_TextChanged);
			this.disnumtexB3.Validated += new System.EventHandler(this.disnumtexB3_Validated);
			// 
			// disnumchek1
			// 
			this.disnumchek1.Location = new System.Drawing.Point(21, 105);
			this.disnumchek1.Name = "disnumchek1";
			this.disnumchek1.Size = new System.Drawing.Size(108, 16);
			this.disnumchek1.TabIndex = 0;
			this.disnumchek1.Text = "データ数を表示";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label6,
																					this.label5,
																					this.disnumbut2,
																					this.disnumbut1,
																					this.disnumtexB6});
			this.groupBox2.Location = new System.Drawing.Point(12, 335);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(406, 48);
			this.groupBox2.TabIndex = 93;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " 表示条件の呼出しと記憶 (各データ単位で記憶) ";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(200, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 12);
			this.label6.TabIndex = 28;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(92, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "番号(1 ～10)";
			// 
			// disnumbut2
			// 
			this.disnumbut2.Location = new System.Drawing.Point(28, 19);
			this.disnumbut2.Name = "disnumbut2";
			this.disnumbut2.Size = new System.Drawing.Size(60, 23);
			this.disnumbut2.TabIndex = 1;
			this.disnumbut2.Text = "記憶";
			this.disnumbut2.Click += new System.EventHandler(this.disnumbut2_Click);
			// 
			// disnumbut1
			// 
			this.disnumbut1.Location = new System.Drawing.Point(326, 19);
			this.disnumbut1.Name = "disnumbut1";
			this.disnumbut1.Size = new System.Drawing.Size(60, 23);
			this.disnumbut1.TabIndex = 0;
			this.disnumbut1.Text = "呼出";
			this.disnumbut1.Click += new System.EventHandler(this.disnumbut1_Click);
			// 
			// disnumtexB6
			// 
			this.disnumtexB6.Location = new System.Drawing.Point(164, 20);
			this.disnumtexB6.Name = "disnumtexB6";
			this.disnumtexB6.Size = new System.Drawing.Size(32, 19);
			this.disnumtexB6.TabIndex = 27;
			this.disnumtexB6.Text = "";
			this.disnumtexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.disnumtexB6.TextChanged += new System.EventHandler(this.disnumtexB6_TextChanged);
			this.disnumtexB6.Validated += new System.EventHandler(this.disnumtexB6_Validated);
			// 
			// disnumbutCancel
			// 
			this.disnumbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.disnumbutCancel.Location = new System.Drawing.Point(343, 388);
			this.disnumbutCancel.Name = "disnumbutCancel";
			this.disnumbutCancel.Size = new System.Drawing.Size(75, 23);
			this.disnumbutCancel.TabIndex = 92;
			this.disnumbutCancel.Text = "キャンセル";
			// 
			// disnumbutOK
			// 
			this.disnumbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.disnumbutOK.Location = new System.Drawing.Point(234, 388);
			this.disnumbutOK.Name = "disnumbutOK";
			this.disnumbutOK.Size = new System.Drawing.Size(75, 23);
			this.disnumbutOK.TabIndex = 91;
			this.disnumbutOK.Text = "ＯＫ";
			this.disnumbutOK.Click += new System.EventHandler(this.disnumbutOK_Click);
			// 
			// disnumdefbut
			// 
			this.disnumdefbut.Location = new System.Drawing.Point(13, 391);
			this.disnumdefbut.Name = "disnumdefbut";
			this.disnumdefbut.Size = new System.Drawing.Size(40, 20);
			this.disnumdefbut.TabIndex = 96;
			this.disnumdefbut.Text = "記憶";
			this.disnumdefbut.Click += new System.EventHandler(this.disnumdefbut_Click);
			// 
			// dnumdefRdbut
			// 
			this.dnumdefRdbut.Location = new System.Drawing.Point(68, 391);
			this.dnumdefRdbut.Name = "dnumdefRdbut";
			this.dnumdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.dnumdefRdbut.TabIndex = 295;
			this.dnumdefRdbut.Text = "呼出";
			this.dnumdefRdbut.Click += new System.EventHandler(this.dnumdefRdbut_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(239, 132);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(0, 12);
			this.label12.TabIndex = 310;
			// 
			// DispNumCon
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(430, 416);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.dnumdefRdbut,
																		  this.disnumdefbut,
																		  this.groupBox1,
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.disnumbutCancel,
																		  this.disnumbutOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DispNumCon";
			this.ShowInTaskbar = false;
			this.Text = "\u3000数値表示の条件";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
