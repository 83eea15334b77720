using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    partial class StepDrillFrm
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepDrillFrm));
            this.ShakeSpdBoxEx = new CaldeVo.Common.TextBoxEx();
            this.RvsTimeBoxEx = new CaldeVo.Common.TextBoxEx();
            this.PBoxEx = new CaldeVo.Common.TextBoxEx();
            this.QBoxEx = new CaldeVo.Common.TextBoxEx();
            this.PDDBoxEx = new CaldeVo.Common.TextBoxEx();
            this.KBoxEx = new CaldeVo.Common.TextBoxEx();
            this.Dia6Lab = new System.Windows.Forms.Label();
            this.Dia5Lab = new System.Windows.Forms.Label();
            this.Dia4Lab = new System.Windows.Forms.Label();
            this.Dia3Lab = new System.Windows.Forms.Label();
            this.Dia2Lab = new System.Windows.Forms.Label();
            this.Dia1Lab = new System.Windows.Forms.Label();
            this.AutoSpeedBttn = new OnOffButton.OnOffButton();
            this.doubleBufferPanel1 = new CaldeVo.DoubleBufferPanel();
            this.RBoxEx = new CaldeVo.Common.TextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MachTlTypepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveNextPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataMissPic)).BeginInit();
            this.aliasCheckPanel.SuspendLayout();
            this.doubleBufferPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ZmaxBoxEx
            // 
            this.ZmaxBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NSavepic.BackgroundImage")));
            // 
            // ProfileStkLab
            // 
            this.ProfileStkLab.Image = ((System.Drawing.Image)(resources.GetObject("ProfileStkLab.Image")));
            // 
            // FeedBoxEx
            // 
            this.FeedBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // saveNextPic
            // 
            this.saveNextPic.Image = ((System.Drawing.Image)(resources.GetObject("saveNextPic.Image")));
            this.saveNextPic.Click += new System.EventHandler(this.saveNextPic_Click);
            // 
            // DataMissPic
            // 
            this.DataMissPic.Image = ((System.Drawing.Image)(resources.GetObject("DataMissPic.Image")));
            // 
            // aliasCheckPanel
            // 
            this.aliasCheckPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("aliasCheckPanel.BackgroundImage")));
            // 
            // ShakeSpdBoxEx
            // 
            this.ShakeSpdBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShakeSpdBoxEx.Location = new System.Drawing.Point(642, 237);
            this.ShakeSpdBoxEx.Name = "ShakeSpdBoxEx";
            this.ShakeSpdBoxEx.Size = new System.Drawing.Size(61, 24);
            this.ShakeSpdBoxEx.TabIndex = 231;
            this.ShakeSpdBoxEx.Text = "0";
            this.ShakeSpdBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ShakeSpdBoxEx.TextChanged += new System.EventHandler(this.ShakeSpdBoxEx_TextChanged);
            this.ShakeSpdBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // RvsTimeBoxEx
            // 
            this.RvsTimeBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RvsTimeBoxEx.Location = new System.Drawing.Point(556, 237);
            this.RvsTimeBoxEx.Name = "RvsTimeBoxEx";
            this.RvsTimeBoxEx.Size = new System.Drawing.Size(61, 24);
            this.RvsTimeBoxEx.TabIndex = 20;
            this.RvsTimeBoxEx.Text = "0";
            this.RvsTimeBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RvsTimeBoxEx.TextChanged += new System.EventHandler(this.RvsTimeBoxEx_TextChanged);
            this.RvsTimeBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // PBoxEx
            // 
            this.PBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PBoxEx.Location = new System.Drawing.Point(686, 324);
            this.PBoxEx.Name = "PBoxEx";
            this.PBoxEx.Size = new System.Drawing.Size(58, 24);
            this.PBoxEx.TabIndex = 233;
            this.PBoxEx.Text = "0";
            this.PBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PBoxEx.TextChanged += new System.EventHandler(this.PBoxEx_TextChanged);
            this.PBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // QBoxEx
            // 
            this.QBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QBoxEx.Location = new System.Drawing.Point(587, 324);
            this.QBoxEx.Name = "QBoxEx";
            this.QBoxEx.Size = new System.Drawing.Size(61, 24);
            this.QBoxEx.TabIndex = 1;
            this.QBoxEx.Text = "0";
            this.QBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.QBoxEx.TextChanged += new System.EventHandler(this.QBoxEx_TextChanged);
            this.QBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // PDDBoxEx
            // 
            this.PDDBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PDDBoxEx.Location = new System.Drawing.Point(552, 607);
            this.PDDBoxEx.Name = "PDDBoxEx";
            this.PDDBoxEx.Size = new System.Drawing.Size(109, 31);
            this.PDDBoxEx.TabIndex = 235;
            this.PDDBoxEx.Text = "0";
            this.PDDBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PDDBoxEx.TextChanged += new System.EventHandler(this.PDDBoxEx_TextChanged);
            this.PDDBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // KBoxEx
            // 
            this.KBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KBoxEx.Location = new System.Drawing.Point(552, 541);
            this.KBoxEx.Name = "KBoxEx";
            this.KBoxEx.Size = new System.Drawing.Size(109, 31);
            this.KBoxEx.TabIndex = 234;
            this.KBoxEx.Text = "5";
            this.KBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.KBoxEx.TextChanged += new System.EventHandler(this.KBoxEx_TextChanged);
            this.KBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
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
            // Dia2Lab
            // 
            this.Dia2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Dia2Lab.Location = new System.Drawing.Point(42, 111);
            this.Dia2Lab.Name = "Dia2Lab";
            this.Dia2Lab.Size = new System.Drawing.Size(80, 18);
            this.Dia2Lab.TabIndex = 250;
            this.Dia2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // AutoSpeedBttn
            // 
            this.AutoSpeedBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.TopLeft;
            this.AutoSpeedBttn.AutoAlignText = false;
            this.AutoSpeedBttn.BackColor = System.Drawing.Color.Transparent;
            this.AutoSpeedBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoSpeedBttn.DrawHeigth = 33;
            this.AutoSpeedBttn.DrawingX = 75;
            this.AutoSpeedBttn.DrawingY = 3;
            this.AutoSpeedBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.CT_Button;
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
            this.AutoSpeedBttn.TabIndex = 255;
            this.AutoSpeedBttn.TextColor = System.Drawing.Color.Black;
            this.AutoSpeedBttn.Thickness = 0F;
            this.AutoSpeedBttn.Click += new System.EventHandler(this.AutoSpeedBttn_Click);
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
            this.doubleBufferPanel1.TabIndex = 256;
            // 
            // RBoxEx
            // 
            this.RBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RBoxEx.Location = new System.Drawing.Point(552, 671);
            this.RBoxEx.Name = "RBoxEx";
            this.RBoxEx.Size = new System.Drawing.Size(109, 31);
            this.RBoxEx.TabIndex = 257;
            this.RBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RBoxEx.TextChanged += new System.EventHandler(this.RBoxEx_TextChanged);
            this.RBoxEx.Click += new System.EventHandler(this.MyTextBoxEx_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(943, 477);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 131);
            this.label1.TabIndex = 274;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // StepDrillFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RBoxEx);
            this.Controls.Add(this.AutoSpeedBttn);
            this.Controls.Add(this.PDDBoxEx);
            this.Controls.Add(this.KBoxEx);
            this.Controls.Add(this.PBoxEx);
            this.Controls.Add(this.QBoxEx);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.ShakeSpdBoxEx);
            this.Controls.Add(this.RvsTimeBoxEx);
            this.Name = "StepDrillFrm";
            this.Text = "StepDrillFrm";
            this.Load += new System.EventHandler(this.StepDrillFrm_Load);
            this.DoubleClick += new System.EventHandler(this.StepDrillFrm_DoubleClick);
            this.Click += new System.EventHandler(this.StepDrillFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StepDrillFrm_MouseMove);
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
            this.Controls.SetChildIndex(this.DataMissPic, 0);
            this.Controls.SetChildIndex(this.TWNoLab, 0);
            this.Controls.SetChildIndex(this.RvsTimeBoxEx, 0);
            this.Controls.SetChildIndex(this.ShakeSpdBoxEx, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.QBoxEx, 0);
            this.Controls.SetChildIndex(this.PBoxEx, 0);
            this.Controls.SetChildIndex(this.KBoxEx, 0);
            this.Controls.SetChildIndex(this.PDDBoxEx, 0);
            this.Controls.SetChildIndex(this.AutoSpeedBttn, 0);
            this.Controls.SetChildIndex(this.RBoxEx, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.aliasCheckPanel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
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

        #endregion
        private TextBoxEx ShakeSpdBoxEx;
        private TextBoxEx RvsTimeBoxEx;
        private TextBoxEx PBoxEx;
        private TextBoxEx QBoxEx;
        private TextBoxEx PDDBoxEx;
        private TextBoxEx KBoxEx;
        private Label Dia6Lab;
        private Label Dia5Lab;
        private Label Dia4Lab;
        private Label Dia3Lab;
        private Label Dia2Lab;
        private Label Dia1Lab;
        private OnOffButton.OnOffButton AutoSpeedBttn;
        private DoubleBufferPanel doubleBufferPanel1;
        private TextBoxEx RBoxEx;
        private Label label1;
    }
}
