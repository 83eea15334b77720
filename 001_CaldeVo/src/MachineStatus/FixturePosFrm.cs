/*
 * Edits and stores one machine's work offsets: six G54–G59 X/Y pairs, each with an on/off flag,
 * plus Zs/Zf, Wc X/Y and Tc X/Y with their own flag. On load it reads the MachG54G59Data rows and
 * the Machine row keyed by the machine's CNCID and writes them into the text boxes; each box's
 * TextChanged handler parses the text into a decimal field. Every decimal has an ori* twin holding
 * the last stored value, and UpdateSavePic hides NSavepic whenever any pair differs. The save area
 * either writes all pending groups and returns, or closes the form when nothing is pending. The
 * G5x and Tcxy toggles write their own data at once, and pad input goes to whichever box was
 * clicked last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public partial class FixturePosFrm : PadBaseForm
    {
        /// <summary>
        /// Supplies CNCID, the key of every read, write and log message, and TableMove, which
        /// decides whether the Wc/Tc controls are shown, which background image is loaded, and
        /// whether the Tcxy flag may be switched at all.
        /// </summary>
        private Machine machine;

        /// <summary>
        /// ReadZsZfData sets oriZs/oriZf from the Machine row, and SaveWcXWcYZsZfTcxTcy resets them
        /// after a write. Zs/Zf follow their text boxes through ZsTBEx_TextChanged and
        /// ZfTBEx_TextChanged, which keep them non-negative.
        /// </summary>
        private decimal oriZs;
        private decimal Zs;
        private decimal oriZf;
        private decimal Zf;

        /// <summary>
        /// The ori* offsets are never set from the database. SetOriVal copies the current G5x
        /// fields into them after load, and each on/off toggle copies only its own pair.
        /// </summary>
        private decimal oriG54X;
        private decimal oriG55X;
        private decimal oriG56X;
        private decimal oriG57X;
        private decimal oriG58X;
        private decimal oriG59X;
        private decimal oriG54Y;
        private decimal oriG55Y;
        private decimal oriG56Y;
        private decimal oriG57Y;
        private decimal oriG58Y;
        private decimal oriG59Y;

        /// <summary>
        /// The X/Y values currently typed for each G5x row, changed only when the box's text passes
        /// both input checks in its TextChanged handler. Saves and toggles write these decimals,
        /// not the box text, so a row is stored with the last text that parsed.
        /// </summary>
        private decimal G54X;
        private decimal G55X;
        private decimal G56X;
        private decimal G57X;
        private decimal G58X;
        private decimal G59X;
        private decimal G54Y;
        private decimal G55Y;
        private decimal G56Y;
        private decimal G57Y;
        private decimal G58Y;
        private decimal G59Y;

        /// <summary>
        /// ReadZsZfData fills oriWcx/oriWcy straight from the database, and a save resets them.
        /// Wcx/Wcy follow their boxes through Convert.ToDecimal, which throws on text that is not a
        /// number; the handler's catch then shows the message and the field keeps its previous
        /// value.
        /// </summary>
        private decimal oriWcx;
        private decimal oriWcy;
        private decimal Wcx;
        private decimal Wcy;

        /// <summary>
        /// Same scheme as the Wc pair. UpdateTcxOnTcxy also resets oriTcx/oriTcy, because it writes
        /// TcX and TcY together with the flag.
        /// </summary>
        private decimal oriTcx;
        private decimal oriTcy;
        private decimal Tcx;
        private decimal Tcy;

        /// <summary>
        /// Only stores the machine. All loading waits for Load, which also places the form against
        /// Owner, so the form has to be shown with an owner set.
        /// </summary>
        public FixturePosFrm(Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
        }

        private void FixturePosFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives NSavepic its image. Visibility is decided later by UpdateSavePic.
                myFunctionModel.GetNSavePic(NSavepic);

                StartPosition = FormStartPosition.Manual;
                // Lines up the form's right edge and top with the owner's. For example, an owner
                // at (0,0) that is 1024 wide and a form 782 wide put the form at (242,0).
                Location = new Point(Owner.Location.X + Owner.Width - this.Width, Owner.Location.Y);

                // Runs first. Each Text assignment in it fires the box's TextChanged handler,
                // which fills G54X…G59Y before SetOriVal copies them.
                ReadGcmdXYData();
                // Fills the ori values for Zs, Zf, Wc and Tc and sets their boxes. The boxes'
                // handlers then bring the current fields level with them.
                ReadZsZfData();
                // Must come after both reads. If it ran earlier, the ori G5x fields would stay at
                // zero and NSavepic would be hidden right after loading, as if the user had made
                // edits.
                SetOriVal();
                // Makes G54 X the first target for pad input. ZeroToEmpty and SetCursorToEnd then
                // act on that box through myTxtBox, which SetEditTxtBoxFn has just set.
                SetEditTxtBoxFn(G54XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
                myFunctionModel.SetCursorToEnd(myTxtBox);
                // Runs last so the icon reflects the loaded state. With every pair equal, NSavepic
                // is shown and clicking the save area closes the form.
                UpdateSavePic();

                //Table Movable
                if (machine.TableMove == true)
                {
                    WcXBoxEx.Visible = true;
                    WcYBoxEx.Visible = true;
                    TcXBoxEx.Visible = true;
                    TcYBoxEx.Visible = true;
                    TcxyBttn.Visible = true;
                }
                else
                {
                    WcXBoxEx.Visible = false;
                    WcYBoxEx.Visible = false;
                    TcXBoxEx.Visible = false;
                    TcYBoxEx.Visible = false;
                    TcxyBttn.Visible = false;
                }
            }
            catch (Exception ex)
            {
                // A failing read or control update ends the load here. The form stays open with
                // whatever was filled so far, and the error text is shown in the message label.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background is set even when loading failed partway
                // through.
                SetBkgImage();
            }
        }

        private string CncIdText()
        {
            // The CNCID text is used as the query parameter in the reads and, with its quotes
            // doubled, inside the hand-built UPDATE, INSERT and DELETE strings.
            return Convert.ToString(machine.CNCID) ?? string.Empty;
        }

        /// <summary>
        /// Reads the single Machine row for this CNCID. If several rows match, the last one read
        /// wins. If none match, the ori values keep their current contents and TcxyBttn keeps its
        /// state.
        /// </summary>
        private void ReadZsZfData()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd;
                cmd = conn.CreateCommand();

                cmd.CommandText =
                    "SELECT [Zs],[Zf],[WcX],[WcY],[TcX],[TcY],[TcxyOn] FROM [dbo].[Machine] WHERE [CNCID] =@CNCID";
                // Passed as a parameter rather than spliced into the SQL, unlike the write methods
                // further down.
                cmd.Parameters.AddWithValue("@CNCID", CncIdText());

                conn.Open();

                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // Only the ori fields are set here. The current fields are filled by the
                        // TextChanged handlers when the boxes are written below.
                        oriZs = myConvertor.ToDecimal(rd[0]);
                        oriZf = myConvertor.ToDecimal(rd[1]);
                        oriWcx = myConvertor.ToDecimal(rd[2]);
                        oriWcy = myConvertor.ToDecimal(rd[3]);
                        oriTcx = myConvertor.ToDecimal(rd[4]);
                        oriTcy = myConvertor.ToDecimal(rd[5]);
                        // The stored TcxyOn flag goes straight into the button, with no ori copy;
                        // it is only written back by UpdateTcxOnTcxy or by the forced-off paths.
                        TcxyBttn.On = myConvertor.ToBool(rd[6]);

                    }
                    rd.Close();
                }
                conn.Close();
            }
            // When a value is 0, the box already reads "0" from the designer, so no TextChanged
            // fires and the field keeps its default 0, which still equals its ori twin.
            ZsTBEx.Text = oriZs.ToString();
            ZfTBEx.Text = oriZf.ToString();
            WcXBoxEx.Text = oriWcx.ToString();
            WcYBoxEx.Text = oriWcy.ToString();
            TcXBoxEx.Text = oriTcx.ToString();
            TcYBoxEx.Text = oriTcy.ToString();

            // A machine whose table cannot move must never keep TcxyOn set, so the flag is cleared
            // both on screen and in the Machine row on every load.
            if(machine.TableMove == false)
            {
                TcxyBttn.On = false;
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TcxyOn", false, "CNCID", machine.CNCID));

            }

            
        }

        /// <summary>
        /// Expects at most one MachG54G59Data row per Gcmd for this CNCID. Rows with another Gcmd
        /// are ignored. A G5x with no row keeps empty boxes and its button off, since the designer
        /// gives those boxes no text.
        /// </summary>
        private void ReadGcmdXYData()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd;
                cmd = conn.CreateCommand();

                cmd.CommandText =
                    "SELECT [Gcmd],[cmdActive],[X],[Y] FROM [dbo].[MachG54G59Data] WHERE [CNCID] =@CNCID";
                cmd.Parameters.AddWithValue("@CNCID", CncIdText());

                conn.Open();

                using (SqlDataReader rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        // Matched exactly and case-sensitively by the switch, so only the six
                        // exact codes G54 to G59 fill a row of controls.
                        string Gcmd = myConvertor.ToString(rd[0]);
                        switch (Gcmd)
                        {
                            case "G54":
                                G54Bttn.On = myConvertor.ToBool(rd[1]);
                                // These assignments fire the X/Y TextChanged handlers, which parse
                                // the text into G54X/G54Y; the other five cases below work the
                                // same way.
                                G54XTBEx.Text = myConvertor.ToString(rd[2]);
                                G54YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                            case "G55":
                                G55Bttn.On = myConvertor.ToBool(rd[1]);
                                G55XTBEx.Text = myConvertor.ToString(rd[2]);
                                G55YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                            case "G56":
                                G56Bttn.On = myConvertor.ToBool(rd[1]);
                                G56XTBEx.Text = myConvertor.ToString(rd[2]);
                                G56YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                            case "G57":
                                G57Bttn.On = myConvertor.ToBool(rd[1]);
                                G57XTBEx.Text = myConvertor.ToString(rd[2]);
                                G57YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                            case "G58":
                                G58Bttn.On = myConvertor.ToBool(rd[1]);
                                G58XTBEx.Text = myConvertor.ToString(rd[2]);
                                G58YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                            case "G59":
                                G59Bttn.On = myConvertor.ToBool(rd[1]);
                                G59XTBEx.Text = myConvertor.ToString(rd[2]);
                                G59YTBEx.Text = myConvertor.ToString(rd[3]);
                                break;
                        }

                    }
                    rd.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Chooses between two pictures by TableMove. The relative paths resolve from the process's
        /// working directory, and a load error only sets the message label.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                if (machine.TableMove == true)
                {
                    BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\MHPfx.jpg");
                }
                else
                {
                    BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\MHPfx2.jpg");
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FixturePosFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                // GetCursoXY fills the click position in form coordinates and gets MsgLab as well.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                // Shifts x onto the coordinate space used by RectArray and PadRect. With a form
                // Width of 782, a click at x=100 is tested as x=342.
                cursorX = cursorX + 1024 - Width;  //調整原座標點
                //========================================================



                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    // A hidden NSavepic means some value differs from its stored twin, so the
                    // click saves. A visible one means nothing is pending, so the same area just
                    // closes the form.
                    if (NSavepic.Visible == false)
                    {
                        SaveWcXWcYZsZfTcxTcy();  //Save Wcx, Wcy to Database
                    }
                    else
                    {
                        Close();
                    }
                    // Returns so the same click is not also handed to the pad logic.
                    return;
                }
                // Any other click goes to the base form's pad handling, which uses the same
                // shifted coordinates.
                PadBaseClick(cursorX, cursorY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Writes only what changed, in this order: Wc pair, the six G5x rows, Zs/Zf, Tc pair, then
        /// the TcxyOn check. After a group is written its ori fields are reset, and ReturnFn runs
        /// last.
        /// </summary>
        private void SaveWcXWcYZsZfTcxTcy()
        {
            StringBuilder sqlCmd = new StringBuilder();

            // Both Wc values are written together when either one differs, and the ori copies are
            // updated only after UpdateTables returns. If it throws, the pending state stays and
            // the click's catch shows the error.
            if (oriWcx != Wcx || oriWcy != Wcy)
            {
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "WcX", Wcx, "CNCID", machine.CNCID));
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "WcY", Wcy, "CNCID", machine.CNCID));

                //UpdateTablesWithSQLString
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
                oriWcx = Wcx;
                oriWcy = Wcy;
            }
                
            // A row whose X and Y boxes are both empty has its button turned off and its database
            // row deleted. Otherwise UpdateGcmdXYData writes the current flag and decimals,
            // updating the row or inserting it, even when nothing in the row changed.
            if (G54XTBEx.Text == "" &&　G54YTBEx.Text == "")
            {
                G54Bttn.On = false;
                DeleteRowForG54G59("G54");
            }
            else
            {
                UpdateGcmdXYData("G54", G54Bttn.On, G54X, G54Y);
            }

            if (G55XTBEx.Text == "" && G55YTBEx.Text == "")
            {
                G55Bttn.On = false;
                DeleteRowForG54G59("G55");
            }
            else
            {
                UpdateGcmdXYData("G55", G55Bttn.On, G55X, G55Y);
            }

            if (G56XTBEx.Text == "" && G56YTBEx.Text == "")
            {
                G56Bttn.On = false;
                DeleteRowForG54G59("G56");
            }
            else
            {
                UpdateGcmdXYData("G56", G56Bttn.On, G56X, G56Y);
            }

            if (G57XTBEx.Text == "" && G57YTBEx.Text == "")
            {
                G57Bttn.On = false;
                DeleteRowForG54G59("G57");
            }
            else
            {
                UpdateGcmdXYData("G57", G57Bttn.On, G57X, G57Y);
            }

            if (G58XTBEx.Text == "" && G58YTBEx.Text == "")
            {
                G58Bttn.On = false;
                DeleteRowForG54G59("G58");
            }
            else
            {
                UpdateGcmdXYData("G58", G58Bttn.On, G58X, G58Y);
            }

            if (G59XTBEx.Text == "" && G59YTBEx.Text == "")
            {
                G59Bttn.On = false;
                DeleteRowForG54G59("G59");
            }
            else
            {
                UpdateGcmdXYData("G59", G59Bttn.On, G59X, G59Y);
            }

            if (oriZs != Zs || oriZf != Zf)
            {
                // Clears the builder so the Wc statements are not sent a second time with the
                // Zs/Zf ones.
                sqlCmd.Remove(0, sqlCmd.Length);  //初始化sqlCmd
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "Zs", Zs, "CNCID", machine.CNCID));
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "Zf", Zf, "CNCID", machine.CNCID));

                //UpdateTablesWithSQLString
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
                oriZs = Zs;
                oriZf = Zf;
            }

            if (oriTcx != Tcx || oriTcy != Tcy)
            {
                // Same clearing step before the Tc statements.
                sqlCmd.Remove(0, sqlCmd.Length);  //初始化sqlCmd
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "TcX", Tcx, "CNCID", machine.CNCID));
                sqlCmd.AppendLine(SQLFunctions.CmdUpdateOneVal("Machine", "TcY", Tcy, "CNCID", machine.CNCID));

                //UpdateTablesWithSQLString
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
                oriTcx = Tcx;
                oriTcy = Tcy;
            }

            // Tc at 0,0 cannot stay switched on. For example, saving with Tc boxes at 0 and 0
            // turns the button off and stores the flag as its text form, "False".
            if(Tcx == 0 && Tcy == 0)
            {
                TcxyBttn.On = false;
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TcxyOn", TcxyBttn.On.ToString(), "CNCID", machine.CNCID));
            }


            // Always reached after a save that did not throw, even when no group needed writing.
            ReturnFn();   //Return to Main Module
        }

        private void FixturePosFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                // Same position handling and x shift as the Click handler.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                cursorX = cursorX + 1024 - Width;  //調整原座標點
                //========================================================

                if (RectArray[0].IsInside(cursorX, cursorY) ||
                    PadRect[16].IsInside(cursorX, cursorY) ||  //BkSpace
                    PadRect[3].IsInside(cursorX, cursorY) ||  //Esc
                    PadRect[7].IsInside(cursorX, cursorY) || //+/-
                    PadRect[11].IsInside(cursorX, cursorY)  //.
                    )
                {
                    // Two quick presses on the save area or on these pad keys also raise
                    // DoubleClick, and returning here keeps such presses from minimizing the form.
                    return;
                }

                // A double-click anywhere else minimizes the form without saving or discarding
                // edits.
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void FixturePosFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Uses the mouse event's own X instead of GetCursoXY, with the same 1024 minus
                // Width shift as the click handlers.
                int X = e.X + 1024 - Width;  //調整原座標點
                int Y = e.Y;

                if (RectArray[0].IsInside(X, Y))
                {
                    // Shows the hand cursor over the save/close area and skips the pad's own hover
                    // logic.
                    myFunctionModel.SetHandCursor(this);
                    return;
                }


                PadMouseMove(X, Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SetEditTxtBoxFn(TextBoxEx tbx)
        {
            // myTxtBox is the shared target that pad input, ZeroToEmpty and SetCursorToEnd act on.
            // Whichever box was set here last receives the next key.
            myTxtBox = tbx;
            myTxtBox.Focus();
            // Marks the target as a text box for the base form's input handling.
            editTxtType = EditTextType.TextBox;
        }

        

        private void G54XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous message so that errors or "Saved!" from earlier actions
                // don't linger.
                MsgLab.Text = string.Empty;
                // Moves pad input to G54 X and passes the box to ZeroToEmpty. The handlers below
                // repeat this for each other box.
                SetEditTxtBoxFn(G54XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G54YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G54YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ZfTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Same steps for the Zf box.
                SetEditTxtBoxFn(ZfTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G55XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Same steps for G55 X; the G55 Y to G59 Y handlers that follow differ only in the
                // box they target.
                SetEditTxtBoxFn(G55XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G55YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G55YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G56XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G56XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G56YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G56YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G57XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G57XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G57YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G57YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G58XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G58XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G58YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G58YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G59XTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G59XTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G59YTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetEditTxtBoxFn(G59YTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //================================

        protected override void No4BttnFn()
        {
            // Closes without saving. Pending edits are dropped, though toggles already clicked
            // have written their rows.
            Close();
        }
        protected override void No8BttnFn()
        {
            // This override and the next two type a minus sign, plus sign or decimal point into
            // myTxtBox through the base form's Input.
            Input("-");
        }
        protected override void No12BttnFn()
        {
            Input("+");
        }
        protected override void No13BttnFn()
        {
            Input(".");
        }
        //================================
        protected override void No4MouseMove()
        {
            // These four hover overrides give the matching pad keys a hand cursor.
            myFunctionModel.SetHandCursor(this);
        }
        protected override void No8MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }
        protected override void No12MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }
        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }

        //===================================================
        // Check if there are changes to the variables
        private void UpdateSavePic()
        {
            // Compares every edited value with its stored twin. For example, G55X loaded as 10 and
            // edited to 10.5 hides the icon, and editing it back to 10.0 shows it again, because
            // decimals 10.0 and 10 compare equal.
            if (oriG54X != G54X || oriG54Y != G54Y ||
                oriG55X != G55X || oriG55Y != G55Y ||
                oriG56X != G56X || oriG56Y != G56Y ||
                oriG57X != G57X || oriG57Y != G57Y ||
                oriG58X != G58X || oriG58Y != G58Y ||
                oriG59X != G59X || oriG59Y != G59Y ||
                oriZs != Zs || oriZf != Zf ||
                oriWcx != Wcx || oriWcy != Wcy ||
                oriTcx != Tcx || oriTcy != Tcy
                )
            {
                // Hiding the icon also makes the save area save instead of close, and stops
                // NSavepic_Click from being reachable.
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }

        private void UpdateGcmdXYData(string Gcmd, Boolean cmdActive, decimal X, decimal Y)
        {
            // Builds an UPDATE for this CNCID and Gcmd. The flag is appended as "True" or "False"
            // and X and Y as decimal text, all inside quotes.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("UPDATE [dbo].[");
            sqlCmd.Append("MachG54G59Data");
            sqlCmd.Append("] SET [cmdActive] = '");
            sqlCmd.Append(cmdActive);
            sqlCmd.Append("',[X] = '");
            sqlCmd.Append(X);
            sqlCmd.Append("',[Y] = '");
            sqlCmd.Append(Y);
            sqlCmd.Append("' WHERE [CNCID]='");
            // Doubling single quotes keeps the CNCID text inside the SQL string literal.
            sqlCmd.Append(CncIdText().Replace("'", "''"));
            sqlCmd.Append("' AND [Gcmd] ='");
            sqlCmd.Append(Gcmd);
            sqlCmd.Append("'");

            // The result of UpdateTables is read here as the number of rows changed. Any result
            // other than 1, such as 0 the first time G57 is saved for this machine, adds the row
            // with an INSERT instead.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString()) != 1)
            {
                InsertGcmdXYData(Gcmd, cmdActive, X, Y);
            }

            // The builder is reused for the event-log text after the SQL has run.
            sqlCmd.Remove(0, sqlCmd.Length);
            sqlCmd.Append("Save work coordinate system data [");
            sqlCmd.Append(Gcmd);
            sqlCmd.Append(",");
            sqlCmd.Append(X);
            sqlCmd.Append(",");
            sqlCmd.Append(Y);
            sqlCmd.Append("] for machine [");
            sqlCmd.Append(machine.CNCID);
            sqlCmd.Append("]");

            // Logs the Gcmd, X, Y and CNCID on every write, whether the row was updated or
            // inserted.
            myFunctionModel.SaveEventLog(sqlCmd.ToString(), "");
        }

        private void InsertGcmdXYData(string Gcmd, Boolean cmdActive, decimal X, decimal Y)
        {
            // The VALUES are listed in the same order as the column list: CNCID, Gcmd, flag, X, Y.
            // The same quoting is used as in the UPDATE.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("INSERT INTO [dbo].[");
            sqlCmd.Append("MachG54G59Data");
            sqlCmd.Append("] ([CNCID],[Gcmd],[cmdActive],[X],[Y]) VALUES('");
            sqlCmd.Append(CncIdText().Replace("'", "''"));
            sqlCmd.Append("','");
            sqlCmd.Append(Gcmd);
            sqlCmd.Append("','");
            sqlCmd.Append(cmdActive);
            sqlCmd.Append("','");
            sqlCmd.Append(X);
            sqlCmd.Append("','");
            sqlCmd.Append(Y);
            sqlCmd.Append("')");

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
        }

        private void G54Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Both boxes must hold text only when the button is about to switch on. Switching
                // off is always allowed.
                if (G54Bttn.On == false)
                {
                    if (G54XTBEx.Text == "" || G54YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                // Flips the flag before writing, so the value stored is the new state.
                if (G54Bttn.On == true)
                {
                    G54Bttn.On = false;
                }
                else
                {
                    G54Bttn.On = true;
                }

                // Turning the row off while both boxes are empty deletes it outright. That path
                // does not reset the snapshot or call UpdateSavePic.
                if (G54Bttn.On == false && G54XTBEx.Text == "" && G54YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G54");
                    return;
                }

                // Otherwise the row is stored with the new flag. For example, X "5" and Y "" while
                // on: the click turns it off and writes X 5 with the last parsed G54Y.
                UpdateGcmdXYData("G54", G54Bttn.On, G54X, G54Y);

                // After a toggle write, only this row's snapshot is reset, since only this row
                // was written.
                oriG54X = G54X;
                oriG54Y = G54Y;
                UpdateSavePic();

                // "Saved!" is shown only after switching on. Switching off writes just the same
                // but leaves the message empty.
                if (G54Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void DeleteRowForG54G59(string Gcmd)
        {
            // Removes this machine's row for the given Gcmd, using the same doubled-quote CNCID
            // text as the other writes.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("DELETE FROM [dbo].[");
            sqlCmd.Append("MachG54G59Data");
            sqlCmd.Append("] WHERE [CNCID] = '");
            sqlCmd.Append(CncIdText().Replace("'", "''"));
            sqlCmd.Append("' AND [Gcmd] = '");
            sqlCmd.Append(Gcmd);
            sqlCmd.Append("'");

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());

            sqlCmd.Remove(0, sqlCmd.Length);
            sqlCmd.Append("Delete work coordinate system [");
            sqlCmd.Append(Gcmd);
            sqlCmd.Append("] for machine [");
            sqlCmd.Append(machine.CNCID);
            sqlCmd.Append("]");

            // Logs the deletion whether or not a row existed to delete.
            myFunctionModel.SaveEventLog(sqlCmd.ToString(), "");
        }

        private void SetOriVal()
        {
            this.oriG54X = G54X;
            this.oriG54Y = G54Y;

            this.oriG55X = G55X;
            this.oriG55Y = G55Y;

            this.oriG56X = G56X;
            this.oriG56Y = G56Y;

            this.oriG57X = G57X;
            this.oriG57Y = G57Y;

            this.oriG58X = G58X;
            this.oriG58Y = G58Y;

            this.oriG59X = G59X;
            this.oriG59Y = G59Y;

            // Zs and Zf are copied here as well. Wc and Tc are not, because ReadZsZfData fills
            // their ori fields directly from the database.
            this.oriZs = Zs;
            this.oriZf = Zf;
        }

        private void G55Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Same toggle sequence as G54Bttn_Click: switching on requires both boxes, the
                // flag flips before writing, and both boxes empty while off deletes the row.
                if (G55Bttn.On == false)
                {
                    if (G55XTBEx.Text == "" || G55YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                if (G55Bttn.On == true)
                {
                    G55Bttn.On = false;
                }
                else
                {
                    G55Bttn.On = true;
                }

                if (G55Bttn.On == false && G55XTBEx.Text == "" && G55YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G55");
                    return;
                }

                UpdateGcmdXYData("G55", G55Bttn.On, G55X, G55Y);
                // Only G55's snapshot is reset, because only its row was written; other pending
                // edits keep NSavepic hidden.
                oriG55X = G55X;
                oriG55Y = G55Y;
                UpdateSavePic();
                if (G55Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G56Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // G56 follows the same checks and order as the other G5x toggles.
                if (G56Bttn.On == false)
                {
                    if (G56XTBEx.Text == "" || G56YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                if (G56Bttn.On == true)
                {
                    G56Bttn.On = false;
                }
                else
                {
                    G56Bttn.On = true;
                }

                if (G56Bttn.On == false && G56XTBEx.Text == "" && G56YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G56");
                    return;
                }

                // Writes the new flag with the current G56 decimals, updating the row or inserting
                // it.
                UpdateGcmdXYData("G56", G56Bttn.On, G56X, G56Y);
                oriG56X = G56X;
                oriG56Y = G56Y;
                UpdateSavePic();
                if (G56Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G57Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // G57 follows the same checks and order as the other G5x toggles.
                if (G57Bttn.On == false)
                {
                    if (G57XTBEx.Text == "" || G57YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                if (G57Bttn.On == true)
                {
                    G57Bttn.On = false;
                }
                else
                {
                    G57Bttn.On = true;
                }

                if (G57Bttn.On == false && G57XTBEx.Text == "" && G57YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G57");
                    return;
                }

                // After writing, resetting oriG57X/Y lets UpdateSavePic show the icon again if
                // nothing else is pending.
                UpdateGcmdXYData("G57", G57Bttn.On, G57X, G57Y);
                oriG57X = G57X;
                oriG57Y = G57Y;
                UpdateSavePic();
                if (G57Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G58Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // G58 follows the same checks and order as the other G5x toggles.
                if (G58Bttn.On == false)
                {
                    if (G58XTBEx.Text == "" || G58YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                if (G58Bttn.On == true)
                {
                    G58Bttn.On = false;
                }
                else
                {
                    G58Bttn.On = true;
                }

                if (G58Bttn.On == false && G58XTBEx.Text == "" && G58YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G58");
                    return;
                }

                // Writes the new flag with the current G58 decimals, updating the row or inserting
                // it.
                UpdateGcmdXYData("G58", G58Bttn.On, G58X, G58Y);
                oriG58X = G58X;
                oriG58Y = G58Y;
                UpdateSavePic();
                if (G58Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G59Bttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // G59 follows the same checks and order as the other G5x toggles.
                if (G59Bttn.On == false)
                {
                    if (G59XTBEx.Text == "" || G59YTBEx.Text == "")
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }
                if (G59Bttn.On == true)
                {
                    G59Bttn.On = false;
                }
                else
                {
                    G59Bttn.On = true;
                }

                if (G59Bttn.On == false && G59XTBEx.Text == "" && G59YTBEx.Text == "")
                {
                    DeleteRowForG54G59("G59");
                    return;
                }

                // Writes the new flag with the current G59 decimals, updating the row or inserting
                // it.
                UpdateGcmdXYData("G59", G59Bttn.On, G59X, G59Y);
                oriG59X = G59X;
                oriG59Y = G59Y;
                UpdateSavePic();
                if (G59Bttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G54XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When ChkDotMinusPlusTextBoxEx returns true, the handler stops before parsing, so
                // G54X keeps its previous value.
                if(myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                // Parsing is skipped as well when ChkCommaInputForDecimal returns false. This
                // handler also runs during ReadGcmdXYData, which is how the loaded values reach
                // the fields.
                if (myFunctionModel.ChkCommaInputForDecimal(G54XTBEx) == false)
                {
                    return;
                }

                // Both checks passed, so the text is parsed into G54X and the icon is refreshed.
                // The eleven handlers below do the same for their own box and field.
                G54X = myConvertor.ToDecimal(G54XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G54YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G54YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G54Y.
                G54Y = myConvertor.ToDecimal(G54YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G55XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G55XTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G55X.
                G55X = myConvertor.ToDecimal(G55XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G55YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G55YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G55Y.
                G55Y = myConvertor.ToDecimal(G55YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G56XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G56XTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G56X.
                G56X = myConvertor.ToDecimal(G56XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G56YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G56YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G56Y.
                G56Y = myConvertor.ToDecimal(G56YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G57XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G57XTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G57X.
                G57X = myConvertor.ToDecimal(G57XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G57YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G57YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G57Y.
                G57Y = myConvertor.ToDecimal(G57YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G58XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G58XTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G58X.
                G58X = myConvertor.ToDecimal(G58XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G58YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G58YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G58Y.
                G58Y = myConvertor.ToDecimal(G58YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G59XTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G59XTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G59X.
                G59X = myConvertor.ToDecimal(G59XTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void G59YTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (myFunctionModel.ChkCommaInputForDecimal(G59YTBEx) == false)
                {
                    return;
                }

                // Same two checks, then the text is parsed into G59Y.
                G59Y = myConvertor.ToDecimal(G59YTBEx.Text);
                UpdateSavePic();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //======================================================================
        private void ZfTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;
                if (myFunctionModel.ChkCommaInputForDecimal(ZfTBEx) == false) return;

                // An empty box leaves Zf at its last value. UpdateSavePic still runs below.
                if (ZfTBEx.Text != "")
                {
                    Zf = myConvertor.ToDecimal(ZfTBEx.Text);
                    // Negative input is turned positive. For example, "-3.5" becomes Zf 3.5.
                    // Writing "3.5" back fires this handler again, which parses 3.5, before the
                    // cursor is moved and the warning is shown.
                    if (Zf < 0)
                    {
                        Zf = Math.Abs(myConvertor.ToDecimal(ZfTBEx.Text));
                        ZfTBEx.Text = Zf.ToString();
                        myFunctionModel.SetCursorToEnd(ZfTBEx);
                        MsgLab.Text = "Zf value must be positive!";
                    }
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WcXBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Unlike the G5x and Z boxes, there is no comma check here, and parsing goes
                // through Convert.ToDecimal.
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (WcXBoxEx.Text != "")
                {
                    // Empty text leaves Wcx unchanged. Text that isn't a number throws, and the
                    // catch shows the error.
                    Wcx = Convert.ToDecimal(WcXBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WcYBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                if (WcYBoxEx.Text != "")
                {
                    // Same handling for Wcy: empty text keeps the old value, and text that isn't a
                    // number ends in the catch.
                    Wcy = Convert.ToDecimal(WcYBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WcXBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Makes the Wc X box the target of pad input and passes it to ZeroToEmpty.
                SetEditTxtBoxFn(WcXBoxEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void WcYBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Makes the Wc Y box the target of pad input and passes it to ZeroToEmpty.
                SetEditTxtBoxFn(WcYBoxEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ZsTBEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;
                if (myFunctionModel.ChkCommaInputForDecimal(ZsTBEx) == false) return;

                if (ZsTBEx.Text != "")
                {
                    Zs = myConvertor.ToDecimal(ZsTBEx.Text);
                    // Same sign rule as Zf: for example, "-2" becomes Zs 2, the box is rewritten
                    // and a warning is shown.
                    if (Zs < 0)
                    {
                        Zs = Math.Abs(myConvertor.ToDecimal(ZsTBEx.Text));
                        ZsTBEx.Text = Zs.ToString();
                        myFunctionModel.SetCursorToEnd(ZsTBEx);
                        MsgLab.Text = "Zs value must be positive!";
                    }
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ZsTBEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Makes the Zs box the target of pad input and passes it to ZeroToEmpty.
                SetEditTxtBoxFn(ZsTBEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TcXBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Makes the Tc X box the target of pad input and passes it to ZeroToEmpty.
                SetEditTxtBoxFn(TcXBoxEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TcYBoxEx_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                // Makes the Tc Y box the target of pad input and passes it to ZeroToEmpty.
                SetEditTxtBoxFn(TcYBoxEx);
                myFunctionModel.ZeroToEmpty(myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TcXBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                // Same handling as the Wc boxes: no comma check, Convert.ToDecimal, and empty text
                // keeps the previous Tcx.
                if (TcXBoxEx.Text != "")
                {
                    Tcx = Convert.ToDecimal(TcXBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TcYBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;

                // Same handling for Tcy: empty text keeps the old value, and text that isn't a
                // number ends in the catch.
                if (TcYBoxEx.Text != "")
                {
                    Tcy = Convert.ToDecimal(TcYBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TcxyBttn_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (TcxyBttn.On == false)
                {
                    // Switching on needs both boxes filled and a location other than 0,0. For
                    // example, Tc 0 and 0 is refused, which matches the save path forcing the flag
                    // off at 0,0.
                    if (TcXBoxEx.Text == "" || TcYBoxEx.Text == "" || (Tcx == 0 && Tcy == 0))
                    {
                        MsgLab.Text = "Please input both X and Y values first!";
                        return;
                    }
                }

                // Checked in both directions, so on a machine whose table cannot move the flag
                // cannot be switched on or off here.
                if (machine.TableMove == false)
                {
                    MsgLab.Text = "The machine table movable is not turned ON in 'Machine Status' module!";
                    return;
                }

                if (TcxyBttn.On == true)
                {
                    TcxyBttn.On = false;
                }
                else
                {
                    TcxyBttn.On = true;
                }

                // Writes the new flag together with the current Tc values and resets their ori
                // copies, so UpdateSavePic can clear a pending Tc edit.
                UpdateTcxOnTcxy();
                UpdateSavePic();

                // "Saved!" appears only after switching on, although switching off also writes.
                if (TcxyBttn.On == true)
                {
                    MsgLab.Text = "Saved!";
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void UpdateTcxOnTcxy()
        {
            // A single UPDATE stores TcxyOn, TcX and TcY for this CNCID. The flag goes in as
            // "True" or "False" and the CNCID with its quotes doubled.
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.Append("UPDATE [dbo].[");
            sqlCmd.Append("Machine");
            sqlCmd.Append("] SET [TcxyOn] = '");
            sqlCmd.Append(TcxyBttn.On);
            sqlCmd.Append("',[TcX] = '");
            sqlCmd.Append(Tcx);
            sqlCmd.Append("',[TcY] = '");
            sqlCmd.Append(Tcy);
            sqlCmd.Append("' WHERE [CNCID]='");
            sqlCmd.Append(CncIdText().Replace("'", "''"));
            sqlCmd.Append("'");

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
            // The ori Tc values are reset because TcX and TcY were just written; UpdateSavePic
            // runs afterwards in the caller.
            this.oriTcx = Tcx;
            this.oriTcy = Tcy;

            sqlCmd.Remove(0, sqlCmd.Length);
            sqlCmd.Append("Save tool change location data ( TcxyOn = ");
            sqlCmd.Append(TcxyBttn.On);
            sqlCmd.Append(", TcX =");
            sqlCmd.Append(Tcx);
            sqlCmd.Append(", TcY =");
            sqlCmd.Append(Tcy);
            sqlCmd.Append(") for machine [");
            sqlCmd.Append(machine.CNCID);
            sqlCmd.Append("]");

            // Logs the flag and both Tc values for this machine on every write.
            myFunctionModel.SaveEventLog(sqlCmd.ToString(), "");
        }
        //=====================================
        private void NSavepic_Click(object sender, EventArgs e)
        {
            // Clicking the icon closes without saving. Once UpdateSavePic hides the icon for
            // pending edits, it cannot be clicked.
            Close();
        }
        //==============================================
    }
}
