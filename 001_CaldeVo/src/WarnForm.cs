/*
 * Shows a full-screen (1024×768) warning or confirmation screen and reports the user's choice
 * through the public dialogResult field. A message key picks the warning text, and that text is
 * drawn in a read-only text box over a common background image. The Return and Yes areas are not
 * buttons; they are rectangles on the form, and the click handler tests them directly. Load sets
 * up those rectangles before the text is chosen. The click, mouse-move and double-click handlers
 * all read the rectangles. Every handler catches its own exceptions and shows the message in
 * MsgLab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;
//=============================================================================
namespace CaldeVo

{
	/// <summary>
	/// Summary description for WarnForm.
	/// </summary>
	public class WarnForm : MyBaseForm

	{   private System.Windows.Forms.RichTextBox richTextBox1;
	/// <summary>
	/// The caller reads this after the form closes. It is set only when a hotspot is clicked, so
	/// closing the form any other way leaves it at the enum's default value, None.
	/// </summary>
	public  DialogResult dialogResult;

	/// <summary>
	/// Position matters here: index 0 is the Return area (answer No) and index 1 is the Yes area,
	/// both in WarnForm_Click and in the cursor and double-click checks.
	/// </summary>
	private MyRectangle[] RectArray; 
	private MyRectangle ReturnRect = new MyRectangle(880,8,138,125);
	private MyRectangle YesRect = new MyRectangle(883,494,114,113);
	/// <summary>
	/// This is the key that SetBackGroundPic switches on. The match is exact and case-sensitive, so
	/// an unknown key falls through to the default case.
	/// </summary>
	private  string MsgID;
		 /// <summary>
		 /// Only the OverwriteSAMFile message uses this. It stays null when the one-argument
		 /// constructor is used.
		 /// </summary>
		 private string FilePath;
		 private System.ComponentModel.IContainer components;

		//=============================================================================	
		public WarnForm( string MsgID)
		{
			// This constructor leaves richTextBox1 empty. The default case, DelMaterial and
			// DelUser therefore show no caller-supplied text.
			InitializeComponent();

			this.MsgID= MsgID;
		}
//=============================================================================	
		public WarnForm( string Msg,string MsgID, string FilePath)
		{
			InitializeComponent();

			// Msg goes into the text box before Load. SetBackGroundPic reads it back later, either
			// as the whole message (default case) or as a name inserted into the text
			// (DelMaterial, DelUser).
			richTextBox1.Text = Msg;
			this.MsgID= MsgID.ToString();
			this.FilePath = FilePath;
		}
		
//=============================================================================
		void WarnUniFrm(string msg)
		{
			 try
			{
				// The image loads before the box is made visible. If loading throws, the box stays
				// hidden as SetBackGroundPic left it, and the error text shows in MsgLab instead.
				this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\WM.jpg");;
				richTextBox1.Visible = true;
				richTextBox1.Text =  msg;
			}
			 catch (Exception e)
			{
				MsgLab.Text=e.Message;
			}
		}

//=============================================================================
		
		void SetBackGroundPic()
		{
			string msg = "";
			// The box is hidden up front, so it only appears once WarnUniFrm has successfully set
			// the background.
			richTextBox1.Visible = false;
		 try
			{
		switch(MsgID)
			{
			  	case "ChangeMachPocket":
					msg = "If you want to CHANGE the machine total pocket number, all current pocket data will be DELETED from database!";
					WarnUniFrm(msg);
					break;
				case "CreatingNewTool":
					msg = "Would you like to create a new Tool or" + " Holder?\r\n\r\n" + "Tap \"Yes\" to continue or \"Return\".";
					WarnUniFrm(msg);
					break;
				case "ChangeConsumable":
					msg = "Would you like to CHANGE consumable?";
					WarnUniFrm(msg);
					break;	
				case "ChangePitch":
					msg = "Would you like to CHANGE the Tap Pitch? All Feed values of this tool for all materials will be updated too!";
					WarnUniFrm(msg);
					break;	
				case "DelTlProfile":
					msg = "Would you like to DELETE all profiles of the master and its alias tools!";
					WarnUniFrm(msg);
					break;	
				case "DelBinAsmblTlProf":
					msg = "Would you like to DELETE all tool profiles assigned with this Bin tool?";
					WarnUniFrm(msg);
					break;	
				case "DelComAsmblTlProf":
					msg = "Would you like to DELETE all tool profiles assigned with this Common tool?";
					WarnUniFrm(msg);
					break;	
				case "ExitBeforeSave":
					msg = "Would you like to exit before saving data?";
					WarnUniFrm(msg);
					break;
				case "OverwriteSAMFile":
					// When FilePath is null, C# string concatenation inserts nothing, so the
					// parentheses end up empty.
					msg = "This file ( " + FilePath + " ) already exists, would you like to overwrite it?";
					WarnUniFrm(msg);
					break;		
				case "DelJobFolderFromSAM":
					msg = "All job files and subdirectories in the folder will be permanently DELETED, do you really want to delete the folder?";
					WarnUniFrm(msg);
					break;		
				case "DelMasterTool":
					msg = "If you DELETE the master tool, all alias tools will be DELETED!";
					WarnUniFrm(msg);
					break;	
				case "DelMasterTlHd":
					msg = "If you DELETE the master holder, holder profile and all alias holders will be DELETED! And all common tools locked to this holder will be unlocked!";
					WarnUniFrm(msg);
					break;	
				case "ResetAllTlAllMach":
					msg="If you continue, all locked tool positions will be unlocked, " +
				 	"and all tools in all machines will be returned to Tool Wall.\n\n" +
				 	"It will terminate the current jobs for all machines if they have jobs.\r\n\r\n" +
				 	"This feature is helpful when the system has to be reset or when you have to " +
				 	"return all tools in order to re-activate the Consumable module.\r\n\r\n" + 
				 	"CAUTION: This action is NOT reversible.";
					WarnUniFrm(msg);
					break;
				case "ResetAllTl":
  					msg="If you continue, all locked tool positions will be unlocked, " +
				 		"all tools in the selected machine will be returned to Tool Wall.\n\n" +
				 		"It will terminate the current job for the machine if it has a job.\r\n\r\n" +
				 		"This feature is helpful when the system has to be reset or when you have to return all tools in order to re-activate the Consumable Module.\n\n" +
				 		"CAUTION: This action is NOT reversible.";
					WarnUniFrm(msg);
					break;	
				case "DelMaterial":
					// At this point richTextBox1.Text still holds the Msg passed to the
					// constructor, for example a material name. It is read here before WarnUniFrm
					// replaces it.
					msg = "If you want to DELETE or CHANGE the material \"" + richTextBox1.Text + "\", all tools' feed and speed for this material will be reset to 0!";
					WarnUniFrm(msg);
					break;	
				case "MTUNotFixedTl":
					msg="If you continue, all NOT locked tools in the selected machine will be returned to Tool Wall. Locked positions will remain looked with current status." + 
				 		"\r\n\r\n" +
				 		"It will terminate the current job for the machine if it has a job.\r\n\r\n" +
				 		"This feature is helpful when you want to remove all tools in order to setup for a new job using the traditional set-up method.\r\n\r\n" +
				 		"CAUTION: This action is NOT reversible!";
					WarnUniFrm(msg);
					break;	
				case "DelUser":
					msg = "Would you like to delete \"" + richTextBox1.Text + "\" ?";
					WarnUniFrm(msg);
					break;		
				case "CreateDemoMachine":
					msg = "Do you want to set the machine as a Demo machine? All data of the machine will be OVERWRITTEN with Demo machine data!";
					WarnUniFrm(msg);
					break;		
				case "DelMachine":
					msg = "Would you like to DELETE this machine? All data of the machine will be DELETED!";
					WarnUniFrm(msg);
					break;	
				case "QuickChangeAddToolLifeData":
				    msg = "Make sure that you have saved tool life data before doing 'Quick Change'!";
				    WarnUniFrm(msg);
					break; 
				case "TurnOffToolRoom":
					msg = "Turning OFF Tool Room will cause the Tool Life be turned OFF as well!";
					WarnUniFrm(msg);
					break;
				// Keys with no case of their own show the constructor's Msg text unchanged.
				default:
					WarnUniFrm(richTextBox1.Text);
					break; 
			} 
			 }
			 catch (Exception e)
			{
				MsgLab.Text=e.Message;
			}

			 
		}
//=============================================================================	
		void myInitial()
		{
		 // The element order must stay Return, then Yes, to match the index checks in the event
		 // handlers.
		 RectArray = new MyRectangle[]{ReturnRect,YesRect};
		 // The array is passed by ref, so the handlers use whatever array this call leaves in
		 // RectArray.
		 myFunctionModel.Co_ordinateInitial (ref RectArray);
		}
	
		private void WarnForm_Load(object sender, System.EventArgs e)
		{
			try
			{	
				// This must run before any hotspot test. SetBackGroundPic comes next so the
				// message is set up after the rectangles.
				myInitial();
				SetBackGroundPic();
				MsgLab.Focus();
			}
			 catch (Exception er)
			{
				MsgLab.Text=er.Message;
			}
		}
//=============================================================================
		private void WarnForm_Click(object sender, System.EventArgs e)
		{
		 try
			{
			 int X,Y;
			 // Click events carry no position, so the coordinates come from this helper. MouseMove
			 // instead uses e.X and e.Y directly.
			 myFunctionModel.GetCursoXY(out X,out Y,e,MsgLab);

			 // Both branches call Close, so one click gives a single answer. A click outside both
			 // areas does nothing.
			 if(RectArray[0].IsInside(X,Y))
			 {
			 	this.dialogResult = DialogResult.No;
			   	this.Close();

			 }
			 else if(RectArray[1].IsInside(X,Y))
			 {
				 this.dialogResult = DialogResult.Yes;
				 this.Close();
			 }

			}
			 catch (Exception er)
			{
				MsgLab.Text=er.Message;
			}
		}
//=============================================================================
		private void WarnForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		 try
			{
			 int X = e.X;
			 int Y = e.Y;

			 // The hand cursor marks the two clickable areas, and the arrow cursor is shown
			 // everywhere else on the form.
			 if(RectArray[0].IsInside(X,Y) ||RectArray[1].IsInside(X,Y))
			 {
				myFunctionModel.SetHandCursor(this);
			 }
			 else
			 {
				myFunctionModel.SetArrowCursor(this);
			 }
			}
			 catch (Exception er)
			{
				MsgLab.Text=er.Message;
			}
		}
//=============================================================================
		private void WarnForm_DoubleClick(object sender, System.EventArgs e)
		{
		 try
			{
			 int X,Y;
			 myFunctionModel.GetCursoXY(out X,out Y, e, MsgLab);

			 // A double click inside a hotspot is ignored here, so the hotspot's click decides the
			 // result. Anywhere else, a double click minimizes the form.
			 if(RectArray[0].IsInside(X,Y) ||RectArray[1].IsInside(X,Y))
			 {
				return;
			 }
			 else
			 {
			   WindowState = FormWindowState.Minimized; 
			 }
			
			}
			 catch (Exception er)
			{
				MsgLab.Text=er.Message;
			}
		}

		protected override void Dispose( bool disposing )
		{
			// The managed container is disposed only on an explicit Dispose call. The base form's
			// own cleanup runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// MsgLab
			// 
			this.MsgLab.TabIndex = 1;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(262, 152);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(481, 275);
			this.richTextBox1.TabIndex = 31;
			this.richTextBox1.TabStop = false;
			this.richTextBox1.Text = "";
			// 
			// WarnForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.richTextBox1);
			this.Name = "WarnForm";
			this.Text = "WarnForm";
			this.Load += new System.EventHandler(this.WarnForm_Load);
			this.DoubleClick += new System.EventHandler(this.WarnForm_DoubleClick);
			this.Click += new System.EventHandler(this.WarnForm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WarnForm_MouseMove);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
}
}
//=============================================================================	
//=============================================================================		
