namespace CaldeVo.Consumables
{
    partial class OrderByVendor
    {
        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label Vendor1;
        private System.Windows.Forms.Label Vendor2;
        private System.Windows.Forms.Label Vendor3;
        private System.Windows.Forms.Label Vendor4;
        private System.Windows.Forms.Label Vendor5;
        private System.Windows.Forms.Label Vendor6;
        private System.Windows.Forms.Label Vendor7;
        private System.Windows.Forms.Label Vendor8;
        private System.Windows.Forms.PictureBox ShipPic1;
        private System.Windows.Forms.PictureBox ShipPic2;
        private System.Windows.Forms.PictureBox ShipPic3;
        private System.Windows.Forms.PictureBox ShipPic4;
        private System.Windows.Forms.PictureBox ShipPic5;
        private System.Windows.Forms.PictureBox ShipPic6;
        private System.Windows.Forms.PictureBox ShipPic7;
        private System.Windows.Forms.PictureBox ShipPic8;
        private System.Windows.Forms.PictureBox OrderPic1;
        private System.Windows.Forms.PictureBox OrderPic2;
        private System.Windows.Forms.PictureBox OrderPic3;
        private System.Windows.Forms.PictureBox OrderPic4;
        private System.Windows.Forms.PictureBox OrderPic5;
        private System.Windows.Forms.PictureBox OrderPic6;
        private System.Windows.Forms.PictureBox OrderPic7;
        private System.Windows.Forms.PictureBox OrderPic8;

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


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderByVendor));
            this.Vendor1 = new System.Windows.Forms.Label();
            this.Vendor2 = new System.Windows.Forms.Label();
            this.Vendor3 = new System.Windows.Forms.Label();
            this.Vendor4 = new System.Windows.Forms.Label();
            this.Vendor5 = new System.Windows.Forms.Label();
            this.Vendor6 = new System.Windows.Forms.Label();
            this.Vendor7 = new System.Windows.Forms.Label();
            this.Vendor8 = new System.Windows.Forms.Label();
            this.ShipPic1 = new System.Windows.Forms.PictureBox();
            this.ShipPic2 = new System.Windows.Forms.PictureBox();
            this.ShipPic3 = new System.Windows.Forms.PictureBox();
            this.ShipPic4 = new System.Windows.Forms.PictureBox();
            this.ShipPic5 = new System.Windows.Forms.PictureBox();
            this.ShipPic6 = new System.Windows.Forms.PictureBox();
            this.ShipPic7 = new System.Windows.Forms.PictureBox();
            this.ShipPic8 = new System.Windows.Forms.PictureBox();
            this.OrderPic1 = new System.Windows.Forms.PictureBox();
            this.OrderPic2 = new System.Windows.Forms.PictureBox();
            this.OrderPic3 = new System.Windows.Forms.PictureBox();
            this.OrderPic4 = new System.Windows.Forms.PictureBox();
            this.OrderPic5 = new System.Windows.Forms.PictureBox();
            this.OrderPic6 = new System.Windows.Forms.PictureBox();
            this.OrderPic7 = new System.Windows.Forms.PictureBox();
            this.OrderPic8 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic8)).BeginInit();
            this.SuspendLayout();
            // 
            // Vendor1
            // 
            this.Vendor1.BackColor = System.Drawing.Color.Transparent;
            this.Vendor1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor1.Location = new System.Drawing.Point(148, 123);
            this.Vendor1.Name = "Vendor1";
            this.Vendor1.Size = new System.Drawing.Size(200, 40);
            this.Vendor1.TabIndex = 14;
            this.Vendor1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor1.Click += new System.EventHandler(this.Vendor1_Click);
            // 
            // Vendor2
            // 
            this.Vendor2.BackColor = System.Drawing.Color.Transparent;
            this.Vendor2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor2.Location = new System.Drawing.Point(148, 248);
            this.Vendor2.Name = "Vendor2";
            this.Vendor2.Size = new System.Drawing.Size(200, 40);
            this.Vendor2.TabIndex = 15;
            this.Vendor2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor2.Click += new System.EventHandler(this.Vendor2_Click);
            // 
            // Vendor3
            // 
            this.Vendor3.BackColor = System.Drawing.Color.Transparent;
            this.Vendor3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor3.Location = new System.Drawing.Point(148, 375);
            this.Vendor3.Name = "Vendor3";
            this.Vendor3.Size = new System.Drawing.Size(200, 40);
            this.Vendor3.TabIndex = 16;
            this.Vendor3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor3.Click += new System.EventHandler(this.Vendor3_Click);
            // 
            // Vendor4
            // 
            this.Vendor4.BackColor = System.Drawing.Color.Transparent;
            this.Vendor4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor4.Location = new System.Drawing.Point(148, 506);
            this.Vendor4.Name = "Vendor4";
            this.Vendor4.Size = new System.Drawing.Size(200, 40);
            this.Vendor4.TabIndex = 17;
            this.Vendor4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor4.Click += new System.EventHandler(this.Vendor4_Click);
            // 
            // Vendor5
            // 
            this.Vendor5.BackColor = System.Drawing.Color.Transparent;
            this.Vendor5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor5.Location = new System.Drawing.Point(561, 123);
            this.Vendor5.Name = "Vendor5";
            this.Vendor5.Size = new System.Drawing.Size(200, 40);
            this.Vendor5.TabIndex = 18;
            this.Vendor5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor5.Click += new System.EventHandler(this.Vendor5_Click);
            // 
            // Vendor6
            // 
            this.Vendor6.BackColor = System.Drawing.Color.Transparent;
            this.Vendor6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor6.Location = new System.Drawing.Point(561, 247);
            this.Vendor6.Name = "Vendor6";
            this.Vendor6.Size = new System.Drawing.Size(200, 40);
            this.Vendor6.TabIndex = 19;
            this.Vendor6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor6.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor6.Click += new System.EventHandler(this.Vendor6_Click);
            // 
            // Vendor7
            // 
            this.Vendor7.BackColor = System.Drawing.Color.Transparent;
            this.Vendor7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor7.Location = new System.Drawing.Point(561, 376);
            this.Vendor7.Name = "Vendor7";
            this.Vendor7.Size = new System.Drawing.Size(200, 40);
            this.Vendor7.TabIndex = 20;
            this.Vendor7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor7.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor7.Click += new System.EventHandler(this.Vendor7_Click);
            // 
            // Vendor8
            // 
            this.Vendor8.BackColor = System.Drawing.Color.White;
            this.Vendor8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Vendor8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Vendor8.Location = new System.Drawing.Point(561, 507);
            this.Vendor8.Name = "Vendor8";
            this.Vendor8.Size = new System.Drawing.Size(200, 40);
            this.Vendor8.TabIndex = 29;
            this.Vendor8.Text = "OTHER";
            this.Vendor8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Vendor8.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Vendor_MouseMove);
            this.Vendor8.Click += new System.EventHandler(this.Vendor8_Click);
            // 
            // ShipPic1
            // 
            this.ShipPic1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic1.BackgroundImage")));
            this.ShipPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic1.Location = new System.Drawing.Point(283, 85);
            this.ShipPic1.Name = "ShipPic1";
            this.ShipPic1.Size = new System.Drawing.Size(53, 28);
            this.ShipPic1.TabIndex = 47;
            this.ShipPic1.TabStop = false;
            // 
            // ShipPic2
            // 
            this.ShipPic2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic2.BackgroundImage")));
            this.ShipPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic2.Location = new System.Drawing.Point(283, 210);
            this.ShipPic2.Name = "ShipPic2";
            this.ShipPic2.Size = new System.Drawing.Size(53, 28);
            this.ShipPic2.TabIndex = 48;
            this.ShipPic2.TabStop = false;
            // 
            // ShipPic3
            // 
            this.ShipPic3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic3.BackgroundImage")));
            this.ShipPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic3.Location = new System.Drawing.Point(283, 338);
            this.ShipPic3.Name = "ShipPic3";
            this.ShipPic3.Size = new System.Drawing.Size(53, 28);
            this.ShipPic3.TabIndex = 49;
            this.ShipPic3.TabStop = false;
            // 
            // ShipPic4
            // 
            this.ShipPic4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic4.BackgroundImage")));
            this.ShipPic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic4.Location = new System.Drawing.Point(283, 470);
            this.ShipPic4.Name = "ShipPic4";
            this.ShipPic4.Size = new System.Drawing.Size(53, 28);
            this.ShipPic4.TabIndex = 50;
            this.ShipPic4.TabStop = false;
            // 
            // ShipPic5
            // 
            this.ShipPic5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic5.BackgroundImage")));
            this.ShipPic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic5.Location = new System.Drawing.Point(698, 85);
            this.ShipPic5.Name = "ShipPic5";
            this.ShipPic5.Size = new System.Drawing.Size(53, 28);
            this.ShipPic5.TabIndex = 51;
            this.ShipPic5.TabStop = false;
            // 
            // ShipPic6
            // 
            this.ShipPic6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic6.BackgroundImage")));
            this.ShipPic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic6.Location = new System.Drawing.Point(698, 210);
            this.ShipPic6.Name = "ShipPic6";
            this.ShipPic6.Size = new System.Drawing.Size(53, 28);
            this.ShipPic6.TabIndex = 52;
            this.ShipPic6.TabStop = false;
            // 
            // ShipPic7
            // 
            this.ShipPic7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic7.BackgroundImage")));
            this.ShipPic7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic7.Location = new System.Drawing.Point(698, 338);
            this.ShipPic7.Name = "ShipPic7";
            this.ShipPic7.Size = new System.Drawing.Size(53, 28);
            this.ShipPic7.TabIndex = 53;
            this.ShipPic7.TabStop = false;
            // 
            // ShipPic8
            // 
            this.ShipPic8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ShipPic8.BackgroundImage")));
            this.ShipPic8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShipPic8.Location = new System.Drawing.Point(698, 470);
            this.ShipPic8.Name = "ShipPic8";
            this.ShipPic8.Size = new System.Drawing.Size(53, 28);
            this.ShipPic8.TabIndex = 54;
            this.ShipPic8.TabStop = false;
            // 
            // OrderPic1
            // 
            this.OrderPic1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic1.BackgroundImage")));
            this.OrderPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic1.Location = new System.Drawing.Point(165, 79);
            this.OrderPic1.Name = "OrderPic1";
            this.OrderPic1.Size = new System.Drawing.Size(33, 35);
            this.OrderPic1.TabIndex = 55;
            this.OrderPic1.TabStop = false;
            // 
            // OrderPic2
            // 
            this.OrderPic2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic2.BackgroundImage")));
            this.OrderPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic2.Location = new System.Drawing.Point(165, 203);
            this.OrderPic2.Name = "OrderPic2";
            this.OrderPic2.Size = new System.Drawing.Size(33, 35);
            this.OrderPic2.TabIndex = 56;
            this.OrderPic2.TabStop = false;
            // 
            // OrderPic3
            // 
            this.OrderPic3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic3.BackgroundImage")));
            this.OrderPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic3.Location = new System.Drawing.Point(165, 331);
            this.OrderPic3.Name = "OrderPic3";
            this.OrderPic3.Size = new System.Drawing.Size(33, 35);
            this.OrderPic3.TabIndex = 57;
            this.OrderPic3.TabStop = false;
            // 
            // OrderPic4
            // 
            this.OrderPic4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic4.BackgroundImage")));
            this.OrderPic4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic4.Location = new System.Drawing.Point(165, 463);
            this.OrderPic4.Name = "OrderPic4";
            this.OrderPic4.Size = new System.Drawing.Size(33, 35);
            this.OrderPic4.TabIndex = 58;
            this.OrderPic4.TabStop = false;
            // 
            // OrderPic5
            // 
            this.OrderPic5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic5.BackgroundImage")));
            this.OrderPic5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic5.Location = new System.Drawing.Point(575, 79);
            this.OrderPic5.Name = "OrderPic5";
            this.OrderPic5.Size = new System.Drawing.Size(33, 35);
            this.OrderPic5.TabIndex = 59;
            this.OrderPic5.TabStop = false;
            // 
            // OrderPic6
            // 
            this.OrderPic6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic6.BackgroundImage")));
            this.OrderPic6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic6.Location = new System.Drawing.Point(575, 203);
            this.OrderPic6.Name = "OrderPic6";
            this.OrderPic6.Size = new System.Drawing.Size(33, 35);
            this.OrderPic6.TabIndex = 60;
            this.OrderPic6.TabStop = false;
            // 
            // OrderPic7
            // 
            this.OrderPic7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic7.BackgroundImage")));
            this.OrderPic7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic7.Location = new System.Drawing.Point(575, 331);
            this.OrderPic7.Name = "OrderPic7";
            this.OrderPic7.Size = new System.Drawing.Size(33, 35);
            this.OrderPic7.TabIndex = 61;
            this.OrderPic7.TabStop = false;
            // 
            // OrderPic8
            // 
            this.OrderPic8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("OrderPic8.BackgroundImage")));
            this.OrderPic8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OrderPic8.Location = new System.Drawing.Point(575, 463);
            this.OrderPic8.Name = "OrderPic8";
            this.OrderPic8.Size = new System.Drawing.Size(33, 35);
            this.OrderPic8.TabIndex = 62;
            this.OrderPic8.TabStop = false;
            // 
            // OrderByVendor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.OrderPic8);
            this.Controls.Add(this.OrderPic7);
            this.Controls.Add(this.OrderPic6);
            this.Controls.Add(this.OrderPic4);
            this.Controls.Add(this.OrderPic5);
            this.Controls.Add(this.OrderPic3);
            this.Controls.Add(this.OrderPic2);
            this.Controls.Add(this.OrderPic1);
            this.Controls.Add(this.ShipPic8);
            this.Controls.Add(this.ShipPic7);
            this.Controls.Add(this.ShipPic6);
            this.Controls.Add(this.ShipPic4);
            this.Controls.Add(this.ShipPic5);
            this.Controls.Add(this.ShipPic3);
            this.Controls.Add(this.ShipPic2);
            this.Controls.Add(this.ShipPic1);
            this.Controls.Add(this.Vendor8);
            this.Controls.Add(this.Vendor7);
            this.Controls.Add(this.Vendor6);
            this.Controls.Add(this.Vendor5);
            this.Controls.Add(this.Vendor4);
            this.Controls.Add(this.Vendor3);
            this.Controls.Add(this.Vendor2);
            this.Controls.Add(this.Vendor1);
            this.DoubleBuffered = true;
            this.Name = "OrderByVendor";
            this.Text = "OrderByVendor";
            this.Load += new System.EventHandler(this.OrderByVendor_Load);
            this.DoubleClick += new System.EventHandler(this.OrderByVendor_DoubleClick);
            this.Click += new System.EventHandler(this.OrderByVendor_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OrderByVendor_MouseMove);
            this.Controls.SetChildIndex(this.Vendor1, 0);
            this.Controls.SetChildIndex(this.Vendor2, 0);
            this.Controls.SetChildIndex(this.Vendor3, 0);
            this.Controls.SetChildIndex(this.Vendor4, 0);
            this.Controls.SetChildIndex(this.Vendor5, 0);
            this.Controls.SetChildIndex(this.Vendor6, 0);
            this.Controls.SetChildIndex(this.Vendor7, 0);
            this.Controls.SetChildIndex(this.Vendor8, 0);
            this.Controls.SetChildIndex(this.ShipPic1, 0);
            this.Controls.SetChildIndex(this.ShipPic2, 0);
            this.Controls.SetChildIndex(this.ShipPic3, 0);
            this.Controls.SetChildIndex(this.ShipPic5, 0);
            this.Controls.SetChildIndex(this.ShipPic4, 0);
            this.Controls.SetChildIndex(this.ShipPic6, 0);
            this.Controls.SetChildIndex(this.ShipPic7, 0);
            this.Controls.SetChildIndex(this.ShipPic8, 0);
            this.Controls.SetChildIndex(this.OrderPic1, 0);
            this.Controls.SetChildIndex(this.OrderPic2, 0);
            this.Controls.SetChildIndex(this.OrderPic3, 0);
            this.Controls.SetChildIndex(this.OrderPic5, 0);
            this.Controls.SetChildIndex(this.OrderPic4, 0);
            this.Controls.SetChildIndex(this.OrderPic6, 0);
            this.Controls.SetChildIndex(this.OrderPic7, 0);
            this.Controls.SetChildIndex(this.OrderPic8, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShipPic8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderPic8)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
