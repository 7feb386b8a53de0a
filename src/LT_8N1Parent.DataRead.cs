/*
 * Reads recorded measurement data out of a USB-attached unit and saves it to a file the user
 * picks. EGCommOpen rescans the FTDI device list when rack 0 is asked for, keeping up to ten
 * serial numbers in ma_usbstr, then opens one unit by serial number; EGCommClose closes it and
 * resets ma_usbset. LtDataSave opens rack 0, sends the 8-byte command in ltC3t and takes header
 * fields from the reply in ltC3r. It closes the device before asking for a file and, optionally, a
 * text format. It then starts a transfer and waits on main_sffg[120] until it finishes.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using FTD2XX_NET;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		// 計測データの読み込み
		/// <summary>
		/// ラック irac のユニットを開く。ラック 0 を開く時にユニットを探し直す。
		/// </summary>
		/// <param name="itim">待ち時間の指定 (10, 50)。使わない</param>
		/// <param name="irac">ラック番号</param>
		public bool EGCommOpen(int itim, int irac)
		{
			uint i = 0;
			// Closing first means every call starts from a closed device; ma_usbset is 1 after
			// this and becomes 2 only after a successful open.
			EGCommClose();
			if(irac == 0)
			{
				myFtdiDevice.GetNumberOfDevices(ref i);
				FTDI.FT_DEVICE_INFO_NODE[] ftlist = new FTDI.FT_DEVICE_INFO_NODE[i];
				myFtdiDevice.GetDeviceList(ftlist);
				ma_racknu = 0;
				// 受信バッファ ltC3r～ltC39r があるのは１０台まで
				while((ma_racknu < ftlist.Length) && (ma_racknu < 10))
				{
					ma_usbstr[ma_racknu] = ftlist[ma_racknu].SerialNumber;
					ma_racknu++;
				}
				// ラック数は割り算とループに使うので、ユニットが無くても１
				if(ma_racknu == 0){ ma_usbstr[0] = ""; ma_racknu = 1; }
			}
			// Rack numbers at or beyond the count found by the last rescan are rejected without
			// touching the device.
			if(irac >= ma_racknu){ return false; }
			if(myFtdiDevice.OpenBySerialNumber(ma_usbstr[irac]) != FTDI.FT_STATUS.FT_OK){ return false; }
			ma_usbset = 2;
			return true;
		}

		/// <summary>
		/// 開いているユニットを閉じる。何度呼んでも良い。
		/// </summary>
		public void EGCommClose()
		{
			myFtdiDevice.Close();
			ma_usbset = 1;
		}

		private void ltcDataSaveMenuI_Click(object sender, System.EventArgs e)
		{
			LtDataSave();
		}

		private void toolB1DataSavBut_Click(object sender, System.EventArgs e)
		{
			LtDataSave();
		}

		/// <summary>
		/// 計測データの読み込み
		/// </summary>
		private void LtDataSave()
		{
			// A non-zero flag means a transfer is already under way, so a repeated click does
			// nothing.
			if(main_sffg[120] != 0){return;}
			try{
				int i,kenc = 0;
				string aaa = "";
				// Clearing the first 512 reply bytes keeps the header fields read below from ever
				// coming from an earlier transfer.
				i = 0; while(i < 512){ ltC3r[i] = 0;i++; }
				// -1 stays if the write fails, so the i != 0 test below reports the unit as not
				// connected.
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
					// A result of 2 or more triggers one retry of the same command after 200 ms,
					// and the value is shown to the user.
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
				// The device is closed before any message or dialog, so it is not held open while
				// the user responds.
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
				// 記録数 (記録毎のヘッダー２つを含む)、記録の数、イベント群 (64個) の数
				iotemsiz = T4BytetiInt(ltC3r,26);
				datasvicu = TByteuiInt(ltC3r,30);
				ioivnsiz = TByteuiInt(ltC3r,32);
				i = 0; while(i < 128){ Docum_byte[i] = ltC3r[i];i++;}
				main_mas1 = T4BytetiInt(ltC3r,34);
				SaveFileDialog Savdat = new SaveFileDialog();
				string aaaw = RegistryCon.GetRegData("OpenFL8N","SavDiret");
				if(aaaw.Length < 1){aaaw = mast_Data;}
				Savdat.InitialDirectory = aaaw;
				Savdat.Filter = "LT-200 Data files (*.ln8)|*.ln8||";
				if(Savdat.ShowDialog() == DialogResult.OK)
				{
					aaa = Savdat.FileName;
					kenc = 1;
				}
				Savdat.Dispose();
				// Cancelling the file dialog ends the save here.
				if(kenc == 0){return;}
				Cursor.Current = Cursors.WaitCursor;
				ltGetUnitDa();
				datsvreIni1(aaa);
				Cursor.Current = Cursors.Default;
				// テキストファイルの書式 (GetDataSaveSub は docdis_int[0],[1] を使う)
				if((main_chk1 & 2) == 2)
				{
					kenc = 0;
					ConSavText cosvtxt = new ConSavText(this);
					i = MaidispReadDef(13);
					// When MaidispReadDef returns 0, the defaults in defdis_int are used;
					// otherwise both values come from the registry.
					if(i == 0)
					{
						cosvtxt.SetcosvtxtInt(0, defdis_int[0]);
						cosvtxt.SetcosvtxtInt(1, defdis_int[1]);
					}
					else{
						cosvtxt.SetcosvtxtInt(0, RegistryCon.RegGetCosvTxt(0));
						cosvtxt.SetcosvtxtInt(1, RegistryCon.RegGetCosvTxt(1));
					}
					cosvtxt.CosvTxtSet(i);
					// docdis_int is updated only on OK with GetcosvtxtDat(-1) equal to 0; anything
					// else abandons the save.
					if((cosvtxt.ShowDialog() == DialogResult.OK)&&(cosvtxt.GetcosvtxtDat(-1) == 0))
					{
						docdis_int[0] = cosvtxt.GetcosvtxtDat(0);
						docdis_int[1] = cosvtxt.GetcosvtxtDat(1);
						kenc = 1;
					}
					cosvtxt.Dispose();
					if(kenc == 0){return;}
				}
				Doc_progressDs(1);
				// Setting the flag to 1 hands the work to the progress form; the loop pumps
				// messages until the flag changes, and -2 marks a failed read.
				main_sffg[120] = 1;
				ProgForm.DisProstrsta(1);
				while(main_sffg[120] == 1) Application.DoEvents();
				Doc_progresVfals();
				if(main_sffg[120] == -2)
				{
					System.Windows.Forms.MessageBox.Show("計測データを読み込めませんでした。");
				}
				// Resetting to 0 lets the next save start.
				main_sffg[120] = 0;
			}catch(Exception lerr){
				MessageBox.Show("Error1011: " + lerr.Message);
			}
		}
	}
}
