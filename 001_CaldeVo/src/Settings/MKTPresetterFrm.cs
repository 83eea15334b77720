/*
 * Shows the market preset picture page and routes four hot spots of the base form's RectArray: 2
 * calls ExitFn, 3 returns to MarketFrm, while 12 and 13 store the type name of DorianPresetterFrm
 * or EZsetFrm in TWformObject.Run and close this form. IsActiveRect lists the same four indices,
 * so the cursor change and the double-click guard cover exactly the clickable areas. Handler
 * exceptions are shown in MsgLab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
	public class MKTPresetterFrm : my16BttnForm
	{
		private System.ComponentModel.IContainer components;

		public MKTPresetterFrm()
			: base()
		{
			InitializeComponent();
		}

		private void MKTPresetterFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.BackgroundImage=(Image) myGetImage.GetImage(@".\TW-Pictures\Settings\MKT-Preset.jpg");
			}
			catch (Exception excp)
			{
				MsgLab.Text=excp.Message;
			}
		}
//=========================================================
		private void MKTPresetterFrm_Click(object sender, System.EventArgs e)
		{
			try
			{ int CursorX,CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			if (RectArray[2].IsInside(CursorX, CursorY))
				{ExitFn();}
			else if (RectArray[3].IsInside(CursorX, CursorY))
				{ReturnFn(typeof(MarketFrm).Name) ;}
			else if (RectArray[12].IsInside(CursorX, CursorY))
				{
				// The next form is chosen by name in TWformObject.Run; the name is written before
				// Close so it is already in place when this form closes.
				TWformObject.Run=typeof(DorianPresetterFrm).Name;
				this.Close();
				}
			else if (RectArray[13].IsInside(CursorX, CursorY))
				{
				TWformObject.Run=typeof(EZsetFrm).Name;
					this.Close();
				}
			} 	
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}
//=========================================================
private bool IsActiveRect(int cursorX, int cursorY)
{
// Must list the same indices as the click handler, 2, 3, 12 and 13.
if (RectArray[2].IsInside(cursorX,cursorY) ||
   RectArray[3].IsInside(cursorX, cursorY) ||
   RectArray[12].IsInside(cursorX, cursorY)||
   RectArray[13].IsInside(cursorX, cursorY))
return true;
else return false;
}
//=========================================================
		private void MKTPresetterFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int X = e.X;
				int Y = e.Y;
				if (IsActiveRect(X, Y))
				     myFunctionModel.SetHandCursor(this);
				else myFunctionModel.SetArrowCursor(this);
			} 	
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}
		
		private void MKTPresetterFrm_DoubleClick(object sender, System.EventArgs e)
		{
		try
			{
				int CursorX, CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			// A double-click on any of the four hot spots returns early; only background
			// double-clicks minimize.
			if(IsActiveRect(CursorX,CursorY))
			{return;}
			WindowState = FormWindowState.Minimized;
			}
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Name = "MKTPresetterFrm";
			this.Text = "MKTPresetterFrm";
			this.Load += new System.EventHandler(this.MKTPresetterFrm_Load);
			this.DoubleClick += new System.EventHandler(this.MKTPresetterFrm_DoubleClick);
			this.Click += new System.EventHandler(this.MKTPresetterFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MKTPresetterFrm_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
