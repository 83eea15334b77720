namespace CaldeVo.ToolStatus
{
    partial class ShankWarn4Frm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TlLab = new System.Windows.Forms.Label();
            this.HdLab = new System.Windows.Forms.Label();
            this.TlButton = new System.Windows.Forms.Button();
            this.HdButton = new System.Windows.Forms.Button();
            this.TlNoLabel = new System.Windows.Forms.Label();
            this.HdNoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TlLab
            // 
            this.TlLab.BackColor = System.Drawing.Color.Transparent;
            this.TlLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLab.Location = new System.Drawing.Point(200, 278);
            this.TlLab.Name = "TlLab";
            this.TlLab.Size = new System.Drawing.Size(58, 20);
            this.TlLab.TabIndex = 403;
            this.TlLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdLab
            // 
            this.HdLab.BackColor = System.Drawing.Color.Transparent;
            this.HdLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HdLab.Location = new System.Drawing.Point(41, 278);
            this.HdLab.Name = "HdLab";
            this.HdLab.Size = new System.Drawing.Size(58, 20);
            this.HdLab.TabIndex = 402;
            this.HdLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlButton
            // 
            this.TlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlButton.FlatAppearance.BorderSize = 0;
            this.TlButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TlButton.ForeColor = System.Drawing.Color.Aqua;
            this.TlButton.Location = new System.Drawing.Point(198, 202);
            this.TlButton.Name = "TlButton";
            this.TlButton.Size = new System.Drawing.Size(63, 63);
            this.TlButton.TabIndex = 401;
            this.TlButton.UseVisualStyleBackColor = true;
            this.TlButton.Click += new System.EventHandler(this.TlButton_Click);
            // 
            // HdButton
            // 
            this.HdButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HdButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HdButton.FlatAppearance.BorderSize = 0;
            this.HdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HdButton.ForeColor = System.Drawing.Color.Aqua;
            this.HdButton.Location = new System.Drawing.Point(39, 202);
            this.HdButton.Name = "HdButton";
            this.HdButton.Size = new System.Drawing.Size(63, 63);
            this.HdButton.TabIndex = 400;
            this.HdButton.UseVisualStyleBackColor = true;
            this.HdButton.Click += new System.EventHandler(this.HdButton_Click);
            // 
            // TlNoLabel
            // 
            this.TlNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLabel.Location = new System.Drawing.Point(200, 310);
            this.TlNoLabel.Name = "TlNoLabel";
            this.TlNoLabel.Size = new System.Drawing.Size(58, 20);
            this.TlNoLabel.TabIndex = 409;
            this.TlNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdNoLabel
            // 
            this.HdNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.HdNoLabel.Location = new System.Drawing.Point(41, 310);
            this.HdNoLabel.Name = "HdNoLabel";
            this.HdNoLabel.Size = new System.Drawing.Size(58, 20);
            this.HdNoLabel.TabIndex = 408;
            this.HdNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShankWarn4Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Controls.Add(this.TlNoLabel);
            this.Controls.Add(this.HdNoLabel);
            this.Controls.Add(this.TlLab);
            this.Controls.Add(this.HdLab);
            this.Controls.Add(this.TlButton);
            this.Controls.Add(this.HdButton);
            this.Name = "ShankWarn4Frm";
            this.Text = "ShankWarn4Frm";
            this.Load += new System.EventHandler(this.ShankWarn4Frm_Load);
            this.Controls.SetChildIndex(this.HdButton, 0);
            this.Controls.SetChildIndex(this.TlButton, 0);
            this.Controls.SetChildIndex(this.HdLab, 0);
            this.Controls.SetChildIndex(this.TlLab, 0);
            this.Controls.SetChildIndex(this.HdNoLabel, 0);
            this.Controls.SetChildIndex(this.TlNoLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label TlLab;
        private System.Windows.Forms.Label HdLab;
        private System.Windows.Forms.Button TlButton;
        private System.Windows.Forms.Button HdButton;
        private System.Windows.Forms.Label TlNoLabel;
        private System.Windows.Forms.Label HdNoLabel;
        #endregion



    }
}
