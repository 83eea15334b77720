using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
	partial class NoteEditAZ
	{
		private System.ComponentModel.IContainer components;

		#region Windows Form Designer generated code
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
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.ToolTypePic = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.ToolName = new System.Windows.Forms.Label();
            this.ToolDescription = new CaldeVo.Common.RichTextBoxEx();
            this.DiaLabel = new System.Windows.Forms.Label();
            this.LenLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(214, 343);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(130, 35);
            this.ToolWallNum.TabIndex = 13;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ToolTypePic.Location = new System.Drawing.Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
            this.ToolTypePic.TabIndex = 14;
            this.ToolTypePic.TabStop = false;
            this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
            this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 27);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 45;
            this.NSavepic.TabStop = false;
            // 
            // ToolName
            // 
            this.ToolName.BackColor = System.Drawing.Color.Transparent;
            this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolName.Location = new System.Drawing.Point(456, 28);
            this.ToolName.Name = "ToolName";
            this.ToolName.Size = new System.Drawing.Size(252, 36);
            this.ToolName.TabIndex = 46;
            this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ToolDescription
            // 
            this.ToolDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolDescription.Location = new System.Drawing.Point(395, 117);
            this.ToolDescription.Name = "ToolDescription";
            this.ToolDescription.Size = new System.Drawing.Size(373, 182);
            this.ToolDescription.TabIndex = 47;
            this.ToolDescription.Text = "";
            this.ToolDescription.TextChanged += new System.EventHandler(this.ToolDescription_TextChanged);
            this.ToolDescription.Click += new System.EventHandler(this.ToolDescription_Click);
            // 
            // DiaLabel
            // 
            this.DiaLabel.BackColor = System.Drawing.Color.Transparent;
            this.DiaLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.DiaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiaLabel.Location = new System.Drawing.Point(33, 202);
            this.DiaLabel.Margin = new System.Windows.Forms.Padding(0);
            this.DiaLabel.Name = "DiaLabel";
            this.DiaLabel.Size = new System.Drawing.Size(100, 24);
            this.DiaLabel.TabIndex = 203;
            this.DiaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LenLabel
            // 
            this.LenLabel.BackColor = System.Drawing.Color.Transparent;
            this.LenLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.LenLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LenLabel.Location = new System.Drawing.Point(213, 49);
            this.LenLabel.Margin = new System.Windows.Forms.Padding(0);
            this.LenLabel.Name = "LenLabel";
            this.LenLabel.Size = new System.Drawing.Size(131, 24);
            this.LenLabel.TabIndex = 204;
            this.LenLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // NoteEditAZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.LenLabel);
            this.Controls.Add(this.DiaLabel);
            this.Controls.Add(this.ToolDescription);
            this.Controls.Add(this.ToolName);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolWallNum);
            this.Name = "NoteEditAZ";
            this.Text = "NoteEditAZ";
            this.Load += new System.EventHandler(this.NoteEditAZ_Load);
            this.DoubleClick += new System.EventHandler(this.NoteEditAZ_DoubleClick);
            this.Click += new System.EventHandler(this.NoteEditAZ_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NoteEditAZ_MouseMove);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.ToolWallNum, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ToolName, 0);
            this.Controls.SetChildIndex(this.ToolDescription, 0);
            this.Controls.SetChildIndex(this.DiaLabel, 0);
            this.Controls.SetChildIndex(this.LenLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        private System.Windows.Forms.Label ToolWallNum;
        private System.Windows.Forms.PictureBox ToolTypePic;
        private System.Windows.Forms.PictureBox NSavepic;
        private System.Windows.Forms.Label ToolName;
        private RichTextBoxEx ToolDescription;
        private Label DiaLabel;
        private Label LenLabel;
    }
}
