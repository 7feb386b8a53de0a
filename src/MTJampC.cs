/*
 * Edits the jump targets held in the parent document: with isel 3 it lists marks, otherwise the
 * heads of multiple records, each shown with a position in the unit chosen in the combo box. A
 * caller constructs it, sets the start entry and unit through SetmatjapInt, then calls
 * MaTiJampSet, which fills the list, selects the entry and loads its text. Only after that does
 * imtjp_inif become 1, so later list changes save the previous entry. Each entry is stored as
 * label, newline, comment; it is split into the two text boxes on load and joined again on save.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8N1
{
    public class MTJampC : System.Windows.Forms.Form
	{
		private LT_8N1Parent mainWind;

        /// <summary>
        /// Index of the entry whose text the boxes currently hold; MaTiLiStRW(1) writes back to
        /// this index.
        /// </summary>
        private int imtjp_itmn;
        private int imtjp_nflg;
        /// <summary>
        /// Kept at 0 while the list is filled or reselected in code, so SelectedIndexChanged does
        /// not write back during that time.
        /// </summary>
        private int imtjp_inif;
        /// <summary>
        /// A value of 3 uses document array 3 and Dint 103, any other value uses array 1 and Dint
        /// 102; the value plus 1 is the string column.
        /// </summary>
        private int imtjp_sele;

	    private System.ComponentModel.IContainer components;
	    private System.Windows.Forms.Label label1;
	    private System.Windows.Forms.ListBox matjaplistB1;
	    private System.Windows.Forms.Label label2;
	    private System.Windows.Forms.TextBox matjaptexB1;
	    private System.Windows.Forms.TextBox matjaptexB2;
	    private System.Windows.Forms.Label label3;
	    private System.Windows.Forms.ComboBox matjapcomB1;
	    private System.Windows.Forms.Button matjapbutOK;
	    private System.Windows.Forms.Button matjapbutCancel;

		public MTJampC(LT_8N1Parent mainWin, int isel)
		{
            imtjp_inif = 0;
			InitializeComponent();

			mainWind = mainWin;
            imtjp_sele = isel;		
		}
		
		/// <summary>
		/// Set the unit with indx 1 before MaTiJampSet, because MaTiLiSet formats each item with
		/// the combo's SelectedIndex; values outside 0 to 5 become 0, since the combo has six
		/// entries.
		/// </summary>
		public void SetmatjapInt(int indx, int idat){
			if(indx == 0){imtjp_itmn=idat;}	
            if(indx == 1) {
                if (idat < 0 || idat > 5) { idat = 0; }
                matjapcomB1.SelectedIndex = idat;
            }
		}
		
		public void MaTiJampSet(){
            //ＭＴＪＡＭＰは個別に設定して下さい 04 08 20
            try
            {
                MaTiLiSet();  //リストに値をセットします
                if (imtjp_sele == 3)
                { this.Text = " マークによるジャンプ先"; }
                else
                { this.Text = " 複数記録の先頭にジャンプ"; }
                // For example, a stored index of 12 with 10 items becomes 9; with an empty list it
                // becomes -1, which clears the selection.
                if (imtjp_itmn >= matjaplistB1.Items.Count)
                { imtjp_itmn = matjaplistB1.Items.Count - 1; }
                matjaplistB1.SelectedIndex = imtjp_itmn;
                MaTiLiStRW(0);                             //テキストボックスに書く
                imtjp_inif = 1;
            }
            catch(Exception ex){MessageBox.Show("Error6601: " + ex.Message);}//エラー表示はこれです
		}

        //indx==-1; -1は未実行、0は実行
        public int GetmatjapDat(int indx){
			if(indx==-1){return imtjp_nflg;}	
			if(indx== 0){return matjaplistB1.SelectedIndex;}
			if(indx== 1){return matjapcomB1.SelectedIndex;}
			return 0;
        }
		
        /// <summary>       //文字列を読み書きします
        ///  irw==1;ファイルに書き込み     irw==2;専用Docに
        ///  irw==0;ファイルから読み込み +リスト表示
        /// </summary>
		private void MaTiLiStRW(int irw)
		{
            // With a label of "A1" and a comment of "start", st becomes "A1\nstart".
            string sc3 = mainWind.DocstTrimAll(matjaptexB1.Text, '\n', '\r', 'A');
            string sc1 = matjaptexB2.Text;
            string st;
            int inx;
            char[] ctr = { '\n', '\r' };
            st = sc1.Trim(ctr);                    //まずDocの先頭にある改行コードも取り除いて

            st = st + "\n" + sc3;                   //Docの先頭+"\n" + 現在値でマークが完成した
			
			// irw 1 writes to imtjp_itmn, the entry that was on screen, while irw 2 writes to the
			// currently selected index.
			if(irw==1){//ファイルに書き込み
                mainWind.SetDoc_AryStr24(imtjp_itmn, imtjp_sele + 1, st);
				mainWind.SetDoc_Dint(200+imtjp_sele, 1);//200はマークの間の変更フラグです
			}

            if (irw == 2)
            {
                mainWind.SetDoc_AryStr24(matjaplistB1.SelectedIndex, imtjp_sele + 1, st);
				mainWind.SetDoc_Dint(200+imtjp_sele, 1);
			}
			
			// Splits the stored string at its first newline, so "A1\nstart" puts "A1" in the label
			// box and "start" in the comment box; a string without a newline goes only to the
			// label box.
			if(irw < 2){//以下はファイルから読み込み+リスト表示
                st = mainWind.GetDoc_AryStr24(matjaplistB1.SelectedIndex, imtjp_sele + 1);
                if (st == null || st.Length < 1) { matjaptexB2.Text = ""; matjaptexB1.Text = ""; return; }
                inx = st.IndexOf('\n');
                if (inx < 0) { matjaptexB2.Text = st; return; }
                matjaptexB2.Text = st.Remove(inx, st.Length - inx);
                matjaptexB1.Text = st.Remove(0, inx + 1);		  
			}
        }
		
		//リストボックスに値をセットする  04 08 20 レイアウト変更
		private void MaTiLiSet()
		{
            matjaplistB1.Items.Clear();

            int i, ick, iln;
            long lk;
            string sc3;

            if (imtjp_sele == 3)
            {//コンボ選択に対応した時刻を見る
                ick = mainWind.GetDoc_Dint(103);
                iln = mainWind.GetDoc_ArrayC(3);
                if (iln > 2)
                {
                    // The list gets iln - 1 items, and only when iln is above 2; for example, iln
                    // 3 gives two items, while 2 or fewer leaves the list empty.
                    for (i = 0; i < iln - 1; i++)
                    {
                        sc3 = mainWind.Doc_EGDaTDi(i, ick, 0) + ":  ";
                        lk = mainWind.GetDoc_AryLon13(i, 3);//マークの値を見る                       
                        mainWind.FReadd(1, 0, lk * mainWind.GetDocm_Hint(3), 1, 0);//データ位置を時刻に
                        matjaplistB1.Items.Add(sc3 + mainWind.Doc_TimDob(lk, mainWind.GetDocm_readdb(0), matjapcomB1.SelectedIndex, 0));
                    }
                    return;//後続処理は実行しないからここで終わる
                }
            }
            else
            {//日付選択に対応した時刻を見る
                ick = mainWind.GetDoc_Dint(102);
                iln = mainWind.GetDoc_ArrayC(1);
                if (iln > 2)
                {
                    for (i = 0; i < iln - 1; i++)
                    {
                        sc3 = mainWind.Doc_EGDaTDi(i, ick, 0) + ":  ";
                        lk = mainWind.GetDoc_AryLon13(i, 1);//マークの値を見る                       
                        mainWind.FReadd(1, 0, lk * mainWind.GetDocm_Hint(3), 1, 0);//データ位置を時刻に
                        matjaplistB1.Items.Add(sc3 + mainWind.Doc_TimDob(lk, mainWind.GetDocm_readdb(0), matjapcomB1.SelectedIndex, 0));
                    }
                }
            }
           
		}
		
		private void matjapbutOK_Click(object sender, System.EventArgs e)
		{
			// The flag stays -1 if any step below throws; the button's DialogResult still closes a
			// modal dialog, so a caller can test GetmatjapDat(-1).
			imtjp_nflg = -1;
			try{
                if (imtjp_sele == 3)
                {//マークだったら
                    RegistryCon.SetRegData("MaTiJL8N", "MaTiSel1", matjaplistB1.SelectedIndex);
                    RegistryCon.SetRegData("MaTiJL8N", "MaTiCon1", GetmatjapDat(1));
                }
                else
                {
                    RegistryCon.SetRegData("MaTiJL8N", "MaTiSel0", matjaplistB1.SelectedIndex);
                    RegistryCon.SetRegData("MaTiJL8N", "MaTiCon0", GetmatjapDat(1));
                }
 
				// Edits to the selected entry are saved only here, because selection changes save
				// the entry that was left, not the one still shown.
				MaTiLiStRW(2);//既存のファイルに上書きしますのでリスト番号で選択します	
				imtjp_nflg= 0;
			}catch(Exception ex1){
				MessageBox.Show("指定した値が正しくありません。" + ex1.Message);
				//指定した値が正しくない時の処理
			}
		}
		
		//前のデータを保管します
		private void matjaplistB1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// MaTiLiStRW(1) saves the boxes to the old entry and loads the new one; imtjp_itmn is
			// updated only afterwards.
			if(imtjp_inif ==1){
				MaTiLiStRW(1);
				imtjp_itmn = matjaplistB1.SelectedIndex;
			}
		}

        private void matjapcomB1_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Clearing and refilling the list changes its selection, so imtjp_inif is zeroed to
            // keep those events from writing; MaTiLiStRW(1) then saves and reloads the current
            // entry.
            int inif = imtjp_inif;
            imtjp_inif = 0;
            MaTiLiSet();
            matjaplistB1.SelectedIndex = imtjp_itmn;  //コンボの選択を変更したらセットし直し
            imtjp_inif = inif;
            MaTiLiStRW(1);//既存のファイルに上書きしますのでリスト番号で選択します
        }
		
		protected override void Dispose(bool disposing )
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

		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.matjaplistB1 = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.matjaptexB1 = new System.Windows.Forms.TextBox();
            this.matjaptexB2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.matjapcomB1 = new System.Windows.Forms.ComboBox();
            this.matjapbutOK = new System.Windows.Forms.Button();
            this.matjapbutCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ジャンプ先の選択";
            // 
            // matjaplistB1
            // 
            this.matjaplistB1.FormattingEnabled = true;
            this.matjaplistB1.HorizontalScrollbar = true;
            this.matjaplistB1.ItemHeight = 12;
            this.matjaplistB1.Location = new System.Drawing.Point(12, 24);
            this.matjaplistB1.Name = "matjaplistB1";
            this.matjaplistB1.Size = new System.Drawing.Size(276, 316);
            this.matjaplistB1.TabIndex = 1;
            this.matjaplistB1.SelectedIndexChanged += new System.EventHandler(this.matjaplistB1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(104, 343);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "コメント\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000標記";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // matjaptexB1
            // 
            this.matjaptexB1.AllowDrop = true;
            this.matjaptexB1.Location = new System.Drawing.Point(12, 360);
            this.matjaptexB1.Multiline = true;
            this.matjaptexB1.Name = "matjaptexB1";
            this.matjaptexB1.Size = new System.Drawing.Size(212, 32);
            this.matjaptexB1.TabIndex = 3;
            // 
            // matjaptexB2
            // 
            this.matjaptexB2.Location = new System.Drawing.Point(232, 360);
            this.matjaptexB2.Name = "matjaptexB2";
            this.matjaptexB2.Size = new System.Drawing.Size(56, 19);
            this.matjaptexB2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(70, 401);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "時間単位";
            // 
            // matjapcomB1
            // 
            this.matjapcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.matjapcomB1.FormattingEnabled = true;
            this.matjapcomB1.Items.AddRange(new object[] {
            "データ数",
            "　　秒数",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
            this.matjapcomB1.Location = new System.Drawing.Point(129, 398);
            this.matjapcomB1.Name = "matjapcomB1";
            this.matjapcomB1.Size = new System.Drawing.Size(95, 20);
            this.matjapcomB1.TabIndex = 6;
            this.matjapcomB1.SelectionChangeCommitted += new System.EventHandler(this.matjapcomB1_SelectionChangeCommitted);
            // 
            // matjapbutOK
            // 
            this.matjapbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.matjapbutOK.Location = new System.Drawing.Point(106, 424);
            this.matjapbutOK.Name = "matjapbutOK";
            this.matjapbutOK.Size = new System.Drawing.Size(75, 23);
            this.matjapbutOK.TabIndex = 7;
            this.matjapbutOK.Text = "ＯＫ";
            this.matjapbutOK.UseVisualStyleBackColor = true;
            this.matjapbutOK.Click += new System.EventHandler(this.matjapbutOK_Click);
            // 
            // matjapbutCancel
            // 
            this.matjapbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.matjapbutCancel.Location = new System.Drawing.Point(213, 424);
            this.matjapbutCancel.Name = "matjapbutCancel";
            this.matjapbutCancel.Size = new System.Drawing.Size(75, 23);
            this.matjapbutCancel.TabIndex = 8;
            this.matjapbutCancel.Text = "キャンセル";
            this.matjapbutCancel.UseVisualStyleBackColor = true;
            // 
            // MTJampC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 457);
            this.Controls.Add(this.matjapbutCancel);
            this.Controls.Add(this.matjapbutOK);
            this.Controls.Add(this.matjapcomB1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.matjaptexB2);
            this.Controls.Add(this.matjaptexB1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.matjaplistB1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MTJampC";
            this.Text = "　マークジャンプ";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
