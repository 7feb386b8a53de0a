/*
 * Dialog for the options of the text or CSV file written while recording: CSV on or off, an extra
 * column, attached data information, and decimal places for temperature and voltage. The owner
 * loads two packed integers with SetcosvtxtInt(0 and 1), then calls CosvTxtSet to fill the text
 * boxes and arm the edit handlers, and reads the packed values back through GetcosvtxtDat. OK
 * range-checks the digit counts, stores both values in the registry and sets a flag read through
 * GetcosvtxtDat(-1). Default saves or deletes a defaults file through the parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace LT_8N1
{
  public class ConSavText : Form
  {
    private System.ComponentModel.IContainer components;
    private Button cosvtxtdefbut;
    private Button cosvtxtbutCancel;
    private Button cosvtxtbutOK;
    private GroupBox groupBox4;
    private CheckBox cosvtxtchek2;
    private TextBox cosvtxttexB6;
    private Label label1;
    private TextBox cosvtxttexB4;
    private Label label8;
    private CheckBox cosvtxtchek1;
    private ComboBox cosvtxtcomB5;
    private Label label16;
    private LT_8N1Parent mainWind;
    /// <summary>
    /// Becomes 1 only at the end of CosvTxtSet; until then the TextChanged and Validated handlers
    /// ignore the text boxes, so the initial Text assignments do not count as user edits.
    /// </summary>
    private Int32 icstx_inif;
    /// <summary>
    /// Result of the last OK press: -1 when a check failed or an exception occurred, 0 once both
    /// values reached the registry.
    /// </summary>
    private Int32 icstx_nflg;
    private Int32 icstx_dpke;							// 温度小数点桁数
    private Int32 icstx_dpvk;							// 電圧小数点桁数
    /// <summary>
    /// 0 while the Default button is green, meaning the current settings are stored as defaults; -1
    /// after No deleted the defaults file.
    /// </summary>
    private Int32 icstx_idef;
    //-----------------------------------------------------------------------*
    private void InitializeComponent()
    //------------------------------------------------------------------------*
    {
      this.cosvtxtdefbut = new System.Windows.Forms.Button();
      this.cosvtxtbutCancel = new System.Windows.Forms.Button();
      this.cosvtxtbutOK = new System.Windows.Forms.Button();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.cosvtxtchek2 = new System.Windows.Forms.CheckBox();
      this.cosvtxttexB6 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cosvtxttexB4 = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.cosvtxtchek1 = new System.Windows.Forms.CheckBox();
      this.cosvtxtcomB5 = new System.Windows.Forms.ComboBox();
      this.label16 = new System.Windows.Forms.Label();
      this.groupBox4.SuspendLayout();
      this.SuspendLayout();
      // 
      // cosvtxtdefbut
      // 
      this.cosvtxtdefbut.Location = new System.Drawing.Point(12, 166);
      this.cosvtxtdefbut.Name = "cosvtxtdefbut";
      this.cosvtxtdefbut.Size = new System.Drawing.Size(60, 23);
      this.cosvtxtdefbut.TabIndex = 95;
      this.cosvtxtdefbut.Text = "Default";
      this.cosvtxtdefbut.Click += new System.EventHandler(this.cosvtxtdefbut_Click);
      // 
      // cosvtxtbutCancel
      // 
      this.cosvtxtbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cosvtxtbutCancel.Location = new System.Drawing.Point(224, 166);
      this.cosvtxtbutCancel.Name = "cosvtxtbutCancel";
      this.cosvtxtbutCancel.Size = new System.Drawing.Size(75, 23);
      this.cosvtxtbutCancel.TabIndex = 94;
      this.cosvtxtbutCancel.Text = "キャンセル";
      // 
      // cosvtxtbutOK
      // 
      this.cosvtxtbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cosvtxtbutOK.Location = new System.Drawing.Point(128, 166);
      this.cosvtxtbutOK.Name = "cosvtxtbutOK";
      this.cosvtxtbutOK.Size = new System.Drawing.Size(75, 23);
      this.cosvtxtbutOK.TabIndex = 93;
      this.cosvtxtbutOK.Text = "ＯＫ";
      this.cosvtxtbutOK.Click += new System.EventHandler(this.cosvtxtbutOK_Click);
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.cosvtxtchek2);
      this.groupBox4.Controls.Add(this.cosvtxttexB6);
      this.groupBox4.Controls.Add(this.label1);
      this.groupBox4.Controls.Add(this.cosvtxttexB4);
      this.groupBox4.Controls.Add(this.label8);
      this.groupBox4.Controls.Add(this.cosvtxtchek1);
      this.groupBox4.Controls.Add(this.cosvtxtcomB5);
      this.groupBox4.Controls.Add(this.label16);
      this.groupBox4.Location = new System.Drawing.Point(12, 12);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(287, 148);
      this.groupBox4.TabIndex = 92;
      this.groupBox4.TabStop = false;
      this.groupBox4.Text = " 出力方法 ";
      // 
      // cosvtxtchek2
      // 
      this.cosvtxtchek2.Location = new System.Drawing.Point(20, 18);
      this.cosvtxtchek2.Name = "cosvtxtchek2";
      this.cosvtxtchek2.Size = new System.Drawing.Size(127, 16);
      this.cosvtxtchek2.TabIndex = 73;
      this.cosvtxtchek2.Text = "ＣＳＶファイルを作成";
      // 
      // cosvtxttexB6
      // 
      this.cosvtxttexB6.Location = new System.Drawing.Point(159, 117);
      this.cosvtxttexB6.Name = "cosvtxttexB6";
      this.cosvtxttexB6.Size = new System.Drawing.Size(48, 19);
      this.cosvtxttexB6.TabIndex = 72;
      this.cosvtxttexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.cosvtxttexB6.TextChanged += new System.EventHandler(this.cosvtxttexB6_TextChanged);
      this.cosvtxttexB6.Validated += new System.EventHandler(this.cosvtxttexB6_Validated);
      // 
      // label1
      // 
      this.label1.Location = new System.Drawing.Point(21, 120);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(137, 12);
      this.label1.TabIndex = 71;
      this.label1.Text = "電圧の小数点以下の桁数";
      // 
      // cosvtxttexB4
      // 
      this.cosvtxttexB4.Location = new System.Drawing.Point(159, 94);
      this.cosvtxttexB4.Name = "cosvtxttexB4";
      this.cosvtxttexB4.Size = new System.Drawing.Size(48, 19);
      this.cosvtxttexB4.TabIndex = 70;
      this.cosvtxttexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.cosvtxttexB4.TextChanged += new System.EventHandler(this.cosvtxttexB4_TextChanged);
      this.cosvtxttexB4.Validated += new System.EventHandler(this.cosvtxttexB4_Validated);
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(21, 97);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(137, 12);
      this.label8.TabIndex = 69;
      this.label8.Text = "温度の小数点以下の桁数";
      // 
      // cosvtxtchek1
      // 
      this.cosvtxtchek1.Location = new System.Drawing.Point(20, 41);
      this.cosvtxtchek1.Name = "cosvtxtchek1";
      this.cosvtxtchek1.Size = new System.Drawing.Size(116, 16);
      this.cosvtxtchek1.TabIndex = 68;
      this.cosvtxtchek1.Text = "データ情報を付加";
      // 
      // cosvtxtcomB5
      // 
      this.cosvtxtcomB5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cosvtxtcomB5.DropDownWidth = 136;
      this.cosvtxtcomB5.Items.AddRange(new object[] {
            " 付加なし",
            " 変換数",
            " データ数",
            " 　秒数",
            " 　分数",
            " 時間数",
            " 　日数",
            " 計測時刻",
            "変換数＋時刻"});
      this.cosvtxtcomB5.Location = new System.Drawing.Point(129, 63);
      this.cosvtxtcomB5.MaxDropDownItems = 20;
      this.cosvtxtcomB5.Name = "cosvtxtcomB5";
      this.cosvtxtcomB5.Size = new System.Drawing.Size(136, 20);
      this.cosvtxtcomB5.TabIndex = 60;
      // 
      // label16
      // 
      this.label16.Location = new System.Drawing.Point(20, 67);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(104, 12);
      this.label16.TabIndex = 59;
      this.label16.Text = "テキストの付加情報";
      // 
      // ConSavText
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(309, 196);
      this.Controls.Add(this.cosvtxtdefbut);
      this.Controls.Add(this.cosvtxtbutCancel);
      this.Controls.Add(this.cosvtxtbutOK);
      this.Controls.Add(this.groupBox4);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ConSavText";
      this.Text = " 記録時テキストファイルを作成";
      this.groupBox4.ResumeLayout(false);
      this.groupBox4.PerformLayout();
      this.ResumeLayout(false);

	}
    //-----------------------------------------------------------------------*
    protected override void Dispose(Boolean disposing) 	// This applies code cleaning up.
    {	if (disposing && (components != null))			// If disposing is true	...
		{ components.Dispose();				// This removes objects.
		}
	base.Dispose(disposing);
	}
    //-----------------------------------------------------------------------*
    public ConSavText(LT_8N1Parent mainWin)
    //------------------------------------------------------------------------* 
    {
      icstx_inif = 0;
      InitializeComponent();
      mainWind = mainWin;
      // Bit 0x0010 of the parent's flags enables the voltage digit box and bit 0x0001 the
      // temperature box; a disabled box is also skipped by the OK range check.
      Int32	iutcd = mainWind.GetTempVAll();
      if((iutcd&0x0010) == 0) { cosvtxttexB6.Enabled = false; }
      if((iutcd&0x0001) == 0) { cosvtxttexB4.Enabled = false; }
    }
    //-----------------------------------------------------------------------*
    public void SetcosvtxtInt(Int32 indx, Int32 idat)
    //------------------------------------------------------------------------*
    {
      Int32 utcd;
      // Index 0 unpacks the output options: bit 0x0010 is the CSV checkbox, bits 8 to 11 the combo
      // index (above 8 falls back to entry 0) and bit 0x1000 the data-info checkbox, so 0x1310
      // checks both boxes and selects entry 3.
      if(indx == 0)
      {	cosvtxtchek2.Checked = false; 
        if((idat & 0x0010) == 0x0010) { cosvtxtchek2.Checked = true; }
        utcd = ((idat & 0x0f00)>>8);
        if(utcd > 8) { cosvtxtcomB5.SelectedIndex = 0; } else { cosvtxtcomB5.SelectedIndex = utcd; }
        cosvtxtchek1.Checked = false;
        if((idat & 0x1000) != 0) { cosvtxtchek1.Checked = true; }
      }
      // Index 1 unpacks the digit counts: low byte temperature, next byte voltage, so 0x0502 gives
      // 2 and 5; an out-of-range voltage count becomes 3, not 10.
      if(indx == 1)
      { utcd = idat & 0xff; if(utcd > 3) { icstx_dpke = 3; } else { icstx_dpke = utcd; }
        utcd = ((idat & 0xff00)>>8); if(utcd > 10) { icstx_dpvk = 3; } else { icstx_dpvk = utcd; }
      }
    }
    //-----------------------------------------------------------------------*
    public void CosvTxtSet(Int32 idef)
    //------------------------------------------------------------------------*
    {
      try{
      icstx_idef = idef;
      if(idef == 0){ cosvtxtdefbut.BackColor = System.Drawing.Color.LawnGreen; }
      else         { cosvtxtdefbut.BackColor = System.Drawing.SystemColors.Control ; }
      cosvtxttexB4.Text = icstx_dpke.ToString();
      cosvtxttexB6.Text = icstx_dpvk.ToString();
      icstx_inif = 1;
      } catch(Exception e){ MessageBox.Show("Error7301: "+ e.Message ); }
    }
    //-----------------------------------------------------------------------*
    public Int32 GetcosvtxtDat(Int32 indx)
    //------------------------------------------------------------------------*
    {
      // Index -1 returns the OK flag instead of a packed value; indices 0 and 1 pack the current
      // state in the same layout SetcosvtxtInt reads.
      if(indx == -1) { return icstx_nflg; }
      Int32	iscd = 0;
      if(indx == 0 )
      {	if(cosvtxtchek2.Checked == true) { iscd = 0x0010; }
        iscd += (cosvtxtcomB5.SelectedIndex*0x0100);
        if(cosvtxtchek1.Checked == true) { iscd |= 0x1000 ; }
        return iscd;
      }
      if(indx == 1)
      { iscd = icstx_dpke; iscd += (icstx_dpvk*0x100);
        return iscd;
      }
      return 0;
    }
    //-----------------------------------------------------------------------*
    private void cosvtxtbutOK_Click(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {
      icstx_nflg = -1;
      try
      {
      if(cosvtxttexB4.Enabled == true)
      { if((icstx_dpke < 0)||(icstx_dpke > 3))
        {	MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
          return;
        }
      }
      if(cosvtxttexB6.Enabled == true)
      { if((icstx_dpvk < 0)||(icstx_dpvk > 10))
        {	MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
          return;
        }
      }
      // Registry values are written only after both checks pass.
      RegistryCon.SetRegData("CosvTL8N", "CalVBase", GetcosvtxtDat(0));
      RegistryCon.SetRegData("CosvTL8N", "Decimpoi", GetcosvtxtDat(1));
      icstx_nflg = 0;
      }catch(Exception ex){MessageBox.Show("指定した値が正しくありません。" + ex.Message); }
    }
    //-----------------------------------------------------------------------*
    private void cosvtxtdefbut_Click(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {
      DialogResult dres = MessageBox.Show("デフォルトの条件を記録しますか？","",MessageBoxButtons.YesNoCancel);
      // Yes and No both delete the defaults file; Cancel changes nothing. A failed delete is
      // swallowed, and then No leaves the green marker as it was.
      if((dres == DialogResult.No)||(dres == DialogResult.Yes))
      {	try
        {	System.IO.File.Delete(mainWind.MaiGetFilDef(13));
          if(dres == DialogResult.No) 
          { cosvtxtdefbut.BackColor = System.Drawing.SystemColors.Control;
            icstx_idef = -1;
          }
        }catch { }
      }
      // Yes then stores the current packed values through the parent and writes a new defaults
      // file under the same index 13.
      if(dres == DialogResult.Yes)
      { mainWind.main_SetDefint(0, GetcosvtxtDat(0));
        mainWind.main_SetDefint(1, GetcosvtxtDat(1));
        mainWind.MaidispWritDef(13);
        cosvtxtdefbut.BackColor = System.Drawing.Color.LawnGreen;
        icstx_idef = 0;
      }
    }
    //-----------------------------------------------------------------------*
    private void cosvtxttexB4_TextChanged(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {try{ 
      // Edits reach icstx_dpke only when they parse and lie in 0 to 3; non-numeric text throws and
      // is ignored, keeping the last accepted value.
      if(icstx_inif == 1)
      { Int32 iutmp = Convert.ToInt32(cosvtxttexB4.Text);
        if(iutmp != icstx_dpke)
        { if((iutmp >= 0)&&(iutmp <= 3))
          {  icstx_dpke = iutmp;
          }
        }
      }
      }catch{}
    }
    //-----------------------------------------------------------------------*
    private void cosvtxttexB4_Validated(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {
      // On leaving the box, an out-of-range number is reported and the text is put back to the
      // last accepted count; non-numeric text is left as typed.
      if(icstx_inif == 1)
      {	 try
        { Int32 ii = Convert.ToInt32(cosvtxttexB4.Text);
          if((ii < 0)||(ii > 3))
          {  MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
             cosvtxttexB4.Text = icstx_dpke.ToString();
          }
         }catch{ }
      }
    }
    //-----------------------------------------------------------------------*
    private void cosvtxttexB6_TextChanged(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {try{ 
      // Same rule as the temperature box, with 0 to 10 allowed for voltage digits.
      if(icstx_inif == 1)
      { Int32 iutmp = Convert.ToInt32(cosvtxttexB6.Text);
        if(iutmp != icstx_dpvk)
        { if((iutmp >= 0)&&(iutmp <= 10))
          {  icstx_dpvk = iutmp;
          }
        }
      }
      }catch{}
    }
    //-----------------------------------------------------------------------*
    private void cosvtxttexB6_Validated(Object sender, EventArgs e)
    //------------------------------------------------------------------------*
    {
      if(icstx_inif == 1)
      {	 try
        { Int32 ii = Convert.ToInt32(cosvtxttexB6.Text);
          if((ii < 0)||(ii > 10))
          {  MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
            cosvtxttexB6.Text = icstx_dpvk.ToString();
          }
         }catch{ }
      }
    }
    //-----------------------------------------------------------------------*
  }
}
