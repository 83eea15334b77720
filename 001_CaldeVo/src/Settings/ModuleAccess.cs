/*
 * Edits which of 13 module and machine-type permissions a chosen user holds, shown as on/off
 * toggles. On load, the user's row is read from the User table into two parallel arrays:
 * AccStatusDB keeps the values as loaded, and AccStatus takes each click's toggle. UpdatePic
 * copies an AccStatus entry onto its toggle. UpdateSavePic shows NSavepic only while the two
 * arrays agree, so the save region works only when something has changed. Save writes just the
 * changed columns and updates the logged-in user's in-memory flags when that is the user being
 * edited; the click handler then logs the event and returns to the calling screen.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public partial class ModuleAccess : my16BttnForm
    {
        /// <summary>
        /// Length of every per-permission array. Index i links FieldName[i], column i of the SELECT
        /// in ReadDataFromDB, case i of UpdatePic and OnOffBttn(i+1).
        /// </summary>
        private const int count = 13;

        /// <summary>
        /// User table column names in index order. SaveFn uses each name both as the column to
        /// update and as the key of its switch, so renaming one here requires changing the matching
        /// case there.
        /// </summary>
        private readonly string[] FieldName = new string[] { "ToolManagement", "ToolTransfer", "ProgramUpload",
                                                                    "Mcode", "Gcode", "MA", "MB", "MD", "ME", "MF", "MG", "MH", "MK" };
        /// <summary>
        /// Name of the user being edited; it must be set before the form loads. It selects the row
        /// that is read and the rows that are updated, and Load shows it in label21.
        /// </summary>
        public static string UserNameSelected;

        /// <summary>
        /// Values as last read from the database. Save and UpdateSavePic compare them with
        /// AccStatus to find pending changes.
        /// </summary>
        private readonly bool[] AccStatusDB = new bool[count];
        private readonly bool[] AccStatus = new bool[count];

        /// <summary>
        /// Passed to ReturnFn when saving or returning; it holds whatever the caller stored.
        /// </summary>
        public static string CallClassType = string.Empty;

        public ModuleAccess()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var ret = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style. It paints the form and
                // all its child controls together with double buffering, which reduces flicker
                // when many toggles redraw over the background image.
                ret.ExStyle |= 0x02000000;
                return ret;
            }
        }

        /// <summary>
        /// Copies every AccStatus entry onto its toggle. Load runs it after ReadUserMasterDB so the
        /// toggles start at the stored values.
        /// </summary>
        private void IniStatuPic()
        {
            for (var i = 0; i < count; i++)
            {
                UpdatePic(i);
            }
        }

        /// <summary>
        /// Returns the 13 flags of the User row whose Name equals name. Columns are read by
        /// position, so the SELECT order must stay aligned with FieldName. With no matching row,
        /// all flags stay false; with several rows, the last one read wins because each row
        /// overwrites the array.
        /// </summary>
        private bool[] ReadDataFromDB(string name)
        {
            var ret = new bool[count];
            var con = new SqlConnection(myStaticVar.ConnStrTWMDB);
            try
            {
                var s = new StringBuilder();
                s.Append( "SELECT [ToolManagement], [ToolTransfer],[ProgramUpload],");
                s.Append("[Mcode],[Gcode],[MA],[MB],[MD],[ME],[MF],[MG],[MH],[MK] FROM [dbo].[");
                s.Append("User"); s.Append("] WHERE [Name]=@name");

                var cmd = con.CreateCommand();
                cmd.CommandText = s.ToString();
                // A null name becomes DBNull, and an SQL comparison with NULL using = matches no
                // row, so the result is then all false.
                cmd.Parameters.AddWithValue("@name", (object)name ?? DBNull.Value);
                con.Open();
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ret[0] = myConvertor.ToBool(rdr[0]);
                        ret[1] = myConvertor.ToBool(rdr[1]);
                        ret[2] = myConvertor.ToBool(rdr[2]);
                        ret[3] = myConvertor.ToBool(rdr[3]);
                        ret[4] = myConvertor.ToBool(rdr[4]);
                        ret[5] = myConvertor.ToBool(rdr[5]);
                        ret[6] = myConvertor.ToBool(rdr[6]);
                        ret[7] = myConvertor.ToBool(rdr[7]);
                        ret[8] = myConvertor.ToBool(rdr[8]);
                        ret[9] = myConvertor.ToBool(rdr[9]);
                        ret[10] = myConvertor.ToBool(rdr[10]);
                        ret[11] = myConvertor.ToBool(rdr[11]);
                        ret[12] = myConvertor.ToBool(rdr[12]);
                    }
                    rdr.Close();
                }
                con.Close();
            }
            finally
            {
                // Disposes the connection even when Open or the read throws; the exception still
                // reaches Load, which shows it in MsgLab.
                if (con != null) { con.Dispose(); }
            }
            return ret;
        }

        /// <summary>
        /// Writes only the entries whose edited value differs from the loaded one, using one UPDATE
        /// per column. If an update throws, the columns already written stay written and the later
        /// ones are not attempted.
        /// </summary>
        private void Save()
        {
            for (var i = 0; i < count; i++)
            {
                if (AccStatus[i] != AccStatusDB[i])
                {
                    SaveFn(UserNameSelected, AccStatus[i], FieldName[i]);
                }
            }
        }

        private void SaveFn(string userName, bool access, string fieldName)
        {
            var strSQL = SQLFunctions.CmdUpdateOneVal("User", fieldName, access, "Name", userName);

            // UpdateTables returning 0 is treated as failure and raised as an exception. This
            // stops Save and lands in the catch of ModuleAccess_Click.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strSQL) == 0) throw new Exception("Failed to save data!");
            // The in-memory user object is updated only for the logged-in user. Otherwise only
            // the database changes.
            if (TWformObject.Instance.user.Name != userName) return;

            // Copies the new value into the matching property of the current user. Some columns
            // map to differently named properties, for example ProgramUpload to JobControl; a
            // field name with no case changes only the database.
            switch (fieldName)
            {
                case  "ToolManagement":
                    TWformObject.Instance.user.ToolManagement = access;
                    break;

                case "ToolTransfer":
                    TWformObject.Instance.user.ToolTransfer = access;
                    break;

                case "ProgramUpload":
                    TWformObject.Instance.user.JobControl = access;
                    break;

                case "Mcode":
                    TWformObject.Instance.user.MCodeEdit = access;
                    break;

                case "Gcode":
                    TWformObject.Instance.user.GCodeEdit = access;
                    break;

                case "MA":
                    TWformObject.Instance.user.MA = access;
                    break;

                case "MB":
                    TWformObject.Instance.user.MB = access;
                    break;

                case "MD":
                    TWformObject.Instance.user.MD = access;
                    break;

                case "ME":
                    TWformObject.Instance.user.ME = access;
                    break;

                case "MF":
                    TWformObject.Instance.user.MF = access;
                    break;

                case "MG":
                    TWformObject.Instance.user.MG = access;
                    break;

                case "MH":
                    TWformObject.Instance.user.MH = access;
                    break;

                case "MK":
                    TWformObject.Instance.user.MK = access;
                    break;
            }
        }

        /// <summary>
        /// Copies the loaded flags into both arrays, so right after loading AccStatusHasChanged is
        /// false and nothing is pending.
        /// </summary>
        private void ReadUserMasterDB()
        {
            var tempArray = ReadDataFromDB(UserNameSelected);
            for (var i = 0; i < count; i++)
            {
                AccStatusDB[i] = tempArray[i];
                AccStatus[i] = tempArray[i];
            }
        }

        /// <summary>
        /// The arrays must be filled before IniStatuPic reads AccStatus. Any failure is shown in
        /// MsgLab, and the remaining steps in the try are skipped.
        /// </summary>
        private void ModuleAccess_Load(object sender, EventArgs e)
        {
            try
            {
                ReadUserMasterDB();
                IniStatuPic();
                label21.Text = UserNameSelected;
                myFunctionModel.GetNSavePic(NSavepic);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background is set even when reading the user fails.
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\MODUSEC.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Handles a click on the form by testing the cursor against RectArray regions. Region 0
        /// saves and returns, region 2 calls ExitFn, and region 3 returns without saving.
        /// </summary>
        private void ModuleAccess_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    // NSavepic is hidden only while changes are pending, so this click does
                    // nothing when nothing has changed. The log entry and the return happen only
                    // if every update succeeded.
                    if (!NSavepic.Visible)
                    {
                        Save();
                        var s = new StringBuilder();
                        s.Append("Change user [");
                        s.Append(UserNameSelected);
                        s.Append("] module access permission.");
                        myFunctionModel.SaveEventLog(s.ToString(), "");

                        ReturnFn(CallClassType);
                    }
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn(CallClassType);
                }
                // Re-checked after every handled click so NSavepic matches the arrays; it is
                // skipped when an exception is caught.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor only over the three regions that ModuleAccess_Click acts on.
        /// </summary>
        private void ModuleAccess_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                var cursorX = e.X;
                var cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY)) myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Maps index i to OnOffBttn(i+1), so 5 goes to OnOffBttn6; an index outside 0 to 12
        /// changes nothing.
        /// </summary>
        private void UpdatePic(int i)
        {
            switch (i)
            {
                case 0:
                    OnOffBttn1.On = AccStatus[i];
                    break;

                case 1:
                    OnOffBttn2.On = AccStatus[i];
                    break;

                case 2:
                    OnOffBttn3.On = AccStatus[i];
                    break;

                case 3:
                    OnOffBttn4.On = AccStatus[i];
                    break;

                case 4:
                    OnOffBttn5.On = AccStatus[i];
                    break;

                case 5:
                    OnOffBttn6.On = AccStatus[i];
                    break;

                case 6:
                    OnOffBttn7.On = AccStatus[i];
                    break;

                case 7:
                    OnOffBttn8.On = AccStatus[i];
                    break;

                case 8:
                    OnOffBttn9.On = AccStatus[i];
                    break;

                case 9:
                    OnOffBttn10.On = AccStatus[i];
                    break;

                case 10:
                    OnOffBttn11.On = AccStatus[i];
                    break;

                case 11:
                    OnOffBttn12.On = AccStatus[i];
                    break;

                case 12:
                    OnOffBttn13.On = AccStatus[i];
                    break;
            }
        }

        /// <summary>
        /// Flips one permission, then refreshes its toggle and NSavepic. Example: a value loaded as
        /// true becomes false on the first click, which differs from AccStatusDB, so NSavepic
        /// hides. A second click restores true, the arrays agree again and NSavepic reappears.
        /// </summary>
        private void EventFn(int i)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (AccStatus[i]) AccStatus[i] = false;
                else AccStatus[i] = true;
                UpdatePic(i);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            EventFn(0);
        }

        private void label2_Click(object sender, EventArgs e)
        {
            EventFn(1);
        }

        private void label3_Click(object sender, EventArgs e)
        {
            EventFn(2);
        }

        private void label4_Click(object sender, EventArgs e)
        {
            EventFn(3);
        }

        private void label5_Click(object sender, EventArgs e)
        {
            EventFn(4);
        }

        /// <summary>
        /// Machine-type permissions (indices 5 to 12) toggle only when MachExist accepts the type
        /// name equal to FieldName at that index; indices 0 to 4 toggle without a check.
        /// </summary>
        private void label6_Click(object sender, EventArgs e)
        {
            if (MachExist("MA"))
            {
                EventFn(5);
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {
            if (MachExist("MB"))
            {
                EventFn(6);
            }
        }

        private void label8_Click(object sender, EventArgs e)
        {
            if (MachExist("MD"))
            {
                EventFn(7);
            }
        }

        private void label9_Click(object sender, EventArgs e)
        {
            if (MachExist("ME"))
            {
                EventFn(8);
            }
        }

        /// <summary>
        /// Returns true when ChkTrueFalse reports a MachTaper row whose MachTlType equals MachType.
        /// Otherwise it writes a message to MsgLab and returns false, and the caller leaves the
        /// permission unchanged.
        /// </summary>
        private bool MachExist(string MachType)
        {
            CleanUpMsg();

            var strSQL =SQLFunctions.CmdSelect("MachTaper", "MachTlType", "MachTlType", MachType);

            if (SQLFunctions.ChkTrueFalse(strSQL)) return true;

            MsgLab.Text = "This machine type has not been expended yet! Please expand it first.";
            return false;
        }

        /// <summary>
        /// Returns true as soon as any index differs between the edited and the loaded flags, and
        /// false when all 13 match.
        /// </summary>
        private bool AccStatusHasChanged()
        {
            for (var i = 0; i < count; i++)
            {
                if (AccStatus[i] != AccStatusDB[i]) return true;
            }

            return false;
        }

        /// <summary>
        /// A visible NSavepic means nothing to save and a hidden one means pending changes;
        /// ModuleAccess_Click saves only in the hidden state.
        /// </summary>
        private void UpdateSavePic()
        {
            if (AccStatusHasChanged()) NSavepic.Visible = false;
            else NSavepic.Visible = true;
        }

        /// <summary>
        /// The designer wires this to the MouseMove of label1 through label9; it shows the toggle
        /// hint for the label under the cursor.
        /// </summary>
        private void label_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, (Label)sender, "Click here to turn ON or OFF");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Checks the same regions 0, 2 and 3 that ModuleAccess_Click handles.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
                return true;
            return false;
        }

        /// <summary>
        /// Minimizes the form on a double-click outside the active regions. Inside them the
        /// double-click is ignored and ModuleAccess_Click handles the click.
        /// </summary>
        private void ModuleAccess_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX;
                int cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY)) return;
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void OnOffBttn1_Click(object sender, EventArgs e)
        {
            EventFn(0);
        }

        private void OnOffBttn2_Click(object sender, EventArgs e)
        {
            EventFn(1);
        }

        private void OnOffBttn3_Click(object sender, EventArgs e)
        {
            EventFn(2);
        }

        private void OnOffBttn4_Click(object sender, EventArgs e)
        {
            EventFn(3);
        }

        private void OnOffBttn5_Click(object sender, EventArgs e)
        {
            EventFn(4);
        }

        /// <summary>
        /// Each on/off button repeats the guard of the label beside it, so clicking either one
        /// toggles the same index.
        /// </summary>
        private void OnOffBttn6_Click(object sender, EventArgs e)
        {
            if (MachExist("MA")) EventFn(5);
        }

        private void OnOffBttn7_Click(object sender, EventArgs e)
        {
            if (MachExist("MB")) EventFn(6);
        }

        private void OnOffBttn8_Click(object sender, EventArgs e)
        {
            if (MachExist("MD")) EventFn(7);
        }

        private void OnOffBttn9_Click(object sender, EventArgs e)
        {
            if (MachExist("ME")) EventFn(8);
        }

        private void label10_Click(object sender, EventArgs e)
        {
            if (MachExist("MF")) EventFn(9);
        }

        private void label11_Click(object sender, EventArgs e)
        {
            if (MachExist("MG")) EventFn(10);
        }

        private void label12_Click(object sender, EventArgs e)
        {
            if (MachExist("MH")) EventFn(11);
        }

        private void label13_Click(object sender, EventArgs e)
        {
            if (MachExist("MK")) EventFn(12);
        }

        private void OnOffBttn10_Click(object sender, EventArgs e)
        {
            if (MachExist("MF")) EventFn(9);
        }

        private void OnOffBttn11_Click(object sender, EventArgs e)
        {
            if (MachExist("MG")) EventFn(10);
        }

        private void OnOffBttn12_Click(object sender, EventArgs e)
        {
            if (MachExist("MH")) EventFn(11);
        }

        private void OnOffBttn13_Click(object sender, EventArgs e)
        {
            if (MachExist("MK")) EventFn(12);
        }
    }
}
