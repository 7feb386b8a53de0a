/*
 * Unit-level commands for one LT_8N1 form, sent over an FTDI USB link and decoded into the form's
 * display and buffer fields. Each exchange builds a frame in ltC3t with SetComadMU plus
 * per-command bytes and a 16-bit byte-sum checksum. It then writes the frame with myFtdiDevice and
 * collects the reply through GetLTCommand into ltC3s (header) and ltC3r (payload). Most exchanges
 * are bracketed by EGCommOpen/EGCommClose and report success through main_sffg[117], which
 * checksffg117 can poll. GetSingleDa instead reopens each rack's device by serial number.
 */
using System;
using System.Windows.Forms;
using System.IO;
using FTD2XX_NET;
//****************************************************************************************
namespace LT_8N1 {
	/// <summary>
	/// フォーム LT_8N1 の概要の説明です。
	/// </summary>
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		//****************************************************************************************
		public int GetDCUCData(int iuni, int chan){						// iUni : universal number
			int i, checksum, umiss;
			int	flag = 0, igrup;
			// Cleared first so the flag is 1 only if this exchange gets a valid reply; an open
			// failure returns -1, and every later path returns 0.
			main_sffg[117] = 0;
			// Units come 13 to a group: iuni 30 gives group 2, umiss 26 and on-board PCB number 4.
			igrup = iuni/13;
			umiss = igrup * 13;
			if(EGCommOpen(50, igrup) == false){
				return -1;
			}
			SetComadMU(10);												// LT_8N1へ送る指令設定
			ltC3t[5] = (byte) (iuni - umiss);								// 内蔵PCB Num
			ltC3t[6] = (byte) chan;										// DCチャンネル(0～7) Num
			checksum = 0;
			// The checksum is the plain sum of the 8 header bytes, stored at offset 8 ahead of the
			// 10-byte write.
			for(i = 0; i < 8; i++){
				checksum += ltC3t[i];
			}
			InttoC3t(checksum,8);
			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 10, ref ma_BytesW);	//Write
			if (ftStatus == FTDI.FT_STATUS.FT_OK){
				if(GetLTCommand(10) == 0){								// Response Data
					main_sffg[117] = 1;
				}
			}
			EGCommClose();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			DelayMSec(1000);												// 1秒待つ。
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// From here igrup is a channel offset of 104 per group, so group 2 starts at 208.
			igrup *= 104;
			if(chan < 8){													// DC測定
				defdis_stri[0] = "";
				// Each of the 104 readings is 4 bytes in ltC3r. Zeros are skipped, and the rest
				// are scaled by 1/10000, so 123456 becomes 12.3456.
				for(i = 0; i < 104; i++){										// 104点分のデータを抽出
					checksum = T4BytetiInt(ltC3r, i*4);						// 4Byteを整数に変換
					if(checksum != 0){										// 非０データのみ抽出
						double y = checksum/10000.0;
						// Negative values carry their own minus sign, so only positive values
						// after the first get a "+", as in "0.5D…-0.3D…".
						if((flag == 1) && (checksum > 0)){					// 前にデータがあり正の値なら
							defdis_stri[0] += "+";
						}
						defdis_stri[0] += y.ToString();
						defdis_stri[0] += "D";
						defdis_stri[0] += DacconvYnc(i + igrup);			// 電位差計番号をChar値に変換したものを挿入
						flag = 1;
					}
				}
				// Offset 416 is just past the 104 readings (104 × 4); temperature is scaled by
				// 1/1000.
				checksum = T4BytetiInt(ltC3r, 416);							// 温度データ
				if(checksum != 0){
					double y = checksum/1000.0;
					if((flag == 1) && (checksum > 0)){						// 前にデータがあり正の値なら
						defdis_stri[0] += "+";
					}
					defdis_stri[0] += y.ToString();
				}
				defdis_int[0] = ltC3r[425];									// 投入電流値
			}else{															// UC測定
				// The unit number read from the reply is shifted by the group's 104-channel offset
				// before DacconvYnc converts it.
				i =	TBytetiInt(ltC3r, 4);									// TcpUni
				i += igrup;													// UCテスターの4桁目を足す。
				defdis_int[0] = DacconvYnc(i);								// TcpUni(4桁)
				defdis_int[1]= (int) TByteuiInt(ltC3r, 6);					// MacUni Num
				double y = T4BytetiInt(ltC3r, 0);							// 測定した値を実数に変換
				y /= 1000.0;
				// When GetTempVolt reports 2, the value is scaled by the sensor's range from
				// VoltRengeGet and then by 1000; otherwise it stays at value/1000.
				if(GetTempVolt(i,1) == 2){									// 温度か電圧か判定
					y *= VoltRengeGet(sof_sensd[i - main_ianu], 2);			// 電圧レンジセット
					y *= 1000.0;											// ｍ　ボルトの単位にする
				}
				defdis_stri[0] = y.ToString();
			}
			return 0;
		}
		//****************************************************************************************
		public string GetDRTRead(int iuni, int chan){					// iUni : universal number
			int i, igrup;
			int checksum, img = 1;
			string rist = "";
			// The scratch file lives in the mast_Memo folder and is recreated on each binary read.
			string filena = mast_Memo;
			filena += "\\dotobyjegdytekiagnt.csl";
			main_sffg[117] = 0;
			igrup = iuni/13;
			if(EGCommOpen(10, igrup) == false){
				return rist;
			}
			SetComadMU(11);												// LT_8N1へ送る指令設定
			ltC3t[5] = (byte) (iuni - igrup*13);							// 内蔵PCB Num
			ltC3t[6] = (byte) chan;	
			checksum = 0;
			for(i = 0; i < 8; i++){
				checksum += ltC3t[i];
			}
			ltC3t[8] = (byte) (checksum & 0xff);
			ltC3t[9] = (byte) ((checksum & 0xff00) >> 8);
			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 10, ref ma_BytesW);	//Write
			if (ftStatus == FTDI.FT_STATUS.FT_OK){
				if(GetLTCommand(2) == 0){								// Response Data
					main_sffg[117] = 1;
				}
				// img marks only that the write succeeded; the reply bytes are decoded even when
				// GetLTCommand failed.
				img = 0;
			}
			EGCommClose();
			if(img == 0){
				string myst = "{0:F3}";
				docdis_int[80] = ltC3r[122];
				docdis_int[81] = TBytetiInt(ltC3r, 118);				// DRitimer
				docdis_int[82] = TByteuiInt(ltC3r, 120);				// DRitCount
				// In this case bytes 4–27 of the reply (24 bytes) go through the file and are read
				// back as three doubles into docdis_dubb, and the returned string stays empty.
				if(ltC3r[121] == 0x60){
					FileStream fs = new FileStream(filena, FileMode.Create, FileAccess.Write);
					fs.Close();
					FileStream fsw = new FileStream(filena, FileMode.Open, FileAccess.Write);
					BinaryWriter bw = new BinaryWriter(fsw);
					fsw.Seek(0, SeekOrigin.Begin);
					for (i = 4; i < 28; i++){							// csl file 作成し
						bw.Write(ltC3r[i]);
					}
					bw.Close();
					fsw.Close();
					FileStream fsr = new FileStream(filena, FileMode.Open, FileAccess.Read);
					BinaryReader br = new BinaryReader(fsr);
					fsr.Seek(0, SeekOrigin.Begin);
					for (i = 0; i < 3; i++){							// DRI file　読んで
						docdis_dubb[i] = br.ReadDouble();
					}
					br.Close();
					fsr.Close();
				}else{
					// Otherwise docdis_int[80] values, each 4 bytes from offset 4, are scaled by
					// 0.001 and joined with commas, so 12345 becomes "12.345".
					for(i = 0; i < docdis_int[80]; i++){
						checksum = T4BytetiInt(ltC3r, i*4 + 4);
						double y = 0.001 * checksum;
						rist += string.Format(myst, y);
						if(i < (docdis_int[80] -1)){
							rist += ",";
						}
					}
				}
			}
			return rist;
		}
		//****************************************************************************************
		public int checksffg117(int itout){
			// TimeSpan counts 100 ns ticks, 10000 per millisecond, so itout is in milliseconds:
			// 500 waits 0.5 s. This busy-waits and returns 0 on timeout.
			long tout = 10000L * itout;			// wat time; bSec
			DateTime st = DateTime.Now;
			TimeSpan tos = new TimeSpan(tout);
			DateTime st1 = st.Add(tos);
			while(main_sffg[117] == 0){
				st = DateTime.Now;
				if(st > st1){
					return main_sffg[117];
				}
			}
			return main_sffg[117];
		}
		//****************************************************************************************
		public int GetLTCommand(int iese){			// 水晶LT-8Kからの返答を受け取る。2秒間待つ。
			// 20,000,000 ticks is 2 seconds. Return codes: 0 ok, 1 bad header, 2 timeout with
			// nothing received, 3 timeout after partial data, 5 short-reply read or checksum
			// failure, 4 payload read failure, 6 payload checksum mismatch.
			long tout = 20000000;					// wat time; bSec
			DateTime st = DateTime.Now;
			TimeSpan tos = new TimeSpan(tout);
			DateTime st1 = st.Add(tos);
			int i, checksum, flag = 0, slim = 0, sum = 0, retu = -1;
			for(i = 0; i < 8; i++){					// 受け取るCh-を0-fillで初期化する。
				ltC3s[i] = 0;
			}
			while(slim == 0){						// 時間を監視しながら、ループする。
				st = DateTime.Now;
				if(st > st1){						// 設定時間をオーバーしたら
					retu = 3;						// タイムオーバーの印を付ける。
					if((flag != 0) || (ltC3s[0] != 0) || (ltC3s[1] != 0) || (ltC3s[2] != 0)){
						break;
					}
					retu = 2;
					break;
				}
				BytesR = 0;
				myFtdiDevice.GetRxBytesAvailable(ref BytesR);
				// The header is read only once (flag). It must start with two 0x99 bytes, and the
				// length field at offset 2, minus 6, gives the bytes still to come.
				if((flag == 0) && (BytesR >= 8)){				// まだ返答を受け取っていなくて受信バッファ　＞＝　８byte
					ma_BytesW = 0;
					ftStatus = myFtdiDevice.Read(ltC3s, 6, ref ma_BytesW);
					if(ftStatus == FTDI.FT_STATUS.FT_OK){	//Read OK
						if((ltC3s[0] != 0x99) || (ltC3s[1] != 0x99)){		// 水晶からの返答ではないみたい。(例 LT50 mは、LT１２か"?"で返答します。)
							retu = 1;
							break;
						}
						flag = 1;									// フラグを設定して、返答を１度だけ受け取る。
						getlt_num = (uint) (TByteuiInt(ltC3s, 2) - 6);	// 受け取る数と対象データのアドレスを確認する。
						for(i = 0; i < 6; i++){
							sum += ltC3s[i];
						}
						// A remainder of 2 means the reply carries only the checksum, which must
						// equal the sum of the 6 header bytes.
						if(getlt_num == 2){
							ma_BytesW = 0;
							ftStatus = myFtdiDevice.Read(ltC3r, 2, ref ma_BytesW);
							retu = 5;
							if(ftStatus == FTDI.FT_STATUS.FT_OK){	//Read OK
								i = TByteuiInt(ltC3r, 0);
								if(sum != i){
									break;
								}
								return 0;
							}
							break;
						}
					}
				}
				BytesR = 0;
				myFtdiDevice.GetRxBytesAvailable(ref BytesR);
				if((flag > 0) && (BytesR >= getlt_num)){		// ２度目の場合・・・実データ
					ma_BytesW = 0;
					ftStatus = myFtdiDevice.Read(ltC3r, getlt_num, ref ma_BytesW);
					retu = 4;
					if(ftStatus == FTDI.FT_STATUS.FT_OK){	//Read OK
						retu = 6;
						// The checksum covers the header and every payload byte except the
						// trailing two, masked to 16 bits. A length field of 10 gives getlt_num 4:
						// 2 data bytes and 2 checksum bytes.
						for(i = 0; i < getlt_num -2; i++){
							sum += ltC3r[i];
						}
						i = TByteuiInt(ltC3r, (int)getlt_num -2);
						checksum = sum & 0xffff;
						if(i != checksum){
							break;
						}
						return 0;
					}
					break;
				}
			}
			// On every failure, leftover bytes are drained so the next exchange starts with an
			// empty receive buffer.
			GetUSNDataOut();
			return retu;
		}
		//****************************************************************************************
		public void GetUSNDataOut(){					// 残っているデータを抜き出す。
			// Drains for at most 1 second (10,000,000 ticks), in chunks of up to 1024 bytes. It
			// overwrites ltC3r and returns as soon as the buffer is empty.
			long tout = 10000000;						// wat time; bSec
			DateTime st = DateTime.Now;
			TimeSpan tos = new TimeSpan(tout);
			DateTime st1 = st.Add(tos);
			tout = 0;
			while(tout == 0){
				st = DateTime.Now;
				if(st > st1){								// 設定時間をオーバーしたら
					return;
				}
				BytesR = 0;
				myFtdiDevice.GetRxBytesAvailable(ref BytesR);
				if(BytesR > 0){
					ma_BytesW = 0;
					BytesR = BytesR > 1024 ? 1024 : BytesR;
					ftStatus = myFtdiDevice.Read(ltC3r, BytesR, ref ma_BytesW);
				}else{
					return;
				}
			}
		}
		//****************************************************************************************
		private void SetComadMU(int isel){		// LT-8N1 Machine 依存のデータ
			const int iMax = 8;
			byte[] cmd = { 
							 0x99,0x99,0x08,0x00,0x00,0x00,0x3a,0x01,
			  				 0x99,0x99,0x08,0x00,0x22,0x00,0x5c,0x01,
							 0x99,0x99,0x08,0x00,0xcc,0x00,0x06,0x02,
							 0x99,0x99,0x08,0x00,0x33,0x00,0x6d,0x01,
							 0x99,0x99,0x08,0x00,0x44,0x00,0x7e,0x01,
							 0x99,0x99,0x08,0x00,0x55,0x00,0x8f,0x01,
							 0x99,0x99,0x08,0x00,0x66,0x00,0xa0,0x01,
							 0x99,0x99,0x08,0x00,0x77,0x00,0xb1,0x01,
							 0x99,0x99,0x08,0x00,0xbb,0x00,0xf5,0x01,
							 0x99,0x99,0x08,0x00,0x88,0x37,0xf9,0x01,
							 0x99,0x99,0x0a,0x00,0xaa,0x00,0x00,0x00,
							 0x99,0x99,0x0a,0x00,0x11,0x00,0x00,0x00
						};
			// Copies 8-byte row isel into ltC3t[0..7]. The table has 12 rows, so isel must be
			// 0–11. Callers then overwrite the bytes they need.
			isel *= iMax;
			for(int i = 0; i < iMax; i++){
				ltC3t[i] = cmd[isel + i];
			}
		}
		//****************************************************************************************
		private void manufMenuVAD0_Click(object sender, System.EventArgs e)		// 温度と電圧Ａ／Ｄの０点計測
		{
			MessageBox.Show("温度と電圧Ａ／Ｄの０点を計測して記録します。");
			int ckf = -1;
			main_sffg[117] = 0;
			if(EGCommOpen(10, 0) == false){
				return;
			}
			SetComadMU(9);											// LT_8N1へ送る指令設定
			ma_BytesW = 0;
			ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);	//Write
			if (ftStatus == FTDI.FT_STATUS.FT_OK){
				ckf = GetLTCommand(9);								// Response Data
			}
			EGCommClose();
			// Success needs both a clean reply and the acknowledgment byte at ltC3s[4];
			// main_sffg[117] ends as 1 or -1.
			if((ckf == 0) && (ltC3s[4] == 0xa3)){
				main_sffg[117] = 1;
				MessageBox.Show("０点計測を開始しました。");
			}else{
				main_sffg[117] = -1;
				MessageBox.Show("設定できません！" + main_sffg[117]);
			}
		}
		//****************************************************************************************
		private void manufMenuSer_Click(object sender, System.EventArgs e) {	// 機種名保存
			try{
				int ckf = 0, i;
				manufsave manufdia = new manufsave(this);
				DialogResult dr = manufdia.ShowDialog();
				// GetmanufDat(-1) returning 0 gates the 21 values taken from the dialog; the
				// dialog is disposed before any communication.
				if((dr == DialogResult.OK) && (manufdia.GetmanufDat(-1) == 0)){
					for(i = 0; i < 21; i++){
						docdis_int[i] = manufdia.GetmanufDat(i);
					}
					ckf = 1;
				}
				manufdia.Dispose();
				if(ckf == 1){
					int checksum = 0;
					SetComadMU(9);											// LT_8N1へ送る指令設定
					// The frame grows to 92 bytes: 20 values every 4 bytes from offset 6 (the last
					// at 82), the 21st at 86, and a checksum over bytes 0–89 at 90–91.
					ltC3t[2] = 92;
					ltC3t[5] = 71;
					for(i = 0; i < 20; i++){
						LongtoC3t(docdis_int[i], i*4 + 6);
					}
					LongtoC3t(docdis_int[20], 86);
					for(i = 0; i < 90; i++){
						checksum += ltC3t[i];
					}
					ltC3t[90] = (byte) (checksum & 0xff);
					ltC3t[91] = (byte) ((checksum & 0xff00) >> 8);
					main_sffg[117] = 0;
					ckf = -1;
					if(EGCommOpen(10, 0) == false){
						return;
					}
					ma_BytesW = 0;
					ftStatus = myFtdiDevice.Write(ltC3t, 92, ref ma_BytesW);//Write
					if (ftStatus == FTDI.FT_STATUS.FT_OK){
						ckf = GetLTCommand(9);								// Response Data
					}
					EGCommClose();
					if((ckf == 0) && (ltC3s[4] == 0xa3)){
						main_sffg[117] = 1;
					    MessageBox.Show("機種の設定は正常にできました。");
					}else{
						main_sffg[117] = -1;
						MessageBox.Show("設定できません！" + main_sffg[117] + ":" + ckf + ":" + ltC3s[4]);
					}
				}
			}catch (Exception er){
				MessageBox.Show("Error1035: " + er.Message);
			}
		}
		//***********************************************************************************
		private void manufMenuSingD_Click(object sender, System.EventArgs e) {	// 単発計測
			MessageBox.Show("単発計測します。");
			GetSingleDa(0);
		}
		//***********************************************************************************
		private int GetSingleDa(int ise) {						// ise ; 0：ポップアップで表示、1：画面続行
			int ckf = -1;
			// Each rack is reopened by its serial number, with a 10 ms pause after closing. The
			// first rack that fails stops the loop and returns its GetLTCommand code.
			for(int colum=0; colum < ma_racknu; colum++){
				myFtdiDevice.Close();
				DelayMSec(10);
				myFtdiDevice.OpenBySerialNumber(ma_usbstr[colum]);
				SetComadMU(9);
				ltC3t[5] = 0x57;					// 87
				ltC3t[6] = 25;						// singled_act
				ltC3t[7] = 2;						// num * 8
				ckf = -1;
				ma_BytesW = 0;
				ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);//Write
				if (ftStatus == FTDI.FT_STATUS.FT_OK){
					ckf = GetLTCommand(9);									// Response Data
				}
				if(ckf == 0){
					int i, j;
					main_sffg[117] = 1;
					// For display, the reply is shown as rows of 32 bytes, each printed as eight
					// 4-byte integers.
					int igrup = (int) (getlt_num/32);
					if(ise == 0){
						string rist = "単発" + colum + ":  ";
						for(i = 0; i < igrup; i++){
							int img = i * 32;
							for(j = 0; j < 8; j++){
								rist += ":" + T4BytetiInt(ltC3r, (img + j*4));
							}
							rist += "\r\n";
						}
						MessageBox.Show(rist);
					}else{
						// Each rack fills 104 slots of m_doubbf, so rack 2 starts at 208. Values
						// are little-endian 4-byte integers scaled by 0.001.
						int ista = colum * 13 * 8;							// ista = 各台の相対位置
						for(i = 0; i < 104; i++){							// ４バイトの整数取り出し
							int idest = i + ista;							// 全台の相対位置
							int isour = i * 4;
							int ichis = ltC3r[isour + 3];
							ichis <<= 8;
							ichis += ltC3r[isour + 2];
							ichis <<= 8;
							ichis += ltC3r[isour + 1];
							ichis <<= 8;
							ichis += ltC3r[isour];
							m_doubbf[idest] = ichis;
							m_doubbf[idest] *= 0.001;
						}
					}
				}else{
					EGCommClose();
					return ckf;
				}
			}
			EGCommClose();
			return 0;
		}
		//***********************************************************************************
		private void LT_8N1Parent_Resize(object sender, System.EventArgs e) {	// 画面をサイズ変更した時のみ呼び出し
			// ma_WinMin is 1 only while the form is minimized and is reset on every resize.
			ma_WinMin = 0;
			if(WindowState == System.Windows.Forms.FormWindowState.Minimized){
				ma_WinMin = 1;
			}
		}
	} // class
} // namespace
