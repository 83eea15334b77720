/*
 * A two-button warning dialog with a fixed background picture. Clicking the first button area
 * closes the dialog, and moving the mouse over that area shows a hand cursor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
	public class TTLargeTlWarnFrm : my2BttnFrm
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public TTLargeTlWarnFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        #region <Functions>
		protected override void SetBackGroundPic()
		{
			base.SetBackGroundPic();
			// Set after the base call, so this picture replaces any background the base assigned.
			this.BackgroundImage = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\LEMP-Stk.jpg");
		}
		protected override void Rect1ClickFN()
		{
			base.Rect1ClickFN();
			// Closing follows the base click handling, so anything the base does on the click
			// still runs first.
			this.Close();
		}

		protected override void Rect1MouseMove()
		{
			base.Rect1MouseMove ();
			myFunctionModel.SetHandCursor(this);
		}	
        #endregion

        #region  <Designer>
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			// 
			// MsgLab
			// 
			this.MsgLab.BackColor = System.Drawing.Color.Yellow;
			this.MsgLab.Size = new System.Drawing.Size(0, 13);
			// 
			// TTLargeTlWarnFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(409, 359);
			this.Name = "TTLargeTlWarnFrm";
			this.Text = "TTLargeTlWarnFrm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

	}
}
