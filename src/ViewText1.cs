/*
 * Shows the records of a data file as a scrolling text table in an MDI child window, with optional
 * position and time columns and one column per channel; it can also print the table and overwrite
 * single values. The constructor copies packed settings from the parent into vt1dis_int and
 * vt1dis_stri, vt1_initset decodes them, and FormClosing packs them back. Each repaint goes
 * through ViewText1_CalmxLi, which rebuilds the header text and column edges (ViewText1_DrowS)
 * when asked, then builds the data rows (ViewText1_Drow), draws both and overlays the grid
 * (ViewText1_Matrix). Scrolling, the wheel, mark jumps and the keyboard move the top record
 * vt1dis_long[0] and invalidate, and most handlers act only while the parent's flag 120 is zero.
 * Printing reuses the same drawing path with paper sizes instead of the client size, so the screen
 * layout is rebuilt after printing and preview.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LT_8N1
{
	/// <summary>
	/// Layout state lives in fields shared by the paint, input and print handlers, so a handler
	/// that changes the top record, the first channel or the layout must invalidate, and must set
	/// m_viewinif to -1 when the header changes, for the next paint to pick it up.
	/// </summary>
	public class ViewText1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Every data read, data write, shared flag and stored setting goes through this parent.
		/// </summary>
		private LT_8N1Parent mainWind;    // 親ウインドウ

		private ToolStripMenuItem numconmenI1;
		private ToolStripMenuItem numconmenI2;

		private PrintDialog printDialog1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuItem1;
        private ToolStripMenuItem grafItem;
        private ToolStripMenuItem gramjpItem;
        private ToolStripMenuItem gradchItem;
        private ToolStripMenuItem vtx1menuI04;
        private ToolStripMenuItem menuFPriPreI;
        private ToolStripMenuItem menuFPrit;
        private ToolStripMenuItem menuF1Prin;
        private VScrollBar vScrollBar1;
        private HScrollBar hScrollBar1;
        private Brush brush;
        private Brush dbrush;
        private Pen pen;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private ContextMenuStrip contextMenuStrip1;
        private FontDialog fontDialog1;
        private PageSetupDialog pageSetupDialog1;
        private ToolStripMenuItem graMuJReJMenuI;

        private System.Drawing.Printing.PageSettings pPrintSet = new System.Drawing.Printing.PageSettings();
        // 印刷設定用構造体
        private System.Drawing.Printing.Margins vt1marg = new System.Drawing.Printing.Margins(250, 200, 150, 100);
        // 印刷余白設定用構造体
        private int[] vt1dis_int = new int[48];    // 表示情報用格納配列
        /// <summary>
        /// Slot 0 is the font name, slot 1 the channel selection string passed to DocSetInMaCh and
        /// DocSetIndIn, and slot 2 a time string used to find the start record when settings are
        /// applied.
        /// </summary>
        private string[] vt1dis_stri = new string[4];    // 表示情報用格納配列
        /// <summary>
        /// [0] is the record shown on the first data row, kept between 0 and [1] minus half a
        /// screen; [1] is the record count from the parent, or 1000 when the parent reports fewer
        /// than two.
        /// </summary>
        private long[] vt1dis_long = new long[2];   // 表示情報用格納配列
        /// <summary>
        /// Per-row flags for the rows being built; bit 61 means a mark falls on that row and its
        /// position text starts with M. The 304 slots cover the 299-row cap plus the inclusive
        /// clear loop.
        /// </summary>
        private long[] vt1dis_ltmp = new long[304]; // 表示用作業用配列
        /// <summary>
        /// Right edge x of each column, measured from the growing header text; [0] is 0, so column
        /// k lies between [k-1] and [k].
        /// </summary>
        private float[] vt1dis_Mxp = new float[1056]; // 1056 位置情報配列ｘ
        /// <summary>
        /// Slots 1 to 1023 hold the data index of each channel slot, -1 when it is skipped, or a
        /// value above 1000 for the averaged column; the slot plus 1024 packs the GetKisuNum value
        /// in the low 16 bits and the GetTempVolt result from bit 16 up.
        /// </summary>
        private int[] vt1dis_iod = new int[2112];   // 位置中身情報配列
        /// <summary>
        /// Two header lines, column names ending in CRLF and then the unit line; rebuilt only when
        /// ViewText1_DrowS runs.
        /// </summary>
        private System.Text.StringBuilder vt1dis_stda = new System.Text.StringBuilder();    // 項目文字列用 
        /// <summary>
        /// Data rows, rebuilt on every draw by inserting column by column; rows are joined with
        /// CRLF and each cell ends with a space.
        /// </summary>
        private System.Text.StringBuilder vt1dis_stdb = new System.Text.StringBuilder();   // 文字列数値表示用
        /// <summary>
        /// Characters typed while a cell is selected in measuring mode; cleared whenever the cell
        /// moves or the mode ends.
        /// </summary>
        private System.Text.StringBuilder vt1dis_stdc = new System.Text.StringBuilder();

        /// <summary>
        /// Number shown at the start of the window title.
        /// </summary>
        private int m_viewitem;   // 自分のビューに設定された値
		/// <summary>
		/// Index of this view's shared flag in the parent; Paint reads and resets it, and Activated
		/// publishes it as flag 104.
		/// </summary>
		private int m_viewicun;   // 自分のビューに設定された値
		private int m_viewiflg;   // フォーム状態フラグ-1=?、0=初期化中,1=初期化後,2=サイズ変更中,3=終了中
		private int m_viewmflg;   // タテ計測、マウス押下フラグ -1=初期化中,0=なし,1=押下中,2=slideshow中
		/// <summary>
		/// Low four bits of vt1dis_int[0]; it also selects the time column width in ViewText1_DrowS
		/// and is passed to Doc_TimDob.
		/// </summary>
		private int m_viewTimB;   // Doc_TimDob(表示上の時刻の基準 ０＝相対時刻０、１＝ｄｌｏｎｇ指定
        /// <summary>
        /// Bits 8 to 15 of vt1dis_int[0]; the page length in records for printing and page counts.
        /// </summary>
        private int m_viewLipP;   // 表示のときの一頁のライン数
        /// <summary>
        /// Number of channel slots, plus one when an averaged column is added, capped at 1000.
        /// </summary>
        private int m_viewmxCh;   // publicinit__disnumS()で設定された File chs::
		/// <summary>
		/// Rows in the current layout including the two header rows; kept between 3 and 299.
		/// </summary>
		private int m_viewmxLi;   // Form1_Paintのなかで設定 表示できるライン数、値は
		/// <summary>
		/// Also the count of filled entries in vt1dis_Mxp, starting at 1 for the left edge.
		/// </summary>
		private int m_viewMpCu;   // 表示項目が何個あるか 
		/// <summary>
		/// Channels found in the last header rebuild, at least 1; scales the horizontal scroll bar.
		/// </summary>
		private int m_viewChnu;   // ch数（平均対応で予備ｃｈを持っているため （Doc_iod
        /// <summary>
        /// Position of the first shown slot vt1dis_int[9] among the found channels; the horizontal
        /// thumb is this times 450 over m_viewChnu.
        /// </summary>
        private int m_viewHscn;   // 表示の最初のｃｈ番号（実際のｃｈ数ではない
		/// <summary>
		/// Index in vt1dis_Mxp of the first data column's right edge; the position and time columns
		/// before it cannot be selected for editing.
		/// </summary>
		private int m_viewMinC;   // 表示項目は最低何個であるか 
        /// <summary>
        /// Column of the selected cell, as the index of its right edge in vt1dis_Mxp.
        /// </summary>
        private int m_viewmXpo;   // 表示位置ｘ
        /// <summary>
        /// Row of the selected cell counted from the top of the table, so data rows start at 2.
        /// </summary>
        private int m_viewmYpo;   // 表示位置ｙ
        /// <summary>
        /// Channel columns that fit at the last header rebuild; also the cell count used to step
        /// through each row of vt1dis_stdb.
        /// </summary>
        private int m_viewDiCn;   // 表示するｃｈ数
        /// <summary>
        /// Mark index from the last DocMakSearM call, passed back as the start of the next search;
        /// a negative value starts from 0.
        /// </summary>
        private int m_viewMrkn;   // マーク番号
        /// <summary>
        /// Passed as the layout flag to ViewText1_CalmxLi: -1 makes the next paint rebuild the
        /// header and column edges from the client size, 0 refreshes only the data rows.
        /// </summary>
        private int m_viewinif;   // -1=初期のｓｔｒ作成、0=変更のｓｔｒみ
        /// <summary>
        /// -1 prints the current window as one page, 0 prints a chosen page range, and 1 and above
        /// belong to print preview and are stepped in BeginPrint.
        /// </summary>
        private int m_viewPrVF;   // 印刷関係 -1=東も西も使わない 0=普通の印刷 
        /// <summary>
        /// Next page to print; advanced after every page.
        /// </summary>
        private int m_viewPrSP;  // 印刷始ページ
        /// <summary>
        /// Last page to print; more pages follow while it is at least m_viewPrSP.
        /// </summary>
        private int m_viewPrPa;  // 印刷終りページ
        /// <summary>
        /// 1 when the last channel slot is the averaged column.
        /// </summary>
        private int m_viewAver;  // AVE付加
        /// <summary>
        /// Subtracted when turning a data index into an offset in the read buffer.
        /// </summary>
        private int m_viewdano;  // data_mdat newのﾃﾞﾌｫﾙﾄ
        /// <summary>
        /// Row height of the font; every row y and every mouse row is derived from it.
        /// </summary>
        private float m_viewFHig; // 文字の高さ
        private Font m_viewFont;
        /// <summary>
        /// Size the layout is built for: the client size on screen, or the paper size minus margins
        /// when printing.
        /// </summary>
        private Size m_viewCliS;    // 表示等は三種類
        /// <summary>
        /// Format string for temperature cells built from the low byte of vt1dis_int[2].
        /// </summary>
        private string m_viewmojt;  // ｍｏｊｉｔ ｔｅｍｐ
        /// <summary>
        /// Format string for voltage cells built from the second byte of vt1dis_int[2].
        /// </summary>
        private string m_viewmojv;  // ｍｏｊｉｔ ｖｏｌｔ

        protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the hidden menu strip whose items merge into the parent's menus by MergeIndex,
		/// the context menu, the dialogs and both scroll bars, and wires every event handler the
		/// form uses.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vtx1menuI04 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFPriPreI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFPrit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuF1Prin = new System.Windows.Forms.ToolStripMenuItem();
            this.grafItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gramjpItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graMuJReJMenuI = new System.Windows.Forms.ToolStripMenuItem();
            this.gradchItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.numconmenI1 = new System.Windows.Forms.ToolStripMenuItem();
            this.numconmenI2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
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
            this.menuStrip1.Size = new System.Drawing.Size(825, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // menuItem1
            // 
            this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vtx1menuI04,
            this.menuFPriPreI,
            this.menuFPrit,
            this.menuF1Prin});
            this.menuItem1.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.menuItem1.MergeIndex = 0;
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Size = new System.Drawing.Size(70, 20);
            this.menuItem1.Text = "ファイル(&F)";
            // 
            // vtx1menuI04
            // 
            this.vtx1menuI04.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.vtx1menuI04.MergeIndex = 4;
            this.vtx1menuI04.Name = "vtx1menuI04";
            this.vtx1menuI04.Size = new System.Drawing.Size(171, 22);
            this.vtx1menuI04.Text = "ページ設定(&U)...";
            this.vtx1menuI04.Click += new System.EventHandler(this.vtx1menuI04_Click);
            // 
            // menuFPriPreI
            // 
            this.menuFPriPreI.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPriPreI.MergeIndex = 5;
            this.menuFPriPreI.Name = "menuFPriPreI";
            this.menuFPriPreI.Size = new System.Drawing.Size(171, 22);
            this.menuFPriPreI.Text = "印刷プレビュー(&V)";
            this.menuFPriPreI.Click += new System.EventHandler(this.menuFPriPreI_Click);
            // 
            // menuFPrit
            // 
            this.menuFPrit.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuFPrit.MergeIndex = 6;
            this.menuFPrit.Name = "menuFPrit";
            this.menuFPrit.Size = new System.Drawing.Size(171, 22);
            this.menuFPrit.Text = "印刷(&P)...";
            this.menuFPrit.Click += new System.EventHandler(this.menuFPrit_Click);
            // 
            // menuF1Prin
            // 
            this.menuF1Prin.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.menuF1Prin.MergeIndex = 7;
            this.menuF1Prin.Name = "menuF1Prin";
            this.menuF1Prin.Size = new System.Drawing.Size(171, 22);
            this.menuF1Prin.Text = "１ページ印刷(&O)...";
            this.menuF1Prin.Click += new System.EventHandler(this.menuF1Prin_Click);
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
            // vScrollBar1
            // 
            this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBar1.Location = new System.Drawing.Point(808, 0);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 413);
            this.vScrollBar1.TabIndex = 1;
            this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBar1.Location = new System.Drawing.Point(0, 396);
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(808, 17);
            this.hScrollBar1.TabIndex = 2;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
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
            this.numconmenI1,
            this.numconmenI2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(157, 48);
            this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
            // 
            // numconmenI1
            // 
            this.numconmenI1.Name = "numconmenI1";
            this.numconmenI1.Size = new System.Drawing.Size(156, 22);
            this.numconmenI1.Text = "表示条件の変更";
            this.numconmenI1.Click += new System.EventHandler(this.numconmenI1_Click);
            // 
            // numconmenI2
            // 
            this.numconmenI2.Name = "numconmenI2";
            this.numconmenI2.Size = new System.Drawing.Size(156, 22);
            this.numconmenI2.Text = "フォントの設定";
            this.numconmenI2.Click += new System.EventHandler(this.numconmenI2_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.UseEXDialog = true;
            // 
            // ViewText1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(825, 413);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.hScrollBar1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ViewText1";
            this.ShowInTaskbar = false;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ViewText1_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewText1_Paint);
            this.Activated += new System.EventHandler(this.ViewText1_Activated);
            this.VisibleChanged += new System.EventHandler(this.ViewText1_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewText1_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewText1_FormClosing);
            this.Resize += new System.EventHandler(this.ViewText1_Resize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewText1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		/// <summary>
		/// Settings are copied and decoded before the scroll bars are set up, since the vertical
		/// thumb is later derived from the decoded record count.
		/// </summary>
		public ViewText1(LT_8N1Parent mainWin, int item, int icun)
		{
            // フォームのコンストラクタを構築
            InitializeComponent();

            MdiParent = mainWin; // 親をセット
            mainWind = mainWin;   // 検索用に自分を記録
            m_viewitem = item;    // 自分のビューに設定された値
			m_viewicun = icun;    // 自分のビューに設定された値
			int i;
			// Only the first 15 packed settings come from the parent here; slots 21 to 36 are
			// refilled on each header rebuild and slot 40 is computed there.
			for (i = 0; i < 15; i++) vt1dis_int[i] = mainWind.GetDoc_Dint(i);
			for (i = 0; i < 3; i++) vt1dis_stri[i] = mainWind.GetDoc_Dstr(i);
			m_viewdano = mainWind.main_GetMindnu(); 

            // State 1 makes the first VisibleChanged restore the saved window bounds.
            m_viewiflg = 1;       // フォーム状態フラグ-1=?、0=初期化中,1=初期化後,2=サイズ変更中,3=終了中
			brush = new SolidBrush(System.Drawing.Color.Black);           // 黒い筆		
			dbrush = new SolidBrush(System.Drawing.Color.DarkGray);           // 黒い筆		
			pen = new Pen(System.Drawing.Color.Black);                               // 黒い鉛筆		
			vt1_initfon();
			vt1_initset();

			// The vertical thumb is driven on a 0 to 999 scale by DocSetScrVal.
			vScrollBar1.Maximum = 1000;
			vScrollBar1.Value = 0;
			vScrollBar1.LargeChange = 50;
			vScrollBar1.SmallChange = 2;

			// The horizontal thumb is driven on a 0 to 450 scale from the first shown channel.
			hScrollBar1.Maximum = 500;
			hScrollBar1.LargeChange = 50;
			hScrollBar1.SmallChange = 2;

			m_viewmflg = 0;     //縦のｶｰｿﾙ表示
			this.KeyPreview = true;
			if (mainWind.GetDoc_ArrayC(1) < 3) graMuJReJMenuI.Enabled = false;
        }

		/// <summary>
		/// Bits 16 to 19 of vt1dis_int[5] select the title suffix: the file name when all are zero,
		/// a fixed link text otherwise. MouseDown can set bit 16 and Paint can clear these bits,
		/// and both call this again.
		/// </summary>
		private void vt1_textset()
		{
			this.Text =m_viewitem.ToString() + ":数値の表示: ";
			int ixms = vt1dis_int[5] & 0b00000000000011110000000000000000;
			if (ixms == 0) this.Text +=(mainWind.GetDocm_FileNa());
			else this.Text += ("リンク先 **********************");
		}
	
		/// <summary>
		/// The font size is stored in the low 12 bits of vt1dis_int[5] in tenths of a point; a
		/// value outside 30 to 1000 falls back to 90, so 105 gives 10.5 pt and 0 gives 9 pt. A name
		/// shorter than three characters is replaced by a default name.
		/// </summary>
		private void vt1_initfon()
		{
			if (vt1dis_stri[0].Length < 3) vt1dis_stri[0]="ＭＳ ゴシック";
			int iw=(vt1dis_int[5] & 0b00000000000000000000111111111111);
			if (iw<30 || iw>1000) iw=90;
			m_viewFont = new Font(vt1dis_stri[0], iw/10.0f);
		}

		/// <summary>
		/// Runs again after the settings dialog, so each run resets the averaged-column flag and
		/// forces a header rebuild.
		/// </summary>
		private void vt1_initset()
		{
			vt1_textset();
			m_viewTimB = vt1dis_int[0] & 0b1111;
			m_viewLipP = (vt1dis_int[0] & 0b1111111100000000) >> 8;
			vt1dis_long[1] = (long)mainWind.GetDocm_Hlong(0);
			if (vt1dis_long[1] < 2) vt1dis_long[1] = 1000;
			// The start record is looked up from the time string in vt1dis_stri[2], with the
			// current top record also passed; a negative result becomes 0.
			vt1dis_long[0] = (long)mainWind.DocGetDisPoi
				(vt1dis_stri[2], m_viewTimB, vt1dis_long[0]);
			if (vt1dis_long[0] < 0) vt1dis_long[0] = 0;

			int iw;
			m_viewinif = -1;
			m_viewAver = 0;
			// 表示チャネル最大数
			m_viewmxCh = mainWind.DocSetInMaCh(vt1dis_stri[1]);
			// Bit 2 of vt1dis_int[3] adds an extra channel slot for the averaged column, but only
			// when the parent's array 5 count is positive.
			if ((vt1dis_int[3] & 0b00000000000000000000000000000100) != 0 && mainWind.GetDoc_ArrayC(5)>0)
			{
				m_viewmxCh++;
				m_viewAver = 1;
			}
			// The cap keeps channel slots inside the first 1024 entries of vt1dis_iod. The first
			// shown slot is then clamped to 1 through m_viewmxCh-1, and with a single slot it ends
			// at 1.
			if (m_viewmxCh > 1000) m_viewmxCh = 1000;
			if (vt1dis_int[9] >= m_viewmxCh) vt1dis_int[9] = m_viewmxCh-1;
			if (vt1dis_int[9] < 1) vt1dis_int[9] = 1;

			iw = (vt1dis_int[2] & 0b00000000000000000000000011111111);
			// If the low byte is 2, the temperature format becomes {0:F2}, so 23.456 shows as
			// 23.46.
			m_viewmojt = "{0:F" + iw + "}";
			iw = (vt1dis_int[2] & 0b00000000000000001111111100000000) >> 8;
			m_viewmojv = "{0:F" + iw + "}";

			// Margins are packed two per int, 15 bits each, with bit 15 of vt1dis_int[6] as the
			// landscape flag; FormClosing packs them the same way.
			vt1marg.Top = (vt1dis_int[6] & 0b0111111111111111);
			vt1marg.Bottom = (vt1dis_int[6] & 0b01111111111111110000000000000000) >> 16;
			vt1marg.Left = (vt1dis_int[7] & 0b0111111111111111);
			vt1marg.Right = (vt1dis_int[7] & 0b01111111111111110000000000000000) >> 16;
			if ((vt1dis_int[6] & 0b1000000000000000)> 0)
				pPrintSet.Landscape = true; 
		}

        /// <summary>
        /// Writes the view's state back to the parent: window state in slot 14 (0 normal, 1
        /// minimized, 2 maximized), bounds only in the normal state so they keep the last normal
        /// size, and the packed margins.
        /// </summary>
        private void ViewText1_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_viewiflg = 3;      // フォーム状態フラグ-1=?、0=初期化中,1=初期化後,2=サイズ変更中,3=終了中
			vt1dis_int[14] = 0;
			if (this.WindowState == FormWindowState.Maximized) vt1dis_int[14] = 2;
			if (this.WindowState == FormWindowState.Minimized) vt1dis_int[14] = 1;
			if (vt1dis_int[14] == 0)
			{
				vt1dis_int[10] = this.Top;
				vt1dis_int[11] = this.Left;
				vt1dis_int[12] = this.Width;
				vt1dis_int[13] = this.Height;
			}
			vt1dis_int[6] = (vt1marg.Top + (vt1marg.Bottom << 16));
			vt1dis_int[7] = vt1marg.Left + (vt1marg.Right << 16);
			if (pPrintSet.Landscape) vt1dis_int[6] |= 0b1000000000000000;
			for (int i = 0; i < 15; i++) mainWind.SetDoc_Dint(i, vt1dis_int[i]);
			mainWind.SetDoc_Dstr(0, vt1dis_stri[0]);
			mainWind.SetDoc_Dstr(1, vt1dis_stri[1]);
			// Reads only the top record so its time becomes the string in slot 2, from which
			// vt1_initset finds the start record when the view is next opened.
			mainWind.FReadd(1, 0, vt1dis_long[0] * mainWind.GetDocm_Hint(3), 1, 0); // 必要な場所を読む
			mainWind.SetDoc_Dstr(2, mainWind.Doc_TimDob(vt1dis_long[0], mainWind.GetDocm_readdb(0), m_viewTimB, 0));
			mainWind.DocdispWrit(m_viewitem, 1, 0);
			mainWind.toolBActivChek(0);
		}


		/// <summary>
		/// First handles one pending request code from parent flag 116 and clears it: 1 or 2 jump
		/// to a mark, 3 opens the settings dialog, and 16 prints the current window as one page.
		/// Without a request it redraws, unless this view's own flag reads 1.
		/// </summary>
		private void ViewText1_Paint (object sender, PaintEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中マーク番号
			{
				Graphics grfx;                                 // フォームのグラフィックスデバイス生成
				int imsg = mainWind.main_Getsffg(116);
				int iw=0;
				int ichk;
				int icun=mainWind.main_Getsffg(m_viewicun);
				if (imsg > 0)
				{
					grfx = e.Graphics;
					long lwt=0;
					mainWind.main_Setsffg(116, 0);
					if (imsg == 1 || imsg == 2)
					{           // マークジャンプ
						if (imsg == 1) lwt = mainWind.DocMaTiJamp(1);
						else lwt = mainWind.DocMaTiJamp(3);
						if (lwt >= 0) vt1dis_long[0] = lwt;
						iw = 1;
					}
					if (imsg == 3)
					{
						numcondition(1);
						iw = 1;
					}
					if (imsg==16)
					{
						 text1_1pagprint();      // 現在ページのみの印刷
						 printDocument1.DocumentName = this.Text;
    					 printDocument1.Print();	      // 印刷を実行	
						 // Printing built the layout from the paper size, so -1 makes the
						 // following draw rebuild it from the client size.
						 m_viewinif = -1;
						 iw = 1;
					}
					if (iw == 1) ViewText1_CalmxLi
						(vt1dis_long[0], m_viewinif, grfx, m_viewFont,1,1);
					m_viewinif = 0;
                }
   
				if (icun != 1 && imsg == 0)
				{
					mainWind.main_Setsffg(m_viewicun, 0);
					ichk = vt1dis_int[5] & 0b00000000000011110000000000000000;
					// Code 11 with bit 16 of vt1dis_int[5] set follows the position in the
					// parent's Dlong(21), clamped the same way as in the scroll handlers.
					if(icun == 11 && (ichk & 0b00000000000000010000000000000000) != 0)
					{
                        // ファイル動的
                        vt1dis_long[0] =(long)mainWind.GetDoc_Dlong(21);
                        if (vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1])
                            vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
                        if (vt1dis_long[0] < 0) vt1dis_long[0] = 0;
                    }
					if (icun == -1)
					{       // リソース開放エラー
						// Clears bits 16 to 31, which drops the link state that vt1_textset reads.
						vt1dis_int[5] &= 0b00000000000000001111111111111111; // ﾀﾞｲﾅﾐｯｸﾌﾗｸﾞのｸﾘｱ
					}
					vt1_textset();                              // テキスト設定
					// Code 2 forces a header rebuild.
					if (icun == 2)
						m_viewinif = -1;                        // strｶｷﾏﾜﾘ消す
					ViewText1_CalmxLi(vt1dis_long[0], m_viewinif, 
						e.Graphics,m_viewFont,1,1);
					// Repaints the selected cell's dark box, which the table has just drawn over;
					// it spans vt1dis_Mxp[m_viewmXpo-1] to vt1dis_Mxp[m_viewmXpo] on row
					// m_viewmYpo.
					if (m_viewmflg == 1)
					{                  // 縦計測中
						iw = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5);
						ichk = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5) - iw;
						e.Graphics.FillRectangle(dbrush, iw, 
							(int)(m_viewFHig*m_viewmYpo+1.5),
							ichk, (int)(m_viewFHig+0.5));
					}
					m_viewinif = 0;               // 全体描画時はここまで 
				}
				// Keeps the thumb in step with whatever moved the top record.
				vScrollBar1.Value = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
			}
		}
		
		/// <summary>
		/// ifg 1 lays out for the printed page from the paper size minus margins, and any other
		/// nonzero value lays out for the client area; both rebuild the header and column edges.
		/// ifg 0 reuses the last layout and refreshes only the data rows. Text is drawn at (iwi,
		/// ihi+1) and the grid at (iwi, ihi).
		/// </summary>
		private void ViewText1_CalmxLi(long lpoi, int ifg, Graphics grf, Font fnt, int iwi, int ihi)
        	// ifg= 1:初期にあたり位置を再設定 0:通常使用
		{
			string mystr;
			if (ifg != 0)
			{
				m_viewFHig = fnt.GetHeight(grf);
				if (ifg == 1)
				{
					if(printDocument1.DefaultPageSettings.Landscape)
					{
						// Landscape swaps the paper width and height. Margins are scaled by
						// 1/2.54, the same scale PrintPage uses to shift the origin, and a further
						// 20 is taken from the height.
						m_viewCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Height
							- (int)(vt1marg.Left / 2.54f);
						m_viewCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Width
							- (int)(vt1marg.Top / 2.54f + 20);
					}
					else
					{
						m_viewCliS.Width = printDocument1.DefaultPageSettings.PaperSize.Width
							- (int)(vt1marg.Left / 2.54f);
						m_viewCliS.Height = printDocument1.DefaultPageSettings.PaperSize.Height
							- (int)(vt1marg.Top / 2.54f + 20);
					}
				}
				else m_viewCliS = ClientSize;
				ViewText1_DrowS(grf, fnt);
			} 
			ViewText1_Drow(ifg, lpoi);
			mystr = vt1dis_stda.ToString() + "\r\n";
            mystr = mystr + vt1dis_stdb.ToString();
			grf.DrawString(mystr, fnt, brush,(float)iwi,(float)(ihi+1));
			ViewText1_Matrix(grf, iwi, ihi);
		}

		/// <summary>
		/// Fits text to exactly un characters: longer text is cut on the right and shorter text is
		/// padded on the left. For example ("Point", 3) gives "Poi" and ("ch", 5) gives "   ch";
		/// null gives an empty string.
		/// </summary>
		private string Doc_strUni(string sw, int un)
		{
			if (sw == null) return "";
			int ils = sw.Length;
			if (un < ils)
			{
				return sw.Remove(un, ils-un);
			} 
			else if (un > ils)
			{
				return sw.PadLeft(un);
			} 
			return sw;   
		}

		/// <summary>
		/// Formats the number, then keeps its rightmost un characters or pads on the left. With
		/// {0:F2}, 123.456 becomes 123.46, and un 4 cuts it to 3.46, dropping leading digits rather
		/// than decimals.
		/// </summary>
		private string Doc_DoublTDi(double dw, int un, string sfr)
		{
			string st1 = string.Format(sfr, dw);
			int ils = st1.Length;
			if (ils > un) return st1.Remove(0,ils-un);
			else if (ils < un)
			{
				for(int i=0; i<un-ils ;i++) st1 = st1.Insert(0," ");
            }
			return st1;
		}

		/// <summary>
		/// Used for temperature cells: values above 30000 show as Short, above 10000 as Open, and
		/// anything else is formatted as a number.
		/// </summary>
		private string VitxDoTDiOpSh(double dw, int un, string sfr)
		{
			if (dw > 10000)
			{											
				if(dw > 30000) return Doc_strUni("Short", un); 
				return Doc_strUni("Open", un); 
			}
			return Doc_DoublTDi(dw, un, sfr);
		}

		/// <summary>
		/// Rebuilds the channel list and both header lines from scratch. The first loop maps
		/// channel slots to data indexes; then the position and time headers are appended, then
		/// channel names until the next column would pass the layout width, with each right edge
		/// recorded in vt1dis_Mxp; the last block writes the unit line with one cell per column.
		/// </summary>
		private void ViewText1_DrowS(Graphics grf,Font fnt)
			// 表示ｓｔｒ構造体配列設定、マージ（WindForm.Graphics grf, WindForm.Font fnt）
		{
			int ichfir = 0;
			int i, ico, iwi,ihi,ifm, ich, iw;
			int ichk = 0;

			m_viewMpCu = 1;
			vt1dis_Mxp [0] = 0;
			// Column widths in slots 21 to 36 come from the parent on every rebuild; the position
			// column is at least 5 wide.
			for (i = 0; i < 16; i++) vt1dis_int[i+21] = mainWind.GetDoc_Dint(i+101);
			if (vt1dis_int[21] < 5) vt1dis_int[21] = 5;

			for (i = 0; i < 1024; i++) vt1dis_iod[i] = -1;
			for (i = 1024; i < 2048; i++) vt1dis_iod[i] = 0;
			SizeF siz=grf.MeasureString("1234567890", fnt);
			// Half the average digit width, added to each measured edge so grid lines fall between
			// columns.
			float flock = siz.Width / 20;                 // 書き込み時の加算作動
			m_viewChnu = m_viewHscn = m_viewDiCn = 0;     // 0位置から0個ｺ
			vt1dis_stda.Length = 0;

			for (i = 1; i <= m_viewmxCh; i++) {
                ico = 0;
				// The extra averaging slot gets a data index above 1000 and type bits that select
				// the temperature unit.
				if (i == m_viewmxCh && m_viewAver == 1) {
					m_viewChnu++;
					vt1dis_iod[i] = 4096;
					vt1dis_iod[i + 1024] = 1114112;
                    continue;
				}
				// Searches forward through selection indexes until DocGetKobisI returns nonzero,
				// giving up after 1000 tries; a negative result leaves the slot at -1 so it is
				// skipped.
				while (ico == 0) {
					ichk = mainWind.DocSetIndIn(vt1dis_stri[1], ichfir, 1);
					ico = mainWind.DocGetKobisI(ichk);
					ichfir++;
					if (ichfir > 1000) break;
				}
				if (ichfir > 1000) break;
				if (ico > 0) {
					if (vt1dis_int[9] == i) m_viewHscn = m_viewChnu;  // その番号
                    m_viewChnu++;
					vt1dis_iod[i] = ichk;
					iwi = mainWind.GetKisuNum(ichk);
					ihi = mainWind.GetTempVolt(ichk, 1);
					vt1dis_iod[i + 1024] = iwi + (ihi << 16);
				}
			}
			if (m_viewChnu < 1) {
				m_viewChnu = 1;
				m_viewHscn = 0;
			}
			// The 5th of 20 found channels (m_viewHscn 4) puts the thumb at 4*450/20 = 90.
			hScrollBar1.Value = (m_viewHscn * 450 / m_viewChnu);

			if ((vt1dis_int[3] & 0b00000000000000000000000000000001) != 0)      // Name Point
			{
				vt1dis_stda.Append(Doc_strUni("Point", vt1dis_int[21]));
				siz = grf.MeasureString(vt1dis_stda.ToString(), fnt);
				vt1dis_Mxp[m_viewMpCu] = siz.Width + flock;
				m_viewMpCu++;
				vt1dis_stda.Append(" ");
			}
			if ((vt1dis_int[3] & 0b00000000000000000000000000000010) != 0)      // Name Time
			{
				i = 4;
				// The time column width depends on the time base: slot 21 for base 0, one more
				// than slot 27, 29, 31 or 33 for bases 1 to 4, 20 for base 5, and never less than
				// 8.
				if (m_viewTimB == 0) vt1dis_int[40] = vt1dis_int[21];
				if (m_viewTimB == 1) vt1dis_int[40] = vt1dis_int[27] + 1;
				if (m_viewTimB == 2) vt1dis_int[40] = vt1dis_int[29] + 1;
				if (m_viewTimB == 3) vt1dis_int[40] = vt1dis_int[31] + 1;
				if (m_viewTimB == 4) vt1dis_int[40] = vt1dis_int[33] + 1;
				if (m_viewTimB == 5) vt1dis_int[40] = 20;
				if (vt1dis_int[40] < 8) vt1dis_int[40] = 8;
				// The time header text is four characters narrower than its column.
				vt1dis_stda.Append(Doc_strUni(RegistryCon.RegGetTimUni(m_viewTimB, 0), vt1dis_int[40] - i));
				siz = grf.MeasureString(vt1dis_stda.ToString(), fnt);
				vt1dis_Mxp[m_viewMpCu] = siz.Width + flock;
				m_viewMpCu++;
				vt1dis_stda.Append(" ");
			}

			// Edges recorded so far belong to the position and time columns; data columns begin at
			// this index.
			m_viewMinC = m_viewMpCu;
			// 表示
			if (m_viewmxCh >= vt1dis_int[9])
			{
				for (i = vt1dis_int[9]; i <= m_viewmxCh; i++)
				{
					if (vt1dis_iod[i] < 0) continue;
					m_viewDiCn++;
					if (vt1dis_iod[i] > 1000)
					{
						vt1dis_stda.Append(Doc_strUni("Average", vt1dis_int[1]));
					}
					else vt1dis_stda.Append(Doc_strUni(mainWind.ChconvtSt(vt1dis_iod[i])+"ch", vt1dis_int[1]));
					siz = grf.MeasureString(vt1dis_stda.ToString(), fnt);
					vt1dis_Mxp[m_viewMpCu] = siz.Width + flock;
					m_viewMpCu++;
					// Stops once the column just added, plus room for about one more column, would
					// pass the layout width; the column just added still counts.
					if (vt1dis_Mxp[m_viewMpCu - 1] + flock * 2 * (vt1dis_int[1] + 1) > m_viewCliS.Width) break;
					vt1dis_stda.Append(" ");
				}
			}
			vt1dis_stda.Append("\r\n");

			// 単位表示
			ifm = 1;
			// In the unit line, ifm counts cells written starting at 1 for the left edge, so
			// writing stops once there are as many cells as in the name line.
			if ((vt1dis_int[3] & 0b00000000000000000000000000000001) != 0)
			{
				vt1dis_stda.Append(Doc_strUni("Name ", vt1dis_int[21] + 1));
				ifm++;
			}
			if ((vt1dis_int[3] & 0b00000000000000000000000000000010) != 0)
			{
				if ((vt1dis_int[3] & 0b00000000000000000000000000000001) != 0)
					vt1dis_stda.Append(Doc_strUni("    ", vt1dis_int[40] + 1));
				else vt1dis_stda.Append(Doc_strUni("Name ", vt1dis_int[40] + 1));
				ifm++;
			}
			if (m_viewmxCh >= vt1dis_int[9])
			{
				for (i = vt1dis_int[9]; i <= m_viewmxCh; i++)
				{
					if (vt1dis_iod[i] > -1)
					{
						ico = vt1dis_iod[i + 1024] & 0b1111111111111111;
						// << binds tighter than &, so this keeps bits 16 and 17: 1<<16 marks a
						// temperature channel and 2<<16 a voltage channel.
						ich = vt1dis_iod[i + 1024] & 0b11 << 16;
						// Columns at least 5 wide show a RegGetLTKisu prefix before the unit, with
						// 0 as the second argument from width 10 up and 1 below. The averaged
						// slot's type value exceeds 1<<20, so it shows only the unit.
						if (vt1dis_int[1] >= 5)
						{
							iw = 1;
							if (vt1dis_int[1] >= 10) iw = 0;
							if (ich == 1 << 16)
							{
								if (vt1dis_iod[i + 1024] > (1 << 20))
									vt1dis_stda.Append(Doc_strUni("   ℃", vt1dis_int[1] - 1));
                                else
                                    vt1dis_stda.Append(Doc_strUni(RegistryCon.RegGetLTKisu
									(ico, iw) + ":℃", vt1dis_int[1] - 1));
							}
							else if (ich == 2 << 16) vt1dis_stda.Append(Doc_strUni(
								RegistryCon.RegGetLTKisu(ico, iw) + ":mV", vt1dis_int[1]));
							else vt1dis_stda.Append(Doc_strUni("   ", vt1dis_int[1]));
						}
						else
						{
							if (ich == 1 << 16) vt1dis_stda.Append(Doc_strUni("℃ ", vt1dis_int[1] - 1));
							else if (ich == 2 << 16) vt1dis_stda.Append(Doc_strUni("mV ", vt1dis_int[1]));
							else vt1dis_stda.Append(Doc_strUni("   ", vt1dis_int[1]));
                        }
						vt1dis_stda.Append(" ");
						ifm++;
						if(ifm >= m_viewMpCu) return ;
					}
				}
			}
		}


        /// <summary>
        /// Fills vt1dis_stdb with m_viewmxLi-2 data rows starting at record lpoi. Values are read
        /// in one block and inserted column by column, then time and position text is inserted at
        /// the start of each row, with CRLF between rows.
        /// </summary>
        private void ViewText1_Drow(int ifg, long lpoi)
        {
            // 数値表示
            if (ifg == 1) m_viewmxLi = m_viewLipP + 2;
            else m_viewmxLi = (int)((m_viewCliS.Height - hScrollBar1.Height) / m_viewFHig);

            // Near the end the row count shrinks to the records left: 1000 records, lpoi 990 and
            // 40 rows give 12, that is 10 data rows.
            if (vt1dis_long[1] < lpoi + m_viewmxLi - 2)
                m_viewmxLi = (int)(vt1dis_long[1] - lpoi + 2);
            // The range 3 to 299 keeps at least one data row and keeps the inclusive clear of
            // vt1dis_ltmp in bounds.
            if (m_viewmxLi < 3) m_viewmxLi = 3;
            if (m_viewmxLi > 299) m_viewmxLi = 299;
            int i, j;
            int idata = 0;
            int iwi;
            int ihi;
            int ich = 0;
            int iw;

            for (i = 0; i <= m_viewmxLi; i++) vt1dis_ltmp[i] = 0;
            // The mark search starts from the last found mark when there is one. Marks from there
            // to the last one on screen flag their rows in vt1dis_ltmp; the upper index is kept
            // two below the parent's array 3 count.
            if (m_viewMrkn < 0) m_viewMrkn = mainWind.DocMakSearM(lpoi, 0);
            else m_viewMrkn = mainWind.DocMakSearM(lpoi, m_viewMrkn);
            if (m_viewMrkn > 0)
            {
                iwi = mainWind.DocMakSearM(lpoi + m_viewmxLi, m_viewMrkn);
                if (iwi >= mainWind.GetDoc_ArrayC(3) - 1) iwi = mainWind.GetDoc_ArrayC(3) - 2;
                if (m_viewMrkn <= iwi)
                {
                    for (i = m_viewMrkn; i <= iwi; i++)
                    {
                        // Row of the mark's record: its offset from lpoi plus 2 for the header
                        // rows; only rows of the current table are flagged.
                        ihi = (int)(mainWind.GetDoc_AryLon13(i, 3) - lpoi) + 2;
                        if (ihi >= 2 && ihi < m_viewmxLi)
                            vt1dis_ltmp[ihi] = vt1dis_ltmp[ihi] | (1L << 61);
                    }
                }
            }


            long lw;

            double dw=0;
            int i6 = mainWind.GetDocm_Hint(3);
            vt1dis_stdb.Length = 0;
            // Reads all visible records in one block; each record holds i6 values, so record r of
            // the window starts at r*i6 in the buffer.
            mainWind.FReadd(1, 0, lpoi * i6, m_viewmxLi * i6, 0);

            idata = 0;
            for (i = vt1dis_int[9]; i <= m_viewmxCh; i++)
            {
                if (vt1dis_iod[i] >= 0)
                {
                    for (j = 2; j < m_viewmxLi; j++)   // 出力レコード/行
                    {
                        ihi = j - 2;
                        // Insert point for this cell while earlier columns are already in place:
                        // rows above have idata+1 cells and this row has idata. With cells 9
                        // characters wide (width 8 plus a space), idata 1 and row 2, it is
                        // (2*2+1)*9 = 45.
                        iwi = (idata + 1) * ihi + idata;
                        iwi = iwi * (vt1dis_int[1] + 1);
                        lw = lpoi + ihi;
                        // Records past the end of the file get a blank cell so every row keeps the
                        // same length.
                        if (lw >= 0 && lw < mainWind.GetDocm_Hlong(0))
                        {
                            ihi *= i6;
                            // The channel value sits at data index + 1 - m_viewdano within the
                            // record; the averaged slot is computed by Doc_AveageC instead.
                            if (vt1dis_iod[i] < 1000) dw = mainWind.GetDocm_readdb(ihi + vt1dis_iod[i] + 1 - m_viewdano);
                            else dw = mainWind.Doc_AveageC(ihi);

                            ich = vt1dis_iod[i + 1024] & 0b11 << 16;
                            // 温度
                            if (ich == 1 << 16) vt1dis_stdb.Insert(iwi, VitxDoTDiOpSh(dw, vt1dis_int[1], m_viewmojt));
                                // 電圧
                            else if (ich == 2 << 16) vt1dis_stdb.Insert(iwi, Doc_DoublTDi(dw, vt1dis_int[1], m_viewmojv));
                            else
                            {
                                vt1dis_stdb.Insert(iwi, Doc_strUni("  ", vt1dis_int[1]));
                            }
                        }
                        else
                        {
                            vt1dis_stdb.Insert(iwi, Doc_strUni("  ", vt1dis_int[1]));
                        }
                        vt1dis_stdb.Insert(iwi + vt1dis_int[1], " ");
                    }
                    idata++;     //バイト数+1*行数+現状位置
                    // Stops after as many columns as the header shows, so cells never outnumber
                    // header columns.
                    if (idata >= m_viewDiCn) break;
                }
            }
            iw = 0;
            ich = 0;
            // Each row is m_viewDiCn cells plus the time cell long; iw steps by that stride, and
            // the length checks avoid inserting past the built text.
            if ((vt1dis_int[3] & 0b00000000000000000000000000000010) != 0) //時刻表示有
            {
                ich = vt1dis_int[40] + 1;
                iwi = m_viewDiCn * (vt1dis_int[1] + 1) + ich;
                for (j = 2; j < m_viewmxLi; j++)
                {
                    if (lpoi + j - 2 < vt1dis_long[1])
                    {
                        // Each row's time is computed from the record's first buffered value at
                        // (j-2)*i6.
                        string aaa = mainWind.Doc_TimDob(lpoi + j - 2, mainWind.GetDocm_readdb((j - 2) * i6), m_viewTimB, 0);
                        if (iw < vt1dis_stdb.Length) vt1dis_stdb.Insert(iw, Doc_strUni(aaa, vt1dis_int[40]));
                        if (iw < vt1dis_stdb.Length) vt1dis_stdb.Insert(iw + vt1dis_int[40], " ");
                    }
                    iw += iwi;
                }
            }

            iw = 0;
            // Position cells add their width to the stride. Each row after the first is preceded
            // by CRLF, which moves iw on by 2 outside the stride.
            if ((vt1dis_int[3] & 0b00000000000000000000000000000001) != 0) //ファイル位置有
                ich += vt1dis_int[21] + 1;
            iwi = m_viewDiCn * (vt1dis_int[1] + 1) + ich;
            for (j = 2; j < m_viewmxLi; j++)
            {
                if (lpoi + j - 2 < vt1dis_long[1])
                {
                    if (j > 2 && iw < vt1dis_stdb.Length) { vt1dis_stdb.Insert(iw, "\r\n"); iw += 2; }
                    if ((vt1dis_int[3] & 0b00000000000000000000000000000001) != 0) //ファイル位置有
                    {
                        // The position is the zero-padded record number; a marked row gets M as
                        // its first character.
                        if (iw < vt1dis_stdb.Length) { vt1dis_stdb.Insert(iw, Doc_EGDaTD0(lpoi + j - 2, vt1dis_int[21], 0));
                            if ((vt1dis_ltmp[j] & (1L << 61)) == (1L << 61))
                                vt1dis_stdb[iw] = 'M';
                        }
                        if (iw + vt1dis_int[21] < vt1dis_stdb.Length) vt1dis_stdb.Insert(iw + vt1dis_int[21], " ");
                    }
                    iw += iwi;
                }
            }
        }

        /// <summary>
        /// Formats an integer to exactly un characters with leading zeros, keeping the rightmost
        /// digits when it is too long; a leading minus counts toward the width. For example 42 with
        /// un 5 gives 00042, -42 gives -0042 and 123456 gives 23456; with dp 2, 5 and un 6 give
        /// 000.05. Widths below 3 give an empty string.
        /// </summary>
        private string Doc_EGDaTD0(long w, int un, int dp)//dp:小数点位置
		{
			if (un < 3) return "";
			// Leaves room for the point and at least one digit before it.
			if (un < dp + 2) dp = un - 2;
			int neg = 0;
			if (w < 0)
			{
				neg = 1;
				w *= -1;
			}

			string wk = w.ToString();
			int ils = wk.Length;
			int i;
			if (dp > 0)
			{
				if (ils >= un - 1 - neg)
				{
					wk = wk.Insert(ils - dp, ".");
					wk = wk.Remove(0, ils - un + neg + 1);
				}
				else
				{
					for (i = 0; i < un - ils - 1 - neg; i++) wk = wk.Insert(0, "0");
					wk = wk.Insert(un - dp - neg - 1, ".");
				}
			}
			else
			{												
				if (ils >= un - neg) wk = wk.Remove(0, ils - un+neg);
                else
				{                    
					for (i = 0; i < un - ils - neg; i++) wk = wk.Insert(0, "0");
                }
			}
			if (neg == 1) wk = wk.Insert(0, "-");
			return wk;
        }

        /// <summary>
        /// Arrow and page clicks act only while the left button is down, and a page moves by the
        /// visible data rows (m_viewmxLi-2). Dragging maps the thumb value over 950 onto the record
        /// count. The top record is then clamped, and NewValue is reset so the thumb shows the
        /// clamped position.
        /// </summary>
        private void vScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				int ihjs = 0;
				MouseButtons mousestate = MouseButtons.None;
				mousestate = Control.MouseButtons;
				if (mousestate == MouseButtons.Left)
				{
					if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement)
					{
						ihjs = 1;
						if (e.Type == ScrollEventType.SmallIncrement) vt1dis_long[0] += 1;
						else vt1dis_long[0] += (m_viewmxLi - 2);
					}
					if (e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement)
					{
						ihjs = 1;
						if (e.Type == ScrollEventType.SmallDecrement) vt1dis_long[0] -= 1;
						else vt1dis_long[0] -= (m_viewmxLi - 2);
					}
				}
				if (e.Type == ScrollEventType.ThumbPosition)
				{
					ihjs = 1;
					// For example, 20000 records and thumb value 475 give record 10000.
					vt1dis_long[0] = (long)((double)vt1dis_long[1] * e.NewValue / (double)950);
				}

				if (ihjs == 1)
				{
					// With 1000 records and 40 rows, the top record may be at most 980.
					if (vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1])
						vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
					if (vt1dis_long[0] < 0) vt1dis_long[0] = 0;

					this.Invalidate();
				}
				e.NewValue = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
			}
		}

		/// <summary>
		/// Maps a record onto 0 to 999: record 500 of 1000 gives 499; a count of 0 or less gives 0.
		/// </summary>
		private int DocSetScrVal(long lscp, long lbmx)
		{
			double ddd;
			int iw;
			if (lbmx > 0)
			{
				ddd = (double)lscp * 999 / (double)lbmx;
				iw = (int)ddd;
				if (iw < 0) iw = 0;
				if (iw > 999) iw = 999;
				return iw;
			}
			return 0;
		}


		/// <summary>
		/// Each wheel notch of 120 moves half the visible rows, up for positive deltas and down for
		/// negative ones, through the same formula: 40 rows and delta -120 add 20 to the top
		/// record.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				if (e.Delta < 0)
				{
					vt1dis_long[0] -= m_viewmxLi * e.Delta / 120 / 2;
				}
				if (e.Delta > 0)
				{
					vt1dis_long[0] -= m_viewmxLi * e.Delta / 120 / 2;
				}
                if (vt1dis_long[0] + m_viewmxLi / 2 > vt1dis_long[1])
                    vt1dis_long[0] = vt1dis_long[1] - m_viewmxLi / 2;
                if (vt1dis_long[0] < 0) vt1dis_long[0] = 0;

                vScrollBar1.Value = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
				this.Invalidate();
			}
		}


		/// <summary>
		/// Clicks shift the first shown slot by one in either direction, bounded by both the slot
		/// count and the found-channel count. Dragging picks a found-channel index from the thumb
		/// and sets the first slot to one more than it. Any change forces a header rebuild, since
		/// the column names change.
		/// </summary>
		private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				int ihjs = 0;
				int iw;
				MouseButtons mousestate = MouseButtons.None;
				mousestate = Control.MouseButtons;
				if (mousestate == MouseButtons.Left)
				{

					if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement)
					{
						if (vt1dis_int[9] < m_viewmxCh - 1 && m_viewHscn < m_viewChnu - 1)
						{
							ihjs = 1;
							vt1dis_int[9] += 1;
							m_viewHscn += 1;
						}
					}
					if (e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement)
					{
						if (vt1dis_int[9] > 1 && m_viewHscn > 0)
						{
							ihjs = 1;
							vt1dis_int[9] -= 1;
							m_viewHscn -= 1;
						}
					}
				}
				if (e.Type == ScrollEventType.ThumbPosition)
				{
					// For example, 20 channels and thumb 225 give 20*225/450 = 10, then clamped to
					// 0 through m_viewChnu-2.
					m_viewHscn = m_viewChnu * e.NewValue / 450;
					if (m_viewHscn >= m_viewChnu - 1) m_viewHscn = m_viewChnu - 2;
					if (m_viewHscn < 0) m_viewHscn = 0;
					for (iw = 1; iw <= m_viewmxCh; iw++)
					{
						if ((iw - 1) == m_viewHscn)
						{
							ihjs = 1;
							vt1dis_int[9] = iw;
							break;
						}
					}
				}

				e.NewValue = (m_viewHscn * 450 / m_viewChnu);
				if (ihjs == 1)
				{
					m_viewinif = -1;   //初期字設定をしない
					this.Invalidate();
				}
            }
		}
		/// <summary>
		/// A nonzero parent value in Dlong(20) takes priority: it is cleared, and a value of 1
		/// first sets bit 16 of vt1dis_int[5], after which the title is refreshed. Otherwise a left
		/// click starts measuring at the clicked cell, or, while already measuring, moves to state
		/// 2 so that the release ends it.
		/// </summary>
		private void ViewText1_MouseDown (object sender, MouseEventArgs e)
		{
			if (mainWind.ActiveMdiChild != this) Activate();        // アクティブ化
			
			if (mainWind.main_Getsffg(120) == 0 && e.Button == MouseButtons.Left)
			{
				if (mainWind.GetDoc_Dlong(20) != 0)
				{
					if(mainWind.GetDoc_Dlong(20)==1) vt1dis_int[5] |= 0b00000000000000010000000000000000;
					mainWind.SetDoc_Dlong(20,0);
					vt1_textset();
				}
				else
				{
					if(m_viewmflg==0)
					{
						//縦計測スタートの始まり
						m_viewmflg =1;
						// m_viewmXpo becomes the first column whose right edge lies beyond x, or
						// stays -1 to the right of the last column, which the check below rejects.
						m_viewmYpo = (int)(e.Y/m_viewFHig);
						m_viewmXpo = -1;
						for (int i = 0; i < m_viewMpCu; i++)
							if (e.X < (int)vt1dis_Mxp[i])
							{
								m_viewmXpo = i;
								break;
							}
						// A click on the position/time columns, or on the name or unit line, does
						// not start measuring mode.
						if (m_viewmXpo < m_viewMinC || m_viewmYpo < 2) 
						{
							m_viewmflg = 0;     
							return;
						}
					}
					else
					{	//縦計測スキップモード開始
						m_viewmflg = 2;
					}
				}
			}
		}

		/// <summary>
		/// Releasing after the click that started measuring draws the selected cell's box and
		/// clears typed text; releasing in state 2 ends measuring and repaints to remove the box.
		/// </summary>
		private void ViewText1_MouseUp (object sender, MouseEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0 )    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				if (m_viewmflg == 1)
				{
					Graphics grfx = this.CreateGraphics();                  // フォームのグラフィックスデバイス生成
					int iw = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5);
					int ichk = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5) - iw;
					grfx.FillRectangle(dbrush, iw, (int)(m_viewFHig*m_viewmYpo+1.5),ichk, (int)(m_viewFHig+0.5));
					grfx.Dispose();
					vt1dis_stdc.Length = 0;
				}
				if (m_viewmflg == 2)
				{
					m_viewmflg = 0;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Edits the selected cell while measuring. Digits from the main row and the keypad are
		/// appended, the plus and minus keys of either put a sign in front, and the period keys
		/// append a point. Arrow keys move the cell and leave measuring at an edge; Return writes
		/// the typed value and moves down.
		/// </summary>
		private void ViewText1_KeyDown (object sender, KeyEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0 && m_viewmflg == 1)    // ３５３ 掲示板中縦計測、一つ表示
			{		
				int iw;
				int eh = 0;
				int ichk=vt1dis_stdc.Length;
				int ipr = 0;

				if (e.KeyValue >=48 && e.KeyValue<58)
				{
					iw = e.KeyValue - 48;
					vt1dis_stdc.Append(iw.ToString());
				}
				if (e.KeyValue>=96 && e.KeyValue<106)
				{
					iw = e.KeyValue - 96;
					vt1dis_stdc.Append(iw.ToString());
				}
				if (e.KeyValue == 187 || e.KeyValue == 107)     vt1dis_stdc.Insert(0, "+");
				if (e.KeyValue == 189 || e.KeyValue == 109)     vt1dis_stdc.Insert(0, "-");
				if (e.KeyValue == 190 || e.KeyValue == 110)     vt1dis_stdc.Append(".");

				iw = vt1dis_stdc.Length;

				if (iw > 0)
				{
					if (e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
					{
						vt1dis_stdc.Remove(iw - 1, 1);
					}
				}
				// Escape, or Backspace or Delete with nothing typed, ends measuring; iw here is
				// the length after this key's character was added.
				if (e.KeyData == Keys.Escape || (iw == 0 && (e.KeyData == Keys.Back || e.KeyData == Keys.Delete)))
				{
					m_viewmflg = 0;
					vt1dis_stdc.Length = 0;
					ipr = 1;
				}
				if (e.KeyData == Keys.Left)
				{
					if (m_viewmXpo > m_viewMinC) m_viewmXpo--;
					else m_viewmflg = 0;
					vt1dis_stdc.Length = 0;
					ipr = 1;
				}
				if (e.KeyData == Keys.Up)
				{
					// At the top row the table scrolls up half a screen and the row moves down so
					// the record just above is selected: top 100 with 40 rows gives top 80 and row
					// 21, record 99.
					if (m_viewmYpo > 2)	m_viewmYpo--;
					else if (vt1dis_long[0] > m_viewmxLi / 2)
					{
						vt1dis_long[0] -= (m_viewmxLi / 2);
						m_viewmYpo += (m_viewmxLi / 2 - 1);
					}
					else
					{
						// Near the start, top 5 gives top 0 and row 6, which is record 4; at top 0
						// measuring ends.
						if (vt1dis_long[0] == 0) m_viewmflg = 0;
						else m_viewmYpo += ((int)vt1dis_long[0]-1);
						vt1dis_long[0] = 0;
					}
					vt1dis_stdc.Length = 0;
					ipr = 1;
				}
				if (e.KeyData == Keys.Right)
				{
					if (m_viewmXpo < m_viewMpCu - 1) m_viewmXpo++;
					else m_viewmflg = 0;
					vt1dis_stdc.Length = 0;
					ipr = 1;
				}

				// ここからデ－タ書きこみ
				iw = 1;
				// Text that does not parse, such as a lone sign, throws and is ignored, leaving iw
				// at 1 so the cell just moves down.
				if (e.KeyData == Keys.Return && vt1dis_stdc.Length > 0)
				{
					try
					{
						double da = Convert.ToDouble(vt1dis_stdc.ToString());
						iw = ViewText1_1DataWr(da);
					}
					catch { }
				}
				if (e.KeyData == Keys.Down || e.KeyData == Keys.Return)
				{
					// This is the jump size when moving down past the bottom of the window. It is
					// half a screen, rounded down to a multiple of the step iw. iw is 1, or 0 when
					// no value was written, and ix is never left at 0.
					int ix = iw > 0 ? m_viewmxLi / 2 / iw * iw : 0;
					if (ix == 0) ix = 1;

					// Moves down by iw rows while records remain; from the bottom row the table
					// scrolls by ix instead. With 40 rows and the cell on row 39, the top moves by
					// 20 and the row becomes 20, which selects the next record.
					if (vt1dis_long[1] >= vt1dis_long[0] + m_viewmYpo + iw)
					{
						if (m_viewmYpo > m_viewmxLi - (iw+1) && vt1dis_long[1] > vt1dis_long[0] + ix)
						{
							vt1dis_long[0] += ix;
							m_viewmYpo -= ix -iw;
						}
						else m_viewmYpo+=iw;
					}
					else m_viewmflg=0;
					vt1dis_stdc.Length = 0;
					ipr = 1;
				}
				// Typing redraws only the cell with the typed text; moves invalidate the whole
				// view.
				if (ipr == 0 && ichk != vt1dis_stdc.Length)
				{
					iw = (int)(vt1dis_Mxp[m_viewmXpo - 1] + 1.5);
					ichk = (int)(vt1dis_Mxp[m_viewmXpo] + 1.5) - iw;
					eh= (int)(m_viewFHig*m_viewmYpo+1.5);
					Graphics grfx = this.CreateGraphics();                  // フォームのグラフィックスデバイス生成
					grfx.FillRectangle(dbrush, iw, eh, ichk, (int)(m_viewFHig+0.5));
					grfx.DrawString(vt1dis_stdc.ToString(), m_viewFont, brush, new Point(iw, eh));
					grfx.Dispose();
				}
				if (ipr == 1)
				{
					vScrollBar1.Value = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Finds the channel slot for the selected column by counting shown slots from
		/// vt1dis_int[9], excluding the averaged slot. Selecting the averaged column finds no slot,
		/// which ends measuring and returns 0. Otherwise it reads the visible block, sets the value
		/// for the selected row, writes the block back and returns 1; an exception shows an error,
		/// ends measuring and returns 0.
		/// </summary>
		private int ViewText1_1DataWr(double dda)
		{
			try
			{
				int i;
				int ipp = 0;
				int ich = mainWind.GetDocm_Hint(3);
				for (i = vt1dis_int[9]; i <= m_viewmxCh; i++)
				{
					if (vt1dis_iod[i] >= 0 && vt1dis_iod[i] < 1000)
					{
						if (ipp == m_viewmXpo - m_viewMinC) break;
						ipp++;
					}
				}
				if (i > m_viewmxCh)
				{
					m_viewmflg = 0;
					return 0;
				}

                mainWind.FReadd(1, 0, vt1dis_long[0] * ich, m_viewmxLi * ich, 1);
                // Row m_viewmYpo-2 of the window, offset by the channel's data index the same way
                // ViewText1_Drow reads it.
                mainWind.SetDocm_wridb((m_viewmYpo - 2)* ich + vt1dis_iod[i] + 1 - m_viewdano, dda);
				mainWind.FWritd(1, 0, 0, m_viewmxLi * ich, vt1dis_long[0] * ich);
				return 1;
			}
			catch { }
			MessageBox.Show("正しく書き込めません");
			m_viewmflg = 0;
			return 0;
		}


		/// <summary>
		/// Draws m_viewmxLi+1 horizontal lines one row height apart, each as long as the last
		/// column edge, and a vertical line at each column edge from the top down to the last
		/// horizontal line.
		/// </summary>
		private void ViewText1_Matrix(Graphics grf, int ixof, int iyof)
		{
			int i;
			int j;
			int ikl;
			ikl = (int)(vt1dis_Mxp[m_viewMpCu-1] +0.5) + ixof;
			for (i = 0;i <= m_viewmxLi; i++)
			{
				j =  (int)(m_viewFHig*i+0.5) + iyof;
				grf.DrawLine(pen, ixof, j,ikl, j);
			}
			j =  (int)(m_viewFHig*m_viewmxLi+0.5) + iyof;
			for (i = 0; i < m_viewMpCu; i++)
			{
				ikl  = (int)(vt1dis_Mxp[i] +0.5) + ixof;
				grf.DrawLine(pen, ikl,iyof, ikl, j);
			}
		}

		/// <summary>
		/// A negative page number keeps the current top record; page p starts at (p-1)*m_viewLipP,
		/// so page 3 with 50 records per page starts at record 100. The layout is always built for
		/// paper.
		/// </summary>
		private void Drawing(Graphics grf, Font fnt, int ipoi, int iwi, int ihi)
		{
			long lneo = 0;
			if (ipoi < 0) lneo = vt1dis_long[0];
			else lneo = (long)(ipoi - 1) * m_viewLipP;
			ViewText1_CalmxLi(lneo, 1, grf, fnt, iwi, ihi);
		}
		
		/// <summary>
		/// Ignored until the first VisibleChanged moves the state to 2, so resizes made while the
		/// saved bounds are restored do not trigger it.
		/// </summary>
		private void ViewText1_Resize (object sender, EventArgs e)
		{
			if (m_viewiflg == 2 && mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				m_viewinif = -1;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// The first time the form is shown (state 1) it restores the saved bounds and window
		/// state, then moves to state 2; later changes in the normal state save the current bounds.
		/// </summary>
		private void ViewText1_VisibleChanged (object sender, EventArgs e)
		{
			if (m_viewiflg == 2)
			{
				if (WindowState == System.Windows.Forms.FormWindowState.Normal)
				{
					vt1dis_int[10] = this.Top;
					vt1dis_int[11] = this.Left;
					vt1dis_int[12] = this.Width;
					vt1dis_int[13] = this.Height;
				}
			}
			if (m_viewiflg == 1)
			{
				this.Top = vt1dis_int[10];
				this.Left = vt1dis_int[11];
				this.Width = vt1dis_int[12];
				this.Height = vt1dis_int[13];
				if (vt1dis_int[14] == 1) WindowState = System.Windows.Forms.FormWindowState.Minimized;
				else if (vt1dis_int[14] == 2) WindowState = System.Windows.Forms.FormWindowState.Maximized;
				else WindowState = System.Windows.Forms.FormWindowState.Normal;
				m_viewinif = -1;        // 初期化を促す
				m_viewiflg = 2;        // フォーム状態フラグ-1=?、0=初期化中,1=初期化後,2=サイズ変更中,3=終了中
				this.Invalidate();
			}
		}

		/// <summary>
		/// Publishes this view's flag index in parent flag 104 and updates the toolbar for an
		/// active view; FormClosing calls the same update with 0.
		/// </summary>
		private void ViewText1_Activated (object sender, EventArgs e)
		{
			mainWind.main_Setsffg(104, m_viewicun);
			mainWind.toolBActivChek(1); 
		}


		/// <summary>
		/// Both jump items ask the parent for a record (argument 3 here, 1 for the multi-record
		/// jump) and move there only when the result is not negative.
		/// </summary>
		private void gramjpItem_Click(object sender, EventArgs e)      // マークジャンプ
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				long lwt = mainWind.DocMaTiJamp(3);
				if (lwt >= 0)
				{
					vt1dis_long[0] = lwt;
					vScrollBar1.Value = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
					this.Invalidate();
				}
			}

		}

		private void graMuJReJMenuI_Click(object sender, EventArgs e)       // 複数記録へジャンプ
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				long lwt = mainWind.DocMaTiJamp(1);
				if (lwt >= 0)
				{
					vt1dis_long[0] = lwt;
					vScrollBar1.Value = DocSetScrVal(vt1dis_long[0], vt1dis_long[1]);
					this.Invalidate();
				}
			}
		}

		private void gradchItem_Click(object sender, EventArgs e)      //表示条件の変更
		{
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				numcondition(0);
            }
		}

		/// <summary>
		/// Gives the dialog the first eight settings, the font and selection strings, and the time
		/// of the current top record. Only OK together with a zero status from GetdisnumDat(-1)
		/// applies and re-decodes them; ifg 1 skips the invalidate because Paint draws right
		/// afterwards.
		/// </summary>
		private void numcondition(int ifg)      // 0通常 1 F6 Form pri_Paintからコール
		{
			try
			{
                DispNumCon disdlg = new DispNumCon(mainWind, 1, vt1dis_long[0]);
                int i;
                for (i = 0; i < 8; i++) disdlg.SetdisnumInt(i, vt1dis_int[i]);
				disdlg.SetdisnumStr(0, vt1dis_stri[0]); disdlg.SetdisnumStr(1, vt1dis_stri[1]);
                mainWind.FReadd(1, 0, vt1dis_long[0] * mainWind.GetDocm_Hint(3), 1, 0); // 必要な場所を読む
				disdlg.SetdisnumStr(2, mainWind.Doc_TimDob(vt1dis_long[0], mainWind.GetDocm_readdb(0), m_viewTimB, 0));
				disdlg.DINDispSet();
				if (disdlg.ShowDialog() == DialogResult.OK && disdlg.GetdisnumDat(-1) == 0)
				{
					for (i = 0; i < 8; i++) vt1dis_int[i] = disdlg.GetdisnumDat(i);
					for (i = 0; i < 3; i++) vt1dis_stri[i] = disdlg.GetdisnumStr(i);
					vt1_initset();
					if (ifg == 0) this.Invalidate();
                }
				disdlg.Dispose();
            }
			catch (Exception ex)
			{
				MessageBox.Show("Error2601: " + ex.Message);
			}
        }
			
		/// <summary>
		/// The settings items are hidden while shared flag 120 is set, when the other handlers also
		/// do nothing.
		/// </summary>
		private void contextMenuStrip1_Layout(object sender, LayoutEventArgs e)
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				numconmenI1.Visible = true;
				numconmenI2.Visible = true;
			}
			else
			{
				numconmenI1.Visible = false;
				numconmenI2.Visible = false;
            }
        }

		private void numconmenI1_Click(object sender, EventArgs e)
		{
			numcondition(0);
		}

		/// <summary>
		/// Only fixed-pitch fonts are offered. The chosen size in tenths of a point is rounded
		/// (10.5 pt gives 105), saved in the registry together with the name, and put into the low
		/// bits of vt1dis_int[5]; the mask keeps only bits 16 to 19, so other bits there are
		/// cleared.
		/// </summary>
		private void numconmenI2_Click(object sender, EventArgs e)
		{
			fontDialog1.ScriptsOnly = true;
			fontDialog1.AllowVerticalFonts = false;
			fontDialog1.AllowScriptChange = false;
			fontDialog1.ShowEffects = false;
			fontDialog1.FixedPitchOnly = true;
			fontDialog1.Font = m_viewFont;
			if (fontDialog1.ShowDialog() == DialogResult.OK)
			{				// 名称記録
				int iwt=(int)DocFloatAd(fontDialog1.Font.Size * 10);
				RegistryCon.SetRegData("DisNuL8N","FontSize",iwt);
				vt1dis_stri[0] = fontDialog1.Font.Name;
				RegistryCon.SetRegData("DisNuL8N", "FontName", vt1dis_stri[0]);
				vt1dis_int[5] &= 0b00000000000011110000000000000000;
				vt1dis_int[5] += iwt;
				vt1_initfon();
				m_viewinif = -1;        // 初期化を促す
				this.Invalidate();
			}
		}

        /// <summary>
        /// Adds or subtracts one half so that a later cast to int rounds half away from zero: 104.6
        /// becomes 105.1 and casts to 105, and -2.5 becomes -3.0.
        /// </summary>
        private double DocFloatAd(double fda)
        {
            if (fda >= 0) fda += 0.5;
            else fda -= 0.5;
            return fda;
        }

        /// <summary>
        /// The page count is the record count divided by the page length, rounded up: 1050 records
        /// at 50 per page give 21 pages. The range chosen in the dialog then sets the first and
        /// last page for PrintPage.
        /// </summary>
        private void menuFPrit_Click(object sender, EventArgs e)
		{			// 印刷實行 ファイルメニュー印刷
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				long iok;
				printDocument1.DefaultPageSettings = pPrintSet;
				printDocument1.PrinterSettings = mainWind.maiprnset;
				printDialog1.Document = printDocument1;
				m_viewPrVF = 0;
				iok = vt1dis_long[1] / m_viewLipP;
				if(vt1dis_long[1] % m_viewLipP != 0)iok++;
				m_viewPrSP = 1;
				m_viewPrPa = (int)iok;
				printDialog1.AllowSomePages = true;
				mainWind.maiprnset.MinimumPage=1;
				mainWind.maiprnset.MaximumPage=(int)iok;
				mainWind.maiprnset.FromPage=1;
				mainWind.maiprnset.ToPage=m_viewPrPa;
				printDialog1.PrinterSettings = mainWind.maiprnset;

				DialogResult result = printDialog1.ShowDialog();  // プリントダイアログ表示
				if (result == DialogResult.OK)
				{		       // ダイアログでfromToページデータを取っている
					printDocument1.DocumentName = this.Text;
					m_viewPrSP = printDialog1.PrinterSettings.FromPage;
					m_viewPrPa = printDialog1.PrinterSettings.ToPage;     // ダイアログでのデータ取りに不都合のためここで
					printDocument1.Print();	      // 印刷を実行	
				}
				printDialog1.Dispose();
			}
		}

		/// <summary>
		/// Prepares a one-page print: mode -1 makes PrintPage draw from the current top record, and
		/// the range is forced to 1 to 1.
		/// </summary>
		private void text1_1pagprint()
		{
			// 印刷实行
			printDocument1.DefaultPageSettings = pPrintSet;
			printDocument1.PrinterSettings = mainWind.maiprnset;
			m_viewPrVF = -1;
			m_viewPrSP = 1;
			m_viewPrPa = 1;
			mainWind.maiprnset.MinimumPage = 1;
			mainWind.maiprnset.MaximumPage = 1;
			mainWind.maiprnset.FromPage = 1;
			mainWind.maiprnset.ToPage = 1;
		}

		private void menuF1Prin_Click(object sender, EventArgs e)
		{			// 1ページ印刷
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				text1_1pagprint();      // 現在ページのみの印刷
				printDialog1.Document = printDocument1;
				printDialog1.AllowSomePages = false;
				printDialog1.PrinterSettings = mainWind.maiprnset;
				DialogResult result = printDialog1.ShowDialog();  // プリントダイアログ表示
				if (result == DialogResult.OK)
				{			  // ダイアログでfromToページデータを取っている
					printDocument1.DocumentName = this.Text;
					printDocument1.Print();	      // 印刷を実行	
				}
				printDialog1.Dispose();
			}
		}

		/// <summary>
		/// Margins chosen in the dialog are converted by the parent's DocMargToMiri before being
		/// stored in vt1marg; the printer and page settings are adopted as returned.
		/// </summary>
		private void vtx1menuI04_Click(object sender, EventArgs e)
		{
			try
			{
				if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
				{            // ページ設定
					pageSetupDialog1.PageSettings = pPrintSet;
					pageSetupDialog1.PageSettings.Margins = vt1marg;
					pageSetupDialog1.PrinterSettings = mainWind.maiprnset;
					if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
					{                                                  // OKボタンがクリックされたとき
						vt1marg = mainWind.DocMargToMiri(pageSetupDialog1.PageSettings.Margins);
						mainWind.maiprnset = pageSetupDialog1.PrinterSettings;
						pPrintSet = pageSetupDialog1.PageSettings;
					}
				}
			}
            catch (Exception ex)
            {
				MessageBox.Show("Error2602: " + ex.Message);
			}
		}

		/// <summary>
		/// Preview mode starts at 1 and renders at most the first three pages, while the page range
		/// limits stay at the full count, which the page prompt in BeginPrint uses. Afterwards the
		/// screen layout is rebuilt.
		/// </summary>
		private void menuFPriPreI_Click(object sender, EventArgs e)
		{			// 印刷実行
			if (mainWind.main_Getsffg(120) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				PrintPreviewDialog ppreGD = new PrintPreviewDialog();
				long iok;
				printDocument1.DefaultPageSettings = pPrintSet;
				printDocument1.PrinterSettings = mainWind.maiprnset;
				ppreGD.Document = printDocument1;
				m_viewPrVF = 1;
				iok = vt1dis_long[1] / m_viewLipP;
				if (vt1dis_long[1] % m_viewLipP != 0) iok++;
				m_viewPrSP = 1;
				m_viewPrPa = (int)iok;
				printDocument1.PrinterSettings.MinimumPage = 1;
				printDocument1.PrinterSettings.MaximumPage = (int)iok;
				if (m_viewPrPa > 3) m_viewPrPa = 3;
				ppreGD.ShowDialog();
				m_viewinif = -1;        // 初期化を促す
				this.Invalidate();
			}
		}

		/// <summary>
		/// Shifts the origin by the margins, writes the title with a page counter when there is
		/// more than one page, draws the page's table 15 units lower, then advances m_viewPrSP;
		/// more pages follow while it does not pass m_viewPrPa.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{			// 実際に印刷を行うメソッド
			Graphics grfx = e.Graphics;
			Font fntGD = new Font("ＭＳ ゴシック", 9.8f);
	
			grfx.TranslateTransform(vt1marg.Left / 2.54f, vt1marg.Top / 2.54f);

			string sw = this.Text;
			if (printDocument1.PrinterSettings.MaximumPage > 1)	sw += "     Page " + m_viewPrSP + "/" + printDocument1.PrinterSettings.MaximumPage;
			grfx.DrawString(sw, fntGD, brush, 10, 0);//ｘ、ｙはマージン内

			if (m_viewPrVF == -1)Drawing(grfx, m_viewFont, -1, 0, 15);
			else Drawing(grfx, m_viewFont, m_viewPrSP, 0, 15);
			m_viewPrSP += 1;
			if (m_viewPrPa >= m_viewPrSP) e.HasMorePages = true;
			else e.HasMorePages = false;
			grfx.ResetTransform();
			fntGD.Dispose();
		}

		/// <summary>
		/// Only preview modes 1 and above are stepped: the first BeginPrint in preview makes the
		/// mode 2, and the next makes it 3, which asks for a start page within the range limits and
		/// cancels the print if the prompt is dismissed.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			if (m_viewPrVF >= 1) m_viewPrVF += 1;    // ページ数１のときページ番号がでなくなるバグ
			if (m_viewPrVF == 3)
			{
				GetPriPage pripagdlg = new GetPriPage(printDocument1.PrinterSettings.MinimumPage, printDocument1.PrinterSettings.MaximumPage);
				if (pripagdlg.ShowDialog() == DialogResult.OK) m_viewPrSP = pripagdlg.prinpa_page;
				else e.Cancel = true;
				pripagdlg.Dispose();
			}
		}

		/// <summary>
		/// Printing left the print layout in the shared fields, so the view is rebuilt from the
		/// client size unless a request code is still pending in flag 116.
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			if (mainWind.main_Getsffg(116) == 0)    // ３５３ 掲示板メッセージ上記中テキスト上書き退避挿入、ウインドウサイズ終了表示
			{
				m_viewinif = -1;        // 初期化を促す
				this.Invalidate();
			}
		}
    }
}
