/*
 * Dialog that edits display conditions numbered 1 to 99, each holding a set of channel records
 * that share a value range and a colour. The constructor loads the stored state through AmpDRead
 * into disams_int and the flat list ams_arrayl0. The caller must then call DispAmSetI, which fills
 * the controls and sets idiss_inif so the condition-number box starts reacting. amsArWSuc rewrites
 * the current condition's block in memory, from the Set button or from OK, and only OK passes the
 * result to AmpDWrite and saves the group number to the registry. The caller reads the outcome and
 * the chosen condition number back through GetdisamsDat.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LT_8N1
{
    public class DispAmpSet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Indices 0 to 99 hold how many five-value records each condition number owns in
        /// ams_arrayl0, index 100 the current condition number and index 101 the colour code, as
        /// read by amsdisReadd and written by amsArWSuc.
        /// </summary>
        private int[] disams_int = new int[102];                 //チャンネルごと表示条件
        /// <summary>
        /// Flat list of doubles, five per record: flag (1, or 0x1000 for the sct number), channel
        /// code, range low, range high, colour. Records are grouped by condition number in
        /// ascending order, so condition k starts at 5 times the sum of the counts below k.
        /// </summary>
        private ArrayList   ams_arrayl0 = new ArrayList();
        /// <summary>
        /// Scratch list of converted channel numbers, rebuilt by amsCondSuc for display.
        /// </summary>
        private ArrayList   ams_arrayl1 = new ArrayList();

        private LT_8N1Parent  mainWind;
        private int idiss_idis;  // 表示条件 0:チャンネル画面　1:記録イメージ
        private int idiss_inub;
        /// <summary>
        /// Stays 0 until DispAmSetI finishes, so the condition-number box handlers ignore the text
        /// set while the form is being filled.
        /// </summary>
        private int idiss_inif;   //初期化の完了
        private int idiss_Kiro;
        /// <summary>
        /// -1 while OK is running or after it fails, 0 once AmpDWrite and the registry save have
        /// both run.
        /// </summary>
        private int idiss_nflg;  // 戻り値
        private int idiss_colr;
        private bool idiss_aerr;  // 設定時のエラー

        private System.Windows.Forms.Label label1;


        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Button disamsbutCancel;
		private System.Windows.Forms.Button disamsbutOK;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button disamsbut3;
		private System.Windows.Forms.TextBox disamstexB5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox disamstexB4;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button disamsbut1;
		private System.Windows.Forms.TextBox disamstexB1;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox disamstexB2;
		private System.Windows.Forms.TextBox disamstexB3;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button disamsbut2;
        private System.Windows.Forms.TextBox disamstexB6;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// ﾋﾞｭｰするｸﾘｰﾝ上の全てのﾘｿｰｽをｸﾘｰﾝｱｯﾌﾟする。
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

		#region Windows Form デザイナで生成されたコード 
		/// <summary>
		/// デザイナ ｻﾎﾟｰﾄに必要なメソッドです。このメソッドの内容を
		/// コード ｴﾃﾞｨﾀで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.disamsbutCancel = new System.Windows.Forms.Button();
            this.disamsbutOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.disamsbut3 = new System.Windows.Forms.Button();
            this.disamstexB5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.disamstexB4 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.disamsbut2 = new System.Windows.Forms.Button();
            this.disamstexB6 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.disamstexB3 = new System.Windows.Forms.TextBox();
            this.disamstexB2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.disamsbut1 = new System.Windows.Forms.Button();
            this.disamstexB1 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(21, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 12);
            this.label1.TabIndex = 67;
            this.label1.Text = "(同一データに複数の条件を設定した場合大きな条件番号が有効）";
            // 
            // disamsbutCancel
            // 
            this.disamsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.disamsbutCancel.Location = new System.Drawing.Point(329, 381);
            this.disamsbutCancel.Name = "disamsbutCancel";
            this.disamsbutCancel.Size = new System.Drawing.Size(75, 23);
            this.disamsbutCancel.TabIndex = 66;
            this.disamsbutCancel.Text = "キャンセル";
            // 
            // disamsbutOK
            // 
            this.disamsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.disamsbutOK.Location = new System.Drawing.Point(233, 381);
            this.disamsbutOK.Name = "disamsbutOK";
            this.disamsbutOK.Size = new System.Drawing.Size(75, 23);
            this.disamsbutOK.TabIndex = 65;
            this.disamsbutOK.Text = "ＯＫ";
            this.disamsbutOK.Click += new System.EventHandler(this.disamsbutOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.disamsbut3);
            this.groupBox1.Controls.Add(this.disamstexB5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.disamstexB4);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Location = new System.Drawing.Point(13, 303);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(391, 72);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 指定する温度/電圧範囲とグラフの色 ";
            // 
            // disamsbut3
            // 
            this.disamsbut3.Location = new System.Drawing.Point(281, 36);
            this.disamsbut3.Name = "disamsbut3";
            this.disamsbut3.Size = new System.Drawing.Size(75, 23);
            this.disamsbut3.TabIndex = 58;
            this.disamsbut3.Text = "グラフの色";
            this.disamsbut3.Click += new System.EventHandler(this.disamsbut3_Click);
            // 
            // disamstexB5
            // 
            this.disamstexB5.Location = new System.Drawing.Point(110, 44);
            this.disamstexB5.Name = "disamstexB5";
            this.disamstexB5.Size = new System.Drawing.Size(80, 19);
            this.disamstexB5.TabIndex = 54;
            this.disamstexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(79, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 12);
            this.label3.TabIndex = 52;
            this.label3.Text = "～";
            // 
            // disamstexB4
            // 
            this.disamstexB4.Location = new System.Drawing.Point(110, 20);
            this.disamstexB4.Name = "disamstexB4";
            this.disamstexB4.Size = new System.Drawing.Size(80, 19);
            this.disamstexB4.TabIndex = 53;
            this.disamstexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(20, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(84, 12);
            this.label16.TabIndex = 57;
            this.label16.Text = "温度/電圧範囲";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.disamsbut2);
            this.groupBox4.Controls.Add(this.disamstexB6);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.disamstexB3);
            this.groupBox4.Controls.Add(this.disamstexB2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.disamsbut1);
            this.groupBox4.Controls.Add(this.disamstexB1);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(13, 48);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(391, 249);
            this.groupBox4.TabIndex = 63;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = " 表示条件と異なる温度/電圧のデータ ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(218, 167);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0, 12);
            this.label9.TabIndex = 312;
            // 
            // disamsbut2
            // 
            this.disamsbut2.Location = new System.Drawing.Point(10, 162);
            this.disamsbut2.Name = "disamsbut2";
            this.disamsbut2.Size = new System.Drawing.Size(100, 23);
            this.disamsbut2.TabIndex = 311;
            this.disamsbut2.Text = "グループ呼出";
            this.disamsbut2.UseVisualStyleBackColor = true;
            this.disamsbut2.Click += new System.EventHandler(this.disamsbut2_Click);
            // 
            // disamstexB6
            // 
            this.disamstexB6.Location = new System.Drawing.Point(169, 164);
            this.disamstexB6.Name = "disamstexB6";
            this.disamstexB6.Size = new System.Drawing.Size(32, 19);
            this.disamstexB6.TabIndex = 310;
            this.disamstexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(116, 167);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 16);
            this.label13.TabIndex = 309;
            this.label13.Text = "(1 ～99)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(31, 93);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(141, 12);
            this.label8.TabIndex = 308;
            this.label8.Text = "平均温度は 3999 番で指定";
            // 
            // disamstexB3
            // 
            this.disamstexB3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disamstexB3.Location = new System.Drawing.Point(10, 191);
            this.disamstexB3.Multiline = true;
            this.disamstexB3.Name = "disamstexB3";
            this.disamstexB3.ReadOnly = true;
            this.disamstexB3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.disamstexB3.Size = new System.Drawing.Size(370, 48);
            this.disamstexB3.TabIndex = 307;
            // 
            // disamstexB2
            // 
            this.disamstexB2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disamstexB2.Location = new System.Drawing.Point(10, 108);
            this.disamstexB2.Multiline = true;
            this.disamstexB2.Name = "disamstexB2";
            this.disamstexB2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.disamstexB2.Size = new System.Drawing.Size(370, 48);
            this.disamstexB2.TabIndex = 306;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 77);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(214, 12);
            this.label4.TabIndex = 303;
            this.label4.Text = "指定した範囲内に存在するチャンネルに適用";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(251, 12);
            this.label2.TabIndex = 302;
            this.label2.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(29, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(316, 12);
            this.label7.TabIndex = 301;
            this.label7.Text = "設定するデータ番号を指定，（例　11-58,65,82,83,121-258）";
            // 
            // disamsbut1
            // 
            this.disamsbut1.Location = new System.Drawing.Point(10, 16);
            this.disamsbut1.Name = "disamsbut1";
            this.disamsbut1.Size = new System.Drawing.Size(75, 23);
            this.disamsbut1.TabIndex = 61;
            this.disamsbut1.Text = "設　定";
            this.disamsbut1.Click += new System.EventHandler(this.disamsbut1_Click);
            // 
            // disamstexB1
            // 
            this.disamstexB1.Location = new System.Drawing.Point(191, 17);
            this.disamstexB1.Name = "disamstexB1";
            this.disamstexB1.Size = new System.Drawing.Size(32, 19);
            this.disamstexB1.TabIndex = 63;
            this.disamstexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.disamstexB1.TextChanged += new System.EventHandler(this.disamstexB1_TextChanged);
            this.disamstexB1.Validated += new System.EventHandler(this.disamstexB1_Validated);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(229, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(153, 16);
            this.label6.TabIndex = 64;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(91, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 16);
            this.label5.TabIndex = 62;
            this.label5.Text = "条件番号(1 ～99)";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(21, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(348, 12);
            this.label14.TabIndex = 62;
            this.label14.Text = "温度／電圧範囲を指定し、条件番号を決めて設定釦を押します。";
            // 
            // DispAmpSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 409);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.disamsbutCancel);
            this.Controls.Add(this.disamsbutOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label14);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DispAmpSet";
            this.Text = "　チャンネルごとに表示条件を設定";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// idis and inub are only stored here and passed unchanged to AmpDRead and AmpDWrite; amsst
        /// is not used. The saved group number defaults to 1 when the registry has none.
        /// </summary>
        public DispAmpSet(LT_8N1Parent mainWin,string amsst,int idis,int inub)
        {
            idiss_inif = 0;
            //
            // Windows Form ﾃﾞｻﾞｲﾅ･ｻﾎﾟｰﾄに必要
            //
            InitializeComponent();
            mainWind = mainWin;
            if (mainWind.GetFilkeold() == 1)
            {
                this.label8.Text = "平均温度は 999 番で指定";
            }

            disamstexB3.Text = mainWind.DocGetTemNuCon();

            idiss_idis = idis;
            idiss_inub = inub;

            label9.Text = "記録：" + mainWind.Docdiskiz99();

            int ndd =  RegistryCon.GetRegData("DisAmS8N", "GrupeNum", 1);
            disamstexB6.Text = ndd.ToString();
            
           
            amsdisReadd( );
        }

        /// <summary>
        /// Call after the constructor and before showing the dialog; an exception is reported with
        /// code 5201 and leaves idiss_inif at 0, so later edits of the condition number are
        /// ignored.
        /// </summary>
        public void DispAmSetI()
        {
            try
            {
                disamstexB1.Text = idiss_Kiro.ToString();
                label6.Text = amsdiskizon();
                amsCondSuc();
                idiss_inif = 1;

            }
            catch (Exception er)
            {
                MessageBox.Show("Error5201: " + er.Message);
            }


        }

        /// <summary>
        /// indx -1 gives the OK result flag, 0 gives the current condition number, any other value
        /// gives 0.
        /// </summary>
        public int GetdisamsDat(int indx)
        {
            if (indx == -1)
            {
                return idiss_nflg;
            }
            else if (indx == 0)
            {
                return idiss_Kiro;
            }
            return 0;
        }

        private void disamsbutOK_Click(object sender, System.EventArgs e)
        {
            // Set to -1 first so every early return, including a failed range check or a failed
            // amsArWSuc, leaves a failure result for GetdisamsDat(-1).
            idiss_nflg = -1;
            try
            {
                if ((idiss_Kiro < 1)||(idiss_Kiro >99))
                {
                    MessageBox.Show("条件番号は１～９９にして下さい。");
                    return;
                }
                idiss_aerr = false;
                amsArWSuc();
                if (idiss_aerr)
                {
                    return;
                }

                // The group number is converted after this write; if that conversion throws, the
                // catch shows the message and idiss_nflg stays -1.
                mainWind.AmpDWrite(idiss_idis, idiss_inub, disams_int, ams_arrayl0);
                int ndd = Convert.ToInt32(disamstexB6.Text);
                RegistryCon.SetRegData("DisAmS8N", "GrupeNum", ndd);
                idiss_nflg = 0;
            }
            catch (Exception msee)
            {
                MessageBox.Show("指定した値が正しくありません。" + msee.Message);
            }
 
        }


        private int amsdisReadd( )
        {
         
           
            int ndd = mainWind.AmpDRead(idiss_idis, idiss_inub, disams_int, ams_arrayl0, 0);

            // A result below 5 is treated as no stored data: the list and all 102 entries are
            // zeroed and condition 1 with colour 0 is selected.
            if (ndd < 5)
            {
                ams_arrayl0.Clear();
                for (int ncc = 0; ncc < 102; ncc++)
                {
                    disams_int[ncc] = 0;
                }

                idiss_Kiro = 1;
                idiss_colr = 0;
                return -1;
            }

            // Element 100 holds the last used condition number; element 101
            // holds the colour.
            idiss_Kiro = disams_int[100];

            idiss_colr = disams_int[101];
            // Applies the loaded colour to the colour button now; the ranges are shown later by
            // amsCondSuc.
            but3ColSet();


            return 0;

        }
        /// <summary>
        /// Replaces the records of condition idiss_Kiro with one record per accepted channel in
        /// disamstexB2, or deletes them when the text gives none and the user agrees. Errors set
        /// idiss_aerr, which OK checks before writing.
        /// </summary>
        private void amsArWSuc()
        {
            try
            {
                int idt = 0;
                int ndd = 0;
                int ndel = 0;
                for (int ncc = 0; ncc < 100; ncc++)
                {
                    idt += disams_int[ncc];
                }
                idt *= 5;

                // The list length must equal 5 times the total count, with up to 4 extra values
                // accepted; otherwise all stored conditions are dropped. Example: counts 2 and 1
                // give 15, so lengths 15 to 19 are kept.
                if (ams_arrayl0.Count < idt || ams_arrayl0.Count > idt + 4)
                {
                    MessageBox.Show("古い記録を削除します。");
                    for (int ncc = 0; ncc < 100; ncc++)
                    {
                        disams_int[ncc] = 0;
                    }
                    idt = 0;       //新規登録
                    ndd = 0;
                    ams_arrayl0.Clear();
                }
                else
                {
                    // Offset of this condition's block and its length in values. Example: counts
                    // 0, 2, 1 for conditions 0, 1, 2 with idiss_Kiro 2 give idt = (0+2)*5 = 10 and
                    // ndd = 1*5 = 5.
                    idt = 0;
                    for (int ncc = 0; ncc < idiss_Kiro; ncc++)
                    {
                        idt += disams_int[ncc];
                    }
                    idt *= 5;
                    ndd = disams_int[idiss_Kiro] * 5;
                }


                // Number of entries parsed from the channel text; zero or less means no channels
                // were given.
                int ikk = mainWind.DocSetInMaCh(disamstexB2.Text);

                if (ikk <= 0)
                {
                    DialogResult dr = MessageBox.Show("データの指定がありません、条件を削除しますか？", "", 
                                         MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        ndel = 1;    //削除
                    }
                    else
                    {
                        return;
                    }
                }

                disams_int[idiss_Kiro] = 0;
                disams_int[100] = idiss_Kiro;

                // Removing at the same index ndd times deletes the whole old block, since each
                // removal shifts the next value down to idt.
                if ((ndd > 0) && (ams_arrayl0.Count > 0))
                {
                    for (int ncc = 0; ncc < ndd; ncc++)
                    {
                        ams_arrayl0.RemoveAt(idt);
                    }
                }

                // For deletion the count is already 0 and the block removed, so nothing is
                // inserted.
                if (ndel == 1)
                {
                    return;
                }

               
                double    f1;
                double    f2;
                int ftt = 0;
                // If values of higher condition numbers follow the removed block, new records must
                // be inserted at idt to keep the ascending order; otherwise they are appended.
                if (idt < ams_arrayl0.Count)
                {
                    ftt = 1; //データの途中
                }

                // Parsed after the old block is removed; a non-numeric range throws into the
                // catch, which sets idiss_aerr.
                f1 = Convert.ToDouble(disamstexB4.Text);
                f2 = Convert.ToDouble(disamstexB5.Text);

                if (ikk > 0)
                {
                    // Only channels accepted in the loop below are written to the list, and the
                    // count is raised once for each record written.
                    disams_int[idiss_Kiro] = 0;
                    disams_int[100] = idiss_Kiro;
                    int sct;
                    sct = 3999;
                    if (mainWind.GetFilkeold() == 1)
                    {
                        sct = 999;
                    }


                    for (int ncc = 0; ncc < ikk; ncc++)
                    {
                        int ict=0;
                        int iit = mainWind.DocSetIndIn(disamstexB2.Text, ncc, 0);
                        // The number sct is stored as flag 0x1000 with code 0x1100; any other
                        // number is converted by StconvtCh, and a negative result skips that entry
                        // without counting it.
                        if (iit == sct)         //平均温度の場合
                        {
                            ict = 0x1000;
                            ndd = 0x1100;
                        }
                        else
                        {
                            ndd = mainWind.StconvtCh(iit);
                            if (ndd >= 0)
                            {
                               ict = 1;
                            }
                        }

                        if (ict > 0)
                        {
                            if (ftt == 1)
                            {
                                // Each new record goes right after those already inserted for this
                                // condition, since the count grows with each record.
                                ams_arrayl0.Insert(idt + disams_int[idiss_Kiro] * 5, (double)ict);
                                ams_arrayl0.Insert(idt + disams_int[idiss_Kiro] * 5 + 1, (double)ndd);
                                ams_arrayl0.Insert(idt + disams_int[idiss_Kiro] * 5 + 2, f1);
                                ams_arrayl0.Insert(idt + disams_int[idiss_Kiro] * 5 + 3, f2);
                                ams_arrayl0.Insert(idt + disams_int[idiss_Kiro] * 5 + 4, (double)idiss_colr);
                            }
                            else
                            {
                                ams_arrayl0.Add((double)ict);
                                ams_arrayl0.Add((double)ndd);
                                ams_arrayl0.Add(f1);
                                ams_arrayl0.Add(f2);
                                ams_arrayl0.Add((double)idiss_colr);
                            }
                            disams_int[idiss_Kiro]++;

                        }
                    }


                }

            }

            catch(Exception er)
            {
                idiss_aerr = true;
                MessageBox.Show("設定した値が違います。" + er.Message);
            }
        }

        /// <summary>
        /// Fills the range, colour and channel text for idiss_Kiro from its first record's range
        /// and colour; a condition with no records leaves the boxes empty and the button in default
        /// colours. Any exception is swallowed, leaving whatever was filled so far.
        /// </summary>
        private void amsCondSuc()
        {
            try
            {
                disamstexB2.Text = "";
                disamsbut3.BackColor = System.Drawing.SystemColors.Control;
                disamsbut3.ForeColor = System.Drawing.Color.Black;

                disamstexB4.Text = "";
                disamstexB5.Text = "";

                if (disams_int[idiss_Kiro] > 0)
                {
                    int id0 = 0;
                    for (int icc = 0; icc < idiss_Kiro; icc++)
                    {
                        id0 += disams_int[icc];
                    }
                    id0 *= 5;
                    disamstexB4.Text = ((double)ams_arrayl0[id0 + 2]).ToString();
                    disamstexB5.Text = ((double)ams_arrayl0[id0 + 3]).ToString();
                    idiss_colr = ((int)(double)ams_arrayl0[id0 + 4]);
                    but3ColSet();

                    ams_arrayl1.Clear();

                    int idt;
                    for (int ncc = 0; ncc < disams_int[idiss_Kiro]; ncc++)
                    {
                        // Offset +1 of each record is the channel code; each is converted back
                        // with DacconvYnc and the list joined to text by ConvStAreng.
                        idt = ((int)(double)ams_arrayl0[ncc * 5 + id0 + 1]);
                        ams_arrayl1.Add(mainWind.DacconvYnc(idt));
                    }

                    disamstexB2.Text = mainWind.ConvStAreng(ams_arrayl1);

                }

            } catch { }


        }

        /// <summary>
        /// Colour code 0 keeps the default colours; otherwise the text turns white when
        /// RegGetColIntInt gives 256 or less and black above that.
        /// </summary>
        private void but3ColSet()
        {
            if (idiss_colr == 0)
            {
                disamsbut3.BackColor = System.Drawing.SystemColors.Control;
                disamsbut3.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                disamsbut3.BackColor = RegistryCon.RegGetIntoCol(idiss_colr);
                if (RegistryCon.RegGetColIntInt(idiss_colr) <= 256)
                {
                    disamsbut3.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    disamsbut3.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        
        //旧の設定の表示
        private String amsdiskizon()
        {
            // Builds the list of condition numbers that own records by passing each of 1 to 99
            // with a flag to DocdnutofalS, which extends strt and keeps its state in kkk between
            // calls.
            String strt = "既存：";
            int[] kkk = new int[3]{0,0,0};
            int iid;
            for (iid = 1; iid <= 99; iid++) 
            {
				bool bb = (disams_int[iid] > 0);
                strt = mainWind.DocdnutofalS(kkk,iid,bb,strt, 0);
            }

            // After the loop iid is 100, so 99 is appended when kkk[0] is 2 at the end.
            if (kkk[0] == 2)       //最後の番号
            {
                strt += (iid - 1);
            }
            // Unless kkk[1] became 1, no number was listed and なし is returned.
            if (kkk[1] == 1)
            {
                return strt;
            }
            return  "なし";
        }

        /// <summary>
        /// Switches the shown condition as soon as a different number from 1 to 99 is typed;
        /// out-of-range numbers are left to the Validated handler and non-numeric text is ignored.
        /// </summary>
        private void disamstexB1_TextChanged(object sender, System.EventArgs e)
        {
            if (idiss_inif == 1)
            {
                try
                {
                    int dr = Convert.ToInt32(disamstexB1.Text);
                    if (dr != idiss_Kiro)
                    {
                        if (dr >= 1 && dr <= 99)
                        {
                            idiss_Kiro = dr;
                            amsCondSuc();
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Restores the current number when the box is left holding a number outside 1 to 99;
        /// non-numeric text stays as typed.
        /// </summary>
        private void disamstexB1_Validated(object sender, System.EventArgs e)
        {
            if (idiss_inif == 1)
            {
                try
                {
                    int dr = Convert.ToInt32(disamstexB1.Text);
                    if (dr < 1 || dr > 99)
                    {
                        MessageBox.Show("条件番号は１～９９にして下さい。");
                        disamstexB1.Text = idiss_Kiro.ToString() ;
                    }
                }
                catch
                {
                }
            }
        }
		private void disamsbut1_Click(object sender, System.EventArgs e)
		{
            // Updates the in-memory lists only; nothing is stored until OK calls AmpDWrite.
            amsArWSuc();
 		}

		private void disamsbut3_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDialog = new ColorDialog();
            colorDialog.Color = RegistryCon.RegGetIntoCol(idiss_colr);
			if( colorDialog.ShowDialog() == DialogResult.OK)
			{
                // The colour is kept for new records and in index 101; records already in the list
                // keep their old colour until the condition is set again.
                idiss_colr = disams_int[101] = RegistryCon.RegGetColtoIn(colorDialog.Color);
				but3ColSet();
			}
			colorDialog.Dispose();

		}

		private void disamsbut2_Click(object sender, System.EventArgs e)
		{
			String str = "";
			// A failed TryParse leaves 0, which the range check rejects.
			int ndd; int.TryParse(disamstexB6.Text, out ndd);
			if (ndd < 1 || ndd > 99)
			{
				MessageBox.Show("グループ番号は１～９９にして下さい。");
				return;
			}

			// The group file's content replaces the channel text; it takes effect only when the
			// condition is set.
			if (File.Exists( mainWind.DocFilGroup(ndd)) == true)
			{
				FileStream fd = new FileStream(mainWind.DocFilGroup(ndd),FileMode.Open,FileAccess.Read);
				BinaryReader buf = new BinaryReader(fd);

				// Reads one char at a time until the stream position reaches the file length.
				for (int ncc = 0; fd.Position < fd.Length; ncc++)
				{
					str += buf.ReadChar();
				}
				buf.Close();
				fd.Close();
				disamstexB2.Text = str;
			}
			else
			{
				MessageBox.Show("登録が存在しません。");
			}
		}
	}
}
