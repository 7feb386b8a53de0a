/*
 * Dialog for editing a data logger's measurement conditions: period, sync and start-time flags,
 * mains frequency, clock, and the per-channel sensor settings of each unit. All values are read
 * from and written to the parent window mainWind. SetsetofcStr and SetsetofcInt seed the fields,
 * then SOCDispSet(0) builds the display and sets isofc_inif to 1; most event handlers do nothing
 * until then. Units are chosen by rack (13 radio buttons per rack), so isofc_unis equals rack × 13
 * + button index. OK validates the input and writes the current unit back through SetdataSave. The
 * caller reads the results with GetsetofcStr and GetsetofcDat, where GetsetofcDat(-1) is 0 only
 * after a successful OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace LT_8N1
{
	public class SetofCond : System.Windows.Forms.Form {
		private LT_8N1Parent mainWind;
		/// <summary>
		/// Stays 0 until SOCDispSet finishes its first pass; handlers test it so that control
		/// events raised while the form is being filled do not save or redraw anything.
		/// </summary>
		private int isofc_inif = 0;
		/// <summary>
		/// isofc_meda and isofc_totp feed the remaining-time label; isofc_cifg is the mode passed
		/// to the constructor, and when it is 1 the default buttons are disabled and OK saves
		/// nothing.
		/// </summary>
		private int isofc_meda = 0, isofc_totp = 0, isofc_cifg;
		/// <summary>
		/// isofc_56se, isofc_douk and isofc_dosh hold their bits already in place (0/1, 0/0x04,
		/// 0/0x08), so GetsetofcDat(1) can simply add them. isofc_nflg is the OK result.
		/// </summary>
		private int isofc_nflg, isofc_56se, isofc_douk, isofc_dosh;
		/// <summary>
		/// isofc_tims bit 2 blocks the timer from overwriting the clock text; isofc_unis is the
		/// selected unit number; isofc_seti becomes 1 once something changed, and only then does
		/// SetdataSave send the unit settings.
		/// </summary>
		private int isofc_tims = 0, isofc_unis, isofc_seti = 0;
		/// <summary>
		/// Offset from main_GetMinuni that is subtracted from a unit number to index the cond_
		/// tables of mainWind.
		/// </summary>
		private int isofc_unad;
		/// <summary>
		/// 1 when more than one rack exists: the first period item is then removed, and every
		/// period-index conversion shifts by this amount.
		/// </summary>
		private int isofc_cmb1 = 0;
		/// <summary>
		/// Logger clock shown in setofctexB2, advanced one second per timer tick.
		/// </summary>
		private DateTime datim;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton setofcradB6;
		private System.Windows.Forms.RadioButton setofcradB5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton setofcradB3;
		private System.Windows.Forms.CheckBox setofcchek1;
		private System.Windows.Forms.RadioButton setofcradB4;
		private System.Windows.Forms.TextBox setofctexB1;
		private System.Windows.Forms.RadioButton setofcradB2;
		private System.Windows.Forms.TextBox setofctexB2;
		private System.Windows.Forms.RadioButton setofcradB1;
		private System.Windows.Forms.CheckBox setofcchek2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button setofcbut10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox setofccomB1;
		private System.Windows.Forms.Button setofcbutCancel;
		private System.Windows.Forms.Button setofcbutOK;
		private System.Windows.Forms.Button setofcdefbut;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox setofccomB18;
		private System.Windows.Forms.ComboBox setofccomB17;
		private System.Windows.Forms.ComboBox setofccomB16;
		private System.Windows.Forms.ComboBox setofccomB15;
		private System.Windows.Forms.ComboBox setofccomB14;
		private System.Windows.Forms.ComboBox setofccomB13;
		private System.Windows.Forms.ComboBox setofccomB12;
		private System.Windows.Forms.TextBox setofctexB28;
		private System.Windows.Forms.TextBox setofctexB27;
		private System.Windows.Forms.TextBox setofctexB26;
		private System.Windows.Forms.TextBox setofctexB25;
		private System.Windows.Forms.TextBox setofctexB24;
		private System.Windows.Forms.TextBox setofctexB23;
		private System.Windows.Forms.TextBox setofctexB22;
		private System.Windows.Forms.ComboBox setofccomB11;
		private System.Windows.Forms.TextBox setofctexB21;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button setofcbut8;
		private System.Windows.Forms.Button setofcbut7;
		private System.Windows.Forms.Button setofcbut6;
		private System.Windows.Forms.Button setofcbut5;
		private System.Windows.Forms.Button setofcbut4;
		private System.Windows.Forms.Button setofcbut3;
		private System.Windows.Forms.Button setofcbut2;
		private System.Windows.Forms.Button setofcbut1;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox setofctexB18;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox setofctexB17;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox setofctexB16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox setofctexB15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox setofctexB14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox setofctexB13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox setofctexB12;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox setofctexB11;
		private System.Windows.Forms.RadioButton setofcradB19;
		private System.Windows.Forms.RadioButton setofcradB18;
		private System.Windows.Forms.RadioButton setofcradB17;
		private System.Windows.Forms.RadioButton setofcradB16;
		private System.Windows.Forms.RadioButton setofcradB15;
		private System.Windows.Forms.RadioButton setofcradB14;
		private System.Windows.Forms.RadioButton setofcradB13;
		private System.Windows.Forms.RadioButton setofcradB12;
		private System.Windows.Forms.RadioButton setofcradB11;
		private System.Windows.Forms.RadioButton setofcradB20;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button setofcbut9;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.CheckBox setofcchek4;
		private System.Windows.Forms.Button setodefRdbut;
		private System.Windows.Forms.CheckBox setofcchek5;
		private System.Windows.Forms.RadioButton setofcradB23;
		private System.Windows.Forms.RadioButton setofcradB22;
		private System.Windows.Forms.RadioButton setofcradB21;
		private System.Windows.Forms.CheckBox setofcchek11;
		private System.Windows.Forms.Button setofcbut12;
		private System.Windows.Forms.Button setofcbut11;
		private System.Windows.Forms.ComboBox setofccomB2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox setofcchek7;
		/// <summary>
		/// These arrays are filled by SetofConIniSet so that row i (channel i+1) can be reached by
		/// index; radracb holds the 13 unit buttons of the shown rack.
		/// </summary>
		private System.Windows.Forms.TextBox[] textb1 = new TextBox[8]; 
		private System.Windows.Forms.TextBox[] textb2 = new TextBox[8];
		private System.Windows.Forms.Label[] labelt = new Label[8];
		private System.Windows.Forms.ComboBox[] combbo = new ComboBox[8];
		private System.Windows.Forms.Button[] buttnd = new Button[8];
		private System.Windows.Forms.RadioButton[] radracb = new RadioButton[13];
		private string[] racksel = new string[] {"ラック１","ラック２","ラック３","ラック４","ラック５","ラック６","ラック７","ラック８","ラック９","ラック１０"};
		public SetofCond(LT_8N1Parent mainWin, int iifg) {
			isofc_inif = 0;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mainWind = mainWin;
			isofc_cifg = iifg;
			// Only the iifg == 1 mode retitles the form; the designer title is kept otherwise.
			if(iifg == 1) this.Text = "計測条件の設定";
			isofc_seti = 0;
			isofc_unad = mainWind.main_GetMinuni();
			if(isofc_cifg == 1) {
				setofcdefbut.Enabled = false;
				setodefRdbut.Enabled = false;
			}
			// The rack list is rebuilt with as many names as Getma_racknu reports, replacing the
			// two designer items.
			setofccomB2.Items.Clear();
			for(int i = 0; i < mainWind.Getma_racknu(); i++) 
				setofccomB2.Items.Add(racksel[i]);
			// Must run after InitializeComponent, because the arrays take the controls created
			// there.
			SetofConIniSet();
			
			isofc_cmb1 = 0;
			// With several racks the first period entry is dropped, so index 0 becomes the second
			// designer entry and isofc_cmb1 compensates in SetsetofcInt, GetsetofcDat and
			// SOCDtimSet.
			if(mainWind.Getma_racknu() > 1) {
				setofccomB1.Items.RemoveAt(0);
				groupBox3.Text = " 計測周期 ０．５秒～２時間";
				isofc_cmb1 = 1;
			}
		}

		private void SetofConIniSet() {
			textb1[0] = setofctexB11;
			textb1[1] = setofctexB12;
			textb1[2] = setofctexB13;
			textb1[3] = setofctexB14;
			textb1[4] = setofctexB15;
			textb1[5] = setofctexB16;
			textb1[6] = setofctexB17;
			textb1[7] = setofctexB18;
			
			textb2[0] = setofctexB21;
			textb2[1] = setofctexB22;
			textb2[2] = setofctexB23;
			textb2[3] = setofctexB24;
			textb2[4] = setofctexB25;
			textb2[5] = setofctexB26;
			textb2[6] = setofctexB27;
			textb2[7] = setofctexB28;

			labelt[0] = label11;
			labelt[1] = label12;
			labelt[2] = label13;
			labelt[3] = label14;
			labelt[4] = label15;
			labelt[5] = label16;
			labelt[6] = label17;
			labelt[7] = label18;

			combbo[0] = setofccomB11;
			combbo[1] = setofccomB12;
			combbo[2] = setofccomB13;
			combbo[3] = setofccomB14;
			combbo[4] = setofccomB15;
			combbo[5] = setofccomB16;
			combbo[6] = setofccomB17; 
			combbo[7] = setofccomB18;

			buttnd[0] = setofcbut1;
			buttnd[1] = setofcbut2;
			buttnd[2] = setofcbut3;
			buttnd[3] = setofcbut4;
			buttnd[4] = setofcbut5;
			buttnd[5] = setofcbut6;
			buttnd[6] = setofcbut7;
			buttnd[7] = setofcbut8;

			radracb[0] = setofcradB11;
			radracb[1] = setofcradB12;
			radracb[2] = setofcradB13;
			radracb[3] = setofcradB14;
			radracb[4] = setofcradB15;
			radracb[5] = setofcradB16;
			radracb[6] = setofcradB17;
			radracb[7] = setofcradB18;
			radracb[8] = setofcradB19;
			radracb[9] = setofcradB20;
			radracb[10] = setofcradB21;
			radracb[11] = setofcradB22;
			radracb[12] = setofcradB23;
		}

		/// <summary>
		/// Index 0 is the start-time text, index 1 the logger clock text; null is stored as an
		/// empty string and other indexes are ignored.
		/// </summary>
		public void SetsetofcStr(int indx,string stt) {
			if(stt == null) stt = "";
			if(indx == 0) setofctexB1.Text = stt;
			if(indx == 1) setofctexB2.Text = stt;
		}

		/// <summary>
		/// Each index sets one value. Index 0 takes a 1-based period code. Example with isofc_cmb1
		/// = 0: code 4 gives combo index 3 ("２秒"); with isofc_cmb1 = 1, code 4 gives index 2, the
		/// same "２秒" in the shortened list. Out-of-range codes fall back to that 2-second entry.
		/// </summary>
		public void SetsetofcInt(int indx, int idat) {
			if(indx == 0) {
				idat --;
				idat -= isofc_cmb1;
				if(idat < 0 || idat > (17 - isofc_cmb1)) idat = 3 - isofc_cmb1;
				setofccomB1.SelectedIndex = idat;
			}
			// Index 1 is a bit set: 0x01 mains frequency, 0x02 setofcchek2, 0x04 trigger versus
			// level, 0x08 signal edge, 0x10 setofcchek1, 0x20 setofcchek5, 0x40 setofcchek7.
			// GetsetofcDat(1) rebuilds the same layout.
			if(indx == 1) {
				isofc_56se = idat & 0x01;
				isofc_douk = idat & 0x04;
				isofc_dosh = idat & 0x08;
				setofcchek2.Checked = false;
				if((idat & 0x02) != 0) setofcchek2.Checked = true;
				setofcchek1.Checked = false;
				if((idat & 0x10) != 0) setofcchek1.Checked = true;
				setofcchek5.Checked = false;
				if((idat & 0x20) != 0) setofcchek5.Checked = true;
				setofcchek7.Checked = false;
				if((idat & 0x40) != 0) setofcchek7.Checked = true;
			}
			// A unit number at or above cond_Getkisy(140) resets to 0; when that value is 6,
			// numbers below 7 are raised to 7.
			if(indx == 2) {
				idat = (idat >= mainWind.cond_Getkisy(140)) ? 0 : idat;
				if(mainWind.cond_Getkisy(140) == 6) {
					idat = (idat < 7) ? 7 : idat;
				}
				isofc_unis = idat;
			}
			if(indx == 3) {
				isofc_totp = idat;
			}
			if(indx == 4) {
				isofc_meda = idat;
			}
		}

		/// <summary>
		/// Shows the memory time left, in minutes, based on the period. Scl holds samples per
		/// minute for the first nine periods (divide) and minutes per sample for the rest
		/// (multiply). Example: totp − meda − 2 = 1202 at "２秒" (Scl 30) gives 40, shown as "40分".
		/// At "２分" (Scl 2) it gives 2404, shown as "40Hr 4分". Hours are omitted when under 60
		/// minutes.
		/// </summary>
		private void SOCDtimSet() {
			int[] Scl = {300,120,60,30,20,12,6,3,2,1,2,3,5,10,20,30,60,120,1};
			int i = 0, j = 0;
			if(isofc_meda == 0) {
				label2.Text = "未使用: ";
			} else {
				label2.Text = "残時間: ";
			}
			i = isofc_totp - isofc_meda - 2;
			if(setofccomB1.SelectedIndex < (9 - isofc_cmb1)) 
				i = i / Scl[setofccomB1.SelectedIndex + isofc_cmb1];
			else 
				i = i * Scl[setofccomB1.SelectedIndex + isofc_cmb1];
			j = i / 60;

			if(j > 0) label2.Text += j.ToString() + "Hr ";
			j = i % 60;
			label2.Text += j.ToString() + "分";
		}

		/// <summary>
		/// Maps a stored code 1–9 to combo index 0–8; any other code selects index 3.
		/// </summary>
		private int SOCombChek(int isen) {
			if(isen > 0 && isen <= 9) return (isen - 1);
			return (3);
		}

		/// <summary>
		/// Redraws the whole dialog. iini == 0 also does first-time setup (rack limits,
		/// default-button colours, memory state, clock); iini == 1 only refreshes the page, unit
		/// buttons and channel rows.
		/// </summary>
		public void SOCDispSet(int iini) {
			string[] ChNm ={"１","２","３","４","５","６","７","８","９","10","11","12","13","14",
							 "15","16","17","18","19","20","21","22","23","24","25","26","27",
							 "28","29","30","31","32","33","34","35","36","37","38","39","40",
							 "41","42","43","44","45","46","47","48","49","50","51","52","53",
							 "54","55","56","57","58","59","60","61","62","63","64","65","66",
							 "67","68","69","70","71","72","73","74","75","76","77","78","79",
							 "80","81","82","83","84","85","86","87","88","89","90","91","92",
							 "93","94","95","96","97","98","99","100","101","102","103","104",
							 "105","106","107","108","109","110","111","112","113","114",
							 "115","116","117","118","119","120","121","122","123","124","125",
							 "126","127","128","129","130",""};
			try {
				int j, k, ii;
				int[] stis;
				stis = new int[6];
				// The rack page is isofc_unis / 13, falling back to rack 0 if it is beyond the
				// list. Example: unit 17 gives page 1, ii = 13, and button labels 14–26.
				k = isofc_unis / 13;
				k = (k >= setofccomB2.Items.Count) ? 0 : k;
				// A programmatic change of SelectedIndex raises setofccomB2_SelectedIndexChanged,
				// which calls SOCDispSet(1) again before this call continues.
				setofccomB2.SelectedIndex = k; 
				ii = setofccomB2.SelectedIndex*13;
				for(k = 0; k < 13; k++) 
					radracb[k].Text = ChNm[k+ii];
				if(iini == 0) {
					// With several racks, external sync, its options and the start-time setting
					// are all locked off.
					if(mainWind.Getma_racknu() > 1) {
						setofcchek2.Enabled = false;
						setofcradB1.Enabled = false;
						setofcradB2.Enabled = false;
						setofcradB3.Enabled = false;
						setofcradB4.Enabled = false;
						setofcchek1.Enabled = false;
						setofcchek1.Checked = false;
						setofctexB1.Enabled = false;
					}
					if(mainWind.MaidispReadDef(6) == 0) {
						setofcdefbut.BackColor = Color.LawnGreen;
						setodefRdbut.BackColor = Color.LawnGreen;
					}
					else {
						setofcdefbut.BackColor = SystemColors.Control;
						setodefRdbut.BackColor = SystemColors.Control;
					}
					SOCDtimSet();
					
					setofcbut10.Enabled = true;
					// The memory-clear button is enabled only when isofc_meda is non-zero. While
					// memory is in use, sync mode cannot be changed, and its options stay locked
					// unless sync is already on.
					if(isofc_meda == 0) {
						setofcbut10.Enabled = false;
					} else {
						setofcchek2.Enabled = false;
						if(!setofcchek2.Checked) {
							setofcradB1.Enabled = false;
							setofcradB2.Enabled = false;
							setofcradB3.Enabled = false;
							setofcradB4.Enabled = false;
						}
					}
					// The clock text is parsed into datim; a parse failure or an invalid date
					// falls back to the PC time, and the timer then keeps datim running.
					if(isofc_cifg == 0) {
						for(k = 0; k < 6; k++) stis[k] = 0;
						if(mainWind.GetTimSttoInt(setofctexB2.Text,ref stis) == 0) {
							try {
								datim = new DateTime(stis[0],stis[1],stis[2],stis[3],stis[4],stis[5]);
							} catch {
								datim = DateTime.Now;
								setofctexB2.Text = datim.ToString();
							}								
						} else {
							datim = DateTime.Now;
							setofctexB2.Text = datim.ToString();
						}
						timer1.Start();
					}	
				}

				// Buttons are cleared and then enabled only for units whose cond_Getkisy entry is
				// non-zero. Button k maps to table entry k + ii − isofc_unad, so buttons below
				// isofc_unad stay disabled. Colour comes from the low 6 bits, or slate gray when
				// the value is exactly 1 << 12.
				for(k = 0; k < 13; k++) {
					radracb[k].Enabled = false;
					radracb[k].Checked = false;
					radracb[k].BackColor = SystemColors.Control;
				}
				for(k = isofc_unad; k < 13; k++) {
					j = mainWind.cond_Getkisy(k+ii-isofc_unad);
					if(j != 0) {
						radracb[k].Enabled = true;
						if(j == (1 << 12)) radracb[k].BackColor = Color.LightSlateGray;
						j &= 0x3F;
						if(j == 1) radracb[k].BackColor = Color.LawnGreen;
						if(j == 2) radracb[k].BackColor = Color.Orange;
						if(j == 3) radracb[k].BackColor = Color.OrangeRed;
						if(j == 4) radracb[k].BackColor = Color.CornflowerBlue;
						if(j == 5) radracb[k].BackColor = Color.Fuchsia;
					}
				}
				// If the current unit's button is disabled, the first enabled button is selected
				// and isofc_unis follows it; if none is enabled, isofc_unis is left unchanged.
				if(!radracb[isofc_unis-ii].Enabled) {
					for(k = 0; k < 13; k++) {
						if(radracb[k].Enabled) {
							radracb[k].Checked = true;
							isofc_unis = k + ii;
							break;
						}
					}
				} else 
					radracb[isofc_unis-ii].Checked = true;
				SOCDispSub();
				// Set only after the rows are built, so events raised by SOCDispSub do not save
				// data; the radio states below are then restored from the saved bits.
				isofc_inif = 1;
				setofcradB5.Checked = false;
				setofcradB6.Checked = false;
				if(isofc_56se == 0) setofcradB5.Checked = true;
				else setofcradB6.Checked = true;

				setofcradB1.Checked = false;
				setofcradB2.Checked = false;
				setofcradB3.Checked = false;
				setofcradB4.Checked = false;

				if(isofc_douk == 0) setofcradB1.Checked = true;
				else setofcradB2.Checked = true;

				if(isofc_dosh == 0) setofcradB3.Checked = true;
				else setofcradB4.Checked = true;

				setofctexB1.Enabled = false;
				if(setofcchek1.Checked) {
					setofctexB1.Enabled = true;
					// A start time whose text is not 18–19 characters long is replaced by the
					// clock text.
					if(setofctexB1.Text.Length < 18 || setofctexB1.Text.Length > 19) {
						setofctexB1.Text = setofctexB2.Text;
					}
				}
			} catch (Exception err1) {
				MessageBox.Show("Error6001: "+err1.Message);
			}
		}

		/// <summary>
		/// Rebuilds the eight channel rows for isofc_unis. Units with bit 12 set get
		/// average-temperature buttons and the two contact-output buttons. For other units, the low
		/// 6 bits pick the layout: 1 gives 8 temperature rows, 2 gives 4 temperature and 4 voltage,
		/// 3 gives 8 voltage, 4 gives 8 combo rows, and 5 gives 4 combo and 4 voltage.
		/// </summary>
		private void SOCDispSub() {
			try {
				int i, j, ii;
				int isenctt = mainWind.cond_Getkisy(isofc_unis-isofc_unad);
				int islopeb = mainWind.cond_Getlopa(isofc_unis-isofc_unad);
				setofcbut11.Visible = false; setofcbut12.Visible = false;
				for(i = 0; i < 8; i++) {
					labelt[i].Text = (i+1).ToString() + "ch";
					buttnd[i].Visible = false;
					buttnd[i].Text = "外部設定";
					buttnd[i].BackColor = SystemColors.Control;
					combbo[i].Visible = false;
					textb1[i].Visible = false; textb2[i].Visible = false;
				}
				if((isenctt & (1 << 12)) != 0) {
					setofcbut11.Visible = true; setofcbut12.Visible = true;
					groupBox1.Text = " 平均温度の書式設定 ";
					setofcchek4.Visible = false;
					label5.Visible = false;
					for(i = 0; i < 8; i++) {
						buttnd[i].Visible = true;
						buttnd[i].Enabled = true;
						buttnd[i].Text = "平均温度";
						buttnd[i].BackColor = SystemColors.Control;
					}
					setofcchek11.Visible = false;
				} else {
					
					groupBox1.Text = " 温度センサー／電圧平均化の設定 ";
					setofcchek4.Visible = true; setofcchek11.Visible = false;
					if(!setofcchek2.Checked) setofcchek11.Visible = true;
					label5.Visible = true;
					setofcchek4.Checked = false;
					if((islopeb & (1 << 8)) != 0) setofcchek4.Checked = true;
					setofcchek4.Enabled = true;
					
					// Cable resistances are stored as one comma-separated string; at most eight
					// parts are shown and the rest of the boxes are left empty.
					string styu = mainWind.cond_Getcabt(isofc_unis-isofc_unad);
					char[] cm = {','};
					string[] cstr = styu.Split(cm);
					for(i = 0; i < 8; i++) textb2[i].Text = "";
					j = (cstr.Length > 8) ? 8 : cstr.Length; 
					for(i = 0; i < j; i++) textb2[i].Text = cstr[i];
					
					isenctt &= 0x3F;
					if(isenctt == 1 || isenctt == 2) {
						
						j = 8;
						if( isenctt == 2) j = 4;
						else setofcchek11.Visible = false;
						for(i = 0; i < j; i++) {
							labelt[i].Text = (i+1).ToString() + ": 温度";
							textb1[i].Visible = true; textb2[i].Visible = true;
							buttnd[i].Visible = true; 
							combbo[i].Visible = false;
							// Sensor tables hold 8 entries per unit. Example: unis 3 with unad 1
							// uses entries 16–23.
							ii = (isofc_unis-isofc_unad) * 8 + i;
							textb1[i].Text = SenserDisp(ii,i);
							setofcbutcolset(i,ii);
						}
					}
					if(isenctt == 2 || isenctt == 3 || isenctt ==5) {
						j = 4;
						if(isenctt == 3) {
							j = 0;
							setofcchek4.Enabled = false;
							label5.Visible = false;
						}
						for(i = j; i < 8; i++) {
							labelt[i].Text = (i+1).ToString() + ": 電圧";
							textb1[i].Visible = true;textb2[i].Visible = false;
							buttnd[i].Visible = false; 
							combbo[i].Visible = false;
							textb1[i].Text = VoltChDisp(((isofc_unis-isofc_unad) * 8 + i));
						}
					}
					if(isenctt == 4 || isenctt ==5) {
						j = 8;
						setofcchek4.Enabled = false;
						label5.Visible = false;
						if(isenctt == 5) j = 4;
						else setofcchek11.Visible = false;
						for(i = 0; i < j; i++) {
							labelt[i].Text = (i+1).ToString() + ": 温度";
							textb1[i].Visible = false; textb2[i].Visible = false;
							buttnd[i].Visible = false; 
							combbo[i].Visible = true;
							ii = mainWind.cond_Getsesd((isofc_unis-isofc_unad) * 8 + i);
							combbo[i].SelectedIndex = SOCombChek(ii);
						}
					}
					// Voltage averaging is hidden for periods shorter than the "１秒" entry, and
					// also when external sync is on.
					if(setofccomB1.SelectedIndex < (2-isofc_cmb1)) {
						setofcchek11.Visible = false;
					}
				}
				// Checked whenever any bit of the low byte of cond_Getlopa is set.
				setofcchek11.Checked = false;
				if((islopeb & 0x00ff) != 0) setofcchek11.Checked = true;
			}catch(Exception err1) {
				MessageBox.Show("Error6002: "+err1.Message);
			}
		}

		/// <summary>
		/// The low 6 bits select a range label: 0–9 from the ± table, 32–41 from the 0-to-N table;
		/// anything else gives an empty string.
		/// </summary>
		private string VoltChDisp(int indx) {
			string[] SVOSTM = {"±１００Ｖ","\u3000±５０Ｖ","  ±２０Ｖ","  ±１０Ｖ","    ±５Ｖ",
								  "    ±２Ｖ","\u3000  ±１Ｖ","±０．５Ｖ","±０．２Ｖ","±０．１Ｖ","",}; 
			string[] SVOSTNC = {"０～１００Ｖ","０～５０Ｖ","０～２０Ｖ","０～１０Ｖ","  ０～５Ｖ",
								   "  ０～２Ｖ","  ０～１Ｖ","０～０．５Ｖ","０～０．２Ｖ","０～０．1Ｖ","",};
			int isikk;

			isikk = mainWind.cond_Getsesd(indx);
			isikk &= 0x3f; 
			if(isikk >= 32 && isikk < 42) return(SVOSTNC[isikk-32]);
			if(isikk >= 0  && isikk < 10) return(SVOSTM[isikk]);

			return("");
		}

		/// <summary>
		/// Indexes 0–13 return a name from the table; 14 and above return an empty string.
		/// </summary>
		private string SensStDisp(int isel) {
			string[] kcdp = {"ＲＴＤ","ＪＩＳ","三菱","村田","NKｻｰﾓ","Pana","SEMI",
				"立山","BetaTH","Epcos","GE","US Sen","Vishay",":"};
			if(isel < 14) return (kcdp[isel]);
			return "";
		}

		/// <summary>
		/// Builds the row text from the sensor code (tsuik) and its parameter (tamt). When bits
		/// 13–15 are clear, the range comes from rtsuchitdat as tmrag×10 to (tsr+tmrag−2)×10.
		/// Example: tmrag −5 and tsr 20 give "-50～130℃". A tamt above 500 is replaced by sensor 4,
		/// item 7.
		/// </summary>
		private string SenserDisp(int indx,int ich) {
			string wstr = "";
			int stpuwu,zenk,tmrag,tsr;

			int tsuik = mainWind.cond_Getsesd(indx);
			int tamt = mainWind.cond_Getstit(indx);
			if((tsuik & 0xE000) == 0) {		//専用センサー
				if(tamt > 500) {
					tsuik = 4;
					tamt = 7;
				}
				wstr = SensStDisp(tsuik)+":";
				wstr = wstr + mainWind.setcomb2MItm(tamt,tsuik) + ": ";
				zenk = mainWind.rtsuchitdat(tsuik,tamt,0);
				tmrag = mainWind.rtsuchitdat(tsuik,zenk,1);
				tsr = mainWind.rtsuchitdat(tsuik,zenk,2);
				wstr = wstr + (tmrag*10).ToString() + "～";
				wstr = wstr + ((tsr+tmrag-2)*10).ToString() + "℃";
				return wstr;
			}
			// Coefficient sensors show only the model name, chosen by bits 6–7; no range is shown.
			if((tsuik & 0x7f00) == 0x6000) {
				if((tsuik&0xC0) == 0x80) wstr = "Steinhart-Hart";
				if((tsuik&0xC0) == 0x40) wstr = "Ｂ定数";
				return wstr;
			}
			if((tsuik & 0x8000) != 0) wstr = "ｾﾝｻｰR-T:";
			if((tsuik & 0xE000) == 0x4000) wstr = "独自ﾃｰﾌﾞﾙ:";

			// For table sensors, the high byte of tamt is a signed start in tens and the low byte
			// minus 1 is a step count. Example: tsuik 0x8000 and tamt 0xFB15 give start −50 and 20
			// steps × 10, doubled to 400 because tsuik & 0x7FFF is 0. The result is "-50～350℃".
			stpuwu = 10;
			if((tsuik & 0xFFF0) == 0xC000) stpuwu = 5;
			if((tsuik & 0xFFF0) == 0xA000) stpuwu = 20;
			
			zenk = (tamt & 0xFF00) >>8;
			if((zenk & 0x80) != 0) {zenk = 0x100-zenk; zenk *= -10; }
			else zenk *= 10;
			
			tamt = ((tamt & 0xff)-1) * stpuwu; 
			if((tsuik & 0x7FFF) == 0) tamt *= 2;
			
			wstr = wstr + zenk.ToString() + "～";
			wstr = wstr + (tamt+zenk).ToString() + "℃";
			return wstr;
		}

		public string GetsetofcStr(int indx) {
			if(indx == 0) return(setofctexB1.Text);
			if(indx == 1) return(setofctexB2.Text);
			return("");
		}

		/// <summary>
		/// The inverse of SetsetofcInt. Index 0 returns a 1-based period code, so "１秒" in the
		/// shortened list (index 1) returns 1+1+1 = 3. Index 1 reassembles the flag bits, index 2
		/// returns the unit, −1 returns the OK result, and anything else returns 0.
		/// </summary>
		public int GetsetofcDat(int indx) {
			int isetof;
			if(indx == -1) return(isofc_nflg);
			if(indx == 0) 
				return(setofccomB1.SelectedIndex + 1 + isofc_cmb1);
			if(indx == 1) {
				isetof = isofc_56se; isetof += isofc_douk; isetof += isofc_dosh;
				if(setofcchek2.Checked) isetof += 0x02;
				if(setofcchek1.Checked) isetof += 0x10;
				if(setofcchek5.Checked) isetof += 0x20;
				if(setofcchek7.Checked) isetof += 0x40;
				return(isetof);
			}
			if(indx == 2) return(isofc_unis);
			return(0);
		}

		private void setofcbutOK_Click(object sender, System.EventArgs e) {
			// Set first so that every early return or exception reports failure. The button's
			// DialogResult closes the dialog even then, so GetsetofcDat(-1) is what signals
			// success.
			isofc_nflg = -1;
			if(isofc_cifg == 0) {
				try {
					if(setofcchek2.Checked) {
						if(isofc_douk == 0) {	//レベル同期
							// Level sync requires a minimum period, depending on
							// cond_Getkisy(140): index above 2 − isofc_cmb1 when that value is 13
							// or more, above 1 when it is 6.
							if(mainWind.cond_Getkisy(140) >= 13 && 
								setofccomB1.SelectedIndex <= (2 - isofc_cmb1)) {
								MessageBox.Show("レベル同期は計測周期を２秒以上にしてください。");
								return;
							}
							if(mainWind.cond_Getkisy(140) == 6 && 
								setofccomB1.SelectedIndex <= 1) {
								MessageBox.Show("レベル同期は計測周期を１秒以上にしてください。");
								return;
							}
						}
						Cursor.Current = Cursors.WaitCursor;
						// When external sync is on, every other unit that has averaging bits gets
						// its low byte cleared (bits 8–11 kept) and is resent, with a 50 ms pause
						// between units.
						for(int ij = 0; ij < mainWind.cond_Getkisy(140); ij++) {
							if(ij != (isofc_unis-isofc_unad)) {
								int nbo = mainWind.cond_Getlopa(ij);
								if((nbo & 0x00ff) != 0) {
									nbo &= 0xF00; 
									mainWind.cond_Setlopa(ij, nbo);
									mainWind.SetUnitSet(ij+isofc_unad,isofc_unad,(byte)GetsetofcDat(1));
									mainWind.DelayMSec(50);
								}
							}
						}
						Cursor.Current = Cursors.Default;
					}
					if(setofcchek1.Checked) {
						if(mainWind.DocTimStChek(setofctexB1.Text) == -1) {
							MessageBox.Show("開始時間の指定が正しくありません。");
							return;
						}
					}
					// Forces SetdataSave to send the current unit even if nothing was marked as
					// changed.
					isofc_seti = 1;
					SetdataSave();
					isofc_nflg = 0;
				} catch (Exception err) {
					MessageBox.Show("指定した値が正しくありません。"+err.Message);
				}
			}
		}
		/// <summary>
		/// Writes the current unit back to the mainWind tables and, when isofc_seti is set after
		/// initialisation, sends the unit with the current flag byte. setofunitrad depends on it
		/// using the old isofc_unis.
		/// </summary>
		private void SetdataSave() {
			try {
				int i, j, ii;
				int isenctt = mainWind.cond_Getkisy(isofc_unis-isofc_unad);
				isenctt &= 0x3F;
				int islopeb = mainWind.cond_Getlopa(isofc_unis-isofc_unad);
				string dstx="";
				// The mask 0xEFF clears bit 8 and everything above bit 11; setofcchek4 then sets
				// bit 8 again.
				if(setofcchek4.Enabled) {
					islopeb &= 0xEFF; 
					if(setofcchek4.Checked) islopeb |= 0x0100;
				}
				if(isenctt == 1 || isenctt == 2) {
					// Resistances are stored only if every visible field passes setschekda; all
					// eight boxes are joined, including hidden ones.
					if(setschekda() == 0) {
						for(i = 0; i < 7; i++) dstx = dstx + textb2[i].Text + ",";
						dstx += textb2[7].Text;
						mainWind.cond_Setcabt(isofc_unis-isofc_unad,dstx);
					}
				}
				// The averaging byte is rebuilt from scratch: type 3 sets all eight low bits,
				// types 2 and 5 set only bits 4–7, and none are set while external sync is on.
				islopeb &= 0xF00;
				if(!setofcchek2.Checked) {
					if(isenctt == 2 || isenctt ==3 || isenctt == 5) {
						if(setofcchek11.Checked) {
							if(isenctt == 3) islopeb |= 0x00ff;
							else islopeb |= 0x00f0;
						}
					}
				}
				if(isenctt == 4 || isenctt ==5) {
					j = 8;
					if(isenctt == 5) j = 4;
					for(i = 0; i < j; i++) {
						ii = (isofc_unis-isofc_unad) * 8 + i;
						// Combo selections are stored 1-based, matching SOCombChek, and their
						// parameter is reset to 0.
						mainWind.cond_Setsesd(ii,combbo[i].SelectedIndex + 1);
						mainWind.cond_Setstit(ii,0);
					}
				}
				mainWind.cond_Setlopa(isofc_unis-isofc_unad,islopeb);
				if(isofc_inif == 1 && isofc_seti == 1) {
					Cursor.Current = Cursors.WaitCursor;
					mainWind.SetUnitSet(isofc_unis,isofc_unad,(byte)GetsetofcDat(1));
					Cursor.Current = Cursors.Default;
				}
			} catch (Exception err1) {
				MessageBox.Show("Error6003: "+err1.Message);
			}
		}
		/// <summary>
		/// Each visible resistance field must parse as a number whose truncated value is between 0
		/// and 10. For example, "10.9" passes as 10 and "11" fails. Only the first bad field is
		/// reported, and the method then returns −1.
		/// </summary>
		private int setschekda() {
			int i, j, k= 0;
			int maox = 8;
			int facets = mainWind.cond_Getkisy(isofc_unis-isofc_unad);
			facets &= 0x3F;
			if(facets == 1 || facets == 2) {
				if(facets == 2) maox = 4;
					for(i = 0; i < maox; i++) {
					k = 0;
					try {
						double dir = Convert.ToDouble(textb2[i].Text);
						j = (int)dir;
						if(j < 0 || j > 10) k = 2;
					} catch {
						k = 1;
					}
					if(k > 0) {
						if (k == 1) {
							MessageBox.Show("ケーブル抵抗の指定が正しくありません。");
						} else {
							MessageBox.Show("ケーブル抵抗は０～１０Ω以内にしてください。");
						}
						return(-1);
					}
				}
			}
			return(0);
		}

		/// <summary>
		/// Both Yes and No delete the stored defaults file, ignoring errors; No also resets the
		/// colours. Yes then stores period, flags and unit through main_SetDefint and writes them
		/// back. Cancel does nothing.
		/// </summary>
		private void setofcdefbut_Click(object sender, System.EventArgs e) {
			DialogResult dirs = MessageBox.Show("デフォルトの条件を記録しますか？","",MessageBoxButtons.YesNoCancel);
			if(dirs == DialogResult.No || dirs == DialogResult.Yes) {
				try {
					File.Delete(mainWind.MaiGetFilDef(6));
					if(dirs==DialogResult.No) {
						setofcdefbut.BackColor = SystemColors.Control;
						setodefRdbut.BackColor = SystemColors.Control;
					}
				}catch { }
			}
			if(dirs == DialogResult.Yes) {
				for(int i = 0; i < 3; i++) 
					mainWind.main_SetDefint(i,GetsetofcDat(i));
				mainWind.MaidispWritDef(6);
				setofcdefbut.BackColor = Color.LawnGreen;
				setodefRdbut.BackColor = Color.LawnGreen;
			}
		}

		/// <summary>
		/// Reapplies stored defaults 0–2 through SetsetofcInt, then refreshes without first-time
		/// setup; nothing happens when MaidispReadDef(6) is non-zero.
		/// </summary>
		private void setodefRdbut_Click(object sender, System.EventArgs e) {
			if(mainWind.MaidispReadDef(6) == 0) {
				for(int i = 0; i < 3; i++) 
					SetsetofcInt(i,mainWind.main_GetDefint(i));
				SOCDispSet(1);
			}
		}

		/// <summary>
		/// Both remaining time and averaging visibility depend on the period, so both are redrawn.
		/// </summary>
		private void setofccomB1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				SOCDtimSet();
				SOCDispSub();
			}
		}

		private void setofcchek1_Click(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				if(setofcchek1.Checked) { 
					setofctexB1.Enabled = true;
					setofctexB1.Text = datim.ToString();
				} else {
					setofctexB1.Enabled = false;
				}
			}
		}

		/// <summary>
		/// These radios have AutoCheck off, so each handler toggles its pair and keeps the stored
		/// bit in its GetsetofcDat position.
		/// </summary>
		private void setofcradB1_Click(object sender, System.EventArgs e) {
			setofcradB1.Checked = true;
			setofcradB2.Checked = false;
			isofc_douk = 0;
		}

		private void setofcradB2_Click(object sender, System.EventArgs e) {
			setofcradB1.Checked = false;
			setofcradB2.Checked = true;
			isofc_douk = 0x04;
		}

		private void setofcradB4_Click(object sender, System.EventArgs e) {
			setofcradB3.Checked = false;
			setofcradB4.Checked = true;
			isofc_dosh = 0x08;
		}

		private void setofcradB3_Click(object sender, System.EventArgs e) {
			setofcradB3.Checked = true;
			setofcradB4.Checked = false;
			isofc_dosh = 0;
		}

		private void setofcradB5_Click(object sender, System.EventArgs e) {
			setofcradB5.Checked = true;
			setofcradB6.Checked = false;
			isofc_56se = 0;
			isofc_seti = 1;
		}

		private void setofcradB6_Click(object sender, System.EventArgs e) {
			setofcradB5.Checked = false;
			setofcradB6.Checked = true;
			isofc_56se = 1;
			isofc_seti = 1;
		}

		/// <summary>
		/// Handles a per-channel button. Units whose type is exactly 1 &lt;&lt; 12 open SetDCSpr;
		/// the string is accepted only if Doc_SetIndSS yields at least one entry in
		/// GetDoc_ArrayC(5). Otherwise a temperature-sensor dialog edits entry (unis − unad) × 8 +
		/// ichan, and the row is redrawn afterwards.
		/// </summary>
		private void setofcbuttun(int ichan) {
			int i, j;
			int isenctt = mainWind.cond_Getkisy(isofc_unis-isofc_unad);
			
			int ispchans = 0;
			if(isenctt == (1<<12)) {
				DialogResult re;
				SetDCSpr stdcsp = new SetDCSpr(mainWind,isofc_unis,ichan);
				mainWind.GetDCUCData(isofc_unis,ichan);
				stdcsp.SetsetdcsStr(mainWind.main_Getdefstr(0));
				stdcsp.SetsetdcsDat(mainWind.main_GetDefint(0));
				re = stdcsp.ShowDialog();
				if(re == DialogResult.OK) {
					mainWind.Doc_SetIndSS(stdcsp.GetsetdcsStr(),isofc_unis);
					if(mainWind.GetDoc_ArrayC(5) < 1) {
						MessageBox.Show("文字列が解釈できません。");
					} else {
						mainWind.SetLTDCjyous(stdcsp.GetsetdcsStr(),isofc_unis,ichan,stdcsp.GetsetdcsDat());
						ispchans = mainWind.cond_Getdcac(isofc_unis,ichan);
						if(mainWind.checksffg117(500) == 1) {
							mainWind.cond_Setdcjy(ispchans,stdcsp.GetsetdcsStr());
						} else {
							MessageBox.Show("設定ができません。");
						}
						isofc_seti = 1;
					}
				} 
				stdcsp.Dispose();
				return;
			}

			string kcsd = "";
			int iensyu,maro, kt = 0;
			int quyxc = 0, quyg = 0;
			int sesdt = (isofc_unis-isofc_unad) * 8 + ichan;
			maro = mainWind.cond_Getsesd(sesdt);
			iensyu = mainWind.cond_Getstit(sesdt);

			// When the serial number bits match 0x100, only OtherTherm is offered, and its values
			// are stored directly.
			if((mainWind.MasSeriNum(1) & 0xF00) == 0x100) {
				OtherTherm othtm = new OtherTherm(iensyu);
				DialogResult rw = othtm.ShowDialog();
				if(rw == DialogResult.OK) {
					if(othtm.GetoththrDat(-1) == 0) {
						mainWind.cond_Setsesd(sesdt,othtm.GetoththrDat(0));
						mainWind.cond_Setstit(sesdt,othtm.GetoththrDat(1));
					}
				}
				othtm.Dispose();

				textb1[ichan].Text = SenserDisp(sesdt,ichan);
				setofcbutcolset(ichan,sesdt);
				return;
			}
			// Own-table sensors are loaded from the unit. The dialog parameter is built as high
			// byte GetDoc_Dint(80) − 4 and low byte GetDoc_Dint(81) + 8, which is reversed after
			// OK. Example: 10 and 30 give 0x0626, and 0x26 − 8 = 30, 6 + 4 = 10.
			if((maro & 0xE000) == 0x4000) {
				kcsd = mainWind.GetDRTRead(isofc_unis,ichan);
				maro = mainWind.GetDoc_Dint(80) - 4;
				iensyu = (maro & 0xFF) << 8;
				iensyu += mainWind.GetDoc_Dint(81) + 8;
			}
			SetTempRT stmom = new SetTempRT(mainWind,sesdt,iensyu,kcsd);
			
			// Coefficient sensors preload the three values read from the unit as text.
			if((maro & 0xE000) == 0x6000) {
				mainWind.GetDRTRead(isofc_unis,ichan);
				stmom.SetsetprtStr(mainWind.GetDoc_dubb(0).ToString(),0);
				stmom.SetsetprtStr(mainWind.GetDoc_dubb(1).ToString(),1);
				stmom.SetsetprtStr(mainWind.GetDoc_dubb(2).ToString(),2);
			}
			DialogResult wwk = stmom.ShowDialog();
			if(wwk == DialogResult.OK) {
				if(stmom.GetsetprtDat(-1) == 0) {
					iensyu = stmom.GetsetprtDat(1);
					maro = stmom.GetsetprtDat(0);
					mainWind.cond_Setsesd(sesdt,maro);
					mainWind.cond_Setstit(sesdt,iensyu);
					quyxc = iensyu & 0x00ff; quyg = (iensyu & 0xff00)>>8;
					quyxc -= 8; quyg += 4;

					// Coefficient and table sensors are sent to the unit right away, and the value
					// returned replaces the stored parameter; kt marks that this happened.
					if((maro & 0xE000) == 0x6000) {
						quyxc = mainWind.SetLTBSteRT(isofc_unis,ichan,quyxc,maro,
							quyg,stmom.Getsetprtdou(0),stmom.Getsetprtdou(1),stmom.Getsetprtdou(2));
						kt = 1;
					}
					if((maro & 0xE000) == 0x4000) {
						quyxc = mainWind.SetLTGaibRT(stmom.GetsetprtStr(1),isofc_unis,ichan,
							quyxc,maro,quyg);
						kt = 1;
					}
					if(kt == 1) {
						mainWind.cond_Setstit(sesdt,quyxc);
						if(mainWind.checksffg117(500) != 1) {
							MessageBox.Show("設定ができません。");
						}
					}
					isofc_seti = 1;
				}
			}
			stmom.Dispose();

			// With setofcchek7 checked, a built-in sensor chosen for one channel is copied to
			// every channel of a temperature unit (1 or 2) that also holds a built-in sensor.
			if(setofcchek7.Checked && kt == 0 && wwk == DialogResult.OK) {
				if(isenctt == 1 || isenctt == 2) {
					j = 8;
					if(isenctt == 2) j = 4;
					for(i = 0; i < j; i++) {
						quyg = (isofc_unis-isofc_unad) * 8 + i;
						quyxc = mainWind.cond_Getsesd(quyg);
						if((quyxc & 0xE000) == 0) {
							mainWind.cond_Setsesd(quyg,maro);
							mainWind.cond_Setstit(quyg,iensyu);
							textb1[i].Text = SenserDisp(quyg,i);
							setofcbutcolset(i,quyg);
						}
					}
					return;
				}
			}
			textb1[ichan].Text = SenserDisp(sesdt,ichan);
			setofcbutcolset(ichan,sesdt);
		}

		/// <summary>
		/// Bit 15 disables the button. The top three bits set the colour: 0 green, 0x4000 dodger
		/// blue, 0x6000 deep sky blue; other values keep the default.
		/// </summary>
		private void setofcbutcolset(int ichan, int indx) {
			int fgff = mainWind.cond_Getsesd(indx);
			buttnd[ichan].BackColor = SystemColors.Control;
			buttnd[ichan].Enabled = true;
			if((fgff & 0x8000) != 0) {
				buttnd[ichan].Enabled = false;
			}
			if((fgff & 0xE000) == 0) {
				buttnd[ichan].BackColor = Color.LawnGreen;
			}
			if((fgff & 0xE000) == 0x4000) {
				buttnd[ichan].BackColor = Color.DodgerBlue;
			}
			if((fgff & 0xE000) == 0x6000) {
				buttnd[ichan].BackColor = Color.DeepSkyBlue;
			}
		}
		private void setofcbut1_Click(object sender, System.EventArgs e) {
			setofcbuttun(0);
		}

		private void setofcbut2_Click(object sender, System.EventArgs e) {
			setofcbuttun(1);
		}

		private void setofcbut3_Click(object sender, System.EventArgs e) {
			setofcbuttun(2);
		}

		private void setofcbut4_Click(object sender, System.EventArgs e) {
			setofcbuttun(3);
		}

		private void setofcbut5_Click(object sender, System.EventArgs e) {
			setofcbuttun(4);
		}

		private void setofcbut6_Click(object sender, System.EventArgs e) {
			setofcbuttun(5);
		}

		private void setofcbut7_Click(object sender, System.EventArgs e) {
			setofcbuttun(6);
		}

		private void setofcbut8_Click(object sender, System.EventArgs e) {
			setofcbuttun(7);
		}

		private void setofcbut11_Click(object sender, System.EventArgs e) {
			setdcubuttun(0);
		}

		private void setofcbut12_Click(object sender, System.EventArgs e) {
			setdcubuttun(1);
		}
		/// <summary>
		/// Contact output ichan (0 or 1) reads channel ichan + 8 from GetDCUCData. Unparsable text
		/// becomes 0. When GetTempVolt reports 2, the value is divided by the VoltRengeGet result
		/// and by 1000 before SetLTDCcont.
		/// </summary>
		private void setdcubuttun(int ichan) {
			DialogResult re;
			DCUContact dcus = new DCUContact(mainWind);
			mainWind.GetDCUCData(isofc_unis,ichan+8);
			dcus.SetdcuconStr(mainWind.main_Getdefstr(0));
			dcus.SetdcuconDat(0,mainWind.main_GetDefint(0));
			dcus.SetdcuconDat(1,mainWind.main_GetDefint(1));
			dcus.DCUDispSub(0);
			re = dcus.ShowDialog();
			if(re == DialogResult.OK) {
				if(dcus.GetdcuconDat(-1) == 0) {
					double v2 = 0.0;
					try {
						v2 = Convert.ToDouble(dcus.GetdcuconStr());
					}catch {}

					int py = dcus.GetdcuconDat(0);
					if(mainWind.GetTempVolt(py,1) == 2) {
						v2 /= mainWind.VoltRengeGet(mainWind.cond_Getsesd(py-isofc_unad*8),2);
						v2 /= 1000.0;
					}

					mainWind.SetLTDCcont(v2,dcus.GetdcuconDat(0),
						dcus.GetdcuconDat(1),isofc_unis,ichan);
				}
			}
			dcus.Dispose();
		}

		/// <summary>
		/// Clears the logger memory after confirmation. A 0 from checksffg117 means failure and
		/// leaves everything unchanged; on success the remaining time is reset and the sync
		/// controls are unlocked.
		/// </summary>
		private void setofcbut10_Click(object sender, System.EventArgs e) {
			int i = 0;
			DialogResult dr = MessageBox.Show("記録データを消去しますか？","",MessageBoxButtons.YesNo);
			if(dr == DialogResult.No) return;
			mainWind.SetLTMClear();	
			i = mainWind.checksffg117(500);
			if(i == 0) {
				MessageBox.Show("メモリーの消去ができません。");
				return;
			}
			isofc_meda = 0;
			setofcbut10.Enabled = false;
			SOCDtimSet();
			setofcchek2.Enabled = true;
			setofcradB1.Enabled = true;
			setofcradB2.Enabled = true;
			setofcradB3.Enabled = true;
			setofcradB4.Enabled = true;
		}

		/// <summary>
		/// The unit being left is saved before isofc_unis changes. isofc_seti is then reset, so the
		/// new unit is sent only if something changes.
		/// </summary>
		private void setofunitrad(int iuni) {
			if(isofc_inif == 1) {
				mainWind.DelayMSec(50);
				SetdataSave();
				isofc_unis = iuni + setofccomB2.SelectedIndex*13;
				SOCDispSub();
				isofc_seti = 0;
			}
		}

		private void setofcradB11_Click(object sender, System.EventArgs e) {
			setofunitrad(0);
		}

		private void setofcradB12_Click(object sender, System.EventArgs e) {
			setofunitrad(1);
		}

		private void setofcradB13_Click(object sender, System.EventArgs e) {
			setofunitrad(2);
		}

		private void setofcradB14_Click(object sender, System.EventArgs e) {
			setofunitrad(3);
		}

		private void setofcradB15_Click(object sender, System.EventArgs e) {
			setofunitrad(4);
		}

		private void setofcradB16_Click(object sender, System.EventArgs e) {
			setofunitrad(5);
		}

		private void setofcradB17_Click(object sender, System.EventArgs e) {
			setofunitrad(6);
		}

		private void setofcradB18_Click(object sender, System.EventArgs e) {
			setofunitrad(7);
		}

		private void setofcradB19_Click(object sender, System.EventArgs e) {
			setofunitrad(8);
		}

		private void setofcradB20_Click(object sender, System.EventArgs e) {
			setofunitrad(9);
		}

		private void setofcradB21_Click(object sender, System.EventArgs e) {
			setofunitrad(10);
		}

		private void setofcradB22_Click(object sender, System.EventArgs e) {
			setofunitrad(11);
		}

		private void setofcradB23_Click(object sender, System.EventArgs e) {
			setofunitrad(12);
		}

		private void setofctexB1_Click(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				TimeDSet ttds = new TimeDSet(datim);
				if(ttds.ShowDialog() == DialogResult.OK) {
					DateTime yuxt = ttds.GetTimedsDat();
					setofctexB1.Text = yuxt.ToString();
				}
				ttds.Dispose();
			}
		}

		/// <summary>
		/// Advances datim even while the text is not updated; the text is skipped while setting the
		/// clock is in progress or while the box has focus.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e) {
			datim = datim.AddSeconds(1);
			if(((isofc_tims & 2) == 0) && (!setofctexB2.Focused)) {
				setofctexB2.Text = datim.ToString();
			}
		}

		/// <summary>
		/// Unlike the start-time box, this replaces datim, so ticking continues from the chosen
		/// time.
		/// </summary>
		private void setofctexB2_Click(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				TimeDSet ttds = new TimeDSet(datim);
				if(ttds.ShowDialog() == DialogResult.OK) {
					datim = ttds.GetTimedsDat();
					setofctexB2.Text = datim.ToString();
				}
				ttds.Dispose();
			}
		}

		/// <summary>
		/// The timer is paused and the text frozen while the clock is sent. An invalid date leaves
		/// i at 0 and shows the error message.
		/// </summary>
		private void setofcbut9_Click(object sender, System.EventArgs e) {
			int[] stime = new int[6];
			int i = 0;
			isofc_tims = 2;
			timer1.Stop();
			for(int i2 = 0; i2 < 6; i2++) stime[i2] = 0;
			if(mainWind.GetTimSttoInt(setofctexB2.Text,ref stime) == 0) {
					try {
					datim = new DateTime(stime[0],stime[1],stime[2],stime[3],stime[4],stime[5]);
					mainWind.SetLTTimer(stime);
					i = mainWind.checksffg117(500);
				} catch {}
			}
			timer1.Start();
			if(i == 0) MessageBox.Show("時計の設定ができません。");
			isofc_tims = 0;
		}

		/// <summary>
		/// Any resistance edit after initialisation makes SetdataSave send the unit.
		/// </summary>
		private void setofctexB21_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB22_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB23_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB24_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB25_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB26_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB27_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		private void setofctexB28_TextChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) isofc_seti = 1;
		}

		/// <summary>
		/// setofcchek11 visibility depends on external sync, so the rows are rebuilt.
		/// </summary>
		private void setofcchek2_CheckedChanged(object sender, System.EventArgs e) {
			
			if(isofc_inif == 1) {
				SOCDispSub();
			}
		}

		/// <summary>
		/// Writes bit 8 immediately; 0xFEFF clears bit 8 and anything above bit 15.
		/// </summary>
		private void setofcchek4_CheckedChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				int islopeb = mainWind.cond_Getlopa(isofc_unis-isofc_unad);
				if(setofcchek4.Checked) islopeb |= 0x100; else islopeb &= 0xFEFF; 
				mainWind.cond_Setlopa(isofc_unis-isofc_unad,islopeb);
				isofc_seti = 1;
			}
		}

		private void setofcchek5_CheckedChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				isofc_seti = 1;
			}
		}

		/// <summary>
		/// Sets or clears the whole low byte at once; SetdataSave later recomputes that byte by
		/// unit type.
		/// </summary>
		private void setofcchek11_CheckedChanged(object sender, System.EventArgs e) {
			if(isofc_inif == 1) {
				int islopeb = mainWind.cond_Getlopa(isofc_unis-isofc_unad);
				if(setofcchek11.Checked) islopeb |= 0xff; else islopeb &= 0xff00; 
				mainWind.cond_Setlopa(isofc_unis-isofc_unad,islopeb);
				isofc_seti = 1;
			}
		}

		/// <summary>
		/// Keeps the same button position on the new rack page and then redraws it; SOCDispSet
		/// falls back to the first enabled unit if that position is empty.
		/// </summary>
		private void setofccomB2_SelectedIndexChanged(object sender, System.EventArgs e) {
			setofunitrad(isofc_unis%13);
			SOCDispSet(1);
		}

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. setofcradB1–B4 have AutoCheck off, OK and Cancel carry dialog results
		/// that close the form, and timer1 ticks every 1000 ms.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.setofcradB23 = new System.Windows.Forms.RadioButton();
			this.setofccomB2 = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.setofcradB22 = new System.Windows.Forms.RadioButton();
			this.setofcradB11 = new System.Windows.Forms.RadioButton();
			this.setofcradB12 = new System.Windows.Forms.RadioButton();
			this.setofcradB21 = new System.Windows.Forms.RadioButton();
			this.setofcradB13 = new System.Windows.Forms.RadioButton();
			this.setofcradB20 = new System.Windows.Forms.RadioButton();
			this.setofcradB14 = new System.Windows.Forms.RadioButton();
			this.setofcradB19 = new System.Windows.Forms.RadioButton();
			this.setofcradB15 = new System.Windows.Forms.RadioButton();
			this.setofcradB16 = new System.Windows.Forms.RadioButton();
			this.setofcradB18 = new System.Windows.Forms.RadioButton();
			this.setofcradB17 = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.setofcradB6 = new System.Windows.Forms.RadioButton();
			this.setofcradB5 = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.setofcbut9 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.setofcchek1 = new System.Windows.Forms.CheckBox();
			this.setofctexB1 = new System.Windows.Forms.TextBox();
			this.setofctexB2 = new System.Windows.Forms.TextBox();
			this.setofcradB3 = new System.Windows.Forms.RadioButton();
			this.setofcradB4 = new System.Windows.Forms.RadioButton();
			this.setofcradB2 = new System.Windows.Forms.RadioButton();
			this.setofcradB1 = new System.Windows.Forms.RadioButton();
			this.setofcchek2 = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.setofcbut10 = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.setofccomB1 = new System.Windows.Forms.ComboBox();
			this.setofcbutCancel = new System.Windows.Forms.Button();
			this.setofcbutOK = new System.Windows.Forms.Button();
			this.setofcdefbut = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.setofcbut12 = new System.Windows.Forms.Button();
			this.setofcbut11 = new System.Windows.Forms.Button();
			this.setofcchek11 = new System.Windows.Forms.CheckBox();
			this.setofcchek4 = new System.Windows.Forms.CheckBox();
			this.setofccomB18 = new System.Windows.Forms.ComboBox();
			this.setofccomB17 = new System.Windows.Forms.ComboBox();
			this.setofccomB16 = new System.Windows.Forms.ComboBox();
			this.setofccomB15 = new System.Windows.Forms.ComboBox();
			this.setofccomB14 = new System.Windows.Forms.ComboBox();
			this.setofccomB13 = new System.Windows.Forms.ComboBox();
			this.setofccomB12 = new System.Windows.Forms.ComboBox();
			this.setofctexB28 = new System.Windows.Forms.TextBox();
			this.setofctexB27 = new System.Windows.Forms.TextBox();
			this.setofctexB26 = new System.Windows.Forms.TextBox();
			this.setofctexB25 = new System.Windows.Forms.TextBox();
			this.setofctexB24 = new System.Windows.Forms.TextBox();
			this.setofctexB23 = new System.Windows.Forms.TextBox();
			this.setofctexB22 = new System.Windows.Forms.TextBox();
			this.setofccomB11 = new System.Windows.Forms.ComboBox();
			this.setofctexB21 = new System.Windows.Forms.TextBox();
			this.setofcbut8 = new System.Windows.Forms.Button();
			this.setofcbut7 = new System.Windows.Forms.Button();
			this.setofcbut6 = new System.Windows.Forms.Button();
			this.setofcbut5 = new System.Windows.Forms.Button();
			this.setofcbut4 = new System.Windows.Forms.Button();
			this.setofcbut3 = new System.Windows.Forms.Button();
			this.setofcbut2 = new System.Windows.Forms.Button();
			this.setofcbut1 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.setofctexB18 = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.setofctexB17 = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.setofctexB16 = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.setofctexB15 = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.setofctexB14 = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.setofctexB13 = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.setofctexB12 = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.setofctexB11 = new System.Windows.Forms.TextBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.setofcchek5 = new System.Windows.Forms.CheckBox();
			this.setodefRdbut = new System.Windows.Forms.Button();
			this.setofcchek7 = new System.Windows.Forms.CheckBox();
			this.groupBox2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.setofcradB23);
			this.groupBox2.Controls.Add(this.setofccomB2);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.setofcradB22);
			this.groupBox2.Controls.Add(this.setofcradB11);
			this.groupBox2.Controls.Add(this.setofcradB12);
			this.groupBox2.Controls.Add(this.setofcradB21);
			this.groupBox2.Controls.Add(this.setofcradB13);
			this.groupBox2.Controls.Add(this.setofcradB20);
			this.groupBox2.Controls.Add(this.setofcradB14);
			this.groupBox2.Controls.Add(this.setofcradB19);
			this.groupBox2.Controls.Add(this.setofcradB15);
			this.groupBox2.Controls.Add(this.setofcradB16);
			this.groupBox2.Controls.Add(this.setofcradB18);
			this.groupBox2.Controls.Add(this.setofcradB17);
			this.groupBox2.Location = new System.Drawing.Point(11, 126);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(543, 73);
			this.groupBox2.TabIndex = 295;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " ラック と ユニットの選択";
			// 
			// setofcradB23
			// 
			this.setofcradB23.AutoSize = true;
			this.setofcradB23.Location = new System.Drawing.Point(500, 48);
			this.setofcradB23.Name = "setofcradB23";
			this.setofcradB23.Size = new System.Drawing.Size(35, 16);
			this.setofcradB23.TabIndex = 323;
			this.setofcradB23.TabStop = true;
			this.setofcradB23.Text = "13";
			this.setofcradB23.UseVisualStyleBackColor = true;
			this.setofcradB23.Click += new System.EventHandler(this.setofcradB23_Click);
			// 
			// setofccomB2
			// 
			this.setofccomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB2.DropDownWidth = 96;
			this.setofccomB2.Items.AddRange(new object[] {
				"ラック１",
				"ラック２"});
			this.setofccomB2.Location = new System.Drawing.Point(191, 17);
			this.setofccomB2.MaxDropDownItems = 20;
			this.setofccomB2.Name = "setofccomB2";
			this.setofccomB2.Size = new System.Drawing.Size(115, 20);
			this.setofccomB2.TabIndex = 325;
			this.setofccomB2.SelectedIndexChanged += new System.EventHandler(this.setofccomB2_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(123, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 12);
			this.label3.TabIndex = 327;
			this.label3.Text = "ラックの選択";
			// 
			// setofcradB22
			// 
			this.setofcradB22.AutoSize = true;
			this.setofcradB22.Location = new System.Drawing.Point(459, 48);
			this.setofcradB22.Name = "setofcradB22";
			this.setofcradB22.Size = new System.Drawing.Size(35, 16);
			this.setofcradB22.TabIndex = 322;
			this.setofcradB22.TabStop = true;
			this.setofcradB22.Text = "12";
			this.setofcradB22.UseVisualStyleBackColor = true;
			this.setofcradB22.Click += new System.EventHandler(this.setofcradB22_Click);
			// 
			// setofcradB11
			// 
			this.setofcradB11.AutoSize = true;
			this.setofcradB11.Location = new System.Drawing.Point(8, 48);
			this.setofcradB11.Name = "setofcradB11";
			this.setofcradB11.Size = new System.Drawing.Size(31, 16);
			this.setofcradB11.TabIndex = 0;
			this.setofcradB11.TabStop = true;
			this.setofcradB11.Text = "１";
			this.setofcradB11.UseVisualStyleBackColor = true;
			this.setofcradB11.Click += new System.EventHandler(this.setofcradB11_Click);
			// 
			// setofcradB12
			// 
			this.setofcradB12.AutoSize = true;
			this.setofcradB12.Location = new System.Drawing.Point(49, 48);
			this.setofcradB12.Name = "setofcradB12";
			this.setofcradB12.Size = new System.Drawing.Size(31, 16);
			this.setofcradB12.TabIndex = 1;
			this.setofcradB12.TabStop = true;
			this.setofcradB12.Text = "２";
			this.setofcradB12.UseVisualStyleBackColor = true;
			this.setofcradB12.Click += new System.EventHandler(this.setofcradB12_Click);
			// 
			// setofcradB21
			// 
			this.setofcradB21.AutoSize = true;
			this.setofcradB21.Location = new System.Drawing.Point(418, 48);
			this.setofcradB21.Name = "setofcradB21";
			this.setofcradB21.Size = new System.Drawing.Size(35, 16);
			this.setofcradB21.TabIndex = 321;
			this.setofcradB21.TabStop = true;
			this.setofcradB21.Text = "11";
			this.setofcradB21.UseVisualStyleBackColor = true;
			this.setofcradB21.Click += new System.EventHandler(this.setofcradB21_Click);
			// 
			// setofcradB13
			// 
			this.setofcradB13.AutoSize = true;
			this.setofcradB13.Location = new System.Drawing.Point(90, 48);
			this.setofcradB13.Name = "setofcradB13";
			this.setofcradB13.Size = new System.Drawing.Size(31, 16);
			this.setofcradB13.TabIndex = 2;
			this.setofcradB13.TabStop = true;
			this.setofcradB13.Text = "３";
			this.setofcradB13.UseVisualStyleBackColor = true;
			this.setofcradB13.Click += new System.EventHandler(this.setofcradB13_Click);
			// 
			// setofcradB20
			// 
			this.setofcradB20.AutoSize = true;
			this.setofcradB20.Location = new System.Drawing.Point(377, 48);
			this.setofcradB20.Name = "setofcradB20";
			this.setofcradB20.Size = new System.Drawing.Size(35, 16);
			this.setofcradB20.TabIndex = 320;
			this.setofcradB20.TabStop = true;
			this.setofcradB20.Text = "10";
			this.setofcradB20.UseVisualStyleBackColor = true;
			this.setofcradB20.Click += new System.EventHandler(this.setofcradB20_Click);
			// 
			// setofcradB14
			// 
			this.setofcradB14.AutoSize = true;
			this.setofcradB14.Location = new System.Drawing.Point(131, 48);
			this.setofcradB14.Name = "setofcradB14";
			this.setofcradB14.Size = new System.Drawing.Size(31, 16);
			this.setofcradB14.TabIndex = 3;
			this.setofcradB14.TabStop = true;
			this.setofcradB14.Text = "４";
			this.setofcradB14.UseVisualStyleBackColor = true;
			this.setofcradB14.Click += new System.EventHandler(this.setofcradB14_Click);
			// 
			// setofcradB19
			// 
			this.setofcradB19.AutoSize = true;
			this.setofcradB19.Location = new System.Drawing.Point(336, 48);
			this.setofcradB19.Name = "setofcradB19";
			this.setofcradB19.Size = new System.Drawing.Size(31, 16);
			this.setofcradB19.TabIndex = 8;
			this.setofcradB19.TabStop = true;
			this.setofcradB19.Text = "９";
			this.setofcradB19.UseVisualStyleBackColor = true;
			this.setofcradB19.Click += new System.EventHandler(this.setofcradB19_Click);
			// 
			// setofcradB15
			// 
			this.setofcradB15.AutoSize = true;
			this.setofcradB15.Location = new System.Drawing.Point(172, 48);
			this.setofcradB15.Name = "setofcradB15";
			this.setofcradB15.Size = new System.Drawing.Size(31, 16);
			this.setofcradB15.TabIndex = 4;
			this.setofcradB15.TabStop = true;
			this.setofcradB15.Text = "５";
			this.setofcradB15.UseVisualStyleBackColor = true;
			this.setofcradB15.Click += new System.EventHandler(this.setofcradB15_Click);
			// 
			// setofcradB16
			// 
			this.setofcradB16.AutoSize = true;
			this.setofcradB16.Location = new System.Drawing.Point(213, 48);
			this.setofcradB16.Name = "setofcradB16";
			this.setofcradB16.Size = new System.Drawing.Size(31, 16);
			this.setofcradB16.TabIndex = 5;
			this.setofcradB16.TabStop = true;
			this.setofcradB16.Text = "６";
			this.setofcradB16.UseVisualStyleBackColor = true;
			this.setofcradB16.Click += new System.EventHandler(this.setofcradB16_Click);
			// 
			// setofcradB18
			// 
			this.setofcradB18.AutoSize = true;
			this.setofcradB18.Location = new System.Drawing.Point(295, 48);
			this.setofcradB18.Name = "setofcradB18";
			this.setofcradB18.Size = new System.Drawing.Size(31, 16);
			this.setofcradB18.TabIndex = 7;
			this.setofcradB18.TabStop = true;
			this.setofcradB18.Text = "８";
			this.setofcradB18.UseVisualStyleBackColor = true;
			this.setofcradB18.Click += new System.EventHandler(this.setofcradB18_Click);
			// 
			// setofcradB17
			// 
			this.setofcradB17.AutoSize = true;
			this.setofcradB17.Location = new System.Drawing.Point(254, 48);
			this.setofcradB17.Name = "setofcradB17";
			this.setofcradB17.Size = new System.Drawing.Size(31, 16);
			this.setofcradB17.TabIndex = 6;
			this.setofcradB17.TabStop = true;
			this.setofcradB17.Text = "７";
			this.setofcradB17.UseVisualStyleBackColor = true;
			this.setofcradB17.Click += new System.EventHandler(this.setofcradB17_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label1);
			this.groupBox6.Controls.Add(this.setofcradB6);
			this.groupBox6.Controls.Add(this.setofcradB5);
			this.groupBox6.Location = new System.Drawing.Point(230, 438);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(322, 38);
			this.groupBox6.TabIndex = 294;
			this.groupBox6.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(81, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "電源周波数";
			// 
			// setofcradB6
			// 
			this.setofcradB6.AutoSize = true;
			this.setofcradB6.Location = new System.Drawing.Point(233, 13);
			this.setofcradB6.Name = "setofcradB6";
			this.setofcradB6.Size = new System.Drawing.Size(54, 16);
			this.setofcradB6.TabIndex = 1;
			this.setofcradB6.TabStop = true;
			this.setofcradB6.Text = "６０Ｈｚ";
			this.setofcradB6.UseVisualStyleBackColor = true;
			this.setofcradB6.Click += new System.EventHandler(this.setofcradB6_Click);
			// 
			// setofcradB5
			// 
			this.setofcradB5.AutoSize = true;
			this.setofcradB5.Location = new System.Drawing.Point(158, 13);
			this.setofcradB5.Name = "setofcradB5";
			this.setofcradB5.Size = new System.Drawing.Size(54, 16);
			this.setofcradB5.TabIndex = 0;
			this.setofcradB5.TabStop = true;
			this.setofcradB5.Text = "５０Ｈｚ";
			this.setofcradB5.UseVisualStyleBackColor = true;
			this.setofcradB5.Click += new System.EventHandler(this.setofcradB5_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.setofcbut9);
			this.groupBox4.Controls.Add(this.label22);
			this.groupBox4.Controls.Add(this.label21);
			this.groupBox4.Controls.Add(this.setofcchek1);
			this.groupBox4.Controls.Add(this.setofctexB1);
			this.groupBox4.Controls.Add(this.setofctexB2);
			this.groupBox4.Location = new System.Drawing.Point(178, 6);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(374, 68);
			this.groupBox4.TabIndex = 293;
			this.groupBox4.TabStop = false;
			// 
			// setofcbut9
			// 
			this.setofcbut9.Location = new System.Drawing.Point(245, 39);
			this.setofcbut9.Name = "setofcbut9";
			this.setofcbut9.Size = new System.Drawing.Size(75, 23);
			this.setofcbut9.TabIndex = 60;
			this.setofcbut9.Text = "時計の設定";
			this.setofcbut9.UseVisualStyleBackColor = true;
			this.setofcbut9.Click += new System.EventHandler(this.setofcbut9_Click);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(50, 22);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(53, 12);
			this.label22.TabIndex = 59;
			this.label22.Text = "開始時間";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(39, 44);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 12);
			this.label21.TabIndex = 58;
			this.label21.Text = "ロガーの時計";
			// 
			// setofcchek1
			// 
			this.setofcchek1.AutoSize = true;
			this.setofcchek1.Location = new System.Drawing.Point(12, 0);
			this.setofcchek1.Name = "setofcchek1";
			this.setofcchek1.Size = new System.Drawing.Size(96, 16);
			this.setofcchek1.TabIndex = 54;
			this.setofcchek1.Text = "開始時間指定";
			this.setofcchek1.UseVisualStyleBackColor = true;
			this.setofcchek1.Click += new System.EventHandler(this.setofcchek1_Click);
			// 
			// setofctexB1
			// 
			this.setofctexB1.Location = new System.Drawing.Point(113, 19);
			this.setofctexB1.Name = "setofctexB1";
			this.setofctexB1.Size = new System.Drawing.Size(126, 19);
			this.setofctexB1.TabIndex = 26;
			this.setofctexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB1.Click += new System.EventHandler(this.setofctexB1_Click);
			// 
			// setofctexB2
			// 
			this.setofctexB2.Location = new System.Drawing.Point(113, 41);
			this.setofctexB2.Name = "setofctexB2";
			this.setofctexB2.Size = new System.Drawing.Size(126, 19);
			this.setofctexB2.TabIndex = 53;
			this.setofctexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB2.Click += new System.EventHandler(this.setofctexB2_Click);
			// 
			// setofcradB3
			// 
			this.setofcradB3.AutoCheck = false;
			this.setofcradB3.AutoSize = true;
			this.setofcradB3.BackColor = System.Drawing.SystemColors.Control;
			this.setofcradB3.Location = new System.Drawing.Point(259, 18);
			this.setofcradB3.Name = "setofcradB3";
			this.setofcradB3.Size = new System.Drawing.Size(79, 16);
			this.setofcradB3.TabIndex = 21;
			this.setofcradB3.TabStop = true;
			this.setofcradB3.Text = "信号Ｌ（↓）";
			this.setofcradB3.UseVisualStyleBackColor = false;
			this.setofcradB3.Click += new System.EventHandler(this.setofcradB3_Click);
			// 
			// setofcradB4
			// 
			this.setofcradB4.AutoCheck = false;
			this.setofcradB4.AutoSize = true;
			this.setofcradB4.Location = new System.Drawing.Point(174, 18);
			this.setofcradB4.Name = "setofcradB4";
			this.setofcradB4.Size = new System.Drawing.Size(80, 16);
			this.setofcradB4.TabIndex = 20;
			this.setofcradB4.TabStop = true;
			this.setofcradB4.Text = "信号Ｈ（↑）";
			this.setofcradB4.UseVisualStyleBackColor = true;
			this.setofcradB4.Click += new System.EventHandler(this.setofcradB4_Click);
			// 
			// setofcradB2
			// 
			this.setofcradB2.AutoCheck = false;
			this.setofcradB2.AutoSize = true;
			this.setofcradB2.Location = new System.Drawing.Point(101, 18);
			this.setofcradB2.Name = "setofcradB2";
			this.setofcradB2.Size = new System.Drawing.Size(58, 16);
			this.setofcradB2.TabIndex = 1;
			this.setofcradB2.TabStop = true;
			this.setofcradB2.Text = "トリガー";
			this.setofcradB2.UseVisualStyleBackColor = true;
			this.setofcradB2.Click += new System.EventHandler(this.setofcradB2_Click);
			// 
			// setofcradB1
			// 
			this.setofcradB1.AutoCheck = false;
			this.setofcradB1.AutoSize = true;
			this.setofcradB1.Location = new System.Drawing.Point(21, 18);
			this.setofcradB1.Name = "setofcradB1";
			this.setofcradB1.Size = new System.Drawing.Size(76, 16);
			this.setofcradB1.TabIndex = 0;
			this.setofcradB1.TabStop = true;
			this.setofcradB1.Text = "レベル同期";
			this.setofcradB1.UseVisualStyleBackColor = true;
			this.setofcradB1.Click += new System.EventHandler(this.setofcradB1_Click);
			// 
			// setofcchek2
			// 
			this.setofcchek2.AutoSize = true;
			this.setofcchek2.Location = new System.Drawing.Point(12, 0);
			this.setofcchek2.Name = "setofcchek2";
			this.setofcchek2.Size = new System.Drawing.Size(96, 16);
			this.setofcchek2.TabIndex = 0;
			this.setofcchek2.Text = "外部同期計測";
			this.setofcchek2.UseVisualStyleBackColor = true;
			this.setofcchek2.CheckedChanged += new System.EventHandler(this.setofcchek2_CheckedChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.setofcbut10);
			this.groupBox3.Controls.Add(this.label2);
			this.groupBox3.Controls.Add(this.setofccomB1);
			this.groupBox3.Location = new System.Drawing.Point(11, 6);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(161, 114);
			this.groupBox3.TabIndex = 289;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = " 計測周期 ０．２秒～２時間";
			// 
			// setofcbut10
			// 
			this.setofcbut10.Location = new System.Drawing.Point(30, 74);
			this.setofcbut10.Name = "setofcbut10";
			this.setofcbut10.Size = new System.Drawing.Size(90, 23);
			this.setofcbut10.TabIndex = 33;
			this.setofcbut10.Text = "メモリー初期化";
			this.setofcbut10.UseVisualStyleBackColor = true;
			this.setofcbut10.Click += new System.EventHandler(this.setofcbut10_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(17, 50);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(0, 12);
			this.label2.TabIndex = 32;
			// 
			// setofccomB1
			// 
			this.setofccomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB1.DropDownWidth = 96;
			this.setofccomB1.Items.AddRange(new object[] {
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
				"\u3000\u3000３分",
				"\u3000\u3000５分",
				"\u3000１０分",
				"\u3000２０分",
				"\u3000３０分",
				"\u3000１時間",
				"\u3000２時間"});
			this.setofccomB1.Location = new System.Drawing.Point(19, 19);
			this.setofccomB1.MaxDropDownItems = 20;
			this.setofccomB1.Name = "setofccomB1";
			this.setofccomB1.Size = new System.Drawing.Size(115, 20);
			this.setofccomB1.TabIndex = 31;
			this.setofccomB1.SelectedIndexChanged += new System.EventHandler(this.setofccomB1_SelectedIndexChanged);
			// 
			// setofcbutCancel
			// 
			this.setofcbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.setofcbutCancel.Location = new System.Drawing.Point(482, 482);
			this.setofcbutCancel.Name = "setofcbutCancel";
			this.setofcbutCancel.Size = new System.Drawing.Size(70, 23);
			this.setofcbutCancel.TabIndex = 291;
			this.setofcbutCancel.Text = "キャンセル";
			// 
			// setofcbutOK
			// 
			this.setofcbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.setofcbutOK.Location = new System.Drawing.Point(375, 482);
			this.setofcbutOK.Name = "setofcbutOK";
			this.setofcbutOK.Size = new System.Drawing.Size(70, 23);
			this.setofcbutOK.TabIndex = 290;
			this.setofcbutOK.Text = "ＯＫ";
			this.setofcbutOK.Click += new System.EventHandler(this.setofcbutOK_Click);
			// 
			// setofcdefbut
			// 
			this.setofcdefbut.Location = new System.Drawing.Point(17, 483);
			this.setofcdefbut.Name = "setofcdefbut";
			this.setofcdefbut.Size = new System.Drawing.Size(40, 20);
			this.setofcdefbut.TabIndex = 292;
			this.setofcdefbut.Text = "記憶";
			this.setofcdefbut.Click += new System.EventHandler(this.setofcdefbut_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setofcchek7);
			this.groupBox1.Controls.Add(this.setofcbut12);
			this.groupBox1.Controls.Add(this.setofcbut11);
			this.groupBox1.Controls.Add(this.setofcchek11);
			this.groupBox1.Controls.Add(this.setofcchek4);
			this.groupBox1.Controls.Add(this.setofccomB18);
			this.groupBox1.Controls.Add(this.setofccomB17);
			this.groupBox1.Controls.Add(this.setofccomB16);
			this.groupBox1.Controls.Add(this.setofccomB15);
			this.groupBox1.Controls.Add(this.setofccomB14);
			this.groupBox1.Controls.Add(this.setofccomB13);
			this.groupBox1.Controls.Add(this.setofccomB12);
			this.groupBox1.Controls.Add(this.setofctexB28);
			this.groupBox1.Controls.Add(this.setofctexB27);
			this.groupBox1.Controls.Add(this.setofctexB26);
			this.groupBox1.Controls.Add(this.setofctexB25);
			this.groupBox1.Controls.Add(this.setofctexB24);
			this.groupBox1.Controls.Add(this.setofctexB23);
			this.groupBox1.Controls.Add(this.setofctexB22);
			this.groupBox1.Controls.Add(this.setofccomB11);
			this.groupBox1.Controls.Add(this.setofctexB21);
			this.groupBox1.Controls.Add(this.setofcbut8);
			this.groupBox1.Controls.Add(this.setofcbut7);
			this.groupBox1.Controls.Add(this.setofcbut6);
			this.groupBox1.Controls.Add(this.setofcbut5);
			this.groupBox1.Controls.Add(this.setofcbut4);
			this.groupBox1.Controls.Add(this.setofcbut3);
			this.groupBox1.Controls.Add(this.setofcbut2);
			this.groupBox1.Controls.Add(this.setofcbut1);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.setofctexB18);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.setofctexB17);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.setofctexB16);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.setofctexB15);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.setofctexB14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.setofctexB13);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.setofctexB12);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.setofctexB11);
			this.groupBox1.Location = new System.Drawing.Point(11, 205);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(541, 231);
			this.groupBox1.TabIndex = 288;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " 温度センサー／電圧平均化の設定 ";
			// 
			// setofcbut12
			// 
			this.setofcbut12.Location = new System.Drawing.Point(412, 62);
			this.setofcbut12.Name = "setofcbut12";
			this.setofcbut12.Size = new System.Drawing.Size(75, 23);
			this.setofcbut12.TabIndex = 297;
			this.setofcbut12.Text = "接点出力２";
			this.setofcbut12.UseVisualStyleBackColor = true;
			this.setofcbut12.Click += new System.EventHandler(this.setofcbut12_Click);
			// 
			// setofcbut11
			// 
			this.setofcbut11.Location = new System.Drawing.Point(412, 39);
			this.setofcbut11.Name = "setofcbut11";
			this.setofcbut11.Size = new System.Drawing.Size(75, 23);
			this.setofcbut11.TabIndex = 296;
			this.setofcbut11.Text = "接点出力１";
			this.setofcbut11.UseVisualStyleBackColor = true;
			this.setofcbut11.Click += new System.EventHandler(this.setofcbut11_Click);
			// 
			// setofcchek11
			// 
			this.setofcchek11.AutoSize = true;
			this.setofcchek11.Location = new System.Drawing.Point(179, 18);
			this.setofcchek11.Name = "setofcchek11";
			this.setofcchek11.Size = new System.Drawing.Size(118, 16);
			this.setofcchek11.TabIndex = 295;
			this.setofcchek11.Text = "電圧の平均化処理";
			this.setofcchek11.UseVisualStyleBackColor = true;
			this.setofcchek11.CheckedChanged += new System.EventHandler(this.setofcchek11_CheckedChanged);
			// 
			// setofcchek4
			// 
			this.setofcchek4.AutoSize = true;
			this.setofcchek4.Location = new System.Drawing.Point(45, 18);
			this.setofcchek4.Name = "setofcchek4";
			this.setofcchek4.Size = new System.Drawing.Size(94, 16);
			this.setofcchek4.TabIndex = 94;
			this.setofcchek4.Text = "低電力で計測";
			this.setofcchek4.UseVisualStyleBackColor = true;
			this.setofcchek4.CheckedChanged += new System.EventHandler(this.setofcchek4_CheckedChanged);
			// 
			// setofccomB18
			// 
			this.setofccomB18.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB18.DropDownWidth = 96;
			this.setofccomB18.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB18.Location = new System.Drawing.Point(75, 202);
			this.setofccomB18.MaxDropDownItems = 20;
			this.setofccomB18.Name = "setofccomB18";
			this.setofccomB18.Size = new System.Drawing.Size(121, 20);
			this.setofccomB18.TabIndex = 84;
			// 
			// setofccomB17
			// 
			this.setofccomB17.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB17.DropDownWidth = 96;
			this.setofccomB17.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB17.Location = new System.Drawing.Point(75, 179);
			this.setofccomB17.MaxDropDownItems = 20;
			this.setofccomB17.Name = "setofccomB17";
			this.setofccomB17.Size = new System.Drawing.Size(121, 20);
			this.setofccomB17.TabIndex = 83;
			// 
			// setofccomB16
			// 
			this.setofccomB16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB16.DropDownWidth = 96;
			this.setofccomB16.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB16.Location = new System.Drawing.Point(75, 156);
			this.setofccomB16.MaxDropDownItems = 20;
			this.setofccomB16.Name = "setofccomB16";
			this.setofccomB16.Size = new System.Drawing.Size(121, 20);
			this.setofccomB16.TabIndex = 82;
			// 
			// setofccomB15
			// 
			this.setofccomB15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB15.DropDownWidth = 96;
			this.setofccomB15.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB15.Location = new System.Drawing.Point(75, 133);
			this.setofccomB15.MaxDropDownItems = 20;
			this.setofccomB15.Name = "setofccomB15";
			this.setofccomB15.Size = new System.Drawing.Size(121, 20);
			this.setofccomB15.TabIndex = 81;
			// 
			// setofccomB14
			// 
			this.setofccomB14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB14.DropDownWidth = 96;
			this.setofccomB14.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB14.Location = new System.Drawing.Point(75, 110);
			this.setofccomB14.MaxDropDownItems = 20;
			this.setofccomB14.Name = "setofccomB14";
			this.setofccomB14.Size = new System.Drawing.Size(121, 20);
			this.setofccomB14.TabIndex = 80;
			// 
			// setofccomB13
			// 
			this.setofccomB13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB13.DropDownWidth = 96;
			this.setofccomB13.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB13.Location = new System.Drawing.Point(75, 87);
			this.setofccomB13.MaxDropDownItems = 20;
			this.setofccomB13.Name = "setofccomB13";
			this.setofccomB13.Size = new System.Drawing.Size(121, 20);
			this.setofccomB13.TabIndex = 79;
			// 
			// setofccomB12
			// 
			this.setofccomB12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB12.DropDownWidth = 96;
			this.setofccomB12.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB12.Location = new System.Drawing.Point(75, 64);
			this.setofccomB12.MaxDropDownItems = 20;
			this.setofccomB12.Name = "setofccomB12";
			this.setofccomB12.Size = new System.Drawing.Size(121, 20);
			this.setofccomB12.TabIndex = 78;
			// 
			// setofctexB28
			// 
			this.setofctexB28.Location = new System.Drawing.Point(430, 202);
			this.setofctexB28.Name = "setofctexB28";
			this.setofctexB28.Size = new System.Drawing.Size(45, 19);
			this.setofctexB28.TabIndex = 77;
			this.setofctexB28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB28.TextChanged += new System.EventHandler(this.setofctexB28_TextChanged);
			// 
			// setofctexB27
			// 
			this.setofctexB27.Location = new System.Drawing.Point(430, 179);
			this.setofctexB27.Name = "setofctexB27";
			this.setofctexB27.Size = new System.Drawing.Size(45, 19);
			this.setofctexB27.TabIndex = 76;
			this.setofctexB27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB27.TextChanged += new System.EventHandler(this.setofctexB27_TextChanged);
			// 
			// setofctexB26
			// 
			this.setofctexB26.Location = new System.Drawing.Point(430, 156);
			this.setofctexB26.Name = "setofctexB26";
			this.setofctexB26.Size = new System.Drawing.Size(45, 19);
			this.setofctexB26.TabIndex = 75;
			this.setofctexB26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB26.TextChanged += new System.EventHandler(this.setofctexB26_TextChanged);
			// 
			// setofctexB25
			// 
			this.setofctexB25.Location = new System.Drawing.Point(430, 133);
			this.setofctexB25.Name = "setofctexB25";
			this.setofctexB25.Size = new System.Drawing.Size(45, 19);
			this.setofctexB25.TabIndex = 74;
			this.setofctexB25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB25.TextChanged += new System.EventHandler(this.setofctexB25_TextChanged);
			// 
			// setofctexB24
			// 
			this.setofctexB24.Location = new System.Drawing.Point(430, 110);
			this.setofctexB24.Name = "setofctexB24";
			this.setofctexB24.Size = new System.Drawing.Size(45, 19);
			this.setofctexB24.TabIndex = 73;
			this.setofctexB24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB24.TextChanged += new System.EventHandler(this.setofctexB24_TextChanged);
			// 
			// setofctexB23
			// 
			this.setofctexB23.Location = new System.Drawing.Point(430, 87);
			this.setofctexB23.Name = "setofctexB23";
			this.setofctexB23.Size = new System.Drawing.Size(45, 19);
			this.setofctexB23.TabIndex = 72;
			this.setofctexB23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB23.TextChanged += new System.EventHandler(this.setofctexB23_TextChanged);
			// 
			// setofctexB22
			// 
			this.setofctexB22.Location = new System.Drawing.Point(430, 64);
			this.setofctexB22.Name = "setofctexB22";
			this.setofctexB22.Size = new System.Drawing.Size(45, 19);
			this.setofctexB22.TabIndex = 71;
			this.setofctexB22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB22.TextChanged += new System.EventHandler(this.setofctexB22_TextChanged);
			// 
			// setofccomB11
			// 
			this.setofccomB11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setofccomB11.DropDownWidth = 96;
			this.setofccomB11.Items.AddRange(new object[] {
				"JIS-B (  0 ～1820℃) ",
				"JIS-R (-50 ～1760℃)",
				"JIS-S (-50 ～1760℃)",
				"JIS-K (-270～1370℃)",
				"JIS-T (-270～ 400℃)",
				"JIS-J (-210～1200℃)",
				"JIS-E (-270～1000℃)",
				"JIS-N (-270～1300℃)",
				"W/Re-1( 0～2320℃)"});
			this.setofccomB11.Location = new System.Drawing.Point(75, 41);
			this.setofccomB11.MaxDropDownItems = 20;
			this.setofccomB11.Name = "setofccomB11";
			this.setofccomB11.Size = new System.Drawing.Size(121, 20);
			this.setofccomB11.TabIndex = 61;
			// 
			// setofctexB21
			// 
			this.setofctexB21.Location = new System.Drawing.Point(430, 41);
			this.setofctexB21.Name = "setofctexB21";
			this.setofctexB21.Size = new System.Drawing.Size(45, 19);
			this.setofctexB21.TabIndex = 70;
			this.setofctexB21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.setofctexB21.TextChanged += new System.EventHandler(this.setofctexB21_TextChanged);
			// 
			// setofcbut8
			// 
			this.setofcbut8.Location = new System.Drawing.Point(320, 200);
			this.setofcbut8.Name = "setofcbut8";
			this.setofcbut8.Size = new System.Drawing.Size(66, 23);
			this.setofcbut8.TabIndex = 59;
			this.setofcbut8.Text = "外部設定";
			this.setofcbut8.UseVisualStyleBackColor = true;
			this.setofcbut8.Click += new System.EventHandler(this.setofcbut8_Click);
			// 
			// setofcbut7
			// 
			this.setofcbut7.Location = new System.Drawing.Point(320, 177);
			this.setofcbut7.Name = "setofcbut7";
			this.setofcbut7.Size = new System.Drawing.Size(66, 23);
			this.setofcbut7.TabIndex = 58;
			this.setofcbut7.Text = "外部設定";
			this.setofcbut7.UseVisualStyleBackColor = true;
			this.setofcbut7.Click += new System.EventHandler(this.setofcbut7_Click);
			// 
			// setofcbut6
			// 
			this.setofcbut6.Location = new System.Drawing.Point(320, 154);
			this.setofcbut6.Name = "setofcbut6";
			this.setofcbut6.Size = new System.Drawing.Size(66, 23);
			this.setofcbut6.TabIndex = 57;
			this.setofcbut6.Text = "外部設定";
			this.setofcbut6.UseVisualStyleBackColor = true;
			this.setofcbut6.Click += new System.EventHandler(this.setofcbut6_Click);
			// 
			// setofcbut5
			// 
			this.setofcbut5.Location = new System.Drawing.Point(320, 131);
			this.setofcbut5.Name = "setofcbut5";
			this.setofcbut5.Size = new System.Drawing.Size(66, 23);
			this.setofcbut5.TabIndex = 56;
			this.setofcbut5.Text = "外部設定";
			this.setofcbut5.UseVisualStyleBackColor = true;
			this.setofcbut5.Click += new System.EventHandler(this.setofcbut5_Click);
			// 
			// setofcbut4
			// 
			this.setofcbut4.Location = new System.Drawing.Point(320, 108);
			this.setofcbut4.Name = "setofcbut4";
			this.setofcbut4.Size = new System.Drawing.Size(66, 23);
			this.setofcbut4.TabIndex = 55;
			this.setofcbut4.Text = "外部設定";
			this.setofcbut4.UseVisualStyleBackColor = true;
			this.setofcbut4.Click += new System.EventHandler(this.setofcbut4_Click);
			// 
			// setofcbut3
			// 
			this.setofcbut3.Location = new System.Drawing.Point(320, 85);
			this.setofcbut3.Name = "setofcbut3";
			this.setofcbut3.Size = new System.Drawing.Size(66, 23);
			this.setofcbut3.TabIndex = 54;
			this.setofcbut3.Text = "外部設定";
			this.setofcbut3.UseVisualStyleBackColor = true;
			this.setofcbut3.Click += new System.EventHandler(this.setofcbut3_Click);
			// 
			// setofcbut2
			// 
			this.setofcbut2.Location = new System.Drawing.Point(320, 62);
			this.setofcbut2.Name = "setofcbut2";
			this.setofcbut2.Size = new System.Drawing.Size(66, 23);
			this.setofcbut2.TabIndex = 53;
			this.setofcbut2.Text = "外部設定";
			this.setofcbut2.UseVisualStyleBackColor = true;
			this.setofcbut2.Click += new System.EventHandler(this.setofcbut2_Click);
			// 
			// setofcbut1
			// 
			this.setofcbut1.Location = new System.Drawing.Point(320, 39);
			this.setofcbut1.Name = "setofcbut1";
			this.setofcbut1.Size = new System.Drawing.Size(66, 23);
			this.setofcbut1.TabIndex = 52;
			this.setofcbut1.Text = "外部設定";
			this.setofcbut1.UseVisualStyleBackColor = true;
			this.setofcbut1.Click += new System.EventHandler(this.setofcbut1_Click);
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(9, 206);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(53, 12);
			this.label18.TabIndex = 51;
			this.label18.Text = "８ｃｈ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(400, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(87, 12);
			this.label5.TabIndex = 69;
			this.label5.Text = "ケーブル抵抗(Ω)";
			// 
			// setofctexB18
			// 
			this.setofctexB18.Location = new System.Drawing.Point(64, 202);
			this.setofctexB18.Name = "setofctexB18";
			this.setofctexB18.ReadOnly = true;
			this.setofctexB18.Size = new System.Drawing.Size(240, 19);
			this.setofctexB18.TabIndex = 49;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(9, 183);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(53, 12);
			this.label17.TabIndex = 48;
			this.label17.Text = "７ｃｈ";
			// 
			// setofctexB17
			// 
			this.setofctexB17.Location = new System.Drawing.Point(64, 179);
			this.setofctexB17.Name = "setofctexB17";
			this.setofctexB17.ReadOnly = true;
			this.setofctexB17.Size = new System.Drawing.Size(240, 19);
			this.setofctexB17.TabIndex = 46;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(9, 160);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(53, 12);
			this.label16.TabIndex = 45;
			this.label16.Text = "６ｃｈ";
			// 
			// setofctexB16
			// 
			this.setofctexB16.Location = new System.Drawing.Point(64, 156);
			this.setofctexB16.Name = "setofctexB16";
			this.setofctexB16.ReadOnly = true;
			this.setofctexB16.Size = new System.Drawing.Size(240, 19);
			this.setofctexB16.TabIndex = 43;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(9, 137);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 12);
			this.label15.TabIndex = 42;
			this.label15.Text = "５ｃｈ";
			// 
			// setofctexB15
			// 
			this.setofctexB15.Location = new System.Drawing.Point(64, 133);
			this.setofctexB15.Name = "setofctexB15";
			this.setofctexB15.ReadOnly = true;
			this.setofctexB15.Size = new System.Drawing.Size(240, 19);
			this.setofctexB15.TabIndex = 40;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(9, 114);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 39;
			this.label14.Text = "４ｃｈ";
			// 
			// setofctexB14
			// 
			this.setofctexB14.Location = new System.Drawing.Point(64, 110);
			this.setofctexB14.Name = "setofctexB14";
			this.setofctexB14.ReadOnly = true;
			this.setofctexB14.Size = new System.Drawing.Size(240, 19);
			this.setofctexB14.TabIndex = 37;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(9, 91);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 36;
			this.label13.Text = "３ｃｈ";
			// 
			// setofctexB13
			// 
			this.setofctexB13.Location = new System.Drawing.Point(64, 87);
			this.setofctexB13.Name = "setofctexB13";
			this.setofctexB13.ReadOnly = true;
			this.setofctexB13.Size = new System.Drawing.Size(240, 19);
			this.setofctexB13.TabIndex = 34;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(9, 68);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 33;
			this.label12.Text = "２ｃｈ";
			// 
			// setofctexB12
			// 
			this.setofctexB12.Location = new System.Drawing.Point(64, 64);
			this.setofctexB12.Name = "setofctexB12";
			this.setofctexB12.ReadOnly = true;
			this.setofctexB12.Size = new System.Drawing.Size(240, 19);
			this.setofctexB12.TabIndex = 31;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(9, 45);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(53, 12);
			this.label11.TabIndex = 30;
			this.label11.Text = "１ｃｈ";
			// 
			// setofctexB11
			// 
			this.setofctexB11.Location = new System.Drawing.Point(64, 41);
			this.setofctexB11.Name = "setofctexB11";
			this.setofctexB11.ReadOnly = true;
			this.setofctexB11.Size = new System.Drawing.Size(240, 19);
			this.setofctexB11.TabIndex = 10;
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.setofcradB3);
			this.groupBox7.Controls.Add(this.setofcchek2);
			this.groupBox7.Controls.Add(this.setofcradB4);
			this.groupBox7.Controls.Add(this.setofcradB1);
			this.groupBox7.Controls.Add(this.setofcradB2);
			this.groupBox7.Location = new System.Drawing.Point(180, 80);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(372, 40);
			this.groupBox7.TabIndex = 297;
			this.groupBox7.TabStop = false;
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.setofcchek5);
			this.groupBox8.Location = new System.Drawing.Point(11, 438);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(211, 38);
			this.groupBox8.TabIndex = 298;
			this.groupBox8.TabStop = false;
			// 
			// setofcchek5
			// 
			this.setofcchek5.AutoSize = true;
			this.setofcchek5.Location = new System.Drawing.Point(18, 13);
			this.setofcchek5.Name = "setofcchek5";
			this.setofcchek5.Size = new System.Drawing.Size(98, 16);
			this.setofcchek5.TabIndex = 296;
			this.setofcchek5.Text = "動作ＬＥＤ点灯";
			this.setofcchek5.UseVisualStyleBackColor = true;
			this.setofcchek5.CheckedChanged += new System.EventHandler(this.setofcchek5_CheckedChanged);
			// 
			// setodefRdbut
			// 
			this.setodefRdbut.Location = new System.Drawing.Point(75, 483);
			this.setodefRdbut.Name = "setodefRdbut";
			this.setodefRdbut.Size = new System.Drawing.Size(40, 20);
			this.setodefRdbut.TabIndex = 299;
			this.setodefRdbut.Text = "呼出";
			this.setodefRdbut.Click += new System.EventHandler(this.setodefRdbut_Click);
			// 
			// setofcchek7
			// 
			this.setofcchek7.AutoSize = true;
			this.setofcchek7.Location = new System.Drawing.Point(314, 18);
			this.setofcchek7.Name = "setofcchek7";
			this.setofcchek7.Size = new System.Drawing.Size(72, 16);
			this.setofcchek7.TabIndex = 304;
			this.setofcchek7.Text = "一括設定";
			this.setofcchek7.UseVisualStyleBackColor = true;
			// 
			// SetofCond
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(561, 511);
			this.Controls.Add(this.setodefRdbut);
			this.Controls.Add(this.groupBox8);
			this.Controls.Add(this.groupBox7);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.setofcbutCancel);
			this.Controls.Add(this.setofcbutOK);
			this.Controls.Add(this.setofcdefbut);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetofCond";
			this.Text = "\u3000計測条件の設定, 機器番号 No.";
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
