/*
 * Shows a full-screen picture page where the user picks a consumable template by clicking regions
 * of the background image. The Load handler fills RectArray with the hit regions, and the Click,
 * MouseMove and DoubleClick handlers all test the cursor against it by index, so the array must be
 * filled first. A template click writes the chosen name to the MiscString table, logs it, sets
 * TWformObject.Run to "ConsumFrm" and closes the form. Any exception in a handler is shown in
 * MsgLab instead of escaping.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Common;
using CaldeVo.Consumables;

namespace CaldeVo.Settings
{
	/// <summary>
	/// Summary description for ConsumTemplate.
	/// </summary>
	public class ConsumTemplate : MyBaseForm
	{
		#region private module variants
		/// <summary>
		/// The four large template areas and their smaller matching areas in the middle column
		/// (CT1mRect..CT4mRect) lead to the same choice; ReturnRect leads back to "SystemControl".
		/// </summary>
		private MyRectangle CT1Rect = new MyRectangle(0,0,410,308);
		private MyRectangle CT2Rect = new MyRectangle(614,0,410,308);
		private MyRectangle CT3Rect = new MyRectangle(0,460,410,308);
		private MyRectangle CT4Rect = new MyRectangle(614,460,410,308);
		private MyRectangle ReturnRect = new MyRectangle(810,341,204,100);
		private MyRectangle CT1mRect = new MyRectangle(429,15,167,106);
		private MyRectangle CT2mRect = new MyRectangle(429,189,167,106);
		private MyRectangle CT3mRect = new MyRectangle(429,472,167,106);
		private MyRectangle CT4mRect = new MyRectangle(429,647,167,106);
		private MyRectangle[] RectArray; 
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ConsumTemplate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void myInitial()
		{
			// Array positions are fixed and used by the handlers: 0-3 are the large areas, 4 is
			// Return, and 5-8 are the small areas.
			RectArray = new MyRectangle[9]{
												 CT1Rect,CT2Rect,CT3Rect,CT4Rect,
												 ReturnRect,CT1mRect,CT2mRect,CT3mRect,
												 CT4mRect
											 };
			// The array is passed by ref, so the call may replace the array or its entries; the
			// handlers read RectArray only after this.
			myFunctionModel.Co_ordinateInitial(ref RectArray);
		}

		private void SetBkgImage()
		{
			try
			{
				BackgroundImage =(Image) myGetImage.GetImage(".\\TW-Pictures\\Settings\\CT-C.jpg");
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private void ConsumTemplate_Load(object sender, System.EventArgs e)
		{
			try
			{
				myInitial();
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
			finally
			{
				// This runs in finally, so the background still loads if myInitial throws; later
				// clicks then fail on a null RectArray and the message lands in MsgLab.
				SetBkgImage();
			}
		}

		/// <summary>
		/// SaveConsuTemp("CT3") updates the "ConsumTemp" row and logs "Select Consumable Template
		/// [CT3]". Any row count other than 1 throws, and the caller's catch then skips Run and
		/// Close, so the form stays open.
		/// </summary>
		private void SaveConsuTemp(string CT)
		{
			string Cmd = SQLFunctions.CmdUpdateOneVal("MiscString","Value",CT,"Name","ConsumTemp");
			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,Cmd)==1)
			{
				StringBuilder LogName = new StringBuilder();
				LogName.Append("Select Consumable Template [");
				LogName.Append(CT);
				LogName.Append("]");
				myFunctionModel.SaveEventLog(LogName.ToString(),"");
			}
			else
				throw new System.Exception("Failed to save data!");
		}

		private void ConsumTemplate_Click(object sender, System.EventArgs e)
		{
			try
			{
				int X,Y;
				myFunctionModel.GetCursoXY(out X,out Y,e,MsgLab);
				if(RectArray[0].IsInside(X,Y))
				{
					// The tooltip is cleared before the form closes; the same happens in each
					// template branch.
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT1");
					// Run is set only after SaveConsuTemp succeeds, so a failed save never moves
					// on to the next form.
					TWformObject.Run = "ConsumFrm";
					Close();
				}
				else if(RectArray[2].IsInside(X,Y))
				{
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT3");
					TWformObject.Run = "ConsumFrm";
					Close();
				}
				else if(RectArray[3].IsInside(X,Y))
                    {
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT4");
					TWformObject.Run = "ConsumFrm";
					Close();
                    }
				else if(RectArray[4].IsInside(X,Y)){
					TWformObject.Run = "SystemControl";
					Close();
				}
				else if(RectArray[5].IsInside(X,Y))
				{
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT1");
					TWformObject.Run = "ConsumFrm";
					Close();
				}
				else if(RectArray[7].IsInside(X,Y))
				{
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT3");
					TWformObject.Run = "ConsumFrm";
					Close();
				}
				else if(RectArray[8].IsInside(X,Y))
				{
					toolTip1.SetToolTip(this,"");
					SaveConsuTemp("CT4");
					TWformObject.Run = "ConsumFrm";
					Close();
				}
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private void SetTips()
		{
			myFunctionModel.ShowToolTipMsg(toolTip1,this,"Click here to set it as \"Consumable template selection page\"");
		}

		private void ConsumTemplate_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int X = e.X;
				int Y = e.Y;
				if(IsActiveRect(X,Y))
				{
					// The Return area gets the hand cursor but no "set template" tooltip.
					if(!RectArray[4].IsInside(X,Y))
					{
						SetTips();
					}
					myFunctionModel.SetHandCursor(this);
				}
				else
				{
					toolTip1.SetToolTip(this,"");
					myFunctionModel.SetArrowCursor(this);
				}
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private bool IsActiveRect(int cursorX,int cursorY)
		{
			// These are the same indices the Click handler acts on, so the cursor shape matches
			// what a click will do.
			if(RectArray[0].IsInside(cursorX,cursorY)||
				RectArray[2].IsInside(cursorX,cursorY)||
				RectArray[3].IsInside(cursorX,cursorY)||
				RectArray[4].IsInside(cursorX,cursorY)||
				RectArray[5].IsInside(cursorX,cursorY)||
				RectArray[7].IsInside(cursorX,cursorY)||
				RectArray[8].IsInside(cursorX,cursorY))
				return true;
			return false;
		}

		/// <summary>
		/// WinForms raises Click before DoubleClick, so a double-click on an active area has
		/// already been handled by ConsumTemplate_Click.
		/// </summary>
		private void ConsumTemplate_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int X,Y;
				myFunctionModel.GetCursoXY(out X,out Y,e,MsgLab);
				// Only a double-click on empty background minimizes the window.
				if(!IsActiveRect(X,Y))
					this.WindowState = FormWindowState.Minimized;
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		#region Windows Form Desginer codes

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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ConsumTemplate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "ConsumTemplate";
			this.Text = "ConsumTemplate";
			this.Load += new System.EventHandler(this.ConsumTemplate_Load);

			this.DoubleClick += new System.EventHandler(this.ConsumTemplate_DoubleClick);
			this.Click += new System.EventHandler(this.ConsumTemplate_Click);

			this.MouseMove +=new System.Windows.Forms.MouseEventHandler(ConsumTemplate_MouseMove);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#endregion
	}
}
