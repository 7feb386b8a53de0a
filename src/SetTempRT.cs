/*
 * Edits the resistance-versus-temperature table of a thermistor channel on the parent window, in
 * one of four modes held in ispr_sele: 0 a listed thermistor picked through setprtcomB1/B5/B2, 1 a
 * table computed from a B constant, 2 a table computed from Steinhart-Hart a, b, c constants, and
 * 3 a typed-in table. The constructor decodes the mode from the channel's sensor code and restores
 * the range and constants from the registry. Only then does it set ispr_inif, so the combo
 * handlers start reacting. Every mode change goes through SPRTDispSet2 to redraw the controls, and
 * every range change goes through TemDispLabel to relabel and clear the 19 table boxes. The parent
 * reads the results with GetsetprtDat, GetsetprtStr and Getsetprtdou after the OK handler runs;
 * the same packed code and strings go to the stored defaults and to .rtt files, and the two load
 * handlers decode them back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace LT_8N1
{
	public partial class SetTempRT : System.Windows.Forms.Form
	{
		//親ウインドウ
		LT_8N1Parent mainWind;

		//temp.cs*****
		int isprt_nflg;
		/// <summary>
		/// Stays 0 while the constructor runs, so the setprtcomB1, B5 and B2 change handlers return
		/// early; it is set to 1 as the constructor's last step.
		/// </summary>
		int ispr_inif;
		/// <summary>
		/// Mode: 0 listed thermistor, 1 B constant, 2 Steinhart-Hart, 3 typed table.
		/// </summary>
		int ispr_sele;
		/// <summary>
		/// isprt_ida1 holds the channel's sensor code and isprt_ida2 the list index of the chosen
		/// thermistor.
		/// </summary>
		int isprt_ida1, isprt_ida2, isprt_iver;
		/// <summary>
		/// Working values shared by bjouconv and Steinhconv and loaded by their buttons: in B mode
		/// doBjou is B, doda1 the reference temperature in kelvin and doda2 the reference
		/// resistance; in Steinhart-Hart mode doBjou, doda1 and doda2 are a, b and c.
		/// </summary>
		double doBjou, doda1, doda2, doda3, dotem,
			dokijr, dopara, dostex;
		string ssprt_kogs;
		//***********


		double []dodnsd = new double[4];
		/// <summary>
		/// Boxes and labels 0-3 are the first four table points; 4-18 hold the up to 15 extra
		/// points chosen in setprtcomB4.
		/// </summary>
		TextBox[] textb = new TextBox[19];
		Label[] labelt = new Label[19];

		public SetTempRT(LT_8N1Parent mainWin, int iacd, int ida2, string stda)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			ispr_inif = 0;
			InitializeComponent();

			mainWind = mainWin;
			SetTempIniSet();
			ssprt_kogs = "";

			// Unit and channel for the title, eight channels per unit, shifted by 56 when the
			// model code is 6; iacd 10 gives unit 2, ch 3, or unit 9, ch 3 with the shift.
			int iaci, isub;
			iaci = iacd;
			if(mainWind.cond_Getkisy(140) ==6) iaci += 56;
			isub = iaci/8 +1;
			iaci %= 8 ;
			iaci += 1;
			this.Text += " " + isub.ToString()+ "Unit  " + iaci.ToString()+ "ch";
			isprt_ida1 = mainWind.cond_Getsesd(iacd);
			isprt_ida2 = mainWind.cond_Getstit(iacd);
			ispr_sele = 0;
			isprt_iver = 0;
			if(mainWind.cond_Getsofvr(iacd/8) >= 1100) isprt_iver = 1;

			try
			{
				// Green on the default save and load buttons marks that MaidispReadDef(7) returned
				// 0, the same result setprtbut4 needs to load defaults.
				if(mainWind.MaidispReadDef(7)==0)
				{
					setprtbut3.BackColor = System.Drawing.Color.LawnGreen;
					setprtbut4.BackColor = System.Drawing.Color.LawnGreen;
				}

				// Bits of the sensor code pick the mode: 0x6040 under mask 0x60C0 is B constant,
				// 0x6080 Steinhart-Hart, and 0x4000 under mask 0xE000 a typed table; any other
				// code leaves mode 0.
				if( ( isprt_ida1 & 0x60C0 ) == 0x6040 ) ispr_sele = 1;
				if( ( isprt_ida1 & 0x60C0 ) == 0x6080 ) ispr_sele = 2;
				if( ( isprt_ida1 & 0xE000 ) == 0x4000 ) ispr_sele = 3;
				comB1ColSet(0);
				SPRTDispSet2();

				// The packed range keeps the setprtcomB3 index in the low byte and the setprtcomB4
				// index in the next byte; in typed-table mode the caller's ida2 replaces the saved
				// value.
				iaci = RegistryCon.GetRegData("SetRTL8N","DpSelect", 0);
				if(ispr_sele ==3) iaci = ida2;
				isub = iaci & 0xff ;
				SPCombSet34(0,isub);
				isub = (iaci & 0xff00) >> 8 ;
				SPCombSet34(1, isub);
				// TemDispLabel clears every box, so the caller's table in stda is copied in only
				// after it.
				TemDispLabel();

				setprttexB1.Text = RegistryCon.GetRegData("SetRTL8N","DpBJyous");
				setprttexB2.Text = RegistryCon.GetRegData("SetRTL8N","DpRefTmp");
				setprttexB3.Text = RegistryCon.GetRegData("SetRTL8N","DpRefReg");
				if(ispr_sele == 3)
				{
					string [] ssdat;
					ssdat = stda.Split(',');
					for(isub =0; isub < ssdat.Length; isub++)
					{
						if (ssdat[isub] == null)
						{
							isub = -1;
							break;
						}
					}
					if(isub != -1)
					{
						// Entries are copied one per box; a 20th entry has no box, throws, and
						// ends in the Error6201 message.
						for(isub =0; isub < ssdat.Length; isub++)
						{
							textb[isub].Text = ssdat[isub];
						}
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("Error6201: " + e.Message);
			}
			ispr_inif = 1;
		}

		void SetTempIniSet()
		{
			textb[0]=setprttexB11;
			textb[1]=setprttexB12;
			textb[2]=setprttexB13;
			textb[3]=setprttexB14;
			textb[4]=setprttexB15;
			textb[5]=setprttexB16;
			textb[6]=setprttexB17;
			textb[7]=setprttexB18;
			textb[8]=setprttexB19;
			textb[9]=setprttexB20;
			textb[10]=setprttexB21;
			textb[11]=setprttexB22;
			textb[12]=setprttexB23;
			textb[13]=setprttexB24;
			textb[14]=setprttexB25;
			textb[15]=setprttexB26;
			textb[16]=setprttexB27;
			textb[17]=setprttexB28;
			textb[18]=setprttexB29;

			labelt[0]=label11;
			labelt[1]=label12;
			labelt[2]=label13;
			labelt[3]=label14;
			labelt[4]=label15;
			labelt[5]=label16;
			labelt[6]=label17;
			labelt[7]=label18;
			labelt[8]=label19;
			labelt[9]=label20;
			labelt[10]=label21;
			labelt[11]=label22;
			labelt[12]=label23;
			labelt[13]=label24;
			labelt[14]=label25;
			labelt[15]=label26;
			labelt[16]=label27;
			labelt[17]=label28;
			labelt[18]=label29;
		}

		/// <summary>
		/// Returns the thermistor list index: the start offset comb2cdan gives for the current
		/// setprtcomB1/B5 choice plus the setprtcomB2 index. An index that reaches its bound, from
		/// comb1indn or from comb2cdan's count, is reset to 0 first.
		/// </summary>
		private int setida2da()
		{
			//１に対する２番目のインデックス
			int isub, iaci;
			isub = comb1indn(setprtcomB1.SelectedIndex);
			setprtcomB5.SelectedIndex = setprtcomB5.SelectedIndex >= isub? 0:setprtcomB5.SelectedIndex;

			//上位の値
			isub = comb2cdan(0, setprtcomB5.SelectedIndex, setprtcomB1.SelectedIndex);
			iaci = comb2cdan(1, setprtcomB5.SelectedIndex, setprtcomB1.SelectedIndex);

			//２に対する３番目のインデックス
			setprtcomB2.SelectedIndex = setprtcomB2.SelectedIndex >= iaci? 0:setprtcomB2.SelectedIndex;

			return isub + setprtcomB2.SelectedIndex;	//上位 + ２番目
		}

		/// <summary>
		/// Refills setprtcomB2 with i2id names from the parent, starting at list position i2st, for
		/// the current setprtcomB1 type.
		/// </summary>
		private void setcomb2Item(int i2st, int i2id)
		{
			setprtcomB2.Items.Clear();
			for(int i =i2st; i< i2st + i2id; i++)
			{
				setprtcomB2.Items.Add(mainWind.setcomb2MItm(i, setprtcomB1.SelectedIndex));
			}
		}

		/// <summary>
		/// Selects a range index, isel 0 for setprtcomB3 (0-35) and 1 for setprtcomB4 (0-15); a
		/// value outside the range, such as 40 for setprtcomB3, becomes 0.
		/// </summary>
		private void SPCombSet34(int isel, int sind)
		{
			int imax=0;
			if(isel==0) imax = 36;
			else imax = 16;
			sind = sind<imax? sind:0;
			sind = sind<0?0:sind;
			if(isel==0)setprtcomB3.SelectedIndex=sind;
			else setprtcomB4.SelectedIndex=sind;
		}

		/// <summary>
		/// indx 0, 1 and 2 set the three constant boxes; other values change nothing.
		/// </summary>
		public void SetsetprtStr(string std, int indx)
		{
			if(indx == 0)setprttexB1.Text = std;
			if(indx == 1)setprttexB2.Text = std;
			if(indx == 2)setprttexB3.Text = std;
		}

		private void TemDispLabel()
		{
			try
			{
				for(int i=0; i < 19; i++)labelt[i].Text ="";
				for(int i=0; i < 19; i++)textb[i].Text ="";
				for(int i=0; i < 19; i++)textb[i].Enabled = false;

				// The start temperature is the setprtcomB3 index times 10 minus 80 °C. Index 10
				// gives labels 20, 30, 40, 50 °C, and a setprtcomB4 index of 3 adds 60, 70, 80 °C.
				// Only those 4 + index boxes are enabled.
				int iax = setprtcomB3.SelectedIndex * 10 - 80;
				for(int i=0; i < 4; i++)
				{
					labelt[i].Text = (iax + i*10).ToString() + "℃";
					textb[i].Enabled = true;
				}
				for(int i=0; i < setprtcomB4.SelectedIndex; i++)
				{
					labelt[i+4].Text = (iax + i*10+40).ToString() + "℃";
					textb[i+4].Enabled = true;
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("Error6204: " + e.Message);
			}
		}

		/// <summary>
		/// Unlike TemDispLabel, this leaves the Enabled state alone, so the labels stay blank until
		/// the range changes.
		/// </summary>
		void rttexclea()
		{
			for(int i=0; i < 19; i++)labelt[i].Text ="";
			for(int i=0; i < 19; i++)textb[i].Text ="";
		}

		//温度センサー用
		private void SPRTDispSet2()
		{
			// Resets every mode-dependent control, then applies ispr_sele: the file buttons and
			// range combos are enabled only in mode 3, and the highlighted button and constant
			// captions are set in modes 1 and 2.
			try
			{
				setprtbut6.Enabled = false;
				setprtbut7.Enabled = false;
				setprtcomB3.Enabled = false;
				setprtcomB4.Enabled = false;
				setprtbut1.BackColor = System.Drawing.SystemColors.Control;
				setprtbut8.BackColor = System.Drawing.SystemColors.Control;
				label5.Text = "";
				label1.Text = "";
				label8.Text = "";
				label9.Text = "";
				setprtcheckB2.Checked = false;

				if(ispr_sele == 3)
				{
					setprtcheckB2.Checked = true;
					setprtbut6.Enabled = true;
					setprtbut7.Enabled = true;
					setprtcomB3.Enabled = true;
					setprtcomB4.Enabled = true;
				}
				if(ispr_sele==1)
				{
					setprtbut1.BackColor = System.Drawing.Color.DeepSkyBlue;
					label1.Text ="Ｂ定数";
					label8.Text ="基準温度(℃)";
					label9.Text ="基準抵抗(Ω)";
					label5.Text ="Ｂ定数から設定";
				}
				if(ispr_sele==2)
				{
					setprtbut8.BackColor = System.Drawing.Color.DeepSkyBlue;
					label1.Text ="ａ定数";
					label8.Text ="     ｂ定数";
					label9.Text ="     ｃ定数";
					label5.Text ="Steinhart-Hartから設定";
				}
				if(ispr_sele==0) label5.Text ="登録済みサーミスタを設定";
			}
			catch(Exception e)
			{
				MessageBox.Show("Error6202: " + e.Message);
			}
		}

		//コメントの受け渡し
		public string GetsetprtStr(int indx)
		{
			// indx 0 joins the three constant boxes with commas; any other index returns the table
			// string kept by the last accepted OK.
			if(indx==0)return(setprttexB1.Text + "," + setprttexB2.Text + "," + setprttexB3.Text);
			return(ssprt_kogs);
		}

		//dateの受け渡し
		public int GetsetprtDat(int indx)
		{
			// indx -1 returns the OK result: 0 accepted, -1 rejected.
			if(indx==-1)return(isprt_nflg);
			
			int iaci=0;
			if(indx==0)
			{
				// indx 0 also overwrites isprt_ida1; in mode 0 it becomes the setprtcomB1 index.
				isprt_ida1 = setprtcomB1.SelectedIndex;
				if(ispr_sele==1) isprt_ida1 = 0x6040;
				if(ispr_sele==2) isprt_ida1 = 0x6080;
				if(ispr_sele==3) isprt_ida1 = 0x4000;
				return(isprt_ida1);
			}

			if(indx==1)
			{
				if(ispr_sele==3)
				{
					iaci = setprtcomB4.SelectedIndex;
					iaci <<=8;
					iaci += setprtcomB3.SelectedIndex;
					return(iaci);
				}
				return(isprt_ida2);
			}

			if(indx==2)
			{
				// indx 2 packs mode<<16 | setprtcomB4<<8 | setprtcomB3; mode 3 with indices 5 and
				// 10 gives 0x3050A, which the load handlers unpack with the same masks.
				iaci = ispr_sele << 8;
				iaci += setprtcomB4.SelectedIndex;
				iaci <<=8;
				iaci += setprtcomB3.SelectedIndex;
				return(iaci);
			}
			return 0;
		}


		public double Getsetprtdou(int indx)
		{
			// Only indices 0-3 exist; any other index throws.
			return(dodnsd[indx]);
		}

		//サーミスタ条件記録
		private void setprtbutOK_Click(object sender, System.EventArgs e)
		{
			// Stays -1 unless every conversion below succeeds and, with the typed-table box
			// checked, SPRTDispGet also returns a table.
			isprt_nflg = -1;
			try
			{
				RegistryCon.SetRegData("SetRTL8N","DpBJyous", setprttexB1.Text);
				RegistryCon.SetRegData("SetRTL8N","DpRefTmp", setprttexB2.Text);
				RegistryCon.SetRegData("SetRTL8N","DpRefReg", setprttexB3.Text);
				// DpSelect gets GetsetprtDat(1), which is the packed range in mode 3 and
				// isprt_ida2 otherwise.
				RegistryCon.SetRegData("SetRTL8N","DpSelect", GetsetprtDat(1));

				if(ispr_sele==1 || ispr_sele==2)
				{
					// Constants are handed back in dodnsd only in modes 1 and 2; a failed
					// conversion jumps to the message with the flag still -1.
					dodnsd[0]= System.Convert.ToDouble(setprttexB1.Text);
					dodnsd[1]= System.Convert.ToDouble(setprttexB2.Text);
					dodnsd[2]= System.Convert.ToDouble(setprttexB3.Text);
					dodnsd[3]= 0.0;
				}

				if(setprtcheckB2.Checked)
				{
					ssprt_kogs=SPRTDispGet(1);
					// A valid table is at least four numbers joined with commas, so a string under
					// three characters means SPRTDispGet rejected it.
					if(ssprt_kogs.Length >= 3)isprt_nflg=0;
				}
				else isprt_nflg=0;
			}
			catch(Exception ex)
			{
				MessageBox.Show("指定した値が正しくありません。" + ex.Message);
			}
		}

		//登録済みサーミスタ選択
		private void setprtcheckB2_Click(object sender, System.EventArgs e)
		{
			ispr_sele = 0;
			if(setprtcheckB2.Checked)ispr_sele = 3;
			SPRTDispSet2();
		}

		//種別コンボ
		private void setprtcomB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any change of type returns to mode 0 and empties the table.
			if(ispr_inif != 1)return;
			ispr_sele = 0;		//ユーザーの場合
			comB1ColSet(1);

			SPRTDispSet2();
			rttexclea();
		}

		//色名コンボ
		private void setprtcomB5_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(ispr_inif != 1)return;
			// As setcomb2Item uses them, comb2cdan with 0 gives the first list position of the
			// chosen group and with 1 its count.
			int indx = comb2cdan(0, setprtcomB5.SelectedIndex, setprtcomB1.SelectedIndex);
			int idnx = comb2cdan(1, setprtcomB5.SelectedIndex, setprtcomB1.SelectedIndex);

			setcomb2Item(indx, idnx);
			// Setting index 0 on the refilled list raises setprtcomB2's handler before setida2da
			// overwrites isprt_ida2 below.
			setprtcomB2.SelectedIndex = 0;

			isprt_ida2 = setida2da();

			ispr_sele = 0;
			SPRTDispSet2();
			rttexclea();
		}

		//コンボ２
		private void setprtcomB2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(ispr_inif != 1)return;
			// The list index is the group's start offset plus the position inside the group.
			isprt_ida2 = comb2cdan(0, setprtcomB5.SelectedIndex, setprtcomB1.SelectedIndex);
			isprt_ida2 += setprtcomB2.SelectedIndex;
			ispr_sele = 0;
			SPRTDispSet2();
			rtsuchitSet();
		}

		//測定温度範囲
		private void setprtcomB3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Range changes skip the ispr_inif guard, so they also relabel while the constructor
			// sets the range.
			TemDispLabel();
		}

		//測定温度範囲
		private void setprtcomB4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TemDispLabel();
		}

		private string bjouconv(double doaddt)
		{
			try
			{
				// Uses the B-parameter model R = R0·exp(B·(1/T − 1/T0)) in kelvin at dotem +
				// doaddt. With B 3435, T0 20 °C, R0 10000 and a setprtcomB3 index of 10, the first
				// point is 293.15 K, the exponent is 0 and the result is "10000.00". Any exception
				// yields "".
				dokijr = (1.0/(dotem+doaddt) - 1.0/doda1) * doBjou;
				dopara = Math.Exp(dokijr) * doda2;
				return(String.Format("{0:F2}", dopara));
			}
			catch
			{	}
			return("");
		}

		//Ｂ定数からテーブル作成
		private void setprtbut1_Click(object sender, System.EventArgs e)
		{
			try
			{
				ispr_sele=1;
				SPRTDispSet2();
				// Computes only when B has at least 2 characters, the reference temperature at
				// least 1 and the reference resistance at least 3; otherwise only the display
				// switches to mode 1.
				if(setprttexB1.Text.Length > 1 && setprttexB2.Text.Length > 0 && setprttexB3.Text.Length > 2)
				{
					doBjou = System.Convert.ToDouble(setprttexB1.Text);
					doda1 = System.Convert.ToDouble(setprttexB2.Text)+273.15;
					doda2 = System.Convert.ToDouble(setprttexB3.Text);
					// The start temperature follows TemDispLabel's rule, in kelvin, and the points
					// take the same 10 °C steps as the labels.
					dotem = 10.0 * setprtcomB3.SelectedIndex - 80.0 + 273.15;
					
					for(int i=0; i < 4; i++)textb[i].Text=bjouconv(10.0*i);
					for(int i=4; i < 19; i++)textb[i].Text="";
					for(int i=0; i < setprtcomB4.SelectedIndex; i++)
							textb[i+4].Text=bjouconv(10.0*i + 40.0);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("指定した値が正しくありません。" + ex.Message);
			}
		}

		//ＢのＳｔｅｉｎｈａｒｔでテーブル化
		private string Steinhconv(double doaddt)
		{
			try
			{
				// Inverts Steinhart-Hart, 1/T = a + b·ln R + c·(ln R)³, for ln R as a depressed
				// cubic: x = (a − 1/T)/c, y = √((b/3c)³ + x²/4), and ln R = ∛(y − x/2) − ∛(y +
				// x/2).
				dokijr=(doBjou - 1.0/(dotem + doaddt))/doda2;
				dostex = Math.Sqrt( Math.Pow(doda1/(3*doda2), 3) + dokijr*dokijr/4.0);
				doda3 = Math.Pow(dostex - dokijr/2.0, 1.0/3.0) - Math.Pow(dostex + dokijr/2.0, 1.0/3.0);
				dopara = Math.Exp(doda3);
				return(String.Format("{0:F2}", dopara));
			}
			catch
			{	}
			return("");
		}

		//Steinhart-Hart ＢのＳｔｅｉｎｈａｒｔでテーブル化
		private void setprtbut8_Click(object sender, System.EventArgs e)
		{
			try
			{
				ispr_sele=2;
				SPRTDispSet2();
				if(setprttexB1.Text.Length > 1 && setprttexB2.Text.Length > 0 && setprttexB3.Text.Length > 2)
				{
					doBjou = System.Convert.ToDouble(setprttexB1.Text);
					// Here the three boxes are a, b and c as typed, with no kelvin shift.
					doda1 = System.Convert.ToDouble(setprttexB2.Text);
					doda2 = System.Convert.ToDouble(setprttexB3.Text);
					dotem = 10.0 * setprtcomB3.SelectedIndex - 80.0 + 273.15;

					for(int i=0; i < 4; i++)textb[i].Text=Steinhconv(10.0*i);
					for(int i=4; i < 19; i++)textb[i].Text="";
					for(int i=0; i < setprtcomB4.SelectedIndex; i++)
						textb[i+4].Text=Steinhconv(10.0*i+40.0);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("指定した値が正しくありません。" + ex.Message);
			}
		}

		//温度センサー用
		private string SPRTDispGet(int ierc)
		{
			// Joins boxes 0 to 3 + setprtcomB4 index with commas. With ierc 1, each value
			// truncated to int must be 100 to 2,100,000 and lower than the one before it, so
			// resistance must fall as temperature rises; the 2140000 start lets the first value
			// pass. Any failure shows a message and returns "".
			string staa="";
			int iaci, ibbk=2140000;
			int iarng =setprtcomB4.SelectedIndex + 4;
			try
			{
				for(int i=0; i< iarng; i++)
				{
					if(ierc==1)
					{
						dopara = System.Convert.ToDouble(textb[i].Text);
						iaci= (int)dopara;
						if(iaci > 2100000 || iaci <100)
						{
							MessageBox.Show("抵抗値は２Ｍ～１００Ωにしてください。");
							return("");
						}
						if(iaci >= ibbk)
						{
							MessageBox.Show("温度に対する抵抗値が逆転しています。");
							return("");
						}
						ibbk=iaci;
					}
					staa+=textb[i].Text;
					if(i < iarng -1)staa+=",";
				}
			}
			catch
			{
				MessageBox.Show("テーブルの抵抗値が変換できません。");
				return("");
			}
			return(staa);
		}

		//デフォルト条件記録
		private void setprtbut3_Click(object sender, System.EventArgs e)
		{
			// Yes and No both delete the stored defaults file first. No only clears the green
			// marks, Yes writes the current settings back and marks them, and Cancel does nothing.
			DialogResult diares=MessageBox.Show("センサーの条件を記憶しますか？",
				"",MessageBoxButtons.YesNoCancel);
			if(diares == DialogResult.No || diares == DialogResult.Yes)
			{
				try
				{
					File.Delete(mainWind.MaiGetFilDef(7));
					if(diares == DialogResult.No)
					{
						setprtbut3.BackColor = System.Drawing.SystemColors.Control;
						setprtbut4.BackColor = System.Drawing.SystemColors.Control;
					}
				}
				catch
				{	}
			}
			if(diares == DialogResult.Yes)
			{
				// Integer slots 0-2 take the type index, GetsetprtDat(1) and the packed code; the
				// string slots take the constants and the unchecked table, and setprtbut4 reads
				// them back in the same order.
				mainWind.main_SetDefint(0,setprtcomB1.SelectedIndex);
				mainWind.main_SetDefint(1,GetsetprtDat(1));
				mainWind.main_SetDefint(2,GetsetprtDat(2));
				mainWind.main_Setdefstr(0,GetsetprtStr(0));
				mainWind.main_Setdefstr(1,SPRTDispGet(0));
				mainWind.MaidispWritDef(7);
				setprtbut3.BackColor = System.Drawing.Color.LawnGreen;
				setprtbut4.BackColor = System.Drawing.Color.LawnGreen;
			}
		}

		//デフォルト条件読出し
		private void setprtbut4_Click(object sender, System.EventArgs e)
		{
			if(mainWind.MaidispReadDef(7)==0)
			{
				int iacb1 =mainWind.main_GetDefint(0);
				iacb1 = iacb1 >= setprtcomB1.Items.Count ? 0: iacb1;
				// Changing the index runs the type handler, which sets mode 0 and empties the
				// table, so the mode is decoded afterwards.
				setprtcomB1.SelectedIndex = iacb1;
				isprt_ida2 =mainWind.main_GetDefint(1);

				comB1ColSet(1);

				iacb1 =mainWind.main_GetDefint(2);
				ispr_sele = (iacb1 & 0xf0000) >> 16;
				SPRTDispSet2();
				// Setting the range combos runs TemDispLabel and clears the boxes, so the stored
				// strings are applied after it.
				int isub = iacb1 & 0xff ;
				SPCombSet34(0,isub);
				isub = (iacb1 & 0xff00) >> 8 ;
				SPCombSet34(1, isub);
				TemDispLabel();

				string [] ssdat;
				int isdat;
				ssdat = mainWind.main_Getdefstr(0).Split(',');
				if(ssdat.Length >= 3)
				{
					setprttexB1.Text=ssdat[0];
					setprttexB2.Text=ssdat[1];
					setprttexB3.Text=ssdat[2];
				}

				ssdat = mainWind.main_Getdefstr(1).Split(',');
				for(isub =0; isub < ssdat.Length; isub++)
				{
					if (ssdat[isub] == null) return;
				}
				// Tables with fewer than three entries are ignored; longer ones fill at most the
				// 19 boxes.
				if(ssdat.Length< 3) return;

				isdat = ssdat.Length > textb.Length ? textb.Length : ssdat.Length;
				for(isub =0; isub < isdat; isub++)textb[isub].Text = ssdat[isub];
			}
		}

		//ＳＰＲＴ設定読出し
		private void setprtbut6_Click(object sender, System.EventArgs e)
		{
			try
			{
				int id=0, icod=0;
				// The last file name and directory come from the registry, falling back to
				// tempdata.rtt and the parent's memo directory.
				string ssfna = RegistryCon.GetRegData("SetRTL8N","SaveFiNa");
				if(ssfna.Length < 1)ssfna="tempdata.rtt";
				
				string ssdefdir = RegistryCon.GetRegData("SetRTL8N","SavDiret");
				if(ssdefdir.Length < 1)ssdefdir = mainWind.main_GetMemoDire();

				OpenFileDialog OpenFileDlg = new OpenFileDialog();
				OpenFileDlg.InitialDirectory = ssdefdir;
				//[ファイルの種類]ボックスに表示する選択肢を取得または設定する
				OpenFileDlg.Filter = "RTT files (*.rtt)|*.rtt|All files (*.*)|*.*";
				OpenFileDlg.FileName = ssfna;

				if (OpenFileDlg.ShowDialog() == DialogResult.OK)
				{
					FileStream infilm = new FileStream(OpenFileDlg.FileName, 
							FileMode.Open, FileAccess.Read);
					BinaryReader bReadm = new BinaryReader(infilm);
					if(infilm.Length >= 4L)	//テストして適正ならば値をセット
					{
						//ファイルの先頭にシークを移動します
						infilm.Seek(0L, SeekOrigin.Begin);
						try
						{
							// Reads the layout setprtbut7 writes: the packed code as an Int32,
							// then the constants string and the table string, each length-prefixed
							// by BinaryWriter. ssfna and ssdefdir are reused to hold the two
							// strings, read errors are ignored, and the table is accepted only
							// with at least four characters.
							icod = bReadm.ReadInt32();
							ssfna = bReadm.ReadString();
							ssdefdir = bReadm.ReadString();
						}
						catch
						{	}
						if(ssdefdir != null)
						if(ssdefdir.Length >= 4)id=1;
					}
					bReadm.Close();
					infilm.Close();

					//表示反映させて条件をセット
					if(id==1)
					{
						// Decodes the file's code with the same masks setprtbut4 uses for the
						// stored packed code.
						ispr_sele = (icod & 0xf0000) >> 16;
						SPRTDispSet2();
						id = icod & 0xff ;
						SPCombSet34(0, id);
						id = (icod & 0xff00) >> 8 ;
						SPCombSet34(1, id);
						TemDispLabel();

						string [] ssdat;
						ssdat = ssfna.Split(',');
						if(ssdat.Length >= 3)
						{
							setprttexB1.Text=ssdat[0];
							setprttexB2.Text=ssdat[1];
							setprttexB3.Text=ssdat[2];
						}

						ssdat = ssdefdir.Split(',');
						bool bnull = false;
						for(id =0; id < ssdat.Length; id++)
						{
							if (ssdat[id] == null)
							{
								bnull = true;
								break;
							}
						}
						if(!bnull && ssdat.Length >=3)
						{
							icod = ssdat.Length > textb.Length ? textb.Length : ssdat.Length;
							for(id =0; id < icod; id++)textb[id].Text = ssdat[id];
							// The name and folder are remembered only after a table of three or
							// more entries loads; the path splits at its last backslash, so
							// C:\data\a.rtt stores a.rtt and C:\data.
							id = OpenFileDlg.FileName.LastIndexOf('\\');
							ssfna = OpenFileDlg.FileName.Remove(0, id+1);
							RegistryCon.SetRegData("SetRTL8N","SaveFiNa", ssfna);
							ssdefdir = OpenFileDlg.FileName.Remove(id, OpenFileDlg.FileName.Length -id);
							RegistryCon.SetRegData("SetRTL8N","SavDiret", ssdefdir);

						}
					}
				}
				OpenFileDlg.Dispose();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error6206: " + ex.Message);
			}
		}

		//ＳＰＲＴ設定記録
		private void setprtbut7_Click(object sender, System.EventArgs e)
		{
			int b=0;
			try
			{
				int isub =0;
				string ssfna, ssdefdir="";
				ssfna=RegistryCon.GetRegData("SetRTL8N","SaveFiNa");

				SaveFileDialog SaveFileDlg = new SaveFileDialog();
				ssdefdir = RegistryCon.GetRegData("SetRTL8N","SavDiret");
				if(ssdefdir.Length<1)ssdefdir = mainWind.main_GetMemoDire();
				SaveFileDlg.InitialDirectory = ssdefdir;
				SaveFileDlg.Filter = "RTT files (*.rtt)|*.rtt|All files (*.*)|*.*";
				SaveFileDlg.FileName = ssfna;
				// The built-in overwrite prompt is off and the Yes/No question below replaces it;
				// No skips both the registry update and the write.
				SaveFileDlg.OverwritePrompt = false;
				if(SaveFileDlg.ShowDialog() == DialogResult.OK)
				{
					bool bwrite = true;
					if(File.Exists(SaveFileDlg.FileName))
					{
						DialogResult overchk = MessageBox.Show
							("既存ファイルに上書きしますか？", "", MessageBoxButtons.YesNo);
						if(overchk == DialogResult.No)
						{
							bwrite = false;
						}
					}
					if(bwrite)
					{
						isub = 1;
						b=SaveFileDlg.FileName.LastIndexOf('\\');
						ssfna = SaveFileDlg.FileName.Remove(0, b+1);
						RegistryCon.SetRegData("SetRTL8N","SaveFiNa", ssfna);
						ssdefdir = SaveFileDlg.FileName.Remove(b, SaveFileDlg.FileName.Length -b);
						RegistryCon.SetRegData("SetRTL8N","SavDiret", ssdefdir);
						ssfna = SaveFileDlg.FileName;
					}
				}
				SaveFileDlg.Dispose();
				if(isub==1)
				{
					//強制的にファイル作製
					FileStream outmemfilm = new FileStream(ssfna,
							FileMode.Create, FileAccess.Write);
					outmemfilm.Close();
					outmemfilm = new FileStream(ssfna,
							FileMode.Open, FileAccess.Write);
					BinaryWriter bwritemm = new BinaryWriter(outmemfilm);
					//ファイルの先頭にシークを移動します
					outmemfilm.Seek(0L, SeekOrigin.Begin);
					// Writes in the order setprtbut6 reads: packed code, constants, table; the
					// table is not range-checked here.
					bwritemm.Write(GetsetprtDat(2));
					bwritemm.Write(GetsetprtStr(0));
					bwritemm.Write(SPRTDispGet(0));
					bwritemm.Close();
					outmemfilm.Close();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error6207: " + ex.Message);
			}
		}

		//comB1とcomB2から上位Add数を返す
		private int comb1indn(int icob1)
		{
			// For each setprtcomB1 index 0-13, gives the bound setida2da uses for the setprtcomB5
			// index; the bound 0 for index 13 forces index 0, and an index outside 0-13 throws.
			int[] iposa={1, 1, 6, 5, 2, 3, 9, 1, 3, 12, 8, 18, 14, 0};
			return(iposa[icob1]);
		}
	}
}
