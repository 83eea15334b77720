/*
 * Shows one machine's tool-pocket chain as a grid with one row per pocket and counts the pockets
 * that are free. On load it builds blank rows, fills them from the database for machine MachNo,
 * derives pocket/tool pairs and the empty count from the grid cells, then highlights the first
 * row. That order matters, because the fill writes rows by index and the empty count reads the
 * filled cells and the NST list. Static lists are shared by every instance and subclass, so each
 * reload clears and rebuilds them. Holding the mouse on either of two button regions starts a
 * timer that steps the selection one row at a time, and each selection change goes through the
 * overridable ChangeRowBkColor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using OnOffButton;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
    public class TTBaseFrm : my16BttnForm
    {
        /// <summary>
        /// One-based machine number, used as the index MachNo - 1 into the machine array; the
        /// default 0 makes Load return without filling anything.
        /// </summary>
        public static int MachNo = 0;
        /// <summary>
        /// Load compares this with three type names; any other value leaves the grid empty even
        /// when the machine has pockets.
        /// </summary>
        public static string CallClassType = string.Empty;

        /// <summary>
        /// Cleared at the start of ReadDataFromDB and refilled through AddNSTList; EmptyPocketCal
        /// looks NST entries up here by pocket number.
        /// </summary>
        public static List<NonSysTool> NSTMachTableList = new List<NonSysTool>();  // to store all the currently displayed NST, for pocket calculation
        /// <summary>
        /// Rebuilt from the grid cells on every EmptyPocketCal call, with one pair per occupied
        /// pocket; it is static, so every open form of this type sees the same list.
        /// </summary>
        public static List<PocketToolPair> MachTablePktTlPrList = new List<PocketToolPair>();  // to calculate pocket availability

        /// <summary>
        /// Holds the tool number of every pocket with tn &gt; 0, including 30000 for NST pockets; a
        /// tool in two pockets appears twice.
        /// </summary>
        protected static List<int> FrmDBMachTlList = new List<int>();
        protected static List<NonSysTool> FrmDBMachNSTList = new List<NonSysTool>();  // to store all currently displayed NST
        /// <summary>
        /// For NST pockets offsetlocation holds the NST offset column; for other tools it holds the
        /// BT offset column.
        /// </summary>
        protected static List<PocketToolPair> FrmDBInMachPktTlPrList = new List<PocketToolPair>();  // to search for the available pocket location

        protected Machine machine;
        /// <summary>
        /// Doubles as the grid row count; 0 means the pocket count was never set, and Load then
        /// shows a message instead of a grid.
        /// </summary>
        protected int MachTotalPkt = 0;     // Total Pats in this machine tool chain      
        /// <summary>
        /// Index of the last highlighted row; UpMachine and DnMachine restart from it, and only
        /// ChangeRowBkColor updates it.
        /// </summary>
        protected int OldCurrentRow = 0;

        /// <summary>
        /// Set by MouseDown and read by timer1_Tick to choose the step direction; UpMachine and
        /// DnMachine clear them at the grid ends.
        /// </summary>
        private bool MachUpBtnMsHldDn = false;
        private bool MachDnBtnMsHldDn = false;

        private System.ComponentModel.IContainer components = null;
        protected DataGridViewDoubleBuffer dgv1;
        protected System.Windows.Forms.RichTextBox TlInMachDesc;
        protected System.Windows.Forms.Label EmptyPktCount;
        protected System.Windows.Forms.Label MachineNo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pocket;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Locked;
        private System.Windows.Forms.DataGridViewTextBoxColumn CurrJobUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn OriJobTn;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAsmblyHdNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImage;

        public TTBaseFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends without a duplicate check, so the caller must clear the list before
        /// recalculating.
        /// </summary>
        private void MachTablePktTlPrListFn(int pn, int tn, int offsetlocation)
        {
            PocketToolPair pr = new PocketToolPair();
            pr.pn = pn;
            pr.tn = tn;
            pr.offsetlocation = offsetlocation;
            MachTablePktTlPrList.Add(pr);
        }

        #region methods triggered by events

        /// <summary>
        /// Any exception, including one from the database or a grid index, ends up as text in
        /// MsgLab rather than leaving this handler.
        /// </summary>
        private void TTBaseFrm_Load(object sender, EventArgs e)
        {
            try
            {
                if (MachNo < 1)
                {
                    return;
                }

                // The pocket count comes from the shared machine object, so it must be set before
                // the form loads.
                machine = TWformObject.Instance.machine[MachNo - 1];
                MachTotalPkt = machine.Pocket;
                if (MachTotalPkt != 0)
                {
                    if (CallClassType == typeof(TlTranMainFrm).Name || CallClassType == typeof(MachineStatus.MachSetup).Name || CallClassType == typeof(JobControl.PktSelection).Name) // from MachSetup, TlTranMainFrm, PktSelection
                    {
                        TlPlacement.CleanAllListData();
                        MachineNo.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
                        // Rows must exist before ReadDataFromDB, which writes cells by row index.
                        SetDataGridView1Colum1();
                        ReadDataFromDB();
                        // Must follow ReadDataFromDB because it reads the filled cells and
                        // NSTMachTableList.
                        EmptyPocketCal();
                        SetFirstRowColor(dgv1);
                        if (dgv1 != null)
                        {
                            myFunctionModel.TlDescription(dgv1, TlInMachDesc, 0 + 1, OldCurrentRow, FrmDBMachNSTList);
                        }
                    }
                }
                else
                {
                    // Reached when the machine has a pocket count of 0; the grid keeps whatever
                    // rows it already had.
                    MsgLab.Text = "This machine pocket number has not been setup yet from the \"Machine Status\" module!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Builds a NonSysTool and adds it to both the form list and the shared table list, each
        /// time only if Contains does not report an equal entry already present.
        /// </summary>
        protected void AddNSTList(int Pn, decimal Len, decimal Dia, int OffsetLoc, string Name, string PicID, int PnOri)
        {
            NonSysTool tl = new NonSysTool();
            tl.Pn = Pn;
            tl.Len = Len;
            tl.Dia = Dia;
            tl.OffsetLocation = OffsetLoc;
            tl.Name = Name;
            tl.PicID = PicID;
            tl.PnOri = PnOri;

            if (!FrmDBMachNSTList.Contains(tl))
            {
                FrmDBMachNSTList.Add(tl);
            }

            if (!NSTMachTableList.Contains(tl))
            {
                NSTMachTableList.Add(tl);
            }
        }

        /// <summary>
        /// Clears all four static lists first, so a reload replaces the data rather than piling it
        /// up. The left joins keep a pocket row even with no NST or BT row, leaving those columns
        /// null.
        /// </summary>
        protected void ReadDataFromDB()
        {            
            using (SqlConnection da = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                FrmDBMachTlList.Clear();
                FrmDBInMachPktTlPrList.Clear();
                FrmDBMachNSTList.Clear();
                NSTMachTableList.Clear();
                
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append("SELECT [MP].[PocketNum],[MP].[ToolNum],[MP].[Fix],[MP].[CurrJobUse],[MP].[OriJobTn],[MNST].[NSTLen],[MNST].[NSTDia],[MNST].[NSTOffSetLoc],[MBT].[OffSetLoc],[MNST].[NSTName],[MNST].[NSTpicID] FROM [dbo].[");
                strBuilder.Append("MachinePocket");
                strBuilder.AppendLine("] AS [MP]");
                strBuilder.Append("LEFT JOIN [dbo].[");
                strBuilder.Append("MachineNST");
                strBuilder.AppendLine("] AS [MNST]");
                strBuilder.AppendLine("ON [MP].[CNCID] = [MNST].[CNCID] AND [MP].[PocketNum] = [MNST].[PocketNum]");
                strBuilder.Append("LEFT JOIN [dbo].[");
                strBuilder.Append("MachineBT");
                strBuilder.AppendLine("] AS [MBT]");
                strBuilder.AppendLine("ON [MP].[CNCID] = [MBT].[CNCID] AND [MP].[PocketNum] = [MBT].[PocketNum]");
                strBuilder.Append("WHERE [MP].[CNCID]=@CNCID");
                
                SqlCommand chkCmd = da.CreateCommand();
                chkCmd.CommandText = strBuilder.ToString();
                // The machine id is sent as a string parameter, made by concatenating it with an
                // empty string.
                chkCmd.Parameters.AddWithValue("@CNCID", string.Empty + machine.CNCID);
                da.Open();
                using (SqlDataReader dr = chkCmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        int pn = myConvertor.ToInt32(dr[0]);
                        // Pocket numbers are one-based, so pocket 1 fills row 0. Pocket numbers
                        // must run from 1 to MachTotalPkt for this row to exist.
                        int idx = pn - 1;
                        int tn = myConvertor.ToInt32(dr[1]);
                        // Named Len, but it reads column 7 (NSTOffSetLoc) and is passed on as the
                        // NST offset location.
                        int Len = myConvertor.ToInt32(dr[7]);
                        int TLOffSetLoc = myConvertor.ToInt32(dr[8]);

                        // Tool number 30000 marks a pocket whose grid cell shows "NST".
                        // EmptyPocketCal maps that text back to 30000.
                        if (tn == 30000)
                        {
                            dgv1[1, idx].Value = "NST";

                            // The pocket number is passed twice, as Pn and as PnOri.
                            AddNSTList(pn, myConvertor.ToDecimal(dr[5]), myConvertor.ToDecimal(dr[6]), Len, myConvertor.ToString(dr[9]), myConvertor.ToString(dr[10]), pn);  // add to the table side NST list  

                            dgv1[5, idx].Value = string.Empty;
                            dgv1[6, idx].Value = myConvertor.ToString(dr[10]);
                        }
                        else if (tn > 0)
                        {
                            // Tool numbers are one-based indexes into the shared tool array; tn 5
                            // reads tool[4].
                            Tool t = TWformObject.Instance.tool[tn - 1];
                            // Types 2 and 3 show the assigned tool id and keep the raw tool number
                            // in hidden column 5. Only type 3 writes the BT offset back into the
                            // shared Tool object, which EmptyPocketCal later reads.
                            if (t.TlHdAsmby == 2)  //2 = External SVBT 
                            {
                                dgv1[1, idx].Value = t.AsgndTlID;
                                dgv1[5, idx].Value = tn;
                            }
                            else if (t.TlHdAsmby == 3)  // 3 = Internal BT 
                            {
                                dgv1[1, idx].Value = t.AsgndTlID;
                                dgv1[5, idx].Value = tn;
                                t.OffsetLocation = TLOffSetLoc;
                            }
                            else
                            {
                                dgv1[1, idx].Value = tn.ToString();
                                dgv1[5, idx].Value = string.Empty;
                            }

                            dgv1[6, idx].Value = t.Picture;
                        }
                        else
                        {
                            // A tool number of 0 or below leaves the pocket blank, and it counts
                            // as empty unless it is locked.
                            dgv1[1, idx].Value = string.Empty;
                            dgv1[5, idx].Value = string.Empty;
                        }                        

                        // Hidden column 2 gets the Fix flag, which SetFirstRowColor and
                        // EmptyPocketCal treat as the lock state. Column 3 gets CurrJobUse, and
                        // column 4 gets OriJobTn.
                        dgv1[2, idx].Value = myConvertor.ToBool(dr[2]);
                        dgv1[3, idx].Value = myConvertor.ToBool(dr[3]);
                        dgv1[4, idx].Value = myConvertor.ToString(dr[4]);
                        machine.SetColor(idx, dgv1);                      

                        // Pairs are collected for every occupied pocket, NST included, with the
                        // offset taken from the NST column or the BT column.
                        if (tn > 0)
                        {
                            FrmDBMachTlList.Add(tn);

                            PocketToolPair ptpDB = new PocketToolPair();
                            ptpDB.pn = pn;
                            ptpDB.tn = tn;

                            if (tn == 30000)
                            {
                                ptpDB.offsetlocation = Len;
                            }
                            else
                            {
                                ptpDB.offsetlocation = TLOffSetLoc;
                            }

                            FrmDBInMachPktTlPrList.Add(ptpDB);
                        }                       
                    }
                    dr.Close();
                }
                da.Close();
            }
        }
    
        /// <summary>
        /// Selects row 0 in the tool column. The Equals(false) checks work because the fill methods
        /// store boxed bool values in columns 2 and 3.
        /// </summary>
        private void SetFirstRowColor(DataGridView dgv)
        {
            if (dgv != null && dgv.RowCount > 0)
            {
                dgv.CurrentCell = dgv.Rows[0].Cells[1];  // highlight the first row
                if (dgv.Rows[0].Cells[2].Value.Equals(false))  // not lock, set bkcolor of the 1st row to dark gray  
                {                   
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 0, 0, Color.DarkGray, Color.DarkGray);
                } 
                if (dgv.Rows[0].Cells[3].Value.Equals(false))  // not fix, set bkcolor of the tool no column to khaki 
                {
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 1, 0, Color.Khaki, Color.Khaki);
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv, 6, 0, Color.Khaki, Color.Khaki);
                }
            }
        }

        /// <summary>
        /// Starts from zero rows and adds one row per pocket. For example, MachTotalPkt = 3 gives
        /// rows numbered 1, 2 and 3, each empty and unlocked, with a dark gray pocket cell.
        /// </summary>
        private void SetDataGridView1Colum1()
        {
            if (dgv1 != null)
            {
                dgv1.RowCount = 0;
                for (int i = 0; i < MachTotalPkt; i++)
                {
                    dgv1.RowCount = dgv1.RowCount + 1;
                    dgv1.Rows[i].Cells[0].Value = i + 1;
                    dgv1.Rows[i].Cells[1].Value = string.Empty;
                    dgv1.Rows[i].Cells[2].Value = false;
                    dgv1.Rows[i].Cells[5].Value = string.Empty;
                    ChangeRowColor.SetBkColorSelectionBkColor(dgv1, 0, i, Color.DarkGray, Color.DarkGray);  // lock icon bkcoluor
                }                
            }
        }

        private void TTBaseFrm_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.GetCursoXY(out int mx, out int my, e, MsgLab);

                if (RectArray[4].IsInside(mx, my))  // Machine up button
                {
                }
                else if (RectArray[12].IsInside(mx, my))  // Machine down button
                {
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Pressing inside region 4 or region 12 sets that direction, clears the other one and
        /// starts the timer; a press anywhere else stops the timer.
        /// </summary>
        private void TTBaseFrm_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int mx = e.X;
                int my = e.Y;

                if (RectArray[4].IsInside(mx, my))  // Machine up button
                {
                    MachUpBtnMsHldDn = true;
                    MachDnBtnMsHldDn = false;

                    timer1.Enabled = true;
                }
                else if (RectArray[12].IsInside(mx, my))  // Machine down button
                {
                    MachUpBtnMsHldDn = false;
                    MachDnBtnMsHldDn = true;

                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Releasing the button always stops the timer, wherever the cursor is. A direction flag is
        /// cleared only when the release happens over its own region.
        /// </summary>
        private void TTBaseFrm_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int mx = e.X;
                int my = e.Y;

                timer1.Enabled = false;
                if (RectArray[4].IsInside(mx, my))  // Machine up button           
                {
                    MachUpBtnMsHldDn = false;
                }
                else if (RectArray[12].IsInside(mx, my))  // Machine down button                               
                {
                    MachDnBtnMsHldDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Passes the current state to MachineTalbeRowColor for recoloring and keeps the row it
        /// reports as the new OldCurrentRow. Subclasses may override this.
        /// </summary>
        protected virtual void ChangeRowBkColor()
        {
            if (dgv1 != null)
            {
                MachineTalbeRowColor mtrColr = new MachineTalbeRowColor(machine, OldCurrentRow, dgv1, MsgLab, TlInMachDesc, NSTMachTableList);

                mtrColr.updateRowColor();
                OldCurrentRow = mtrColr.GetOldCurrentRow();
            }
        }

        /// <summary>
        /// Resets the current cell to OldCurrentRow in column 1, then moves one row up and keeps
        /// that column; OldCurrentRow 3 makes row 2 current. At row 0 it clears the up flag, so
        /// holding the button stops having any effect.
        /// </summary>
        protected void UpMachine()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1.Rows[OldCurrentRow].Cells[1];

                int i = dgv1.CurrentRow.Index;
                if (i >= 1)
                {
                    dgv1.CurrentCell = dgv1.Rows[i - 1].Cells[dgv1.CurrentCell.ColumnIndex];
                }
                else 
                {
                    MachUpBtnMsHldDn = false;
                }

                ChangeRowBkColor();
            }
        }

        /// <summary>
        /// Same as UpMachine but moves down. With 10 rows, a current row of 9 does not move and the
        /// down flag is cleared.
        /// </summary>
        protected void DnMachine()
        {
            if (dgv1 != null && dgv1.RowCount > 0)
            {
                dgv1.CurrentCell = dgv1.Rows[OldCurrentRow].Cells[1];

                int i = dgv1.CurrentRow.Index;
                if (dgv1.RowCount > i + 1)
                {
                    dgv1.CurrentCell = dgv1.Rows[i + 1].Cells[dgv1.CurrentCell.ColumnIndex];
                }
                else 
                {
                    MachDnBtnMsHldDn = false;
                }

                ChangeRowBkColor();
            }
        }

        /// <summary>
        /// The first tick fires after the timer's existing interval, which is the WinForms default
        /// of 100 ms unless set elsewhere. The interval then becomes 50 ms, so a held button steps
        /// one row about every 50 ms.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50; // this value can always get overwritten with neighbouring button stuff in the same form!

                if (MachUpBtnMsHldDn)
                {
                    UpMachine();
                }

                if (MachDnBtnMsHldDn)
                {
                    DnMachine();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the message before recoloring, so an old error does not stay next to the new
        /// selection.
        /// </summary>
        protected virtual void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();

                ChangeRowBkColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// KeyUp is also wired to this handler in InitializeComponent, so the recolor runs after an
        /// arrow key has already moved the selection.
        /// </summary>
        protected virtual void dgv1_KeyDown(object sender, KeyEventArgs e)  // mouse and keyboard share dif events mouse cannot trigger uparrow/downarrow keydown event //
        {
            try
            {                
                CleanUpMsg();

                if (dgv1 != null)
                {
                    ChangeRowBkColor();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Counts a pocket as empty only when its tool cell is empty and it is unlocked. Every
        /// other pocket is mapped to a tool number to build pairs: a blank locked pocket gives 0
        /// and adds no pair, "NST" gives 30000, and other text goes through GetTnInMachPkt.
        /// </summary>
        protected void EmptyPocketCal()
        {
            MachTablePktTlPrList.Clear();
            if (dgv1 != null)
            {   
                int totalEmpty = 0;             
                for (int i = 0; i < MachTotalPkt; i++)
                {                    
                    // Column 1 must never be null here; SetDataGridView1Colum1 and ReadDataFromDB
                    // always store a string or number in it.
                    if (dgv1[1, i].Value.ToString().Equals(string.Empty) && dgv1[2, i].Value.Equals(false))
                    {
                        totalEmpty++;
                    }
                    else
                    {
                        int pn = myConvertor.ToInt32(dgv1[0, i].Value);
                        int tn;

                        if (dgv1[1, i].Value.ToString().Equals(string.Empty)) 
                        {
                            tn = 0;
                        }
                        else if (dgv1[1, i].Value.ToString().Equals("NST"))
                        {
                            tn = 30000;
                        }
                        else 
                        {
                            tn = myFunctionModel.GetTnInMachPkt(dgv1, i);
                        }  
                        
                        if (tn == 30000)  
                        {
                            // Adds one pair for each NST entry with this pocket number, so two
                            // such entries give two pairs.
                            for (int x = 0; x < NSTMachTableList.Count; x++)
                            {
                                if (pn == NSTMachTableList[x].Pn)  
                                {
                                    MachTablePktTlPrListFn(pn, tn, NSTMachTableList[x].OffsetLocation);
                                }
                            }
                        }
                        else if (tn > 0)
                        {
                            // The offset comes from the shared Tool object, which ReadDataFromDB
                            // may have updated for type-3 tools.
                            MachTablePktTlPrListFn(pn, tn, TWformObject.Instance.tool[tn - 1].OffsetLocation);
                        }
                    }                   
                }
                // With 4 pockets, of which one is blank and unlocked, one is blank and locked, and
                // two hold tools, the label shows 1.
                EmptyPktCount.Text = totalEmpty.ToString();
            }
        }
        /// <summary>
        /// An empty hook that subclasses override; it is wired to clicks on the machine label.
        /// </summary>
        protected virtual void MachineNo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Column 6 holds a picture id. The cell is painted normally, then the image is drawn at 61
        /// by 61 pixels, one pixel inside the 65-pixel-high row. Handled stops the default painting
        /// from running over the image.
        /// </summary>
        protected virtual void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                int A6 = 6;
                
                if (e.ColumnIndex == A6 && e.RowIndex >= 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= dgv1.RowCount - 1 && dgv1.Rows[e.RowIndex].Cells[A6].Value != null && dgv1.Rows[e.RowIndex].Cells[A6].Value.ToString() != string.Empty)
                    {
                        Image myImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1.Rows[e.RowIndex].Cells[A6].Value.ToString()));  // don delete picture out of bound since can be handled by form resize                                         
                        if (myImage != null)
                        {
                            e.Graphics.DrawImage(myImage, (e.CellBounds.Left + 1), (e.CellBounds.Top + 1), 61, 61);
                        }
                    }
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Moves focus to MsgLab so the read-only description box never keeps it; any failure is
        /// ignored.
        /// </summary>
        private void TlInMachDesc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch
            {
            }
        }

        /// <summary>
        /// An empty hook that subclasses may override to react to the pointer entering a cell.
        /// </summary>
        protected virtual void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Disposes the container that owns timer1, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here fixes the indexes used throughout: 0 Pocket, 1 TlNum, 2 Locked, 3
        /// CurrJobUse, 4 OriJobTn, 5 TlAsmblyHdNo, 6 TlImage, with 2 to 5 hidden. The grid is
        /// read-only, and both KeyDown and KeyUp go to dgv1_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TlInMachDesc = new System.Windows.Forms.RichTextBox();
            this.EmptyPktCount = new System.Windows.Forms.Label();
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.Pocket = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Locked = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CurrJobUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriJobTn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAsmblyHdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineNo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TlInMachDesc
            // 
            this.TlInMachDesc.BackColor = System.Drawing.Color.White;
            this.TlInMachDesc.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlInMachDesc.Location = new System.Drawing.Point(371, 124);
            this.TlInMachDesc.Name = "TlInMachDesc";
            this.TlInMachDesc.ReadOnly = true;
            this.TlInMachDesc.Size = new System.Drawing.Size(145, 92);
            this.TlInMachDesc.TabIndex = 136;
            this.TlInMachDesc.Text = "";
            this.TlInMachDesc.Enter += new System.EventHandler(this.TlInMachDesc_Enter);
            // 
            // EmptyPktCount
            // 
            this.EmptyPktCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.EmptyPktCount.BackColor = System.Drawing.Color.Transparent;
            this.EmptyPktCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmptyPktCount.Location = new System.Drawing.Point(85, 364);
            this.EmptyPktCount.Name = "EmptyPktCount";
            this.EmptyPktCount.Size = new System.Drawing.Size(68, 52);
            this.EmptyPktCount.TabIndex = 133;
            this.EmptyPktCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.DarkGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ColumnHeadersHeight = 34;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Pocket,
            this.TlNum,
            this.Locked,
            this.CurrJobUse,
            this.OriJobTn,
            this.TlAsmblyHdNo,
            this.TlImage});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(180, 107);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.Size = new System.Drawing.Size(191, 621);
            this.dgv1.TabIndex = 132;
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            this.dgv1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgv1_KeyDown);
            // 
            // Pocket
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Pocket.DefaultCellStyle = dataGridViewCellStyle3;
            this.Pocket.HeaderText = "Pocket No";
            this.Pocket.Name = "Pocket";
            this.Pocket.ReadOnly = true;
            this.Pocket.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Pocket.Width = 52;
            // 
            // TlNum
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNum.DefaultCellStyle = dataGridViewCellStyle4;
            this.TlNum.HeaderText = "Tool No";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlNum.Width = 52;
            // 
            // Locked
            // 
            this.Locked.HeaderText = "Locked";
            this.Locked.Name = "Locked";
            this.Locked.ReadOnly = true;
            this.Locked.Visible = false;
            // 
            // CurrJobUse
            // 
            this.CurrJobUse.HeaderText = "CurrJobUse";
            this.CurrJobUse.Name = "CurrJobUse";
            this.CurrJobUse.ReadOnly = true;
            this.CurrJobUse.Visible = false;
            // 
            // OriJobTn
            // 
            this.OriJobTn.HeaderText = "OriJobTn";
            this.OriJobTn.Name = "OriJobTn";
            this.OriJobTn.ReadOnly = true;
            this.OriJobTn.Visible = false;
            // 
            // TlAsmblyHdNo
            // 
            this.TlAsmblyHdNo.HeaderText = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.Name = "TlAsmblyHdNo";
            this.TlAsmblyHdNo.ReadOnly = true;
            this.TlAsmblyHdNo.Visible = false;
            // 
            // TlImage
            // 
            this.TlImage.HeaderText = "Tool Image";
            this.TlImage.Name = "TlImage";
            this.TlImage.ReadOnly = true;
            this.TlImage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TlImage.Width = 65;
            // 
            // MachineNo
            // 
            this.MachineNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MachineNo.BackColor = System.Drawing.Color.Transparent;
            this.MachineNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineNo.Location = new System.Drawing.Point(286, 22);
            this.MachineNo.Name = "MachineNo";
            this.MachineNo.Size = new System.Drawing.Size(72, 57);
            this.MachineNo.TabIndex = 137;
            this.MachineNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.MachineNo, "\"Click to view machine tool info\"");
            this.MachineNo.Click += new System.EventHandler(this.MachineNo_Click);
            // 
            // TTBaseFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MachineNo);
            this.Controls.Add(this.TlInMachDesc);
            this.Controls.Add(this.EmptyPktCount);
            this.Controls.Add(this.dgv1);
            this.Name = "TTBaseFrm";
            this.Text = "TTBaseFrm";
            this.Load += new System.EventHandler(this.TTBaseFrm_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TTBaseFrm_MouseUp);
            this.Click += new System.EventHandler(this.TTBaseFrm_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TTBaseFrm_MouseDown);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.EmptyPktCount, 0);
            this.Controls.SetChildIndex(this.TlInMachDesc, 0);
            this.Controls.SetChildIndex(this.MachineNo, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
