/*
 * Handles the document side of the main window: opening a .ln8 data file set and saving it under a
 * new name, opening the numeric, grid and text-box views, parsing channel and weighting strings,
 * searching mark lists, building the leading text columns, and storing view conditions for each
 * data file. Every entry point that replaces the document first checks main_sffg[120] and does
 * nothing while it is nonzero. Dialogs and views exchange settings through the shared docdis_*
 * arrays: defaults or registry values are loaded into them, the dialog edits them, and on OK its
 * results are copied back before DocViewOpen creates the view. DocViewOpen adds each view to
 * viewList, and its index there selects its request slot in main_sffg. DocFileOpen closes all
 * views and flushes changed lists with DocArySave, then reloads the header and lists before
 * DocViewRest reopens the recorded views.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// ファイル, 数値表示, グリッド表示, テキストボックス, テキスト変換

		//*************************** ファイル
		private void filOpenMenuI_Click(object sender, System.EventArgs e)
		{
			DocFileSel();
		}

		private void toolB1OpenBut_Click(object sender, System.EventArgs e)
		{
			DocFileSel();
		}

		/// <summary>
		/// The recent-file items keep the full path in Tag. A missing Tag becomes an empty string,
		/// which DocFileOpen rejects because File.Exists fails and the length stays -1.
		/// </summary>
		private void filRefile1MenuI_Click(object sender, System.EventArgs e) { DocFileOpen(filRefile1MenuI.Tag as string ?? ""); }
		private void filRefile2MenuI_Click(object sender, System.EventArgs e) { DocFileOpen(filRefile2MenuI.Tag as string ?? ""); }
		private void filRefile3MenuI_Click(object sender, System.EventArgs e) { DocFileOpen(filRefile3MenuI.Tag as string ?? ""); }
		private void filRefile4MenuI_Click(object sender, System.EventArgs e) { DocFileOpen(filRefile4MenuI.Tag as string ?? ""); }

		/// <summary>
		/// ファイル選択画面で選んだファイルを開く
		/// </summary>
		private void DocFileSel()
		{
			// While main_sffg[120] is nonzero no file is opened, and the same guard appears in
			// DocFileOpen itself.
			if(main_sffg[120] != 0){return;}
			string aaa = "";
			OpenFileDialog Opndat = new OpenFileDialog();
			// The start folder is the one last stored by DocFileOpen or by save-as; when the
			// registry has none, the data folder created by the constructor is used.
			string aaaw = RegistryCon.GetRegData("OpenFL8N","SavDiret");
			if(aaaw.Length < 1){aaaw = mast_Data;}
			Opndat.InitialDirectory = aaaw;
			Opndat.Filter = "LT-200 Data files (*.ln8)|*.ln8||";
			if(Opndat.ShowDialog() == DialogResult.OK)
			{
				aaa = Opndat.FileName;
			}
			Opndat.Dispose();
			// A cancelled dialog leaves aaa empty, so nothing is opened and the current document
			// stays.
			if(aaa.Length > 0){DocFileOpen(aaa);}
		}

		/// <summary>
		/// データファイルを開く。ヘッダーの入らない短いファイルは開かず、前の状態のまま。
		/// </summary>
		/// <param name="filn">ファイル名 (.ln8)</param>
		private void DocFileOpen(string filn)
		{
			try{
				int i;
				if(main_sffg[120] != 0){return;}
				// llen stays -1 for a missing file, so the size check below also rejects paths
				// that do not exist.
				long llen = -1;
				if(File.Exists(filn)){llen = new FileInfo(filn).Length;}
				// FReadd がヘッダーを読む長さ (旧形式のヘッダーの大きさ)
				if(llen < 45312)
				{
					// The message is shown before anything is changed, so the open document and
					// its views stay as they were.
					MessageBox.Show("ＬＴのデータファイルではありません。\n" + filn);
					return;
				}
				// ビューは閉じる時に今のファイルへ表示状態を記録する
				foreach(Form vf in viewList.ToArray())
				{
					// The loop runs over a snapshot from ToArray, so it stays valid even if
					// closing a view changes viewList.
					if(!vf.IsDisposed){vf.Close();}
				}
				viewList.Clear();
				// Only the first 104 view request slots are reset; higher slots such as the busy
				// flag at 120 and the active-view request at 116 keep their values.
				for(i = 0; i < 104; i++){main_sffg[i] = 0;}
				// The per-kind view numbering restarts for the new file.
				for(i = 0; i < 4; i++){idiscoun[i] = 0;}
				// Changed comment and mark lists are written while Docum_savnam still names the
				// old file, so this call must come before the name is replaced.
				DocArySave();

				// From here on every name built from Docum_savnam, such as those from DocdispFil,
				// refers to the new file.
				Docum_savnam = filn;
				// 新しい形式のヘッダーは数値だけで 91392 バイト
				fileke_old = (llen < 91392) ? 1 : 0;
				// Everything below reads Docum_long[1521] and Docum_int[3], so this read must come
				// first.
				FReadd(0,0,0,0,0);
				main_inus = 0;
				main_ianu = 0;
				// When Docum_long[1521] is 6 the first recorded channel is internal number 56,
				// which is unit index 7 (56 / 8); otherwise both start at 0.
				if(Docum_long[1521] == 6)
				{
					main_inus = 7;
					main_ianu = 56;
				}
				// グリッド表示の条件 (DispGrdNum) はユニット数を sof_kisyu[140] から読む
				sof_kisyu[140] = (int)Docum_long[1521];
				doc_arrayl10.Clear();
				// doc_arrayl10 gets one kind per recorded channel (1 temperature, 2 voltage, 0
				// none), Docum_int[3]-1 entries taken from the file's unit table.
				for(i = 0; i < (Docum_int[3]-1); i++){doc_arrayl10.Add(GetTempVolt(i,1));}
				// ALRead はファイルが無いと前のリストをそのまま残す
				ArrayList[] alis = {doc_arrayl0, doc_arrayl1, doc_arrayl2, doc_arrayl3, doc_arrayl4};
				// Each list is emptied before ALRead, so a missing list file gives an empty list
				// instead of the previous document's entries.
				for(i = 0; i < 5; i++)
				{
					alis[i].Clear();
					ALRead(i, alis[i]);
				}
				// The weighting lists 5 and 6 start empty; Doc_SetIndSS refills them when a
				// weighting string is parsed.
				doc_arrayl5.Clear();
				doc_arrayl6.Clear();
				InitDocmSet(0,0);
				// The opened file moves to the top of the recent-file menu (position 0), and any
				// earlier entry for the same path is dropped.
				filItemAdd(filn,0);
				RegistryCon.SetRegData("OpenFL8N","SavDiret",Path.GetDirectoryName(filn));
				Text = "ＬＴ－２００Ｒ\u3000" + GetDocm_FileNa();
				// Enables the menu items and toolbar buttons that need an open document.
				filMenuSet(1);
				// Recorded views are reopened only after the header and all lists are loaded.
				DocViewRest();
			}catch(Exception ex){
				MessageBox.Show("Error1029: " + ex.Message);
			}
		}

		/// <summary>
		/// 変更された複数記録のコメントとマークをファイルに書く
		/// </summary>
		private void DocArySave()
		{
			// docdis_int[201] and [203] mark lists 1-2 and 3-4 as changed. Only a marked pair is
			// written, and both marks are cleared afterwards, so a second call writes nothing.
			if(docdis_int[201] != 0)
			{
				ALWrite(1, doc_arrayl1);
				ALWrite(2, doc_arrayl2);
			}
			if(docdis_int[203] != 0)
			{
				ALWrite(3, doc_arrayl3);
				ALWrite(4, doc_arrayl4);
			}
			docdis_int[201] = 0;
			docdis_int[203] = 0;
		}

		/// <summary>
		/// 画面の自動再構成: ファイルと共に記録されたビューを開き直す
		/// </summary>
		private void DocViewRest()
		{
			// Nothing is reopened unless filGrafrecMenuI is checked.
			if(!filGrafrecMenuI.Checked){return;}
			for(int ikin = 0; ikin < 5; ikin++)
			{
				// For each of the five view kinds, slots 1 to 99 are tried; a slot whose file
				// cannot be read is skipped.
				for(int inum = 1; inum < 100; inum++)
				{
					if(DocdispRead(inum,1,ikin) != 0){continue;}
					// 開いたビューは閉じる時に新しい番号で記録し直す
					File.Delete(DocdispFil(inum,1,ikin));
					DocViewOpen(ikin);
				}
			}
		}

		/// <summary>
		/// docdis_* の条件でビューを開く
		/// </summary>
		/// <param name="ikin">0:数値 1:グリッド 2:グラフ 3:等高線 4:テキストボックス</param>
		private void DocViewOpen(int ikin)
		{
			// vf stays null for an unknown ikin, or for kind 3 when MaiProtekt1 is nonzero, and
			// then no view is added.
			Form vf = null;
			if(ikin == 0)
			{
				idiscoun[0] ++;
				// Each view gets its per-kind number and its future index in viewList, which is
				// the main_sffg slot that main_setEndSet and main_setSetFlg address.
				vf = new ViewText1(this,idiscoun[0],viewList.Count);
			}
			if(ikin == 1)
			{
				idiscoun[1] ++;
				vf = new ViewGrdNum(this,idiscoun[1],viewList.Count,0);
			}
			if(ikin == 2)
			{
				idiscoun[2] ++;
				vf = new ViewGraf(this,idiscoun[2],viewList.Count,0);
			}
			if((ikin == 3) && (MaiProtekt1() == 0))
			{
				idiscoun[3] ++;
				vf = new ViewTopoG(this,idiscoun[3],viewList.Count,0);
			}
			if(ikin == 4)
			{
				idiscoun[3] ++;
				vf = new ViewMatSp(this,idiscoun[3],viewList.Count,0);
			}
			if(vf == null){return;}
			// The view is added after construction, so the viewList.Count passed above equals the
			// view's own index.
			viewList.Add(vf);
			vf.Show();
		}

		/// <summary>
		/// 名前を付けて保存: ファイル一式 (ヘッダー, _eeu, _1.ln8…, リスト, 表示のファイル) を新しい名前に写す
		/// </summary>
		private void filSaveMenuI_Click(object sender, System.EventArgs e)
		{
			// The busy guard also blocks save-as while main_sffg[120] is nonzero.
			if(main_sffg[120] != 0){return;}
			try{
				int i;
				string aaa = "";
				SaveFileDialog Savdat = new SaveFileDialog();
				Savdat.InitialDirectory = Path.GetDirectoryName(Docum_savnam);
				Savdat.Filter = "LT-200 Data files (*.ln8)|*.ln8||";
				if(Savdat.ShowDialog() == DialogResult.OK)
				{
					aaa = Savdat.FileName;
				}
				Savdat.Dispose();
				// Cancelling, or choosing the current file's own name, ends here, so a file set is
				// never copied onto itself.
				if((aaa.Length < 1) || (aaa == Docum_savnam)){return;}
				Cursor.Current = Cursors.WaitCursor;
				// Pending list changes are written to the current file first, so the copies
				// include them.
				DocArySave();
				ArrayList alse = new ArrayList();
				// The old numbered file names are gathered while Docum_savnam still holds the old
				// name; the loop stops at the first number with no file. After the rename,
				// GetFilDD(0, i+1) gives the new names.
				for(i = 1; File.Exists(GetFilDD(0,i)); i++){alse.Add(GetFilDD(0,i));}
				// Copies every file whose name starts with the old full name, so the list and
				// view-condition files named by suffix are carried along.
				DocFilCopy(Docum_savnam, aaa);
				Docum_savnam = aaa;
				// Example: with two old numbered files collected, they are copied to GetFilDD(0,1)
				// and GetFilDD(0,2), now built from the new name.
				for(i = 0; i < alse.Count; i++){DocFilCopy((string)alse[i], GetFilDD(0,i+1));}
				Cursor.Current = Cursors.Default;
				filItemAdd(aaa,0);
				RegistryCon.SetRegData("OpenFL8N","SavDiret",Path.GetDirectoryName(aaa));
				Text = "ＬＴ－２００Ｒ\u3000" + GetDocm_FileNa();
				// ビューのタイトルを更新
				for(i = 0; i < viewList.Count; i++)
				{
					// Request 2 makes each view redraw its title from the new file name on its
					// next paint.
					main_sffg[i] = 2;
					((Form)viewList[i]).Invalidate();
				}
			}catch(Exception ex){
				MessageBox.Show("Error1030: " + ex.Message);
			}
		}

		// sold で始まる名前のファイルを全て snew で始まる名前に写す
		private void DocFilCopy(string sold, string snew)
		{
			string sfol = Path.GetFileName(sold);
			// The pattern sfol + "*" also matches the file itself, so the main file is copied too.
			foreach(string sf in Directory.GetFiles(Path.GetDirectoryName(sold), sfol + "*"))
			{
				// Example: sold C:\d\data.ln8 with a match data.ln8dv101 and snew D:\x\new.ln8
				// gives D:\x\new.ln8dv101. An existing target is overwritten.
				File.Copy(sf, snew + Path.GetFileName(sf).Substring(sfol.Length), true);
			}
		}

		//*************************** ビューを開く
		private void graNumerMenuI_Click(object sender, System.EventArgs e)
		{
			DocNumeOpen();
		}

		private void toolB1NumeBut_Click(object sender, System.EventArgs e)
		{
			DocNumeOpen();
		}

		/// <summary>
		/// 数値表示
		/// </summary>
		private void DocNumeOpen()
		{
			try{
				int i;
				int fled = 0;
				if(main_sffg[120] != 0){return;}
				// A readable default file (index 1) supplies the starting values; otherwise the
				// values last stored in the registry are used.
				if(MaidispReadDef(1) == 0)
				{
					for(i = 0; i < 8; i++){docdis_int[i] = defdis_int[i];}
					for(i = 0; i < 3; i++){docdis_stri[i] = defdis_stri[i];}
				}
				else{
					for(i = 0; i < 8; i++){docdis_int[i] = RegistryCon.RegGetViewT1(i);}
					for(i = 0; i < 3; i++){docdis_stri[i] = RegistryCon.RegGetViwT1St(i);}
				}
				// DispNumCon(iifg 0) は docdis_* から読む
				DispNumCon disnum = new DispNumCon(this,0,0);
				// The result is taken only when GetdisnumDat(-1) is also 0; any other value is
				// treated like Cancel.
				if((disnum.ShowDialog() == DialogResult.OK) && (disnum.GetdisnumDat(-1) == 0))
				{
					for(i = 0; i < 8; i++){docdis_int[i] = disnum.GetdisnumDat(i);}
					for(i = 0; i < 3; i++){docdis_stri[i] = disnum.GetdisnumStr(i);}
					fled = 1;
				}
				disnum.Dispose();
				if(fled == 0){return;}
				// SetDoc_IniG receives the number the new child window will have among the MDI
				// children.
				SetDoc_IniG(MdiChildren.Length + 1);
				DocViewOpen(0);
			}catch(Exception ex){
				MessageBox.Show("Error1031: " + ex.Message);
			}
		}

		private void graGridNMenuI_Click(object sender, System.EventArgs e)
		{
			DocGridOpen();
		}

		private void toolB1GridNBut_Click(object sender, System.EventArgs e)
		{
			DocGridOpen();
		}

		/// <summary>
		/// 数値をグリッド表示
		/// </summary>
		private void DocGridOpen()
		{
			try{
				int i;
				int fled = 0;
				if(main_sffg[120] != 0){return;}
				if(MaidispReadDef(2) == 0)
				{
					for(i = 0; i < 9; i++){docdis_int[i] = defdis_int[i];}
					for(i = 0; i < 7; i++){docdis_stri[i] = defdis_stri[i];}
					// The 2560 grid values come from the default file, or are zeroed when there is
					// none.
					for(i = 0; i < 2560; i++){docdis_doub[i] = defdis_doub[i];}
				}
				else{
					for(i = 0; i < 9; i++){docdis_int[i] = RegistryCon.RegGetViewGRN(i);}
					for(i = 0; i < 7; i++){docdis_stri[i] = RegistryCon.RegGetViwGRNSt(i);}
					for(i = 0; i < 2560; i++){docdis_doub[i] = 0;}
				}
				// docdis_stri[1] is set to "0" whatever the default file or registry held.
				docdis_stri[1] = "0";
				// DispGrdNum(iifg 0) は docdis_* から読む
				DispGrdNum dgrdnu = new DispGrdNum(this,0,0,0);
				if((dgrdnu.ShowDialog() == DialogResult.OK) && (dgrdnu.GetdgrdnuDat(-1) == 0))
				{
					for(i = 0; i < 9; i++){docdis_int[i] = dgrdnu.GetdgrdnuDat(i);}
					for(i = 0; i < 7; i++){docdis_stri[i] = dgrdnu.GetdgrdnuStr(i);}
					for(i = 0; i < 2560; i++){docdis_doub[i] = dgrdnu.GetdgrdnDoub(i);}
					fled = 1;
				}
				dgrdnu.Dispose();
				if(fled == 0){return;}
				SetDoc_IniG(MdiChildren.Length + 1);
				DocViewOpen(1);
			}catch(Exception ex){
				MessageBox.Show("Error1032: " + ex.Message);
			}
		}

		/// <summary>
		/// テキストボックス
		/// </summary>
		private void graTextBoxMenuI_Click(object sender, System.EventArgs e)
		{
			try{
				int i;
				int fled = 0;
				if(main_sffg[120] != 0){return;}
				if(MaidispReadDef(5) == 0)
				{
					for(i = 0; i < 2; i++){docdis_int[i] = defdis_int[i];}
					for(i = 0; i < 4; i++){docdis_stri[i] = defdis_stri[i];}
				}
				else{
					for(i = 0; i < 2; i++){docdis_int[i] = RegistryCon.RegGetViwIMS(i);}
					for(i = 0; i < 4; i++){docdis_stri[i] = RegistryCon.RegGetViIMSSt(i);}
				}
				DispStrInD imsd = new DispStrInD(this,0,0);
				// Unlike the other dialogs, DispStrInD receives its values through setters and
				// IMSDispSet before it is shown.
				for(i = 0; i < 2; i++){imsd.SetdisimsInt(i, docdis_int[i]);}
				for(i = 0; i < 4; i++){imsd.SetdisimsStr(i, docdis_stri[i]);}
				imsd.IMSDispSet();
				if((imsd.ShowDialog() == DialogResult.OK) && (imsd.GetdisimsDat(-1) == 0))
				{
					for(i = 0; i < 2; i++){docdis_int[i] = imsd.GetdisimsDat(i);}
					for(i = 0; i < 4; i++){docdis_stri[i] = imsd.GetdisimsStr(i);}
					fled = 1;
				}
				imsd.Dispose();
				if(fled == 0){return;}
				// リアルタイムと同じく親の右下に 526×345 で置く
				docdis_int[10] = main_GetCliSize().Height - 355;
				docdis_int[11] = main_GetCliSize().Width - 536;
				docdis_int[12] = 526;
				docdis_int[13] = 345;
				docdis_int[14] = 0;
				DocViewOpen(4);
			}catch(Exception ex){
				MessageBox.Show("Error1033: " + ex.Message);
			}
		}

		//*************************** チャンネルの指定 ("11-18,21,3999")
		/// <summary>
		/// チャンネル指定の文字列を表示番号の並びにする。範囲 a-b はチャンネルとして正しい番号だけ、
		/// 単独の番号はそのまま (平均温度 3999 など)。読めない項目は除く。
		/// </summary>
		private ArrayList DocChanList(string stda)
		{
			ArrayList alis = new ArrayList();
			// Null input gives an empty list.
			if(stda == null){return alis;}
			// Line breaks act like commas; spaces, tabs and ideographic spaces go to DocstTrimAll
			// to be stripped, so "11 - 13" on one line and 21 on the next become "11-13,21".
			stda = DocstTrimAll(stda.Replace('\r', ',').Replace('\n', ','), ' ', '\t', '\u3000');
			foreach(string sw in stda.Split(','))
			{
				// A part that does not convert, such as "a-3" or "-5" (empty left side), throws
				// and is skipped without affecting the other parts.
				try{
					int i = sw.IndexOf('-');
					if(i < 0)
					{
						// A single number is kept without any check, so 3999 passes even though
						// StconvtCh gives -1 for it.
						if(sw.Length > 0){alis.Add(Convert.ToInt32(sw));}
						continue;
					}
					// Example: "17-22" walks 17 to 22 and keeps 17, 18, 21 and 22, because 19 and
					// 20 have channel digit 9 or 0 and StconvtCh gives -1.
					int ist = Convert.ToInt32(sw.Remove(i));
					int ien = Convert.ToInt32(sw.Substring(i + 1));
					// A reversed range such as 22-17 adds nothing.
					for(; ist <= ien; ist++)
					{
						if(StconvtCh(ist) >= 0){alis.Add(ist);}
					}
				}catch{}
			}
			return alis;
		}

		/// <summary>
		/// 指定されたチャンネルの数
		/// </summary>
		public int DocSetInMaCh(string stda)
		{
			// Counts entries after range expansion, so "11-18,21" gives 9.
			return DocChanList(stda).Count;
		}

		/// <summary>
		/// 指定の inum 番目 (0から) のチャンネル。isel 0:表示番号 1:内部番号 (チャンネルでなければ -1)。
		/// 指定の終わりから先は -1。
		/// </summary>
		public int DocSetIndIn(string stda, int inum, int isel)
		{
			ArrayList alis = DocChanList(stda);
			if((inum < 0) || (inum >= alis.Count)){return -1;}
			if(isel == 0){return (int)alis[inum];}
			// For a single number that is not a channel, such as 3999, this gives -1.
			return StconvtCh((int)alis[inum]);
		}

		/// <summary>
		/// 内部番号のチャンネルがファイルにあるか。1:ある 0:無い (飛ばす) -1:チャンネルでない
		/// </summary>
		public int DocGetKobisI(int ichn)
		{
			if(ichn < 0){return -1;}
			// irel is the channel's position in a data record; channels before the first recorded
			// one or past the Docum_int[3]-1 recorded channels count as absent.
			int irel = ichn - main_ianu;
			if((irel < 0) || (irel >= (Docum_int[3]-1))){return 0;}
			// A unit whose entry in the file's unit table is 0 counts as absent.
			if(GetKisuNum(ichn) == 0){return 0;}
			return 1;
		}

		/// <summary>
		/// 表示番号の並びを範囲の文字列 ("11-18,21,3999") にする
		/// </summary>
		public string ConvStAreng(ArrayList alis)
		{
			string stda = "";
			int i = 0;
			while(i < alis.Count)
			{
				// Example: 11 to 18, 21, 22, 35 becomes "11-18,21-22,35"; after 18 the expected
				// next number is 21 because channel digits run from 1 to 8.
				int ist = (int)alis[i];
				int ien = ist;
				// 続く番号 (18 の次は 21)
				while((i + 1 < alis.Count) && ((int)alis[i + 1] == (((ien % 10) == 8) ? ((ien / 10) + 1) * 10 + 1 : ien + 1)))
				{
					i++;
					ien = (int)alis[i];
				}
				if(stda.Length > 0){stda += ",";}
				stda += ist.ToString();
				// A run of one number is written without a dash.
				if(ien != ist){stda += "-" + ien.ToString();}
				i++;
			}
			return stda;
		}

		/// <summary>
		/// チャンネル指定を (内部番号, 1:温度 2:電圧) の組にする。isel 0:doc_arrayl8 1:doc_arrayl9。
		/// itmp 1 は接続しているユニットの温度チャンネルだけ (校正)、0 はファイルにあるチャンネル。
		/// </summary>
		public void Doc_SetTraSS(string stda, int itmp, int isel)
		{
			// The chosen list holds pairs: an even index is the internal channel number and the
			// next odd index its kind.
			ArrayList alis = (isel == 1) ? doc_arrayl9 : doc_arrayl8;
			alis.Clear();
			foreach(int idis in DocChanList(stda))
			{
				int ichn = StconvtCh(idis);
				if(ichn < 0){continue;}
				int ikin;
				if(itmp == 1)
				{
					// With itmp 1 only temperature channels of the connected units (sof_kisyu) are
					// kept, whether or not the file recorded them.
					ikin = GetTempVolt(ichn,0);
					if(ikin != 1){continue;}
				}
				else{
					// With itmp 0 the channel must be in the file, and its kind comes from the
					// file's unit table.
					if(DocGetKobisI(ichn) <= 0){continue;}
					ikin = GetTempVolt(ichn,1);
				}
				alis.Add(ichn);
				alis.Add(ikin);
			}
		}

		/// <summary>
		/// 重み付けの式 ("+35D34+3.0D21+D22-20.5") を doc_arrayl5 (内部番号、定数は -1) と doc_arrayl6 (重み) にする。
		/// iuni -1 は平均温度 (定数と負の重みは無視)、0以上はそのユニットのＤＣ出力。読めない式はリストを空にする。
		/// </summary>
		public void Doc_SetIndSS(string stda, int iuni)
		{
			doc_arrayl5.Clear();
			doc_arrayl6.Clear();
			if(stda == null){return;}
			// Upper-casing lets both d and D mark a channel.
			string st = DocstTrimAll(stda.ToUpper(), ' ', '\t', '\u3000');
			int i = 0, j;
			try{
				while(i < st.Length)
				{
					double dsg = 1;
					if(st[i] == '+'){i++;}
					else if(st[i] == '-'){dsg = -1; i++;}
					// j scans the weight's digits; an empty weight means 1, so "+D22" has weight
					// 1.
					for(j = i; (j < st.Length) && (char.IsDigit(st[j]) || st[j] == '.'); j++){}
					double dwe = (j > i) ? Convert.ToDouble(st.Substring(i, j - i)) : 1.0;
					int ichn = -1;
					if((j < st.Length) && (st[j] == 'D'))
					{
						i = j + 1;
						for(j = i; (j < st.Length) && char.IsDigit(st[j]); j++){}
						// An empty number after D makes Convert.ToInt32 throw, which empties both
						// lists.
						ichn = StconvtCh(Convert.ToInt32(st.Substring(i, j - i)));
						if(ichn < 0){throw new FormatException();}
					}
					else if(j == i){throw new FormatException();}
					i = j;
					// Example "+35D34+3.0D21+D22-20.5" gives internal channels 19, 8, 9 with
					// weights 35, 3, 1. The constant -20.5 (channel -1) is kept only when iuni is
					// 0 or more.
					if((iuni < 0) && ((ichn < 0) || (dsg < 0))){continue;}
					doc_arrayl5.Add(ichn);
					doc_arrayl6.Add(dsg * dwe);
				}
			}catch{
				doc_arrayl5.Clear();
				doc_arrayl6.Clear();
			}
		}

		/// <summary>
		/// 平均温度: 重み付きの和を Docum_doub[10] (重みの合計 又は 1) で割る。
		/// iofs は m_readbf の行の先頭、-1 はリアルタイムの m_doubbf。
		/// </summary>
		public double Doc_AveageC(int iofs)
		{
			double dsum = 0;
			for(int i = 0; i < doc_arrayl5.Count; i++)
			{
				// Constant terms (channel -1) give a negative irel and are skipped, so only
				// channel terms add to the sum.
				int irel = (int)doc_arrayl5[i] - main_ianu;
				if((irel < 0) || (irel >= (Docum_int[3]-1))){continue;}
				// A file row has its time at m_readbf[iofs] and its channel values from iofs+1,
				// while the realtime buffer m_doubbf starts directly with values.
				double dda = (iofs < 0) ? m_doubbf[irel] : m_readbf[iofs + irel + 1];
				dsum += (double)doc_arrayl6[i] * dda;
			}
			// Example: weights 35, 3, 1 with Docum_doub[10] 39 and readings 20, 30, 40 give
			// (700+90+40)/39 ≈ 21.28.
			if(Docum_doub[10] != 0){dsum /= Docum_doub[10];}
			return dsum;
		}

		//*************************** マーク
		/// <summary>
		/// doc_arrayl3 (先頭と最後は0と最終データの番兵) で lpoi 以後の最初のマークの番号。
		/// ista から探し始める。無ければ個数、リストが空なら -1。
		/// </summary>
		public int DocMakSearM(long lpoi, int ista)
		{
			return DocSearSub(doc_arrayl3, lpoi, ista);
		}

		/// <summary>
		/// DocMakSearM と同じく複数記録の境界 (doc_arrayl1) で探す
		/// </summary>
		public int DocTmiSearM(long lpoi, int ista)
		{
			return DocSearSub(doc_arrayl1, lpoi, ista);
		}

		private int DocSearSub(ArrayList alis, long lpoi, int ista)
		{
			if(alis.Count < 1){return -1;}
			// Index 0 is the leading sentinel, so the start is kept between 1 and Count.
			int i = (ista < 1) ? 1 : ista;
			if(i > alis.Count){i = alis.Count;}
			// Steps back while the previous entry is still at or past lpoi, then forward past
			// entries below lpoi; for an ascending list this gives the first index whose value is
			// at least lpoi.
			while((i > 1) && ((long)alis[i - 1] >= lpoi)){i--;}
			while((i < alis.Count) && ((long)alis[i] < lpoi)){i++;}
			// Example: list 0,100,250,900 with lpoi 250 and ista 3 gives 2; lpoi 1000 gives 4, the
			// count.
			return i;
		}

		//*************************** テキスト変換
		/// <summary>
		/// テキストの先頭に付ける列の見出し (区切りまで)。
		/// iadd 0:無し 1:変換数 2:データ数 3:秒 4:分 5:時間 6:日 7:計測時刻 8:変換数＋時刻
		/// </summary>
		public string GetTxAddTx(int iadd, int icsv)
		{
			string stda = "";
			if((iadd == 1) || (iadd == 8)){stda += "変換数" + GetCsvTabS(icsv);}
			// Headings for the time units come from the registry unit names, with full- and
			// half-width spaces trimmed.
			if((iadd >= 2) && (iadd <= 6)){stda += RegistryCon.RegGetTimUni(iadd - 2, 0).Trim('\u3000', ' ') + GetCsvTabS(icsv);}
			if((iadd == 7) || (iadd == 8))
			{
				// CSV の時刻は日付と時刻の２列 (Doc_TimDob の itse 1)
				if(icsv != 0){stda += "日付" + GetCsvTabS(icsv);}
				stda += "計測時刻" + GetCsvTabS(icsv);
			}
			return stda;
		}

		/// <summary>
		/// テキストの１行の先頭の列 (区切りまで)。m_readbf[iofs] がその行の時間。
		/// </summary>
		/// <param name="icsv">0:タブ 1:CSV</param>
		/// <param name="iadd">GetTxAddTx と同じ</param>
		/// <param name="iofs">m_readbf の行の先頭</param>
		/// <param name="lpoi">データの番号</param>
		/// <param name="lcnt">変換した数</param>
		public string DocDaTimeSt(int icsv, int iadd, int iofs, long lpoi, long lcnt)
		{
			string stda = "";
			if((iadd == 1) || (iadd == 8)){stda += lcnt.ToString() + GetCsvTabS(icsv);}
			if(iadd == 2){stda += lpoi.ToString() + GetCsvTabS(icsv);}
			// Elapsed time is formatted from the row's time value in unit iadd-2 (1 for seconds up
			// to 4 for days).
			if((iadd >= 3) && (iadd <= 6)){stda += Doc_TimDob(lpoi, m_readbf[iofs], iadd - 2, 0).Trim() + GetCsvTabS(icsv);}
			// Calendar time uses format 5. For CSV the last argument 1 selects the two-column date
			// and time form that matches the heading.
			if((iadd == 7) || (iadd == 8)){stda += Doc_TimDob(lpoi, m_readbf[iofs], 5, (icsv != 0) ? 1 : 0) + GetCsvTabS(icsv);}
			return stda;
		}

		//*************************** 表示条件の記録
		/// <summary>
		/// 表示条件のファイル (データファイル毎)。isel 0:条件記憶 inum (1～10, 11はリアルタイム)、
		/// 1:ビュー inum の表示状態。ikin 0:数値 1:グリッド 2:グラフ 3:等高線 4:テキストボックス
		/// </summary>
		private string DocdispFil(int inum, int isel, int ikin)
		{
			// Example: file C:\d\a.ln8 with inum 3, isel 1 and ikin 2 gives C:\d\a.ln8dv203.
			return Docum_savnam + ((isel == 0) ? "dk" : "dv") + ikin.ToString() + String.Format("{0:D2}", inum);
		}

		/// <summary>
		/// 表示条件を docdis_int[0..19], docdis_stri[0..9] (グリッドは docdis_doub も) に読む。0:読めた
		/// </summary>
		public int DocdispRead(int inum, int isel, int ikin)
		{
			int i;
			try{
				using(BinaryReader br = new BinaryReader(File.OpenRead(DocdispFil(inum, isel, ikin))))
				{
					// The layout is fixed: 20 ints, 10 length-prefixed strings, then 2560 doubles
					// for grid views only; DocdispWrit writes the same order.
					for(i = 0; i < 20; i++){docdis_int[i] = br.ReadInt32();}
					for(i = 0; i < 10; i++){docdis_stri[i] = br.ReadString();}
					if(ikin == 1)
					{
						for(i = 0; i < 2560; i++){docdis_doub[i] = br.ReadDouble();}
					}
				}
				return 0;
			}catch{
			}
			// -1 is returned for a missing or short file, and docdis_* may then be partly
			// overwritten.
			return -1;
		}

		/// <summary>
		/// DocdispRead で読む表示条件を記録する
		/// </summary>
		public void DocdispWrit(int inum, int isel, int ikin)
		{
			int i;
			try{
				using(BinaryWriter bw = new BinaryWriter(File.Create(DocdispFil(inum, isel, ikin))))
				{
					for(i = 0; i < 20; i++){bw.Write(docdis_int[i]);}
					// Null strings are stored as empty ones because BinaryWriter cannot write
					// null.
					for(i = 0; i < 10; i++){bw.Write(docdis_stri[i] ?? "");}
					if(ikin == 1)
					{
						for(i = 0; i < 2560; i++){bw.Write(docdis_doub[i]);}
					}
				}
			}catch(Exception ex){
				MessageBox.Show("Error1036: " + ex.Message);
			}
		}

		/// <summary>
		/// 記録してある条件記憶 1～10 の番号 ("1,3-5" 又は "なし")
		/// </summary>
		public string Docdiskizon(int ikin)
		{
			int[] ista = new int[3];
			string stda = "";
			int i;
			// Example: slots 1, 3, 4 and 5 present give "1,3-5".
			for(i = 1; i <= 10; i++){stda = DocdnutofalS(ista, i, File.Exists(DocdispFil(i, 0, ikin)), stda, 0);}
			// A run that reaches slot 10 is still open after the loop; i is then 11, so i-1 closes
			// it with 10.
			if(ista[0] == 2){stda += (i - 1);}
			if(ista[1] == 1){return stda;}
			return "なし";
		}

		/// <summary>
		/// 記録してあるグループ 1～99 の番号 ("1,3-5" 又は "なし")
		/// </summary>
		public string Docdiskiz99()
		{
			int[] ista = new int[3];
			string stda = "";
			int i;
			// Same as Docdiskizon with group files 1 to 99; an open run is closed with 99.
			for(i = 1; i <= 99; i++){stda = DocdnutofalS(ista, i, File.Exists(DocFilGroup(i)), stda, 0);}
			if(ista[0] == 2){stda += (i - 1);}
			if(ista[1] == 1){return stda;}
			return "なし";
		}

		/// <summary>
		/// 番号を範囲にまとめる１歩。inum が有る (bext) か無いかで stda に足す。
		/// ista[0] 0:前が無い 1:前が有り書いた 2:範囲が続いている、ista[1] 1:１つ以上有った。
		/// 呼ぶ側は最後に ista[0]==2 なら最後の番号を足す。isel は使わない。
		/// </summary>
		public string DocdnutofalS(int[] ista, int inum, bool bext, string stda, int isel)
		{
			if(bext)
			{
				if(ista[1] == 0){stda += inum.ToString(); ista[0] = 1;}
				else if(ista[0] == 0){stda += "," + inum.ToString(); ista[0] = 1;}
				else if(ista[0] == 1){stda += "-"; ista[0] = 2;}
				ista[1] = 1;
			}
			else{
				if(ista[0] == 2){stda += (inum - 1).ToString();}
				ista[0] = 0;
			}
			return stda;
		}

		/// <summary>
		/// チャンネルのグループ n (1～99) のファイル
		/// </summary>
		public string DocFilGroup(int inum)
		{
			// Example: 7 gives group07.txt in the memo folder.
			return Path.Combine(mast_Memo, "group" + String.Format("{0:D2}", inum) + ".txt");
		}

		//*************************** 印刷
		/// <summary>
		/// ページ設定画面の余白 (1/100インチ) をビューの持つ 1/10ミリにする
		/// </summary>
		public System.Drawing.Printing.Margins DocMargToMiri(System.Drawing.Printing.Margins marg)
		{
			// Display units are hundredths of an inch, so a 100 margin becomes about 254 tenths of
			// a millimetre.
			return System.Drawing.Printing.PrinterUnitConvert.Convert(marg,
				System.Drawing.Printing.PrinterUnit.Display, System.Drawing.Printing.PrinterUnit.TenthsOfAMillimeter);
		}

		//*************************** ドキュメントの情報
		public DateTime main_GetStartDaTi() { return docum_STim; }

		/// <summary>
		/// 最後のデータの時刻 (m_readbf[0] を使う)
		/// </summary>
		public DateTime main_GetEndtiDaTi()
		{
			// Reads the record at offset (Docum_long[0]-1) × Docum_int[3] into m_readbf, replacing
			// the row held there; index 0 of the row is its time.
			FReadd(1, 0, (Docum_long[0] - 1) * Docum_int[3], 1, 0);
			return Doc_DaTiD(m_readbf[0]);
		}

		public string main_GetStartTime() { return docum_STim.ToString(); }

		// 最初に記録したチャンネルの内部番号とユニット番号
		public int main_GetMindnu() { return main_ianu; }
		public int main_GetMinuni() { return main_inus; }

		/// <summary>
		/// 処理の後で各ビューに知らせて再描画させる。isel 0:テキスト変換の後 2:マークの変更 10以上:リンク元 (isel-10) が
		/// docdis_long[21] に移った (リンク先のビューが追う)
		/// </summary>
		public void main_setEndSet(int isel, bool bok, int isub)
		{
			int iflg = 0;
			if(isel == 2){iflg = 2;}
			if(isel >= 10){iflg = 11;}
			for(int i = 0; i < viewList.Count; i++)
			{
				Form vf = (Form)viewList[i];
				// Disposed views keep their place in viewList, so later views' indices still match
				// their main_sffg slots.
				if(vf.IsDisposed){continue;}
				main_sffg[i] = iflg;
				vf.Invalidate();
			}
		}

		/// <summary>
		/// 各ビューの要求を isel にする (1: 処理中は描かない)
		/// </summary>
		public void main_setSetFlg(int isel)
		{
			// Example: main_setSetFlg(1) before a long job keeps all views from drawing; every
			// slot below viewList.Count is set, including those of disposed views.
			for(int i = 0; i < viewList.Count; i++){main_sffg[i] = isel;}
		}
	}
}
