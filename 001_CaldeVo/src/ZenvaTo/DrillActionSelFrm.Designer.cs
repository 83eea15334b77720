namespace CaldeVo.ZenvaTo
{
    partial class DrillActionSelFrm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.CleanHoleLab = new System.Windows.Forms.Label();
            this.StandardHoleLab = new System.Windows.Forms.Label();
            this.CloseLab = new System.Windows.Forms.Label();
            this.NoChipBreakLab = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // CleanHoleLab
            // 
            this.CleanHoleLab.BackColor = System.Drawing.Color.Transparent;
            this.CleanHoleLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CleanHoleLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CleanHoleLab.Location = new System.Drawing.Point(9, 198);
            this.CleanHoleLab.Name = "CleanHoleLab";
            this.CleanHoleLab.Size = new System.Drawing.Size(224, 52);
            this.CleanHoleLab.TabIndex = 226;
            this.CleanHoleLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CleanHoleLab.Click += new System.EventHandler(this.CleanHoleLab_Click);
            // 
            // StandardHoleLab
            // 
            this.StandardHoleLab.BackColor = System.Drawing.Color.Transparent;
            this.StandardHoleLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StandardHoleLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StandardHoleLab.Location = new System.Drawing.Point(9, 85);
            this.StandardHoleLab.Name = "StandardHoleLab";
            this.StandardHoleLab.Size = new System.Drawing.Size(224, 52);
            this.StandardHoleLab.TabIndex = 225;
            this.StandardHoleLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StandardHoleLab.Click += new System.EventHandler(this.StandardHoleLab_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseLab.Location = new System.Drawing.Point(174, 13);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(56, 58);
            this.CloseLab.TabIndex = 224;
            this.CloseLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // NoChipBreakLab
            // 
            this.NoChipBreakLab.BackColor = System.Drawing.Color.Transparent;
            this.NoChipBreakLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoChipBreakLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoChipBreakLab.Location = new System.Drawing.Point(9, 141);
            this.NoChipBreakLab.Name = "NoChipBreakLab";
            this.NoChipBreakLab.Size = new System.Drawing.Size(224, 52);
            this.NoChipBreakLab.TabIndex = 227;
            this.NoChipBreakLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NoChipBreakLab.Click += new System.EventHandler(this.NoChipBreakLab_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(17, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 34);
            this.label1.TabIndex = 228;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DrillActionSelFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(242, 386);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NoChipBreakLab);
            this.Controls.Add(this.CleanHoleLab);
            this.Controls.Add(this.StandardHoleLab);
            this.Controls.Add(this.CloseLab);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DrillActionSelFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DrillActionSelFrm";
            this.Load += new System.EventHandler(this.DrillActionSelFrm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label CleanHoleLab;
        private System.Windows.Forms.Label StandardHoleLab;
        private System.Windows.Forms.Label CloseLab;
        private System.Windows.Forms.Label NoChipBreakLab;
        private System.Windows.Forms.Label label1;
    }
}
