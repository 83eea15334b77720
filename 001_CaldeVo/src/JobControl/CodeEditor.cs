/*
 * Provides a full-screen, touch-driven editor for a job's CNC program text, with a lookup for the
 * tool that a program line calls. On load it picks a G-code syntax helper from the current
 * machine's controller, reads the file in upper case and keeps that text as the saved baseline.
 * Clicks are matched against on-screen rectangles for save, keypad input, caret movement, tool
 * search and printing. Edits need user permission and pass an edit-position check. Only digits,
 * '.', '-' and newlines can be typed, and only those characters can be removed. The tool search
 * and the printable tool list both find TW/TC tokens outside comments. They check each token
 * against the tool wall and the common tool wall, with alias or assembly tools from the database,
 * and report what is installed in this machine, what is available and what is missing.
 * CodeEditor_Load must run first, because it sets MachNo and the syntax helper that every search
 * and scan uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.JobControl
{
	/// <summary>
	/// RectArray, PadRect and MsgLab are not declared in this class, so they come from PadBaseForm.
	/// </summary>
	public class CodeEditor : PadBaseForm
	{
		#region Local parameters
		/// <summary>
		/// The two constants are the values stored in TWorCMTl, so that the click handler knows
		/// which wall the found tool number belongs to.
		/// </summary>
		private const int constTWTl = 1; //Represents master tool
		private const int constCMTl = 2; //Represents common tool
		
		/// <summary>
		/// ReturnToPrePage closes the form only when this equals JobSelect's type name; the value
		/// is assigned outside this class.
		/// </summary>
		public static string CallClassType = string.Empty;

		#region Variables for Adding Tools
		/// <summary>
		/// Filled by ScanJobFileTools in order of first appearance; duplicates and number 0 are
		/// never added, so every entry is at least 1.
		/// </summary>
		List<int> JbTlList = new List<int>(); //Contains all master tools in CNC Job
		List<int> JbCMTlList = new List<int>(); //Contains all Common tools in CNC Job
		/// <summary>
		/// These four builders and TlInMachCount are cleared at the start of every PrintTlList, so
		/// repeated prints do not pile up.
		/// </summary>
		StringBuilder PrintTlListTxt = new StringBuilder();
		StringBuilder AddTlNotOKInfo = new StringBuilder();
		StringBuilder AddTlOKInfo = new StringBuilder();
		StringBuilder TlInMachInfo = new StringBuilder();
		int TlInMachCount = 0;
		#endregion

		#region Variables for Frontpanel
		/// <summary>
		/// Holds the text of the last successful save.
		/// </summary>
		public static string EditorContent;
		int MachNo;
		/// <summary>
		/// The order of these rectangles matters: myInitial puts them into myRectArray, and the
		/// handlers address them by index (0 tool search, 1 page up, 2 page down, 3 up, 4 left, 5
		/// right, 6 down, 7 enter).
		/// </summary>
		MyRectangle TRect = new MyRectangle(504,550,68,68);
		MyRectangle PgUpRect = new MyRectangle(575,550,68,68);
		MyRectangle PgDnRect = new MyRectangle(647,550,68,68);
		MyRectangle UpRect = new MyRectangle(504, 620, 68, 68);
		MyRectangle LftRect = new MyRectangle(575, 620, 68, 68);
		MyRectangle RgtRect = new MyRectangle(647, 620, 68, 68);
		MyRectangle DnRect = new MyRectangle(504, 690, 68, 68);
		MyRectangle EntrRect = new MyRectangle(575, 690, 140, 68);
		MyRectangle [] myRectArray;
		/// <summary>
		/// MouseDown sets at most one of these flags, and timer1_Tick repeats the matching caret
		/// move while the flag stays true.
		/// </summary>
		bool LBtnMouseHdDn = false;
		bool RBtnMouseHdDn = false;
		bool UpBtnMouseHdDn = false;
		bool DnBtnMouseHdDn = false;
		bool PUpBtnMouseHdDn = false;
		bool PDnBtnMouseHdDn = false;
		#endregion

		/// <summary>
		/// Baseline text for the unsaved-changes check in UpdateSavePic. It is static, so every
		/// CodeEditor instance shares one baseline, which Load and SaveFile overwrite.
		/// </summary>
		private static string OldEditContent;
		/// <summary>
		/// Set as a side effect of ShowTnMastercode and read by the click handler straight after
		/// SearchTl returns.
		/// </summary>
		int TWorCMTl = 0; //TW:1; TC:2
		#endregion

		private string FilePath = "";
		private string JobFolderName;
		private string fileName;
		private string ControllerType;
		private IGcodeSyntax igs;

		#region Constructor
		/// <summary>
		/// Only stores the path and names; the file is not read until the Load event.
		/// </summary>
		public CodeEditor(string filepath, string JobFolderName, string fileName)
		{
			InitializeComponent();
			FilePath = filepath;
			this.JobFolderName = JobFolderName;
			this.fileName = fileName;
		}
		#endregion

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// ORs one extended window-style bit into the base parameters each time the window
				// handle is created.
				cp.ExStyle |= 0x02000000; 
				return cp;
			}
		}

		/// <summary>
		/// The order here matters. MachNo must be known before the controller lookup, and the
		/// syntax helper must exist before any search or scan. OldEditContent is taken after the
		/// text is loaded, so UpdateSavePic starts in the saved state. The finally block draws the
		/// background even if a step above failed.
		/// </summary>
		private void CodeEditor_Load(object sender, EventArgs e)
		{
			try
			{
				myInitial();
				MsgLab.BringToFront();
				richTextBox1.WordWrap = false;
				MachNo = JobSelect.MachNo;

				// MachNo is 1-based, so machine 1 is element 0.
				ControllerType = TWformObject.Instance.machine[MachNo - 1].Controller;
				// Only an exact match of this one controller string selects the first syntax; any
				// other controller, including a differently spelled one, gets the second.
				if (ControllerType.Equals("Fadal 88"))
				{
					igs = new Fadal88CodeSyntax();
				}
				else
				{
					igs = new HaasFanucCodeSyntax();
				}

				CleanUpMsg();
				myFunctionModel.GetNSavePic(NSavepic);
				// The whole file is upper-cased, so a later save writes the upper-cased text back.
				richTextBox1.Text = myFunctionModel.GetFileContent(FilePath).ToUpper();
				OldEditContent = richTextBox1.Text;
				UpdateSavePic();
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
			finally
			{
				SetBkgImage();
			}
		}

		#region myInitial
		/// <summary>
		/// The array must be built before any click, move or mouse-button handler runs, since all
		/// of them index it; the coordinates are then passed by reference to Co_ordinateInitial.
		/// </summary>
		private void myInitial()
		{
			myRectArray = new MyRectangle[] 
			{
				TRect,
				PgUpRect,
				PgDnRect,
				UpRect,
				LftRect,
				RgtRect,
				DnRect,
				EntrRect
			};
			myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}
		#endregion

		private void SetBkgImage()
		{
			try
			{
				pic01.Visible = true;
				MachineNo.Visible = true;
				ToolDisc.Visible = true;
				TlStatusLabel.Visible = true;
				// The machine label is the chosen tool-type prefix followed by the 1-based machine
				// number.
				MachineNo.Text = myStaticVar.MachTlTypeChosen + MachNo.ToString();
				AliasTlLabel.Visible = true;
				this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\MASedt.jpg");
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		#region Insert characters to the text body
		/// <summary>
		/// The permission check runs first and shows its own message; the edit-position check with
		/// "Add" then decides whether the text is inserted at the caret. The save indicator is
		/// refreshed only after text really changed.
		/// </summary>
		void InputCharacters(string str)
		{
			if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
			{
				return;
			}

			if (myFunctionModel.CheckEditStatus(richTextBox1, "Add"))
			{
				PadBaseForm.InputCharacters(richTextBox1, str);
				UpdateSavePic();
			}
			else
			{
				MsgLab.Text = "Not allowed to edit here!";
			}
		}
		#endregion

		#region Delete or Backspace Content_2014-08-18
		/// <summary>
		/// "Backspace" targets the character before the caret and "Del" the one at the caret;
		/// nothing happens at the start or the end of the text. A newline is always removed. Any
		/// other character is removed only if the edit-position check passes and it is a digit, '.'
		/// or '-'. Example: in "G01 X1.5", Backspace with the caret at 5 targets 'X' and warns,
		/// while the caret at 6 removes '1'.
		/// </summary>
		void BackspaceDelFn(RichTextBoxEx rtb, string addorDel)
		{
			int Position = 0;
			if (addorDel.Equals("Backspace"))
			{
				if (rtb.SelectionStart > 0)
				{
					Position = rtb.SelectionStart - 1;
				}
				else
				{
					return;
				}
			}
			else if (addorDel.Equals("Del"))
			{
				if (rtb.Text.Length > rtb.SelectionStart)
				{
					Position = rtb.SelectionStart;
				}
				else
				{
					return;
				}
			}

			string str = rtb.Text[Position].ToString();
			// str is a single character, so this Contains test matches only a newline.
			string Chrs = "\n";

			if (Chrs.Contains(str) && str != string.Empty)
			{
				// The box is kept read-only and is unlocked only around Cut, because Cut does not
				// change a read-only RichTextBox; Cut also puts the character on the clipboard.
				rtb.ReadOnly = false;
				rtb.Select(Position, 1);
				rtb.Cut();
				rtb.ReadOnly = true;
			}
			else
			{
				Regex NumRegEx = new Regex(@"[0-9.-]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
				if (myFunctionModel.CheckEditStatus(rtb, "Backspace"))
				{
					string getVal = rtb.Text[Position].ToString();
					MatchCollection mc = NumRegEx.Matches(getVal);
					if (mc.Count == 1)
					{
						rtb.ReadOnly = false;
						rtb.Select(Position, 1);
						rtb.Cut();
						richTextBox1.ReadOnly = true;
					}
					else
					{
						WarnMsg();
					}
				}
				else
				{
					WarnMsg();
				}
			}
		}
		#endregion

		#region WarnMsg
		void WarnMsg()
		{
			MsgLab.Text = "Modification is not allowed!";
		}
		#endregion

		#region 找到"TW1 or TC1 or TW01 or TC01 or TW001"
		/// <summary>
		/// The wall is chosen by whether the line holds "TC" anywhere; otherwise it is TW. The line
		/// is then searched for the number with two, one or no leading zeros, the longest form
		/// first, so the selection covers the token exactly as written. For example, if Tn is 7 and
		/// the line holds TW007, TW007 is found rather than TW7, which is not a substring of it.
		/// Returns Tn.
		/// </summary>
		private int ShowTnMastercode(string line, int start)
		{
			string twORtc = "TW";

			if (line.Contains("TC"))
			{
				twORtc = "TC";
				TWorCMTl = constCMTl;
			}
			else
			{
				TWorCMTl = constTWTl;
			}

			int Tn = myFunctionModel.GetNumber(line, twORtc);
			string twor1orth = twORtc + Tn.ToString();
			string twortwoorth = twORtc + "0" + Tn.ToString();
			string tworthreeorth = twORtc + "00" + Tn.ToString();
			string SearchStr;
			if (line.Contains(tworthreeorth))
			{
				SearchStr = tworthreeorth;
			}
			else if (line.Contains(twortwoorth))
			{
				SearchStr = twortwoorth;
			}
			else
			{
				SearchStr = twor1orth;
			}

			// Find selects the first match at or after start, and ScrollToCaret brings that
			// selection into view.
			richTextBox1.Find(SearchStr, start, RichTextBoxFinds.None);
			richTextBox1.ScrollToCaret();
			return Tn;
		}
		#endregion

		/// <summary>
		/// First looks at the caret's own line. preStr runs from the last newline before the caret
		/// and nextStr up to and including the next newline. A token found at or after the caret,
		/// once comments are stripped, is selected unless the current selection already has its
		/// length; that is what lets a second press move on to later lines. Otherwise later lines
		/// are scanned one token each. Example: caret at the start of "T1 M06 TW3" gives preStr ""
		/// and a match at 7, so TW3 is selected.
		/// </summary>
		private int SearchTl()
		{
			Regex regx = new Regex(@"T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			Match mch;
			int position = richTextBox1.SelectionStart;
			string preStr = richTextBox1.Text.Substring(0, position);
			string nextStr = richTextBox1.Text.Substring(position);
			// prePart starts as the text from the caret and is cut below to the text after the
			// caret's line; the later loop scans only that part.
			string prePart = richTextBox1.Text.Substring(position);

			if (preStr.Contains("\n"))
			{
				int enterPos = preStr.LastIndexOf("\n");
				preStr = preStr.Substring(enterPos + 1);
			}

			if (nextStr.Contains("\n"))
			{
				int enterPos = nextStr.IndexOf("\n");
				nextStr = nextStr.Substring(0, enterPos + 1);
				prePart = prePart.Substring(enterPos + 1);
			}

			string ChkStr = preStr + nextStr;
			igs.RemoveCmtContentForLine(ref ChkStr);
			mch = regx.Match(ChkStr);

			if (mch.Success)
			{
				string str = mch.Value;
				int sPos = ChkStr.IndexOf(str);
				if (ChkStr.Contains(str) && preStr.Length <= sPos)
				{
					if (richTextBox1.SelectionLength != str.Length)
					{
						return ShowTnMastercode(ChkStr, richTextBox1.SelectionStart);
					}
				}
			}

			// SelectionStart is used as a running absolute offset that moves along with prePart,
			// so that Find can be given a start position in the full text.
			richTextBox1.SelectionStart = position + nextStr.Length;
			mch = regx.Match(prePart);
			while (mch.Success)
			{
				string str = mch.Value;
				int sPos = prePart.IndexOf(str);
				richTextBox1.SelectionStart += sPos;
				string preChar = prePart.Substring(0, sPos);
				string nextChar = prePart.Substring(sPos);

				// After each token the rest of its line is dropped, so only the first token on
				// each later line is tested.
				prePart = prePart.Substring(sPos + str.Length);
				if (prePart.Contains("\n"))
				{
					int enterPos = prePart.IndexOf("\n");
					prePart = prePart.Substring(enterPos + 1);
				}

				if (preChar.Contains("\n"))
				{
					int enterPos = preChar.LastIndexOf("\n");
					preChar = preChar.Substring(enterPos + 1);
				}

				if (nextChar.Contains("\n"))
				{
					int enterPos = nextChar.IndexOf("\n");
					nextChar = nextChar.Substring(0, enterPos + 1);
				}

				ChkStr = preChar + nextChar;
				igs.RemoveCmtContentForLine(ref ChkStr);
				// A token that survives comment stripping is real code on that line; a token that
				// sits inside a comment is skipped.
				if (ChkStr.Contains(str))
				{
					return ShowTnMastercode(ChkStr, richTextBox1.SelectionStart - 1);
				}
				else
				{
					richTextBox1.SelectionStart += str.Length;
				}
				mch = regx.Match(prePart);
			}

			// With no further token the caret goes back to the top, so the next search starts
			// again from the first line, and the tool display is cleared.
			richTextBox1.SelectionStart = 0;
			richTextBox1.SelectionLength = 0;
			MsgLab.Text = "No more!";
			ToolDisc.Text = "";
			pic01.BackgroundImage = null;
			TlStatusLabel.Image = null;
			TlStatusLabel.Text = "";
			AliasTlLabel.Text = "";
			return 0;
		}

		#region Log Information
		void EventLogFn(string actions)
		{
			myFunctionModel.SaveEventLog(actions, "");		
		}
		#endregion

		#region Save File
		/// <summary>
		/// The baseline is updated only after SaveFiles returns, so a failed write leaves the
		/// unsaved indicator showing. Any exception is traced and reported as false, and the click
		/// handler turns that into a message.
		/// </summary>
		bool SaveFile()
		{
			try
			{
				EditorContent = richTextBox1.Text;
				myFunctionModel.SaveFiles(FilePath, EditorContent);
				OldEditContent = EditorContent;

				StringBuilder LogContent = new StringBuilder();
				LogContent.Append("Save Master code to [ ");
				LogContent.Append(FilePath);
				LogContent.Append(" ] for job [ ");
				LogContent.Append(JobFolderName);
				LogContent.Append("\\ ");
				LogContent.Append(fileName);
				LogContent.Append(" ]");
				EventLogFn(LogContent.ToString());
				return true;
			}
			catch (Exception ex)
			{
				myFunctionModel.TraceLineMsg(ex.Message);
				return false;
			}
		}
		#endregion

		void ReturnToPrePage()
		{
			if (CallClassType == typeof(JobSelect).Name)
			{
				TWformObject.Run = typeof(JobSelect).Name;
				Close();
			}
		}

		/// <summary>
		/// Regions are tested in a fixed order: the base form's RectArray first, then this form's
		/// myRectArray, then the keypad PadRect. The first hit wins, so overlapping regions resolve
		/// to the earlier test. Focus goes back to the editor first, so that the edits below act on
		/// its current selection.
		/// </summary>
		private void CodeEditor_Click(object sender, EventArgs e)
		{
			try
			{
				int cursorX, cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

				richTextBox1.Focus();

				if (RectArray[0].IsInside(cursorX, cursorY))
				{
					// Saving is offered only while NSavepic is hidden, that is, while the text
					// differs from the baseline.
					if (NSavepic.Visible == false)
					{
						if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
						{
							return;
						}

						if (SaveFile())
						{
							UpdateSavePic();
						}
						else
						{
							MsgLab.Text = "Failed to save data!";
						}
					}
				}
				else if (RectArray[1].IsInside(cursorX, cursorY))
				{
					myFunctionModel.TutorialVideo();
				}
				else if (RectArray[2].IsInside(cursorX, cursorY))
				{
					PrintTlList();
				}
				else if (RectArray[3].IsInside(cursorX, cursorY))
				{
					ReturnFn();
				}
				else if (myRectArray[0].IsInside(cursorX, cursorY))
				{
					// A return of 0 means that no token was found; otherwise TWorCMTl, just set by
					// the search, chooses the common or the master display.
					int Tn = SearchTl();

					if (Tn > 0)
					{
						if (TWorCMTl == constCMTl)
						{
							ShowJbCMTlInfo(Tn);
						}
						else
						{
							ShowJbTlInfo(Tn);
						}
					}
				}
				else if (myRectArray[7].IsInside(cursorX, cursorY))
				{
					if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
					{
						return;
					}

					// Enter replaces the selection with a newline after the permission check only;
					// the edit-position check used for typed characters is not applied.
					richTextBox1.SelectedText = "\n";
					UpdateSavePic();
				}
				else if (PadRect[0].IsInside(cursorX, cursorY))
				{
					InputCharacters("7");
				}
				else if (PadRect[1].IsInside(cursorX, cursorY))
				{
					InputCharacters("8");
				}
				else if (PadRect[2].IsInside(cursorX, cursorY))
				{
					InputCharacters("9");
				}
				else if (PadRect[4].IsInside(cursorX, cursorY))
				{
					InputCharacters("4");
				}
				else if (PadRect[5].IsInside(cursorX, cursorY))
				{
					InputCharacters("5");
				}
				else if (PadRect[6].IsInside(cursorX, cursorY))
				{
					InputCharacters("6");
				}
				else if (PadRect[8].IsInside(cursorX, cursorY))
				{
					InputCharacters("1");
				}
				else if (PadRect[9].IsInside(cursorX, cursorY))
				{
					InputCharacters("2");
				}
				else if (PadRect[10].IsInside(cursorX, cursorY))
				{
					InputCharacters("3");
				}
				else if (PadRect[11].IsInside(cursorX, cursorY))
				{
					InputCharacters("-");
				}
				else if (PadRect[12].IsInside(cursorX, cursorY))
				{
					InputCharacters(".");
				}
				else if (PadRect[13].IsInside(cursorX, cursorY))
				{
					InputCharacters("0");
				}
				else if (PadRect[14].IsInside(cursorX, cursorY))
				{
					// Backspace and Delete check permission here because BackspaceDelFn does not.
					if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
					{
						return;
					}

					BackspaceDelFn(richTextBox1, "Backspace");
					UpdateSavePic();
				}
				else if (PadRect[15].IsInside(cursorX, cursorY))
				{
					if (!TWformObject.Instance.user.AllowEditMasterCodePermission(MsgLab))
					{
						return;
					}

					BackspaceDelFn(richTextBox1, "Del");
					UpdateSavePic();
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		#region PrintTlList
		/// <summary>
		/// Everything is reset first, then the steps run in order: scan the tokens, classify master
		/// tools, classify common tools, write and print. Each step reads what the step before it
		/// filled.
		/// </summary>
		void PrintTlList()
		{
			JbTlList.Clear();
			JbCMTlList.Clear();
			AddTlOKInfo.Remove(0, AddTlOKInfo.Length);
			AddTlNotOKInfo.Remove(0, AddTlNotOKInfo.Length);
			TlInMachInfo.Remove(0, TlInMachInfo.Length);
			PrintTlListTxt.Remove(0, PrintTlListTxt.Length);
			TlInMachCount = 0;

			ScanJobFileTools(richTextBox1.Text);
			HandleTl();
			HandleCMTl();
			WritePrintListText();
		}
		#endregion

		#region WritePrintListText
		void WritePrintListText()
		{
			// Example: 5 TW and 2 TC tokens with 3 already installed give a total of 7 and 4 to
			// install; tools listed as not available are counted among the 4.
			int TotalAvailTl = JbTlList.Count + JbCMTlList.Count;
			int InstallTl = TotalAvailTl - TlInMachCount;
			DateTime CurrentTime = DateTime.Now;

			PrintTlListTxt.AppendLine("-----------------------------------------");
			PrintTlListTxt.Append("Total amount of tools for the job are ");
			PrintTlListTxt.AppendLine(TotalAvailTl.ToString());
			PrintTlListTxt.AppendLine("-----------------------------------------");
			PrintTlListTxt.AppendLine();
			// The "F" format gives the full long date and long time pattern of the current
			// culture.
			PrintTlListTxt.Append("(DATE: "); PrintTlListTxt.Append(CurrentTime.ToString("F")); PrintTlListTxt.AppendLine(")");
			PrintTlListTxt.AppendLine();

			PrintTlListTxt.AppendLine("------------------------------------------");
			PrintTlListTxt.Append("Tools you have to install for the job: "); PrintTlListTxt.AppendLine(InstallTl.ToString());
			PrintTlListTxt.AppendLine("------------------------------------------");
			if (AddTlNotOKInfo.ToString() != "")
			{
				PrintTlListTxt.AppendLine();
				PrintTlListTxt.AppendLine("Not available tools:"); PrintTlListTxt.AppendLine("--------------------");
				PrintTlListTxt.Append(AddTlNotOKInfo.ToString());
			}
			if (AddTlOKInfo.ToString() != "")
			{
				PrintTlListTxt.AppendLine();
				PrintTlListTxt.AppendLine("Available tools:"); PrintTlListTxt.AppendLine("--------------------");
				PrintTlListTxt.Append(AddTlOKInfo.ToString());
			}
			PrintTlListTxt.AppendLine();
			PrintTlListTxt.AppendLine("----------------------------");
			PrintTlListTxt.Append("Already installed tools: "); PrintTlListTxt.AppendLine(TlInMachCount.ToString());
			PrintTlListTxt.AppendLine("----------------------------");
			if (TlInMachInfo.ToString() != "")
			{
				PrintTlListTxt.Append(TlInMachInfo.ToString());
			}

			// The folder and an empty file are created first, so that SaveFiles always writes to
			// an existing path; the dialog then opens that file modally.
			if (!Directory.Exists("C:\\SAM\\Files\\"))
			{
				Directory.CreateDirectory("C:\\SAM\\Files\\");
			}

			string ListFileName = "JobTlList.txt";
			string TlListFile = "C:\\SAM\\Files\\" + ListFileName;
			if (!File.Exists(TlListFile))
			{
				File.Create(TlListFile).Close();
			}

			myFunctionModel.SaveFiles(TlListFile, PrintTlListTxt.ToString());

			PrintFrm PrntFrm = new PrintFrm(TlListFile);
			ShowDialogForm(PrntFrm);
		}
		#endregion

		#region HandleTl
		/// <summary>
		/// Each master number is classified in this order. Beyond the wall size, empty, or not
		/// flagged "Master" means not available. A status of M plus this machine's number means
		/// already installed. Otherwise an alias tool (same ToolGroup, "Slave") installed in this
		/// machine counts as installed. Failing that, the master is available if its status is
		/// "OK", then the first OK alias. If none of these holds, everything is listed as
		/// unavailable.
		/// </summary>
		void HandleTl()
		{
			for (int i = 0; i < JbTlList.Count; i++)
			{
				int masterTn = JbTlList[i];

				if (masterTn > TWformObject.Instance.tool.Length)
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TW", masterTn, "Larger than the maximum number of the tool wall!");
					continue;
				}

				// Tool numbers are 1-based; the range check above and the scan's TlId > 0 rule
				// keep this index inside the array.
				Tool MastTl = TWformObject.Instance.tool[masterTn - 1];
				string MTlStatus = MastTl.UseStatus;

				if (MTlStatus == "Empty")
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TW", masterTn, "An Empty tool!");
					continue;
				}
				else if (MastTl.Alias != "Master")
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TW", masterTn, "Not a master tool!");
					continue;
				}
				else if (MTlStatus.StartsWith("M"))//Status格式如:M1TL<USE/WEAR/PREUSE>/<CNC1>
				{
					// Only the one character after 'M' is read as the machine number, so a status
					// of M2TL... gives 2; a master that is installed in another machine falls
					// through to the alias search.
					int needIndex = MTlStatus.IndexOf("M");
					needIndex++;
					int MechNo = 0;
					if (MTlStatus.Length > needIndex)
					{
						string MechNoStr;
						MechNoStr = MTlStatus.Substring(needIndex, 1);
						MechNo = myConvertor.ToInt32(MechNoStr);
					}

					if (MechNo == MachNo)
					{
						WriteMasterTlInMachTxt(TlInMachInfo, MastTl);
						TlInMachCount++; //Counter for already installed tools
						continue;
					}
				}

				List<int> AliasTlList = new List<int>();
				AliasTlList = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", MastTl.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
				int MTlid;
				MTlid = SeekAliasTlInMach(AliasTlList);
				if (MTlid > 0)
				{
					Tool AvailTl = TWformObject.Instance.tool[MTlid - 1];
					WriteAliasTlInMachTxt(TlInMachInfo, masterTn, AvailTl);
					TlInMachCount++; //Counter for already installed tools
				}
				else
				{
					if (MTlStatus == "OK")
					{
						WriteMasterTlOKTxt(AddTlOKInfo, MastTl);
					}
					else
					{
						MTlid = SeekAliasTlOk(AliasTlList);
						if (MTlid > 0)
						{
							Tool AvailTl = TWformObject.Instance.tool[MTlid - 1];
							WriteAliasTlOKTxt(AddTlOKInfo, masterTn, AvailTl);
						}
						else
						{
							WriteNoTlAvailableTxt(AddTlNotOKInfo, MastTl, AliasTlList);
						}
					}
				}
			}
		}
		#endregion

		#region WriteAddTlTxt
		/// <summary>
		/// Writes one line such as "TW12: An Empty tool!".
		/// </summary>
		void WriteAddTlTxt(StringBuilder sb, string TWorTC, int tn, string Info)
		{
			sb.Append(TWorTC); //TW or TC tool
			sb.Append(tn); //Tool number
			sb.Append(": "); //Tool's status
			sb.AppendLine(Info); //Infomation
		}
		#endregion

		#region WriteNoTlAvailableTxt
		/// <summary>
		/// Writes the master's status followed by each alias as "TWn, Status=s", separated by ';'.
		/// The line ends only after the last alias, or straight away when there are no aliases.
		/// Example: "TW4: Status=Empty. And its alias tools: TW9, Status=Empty;TW11, Status=Empty".
		/// </summary>
		void WriteNoTlAvailableTxt(StringBuilder sb, Tool masterTl, List<int> aliasTlList)
		{
			sb.Append("TW"); //TW tool
			sb.Append(masterTl.ToolNum);
			sb.Append(": Status="); //Tool's status
			sb.Append(masterTl.UseStatus);
			if (aliasTlList.Count > 0)
			{
				sb.Append(". And its alias tools: ");
				for (int i = 0; i < aliasTlList.Count; i++)
				{
					int alaisTn = aliasTlList[i];
					Tool tl = TWformObject.Instance.tool[alaisTn - 1];

					if (i == aliasTlList.Count - 1)
					{
						sb.Append("TW");
						sb.Append(alaisTn);
						sb.Append(", Status=");
						sb.AppendLine(tl.UseStatus);
					}
					else
					{
						sb.Append("TW");
						sb.Append(alaisTn);
						sb.Append(", Status=");
						sb.Append(tl.UseStatus);
						sb.Append(";");
					}
				}
			}
			else
			{
				sb.AppendLine();
			}
		}
		#endregion

		#region WriteMasterTlOKTxt
		void WriteMasterTlOKTxt(StringBuilder sb, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum);
			sb.Append(": ");
			sb.Append(tool.TlName);
			sb.Append("; Length=");
			sb.Append(tool.Length);
			sb.Append("; Diameter=");
			sb.AppendLine(tool.Dia.ToString());
		}
		#endregion

		#region WriteAliasTlOKTxt
		void WriteAliasTlOKTxt(StringBuilder sb, int mastTn, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum);
			sb.Append("(alias tool of TW"); sb.Append(mastTn); sb.Append("): ");
			sb.Append(tool.TlName);
			sb.Append("; Length=");
			sb.Append(tool.Length);
			sb.Append("; Diameter=");
			sb.AppendLine(tool.Dia.ToString());
		}
		#endregion

		#region WriteMasterTlInMachTxt
		void WriteMasterTlInMachTxt(StringBuilder sb, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum);
			sb.Append(": ");
			sb.AppendLine(tool.UseStatus);
		}
		#endregion

		#region WriteAliasTlInMachTxt
		void WriteAliasTlInMachTxt(StringBuilder sb, int mastTn, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum);
			sb.Append("(Alias of TW"); sb.Append(mastTn); sb.Append("): ");
			sb.AppendLine(tool.UseStatus);
		}
		#endregion

		#region HandleCMTl
		/// <summary>
		/// Common tools are rejected unless they are in range, not empty, "OK" and have a holder
		/// assigned. Their assembly tools from the database are then tried: first one installed in
		/// this machine, then the first OK one, otherwise all are listed. The matching text comes
		/// out as "TWn/id" using the tool's assigned ID.
		/// </summary>
		void HandleCMTl()
		{
			for (int i = 0; i < JbCMTlList.Count; i++)
			{
				int CmTn = JbCMTlList[i];

				if (CmTn > TWformObject.Instance.comTool.Length)
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TC", CmTn, "Larger than the maximum number of the Common tool wall!");
					continue;
				}

				CMTool CMastTl = TWformObject.Instance.comTool[CmTn - 1];
				string CmMTlStatus = CMastTl.UseStatus;

				if (CmMTlStatus == "Empty")
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TC", CmTn, "An Empty tool!");
					continue;
				}
				else if (CmMTlStatus != "OK")
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TC", CmTn, "Not \"OK\" status");
					continue;
				}
				else if (!CMastTl.AssignTlHd)
				{
					WriteAddTlTxt(AddTlNotOKInfo, "TC", CmTn, "No tool holder!");
					continue;
				}

				List<int> TlAssembly = new List<int>();
				TlAssembly = SQLFunctions.GetAllTlAssmblFromDB(CmTn, myStaticVar.MachTlTypeChosen);
				int MTlid;
				MTlid = SeekAliasTlInMach(TlAssembly);
				if (MTlid > 0)
				{
					Tool AvailTl = TWformObject.Instance.tool[MTlid - 1];
					WriteCMTlInMachTxt(TlInMachInfo, AvailTl);
					TlInMachCount++; //Counter for already installed tools
				}
				else
				{
					MTlid = SeekAliasTlOk(TlAssembly);
					if (MTlid > 0)
					{
						Tool AvailTl = TWformObject.Instance.tool[MTlid - 1];
						WriteCMTlOKTxt(AddTlOKInfo, AvailTl);
					}
					else
					{
						WriteNoAssmblyTlAvailableTxt(AddTlNotOKInfo, CmTn, TlAssembly);
					}
				}
			}
		}
		#endregion

		#region WriteCMTlInMachTxt
		void WriteCMTlInMachTxt(StringBuilder sb, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum); sb.Append("/"); sb.Append(tool.AsgndTlID); //Tool ID
			sb.Append(": ");
			sb.AppendLine(tool.UseStatus);
		}
		#endregion

		#region WriteCMTlOKTxt
		void WriteCMTlOKTxt(StringBuilder sb, Tool tool)
		{
			sb.Append("TW"); //TW tool
			sb.Append(tool.ToolNum);
			sb.Append("/");
			sb.Append(tool.AsgndTlID);
			sb.Append(": Length=");
			sb.Append(tool.Length);
			sb.Append(";Diameter=");
			sb.AppendLine(tool.Dia.ToString());
		}
		#endregion

		#region WriteNoAssmblyTlAvailableTxt
		/// <summary>
		/// Each assembly tool is written as "TWn/C&lt;common number&gt;, Status=s" and separated by
		/// ';'; an empty assembly list gets its own message.
		/// </summary>
		void WriteNoAssmblyTlAvailableTxt(StringBuilder sb, int CMTn, List<int> assemblyTlList)
		{
			sb.Append("TC");
			sb.Append(CMTn);
			sb.Append(": ");
			if (assemblyTlList.Count > 0)
			{
				for (int i = 0; i < assemblyTlList.Count; i++)
				{
					int alaisTn = assemblyTlList[i];
					Tool tl = TWformObject.Instance.tool[alaisTn - 1];

					if (i == assemblyTlList.Count - 1)
					{
						sb.Append("TW");
						sb.Append(alaisTn);
						sb.Append("/C");
						sb.Append(CMTn);
						sb.Append(", Status=");
						sb.AppendLine(tl.UseStatus);
					}
					else
					{
						sb.Append("TW");
						sb.Append(alaisTn);
						sb.Append("/C");
						sb.Append(CMTn);
						sb.Append(", Status=");
						sb.Append(tl.UseStatus);
						sb.Append(";");
					}
				}
			}
			else
			{
				sb.AppendLine("No tool assembly is available!");
			}
		}
		#endregion

		#region ScanJobFileTools
		/// <summary>
		/// Each pass takes the first token left in the text, rebuilds the whole line it sits on,
		/// and strips comments from that line. The token counts only if it is still there. The rest
		/// of that line is then dropped, so at most the first token per line is examined. Because
		/// the text is upper-cased on load and the keypad adds only digits, '.', '-' and newlines,
		/// the case-sensitive TW/TC tests below see upper-case tokens.
		/// </summary>
		private void ScanJobFileTools(string code)
		{
			Regex regx = new Regex(@"T[W|C][0-9]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
			Match mch = regx.Match(code);

			while (mch.Success)
			{
				string str = mch.Value;
				int sPos = code.IndexOf(str);
				string preStr = code.Substring(0, sPos);
				string behindStr = code.Substring(sPos);

				code = code.Substring(sPos + str.Length);
				if (code.Contains("\n"))
				{
					int enterPos = code.IndexOf("\n");
					code = code.Substring(enterPos + 1);
				}
				if (preStr.Contains("\n"))
				{
					int enterPos = preStr.LastIndexOf("\n");
					preStr = preStr.Substring(enterPos + 1);
				}
				if (behindStr.Contains("\n"))
				{
					int enterPos = behindStr.IndexOf("\n");
					behindStr = behindStr.Substring(0, enterPos + 1);
				}

				string ChkStr = preStr + behindStr;
				igs.RemoveCmtContentForLine(ref ChkStr);
				if (ChkStr.Contains(str))
				{
					// The number after the two letters becomes the tool number; for example, TW012
					// gives 12, and TW0 is ignored by the check below.
					int TlId = myConvertor.ToInt32(str.Substring(2));
					if (TlId > 0)
					{
						if (str.Contains("TW"))
						{
							if (!JbTlList.Contains(TlId))
							{
								JbTlList.Add(TlId);
							}
						}
						else if (str.Contains("TC"))
						{
							if (!JbCMTlList.Contains(TlId))
							{
								JbCMTlList.Add(TlId);
							}
						}
					}
				}
				mch = regx.Match(code);
			}
		}
		#endregion

		#region SeekAliasTlInMach
		/// <summary>
		/// Returns the first listed tool number whose status is 'M' followed by this machine's
		/// number, or 0 when the list is empty or no tool matches; entries of 0 or less are
		/// skipped.
		/// </summary>
		private int SeekAliasTlInMach(List<int> aliasTl)
		{
			if (aliasTl.Count > 0)
			{
				int index = 0;
				do
				{
					if (aliasTl[index] > 0)
					{
						string MTlStatus = TWformObject.Instance.tool[aliasTl[index] - 1].UseStatus;
						if (MTlStatus.StartsWith("M"))//Status格式如:M1TL<USE/WEAR/PREUSE>/<CNC1>
						{
							int needIndex = MTlStatus.IndexOf("M");
							needIndex++;
							int MechNo = 0;
							if (MTlStatus.Length > needIndex)
							{
								string MechNoStr;
								MechNoStr = MTlStatus.Substring(needIndex, 1);
								MechNo = myConvertor.ToInt32(MechNoStr);
							}

							if (MechNo == MachNo)
							{
								return aliasTl[index];
							}
						}
					}
					index++;
				} while (index < aliasTl.Count);
			}

			return 0;
		}
		#endregion

		#region SeekAliasTlOk
		/// <summary>
		/// Returns the first listed tool number whose status is exactly "OK", or 0 if there is
		/// none.
		/// </summary>
		private int SeekAliasTlOk(List<int> aliasTl)
		{
			if (aliasTl.Count > 0)
			{
				int index = 0;
				do
				{
					if (aliasTl[index] > 0)
					{
						string MTlStatus = TWformObject.Instance.tool[aliasTl[index] - 1].UseStatus;
						if (MTlStatus == "OK")
						{
							return aliasTl[index];
						}
					}
					index++;
				} while (index < aliasTl.Count);

				return 0;
			}

			return 0;
		}
		#endregion

		#region ShowMTlPicDes
		void ShowMTlPicDes(int tn)
		{
			myGetImage.GetTlBackgroundImage(pic01, myFunctionModel.GetTlImgPath(TWformObject.Instance.tool[tn - 1].Picture), MsgLab);
			ToolDisc.Text = TWformObject.Instance.tool[tn - 1].TlDes();
		}
		#endregion

		#region ShowAvailTlInfo
		/// <summary>
		/// The status text is kept only when it begins with 'M', that is, when it names a machine;
		/// any other text set by UpdateToolStatusPic is blanked. The alias label shows which tool
		/// number was chosen.
		/// </summary>
		void ShowAvailTlInfo(int tn)
		{
			TlStatusLabel.ForeColor = Color.Black;
			TWPanelFn.UpdateToolStatusPic(TWformObject.Instance.tool[tn - 1].UseStatus, TlStatusLabel, TWformObject.Instance.tool[tn - 1].Alias, tn);
			if (TlStatusLabel.Text.StartsWith("M") == false)
			{
				TlStatusLabel.Text = "";
			}
			AliasTlLabel.Text = "TW" + tn.ToString();
		}
		#endregion

		#region ShowCMTlInfo
		/// <summary>
		/// With tn &gt; 0, the common tool's picture is shown alongside the chosen assembly tool's
		/// description, status and a label such as "7(C3)". With tn 0, the common tool's own
		/// description and a red "No Holder!" are shown instead.
		/// </summary>
		void ShowCMTlInfo(int CMTn, int tn)
		{
			TlStatusLabel.ForeColor = Color.Black;
			CMTool CM = TWformObject.Instance.comTool[CMTn - 1];
			myGetImage.GetTlBackgroundImage(pic01, myFunctionModel.GetTlImgPath(CM.Picture), MsgLab);

			if (tn > 0)
			{
				Tool tl = TWformObject.Instance.tool[tn - 1];
				ToolDisc.Text = tl.TlDes();
				TWPanelFn.UpdateAsmblyTlStatusPic(tl.UseStatus, TlStatusLabel, tl.AsgndTlID, tl);
				if (TlStatusLabel.Text.StartsWith("M") == false)
				{
					TlStatusLabel.Text = "";
				}
				AliasTlLabel.Text = tn.ToString() + "(C" + CMTn.ToString() + ")";
			}
			else
			{
				ToolDisc.Text = CM.Description;
				TlStatusLabel.Image = null;
				AliasTlLabel.Text = "C" + CMTn.ToString();
				TlStatusLabel.ForeColor = Color.Red;
				TlStatusLabel.Text = "No Holder!";
			}
		}
		#endregion

		#region NoneTlMsg
		/// <summary>
		/// Leaves the picture and description already shown by ShowMTlPicDes and replaces only the
		/// status parts.
		/// </summary>
		void NoneTlMsg()
		{
			TlStatusLabel.ForeColor = Color.Red;
			TlStatusLabel.Image = null;
			TlStatusLabel.Text = "No tool is available!";
			AliasTlLabel.Text = "";
			MsgLab.Text = "Please check tool status for the master tool and its alias tools!";
		}
		#endregion

		#region ShowJbTlInfo
		/// <summary>
		/// Follows the same order as HandleTl, but for the screen. The master's picture and
		/// description are shown before availability is resolved, so they stay in place when the
		/// status area then shows an alias that was chosen instead.
		/// </summary>
		void ShowJbTlInfo(int tn)
		{
			if (tn > TWformObject.Instance.tool.Length)
			{
				ClearVal();
				MsgLab.Text = "TW" + tn + " exceeds the maximum number of Tool Wall!";
				return;
			}

			Tool tool = TWformObject.Instance.tool[tn - 1];
			if (tool.UseStatus == "Empty")
			{
				EmptyTlInfo("TW" + tn.ToString());
				return;
			}
			else if (tool.Alias != "Master")
			{
				ClearVal();
				MsgLab.Text = "TW" + tn + " is not a master tool!";
				return;
			}

			List<int> AliasTlList = new List<int>();
			AliasTlList = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", TWformObject.Instance.tool[tn - 1].ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);

			ShowMTlPicDes(tn);

			string MTlStatus = tool.UseStatus;
			if (MTlStatus.StartsWith("M"))//Status格式如:M1TL<USE/WEAR/PREUSE>/<CNC1>
			{
				int needIndex = MTlStatus.IndexOf("M");
				needIndex++;
				int MechNo = 0;
				if (MTlStatus.Length > needIndex)
				{
					string MechNoStr;
					MechNoStr = MTlStatus.Substring(needIndex, 1);
					MechNo = myConvertor.ToInt32(MechNoStr);
				}

				if (MechNo == MachNo)
				{
					ShowAvailTlInfo(tn);
					return;
				}
			}

			int MTlid;
			MTlid = SeekAliasTlInMach(AliasTlList);
			if (MTlid > 0)
			{
				ShowAvailTlInfo(MTlid);
			}
			else
			{
				if (MTlStatus == "OK")
				{
					ShowAvailTlInfo(tn);
				}
				else
				{
					MTlid = SeekAliasTlOk(AliasTlList);
					if (MTlid > 0)
					{
						ShowAvailTlInfo(MTlid);
					}
					else
					{
						NoneTlMsg();
					}
				}
			}
		}
		#endregion

		#region ClearVal
		private void ClearVal()
		{
			pic01.BackgroundImage = null;
			ToolDisc.Text = "";
			TlStatusLabel.Image = null;
			TlStatusLabel.Text = "";
			AliasTlLabel.Text = "";
		}
		#endregion

		#region EmptyTlInfo 
		private void EmptyTlInfo(string tnStr) 
		{
			ClearVal();
			TlStatusLabel.Text = "Empty tool!";
			MsgLab.Text = tnStr + " is an Empty tool!";
		}
		#endregion

		#region ShowJbCMTlInfo
		/// <summary>
		/// Only an empty tool or a missing holder is turned away before the assembly search. An
		/// assembly tool installed in this machine is preferred over an OK one, and if neither
		/// exists a red message is shown with the common tool's picture.
		/// </summary>
		void ShowJbCMTlInfo(int CMTn)
		{
			if (CMTn > TWformObject.Instance.comTool.Length)
			{
				ClearVal();
				MsgLab.Text = "TC" + CMTn + " exceeds the maximum number of Common Tool Wall!";
				return;
			}

			CMTool CM = TWformObject.Instance.comTool[CMTn - 1];

			if (CM.UseStatus == "Empty")
			{
				EmptyTlInfo("TC" + CMTn.ToString());
				return;
			}

			if (!CM.AssignTlHd)
			{
				ShowCMTlInfo(CMTn, 0);
				return;
			}

			List<int> AsmbTlList = new List<int>();
			AsmbTlList = SQLFunctions.GetAllTlAssmblFromDB(CMTn, myStaticVar.MachTlTypeChosen);

			foreach (int item in AsmbTlList)
			{
				string MTlStatus = TWformObject.Instance.tool[item - 1].UseStatus;
				if (MTlStatus.StartsWith("M"))//Status格式如:M1TL<USE/WEAR/PREUSE>/<CNC1>
				{
					int needIndex = MTlStatus.IndexOf("M");
					needIndex++;
					int MechNo = 0;
					if (MTlStatus.Length > needIndex)
					{
						string MechNoStr;
						MechNoStr = MTlStatus.Substring(needIndex, 1);
						MechNo = myConvertor.ToInt32(MechNoStr);
					}

					if (MechNo == MachNo)
					{
						ShowCMTlInfo(CMTn, item);
						return;
					}
				}
			}

			foreach (int item in AsmbTlList)
			{
				if (TWformObject.Instance.tool[item - 1].UseStatus.Equals("OK"))
				{
					ShowCMTlInfo(CMTn, item);
					return;
				}
			}

			TlStatusLabel.ForeColor = Color.Red;
			myGetImage.GetTlBackgroundImage(pic01, myFunctionModel.GetTlImgPath(CM.Picture), MsgLab);
			TlStatusLabel.Image = null;
			TlStatusLabel.Text = "No Assembly is available!";
			AliasTlLabel.Text = "";
			MsgLab.Text = "Please check the Common tool assembly status!";
		}
		#endregion

		/// <summary>
		/// Shows the hand cursor over any button region; every other position is left to the base
		/// form's keypad hover handling.
		/// </summary>
		private void CodeEditor_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int cursorX = e.X;
				int cursorY = e.Y;

				if (IsActiveRect(cursorX, cursorY))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else
				{
					PadMouseMove(cursorX, cursorY);
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

        private void richTextBox1_Click(object sender, EventArgs e)
        {
			try
			{
				// Records the caret's position in its line for later caret moves.
				KeyBoardEditBase.GetPosInLine(richTextBox1);
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
        }

        #region Up
        void Up()
		{
			KeyBoardEditBase.UpFn(richTextBox1);
		}
		#endregion

		#region Down
		void Down()
		{
			KeyBoardEditBase.DownFn(richTextBox1);
		}
		#endregion

		#region PageUp
		void PageUp()
		{
			WinAPI.ScrollPageUp(richTextBox1);
		}
		#endregion

		#region PageDown
		void PageDown()
		{
			WinAPI.ScrollPageDown(richTextBox1);
		}
		#endregion

		/// <summary>
		/// The interval is forced to 50 ms on every tick. The first tick after the timer is enabled
		/// for the first time uses the designer's interval, which is the Timer default since none
		/// is set; later holds start at 50 ms because nothing restores that value.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			try
			{
				timer1.Interval = 50;

				if (LBtnMouseHdDn)
				{
					KeyBoardEditBase.LeftFn(richTextBox1);
				}
				if (RBtnMouseHdDn)
				{
					KeyBoardEditBase.RightFn(richTextBox1);
				}
				if (UpBtnMouseHdDn)
				{
					Up();
				}
				if (DnBtnMouseHdDn)
				{
					Down();
				}
				if (PUpBtnMouseHdDn)
				{
					PageUp();
				}
				if (PDnBtnMouseHdDn)
				{
					PageDown();
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// The timer is stopped first, and then at most one direction flag is set, with the others
		/// cleared, so only one caret move repeats. Left and right refresh the line position before
		/// moving. The tool search and enter buttons are left to the Click handler.
		/// </summary>
		private void CodeEditor_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				int X = e.X;
				int Y = e.Y;

				timer1.Enabled = false;
				if (myRectArray[1].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = false;
					RBtnMouseHdDn = false;
					UpBtnMouseHdDn = false;
					DnBtnMouseHdDn = false;
					PUpBtnMouseHdDn = true;
					PDnBtnMouseHdDn = false;
				}
				else if (myRectArray[2].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = false;
					RBtnMouseHdDn = false;
					UpBtnMouseHdDn = false;
					DnBtnMouseHdDn = false;
					PUpBtnMouseHdDn = false;
					PDnBtnMouseHdDn = true;
				}
				else if (myRectArray[3].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = false;
					RBtnMouseHdDn = false;
					UpBtnMouseHdDn = true;
					DnBtnMouseHdDn = false;
					PUpBtnMouseHdDn = false;
					PDnBtnMouseHdDn = false;
				}
				else if (myRectArray[4].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = true;
					RBtnMouseHdDn = false;
					UpBtnMouseHdDn = false;
					DnBtnMouseHdDn = false;
					PUpBtnMouseHdDn = false;
					PDnBtnMouseHdDn = false;
					KeyBoardEditBase.GetPosInLine(richTextBox1);
				}
				else if (myRectArray[5].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = false;
					RBtnMouseHdDn = true;
					UpBtnMouseHdDn = false;
					DnBtnMouseHdDn = false;
					PUpBtnMouseHdDn = false;
					PDnBtnMouseHdDn = false;
					KeyBoardEditBase.GetPosInLine(richTextBox1);
				}
				else if (myRectArray[6].IsInside(X, Y))
				{
					timer1.Enabled = true;
					LBtnMouseHdDn = false;
					RBtnMouseHdDn = false;
					UpBtnMouseHdDn = false;
					DnBtnMouseHdDn = true;
					PUpBtnMouseHdDn = false;
					PDnBtnMouseHdDn = false;
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// The timer always stops on release. A flag is cleared only if the release falls inside
		/// its own region, but the next MouseDown on an arrow resets every flag anyway.
		/// </summary>
		private void CodeEditor_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				int X = e.X;
				int Y = e.Y;

				timer1.Enabled = false;
				if (myRectArray[1].IsInside(X, Y))
				{
					PUpBtnMouseHdDn = false;
				}
				else if (myRectArray[2].IsInside(X, Y))
				{
					PDnBtnMouseHdDn = false;
				}
				else if (myRectArray[3].IsInside(X, Y))
				{
					UpBtnMouseHdDn = false;
				}
				else if (myRectArray[4].IsInside(X, Y))
				{
					LBtnMouseHdDn = false;
				}
				else if (myRectArray[5].IsInside(X, Y))
				{
					RBtnMouseHdDn = false;
				}
				else if (myRectArray[6].IsInside(X, Y))
				{
					DnBtnMouseHdDn = false;
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		#region UpdateSavePic
		/// <summary>
		/// NSavepic is visible exactly when the text equals the baseline; the Click handler saves
		/// only while it is hidden.
		/// </summary>
		private void UpdateSavePic()
		{
			if (OldEditContent != richTextBox1.Text)
			{
				NSavepic.Visible = false;
			}
			else
			{
				NSavepic.Visible = true;
			}
		}
		#endregion

		#region IsActiveRect
		/// <summary>
		/// Covers the four base buttons and all eight editor buttons, but not the keypad.
		/// </summary>
		bool IsActiveRect(int cursorX, int cursorY)
		{
			if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY) ||
				RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) ||
				myRectArray[0].IsInside(cursorX, cursorY) || myRectArray[1].IsInside(cursorX, cursorY) ||
				myRectArray[2].IsInside(cursorX, cursorY) || myRectArray[3].IsInside(cursorX, cursorY) ||
				myRectArray[4].IsInside(cursorX, cursorY) || myRectArray[5].IsInside(cursorX, cursorY) ||
				myRectArray[6].IsInside(cursorX, cursorY) || myRectArray[7].IsInside(cursorX, cursorY))
			{
				return true;
			}

			return false;
		}
		#endregion

		/// <summary>
		/// A double click anywhere except a button, or PadRect[16], minimizes the window.
		/// </summary>
		private void CodeEditor_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int cursorX, cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

				if (IsActiveRect(cursorX, cursorY) || PadRect[16].IsInside(cursorX, cursorY))
				{
					return;
				}

				WindowState = FormWindowState.Minimized;
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		private void ToolDisc_Enter(object sender, EventArgs e)
		{
			try
			{
				// Passes focus on, so the read-only description box never keeps it.
				MsgLab.Focus();
			}
			catch
			{;}
		}

		#region Windows Form Designer generated code
		private IContainer components = null;
		private Timer timer1;
		private PictureBox NSavepic;
		private PictureBox pic01;
		private RichTextBox ToolDisc;
		private Label MachineNo;
		private Label TlStatusLabel;
		private Label AliasTlLabel;
		/// <summary>
		/// The editor is created read-only; edit paths that cut text unlock it for that moment and
		/// lock it again.
		/// </summary>
		private RichTextBoxEx richTextBox1;

		/// <summary>
		/// Disposes the designer container, and with it the timer, before the base form is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Each SetChildIndex(..., 0) moves that control to the front, so the last one, MsgLab,
		/// ends up drawn above every other control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.timer1 = new Timer(this.components);
			this.NSavepic = new PictureBox();
			this.pic01 = new PictureBox();
			this.ToolDisc = new RichTextBox();
			this.MachineNo = new Label();
			this.TlStatusLabel = new Label();
			this.AliasTlLabel = new Label();
			this.richTextBox1 = new RichTextBoxEx();
			((ISupportInitialize)(this.NSavepic)).BeginInit();
			((ISupportInitialize)(this.pic01)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// NSavepic
			// 
			this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
			this.NSavepic.Location = new Point(821, 25);
			this.NSavepic.Name = "NSavepic";
			this.NSavepic.Size = new Size(81, 72);
			this.NSavepic.TabIndex = 50;
			this.NSavepic.TabStop = false;
			// 
			// pic01
			// 
			this.pic01.BackColor = SystemColors.ControlText;
			this.pic01.BackgroundImageLayout = ImageLayout.Stretch;
			this.pic01.Cursor = Cursors.Default;
			this.pic01.Location = new Point(542, 36);
			this.pic01.Name = "pic01";
			this.pic01.Size = new Size(91, 71);
			this.pic01.TabIndex = 132;
			this.pic01.TabStop = false;
			// 
			// ToolDisc
			// 
			this.ToolDisc.BackColor = Color.White;
			this.ToolDisc.BorderStyle = BorderStyle.FixedSingle;
			this.ToolDisc.Cursor = Cursors.Default;
			this.ToolDisc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ToolDisc.Location = new Point(529, 121);
			this.ToolDisc.Name = "ToolDisc";
			this.ToolDisc.ReadOnly = true;
			this.ToolDisc.Size = new Size(185, 90);
			this.ToolDisc.TabIndex = 133;
			this.ToolDisc.Text = "";
			this.ToolDisc.Enter += new EventHandler(this.ToolDisc_Enter);
			// 
			// MachineNo
			// 
			this.MachineNo.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.MachineNo.BackColor = Color.White;
			this.MachineNo.BorderStyle = BorderStyle.FixedSingle;
			this.MachineNo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.MachineNo.Location = new Point(700, 51);
			this.MachineNo.Name = "MachineNo";
			this.MachineNo.Size = new Size(46, 35);
			this.MachineNo.TabIndex = 134;
			this.MachineNo.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// TlStatusLabel
			// 
			this.TlStatusLabel.BackColor = Color.Black;
			this.TlStatusLabel.Cursor = Cursors.Hand;
			this.TlStatusLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.TlStatusLabel.Location = new Point(726, 125);
			this.TlStatusLabel.Name = "TlStatusLabel";
			this.TlStatusLabel.Size = new Size(76, 69);
			this.TlStatusLabel.TabIndex = 135;
			this.TlStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// AliasTlLabel
			// 
			this.AliasTlLabel.BackColor = Color.White;
			this.AliasTlLabel.BorderStyle = BorderStyle.Fixed3D;
			this.AliasTlLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.AliasTlLabel.Location = new Point(723, 198);
			this.AliasTlLabel.Name = "AliasTlLabel";
			this.AliasTlLabel.Size = new Size(82, 29);
			this.AliasTlLabel.TabIndex = 136;
			this.AliasTlLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.AliasTlLabel.Visible = false;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = Color.White;
			this.richTextBox1.Cursor = Cursors.Default;
			this.richTextBox1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new Point(15, 13);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new Size(465, 742);
			this.richTextBox1.TabIndex = 138;
			this.richTextBox1.Text = "";
			this.richTextBox1.WordWrap = false;
			this.richTextBox1.Click += new EventHandler(this.richTextBox1_Click);
			// 
			// CodeEditor
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1024, 768);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.AliasTlLabel);
			this.Controls.Add(this.TlStatusLabel);
			this.Controls.Add(this.MachineNo);
			this.Controls.Add(this.pic01);
			this.Controls.Add(this.NSavepic);
			this.Controls.Add(this.ToolDisc);
			this.Name = "CodeEditor";
			this.Text = "CodeEditor";
			this.Load += new EventHandler(this.CodeEditor_Load);
			this.MouseUp += new MouseEventHandler(this.CodeEditor_MouseUp);
			this.DoubleClick += new EventHandler(this.CodeEditor_DoubleClick);
			this.Click += new EventHandler(this.CodeEditor_Click);
			this.MouseDown += new MouseEventHandler(this.CodeEditor_MouseDown);
			this.MouseMove += new MouseEventHandler(this.CodeEditor_MouseMove);
			this.Controls.SetChildIndex(this.ToolDisc, 0);
			this.Controls.SetChildIndex(this.NSavepic, 0);
			this.Controls.SetChildIndex(this.pic01, 0);
			this.Controls.SetChildIndex(this.MachineNo, 0);
			this.Controls.SetChildIndex(this.TlStatusLabel, 0);
			this.Controls.SetChildIndex(this.AliasTlLabel, 0);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((ISupportInitialize)(this.NSavepic)).EndInit();
			((ISupportInitialize)(this.pic01)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
