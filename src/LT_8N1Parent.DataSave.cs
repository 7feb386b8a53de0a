/*
 * Reads recorded measurement data from one or more racks over an FTDI USB device, converts the raw
 * readings, and stores them through FWritd. It can also write a text or CSV export and an event
 * log file. Every request is a 14-byte frame built in ltC3t, and every reply is read from the
 * shared buffer ltC3r. For each rack, pages 0 and 1 are read first so that DataSaveSub1_1 and
 * DataSaveSub1_2 can fill the Docum_* channel tables; data pages start at page 2. SaveDataSet uses
 * those tables to scale the raw values into m_wridbf. Rack 0 writes every row, and each later rack
 * reads those rows back and fills in its own columns. main_sffg[120] holds the status: 1 while
 * running, 0 when finished, -1 when the user aborted and -2 when a write or an exception failed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8N1 {
	/// <summary>
	/// LT-8N1Parent の概要の説明です。
	/// </summary>
	public partial class LT_8N1Parent : System.Windows.Forms.Form {
		/// <summary>
		/// Uses one port open and close per rack; any early return or goto leaves main_sffg[120] at
		/// 1 unless a later branch changes it.
		/// </summary>
		public		void	GetDataSaveSub(){
			// Set on any FWritd failure or exception; at the end it turns main_sffg[120] into -2.
			int		lograst = 0;		// 後報用変数
			// Set when the user aborts from the progress form; it is checked last, so -1 overrides
			// -2.
			int		iets1 = 0;
			try{
				int		iets = 0;
				int		iets0 = 0;
				int		iects = 1;
				int		idoch, idanum, idoha;
				int		ipplu = 0;
				int		ietsl, ietds, iecdat;
				int		ieint = 2;
				int[]	igd = new int[6];
				string	strl;
				long	le01 = 0;
				long	lewd1 = 0;
				long	letl;
				long	letds = 0;
				long	lestim = 0;
				double	dem = 0;
				// Byte stride between records inside one received block, used both here for
				// timestamps and in SaveDataSet; it is halved only for a single rack whose column
				// count is 49.
				main_iadp = 448;
				if(ma_racknu == 1){
					if(Docum_int[3] == 49){
						main_iadp = 224;
					}
				}

				// Header pass: for each rack, page 0 is parsed by DataSaveSub1_1 and page 1 by
				// DataSaveSub1_2, which loads the ranges; a failed request jumps to the final
				// cleanup and skips all data reading.
				for(iets = 0;iets < ma_racknu;iets++){
					main_sffg[120] = 1;
					// FTDI通信ポート設定
					if(EGCommOpen(10, iets) == false){
						return;
					}
					if(GetLTDataSav(0, 0) > 0){ goto label_inputErr1; }
					DataSaveSub1_1(iets);
					DelayMSec(2);
					if(GetLTDataSav(1, 0) > 0){ goto label_inputErr1; }
					DataSaveSub1_2(0, iets, 0);
					// FTDI通信ポート解除
					EGCommClose();
				}
				// 読込データからｾｰﾌﾞ初期ﾃﾞｰﾀを登録
				long		lcsp = DocGetSamplR(Docum_int[2]);
				// Bit 1 of the header byte stored in Docum_int[4]; when it is clear, the first
				// data block resets the base start time.
				int			iths = Docum_int[4] & 0x02;
				// The high byte of docdis_int[1] sets the decimal places for stn1 and the low byte
				// sets them for stn2, e.g. 0x0302 gives "{0:F3}" and "{0:F2}".
				iets=(docdis_int[1]&0xff00)>>8;
				string		stn1 = "{0:F" + iets.ToString() + "}";
				string		stn2 = "{0:F" + (docdis_int[1]&0xff).ToString() + "}";
				// imct (bits 4-7) picks .txt when 0 and .csv otherwise, and it is passed on as the
				// separator selector; imch (bits 8-11) is passed to the header and time
				// formatters.
				int		imct = (docdis_int[0] & 0x00f0)>>4;
				int		imch = (docdis_int[0] & 0x0f00)>>8;
				// Upper bound for channel loops: single-rack runs use the full column count, and
				// multi-rack runs use 105 so that each rack covers its own 104 columns (13 boards
				// × 8).
				int		imcl = Docum_int[3];
				if(ma_racknu > 1){
					imcl = 105;
				}
				// Base time for all elapsed-millisecond values, taken from rack 0's header by
				// DataSaveSub1_1.
				docum_STim = dtemp_STim;

				FWritd(0, 0, 0, 0, 0);
				// With datasvicu above 1, per-segment data is also kept; the five GetFilPTM files
				// are deleted, and the lists are reset and seeded with segment 0's sample rate,
				// flag, starting row and label.
				if(datasvicu > 1){
					doc_ofmminiset(0x0f00);
					// Pipe作成とﾊﾟｽ取得
					FWritd(0, 1, -1, 0, 0);
					FWritd(1, 1, -1, 0, 0);
					iets = GetDoc_ArrayC(1);

					System.IO.File.Delete(GetFilPTM(0));
					System.IO.File.Delete(GetFilPTM(1));
					System.IO.File.Delete(GetFilPTM(2));
					System.IO.File.Delete(GetFilPTM(3));
					System.IO.File.Delete(GetFilPTM(4));
					doc_arrayl0.Clear();
					doc_arrayl1.Clear();
					doc_arrayl2.Clear();
					doc_arrayl3.Clear();
					doc_arrayl4.Clear();
					doc_arrayl0.Add(lcsp);
					doc_arrayl0.Add((long)iths);
					doc_arrayl1.Add(lewd1);
					doc_arrayl2.Add("");
				}
				// 通信ポートをｵｰﾌﾟﾝする
				if(EGCommOpen(10, 0) == false){return;}
				DelayMSec(2);
				// データ読込み、保存
				iecdat = 0;
				// Starts streaming from page 2; 0xff in byte 10 distinguishes this request from
				// GetLTDataSav's.
				if(GetLTDataSPr(2, -1) <= 0){
					// Clears one row more than four rows' worth of columns (indices 0 through
					// 4×Docum_int[3]).
					for(iets=0;iets<=(Docum_int[3] * 4);iets++){
						m_wridbf[iets] = 0;
					}
					// idoch counts pages; it advances by the number of records in a data block or
					// by 2 for a segment marker, and it stays put on an unrecognized block.
					for(idoch=2;idoch<iotemsiz;){
						if(ProgForm.GetProgreAbflg() == 1){
							iets1 = 1;
							goto label_inputErr0;				// 強制終了
						}
						// プログレス表示
						if(iecdat == 0){
							// Rack 0 gets its share of 100 %, or of 70 % when the event file or
							// text export still follows. Example: 2 racks with no extras gives a
							// 50 % share, so idoch 500 of 1000 shows 25 %.
							iets = 100 / ma_racknu;
							if((ioivnsiz > 0) || ((main_chk1&0x0002) == 0x0002)){
								iets = 70 / ma_racknu;
							}
							iets0 = idoch * iets / iotemsiz;
							strl = iets0.ToString() + "％";
							strl = strl + (idoch/ma_racknu).ToString() + "/" + iotemsiz.ToString();
							ProgForm.DisProgrePer(iets0);
							ProgForm.DisProgreLab(strl);
						}
						// Receives the next block into ltC3r; a failure skips to the header write
						// so that the rows already written still get totals.
						iets = GetLTCommand(0x000c);
						if(iets>0){ goto label_inputErr0; }

						// After every 60 blocks the streaming request is sent again from the next
						// page, and the progress display is refreshed.
						iecdat++;
						if(iecdat >= 60){
							iecdat = 0;
							if(GetLTDataSPr(idoch + 1, -1)>0){ goto label_inputErr0; }
						}
						// Segment marker: the current segment's totals are closed, the header in
						// this block is parsed, the following block supplies page-1 data without
						// reloading ranges (ikse 1), and the new sample rate, flag and starting
						// row lewd1 are recorded for the lists.
						if((getlt_num == 0x0402) && (ltC3r[2] == 0x57) && (ltC3r[3] == 0x50)){
							DataSaveSub2(iects, lestim, 0);
							lestim = 0;
							iects++;
							DataSaveSub1_1(0);
							idoch++;
							if(GetLTCommand(0x0006) > 0){ goto label_inputErr0; }
							iecdat++;
							if(iecdat >= 60){
								iecdat = 0;
								if(GetLTDataSPr(idoch + 1, -1)>0){ goto label_inputErr0; }
							}
							DataSaveSub1_2(iects, 0, 1);
							lcsp = DocGetSamplR(Docum_int[2]);
							iths = Docum_int[4] & 0x02;
							doc_arrayl0.Add(lcsp);
							doc_arrayl0.Add((long)iths);
							doc_arrayl1.Add(lewd1);
							doc_arrayl2.Add("");
							ipplu = 0;
							idoch++;
						}
						else if((ltC3r[2] == 0x50) && (ltC3r[3] == 0x50)){
							// ltC3r[4] is added in 100 ms units to the whole-second clock.
							iets = ltC3r[4];
							// Only the first data block of a segment reads the block time, because
							// ipplu is reset to 0 by each marker.
							if(ipplu == 0){
								dtemp_STim = SvGaibuTimSet(8, 0);
								// On the very first page the base time moves to this block, and
								// letds cancels its sub-second part, so the first row starts near
								// 0 ms.
								if((idoch == 2) && (iths == 0)){
									docum_STim = dtemp_STim;
									letds = iets * 100;
									FWritd(0, 0, 0, 0, 0);
								}
								if(datasvicu > 1){
									System.TimeSpan td1;

									td1 = dtemp_STim - docum_STim;
									// dem is the segment's start offset, e.g. 90 s after the base
									// with ltC3r[4]=3 and letds 0 gives 90300; it is later
									// subtracted so that segment files start near zero.
									letl = (long)td1.TotalMilliseconds + (iets * 100) - letds;
									dem = letl;
									FWritd(0, iects, 0, 0, 0);
								}
							}
							ipplu = 1;
							// Returns the number of records in the block (getlt_num / 448 or /
							// 224) and fills their channel columns in m_wridbf.
							ieint = SaveDataSet(0, 0);
							for(ietsl=0;ietsl<ieint;ietsl++){
								ietds = ietsl * main_iadp;
								iets = ltC3r[4 + ietds];
								dtemp_STim = SvGaibuTimSet((8 + ietds), 1);
								System.TimeSpan td1;
								td1 = dtemp_STim - docum_STim;
								letl = (long)td1.TotalMilliseconds + (iets * 100) - letds;
								// Column 0 of each row holds elapsed ms: clock difference plus 100
								// ms units minus letds, plus the fine count at byte 5 of the
								// record.
								m_wridbf[ietsl * Docum_int[3]] = letl + ltC3r[5 + ietds];
								ietds = ietsl * Docum_int[3];
								for(iets=1;iets<imcl;iets++){
									doc_ofmxmi1ds(iets, m_wridbf[iets + ietds]);
								}
							}
							// Writes ieint full rows at row offset lewd1, so rows are appended in
							// order.
							if(FWritd(1, 0, 0, (Docum_int[3] * ieint), (lewd1 * Docum_int[3])) != 0){
								lograst = 1;
								goto label_inputErr0;
							}
							lewd1 = lewd1 + ieint;
							if(datasvicu > 1){// 管理データでは摂氏に変換
								for(ietsl=0;ietsl<ieint;ietsl++){
									ietds = ietsl * Docum_int[3];
									for(iets=1;iets<imcl;iets++){
										doc_ofmxmi1ds((iets + 0x0f00), m_wridbf[iets + ietds]);
									}
									// Each pass shifts one more row by dem and rewrites the whole
									// block at offset lestim, so the final write carries every row
									// shifted.
									m_wridbf[ietsl * Docum_int[3]] -= dem;
									if(FWritd(1, iects, 0, (Docum_int[3] * ieint), (lestim * Docum_int[3])) != 0){
										lograst = 1;
										goto label_inputErr0;
									}
								}
								lestim = lestim + ieint;
							}
							idoch = idoch + ieint;
						}
						else{
							// Unknown blocks are only reported in manufacturing mode; idoch is
							// unchanged, so the loop keeps receiving.
							if(manufactMenuI.Visible == true){
								MessageBox.Show(" Data読込エラー : " + idoch + ":" + ltC3r[2] + ":" + getlt_num);
							}
						}
					}// for next
					// Read終り
					GetLTCommand(0x0006);
// Reached on normal end, abort or failure; the closing list entries use lewd1-1 as the last row
// index.
label_inputErr0:
					// write header
					if(datasvicu > 1){
						doc_arrayl0.Add(lcsp);
						doc_arrayl0.Add((long)iths);
						doc_arrayl1.Add(lewd1-1);
						doc_arrayl2.Add("");
						ALWrite(0, doc_arrayl0);
						ALWrite(1, doc_arrayl1);
						ALWrite(2, doc_arrayl2);
						DataSaveSub2(iects, lestim, 0);
					}
					// DataSaveSub2 divides the accumulated sums by the row count lewd1 before rack
					// 0's header is rewritten.
					FReadd(0, 0, 0, 0, 0);
					DataSaveSub2(0, lewd1, 0);
					// Each further rack streams its own pages again and merges its columns into
					// the rows rack 0 already wrote.
					if(ma_racknu != 1){
						for(idanum=1;idanum<ma_racknu;idanum++){
							EGCommClose();
							// 通信ポートをｵｰﾌﾟﾝする
							if(EGCommOpen(10, idanum) == false){return;}

							DelayMSec(2);
							lewd1 = 0;lestim = 0;
							iects = 1;
							ipplu = 0;
							iecdat = 0;
							if(GetLTDataSPr(2, -1) > 0){ goto label_inputErr1; }
							for(idoch=2;idoch<iotemsiz;){
								if(ProgForm.GetProgreAbflg() == 1){
									iets1 = 1;
									goto label_inputErr2;				// 強制終了
								}
								// プログレス表示
								if(iecdat == 0){
									iets = 100 / ma_racknu;
									if((ioivnsiz > 0) || ((main_chk1&0x0002) == 0x0002)){
										iets = 70 / ma_racknu;
									}
									// Offsets progress by the racks already done; e.g. 2 racks,
									// rack 1 at page 500 of 1000 gives 25 + 50 = 75 %.
									idoha = iets * idanum;
									iets0 = idoch * iets / iotemsiz + idoha;
									strl = iets0.ToString() + "％";
									iets = iotemsiz / ma_racknu * idanum;
									strl = strl + (idoch/ma_racknu+iets).ToString() + "/" + iotemsiz.ToString();
									ProgForm.DisProgrePer(iets0);
									ProgForm.DisProgreLab(strl);
								}
								iets = GetLTCommand(0x000c);
								if(iets>0){ goto label_inputErr2; }
								iecdat++;
								if(iecdat >= 60){
									iecdat = 0;
									if(GetLTDataSPr(idoch + 1, -1)>0){ goto label_inputErr2; }
								}
								// At a marker, the segment header is reloaded before its totals
								// are updated.
								if((getlt_num == 0x0402) && (ltC3r[2] == 0x57) && (ltC3r[3] == 0x50)){
									FReadd(0, iects, 0, 0, 0);
									DataSaveSub2(iects, lestim, idanum);
									if(datasvicu > 1){
										// doc_arrayl1[iects] is the row where rack 0 began the
										// next segment, so lewd1 jumps there and this rack's rows
										// line up with rack 0's.
										if(lewd1 != (long)doc_arrayl1[iects]){
											lewd1 = (long)doc_arrayl1[iects];
										}
									}
									lestim = 0;
									iects++;
									DataSaveSub1_1(idanum);
									idoch++;
									if(GetLTCommand(0x0006) > 0){ goto label_inputErr2; }
									iecdat++;
									if(iecdat >= 60){
										iecdat = 0;
										if(GetLTDataSPr(idoch + 1, -1)>0){ goto label_inputErr2; }
									}
									DataSaveSub1_2(iects, idanum, 1);
									ipplu = 0;
									idoch++;
								}
								else if((ltC3r[2] == 0x50) && (ltC3r[3] == 0x50)){
									ipplu = 1;
									// For racks above 0, SaveDataSet first reads back the rows at
									// lewd1 so that rack 0's columns, including time, are kept
									// when the rows are rewritten.
									ieint = SaveDataSet(idanum, lewd1);
									// Column offset of this rack: 104 per rack, e.g. rack 2 covers
									// columns 209-312.
									idoha = idanum * 13 * 8;
									for(ietsl=0;ietsl<ieint;ietsl++){
										ietds = ietsl * Docum_int[3];
										for(iets=1;iets<imcl;iets++){
											doc_ofmxmi1ds((iets + idoha), m_wridbf[iets + idoha + ietds]);
										}
									}
									if(FWritd(1, 0, 0, (Docum_int[3] * ieint), (lewd1 * Docum_int[3])) != 0){
										lograst = 1;
										goto label_inputErr2;
									}
									lewd1 = lewd1 + ieint;
									if(datasvicu > 1){
										for(ietsl=0;ietsl<ieint;ietsl++){
											ietds = ietsl * Docum_int[3];
											for(iets=1;iets<imcl;iets++){
												doc_ofmxmi1ds((iets + idoha + 0x0f00), m_wridbf[iets + idoha + ietds]);
											}
											if(FWritd(1, iects, 0, (Docum_int[3] * ieint), (lestim * Docum_int[3])) != 0){
												lograst = 1;
												goto label_inputErr2;
											}
										}
										lestim = lestim + ieint;
									}
									idoch = idoch + ieint;
								}
								else{
									if(manufactMenuI.Visible == true){
										MessageBox.Show(" Data読込エラー : " + idoch + ":" + ltC3r[2] + ":" + getlt_num);
									}
								}
							}// for next
							// Read終り
							GetLTCommand(0x0006);
label_inputErr2:
							if(datasvicu > 1){
								// Totals for the last open segment of this rack, then for the
								// whole file.
								DataSaveSub2(iects, lestim, idanum);
							}
							FReadd(0, 0, 0, 0, 0);
							DataSaveSub2(0, lewd1, idanum);
						}//for next
					}
					// テキストデータファイルﾍ保存
					if((main_chk1 & 0x0002) == 0x0002){
						// Text export when bit 1 of main_chk1 is set; "run.dat" becomes
						// "runTEXT.csv" when imct is nonzero, and a name without a dot past index
						// 0 is kept whole.
						Doc_IniOpSu(0);
						strl = Docum_savnam;
						iets = Docum_savnam.LastIndexOf('.');
						if(iets>0){strl = Docum_savnam.Remove(iets, Docum_savnam.Length - iets);}
						if(imct == 0){strl = strl + "TEXT.txt";}
						else{strl = strl + "TEXT.csv";}
						System.IO.FileStream	Fs = new System.IO.FileStream(strl, System.IO.FileMode.Create, System.IO.FileAccess.Write);
						System.IO.StreamWriter	Sw = new System.IO.StreamWriter(Fs);
						// ヘッダ処理
						strl = "";
						// A header row of channel names is written only when bit 12 of
						// docdis_int[0] is set.
						int		ith = 0;
						if((docdis_int[ith] & 0x1000) == 0x1000){
							strl = GetTxAddTx(imch, imct);
							for(iets=0;iets<(Docum_int[3] - 1);iets++){
								strl = strl + ChconvtSt(iets + main_ianu) + "ch";
								if(iets < (Docum_int[3] - 2)){strl = strl + GetCsvTabS(imct);}
							}
							Sw.Write(strl + "\r\n");
						}
						// Checks for abort every 20 rows; breaking still closes the file.
						for(le01 = 0;le01<lewd1;le01++){
							if((le01 % 20) == 0){
								if(ProgForm.GetProgreAbflg() == 1){iets1 = 1;break;}
								iets = 30;
								if(ioivnsiz > 0){iets = 15;}
								// Starts at 70 % (0x46) and adds up to 30 %, or 15 % when the
								// event file follows; e.g. row 500 of 1000 with 30 gives 85 %.
								iets0 = Convert.ToInt32(le01 * iets / lewd1) + 0x46;
								strl = iets0.ToString() + "％";
								ProgForm.DisProgrePer(iets0);
								ProgForm.DisProgreLab(strl);
							}
							strl = "";
							// Loads one row into m_readbf; column 0 (time) is skipped, and the
							// date-time prefix comes from DocDaTimeSt instead.
							FReadd(1, 0, (le01 * Docum_int[3]), Docum_int[3], 0);
							for(iets=0;iets<(Docum_int[3] - 1);iets++){
								dem = m_readbf[iets + 1];
								if(GetTempVolt(iets, 0) == 1){
									strl = strl + mainDoTDiOpSh(dem, stn2);	// 値
								}
								else{
									strl = strl + string.Format(stn1, dem);
								}
								if(iets < (Docum_int[3] - 2)){strl = strl + GetCsvTabS(imct);}
							}
							strl = strl + "\r\n";
							Sw.Write(DocDaTimeSt(imct, imch, 0, le01, le01) + strl);
						}
						Sw.Close();
						Fs.Close();
					}
					// FTDI通信ポート解除
					EGCommClose();
					// 通信ポートをｵｰﾌﾟﾝする
					if(EGCommOpen(10, 0) == false){return;}
					// Event log, e.g. "run.dat" becomes "run.txt"; docdis_int[250] numbers the
					// written events.
					if(ioivnsiz > 0){
						strl = Docum_savnam;
						iets = Docum_savnam.LastIndexOf('.');
						if(iets>0){strl = Docum_savnam.Remove(iets, Docum_savnam.Length - iets);}
						strl = strl + ".txt";
						System.IO.FileStream	Fs = new System.IO.FileStream(strl, System.IO.FileMode.Create, System.IO.FileAccess.Write);
						System.IO.StreamWriter	Sw = new System.IO.StreamWriter(Fs);
						// ヘッダ処理
						strl = "Point: \tDate Time: \tEvent: \r\n";
						Sw.Write(strl);
						docdis_int[250] = 0;
						for(idoch=0;idoch<ioivnsiz;idoch++){
							if(ProgForm.GetProgreAbflg() == 1){
								iets1 = 1;
								break;
							}
							// The share depends on whether the text export already used 70-85 %.
							if((main_chk1 & 0x0002) == 0x0002){iets0 = idoch * 15 / ioivnsiz + 0x55;}
							else{iets0 = idoch * 30 / ioivnsiz + 0x46;}
							strl = iets0.ToString() + "％";
							ProgForm.DisProgrePer(iets0);
							ProgForm.DisProgreLab(strl);
							DelayMSec(2);
							// Page 600000 + idoch/2 holds two event indices, so each request
							// serves both halves.
							if(GetLTDataSav((idoch / 2) + 600000, 0) > 0){break;}
							strl = "";

							// Each half is 64 entries of 8 bytes; entries with a zero day or month
							// byte are skipped.
							for(ieint=0;ieint<64;ieint++){
								ipplu = ieint * 8;
								if((ltC3r[ipplu + 4] != 0) && (ltC3r[ipplu + 5] != 0)){
									strl = strl + DSavIventTi(ipplu, igd);
								}
							}
							// Advances to the second half here, and the loop increment then moves
							// to the next page.
							idoch++;
							if(idoch < ioivnsiz){
								for(ieint=64;ieint<128;ieint++){
									ipplu = ieint * 8;
									if((ltC3r[ipplu + 4] != 0) && (ltC3r[ipplu + 5] != 0)){
										strl = strl + DSavIventTi(ipplu, igd);
									}
								}
							}
							Sw.Write(strl);
						}
						Sw.Close();
						Fs.Close();
					}
					// Success status, reached only after the data pass; an abort or failure flag
					// overrides it below.
					main_sffg[120] = 0;
				}// if(GetLTDataSPr(2, -1)
label_inputErr1:
				DelayMSec(10);
				// Sends page 0 with 0x8000 in bytes 10-11 before the port is closed; every path
				// that passes through the try block reaches this step.
				GetLTDataSav(0, 0x8000);
				// FTDI通信ポート解除
				EGCommClose();
				iets0 ++;
			}
			catch(Exception ex){
				MessageBox.Show("Error1012: " + ex.Message);
				lograst = 1;
			}
			if(lograst > 0){
				main_sffg[120] = -2;
			}
			if(iets1 == 1){
				main_sffg[120] = -1;
			}
		}// DataSaveSub Close
		/// <summary>
		/// Sends the streaming request frame and does not wait for a reply; it returns 0 when the
		/// write succeeds and 1 otherwise.
		/// </summary>
		private		int	GetLTDataSPr(int ipag, int ibyt){
			int	iets;
			int	irts = 0;
			SetComadMU(6);
			ltC3t[2] = 0x0e;
			// The page goes into bytes 6-9 little-endian, e.g. 600001 (0x000927C1) gives C1 27 09
			// 00.
			ltC3t[6] = (byte)(ipag & 0xff);
			ltC3t[7] = (byte)((ipag & 0xff00) >> 8);
			ltC3t[8] = (byte)((ipag & 0xff0000) >> 16);
			ltC3t[9] = (byte)((ipag & 0xff000000) >> 24);
			ltC3t[10] = 0;
			if(ibyt == -1){ ltC3t[10] = 0xff;}
			ltC3t[11] = 0;
			// The checksum is the 16-bit sum of bytes 0-11 (at most 12×255 = 3060), stored
			// little-endian in bytes 12-13.
			for(iets=0;iets<12;iets++){
				irts = irts + ltC3t[iets];
			}
			ltC3t[12] = (byte)(irts & 0xff);
			ltC3t[13] = (byte)((irts & 0xff00) >> 8);
			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 14, ref ma_BytesW);
			if(ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK){
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Same frame as GetLTDataSPr, but ibyt fills bytes 10-11 and the reply is awaited: 0 means
		/// success, 2 means a bad reply and 1 means a failed write.
		/// </summary>
		private		int	GetLTDataSav(int ipag, int ibyt){
			int	iets;
			int	irts = 0;
			SetComadMU(6);
			ltC3t[2] = 0x0e;
			ltC3t[6] = (byte)(ipag & 0xff);
			ltC3t[7] = (byte)((ipag & 0xff00) >> 8);
			ltC3t[8] = (byte)((ipag & 0xff0000) >> 16);
			ltC3t[9] = (byte)((ipag & 0xff000000) >> 24);
			ltC3t[10] = (byte)(ibyt & 0xff);
			ltC3t[11] = (byte)((ibyt & 0xff00) >> 8);
			for(iets=0;iets<12;iets++){
				irts = irts + ltC3t[iets];
			}
			ltC3t[12] = (byte)(irts & 0xff);
			ltC3t[13] = (byte)((irts & 0xff00) >> 8);
			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 14, ref ma_BytesW);
			if(ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK){
				iets = GetLTCommand(0x0006);
				if(iets == 0){
					return 0;
				}
				return 2;
			}
			return 1;
		}
		/// <summary>
		/// isel 0 returns main_mas1; any other value returns main_mkis.
		/// </summary>
		public		int	MasSeriNum(int isel){
			if(isel == 0){
				return(main_mas1);
			}
			return(main_mkis);
		}
		/// <summary>
		/// Formats one 8-byte event as "point\tdate time.low\thigh\r\n"; an invalid date returns ""
		/// without advancing the counter, and itic is scratch space that gets overwritten.
		/// </summary>
		private		string	DSavIventTi(int isfg, int[] itic){
			// Event情報を取出し
			int	iets;
			string	strr = "";

			// Bytes 0-2 are seconds, minutes and hours; byte 3 is skipped; bytes 4-6 are day,
			// month and year minus 2000.
			for(iets=0;iets<3;iets++){
				itic[iets] = TBcdtiInt(ltC3r[isfg + iets]);
			}
			itic[3] = TBcdtiInt(ltC3r[isfg + 4]);
			itic[4] = TBcdtiInt(ltC3r[isfg + 5]);
			itic[5] = 2000 + TBcdtiInt(ltC3r[isfg + 6]);
			try{
				System.DateTime	CmpDateTime = new System.DateTime(itic[5], itic[4], itic[3], itic[2], itic[1], itic[0]);
				strr = strr + docdis_int[250] + "\t";
				strr = strr + CmpDateTime + ".";
				// The low and high nibbles of byte 7 become two fields, e.g. 0x21 gives ".1\t2".
				iets = ltC3r[isfg + 7] & 0x0f;
				strr = strr + iets + "\t";
				iets = (ltC3r[isfg + 7] & 0xf0) >> 4;
				strr = strr + iets + "\r\n";
				docdis_int[250]++;
			}
			catch{}
			return(strr);
		}
		/// <summary>
		/// Turns sums into averages by dividing by dwcv; segment data (iplu &gt; 0) sits at
		/// +0x0f00, the same offset passed to doc_ofmminiset and doc_ofmxmi1ds.
		/// </summary>
		private		void	DataSaveSub2(int iplu, long dwcv, int irac){
			int	logast = 1;
			int	iets;
			int	iecnt;
			// Example: segment data for rack 1 starts at 0x0f01 + 104 = 3945 and covers 104
			// entries.
			if(iplu > 0){ logast = 0x0f01;}
			logast = logast + (irac * 13 * 8);
			iecnt = Docum_int[3] - 1;
			if(ma_racknu > 1){ iecnt = 104;}
			for(iets=logast;iets<(iecnt + logast);iets++){
				workdobf[iets] = workdobf[iets] / dwcv;
			}
			logast = irac * 13 * 8;
			doc_ofmxmiens((0x64 + logast), logast);
			Docum_long[0] = dwcv;
			FWritd(0, iplu, 0, 0, 0);
		}
		/// <summary>
		/// Parses a header page; only rack 0 sets the sample-rate code, flags, column count and
		/// start time.
		/// </summary>
		private		void	DataSaveSub1_1(int irac){
			int	iets, iedu, ied0, ied2;
			int	iec1 = irac * 13;

			if(irac == 0){
				Docum_byte[14] = ltC3r[18];
				Docum_byte[15] = ltC3r[19];
				Docum_int[2]   = ltC3r[18];
				Docum_int[4]   = ltC3r[19];
				// Column 0 holds time, plus 8 channels per board, e.g. 6 boards give 49, and 3
				// racks give 8×3×13+1 = 313.
				Docum_int[3]   = (8 * ltC3r[21]) + 1;
				if(ma_racknu > 1){
					Docum_int[3] = (8 * ma_racknu * 13) + 1;
				}
				dtemp_STim = SvDataTimSet(4);
			}
			// Per-board fields are stored at irac×13, so racks do not overlap.
			for(iets=0;iets<(13 - main_inus);iets++){
				// 初期値 = なしの時はゼロ
				iedu = iets + iec1;
				Docum_long[iedu + 1381] =TByteuiInt(ltC3r, ((iets + main_inus) * 2) + 256);
				Docum_long[iedu + 1541] = 0;
				Docum_long[iedu + 1701] = 0;
				string	strr="";
				// Only values from 1 to 4095 fill the board fields; other values leave them at
				// zero and the string empty.
				if((Docum_long[iedu + 1381] > 0) && (Docum_long[iedu + 1381] < 4096) ){
					Docum_long[iedu + 1541] = ltC3r[iets + main_inus + 416];
					if(ltC3r[iets + main_inus + 448] != 0){
						Docum_long[iedu + 1541] |= 0x100;
					}
					Docum_long[iedu + 1701] = ltC3r[iets + main_inus + 480];
					ied0 = ((iets + main_inus) * 16) + 512;
					for(ied2=0;ied2<8;ied2++){
						// Eight 16-bit words from this board's 16-byte area, scaled by 0.001 (e.g.
						// 1500 gives "1.5") and joined with commas.
						strr = strr + (0.001 * TByteuiInt(ltC3r, ((ied2 * 2) + ied0))).ToString();
						if(ied2 < 7){
							strr = strr + ',';
						}
					}
				}
				doc_Headary[iedu + 101] = strr;
			}
		}
		/// <summary>
		/// Only type 2 (thermocouple, as in SaveDataSet) uses bits 6-9 as the table index, e.g.
		/// 0x00C0 gives index 3, which is 1.0e-3; other types return 0.
		/// </summary>
		public		double	VoltRengeGet(int isen, int itvs){
			// 計測温度レンジ値を取得
			double[]	dg = {1.0e-6, 1.0e-5, 1.0e-4, 1.0e-3, 1.0e-2, 1.0e-1, 1.0, 10.0, 100.0, 1000.0, 1.0, 1.0, 1.0, 1.0, 1.0};
			if(itvs == 2){
				int	iedr = (isen & 0x03c0) >> 6;
				return dg[iedr];
			}
			return 0;
		}
		/// <summary>
		/// For rack 0 it picks main (0) or segment (0x0f00) initial state; ikse 0 also reloads
		/// every channel's range word and factor.
		/// </summary>
		private		int	DataSaveSub1_2(int iplu, int irac, int ikse){
			if(irac == 0){
				if(iplu == 0){
					doc_ofmminiset(0);
				}
				else{
					doc_ofmminiset(0x0f00);
				}
				if(main_mas1 == 0x4002){
					Docum_doub[99] = 32.55;
					Docum_doub[100] = 12.84;
					Docum_doub[1379] = 20.555;
					Docum_doub[99] = 33.55;
					Docum_doub[100] = 13.84;
					Docum_doub[1379] = 21.555;
				}
			}
			if(ikse == 0){
				// レンジ変更
				int	iedu, ieds, ieng;
				// Multi-rack runs always load 104 channels per rack, starting at offset irac×104.
				int	iet = Docum_int[3] - 1;
				if(ma_racknu > 1){iet = 104;}
				int	iec = irac * 13 * 8;
				for(iedu = 0;iedu<iet;iedu++){
					ieds = iedu + iec;
					// Packs the word at offset 528 into the high 32 bits and the word at offset 16
					// into the low bits; SaveDataSet tests the low 15 bits.
					Docum_long[ieds + 101] = TByteuiInt(ltC3r, ((iedu + main_ianu) * 2) + 528);
					Docum_long[ieds + 101] = Docum_long[ieds + 101] << 32;
					ieng = TByteuiInt(ltC3r, ((iedu + main_ianu) * 2) + 16);
					Docum_long[ieds + 101] += ieng;
					Docum_doub[ieds + 101 + 7680] = VoltRengeGet(ieng, (int)doc_arrayl10[ieds]);
				}
			}
			if(irac == 0){
				if(MaiProtekt2() == 0){
					Docum_doub[1380] = 32.198;
					Docum_doub[2659] = 25.55;
					Docum_doub[2660] = 38.736;
					Docum_doub[1380] = 33.198;
					Docum_doub[2659] = 26.55;
					Docum_doub[2660] = 39.736;
				}
				// Writes rack 0's header to both file kinds at index iplu.
				FWritd(0, iplu, -1, 0, 0);
				FWritd(1, iplu, -1, 0, 0);
			}
			return 0;
		}
		/// <summary>
		/// Converts every record in the block into rows of m_wridbf and returns the record count.
		/// </summary>
		private		int	SaveDataSet(int irac, long lpoi){
			int	iedu, ieds, ieng, ieoi, iewml;
			int	iewd = 0;
			int 	iedp = 0;
			int 	iedw = 0;
			int	iem = 1;

			iem = (int)getlt_num / 448;
			iewml = 105;
			// A 49-column layout uses half-size records and loops over exactly its 48 channels.
			if(Docum_int[3] == 49){
				iem = (int)getlt_num / 224;
				iewml = Docum_int[3];
			}
			ieoi = irac * 13 * 8;
			// The rows rack 0 already wrote are preloaded so that only this rack's columns change.
			if(irac > 0){// 2演算
				FReadd(1, 0, (lpoi * Docum_int[3]), (iem * Docum_int[3]), 1);
			}
			for(ieng=0;ieng<iem;ieng++){
				for(iedu=1;iedu<iewml;iedu++){
					// Each channel is a 4-byte little-endian value at 28 + 4×channel within its
					// record.
					iewd = (iedu * 4) + 28 + ieng * main_iadp;
					// Example: 10 27 00 00 gives 10000; with unchecked int shifts, a top byte of
					// 0x80 or more yields a negative reading.
					iedw = ltC3r[iewd + 3]; iedw = (iedw << 8) + ltC3r[iewd + 2];
					iedw = (iedw << 8) + ltC3r[iewd + 1]; iedw = (iedw << 8) + ltC3r[iewd + 0]; 

					// ieds is the row position, including the rack offset; iedp is the zero-based
					// channel index into the per-channel tables.
					ieds = iedu + ieoi + (ieng * Docum_int[3]);
					iedp = iedu + ieoi - 1;
					m_wridbf[ieds] = iedw;
					if((int)doc_arrayl10[iedp] == 2){			// 熱電対
						m_wridbf[ieds] *= Docum_doub[iedp + 7680 + 101];
					}
					else if((Docum_long[iedp + 101] & 0x7fff) == 0){	// Ω
						// Rounds to the nearest ten before scaling, e.g. 12345 becomes (12350)/10
						// = 1235, which gives 12.35.
						main_rtdc = (iedw + 5) / 10;
						m_wridbf[ieds] = main_rtdc * 0.01;
					}
					else{
						// Example: 10000 gives 10.0.
						m_wridbf[ieds] = m_wridbf[ieds] * 0.001;	// V
					}
				}
			}
			return(iem);
		}
		/// <summary>
		/// Reads the start time from consecutive BCD bytes at indx, with indx+3 skipped; an invalid
		/// date returns docum_STim and leaves Docum_int[21-26] unchanged.
		/// </summary>
		private		System.DateTime	SvDataTimSet(int indx){
			int	iet;
			int[]	igd = new int[6];
			System.DateTime	CmpDateTime = docum_STim;

			// 計測開始時間の設定
			for(iet=0;iet<3;iet++){
				igd[iet] = TBcdtiInt(ltC3r[indx + iet]);
			}
			igd[3] = TBcdtiInt(ltC3r[indx + 4]);
			igd[4] = TBcdtiInt(ltC3r[indx + 5]);
			igd[5] = 2000 + TBcdtiInt(ltC3r[indx + 6]);
			try{
				CmpDateTime = new System.DateTime(igd[5], igd[4], igd[3], igd[2], igd[1], igd[0]);
				Docum_int[21] = igd[5];
				Docum_int[22] = igd[4];
				Docum_int[23] = igd[3];
				Docum_int[24] = igd[2];
				Docum_int[25] = igd[1];
				Docum_int[26] = igd[0];
			}
			catch{}
			return(CmpDateTime);
		}
		private		System.DateTime	SvGaibuTimSet(int ibyt, int isfg){
			// 外部通信のBCDカウンタから計測開始時間を取得
			// 各外部基板 =4 毎に

			int	idc;
			int[]	itimres = new int[6];
			System.DateTime	CmpDateTime = docum_STim;

			// 計測開始時間の設定
			for(idc=0;idc<3;idc++){
				// Here the fields are 4 bytes apart: seconds at ibyt, minutes at +4, hours at +8,
				// then day at +12, month at +16 and year at +20.
				itimres[idc] = TBcdtiInt(ltC3r[(idc * 4) + ibyt]);
			}
			itimres[3] = TBcdtiInt(ltC3r[12 + ibyt]);
			itimres[4] = TBcdtiInt(ltC3r[16 + ibyt]);
			itimres[5] = 2000 + TBcdtiInt(ltC3r[20 + ibyt]);
			try{
				CmpDateTime = new System.DateTime(itimres[5], itimres[4], itimres[3], itimres[2], itimres[1], itimres[0]);
				// isfg 0 also publishes the time into Docum_int[21-26] (year first); an invalid
				// date returns docum_STim, so the elapsed time reduces to the sub-second part.
				if(isfg == 0){
					Docum_int[21] = itimres[5];
					Docum_int[22] = itimres[4];
					Docum_int[23] = itimres[3];
					Docum_int[24] = itimres[2];
					Docum_int[25] = itimres[1];
					Docum_int[26] = itimres[0];
				}
			}
			catch{}
			return(CmpDateTime);
		}
		/// <summary>
		/// Opens the measurement condition settings from the menu.
		/// </summary>
		private		void ltcMeaConSMenuI_Click(object sender, System.EventArgs e) {
			LtCondiSet();
		}
		/// <summary>
		/// Toolbar button that runs the same settings routine.
		/// </summary>
		private		void toolB1CondSetBut_Click(object sender, System.EventArgs e) {
			LtCondiSet();
		}
	}
}
