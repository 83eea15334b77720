namespace CaldeVo.ZenvaTo
{
	partial class TurnOffMachFrm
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

		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.MachBttn = new OnOffButton.OnOffButton();
			this.SuspendLayout();
			// 
			// MsgLab
			// 
			this.MsgLab.BackColor = System.Drawing.Color.Yellow;
			this.MsgLab.Location = new System.Drawing.Point(3, 336);
			this.MsgLab.MaximumSize = new System.Drawing.Size(409, 0);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(287, 236);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 112);
			this.label1.TabIndex = 187;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// MachBttn
			// 
			this.MachBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
			this.MachBttn.AutoAlignText = true;
			this.MachBttn.BackColor = System.Drawing.Color.Transparent;
			this.MachBttn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.MachBttn.DrawHeigth = 45;
			this.MachBttn.DrawingX = 12;
			this.MachBttn.DrawingY = 45;
			this.MachBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
			this.MachBttn.DrawWidth = 70;
			this.MachBttn.EdgeColor = System.Drawing.Color.Black;
			this.MachBttn.FlashOn = false;
			this.MachBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MachBttn.Location = new System.Drawing.Point(295, 18);
			this.MachBttn.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
			this.MachBttn.Name = "MachBttn";
			this.MachBttn.OffFillColor = System.Drawing.Color.Red;
			this.MachBttn.OffText = "OFF";
			this.MachBttn.OffTextX = 23;
			this.MachBttn.OffTextY = 56;
			this.MachBttn.On = true;
			this.MachBttn.OnFillColor = System.Drawing.Color.Lime;
			this.MachBttn.OnText = "ON";
			this.MachBttn.OnTextX = 30;
			this.MachBttn.OnTextY = 56;
			this.MachBttn.ShowText = true;
			this.MachBttn.Size = new System.Drawing.Size(97, 100);
			this.MachBttn.TabIndex = 186;
			this.MachBttn.TextColor = System.Drawing.Color.Yellow;
			this.MachBttn.Thickness = 0F;
			this.MachBttn.Click += new System.EventHandler(this.MachBttn_Click);
			// 
			// TurnOffMachFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 359);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.MachBttn);
			this.Name = "TurnOffMachFrm";
			this.Text = "TurnOffMachFrm";
			this.Load += new System.EventHandler(this.TurnOffMachFrm_Load);
			this.Controls.SetChildIndex(this.MachBttn, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		protected OnOffButton.OnOffButton MachBttn;
	}
}
