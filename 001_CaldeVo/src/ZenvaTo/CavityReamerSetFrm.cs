/*
 * Builds a 1024 by 768 settings form on top of SmtTlSetBaseFrm, adding entry boxes, three on/off
 * buttons and a panel of six labels to the base form's controls. The constructor lays these out
 * through InitializeComponent. When the form loads, SetBackGround swaps in backgrounds read from
 * files and reports any error in the base form's MsgLab instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CaldeVo.ZenvaTo
{
    public class CavityReamerSetFrm : SmtTlSetBaseFrm
    {
        private System.ComponentModel.IContainer components;
        private Common.TextBoxEx ShakeSpdBoxEx;
        private Common.TextBoxEx RvsTimeBoxEx;
        private OnOffButton.OnOffButton AutoSpeedBttn;
        private Common.TextBoxEx PBoxEx;
        private DoubleBufferPanel doubleBufferPanel1;
        private System.Windows.Forms.Label Dia6Lab;
        private System.Windows.Forms.Label Dia5Lab;
        private System.Windows.Forms.Label Dia4Lab;
        private System.Windows.Forms.Label Dia3Lab;
        private System.Windows.Forms.Label Dia1Lab;
        private System.Windows.Forms.Label Dia2Lab;
        private OnOffButton.OnOffButton onOffButton1;
        private OnOffButton.OnOffButton onOffButton2;
        private Common.TextBoxEx textBoxEx1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Every control is set to child index 0 in turn, so the last one set (textBoxEx1) is drawn
        /// in front of the base form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CavityReamerSetFrm));
            this.ShakeSpdBoxEx = new Common.TextBoxEx();
            this.RvsTimeBoxEx = new Common.TextBoxEx();
            this.AutoSpeedBttn = new OnOffButton.OnOffButton();
            this.PBoxEx = new Common.TextBoxEx();
            this.doubleBufferPanel1 = new DoubleBufferPanel();
            this.Dia6Lab = new System.Windows.Forms.Label();
            this.Dia5Lab = new System.Windows.Forms.Label();
            this.Dia4Lab = new System.Windows.Forms.Label();
            this.Dia3Lab = new System.Windows.Forms.Label();
            this.Dia1Lab = new System.Windows.Forms.Label();
            this.Dia2Lab = new System.Windows.Forms.Label();
            this.onOffButton1 = new OnOffButton.OnOffButton();
            this.onOffButton2 = new OnOffButton.OnOffButton();
            this.textBoxEx1 = new Common.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.doubleBufferPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ShakeSpdBoxEx
            // 
            this.ShakeSpdBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShakeSpdBoxEx.Location = new System.Drawing.Point(642, 237);
            this.ShakeSpdBoxEx.Name = "ShakeSpdBoxEx";
            this.ShakeSpdBoxEx.Size = new System.Drawing.Size(61, 24);
            this.ShakeSpdBoxEx.TabIndex = 276;
            this.ShakeSpdBoxEx.Text = "0";
            this.ShakeSpdBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RvsTimeBoxEx
            // 
            this.RvsTimeBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RvsTimeBoxEx.Location = new System.Drawing.Point(556, 237);
            this.RvsTimeBoxEx.Name = "RvsTimeBoxEx";
            this.RvsTimeBoxEx.Size = new System.Drawing.Size(61, 24);
            this.RvsTimeBoxEx.TabIndex = 275;
            this.RvsTimeBoxEx.Text = "0";
            this.RvsTimeBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AutoSpeedBttn
            // 
            this.AutoSpeedBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.CenterDown;
            this.AutoSpeedBttn.AutoAlignText = false;
            this.AutoSpeedBttn.BackColor = System.Drawing.Color.Transparent;
            this.AutoSpeedBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoSpeedBttn.DrawHeigth = 33;
            this.AutoSpeedBttn.DrawingX = 75;
            this.AutoSpeedBttn.DrawingY = 3;
            this.AutoSpeedBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.ShapeGlossy;
            this.AutoSpeedBttn.DrawWidth = 33;
            this.AutoSpeedBttn.EdgeColor = System.Drawing.Color.Snow;
            this.AutoSpeedBttn.FlashOn = false;
            this.AutoSpeedBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoSpeedBttn.Location = new System.Drawing.Point(553, 386);
            this.AutoSpeedBttn.Margin = new System.Windows.Forms.Padding(0);
            this.AutoSpeedBttn.Name = "AutoSpeedBttn";
            this.AutoSpeedBttn.OffFillColor = System.Drawing.Color.Snow;
            this.AutoSpeedBttn.OffText = "";
            this.AutoSpeedBttn.OffTextX = 85;
            this.AutoSpeedBttn.OffTextY = 7;
            this.AutoSpeedBttn.On = true;
            this.AutoSpeedBttn.OnFillColor = System.Drawing.Color.White;
            this.AutoSpeedBttn.OnText = "x";
            this.AutoSpeedBttn.OnTextX = 85;
            this.AutoSpeedBttn.OnTextY = 7;
            this.AutoSpeedBttn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AutoSpeedBttn.ShowText = true;
            this.AutoSpeedBttn.Size = new System.Drawing.Size(111, 68);
            this.AutoSpeedBttn.TabIndex = 277;
            this.AutoSpeedBttn.TextColor = System.Drawing.Color.Black;
            this.AutoSpeedBttn.Thickness = 0F;
            // 
            // PBoxEx
            // 
            this.PBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PBoxEx.Location = new System.Drawing.Point(686, 324);
            this.PBoxEx.Name = "PBoxEx";
            this.PBoxEx.Size = new System.Drawing.Size(58, 24);
            this.PBoxEx.TabIndex = 278;
            this.PBoxEx.Text = "0";
            this.PBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("doubleBufferPanel1.BackgroundImage")));
            this.doubleBufferPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.doubleBufferPanel1.Controls.Add(this.Dia6Lab);
            this.doubleBufferPanel1.Controls.Add(this.Dia5Lab);
            this.doubleBufferPanel1.Controls.Add(this.Dia4Lab);
            this.doubleBufferPanel1.Controls.Add(this.Dia3Lab);
            this.doubleBufferPanel1.Controls.Add(this.Dia1Lab);
            this.doubleBufferPanel1.Controls.Add(this.Dia2Lab);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(41, 301);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(232, 160);
            this.doubleBufferPanel1.TabIndex = 279;
            // 
            // Dia6Lab
            // 
            this.Dia6Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia6Lab.Location = new System.Drawing.Point(42, 18);
            this.Dia6Lab.Name = "Dia6Lab";
            this.Dia6Lab.Size = new System.Drawing.Size(60, 18);
            this.Dia6Lab.TabIndex = 254;
            this.Dia6Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dia5Lab
            // 
            this.Dia5Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia5Lab.Location = new System.Drawing.Point(42, 41);
            this.Dia5Lab.Name = "Dia5Lab";
            this.Dia5Lab.Size = new System.Drawing.Size(68, 18);
            this.Dia5Lab.TabIndex = 253;
            this.Dia5Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dia4Lab
            // 
            this.Dia4Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia4Lab.Location = new System.Drawing.Point(42, 64);
            this.Dia4Lab.Name = "Dia4Lab";
            this.Dia4Lab.Size = new System.Drawing.Size(72, 18);
            this.Dia4Lab.TabIndex = 252;
            this.Dia4Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dia3Lab
            // 
            this.Dia3Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia3Lab.Location = new System.Drawing.Point(42, 87);
            this.Dia3Lab.Name = "Dia3Lab";
            this.Dia3Lab.Size = new System.Drawing.Size(78, 18);
            this.Dia3Lab.TabIndex = 251;
            this.Dia3Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dia1Lab
            // 
            this.Dia1Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia1Lab.Location = new System.Drawing.Point(42, 134);
            this.Dia1Lab.Name = "Dia1Lab";
            this.Dia1Lab.Size = new System.Drawing.Size(88, 18);
            this.Dia1Lab.TabIndex = 249;
            this.Dia1Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dia2Lab
            // 
            this.Dia2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia2Lab.Location = new System.Drawing.Point(42, 111);
            this.Dia2Lab.Name = "Dia2Lab";
            this.Dia2Lab.Size = new System.Drawing.Size(80, 18);
            this.Dia2Lab.TabIndex = 250;
            this.Dia2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // onOffButton1
            // 
            this.onOffButton1.AlignText = OnOffButton.OnOffButton.EnumAlignText.CenterDown;
            this.onOffButton1.AutoAlignText = false;
            this.onOffButton1.BackColor = System.Drawing.Color.Transparent;
            this.onOffButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.onOffButton1.DrawHeigth = 33;
            this.onOffButton1.DrawingX = 75;
            this.onOffButton1.DrawingY = 3;
            this.onOffButton1.DrawType = OnOffButton.OnOffButton.EnumDrawType.ShapeGlossy;
            this.onOffButton1.DrawWidth = 33;
            this.onOffButton1.EdgeColor = System.Drawing.Color.Snow;
            this.onOffButton1.FlashOn = false;
            this.onOffButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onOffButton1.Location = new System.Drawing.Point(553, 305);
            this.onOffButton1.Margin = new System.Windows.Forms.Padding(0);
            this.onOffButton1.Name = "onOffButton1";
            this.onOffButton1.OffFillColor = System.Drawing.Color.Snow;
            this.onOffButton1.OffText = "";
            this.onOffButton1.OffTextX = 85;
            this.onOffButton1.OffTextY = 7;
            this.onOffButton1.On = true;
            this.onOffButton1.OnFillColor = System.Drawing.Color.White;
            this.onOffButton1.OnText = "x";
            this.onOffButton1.OnTextX = 85;
            this.onOffButton1.OnTextY = 7;
            this.onOffButton1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.onOffButton1.ShowText = true;
            this.onOffButton1.Size = new System.Drawing.Size(111, 68);
            this.onOffButton1.TabIndex = 280;
            this.onOffButton1.TextColor = System.Drawing.Color.Black;
            this.onOffButton1.Thickness = 0F;
            // 
            // onOffButton2
            // 
            this.onOffButton2.AlignText = OnOffButton.OnOffButton.EnumAlignText.CenterDown;
            this.onOffButton2.AutoAlignText = false;
            this.onOffButton2.BackColor = System.Drawing.Color.Transparent;
            this.onOffButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.onOffButton2.DrawHeigth = 33;
            this.onOffButton2.DrawingX = 75;
            this.onOffButton2.DrawingY = 3;
            this.onOffButton2.DrawType = OnOffButton.OnOffButton.EnumDrawType.ShapeGlossy;
            this.onOffButton2.DrawWidth = 33;
            this.onOffButton2.EdgeColor = System.Drawing.Color.Snow;
            this.onOffButton2.FlashOn = false;
            this.onOffButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.onOffButton2.Location = new System.Drawing.Point(680, 385);
            this.onOffButton2.Margin = new System.Windows.Forms.Padding(0);
            this.onOffButton2.Name = "onOffButton2";
            this.onOffButton2.OffFillColor = System.Drawing.Color.Snow;
            this.onOffButton2.OffText = "";
            this.onOffButton2.OffTextX = 85;
            this.onOffButton2.OffTextY = 7;
            this.onOffButton2.On = true;
            this.onOffButton2.OnFillColor = System.Drawing.Color.White;
            this.onOffButton2.OnText = "x";
            this.onOffButton2.OnTextX = 85;
            this.onOffButton2.OnTextY = 7;
            this.onOffButton2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.onOffButton2.ShowText = true;
            this.onOffButton2.Size = new System.Drawing.Size(111, 68);
            this.onOffButton2.TabIndex = 281;
            this.onOffButton2.TextColor = System.Drawing.Color.Black;
            this.onOffButton2.Thickness = 0F;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx1.Location = new System.Drawing.Point(688, 403);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(54, 20);
            this.textBoxEx1.TabIndex = 282;
            this.textBoxEx1.Text = "0";
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CavityReamerSetFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.textBoxEx1);
            this.Controls.Add(this.onOffButton2);
            this.Controls.Add(this.onOffButton1);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.PBoxEx);
            this.Controls.Add(this.AutoSpeedBttn);
            this.Controls.Add(this.ShakeSpdBoxEx);
            this.Controls.Add(this.RvsTimeBoxEx);
            this.Name = "CavityReamerSetFrm";
            this.Text = "CavityReamerSetFrm";
            this.Load += new System.EventHandler(this.CavityReamerSetFrm_Load);
            this.Controls.SetChildIndex(this.RvsTimeBoxEx, 0);
            this.Controls.SetChildIndex(this.ShakeSpdBoxEx, 0);
            this.Controls.SetChildIndex(this.AutoSpeedBttn, 0);
            this.Controls.SetChildIndex(this.PBoxEx, 0);
            this.Controls.SetChildIndex(this.saveNextPic, 0);
            this.Controls.SetChildIndex(this.FldCooLab, 0);
            this.Controls.SetChildIndex(this.spdlCooLab, 0);
            this.Controls.SetChildIndex(this.CutClockWLab, 0);
            this.Controls.SetChildIndex(this.FeedBoxEx, 0);
            this.Controls.SetChildIndex(this.ProfileStkLab, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MachTlTypepic, 0);
            this.Controls.SetChildIndex(this.ZmaxBoxEx, 0);
            this.Controls.SetChildIndex(this.SQLabel, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.FeedLab, 0);
            this.Controls.SetChildIndex(this.TWNoLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.onOffButton1, 0);
            this.Controls.SetChildIndex(this.onOffButton2, 0);
            this.Controls.SetChildIndex(this.textBoxEx1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).EndInit();
            this.aliasCheckPanel.ResumeLayout(false);
            this.doubleBufferPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CavityReamerSetFrm()
        {
            InitializeComponent();
        }

        private void SetBackGround()
        {
            // If the form image fails, the panel image is not attempted.
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Ream.jpg");
                doubleBufferPanel1.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-RmCom.jpg");
            }
            catch (Exception ME) { MsgLab.Text = ME.Message; }

        }

        /// <summary>
        /// Attached to Load in InitializeComponent, so the images are loaded after the designer
        /// layout.
        /// </summary>
        private void CavityReamerSetFrm_Load(object sender, EventArgs e)
        {
            try
            {

            }
            finally
            {
                SetBackGround();
            }
        }
    }
}
