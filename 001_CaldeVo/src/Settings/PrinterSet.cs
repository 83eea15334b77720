using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    /// <summary>
    /// Printer selection page of SystemControl: lists the printers installed on this computer and
    /// saves the chosen one as the OrderDesk "Printer" value, which PrintFrm and the purchase
    /// order print with.
    /// </summary>
    public class PrinterSet : my16BttnForm
    {
        private string OrgPrinter = "";
        private System.ComponentModel.IContainer components;
        private ListBox PrinterList;
        private Label CurrPrinterLab;
        private PictureBox NSavepic;

        public PrinterSet()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void PrinterSet_Load(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.GetNSavePic(NSavepic);
                OrgPrinter = myConvertor.ToString(SQLFunctions.SelectOneField(
                    SQLFunctions.CmdSelect("OrderDesk", "Value", "Name", "Printer"), myStaticVar.ConnStrTWMDB));
                CurrPrinterLab.Text = OrgPrinter;
                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    PrinterList.Items.Add(printer);
                }
                if (PrinterList.Items.Count == 0)
                    MsgLab.Text = "No printer has been installed on this computer!";
                PrinterList.SelectedItem = OrgPrinter;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\PRNT.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        private void UpdateSavePic()
        {
            NSavepic.Visible = PrinterList.SelectedItem == null || (string)PrinterList.SelectedItem == OrgPrinter;
        }

        /// <summary>
        /// Updates the OrderDesk "Printer" row and inserts it when there is none.
        /// </summary>
        private void Save()
        {
            string printer = (string)PrinterList.SelectedItem;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "UPDATE [dbo].[OrderDesk] SET [Value]=@Value WHERE [Name]='Printer'";
                cmd.Parameters.AddWithValue("@Value", printer);
                conn.Open();
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO [dbo].[OrderDesk]([Name],[Value],[SetDefault]) VALUES('Printer',@Value,'False')";
                    if (cmd.ExecuteNonQuery() != 1)
                        throw new Exception("Failed to save data!");
                }
                conn.Close();
            }
            OrgPrinter = printer;
            CurrPrinterLab.Text = printer;
            myFunctionModel.SaveEventLog("Save OrderDesk Printer Name [" + printer + "]", "");
            UpdateSavePic();
        }

        private void PrinterList_SelectedIndexChanged(object sender, EventArgs e)
        {
            CleanUpMsg();
            UpdateSavePic();
        }

        private void PrinterSet_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    if (!NSavepic.Visible)
                        Save();
                }
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn(typeof(SystemControl).Name);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PrinterSet_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) ||
                RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.PrinterList = new ListBox();
            this.CurrPrinterLab = new Label();
            this.NSavepic = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // PrinterList
            // 
            this.PrinterList.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.PrinterList.ItemHeight = 25;
            this.PrinterList.Location = new Point(150, 160);
            this.PrinterList.Name = "PrinterList";
            this.PrinterList.Size = new Size(560, 304);
            this.PrinterList.SelectedIndexChanged += new EventHandler(this.PrinterList_SelectedIndexChanged);
            // 
            // CurrPrinterLab
            // 
            this.CurrPrinterLab.BackColor = Color.White;
            this.CurrPrinterLab.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CurrPrinterLab.Location = new Point(150, 100);
            this.CurrPrinterLab.Name = "CurrPrinterLab";
            this.CurrPrinterLab.Size = new Size(560, 40);
            this.CurrPrinterLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabStop = false;
            // 
            // PrinterSet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.PrinterList);
            this.Controls.Add(this.CurrPrinterLab);
            this.Controls.Add(this.NSavepic);
            this.Name = "PrinterSet";
            this.Text = "PrinterSet";
            this.Load += new EventHandler(this.PrinterSet_Load);
            this.Click += new EventHandler(this.PrinterSet_Click);
            this.MouseMove += new MouseEventHandler(this.PrinterSet_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
