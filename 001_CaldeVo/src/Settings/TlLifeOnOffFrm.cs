/*
 * Shows a panel at a caller-given screen position with a pair of on/off buttons for the tool-life
 * setting. The buttons mirror the shared flag myStaticVar.TlLifeOn. Each click updates the flag
 * and the buttons, then saves the value as the ToolLife row of the MiscBool table.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class TlLifeOnOffFrm : MyBaseForm
    {
        /// <summary>
        /// The caller supplies these screen coordinates. They are applied in Load once
        /// StartPosition is set to Manual.
        /// </summary>
        int startX;
        int startY;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private OnOffButton.OnOffButton TlLifeOnBttn;
        private OnOffButton.OnOffButton TlLifeOffBttn;

        public TlLifeOnOffFrm(int startX, int startY)
        {
            InitializeComponent();
            this.startX = startX;
            this.startY = startY;
        }

        private void TlLifeOnOffFrm_Load(object sender, EventArgs e)
        {
            try
            {
                StartPosition = FormStartPosition.Manual;
                this.Location = new Point(startX, startY);
                // The two buttons work as a radio pair, and the shared flag decides which one is
                // lit.
                if (myStaticVar.TlLifeOn)
                {
                    TlLifeOnBttn.On = true;
                    TlLifeOffBttn.On = false; 
                }
                else
                {
                    TlLifeOffBttn.On = true;
                    TlLifeOnBttn.On = false;             
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // This runs in finally, so the background is loaded even if setting the buttons
                // throws.
                SetBackgroundImg();
            }
     }
        private void SetBackgroundImg()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\TTimer.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void label1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TlLifeOnBttn_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag and buttons change before the database write, so they stay changed if
                // the write fails. The exception is only traced, not shown in MsgLab.
                myStaticVar.TlLifeOn = true;

                TlLifeOnBttn.On = true;
                TlLifeOffBttn.On = false;

                // Updates the row or inserts it. If the update does not report exactly one changed
                // row, for example 0 on an empty table, a ToolLife row holding True is inserted.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "ToolLife")) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "ToolLife", "True");
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        private void TlLifeOffBttn_Click(object sender, EventArgs e)
        {
            try
            {
                myStaticVar.TlLifeOn = false;

                TlLifeOffBttn.On = true;
                TlLifeOnBttn.On = false;

                // This is the same update-or-insert as the On handler, but it stores False.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", false, "Name", "ToolLife")) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "ToolLife", "False");
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.TlLifeOnBttn = new OnOffButton.OnOffButton();
            this.TlLifeOffBttn = new OnOffButton.OnOffButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Location = new Point(164, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 88);
            this.label1.TabIndex = 0;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // TlLifeOnBttn
            // 
            this.TlLifeOnBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlLifeOnBttn.AutoAlignText = false;
            this.TlLifeOnBttn.BackColor = Color.Transparent;
            this.TlLifeOnBttn.Cursor = Cursors.Hand;
            this.TlLifeOnBttn.DrawHeigth = 30;
            this.TlLifeOnBttn.DrawingX = 65;
            this.TlLifeOnBttn.DrawingY = 67;
            this.TlLifeOnBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.TlLifeOnBttn.DrawWidth = 30;
            this.TlLifeOnBttn.EdgeColor = Color.Crimson;
            this.TlLifeOnBttn.FlashOn = false;
            this.TlLifeOnBttn.Location = new Point(14, 622);
            this.TlLifeOnBttn.Margin = new Padding(0);
            this.TlLifeOnBttn.Name = "TlLifeOnBttn";
            this.TlLifeOnBttn.OffFillColor = Color.White;
            this.TlLifeOnBttn.OffText = "OFF";
            this.TlLifeOnBttn.OffTextX = 35;
            this.TlLifeOnBttn.OffTextY = 35;
            this.TlLifeOnBttn.On = false;
            this.TlLifeOnBttn.OnFillColor = Color.Lime;
            this.TlLifeOnBttn.OnText = "ON";
            this.TlLifeOnBttn.OnTextX = 35;
            this.TlLifeOnBttn.OnTextY = 35;
            this.TlLifeOnBttn.ShowText = false;
            this.TlLifeOnBttn.Size = new Size(106, 101);
            this.TlLifeOnBttn.TabIndex = 55;
            this.TlLifeOnBttn.TextColor = Color.Yellow;
            this.TlLifeOnBttn.Thickness = 0F;
            this.TlLifeOnBttn.Click += new EventHandler(this.TlLifeOnBttn_Click);
            // 
            // TlLifeOffBttn
            // 
            this.TlLifeOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlLifeOffBttn.AutoAlignText = false;
            this.TlLifeOffBttn.BackColor = Color.Transparent;
            this.TlLifeOffBttn.Cursor = Cursors.Hand;
            this.TlLifeOffBttn.DrawHeigth = 30;
            this.TlLifeOffBttn.DrawingX = 74;
            this.TlLifeOffBttn.DrawingY = 68;
            this.TlLifeOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Circle;
            this.TlLifeOffBttn.DrawWidth = 30;
            this.TlLifeOffBttn.EdgeColor = Color.Crimson;
            this.TlLifeOffBttn.FlashOn = false;
            this.TlLifeOffBttn.Location = new Point(125, 622);
            this.TlLifeOffBttn.Margin = new Padding(0);
            this.TlLifeOffBttn.Name = "TlLifeOffBttn";
            this.TlLifeOffBttn.OffFillColor = Color.White;
            this.TlLifeOffBttn.OffText = "OFF";
            this.TlLifeOffBttn.OffTextX = 35;
            this.TlLifeOffBttn.OffTextY = 35;
            this.TlLifeOffBttn.On = false;
            this.TlLifeOffBttn.OnFillColor = Color.Lime;
            this.TlLifeOffBttn.OnText = "ON";
            this.TlLifeOffBttn.OnTextX = 35;
            this.TlLifeOffBttn.OnTextY = 35;
            this.TlLifeOffBttn.ShowText = false;
            this.TlLifeOffBttn.Size = new Size(106, 101);
            this.TlLifeOffBttn.TabIndex = 56;
            this.TlLifeOffBttn.TextColor = Color.Yellow;
            this.TlLifeOffBttn.Thickness = 0F;
            this.TlLifeOffBttn.Click += new EventHandler(this.TlLifeOffBttn_Click);
            // 
            // TlLifeOnOffFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(267, 768);
            this.Controls.Add(this.TlLifeOffBttn);
            this.Controls.Add(this.TlLifeOnBttn);
            this.Controls.Add(this.label1);
            this.MaximumSize = new Size(267, 768);
            this.Name = "TlLifeOnOffFrm";
            this.Text = "TlLifeOnOffFrm";
            this.Load += new EventHandler(this.TlLifeOnOffFrm_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.TlLifeOnBttn, 0);
            this.Controls.SetChildIndex(this.TlLifeOffBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
