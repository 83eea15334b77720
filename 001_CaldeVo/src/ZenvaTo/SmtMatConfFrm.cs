/*
 * Shows a confirmation panel with six caller-supplied values over a fixed background picture and
 * records the user's choice. The constructor copies the strings into labels unchanged. The base
 * form's two button areas call the overrides: the first sets result to Yes and the second to No,
 * then each closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
	public class SmtMatConfFrm : CaldeVo.Common.my2BttnFrm
	{
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ZsLab;
		private System.Windows.Forms.Label Y2Lab;
		private System.Windows.Forms.Label X2Lab;
		private System.Windows.Forms.Label HeightLab;
		private System.Windows.Forms.Label PartNumLab;
		private System.Windows.Forms.Label FixtureLab;
		/// <summary>
		/// Defaults to No, so a caller reading this field after the form closes any other way gets
		/// No.
		/// </summary>
		public DialogResult result = DialogResult.No;
		public SmtMatConfFrm(string X_Len, string Y_Len, string Z_Len, string spacer, string workOffsetCount, string partCount)
		{	
			InitializeComponent();
			X2Lab.Text=X_Len;
			Y2Lab.Text=Y_Len;
			HeightLab.Text=Z_Len;
			ZsLab.Text=spacer;
			FixtureLab.Text=workOffsetCount;
			PartNumLab.Text=partCount;

		}

		protected override void Rect0ClickFN()
		{
			try 
			{
				base.Rect0ClickFN ();
				// Set before Close so the caller sees Yes once the form is gone.
				result =DialogResult.Yes;
				this.Close();
			}
			catch (Exception ex)
			{
				MsgLab.Text=ex.Message;
			}
		}

		protected override void Rect1ClickFN()
		{
			try 
			{
				base.Rect1ClickFN ();
				result =DialogResult.No;
				this.Close();
			}
			catch (Exception ex)
			{
				MsgLab.Text=ex.Message;
			}
		}
		/// <summary>
		/// Both button areas show the hand cursor after the base handling runs.
		/// </summary>
		protected override void Rect0MouseMove()
		{
			try
			{
				base.Rect0MouseMove ();
				myFunctionModel.SetHandCursor(this);
			}
			catch (Exception ex)
			{
				MsgLab.Text=ex.Message;
			}
		}
		protected override void Rect1MouseMove()
		{
			try
			{
				base.Rect1MouseMove ();
				myFunctionModel.SetHandCursor(this);
			}
			catch (Exception ex)
			{
				MsgLab.Text=ex.Message;
			}
		}
		/// <summary>
		/// Called by the base form to supply this dialog's own background picture.
		/// </summary>
		protected override void SetBackGroundPic()
		{
			this.BackgroundImage=myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTmatConf-Stk.jpg");
		}

		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
            this.ZsLab = new System.Windows.Forms.Label();
            this.Y2Lab = new System.Windows.Forms.Label();
            this.X2Lab = new System.Windows.Forms.Label();
            this.HeightLab = new System.Windows.Forms.Label();
            this.PartNumLab = new System.Windows.Forms.Label();
            this.FixtureLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // ZsLab
            // 
            this.ZsLab.BackColor = System.Drawing.Color.Transparent;
            this.ZsLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.ZsLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ZsLab.Location = new System.Drawing.Point(41, 193);
            this.ZsLab.Name = "ZsLab";
            this.ZsLab.Size = new System.Drawing.Size(79, 20);
            this.ZsLab.TabIndex = 295;
            this.ZsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Y2Lab
            // 
            this.Y2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Y2Lab.Cursor = System.Windows.Forms.Cursors.Default;
            this.Y2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Y2Lab.Location = new System.Drawing.Point(124, 101);
            this.Y2Lab.Name = "Y2Lab";
            this.Y2Lab.Size = new System.Drawing.Size(52, 20);
            this.Y2Lab.TabIndex = 294;
            this.Y2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // X2Lab
            // 
            this.X2Lab.BackColor = System.Drawing.Color.Transparent;
            this.X2Lab.Cursor = System.Windows.Forms.Cursors.Default;
            this.X2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.X2Lab.Location = new System.Drawing.Point(69, 101);
            this.X2Lab.Name = "X2Lab";
            this.X2Lab.Size = new System.Drawing.Size(52, 20);
            this.X2Lab.TabIndex = 293;
            this.X2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeightLab
            // 
            this.HeightLab.BackColor = System.Drawing.Color.Transparent;
            this.HeightLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.HeightLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.HeightLab.Location = new System.Drawing.Point(179, 101);
            this.HeightLab.Name = "HeightLab";
            this.HeightLab.Size = new System.Drawing.Size(52, 20);
            this.HeightLab.TabIndex = 292;
            this.HeightLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PartNumLab
            // 
            this.PartNumLab.BackColor = System.Drawing.Color.Transparent;
            this.PartNumLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.PartNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.PartNumLab.Location = new System.Drawing.Point(78, 287);
            this.PartNumLab.Name = "PartNumLab";
            this.PartNumLab.Size = new System.Drawing.Size(38, 28);
            this.PartNumLab.TabIndex = 291;
            this.PartNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FixtureLab
            // 
            this.FixtureLab.BackColor = System.Drawing.Color.Transparent;
            this.FixtureLab.Cursor = System.Windows.Forms.Cursors.Default;
            this.FixtureLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.FixtureLab.Location = new System.Drawing.Point(206, 184);
            this.FixtureLab.Name = "FixtureLab";
            this.FixtureLab.Size = new System.Drawing.Size(36, 30);
            this.FixtureLab.TabIndex = 290;
            this.FixtureLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SmtMatConfFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Controls.Add(this.ZsLab);
            this.Controls.Add(this.Y2Lab);
            this.Controls.Add(this.X2Lab);
            this.Controls.Add(this.HeightLab);
            this.Controls.Add(this.PartNumLab);
            this.Controls.Add(this.FixtureLab);
            this.Name = "SmtMatConfFrm";
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.FixtureLab, 0);
            this.Controls.SetChildIndex(this.PartNumLab, 0);
            this.Controls.SetChildIndex(this.HeightLab, 0);
            this.Controls.SetChildIndex(this.X2Lab, 0);
            this.Controls.SetChildIndex(this.Y2Lab, 0);
            this.Controls.SetChildIndex(this.ZsLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

	}
}
