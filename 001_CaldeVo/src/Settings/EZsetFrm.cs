/*
 * Shows a full-screen picture page whose only live areas are two hot spots of the base form's
 * RectArray: index 2 calls ExitFn and index 3 returns to MKTPresetterFrm. The same two indices
 * drive the click action, the hand cursor on mouse move and the rule that a double-click elsewhere
 * minimizes the window. Every handler reports exceptions in MsgLab instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
	public class EZsetFrm : my16BttnForm
	{
		private System.ComponentModel.IContainer components;

		public EZsetFrm()
			: base()
		{
			InitializeComponent();
		}

		private void EZsetFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.BackgroundImage=(Image) myGetImage.GetImage(@".\TW-Pictures\Settings\EZgo.jpg");
			}
			catch (Exception excp)
			{
				MsgLab.Text=excp.Message;
			}
		}
//=========================================================
		private void EZsetFrm_Click(object sender, System.EventArgs e)
		{
			try
			{ int CursorX,CursorY;
			// Click passes plain EventArgs, so the position comes from myFunctionModel.GetCursoXY
			// rather than from the event as in MouseMove.
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			if (RectArray[2].IsInside(CursorX, CursorY))
				{ExitFn();}
			else if (RectArray[3].IsInside(CursorX, CursorY))
				{ReturnFn(typeof(MKTPresetterFrm).Name) ;}
			} 	
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}
//=========================================================
private bool IsActiveRect(int cursorX, int cursorY)
{
if (RectArray[2].IsInside(cursorX,cursorY) ||
   RectArray[3].IsInside(cursorX, cursorY))
	return true;
else return false;
}
//=========================================================
		private void EZsetFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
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
		
		private void EZsetFrm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int CursorX, CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			// Double-clicks on a hot spot return early, so only double-clicks on the background
			// minimize the form.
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
			this.Name = "EZsetFrm";
			this.Text = "EZsetFrm";
			this.Load += new System.EventHandler(this.EZsetFrm_Load);
			this.DoubleClick += new System.EventHandler(this.EZsetFrm_DoubleClick);
			this.Click += new System.EventHandler(this.EZsetFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EZsetFrm_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
