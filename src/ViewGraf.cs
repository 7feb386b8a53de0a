using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Text;
using System.ComponentModel;

using System.Collections;


namespace LT_8N1
{
	/// <summary>
	/// グラフ表示ウィンドウです。
	/// </summary>
	public class ViewGraf : System.Windows.Forms.Form
	{
		// MainWindowへの参照
		private LT_8N1Parent	mainWind	;
		

		// 表示についての情報
		// 表示アイテム番号
		private int	m_vgrfitem	;
		/// <summary>
		/// Index of this window's own slot in the parent's main_Getsffg/main_Setsffg flag table;
		/// Paint reads it as a redraw request code and Activated records it in slot 104.
		/// </summary>
		private int	m_vgrficun	;

		// 初期化フラグ
		private int	m_vgrfiflg	;

		// dbを保存するサンプル間隔
		private int	m_vgrfTimB	;

		// リアルタイム表示フラグ
		private int	m_vgrfReGS	;

		/// <summary>
		/// Nonzero while realtime recording is live; the timer increments it on the first tick so
		/// its low nibble becomes nonzero, VGraf_CalmxLi flushes buffered data only when it equals
		/// 257, and the timer sets it back to 0 when recording ends.
		/// </summary>
		private int	m_vgrfReal	;
		// リアルタイム時に追加されたサンプル番号
		private int	m_vgrfRati	;
		/// <summary>
		/// Sample interval from DocGetSamplR divided by 100; it sets the idle-tick limit (this
		/// value plus 5000) and the timestamp step (this value times 100) for each realtime sample.
		/// </summary>
		private int	m_vgrfRaIn	;
		// リアルタイム時に記録終了のとき１
		private int	m_vgrfRacu	;
		/// <summary>
		/// Column count of m_grfreadd when it was last allocated, so VGraf_DrowS reallocates only
		/// when the number of shown channels changes.
		/// </summary>
		private int	m_NgcIMaxs	;
		/// <summary>
		/// Number of channel rows laid out, including one extra row for the average when m_vgrfAver
		/// is 1, capped at 1000.
		/// </summary>
		private int	m_NgcMaxch	;
		/// <summary>
		/// Number of time divisions across the plot (1, 2, 5 or 10), chosen in NGCSetCS by how many
		/// time labels fit.
		/// </summary>
		private int	m_NgcVSDiv	;
		/// <summary>
		/// Number of value divisions down the plot (1, 2, 3, 5 or 10), chosen in NGCSetCS from the
		/// plot height.
		/// </summary>
		private int	m_NgcVTDiv	;
		/// <summary>
		/// Character count of one time label for the current time unit, from Doc_DisTiNu.
		/// </summary>
		private int	m_vgrfTiNu	;
		/// <summary>
		/// Integer copy of the plot's bottom edge; every computed Y coordinate is clamped to
		/// 0..this value.
		/// </summary>
		private int	m_NgiVCuUp	;

		/// <summary>
		/// First channel number used when the constructor writes the text file's header row.
		/// </summary>
		private int	m_Ngcmianu	;
		/// <summary>
		/// 1 when AmpDRead returned at least 5 entries, meaning grf_arrayl0 holds at least one
		/// complete per-channel range group for VGraf_DrowSSub to apply.
		/// </summary>
		private int	m_vgrAmpfg	;

		/// <summary>
		/// 1 while scroll display mode runs: layout, scales and marks are skipped and each channel
		/// row is erased and redrawn instead of clearing the whole surface.
		/// </summary>
		private int	m_NgcVScrF	;
		/// <summary>
		/// Channel row under the last left click in the plot, clamped to the last row.
		/// </summary>
		private int	m_NgcVSoCh	;

		// カーソル表示を含む再描画の指示
		private int	m_vgrFcufg	;
		// 印刷用
		private int	m_Ngcmchk1	;
		/// <summary>
		/// Text-output option bits from document ints 48 and 49, unpacked in the constructor into
		/// the separator choice, the time format code and the decimal-place format strings.
		/// </summary>
		private int	m_Ngcdocd0	;
		private int	m_Ngcdocd1	;
		/// <summary>
		/// Bits 4-7 of m_Ngcdocd0: 0 selects a .txt file, any other value a .csv file, and it is
		/// also passed as the separator selector to GetCsvTabS.
		/// </summary>
		private int	m_Ngcditse	;
		private int	m_Ngcditfu	;

		// 指示変数
		private int	m_vgrfinif	;
		/// <summary>
		/// Set to 1 by the timer after too many ticks without new data, which ends recording on
		/// that tick.
		/// </summary>
		private int	m_vgrreler	;
		/// <summary>
		/// 1 between BeginPrint and EndPrint; GRGetScl then does not clear the surface, and scroll
		/// display cannot be started.
		/// </summary>
		private int	m_vgrfPrfg	;
		/// <summary>
		/// 1 when the average of the channels is added as the last channel row.
		/// </summary>
		private int	m_vgrfAver	;
		/// <summary>
		/// Which value scales are in use: 1 when both kind-1 and kind-2 channels are shown, 2 when
		/// only kind-2 channels are shown, otherwise 0; GRGetSclSub picks its axis labels from it.
		/// </summary>
		private int	m_vgrfTVso	;
		/// <summary>
		/// Color index for the channel being prepared, from the fifth field of a matching
		/// grf_arrayl0 group, otherwise 0.
		/// </summary>
		private int	m_NgcVColr	;

		// このウィンドウでのみのメニューアイテム表示番号
		private int	m_vgrfdano	;

		// タイマーの呼び出し回数
		private int	m_vgrtescu	;

		// 計測開始デジタルデータ番号
		private long	m_NgcFCuDP	;
		/// <summary>
		/// Samples per screen as fixed at the last layout; it is the length of m_vgrfPoi and the
		/// row count of m_grfreadd.
		/// </summary>
		private long	m_vgrfPoPN	;
		private long	m_NgcVScPo	;
		/// <summary>
		/// Running timestamp stored in slot 0 of each realtime sample, advanced by m_vgrfRaIn * 100
		/// per sample.
		/// </summary>
		private long	m_vgrfReTc	;
		private long	m_vgrTimIn	;
		/// <summary>
		/// Y coordinate of the bottom of the plot area: client height minus 16, or 0 when the
		/// client area is 16 pixels tall or less.
		/// </summary>
		private float	m_NgcVCuUp	;
		/// <summary>
		/// Width in pixels of one time division.
		/// </summary>
		private float	m_NgcVStep	;
		/// <summary>
		/// Width of the left label column, 160 when bit 0x200 of vewgrf_int[1] is set, otherwise
		/// 125; the plot starts at this X.
		/// </summary>
		private float	m_NgcVXSiz	;
		/// <summary>
		/// Half the pixel height of one channel row; each row spans 2 * this value, and it never
		/// drops below 0.00001 so divisions by it stay finite.
		/// </summary>
		private float	m_NgcVdyfl	;
		/// <summary>
		/// Cursor X measured from the plot's left edge.
		/// </summary>
		private float	m_NgcFCouP	;
		/// <summary>
		/// Pixels per sample across the plot.
		/// </summary>
		private float	m_NgcVXDpP	;

		/// <summary>
		/// Value ranges for kind-1 (am) and kind-2 (av) channels parsed from vewgrf_stri[3], [4],
		/// [6] and [7]; used for shared axis labels and as default channel ranges.
		/// </summary>
		private float	m_vgrfamHi	;
		private float	m_vgrfamLo	;
		private float	m_vgrfavHi	;
		private float	m_vgrfavLo	;

		/// <summary>
		/// Scale, low and high of the channel currently being prepared, written by VGraf_DrowSSub
		/// and copied into grf_arrayl1 by VGraf_DrowS.
		/// </summary>
		private float	m_vgfamppS	;
		private float	m_vgfamHiS	;
		private float	m_vgfamLoS	;

		// 印刷用の余白設定
		private System.Drawing.Printing.PageSettings pPrintSet
							= new System.Drawing.Printing.PageSettings()	;
		/// <summary>
		/// Print margins, loaded from and saved to vewgrf_int[15] and [16], with the landscape flag
		/// in bit 15 of vewgrf_int[15].
		/// </summary>
		private System.Drawing.Printing.Margins grfmarg
							= new System.Drawing.Printing.Margins(250,200,250,200)	;

		
		// 描画用のビットマップ
		private Bitmap	grfbitmap	;
		/// <summary>
		/// Graphics over grfbitmap; normal redraws draw here and Paint copies the bitmap to the
		/// window.
		/// </summary>
		private Graphics	grfxBm	;

		// 表示フォント
		private System.Drawing.Font m_vgrfFont		;
		/// <summary>
		/// Fixed font for time labels and the unit label in the strip under the plot.
		/// </summary>
		private System.Drawing.Font	m_vgrfCurF	;

		/// <summary>
		/// Client size captured at the last layout; all drawing, including printing, uses this
		/// snapshot instead of the live ClientSize.
		/// </summary>
		private System.Drawing.Size	m_vgrfCliS	;
		// 表示座標
		private System.Drawing.Point[]	m_vgrfPoi	= new System.Drawing.Point[1024]	;
		// カーソルの座標
		private System.Drawing.PointF[]	m_vgrfCuP	= new System.Drawing.PointF[3]	;
		private int[]	m_vgriCus	= new int[3]	;

		/// <summary>
		/// Size of the ten-digit string in the cursor font; its width divided by 10 is used as the
		/// width of one character.
		/// </summary>
		private System.Drawing.SizeF	m_vgrCuSiz	;

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem menuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuF1Prin;
		private System.Windows.Forms.ToolStripMenuItem menuFPriPreI;
		private System.Windows.Forms.ToolStripMenuItem menuFPrit;
		private System.Windows.Forms.ToolStripMenuItem grafItem;
		private System.Windows.Forms.ToolStripMenuItem gramjpItem;
		private System.Windows.Forms.ToolStripMenuItem gradchItem;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI2;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI5;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI3;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI4;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI15;
		
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI13;
		private System.Windows.Forms.ToolStripMenuItem ngrconmenI7;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripMenuItem graMuJReJMenuI;
		private System.Windows.Forms.PrintDialog printDialog1;
		
		/// <summary>
		/// Brushes and pens are created once in the constructor and reused on every draw.
		/// </summary>
		private System.Drawing.Brush	brush	;
		private System.Drawing.Brush	rbrush	;
		private System.Drawing.Brush	gbrush	;
		private System.Drawing.Brush	abrush	;
		private System.Drawing.Brush	mbrush	;
		private System.Drawing.Brush	wbrush	;

		private System.Drawing.Pen		pen		;
		
		private System.Drawing.Pen		mpen	;
		private System.Drawing.Pen		rpen	;
		private System.Drawing.Pen		bpen	;
		private System.Drawing.Pen		dpen	;
		/// <summary>
		/// Pen for the current channel's line, replaced only when the channel's color index
		/// changes.
		/// </summary>
		private System.Drawing.Pen		tmpen	;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// 表示座標を一時的に保持するための変数
		private int[,]	m_grfreadd	;

		/// <summary>
		/// Mark index range in [0]..[1] and record-boundary index range in [2]..[3] that fall
		/// inside the visible samples; -1 in [0] or [2] means nothing to draw.
		/// </summary>
		private int[]	m_grfMaTii	= new int[4]	;

		// 表示詳細設定
		private int[]		vewgrf_int	= new int[48]	;
		/// <summary>
		/// Display setting strings: 0 font name, 1 start time text, 2 samples per screen, 3/4 and
		/// 6/7 the two value ranges, 5 the channel selection text.
		/// </summary>
		private string[]	vewgrf_stri	= new string[8]	;
		/// <summary>
		/// [0] first visible sample, [1] samples per screen, [2] total samples, [3] sample number
		/// at the start of the read buffer, i.e. the first sample not yet flushed to the data file.
		/// </summary>
		private long[]		vewgrf_long	= new long[4]	;


		/// <summary>
		/// Width of the value text last drawn for each channel, so the realtime timer can blank
		/// exactly that area before drawing the next value; starts at 1.
		/// </summary>
		private float[]	m_vgrrefp	= new float[256]	;

		/// <summary>
		/// Filled by DocSetDisPoi with the label text of the mark being drawn.
		/// </summary>
		private System.Text.StringBuilder	vt1grf_stdc	= new System.Text.StringBuilder()	;

		/// <summary>
		/// Size of the ten-digit string in the display font; its width divided by 10 is one
		/// character width and its height one text line.
		/// </summary>
		private SizeF m_vgrDSize;
		private SizeF m_vgrtDSiz;

		/// <summary>
		/// Format strings for kind-1 and kind-2 values; the constructor briefly uses m_vgrvmojt for
		/// the file name and header before grf_initset rebuilds it.
		/// </summary>
		private string m_vgrvmojt;
		private string m_vgrvmojv;

		
		/// <summary>
		/// Per-channel range table from AmpDRead, in groups of five boxed doubles: [1] channel id,
		/// [2] high, [3] low, [4] color index.
		/// </summary>
		private ArrayList	grf_arrayl0	= new ArrayList()	;
		/// <summary>
		/// Three floats per channel row: low, pixels per unit, high.
		/// </summary>
		private ArrayList	grf_arrayl1	= new ArrayList()	;
		/// <summary>
		/// Three ints per channel row: kind (0 hidden, 1 or 2), channel id (1000 and above means
		/// the average), color index.
		/// </summary>
		private ArrayList	grf_arrayl4	= new ArrayList()	;
		/// <summary>
		/// One int per channel row: the Y of value 0 before scaling, i.e. the row baseline used by
		/// GraphD and grfdaconv.
		/// </summary>
		private ArrayList	grf_arrayl11	= new ArrayList()	;

		/// <summary>
		/// Text output file name and the value format strings for voltage and temperature values in
		/// that file.
		/// </summary>
		private string	m_vgrtxfiln	;
		private string	m_vgrtsfrv	;
		private string	m_vgrtsfrt	;


		// ViewGraf のメソッドとプロパティ

		public ViewGraf( LT_8N1Parent mainWin, int item, int icun, int irel )
		{
			// Windows フォーム デザイナ サポートのために必要です。
			InitializeComponent();

			// Makes the form a child of the main window so it is hosted and its menus merge there.
			MdiParent = mainWin;

			mainWind = mainWin;
			// m_vgrfReGS keeps the realtime flag even after m_vgrfReal is cleared at the end of
			// recording, so closing still saves the window size under the realtime registry keys.
			m_vgrfitem = item;
			m_vgrficun = icun;
			m_vgrfReal = irel;
			m_vgrfReGS = irel;

			m_vgrtescu = 0;

			// 表示向け設定値
			for( int i = 0; i < 17; i++ ) {
				// Copies the first 17 document ints; FormClosing writes the same 17 back.
				vewgrf_int[i] = mainWind.GetDoc_Dint( i );
			}

			for( int i = 0; i < 8; i++ ) {
				vewgrf_stri[i] = mainWind.GetDoc_Dstr( i );
			}
			// Keeps only the low byte of vewgrf_int[4], the percentage of a screen the view moves
			// when realtime data reaches the right edge.
			vewgrf_int[4] = vewgrf_int[4] & 0xff;


			//Display画面の解像度
			Size	vdsiz = SystemInformation.PrimaryMonitorMaximizedWindowSize;
			// Bitmap sized to a maximized window on the primary monitor, so any later window size
			// fits without reallocating it.
			grfbitmap = new Bitmap( vdsiz.Width, vdsiz.Height );
			//描画用
			grfxBm = Graphics.FromImage( grfbitmap );

            //ビットマップの背景を白で塗りつぶし
			grfxBm.Clear( Color.White );

			// m_vgrfiflg goes 1 (not yet shown) to 2 in VisibleChanged and 3 on closing;
			// m_vgrfinif -1 makes VGraf_CalmxLi do nothing until a real redraw is requested.
			m_vgrfiflg	= 1	;
			m_vgrfinif	= -1	;

			m_NgcIMaxs	= 0	;
			m_vgrfReTc	= 0	;

			// 印刷用
			m_vgrFcufg	= 0	;

			// Offset subtracted from a channel id when locating its value within one sample in the
			// read buffer.
			m_vgrfdano	= mainWind.main_GetMindnu();

			vewgrf_long[3]	= 0;		// 描画開始Dデータ番号

			// Nonzero start widths so the first realtime blanking rectangle is valid.
			for( int i = 0; i < 256; i++ ) {
				m_vgrrefp[i] = 1.0f;
			}

			// Text output is enabled only when bit 2 of the main check value is set, so this field
			// is either 0 or 2.
			m_Ngcmchk1	= mainWind.Getmain_chk1() & 2	;
			m_Ngcmianu	= mainWind.Getmain_ianu()	;

			m_Ngcdocd0	= mainWind.GetDoc_Dint( 48 )	;
			m_Ngcdocd1	= mainWind.GetDoc_Dint( 49 )	;

			// Builds decimal-place format strings from m_Ngcdocd1; for 0x0302 voltage values use
			// "{0:F3}" and temperature values "{0:F2}".
			int vnuu	= ( m_Ngcdocd1 & 0xff00 ) >> 8 ;
			m_vgrtsfrv	= "{0:F" + vnuu.ToString()	+ "}" ;
			m_vgrtsfrt	= "{0:F" + ( m_Ngcdocd1 & 0xff).ToString()	+ "}" ;

			m_Ngcditse	= ( m_Ngcdocd0 & 0xf0 ) >> 4	;
			m_Ngcditfu	= ( m_Ngcdocd0 & 0xf00 ) >> 8	;

			m_vgrvmojt	= mainWind.GetFull_FileNa()	;

			// Removes the extension and appends TEXT.txt or TEXT.csv, so "run.dat" gives
			// "runTEXT.csv"; with no dot after the first character the name stays null and becomes
			// just "TEXT.txt" or "TEXT.csv".
			int vmoji	= m_vgrvmojt.LastIndexOf( '.' )	;
			if( vmoji > 0 ) {
				m_vgrtxfiln	= m_vgrvmojt.Remove( vmoji ,
														m_vgrvmojt.Length - vmoji ) ;
			}
			if( m_Ngcditse == 0 ) {
				m_vgrtxfiln	+= "TEXT.txt"	;
			} else {
				m_vgrtxfiln	+= "TEXT.csv"	;
			}

			// Realtime setup: resets the counters, writes the file header and starts the sampling
			// timer.
			if( m_vgrfReal != 0 ) {

				// リアルタイム表示向け初期化
				m_vgrfRati	= 0	;
				m_vgrfRacu	= 0	;
				m_vgrreler	= 0	;

				// Hides the control box so the window can't be closed from its title bar while
				// recording; the timer shows it again once recording ends with more than one
				// sample.
				ControlBox	= false	;

				// テキスト出力ファイルを作成し、見出しを書く
				if( m_Ngcmchk1 == 2 ) {
					
					// Values per sample: slot 0 holds the time and the following vn2 - 1 slots
					// hold the channel values.
					int	vn2 = mainWind.GetDocm_Hint(3)	;

					// FileMode.Create truncates any earlier file; each timer tick later reopens it
					// and appends one line.
					FileStream	wnFS = new FileStream( m_vgrtxfiln,
											FileMode.Create,
											FileAccess.Write )	;
					StreamWriter	wnSW	= new StreamWriter( wnFS )			;


					m_vgrvmojt	= "";
					// The header row is written only when bit 0x1000 of m_Ngcdocd0 is set: the
					// prefix from GetTxAddTx, then one name per channel with the separator between
					// names but not after the last.
					if( ( m_Ngcdocd0 & 0x1000 ) == 0x1000 ) {
						m_vgrvmojt	= mainWind.GetTxAddTx( m_Ngcditfu,
																m_Ngcditse )	;

						for( int i = m_Ngcmianu; 
								i < ( vn2 - 1 + m_Ngcmianu ); i++ ) {
							m_vgrvmojt	+= mainWind.ChconvtSt( i ) + "ch";
							if( i < ( vn2 - 2 + m_Ngcmianu ) ) {	//最後はタブを入れない・改行する
								m_vgrvmojt	+= mainWind.GetCsvTabS( m_Ngcditse )	;
							}
						}

						wnSW.Write( m_vgrvmojt + "\r\n" ) ;
					}

					wnSW.Close();
					wnFS.Close();
				}


				// m_vgrTimIn is the sample interval for the current setting, and m_vgrfRaIn is
				// that value divided by 100.
				m_vgrTimIn	= mainWind.DocGetSamplR( mainWind.GetDocm_Hint( 2 ) )	;
				m_vgrfRaIn	= (int)(m_vgrTimIn/100 )	;

				// Enabling the timer starts realtime acquisition; each tick adds at most one
				// sample.
				timer1.Enabled = true	;

			}

			brush = new SolidBrush( Color.Black )			;
			rbrush = new SolidBrush( Color.Red )			;
			gbrush = new SolidBrush( Color.LightGray )		;
			abrush = new SolidBrush( Color.Aqua )			;
			mbrush = new SolidBrush( Color.Magenta )			;
			wbrush = new SolidBrush( Color.White )			;

			// dpen is the dashed pen used for grid lines and the centre lines drawn during scroll
			// display.
			pen  = new Pen( Color.Black );

			mpen = new Pen( Color.Magenta );
			rpen = new Pen( Color.Red );
			bpen = new Pen( Color.Blue );

			dpen = new Pen( Color.Black, 1 );
			dpen.DashStyle = DashStyle.Dash ;

			// 表示向け
			m_vgrfPrfg	= 0 ;
			// Fonts are created before grf_initset, and both run before the first layout in
			// VisibleChanged needs them.
			grf_initfon() ;
			grf_initset() ;

			// The scroll range is 0-1000 with a large change of 50, so the thumb reaches at most
			// 951; the Scroll handler divides the thumb value by 950 and DocSetScrVal maps
			// positions back onto 0-999.
			vScrollBar1.Maximum		= 1000 ;
			vScrollBar1.Value		= 0 ;

			vScrollBar1.LargeChange	= 50 ;
			vScrollBar1.SmallChange	= 0x02 ;


			// The record-jump menu is disabled when array 1 has fewer than 3 entries, the same
			// limit VGraf_DrowS uses before searching record boundaries.
			if( mainWind.GetDoc_ArrayC( 1 ) < 3 ) {
				graMuJReJMenuI.Enabled = false ;
			}
		
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases only the designer container; the bitmap, brushes and pens are not disposed
			// here.
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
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
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.ngrconmenI2 = new System.Windows.Forms.ToolStripMenuItem();
			this.ngrconmenI5 = new System.Windows.Forms.ToolStripMenuItem();
			this.ngrconmenI3 = new System.Windows.Forms.ToolStripMenuItem();
			this.ngrconmenI4 = new System.Windows.Forms.ToolStripMenuItem();
			this.ngrconmenI15 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ngrconmenI13 = new System.Windows.Forms.ToolStripMenuItem();
			this.ngrconmenI7 = new System.Windows.Forms.ToolStripMenuItem();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.timer1 = new System.Windows.Forms.Timer( this.components );
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.menuStrip1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.menuItem1,
				this.grafItem } );
			this.menuStrip1.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size( 781, 24 );
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			this.menuStrip1.Visible = false;
			// 
			// menuItem1
			// 
			this.menuItem1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.menuF1Prin,
				this.menuFPriPreI,
				this.menuFPrit } );
			this.menuItem1.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.menuItem1.MergeIndex = 0;
			this.menuItem1.Name = "menuItem1";
			this.menuItem1.Size = new System.Drawing.Size( 70, 20 );
			this.menuItem1.Text = "ファイル(&F)";
			// 
			// menuF1Prin
			// 
			this.menuF1Prin.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuF1Prin.MergeIndex = 4;
			this.menuF1Prin.Name = "menuF1Prin";
			this.menuF1Prin.Size = new System.Drawing.Size( 160, 22 );
			this.menuF1Prin.Text = "ページ設定(&U)...";
			this.menuF1Prin.Click += new System.EventHandler( this.menuF1Prin_Click );
			// 
			// menuFPriPreI
			// 
			this.menuFPriPreI.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuFPriPreI.MergeIndex = 5;
			this.menuFPriPreI.Name = "menuFPriPreI";
			this.menuFPriPreI.Size = new System.Drawing.Size( 160, 22 );
			this.menuFPriPreI.Text = "印刷プレビュー(&V)";
			this.menuFPriPreI.Click += new System.EventHandler( this.menuFPriPreI_Click );
			// 
			// menuFPrit
			// 
			this.menuFPrit.MergeAction = System.Windows.Forms.MergeAction.Insert;
			this.menuFPrit.MergeIndex = 6;
			this.menuFPrit.Name = "menuFPrit";
			this.menuFPrit.Size = new System.Drawing.Size( 160, 22 );
			this.menuFPrit.Text = "印刷(&P)...";
			this.menuFPrit.Click += new System.EventHandler( this.menuFPrit_Click );
			// 
			// grafItem
			// 
			this.grafItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.gramjpItem,
				this.graMuJReJMenuI,
				this.gradchItem } );
			this.grafItem.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
			this.grafItem.MergeIndex = 3;
			this.grafItem.Name = "grafItem";
			this.grafItem.Size = new System.Drawing.Size( 123, 20 );
			this.grafItem.Text = "表示／グラフ選択(&G)";
			// 
			// gramjpItem
			// 
			this.gramjpItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.gramjpItem.MergeIndex = 1;
			this.gramjpItem.Name = "gramjpItem";
			this.gramjpItem.Size = new System.Drawing.Size( 198, 22 );
			this.gramjpItem.Text = "マークジャンプ(&M)...";
			this.gramjpItem.Click += new System.EventHandler( this.gramjpItem_Click );
			// 
			// graMuJReJMenuI
			// 
			this.graMuJReJMenuI.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.graMuJReJMenuI.MergeIndex = 2;
			this.graMuJReJMenuI.Name = "graMuJReJMenuI";
			this.graMuJReJMenuI.Size = new System.Drawing.Size( 198, 22 );
			this.graMuJReJMenuI.Text = "複数記録へジャンプ(&T)...";
			this.graMuJReJMenuI.Click += new System.EventHandler( this.graMuJReJMenuI_Click );
			// 
			// gradchItem
			// 
			this.gradchItem.MergeAction = System.Windows.Forms.MergeAction.Replace;
			this.gradchItem.MergeIndex = 13;
			this.gradchItem.Name = "gradchItem";
			this.gradchItem.Size = new System.Drawing.Size( 198, 22 );
			this.gradchItem.Text = "表示条件の変更(&H)...";
			this.gradchItem.Click += new System.EventHandler( this.gradchItem_Click );
			// 
			// printDocument1
			// 
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler( this.printDocument1_PrintPage );
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler( this.printDocument1_EndPrint );
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler( this.printDocument1_BeginPrint );
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
				this.ngrconmenI2,
				this.ngrconmenI5,
				this.ngrconmenI3,
				this.ngrconmenI4,
				this.ngrconmenI15,
				this.toolStripSeparator1,
				this.ngrconmenI13,
				this.ngrconmenI7 } );
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size( 196, 164 );
			this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler( this.contextMenuStrip1_Layout );
			// 
			// ngrconmenI2
			// 
			this.ngrconmenI2.Name = "ngrconmenI2";
			this.ngrconmenI2.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI2.Text = "表示条件の変更";
			this.ngrconmenI2.Click += new System.EventHandler( this.ngrconmenI2_Click );
			// 
			// ngrconmenI5
			// 
			this.ngrconmenI5.Name = "ngrconmenI5";
			this.ngrconmenI5.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI5.Text = "チャンネルごとの表示条件";
			this.ngrconmenI5.Click += new System.EventHandler( this.ngrconmenI5_Click );
			// 
			// ngrconmenI3
			// 
			this.ngrconmenI3.Name = "ngrconmenI3";
			this.ngrconmenI3.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI3.Text = "フォントの設定";
			this.ngrconmenI3.Click += new System.EventHandler( this.ngrconmenI3_Click );
			// 
			// ngrconmenI4
			// 
			this.ngrconmenI4.Name = "ngrconmenI4";
			this.ngrconmenI4.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI4.Text = "スクロール開始";
			this.ngrconmenI4.Click += new System.EventHandler( this.ngrconmenI4_Click );
			// 
			// ngrconmenI15
			// 
			this.ngrconmenI15.Name = "ngrconmenI15";
			this.ngrconmenI15.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI15.Text = "画像表示に移す";
			this.ngrconmenI15.Click += new System.EventHandler( this.ngrconmenI15_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 192, 6 );
			// 
			// ngrconmenI13
			// 
			this.ngrconmenI13.Name = "ngrconmenI13";
			this.ngrconmenI13.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI13.Text = "リンク元の設定";
			this.ngrconmenI13.Click += new System.EventHandler( this.ngrconmenI13_Click );
			// 
			// ngrconmenI7
			// 
			this.ngrconmenI7.Name = "ngrconmenI7";
			this.ngrconmenI7.Size = new System.Drawing.Size( 195, 22 );
			this.ngrconmenI7.Text = "マークの設定/削除";
			this.ngrconmenI7.Click += new System.EventHandler( this.ngrconmenI7_Click );
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.vScrollBar1.Location = new System.Drawing.Point( 764, 24 );
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size( 17, 342 );
			this.vScrollBar1.TabIndex = 2;
			this.vScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler( this.vScrollBar1_Scroll );
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// ViewGraf
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size( 781, 366 );
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add( this.vScrollBar1 );
			this.Controls.Add( this.menuStrip1 );
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "ViewGraf";
			this.ShowInTaskbar = false;
			this.Paint += new System.Windows.Forms.PaintEventHandler( this.ViewGraf_Paint );
			this.Activated += new System.EventHandler( this.ViewGraf_Activated );
			this.VisibleChanged += new System.EventHandler( this.ViewGraf_VisibleChanged );
			this.MouseDown += new System.Windows.Forms.MouseEventHandler( this.ViewGraf_MouseDown );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ViewGraf_FormClosing );
			this.Resize += new System.EventHandler( this.ViewGraf_Resize );
			this.MouseMove += new System.Windows.Forms.MouseEventHandler( this.ViewGraf_MouseMove );
			this.menuStrip1.ResumeLayout( false );
			this.menuStrip1.PerformLayout();
			this.contextMenuStrip1.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion


		// ウィンドウタイトルのテキストを設定
		private void grf_textset()
		{
			// Title is the item number plus the data file name, or link markers when bits 16-23 of
			// vewgrf_int[5] are set: bits 16-19 mark this window as a link target and bits 20-23
			// hold its link source number.
			Text = m_vgrfitem.ToString() + ":グラフの表示:" ;
			if( ( vewgrf_int[5] & 0xff0000 ) == 0 ) {
				Text	+= mainWind.GetDocm_FileNa()	;
			} else {
				int vumee	= ( vewgrf_int[5] & 0xf0000 )	;
				if( vumee > 0 ) {
					Text += "リンク先 **********************";
				}
				vumee	= ( vewgrf_int[5] & 0xf00000 )	;
				if( vumee > 0 ) {
					int vswfg	= mainWind.main_Getsffg( 105 )	;
					mainWind.main_Setsffg( 105, vswfg )	;
					if( vumee == 0x100000 ) {
						Text += "リンク元 ///////////////////////////";
 						vswfg	|= 0x01	;
					}
				}
			}

		}
		// フォントをDoc.csから設定
		private void grf_initfon()
		{
			// Falls back to a fixed Japanese monospace font when the stored font name is shorter
			// than 3 characters.
			if( vewgrf_stri[0].Length < 3 ) {
				vewgrf_stri[0] = "ＭＳ ゴシック"	;
			}
			// The low 12 bits of vewgrf_int[5] hold the font size times 10, so 95 gives 9.5
			// points; values outside 30-1000 give 9.0 points.
			int wf = vewgrf_int[5] & 0xfff	;
			if( wf<30 || wf>1000 ) {
				wf = 90 ;
			}
			m_vgrfFont = new System.Drawing.Font( vewgrf_stri[0], wf/10.0f );

			// The cursor font is fixed and does not follow the font dialog.
			m_vgrfCurF = new Font( "ＭＳ ゴシック", 10.0F )			;
		}

		private void grf_initamp()
		{
			m_vgrAmpfg	= 1	;

			// AmpDRead fills grf_arrayl0 with this window's per-channel ranges and returns a
			// count; below 5 there is no complete five-value group, so per-channel ranges are
			// turned off.
			int ifm11	= mainWind.AmpDRead( 11, m_vgrfitem, vewgrf_int, grf_arrayl0, 1 )	;
			if( ifm11 < 5 ) {
				m_vgrAmpfg	= 0	;
			}
		}
		// 表示設定をDoc.csから設定
		private void grf_initset()
		{
			// ウィンドウのタイトルを表示データで調整
			grf_textset() ;

			// 表示時間単位の設定
			m_vgrfTimB	= vewgrf_int[0] & 0x0f	;

			// 全データ数
			vewgrf_long[2] = mainWind.GetDocm_Hlong( 0 )	;

			// データが２点未満のときは1000点とする
			if( vewgrf_long[2] < 2 ) vewgrf_long[2] = 1000	;

			// Converts the saved start-time text in vewgrf_stri[1] with the current time unit into
			// the first visible sample.
			vewgrf_long[0] = mainWind.DocGetDisPoi( vewgrf_stri[1],
														m_vgrfTimB, vewgrf_long[0] ) ;

			// Keeps at least 5 samples after the start: with 1000 samples a start of 998 becomes
			// 995, and a negative result becomes 0.
			if( vewgrf_long[0] > ( vewgrf_long[2] - 5 ) ){
				vewgrf_long[0] = vewgrf_long[2] - 5;
			}

			if( vewgrf_long[0] < 0 ) vewgrf_long[0] = 0 ;

			// Parse errors are swallowed, so a bad string leaves the previous value of that field
			// and of every field after it in this block.
			try {
				// 表示サンプル数
				vewgrf_long[1] = System.Convert.ToInt64( vewgrf_stri[2] ) ;
				// 表示データ端
				m_vgrfamHi = System.Convert.ToSingle( vewgrf_stri[3] ) ; 
				m_vgrfamLo = System.Convert.ToSingle( vewgrf_stri[4] ) ; 
				m_vgrfavHi = System.Convert.ToSingle( vewgrf_stri[6] ) ; 
				m_vgrfavLo = System.Convert.ToSingle( vewgrf_stri[7] ) ; 
			}
			catch {
			}

			// At least 10 samples are shown per screen.
			if( vewgrf_long[1] < 10 ) vewgrf_long[1] = 10 ;

			// 最大チャンネル数
			m_NgcMaxch = mainWind.DocSetInMaCh( vewgrf_stri[5] ) ;

			m_vgrfAver = 0;
			// 平均を表示に加えるか
			if( ( vewgrf_int[1] & 0x0400 ) !=0 &&
				mainWind.GetDoc_ArrayC( 5 ) > 0 ) {
					m_NgcMaxch += 1;
					m_vgrfAver = 1;
			}

			m_NgcMaxch = m_NgcMaxch > 1000 ? 1000 : m_NgcMaxch ;

			// Decimal places: low byte of vewgrf_int[6] for kind-1 values, next byte for kind-2
			// values; 0x0203 gives "{0:F3}" and "{0:F2}".
			m_vgrvmojt = "{0:F" + ( vewgrf_int[6] & 0xff ) + "}" ; 
			int wf1 = ( vewgrf_int[6] & 0xff00 ) >> 8 ;
			m_vgrvmojv = "{0:F" + wf1 + "}" ; 


			// 余白の値をグローバル変数から設定
			ngrconmenI7.Checked = false;
			// Mark-edit mode is on only when vewgrf_int[7] is exactly 2; clicks then open the mark
			// dialog.
			if( vewgrf_int[7] == 2 ) {
				ngrconmenI7.Checked = true;
			}

			// Unpacks margins: top in bits 0-14 and bottom in bits 16-30 of vewgrf_int[15], left
			// and right the same way in vewgrf_int[16]; bit 15 of vewgrf_int[15] means landscape,
			// so top 250 and bottom 200 are stored as 0x00C800FA.
			grfmarg.Top		= vewgrf_int[15] & 0x7fff			;
			grfmarg.Bottom	= (int)( (vewgrf_int[15] & 0x7fff0000) >> 16 );
			grfmarg.Left	= vewgrf_int[16] & 0x7fff				;
			grfmarg.Right	= (int)( (vewgrf_int[16] & 0x7fff0000) >> 16 )	;
			if( ( vewgrf_int[15] & 0x8000 ) != 0 ) {
				pPrintSet.Landscape = true ;
			}
		}

		// フォームが閉じるときに消す前に

		private void ViewGraf_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Values per sample, used to convert a sample count into a buffer and file offset.
			int	vn2f = mainWind.GetDocm_Hint( 3 );

			// リアルタイム計測を記録して終了
			if( mainWind.GetDocm_Hlong( 1 ) == 2 ) {
				timer1.Enabled = false ;

				// 計測終了のコマンドを送る
				mainWind.EGCommClose();

				// 周波数計測を終わる
				mainWind.SetLTRealCab( 4, 0xab ) ;

				// 未書き込みのデータをファイルに書く
				int vg1fi = (int)( mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[3] ) * vn2f;
				if( vg1fi > 0 ) {
					// データを送る
					for( int i = 0; i < vg1fi; i++ ) {
						mainWind.SetDocm_wridb( i , mainWind.GetDocm_readdb( i ) );
					}
					mainWind.FWritd( 1, 0, 0, vg1fi, vewgrf_long[3]*vn2f );
				}

				// 強制的に計測終了
				mainWind.SetDocm_Hlong( 1, 1 );
				mainWind.RealSaveSub2() ;

				// 状態を計測終了にして
				mainWind.GetEndbutchk( 1 ) ;

				// 終了メッセージ
				MessageBox.Show( " リアルタイムを記録して終了します。" );
			}

			// Marks the window as closing so Resize and VisibleChanged stop updating the saved
			// geometry.
			m_vgrfiflg = 3 ;

			// Window state code 0 normal, 1 minimized, 2 maximized; position and size are saved
			// only in the normal state, so a maximized window keeps its last normal bounds.
			vewgrf_int[14] = 0;
			// ウィンドウの最小化などでなく、通常の状態で消す場合
			if( WindowState == FormWindowState.Maximized ) {
				vewgrf_int[14] = 2;
			}
			if( WindowState == FormWindowState.Minimized ) {
				vewgrf_int[14] = 1;
			}
			// 通常の状態で消すとき
			if( vewgrf_int[14] == 0 ) {
				vewgrf_int[10] = Top;
				vewgrf_int[11] = Left;
				vewgrf_int[12] = Width;
				vewgrf_int[13] = Height;
			}
			int vamp = 5;
			// Bits 8-11 are set to 5, which is never 0, 1 or 2, so the first Resize after
			// reopening does not skip the relayout as a restore from minimized.
			vewgrf_int[14] += vamp<<8 ;

			// 印刷の余白の値をグローバル変数へ
			vewgrf_int[15]	= grfmarg.Top + ( grfmarg.Bottom << 16 );
			vewgrf_int[16]	= grfmarg.Left + ( grfmarg.Right << 16 );
			if( pPrintSet.Landscape ) {
				vewgrf_int[15] = vewgrf_int[15] | 0x8000;				
			}

			for( int i = 0; i < 17; i++ ) {
				mainWind.SetDoc_Dint( i, vewgrf_int[i] );
			}

			// Reads the time slot of the first visible sample so the saved start-time text reopens
			// the window at the same place.
			mainWind.FReadd( 1, 0, vewgrf_long[0]*mainWind.GetDocm_Hint( 3 ), 1, 0 );
			vewgrf_stri[1] = mainWind.Doc_TimDob( vewgrf_long[0],
												mainWind.GetDocm_readdb( 0 ),
												m_vgrfTimB, 0 ) ;
			for( int i = 0; i < 8; i++ ) {
				mainWind.SetDoc_Dstr( i, vewgrf_stri[i] );
			}

			mainWind.DocdispWrit( m_vgrfitem, 1, 2 ) ;

			// The mark-edit mode is saved to the registry; the window bounds are saved only for a
			// window opened in realtime mode.
			RegistryCon.SetRegData( "DisNGL8N", "SubMenue" , vewgrf_int[7] ) ;
			if( m_vgrfReGS != 0 ) {
				RegistryCon.SetRegData( "RealTi8N", "grafsiz0" , vewgrf_int[10] ) ;
				RegistryCon.SetRegData( "RealTi8N", "grafsiz1" , vewgrf_int[11] ) ;
				RegistryCon.SetRegData( "RealTi8N", "grafsiz2" , vewgrf_int[12] ) ;
				RegistryCon.SetRegData( "RealTi8N", "grafsiz3" , vewgrf_int[13] ) ;
			}
			mainWind.toolBActivChek( 0 ) ;

		}

		// スタート時あるいはウィンドウが再表示される場合に
		private void ViewGraf_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

			// Flag 120 blocks drawing while a dialog is open, except for realtime windows, which
			// keep drawing.
			if( mainWind.main_Getsffg( 120 ) == 0 || m_vgrfReal != 0 ) {
				Graphics	grfSC	= e.Graphics	;


				//画面に表示するのにバックバッファリングする
				int	vudcm = mainWind.main_Getsffg( 116 );

				int	vdu = 0;

				// このウィンドウへの再描画要求
				int vd2p = mainWind.main_Getsffg( m_vgrficun );

				if( vudcm > 0 ) {
					long	vbHj	=0;
					mainWind.main_Setsffg( 116, 0 );

					// Shows the current bitmap first so the window isn't blank while a jump or
					// dialog is processed.
					if( vudcm >= 1 && vudcm <= 3 ) {
						// ビットマップの内容をまず表示する
						grfSC.DrawImage(grfbitmap, 0, 0, grfbitmap.Width,grfbitmap.Height);
					}

					// ジャンプ先を表示する場合
					if( vudcm == 1 || vudcm == 2 ) {
						// Command 1 searches with mode 1 and command 2 with mode 3; a result of 0
						// or more is the sample to move to.
						if( vudcm == 1 ) {
							vbHj = mainWind.DocMaTiJamp(1);
						} else {
							vbHj = mainWind.DocMaTiJamp(3);
						}
						// A link source passes the new position to its linked windows through
						// document long 21 and end-set code 10 plus the source number.
						int vwUhk	= ( vewgrf_int[5] & 0xf00000 ) >> 20;
						if( vbHj >= 0 ) {
							if( vwUhk > 0 ) {
								mainWind.SetDoc_Dlong( 21, vbHj ) ;
								mainWind.main_setEndSet( vwUhk+10, true, 0 ) ;
							}
							vewgrf_long[0] = vbHj ;
							m_vgrfinif = 1;
						}
						vdu = 1;
					}

					// 表示条件の変更
					if( vudcm == 3 ) {
						// Runs the conditions dialog without drawing; the vdu path below redraws.
						ngrcondition( 1 );
						vdu = 1;
					}

					// 印刷
					if( vudcm == 16 ) {
						// Prints without a dialog using this window's page settings and the shared
						// printer settings.
						printDocument1.DefaultPageSettings = pPrintSet ;
						printDocument1.PrinterSettings = mainWind.maiprnset ;
						printDocument1.DocumentName = Text ;

						printDocument1.Print() ;
						vdu = 1;
					}

					// 表示詳細変更の場合
					if( vdu == 1 || vudcm == 4 ) {
						// 表示詳細変更の設定
						if( vudcm == 4 ) {
							// Command 4 reloads document ints 0-4 and strings 2-7 only, leaving
							// the font, start time and other fields as they are.
							for( int i = 0; i < 5; i++ ) {
								vewgrf_int[i] = mainWind.GetDoc_Dint( i );
							}
							for( int i = 2; i < 8; i++ ) {
								vewgrf_stri[i] = mainWind.GetDoc_Dstr( i );
							}
							vewgrf_int[4] = vewgrf_int[4] & 0xff;

							grf_initset();

							// Puts the unflushed sample vewgrf_long[3] at the kept percentage of
							// the screen: with 5000, 1000 samples per screen and 25 percent kept,
							// the start becomes 5000 - 750 = 4250, clamped at 0.
							vewgrf_long[0] = vewgrf_long[3]
								- m_vgrfPoPN 
								* ( 100 - vewgrf_int[4] )/ 100 ;
							vewgrf_long[0] = vewgrf_long[0] < 0
								? 0 : vewgrf_long[0];
							m_vgrfinif = 2 ;
						}
						// Redraws into the bitmap, then copies it, then draws the cursor strip
						// directly on screen so it isn't baked into the bitmap.
						VGraf_CalmxLi( grfxBm, 0 ) ;
						// 再描画要求
						grfSC.DrawImage(grfbitmap, 0, 0, grfbitmap.Width,grfbitmap.Height);
						// カーソルの追加
						if( m_vgrFcufg == 1 ) {
							FfCurDi( grfSC ) ;
						}
					}

					// Resets the redraw level so later Paint events only copy the bitmap.
					m_vgrfinif = 0	;

				}

				// 再描画要求がある場合
				if( vd2p != 1 && vudcm == 0 ) {
					// Clears this window's request so it runs once.
					mainWind.main_Setsffg( m_vgrficun, 0 ) ;

					// A link target moves to the position in document long 21, limited so at least
					// half a screen lies inside the data: with 10000 samples and 1000 per screen,
					// 9800 becomes 9500.
					int vkm = vewgrf_int[5] & 0xf0000 ;
					if( vd2p == 11 && ( vkm & 0x10000 ) != 0 ) {
						vewgrf_long[0] = mainWind.GetDoc_Dlong( 21 );
						if( vewgrf_long[0] + vewgrf_long[1] /2 > vewgrf_long[2] ) {
							vewgrf_long[0] = vewgrf_long[2] - vewgrf_long[1]/2 ;
						}
						vewgrf_long[0] = vewgrf_long[0]<0 ? 0 : vewgrf_long[0] ;
						m_vgrfinif = 1 ;
						VGraf_CalmxLi( grfxBm, 0 ) ;
					}

					// リンクの設定を解除
					if( vd2p == -1 ) {
						// Keeps only the low 16 bits of vewgrf_int[5], dropping both link fields
						// but keeping the font size.
						vewgrf_int[5] &= 0xffff ;
					}

					grf_textset();
					if( vd2p == 2 ) {
						m_vgrfinif = 2 ;
						VGraf_CalmxLi( grfxBm, 0 ) ;
					}
					m_vgrfinif = 0	;
				
					// 再描画要求
					grfSC.DrawImage(grfbitmap, 0, 0, grfbitmap.Width,grfbitmap.Height);
					// カーソルの表示
					if( m_vgrFcufg == 1 ) {
						FfCurDi( grfSC ) ;
					}
					if( vd2p == 3 ) {
						MessageBox.Show(  "Error2001:グラフ表示３。" );
					}
				}
			}
		}
		// 表示データを計算してgrfに描画する
		private void VGraf_CalmxLi( Graphics grf ,int itfg )
		{

			// Level 2 and above flushes pending realtime samples to the file and captures the
			// client size that layout and drawing use.
			if( m_vgrfinif >= 2 ) {

				// リアルタイム処理
				if( m_vgrfReal == 257 ) {
					// 未書き込みのデータをファイルに書く
					int vredh = (int)(mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[3] );
					if( vredh > 0 ) {
						int vn2 = mainWind.GetDocm_Hint( 3 ) ;

						// Converts the unflushed sample count into a value count before copying
						// the read buffer into the write buffer.
						vredh *= vn2 ;
						for( int i = 0; i < vredh; i++ ) {
							mainWind.SetDocm_wridb( i, mainWind.GetDocm_readdb( i ) );
						}
						mainWind.FWritd( 1, 0, 0, vredh, vewgrf_long[3]*vn2 );
						mainWind.FWritd( 0, 0, 0, 0, 0 );

						// After flushing, the read buffer starts at the current sample count.
						vewgrf_long[3] = mainWind.GetDocm_Hlong( 0 );

					}
				}

				m_vgrfCliS = ClientSize	;
			}
			// Level 1 and above draws; level 0 or below leaves the surface unchanged.
			if( m_vgrfinif >= 1 ) {
				// カーソルを砂時計に
				Cursor.Current = Cursors.WaitCursor ;

				// During scroll display the layout and per-channel tables are reused as they are.
				if( m_NgcVScrF == 0 ) {
					// 表示領域と表示データの準備
					VGraf_DrowS( grf );
				}
				// グラフ本体
				GraphD( grf, itfg );

				// Keeps the scroll bar in step with the new start position.
				vScrollBar1.Value = DocSetScrVal( vewgrf_long[0], vewgrf_long[2] );

				// 砂時計の表示を元に戻す
				Cursor.Current = Cursors.Default	;
			}
		}
		// カーソル付近の表示
		private void FfCurDi( Graphics grf )
		{
			// Redraws the strip under the plot: division times, cursor time, per-channel values at
			// the cursor, the cursor triangle and the time unit.
			string	vdsS	= "";
			// 下部の表示領域を消す
			grf.FillRectangle( gbrush, 0, m_NgcVCuUp, m_vgrfCliS.Width - 33, m_vgrfCliS.Height - m_NgcVCuUp );

			// グリッド間のサンプル数
			long vbegnk = vewgrf_long[1] / m_NgcVSDiv ;
			if( vbegnk < 1 ) vbegnk = 1;

			// グリッド位置の時刻を表示する
			long vgrfbb = (long)Gridstartg( 1 ) ;
			long vbYob = vgrfbb + vewgrf_long[0] ;
			if( vbYob < mainWind.GetDocm_Hlong( 0 ) ) {
				// The time slot is read from the file only when the time unit is not 0; with unit
				// 0 the label is built from the sample number and whatever is already in slot 0.
				if( m_vgrfTimB > 0 ) {
					mainWind.FReadd( 1, 0, vbYob *
						mainWind.GetDocm_Hint( 3 ) , 1, 0 );
				}
				vdsS = mainWind.Doc_TimDob(	vbYob,
												mainWind.GetDocm_readdb( 0 ),
												m_vgrfTimB, 0 ) ;
			}

			// Centres the label on its gridline: the cursor-font width over 20 times the length is
			// half the text width.
			float	vpu11 = m_NgcVStep * vgrfbb / vbegnk 
						+ m_NgcVXSiz - m_vgrCuSiz.Width * vdsS.Length / 20.0f	;
			grf.DrawString( vdsS, m_vgrfCurF, brush, vpu11, m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f );

			if( m_NgcVSDiv > 1 ) {
				for( int i = 1; i < m_NgcVSDiv; i++ ) {
					long vbYb = vbegnk * i + vbYob ;
					if( vbYb < mainWind.GetDocm_Hlong( 0 ) ) {
						if( m_vgrfTimB > 0 ) {
							mainWind.FReadd( 1, 0, vbYb *
								mainWind.GetDocm_Hint( 3 ), 1, 0 );
						}
						vdsS = mainWind.Doc_TimDob(	vbYb,
													mainWind.GetDocm_readdb( 0 ),
													m_vgrfTimB, 0 ) ;
						// The last label is drawn only if it ends before the scroll bar, 17 pixels
						// from the right edge.
						if( i < m_NgcVSDiv - 1 ) {
							grf.DrawString( vdsS, m_vgrfCurF, brush, m_NgcVStep * i + vpu11 , 
												m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f );
						} else {
							if( ( m_NgcVStep * i + vpu11 + m_vgrCuSiz.Width * vdsS.Length / 10.0f )
									<= ( m_vgrfCliS.Width - 17 )
								) {
								grf.DrawString( vdsS, m_vgrfCurF, brush, m_NgcVStep * i + vpu11 , 
													m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f );
							}
						}
					}
				}
			}

			// 1チャンネルあたりの表示行数
			int	vqrd = (int)((m_NgcVdyfl * 2.0f - 2.0f ) / m_vgrDSize.Height );

			// Redraws the left labels, which the value readouts below are drawn over.
			GRGetSclSub( grf ) ;

			int	vwswh	= 0 ;

			// 1行しかないときはチャンネル名を値の前に付ける
			if( vqrd == 1 && ( vewgrf_int[1] & 0x02 ) == 0x02 ) {
				vwswh	= 1 ;
			}

			// Cursor sample = offset / pixels per sample, rounded, plus the start: an offset of
			// 101 at 0.5 pixels per sample gives start + 202; in realtime it is the last recorded
			// sample.
			if( m_vgrfReal == 0 ) {
				// カーソル位置のデータ番号
				m_NgcFCuDP = (long)( m_NgcFCouP / m_NgcVXDpP + 0.5f ) + vewgrf_long[0]	;
			 } else {
				m_NgcFCuDP = mainWind.GetDocm_Hlong( 0 ) - 1	;
			}

			// Values and triangle are drawn only when the cursor sample is inside the visible
			// window; values also need the sample to exist.
			if( m_NgcFCuDP >= vewgrf_long[0] &&
				m_NgcFCuDP < ( vewgrf_long[0] + vewgrf_long[1] ) ) {

				if( m_NgcFCuDP < mainWind.GetDocm_Hlong( 0 ) ) {
					// Reads one whole sample at the cursor so channel values can be taken from the
					// read buffer.
					mainWind.FReadd( 1, 0, m_NgcFCuDP *
								mainWind.GetDocm_Hint( 3 ) ,
							mainWind.GetDocm_Hint( 3 ), 0 );
					if( m_vgrfReal == 0 ) {
						grf.DrawString(
							mainWind.Doc_TimDob( m_NgcFCuDP,
												mainWind.GetDocm_readdb( 0 ),
												m_vgrfTimB, 0 ),
							m_vgrfCurF,
							brush,
								8.0f + m_vgrCuSiz.Width / 20,
								m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f );
					}

					if( vqrd >= 1 && m_vgrfReal == 0 ) {
						// チャンネルごとにカーソル位置の値を表示
						for( int i = 0; i < m_NgcMaxch; i++ ) {
							// Hidden rows have kind 0 and are skipped; ids below 1000 index into
							// the sample's values, higher ids use the average.
							int vgwu	= (int)grf_arrayl4[i*3]	;
							if( vgwu > 0 ) {
								int	vumxj	= (int)grf_arrayl4[i*3+1]	;
								double	vdsfl ;
								if( vumxj < 1000 ) {
									// グローバル変数からデータ配列を得る
									vdsfl = mainWind.GetDocm_readdb( vumxj + 1 - m_vgrfdano );
								} else {
									// 平均点を求める
									vdsfl = mainWind.Doc_AveageC( 0 );
								}
								vdsS = "";
								if( vwswh == 1 ) {
									if( vumxj < 1000 ) {
										vdsS = mainWind.ChconvtSt( vumxj ) + ":" ;
									} else {
										vdsS = "av.:";
									}
								}
								// Value Y: the top of the row plus 2, moved down one line when the
								// row holds two lines and another half line when it holds three or
								// more.
								float vbbiu = m_NgcVdyfl * i * 2.0f + 2.0f;
								if( vqrd > 1 ) {
									vbbiu += m_vgrDSize.Height ;
								}
								if( vqrd > 2 ) {
									vbbiu += m_vgrDSize.Height / 2 ;
								}

								if( vgwu == 1 ) {
									vdsS += VigrDoTDiOpSh( vdsfl, m_vgrvmojt ) ;
								}
								if( vgwu == 2 ) {
									vdsS += string.Format( m_vgrvmojv, vdsfl ) ;
								}
								m_vgrtDSiz = grf.MeasureString( vdsS, m_vgrfFont ) ;
								// Remembers the drawn width so the realtime timer can blank
								// exactly this text next time.
								m_vgrrefp[i] = m_vgrtDSiz.Width ;
								grf.DrawString( vdsS, m_vgrfFont, brush,
									20.0f, vbbiu );
							}
						}
					}
				}

				// カーソルの三角形を描く
				long vrddd = m_NgcFCuDP - vewgrf_long[0]	;
				// Triangle tip at the cursor sample's X, 8 pixels each side; its Y values were set
				// by NGCSetCS.
				m_vgrfCuP[0].X = m_vgrfPoi[ vrddd ].X ;
				m_vgrfCuP[1].X = m_vgrfCuP[0].X + 8;
				m_vgrfCuP[2].X = m_vgrfCuP[0].X - 8;
				grf.FillPolygon( mbrush, m_vgrfCuP ) ;
			}

			SizeF ccuSd = new SizeF( 10.0f, 10.0f );

			// ウィンドウの右下に時間単位を表示
			ccuSd = grf.MeasureString( RegistryCon.RegGetTimUni( m_vgrfTimB, 1 ),
				m_vgrfCurF );

			// The unit label sits at the right end of the strip, just left of the scroll bar, on a
			// grey box of its own size.
			float	vpu12 = m_vgrfCliS.Width - 18 - ccuSd.Width;
			grf.FillRectangle( gbrush, vpu12,
				m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f,
				ccuSd.Width, ccuSd.Height );

			grf.DrawString( RegistryCon.RegGetTimUni( m_vgrfTimB, 1 ), m_vgrfCurF, brush,
				vpu12, m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f );


		}
		// 表示詳細の設定によりデータ数の表示形式を変える
		private string VigrDoTDiOpSh( double dw, string sfr )
		{
			// 開放や短絡値を10000以上とする
			if( dw > 10000.0 ) {
				// Values above 10000 are shown as words: above 30000 "Short", otherwise "Open";
				// 25000 gives "Open" and 9999.5 is formatted normally.
				if( dw > 30000.0 ) {
					return "Short";
				} else {
					return "Open" ;
				}
			}
			return string.Format( sfr, dw );
		}
		// スクロール中に先頭の時刻を表示する
		private void FfCurDiSc( Graphics grf )
		{
			// During scroll display only the start time is shown, drawn at the top of the grey
			// strip.
			grf.FillRectangle( gbrush, 0, m_NgcVCuUp,
				m_vgrfCliS.Width - 33, m_vgrfCliS.Height - m_NgcVCuUp );
			mainWind.FReadd( 1, 0, vewgrf_long[0]*mainWind.GetDocm_Hint( 3 ), mainWind.GetDocm_Hint( 3 ), 0 );

			grf.DrawString(
				mainWind.Doc_TimDob( vewgrf_long[0],
									mainWind.GetDocm_readdb( 0 ), m_vgrfTimB, 0 ),
				m_vgrfCurF, brush,
								m_NgcVXSiz - 20, m_NgcVCuUp + 2 );
		}
		// スクロール開始時に値の表示を消す
		private void FfCurDiScSt( Graphics grf )
		{
			// Blanks the value line in each row so stale cursor values don't remain while
			// scrolling.
			int	vqrd = (int)((m_NgcVdyfl * 2.0f - 2.0f ) / m_vgrDSize.Height );
			if( vqrd > 1 ) {
				for( int i = 0; i < m_NgcMaxch; i++ ) {

					float	vtdr = m_NgcVdyfl * i * 2 + 2 + m_vgrDSize.Height ;
					grf.FillRectangle( abrush, 0, vtdr, (float)( m_NgcVXSiz - 20.0f ),
						(float)( m_vgrDSize.Height ) );
				}
			}
		}

		// 表示領域毎に Ampの変更による表示領域毎の最大値、最小値を計算する
		private void VGraf_DrowSSub( int dase, int danu )
		{
			// Kind 1 uses the am range, other kinds the av range; scale = row height / range, so a
			// half-height of 40 over 0..100 gives 0.8 pixels per unit.
			if( dase == 1 ) {
				// グラフ表示領域を高さ分割
				m_vgfamppS = m_NgcVdyfl * 2 / ( m_vgrfamHi - m_vgrfamLo );
				m_vgfamLoS = m_vgrfamLo		;
				m_vgfamHiS = m_vgrfamHi		;
			} else {
				m_vgfamppS = m_NgcVdyfl * 2 / ( m_vgrfavHi - m_vgrfavLo ); 
				m_vgfamLoS = m_vgrfavLo ;
				m_vgfamHiS = m_vgrfavHi ;
			}

			m_NgcVColr	= 0;
			// A matching group in the per-channel table replaces the range and colour; if several
			// groups match, the last one wins.
			if( m_vgrAmpfg == 1 && grf_arrayl0.Count > 4 ) {
				for( int i = 0; i < grf_arrayl0.Count / 5; i++  ) {
					int non	= i * 5			;
					int vkuu = (int)(double)grf_arrayl0[non+1]	;
					if( danu == vkuu ) {
						m_vgfamHiS = (float)(double)grf_arrayl0[non+2]	;
						m_vgfamLoS = (float)(double)grf_arrayl0[non+3]	;
						m_vgfamppS = m_NgcVdyfl * 2 / ( m_vgfamHiS - m_vgfamLoS ); 
						m_NgcVColr = (int)(double)grf_arrayl0[non+4]	;

					}
				}
			}

			// When channels share one plot (bit 0x100 clear) the scale is multiplied by the row
			// count, since the full plot height is the row height times that count.
			if( ( vewgrf_int[1] & 0x100 ) == 0 ) {
				m_vgfamppS *= m_NgcMaxch ;
			}
		}

		private void VGraf_DrowS( Graphics grf )
		{
			int	vwyy	= -1;
			int vpyb	= 0	;
			int	vdaf	= 0 ;
			int	vddi	= 0 ;
			int	vkui	= 0 ;
			int	vptu	= 0 ;

			double vdauf ;

			// Values per sample, the stride of the read buffer.
			int	vn2	= mainWind.GetDocm_Hint( 3 ) ;

			// 表示領域と表示チャンネルの再計算
			if( m_vgrfinif >= 2 ) {
				// 表示領域計算
				NGCSetCS( grf );
				// 全範囲のサンプル数
				mainWind.Doc_IniOpSu( vewgrf_long[1] );


				// Cleared together so that index n in each list keeps referring to channel row n.
				grf_arrayl1.Clear() ;
				grf_arrayl4.Clear() ;
				grf_arrayl11.Clear() ;

				// チャンネルごとの表示条件を取得
				grf_initamp();

				// Copies document ints 101-116 into slots 21-36; Doc_DisTiNu and the time-label
				// width read from them.
				for( int i = 0; i < 16; i++ ) {
					vewgrf_int[i+21] = mainWind.GetDoc_Dint( 101 + i );
				}

				// 時刻表示の文字数
				if( m_vgrfTimB == 0 ) vewgrf_int[40] = vewgrf_int[21] ;
				if( m_vgrfTimB == 1 ) vewgrf_int[40] = vewgrf_int[27] + 1 ;
				if( m_vgrfTimB == 2 ) vewgrf_int[40] = vewgrf_int[29] + 1 ;
				if( m_vgrfTimB == 3 ) vewgrf_int[40] = vewgrf_int[31] + 1 ;
				if( m_vgrfTimB == 4 ) vewgrf_int[40] = vewgrf_int[33] + 1 ;
				if( m_vgrfTimB == 5 ) vewgrf_int[40] = 20 ;

				// チャンネルごとの表示倍率を計算
				for( int n = 0; n < m_NgcMaxch; n++ ) {
					vdaf	= 0	;
					vdauf	= 0	;
					// The last row is the average when enabled, given id 0x1100 and treated as
					// kind 1.
					if( m_vgrfAver == 1 && n == ( m_NgcMaxch - 1 ) ) {
						vdaf	= 1			;
						vwyy	= 0x1100	;
						vddi++		;
						vpyb++		;
					} else {
						// GetTempVolt decides the kind of each selected channel; vddi counts shown
						// rows, vpyb kind-1 rows and vkui kind-2 rows.
						vwyy = mainWind.DocSetIndIn( vewgrf_stri[5], n, 1 ) ;
						vdaf = mainWind.GetTempVolt( vwyy, 1 ) ;
						if( vdaf == 1 ) {
							vddi++ ;
							vpyb++ ;
						}
						if( vdaf == 2 ) {
							vddi++ ;
							vkui++	;
						}
					}

					if( vdaf > 0 ) {
						VGraf_DrowSSub( vdaf, vwyy ) ;
						grf_arrayl1.Add( m_vgfamLoS ) ;
						grf_arrayl1.Add( m_vgfamppS ) ;
						grf_arrayl1.Add( m_vgfamHiS ) ;
						grf_arrayl4.Add( vdaf ) ;
						grf_arrayl4.Add( vwyy ) ;
						grf_arrayl4.Add( m_NgcVColr ) ;

						// Baseline = plot bottom (shared) or row bottom (per channel) plus scale *
						// low; with half-height 40, row 1, scale 0.8 and low 0 it is 160, so value
						// 0 lands on 160 and 100 on 80, the row's top.
						if( ( vewgrf_int[1] & 0x100 ) == 0  ) {
							vdauf = m_NgcVCuUp + m_vgfamppS * m_vgfamLoS ;
						} else {
							vdauf = m_NgcVdyfl * ( 2 * n + 2 ) + m_vgfamppS * m_vgfamLoS ;
						}

						grf_arrayl11.Add( (int)vdauf ) ;
					} else {
						// Hidden rows get placeholder entries so the three-per-row indexing stays
						// aligned.
						grf_arrayl1.Add( 0.0f ) ;
						grf_arrayl1.Add( 100.0f ) ;
						grf_arrayl1.Add( 100.0f ) ;
						grf_arrayl4.Add( 0 ) ;
						grf_arrayl4.Add( 0 ) ;
						grf_arrayl4.Add( 0 ) ;
						grf_arrayl11.Add( 0 ) ;
					}
				}

				// Both kinds present gives 1, only kind 2 gives 2, otherwise 0.
				m_vgrfTVso	= 0;
				if( vpyb > 0 && vkui > 0 ) {
					m_vgrfTVso = 1;
				}
				if( vpyb == 0 && vkui > 0 ) {
					m_vgrfTVso	= 2 ;
				}


				// 表示座標の初期化

				if( m_vgrfPoi.LongLength != m_vgrfPoPN ) {
					m_vgrfPoi	= new Point[ m_vgrfPoPN ]	;
					vptu	= 1				;
				}

				// X of every sample slot from the plot's left edge, so the X coordinates don't
				// change while values are redrawn.
				for( long i = 0; i < m_vgrfPoPN; i++ ) {
					m_vgrfPoi[i].X = (int)( (float)m_NgcVXSiz + i * m_NgcVXDpP );
				}

				if( vddi > 0 ) {
					// m_grfreadd holds one Y per sample and per shown row, in the order shown rows
					// appear.
					if( vptu == 1 || vddi != m_NgcIMaxs ) {
						m_grfreadd	= new int[ m_vgrfPoPN, vddi ]	;
						m_NgcIMaxs	= vddi							;

					}
				}

			}

			// Starts with nothing to draw until the searches find a range.
			m_grfMaTii[0]	= -1	;
			m_grfMaTii[2]	= -1	;
			// 表示範囲内のマーク番号と複数記録の境界番号を求める
			vdaf	= mainWind.DocMakSearM( vewgrf_long[0], 0 ) ;
			// Marks are drawn only when bits 4-7 of vewgrf_int[1] select a mark style; the end
			// index is kept at least two below the array count.
			if( ( vewgrf_int[1] & 0xf0 ) != 0 && vdaf >= 0 ) {

				vkui = mainWind.DocMakSearM( vewgrf_long[1] + vewgrf_long[0], vdaf ) ;

				if( vkui >= ( mainWind.GetDoc_ArrayC( 3 ) - 1 ) ) {
					vkui = mainWind.GetDoc_ArrayC( 3 ) - 2 ;
				}
				if( vdaf <= vkui ) {
					m_grfMaTii[0] = vdaf ;
					m_grfMaTii[1] = vkui ;
				}
			}

			// Record boundaries are searched only when array 1 has at least 3 entries.
			if( mainWind.GetDoc_ArrayC( 1 ) >= 3 ) {
				vdaf = mainWind.DocTmiSearM( vewgrf_long[0], 0 ) ;
				vkui = mainWind.DocTmiSearM( vewgrf_long[1] + vewgrf_long[0], vdaf ) ;
				if( vkui >= ( mainWind.GetDoc_ArrayC( 1 ) - 1 ) ) {
					vkui = mainWind.GetDoc_ArrayC( 1 ) - 2 ;
				}
				if( vdaf <= vkui ) {
					m_grfMaTii[2] = vdaf ;
					m_grfMaTii[3] = vkui ;
				}
			}


			// Allows Paint and MouseMove to draw the cursor strip from now on.
			m_vgrFcufg = 1;

		}
		// グラフの描画
		private void GraphD( Graphics grf , int itfg )
		{

			// Clears the surface and draws scales and grid before the lines, except during scroll
			// display.
			if( m_NgcVScrF ==0 ) {
				GRGetScl( grf, itfg ) ;
			}

			int	vgwu	;
			int	vokb	= 0	;
			int	vumxj	;
			int	vwra	;
			int	vdaf	;
			int	vktf	;
			float	vjprk	;

			long vtgdk	;
			long	vksdb		;

			float	vjueb	= m_NgcVdyfl * 2.0f			;
			float	ccxran = m_vgrfCliS.Width - m_NgcVXSiz - 17	;
			double	vskf		;

			int	vmd0	= (int)grf_arrayl4.Count	;
			int	vdmqq	= mainWind.GetDocm_Hint( 3 ) ;

			// 一度に読み込むサンプル数
			int	vmxd	= 65536 / vdmqq ;

			// 表示範囲の終わり
			long	vdant	= vewgrf_long[1] + vewgrf_long[0] ;

			tmpen = new Pen( Color.Black ) ;

			if( vmd0 > 0 ) {

				vtgdk	= m_vgrfPoPN			;
				vksdb	= vewgrf_long[1]		;

				//表示範囲がデータ数を超えている
				if( vdant > mainWind.GetDocm_Hlong( 0 ) ) {
					vksdb = mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[0] ;
					vtgdk	= vksdb	;
				}

				// When the samples to plot fit in one chunk, the read size is that many samples
				// times the stride.
				if( vksdb < vmxd ) {
					vokb = (int)(vksdb * vdmqq );
				}

				if( vtgdk > 0 ) {
					// データを読み出して表示座標を計算する
					mainWind.FReadd( 1, 0, vewgrf_long[0]*vdmqq, vokb, 0 );
					int vatwr = 0;
					// First pass turns every sample of every shown row into a clamped Y coordinate
					// in m_grfreadd; vdaf is the sample's offset in the current chunk.
					for( long i = 0; i < vtgdk; i++ ) {
						vwra = 0;
						vdaf = vatwr * vdmqq;
						for( int j = 0; j < m_NgcMaxch; j++ ) {
							vgwu = j * 3 ;
							if( (int)grf_arrayl4[ vgwu ] > 0 ) {
								vumxj = (int)grf_arrayl4[j*3+1] ;
								if( vumxj < 1000 ) {
									vskf = mainWind.GetDocm_readdb( vdaf
										+ (vumxj + 1 - m_vgrfdano ) );
								} else {
									vskf = mainWind.Doc_AveageC( vdaf );
								}
								// Y = row baseline - value * scale, clamped into 0..plot bottom.
								vktf = (int)grf_arrayl11[j] 
										- (int)( vskf * (float)grf_arrayl1[vgwu + 1] ) ;
								vktf = vktf < 0 ? 0 : vktf ;
								vktf = vktf > m_NgiVCuUp ? m_NgiVCuUp : vktf ;

								m_grfreadd[i , vwra] = vktf ;
								vwra++;
							}
						}
						// 読み込んだ分を使い切ったら次を読む
						vatwr++ ;
						// When a chunk is used up the next one is read from the file and the
						// in-chunk position starts again at 0.
						if( vatwr >= vmxd ) {
							if( vdant - vewgrf_long[0] - i < vmxd ) {
								vokb = (int)((vdant - vewgrf_long[0] - i ) * vdmqq );
							}
							// データを配列に入れる
							mainWind.FReadd( 1, 0, ( vewgrf_long[0]+i)*vdmqq, vokb, 0 );
							vatwr = 0;

						}
					}

					// チャンネルごとに線を描く
					vwra = 0 ;
					// Second pass draws each shown row, changing the pen only when the colour
					// index differs from the previous row.
					int	vtyn	= 0	;
					for( int i = 0; i < m_NgcMaxch; i++ ) {
						vgwu = i * 3 ;
						if( (int)grf_arrayl4[ vgwu ] > 0 ) {
							if( vtyn != (int)grf_arrayl4[ vgwu + 2 ] ) {
								vtyn = (int)grf_arrayl4[ vgwu + 2 ] ;
								tmpen = new Pen(
									RegistryCon.RegGetIntoCol( vtyn ) )	;
							}
							for( long ii = 0; ii < vtgdk; ii++ ) {
								m_vgrfPoi[ii].Y = m_grfreadd[ii, vwra];
							}
							vwra++;
							// スクロール中は領域を消して中心線を引く
							if( m_NgcVScrF == 1 ) {
								vjprk	= m_NgcVdyfl * ( 2 * i + 1 );
								grf.FillRectangle( wbrush, m_NgcVXSiz, vjueb * i,
												ccxran, vjueb );
								grf.DrawLine( dpen, m_NgcVXSiz, vjprk,
													m_vgrfCliS.Width - 17, vjprk );
							}
							// A full screen is drawn with one DrawLines call over the whole point
							// array; a partial screen is drawn segment by segment so unfilled
							// slots aren't joined.
							if( vtgdk == m_vgrfPoPN ) {
								grf.DrawLines( tmpen, m_vgrfPoi );
							} else {
								if( vtgdk > 1 ) {
									for( int ii = 1; ii < vtgdk; ii++ ) {
										grf.DrawLine( tmpen,
														m_vgrfPoi[ii-1],
														m_vgrfPoi[ii] );
									}
								}
							}
						}
					}
				}
			}

			float	vkdr	;

			// Marks are red vertical lines with their label above the plot bottom; record
			// boundaries are blue lines; both are skipped during scroll display.
			if( m_NgcVScrF == 0 ) {

				// マークの表示
				vkdr = m_NgcVCuUp - m_vgrfFont.Height;
				if( m_grfMaTii[0] >= 0 ) {
					for( vdaf = m_grfMaTii[0]; vdaf <= m_grfMaTii[1]; vdaf++ ) {
						vksdb = mainWind.GetDoc_AryLon13( vdaf, 3 ) ;
						if( vewgrf_long[0] <= vksdb && vdant > vksdb ) {
							vtgdk	= vksdb - vewgrf_long[0] ;
							int	vgtew	= (vewgrf_int[1] & 0xf0)>>4	;
							// vt1grf_stdc は表示文字を示す
							if( mainWind.DocSetDisPoi( vt1grf_stdc, vksdb, vgtew,
								vdaf, m_vgrfTimB ) > 0
							) {
								// A mark is drawn only when DocSetDisPoi returns a positive value;
								// its text, if any, is drawn at the line.
								grf.DrawLine( rpen, m_vgrfPoi[ vtgdk ].X, 0, m_vgrfPoi[ vtgdk ].X, m_NgcVCuUp );
								if( vt1grf_stdc.Length > 0 ) {
									grf.DrawString( vt1grf_stdc.ToString(), m_vgrfFont,
										rbrush, m_vgrfPoi[ vtgdk ].X, vkdr );
								}

							}
						}
					}
				}
				// 複数記録の境界の表示
				if( m_grfMaTii[2] >= 0 ) {
					for( vdaf = m_grfMaTii[2]; vdaf <= m_grfMaTii[3]; vdaf++ ) {
						vksdb = mainWind.GetDoc_AryLon13( vdaf, 1 ) ;
						if( vewgrf_long[0] <= vksdb && vdant > vksdb ) {

							vtgdk	= vksdb - vewgrf_long[0] ;
							grf.DrawLine( bpen, m_vgrfPoi[ vtgdk ].X, 0, m_vgrfPoi[ vtgdk ].X, m_NgcVCuUp );
						}
					}
				}

			}
		}
		// 座標の目盛りとチャンネル名を描く
		private void GRGetSclSub( Graphics grf )
		{

			string	stre	= ""	;
			float	vupxq	= 0.0f	;
			float	oppep ;
			int	vgwu	;

			// 2行目の表示位置
			float	vskdr	= m_NgcVdyfl * 2.0f - m_vgrDSize.Height - 4.0f ;

			RectangleF vpu11 = new RectangleF( 0, 0, m_NgcVXSiz, 
											m_NgcVdyfl*2 - 2 ) ;

			// 1チャンネルあたりの表示行数
			int	vu2jj	= (int)(( m_NgcVdyfl * 2.0f - 2.0f ) / m_vgrDSize.Height);
			float vdws	= m_vgrDSize.Width / 10.0f ;

			// Fills the label column in aqua, as one block for a shared plot or one block per row.
			if( ( vewgrf_int[1] & 0x100 ) == 0 ) {
				vpu11.Height = m_NgcVCuUp ;
				grf.FillRectangle( abrush, vpu11 );
			} else {
				for( int i = 0; i < m_NgcMaxch; i++ ) {
					vpu11.Y = m_NgcVdyfl * i * 2 ;
					grf.FillRectangle( abrush, vpu11 );
				}
			}

			// チャンネル名の表示
			if( ( vewgrf_int[1] & 0x2 ) == 2 && vu2jj > 1 ) {
				for( int i = 0; i < m_NgcMaxch; i++ ) {
					if( (int)grf_arrayl4[i*3] > 0 ) {
						// ｉ行目から下に描く
						oppep = m_NgcVdyfl * i * 2.0f + 2.0f ;
						int atBK = (int)grf_arrayl4[i*3+1] ;
						// Ids above 1000 are labelled "Average"; others are shown as channel name
						// plus "ch".
						if( atBK > 1000 ) {
							stre = "Average" ;
						} else {
							stre = mainWind.ChconvtSt( atBK ) + "ch"  ;
						}
						grf.DrawString( stre, m_vgrfFont,
										brush, 8.0f + vdws / 2.0f, oppep );
					}
				}
			}

			// ampの表示を左端に表示させる

			if( ( vewgrf_int[1] & 0x104 ) == 0x04 ) {
				// With both kinds, each edge shows the temperature and the voltage value, with the
				// unit names in between.
				if( m_vgrfTVso == 1 ) {

					stre = string.Format( m_vgrvmojt, m_vgrfamHi );
					vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
					grf.DrawString( stre, m_vgrfFont,
									brush, vupxq, 2 );
					stre = string.Format( m_vgrvmojv, m_vgrfavHi );
					vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
					vpu11.Y = m_vgrDSize.Height - 2.0f	;
					grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );
					stre = "mV";
					vupxq = m_NgcVXSiz - vdws * (stre).Length - 5.0f ;
					vpu11.Y += m_vgrDSize.Height * ( 1.0f ) ;
					grf.DrawString( stre, m_vgrfFont,
						brush, vupxq, vpu11.Y );

					stre = string.Format( m_vgrvmojv, m_vgrfavLo );
					vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
					vpu11.Y = m_NgcVCuUp - m_vgrDSize.Height - 0 ;
					grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );

					stre = string.Format( m_vgrvmojt, m_vgrfamLo );
					vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
					vpu11.Y -= m_vgrDSize.Height ;
					grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );
					stre = "℃";
					// The degree sign is one character, but its UTF-16 byte count of 2 is used as
					// its width so the wide sign is placed two character widths from the edge.
					vupxq = m_NgcVXSiz - vdws * System.Text.Encoding.Unicode.GetByteCount( stre ) - 5.0f ;
					vpu11.Y -= m_vgrDSize.Height * ( 1.0f ) ;
					grf.DrawString( stre, m_vgrfFont,
						brush, vupxq, vpu11.Y );
					// 中程
					if( m_NgcVTDiv > 1 ) {
						for( int i = 1; i < m_NgcVTDiv; i++ ) {
							// Value at division i = (high - low) * (divisions - i) / divisions +
							// low: high 100, low 0, 5 divisions, i = 1 gives 80 at one fifth of
							// the plot height.
							oppep = ( m_vgrfamHi - m_vgrfamLo ) * 
								( m_NgcVTDiv - i ) / m_NgcVTDiv + m_vgrfamLo ;
							stre = string.Format( m_vgrvmojt, oppep );
							vpu11.Y = m_NgcVCuUp * i / m_NgcVTDiv  - m_vgrDSize.Height ;
							vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
							grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );

							oppep = ( m_vgrfavHi - m_vgrfavLo ) * 
								( m_NgcVTDiv - i ) / m_NgcVTDiv + m_vgrfavLo ;
							stre = string.Format( m_vgrvmojv, oppep );
							vpu11.Y = m_NgcVCuUp * i / m_NgcVTDiv ;
							vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
							grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );
						}
					}
				} else {

					// With a single kind, the edges and division labels use that kind's range and
					// unit.
					if( m_vgrfTVso == 2 ) {
						stre = string.Format( m_vgrvmojv, m_vgrfavHi );
					} else {
						stre = string.Format( m_vgrvmojt, m_vgrfamHi );
					}

					vupxq = m_NgcVXSiz - ( vdws * stre.Length ) - 2.0f ;
					grf.DrawString( stre, m_vgrfFont,
									brush, vupxq, 2 );
					if( m_vgrfTVso == 2 ) {
						stre = string.Format( m_vgrvmojv, m_vgrfavLo );
					} else {
						stre = string.Format( m_vgrvmojt, m_vgrfamLo );
					}
					vpu11.Y = m_NgcVCuUp - m_vgrDSize.Height - 0 ;
					vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
					grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );
					if( m_vgrfTVso == 2 ) {
						stre = "mV";
						vupxq = m_NgcVXSiz - vdws * stre.Length - 5.0f ;
					} else {
						stre = "℃";
						vupxq = m_NgcVXSiz - vdws * System.Text.Encoding.Unicode.GetByteCount( stre ) - 5.0f ;
					}
					vpu11.Y -= m_vgrDSize.Height * 1.1f;
					grf.DrawString( stre, m_vgrfFont,
						brush, vupxq, vpu11.Y );

					if( m_NgcVTDiv > 1 ) {
						for( int i = 1; i < m_NgcVTDiv; i++ ) {
						
							if( m_vgrfTVso == 2 ) {
								oppep = ( m_vgrfavHi - m_vgrfavLo ) * 
									( m_NgcVTDiv - i ) / m_NgcVTDiv + m_vgrfavLo ;
								stre = string.Format( m_vgrvmojv, oppep );
							} else {
								oppep = ( m_vgrfamHi - m_vgrfamLo ) * 
									( m_NgcVTDiv - i ) / m_NgcVTDiv + m_vgrfamLo ;
								stre = string.Format( m_vgrvmojt, oppep );
							}
							vpu11.Y = m_NgcVCuUp * i / m_NgcVTDiv  - m_vgrDSize.Height / 2;
							vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
							grf.DrawString( stre, m_vgrfFont, brush, vupxq, vpu11.Y );
						}
					}
				}
			}

			// チャンネルごとに表示する場合は上下端の値も表示

			if( ( vewgrf_int[1] & 0x100 ) == 0x100
				&&  vu2jj > 0 ) {
				// In per-channel mode each row shows its own high at the top and, with room for
				// two lines, its low at the bottom.
				for( int i = 0; i < m_NgcMaxch; i++ ) {
					vgwu = (int)grf_arrayl4[i*3]	;
					if( vgwu > 0 ) {
						if( ( vewgrf_int[1] & 0x04 ) == 0x04 ) {
							vpu11.Y = m_NgcVdyfl * i * 2.0f + 2.0f ;
							if( vgwu == 1 ) {
								stre = string.Format( m_vgrvmojt,
									(float)grf_arrayl1[i*3+2] ) ;
							}
							if( vgwu == 2 ) {
								stre = string.Format( m_vgrvmojv,
									(float)grf_arrayl1[i*3+2] ) ;
							}
							vupxq = m_NgcVXSiz - vdws * stre.Length - 2.0f ;
							grf.DrawString( stre, m_vgrfFont,
								brush, vupxq, vpu11.Y );
							if( vu2jj > 1 ) {
								if( vgwu == 1 ) {
									stre = string.Format( m_vgrvmojt,
										(float)grf_arrayl1[i*3] ) ;
								}
								if( vgwu == 2 ) {
									stre = string.Format( m_vgrvmojv,
										(float)grf_arrayl1[i*3] ) ;
								}
								vupxq = m_NgcVXSiz - vdws * stre.Length						
										- 2.0f ;
								grf.DrawString( stre, m_vgrfFont,
												brush, vupxq,
													vpu11.Y + vskdr );
							}
							if( vu2jj > 2 ) {
								if( vgwu == 1 ) {
									stre = "℃";
									vupxq = m_NgcVXSiz - vdws *
									System.Text.Encoding.Unicode.GetByteCount( stre ) - 5.0f ;
								}
								if( vgwu == 2 ) {
									stre = "mV";
									vupxq = m_NgcVXSiz - vdws * stre.Length
															- 5.0f ;
								}
							}
						}
					}
				}
			}

		}
		// 背景を消して目盛りとグリッドを描く
		private void GRGetScl( Graphics grf , int itfg )
		{

			// While printing, the page is not cleared; itfg 0 clears to white, any other value to
			// transparent.
			if( m_vgrfPrfg == 0 ) {
				if( itfg == 0 ) {
					grf.Clear( Color.White );
				} else {
					grf.Clear( Color.Transparent );
				}
			}

			

			// Scales and grid are drawn only for itfg below 2.
			if( itfg < 2 ) {
				GRGetSclSub( grf ) ;

				// グリッドを引く
				if( ( vewgrf_int[1] & 0x01 ) == 1 ) {
					// 縦のグリッド
					float	oppep ;
					// The first vertical grid line is offset by the fraction from Gridstartg(0),
					// so grid lines stay on fixed sample numbers when the view moves.
					float	vpu11 = m_NgcVStep * Gridstartg( 0 ) + m_NgcVXSiz ;

					for( int i = 0; i < m_NgcVSDiv; i++ ) {
						oppep = m_NgcVStep * i + vpu11 ;
						grf.DrawLine( dpen, oppep, 0, oppep, m_NgcVCuUp );
					}

					// 横のグリッド
					if( ( vewgrf_int[1] & 0x100 ) == 0x100 ) {
						// チャンネルごと
						for( int i = 0; i < m_NgcMaxch; i++ ) {
							// In per-channel mode each row gets a dashed centre line and ticks at
							// one and three quarters of its height.
							oppep = m_NgcVdyfl * ( 2 * i + 1 );
							grf.DrawLine( dpen, m_NgcVXSiz, oppep,
											m_vgrfCliS.Width - 17, oppep );
							
							vpu11 = m_NgcVdyfl * ( 1.5f + 2 * i );
							grf.DrawLine( pen,
								m_NgcVXSiz - 2.0f, vpu11,
									m_NgcVXSiz + 2.0f, vpu11 );
							vpu11 -= m_NgcVdyfl;
							grf.DrawLine( pen,
								m_NgcVXSiz - 2.0f, vpu11,
									m_NgcVXSiz + 2.0f, vpu11 );
						}
					} else {
						// In shared mode dashed lines divide the plot into the value divisions.
						for( int i = 1; i < m_NgcVTDiv; i++ ) {
							oppep = m_NgcVCuUp * i / m_NgcVTDiv ;
							grf.DrawLine( dpen, m_NgcVXSiz, oppep,
											m_vgrfCliS.Width - 17, oppep );
						}
					}
				}
			}
			

		}

		// 最初のグリッド位置までのサンプル数
		private float Gridstartg( int ifg )
		{
			// Samples to the next division boundary: with 200 per division and a start of 1130,
			// 70; a start on a boundary gives a full 200, so fraction 1.0 with ifg 0.
			long vtgdk = vewgrf_long[1] / m_NgcVSDiv ;

			long vdant = vewgrf_long[0] ;
			float	vkrbq = vtgdk - vdant % vtgdk	;
			if( ifg == 1 ) return vkrbq ;
			return ( vkrbq / vtgdk ) ;

		}
		// 画面が書き換わるときに書き込み領域を決める
		private void NGCSetCS( Graphics grf )
		{
			// Starts from a tiny positive half-height so later divisions by it never see zero.
			m_NgcVdyfl = 0.00001f ;

			m_NgcVCuUp = 0;
			if( m_vgrfCliS.Height > 16 ) {
				m_NgcVCuUp = m_vgrfCliS.Height - 16 ;
				m_NgiVCuUp = (int)m_NgcVCuUp ;
				if( m_NgcMaxch > 0 ) {
					// Half-height = plot height / (2 * rows): 336 pixels over 4 rows gives 42.
					m_NgcVdyfl = m_NgcVCuUp / ( m_NgcMaxch*2 ) ;

				}
			}
			// Cursor triangle drawn just under the plot, 14 pixels tall.
			m_vgrfCuP[0].Y = m_NgcVCuUp + 1;
			m_vgrfCuP[1].Y = m_vgrfCuP[0].Y + 14 ;
			m_vgrfCuP[2].Y = m_vgrfCuP[1].Y ;

			if( m_NgcVdyfl < 0.00001f ) {
				m_NgcVdyfl = 0.00001f ;
			}

			// Text metrics are taken from the target surface, so printing measures with the
			// printer's Graphics.
			m_vgrDSize = grf.MeasureString( "1234567890", m_vgrfFont ) ;
			m_vgrCuSiz = grf.MeasureString( "1234567890", m_vgrfCurF ) ;

			// 左側の文字表示領域の幅
			m_NgcVXSiz = 160	;
			if( ( vewgrf_int[1] & 0x200 ) == 0 ) {
				m_NgcVXSiz = 125;
			}

			// X方向のグリッドの数を
			float	q = m_vgrfCliS.Width - m_NgcVXSiz - 17	;
			m_vgrfTiNu = Doc_DisTiNu( m_vgrfTimB ) ;
			// Time labels that fit: with 600 pixels, 7-pixel characters and 12-character labels,
			// 600 / 91 = 6, so 5 divisions.
			int	vgwu = (int)( q / ( m_vgrDSize.Width * ( m_vgrfTiNu + 1 ) / 10.0f ) ) ;

			m_NgcVSDiv = 1 ;
			if( vgwu > 2 ) m_NgcVSDiv = 2 ;
			if( vgwu > 5 ) m_NgcVSDiv = 5 ;
			if( vgwu > 10 ) m_NgcVSDiv = 10 ;
			m_NgcVStep = q / m_NgcVSDiv ;

			// Y方向も同じ計算
			vgwu = (int)( m_NgcVCuUp / ( m_vgrDSize.Height * 3.0 ) ) ;

			m_NgcVTDiv = 1 ;
			if( vgwu > 2 ) m_NgcVTDiv = 2 ;
			if( vgwu > 3 ) m_NgcVTDiv = 3 ;
			if( vgwu > 5 ) m_NgcVTDiv = 5 ;
			if( vgwu > 10 ) m_NgcVTDiv = 10 ;

			// 表示サンプル数
			m_vgrfPoPN = vewgrf_long[1]  ;
			// サンプル間距離
			m_NgcVXDpP = q / vewgrf_long[1];

			// カーソル位置の計算
			q = m_NgcVXDpP * ( m_NgcFCuDP - vewgrf_long[0] ) ;
			// Recomputes the cursor offset from the cursor sample; a sample left of the start puts
			// it at 0.
			if( q < 0 ) {
				m_NgcFCouP = 0 ;
			} else {
				m_NgcFCouP = m_NgcFCouP > (m_vgrfCliS.Width - m_NgcVXSiz - 17)
					? m_vgrfCliS.Width - m_NgcVXSiz - 17
					: q ;
			}
		}
		// 時間単位ごとの時刻表示の文字数を返す
		private int Doc_DisTiNu( int itse )
		{
			// Character count of the time label for each time unit from the copied document
			// settings; any other unit gives 19.
			if( itse == 0 ) return vewgrf_int[21] ;
			if( itse == 1 ) return vewgrf_int[27] ;
			if( itse == 2 ) return vewgrf_int[29] ;
			if( itse == 3 ) return vewgrf_int[31] ;
			if( itse == 4 ) return vewgrf_int[33] ;
			return 19;

		}

		private void vScrollBar1_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// ダイアログが出ているときは動かさない

			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				// スクロールバーの動作を判定

				int	vduu = 0;
				// Arrow clicks move a tenth of a screen and page clicks a whole screen, but only
				// while the left button is down, so keyboard scroll events don't move the view.
				long vmdftc	= vewgrf_long[1]/10 ;
				if( MouseButtons == MouseButtons.Left ) {
					if( e.Type == ScrollEventType.LargeIncrement ||
						e.Type == ScrollEventType.SmallIncrement ) {
						vduu = 1;
						if( e.Type == ScrollEventType.SmallIncrement ) {
							vewgrf_long[0] += vmdftc ;
						} else {
							vewgrf_long[0] += vewgrf_long[1] ;
						}
					}
					if( e.Type == ScrollEventType.LargeDecrement || e.Type == ScrollEventType.SmallDecrement ) {
						vduu = 1;
						if( e.Type == ScrollEventType.SmallDecrement ) {
							vewgrf_long[0] -= vmdftc ;
						} else {
							vewgrf_long[0] -= vewgrf_long[1] ;						}
					}
				}
				if( e.Type == ScrollEventType.ThumbPosition ) {
					vduu = 1;
					// Thumb positions map linearly with 950 as the full range: with 20000 samples
					// a value of 475 gives a start of 10000.
					vewgrf_long[0] = (long)( (double)vewgrf_long[2] * e.NewValue / 950.0 ) ;
				}

				if( vduu == 1 ) {
					// Keeps at least half a screen inside the data and the start at 0 or above.
					if( vewgrf_long[0] + vewgrf_long[1]/2 > vewgrf_long[2] ) {
						vewgrf_long[0] = vewgrf_long[2] - vewgrf_long[1]/2 ;
					}
					vewgrf_long[0] = vewgrf_long[0]<0 ? 0 : vewgrf_long[0] ;
					m_vgrfinif = 1 ;

					// In scroll display the window is drawn directly with the start time;
					// otherwise the bitmap is redrawn and the window invalidated.
					if( m_NgcVScrF == 1 ) {
						// スクロール中の表示
						Graphics	grf	= this.CreateGraphics() ;
						VGraf_CalmxLi( grf, 0 ) ;
						// 先頭の時刻の表示
						FfCurDiSc( grf ) ;
						grf.Dispose() ;
					} else {
						// ビットマップに描いて再描画
						VGraf_CalmxLi( grfxBm, 0 ) ;
						Invalidate();

					}

				} else {

					// Unhandled scroll events snap the thumb back to the position matching the
					// current start.
					e.NewValue = DocSetScrVal( vewgrf_long[0], vewgrf_long[2] );

				}
			}

		}

		// スクロールバーの値を求める
		private int DocSetScrVal( long lscp, long lbmx )
		{
			if( lbmx > 0 ) {
				// Position as a share of 999, clamped: 5000 of 20000 gives 249; a total of 0 or
				// less gives 0.
				int	vduuc = (int)((double)lscp * 999.0 / (double)lbmx) ;
				vduuc = vduuc < 0 ? 0 : vduuc ;
				vduuc = vduuc > 999 ? 999 : vduuc ;
				return vduuc ;
			} else {
				return 0 ;
			}
		}

		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseWheel (e);

			if( mainWind.main_Getsffg( 120 ) == 0 ) {
			
				// ホイールで表示位置を移動
				if( e.Delta < 0 ) {
					// Each wheel notch of 120 moves a fifth of a screen; a positive delta moves
					// back and a negative one forward, so 1000 samples per screen gives 200 per
					// notch.
					vewgrf_long[0] -= vewgrf_long[1] * e.Delta/120/5 ;

				}
				if( e.Delta > 0 ) {
					vewgrf_long[0] -= vewgrf_long[1] * e.Delta/120/5  ;
				}
				if( vewgrf_long[0] + vewgrf_long[1]/2 > vewgrf_long[2] ) {
					vewgrf_long[0] = vewgrf_long[2] - vewgrf_long[1]/2 ;
				}
				vewgrf_long[0] = vewgrf_long[0]<0 ? 0 : vewgrf_long[0] ;
				m_vgrfinif = 1 ;

				// 再描画はビットマップでバックバッファリングする
				if( m_NgcVScrF == 1 ) {
					// スクロール中の表示
					Graphics	grf	= this.CreateGraphics() ;
					VGraf_CalmxLi( grf, 0 ) ;
					// 先頭の時刻の表示
					FfCurDiSc( grf ) ;
					grf.Dispose() ;
				} else {
					// ビットマップに描いて再描画
					VGraf_CalmxLi( grfxBm, 0 ) ;
					Invalidate();
				}
			}
		}

		// クリックイベント
		private void ViewGraf_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Brings this window to the front so its menus merge before the click is handled.
			if( mainWind.ActiveMdiChild != this ) {
				this.Activate();
			}

			// ダイアログが出ているときは動かさない
			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				// スクロール中ならスクロールを終了
				if( m_NgcVScrF == 1 ) {
					// Any left or right click ends scroll display and is consumed.
					if( e.Button == MouseButtons.Left ||
						e.Button == MouseButtons.Right ) {
						scrollEnd();
						return;
					}
				}

				if( m_NgcVScrF == 0 &&
						e.Button == MouseButtons.Left ) {

					// ウィンドウ位置の再設定が要求されている場合
					if( mainWind.main_Getsffg( 110 ) > 0 ) {

						// A pending layout request in flag 110 applies the bounds from flags
						// 111-114 and ignores the click otherwise.
						mainWind.main_Setsffg( 110, 0 ) ;
						mainWind.maingamenpoi() ;
						Top

							= mainWind.main_Getsffg( 111 ) ;
						Left

							= mainWind.main_Getsffg( 112 ) ;
						Width

							= mainWind.main_Getsffg( 113 ) ;
						Height

							= mainWind.main_Getsffg( 114 ) ;
						Invalidate();
					} else {

						// リンク元の番号
						int	vkwm = ( vewgrf_int[5] & 0xf00000 ) >> 20 ;
						// リンク先の指定
						long	vrdms = mainWind.GetDoc_Dlong( 20 ) ;
						if( vrdms != 0 ) {
							mainWind.SetDoc_Dlong( 20, 0 ) ;
							// A link source can't become a target; otherwise value 1 marks this
							// window as a target.
							if( vkwm != 0 ) {
								MessageBox.Show(
									"リンク元はリンク先に指定できません。" );
							} else {
								if( vrdms == 1 ) {
									vewgrf_int[5] = vewgrf_int[5] | 0x10000 ;
								}
								grf_textset() ;
							}
						// グラフ領域のクリック
						} else { 

							// Only clicks inside the plot, left of the scroll bar, are handled.
							if( e.X >= m_NgcVXSiz &&
								e.X <= ( m_vgrfCliS.Width - 17 )
								&& e.Y > 0 && e.Y < m_vgrfCliS.Height) {

								// クリック位置のデータ番号
								long	vdy11 = (long)((e.X - m_NgcVXSiz)
												/ m_NgcVXDpP + 0.5f) + vewgrf_long[0] ;

								// A link source moves its targets to the clicked sample instead of
								// editing marks.
								if( vkwm != 0 ) {
									// リンク先を移動
									mainWind.SetDoc_Dlong( 21, vdy11 ) ;
									mainWind.main_setEndSet( vkwm+10, true, 0 ) ;
								} else {
									// Channel row under the click, clamped to the last row.
									m_NgcVSoCh = (int)(e.Y  / ( m_NgcVdyfl * 2.0f ) ) ;
									m_NgcVSoCh = m_NgcVSoCh >= m_NgcMaxch ? m_NgcMaxch-1 : m_NgcVSoCh ;

									int	vu88 = 0 ; 
									int vuij = (int)grf_arrayl4[m_NgcVSoCh*3] ;
									// The mark dialog opens only for a shown channel and only in
									// mark-edit mode.
									if( vuij > 0 && vewgrf_int[7] == 2 ) {
										CalMouPek	vjj = new CalMouPek( mainWind, vdy11 ) ;

										if( vjj.ShowDialog() == DialogResult.OK ) {
											// A negative first value means nothing to do;
											// otherwise index 2 is the mark index and the two
											// strings form the mark's two-line label.
											int vsp = (int)vjj.GetCalMpkDat( -1 ) ;
											if( vsp >= 0 ) {
												int vpu	= (int)vjj.GetCalMpkDat( 2 ) ;
												string vmjzi = vjj.GetcalmpkStr( 0 ) ;
												string vmoji ;
												char[]	vuiu1	= new char[2] ;
												vuiu1[0] = '\n';
												vuiu1[1] = '\r';
												vmoji 
													= vmjzi.Trim( vuiu1 );
												string vmoji2
													= mainWind.DocstTrimAll( vjj.GetcalmpkStr(1),'\n','\r','A') ;
												string vktdm = vmoji + "\n" + vmoji2 ;

												// マークの変更・削除
												if( ( vjj.GetCalMpkDat( 1 ) & 0x01 ) == 0x01) {
													if( vsp == 0 ) {
														mainWind.SetDoc_AryStr24( vpu, 4, vktdm ) ;
													} else {
														if( mainWind.GetDoc_ArrayC( 3 ) <= 3 ) {
															mainWind.ClrDoc_AryLon13All( 3 ) ;
														} else {
															mainWind.RemDoc_AryLon13( vpu, 3 );
															mainWind.RemDoc_AryStr24( vpu, 4 );
														}
													}
													vu88 = 1 ;
												} else {

													// マークの追加
													vdy11 = vjj.GetCalMpkDat( 0 ) ;

													// With fewer than 3 entries the array is rebuilt by
													// inserting at index 0 in reverse, leaving 0, the
													// new mark and the last sample, each with its label.
													if( mainWind.GetDoc_ArrayC( 3 ) < 3 ) {
														mainWind.InsDoc_AryLon13( 0, 3,
															mainWind.GetDocm_Hlong( 0 ) - 1 ) ;
														mainWind.InsDoc_AryStr24( 0, 4, "" ) ;

														mainWind.InsDoc_AryLon13( 0, 3, vdy11 ) ;
														mainWind.InsDoc_AryStr24( 0, 4, vktdm ) ;

														mainWind.InsDoc_AryLon13( 0, 3, 0 ) ;
														mainWind.InsDoc_AryStr24( 0, 4, "" ) ;

														vu88 = 1 ;
													}
													// Otherwise the mark is inserted at the searched
													// index only when it lies strictly between its
													// neighbours, so a mark on an existing mark's sample
													// is not added.
													if( vu88 == 0 && mainWind.GetDoc_ArrayC( 3 ) >= 3 ) {
														vpu	= mainWind.DocMakSearM( vdy11, 0 );
														if( vpu > 0 
															&& vpu < mainWind.GetDoc_ArrayC( 3 ) 
															&& mainWind.GetDoc_AryLon13( vpu-1, 3 ) < vdy11 
															&& vdy11 < mainWind.GetDoc_AryLon13( vpu, 3 )
														) {
															mainWind.InsDoc_AryLon13( vpu, 3, vdy11 ) ;
															mainWind.InsDoc_AryStr24( vpu, 4, vktdm ) ;
															vu88 = 1 ;
														}
													}
												}

												if( vu88 == 1 ) {
													// Document int 203 is set to 1 whenever marks
													// change.
													mainWind.SetDoc_Dint( 203, 1  ) ;
												}

											}
										}
											vjj.Dispose() ;
									}
									// After a change the layout and marks are rebuilt, and end-set
									// code 2 is sent to the main window.
									if( vu88 == 1 ) {
										m_vgrfinif = 2	;
										VGraf_CalmxLi( grfxBm, 0 );
										mainWind.main_setEndSet( 2, true, 1 );
									}
								}
							}
						}
					}
				}
			}
		}

		// マウス移動中のカーソル表示
		private void ViewGraf_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				// グラフィックスの取得
				Graphics	grQW = this.CreateGraphics() ;

				// ボタンが押されていなければカーソルを動かす
				if( e.Button.ToString() == "None" && m_NgcVScrF == 0 ) {
					m_NgcFCouP = e.X - m_NgcVXSiz ;
				
					// カーソル付近の表示
					if( m_vgrFcufg == 1 ) {
						FfCurDi( grQW ) ;
					}
				}

				grQW.Dispose() ;
			}
		}

		// ウィンドウのサイズが変わるとき　特に最小化のとき
		private void ViewGraf_Resize(object sender, System.EventArgs e)
		{
			// 初期化が終わってから
			if( m_vgrfiflg == 2 ) {

				// Low nibble is the previous window state code and bits 8-11 the one before it;
				// the new state is stored in the low bits and the previous one moves up.
				int	vewu	= vewgrf_int[14] & 0x0f	;
				int vdsuhh	= ( vewgrf_int[14] & 0xf00 ) >> 8	;
				vewgrf_int[14] = 0;
				if( WindowState == FormWindowState.Maximized ) {
					vewgrf_int[14] = 2;
				}
				if( WindowState == FormWindowState.Minimized ) {
					vewgrf_int[14] = 1;
				}
				if( mainWind.main_Getsffg( 120 ) == 0 || m_vgrfReal != 0 ) {
					if( WindowState != FormWindowState.Minimized ) {
						// The relayout is skipped only when restoring from minimized to the state
						// held before minimizing: maximized, minimized, maximized finds 1 and 2
						// and reuses the bitmap.
						if( vewu != 1 ||
							( vewu == 1 && vdsuhh != (int)WindowState ) ) {
							m_vgrfinif = 2 ;
							VGraf_CalmxLi( grfxBm, 0 );
						}

					}
					// A minimized window is still invalidated but gets no new layout.
					Invalidate();
				}
				vewgrf_int[14] += vewu<<8 ;
			}

		}

		private void ViewGraf_VisibleChanged(object sender, System.EventArgs e)
		{
			// WindowStateがNormalのときだけ
			if( m_vgrfiflg == 2 && WindowState == FormWindowState.Normal ) {
				// Bounds are tracked only for a shown window in the normal state.
				vewgrf_int[10]	= Top ;
				vewgrf_int[11]	= Left ;
				vewgrf_int[12]	= Width ;
				vewgrf_int[13]	= Height ;
			}

			// 最初の表示のとき
			if( m_vgrfiflg == 1 ) {
				// On first show the saved bounds and state are restored, then the first full
				// layout is done.
				Top
					= vewgrf_int[10] ;
				Left
					= vewgrf_int[11] ;
				Width
					= vewgrf_int[12] ;
				Height
					= vewgrf_int[13] ;

				// 前回終了時の最小化、最大化を戻す
				vewgrf_int[14] = vewgrf_int[14] & 0x03 ;
				if( vewgrf_int[14] == 1 ) {		// 最小化
					WindowState = FormWindowState.Minimized ;
				} else {
					if( vewgrf_int[14] == 2 ) {// 最大化
						WindowState = FormWindowState.Maximized ;
					} else {
						WindowState = FormWindowState.Normal ;
					}
				} 
				m_vgrfinif = 2 ;
				VGraf_CalmxLi( grfxBm, 0 ) ;
				Invalidate();
				// Set last so the Resize events raised by the bounds and state changes above are
				// ignored.
				m_vgrfiflg = 2 ;

			}

		}
		// サブウィンドウがＡｃｔｉｖｅになったら番号を記録
		private void ViewGraf_Activated(object sender, System.EventArgs e)
		{
			// Slot 104 records which graph window is active.
			mainWind.main_Setsffg( 104, m_vgrficun );

			// リアルタイム記録中は記録ボタンを押させない
			if( m_vgrfReal == 0 ) { 
				// The record button is enabled only for windows that are not recording.
				mainWind.toolBActivChek( 1 ) ;
			}
		}

		// スクロールの終了
		private void scrollEnd()
		{
			// Stops scroll display and redraws with full scales and marks.
			if( timer1.Enabled ) {
				timer1.Stop();
			}
			m_NgcVScrF = 0 ;
			m_vgrfinif = 1 ;

			VGraf_CalmxLi( grfxBm, 0 ) ;
			Invalidate();

		}

		// データ値を表示のY座標に変換する
		private int	grfdaconv( double daa,int dich )
		{
			// Same value-to-Y formula and clamping as GraphD, for the row index dich.
			int vkui = (int)grf_arrayl11[dich] - (int)( daa * (float)grf_arrayl1[dich*3+1] );
			vkui = vkui < 0 ? 0 : vkui ;
			vkui = vkui > m_NgiVCuUp ? m_NgiVCuUp : vkui ;
			return vkui ;
		}

		// リアルタイム計測の表示
		private void timer1_Tick(object sender, System.EventArgs e)
		{

			int	vdm = 0 ;
			try {
				// A nonzero flag 108 skips the whole tick.
				if( mainWind.main_Getsffg( 108 ) != 0 ) return ;

				int vn2 = mainWind.GetDocm_Hint( 3 );

				// 計測データの状態
				int	vrd = mainWind.RealkoDanam() ;
				m_vgrtescu++ ;
				if( vrd == 0 ) {
					mainWind.main_Setsffg( 107, 1 ) ;

				} else {
					vdm	= 0;

					if( ( vewgrf_int[1] & 0x800 ) != 0 ) {
						this.Text = "   " + m_vgrtescu.ToString();
					}

					// データが来ない回数を数える
					m_vgrfRati++	;
					// After the interval-based number of idle ticks plus 5000 the recording is
					// treated as stalled: interval 100000 gives 6000 ticks.
					if( m_vgrfRati >= ( m_vgrfRaIn + 5000 ) ) {
						m_vgrreler	= 1	;
					}

					// Second end phase, one tick after the first: stops the timer, ends the
					// measurement, moves the view to the start and requests a relayout through
					// this window's flag.
					if( m_vgrfRacu >= 1 ) {
						// 計測の終了の場合
						timer1.Enabled	= false ;

						// 計測終了のコマンドを送る
						mainWind.EGCommClose() ;

						// 周波数計測を終わる
						mainWind.SetLTRealCab( 4, 0xab ) ;

						//計測状態の終了
						mainWind.GetEndbutchk( m_vgrreler ) ;

						// スクロールバーを0にする
						vewgrf_long[0] = 0;
						mainWind.main_Setsffg( m_vgrficun, 2 ) ;

						// Phase 2 means state -10 ended the recording, shown as the computer being
						// too slow for the sample period.
						if( m_vgrfRacu == 2) {
							MessageBox.Show( "パソコンが追いつきません、計測周期を長くしてください。" );

						}

						this.Invalidate();
						return ;
					}
				

					//計測終了、あるいは操作により計測終了するとき
					if( vrd == -10 || ( m_vgrreler == 1 ) ||
						mainWind.GetStopBFlag() == 1 ) {
						// 状態を計測終了にして
						mainWind.GetEndbutchk(1) ;

						// 最後にデータをファイルに送る
						vdm = (int)( mainWind.GetDocm_Hlong( 0 )
										- vewgrf_long[3] ) * vn2 ;

						if( vdm > 0 ) {
							// データを送る
							for( int i = 0; i < vdm; i++ ) {
								mainWind.SetDocm_wridb( i , mainWind.GetDocm_readdb( i ) );
							}
							mainWind.FWritd( 1, 0, 0, vdm,vewgrf_long[3]*vn2 );
						}

						vewgrf_long[2]	= mainWind.GetDocm_Hlong( 0 ) ;
						mainWind.SetDocm_Hlong( 1, 1 ) ;
						mainWind.RealSaveSub2() ;

						// 次のタイマーで終了処理を行う
						m_vgrfRacu	= 1			;
						if( vrd == -10 ) m_vgrfRacu = 2 ;
						// リアルタイムのフラグを消す
						m_vgrfReal = 0 ;

						// Printing and closing come back only when more than one sample was
						// recorded.
						if( mainWind.GetDocm_Hlong( 0 ) > 1 ) {
							menuF1Prin.Enabled = true ;
							menuFPriPreI.Enabled = true ;
							menuFPrit.Enabled = true ;
							ControlBox	= true	;
						}
					}
					return ;
				}

				// 新しいデータの取得
				mainWind.RealkoDatasav() ;

				double vdaf	;
				string vdsS = "";
				float	vupow = m_vgrfCliS.Height - 8.0f - m_vgrCuSiz.Height / 2.0f ;

				int	vshj, vaa	;
				int vfg		= 0	;
				// Sample count after this sample has been added.
				long	vukf	= mainWind.GetDocm_Hlong( 0 ) + 1 ;

				// 表示上の位置
				vdm = (int)( mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[0] );
				// 読み出しバッファ上の位置
				int vzz1 = (int)( mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[3] ) * vn2 ;

				// リアルタイム開始時に
				if( ( m_vgrfReal & 0x0f ) == 0 ) {
					vdm = 0;
					vukf = 1;
					vzz1 = 0;
					m_vgrfReal++;
				}
				// 時刻とデータをバッファに入れる
				mainWind.SetDocm_readdb( vzz1, m_vgrfReTc );

				// Each channel value goes into the buffer after the timestamp and into
				// doc_ofmxmi1ds.
				for( int i = 0; i < vn2 - 1; i++ ) {
					vdaf = mainWind.GetDoc_DaSodu( i ) ;
					mainWind.SetDocm_readdb( vzz1 + i + 1, vdaf );
					mainWind.doc_ofmxmi1ds( i + 1, vdaf ) ;
				}

				vdsS = "Point: " + (vukf-1).ToString();
				mainWind.SetStopBLabe( vdsS ) ;

				// テキストファイルへの出力
				if( m_Ngcmchk1 == 2 ) {
					FileStream	wnFS = new FileStream( m_vgrtxfiln,
											FileMode.Open,
											FileAccess.Write );
					StreamWriter	wnSW	= new StreamWriter( wnFS )			;

					wnFS.Seek( 0, SeekOrigin.End ) ;
					vdsS		= "" ;

					for( int i = 0; i < vn2 - 1; i++ ) {
						vdaf = mainWind.GetDocm_readdb( vzz1 + i + 1 ) ;

						if( mainWind.GetTempVolt( i, 0 ) == 1 ) {
							vdsS += mainWind.mainDoTDiOpSh( vdaf, m_vgrtsfrt ) ;
						} else {

							vdsS += string.Format( m_vgrtsfrv, vdaf ) ;
						}
						if( i < ( vn2 - 2 ) ) {
							vdsS += mainWind.GetCsvTabS( m_Ngcditse )		;
						}
					}
					vdsS		+= "\r\n"	;

					wnSW.Write(  mainWind.DocDaTimeSt( m_Ngcditse, m_Ngcditfu, vzz1,
									vukf-1, vukf-1 ) + vdsS ) ;
					wnSW.Close();
					wnFS.Close();
				}

				mainWind.SetDocm_Hlong( 0, vukf ) ;
				// Resets the idle count because data arrived.
				m_vgrfReTc	+= ( m_vgrfRaIn * 100 )	;

				m_vgrfRati	= 0	;

				// 表示範囲の終わりまで記録した時
				if( (vukf - vewgrf_long[0]) >= m_vgrfPoPN ) {
					vdm = (int)( vukf - vewgrf_long[3] ) * vn2 ;
					// データを送る
					for( int i = 0; i < vdm; i++ ) {
						mainWind.SetDocm_wridb( i , mainWind.GetDocm_readdb( i ) );
					}
					mainWind.FWritd( 1, 0, 0, vdm, vewgrf_long[3]*vn2 );
					mainWind.FWritd( 0, 0, 0, 0, 0 );

					vewgrf_long[3] = vukf ;
					vewgrf_long[0] += m_vgrfPoPN* vewgrf_int[4] / 100 ;

					// 表示上の位置
					vdm = (int)(mainWind.GetDocm_Hlong( 0 ) - vewgrf_long[0] );

					// A full relayout is requested only when GetDoc_WinMin returns 0.
					if( mainWind.GetDoc_WinMin() == 0 ) {
						m_vgrfinif = 2;
					}
					vfg	= 1;
				}

				// Full redraw at level 2; otherwise only the new values and the new line segment
				// are drawn on the window.
				if( m_vgrfinif == 2 ) {
					VGraf_CalmxLi( grfxBm, 0 ) ;
					Invalidate()				;
				} else {
					Graphics grfS = CreateGraphics() ;
					// Blanking rectangle for a value, as wide as the value drawn last time.
					float	vpu11	= m_NgcVXSiz - 20.0f - m_vgrDSize.Width / 3.0f ;
					RectangleF	rf1 = new RectangleF( 20.0f, 0.0f, vpu11, m_vgrDSize.Height ) ;
					// 1チャンネルあたりの表示行数
					int	vkdr = (int)((m_NgcVdyfl * 2.0f - 2.0f ) / m_vgrDSize.Height );

					vshj	= 0;
					tmpen = new Pen(
						RegistryCon.RegGetIntoCol( vshj ) );

					vaa = 0 ;
					for( int n = 0; n < m_NgcMaxch; n++ ) {
						double	vdspl = 0.0 ;
						int	vsvi = n * 3 ;
						int	vgwt = (int)grf_arrayl4[ vsvi ] ;

						if( vgwt > 0 ) {
							int vgwu = (int)grf_arrayl4[ vsvi + 1 ] ;
							if( vgwu < 1000 ) {
								// グローバル変数からデータ配列を得る
								vdspl = mainWind.GetDocm_readdb( vzz1 + vgwu + 1
															 - m_vgrfdano ) ;
							} else {
								// 平均点を求める
								vdspl = mainWind.Doc_AveageC( vzz1 ) ;
							}

							// 最新の値を表示
							if( vkdr >= 1 ) {
								vpu11 = m_NgcVdyfl * n * 2.0f + 2.0f ;
								rf1.Width = m_vgrrefp[n] ;
								if( vkdr > 1 ) {
									vpu11 += m_vgrDSize.Height ;
								}
								if( vkdr > 2 ) {
									vpu11 += m_vgrDSize.Height / 2.0f ;
								}
								rf1.Y = vpu11 ;
								grfS.FillRectangle( abrush, rf1 ) ;

								vdsS = "" ;
								// With only one text line per row the value is prefixed with "A:"
								// or the channel name.
								if( vkdr <= 1 ) {
									if( vgwu >= 1000 ) {
										vdsS = "A:" ;
									} else {
										vdsS = mainWind.ChconvtSt( vgwu ) + ":" ;
									}
								}
								if( vgwt == 1 ) {
									vdsS += VigrDoTDiOpSh( vdspl, m_vgrvmojt ) ;
								}
								if( vgwt == 2 ) {
									vdsS += string.Format( m_vgrvmojv, vdspl ) ;
								}
								m_vgrtDSiz = grfS.MeasureString( vdsS, m_vgrfFont ) ;
								m_vgrrefp[n] = m_vgrtDSiz.Width ;
								grfS.DrawString( vdsS, m_vgrfFont, brush, 20.0f, vpu11 ) ;
							}

							// 新しい点までの線を描く
							m_grfreadd[ vdm, vaa ] = grfdaconv( vdspl, n ) ;
							int	vtyn = (int)grf_arrayl4[ vsvi + 2 ] ;
							if( vshj != vtyn ) {
								vshj = vtyn ;
								tmpen = new Pen(
									RegistryCon.RegGetIntoCol( vshj ) );
							}
							m_vgrfPoi[ vdm ].Y = m_grfreadd[ vdm, vaa ] ;
							if( vdm > 0 ) {
								m_vgrfPoi[ vdm - 1 ].Y = m_grfreadd[ vdm - 1, vaa ] ;
								grfS.DrawLine( tmpen, m_vgrfPoi[ vdm - 1 ], m_vgrfPoi[ vdm ] ) ;
							}
							vaa++ ;
						}
					}

					// 現在の時刻表示
					vpu11 = m_vgrCuSiz.Width / 10.0f * ( vewgrf_int[40] + 1 ) ;
					grfS.FillRectangle( gbrush, 8.0f, m_NgcVCuUp, vpu11,
										m_vgrfCliS.Height - m_NgcVCuUp );
					grfS.DrawString(
						mainWind.Doc_TimDob( vukf - 1, m_vgrTimIn*(vukf-1), 
											m_vgrfTimB, 0 ),
										m_vgrfCurF,
										brush,
										8.0f + m_vgrCuSiz.Width / 20,
										vupow );
					grfS.Dispose() ;

					// When the edge wasn't reached this tick, the new sample is flushed right away
					// and the buffer start moves to it.
					if( vfg == 0 ) {
						vdm = (int)( vukf - vewgrf_long[3] ) * vn2 ;
						// データを送る
						for( int i = 0; i < vdm; i++ ) {
							mainWind.SetDocm_wridb( i , mainWind.GetDocm_readdb( i ) );
						}
						mainWind.FWritd( 1, 0, 0, vdm, vewgrf_long[3]*vn2 );
						vewgrf_long[3] = vukf ;
					}


					// Every 20th sample makes the extra FWritd(0, ...) call used after full
					// flushes.
					if( vukf % 20 == 19 ) {
						mainWind.FWritd( 0, 0, 0, 0, 0 );
					}
				}


				// Bits 0x3000 select real-set code 3; otherwise flag 107 is cleared.
				if( (vewgrf_int[1] & 0x3000) != 0 ) {
					mainWind.main_setRealSet( 3 );
				} else {	// 新規データ取得をもう一度行わせる動作
					mainWind.main_Setsffg( 107, 0 ) ;
				}
			}
			catch( System.Exception etre77 ) {
				// タイマーが重ならない
				timer1.Enabled	= false	;
				MessageBox.Show( "Error2002:RealTime " + etre77.Message );

			}

		}
		// マークジャンプの動作
		private void gramjpItem_Click(object sender, System.EventArgs e)
		{
			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				// Mark jump: a result of 0 or more is the mark's sample, which becomes the new
				// start and is passed to linked windows.
				long	vdy11 = mainWind.DocMaTiJamp( 3 ) ;

				// ジャンプ先が見つかった場合
				if( vdy11 >= 0 ) {
					// リンク先の位置指定
					int	vkwm = ( vewgrf_int[5] & 0xf00000 ) >> 20 ;
					if( vkwm > 0 ) {
						mainWind.SetDoc_Dlong( 21, vdy11 ) ;
						mainWind.main_setEndSet( vkwm+10, true, 0 ) ;
					}
					vewgrf_long[0] = vdy11 ;

					m_vgrfinif = 1;
					VGraf_CalmxLi( grfxBm, 0 ) ;
					Invalidate();
				}
			}
		}

		// 複数記録への移動の動作
		private void graMuJReJMenuI_Click(object sender, System.EventArgs e)
		{
			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				// Record jump: the same as a mark jump but searched with mode 1.
				long	vdy11 = mainWind.DocMaTiJamp( 1 ) ;

				// 記録ジャンプが見つかった場合
				if( vdy11 >= 0 ) {
					// リンク先の位置指定
					int	vkwm = ( vewgrf_int[5] & 0xf00000 ) >> 20 ;
					if( vkwm > 0 ) {
						mainWind.SetDoc_Dlong( 21, vdy11 ) ;
						mainWind.main_setEndSet( vkwm+10, true, 0 ) ;
					}
					vewgrf_long[0] = vdy11 ;

					m_vgrfinif = 1; 
					VGraf_CalmxLi( grfxBm, 0 ) ;
					Invalidate();
				}
			}
		}

		// 表示条件の変更
		private void gradchItem_Click(object sender, System.EventArgs e)
		{
			// Opens the conditions dialog only when no other dialog is marked open.
			if( mainWind.main_Getsffg( 120 ) == 0 ) {
				ngrcondition( 0 );
			}
		}


		// コンテキストメニューの動作


		private void contextMenuStrip1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Three items are always hidden; the rest hide while a dialog is open, during scroll
			// display and while recording.
			ngrconmenI4.Visible = false ;
			ngrconmenI15.Visible = false ;
			ngrconmenI13.Visible = false ;

			if( mainWind.main_Getsffg( 120 ) != 0 || m_NgcVScrF == 1 ||
				m_vgrfReal != 0 ) {
				ngrconmenI2.Visible	= false ;
				ngrconmenI3.Visible	= false ;
				ngrconmenI5.Visible	= false ;
				ngrconmenI7.Visible	= false ;
				toolStripSeparator1.Visible = false ;
			} else {
				ngrconmenI2.Visible	= true ;
				ngrconmenI3.Visible	= true ;
				ngrconmenI5.Visible	= true ;
				ngrconmenI7.Visible	= true ;
				toolStripSeparator1.Visible = true ;
			}
		}

		// 表示の条件を変える
		// ifg == 0:メニューから, == 1:再描画要求から
		private void ngrcondition( int ifg )
		{
			// Fills the dialog with ints 0-7, the font, the start time read from the data, samples
			// per screen and strings 3-7, and applies the result only when it returns OK and its
			// status is 0.
			try {
				DispNGRCon	vjcr = new DispNGRCon( mainWind, 1, m_vgrfitem ,
												vewgrf_long[0] ) ;
				for( int i = 0; i < 8; i++ ) {
					vjcr.SetdisngrInt( i, vewgrf_int[i] ) ;
				}
				vjcr.SetdisngrStr( 0, vewgrf_stri[0] ) ;
				mainWind.FReadd( 1, 0, vewgrf_long[0]*mainWind.GetDocm_Hint( 3 ), 1, 0 ) ;
				vjcr.SetdisngrStr( 1, mainWind.Doc_TimDob( vewgrf_long[0],
														mainWind.GetDocm_readdb( 0 ),
														m_vgrfTimB, 0 ) );
				vjcr.SetdisngrStr( 2, vewgrf_long[1].ToString() ) ;
				for( int i = 3; i < 8; i++ ) {
					vjcr.SetdisngrStr( i, vewgrf_stri[i] );
				}
				vjcr.DNGDispSet() ;

				if( vjcr.ShowDialog(  ) == DialogResult.OK ) {
					if(  vjcr.GetdisngrDat( -1 ) == 0 ) {
						for( int i = 0; i < 8; i++ ) {
							vewgrf_int[i] = vjcr.GetdisngrDat( i ) ;
						}
						for( int i = 0; i < 8; i++ ) {
							vewgrf_stri[i] = vjcr.GetdisngrStr( i ) ;
						}
						grf_initset() ;

						m_vgrfinif = 2 ;
						// From Paint (ifg 1) only the settings and level are set and Paint
						// redraws; from the menu the redraw happens here.
						if( ifg == 0 ) {
							VGraf_CalmxLi( grfxBm, 0 ) ;
							Invalidate();
						}
					}
				}
				vjcr.Dispose() ;
			}
			catch( System.Exception vuuir ) {
				MessageBox.Show( "Error2003: " + vuuir.Message ) ;
			}
		}

		private void ngrconmenI2_Click(object sender, System.EventArgs e)
		{
			ngrcondition( 0 ) ;
		}

		// チャンネルごとの表示条件
		private void ngrconmenI5_Click(object sender, System.EventArgs e)
		{
			try {
				// Opens the per-channel range dialog and redraws when it returns OK with status 0.
				DispAmpSet	vjse = new DispAmpSet( mainWind, vewgrf_stri[5], 11, m_vgrfitem ) ;
				vjse.DispAmSetI() ;
				vjse.ShowDialog() ;
				if( vjse.DialogResult == DialogResult.OK
					&& vjse.GetdisamsDat( -1 ) == 0 ) {
					m_vgrfinif = 2 ;
					VGraf_CalmxLi( grfxBm, 0 ) ;
					this.Invalidate();
				}
				vjse.Dispose() ;
			}
			catch( System.Exception hjeg ) {
				MessageBox.Show( "Error2004: " + hjeg.Message ) ;
			}

		}

		// フォントの設定
		private void ngrconmenI3_Click(object sender, System.EventArgs e)
		{
			// Only fixed-pitch fonts can be picked, since the labels are placed on fixed character
			// widths.
			fontDialog1.ScriptsOnly = true ;
			fontDialog1.AllowVerticalFonts = false ;
			fontDialog1.AllowScriptChange = false;
			fontDialog1.ShowEffects = false ;
			fontDialog1.FixedPitchOnly = true ;
			fontDialog1.Font = m_vgrfFont ;
			if( fontDialog1.ShowDialog() == DialogResult.OK ) {
				// サイズを10倍の整数で保存
				int	wuhk = (int)DocFloatAd(fontDialog1.Font.Size * 10 );
				RegistryCon.SetRegData( "DisNGL8N", "FontSize", wuhk ) ;

				vewgrf_stri[0] = fontDialog1.Font.Name ;
				RegistryCon.SetRegData( "DisNGL8N", "FontName", vewgrf_stri[0] ) ;

				// Keeps the link fields, replaces the size field and clears all other bits of
				// vewgrf_int[5].
				vewgrf_int[5] &= 0xff0000 ;
				vewgrf_int[5] += wuhk ;

				grf_initfon() ;
				m_vgrfinif = 2 ;
				VGraf_CalmxLi( grfxBm, 0 ) ;
				this.Invalidate();
			}
		}
		// 小数点をまるめる
		private double DocFloatAd( double fda )
		{
			// Adds or subtracts 0.5 so a later cast to int rounds away from zero: 2.5 gives 3 and
			// -2.5 gives -3.
			if( fda >= 0 ) {
				fda += 0.5 ;
			} else {
				fda -= 0.5 ;
			}

			return fda ;
		}

		// スクロール表示を開始
		private void ngrconmenI4_Click(object sender, System.EventArgs e)
		{
			// Scroll display can't start while printing.
			if( m_vgrfPrfg != 0 ) {
				return	;
			}

			// Needs at least a third of a screen of samples.
			long	vjje = vewgrf_long[2] - ( vewgrf_long[1] / 3 ) ;
			if( vjje < 0 ) {
				MessageBox.Show( "データが少なすぎます。" );
			} else {
				// スクロールの間隔
				int[]	vjgw	= new int[12] ;
				vjgw[0]		= 1200	;
				vjgw[1]		= 1200	;
				vjgw[2]		= 1200	;
				vjgw[3]		= 1200	;
				vjgw[4]		= 1200	;
				vjgw[5]		= 1200	;
				vjgw[6]		= 840	;
				vjgw[7]		= 590	;
				vjgw[8]		= 410	;
				vjgw[9]		= 290	;
				vjgw[10]	= 200	;
				vjgw[11]	= 200	;

				double[]	ampeg = new double[12]	;
				ampeg[0]	= 0.17 ;
				ampeg[1]	= 0.25 ;
				ampeg[2]	= 0.35 ;
				ampeg[3]	= 0.5 ;
				ampeg[4]	= 0.7 ;
				ampeg[5]	= 1.0 ;
				ampeg[6]	= 1.0 ;
				ampeg[7]	= 1.0 ;
				ampeg[8]	= 1.0 ;
				ampeg[9]	= 1.0 ;
				ampeg[10]	= 1.0 ;
				ampeg[11]	= 1.0 ;

				// スクロール速度の設定
				int vmn		= ( vewgrf_int[3] & 0xf00 ) >> 8 ;

				m_NgcVScrF	= 1		;

				timer1.Interval	= vjgw[vmn] ;

				timer1.Start();

				m_NgcVScPo = (long)(vewgrf_long[1] * ampeg[vmn] ) ;

				Graphics	grf = this.CreateGraphics() ;
				FfCurDiScSt( grf ) ;
				grf.Dispose();
			}

		}

		private void ngrconmenI15_Click(object sender, System.EventArgs e)
		{
		}
		// リンク設定のメニューを開始
		private void ngrconmenI13_Click(object sender, System.EventArgs e)
		{
			SetgrfLinkMoto( 1 ) ;
		}

		// リンク元記録させる
		private void SetgrfLinkMoto( int irbn )
		{
			// Clears the link-target bits 16-19 and any bits above 23, and sets source number 1
			// when irbn is 1.
			vewgrf_int[5] &= 0xF0FFFF ;
			if( irbn == 1 ) {
				vewgrf_int[5] = vewgrf_int[5] | 0x100000 ;
			}
			grf_textset() ;

			// Document long 20 holds the pending link request that the next click in another graph
			// window picks up.
			mainWind.SetDoc_Dlong( 20, irbn ) ;
		}

		// マークの設定/削除の切り替え
		private void ngrconmenI7_Click(object sender, System.EventArgs e)
		{
			// Toggles mark-edit mode between 0 and 2 and the check mark.
			if( ngrconmenI7.Checked ) {
				ngrconmenI7.Checked = false ;
				vewgrf_int[7] = 0 ;
			} else {
				ngrconmenI7.Checked = true ;
				vewgrf_int[7] = 2 ;
			}
		}



		//#################### 印刷メニュー ###############
		// 印刷
		private void menuFPrit_Click(object sender, System.EventArgs e)
		{
			// Uses this window's page settings and the printer settings shared through the main
			// window.
			printDocument1.DefaultPageSettings = pPrintSet ;
			printDocument1.PrinterSettings = mainWind.maiprnset ;

			printDialog1.Document = printDocument1 ;
			printDialog1.PrinterSettings = mainWind.maiprnset ;
			DialogResult result = printDialog1.ShowDialog() ;

			if ( result == DialogResult.OK ) {
				printDocument1.DocumentName = Text ;
				// Colour printing follows what the selected printer supports.
				if( printDocument1.PrinterSettings.SupportsColor == true ) {
					printDocument1.DefaultPageSettings.Color = true;
				} else {
					printDocument1.DefaultPageSettings.Color = false;
				}

				printDocument1.Print() ;
			}
			printDialog1.Dispose();
		}
		//
		// ページ設定
		//
		private void menuF1Prin_Click(object sender, System.EventArgs e)
		{
			try {
				// Shows the current margins in the dialog; on OK the margins are converted by
				// DocMargToMiri and the page and printer settings are kept.
				pageSetupDialog1.PageSettings = pPrintSet ;
				pageSetupDialog1.PageSettings.Margins = grfmarg ;

				pageSetupDialog1.PrinterSettings = mainWind.maiprnset ;

				//ページ設定ダイアログボックスを表示する
				if (pageSetupDialog1.ShowDialog() == DialogResult.OK) {
					grfmarg = mainWind.DocMargToMiri(
							pageSetupDialog1.PageSettings.Margins ) ;

					mainWind.maiprnset = pageSetupDialog1.PrinterSettings ;
					pPrintSet = pageSetupDialog1.PageSettings ;
				}
			}
			catch(Exception vgheu) {
				MessageBox.Show( "Error2005: " + vgheu.Message ) ;
			}
		}
		//
		// 印刷プレビュー
		//
		private void menuFPriPreI_Click(object sender, System.EventArgs e)
		{
			PrintPreviewDialog printPrevD1 = new PrintPreviewDialog();

			// The preview uses the same settings as printing.
			printDocument1.DefaultPageSettings = pPrintSet ;
			printDocument1.PrinterSettings = mainWind.maiprnset ;

			printPrevD1.Document = printDocument1;
			printPrevD1.ShowDialog();

			// Sets full-layout level and repaints after the preview closes.
			m_vgrfinif = 2 ;
			Invalidate();
		}


		// 印刷のページ描画

		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Graphics grfPf = e.Graphics;

			// The title is drawn at the page's top-left margin; margins are divided by 2.54 before
			// use as page coordinates.
			Font	vfnt		= new Font( "ＭＳ ゴシック", 9.8F ) ;

			// 余白の位置にタイトルを描く
			grfPf.DrawString(Text, vfnt, brush,
									grfmarg.Left / 2.54f + 20,
									grfmarg.Top  / 2.54f );
			
	 
			// Moves the origin below the title so the graph is drawn with the same layout code as
			// the screen.
			grfPf.TranslateTransform(grfmarg.Left  / 2.54f,
				grfmarg.Top  / 2.54f + 18);


			m_vgrfinif = 2 ;

			// Layout and drawing run on the page surface; m_vgrfPrfg stops the clear, and the
			// frame is the window size minus the scroll bar.
			VGraf_CalmxLi( grfPf, 0 )			;
			FfCurDi( grfPf )					;
			// 枠を描く
			grfPf.DrawRectangle( pen, 0 , 0 ,
									m_vgrfCliS.Width - vScrollBar1.Width ,
										m_vgrfCliS.Height );

			// グラフ領域の下端の線
			grfPf.DrawLine( pen, 0, m_NgcVCuUp,
				m_vgrfCliS.Width - vScrollBar1.Width, m_NgcVCuUp );


			//グラフィックスを元に戻します。
			grfPf.ResetTransform();


			vfnt.Dispose() ;

			
		}

		// 印刷の開始時
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Set before the first page so GRGetScl doesn't clear the page.
			m_vgrfPrfg = 1 ;

		}

		// 印刷の終了時
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Restores screen mode only when no command is pending in flag 116.
			if( mainWind.main_Getsffg( 116 ) == 0 ) {
				m_vgrfPrfg = 0 ;

				Invalidate();
			}
		}

	}
}
