/*
 * A dialog that edits a weighted data expression plus an output-scale choice and a checkbox. It
 * serves one unit's channel when iuns is 0 or more, or the average-temperature coefficients when
 * iuns is negative. The constructor loads the current values from the parent window. GetsetdcsStr
 * and GetsetdcsDat return the edited values, with the scale index and checkbox packed into one
 * int. Per-rack default values sit in strlis/intlis, which are exchanged with the parent through
 * its default slot 10. Only the first three entries are read or written.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LT_8N1
{
	/// <summary>
	/// Summary description for SetDCSpr.
	/// </summary>
	public class SetDCSpr : System.Windows.Forms.Form
	{
		#region Windows フォーム デザイナ生成のコード
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button setdcsbutCancel;
		private System.Windows.Forms.Button setdcsbutOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button stdsdefRdbut;
		private System.Windows.Forms.Button setdcsdefbut;
		private System.Windows.Forms.TextBox setdcstexB2;
		private System.Windows.Forms.TextBox setdcstexB1;
		private System.Windows.Forms.ComboBox setdcscomB1;
		private System.Windows.Forms.CheckBox setdcschek1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label2;
		private System.ComponentModel.IContainer components;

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

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.setdcschek1 = new System.Windows.Forms.CheckBox();
			this.setdcstexB2 = new System.Windows.Forms.TextBox();
			this.setdcstexB1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.setdcsbutCancel = new System.Windows.Forms.Button();
			this.setdcsbutOK = new System.Windows.Forms.Button();
			this.stdsdefRdbut = new System.Windows.Forms.Button();
			this.setdcsdefbut = new System.Windows.Forms.Button();
			this.setdcscomB1 = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setdcschek1);
			this.groupBox1.Controls.Add(this.setdcstexB2);
			this.groupBox1.Controls.Add(this.setdcstexB1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Location = new System.Drawing.Point(12, 24);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(426, 337);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			// 
			// setdcschek1
			// 
			this.setdcschek1.AutoSize = true;
			this.setdcschek1.Location = new System.Drawing.Point(38, 312);
			this.setdcschek1.Name = "setdcschek1";
			this.setdcschek1.Size = new System.Drawing.Size(208, 16);
			this.setdcschek1.TabIndex = 304;
			this.setdcschek1.Text = "重み係数の合計で割って平均を求める";
			this.setdcschek1.UseVisualStyleBackColor = true;
			// 
			// setdcstexB2
			// 
			this.setdcstexB2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.setdcstexB2.Location = new System.Drawing.Point(12, 226);
			this.setdcstexB2.Multiline = true;
			this.setdcstexB2.Name = "setdcstexB2";
			this.setdcstexB2.ReadOnly = true;
			this.setdcstexB2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.setdcstexB2.Size = new System.Drawing.Size(400, 80);
			this.setdcstexB2.TabIndex = 302;
			// 
			// setdcstexB1
			// 
			this.setdcstexB1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.setdcstexB1.Location = new System.Drawing.Point(12, 140);
			this.setdcstexB1.Multiline = true;
			this.setdcstexB1.Name = "setdcstexB1";
			this.setdcstexB1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.setdcstexB1.Size = new System.Drawing.Size(400, 80);
			this.setdcstexB1.TabIndex = 304;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(36, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(251, 12);
			this.label1.TabIndex = 299;
			this.label1.Text = "100と10の桁がユニット番号、１の桁がチャンネル番号";
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(36, 55);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(384, 12);
			this.label16.TabIndex = 57;
			this.label16.Text = "データは数値と区別するためデータ番号の前に”D”を付け，”D**”と指定，";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(36, 125);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(368, 12);
			this.label18.TabIndex = 55;
			this.label18.Text = "（例 +0.35D34+0.3D21+0.2D128-20.5）";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(36, 31);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(344, 12);
			this.label14.TabIndex = 45;
			this.label14.Text = "ＤＣ出力に設定できるのは同じラックのユニットのみです";
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(36, 103);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(336, 12);
			this.label17.TabIndex = 56;
			this.label17.Text = "オフセット（温度）は符号と数値のみ付加，　（例　0.35D34+2.5）";
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(36, 71);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(384, 12);
			this.label15.TabIndex = 55;
			this.label15.Text = "重み付けの値はデータ記号の前に”＋符号　重み係数”，　（例　+0.35D34）";
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(36, 87);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(428, 12);
			this.label13.TabIndex = 54;
			this.label13.Text = "重み係数を指定しないと 1.0 として処理、";
			// 
			// setdcsbutCancel
			// 
			this.setdcsbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.setdcsbutCancel.Location = new System.Drawing.Point(363, 420);
			this.setdcsbutCancel.Name = "setdcsbutCancel";
			this.setdcsbutCancel.Size = new System.Drawing.Size(75, 23);
			this.setdcsbutCancel.TabIndex = 297;
			this.setdcsbutCancel.Text = "キャンセル";
			// 
			// setdcsbutOK
			// 
			this.setdcsbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.setdcsbutOK.Location = new System.Drawing.Point(254, 420);
			this.setdcsbutOK.Name = "setdcsbutOK";
			this.setdcsbutOK.Size = new System.Drawing.Size(75, 23);
			this.setdcsbutOK.TabIndex = 296;
			this.setdcsbutOK.Text = "ＯＫ";
			this.setdcsbutOK.Click += new System.EventHandler(this.setdcsbutOK_Click);
			// 
			// stdsdefRdbut
			// 
			this.stdsdefRdbut.Location = new System.Drawing.Point(70, 421);
			this.stdsdefRdbut.Name = "stdsdefRdbut";
			this.stdsdefRdbut.Size = new System.Drawing.Size(40, 20);
			this.stdsdefRdbut.TabIndex = 301;
			this.stdsdefRdbut.Text = "呼出";
			this.stdsdefRdbut.Click += new System.EventHandler(this.stdsdefRdbut_Click);
			// 
			// setdcsdefbut
			// 
			this.setdcsdefbut.Location = new System.Drawing.Point(12, 421);
			this.setdcsdefbut.Name = "setdcsdefbut";
			this.setdcsdefbut.Size = new System.Drawing.Size(40, 20);
			this.setdcsdefbut.TabIndex = 300;
			this.setdcsdefbut.Text = "記憶";
			this.setdcsdefbut.Click += new System.EventHandler(this.setdcsdefbut_Click);
			// 
			// setdcscomB1
			// 
			this.setdcscomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.setdcscomB1.DropDownWidth = 96;
			this.setdcscomB1.Items.AddRange(new object[] {
            "１V／０．０１℃",
            "１V／０．０２℃",
            "１V／０．０５℃",
            "１V／０．１℃",
            "１V／０．２℃",
            "１V／０．５℃",
            "１V／　　１℃",
            "１V／　　２℃",
            "１V／　　５℃",
            "１V／　１０℃",
            "１V／　２０℃",
            "１V／　５０℃",
            "１V／１００℃",
            "１V／２００℃",
            "１V／５００℃",
            "１V／１０００℃"});
			this.setdcscomB1.Location = new System.Drawing.Point(39, 18);
			this.setdcscomB1.MaxDropDownItems = 20;
			this.setdcscomB1.Name = "setdcscomB1";
			this.setdcscomB1.Size = new System.Drawing.Size(144, 20);
			this.setdcscomB1.TabIndex = 302;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.setdcscomB1);
			this.groupBox2.Location = new System.Drawing.Point(12, 367);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(426, 47);
			this.groupBox2.TabIndex = 305;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "温度に対するアナログ電圧の出力";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(138, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(120, 12);
			this.label2.TabIndex = 306;
			this.label2.Text = "温度チャンネルのみ有効";
			// 
			// SetDCSpr
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(449, 448);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.stdsdefRdbut);
			this.Controls.Add(this.setdcsdefbut);
			this.Controls.Add(this.setdcsbutCancel);
			this.Controls.Add(this.setdcsbutOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SetDCSpr";
			this.Text = "　ＤＣ出力の書式設定";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Default expression and packed data for each rack, indexed by isedc_irac. The constructor
		/// sets every entry to "" and 0, so a Length test never sees null.
		/// </summary>
		String[] strlis = new String[20];
		int[] intlis = new int[20];
		String[] racksel = {" ラック１：", " ラック２：", " ラック３：", " ラック４：", " ラック５：", " ラック６：", " ラック７：", " ラック８：", " ラック９：", " ラック１０："};
		/// <summary>
		/// Rack index, computed as iuns / 13. For example, iuns 27 gives 2, which selects " ラック３：".
		/// Because C# division truncates toward zero, iuns = -1 gives 0.
		/// </summary>
		int isedc_irac;

		private LT_8N1Parent mainWind;

		public SetDCSpr(LT_8N1Parent mainWin, int iuns, int ichn)
		{
			InitializeComponent();
			mainWind = mainWin;
			// The value returned by cond_Getdcac is used only as the index into cond_Getdcjy in
			// the unit branch.
			int isend = mainWind.cond_Getdcac(iuns,ichn);
			isedc_irac = iuns / 13;
			Text = racksel[isedc_irac];
			for(int II=0; II<20; II++){
				strlis[II] = ""; intlis[II] = 0;
			}
			if(iuns >= 0){		// cond_setdc
				Text = Text + (iuns+1).ToString() + "ユニット：" +(ichn+1).ToString() + "ｃｈのＤＣ係数設定";
				setdcstexB1.Text = mainWind.cond_Getdcjy(isend);
				setdcstexB2.Text = mainWind.DocGetRacNu(iuns);
			}else{		// 平均温度
				groupBox2.Visible = false;
				Text = " 平均温度の係数設定";
				setdcstexB1.Text = mainWind.GetDocm_Hstrg(10);
				SetsetdcsDat(mainWind.GetDocm_Hint(5));
				setdcstexB2.Text = mainWind.DocGetTemNu();
				label14.Text = "平均温度は温度データのみの重み係数を加算した値で割る";
				label15.Text = "重み付けの値はデータ記号の前に”＋符号　重み係数”，　（例　+35D34）";
				label17.Text = "オフセットの付加はできない, 負の重み係数は無視";
				label18.Text = "（例 +35D34+3.0D21+2.0D128+D22）";
			}
			// A return of 0 from MaidispReadDef means the stored defaults were read, and only then
			// are the first three rack entries copied.
			if(mainWind.MaidispReadDef(10) == 0){
				for(int II=0; II<3; II++){
					strlis[II] = mainWind.main_Getdefstr(II);
					intlis[II] = mainWind.main_GetDefint(II);
				}
			}
			// Both default buttons turn green when this rack has a stored expression longer than
			// one character.
			if(strlis[isedc_irac].Length > 1){
				setdcsdefbut.BackColor = Color.LawnGreen;
				stdsdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		public void SetsetdcsStr(string stda)
		{
			setdcstexB1.Text = stda;
		}

		public void SetsetdcsDat(int idat)
		{
			// The low 5 bits hold the combo index, and values 16–31 fall back to 0. Bit 0x100
			// holds the checkbox. For example, 259 (0x103) selects index 3 with the box checked.
			int ire = idat & 0x1f;
			ire = ire > 15 ? 0 : ire;
			setdcscomB1.SelectedIndex = ire;
			if((idat & 0x0100) == 0){
				setdcschek1.Checked = false;
			}else{
				setdcschek1.Checked = true;
			}
		}

		public string GetsetdcsStr()
		{
			return setdcstexB1.Text;
		}

		public int GetsetdcsDat()
		{
			// Packs the value in the same layout that SetsetdcsDat reads. Index 3 with the box
			// checked gives 0x103.
			int ret = setdcscomB1.SelectedIndex;
			if(setdcschek1.Checked){
				ret = ret | 0x0100;
			}
			return ret;
		}

		private void setdcsbutOK_Click(object sender, System.EventArgs e)
		{

		}

		private void setdcsdefbut_Click(object sender, System.EventArgs e)
		{
			DialogResult okcan;
			okcan = MessageBox.Show("デフォルトの条件を記録しますか？","", MessageBoxButtons.YesNoCancel);
			// Yes and No both delete the defaults file, and any exception is ignored. No also
			// clears the button colours. Cancel leaves everything unchanged.
			if(okcan == DialogResult.Yes || okcan == DialogResult.No){
				try{
					System.IO.File.Delete(mainWind.MaiGetFilDef(10));
					if(okcan == DialogResult.No){
						setdcsdefbut.BackColor = SystemColors.Control;
						stdsdefRdbut.BackColor = SystemColors.Control;
					}
				}
				catch{
				}
			}
			if(okcan == DialogResult.Yes){
				// The current rack's entry is updated, and then all three entries are pushed to
				// the parent before it writes slot 10.
				strlis[isedc_irac] = setdcstexB1.Text;
				intlis[isedc_irac] = GetsetdcsDat();
				for(int iu=0; iu<3; iu++){
					mainWind.main_Setdefstr(iu, strlis[iu]);
					mainWind.main_SetDefint(iu, intlis[iu]);
				}
				mainWind.MaidispWritDef(10);
				setdcsdefbut.BackColor = Color.LawnGreen;
				stdsdefRdbut.BackColor = Color.LawnGreen;
			}
		}

		private void stdsdefRdbut_Click(object sender, System.EventArgs e)
		{
			if(mainWind.MaidispReadDef(10) == 0){
				for(int II=0; II<3; II++){
					strlis[II] = mainWind.main_Getdefstr(II);
					intlis[II] = mainWind.main_GetDefint(II);
				}
				// The entries are reloaded only when the read succeeds, and then this rack's
				// stored expression and packed data are shown.
				setdcstexB1.Text = strlis[isedc_irac];
				SetsetdcsDat(intlis[isedc_irac]);
			}
		}
	}
}
