namespace CaldeVo.ZenvaTo
{
    partial class SmtTlDataFrm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.ToolDisc = new System.Windows.Forms.RichTextBox();
            this.MinLenLab = new System.Windows.Forms.Label();
            this.TlLenBttn = new OnOffButton.OnOffButton();
            this.EmaxWkLenLabel = new System.Windows.Forms.Label();
            this.Feed = new System.Windows.Forms.Label();
            this.TlWallNum = new System.Windows.Forms.Label();
            this.Material = new System.Windows.Forms.Label();
            this.Speed = new System.Windows.Forms.Label();
            this.TlDiaBttn = new OnOffButton.OnOffButton();
            this.TlStatusLabel = new System.Windows.Forms.Label();
            this.TlName = new System.Windows.Forms.Label();
            this.ProfPicBox = new System.Windows.Forms.PictureBox();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.AllAliasTlLabel = new System.Windows.Forms.Label();
            this.ToolUserLabel = new System.Windows.Forms.Label();
            this.HdImgPicBttn = new System.Windows.Forms.Button();
            this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = System.Drawing.Color.White;
            this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
            this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new System.Drawing.Point(514, 325);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new System.Drawing.Size(264, 107);
            this.ToolDisc.TabIndex = 202;
            this.ToolDisc.Text = "";
            // 
            // MinLenLab
            // 
            this.MinLenLab.BackColor = System.Drawing.Color.Transparent;
            this.MinLenLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.MinLenLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinLenLab.Location = new System.Drawing.Point(409, 121);
            this.MinLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.MinLenLab.Name = "MinLenLab";
            this.MinLenLab.Size = new System.Drawing.Size(84, 24);
            this.MinLenLab.TabIndex = 206;
            this.MinLenLab.Text = "0.0000";
            this.MinLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlLenBttn
            // 
            this.TlLenBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlLenBttn.AutoAlignText = true;
            this.TlLenBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlLenBttn.DrawHeigth = 28;
            this.TlLenBttn.DrawingX = 11;
            this.TlLenBttn.DrawingY = 10;
            this.TlLenBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlLenBttn.DrawWidth = 124;
            this.TlLenBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlLenBttn.FlashOn = false;
            this.TlLenBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLenBttn.ForeColor = System.Drawing.Color.Black;
            this.TlLenBttn.Location = new System.Drawing.Point(207, 38);
            this.TlLenBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlLenBttn.Name = "TlLenBttn";
            this.TlLenBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlLenBttn.OffText = "0.0000";
            this.TlLenBttn.OffTextX = 35;
            this.TlLenBttn.OffTextY = 41;
            this.TlLenBttn.On = false;
            this.TlLenBttn.OnFillColor = System.Drawing.Color.White;
            this.TlLenBttn.OnText = "ON";
            this.TlLenBttn.OnTextX = 35;
            this.TlLenBttn.OnTextY = 35;
            this.TlLenBttn.ShowText = true;
            this.TlLenBttn.Size = new System.Drawing.Size(142, 90);
            this.TlLenBttn.TabIndex = 204;
            this.TlLenBttn.TextColor = System.Drawing.Color.Black;
            this.TlLenBttn.Thickness = 0F;
            // 
            // EmaxWkLenLabel
            // 
            this.EmaxWkLenLabel.BackColor = System.Drawing.Color.Transparent;
            this.EmaxWkLenLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.EmaxWkLenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EmaxWkLenLabel.Location = new System.Drawing.Point(409, 206);
            this.EmaxWkLenLabel.Margin = new System.Windows.Forms.Padding(0);
            this.EmaxWkLenLabel.Name = "EmaxWkLenLabel";
            this.EmaxWkLenLabel.Size = new System.Drawing.Size(84, 24);
            this.EmaxWkLenLabel.TabIndex = 203;
            this.EmaxWkLenLabel.Text = "0.0000";
            this.EmaxWkLenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Feed
            // 
            this.Feed.BackColor = System.Drawing.Color.White;
            this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new System.Drawing.Point(372, 396);
            this.Feed.Name = "Feed";
            this.Feed.Size = new System.Drawing.Size(113, 34);
            this.Feed.TabIndex = 201;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = System.Drawing.Color.White;
            this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new System.Drawing.Point(213, 342);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new System.Drawing.Size(130, 37);
            this.TlWallNum.TabIndex = 199;
            this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Material
            // 
            this.Material.BackColor = System.Drawing.Color.Transparent;
            this.Material.Cursor = System.Windows.Forms.Cursors.Default;
            this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Material.Location = new System.Drawing.Point(200, 414);
            this.Material.Name = "Material";
            this.Material.Size = new System.Drawing.Size(154, 36);
            this.Material.TabIndex = 200;
            this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Speed
            // 
            this.Speed.BackColor = System.Drawing.Color.White;
            this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new System.Drawing.Point(69, 397);
            this.Speed.Name = "Speed";
            this.Speed.Size = new System.Drawing.Size(113, 34);
            this.Speed.TabIndex = 198;
            this.Speed.Text = "0";
            this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlDiaBttn
            // 
            this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.TlDiaBttn.AutoAlignText = true;
            this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Default;
            this.TlDiaBttn.DrawHeigth = 28;
            this.TlDiaBttn.DrawingX = 12;
            this.TlDiaBttn.DrawingY = 36;
            this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.TlDiaBttn.DrawWidth = 94;
            this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.FlashOn = false;
            this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Location = new System.Drawing.Point(24, 162);
            this.TlDiaBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.TlDiaBttn.Name = "TlDiaBttn";
            this.TlDiaBttn.OffFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OffText = "0.0000";
            this.TlDiaBttn.OffTextX = 15;
            this.TlDiaBttn.OffTextY = 38;
            this.TlDiaBttn.On = false;
            this.TlDiaBttn.OnFillColor = System.Drawing.Color.Transparent;
            this.TlDiaBttn.OnText = "ON";
            this.TlDiaBttn.OnTextX = 35;
            this.TlDiaBttn.OnTextY = 35;
            this.TlDiaBttn.ShowText = true;
            this.TlDiaBttn.Size = new System.Drawing.Size(133, 105);
            this.TlDiaBttn.TabIndex = 205;
            this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
            this.TlDiaBttn.Thickness = 0F;
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
            this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new System.Drawing.Point(399, 245);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new System.Drawing.Size(77, 70);
            this.TlStatusLabel.TabIndex = 207;
            this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlName
            // 
            this.TlName.BackColor = System.Drawing.Color.Transparent;
            this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlName.Location = new System.Drawing.Point(415, 28);
            this.TlName.Name = "TlName";
            this.TlName.Size = new System.Drawing.Size(309, 36);
            this.TlName.TabIndex = 208;
            this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProfPicBox
            // 
            this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ProfPicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ProfPicBox.Location = new System.Drawing.Point(161, 89);
            this.ProfPicBox.Name = "ProfPicBox";
            this.ProfPicBox.Size = new System.Drawing.Size(35, 45);
            this.ProfPicBox.TabIndex = 256;
            this.ProfPicBox.TabStop = false;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 257;
            this.ToolTypePic.TabStop = false;
            // 
            // AllAliasTlLabel
            // 
            this.AllAliasTlLabel.BackColor = System.Drawing.Color.Transparent;
            this.AllAliasTlLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AllAliasTlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AllAliasTlLabel.Location = new System.Drawing.Point(515, 432);
            this.AllAliasTlLabel.Name = "AllAliasTlLabel";
            this.AllAliasTlLabel.Size = new System.Drawing.Size(264, 19);
            this.AllAliasTlLabel.TabIndex = 258;
            this.AllAliasTlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
            this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new System.Drawing.Point(31, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
            this.ToolUserLabel.TabIndex = 259;
            this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdImgPicBttn
            // 
            this.HdImgPicBttn.BackColor = System.Drawing.Color.Black;
            this.HdImgPicBttn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HdImgPicBttn.FlatAppearance.BorderSize = 0;
            this.HdImgPicBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HdImgPicBttn.ForeColor = System.Drawing.Color.Red;
            this.HdImgPicBttn.Location = new System.Drawing.Point(548, 193);
            this.HdImgPicBttn.Name = "HdImgPicBttn";
            this.HdImgPicBttn.Size = new System.Drawing.Size(130, 118);
            this.HdImgPicBttn.TabIndex = 260;
            this.HdImgPicBttn.UseVisualStyleBackColor = false;
            // 
            // SmtOKPicBox
            // 
            this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SmtOKPicBox.Location = new System.Drawing.Point(354, 89);
            this.SmtOKPicBox.Name = "SmtOKPicBox";
            this.SmtOKPicBox.Size = new System.Drawing.Size(35, 45);
            this.SmtOKPicBox.TabIndex = 261;
            this.SmtOKPicBox.TabStop = false;
            this.SmtOKPicBox.Visible = false;
            // 
            // SmtTlDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SmtOKPicBox);
            this.Controls.Add(this.HdImgPicBttn);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.AllAliasTlLabel);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ProfPicBox);
            this.Controls.Add(this.TlName);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.MinLenLab);
            this.Controls.Add(this.TlLenBttn);
            this.Controls.Add(this.EmaxWkLenLabel);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.Material);
            this.Controls.Add(this.Speed);
            this.Controls.Add(this.TlDiaBttn);
            this.Name = "SmtTlDataFrm";
            this.Text = "SmtTlDataFrm";
            this.Load += new System.EventHandler(this.SmtTlDataFrm_Load);
            this.DoubleClick += new System.EventHandler(this.SmtTlDataFrm_DoubleClick);
            this.Click += new System.EventHandler(this.SmtTlDataFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmtTlDataFrm_MouseMove);
            this.Controls.SetChildIndex(this.TlDiaBttn, 0);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.Material, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.EmaxWkLenLabel, 0);
            this.Controls.SetChildIndex(this.TlLenBttn, 0);
            this.Controls.SetChildIndex(this.MinLenLab, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.TlName, 0);
            this.Controls.SetChildIndex(this.ProfPicBox, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.AllAliasTlLabel, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.HdImgPicBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.RichTextBox ToolDisc;
        private System.Windows.Forms.Label MinLenLab;
        private OnOffButton.OnOffButton TlLenBttn;
        private System.Windows.Forms.Label EmaxWkLenLabel;
        private System.Windows.Forms.Label Feed;
        private System.Windows.Forms.Label TlWallNum;
        private System.Windows.Forms.Label Material;
        private System.Windows.Forms.Label Speed;
        private OnOffButton.OnOffButton TlDiaBttn;
        private System.Windows.Forms.Label TlStatusLabel;
        private System.Windows.Forms.Label TlName;
        private System.Windows.Forms.PictureBox ProfPicBox;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.Label AllAliasTlLabel;
        private System.Windows.Forms.Label ToolUserLabel;
        private System.Windows.Forms.Button HdImgPicBttn;
        private System.Windows.Forms.PictureBox SmtOKPicBox;
    }
}
