/*
 * Shows a purchase order read from a fixed text file and, when the Save area is clicked, sends it
 * on and hands control to the shipment screen. Load reads the print and email settings from the
 * OrderDesk table into fields, then reads the file into `content`. Save later uses those fields.
 * It stores the work order number, prints and/or emails the order, calls `Purchase` on the owning
 * order list, sets static fields on the shipment form and closes both forms. Clicks and mouse
 * moves are checked against areas 0, 2 and 3 of `RectArray`.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Consumables
{
    public  class PurchaseOrderFrm : my16BttnForm
    {
        /// <summary>
        /// The same path is shown at load and given to the printer, while the email body is the
        /// text captured at load.
        /// </summary>
        const string PurchaseFilePath = @"c:\SAM\Files\PurchaseOrder.SAM";
        /// <summary>
        /// Set at load from the `SetDefault` column of the "Printer" and "Email" rows, and read by
        /// `SendOrderFile` to choose the outputs.
        /// </summary>
        bool PrinterDefault;
        bool EmailDefault;

        /// <summary>
        /// Stays empty if reading the file fails at load, and an email would then go out with an
        /// empty body.
        /// </summary>
        string content = string.Empty;
        string Printer;
        string OrderDestEmail;
        /// <summary>
        /// Comes from the constructor and is written to the "WorkOrderNo" row of MiscString on
        /// Save.
        /// </summary>
        int WorkOrderNo;

        IContainer components;
        //richTextBox1
        CaldeVo.Common.RichTextBoxEx richTextBox1;

        public PurchaseOrderFrm(int WorkOrderNo)
        {
            this.InitializeComponent();
            this.WorkOrderNo = WorkOrderNo;
        }

        /// <summary>
        /// `SetBkgImage` runs in `finally`, so the background is set even when the database or file
        /// read throws. If the first settings read throws, the email settings and the file are not
        /// read.
        /// </summary>
        void PurchaseOrderFrm_Load(object sender, EventArgs e)
        {
            try
            {
                GetPrinterEmailDataDB(out PrinterDefault, out Printer, "Printer");
                GetPrinterEmailDataDB(out EmailDefault, out OrderDestEmail, "Email");

                content= myFunctionModel.GetFileContent(PurchaseFilePath);
                richTextBox1.Text = content;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            finally { SetBkgImage(); }
        }

        #region "Set Backgroud image"
        void SetBkgImage()
        {
            try { this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Consumables\Message #9.jpg"); }
            catch (Exception e) { MsgLab.Text = e.Message; }
        }
        #endregion

     
        /// <summary>
        /// If no row matches `name`, the outputs stay false and "". If several rows match, the loop
        /// keeps the last one read.
        /// </summary>
        void GetPrinterEmailDataDB(out bool SetDefault, out string Value, string name) {
            SetDefault = false;
            Value = "";

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strQry = new StringBuilder();
                SqlCommand cmd = conn.CreateCommand();

                // Only the name is a parameter. The table name is a fixed literal.
                strQry.Append("SELECT [SetDefault],[Value] FROM [dbo].[").Append("OrderDesk").Append("] WHERE [Name]=@Name");

                cmd.CommandText = strQry.ToString();
                cmd.Parameters.AddWithValue("@Name", name ?? "");

                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {

                    while (reader.Read())
                    {
                        SetDefault = myConvertor.ToBool(reader[0]);
                        Value = myConvertor.ToString(reader[1]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Reads the row with ID '1'. With no such row the strings stay "" and the port stays 25.
        /// </summary>
        void GetSMTPserverInfo(out string SMTPServer, out string SMTPAccountName, out string SMPTPassword, out string SMTPUserEmail,out int SMTPPort)
        {
            SMTPServer = "";
            SMTPAccountName = "";
            SMPTPassword = "";
            SMTPUserEmail = "";
            SMTPPort = 25;

            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder strQry = new StringBuilder();
                SqlCommand cmd = conn.CreateCommand();

                strQry.Append("SELECT [Server],[AccountName],[Password],[Email],[Port] FROM [dbo].[").Append("SMTPInfo").Append("] WHERE [ID]='1'");

                cmd.CommandText = strQry.ToString();

                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {

                    while (reader.Read())
                    {
                        SMTPServer = myConvertor.ToString(reader[0]);
                        SMTPAccountName = myConvertor.ToString(reader[1]);
                        SMPTPassword = myConvertor.ToString(reader[2]);
                        SMTPUserEmail = myConvertor.ToString(reader[3]);
                        // The port is converted with `ToInt16` before it widens into the int
                        // output.
                        SMTPPort = myConvertor.ToInt16(reader[4]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Both addresses must contain '@', because the display names are the text before the first
        /// '@'. Without it, `IndexOf` returns -1, `Substring` throws, and the exception reaches the
        /// click handler's catch.
        /// </summary>
        void SendEmailFn(string SMTPServer, string SMTPAccountName, string SMPTPassword, string SMTPUserEmail, int SMTPPort, string OrderDestEmail){
            
                string Account1 = SMTPUserEmail.Substring(0,SMTPUserEmail.IndexOf('@'));
                string Account2 = OrderDestEmail.Substring(0, OrderDestEmail.IndexOf('@'));               

                MailAddress fromAddress = new MailAddress(SMTPUserEmail,Account1);
                MailAddress toAddress = new MailAddress(OrderDestEmail,Account2);
            
           
                // Create the message.
                MailMessage msg = new MailMessage(fromAddress, toAddress);
                    msg.Subject = "Order Requisition";
                  msg.Body = content;
               

                // The client uses only the stored account and password, never the Windows
                // credentials.
                SmtpClient smtp = new SmtpClient(SMTPServer);
                    smtp.UseDefaultCredentials = false;
                    smtp.Credentials = new NetworkCredential(SMTPAccountName, SMPTPassword);
                    smtp.Port = SMTPPort;
                    try
                    {
                        smtp.Send(msg);
                    }
                    catch (SmtpFailedRecipientsException ex)  // on failure, the client will wait 5 seconds before trying again
                    {
                        // For each failed recipient, a busy or unavailable mailbox causes a
                        // 5-second sleep on the UI thread and a resend of the whole message. Any
                        // other status shows that recipient. A failure in the resend is not caught
                        // here, and `MsgLab` keeps only the last text written.
                        for (int i = 0; i < ex.InnerExceptions.Length; i++)
                        {
                            SmtpStatusCode status = ex.InnerExceptions[i].StatusCode;
                            if (status == SmtpStatusCode.MailboxBusy || status == SmtpStatusCode.MailboxUnavailable)
                            {
                                MsgLab.Text =("Delivery failed - retrying in 5 seconds.");
                                Thread.Sleep(5000);
                                smtp.Send(msg);
                            }
                            else
                            {
                                MsgLab.Text =("Failed to deliver message to " + ex.FailedRecipient[i]);
                            }
                        }
                    }
               
        }

        /// <summary>
        /// Printing and email are independent, so both can run. A missing printer only writes a
        /// message and does not stop the email step.
        /// </summary>
        void SendOrderFile() {
            if (PrinterDefault)
            {
                if (Printer == "") { MsgLab.Text = "\"Printer\" has not been setup from \"Settings\" module!"; }
                else {
                    MyPrinter p = new MyPrinter(Printer, PurchaseFilePath);
                    p.Printing();
                }
            }
            if (EmailDefault) {
                string  SMTPServer, SMTPAccountName, SMPTPassword, SMTPUserEmail;
                int SMTPPort ;
                GetSMTPserverInfo(out  SMTPServer, out SMTPAccountName, out SMPTPassword, out SMTPUserEmail , out SMTPPort );
                SendEmailFn(SMTPServer, SMTPAccountName, SMPTPassword, SMTPUserEmail, SMTPPort,OrderDestEmail);
            }
 
        }

        /// <summary>
        /// Updates the existing MiscString row first. If the update does not affect exactly one
        /// row, it inserts a new one, so the first save (zero rows) creates the row.
        /// </summary>
        void SaveWorkOrderNo() {
            int RowEffected = 0;
            string cmd = SQLFunctions.CmdUpdateOneVal("MiscString", "Value", WorkOrderNo, "Name", "WorkOrderNo");
            RowEffected = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd);

            if (RowEffected != 1)
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", "WorkOrderNo", WorkOrderNo.ToString());
        }

        /// <summary>
        /// Does nothing unless the owner's type name equals `OrderListForm`. A null owner throws,
        /// and the click handler shows the error.
        /// </summary>
        void Save() {
            if (Owner.GetType().Name == typeof(OrderListForm).Name) { 
                // The number is stored before sending, so it is saved even if printing or email
                // later throws.
                SaveWorkOrderNo();
                OrderListForm owner = (OrderListForm)Owner;

                SendOrderFile();

                // The static shipment fields and `TWformObject.Run` are set only after `Purchase`
                // returns. The owner is closed before this form.
                owner.Purchase();
                ShipmentFrm.CallClassType = typeof(OrderByVendor).Name;
                ShipmentFrm.Vendor = OrderListForm.Vendor;

                TWformObject.Run = typeof(ShipmentFrm).Name;
                
                base.Owner.Close();
                Close();
            }

        }

        #region "Mouse operation"

        void PurchaseOrderFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Each handled area returns at once, and a click anywhere else does nothing.
                if (this.RectArray[0].IsInside(cursorX, cursorY)) { Save(); return; }                    
                if (this.RectArray[2].IsInside(cursorX, cursorY)) { base.ExitFn(); return; }
                if (this.RectArray[3].IsInside(cursorX, cursorY)) { base.ReturnFn(); return; }
                
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Must list the same areas as the click handler, so the hand cursor appears only where a
        /// click has an effect.
        /// </summary>
        bool IsActiveRect(int cursorX, int cursorY)
        {
            // Purchase related buttons
            if (this.RectArray[0].IsInside(cursorX, cursorY) || this.RectArray[2].IsInside(cursorX, cursorY)
                   || this.RectArray[3].IsInside(cursorX, cursorY))  { return true; }

            return false;
        }

        void PurchaseOrderFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                //Check where the left corner of the cursor at.
                int cursorX = e.X;
                int cursorY = e.Y;

                if (IsActiveRect(cursorX, cursorY))  myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// A double-click inside an active area returns at once. Anywhere else on the form it
        /// minimizes the window.
        /// </summary>
        void PurchaseOrderFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX = 0, cursorY = 0;

                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
                if (IsActiveRect(cursorX, cursorY)) { return; }
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }            
        }

        #endregion

        #region "Dispose()"
        /// <summary>
        /// `components` is disposed only when disposing and not null, and then the base form cleans
        /// up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.richTextBox1 = new CaldeVo.Common.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(133, 100);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(569, 630);
            this.richTextBox1.TabIndex = 139;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // PurchaseOrderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.richTextBox1);
            this.Name = "PurchaseOrderFrm";
            this.Text = "PurchaseOrderFrm";
            this.Load += new System.EventHandler(this.PurchaseOrderFrm_Load);
            this.DoubleClick += new System.EventHandler(this.PurchaseOrderFrm_DoubleClick);
            this.Click += new System.EventHandler(this.PurchaseOrderFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PurchaseOrderFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
