/*
 * Lets the user view and edit the description of one tool record, then write it back to the
 * database. On load, the owner form's name and, for other owners, the tool's TlHdAsmby value
 * choose EditTlTypeVal; that value then picks the labels shown, the table and key columns in the
 * UPDATE statement, the event-log text and whether the picture opens the size form. OldDescrip
 * holds the last saved text, and comparing it with the box hides or shows NSavepic. Save works
 * only while NSavepic is hidden, that is, while the text differs from OldDescrip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Common;
using System.Text;

namespace CaldeVo.ToolStatus
{
	public partial class NoteEditAZ : KeyBoardEditBase
	{
		#region private data member
        private int ToolNumber;
		private string OldDescrip;
		/// <summary>
		/// Set once in NoteEditAZ_Load; every later branch in this form reads it, so it is only
		/// meaningful after Load has run.
		/// </summary>
		private EditTlType EditTlTypeVal;

		private BasicTool tool;
		#endregion

		public NoteEditAZ()
		{
			try
			{
				InitializeComponent();
			}
			catch (Exception exp)
			{
				// MsgLab belongs to the base form and is created there, so it can show the error
				// even if InitializeComponent failed partway.
				MsgLab.Text = exp.Message;
			}
		}
		public NoteEditAZ(BasicTool tool)
		{
			try
			{
				InitializeComponent();

				this.tool = tool;
				// A null tool throws here and the message goes to MsgLab; Load would then fail
				// again on the same null.
				ToolNumber = tool.ToolNum;
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}

		#region overrider int properties
		protected override CreateParams CreateParams
		{
			get
			{//reduce flickr on animantion
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED makes Windows paint the form and all its child controls
				// bottom-to-top with double buffering, which removes flicker while redrawing.
				cp.ExStyle |= 0x02000000;	// Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		#endregion

		/// <summary>  
		/// 作用：背景图片；     
		/// </summary>  
		private void SetBkgImage()
		{
			try
			{
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Notes-C.jpg");
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}
        private void GetToolPic()
        {
            try
            {
                //holder is preloaded, while assembly preloaded the holder pic
                if (tool.GetType().Name.Equals("Tool") && ((Tool)tool).TlHdAsmby == 1)
                {
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(((Tool)tool).HdPicture), MsgLab);
                }
                else
                {
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
                }
            }
            catch (Exception exp)
            {
                // Rethrows with only the message, so the caller's catch in Load shows it in
                // MsgLab.
                throw new Exception(exp.Message);
            }
        }
		private void NoteEditAZ_Load(object sender, EventArgs e)
		{
			try
			{
				// Matching is by the owner form's Name against the class name, so it depends on
				// that form keeping its default Name. A null Owner throws, the message is shown,
				// and finally still sets the background.
				if (Owner.Name == typeof(CMTlDataFrm).Name)
				{
					EditTlTypeVal = EditTlType.CommonTl;
					ToolWallNum.Text = "C" + ToolNumber.ToString();
					DiaLabel.Text = tool.Dia.ToString();
					LenLabel.Text = tool.Length.ToString();
					ToolDescription.Text = tool.Description;
					OldDescrip = ToolDescription.Text;
				}
				else if (Owner.Name == typeof(BinTlDataFrm).Name)
				{
					EditTlTypeVal = EditTlType.BinTl;
					// Bin tools show their string ToolID rather than a "C"-prefixed number.
					ToolWallNum.Text = tool.ToolID;
					DiaLabel.Text = tool.Dia.ToString();
					LenLabel.Text = tool.Length.ToString();
					ToolDescription.Text = tool.Description;
					OldDescrip = ToolDescription.Text;
				}
				else
				{//assembly actually
					// Any other owner is treated as the tool wall, and tool must be a Tool here;
					// otherwise the cast throws into the catch below.
					switch (((Tool)tool).TlHdAsmby)
					{
						case 1:
							{
								EditTlTypeVal = EditTlType.TlHolder;
								ToolDescription.Text = tool.Description;
								OldDescrip = ToolDescription.Text;
								ToolWallNum.Text = ToolNumber.ToString();
							}
							break;
						case 3:
							{
								EditTlTypeVal = EditTlType.BinTlAsmb;
								DiaLabel.Text = tool.Dia.ToString();
								LenLabel.Text = tool.Length.ToString();
								ToolDescription.Text = ((Tool)tool).GetAssemblySelfDescription();
								OldDescrip = ToolDescription.Text;
								// Assemblies show the number with the assigned tool ID in
								// brackets, e.g. ToolNumber 12 and AsgndTlID "C5" give "12(C5)".
								ToolWallNum.Text = ToolNumber.ToString() + "(" + ((Tool)tool).AsgndTlID + ")";
							}
							break;
						case 2:
							{
								EditTlTypeVal = EditTlType.CMTlAsmb;
								DiaLabel.Text = tool.Dia.ToString();
								LenLabel.Text = tool.Length.ToString();
								ToolDescription.Text = ((Tool)tool).GetAssemblySelfDescription();
								OldDescrip = ToolDescription.Text;
								ToolWallNum.Text = ToolNumber.ToString() + "(" + ((Tool)tool).AsgndTlID + ")";
							}
							break;
						default:
							{
								EditTlTypeVal = EditTlType.TWTool;
								DiaLabel.Text = tool.Dia.ToString();
								LenLabel.Text = tool.Length.ToString();
								ToolDescription.Text = ((Tool)tool).Description;
								OldDescrip = ToolDescription.Text;
								ToolWallNum.Text = ToolNumber.ToString();
							}
							break;
					}
				}
				ToolName.Text = tool.TlName;

                GetToolPic();

				myFunctionModel.GetNSavePic(NSavepic);

				// OldDescrip equals the box text at this point, so NSavepic starts visible and
				// save is disabled until the text changes.
				UpdateSavePic();

				// Hands the description box to the base class so its on-screen keyboard types into
				// it.
				myRichTxtBox = ToolDescription;
				editTxtType = EditTextType.RichTextBox;
				myFunctionModel.SetCursorToEnd((RichTextBox)myRichTxtBox);
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
			finally 
			{
				SetBkgImage();
			}
		}
        public string HandleSingleQuote(string text)
        {
            string cookedText = text;
            // Doubles each single quote so the text can sit inside a SQL string literal, e.g.
            // "it's" becomes "it''s"; null is returned unchanged.
            if (text != null && text.Contains("'"))
            {
                cookedText = text.Replace("'", "''");
            }
            return cookedText;
        }
        /// <summary>
        /// Builds one UPDATE statement from EditTlTypeVal. Example for CommonTl with text "it's",
        /// user "op" and ToolID "T1": UPDATE [dbo].[CMTool] SET [Description]=
        /// 'it''s',[Username]='op' WHERE [ToolID]= 'T1'.
        /// </summary>
        private string SetCmdText()
		{
			try
			{
                string DescriptForSave = HandleSingleQuote(ToolDescription.Text);
				StringBuilder CmdText = new StringBuilder();
				CmdText.Append("UPDATE [dbo].[");

				if (EditTlTypeVal == EditTlType.CommonTl)
					CmdText.Append("CMTool");
				else if (EditTlTypeVal == EditTlType.TlHolder)
					CmdText.Append("TlHolder");
				else if (EditTlTypeVal == EditTlType.BinTl)
					CmdText.Append("BinTool");
				else if (EditTlTypeVal == EditTlType.BinTlAsmb
					 || EditTlTypeVal == EditTlType.CMTlAsmb)
					CmdText.Append("TlAssembly");
				else
					CmdText.Append("Tool");

				CmdText.Append("] SET [Description]= '");
                CmdText.Append(DescriptForSave);
				CmdText.Append("',[Username]='");
				CmdText.Append(HandleSingleQuote(TWformObject.Instance.user.Name));
				if (EditTlTypeVal == EditTlType.TlHolder)
				{
					CmdText.Append("' WHERE [TlHdID]= '");
				}
				else if (EditTlTypeVal == EditTlType.BinTlAsmb
					 || EditTlTypeVal == EditTlType.CMTlAsmb)
				{
					string CMTlIDStr = HandleSingleQuote(((Tool)tool).AsgndTlID);
					// Assembly rows are keyed by two columns: CMTlID takes AsgndTlID and TlHdID
					// takes tool.ToolID, appended after this branch.
					CmdText.Append("' WHERE [CMTlID]= '").Append(CMTlIDStr).Append("' AND [TlHdID]='");
				}
				else
				{
					CmdText.Append("' WHERE [ToolID]= '");
				}

				// Every branch ends with the closing key value, so each opened quote above is
				// closed here.
				CmdText.Append(HandleSingleQuote(tool.ToolID));
				CmdText.Append("'");

				return CmdText.ToString();
			}
			catch (Exception exp)
			{
				throw new Exception(exp.Message);
			}
		}
		private void NoteEditAZ_Click(object sender, EventArgs e)
		{
			try
			{
				int MsX, MsY;
				myFunctionModel.GetCursoXY(out MsX, out MsY, e, MsgLab);
				if (RectArray[0].IsInside(MsX, MsY))//Save
				{
					// A hidden NSavepic means the text differs from OldDescrip, so save only runs
					// with unsaved changes.
					if (NSavepic.Visible == false)
					{
						if (OldDescrip != ToolDescription.Text)
						{
							string CmdText = SetCmdText();
							// Only a return of 1 from UpdateTables updates the tool object and
							// OldDescrip; with any other result the form still returns with the
							// in-memory tool unchanged.
							if (1 == SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdText))
							{
                                //tool, tlholder, cmtool, bintool and tlasembly are all sub-class of BasicTool
                                //so can use unified function and object
                                //but these objects have different unique data members. In one method, 
                                // it can't handle different members from different class
                                tool.SetToolUsername();

								StringBuilder EventRcd = new StringBuilder();
								if (EditTlTypeVal == EditTlType.CommonTl)
								{
									EventRcd.Append("Update tool Description for Commn Tool [");
									EventRcd.Append(tool.ToolID).Append("]");
								}
								else if (EditTlTypeVal == EditTlType.TlHolder)
								{
									EventRcd.Append("Update tool Description for Tool holder [TW");
									EventRcd.Append(ToolNumber).Append("] of \"");
									// Takes the second character of MachTlTypeChosen; a string
									// shorter than two characters throws here, after the database
									// update, and the message goes to MsgLab.
									EventRcd.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
									EventRcd.Append("\" Tool Wall");
								}
								else if (EditTlTypeVal == EditTlType.BinTl)
								{
									EventRcd.Append("Update tool Description for Bin Tool [");
									EventRcd.Append(tool.ToolID).Append("]");
								}
								else
								{
									EventRcd.Append("Update tool Description for Tool [TW");
									EventRcd.Append(ToolNumber).Append("] of \"");
									EventRcd.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
									EventRcd.Append("\" Tool Wall");
								}
								// A failed log write throws, skipping the in-memory update and
								// ReturnFn below; the database row is already changed.
								if (false == myFunctionModel.SaveEventLog(EventRcd.ToString(), ToolNumber.ToString()))
									throw new Exception("Failed to save event log!");

								tool.Description = ToolDescription.Text;
								// Resetting the baseline makes UpdateSavePic show NSavepic again.
								OldDescrip = ToolDescription.Text;//reset by new saved data
							}
						}
						ReturnFn();

					}

				}
				else if (RectArray[1].IsInside(MsX, MsY))
				{
					myFunctionModel.Help(this.GetType().Name, this);
				}
				else if (RectArray[2].IsInside(MsX, MsY))//Exit
				{
					ExitFn();
				}
				else if (RectArray[3].IsInside(MsX, MsY))//Return
				{
					ReturnFn();
				}
				else // check if need display keyboard
				{
					// Clicks outside the four button rectangles go to the base class, which may
					// show or use the on-screen keyboard.
					KeyBdEditBaseClick(MsX, MsY);
				}

				// Runs after every click because keyboard input can change the description text.
				UpdateSavePic();	//checkif SavePic need dispaly	
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}

		}

		private void NoteEditAZ_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int MsX = e.X;
				int MsY = e.Y;

				// The hand cursor marks the four button rectangles; elsewhere the base class
				// handles keyboard hover.
				if (IsActiveRect(MsX, MsY))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else
				{
					KeyBdMouseMove(MsX, MsY);
				}
			}
			catch (Exception expt)
			{
				MsgLab.Text = expt.Message;
			}
		}
		/// <summary>
		/// NSavepic is visible while the text matches the last saved value and hidden while there
		/// are unsaved changes.
		/// </summary>
		private void UpdateSavePic()
		{
			try
			{
				if (OldDescrip != ToolDescription.Text)
				{
					NSavepic.Visible = false;
				}
				else
				{
					NSavepic.Visible = true;
				}
			}
			catch (Exception exp)
			{
				throw new Exception(exp.Message);
			}

		}
		private void ToolTypePic_Click(object sender, EventArgs e)
		{
			try
			{
				CleanUpMsg();

				// Holders and millimetre units don't open the size form; ToolTypePic_MouseMove
				// uses the same test to show an arrow instead of a hand.
				if (EditTlTypeVal == EditTlType.TlHolder || myStaticVar.UnitType == "mm")
					return;

				GotoTlSizeFrm();
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}

		}

		private void GotoTlSizeFrm()
		{
			string ID;
			// The ID passed follows the same format as ToolWallNum for bin and common tools; every
			// other type passes the plain number.
			if (EditTlTypeVal == EditTlType.BinTl)
				ID = tool.ToolID;
			else if (EditTlTypeVal == EditTlType.CommonTl)
				ID = "C" + ToolNumber;
			else
				ID = ToolNumber.ToString();
			TlSizeFrm TlSizeFrmForm = new TlSizeFrm(ToolName.Text, ID, ToolTypePic.BackgroundImage);
			TlSizeFrmForm.ShowDialog();
			string str = TlSizeFrmForm.Description;
			// Text returned by the size form goes before the current description.
			if (str != "")
			{
				ToolDescription.Text = str + ToolDescription.Text;
				// Puts the caret one character before the end of the inserted text, e.g. an
				// inserted length of 4 gives position 3.
				ToolDescription.SelectionStart = str.Length - 1;
			}
			// ShowDialog forms aren't disposed on close, so it is disposed here after Description
			// has been read.
			TlSizeFrmForm.Dispose();

			UpdateSavePic();
		}

		private void ToolDescription_TextChanged(object sender, EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;

				UpdateSavePic();
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}
		private void ToolDescription_Click(object sender, EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;
				GetPosInLine(ToolDescription);
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}

		private bool IsActiveRect(int cursorX, int cursorY)
		{
			if (RectArray[0].IsInside(cursorX, cursorY)
				|| RectArray[1].IsInside(cursorX, cursorY)
				|| RectArray[2].IsInside(cursorX, cursorY)
				|| RectArray[3].IsInside(cursorX, cursorY))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		private void NoteEditAZ_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int MsX, MsY;
				myFunctionModel.GetCursoXY(out MsX, out MsY, e, MsgLab);
				// Double-clicks on a button or on keyboard rectangle 56 are ignored; anywhere else
				// minimizes the form.
				if (IsActiveRect(MsX, MsY) || KeyBoardRect[56].IsInside(MsX, MsY))
				{	//if double click batten rect, don't close the form
					return;
				}
				this.WindowState = FormWindowState.Minimized;
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}

		private void UniIDBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;
				UpdateSavePic();
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}

		private void AliasIDBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;
				UpdateSavePic();
			}
			catch (Exception exp)
			{
				MsgLab.Text = exp.Message;
			}
		}

		#region private method- SetEditTxtBoxFn
		private void SetEditTxtBoxFn(TextBoxEx tbx)
		{
			try
			{
				myTxtBox = tbx;
				editTxtType = EditTextType.TextBox;
			}
			catch
			{
				throw;
			}

		}
		#endregion

		private void ToolTypePic_MouseMove(object sender, MouseEventArgs e)
		{
			if (EditTlTypeVal == EditTlType.TlHolder || myStaticVar.UnitType == "mm")
			{
				ToolTypePic.Cursor = Cursors.Arrow;
			}
			else
			{
				ToolTypePic.Cursor = Cursors.Hand;
			}
		}
	}
}
