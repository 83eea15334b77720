namespace CaldeVo.Settings
{
    partial class MoveTlFrm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label TWNo1Label;
        private System.Windows.Forms.Label TWNo2Label;
        private System.Windows.Forms.Label ToolName;
        private System.Windows.Forms.PictureBox ToolTypePic1;
        private System.Windows.Forms.PictureBox ToolTypePic2;
		/// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TWNo1Label = new System.Windows.Forms.Label();
            this.TWNo2Label = new System.Windows.Forms.Label();
            this.ToolName = new System.Windows.Forms.Label();
            this.ToolTypePic1 = new System.Windows.Forms.PictureBox();
            this.ToolTypePic2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic2)).BeginInit();
            this.SuspendLayout();
            // 
            // TWNo1Label
            // 
            this.TWNo1Label.BackColor = System.Drawing.Color.Transparent;
            this.TWNo1Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWNo1Label.Location = new System.Drawing.Point(132, 383);
            this.TWNo1Label.Name = "TWNo1Label";
            this.TWNo1Label.Size = new System.Drawing.Size(96, 34);
            this.TWNo1Label.TabIndex = 13;
            this.TWNo1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWNo1Label.TextChanged += new System.EventHandler(this.TWNo1Label_TextChanged);
            // 
            // TWNo2Label
            // 
            this.TWNo2Label.BackColor = System.Drawing.Color.Transparent;
            this.TWNo2Label.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWNo2Label.Location = new System.Drawing.Point(612, 383);
            this.TWNo2Label.Name = "TWNo2Label";
            this.TWNo2Label.Size = new System.Drawing.Size(96, 34);
            this.TWNo2Label.TabIndex = 14;
            this.TWNo2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWNo2Label.TextChanged += new System.EventHandler(this.TWNo2Label_TextChanged);
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.Transparent;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(263, 28);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(309, 36);
            this.ToolName.TabIndex = 16;
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic1
            // 
            this.ToolTypePic1.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic1.Location = new System.Drawing.Point(71, 159);
            this.ToolTypePic1.Name = "ToolTypePic1";
            this.ToolTypePic1.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic1.TabIndex = 51;
            this.ToolTypePic1.TabStop = false;
            // 
            // ToolTypePic2
            // 
            this.ToolTypePic2.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ToolTypePic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic2.Location = new System.Drawing.Point(551, 159);
            this.ToolTypePic2.Name = "ToolTypePic2";
            this.ToolTypePic2.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic2.TabIndex = 52;
            this.ToolTypePic2.TabStop = false;
            // 
            // MoveTlFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.ToolTypePic2);
            this.Controls.Add(this.ToolTypePic1);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.TWNo2Label);
            this.Controls.Add(this.TWNo1Label);
            this.DoubleBuffered = true;
            this.Name = "MoveTlFrm";
            this.Text = "MoveToolFrm";
            this.Load += new System.EventHandler(this.MoveTlFrm_Load);
            this.DoubleClick += new System.EventHandler(this.MoveTlFrm_DoubleClick);
            this.Click += new System.EventHandler(this.MoveTlFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MoveTlFrm_MouseMove);
            this.Controls.SetChildIndex(this.TWNo1Label, 0);
            this.Controls.SetChildIndex(this.TWNo2Label, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.ToolTypePic1, 0);
            this.Controls.SetChildIndex(this.ToolTypePic2, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
