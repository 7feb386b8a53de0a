/*
 * Shows one record of multi-channel measurement data as a text grid inside an MDI parent and can
 * print the same layout. Each rack is one title row plus 8 channel rows, with up to 13 span
 * columns; rack 0 can add an Average column. Values outside a per-channel upper/lower limit pair
 * get a coloured cell. The constructor copies display settings from the parent, and vt1_initfon
 * and vt1_initset turn them into fonts, column masks, number formats, limit-enable flags and
 * margins. Each paint runs ViewgriT_CalmxLi in a fixed order: measure, build text and limit flags
 * (ViewgriT_Drow), paint cell fills (Filrectga), draw text, then rack numbers and grid lines.
 * Scroll, wheel, jump and dialog handlers change only the current point vgdndi_long[0] and
 * invalidate, and FormClosing writes the settings back to the parent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;

namespace LT_8N1
{
    /// <summary>
    /// All per-view state lives in fields and fixed-index arrays, so every index named in these
    /// comments is fixed by the code that reads and writes it.
    /// </summary>
    public class ViewGrdNum : System.Windows.Forms.Form
    {
        private LT_8N1Parent mainWind;            //メイン親ウィンドウ　参照渡し
        private Brush bbrush;      //ブラシ 黒
        private Brush rbrush;      //ブラシ 赤 (+オーバ)
        private Brush dbrush;      //ブラシ 黒 (+オーバ)
        private Brush abrush;      //ブラシ 水色
        private Brush ybrush;      //ブラシ 金色
        private Brush ubrush;      //ブラシ 水色(-オーバ)
        /// <summary>
        /// Black pen used by ViewgriT_Matrix for every horizontal and vertical grid line.
        /// </summary>
        private Pen pen;           //
        /// <summary>
        /// Slot in the parent's flag table. Paint reads it as this window's redraw request code and
        /// resets it to 0, and Activated reports it through flag 104.
        /// </summary>
        private int m_vgdnicun;    //
        private int m_vgdnitem;    //このファイル変数配列のインデックス番号
        /// <summary>
        /// Lifecycle stage. The constructor sets 1, so the first VisibleChanged restores saved
        /// bounds and moves to 2. Resize and VisibleChanged record geometry only at 2, and
        /// FormClosing sets 3.
        /// </summary>
        private int m_vgdniflg;    //サイズ変更フラグ
        /// <summary>
        /// Taken from the low 4 bits of vgdndi_int[0]. ViewgriT_DrowS uses it to pick a column
        /// width, and ViewT1_TimeDis shows a time value only when it is above 0.
        /// </summary>
        private int m_vgdnTimB;    //表示マークの種類 -1=ポイント 0～5:
        /// <summary>
        /// Filled by vt1_dischnum: the number of enabled span columns per rack, plus one for rack 0
        /// when the Average column is on.
        /// </summary>
        private int[] m_vgdnracn = new int[10]; //チャンネルマトリックス　スパン数
        /// <summary>
        /// Slot for the average value in vgdng_Alse and vgdngr_Afg, set to racks*13*8+1. For
        /// example, 2 racks give 209, past the channel slots 0 to 207.
        /// </summary>
        private int m_vgdnavch;    //平均値のチャンネル番号
        /// <summary>
        /// Passed to ViewgriT_CalmxLi as ifg. -1 forces row height and drawing size to be measured
        /// again; 0 reuses the last values. Paint sets it back to 0 after drawing.
        /// </summary>
        private int m_vgdninif;    // =0のときm_vgdnCliSをサイズ変更
        /// <summary>
        /// Set to 0 before printing and to 1 before preview; printDocument1_BeginPrint increments
        /// it when it is 1 or more.
        /// </summary>
        private int m_vgdnPrVF;    // プリントプレビュー中はPrintPageイベント中
        /// <summary>
        /// Copied from irel. When nonzero, FormClosing also writes the last normal-state bounds to
        /// the registry.
        /// </summary>
        private int m_vgdnReGS;    // =1：クライアント位置をレジストに保存
        private int m_vgdnReal;    // =1：リアルタイムタイプの表示の場合
        /// <summary>
        /// Offset applied to the channel index when values are read in ViewgriT_Drow, and added to
        /// the range of flags cleared there.
        /// </summary>
        private int m_vgdndano;    // リアルタイム表示でドリフト除去使用
        /// <summary>
        /// Holds either 0 or 0x2000, the same bit as in vgdndi_int[8]. The B key toggles it in
        /// real-time mode; when nonzero, a paint that colours any cell also beeps.
        /// </summary>
        private int m_vgdnbefg;    // ビープ音を使用リアルタイム
        /// <summary>
        /// Beep length passed to Console.Beep, in milliseconds; the constructor derives and limits
        /// it.
        /// </summary>
        private int m_vgdnbeti;    // ビープ時間リアルタイム
        /// <summary>
        /// Number of cells Filrectga coloured on the last pass; ViewgriT_CalmxLi beeps only when it
        /// is above 0.
        /// </summary>
        private int m_vgdnbcun;    // 今回表示数

        /// <summary>
        /// Settings exchanged with the parent: [0]–[14] come in at construction and go back on
        /// close. [21]–[36] are copied from parent indices 101–116 at each measure, and [40] is the
        /// time-column width. [1] is the cell width in characters, [2] holds the decimal digits,
        /// [5] packs font size (low 12 bits) and link bits 16–19, [6]/[7] pack the margins,
        /// [10]–[13] the bounds and [14] the window state.
        /// </summary>
        private int[] vgdndi_int = new int[48]; // _int[14] 0～7:表示ウインドの状態(0:デフォルト)は保存しておく

        /// <summary>
        /// 16 entries per rack. An entry of 0 or more shows that column: 0–12 are the spans and 13
        /// is the Average column, which only rack 0 uses. -1 shows a blank cell.
        /// </summary>
        private int[] vgrnra_int = new int[160];   //チャンネルマトリックス　
        /// <summary>
        /// [0] is the font name and [1] the stored time of the current point; [6] is the
        /// comma-separated column pattern read by vt1_dischnum.
        /// </summary>
        private string[] vgdndi_stri = new string[8];    //表示フォント名
        /// <summary>
        /// [0] is the first displayed point. [1] is the point range used for scrolling and
        /// clamping, never below 2 after vt1_initset.
        /// </summary>
        private long[] vgdndi_long = new long[2];    //左端位置
        /// <summary>
        /// Horizontal positions in drawing units. [1] is the left edge of the first data column,
        /// [2]–[15] are the right edges of columns 0–13, and [19] is the x where text lines start.
        /// </summary>
        private float[] vgdndi_Mxp = new float[20];   //マトリックスプロット表示用

        /// <summary>
        /// Interval between samples; ViewT1_TimeDis multiplies it by the point number to get the
        /// time shown.
        /// </summary>
        private long m_vgdTimIn;    //データの間隔
        /// <summary>
        /// Row height, 1.4 times the font height. All rows are placed at multiples of it.
        /// </summary>
        private float m_vgdnFHig;     //フォントの高さ
        /// <summary>
        /// Measured width of "1234567890", used as a width unit: 0.35, 0.4, 1/10 and 1/15 of it set
        /// the margins and offsets.
        /// </summary>
        private float m_vgdnFsif;     //フォントの大きさ
        private Font m_vgdnFont;    //表示に合わせて設定するフォント
        private Font m_vgd2Font;    //2インチで設定するフォント
        /// <summary>
        /// Drawing area width and height: the client size on screen, or paper size minus margins
        /// when ifg is 1. ViewgriT_Matrix uses the width to clip the horizontal lines.
        /// </summary>
        private Size m_vgdnCliS = new Size(); //印刷外のウインドのクライアントサイズ
        /// <summary>
        /// Page settings handed to printDocument1 and the page setup dialog. Its Landscape flag is
        /// saved as bit 15 of vgdndi_int[6].
        /// </summary>
        private System.Drawing.Printing.PageSettings pPrintSet 
                = new PageSettings();  //現状のページの余白を含む指定：プリンタ側の設定で上書きされることがありうる。  PaperSize  余白
        /// <summary>
        /// Limit table. [ch] is the upper limit and [ch+1280] the lower limit, or [ch+256] for
        /// files where GetFilkeold() returns 1.
        /// </summary>
        private double[] vgdng_Alse = new double[2600]; //リアルタイム数値表
        /// <summary>
        /// [ch] holds this paint's state for a channel: 0 inside the limits, 1 above the upper
        /// limit, 2 below the lower limit. [ch+offset] holds 1 when the channel's limits are
        /// checked at all.
        /// </summary>
        private int[] vgdngr_Afg = new int[2600]; //リアルタイム数値表フラグ
        /// <summary>
        /// Margins in the units the code divides by 2.54 before drawing. Top/Bottom are packed into
        /// vgdndi_int[6] and Left/Right into [7], each in 15 bits.
        /// </summary>
        private System.Drawing.Printing.Margins vgdmarg               //
                = new System.Drawing.Printing.Margins(250, 200, 150, 100);
        /// <summary>
        /// "{0:Fn}" format built in vt1_initset from the low byte of vgdndi_int[2]; used for the
        /// Average cell and for channels of type 1.
        /// </summary>
        private string m_vgdnmojt;   //数値表示の文字変換　m_vgdnFHigのための文字列
        /// <summary>
        /// Same kind of format, built from the second byte of vgdndi_int[2]; used for channels of
        /// type 2.
        /// </summary>
        private string m_vgdnmojv;   //ボルト単位数値　m_vgdnFHigのための文字列
        /// <summary>
        /// Time line text, rebuilt by ViewT1_TimeDis on each draw.
        /// </summary>
        private System.Text.StringBuilder vgdndi_stda
                = new System.Text.StringBuilder();  //
        /// <summary>
        /// Grid text: for each rack one title line, then 8 value lines, separated by CRLF. It is
        /// split and drawn one line per row.
        /// </summary>
        private System.Text.StringBuilder vgdndi_stdb
                = new System.Text.StringBuilder();  //
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.ToolStripMenuItem menuF1Prin;
        private System.Windows.Forms.ToolStripMenuItem menuFPriPreI;
        private System.Windows.Forms.ToolStripMenuItem menuFPrit;
        private System.Windows.Forms.ToolStripMenuItem grafItem;
        private System.Windows.Forms.ToolStripMenuItem gramjpItem;
        private System.Windows.Forms.ToolStripMenuItem gradchItem;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem grdnummenI1;
        private System.Windows.Forms.ToolStripMenuItem grdnummenI2;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
        private System.Windows.Forms.VScrollBar vScrollBar1;
        private System.Windows.Forms.ToolStripMenuItem graMuJReJMenuI;		//複数記録へジャンプ
        private System.Windows.Forms.PrintDialog printDialog1;

        /// <summary>
        /// item numbers this window for the parent, icun selects its flag slot, and irel nonzero
        /// makes it a real-time view.
        /// </summary>
        public ViewGrdNum(LT_8N1Parent mainWin, int item, int icun, int irel)
            : base()
        {
            InitializeComponent();

            this.MdiParent = mainWin;
            this.mainWind = mainWin;
            m_vgdnitem = item;
            m_vgdnicun = icun;
            m_vgdnReal = irel;
            // Real-time windows also save their bounds to the registry when closing.
            m_vgdnReGS = irel;
            //
            int i;
            // Only indices 0–14 come from the parent; the same range is written back in
            // FormClosing.
            for (i = 0; i < 15; i++)
            {
                vgdndi_int[i] = mainWind.GetDoc_Dint(i);   //_int[14] 0～7:表示ウインドの状態(0:デフォルト)
            }
            for (i = 0; i < 7; i++)
            {
                // Strings 0–6 are loaded; slot 7 of the 8-element array is not filled here.
                vgdndi_stri[i] = mainWind.GetDoc_Dstr(i);
            }
            // 2560 limit values cover both halves of the table: uppers from 0 and lowers from
            // 1280.
            for (i = 0; i < 2560; i++)
            {
                vgdng_Alse[i] = mainWind.GetDoc_Ddou(i);
            }
            for (i = 0; i < 20; i++)
            {
                vgdndi_Mxp[i] = 0;
            }
            m_vgdndano = mainWind.main_GetMindnu();
            // Beeping starts on when bit 0x2000 of setting 8 is set.
            m_vgdnbefg = (vgdndi_int[8] & 0x2000);
            // Beep length is half the parent's sampling value, capped at 1000, and anything at or
            // below 100 becomes 50. For example, 1000 gives 500, 3000 gives 1000 and 150 gives 50.
            m_vgdnbeti = mainWind.DocGetSamplR(mainWind.GetDocm_Hint(2));
            m_vgdnbeti = (m_vgdnbeti / 2);
            m_vgdnbeti = (m_vgdnbeti > 1000) ? 1000 : m_vgdnbeti;
            if (m_vgdnbeti <= 100)
            {
                m_vgdnbeti = 50;
            }  
            m_vgdniflg = 1;
            m_vgdnavch = mainWind.Getma_racknu() * 13 * 8 +  1; //平均値チャンネル
            // Same parent value as the beep source, but not halved.
            m_vgdTimIn = mainWind.DocGetSamplR(mainWind.GetDocm_Hint(2));
            if (m_vgdnReal != 0)
            {
                // Real-time windows get no control box, so the user cannot close them from the
                // caption.
                this.ControlBox = false;
            }
            //
            abrush = new System.Drawing.SolidBrush(Color.Aquamarine);   //暑点に使用
            ybrush = new System.Drawing.SolidBrush(Color.Gold);         //暑点に使用
            bbrush = new System.Drawing.SolidBrush(Color.Black);        //字の着色に使用
            rbrush = new System.Drawing.SolidBrush(Color.Red);          //字の着色、マトリックスプロット用
            ubrush = new System.Drawing.SolidBrush(Color.DeepSkyBlue);  //マトリックスプロット用
            dbrush = new System.Drawing.SolidBrush(Color.DarkGray);  
            pen = new System.Drawing.Pen(Color.Black);                  //線
            //
            vt1_initfon();
            vt1_initset();
            // The scroll range is fixed at 0–1000 whatever the data length. With LargeChange 50
            // the thumb reaches at most 951, which is why ThumbPosition divides by 950.
            this.vScrollBar1.Maximum = 1000;   //この値は最大50000まで
            this.vScrollBar1.Value = 0;
            this.vScrollBar1.LargeChange = 50;  //大きめに動かす   ,Scrollで再設定する。
            this.vScrollBar1.SmallChange = 2;   //小さめに動かす
            this.KeyPreview = true;           //このフォーム上のキー入力を有効にする
            // The multi-record jump is offered only when the parent's array count 1 is at least 3.
            if (mainWind.GetDoc_ArrayC(1) < 3)
            {
                graMuJReJMenuI.Enabled = false;			//複数記録へジャンプメニュー
            }
        }

        //このウインドタイトル
        private void vt1_textset()
        {
            // Title is "item:grid text" followed by the file name, or a link marker while any link
            // bit is set.
            this.Text = m_vgdnitem.ToString() + ":数値をグリッド表示: ";
            // Bits 16–19 of setting 5 are the link bits; MouseDown sets 0x10000, and Paint code -1
            // clears them all.
            if ((vgdndi_int[5] & 0xF0000) == 0)
            {
                this.Text += mainWind.GetDocm_FileNa();
            }
            else
            {
                this.Text += "リンク先 **********************";
            }
        }

        //ファイルのコピーと印刷の設定を初期化
        private void vt1_initfon()
        {
            // Font names shorter than 3 characters fall back to the built-in Gothic font.
            if (vgdndi_stri[0].Length < 3)
            {
                vgdndi_stri[0] = "ＭＳ ゴシック";
            }
            // Size is kept in tenths: 90 gives a 9.0 font and a rack-number font of 90/7 ≈ 12.86.
            // Values outside 30–1000 fall back to 90.
            int fs = vgdndi_int[5] & 0xfff;   //0.1mm
            if ((fs < 30) || (fs > 1000))
            {
                fs = 90;   //デフォルト 9mm  9ポイント
            }
            m_vgdnFont = new System.Drawing.Font(vgdndi_stri[0], (float)(fs / 10.0));
            // The larger font is used only by RacNumbDi for the rack numbers.
            m_vgd2Font = new System.Drawing.Font(vgdndi_stri[0], (float)(fs / 7.0));
        }

        //成立各種設定
        private void vt1_initset()
        {
            vt1_textset();
            m_vgdnTimB = vgdndi_int[0] & 0xf;
            // The range comes from the parent's long 0. It becomes 1000 when below 2 and 200 in
            // real-time mode, and scrolling and clamping use this value.
            vgdndi_long[1] = mainWind.GetDocm_Hlong(0);
            if (vgdndi_long[1] < 2)
            {
                vgdndi_long[1] = 1000;   //0の所は発生しない。
            }
            if (m_vgdnReal != 0)
            {
                vgdndi_long[1] = 200;
            }
            // The parent converts the stored time string back to a point, so a reopened view
            // returns to the point saved at close; negative results become 0.
            vgdndi_long[0] = mainWind.DocGetDisPoi(vgdndi_stri[1], m_vgdnTimB, vgdndi_long[0]);  //リアルタイム以外　更新したデータ位置
            vgdndi_long[0] = vgdndi_long[0] < 0 ? 0 : vgdndi_long[0];     //リアルタイムの場合は0が先頭
            m_vgdninif = -1;  //クライアントサイズを再計算

            // Rebuilds the column mask before the text is laid out, because the dialog may have
            // changed the pattern.
            vt1_dischnum();   //チャンネルとラックのディスプレイ　変更可能性あり

            // For example, setting 2 equal to 0x0302 gives "{0:F2}" for the Average cell and
            // type-1 channels, and "{0:F3}" for type-2 channels.
            int w = vgdndi_int[2] & 0xff;
            m_vgdnmojt = "{0:F" + (w.ToString()) + "}";
            w = ((vgdndi_int[2] & 0xff00) >> 8);
            m_vgdnmojv = "{0:F" + (w.ToString()) + "}";

            // Offset to the lower-limit half and to the enable flags. It must match the yi chosen
            // in ViewgriT_Drow for the same file.
            w = 1280;     //2560データを+- 80マイクロボルト幅に取る
            if (mainWind.GetFilkeold() == 1)
            {
                w = 256;
            }
            int i;
            // Runs through the Average slot too. A channel whose upper and lower limits are both
            // exactly 0 is marked as not checked and is never coloured.
            for (i = 0; i <= m_vgdnavch; i++)
            {
                vgdngr_Afg[i + w] = 1; //初期化
                if ((vgdng_Alse[i] == 0) && (vgdng_Alse[i + w] == 0))  //
                {
                    vgdngr_Afg[i + w] = 0; //電圧のないチャンネル
                }
            }

            //余白サイズ回復
            vgdmarg.Top = (vgdndi_int[6] & 0x7fff);
            vgdmarg.Bottom = ((vgdndi_int[6] & 0x7fff0000) >> 16);
            vgdmarg.Left = (vgdndi_int[7] & 0x7fff);
            vgdmarg.Right = ((vgdndi_int[7] & 0x7fff0000) >> 16);
            // Only turns landscape on; a cleared bit leaves pPrintSet as it was.
            if ((vgdndi_int[6] & 0x8000) != 0)
            {
                pPrintSet.Landscape = true;   //横向きか
            }
        }

        //チャンネルとラックのディスプレイ
        private void vt1_dischnum()
        {
            int i;
            // Every column starts hidden (-1) and every rack count starts at 0, so racks missing
            // from the pattern show blank cells.
            for (i = 0; i < 160; i++)
            {
                vgrnra_int[i] = -1;
            }
            for (i = 0; i < 10; i++)
            {
                m_vgdnracn[i] = 0;
            }
            string sw = vgdndi_stri[6]; //マトリックスパターン
            int k, th;
            string[] tfg;
            char[] sz = { ',' };
            // One comma-separated entry per rack, and only entries of exactly 13 characters count.
            // For example, "1111111111111,1100000000000" enables all spans of rack 0 and the first
            // two of rack 1.
            tfg = sw.Split(sz);
            for (k = 0; k < mainWind.Getma_racknu(); k++)  //ラック数
            {
                th = k * 16;
                if ((tfg.Length > k) && (tfg[k].Length == 13))
                {
                    // Characters before the parent's minimum index are skipped, so those spans
                    // stay hidden even when marked '1'.
                    i = mainWind.main_GetMinuni();
                    for (; i < 13; i++)
                    {
                        if (tfg[k][i] == '1')
                        {
                            vgrnra_int[th + i] = 1;
                            m_vgdnracn[k]++;
                        }
                    }
                }
                // The Average column exists only in rack 0 and is turned on by bit 0x100 of
                // setting 3.
                if ((k == 0) && ((vgdndi_int[3] & 0x100) != 0))
                {
                    vgrnra_int[13] = 1;
                    m_vgdnracn[0]++;
                }
            }
        }

        //ウインドが閉じるとき
        private void ViewGrdNum_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            m_vgdniflg = 3;   //
            // The state code is 0 normal, 1 minimized, 2 maximized. Bounds are saved only in the
            // normal state, so a maximized close keeps the last normal bounds.
            vgdndi_int[14] = 0;   //ウインドの状態を保存
            if (this.WindowState == FormWindowState.Maximized)
            {
                vgdndi_int[14] = 2;
            }
            if (this.WindowState == FormWindowState.Minimized)
            {
                vgdndi_int[14] = 1;
            }
            if (vgdndi_int[14] == 0)
            {
                vgdndi_int[10] = this.Top;   //10　上の位置
                vgdndi_int[11] = this.Left;   //11　左の位置
                vgdndi_int[12] = this.Width;   //12　幅
                vgdndi_int[13] = this.Height;   //13　高さ
            }
            // Puts the source code 5 in bits 8 and up above the state, so maximized gives 0x502.
            // VisibleChanged later masks with 3 to get the state back.
            int sf = 5;        //フォームから呼び出した。
            vgdndi_int[14] = (vgdndi_int[14] + (sf << 8));
            //余白の保存
            vgdndi_int[6] = vgdmarg.Top + (vgdmarg.Bottom << 16);
            vgdndi_int[7] = vgdmarg.Left + (vgdmarg.Right << 16);
            if (pPrintSet.Landscape)
            {
                vgdndi_int[6] |= 0x8000;
            }
            int i;
            for (i = 0; i < 15; i++)
            {
                mainWind.SetDoc_Dint(i, vgdndi_int[i]);
            }
            mainWind.SetDoc_Dstr(0, vgdndi_stri[0]);
            // Reads the record at the current point and saves its formatted time as string 1,
            // which vt1_initset turns back into a point on the next open.
            mainWind.FReadd(1, 0, vgdndi_long[0] * mainWind.GetDocm_Hint(3),1, 0);
            mainWind.SetDoc_Dstr(1, mainWind.Doc_TimDob(vgdndi_long[0], mainWind.GetDocm_readdb(0), m_vgdnTimB, 0));
            for (i = 2; i < 7; i++)
            {
                mainWind.SetDoc_Dstr(i, vgdndi_stri[i]);
            }
            for (i = 0; i < 2560; i++)
            {
                mainWind.SetDoc_Ddou(i, vgdng_Alse[i]);
            }
            // All settings are written back before the parent stores them for this item.
            mainWind.DocdispWrit(m_vgdnitem, 1, 1);
            if (m_vgdnReGS != 0)
            {
                RegistryCon.SetRegData("RealTi8N", "grdnsiz0", vgdndi_int[10]);
                RegistryCon.SetRegData("RealTi8N", "grdnsiz1", vgdndi_int[11]);
                RegistryCon.SetRegData("RealTi8N", "grdnsiz2", vgdndi_int[12]);
                RegistryCon.SetRegData("RealTi8N", "grdnsiz3", vgdndi_int[13]);
            }
            mainWind.toolBActivChek(0);   //ツールバーが空白
        }

        //ウインドの表示
        private void ViewGrdNum_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Drawing is skipped while parent flag 120 is set, except in real-time views.
            if ((mainWind.main_Getsffg(120) == 0)||(m_vgdnReal != 0))  //分析にはDocFileTraを使用中は飛ばす。
            {
                System.Drawing.Graphics gw = e.Graphics;
                //印刷プレビューの表示
                int ij = mainWind.main_Getsffg(116);
                int kt = 0;   //int  マークジャンプ有効　1の場合
                int icu = mainWind.main_Getsffg(m_vgdnicun);
                if (ij > 0)
                {
                    long hj = 0;
                    mainWind.main_Setsffg(116, 0);   //マークジャンプの場合　同期のチャンネルファイルビューだけに有効
                    if ((ij == 1) || (ij == 2))
                    {
                        if (ij == 1)
                        {
                            hj = mainWind.DocMaTiJamp(1);
                        }
                        else
                        {
                            hj = mainWind.DocMaTiJamp(3);
                        }
                        // A result of -1 means no mark was found, and the view stays where it was.
                        if (hj >= 0)            //現在表示位置より先に発見できないと－１
                        {
                            vgdndi_long[0] = hj;
                        }
                        kt = 1;  //変更ジャンプツール
                    }
                    if (ij == 3)
                    {
                        // Passing 1 stops the dialog from invalidating, because this paint draws
                        // right after it.
                        numgricondit(1);
                        kt = 1;  //変更ジャンプツール
                    }
                    if (ij == 16)
                    {
                        printDocument1.DocumentName = this.Text;
                        printDocument1.Print();
                        // Printing drew with page sizes, so the screen drawing right after must
                        // measure again.
                        m_vgdninif = -1;
                        kt = 1;  //変更ジャンプツール
                    }
                    if (kt == 1)
                    {
                        ViewgriT_CalmxLi(vgdndi_long[0], m_vgdninif, gw, m_vgdnFont, 1, 1);
                    }
                    m_vgdninif = 0;
                }
                // Normal redraw runs only when no command arrived and this window's code is not 1;
                // with code 1 nothing is drawn on this pass. Codes: 11 with link bit 0x10000 takes
                // the point from the parent's long 21, -1 clears the link bits, 2 and 5 measure
                // again, 3 jumps to the newest point, and 5 also leaves real-time mode.
                if ((icu != 1) && (ij == 0))
                {
                    //主体表示時
                    mainWind.main_Setsffg(m_vgdnicun, 0);   //     icun==4セレクトの場合
                    kt = (vgdndi_int[5] & 0xF0000); //リンク先
                    if ((icu == 11) && ((kt & 0x10000) != 0))
                    {
                        vgdndi_long[0] = mainWind.GetDoc_Dlong(21);
                    }
                    if (icu == -1)
                    {
                        vgdndi_int[5] &= 0xffff;
                    }
                    vt1_textset();
                    if ((icu == 2) || (icu == 5))
                    {
                        m_vgdninif = -1;   //クライアントサイズを再計算
                    }
                    if (icu == 3)   //最新データの表示
                    {
                        // The view goes to the newest point. From 200 points on, the range grows
                        // to the total. For example, a total of 500 gives point 499 and range 500;
                        // a total of 150 gives point 149 and keeps the range.
                        vgdndi_long[0] = mainWind.GetDocm_Hlong(0) - 1;
                        if (vgdndi_long[0] >= 200)
                        {
                            vgdndi_long[1] = mainWind.GetDocm_Hlong(0);
                        }
                    }
                    if (icu == 5)   //表示条件が誤ってリアルのまま表示していたときに回復
                    {
                        vgdndi_long[0] = 0;
                        m_vgdnReal = 0;
                    }
                    ViewgriT_CalmxLi(vgdndi_long[0], m_vgdninif, gw, m_vgdnFont, 1, 1);
                    m_vgdninif = 0;
                    mainWind.main_Setsffg(107, 0);   //ビュー表示を行った。
                }
                //スクロールバーの設定
                vScrollBar1.Value = DocSetScrVal(vgdndi_long[0], vgdndi_long[1]);
            }
        }

        //グリッド数値の印刷フォントの計算と表示
        private void ViewgriT_CalmxLi(long lpoi, int ifg, System.Drawing.Graphics grf, Font fnt, int iwi, int ihi)
        {
            // ifg nonzero measures again: -1 for the screen, 1 for the page. Then ViewgriT_DrowS
            // refreshes the width unit that ViewT1_ractitle needs.
            if (ifg != 0)
            {
                m_vgdnFHig = (fnt.GetHeight(grf) * 1.4f);  //1行あたりの高さ
                // On paper the area is the page minus the left and top margins (divided by 2.54),
                // with 20 more off the top for the title line drawn in PrintPage. For example,
                // width 850 with Left 250 gives 850 − 98 = 752. Landscape swaps the paper sides.
                if (ifg == 1)  //印刷プレビュー時
                {
                    if (printDocument1.DefaultPageSettings.Landscape)
                    {
                        m_vgdnCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Height
                                                - (int)(vgdmarg.Left / 2.54f);
                        m_vgdnCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Width
                                                - (int)((vgdmarg.Top / 2.54f) + 20);
                    }
                    else
                    {
                        m_vgdnCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Width
                                                - (int)(vgdmarg.Left / 2.54f);
                        m_vgdnCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Height
                                                - (int)((vgdmarg.Top / 2.54f) + 20);
                    }
                }
                else
                {
                    // The client size includes the docked scroll bar; ViewgriT_Matrix subtracts
                    // its width when clipping lines.
                    m_vgdnCliS = this.ClientSize;
                }
                ViewgriT_DrowS(grf, ifg, fnt);

            }
            // Order matters. ViewgriT_Drow builds the text, limit flags and column edges.
            // Filrectga reads them to paint fills, and the strings and lines are drawn afterwards
            // so they sit on top of the fills.
            ViewgriT_Drow(grf, ifg, lpoi, fnt);
            Filrectga(grf, iwi, ihi);   //暑点データ

            int i;
            // Text starts at vgdndi_Mxp[19]. The time line sits 0.2 row below the top, inside row
            // 0.
            int vht = (int)(vgdndi_Mxp[19] + 0.5f) + iwi;
            int vwt = (int)((0.2f * m_vgdnFHig) + 0.5f) + ihi;
            string sw = vgdndi_stda.ToString();      //時間表示
            grf.DrawString(sw, fnt, bbrush, vht, vwt);   //時間データ
            sw = vgdndi_stdb.ToString();      //ラベル表示

            RacNumbDi(grf, iwi, ihi);

            // Line i is drawn at (1.2 + i) rows, so each rack's title falls in row rack*9+1 and
            // its channel j in row rack*9+2+j. These are the same rows Filrectga fills and
            // ViewgriT_Matrix outlines.
            sw = vgdndi_stdb.ToString();      //数値表示
            char[] db = new char[1];
            db[0] = '\n';
            string[] qd = sw.Split(db);
            for (i = 0; i < qd.Length; i++)
            {
                vwt = (int)((m_vgdnFHig * (1.2f + i)) + 0.5f) + ihi;
                grf.DrawString(qd[i], fnt, bbrush, vht, vwt);   //時間データ
            }

            ViewgriT_Matrix(grf, iwi, ihi);   //マトリックスビューの表示　
            // Beeps once per paint in real-time mode when beeping is on, at least one cell is
            // coloured and the point is above 0.
            if ((m_vgdnReal != 0) && (m_vgdnbefg != 0) && (m_vgdnbcun > 0) && (vgdndi_long[0] > 0))
            {
                Console.Beep(2000, m_vgdnbeti);
            }
        }

        //stringをunの長さに変換する。
        private string Doc_strUni(string sw, int un)
        {
            // Makes a string exactly un characters long: it cuts from the right or pads with
            // spaces on the left. For example, ("Open", 6) gives "  Open", ("Average", 5) gives
            // "Avera", and null gives "".
            if (sw == null)
            {
                return "";
            }
            int i = sw.Length;
            if (un < i)
            {
                return sw.Remove(un, i - un);
            }
            else if (un > i)
            {
                return sw.PadLeft(un);     //右寄せ
            }
            return sw;
        }

        //doubleをunの長さのstringに変換する。
        private string Doc_DoublTDi(double dw, int un, string sfr)
        {
            // Formats, then keeps the rightmost un characters or pads on the left. For example,
            // 12345.67 with "{0:F2}" and un 6 gives "345.67", losing the leading digits.
            string sw = String.Format(sfr, dw);
            int i = sw.Length;
            if (i > un)
            {
                return sw.Remove(0, i - un);
            }
            else if (i < un)
            {
                for (int k = 0; k < (un - i); k++)
                {
                    sw = sw.Insert(0, " ");   //先頭に空白を入れる
                }
            }
            return sw;
        }

        //doubleがある値以上はOpen、Shortを表示、他はDoc_DoublTDiで表示
        private string VitxDoTDiOpSh(double dw, int un, string sfr)
        {
            // Values above 30000 read "Short", above 10000 up to 30000 read "Open", and anything
            // else is shown as a number. For example, 25000 gives "Open".
            if (dw > 10000) //10V以上
            {
                if (dw > 30000)   //30V以上
                {
                    return Doc_strUni("Short", un);
                }
                else
                {
                    return Doc_strUni("Open", un);
                }
            }
            else
            {
                return Doc_DoublTDi(dw, un, sfr);
            }
        }

        //グリッド数値の印刷時フォントの計算
        private void ViewgriT_DrowS(System.Drawing.Graphics grf, int ifg, Font fnt)
        {
            //左項目取得
            int i;
            // Copies the parent's left-item widths 101–116 into slots 21–36, with slot 21 at least
            // 5.
            for (i = 0; i < 16; i++)
            {
                vgdndi_int[i + 21] = mainWind.GetDoc_Dint(i + 101);
            }
            vgdndi_int[21] = (vgdndi_int[21] < 5) ? 5 : vgdndi_int[21];
            // Time-column width by mode: 0 uses slot 21, 1–4 use slots 27/29/31/33 plus one, and 5
            // uses 20; the result is never below 8. For example, mode 1 with slot 27 equal to 6
            // gives 7, which is raised to 8.
            if (m_vgdnTimB == 0)
            {
                vgdndi_int[40] = vgdndi_int[21];  //ポイント
            }
            if (m_vgdnTimB == 1)
            {
                vgdndi_int[40] = vgdndi_int[27] + 1;  //秒
            }
            if (m_vgdnTimB == 2)
            {
                vgdndi_int[40] = vgdndi_int[29] + 1;  //分
            }
            if (m_vgdnTimB == 3)
            {
                vgdndi_int[40] = vgdndi_int[31] + 1;  //時間
            }
            if (m_vgdnTimB == 4)
            {
                vgdndi_int[40] = vgdndi_int[33] + 1;  //月日
            }
            if (m_vgdnTimB == 5)
            {
                vgdndi_int[40] = 20;    //バーグラフの2文字余裕
            }
            if (vgdndi_int[40] < 8)
            {
                vgdndi_int[40] = 8;   //時間の最小値
            }

            // The width of ten digits in the current font and device becomes the unit for margins
            // and text offsets, so screen and paper layouts scale with the font.
            SizeF sz = grf.MeasureString("1234567890", fnt);
            m_vgdnFsif = sz.Width * 1.0f;    //10文字のサイズを表示フォントのデフォルトに
        }

        //数値表示行の背景の暑点
        private void Filrectga(System.Drawing.Graphics grf, int iwi, int ihi)
        {
            int dan = 14;  //平均値込み
            int i, ky, ka, u, j, c, th, hw;
            int kk = 0;
            // Fill width runs from the left edge to the right edge of the last column of rack 0
            // (vgdndi_Mxp[15]). Height is 8 rows, the channel rows of one rack.
            int vht = (int)(vgdndi_Mxp[dan + 1] + 0.5f);
            int vwt = (int)((8.0f * m_vgdnFHig) + 0.5f);
            int yks;

            for (i = 0; i < mainWind.Getma_racknu(); i++)  //ラックのグループ数
            {
                // Each rack is 9 rows: row i*9+1 is its title, filled gold, and the 8 rows below
                // it are filled aquamarine. For example, rack 1 has title row 10 and value rows
                // 11–18.
                ky = ((i * 9) + 1);   //文字行
                yks = (int)((m_vgdnFHig * ky) + 0.5f);   
                hw = (int)((m_vgdnFHig * (ky + 1)) + 0.5f) - yks; //有効幅
                grf.FillRectangle(ybrush, iwi, yks + ihi, vht, hw);  //平均行
                yks = (int)((m_vgdnFHig * (ky+ 1)) + 0.5f) + ihi;
                grf.FillRectangle(abrush, iwi, yks, vht, vwt);   //平均行以外　暑点データ　チャンネル数を増やす場合は不確定
            }

            m_vgdnbcun = 0;   //リアルタイム表示の表示数
            for (i = 0; i < mainWind.Getma_racknu(); i++)   //ラック数
            {
                // Each rack's column mask starts at 16*i in vgrnra_int; racks after the first
                // check only the 13 spans.
                kk = 16 * i;  //16列目は平均列であり、32～47列目は1枚目ラックの偶数のマトリックスの値。
                if (i > 0)
                {
                    dan = 13;
                }
                for (ka = 0; ka < dan; ka++) //ラックのスパン
                {
                    if (vgrnra_int[ka + kk] >= 0)
                    {
                        ky = (ka + 1);   //列位置
                        // Column ka spans from vgdndi_Mxp[ka+1] to vgdndi_Mxp[ka+2]. These edges
                        // were measured on the title line of rack 0 and are reused for every rack.
                        vht = (int)(vgdndi_Mxp[ky] + 0.5f) + iwi;  //表示位置補正runb
                        vwt = (int)(vgdndi_Mxp[ky + 1] + 0.5f) + iwi - vht;  //表示幅
                        // The Average value exists only on the first channel row of rack 0. Its
                        // state is read from the average slot rather than from a channel slot.
                        if (ka == 13)  //平均値の数値チェック
                        {
                            c = (i * 9) + 2;   //文字行
                            yks = (int)((m_vgdnFHig * c) + 0.5f);
                            hw = (int)((m_vgdnFHig * (c + 1)) + 0.5f) - yks; //有効幅
                            yks += ihi;  // 表示高さ
                            if (vgdngr_Afg[m_vgdnavch] == 1)
                            {
                                grf.FillRectangle(rbrush, vht, yks, vwt, hw);   //暑点データ
                                m_vgdnbcun++;
                            }
                            if (vgdngr_Afg[m_vgdnavch] == 2)
                            {
                                grf.FillRectangle(ubrush, vht, yks, vwt, hw);   //暑点データ
                                m_vgdnbcun++;
                            }
                        }
                        else
                        {
                            // Same channel numbering as kg in ViewgriT_Drow: (rack*13+span)*8+row.
                            // For example, rack 1, span 2, row 3 is (13+2)*8+3 = 123.
                            th = ((i * 13 + ka) * 8);
                            for (j = 0; j < 8; j++)
                            {
                                u = th + j;   //グラフチャンネル
                                c = (i * 9) + j + 2;   //文字行
                                yks = (int)((m_vgdnFHig * c) + 0.5f);
                                hw = (int)((m_vgdnFHig * (c + 1)) + 0.5f) - yks; //有効幅
                                yks += ihi;  // 表示高さ
                                // State 1 (above the upper limit) is painted red and state 2
                                // (below the lower limit) deep sky blue; each coloured cell counts
                                // towards the beep.
                                if (vgdngr_Afg[u] == 1)
                                {
                                    grf.FillRectangle(rbrush, vht, yks, vwt, hw);   //暑点データ
                                    m_vgdnbcun++;
                                }
                                if (vgdngr_Afg[u] == 2)
                                {
                                    grf.FillRectangle(ubrush, vht, yks, vwt, hw);   //暑点データ
                                    m_vgdnbcun++;
                                }
                            }
                        }
                    }
                }
            }
        }

        //ラックナンバーを表示
        private void RacNumbDi(System.Drawing.Graphics grf, int iwi, int ihi)
        {
            int i;
            // Rack numbers go in the strip left of vgdndi_Mxp[1], at row rack*9+5, in the middle
            // of the rack's 8 value rows.
            int vwt = (int)((5.0f * m_vgdnFHig) + 0.5f) + ihi;
            grf.DrawString("1", m_vgd2Font, bbrush, (int)(m_vgdnFsif / 15.0f)+iwi, vwt);   //数値データ
            if ((m_vgdnReal != 0) && (m_vgdnbefg != 0))
            {
                // In real-time mode a "B" two rows below the first rack number shows that beeping
                // is on.
                grf.DrawString("B", m_vgd2Font, bbrush, (int)(m_vgdnFsif / 15.0f) + iwi, vwt + (m_vgdnFHig * 2)); 
            }
            if (mainWind.Getma_racknu() > 1)
            {
                for (i = 1; i < mainWind.Getma_racknu(); i++)
                {
                    vwt = (int)((m_vgdnFHig * ((i * 9) + 5)) + 0.5f) + ihi;
                    grf.DrawString((i+1).ToString(), m_vgd2Font, bbrush, (int)(m_vgdnFsif / 15.0f) + iwi, vwt);   //数値データ
                }
            }
        }

        //ViewgriT_Drow関数の一部切り出し 時間表示
        private void ViewT1_TimeDis()
        {
            vgdndi_stda.Length = 0;
            // Bit 0x100 of setting 0 adds the point number. Bit 0x200 adds a time value, only when
            // the mode is above 0, computed as interval × point.
            if ((vgdndi_int[0] & 0x100) == 0x100)
            {
                vgdndi_stda.Append("Point:");
                vgdndi_stda.Append((vgdndi_long[0].ToString()) + "   ");
            }
            if (((vgdndi_int[0] & 0x200) == 0x200) && (m_vgdnTimB > 0))
            {
                vgdndi_stda.Append(RegistryCon.RegGetTimUni(m_vgdnTimB, 1) + ":" );
                vgdndi_stda.Append((mainWind.Doc_TimDob(vgdndi_long[0], m_vgdTimIn * vgdndi_long[0], m_vgdnTimB, 0)) + "                    ");
            }
            vgdndi_stda.Append("\r\n");
        }

        //ViewgriT_Drow関数の一部切り出し ラベル
        private void ViewT1_ractitle(System.Drawing.Graphics grf, int irse, Font fnt)
        {
            // Rack 0 lays out 14 cells including Average; other racks lay out 13.
            int dan = 14;
            if (irse > 0)
            {
                dan = 13;
            }
            int ka;
            int yis;   //ユニット取得用
            int kis;
            SizeF flo;
            float fi;
            float hd = m_vgdnFsif / 10.0f;     //

            string t = "";
            for (ka = 0; ka < dan; ka++) //ラックのスパン
            {
                // Hidden columns still take one padded blank cell, so every line has the same
                // character layout.
                if (vgrnra_int[ka + (irse * 16)] >= 0)
                {
                    if (ka == 13)  //平均値の列取得
                    {
                        t = "Average";  //平均
                    }
                    else
                    {
                        // Channel labels are 1-based. Numbers below 10 get a leading space so they
                        // line up with two-digit ones: span 0 gives " 1" and span 9 gives "10".
                        yis = ((irse * 13) + ka);     //CH位置
                        kis = mainWind.GetKisHlong(yis);
                        if (yis < 9)
                        {
                            t = " " + ((yis + 1).ToString());
                        }
                        else
                        {
                            t = ((yis + 1).ToString());
                        }
                        // A cell width of 7 or more adds "Unit:", and 8 or more also adds a
                        // registry name. The label is then cut or padded to the cell width.
                        if (vgdndi_int[1] >= 7)
                        {
                            t += "Unit:";  //Unit
                        }
                        if (vgdndi_int[1] >= 8)
                        {
                            t += RegistryCon.RegGetLTKisu(kis, 3);  //kisumei
                        }
                    }
                    vgdndi_stdb.Append(Doc_strUni(t, vgdndi_int[1]));
                }
                else
                {
                    vgdndi_stdb.Append(Doc_strUni("  ", vgdndi_int[1]));
                }
                // Column edges are measured only on rack 0's title line, while vgdndi_stdb still
                // holds just that line.
                if (irse == 0)  //最初だけ
                {
                    vgdndi_Mxp[0] = 0;   //暑点表示位置の初期化
                    vgdndi_Mxp[1] = m_vgdnFsif * 0.35f;   //暑点表示位置の初期化　開始位置
                    vgdndi_Mxp[19] = m_vgdnFsif * 0.4f;   //時間残し残し 表示位置
                    t = vgdndi_stdb.ToString();
                    // When the text ends with a space, a '0' is measured after it and one tenth of
                    // the ten-digit width is taken off, so trailing spaces still count in the edge
                    // position.
                    if (t[t.Length - 1] == ' ')
                    {
                        flo = grf.MeasureString(t + "0", fnt);
                        fi = (flo.Width) + vgdndi_Mxp[19] - hd;
                    }
                    else
                    {
                        flo = grf.MeasureString(t, fnt);
                        fi = (flo.Width) + vgdndi_Mxp[19];
                    }
                    // The right edge of column ka is measured before the separator space is
                    // appended, so the separator lies just inside the next column.
                    vgdndi_Mxp[ka + 2] = fi;   //暑点表示位置の初期化 日本語は始めと終わりに空白が挿入されるはず、はみだし防止用

                    // 暑点表示位置を計算により求める。 　               
                }
                if (ka < (dan - 1))
                {
                    vgdndi_stdb.Append(" ");
                }
            }
            vgdndi_stdb.Append("\r\n");
        }

        //マトリックスビューの数値表示、コピー可能 
        private void ViewgriT_Drow(System.Drawing.Graphics grf, int ifg, long lpoi, Font fnt)
        {
            // A point outside 0 up to the data length returns early. The text and flags from the
            // previous call are then drawn again.
            if ((lpoi < 0) || (lpoi >= mainWind.GetDocm_Hlong(0)))
            {
                return;
            }
            int i, ja, k, j, ta, kg;
            // Count of channels per stored record; non-real-time reads take one record of this
            // many values at offset lpoi*dlg.
            int dlg = mainWind.GetDocm_Hint(3);   //データのチャンネル数を取得
            // Offset to the lower limits and enable flags; it must agree with the w chosen in
            // vt1_initset.
            int yi = 1280;            //2001用
            int yis;   //ユニット取得用
            if (mainWind.GetFilkeold() == 1)  //1998で記録のものは256個
            {
                yi = 256;
            }

            if (m_vgdnReal == 0)
            {
                mainWind.FReadd(1, 0, lpoi * dlg, dlg, 0);
            }
            ViewT1_TimeDis();   //時間表示
            // The buffer is cleared once here; each rack then adds its title and values.
            vgdndi_stdb.Length = 0;      //

            double sw = 0;
            // Only the state flags are cleared; the enable flags at +yi set by vt1_initset survive
            // between paints.
            for (i = 0; i <= (dlg + m_vgdndano); i++)
            {
                vgdngr_Afg[i] = 0;
            }
            vgdngr_Afg[m_vgdnavch] = 0;
            for (ja = 0; ja < mainWind.Getma_racknu(); ja++)
            {
                k = 14;  //平均値込み
                if (ja > 0)
                {
                    k = 13;
                }
                // Each rack's title line goes in before its 8 value lines, which keeps the 9-row
                // step Filrectga and ViewgriT_Matrix assume.
                ViewT1_ractitle(grf, ja, fnt);   //グリッド数値の行見出し
                for (j = 0; j < 8; j++)  //チャンネル行
                {
                    for (ta = 0; ta < k; ta++) //ラックのスパン
                    {
                        if (vgrnra_int[ta + (16 * ja)] >= 0)
                        {
                            // The Average value is printed only in the first channel row. The
                            // other rows get blank cells of the same width so the columns stay
                            // aligned.
                            if (ta == 13)  //平均値の数値
                            {
                                if (j == 0)
                                {
                                    if (m_vgdnReal == 0)
                                    {
                                        sw = mainWind.Doc_AveageC(0);  //
                                    }
                                    else
                                    {
                                        sw = mainWind.Doc_AveageC(-1);  //ドリフト除去無し 　ドリフトもリアルタイムで測る？平均で固定？
                                    }
                                    vgdndi_stdb.Append(VitxDoTDiOpSh(sw, vgdndi_int[1], m_vgdnmojt)); //平均値
                                    // Limits are compared only when the slot is enabled. If a
                                    // value is both above the upper and below the lower limit,
                                    // state 2 wins because it is assigned last.
                                    if (vgdngr_Afg[m_vgdnavch + yi] == 1)
                                    {
                                        if (sw > vgdng_Alse[m_vgdnavch])
                                        {
                                            vgdngr_Afg[m_vgdnavch] = 1;
                                        }
                                        if (sw < vgdng_Alse[m_vgdnavch + yi])
                                        {
                                            vgdngr_Afg[m_vgdnavch] = 2;
                                        }
                                    }
                                }
                                else  //上限下限暑点の表示位置補正
                                {
                                    vgdndi_stdb.Append(Doc_strUni("  ", vgdndi_int[1]));    //空白挿入
                                }
                            }
                            else
                            {
                                kg = ((ja * 13) + ta) * 8 + j;   //オール
                                if (m_vgdnReal == 0)
                                {
                                    // Non-real-time values come from the record just read at index
                                    // kg+1 minus the offset; real-time values come from the
                                    // parent's live table at kg minus the offset.
                                    sw = mainWind.GetDocm_readdb(kg + 1 - m_vgdndano);
                                }
                                else
                                {
                                    sw = mainWind.GetDoc_DaSodu(kg - m_vgdndano);
                                }
                                // The parent's channel type decides the format: 1 uses the
                                // Open/Short rule with the first format, 2 a plain number with the
                                // second format, and any other value a blank cell.
                                yis = mainWind.GetTempVolt(kg, 1);
                                if (yis == 1)
                                {
                                    vgdndi_stdb.Append(VitxDoTDiOpSh(sw, vgdndi_int[1], m_vgdnmojt));  //高精度か
                                }
                                if (yis == 2)
                                {
                                    vgdndi_stdb.Append(Doc_DoublTDi(sw, vgdndi_int[1], m_vgdnmojv));    //+付き表示　ボルト単位
                                }
                                if ((yis < 1) || (yis > 2))
                                {
                                    vgdndi_stdb.Append(Doc_strUni("  ", vgdndi_int[1]));    //空白挿入
                                }
                                if (vgdngr_Afg[kg + yi] == 1)
                                {
                                    if (sw > vgdng_Alse[kg])
                                    {
                                        vgdngr_Afg[kg] = 1;
                                    }
                                    if (sw < vgdng_Alse[kg + yi])
                                    {
                                        vgdngr_Afg[kg] = 2;
                                    }
                                }
                            }
                        }
                        else
                        {
                            vgdndi_stdb.Append(Doc_strUni("  ", vgdndi_int[1]));    //空白挿入
                        }
                        // A single space separates cells but is not added after the last one,
                        // matching the title line so the measured edges fit every row.
                        if (ta < (k - 1))
                        {
                            vgdndi_stdb.Append(" ");
                        }
                    }
                    vgdndi_stdb.Append("\r\n");
                }
            }
        }

        //スクロールバーの処理
        private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            if (mainWind.main_Getsffg(120) == 0)  //ビューの表示を行った。
            {
                int bh = 0;
                // The page step is 1/100 of the range and never below 1. For example, a range of
                // 1000 steps 10 points.
                long hj = vgdndi_long[1] / 100;
                if (hj == 0)
                {
                    hj = 1;
                }
                // Increments and decrements move the view only while the left button is down, so
                // step events raised by other input are ignored.
                MouseButtons evd = System.Windows.Forms.Control.MouseButtons;
                if (evd == MouseButtons.Left)
                {
                    if ((e.Type == ScrollEventType.LargeIncrement) || (e.Type == ScrollEventType.SmallIncrement))
                    {
                        bh = 1;
                        if (e.Type == ScrollEventType.SmallIncrement)
                        {
                            vgdndi_long[0] = vgdndi_long[0] + 1;
                        }
                        else
                        {
                            vgdndi_long[0] = vgdndi_long[0] + hj;
                        }
                    }
                    if ((e.Type == ScrollEventType.LargeDecrement) || (e.Type == ScrollEventType.SmallDecrement))
                    {
                        bh = 1;
                        if (e.Type == ScrollEventType.SmallDecrement)
                        {
                            vgdndi_long[0] = vgdndi_long[0] - 1;
                        }
                        else
                        {
                            vgdndi_long[0] = vgdndi_long[0] - hj;
                        }
                    }
                }
                if (e.Type == ScrollEventType.ThumbPosition)
                {
                    bh = 1;
                    // The thumb maps 0–950 onto the range. For example, range 1000 with NewValue
                    // 475 gives point 500.
                    vgdndi_long[0] = (long)((vgdndi_long[1] * (double)e.NewValue / 950));
                }
                if (bh == 1)
                {
                    // Keeps the point within 0 to range−1 before repainting.
                    vgdndi_long[0] = (vgdndi_long[0] >= vgdndi_long[1]) ? (vgdndi_long[1] - 1) : vgdndi_long[0];
                    vgdndi_long[0] = (vgdndi_long[0] < 0) ? 0 : vgdndi_long[0];
                    this.Invalidate();  //このフォームを再描画
                }
                // Replaces the event's value so the thumb shows the clamped point rather than
                // where it was dragged.
                e.NewValue = DocSetScrVal(vgdndi_long[0], vgdndi_long[1]);
            }
        }

        //スクロールバー　値の設定
        private int DocSetScrVal(long lscp, long lbmx)
        {
            // Maps a point to 0–999. For example, point 500 of 1000 gives 499; a range of 0 or
            // below gives 0.
            if (lbmx > 0)
            {
                int iw = (int)(lscp * 999.0 / lbmx);
                iw = (iw < 0) ? 0 : iw;       //0未満にならないように
                iw = (iw > 999) ? 999 : iw;       //999より大きくならないように
                return iw;
            }
            else
            {
                return 0;
            }
        }

        //マウスのホイール回転時イベント　vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs の代用
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (mainWind.main_Getsffg(120) == 0)  //ビューの表示を行った。
            {
                // The wheel step is 1/200 of the range and never below 1, moved by step × Delta /
                // 120 / 2 with integer division. For example, range 1000 gives a step of 5, and
                // one notch down (Delta −120) advances 2 points.
                long hj = vgdndi_long[1] / 200;
                if (hj == 0)
                {
                    hj = 1;
                }
                if (e.Delta < 0)   //SmallIncrement　ChartDraw　下に回した場合
                {
                    vgdndi_long[0] = vgdndi_long[0] - (hj * e.Delta / 120 / 2);   //マイナス
                }
                if (e.Delta > 0)   //SmallDecrement  上に回した場合
                {
                    vgdndi_long[0] = vgdndi_long[0] - (hj * e.Delta / 120 / 2);   //プラス
                }
                // Clamps the point into the range and moves the thumb to match without waiting for
                // the paint.
                vgdndi_long[0] = (vgdndi_long[0] > vgdndi_long[1]) ? (vgdndi_long[1] - 1) : vgdndi_long[0];
                vgdndi_long[0] = (vgdndi_long[0] < 0) ? 0 : vgdndi_long[0];
                vScrollBar1.Value = DocSetScrVal(vgdndi_long[0], vgdndi_long[1]);
                this.Invalidate();  //このフォームを再描画
            }
        }

        //クリックイベント　マウスが押されたとき ここだけ使う
        private void ViewGrdNum_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking brings this child to the front first.
            if (mainWind.ActiveMdiChild != this)
            {
                this.Activate();
            }
            if ((mainWind.main_Getsffg(120) == 0) && (e.Button == MouseButtons.Left)) //左クリック
            {
                // Parent long 20 marks a pending link choice. Value 1 sets link bit 0x10000, which
                // a later Paint with code 11 uses to take its point from parent long 21.
                if (mainWind.GetDoc_Dlong(20) != 0)   //時間終端か始端から移動
                {
                    if (mainWind.GetDoc_Dlong(20) == 1)   //始端か終端か　＝1のとき終端
                    {
                        vgdndi_int[5] |= 0x10000;
                    }
                    mainWind.SetDoc_Dlong(20, 0);
                    vt1_textset();
                }
            }
        }
       
        //暑点について　
        private void ViewgriT_Matrix(System.Drawing.Graphics gw, int iwi,int ihi)
        {
            int i;
            int yw = 0;
            int yks, hw, ln;
            int dy = 10;     //列数
            int dan = 14;
            dy = (mainWind.Getma_racknu() * 9) + 1;  //文字列+区切り線乗数表示分
            yks = (int)(vgdndi_Mxp[dan + 1] + 0.5f) + iwi;  //行区切り線の長さのため、文字表示は行の始めから
            {
                // Horizontal lines stop at the last column edge, or earlier at the client width
                // minus the scroll bar.
                if (yks > m_vgdnCliS.Width - vScrollBar1.Width)
                {
                    yks = m_vgdnCliS.Width - vScrollBar1.Width;   //クライアント幅-スクロールバー幅
                }
                gw.DrawLine(pen, iwi, ihi, yks, ihi);  //区切り線　最初の横線
                for (i = 0; i <= dy; i++)   //
                {
                    hw = (int)(vgdndi_Mxp[1] + 0.5f) + iwi;  //縦横の線
                    ln = (i % 9);     // 文字行
                    // Lines at the top, above each title row (i%9 == 1) and above each first value
                    // row (i%9 == 2) span the full width. The others start at vgdndi_Mxp[1],
                    // leaving the rack-number strip open.
                    if ((i == 0) || (ln == 1) || (ln == 2))
                    {
                        hw = iwi;     //文字行の線（始端から描く）
                    }
                    yw = (int)((m_vgdnFHig * i) + 0.5f) + ihi;  //縦横の線
                    gw.DrawLine(pen, hw, yw, yks, yw);  //水平区切り線
                }
                yw = (int)((m_vgdnFHig * dy) + 0.5f) + ihi;
                // The outer left edge, the rack-number divider and the right edge run from the
                // top. The inner column edges vgdndi_Mxp[2]–[14] start one row down, leaving the
                // time row undivided.
                gw.DrawLine(pen, iwi, ihi, iwi, yw);  //垂直区切り線初端
                hw = (int)(vgdndi_Mxp[1] + 0.5f) + iwi;            //垂直区切り線
                gw.DrawLine(pen, hw, ihi, hw, yw);  //垂直区切り線ch前
                // The right edge is computed again without clipping, so that vertical line sits at
                // the last column even when the horizontal lines were cut short.
                yks = (int)(vgdndi_Mxp[dan + 1] + 0.5f) + iwi;  //
                gw.DrawLine(pen, yks, ihi, yks, yw);  //垂直区切り線
                hw = (int)(m_vgdnFHig + 0.5f) + ihi;
                for (i = 2; i < (dan + 1); i++)
                {
                    yks = (int)(vgdndi_Mxp[i] + 0.5f) + iwi;  //
                    gw.DrawLine(pen, yks, hw, yks, yw);  //垂直区切り線
                }
            }
        }

        //リサイズしたとき
        private void ViewGrdNum_Resize(object sender, System.EventArgs e)
        {
            // After bounds are restored, each resize records the new state in the low bits. The
            // previous state code moves into bits 8 and up; for example, maximized to normal gives
            // 0x200.
            if (m_vgdniflg == 2)     //初期化　完了
            {
                int sf = (vgdndi_int[14] & 0x0F);   //ウインドの元の状態を保存
                vgdndi_int[14] = 0;   //ウインドの状態を保存
                if (this.WindowState == FormWindowState.Maximized)
                {
                    vgdndi_int[14] = 2;   //
                }
                if (this.WindowState == FormWindowState.Minimized)
                {
                    vgdndi_int[14] = 1;   //
                }
                // Measures again and redraws only when painting is allowed, using the same gate as
                // Paint.
                if ((mainWind.main_Getsffg(120) == 0) || (m_vgdnReal != 0))
                {
                    m_vgdninif = -1;   //クライアントサイズを再計算
                    this.Invalidate();   //再描画
                }
                vgdndi_int[14] = (vgdndi_int[14] + (sf << 8));
            }
        }

        //サイズの変更および表示の有無が変更されたとき
        private void ViewGrdNum_VisibleChanged(object sender, System.EventArgs e)
        {
            // At stage 2 in the normal state, bounds are copied so FormClosing and the registry
            // get the latest values.
            if ((m_vgdniflg == 2) && (WindowState == FormWindowState.Normal))
            {
                vgdndi_int[10] = this.Top;   //10　上の位置
                vgdndi_int[11] = this.Left;   //11　左の位置
                vgdndi_int[12] = this.Width;   //12　幅
                vgdndi_int[13] = this.Height;   //13　高さ
            }
            // The first visibility change after construction applies the saved bounds and state,
            // then moves to stage 2. Masking with 3 drops the source code stored in bits 8 and up.
            if (m_vgdniflg == 1)
            {
                this.Top = vgdndi_int[10];   //10　上の位置
                this.Left = vgdndi_int[11];   //11　左の位置
                this.Width = vgdndi_int[12];   //12　幅
                this.Height = vgdndi_int[13];   //13　高さ
                vgdndi_int[14] &= 3;  //各サイズ
                if (vgdndi_int[14] == 1)
                {
                    WindowState = FormWindowState.Minimized;    //
                }
                else if (vgdndi_int[14] == 2)
                {
                    WindowState = FormWindowState.Maximized;   //
                }
                else
                {
                    WindowState = FormWindowState.Normal;
                }
                m_vgdninif = -1;   //クライアントサイズを再計算
                m_vgdniflg = 2;
                this.Invalidate();
            }
        }

        //イベント設定
        //ウインドが活性状態に
        private void ViewGrdNum_Activated(object sender, System.EventArgs e)
        {
            // Tells the parent which kind of child is active. The view toolbar is enabled only for
            // non-real-time views.
            mainWind.main_Setsffg(104, m_vgdnicun);     //アクティブチャイルド窓のタイプ
            if (m_vgdnReal == 0)
            {
                mainWind.toolBActivChek(1);    //ビューのツールバーを有効に
            }
        }

        //
        //マークジャンプ選択時
        private void gramjpItem_Click(object sender, System.EventArgs e)
        {
            if (mainWind.main_Getsffg(120) == 0)
            {
                // Jumps to the next mark; -1 (none found) leaves the view unchanged.
                long hj = mainWind.DocMaTiJamp(3);
                if (hj >= 0)
                {
                    vgdndi_long[0] = hj;
                    vScrollBar1.Value = DocSetScrVal(vgdndi_long[0], vgdndi_long[1]);  //スクロールバーの設定
                    this.Invalidate();   //再描画
                }
            }
        }

        //複数記録へジャンプ
        private void graMuJReJMenuI_Click(object sender, System.EventArgs e)
        {
            long hj = 0;
            if (mainWind.main_Getsffg(120) == 0)
            {
                // Same jump pattern as the mark jump, but with DocMaTiJamp(1).
                hj = mainWind.DocMaTiJamp(1);
                if (hj >= 0)
                {
                    vgdndi_long[0] = hj;
                    vScrollBar1.Value = DocSetScrVal(vgdndi_long[0], vgdndi_long[1]);  //スクロールバーの設定
                    this.Invalidate();   //再描画
                }
            }
        }

        //表示状態の設定ダイアログ
        private void gradchItem_Click(object sender, System.EventArgs e)
        {
            if (mainWind.main_Getsffg(120) == 0)
            {
                // Passing 0 lets the dialog path invalidate after settings change.
                numgricondit(0); //ダイアログが改選択で終了する。
            }
        }

        //表示状態の設定ダイアログ
        private void numgricondit(int ifg)
        {
            try
            {
                // The dialog gets copies of settings 0–8, the strings, the current point's time
                // and all 2560 limits; nothing changes here unless it returns OK.
                DispGrdNum dgrdnu = new DispGrdNum(mainWind, 1, m_vgdnReal, vgdndi_long[0]);
                int i;
                for (i = 0; i < 9; i++)
                {
                    dgrdnu.SetdgrdnuInt(i, vgdndi_int[i]);  //int　渡し
                }

                dgrdnu.SetdgrdnuStr(0, vgdndi_stri[0]);  //フォント名フォント名は検証して入れる。

                // String 1 is replaced by the time of the current point so the dialog opens at the
                // point shown.
                mainWind.FReadd(1, 0, vgdndi_long[0] * mainWind.GetDocm_Hint(3), 1, 0);
                dgrdnu.SetdgrdnuStr(1, mainWind.Doc_TimDob(vgdndi_long[0], mainWind.GetDocm_readdb(0), m_vgdnTimB, 0));     //表示位置に対応する時間

                for (i = 2; i < 7; i++)
                {
                    dgrdnu.SetdgrdnuStr(i, vgdndi_stri[i]);
                }
                for (i = 0; i < 2560; i++)
                {
                    dgrdnu.SetdgrdnDoub(i, vgdng_Alse[i]);  //double　渡し
                }
                dgrdnu.DGrdNumSet();
                dgrdnu.GrdNDispSet();

                if (dgrdnu.ShowDialog() == DialogResult.OK)
                {
                    // Copied back only when the dialog also reports 0 for item -1. vt1_initset
                    // then rebuilds everything, including the point from the returned string 1.
                    if (dgrdnu.GetdgrdnuDat(-1) == 0)
                    {
                        for (i = 0; i < 9; i++)
                        {
                            vgdndi_int[i] = dgrdnu.GetdgrdnuDat(i);
                        }
                        for (i = 0; i < 7; i++)
                        {
                            vgdndi_stri[i] = dgrdnu.GetdgrdnuStr(i);
                        }
                        for (i = 0; i < 2560; i++)
                        {
                            vgdng_Alse[i] = dgrdnu.GetdgrdnDoub(i);
                        }
                        vt1_initset();  //初期化
                        if (ifg == 0)
                        {
                            this.Invalidate();   //ダイアログが改選択で終了する。
                        }
                    }
                }
                dgrdnu.Dispose();
            }
            catch (Exception exc)
            {
                // Any failure while building or reading the dialog ends in a message box, and the
                // view keeps its old settings.
                MessageBox.Show("Error2201: " + exc.Message);
            }
        }

        //カーソールで呼んだメニューの表示
        private void contextMenuStrip1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // The menu items are hidden while flag 120 is set or in real-time views, matching the
            // gates on the handlers they call.
            if ((mainWind.main_Getsffg(120) != 0) || (m_vgdnReal != 0))    //分析にファイルをコピー中
            {
                grdnummenI1.Visible = false;
                grdnummenI2.Visible = false;
                return;
            }
            grdnummenI1.Visible = true;
            grdnummenI2.Visible = true;
        }

        //コンテクストメニュー：「表示条件の変更」
        private void grdnummenI1_Click(object sender, System.EventArgs e)
        {
            numgricondit(0);
        }

        //「フォントの設定」
        private void grdnummenI2_Click(object sender, System.EventArgs e)
        {
            fontDialog1.ScriptsOnly = true;   //アジアフォント以外
            fontDialog1.AllowVerticalFonts = false;	 //vertical内の入力を禁止
            fontDialog1.AllowScriptChange = false;	 //他のアジア言語文字の組み合わせ停止
            fontDialog1.ShowEffects = false;		//効果のチェックボックスを表示しますか否か
            // Fixed pitch matters because column edges are measured on the title line only. Value
            // lines line up with them only when every character has the same width.
            fontDialog1.FixedPitchOnly = true;		//モノスペースフォントのみ選択<-MSGothicのみは廃止。FixedPitchOnly
            fontDialog1.Font = m_vgdnFont;         //生成時もしくは-1のときに呼び出されたフォント
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                // Size is stored in tenths and rounded half away from zero. For example, 9.75
                // gives 98.
                int ku = (int)DocFloatAd(fontDialog1.Font.Size * 10.0f);  //書式設定オブジェクト Font  //MSSerif だと1.7位
                RegistryCon.SetRegData("DGrdNL8N", "FontSize", ku);   //レジストリへ
                vgdndi_stri[0] = fontDialog1.Font.Name;
                RegistryCon.SetRegData("DGrdNL8N", "FontName", vgdndi_stri[0]);   //レジストリへ
                // Keeps the link bits 16–19 of setting 5 and replaces the low part with the new
                // size. For example, 0x1005A becomes 0x10062.
                vgdndi_int[5] &= 0xF0000;
                vgdndi_int[5] += ku;
                vt1_initfon();
                m_vgdninif = -1;   //クライアントサイズを再計算
                this.Invalidate();  //このフォームを再描画
            }
        }

        //double値を四捨五入するため符号に合わせて0.5を加減する
        private double DocFloatAd(double fda)
        {
            // Adding or subtracting 0.5 by sign makes a later integer cast round half away from
            // zero: 2.5 becomes 3 and −2.5 becomes −3.
            if (fda >= 0)
            {
                fda += 0.5;
            }
            else
            {
                fda -= 0.5;
            }
            return fda;
        }

        //「印刷(&P)...」
        private void menuFPrit_Click(object sender, System.EventArgs e)
        {
            // Print uses this view's page settings with the parent's shared printer settings,
            // limited to page 1 because the grid is one page.
            printDocument1.DefaultPageSettings = pPrintSet;
            printDocument1.PrinterSettings = mainWind.maiprnset;
            printDialog1.Document = printDocument1;
            m_vgdnPrVF = 0;
            printDialog1.AllowSomePages = false;
            mainWind.maiprnset.MinimumPage = 1;
            mainWind.maiprnset.MaximumPage = 1;
            mainWind.maiprnset.FromPage = 1;      //MinimumPage Maximum に収まる値
            mainWind.maiprnset.ToPage = 1;
            printDialog1.PrinterSettings = mainWind.maiprnset;   //プリンタの詳細
            DialogResult result = printDialog1.ShowDialog();  //ファイルを印刷するプリンタを指定するため、
            if (result == DialogResult.OK)
            {
                printDocument1.DocumentName = this.Text;
                printDocument1.Print();
            }
            printDialog1.Dispose();
        }

        //「ページ設定(&U)...」
        private void menuF1Prin_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens with the current settings and margins. On OK the margins pass through the
                // parent's DocMargToMiri before being kept, and FormClosing packs them.
                pageSetupDialog1.PageSettings = pPrintSet;  //PageSettings　初期値を現在の詳細設定をもとに
                pageSetupDialog1.PageSettings.Margins = vgdmarg;   //現在の余白位置
                pageSetupDialog1.PrinterSettings = mainWind.maiprnset;   //プリンタの詳細
                if (pageSetupDialog1.ShowDialog() == DialogResult.OK)  //プリンタ取り出し中は不可能なため、ハングアップは防がれる。
                {
                    vgdmarg = mainWind.DocMargToMiri(pageSetupDialog1.PageSettings.Margins);   //現在の余白位置を保存
                    mainWind.maiprnset = pageSetupDialog1.PrinterSettings;
                    pPrintSet = pageSetupDialog1.PageSettings;
                }
            }
            catch (Exception ba)
            {
                MessageBox.Show("Error2202: " + ba.Message);

            }
        }


        //「印刷プレビュー(&V)」
        private void menuFPriPreI_Click(object sender, System.EventArgs e)
        {
            //キャスト不要　PrintPreviewDialog     　あなたが指定したドキュメントの印刷を試みる、ダイアログボックスを表示　
            System.Windows.Forms.PrintPreviewDialog pp = new System.Windows.Forms.PrintPreviewDialog();
            // Preview uses the same page and printer settings as printing, and marks m_vgdnPrVF as
            // 1.
            printDocument1.DefaultPageSettings = pPrintSet;
            printDocument1.PrinterSettings = mainWind.maiprnset;
            pp.Document = printDocument1;
            m_vgdnPrVF = 1;
            printDocument1.PrinterSettings.MinimumPage = 1;
            printDocument1.PrinterSettings.MaximumPage = 1;
            pp.ShowDialog();
            // Preview drew with page sizes, so the screen view must measure again.
            m_vgdninif = -1;
            this.Invalidate();  //このフォームを再描画   
        }

         
        //印刷時
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Graphics gw = e.Graphics;

            // The title uses a fixed 9.8 font; the grid keeps the view's own font.
            Font fnt = new Font("ＭＳ ゴシック", 9.8f);
            //まず、印刷に向きを考慮して余白位置を計算
            gw.TranslateTransform(vgdmarg.Left / 2.54f, vgdmarg.Top / 2.54f);  //左上相対座標を移しておく
            string sw = this.Text;
            gw.DrawString(sw, fnt, bbrush, 10.0f, 0.0f); //文字列を表示
            // Draws the grid 20 units below the title with ifg 1, which measures with paper sizes
            // and leaves the same 20-unit gap in the height.
            ViewgriT_CalmxLi(vgdndi_long[0], 1, gw, m_vgdnFont, 0, 20);
            gw.ResetTransform();
            fnt.Dispose(); 
        }

        //印刷の初期化
        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //最初のページ抽出時と終了時
            if (m_vgdnPrVF >= 1)
            {
                m_vgdnPrVF++;     //2
            }
        }

        //印刷終端　ContextMenuStripから設定すると動作しない。
        private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // When printing was started by Paint command 16, Paint already sets up the screen
            // redraw; otherwise it is requested here.
            if (mainWind.main_Getsffg(116) == 0)
            {
                m_vgdninif = -1;   //クライアントサイズを再計算
                this.Invalidate();   //再描画
            }
        }

        //リアルタイム表示でキー操作　Bキー　ビープ音選択
        private void ViewGrdNum_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (m_vgdnReal != 0)
            {
                // Beeping toggles only in real-time mode and only when bit 0x2000 of setting 8
                // allows it.
                if ((e.KeyValue == 66) || (e.KeyValue == 16))  //B キー
                {
                    if ((vgdndi_int[8] & 0x2000) != 0)   //ビープ音を取りうるか
                    {
                        if (m_vgdnbefg != 0)
                        {
                            m_vgdnbefg = 0;
                        }
                        else
                        {
                            m_vgdnbefg = 0x2000;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Releases the designer-created components before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)         //
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //デザイナのサポートに必要なメソッドです。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuF1Prin = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFPriPreI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFPrit = new System.Windows.Forms.ToolStripMenuItem();
            this.grafItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gramjpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graMuJReJMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.gradchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdnummenI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grdnummenI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.grafItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(793, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // menuItem1
            // 
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuF1Prin,
            this.menuFPriPreI,
            this.menuFPrit});
            this.menuItem1.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItem1.MergeIndex = 0;
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(70, 20);
            this.menuItem1.Text = "ファイル(&F)";
            // 
            // menuF1Prin
            // 
            this.menuF1Prin.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuF1Prin.MergeIndex = 4;
            this.menuF1Prin.Name = "menuF1Prin";
            this.menuF1Prin.Size = new System.Drawing.Size(160, 22);
            this.menuF1Prin.Text = "ページ設定(&U)...";
            this.menuF1Prin.Click += new System.EventHandler(this.menuF1Prin_Click);
            // 
            // menuFPriPreI
            // 
            this.menuFPriPreI.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPriPreI.MergeIndex = 5;
            this.menuFPriPreI.Name = "menuFPriPreI";
            this.menuFPriPreI.Size = new System.Drawing.Size(160, 22);
            this.menuFPriPreI.Text = "印刷プレビュー(&V)";
            this.menuFPriPreI.Click += new System.EventHandler(this.menuFPriPreI_Click);
            // 
            // menuFPrit
            // 
            this.menuFPrit.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPrit.MergeIndex = 6;
            this.menuFPrit.Name = "menuFPrit";
            this.menuFPrit.Size = new System.Drawing.Size(160, 22);
            this.menuFPrit.Text = "印刷(&P)...";
            this.menuFPrit.Click += new System.EventHandler(this.menuFPrit_Click);
            // 
            // grafItem
            // 
            this.grafItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gramjpItem,
            this.graMuJReJMenuI,
            this.gradchItem});
            this.grafItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.grafItem.MergeIndex = 3;
            this.grafItem.Name = "grafItem";
            this.grafItem.Size = new System.Drawing.Size(123, 20);
            this.grafItem.Text = "数値／グラフ表示(&D)";
            // 
            // gramjpItem
            // 
            this.gramjpItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.gramjpItem.MergeIndex = 1;
            this.gramjpItem.Name = "gramjpItem";
            this.gramjpItem.Size = new System.Drawing.Size(198, 22);
            this.gramjpItem.Text = "マークジャンプ(&M)...";
            this.gramjpItem.Click += new System.EventHandler(this.gramjpItem_Click);
            // 
            // graMuJReJMenuI
            // 
            this.graMuJReJMenuI.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.graMuJReJMenuI.MergeIndex = 2;
            this.graMuJReJMenuI.Name = "graMuJReJMenuI";
            this.graMuJReJMenuI.Size = new System.Drawing.Size(198, 22);
            this.graMuJReJMenuI.Text = "複数記録へジャンプ(&T)...";
            this.graMuJReJMenuI.Click += new System.EventHandler(this.graMuJReJMenuI_Click);
            // 
            // gradchItem
            // 
            this.gradchItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
            this.gradchItem.MergeIndex = 13;
            this.gradchItem.Name = "gradchItem";
            this.gradchItem.Size = new System.Drawing.Size(198, 22);
            this.gradchItem.Text = "表示条件の変更(&H)...";
            this.gradchItem.Click += new System.EventHandler(this.gradchItem_Click);
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.grdnummenI1,
            this.grdnummenI2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(157, 48);
            this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
            // 
            // grdnummenI1
            // 
            this.grdnummenI1.Name = "grdnummenI1";
            this.grdnummenI1.Size = new System.Drawing.Size(156, 22);
            this.grdnummenI1.Text = "表示条件の変更";
            this.grdnummenI1.Click += new System.EventHandler(this.grdnummenI1_Click);
            // 
            // grdnummenI2
            // 
            this.grdnummenI2.Name = "grdnummenI2";
            this.grdnummenI2.Size = new System.Drawing.Size(156, 22);
            this.grdnummenI2.Text = "フォントの設定";
            this.grdnummenI2.Click += new System.EventHandler(this.grdnummenI2_Click);
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(776, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 413);
            this.vScrollBar1.TabIndex = 2;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ViewGrdNum
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(793, 413);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ViewGrdNum";
            this.ShowInTaskbar = false;
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewGrdNum_Paint);
            this.Activated += new System.EventHandler(this.ViewGrdNum_Activated);
            this.VisibleChanged += new System.EventHandler(this.ViewGrdNum_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewGrdNum_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewGrdNum_FormClosing);
            this.Resize += new System.EventHandler(this.ViewGrdNum_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewGrdNum_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    } //クラスの終わり  
}  //名前空間の終わりデータ
