namespace CaldeVo.Settings
{
    partial class AddressEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.CountryFlag = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.StreetTxtBox = new CaldeVo.Common.TextBoxEx();
            this.PhoneTxtBox = new CaldeVo.Common.TextBoxEx();
            this.ZipTxtBox = new CaldeVo.Common.TextBoxEx();
            this.ProvTxtBox = new CaldeVo.Common.TextBoxEx();
            this.CityTxtBox = new CaldeVo.Common.TextBoxEx();
            this.EmailTxtBox = new CaldeVo.Common.TextBoxEx();
            this.CompanyTxtBox = new CaldeVo.Common.TextBoxEx();
            this.Flagpic = new System.Windows.Forms.PictureBox();
            this.MasterNameTxtBox = new CaldeVo.Common.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Flagpic)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            // 
            // CountryFlag
            // 
            this.CountryFlag.BackColor = System.Drawing.Color.Transparent;
            this.CountryFlag.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.CountryFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CountryFlag.Location = new System.Drawing.Point(535, 278);
            this.CountryFlag.Name = "CountryFlag";
            this.CountryFlag.Size = new System.Drawing.Size(120, 60);
            this.CountryFlag.TabIndex = 44;
            this.CountryFlag.TabStop = false;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 46;
            this.NSavepic.TabStop = false;
            // 
            // StreetTxtBox
            // 
            this.StreetTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.StreetTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StreetTxtBox.Location = new System.Drawing.Point(89, 123);
            this.StreetTxtBox.Name = "StreetTxtBox";
            this.StreetTxtBox.Size = new System.Drawing.Size(266, 22);
            this.StreetTxtBox.TabIndex = 56;
            this.StreetTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.StreetTxtBox.TextChanged += new System.EventHandler(this.StreetTxtBox_TextChanged);
            this.StreetTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // PhoneTxtBox
            // 
            this.PhoneTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PhoneTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PhoneTxtBox.Location = new System.Drawing.Point(392, 194);
            this.PhoneTxtBox.Name = "PhoneTxtBox";
            this.PhoneTxtBox.Size = new System.Drawing.Size(169, 22);
            this.PhoneTxtBox.TabIndex = 55;
            this.PhoneTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PhoneTxtBox.TextChanged += new System.EventHandler(this.PhoneTxtBox_TextChanged);
            this.PhoneTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // ZipTxtBox
            // 
            this.ZipTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ZipTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZipTxtBox.Location = new System.Drawing.Point(392, 123);
            this.ZipTxtBox.Name = "ZipTxtBox";
            this.ZipTxtBox.Size = new System.Drawing.Size(119, 22);
            this.ZipTxtBox.TabIndex = 54;
            this.ZipTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZipTxtBox.TextChanged += new System.EventHandler(this.ZipTxtBox_TextChanged);
            this.ZipTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // ProvTxtBox
            // 
            this.ProvTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ProvTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProvTxtBox.Location = new System.Drawing.Point(542, 123);
            this.ProvTxtBox.Name = "ProvTxtBox";
            this.ProvTxtBox.Size = new System.Drawing.Size(120, 22);
            this.ProvTxtBox.TabIndex = 53;
            this.ProvTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ProvTxtBox.TextChanged += new System.EventHandler(this.ProvTxtBox_TextChanged);
            this.ProvTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // CityTxtBox
            // 
            this.CityTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CityTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CityTxtBox.Location = new System.Drawing.Point(392, 48);
            this.CityTxtBox.Name = "CityTxtBox";
            this.CityTxtBox.Size = new System.Drawing.Size(268, 22);
            this.CityTxtBox.TabIndex = 52;
            this.CityTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CityTxtBox.TextChanged += new System.EventHandler(this.CityTxtBox_TextChanged);
            this.CityTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // EmailTxtBox
            // 
            this.EmailTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EmailTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmailTxtBox.Location = new System.Drawing.Point(87, 193);
            this.EmailTxtBox.Name = "EmailTxtBox";
            this.EmailTxtBox.Size = new System.Drawing.Size(268, 22);
            this.EmailTxtBox.TabIndex = 57;
            this.EmailTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.EmailTxtBox.TextChanged += new System.EventHandler(this.EmailTxtBox_TextChanged);
            this.EmailTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // CompanyTxtBox
            // 
            this.CompanyTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CompanyTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CompanyTxtBox.Location = new System.Drawing.Point(87, 48);
            this.CompanyTxtBox.Name = "CompanyTxtBox";
            this.CompanyTxtBox.ShortcutsEnabled = false;
            this.CompanyTxtBox.Size = new System.Drawing.Size(268, 22);
            this.CompanyTxtBox.TabIndex = 58;
            this.CompanyTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CompanyTxtBox.TextChanged += new System.EventHandler(this.CompanyTxtBox_TextChanged);
            this.CompanyTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // Flagpic
            // 
            this.Flagpic.Location = new System.Drawing.Point(0, 468);
            this.Flagpic.Name = "Flagpic";
            this.Flagpic.Size = new System.Drawing.Size(1024, 300);
            this.Flagpic.TabIndex = 59;
            this.Flagpic.TabStop = false;
            this.Flagpic.Visible = false;
            this.Flagpic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Flagpic_MouseMove);
            this.Flagpic.Click += new System.EventHandler(this.Flagpic_Click);
            // 
            // MasterNameTxtBox
            // 
            this.MasterNameTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MasterNameTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MasterNameTxtBox.Location = new System.Drawing.Point(273, 315);
            this.MasterNameTxtBox.Name = "MasterNameTxtBox";
            this.MasterNameTxtBox.ShortcutsEnabled = false;
            this.MasterNameTxtBox.Size = new System.Drawing.Size(195, 22);
            this.MasterNameTxtBox.TabIndex = 60;
            this.MasterNameTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MasterNameTxtBox.TextChanged += new System.EventHandler(this.MasterNameTxtBox_TextChanged);
            this.MasterNameTxtBox.Click += new System.EventHandler(this.SetTextBoxClick);
            // 
            // AddressEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.MasterNameTxtBox);
            this.Controls.Add(this.Flagpic);
            this.Controls.Add(this.ZipTxtBox);
            this.Controls.Add(this.ProvTxtBox);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.CityTxtBox);
            this.Controls.Add(this.CountryFlag);
            this.Controls.Add(this.StreetTxtBox);
            this.Controls.Add(this.PhoneTxtBox);
            this.Controls.Add(this.EmailTxtBox);
            this.Controls.Add(this.CompanyTxtBox);
            this.Name = "AddressEdit";
            this.Text = "AddressEdit";
            this.Load += new System.EventHandler(this.AddressEdit_Load);
            this.DoubleClick += new System.EventHandler(this.AddressEdit_DoubleClick);
            this.Click += new System.EventHandler(this.AddressEdit_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AddressEdit_MouseMove);
            this.Controls.SetChildIndex(this.CompanyTxtBox, 0);
            this.Controls.SetChildIndex(this.EmailTxtBox, 0);
            this.Controls.SetChildIndex(this.PhoneTxtBox, 0);
            this.Controls.SetChildIndex(this.StreetTxtBox, 0);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.CountryFlag, 0);
            this.Controls.SetChildIndex(this.CityTxtBox, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ProvTxtBox, 0);
            this.Controls.SetChildIndex(this.ZipTxtBox, 0);
            this.Controls.SetChildIndex(this.Flagpic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.MasterNameTxtBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CountryFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Flagpic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox CountryFlag;
        private System.Windows.Forms.PictureBox NSavepic;
        private CaldeVo.Common.TextBoxEx StreetTxtBox;
        private CaldeVo.Common.TextBoxEx PhoneTxtBox;
        private CaldeVo.Common.TextBoxEx ZipTxtBox;
        private CaldeVo.Common.TextBoxEx ProvTxtBox;
        private CaldeVo.Common.TextBoxEx CityTxtBox;
        private CaldeVo.Common.TextBoxEx EmailTxtBox;
        private CaldeVo.Common.TextBoxEx CompanyTxtBox;
        private System.Windows.Forms.PictureBox Flagpic;
        private CaldeVo.Common.TextBoxEx MasterNameTxtBox;
    }
}
