/*
 * Runs the real-time side of the USB link to the measuring units and two longer jobs built on it:
 * temperature calibration and text export. It also provides accessors for shared form state.
 * RealkoDatasav collects one real-time frame per unit over the single FTDI device, reopening it by
 * each serial number in ma_usbstr. RealkoDatConv checks each frame and scales its values into
 * m_doubbf at 104 slots per unit. Calibration starts from a menu dialog and a start command, then
 * timer1_Tick averages readings in phases and writes per-channel offsets back to the units. Text
 * export waits on main_sffg[120], the busy flag that also guards the export entry points, until
 * DocConvTextSub clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FTD2XX_NET;

namespace LT_8N1
{
   public partial class LT_8N1Parent : Form
   {
      /// <summary>
      /// Returns 0 when every unit's frame converts. It returns -4 for a failed request write, -5
      /// for a reply timeout, or RealkoDatConv's nonzero code (-2 or -3); each error path calls
      /// EGCommClose first. Unit 0's reply is read at once, so the device must be open on unit 0
      /// with a request already sent. With more than one unit, the method ends with unit 0 reopened
      /// and a new request written.
      /// </summary>
      public int RealkoDatasav()
      {
         int i = 0;
         int koty;
         int errcod = -2;
         int setm;

         // Unit 0's frame goes into ltC3r; its content is judged later by RealkoDatConv.
         ma_BytesW = 0;
         ftStatus = myFtdiDevice.Read(ltC3r, Real_Byte, ref ma_BytesW);

         if ( ma_racknu != 1 ) {

            // The single FTDI handle is shared, so each further unit is reached by closing it and
            // reopening it by that unit's serial number. Units 1 to 9 each have their own receive
            // buffer, ltC31r to ltC39r.
            for ( i = 1 ; i < ma_racknu ; i++ ) {
               myFtdiDevice.Close();
               myFtdiDevice.OpenBySerialNumber(ma_usbstr[i]);

         // 実時間データのリクエスト
               SetComadMU(8);
               ma_BytesW = 0;
               ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
               if ( ftStatus != FTDI.FT_STATUS.FT_OK ) {
                  errcod = -4;
                  goto Final_;
               }

         // 受信待ち
               koty = 0;
               // It waits until a whole reply of Real_Byte bytes is waiting, for at most one
               // sampling interval and the 2 second reply window; a silent unit ends with -5.
               DateTime tlim = DateTime.Now.AddMilliseconds(DocGetSamplR(Docum_int[2]) + 2000);
               // Busy-waits, polling the receive count without sleeping between polls.
               while ( koty == 0 )  {
                  BytesR = 0;
                  ftStatus = myFtdiDevice.GetRxBytesAvailable(ref BytesR);
                  if ( BytesR >= Real_Byte )  break;
                  if ( DateTime.Now > tlim ) {
                     errcod = -5;
                     goto Final_;
                  }
               }

         // 実時間データの受信
               ma_BytesW = 0;
               // The buffer chosen for unit i here must match the one chosen for the same i in the
               // conversion loop below.
               if ( i == 1 )
                  ftStatus = myFtdiDevice.Read(ltC31r, Real_Byte, ref ma_BytesW);
               if ( i == 2 )
                  ftStatus = myFtdiDevice.Read(ltC32r, Real_Byte, ref ma_BytesW);
               if ( i == 3 )
                  ftStatus = myFtdiDevice.Read(ltC33r, Real_Byte, ref ma_BytesW);
               if ( i == 4 )
                  ftStatus = myFtdiDevice.Read(ltC34r, Real_Byte, ref ma_BytesW);
               if ( i == 5 )
                  ftStatus = myFtdiDevice.Read(ltC35r, Real_Byte, ref ma_BytesW);
               if ( i == 6 )
                  ftStatus = myFtdiDevice.Read(ltC36r, Real_Byte, ref ma_BytesW);
               if ( i == 7 )
                  ftStatus = myFtdiDevice.Read(ltC37r, Real_Byte, ref ma_BytesW);
               if ( i == 8 )
                  ftStatus = myFtdiDevice.Read(ltC38r, Real_Byte, ref ma_BytesW);
               if ( i == 9 )
                  ftStatus = myFtdiDevice.Read(ltC39r, Real_Byte, ref ma_BytesW);

            } // for ( i = 1 ; i < ma_racknu

            // Unit 0 is reopened last and sent a fresh request, so its frame is waiting when the
            // next call starts with the read into ltC3r.
            myFtdiDevice.Close();
            myFtdiDevice.OpenBySerialNumber(ma_usbstr[0]);

            SetComadMU(8);
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
            if ( ftStatus != FTDI.FT_STATUS.FT_OK ) {
               errcod = -4;
               goto Final_;
            }

         } // if ( ma_racknu != 1 ) 

         // Conversion runs only after all frames are collected. setm is the unit's first slot in
         // m_doubbf; for example, unit 2 starts at 2*13*8 = 208.
         for ( i = 0 ; i < ma_racknu ; i++ ) {

            setm = i * 13 * 8;

            if ( i == 0 )
               errcod = RealkoDatConv(ltC3r,setm);
            if ( i == 1 )
               errcod = RealkoDatConv(ltC31r,setm);
            if ( i == 2 )
               errcod = RealkoDatConv(ltC32r,setm);
            if ( i == 3 )
               errcod = RealkoDatConv(ltC33r,setm);
            if ( i == 4 )
               errcod = RealkoDatConv(ltC34r,setm);
            if ( i == 5 )
               errcod = RealkoDatConv(ltC35r,setm);
            if ( i == 6 )
               errcod = RealkoDatConv(ltC36r,setm);
            if ( i == 7 )
               errcod = RealkoDatConv(ltC37r,setm);
            if ( i == 8 )
               errcod = RealkoDatConv(ltC38r,setm);
            if ( i == 9 )
               errcod = RealkoDatConv(ltC39r,setm);

            // The first failing unit stops the loop, so later units' slots keep their values from
            // the previous call.
            if ( errcod != 0 )  goto Final_;

         } // for ( i = 0 ; i < ma_racknu ;

         return 0;

   Final_:
         EGCommClose();

         return errcod;
      }

      /// <summary>
      /// Validates one frame of Real_Byte bytes and unpacks it into m_doubbf starting at slot isfo.
      /// It returns -2 for a bad header, -3 for a checksum mismatch and 0 otherwise. The frame
      /// carries (Real_Byte - 8) / 4 values; a 424-byte frame, for example, carries 104, matching
      /// RealkoDatasav's per-unit stride.
      /// </summary>
      public int RealkoDatConv(byte[] ltC30r, int isfo)
      {
         int i, setm;
         int isyu = 0;
         int scks = 0;
         int ninu = (int) Real_Byte;
         int nspm = (ninu - 8) / 4;

         // Bytes 0 and 1 must both be 0x99 and byte 4 must be 0x11; nothing is written to m_doubbf
         // when this check fails.
         if ( ltC30r[0] != 0x99 || ltC30r[1] != 0x99 || ltC30r[4] != 0x11 )  return -2;

         // The checksum is the low byte of the sum of every byte except the last two, compared
         // with the second-to-last byte. For example, bytes summing to 0x1234 must carry 0x34.
         for ( i = 0 ; i < ninu - 2 ; i++ ) scks = scks + ltC30r[i];
         if ( (byte) (scks & 0xff) != ltC30r[ninu-2] )  return -3;

         // Values start at byte 6, four bytes each, least significant first. Shifting the top byte
         // into bit 31 makes the result signed, so FF FF FF FF gives -1.
         for ( i = 0 ; i < nspm ; i++ ) {
            isyu = i + isfo;
            setm = i * 4 + 6;
            scks = ltC30r[setm+3];
            scks = scks << 8;   scks = scks + ltC30r[setm+2];
            scks = scks << 8;   scks = scks + ltC30r[setm+1];
            scks = scks << 8;   scks = scks + ltC30r[setm];
            m_doubbf[isyu] = scks;
            // A channel whose doc_arrayl10 entry is 0 or 1 is read as thousandths, so 12345
            // becomes 12.345. Other channels are multiplied by the factor at Docum_doub[slot +
            // 7781].
            if ( (int) doc_arrayl10[isyu] <= 1 )
                  m_doubbf[isyu] = m_doubbf[isyu] * 0.001;
            else  m_doubbf[isyu] = m_doubbf[isyu] * Docum_doub[isyu+7781];
         }

         return 0;
      }

      /// <summary>
      /// Sends a 10-byte command carrying isyu and bsel to every unit without reading any reply. It
      /// then leaves unit 0 open (ma_usbset 2) with the same 8-byte request RealkoDatasav sends, so
      /// the first RealkoDatasav call has unit 0's reply to read.
      /// </summary>
      public void SetLTRealCab2(int isyu, byte bsel)
      {
         int i;
         int k = 0;

         SetComadMU(5);
         // SetComadMU(5) fills the base command; byte 2 is then set to the total length, 10.
         ltC3t[2] = 10;
         ltC3t[6] = (byte) isyu;
         ltC3t[7] = bsel;

         // Bytes 8 and 9 hold the 16-bit sum of bytes 0 to 7, low byte first. For example, a sum
         // of 0x01F3 is stored as 0xF3 then 0x01.
         for ( int j = 0 ; j < 8 ; j++ ) k = k + ltC3t[j];
         ltC3t[8] = (byte) (k & 0xff);
         ltC3t[9] = (byte) ((k & 0xff00) >> 8);

         for ( i = 0 ; i < ma_racknu ; i++ ) {

            // ma_usbset is 2 while a unit is open and 1 after it is closed.
            myFtdiDevice.OpenBySerialNumber(ma_usbstr[i]);
            ma_usbset = 2;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 10, ref ma_BytesW);
            myFtdiDevice.Close();
            ma_usbset = 1;
         }

         myFtdiDevice.OpenBySerialNumber(ma_usbstr[0]);
         ma_usbset = 2;

         SetComadMU(8);
         ma_BytesW = 0;
         ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
      }

      /// <summary>
      /// Sends the same 10-byte command as SetLTRealCab2 to each unit in turn and reads each reply
      /// with GetLTCommand(5). main_sffg[117] becomes 1 when the reply's byte 4 is 0xa3 and -1
      /// otherwise. After the loop it therefore reflects the last unit that answered.
      /// </summary>
      public void SetLTRealCab(int isyu, byte bsel)
      {
         int i;
         int scks = 0;

         SetComadMU(5);
         ltC3t[2] = 10;
         ltC3t[6] = (byte) isyu;
         ltC3t[7] = bsel;

         for ( int j = 0 ; j < 8 ; j++ ) scks = scks + ltC3t[j];
         ltC3t[8] = (byte) (scks & 0xff);
         ltC3t[9] = (byte) ((scks & 0xff00) >> 8);

         for ( i = 0 ; i < ma_racknu ; i++ ) {

            myFtdiDevice.OpenBySerialNumber(ma_usbstr[i]);
            ma_usbset = 2;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 10, ref ma_BytesW);

            // If the write or the reply read fails, main_sffg[117] keeps its previous value.
            if ( ftStatus == FTDI.FT_STATUS.FT_OK
             && GetLTCommand(5) == 0 )  {
               if ( ltC3s[4] != 0xa3 )
                  main_sffg[117] = -1;
               else  main_sffg[117] = 1;
            }

            // With a single unit and bsel 0x34 or 0x52, the loop exits with the device still open
            // and ma_usbset at 2. The single-unit calibration start depends on this, because the
            // timer begins reading right after SetLTRealCab(3, 0x52).
            if ( ma_racknu <= 1 && (bsel == 0x34 || bsel == 0x52) )  goto Final_;

            myFtdiDevice.Close();
            ma_usbset = 1;
            // Each closed unit is followed by a 10 ms pause before the next unit is opened.
            DelayMSec(10);

         } // for ( i = 0 ; i < ma_racknu ; i++ )

   Final_:
         return;
      }

      /// <summary>
      /// Passes the text to the stop-button window's label; DiStopB must already exist.
      /// </summary>
      public void SetStopBLabe(string stda)
      {
         DiStopB.disstobLab(stda);
      }

      /// <summary>
      /// Forwards to DiStopB.disBTopMost; DiStopB must already exist.
      /// </summary>
      public void SetStopTopM()
      {
         DiStopB.disBTopMost();
      }

      /// <summary>
      /// Starts a temperature calibration, or switches stored calibration data on or off. It probes
      /// unit 0 with command 0 and stops if the unit replies as busy (byte 2 0x08, byte 4 0xa5) or
      /// does not answer with 0. It then fills doc_arrayl10 from GetTempVolt for RealkoDatConv's
      /// scaling and shows the DispProgre2 dialog. A dialog result of 0 starts calibration (iget
      /// 1); a positive result n gives iget n+1. Any exception is shown as Error1016.
      /// </summary>
      private void ltctemproofMenuI_Click(object sender, EventArgs e)
      {
         try {
            int i;
            int iget = 0;
            int kord;

            filMenuSet(0);
            disprooffg = 1;

            for ( i = 0 ; i < 128 ; i++ ) ltC3r[i] = 0;

            iget = -1;

            if ( !EGCommOpen(10,0) ) {
               MessageBox.Show("ＬＴ－２００を接続してください。");
               return;
            }
      
            SetComadMU(0);
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
            if ( ftStatus == FTDI.FT_STATUS.FT_OK ) {
               iget = GetLTCommand(0);
               // A result of 2 or more triggers one resend after 200 ms. The code is shown to the
               // user and the reply is read with GetLTCommand(100).
               if (iget >= 2)  {
                  DelayMSec(200);
                  ma_BytesW = 0;
                  ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
                  if ( ftStatus == FTDI.FT_STATUS.FT_OK ) {
                     MessageBox.Show("再設定:" + iget);
                     iget = GetLTCommand(100);
                  }
               }
            }

            EGCommClose();

            // This busy check runs after the link is closed, using the reply bytes the probe left
            // in ltC3s.
            if ( ltC3s[2] == 0x08 && ltC3s[4] == 0xa5 ) {
               MessageBox.Show("計測中で接続できません。");
               return;
            }

            if ( iget != 0 ) {
               MessageBox.Show("ＬＴ－２００を接続してください。");
               return;
            }

            if ( iget == 0 ) {

               Cursor.Current = Cursors.WaitCursor;

               int kss = ltGetUnitDa();
               doc_arrayl10.Clear();

               for ( i = 0 ; i < Docum_int[3] - 1 ; i++ ) {
                  doc_arrayl10.Add(GetTempVolt(i,0));
               }
               kord = GetTempVAll();

               Cursor.Current = Cursors.Default;

               // Bit 0 of GetTempVAll's result must be set for calibration to go on.
               if ( (kord & 0x01) == 0 ) {
                  MessageBox.Show("接続している機種には温度がありません。");
                  return;
               }

               DispProgre2 progwin = new DispProgre2(this,kss);

               kord = MaidispReadDef(9);

               // The dialog is prefilled from defdis_int and defdis_stri when MaidispReadDef(9)
               // returns 0, otherwise from the registry.
               if ( kord == 0 ) {
                  progwin.SetdisprfInt(0, defdis_int[0]);
                  for ( i = 0 ; i < 4 ; i++ )
                     progwin.SetdisprfStr(i, defdis_stri[i]);
               }
               else  {
                  progwin.SetdisprfInt(0, RegistryCon.RegGetDisPrf(0));
                  for ( i = 0 ; i < 4 ; i++ )
                     progwin.SetdisprfStr(i, RegistryCon.RegGetDiPrfSt(i));
               }

               progwin.DisProfSet(kord);

               // GetdisprfDat(-1) is the dialog's result code. On 0, the low four bits of field 0
               // become the mode in docdis_int[0]: 0 means one-point and 1 means two-point
               // calibration in timer1_Tick. The four strings are kept; strings 0 and 1 are read
               // as temperatures when calibration ends.
               if ( progwin.ShowDialog() == DialogResult.OK ) {
                  kss = progwin.GetdisprfDat(-1);
                  if ( kss == 0 ) {
                     docdis_int[0] = progwin.GetdisprfDat(0) & 15;
                     for ( i = 0 ; i < 4 ; i++ )
                        docdis_stri[i] = progwin.GetdisprfStr(i);
                     iget = 1;
                  }
                  if ( kss > 0 ) iget = kss + 1;
               }
               progwin.Dispose();
            }

            // Enabling or disabling stored calibration only sends one command to each unit. For
            // example, a dialog result of 1 gives iget 2 and SetLTRealCab(4, 0x53).
            if ( iget > 1 ) {

               EGCommClose();
               if ( iget == 2 )  SetLTRealCab(4, 0x53);
               if ( iget == 3 )  SetLTRealCab(4, 0x54);
               filMnSubSet();
               EGCommClose();

               if ( iget == 2 )  MessageBox.Show("既存の校正データを有効にしました。");
               if ( iget == 3 )  MessageBox.Show("既存の校正データを無効にしました。");
               return;
            }

            if ( iget == 1 ) {

               // main_sffg[120] = 1 marks the form busy, which blocks text export until the timer
               // or GetEndbutchk clears it.
               main_sffg[120] = 1;
               // The stop-button window is created once and reused on later runs; its button
               // drives the phase counter in timer1_Tick.
               if ( DiStopB == null) {
                  DiStopB = new DispStopB(this,1);
                  DiStopB.Show();
                  DiStopB.SetDesktopLocation(25, 25);
               }
               else {
                  DiStopB.disstobLab("");
                  DiStopB.Resetdisstbfg();
                  DiStopB.Visible = true;
                  DiStopB.disstobBEnb(true);
               }
               DiStopB.SetProgBVis(false);         // プログレスバー消
               DiStopB.disstobBCol(SystemColors.Control);
               if ( docdis_int[0] == 0 ) {
                  DiStopB.disstobTit("温度校正　１点");
                  DiStopB.disstobBut("校 正");
               }
               else {
                  DiStopB.disstobTit("温度校正　２点");
                  DiStopB.disstobBut("低 温");
                  MessageBox.Show("低温状態が安定してから”低温”ボタンを押してください。");
               }

               // timer1_Tick aborts once the tick counter reaches docdis_int[9] + 25, which is 30
               // with the value set here.
               docdis_int[6] = 0;      // 回数
               docdis_int[7] = 0;      // データ数
               docdis_int[8] = 0;      // 経過時間
               docdis_int[9] = 5;      // 動作時間

               // m_wridbf slots 0 to 469 take first-point sums and 1050 to 1519 second-point sums;
               // 1042, 1043 and 1049 hold reference values. m_intcbf holds integer offsets. Both
               // must start at zero, and channels that are never calibrated are sent as 0.
               for ( i = 0 ; i < 2100 ; i++ )  {
                  m_wridbf[i] = 0;
                  m_intcbf[i] = 0;
               }

               // Several units use command 4 with 0x51 through SetLTRealCab2, which leaves unit 0
               // open with a request pending. A single unit uses command 3 with 0x52, which
               // SetLTRealCab leaves open.
               if ( ma_racknu > 1 )  SetLTRealCab2(4, 0x51);
               else                  SetLTRealCab(3, 0x52);
               timer1.Enabled = true;
            }
         }
         catch (Exception ek)  {
            MessageBox.Show("Error1016: " + ek.Message);
         }
      }

      /// <summary>
      /// Runs calibration one tick at a time through the phase in docdis_int[6]. Phase 0 waits for
      /// the button, 1 sums 10 readings for the first point, 2 waits for the button again, and 3
      /// sums 10 readings for the second point. One-point mode finishes after phase 1, two-point
      /// after phase 3. At the end it averages the sums, computes each listed channel's offset from
      /// the reference, and uploads the offsets per group of eight channels.
      /// </summary>
      private void timer1_Tick(object sender, System.EventArgs e)
      {
         int i, j, k;
         int hobu;
         int ichn;
         double doto;
         string stra;

         // The counter is reset only after a good reading. Thirty ticks in a row without data
         // therefore end the run and send command 4 with 0xab.
         docdis_int[8]++;
         if ( docdis_int[8] >= docdis_int[9] + 25 ) {
            timer1.Enabled = false;
            DiStopB.Visible = false;
            main_sffg[120] = 0;
            EGCommClose();
            SetLTRealCab(4, 0xab);
            return;
         }

         // A button press advances the phase and restarts the sample count. The button stays
         // disabled until two-point mode re-enables it for the high point.
         if ( DiStopB.GetdisstbDat() == 1 ) {
            DiStopB.Resetdisstbfg();
            DiStopB.disstobBEnb(false);
            docdis_int[6]++;
            docdis_int[7] = 0;
            if ( docdis_int[6] ==  1 || docdis_int[6] ==  3 )
               DiStopB.disstobBut("校正中");
         }

         if ( docdis_int[6] >= 2 )
            DiStopB.disstobBCol(Color.DeepPink);
         else if ( docdis_int[6] == 1 )
            DiStopB.disstobBCol(Color.SteelBlue);

         // A failed read ends the tick with only the timeout counter changed.
         if ( RealkoDanam() != 0 )  return;
         if ( RealkoDatasav() < 0 ) return;

         ichn  = (int) doc_arrayl9[0];
         docdis_int[8] = 0;
         m_wridbf[1049] = 0;

         // The reference is the mean of the channels at the even positions of doc_arrayl9; for
         // example, readings 25.1 and 24.9 give 25.000. Any reading above 10000 forces the sum to
         // 100000000, far above the limit checked below.
         for ( i = 0 ; i < doc_arrayl9.Count / 2 ; i++ ) {
            ichn  = (int) doc_arrayl9[i * 2];
            if ( m_doubbf[ichn] <= 10000 )
               m_wridbf[1049] = m_wridbf[1049] +  m_doubbf[ichn];
            else  m_wridbf[1049] = 100000000;
         }
         doto = m_wridbf[1049] / ( doc_arrayl9.Count / 2 );

         if ( doto < 10000 )
            stra = "基準温度: " + string.Format("{0:F3}",doto) + "℃";
         else  {
            timer1.Enabled = false;
            MessageBox.Show("エラー、校正を中止します");
            DiStopB.Visible = false;
            EGCommClose();
            SetLTRealCab(4, 0xab);
            return;
         }

         DiStopB.disstobLab(stra);

         // During phases 1 and 3 every channel's reading is added into its slot, offset by 1050
         // for the second point. After 10 readings the phase moves on; in two-point mode the
         // button is first relabelled and enabled for the high point.
         if ( docdis_int[6] == 1 || docdis_int[6] == 3 ) {

            hobu = 0;
            if ( docdis_int[6] == 3 ) hobu = 1050;

            for ( i = 0 ; i < Docum_int[3] ; i++ ) 
               m_wridbf[hobu+i] = m_wridbf[hobu+i] + m_doubbf[i];

            docdis_int[7]++;
            if ( docdis_int[7] >= 10 ) {
               if ( docdis_int[0] == 1 && docdis_int[6] == 1 ) {
                  DiStopB.disstobBut("高 温");
                  DiStopB.disstobBEnb(true);
               }
               docdis_int[6]++;
            }
         }

         if ( docdis_int[6] > 3 || ( docdis_int[0] == 0 && docdis_int[6] > 1 ) ) {

            timer1.Enabled = false;

            DelayMSec(100);
            EGCommClose();
            SetLTRealCab(4, 0xab);
            main_sffg[120] = 0;

            // The sums are divided by 10 to give means, for slots 0 to 469 (first point) and 1050
            // to 1519 (second point).
            for ( i = 0 ; i < 470 ; i++ ) { m_wridbf[i] = m_wridbf[i] / 10; m_wridbf[1050+i] = m_wridbf[1050+i] / 10; }

            // m_wridbf[1042] and [1043] become the mean reference temperature of the first and
            // second point, taken over the doc_arrayl9 channels.
            for ( i = 0 ; i < doc_arrayl9.Count / 2 ; i++ ) {
               ichn = (int) doc_arrayl9[i * 2];
               m_wridbf[1042] = m_wridbf[1042] + m_wridbf[ichn];
               m_wridbf[1043] = m_wridbf[1043] + m_wridbf[1050+ichn];
            }

            m_wridbf[1042] = m_wridbf[1042] / ( doc_arrayl9.Count / 2 );
            m_wridbf[1043] = m_wridbf[1043] / ( doc_arrayl9.Count / 2 );

            // Values go to the units as thousandths, so 25.0004 becomes 25000. The entered
            // temperatures from docdis_stri[0] and [1] go into slots 1044 and 1045; a value that
            // fails to parse leaves its slot at 0.
            m_intcbf[1042] = dotoint45s3(m_wridbf[1042]);
            m_intcbf[1043] = dotoint45s3(m_wridbf[1043]);
            try {
               doto = Convert.ToDouble(docdis_stri[0]);
               m_intcbf[1044] = dotoint45s3(doto);
               m_intcbf[1045] = 0;
               if ( docdis_int[0] == 1 ) {
                  doto = Convert.ToDouble(docdis_stri[1]);
                  m_intcbf[1045] = dotoint45s3(doto);
               }
            }
            catch {}

            // Each channel at the even positions of doc_arrayl8 gets reference minus its reading.
            // For example, reference 25.000 and reading 24.870 give 0.130, sent as 130. An offset
            // beyond ±10000 thousandths (10 °C) stops with a message naming the channel, before
            // anything is sent to the units.
            for ( i = 0 ; i < doc_arrayl8.Count / 2 ; i++ ) {

               ichn = (int) doc_arrayl8[i * 2];

               m_wridbf[ichn] = m_wridbf[1042] - m_wridbf[ichn];
               m_intcbf[ichn] = dotoint45s3(m_wridbf[ichn]);
               if ( m_intcbf[ichn] > 10000 || m_intcbf[ichn] < -10000 ) {
                  MessageBox.Show ("校正による差が±１０℃以上の " + ChconvtSt(ichn) + "ch は補正できません");
                  DiStopB.Visible = false;
                  return;
               }

               if ( docdis_int[0] == 1 ) {
                  m_wridbf[1050+ichn] = m_wridbf[1043] - m_wridbf[1050+ichn];
                  m_intcbf[1050+ichn] = dotoint45s3(m_wridbf[1050+ichn]);
                  if ( m_intcbf[1050+ichn] > 10000 || m_intcbf[1050+ichn] < -10000 ) {
                     MessageBox.Show ("校正による差が±１０℃以上の " + ChconvtSt(ichn) + "ch は補正できません");
                     DiStopB.Visible = false;
                     return;
                  }
               }
            }

            // For 1.5 seconds (15,000,000 ticks of 100 ns), any bytes waiting in the receive queue
            // are read and discarded, at most 1024 per read.
            DateTime ost = DateTime.Now;
            TimeSpan ots = new TimeSpan(15000000);
            DateTime otg = ost.Add(ots);
            while ( ost < otg ) {
               ost = DateTime.Now;
               BytesR = 0;
               myFtdiDevice.GetRxBytesAvailable(ref BytesR);
               if ( BytesR > 0 ) {
                  ma_BytesW = 0;
                  if ( BytesR > 1024 ) BytesR = 1024;
                  ftStatus = myFtdiDevice.Read(ltC3r,BytesR,ref ma_BytesW);
               }
            }

            // sof_kisyu[140] gives the number of eight-channel groups. A group is sent only if one
            // of its channels is in doc_arrayl8, and main_sffg[117] is reused as that flag.
            for ( i = 0 ; i < sof_kisyu[140] ; i++ ) {

               main_sffg[117] = 0;
               k = i * 8;
               for ( j = 0 ; j < doc_arrayl8.Count / 2 ; j++ ) {
                  ichn = (int) doc_arrayl8[j * 2];
                  if ( ichn >= k && ichn < k + 8 )  main_sffg[117] = 1;
               }

               if ( main_sffg[117] == 1 ) {

                  // Thirteen groups belong to each unit. Group 14, for example, goes to unit 1
                  // with byte 5 set to 2 and covers channels 112 to 119.
                  hobu = i / 13;
                  ichn = i % 13;

                  DelayMSec(50);
                  if ( !EGCommOpen(10,hobu) )  return;
                  // The 54-byte command holds the length at byte 2, group number plus one at 5,
                  // 0x55 at 6 and the mode at 7. The two reference averages follow as 4-byte
                  // values at 8 and 12, and the two entered temperatures as 2-byte values at 16
                  // and 18. Eight first-point offsets start at 20 and eight second-point offsets
                  // at 36, two bytes each.
                  SetComadMU(7);
                  ltC3t[2] = 54;
                  ltC3t[5] = (byte) (ichn + 1);
                  ltC3t[6] = 0x55;
                  ltC3t[7] = (byte) docdis_int[0];
                  LongtoC3t(m_intcbf[1042],8);
                  LongtoC3t(m_intcbf[1043],12);
                  InttoC3t(m_intcbf[1044],16);
                  InttoC3t(m_intcbf[1045],18);

                  for ( j = 0 ; j < 8 ; j++ ) {
                     InttoC3t(m_intcbf[k+j],j*2+20);
                     InttoC3t(m_intcbf[1050+k+j],j*2+36);
                  }

                  // k is recomputed at the top of each group, so it can be reused here for the sum
                  // of bytes 0 to 51, stored at byte 52.
                  k = 0;
                  for ( j = 0 ; j < 52 ; j++ ) k = k + ltC3t[j];
                  InttoC3t(k,52);

                  DelayMSec(100);
                  GetUSNDataOut();
                  ma_BytesW = 0;
                  ftStatus = myFtdiDevice.Write(ltC3t,54, ref ma_BytesW);
                  // A unit that replies with byte 4 other than 163 (0xa3, the acknowledgement
                  // SetLTRealCab also tests) stops the upload with a failure message.
                  if ( ftStatus == FTDI.FT_STATUS.FT_OK
                   && GetLTCommand(7) == 0
                   && ltC3s[4] != 163 )  {
                     EGCommClose();
                     DiStopB.Visible = false;
                     MessageBox.Show("校正できませんでした。");
                     return;
                  }
                  EGCommClose();
               }
            }

            DiStopB.Visible = false;

            MessageBox.Show("温度センサーの校正が終了しました。");

         }
      }

      /// <summary>
      /// Scales to thousandths and rounds half away from zero: 3.1416 gives 3142 and -3.1416 gives
      /// -3142.
      /// </summary>
      private int dotoint45s3(double doda)
      {
         doda = doda * 1000;
         if ( doda >= 0 ) doda = doda +  0.5;
         else             doda = doda -  0.5;
         return (int) doda;
      }

      /// <summary>
      /// Same rounding at ten-thousandths: 0.12346 gives 1235.
      /// </summary>
      private int dotoint45s4(double doda)
      {
         doda = doda * 10000;
         if ( doda >= 0 ) doda = doda +  0.5;
         else             doda = doda -  0.5;
         return (int) doda;
      }

      /// <summary>
      /// Returns the stop window's button flag; DiStopB must exist.
      /// </summary>
      public int GetStopBFlag()
      {
         return DiStopB.GetdisstbDat();
      }

      /// <summary>
      /// Sets the stop window's label, although the name begins with Get.
      /// </summary>
      public void GetStopBLabel(string stda)
      {
         DiStopB.disstobLab(stda);
      }

      /// <summary>
      /// Hides the stop window and clears the busy flag. When ierr is 0, menus and toolbar are
      /// re-enabled and main_setRealSet(5) is called. Each unit is then opened in turn for
      /// GetUSNDataOut and closed again.
      /// </summary>
      public void GetEndbutchk(int ierr)
      {
         DiStopB.Visible = false;
         main_sffg[120] = 0;
         int i;

         if ( ierr == 0 ) {
            filMenuSet(1);
            toolBActivChek(1);
            main_setRealSet(5);
         }

         for ( i = 0 ; i < ma_racknu ; i++ ) {
            EGCommOpen(10,i);
            GetUSNDataOut();
            EGCommClose();
         }
      }

      /// <summary>
      /// Export is refused while main_sffg[120] is nonzero, which covers a running calibration or
      /// export.
      /// </summary>
      private void dapTextConvMenuI_Click(object sender, EventArgs e)
      {
         if ( main_sffg[120] == 0 ) textconvert();
      }

      private void toolB1TextCBut_Click(object sender, EventArgs e)
      {
         if ( main_sffg[120] == 0 ) textconvert();
      }

      /// <summary>
      /// Fills the ConvertText dialog from defaults or the registry, as chosen by
      /// MaidispReadDef(0). On OK with result code 0 it stores the dialog's values in
      /// docdis_int[0..1] and docdis_stri[0..3]. It then starts DocConvText and pumps window
      /// messages until main_sffg[120] leaves 1, which DocConvTextSub does when the file is done.
      /// If DocConvText finds nothing to export, the flag is never set to 1 and the wait ends at
      /// once.
      /// </summary>
      private void textconvert()
      {
         try {
            ConvertText covttxt = new ConvertText(this,0);
            int i;
            int fled = 0;
            int kord = MaidispReadDef(0);

            if ( kord == 0 ) {
               for ( i = 0 ; i < 2 ; i++ )
                  covttxt.SetcovtxtInt(i, defdis_int[i]);
               for ( i = 0 ; i < 4 ; i++ )
                  covttxt.SetcovtxtStr(i, defdis_stri[i]);
            }
            else  {
               for ( i = 0 ; i < 2 ; i++ )
                  covttxt.SetcovtxtInt(i, RegistryCon.RegGetCovTxt(i));
               for ( i = 0 ; i < 4 ; i++ )
                  covttxt.SetcovtxtStr(i, RegistryCon.RegGetCvTxtSt(i));
            }

            covttxt.ConvTxtSet(kord);

            if ( covttxt.ShowDialog() == DialogResult.OK && covttxt.GetcovtxtDat(-1) == 0 ) {
               for ( i = 0 ; i < 2 ; i++ )
                  docdis_int[i] = covttxt.GetcovtxtDat(i);
               for ( i = 0 ; i < 4 ; i++ )
                  docdis_stri[i] = covttxt.GetcovtxtStr(i);
               fled = 1;
            }
            covttxt.Dispose();

            if ( fled == 1 ) {
               main_setSetFlg(1);
               DocConvText();
               while ( main_sffg[120] == 1 ) Application.DoEvents();
               Doc_progresVfals();
               main_sffg[120] = 0;
               main_setEndSet(0,true,0);
            }
         }
         catch (Exception e1)  {
            MessageBox.Show("Error1017: " + e1.Message);
         }
      }

      /// <summary>
      /// Requires doc_arrayl8 to hold at least one entry after Doc_SetTraSS reads the selection in
      /// docdis_stri[3]. It then opens the progress display and sets the busy flag; DocConvTextSub
      /// writes the rows.
      /// </summary>
      private void DocConvText()
      {
         try {
   // 指定データ数の確認
            Doc_SetTraSS(docdis_stri[3],0,0);
            if ( doc_arrayl8.Count < 1 ) {
               MessageBox.Show("指定のデータは存在しません。");
               main_setEndSet(0,false,0);
               return;
            }

            Doc_progressDs(0);
            main_sffg[120] = 1;
            ProgForm.DisProstrsta(0);
         }
         catch (Exception ek) {
            MessageBox.Show("Error1018: " + ek.Message);
         }
      }
      
      /// <summary>
      /// Writes records from limst up to, but not including, limse to the file named in
      /// docdis_stri[2], replacing any existing file. Each pair in doc_arrayl8 (channel, format
      /// flag) becomes one column. docdis_int[0] packs the options: bits 0-3 go to DocGetDisPoi,
      /// bits 4-7 and 8-11 go to the separator and line-text helpers, 0x1000 adds a header line and
      /// 0x4000 an average column. The busy flag is cleared on every exit, so textconvert's wait
      /// loop ends.
      /// </summary>
      public void DocConvTextSub()
      {
         int abfg = 0;

         try {

            // The pair (1100, 1) adds a column headed Average, whose value comes from
            // Doc_AveageC(0) and is formatted through mainDoTDiOpSh.
            if ( (docdis_int[0] & 0x4000) == 0x4000 ) {
               doc_arrayl8.Add(1100);
               doc_arrayl8.Add(1);
            }

            int i;
            double doda;
            long it;

            int jtsus;
            // docdis_int[1] holds two decimal counts: the high byte for ordinary columns and the
            // low byte for columns flagged 1. For example, 0x0302 gives {0:F3} and {0:F2}.
            int jtsut = docdis_int[1] & 0xff00;
            int jstut;
            int jstus = docdis_int[1] & 0xff;
            string cnva1;
            string cnva2;
            jtsut = jtsut >> 8;
            cnva1 = "{0:F" + jtsut.ToString() + "}";
            cnva2 = "{0:F" + jstus.ToString() + "}";

            int numb = doc_arrayl8.Count / 2;
            int jbra = (docdis_int[0] & 0xf0) >> 4;
            int jsha = (docdis_int[0] & 0xf00) >> 8;
            jstut = docdis_int[0] & 0xf;

            long limst, limse;
            long jtis;
            long pari = 0;

            // If both position strings give 0, all records from 0 to Docum_long[0] are exported;
            // the end is never allowed past Docum_long[0].
            limst = DocGetDisPoi(docdis_stri[0],jstut,0);
            jtis = Docum_long[0];
            limse = DocGetDisPoi(docdis_stri[1],jstut,jtis-1);
            limse = limse > jtis ? jtis : limse;       // 小さい方
            if ( limst == 0 && limse == 0 ) limse = jtis;
            doda = 0;

            string kugir = null;
            System.IO.FileStream inFile = new System.IO.FileStream(docdis_stri[2], 
                                System.IO.FileMode.Create, 
                                System.IO.FileAccess.Write);
            System.IO.StreamWriter inFiless = new System.IO.StreamWriter(inFile);

            if ( ( docdis_int[0] & 0x1000 ) == 0x1000 ) {
               kugir = GetTxAddTx(jsha,jbra);
               for ( i = 0 ; i < numb ; i++ ) {
                  jstus = (int) doc_arrayl8[i*2];
                  if ( jstus > 1000 )
                        kugir = kugir + "Average";
                  else  kugir = kugir + ChconvtSt(jstus) + "ch";
                  if ( i < numb - 1 )
                     kugir = kugir + GetCsvTabS(jbra);
               }
               inFiless.Write( kugir + "\r\n" );
            }

            for ( it = limst ; it < limse ; it++ ) {

               // Every 20th record checks for abort and updates progress. For example, with limst
               // 0 and limse 500, record 240 shows 48%. The divisor is positive because the loop
               // only runs while limst <= it < limse.
               if ( it % 20 == 0 ) {   // 20のみ
                  if ( ProgForm.GetProgreAbflg() == 1 ) {
                     abfg = 1;
                     break;
                  }
                  jtsus = (int)(((it - limst) * 100) / (limse - limst));
                  kugir = jtsus.ToString() + "％";
                  ProgForm.DisProgrePer(jtsus);
                  ProgForm.DisProgreLab(kugir);
               }

               kugir = null;
               // Each record holds Docum_int[3] values. A channel's value is taken from m_readbf
               // at channel + 1 - main_ianu; numbers of 1000 or more take the average instead.
               FReadd(1,0,it*Docum_int[3],Docum_int[3],0);
               for ( i = 0 ; i < numb ; i++ ) {
                  jtsus = (int) doc_arrayl8[i*2];
                  if ( jtsus < 1000 )
                        doda = m_readbf[jtsus+1-main_ianu];
                  else  doda = Doc_AveageC(0);
                  if ( (int) doc_arrayl8[i*2+1] == 1 )
                        kugir = kugir + mainDoTDiOpSh(doda,cnva2);
                  else  kugir = kugir + string.Format(cnva1,doda);
                  if ( i < numb - 1 )
                     kugir = kugir + GetCsvTabS(jbra);
               }
               // pari counts rows written, starting at 1, and is passed with the record number to
               // DocDaTimeSt for the line's leading text.
               pari++;
               kugir = kugir + "\r\n";
               inFiless.Write( DocDaTimeSt(jbra,jsha,0,it,pari) + kugir );
            }

            inFiless.Close();
            inFile.Close();

            if ( abfg == 0 ) main_sffg[120] = 0;
 
         }
         catch (Exception e){
            MessageBox.Show("Error1019: " + e.Message );
         }
         if ( abfg == 1 ) main_sffg[120] = -1;
         main_sffg[120] = 0;

      }

      private void hlpVersionMenuI_Click(object sender, EventArgs e)
      {
         AboutBox versbox = new AboutBox();
         versbox.ShowDialog();
      }

      /// <summary>
      /// These index accessors do not check bounds, so an index past an array's length throws
      /// IndexOutOfRangeException.
      /// </summary>
      public void main_Setsffg(int indx, int ida) { main_sffg[indx] = ida;}
      public int main_Getsffg(int indx) { return main_sffg[indx]; }

      public int GetFilkeold() { return fileke_old; }

      public int cond_Getsesd(int indx) {return sof_sensd[indx];}
      public void cond_Setsesd(int indx, int ida) { sof_sensd[indx] = ida;}

      public int cond_Getstit(int indx) {return sof_stait[indx];}
      public void cond_Setstit(int indx, int ida) { sof_stait[indx] = ida;}
  
      public int cond_Getkisy(int indx) {return sof_kisyu[indx];}

      public int cond_Getlopa(int indx) {return sof_lopav[indx];}
      public void cond_Setlopa(int indx, int ida) { sof_lopav[indx] = ida;}

      public int cond_Getsofvr(int indx) {return sof_sofvr[indx];}

      public string cond_Getcabt(int indx) {return sof_cabtx[indx];}
      public void cond_Setcabt(int indx, string std) { sof_cabtx[indx] = std;}

      public string cond_Getdcjy(int indx) {return sof_dcjyo[indx];}
      public void cond_Setdcjy(int indx, string std) { sof_dcjyo[indx] = std;}

      /// <summary>
      /// Maps index pairs 11/12, 24/25 and so on up to 128/129 to consecutive 8-channel blocks. 11
      /// + 13n gives 16n + ichn and 12 + 13n gives 16n + 8 + ichn; for example, indx 50 with ichn 5
      /// gives 53. Any other indx returns ichn unchanged.
      /// </summary>
      public int cond_Getdcac(int indx, int ichn)
      {
         if ( indx == 11 )  return ichn;
         if ( indx == 12 )  return 8 + ichn;
         if ( indx == 24 )  return 16 + ichn;
         if ( indx == 25 )  return 24 + ichn;
         if ( indx == 37 )  return 32 + ichn;
         if ( indx == 38 )  return 40 + ichn;
         if ( indx == 50 )  return 48 + ichn;
         if ( indx == 51 )  return 56 + ichn;
         if ( indx == 63 )  return 64 + ichn;
         if ( indx == 64 )  return 72 + ichn;
         if ( indx == 76 )  return 80 + ichn;
         if ( indx == 77 )  return 88 + ichn;
         if ( indx == 89 )  return 96 + ichn;
         if ( indx == 90 )  return 104 + ichn;
         if ( indx == 102 )  return 112 + ichn;
         if ( indx == 103 )  return 120 + ichn;
         if ( indx == 115 )  return 128 + ichn;
         if ( indx == 116 )  return 136 + ichn;
         if ( indx == 128 )  return 144 + ichn;
         if ( indx == 129 )  return 152 + ichn;
         return ichn;
      }

      public void SetDocm_Hlong(int indx, long ldat) { Docum_long[indx] = ldat; }
      public void SetDocm_wridb(int indx, double ddat) { m_wridbf[indx] = ddat; }

      public int GetDocm_Hint(int indx) { return Docum_int[indx];}
      public long GetDocm_Hlong(int indx) { return Docum_long[indx];}
      public double GetDocm_Hdoub(int indx) { return Docum_doub[indx];}
      public string GetDocm_Hstrg(int indx) { return (string) doc_Headary[indx];}

      public  int Getma_racknu() { return ma_racknu;}
      public  int Getmain_ianu() { return main_ianu;}
      public  int Getmain_chk1() { return main_chk1;}

      public string GetFull_FileNa()
      {
         return Docum_savnam;
      }

      public string GetDocm_FileNa()
      {
         if ( graTitlePMenuI.Checked ) return Docum_savnam;
         string temp = Docum_savnam;
         int i = temp.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
         // The path is cut to its last component unless the full-path title option is checked. A
         // separator at index 0 is left in place.
         if ( i > 0 ) temp = temp.Remove(0,i+1);
         return temp;
      }

      public uint GetBytesR() { return BytesR;}

      public double GetDocm_readdb(int indx) { return m_readbf[indx]; }
      public void SetDocm_readdb(int indx, double ddat) { m_readbf[indx] = ddat; }

      public void SetDoc_Dint(int indx, int ndat) { docdis_int[indx] = ndat; }
      public void SetDoc_Dlong(int indx, long ldat) { docdis_long[indx] = ldat; }
      public void SetDoc_Ddou(int indx, double ddat) { docdis_doub[indx] = ddat; }
      /// <summary>
      /// A null string is stored as an empty string.
      /// </summary>
      public void SetDoc_Dstr(int indx, string sdat) { if ( sdat == null ) sdat = ""; docdis_stri[indx] = sdat; }
   }
}
