namespace CaldeVo.Settings
{
    partial class UserSelFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label User5Label;
        private System.Windows.Forms.Label User4Label;
        private System.Windows.Forms.Label User3Label;
        private System.Windows.Forms.Label User2Label;
        private System.Windows.Forms.Label User1Label;
        private System.Windows.Forms.Label User6Label;
        private System.Windows.Forms.PictureBox plusPicBox;
        private System.Windows.Forms.PictureBox minusPicBox;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.User5Label = new System.Windows.Forms.Label();
            this.User4Label = new System.Windows.Forms.Label();
            this.User3Label = new System.Windows.Forms.Label();
            this.User2Label = new System.Windows.Forms.Label();
            this.User1Label = new System.Windows.Forms.Label();
            this.User6Label = new System.Windows.Forms.Label();
            this.plusPicBox = new System.Windows.Forms.PictureBox();
            this.minusPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.plusPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minusPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // User5Label
            // 
            this.User5Label.BackColor = System.Drawing.Color.White;
            this.User5Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User5Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User5Label.Location = new System.Drawing.Point(73, 475);
            this.User5Label.Name = "User5Label";
            this.User5Label.Size = new System.Drawing.Size(210, 34);
            this.User5Label.TabIndex = 28;
            this.User5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User5Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserLabel_MouseMove);
            this.User5Label.Click += new System.EventHandler(this.User5Label_Click);
            // 
            // User4Label
            // 
            this.User4Label.BackColor = System.Drawing.Color.White;
            this.User4Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User4Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User4Label.Location = new System.Drawing.Point(73, 417);
            this.User4Label.Name = "User4Label";
            this.User4Label.Size = new System.Drawing.Size(210, 34);
            this.User4Label.TabIndex = 27;
            this.User4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User4Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserLabel_MouseMove);
            this.User4Label.Click += new System.EventHandler(this.User4Label_Click);
            // 
            // User3Label
            // 
            this.User3Label.BackColor = System.Drawing.Color.White;
            this.User3Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User3Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User3Label.Location = new System.Drawing.Point(73, 358);
            this.User3Label.Name = "User3Label";
            this.User3Label.Size = new System.Drawing.Size(210, 34);
            this.User3Label.TabIndex = 26;
            this.User3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User3Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserLabel_MouseMove);
            this.User3Label.Click += new System.EventHandler(this.User3Label_Click);
            // 
            // User2Label
            // 
            this.User2Label.BackColor = System.Drawing.Color.White;
            this.User2Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User2Label.Location = new System.Drawing.Point(73, 300);
            this.User2Label.Name = "User2Label";
            this.User2Label.Size = new System.Drawing.Size(210, 34);
            this.User2Label.TabIndex = 25;
            this.User2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User2Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserLabel_MouseMove);
            this.User2Label.Click += new System.EventHandler(this.User2Label_Click);
            // 
            // User1Label
            // 
            this.User1Label.BackColor = System.Drawing.Color.White;
            this.User1Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User1Label.Location = new System.Drawing.Point(73, 242);
            this.User1Label.Name = "User1Label";
            this.User1Label.Size = new System.Drawing.Size(210, 34);
            this.User1Label.TabIndex = 24;
            this.User1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User1Label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserLabel_MouseMove);
            this.User1Label.Click += new System.EventHandler(this.User1Label_Click);
            // 
            // User6Label
            // 
            this.User6Label.BackColor = System.Drawing.Color.White;
            this.User6Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.User6Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.User6Label.Location = new System.Drawing.Point(73, 532);
            this.User6Label.Name = "User6Label";
            this.User6Label.Size = new System.Drawing.Size(210, 34);
            this.User6Label.TabIndex = 29;
            this.User6Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.User6Label.Click += new System.EventHandler(this.User6Label_Click);
            // 
            // plusPicBox
            // 
            this.plusPicBox.Location = new System.Drawing.Point(285, 511);
            this.plusPicBox.Name = "plusPicBox";
            this.plusPicBox.Size = new System.Drawing.Size(64, 59);
            this.plusPicBox.TabIndex = 56;
            this.plusPicBox.TabStop = false;
            // 
            // minusPicBox
            // 
            this.minusPicBox.Location = new System.Drawing.Point(6, 511);
            this.minusPicBox.Name = "minusPicBox";
            this.minusPicBox.Size = new System.Drawing.Size(64, 59);
            this.minusPicBox.TabIndex = 55;
            this.minusPicBox.TabStop = false;
            // 
            // UserSelFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.plusPicBox);
            this.Controls.Add(this.minusPicBox);
            this.Controls.Add(this.User6Label);
            this.Controls.Add(this.User2Label);
            this.Controls.Add(this.User5Label);
            this.Controls.Add(this.User4Label);
            this.Controls.Add(this.User3Label);
            this.Controls.Add(this.User1Label);
            this.Name = "UserSelFrm";
            this.Text = "UserSelectFrm";
            this.Load += new System.EventHandler(this.UserSelFrm_Load);
            this.DoubleClick += new System.EventHandler(this.UserSelFrm_DoubleClick);
            this.Click += new System.EventHandler(this.UserSelFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserSelFrm_MouseMove);
            this.Controls.SetChildIndex(this.User1Label, 0);
            this.Controls.SetChildIndex(this.User3Label, 0);
            this.Controls.SetChildIndex(this.User4Label, 0);
            this.Controls.SetChildIndex(this.User5Label, 0);
            this.Controls.SetChildIndex(this.User2Label, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.User6Label, 0);
            this.Controls.SetChildIndex(this.minusPicBox, 0);
            this.Controls.SetChildIndex(this.plusPicBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.plusPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minusPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
