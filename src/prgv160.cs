/*
 * Provides two small always-on-top tool windows and a shared settings holder. DispStopB is a stop
 * panel that its owner polls: clicking the stop button sets a flag, GetdisstbDat reads it and
 * Resetdisstbfg clears it. Meanwhile the owner drives the panel's progress bar, title, label and
 * button states through setters, and the two side buttons hand control back to LT_8N1Parent
 * through realcond_d or realtextc_d. OtherTherm is a dialog listing six sensor names; its OK
 * handler records the press, and GetoththrDat reports that flag, a fixed type code or the chosen
 * index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FTD2XX_NET;
using System.Configuration;

namespace LT_8N1
{
public class DispStopB : System.Windows.Forms.Form
{
	private System.Windows.Forms.ProgressBar progressBar1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Button disstbbut1;
	private System.Windows.Forms.Button disstbbut3;
	private System.Windows.Forms.Button disstbbut2;
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.Container components = null;
	private LT_8N1Parent mainWind;
	/// <summary>
	/// Stop flag: 0 until the stop button is clicked, then 1. Nothing in the class clears it except
	/// Resetdisstbfg, so the owner must reset it before polling a new run.
	/// </summary>
	private int idis_stob;
	/// <summary>
	/// Mode value: 1 hides the side buttons and turns off both the blue stop highlight and the
	/// side-button re-enabling in disstobBEnb. Only Setdisisel stores a nonzero value here.
	/// </summary>
	private int idis_isel;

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
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.disstbbut1 = new System.Windows.Forms.Button();
            this.disstbbut3 = new System.Windows.Forms.Button();
            this.disstbbut2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(150, 13);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(208, 23);
            this.progressBar1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 6;
            // 
            // disstbbut1
            // 
            this.disstbbut1.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disstbbut1.Location = new System.Drawing.Point(18, 10);
            this.disstbbut1.Name = "disstbbut1";
            this.disstbbut1.Size = new System.Drawing.Size(100, 30);
            this.disstbbut1.TabIndex = 7;
            this.disstbbut1.Text = "終 了";
            this.disstbbut1.UseVisualStyleBackColor = true;
            this.disstbbut1.Click += new System.EventHandler(this.disstbbut1_Click);
            // 
            // disstbbut3
            // 
            this.disstbbut3.Location = new System.Drawing.Point(385, 43);
            this.disstbbut3.Name = "disstbbut3";
            this.disstbbut3.Size = new System.Drawing.Size(86, 23);
            this.disstbbut3.TabIndex = 9;
            this.disstbbut3.Text = "テキストボックス";
            this.disstbbut3.UseVisualStyleBackColor = true;
            this.disstbbut3.Visible = false;
            this.disstbbut3.Click += new System.EventHandler(this.disstbbut3_Click);
            // 
            // disstbbut2
            // 
            this.disstbbut2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.disstbbut2.Location = new System.Drawing.Point(385, 13);
            this.disstbbut2.Name = "disstbbut2";
            this.disstbbut2.Size = new System.Drawing.Size(86, 23);
            this.disstbbut2.TabIndex = 8;
            this.disstbbut2.Text = "表示条件";
            this.disstbbut2.UseVisualStyleBackColor = true;
            this.disstbbut2.Click += new System.EventHandler(this.disstbbut2_Click);
            // 
            // DispStopB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 77);
            this.ControlBox = false;
            this.Controls.Add(this.disstbbut3);
            this.Controls.Add(this.disstbbut2);
            this.Controls.Add(this.disstbbut1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "DispStopB";
            this.Text = " リアルタイム終了";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

	}
	#endregion

	public DispStopB(LT_8N1Parent mainWin,int isel)
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		mainWind = mainWin;
		if(isel == 1){
			disstbbut2.Visible = false;
		}
		// The isel argument only hides disstbbut2 here; idis_isel stays 0, so the blue highlight
		// and disstobBEnb re-enabling still apply until Setdisisel(1) is called.
		idis_isel = 0;

		idis_stob = 0;
	}

	/// <summary>
	/// 終了ボタン
	/// </summary>
	private void disstbbut1_Click(object sender, System.EventArgs e)
	{
		// Turns the stop button blue as a pressed marker only while idis_isel is 0. The flag below
		// is set in every mode.
		if(idis_isel == 0){
			disstbbut1.BackColor = System.Drawing.Color.Blue;
		}
		idis_stob = 1;
	}

	/// <summary>
	/// プログレスバーの表示メソッド
	/// </summary>
	/// <param name="bdat">false:非表示 true:表示</param>
	public void SetProgBVis(bool bdat)
	{
		this.progressBar1.Visible = bdat;
	}

	/// <summary>
	/// リアルタイム条件など変更ボタンの表示メソッド
	/// サブモード時はリアルタイム条件など変更ボタンを表示しない
	/// </summary>
	/// <param name="isel">1:非表示 他:表示のまま</param>
	public void Setdisisel(int isel)
	{
		this.idis_isel = isel;
		if(isel == 1){
			this.disstbbut2.Visible = false;
			this.disstbbut3.Visible = false;
		}
	}

	/// <summary>
	/// 終了ボタンフラグのデータ取得メソッド
	/// </summary>
	/// <returns>終了フラグ 1:終了ボタン押下 他:未押下</returns>
	public int GetdisstbDat()
	{
		return idis_stob;
	}

	/// <summary>
	/// 終了ボタンフラグのリセットメソッド
	/// </summary>
	public void Resetdisstbfg()
	{
		idis_stob = 0;
	}

	/// <summary>
	/// プログレスバーの状態設定メソッド
	/// </summary>
	/// <param name="iper">0～100%</param>
	public void ProgreBSet(int iper)
	{
		// ProgressBar.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, which
		// stay at the defaults 0 and 100, so iper must be in that range.
		progressBar1.Value = iper;
	}

	/// <summary>
	/// タイトル文字設定メソッド
	/// </summary>
	/// <param name="prgtext">設定する文字</param>
	public void disstobTit(string prgtext)
	{
		this.Text = prgtext;
	}

	/// <summary>
	/// 終了ボタンの文字列設定メソッド
	/// </summary>
	/// <param name="prgtext">設定する文字</param>
	public void disstobBut(string prgtext)
	{
		this.disstbbut1.Text = prgtext;
	}

	/// <summary>
	/// 終了ボタンの背景色設定メソッド
	/// </summary>
	/// <param name="colo">ボタンの背景色</param>
	public void disstobBCol(Color colo)
	{
		this.disstbbut1.BackColor = colo;
	}

	/// <summary>
	/// 終了ボタンの有効・無効切換メソッド
	/// このクラス内で設定したときは リアルタイム条件など変更する
	/// リアルタイムのテキスト出力する ボタンの有効・無効切換も行う
	/// </summary>
	/// <param name="bol">有効/無効</param>
	public void disstobBEnb(bool bol)
	{
		this.disstbbut1.Enabled = bol;
		// Side buttons are only re-enabled, never disabled, here; passing false changes the stop
		// button alone. In mode 1 the side buttons are left untouched.
		if (idis_isel == 0)
		{
			if (bol)
			{
				disstbbut2.Enabled = bol;
				disstbbut3.Enabled = bol;
			}
		}
	}

	/// <summary>
	/// テキストボタンの有効・無効切換メソッド
	/// </summary>
	/// <param name="bol">有効/無効</param>
	public void distobB3Enb(bool bol)
	{
		this.disstbbut3.Enabled = bol;
	}

	/// <summary>
	/// フォームの手前表示設定メソッド
	/// </summary>
	public void disBTopMost()
	{
		this.TopMost = true;
	}

	/// <summary>
	/// ラベルの表示内容設定メソッド
	/// </summary>
	/// <param name="labtex">設定する文字</param>
	public void disstobLab(string labtex)
	{
		this.label2.Text = labtex;
	}

	/// <summary>
	/// リアルタイム条件など変更ボタン押下処理
	/// </summary>
	private void disstbbut2_Click(object sender, System.EventArgs e)
	{
		// Drops TopMost so other windows can come in front. It also disables stop and text output
		// and resets the stop colour, so no stop is registered while realcond_d runs;
		// disstobBEnb(true) restores them.
		this.TopMost = false;
		this.disstbbut1.Enabled = false;
		this.disstbbut1.BackColor = System.Drawing.SystemColors.Control;
		this.disstbbut3.Enabled = false;
		this.mainWind.realcond_d();
	}

	/// <summary>
	/// リアルタイムのテキスト出力する ボタン押下処理
	/// </summary>
	private void disstbbut3_Click(object sender, System.EventArgs e)
	{
		// Mirrors disstbbut2_Click but disables the condition button instead of the text button
		// before calling realtextc_d.
		this.TopMost = false;
		this.disstbbut1.Enabled = false;
		this.disstbbut1.BackColor = System.Drawing.SystemColors.Control;
		this.disstbbut2.Enabled = false;
		this.mainWind.realtextc_d();
	}
}
}
namespace LT_8N1.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {

        /// <summary>
        /// Synchronized wraps the single instance so property access is locked across threads;
        /// Default always returns this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Settings クラスの現在のインスタンスを返します。
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
namespace LT_8N1
{
public class OtherTherm : System.Windows.Forms.Form
{
	private System.Windows.Forms.Button oththrbutCancel;
	private System.Windows.Forms.Button ohtthrbutOK;
	private System.Windows.Forms.ComboBox oththrcomB2;
	/// <summary>
	/// 必要なデザイナ変数です。
	/// </summary>
	private System.ComponentModel.Container components = null;
	private int iotht_cmb2;
	private int iotht_nflg;
	/// <summary>
	/// Only the first six entries are loaded into the combo box, so the trailing empty string is
	/// never shown.
	/// </summary>
	private string[] tatregsl = new string[]
	{"ＣＮ０１","ＣＮ０２","ＣＮ０３","ＣＮ２０","ＣＮ０４","ＴＨＲ－Ｃ",""};

	public OtherTherm(int isen)
	{
		//
		// Windows フォーム デザイナ サポートに必要です。
		//
		InitializeComponent();

		// -1 means OK was not pressed; only ohtthrbutOK_Click changes it to 0, so Cancel or
		// closing the window leaves -1.
		iotht_nflg = -1;
		iotht_cmb2 = isen;
		OthTDispSet1();
	}
    private void OthTDispSet1()
	{
		try{
			int xn = 6;
			oththrcomB2.Items.Clear();
			for(int icnt=0; icnt<xn; icnt++){
				oththrcomB2.Items.Add(tatregsl[icnt]);
			}
			// Any starting index of 6 or more falls back to 0, so indexes 0 to 5 are kept.
			// A negative index throws on SelectedIndex
			// and ends in the Error6501 message.
			if(iotht_cmb2 >= xn){
				iotht_cmb2 = 0;
			}
			oththrcomB2.SelectedIndex = iotht_cmb2;
		}
		catch (Exception e){
			MessageBox.Show("Error6501: "+e.Message);
		}
	}
	/// <summary>
	/// ダイヤログボックスから計測パラメータを取得する
	/// </summary>
	/// <param name="indx">-1:OKボタン押下フラグ 0:センサー種別 1:選択センサー</param>
	/// <returns>-1:未押下 0:OK押下 7:その他の温度センサー 選択センサーの番号</returns>
	public int GetoththrDat(int indx)
	{
		// Any indx other than -1, 0 or 1 returns 0. Index 1 reads the combo box live, so it
		// reflects the box even after Cancel.
		if(indx == -1){
			return iotht_nflg;
		}
		if(indx == 0){
			return 7;
		}
		if(indx == 1){
			return this.oththrcomB2.SelectedIndex;
		}
		return 0;
	}

	/// <summary>
	/// OK ボタンクリック
	/// </summary>
	private void ohtthrbutOK_Click(object sender, System.EventArgs e)
	{
		// The button's DialogResult.OK also closes a modally shown dialog; this handler only
		// records the press for GetoththrDat.
		iotht_nflg = 0;
	}

	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if (components != null) 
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
            this.oththrbutCancel = new System.Windows.Forms.Button();
            this.ohtthrbutOK = new System.Windows.Forms.Button();
            this.oththrcomB2 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // oththrbutCancel
            // 
            this.oththrbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.oththrbutCancel.Location = new System.Drawing.Point(132, 43);
            this.oththrbutCancel.Name = "oththrbutCancel";
            this.oththrbutCancel.Size = new System.Drawing.Size(75, 23);
            this.oththrbutCancel.TabIndex = 299;
            this.oththrbutCancel.Text = "キャンセル";
            // 
            // ohtthrbutOK
            // 
            this.ohtthrbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ohtthrbutOK.Location = new System.Drawing.Point(12, 43);
            this.ohtthrbutOK.Name = "ohtthrbutOK";
            this.ohtthrbutOK.Size = new System.Drawing.Size(75, 23);
            this.ohtthrbutOK.TabIndex = 298;
            this.ohtthrbutOK.Text = "ＯＫ";
            this.ohtthrbutOK.Click += new System.EventHandler(this.ohtthrbutOK_Click);
            // 
            // oththrcomB2
            // 
            this.oththrcomB2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.oththrcomB2.DropDownWidth = 96;
            this.oththrcomB2.Location = new System.Drawing.Point(12, 12);
            this.oththrcomB2.MaxDropDownItems = 20;
            this.oththrcomB2.Name = "oththrcomB2";
            this.oththrcomB2.Size = new System.Drawing.Size(195, 20);
            this.oththrcomB2.TabIndex = 297;
            // 
            // OtherTherm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 76);
            this.Controls.Add(this.oththrbutCancel);
            this.Controls.Add(this.ohtthrbutOK);
            this.Controls.Add(this.oththrcomB2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OtherTherm";
            this.Text = " 温度センサーの選択";
            this.TopMost = true;
            this.ResumeLayout(false);
	}
	#endregion

}
}
