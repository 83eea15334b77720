namespace CaldeVo.JobControl
{
    partial class ViewJbFolderFrm : CaldeVo.my16BttnForm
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
            this.EditStickPic6 = new System.Windows.Forms.PictureBox();
            this.EditStickPic5 = new System.Windows.Forms.PictureBox();
            this.EditStickPic4 = new System.Windows.Forms.PictureBox();
            this.EditStickPic3 = new System.Windows.Forms.PictureBox();
            this.EditStickPic2 = new System.Windows.Forms.PictureBox();
            this.EditStickPic1 = new System.Windows.Forms.PictureBox();
            this.JobLabel6 = new System.Windows.Forms.Label();
            this.JobLabel5 = new System.Windows.Forms.Label();
            this.JobLabel4 = new System.Windows.Forms.Label();
            this.JobLabel3 = new System.Windows.Forms.Label();
            this.JobLabel2 = new System.Windows.Forms.Label();
            this.JobLabel1 = new System.Windows.Forms.Label();
            this.SelectedJobLabel = new System.Windows.Forms.Label();
            this.MachineLabel = new System.Windows.Forms.Label();
            this.TlTypepic = new System.Windows.Forms.PictureBox();
            this.DateLab = new System.Windows.Forms.Label();
            this.ShowHistoryLab = new System.Windows.Forms.Label();
            this.TWigLab6 = new System.Windows.Forms.Label();
            this.TWigLab5 = new System.Windows.Forms.Label();
            this.TWigLab4 = new System.Windows.Forms.Label();
            this.TWigLab3 = new System.Windows.Forms.Label();
            this.TWigLab2 = new System.Windows.Forms.Label();
            this.TWigLab1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
            this.SuspendLayout();
            // 
            // EditStickPic6
            // 
            this.EditStickPic6.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic6.Location = new System.Drawing.Point(451, 461);
            this.EditStickPic6.Name = "EditStickPic6";
            this.EditStickPic6.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic6.TabIndex = 218;
            this.EditStickPic6.TabStop = false;
            this.EditStickPic6.Click += new System.EventHandler(this.EditStickPic6_Click);
            // 
            // EditStickPic5
            // 
            this.EditStickPic5.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic5.Location = new System.Drawing.Point(451, 416);
            this.EditStickPic5.Name = "EditStickPic5";
            this.EditStickPic5.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic5.TabIndex = 217;
            this.EditStickPic5.TabStop = false;
            this.EditStickPic5.Click += new System.EventHandler(this.EditStickPic5_Click);
            // 
            // EditStickPic4
            // 
            this.EditStickPic4.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic4.Location = new System.Drawing.Point(451, 370);
            this.EditStickPic4.Name = "EditStickPic4";
            this.EditStickPic4.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic4.TabIndex = 216;
            this.EditStickPic4.TabStop = false;
            this.EditStickPic4.Click += new System.EventHandler(this.EditStickPic4_Click);
            // 
            // EditStickPic3
            // 
            this.EditStickPic3.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic3.Location = new System.Drawing.Point(451, 323);
            this.EditStickPic3.Name = "EditStickPic3";
            this.EditStickPic3.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic3.TabIndex = 215;
            this.EditStickPic3.TabStop = false;
            this.EditStickPic3.Click += new System.EventHandler(this.EditStickPic3_Click);
            // 
            // EditStickPic2
            // 
            this.EditStickPic2.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic2.Location = new System.Drawing.Point(451, 279);
            this.EditStickPic2.Name = "EditStickPic2";
            this.EditStickPic2.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic2.TabIndex = 214;
            this.EditStickPic2.TabStop = false;
            this.EditStickPic2.Click += new System.EventHandler(this.EditStickPic2_Click);
            // 
            // EditStickPic1
            // 
            this.EditStickPic1.BackColor = System.Drawing.Color.Transparent;
            this.EditStickPic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.EditStickPic1.Location = new System.Drawing.Point(451, 237);
            this.EditStickPic1.Name = "EditStickPic1";
            this.EditStickPic1.Size = new System.Drawing.Size(44, 33);
            this.EditStickPic1.TabIndex = 213;
            this.EditStickPic1.TabStop = false;
            this.EditStickPic1.Click += new System.EventHandler(this.EditStickPic1_Click);
            // 
            // JobLabel6
            // 
            this.JobLabel6.BackColor = System.Drawing.Color.White;
            this.JobLabel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel6.Location = new System.Drawing.Point(553, 456);
            this.JobLabel6.Name = "JobLabel6";
            this.JobLabel6.Size = new System.Drawing.Size(212, 40);
            this.JobLabel6.TabIndex = 212;
            this.JobLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel6.DoubleClick += new System.EventHandler(this.JobLabel6_DoubleClick);
            this.JobLabel6.Click += new System.EventHandler(this.JobLabel6_Click);
            // 
            // JobLabel5
            // 
            this.JobLabel5.BackColor = System.Drawing.Color.White;
            this.JobLabel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel5.Location = new System.Drawing.Point(553, 411);
            this.JobLabel5.Name = "JobLabel5";
            this.JobLabel5.Size = new System.Drawing.Size(212, 40);
            this.JobLabel5.TabIndex = 211;
            this.JobLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel5.DoubleClick += new System.EventHandler(this.JobLabel5_DoubleClick);
            this.JobLabel5.Click += new System.EventHandler(this.JobLabel5_Click);
            // 
            // JobLabel4
            // 
            this.JobLabel4.BackColor = System.Drawing.Color.White;
            this.JobLabel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel4.Location = new System.Drawing.Point(553, 366);
            this.JobLabel4.Name = "JobLabel4";
            this.JobLabel4.Size = new System.Drawing.Size(212, 40);
            this.JobLabel4.TabIndex = 210;
            this.JobLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel4.DoubleClick += new System.EventHandler(this.JobLabel4_DoubleClick);
            this.JobLabel4.Click += new System.EventHandler(this.JobLabel4_Click);
            // 
            // JobLabel3
            // 
            this.JobLabel3.BackColor = System.Drawing.Color.White;
            this.JobLabel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel3.Location = new System.Drawing.Point(553, 321);
            this.JobLabel3.Name = "JobLabel3";
            this.JobLabel3.Size = new System.Drawing.Size(212, 40);
            this.JobLabel3.TabIndex = 209;
            this.JobLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel3.DoubleClick += new System.EventHandler(this.JobLabel3_DoubleClick);
            this.JobLabel3.Click += new System.EventHandler(this.JobLabel3_Click);
            // 
            // JobLabel2
            // 
            this.JobLabel2.BackColor = System.Drawing.Color.White;
            this.JobLabel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel2.Location = new System.Drawing.Point(553, 277);
            this.JobLabel2.Name = "JobLabel2";
            this.JobLabel2.Size = new System.Drawing.Size(212, 40);
            this.JobLabel2.TabIndex = 208;
            this.JobLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel2.DoubleClick += new System.EventHandler(this.JobLabel2_DoubleClick);
            this.JobLabel2.Click += new System.EventHandler(this.JobLabel2_Click);
            // 
            // JobLabel1
            // 
            this.JobLabel1.BackColor = System.Drawing.Color.White;
            this.JobLabel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JobLabel1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.JobLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.JobLabel1.Location = new System.Drawing.Point(553, 234);
            this.JobLabel1.Name = "JobLabel1";
            this.JobLabel1.Size = new System.Drawing.Size(212, 40);
            this.JobLabel1.TabIndex = 207;
            this.JobLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.JobLabel1.DoubleClick += new System.EventHandler(this.JobLabel1_DoubleClick);
            this.JobLabel1.Click += new System.EventHandler(this.JobLabel1_Click);
            // 
            // SelectedJobLabel
            // 
            this.SelectedJobLabel.BackColor = System.Drawing.Color.Transparent;
            this.SelectedJobLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelectedJobLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedJobLabel.Location = new System.Drawing.Point(464, 34);
            this.SelectedJobLabel.Name = "SelectedJobLabel";
            this.SelectedJobLabel.Size = new System.Drawing.Size(207, 25);
            this.SelectedJobLabel.TabIndex = 219;
            this.SelectedJobLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MachineLabel
            // 
            this.MachineLabel.BackColor = System.Drawing.Color.Transparent;
            this.MachineLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachineLabel.Location = new System.Drawing.Point(282, 101);
            this.MachineLabel.Name = "MachineLabel";
            this.MachineLabel.Size = new System.Drawing.Size(78, 38);
            this.MachineLabel.TabIndex = 220;
            this.MachineLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlTypepic
            // 
            this.TlTypepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TlTypepic.Location = new System.Drawing.Point(813, 1);
            this.TlTypepic.Name = "TlTypepic";
            this.TlTypepic.Size = new System.Drawing.Size(210, 54);
            this.TlTypepic.TabIndex = 221;
            this.TlTypepic.TabStop = false;
            // 
            // DateLab
            // 
            this.DateLab.BackColor = System.Drawing.Color.White;
            this.DateLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DateLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DateLab.Location = new System.Drawing.Point(309, 235);
            this.DateLab.Name = "DateLab";
            this.DateLab.Size = new System.Drawing.Size(130, 38);
            this.DateLab.TabIndex = 222;
            this.DateLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DateLab.Click += new System.EventHandler(this.ShowHistoryLab_Click);
            // 
            // ShowHistoryLab
            // 
            this.ShowHistoryLab.BackColor = System.Drawing.Color.Transparent;
            this.ShowHistoryLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowHistoryLab.Location = new System.Drawing.Point(309, 277);
            this.ShowHistoryLab.Name = "ShowHistoryLab";
            this.ShowHistoryLab.Size = new System.Drawing.Size(130, 223);
            this.ShowHistoryLab.TabIndex = 223;
            this.ShowHistoryLab.Click += new System.EventHandler(this.ShowHistoryLab_Click);
            // 
            // TWigLab6
            // 
            this.TWigLab6.BackColor = System.Drawing.Color.White;
            this.TWigLab6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab6.Location = new System.Drawing.Point(88, 456);
            this.TWigLab6.Name = "TWigLab6";
            this.TWigLab6.Size = new System.Drawing.Size(212, 40);
            this.TWigLab6.TabIndex = 230;
            this.TWigLab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab6.DoubleClick += new System.EventHandler(this.TWigLab6_DoubleClick);
            this.TWigLab6.Click += new System.EventHandler(this.TWigLab6_Click);
            // 
            // TWigLab5
            // 
            this.TWigLab5.BackColor = System.Drawing.Color.White;
            this.TWigLab5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab5.Location = new System.Drawing.Point(88, 411);
            this.TWigLab5.Name = "TWigLab5";
            this.TWigLab5.Size = new System.Drawing.Size(212, 40);
            this.TWigLab5.TabIndex = 229;
            this.TWigLab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab5.DoubleClick += new System.EventHandler(this.TWigLab5_DoubleClick);
            this.TWigLab5.Click += new System.EventHandler(this.TWigLab5_Click);
            // 
            // TWigLab4
            // 
            this.TWigLab4.BackColor = System.Drawing.Color.White;
            this.TWigLab4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab4.Location = new System.Drawing.Point(88, 366);
            this.TWigLab4.Name = "TWigLab4";
            this.TWigLab4.Size = new System.Drawing.Size(212, 40);
            this.TWigLab4.TabIndex = 228;
            this.TWigLab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab4.DoubleClick += new System.EventHandler(this.TWigLab4_DoubleClick);
            this.TWigLab4.Click += new System.EventHandler(this.TWigLab4_Click);
            // 
            // TWigLab3
            // 
            this.TWigLab3.BackColor = System.Drawing.Color.White;
            this.TWigLab3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab3.Location = new System.Drawing.Point(88, 321);
            this.TWigLab3.Name = "TWigLab3";
            this.TWigLab3.Size = new System.Drawing.Size(212, 40);
            this.TWigLab3.TabIndex = 227;
            this.TWigLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab3.DoubleClick += new System.EventHandler(this.TWigLab3_DoubleClick);
            this.TWigLab3.Click += new System.EventHandler(this.TWigLab3_Click);
            // 
            // TWigLab2
            // 
            this.TWigLab2.BackColor = System.Drawing.Color.White;
            this.TWigLab2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab2.Location = new System.Drawing.Point(88, 277);
            this.TWigLab2.Name = "TWigLab2";
            this.TWigLab2.Size = new System.Drawing.Size(212, 40);
            this.TWigLab2.TabIndex = 226;
            this.TWigLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab2.DoubleClick += new System.EventHandler(this.TWigLab2_DoubleClick);
            this.TWigLab2.Click += new System.EventHandler(this.TWigLab2_Click);
            // 
            // TWigLab1
            // 
            this.TWigLab1.BackColor = System.Drawing.Color.White;
            this.TWigLab1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TWigLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TWigLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWigLab1.Location = new System.Drawing.Point(88, 234);
            this.TWigLab1.Name = "TWigLab1";
            this.TWigLab1.Size = new System.Drawing.Size(212, 40);
            this.TWigLab1.TabIndex = 225;
            this.TWigLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWigLab1.DoubleClick += new System.EventHandler(this.TWigLab1_DoubleClick);
            this.TWigLab1.Click += new System.EventHandler(this.TWigLab1_Click);
            // 
            // ViewJbFolderFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.TWigLab6);
            this.Controls.Add(this.TWigLab5);
            this.Controls.Add(this.TWigLab4);
            this.Controls.Add(this.TWigLab3);
            this.Controls.Add(this.TWigLab2);
            this.Controls.Add(this.TWigLab1);
            this.Controls.Add(this.ShowHistoryLab);
            this.Controls.Add(this.DateLab);
            this.Controls.Add(this.TlTypepic);
            this.Controls.Add(this.MachineLabel);
            this.Controls.Add(this.SelectedJobLabel);
            this.Controls.Add(this.EditStickPic6);
            this.Controls.Add(this.EditStickPic5);
            this.Controls.Add(this.EditStickPic4);
            this.Controls.Add(this.EditStickPic3);
            this.Controls.Add(this.EditStickPic2);
            this.Controls.Add(this.EditStickPic1);
            this.Controls.Add(this.JobLabel6);
            this.Controls.Add(this.JobLabel5);
            this.Controls.Add(this.JobLabel4);
            this.Controls.Add(this.JobLabel3);
            this.Controls.Add(this.JobLabel2);
            this.Controls.Add(this.JobLabel1);
            this.Name = "ViewJbFolderFrm";
            this.Text = "ViewJbFolderFrm";
            this.Load += new System.EventHandler(this.ViewJbFolderFrm_Load);
            this.DoubleClick += new System.EventHandler(this.ViewJbFolderFrm_DoubleClick);
            this.Click += new System.EventHandler(this.ViewJbFolderFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ViewJbFolderFrm_MouseMove);
            this.Controls.SetChildIndex(this.JobLabel1, 0);
            this.Controls.SetChildIndex(this.JobLabel2, 0);
            this.Controls.SetChildIndex(this.JobLabel3, 0);
            this.Controls.SetChildIndex(this.JobLabel4, 0);
            this.Controls.SetChildIndex(this.JobLabel5, 0);
            this.Controls.SetChildIndex(this.JobLabel6, 0);
            this.Controls.SetChildIndex(this.EditStickPic1, 0);
            this.Controls.SetChildIndex(this.EditStickPic2, 0);
            this.Controls.SetChildIndex(this.EditStickPic3, 0);
            this.Controls.SetChildIndex(this.EditStickPic4, 0);
            this.Controls.SetChildIndex(this.EditStickPic5, 0);
            this.Controls.SetChildIndex(this.EditStickPic6, 0);
            this.Controls.SetChildIndex(this.SelectedJobLabel, 0);
            this.Controls.SetChildIndex(this.MachineLabel, 0);
            this.Controls.SetChildIndex(this.TlTypepic, 0);
            this.Controls.SetChildIndex(this.DateLab, 0);
            this.Controls.SetChildIndex(this.ShowHistoryLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.TWigLab1, 0);
            this.Controls.SetChildIndex(this.TWigLab2, 0);
            this.Controls.SetChildIndex(this.TWigLab3, 0);
            this.Controls.SetChildIndex(this.TWigLab4, 0);
            this.Controls.SetChildIndex(this.TWigLab5, 0);
            this.Controls.SetChildIndex(this.TWigLab6, 0);
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditStickPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox EditStickPic6;
        private System.Windows.Forms.PictureBox EditStickPic5;
        private System.Windows.Forms.PictureBox EditStickPic4;
        private System.Windows.Forms.PictureBox EditStickPic3;
        private System.Windows.Forms.PictureBox EditStickPic2;
        private System.Windows.Forms.PictureBox EditStickPic1;
        private System.Windows.Forms.Label JobLabel6;
        private System.Windows.Forms.Label JobLabel5;
        private System.Windows.Forms.Label JobLabel4;
        private System.Windows.Forms.Label JobLabel3;
        private System.Windows.Forms.Label JobLabel2;
        private System.Windows.Forms.Label JobLabel1;
        private System.Windows.Forms.Label SelectedJobLabel;
        private System.Windows.Forms.Label MachineLabel;
        private System.Windows.Forms.PictureBox TlTypepic;
        private System.Windows.Forms.Label DateLab;
        private System.Windows.Forms.Label ShowHistoryLab;
        private System.Windows.Forms.Label TWigLab6;
        private System.Windows.Forms.Label TWigLab5;
        private System.Windows.Forms.Label TWigLab4;
        private System.Windows.Forms.Label TWigLab3;
        private System.Windows.Forms.Label TWigLab2;
        private System.Windows.Forms.Label TWigLab1;
    }
}
