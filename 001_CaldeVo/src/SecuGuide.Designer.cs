namespace CaldeVo
{
    partial class SecuGuide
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
            this.Password = new CaldeVo.Common.TextBoxEx();
            this.EnterButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Password
            // 
            this.Password.BackColor = System.Drawing.Color.White;
            this.Password.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Password.Location = new System.Drawing.Point(230, 404);
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new System.Drawing.Size(158, 37);
            this.Password.TabIndex = 47;
            this.Password.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Password.Click += new System.EventHandler(this.Password_Click);
            // 
            // EnterButton
            // 
            this.EnterButton.BackColor = System.Drawing.Color.Transparent;
            this.EnterButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.EnterButton.FlatAppearance.BorderSize = 0;
            this.EnterButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.EnterButton.ForeColor = System.Drawing.Color.Transparent;
            this.EnterButton.Location = new System.Drawing.Point(826, 86);
            this.EnterButton.Name = "EnterButton";
            this.EnterButton.Size = new System.Drawing.Size(1, 1);
            this.EnterButton.TabIndex = 48;
            this.EnterButton.UseVisualStyleBackColor = false;
            this.EnterButton.Click += new System.EventHandler(this.EnterButton_Click);
            // 
            // SecuGuide
            // 
            this.AcceptButton = this.EnterButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.EnterButton);
            this.Controls.Add(this.Password);
            this.Name = "SecuGuide";
            this.Text = "SecurityGuide";
            this.Load += new System.EventHandler(this.SecuGuide_Load);
            this.DoubleClick += new System.EventHandler(this.SecuGuide_DoubleClick);
            this.Click += new System.EventHandler(this.SecuGuide_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SecuGuide_MouseMove);
            this.Controls.SetChildIndex(this.Password, 0);
            this.Controls.SetChildIndex(this.EnterButton, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CaldeVo.Common.TextBoxEx Password;
        private System.Windows.Forms.Button EnterButton;
    }
}
