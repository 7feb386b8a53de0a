/*
 * Builds a text report of channel readings at a start record and an end record, shows it in a
 * multiline text box, and saves it as a tab- or comma-separated file. The constructor copies
 * settings from the parent window into local int and string slots and resolves the start point,
 * end point and channel count. The first Paint calls ViIms_Draw, which uses ViIms_DrawSub to map
 * channel slots to data indices, reads records through the parent and formats the header and value
 * rows. The extraction dialog, the font dialog, the csv check box and form closing each copy the
 * slots back to the parent with SetDoc_Dint/SetDoc_Dstr and DocdispWrit.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace LT_8N1
{
	/// <summary>
	/// ViewMatSp の概要の説明です。
	/// </summary>
	public class ViewMatSp : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Parent window that supplies record reads, stored settings and the shared flags read by
		/// main_Getsffg and set by main_Setsffg.
		/// </summary>
		private LT_8N1Parent mainWind;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripSeparator menuItem5;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ToolStripMenuItem disimsmenI03;
		private System.Windows.Forms.TextBox textboxtexB1;
		private System.Windows.Forms.Button covtxtbut1;
		private System.Windows.Forms.CheckBox textboxBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button textboxbut2;

		/// <summary>
		/// Only Landscape is used here, kept as bit 0x8000 of vewims_int[4].
		/// </summary>
		System.Drawing.Printing.PageSettings pPrintSet = new System.Drawing.Printing.PageSettings() ;
		System.Drawing.Printing.PrinterSettings prnset = new System.Drawing.Printing.PrinterSettings() ;

		private System.Drawing.Font m_vimsFont;
		/// <summary>
		/// Slots 1..m_vimMaxch hold a channel's data index, or -1 if none. The same slot plus 0x400
		/// holds packed info, and its 0x30000 bits choose how the value is formatted.
		/// </summary>
		private int[] vewims_iod = new int[2112] ;
		/// <summary>
		/// Slots 0–14 mirror the parent's settings and 20–21 are scratch for defaults. Slot 0 holds
		/// the point mode in its low nibble and flags 0x10 difference, 0x20 maximum, 0x40 minimum
		/// and 0x1000 csv. Slot 1 is font size in tenths of a point, and slots 10–13 are window
		/// top, left, width and height.
		/// </summary>
		private int[] vewims_int = new int[24] ;
		/// <summary>
		/// Slots 0 and 1 are the start and end point strings, 2 selects channels, 3 is the font
		/// name, and 5–8 are scratch for defaults.
		/// </summary>
		private string[] vewims_stri = new string[10] ;
		/// <summary>
		/// Slot i first holds the start value and slot i+0x400 the end value; a max/min pass later
		/// overwrites them with the running maximum and minimum.
		/// </summary>
		private double[] vewims_doub = new Double[1024 * 2] ;
		/// <summary>
		/// vewims_stda collects the header lines and vewims_stdb the value rows; the text box shows
		/// them joined.
		/// </summary>
		private StringBuilder vewims_stda = new StringBuilder();
		private StringBuilder vewims_stdb = new StringBuilder();

		private int m_vimsitem;
		private int m_vimsicun;
		/// <summary>
		/// Stays -1 until settings change; Paint draws only while it is -1, and the check box
		/// redraws only once it is 0 or more.
		/// </summary>
		private int m_vimsinif = -1;
		/// <summary>
		/// When nonzero, Paint does not draw, and ViIms_Draw drops TopMost and waits on a shared
		/// flag before reading.
		/// </summary>
		private int m_vimsReal;
		private int m_vimMaxch;
		/// <summary>
		/// 1 until the first VisibleChanged restores the position, then 2 so later visibility
		/// changes save the geometry.
		/// </summary>
		private int m_vimsiflg;
		private int m_vimsdano;

		/// <summary>
		/// Record numbers of the start and end points; a negative value leaves that row out.
		/// </summary>
		private Int64 m_vimslstp;
		private Int64 m_vimslenp;

		string savtxname ;

		private string m_vimsmojt;
		private string m_vimsmovo;

		/// <summary>
		/// InitializeComponent must run first, because Msp_initfon sets the text box font and the
		/// check box is set at the end.
		/// </summary>
		public ViewMatSp(LT_8N1Parent mainWin,int item,int icun,int irel)
		{
			InitializeComponent();

			mainWind = mainWin ;
			m_vimsitem = item ;
			m_vimsicun = icun ;
			m_vimsReal = irel ;
			m_vimsiflg = 1 ;
			int i ;
			for( i=0 ; i<15 ; i++ ){
				vewims_int[i] = mainWind.GetDoc_Dint(i) ;
			}
			for( i=0 ; i<4 ; i++ ){
				vewims_stri[i] = mainWind.GetDoc_Dstr(i) ;
			}
			if( vewims_int[4] == 0x8000 ){
				pPrintSet.Landscape = true ;
			}
			//---------------------------------------------------------------------

			Msp_initfon();

			m_vimMaxch = mainWind.DocSetInMaCh( vewims_stri[2] );
			m_vimsdano = mainWind.main_GetMindnu();

			m_vimsmojt = "{0:F3}" ;
			m_vimsmovo = "{0:F3}" ;

			// The low four bits of slot 0 are passed as the mode for resolving both point strings.
			i = vewims_int[0] & 0x0f ;

			m_vimslstp = mainWind.DocGetDisPoi( vewims_stri[0],i,0) ;
			m_vimslenp = mainWind.DocGetDisPoi( vewims_stri[1],i,0) ;

			// Setting Checked raises CheckedChanged, but m_vimsinif is still -1, so nothing is
			// redrawn or written back.
			textboxBox1.Checked = false ;
			if( (vewims_int[0] & 0x1000) != 0 ) {
				textboxBox1.Checked = true ;
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.disimsmenI03 = new System.Windows.Forms.ToolStripMenuItem();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.textboxtexB1 = new System.Windows.Forms.TextBox();
			this.covtxtbut1 = new System.Windows.Forms.Button();
			this.textboxBox1 = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textboxbut2 = new System.Windows.Forms.Button();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem5,
            this.disimsmenI03});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(142, 32);
			this.contextMenuStrip1.Layout += new System.Windows.Forms.LayoutEventHandler(this.contextMenuStrip1_Layout);
			// 
			// menuItem5
			// 
			this.menuItem5.Name = "menuItem5";
			this.menuItem5.Size = new System.Drawing.Size(138, 6);
			// 
			// disimsmenI03
			// 
			this.disimsmenI03.Name = "disimsmenI03";
			this.disimsmenI03.Size = new System.Drawing.Size(141, 22);
			this.disimsmenI03.Text = "フォントの設定";
			this.disimsmenI03.Click += new System.EventHandler(this.disimsmenI03_Click);
			// 
			// textboxtexB1
			// 
			this.textboxtexB1.Location = new System.Drawing.Point(12, 12);
			this.textboxtexB1.MaxLength = 327670;
			this.textboxtexB1.Multiline = true;
			this.textboxtexB1.Name = "textboxtexB1";
			this.textboxtexB1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textboxtexB1.Size = new System.Drawing.Size(496, 266);
			this.textboxtexB1.TabIndex = 2;
			this.textboxtexB1.WordWrap = false;
			// 
			// covtxtbut1
			// 
			this.covtxtbut1.BackColor = System.Drawing.SystemColors.Control;
			this.covtxtbut1.Location = new System.Drawing.Point(353, 284);
			this.covtxtbut1.Name = "covtxtbut1";
			this.covtxtbut1.Size = new System.Drawing.Size(155, 23);
			this.covtxtbut1.TabIndex = 59;
			this.covtxtbut1.Text = "ファイル作成";
			this.covtxtbut1.UseVisualStyleBackColor = false;
			this.covtxtbut1.Click += new System.EventHandler(this.covtxtbut1_Click);
			// 
			// textboxBox1
			// 
			this.textboxBox1.AutoSize = true;
			this.textboxBox1.Location = new System.Drawing.Point(281, 288);
			this.textboxBox1.Name = "textboxBox1";
			this.textboxBox1.Size = new System.Drawing.Size(42, 16);
			this.textboxBox1.TabIndex = 60;
			this.textboxBox1.Text = "csv";
			this.textboxBox1.UseVisualStyleBackColor = true;
			this.textboxBox1.CheckedChanged += new System.EventHandler(this.textboxBox1_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(203, 289);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(63, 12);
			this.label1.TabIndex = 61;
			this.label1.Text = "ファイル形式";
			// 
			// textboxbut2
			// 
			this.textboxbut2.Location = new System.Drawing.Point(12, 284);
			this.textboxbut2.Name = "textboxbut2";
			this.textboxbut2.Size = new System.Drawing.Size(91, 23);
			this.textboxbut2.TabIndex = 62;
			this.textboxbut2.Text = "抽出条件";
			this.textboxbut2.UseVisualStyleBackColor = true;
			this.textboxbut2.Click += new System.EventHandler(this.textboxbut2_Click);
			// 
			// ViewMatSp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(520, 316);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.textboxbut2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textboxtexB1);
			this.Controls.Add(this.textboxBox1);
			this.Controls.Add(this.covtxtbut1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "ViewMatSp";
			this.Text = "　テキストボックス";
			this.TopMost = true;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ViewMatSp_FormClosing);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.ViewMatSp_Paint);
			this.VisibleChanged += new System.EventHandler(this.ViewMatSp_VisibleChanged);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Saves window state as 0 normal, 1 minimized or 2 maximized. It clears bit 0x1000 of slot
		/// 0 and sets it again from the check box, then writes slots 0–14 and strings 0–3 back to
		/// the parent.
		/// </summary>
		private void ViewMatSp_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			vewims_int[14] = 0;
			if( WindowState == FormWindowState.Maximized ){
				vewims_int[14] = 2;
			}
			if( WindowState == FormWindowState.Minimized ){
				vewims_int[14] = 1;
			}
			vewims_int[4] = 0 ;
			if( pPrintSet.Landscape ){
				vewims_int[4] = 0x8000 ;
			}
			vewims_int[0] &= 0xfff ;
			if( textboxBox1.Checked ){
				vewims_int[0] |= 0x1000 ;
			}
			int i ;
			for( i=0 ; i<15 ; i++ ){
				mainWind.SetDoc_Dint(i, vewims_int[i]);
			}
			for( i=0 ; i<4 ; i++ ){
				mainWind.SetDoc_Dstr(i, vewims_stri[i]);
			}
			mainWind.DocdispWrit(m_vimsitem, 1, 4);
		}

		/// <summary>
		/// Draws the report on the first Paint only when not in real-time mode. It then resets the
		/// shared flags; flag value 5 switches off real-time mode.
		/// </summary>
		private void ViewMatSp_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if( m_vimsReal == 0 && m_vimsinif == -1 ){
				ViIms_Draw() ;
			}
			if( mainWind.main_Getsffg(120)==0 || m_vimsReal != 0 ){
				int a = mainWind.main_Getsffg(0x74);
				int b = mainWind.main_Getsffg(m_vimsicun);
				if( a > 0 ){
					mainWind.main_Setsffg(0x74, 0) ;
					m_vimsinif = 0 ;
				}
				if( b != 1 && a == 0 ){
					mainWind.main_Setsffg(m_vimsicun , 0) ;
					if( b == 5 ){
						m_vimsReal = 0 ;
					}
					m_vimsinif = 0 ;
				}
			}
		}

		/// <summary>
		/// Clears both halves of vewims_iod, then fills each channel slot with the next candidate
		/// index for which DocGetKobisI returns nonzero. snum carries over between slots, so a
		/// candidate is never reused. A negative result leaves the slot at -1, and after 1000
		/// candidates the method returns, leaving the remaining slots at -1.
		/// </summary>
		private void ViIms_DrawSub()
		{
			int i, j ;
			int m2,m3;
			int cnukis = 0 ;
			int snum = 0 ;
			for(i=0;i<0x400;i++){
				vewims_iod[i] = -1 ;
			}
			for(i=0x400;i<0x800;i++){
				vewims_iod[i] = 0 ;
			}
			for( i=1 ; i<=m_vimMaxch ; i++ ){
				j = 0 ;
				while( j == 0 ){
					cnukis = mainWind.DocSetIndIn(vewims_stri[2], snum, 1);
					j = mainWind.DocGetKobisI(cnukis);
					snum++ ;
					if( snum > 1000 ){
						return ;
					}
				}
				if( j > 0 ){
					vewims_iod[i] = cnukis ;
					m2 = mainWind.GetKisuNum(cnukis);
					m3 = mainWind.GetTempVolt(cnukis,1);
					// Packs two values; for example m2=5 and m3=2 give 0x20005, whose 0x30000 bits
					// (0x20000) select plain numeric formatting.
					vewims_iod[i+0x400] = m2 + (m3 << 16);
				}
			}
		}

		private void ViIms_Draw()
		{
			int cnukis, i ;
			Int64 m5 ;
			TimeSpan ts;
			DateTime dt;

			double fda;
			// Records are dano values long, so record n starts at n*dano.
			int dano = mainWind.GetDocm_Hint(3);
			int dp;
			int sw;

			ViIms_DrawSub();

			vewims_stda.Length = 0 ;
			if( m_vimsReal != 0 ){
				TopMost = false;
				isffg_check();
			}
			if( m_vimslstp >=0 ){
				// Value 0 of a record is elapsed time multiplied by 10000 to make TimeSpan ticks;
				// for example 1500 becomes 15,000,000 ticks, 1.5 s after the start time.
				mainWind.FReadd(1, 0, m_vimslstp * dano, 1, 0);
				m5 = (Int64)mainWind.GetDocm_readdb(0)*(Int64)10000;
				ts = new System.TimeSpan(m5);
				dt = mainWind.main_GetStartDaTi().Add(ts);
				vewims_stda.Append( "DateTime  :" + GetCsvTabS() + "Start:" + GetCsvTabS());
				vewims_stda.Append(
				 dt.ToShortDateString() + GetCsvTabS() +
				 dt.ToLongTimeString() + GetCsvTabS() +
				 m_vimslstp.ToString() + GetCsvTabS() );
			}
			if( m_vimslenp >=0 ){
				mainWind.FReadd(1, 0, m_vimslenp * dano, 1, 0);
				m5 = (Int64)mainWind.GetDocm_readdb(0)*(Int64)10000;
				ts = new System.TimeSpan(m5);
				dt = mainWind.main_GetStartDaTi().Add(ts);
				vewims_stda.Append(
				"End  :" + GetCsvTabS() +
				dt.ToShortDateString() + GetCsvTabS() +
				dt.ToLongTimeString() + GetCsvTabS() +
				m_vimslenp.ToString()
				);
			}
			vewims_stda.Append("\r\n");
			vewims_stda.Append( "Channel   :" + GetCsvTabS());
			for(i=1;i<=m_vimMaxch;i++){
				if( vewims_iod[i] >= 0 ){
					vewims_stda.Append( Doc_strUni(mainWind.ChconvtSt(vewims_iod[i]),6) + "ch" + GetCsvTabS());
				}
			}
			//--------------------------------------------------------------
			vewims_stdb.Length = 0 ;
			vewims_stdb.Append("\r\nStartData :"+ GetCsvTabS());
			if( m_vimslstp >=0 ){
				mainWind.FReadd(1, 0, m_vimslstp*dano, dano, 0);
				for(i=1 ; i<=m_vimMaxch ; i++){
					cnukis = vewims_iod[i] ;
					if( cnukis >= 0 ){
						// The channel's value is read at offset cnukis + 1 - m_vimsdano inside the
						// record just loaded.
						fda = mainWind.GetDocm_readdb(cnukis + 1 - m_vimsdano) ;
						vewims_doub[i] = fda ;
						// 0x10000 channels may print Open or Short, 0x20000 channels print the
						// number, and any other kind prints eight spaces to keep columns aligned.
						dp = vewims_iod[i+0x400] & 0x30000 ;
						if( dp == 0x10000 ){
							vewims_stdb.Append(VitxDoTDiOpSh(fda,8,m_vimsmojt));
						} else if( dp == 0x20000 ){
							vewims_stdb.Append(Doc_DoublTDi(fda,8,m_vimsmovo));
						} else {
							vewims_stdb.Append("        ") ;
						}
					} else {
						vewims_stdb.Append("        ");
					}
					vewims_stdb.Append(GetCsvTabS());
				}
			}
			vewims_stdb.Append("\r\nEnd  Data :" + GetCsvTabS());
			if( m_vimslenp >=0 ){
				mainWind.FReadd(1, 0, m_vimslenp*dano, dano, 0);
				for(i=1 ; i<=m_vimMaxch ; i++){
					cnukis = vewims_iod[i] ;
					if( cnukis >= 0 ){
						fda = mainWind.GetDocm_readdb(cnukis + 1 - m_vimsdano) ;
						vewims_doub[i+0x400] = fda ;
						dp = vewims_iod[i+0x400] & 0x30000 ;
						if( dp == 0x10000 ){
							vewims_stdb.Append(VitxDoTDiOpSh(fda,8,m_vimsmojt));
						} else if(dp == 0x20000 ){
							vewims_stdb.Append(Doc_DoublTDi(fda,8,m_vimsmovo));
						} else {
							vewims_stdb.Append("        ") ;
						}
					} else {
						vewims_stdb.Append("        ");
					}
					vewims_stdb.Append(GetCsvTabS());
				}
			}
			//-------------------------------------------------------------1
			if( m_vimslstp >=0 && m_vimslenp >=0){
				//----------------------------------------------------------
				if( (vewims_int[0] & 0x10) != 0 ){
					vewims_stdb.Append("\r\nDifference:" + GetCsvTabS());
					for(i=1 ; i<=m_vimMaxch ; i++){
						cnukis = vewims_iod[i] ;
						if( cnukis >= 0 ){
							dp = vewims_iod[i + 0x400] & 0x30000 ;
							if( dp == 0x10000 ){
								// For 0x10000 channels, a difference is printed only when both
								// values are below 10000, so Open or Short readings give "none".
								if( vewims_doub[i]<10000.0 && vewims_doub[i + 0x400]<10000.0 ){
									vewims_stdb.Append(VitxDoTDiOpSh( vewims_doub[i]-vewims_doub[i + 0x400],8,m_vimsmojt));
								} else {
									vewims_stdb.Append("    none");
								}
							} else {
								vewims_stdb.Append(Doc_DoublTDi(vewims_doub[i]-vewims_doub[i + 0x400],8,m_vimsmovo));
							}
						} else {
							vewims_stdb.Append("    none");
						}
						vewims_stdb.Append(GetCsvTabS());
					}
				}
				//----------------------------------------------------------
				if( (vewims_int[0] & (0x20 | 0x40)) != 0 ){
					doc_ofmminiset();
					for( m5 = (Int64)m_vimslstp ; m5 <= (Int64)m_vimslenp ; m5++ ){
						mainWind.FReadd(1, 0, m5 * dano, dano, 0);

						for(i=1 ; i<=m_vimMaxch ; i++){
							cnukis = vewims_iod[i] ;
							if( cnukis >= 0 ){
								dp = vewims_iod[i + 0x400] & 0x30000 ;
								fda = mainWind.GetDocm_readdb(cnukis + 1 - m_vimsdano);
								if( dp == 0x10000 ){
									if( fda<10000.0 && fda> -1000.0 ){
										doc_ofmxmi1ds(i,fda);
									}
								} else {
									doc_ofmxmi1ds(i,fda);
								}
							}
						}
					}
				}
				//--------------------------------------------------------------
				if( (vewims_int[0] & 0x20) != 0 ){
					vewims_stdb.Append("\r\nMaximum   :" + GetCsvTabS());
					for(i=1 ; i<=m_vimMaxch ; i++){
						cnukis = vewims_iod[i] ;
						if( cnukis >= 0 ){
							dp = vewims_iod[i + 0x400] & 0x30000 ;
							if( dp == 0x10000 ){
								// A 0x10000 channel with no value in range keeps double.MinValue
								// and prints "none".
								if( vewims_doub[i]<10000.0  && vewims_doub[i]> -1000.0 ){
									vewims_stdb.Append(VitxDoTDiOpSh( vewims_doub[i],8,m_vimsmojt));
								} else {
									vewims_stdb.Append("    none");
								}
							} else {
								vewims_stdb.Append(Doc_DoublTDi(vewims_doub[i],8,m_vimsmovo));
							}
						} else {
							vewims_stdb.Append("    none");
						}
						vewims_stdb.Append(GetCsvTabS());
					}
				}
				//----------------------------------------------------------------
				if( (vewims_int[0] & 0x40) != 0 ){
					vewims_stdb.Append("\r\nMinimum   :" + GetCsvTabS());
					for(i=1 ; i<=m_vimMaxch ; i++){
						cnukis = vewims_iod[i] ;
						if( cnukis >= 0 ){
							sw = i + 0x400 ;
							dp = vewims_iod[sw] & 0x30000 ;
							if( dp == 0x10000 ){
								// A 0x10000 channel with no value in range keeps double.MaxValue
								// and prints "none".
								if( vewims_doub[sw]<10000.0 ){
									vewims_stdb.Append(VitxDoTDiOpSh(vewims_doub[sw],8,m_vimsmojt));
								} else {
									vewims_stdb.Append("    none");
								}
							} else {
								vewims_stdb.Append(Doc_DoublTDi(vewims_doub[sw],8,m_vimsmovo));
							}
						} else {
							vewims_stdb.Append("    none");
						}
						vewims_stdb.Append(GetCsvTabS());
					}
				}
			}
			//--------------------------------------------------------------
			mainWind.main_Setsffg(108, 0);
			// Restores TopMost, which was dropped at the start of a real-time draw.
			if( m_vimsReal != 0 ){
				TopMost = true;
				mainWind.SetStopTopM() ;
			}
			textboxtexB1.Text = vewims_stda.ToString()+vewims_stdb.ToString() ;
		}

		/// <summary>
		/// Busy-waits up to 150000*100 ticks (1.5 s), stopping early when flag 107 reads 0. It then
		/// sets flag 108 to 1, which ViIms_Draw clears when it finishes.
		/// </summary>
		private void isffg_check()
		{
			if( m_vimsReal == 0 ){
				return ;
			}
			DateTime t1 = DateTime.Now;
			TimeSpan ts = new System.TimeSpan(150000*100);
			DateTime t2 = t1.Add(ts);

			while( t1 < t2 ){
				t1 = System.DateTime.Now;
				if( mainWind.main_Getsffg(107)==0 ){
					break ;
				}
			}
			mainWind.main_Setsffg(108, 1);
		}

		/// <summary>
		/// Seeds the lower half with the smallest double and the upper half with the largest, so
		/// the first value replaces both.
		/// </summary>
		private void doc_ofmminiset()
		{
			int i ;
			for(i=0;i<0x400;i++){
				vewims_doub[i] = double.MinValue ;
			}
			for(i=0x400;i<0x800;i++){
				vewims_doub[i] = double.MaxValue ;
			}
		}

		/// <summary>
		/// Keeps the running maximum at chcu and the minimum at chcu+0x400; for example, values 3,
		/// 7, 5 leave max 7 and min 3.
		/// </summary>
		public void doc_ofmxmi1ds(int chcu,double dda)
		{
			vewims_doub[chcu] = (dda > vewims_doub[chcu]) ? dda : vewims_doub[chcu];
			chcu += 0x400;
			vewims_doub[chcu] = (dda < vewims_doub[chcu]) ? dda : vewims_doub[chcu];
		}

		/// <summary>
		/// The column separator follows the csv check box: a comma when checked, otherwise a tab.
		/// </summary>
		private string GetCsvTabS()
			{
			if( textboxBox1.Checked ){
				return "," ;
			}
			return "\t" ;
		}
		
		//--------------------
		private string Doc_strUni( string sw, int un )
		{
			if( sw == null ) {
				return "" ;
			}
			int dmm = sw.Length;
			if( un < dmm ){
				return sw.Remove( un, dmm - un );
			} else if( un > dmm ){
				return sw.PadLeft(un);
			}
			return sw;
		}

		/// <summary>
		/// Formats the value, then keeps the rightmost un characters or pads on the left. With
		/// "{0:F3}" and width 8, 123456.789 becomes "3456.789" and -1.5 becomes "  -1.500".
		/// </summary>
		private string Doc_DoublTDi(double dw,int un, string sfr)
		{
			string sa = string.Format(sfr,dw);
			int sl = sa.Length ;
			if( sl > un ){
				return sa.Remove(0,sl - un);
			} else if( sl < un ){
				for(int i=0 ; i < (un-sl) ; i++){
					sa = sa.Insert(0," ");
				}
			}
			return sa ;
		}

		/// <summary>
		/// Values above 0x2710 (10000) and up to 0x7530 (30000) print "Open", values above that
		/// print "Short", and all others print as numbers.
		/// </summary>
		private string VitxDoTDiOpSh(double dw,int un, string sfr)
		{
			if( dw > 0x2710 ){
				if( dw > 0x7530 ){
					return Doc_strUni( "Short",un);
				} else {
					return Doc_strUni( "Open",un);
				}
			}
			return Doc_DoublTDi(dw,un,sfr);
		}
		//--------------------
		private void contextMenuStrip1_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// The font menu item and its separator are shown only while flag 120 is 0.
			if( mainWind.main_Getsffg(120) == 0) {
				disimsmenI03.Visible = true;
				menuItem5.Visible = true;
			} else {
				disimsmenI03.Visible = false;
				menuItem5.Visible = false;
			}
		}

		/// <summary>
		/// Passes slots 0–1 and strings 0–3 to the extraction dialog. On OK with status 0 it copies
		/// them back and resolves the points and channel count again. m_vimsinif becomes 2 so the
		/// check box can redraw, and ifg 0 also redraws now.
		/// </summary>
		private void disimsset(int ifg)
		{
			int i ;
			try{
				TopMost = false;
				DispStrInD imsd = new DispStrInD(mainWind,m_vimsReal,0);

				for( i=0 ; i<2 ; i++){
					imsd.SetdisimsInt(i,vewims_int[i]);
				}
				for( i=0 ; i<4 ; i++){
					imsd.SetdisimsStr(i,vewims_stri[i]);
				}
				imsd.IMSDispSet();
				if( imsd.ShowDialog() == DialogResult.OK ){
					if( imsd.GetdisimsDat(-1) == 0 ){
						for( i=0 ; i<2 ; i++){
							vewims_int[i] = imsd.GetdisimsDat(i);
						}
						for( i=0 ; i<4 ; i++){
							vewims_stri[i] = imsd.GetdisimsStr(i);
						}

						i = vewims_int[0] & 0x0f ;
						m_vimslstp = mainWind.DocGetDisPoi( vewims_stri[0],i,0) ;
						m_vimslenp = mainWind.DocGetDisPoi( vewims_stri[1],i,0) ;
						m_vimMaxch = mainWind.DocSetInMaCh( vewims_stri[2] );

						m_vimsinif = 2 ;
						if( ifg == 0 ){
							ViIms_Draw();
						}
					}
				}
				imsd.Dispose();
				TopMost = true;
			} catch(Exception e) {
				MessageBox.Show("Error2401: " + e.Message );
			}
		}
		private void textboxbut2_Click(object sender, System.EventArgs e)
		{
			disimsset(0);
		}

		private void disimsmenI03_Click(object sender, EventArgs e)
		{
			this.fontDialog1.ScriptsOnly = true;
			this.fontDialog1.AllowVerticalFonts = false;
			this.fontDialog1.AllowScriptChange = false;
			this.fontDialog1.ShowEffects = false;
			this.fontDialog1.FixedPitchOnly = true;
			this.fontDialog1.Font = this.m_vimsFont;
			if (this.fontDialog1.ShowDialog() == DialogResult.OK)
			{
				// Stores size in tenths, rounded; for example 9.75 pt gives 97.5, then 98.0, then
				// 98.
				this.vewims_int[1] = (int)this.DocFloatAd(fontDialog1.Font.Size * 10f);
				this.vewims_stri[3] = this.fontDialog1.Font.Name;
				RegistryCon.SetRegData("DisIML8N", "FontSize", this.vewims_int[1]);
				RegistryCon.SetRegData("DisIML8N", "FontName", this.vewims_stri[3]);
				// Defaults are also written only when reading default set 5 returns 0.
				if (this.mainWind.MaidispReadDef(5) == 0) {
					this.mainWind.main_SetDefint(1, this.vewims_int[1]);
					this.mainWind.main_Setdefstr(3, this.vewims_stri[3]);
					this.mainWind.MaidispWritDef(5);
				}
				int j ;
				for( j=0 ; j<15 ; j++ ){
					mainWind.SetDoc_Dint(j, vewims_int[j]);
				}
				for( j=0 ; j<4 ; j++ ){
					mainWind.SetDoc_Dstr(j, vewims_stri[j]);
				}
				mainWind.DocdispWrit(m_vimsitem, 1, 4);

				// Rebuilds the font from the saved slots before redrawing.
				this.Msp_initfon();
				this.ViIms_Draw();
			}
		}

		private void Msp_initfon()
		{
			// A font name shorter than three characters is replaced with the default name.
			if( vewims_stri[3].Length < 3) {
				vewims_stri[3] = "ＭＳ ゴシック" ;
			}
			// Size in tenths comes from the low 12 bits; values outside 30–1000 fall back to 90,
			// which is 9.0 pt.
			int mscm = vewims_int[1] & 0xfff ;
			if( mscm < 30 || mscm > 1000 ){
				mscm = 90 ;
			}
			m_vimsFont = new System.Drawing.Font( vewims_stri[3], mscm / 10.0f );
			this.textboxtexB1.Font =  m_vimsFont ;
		}

		/// <summary>
		/// Moves the value half a unit away from zero so the caller's int cast rounds; 97.5 gives
		/// 98 and -2.5 gives -3.
		/// </summary>
		private double DocFloatAd(double fda)
		{
			if( fda >= 0 ) {
			  fda += 0.5 ;
			} else {
			  fda -= 0.5 ;
			}
			return fda ;
		}

		private void covtxtbut1_Click(object sender, EventArgs e)
		{
			try{
				int n ;
				int textype = 0 ;
				string m1 = "" ;
				string strFileName = RegistryCon.GetRegData("DisIML8N","SavFiNam") ;
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();

				// The dialog starts on the csv filter when the csv flag is set, or when the
				// remembered name's last four characters are ".csv".
				if( (vewims_int[0] & 0x1000) != 0 ){
					textype = 1 ;
				}
				saveFileDialog1.FilterIndex = textype+1 ;
				if( strFileName.Length < 1 ){
					strFileName = "tempdata" ;
				} else {
					n = strFileName.LastIndexOf('.');
					if( n > 0 ){
						m1 = strFileName.Remove(0,strFileName.Length-4);
						if( m1 == ".csv" ){
							saveFileDialog1.FilterIndex = 2 ;
						}
						// Strips the remembered name's extension, so a new one can be added from
						// the chosen filter.
						strFileName = strFileName.Remove(n,strFileName.Length-n);
					}
				}
				m1 = RegistryCon.GetRegData("DisIML8N","SavDiret") ;
				if( m1.Length < 1 ){
					m1 = mainWind.main_GetMemoDire();
				}
				saveFileDialog1.InitialDirectory = m1 ;
				saveFileDialog1.Filter = "Text files (*.txt)|*.txt|" +
					"csv files (*.csv)|*.csv|" +
					"All files (*.*)|*.*" ;

				if( saveFileDialog1.FilterIndex == 2 ){
					saveFileDialog1.FileName = strFileName + ".csv";
				} else {
					saveFileDialog1.FileName = strFileName + ".txt";
				}
				// The built-in overwrite prompt is off because the code asks its own Yes/No
				// question below.
				saveFileDialog1.OverwritePrompt = false;
				savtxname = "";
				if( saveFileDialog1.ShowDialog() == DialogResult.OK ){
					DialogResult result = DialogResult.Yes;
					if( File.Exists(saveFileDialog1.FileName) ){
						result = MessageBox.Show("既存ファイルに上書きしますか？","",MessageBoxButtons.YesNo);
					}
					if( result == DialogResult.No ){
						savtxname = "";
					} else {
						savtxname = saveFileDialog1.FileName;
						// The csv flag follows the filter actually chosen, and csv saves are
						// forced to end in ".csv".
						vewims_int[0] &= 0xfff ;
						if( saveFileDialog1.FilterIndex == 2 ){
							vewims_int[0] |= 0x1000 ;
							m1 = savtxname.Remove(0,savtxname.Length-4);
							if( m1 != ".csv" ){
								n = savtxname.LastIndexOf('.');
								if( n > 0 ){
									savtxname = savtxname.Remove(n,savtxname.Length-n);
								}
								savtxname += ".csv" ;
							}
						}
						RegistryCon.SetRegData("DisIML8N","SavFiNam",savtxname);
						// The folder part of the saved name is remembered as the next starting
						// directory.
						n = savtxname.LastIndexOf(Path.DirectorySeparatorChar);
						m1 = savtxname.Remove(n,savtxname.Length-n);
						RegistryCon.SetRegData("DisIML8N","SavDiret",m1) ;
					}
				}

				saveFileDialog1.Dispose();
				// If the dialog is cancelled or the overwrite is declined, savtxname is left empty.
				if( savtxname == null || savtxname.Length < 3){
					MessageBox.Show("格納名称が適切ではありません。");
					return ;
				}
				//------------------------------------------
				FileStream myStream = new FileStream(savtxname, FileMode.Create, FileAccess.Write);
				StreamWriter myWriter = new StreamWriter(myStream);
				myWriter.Write(textboxtexB1.Text+"\r\n");
				myWriter.Close();
				myStream.Close();
			} catch(Exception e1) {
				MessageBox.Show("Error7002: " + e1.Message );
			}
		}

		private void textboxBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Acts only once m_vimsinif is 0 or more, so setting Checked in the constructor has no
			// effect. It redraws with the new separator and sets 0x1000 in the default slot when
			// checked. It then writes the settings back to the parent.
			if( m_vimsinif >= 0 ){
				ViIms_Draw();
				int i ;
				if( mainWind.MaidispReadDef(5) == 0) {
					for(i=0 ; i<2 ; i++){
						vewims_int[i+20] = mainWind.main_GetDefint(i);
					}
					for(i=0 ; i<4 ; i++){
						vewims_stri[i+5] = mainWind.main_Getdefstr(i);
					}
					if( textboxBox1.Checked ){
						vewims_int[20] |= 0x1000 ;
					}
					for(i=0 ; i<2 ; i++){
						mainWind.main_SetDefint(i,vewims_int[i+20]);
					}
					for(i=0 ; i<4 ; i++){
						mainWind.main_Setdefstr(i,vewims_stri[i+5]);
					}
					mainWind.MaidispWritDef(5) ;
				}
				for(i=0 ; i<15 ; i++){
					mainWind.SetDoc_Dint(i, vewims_int[i]);
				}
				for(i=0 ; i<4 ; i++){
					mainWind.SetDoc_Dstr(i, vewims_stri[i]);
				}
				mainWind.DocdispWrit(m_vimsitem, 1, 4);
			}
		}

		private void ViewMatSp_VisibleChanged(object sender, EventArgs e)
		{
			// After the first restore, each visibility change while the window is normal saves its
			// top, left, width and height to slots 10–13.
			if( m_vimsiflg == 2 ){
				if( this.WindowState == FormWindowState.Normal){
					vewims_int[0x0a] = Top ;
					vewims_int[0x0b] = Left;
					vewims_int[0x0c] = Width;
					vewims_int[0x0d] = Height;
				}
			}
			// On the first visibility change it restores the saved position, sets a fixed size and
			// a normal window state, then switches to saving mode.
			if( m_vimsiflg == 1 ){
				Top = vewims_int[0x0a] ;
				Left = vewims_int[0x0b];
				Width = 0x20E ;//526
				Height = 0x159 ;//345
		        WindowState = FormWindowState.Normal;
				m_vimsiflg = 2 ;
			}
		}
	}
}
