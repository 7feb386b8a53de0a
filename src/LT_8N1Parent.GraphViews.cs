/*
 * Opens graph and contour views from their condition dialogs, passes toolbar commands to the
 * active view, sets the average-temperature weighting, and shows the measuring conditions stored
 * in the file header. Each view opener loads defaults or registry values into docdis_*, lets the
 * dialog edit them, and on OK advances that kind's counter, adds the view to viewList and shows
 * it. Helper methods turn recorded or connected channels into range strings for setting dialogs,
 * map grid entries to channels and read free-position files.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// グラフ, 等高線, マーク, 平均温度, グループ, 計測した条件

		//*************************** グラフ表示
		private void graGraphMenuI_Click(object sender, System.EventArgs e)
		{
			int i;
			try{
				// 前回の条件 (デフォルト記録があればそれ)
				if(MaidispReadDef(3) == 0)
				{
					// Ints and strings share indices 0 to 7 here, while the numeric view copies
					// different counts of each.
					for(i=0; i<8; i++)
					{
						docdis_int[i] = defdis_int[i];
						docdis_stri[i] = defdis_stri[i];
					}
				}
				else{
					for(i=0; i<8; i++)
					{
						docdis_int[i] = RegistryCon.RegGetViwNGR(i);
						docdis_stri[i] = RegistryCon.RegGetViNGRSt(i);
					}
				}
				// 印刷の余白
				docdis_int[15] = RegistryCon.RegGetViwNGR(15);
				docdis_int[16] = RegistryCon.RegGetViwNGR(16);
				// The dialog is given the number the new graph will get.
				DispNGRCon page1 = new DispNGRCon(this,0,idiscoun[2]+1,0);
				if((page1.ShowDialog() == DialogResult.OK)&&(page1.GetdisngrDat(-1) == 0))
				{
					for(i=0; i<8; i++)
					{
						docdis_int[i] = page1.GetdisngrDat(i);
						docdis_stri[i] = page1.GetdisngrStr(i);
					}
					// The counter advances only after the dialog is confirmed, so cancelling
					// leaves the numbering unchanged.
					idiscoun[2] ++;
					SetDoc_IniG(idiscoun[2]);
					ViewGraf docuGrph = new ViewGraf(this,idiscoun[2],viewList.Count,0);
					viewList.Add(docuGrph);
					docuGrph.Show();
				}
				page1.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1061: " + lerr.Message);
			}
		}

		private void toolB1GraphBut_Click(object sender, System.EventArgs e)
		{
			graGraphMenuI_Click(sender, e);
		}

		//*************************** 等高線グラフ
		private void graTopogrMenuI_Click(object sender, System.EventArgs e)
		{
			int i;
			try{
				if(MaidispReadDef(4) == 0)
				{
					for(i=0; i<9; i++)
					{
						docdis_int[i] = defdis_int[i];
						docdis_stri[i] = defdis_stri[i];
					}
				}
				else{
					for(i=0; i<9; i++)
					{
						docdis_int[i] = RegistryCon.RegGetViwTOP(i);
						docdis_stri[i] = RegistryCon.RegGetViTOPSt(i);
					}
				}
				DispTopoCon page1 = new DispTopoCon(this,0,0,0);
				if((page1.ShowDialog() == DialogResult.OK)&&(page1.GetDisTopDint(-1) == 0))
				{
					for(i=0; i<9; i++)
					{
						docdis_int[i] = page1.GetDisTopDint(i);
						docdis_stri[i] = page1.GetDisTopStr(i);
					}
					// The topography view opens only when MaiProtekt1 returns 0.
					if(MaiProtekt1() == 0)
					{
						idiscoun[3] ++;
						SetDoc_IniG(idiscoun[3]);
						ViewTopoG docuTopo = new ViewTopoG(this,idiscoun[3],viewList.Count,0);
						viewList.Add(docuTopo);
						docuTopo.Show();
					}
				}
				page1.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1062: " + lerr.Message);
			}
		}

		private void toolB1TopoBut_Click(object sender, System.EventArgs e)
		{
			graTopogrMenuI_Click(sender, e);
		}

		//*************************** アクティブなビューへの要求 (main_sffg[116])
		// 1:複数記録へジャンプ 2:マークジャンプ 3:表示条件 16:印刷
		private void toolBActivCom(int icom)
		{
			// Without an active MDI child the command is dropped.
			if(ActiveMdiChild == null){return;}
			// The command waits in the shared slot 116, and the invalidate makes the active view
			// pick it up when it repaints.
			main_sffg[116] = icom;
			ActiveMdiChild.Invalidate();
		}

		private void gramjpItem_Click(object sender, System.EventArgs e) { toolBActivCom(2); }
		private void toolB1MarkJBut_Click(object sender, System.EventArgs e) { toolBActivCom(2); }
		private void toolB1StartJBut_Click(object sender, System.EventArgs e) { toolBActivCom(1); }
		private void toolB1DisConBut_Click(object sender, System.EventArgs e) { toolBActivCom(3); }
		private void toolB1PrintBut_Click(object sender, System.EventArgs e) { toolBActivCom(16); }

		//*************************** 平均温度の係数
		private void graAvergMenuI_Click(object sender, System.EventArgs e)
		{
			int i;
			try{
				SetDCSpr stdcsp = new SetDCSpr(this,-1,0);
				if(stdcsp.ShowDialog() == DialogResult.OK)
				{
					// Parsing with iuni -1 keeps only positive-signed channel terms.
					Doc_SetIndSS(stdcsp.GetsetdcsStr(),-1);
					// When GetDoc_ArrayC(5) is below 1 the string is rejected and the header is
					// left unchanged.
					if(GetDoc_ArrayC(5) < 1)
					{
						MessageBox.Show("文字列が解釈できません。");
					}
					else{
						doc_Headary[10] = stdcsp.GetsetdcsStr();
						Docum_int[5] = stdcsp.GetsetdcsDat();
						// The divisor is 1 unless bit 256 of the dialog value is set; then it is
						// the sum of the weights, so weights 35, 3, 1 give 39.
						Docum_doub[10] = 1;
						if((Docum_int[5] & 256) != 0)
						{
							Docum_doub[10] = 0;
							i = 0; while(i < doc_arrayl6.Count){ Docum_doub[10] += (double)doc_arrayl6[i]; i++; }
						}
						// The string, flags and divisor are written to the file header before the
						// views redraw.
						FWritd(0,0,0,0,0);
						// 各ビューを再表示
						foreach(Form vf in MdiChildren)
						{
							i = viewList.IndexOf(vf);
							// Child windows not in viewList are still invalidated but have no
							// request slot.
							if(i >= 0) main_sffg[i] = 2;
							vf.Invalidate();
						}
					}
				}
				stdcsp.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1063: " + lerr.Message);
			}
		}

		//*************************** グループ登録
		private void GroupSetMenuI_Click(object sender, System.EventArgs e)
		{
			GroupSetD grpset = new GroupSetD(this);
			grpset.ShowDialog();
			grpset.Dispose();
		}

		//*************************** 計測した条件の表示 (ファイルのヘッダーから)
		private void graMeasuCMenuI_Click(object sender, System.EventArgs e)
		{
			// ma_racknu is saved here and restored at the end, even after an error, because it is
			// recomputed from the file below.
			int i, irak = ma_racknu;
			try{
				Cursor.Current = Cursors.WaitCursor;
				// ユニットの表をヘッダーから戻す (ltGetUnitDa の逆)
				for(i=0; i<144; i++)
				{
					// Every unit entry is reset first, so entries beyond the file's unit count
					// hold reset values.
					sof_kisyu[i] = 0; sof_lopav[i] = 0; sof_koflg[i] = 0xc0; sof_sofvr[i] = 0;
					sof_cabtx[i] = (string)doc_Headary[i+101];
				}
				for(i=0; i<240; i++){ sof_dcjyo[i] = (string)doc_Headary[i+1381]; }
				sof_kisyu[140] = (int)Docum_long[1521];
				// Example: 26 units give 2 racks; 13 units or fewer give 1.
				ma_racknu = (sof_kisyu[140] > 13) ? (sof_kisyu[140] / 13) : 1;
				for(i=0; i<sof_kisyu[140]; i++)
				{
					sof_kisyu[i] = (int)Docum_long[i + 1381];
					sof_lopav[i] = (int)Docum_long[i + 1541];
					sof_koflg[i] = (int)Docum_long[i + 1701];
					sof_sofvr[i] = (int)Docum_long[i + 1861];
				}
				for(i=0; i<1056; i++)
				{
					// Each Docum_long entry holds sof_stait in its high 32 bits and sof_sensd in
					// its low 32 bits.
					sof_stait[i] = (int)(Docum_long[i + 101] >> 32);
					sof_sensd[i] = (int)(Docum_long[i + 101] & 0xffffffff);
				}
				SetofCond SOForm = new SetofCond(this,1);
				SOForm.Text += string.Format("{0:D5}",(T4BytetiInt(Docum_byte,34) & 0x3fff));
				SOForm.SetsetofcStr(1, SetBCDtoTSt(Docum_byte,0));
				SOForm.SetsetofcStr(0, SetBCDtoTSt(Docum_byte,7));
				SOForm.SetsetofcInt(0, Docum_byte[14]);
				SOForm.SetsetofcInt(1, Docum_byte[15]);
				SOForm.SetsetofcInt(2, Docum_byte[16]);
				SOForm.SetsetofcInt(3, T4BytetiInt(Docum_byte,22));
				SOForm.SetsetofcInt(4, T4BytetiInt(Docum_byte,26));
				SOForm.SOCDispSet(0);
				Cursor.Current = Cursors.Default;
				SOForm.ShowDialog();
				SOForm.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1064: " + lerr.Message);
			}
			ma_racknu = irak;
		}

		//*************************** チャンネルの一覧
		// 記録データの温度チャンネル (平均温度の係数設定)
		public string DocGetTemNu()
		{
			ArrayList ali = new ArrayList();
			for(int i=0; i<(Docum_int[3]-1); i++)
			{
				// Recorded position i is channel i + main_ianu, so the display number is taken
				// from that sum.
				if(GetTempVolt(i,1) == 1) ali.Add(DacconvYnc(i + main_ianu));
			}
			return ConvStAreng(ali);
		}

		// 温度チャンネル (doc_arrayl10: 記録データ、校正では接続中のユニット)
		public string DocGetTemNuCon()
		{
			ArrayList ali = new ArrayList();
			for(int i=0; i<doc_arrayl10.Count; i++)
			{
				if((int)doc_arrayl10[i] == 1) ali.Add(DacconvYnc(i + main_ianu));
			}
			return ConvStAreng(ali);
		}

		// ユニット iuni と同じラックにある接続中のチャンネル (ＤＣ係数設定)
		public string DocGetRacNu(int iuni)
		{
			ArrayList ali = new ArrayList();
			// Example: unit 15 is in rack 1, so internal channels 104 to 207 are checked.
			for(int i=(iuni/13)*104; i<(iuni/13+1)*104; i++)
			{
				// Channels below main_ianu are skipped, so the offset index passed to GetTempVolt
				// is never negative.
				if((i >= main_ianu)&&(GetTempVolt(i - main_ianu,0) != 0)) ali.Add(DacconvYnc(i));
			}
			return ConvStAreng(ali);
		}

		// 等高線グラフの格子の inum 番目 (カンマ区切り) のデータ番号を内部番号に, 無い時 -1
		public int DocSetTopIn(string stda, int inum)
		{
			string[] sli = stda.Split(',');
			// A position past the list, or a part that is not a number, gives -1.
			if(inum >= sli.Length){return -1;}
			try{
				return StconvtCh(Convert.ToInt32(sli[inum]));
			}catch{
				return -1;
			}
		}

		// 次のデータ番号 (チャンネル 1～8 の次は次のユニット)
		public int RcChanIncr(int idis)
		{
			// Example: 18 is internal 7; adding one gives 8, shown as 21.
			return DacconvYnc(StconvtCh(idis) + 1);
		}

		// 自由な位置のファイル (.fp8): 個数|0x100000(円), データ番号 int×個数, X,Y float×2×個数
		public int freemontread2(string filn, ArrayList anum, ArrayList axy)
		{
			int ihed = 0;
			try{
				using(BinaryReader br = new BinaryReader(File.OpenRead(filn)))
				{
					ihed = br.ReadInt32();
					anum.Clear();
					axy.Clear();
					// The low 12 bits of the header give the point count. Example: header 0x100005
					// is a circle of 5 points, read as 5 ints and then 10 floats.
					for(int i=0; i<(ihed & 0xfff); i++){ anum.Add(br.ReadInt32()); }
					for(int i=0; i<(ihed & 0xfff)*2; i++){ axy.Add(br.ReadSingle()); }
				}
			}catch(Exception lerr){
				MessageBox.Show("Error1065: " + lerr.Message);
				// 0 is returned after any read error; otherwise the caller gets the whole header,
				// flags included.
				return 0;
			}
			return ihed;
		}
	}
}
