/*
 * Opens the real-time condition dialog and passes its edits into the stored conditions in
 * Docum_int[50..99] and doc_Headary[50..99], using docdis_int and docdis_stri as scratch copies.
 * realcond_d round-trips the conditions through the dialog and then has one graph view reread
 * them; realtextc_d opens a text-box view, and main_setRealSet flags views through main_sffg and
 * repaints them.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// リアルタイムモニター

		/// <summary>
		/// リアルタイムの条件表示のメニュー項目の選択
		/// </summary>
		private void graRealTCMenuI_Click(object sender, System.EventArgs e)
		{
			try{
				// The dialog is only shown and its result is discarded, so this menu path changes
				// nothing.
				RealTimN page1 = RealTiNSet();
				page1.ShowDialog();
				page1.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1041: " + lerr.Message);
			}
		}

		/// <summary>
		/// 記録したリアルタイムの条件 (Docum_int[50..99], doc_Headary[50..99]) を入れた条件画面
		/// LtRealTiStat が書いた時の逆
		/// </summary>
		private RealTimN RealTiNSet()
		{
			// Flag 1 locks the interval and companion-view controls. Index 0 packs the interval
			// code with the time unit, e.g. Docum_int[2] = 3 and Docum_int[50] = 2 give 3 + 0x200
			// = 0x203; index 1 drops the low byte of the flags.
			RealTimN page1 = new RealTimN(this,1);
			page1.SetrealtiInt(0, Docum_int[2] + (Docum_int[50] << 8));
			page1.SetrealtiInt(1, Docum_int[51] & 0xff00);
			page1.SetrealtiInt(2, Docum_int[56]);
			page1.SetrealtiInt(3, Docum_int[58]);
			page1.SetrealtiInt(4, Docum_int[54]);
			// Strings 5 and 6 come from slots 55 and 59, out of step with the others; realcond_d
			// writes them back to the same slots.
			page1.SetrealtiStr(0, (string)doc_Headary[52]);
			page1.SetrealtiStr(1, (string)doc_Headary[53]);
			page1.SetrealtiStr(2, (string)doc_Headary[54]);
			page1.SetrealtiStr(3, (string)doc_Headary[56]);
			page1.SetrealtiStr(4, (string)doc_Headary[57]);
			page1.SetrealtiStr(5, (string)doc_Headary[55]);
			page1.SetrealtiStr(6, (string)doc_Headary[59]);
			page1.RealTimSet(MaidispReadDef(8));
			return page1;
		}

		/// <summary>
		/// リアルタイム中の表示条件の変更 (DispStopB の表示条件ボタン)
		/// </summary>
		public void realcond_d()
		{
			try{
				int i;
				// グラフの条件に戻す (グリッドなどの条件で 0～9 が使われている)
				for(i=0; i<50; i++)
				{
					// Filling all fifty from the stored conditions first means the slots the
					// dialog does not edit are written back unchanged below.
					docdis_int[i] = Docum_int[i+50];
					docdis_stri[i] = (string)doc_Headary[i+50];
				}
				RealTimN page1 = RealTiNSet();
				if((page1.ShowDialog() == DialogResult.OK)&&(page1.GetrealtiDat(-1) == 0))
				{
					// Only the time unit is kept in slot 0, e.g. 0x203 gives 2; the flags keep
					// their high byte and always get 7 in the low byte, e.g. 0x1500 becomes
					// 0x1507.
					docdis_int[0] = (page1.GetrealtiDat(0) & 0x0f00) >> 8;
					docdis_int[1] = 7 + (page1.GetrealtiDat(1) & 0xff00);
					docdis_int[6] = page1.GetrealtiDat(2);
					docdis_int[8] = page1.GetrealtiDat(3);
					docdis_int[ 4] = page1.GetrealtiDat(4);
					docdis_stri[ 2] = page1.GetrealtiStr(0);
					docdis_stri[ 3] = page1.GetrealtiStr(1);
					docdis_stri[ 4] = page1.GetrealtiStr(2);
					docdis_stri[ 6] = page1.GetrealtiStr(3);
					docdis_stri[ 7] = page1.GetrealtiStr(4);
					docdis_stri[ 5] = page1.GetrealtiStr(5);
					docdis_stri[ 9] = page1.GetrealtiStr(6);
					for(i=0; i<50; i++)
					{
						Docum_int[i+50] = docdis_int[i];
						doc_Headary[i+50] = docdis_stri[i];
					}
					// リアルタイムのグラフに条件を読み直させる
					for(i=viewList.Count-1; i>=0; i--)
					{
						if((viewList[i] is ViewGraf)&&(((Form)viewList[i]).IsDisposed == false))
						{
							main_sffg[116] = 4;
							((Form)viewList[i]).Invalidate();
							((Form)viewList[i]).Update();
							break;
						}
					}
				}
				page1.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1042: " + lerr.Message);
			}
			// This is outside the try, so the stop-button window is re-enabled even after a cancel
			// or an error.
			DiStopB.disstobBCol(Color.Red);
			DiStopB.disstobBEnb(true);
			DiStopB.disBTopMost();
		}

		/// <summary>
		/// リアルタイム中のテキストボックス (DispStopB のテキストボックスボタン)
		/// </summary>
		public void realtextc_d()
		{
			try{
				int i;
				if(DocdispRead(11,0,4) != 0)
				{
					for(i=0; i<2; i++)
					{
						docdis_int[i] = RegistryCon.RegGetViwIMS(i);
					}
					for(i=0; i<4; i++)
					{
						docdis_stri[i] = RegistryCon.RegGetViIMSSt(i);
					}
				}
				DispStrInD imsd = new DispStrInD(this,256,0);
				for(i=0; i<2; i++)
				{
					imsd.SetdisimsInt(i, docdis_int[i]);
				}
				for(i=0; i<4; i++)
				{
					imsd.SetdisimsStr(i, docdis_stri[i]);
				}
				imsd.IMSDispSet();
				if((imsd.ShowDialog() == DialogResult.OK)&&(imsd.GetdisimsDat(-1) == 0))
				{
					for(i=0; i<2; i++)
					{
						docdis_int[i] = imsd.GetdisimsDat(i);
					}
					for(i=0; i<4; i++)
					{
						docdis_stri[i] = imsd.GetdisimsStr(i);
					}
					// LtRealTiStat と同じ右下の位置
					docdis_int[10] = main_GetCliSize().Height - 355;
					docdis_int[11] = main_GetCliSize().Width - 536;
					docdis_int[12] = 526;
					docdis_int[13] = 345;
					docdis_int[14] = 0;
					idiscoun[3] ++;
					ViewMatSp docuMatS = new ViewMatSp(this,idiscoun[3],viewList.Count,256);
					viewList.Add(docuMatS);
					docuMatS.Show();
				}
				imsd.Dispose();
			}catch(Exception lerr){
				MessageBox.Show("Error1043: " + lerr.Message);
			}
			DiStopB.disstobBCol(Color.Red);
			DiStopB.disstobBEnb(true);
			DiStopB.disBTopMost();
		}

		/// <summary>
		/// リアルタイムの状態を各ビューに知らせる (main_sffg[icun] と再描画)
		/// 3:最新データの表示 (グラフ自身には送らない) 5:リアルタイム表示の終了
		/// </summary>
		public void main_setRealSet(int isel)
		{
			int i;
			for(i=0; i<viewList.Count; i++)
			{
				Form vf = (Form)viewList[i];
				// main_sffg is indexed by view position; skipped views keep their previous flag,
				// and Invalidate only queues the repaint.
				if((vf.IsDisposed)||((isel == 3)&&(vf is ViewGraf))){continue;}
				main_sffg[i] = isel;
				vf.Invalidate();
			}
		}
	}
}
