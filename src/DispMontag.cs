/*
 * Runs a dialog that edits a grid of up to 14 columns by 16 rows of text boxes, which the form's
 * title and labels describe as contour-graph data positions. The grid is stored as one
 * comma-separated string. The active grid size, a circle-outline flag and a rectangle dragged with
 * the mouse are packed into two integers. Those two integers and the string are loaded from
 * main-window defaults, the registry or a .pe8 file. dismonSetAl rebuilds the whole grid from
 * them, and MONTDispSRd reads the grid back into the string. The OK-style buttons then store the
 * result and set idmon_nflg for the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT_8N1
{
    public partial class DispMontag : Form
    {
        /// <summary>
        /// Owner window; it supplies stored defaults, the default-file path and the memo directory.
        /// </summary>
        LT_8N1Parent mainWind;

        /// <summary>
        /// Active column count, used in the range 1..14. The buttons only accept 2..14.
        /// </summary>
        private int idmon_XSel;
        private int idmon_YSel;

        /// <summary>
        /// Index into the split comma list while MONTDispSSt fills the cells; idmon_ddn is the
        /// number of split entries.
        /// </summary>
        private int idmon_cou;
        /// <summary>
        /// Number of entries from splitting sdmon_Disp on commas. String.Split returns at least one
        /// entry, so this is at least 1.
        /// </summary>
        private int idmon_ddn;
        /// <summary>
        /// Is 1 while texchstr may still take entries from the list; it drops to 0 once the last
        /// split entry is reached.
        /// </summary>
        private int idmon_efg;
        /// <summary>
        /// Result for the caller, read through GetdmontaInt(-1). It is -1 when nothing was
        /// accepted, 0 for selected data and 1 for all data, plus 16 when a file was loaded.
        /// </summary>
        private int idmon_nflg;
        /// <summary>
        /// Is 0 during construction so that the TextChanged, Validated and CheckedChanged handlers
        /// ignore the values set by setup code; it becomes 1 once the form is ready.
        /// </summary>
        private int idmon_inif;

        /// <summary>
        /// Full grid contents as comma-terminated entries, row by row, for every cell inside the
        /// active grid.
        /// </summary>
        private string sdmon_Disp = "";
        /// <summary>
        /// Buffer that texchtext appends to while MONTDispSRd walks the grid.
        /// </summary>
        private string sdmon_Temp = "";
        /// <summary>
        /// List taken from the dragged rectangle only; montOK_Click fills it when the selected-data
        /// button is used.
        /// </summary>
        private string sdmon_DrgE = "";

        /// <summary>
        /// Start corner of the dragged rectangle (column, row), set on left mouse-down.
        /// </summary>
        private int idmon_musx;
        private int idmon_musy;
        /// <summary>
        /// End corner of the dragged rectangle, updated while dragging and clamped to the grid on
        /// mouse-up.
        /// </summary>
        private int idmon_moux;
        private int idmon_mouy;
        /// <summary>
        /// Drag state: 0 means no selection, 1 means a drag is in progress, and 2 means a finished
        /// selection. Only state 2 enables the selected-data button.
        /// </summary>
        private int idmon_muf;

        /// <summary>
        /// Set to 1 after a .pe8 file has been loaded, so montOK_Click adds 16 to the result flag.
        /// </summary>
        private int idmon_mord;

        /// <summary>
        /// Set to 1 when the circle checkbox becomes checked, so the next montagtexB2 TextChanged
        /// skips applying its value; that handler clears it again.
        /// </summary>
        private int idmon_chkc;
        /// <summary>
        /// Cell boxes indexed [column, row] from 1. Index 0 in each dimension is never filled,
        /// hence the sizes 15 and 17.
        /// </summary>
        private TextBox[,] textb = new TextBox[15, 17];

        /// <summary>
        /// iifg selects the source of the starting values: 0 tries the main-window defaults first,
        /// and any other value goes straight to the registry.
        /// </summary>
        public DispMontag(LT_8N1Parent mainWin, int iifg)
        {
			int i_indf;
			
            // Keep the event handlers inert until every starting value has been applied;
            // SetdmontaInt changes the checkbox, which would otherwise trigger a redraw.
            idmon_inif = 0;
            idmon_chkc = 0;
            InitializeComponent();
            mainWind = mainWin;

            sdmon_Disp = "";

            // Must run after InitializeComponent, because it copies the designer's boxes into
            // textb, and before anything that walks the grid.
            MONTTextBIniSet();

            // Defaults are used only when the main window's MaidispReadDef(12) returns 0. The
            // LawnGreen button colour marks that defaults are in effect, and dismondefbut_Click
            // resets the colour.
            if (iifg == 0 && mainWind.MaidispReadDef(12) == 0)
            {
                dismondefbut.BackColor = Color.LawnGreen;
				
				i_indf=mainWind.main_GetDefint(0);
                SetdmontaInt(0, i_indf);
				
				i_indf=mainWind.main_GetDefint(1);
                SetdmontaInt(1, i_indf);
				
                sdmon_Disp = mainWind.main_Getdefstr(0);
            }
            else
            {
                dismondefbut.BackColor = SystemColors.Control;

                // Registry path: the list string plus the two packed integers, each falling back
                // to 0. A 0 value unpacks to a 1x1 grid with no selection.
                sdmon_Disp = RegistryCon.GetRegData("DisMtL8N", "MontList");

				i_indf=RegistryCon.GetRegData("DisMtL8N", "DisXYSel", 0);
                SetdmontaInt(0, i_indf);
				
				i_indf=RegistryCon.GetRegData("DisMtL8N", "DisDragE", 0);
                SetdmontaInt(1, i_indf);
            }

            // Handlers go live only now. The first redraw keeps the loaded drag state, so a stored
            // selection (state 2) stays highlighted.
            idmon_inif = 1;
            dismonSetAl(idmon_muf);
            idmon_mord = 0;
        }

        /// <summary>
        /// Clamps the grid size into the box ranges and shows it in the two size boxes. Because the
        /// text then equals the stored value, the TextChanged handlers make no further change.
        /// </summary>
        private void MONTDispISet()
        {
            if (idmon_XSel < 1 || idmon_XSel > 14)
            {
                idmon_XSel = 1;
            }

            montagtexB1.Text = idmon_XSel.ToString();

            if (idmon_YSel < 1 || idmon_YSel > 16)
            {
                idmon_YSel = 1;
            }

            montagtexB2.Text = idmon_YSel.ToString();


            // With the circle option the grid is square: rows are forced to equal columns and the
            // row box becomes read-only.
            if (montagechek1.Checked == true)
            {
                montagtexB2.Text = montagtexB1.Text;
                idmon_YSel = idmon_XSel;
                montagtexB2.ReadOnly = true;
            }
            else
            {
                montagtexB2.ReadOnly = false;
            }
        }

        /// <summary>
        /// A cell is editable only when texchorst says so, that is, when it lies inside the active
        /// grid and RegGetGruSeach does not exclude it.
        /// </summary>
        private void MONTDispRSet()
        {
            for (int iy = 1; iy <= 16; iy++)
            {
                for (int ix = 1; ix <= 14; ix++)
                {
                    textb[ix, iy].ReadOnly = texchorst(ix, iy);
                }
            }
        }

        /// <summary>
        /// Records idmon_muf and recolours every cell. Excluded cells and cells outside the grid
        /// are Control grey, editable cells are Window, and editable cells inside the dragged
        /// rectangle are HotPink when idfg is above 0.
        /// </summary>
        private void MONTDispCSet(int idfg)
        {
            idmon_muf = idfg;

            if (idmon_muf == 2)
            {
                dismonbut3.Enabled = true;
            }
            else
            {
                dismonbut3.Enabled = false;
            }

            for (int iy = 1; iy <= 16; iy++)
            {
                for (int ix = 1; ix <= 14; ix++)
                {
                    textb[ix, iy].BackColor = texchand(ix, iy, idfg);
                }
            }

        }

        /// <summary>
        /// Fills the cell texts from sdmon_Disp, taking list entries in row-major order through
        /// texchstr.
        /// </summary>
        private void MONTDispSSt()
        {
            sdmon_Temp = sdmon_Disp;

            String sz = sdmon_Temp;
            char[] sw = new char[1];
            sw[0] = ',';

            string[] s;
            s = sz.Split(sw);


            // Example: "1,2,3,4," splits into five entries, the last one empty, so idmon_ddn is 5.
            idmon_ddn = s.Length;

            idmon_cou = 0;
            idmon_efg = 1;

            for (int iy = 1; iy <= 16; iy++)
            {
                for (int ix = 1; ix <= 14; ix++)
                {
                    // s[idmon_cou] is read before texchstr advances the counter. texchstr only
                    // increments it while idmon_cou + 1 < idmon_ddn, so the index stays within s.
                    textb[ix, iy].Text = texchstr(ix, iy, s[idmon_cou]);
                }
            }

        }

        /// <summary>
        /// Rebuilds sdmon_Disp from the cell texts. With iafg 1 it covers the whole active grid.
        /// With iafg 0 it covers only the current dragged rectangle, and only when idmon_muf is 2.
        /// </summary>
        private void MONTDispSRd(int iafg)
        {
            sdmon_Temp = "";

            int imuf = idmon_muf;
            int imux = idmon_musx;
            int imuy = idmon_musy;
            int imoux = idmon_moux;
            int imouy = idmon_mouy;

            // A full read pretends that the whole grid, from (1,1) to (XSel,YSel), is a finished
            // selection, so texchtext emits every cell.
            if (iafg == 1)
            {
                idmon_muf = 2;
                idmon_musx = 1;
                idmon_musy = 1;
                idmon_moux = idmon_XSel;
                idmon_mouy = idmon_YSel;
                // After a full read the drag state is restored as 0, not its earlier value. The
                // corners are kept, but the selection and the selected-data button are cleared.
                imuf = 0;
            }

            for (int iy = 1; iy <= 16; iy++)
            {
                for (int ix = 1; ix <= 14; ix++)
                {
                    texchtext(ix, iy, textb[ix, iy].Text, iafg);
                }
            }

            idmon_musx = imux;
            idmon_musy = imuy;
            idmon_moux = imoux;
            idmon_mouy = imouy;

            // The temporary full-grid rectangle is undone above; the button state is re-synced to
            // whichever idmon_muf remains.
            idmon_muf = imuf;

            if (idmon_muf == 2)
            {
                dismonbut3.Enabled = true;
            }
            else
            {
                dismonbut3.Enabled = false;
            }

            sdmon_Disp = sdmon_Temp;
        }

        /// <summary>
        /// Only index 0 is stored; null becomes "". The grid is not redrawn until dismonSetAl runs.
        /// </summary>
        public void SetdmontaStr(int indx, String stda)
        {
            if (stda == null) { stda = ""; }
            if (indx == 0) { sdmon_Disp = stda; }
        }

        /// <summary>
        /// Unpacks a settings integer. Index 0 holds columns, rows, drag state and the circle flag.
        /// Index 1 holds the four drag corners, 7 bits each.
        /// </summary>
        public void SetdmontaInt(int indx, int idat)
        {
            if (indx == 0)
            {
                int ibf;
                
                // Bits 0-7 hold the columns and bits 8-15 the rows; values outside 1..14 or 1..16
                // fall back to 1.
                int ida = idat & 0xff;

                if (ida < 1 || ida > 14)
                {
                    ida = 1;
                }

                idmon_XSel = ida;

                ida = (idat & 0xff00) >> 8;

                if (ida < 1 || ida > 16)
                {
                    ida = 1;
                }

                idmon_YSel = ida;

                // Bits 16-19 hold the drag state; any value above 2 is treated as 0.
                ibf = (idat & 0xf0000) >> 16;
                idmon_muf = ibf > 2 ? 0 : ibf;

                if (idmon_muf == 2)
                {
                    dismonbut3.Enabled = true;
                }
                else
                {
                    dismonbut3.Enabled = false;
                }

                montagechek1.Checked = false;
                
                // Bit 20 is the circle checkbox. Example: 0x120705 gives 5 columns, 7 rows, drag
                // state 2 and checked.
                if((idat&0x100000)!=0)
                {
                    montagechek1.Checked=true;
                }
            }

            // Byte lanes, each masked to 7 bits: start column, end column, start row, end row. For
            // example, 0x05030201 gives start (1,3) and end (2,5).
            if (indx == 1)
            {
                idmon_musx = idat & (int)0x7f;
                idmon_moux = (idat & 0x7f00) >> 8;

                idmon_musy = (idat & 0x7f0000) >> 16;
                idmon_mouy = (idat & 0x7f000000) >> 24;
            }
        }

        /// <summary>
        /// Index 0 returns the full list and index 1 the selection-only list; any other index
        /// returns "".
        /// </summary>
        public String GetdmontaStr(int indx)
        {
            if (indx == 0)
            {
                return sdmon_Disp;
            }
            else if (indx == 1)
            {
                return sdmon_DrgE;
            }

            return "";
        }

        /// <summary>
        /// Index -1 returns the dialog result flag; 0 and 1 repack the values in the layout
        /// SetdmontaInt reads, and any other index returns 0.
        /// </summary>
        public int GetdmontaInt(int indx)
        {
            if (indx == -1)
            {
                return idmon_nflg;
            }
            else
            {
                int iwk = 0;

                // Example: 5 columns, 7 rows, state 2 and checked give 5 + 0x700 + 0x20000 +
                // 0x100000 = 0x120705.
                if (indx == 0)
                {
                    iwk = idmon_XSel;
                    iwk += (idmon_YSel << 8);
                    iwk += (idmon_muf << 16);

                    if (montagechek1.Checked == true)
                    {
                        iwk += 0x100000;
                    }

                    return iwk;
                }

                if (indx == 1)
                {
                    iwk = idmon_musx;
                    iwk += (idmon_moux << 8);
                    iwk += (idmon_musy << 16);
                    iwk += (idmon_mouy << 24);

                    return iwk;
                }

            }
            return 0;
        }

        /// <summary>
        /// This consumes the comma list in order and is called once per cell, row by row. Cells
        /// that cannot take input get "". Only those inside the active grid use an entry.
        /// </summary>
        private string texchstr(int xs, int ys, string std)
        {
            if (idmon_efg == 1 && idmon_cou < idmon_ddn)
            {
                // Reaching the last split entry stops consumption, and that entry becomes this
                // cell's text. Lists built by texchtext end in a comma, so it is "". Example: 2x2,
                // "1,2,3,4," fills (1,1)=1, (2,1)=2, (1,2)=3, (2,2)=4.
                if (idmon_cou + 1 >= idmon_ddn)
                {
                    idmon_efg = 0;
                }
                else if (texchorst(xs, ys) == true)
                {
                    // Read-only cells show nothing. An excluded cell inside the grid still uses up
                    // its entry, which keeps later cells aligned with the list that texchtext
                    // writes.
                    std = "";

                    if (idmon_XSel >= xs && idmon_YSel >= ys)
                    {
                        idmon_cou++;
                    }
                }
                else
                {

                    idmon_cou++;
                }

                return std;
            }

            return "";
        }

        /// <summary>
        /// Returns true (read-only) for cells outside the active grid and for cells that
        /// RegGetGruSeach excludes.
        /// </summary>
        private bool texchorst(int xs, int ys)
        {
            if (idmon_XSel >= xs && idmon_YSel >= ys)
            {
                if (getseach(xs, ys) == false)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// idfg is the drag state; any non-zero state highlights editable cells inside the
        /// musx..moux, musy..mouy rectangle.
        /// </summary>
        private System.Drawing.Color texchand(int xs, int ys, int idfg)
        {
            if (idmon_XSel >= xs && idmon_YSel >= ys)
            {
                if (getseach(xs, ys) == false)
                {
                    if (idfg > 0 && xs >= idmon_musx && xs <= idmon_moux &&
                        ys >= idmon_musy && ys <= idmon_mouy)
                    {
                        return System.Drawing.Color.HotPink;
                    }
                    else
                    {
                        return System.Drawing.SystemColors.Window;
                    }
                }
            }

            return System.Drawing.SystemColors.Control;
        }

        /// <summary>
        /// Asks RegistryCon whether a cell is excluded for this grid size and outline shape; true
        /// means the cell is not an input cell.
        /// </summary>
        private bool getseach(int xs, int ys)
        {
            return RegistryCon.RegGetGruSeach(xs, ys, idmon_XSel, idmon_YSel, montagechek1.Checked);
        }


        /// <summary>
        /// Appends one comma-terminated entry for a cell inside the active grid, according to the
        /// rectangle and iafg; cells outside the grid add nothing.
        /// </summary>
        private void texchtext(int xs, int ys, string std, int iafg)
        {
            if (idmon_XSel >= xs && idmon_YSel >= ys)
            {
                // Inside a finished selection, excluded cells write an empty entry. Editable cells
                // write their text when iafg is 0 or more, which keeps positions aligned for
                // texchstr.
                if (idmon_muf == 2 && xs >= idmon_musx && xs <= idmon_moux &&
                    ys >= idmon_musy && ys <= idmon_mouy)
                {
                    if (getseach(xs, ys) == false)
                    {
                        if (iafg >= 0)
                        {
                            sdmon_Temp += std + ",";
                        }
                    }
                    else
                    {
                        // An excluded cell always gives an empty entry, even when iafg is
                        // negative.
                        sdmon_Temp += ",";
                    }
                }
                else if (iafg < 0)
                {
                    // Cells outside the selection contribute only for a negative iafg; the callers
                    // here pass 0 or 1, so they are skipped.
                    sdmon_Temp += std + ",";
                }
            }
        }

        /// <summary>
        /// iret 1 stores all data and 0 stores the selection as well. The result is left in
        /// idmon_nflg, and the registry is updated on success.
        /// </summary>
        private void montOK_Click(int iret)
        {
            // Stays -1 if validation fails or an exception is caught, because the buttons'
            // DialogResult closes the form either way.
            idmon_nflg = -1;

            try
            {
                if (idmon_XSel < 2 || idmon_XSel > 14)
                {
                    MessageBox.Show("列数(横方向)は２～１４にして下さい。");
                    return;
                }

                if (idmon_YSel < 2 || idmon_YSel > 16)
                {
                    MessageBox.Show("行数(縦方向)は２～１６にして下さい。");
                    return;
                }

                // The packed integers are saved before the grid is read. They keep the drag state
                // that MONTDispSRd(1) later resets to 0.
                RegistryCon.SetRegData("DisMtL8N", "DisXYSel", GetdmontaInt(0));
                RegistryCon.SetRegData("DisMtL8N", "DisDragE", GetdmontaInt(1));

                // The selection read must come first: the full read that follows resets the drag
                // state, and it overwrites sdmon_Disp, which is why the selection is copied to
                // sdmon_DrgE.
                if (iret == 0)
                {
                    MONTDispSRd(0);
                    sdmon_DrgE = sdmon_Disp;
                }

                // Always rebuild the full list, so sdmon_Disp and the MontList registry value
                // reflect every grid cell whichever button was used.
                MONTDispSRd(1);

                RegistryCon.SetRegData("DisMtL8N", "MontList", sdmon_Disp);

                idmon_nflg = iret;

                // Example: "all data" after loading a file gives 1 + 16 = 17, and "selected data"
                // gives 16.
                if (idmon_mord == 1)
                {
                    idmon_nflg += 16;

                    return;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show("指定した値が正しくありません。" + ex.Message);
            }

            return;
        }

        /// <summary>
        /// The 全データ (all data) button.
        /// </summary>
        private void montagbutOK_Click(object sender, EventArgs e)
        {
            montOK_Click(1);
        }

        /// <summary>
        /// The 選択データ (selected data) button, enabled only when idmon_muf is 2.
        /// </summary>
        private void dismonbut3_Click(object sender, EventArgs e)
        {
            montOK_Click(0);
        }

        /// <summary>
        /// Loads a .pe8 file. The default name and folder come from the PosiFL8N registry values,
        /// falling back to "tempdata" and the main window's memo directory.
        /// </summary>
        private void dismonmenI04_Click(object sender, EventArgs e)
        {
            try
            {
                int ipo;
                string stfln;
                string stdrc;

                int iflg = 0;

                // The stored name loses its extension before ".pe8" is appended; a dot at position
                // 0 is left in place.
                stfln = RegistryCon.GetRegData("PosiFL8N", "SavFiNam");

                if (stfln.Length < 1)
                {
                    stfln = "tempdata";
                }
                else
                {
                    ipo = stfln.LastIndexOf('.');

                    if (ipo > 0)
                    {
                        stfln = stfln.Remove(ipo, stfln.Length - ipo);
                    }
                }

                stdrc = RegistryCon.GetRegData("PosiFL8N", "SavDiret");

                if (stdrc.Length < 1)
                {
                    stdrc = mainWind.main_GetMemoDire();
                }

                OpenFileDialog opnFileDlg = new OpenFileDialog();

                opnFileDlg.InitialDirectory = stdrc;

                opnFileDlg.Filter =
                    "Position files (*.pe8)|*.pe8|" +
                            "All files (*.*)|*.*";

                opnFileDlg.FileName = stfln + ".pe8";

                if (opnFileDlg.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileStream fst = new System.IO.FileStream(opnFileDlg.FileName,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read);

                    System.IO.BinaryReader bsr = new System.IO.BinaryReader(fst);

                    // Files shorter than 4 bytes are ignored. Otherwise the layout is two Int32
                    // values followed by a length-prefixed string, as written by BinaryWriter in
                    // dismonmenI05_Click.
                    if (fst.Length >= 4)
                    {
                        fst.Seek(0, System.IO.SeekOrigin.Begin);

                        try
                        {
                            // Each integer is applied as soon as it is read. A read failure
                            // part-way leaves the earlier values in place, and the empty catch
                            // ignores it.
                            SetdmontaInt(0, bsr.ReadInt32());
                            SetdmontaInt(1, bsr.ReadInt32());

                            sdmon_Disp = bsr.ReadString();
                        }
                        catch { }

                        // A list under 4 characters is treated as no data: sdmon_Disp is cleared
                        // and the grid is not redrawn, although the integers already read have
                        // been applied.
                        if (sdmon_Disp == null || sdmon_Disp.Length < 4)
                        {
                            sdmon_Disp = "";
                        }
                        else
                        {
                            iflg = 1;
                        }


                    }

                    bsr.Close();
                    fst.Close();

                    // Only an accepted list redraws the grid, with the drag state 0, and remembers
                    // the file's name and folder in the registry.
                    if (iflg == 1)
                    {
                        dismonSetAl(0);

                        // Splits the chosen path at its last directory separator: the part after
                        // it is stored as the name and the part before it as the folder.
                        ipo = opnFileDlg.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                        stfln = opnFileDlg.FileName.Remove(0, ipo + 1);
                        RegistryCon.SetRegData("PosiFL8N", "SavFiNam", stfln);

                        stdrc = opnFileDlg.FileName.Remove(ipo, opnFileDlg.FileName.Length - ipo);
                        RegistryCon.SetRegData("PosiFL8N", "SavDiret", stdrc);

                        // Marks that a file was loaded, so montOK_Click adds 16 to the result
                        // flag.
                        idmon_mord = 1;
                    }
                }

                opnFileDlg.Dispose();
            }
            catch (Exception exc)
            {
                MessageBox.Show("Error5001: " + exc.Message);
            }
        }

        /// <summary>
        /// Saves the current grid settings and list to a .pe8 file, using the same name and folder
        /// defaults as the load menu.
        /// </summary>
        private void dismonmenI05_Click(object sender, EventArgs e)
        {
            try
            {
                int ipo;
                string stfln;
                string stdrc;

                stfln = RegistryCon.GetRegData("PosiFL8N", "SavFiNam");

                if (stfln.Length < 1)
                {
                    stfln = "tempdata";
                }
                else
                {
                    ipo = stfln.LastIndexOf('.');

                    if (ipo > 0)
                    {
                        stfln = stfln.Remove(ipo, stfln.Length - ipo);
                    }
                }


                stdrc = RegistryCon.GetRegData("PosiFL8N", "SavDiret");

                if (stdrc.Length < 1)
                {
                    stdrc = mainWind.main_GetMemoDire();
                }

                SaveFileDialog svFileDlg = new SaveFileDialog();

                svFileDlg.InitialDirectory = stdrc;

                svFileDlg.Filter =
                    "Position files (*.pe8)|*.pe8|" +
                            "All files (*.*)|*.*";

                svFileDlg.FileName = stfln + ".pe8";

                if (svFileDlg.ShowDialog() == DialogResult.OK)
                {
                    // Reads the whole grid into sdmon_Disp before writing. As a side effect this
                    // clears the drag selection state.
                    MONTDispSRd(1);

                    // Opening with Create truncates any existing file. The stream is then reopened
                    // to write the data from the start.
                    System.IO.FileStream cfst = new System.IO.FileStream(svFileDlg.FileName,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write);

                    cfst.Close();

                    System.IO.FileStream fst = new System.IO.FileStream(svFileDlg.FileName,
                    System.IO.FileMode.Open, System.IO.FileAccess.Write);

                    System.IO.BinaryWriter bsw = new System.IO.BinaryWriter(fst);

                    fst.Seek(0, System.IO.SeekOrigin.Begin);

                    // Layout: settings integer, drag-corner integer, then the list as a
                    // length-prefixed string. dismonmenI04_Click reads it back in the same order.
                    bsw.Write(GetdmontaInt(0));
                    bsw.Write(GetdmontaInt(1));

                    bsw.Write(sdmon_Disp);

                    bsw.Close();
                    fst.Close();

                    ipo = svFileDlg.FileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);

                    stfln = svFileDlg.FileName.Remove(0, ipo + 1);
                    RegistryCon.SetRegData("PosiFL8N", "SavFiNam", stfln);

                    stdrc = svFileDlg.FileName.Remove(ipo, svFileDlg.FileName.Length - ipo);
                    RegistryCon.SetRegData("PosiFL8N", "SavDiret", stdrc);
                }

                svFileDlg.Dispose();

                // These registry writes run even when the save dialog was cancelled. In that case
                // sdmon_Disp holds whatever was last read, because the grid was not re-read.
                RegistryCon.SetRegData("DisMtL8N", "DisXYSel", GetdmontaInt(0));
                RegistryCon.SetRegData("DisMtL8N", "DisDragE", GetdmontaInt(1));
                RegistryCon.SetRegData("DisMtL8N", "MontList", sdmon_Disp);

            }
            catch (Exception exc)
            {
                MessageBox.Show("Error5002: " + exc.Message);
            }
        }

        /// <summary>
        /// Yes stores the current grid as the main window's defaults; No deletes the stored
        /// defaults; Cancel does nothing.
        /// </summary>
        private void dismondefbut_Click(object sender, EventArgs e)
        {
            DialogResult dresd;
            dresd = MessageBox.Show("デフォルトの条件を記録しますか？", "", MessageBoxButtons.YesNoCancel);

            // Yes and No both delete the default file first, ignoring errors. For No, the button
            // returns to the normal colour.
            if (dresd == DialogResult.No || dresd == DialogResult.Yes)
            {
                try
                {
                    System.IO.File.Delete(mainWind.MaiGetFilDef(12));

                    if (dresd == DialogResult.No)
                    {
                        dismondefbut.BackColor = SystemColors.Control;
                    }
                }
                catch { }
            }

            // Pushes the full grid and both packed integers into the main window's default slots,
            // writes default set 12, and marks the button LawnGreen.
            if (dresd == DialogResult.Yes)
            {
                MONTDispSRd(1);

                mainWind.main_SetDefint(0, GetdmontaInt(0));
                mainWind.main_SetDefint(1, GetdmontaInt(1));

                mainWind.main_Setdefstr(0, sdmon_Disp);
                mainWind.MaidispWritDef(12);

                dismondefbut.BackColor = Color.LawnGreen;
            }

            return;
        }

        /// <summary>
        /// A typed column count is applied at once, only if it parses and lies in 2..14. The redraw
        /// uses state 0, which drops any selection.
        /// </summary>
        private void montagtexB1_TextChanged(object sender, EventArgs e)
        {
            if (idmon_inif == 1)
            {
                try
                {
                    int ival = Convert.ToInt32(montagtexB1.Text);

                    // Out-of-range or unparsable text leaves idmon_XSel unchanged; Convert.ToInt32
                    // throws on such text and the empty catch ignores it.
                    if (ival != idmon_XSel && ival >= 2 && ival <= 14)
                    {
                        idmon_XSel = ival;
                        dismonSetAl(0);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// On leaving the box, a parsable but out-of-range value is reported and replaced by the
        /// current column count.
        /// </summary>
        private void montagtexB1_Validated(object sender, EventArgs e)
        {
            if (idmon_inif == 1)
            {
                try
                {
                    int ival = Convert.ToInt32(montagtexB1.Text);

                    if (ival < 2 || ival > 14)
                    {
                        MessageBox.Show("列数(横方向)は２～１４にして下さい。");
                        montagtexB1.Text = idmon_XSel.ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as the column box, with the range 2..16. The idmon_chkc guard lets one text change
        /// pass without being applied after the circle option is turned on.
        /// </summary>
        private void montagtexB2_TextChanged(object sender, EventArgs e)
        {
            if (idmon_inif == 1 && idmon_chkc == 0)
            {
                try
                {
                    int ival = Convert.ToInt32(montagtexB2.Text);

                    if (ival != idmon_YSel && ival >= 2 && ival <= 16)
                    {
                        idmon_YSel = ival;
                        dismonSetAl(0);
                    }
                }
                catch
                {

                }
            }

            // The guard is cleared on every text change, so it suppresses at most one.
            idmon_chkc = 0;
        }

        private void montagtexB2_Validated(object sender, EventArgs e)
        {
            if (idmon_inif == 1)
            {
                try
                {
                    int ival = Convert.ToInt32(montagtexB2.Text);

                    if (ival < 2 || ival > 16)
                    {
                        MessageBox.Show("行数(縦方向)は２～１６にして下さい。");
                        montagtexB2.Text = idmon_YSel.ToString();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Toggling the circle outline changes which cells RegGetGruSeach excludes. The full redraw
        /// clears the selection, and MONTDispISet squares the grid when the box is checked.
        /// </summary>
        private void montagechek1_CheckedChanged(object sender, EventArgs e)
        {
            if (idmon_inif == 1)
            {
                if (montagechek1.Checked == true)
                {
                    idmon_chkc = 1;
                }

                dismonSetAl(0);
            }
        }

        /// <summary>
        /// Converts a client x coordinate to a column number. With ifg 1 it is reduced by one and
        /// kept no lower than the drag start column.
        /// </summary>
        private int DispMGetXcal(int ix, int ifg)
        {
            int ibx;

            // Integer division. Example: x = 17, the left edge of column 1, gives 72 / 36 = 2, or
            // 1 with ifg 1.
            ibx = (ix + 55) / 36;
            if (ifg == 1)
            {
                ibx--;
                if (ibx < idmon_musx)
                {
                    ibx = idmon_musx;
                }
            }

            return ibx;
        }

        /// <summary>
        /// Converts a client y coordinate to a row number, in the same way as DispMGetXcal.
        /// </summary>
        private int DispMGetYcal(int iy, int ifg)
        {
            int iby;

            // Example: y = 84, the top of row 2, gives 75 / 25 = 3, or 2 with ifg 1 if that is not
            // below idmon_musy.
            iby = (iy - 9) / 25;
            if (ifg == 1)
            {
                iby--;
                if (iby < idmon_musy)
                {
                    iby = idmon_musy;
                }
            }

            return iby;
        }

        /// <summary>
        /// Any press clears the previous selection. A left press that maps inside the active grid
        /// starts a drag, with idmon_muf set to 1.
        /// </summary>
        private void DispMontag_MouseDown(object sender, MouseEventArgs e)
        {
            idmon_muf = 0;
            dismonbut3.Enabled = false;

            // Only presses on the form's own surface arrive here, such as the gaps between the
            // boxes, because each box receives its own mouse events.
            if (e.Button == MouseButtons.Left)
            {
                idmon_musx = DispMGetXcal(e.X, 0);
                idmon_musy = DispMGetYcal(e.Y, 0);

                if (idmon_musx >= 1 && idmon_musx <= idmon_XSel)
                {
                    if (idmon_musy >= 1 && idmon_musy <= idmon_YSel)
                    {
                        idmon_muf = 1;
                        Cursor.Current = Cursors.PanSE;
                    }
                }
            }
        }

        /// <summary>
        /// While the left button is held, the end corner follows the pointer and the grid is
        /// recoloured. The highlight appears only if mouse-down started a drag.
        /// </summary>
        private void DispMontag_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                idmon_moux = DispMGetXcal(e.X, 1);
                idmon_mouy = DispMGetYcal(e.Y, 1);

                MONTDispCSet(idmon_muf);
            }
            else
            {
                // If the pointer moves without the button while a drag is still marked as in
                // progress, the highlight is removed, but idmon_muf stays 1.
                if (idmon_muf == 1)
                {
                    MONTDispCSet(0);
                }
            }
        }

        /// <summary>
        /// Finishes a drag. Only a rectangle whose end is not left of or above its start becomes a
        /// selection, with state 2.
        /// </summary>
        private void DispMontag_MouseUp(object sender, MouseEventArgs e)
        {
            if (idmon_muf == 1)
            {
                Cursor.Current = Cursors.Arrow;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (idmon_muf == 1)
                {
                    idmon_moux = DispMGetXcal(e.X, 1);
                    idmon_mouy = DispMGetYcal(e.Y, 1);

                    // A backwards drag leaves idmon_muf at 1 and the button disabled; the next
                    // plain mouse move clears the highlight.
                    if (idmon_moux >= idmon_musx)
                    {
                        if (idmon_mouy >= idmon_musy)
                        {
                            // The end corner is clamped to the active grid; the start corner was
                            // already checked on mouse-down.
                            idmon_moux = idmon_moux > idmon_XSel ? idmon_XSel : idmon_moux;
                            idmon_mouy = idmon_mouy > idmon_YSel ? idmon_YSel : idmon_mouy;

                            idmon_muf = 2;
                            dismonbut3.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Full redraw. MONTDispISet must run first, because the read-only pass, the colour pass
        /// and the text pass all use the clamped XSel and YSel. The texts are filled last from
        /// sdmon_Disp.
        /// </summary>
        private void dismonSetAl(int imuf)
        {
            MONTDispISet();
            MONTDispRSet();
            MONTDispCSet(imuf);
            MONTDispSSt();
        }

        /// <summary>
        /// Maps the designer's boxes to textb in row-major order: box n sits at column ((n-1) % 14)
        /// + 1 and row ((n-1) / 14) + 1. For example, box 29 is at (1,3).
        /// </summary>
        private void MONTTextBIniSet()
        {
            textb[1, 1] = montextBox1;
            textb[2, 1] = montextBox2;
            textb[3, 1] = montextBox3;
            textb[4, 1] = montextBox4;
            textb[5, 1] = montextBox5;
            textb[6, 1] = montextBox6;
            textb[7, 1] = montextBox7;
            textb[8, 1] = montextBox8;
            textb[9, 1] = montextBox9;
            textb[10, 1] = montextBox10;
            textb[11, 1] = montextBox11;
            textb[12, 1] = montextBox12;
            textb[13, 1] = montextBox13;
            textb[14, 1] = montextBox14;
            textb[1, 2] = montextBox15;
            textb[2, 2] = montextBox16;
            textb[3, 2] = montextBox17;
            textb[4, 2] = montextBox18;
            textb[5, 2] = montextBox19;
            textb[6, 2] = montextBox20;
            textb[7, 2] = montextBox21;
            textb[8, 2] = montextBox22;
            textb[9, 2] = montextBox23;
            textb[10, 2] = montextBox24;
            textb[11, 2] = montextBox25;
            textb[12, 2] = montextBox26;
            textb[13, 2] = montextBox27;
            textb[14, 2] = montextBox28;
            textb[1, 3] = montextBox29;
            textb[2, 3] = montextBox30;
            textb[3, 3] = montextBox31;
            textb[4, 3] = montextBox32;
            textb[5, 3] = montextBox33;
            textb[6, 3] = montextBox34;
            textb[7, 3] = montextBox35;
            textb[8, 3] = montextBox36;
            textb[9, 3] = montextBox37;
            textb[10, 3] = montextBox38;
            textb[11, 3] = montextBox39;
            textb[12, 3] = montextBox40;
            textb[13, 3] = montextBox41;
            textb[14, 3] = montextBox42;
            textb[1, 4] = montextBox43;
            textb[2, 4] = montextBox44;
            textb[3, 4] = montextBox45;
            textb[4, 4] = montextBox46;
            textb[5, 4] = montextBox47;
            textb[6, 4] = montextBox48;
            textb[7, 4] = montextBox49;
            textb[8, 4] = montextBox50;
            textb[9, 4] = montextBox51;
            textb[10, 4] = montextBox52;
            textb[11, 4] = montextBox53;
            textb[12, 4] = montextBox54;
            textb[13, 4] = montextBox55;
            textb[14, 4] = montextBox56;
            textb[1, 5] = montextBox57;
            textb[2, 5] = montextBox58;
            textb[3, 5] = montextBox59;
            textb[4, 5] = montextBox60;
            textb[5, 5] = montextBox61;
            textb[6, 5] = montextBox62;
            textb[7, 5] = montextBox63;
            textb[8, 5] = montextBox64;
            textb[9, 5] = montextBox65;
            textb[10, 5] = montextBox66;
            textb[11, 5] = montextBox67;
            textb[12, 5] = montextBox68;
            textb[13, 5] = montextBox69;
            textb[14, 5] = montextBox70;
            textb[1, 6] = montextBox71;
            textb[2, 6] = montextBox72;
            textb[3, 6] = montextBox73;
            textb[4, 6] = montextBox74;
            textb[5, 6] = montextBox75;
            textb[6, 6] = montextBox76;
            textb[7, 6] = montextBox77;
            textb[8, 6] = montextBox78;
            textb[9, 6] = montextBox79;
            textb[10, 6] = montextBox80;
            textb[11, 6] = montextBox81;
            textb[12, 6] = montextBox82;
            textb[13, 6] = montextBox83;
            textb[14, 6] = montextBox84;
            textb[1, 7] = montextBox85;
            textb[2, 7] = montextBox86;
            textb[3, 7] = montextBox87;
            textb[4, 7] = montextBox88;
            textb[5, 7] = montextBox89;
            textb[6, 7] = montextBox90;
            textb[7, 7] = montextBox91;
            textb[8, 7] = montextBox92;
            textb[9, 7] = montextBox93;
            textb[10, 7] = montextBox94;
            textb[11, 7] = montextBox95;
            textb[12, 7] = montextBox96;
            textb[13, 7] = montextBox97;
            textb[14, 7] = montextBox98;
            textb[1, 8] = montextBox99;
            textb[2, 8] = montextBox100;
            textb[3, 8] = montextBox101;
            textb[4, 8] = montextBox102;
            textb[5, 8] = montextBox103;
            textb[6, 8] = montextBox104;
            textb[7, 8] = montextBox105;
            textb[8, 8] = montextBox106;
            textb[9, 8] = montextBox107;
            textb[10, 8] = montextBox108;
            textb[11, 8] = montextBox109;
            textb[12, 8] = montextBox110;
            textb[13, 8] = montextBox111;
            textb[14, 8] = montextBox112;
            textb[1, 9] = montextBox113;
            textb[2, 9] = montextBox114;
            textb[3, 9] = montextBox115;
            textb[4, 9] = montextBox116;
            textb[5, 9] = montextBox117;
            textb[6, 9] = montextBox118;
            textb[7, 9] = montextBox119;
            textb[8, 9] = montextBox120;
            textb[9, 9] = montextBox121;
            textb[10, 9] = montextBox122;
            textb[11, 9] = montextBox123;
            textb[12, 9] = montextBox124;
            textb[13, 9] = montextBox125;
            textb[14, 9] = montextBox126;
            textb[1, 10] = montextBox127;
            textb[2, 10] = montextBox128;
            textb[3, 10] = montextBox129;
            textb[4, 10] = montextBox130;
            textb[5, 10] = montextBox131;
            textb[6, 10] = montextBox132;
            textb[7, 10] = montextBox133;
            textb[8, 10] = montextBox134;
            textb[9, 10] = montextBox135;
            textb[10, 10] = montextBox136;
            textb[11, 10] = montextBox137;
            textb[12, 10] = montextBox138;
            textb[13, 10] = montextBox139;
            textb[14, 10] = montextBox140;
            textb[1, 11] = montextBox141;
            textb[2, 11] = montextBox142;
            textb[3, 11] = montextBox143;
            textb[4, 11] = montextBox144;
            textb[5, 11] = montextBox145;
            textb[6, 11] = montextBox146;
            textb[7, 11] = montextBox147;
            textb[8, 11] = montextBox148;
            textb[9, 11] = montextBox149;
            textb[10, 11] = montextBox150;
            textb[11, 11] = montextBox151;
            textb[12, 11] = montextBox152;
            textb[13, 11] = montextBox153;
            textb[14, 11] = montextBox154;
            textb[1, 12] = montextBox155;
            textb[2, 12] = montextBox156;
            textb[3, 12] = montextBox157;
            textb[4, 12] = montextBox158;
            textb[5, 12] = montextBox159;
            textb[6, 12] = montextBox160;
            textb[7, 12] = montextBox161;
            textb[8, 12] = montextBox162;
            textb[9, 12] = montextBox163;
            textb[10, 12] = montextBox164;
            textb[11, 12] = montextBox165;
            textb[12, 12] = montextBox166;
            textb[13, 12] = montextBox167;
            textb[14, 12] = montextBox168;
            textb[1, 13] = montextBox169;
            textb[2, 13] = montextBox170;
            textb[3, 13] = montextBox171;
            textb[4, 13] = montextBox172;
            textb[5, 13] = montextBox173;
            textb[6, 13] = montextBox174;
            textb[7, 13] = montextBox175;
            textb[8, 13] = montextBox176;
            textb[9, 13] = montextBox177;
            textb[10, 13] = montextBox178;
            textb[11, 13] = montextBox179;
            textb[12, 13] = montextBox180;
            textb[13, 13] = montextBox181;
            textb[14, 13] = montextBox182;
            textb[1, 14] = montextBox183;
            textb[2, 14] = montextBox184;
            textb[3, 14] = montextBox185;
            textb[4, 14] = montextBox186;
            textb[5, 14] = montextBox187;
            textb[6, 14] = montextBox188;
            textb[7, 14] = montextBox189;
            textb[8, 14] = montextBox190;
            textb[9, 14] = montextBox191;
            textb[10, 14] = montextBox192;
            textb[11, 14] = montextBox193;
            textb[12, 14] = montextBox194;
            textb[13, 14] = montextBox195;
            textb[14, 14] = montextBox196;
            textb[1, 15] = montextBox197;
            textb[2, 15] = montextBox198;
            textb[3, 15] = montextBox199;
            textb[4, 15] = montextBox200;
            textb[5, 15] = montextBox201;
            textb[6, 15] = montextBox202;
            textb[7, 15] = montextBox203;
            textb[8, 15] = montextBox204;
            textb[9, 15] = montextBox205;
            textb[10, 15] = montextBox206;
            textb[11, 15] = montextBox207;
            textb[12, 15] = montextBox208;
            textb[13, 15] = montextBox209;
            textb[14, 15] = montextBox210;
            textb[1, 16] = montextBox211;
            textb[2, 16] = montextBox212;
            textb[3, 16] = montextBox213;
            textb[4, 16] = montextBox214;
            textb[5, 16] = montextBox215;
            textb[6, 16] = montextBox216;
            textb[7, 16] = montextBox217;
            textb[8, 16] = montextBox218;
            textb[9, 16] = montextBox219;
            textb[10, 16] = montextBox220;
            textb[11, 16] = montextBox221;
            textb[12, 16] = montextBox222;
            textb[13, 16] = montextBox223;
            textb[14, 16] = montextBox224;
        }
    }
}
