/*
 * Shows an expanded help picture page with four hot spots from the base form's RectArray: index 0
 * opens the ActivationCode form through ShowDialogForm, 1 plays the tutorial video, 2 calls ExitFn
 * and 3 calls ReturnFn with no target name. IsActiveRect tests the same four indices, so the hand
 * cursor, the click actions and the double-click guard stay in step, and a change to one list must
 * be made to all three. Exceptions from any handler end up as text in MsgLab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class ExpTWSysFrm : my16BttnForm
    {
        private System.ComponentModel.IContainer components;

        public ExpTWSysFrm()
            : base()
        {
            InitializeComponent();
        }

        void ExpTWSysFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.BackgroundImage=(Image) myGetImage.GetImage(@".\TW-Pictures\Settings\FAQ-expand.jpg");
            }
            catch (Exception excp)
            {
                MsgLab.Text=excp.Message;
            }
        }
//=========================================================
void ExpTWSysFrm_Click(object sender, System.EventArgs e)
  {
  try
    { int CursorX, CursorY;
    // Click arrives with plain EventArgs, so GetCursoXY supplies the position; the branches are
    // tested in order and the first matching index wins if areas overlap.
    myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
    if (RectArray[0].IsInside(CursorX, CursorY))
      { ActivationCode ActvCodeFrmObject = new ActivationCode();
      ShowDialogForm(ActvCodeFrmObject);
      }
    else if (RectArray[1].IsInside(CursorX, CursorY))
      {myFunctionModel.TutorialVideo();}
    else if (RectArray[2].IsInside(CursorX, CursorY))
      {ExitFn();}
    else if (RectArray[3].IsInside(CursorX, CursorY))
      {ReturnFn();}
    } 	
  catch(Exception ex)
    {MsgLab.Text = ex.Message;}
  }

private bool IsActiveRect(int cursorX, int cursorY)
  {
  if (RectArray[0].IsInside(cursorX,cursorY) ||
    RectArray[1].IsInside(cursorX, cursorY) ||
    RectArray[2].IsInside(cursorX, cursorY) ||
    RectArray[3].IsInside(cursorX, cursorY))
  return true;
  else return false;
  }
//=========================================================
		private void ExpTWSysFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
     {
     try
       { int X = e.X;
       int Y = e.Y;
      if (IsActiveRect(X, Y))
       myFunctionModel.SetHandCursor(this);
       else myFunctionModel.SetArrowCursor(this);
 
        } 	
        catch(Exception ex)
        {MsgLab.Text = ex.Message;}
	}
		
		private void ExpTWSysFrm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int CursorX, CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			// Double-clicking a hot spot does nothing here; anywhere else it minimizes the window.
			if(IsActiveRect(CursorX,CursorY))
			{return;}
			WindowState = FormWindowState.Minimized;
			}
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, then lets the base form
        /// release the rest.
        /// </summary>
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
            this.Name = "ExpTWSysFrm";
            this.Text = "ExpTWSysFrm";
            this.Load += new System.EventHandler(this.ExpTWSysFrm_Load);
            this.DoubleClick += new System.EventHandler(this.ExpTWSysFrm_DoubleClick);
            this.Click += new System.EventHandler(this.ExpTWSysFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ExpTWSysFrm_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
