 /*
  * A 1024x768 message form confirms an order through clickable regions of its background image.
  * Clicking the order region stores the work order number, prints or emails the purchase order
  * file as the OrderDesk settings say, lets the owning order list complete the purchase, and hands
  * off to the shipment form. On load it reads the printer and email settings into fields that
  * SendOrderFile later checks. Clicks are hit-tested against RectArray regions, and each event
  * handler catches exceptions and shows their message in MsgLab.
  */
 #region using
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;
using System.Net.Mail;
using CaldeVo.Common;
using CaldeVo.Consumables;
#endregion

namespace CaldeVo
{
    public class Msg3Button : my16BttnForm
    {
        private const string PurchaseFilePath = @"c:\SAM\Files\PurchaseOrder.SAM";

        /// <summary>
        /// Set only in Msg3Button_Load from the OrderDesk rows, and false if that lookup fails or
        /// finds no row, so nothing is printed or emailed.
        /// </summary>
        private bool PrinterDefault = false;
        private bool EmailDefault = false;

        private string Printer;
        private string OrderDestEmail;

        /// <summary>
        /// The parameterless constructor leaves this at 0, and SaveWorkOrderNo then stores 0.
        /// </summary>
        private int WorkOrderNo = 0;

        private System.ComponentModel.IContainer components = null;
        private Label label1;

        public Msg3Button()
        {
            InitializeComponent();
        }

        public Msg3Button(int WorkOrderNo)
        {
            this.WorkOrderNo = WorkOrderNo;

            InitializeComponent();
        }

        /// <summary>
        /// Both lookups share one try, so if the printer lookup throws, the email settings are not
        /// read and EmailDefault stays false. The finally block sets the background even after a
        /// database error.
        /// </summary>
        private void Msg3Button_Load(object sender, EventArgs e)
        {
            try
            {
                GetPrinterEmailDataDB(out PrinterDefault, out Printer, "Printer");
                GetPrinterEmailDataDB(out EmailDefault, out OrderDestEmail, "Email");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\Message #9.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Reads the OrderDesk row whose Name matches. Every row returned overwrites the outputs,
        /// so the last one wins. With no match the outputs keep false and "", which SendOrderFile
        /// treats as switched off or not set up.
        /// </summary>
        private void GetPrinterEmailDataDB(out bool SetDefault, out string Value, string name)
        {
            SetDefault = false;
            Value = "";

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();

                StringBuilder CmdBld = new StringBuilder();

                CmdBld.Append("SELECT [SetDefault],[Value] FROM [dbo].[")
                    .Append("OrderDesk")
                    .Append("] WHERE [Name]=@Name");

                cmd.CommandText = CmdBld.ToString();
                // The name is sent as a parameter, and a null name becomes DBNull.
                cmd.Parameters.AddWithValue("@Name", (object)name ?? DBNull.Value);

                conn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        SetDefault = myConvertor.ToBool(dr[0]);
                        Value = myConvertor.ToString(dr[1]);
                    }
                    dr.Close();
                }
                conn.Close();
            }   //end of using SqlConnection
        }

        /// <summary>
        /// Reads the SMTP settings from the SMTPInfo row with ID 1. If there is no such row, all
        /// four outputs stay "".
        /// </summary>
        private void GetSMTPserverInfo(out string SMTPServer, out string SMTPAccountName, out string SMPTPassword, out string SMTPUserEmail)
        {
            SMTPServer = "";
            SMTPAccountName = "";
            SMPTPassword = "";
            SMTPUserEmail = "";

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();

                StringBuilder CmdBld = new StringBuilder();

                CmdBld.Append("SELECT [Server],[AccountName],[Password],[Email] FROM [dbo].[")
                     .Append("SMTPInfo")
                     .Append("] WHERE [ID]='1'");

                cmd.CommandText = CmdBld.ToString();

                conn.Open();

                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        SMTPServer = myConvertor.ToString(dr[0]);
                        SMTPAccountName = myConvertor.ToString(dr[1]);
                        SMPTPassword = myConvertor.ToString(dr[2]);
                        SMTPUserEmail = myConvertor.ToString(dr[3]);
                    }
                    dr.Close();
                }

                conn.Close();

            }   //end of using SqlConnection
        }

        /// <summary>
        /// Each display name is the text before the first '@'. For example, "orders@host" gives
        /// "orders". If an address has no '@', IndexOf returns -1 and Substring throws
        /// ArgumentOutOfRangeException, which reaches the click handler.
        /// </summary>
        private void SendEmailFn(string SMTPServer, string SMTPAccountName, string SMPTPassword, string SMTPUserEmail, string OrderDestEmail)
        {
            string SMTPUserName = SMTPUserEmail.Substring(0, SMTPUserEmail.IndexOf('@'));
            string DestUserName = OrderDestEmail.Substring(0, OrderDestEmail.IndexOf('@'));

            MailAddress from = new MailAddress(SMTPUserEmail, SMTPUserName);
            MailAddress to = new MailAddress(OrderDestEmail, DestUserName);

            MailMessage message = new MailMessage(from, to);
            message.Subject = "Order Requisition";
            // The body is the text of the same file that SendOrderFile sends to the printer.
            message.Body = myFunctionModel.GetFileContent(PurchaseFilePath);
            

            SmtpClient smtp = new SmtpClient(SMTPServer);
            smtp.UseDefaultCredentials = true;
            smtp.Credentials = new System.Net.NetworkCredential(SMTPAccountName, SMPTPassword);

            try
            {
                smtp.Send(message);
            }
            catch (SmtpFailedRecipientsException ex)
            {
                // Checks each failed recipient in turn. A busy or unavailable mailbox makes the
                // whole message resend after a 5 second wait, once for each such recipient. An
                // exception from that resend is not caught here. Any other status stops the loop
                // with the first address that failed.
                for (int i = 0; i < ex.InnerExceptions.Length; i++)
                {
                    SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                    if (status == SmtpStatusCode.MailboxBusy ||
                        status == SmtpStatusCode.MailboxUnavailable)
                    {
                        this.MsgLab.Text = "Delivery failed - retrying in 5 seconds.";
                        System.Threading.Thread.Sleep(5000);
                        smtp.Send(message);
                    }
                    else
                    {
                        MsgLab.Text = "Failed to deliver message to " +
                            ex.FailedRecipient[i];
                        // The click handler shows what is thrown, so it carries this text.
                        throw new Exception(MsgLab.Text, ex);
                    }
                }
            }
        }

        /// <summary>
        /// Printing and email are checked separately, so both, either or neither can run. A missing
        /// printer name only sets a message, and email still goes out afterwards.
        /// </summary>
        private void SendOrderFile()
        {
            if (PrinterDefault)
            {
                if (Printer == "")
                {
                    MsgLab.Text = "\"Printer\" has not been setup from \"Settings\" module!";
                }
                else
                {
                    MyPrinter mprint = new MyPrinter(Printer, PurchaseFilePath);
                    mprint.Printing();
                }
            }
 
            if (EmailDefault)
            {
                string SMTPServer;
                string SMTPAccountName;
                string SMPTPassword;
                string SMTPUserEmail;

                GetSMTPserverInfo(out SMTPServer, out SMTPAccountName, out SMPTPassword, out SMTPUserEmail);

                SendEmailFn(SMTPServer, SMTPAccountName, SMPTPassword, SMTPUserEmail, OrderDestEmail);
            }
        }

        /// <summary>
        /// Tries to update the WorkOrderNo row in MiscString. If the update affects any number of
        /// rows other than 1, for example 0 because the row does not exist yet, a new Name/Value
        /// row is inserted.
        /// </summary>
        private void SaveWorkOrderNo()
        {
            string CmdUpdate = SQLFunctions.CmdUpdateOneVal("MiscString","Value",WorkOrderNo,"Name","WorkOrderNo");
            if( SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdUpdate) != 1){
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", "WorkOrderNo", WorkOrderNo.ToString());
            }
        }

        /// <summary>
        /// Runs only when the owner is an OrderListForm; any other owner makes the click do
        /// nothing. A null Owner throws, and the click handler shows the error. The work order
        /// number is saved before the file goes out, and Purchase runs only if sending did not
        /// throw. The shipment settings are set before both forms close.
        /// </summary>
        private void Save()
        {
            if (this.Owner.GetType().Name == typeof(OrderListForm).Name)
            {
                SaveWorkOrderNo();

                OrderListForm mOwner = (OrderListForm)this.Owner;

                SendOrderFile();

                mOwner.Purchase();

                ShipmentFrm.CallClassType = typeof(OrderByVendor).Name;
                ShipmentFrm.Vendor = OrderListForm.Vendor;
                TWformObject.Run = typeof(ShipmentFrm).Name;
                this.Owner.Close();
                this.Close();
            }
        }

        /// <summary>
        /// Covers the same three regions that Msg3Button_Click acts on, so the hand cursor shows
        /// only where a click does something.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            //0: Order         2: Exit      3: Return
            if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[2].IsInside(cursorX, cursorY)  || RectArray[3].IsInside(cursorX,cursorY))
            {
                return true;
            }
            return false;
        }

        private void Msg3Button_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                // The coordinates come from a shared helper that is also given MsgLab.
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                //0: Order         2: Exit      3: Return
                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    Save();
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    ReturnFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        private void Msg3Button_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseEventArgs already gives coordinates relative to the form, so no helper is
                // needed here.
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void Msg3Button_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, this.MsgLab);

                if (IsActiveRect(cursorX, cursorY))
                {
                    return;  //To prevent calling from button click
                }
                // A double click outside the active regions minimizes the form.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Disposes the designer component container when there is one, then the base form.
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
        /// Builds the form and wires the Load, Click, DoubleClick and MouseMove handlers. The two
        /// SetChildIndex calls move label1 and then MsgLab to the front, so MsgLab ends up on top.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(3, 749);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0, 13);
            this.label1.TabIndex = 43;
            // 
            // Msg3Button
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.label1);
            this.Name = "Msg3Button";
            this.Text = "Message3Buttons";
            this.Load += new EventHandler(this.Msg3Button_Load);
            this.DoubleClick += new EventHandler(this.Msg3Button_DoubleClick);
            this.Click += new EventHandler(this.Msg3Button_Click);
            this.MouseMove += new MouseEventHandler(this.Msg3Button_MouseMove);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
