/*
 * Settings screen that loads, edits and saves whether the printer and email are default outputs,
 * the email address that receives order files, and one SMTP account row, all kept in a SQL Server
 * database. Each value is held twice: the Org copy as last read from or written to the database,
 * and a working copy that clicks and text boxes change. UpdateSavePic compares the two after each
 * change and shows NSavepic only when they match, and both Save buttons act only while it is
 * hidden. PageShow chooses between the order-desk page and the email setup page; the form's click,
 * double-click and mouse-move handlers hand the cursor position to that page's handler, which
 * hit-tests the RectArray regions. OrderDesk_Load must fill both copies before any of this, and a
 * successful save copies each working value into its Org field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using System.ComponentModel;
using System.Data.SqlClient;

namespace CaldeVo.Settings
{
    public class OrderDesk : KeyBoardEditBase
    {
        /// <summary>
        /// Fields ending in Org mirror the database; their namesakes without the suffix are the
        /// edited values, and a mismatch in any compared pair hides NSavepic so Save is enabled.
        /// </summary>
        private bool PrinterSetDftOrg;
        private bool EmailSetDftOrg;
        private string EmailValueOrg;
        /// <summary>
        /// Values for PageShow; every switch on PageShow ignores any other value.
        /// </summary>
        private const int OrderDeskPage = 0;
        private const int EmailSetPage = 1;
        private int PageShow;
        private bool PrinterSetDft;
        private bool EmailSetDft;
        private string EmailValue;
        private string SMTPValueOrg;
        private string SMTPUserAccValueOrg;
        private string SMTPUserPwdValueOrg;
        private string SMTPUserEmailValueOrg;
        /// <summary>
        /// Starts at 25 and keeps that value if GetSMTPInfoDB finds no row with ID 1, so the port
        /// box then shows "25".
        /// </summary>
        private int SMTPPortOrg = 25;
        private string SMTPValue;
        private string SMTPUserAccValue;
        private string SMTPUserPwdValue;
        private string SMTPUserEmailValue;
        private int SMTPPort;

        private System.ComponentModel.IContainer components;
        private Label EmailLabel;
        private PictureBox PrintpicBox;
        private PictureBox EmailpicBox;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private PictureBox NSavepic;
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx4;
        private TextBoxEx textBoxEx3;
        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx5;
        private Label label5;
        private TextBoxEx textBoxEx6;
        private Label label6;

        public OrderDesk()
        {
            // Only builds the controls; database values are read later in OrderDesk_Load.
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this extended style Windows paints the form and all its child controls
                // bottom to top in one double-buffered pass, which keeps the full-screen
                // background images and transparent controls from flickering on redraw.
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void SetBkgImage()
        {
            // Visibility is first reset to the email-page layout and then changed for the
            // order-desk page, so each call derives the layout only from PageShow and the two
            // default flags, not from whatever the previous page left behind.
            try
            {
                PrintpicBox.Visible = false;
                EmailpicBox.Visible = false;
                groupBox1.Visible = true;
                textBoxEx5.Visible = true;
                label6.Visible = true;
                PrintpicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\Default Printer.jpg");
                EmailpicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\Email on.jpg");
                if (PageShow == EmailSetPage)
                {
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ODKL.jpg");
                }
                else
                {
                    // On the order-desk page a picture box shown over its spot marks that output
                    // as on; clicking the picture box turns it off again.
                    if (PrinterSetDft)
                        PrintpicBox.Visible = true;
                    if (EmailSetDft)
                        EmailpicBox.Visible = true;
                    groupBox1.Visible = false;
                    textBoxEx5.Visible = false;
                    label6.Visible = false;
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ODK.jpg");
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as an image that cannot be loaded, is only shown in MsgLab and
                // does not stop the form.
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads the printer flag into PrinterSetDftOrg only; OrderDesk_Load copies it into the
        /// working flag afterwards.
        /// </summary>
        private void GetPrinterDefaultDB()
        {
            // SQLFunctions builds the query from table OrderDesk, field SetDefault and the key
            // column Name with value Printer.
            string CmdStr =
                SQLFunctions.CmdSelect("OrderDesk",
                "SetDefault", "Name", "Printer");

            PrinterSetDftOrg = myConvertor.ToBool(
                SQLFunctions.SelectOneField(CmdStr, myStaticVar.ConnStrTWMDB));
        }

        /// <summary>
        /// Reads the Email row of OrderDesk into EmailSetDftOrg and EmailValueOrg; if no row
        /// matches, both keep their earlier values, and if several match, the last row read wins.
        /// </summary>
        private void GetEmailVauleDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder str = new StringBuilder();

                str.Append("SELECT [");
                str.Append("SetDefault");
                str.Append("],[");
                str.Append("Value");
                str.Append("] FROM [dbo].[");
                str.Append("OrderDesk");
                str.Append("] WHERE [");
                str.Append("Name");
                str.Append("]='");
                str.Append("Email");
                str.Append("'");
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = str.ToString();
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        EmailSetDftOrg = myConvertor.ToBool(reader[0]);
                        EmailValueOrg = myConvertor.ToString(reader[1]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
        }
        /// <summary>
        /// Reads the SMTP account row with ID 1 into the five SMTP Org fields; SMTPInfoSave later
        /// updates the same row.
        /// </summary>
        private void GetSMTPInfoDB()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder str = new StringBuilder();

                str.Append("SELECT [Server],[AccountName],[Password],[Email],[Port] FROM [dbo].[");
                str.Append("SMTPInfo");
                str.Append("] WHERE [");
                str.Append("ID");
                str.Append("] ='1'");
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = str.ToString();
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        //SMTP=[0],Account=[1],Pwd=[2],Email=[3],Port=[4]
                        SMTPValueOrg = myConvertor.ToString(reader[0]);
                        SMTPUserAccValueOrg = myConvertor.ToString(reader[1]);
                        SMTPUserPwdValueOrg = myConvertor.ToString(reader[2]);
                        SMTPUserEmailValueOrg = myConvertor.ToString(reader[3]);
                        // The Int16 result widens to int; with no matching row this line never
                        // runs and the port stays at its field default of 25.
                        SMTPPortOrg = myConvertor.ToInt16(reader[4]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Runs once when the form loads: the three reads fill the Org fields, the working fields
        /// are copied from them, and the boxes are filled, so nothing differs yet and UpdateSavePic
        /// shows NSavepic.
        /// </summary>
        private void OrderDesk_Load(object sender, EventArgs e)
        {
            try
            {
                // If any read throws, the remaining reads and copies are skipped, the message goes
                // to MsgLab, and finally still lays out the page.
                GetPrinterDefaultDB();
                GetEmailVauleDB();
                GetSMTPInfoDB();

                PrinterSetDft = PrinterSetDftOrg;
                EmailSetDft = EmailSetDftOrg;
                EmailValue = EmailValueOrg;
                EmailLabel.Text = EmailValueOrg;
                PageShow = 0;

                SMTPValue = SMTPValueOrg;
                SMTPUserAccValue = SMTPUserAccValueOrg;
                SMTPUserPwdValue = SMTPUserPwdValueOrg;
                SMTPUserEmailValue = SMTPUserEmailValueOrg;
                SMTPPort = SMTPPortOrg;
                // Where an assignment changes a box's text, it raises that box's TextChanged
                // handler, which copies the text back into its working field and calls
                // UpdateSavePic; the values are already equal, so nothing is marked as changed.
                textBoxEx1.Text = SMTPValueOrg;
                textBoxEx2.Text = SMTPUserAccValueOrg;
                textBoxEx3.Text = SMTPUserPwdValueOrg;
                textBoxEx4.Text = SMTPUserEmailValueOrg;
                textBoxEx5.Text = EmailValue;
                // The port is shown as text; textBoxEx6_TextChanged parses it back into SMTPPort.
                textBoxEx6.Text = SMTPPortOrg.ToString();

                // NSavepic is handed to myFunctionModel.GetNSavePic before UpdateSavePic sets its
                // visibility from the compared values.
                myFunctionModel.GetNSavePic(NSavepic);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }
        /// <summary>
        /// Builds the UPDATE for the SMTPInfo row with ID 1; the five parameter names must match
        /// those SMTPInfoSave passes, or the command fails when run.
        /// </summary>
        private string SetSMTPUpdateCmdText()
        {
            StringBuilder str = new StringBuilder();
            str.Append("UPDATE [dbo].[");
            str.Append("SMTPInfo");
            str.Append("] SET [");
            str.Append("Server");
            str.Append("] = @Server, [");
            str.Append("AccountName");
            str.Append("] = @AccountName, [");
            str.Append("Password");
            str.Append("] = @Password, [");
            str.Append("Email");
            str.Append("] = @Email, [");
            str.Append("Port");
            str.Append("] = @Port WHERE [");
            str.Append("ID");
            str.Append("]= '1'");
            return str.ToString();
        }
        /// <summary>
        /// Opens a new connection for each call and returns the affected-row count; callers count
        /// exactly 1 as success. The using block closes the connection even when ExecuteNonQuery
        /// throws.
        /// </summary>
        private int ExecuteUpdate(string CmdStr, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = CmdStr;
                cmd.Parameters.AddRange(parameters);
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Writes each default flag only if it differs from its Org copy, so an unchanged flag
        /// costs no database call.
        /// </summary>
        private void OrderDeskSave()
        {
            if (PrinterSetDft != PrinterSetDftOrg)
            {
                string CmdStr =
                SQLFunctions.CmdUpdateOneVal("OrderDesk",
                "SetDefault", PrinterSetDft, "Name", "Printer");
                // Only when exactly one row is updated are the Org flag and the event log updated;
                // with any other count the Org flag stays as it was, so the change still counts as
                // unsaved. Appending a bool writes True or False, giving for example "Set
                // OrderDesk Printer Default [True]".
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr) == 1)
                {
                    PrinterSetDftOrg = PrinterSetDft;

                    StringBuilder str = new StringBuilder();
                    str.Append("Set OrderDesk Printer Default [");
                    str.Append(PrinterSetDft);
                    str.Append("]");
                    myFunctionModel.SaveEventLog(str.ToString(), "");
                }
            }

            if (EmailSetDft != EmailSetDftOrg)
            {
                string CmdStr =
                SQLFunctions.CmdUpdateOneVal("OrderDesk",
                "SetDefault", EmailSetDft, "Name", "Email");
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdStr) == 1)
                {
                    EmailSetDftOrg = EmailSetDft;
                    StringBuilder str = new StringBuilder();
                    str.Append("Set OrderDesk Email Default [");
                    str.Append(EmailSetDft);
                    str.Append("]");
                    myFunctionModel.SaveEventLog(str.ToString(), "");
                }
            }
        }

        /// <summary>
        /// Clears the base class's Shift state and hides its ShiftPic when leaving the email page.
        /// </summary>
        private void ShiftInvisible()
        {
            Shift = false;
            ShiftPic.Visible = false;
        }

        private void OrderDeskPageClick(int cursorX, int cursorY)
        {
            // Save only acts while NSavepic is hidden, that is, while some compared value differs
            // from its Org copy.
            if (RectArray[0].IsInside(cursorX, cursorY))//Save
            {
                if (!NSavepic.Visible)
                {
                    // EmailSave runs first and throws if it does not update exactly one row; the
                    // flags are then not saved, the form stays open, and OrderDesk_Click shows the
                    // message in MsgLab.
                    if (EmailValueOrg != EmailValue)
                        EmailSave();
                    OrderDeskSave();
                    this.ReturnFn(typeof(SystemControl).Name);
                }
            }
            else if (RectArray[1].IsInside(cursorX, cursorY))//Help
                myFunctionModel.Help(this.GetType().Name, this);
            else if (RectArray[2].IsInside(cursorX, cursorY))//Exit
                ExitFn();
            else if (RectArray[3].IsInside(cursorX, cursorY))//Return
                this.ReturnFn(typeof(SystemControl).Name);
            else if (RectArray[13].IsInside(cursorX, cursorY))
            {
                // Region 13 only turns the printer flag on; PrintpicBox_Click turns it off.
                PrintpicBox.Visible = true;
                PrinterSetDft = true;
            }
            else if (RectArray[16].IsInside(cursorX, cursorY))
            {
                // Region 16 likewise only turns the email flag on; EmailpicBox_Click turns it off.
                EmailpicBox.Visible = true;
                EmailSetDft = true;
            }
        }
        private void OrderDeskPageDoubleClick(int cursorX, int cursorY)
        {
            // A double-click raises Click before DoubleClick, so a button here has already acted;
            // these regions are left out so the same double-click does not also minimize the
            // window.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                    RectArray[1].IsInside(cursorX, cursorY) ||
                    RectArray[2].IsInside(cursorX, cursorY) ||
                    RectArray[3].IsInside(cursorX, cursorY) ||
                    RectArray[13].IsInside(cursorX, cursorY) ||
                    RectArray[16].IsInside(cursorX, cursorY))
            { }
            else
                this.WindowState = FormWindowState.Minimized;

        }
        /// <summary>
        /// Saves the recipient address with a parameter, sending an empty string when EmailValue is
        /// null. Success needs exactly one row named Email; otherwise it throws, and the click
        /// handlers show the message in MsgLab.
        /// </summary>
        private void EmailSave()
        {
            string CmdStr = "UPDATE [dbo].[OrderDesk] SET [Value] = @Value WHERE [Name] = 'Email'";
            if (ExecuteUpdate(CmdStr, new SqlParameter("@Value", EmailValue ?? string.Empty)) == 1)
            {
                EmailValueOrg = EmailValue;
                // Keeps the order-desk label in step with the saved address.
                EmailLabel.Text = EmailValue;
                StringBuilder str = new StringBuilder();
                str.Append("Save OrderDesk Email [");
                str.Append(EmailValue);
                str.Append("]");
                myFunctionModel.SaveEventLog(str.ToString(), "");
            }
            else
                throw new Exception("Failed to save data!");
        }
        /// <summary>
        /// Saves all five SMTP fields together, sending empty strings for null text and the port as
        /// text.
        /// </summary>
        private void SMTPInfoSave()
        {
            string CmdStr = SetSMTPUpdateCmdText();
            if (ExecuteUpdate(CmdStr,
                new SqlParameter("@Server", SMTPValue ?? string.Empty),
                new SqlParameter("@AccountName", SMTPUserAccValue ?? string.Empty),
                new SqlParameter("@Password", SMTPUserPwdValue ?? string.Empty),
                new SqlParameter("@Email", SMTPUserEmailValue ?? string.Empty),
                new SqlParameter("@Port", SMTPPort.ToString())) == 1)
            {
                SMTPValueOrg = SMTPValue;
                SMTPUserAccValueOrg = SMTPUserAccValue;
                SMTPUserPwdValueOrg = SMTPUserPwdValue;
                SMTPUserEmailValueOrg = SMTPUserEmailValue;
                SMTPPortOrg = SMTPPort;
                
                // The log line leaves out the password, for example "Save SMTP Information: Server
                // [a], Account Name [b], Email [c],Port[25]".
                StringBuilder str = new StringBuilder();
                str.Append("Save SMTP Information: Server [");
                str.Append(SMTPValue);
                str.Append("], Account Name [");
                str.Append(SMTPUserAccValue);
                str.Append("], Email [");
                str.Append(SMTPUserEmailValue);
                str.Append("],Port[");
                str.Append(SMTPPort);
                str.Append("]");
                myFunctionModel.SaveEventLog(str.ToString(), "");
            }
            else
                throw new Exception("Failed to save data!");
        }
        /// <summary>
        /// Goes back to the order-desk page without undoing edits. If a new address was typed and
        /// Return pressed, EmailValue still differs from EmailValueOrg, so the order-desk Save
        /// stays enabled and calls EmailSave.
        /// </summary>
        private void EmailPReturn()
        {
            PageShow = OrderDeskPage;
            ShiftInvisible();
            EmailLabel.Visible = true;
            SetBkgImage();
        }
        private void EmailSetPageClick(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY))//Save
            {
                if (!NSavepic.Visible)
                {
                    // The address is saved on every Save here, even when unchanged; a throw skips
                    // the SMTP save and the return to the order-desk page.
                    EmailSave();
                    if (SMTPValueOrg != SMTPValue ||
                        SMTPUserAccValueOrg != SMTPUserAccValue ||
                        SMTPUserPwdValueOrg != SMTPUserPwdValue ||
                        SMTPUserEmailValueOrg != SMTPUserEmailValue ||
                        SMTPPortOrg != SMTPPort)
                        SMTPInfoSave();
                    // Only reached when both saves succeed, so a failure leaves the user on this
                    // page with the edits intact.
                    EmailPReturn();
                }
            }
            else if (RectArray[1].IsInside(cursorX, cursorY))//Help
                myFunctionModel.Help(this.GetType().Name, this);
            else if (RectArray[2].IsInside(cursorX, cursorY))//Exit
                ExitFn();
            else if (RectArray[3].IsInside(cursorX, cursorY))//Return
            {
                EmailPReturn();
            }
            else
                KeyBdEditBaseClick(cursorX, cursorY);
        }
        private void EmailSetPageDoubleClick(int cursorX, int cursorY)
        {
            // As on the order-desk page, a double-click minimizes only outside these regions;
            // KeyBoardRect[56] is also left out.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                    RectArray[1].IsInside(cursorX, cursorY) ||
                    RectArray[2].IsInside(cursorX, cursorY) ||
                    RectArray[3].IsInside(cursorX, cursorY) ||
                    KeyBoardRect[56].IsInside(cursorX, cursorY))
            { }
            else
                this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Click passes only EventArgs with no position, so myFunctionModel.GetCursoXY supplies the
        /// coordinates before the page handler runs.
        /// </summary>
        private void OrderDesk_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                switch (PageShow)
                {
                    case OrderDeskPage:
                        OrderDeskPageClick(cursorX, cursorY);
                        break;
                    case EmailSetPage:
                        EmailSetPageClick(cursorX, cursorY);
                        break;
                    default:
                        break;
                }
                // Recomputed after every click, because region clicks change flags and saves
                // change Org values.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                // Also catches the exceptions EmailSave and SMTPInfoSave throw when a save fails.
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Shows a hand cursor over the buttons and the two output regions, with a tooltip for the
        /// outputs; elsewhere it clears the form tooltip and shows the arrow cursor.
        /// </summary>
        private void OrderDeskPageMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
                myFunctionModel.SetHandCursor(this);
            else if (RectArray[13].IsInside(cursorX, cursorY))
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to turn ON or OFF for setting \"Printer\" as output device");
                myFunctionModel.SetHandCursor(this);
            }
            else if (RectArray[16].IsInside(cursorX, cursorY))
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to turn ON or OFF for setting \"Email\" as output device");
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                toolTip1.SetToolTip(this, "");
                myFunctionModel.SetArrowCursor(this);
            }
        }
        /// <summary>
        /// Outside the four buttons, cursor handling goes to the base class's KeyBdMouseMove.
        /// </summary>
        private void EmailSetPageMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                            RectArray[1].IsInside(cursorX, cursorY) ||
                            RectArray[2].IsInside(cursorX, cursorY) ||
                            RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
                KeyBdMouseMove(cursorX, cursorY);
        }
        private void OrderDesk_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs carries the position, so no GetCursoXY call is needed here.
                int cursorX = e.X;
                int cursorY = e.Y;
                switch (PageShow)
                {
                    case OrderDeskPage:
                        OrderDeskPageMouseMove(cursorX, cursorY);
                        break;
                    case EmailSetPage:
                        EmailSetPageMouseMove(cursorX, cursorY);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The visible picture box marks the printer as on; clicking it hides the box and turns the
        /// flag off, the reverse of region 13.
        /// </summary>
        private void PrintpicBox_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                PrintpicBox.Visible = false;
                PrinterSetDft = false;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same as PrintpicBox_Click for the email output and region 16.
        /// </summary>
        private void EmailpicBox_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                EmailpicBox.Visible = false;
                EmailSetDft = false;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Opens the email setup page only from the order-desk page; textBoxEx1 becomes the
        /// myTxtBox target used by the base class and gets focus with the caret at the end.
        /// </summary>
        private void EmailLabel_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                if (PageShow == OrderDeskPage)
                {
                    toolTip1.SetToolTip(EmailLabel, "");
                    PageShow = EmailSetPage;
                    SetBkgImage();
                    myTxtBox = textBoxEx1;
                    textBoxEx1.Focus();
                    myFunctionModel.SetCursorToEnd(textBoxEx1);
                    // The label is hidden while the setup page shows its own address box,
                    // textBoxEx5, and is shown again by EmailPReturn.
                    EmailLabel.Visible = false;
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each page compares only its own fields: for example, with the printer loaded as on,
        /// clicking PrintpicBox sets PrinterSetDft to false, the pair differs, and NSavepic hides
        /// so Save works; clicking region 13 again makes them equal and NSavepic shows again.
        /// </summary>
        private void UpdateSavePic()
        {
            switch (PageShow)
            {
                case OrderDeskPage:
                    if (PrinterSetDftOrg != PrinterSetDft ||
                        EmailSetDftOrg != EmailSetDft ||
                        EmailValueOrg != EmailValue)
                        NSavepic.Visible = false;
                    else
                        NSavepic.Visible = true;
                    break;
                // The recipient address is compared on both pages, because both Save paths can
                // write it.
                case EmailSetPage:
                    if (SMTPValueOrg != SMTPValue ||
                        SMTPUserAccValueOrg != SMTPUserAccValue ||
                        SMTPUserPwdValueOrg != SMTPUserPwdValue ||
                        SMTPUserEmailValueOrg != SMTPUserEmailValue ||
                        EmailValueOrg != EmailValue || SMTPPortOrg != SMTPPort)
                        NSavepic.Visible = false;
                    else
                        NSavepic.Visible = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each box's Click makes that box the myTxtBox target; textBoxEx2 through textBoxEx6
        /// repeat this.
        /// </summary>
        private void textBoxEx1_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx2_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx3_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx4_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx5_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Each TextChanged handler copies its box into one working field and recomputes NSavepic,
        /// so the working values always follow what is typed.
        /// </summary>
        private void textBoxEx1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SMTPValue = textBoxEx1.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SMTPUserAccValue = textBoxEx2.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SMTPUserPwdValue = textBoxEx3.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SMTPUserEmailValue = textBoxEx4.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx5_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                EmailValue = textBoxEx5.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Tooltips on the label and the picture boxes show only on the order-desk page.
        /// </summary>
        private void EmailLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (PageShow == OrderDeskPage)
                    myFunctionModel.ShowToolTipMsg(toolTip1, EmailLabel, "Click here to setup URL");
            }

            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PrintpicBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (PageShow == OrderDeskPage)
                    myFunctionModel.ShowToolTipMsg(toolTip1, PrintpicBox, "Click here to turn ON or OFF for setting \"Printer\" as output device");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void EmailpicBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (PageShow == OrderDeskPage)
                    myFunctionModel.ShowToolTipMsg(toolTip1, EmailpicBox, "Click here to turn ON or OFF for setting \"Email\" as output device");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx5_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx5, "Click to input your SMTP email address");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx1, "Click here to input your SMTP Server address.If you don't know that, please ask your provider.For example, we are using \" SMTP.mailhost.example\"");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx2_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx2, "Click here to input your account name");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx3_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx3, "Click here to input your password");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx4_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx4, "Click here to input your email address");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void OrderDesk_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                switch (PageShow)
                {
                    case OrderDeskPage:
                        OrderDeskPageDoubleClick(cursorX, cursorY);
                        break;
                    case EmailSetPage:
                        EmailSetPageDoubleClick(cursorX, cursorY);
                        break;
                    default:
                        break;
                }
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The port box is parsed with myConvertor.ToInt16; if that throws, SMTPPort keeps its last
        /// value and the message shows in MsgLab.
        /// </summary>
        private void textBoxEx6_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SMTPPort = myConvertor.ToInt16(textBoxEx6.Text);
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx6_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void textBoxEx6_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                myFunctionModel.ShowToolTipMsg(toolTip1, textBoxEx6, "Click to input your email address, to which the output file will be sent");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected  override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not from a finalizer,
            // then lets the base class release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       

        /// <summary>
        /// Creates and places the controls and wires every handler used above. ShiftPic and MsgLab
        /// belong to the base class. PrintpicBox and EmailpicBox start hidden until SetBkgImage
        /// shows them, and textBoxEx3 masks the password with '*'. Each SetChildIndex call at index
        /// 0 moves that control to the front, so the last one, label6, ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.EmailLabel = new System.Windows.Forms.Label();
            this.PrintpicBox = new System.Windows.Forms.PictureBox();
            this.EmailpicBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxEx6 = new CaldeVo.Common.TextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxEx4 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx1 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx3 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx2 = new CaldeVo.Common.TextBoxEx();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.textBoxEx5 = new CaldeVo.Common.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintpicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailpicBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.BackColor = System.Drawing.Color.Transparent;
            this.EmailLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EmailLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmailLabel.Location = new System.Drawing.Point(441, 549);
            this.EmailLabel.MinimumSize = new System.Drawing.Size(258, 34);
            this.EmailLabel.Name = "EmailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(258, 34);
            this.EmailLabel.TabIndex = 40;
            this.EmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EmailLabel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EmailLabel_MouseMove);
            this.EmailLabel.Click += new System.EventHandler(this.EmailLabel_Click);
            // 
            // PrintpicBox
            // 
            this.PrintpicBox.BackColor = System.Drawing.Color.Transparent;
            this.PrintpicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PrintpicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PrintpicBox.Location = new System.Drawing.Point(150, 611);
            this.PrintpicBox.Name = "PrintpicBox";
            this.PrintpicBox.Size = new System.Drawing.Size(120, 120);
            this.PrintpicBox.TabIndex = 42;
            this.PrintpicBox.TabStop = false;
            this.PrintpicBox.Visible = false;
            this.PrintpicBox.Click += new System.EventHandler(this.PrintpicBox_Click);
            this.PrintpicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PrintpicBox_MouseMove);
            // 
            // EmailpicBox
            // 
            this.EmailpicBox.BackColor = System.Drawing.Color.Transparent;
            this.EmailpicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EmailpicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EmailpicBox.Location = new System.Drawing.Point(520, 612);
            this.EmailpicBox.Name = "EmailpicBox";
            this.EmailpicBox.Size = new System.Drawing.Size(120, 120);
            this.EmailpicBox.TabIndex = 43;
            this.EmailpicBox.TabStop = false;
            this.EmailpicBox.Visible = false;
            this.EmailpicBox.Click += new System.EventHandler(this.EmailpicBox_Click);
            this.EmailpicBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EmailpicBox_MouseMove);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "SMTP srever:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Account name:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 46;
            this.label3.Text = "E-mail address:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Password:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.DimGray;
            this.groupBox1.Controls.Add(this.textBoxEx6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBoxEx4);
            this.groupBox1.Controls.Add(this.textBoxEx1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxEx3);
            this.groupBox1.Controls.Add(this.textBoxEx2);
            this.groupBox1.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox1.Location = new System.Drawing.Point(462, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 213);
            this.groupBox1.TabIndex = 48;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "User information";
            // 
            // textBoxEx6
            // 
            this.textBoxEx6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx6.Location = new System.Drawing.Point(84, 175);
            this.textBoxEx6.Name = "textBoxEx6";
            this.textBoxEx6.Size = new System.Drawing.Size(217, 22);
            this.textBoxEx6.TabIndex = 55;
            this.textBoxEx6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx6.TextChanged += new System.EventHandler(this.textBoxEx6_TextChanged);
            this.textBoxEx6.Click += new System.EventHandler(this.textBoxEx6_Click);
            this.textBoxEx6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx6_MouseMove);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(49, 180);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 13);
            this.label5.TabIndex = 54;
            this.label5.Text = "Port:";
            // 
            // textBoxEx4
            // 
            this.textBoxEx4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx4.Location = new System.Drawing.Point(85, 136);
            this.textBoxEx4.Name = "textBoxEx4";
            this.textBoxEx4.Size = new System.Drawing.Size(217, 22);
            this.textBoxEx4.TabIndex = 53;
            this.textBoxEx4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx4.TextChanged += new System.EventHandler(this.textBoxEx4_TextChanged);
            this.textBoxEx4.Click += new System.EventHandler(this.textBoxEx4_Click);
            this.textBoxEx4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx4_MouseMove);
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx1.Location = new System.Drawing.Point(84, 19);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(217, 22);
            this.textBoxEx1.TabIndex = 50;
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx1.TextChanged += new System.EventHandler(this.textBoxEx1_TextChanged);
            this.textBoxEx1.Click += new System.EventHandler(this.textBoxEx1_Click);
            this.textBoxEx1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx1_MouseMove);
            // 
            // textBoxEx3
            // 
            this.textBoxEx3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx3.Location = new System.Drawing.Point(84, 97);
            this.textBoxEx3.Name = "textBoxEx3";
            this.textBoxEx3.PasswordChar = '*';
            this.textBoxEx3.Size = new System.Drawing.Size(217, 22);
            this.textBoxEx3.TabIndex = 52;
            this.textBoxEx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx3.TextChanged += new System.EventHandler(this.textBoxEx3_TextChanged);
            this.textBoxEx3.Click += new System.EventHandler(this.textBoxEx3_Click);
            this.textBoxEx3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx3_MouseMove);
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx2.Location = new System.Drawing.Point(84, 58);
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(217, 22);
            this.textBoxEx2.TabIndex = 51;
            this.textBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx2.TextChanged += new System.EventHandler(this.textBoxEx2_TextChanged);
            this.textBoxEx2.Click += new System.EventHandler(this.textBoxEx2_Click);
            this.textBoxEx2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx2_MouseMove);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 49;
            this.NSavepic.TabStop = false;
            // 
            // textBoxEx5
            // 
            this.textBoxEx5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxEx5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.textBoxEx5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx5.Location = new System.Drawing.Point(468, 262);
            this.textBoxEx5.Name = "textBoxEx5";
            this.textBoxEx5.Size = new System.Drawing.Size(258, 22);
            this.textBoxEx5.TabIndex = 54;
            this.textBoxEx5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx5.TextChanged += new System.EventHandler(this.textBoxEx5_TextChanged);
            this.textBoxEx5.Click += new System.EventHandler(this.textBoxEx5_Click);
            this.textBoxEx5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBoxEx5_MouseMove);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Yellow;
            this.label6.Location = new System.Drawing.Point(465, 232);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(168, 13);
            this.label6.TabIndex = 55;
            this.label6.Text = "Email address to receive order file:";
            // 
            // OrderDesk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.textBoxEx5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.EmailpicBox);
            this.Controls.Add(this.PrintpicBox);
            this.Controls.Add(this.EmailLabel);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "OrderDesk";
            this.Text = "OrderDesk";
            this.DoubleClick += new System.EventHandler(this.OrderDesk_DoubleClick);
            this.Click += new System.EventHandler(this.OrderDesk_Click);
            this.Load += new System.EventHandler(this.OrderDesk_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OrderDesk_MouseMove);
            this.Controls.SetChildIndex(this.EmailLabel, 0);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.PrintpicBox, 0);
            this.Controls.SetChildIndex(this.EmailpicBox, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.textBoxEx5, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PrintpicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailpicBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
