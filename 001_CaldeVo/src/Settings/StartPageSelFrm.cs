/*
 * Lets the user pick the start page: clicking one of two default picture areas or a custom picture
 * stores SECMLOG, SECMLOG2 or SECMLOGcust as the StartPage value in the MiscString table.
 * myInitial builds the two default areas on load, and the click, move and double-click handlers
 * test them together with the base form's RectArray[3], which closes the form. The custom picture
 * appears only when SECMLOGcust.jpg exists in C:\SAM\StartPage. Each save counts as successful
 * only when exactly one row is updated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
	public class StartPageSelFrm : my16BttnForm
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;

		public StartPageSelFrm()
			: base()
		{
			InitializeComponent();
		}
/// <summary>
/// Hit areas for the two default pictures; null until myInitial runs in Load, so the mouse handlers
/// depend on Load having run.
/// </summary>
private MyRectangle[] myRectArray;
/// <summary>
/// Its last two numbers equal pictureBox1's 418 by 314 size.
/// </summary>
MyRectangle dflt1Rect = new MyRectangle(0, 0, 418, 314);//default SECMLOG.jpg

MyRectangle dflt2Rect = new MyRectangle(0, 348, 418, 314);//default SECMLOG2.jpg
 
private void myInitial()
  {
  myRectArray = new MyRectangle[]{dflt1Rect, dflt2Rect};
  // Passed by ref, so Co_ordinateInitial may adjust or replace the array before any hit test uses
  // it.
  myFunctionModel.Co_ordinateInitial(ref myRectArray);
  }
private void SetBackGroundPic()
{
	try
	{
		this.BackgroundImage=(Image) myGetImage.GetImage(@".\TW-Pictures\Settings\SPT-C.jpg");
	}
	catch (Exception excp)
	{
		MsgLab.Text=excp.Message;
	}
}

		private void StartPageSelFrm_Load(object sender, System.EventArgs e)
		{
            // The background is set in the finally block, so it loads even when reading the custom
            // picture throws.
            try
            {
                myInitial();
			    // pictureBox1 stays hidden, and so takes no clicks, unless the custom file is
			    // found.
			    this.pictureBox1.Visible = false;
                string folderName = @"C:\SAM\StartPage";                
                if (Directory.Exists(folderName))
                {
                    string filename=folderName + @"\SECMLOGcust.jpg";
                    if(File.Exists(filename))
                    {
                       pictureBox1.BackgroundImage = (Image) myGetImage.GetImage(filename);
                       pictureBox1.Visible = true;
                    }
                }                
            }
            catch (Exception excp)
            {
                MsgLab.Text = excp.Message;
            }
            finally { SetBackGroundPic(); }
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Saves only when a custom image was loaded into the box.
                if (pictureBox1.BackgroundImage != null)
                {
				if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,SQLFunctions.CmdUpdateOneVal("MiscString", "Value", "SECMLOGcust", "Name", "StartPage"))!=1)
				{MsgLab.Text = "Failed to save data!";}
				else
				{MsgLab.Text = "Saved!";}
                }
			}
			catch (Exception excp)
			{
				MsgLab.Text=excp.Message;
			}	
		}
		private void StartPageSelFrm_Click(object sender, System.EventArgs e)
		{
			try
			{ 
				int CursorX,CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			// The close area is tested first, so it wins where it overlaps a default picture.
			if(RectArray[3].IsInside(CursorX,CursorY))
			{
				Close();
			}
			else if(myRectArray[0].IsInside(CursorX,CursorY))
			{
				if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,SQLFunctions.CmdUpdateOneVal("MiscString", "Value", "SECMLOG", "Name", "StartPage"))!=1)
				{MsgLab.Text = "Failed to save data!";}
				else
				{MsgLab.Text = "Saved!";}
			}
			else if(myRectArray[1].IsInside(CursorX,CursorY))
			{
				if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,SQLFunctions.CmdUpdateOneVal("MiscString", "Value", "SECMLOG2", "Name", "StartPage"))!=1)
				{MsgLab.Text = "Failed to save data!";}
				else
				{MsgLab.Text = "Saved!";}
			}
			} 	
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}

		private void StartPageSelFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int CursorX, CursorY;
				CursorX = e.X;
				CursorY = e.Y;
				// Both default areas show the same tooltip; leaving every area clears it by
				// setting an empty tooltip.
				if(RectArray[3].IsInside(CursorX,CursorY))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else if(myRectArray[0].IsInside(CursorX,CursorY)||myRectArray[1].IsInside(CursorX,CursorY))
				{myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to set it as your generic \"Start Page\"");
				myFunctionModel.SetHandCursor(this);}
				else 
				{toolTip1.SetToolTip(this, "");myFunctionModel.SetArrowCursor(this);}
			} 	
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}

		private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				myFunctionModel.ShowToolTipMsg(toolTip1, pictureBox1, "Click here to set it as your personalized \"Start Page\"");
			}
			catch(Exception ex)
			{MsgLab.Text = ex.Message;}
		}

		private void StartPageSelFrm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int CursorX, CursorY;
			myFunctionModel.GetCursoXY(out CursorX, out CursorY, e,MsgLab);
			// Double-clicks on the close area or the default pictures return early; elsewhere they
			// minimize.
			if(RectArray[3].IsInside(CursorX,CursorY)||
				myRectArray[0].IsInside(CursorX,CursorY)||
				myRectArray[1].IsInside(CursorX,CursorY))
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
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Location = new System.Drawing.Point(606, 2);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(418, 314);
			this.pictureBox1.TabIndex = 24;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			// 
			// StartPageSelFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			this.Name = "StartPageSelFrm";
			this.Text = "StartPageSelFrm";
			this.Load += new System.EventHandler(this.StartPageSelFrm_Load);
			this.DoubleClick += new System.EventHandler(this.StartPageSelFrm_DoubleClick);
			this.Click += new System.EventHandler(this.StartPageSelFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.StartPageSelFrm_MouseMove);
			this.Controls.SetChildIndex(this.pictureBox1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
