using System;
using CaldeVo;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using System.Drawing;


namespace CaldeVo.Common
{
    public class PrintFrm : my16BttnForm
    {
        private System.ComponentModel.IContainer components = null;
        private MyRectangle FinishRect = new MyRectangle(815, 486, 195, 159);
        public bool SaveFinishF = false;
        private string fileName;
        private string filePath;

        public PrintFrm(string filePath)
        {
            InitializeComponent();
            this.filePath = filePath;
            fileName = filePath.Substring(filePath.LastIndexOf(@"\") + 1);
        }

        #region Co-ordinate
        MyRectangle[] myRectArray;
        private RichTextBoxEx richTextBox1;

        private void myInitial()
        {
            myRectArray = new MyRectangle[] { FinishRect};
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        #endregion

        private void PrintFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                MsgLab.BringToFront();

                richTextBox1.Text = myFunctionModel.GetFileContent(filePath);
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void PrintFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);               

                if (RectArray[0].IsInside(cursorX, cursorY))
                {
                    PrintSetup();
                    SaveFinishF = false;
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))
                {
                    ExportForm ef = new ExportForm();
                    ef.FContent = richTextBox1.Text;
                    ef.FName = fileName;
                    ShowDialogForm(ef);

                    SaveFinishF = false;
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    SaveFinishF = false;
                    ReturnFn();
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    if (!myStaticVar.AdvancedVer)
                    {
                        SaveFinishF = true;
                        Close();
                    }
                }              
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (RectArray[0].IsInside(cursorX, cursorY)
                   || RectArray[2].IsInside(cursorX, cursorY)
                   || RectArray[3].IsInside(cursorX, cursorY)
                   )
            {
                return true;
            }
            else if (myRectArray[0].IsInside(cursorX, cursorY))
            {
                if (!myStaticVar.AdvancedVer)
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }

        private void PrintFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X, cursorY = e.Y;
                if (IsActiveRect(cursorX, cursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void SetBkgImage()
        {
            try
            {
                if (myStaticVar.AdvancedVer)
                {
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\PrintPv.jpg");
                }
                else
                {
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\PrintPv-B.jpg");
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void GetPrinterEmailDataDB(out string Value, string name)
        {
            Value = "";
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand myCmd = conn.CreateCommand();

                myCmd.CommandText = SQLFunctions.CmdSelect("OrderDesk", "Value", "Name", name);
                conn.Open();
                SqlDataReader myRdr = myCmd.ExecuteReader();
                while (myRdr.Read())
                {
                    Value = myConvertor.ToString(myRdr[0]);
                }
                myRdr.Close();
                conn.Close();
            }
        }

        private void PrintSetup()
        {
            string Printer;
            GetPrinterEmailDataDB(out Printer, "Printer");

            if (Printer == "")
            {
                MsgLab.Text = "\"Printer\" has not been setup by Master in the \"Settings!\" module!";
            }
            else
            {
                if (File.Exists(filePath))
                {
                    MyPrinter myPrt = new MyPrinter(Printer,filePath);
                    myPrt.Printing();
                }
                else
                {
                    MsgLab.Text = @"The setup file (C:\SAM\Files\ToolList.TXT) doesn't exist!";
                }
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void PrintFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (IsActiveRect(cursorX, cursorY))
                {
                    return;
                }
                else
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception exp)
            {
                MsgLab.Text = exp.Message;
            }
        }

        private void InitializeComponent()
        {
            this.richTextBox1 = new CaldeVo.Common.RichTextBoxEx();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(18, 18);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(773, 731);
            this.richTextBox1.TabIndex = 139;
            this.richTextBox1.Text = "";
            this.richTextBox1.WordWrap = false;
            // 
            // PrintFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.richTextBox1);
            this.Name = "PrintFrm";
            this.Text = "PrintFrm";
            this.Load += new System.EventHandler(this.PrintFrm_Load);
            this.DoubleClick += new System.EventHandler(this.PrintFrm_DoubleClick);
            this.Click += new System.EventHandler(this.PrintFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PrintFrm_MouseMove);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
