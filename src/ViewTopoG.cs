/*
 * An MDI child window that shows a contour graph of the parent document's records and lets the
 * user scroll, print and change its display settings. The constructor copies display settings from
 * the parent document into vewtop_int and vewtop_stri, and FormClosing writes them back. Drawing
 * goes into an off-screen bitmap through VTopG_CalmxLi, and Paint copies that bitmap to the
 * screen. The field m_vtopinif sets how much VTopG_CalmxLi recomputes. Scroll bar, wheel, timer
 * and jump menus all move the position in vewtop_long[0], clamp it to 0..vewtop_long[2]-1, raise
 * m_vtopinif to 1 and redraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using System.Drawing.Drawing2D;
using System.Collections;

namespace LT_8N1
{
/// <summary>
/// Summary description for ViewTopoG.
/// </summary>
public class ViewTopoG : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.MenuStrip menuStrip1;
	private System.Windows.Forms.ToolStripMenuItem menuItem1;
	private System.Windows.Forms.ToolStripMenuItem menuF1Prin;
	private System.Windows.Forms.ToolStripMenuItem menuFPriPreI;
	private System.Windows.Forms.ToolStripMenuItem menuFPrit;
	private System.Windows.Forms.ToolStripMenuItem grafItem;
	private System.Windows.Forms.ToolStripMenuItem gramjpItem;
	private System.Windows.Forms.ToolStripMenuItem gradchItem;
	private System.Windows.Forms.VScrollBar vScrollBar1;
	private System.Drawing.Printing.PrintDocument printDocument1;
	private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem topconmenI2;
	private System.Windows.Forms.ToolStripMenuItem topconmenI3;
	private System.Windows.Forms.ToolStripMenuItem topconmenI4;
	private System.Windows.Forms.ToolStripMenuItem topconmenI6;
	private System.Windows.Forms.FontDialog fontDialog1;
	private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
	private System.Windows.Forms.Timer timer1;
	private System.Windows.Forms.ToolStripMenuItem graMuJReJMenuI;
	private System.Windows.Forms.PrintDialog printDialog1;
	private LT_8N1Parent mainWind;
	private Brush brush;
	private Brush wbrush;
	private Pen pen;
	private Pen rpen;
	/// <summary>
	/// Off-screen buffer that VTopG_CalmxLi draws into through topxBm and that Paint copies to the
	/// window.
	/// </summary>
	private Bitmap topbitmap;
	private Graphics topxBm;
	private int m_vtopitem;       //該当データ
	private int m_vtopicun;       //画面ユニークＮｏ
	/// <summary>
	/// Set to 1 by the constructor, 2 after the first VisibleChanged restores the saved geometry,
	/// and 3 while closing; Resize and the geometry recording in VisibleChanged act only at 2.
	/// </summary>
	private int m_vtopiflg;       //フォームの状態
	/// <summary>
	/// Becomes 1 while the timer-driven auto scroll runs. In that state clicks end the scroll,
	/// redraws skip Vtopg_DrowS, and scroll or wheel moves draw straight to the screen.
	/// </summary>
	private int m_topVScrF;
	private int m_vtopTimB;       //時間ベース
	/// <summary>
	/// Recompute level read by VTopG_CalmxLi: 2 also re-measures the client area and font, 1
	/// rebuilds and redraws at the current position, and 0 or below does nothing. Paint resets it
	/// to 0 after handling a request.
	/// </summary>
	private int m_vtopinif;       //再計算の必要
	private int m_vtopPrfg;       //印刷中
	/// <summary>
	/// Index of a selected cell, or -1 for none; KeyDown only takes input when it is 0 or more, and
	/// every position change resets it to -1.
	/// </summary>
	private int m_MToVMIdp;       //マウスの移動difpoi
	private int m_vtopReGS;
	private int m_vtopReal;       //リアルタイム表示のフラグ
	/// <summary>
	/// Number of records advanced on each timer tick during auto scroll.
	/// </summary>
	private long m_topVScPo;
	private float m_topVdxfl;
	private float m_topVdyfl;
	private Font m_vtopFont;      //フォント
	private Size m_vtopCliS;
	private SizeF m_vtopDSize;
	private string m_vtopmoj;     //フォーマット
	private PageSettings pPrintSet = new PageSettings();	//ページ印刷条件
	private Margins topmarg = new Margins(250,200,250,200); //余白ミリ単位
	private GraphicsPath topath = new GraphicsPath();
	private Rectangle cdrd = new Rectangle(0,0,10,10);
	private RectangleF lctr = new RectangleF(0,0,10,10);
	private RectangleF lctrfr = new RectangleF(0,0,10,10);
	private RectangleF iwlct = new RectangleF(0,0,10,10);
	private float[] itfXG = new float[60];	          //等高線のＸ値
	private float[] itfYG = new float[60];	          //等高線のＹ値
	private int[] itfCL = new int[64];	              //等高線グラフ色
	private float[] iclXP = new float[8];	          //色表示のＸ位置
	private float[] iclYP = new float[8];	          //色表示のＹ位置
	private float[] fclFC = new float[8];             //塗りつぶし係数
	private float[] fclFP = new float[8];             //塗りつぶし係数の位置
	private int[] iclST = new int[2560];              //カラーセルの始め
	private int[] iclET = new int[2560];              //カラーセルの終わり
	private PointF[] dsav = new PointF[9216];	      //点の座標
	private int[] dsin = new int[9216];		          //交点数
	private int[] dsdd = new int[9216];		          //データ数
	private int[] iSN = new int[128];		          //サンプリング数
	private int[] iSNF = new int[128];	              //サンプリング先頭数
	private int[] iSNP = new int[128];		          //数えたサンプリング数
	private PointF[] ddpoZ = new PointF[10240];	      //座標値
	private int[] ddpiZ = new int[10240];	          //サンプリング情報
	private PointF[] ddpo0 = new PointF[1024];	      //抜き出し用座標値
	private int[] ddpi0 = new int[1024];	          //サンプリング情報
	private PointF[] ptsp = new PointF[2048];	      //交点座標値
	private int[] ikab = new int[2048];	              //カーブ情報
	/// <summary>
	/// Slots 0-14 are exchanged with document ints 0-14, slots 21-36 are loaded from document ints
	/// 101-116 by Vtopg_DrowS, and slot 40 holds the refresh parameter derived there.
	/// </summary>
	private int[] vewtop_int = new int[48];           //PARATY構造体 
	private string[] vewtop_stri = new string[28];    //PARATY構造体
	/// <summary>
	/// Slot 0 is the current record position and slot 2 its exclusive upper bound.
	/// </summary>
	private long[] vewtop_long = new long[8];         //INILON構造体
	/// <summary>
	/// Integer drawing parameters in a fixed order built by Vtopg_DrowS; index 6 is the column
	/// count that KeyDown uses as a divisor.
	/// </summary>
	private ArrayList top_arrayl0 = new ArrayList();  //arry--基本
	private ArrayList top_arrayl1 = new ArrayList();  //arry--dbl
	private ArrayList top_arrayl3 = new ArrayList();  //arry--int定数
	/// <summary>
	/// Filled in pairs by topdasetsub: converted value, then raw channel value.
	/// </summary>
	private ArrayList top_arrayl4 = new ArrayList();  //arry--可変
	private ArrayList top_arrayl5 = new ArrayList();  //arry--文字列配列
	/// <summary>
	/// Free all resources.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
				components.Dispose();
		}
		base.Dispose(disposing);
	}
	/// <summary>
	/// The strip menu is hidden, and its items carry MergeAction and MergeIndex so they merge into
	/// the MDI parent's menu. The context menu, scroll bar, print document and timer are wired to
	/// the handlers below.
	/// </summary>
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
		this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
		this.printDocument1 = new System.Drawing.Printing.PrintDocument();
		this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.topconmenI2 = new System.Windows.Forms.ToolStripMenuItem();
		this.topconmenI3 = new System.Windows.Forms.ToolStripMenuItem();
		this.topconmenI4 = new System.Windows.Forms.ToolStripMenuItem();
		this.topconmenI6 = new System.Windows.Forms.ToolStripMenuItem();
		this.fontDialog1 = new System.Windows.Forms.FontDialog();
		this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
		this.timer1 = new System.Windows.Forms.Timer(this.components);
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
		this.menuStrip1.Size = new System.Drawing.Size(774, 24);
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
		this.grafItem.Text = "表示／グラフ選択(&G)";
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
		this.vScrollBar1.Location = new System.Drawing.Point(757, 24);
		this.vScrollBar1.Name = "vScrollBar1";
		this.vScrollBar1.Size = new System.Drawing.Size(17, 371);
		this.vScrollBar1.TabIndex = 1;
		this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vScrollBar1_Scroll);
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
            this.topconmenI2,
            this.topconmenI3,
            this.topconmenI4,
            this.topconmenI6});
		this.contextMenuStrip1.Name = "contextMenuStrip1";
		this.contextMenuStrip1.Size = new System.Drawing.Size(157, 92);
		this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
		// 
		// topconmenI2
		// 
		this.topconmenI2.Name = "topconmenI2";
		this.topconmenI2.Size = new System.Drawing.Size(156, 22);
		this.topconmenI2.Text = "表示条件の変更";
		this.topconmenI2.Click += new System.EventHandler(this.topconmenI2_Click);
		// 
		// topconmenI3
		// 
		this.topconmenI3.Name = "topconmenI3";
		this.topconmenI3.Size = new System.Drawing.Size(156, 22);
		this.topconmenI3.Text = "フォントの設定";
		this.topconmenI3.Click += new System.EventHandler(this.topconmenI3_Click);
		// 
		// topconmenI4
		// 
		this.topconmenI4.Name = "topconmenI4";
		this.topconmenI4.Size = new System.Drawing.Size(156, 22);
		this.topconmenI4.Text = "スクロール開始";
		this.topconmenI4.Click += new System.EventHandler(this.topconmenI4_Click);
		// 
		// topconmenI6
		// 
		this.topconmenI6.Name = "topconmenI6";
		this.topconmenI6.Size = new System.Drawing.Size(156, 22);
		this.topconmenI6.Text = "画像表示に移す";
		this.topconmenI6.Click += new System.EventHandler(this.topconmenI6_Click);
		// 
		// timer1
		// 
		this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
		// 
		// printDialog1
		// 
		this.printDialog1.UseEXDialog = true;
		// 
		// ViewTopoG
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Window;
		this.ClientSize = new System.Drawing.Size(774, 395);
		this.ContextMenuStrip = this.contextMenuStrip1;
		this.Controls.Add(this.vScrollBar1);
		this.Controls.Add(this.menuStrip1);
		this.MainMenuStrip = this.menuStrip1;
		this.Name = "ViewTopoG";
		this.ShowInTaskbar = false;
		this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewTopoG_Paint);
		this.Activated += new System.EventHandler(this.ViewTopoG_Activated);
		this.VisibleChanged += new System.EventHandler(this.ViewTopoG_VisibleChanged);
		this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ViewTopoG_MouseDown);
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewTopoG_FormClosing);
		this.Resize += new System.EventHandler(this.ViewTopoG_Resize);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ViewTopoG_KeyDown);
		this.menuStrip1.ResumeLayout(false);
		this.menuStrip1.PerformLayout();
		this.contextMenuStrip1.ResumeLayout(false);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	/// <summary>
	/// icun is this view's unique number, used as the index of its request flag in the parent, and
	/// a nonzero irel marks a real-time view.
	/// </summary>
	public ViewTopoG(LT_8N1Parent mainWin, int item, int icun, int irel)
	{
		//
		// Required for Windows Form Designer support
		//
		m_vtopinif = -2;
		InitializeComponent();
		MdiParent = mainWin;
		mainWind = mainWin;
		m_vtopitem = item;
		m_vtopicun = icun;
		m_vtopReal = irel;
		m_vtopReGS = irel;                                       //リアルタイムグラフ用（登録する）
		// When the parent's RegGetHak2 returns nonzero, the constructor returns here, before
		// settings, buffer, pens or font are set up.
		if (mainWind.RegGetHak2() != 0) return;
		int i = 0;
		// The same ranges, ints 0-14 and strings 0-8, are written back to the document in
		// FormClosing.
		for (;i < 15;i ++)vewtop_int[i] = mainWind.GetDoc_Dint(i);       //グラフ条件のセット
		for (i = 0;i < 9;i ++)vewtop_stri[i] = mainWind.GetDoc_Dstr(i);
		Size gbSize = SystemInformation.PrimaryMonitorMaximizedWindowSize;
		// The buffer is sized to a maximized window on the primary monitor, so resizing the form
		// never needs a new bitmap.
		topbitmap = new Bitmap(gbSize.Width,gbSize.Height);      //バッファ用ビットマップの生成
		topxBm = Graphics.FromImage(topbitmap);
		topxBm.Clear(Color.White);
		m_vtopiflg = 1;
		m_vtopinif = -1;
		// A real-time view cannot print and has no control box.
		if (m_vtopReal != 0)
		{
			menuF1Prin.Enabled = false;
			menuFPriPreI.Enabled = false;
			menuFPrit.Enabled = false;
			this.ControlBox = false;
		}
		brush = new SolidBrush(Color.Black);
		wbrush = new SolidBrush(Color.White);
		pen = new Pen(Color.Black);
		rpen = new Pen(Color.Red);
		m_vtopPrfg = 0;
		// top_initset must run before top_initfon, because it sets the title and margins, and the
		// font is built from vewtop_int[4] and vewtop_stri[0].
		top_initset();
		top_initfon();
		// With Maximum 1000 and LargeChange 50, the thumb can reach at most 951. ThumbPosition in
		// vScrollBar1_Scroll scales by 950, and the clamp there catches any overshoot.
		vScrollBar1.Maximum = 1000;
		vScrollBar1.Value = 0;
		vScrollBar1.LargeChange = 50;
		vScrollBar1.SmallChange = 2;
		if (mainWind.GetDoc_ArrayC(1) < 3) //マーク数（記録数）が３未満のとき、複数記録へのジャンプは使えない
		{
			graMuJReJMenuI.Enabled = false;
		}
	}

	/// <summary>
	/// Appends the document's file name to the title unless any of bits 16-19 of vewtop_int[4] is
	/// set.
	/// </summary>
	private void top_textset()     //テキストセットルーチン
	{
		this.Text = m_vtopitem.ToString() + ":等高線グラフ:";
		int rei = vewtop_int[4] & 0x0000f0000;//1が出ていたらリンクの設定
		if (rei == 0)this.Text += mainWind.GetDocm_FileNa();
		else this.Text += "リンク先 **********************";
		return;
	}
	/// <summary>
	/// The size is kept in tenths of a point in the low 12 bits of vewtop_int[4]: 105 gives 10.5
	/// pt, and any value outside 30..1000, such as 0 or 1500, gives 9 pt. A face name shorter than
	/// three characters is replaced by the default.
	/// </summary>
	private void top_initfon()     //フォント初期化ルーチン
	{
		if (vewtop_stri[0].Length < 3)
		{
			vewtop_stri[0] = "ＭＳ ゴシック";
		}
		int i1 = vewtop_int[4]& 0x0fff;
		switch (i1)                                               //「30以上1000以下か？」それ以外は 9.0pt
		{
			case var _ when i1 >= 30 && i1 <= 1000:
				break;
			default:
				i1 = 90;
				break;
		}
		m_vtopFont = new Font(vewtop_stri[0],i1/10f);
		return;
	}
	/// <summary>
	/// The time base comes from bits 4-7 of vewtop_int[0], and DocGetDisPoi turns the stored start
	/// string into a record position, with negatives clamped to 0. Each margin is packed two to an
	/// int, one in the low 15 bits and one in bits 16-30, with bit 15 of vewtop_int[2] meaning
	/// landscape. Example: 250 + (200&lt;&lt;16) + 32768 gives top 250, bottom 200, landscape.
	/// </summary>
	private void top_initset()     //初期化ルーチン
	{
		m_MToVMIdp = -1;
		top_textset();
		m_vtopTimB = (vewtop_int[0] & 0x0000000f0) >> 4;
		vewtop_long[0] = mainWind.DocGetDisPoi(vewtop_stri[1],m_vtopTimB,vewtop_long[0]);
		vewtop_long[0] = (vewtop_long[0] < 0) ? 0 : vewtop_long[0];
		if (m_vtopReal != 0)vewtop_long[2] = 200;                                //リアルタイム表示
		topmarg.Top    = (int)(vewtop_int[2] & 32767);                           //上側余白
		topmarg.Bottom = (int)((vewtop_int[2] & 2147418112) >> 16);              //下側余白
		topmarg.Left   = (int)(vewtop_int[3] & 32767);                           //左側余白
		topmarg.Right  = (int)((vewtop_int[3] & 2147418112) >> 16);              //右側余白
		if ((vewtop_int[2] & 32768) != 0)pPrintSet.Landscape = true;             //印刷の横置き
		m_vtopinif = -1;
		return;
	}
	/// <summary>
	/// Reverses the constructor and top_initset: it packs state, geometry and margins back into
	/// vewtop_int and pushes them to the parent document. It then stores the current position as a
	/// formatted time string in document string 1, and registers the view through DocdispWrit.
	/// </summary>
	private void ViewTopoG_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)  	//フォームクローズ時のルーチン
	{
		m_vtopiflg = 3;
		vewtop_int[14] = 0;
		// The codes 0, 1 and 2 match the FormWindowState values Normal, Minimized and Maximized,
		// which Resize also relies on.
		if (this.WindowState == FormWindowState.Maximized)vewtop_int[14] = 2;        //最大化
		if (this.WindowState == FormWindowState.Minimized)vewtop_int[14] = 1;        //最小化
		if (vewtop_int[14] == 0)
		{
			vewtop_int[10] = this.Top;                                               //通常時の記憶
			vewtop_int[11] = this.Left;
			vewtop_int[12] = this.Width;
			vewtop_int[13] = this.Height;
		}
		int i1 = 5;                //ファイルへの書込なので５を出力
		// Bits 8-11 take the value 5; a maximized window therefore stores 2 + 1280 = 1282.
		vewtop_int[14] += i1 << 8;
		vewtop_int[2] = topmarg.Top + (topmarg.Bottom << 16);                        //上下余白
		vewtop_int[3] = topmarg.Left + (topmarg.Right << 16);                        //左右余白
		// The landscape flag is set again because the packing just above holds only the margins.
		if (pPrintSet.Landscape) vewtop_int[2] |= 32768;                             //横置き対策
		int i2 = 0;
		for (;i2 < 15;i2 ++)mainWind.SetDoc_Dint(i2, vewtop_int[i2]);    //ドキュメント設定
		mainWind.SetDoc_Dstr(0, vewtop_stri[0]);                        //フォント
		long l4 = vewtop_long[0] * mainWind.GetDocm_Hint(3);
		// Moves the parent's reader to the current record, scaled by GetDocm_Hint(3), so that
		// Doc_TimDob can format its date from GetDocm_readdb(0).
		mainWind.FReadd(1,0,l4,1,0);                                 //時間にジャンプして新しい日付を表示
		mainWind.SetDoc_Dstr(1,mainWind.Doc_TimDob(vewtop_long[0],mainWind.GetDocm_readdb(0),m_vtopTimB, 0));
		for (i2 = 2;i2 < 9;i2 ++)mainWind.SetDoc_Dstr(i2, vewtop_stri[i2]);
		mainWind.DocdispWrit(m_vtopitem,1,3);        //登録
		// For a real-time view, the normal-state geometry is also kept in the registry.
		if (m_vtopReGS != 0)
		{   //リアルタイム表示のとき（登録する）
			RegistryCon.SetRegData("RealTi8N","gtopsiz0",vewtop_int[10]);
			RegistryCon.SetRegData("RealTi8N","gtopsiz1",vewtop_int[11]);
			RegistryCon.SetRegData("RealTi8N","gtopsiz2",vewtop_int[12]);
			RegistryCon.SetRegData("RealTi8N","gtopsiz3",vewtop_int[13]);
		}
		mainWind.toolBActivChek(0);                                         //活性化をはずす
	}
	/// <summary>
	/// Works only when the parent's flag 120 is 0 or the view is real-time. Two kinds of request
	/// are served. The parent-wide flag 116 is read and cleared first, and a nonzero value there
	/// suppresses this view's own flag for that paint. Otherwise this view's flag, indexed by
	/// m_vtopicun, is handled when it is not 1, and then reset to 0.
	/// </summary>
	private void ViewTopoG_Paint(object sender, System.Windows.Forms.PaintEventArgs e)         //再描画ルーチン
	{
		int i2 = 0,i3 = 0,i4 = 0;
		int i5;
		long l8 = 0;
		if (mainWind.main_Getsffg(120) == 0 || m_vtopReal != 0)
		{
			Graphics grp = e.Graphics;
			i2 = mainWind.main_Getsffg(116);
			i4 = 0;
			i5 = mainWind.main_Getsffg(m_vtopicun);
			if (i2 > 0)
			{
				l8 = 0;
				mainWind.main_Setsffg(116,0);
				// Requests 2 and 3 show the last buffer at once, before any slow step runs.
				if (i2 >= 2 && i2 <= 3)grp.DrawImage(topbitmap,0,0,topbitmap.Width,topbitmap.Height);    //画面のコピー
				if (i2 == 1 || i2 == 2)
				{
					// A negative result from DocMaTiJamp means no target, and the position is left
					// unchanged.
					if (i2 == 1)l8 = mainWind.DocMaTiJamp(1);                                                //少ないほう
					else l8 = mainWind.DocMaTiJamp(3);                                                       //近いほう
					if (l8 >= 0)
					{
						vewtop_long[0] = l8;
						m_vtopinif = 1;
					}
					i4 = 1;
				}
				if (i2 == 3)
				{
					// Argument 1 leaves the redraw to the i4 block below instead of the dialog
					// code.
					topcondition(1);                                                         //等高線グラフの条件の変更 ifg = 1 画面の更新をしない
					i4 = 1;
				}
				// Request 16 prints without a print dialog, using the stored page and printer
				// settings.
				if (i2 == 16)
				{   //印刷する
					printDocument1.DefaultPageSettings = pPrintSet;
					printDocument1.PrinterSettings = mainWind.maiprnset;               //使用プリンター
					printDocument1.DocumentName = this.Text;
					printDocument1.Print();
					i4 = 1;
				}
				if (i4 == 1)
				{                           //グラフの再描画
					VTopG_CalmxLi(topxBm,0);
					grp.DrawImage(topbitmap,0,0,topbitmap.Width,topbitmap.Height);
				}
				m_vtopinif = 0;
			}
			if (i5 != 1 && i2 == 0)
			{
				mainWind.main_Setsffg(m_vtopicun,0);
				i3 = vewtop_int[4] & 0x0000f0000;
				if (i5 == 11)
				{
					// Follows the linked position only when bit 16 is set. Example: with an upper
					// bound of 1000 and a linked value of 1500, the position becomes 999.
					if ((i3 & 65536) != 0)
					{
						vewtop_long[0] = mainWind.GetDoc_Dlong(21);
						if (vewtop_long[0] + 1 > vewtop_long[2])vewtop_long[0] = vewtop_long[2] - 1;   //値が大きい時の訂正
						vewtop_long[0] = (vewtop_long[0] < 0) ? 0 : vewtop_long[0];
						m_vtopinif = 1;
						VTopG_CalmxLi(topxBm,0);
					}
				}
				if (i5 == -1)
				{
					// Clears the link bits 16-19 and keeps the font size in the low bits.
					vewtop_int[4] &= 0x0000ffff;
				}
				top_textset();                                                                       //テキストセットルーチン
				if (i5 == 3)
				{                                                                        //グラフ（自分自身からの印刷、印刷プレビューを含む）
					m_vtopinif = 1;
					// Moves to the last record. The bound is raised to the record count only when
					// that count is 201 or more; with 150 records the position is 149 and the
					// bound is unchanged.
					vewtop_long[0] = mainWind.GetDocm_Hlong(0) - 1;
					if (vewtop_long[0] >= 200)vewtop_long[2] = mainWind.GetDocm_Hlong(0);
				}
				if (i5 == 5)
				{                                                                       //ゴミ箱からの表示
					vewtop_long[0] = 0;
					// Also switches the view out of real-time mode, so later updates follow the
					// non-real-time paths.
					m_vtopReal = 0; //リアル表示の違い対策
				}
				if (i5 == 2 || i5 == 5)
				{
					m_vtopinif = 2;
				}
				// Requests 2-5 rebuild the buffer; other values only retitle and copy the existing
				// bitmap.
				if (i5 >= 2 && i5 <= 5)
				{
					VTopG_CalmxLi(topxBm,0);
				}
				m_vtopinif = 0;
				grp.DrawImage(topbitmap,0,0,topbitmap.Width,topbitmap.Height);
			}
		}
	}
	/// <summary>
	/// Returns nothing; its result is the drawing on grf plus cached sizes and the scroll bar
	/// value. itfg is passed through to topGraphT.
	/// </summary>
	private void VTopG_CalmxLi(Graphics grf, int itfg)
	{
		if (m_vtopinif >= 2)
		{
			m_vtopCliS = ClientSize;
			m_topVdyfl = 0.00001f;
			m_topVdxfl = 0.00001f;
			// Reserves 16 pixels of height and 49 of width, with a floor of 0.00001 that keeps
			// both positive for tiny windows. Example: a client of 774×395 gives 725×379.
			if (m_vtopCliS.Height > 16)m_topVdyfl = m_vtopCliS.Height - 16;
			if (m_vtopCliS.Width > 49)m_topVdxfl = m_vtopCliS.Width - 49;
			// The width of ten digits, measured on the target surface, which is the printer's
			// surface when printing.
			m_vtopDSize = grf.MeasureString("1234567890",m_vtopFont);
		}
		if (m_vtopinif >= 1)
		{                                                          //ドキュメントの変更
			Cursor.Current = Cursors.WaitCursor;
			// During auto scroll the parameters built before the scroll started are reused, and
			// only the graph is redrawn.
			if (m_topVScrF == 0)
			{
				Vtopg_DrowS(grf);                                       //条件のセットを行う
			}
			topGraphT(grf,itfg);                                         //等高線グラフの描画
			// Keeps the thumb in step with the position after every redraw.
			vScrollBar1.Value = DocSetScrVal(vewtop_long[0],vewtop_long[2]);
			Cursor.Current = Cursors.Default;
		}
	}
	/// <summary>
	/// Rebuilds the parameter lists from the current settings. It clears every list first, so
	/// repeated calls never accumulate entries.
	/// </summary>
	private void Vtopg_DrowS(Graphics grf)               //描画ルーチン
	{
		int i1, i3;
		int i2 = 0;
		int i4, i5, i6;
		int i7 = 0;
		int i8;
		int i9 = 0;
		// Channel numbers above this limit are replaced by -1 before conversion.
		int i11 = mainWind.cond_Getkisy(140) * 10 + 8;        //行末の壊れた値を認識
		top_arrayl0.Clear();
		top_arrayl1.Clear();
		top_arrayl3.Clear();
		top_arrayl4.Clear();
		top_arrayl5.Clear();
		float f12,f13;
		for (i5 = 0;i5 < 16;i5 ++)vewtop_int[i5 + 21] = mainWind.GetDoc_Dint(i5 + 101);//座標変換,データの補正
		// Time base 0 uses slot 21 directly, bases 1-4 use slots 27, 29, 31 or 33 plus one, base 5
		// uses 20, and any other base leaves slot 40 as it was.
		if (m_vtopTimB == 0)vewtop_int[40] = vewtop_int[21];                                     //画面更新パラメータ
		if (m_vtopTimB == 1)vewtop_int[40] = vewtop_int[27] + 1;                                 //年
		if (m_vtopTimB == 2)vewtop_int[40] = vewtop_int[29] + 1;                                 //月
		if (m_vtopTimB == 3)vewtop_int[40] = vewtop_int[31] + 1;                                 //日
		if (m_vtopTimB == 4)vewtop_int[40] = vewtop_int[33] + 1;                                 //時
		if (m_vtopTimB == 5)vewtop_int[40] = 20;                                 //；秒  0.01秒は等高線グラフの対象ではない
		f12 = f13 = 0;
		// A string that fails to parse leaves its value at 0.
		try
		{
			f12 = Convert.ToSingle(vewtop_stri[2]);
			f13 = Convert.ToSingle(vewtop_stri[3]);
		}
		catch {} //OverflowException,FormatException
		top_arrayl1.Add(f12);
		top_arrayl1.Add(f13);                         //計算に必要になる書き込み
		i1 = i2 = 0;
		i3 = i4 = 0;
		top_arrayl0.Add(i1);
		top_arrayl0.Add(i2);  	                                //平均データ数
		i1 = i3 = 0;
		i4 = (vewtop_int[5] & 0x00f0) >> 4;
		// The two offsets are parsed only when bits 4-7 of vewtop_int[5] are nonzero; otherwise
		// both stay 0.
		if (i4 > 0)
		{
			try
			{
				i1 = Convert.ToInt32(vewtop_stri[6]);
				i3 = Convert.ToInt32(vewtop_stri[7]);
			}
			catch{}
		}
		top_arrayl0.Add(i1);
		top_arrayl0.Add(i3);                                                  //X-Y座標微小変数
		top_arrayl0.Add(vewtop_int[5] & 0x000f);                  //実測間引き数
		top_arrayl0.Add(i4);                                              //グリットが1,2,3,～の時0,1,2,3,～
		if ((vewtop_int[7] & 0x00200000) != 0)
		{
			if ((vewtop_int[7] & 0x00400000) != 0)
			{
				// Both bits 21 and 22 set: the column range comes from the low two bytes of
				// vewtop_int[8], giving end - start + 1 columns when start is nonzero. Example:
				// start 3, end 10 gives 8 columns. Rows are worked out the same way from bits
				// 16-22 and 24-30.
				i5 = vewtop_int[8] & 0x007f;                          //X-bunkatusuu
				i2 = (vewtop_int[8] & 0x00007f00) >> 8;
				if (i5 > 0)
				{
					i2 ++;
					i2 -= i5;
				}
				i5 = (vewtop_int[8] & 0x007f0000) >> 16;
				i4 = (int)(vewtop_int[8] & 0x7f000000) >> 24;
				if (i5 > 0)
				{
					i4 ++;
					i4 -= i5;
				}
			}
			else
			{
				i2 = (vewtop_int[7] & 0x00ff); //分割修正なし
				i4 = (int)(vewtop_int[7] & 0xff00) >> 8;
			}
		}
		else
		{
			// Without bit 21 the grid is fixed at 15×15.
			i2 = 15; //１５個
			i4 = 15;
		}
		top_arrayl0.Add(i2); //使用記録数と座標カード分割数を決める。記録数を偶数とすることを注意
		top_arrayl0.Add(i4);
		top_arrayl0.Add(vewtop_int[6] & 0x000000ff);
		i7 = (vewtop_int[6] & 0x0000ff00) >> 8;
		// Builds the number format from the digit count; 2 gives "{0:F2}".
		m_vtopmoj = "{0:F" + i7 + "}";
		top_arrayl0.Add(i7);
		i6 = vewtop_int[1] & 0x000003ff;
		if ((vewtop_int[7] & 0x00100000) != 0)
		{
			i6 |= 0x00000800;
		}//ユニバーサル記録への対応
		top_arrayl0.Add(i6);
		// List mode: freemontread2 parses string 8 into top_arrayl3, and the low 12 bits of its
		// result give the entry count.
		if ((vewtop_int[7] & 0x00200000) == 0)
		{
			i9 = mainWind.freemontread2(vewtop_stri[8],top_arrayl3,top_arrayl5);
			i9 = i9 & 0x00000fff;
			for (i5 = 0;i5 < i9;i5 ++)
			{
				i4 = (int)top_arrayl3[i5];
				i4 = (i4 > i11) ? -1 : i4;
				topdasetsub(mainWind.StconvtCh(i4));
			}
		}
		else
		{ //ユニバーサル記録の展開ルーチン
			// Universal mode reads rows × columns entries from the trimmed string in row-major
			// order, at index row*columns + column.
			string stro = mainWind.DocstTrimAll(vewtop_stri[8],'\n','\r',' ');//改行文字と空白文字の排除
			for (i1 = 0;i1 < i4;i1 ++)
			{
				i8 = i1 * i2;
				for (i3 = 0;i3 < i2;i3 ++)
				{
					i5 = mainWind.DocSetTopIn(stro,i8 + i3);
					topdasetsub(i5);
				}
			}
		}
		if (m_vtopReal == 0)
		{                                                                //リアルタイム表示でない時
			// A document with 10 records or fewer gets a bound of 1000.
			vewtop_long[2] = mainWind.GetDocm_Hlong(0);
			vewtop_long[2] = (vewtop_long[2] > 10) ? vewtop_long[2] : 1000;
		}
		return;
	}
	/// <summary>
	/// Adds two entries per value, GetTempVolt's result then the raw value, so top_arrayl4 holds
	/// twice as many items as there are values.
	/// </summary>
	private void topdasetsub(int danu)  //文字列に温度の単位が含まれる時の数値復元
	{
		int i1 = mainWind.GetTempVolt(danu,1);
		top_arrayl4.Add(i1);
		top_arrayl4.Add(danu);                                                      //温度単位調整ルーチンを通る
		return;
	}
	/// <summary>
	/// Outside printing, it clears the target to white when itfg is 0 and to transparent otherwise.
	/// While m_vtopPrfg is nonzero it draws nothing.
	/// </summary>
	private void topGraphT(Graphics grf, int itfg)  //描画ルーチン
	{
		if (m_vtopPrfg == 0)
		{                                                                      //印刷中はここに来ないが・・
			if (itfg == 0)
			{
				grf.Clear(Color.White);
				return;
			} //画面から表示される
			grf.Clear(Color.Transparent);
		}
		return;
	}
	private void ViewTopoG_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)    //マウスクリック
	{
		if (mainWind.ActiveMdiChild != this)Activate();                                //アクティブの設定
		if (mainWind.main_Getsffg(120) == 0)
		{
			// During auto scroll, a left or right click only ends the scroll.
			if (m_topVScrF == 1)
			{
				if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
				{
					scrollEnd();
				}
				return;
			}
			if (m_topVScrF == 0 && e.Button == MouseButtons.Left)
			{
				// A left click first restores from full screen: flag 110 is cleared and the
				// position and size saved in flags 111-114 are reapplied.
				if (mainWind.main_Getsffg(110) > 0)
				{                                 //フルスクリーンの時の回復
					mainWind.main_Setsffg(110,0);
					mainWind.maingamenpoi();
					this.Top = mainWind.main_Getsffg(111);
					this.Left = mainWind.main_Getsffg(112);
					this.Width = mainWind.main_Getsffg(113);
					this.Height = mainWind.main_Getsffg(114);
					Invalidate();
				}
				else
				{
					// Otherwise it takes document long 20 once: a value of 1 sets link bit 16, and
					// any nonzero value is reset to 0 and the title refreshed.
					if (mainWind.GetDoc_Dlong(20) != 0)
					{
						if (mainWind.GetDoc_Dlong(20) == 1)
						{
							vewtop_int[4] |= 65536;
						}
						mainWind.SetDoc_Dlong(20,0);
						top_textset();
					}
				}
			}
		}
	}
	/// <summary>
	/// Collects numeric text for the selected cell into vewtop_stri[26]. The column and row are
	/// derived as index % columns and index / columns; index 37 with 15 columns gives column 7, row
	/// 2.
	/// </summary>
	private void ViewTopoG_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)   //キーダウン応答ルーチン
	{
		if (mainWind.main_Getsffg(120) == 0 && m_MToVMIdp >= 0)
		{
			int i1 = vewtop_stri[26].Length;
			int i4 = m_MToVMIdp % (int)top_arrayl0[6];
			int i5 = m_MToVMIdp / (int)top_arrayl0[6];
			// Key codes 48-57 are the top-row digits and 96-105 the keypad digits; 187/107,
			// 189/109 and 190/110 add plus, minus and point.
			if (e.KeyValue >= 48 && e.KeyValue < 58)vewtop_stri[26] += (e.KeyValue - 48).ToString(); //数値のキーボード入力
			if (e.KeyValue >= 96 && e.KeyValue < 106)vewtop_stri[26] += (e.KeyValue -96).ToString();//数値のテンキー入力
			if (e.KeyValue == 187 || e.KeyValue ==107)vewtop_stri[26] += "+";
			if (e.KeyValue == 189 || e.KeyValue ==109)vewtop_stri[26] += "-";
			if (e.KeyValue == 190 || e.KeyValue ==110)vewtop_stri[26] += ".";
			if (i1 > 0)
			{
				if (e.KeyData == Keys.Back || e.KeyData == Keys.Delete)
				{
					vewtop_stri[26].Remove(i1 - 1,1);
				}                                //文字列の削除機能
			}
		}
	}
	/// <summary>
	/// Arrow steps move by one record and page steps by ten, but only while the left button is
	/// held. A thumb drop maps the thumb value onto the record range; example: a bound of 1000 and
	/// value 475 give 500.
	/// </summary>
	private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)	//スクロール動作の実行ルーチン
	{
		int i1 = 0;
		long l2 = 10;
		if (mainWind.main_Getsffg(120) == 0)
		{
			MouseButtons mfg = Control.MouseButtons;
			if (mfg == MouseButtons.Left)
			{
				if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement)
				{
					i1 = 1;
					if (e.Type == ScrollEventType.SmallIncrement)vewtop_long[0] ++;
					else                               vewtop_long[0] += l2;
				}
				if (e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement)
				{
					i1 = 1;
					if (e.Type == ScrollEventType.SmallDecrement)vewtop_long[0] --;
					else                               vewtop_long[0] -= l2;
				}
			}
			if (e.Type == ScrollEventType.ThumbPosition)
			{
				i1 = 1;
				vewtop_long[0] = (long)(vewtop_long[2] * e.NewValue / 950.0);
			}
			if (i1 == 1)
			{
				// The clamp keeps the position within 0..bound-1.
				if (vewtop_long[0] + 1 > vewtop_long[2])vewtop_long[0] = vewtop_long[2] - 1;
				vewtop_long[0] = (vewtop_long[0] < 0) ? 0 : vewtop_long[0];               //負値の時の訂正
				m_vtopinif = 1;
				m_MToVMIdp = -1;
				if (m_topVScrF == 1)
				{
					// During auto scroll, moves draw straight to the window instead of the buffer.
					Graphics grfx = this.CreateGraphics();                                //画面描画
					VTopG_CalmxLi(grfx,0);
					grfx.Dispose();
					return;
				}
				else
				{
					VTopG_CalmxLi(topxBm,0);
					Invalidate();
					return;
				}
			}
			else
			{
				// Any other scroll event is undone by snapping the thumb back to the current
				// position.
				e.NewValue = DocSetScrVal(vewtop_long[0], vewtop_long[2]);
			}
		}
	}
	/// <summary>
	/// Maps a position onto 0..999; example: 500 of 1000 gives 499. A bound of zero or less gives
	/// 0.
	/// </summary>
	private int DocSetScrVal(long lscp, long lbmx)
	{
		int i1 = 0;
		if (lbmx > 0)
		{
			i1 = (int)(lscp * 999.0/lbmx);
			i1 = (i1 < 0) ? 0 : i1;
			i1 = (i1 > 999) ? 999 : i1;
		}
		return i1;
	}
	protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)               //マウスのホイール動作
	{
		base.OnMouseWheel(e);
		if (mainWind.main_Getsffg(120) == 0)
		{
			if (e.Delta < 0)
			{
				// One wheel notch is 120 units. Example: a delta of -240 moves forward two
				// records, a delta of 120 moves back one, and a delta below 120 in size moves
				// nothing because of integer division.
				vewtop_long[0] -= e.Delta / 120;                        //データの送り
			}
			if (e.Delta > 0)
			{
				vewtop_long[0] -= e.Delta / 120;
			}
			if (vewtop_long[0] + 1 > vewtop_long[2])vewtop_long[0] = vewtop_long[2] - 1;
			vewtop_long[0] = (vewtop_long[0] < 0) ? 0 : vewtop_long[0];               //負値の時の訂正
			m_vtopinif = 1;
			m_MToVMIdp = -1;
			if (m_topVScrF == 1)
			{
				Graphics grfx = this.CreateGraphics();                                //画面描画
				VTopG_CalmxLi(grfx,0);
				grfx.Dispose();
				return;
			}
			VTopG_CalmxLi(topxBm,0);
			Invalidate();
		}
	}

	/// <summary>
	/// Bits 8-11 of vewtop_int[14] keep the previous state, and the low bits get the new one. A
	/// relayout happens unless the window is now minimized, or it was minimized before and returns
	/// to the state it held before that; in those cases the bitmap is only copied again.
	/// </summary>
	private void ViewTopoG_Resize(object sender, System.EventArgs e)         //リサイズ時に発生するイベント 
	{
		int i1, i2;
		if (m_vtopiflg == 2)
		{
			i1 = vewtop_int[14] & 0x000f;
			i2 = (vewtop_int[14] & 0x00000f00) >> 8;
			vewtop_int[14] = 0;
			if (this.WindowState == FormWindowState.Maximized)vewtop_int[14] = 2;    //最大化
			if (this.WindowState == FormWindowState.Minimized)vewtop_int[14] = 1;    //最小化
			if (mainWind.main_Getsffg(120) == 0 || m_vtopReal != 0)
			{
				if (this.WindowState != FormWindowState.Minimized)
				{
					if (i1 != 1 || (i1 == 1 && i2 != (int)this.WindowState))
					{
						m_vtopinif = 2;
						VTopG_CalmxLi(topxBm,0);
					}
				}
				Invalidate();
			}
			// The previous low value is stored into bits 8-11 by adding it to the new state code.
			vewtop_int[14] += i1 << 8;
		}
	}

	private void ViewTopoG_VisibleChanged(object sender, System.EventArgs e)  //ビジビリチェンジ
	{
		// Once the view is live, each visibility change records the position and size of a
		// normal-state window.
		if (m_vtopiflg == 2)
		{
			if (this.WindowState == FormWindowState.Normal)
			{
				vewtop_int[10] = this.Top;         //通常時の記憶
				vewtop_int[11] = this.Left;
				vewtop_int[12] = this.Width;
				vewtop_int[13] = this.Height;
			}
		}
		// On the first change after construction, it applies the saved geometry and state, keeping
		// only the low two state bits, then builds the first full drawing.
		if (m_vtopiflg == 1)
		{
			this.Top = vewtop_int[10];
			this.Left = vewtop_int[11];
			this.Width = vewtop_int[12];
			this.Height = vewtop_int[13];
			vewtop_int[14] &= 0x0003;
			if (vewtop_int[14] == 1)
				this.WindowState = FormWindowState.Minimized;
			else if (vewtop_int[14] == 2)
				this.WindowState = FormWindowState.Maximized;
			else
				this.WindowState = FormWindowState.Normal;
			m_vtopinif = 2;
			VTopG_CalmxLi(topxBm,0);
			Invalidate();
			m_vtopiflg = 2;
		}
	}

	private void ViewTopoG_Activated(object sender, System.EventArgs e)
	{
		// Tells the parent which view is active through flag 104.
		mainWind.main_Setsffg(104,m_vtopicun);                          //アクティブなユニーク識別
		if (m_vtopReal == 0)mainWind.toolBActivChek(1);              //活性化動作
	}

	private void gramjpItem_Click(object sender, System.EventArgs e)  //マークジャンプメニューの実行
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			// Jumps to the nearest mark; a negative result means there is none.
			long l1 = mainWind.DocMaTiJamp(3);
			if (l1 >= 0)
			{
				vewtop_long[0] = l1;
				m_vtopinif = 1;
				m_MToVMIdp = -1;
				VTopG_CalmxLi(topxBm,0);
				Invalidate();
			}
		}
	}

	private void graMuJReJMenuI_Click(object sender, System.EventArgs e) //複数記録へのジャンプ（少ない方）
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			// Jumps to the records that have fewer marks, using DocMaTiJamp(1) as Paint does for
			// request 1.
			long l1 = mainWind.DocMaTiJamp(1);
			if (l1 >= 0)
			{
				vewtop_long[0] = l1;
				m_vtopinif = 1;
				m_MToVMIdp = -1;
				VTopG_CalmxLi(topxBm,0);
				Invalidate();
			}
		}
	}
	private void gradchItem_Click(object sender, System.EventArgs e)  //グラフの表示条件の設定
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			topcondition(0);
		}
	}
	/// <summary>
	/// Seeds the dialog with ints and strings 0-8, with string 1 replaced by the current position's
	/// time. Changes are taken only on OK with GetDisTopDint(-1) equal to 0, and then top_initset
	/// runs and a full relayout is set. ifg 0 redraws here; ifg 1 leaves it to Paint. Errors are
	/// shown as Error2802.
	/// </summary>
	private void topcondition(int ifg)  //グラフの表示条件の設定
	{
		try
		{
			int i1;
			DispTopoCon vtopdia = new DispTopoCon(mainWind, 1, m_vtopReal, vewtop_long[0]);
			for (i1 = 0;i1 < 9;i1 ++)vtopdia.SetdistopInt(i1, vewtop_int[i1]);
			for (i1 = 0;i1 < 9;i1 ++)vtopdia.SetdistopStr(i1, vewtop_stri[i1]); //値をセットする
			long l1 = (long)vewtop_long[0]*mainWind.GetDocm_Hint(3);
			mainWind.FReadd(1,0,l1,1,0);
			vtopdia.SetdistopStr(1,mainWind.Doc_TimDob(vewtop_long[0],mainWind.GetDocm_readdb(0),m_vtopTimB, 0));
			vtopdia.TOPDispSet();
			if (vtopdia.ShowDialog() == System.Windows.Forms.DialogResult.OK && vtopdia.GetDisTopDint(-1) == 0)
			{   //戻り値を受け取る
				for (i1 = 0;i1 < 9;i1 ++)vewtop_int[i1] = vtopdia.GetDisTopDint(i1);
				for (i1 = 0;i1 < 9;i1 ++)vewtop_stri[i1] = vtopdia.GetDisTopStr(i1);
				top_initset();
				m_vtopinif = 2;
				if (ifg == 0)
				{
					VTopG_CalmxLi(topxBm,0);
					Invalidate();
				}
			}
			vtopdia.Dispose();
		}
		catch (Exception exce)
		{
			MessageBox.Show("Error2802: " + exce.Message);
		}
	}

	private void contextMenuStrip1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
	{
		// Item 6 is enabled only while the parent's flag 115 is 0.
		if (mainWind.main_Getsffg(115) == 0)
		{
			topconmenI6.Enabled = true;
		}
		else
		{
			topconmenI6.Enabled = false;
		}
		// Items 4 and 6 are always hidden. Items 2 and 3 are hidden while flag 120 is set, during
		// auto scroll, and in real-time views.
		topconmenI4.Visible = false;
		topconmenI6.Visible = false;
		if (mainWind.main_Getsffg(120) != 0 || m_topVScrF == 1 || m_vtopReal != 0)
		{
			topconmenI2.Visible = false;
			topconmenI3.Visible = false;
		}
		else
		{
			topconmenI2.Visible = true;
			topconmenI3.Visible = true;
		}
	}

	private void topconmenI2_Click(object sender, System.EventArgs e)   //等高線グラフの条件の変更
	{
		topcondition(0);
	}

	private void topconmenI3_Click(object sender, System.EventArgs e)   //フォント指定
	{
		int i1;
		// Only fixed-pitch fonts are offered.
		fontDialog1.ScriptsOnly = true;
		fontDialog1.AllowVerticalFonts = false;                                      //縦書きのフォント未使用
		fontDialog1.AllowScriptChange = false;                                       //言語まわりは未対応
		fontDialog1.ShowEffects = false;                                             //下線等は未対応
		fontDialog1.FixedPitchOnly = true;                                           //フォントは固定フォントのみ
		fontDialog1.Font = m_vtopFont;
		if (fontDialog1.ShowDialog() == DialogResult.OK)
		{
			// The size is stored in tenths of a point, rounded; 10.5 pt becomes 105 and is also
			// saved to the registry.
			i1 = (int)DocFloatAd(fontDialog1.Font.Size * 10f);
			RegistryCon.SetRegData("DisTOL8N","FontSize",i1);
			vewtop_stri[0] = fontDialog1.Font.Name;
			RegistryCon.SetRegData("DisTOL8N","FontName",vewtop_stri[0]);
			// Keeps only the link bits 16-19, then adds the new size into the low bits that
			// top_initfon reads.
			vewtop_int[4] &= 0x0000f0000;      //フォントサイズは上限設定
			vewtop_int[4] += i1;
			top_initfon();                                //フォント設定
			m_vtopinif = 2;
			VTopG_CalmxLi(topxBm,0);
			Invalidate();
		}
	}
	/// <summary>
	/// Rounds half away from zero once the caller truncates: 104.6 becomes 105.1 and then 105, and
	/// -2.5 becomes -3.0 and then -3.
	/// </summary>
	private double DocFloatAd(double fda)
	{
		if (fda >= 0)fda += 0.5;
		else fda -= 0.5;
		return fda;
	}
	/// <summary>
	/// Starts auto scroll unless a print is running or the bound is below 1.
	/// </summary>
	private void topconmenI4_Click(object sender, System.EventArgs e)   //スクロールの実行
	{
		if (m_vtopPrfg != 0)return;
		long l1 = vewtop_long[2] - 1;
		if (l1 < 0)
		{
			MessageBox.Show("データが少なすぎます。");
			return;
		}
		int[] spdi = new int[12];
		int[] vpoi = new int[12];
		spdi[0] = 7000;
		spdi[1] = 4800;
		spdi[2] = 3400;
		spdi[3] = 2400;
		spdi[4] = 1700;
		spdi[5] = 1200;
		spdi[6] = 840;
		spdi[7] = 1180;
		spdi[8] = 820;
		spdi[9] = 870;
		spdi[10] = 1000;
		spdi[11] = 1000;
		vpoi[0] = 1;
		vpoi[1] = 1;
		vpoi[2] = 1;
		vpoi[3] = 1;
		vpoi[4] = 1;
		vpoi[5] = 1;
		vpoi[6] = 1;
		vpoi[7] = 2;
		vpoi[8] = 2;
		vpoi[9] = 3;
		vpoi[10] = 5;
		vpoi[11] = 1; //最後はテスト用
		// The speed index from bits 8-11 of vewtop_int[0] must be 0-11 to address the two tables.
		// Example: index 7 advances 2 records every 1180 ms.
		int i1 = (vewtop_int[0] & 0x0000f00) >> 8;
		m_topVScrF = 1; //スクロールの実行
		m_MToVMIdp = -1;
		timer1.Interval = spdi[i1];
		timer1.Start();
		m_topVScPo = vpoi[i1];
	}

	private void topconmenI6_Click(object sender, System.EventArgs e)   //画像表示に移す
	{
	}
	/// <summary>
	/// Stops the timer, leaves auto scroll, and rebuilds the buffer with fresh parameters.
	/// </summary>
	private void scrollEnd()   //スクロールの終了
	{
		if (timer1.Enabled)timer1.Stop();
		m_topVScrF = 0;
		m_vtopinif = 1;
		m_MToVMIdp = -1;
		VTopG_CalmxLi(topxBm,0);
		Invalidate();
	}
	/// <summary>
	/// Each tick advances by the step and ends the scroll once the position is within one record of
	/// the bound. Example: bound 1000, position 997, step 2 gives 999, which ends it. While flag
	/// 120 is set, ticks are ignored but the timer keeps running.
	/// </summary>
	private void timer1_Tick(object sender, System.EventArgs e)               //タイマーセットのイベントハンドラ
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			if (m_topVScrF == 1)
			{
				vewtop_long[0] += (long)m_topVScPo;
				if (vewtop_long[2] - vewtop_long[0] <= 1)
				{
					scrollEnd();
					return;
				}
				m_vtopinif = 1;
				m_MToVMIdp = -1;
				VTopG_CalmxLi(topxBm,0);
				Invalidate();
				return;
			}
			timer1.Stop();
		}
	}

	private void menuFPrit_Click(object sender, System.EventArgs e)    //印刷メニューの実行 //印刷を行う
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			printDocument1.DefaultPageSettings = pPrintSet;
			printDocument1.PrinterSettings = mainWind.maiprnset;               //使用プリンター
			// Prints only when the graph fits on the paper and the dialog returns OK; colour is
			// used when the printer supports it.
			if (printDocumGet())
			{
				printDialog1.Document = printDocument1;
				printDialog1.PrinterSettings = mainWind.maiprnset;
				printDialog1.AllowSomePages = false;
				DialogResult res = printDialog1.ShowDialog();
				if (res == DialogResult.OK)
				{
					m_MToVMIdp = -1;
					printDocument1.DocumentName = this.Text;
					printDocument1.DefaultPageSettings.Color = printDocument1.PrinterSettings.SupportsColor ? true : false;
					printDocument1.Print();
				}
				printDialog1.Dispose();
			}
		}
	}

	private void menuF1Prin_Click(object sender, System.EventArgs e)//印刷のページ設定
	{
		try
		{
			if (mainWind.main_Getsffg(120) == 0)
			{
				pageSetupDialog1.PageSettings = pPrintSet;
				pageSetupDialog1.PageSettings.Margins = topmarg;                             //余白情報
				pageSetupDialog1.PrinterSettings = mainWind.maiprnset;                             //使用プリンター
				if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
				{
					// New margins are converted through DocMargToMiri, and the chosen printer is
					// shared back to the parent.
					topmarg = mainWind.DocMargToMiri(pageSetupDialog1.PageSettings.Margins);
					mainWind.maiprnset = pageSetupDialog1.PrinterSettings;
					pPrintSet = pageSetupDialog1.PageSettings;
				}
			}
		}
		catch (Exception exce)
		{
			MessageBox.Show("Error2803: " + exce.Message);
		}
	}

	private void menuFPriPreI_Click(object sender, System.EventArgs e)      //印刷プレビューの実行
	{
		if (mainWind.main_Getsffg(120) == 0)
		{
			printDocument1.DefaultPageSettings = pPrintSet;
			printDocument1.PrinterSettings = mainWind.maiprnset;               //使用プリンター
			if (printDocumGet())
			{
				PrintPreviewDialog previewDlg = new PrintPreviewDialog { Document = printDocument1 };
				previewDlg.ShowDialog();
				// Sets a full relayout after the preview, because PrintPage re-measured on the
				// printer's surface.
				m_vtopinif = 2;
			}
			Invalidate();
		}
	}
	/// <summary>
	/// Margins divided by 2.54 turn hundredths of a millimetre into the hundredths of an inch used
	/// by PaperSize, and landscape swaps the paper sides. Only the left and top margins and 20 more
	/// units of height are taken off. Example: A4 portrait width 827 less a 250 margin gives 729,
	/// narrower than a 774-wide window, so printing is refused.
	/// </summary>
	private bool printDocumGet()//印刷用の用紙サイズの計算
	{
		RectangleF rect = new RectangleF(0, 0, 10, 10);
		if (pPrintSet.Landscape)
		{
			rect.Width = printDocument1.DefaultPageSettings.PaperSize.Height - (int)(topmarg.Left / 2.54f);
			rect.Height = printDocument1.DefaultPageSettings.PaperSize.Width - (int)(topmarg.Top / 2.54f + 20);
		}
		else
		{
			rect.Width = printDocument1.DefaultPageSettings.PaperSize.Width - (int)(topmarg.Left / 2.54f);
			rect.Height = printDocument1.DefaultPageSettings.PaperSize.Height - (int)(topmarg.Top / 2.54f + 20);
		}
		if (m_vtopCliS.Width > rect.Width || m_vtopCliS.Height > rect.Height)
		{
			MessageBox.Show("用紙サイズが不足しています、表示を小さくするか用紙を大きくしてください。");
			return false;
		}
		return true;
	}
	private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)//印刷ルーチン
	{
		Graphics prg = e.Graphics;
		Font pfont = new Font("ＭＳ ゴシック", 9.8f);
		// The title goes at the margin corner, and the graph origin is moved 18 units below it.
		prg.DrawString(this.Text, pfont, brush, topmarg.Left / 2.54f + 20, topmarg.Top / 2.54f);
		prg.TranslateTransform(topmarg.Left / 2.54f, topmarg.Top / 2.54f + 18);
		// Forces a full relayout so sizes and font are re-measured on the printer before drawing.
		m_vtopinif = 2;
		VTopG_CalmxLi(prg,0);
		prg.ResetTransform();
		pfont.Dispose();
	}

	private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
	{
		// While this flag is set, topGraphT skips clearing the target.
		m_vtopPrfg = 1;
	}

	private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
	{
		// The printing flag is cleared only when the parent's flag 116 is 0.
		if (mainWind.main_Getsffg(116) == 0)
		{
			m_vtopPrfg = 0;
			Invalidate();
		}
	}
}
}
