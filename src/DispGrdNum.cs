/*
 * A modal settings form for a numeric grid display. The caller pushes stored values in through
 * SetdgrdnuInt, SetdgrdnuStr and SetdgrdnDoub, or the constructor loads them from the parent
 * window. The form shows them, and TextChanged handlers copy each in-range edit into fields. The
 * OK handler validates the fields and writes them to the registry. The caller then reads
 * GetdgrdnuDat(-1) to learn whether OK succeeded, and reads the packed values back through the Get
 * methods. Per-rack unit selections and per-channel alarm limits live in arrays that are saved
 * through DisGNuChSa before the rack changes and before anything is stored.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;


namespace LT_8N1
{
 public partial class DispGrdNum : System.Windows.Forms.Form
 {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox dgrdnumtexB7;
    private System.Windows.Forms.TextBox dgrdnumtexB4;
    private System.Windows.Forms.ComboBox dgrdnumcomB3;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox dgrdnumtexB5;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox dgrdnumtexB2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox dgrdnumtexB3;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Button dgrdnumbut2;
    private System.Windows.Forms.Button dgrdnumbut1;
    private System.Windows.Forms.TextBox dgrdnumtexB6;
    private System.Windows.Forms.Button dgrdnumbutCancel;
    private System.Windows.Forms.Button dgrdnumbutOK;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.CheckBox dgrdnumchek9;
    private System.Windows.Forms.CheckBox dgrdnumchek8;
    private System.Windows.Forms.CheckBox dgrdnumchek7;
    private System.Windows.Forms.CheckBox dgrdnumchek6;
    private System.Windows.Forms.CheckBox dgrdnumchek5;
    private System.Windows.Forms.CheckBox dgrdnumchek4;
    private System.Windows.Forms.CheckBox dgrdnumchek3;
    private System.Windows.Forms.CheckBox dgrdnumchek2;
    private System.Windows.Forms.CheckBox dgrdnumchek1;
    private System.Windows.Forms.TextBox dgrdnumtexB13;
    private System.Windows.Forms.TextBox dgrdnumtexB11;
    private System.Windows.Forms.TextBox dgrdnumtexB14;
    private System.Windows.Forms.TextBox dgrdnumtexB12;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.CheckBox dgrdnumchek13;
    private System.Windows.Forms.CheckBox dgrdnumchek12;
    private System.Windows.Forms.CheckBox dgrdnumchek11;
    private System.Windows.Forms.CheckBox dgrdnumchek10;
    private System.Windows.Forms.CheckBox dgrdnumchek31;
    private System.Windows.Forms.Button dgrdnumdefbut;
    private System.Windows.Forms.CheckBox dgrdnumchek32;
    private System.Windows.Forms.CheckBox dgrdnumchek14;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Button dgrdnumbut3;
    private System.Windows.Forms.TextBox dgrdnumtexB15;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.RadioButton dgrdnumradB2;
    private System.Windows.Forms.RadioButton dgrdnumradB1;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.CheckBox dgrdnumchek29;
    private System.Windows.Forms.Label label14;
    private ComboBox dgrdnumcomB1;
    /// <summary>
    /// The 13 unit checkboxes in index order, filled in the constructor so that DGrdNumSet can loop
    /// over them by unit offset.
    /// </summary>
    private CheckBox[] grchekbox = new CheckBox[13];

    private LT_8N1Parent mainWind;
    private DateTime datid;

    private string sdgrn_Fnam;
    /// <summary>
    /// The result flag returned by GetdgrdnuDat(-1): OK sets it to -1 on entry and to 0 only after
    /// every check and registry write has passed.
    /// </summary>
    private int idgrn_nflg;
    private int idgrn_Tket;
    private int idgrn_Nket;
    private int idgrn_NVke;
    private int idgrn_Kiro;
    private int idgrn_Fonu;
    /// <summary>
    /// Stays 0 while the constructor fills the controls, so the TextChanged, Click and rack-change
    /// handlers ignore those programmatic changes; it is set to 1 when construction ends.
    /// </summary>
    private int idgrn_inif;
    private int idgrn_olds;
    private int idgrn_prt1;
    private int idgrn_prt2;
    private int idgrn_real;

    /// <summary>
    /// The rack index the unit checkboxes currently show; it is the index passed to DisGNuChSa
    /// before a switch or save.
    /// </summary>
    private int idgrn_rase;

    private int idgrn_alch;
    /// <summary>
    /// The lowest accepted channel number; the constructor sets it to 0, and SetdgrdnuInt(8) raises
    /// idgrn_alch to at least this value.
    /// </summary>
    private int idgrn_mich;
    /// <summary>
    /// Bit flags from GetTempVAll: bit 1 enables the temperature decimal box and limits, and bit 16
    /// enables the voltage decimal box and limits.
    /// </summary>
    private int idgrn_reav;
    /// <summary>
    /// The channel index used when idgrn_alch equals the special number (3999, or 999 when
    /// GetFilkeold returns 1), computed as cond_Getkisy(140) * 8 + 1.
    /// </summary>
    private int idgrn_avch;
    private long idgrn_lpoi;

    /// <summary>
    /// Alarm limits per channel: the upper limit is at [chin] and the lower limit at [chin + alms],
    /// where alms is 1280 (or 256). Only the first 2560 entries are copied to and from the parent.
    /// </summary>
    private double[] idg_alchset = new double [2600];
    /// <summary>
    /// Limit texts for the all-channels mode, in the order temperature upper, temperature lower,
    /// voltage upper, voltage lower.
    /// </summary>
    private string[] idgrn_texs = new string[4];
    /// <summary>
    /// One selection string per rack, with one '1' or '0' per unit; DGrdNumSet only applies a
    /// string that is exactly 13 characters long.
    /// </summary>
    private string[] idgrn_yuch = new string[10];
    private string[] racksel = new string[] {"ラック１","ラック２","ラック３","ラック４","ラック５","ラック６","ラック７","ラック８","ラック９","ラック１０"};

    /// <summary>
    /// iifg == 0 loads every setting from the parent document; any other value only reads the
    /// record at lpoi to set datid. ireal != 0 disables the display-time box and hides its
    /// checkbox.
    /// </summary>
    public DispGrdNum(LT_8N1Parent mainWin,int iifg,int ireal,long lpoi)
	{
             idgrn_inif = 0;

	     InitializeComponent();

             mainWind = mainWin;
             // When GetFilkeold returns 1, the special channel number is 999 instead of 3999, and
             // the label is changed to match.
             if(mainWind.GetFilkeold() == 1){ label12.Text = "チャンネル番号(平均= 999)";}
             idgrn_real = ireal;
             idgrn_mich = 0;
             idgrn_avch = mainWind.cond_Getkisy(140) * 8 + 1;
             datid = mainWind.main_GetStartDaTi();
             idgrn_lpoi = lpoi;

             label6.Text = "記録：" + mainWind.Docdiskizon(1) ;
            
             // The rack combo is refilled with Getma_racknu entries, so SetdgrdnuInt(3) later
             // clamps the rack index against this count.
             dgrdnumcomB1.Items.Clear();
             for(int i = 0; i <  mainWind.Getma_racknu();i++){
                dgrdnumcomB1.Items.Add(racksel[i]);
             }
             // By default every rack has all 13 units selected; a stored list passed to
             // SetdgrdnuStr(6) replaces these strings.
             for(int j=0;j<10;j++){
                 idgrn_yuch[j] = "1111111111111";
             }
	     grchekbox [0] = dgrdnumchek1 ;
	     grchekbox [1] = dgrdnumchek2 ;
	     grchekbox [2] = dgrdnumchek3 ;
	     grchekbox [3] = dgrdnumchek4 ;
	     grchekbox [4] = dgrdnumchek5 ;
	     grchekbox [5] = dgrdnumchek6 ;
	     grchekbox [6] = dgrdnumchek7 ;
	     grchekbox [7] = dgrdnumchek8 ;
	     grchekbox [8] = dgrdnumchek9 ;
	     grchekbox [9] = dgrdnumchek10 ;
	     grchekbox [10] = dgrdnumchek11 ;
	     grchekbox [11] = dgrdnumchek12 ;
	     grchekbox [12] = dgrdnumchek13 ;

             if(iifg == 0)
             {
		 // The order matters: integers first, so the rack index is set before DGrdNumSet reads it,
		 // then strings, doubles and the flag bits, then the refresh.
		 try
		 {
		       for(int i=0;i<9;i++)
		       {
		          SetdgrdnuInt(i,mainWind.GetDoc_Dint(i));
		       }
		       for(int i=0;i<7;i++)
		       {
		          SetdgrdnuStr(i,mainWind.GetDoc_Dstr(i));
		       }
		       for(int i=0;i<2560;i++)
		       {
		          idg_alchset[i] = mainWind.GetDoc_Ddou(i) ;
		       }

		       idgrn_reav = mainWind.GetTempVAll();
		       DGrdNumSet()  ;
		       GrdNDispSet();
		 }
		 catch(Exception excep)
		 {
		      MessageBox.Show("Error4201: " + excep.Message);
		 }
	     }
            else{
                // The record offset is the point index times GetDocm_Hint(3); the record that is
                // read supplies the date and time shown by default.
                mainWind.FReadd(1,0,lpoi * mainWind.GetDocm_Hint(3),1,0);
                datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
            }

            idgrn_reav = mainWind.GetTempVAll();

            dgrdnumtexB3.Enabled = false;
            dgrdnumtexB7.Enabled = false;

	    if((idgrn_reav & 1) != 0){
		dgrdnumtexB3.Enabled = true;
	    }
	    if((idgrn_reav & 16) != 0){
		dgrdnumtexB7.Enabled = true;
	    }

            // In real-time mode the display-time box and the time checkbox are unusable; otherwise
            // the alarm-sound checkbox is hidden.
            if(idgrn_real != 0)
            {
		dgrdnumtexB5.Enabled = false;
		dgrdnumchek32.Checked = false;
		dgrdnumchek32.Visible = false;
            }
	    else{
		dgrdnumchek29.Visible = false;
	    }

	    idgrn_inif = 1;
	    
        }
        
   /// <summary>
   /// Rebuilds the 13 unit checkboxes for the selected rack. Each box is labelled with its global
   /// unit number, idx + k + 1, so rack 1 shows 14 to 26. A box is enabled only when GetKisuNum((k
   /// + idx) * 8) is above 0, and it is colored by the low 6 bits of that value. It is checked from
   /// idgrn_yuch, which keeps the selection per rack.
   /// </summary>
   public void DGrdNumSet()
   {
        int i = 0;
        int k ,idx;
	
	idx = dgrdnumcomB1.SelectedIndex * 13;

        dgrdnumchek14.Visible = true;
        // The checkbox packed as bit 256 of GetdgrdnuDat(3) is shown only for the first rack.
        if(dgrdnumcomB1.SelectedIndex > 0){ 
		dgrdnumchek14.Visible = false;
	}
	
	for(k = 0; k < 13; k++)
	{
		   grchekbox [k].Enabled = false;
		   grchekbox [k].Checked = false;
		   grchekbox [k].BackColor = SystemColors.Control;
		   grchekbox [k].Text = (idx + k + 1).ToString();
	}
	// Units below main_GetMinuni stay disabled and unchecked.
	k = mainWind.main_GetMinuni();
	for(k = k; k < 13;k++)
	{
		   i = mainWind.GetKisuNum((k + idx)*8);
		   if(i > 0)
		   {
		      grchekbox [k].Enabled = true;
              // A value of exactly 4096 gets gray; after masking with 63 it becomes 0, so none of
              // the colors below override it.
              if(i == 4096){ grchekbox [k].BackColor = Color.LightSlateGray; }
		      i &= 63;

			      if(i == 1){ grchekbox [k].BackColor = Color.LawnGreen ;}
	   		          if(i == 2){ grchekbox [k].BackColor = Color.Orange ;}
	     		          if(i == 3){ grchekbox [k].BackColor = Color.OrangeRed ;}
   			          if(i == 4){ grchekbox [k].BackColor = Color.CornflowerBlue ;}
	   		          if(i == 5){ grchekbox [k].BackColor = Color.Fuchsia ;}
		    }
	}

        // A saved string of the wrong length leaves all boxes unchecked instead of indexing past
        // its end.
        if(idgrn_yuch[dgrdnumcomB1.SelectedIndex].Length == 13){
            k = mainWind.main_GetMinuni();
            for(k = k; k < 13;k++)
            {
                if(idgrn_yuch[dgrdnumcomB1.SelectedIndex][k] == '1' && grchekbox[k].Enabled){
                    grchekbox[k].Checked = true;
                }
            }
        }
   }

   /// <summary>
   /// Null becomes an empty string. Indexes 2 to 5 set both the limit textbox and the stored text,
   /// and index 6 splits a comma list into per-rack selection strings; for example,
   /// "1111111111111,0000000000001" sets racks 0 and 1.
   /// </summary>
   public void SetdgrdnuStr(int indx,String stt)
   {
      if(stt == null){ stt = "";}
      if(indx == 0 ){ sdgrn_Fnam = stt ; }
      if(indx == 1 ){ dgrdnumtexB5.Text = stt ; }
      if(indx == 2 ){ dgrdnumtexB11.Text = idgrn_texs[0] = stt ; }
      if(indx == 3 ){ dgrdnumtexB12.Text = idgrn_texs[1] = stt ; }
      if(indx == 4 ){ dgrdnumtexB13.Text = idgrn_texs[2] = stt ; }
      if(indx == 5 ){ dgrdnumtexB14.Text = idgrn_texs[3] = stt ; }
      if(indx == 6 ){ string[] buf = stt.Split(','); if(buf.Length > 0){ for(int i = 0; i < buf.Length;i++){ idgrn_yuch[i] = buf[i]; }}}
   }

   /// <summary>
   /// Unpacks the integer settings from the parent. Out-of-range values get defaults rather than
   /// errors: a digit count outside 3 to 30 becomes 8, and a memory number outside 1 to 10 becomes
   /// 1.
   /// </summary>
   public void SetdgrdnuInt(int indx,int idat)
    {
	int k ;
	if(indx == 0) {
	    // Bits 0 to 3 give the time-unit combo index (above 5 falls back to 0), and bits 256 and
	    // 512 set the two display checkboxes.
	    k = idat & 15 ;
	    k = k>5 ? 0 : k ;
	    idgrn_olds = dgrdnumcomB3.SelectedIndex = k ;
	    dgrdnumchek31.Checked = false;
	    dgrdnumchek32.Checked = false;
	    if((idat & 256) != 0){ dgrdnumchek31.Checked = true;}
	    if((idat & 512) != 0){ dgrdnumchek32.Checked = true;}
	}
	if(indx == 1) {
	    idgrn_Tket = idat;
	    if(idgrn_Tket < 3 || idgrn_Tket > 30){ idgrn_Tket = 8 ;}
	}
	if(indx == 2) {
	    // The low byte is the temperature decimal count, capped at 3, and bits 8 to 15 are the
	    // voltage count, which becomes 3 when above 10; for example, 1282 gives 2 and 5.
	    k = idat & 255 ;
	    idgrn_Nket = k > 3 ? 3 : k  ;
	    k = (idat & 65280) >> 8;
	    idgrn_NVke = k > 10 ? 3 : k  ;
	}

	if(indx == 3) {
	    // Setting SelectedIndex here happens after idgrn_rase is updated, so a change handler that
	    // fires sees the new rack.
	    k = idat & 15 ;
	    k = k>=dgrdnumcomB1.Items.Count ? 0 : k ;
	    idgrn_rase = k ;
	    dgrdnumcomB1.SelectedIndex =  idgrn_rase;
	    dgrdnumchek14.Checked = false;
            if((idat & 256) != 0){ dgrdnumchek14.Checked = true;}
	}
	if(indx == 4) {
	    idgrn_Kiro = idat;
	    if(idgrn_Kiro < 1 || idgrn_Kiro > 10){ idgrn_Kiro = 1 ;}
	}
	if(indx == 5) {
	    idgrn_Fonu = idat;
	}
	if(indx == 6) {
	    idgrn_prt1 = idat;
	}
	if(indx == 7) {
	    idgrn_prt2 = idat;
	}
	if(indx == 8) {
	    // The low 12 bits are the alarm channel; bit 4096 selects all channels (radB2) instead of
	    // per channel, and bit 8192 sets the alarm-sound checkbox.
	    idgrn_alch = idat & 4095;
	    idgrn_alch = idgrn_alch < idgrn_mich ? idgrn_mich : idgrn_alch ;
	    dgrdnumradB1.Checked = false;
	    dgrdnumradB2.Checked = false;
	    if((idat & 4096) == 0){dgrdnumradB1.Checked = true;}
	    else{dgrdnumradB2.Checked = true;}
	    dgrdnumchek29.Checked = false;
	    if((idat & 8192) != 0){dgrdnumchek29.Checked = true;}
	}
        
    }
   public void SetdgrdnDoub(int indx,double doda)
   {
      idg_alchset[indx] = doda;
   }


   

   /// <summary>
   /// Refreshes every textbox from the fields. The Default button turns green when
   /// MaidispReadDef(2) returns 0, and the start time is shown only for time unit 5.
   /// </summary>
   public void GrdNDispSet()
   {
	try
	{
	        if(mainWind.MaidispReadDef(2) == 0)
	        {
        	       dgrdnumdefbut.BackColor = Color.LawnGreen;
	        }
        	else{
        	       dgrdnumdefbut.BackColor = SystemColors.Control;
        	}

          dgrdnumtexB2.Text = idgrn_Tket.ToString();
	  dgrdnumtexB3.Text = idgrn_Nket.ToString();
	  dgrdnumtexB7.Text = idgrn_NVke.ToString();
          dgrdnumtexB6.Text = idgrn_Kiro.ToString();
          dgrdnumtexB15.Text = idgrn_alch.ToString();

          dgrdnumtexB4.Text = "" ;
          if(dgrdnumcomB3.SelectedIndex == 5)
          {
              dgrdnumtexB4.Text = mainWind.main_GetStartTime(); 
          }
          GrdNDisAlSet();
	}
	catch(Exception excep)
	{
	      MessageBox.Show("Error4202: " + excep.Message);
	}

    }

    /// <summary>
    /// Sets which alarm limit boxes are enabled and what they show. In per-channel mode the channel
    /// kind picks the row: kind 1 fills the temperature row from idg_alchset[chin] and [chin +
    /// alms], and kind 2 fills the voltage row. Any other kind leaves every box at "0" and
    /// disabled. In all-channels mode the boxes keep their text and are enabled by the idgrn_reav
    /// bits.
    /// </summary>
    private void GrdNDisAlSet()
    {
	    dgrdnumtexB11.Enabled = false;
	    dgrdnumtexB12.Enabled = false;
	    dgrdnumtexB13.Enabled = false;
	    dgrdnumtexB14.Enabled = false;
       if(dgrdnumradB1.Checked){
	    dgrdnumtexB15.Enabled = true;
	    int k,chin;
	    int alms = 1280;
	    int alis = 3999;
	    if(mainWind.GetFilkeold() == 1){alis=999; alms = 256;}
            // The special channel number stands for the idgrn_avch slot and is always treated as
            // kind 1.
            if(idgrn_alch == alis)
            {
		chin = idgrn_avch;
		k = 1;
	    }
	    else{
		chin = mainWind.StconvtCh(idgrn_alch);
		k = mainWind.GetTempVolt(chin,1);
	    }
	    dgrdnumtexB11.Text="0";
	    dgrdnumtexB12.Text="0";
	    dgrdnumtexB13.Text="0";
	    dgrdnumtexB14.Text="0";
	    if(k == 1)
	    {
		dgrdnumtexB11.Enabled = true;
		dgrdnumtexB12.Enabled = true;
		dgrdnumtexB11.Text = idg_alchset[chin].ToString() ;
		dgrdnumtexB12.Text = idg_alchset[chin + alms].ToString();
	       }
	    if(k == 2)
	    {
		dgrdnumtexB13.Enabled = true;
		dgrdnumtexB14.Enabled = true;
		dgrdnumtexB13.Text = idg_alchset[chin].ToString() ;
		dgrdnumtexB14.Text = idg_alchset[chin + alms].ToString();
	    }
       }
       else
       {
	   dgrdnumtexB15.Enabled = false;
	   if((idgrn_reav & 16) != 0){
	        dgrdnumtexB13.Enabled = true;
		dgrdnumtexB14.Enabled = true;
	   }
	   if((idgrn_reav & 1) != 0){
		dgrdnumtexB11.Enabled = true;
		dgrdnumtexB12.Enabled = true;
	   }


       }
    }
    
    /// <summary>
    /// Index 6 joins the first Getma_racknu selection strings with commas; an unknown index returns
    /// an empty string.
    /// </summary>
    public String GetdgrdnuStr(int indx)
    {
      if(indx == 0 ){ return sdgrn_Fnam ; }
      if(indx == 1 ){ return dgrdnumtexB5.Text ; }
      if(indx == 2 ){ return idgrn_texs[0] ; }
      if(indx == 3 ){ return idgrn_texs[1] ; }
      if(indx == 4 ){ return idgrn_texs[2] ; }
      if(indx == 5 ){ return idgrn_texs[3] ; }
      if(indx == 6 ){ string buf = "";
	  for(int i= 0;i <mainWind.Getma_racknu();i++){
		buf = buf + idgrn_yuch[i] ;
		if(i <mainWind.Getma_racknu() - 1) buf = buf + ",";
	  }
	  return buf;
	}
	return "";
    }
    /// <summary>
    /// Packs the fields in the same bit layout that SetdgrdnuInt unpacks, so stored values
    /// round-trip; for example, Nket 2 and NVke 5 give 2 + (5 &lt;&lt; 8) = 1282. Index -1 returns
    /// the OK result flag, and unknown indexes return 0.
    /// </summary>
    public int GetdgrdnuDat(int indx)
    {
       int j ;
       if(indx == -1 ) return idgrn_nflg ;
       if(indx == 0)
       {
	   j = dgrdnumcomB3.SelectedIndex ;
	   if(dgrdnumchek31.Checked){ j = j | 256 ;}
	   if(dgrdnumchek32.Checked){ j = j | 512 ;}
          return j;

       }
       if(indx == 1 ){ return idgrn_Tket ; }
       if(indx == 2 ){
	   j = idgrn_Nket;
	   j = j + (idgrn_NVke << 8);
	   return j;
       }
       
       if(indx == 3 ){
	   j = dgrdnumcomB1.SelectedIndex ;
	   if(dgrdnumchek14.Checked){ j = j | 256 ;}
	   return j;
       }
       if(indx == 4 ){ return idgrn_Kiro;}
       if(indx == 5 ){ return idgrn_Fonu; }
       if(indx == 6 ){ return idgrn_prt1;}
       if(indx == 7 ){ return idgrn_prt2;}
       if(indx == 8 ){
            j = idgrn_alch;
	    if(dgrdnumradB2.Checked){ j = j | 4096 ;}
	    if(dgrdnumchek29.Checked){ j = j | 8192 ;}
	    return j;
       }
       return 0;

    }
   public double GetdgrdnDoub(int indx)
   {
	return idg_alchset[indx] ;
   }      

   /// <summary>
   /// Checks run in order and the first failure shows a message and returns with idgrn_nflg still
   /// -1. The caller must read that flag, because this method does not stop the button's OK result.
   /// </summary>
   private void dgrdnumbutOK_Click(object sender, System.EventArgs e)
   {
	idgrn_nflg = -1;
	try
	{
	    // In all-channels mode the texts are read from the boxes here, because the boxes may have
	    // been edited since the radio button was clicked.
	    if(dgrdnumradB2.Checked)
	    {
		idgrn_texs[0] = dgrdnumtexB11.Text;
		idgrn_texs[1] = dgrdnumtexB12.Text;
		idgrn_texs[2] = dgrdnumtexB13.Text;
		idgrn_texs[3] = dgrdnumtexB14.Text;
	    }
	    if(idgrn_real == 0)
	    {
		long poi = mainWind.DocGetDisPoi(dgrdnumtexB5.Text, dgrdnumcomB3.SelectedIndex, idgrn_lpoi);
		// DocGetDisPoi returns a value below -600000 when the display-time text cannot be parsed
		// for the chosen unit.
		if(poi < -600000L)
		{
		    MessageBox.Show("表示時間の書式が違います。" + poi);
		    return;
		}
	    }
	    if(idgrn_Tket < 3 || idgrn_Tket > 30)
	    {
		MessageBox.Show("表示桁数は３～３０にして下さい。");
		return;
	    }
	    if(dgrdnumtexB3.Enabled)
	    {
		if(idgrn_Nket < 0 || idgrn_Nket > 3)
		{
		    MessageBox.Show("温度の小数点以下の桁数は０～３にして下さい。");
		    return;
		}
	    }
	    if(dgrdnumtexB7.Enabled)
	    {
		if(idgrn_NVke < 0 || idgrn_NVke > 10)
		{
		    MessageBox.Show("電圧の小数点以下の桁数は０～１０にして下さい。");
		    return;
		}
	    }
	    // The total digit count must leave room for the decimals plus two; for example, 8 digits
	    // with 7 voltage decimals is rejected because 8 < 9.
	    if(idgrn_Tket < idgrn_Nket + 2 || idgrn_Tket < idgrn_NVke + 2)
	    {
		MessageBox.Show("表示桁数は小数点桁数より２以上大きくしてください。");
		return;
	    }
	    if(idgrn_Kiro < 1 || idgrn_Kiro > 10)
	    {
		MessageBox.Show("条件記憶の番号は１～１０にして下さい。");
		return;
	    }
	    RegistryCon.SetRegData("DGrdNL8N", "DispSele", GetdgrdnuDat(0));
	    RegistryCon.SetRegData("DGrdNL8N", "DispKeta", idgrn_Tket);
	    RegistryCon.SetRegData("DGrdNL8N", "DiapDKet", GetdgrdnuDat(2));
	    RegistryCon.SetRegData("DGrdNL8N", "DispRacN", GetdgrdnuDat(3));
	    RegistryCon.SetRegData("DGrdNL8N", "ConditNu", idgrn_Kiro);
	    RegistryCon.SetRegData("DGrdNL8N", "Alarmchn", GetdgrdnuDat(8));
	    // Saves the current rack's unit checkboxes before GetdgrdnuStr(6) builds the selection
	    // list for the registry.
	    DisGNuChSa(idgrn_rase);
	    RegistryCon.SetRegData("DGrdNL8N", "PointTim", dgrdnumtexB5.Text);
	    RegistryCon.SetRegData("DGrdNL8N", "ArarmT11", idgrn_texs[0]);
	    RegistryCon.SetRegData("DGrdNL8N", "ArarmT12", idgrn_texs[1]);
	    RegistryCon.SetRegData("DGrdNL8N", "ArarmT13", idgrn_texs[2]);
	    RegistryCon.SetRegData("DGrdNL8N", "ArarmT14", idgrn_texs[3]);
	    RegistryCon.SetRegData("DGrdNL8N", "ChekSele", GetdgrdnuStr(6));
	    idgrn_nflg = 0;
	}
	catch(Exception excep)
	{
	    MessageBox.Show("指定した値が正しくありません。" + excep.Message);
	}
   }

   /// <summary>
   /// Yes and No both delete the default file, ignoring any error; No also clears the green color.
   /// Yes then writes every setting as the new default and marks the button green. Cancel does
   /// nothing.
   /// </summary>
   private void dgrdnumdefbut_Click(object sender, System.EventArgs e)
   {
	DialogResult res = MessageBox.Show("表示条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);
	if(res == DialogResult.No || res == DialogResult.Yes)
	{
	    try
	    {
		File.Delete(mainWind.MaiGetFilDef(2));
		if(res == DialogResult.No)
		{
		    dgrdnumdefbut.BackColor = SystemColors.Control;
		}
	    }
	    catch
	    {
	    }
	}
	if(res == DialogResult.Yes)
	{
	    DisGNuChSa(idgrn_rase);
	    for(int i = 0; i < 9; i++)
	    {
		mainWind.main_SetDefint(i, GetdgrdnuDat(i));
	    }
	    for(int i = 0; i < 7; i++)
	    {
		mainWind.main_Setdefstr(i, GetdgrdnuStr(i));
	    }
	    for(int i = 0; i < 2560; i++)
	    {
		mainWind.main_Setdefdou(i, idg_alchset[i]);
	    }
	    mainWind.MaidispWritDef(2);
	    dgrdnumdefbut.BackColor = Color.LawnGreen;
	}
   }

   /// <summary>
   /// Each TextChanged handler below copies only a parsed, in-range value into its field; text that
   /// does not parse is ignored silently, and the matching Validated handler shows a message and
   /// restores the last accepted value.
   /// </summary>
   private void dgrdnumtexB2_TextChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB2.Text);
		if(val != idgrn_Tket && val >= 3 && val <= 30){ idgrn_Tket = val; }
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB2_Validated(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB2.Text);
		if(val < 3 || val > 30)
		{
		    MessageBox.Show("表示桁数は３～３０にして下さい。");
		    dgrdnumtexB2.Text = idgrn_Tket.ToString();
		}
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB3_TextChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB3.Text);
		if(val != idgrn_Nket && val >= 0 && val <= 3){ idgrn_Nket = val; }
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB3_Validated(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB3.Text);
		if(val < 0 || val > 3)
		{
		    MessageBox.Show("小数点以下の桁数は０～３にして下さい。");
		    dgrdnumtexB3.Text = idgrn_Nket.ToString();
		}
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB7_TextChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB7.Text);
		if(val != idgrn_NVke && val >= 0 && val <= 10){ idgrn_NVke = val; }
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB7_Validated(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB7.Text);
		if(val < 0 || val > 10)
		{
		    MessageBox.Show("小数点以下の桁数は０～１０にして下さい。");
		    dgrdnumtexB7.Text = idgrn_NVke.ToString();
		}
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB6_TextChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB6.Text);
		if(val != idgrn_Kiro && val >= 1 && val <= 10){ idgrn_Kiro = val; }
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB6_Validated(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB6.Text);
		if(val < 1 || val > 10)
		{
		    MessageBox.Show("条件記憶の番号は１～１０にして下さい。");
		    dgrdnumtexB6.Text = idgrn_Kiro.ToString();
		}
	    }
	    catch
	    {
	    }
	}
   }

   /// <summary>
   /// Loads the settings stored under memory number idgrn_Kiro. Only the integer and string
   /// settings are reloaded; the alarm limit array keeps its current values.
   /// </summary>
   private void dgrdnumbut1_Click(object sender, System.EventArgs e)
   {
	if(mainWind.DocdispRead(idgrn_Kiro, 0, 1) == 0)
	{
	    for(int i = 0; i < 9; i++)
	    {
		SetdgrdnuInt(i, mainWind.GetDoc_Dint(i));
	    }
	    for(int i = 0; i < 7; i++)
	    {
		SetdgrdnuStr(i, mainWind.GetDoc_Dstr(i));
	    }
	    DGrdNumSet();
	    GrdNDispSet();
	}
   }

   /// <summary>
   /// Saves the current rack's checkboxes, stores the integer and string settings under memory
   /// number idgrn_Kiro, then refreshes the status label.
   /// </summary>
   private void dgrdnumbut2_Click(object sender, System.EventArgs e)
   {
	DisGNuChSa(idgrn_rase);
	for(int i = 0; i < 9; i++)
	{
	    mainWind.SetDoc_Dint(i, GetdgrdnuDat(i));
	}
	for(int i = 0; i < 7; i++)
	{
	    mainWind.SetDoc_Dstr(i, GetdgrdnuStr(i));
	}
	mainWind.DocdispWrit(idgrn_Kiro, 0, 1);
	label6.Text = "記録：" + mainWind.Docdiskizon(1);
   }

   /// <summary>
   /// Converts the display-time text from the previous unit (idgrn_olds) into a data point, reads
   /// that record and formats it in the new unit. If parsing fails, idgrn_olds is left unchanged,
   /// so the next change still converts from the previous unit.
   /// </summary>
   private void dgrdnumcomB3_SelectionChangeCommitted(object sender, System.EventArgs e)
   {
	long poi = mainWind.DocGetDisPoi(dgrdnumtexB5.Text, idgrn_olds, idgrn_lpoi);
	if(poi < -600000L) return;
	mainWind.FReadd(1, 0, poi * mainWind.GetDocm_Hint(3), 1, 0);
	dgrdnumtexB5.Text = mainWind.Doc_TimDob(poi, mainWind.GetDocm_readdb(0), dgrdnumcomB3.SelectedIndex, 0);
	idgrn_olds = dgrdnumcomB3.SelectedIndex;
	dgrdnumtexB4.Text = "";
	if(dgrdnumcomB3.SelectedIndex == 5)
	{
	    dgrdnumtexB4.Text = mainWind.main_GetStartTime();
	}
   }

   /// <summary>
   /// Keeps the all-channel texts before GrdNDisAlSet replaces the boxes with one channel's limits.
   /// </summary>
   private void dgrdnumradB1_Click(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    idgrn_texs[0] = dgrdnumtexB11.Text;
	    idgrn_texs[1] = dgrdnumtexB12.Text;
	    idgrn_texs[2] = dgrdnumtexB13.Text;
	    idgrn_texs[3] = dgrdnumtexB14.Text;
	    GrdNDisAlSet();
	}
   }

   /// <summary>
   /// Puts the kept all-channel texts back into the boxes before refreshing which boxes are
   /// enabled.
   /// </summary>
   private void dgrdnumradB2_Click(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    dgrdnumtexB11.Text = idgrn_texs[0];
	    dgrdnumtexB12.Text = idgrn_texs[1];
	    dgrdnumtexB13.Text = idgrn_texs[2];
	    dgrdnumtexB14.Text = idgrn_texs[3];
	    GrdNDisAlSet();
	}
   }

   private void dgrdnumtexB15_TextChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB15.Text);
		// Valid channel numbers run from idgrn_mich to cond_Getkisy(140) * 10 + 8, plus the
		// special number; for example, 2 gives 0 to 28 and 3999. An accepted change redraws the
		// limit boxes.
		int maxch = mainWind.cond_Getkisy(140) * 10 + 8;
		int avno = 3999;
		if(mainWind.GetFilkeold() == 1){ avno = 999; }
		if(val != idgrn_alch)
		{
		    if((val >= idgrn_mich && val <= maxch) || val == avno)
		    {
			idgrn_alch = val;
			GrdNDisAlSet();
		    }
		}
	    }
	    catch
	    {
	    }
	}
   }

   private void dgrdnumtexB15_Validated(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    try
	    {
		int val = Convert.ToInt32(dgrdnumtexB15.Text);
		int maxch = mainWind.cond_Getkisy(140) * 10 + 8;
		int avno = 3999;
		if(mainWind.GetFilkeold() == 1){ avno = 999; }
		if(val < idgrn_mich || val > maxch)
		{
		    if(val != avno)
		    {
			string msg = "データ番号は " + idgrn_mich.ToString() + "～" + maxch.ToString() + ", " + avno.ToString() + " にして下さい。";
			MessageBox.Show(msg);
			dgrdnumtexB15.Text = idgrn_alch.ToString();
		    }
		}
	    }
	    catch
	    {
	    }
	}
   }

   /// <summary>
   /// Applies the entered limits to idg_alchset. Only enabled pairs are parsed, and an upper value
   /// below the lower one or an unparsable value aborts with a message. Per-channel mode writes one
   /// slot. All-channels mode writes every slot from StconvtCh(idgrn_mich), clamped at 0, through
   /// idgrn_avch, and zeroes the slots of other kinds.
   /// </summary>
   private void dgrdnumbut3_Click(object sender, System.EventArgs e)
   {
	int err = 0;
	int kind, chin;
	double tmax = 0d;
	double tmin = 0d;
	double vmax = 0d;
	double vmin = 0d;
	int alis = 3999;
	int alms = 1280;
	if(mainWind.GetFilkeold() == 1){ alis = 999; alms = 256; }
	if(dgrdnumtexB11.Enabled)
	{
	    try
	    {
		tmax = Convert.ToDouble(dgrdnumtexB11.Text);
		tmin = Convert.ToDouble(dgrdnumtexB12.Text);
		if(tmin > tmax){ err = 1; }
	    }
	    catch
	    {
		err = 2;
	    }
	    // err is never reset, so a failure in the temperature pair also stops the voltage check.
	    if(err > 0)
	    {
		MessageBox.Show("温度警告の指定が違います。");
		return;
	    }
	}
	if(dgrdnumtexB13.Enabled)
	{
	    try
	    {
		vmax = Convert.ToDouble(dgrdnumtexB13.Text);
		vmin = Convert.ToDouble(dgrdnumtexB14.Text);
		if(vmin > vmax){ err = 1; }
	    }
	    catch
	    {
		err = 2;
	    }
	    if(err > 0)
	    {
		MessageBox.Show("電圧警告の指定が違います。");
		return;
	    }
	}
	if(dgrdnumradB1.Checked)
	{
	    if(idgrn_alch == alis)
	    {
		chin = idgrn_avch;
		kind = 1;
	    }
	    else{
		chin = mainWind.StconvtCh(idgrn_alch);
		kind = mainWind.GetTempVolt(chin, 1);
	    }
	    if(kind == 1)
	    {
		idg_alchset[chin] = tmax;
		idg_alchset[chin + alms] = tmin;
	    }
	    if(kind == 2)
	    {
		idg_alchset[chin] = vmax;
		idg_alchset[chin + alms] = vmin;
	    }
	}
	else
	{
	    for(chin = Math.Max(0, mainWind.StconvtCh(idgrn_mich)); chin <= idgrn_avch; chin++)
	    {
		if(chin == idgrn_avch){ kind = 1; }
		else{ kind = mainWind.GetTempVolt(chin, 1); }
		if(kind == 1)
		{
		    idg_alchset[chin] = tmax;
		    idg_alchset[chin + alms] = tmin;
		}
		else if(kind == 2)
		{
		    idg_alchset[chin] = vmax;
		    idg_alchset[chin + alms] = vmin;
		}
		else
		{
		    idg_alchset[chin] = 0d;
		    idg_alchset[chin + alms] = 0d;
		}
	    }
	}
   }

   /// <summary>
   /// Only for time unit 5: the current text is turned into a record to seed the date picker, and a
   /// picked time earlier than the start time is raised to the start time.
   /// </summary>
   private void dgrdnumtexB5_Click(object sender, System.EventArgs e)
   {
	if(dgrdnumcomB3.SelectedIndex == 5)
	{
	    long poi = mainWind.DocGetDisPoi(dgrdnumtexB5.Text, 5, 0L);
	    mainWind.FReadd(1, 0, poi * mainWind.GetDocm_Hint(3), 1, 0);
	    datid = mainWind.Doc_DaTiD(mainWind.GetDocm_readdb(0));
	    TimeDSet tdlg = new TimeDSet(datid);
	    if(tdlg.ShowDialog() == DialogResult.OK)
	    {
		datid = tdlg.GetTimedsDat();
		if(datid < mainWind.main_GetStartDaTi())
		{
		    datid = mainWind.main_GetStartDaTi();
		}
		dgrdnumtexB5.Text = datid.ToString();
	    }
	    tdlg.Dispose();
	}
   }

   /// <summary>
   /// Saves the outgoing rack's checkboxes under the old index before switching, then rebuilds the
   /// boxes for the new rack.
   /// </summary>
   private void dgrdnumcomB1_SelectedIndexChanged(object sender, System.EventArgs e)
   {
	if(idgrn_inif == 1)
	{
	    DisGNuChSa(idgrn_rase);
	    idgrn_rase = dgrdnumcomB1.SelectedIndex;
	    DGrdNumSet();
	}
   }

   #region Windows フォーム デザイナで生成されたコード 
   /// <summary>
   /// 使用されているリソースに全てクリーンアップを実行します。
   /// </summary>
   protected override void Dispose( bool disposing )
   {
           // The container is released only when disposing is true; the base form is disposed in
           // both cases.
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
   /// Creates the controls and attaches the event handlers; the constructor calls it before
   /// touching any control.
   /// </summary>
   private void InitializeComponent()
   {
       this.groupBox3 = new System.Windows.Forms.GroupBox();
       this.dgrdnumchek32 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek31 = new System.Windows.Forms.CheckBox();
       this.label4 = new System.Windows.Forms.Label();
       this.dgrdnumtexB7 = new System.Windows.Forms.TextBox();
       this.dgrdnumtexB4 = new System.Windows.Forms.TextBox();
       this.dgrdnumcomB3 = new System.Windows.Forms.ComboBox();
       this.label8 = new System.Windows.Forms.Label();
       this.dgrdnumtexB5 = new System.Windows.Forms.TextBox();
       this.label9 = new System.Windows.Forms.Label();
       this.label1 = new System.Windows.Forms.Label();
       this.dgrdnumtexB2 = new System.Windows.Forms.TextBox();
       this.label3 = new System.Windows.Forms.Label();
       this.dgrdnumtexB3 = new System.Windows.Forms.TextBox();
       this.dgrdnumtexB13 = new System.Windows.Forms.TextBox();
       this.dgrdnumtexB11 = new System.Windows.Forms.TextBox();
       this.dgrdnumtexB14 = new System.Windows.Forms.TextBox();
       this.dgrdnumtexB12 = new System.Windows.Forms.TextBox();
       this.label10 = new System.Windows.Forms.Label();
       this.label11 = new System.Windows.Forms.Label();
       this.label7 = new System.Windows.Forms.Label();
       this.label2 = new System.Windows.Forms.Label();
       this.groupBox2 = new System.Windows.Forms.GroupBox();
       this.label6 = new System.Windows.Forms.Label();
       this.label5 = new System.Windows.Forms.Label();
       this.dgrdnumbut2 = new System.Windows.Forms.Button();
       this.dgrdnumbut1 = new System.Windows.Forms.Button();
       this.dgrdnumtexB6 = new System.Windows.Forms.TextBox();
       this.dgrdnumbutCancel = new System.Windows.Forms.Button();
       this.dgrdnumbutOK = new System.Windows.Forms.Button();
       this.groupBox5 = new System.Windows.Forms.GroupBox();
       this.dgrdnumcomB1 = new System.Windows.Forms.ComboBox();
       this.label14 = new System.Windows.Forms.Label();
       this.dgrdnumchek14 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek13 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek12 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek11 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek10 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek9 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek8 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek7 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek6 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek5 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek4 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek3 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek2 = new System.Windows.Forms.CheckBox();
       this.dgrdnumchek1 = new System.Windows.Forms.CheckBox();
       this.dgrdnumdefbut = new System.Windows.Forms.Button();
       this.groupBox1 = new System.Windows.Forms.GroupBox();
       this.dgrdnumchek29 = new System.Windows.Forms.CheckBox();
       this.label13 = new System.Windows.Forms.Label();
       this.dgrdnumbut3 = new System.Windows.Forms.Button();
       this.dgrdnumtexB15 = new System.Windows.Forms.TextBox();
       this.label12 = new System.Windows.Forms.Label();
       this.dgrdnumradB2 = new System.Windows.Forms.RadioButton();
       this.dgrdnumradB1 = new System.Windows.Forms.RadioButton();
       this.groupBox3.SuspendLayout();
       this.groupBox2.SuspendLayout();
       this.groupBox5.SuspendLayout();
       this.groupBox1.SuspendLayout();
       this.SuspendLayout();
       // 
       // groupBox3
       // 
       this.groupBox3.Controls.Add(this.dgrdnumchek32);
       this.groupBox3.Controls.Add(this.dgrdnumchek31);
       this.groupBox3.Controls.Add(this.label4);
       this.groupBox3.Controls.Add(this.dgrdnumtexB7);
       this.groupBox3.Controls.Add(this.dgrdnumtexB4);
       this.groupBox3.Controls.Add(this.dgrdnumcomB3);
       this.groupBox3.Controls.Add(this.label8);
       this.groupBox3.Controls.Add(this.dgrdnumtexB5);
       this.groupBox3.Controls.Add(this.label9);
       this.groupBox3.Controls.Add(this.label1);
       this.groupBox3.Controls.Add(this.dgrdnumtexB2);
       this.groupBox3.Controls.Add(this.label3);
       this.groupBox3.Controls.Add(this.dgrdnumtexB3);
       this.groupBox3.Location = new System.Drawing.Point(12, 88);
       this.groupBox3.Name = "groupBox3";
       this.groupBox3.Size = new System.Drawing.Size(524, 133);
       this.groupBox3.TabIndex = 96;
       this.groupBox3.TabStop = false;
       this.groupBox3.Text = " 表示条件 ";
       // 
       // dgrdnumchek32
       // 
       this.dgrdnumchek32.Location = new System.Drawing.Point(12, 106);
       this.dgrdnumchek32.Name = "dgrdnumchek32";
       this.dgrdnumchek32.Size = new System.Drawing.Size(108, 16);
       this.dgrdnumchek32.TabIndex = 301;
       this.dgrdnumchek32.Text = "時間を表示";
       // 
       // dgrdnumchek31
       // 
       this.dgrdnumchek31.Location = new System.Drawing.Point(12, 83);
       this.dgrdnumchek31.Name = "dgrdnumchek31";
       this.dgrdnumchek31.Size = new System.Drawing.Size(108, 16);
       this.dgrdnumchek31.TabIndex = 298;
       this.dgrdnumchek31.Text = "データ数を表示";
       // 
       // label4
       // 
       this.label4.Location = new System.Drawing.Point(310, 109);
       this.label4.Name = "label4";
       this.label4.Size = new System.Drawing.Size(133, 12);
       this.label4.TabIndex = 34;
       this.label4.Text = "電圧の小数点以下の桁数";
       // 
       // dgrdnumtexB7
       // 
       this.dgrdnumtexB7.Location = new System.Drawing.Point(447, 104);
       this.dgrdnumtexB7.Name = "dgrdnumtexB7";
       this.dgrdnumtexB7.Size = new System.Drawing.Size(54, 19);
       this.dgrdnumtexB7.TabIndex = 35;
       this.dgrdnumtexB7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       this.dgrdnumtexB7.TextChanged += new System.EventHandler(this.dgrdnumtexB7_TextChanged);
       this.dgrdnumtexB7.Validated += new System.EventHandler(this.dgrdnumtexB7_Validated);
       // 
       // dgrdnumtexB4
       // 
       this.dgrdnumtexB4.Location = new System.Drawing.Point(217, 47);
       this.dgrdnumtexB4.Name = "dgrdnumtexB4";
       this.dgrdnumtexB4.ReadOnly = true;
       this.dgrdnumtexB4.Size = new System.Drawing.Size(163, 19);
       this.dgrdnumtexB4.TabIndex = 33;
       this.dgrdnumtexB4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       // 
       // dgrdnumcomB3
       // 
       this.dgrdnumcomB3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
       this.dgrdnumcomB3.DropDownWidth = 96;
       this.dgrdnumcomB3.Items.AddRange(new object[] {
            "データ数",
            "　　秒数",
            "　　分数",
            "　時間数",
            "　　日数",
            "時刻(年～秒)"});
       this.dgrdnumcomB3.Location = new System.Drawing.Point(404, 47);
       this.dgrdnumcomB3.MaxDropDownItems = 20;
       this.dgrdnumcomB3.Name = "dgrdnumcomB3";
       this.dgrdnumcomB3.Size = new System.Drawing.Size(96, 20);
       this.dgrdnumcomB3.TabIndex = 31;
       this.dgrdnumcomB3.SelectionChangeCommitted += new System.EventHandler(this.dgrdnumcomB3_SelectionChangeCommitted);
       // 
       // label8
       // 
       this.label8.Location = new System.Drawing.Point(418, 27);
       this.label8.Name = "label8";
       this.label8.Size = new System.Drawing.Size(56, 16);
       this.label8.TabIndex = 30;
       this.label8.Text = "時間単位";
       this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
       // 
       // dgrdnumtexB5
       // 
       this.dgrdnumtexB5.Location = new System.Drawing.Point(217, 22);
       this.dgrdnumtexB5.Name = "dgrdnumtexB5";
       this.dgrdnumtexB5.Size = new System.Drawing.Size(163, 19);
       this.dgrdnumtexB5.TabIndex = 26;
       this.dgrdnumtexB5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       this.dgrdnumtexB5.Click += new System.EventHandler(this.dgrdnumtexB5_Click);
       // 
       // label9
       // 
       this.label9.Location = new System.Drawing.Point(161, 83);
       this.label9.Name = "label9";
       this.label9.Size = new System.Drawing.Size(56, 12);
       this.label9.TabIndex = 24;
       this.label9.Text = "表示桁数";
       // 
       // label1
       // 
       this.label1.Location = new System.Drawing.Point(160, 27);
       this.label1.Name = "label1";
       this.label1.Size = new System.Drawing.Size(54, 12);
       this.label1.TabIndex = 20;
       this.label1.Text = "表示時間";
       // 
       // dgrdnumtexB2
       // 
       this.dgrdnumtexB2.Location = new System.Drawing.Point(218, 79);
       this.dgrdnumtexB2.Name = "dgrdnumtexB2";
       this.dgrdnumtexB2.Size = new System.Drawing.Size(54, 19);
       this.dgrdnumtexB2.TabIndex = 10;
       this.dgrdnumtexB2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       this.dgrdnumtexB2.TextChanged += new System.EventHandler(this.dgrdnumtexB2_TextChanged);
       this.dgrdnumtexB2.Validated += new System.EventHandler(this.dgrdnumtexB2_Validated);
       // 
       // label3
       // 
       this.label3.Location = new System.Drawing.Point(308, 83);
       this.label3.Name = "label3";
       this.label3.Size = new System.Drawing.Size(135, 12);
       this.label3.TabIndex = 8;
       this.label3.Text = "温度の小数点以下の桁数";
       // 
       // dgrdnumtexB3
       // 
       this.dgrdnumtexB3.Location = new System.Drawing.Point(447, 79);
       this.dgrdnumtexB3.Name = "dgrdnumtexB3";
       this.dgrdnumtexB3.Size = new System.Drawing.Size(54, 19);
       this.dgrdnumtexB3.TabIndex = 12;
       this.dgrdnumtexB3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       this.dgrdnumtexB3.TextChanged += new System.EventHandler(this.dgrdnumtexB3_TextChanged);
       this.dgrdnumtexB3.Validated += new System.EventHandler(this.dgrdnumtexB3_Validated);
       // 
       // dgrdnumtexB13
       // 
       this.dgrdnumtexB13.Location = new System.Drawing.Point(254, 67);
       this.dgrdnumtexB13.Name = "dgrdnumtexB13";
       this.dgrdnumtexB13.Size = new System.Drawing.Size(64, 19);
       this.dgrdnumtexB13.TabIndex = 45;
       this.dgrdnumtexB13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       // 
       // dgrdnumtexB11
       // 
       this.dgrdnumtexB11.Location = new System.Drawing.Point(254, 42);
       this.dgrdnumtexB11.Name = "dgrdnumtexB11";
       this.dgrdnumtexB11.Size = new System.Drawing.Size(64, 19);
       this.dgrdnumtexB11.TabIndex = 44;
       this.dgrdnumtexB11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       // 
       // dgrdnumtexB14
       // 
       this.dgrdnumtexB14.Location = new System.Drawing.Point(359, 67);
       this.dgrdnumtexB14.Name = "dgrdnumtexB14";
       this.dgrdnumtexB14.Size = new System.Drawing.Size(64, 19);
       this.dgrdnumtexB14.TabIndex = 43;
       this.dgrdnumtexB14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       // 
       // dgrdnumtexB12
       // 
       this.dgrdnumtexB12.Location = new System.Drawing.Point(359, 42);
       this.dgrdnumtexB12.Name = "dgrdnumtexB12";
       this.dgrdnumtexB12.Size = new System.Drawing.Size(64, 19);
       this.dgrdnumtexB12.TabIndex = 42;
       this.dgrdnumtexB12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       // 
       // label10
       // 
       this.label10.AutoSize = true;
       this.label10.Location = new System.Drawing.Point(324, 72);
       this.label10.Name = "label10";
       this.label10.Size = new System.Drawing.Size(29, 12);
       this.label10.TabIndex = 41;
       this.label10.Text = "下限";
       // 
       // label11
       // 
       this.label11.AutoSize = true;
       this.label11.Location = new System.Drawing.Point(123, 70);
       this.label11.Name = "label11";
       this.label11.Size = new System.Drawing.Size(119, 12);
       this.label11.TabIndex = 40;
       this.label11.Text = "電圧の警告表示  上限";
       // 
       // label7
       // 
       this.label7.AutoSize = true;
       this.label7.Location = new System.Drawing.Point(324, 45);
       this.label7.Name = "label7";
       this.label7.Size = new System.Drawing.Size(29, 12);
       this.label7.TabIndex = 39;
       this.label7.Text = "下限";
       // 
       // label2
       // 
       this.label2.AutoSize = true;
       this.label2.Location = new System.Drawing.Point(123, 45);
       this.label2.Name = "label2";
       this.label2.Size = new System.Drawing.Size(119, 12);
       this.label2.TabIndex = 38;
       this.label2.Text = "温度の警告表示  上限";
       // 
       // groupBox2
       // 
       this.groupBox2.Controls.Add(this.label6);
       this.groupBox2.Controls.Add(this.label5);
       this.groupBox2.Controls.Add(this.dgrdnumbut2);
       this.groupBox2.Controls.Add(this.dgrdnumbut1);
       this.groupBox2.Controls.Add(this.dgrdnumtexB6);
       this.groupBox2.Location = new System.Drawing.Point(12, 333);
       this.groupBox2.Name = "groupBox2";
       this.groupBox2.Size = new System.Drawing.Size(524, 48);
       this.groupBox2.TabIndex = 99;
       this.groupBox2.TabStop = false;
       this.groupBox2.Text = " 表示条件の呼出しと記憶  ";
       // 
       // label6
       // 
       this.label6.Location = new System.Drawing.Point(253, 23);
       this.label6.Name = "label6";
       this.label6.Size = new System.Drawing.Size(111, 12);
       this.label6.TabIndex = 28;
       // 
       // label5
       // 
       this.label5.Location = new System.Drawing.Point(145, 24);
       this.label5.Name = "label5";
       this.label5.Size = new System.Drawing.Size(72, 12);
       this.label5.TabIndex = 2;
       this.label5.Text = "番号(1 ～10)";
       // 
       // dgrdnumbut2
       // 
       this.dgrdnumbut2.Location = new System.Drawing.Point(81, 19);
       this.dgrdnumbut2.Name = "dgrdnumbut2";
       this.dgrdnumbut2.Size = new System.Drawing.Size(60, 23);
       this.dgrdnumbut2.TabIndex = 1;
       this.dgrdnumbut2.Text = "記憶";
       this.dgrdnumbut2.Click += new System.EventHandler(this.dgrdnumbut2_Click);
       // 
       // dgrdnumbut1
       // 
       this.dgrdnumbut1.Location = new System.Drawing.Point(370, 19);
       this.dgrdnumbut1.Name = "dgrdnumbut1";
       this.dgrdnumbut1.Size = new System.Drawing.Size(60, 23);
       this.dgrdnumbut1.TabIndex = 0;
       this.dgrdnumbut1.Text = "呼出";
       this.dgrdnumbut1.Click += new System.EventHandler(this.dgrdnumbut1_Click);
       // 
       // dgrdnumtexB6
       // 
       this.dgrdnumtexB6.Location = new System.Drawing.Point(217, 20);
       this.dgrdnumtexB6.Name = "dgrdnumtexB6";
       this.dgrdnumtexB6.Size = new System.Drawing.Size(32, 19);
       this.dgrdnumtexB6.TabIndex = 27;
       this.dgrdnumtexB6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
       this.dgrdnumtexB6.TextChanged += new System.EventHandler(this.dgrdnumtexB6_TextChanged);
       this.dgrdnumtexB6.Validated += new System.EventHandler(this.dgrdnumtexB6_Validated);
       // 
       // dgrdnumbutCancel
       // 
       this.dgrdnumbutCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
       this.dgrdnumbutCancel.Location = new System.Drawing.Point(461, 387);
       this.dgrdnumbutCancel.Name = "dgrdnumbutCancel";
       this.dgrdnumbutCancel.Size = new System.Drawing.Size(75, 23);
       this.dgrdnumbutCancel.TabIndex = 98;
       this.dgrdnumbutCancel.Text = "キャンセル";
       // 
       // dgrdnumbutOK
       // 
       this.dgrdnumbutOK.DialogResult = System.Windows.Forms.DialogResult.OK;
       this.dgrdnumbutOK.Location = new System.Drawing.Point(341, 387);
       this.dgrdnumbutOK.Name = "dgrdnumbutOK";
       this.dgrdnumbutOK.Size = new System.Drawing.Size(75, 23);
       this.dgrdnumbutOK.TabIndex = 97;
       this.dgrdnumbutOK.Text = "ＯＫ";
       this.dgrdnumbutOK.Click += new System.EventHandler(this.dgrdnumbutOK_Click);
       // 
       // groupBox5
       // 
       this.groupBox5.Controls.Add(this.dgrdnumcomB1);
       this.groupBox5.Controls.Add(this.label14);
       this.groupBox5.Controls.Add(this.dgrdnumchek14);
       this.groupBox5.Controls.Add(this.dgrdnumchek13);
       this.groupBox5.Controls.Add(this.dgrdnumchek12);
       this.groupBox5.Controls.Add(this.dgrdnumchek11);
       this.groupBox5.Controls.Add(this.dgrdnumchek10);
       this.groupBox5.Controls.Add(this.dgrdnumchek9);
       this.groupBox5.Controls.Add(this.dgrdnumchek8);
       this.groupBox5.Controls.Add(this.dgrdnumchek7);
       this.groupBox5.Controls.Add(this.dgrdnumchek6);
       this.groupBox5.Controls.Add(this.dgrdnumchek5);
       this.groupBox5.Controls.Add(this.dgrdnumchek4);
       this.groupBox5.Controls.Add(this.dgrdnumchek3);
       this.groupBox5.Controls.Add(this.dgrdnumchek2);
       this.groupBox5.Controls.Add(this.dgrdnumchek1);
       this.groupBox5.Location = new System.Drawing.Point(12, 12);
       this.groupBox5.Name = "groupBox5";
       this.groupBox5.Size = new System.Drawing.Size(524, 70);
       this.groupBox5.TabIndex = 297;
       this.groupBox5.TabStop = false;
       this.groupBox5.Text = " 表示するユニットの選択";
       // 
       // dgrdnumcomB1
       // 
       this.dgrdnumcomB1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
       this.dgrdnumcomB1.FormattingEnabled = true;
       this.dgrdnumcomB1.Items.AddRange(new object[] {
            "ラック１",
            "ラック２"});
       this.dgrdnumcomB1.Location = new System.Drawing.Point(218, 17);
       this.dgrdnumcomB1.Name = "dgrdnumcomB1";
       this.dgrdnumcomB1.Size = new System.Drawing.Size(121, 20);
       this.dgrdnumcomB1.TabIndex = 330;
       this.dgrdnumcomB1.SelectedIndexChanged += new System.EventHandler(this.dgrdnumcomB1_SelectedIndexChanged);
       // 
       // label14
       // 
       this.label14.AutoSize = true;
       this.label14.Location = new System.Drawing.Point(149, 20);
       this.label14.Name = "label14";
       this.label14.Size = new System.Drawing.Size(62, 12);
       this.label14.TabIndex = 329;
       this.label14.Text = "ラックの選択";
       // 
       // dgrdnumchek14
       // 
       this.dgrdnumchek14.AutoSize = true;
       this.dgrdnumchek14.Location = new System.Drawing.Point(464, 19);
       this.dgrdnumchek14.Name = "dgrdnumchek14";
       this.dgrdnumchek14.Size = new System.Drawing.Size(48, 16);
       this.dgrdnumchek14.TabIndex = 36;
       this.dgrdnumchek14.Text = "平均";
       this.dgrdnumchek14.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek13
       // 
       this.dgrdnumchek13.AutoSize = true;
       this.dgrdnumchek13.Location = new System.Drawing.Point(464, 45);
       this.dgrdnumchek13.Name = "dgrdnumchek13";
       this.dgrdnumchek13.Size = new System.Drawing.Size(36, 16);
       this.dgrdnumchek13.TabIndex = 30;
       this.dgrdnumchek13.Text = "13";
       this.dgrdnumchek13.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek12
       // 
       this.dgrdnumchek12.AutoSize = true;
       this.dgrdnumchek12.Location = new System.Drawing.Point(426, 45);
       this.dgrdnumchek12.Name = "dgrdnumchek12";
       this.dgrdnumchek12.Size = new System.Drawing.Size(36, 16);
       this.dgrdnumchek12.TabIndex = 29;
       this.dgrdnumchek12.Text = "12";
       this.dgrdnumchek12.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek11
       // 
       this.dgrdnumchek11.AutoSize = true;
       this.dgrdnumchek11.Location = new System.Drawing.Point(388, 45);
       this.dgrdnumchek11.Name = "dgrdnumchek11";
       this.dgrdnumchek11.Size = new System.Drawing.Size(36, 16);
       this.dgrdnumchek11.TabIndex = 28;
       this.dgrdnumchek11.Text = "11";
       this.dgrdnumchek11.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek10
       // 
       this.dgrdnumchek10.AutoSize = true;
       this.dgrdnumchek10.Location = new System.Drawing.Point(350, 45);
       this.dgrdnumchek10.Name = "dgrdnumchek10";
       this.dgrdnumchek10.Size = new System.Drawing.Size(36, 16);
       this.dgrdnumchek10.TabIndex = 27;
       this.dgrdnumchek10.Text = "10";
       this.dgrdnumchek10.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek9
       // 
       this.dgrdnumchek9.AutoSize = true;
       this.dgrdnumchek9.Location = new System.Drawing.Point(312, 45);
       this.dgrdnumchek9.Name = "dgrdnumchek9";
       this.dgrdnumchek9.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek9.TabIndex = 17;
       this.dgrdnumchek9.Text = "9";
       this.dgrdnumchek9.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek8
       // 
       this.dgrdnumchek8.AutoSize = true;
       this.dgrdnumchek8.Location = new System.Drawing.Point(274, 45);
       this.dgrdnumchek8.Name = "dgrdnumchek8";
       this.dgrdnumchek8.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek8.TabIndex = 16;
       this.dgrdnumchek8.Text = "8";
       this.dgrdnumchek8.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek7
       // 
       this.dgrdnumchek7.AutoSize = true;
       this.dgrdnumchek7.Location = new System.Drawing.Point(236, 45);
       this.dgrdnumchek7.Name = "dgrdnumchek7";
       this.dgrdnumchek7.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek7.TabIndex = 15;
       this.dgrdnumchek7.Text = "7";
       this.dgrdnumchek7.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek6
       // 
       this.dgrdnumchek6.AutoSize = true;
       this.dgrdnumchek6.Location = new System.Drawing.Point(198, 45);
       this.dgrdnumchek6.Name = "dgrdnumchek6";
       this.dgrdnumchek6.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek6.TabIndex = 14;
       this.dgrdnumchek6.Text = "6";
       this.dgrdnumchek6.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek5
       // 
       this.dgrdnumchek5.AutoSize = true;
       this.dgrdnumchek5.Location = new System.Drawing.Point(160, 45);
       this.dgrdnumchek5.Name = "dgrdnumchek5";
       this.dgrdnumchek5.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek5.TabIndex = 13;
       this.dgrdnumchek5.Text = "5";
       this.dgrdnumchek5.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek4
       // 
       this.dgrdnumchek4.AutoSize = true;
       this.dgrdnumchek4.Location = new System.Drawing.Point(122, 45);
       this.dgrdnumchek4.Name = "dgrdnumchek4";
       this.dgrdnumchek4.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek4.TabIndex = 12;
       this.dgrdnumchek4.Text = "4";
       this.dgrdnumchek4.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek3
       // 
       this.dgrdnumchek3.AutoSize = true;
       this.dgrdnumchek3.Location = new System.Drawing.Point(84, 45);
       this.dgrdnumchek3.Name = "dgrdnumchek3";
       this.dgrdnumchek3.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek3.TabIndex = 11;
       this.dgrdnumchek3.Text = "3";
       this.dgrdnumchek3.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek2
       // 
       this.dgrdnumchek2.AutoSize = true;
       this.dgrdnumchek2.Location = new System.Drawing.Point(46, 45);
       this.dgrdnumchek2.Name = "dgrdnumchek2";
       this.dgrdnumchek2.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek2.TabIndex = 10;
       this.dgrdnumchek2.Text = "2";
       this.dgrdnumchek2.UseVisualStyleBackColor = true;
       // 
       // dgrdnumchek1
       // 
       this.dgrdnumchek1.AutoSize = true;
       this.dgrdnumchek1.Location = new System.Drawing.Point(8, 45);
       this.dgrdnumchek1.Name = "dgrdnumchek1";
       this.dgrdnumchek1.Size = new System.Drawing.Size(30, 16);
       this.dgrdnumchek1.TabIndex = 9;
       this.dgrdnumchek1.Text = "1";
       this.dgrdnumchek1.UseVisualStyleBackColor = true;
       // 
       // dgrdnumdefbut
       // 
       this.dgrdnumdefbut.Location = new System.Drawing.Point(12, 388);
       this.dgrdnumdefbut.Name = "dgrdnumdefbut";
       this.dgrdnumdefbut.Size = new System.Drawing.Size(68, 23);
       this.dgrdnumdefbut.TabIndex = 298;
       this.dgrdnumdefbut.Text = "Default";
       this.dgrdnumdefbut.Click += new System.EventHandler(this.dgrdnumdefbut_Click);
       // 
       // groupBox1
       // 
       this.groupBox1.Controls.Add(this.dgrdnumchek29);
       this.groupBox1.Controls.Add(this.label13);
       this.groupBox1.Controls.Add(this.dgrdnumbut3);
       this.groupBox1.Controls.Add(this.dgrdnumtexB15);
       this.groupBox1.Controls.Add(this.label12);
       this.groupBox1.Controls.Add(this.dgrdnumradB2);
       this.groupBox1.Controls.Add(this.dgrdnumradB1);
       this.groupBox1.Controls.Add(this.dgrdnumtexB13);
       this.groupBox1.Controls.Add(this.label2);
       this.groupBox1.Controls.Add(this.label7);
       this.groupBox1.Controls.Add(this.dgrdnumtexB11);
       this.groupBox1.Controls.Add(this.label11);
       this.groupBox1.Controls.Add(this.dgrdnumtexB14);
       this.groupBox1.Controls.Add(this.label10);
       this.groupBox1.Controls.Add(this.dgrdnumtexB12);
       this.groupBox1.Location = new System.Drawing.Point(12, 227);
       this.groupBox1.Name = "groupBox1";
       this.groupBox1.Size = new System.Drawing.Size(524, 100);
       this.groupBox1.TabIndex = 300;
       this.groupBox1.TabStop = false;
       this.groupBox1.Text = " 警報設定";
       // 
       // dgrdnumchek29
       // 
       this.dgrdnumchek29.AutoSize = true;
       this.dgrdnumchek29.Location = new System.Drawing.Point(12, 72);
       this.dgrdnumchek29.Name = "dgrdnumchek29";
       this.dgrdnumchek29.Size = new System.Drawing.Size(84, 16);
       this.dgrdnumchek29.TabIndex = 52;
       this.dgrdnumchek29.Text = "警報音発生";
       this.dgrdnumchek29.UseVisualStyleBackColor = true;
       // 
       // label13
       // 
       this.label13.AutoSize = true;
       this.label13.Location = new System.Drawing.Point(337, 18);
       this.label13.Name = "label13";
       this.label13.Size = new System.Drawing.Size(124, 12);
       this.label13.TabIndex = 51;
       this.label13.Text = "上下限とも０で警報停止";
       // 
       // dgrdnumbut3
       // 
       this.dgrdnumbut3.Location = new System.Drawing.Point(442, 65);
       this.dgrdnumbut3.Name = "dgrdnumbut3";
       this.dgrdnumbut3.Size = new System.Drawing.Size(60, 23);
       this.dgrdnumbut3.TabIndex = 50;
       this.dgrdnumbut3.Text = "設定";
       this.dgrdnumbut3.UseVisualStyleBackColor = true;
       this.dgrdnumbut3.Click += new System.EventHandler(this.dgrdnumbut3_Click);
       // 
       // dgrdnumtexB15
       // 
       this.dgrdnumtexB15.Location = new System.Drawing.Point(254, 14);
       this.dgrdnumtexB15.Name = "dgrdnumtexB15";
       this.dgrdnumtexB15.Size = new System.Drawing.Size(64, 19);
       this.dgrdnumtexB15.TabIndex = 49;
       this.dgrdnumtexB15.TextChanged += new System.EventHandler(this.dgrdnumtexB15_TextChanged);
       this.dgrdnumtexB15.Validated += new System.EventHandler(this.dgrdnumtexB15_Validated);
       // 
       // label12
       // 
       this.label12.AutoSize = true;
       this.label12.Location = new System.Drawing.Point(113, 17);
       this.label12.Name = "label12";
       this.label12.Size = new System.Drawing.Size(137, 12);
       this.label12.TabIndex = 48;
       this.label12.Text = "チャンネル番号(平均=3999)";
       // 
       // dgrdnumradB2
       // 
       this.dgrdnumradB2.AutoSize = true;
       this.dgrdnumradB2.Location = new System.Drawing.Point(12, 43);
       this.dgrdnumradB2.Name = "dgrdnumradB2";
       this.dgrdnumradB2.Size = new System.Drawing.Size(81, 16);
       this.dgrdnumradB2.TabIndex = 47;
       this.dgrdnumradB2.TabStop = true;
       this.dgrdnumradB2.Text = "全チャンネル";
       this.dgrdnumradB2.UseVisualStyleBackColor = true;
       this.dgrdnumradB2.Click += new System.EventHandler(this.dgrdnumradB2_Click);
       // 
       // dgrdnumradB1
       // 
       this.dgrdnumradB1.AutoSize = true;
       this.dgrdnumradB1.Location = new System.Drawing.Point(12, 18);
       this.dgrdnumradB1.Name = "dgrdnumradB1";
       this.dgrdnumradB1.Size = new System.Drawing.Size(86, 16);
       this.dgrdnumradB1.TabIndex = 46;
       this.dgrdnumradB1.TabStop = true;
       this.dgrdnumradB1.Text = "チャンネルごと";
       this.dgrdnumradB1.UseVisualStyleBackColor = true;
       this.dgrdnumradB1.Click += new System.EventHandler(this.dgrdnumradB1_Click);
       // 
       // DispGrdNum
       // 
       this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
       this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
       this.ClientSize = new System.Drawing.Size(548, 416);
       this.Controls.Add(this.groupBox1);
       this.Controls.Add(this.dgrdnumdefbut);
       this.Controls.Add(this.groupBox5);
       this.Controls.Add(this.groupBox3);
       this.Controls.Add(this.groupBox2);
       this.Controls.Add(this.dgrdnumbutCancel);
       this.Controls.Add(this.dgrdnumbutOK);
       this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
       this.Name = "DispGrdNum";
       this.Text = "　数値をグリッド表示する条件";
       this.groupBox3.ResumeLayout(false);
       this.groupBox3.PerformLayout();
       this.groupBox2.ResumeLayout(false);
       this.groupBox2.PerformLayout();
       this.groupBox5.ResumeLayout(false);
       this.groupBox5.PerformLayout();
       this.groupBox1.ResumeLayout(false);
       this.groupBox1.PerformLayout();
       this.ResumeLayout(false);

   }
   #endregion

  }
}
