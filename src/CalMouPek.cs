/*
 * Dialog for setting, relabeling or deleting a mark at a data position in the parent window's
 * document. The constructor asks the parent for the stored mark nearest the given position, then
 * restores the last mode and new-mark label from the registry. Bit 0 of idmpk_dach selects
 * existing-mark mode, and CalMoPekSet redraws the controls for that mode. The radio handlers save
 * the current edits before switching, so each mode keeps its own text. Both action buttons run
 * calmpkOK_Ck, and the caller then reads the outcome through GetCalMpkDat and GetcalmpkStr.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;

using FTD2XX_NET;

namespace LT_8N1
{
  public class CalMouPek : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RadioButton calmopkrad1;
    private System.Windows.Forms.RadioButton calmopkrad2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox calmopktexB1;
    private System.Windows.Forms.TextBox calmopktexB2;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button calmopkbutOK2;
    private System.Windows.Forms.Button calmopkbutCancel;
    private System.Windows.Forms.Button calmopkbutOK1;
    private LT_8N1.LT_8N1Parent mainWind;

//------------------------------

  private int idmpk_kipp;
  private int idmpk_dach;
  /// <summary>
  /// Outcome the caller reads through GetCalMpkDat(-1): -1 when the position text was not a number,
  /// 0 after set or relabel, and 1 after delete.
  /// </summary>
  private int idmpk_nflg;
  private long ldmpk_ltem;
  private long ldmpk_lstp;
  private string sdmpk_sthy;
  private string sdmpk_stem;

//------------------------------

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
  private void InitializeComponent()
  {
      this.calmopkrad1 = new System.Windows.Forms.RadioButton();
      this.calmopkrad2 = new System.Windows.Forms.RadioButton();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label12 = new System.Windows.Forms.Label();
      this.calmopktexB1 = new System.Windows.Forms.TextBox();
      this.calmopktexB2 = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.calmopkbutOK2 = new System.Windows.Forms.Button();
      this.calmopkbutCancel = new System.Windows.Forms.Button();
      this.calmopkbutOK1 = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // calmopkrad1
      // 
      this.calmopkrad1.AutoSize = true;
      this.calmopkrad1.Location = new System.Drawing.Point(44, 8);
      this.calmopkrad1.Name = "calmopkrad1";
      this.calmopkrad1.Size = new System.Drawing.Size(81, 16);
      this.calmopkrad1.TabIndex = 0;
      this.calmopkrad1.TabStop = true;
      this.calmopkrad1.Text = "新しいマーク";
      this.calmopkrad1.UseVisualStyleBackColor = true;
      this.calmopkrad1.Click += new System.EventHandler(this.calmopkrad1_Click);
      // 
      // calmopkrad2
      // 
      this.calmopkrad2.AutoSize = true;
      this.calmopkrad2.Location = new System.Drawing.Point(176, 8);
      this.calmopkrad2.Name = "calmopkrad2";
      this.calmopkrad2.Size = new System.Drawing.Size(84, 16);
      this.calmopkrad2.TabIndex = 1;
      this.calmopkrad2.TabStop = true;
      this.calmopkrad2.Text = "既存のマーク";
      this.calmopkrad2.UseVisualStyleBackColor = true;
      this.calmopkrad2.Click += new System.EventHandler(this.calmopkrad2_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.label12);
      this.groupBox1.Controls.Add(this.calmopktexB1);
      this.groupBox1.Controls.Add(this.calmopktexB2);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Location = new System.Drawing.Point(12, 32);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(309, 75);
      this.groupBox1.TabIndex = 2;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = " マークの指定 ";
      // 
      // label12
      // 
      this.label12.Location = new System.Drawing.Point(31, 22);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(64, 12);
      this.label12.TabIndex = 54;
      this.label12.Text = "データ位置";
      // 
      // calmopktexB1
      // 
      this.calmopktexB1.Location = new System.Drawing.Point(111, 18);
      this.calmopktexB1.Name = "calmopktexB1";
      this.calmopktexB1.Size = new System.Drawing.Size(84, 19);
      this.calmopktexB1.TabIndex = 51;
      this.calmopktexB1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // calmopktexB2
      // 
      this.calmopktexB2.Location = new System.Drawing.Point(111, 46);
      this.calmopktexB2.Name = "calmopktexB2";
      this.calmopktexB2.Size = new System.Drawing.Size(48, 19);
      this.calmopktexB2.TabIndex = 52;
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(31, 50);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(68, 12);
      this.label5.TabIndex = 50;
      this.label5.Text = "標記の指定";
      // 
      // calmopkbutOK2
      // 
      this.calmopkbutOK2.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.calmopkbutOK2.Location = new System.Drawing.Point(123, 115);
      this.calmopkbutOK2.Name = "calmopkbutOK2";
      this.calmopkbutOK2.Size = new System.Drawing.Size(88, 23);
      this.calmopkbutOK2.TabIndex = 49;
      this.calmopkbutOK2.Text = "マークの削除";
      this.calmopkbutOK2.Click += new System.EventHandler(this.calmopkbutOK2_Click);
      // 
      // calmopkbutCancel
      // 
      this.calmopkbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.calmopkbutCancel.Location = new System.Drawing.Point(246, 115);
      this.calmopkbutCancel.Name = "calmopkbutCancel";
      this.calmopkbutCancel.Size = new System.Drawing.Size(75, 23);
      this.calmopkbutCancel.TabIndex = 48;
      this.calmopkbutCancel.Text = "キャンセル";
      // 
      // calmopkbutOK1
      // 
      this.calmopkbutOK1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.calmopkbutOK1.Location = new System.Drawing.Point(11, 115);
      this.calmopkbutOK1.Name = "calmopkbutOK1";
      this.calmopkbutOK1.Size = new System.Drawing.Size(88, 23);
      this.calmopkbutOK1.TabIndex = 47;
      this.calmopkbutOK1.Text = "マークの設定";
      this.calmopkbutOK1.Click += new System.EventHandler(this.calmopkbutOK1_Click);
      // 
      // CalMouPek
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(331, 147);
      this.Controls.Add(this.calmopkbutOK2);
      this.Controls.Add(this.calmopkbutCancel);
      this.Controls.Add(this.calmopkbutOK1);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.calmopkrad2);
      this.Controls.Add(this.calmopkrad1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "CalMouPek";
      this.Text = "　マークの設定と解除";
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

  }
#endregion

//------------------------------

  public CalMouPek( LT_8N1Parent mainWin, long lstp )
  {
    InitializeComponent();

    mainWind = mainWin;

    ldmpk_ltem = lstp;
    ldmpk_lstp = -1;
    sdmpk_sthy = "";

    idmpk_kipp = mainWind.DocMakSearM( lstp, 0 );

    // Of the two stored entries around the searched index, keeps the nearer one; a tie, or the
    // last index, takes the earlier one. For example, lstp 50 between 40 and 70 gives 70-50=20 >=
    // 50-40=10, so 40 and the index minus one are used.
    if( idmpk_kipp > 0 && idmpk_kipp < mainWind.GetDoc_ArrayC(3) )
    {
      long le, lw;
      le = mainWind.GetDoc_AryLon13( idmpk_kipp - 1, 3 );
      lw = mainWind.GetDoc_AryLon13( idmpk_kipp,     3 );

      if( idmpk_kipp == mainWind.GetDoc_ArrayC(3) -1 || 
         ( idmpk_kipp > 1 && lw - lstp >= lstp - le ) )
      { lw = le; idmpk_kipp--; }

      ldmpk_lstp = lw;
      sdmpk_sthy = mainWind.GetDoc_AryStr24( idmpk_kipp, 4 );
    }

    idmpk_dach  = RegistryCon.GetRegData( "CalMPL8N", "CalSelC1", 0 );
    sdmpk_stem  = RegistryCon.GetRegData( "CalMPL8N", "CalNewH1" );

    // When no existing mark was found, existing-mark mode is forced off and its radio button is
    // disabled.
    if( ldmpk_lstp < 0 )
    { 
      idmpk_dach  = idmpk_dach & 14; 
      calmopkrad2.Enabled = false;
    }

    CalMoPekSet();

  }

//------------------------------

  public void CalMoPekSet()
  {
   try
   {
    calmopkrad1.Checked = false;
    calmopkrad2.Checked = false;

    if( (idmpk_dach & 1) == 1 )
    {
      calmopkrad2.Checked = true;
      calmopktexB1.Text = ldmpk_lstp.ToString();
      calmopktexB1.Enabled = false;
      calmopktexB2.Text = sdmpk_sthy;
      calmopkbutOK1.Text = "標記の変更";
      calmopkbutOK2.Visible = true;
    }
    else
    {
      calmopkrad1.Checked = true;
      calmopktexB1.Text = ldmpk_ltem.ToString();
      calmopktexB1.Enabled = true;
      calmopktexB2.Text = sdmpk_stem;
      calmopkbutOK1.Text = "マークの設定";
      calmopkbutOK2.Visible = false;
    }

   }
   catch( System.Exception ex )
   {
    MessageBox.Show( "Error7101: " + ex.Message );
   }
  }

//------------------------------

 public string GetcalmpkStr( int indx )
 {
    if( indx == 0 ){ return calmopktexB2.Text; }
    return "";
 }

 public long GetCalMpkDat( int indx )
 {
    if( indx == -1 ){ return idmpk_nflg; }
    if( indx ==  0 ){ return ldmpk_lstp; }
    if( indx ==  1 ){ return idmpk_dach; }
    if( indx ==  2 ){ return idmpk_kipp; }
    return 0;
 }

  //--------------------

 private void calmpkOK_Ck()
 {
   // Stays -1 if parsing fails, so the caller can detect a rejected entry even though the button's
   // DialogResult is OK.
   idmpk_nflg = -1;

   try
   {
     ldmpk_lstp = Convert.ToInt64( calmopktexB1.Text );

  	 RegistryCon.SetRegData( "CalMPL8N", "CalSelC1", idmpk_dach );

     // Only the new-mark label is saved as the next default; an edited existing-mark label is not.
     if( (idmpk_dach & 1) == 0 ){
  	   RegistryCon.SetRegData( "CalMPL8N", "CalNewH1", calmopktexB2.Text );
     }
     idmpk_nflg = 0;
   }
   catch( System.Exception ex )
   {
     MessageBox.Show( "指定した値が正しくありません。" + ex.Message );
   }
 }

 //-------------------

  private void calmopkbutOK1_Click(object sender, System.EventArgs e)
  {
    calmpkOK_Ck();
  }

  private void calmopkbutOK2_Click(object sender, System.EventArgs e)
  {
    calmpkOK_Ck();

    // Turns success into 1 so the caller can tell a delete from a set.
    if( idmpk_nflg == 0 ){ idmpk_nflg++; }
  }

  private void calmopkrad1_Click(object sender, System.EventArgs e)
  {
    if( (idmpk_dach & 1) == 1 ){
      sdmpk_sthy = calmopktexB2.Text;
    }
    // Masking with 14 clears bit 0, which switches to new-mark mode, and keeps bits 1 to 3.
    idmpk_dach = idmpk_dach & 14;
    CalMoPekSet();
  }

  private void calmopkrad2_Click(object sender, System.EventArgs e)
  {
     try
     {  
      if( (idmpk_dach & 1) == 0 ){
        sdmpk_stem = calmopktexB2.Text; 
        // A non-numeric position throws here and the empty catch swallows it, so the mode stays
        // unchanged.
        ldmpk_ltem = Convert.ToInt64( calmopktexB1.Text ); 
      }

      idmpk_dach = idmpk_dach | 1;
      CalMoPekSet();
     }
     catch
     {
     }
  }

 }
}
