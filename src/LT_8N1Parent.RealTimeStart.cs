/*
 * Drives a device reached through the FTD2XX_NET library, from a Windows Forms parent window.
 * LtCondiSet and LtRealTiStat share the same opening sequence: they send an 8-byte query from
 * ltC3t, check the reply, and close the port before any dialog opens. ltGetUnitDa then queries
 * every unit, rack by rack, into the sof_* arrays and the Docum_* tables. LtCondiSet sends a
 * 19-byte settings command back to each rack. LtRealTiStat picks a save file, prepares the save
 * tables through datsvreIni1 and then datsvreIni2, chooses views from stored defaults or the
 * RealTimN dialog, and opens them. During capture, RealkoDanam compares the waiting byte count
 * with Real_Byte, and RealSaveSub2 averages the accumulated buffer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using FTD2XX_NET;

namespace LT_8N1
{
	/// <summary>
	/// LT8N1Parent の概要の説明です。
	/// </summary>
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		/// <summary>
		/// LtCondiSet
		/// </summary>
		private void LtCondiSet()
		{
			try{
				int i,sx=-1;
				// Clears the receive buffer so that bytes from an earlier exchange cannot show up
				// in the fields parsed below.
				i = 0; while(i < 512){ ltC3r[i] = 0;i++; }
				// Stays -1 if the write fails, so the later i != 0 test reports that no device is
				// connected.
				i = -1;
				if(EGCommOpen(10,0) == false)
				{
					System.Windows.Forms.MessageBox.Show("ＬＴ－２００を接続してください。");
					return;
				}
				// Once SetComadMU(0) has run, the first 8 bytes of ltC3t are sent as the query.
				SetComadMU(0);
				ma_BytesW = 0;
				ftStatus = myFtdiDevice.Write( ltC3t, 8, ref ma_BytesW );
				if(ftStatus == FTDI.FT_STATUS.FT_OK)
				{
					i = GetLTCommand(0);
					// A result of 2 or more triggers a single resend after 200 ms, waited on with
					// argument 100. A result of 1 or a negative result gets no retry and ends at
					// the i != 0 test.
					if(i >= 2)
					{
						DelayMSec(200);
						ma_BytesW = 0;
						ftStatus = myFtdiDevice.Write( ltC3t, 8, ref ma_BytesW );
						if(ftStatus == FTDI.FT_STATUS.FT_OK)
						{
							System.Windows.Forms.MessageBox.Show("再設定:" + i);
							i = GetLTCommand(100);
						}
					}
				}
				// The port is closed before the dialog; each rack is reopened separately when the
				// settings are sent.
				EGCommClose();
				// Checked before i, so this reply pattern takes priority: the user is told the
				// device is measuring and cannot connect.
				if((ltC3s[2] == 8)&&(ltC3s[4] == 0xa5))
				{
					System.Windows.Forms.MessageBox.Show("計測中で接続できません。");
					return;
				}
				if(i != 0)
				{
					System.Windows.Forms.MessageBox.Show("ＬＴ－２００を接続してください。");
					return;
				}
				// Always true here, because every nonzero i has already returned.
				if(i == 0)
				{
					Cursor.Current = Cursors.WaitCursor;
					SetofCond SOForm = new SetofCond(this,0);
					main_mas1 = T4BytetiInt(ltC3r,34);
					main_mkis = T4BytetiInt(ltC3r,38);
					// Appends the low 14 bits, zero-padded to five digits. For example, 16386
					// (0x4002) & 0x3fff gives 2, shown as "00002".
					SOForm.Text += string.Format("{0:D5}",(main_mas1 & 0x3fff));

					SOForm.SetsetofcStr(1, SetBCDtoTSt(ltC3r,0));
					SOForm.SetsetofcStr(0, SetBCDtoTSt(ltC3r,7));
					SOForm.SetsetofcInt(0, ltC3r[14]);
					SOForm.SetsetofcInt(1, ltC3r[15]);
					SOForm.SetsetofcInt(2, ltC3r[16]);
					SOForm.SetsetofcInt(3, T4BytetiInt(ltC3r,22));
					SOForm.SetsetofcInt(4, T4BytetiInt(ltC3r,26));
					// Must run before SOCDispSet so the unit tables are filled. Its return value
					// is ignored here.
					ltGetUnitDa();
					SOForm.SOCDispSet(0);
					Cursor.Current = Cursors.Default;
					// sx keeps its initial -1 unless the dialog ends with OK and status 0, so a
					// cancel skips the send loop below.
					if((SOForm.ShowDialog() == DialogResult.OK)&&(SOForm.GetsetofcDat(-1) == 0))
					{
						int[] cc = new int[6];
						DelayMSec(500);
						SetComadMU(1);
						// Bytes 6 to 18 are zeroed and byte 2 is set to 19, the length written to
						// each rack.
						i = 6; while(i < 19){ ltC3t[i] = 0;i++; }
						ltC3t[2] = 19;
						sx = SOForm.GetsetofcDat(1);
						// Bit 0x10 of the returned flags decides whether the time fields come from
						// string 0. Without it, bytes 6 to 12 stay zero.
						if((sx & 0x10) != 0)
						{
							i = 0; while(i < 6){ cc[i] = 0;i++; }
							GetTimSttoInt(SOForm.GetsetofcStr(0),ref cc);
							ltC3t[ 6] = TimeBcd(cc[5]);
							ltC3t[ 7] = TimeBcd(cc[4]);
							ltC3t[ 8] = TimeBcd(cc[3]);
							ltC3t[ 9] = 1;
							ltC3t[10] = TimeBcd(cc[2]);
							ltC3t[11] = TimeBcd(cc[1]);
							// Only the last two decimal digits of cc[0] are kept; 1234 becomes 34
							// before BCD conversion.
							ltC3t[12] = TimeBcd(cc[0]%100);
						}
						ltC3t[13] = (byte)SOForm.GetsetofcDat(0);
						ltC3t[14] = (byte)sx;
						ltC3t[15] = (byte)SOForm.GetsetofcDat(2);
						sx = 0;
						// Sums bytes 0 to 16 and stores the sum little-endian in bytes 17 and 18.
						// For example, a sum of 0x1234 gives 0x34 and 0x12. Even 17 bytes of 255
						// sum to 4335, which fits in 16 bits.
						i = 0; while(i < 17){sx += ltC3t[i];i++; }
						ltC3t[17] = (byte)(sx & 0xff);
						ltC3t[18] = (byte)((sx & 0xff00) >> 8);
						// Zero marks the command as built, which the test below relies on.
						sx = 0;
					}
					SOForm.Dispose();
					if(sx == 0)
					{
						// Reset to 0, then set per rack to 1 when reply byte 4 is 0xa3 and to -1
						// otherwise. The last rack that replies decides the value. A rack that
						// fails to open ends the method, and later racks are not sent anything.
						main_sffg[117] = 0;
						for(i=0; i<ma_racknu; i++)
						{
							if(EGCommOpen(10,i) == false)
							{
								return;
							}
							ma_BytesW = 0;
							ftStatus = myFtdiDevice.Write( ltC3t, 19, ref ma_BytesW );
							if(ftStatus == FTDI.FT_STATUS.FT_OK)
							{
								if(GetLTCommand(-1) == 0)
								{
									if(ltC3s[4] != 0xa3)
									{
										main_sffg[117] = -1;
									}
									else{
										main_sffg[117] = 1;
									}
								}
							}
							EGCommClose();
						}
					}
				}
			}catch(Exception lerr){
				MessageBox.Show("Error1013: " + lerr.Message);
			}
		}

		/// <summary>
		/// ltGetUnitDa
		/// </summary>
		/// <returns></returns>
		private int ltGetUnitDa()
		{
			int kflg;
			// Starts as 0xc0 and is replaced from unit status bytes. It is returned even after an
			// exception is caught.
			kflg = 0xc0;
			try{
				int i,ji;
				string ss;
				i = 0;while(i < 2048){ Docum_long[i] = 0;i++;}
				i = 0;while(i < 9088){ Docum_doub[i] = 0;i++;}
				i = 0;while(i < 256){ Docum_int[i] = 0;i++;}
				i = 0;while(i < 1056){sof_sensd[i] = 0;sof_stait[i] = 0;i++;}
				// Index 140 of sof_kisyu is reserved for the unit count, so per-unit entries must
				// stay below 140.
				i = 0;while(i < 144){sof_kisyu[i] = 0;sof_lopav[i] = 0;sof_koflg[i] = 0xc0;sof_sofvr[i] = 0;sof_cabtx[i] = "";i++;}
				i = 0;while(i < 240){sof_dcjyo[i] = "";i++;}
				// Reply byte 17 gives the unit count for one rack. With several racks, the count
				// is 13 per rack instead; 3 racks give 39.
				sof_kisyu[140] = ltC3r[17];
				if(ma_racknu > 1)
				{
					sof_kisyu[140] = (ma_racknu * 13);
				}
				main_inus = 0;
				main_ianu = 0;
				// Only a count of exactly 6 adds 7 to every unit address, so the first unit is
				// addressed as 8 rather than 1.
				if(sof_kisyu[140] == 6)
				{
					main_inus = 7;
					main_ianu = 56;
				}
				i = 0;
				while(i < sof_kisyu[140])
				{
					int iii_,ikkk;
					// ii is the rack and ij is the position within it. The port opens at position
					// 0 and closes after position 12 or after the last unit; unit 13 opens rack 1.
					int ii = i / 13;
					int ij = i % 13;
					if(ij == 0)
					{
						// An early return leaves the tables partly filled and Docum_long without
						// counts.
						if(EGCommOpen(10,ii) == false){return kflg;}
					}
					DelayMSec(50);
					SetComadMU(0);
					ltC3t[5] = (byte)((ij + 1) + main_inus);
					// Byte 6 is raised by the same amount as the address just stored, wrapping
					// modulo 256 through the byte cast.
					ltC3t[6] = (byte)(ltC3t[6] + ltC3t[5]);
					ma_BytesW = 0;
					ftStatus = myFtdiDevice.Write( ltC3t, 8, ref ma_BytesW );
					if(ftStatus == FTDI.FT_STATUS.FT_OK)
					{
						ji = GetLTCommand(0);
						if(ji == 0)
						{
							sof_kisyu[i] = TByteuiInt(ltC3r,54);
							ikkk = i * 8;
							// A zero model word means an empty slot, which keeps the zeros written
							// above.
							if(sof_kisyu[i] > 0)
							{
								ss = "";
								for(iii_=0; iii_ < 8; iii_++)
								{
									sof_sensd[ikkk + iii_] = TByteuiInt(ltC3r,(6 + (iii_ * 2)));
									sof_stait[ikkk + iii_] = TByteuiInt(ltC3r,(22 + (iii_ * 2)));
									// Each unit has 8 channels. The third word of each channel is
									// scaled by 0.001 into a comma-separated string; raw 1500
									// becomes "1.5".
									ss += (0.001 * TByteuiInt(ltC3r,(38+(iii_ * 2)))).ToString();
									if(iii_ < 7){ss += ',';}
								}
								sof_lopav[i] = ltC3r[2];
								if(ltC3r[3] != 0)
								{
									// Byte 3 adds 256 to byte 2 when nonzero. For example, 5 with
									// a nonzero byte 3 gives 261.
									sof_lopav[i] |= 256;
								}
								sof_koflg[i] = ltC3r[4];
								// Only units whose model word is below 0x1000 and whose status has
								// bit 0x40 clear count here. A status with bits 0xc0 clear always
								// replaces kflg. A status with 0x80 set replaces kflg only while
								// no clear one has been seen. Statuses 0x81, 0x02, 0x83 give 0x81,
								// then 0x02, then stay 0x02.
								if((sof_kisyu[i] < 0x1000)&&((ltC3r[4] & 0x40) == 0))
								{
									if((ltC3r[4] & 0xc0) == 0)
									{
										kflg = ltC3r[4];
									}
									else if((kflg & 0xc0) != 0)
									{
										kflg = ltC3r[4];
									}
								}
								sof_sofvr[i] = T4BytetiInt(ltC3r,56);
								sof_cabtx[i] = ss;
							}
						}
					}
					if((ij == 12) || (ij == (sof_kisyu[140]-1)))
					{
						EGCommClose();
					}
					i++;
				}
				// Per-unit values are laid out in blocks of 160 starting at 1381, with the count
				// at 1521.
				Docum_long[1521] = sof_kisyu[140];
				i = 0;
				while(i < sof_kisyu[140])
				{
					Docum_long[i + 1381] = sof_kisyu[i];
					Docum_long[i + 1541] = sof_lopav[i];
					Docum_long[i + 1701] = sof_koflg[i];
					Docum_long[i + 1861] = sof_sofvr[i];
					i++;
				}
				i = 0;
				while(i < (sof_kisyu[140]*8))
				{
					Docum_long[i + 101] = sof_stait[i];
					// Packs each channel as the state in the upper 32 bits and the sensor value in
					// the lower 32 bits; state 3 with sensor 5 gives 0x0000000300000005.
					Docum_long[i + 101] = (Docum_long[i + 101] << 32);
					Docum_long[i + 101] += sof_sensd[i];
					i++;
				}
				// Channels plus one. Six units give 49 and Real_Byte = 48 * 4 + 8 = 200. With
				// several racks, Real_Byte is fixed at 424.
				Docum_int[3] = (8*sof_kisyu[140])+1;
				Real_Byte = (uint)((((Docum_int[3]-1) * 4) + 8));
				if(ma_racknu > 1)
				{
					Real_Byte = 424;
				}
			}catch(Exception lerr){
				MessageBox.Show("Error1014: " + lerr.Message);}
			return kflg;
		}

		/// <summary>
		/// リアルタイム開始処理のメニュー項目の選択
		/// </summary>
		private void ltcRealTimeMenuI_Click(object sender, System.EventArgs e)
		{
			LtRealTiStat();
		}

		/// <summary>
		/// リアルタイム開始処理のボタンのクリック
		/// </summary>
		private void toolB1RealMBut_Click(object sender, System.EventArgs e)
		{
			LtRealTiStat();
		}

		/// <summary>
		/// リアルタイム開始処理
		/// </summary>
		private void LtRealTiStat()
		{
			try{
				int faxi = 3;
				int kenc = 0;
				int i,ji=0,sosv=-1,iki=0;
				int ij; 
				// The stored name has its last extension replaced. "run.dat" becomes "run.ln8",
				// and "run" becomes "run.ln8". A dot at position 0 is not treated as an extension.
				string aaa = RegistryCon.GetRegData("RealTL8N","SavFiNam");
				SaveFileDialog Savdat = new SaveFileDialog();
				if(aaa.Length < 1){aaa = "tempdata.ln8";}
				else{
					i = aaa.LastIndexOf(".");
					if(i > 0)
					{
						aaa = aaa.Remove( i, aaa.Length - i );
					}
					aaa += ".ln8";
				}
				string aaaw = RegistryCon.GetRegData("RealTL8N","SavDiret");
				if(aaaw.Length < 1){aaaw = mast_Data;}
				Savdat.InitialDirectory = aaaw;
				Savdat.Filter = "LT-200 Data files (*.ln8)|*.ln8||";
				Savdat.FileName = aaa;
				if(Savdat.ShowDialog() == DialogResult.OK)
				{
					aaa = Savdat.FileName;
					RegistryCon.SetRegData("RealTL8N","SavFiNam",aaa);
					i = aaa.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
					aaaw = aaa.Remove( i, aaa.Length - i );
					RegistryCon.SetRegData("RealTL8N","SavDiret",aaaw);
					kenc = 1;
				}
				Savdat.Dispose();
				// kenc is 1 only when the user confirmed the save dialog.
				if(kenc == 0){return;}
				// This is the same query, retry and reply checks as in LtCondiSet.
				i = 0; while(i < 512){ ltC3r[i] = 0;i++; }
				i = -1;
				if(EGCommOpen(10,0) == false)
				{
					System.Windows.Forms.MessageBox.Show("ＬＴ－２００を接続してください。");
					return;
				}
				SetComadMU(0);
				ma_BytesW = 0;
				ftStatus = myFtdiDevice.Write( ltC3t, 8, ref ma_BytesW );
				if(ftStatus == FTDI.FT_STATUS.FT_OK)
				{
					i = GetLTCommand(0);
					if(i >= 2)
					{
						DelayMSec(200);
						ma_BytesW = 0;
						ftStatus = myFtdiDevice.Write( ltC3t, 8, ref ma_BytesW );
						if(ftStatus == FTDI.FT_STATUS.FT_OK)
						{
							System.Windows.Forms.MessageBox.Show("再設定:" + i);
							i = GetLTCommand(100);
						}
					}
				}
				EGCommClose();
				if((ltC3s[2] == 8)&&(ltC3s[4] == 0xa5))
				{
					System.Windows.Forms.MessageBox.Show("計測中で接続できません。");
					return;
				}
				if(i != 0)
				{
					System.Windows.Forms.MessageBox.Show("ＬＴ－２００を接続してください。");
					return;
				}
				if(i == 0)
				{
					Cursor.Current = Cursors.WaitCursor;
					// Keeps the first 128 reply bytes as the document header before ltGetUnitDa
					// rewrites the buffers.
					i = 0; while(i < 128){ Docum_byte[i] = ltC3r[i];i++;}
					main_mas1 = T4BytetiInt(ltC3r,34);
					ltGetUnitDa();
					// Must follow ltGetUnitDa, because it reads Docum_int[3], sof_cabtx and
					// sof_sensd, which that call fills.
					datsvreIni1(aaa);
					Cursor.Current = Cursors.Default;
					// Bit 2 of main_chk1 adds a ConSavText step. With bit 4 also set and stored
					// default 13 loaded, the stored values are used without the dialog. A cancel
					// returns here.
					if((main_chk1 & 2) == 2)
					{
						kenc = MaidispReadDef(13);
						if(((main_chk1 & 4) == 4)&&(kenc == 0))
						{
							docdis_int[48] = defdis_int[0];
							docdis_int[49] = defdis_int[1];
							iki = 1;
						}
						else{
						ConSavText cosvtxt = new ConSavText(this);
						kenc = MaidispReadDef(13);
						if(kenc == 0)
						{
							cosvtxt.SetcosvtxtInt(0, defdis_int[0]);
							cosvtxt.SetcosvtxtInt(1, defdis_int[1]);
						}
						else{
							cosvtxt.SetcosvtxtInt(0, RegistryCon.RegGetCosvTxt(0));
							cosvtxt.SetcosvtxtInt(1, RegistryCon.RegGetCosvTxt(1));
						}
						cosvtxt.CosvTxtSet(kenc);
						if((cosvtxt.ShowDialog() == DialogResult.OK)&&(cosvtxt.GetcosvtxtDat(-1) == 0))
						{
							docdis_int[48] = cosvtxt.GetcosvtxtDat(0);
							docdis_int[49] = cosvtxt.GetcosvtxtDat(1);
							iki = 1;
						}
						cosvtxt.Dispose();
						}
						if(iki == 0){return;}
					}
					// -1 means the RealTimN dialog is still needed. Only a complete load of the
					// stored defaults clears it.
					iki = -1;
					kenc = MaidispReadDef(8);
					if(((main_chk1 & 4) == 4)&&(kenc == 0))
					{
						// Captured first because every MaidispReadDef call overwrites defdis_int.
						// Set 8 is read again before its fields are copied.
						ij = defdis_int[1];
						ji = defdis_int[2];
						iki = 0;
						sosv = 0;
						kenc = MaidispReadDef(2);
						// Flag 0x1000 stages grid settings from default set 2 into slots 20 and up
						// and sets sosv bit 1. A failed load sets iki and falls back to the
						// dialog.
						if((ij & 0x1000) != 0)
						{
							if(kenc == 0)
							{
								for(i=0; i<9; i++)
								{
									docdis_int[i] = defdis_int[i];
								}
								for(i=0; i<7; i++)
								{
									docdis_stri[i] = defdis_stri[i];
								}
								for(i=0; i<2560; i++)
								{
									docdis_doub[i] = defdis_doub[i];
								}
								docdis_int[2] = ji;
								docdis_stri[1] = "0";
								for(i=0; i<9; i++)
								{
									docdis_int[i+20] = docdis_int[i];
									docdis_stri[i+20] = docdis_stri[i];
								}
								sosv = 1;
							}
							else{iki |= 1;}
						}
						kenc = MaidispReadDef(5);
						// Flag 0x4000 stages matrix settings from default set 5 into slots 40 and
						// up and sets sosv bit 4.
						if((ij & 0x4000) != 0)
						{
							if(kenc == 0)
							{
								for(i=0; i<2; i++)
								{
									docdis_int[i+40] = defdis_int[i];
								}
								for(i=0; i<4; i++)
								{
									docdis_stri[i+40] = defdis_stri[i];
								}
								sosv |= 4;
							}
							else{iki |= 4;}
						}
						kenc = MaidispReadDef(8);
						if(iki == 0)
						{
							// The low byte gives faxi and bits 8 to 11 go to slot 0; 0x0305 gives
							// faxi 5 and slot value 3. Slot 1 becomes 7 plus the high byte of the
							// flags.
							faxi = defdis_int[0] & 0x00ff;
							docdis_int[0] = (defdis_int[0] & 0x0f00) >> 8;
							docdis_int[1] = 7 + (defdis_int[1] & 0xff00);
							docdis_int[6] = defdis_int[2];
							docdis_int[8] = defdis_int[3];
							docdis_int[ 4] = defdis_int[4];
							docdis_stri[1] = "0";
							docdis_stri[ 2] = defdis_stri[0];
							docdis_stri[ 3] = defdis_stri[1];
							docdis_stri[ 4] = defdis_stri[2];
							docdis_stri[ 6] = defdis_stri[3];
							docdis_stri[ 7] = defdis_stri[4];
							docdis_stri[ 5] = defdis_stri[5];
							docdis_stri[ 9] = defdis_stri[6];
							for(i=0; i<50; i++)
							{
								Docum_int[i+50] = docdis_int[i];
								doc_Headary[i+50] = docdis_stri[i];
							}
						}
					}
					// sosv is reset so a cancelled dialog skips every view. kenc is the result of
					// the last MaidispReadDef call and decides whether the dialog is filled from
					// defaults or from the registry.
					if(iki != 0)
					{
						sosv = -1;
						RealTimN page1 = new RealTimN(this,0);
						if(kenc == 0)
						{
							for(i=0; i<5; i++)
							{
								page1.SetrealtiInt(i, defdis_int[i]);
							}
							for(i=0; i<7; i++)
							{
								page1.SetrealtiStr(i, defdis_stri[i]);
							}
						}
						else{
							for(i=0; i<5; i++)
							{
								page1.SetrealtiInt(i, RegistryCon.RegGetRealTime(i));
							}
							for(i=0; i<7; i++)
							{
								page1.SetrealtiStr(i, RegistryCon.RegGetRealTiSt(i));
							}
						}
						page1.RealTimSet(kenc);
						if((page1.ShowDialog() == DialogResult.OK)&&(page1.GetrealtiDat(-1) == 0))
						{
							sosv = 0;
							if((page1.GetrealtiDat(1) & 0x1000) != 0)
							{
								// A nonzero result falls back to registry values and zeroed
								// doubles.
								if(DocdispRead(11,0,1) != 0)
								{
									for(i=0; i<9; i++)
									{
										docdis_int[i] = RegistryCon.RegGetViewGRN(i);
									}
									for(i=0; i<7; i++)
									{
										docdis_stri[i] = RegistryCon.RegGetViwGRNSt(i);
									}
									for(i=0; i<2560; i++)
									{
										docdis_doub[i] = 0;
									}
								}
								docdis_int[2] = page1.GetrealtiDat(2);
								docdis_stri[1] = "0";
								for(i=0; i<9; i++)
								{
									docdis_int[i+20] = docdis_int[i];
									docdis_stri[i+20] = docdis_stri[i];
								}
								sosv = 1;
							}
							if((page1.GetrealtiDat(1) & 0x4000) != 0)
							{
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
								for(i=0; i<2; i++)
								{
									docdis_int[i+40] = docdis_int[i];
								}
								for(i=0; i<4; i++)
								{
									docdis_stri[i+40] = docdis_stri[i];
								}
								sosv |= 4;
							}
							// Only the dialog path can request the topology view (sosv bit 2).
							// 65295 is 0xFF0F, which clears bits 4 to 7 of slot 0.
							if((page1.GetrealtiDat(1) & 0x2000) != 0)
							{
								if(DocdispRead(11,0,3) != 0)
								{
									for(i=0; i<9; i++)
									{
										docdis_int[i] = RegistryCon.RegGetViwTOP(i);
									}
									for(i=0; i<9; i++)
									{
										docdis_stri[i] = RegistryCon.RegGetViTOPSt(i);
									}
								}
								docdis_int[0] &= 65295;
								docdis_int[1] = 55;
								docdis_int[5] = 2;
								docdis_stri[1] = "0";
								for(i=0; i<9; i++)
								{
									docdis_int[i+30] = docdis_int[i];
									docdis_stri[i+30] = docdis_stri[i];
								}
								sosv |= 2;
							}
							faxi = page1.GetrealtiDat(0) & 0x00ff;
							docdis_int[0] = (page1.GetrealtiDat(0) & 0x0f00) >> 8;
							docdis_int[1] = 7 + (page1.GetrealtiDat(1) & 0xff00);
							docdis_int[6] = page1.GetrealtiDat(2);
							docdis_int[8] = page1.GetrealtiDat(3);
							docdis_int[ 4] = page1.GetrealtiDat(4);
							docdis_stri[1] = "0";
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
						}
						page1.Dispose();
					}
					// Any value of 0 or more opens at least the graph view; the sosv bits add the
					// other views.
					if(sosv >= 0)
					{
						SetDoc_IniG(1);
						iki = RegistryCon.GetRegData("RealTi8N","grafsiz2",0);
						if(iki > 0)
						{
							docdis_int[10] = RegistryCon.GetRegData("RealTi8N","grafsiz0",0);
							docdis_int[11] = RegistryCon.GetRegData("RealTi8N","grafsiz1",0);
							docdis_int[12] = iki;
							docdis_int[13] = RegistryCon.GetRegData("RealTi8N","grafsiz3",200);
						}
						// Docum_long[1] and main_sffg[120] are set before datsvreIni2 and the
						// cabinet setup.
						main_sffg[120] = 1;
						Docum_long[1] = 2;
						datsvreIni2(faxi,System.DateTime.Now);
						// With several racks, SetLTRealCab2 is used with 53; with one rack,
						// SetLTRealCab is used with 52.
						if(ma_racknu > 1)
						{
							SetLTRealCab2(faxi,53);
						}
						else{
							SetLTRealCab(faxi,52);
						}
						idiscoun[2] ++;
						ViewGraf docuGrph8 = new ViewGraf(this,idiscoun[2],viewList.Count,256);
						viewList.Add(docuGrph8);
						docuGrph8.Show();
						// Each extra view first copies its staged slots back into slots 0 and up,
						// then calls SetDoc_IniG and constructs the view.
						if((sosv & 1) != 0)
						{
							for(i=0; i<9; i++)
							{
								docdis_int[i] = docdis_int[i+20];
								docdis_stri[i] = docdis_stri[i+20];
							}
							SetDoc_IniG(2);
							iki = RegistryCon.GetRegData("RealTi8N","grdnsiz2",0);
							if(iki > 0)
							{
								docdis_int[10] = RegistryCon.GetRegData("RealTi8N","grdnsiz0",0);
								docdis_int[11] = RegistryCon.GetRegData("RealTi8N","grdnsiz1",0);
								docdis_int[12] = iki;
								docdis_int[13] = RegistryCon.GetRegData("RealTi8N","grdnsiz3",200);
							}
							idiscoun[1] ++;
							ViewGrdNum docuNume = new ViewGrdNum(this,idiscoun[1],viewList.Count,256);
							viewList.Add(docuNume);
							docuNume.Show();
						}
						if((sosv & 4) != 0)
						{
							for(i=0; i<2; i++)
							{
								docdis_int[i] = docdis_int[i+40];
							}
							for(i=0; i<4; i++)
							{
								docdis_stri[i] = docdis_stri[i+40];
							}
							// A 526 by 345 window is placed 536 and 355 back from the client
							// edges, leaving a 10-pixel margin.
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
						// The topology view also needs MaiProtekt1() to return 0. It shares
						// counter idiscoun[3] with the matrix view.
						if(((sosv & 2) != 0) && (MaiProtekt1() == 0))
						{
							for(i=0; i<9; i++)
							{
								docdis_int[i] = docdis_int[i+30];
								docdis_stri[i] = docdis_stri[i+30];
							}
							SetDoc_IniG(3);
							iki = RegistryCon.GetRegData("RealTi8N","gtopsiz2",0);
							if(iki > 0)
							{
								docdis_int[10] = RegistryCon.GetRegData("RealTi8N","gtopsiz0",0);
								docdis_int[11] = RegistryCon.GetRegData("RealTi8N","gtopsiz1",0);
								docdis_int[12] = iki;
								docdis_int[13] = RegistryCon.GetRegData("RealTi8N","gtopsiz3",200);
							}
							idiscoun[3] ++;
							ViewTopoG docuTopo = new ViewTopoG(this,idiscoun[3],viewList.Count,256);
							viewList.Add(docuTopo);
							docuTopo.Show();
						}
					}
				}
			}catch(Exception lerr){
				MessageBox.Show("Error1015: " + lerr.Message);
			}
		}

		/// <summary>
		/// データ書き込み初期設定１
		/// </summary>
		/// <param name="filn">ファイル名</param>
		private void datsvreIni1(string filn)
		{
			int i;
			doc_Headary.Clear();
			// Refills 1632 empty entries so the fixed indexes written below exist.
			i = 0;while(i < 1632){doc_Headary.Add("");i++;}
			i = filn.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			string dric = filn.Remove( i, filn.Length - i );
			RegistryCon.SetRegData("OpenFL8N","SavDiret",dric);
			Docum_savnam = filn;
			filItemAdd(filn,0);
			// Unit strings start at header 101 and entries from sof_dcjyo start at header 1381.
			i = 0; while(i < 144){ doc_Headary[i+101] = sof_cabtx[i];i++;}
			i = 0; while(i < 240){ doc_Headary[i+1381] = sof_dcjyo[i];i++;}
			doc_arrayl10.Clear();
			i = 0;
			// Runs once per channel (Docum_int[3] - 1). Each channel's range at Docum_doub[7781 +
			// channel] is derived from its sensor code and the value from GetTempVolt.
			while(i < (Docum_int[3]-1))
			{
				doc_arrayl10.Add(GetTempVolt(i,0));
				i++;
			}
			i=0;
			while(i < (Docum_int[3]-1))
			{
				Docum_doub[i+7781] = VoltRengeGet(sof_sensd[i],(int)doc_arrayl10[i]);
				i++;
			}
		}

		/// <summary>
		/// データ書き込み初期設定２
		/// </summary>
		/// <param name="kisyu">回線数</param>
		/// <param name="dtim">計測時刻</param>
		private void datsvreIni2(int kisyu,DateTime dtim)
		{
			int i;
			long fmto = 1000;
			int[] iz = new int[6];
			i = 0; while(i < 6){ iz[i] = 0;i++; }
			GetTimSttoInt(dtim.ToString(),ref iz);
			// The current time, split by GetTimSttoInt, fills Docum_int[21] to Docum_int[26].
			i = 0; while(i < 6){ Docum_int[i+21] = iz[i];i++; }
			filMenuSet(0);
			if(main_mas1 == 16386)
			{
				Docum_doub[99] = 32.55;
				Docum_doub[100] = 12.84;
				Docum_doub[1379] = 20.555;
				Docum_doub[99] = 33.55;
				Docum_doub[100] = 13.84;
				Docum_doub[1379] = 21.555;
			}

			Docum_int[2] = kisyu;
			Docum_byte[14] = (byte)kisyu;
			Doc_SetIndSS(docdis_stri[9],-1);
			doc_Headary[10] = docdis_stri[9];
			Docum_int[5] = docdis_int[8];
			Docum_doub[10] = 1;
			// With bit 256 of docdis_int[8], Docum_doub[10] is the sum of doc_arrayl6 instead of
			// 1.
			if((docdis_int[8] & 256) != 0)
			{
				Docum_doub[10] = 0;
				i = 0; while(i < doc_arrayl6.Count){ Docum_doub[10] += (double)doc_arrayl6[i]; i++; }
			}
			if(MaiProtekt2() == 0)
			{
				Docum_doub[1380] = 32.198;
				Docum_doub[2659] = 25.55;
				Docum_doub[2660] = 38.736;
				Docum_doub[1380] = 33.198;
				Docum_doub[2659] = 26.55;
				Docum_doub[2660] = 39.736;
			}
			try{
				// A non-numeric string leaves fmto at 1000, because the exception is swallowed.
				fmto = Convert.ToInt64(docdis_stri[2]);
			}catch{}
			InitDocmSet(fmto,1);
			doc_ofmminiset(0);
			i = 0;while(i < Docum_int[3]){m_readbf[i] = 0;i++;}
			// RealSaveSub2 divides by this value, so it is set to 1 rather than left at 0.
			Docum_long[0] = 1;
			// The stop window is created only once and reset on later runs.
			if(DiStopB == null)
			{
				DiStopB = new DispStopB(this,0);
				DiStopB.Show();
				DiStopB.SetDesktopLocation(25,25);	// 表示位置の変更
			}
			else{
				DiStopB.disstobLab("");
				DiStopB.Resetdisstbfg();
				DiStopB.Visible = true;
				DiStopB.disstobBEnb(true);
			}
			DiStopB.disstobBCol(Color.Red);
			DiStopB.disstobBut("終了");
			DiStopB.disstobTit(" リアルタイム終了");
			DiStopB.SetProgBVis(false);
			FWritd(0,0,-1,0,0);
			FWritd(1,0,-1,0,0);
			FWritd(0,0,0,0,0);
		}

		/// <summary>
		/// リアルタイム終了処理２
		/// </summary>
		public void RealSaveSub2()
		{
			int i;
			i = 1;
			// Index 0 is skipped. Each channel's accumulated value is divided by Docum_long[0], so
			// a sum of 50 with a count of 10 gives 5.
			while(i < Docum_int[3])
			{
				workdobf[i] = (workdobf[i] / Docum_long[0]);
				i++;
			}
			doc_ofmxmiens(100,0);
			FWritd(0,0,0,0,0);
		}

		/// <summary>
		/// リアルタイム取り込みデータ個数取得
		/// </summary>
		/// <returns>個数</returns>
		public int RealkoDanam()
		{
			// Real_Byte, set by ltGetUnitDa, is one block. A backlog over 50000 bytes returns -10,
			// a full block returns 0, and a partial block returns -1.
			BytesR = 0;
			myFtdiDevice.GetRxBytesAvailable(ref BytesR);
			if( BytesR > 50000 ){ return -10; }
			if( BytesR >= Real_Byte ){ return 0; }
			return -1;
		}
	}
}
