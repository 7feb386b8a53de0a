/*
 * Builds the MDI parent's menus, toolbar and one-second timer, and hooks most items to click
 * handlers.
 */
using System;
using System.Windows.Forms;

namespace LT_8N1
{
	public partial class LT_8N1Parent : System.Windows.Forms.Form
	{
		/// <summary>
		/// Open child windows are listed under dispMenuItem because it is set as MdiWindowListItem.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MenuStrip();

			this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.filOpenMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filSepar2MemuI = new System.Windows.Forms.ToolStripSeparator();
			this.filRefile1MenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filRefile2MenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filRefile3MenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filRefile4MenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.filGrafrecMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.filExitMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.dispMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disToolUpMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.disToolLeMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.windowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.winOverMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.winHorizMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.winVertiMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.grafItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gramjpItem = new System.Windows.Forms.ToolStripMenuItem();
			this.graMuJReJMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.graNumerMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graGridNMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graGraphMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graTopogrMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graTextBoxMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.graAvergMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.GroupSetMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graMeasuCMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.graRealTCMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.graTitlePMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.gradchItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ltcontrolMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ltcDataSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.ltcMeaConSMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.ltcRealTimeMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.ltctemproofMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.ltcTextSaveMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.ltcRealCSkipMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.dataproMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dapTextConvMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.hlpVersionMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.manufactMenuI = new System.Windows.Forms.ToolStripMenuItem();
			this.manufMenuVAD0 = new System.Windows.Forms.ToolStripMenuItem();
			this.manufMenuSer = new System.Windows.Forms.ToolStripMenuItem();
			this.manufMenuSingD = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolB1OpenBut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolB1PrintBut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolB1MarkJBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1StartJBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1NumeBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1GridNBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1GraphBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1TopoBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1DisConBut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.toolB1DataSavBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1CondSetBut = new System.Windows.Forms.ToolStripButton();
			this.toolB1RealMBut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.toolB1TextCBut = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.toolB1Label1 = new System.Windows.Forms.ToolStripLabel();

			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.mainMenu.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
				
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.menuItem1,
									this.dispMenuItem,
									this.windowMenuItem,
									this.grafItem,
									this.ltcontrolMenuItem,
									this.dataproMenuItem,
									this.helpMenuItem,
									this.manufactMenuI});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.MdiWindowListItem = this.dispMenuItem;
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(885, 24);
			this.mainMenu.TabIndex = 1;
			this.mainMenu.Text = "menuStrip1";

			this.menuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.filOpenMenuI,
									this.filSaveMenuI,
									this.filSepar2MemuI,
									this.filRefile1MenuI,
									this.filRefile2MenuI,
									this.filRefile3MenuI,
									this.filRefile4MenuI,
									this.toolStripSeparator3,
									this.filGrafrecMenuI,
									this.filExitMenuI});
			this.menuItem1.MergeIndex = 0;
			this.menuItem1.Name = "menuItem1";
			this.menuItem1.Size = new System.Drawing.Size(70, 20);
			this.menuItem1.Text = "ファイル(&F)";

			this.filOpenMenuI.MergeIndex = 1;
			this.filOpenMenuI.Name = "filOpenMenuI";
			this.filOpenMenuI.Size = new System.Drawing.Size(192, 22);
			this.filOpenMenuI.Text = "開く(&O)...";
			this.filOpenMenuI.Click += new System.EventHandler(this.filOpenMenuI_Click);

			this.filSaveMenuI.MergeIndex = 2;
			this.filSaveMenuI.Name = "filSaveMenuI";
			this.filSaveMenuI.Size = new System.Drawing.Size(192, 22);
			this.filSaveMenuI.Text = "名前を付けて保存(&A)...";
			this.filSaveMenuI.Click += new System.EventHandler(this.filSaveMenuI_Click);

			this.filSepar2MemuI.MergeIndex = 3;
			this.filSepar2MemuI.Name = "filSepar2MemuI";
			this.filSepar2MemuI.Size = new System.Drawing.Size(189, 6);

			this.filRefile1MenuI.MergeIndex = 10;
			this.filRefile1MenuI.Name = "filRefile1MenuI";
			this.filRefile1MenuI.Size = new System.Drawing.Size(192, 22);
			this.filRefile1MenuI.Text = "&1";
			this.filRefile1MenuI.Visible = false;
			this.filRefile1MenuI.Click += new System.EventHandler(this.filRefile1MenuI_Click);

			this.filRefile2MenuI.MergeIndex = 11;
			this.filRefile2MenuI.Name = "filRefile2MenuI";
			this.filRefile2MenuI.Size = new System.Drawing.Size(192, 22);
			this.filRefile2MenuI.Text = "&2";
			this.filRefile2MenuI.Visible = false;
			this.filRefile2MenuI.Click += new System.EventHandler(this.filRefile2MenuI_Click);

			this.filRefile3MenuI.MergeIndex = 12;
			this.filRefile3MenuI.Name = "filRefile3MenuI";
			this.filRefile3MenuI.Size = new System.Drawing.Size(192, 22);
			this.filRefile3MenuI.Text = "&3";
			this.filRefile3MenuI.Visible = false;
			this.filRefile3MenuI.Click += new System.EventHandler(this.filRefile3MenuI_Click);

			this.filRefile4MenuI.MergeIndex = 13;
			this.filRefile4MenuI.Name = "filRefile4MenuI";
			this.filRefile4MenuI.Size = new System.Drawing.Size(192, 22);
			this.filRefile4MenuI.Text = "&4";
			this.filRefile4MenuI.Visible = false;
			this.filRefile4MenuI.Click += new System.EventHandler(this.filRefile4MenuI_Click);

			this.toolStripSeparator3.MergeIndex = 14;
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(189, 6);

			this.filGrafrecMenuI.MergeIndex = 15;
			this.filGrafrecMenuI.Name = "filGrafrecMenuI";
			this.filGrafrecMenuI.Size = new System.Drawing.Size(192, 22);
			this.filGrafrecMenuI.Text = "画面の自動再構成";
			this.filGrafrecMenuI.Click += new System.EventHandler(this.filGrafrecMenuI_Click);

			this.filExitMenuI.MergeIndex = 16;
			this.filExitMenuI.Name = "filExitMenuI";
			this.filExitMenuI.Size = new System.Drawing.Size(192, 22);
			this.filExitMenuI.Text = "終了(&X)";
			this.filExitMenuI.Click += new System.EventHandler(this.filExitMenuI_Click);

			this.dispMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.disToolUpMenuI,
									this.disToolLeMenuI});
			this.dispMenuItem.MergeIndex = 1;
			this.dispMenuItem.Name = "dispMenuItem";
			this.dispMenuItem.Size = new System.Drawing.Size(61, 20);
			this.dispMenuItem.Text = "表示(&V)";

			this.disToolUpMenuI.MergeIndex = 1;
			this.disToolUpMenuI.Name = "disToolUpMenuI";
			this.disToolUpMenuI.Size = new System.Drawing.Size(195, 22);
			this.disToolUpMenuI.Text = "ツールバーを上に表示(&T)";
			this.disToolUpMenuI.Click += new System.EventHandler(this.disToolUpMenuI_Click);

			this.disToolLeMenuI.MergeIndex = 2;
			this.disToolLeMenuI.Name = "disToolLeMenuI";
			this.disToolLeMenuI.Size = new System.Drawing.Size(195, 22);
			this.disToolLeMenuI.Text = "ツールバーを左に表示(&L)";
			this.disToolLeMenuI.Click += new System.EventHandler(this.disToolLeMenuI_Click);

			this.windowMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.winOverMenuI,
									this.winHorizMenuI,
									this.winVertiMenuI});
			this.windowMenuItem.MergeIndex = 2;
			this.windowMenuItem.Name = "windowMenuItem";
			this.windowMenuItem.Size = new System.Drawing.Size(83, 20);
			this.windowMenuItem.Text = "ウィンドウ(&W)";

			this.winOverMenuI.MergeIndex = 1;
			this.winOverMenuI.Name = "winOverMenuI";
			this.winOverMenuI.Size = new System.Drawing.Size(181, 22);
			this.winOverMenuI.Text = "重ねて表示(&C)";
			this.winOverMenuI.Click += new System.EventHandler(this.winOverMenuI_Click);

			this.winHorizMenuI.MergeIndex = 2;
			this.winHorizMenuI.Name = "winHorizMenuI";
			this.winHorizMenuI.Size = new System.Drawing.Size(181, 22);
			this.winHorizMenuI.Text = "上下に並べて表示(&H)";
			this.winHorizMenuI.Click += new System.EventHandler(this.winHorizMenuI_Click);

			this.winVertiMenuI.MergeIndex = 3;
			this.winVertiMenuI.Name = "winVertiMenuI";
			this.winVertiMenuI.Size = new System.Drawing.Size(181, 22);
			this.winVertiMenuI.Text = "左右に並べて表示(&V)";
			this.winVertiMenuI.Click += new System.EventHandler(this.winVertiMenuI_Click);

			this.grafItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.gramjpItem,
									this.graMuJReJMenuI,
									this.toolStripSeparator4,
									this.graNumerMenuI,
									this.graGridNMenuI,
									this.graGraphMenuI,
									this.graTopogrMenuI,
									this.graTextBoxMenuI,
									this.toolStripSeparator5,
									this.graAvergMenuI,
									this.GroupSetMenuI,
									this.graMeasuCMenuI,
									this.graRealTCMenuI,
									this.toolStripSeparator6,
									this.graTitlePMenuI,
									this.gradchItem});
			this.grafItem.MergeIndex = 3;
			this.grafItem.Name = "grafItem";
			this.grafItem.Size = new System.Drawing.Size(123, 20);
			this.grafItem.Text = "数値／グラフ表示(&D)";

			this.gramjpItem.MergeIndex = 1;
			this.gramjpItem.Name = "gramjpItem";
			this.gramjpItem.Size = new System.Drawing.Size(202, 22);
			this.gramjpItem.Text = "マークジャンプ(&M)...";
			this.gramjpItem.Click += new System.EventHandler(this.gramjpItem_Click);

			this.graMuJReJMenuI.MergeIndex = 2;
			this.graMuJReJMenuI.Name = "graMuJReJMenuI";
			this.graMuJReJMenuI.Size = new System.Drawing.Size(202, 22);
			this.graMuJReJMenuI.Text = "複数記録へジャンプ(&T)...";

			this.toolStripSeparator4.MergeIndex = 3;
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);

			this.graNumerMenuI.MergeIndex = 4;
			this.graNumerMenuI.Name = "graNumerMenuI";
			this.graNumerMenuI.Size = new System.Drawing.Size(202, 22);
			this.graNumerMenuI.Text = "数値表示(&N)...";
			this.graNumerMenuI.Click += new System.EventHandler(this.graNumerMenuI_Click);

			this.graGridNMenuI.MergeIndex = 5;
			this.graGridNMenuI.Name = "graGridNMenuI";
			this.graGridNMenuI.Size = new System.Drawing.Size(202, 22);
			this.graGridNMenuI.Text = "数値をグリッド表示(&S)...";
			this.graGridNMenuI.Click += new System.EventHandler(this.graGridNMenuI_Click);

			this.graGraphMenuI.MergeIndex = 6;
			this.graGraphMenuI.Name = "graGraphMenuI";
			this.graGraphMenuI.Size = new System.Drawing.Size(202, 22);
			this.graGraphMenuI.Text = "グラフ表示(&G)...";
			this.graGraphMenuI.Click += new System.EventHandler(this.graGraphMenuI_Click);

			this.graTopogrMenuI.MergeIndex = 7;
			this.graTopogrMenuI.Name = "graTopogrMenuI";
			this.graTopogrMenuI.Size = new System.Drawing.Size(202, 22);
			this.graTopogrMenuI.Text = "等高線グラフ(&C)...";
			this.graTopogrMenuI.Click += new System.EventHandler(this.graTopogrMenuI_Click);

			this.graTextBoxMenuI.Name = "graTextBoxMenuI";
			this.graTextBoxMenuI.Size = new System.Drawing.Size(202, 22);
			this.graTextBoxMenuI.Text = "テキストボックス(&B)...";
			this.graTextBoxMenuI.Click += new System.EventHandler(this.graTextBoxMenuI_Click);

			this.toolStripSeparator5.MergeIndex = 8;
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(199, 6);

			this.graAvergMenuI.MergeIndex = 9;
			this.graAvergMenuI.Name = "graAvergMenuI";
			this.graAvergMenuI.Size = new System.Drawing.Size(202, 22);
			this.graAvergMenuI.Text = "平均温度の係数(&A)...";
			this.graAvergMenuI.Click += new System.EventHandler(this.graAvergMenuI_Click);

			this.GroupSetMenuI.Name = "GroupSetMenuI";
			this.GroupSetMenuI.Size = new System.Drawing.Size(202, 22);
			this.GroupSetMenuI.Text = "グループ登録...";
			this.GroupSetMenuI.Click += new System.EventHandler(this.GroupSetMenuI_Click);

			this.graMeasuCMenuI.MergeIndex = 10;
			this.graMeasuCMenuI.Name = "graMeasuCMenuI";
			this.graMeasuCMenuI.Size = new System.Drawing.Size(202, 22);
			this.graMeasuCMenuI.Text = "計測した条件の表示(&O)";
			this.graMeasuCMenuI.Click += new System.EventHandler(this.graMeasuCMenuI_Click);

			this.graRealTCMenuI.MergeIndex = 11;
			this.graRealTCMenuI.Name = "graRealTCMenuI";
			this.graRealTCMenuI.Size = new System.Drawing.Size(202, 22);
			this.graRealTCMenuI.Text = "リアルタイムの条件表示(&P)";
			this.graRealTCMenuI.Click += new System.EventHandler(this.graRealTCMenuI_Click);

			this.toolStripSeparator6.MergeIndex = 12;
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(199, 6);

			this.graTitlePMenuI.MergeIndex = 13;
			this.graTitlePMenuI.Name = "graTitlePMenuI";
			this.graTitlePMenuI.Size = new System.Drawing.Size(202, 22);
			this.graTitlePMenuI.Text = "タイトルにパス名を含める";
			this.graTitlePMenuI.Click += new System.EventHandler(this.graTitlePMenuI_Click);

			this.gradchItem.MergeIndex = 14;
			this.gradchItem.Name = "gradchItem";
			this.gradchItem.Size = new System.Drawing.Size(202, 22);
			this.gradchItem.Text = "表示条件の変更(&H)...";

			this.ltcontrolMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.ltcDataSaveMenuI,
									this.ltcMeaConSMenuI,
									this.ltcRealTimeMenuI,
									this.ltctemproofMenuI,
									this.toolStripSeparator10,
									this.ltcTextSaveMenuI,
									this.ltcRealCSkipMenuI});
			this.ltcontrolMenuItem.MergeIndex = 4;
			this.ltcontrolMenuItem.Name = "ltcontrolMenuItem";
			this.ltcontrolMenuItem.Size = new System.Drawing.Size(95, 20);
			this.ltcontrolMenuItem.Text = "ＬＴの制御(&C)";

			this.ltcDataSaveMenuI.MergeIndex = 1;
			this.ltcDataSaveMenuI.Name = "ltcDataSaveMenuI";
			this.ltcDataSaveMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltcDataSaveMenuI.Text = "計測データの読み込み(&N)...";
			this.ltcDataSaveMenuI.Click += new System.EventHandler(this.ltcDataSaveMenuI_Click);

			this.ltcMeaConSMenuI.MergeIndex = 2;
			this.ltcMeaConSMenuI.Name = "ltcMeaConSMenuI";
			this.ltcMeaConSMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltcMeaConSMenuI.Text = "計測条件設定(&S)...";
			this.ltcMeaConSMenuI.Click += new System.EventHandler(this.ltcMeaConSMenuI_Click);

			this.ltcRealTimeMenuI.MergeIndex = 3;
			this.ltcRealTimeMenuI.Name = "ltcRealTimeMenuI";
			this.ltcRealTimeMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltcRealTimeMenuI.Text = "リアルタイムモニター(&M)...";
			this.ltcRealTimeMenuI.Click += new System.EventHandler(this.ltcRealTimeMenuI_Click);

			this.ltctemproofMenuI.Name = "ltctemproofMenuI";
			this.ltctemproofMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltctemproofMenuI.Text = "温度センサーの自己校正(&R)...";
			this.ltctemproofMenuI.Click += new System.EventHandler(this.ltctemproofMenuI_Click);

			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size(222, 6);

			this.ltcTextSaveMenuI.Name = "ltcTextSaveMenuI";
			this.ltcTextSaveMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltcTextSaveMenuI.Text = "記録時テキストファイルを作成";
			this.ltcTextSaveMenuI.Click += new System.EventHandler(this.ltcTextSaveMenuI_Click);

			this.ltcRealCSkipMenuI.Name = "ltcRealCSkipMenuI";
			this.ltcRealCSkipMenuI.Size = new System.Drawing.Size(225, 22);
			this.ltcRealCSkipMenuI.Text = "リアルタイム条件をスキップ";
			this.ltcRealCSkipMenuI.Click += new System.EventHandler(this.ltcRealCSkipMenuI_Click);

			this.dataproMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.dapTextConvMenuI});
			this.dataproMenuItem.MergeIndex = 5;
			this.dataproMenuItem.Name = "dataproMenuItem";
			this.dataproMenuItem.Size = new System.Drawing.Size(91, 20);
			this.dataproMenuItem.Text = "データ処理(&M)";

			this.dapTextConvMenuI.MergeIndex = 1;
			this.dapTextConvMenuI.Name = "dapTextConvMenuI";
			this.dapTextConvMenuI.Size = new System.Drawing.Size(164, 22);
			this.dapTextConvMenuI.Text = "テキスト変換(&T)...";
			this.dapTextConvMenuI.Click += new System.EventHandler(this.dapTextConvMenuI_Click);

			this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.hlpVersionMenuI});
			this.helpMenuItem.MergeIndex = 6;
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Size = new System.Drawing.Size(67, 20);
			this.helpMenuItem.Text = "ヘルプ(&H)";

			this.hlpVersionMenuI.MergeIndex = 1;
			this.hlpVersionMenuI.Name = "hlpVersionMenuI";
			this.hlpVersionMenuI.Size = new System.Drawing.Size(220, 22);
			this.hlpVersionMenuI.Text = "LT-200Rバージョン情報(&V)...";
			this.hlpVersionMenuI.Click += new System.EventHandler(this.hlpVersionMenuI_Click);

			this.manufactMenuI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.manufMenuVAD0,
									this.manufMenuSer,
									this.manufMenuSingD});
			this.manufactMenuI.Name = "manufactMenuI";
			this.manufactMenuI.Size = new System.Drawing.Size(62, 20);
			this.manufactMenuI.Text = "製造ジグ";

			this.manufMenuVAD0.Name = "manufMenuVAD0";
			this.manufMenuVAD0.Size = new System.Drawing.Size(156, 22);
			this.manufMenuVAD0.Text = "VoltＡ／Ｄ０点";
			this.manufMenuVAD0.Click += new System.EventHandler(this.manufMenuVAD0_Click);

			this.manufMenuSer.Name = "manufMenuSer";
			this.manufMenuSer.Size = new System.Drawing.Size(156, 22);
			this.manufMenuSer.Text = "ｼﾘｱﾙVer,Span";
			this.manufMenuSer.Click += new System.EventHandler(this.manufMenuSer_Click);

			this.manufMenuSingD.Name = "manufMenuSingD";
			this.manufMenuSingD.Size = new System.Drawing.Size(156, 22);
			this.manufMenuSingD.Text = "単発データ読込";
			this.manufMenuSingD.Click += new System.EventHandler(this.manufMenuSingD_Click);

			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.toolB1OpenBut,
									this.toolStripSeparator1,
									this.toolB1PrintBut,
									this.toolStripSeparator2,
									this.toolB1MarkJBut,
									this.toolB1StartJBut,
									this.toolB1NumeBut,
									this.toolB1GridNBut,
									this.toolB1GraphBut,
									this.toolB1TopoBut,
									this.toolB1DisConBut,
									this.toolStripSeparator7,
									this.toolB1DataSavBut,
									this.toolB1CondSetBut,
									this.toolB1RealMBut,
									this.toolStripSeparator8,
									this.toolB1TextCBut,
									this.toolStripSeparator9,
									this.toolB1Label1});
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(885, 25);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";

			this.toolB1OpenBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1OpenBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarFile));
			this.toolB1OpenBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1OpenBut.Name = "toolB1OpenBut";
			this.toolB1OpenBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1OpenBut.Text = "toolStripButton1";
			this.toolB1OpenBut.ToolTipText = "開く";
			this.toolB1OpenBut.Click += new System.EventHandler(this.toolB1OpenBut_Click);

			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);

			this.toolB1PrintBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1PrintBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarPrint));
			this.toolB1PrintBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1PrintBut.Name = "toolB1PrintBut";
			this.toolB1PrintBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1PrintBut.Text = "toolStripButton2";
			this.toolB1PrintBut.ToolTipText = "印刷";
			this.toolB1PrintBut.Click += new System.EventHandler(this.toolB1PrintBut_Click);

			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);

			this.toolB1MarkJBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1MarkJBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarMarkJp));
			this.toolB1MarkJBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1MarkJBut.Name = "toolB1MarkJBut";
			this.toolB1MarkJBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1MarkJBut.Text = "toolStripButton3";
			this.toolB1MarkJBut.ToolTipText = "マークジャンプ";
			this.toolB1MarkJBut.Click += new System.EventHandler(this.toolB1MarkJBut_Click);

			this.toolB1StartJBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1StartJBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarTimiJp));
			this.toolB1StartJBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1StartJBut.MergeIndex = 4;
			this.toolB1StartJBut.Name = "toolB1StartJBut";
			this.toolB1StartJBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1StartJBut.Text = "toolStripButton1";
			this.toolB1StartJBut.Click += new System.EventHandler(this.toolB1StartJBut_Click);

			this.toolB1NumeBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1NumeBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDisNum));
			this.toolB1NumeBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1NumeBut.Name = "toolB1NumeBut";
			this.toolB1NumeBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1NumeBut.Text = "toolStripButton4";
			this.toolB1NumeBut.ToolTipText = "数値表示";
			this.toolB1NumeBut.Click += new System.EventHandler(this.toolB1NumeBut_Click);

			this.toolB1GridNBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1GridNBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDisGridN));
			this.toolB1GridNBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1GridNBut.Name = "toolB1GridNBut";
			this.toolB1GridNBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1GridNBut.Text = "toolStripButton5";
			this.toolB1GridNBut.ToolTipText = "数値をグリッド表示";
			this.toolB1GridNBut.Click += new System.EventHandler(this.toolB1GridNBut_Click);

			this.toolB1GraphBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1GraphBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDisGrf));
			this.toolB1GraphBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1GraphBut.Name = "toolB1GraphBut";
			this.toolB1GraphBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1GraphBut.Text = "toolStripButton6";
			this.toolB1GraphBut.ToolTipText = "グラフ表示";
			this.toolB1GraphBut.Click += new System.EventHandler(this.toolB1GraphBut_Click);

			this.toolB1TopoBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1TopoBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDisTop));
			this.toolB1TopoBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1TopoBut.Name = "toolB1TopoBut";
			this.toolB1TopoBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1TopoBut.Text = "toolStripButton7";
			this.toolB1TopoBut.ToolTipText = "等高線グラフ";
			this.toolB1TopoBut.Click += new System.EventHandler(this.toolB1TopoBut_Click);

			this.toolB1DisConBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1DisConBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDisCon));
			this.toolB1DisConBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1DisConBut.Name = "toolB1DisConBut";
			this.toolB1DisConBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1DisConBut.Text = "toolStripButton8";
			this.toolB1DisConBut.ToolTipText = "表示条件";
			this.toolB1DisConBut.Click += new System.EventHandler(this.toolB1DisConBut_Click);

			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);

			this.toolB1DataSavBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1DataSavBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarDataSave));
			this.toolB1DataSavBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1DataSavBut.Name = "toolB1DataSavBut";
			this.toolB1DataSavBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1DataSavBut.Text = "toolStripButton9";
			this.toolB1DataSavBut.ToolTipText = "計測データ読込み";
			this.toolB1DataSavBut.Click += new System.EventHandler(this.toolB1DataSavBut_Click);

			this.toolB1CondSetBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1CondSetBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarCondSet));
			this.toolB1CondSetBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1CondSetBut.Name = "toolB1CondSetBut";
			this.toolB1CondSetBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1CondSetBut.Text = "toolStripButton10";
			this.toolB1CondSetBut.ToolTipText = "計測条件設定";
			this.toolB1CondSetBut.Click += new System.EventHandler(this.toolB1CondSetBut_Click);

			this.toolB1RealMBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1RealMBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarRealM));
			this.toolB1RealMBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1RealMBut.Name = "toolB1RealMBut";
			this.toolB1RealMBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1RealMBut.Text = "toolStripButton11";
			this.toolB1RealMBut.ToolTipText = "リアルタイムモニター";
			this.toolB1RealMBut.Click += new System.EventHandler(this.toolB1RealMBut_Click);

			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);

			this.toolB1TextCBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolB1TextCBut.Image = ((System.Drawing.Image)(Properties.Resources.ToolBarTextC));
			this.toolB1TextCBut.ImageTransparentColor = System.Drawing.Color.Silver;
			this.toolB1TextCBut.Name = "toolB1TextCBut";
			this.toolB1TextCBut.Size = new System.Drawing.Size(23, 22);
			this.toolB1TextCBut.Text = "toolStripButton12";
			this.toolB1TextCBut.ToolTipText = "テキスト変換";
			this.toolB1TextCBut.Click += new System.EventHandler(this.toolB1TextCBut_Click);

			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);

			this.toolB1Label1.Name = "toolB1Label1";
			this.toolB1Label1.Size = new System.Drawing.Size(55, 22);
			this.toolB1Label1.Text = "進行状態";

			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(885, 356);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.mainMenu);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.mainMenu;
			this.Name = "LT_8N1Parent";
			this.Text = "ＬＴ－２００Ｒ\u3000";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LT_8N1Parent_FormClosing);
			this.Resize += new System.EventHandler(this.LT_8N1Parent_Resize);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
