namespace CaldeVo.Settings
{
    partial class ExpandMachFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.MAtxtBox = new System.Windows.Forms.TextBox();
            this.MBtxtBox = new System.Windows.Forms.TextBox();
            this.MDtxtBox = new System.Windows.Forms.TextBox();
            this.MEtxtBox = new System.Windows.Forms.TextBox();
            this.MELab = new System.Windows.Forms.Label();
            this.MDLab = new System.Windows.Forms.Label();
            this.MBLab = new System.Windows.Forms.Label();
            this.MALab = new System.Windows.Forms.Label();
            this.MFLab = new System.Windows.Forms.Label();
            this.MGLab = new System.Windows.Forms.Label();
            this.MHLab = new System.Windows.Forms.Label();
            this.MKLab = new System.Windows.Forms.Label();
            this.MFtxtBox = new System.Windows.Forms.TextBox();
            this.MGtxtBox = new System.Windows.Forms.TextBox();
            this.MHtxtBox = new System.Windows.Forms.TextBox();
            this.MKtxtBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 64;
            this.NSavepic.TabStop = false;
            // 
            // MAtxtBox
            // 
            this.MAtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MAtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MAtxtBox.Location = new System.Drawing.Point(170, 216);
            this.MAtxtBox.MaxLength = 10;
            this.MAtxtBox.Name = "MAtxtBox";
            this.MAtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MAtxtBox.TabIndex = 65;
            this.MAtxtBox.Text = "4";
            this.MAtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MAtxtBox.TextChanged += new System.EventHandler(this.MAtxtBox_TextChanged);
            // 
            // MBtxtBox
            // 
            this.MBtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MBtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MBtxtBox.Location = new System.Drawing.Point(170, 370);
            this.MBtxtBox.MaxLength = 10;
            this.MBtxtBox.Name = "MBtxtBox";
            this.MBtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MBtxtBox.TabIndex = 66;
            this.MBtxtBox.Text = "0";
            this.MBtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MBtxtBox.TextChanged += new System.EventHandler(this.MBtxtBox_TextChanged);
            // 
            // MDtxtBox
            // 
            this.MDtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MDtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MDtxtBox.Location = new System.Drawing.Point(170, 516);
            this.MDtxtBox.MaxLength = 10;
            this.MDtxtBox.Name = "MDtxtBox";
            this.MDtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MDtxtBox.TabIndex = 67;
            this.MDtxtBox.Text = "0";
            this.MDtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MDtxtBox.TextChanged += new System.EventHandler(this.MDtxtBox_TextChanged);
            // 
            // MEtxtBox
            // 
            this.MEtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MEtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MEtxtBox.Location = new System.Drawing.Point(170, 669);
            this.MEtxtBox.MaxLength = 10;
            this.MEtxtBox.Name = "MEtxtBox";
            this.MEtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MEtxtBox.TabIndex = 68;
            this.MEtxtBox.Text = "0";
            this.MEtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MEtxtBox.TextChanged += new System.EventHandler(this.MEtxtBox_TextChanged);
            // 
            // MELab
            // 
            this.MELab.BackColor = System.Drawing.Color.White;
            this.MELab.Location = new System.Drawing.Point(170, 568);
            this.MELab.Name = "MELab";
            this.MELab.Size = new System.Drawing.Size(64, 22);
            this.MELab.TabIndex = 72;
            this.MELab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MDLab
            // 
            this.MDLab.BackColor = System.Drawing.Color.White;
            this.MDLab.Location = new System.Drawing.Point(170, 418);
            this.MDLab.Name = "MDLab";
            this.MDLab.Size = new System.Drawing.Size(64, 22);
            this.MDLab.TabIndex = 71;
            this.MDLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MBLab
            // 
            this.MBLab.BackColor = System.Drawing.Color.White;
            this.MBLab.Location = new System.Drawing.Point(170, 270);
            this.MBLab.Name = "MBLab";
            this.MBLab.Size = new System.Drawing.Size(64, 22);
            this.MBLab.TabIndex = 70;
            this.MBLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MALab
            // 
            this.MALab.BackColor = System.Drawing.Color.White;
            this.MALab.Location = new System.Drawing.Point(170, 115);
            this.MALab.Name = "MALab";
            this.MALab.Size = new System.Drawing.Size(64, 22);
            this.MALab.TabIndex = 69;
            this.MALab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MFLab
            // 
            this.MFLab.BackColor = System.Drawing.Color.White;
            this.MFLab.Location = new System.Drawing.Point(513, 115);
            this.MFLab.Name = "MFLab";
            this.MFLab.Size = new System.Drawing.Size(64, 22);
            this.MFLab.TabIndex = 73;
            this.MFLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MGLab
            // 
            this.MGLab.BackColor = System.Drawing.Color.White;
            this.MGLab.Location = new System.Drawing.Point(513, 268);
            this.MGLab.Name = "MGLab";
            this.MGLab.Size = new System.Drawing.Size(64, 22);
            this.MGLab.TabIndex = 74;
            this.MGLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MHLab
            // 
            this.MHLab.BackColor = System.Drawing.Color.White;
            this.MHLab.Location = new System.Drawing.Point(513, 418);
            this.MHLab.Name = "MHLab";
            this.MHLab.Size = new System.Drawing.Size(64, 22);
            this.MHLab.TabIndex = 75;
            this.MHLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MKLab
            // 
            this.MKLab.BackColor = System.Drawing.Color.White;
            this.MKLab.Location = new System.Drawing.Point(513, 568);
            this.MKLab.Name = "MKLab";
            this.MKLab.Size = new System.Drawing.Size(64, 22);
            this.MKLab.TabIndex = 76;
            this.MKLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MFtxtBox
            // 
            this.MFtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MFtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MFtxtBox.Location = new System.Drawing.Point(513, 216);
            this.MFtxtBox.MaxLength = 10;
            this.MFtxtBox.Name = "MFtxtBox";
            this.MFtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MFtxtBox.TabIndex = 77;
            this.MFtxtBox.Text = "0";
            this.MFtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MFtxtBox.TextChanged += new System.EventHandler(this.MFtxtBox_TextChanged);
            // 
            // MGtxtBox
            // 
            this.MGtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MGtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MGtxtBox.Location = new System.Drawing.Point(513, 366);
            this.MGtxtBox.MaxLength = 10;
            this.MGtxtBox.Name = "MGtxtBox";
            this.MGtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MGtxtBox.TabIndex = 78;
            this.MGtxtBox.Text = "0";
            this.MGtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MGtxtBox.TextChanged += new System.EventHandler(this.MGtxtBox_TextChanged);
            // 
            // MHtxtBox
            // 
            this.MHtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MHtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MHtxtBox.Location = new System.Drawing.Point(513, 516);
            this.MHtxtBox.MaxLength = 10;
            this.MHtxtBox.Name = "MHtxtBox";
            this.MHtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MHtxtBox.TabIndex = 79;
            this.MHtxtBox.Text = "0";
            this.MHtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MHtxtBox.TextChanged += new System.EventHandler(this.MHtxtBox_TextChanged);
            // 
            // MKtxtBox
            // 
            this.MKtxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MKtxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MKtxtBox.Location = new System.Drawing.Point(513, 668);
            this.MKtxtBox.MaxLength = 10;
            this.MKtxtBox.Name = "MKtxtBox";
            this.MKtxtBox.Size = new System.Drawing.Size(64, 22);
            this.MKtxtBox.TabIndex = 80;
            this.MKtxtBox.Text = "0";
            this.MKtxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MKtxtBox.TextChanged += new System.EventHandler(this.MKtxtBox_TextChanged);
            // 
            // ExpandMachFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MKtxtBox);
            this.Controls.Add(this.MHtxtBox);
            this.Controls.Add(this.MGtxtBox);
            this.Controls.Add(this.MFtxtBox);
            this.Controls.Add(this.MKLab);
            this.Controls.Add(this.MHLab);
            this.Controls.Add(this.MGLab);
            this.Controls.Add(this.MFLab);
            this.Controls.Add(this.MELab);
            this.Controls.Add(this.MDLab);
            this.Controls.Add(this.MALab);
            this.Controls.Add(this.MBLab);
            this.Controls.Add(this.MDtxtBox);
            this.Controls.Add(this.MBtxtBox);
            this.Controls.Add(this.MAtxtBox);
            this.Controls.Add(this.MEtxtBox);
            this.Controls.Add(this.NSavepic);
            this.Name = "ExpandMachFrm";
            this.Text = "ExpandMachFrm";
            this.Load += new System.EventHandler(this.ExpandMachFrm_Load);
            this.DoubleClick += new System.EventHandler(this.ExpandMachFrm_DoubleClick);
            this.Click += new System.EventHandler(this.ExpandMachFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExpandMachFrm_MouseMove);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MEtxtBox, 0);
            this.Controls.SetChildIndex(this.MAtxtBox, 0);
            this.Controls.SetChildIndex(this.MBtxtBox, 0);
            this.Controls.SetChildIndex(this.MDtxtBox, 0);
            this.Controls.SetChildIndex(this.MBLab, 0);
            this.Controls.SetChildIndex(this.MALab, 0);
            this.Controls.SetChildIndex(this.MDLab, 0);
            this.Controls.SetChildIndex(this.MELab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.MFLab, 0);
            this.Controls.SetChildIndex(this.MGLab, 0);
            this.Controls.SetChildIndex(this.MHLab, 0);
            this.Controls.SetChildIndex(this.MKLab, 0);
            this.Controls.SetChildIndex(this.MFtxtBox, 0);
            this.Controls.SetChildIndex(this.MGtxtBox, 0);
            this.Controls.SetChildIndex(this.MHtxtBox, 0);
            this.Controls.SetChildIndex(this.MKtxtBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.TextBox MAtxtBox;
        private System.Windows.Forms.TextBox MBtxtBox;
        private System.Windows.Forms.TextBox MDtxtBox;
        private System.Windows.Forms.TextBox MEtxtBox;
        private System.Windows.Forms.Label MELab;
        private System.Windows.Forms.Label MDLab;
        private System.Windows.Forms.Label MBLab;
        private System.Windows.Forms.Label MALab;
        private System.Windows.Forms.Label MFLab;
        private System.Windows.Forms.Label MGLab;
        private System.Windows.Forms.Label MHLab;
        private System.Windows.Forms.Label MKLab;
        private System.Windows.Forms.TextBox MFtxtBox;
        private System.Windows.Forms.TextBox MGtxtBox;
        private System.Windows.Forms.TextBox MHtxtBox;
        private System.Windows.Forms.TextBox MKtxtBox;
    }
}
