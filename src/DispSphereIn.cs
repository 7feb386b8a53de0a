/*
 * Lets the user edit a list of entries, each an integer data number plus an X and Y position, and
 * load or save that list as a binary file. The entries live in two parallel ArrayLists: entry i's
 * number is at index i of the first, and its X and Y are at 2i and 2i+1 of the second. Selecting a
 * row copies it into the text boxes, and edits are written back only when another row is picked or
 * a button is pressed. The constructor reopens the last saved file from the registry, and OK saves
 * to it or asks for a name. GetdissphDat and GetdissphStr hand the result to the parent window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace LT_8N1
{
    /// <summary>
    /// Modal dialog for editing and storing free positions; its state is the two parallel lists,
    /// the edit-tracking flag and the current file path.
    /// </summary>
    public class DispSphereIn : System.Windows.Forms.Form
    {
        private LT_8N1Parent mainWind;
        private int isph_inif;		//初期化完了フラグ
        //プロパティ用 
        private int idsph_nflg;		//ＯＫフラグ
        /// <summary>
        /// Edit state of the text boxes: 0 means no row is loaded, 1 means a row was just loaded
        /// unchanged, and 2 or more means at least one box was typed in since.
        /// </summary>
        private int idsph_txcg;		//テキスト処理フラグ
        /// <summary>
        /// Result of the last file read; a positive value is the entry count, possibly with the
        /// 0x100000 circle bit set.
        /// </summary>
        private int idsph_icun;		//データ
        private int[] isph_idat = new int[1056];	//データ（番号）０，２以上は配列数
        private float[] fsph_fdat = new float[2112];    //データ（位置）
        private string ssph_sanam;	//セーブファイル名
        //arrayList
        System.Collections.ArrayList sph_arrayl1 = new System.Collections.ArrayList();
        /// <summary>
        /// Two floats per entry (X then Y), so its count is always expected to be twice that of
        /// sph_arrayl1.
        /// </summary>
        System.Collections.ArrayList sph_arrayl2 = new System.Collections.ArrayList();

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dissphmenI04;
        private System.Windows.Forms.ToolStripMenuItem dissphmenI05;
        private System.Windows.Forms.TextBox dissphtextB4;
        private System.Windows.Forms.TextBox dissphtextB3;
        private System.Windows.Forms.TextBox dissphtextB2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button dissphbutOK;
        private System.Windows.Forms.Button dissphbutCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView dissphlistV1;
        private System.Windows.Forms.Button dissphbut1;
        private System.Windows.Forms.Button dissphbut2;
        private System.Windows.Forms.Button dissphbut3;
        private System.Windows.Forms.CheckBox dissphchek1;
        private System.Windows.Forms.Label label1;

        //使用するリソースをクリーンアップします。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        //デザイナ サポートに必要なメソッドです。 
        //このメソッドの内容をコード エディタで変更しないでください。
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dissphmenI04 = new System.Windows.Forms.ToolStripMenuItem();
            this.dissphmenI05 = new System.Windows.Forms.ToolStripMenuItem();
            this.dissphtextB4 = new System.Windows.Forms.TextBox();
            this.dissphtextB3 = new System.Windows.Forms.TextBox();
            this.dissphtextB2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dissphbutOK = new System.Windows.Forms.Button();
            this.dissphbutCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.dissphlistV1 = new System.Windows.Forms.ListView();
            this.dissphbut1 = new System.Windows.Forms.Button();
            this.dissphbut2 = new System.Windows.Forms.Button();
            this.dissphbut3 = new System.Windows.Forms.Button();
            this.dissphchek1 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.dissphmenI04, this.dissphmenI05 });
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(339, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dissphmenI04
            // 
            this.dissphmenI04.Name = "dissphmenI04";
            this.dissphmenI04.Size = new System.Drawing.Size(135, 22);
            this.dissphmenI04.Text = "位置情報の呼出し(&O)";
            this.dissphmenI04.Click += new System.EventHandler(this.dissphmenI04_Click);
            // 
            // dissphmenI05
            // 
            this.dissphmenI05.Name = "dissphmenI05";
            this.dissphmenI05.Size = new System.Drawing.Size(122, 22);
            this.dissphmenI05.Text = "位置情報の記録(&S)";
            this.dissphmenI05.Click += new System.EventHandler(this.dissphmenI05_Click);
            // 
            // dissphtextB4
            // 
            this.dissphtextB4.Location = new System.Drawing.Point(239, 427);
            this.dissphtextB4.Name = "dissphtextB4";
            this.dissphtextB4.Size = new System.Drawing.Size(76, 19);
            this.dissphtextB4.TabIndex = 121;
            this.dissphtextB4.TextChanged += new System.EventHandler(this.dissphtextB4_TextChanged);
            // 
            // dissphtextB3
            // 
            this.dissphtextB3.Location = new System.Drawing.Point(157, 426);
            this.dissphtextB3.Name = "dissphtextB3";
            this.dissphtextB3.Size = new System.Drawing.Size(76, 19);
            this.dissphtextB3.TabIndex = 120;
            this.dissphtextB3.TextChanged += new System.EventHandler(this.dissphtextB3_TextChanged);
            // 
            // dissphtextB2
            // 
            this.dissphtextB2.Location = new System.Drawing.Point(76, 426);
            this.dissphtextB2.Name = "dissphtextB2";
            this.dissphtextB2.Size = new System.Drawing.Size(75, 19);
            this.dissphtextB2.TabIndex = 119;
            this.dissphtextB2.TextChanged += new System.EventHandler(this.dissphtextB2_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 429);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 12);
            this.label4.TabIndex = 118;
            // 
            // dissphbutOK
            // 
            this.dissphbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.dissphbutOK.Location = new System.Drawing.Point(148, 488);
            this.dissphbutOK.Name = "dissphbutOK";
            this.dissphbutOK.Size = new System.Drawing.Size(75, 23);
            this.dissphbutOK.TabIndex = 115;
            this.dissphbutOK.Text = "ＯＫ";
            this.dissphbutOK.Click += new System.EventHandler(this.dissphbutOK_Click);
            // 
            // dissphbutCancel
            // 
            this.dissphbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.dissphbutCancel.Location = new System.Drawing.Point(241, 488);
            this.dissphbutCancel.Name = "dissphbutCancel";
            this.dissphbutCancel.Size = new System.Drawing.Size(75, 23);
            this.dissphbutCancel.TabIndex = 114;
            this.dissphbutCancel.Text = "キャンセル";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(278, 12);
            this.label2.TabIndex = 113;
            this.label2.Text = "横、縦方向は左下を原点（0,0）として（0～100）の範囲";
            // 
            // dissphlistV1
            // 
            this.dissphlistV1.AllowDrop = true;
            this.dissphlistV1.FullRowSelect = true;
            this.dissphlistV1.Location = new System.Drawing.Point(12, 65);
            this.dissphlistV1.Name = "dissphlistV1";
            this.dissphlistV1.Size = new System.Drawing.Size(304, 356);
            this.dissphlistV1.TabIndex = 110;
            this.dissphlistV1.UseCompatibleStateImageBehavior = false;
            this.dissphlistV1.View = System.Windows.Forms.View.Details;
            this.dissphlistV1.SelectedIndexChanged += new System.EventHandler(this.dissphlistV1_SelectedIndexChanged);
            // 
            // dissphbut1
            // 
            this.dissphbut1.Location = new System.Drawing.Point(12, 455);
            this.dissphbut1.Name = "dissphbut1";
            this.dissphbut1.Size = new System.Drawing.Size(50, 23);
            this.dissphbut1.TabIndex = 122;
            this.dissphbut1.Text = "入力";
            this.dissphbut1.UseVisualStyleBackColor = true;
            this.dissphbut1.Click += new System.EventHandler(this.dissphbut1_Click);
            // 
            // dissphbut2
            // 
            this.dissphbut2.Location = new System.Drawing.Point(76, 455);
            this.dissphbut2.Name = "dissphbut2";
            this.dissphbut2.Size = new System.Drawing.Size(50, 23);
            this.dissphbut2.TabIndex = 123;
            this.dissphbut2.Text = "設定";
            this.dissphbut2.UseVisualStyleBackColor = true;
            this.dissphbut2.Click += new System.EventHandler(this.dissphbut2_Click);
            // 
            // dissphbut3
            // 
            this.dissphbut3.Location = new System.Drawing.Point(148, 455);
            this.dissphbut3.Name = "dissphbut3";
            this.dissphbut3.Size = new System.Drawing.Size(50, 23);
            this.dissphbut3.TabIndex = 124;
            this.dissphbut3.Text = "削除";
            this.dissphbut3.UseVisualStyleBackColor = true;
            this.dissphbut3.Click += new System.EventHandler(this.dissphbut3_Click);
            // 
            // dissphchek1
            // 
            this.dissphchek1.Location = new System.Drawing.Point(12, 490);
            this.dissphchek1.Name = "dissphchek1";
            this.dissphchek1.Size = new System.Drawing.Size(114, 20);
            this.dissphchek1.TabIndex = 278;
            this.dissphchek1.Text = "外形を円にする";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(289, 12);
            this.label1.TabIndex = 279;
            this.label1.Text = "未接続の温度は0℃に変換します、設定から除外してください";
            // 
            // DispSphereIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 514);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dissphchek1);
            this.Controls.Add(this.dissphbut3);
            this.Controls.Add(this.dissphbut2);
            this.Controls.Add(this.dissphbut1);
            this.Controls.Add(this.dissphtextB4);
            this.Controls.Add(this.dissphtextB3);
            this.Controls.Add(this.dissphtextB2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dissphbutOK);
            this.Controls.Add(this.dissphbutCancel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dissphlistV1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "DispSphereIn";
            this.Text = "　等高線グラフの自由な位置設定";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //--------
        //初期化
        public DispSphereIn(LT_8N1Parent mainWin)	//LT_8N1Parentより呼出し
        {
            // Stays 0 through loading so that dissphlVSICSav and dissphlVSIDisp ignore the events
            // fired while controls are filled.
            isph_inif = 0;
            InitializeComponent();
            mainWind = mainWin;

            //項目のクリア初期設定
            sph_arrayl1.Clear();
            sph_arrayl2.Clear();
            // Full path of the last file written by dissphmonwrite; if it is missing or unreadable
            // the list simply starts empty.
            ssph_sanam = RegistryCon.GetRegData("FreePL8N", "SaveFilN");
            dissphmonread(ssph_sanam);
            dsphVColSet();
            dsphVChenge();

            isph_inif = 1;	// 初期化完了：イベント受付許可
        }
        //##
        private void dsphVColSet()
        {	//項目設定
            dissphlistV1.Columns.Clear();
            dissphlistV1.Columns.Add("  ", 48, System.Windows.Forms.HorizontalAlignment.Right);
            dissphlistV1.Columns.Add("データ番号", 70, System.Windows.Forms.HorizontalAlignment.Right);
            dissphlistV1.Columns.Add("横方向(Ｘ)", 80, System.Windows.Forms.HorizontalAlignment.Right);
            dissphlistV1.Columns.Add("縦方向(Ｙ)", 80, System.Windows.Forms.HorizontalAlignment.Right);
        }

        //**************
        //** 値を渡す **
        public int GetdissphDat(int indx)
        {	//値を呼出し
            // A negative index asks for the OK status, 0 asks for the entry count with the circle
            // option packed in, and anything else gives 0.
            if (indx < 0)
            {
                return (idsph_nflg);
            }
            else if (indx == 0)
            {
                int iwk;

                iwk = sph_arrayl1.Count;
                if (dissphchek1.Checked == true)
                {
                    // Example: 5 entries with the box ticked return 0x100005; the low bits keep
                    // the count.
                    iwk |= 0x100000;    // 外形を円に
                }
                return (iwk);
            }
            return 0;
        }
        //##
        public string GetdissphStr()
        {	//値を呼出し
            return (ssph_sanam);
        }
        //*************
        //**button処理 OK
        private void dissphbutOK_Click(object sender, System.EventArgs e)
        {
            // Stays -1 if committing or writing throws, so the parent can tell the save did not
            // finish.
            idsph_nflg = -1;
            try
            {
                // Commits any pending text-box edit first so the file holds what the user last
                // typed.
                dissphlVSICSav();
                // A path shorter than five characters is treated as no file yet, so a save dialog
                // is shown instead.
                if (ssph_sanam.Length < 5)
                {
                    dissphmontwr();
                }
                else
                {
                    dissphmonwrite(ssph_sanam);
                }
                idsph_nflg = 0;
            }
            catch (Exception er)
            {
                MessageBox.Show("指定した値が正しくありません。" + er.Message);
            }
        }
        //*************
        //**
        private void dsphVChenge()
        {	//表示を変える
            try
            {
                int i;
                dissphlistV1.Items.Clear();
                // Rows are rebuilt from the lists; row i shows number i and the float pair at 2i
                // and 2i+1, e.g. row 3 reads indices 6 and 7.
                if (sph_arrayl1.Count > 0)
                {
                    for (i = 0; i < sph_arrayl1.Count; i++)
                    {
                        ListViewItem it2 = new ListViewItem((i + 1).ToString());
                        it2.SubItems.Add(((int)sph_arrayl1[i]).ToString());
                        it2.SubItems.Add(((float)sph_arrayl2[i + i]).ToString());
                        it2.SubItems.Add(((float)sph_arrayl2[i + i + 1]).ToString());
                        dissphlistV1.Items.Add(it2);
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error5501:" + er.Message);
            }
        }
        //##
        private void dissphmonread(string sanam)
        {//ファイルの読込
            try
            {
                // Nothing changes when the name is empty or the file is absent, so the previous
                // list and path remain.
                if (sanam.Length > 0 && File.Exists(sanam) == true)	// ファイルの存在確認
                {
                    // The parent window fills both lists and returns the count header; only a
                    // positive result updates the checkbox, the registry and the current path.
                    idsph_icun = mainWind.freemontread2(sanam, sph_arrayl1, sph_arrayl2);
                    if (idsph_icun > 0)
                    {
                        dissphchek1.Checked = false;
                        if ((idsph_icun & 0x100000) != 0)
                        {
                            dissphchek1.Checked = true;
                        }
                        // Splits the path at the last separator, e.g. D:\w\p.fp8 gives p.fp8 as
                        // the name and D:\w as the directory, for the next dialog.
                        int i = sanam.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                        string strwk = sanam.Remove(0, i + 1);
                        RegistryCon.SetRegData("FreePL8N", "SavFiNam", strwk);
                        strwk = sanam.Remove(i, (sanam.Length - i));
                        RegistryCon.SetRegData("FreePL8N", "SavDiret", strwk);
                        ssph_sanam = sanam;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error5502: " + er.Message);
            }
        }
        //##
        private void dissphmenI04_Click(object sender, System.EventArgs e)
        {	//ファイルを開く
            try
            {
                int wki;
                // Prefills the dialog with the last name minus its extension, e.g. p.fp8 becomes p
                // and is shown as p.fp8; a name with no stored value becomes tempdata.
                string strwk = RegistryCon.GetRegData("FreePL8N", "SavFiNam");
                if (strwk.Length < 1)
                {
                    strwk = "tempdata";
                }
                else
                {
                    // Requiring wki > 0 keeps a name that starts with a dot whole instead of
                    // stripping it to nothing.
                    wki = strwk.LastIndexOf('.');
                    if (wki > 0)
                    {            // 拡張子の確認 
                        strwk = strwk.Remove(wki, (strwk.Length - wki));
                    }
                }
                //デフォルトのフォルダを指定する
                string stropf = RegistryCon.GetRegData("FreePL8N", "SavDiret");
                if (stropf.Length < 1)
                {
                    // Falls back to the parent window's folder when no directory has been saved
                    // yet.
                    stropf = mainWind.main_GetMemoDire();
                }
                //OpenFileDialogクラスのインスタンスを作成
                OpenFileDialog ofd = new OpenFileDialog();
                //はじめに表示されるフォルダを指定する
                ofd.InitialDirectory = stropf;
                //[ファイルの種類]に表示される選択肢を指定する
                ofd.Filter = "FreePosition (*.fp8)|*.fp8|All files (*.*)|*.*";
                ofd.FileName = strwk + ".fp8"; ;

                //ダイアログを表示する
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    wki = ofd.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    strwk = ofd.FileName.Remove(0, wki + 1);
                    dissphmonread(ofd.FileName);   // ファイルの確認
                }
                //ダイアログボックスのリソースを解放する
                ofd.Dispose();

                // Uses the result left by dissphmonread; on a positive result the list is redrawn
                // and the edit boxes are emptied, so no stale row stays loaded.
                if (idsph_icun > 0)
                {
                    dsphVChenge();
                    dissphlVSIClea();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error5503: " + er.Message);
            }
        }
        //##
        private void dissphmonwrite(string sanam)
        {	//指定ファイルの書き込み
            try
            {
                int i;
                //空で書込み
                FileStream fs22 = new FileStream(sanam, FileMode.Create, FileAccess.Write);
                fs22.Close();
                FileStream fs = new FileStream(sanam, FileMode.Open, FileAccess.Write);
                BinaryWriter bw = new BinaryWriter(fs);

                // 最初へ移動
                fs.Seek(0, SeekOrigin.Begin);

                // Header is the entry count with 0x100000 added for a circular outline;
                // dissphmonread tests that same bit on load.
                i = sph_arrayl1.Count;
                if (dissphchek1.Checked == true)
                {
                    i |= 0x100000;      // 外形を円にする
                }
                bw.Write(i);
                // Layout after the header is all numbers, then all floats; 3 entries give 4 + 3×4
                // + 6×4 = 40 bytes.
                if (sph_arrayl1.Count > 0)
                {
                    for (i = 0; i < sph_arrayl1.Count; i++)
                    {
                        bw.Write((int)sph_arrayl1[i]);
                    }
                }
                if (sph_arrayl2.Count > 0)
                {
                    for (i = 0; i < sph_arrayl2.Count; i++)
                    {
                        bw.Write((float)sph_arrayl2[i]);
                    }
                }

                bw.Close();
                //閉じる
                fs.Close();
                // Recorded as a full path under the key the constructor reads, so the next opening
                // reloads this file.
                RegistryCon.SetRegData("FreePL8N", "SaveFilN", sanam);

            }
            catch (Exception er)
            {
                MessageBox.Show("Error5504: " + er.Message);
                // Rethrown after the message so the OK handler leaves its status flag at -1.
                throw;
            }
        }
        //##
        private void dissphmontwr()
        {
            try
            {
                int i;
                // Same name and folder defaults as the open menu, so both dialogs start at the
                // last used file.
                string strwk = RegistryCon.GetRegData("FreePL8N", "SavFiNam");
                if (strwk.Length < 1)
                {
                    strwk = "tempdata";
                }
                else
                {
                    i = strwk.LastIndexOf('.');
                    if (i > 0)
                    {            // 拡張子の確認 
                        strwk = strwk.Remove(i, (strwk.Length - i));
                    }
                }
                //デフォルトのフォルダを指定する
                string stropf = RegistryCon.GetRegData("FreePL8N", "SavDiret");
                if (stropf.Length < 1)
                {
                    stropf = mainWind.main_GetMemoDire();
                }
                //SaveFileDialogクラスのインスタンスを作成
                SaveFileDialog sfd = new SaveFileDialog();
                //はじめに表示されるフォルダを指定する
                sfd.InitialDirectory = stropf;
                //[ファイルの種類]に表示される選択肢を指定する
                sfd.Filter = "FreePosition (*.fp8)|*.fp8|All files (*.*)|*.*";
                sfd.FileName = strwk + ".fp8";

                //ダイアログを表示する
                if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    dissphmonwrite(sfd.FileName);   // ファイルに書込み
                    // Stores name and folder separately for the dialogs, then keeps the full path
                    // so later OK clicks save without asking.
                    i = sfd.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
                    strwk = sfd.FileName.Remove(0, i + 1);
                    RegistryCon.SetRegData("FreePL8N", "SavFiNam", strwk);
                    stropf = sfd.FileName.Remove(i, (sfd.FileName.Length - i));
                    RegistryCon.SetRegData("FreePL8N", "SavDiret", stropf);
                    ssph_sanam = sfd.FileName;
                }
                //ダイアログボックスのリソースを解放する
                sfd.Dispose();
            }
            catch (Exception er)
            {
                // Errors end here and are not passed on, so a caller continues after this method
                // returns.
                MessageBox.Show("Error5505: " + er.Message);
            }
        }
        //## メニューから名前を付けて保存
        private void dissphmenI05_Click(object sender, System.EventArgs e)
        {
            dissphmontwr();
        }
        //******************
        // テキスト表示処理 
        //
        private void dissphlVSIClea()
        {	//テキスト項目のクリア 
            label4.Text = "";
            dissphtextB2.Text = "";
            dissphtextB3.Text = "";
            dissphtextB4.Text = "";
            // Back to 0 so typing in the empty boxes is not counted as an edit of any row.
            idsph_txcg = 0;		//変更フラグ
        }
        //##
        private int dissphlVSICSav()
        {	//変更保存
            int inum, inumw, ival, i;
            float fw;
            inum = -1;

            // Commits only after initialisation, only when a box changed since the row was loaded,
            // and only when a row number is shown.
            if (isph_inif == 1 && idsph_txcg >= 2 && label4.Text.Length > 0)
            {
                try
                {
                    // The label holds the 1-based row number; if it does not parse, inum stays -1
                    // and every store below fails.
                    inum = Convert.ToInt32(label4.Text) - 1;
                }
                catch { }
                // Float pair offset: row label 2 gives inum 1 and X, Y at indices 2 and 3.
                inumw = inum + inum;	// 修正｜Ｖ１．２．０　変更・移植
                i = 0;
                // Each field is parsed and stored on its own; a value that parses is kept even
                // when another box fails.
                try
                {
                    ival = Convert.ToInt32(dissphtextB2.Text);
                    sph_arrayl1[inum] = ival;
                }
                catch
                {
                    i = 1;
                }

                try
                {
                    fw = Convert.ToSingle(dissphtextB3.Text);
                    sph_arrayl2[inumw] = fw;
                }
                catch
                {
                    i = 1;
                }
                try
                {
                    fw = Convert.ToSingle(dissphtextB4.Text);
                    sph_arrayl2[inumw + 1] = fw;
                }
                catch
                {
                    i = 1;
                }
                // The list row is replaced only when all three values were accepted; otherwise -1
                // is returned to report that nothing was committed.
                if (i == 0)
                {
                    ListViewItem it2;
                    int wki = inum + 1;
                    it2 = new ListViewItem(wki.ToString());
                    it2.SubItems.Add(((int)sph_arrayl1[inum]).ToString());
                    it2.SubItems.Add(((float)sph_arrayl2[inumw]).ToString());
                    it2.SubItems.Add(((float)sph_arrayl2[inumw + 1]).ToString());
                    // Replacing the single row in place avoids rebuilding the whole list and keeps
                    // the other rows' selection.
                    dissphlistV1.Items.RemoveAt(inum);
                    dissphlistV1.Items.Insert(inum, it2);
                }
                else
                {
                    inum = -1;
                }
            }
            return inum;
        }
        //##
        private void dissphlVSIDisp(int ivind)
        {	//リストボックスから読込み書き込み
            if (isph_inif == 1)
            {
                // A negative index means use the focused row; with none focused, the index stays
                // negative and the boxes are cleared.
                if (ivind < 0)
                {	// 修正｜Ｖ１．２．０　変更・移植
                    ListViewItem lstvw = dissphlistV1.FocusedItem;
                    if (lstvw != null && lstvw.Index >= 0)
                    {
                        ivind = lstvw.Index;
                    }
                }
                // An index past the last row also clears the boxes; dissphbut2_Click relies on
                // this when stepping past the end.
                if (ivind >= 0 && dissphlistV1.Items.Count > ivind)
                {
                    label4.Text = (ivind + 1).ToString();
                    dissphtextB2.Text = ((int)sph_arrayl1[ivind]).ToString();
                    dissphtextB3.Text = ((float)sph_arrayl2[ivind * 2]).ToString();
                    dissphtextB4.Text = ((float)sph_arrayl2[ivind * 2 + 1]).ToString();
                    // Set after filling the boxes, because their TextChanged events have already
                    // run and may have raised the count.
                    idsph_txcg = 1;		//変更フラグ
                }
                else
                {
                    dissphlVSIClea();
                }
            }
        }
        //##
        private void dissphlistV1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Saves the previously loaded row before the new selection overwrites the boxes.
            dissphlVSICSav();
            dissphlVSIDisp(-1);
        }
        //##
        private void dissphtextB2_TextChanged(object sender, System.EventArgs e)
        {
            // Counts only after a row is loaded, so clearing or filling with the flag at 0 is
            // never mistaken for an edit.
            if (idsph_txcg >= 1)
                idsph_txcg++;
        }
        //##
        private void dissphtextB3_TextChanged(object sender, System.EventArgs e)
        {
            if (idsph_txcg >= 1)
                idsph_txcg++;
        }
        //##
        private void dissphtextB4_TextChanged(object sender, System.EventArgs e)
        {
            if (idsph_txcg >= 1)
                idsph_txcg++;
        }
        //*************
        //**入力button入力 
        private void dissphbut1_Click(object sender, System.EventArgs e)
        {	// 修正｜Ｖ１．２．０　変更・移植
            ListViewItem lstvw = dissphlistV1.FocusedItem;
            int idx = 0;
            // Defaults for a first entry: X and Y start at 100, the top of the 0–100 range shown
            // on the form.
            int iv = 1011;
            float fv = 100;

            // An empty list is reset and given one default entry, which avoids reading a previous
            // number from an empty list.
            if (dissphlistV1.Items.Count < 1)
            {
                sph_arrayl1.Clear();
                sph_arrayl2.Clear();
                sph_arrayl1.Add(iv);
                sph_arrayl2.Add(fv);
                sph_arrayl2.Add(fv);
            }
            else
            {
                dissphlVSICSav();
                try
                {
                    // Adds nothing once the list holds 1000 rows.
                    if (dissphlistV1.Items.Count < 1000)
                    {
                        // Without a focused row the new entry goes at the end and starts from the
                        // last entry's number.
                        idx = sph_arrayl1.Count;
                        iv = (int)sph_arrayl1[idx - 1];
                        // With a focused row the entry is inserted before it, and a four-character
                        // number typed in the box replaces the base number.
                        if (lstvw != null && lstvw.Index >= 0)
                        {
                            idx = lstvw.Index;
                            if (dissphtextB2.Text.Length == 4)
                            {
                                iv = Convert.ToInt32(dissphtextB2.Text);
                            }
                        }
                        if (dissphlistV1.Items.Count >= idx)
                        {
                            // X and Y come from the boxes when filled; an empty box leaves the
                            // default of 100.
                            if (dissphtextB3.Text.Length > 0 && dissphtextB3.Text != null)
                            {
                                fv = Convert.ToSingle(dissphtextB3.Text);
                            }
                            float fx = fv;
                            fv = 100;
                            if (dissphtextB4.Text.Length > 0 && dissphtextB4.Text != null)
                            {
                                fv = Convert.ToSingle(dissphtextB4.Text);
                            }
                            // The parent window derives the stored number from the chosen base
                            // value, and the float pair goes at 2×idx to keep the lists aligned.
                            sph_arrayl1.Insert(idx, mainWind.RcChanIncr(iv));
                            sph_arrayl2.Insert(idx * 2, fx);
                            sph_arrayl2.Insert(idx * 2 + 1, fv);
                        }
                    }
                }
                catch (Exception er)
                {
                    MessageBox.Show("Error5506:" + er.Message);
                }
            }
            dsphVChenge();
            // Loads the new entry into the boxes; after an append idx equals its index, so the new
            // row is shown.
            dissphlVSIDisp(idx);
        }
        //*************
        //**設定button設定 
        private void dissphbut2_Click(object sender, System.EventArgs e)
        {
            int ici = -1;
            // With no pending edit it only reads the shown row number; otherwise it commits and
            // uses the committed index.
            if (idsph_txcg < 2)
            {
                if (label4.Text.Length > 0 && label4.Text != null)
                {
                    try
                    {
                        ici = Convert.ToInt32(label4.Text) - 1;
                    }
                    catch { }
                }
            }
            else
            {
                ici = dissphlVSICSav();
            }
            // Advances to the next row, e.g. label 3 gives ici 2 and loads index 3, the fourth
            // row; past the end the boxes clear.
            if (ici >= 0)
            {
                dissphlVSIDisp(ici + 1);
            }
        }
        //*************
        //**削除Button削除 
        private void dissphbut3_Click(object sender, System.EventArgs e)
        {
            try
            {
                int ix,ii;
                ListView.SelectedIndexCollection index = dissphlistV1.SelectedIndices;
                if (index.Count > 0)
                {
                    // Removes from the highest selected index down so earlier removals do not
                    // shift indices still to be removed.
                    for (ii = (index.Count - 1); ii >= 0; ii--)
                    {
                        ix = index[ii];
                        sph_arrayl1.RemoveRange(ix, 1);
                        // Removes the matching X and Y pair, e.g. row 2 drops float indices 4 and
                        // 5.
                        sph_arrayl2.RemoveRange(ix * 2, 2);
                    }
                    dsphVChenge();
                    dissphlVSIClea();
                }
            }
            catch (Exception er)
            {
                MessageBox.Show("Error5507:" + er.Message);
            }
        }
    }
}
