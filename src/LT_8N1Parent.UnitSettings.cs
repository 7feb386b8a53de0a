/*
 * Supplies the main form with sensor lookup tables and labels, text and BCD time conversion,
 * little-endian byte packing, binary amplitude files, and command frames sent to measuring units.
 * Each Set… sender fills the shared ltC3t buffer after SetComadMU has set up its header, then
 * writes a byte-sum checksum at the end of the frame. It then opens the link with EGCommOpen,
 * writes the frame through myFtdiDevice and reads the reply with GetLTCommand before EGCommClose.
 * The outcome goes into main_sffg[117]: 0 when no reply was parsed, 1 when the checked reply byte
 * is 163, and -1 otherwise. GetTimSttoInt, SetBCDtoTSt and SetLTTimer share one date-time order,
 * with the year first in idat and the seconds first in BCD frames.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8N1
{
    public partial class LT_8N1Parent : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns entry irtd of a table that holds two increasing series, each passing through
        /// 1000.0. An index outside the table throws IndexOutOfRangeException.
        /// </summary>
        public double OthRTDData(int irtd, int i105s)
        {
            double[] drtd = {355.433,438.764,521.098,602.558,683.254,763.278,842.707,921.599,1000.0,
                             1077.935,1155.408,1232.419,1308.968,1385.055,1460.680,1535.843,1610.544,1684.783,1758.560,1831.875,
                             1904.728,1977.119,2049.048,2120.515,2191.520,2262.063,2332.144,2401.763,2470.920,2539.615,2607.848,2675.619,
                             2742.928,2809.775,2876.160,2942.083,3007.544,3072.543,3137.080,3201.155,3264.768,3327.919,3390.608,3452.835,
                             3514.600,3575.903,3636.744,3697.123,3757.040,3816.495,3875.488,3934.019,368.417,450.730,531.774,611.733,
                             690.766,769.009,846.574,923.550,1000.0,1075.963,1151.445,1226.445,1300.963,1375.000,1448.556,1521.630,
                             1594.222,1666.333,1737.963,1809.111,1879.778,1949.963,2019.666,2088.888,2157.629,2225.888,2293.665,2360.961,
                             2427.776,2494.109,2559.961,2625.331,2690.219,2754.626,2818.552,2881.996,2944.958,3007.439,3069.439,3130.957,
                             3191.994,3252.549,3312.622,3372.214,3431.325,3489.954,3548.101,3605.767,3662.952,3719.655,3775.877,3831.617,
                             0} ;

            // Only bit 0 of i105s matters. For example, irtd 8 gives 1000.0 when the bit is clear
            // and 500.0 when it is set.
            if ((i105s & 0x0001) == 0) return drtd[irtd];
            else return drtd[irtd] / 2.0d;
        }

        /// <summary>
        /// Plain lookup with no bounds check. The table is a chain of descending runs, and
        /// OthSStarT's iPt01 holds the index where each run starts: index 22 is where 64020000
        /// follows 165000, and index 36 is where 810700000 follows 207900.
        /// </summary>
        public int OthSSRTData(int irtd)
        {//SeioSpsns.paslistから計算
            int[] drtd = {1202000000,  583400000,  301200000,  162300000,   90850000,   52760000,   31640000,   19560000,   12430000,    8096000,   5394000,    3671000,    2546000,    1783000,  1265000,  909800, 
                          663500,  490300,  367000,  278000,  213000,  165000,   64020000,   35130000,   19650000,   11310000,    6724000,    4130000,  2612000,  1699000,  1134000,  775300,
                          542000,  386700,  281100,  207900,  810700000,  445100000,  253700000,  149800000,   91300000,   57310000,   37000000,   24470000,   16560000,   11450000,
                          8070000, 5791000,    4222000,    3125000,     2346000,    1769000000,  977500000,  559000000,  329800000, 200500000, 125300000, 80270000, 52620000, 35230000,
                         24000000,    16590000,   11640000,    8287000,  204700000,  118500000,   71020000,   43670000,   27700000,   18070000,   12110000,    8301000,    5811000,    4147000,
                          3011000,    2224000,    1668000,    1267000,    1190000000,  646900000,  364900000,  212500000,  127700000, 78880000, 50040000, 32520000, 21620000, 14660000,
                         10140000,    7138000,    5114000,    3722000,    2748000,    2056000,    1559000,    1196000,     927400,     727100,     576000,     460600,     371700,     302500,
                           248300,     205300,     171100,     143500,     121200,     103000,      88100,   90930000,   50700000,   29310000,   17550000,   10850000,    6905000,    4517000,
                          3027000,    2076000,    1454000,    1039000,     755300,     559300,     420400,     320800,     248200,     194300,     154100,     123700,     100500,      82440,
                         137900000,    81020000,   48930000,   30560000, 19650000, 12960000, 8779000, 6080000, 4296000, 3095000,
                        2267000, 1687000, 1270000, 965000,   740200, 573600, 449300, 355900, 284700, 229800,
                         187000,     153400,     126700,     105500,      88330,  604800000,  350200000,  207900000,  127800000,   81000000,   52630000,   35150000,   24020000,   16740000,
                       11880000, 8570000, 6239000, 4581000, 3401000, 2553000, 1937000, 1489000, 1156000, 907500,
                         719100,     575200,     463800,     377100,     309100,     255200,     212200,     177700,     149700,     127000,
                         108200,      92710, 1634000000,  941000000,  556200000,  340100000,  214000000,  138000000,   91320000,   61700000,   42330000,   29370000,
                       20680000, 14740000, 10640000, 7798000, 5781000, 4337000, 3298000, 2535000, 1969000, 1546000,
                        1226000,     979900,     789900,     642300,     526200,     434100,     360700,     301600,     253800,     214800,
                         182700,   15994840,    9615560,    6000000,    3870752, 2645332, 1801017, 1256664, 896590, 652786,
                        484151, 365208, 279798, 215631, 170113, 135831, 31160190, 18151152, 11000000, 6906291,
                        4602705, 3060196, 2088366, 1459266, 1041856, 758594, 562361, 423818, 321718, 250104,
                         196938,     156923,   44060000,   24820000,   14620000,    9002000,    5691000,    3686000,    2440000,    1651000,
                        1143000, 807000, 580600, 424800, 315700, 238100, 182200, 141200, 110800, 87700,
                        302300000,  168400000,   95580000,   54790000,   32500000,   19870000,   12490000,    8059000,    5334000,    3614000,
                        2501000, 1764000, 1267000, 924900, 685700, 516000, 393700, 303900, 237300, 187300,
                         149600,     120800,      98600,             0, 0, 0, 0 };

            return drtd[irtd];
        }

        /// <summary>
        /// Returns one of three parallel values for a run of the OthSSRTData table. isel picks a
        /// base offset from ilsl, indx is added to it, and idep chooses the table: 0 gives iPt0L, 1
        /// gives iPt0h, and any other value gives iPt01.
        /// </summary>
        public int OthSStarT(int isel, int indx, int idep)
        {//SeioSpsns.paslstrから計算
            int[] ilsl = { 0, 10, 12, 0, 0 }; int iss;
            // For the first runs, iPt0h − iPt0L + 1 equals the run length shown by iPt01. Entry 0
            // gives 15 − (−6) + 1 = 22 = 22 − 0, and entry 1 gives 9 − (−4) + 1 = 14 = 36 − 22.
            int[] iPt0L = { -6, -4, -4, -3, -4, -2, -5, -5, -5, -5, -2, -2, -4, -4,  0 };
            int[] iPt0h = { 15,  9, 10,  9,  9, 28, 15, 19, 25, 25, 12, 13, 13, 18,  0 };
            int[] iPt01 = {  0, 22, 36, 51, 64, 78,109,130,155,186,217,232,248,266,  0 };

            // Example: isel 1 with indx 2 reads index 12, which gives −4, 13 or 248 depending on
            // idep. isel 3 and 4 share base 0 with isel 0.
            iss = ilsl[isel];
            if (idep == 0) return iPt0L[iss + indx];
            else if (idep == 1) return iPt0h[iss + indx];
            else return iPt01[iss + indx];
        }

        /// <summary>
        /// isel 0 to 3 return the bare label, and 2048 to 2051 return the same four lists with a
        /// prefix, so isel − 2048 picks the same list as 0 to 3. Any other isel returns "". An indx
        /// past the chosen array throws, and the last slot of every array is an empty label.
        /// </summary>
        public string OthSStDisp(int isel, int indx)
        {//isel=0,1,2,3 SeioUnite.PasddlD2d 0,1,2,3  isel=2048,3,2050,1,2049,2051,2050,3 SeioSpsns.paslista 
            string[] sdisp = new string[5] { "1000Ω/3850ppm", " 500Ω/3850ppm", "1000Ω/3750ppm", " 500Ω/3750ppm", "" };
            string[] styish = new string[11] { "103AP-2-A -60～150℃","212ET -40～90℃","303ET -40 ～100℃","104ET -30～90℃","103ETB -40～90℃",
                                        "104GTA -20～240℃","252GT-20197 -50～120℃","512CT -50～160℃","203CT -50～210℃","513CT -50～250℃","" };
            string[] sdily = new string[3] { "CN01 -20～110℃", "CN03 -20～130℃", "" };
            string[] sdids = new string[3] { "NDH2202 -40～100℃)", "NDH2103 -40～150℃", "" };

            if (isel < 2048) {
                if (isel == 0) return sdisp[indx];
                else if (isel == 1) return styish[indx];
                else if (isel == 2) return sdily[indx];
                else if (isel == 3) return sdids[indx];
            }
            else {
                if (isel == 2048) return "ＲＴＤ " + sdisp[indx];
                else if (isel == 2049) return "石塚 " + styish[indx];
                else if (isel == 2050) return "立山 " + sdily[indx];
                else if (isel == 2051) return "大泉 " + sdids[indx];
            }
            return "";
        }

        public int SensIntoMa(int indx)
        {//SeioSeisui.Singousum
            // SensIntoMa and SensMatoIn are inverse permutations. For example, SensIntoMa(2) = 4
            // and SensMatoIn(4) = 2, while 0, 1 and 8 to 10 map to themselves.
            int[] issit = { 0,1,4,5,6,7,2,3,8,9,10 }; //SeioSeisui.Singousum
            return issit[indx];
        }
        public int SensMatoIn(int make)
        {
            int[] issit = { 0, 1, 6, 7, 2, 3, 4, 5, 8, 9, 10 }; //SeioSeisui.Singousum
            return issit[make];
        }

        /// <summary>
        /// Gives the count that bounds the overload below, so only itesu[0..7] can be returned.
        /// </summary>
        public int SensIndNu()
        {
            return 8;
        }

        public int SensIndNu(int isel)
        {
            int[] itesu = { 5,12, 2,14,30,11, 8,11, 0, 0 };
            // Out-of-range isel yields 0 instead of throwing, and entries 8 and 9 of itesu are
            // never reached.
            if (isel >= 0 && isel < SensIndNu()) return itesu[isel];
            else return 0;
        }

        /// <summary>
        /// Parses text shaped like "yyyy/MM/dd HH:mm:ss" into idat[0..5] as year, month, day, hour,
        /// minute, second. It returns 0 on success and -1 on a wrong part count or any exception.
        /// idat must hold at least six elements, and on failure it may already be partly filled.
        /// </summary>
        public int GetTimSttoInt(string sttim, ref int[] idat)
        {
            string[] splat1, splwk1, splwk2;
            string sswk1;
            int irtn;

            try {
                splat1 = sttim.Split('/');
                if (splat1.Length != 3) return -1;
                idat[0] = Convert.ToInt32(splat1[0]);
                idat[1] = Convert.ToInt32(splat1[1]);
                // Keeps only the first two characters as the day, so the day must be written with
                // exactly two characters. Text shorter than two characters throws and ends as -1.
                sswk1 = splat1[2].Remove(2, splat1[2].Length - 2);
                idat[2] = Convert.ToInt32(sswk1);
                // The day is cut off, leaving " HH:mm:ss". After the split, the first field still
                // carries the separator before the hour.
                splat1[2] = splat1[2].Remove(0, 2);
                splwk1 = splat1[2].Split(':');
                if (splwk1.Length != 3) return -1;
                sswk1 = splwk1[0];
                // The hour keeps its last two characters, and a leading non-digit is dropped, so "
                // 9" becomes "9" and "dd 12" style fields become "12".
                if (splwk1[0].Length > 2) sswk1 = splwk1[0].Remove(0, splwk1[0].Length - 2);
                if (sswk1[0] < '0' || sswk1[0] > '9') sswk1 = sswk1.Remove(0, 1);
                idat[3] = Convert.ToInt32(sswk1);
                idat[4] = Convert.ToInt32(splwk1[1]);
                idat[5] = Convert.ToInt32(splwk1[2]);
                irtn = 0;
            }
            catch {
                irtn = -1;
            }
            return irtn;
        }

        /// <summary>
        /// Builds the file path from Docum_savnam, a two-letter suffix chosen by idis, and inub
        /// padded to at least two digits. For example, idis 13 with inub 7 gives Docum_savnam +
        /// "de07". idis 2 and 12 both produce "rs", and any unlisted idis adds no suffix.
        /// </summary>
        private string DocGetAmpDN(int idis, int inub)
        {//OrsawWrit.docgamd
         //idis:"dc/rs/dm/de/dg"以下ファイル名、inub:番号
            string swk1 = Docum_savnam;
            if (idis == 1) swk1 += "dc";
            else if (idis == 2) swk1 += "rs";
            else if (idis == 11) swk1 += "dm";
            else if (idis == 12) swk1 += "rs";
            else if (idis == 13) swk1 += "de";
            else if (idis == 14) swk1 += "dg";

            swk1 += String.Format("{0:D2}", inub);
            return swk1;
        }

        /// <summary>
        /// Reads the layout AmpDWrite produces: 102 Int32 values (408 bytes), then doubles to the
        /// end of the file. It returns the number of doubles now in arli, or -1 on any exception
        /// such as a missing file or a trailing partial double.
        /// </summary>
        public int AmpDRead(int idis, int inub, int[] ispo, System.Collections.ArrayList arli, int ifg)
        {//OrsawRead.docpampD; ifg=0:先頭のポイントも読込、0以外はデータのみ
            int irtn;
            try{
                FileStream fst01 = new FileStream(DocGetAmpDN(idis, inub), FileMode.Open, FileAccess.Read);
                BinaryReader brea = new BinaryReader(fst01);
                int i, idkas = 0;

                // A file shorter than 408 bytes leaves arli untouched, so the return value is
                // whatever count arli already had.
                if (fst01.Length >= (408)) {//102*4=408
                    arli.Clear();
                    i = 0;
                    if (ifg == 0) {
                        // With ifg 0 the header lands in ispo, which must hold 102 elements.
                        // Otherwise the header is skipped and ispo is unchanged.
                        fst01.Seek(0, System.IO.SeekOrigin.Begin);
                        for (i = 0; i < 102; i++) ispo[i] = brea.ReadInt32();
                    }
                    else fst01.Seek(408, System.IO.SeekOrigin.Begin);

                    if (fst01.Length > 408) {//pointは4byte
                        i = 0;
                        // Reads one double per pass until the stream position reaches the file
                        // length. A 424-byte file yields two doubles.
                        while (i == 0) {
                            arli.Add(brea.ReadDouble()); idkas++;
                            if (brea.BaseStream.Position >= fst01.Length) i = 1;
                        }
                    }
                }

                brea.Close(); fst01.Close();
                irtn = arli.Count;
            }
            catch {
                irtn = -1;
            }
            return irtn;
        }

        /// <summary>
        /// Creates or truncates the file and writes the 102 ispo values followed by every arli
        /// entry as a double. The result can be read back with AmpDRead. Each arli element must be
        /// a boxed double, or the cast throws; the catch then shows a message and returns -1.
        /// </summary>
        public int AmpDWrite(int idis, int inub, int[] ispo, System.Collections.ArrayList arli)
        {
            int irtn, i;
            try {
                irtn = -1;
                FileStream fst = new FileStream(DocGetAmpDN(idis, inub), FileMode.Create, FileAccess.Write);
                BinaryWriter bwrt = new BinaryWriter(fst);

                int icont = arli.Count;
                if (icont >= 0) {
                    for (i = 0; i < 102; i++) bwrt.Write(ispo[i]);
                    for (i = 0; i < icont; i++) bwrt.Write((double)arli[i]);
                    irtn = 0;
                }

                bwrt.Close();
                fst.Close();
                return irtn;
            }
            catch (Exception d) {
                MessageBox.Show("Error1034: " + d.Message);
                return -1;
            }
        }

        /// <summary>
        /// Fills main_sffg[111..114] with top, left, width and height derived from main_FomR, with
        /// the caption and menu heights taken off the top.
        /// </summary>
        public void maingamenpoi()
        {//Form1.maingamenpoiに対応（windowsのフレーム移動後に実行）
            Size bord = System.Windows.Forms.SystemInformation.FrameBorderSize;
            main_sffg[111] = main_FomR.Top + 0 - (System.Windows.Forms.SystemInformation.CaptionHeight + System.Windows.Forms.SystemInformation.MenuHeight + 2); 
            main_sffg[112] = main_FomR.Left - 2;
            main_sffg[113] = main_FomR.Width + 17;
            main_sffg[114] = main_FomR.Height;

            // Bit 0x20 chooses which edge the tool strip sits on: its width is taken from the left
            // value, and otherwise its height is taken from the top value.
            if ((main_chk1 & 0x10) != 0) {//toolstripあり
                if ((main_chk1 & 0x20) != 0) main_sffg[112] -= toolStrip1.Width; 
                else main_sffg[111] -= toolStrip1.Height;
            }

            // Outside the maximized state, the values become relative to this form by subtracting
            // its position and frame border size.
            if (WindowState != FormWindowState.Maximized) {
                main_sffg[111] -= Top + bord.Height;
                main_sffg[112] -= Left + bord.Width;
            }
        }

        public int MaiProtekt3()
        {//SeioTaisho.ndx2aaac:現物と照合してパスが一致ならその時点結果0->0
            // Exact floating-point equality on a stored value: 0 only for exactly 26.55, and -1
            // for anything else, including nearby values.
            if (Docum_doub[2659] == 26.55) return 0;
            else return  -1;
        }

        /// <summary>
        /// itse 1 selects the second list, and any other value selects the first. isel runs from 0
        /// to 7, with 7 being an empty label, and a larger isel throws.
        /// </summary>
        public string DocTractSt(int isel, int itse)
        {//itse =0,1:[0]のみで処理もどき
            string[] drata = new string[8] { "抽出位置の値", "最　大　値", "最　小　値", "平　均　値", "積分値（＋側）", "積分値（－側）", "積分値（±両側）", "" };
            string[] dposi = new string[8] { "Value of position", "Maximum value", "Minimum value", "Mean value", "Integration(+ side)", "Integration(- side)", "Integration(± both)", "" };
            if (itse == 1) return dposi[isel];
            else return drata[isel];
        }

        /// <summary>
        /// Checks text in the GetTimSttoInt format. Returns 0 only when it parses and the six
        /// numbers form a real DateTime, so a month of 13 or day 31 in a 30-day month makes the
        /// constructor throw and gives -1.
        /// </summary>
        public int DocTimStChek(string sttim)
        {
            int[] idat = new int[6];
            int irtn = -1;
            for (int i = 0; i < 6; i++) idat[i] = 0;
            if (GetTimSttoInt(sttim, ref idat) == 0) {
                try {
                    DateTime test1 = new DateTime(idat[0], idat[1], idat[2], idat[3], idat[4], idat[5]);
                    irtn = 0;
                }
                catch { ;}
            }
            return irtn;
        }

        /// <summary>
        /// Reads a seven-byte BCD block at iind in the order second, minute, hour, weekday, day,
        /// month, year, skipping the weekday byte. It returns "yyyy/MM/dd HH:mm:ss", which
        /// GetTimSttoInt can parse back, or "" when any field is out of range.
        /// </summary>
        private string SetBCDtoTSt(byte[] bdat, int iind)
        {//秒、分、時、日、月、年、曜日
            int  ity1;
            // The year byte is taken as 2000 plus its value. A byte with a high nibble above 9,
            // such as 0xA0, decodes to 100, which gives 2100 and is rejected.
            ity1 = TBcdtiInt(bdat[iind+6]) + 2000;
            if (ity1 > 2099) return "";

            string sshi = ity1.ToString() + "/";
            ity1 = TBcdtiInt(bdat[iind+5]);
            if (ity1 < 1 || ity1 > 12) return "";
            sshi += String.Format("{0:D2}", ity1) + "/";
            ity1 = TBcdtiInt(bdat[iind+4]);
            if (ity1 < 1 || ity1 > 31) return "";
            sshi += String.Format("{0:D2}", ity1) + " ";
            ity1 = TBcdtiInt(bdat[iind + 2]);
            if (ity1 > 23) return "";
            sshi += String.Format("{0:D2}", ity1) + ":";
            ity1 = TBcdtiInt(bdat[iind + 1]);
            if (ity1 > 59) return "";
            sshi += String.Format("{0:D2}", ity1) + ":";
            ity1 = TBcdtiInt(bdat[iind]);
            if (ity1 > 59) return "";
            sshi += String.Format("{0:D2}", ity1);
            return sshi;
        }

        /// <summary>
        /// Turns a byte into "h-l" when both nibbles are between 1 and 8 and differ, so 0x23 gives
        /// "2-3". Zero, equal nibbles such as 0x22, and nibbles 0 or 9 give "".
        /// </summary>
        private string SubBcdtstri(byte bda)
        {
            string sstd = "";

            if (bda > 0) {
                int jrak = (bda & 0xf0) >> 4;
                int jrac = (bda & 0x0f);
                if (jrak != jrac && jrak > 0 && jrak<9 && jrac > 0 && jrac < 9) {
                    sstd = jrak.ToString() + "-";
                    sstd += jrac.ToString();
                }
            }
            return sstd;
        }

        /// <summary>
        /// Maps '1' to '9' to their values. '0' and every other character give 0.
        /// </summary>
        public int str1toint(char chda)
        {
            int irtn = 0;

            if (chda == '1') irtn = 1;
            if (chda == '2') irtn = 2;
            if (chda == '3') irtn = 3;
            if (chda == '4') irtn = 4;
            if (chda == '5') irtn = 5;
            if (chda == '6') irtn = 6;
            if (chda == '7') irtn = 7;
            if (chda == '8') irtn = 8;
            if (chda == '9') irtn = 9;
            return irtn;	
        }

        /// <summary>
        /// Inverse of SubBcdtstri for the three-character "d-d" form, so "2-3" becomes 0x23, and
        /// any other shape gives 0. The digits are not range-checked here, so "9-9" gives 0x99,
        /// which SubBcdtstri would turn back into "".
        /// </summary>
        private byte SubstrtoBcd(string stda)
        {
            byte brtn = 0;
            if (stda.Length == 3 && stda[1] == '-') {
                int ijta = str1toint(stda[0]);
                brtn = (byte)(ijta << 4);
                ijta = str1toint(stda[2]);
                brtn += (byte)ijta;
            }
            return brtn;
        }

        /// <summary>
        /// Reads a little-endian signed 16-bit value. For bytes 0xFE, 0xFF the raw value is 65534,
        /// and since the high byte exceeds 127 it becomes −(0x10000 − 65534) = −2.
        /// </summary>
        private int TBytetiInt(byte[] bdat, int iind)
        {
            int idis = bdat[iind + 1];
            idis <<= 8;
            idis += bdat[iind];
            if (bdat[iind + 1] > 127) {
                idis = 0x10000 - idis;
                idis *= -1;
            }
            return idis;
        }

        /// <summary>
        /// Same little-endian 16-bit read without a sign, so 0xFE, 0xFF gives 65534.
        /// </summary>
        private int TByteuiInt(byte[] bdat, int iind)
        {
            int idis = bdat[iind + 1];
            idis <<= 8;
            idis += bdat[iind];
            return idis;
        }

        /// <summary>
        /// Little-endian 32-bit read. The top byte lands in the sign bit, so four 0xFF bytes give
        /// −1.
        /// </summary>
        private int T4BytetiInt(byte[] bdat, int iind)
        {
            int idis = bdat[iind + 3];
            idis <<= 8;
            idis += bdat[iind + 2];
            idis <<= 8;
            idis += bdat[iind + 1];
            idis <<= 8;
            idis += bdat[iind];
            return idis;
        }

        /// <summary>
        /// Decodes packed BCD, for example 0x59 to 59. Nibbles above 9 are not rejected and simply
        /// add up, so 0x1A gives 20.
        /// </summary>
        private int TBcdtiInt(byte bda)
        {
            int idis = ((bda & 0xf0) >> 4)*10;
            idis += (bda & 0x0f);
            return idis;
        }

        /// <summary>
        /// Packs 0 to 99 as BCD, for example 45 to 0x45. Callers pass one field of a time, with the
        /// year first reduced modulo 100.
        /// </summary>
        private byte TimeBcd(int gt)//-> time byte-to
        {
            int kosn = gt % 10;
            byte bdat = (byte)kosn;
            kosn = gt / 10;
            bdat += (byte)(kosn << 4);
            return bdat;
        }

        /// <summary>
        /// Stores the low 16 bits of idat little-endian at ltC3t[indx] and ltC3t[indx+1]. A
        /// negative value keeps its two's-complement bits, so −2 is stored as 0xFE, 0xFF.
        /// </summary>
        private void InttoC3t(int idat, int indx)
        {
            ltC3t[indx]=(byte)(idat & 0xff);
            idat &= 0xff00;
            idat >>= 8;
            ltC3t[indx + 1]=(byte)idat;
        }

        /// <summary>
        /// Stores idat as four little-endian bytes starting at ltC3t[indx].
        /// </summary>
        private void LongtoC3t(int idat, int indx)
        {
            ltC3t[indx] = (byte)(idat & 0xff);
            int ksta = idat&0xff00;
            ksta >>= 8;
            ltC3t[indx + 1] = (byte)ksta;
            ksta = idat&0xff0000;
            ksta >>= 16;
            ltC3t[indx + 2] = (byte)ksta;
            // 0xff000000 is a uint constant, so the AND is done as long and cast back to int.
            // After the signed shift only the low byte survives the byte cast, which is the
            // original top byte.
            ksta = (int)(idat& 0xff000000);
            ksta >>= 24;
            ltC3t[indx + 3] = (byte)ksta;
        }

        /// <summary>
        /// Sends a 60-byte unit setting frame. iuni / 13 selects the rack to open, and byte 5
        /// carries the 1-based unit within that rack, so iuni 15 gives rack 1 and unit byte 3.
        /// Returns -1 only when opening fails, and 0 otherwise whatever the reply.
        /// </summary>
        public int SetUnitSet(int iuni, int ianu, byte b5060)
        {//mainには使用していない、voltの出力有り
            int i, j, k, l, ichn;
            int ioba = iuni / 13;

            SetComadMU(1);
            ltC3t[2] = 60;
            ltC3t[5] = (byte)(iuni + 1 - ioba * 13);
            for (i = 6; i < 60; i++) ltC3t[i] = 0;

            // From here iuni − ianu indexes the sof_ arrays, with eight channel entries per unit
            // starting at ichn.
            iuni -= ianu;
            ichn = iuni * 8;
            ltC3t[7] = b5060;
            ltC3t[8] = (byte)(sof_lopav[iuni] & 0xff);
            // Bit 0x100 of sof_lopav, which does not fit in byte 8, is carried as 1 in byte 9.
            if ((sof_lopav[iuni] & 0x100) != 0) ltC3t[9] = (byte)1;

            string stda = sof_cabtx[iuni];
            string[] strs = stda.Split(',');
            // At most eight comma-separated values are sent, and extra fields are ignored.
            if (strs.Length > 8) k = 8;
            else k = strs.Length;
            // Bytes 10–25 carry the eight sof_sensd words, and bytes 26–41 carry the eight
            // sof_stait words.
            for (i = 0; i < 8; i++) {
                InttoC3t(sof_sensd[ichn + i], (i * 2) + 10);
                InttoC3t(sof_stait[ichn + i], (i * 2) + 26);
            }
            for (i = 0; i < k; i++) {
                j = 0;
                // Each text value is scaled by 1000 and rounded half up, so "0.25" gives 250.5 + …
                // truncating to 250, and "1.5" gives 1500. Empty or unparsable fields stay 0.
                try { if (strs[i].Length > 0) j = (int)(Convert.ToDouble(strs[i]) * 1000.0d + 0.5); }
                catch {
                }
                InttoC3t(j, (i * 2) + 42);
            }
            j = 0;
            // The checksum is the plain sum of bytes 0–57, stored as a 16-bit little-endian value
            // in bytes 58–59.
            for (i = 0; i < 58; i++) j += ltC3t[i];
            InttoC3t(j, 58);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,ioba))) return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 60, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                l = GetLTCommand(4);
                if (l == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            return 0;
        }

        /// <summary>
        /// Sends a 128-byte frame with comma-separated values scaled by 1000 and truncated into
        /// 16-bit words from byte 6. iuni goes into byte 5 unchanged, and rack 0 is always opened.
        /// Returns (low byte of istt &lt;&lt; 8) + item, so istt 3 with item 5 gives 773. It
        /// returns this even when the reply check fails, and -1 only if opening fails.
        /// </summary>
        public int SetLTGaiRTD(string stda, int iuni, int ichn, int istt, int isnd, int item)
        {//gainから閾値周波数算出  mainで使われている:corrorsl
            int i, j; double d;

            SetComadMU(4);
            ltC3t[2] = 128;
            ltC3t[5] = (byte)(iuni);

            string odta = stda;
            string[] strs = odta.Split(',');
            for (i = 6; i < 128; i++) ltC3t[i] = 0;
            // Words past byte 119 are overwritten by the istt, isnd, item and ichn fields written
            // next. An unparsable field is skipped and leaves its word 0.
            for (i = 0; i < strs.Length; i++) {
                try {
                    d = Convert.ToDouble(strs[i]) * 1000.0d;
                    j = (int)(d);
                    InttoC3t(j, (i * 2) + 6);
                }
                catch {
                }
            }
            InttoC3t(istt, 120);
            InttoC3t(isnd, 122);
            InttoC3t(item, 124);
            ltC3t[125] = (byte)(ichn);
            j = 0;
            for (i = 0; i < 126; i++) j += ltC3t[i];
            InttoC3t(j, 126);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,0))) return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 128, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                j = GetLTCommand(4);
                if (j == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            i = istt << 8;
            i &= 0xff00;
            j = i + item;
            return j;
        }

        /// <summary>
        /// Same frame layout and return value as SetLTGaiRTD, except the values are 32-bit at a
        /// four-byte stride, so 28 values fill bytes 6–117. The rack and the unit byte also come
        /// from iuni / 13 and iuni mod 13.
        /// </summary>
        public int SetLTGaibRT(string stda, int iuni, int ichn, int istt, int isnd, int item)
        {//gainから閾値周波数算出  mainで使われている:corrmine
            int i, j, ioba = iuni / 13;
            double d;

            SetComadMU(4);
            ltC3t[2] = 128;
            ltC3t[5] = (byte)(iuni - ioba*13);
            string odta = stda;
            string[] strs = odta.Split(',');
            for (i = 6; i < 128; i++) ltC3t[i] = 0;
            for (i = 0; i < strs.Length; i++) {
                try {
                    d = Convert.ToDouble(strs[i]) * 1000.0d;
                    j = (int)(d);
                    LongtoC3t(j, (i * 4) + 6);
                }
                catch {
                }
            }
            InttoC3t(istt, 120);
            InttoC3t(isnd, 122);
            InttoC3t(item, 124);
            ltC3t[125] = (byte)(ichn);
            j = 0;
            for (i = 0; i < 126; i++) j += ltC3t[i];
            InttoC3t(j, 126);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,ioba)))
                return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 128, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                j = GetLTCommand(4);
                if (j == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            i = istt << 8;
            i &= 0xff00;
            j = i + item;
            return j;
        }

        /// <summary>
        /// Places the raw eight-byte little-endian forms of dob1, dob2 and dob3 in bytes 6–29. It
        /// does this by writing them with BinaryWriter to a scratch file under mast_Memo and
        /// reading the first 24 bytes back. File errors are not caught here and propagate to the
        /// caller.
        /// </summary>
        public int SetLTBSteRT(int iuni, int ichn, int istt, int isnd, int item, double dob1, double dob2, double dob3)
        {//gainから閾値周波数算出  mainで使われている
            int i, j;
            int ioba = iuni / 13;
            string skup = mast_Memo + "\\dotobyjegdytekiagnt.csl";

            SetComadMU(4);
            ltC3t[2] = 128;
            ltC3t[5] = (byte)(iuni - ioba*13);
            for (i = 6; i < 128; i++) ltC3t[i] = 0;
            // The first open only creates or truncates the file, so the later write starts from an
            // empty file.
            FileStream fst01 = new FileStream(skup, FileMode.Create, FileAccess.Write);
            fst01.Close();
            FileStream fst = new FileStream(skup, FileMode.Open, FileAccess.Write);
            BinaryWriter bwrt = new BinaryWriter(fst);
            fst.Seek(0, System.IO.SeekOrigin.Begin);
            bwrt.Write(dob1); bwrt.Write(dob2); bwrt.Write(dob3);
            bwrt.Close(); fst.Close();
            FileStream fst1 = new FileStream(skup, FileMode.Open, FileAccess.Read);
            BinaryReader brea = new BinaryReader(fst1);
            fst1.Seek(0, System.IO.SeekOrigin.Begin);
            for (i = 6; i < 30; i++) ltC3t[i] = brea.ReadByte();
            brea.Close(); fst1.Close();
            // The trailer, checksum, link sequence and return value are the same as in
            // SetLTGaiRTD.
            InttoC3t(istt, 120);
            InttoC3t(isnd, 122);
            InttoC3t(item, 124);
            ltC3t[125] = (byte)(ichn);
            j = 0;
            for (i = 0; i < 126; i++) j += ltC3t[i];
            InttoC3t(j, 126);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,ioba))) return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 128, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                j = GetLTCommand(4);
                if (j == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            i = istt << 8;
            i &= 0xff00;
            j = i + item;
            return j;
        }

        /// <summary>
        /// Builds a weighted channel frame from doc_arrayl5 (channel numbers) and doc_arrayl6
        /// (values). A value above 1000 shows a message and returns -2 before anything is sent.
        /// </summary>
        public int SetLTDCjyous(string stda, int iuni, int ichn, int iavc)
        {//mainには使用していない
            int i, k, j = 0; double d;
            int ioba = iuni / 13;
            double doob = 0;

            SetComadMU(4);//volt:task1-iver5
            ltC3t[2] = 0xb2;//178=200-20-2:VoltSetMax=800,serial=2*4+6=14
            ltC3t[3] = 1;//yosinmatorimodori
            ltC3t[5] = (byte)(iuni-ioba*13);

            for (i = 6; i < 432; i++) ltC3t[i] = 0;
            // The two lists are read in parallel, so doc_arrayl6 needs at least as many entries as
            // doc_arrayl5.
            for (i = 0; i < doc_arrayl5.Count; i++) {//タイト、ウエイトチャンネル->bytetolongconv
                k = (int)doc_arrayl5[i];
                d = (double)doc_arrayl6[i];
                if (k >= 0) {
                    if (d > 1000) { MessageBox.Show("重み係数は１０００以下にしてください。 "); return -2;}
                    else {
                        doob += d;
                        j = dotoint45s4(d);
                        // Channels become rack-relative with 104 per rack. Channel 103 occupies
                        // bytes 418–421, just below the slot at 422.
                        k -= ioba*104;
                        LongtoC3t(j, (k * 4) + 6);
                    }
                }
                else {
                    // A negative channel marks the entry stored at byte 422. If several entries
                    // are negative, the last one wins.
                    j = dotoint45s3(d);
                    LongtoC3t(j, 422);
                }
            }
            // The sum of all non-negative-channel values goes into bytes 426–429.
            j = dotoint45s4(doob);
            LongtoC3t(j, 426);

            ltC3t[430]=(byte)ichn;
            ltC3t[431]=(byte)iavc;

            j = 0;
            // The checksum covers bytes 0–431 and goes into 432–433, and 466 bytes are then
            // written.
            for (i = 0; i < 432; i++) j += ltC3t[i];
            InttoC3t(j, 432);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,ioba))) return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 466, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                j = GetLTCommand(4);
                if (j == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            return 0;
        }

        /// <summary>
        /// Sends an 18-byte frame: bytes 6–9 hold the converted doda, 10–11 the channel, 12–13 isel
        /// and 14 ichn, with the checksum of bytes 0–15 in 16–17.
        /// </summary>
        public int SetLTDCcont(double doda, int idch, int isel, int iuni, int ichn)
        {//依存性なし
            int i; int j = 0;
            int ioba = iuni / 13;
            SetComadMU(4);//voltup;tasksubno:task5
            ltC3t[2] = 0x12;//18=20-2 le.3
            ltC3t[5] = (byte)(iuni-ioba*13);
            for (i = 6; i < 20; i++) ltC3t[i] = 0;

            j = dotoint45s3(doda);
            LongtoC3t(j, 6);//0-3
            // Only a non-negative channel is made rack-relative. A negative one is sent as is, so
            // −1 becomes 0xFF, 0xFF.
            if (idch >= 0) idch -= ioba * 104;
                
            InttoC3t(idch, 10);//4,5
            InttoC3t(isel, 12);//6,7
            ltC3t[14] = (byte)ichn;//8

            j = 0;
            for (i = 0; i < 16; i++) j += ltC3t[i];
            InttoC3t(j, 16);

            main_sffg[117] = 0;//for chk
            if (!(EGCommOpen(10,ioba))) return -1;
            ma_BytesW = 0;
            ftStatus = myFtdiDevice.Write(ltC3t, 18, ref ma_BytesW);
            if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                j = GetLTCommand(4);
                if (j == 0) {
                    if (ltC3s[4] != 163) main_sffg[117] = -1;
                    else main_sffg[117] = 1;
                }
            }
            EGCommClose();
            return 0;//coreve1,2→gohiki
        }

        /// <summary>
        /// Expects idat in GetTimSttoInt order. It packs second, minute and hour, a fixed 1 in the
        /// weekday slot, then day, month and two-digit year as BCD in bytes 6–12, the same order
        /// SetBCDtoTSt reads.
        /// </summary>
        public int SetLTTimer(int[] idat)
        {//タイマーは１４でクリアされる

            int i; int j = 0;
            main_sffg[117] = 0;

            SetComadMU(3);
            ltC3t[2] = 15;
            ltC3t[6] = TimeBcd(idat[5]);
            ltC3t[7] = TimeBcd(idat[4]);
            ltC3t[8] = TimeBcd(idat[3]);
            ltC3t[9] = 1;
            ltC3t[10] = TimeBcd(idat[2]);
            ltC3t[11] = TimeBcd(idat[1]);
            ltC3t[12] = TimeBcd(idat[0] % 100);
            // The checksum of bytes 0–12 is stored little-endian in bytes 13–14.
            for (i = 0; i < 13; i++) j += ltC3t[i];
            ltC3t[13] = (byte)(j & 0x00ff); ;
            ltC3t[14] = (byte)((j & 0xff00) >> 8);

            // The same frame goes to every rack from 0 to ma_racknu − 1. If opening fails, the
            // method returns -1 with earlier racks already set, and main_sffg[117] ends up holding
            // the result of the latest rack whose reply was parsed.
            for (i = 0; i < ma_racknu; i++) {
                if (!EGCommOpen(50, i)) return -1;
                ma_BytesW = 0;
                ftStatus = myFtdiDevice.Write(ltC3t, (UInt32)15, ref ma_BytesW);
                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                    j = GetLTCommand(3);
                    if (j == 0) {
                        // Replies to this command are checked at ltC3r[3] rather than at ltC3s[4]
                        // as in the unit senders.
                        if (ltC3r[3] != 163) main_sffg[117] = -1;
                        else main_sffg[117] = 1;
                    }
                }
                EGCommClose();
            }
            return 0;
        }

        /// <summary>
        /// The eight-byte frame comes entirely from SetComadMU(2). It is sent to each rack in turn
        /// with the same open-failure and reply handling as SetLTTimer.
        /// </summary>
        public int SetLTMClear()
        {//ボリューム設定を含めすべてクリア
            SetComadMU(2);
            main_sffg[117] = 0;
            for (int i = 0; i < ma_racknu; i++) {
                if (!EGCommOpen(50, i)) return -1;
                ma_BytesW = 0;
                ftStatus = myFtdiDevice.Write(ltC3t, 8, ref ma_BytesW);
                if (ftStatus == FTD2XX_NET.FTDI.FT_STATUS.FT_OK) {
                    int j = GetLTCommand(2);
                    if (j == 0) {
                        if (ltC3r[3] != 163) main_sffg[117] = -1;
                        else main_sffg[117] = 1;
                    }
                }
                EGCommClose();
            }
            return 0;
        }
    }
}
