namespace LT_8N1
{
    partial class DispMontag
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.montextBox28 = new System.Windows.Forms.TextBox();
            this.montextBox27 = new System.Windows.Forms.TextBox();
            this.montextBox26 = new System.Windows.Forms.TextBox();
            this.montextBox25 = new System.Windows.Forms.TextBox();
            this.montextBox24 = new System.Windows.Forms.TextBox();
            this.montextBox23 = new System.Windows.Forms.TextBox();
            this.montextBox22 = new System.Windows.Forms.TextBox();
            this.montextBox21 = new System.Windows.Forms.TextBox();
            this.montextBox20 = new System.Windows.Forms.TextBox();
            this.montextBox19 = new System.Windows.Forms.TextBox();
            this.montextBox18 = new System.Windows.Forms.TextBox();
            this.montextBox17 = new System.Windows.Forms.TextBox();
            this.montextBox48 = new System.Windows.Forms.TextBox();
            this.montextBox47 = new System.Windows.Forms.TextBox();
            this.montextBox46 = new System.Windows.Forms.TextBox();
            this.montextBox45 = new System.Windows.Forms.TextBox();
            this.montextBox44 = new System.Windows.Forms.TextBox();
            this.montextBox43 = new System.Windows.Forms.TextBox();
            this.montextBox42 = new System.Windows.Forms.TextBox();
            this.montextBox41 = new System.Windows.Forms.TextBox();
            this.montextBox40 = new System.Windows.Forms.TextBox();
            this.montextBox39 = new System.Windows.Forms.TextBox();
            this.montextBox38 = new System.Windows.Forms.TextBox();
            this.montextBox58 = new System.Windows.Forms.TextBox();
            this.montextBox57 = new System.Windows.Forms.TextBox();
            this.montextBox56 = new System.Windows.Forms.TextBox();
            this.montextBox55 = new System.Windows.Forms.TextBox();
            this.montextBox54 = new System.Windows.Forms.TextBox();
            this.montextBox53 = new System.Windows.Forms.TextBox();
            this.montextBox52 = new System.Windows.Forms.TextBox();
            this.montextBox51 = new System.Windows.Forms.TextBox();
            this.montextBox50 = new System.Windows.Forms.TextBox();
            this.montextBox49 = new System.Windows.Forms.TextBox();
            this.montextBox80 = new System.Windows.Forms.TextBox();
            this.montextBox79 = new System.Windows.Forms.TextBox();
            this.montextBox78 = new System.Windows.Forms.TextBox();
            this.montextBox77 = new System.Windows.Forms.TextBox();
            this.montextBox76 = new System.Windows.Forms.TextBox();
            this.montextBox75 = new System.Windows.Forms.TextBox();
            this.montextBox74 = new System.Windows.Forms.TextBox();
            this.montextBox73 = new System.Windows.Forms.TextBox();
            this.montextBox72 = new System.Windows.Forms.TextBox();
            this.montextBox71 = new System.Windows.Forms.TextBox();
            this.montextBox70 = new System.Windows.Forms.TextBox();
            this.montextBox69 = new System.Windows.Forms.TextBox();
            this.montextBox68 = new System.Windows.Forms.TextBox();
            this.montextBox67 = new System.Windows.Forms.TextBox();
            this.montextBox66 = new System.Windows.Forms.TextBox();
            this.montextBox65 = new System.Windows.Forms.TextBox();
            this.montextBox96 = new System.Windows.Forms.TextBox();
            this.montextBox95 = new System.Windows.Forms.TextBox();
            this.montextBox94 = new System.Windows.Forms.TextBox();
            this.montextBox93 = new System.Windows.Forms.TextBox();
            this.montextBox92 = new System.Windows.Forms.TextBox();
            this.montextBox91 = new System.Windows.Forms.TextBox();
            this.montextBox90 = new System.Windows.Forms.TextBox();
            this.montextBox89 = new System.Windows.Forms.TextBox();
            this.montextBox88 = new System.Windows.Forms.TextBox();
            this.montextBox87 = new System.Windows.Forms.TextBox();
            this.montextBox86 = new System.Windows.Forms.TextBox();
            this.montextBox85 = new System.Windows.Forms.TextBox();
            this.montextBox84 = new System.Windows.Forms.TextBox();
            this.montextBox83 = new System.Windows.Forms.TextBox();
            this.montextBox82 = new System.Windows.Forms.TextBox();
            this.montextBox81 = new System.Windows.Forms.TextBox();
            this.montextBox112 = new System.Windows.Forms.TextBox();
            this.montextBox111 = new System.Windows.Forms.TextBox();
            this.montextBox110 = new System.Windows.Forms.TextBox();
            this.montextBox109 = new System.Windows.Forms.TextBox();
            this.montextBox108 = new System.Windows.Forms.TextBox();
            this.montextBox107 = new System.Windows.Forms.TextBox();
            this.montextBox106 = new System.Windows.Forms.TextBox();
            this.montextBox105 = new System.Windows.Forms.TextBox();
            this.montextBox104 = new System.Windows.Forms.TextBox();
            this.montextBox103 = new System.Windows.Forms.TextBox();
            this.montextBox102 = new System.Windows.Forms.TextBox();
            this.montextBox101 = new System.Windows.Forms.TextBox();
            this.montextBox100 = new System.Windows.Forms.TextBox();
            this.montextBox99 = new System.Windows.Forms.TextBox();
            this.montextBox98 = new System.Windows.Forms.TextBox();
            this.montextBox97 = new System.Windows.Forms.TextBox();
            this.montextBox128 = new System.Windows.Forms.TextBox();
            this.montextBox127 = new System.Windows.Forms.TextBox();
            this.montextBox126 = new System.Windows.Forms.TextBox();
            this.montextBox125 = new System.Windows.Forms.TextBox();
            this.montextBox124 = new System.Windows.Forms.TextBox();
            this.montextBox123 = new System.Windows.Forms.TextBox();
            this.montextBox122 = new System.Windows.Forms.TextBox();
            this.montextBox121 = new System.Windows.Forms.TextBox();
            this.montextBox120 = new System.Windows.Forms.TextBox();
            this.montextBox119 = new System.Windows.Forms.TextBox();
            this.montextBox118 = new System.Windows.Forms.TextBox();
            this.montextBox117 = new System.Windows.Forms.TextBox();
            this.montextBox116 = new System.Windows.Forms.TextBox();
            this.montextBox115 = new System.Windows.Forms.TextBox();
            this.montextBox114 = new System.Windows.Forms.TextBox();
            this.montextBox113 = new System.Windows.Forms.TextBox();
            this.montextBox144 = new System.Windows.Forms.TextBox();
            this.montextBox143 = new System.Windows.Forms.TextBox();
            this.montextBox142 = new System.Windows.Forms.TextBox();
            this.montextBox141 = new System.Windows.Forms.TextBox();
            this.montextBox140 = new System.Windows.Forms.TextBox();
            this.montextBox139 = new System.Windows.Forms.TextBox();
            this.montextBox138 = new System.Windows.Forms.TextBox();
            this.montextBox137 = new System.Windows.Forms.TextBox();
            this.montextBox136 = new System.Windows.Forms.TextBox();
            this.montextBox135 = new System.Windows.Forms.TextBox();
            this.montextBox134 = new System.Windows.Forms.TextBox();
            this.montextBox133 = new System.Windows.Forms.TextBox();
            this.montextBox132 = new System.Windows.Forms.TextBox();
            this.montextBox131 = new System.Windows.Forms.TextBox();
            this.montextBox130 = new System.Windows.Forms.TextBox();
            this.montextBox129 = new System.Windows.Forms.TextBox();
            this.montextBox160 = new System.Windows.Forms.TextBox();
            this.montextBox159 = new System.Windows.Forms.TextBox();
            this.montextBox158 = new System.Windows.Forms.TextBox();
            this.montextBox157 = new System.Windows.Forms.TextBox();
            this.montextBox156 = new System.Windows.Forms.TextBox();
            this.montextBox155 = new System.Windows.Forms.TextBox();
            this.montextBox59 = new System.Windows.Forms.TextBox();
            this.montextBox154 = new System.Windows.Forms.TextBox();
            this.montextBox153 = new System.Windows.Forms.TextBox();
            this.montextBox152 = new System.Windows.Forms.TextBox();
            this.montextBox151 = new System.Windows.Forms.TextBox();
            this.montextBox150 = new System.Windows.Forms.TextBox();
            this.montextBox149 = new System.Windows.Forms.TextBox();
            this.montextBox148 = new System.Windows.Forms.TextBox();
            this.montextBox147 = new System.Windows.Forms.TextBox();
            this.montextBox146 = new System.Windows.Forms.TextBox();
            this.montextBox145 = new System.Windows.Forms.TextBox();
            this.montextBox176 = new System.Windows.Forms.TextBox();
            this.montextBox175 = new System.Windows.Forms.TextBox();
            this.montextBox174 = new System.Windows.Forms.TextBox();
            this.montextBox173 = new System.Windows.Forms.TextBox();
            this.montextBox172 = new System.Windows.Forms.TextBox();
            this.montextBox171 = new System.Windows.Forms.TextBox();
            this.montextBox170 = new System.Windows.Forms.TextBox();
            this.montextBox169 = new System.Windows.Forms.TextBox();
            this.montextBox168 = new System.Windows.Forms.TextBox();
            this.montextBox167 = new System.Windows.Forms.TextBox();
            this.montextBox166 = new System.Windows.Forms.TextBox();
            this.montextBox165 = new System.Windows.Forms.TextBox();
            this.montextBox164 = new System.Windows.Forms.TextBox();
            this.montextBox163 = new System.Windows.Forms.TextBox();
            this.montextBox162 = new System.Windows.Forms.TextBox();
            this.montextBox161 = new System.Windows.Forms.TextBox();
            this.montextBox192 = new System.Windows.Forms.TextBox();
            this.montextBox191 = new System.Windows.Forms.TextBox();
            this.montextBox190 = new System.Windows.Forms.TextBox();
            this.montextBox189 = new System.Windows.Forms.TextBox();
            this.montextBox188 = new System.Windows.Forms.TextBox();
            this.montextBox187 = new System.Windows.Forms.TextBox();
            this.montextBox186 = new System.Windows.Forms.TextBox();
            this.montextBox185 = new System.Windows.Forms.TextBox();
            this.montextBox184 = new System.Windows.Forms.TextBox();
            this.montextBox183 = new System.Windows.Forms.TextBox();
            this.montextBox182 = new System.Windows.Forms.TextBox();
            this.montextBox181 = new System.Windows.Forms.TextBox();
            this.montextBox180 = new System.Windows.Forms.TextBox();
            this.montextBox179 = new System.Windows.Forms.TextBox();
            this.montextBox178 = new System.Windows.Forms.TextBox();
            this.montextBox177 = new System.Windows.Forms.TextBox();
            this.montextBox208 = new System.Windows.Forms.TextBox();
            this.montextBox207 = new System.Windows.Forms.TextBox();
            this.montextBox206 = new System.Windows.Forms.TextBox();
            this.montextBox205 = new System.Windows.Forms.TextBox();
            this.montextBox204 = new System.Windows.Forms.TextBox();
            this.montextBox203 = new System.Windows.Forms.TextBox();
            this.montextBox202 = new System.Windows.Forms.TextBox();
            this.montextBox201 = new System.Windows.Forms.TextBox();
            this.montextBox200 = new System.Windows.Forms.TextBox();
            this.montextBox199 = new System.Windows.Forms.TextBox();
            this.montextBox198 = new System.Windows.Forms.TextBox();
            this.montextBox197 = new System.Windows.Forms.TextBox();
            this.montextBox196 = new System.Windows.Forms.TextBox();
            this.montextBox195 = new System.Windows.Forms.TextBox();
            this.montextBox194 = new System.Windows.Forms.TextBox();
            this.montextBox193 = new System.Windows.Forms.TextBox();
            this.montextBox224 = new System.Windows.Forms.TextBox();
            this.montextBox223 = new System.Windows.Forms.TextBox();
            this.montextBox222 = new System.Windows.Forms.TextBox();
            this.montextBox221 = new System.Windows.Forms.TextBox();
            this.montextBox220 = new System.Windows.Forms.TextBox();
            this.montextBox219 = new System.Windows.Forms.TextBox();
            this.montextBox218 = new System.Windows.Forms.TextBox();
            this.montextBox217 = new System.Windows.Forms.TextBox();
            this.montextBox216 = new System.Windows.Forms.TextBox();
            this.montextBox215 = new System.Windows.Forms.TextBox();
            this.montextBox214 = new System.Windows.Forms.TextBox();
            this.montextBox213 = new System.Windows.Forms.TextBox();
            this.montextBox212 = new System.Windows.Forms.TextBox();
            this.montextBox211 = new System.Windows.Forms.TextBox();
            this.montextBox210 = new System.Windows.Forms.TextBox();
            this.montextBox209 = new System.Windows.Forms.TextBox();
            this.montagtexB1 = new System.Windows.Forms.TextBox();
            this.montextBox37 = new System.Windows.Forms.TextBox();
            this.montextBox36 = new System.Windows.Forms.TextBox();
            this.montextBox35 = new System.Windows.Forms.TextBox();
            this.montagtexB2 = new System.Windows.Forms.TextBox();
            this.montextBox34 = new System.Windows.Forms.TextBox();
            this.montextBox33 = new System.Windows.Forms.TextBox();
            this.montextBox64 = new System.Windows.Forms.TextBox();
            this.montextBox63 = new System.Windows.Forms.TextBox();
            this.montextBox62 = new System.Windows.Forms.TextBox();
            this.montextBox61 = new System.Windows.Forms.TextBox();
            this.montextBox60 = new System.Windows.Forms.TextBox();
            this.montextBox1 = new System.Windows.Forms.TextBox();
            this.montextBox2 = new System.Windows.Forms.TextBox();
            this.montextBox4 = new System.Windows.Forms.TextBox();
            this.montextBox3 = new System.Windows.Forms.TextBox();
            this.montextBox8 = new System.Windows.Forms.TextBox();
            this.montextBox7 = new System.Windows.Forms.TextBox();
            this.montextBox6 = new System.Windows.Forms.TextBox();
            this.montextBox5 = new System.Windows.Forms.TextBox();
            this.montextBox16 = new System.Windows.Forms.TextBox();
            this.montextBox15 = new System.Windows.Forms.TextBox();
            this.montextBox14 = new System.Windows.Forms.TextBox();
            this.montextBox13 = new System.Windows.Forms.TextBox();
            this.montextBox12 = new System.Windows.Forms.TextBox();
            this.montextBox11 = new System.Windows.Forms.TextBox();
            this.montextBox10 = new System.Windows.Forms.TextBox();
            this.montextBox9 = new System.Windows.Forms.TextBox();
            this.montextBox32 = new System.Windows.Forms.TextBox();
            this.montextBox31 = new System.Windows.Forms.TextBox();
            this.montextBox30 = new System.Windows.Forms.TextBox();
            this.montextBox29 = new System.Windows.Forms.TextBox();
            this.dismonbut3 = new System.Windows.Forms.Button();
            this.montagbutCancel = new System.Windows.Forms.Button();
            this.montagbutOK = new System.Windows.Forms.Button();
            this.montagechek1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dismonmenI04 = new System.Windows.Forms.ToolStripMenuItem();
            this.dismonmenI05 = new System.Windows.Forms.ToolStripMenuItem();
            this.dismondefbut = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // montextBox28
            // 
            this.montextBox28.Location = new System.Drawing.Point(485, 84);
            this.montextBox28.Name = "montextBox28";
            this.montextBox28.Size = new System.Drawing.Size(32, 19);
            this.montextBox28.TabIndex = 302;
            this.montextBox28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox27
            // 
            this.montextBox27.Location = new System.Drawing.Point(449, 84);
            this.montextBox27.Name = "montextBox27";
            this.montextBox27.Size = new System.Drawing.Size(32, 19);
            this.montextBox27.TabIndex = 301;
            this.montextBox27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox26
            // 
            this.montextBox26.Location = new System.Drawing.Point(413, 84);
            this.montextBox26.Name = "montextBox26";
            this.montextBox26.Size = new System.Drawing.Size(32, 19);
            this.montextBox26.TabIndex = 300;
            this.montextBox26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox25
            // 
            this.montextBox25.Location = new System.Drawing.Point(377, 84);
            this.montextBox25.Name = "montextBox25";
            this.montextBox25.Size = new System.Drawing.Size(32, 19);
            this.montextBox25.TabIndex = 299;
            this.montextBox25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox24
            // 
            this.montextBox24.Location = new System.Drawing.Point(341, 84);
            this.montextBox24.Name = "montextBox24";
            this.montextBox24.Size = new System.Drawing.Size(32, 19);
            this.montextBox24.TabIndex = 298;
            this.montextBox24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox23
            // 
            this.montextBox23.Location = new System.Drawing.Point(305, 84);
            this.montextBox23.Name = "montextBox23";
            this.montextBox23.Size = new System.Drawing.Size(32, 19);
            this.montextBox23.TabIndex = 297;
            this.montextBox23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox22
            // 
            this.montextBox22.Location = new System.Drawing.Point(269, 84);
            this.montextBox22.Name = "montextBox22";
            this.montextBox22.Size = new System.Drawing.Size(32, 19);
            this.montextBox22.TabIndex = 296;
            this.montextBox22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox21
            // 
            this.montextBox21.Location = new System.Drawing.Point(233, 84);
            this.montextBox21.Name = "montextBox21";
            this.montextBox21.Size = new System.Drawing.Size(32, 19);
            this.montextBox21.TabIndex = 295;
            this.montextBox21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox20
            // 
            this.montextBox20.Location = new System.Drawing.Point(197, 84);
            this.montextBox20.Name = "montextBox20";
            this.montextBox20.Size = new System.Drawing.Size(32, 19);
            this.montextBox20.TabIndex = 294;
            this.montextBox20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox19
            // 
            this.montextBox19.Location = new System.Drawing.Point(161, 84);
            this.montextBox19.Name = "montextBox19";
            this.montextBox19.Size = new System.Drawing.Size(32, 19);
            this.montextBox19.TabIndex = 293;
            this.montextBox19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox18
            // 
            this.montextBox18.Location = new System.Drawing.Point(125, 84);
            this.montextBox18.Name = "montextBox18";
            this.montextBox18.Size = new System.Drawing.Size(32, 19);
            this.montextBox18.TabIndex = 292;
            this.montextBox18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox17
            // 
            this.montextBox17.Location = new System.Drawing.Point(89, 84);
            this.montextBox17.Name = "montextBox17";
            this.montextBox17.Size = new System.Drawing.Size(32, 19);
            this.montextBox17.TabIndex = 291;
            this.montextBox17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox48
            // 
            this.montextBox48.Location = new System.Drawing.Point(197, 134);
            this.montextBox48.Name = "montextBox48";
            this.montextBox48.Size = new System.Drawing.Size(32, 19);
            this.montextBox48.TabIndex = 322;
            this.montextBox48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox47
            // 
            this.montextBox47.Location = new System.Drawing.Point(161, 134);
            this.montextBox47.Name = "montextBox47";
            this.montextBox47.Size = new System.Drawing.Size(32, 19);
            this.montextBox47.TabIndex = 321;
            this.montextBox47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox46
            // 
            this.montextBox46.Location = new System.Drawing.Point(125, 134);
            this.montextBox46.Name = "montextBox46";
            this.montextBox46.Size = new System.Drawing.Size(32, 19);
            this.montextBox46.TabIndex = 320;
            this.montextBox46.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox45
            // 
            this.montextBox45.Location = new System.Drawing.Point(89, 134);
            this.montextBox45.Name = "montextBox45";
            this.montextBox45.Size = new System.Drawing.Size(32, 19);
            this.montextBox45.TabIndex = 319;
            this.montextBox45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox44
            // 
            this.montextBox44.Location = new System.Drawing.Point(53, 134);
            this.montextBox44.Name = "montextBox44";
            this.montextBox44.Size = new System.Drawing.Size(32, 19);
            this.montextBox44.TabIndex = 318;
            this.montextBox44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox43
            // 
            this.montextBox43.Location = new System.Drawing.Point(17, 134);
            this.montextBox43.Name = "montextBox43";
            this.montextBox43.Size = new System.Drawing.Size(32, 19);
            this.montextBox43.TabIndex = 317;
            this.montextBox43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox42
            // 
            this.montextBox42.Location = new System.Drawing.Point(485, 109);
            this.montextBox42.Name = "montextBox42";
            this.montextBox42.Size = new System.Drawing.Size(32, 19);
            this.montextBox42.TabIndex = 316;
            this.montextBox42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox41
            // 
            this.montextBox41.Location = new System.Drawing.Point(449, 109);
            this.montextBox41.Name = "montextBox41";
            this.montextBox41.Size = new System.Drawing.Size(32, 19);
            this.montextBox41.TabIndex = 315;
            this.montextBox41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox40
            // 
            this.montextBox40.Location = new System.Drawing.Point(413, 109);
            this.montextBox40.Name = "montextBox40";
            this.montextBox40.Size = new System.Drawing.Size(32, 19);
            this.montextBox40.TabIndex = 314;
            this.montextBox40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox39
            // 
            this.montextBox39.Location = new System.Drawing.Point(377, 109);
            this.montextBox39.Name = "montextBox39";
            this.montextBox39.Size = new System.Drawing.Size(32, 19);
            this.montextBox39.TabIndex = 313;
            this.montextBox39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox38
            // 
            this.montextBox38.Location = new System.Drawing.Point(341, 109);
            this.montextBox38.Name = "montextBox38";
            this.montextBox38.Size = new System.Drawing.Size(32, 19);
            this.montextBox38.TabIndex = 312;
            this.montextBox38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox58
            // 
            this.montextBox58.Location = new System.Drawing.Point(53, 159);
            this.montextBox58.Name = "montextBox58";
            this.montextBox58.Size = new System.Drawing.Size(32, 19);
            this.montextBox58.TabIndex = 332;
            this.montextBox58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox57
            // 
            this.montextBox57.Location = new System.Drawing.Point(17, 159);
            this.montextBox57.Name = "montextBox57";
            this.montextBox57.Size = new System.Drawing.Size(32, 19);
            this.montextBox57.TabIndex = 331;
            this.montextBox57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox56
            // 
            this.montextBox56.Location = new System.Drawing.Point(485, 134);
            this.montextBox56.Name = "montextBox56";
            this.montextBox56.Size = new System.Drawing.Size(32, 19);
            this.montextBox56.TabIndex = 330;
            this.montextBox56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox55
            // 
            this.montextBox55.Location = new System.Drawing.Point(449, 134);
            this.montextBox55.Name = "montextBox55";
            this.montextBox55.Size = new System.Drawing.Size(32, 19);
            this.montextBox55.TabIndex = 329;
            this.montextBox55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox54
            // 
            this.montextBox54.Location = new System.Drawing.Point(413, 134);
            this.montextBox54.Name = "montextBox54";
            this.montextBox54.Size = new System.Drawing.Size(32, 19);
            this.montextBox54.TabIndex = 328;
            this.montextBox54.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox53
            // 
            this.montextBox53.Location = new System.Drawing.Point(377, 134);
            this.montextBox53.Name = "montextBox53";
            this.montextBox53.Size = new System.Drawing.Size(32, 19);
            this.montextBox53.TabIndex = 327;
            this.montextBox53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox52
            // 
            this.montextBox52.Location = new System.Drawing.Point(341, 134);
            this.montextBox52.Name = "montextBox52";
            this.montextBox52.Size = new System.Drawing.Size(32, 19);
            this.montextBox52.TabIndex = 326;
            this.montextBox52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox51
            // 
            this.montextBox51.Location = new System.Drawing.Point(305, 134);
            this.montextBox51.Name = "montextBox51";
            this.montextBox51.Size = new System.Drawing.Size(32, 19);
            this.montextBox51.TabIndex = 325;
            this.montextBox51.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox50
            // 
            this.montextBox50.Location = new System.Drawing.Point(269, 134);
            this.montextBox50.Name = "montextBox50";
            this.montextBox50.Size = new System.Drawing.Size(32, 19);
            this.montextBox50.TabIndex = 324;
            this.montextBox50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox49
            // 
            this.montextBox49.Location = new System.Drawing.Point(233, 134);
            this.montextBox49.Name = "montextBox49";
            this.montextBox49.Size = new System.Drawing.Size(32, 19);
            this.montextBox49.TabIndex = 323;
            this.montextBox49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox80
            // 
            this.montextBox80.Location = new System.Drawing.Point(341, 184);
            this.montextBox80.Name = "montextBox80";
            this.montextBox80.Size = new System.Drawing.Size(32, 19);
            this.montextBox80.TabIndex = 354;
            this.montextBox80.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox79
            // 
            this.montextBox79.Location = new System.Drawing.Point(305, 184);
            this.montextBox79.Name = "montextBox79";
            this.montextBox79.Size = new System.Drawing.Size(32, 19);
            this.montextBox79.TabIndex = 353;
            this.montextBox79.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox78
            // 
            this.montextBox78.Location = new System.Drawing.Point(269, 184);
            this.montextBox78.Name = "montextBox78";
            this.montextBox78.Size = new System.Drawing.Size(32, 19);
            this.montextBox78.TabIndex = 352;
            this.montextBox78.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox77
            // 
            this.montextBox77.Location = new System.Drawing.Point(233, 184);
            this.montextBox77.Name = "montextBox77";
            this.montextBox77.Size = new System.Drawing.Size(32, 19);
            this.montextBox77.TabIndex = 351;
            this.montextBox77.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox76
            // 
            this.montextBox76.Location = new System.Drawing.Point(197, 184);
            this.montextBox76.Name = "montextBox76";
            this.montextBox76.Size = new System.Drawing.Size(32, 19);
            this.montextBox76.TabIndex = 350;
            this.montextBox76.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox75
            // 
            this.montextBox75.Location = new System.Drawing.Point(161, 184);
            this.montextBox75.Name = "montextBox75";
            this.montextBox75.Size = new System.Drawing.Size(32, 19);
            this.montextBox75.TabIndex = 349;
            this.montextBox75.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox74
            // 
            this.montextBox74.Location = new System.Drawing.Point(125, 184);
            this.montextBox74.Name = "montextBox74";
            this.montextBox74.Size = new System.Drawing.Size(32, 19);
            this.montextBox74.TabIndex = 348;
            this.montextBox74.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox73
            // 
            this.montextBox73.Location = new System.Drawing.Point(89, 184);
            this.montextBox73.Name = "montextBox73";
            this.montextBox73.Size = new System.Drawing.Size(32, 19);
            this.montextBox73.TabIndex = 347;
            this.montextBox73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox72
            // 
            this.montextBox72.Location = new System.Drawing.Point(53, 184);
            this.montextBox72.Name = "montextBox72";
            this.montextBox72.Size = new System.Drawing.Size(32, 19);
            this.montextBox72.TabIndex = 346;
            this.montextBox72.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox71
            // 
            this.montextBox71.Location = new System.Drawing.Point(17, 184);
            this.montextBox71.Name = "montextBox71";
            this.montextBox71.Size = new System.Drawing.Size(32, 19);
            this.montextBox71.TabIndex = 345;
            this.montextBox71.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox70
            // 
            this.montextBox70.Location = new System.Drawing.Point(485, 159);
            this.montextBox70.Name = "montextBox70";
            this.montextBox70.Size = new System.Drawing.Size(32, 19);
            this.montextBox70.TabIndex = 344;
            this.montextBox70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox69
            // 
            this.montextBox69.Location = new System.Drawing.Point(449, 159);
            this.montextBox69.Name = "montextBox69";
            this.montextBox69.Size = new System.Drawing.Size(32, 19);
            this.montextBox69.TabIndex = 343;
            this.montextBox69.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox68
            // 
            this.montextBox68.Location = new System.Drawing.Point(413, 159);
            this.montextBox68.Name = "montextBox68";
            this.montextBox68.Size = new System.Drawing.Size(32, 19);
            this.montextBox68.TabIndex = 342;
            this.montextBox68.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox67
            // 
            this.montextBox67.Location = new System.Drawing.Point(377, 159);
            this.montextBox67.Name = "montextBox67";
            this.montextBox67.Size = new System.Drawing.Size(32, 19);
            this.montextBox67.TabIndex = 341;
            this.montextBox67.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox66
            // 
            this.montextBox66.Location = new System.Drawing.Point(341, 159);
            this.montextBox66.Name = "montextBox66";
            this.montextBox66.Size = new System.Drawing.Size(32, 19);
            this.montextBox66.TabIndex = 340;
            this.montextBox66.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox65
            // 
            this.montextBox65.Location = new System.Drawing.Point(305, 159);
            this.montextBox65.Name = "montextBox65";
            this.montextBox65.Size = new System.Drawing.Size(32, 19);
            this.montextBox65.TabIndex = 339;
            this.montextBox65.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox96
            // 
            this.montextBox96.Location = new System.Drawing.Point(413, 209);
            this.montextBox96.Name = "montextBox96";
            this.montextBox96.Size = new System.Drawing.Size(32, 19);
            this.montextBox96.TabIndex = 370;
            this.montextBox96.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox95
            // 
            this.montextBox95.Location = new System.Drawing.Point(377, 209);
            this.montextBox95.Name = "montextBox95";
            this.montextBox95.Size = new System.Drawing.Size(32, 19);
            this.montextBox95.TabIndex = 369;
            this.montextBox95.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox94
            // 
            this.montextBox94.Location = new System.Drawing.Point(341, 209);
            this.montextBox94.Name = "montextBox94";
            this.montextBox94.Size = new System.Drawing.Size(32, 19);
            this.montextBox94.TabIndex = 368;
            this.montextBox94.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox93
            // 
            this.montextBox93.Location = new System.Drawing.Point(305, 209);
            this.montextBox93.Name = "montextBox93";
            this.montextBox93.Size = new System.Drawing.Size(32, 19);
            this.montextBox93.TabIndex = 367;
            this.montextBox93.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox92
            // 
            this.montextBox92.Location = new System.Drawing.Point(269, 209);
            this.montextBox92.Name = "montextBox92";
            this.montextBox92.Size = new System.Drawing.Size(32, 19);
            this.montextBox92.TabIndex = 366;
            this.montextBox92.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox91
            // 
            this.montextBox91.Location = new System.Drawing.Point(233, 209);
            this.montextBox91.Name = "montextBox91";
            this.montextBox91.Size = new System.Drawing.Size(32, 19);
            this.montextBox91.TabIndex = 365;
            this.montextBox91.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox90
            // 
            this.montextBox90.Location = new System.Drawing.Point(197, 209);
            this.montextBox90.Name = "montextBox90";
            this.montextBox90.Size = new System.Drawing.Size(32, 19);
            this.montextBox90.TabIndex = 364;
            this.montextBox90.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox89
            // 
            this.montextBox89.Location = new System.Drawing.Point(161, 209);
            this.montextBox89.Name = "montextBox89";
            this.montextBox89.Size = new System.Drawing.Size(32, 19);
            this.montextBox89.TabIndex = 363;
            this.montextBox89.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox88
            // 
            this.montextBox88.Location = new System.Drawing.Point(125, 209);
            this.montextBox88.Name = "montextBox88";
            this.montextBox88.Size = new System.Drawing.Size(32, 19);
            this.montextBox88.TabIndex = 362;
            this.montextBox88.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox87
            // 
            this.montextBox87.Location = new System.Drawing.Point(89, 209);
            this.montextBox87.Name = "montextBox87";
            this.montextBox87.Size = new System.Drawing.Size(32, 19);
            this.montextBox87.TabIndex = 361;
            this.montextBox87.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox86
            // 
            this.montextBox86.Location = new System.Drawing.Point(53, 209);
            this.montextBox86.Name = "montextBox86";
            this.montextBox86.Size = new System.Drawing.Size(32, 19);
            this.montextBox86.TabIndex = 360;
            this.montextBox86.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox85
            // 
            this.montextBox85.Location = new System.Drawing.Point(17, 209);
            this.montextBox85.Name = "montextBox85";
            this.montextBox85.Size = new System.Drawing.Size(32, 19);
            this.montextBox85.TabIndex = 359;
            this.montextBox85.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox84
            // 
            this.montextBox84.Location = new System.Drawing.Point(485, 184);
            this.montextBox84.Name = "montextBox84";
            this.montextBox84.Size = new System.Drawing.Size(32, 19);
            this.montextBox84.TabIndex = 358;
            this.montextBox84.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox83
            // 
            this.montextBox83.Location = new System.Drawing.Point(449, 184);
            this.montextBox83.Name = "montextBox83";
            this.montextBox83.Size = new System.Drawing.Size(32, 19);
            this.montextBox83.TabIndex = 357;
            this.montextBox83.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox82
            // 
            this.montextBox82.Location = new System.Drawing.Point(413, 184);
            this.montextBox82.Name = "montextBox82";
            this.montextBox82.Size = new System.Drawing.Size(32, 19);
            this.montextBox82.TabIndex = 356;
            this.montextBox82.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox81
            // 
            this.montextBox81.Location = new System.Drawing.Point(377, 184);
            this.montextBox81.Name = "montextBox81";
            this.montextBox81.Size = new System.Drawing.Size(32, 19);
            this.montextBox81.TabIndex = 355;
            this.montextBox81.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox112
            // 
            this.montextBox112.Location = new System.Drawing.Point(485, 234);
            this.montextBox112.Name = "montextBox112";
            this.montextBox112.Size = new System.Drawing.Size(32, 19);
            this.montextBox112.TabIndex = 386;
            this.montextBox112.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox111
            // 
            this.montextBox111.Location = new System.Drawing.Point(449, 234);
            this.montextBox111.Name = "montextBox111";
            this.montextBox111.Size = new System.Drawing.Size(32, 19);
            this.montextBox111.TabIndex = 385;
            this.montextBox111.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox110
            // 
            this.montextBox110.Location = new System.Drawing.Point(413, 234);
            this.montextBox110.Name = "montextBox110";
            this.montextBox110.Size = new System.Drawing.Size(32, 19);
            this.montextBox110.TabIndex = 384;
            this.montextBox110.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox109
            // 
            this.montextBox109.Location = new System.Drawing.Point(377, 234);
            this.montextBox109.Name = "montextBox109";
            this.montextBox109.Size = new System.Drawing.Size(32, 19);
            this.montextBox109.TabIndex = 383;
            this.montextBox109.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox108
            // 
            this.montextBox108.Location = new System.Drawing.Point(341, 234);
            this.montextBox108.Name = "montextBox108";
            this.montextBox108.Size = new System.Drawing.Size(32, 19);
            this.montextBox108.TabIndex = 382;
            this.montextBox108.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox107
            // 
            this.montextBox107.Location = new System.Drawing.Point(305, 234);
            this.montextBox107.Name = "montextBox107";
            this.montextBox107.Size = new System.Drawing.Size(32, 19);
            this.montextBox107.TabIndex = 381;
            this.montextBox107.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox106
            // 
            this.montextBox106.Location = new System.Drawing.Point(269, 234);
            this.montextBox106.Name = "montextBox106";
            this.montextBox106.Size = new System.Drawing.Size(32, 19);
            this.montextBox106.TabIndex = 380;
            this.montextBox106.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox105
            // 
            this.montextBox105.Location = new System.Drawing.Point(233, 234);
            this.montextBox105.Name = "montextBox105";
            this.montextBox105.Size = new System.Drawing.Size(32, 19);
            this.montextBox105.TabIndex = 379;
            this.montextBox105.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox104
            // 
            this.montextBox104.Location = new System.Drawing.Point(197, 234);
            this.montextBox104.Name = "montextBox104";
            this.montextBox104.Size = new System.Drawing.Size(32, 19);
            this.montextBox104.TabIndex = 378;
            this.montextBox104.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox103
            // 
            this.montextBox103.Location = new System.Drawing.Point(161, 234);
            this.montextBox103.Name = "montextBox103";
            this.montextBox103.Size = new System.Drawing.Size(32, 19);
            this.montextBox103.TabIndex = 377;
            this.montextBox103.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox102
            // 
            this.montextBox102.Location = new System.Drawing.Point(125, 234);
            this.montextBox102.Name = "montextBox102";
            this.montextBox102.Size = new System.Drawing.Size(32, 19);
            this.montextBox102.TabIndex = 376;
            this.montextBox102.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox101
            // 
            this.montextBox101.Location = new System.Drawing.Point(89, 234);
            this.montextBox101.Name = "montextBox101";
            this.montextBox101.Size = new System.Drawing.Size(32, 19);
            this.montextBox101.TabIndex = 375;
            this.montextBox101.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox100
            // 
            this.montextBox100.Location = new System.Drawing.Point(53, 234);
            this.montextBox100.Name = "montextBox100";
            this.montextBox100.Size = new System.Drawing.Size(32, 19);
            this.montextBox100.TabIndex = 374;
            this.montextBox100.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox99
            // 
            this.montextBox99.Location = new System.Drawing.Point(17, 234);
            this.montextBox99.Name = "montextBox99";
            this.montextBox99.Size = new System.Drawing.Size(32, 19);
            this.montextBox99.TabIndex = 373;
            this.montextBox99.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox98
            // 
            this.montextBox98.Location = new System.Drawing.Point(485, 209);
            this.montextBox98.Name = "montextBox98";
            this.montextBox98.Size = new System.Drawing.Size(32, 19);
            this.montextBox98.TabIndex = 372;
            this.montextBox98.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox97
            // 
            this.montextBox97.Location = new System.Drawing.Point(449, 209);
            this.montextBox97.Name = "montextBox97";
            this.montextBox97.Size = new System.Drawing.Size(32, 19);
            this.montextBox97.TabIndex = 371;
            this.montextBox97.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox128
            // 
            this.montextBox128.Location = new System.Drawing.Point(53, 284);
            this.montextBox128.Name = "montextBox128";
            this.montextBox128.Size = new System.Drawing.Size(32, 19);
            this.montextBox128.TabIndex = 402;
            this.montextBox128.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox127
            // 
            this.montextBox127.Location = new System.Drawing.Point(17, 284);
            this.montextBox127.Name = "montextBox127";
            this.montextBox127.Size = new System.Drawing.Size(32, 19);
            this.montextBox127.TabIndex = 401;
            this.montextBox127.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox126
            // 
            this.montextBox126.Location = new System.Drawing.Point(485, 259);
            this.montextBox126.Name = "montextBox126";
            this.montextBox126.Size = new System.Drawing.Size(32, 19);
            this.montextBox126.TabIndex = 400;
            this.montextBox126.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox125
            // 
            this.montextBox125.Location = new System.Drawing.Point(449, 259);
            this.montextBox125.Name = "montextBox125";
            this.montextBox125.Size = new System.Drawing.Size(32, 19);
            this.montextBox125.TabIndex = 399;
            this.montextBox125.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox124
            // 
            this.montextBox124.Location = new System.Drawing.Point(413, 259);
            this.montextBox124.Name = "montextBox124";
            this.montextBox124.Size = new System.Drawing.Size(32, 19);
            this.montextBox124.TabIndex = 398;
            this.montextBox124.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox123
            // 
            this.montextBox123.Location = new System.Drawing.Point(377, 259);
            this.montextBox123.Name = "montextBox123";
            this.montextBox123.Size = new System.Drawing.Size(32, 19);
            this.montextBox123.TabIndex = 397;
            this.montextBox123.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox122
            // 
            this.montextBox122.Location = new System.Drawing.Point(341, 259);
            this.montextBox122.Name = "montextBox122";
            this.montextBox122.Size = new System.Drawing.Size(32, 19);
            this.montextBox122.TabIndex = 396;
            this.montextBox122.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox121
            // 
            this.montextBox121.Location = new System.Drawing.Point(305, 259);
            this.montextBox121.Name = "montextBox121";
            this.montextBox121.Size = new System.Drawing.Size(32, 19);
            this.montextBox121.TabIndex = 395;
            this.montextBox121.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox120
            // 
            this.montextBox120.Location = new System.Drawing.Point(269, 259);
            this.montextBox120.Name = "montextBox120";
            this.montextBox120.Size = new System.Drawing.Size(32, 19);
            this.montextBox120.TabIndex = 394;
            this.montextBox120.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox119
            // 
            this.montextBox119.Location = new System.Drawing.Point(233, 259);
            this.montextBox119.Name = "montextBox119";
            this.montextBox119.Size = new System.Drawing.Size(32, 19);
            this.montextBox119.TabIndex = 393;
            this.montextBox119.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox118
            // 
            this.montextBox118.Location = new System.Drawing.Point(197, 259);
            this.montextBox118.Name = "montextBox118";
            this.montextBox118.Size = new System.Drawing.Size(32, 19);
            this.montextBox118.TabIndex = 392;
            this.montextBox118.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox117
            // 
            this.montextBox117.Location = new System.Drawing.Point(161, 259);
            this.montextBox117.Name = "montextBox117";
            this.montextBox117.Size = new System.Drawing.Size(32, 19);
            this.montextBox117.TabIndex = 391;
            this.montextBox117.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox116
            // 
            this.montextBox116.Location = new System.Drawing.Point(125, 259);
            this.montextBox116.Name = "montextBox116";
            this.montextBox116.Size = new System.Drawing.Size(32, 19);
            this.montextBox116.TabIndex = 390;
            this.montextBox116.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox115
            // 
            this.montextBox115.Location = new System.Drawing.Point(89, 259);
            this.montextBox115.Name = "montextBox115";
            this.montextBox115.Size = new System.Drawing.Size(32, 19);
            this.montextBox115.TabIndex = 389;
            this.montextBox115.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox114
            // 
            this.montextBox114.Location = new System.Drawing.Point(53, 259);
            this.montextBox114.Name = "montextBox114";
            this.montextBox114.Size = new System.Drawing.Size(32, 19);
            this.montextBox114.TabIndex = 388;
            this.montextBox114.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox113
            // 
            this.montextBox113.Location = new System.Drawing.Point(17, 259);
            this.montextBox113.Name = "montextBox113";
            this.montextBox113.Size = new System.Drawing.Size(32, 19);
            this.montextBox113.TabIndex = 387;
            this.montextBox113.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox144
            // 
            this.montextBox144.Location = new System.Drawing.Point(125, 309);
            this.montextBox144.Name = "montextBox144";
            this.montextBox144.Size = new System.Drawing.Size(32, 19);
            this.montextBox144.TabIndex = 418;
            this.montextBox144.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox143
            // 
            this.montextBox143.Location = new System.Drawing.Point(89, 309);
            this.montextBox143.Name = "montextBox143";
            this.montextBox143.Size = new System.Drawing.Size(32, 19);
            this.montextBox143.TabIndex = 417;
            this.montextBox143.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox142
            // 
            this.montextBox142.Location = new System.Drawing.Point(53, 309);
            this.montextBox142.Name = "montextBox142";
            this.montextBox142.Size = new System.Drawing.Size(32, 19);
            this.montextBox142.TabIndex = 416;
            this.montextBox142.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox141
            // 
            this.montextBox141.Location = new System.Drawing.Point(17, 309);
            this.montextBox141.Name = "montextBox141";
            this.montextBox141.Size = new System.Drawing.Size(32, 19);
            this.montextBox141.TabIndex = 415;
            this.montextBox141.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox140
            // 
            this.montextBox140.Location = new System.Drawing.Point(485, 284);
            this.montextBox140.Name = "montextBox140";
            this.montextBox140.Size = new System.Drawing.Size(32, 19);
            this.montextBox140.TabIndex = 414;
            this.montextBox140.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox139
            // 
            this.montextBox139.Location = new System.Drawing.Point(449, 284);
            this.montextBox139.Name = "montextBox139";
            this.montextBox139.Size = new System.Drawing.Size(32, 19);
            this.montextBox139.TabIndex = 413;
            this.montextBox139.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox138
            // 
            this.montextBox138.Location = new System.Drawing.Point(413, 284);
            this.montextBox138.Name = "montextBox138";
            this.montextBox138.Size = new System.Drawing.Size(32, 19);
            this.montextBox138.TabIndex = 412;
            this.montextBox138.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox137
            // 
            this.montextBox137.Location = new System.Drawing.Point(377, 284);
            this.montextBox137.Name = "montextBox137";
            this.montextBox137.Size = new System.Drawing.Size(32, 19);
            this.montextBox137.TabIndex = 411;
            this.montextBox137.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox136
            // 
            this.montextBox136.Location = new System.Drawing.Point(341, 284);
            this.montextBox136.Name = "montextBox136";
            this.montextBox136.Size = new System.Drawing.Size(32, 19);
            this.montextBox136.TabIndex = 410;
            this.montextBox136.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox135
            // 
            this.montextBox135.Location = new System.Drawing.Point(305, 284);
            this.montextBox135.Name = "montextBox135";
            this.montextBox135.Size = new System.Drawing.Size(32, 19);
            this.montextBox135.TabIndex = 409;
            this.montextBox135.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox134
            // 
            this.montextBox134.Location = new System.Drawing.Point(269, 284);
            this.montextBox134.Name = "montextBox134";
            this.montextBox134.Size = new System.Drawing.Size(32, 19);
            this.montextBox134.TabIndex = 408;
            this.montextBox134.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox133
            // 
            this.montextBox133.Location = new System.Drawing.Point(233, 284);
            this.montextBox133.Name = "montextBox133";
            this.montextBox133.Size = new System.Drawing.Size(32, 19);
            this.montextBox133.TabIndex = 407;
            this.montextBox133.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox132
            // 
            this.montextBox132.Location = new System.Drawing.Point(197, 284);
            this.montextBox132.Name = "montextBox132";
            this.montextBox132.Size = new System.Drawing.Size(32, 19);
            this.montextBox132.TabIndex = 406;
            this.montextBox132.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox131
            // 
            this.montextBox131.Location = new System.Drawing.Point(161, 284);
            this.montextBox131.Name = "montextBox131";
            this.montextBox131.Size = new System.Drawing.Size(32, 19);
            this.montextBox131.TabIndex = 405;
            this.montextBox131.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox130
            // 
            this.montextBox130.Location = new System.Drawing.Point(125, 284);
            this.montextBox130.Name = "montextBox130";
            this.montextBox130.Size = new System.Drawing.Size(32, 19);
            this.montextBox130.TabIndex = 404;
            this.montextBox130.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox129
            // 
            this.montextBox129.Location = new System.Drawing.Point(89, 284);
            this.montextBox129.Name = "montextBox129";
            this.montextBox129.Size = new System.Drawing.Size(32, 19);
            this.montextBox129.TabIndex = 403;
            this.montextBox129.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox160
            // 
            this.montextBox160.Location = new System.Drawing.Point(197, 334);
            this.montextBox160.Name = "montextBox160";
            this.montextBox160.Size = new System.Drawing.Size(32, 19);
            this.montextBox160.TabIndex = 434;
            this.montextBox160.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox159
            // 
            this.montextBox159.Location = new System.Drawing.Point(161, 334);
            this.montextBox159.Name = "montextBox159";
            this.montextBox159.Size = new System.Drawing.Size(32, 19);
            this.montextBox159.TabIndex = 433;
            this.montextBox159.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox158
            // 
            this.montextBox158.Location = new System.Drawing.Point(125, 334);
            this.montextBox158.Name = "montextBox158";
            this.montextBox158.Size = new System.Drawing.Size(32, 19);
            this.montextBox158.TabIndex = 432;
            this.montextBox158.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox157
            // 
            this.montextBox157.Location = new System.Drawing.Point(89, 334);
            this.montextBox157.Name = "montextBox157";
            this.montextBox157.Size = new System.Drawing.Size(32, 19);
            this.montextBox157.TabIndex = 431;
            this.montextBox157.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox156
            // 
            this.montextBox156.Location = new System.Drawing.Point(53, 334);
            this.montextBox156.Name = "montextBox156";
            this.montextBox156.Size = new System.Drawing.Size(32, 19);
            this.montextBox156.TabIndex = 430;
            this.montextBox156.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox155
            // 
            this.montextBox155.Location = new System.Drawing.Point(17, 334);
            this.montextBox155.Name = "montextBox155";
            this.montextBox155.Size = new System.Drawing.Size(32, 19);
            this.montextBox155.TabIndex = 429;
            this.montextBox155.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox59
            // 
            this.montextBox59.Location = new System.Drawing.Point(89, 159);
            this.montextBox59.Name = "montextBox59";
            this.montextBox59.Size = new System.Drawing.Size(32, 19);
            this.montextBox59.TabIndex = 333;
            this.montextBox59.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox154
            // 
            this.montextBox154.Location = new System.Drawing.Point(485, 309);
            this.montextBox154.Name = "montextBox154";
            this.montextBox154.Size = new System.Drawing.Size(32, 19);
            this.montextBox154.TabIndex = 428;
            this.montextBox154.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox153
            // 
            this.montextBox153.Location = new System.Drawing.Point(449, 309);
            this.montextBox153.Name = "montextBox153";
            this.montextBox153.Size = new System.Drawing.Size(32, 19);
            this.montextBox153.TabIndex = 427;
            this.montextBox153.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox152
            // 
            this.montextBox152.Location = new System.Drawing.Point(413, 309);
            this.montextBox152.Name = "montextBox152";
            this.montextBox152.Size = new System.Drawing.Size(32, 19);
            this.montextBox152.TabIndex = 426;
            this.montextBox152.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox151
            // 
            this.montextBox151.Location = new System.Drawing.Point(377, 309);
            this.montextBox151.Name = "montextBox151";
            this.montextBox151.Size = new System.Drawing.Size(32, 19);
            this.montextBox151.TabIndex = 425;
            this.montextBox151.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox150
            // 
            this.montextBox150.Location = new System.Drawing.Point(341, 309);
            this.montextBox150.Name = "montextBox150";
            this.montextBox150.Size = new System.Drawing.Size(32, 19);
            this.montextBox150.TabIndex = 424;
            this.montextBox150.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox149
            // 
            this.montextBox149.Location = new System.Drawing.Point(305, 309);
            this.montextBox149.Name = "montextBox149";
            this.montextBox149.Size = new System.Drawing.Size(32, 19);
            this.montextBox149.TabIndex = 423;
            this.montextBox149.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox148
            // 
            this.montextBox148.Location = new System.Drawing.Point(269, 309);
            this.montextBox148.Name = "montextBox148";
            this.montextBox148.Size = new System.Drawing.Size(32, 19);
            this.montextBox148.TabIndex = 422;
            this.montextBox148.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox147
            // 
            this.montextBox147.Location = new System.Drawing.Point(233, 309);
            this.montextBox147.Name = "montextBox147";
            this.montextBox147.Size = new System.Drawing.Size(32, 19);
            this.montextBox147.TabIndex = 421;
            this.montextBox147.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox146
            // 
            this.montextBox146.Location = new System.Drawing.Point(197, 309);
            this.montextBox146.Name = "montextBox146";
            this.montextBox146.Size = new System.Drawing.Size(32, 19);
            this.montextBox146.TabIndex = 420;
            this.montextBox146.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox145
            // 
            this.montextBox145.Location = new System.Drawing.Point(161, 309);
            this.montextBox145.Name = "montextBox145";
            this.montextBox145.Size = new System.Drawing.Size(32, 19);
            this.montextBox145.TabIndex = 419;
            this.montextBox145.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox176
            // 
            this.montextBox176.Location = new System.Drawing.Point(269, 359);
            this.montextBox176.Name = "montextBox176";
            this.montextBox176.Size = new System.Drawing.Size(32, 19);
            this.montextBox176.TabIndex = 450;
            this.montextBox176.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox175
            // 
            this.montextBox175.Location = new System.Drawing.Point(233, 359);
            this.montextBox175.Name = "montextBox175";
            this.montextBox175.Size = new System.Drawing.Size(32, 19);
            this.montextBox175.TabIndex = 449;
            this.montextBox175.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox174
            // 
            this.montextBox174.Location = new System.Drawing.Point(197, 359);
            this.montextBox174.Name = "montextBox174";
            this.montextBox174.Size = new System.Drawing.Size(32, 19);
            this.montextBox174.TabIndex = 448;
            this.montextBox174.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox173
            // 
            this.montextBox173.Location = new System.Drawing.Point(161, 359);
            this.montextBox173.Name = "montextBox173";
            this.montextBox173.Size = new System.Drawing.Size(32, 19);
            this.montextBox173.TabIndex = 447;
            this.montextBox173.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox172
            // 
            this.montextBox172.Location = new System.Drawing.Point(125, 359);
            this.montextBox172.Name = "montextBox172";
            this.montextBox172.Size = new System.Drawing.Size(32, 19);
            this.montextBox172.TabIndex = 446;
            this.montextBox172.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox171
            // 
            this.montextBox171.Location = new System.Drawing.Point(89, 359);
            this.montextBox171.Name = "montextBox171";
            this.montextBox171.Size = new System.Drawing.Size(32, 19);
            this.montextBox171.TabIndex = 445;
            this.montextBox171.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox170
            // 
            this.montextBox170.Location = new System.Drawing.Point(53, 359);
            this.montextBox170.Name = "montextBox170";
            this.montextBox170.Size = new System.Drawing.Size(32, 19);
            this.montextBox170.TabIndex = 444;
            this.montextBox170.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox169
            // 
            this.montextBox169.Location = new System.Drawing.Point(17, 359);
            this.montextBox169.Name = "montextBox169";
            this.montextBox169.Size = new System.Drawing.Size(32, 19);
            this.montextBox169.TabIndex = 443;
            this.montextBox169.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox168
            // 
            this.montextBox168.Location = new System.Drawing.Point(485, 334);
            this.montextBox168.Name = "montextBox168";
            this.montextBox168.Size = new System.Drawing.Size(32, 19);
            this.montextBox168.TabIndex = 442;
            this.montextBox168.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox167
            // 
            this.montextBox167.Location = new System.Drawing.Point(449, 334);
            this.montextBox167.Name = "montextBox167";
            this.montextBox167.Size = new System.Drawing.Size(32, 19);
            this.montextBox167.TabIndex = 441;
            this.montextBox167.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox166
            // 
            this.montextBox166.Location = new System.Drawing.Point(413, 334);
            this.montextBox166.Name = "montextBox166";
            this.montextBox166.Size = new System.Drawing.Size(32, 19);
            this.montextBox166.TabIndex = 440;
            this.montextBox166.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox165
            // 
            this.montextBox165.Location = new System.Drawing.Point(377, 334);
            this.montextBox165.Name = "montextBox165";
            this.montextBox165.Size = new System.Drawing.Size(32, 19);
            this.montextBox165.TabIndex = 439;
            this.montextBox165.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox164
            // 
            this.montextBox164.Location = new System.Drawing.Point(341, 334);
            this.montextBox164.Name = "montextBox164";
            this.montextBox164.Size = new System.Drawing.Size(32, 19);
            this.montextBox164.TabIndex = 438;
            this.montextBox164.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox163
            // 
            this.montextBox163.Location = new System.Drawing.Point(305, 334);
            this.montextBox163.Name = "montextBox163";
            this.montextBox163.Size = new System.Drawing.Size(32, 19);
            this.montextBox163.TabIndex = 437;
            this.montextBox163.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox162
            // 
            this.montextBox162.Location = new System.Drawing.Point(269, 334);
            this.montextBox162.Name = "montextBox162";
            this.montextBox162.Size = new System.Drawing.Size(32, 19);
            this.montextBox162.TabIndex = 436;
            this.montextBox162.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox161
            // 
            this.montextBox161.Location = new System.Drawing.Point(233, 334);
            this.montextBox161.Name = "montextBox161";
            this.montextBox161.Size = new System.Drawing.Size(32, 19);
            this.montextBox161.TabIndex = 435;
            this.montextBox161.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox192
            // 
            this.montextBox192.Location = new System.Drawing.Point(341, 384);
            this.montextBox192.Name = "montextBox192";
            this.montextBox192.Size = new System.Drawing.Size(32, 19);
            this.montextBox192.TabIndex = 466;
            this.montextBox192.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox191
            // 
            this.montextBox191.Location = new System.Drawing.Point(305, 384);
            this.montextBox191.Name = "montextBox191";
            this.montextBox191.Size = new System.Drawing.Size(32, 19);
            this.montextBox191.TabIndex = 465;
            this.montextBox191.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox190
            // 
            this.montextBox190.Location = new System.Drawing.Point(269, 384);
            this.montextBox190.Name = "montextBox190";
            this.montextBox190.Size = new System.Drawing.Size(32, 19);
            this.montextBox190.TabIndex = 464;
            this.montextBox190.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox189
            // 
            this.montextBox189.Location = new System.Drawing.Point(233, 384);
            this.montextBox189.Name = "montextBox189";
            this.montextBox189.Size = new System.Drawing.Size(32, 19);
            this.montextBox189.TabIndex = 463;
            this.montextBox189.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox188
            // 
            this.montextBox188.Location = new System.Drawing.Point(197, 384);
            this.montextBox188.Name = "montextBox188";
            this.montextBox188.Size = new System.Drawing.Size(32, 19);
            this.montextBox188.TabIndex = 462;
            this.montextBox188.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox187
            // 
            this.montextBox187.Location = new System.Drawing.Point(161, 384);
            this.montextBox187.Name = "montextBox187";
            this.montextBox187.Size = new System.Drawing.Size(32, 19);
            this.montextBox187.TabIndex = 461;
            this.montextBox187.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox186
            // 
            this.montextBox186.Location = new System.Drawing.Point(125, 384);
            this.montextBox186.Name = "montextBox186";
            this.montextBox186.Size = new System.Drawing.Size(32, 19);
            this.montextBox186.TabIndex = 460;
            this.montextBox186.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox185
            // 
            this.montextBox185.Location = new System.Drawing.Point(89, 384);
            this.montextBox185.Name = "montextBox185";
            this.montextBox185.Size = new System.Drawing.Size(32, 19);
            this.montextBox185.TabIndex = 459;
            this.montextBox185.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox184
            // 
            this.montextBox184.Location = new System.Drawing.Point(53, 384);
            this.montextBox184.Name = "montextBox184";
            this.montextBox184.Size = new System.Drawing.Size(32, 19);
            this.montextBox184.TabIndex = 458;
            this.montextBox184.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox183
            // 
            this.montextBox183.Location = new System.Drawing.Point(17, 384);
            this.montextBox183.Name = "montextBox183";
            this.montextBox183.Size = new System.Drawing.Size(32, 19);
            this.montextBox183.TabIndex = 457;
            this.montextBox183.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox182
            // 
            this.montextBox182.Location = new System.Drawing.Point(485, 359);
            this.montextBox182.Name = "montextBox182";
            this.montextBox182.Size = new System.Drawing.Size(32, 19);
            this.montextBox182.TabIndex = 456;
            this.montextBox182.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox181
            // 
            this.montextBox181.Location = new System.Drawing.Point(449, 359);
            this.montextBox181.Name = "montextBox181";
            this.montextBox181.Size = new System.Drawing.Size(32, 19);
            this.montextBox181.TabIndex = 455;
            this.montextBox181.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox180
            // 
            this.montextBox180.Location = new System.Drawing.Point(413, 359);
            this.montextBox180.Name = "montextBox180";
            this.montextBox180.Size = new System.Drawing.Size(32, 19);
            this.montextBox180.TabIndex = 454;
            this.montextBox180.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox179
            // 
            this.montextBox179.Location = new System.Drawing.Point(377, 359);
            this.montextBox179.Name = "montextBox179";
            this.montextBox179.Size = new System.Drawing.Size(32, 19);
            this.montextBox179.TabIndex = 453;
            this.montextBox179.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox178
            // 
            this.montextBox178.Location = new System.Drawing.Point(341, 359);
            this.montextBox178.Name = "montextBox178";
            this.montextBox178.Size = new System.Drawing.Size(32, 19);
            this.montextBox178.TabIndex = 452;
            this.montextBox178.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox177
            // 
            this.montextBox177.Location = new System.Drawing.Point(305, 359);
            this.montextBox177.Name = "montextBox177";
            this.montextBox177.Size = new System.Drawing.Size(32, 19);
            this.montextBox177.TabIndex = 451;
            this.montextBox177.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox208
            // 
            this.montextBox208.Location = new System.Drawing.Point(413, 409);
            this.montextBox208.Name = "montextBox208";
            this.montextBox208.Size = new System.Drawing.Size(32, 19);
            this.montextBox208.TabIndex = 482;
            this.montextBox208.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox207
            // 
            this.montextBox207.Location = new System.Drawing.Point(377, 409);
            this.montextBox207.Name = "montextBox207";
            this.montextBox207.Size = new System.Drawing.Size(32, 19);
            this.montextBox207.TabIndex = 481;
            this.montextBox207.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox206
            // 
            this.montextBox206.Location = new System.Drawing.Point(341, 409);
            this.montextBox206.Name = "montextBox206";
            this.montextBox206.Size = new System.Drawing.Size(32, 19);
            this.montextBox206.TabIndex = 480;
            this.montextBox206.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox205
            // 
            this.montextBox205.Location = new System.Drawing.Point(305, 409);
            this.montextBox205.Name = "montextBox205";
            this.montextBox205.Size = new System.Drawing.Size(32, 19);
            this.montextBox205.TabIndex = 479;
            this.montextBox205.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox204
            // 
            this.montextBox204.Location = new System.Drawing.Point(269, 409);
            this.montextBox204.Name = "montextBox204";
            this.montextBox204.Size = new System.Drawing.Size(32, 19);
            this.montextBox204.TabIndex = 478;
            this.montextBox204.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox203
            // 
            this.montextBox203.Location = new System.Drawing.Point(233, 409);
            this.montextBox203.Name = "montextBox203";
            this.montextBox203.Size = new System.Drawing.Size(32, 19);
            this.montextBox203.TabIndex = 477;
            this.montextBox203.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox202
            // 
            this.montextBox202.Location = new System.Drawing.Point(197, 409);
            this.montextBox202.Name = "montextBox202";
            this.montextBox202.Size = new System.Drawing.Size(32, 19);
            this.montextBox202.TabIndex = 476;
            this.montextBox202.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox201
            // 
            this.montextBox201.Location = new System.Drawing.Point(161, 409);
            this.montextBox201.Name = "montextBox201";
            this.montextBox201.Size = new System.Drawing.Size(32, 19);
            this.montextBox201.TabIndex = 475;
            this.montextBox201.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox200
            // 
            this.montextBox200.Location = new System.Drawing.Point(125, 409);
            this.montextBox200.Name = "montextBox200";
            this.montextBox200.Size = new System.Drawing.Size(32, 19);
            this.montextBox200.TabIndex = 474;
            this.montextBox200.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox199
            // 
            this.montextBox199.Location = new System.Drawing.Point(89, 409);
            this.montextBox199.Name = "montextBox199";
            this.montextBox199.Size = new System.Drawing.Size(32, 19);
            this.montextBox199.TabIndex = 473;
            this.montextBox199.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox198
            // 
            this.montextBox198.Location = new System.Drawing.Point(53, 409);
            this.montextBox198.Name = "montextBox198";
            this.montextBox198.Size = new System.Drawing.Size(32, 19);
            this.montextBox198.TabIndex = 472;
            this.montextBox198.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox197
            // 
            this.montextBox197.Location = new System.Drawing.Point(17, 409);
            this.montextBox197.Name = "montextBox197";
            this.montextBox197.Size = new System.Drawing.Size(32, 19);
            this.montextBox197.TabIndex = 471;
            this.montextBox197.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox196
            // 
            this.montextBox196.Location = new System.Drawing.Point(485, 384);
            this.montextBox196.Name = "montextBox196";
            this.montextBox196.Size = new System.Drawing.Size(32, 19);
            this.montextBox196.TabIndex = 470;
            this.montextBox196.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox195
            // 
            this.montextBox195.Location = new System.Drawing.Point(449, 384);
            this.montextBox195.Name = "montextBox195";
            this.montextBox195.Size = new System.Drawing.Size(32, 19);
            this.montextBox195.TabIndex = 469;
            this.montextBox195.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox194
            // 
            this.montextBox194.Location = new System.Drawing.Point(413, 384);
            this.montextBox194.Name = "montextBox194";
            this.montextBox194.Size = new System.Drawing.Size(32, 19);
            this.montextBox194.TabIndex = 468;
            this.montextBox194.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox193
            // 
            this.montextBox193.Location = new System.Drawing.Point(377, 384);
            this.montextBox193.Name = "montextBox193";
            this.montextBox193.Size = new System.Drawing.Size(32, 19);
            this.montextBox193.TabIndex = 467;
            this.montextBox193.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox224
            // 
            this.montextBox224.Location = new System.Drawing.Point(485, 434);
            this.montextBox224.Name = "montextBox224";
            this.montextBox224.Size = new System.Drawing.Size(32, 19);
            this.montextBox224.TabIndex = 498;
            this.montextBox224.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox223
            // 
            this.montextBox223.Location = new System.Drawing.Point(449, 434);
            this.montextBox223.Name = "montextBox223";
            this.montextBox223.Size = new System.Drawing.Size(32, 19);
            this.montextBox223.TabIndex = 497;
            this.montextBox223.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox222
            // 
            this.montextBox222.Location = new System.Drawing.Point(413, 434);
            this.montextBox222.Name = "montextBox222";
            this.montextBox222.Size = new System.Drawing.Size(32, 19);
            this.montextBox222.TabIndex = 496;
            this.montextBox222.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox221
            // 
            this.montextBox221.Location = new System.Drawing.Point(377, 434);
            this.montextBox221.Name = "montextBox221";
            this.montextBox221.Size = new System.Drawing.Size(32, 19);
            this.montextBox221.TabIndex = 495;
            this.montextBox221.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox220
            // 
            this.montextBox220.Location = new System.Drawing.Point(341, 434);
            this.montextBox220.Name = "montextBox220";
            this.montextBox220.Size = new System.Drawing.Size(32, 19);
            this.montextBox220.TabIndex = 494;
            this.montextBox220.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox219
            // 
            this.montextBox219.Location = new System.Drawing.Point(305, 434);
            this.montextBox219.Name = "montextBox219";
            this.montextBox219.Size = new System.Drawing.Size(32, 19);
            this.montextBox219.TabIndex = 493;
            this.montextBox219.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox218
            // 
            this.montextBox218.Location = new System.Drawing.Point(269, 434);
            this.montextBox218.Name = "montextBox218";
            this.montextBox218.Size = new System.Drawing.Size(32, 19);
            this.montextBox218.TabIndex = 492;
            this.montextBox218.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox217
            // 
            this.montextBox217.Location = new System.Drawing.Point(233, 434);
            this.montextBox217.Name = "montextBox217";
            this.montextBox217.Size = new System.Drawing.Size(32, 19);
            this.montextBox217.TabIndex = 491;
            this.montextBox217.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox216
            // 
            this.montextBox216.Location = new System.Drawing.Point(197, 434);
            this.montextBox216.Name = "montextBox216";
            this.montextBox216.Size = new System.Drawing.Size(32, 19);
            this.montextBox216.TabIndex = 490;
            this.montextBox216.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox215
            // 
            this.montextBox215.Location = new System.Drawing.Point(161, 434);
            this.montextBox215.Name = "montextBox215";
            this.montextBox215.Size = new System.Drawing.Size(32, 19);
            this.montextBox215.TabIndex = 489;
            this.montextBox215.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox214
            // 
            this.montextBox214.Location = new System.Drawing.Point(125, 434);
            this.montextBox214.Name = "montextBox214";
            this.montextBox214.Size = new System.Drawing.Size(32, 19);
            this.montextBox214.TabIndex = 488;
            this.montextBox214.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox213
            // 
            this.montextBox213.Location = new System.Drawing.Point(89, 434);
            this.montextBox213.Name = "montextBox213";
            this.montextBox213.Size = new System.Drawing.Size(32, 19);
            this.montextBox213.TabIndex = 487;
            this.montextBox213.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox212
            // 
            this.montextBox212.Location = new System.Drawing.Point(53, 434);
            this.montextBox212.Name = "montextBox212";
            this.montextBox212.Size = new System.Drawing.Size(32, 19);
            this.montextBox212.TabIndex = 486;
            this.montextBox212.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox211
            // 
            this.montextBox211.Location = new System.Drawing.Point(17, 434);
            this.montextBox211.Name = "montextBox211";
            this.montextBox211.Size = new System.Drawing.Size(32, 19);
            this.montextBox211.TabIndex = 485;
            this.montextBox211.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox210
            // 
            this.montextBox210.Location = new System.Drawing.Point(485, 409);
            this.montextBox210.Name = "montextBox210";
            this.montextBox210.Size = new System.Drawing.Size(32, 19);
            this.montextBox210.TabIndex = 484;
            this.montextBox210.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox209
            // 
            this.montextBox209.Location = new System.Drawing.Point(449, 409);
            this.montextBox209.Name = "montextBox209";
            this.montextBox209.Size = new System.Drawing.Size(32, 19);
            this.montextBox209.TabIndex = 483;
            this.montextBox209.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montagtexB1
            // 
            this.montagtexB1.Location = new System.Drawing.Point(105, 32);
            this.montagtexB1.Name = "montagtexB1";
            this.montagtexB1.Size = new System.Drawing.Size(28, 19);
            this.montagtexB1.TabIndex = 504;
            this.montagtexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.montagtexB1.TextChanged += new System.EventHandler(this.montagtexB1_TextChanged);
            this.montagtexB1.Validated += new System.EventHandler(this.montagtexB1_Validated);
            // 
            // montextBox37
            // 
            this.montextBox37.Location = new System.Drawing.Point(305, 109);
            this.montextBox37.Name = "montextBox37";
            this.montextBox37.Size = new System.Drawing.Size(32, 19);
            this.montextBox37.TabIndex = 311;
            this.montextBox37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox36
            // 
            this.montextBox36.Location = new System.Drawing.Point(269, 109);
            this.montextBox36.Name = "montextBox36";
            this.montextBox36.Size = new System.Drawing.Size(32, 19);
            this.montextBox36.TabIndex = 310;
            this.montextBox36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox35
            // 
            this.montextBox35.Location = new System.Drawing.Point(233, 109);
            this.montextBox35.Name = "montextBox35";
            this.montextBox35.Size = new System.Drawing.Size(32, 19);
            this.montextBox35.TabIndex = 309;
            this.montextBox35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montagtexB2
            // 
            this.montagtexB2.Location = new System.Drawing.Point(237, 32);
            this.montagtexB2.Name = "montagtexB2";
            this.montagtexB2.Size = new System.Drawing.Size(28, 19);
            this.montagtexB2.TabIndex = 505;
            this.montagtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.montagtexB2.TextChanged += new System.EventHandler(this.montagtexB2_TextChanged);
            this.montagtexB2.Validated += new System.EventHandler(this.montagtexB2_Validated);
            // 
            // montextBox34
            // 
            this.montextBox34.Location = new System.Drawing.Point(197, 109);
            this.montextBox34.Name = "montextBox34";
            this.montextBox34.Size = new System.Drawing.Size(32, 19);
            this.montextBox34.TabIndex = 308;
            this.montextBox34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox33
            // 
            this.montextBox33.Location = new System.Drawing.Point(161, 109);
            this.montextBox33.Name = "montextBox33";
            this.montextBox33.Size = new System.Drawing.Size(32, 19);
            this.montextBox33.TabIndex = 307;
            this.montextBox33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox64
            // 
            this.montextBox64.Location = new System.Drawing.Point(269, 159);
            this.montextBox64.Name = "montextBox64";
            this.montextBox64.Size = new System.Drawing.Size(32, 19);
            this.montextBox64.TabIndex = 338;
            this.montextBox64.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox63
            // 
            this.montextBox63.Location = new System.Drawing.Point(233, 159);
            this.montextBox63.Name = "montextBox63";
            this.montextBox63.Size = new System.Drawing.Size(32, 19);
            this.montextBox63.TabIndex = 337;
            this.montextBox63.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox62
            // 
            this.montextBox62.Location = new System.Drawing.Point(197, 159);
            this.montextBox62.Name = "montextBox62";
            this.montextBox62.Size = new System.Drawing.Size(32, 19);
            this.montextBox62.TabIndex = 336;
            this.montextBox62.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox61
            // 
            this.montextBox61.Location = new System.Drawing.Point(161, 159);
            this.montextBox61.Name = "montextBox61";
            this.montextBox61.Size = new System.Drawing.Size(32, 19);
            this.montextBox61.TabIndex = 335;
            this.montextBox61.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox60
            // 
            this.montextBox60.Location = new System.Drawing.Point(125, 159);
            this.montextBox60.Name = "montextBox60";
            this.montextBox60.Size = new System.Drawing.Size(32, 19);
            this.montextBox60.TabIndex = 334;
            this.montextBox60.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox1
            // 
            this.montextBox1.Location = new System.Drawing.Point(17, 59);
            this.montextBox1.Name = "montextBox1";
            this.montextBox1.Size = new System.Drawing.Size(32, 19);
            this.montextBox1.TabIndex = 275;
            this.montextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox2
            // 
            this.montextBox2.Location = new System.Drawing.Point(53, 59);
            this.montextBox2.Name = "montextBox2";
            this.montextBox2.Size = new System.Drawing.Size(32, 19);
            this.montextBox2.TabIndex = 276;
            this.montextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox4
            // 
            this.montextBox4.Location = new System.Drawing.Point(125, 59);
            this.montextBox4.Name = "montextBox4";
            this.montextBox4.Size = new System.Drawing.Size(32, 19);
            this.montextBox4.TabIndex = 278;
            this.montextBox4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox3
            // 
            this.montextBox3.Location = new System.Drawing.Point(89, 59);
            this.montextBox3.Name = "montextBox3";
            this.montextBox3.Size = new System.Drawing.Size(32, 19);
            this.montextBox3.TabIndex = 277;
            this.montextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox8
            // 
            this.montextBox8.Location = new System.Drawing.Point(269, 59);
            this.montextBox8.Name = "montextBox8";
            this.montextBox8.Size = new System.Drawing.Size(32, 19);
            this.montextBox8.TabIndex = 282;
            this.montextBox8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox7
            // 
            this.montextBox7.Location = new System.Drawing.Point(233, 59);
            this.montextBox7.Name = "montextBox7";
            this.montextBox7.Size = new System.Drawing.Size(32, 19);
            this.montextBox7.TabIndex = 281;
            this.montextBox7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox6
            // 
            this.montextBox6.Location = new System.Drawing.Point(197, 59);
            this.montextBox6.Name = "montextBox6";
            this.montextBox6.Size = new System.Drawing.Size(32, 19);
            this.montextBox6.TabIndex = 280;
            this.montextBox6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox5
            // 
            this.montextBox5.Location = new System.Drawing.Point(161, 59);
            this.montextBox5.Name = "montextBox5";
            this.montextBox5.Size = new System.Drawing.Size(32, 19);
            this.montextBox5.TabIndex = 279;
            this.montextBox5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox16
            // 
            this.montextBox16.Location = new System.Drawing.Point(53, 84);
            this.montextBox16.Name = "montextBox16";
            this.montextBox16.Size = new System.Drawing.Size(32, 19);
            this.montextBox16.TabIndex = 290;
            this.montextBox16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox15
            // 
            this.montextBox15.Location = new System.Drawing.Point(17, 84);
            this.montextBox15.Name = "montextBox15";
            this.montextBox15.Size = new System.Drawing.Size(32, 19);
            this.montextBox15.TabIndex = 289;
            this.montextBox15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox14
            // 
            this.montextBox14.Location = new System.Drawing.Point(485, 59);
            this.montextBox14.Name = "montextBox14";
            this.montextBox14.Size = new System.Drawing.Size(32, 19);
            this.montextBox14.TabIndex = 288;
            this.montextBox14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox13
            // 
            this.montextBox13.Location = new System.Drawing.Point(449, 59);
            this.montextBox13.Name = "montextBox13";
            this.montextBox13.Size = new System.Drawing.Size(32, 19);
            this.montextBox13.TabIndex = 287;
            this.montextBox13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox12
            // 
            this.montextBox12.Location = new System.Drawing.Point(413, 59);
            this.montextBox12.Name = "montextBox12";
            this.montextBox12.Size = new System.Drawing.Size(32, 19);
            this.montextBox12.TabIndex = 286;
            this.montextBox12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox11
            // 
            this.montextBox11.Location = new System.Drawing.Point(377, 59);
            this.montextBox11.Name = "montextBox11";
            this.montextBox11.Size = new System.Drawing.Size(32, 19);
            this.montextBox11.TabIndex = 285;
            this.montextBox11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox10
            // 
            this.montextBox10.Location = new System.Drawing.Point(341, 59);
            this.montextBox10.Name = "montextBox10";
            this.montextBox10.Size = new System.Drawing.Size(32, 19);
            this.montextBox10.TabIndex = 284;
            this.montextBox10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox9
            // 
            this.montextBox9.Location = new System.Drawing.Point(305, 59);
            this.montextBox9.Name = "montextBox9";
            this.montextBox9.Size = new System.Drawing.Size(32, 19);
            this.montextBox9.TabIndex = 283;
            this.montextBox9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox32
            // 
            this.montextBox32.Location = new System.Drawing.Point(125, 109);
            this.montextBox32.Name = "montextBox32";
            this.montextBox32.Size = new System.Drawing.Size(32, 19);
            this.montextBox32.TabIndex = 306;
            this.montextBox32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox31
            // 
            this.montextBox31.Location = new System.Drawing.Point(89, 109);
            this.montextBox31.Name = "montextBox31";
            this.montextBox31.Size = new System.Drawing.Size(32, 19);
            this.montextBox31.TabIndex = 305;
            this.montextBox31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox30
            // 
            this.montextBox30.Location = new System.Drawing.Point(53, 109);
            this.montextBox30.Name = "montextBox30";
            this.montextBox30.Size = new System.Drawing.Size(32, 19);
            this.montextBox30.TabIndex = 304;
            this.montextBox30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // montextBox29
            // 
            this.montextBox29.Location = new System.Drawing.Point(17, 109);
            this.montextBox29.Name = "montextBox29";
            this.montextBox29.Size = new System.Drawing.Size(32, 19);
            this.montextBox29.TabIndex = 303;
            this.montextBox29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dismonbut3
            // 
            this.dismonbut3.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.dismonbut3.Location = new System.Drawing.Point(277, 459);
            this.dismonbut3.Name = "dismonbut3";
            this.dismonbut3.Size = new System.Drawing.Size(72, 24);
            this.dismonbut3.TabIndex = 507;
            this.dismonbut3.Text = "選択データ";
            this.dismonbut3.Click += new System.EventHandler(this.dismonbut3_Click);
            // 
            // montagbutCancel
            // 
            this.montagbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.montagbutCancel.Location = new System.Drawing.Point(445, 459);
            this.montagbutCancel.Name = "montagbutCancel";
            this.montagbutCancel.Size = new System.Drawing.Size(72, 24);
            this.montagbutCancel.TabIndex = 503;
            this.montagbutCancel.Text = "キャンセル";
            // 
            // montagbutOK
            // 
            this.montagbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.montagbutOK.Location = new System.Drawing.Point(361, 459);
            this.montagbutOK.Name = "montagbutOK";
            this.montagbutOK.Size = new System.Drawing.Size(72, 24);
            this.montagbutOK.TabIndex = 501;
            this.montagbutOK.Text = "全データ";
            this.montagbutOK.Click += new System.EventHandler(this.montagbutOK_Click);
            // 
            // montagechek1
            // 
            this.montagechek1.Location = new System.Drawing.Point(341, 32);
            this.montagechek1.Name = "montagechek1";
            this.montagechek1.Size = new System.Drawing.Size(100, 20);
            this.montagechek1.TabIndex = 506;
            this.montagechek1.Text = "外形を円にする";
            this.montagechek1.CheckedChanged += new System.EventHandler(this.montagechek1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(21, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 12);
            this.label1.TabIndex = 500;
            this.label1.Text = "列数（横方向）";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(157, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 12);
            this.label2.TabIndex = 502;
            this.label2.Text = "行数（縦方向）";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dismonmenI04,
            this.dismonmenI05});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(533, 26);
            this.menuStrip1.TabIndex = 517;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dismonmenI04
            // 
            this.dismonmenI04.Name = "dismonmenI04";
            this.dismonmenI04.Size = new System.Drawing.Size(135, 22);
            this.dismonmenI04.Text = "位置情報の呼出し(&O)";
            this.dismonmenI04.Click += new System.EventHandler(this.dismonmenI04_Click);
            // 
            // dismonmenI05
            // 
            this.dismonmenI05.Name = "dismonmenI05";
            this.dismonmenI05.Size = new System.Drawing.Size(122, 22);
            this.dismonmenI05.Text = "位置情報の記録(&S)";
            this.dismonmenI05.Click += new System.EventHandler(this.dismonmenI05_Click);
            // 
            // dismondefbut
            // 
            this.dismondefbut.Location = new System.Drawing.Point(17, 459);
            this.dismondefbut.Name = "dismondefbut";
            this.dismondefbut.Size = new System.Drawing.Size(60, 23);
            this.dismondefbut.TabIndex = 518;
            this.dismondefbut.Text = "Default";
            this.dismondefbut.Click += new System.EventHandler(this.dismondefbut_Click);
            // 
            // DispMontag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 486);
            this.Controls.Add(this.dismondefbut);
            this.Controls.Add(this.montextBox28);
            this.Controls.Add(this.montextBox27);
            this.Controls.Add(this.montextBox26);
            this.Controls.Add(this.montextBox25);
            this.Controls.Add(this.montextBox24);
            this.Controls.Add(this.montextBox23);
            this.Controls.Add(this.montextBox22);
            this.Controls.Add(this.montextBox21);
            this.Controls.Add(this.montextBox20);
            this.Controls.Add(this.montextBox19);
            this.Controls.Add(this.montextBox18);
            this.Controls.Add(this.montextBox17);
            this.Controls.Add(this.montextBox48);
            this.Controls.Add(this.montextBox47);
            this.Controls.Add(this.montextBox46);
            this.Controls.Add(this.montextBox45);
            this.Controls.Add(this.montextBox44);
            this.Controls.Add(this.montextBox43);
            this.Controls.Add(this.montextBox42);
            this.Controls.Add(this.montextBox41);
            this.Controls.Add(this.montextBox40);
            this.Controls.Add(this.montextBox39);
            this.Controls.Add(this.montextBox38);
            this.Controls.Add(this.montextBox58);
            this.Controls.Add(this.montextBox57);
            this.Controls.Add(this.montextBox56);
            this.Controls.Add(this.montextBox55);
            this.Controls.Add(this.montextBox54);
            this.Controls.Add(this.montextBox53);
            this.Controls.Add(this.montextBox52);
            this.Controls.Add(this.montextBox51);
            this.Controls.Add(this.montextBox50);
            this.Controls.Add(this.montextBox49);
            this.Controls.Add(this.montextBox80);
            this.Controls.Add(this.montextBox79);
            this.Controls.Add(this.montextBox78);
            this.Controls.Add(this.montextBox77);
            this.Controls.Add(this.montextBox76);
            this.Controls.Add(this.montextBox75);
            this.Controls.Add(this.montextBox74);
            this.Controls.Add(this.montextBox73);
            this.Controls.Add(this.montextBox72);
            this.Controls.Add(this.montextBox71);
            this.Controls.Add(this.montextBox70);
            this.Controls.Add(this.montextBox69);
            this.Controls.Add(this.montextBox68);
            this.Controls.Add(this.montextBox67);
            this.Controls.Add(this.montextBox66);
            this.Controls.Add(this.montextBox65);
            this.Controls.Add(this.montextBox96);
            this.Controls.Add(this.montextBox95);
            this.Controls.Add(this.montextBox94);
            this.Controls.Add(this.montextBox93);
            this.Controls.Add(this.montextBox92);
            this.Controls.Add(this.montextBox91);
            this.Controls.Add(this.montextBox90);
            this.Controls.Add(this.montextBox89);
            this.Controls.Add(this.montextBox88);
            this.Controls.Add(this.montextBox87);
            this.Controls.Add(this.montextBox86);
            this.Controls.Add(this.montextBox85);
            this.Controls.Add(this.montextBox84);
            this.Controls.Add(this.montextBox83);
            this.Controls.Add(this.montextBox82);
            this.Controls.Add(this.montextBox81);
            this.Controls.Add(this.montextBox112);
            this.Controls.Add(this.montextBox111);
            this.Controls.Add(this.montextBox110);
            this.Controls.Add(this.montextBox109);
            this.Controls.Add(this.montextBox108);
            this.Controls.Add(this.montextBox107);
            this.Controls.Add(this.montextBox106);
            this.Controls.Add(this.montextBox105);
            this.Controls.Add(this.montextBox104);
            this.Controls.Add(this.montextBox103);
            this.Controls.Add(this.montextBox102);
            this.Controls.Add(this.montextBox101);
            this.Controls.Add(this.montextBox100);
            this.Controls.Add(this.montextBox99);
            this.Controls.Add(this.montextBox98);
            this.Controls.Add(this.montextBox97);
            this.Controls.Add(this.montextBox128);
            this.Controls.Add(this.montextBox127);
            this.Controls.Add(this.montextBox126);
            this.Controls.Add(this.montextBox125);
            this.Controls.Add(this.montextBox124);
            this.Controls.Add(this.montextBox123);
            this.Controls.Add(this.montextBox122);
            this.Controls.Add(this.montextBox121);
            this.Controls.Add(this.montextBox120);
            this.Controls.Add(this.montextBox119);
            this.Controls.Add(this.montextBox118);
            this.Controls.Add(this.montextBox117);
            this.Controls.Add(this.montextBox116);
            this.Controls.Add(this.montextBox115);
            this.Controls.Add(this.montextBox114);
            this.Controls.Add(this.montextBox113);
            this.Controls.Add(this.montextBox144);
            this.Controls.Add(this.montextBox143);
            this.Controls.Add(this.montextBox142);
            this.Controls.Add(this.montextBox141);
            this.Controls.Add(this.montextBox140);
            this.Controls.Add(this.montextBox139);
            this.Controls.Add(this.montextBox138);
            this.Controls.Add(this.montextBox137);
            this.Controls.Add(this.montextBox136);
            this.Controls.Add(this.montextBox135);
            this.Controls.Add(this.montextBox134);
            this.Controls.Add(this.montextBox133);
            this.Controls.Add(this.montextBox132);
            this.Controls.Add(this.montextBox131);
            this.Controls.Add(this.montextBox130);
            this.Controls.Add(this.montextBox129);
            this.Controls.Add(this.montextBox160);
            this.Controls.Add(this.montextBox159);
            this.Controls.Add(this.montextBox158);
            this.Controls.Add(this.montextBox157);
            this.Controls.Add(this.montextBox156);
            this.Controls.Add(this.montextBox155);
            this.Controls.Add(this.montextBox59);
            this.Controls.Add(this.montextBox154);
            this.Controls.Add(this.montextBox153);
            this.Controls.Add(this.montextBox152);
            this.Controls.Add(this.montextBox151);
            this.Controls.Add(this.montextBox150);
            this.Controls.Add(this.montextBox149);
            this.Controls.Add(this.montextBox148);
            this.Controls.Add(this.montextBox147);
            this.Controls.Add(this.montextBox146);
            this.Controls.Add(this.montextBox145);
            this.Controls.Add(this.montextBox176);
            this.Controls.Add(this.montextBox175);
            this.Controls.Add(this.montextBox174);
            this.Controls.Add(this.montextBox173);
            this.Controls.Add(this.montextBox172);
            this.Controls.Add(this.montextBox171);
            this.Controls.Add(this.montextBox170);
            this.Controls.Add(this.montextBox169);
            this.Controls.Add(this.montextBox168);
            this.Controls.Add(this.montextBox167);
            this.Controls.Add(this.montextBox166);
            this.Controls.Add(this.montextBox165);
            this.Controls.Add(this.montextBox164);
            this.Controls.Add(this.montextBox163);
            this.Controls.Add(this.montextBox162);
            this.Controls.Add(this.montextBox161);
            this.Controls.Add(this.montextBox192);
            this.Controls.Add(this.montextBox191);
            this.Controls.Add(this.montextBox190);
            this.Controls.Add(this.montextBox189);
            this.Controls.Add(this.montextBox188);
            this.Controls.Add(this.montextBox187);
            this.Controls.Add(this.montextBox186);
            this.Controls.Add(this.montextBox185);
            this.Controls.Add(this.montextBox184);
            this.Controls.Add(this.montextBox183);
            this.Controls.Add(this.montextBox182);
            this.Controls.Add(this.montextBox181);
            this.Controls.Add(this.montextBox180);
            this.Controls.Add(this.montextBox179);
            this.Controls.Add(this.montextBox178);
            this.Controls.Add(this.montextBox177);
            this.Controls.Add(this.montextBox208);
            this.Controls.Add(this.montextBox207);
            this.Controls.Add(this.montextBox206);
            this.Controls.Add(this.montextBox205);
            this.Controls.Add(this.montextBox204);
            this.Controls.Add(this.montextBox203);
            this.Controls.Add(this.montextBox202);
            this.Controls.Add(this.montextBox201);
            this.Controls.Add(this.montextBox200);
            this.Controls.Add(this.montextBox199);
            this.Controls.Add(this.montextBox198);
            this.Controls.Add(this.montextBox197);
            this.Controls.Add(this.montextBox196);
            this.Controls.Add(this.montextBox195);
            this.Controls.Add(this.montextBox194);
            this.Controls.Add(this.montextBox193);
            this.Controls.Add(this.montextBox224);
            this.Controls.Add(this.montextBox223);
            this.Controls.Add(this.montextBox222);
            this.Controls.Add(this.montextBox221);
            this.Controls.Add(this.montextBox220);
            this.Controls.Add(this.montextBox219);
            this.Controls.Add(this.montextBox218);
            this.Controls.Add(this.montextBox217);
            this.Controls.Add(this.montextBox216);
            this.Controls.Add(this.montextBox215);
            this.Controls.Add(this.montextBox214);
            this.Controls.Add(this.montextBox213);
            this.Controls.Add(this.montextBox212);
            this.Controls.Add(this.montextBox211);
            this.Controls.Add(this.montextBox210);
            this.Controls.Add(this.montextBox209);
            this.Controls.Add(this.montagtexB1);
            this.Controls.Add(this.montextBox37);
            this.Controls.Add(this.montextBox36);
            this.Controls.Add(this.montextBox35);
            this.Controls.Add(this.montagtexB2);
            this.Controls.Add(this.montextBox34);
            this.Controls.Add(this.montextBox33);
            this.Controls.Add(this.montextBox64);
            this.Controls.Add(this.montextBox63);
            this.Controls.Add(this.montextBox62);
            this.Controls.Add(this.montextBox61);
            this.Controls.Add(this.montextBox60);
            this.Controls.Add(this.montextBox1);
            this.Controls.Add(this.montextBox2);
            this.Controls.Add(this.montextBox4);
            this.Controls.Add(this.montextBox3);
            this.Controls.Add(this.montextBox8);
            this.Controls.Add(this.montextBox7);
            this.Controls.Add(this.montextBox6);
            this.Controls.Add(this.montextBox5);
            this.Controls.Add(this.montextBox16);
            this.Controls.Add(this.montextBox15);
            this.Controls.Add(this.montextBox14);
            this.Controls.Add(this.montextBox13);
            this.Controls.Add(this.montextBox12);
            this.Controls.Add(this.montextBox11);
            this.Controls.Add(this.montextBox10);
            this.Controls.Add(this.montextBox9);
            this.Controls.Add(this.montextBox32);
            this.Controls.Add(this.montextBox31);
            this.Controls.Add(this.montextBox30);
            this.Controls.Add(this.montextBox29);
            this.Controls.Add(this.dismonbut3);
            this.Controls.Add(this.montagbutCancel);
            this.Controls.Add(this.montagbutOK);
            this.Controls.Add(this.montagechek1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DispMontag";
            this.Text = "　等高線グラフのデータ位置";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DispMontag_MouseUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DispMontag_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DispMontag_MouseMove);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox montextBox28;
        private System.Windows.Forms.TextBox montextBox27;
        private System.Windows.Forms.TextBox montextBox26;
        private System.Windows.Forms.TextBox montextBox25;
        private System.Windows.Forms.TextBox montextBox24;
        private System.Windows.Forms.TextBox montextBox23;
        private System.Windows.Forms.TextBox montextBox22;
        private System.Windows.Forms.TextBox montextBox21;
        private System.Windows.Forms.TextBox montextBox20;
        private System.Windows.Forms.TextBox montextBox19;
        private System.Windows.Forms.TextBox montextBox18;
        private System.Windows.Forms.TextBox montextBox17;
        private System.Windows.Forms.TextBox montextBox48;
        private System.Windows.Forms.TextBox montextBox47;
        private System.Windows.Forms.TextBox montextBox46;
        private System.Windows.Forms.TextBox montextBox45;
        private System.Windows.Forms.TextBox montextBox44;
        private System.Windows.Forms.TextBox montextBox43;
        private System.Windows.Forms.TextBox montextBox42;
        private System.Windows.Forms.TextBox montextBox41;
        private System.Windows.Forms.TextBox montextBox40;
        private System.Windows.Forms.TextBox montextBox39;
        private System.Windows.Forms.TextBox montextBox38;
        private System.Windows.Forms.TextBox montextBox58;
        private System.Windows.Forms.TextBox montextBox57;
        private System.Windows.Forms.TextBox montextBox56;
        private System.Windows.Forms.TextBox montextBox55;
        private System.Windows.Forms.TextBox montextBox54;
        private System.Windows.Forms.TextBox montextBox53;
        private System.Windows.Forms.TextBox montextBox52;
        private System.Windows.Forms.TextBox montextBox51;
        private System.Windows.Forms.TextBox montextBox50;
        private System.Windows.Forms.TextBox montextBox49;
        private System.Windows.Forms.TextBox montextBox80;
        private System.Windows.Forms.TextBox montextBox79;
        private System.Windows.Forms.TextBox montextBox78;
        private System.Windows.Forms.TextBox montextBox77;
        private System.Windows.Forms.TextBox montextBox76;
        private System.Windows.Forms.TextBox montextBox75;
        private System.Windows.Forms.TextBox montextBox74;
        private System.Windows.Forms.TextBox montextBox73;
        private System.Windows.Forms.TextBox montextBox72;
        private System.Windows.Forms.TextBox montextBox71;
        private System.Windows.Forms.TextBox montextBox70;
        private System.Windows.Forms.TextBox montextBox69;
        private System.Windows.Forms.TextBox montextBox68;
        private System.Windows.Forms.TextBox montextBox67;
        private System.Windows.Forms.TextBox montextBox66;
        private System.Windows.Forms.TextBox montextBox65;
        private System.Windows.Forms.TextBox montextBox96;
        private System.Windows.Forms.TextBox montextBox95;
        private System.Windows.Forms.TextBox montextBox94;
        private System.Windows.Forms.TextBox montextBox93;
        private System.Windows.Forms.TextBox montextBox92;
        private System.Windows.Forms.TextBox montextBox91;
        private System.Windows.Forms.TextBox montextBox90;
        private System.Windows.Forms.TextBox montextBox89;
        private System.Windows.Forms.TextBox montextBox88;
        private System.Windows.Forms.TextBox montextBox87;
        private System.Windows.Forms.TextBox montextBox86;
        private System.Windows.Forms.TextBox montextBox85;
        private System.Windows.Forms.TextBox montextBox84;
        private System.Windows.Forms.TextBox montextBox83;
        private System.Windows.Forms.TextBox montextBox82;
        private System.Windows.Forms.TextBox montextBox81;
        private System.Windows.Forms.TextBox montextBox112;
        private System.Windows.Forms.TextBox montextBox111;
        private System.Windows.Forms.TextBox montextBox110;
        private System.Windows.Forms.TextBox montextBox109;
        private System.Windows.Forms.TextBox montextBox108;
        private System.Windows.Forms.TextBox montextBox107;
        private System.Windows.Forms.TextBox montextBox106;
        private System.Windows.Forms.TextBox montextBox105;
        private System.Windows.Forms.TextBox montextBox104;
        private System.Windows.Forms.TextBox montextBox103;
        private System.Windows.Forms.TextBox montextBox102;
        private System.Windows.Forms.TextBox montextBox101;
        private System.Windows.Forms.TextBox montextBox100;
        private System.Windows.Forms.TextBox montextBox99;
        private System.Windows.Forms.TextBox montextBox98;
        private System.Windows.Forms.TextBox montextBox97;
        private System.Windows.Forms.TextBox montextBox128;
        private System.Windows.Forms.TextBox montextBox127;
        private System.Windows.Forms.TextBox montextBox126;
        private System.Windows.Forms.TextBox montextBox125;
        private System.Windows.Forms.TextBox montextBox124;
        private System.Windows.Forms.TextBox montextBox123;
        private System.Windows.Forms.TextBox montextBox122;
        private System.Windows.Forms.TextBox montextBox121;
        private System.Windows.Forms.TextBox montextBox120;
        private System.Windows.Forms.TextBox montextBox119;
        private System.Windows.Forms.TextBox montextBox118;
        private System.Windows.Forms.TextBox montextBox117;
        private System.Windows.Forms.TextBox montextBox116;
        private System.Windows.Forms.TextBox montextBox115;
        private System.Windows.Forms.TextBox montextBox114;
        private System.Windows.Forms.TextBox montextBox113;
        private System.Windows.Forms.TextBox montextBox144;
        private System.Windows.Forms.TextBox montextBox143;
        private System.Windows.Forms.TextBox montextBox142;
        private System.Windows.Forms.TextBox montextBox141;
        private System.Windows.Forms.TextBox montextBox140;
        private System.Windows.Forms.TextBox montextBox139;
        private System.Windows.Forms.TextBox montextBox138;
        private System.Windows.Forms.TextBox montextBox137;
        private System.Windows.Forms.TextBox montextBox136;
        private System.Windows.Forms.TextBox montextBox135;
        private System.Windows.Forms.TextBox montextBox134;
        private System.Windows.Forms.TextBox montextBox133;
        private System.Windows.Forms.TextBox montextBox132;
        private System.Windows.Forms.TextBox montextBox131;
        private System.Windows.Forms.TextBox montextBox130;
        private System.Windows.Forms.TextBox montextBox129;
        private System.Windows.Forms.TextBox montextBox160;
        private System.Windows.Forms.TextBox montextBox159;
        private System.Windows.Forms.TextBox montextBox158;
        private System.Windows.Forms.TextBox montextBox157;
        private System.Windows.Forms.TextBox montextBox156;
        private System.Windows.Forms.TextBox montextBox155;
        private System.Windows.Forms.TextBox montextBox59;
        private System.Windows.Forms.TextBox montextBox154;
        private System.Windows.Forms.TextBox montextBox153;
        private System.Windows.Forms.TextBox montextBox152;
        private System.Windows.Forms.TextBox montextBox151;
        private System.Windows.Forms.TextBox montextBox150;
        private System.Windows.Forms.TextBox montextBox149;
        private System.Windows.Forms.TextBox montextBox148;
        private System.Windows.Forms.TextBox montextBox147;
        private System.Windows.Forms.TextBox montextBox146;
        private System.Windows.Forms.TextBox montextBox145;
        private System.Windows.Forms.TextBox montextBox176;
        private System.Windows.Forms.TextBox montextBox175;
        private System.Windows.Forms.TextBox montextBox174;
        private System.Windows.Forms.TextBox montextBox173;
        private System.Windows.Forms.TextBox montextBox172;
        private System.Windows.Forms.TextBox montextBox171;
        private System.Windows.Forms.TextBox montextBox170;
        private System.Windows.Forms.TextBox montextBox169;
        private System.Windows.Forms.TextBox montextBox168;
        private System.Windows.Forms.TextBox montextBox167;
        private System.Windows.Forms.TextBox montextBox166;
        private System.Windows.Forms.TextBox montextBox165;
        private System.Windows.Forms.TextBox montextBox164;
        private System.Windows.Forms.TextBox montextBox163;
        private System.Windows.Forms.TextBox montextBox162;
        private System.Windows.Forms.TextBox montextBox161;
        private System.Windows.Forms.TextBox montextBox192;
        private System.Windows.Forms.TextBox montextBox191;
        private System.Windows.Forms.TextBox montextBox190;
        private System.Windows.Forms.TextBox montextBox189;
        private System.Windows.Forms.TextBox montextBox188;
        private System.Windows.Forms.TextBox montextBox187;
        private System.Windows.Forms.TextBox montextBox186;
        private System.Windows.Forms.TextBox montextBox185;
        private System.Windows.Forms.TextBox montextBox184;
        private System.Windows.Forms.TextBox montextBox183;
        private System.Windows.Forms.TextBox montextBox182;
        private System.Windows.Forms.TextBox montextBox181;
        private System.Windows.Forms.TextBox montextBox180;
        private System.Windows.Forms.TextBox montextBox179;
        private System.Windows.Forms.TextBox montextBox178;
        private System.Windows.Forms.TextBox montextBox177;
        private System.Windows.Forms.TextBox montextBox208;
        private System.Windows.Forms.TextBox montextBox207;
        private System.Windows.Forms.TextBox montextBox206;
        private System.Windows.Forms.TextBox montextBox205;
        private System.Windows.Forms.TextBox montextBox204;
        private System.Windows.Forms.TextBox montextBox203;
        private System.Windows.Forms.TextBox montextBox202;
        private System.Windows.Forms.TextBox montextBox201;
        private System.Windows.Forms.TextBox montextBox200;
        private System.Windows.Forms.TextBox montextBox199;
        private System.Windows.Forms.TextBox montextBox198;
        private System.Windows.Forms.TextBox montextBox197;
        private System.Windows.Forms.TextBox montextBox196;
        private System.Windows.Forms.TextBox montextBox195;
        private System.Windows.Forms.TextBox montextBox194;
        private System.Windows.Forms.TextBox montextBox193;
        private System.Windows.Forms.TextBox montextBox224;
        private System.Windows.Forms.TextBox montextBox223;
        private System.Windows.Forms.TextBox montextBox222;
        private System.Windows.Forms.TextBox montextBox221;
        private System.Windows.Forms.TextBox montextBox220;
        private System.Windows.Forms.TextBox montextBox219;
        private System.Windows.Forms.TextBox montextBox218;
        private System.Windows.Forms.TextBox montextBox217;
        private System.Windows.Forms.TextBox montextBox216;
        private System.Windows.Forms.TextBox montextBox215;
        private System.Windows.Forms.TextBox montextBox214;
        private System.Windows.Forms.TextBox montextBox213;
        private System.Windows.Forms.TextBox montextBox212;
        private System.Windows.Forms.TextBox montextBox211;
        private System.Windows.Forms.TextBox montextBox210;
        private System.Windows.Forms.TextBox montextBox209;
        private System.Windows.Forms.TextBox montagtexB1;
        private System.Windows.Forms.TextBox montextBox37;
        private System.Windows.Forms.TextBox montextBox36;
        private System.Windows.Forms.TextBox montextBox35;
        private System.Windows.Forms.TextBox montagtexB2;
        private System.Windows.Forms.TextBox montextBox34;
        private System.Windows.Forms.TextBox montextBox33;
        private System.Windows.Forms.TextBox montextBox64;
        private System.Windows.Forms.TextBox montextBox63;
        private System.Windows.Forms.TextBox montextBox62;
        private System.Windows.Forms.TextBox montextBox61;
        private System.Windows.Forms.TextBox montextBox60;
        private System.Windows.Forms.TextBox montextBox1;
        private System.Windows.Forms.TextBox montextBox2;
        private System.Windows.Forms.TextBox montextBox4;
        private System.Windows.Forms.TextBox montextBox3;
        private System.Windows.Forms.TextBox montextBox8;
        private System.Windows.Forms.TextBox montextBox7;
        private System.Windows.Forms.TextBox montextBox6;
        private System.Windows.Forms.TextBox montextBox5;
        private System.Windows.Forms.TextBox montextBox16;
        private System.Windows.Forms.TextBox montextBox15;
        private System.Windows.Forms.TextBox montextBox14;
        private System.Windows.Forms.TextBox montextBox13;
        private System.Windows.Forms.TextBox montextBox12;
        private System.Windows.Forms.TextBox montextBox11;
        private System.Windows.Forms.TextBox montextBox10;
        private System.Windows.Forms.TextBox montextBox9;
        private System.Windows.Forms.TextBox montextBox32;
        private System.Windows.Forms.TextBox montextBox31;
        private System.Windows.Forms.TextBox montextBox30;
        private System.Windows.Forms.TextBox montextBox29;
        private System.Windows.Forms.Button dismonbut3;
        private System.Windows.Forms.Button montagbutCancel;
        private System.Windows.Forms.Button montagbutOK;
        private System.Windows.Forms.CheckBox montagechek1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dismonmenI04;
        private System.Windows.Forms.ToolStripMenuItem dismonmenI05;
        private System.Windows.Forms.Button dismondefbut;

    }
}
