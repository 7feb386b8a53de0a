/*
 * Fills and keeps in step the sensor-selection combo boxes of the SetTempRT form from a stored
 * sensor code. comB1ColSet lists sensor makers in setprtcomB1, then lists the series of the chosen
 * maker in setprtcomB5. It also works out which series and which element the flat index isprt_ida2
 * points to. comb2cdan supplies, for each maker category, the start offset and element count of
 * every series, so a flat index can be split into a series plus a position within it. The method
 * ends by writing isprt_ida2 back from the series start and setprtcomB2's selection, so the stored
 * value and the boxes agree.
 */
namespace LT_8N1
{
    using System;
    using System.IO.Ports;
    using System.Windows.Forms;

    public partial class SetTempRT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Looks up the series layout for maker category icob1: with isis 0 it returns the flat
        /// start offset of series ind, and with any other isis it returns the number of elements in
        /// that series. An ind past the end of a table throws IndexOutOfRangeException, which the
        /// catch in comB1ColSet turns into a message box.
        /// </summary>
        private int comb2cdan(int isis, int ind, int icob1)
        {
            // Tables come in pairs for each category, the "0" array holding starts and the "1"
            // array holding counts. Each start equals the previous start plus the previous count,
            // so the series lie back to back in one flat numbering. Every array ends in an extra 0
            // entry.
            int[] is0inp = { 0, 0 };
            int[] is1inp = { 4, 0 };
            int[] is0p0 = { 0, 0 };
            int[] is1p0 = { 6, 0 };
            // Worked check for category 2: counts 2, 8, 19, 15, 15, 7 add up to starts 0, 2, 10,
            // 29, 44, 59, so the last series covers flat indexes 59 to 65.
            int[] is00p0 = { 0, 2, 10, 29, 44, 59, 0 };
            int[] is10p0 = { 2, 8, 19, 15, 15, 7, 0 };
            int[] is00p3 = { 0, 19, 43, 62, 71, 0 };
            int[] is10p3 = { 19, 24, 19, 9, 8, 0 };
            int[] is0rth = { 0, 11, 0 };
            int[] is1rth = { 11, 1, 0 };
            int[] is0sd0 = { 0, 6, 35, 0 };
            int[] is1sd0 = { 6, 29, 23, 0 };
            int[] is0sem = { 0, 9, 14, 34, 51, 56, 84, 91, 93, 0 };
            int[] is1sem = { 9, 5, 20, 17, 5, 28, 7, 2, 3, 0 };
            int[] is0tam = { 0, 0 };
            int[] is1tam = { 6, 0 };
            int[] is0tem = { 0, 3, 8, 0 };
            int[] is1tem = { 3, 5, 6, 0 };
            int[] is0vis = { 0, 10, 27, 29, 38, 49, 58, 61, 68, 72, 79, 96, 0 };
            int[] is1vis = { 10, 17, 2, 9, 11, 9, 3, 7, 4, 7, 17, 5, 0 };
            int[] is0vse = { 0, 12, 22, 30, 35, 44, 50, 87, 0 };
            int[] is1vse = { 12, 10, 8, 5, 9, 6, 37, 29, 0 };
            int[] is0yag = { 0, 7, 20, 32, 46, 58, 78, 83, 86, 96, 106, 115, 125, 136, 145, 160, 170, 177, 0 };
            int[] is1yag = { 7, 13, 12, 14, 12, 20, 5, 3, 10, 10, 9, 10, 11, 9, 15, 10, 7, 9, 0 };
            int[] is0ysi = { 0, 6, 7, 29, 33, 44, 51, 54, 61, 67, 72, 81, 94, 109, 0 };
            int[] is1ysi = { 6, 1, 22, 4, 11, 7, 3, 7, 6, 5, 9, 13, 15, 4, 0 };
            // Categories 0, 1 and 7 have a single series starting at 0, so only ind 0 is
            // meaningful for them.
            if (icob1 == 0)
            {
                if (isis == 0)
                    return is0inp[ind];
                return is1inp[ind];
            }

            if (icob1 == 1)
            {
                if (isis == 0)
                    return is0p0[ind];
                return is1p0[ind];
            }

            if (icob1 == 2)
            {
                if (isis == 0)
                    return is00p0[ind];
                return is10p0[ind];
            }

            if (icob1 == 3)
            {
                if (isis == 0)
                    return is00p3[ind];
                return is10p3[ind];
            }

            if (icob1 == 4)
            {
                if (isis == 0)
                    return is0rth[ind];
                return is1rth[ind];
            }

            if (icob1 == 5)
            {
                if (isis == 0)
                    return is0sd0[ind];
                return is1sd0[ind];
            }

            if (icob1 == 6)
            {
                if (isis == 0)
                    return is0sem[ind];
                return is1sem[ind];
            }

            if (icob1 == 7)
            {
                if (isis == 0)
                    return is0tam[ind];
                return is1tam[ind];
            }

            if (icob1 == 8)
            {
                if (isis == 0)
                    return is0tem[ind];
                return is1tem[ind];
            }

            if (icob1 == 9)
            {
                if (isis == 0)
                    return is0vis[ind];
                return is1vis[ind];
            }

            if (icob1 == 10)
            {
                if (isis == 0)
                    return is0vse[ind];
                return is1vse[ind];
            }

            if (icob1 == 11)
            {
                if (isis == 0)
                    return is0yag[ind];
                return is1yag[ind];
            }

            if (icob1 == 12)
            {
                if (isis == 0)
                    return is0ysi[ind];
                return is1ysi[ind];
            }

            // Reached for any icob1 outside 0 to 12.
            return 0;
        }

        /// <summary>
        /// Rebuilds the maker, series and element selection from isprt_ida1 and isprt_ida2. With
        /// iini 0 the maker list is refilled and its selection is taken from isprt_ida1. Any other
        /// iini leaves the maker box as it is, so the series list follows whatever maker is
        /// currently selected.
        /// </summary>
        private void comB1ColSet(int iini)
        {
            // Display names: is0pk1 feeds the maker box, and each later array lists the series
            // names offered for one maker selection.
            string[] is0pk1 = { "ＲＴＤ(測温抵抗体)", "ＪＩＳサーミスタ測温体", "三菱マテリアル", "村田製作所", "日機装サーモ", "パナソニック",
                "SEMITEC(石塚電子)", "立山科学(タカラ)", "BetaTHERM", "TDK-EPC(Epcos)", "GE Sensing", "U.S. Sensor", "Vishay BCcomp", "" };
            // Number of makers shown, indexed by isprt_iver; only index 0 offers any entries.
            int[] is0pk1Max = { 13,  0,  0 };

            string[] is0pk2 = { "", "" };
            string[] is1pk2 = { "素子互換式サーミスタ", "" };

            string[] is00pk2 = { "ＴＨ０３シリーズ", "ＴＨ０５シリーズ", "ＴＮ０５シリーズ", "ＴＨ１１シリーズ", "ＴＮ１１シリーズ", "ＴＨ２０シリーズ", "" };
            string[] is0p0Max = { "ＮＣＰ０３シリーズ", "ＮＣＰ１５シリーズ", "ＮＣＰ１８シリーズ", "ＮＣＰ２１シリーズ", "NTSA0/NTSD0/NTSD1", "" };

            string[] is00pk3 = { "44000/45/46/48/55/44900", "４５０シリーズ", "" };
            string[] is01pk3 = { "ＥＲＴＪＺシリーズ", "ＥＲＴＪ０シリーズ", "ＥＲＴＪ１シリーズ", "" };

            string[] is00pk4 = { "ＡＰサーミスタ", "ＡＴサーミスタ", "ＣＴサーミスタ", "ＥＴサーミスタ", "ＦＴサーミスタ", "ＧＴサーミスタ", "ＨＴサーミスタ", "ＪＴサーミスタ", "ＫＴサーミスタ", "" };
            string[] is01pk4 = { "タカラサーミスタ", "" };

            string[] is02pk4 = { "Micro BetaCHIP P(MCD)", "High Humidity Env(MRBD)", "Miniature Grass Ther.", "" };

            string[] is0sd0pk = { "Ｋ４５(ネジ)", "Ｋ１６４(5.5φ)", "Ｋ５００／Ｋ５０1(6φ)", "Ｇ５４０(0.8φ)", "Ｇ５５０(1.3φ)", "Ｇ５６０(2.3φ)", "Ｍ７０３(端子)", "Ｓ８６１(2.41φ)", "Ｓ８６３(2.41φ)", "Ｓ８７１(2.5φ)", "Ｍ８９１(3.5φ)", "Ｓ８９１(4.5φ)", "" };

            string[] is0semk = {"ＴＹＰＥ　Ｃ１００", "ＴＹＰＥ　ＤＣ９５", "ＴＹＰＥ　ＥＣ９５", "ＴＹＰＥ　ＭＡ", "ＴＹＰＥ　ＭＣ６５", "ＴＹＰＥ　ＲＬ０５", "ＴＹＰＥ　ＲＬ１０", "ＴＹＰＥ　ＲＬ２０", "" };

            string[] is0vispk = { "ＰＲ(Ultra Precision)", "ＰＳ／ＰＴ(Standard Precision)", "ＫＳ／ＫＴ(Standard Precision)", "ＰＷ／ＰＸ(Precision)", "ＫＷ／ＫＸ(Precision)", "DO-35 Standard", "DO-35 Interchangeable", "DO-41 Standard", "Standard Leaded Epoxy", "Miniature Epoxy", "End-Banded Chip 1206", "End-Banded Chip 0805", "End-Banded Chip 0603", "End-Banded Chip 0402", "LL-34 MiniMELF", "LL31/LL41 MicroMELF", "UL Recognized USUG1000", "UL Recognized USUR1000", "" };

            string[] is0vse = { "NTCALUG02/03(LUG)", "Ice Cube Sensor", "NTCLE100E3(Radial)", "NTCLE101E3..SB0(Radial)", "NTCLE203E3(Radial)", "NTCLE203E3..SB0(Radial)", "NTCLE305E4..SB(Micro)", "NTCLE413E2", "NTCLE400/LS100/LP100", "NTCLG100E2(Axial)", "NTCS0402E3(Chip 0402)", "NTCS0603E3(Chip 0603)", "NTCS0805E3(Chip 0805)", "NTCSMELFE3(MELF)", "" };
            
            try
            {
                // i2 is the element position within the chosen series, i3 the series index, i4 the
                // series start and i5 its element count. i2 starts at -1 so that a maker index
                // with no matching branch leaves the element box untouched.
                int i1 = 0;
                int i2 = -1;
                int i3 = 0;
                int i4 = 0;
                int i5 = 0;
                if (iini == 0)
                {
                    // Clearing first keeps the list from growing when this runs more than once.
                    this.setprtcomB1.Items.Clear();
                    for (i1 = 0; i1 < is0pk1Max[this.isprt_iver]; i1++)
                    {
                        this.setprtcomB1.Items.Add(is0pk1[i1]);
                    }

                    // Only the low 13 bits of isprt_ida1 (mask 8191) are used as the maker index.
                    // A value at or beyond the maker count falls back to the first maker.
                    i1 = this.isprt_ida1 & 8191;
                    i1 = i1 >= is0pk1Max[this.isprt_iver] ? 0 : i1;
                    this.setprtcomB1.SelectedIndex = i1;
                }

                // The series list is rebuilt on every call because it depends on the current maker
                // selection.
                this.setprtcomB5.Items.Clear();
                // indNum, from comb1indn for the selected maker, sets how many series the loops
                // below add and search.
                int indNum = this.comb1indn(this.setprtcomB1.SelectedIndex);
                // Single-series makers: the start stays 0, so isprt_ida2 is taken directly as the
                // element position and the count comes from the category's first entry.
                if (this.setprtcomB1.SelectedIndex == 0)
                {
                    this.setprtcomB5.Items.Add(is0pk2[0]);
                    i2 = this.isprt_ida2;
                    i5 = this.comb2cdan(1, 0, 0);
                }

                if (this.setprtcomB1.SelectedIndex == 1)
                {
                    this.setprtcomB5.Items.Add(is1pk2[0]);
                    i2 = this.isprt_ida2;
                    i5 = this.comb2cdan(1, 0, 1);
                }

                if (this.setprtcomB1.SelectedIndex == 2)
                {
                    // Starts rise with i1, so the last series whose start is at or below
                    // isprt_ida2 wins and is the one containing it. Example: isprt_ida2 12 matches
                    // starts 0, 2 and 10; the last gives series 2, start 10, count 19 and position
                    // 2.
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is00pk2[i1]);
                        int i6 = this.comb2cdan(0, i1, 2);
                        // If isprt_ida2 is negative no start matches, leaving series 0, start 0,
                        // count 0 and position -1.
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 2);
                            i3 = i1;
                        }
                    }
                }

                // Same search as above for the next maker, using category 3.
                if (this.setprtcomB1.SelectedIndex == 3)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is0p0Max[i1]);
                        int i6 = this.comb2cdan(0, i1, 3);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 3);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 4)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is00pk3[i1]);
                        int i6 = this.comb2cdan(0, i1, 4);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 4);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 5)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is01pk3[i1]);
                        int i6 = this.comb2cdan(0, i1, 5);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 5);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 6)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is00pk4[i1]);
                        int i6 = this.comb2cdan(0, i1, 6);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 6);
                            i3 = i1;
                        }
                    }
                }

                // Maker 7 is single-series, handled like makers 0 and 1.
                if (this.setprtcomB1.SelectedIndex == 7)
                {
                    this.setprtcomB5.Items.Add(is01pk4[0]);
                    i2 = this.isprt_ida2;
                    i5 = this.comb2cdan(1, 0, 7);
                }

                // The remaining makers repeat the flat-index search, each passing a category
                // number equal to its maker index.
                if (this.setprtcomB1.SelectedIndex == 8)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is02pk4[i1]);
                        int i6 = this.comb2cdan(0, i1, 8);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 8);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 9)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is0sd0pk[i1]);
                        int i6 = this.comb2cdan(0, i1, 9);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 9);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 10)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is0semk[i1]);
                        int i6 = this.comb2cdan(0, i1, 10);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 10);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 11)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is0vispk[i1]);
                        int i6 = this.comb2cdan(0, i1, 11);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 11);
                            i3 = i1;
                        }
                    }
                }

                if (this.setprtcomB1.SelectedIndex == 12)
                {
                    for (i1 = 0; i1 < indNum; i1++)
                    {
                        this.setprtcomB5.Items.Add(is0vse[i1]);
                        int i6 = this.comb2cdan(0, i1, 12);
                        if (this.isprt_ida2 >= i6)
                        {
                            i2 = this.isprt_ida2 - i6;
                            i4 = i6;
                            i5 = this.comb2cdan(1, i1, 12);
                            i3 = i1;
                        }
                    }
                }

                // setcomb2Item receives the series start and count before the selections below are
                // made.
                this.setcomb2Item(i4, i5);
                this.setprtcomB5.SelectedIndex = i3;
                // A position at or beyond the series count falls back to the first element; for
                // example, position 19 in a 19-element series becomes 0. A position of -1 passes
                // through and is skipped by the next test.
                i2 = i2 >= i5 ? 0 : i2;
                if (i2 >= 0)
                {
                    this.setprtcomB2.SelectedIndex = i2;
                }

                // Writes the flat index back as series start plus the element actually selected,
                // so start 10 with element 2 gives 12 again. If the element box has no selection,
                // its SelectedIndex of -1 is added.
                this.isprt_ida2 = i4 + this.setprtcomB2.SelectedIndex;
            }
            catch (System.Exception ex)
            {
                // Any exception during the rebuild, including an out-of-range list or table index,
                // is reported with code 6203, and the boxes keep whatever state they had reached.
                MessageBox.Show("Error6203: " + ex.Message);
            }
        }
    }
}
