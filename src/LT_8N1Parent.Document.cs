/*
 * Part of the main form that holds the open measurement document: accessors for display and header
 * arrays, five ArrayLists saved as side files, binary header and sample-data file I/O, and
 * conversions between point indices, elapsed milliseconds and formatted text. FReadd with dase 0
 * fills Docum_int, Docum_long, Docum_doub, Docum_byte and doc_Headary. Those values must be loaded
 * before Doc_IniOpSu, DocGetDisPoi or the time formatters are called, because they use the point
 * count, channel count and sampling index. Doc_IniOpSu stores field widths in
 * docdis_int[101..113], and Doc_TimDob and Doc_TimeD read them back. FReadd with dase 1 puts
 * samples into the shared buffers m_readbf or m_wridbf, which several callers then read at index
 * 0.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace LT_8N1
{
	public partial class LT_8N1Parent : Form
	{
        /// <summary>
        /// This and the accessors below return one element of a display array with no bounds check,
        /// so an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public double GetDoc_dubb(int indx)
        {
            return docdis_dubb[indx];
        }

        public int GetDoc_Dint(int indx)
        {
            return docdis_int[indx];
        }
        public long GetDoc_Dlong(int indx)
        {
            return docdis_long[indx];
        }
        public string GetDoc_Dstr(int indx)
        {
            return docdis_stri[indx];
        }
        public double GetDoc_Ddou(int indx)
        {
            return docdis_doub[indx];
        }

        /// <summary>
        /// When the low 15 bits of Docum_long[indx + 101] are all zero, the buffered value is
        /// rounded to two decimals. Otherwise it is returned unchanged. The shared field main_rtdc
        /// is overwritten on every rounded call.
        /// </summary>
        public double GetDoc_DaSodu(int indx)
        {
            if ((Docum_long[(indx + 101)] & 0x7FFFL) == 0)
            {
                // Scales to thousandths, truncates, adds 5 and divides by 10 to round half up at
                // the hundredths digit. Example: 1.235 gives 1235, then 1240, then 124, and the
                // result is 1.24.
                main_rtdc = (((int)(m_doubbf[indx] * 1000.0)) + 5) / 10;
                return (((double)main_rtdc) * 0.01);
            }
            else
            {
                return m_doubbf[indx];
            }
        }

        // winmin
        public int GetDoc_WinMin()
        {
            return ma_WinMin;
        }

        //*************************** GetDoc_get + Set
        public long GetDoc_AryLon13(int indx, int isel)
        {
            if (isel == 0) return (long)doc_arrayl0[indx];
            if (isel == 1) return (long)doc_arrayl1[indx];
            return (long)doc_arrayl3[indx];
        }

        /// <summary>
        /// isel 2 reads doc_arrayl2, and every other value falls through to doc_arrayl4.
        /// </summary>
        public string GetDoc_AryStr24(int indx, int isel)
        {
            if (isel == 2) return (string)doc_arrayl2[indx];
            return (string)doc_arrayl4[indx];
        }

        /// <summary>
        /// Indices 1 to 8 map to their lists. Any other value, including 0, returns the count of
        /// doc_arrayl9, so doc_arrayl0's count cannot be read here.
        /// </summary>
        public int GetDoc_ArrayC(int indx)
        {
            if (indx == 1) return doc_arrayl1.Count;
            if (indx == 2) return doc_arrayl2.Count;
            if (indx == 3) return doc_arrayl3.Count;
            if (indx == 4) return doc_arrayl4.Count;
            if (indx == 5) return doc_arrayl5.Count;
            if (indx == 6) return doc_arrayl6.Count;
            if (indx == 7) return doc_arrayl7.Count;
            if (indx == 8) return doc_arrayl8.Count;
            return doc_arrayl9.Count;
        }

        /// <summary>
        /// Only isel 2 and 4 have an effect. Other values are ignored silently, and this also holds
        /// for the remove and insert helpers below.
        /// </summary>
        public void SetDoc_AryStr24(int indx, int isel, string stda)
        {
            if (isel == 2) doc_arrayl2[indx] = stda;
            if (isel == 4) doc_arrayl4[indx] = stda;
        }

        public void RemDoc_AryLon13(int indx, int isel)
        {
            if (isel == 1) doc_arrayl1.RemoveAt(indx);
            if (isel == 3) doc_arrayl3.RemoveAt(indx);
        }
        public void RemDoc_AryStr24(int indx, int isel)
        {
            if (isel == 2) doc_arrayl2.RemoveAt(indx);
            if (isel == 4) doc_arrayl4.RemoveAt(indx);
        }
        public void InsDoc_AryLon13(int indx, int isel, long ldat)
        {
            if (isel == 1) doc_arrayl1.Insert(indx, ldat);
            if (isel == 3) doc_arrayl3.Insert(indx, ldat);
        }

        public void InsDoc_AryStr24(int indx, int isel, string stda)
        {
            if (isel == 2) doc_arrayl2.Insert(indx, stda);
            if (isel == 4) doc_arrayl4.Insert(indx, stda);
        }

        /// <summary>
        /// isel 1 empties lists 0 to 2 and deletes the _tii, _tig and _tim side files. Any other
        /// value empties lists 3 and 4 and deletes _mak and _mam. File.Delete raises no error when
        /// a file is already absent.
        /// </summary>
        public void ClrDoc_AryLon13All(int isel)
        {
            if (isel == 1)
            {
                doc_arrayl0.Clear();
                doc_arrayl1.Clear();
                doc_arrayl2.Clear();
                File.Delete(GetFilPTM(0));
                File.Delete(GetFilPTM(1));
                File.Delete(GetFilPTM(2));
            }
            else
            {
                doc_arrayl3.Clear();
                doc_arrayl4.Clear();
                File.Delete(GetFilPTM(3));
                File.Delete(GetFilPTM(4));
            }
        }

        public Size main_GetCliSize()
        {
            return ClientSize;
        }

		/// <summary>
		/// Fills docdis_int[10..14] from the client area and the system caption height. If the
		/// requested row count reaches half the client height, it is pulled back once. Example:
		/// height 600, caption 23, indx 20. Since 460 &gt;= 300, indx becomes 20 - (13 + 1) = 6,
		/// [10] = 138, [11] = 207 and [13] = 300.
		/// </summary>
		public void SetDoc_IniG(int indx)
		{
            // docdis_int[10..14]
            int wid, hei, capthei;
            Size client = main_GetCliSize();

            wid = client.Width;
            hei = main_GetCliSize().Height;
            capthei = SystemInformation.CaptionHeight;

            if ((capthei * indx) >= (hei / 2))
            {
                indx -= ((hei / 2) / capthei) + 1;
            }

            docdis_int[10] = capthei * indx;
            docdis_int[12] = wid / 2;
            docdis_int[11] = (docdis_int[10] * 3) / 2;
            docdis_int[13] = hei / 2;
            docdis_int[14] = 0;
		}


        //******* array[3]ファイルの読み書き
        public int ALWrite(int isel, ArrayList arli)
		{
            int j, cout=-1;
            FileStream fs;
            
            try
            {
                fs = new FileStream(GetFilPTM(isel), FileMode.Create, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);
                j = arli.Count;
                if (j>0)
                {
                    try
                    {
                        for (int indx = 0; indx < j; indx++)
                        {
                            if (isel <= 1 || isel == 3)
                            {
                                // The cast needs each element to be a boxed long. Any other type
                                // throws, and that is reported as Error1020.
                                bw.Write((long)arli[indx]);
                            }
                            else
                            {
                                // BinaryWriter cannot write a null string, so null entries are
                                // stored as empty strings and the element count stays the same.
                                if ((string)arli[indx] == null)
                                {
                                    bw.Write("");
                                }
                                else
                                {
                                    bw.Write((string)arli[indx]);
                                }
                            }
                        }
                        cout = 0;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error1020: " + ex.Message);
                    }
                }
                // Reached after both a successful write and an inner failure, so the file is
                // closed either way. Only failures while creating the stream or writer reach
                // Error1021.
                bw.Close();
                fs.Close();

                return cout;

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error1021: " + ex.Message);
            }
            return -1;
		}

        /// <summary>
        /// Reads a side file written by ALWrite back into arli, using the same isel rule to choose
        /// long or string records. Returns the number of elements read. An empty file returns 0 and
        /// leaves arli untouched. A file that cannot be opened returns -1 with no message.
        /// </summary>
        public int ALRead(int isel, ArrayList arli)
        {
            int elesu = 0;
            FileStream fs;
            
            try
            {
                fs = new FileStream(GetFilPTM(isel), FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);
                if (fs.Length > 0)
                {
                    try
                    {
                        // The list is cleared only once the file is known to be non-empty, so its
                        // old contents are replaced rather than appended to.
                        arli.Clear();
                        fs.Seek(0, SeekOrigin.Begin);
                        int teoa = 0;
                        while (teoa == 0)
                        {
                            if (isel <= 1 || isel == 3)
                            {
                                arli.Add(br.ReadInt64());
                            }
                            else
                            {
                                string getstr = br.ReadString();
                                if (getstr == null)
                                {
                                    arli.Add("");
                                }
                                else
                                {
                                    arli.Add(getstr);
                                }
                            }
                            elesu++;
                            // The loop stops when the reader reaches the file length. A truncated
                            // final record throws EndOfStreamException, which shows Error1022, and
                            // the partial count is returned.
                            if (br.BaseStream.Position >= fs.Length) teoa = 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error1022: " + ex.Message);
                    }
                }
                br.Close();
                fs.Close();
                return elesu;
            }
            catch
            {
            }
            return -1;
        }

		// 0番地 中の初期値
        private void doc_ofmminiset(int iplu)
		{
            int jpoi;
            
            for (jpoi = 0; jpoi < Docum_int[3]; jpoi++)
            {
                workdobf[jpoi + iplu] = 0.0;
            }
            iplu += 1280;
            for (jpoi = 0; jpoi < Docum_int[3]; jpoi++)
            {
                workdobf[jpoi + iplu] = Double.MinValue;
            }
            iplu += 1280;
            for (jpoi = 0; jpoi < Docum_int[3]; jpoi++)
            {
                workdobf[jpoi + iplu] = Double.MaxValue;
            }
		}

        /// <summary>
        /// chcu must be the channel index plus the same base used in doc_ofmminiset. The value is
        /// added to the sum, then compared into the maximum at +1280 and the minimum at +2560.
        /// Example: after values 3 and -1 on one channel, the sum is 2, the maximum 3 and the
        /// minimum -1.
        /// </summary>
        public void doc_ofmxmi1ds(int chcu, double dda)
        {
            workdobf[chcu] += dda;
            chcu += 1280;
            workdobf[chcu] = (dda > workdobf[chcu]) ? dda : workdobf[chcu];
            chcu += 1280;
            workdobf[chcu] = (dda < workdobf[chcu]) ? dda : workdobf[chcu];
        }

        /// <summary>
        /// Copies the three accumulator blocks into Docum_doub at iadf, keeping the 1280 spacing.
        /// The loops start at channel 1, so slot 0 of each block is not copied.
        /// </summary>
        private void doc_ofmxmiens(int iadf, int iplu)
        {
            int jpoi;

            for (jpoi = 1; jpoi < Docum_int[3]; jpoi++)
            {
                Docum_doub[jpoi + iadf] = workdobf[jpoi + iplu];
            }
            iadf += 1280;
            iplu += 1280;
            for (jpoi = 1; jpoi < Docum_int[3]; jpoi++)
            {
                Docum_doub[jpoi + iadf] = workdobf[jpoi + iplu];
            }
            iadf += 1280;
            iplu += 1280;
            for (jpoi = 1; jpoi < Docum_int[3]; jpoi++)
            {
                Docum_doub[jpoi + iadf] = workdobf[jpoi + iplu];
            }
        }

        // ファイル名を作成
        public string GetFilPTM(int isel)
        {
            string fuste;
            fuste = Docum_savnam;
            if (isel == 0) fuste += "_tii";
            if (isel == 1) fuste += "_tig";
            if (isel == 2) fuste += "_tim";
            if (isel == 3) fuste += "_mak";
            if (isel == 4) fuste += "_mam";
            return fuste;
        }

        /// <summary>
        /// Builds the recording start time from Docum_int[21..26] in year, month, day, hour,
        /// minute, second order. Values that do not form a valid date fall back to the current
        /// time. For isel 0, doc_Headary must already have at least 11 entries.
        /// </summary>
        public void InitDocmSet(long ladp, int isel)
        {
            try
            {
                docum_STim = new DateTime(
                    Docum_int[21], Docum_int[22], Docum_int[23],
                    Docum_int[24], Docum_int[25], Docum_int[26]);
            }
            catch
            {
                docum_STim = DateTime.Now;
            }

            if (isel == 0)
            {
                string snet = (string)doc_Headary[10];
                if (snet.Length >= 3)
                {
                    Doc_SetIndSS(snet, -1);
                }
            }

            // Runs last because Doc_IniOpSu reads the loaded header and data file to size the
            // display fields.
            Doc_IniOpSu(ladp);
        }

        // 初期オペの設定
        public void Doc_IniOpSu(long ladp)
        {
            int etem;

            // Width of the largest point number after shifting by ladp. Example: 12345 points with
            // ladp 0 gives "12345", a width of 5.
            string diss = (Docum_long[0] + ladp).ToString();
            docdis_int[101] = diss.Length;
            
            int pout = doc_arrayl1.Count;
            diss = pout.ToString();
            docdis_int[102] = diss.Length;

            diss = (doc_arrayl3.Count - 2).ToString();
            docdis_int[103] = diss.Length;

            FReadd(1, 0, ((Docum_long[0] - 1) * Docum_int[3]), 1, 0);

            // Drops the last two digits of the stored time, then adds ladp sampling periods.
            // Example: 123456.7 becomes 123400. With ladp 10 and a 1000 ms period, tval is 133400
            // and [105] is 6.
            long wlon = ((long)m_readbf[0]) / 100L;
            long tval = (wlon * 100) + (ladp * DocGetSamplR(Docum_int[2]));

            diss = tval.ToString();
            docdis_int[104] = 0;  // 1/1000秒か、1/10秒か(1/10:1, 1/1000:0)を何桁増やすのか
            docdis_int[105] = diss.Length;

            // 2nd
            docdis_int[106] = 0;
            // Sampling indices below 3 show one decimal of seconds, so [106] = 1. etem then adds 2
            // characters for the point and the tenths digit.
            if (Docum_int[2] < 3) docdis_int[106] = 1;

            etem = docdis_int[106] * 2;
            tval /= 1000;
            diss = tval.ToString();
            docdis_int[107] = diss.Length + etem;

            // 1m
            docdis_int[108] = 0;
            // For indices below 10, a two-digit seconds field follows the minutes. etem grows by 3
            // for ':' and two digits. Example: with [106] = 1, minute 12 gives width 2 + 5, enough
            // for "12:34.5".
            if (Docum_int[2] < 10) docdis_int[108] = 2;
            etem += docdis_int[108] + (docdis_int[108] / 2);
            tval /= 60;
            diss = tval.ToString();
            docdis_int[109] = diss.Length + etem;

            // 1H
            docdis_int[110] = 0;
            // For indices below 17, a ":mm" field follows the hours, adding 3 more characters to
            // etem.
            if (Docum_int[2] < 17) docdis_int[110] = 2;
            etem += docdis_int[110] + (docdis_int[110] / 2);
            tval /= 60;
            diss = tval.ToString();
            docdis_int[111] = diss.Length + etem;

            // 1D
            docdis_int[112] = 2;
            // The extra 3 makes room for the "D" and the fixed two-digit hour field that follows
            // the day count.
            tval /= 24;
            diss = tval.ToString();
            docdis_int[113] = diss.Length + 3 + etem;
        }

        /// <summary>
        /// Returns the progress title for indices 0 to 3. Any other index throws
        /// IndexOutOfRangeException.
        /// </summary>
        public string reg_calctitol(int disS)
        {
            string[] kgt = new string[4]{
                "テキストに変換",
                "ＬＴの計測データを保存",
                "",
                ""
            };
            return (kgt[disS]);
        }

        /// <summary>
        /// The progress form is created and placed at (10, 90) only on the first call. Later calls
        /// show the same instance again, because Doc_progresVfals only hides it and never disposes
        /// it.
        /// </summary>
        public void Doc_progressDs(int disS)
        {
            if (ProgForm == null)
            {
                ProgForm = new DispProgres(this);
                ProgForm.Show();
                ProgForm.SetDesktopLocation(10, 90);
            }
            else
            {
                ProgForm.Visible = true;
            }
            ProgForm.Text = " " + reg_calctitol(disS);
        }

        public void Doc_progresVfals()
        {
            if (ProgForm != null) ProgForm.Visible = false;
        }

		/// <summary>
		/// Milliseconds per point for a sampling index. Callers multiply points by this value and
		/// pass the result to TimeSpan as milliseconds. Indices 1 to 19 use the table. Anything
		/// else, including 0, returns 2000, so sampl[0] is never returned.
		/// </summary>
		public int DocGetSamplR(int indx)
		{
            int[] sampl = new int[20]{
                100, 200, 500, 1000, 2000, 3000, 5000, 10000,20000, 30000,
                60000,120000,180000,300000,600000,1200000,1800000,3600000,7200000,2000
            };
            if ((indx < 1) ||(indx > 19)) return 2000;
            return sampl[indx];
		}

        //**********************
        private string GetFilDD(int dase, int iplu)
        {
            string getfile = Docum_savnam;
            bool filesel = false;
            int fs;

            if (iplu > 0)
            {
                fs = Docum_savnam.LastIndexOf('.');
                if (fs > 0) getfile = Docum_savnam.Remove(fs, Docum_savnam.Length - fs);
                getfile = getfile + "_" + iplu.ToString() + ".ln8";
            }

            if (dase == 0) filesel = true;
            if (dase == 1)
            {
                getfile += "_eeu";
                filesel = true;
            }
            if (filesel) return getfile;
            else return mast_Data + "\\BadData2";
        }

		// ファイルの読み込み
		public int FReadd(int dase, int iplu, long lpoi, int ilnu, int iflg)
		{
            int eles = 0, des;
            FileStream fes;
            try
            {
                fes = new FileStream(GetFilDD(dase, iplu), FileMode.Open, FileAccess.Read);
                BinaryReader fbr = new BinaryReader(fes);
                try
                {
                    if (dase == 0)
                    {
                        fes.Seek(0, SeekOrigin.Begin);

                        // 45312 equals the old-layout numeric block: 256*4 + 1408*8 + 4112*8 + 128
                        // bytes. A shorter file loads nothing but still returns its length.
                        if (fes.Length >= 45312)
                        {
                            for (int ii=0;ii<256; ii++)
                            {
                                Docum_int[ii] = fbr.ReadInt32();
                            }

                            int eeaa = 2048;
                            // fileke_old == 1 selects the smaller array counts of the older
                            // layout. FWritd uses the same counts, so both sides agree on field
                            // positions.
                            if (fileke_old == 1) eeaa = 1408;

                            // ロングのセット
                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                Docum_long[ii] = fbr.ReadInt64();
                            }

                            eeaa = 9088;
                            if (fileke_old == 1) eeaa = 4112;

                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                Docum_doub[ii] = fbr.ReadDouble();
                            }

                            eeaa = 1280;
                            if (fileke_old == 1) eeaa = 128;

                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                Docum_byte[ii] = fbr.ReadByte();
                            }

                            // 他をセット
                            doc_Headary.Clear();
                            eeaa = 1632;
                            if (fileke_old == 1) eeaa = 1280;

                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                string stda = fbr.ReadString();
                                if (stda == null)
                                {
                                    doc_Headary.Add("");
                                }
                                else
                                {
                                    doc_Headary.Add(stda);
                                }
                            }
                        }

                        eles = (int)fes.Length;
                    }
                    else
                    {
                        // lpoi counts doubles, and callers pass point * Docum_int[3] + channel.
                        // Example: 4 channels and point 10 give element 40, which is byte 320.
                        lpoi *= 8;
                        if ((lpoi < fes.Length) && (lpoi >= 0))
                        {
                            fes.Seek(lpoi, SeekOrigin.Begin);
                            // A count of zero or less, or above 65536, is clamped to 65536, the
                            // largest batch read into a buffer here.
                            if ((ilnu <= 0) || (ilnu > 65536)) ilnu = 65536;
                            if (iflg == 1)
                            {
                                for (des = 0; des < ilnu; des++)
                                {
                                    if (fbr.BaseStream.Position >= fes.Length) break;
                                    m_wridbf[des] = fbr.ReadDouble();
                                    eles++;
                                }
                            }
                            else
                            {
                                for (des = 0; des < ilnu; des++)
                                {
                                    if (fbr.BaseStream.Position >= fes.Length) break;
                                    m_readbf[des] = fbr.ReadDouble();
                                    eles++;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                fbr.Close();
                fes.Close();
                return eles;
            }
            catch
            {
            }
            return -1;
		}

        // save
        public int FWritd(int dase, int iplu, int sta, int dpoi, long lpoi)
		{
            int wid = -1;
            FileStream ofs;
            try
            {
                if (sta==-1)
                {
                    ofs = new FileStream(GetFilDD(dase, iplu), FileMode.Create, FileAccess.Write);
                    ofs.Close();
                    return 0;
                }

                ofs = new FileStream(GetFilDD(dase, iplu), FileMode.Open, FileAccess.Write);
                BinaryWriter ofw = new BinaryWriter(ofs);
                lpoi *= 8;
                // An offset equal to the file length is accepted, so data can be appended at the
                // end. A negative or larger offset writes nothing and returns -1 without a
                // message.
                if ((lpoi <= ofs.Length) && (lpoi >= 0))
                {
                    try
                    {
                        if (dase == 0)
                        {
                            //ファイルのスタート
                            ofs.Seek(0, SeekOrigin.Begin);

                            //array_int[256] 0-256
                            for (int ii = 0; ii < 256; ii++)
                            {
                                ofw.Write(Docum_int[ii]);
                            }

                            int eeaa = 2048;
                            if(fileke_old==1) eeaa = 1408;

                            //array_long[2048] 
                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                ofw.Write(Docum_long[ii]);
                            }

                            eeaa = 9088;
                            if(fileke_old==1) eeaa = 4112;

                            //array_double[]
                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                ofw.Write(Docum_doub[ii]);
                            }

                            eeaa = 1280;
                            if(fileke_old==1) eeaa = 128;

                            //array_byte[]
                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                ofw.Write(Docum_byte[ii]);
                            }

                            //最後のストリング
                            eeaa = 1632;
                            if(fileke_old==1) eeaa = 1280;

                            for (int ii = 0; ii < eeaa; ii++)
                            {
                                // Only existing doc_Headary entries are written, so a shorter list
                                // writes fewer than the layout's string count.
                                if (ii < doc_Headary.Count)
                                {
                                    ofw.Write((string)doc_Headary[ii]);
                                }
                            }
                        }
                        else
                        {
                            // positionにseek
                            ofs.Seek(lpoi, SeekOrigin.Begin);
                            // Uses the same clamp as FReadd: an invalid count writes a full 65536
                            // doubles from m_wridbf.
                            if ((dpoi <= 0) || (dpoi > 65536)) dpoi = 65536;
                            for (int ii = 0; ii < dpoi; ii++)
                            {
                                ofw.Write(m_wridbf[ii]);
                            }
                        }
                        wid = 0;
                    }
                    catch
                    {
                        MessageBox.Show("Error1023:FWrit");
                    }
                }
                ofw.Close();
                ofs.Close();
                return wid;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error1024: " + ex.Message);
            }
            return -1;
		}

        /// <summary>
        /// Shows the jump dialog for doc_arrayl1 when isel is 1, or for the mark list doc_arrayl3
        /// otherwise. Both lists need at least 3 entries. Returns the chosen point when it lies in
        /// [0, Docum_long[0]), otherwise -1.
        /// </summary>
        public long DocMaTiJamp(int isel)
        {
            try
            {
                int ii;
                int makSel = 0;
                if (isel == 1)
                {
                    if (doc_arrayl1.Count < 3)
                    {
                        MessageBox.Show("複数記録が存在しません。");
                        return (-1);
                    }
                }
                else
                {
                    makSel = 2;
                    if (doc_arrayl3.Count < 3)
                    {
                        MessageBox.Show("マークが存在しません。");
                        return (-1);
                    }
                }

                MTJampC mtChil = new MTJampC(this, isel);
                for (ii = 0; ii < 2; ii++)
                {
                    // Seeds the dialog with two registry values. Marks read registry slots 2 and 3
                    // instead of 0 and 1.
                    mtChil.SetmatjapInt(ii, RegistryCon.RegGetMaTiJap(ii + makSel));
                }
                mtChil.MaTiJampSet();
                if (mtChil.ShowDialog() == DialogResult.OK && (mtChil.GetmatjapDat(-1)) == 0)
                {
                    long wval = 0;
                    ii = mtChil.GetmatjapDat(0);
                    if (isel == 1)
                    {
                        wval = (long)doc_arrayl1[ii];
                    }
                    else
                    {
                        wval = (long)doc_arrayl3[ii];
                    }
                    if ((wval >= 0) && (wval < Docum_long[0]))
                    {
                        return wval;
                    }
                    else if (isel != 1)
                    {
                        if(doc_arrayl3.Count<=3)
                        {
                            ClrDoc_AryLon13All(3);
                        }
                        else
                        {
                            doc_arrayl3.RemoveAt(ii);
                            doc_arrayl4.RemoveAt(ii);
                        }
                    }
                }
                mtChil.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error1025: " + ex.Message);
            }
            return (-1);
        }

        //******************************
        public string DocstTrimAll(string stda, char cha1, char cha2, char cha3)
        {
            int ii;

            if (cha1 != 'A')
            {
                for (ii = stda.IndexOf(cha1); ii >= 0; ii = stda.IndexOf(cha1))
                {
                    stda = stda.Remove(ii, 1);
                }
            }
            if (cha2 != 'A')
            {
                for (ii = stda.IndexOf(cha2); ii >= 0; ii = stda.IndexOf(cha2))
                {
                    stda = stda.Remove(ii, 1);
                }
            }
            if (cha3 != 'A')
            {
                for (ii = stda.IndexOf(cha3); ii >= 0; ii = stda.IndexOf(cha3))
                {
                    stda = stda.Remove(ii, 1);
                }
            }
            return (stda);
        }

        /// <summary>
        /// Right-aligns w in a field of un characters, padding with spaces. When dp &gt; 0, the
        /// last dp digits become the fraction. Too many digits drop leading digits to keep the
        /// width. Example: w 12345, un 7, dp 1 gives " 1234.5". w 5, un 5, dp 2 gives " 0.05".
        /// </summary>
        public string Doc_EGDaTDi(long w, int un, int dp)
		{
			int ii = 0, istp, jj;
			// Without decimals, the field needs at least one character. With decimals, it needs at
			// least 3 characters for a digit, the point and one fraction digit.
			if((dp==0 && un<1)||(dp>0 && un<3)) return "";
			if(dp>0)
			{
				if(un<(dp+2)) dp=un-2;
			}

			if(w<0)
			{
				ii = 1;  w *= -1;
			}

            string wstr = w.ToString();
            istp = wstr.Length;  
			if(dp>0){
                // Overflow case. Example: w 123456, un 5, dp 1. "12345.6" loses 6 - 5 + 1 = 2
                // leading characters and becomes "345.6".
                if (istp >= (un - 1 - ii))
                {
                    wstr = wstr.Insert(istp - dp, ".");
                    wstr = wstr.Remove(0, istp - un + ii + 1);
                    if (ii == 1) wstr = wstr.Insert(0, "-");
                }
                else
                {
                    // Values with no more digits than dp get leading zeros, so there is one
                    // integer digit before the point. Example: 5 with dp 2 becomes "005" before
                    // the point goes in.
                    if (istp <= dp)
                    {
                        for (jj = 0; jj < (dp - istp + 1); jj++) wstr = wstr.Insert(0, "0");
                        if (ii == 1) wstr = wstr.Insert(0, "-");

                        if ((un - dp - 2 - ii) > 0) for (jj = 0; jj < (un - dp - 2 - ii); jj++) wstr = wstr.Insert(0, " ");
                    }
                    if (istp > dp)
                    {
                        if (ii == 1) wstr = wstr.Insert(0, "-");

                        if ((un - istp - 1 - ii) > 0) for (jj = 0; jj < (un - istp - 1 - ii); jj++) wstr = wstr.Insert(0, " ");
                    }
                    wstr = wstr.Insert(un - dp - 1, ".");
                }
			}else{
                // Integer case. Example: 123456 in width 4 becomes "3456". -42 in width 5 becomes
                // "  -42".
                if (istp >= (un - ii))
                {
                    wstr = wstr.Remove(0, istp - un + ii);
                    if (ii == 1) wstr = wstr.Insert(0, "-");
                }
                else
                {
                    if (ii == 1) wstr = wstr.Insert(0, "-");
                    for (jj = 0; jj < (un - istp - ii); jj++) wstr = wstr.Insert(0, " ");
                }
			}
            return wstr;
		}

		/// <summary>
		/// Converts user text to a point index. itim selects the format: 0 is a point number, 1 is
		/// seconds, 2 is m:s, 3 is h:m:s, 4 is "dD h:m:s" and 5 is a date-time. Returns -600001 for
		/// empty text, -600003 for an unparseable date, and -600002 for out-of-range or malformed
		/// input.
		/// </summary>
		public long DocGetDisPoi(string stda, int itim, long lold)
		{
            long lpoi;
			try{
				if(stda==null || stda.Length<1) return -600001;
				stda = stda.Trim();
				
				if(itim==0)
				{
					lpoi = Convert.ToInt64(stda);
					if(lpoi<0 || (Docum_long[0]>0 && lpoi>=Docum_long[0])) return -600002;
					return lpoi;
				}

                long wval = 0;
                long wlon, wln2, wln3;
                double wdob = 0;
				int indx;
				string stwo = "";

                DateTime dtew;
                TimeSpan timsp;

                // Estimates the point from elapsed milliseconds and the sampling period. It then
                // walks backward to the last point whose stored time is not after the target, or
                // forward to the first point whose stored time is not before it. An estimate
                // outside the data returns lold unchanged.
                if (itim == 5)
				{
					dtew = docum_STim;
					try
					{
                        dtew = DateTime.Parse(stda);
					}
					catch
					{
						return -600003;
					}
                    timsp = dtew - docum_STim;
                    wdob = timsp.TotalMilliseconds;
                    wval = (long)wdob;
                    wlon = wval / DocGetSamplR(Docum_int[2]);
                    if ((wlon < 0) || (wlon >= Docum_long[0])) return lold;
                    FReadd(1, 0, wlon * Docum_int[3], 1, 0);

                    if (((long)m_readbf[0]) > wval)
                    {
                        for (wln2 = wlon; wln2 >= 0; wln2--)
                        {
                            FReadd(1, 0, wln2 * Docum_int[3], 1, 0);
                            wln3 = (long)m_readbf[0];
                            if (wval >= wln3) return wln2;
                        }
                    }
                    else
                    {
                        for (wln2 = wlon; wln2 < Docum_long[0]; wln2++)
                        {
                            FReadd(1, 0, wln2 * Docum_int[3], 1, 0);
                            wln3 = (long)m_readbf[0];
                            if (wval <= wln3) return wln2;
                        }
                    }
				}
				else
				{
					// Text without a 'D' gives IndexOf -1, which makes Remove throw. The catch
					// below turns that into -600002.
					if(itim==4){
						indx = stda.IndexOf('D');
						stwo = stda.Remove(indx, stda.Length-indx);
						stda = stda.Remove(0, indx+1);
						wval = Convert.ToInt64(stwo) * 86400000;
					}

					// Example for itim 3: "1:02:03.5" gives 3600000 + 120000 + 3500 = 3723500 ms.
					// Each stage consumes its part up to the next ':'.
					if(itim>=3){
						indx = stda.IndexOf(':');
						if(indx>0){
							stwo = stda.Remove(indx, stda.Length-indx);
							stda = stda.Remove(0, indx+1);
							wval += Convert.ToInt64(stwo) * 3600000;
						}else{
                            wval += Convert.ToInt64(stda) * 3600000;
							stda = "";
						}	
					}

					if(itim>=2 && stda.Length>0){
						indx = stda.IndexOf(':');
						if(indx>0){
							stwo = stda.Remove(indx, stda.Length-indx);
							stda = stda.Remove(0, indx+1);
							wval += Convert.ToInt64(stwo) * 60000;
						}else{
                            wval += Convert.ToInt64(stda) * 60000;
							stda = "";
						}	
					}

					if(itim>=1 && stda.Length>0){
						wdob = Convert.ToDouble(stda) * 1000.0;
						wval += (long)wdob;
					}
				}

				// When bit 1 of Docum_byte[15] is set, points are scanned from the start and
				// stored times are compared in hundredths of a second. The result is the matching
				// point, or the point before the first later one. Example: target 37235 with
				// stored times 37230 and 37240 returns the first of those two points.
				if((Docum_byte[15] & 0x2)!=0){
                    Cursor.Current = Cursors.WaitCursor;
					wval /= 100;
                    for (wln2 = 0; wln2 < Docum_long[0]; wln2++)
                    {
						if((wln2%100)==0) main_statusDisp("時間の検索: "+wln2.ToString());

						FReadd(1, 0, wln2 * Docum_int[3], 1, 0);
						wln3 = ((long)m_readbf[0]) /100;
						if(wval<=wln3){
							if((wln2==0) || (wval==wln3)) wval = wln2; else wval = wln2-1;
                            Cursor.Current = Cursors.Default;
							return wval;
						}
					}
                    Cursor.Current = Cursors.Default;
					main_statusDisp("");
					return -600002;
				}else{
					// Otherwise the point is computed directly. Example: 3723500 ms with a 1000 ms
					// period gives point 3723.
					wval /= DocGetSamplR(Docum_int[2]);
					if(wval<0 || (Docum_long[0]>0 && wval>=Docum_long[0])) return -600002;
					return wval;
				}
			}
			catch{
			}
            return (-600002);
		}

		/// <summary>
		/// Builds a label in stdc, clearing it first. Bit 1 of isel forces a label. Bit 2 uses the
		/// mark text at idid up to its first newline. Bit 4 appends "T" and the formatted time, but
		/// only when a label was produced. Returns 1 or 0, or -1 on error.
		/// </summary>
		public int DocSetDisPoi(StringBuilder stdc, long ltem, int isel, int idid, int itmB)
		{
            int cval=0;
            string stchi;
			try{
				stdc.Length=0;
				if((isel & 1) == 1) cval = 1;
				if((isel & 2) == 2)
				{
					stchi = GetDoc_AryStr24(idid, 4);
					int indx = stchi.IndexOf('\n');
					if(indx>=0) stchi = stchi.Remove(indx, stchi.Length-indx);
					if(stchi.Length!=0){
						stdc.Append(stchi);
						cval = 1;
					}
				}
				if((isel & 4)!=0 && cval!=0)
				{
					stdc.Append("T");
					// Time units need the stored time of point ltem in m_readbf[0]. itmB 0 formats
					// the point number itself, so no read is needed.
					if(itmB>0) FReadd(1, 0, ltem * Docum_int[3], 1, 0);
					stdc.Append(Doc_TimDob(ltem, m_readbf[0], itmB, 0));
				}
                return cval;
			}
            catch (Exception ex)
            {
                MessageBox.Show("Error2001: " + ex.Message);
            }
            return (-1);
		}

        //*************************** DaTi
        public DateTime Doc_DaTiD(double dotim)
		{
            DateTime tmtm = docum_STim;
			try{
				long wval = (long)(dotim+0.5);
                TimeSpan totim = new TimeSpan(wval * 10000L);
				tmtm = docum_STim + totim;
			}
            catch (Exception ex)
            {
                MessageBox.Show("Error1026: " + ex.Message);
            }
            return tmtm;
		}

        /// <summary>
        /// Formats either a point or a stored elapsed time in milliseconds, using the widths from
        /// Doc_IniOpSu. tiun 0 is the point, 1 is seconds, 2 is m:s, 3 is h:m:s, 4 adds days and 5
        /// is a calendar date-time. Inner fields are padded with spaces, not zeros.
        /// </summary>
        public string Doc_TimDob(long lpoi, double dotim, int tiun, int itse)
        {
            long rval, wval;
            int istp;
            string wtra = "";
            try
            {
				if(tiun==0){			// ポイント
					return Doc_EGDaTDi(lpoi, docdis_int[101], 0);
				}

                rval = (long)(dotim+0.5);               //double to ms
				if(tiun==1){			// 第二まで
					if(docdis_int[106]>0){
						rval /= 100;
					}else{
						rval /= 1000;
					}
					return Doc_EGDaTDi(rval, docdis_int[107], docdis_int[106]); 
				}

				if(tiun==5)				// DaTi
				{
                    TimeSpan totim = new TimeSpan(rval * 10000L);
					DateTime dttid = docum_STim + totim;
					// itse 1 gives the short date and long time joined by a comma. Any other value
					// uses DateTime's default text.
					if(itse==1)	return (dttid.ToShortDateString()+","+dttid.ToLongTimeString());
					return dttid.ToString();
				}

				if(tiun == 4)		// １日から
				{
					wval = rval / 86400000;    // Day
					// The day field gets the width left after removing "D", the hour field and the
					// narrower fields from [113].
					istp = docdis_int[113]- (3 + 
									docdis_int[110]+(docdis_int[110]/2) +
									docdis_int[108]+(docdis_int[108]/2) +
									(docdis_int[106]*2));
					wtra = Doc_EGDaTDi(wval, istp, 0) + "D";
					rval = rval % 86400000;
				}

				if(tiun>=3){			// 時間から
					wval = rval / 3600000;  // Time
					// Example with [106] = 1 and [108] = [110] = 2: [111] = 9 for 1 hour gives
					// istp = 9 - 8 = 1. For 3723500 ms the result is "1: 2: 3.5".
					if(tiun==3){
						istp = docdis_int[111]-
									(docdis_int[110]+(docdis_int[110]/2) +
									docdis_int[108]+(docdis_int[108]/2) +
									(docdis_int[106]*2));
					}else{
						// When a larger unit comes first, this field is a fixed two characters
						// wide.
						istp = 2;
					}
					wtra += Doc_EGDaTDi(wval, istp, 0);
					if(docdis_int[110]>0) wtra += ":";
					rval = rval % 3600000;
				}

				if(tiun>=2){			// 分	
					wval = rval / 60000;  // Time
					if(tiun==2){
						istp = docdis_int[109]-
									(docdis_int[108]+(docdis_int[108]/2)+(docdis_int[106]*2));
					}else{
						istp = 2;
					}
					wtra += Doc_EGDaTDi(wval, istp, 0);
					// Seconds, with tenths when [106] is set, are shown only when [108] gives them
					// room. Otherwise the text ends at the minutes.
					if(docdis_int[108]>0){
						istp = docdis_int[108]+(docdis_int[106]*2);
						wtra +=":";
						wval = rval % 60000;
						if(docdis_int[106]>0){
							wval /= 100;
						}else{
							wval /= 1000;
						}
						wtra += Doc_EGDaTDi(wval, istp, docdis_int[106]);
					}
				}
				return wtra;
			}
            catch (Exception ex)
            {
                MessageBox.Show("Error1027: " + ex.Message);
            }
            return ("");
		}

        /// <summary>
        /// Same layout as Doc_TimDob, but elapsed milliseconds come from lpoi times the sampling
        /// period rather than a stored time. Example: point 3723 at 1000 ms is 3723000 ms. tiun 5
        /// always uses DateTime's default text.
        /// </summary>
        public string Doc_TimeD(long lpoi, int tiun)
        {
            long rval, wval;
            int istp;
            string wtra = "";
            try
            {
                if (tiun == 0)
                {			// ポイント
                    return Doc_EGDaTDi(lpoi, docdis_int[101], 0);
                }

                rval = lpoi * DocGetSamplR(Docum_int[2]);
                if (tiun == 1)
                {			// 第二まで
                    if (docdis_int[106] > 0)
                    {
                        rval /= 100;
                    }
                    else
                    {
                        rval /= 1000;
                    }
                    return Doc_EGDaTDi(rval, docdis_int[107], docdis_int[106]);
                }

                if (tiun == 5)				// DaTi
                {
                    TimeSpan totim = new TimeSpan(rval * 10000L);
                    DateTime dttid = docum_STim + totim;
                    return dttid.ToString();
                }

                if (tiun == 4)		// １日から
                {
                    wval = rval / 86400000;    // Day
                    istp = docdis_int[113] - (3 +
                                    docdis_int[110] + (docdis_int[110] / 2) +
                                    docdis_int[108] + (docdis_int[108] / 2) +
                                    (docdis_int[106] * 2));
                    wtra = Doc_EGDaTDi(wval, istp, 0) + "D";
                    rval = rval % 86400000;
                }

                if (tiun >= 3)
                {			// 時間から
                    wval = rval / 3600000;  // Time
                    if (tiun == 3)
                    {
                        istp = docdis_int[111] -
                                    (docdis_int[110] + (docdis_int[110] / 2) +
                                    docdis_int[108] + (docdis_int[108] / 2) +
                                    (docdis_int[106] * 2));
                    }
                    else
                    {
                        istp = 2;
                    }
                    wtra += Doc_EGDaTDi(wval, istp, 0);
                    if (docdis_int[110] > 0) wtra += ":";
                    rval = rval % 3600000;
                }

                if (tiun >= 2)
                {			// 分	
                    wval = rval / 60000;  // Time
                    if (tiun == 2)
                    {
                        istp = docdis_int[109] -
                                    (docdis_int[108] + (docdis_int[108] / 2) + (docdis_int[106] * 2));
                    }
                    else
                    {
                        istp = 2;
                    }
                    wtra += Doc_EGDaTDi(wval, istp, 0);
                    if (docdis_int[108] > 0)
                    {
                        istp = docdis_int[108] + (docdis_int[106] * 2);
                        wtra += ":";
                        wval = rval % 60000;
                        if (docdis_int[106] > 0)
                        {
                            wval /= 100;
                        }
                        else
                        {
                            wval /= 1000;
                        }
                        wtra += Doc_EGDaTDi(wval, istp, docdis_int[106]);
                    }
                }
                return wtra;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error1028: " + ex.Message);
            }
            return ("");
        }
	}
}
