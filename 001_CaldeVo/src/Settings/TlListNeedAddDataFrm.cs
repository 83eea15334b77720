/*
 * Lists in a read-only grid the tools that still lack tap pitch data or an assigned consumable,
 * chosen by the mode given to the constructor. On Load the grid is cleared and then filled: in
 * TurnOnAdvanced mode three loaders each append taps from one table whose pitch lookup is not
 * positive, and in EnableConsumable mode one UNION query appends every tool whose AssignConsumable
 * is 'False' or null. Clicking a tool's image cell opens a modal dialog for that tool, then
 * re-reads the database and drops the row once the data is set. Pressing and holding areas 11 or
 * 19 of the form's RectArray sets a flag and starts timer1, whose ticks move the current row up or
 * down, and each selection change copies the row's description into MessagetextBox1.
 */
#region Using directives

using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using CaldeVo.Common;
using CaldeVo.ToolStatus;
using System.ComponentModel;
#endregion

namespace CaldeVo.Settings
{
    /// <summary>
    /// Lists the tools that still need tap pitch or consumable data.
    /// </summary>
    public partial class TlListNeedAddDataFrm : my16BttnForm
    {
        /// <summary>
        /// Fixed at construction; decides which rows Load fetches and which dialog an image-cell
        /// click opens.
        /// </summary>
        public enum AdvancedConsumableEnum
        {
            /// <summary>
            /// Lists taps whose pitch is not positive; an image click opens InputTPIFrm.
            /// </summary>
            TurnOnAdvanced,
            /// <summary>
            /// Lists tools with no consumable assigned; an image click opens InstallCarbide.
            /// </summary>
            EnableConsumable
        }

        /// <summary>
        /// Read by TlListNeedAddDataFrmLoad and Dgv1CellClick.
        /// </summary>
        AdvancedConsumableEnum myActType;       
        /// <summary>
        /// True while the mouse is held down in area 11; each timer tick then moves up one row.
        /// Cleared on release in that area or when the top row is reached.
        /// </summary>
        bool UpBttnMouseHdDn = false;
        /// <summary>
        /// Counterpart of UpBttnMouseHdDn for area 19 and downward moves; cleared on release there
        /// or at the last row.
        /// </summary>
        bool DnBttnMouseHdDn = false;
        /// <summary>
        /// Frame drawn behind each tool picture in the image column; set by SetBkgImage.
        /// </summary>
        Image bttn1Img;

        /// <summary>
        /// Only stores the mode; no rows exist until the Load event runs.
        /// </summary>
        public TlListNeedAddDataFrm(AdvancedConsumableEnum type)
        {
            InitializeComponent();
            myActType = type;
        }

        /// <summary>
        /// Loads the form background and the frame image from relative paths; any failure is shown
        /// in MsgLab and leaves bttn1Img unchanged.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\READY-B.jpg");
                bttn1Img = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\bttn2.jpg");
            }

            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        /// <summary>
        /// Appends master taps from Tool that have positive diameter and length and a positive
        /// ToolNum, but only when the TapPitch lookup for the ToolID does not give a positive
        /// pitch. Each matching reader row runs one extra lookup query while the reader is open.
        /// </summary>
        private void GetAllTaps()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolID],[ToolNum],[Picture],[Name],[Dia],[Length],[Description]");
                    sb.Append("FROM [dbo].[").Append("Tool").AppendLine("]");
                    sb.Append("WHERE [ConsumableType]= '").Append("Tap");
                    // The leading quote closes the 'Tap' literal opened on the line before, giving
                    // WHERE [ConsumableType]= 'Tap' AND [Alias] ='Master' AND [Dia]>0 AND
                    // [Length]>0.
                    sb.Append("' AND [Alias] ='Master' AND [Dia]>0 AND [Length]>0 ");

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();

                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        // Starts at the current count so rows added by an earlier loader are kept;
                        // Load calls three loaders in a row and each appends after the last.
                        Int32 newRow = dgv1.RowCount;
                        while (dr.Read())
                        {
                            // Rows whose ToolNum converts to 0 or below are skipped without a
                            // pitch lookup.
                            Int16 toolNum = myConvertor.ToInt16(dr[1]);

                            if (toolNum > 0)
                            {
                                String toolID = myConvertor.ToString(dr[0]);
                                Decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
                                // A tool that already has a positive pitch, for example 1.25, is
                                // left out; only zero or negative results are listed.
                                if (pitch <= 0)
                                {
                                    // The grid grows before its cells are written. Example: with 3
                                    // rows newRow is 3, RowCount becomes 4, row 3 is filled, and
                                    // newRow becomes 4 for the next match.
                                    dgv1.RowCount += 1;

                                    // Cell order matches the designer columns: ID, picture value,
                                    // name, diameter, length, description. The picture value is
                                    // passed to GetTlImgPath only when the cell is painted.
                                    dgv1[0, newRow].Value = toolID;
                                    dgv1[1, newRow].Value = myConvertor.ToString(dr[2]);
                                    dgv1[2, newRow].Value = myConvertor.ToString(dr[3]);
                                    dgv1[3, newRow].Value = myConvertor.ToDecimal(dr[4]);
                                    dgv1[4, newRow].Value = myConvertor.ToDecimal(dr[5]);
                                    dgv1[5, newRow].Value = myConvertor.ToString(dr[6]);
                                    newRow++;
                                }
                            }
                        }

                        dr.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        /// <summary>
        /// Same as GetAllTaps but reads BinTool, whose length column is Len, with no Alias or
        /// length filter, and checks pitch in BinTlTapPitch.
        /// </summary>
        private void GetAllBinTlTaps()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolID],[ToolNum],[Picture],[Name],[Dia],[Len],[Description]");
                    sb.Append("FROM [dbo].[").Append("BinTool").AppendLine("]");
                    sb.Append("WHERE [ConsumableType]= '").Append("Tap");
                    sb.Append("' AND [Dia]>0");

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();

                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        Int32 newRow = dgv1.RowCount;
                        while (dr.Read())
                        {
                            Int16 toolNum = myConvertor.ToInt16(dr[1]);

                            if (toolNum > 0)
                            {
                                String toolID = myConvertor.ToString(dr[0]);
                                Decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
                                if (pitch <= 0)
                                {
                                    dgv1.RowCount += 1;

                                    dgv1[0, newRow].Value = toolID;
                                    dgv1[1, newRow].Value = myConvertor.ToString(dr[2]);
                                    dgv1[2, newRow].Value = myConvertor.ToString(dr[3]);
                                    dgv1[3, newRow].Value = myConvertor.ToDecimal(dr[4]);
                                    dgv1[4, newRow].Value = myConvertor.ToDecimal(dr[5]);
                                    dgv1[5, newRow].Value = myConvertor.ToString(dr[6]);
                                    newRow++;
                                }
                            }
                        }

                        dr.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        /// <summary>
        /// Same as GetAllBinTlTaps but reads CMTool and checks pitch in CMTlTapPitch.
        /// </summary>
        private void GetAllCMTlTaps()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("SELECT [ToolID],[ToolNum],[Picture],[Name],[Dia],[Len],[Description]");
                    sb.Append("FROM [dbo].[").Append("CMTool").AppendLine("]");
                    sb.Append("WHERE [ConsumableType]= '").Append("Tap");
                    sb.Append("' AND [Dia]>0");

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();

                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        Int32 newRow = dgv1.RowCount;
                        while (dr.Read())
                        {
                            Int16 toolNum = myConvertor.ToInt16(dr[1]);

                            if (toolNum > 0)
                            {
                                String toolID = myConvertor.ToString(dr[0]);
                                Decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
                                if (pitch <= 0)
                                {
                                    dgv1.RowCount += 1;

                                    dgv1[0, newRow].Value = toolID;
                                    dgv1[1, newRow].Value = myConvertor.ToString(dr[2]);
                                    dgv1[2, newRow].Value = myConvertor.ToString(dr[3]);
                                    dgv1[3, newRow].Value = myConvertor.ToDecimal(dr[4]);
                                    dgv1[4, newRow].Value = myConvertor.ToDecimal(dr[5]);
                                    dgv1[5, newRow].Value = myConvertor.ToString(dr[6]);
                                    newRow++;
                                }
                            }
                        }

                        dr.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        /// <summary>
        /// Appends, with one UNION query, master Tool rows whose UseStatus is 'OK' or starts with
        /// M, plus CMTool and BinTool rows whose UseStatus is 'OK', in each case where
        /// AssignConsumable is 'False' or null. Unlike the tap loaders there is no ToolNum filter
        /// and no per-row lookup, so every returned row is listed.
        /// </summary>
        private void GetAllTlNoConsumabe()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder sb = new StringBuilder();
                    // Six columns with no ToolNum, so reader indexes here run one lower than in
                    // the tap loaders.
                    sb.AppendLine("SELECT [ToolID],[Picture],[Name],[Dia],[Length],[Description]");
                    sb.Append("FROM [dbo].[").Append("Tool").AppendLine("]");
                    sb.Append("WHERE [Alias] = 'Master' AND ( [UseStatus] = 'OK' OR [UseStatus] LIKE 'M%' )");
                    sb.Append(" AND ([AssignConsumable]='");
                    // Boolean.FalseString is "False", so the stored text is compared with 'False'.
                    sb.Append(Boolean.FalseString).AppendLine("' OR [AssignConsumable] IS NULL)");

                    // UNION matches columns by position, so Len in the later parts lines up with
                    // Length, and rows identical in all six columns appear once.
                    sb.AppendLine("UNION");

                    sb.AppendLine("SELECT [ToolID],[Picture],[Name],[Dia],[Len],[Description]");
                    sb.Append("FROM [dbo].[").Append("CMTool").AppendLine("]");
                    sb.Append("WHERE [UseStatus] = 'OK' AND ([AssignConsumable]='");
                    sb.Append(Boolean.FalseString).AppendLine("' OR [AssignConsumable] IS NULL)");

                    sb.AppendLine("UNION");
                    sb.AppendLine("SELECT [ToolID],[Picture],[Name],[Dia],[Len],[Description]");
                    sb.Append("FROM [dbo].[").Append("BinTool").AppendLine("]");
                    sb.Append("WHERE [UseStatus] = 'OK' AND ([AssignConsumable]='");
                    sb.Append(Boolean.FalseString).AppendLine("' OR [AssignConsumable] IS NULL)");

                    SqlCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();

                    conn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        Int32 newRow = dgv1.RowCount;
                        while (dr.Read())
                        {
                            dgv1.RowCount += 1;

                            dgv1[0, newRow].Value = myConvertor.ToString(dr[0]);
                            dgv1[1, newRow].Value = myConvertor.ToString(dr[1]);
                            dgv1[2, newRow].Value = myConvertor.ToString(dr[2]);
                            dgv1[3, newRow].Value = myConvertor.ToDecimal(dr[3]);
                            dgv1[4, newRow].Value = myConvertor.ToDecimal(dr[4]);
                            dgv1[5, newRow].Value = myConvertor.ToString(dr[5]);
                            newRow++;
                        }

                        dr.Close();
                    }
                    conn.Close();
                }
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }
        /// <summary>
        /// Clears the grid, then fills it for the current mode; taps are appended from Tool, then
        /// CMTool, then BinTool. SetBkgImage sits in finally so the background and frame image load
        /// even if filling throws.
        /// </summary>
        void TlListNeedAddDataFrmLoad(object sender, EventArgs e)
        {
            try
            {
                dgv1.RowCount = 0;
                if (myActType == AdvancedConsumableEnum.TurnOnAdvanced)
                {
                    GetAllTaps();
                    GetAllCMTlTaps();
                    GetAllBinTlTaps();
                }
                else if (myActType == AdvancedConsumableEnum.EnableConsumable)
                {
                    GetAllTlNoConsumabe();
                }
                
            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
                
            }
            finally
            {
                SetBkgImage();
            }
        }


        /// <summary>
        /// A click on the form surface inside area 3 calls ReturnFn; clicks elsewhere do nothing
        /// here.
        /// </summary>
        void TlListNeedAddDataFrmClick(object sender, EventArgs e)
        {
            try
            {
                Int32 mx, my;
                myFunctionModel.GetCursoXY(out mx, out my, e, MsgLab);

                if (RectArray[3].IsInside(mx, my))
                {
                    ReturnFn();//Return
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// True for a point inside area 3, 11 or 19, the only areas this form reacts to; used for
        /// the cursor shape and to keep a double-click there from minimising the form.
        /// </summary>
        private bool IsActiveRect(Int32 cursorX, Int32 cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY) || RectArray[11].IsInside(cursorX, cursorY) || RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the hand cursor over the active areas and the arrow cursor elsewhere.
        /// </summary>
        void TlListNeedAddDataFrmMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Int32 mx = e.X;
                Int32 my = e.Y;
                if (IsActiveRect(mx, my))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// A double-click outside the active areas minimises the form, so fast repeated presses on
        /// the scroll areas do not hide it.
        /// </summary>
        void TlListNeedAddDataFrmDoubleClick(object sender, EventArgs e)
        {
            try
            {
                Int32 mx, my;
                myFunctionModel.GetCursoXY(out mx, out my, e, MsgLab);
                if (IsActiveRect(mx, my))
                {
                    return;
                }
                WindowState = System.Windows.Forms.FormWindowState.Minimized;
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Runs while timer1 is enabled by a press in area 11 or 19. The first tick waits for the
        /// designer interval, which is unset and so the Timer default of 100 ms; setting 50 here
        /// makes every later move come faster.
        /// </summary>
        void Timer1Tick(object sender, EventArgs e)
        {
            try
            {
                timer1.Interval = 50;
                if (UpBttnMouseHdDn)
                {
                    Up();
                }
                if (DnBttnMouseHdDn)
                {
                    Down();
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Any release stops the timer, so scrolling halts even if the flag stays set; the next
        /// press sets both flags anew.
        /// </summary>
        void TlListNeedAddDataFrmMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Int32 mx = e.X;
                Int32 my = e.Y;
                timer1.Enabled = false;
                if (RectArray[11].IsInside(mx, my))
                {
                    UpBttnMouseHdDn = false;
                }
                else if (RectArray[19].IsInside(mx, my))
                {
                    DnBttnMouseHdDn = false;
                }

            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// A press in area 11 scrolls up and one in 19 scrolls down; the opposite flag is cleared
        /// so only one direction moves per tick. A press anywhere else stops the timer.
        /// </summary>
        void TlListNeedAddDataFrmMouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                Int32 mx = e.X;
                Int32 my = e.Y;
                if (RectArray[11].IsInside(mx, my))
                {
                    UpBttnMouseHdDn = true;
                    DnBttnMouseHdDn = false;
                    timer1.Enabled = true;
                }
                else if (RectArray[19].IsInside(mx, my))
                {
                    UpBttnMouseHdDn = false;
                    DnBttnMouseHdDn = true;
                    timer1.Enabled = true;
                }
                else
                {
                    timer1.Enabled = false;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Moves the current cell one row up in the same column; at row 0 it clears UpBttnMouseHdDn
        /// so further ticks do nothing. Relies on the grid having a current row whenever it has
        /// rows.
        /// </summary>
        private void Up()
        {
            if (dgv1.RowCount > 0)
            {
                Int32 nextRow = dgv1.CurrentRow.Index;
                if (nextRow >= 1)//The top
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, nextRow - 1];
                }
                else
                {
                    UpBttnMouseHdDn = false;
                }
                // Called after every tick, including one that did not move, so the box always
                // shows the current row.
                MsgtxtBox();
            }
        }//up

        /// <summary>
        /// Moves the current cell one row down. Example: with 5 rows and current row 4, nextRow is
        /// 5, which is not below RowCount, so DnBttnMouseHdDn is cleared instead.
        /// </summary>
        private void Down()
        {
            if (dgv1.RowCount > 0)
            {
                Int32 nextRow = dgv1.CurrentRow.Index + 1;
                if (dgv1.RowCount > nextRow)
                {
                    dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, nextRow];
                }
                else
                {
                    DnBttnMouseHdDn = false;
                }
                MsgtxtBox();
            }
        }//down

        /// <summary>
        /// Writes "Description: " plus column 5 of the current row into MessagetextBox1, or clears
        /// the box when the grid is empty or that value is null; errors go to MsgLab.
        /// </summary>
        private void MsgtxtBox()
        {
            try
            {
                if (dgv1.RowCount > 0 && dgv1[5, dgv1.CurrentRow.Index] != null && dgv1[5, dgv1.CurrentRow.Index].Value != null)
                {
                    MessagetextBox1.Text = "Description: " + dgv1[5, dgv1.CurrentRow.Index].Value.ToString();
                }
                else
                {
                    MessagetextBox1.Text = "";
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;

            }
        }

        /// <summary>
        /// Draws the image column itself: the normal cell first, then the frame image inset by 1
        /// pixel, then the tool picture inset by 6. Example: a 65 by 65 cell at (0,0) gets the
        /// frame at (1,1) sized 62 by 62 and the picture at (6,6) sized 52 by 52. Header cells and
        /// other columns keep default painting.
        /// </summary>
        void Dgv1CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                // imgSize is the picture's inset on each side; routingY offsets the frame and
                // routingX plus routingY are taken from its size.
                Int32 imgSize = 4 + 2;
                Int32 routingX = 2;
                Int32 routingY = 1;

                switch (e.ColumnIndex)
                {
                    case 1:
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                        // An empty or null picture value leaves only the plain cell background.
                        if (e.RowIndex <= dgv1.RowCount - 1 && dgv1[e.ColumnIndex, e.RowIndex].Value != null && dgv1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                        {
                            Image tImg = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[e.ColumnIndex, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(bttn1Img, e.CellBounds.Left + routingY, e.CellBounds.Top + routingY, e.CellBounds.Width - routingX - routingY, e.CellBounds.Height - routingX - routingY);
                            e.Graphics.DrawImage(tImg, e.CellBounds.Left + imgSize, e.CellBounds.Top + imgSize, e.CellBounds.Width - 2 * imgSize - routingY, e.CellBounds.Height - 2 * imgSize - routingY);
                        }

                        // Marks the cell as painted so the grid does not draw it again over the
                        // images.
                        e.Handled = true;
                        break;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Keeps the description box in step with mouse and keyboard selection, not only with timer
        /// moves.
        /// </summary>
        private void Dgv1SelectionChanged(object sender, EventArgs e)
        {
            MsgtxtBox();
        }

        /// <summary>
        /// Only clicks on data rows of the image column act. The mode's dialog opens modally via
        /// ShowDialogForm; once it returns the value is read again from the table chosen by the ID
        /// prefix, and the row is removed only if the data is now set, else it stays for another
        /// try.
        /// </summary>
        private void Dgv1CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (e.RowIndex < 0)
                {
                    return;
                }
                switch (e.ColumnIndex)
                {
                    case 1:
                        if (myActType == AdvancedConsumableEnum.TurnOnAdvanced)
                        {
                            String id = dgv1["TlID", e.RowIndex].Value.ToString();
                            InputTPIFrm subFrm = new InputTPIFrm(id, dgv1[e.ColumnIndex, e.RowIndex].Value.ToString());
                            ShowDialogForm(subFrm);

                            String table;
                            // IDs starting with "BT" belong to bin tools and those starting with
                            // "C" to CM tools; all others use the Tool pitch table, matching the
                            // tables the three loaders check.
                            if (id.StartsWith("BT"))
                            {
                                table = "BinTlTapPitch";
                            }
                            else if (id.StartsWith("C"))
                            {
                                table = "CMTlTapPitch";
                            }
                            else
                            {
                                table = "TapPitch";
                            }

                            if (ChkIfTPIsetupReady(table, id))
                            {
                                dgv1.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                        else if (myActType == AdvancedConsumableEnum.EnableConsumable)
                        {
                            String id = dgv1["TlID", e.RowIndex].Value.ToString();
                            // Static member set to this form's class name, TlListNeedAddDataFrm,
                            // before the dialog is built.
                            InstallCarbide.CallClassType = this.GetType().Name;
                            InstallCarbide subFrm = new InstallCarbide(id);
                            ShowDialogForm(subFrm);

                            String table;
                            if (id.StartsWith("BT"))
                            {
                                table = "BinTool";
                            }
                            else if (id.StartsWith("C"))
                            {
                                table = "CMTool";
                            }
                            else
                            {
                                table = "Tool";
                            }

                            if (ChkIfTlSetupReady(table, id))
                            {
                                dgv1.Rows.RemoveAt(e.RowIndex);
                            }
                        }
                        

                        break;
                }
            }
            catch (Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// True only for a pitch above 0, the reverse of the loaders' test, so a removed row would
        /// not be loaded again on the next Load.
        /// </summary>
        private Boolean ChkIfTPIsetupReady(String table, String toolID)
        {
            Decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, "PitchValue", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
            if (pitch > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns AssignConsumable as converted by myConvertor.ToBool; a true result removes the
        /// row from the list.
        /// </summary>
        private Boolean ChkIfTlSetupReady(String table, String toolID)
        {
            Boolean result = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, "AssignConsumable", "ToolID", toolID), myStaticVar.ConnStrTWMDB));
            return result;
        }
    }
}
