/*
 * Loads a CNC program file, upper-cases it, collects the distinct nonzero tool numbers written as
 * T followed by digits outside comments, and lets the operator replace them one at a time with a
 * tool wall number (TW prefix) or a common tool wall number (TC prefix), keeping the old number in
 * a trailing <!-n--> marker. At load it builds TLines, which holds for each collected tool the
 * text-box lines that mention it. CurrentJobToolList works as a queue whose front is the tool
 * being replaced, and AllTnCount minus its length gives the index into TLines. Each replacement
 * pushes the prior text and tool onto undo stacks. Once the queue is empty, saving stamps the text
 * and writes it as a -N.SAM file under the SAM jobs folder for the controller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using CaldeVo.Common;
using CaldeVo.ToolStatus;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;

namespace CaldeVo.JobControl
{
	public class CodeToSAMConvt : my16BttnForm
	{
		/// <summary>
		/// Values for SelTWType; TW makes replacements use the "TW" prefix and CMTW the "TC"
		/// prefix.
		/// </summary>
		private const int TW = 1, CMTW = 2;
		/// <summary>
		/// Selected tool number, 1-based; zero means none chosen, and CleanFormVar resets it after
		/// every replacement so each tool needs a fresh selection.
		/// </summary>
		public static int ToolNo;
		
		/// <summary>
		/// Distinct positive tool numbers in order of first appearance; element 0 is the tool
		/// currently highlighted and replaced next.
		/// </summary>
		private List<int> CurrentJobToolList = new List<int>();
		/// <summary>
		/// Undo history with the newest entry at index 0; InsertTool pushes here and onto
		/// UndoToolList together, so the two lists stay the same length.
		/// </summary>
		private List<string> UndoTextList = new List<string>();
		private List<int> UndoToolList = new List<int>();
		private string FileName;
		private string FileFullPath;
		private string CurrentJobFileContent;
		private string MsgForScanFile;
		
		private Label TWNumlabel;
		private Label TCountlabel;
		private Label TNamelabel;
		private Label TNoteLabel;
		private RichTextBox richTextBox1;
		private BackgroundWorker backgroundWorker1;
		public ProgressBar progressBar1;
		/// <summary>
		/// Tool count at load; AllTnCount - CurrentJobToolList.Count is how many tools have been
		/// replaced so far, which is the TLines slot of the current front tool.
		/// </summary>
		private int AllTnCount;
		
		private delegate void MsgDelegate(string text);
		
		/// <summary>
		/// TLines[i] lists the text-box line indexes where the i-th tool found at load appears
		/// outside comments; replacements rewrite one line into one line, so these indexes stay
		/// valid.
		/// </summary>
		private List<int>[] TLines;
		private int ErrLine;
		private bool ErrFlag;
		
		private int SelTWType;
		
		/// <summary>
		/// Hit areas for the find-up and find-down buttons, adjusted by Co_ordinateInitial in
		/// myInitial.
		/// </summary>
		private MyRectangle TUpRect = new MyRectangle(526, 329, 102, 102);
		private MyRectangle TDnRect = new MyRectangle(526, 433, 102, 102);
		private MyRectangle[] myRectArray;
		
		private string controllerType = "";
		protected Label FileNameLab;
		private PictureBox NSavepic;
		protected Label FolderNameLab;
		private PictureBox ToolTypePic;
		
		private int IndexOfFile;
		/// <summary>
		/// Chosen at load from the controller type and used to strip comments from a single line
		/// before tool numbers are judged.
		/// </summary>
		private IGcodeSyntax igs;

		/// <summary>
		/// IndexOfFile selects the slot in CodeToSAMSel.FileLockList and gives the N in the saved
		/// "-N.SAM" name; controllerType is overwritten at load from CodeSAMFolder.ControllerType.
		/// </summary>
		public CodeToSAMConvt(string cntlType, string fileName, int IndexOfFile)
		{
			InitializeComponent();
			controllerType = cntlType;
			
			this.FileName = fileName;
			this.IndexOfFile = IndexOfFile;
		}

		#region INITIAL

		private void myInitial()
		{
			this.myRectArray = new MyRectangle[] {TUpRect, TDnRect};
			myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}

		/// <summary>
		/// WS_EX_COMPOSITED paints the window and its children double-buffered, which cuts flicker
		/// when labels and the text box are redrawn over the background image.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				
				cp.ExStyle |= 0x2000000; // Turn on WS_EX_COMPOSITED

				return cp;
			}
		}
		
		private void SetBkgImage()
		{
			try
			{
				this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\JCC-C.jpg");
			}
			catch(Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}
		
		/// <summary>
		/// The steps run in a fixed order: set up hit areas and syntax, read and scan the file,
		/// fill the text box, then index and highlight; TLines must exist before FindNextTNo reads
		/// it. The background image is set in finally so it appears even when loading fails.
		/// </summary>
		void CodeToSAMConvt_Load(object sender, EventArgs e)
		{
			try
			{
				myInitial();
				richTextBox1.WordWrap = false;
				
				controllerType = CodeSAMFolder.ControllerType;
				if(controllerType.Equals("Fadal 88")){
					igs = new Fadal88CodeSyntax();
				}else{
					igs = new HaasFanucCodeSyntax();
				}				

				// Keeps only the last path segment, e.g. "C:\Jobs\PartA" gives "PartA"; SaveFile
				// reuses it as the output subfolder.
				FolderNameLab.Text = CodeToSAMSel.CdFolderPath.Substring(CodeToSAMSel.CdFolderPath.LastIndexOf(@"\") + 1);
				myFunctionModel.GetNSavePic(NSavepic);
				FileNameLab.Text = FileName;
				FileFullPath = CodeToSAMSel.CdFolderPath + "\\" + FileName;
				CleanFormVar();
				MsgForScanFile = "";
				ScanFile();
				
				// A non-empty message skips filling the text box, so no tools are indexed or
				// highlighted.
				if(MsgForScanFile != string.Empty){
					ShowMsg(MsgForScanFile);
				}else{
					richTextBox1.Text = CurrentJobFileContent;
					AllTnCount = CurrentJobToolList.Count;
					PocketAmountTxt();
					// With zero tools CreateTlLines allocates nothing, and the Count check below
					// keeps FindNextTNo from reading TLines.
					CreateTlLines(AllTnCount);
					SearchTlLines();
					
					if(CurrentJobToolList.Count > 0){
						FindNextTNo(CurrentJobToolList[0]);
					}
					
					if(ErrFlag){
						richTextBox1.SelectionStart = richTextBox1.GetFirstCharIndexFromLine(ErrLine);
						richTextBox1.SelectionLength = richTextBox1.Lines[ErrLine].Length;
					}
				}
			}
			catch(Exception ex)
			{
				MsgLab.Text = ex.Message;
			}finally{
				SetBkgImage();
			}
		}
		#endregion
		
		#region Save SAM FILE

		/// <summary>
		/// Writes the current text, marks this file's lock entry as fixed, and returns to the
		/// caller only when the event log entry is saved.
		/// </summary>
		private void SaveSAMFile(string filePath)
		{
			myFunctionModel.SaveFiles(filePath, richTextBox1.Text);
			CodeToSAMSel.FileLockList[IndexOfFile].fix = true;
			
			StringBuilder stb = new StringBuilder();
			stb.Append("Convert file to SAM file [");stb.Append(filePath);stb.Append("]");
			if( myFunctionModel.SaveEventLog(stb.ToString(),"") ){
				ReturnFn();
			}
		}
		
		/// <summary>
		/// The target is SAMJobsPath\controllerType\folder name, created when absent.
		/// </summary>
		private void SaveFile()
		{
			string saveFolderPath = myStaticVar.SAMJobsPath
				+ @"\" + controllerType 
				+ @"\" + FolderNameLab.Text;
			
			if(!System.IO.Directory.Exists(saveFolderPath)){
				System.IO.Directory.CreateDirectory(saveFolderPath);
			}

			// Example with IndexOfFile 0: "PART.NC" becomes "PART-1.SAM", "PART" becomes
			// "PART-1.SAM", and a name already containing "-1.SAM" is kept; only the text after
			// the last dot is dropped, so "A.B.NC" gives "A.B-1.SAM".
			string sameAmtString = "-" + (IndexOfFile + 1) + ".SAM";
			string fileName = "";
			if(FileName.Contains(sameAmtString)){
				fileName = FileName;
			}else{
				if(FileName.Contains(".")){
					fileName = FileName.Substring(0, FileName.LastIndexOf('.')) + "-" + (IndexOfFile + 1) + ".SAM";
				}else{
					fileName = FileName + "-" + (IndexOfFile + 1) + ".SAM";
				}
			}			
			
			string saveFilePath = saveFolderPath + @"\" + fileName;

			if(!System.IO.File.Exists(saveFilePath))
			{
				// A new file is created empty and closed first, then filled by SaveSAMFile.
				System.IO.File.Create(saveFilePath).Close();
				SaveSAMFile(saveFilePath);
			}
			else
			{				
				// An existing file is overwritten only on a Yes answer; this form is hidden while
				// the warning dialog is open and shown again afterwards.
				WarnForm warnFrm = new WarnForm("","OverwriteSAMFile",saveFilePath);
				Hide();
				warnFrm.ShowDialog(this);
				
				if(warnFrm.dialogResult == DialogResult.Yes){
					try{
						SaveSAMFile(saveFilePath);
					}catch(Exception e){
						myFunctionModel.TraceLineMsg(e.Message);
						this.Show();
						warnFrm.Dispose();
					}
				}
				this.Show();
				warnFrm.Dispose();
			}
		}
		
		#endregion
		
		#region FUNCTIONS

		private void PocketAmountTxt(){
			TCountlabel.Text = CurrentJobToolList.Count.ToString();
		}
		
		/// <summary>
		/// Needs both a remaining tool and a selected ToolNo. The text and the front tool are
		/// pushed before anything changes, so UndoFn can restore both.
		/// </summary>
		private void InsertTool(){
			try{
				richTextBox1.Focus();
				if(CurrentJobToolList.Count > 0 && ToolNo > 0){
					
					UndoTextList.Insert(0, richTextBox1.Text);
					UndoToolList.Insert(0, CurrentJobToolList[0]);
					
					// ReplaceTlNo must run before RemoveAt, because it computes its TLines slot
					// from the current queue length; after the removal the same formula points at
					// the next tool.
					ReplaceTlNo(CurrentJobToolList[0], ToolNo);
					CurrentJobToolList.RemoveAt(0);
					
					PocketAmountTxt();
					
					if(CurrentJobToolList.Count > 0){
						FindNextTNo(CurrentJobToolList[0]);
					}else{
						ShowMsg("All tool numbers have been replaced.");
						// With every tool replaced, the caret moves to the start of the last line
						// and no text stays selected.
						if(richTextBox1.Lines.Length > 0){
							int lineStartPos = GetLineStartPos(richTextBox1.Lines.Length - 1);
							richTextBox1.SelectionStart = lineStartPos;
							richTextBox1.SelectionLength = 0;
						}
					}
					CleanFormVar();
				}
				else if(ToolNo == 0){
					ShowMsg("Please choose a tool number first!");
				}else if(CurrentJobToolList.Count == 0){
					ShowMsg("All tool numbers have been replaced!");
				}
			}catch(Exception e){
				ShowMsg(e.Message);
			}
		}

		/// <summary>
		/// Restoring the text and putting the tool back at the front lowers the replaced count by
		/// one, so FindNextTNo reuses that tool's TLines slot.
		/// </summary>
		private void UndoFn(){

			richTextBox1.Focus();
			if(UndoTextList.Count > 0){
				richTextBox1.Text = UndoTextList[0];
				UndoTextList.RemoveAt(0);
			}
			
			if(UndoToolList.Count > 0){
				CurrentJobToolList.Insert(0, UndoToolList[0]);
				UndoToolList.RemoveAt(0);
			}
			
			if(CurrentJobToolList.Count > 0){
				FindNextTNo(CurrentJobToolList[0]);
			}

			PocketAmountTxt();
		}

		/// <summary>
		/// SelTWType is set before the tool wall view opens, so the Activated handler knows which
		/// list ToolNo refers to when focus returns.
		/// </summary>
		private void SelectTlFn(){
			
			SelTWType = TW;
			myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.CnvtCodeSAMSel, false, MsgLab, this);
		}
		
		/// <summary>
		/// The static flag is raised only while the common tool wall dialog is open and is cleared
		/// in finally even if the dialog throws; CMTlStyle picks the list view or the 40-slot view.
		/// </summary>
		private void SelectCMTlFn()
		{
			myStaticVar.CnvtCMTlCodeSAMSel = true;
			try
			{
				if(myStaticVar.CMTlmaxPanel > 0)
				{
					SelTWType = CMTW;
					if(myStaticVar.CMTlStyle.Equals("CMListView")){
						CMTlListViewFrm frm20 = new CMTlListViewFrm();
						this.Hide();
						frm20.ShowDialog(this);
						this.Show();
						frm20.Dispose();
					}else{
						CMTl40Frm frm = new CMTl40Frm();
						this.Hide();
						frm.ShowDialog(this);
						this.Show();
						frm.Dispose();
					}
				}else{
					MsgLab.Text="Common Tool Wall is not available!";
				}
				
			}
			finally
			{
				myStaticVar.CnvtCMTlCodeSAMSel = false;
			}
		}
		
		/// <summary>
		/// NSavepic is visible while the count label equals the starting count (see
		/// TCountlabelTextChanged), so saving happens only after a replacement was made and the
		/// queue is empty.
		/// </summary>
		private void SaveReturnFn(){
			if(NSavepic.Visible || CurrentJobToolList.Count > 0 )
			{
				//do nothing..
			}
			else
			{
				// ReadOnly is lifted just while the timestamp is written and set again before
				// saving.
				richTextBox1.ReadOnly = false;
				richTextBox1.Text = myFunctionModel.AddTimestamp(richTextBox1.Text, controllerType);
				richTextBox1.ReadOnly = true;
				SaveFile();
			}
		}
		#endregion
		
		#region Mouse event

		/// <summary>
		/// RectArray comes from the base form; indexes 0, 1, 2 and 16 to 19 are save, help, return,
		/// insert, common tool wall, undo and tool wall, and myRectArray holds find-up and
		/// find-down.
		/// </summary>
		void CodeToSAMConvt_Click(object sender, EventArgs e)
		{
			try{
				int x,y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
				
				if(RectArray[0].IsInside(x, y))
				{
					SaveReturnFn();
				}
				
				else if(RectArray[1].IsInside(x, y))
				{
					myFunctionModel.Help("CodeToSAMConvt",this);
				}
				
				else if(RectArray[2].IsInside(x, y))
				{
					ReturnFn();
				}
				
				else if(RectArray[16].IsInside(x, y))
				{
					InsertTool();
				}
				
				else if(RectArray[17].IsInside(x,y))
				{
					SelectCMTlFn();
				}
				
				else if(RectArray[18].IsInside(x,y))
				{
					UndoFn();
				}
				
				else if(RectArray[19].IsInside(x,y))
				{
					SelectTlFn();
				}
				
				else if(myRectArray[0].IsInside(x,y))
				{
					MasterCodeFn.FindTUp(richTextBox1, MsgLab, controllerType);
				}
				
				else if(myRectArray[1].IsInside(x,y))
				{
					MasterCodeFn.FindTDown(richTextBox1, MsgLab, controllerType);
				}
				
			}catch(Exception ee){
				MsgLab.Text=ee.Message;
			}
		}
		
		/// <summary>
		/// Clears the tool selection and its display, leaving ToolNo at zero so InsertTool refuses
		/// until a new tool is picked.
		/// </summary>
		private void CleanFormVar()
		{
			ToolNo = 0;
			TNamelabel.Text = "";
			ToolTypePic.BackgroundImage = null;
			TNoteLabel.Text ="";
			TWNumlabel.Text ="";
		}
		
		void CodeToSAMConvt_MouseMove(object sender, MouseEventArgs e)

		{
			try
			{			
				int i=e.X,j=e.Y;
				// The undo button shows a hand cursor only while undo history exists.
				if(RectArray[18].IsInside(i,j))
				{
					if(UndoToolList.Count > 0){
						myFunctionModel.SetHandCursor(this);
					}else{
						myFunctionModel.SetArrowCursor(this);
					}
				}else if(IsActiveRect(i,j))
				{
					myFunctionModel.SetHandCursor(this);
				}else{
					myFunctionModel.SetArrowCursor(this);
				}
			}
			catch(Exception ex){
				MsgLab.Text = ex.Message;
			}
		}

		/// <summary>
		/// Runs when focus returns after a selection dialog; ToolNo is 1-based, so tool 12 reads
		/// element 11 of tool or comTool, and common tools are labelled "C12".
		/// </summary>
		void CodeToSAMConvt_Activated(object sender, EventArgs e)
		{
			try
			{
				if(ToolNo > 0)
				{
					if(SelTWType == TW)
					{
						Tool MyTool = TWformObject.Instance.tool[ToolNo - 1];
						TNamelabel.Text = MyTool.TlName;
						TNoteLabel.Text = MyTool.Description;
						myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(MyTool.Picture), MsgLab);
						TWNumlabel.Text = ToolNo.ToString();
					}
					else if(SelTWType == CMTW){
						CMTool MyTool = TWformObject.Instance.comTool[ToolNo - 1];
						TNamelabel.Text = MyTool.TlName;
						TNoteLabel.Text = MyTool.Description;
						myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(MyTool.Picture), MsgLab);
						TWNumlabel.Text = "C" + ToolNo.ToString();
					}
				}
				else
				{
					ToolTypePic.Image = null;
					TWNumlabel.Text = "";
					TNoteLabel.Text = "";
				}
			}catch(Exception ex){
				MsgLab.Text = ex.Message;
			}


		}
		#endregion
		
		#region Convert Code to Sam <Searcher - Sort - Replace>

		/// <summary>
		/// The content is upper-cased once here, so later searches for "T", "T0" and "T00" need no
		/// case handling.
		/// </summary>
		private void ScanFile()
		{
			CurrentJobToolList.Clear();
			
			CurrentJobFileContent = myFunctionModel.GetFileContent(FileFullPath);
			CurrentJobFileContent = CurrentJobFileContent.ToUpper();
			
			ScanCurrentJobFileTools();
			
		}

		
		/// <summary>
		/// Each pass finds the next T-number, rebuilds the whole line holding it, then advances
		/// past that line's newline, so only the first T-number on each line is examined. Example:
		/// "N10 T05 M6\nN20 T7\n" adds 5, then 7; a token that is gone after comment stripping is
		/// not added, and tool 0 and repeats are skipped.
		/// </summary>
		private void ScanCurrentJobFileTools()
		{
			string tmpContent = CurrentJobFileContent.ToUpper();
			
			String pattern = @"T[0-9]+";
			Regex reg = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(tmpContent);
            
            while (m.Success)
            {
                string mStr = m.Value;
                // The regex match is the leftmost T-number, so IndexOf finds the same position.
                int index = tmpContent.IndexOf(mStr);
                
                // The head is the text before the match and the tail the text from it; both are
                // cut back to the enclosing line below.
                string headHalfLineStr = tmpContent.Substring(0, index);
                string tailHalfLineStr = tmpContent.Substring(index);
                
                
                tmpContent = tmpContent.Substring(index + mStr.Length);
                
                int m2Enter;
                if(tmpContent.Contains("\n")){
                	m2Enter = tmpContent.IndexOf("\n");
                	tmpContent = tmpContent.Substring(m2Enter + 1);
                }
                
                int EnterFromHead=0;
                if(headHalfLineStr.Contains("\n")){
                	EnterFromHead = headHalfLineStr.LastIndexOf("\n");
                	headHalfLineStr = headHalfLineStr.Substring(EnterFromHead+1);
                }
                
                int EnterFromTail=0;
                if(tailHalfLineStr.Contains("\n")){
                	EnterFromTail = tailHalfLineStr.IndexOf("\n");
                	tailHalfLineStr = tailHalfLineStr.Substring(0,EnterFromTail+1);
                }
                
                string mLine = headHalfLineStr + tailHalfLineStr;
                igs.RemoveCmtContentForLine(ref mLine);
				if(mLine.Contains(mStr))
				{
					// Leading zeros drop out of the number, so "T05" and "T5" both count as tool
					// 5.
					int toolNo = myConvertor.ToInt32(mStr.Substring(1));
					if(toolNo > 0 && !CurrentJobToolList.Contains(toolNo))
					{
						CurrentJobToolList.Add(toolNo);
					}
				}

                m = reg.Match(tmpContent);
            }
            
		}
		
		/// <summary>
		/// True only when FindTnInOneLine reports tn among the tool numbers of the line; a line
		/// without any "T" is false at once.
		/// </summary>
		private bool CheckReplace(string lineCode, int tn)
		{
			List<int> tnList;
			if(lineCode.ToUpper().Contains("T")){
				myFunctionModel.FindTnInOneLine(out tnList, lineCode, "T",this.controllerType);
				if(tnList.Count > 0){
					foreach(int tmpTn in tnList){
						if(tmpTn.Equals(tn)){
							return true;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// The selection is left on the coloured span and the box scrolls to it.
		/// </summary>
		private void SetColor(RichTextBox rtb, int start, int offsetlen, int len)
		{
			rtb.SelectionStart = start + offsetlen;
			rtb.SelectionLength = len;
			rtb.SelectionColor = Color.SandyBrown;
			rtb.ScrollToCaret();
		}
		
		/// <summary>
		/// Colours the tool word only when the first T-number of the line equals tn. Padded
		/// spellings are tried first, so tn 5 on "T05 M6" colours the three characters "T05".
		/// FirstPnPos records where the first "T" of the line sits in the box.
		/// </summary>
		private void HLightFn(RichTextBox rtb, ref bool SetFirstPnF, ref int FirstPnPos, bool FirstPocketNoF, string line, int tn, int pos)
		{
			int hLightTn = myFunctionModel.GetNumber(line, "T");
			
			string TnoStr = "T" + tn;
			string Tno0Str = "T0" + tn;
			string Tno00Str = "T00" + tn;

			if(hLightTn == tn){
				if(!SetFirstPnF){
					if(FirstPocketNoF){
						SetFirstPnF = true;
						FirstPnPos = pos + line.IndexOf("T");
					}
				}
				if(line.Contains(Tno00Str)){
					int offsetlen = line.IndexOf(Tno00Str);
					SetColor(rtb, pos, offsetlen, Tno00Str.Length);
				}else if(line.Contains(Tno0Str)){
					int offsetlen = line.IndexOf(Tno0Str);
					SetColor(rtb, pos, offsetlen, Tno0Str.Length);
				}else if(line.Contains(TnoStr)){
					int offsetlen = line.IndexOf(TnoStr);
					SetColor(rtb, pos, offsetlen, TnoStr.Length);
				}else{
					//never go to this
				}			
			}
		}
		
		/// <summary>
		/// After colouring, the caret goes to the recorded tool position for the first occurrence,
		/// or to the start of the box otherwise.
		/// </summary>
		private bool HightLightTlNo(int i, RichTextBox rtb, int tn, bool FirstPocketNoF)
		{
			string lineString = rtb.Lines[i];
			int FirstPnPos = 0;
			
			bool CheckTrue = CheckReplace(lineString, tn);
			if(CheckTrue){
				int pos = GetLineStartPos(i);
				
				bool SetFirstPnF = false;
				
				igs.RemoveCmtContentForLine(ref lineString);
				if(lineString.Contains("T"))
				{
					HLightFn(rtb, ref SetFirstPnF, ref FirstPnPos, FirstPocketNoF, lineString, tn, pos);
				}
				
				if(!FirstPocketNoF){
					rtb.SelectionStart = 0;
				}else if (FirstPocketNoF){
					rtb.SelectionStart = FirstPnPos;
				}
				rtb.SelectionLength = 0;	
			}
			return CheckTrue;
		}

		/// <summary>
		/// Lines are visited last to first and only index 0 is flagged first, so the final call
		/// leaves the caret and scroll on the earliest occurrence of the tool.
		/// </summary>
		private void FindNextTNo(int toolNo)
		{
			string tlNoStr = "T" + toolNo;
			string tlNoStrLead0 = "T0" + toolNo;
			string tlNoStrLead00 = "T00" + toolNo;
			int subIndex = AllTnCount - CurrentJobToolList.Count ;
			
			for(int p = TLines[subIndex].Count - 1; p >= 0; p--)
			{
				bool FirstPnF;
				if(p == 0){
					FirstPnF = true;
				}else{
					FirstPnF = false;
				}
				
				int index = TLines[subIndex][p];
				if(richTextBox1.Lines[index].Contains(tlNoStrLead00) 
				   || richTextBox1.Lines[index].Contains(tlNoStrLead0)
				   || richTextBox1.Lines[index].Contains(tlNoStr)){
					HightLightTlNo(index, richTextBox1, toolNo, FirstPnF);
				}
			}
		}
		
		private int GetLineStartPos(int i)
		{
			return richTextBox1.GetFirstCharIndexFromLine(i);
		}
		
		/// <summary>
		/// Text inside &lt;!-...--&gt; markers from earlier replacements is copied unchanged and
		/// only the text between them is rewritten; the pattern is greedy, so everything from the
		/// first marker to the last on a line is kept.
		/// </summary>
		private void ReplaceTnLineSAMSymbol(ref string Codes, int oldTn, string newTn)
		{
			StringBuilder stb = new StringBuilder();
			
			string sourceStr = Codes;
			String RemarkPattern = @"(<!-).*(-->)";
			Regex reg = new Regex(RemarkPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = reg.Match(sourceStr);
            
            while (m.Success)
            {
                string mStr = m.Value;
                int index = sourceStr.IndexOf(mStr);
                
                string headStr = sourceStr.Substring(0, index);
                sourceStr = sourceStr.Substring(index + mStr.Length);

                ReplaceTnString(ref headStr, oldTn, newTn);
                stb.Append(headStr);
				stb.Append(mStr);
				
				m = reg.Match(sourceStr);
            }
            
			
			ReplaceTnString(ref sourceStr, oldTn, newTn);
			stb.Append(sourceStr);
			
			Codes = stb.ToString();
		}

		/// <summary>
		/// Only the first matching spelling is replaced. Example: tn 5, newTn "TW12", line "T05 M6"
		/// gives "TW12&lt;!-5--&gt;  M6".
		/// </summary>
		private void ReplaceTnString(ref string line, int tn, string newTn){
			
			if(line.Contains("T"))
			{
				int foundTn = myFunctionModel.GetNumber(line, "T");
				
				if(foundTn == tn)
				{
					string TnoStr = "T" + foundTn;
					string Tno0Str = "T0" + foundTn;
					string Tno00Str = "T00" + foundTn;
					string newTnoStr = newTn + "<!-" + foundTn + "--> ";
					
					if(line.Contains(Tno00Str)){
						line = ReplaceFirst(line, Tno00Str, newTnoStr);
					}
					else if(line.Contains(Tno0Str)){
						line = ReplaceFirst(line, Tno0Str, newTnoStr);
					}
					else if(line.Contains(TnoStr)){
						line = ReplaceFirst(line, TnoStr, newTnoStr);
					}
					else{
						//never go to this
					}
				}
			}
		}
		
		/// <summary>
		/// Returns text unchanged when oldStr is absent.
		/// </summary>
		private static string ReplaceFirst(string text, string oldStr, string newStr)
		{
			int at = text.IndexOf(oldStr);
			return at < 0 ? text : text.Remove(at, oldStr.Length).Insert(at, newStr);
		}
		
		/// <summary>
		/// Rewrites one line with its comments kept and puts it back in place, appending "\r\n" so
		/// the line count before the next line does not change.
		/// </summary>
		private void ReplaceTlNoFn(int i, RichTextBox rtb, int tn, string newTn)
		{
			StringBuilder stb = new StringBuilder();
			string mLine = rtb.Lines[i];
			mLine = mLine.Trim();
			
			bool Check = CheckReplace(mLine, tn);
			if(Check){
				
				if(controllerType.Equals("Fadal 88")){
					//for fadal 88,comment could appear at mLine's start pos.
					int StartPos = -1;
					// For Fadal 88, a line starting with "(" or "*" has StartPos 0 and is copied
					// unchanged; with no comment mark the whole line is rewritten.
					if(mLine.Contains("(")){
						StartPos = mLine.IndexOf("(");
					}else if(mLine.Contains("*")){
						StartPos = mLine.IndexOf("*");
					}
					if(StartPos > 0){
						//為了避免替換Comment,因此分開替換
						string headStr = mLine.Substring(0, StartPos);
						mLine = mLine.Substring(StartPos);
						ReplaceTnLineSAMSymbol(ref headStr, tn, newTn);
						stb.Append(headStr);
					}else if(StartPos < 0){
						ReplaceTnLineSAMSymbol(ref mLine, tn, newTn);
					}
				}else{
					//"To avoid changing values in the comments(inside an open and end parens)"
					String RemarkPattern = @"([(]).*?([)])";
					Regex reg = new Regex(RemarkPattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
		            Match m = reg.Match(mLine);
		            
		            while (m.Success)
		            {
		                string mStr = m.Value;
		                int index = mLine.IndexOf(mStr);
		                
		                string headStr = mLine.Substring(0, index);
		                mLine = mLine.Substring(index + mStr.Length);

		                ReplaceTnLineSAMSymbol(ref headStr, tn, newTn);
		                stb.Append(headStr);
						stb.Append(mStr);
						
						m = reg.Match(mLine);
		            }
					
		            //將剩餘的取代
					ReplaceTnLineSAMSymbol(ref mLine, tn, newTn);
				}
				
				stb.Append(mLine);
				
			}
			mLine = stb.ToString();
			mLine = mLine.Trim();
			
			
			int lineStartPos = GetLineStartPos(i);
			string head = rtb.Text.Substring(0, lineStartPos);
			string tail = "";
			// GetFirstCharIndexFromLine gives -1 past the last line, which leaves tail empty.
			lineStartPos = GetLineStartPos(i+1);
			if(lineStartPos > 0){
				tail = rtb.Text.Substring(lineStartPos, rtb.Text.Length - lineStartPos);
			}
	
			rtb.ReadOnly = false;
			rtb.Text = head + mLine + "\r\n" + tail;
			rtb.ReadOnly = true;
		}
		
		/// <summary>
		/// The prefix comes from the wall chosen last, e.g. tool 12 from the common wall gives
		/// "TC12"; lines are taken from the TLines slot of the current front tool.
		/// </summary>
		private void ReplaceTlNo(int OldTNo, int newTNo)
		{
			string tlNoStr = "T" + OldTNo;
			string tlNoStrLead0 = "T0" + OldTNo;
			string tlNoStrLead00 = "T00" + OldTNo;
			
			string NewTNoStr = "";
			if(SelTWType == TW){
				NewTNoStr = "TW" + newTNo;
			}
			else if(SelTWType == CMTW){
				NewTNoStr = "TC" + newTNo;
			}
			
			int subIndex = AllTnCount - CurrentJobToolList.Count ;
			
			for(int p = 0; p < TLines[subIndex].Count; p++)
			{

				int index = TLines[subIndex][p];
				
				if(richTextBox1.Lines[index].Contains(tlNoStrLead00)
				   || richTextBox1.Lines[index].Contains(tlNoStrLead0)
				   || richTextBox1.Lines[index].Contains(tlNoStr)){
					ReplaceTlNoFn(index, richTextBox1, OldTNo, NewTNoStr );
				}
			}
			
		}
		
		private void SetMsgText(string text)
		{
			MsgLab.Text = text;
		}
		
		/// <summary>
		/// Calls made off the UI thread, such as from the worker's DoWork, are marshalled through
		/// Invoke before the label is set.
		/// </summary>
		private void ShowMsg(string text){
			if(MsgLab.InvokeRequired)
			{
				MsgDelegate del = new MsgDelegate(SetMsgText);
				this.Invoke(del, new object[] { text });
			}
			else
			{
				SetMsgText(text);
			}
		}

		/// <summary>
		/// Sets the worker thread's culture and UI culture to en-US when they differ; a failure
		/// sets ErrFlag and reports through ShowMsg.
		/// </summary>
		void BackgroundWorker1DoWork(object sender, DoWorkEventArgs e)
		{
			try{
				if(System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
				{
					Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
					Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
				}
			}catch(Exception ex){
				ErrFlag = true;
				ShowMsg(ex.Message);
			}
		}
		
		/// <summary>
		/// Allocates one line list per tool so SearchTlLines can fill slot i for
		/// CurrentJobToolList[i].
		/// </summary>
		private void CreateTlLines(int count)
		{
			if(count > 0)
			{
				TLines = new List<int>[count];
				for(int i = 0; i < count; i++){
					TLines[i] = new List<int>();
				}
			}
		}
		
		/// <summary>
		/// A cheap Contains check on each trimmed line comes before the fuller CheckReplace test;
		/// line indexes match those of richTextBox1.Lines.
		/// </summary>
		private void SearchTlLinesFn(int index, int Tn)
		{
			string tlNoStr = "T" + Tn;
			string tlNoStrLead0 = "T0" + Tn;
			string tlNoStrLead00 = "T00" + Tn;
			
			for(int mytl = 0; mytl < richTextBox1.Lines.Length; mytl++)
			{
				string line = richTextBox1.Lines[mytl].Trim();
				
				if(line.Contains(tlNoStrLead00) || line.Contains(tlNoStrLead0) || line.Contains(tlNoStr))
				{
					if(CheckReplace(line, Tn)){
						TLines[index].Add(mytl);
					}
				}
			}
		}
		
		/// <summary>
		/// The progress bar moves once per tool, e.g. the second of four tools gives 2 of 4.
		/// </summary>
		private void SearchTlLines()
		{
			for(int i = 0; i < CurrentJobToolList.Count; i++)
			{
				SearchTlLinesFn(i, CurrentJobToolList[i]);
				myFunctionModel.ProgressBarValue(progressBar1, i+1, CurrentJobToolList.Count);
			}
		}
		
		/// <summary>
		/// Does the same work as the load handler once the worker finishes, then hides the progress
		/// bar.
		/// </summary>
		void BackgroundWorker1RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try{
				if(MsgForScanFile != string.Empty){
					ShowMsg(MsgForScanFile);
				}else{
					richTextBox1.Text = CurrentJobFileContent;
					AllTnCount = CurrentJobToolList.Count;
					PocketAmountTxt();
					CreateTlLines(AllTnCount);
					SearchTlLines();
					
					if(CurrentJobToolList.Count > 0){
						FindNextTNo(CurrentJobToolList[0]);
					}
					
					if(ErrFlag){
						richTextBox1.SelectionStart = richTextBox1.GetFirstCharIndexFromLine(ErrLine);
						richTextBox1.SelectionLength = richTextBox1.Lines[ErrLine].Length;
					}
				}
				progressBar1.Visible=false;
			}catch(Exception ex){
				ShowMsg(ex.Message);
			}
		}
		
		void BackgroundWorker1ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			try{
				progressBar1.Value=e.ProgressPercentage;
			}catch(Exception ex){
				ShowMsg(ex.Message);
			}
		}
		#endregion
		
		#region Other

		/// <summary>
		/// These are the areas that show a hand cursor and that a double-click ignores.
		/// </summary>
		private bool IsActiveRect(int cursorX, int cursorY){
			if(RectArray[0].IsInside(cursorX,cursorY)
			   || RectArray[1].IsInside(cursorX,cursorY)
			   || RectArray[2].IsInside(cursorX,cursorY)
			   || RectArray[16].IsInside(cursorX,cursorY)
			   || RectArray[17].IsInside(cursorX,cursorY)
			   || RectArray[18].IsInside(cursorX,cursorY)
			   || RectArray[19].IsInside(cursorX,cursorY)
			   || myRectArray[0].IsInside(cursorX,cursorY)
			   || myRectArray[1].IsInside(cursorX,cursorY)
			  )
			{
				
				return true;//我自己打造的:有滑鼠圖形存在的區域
			}
			return false;
		}

		/// <summary>
		/// A double-click outside every button area minimizes the form.
		/// </summary>
		void CodeToSAMConvt_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int x,y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
				
				if(IsActiveRect(x,y))
				{
					return;
				}
				WindowState = FormWindowState.Minimized;
			}catch(Exception ee){
				MsgLab.Text = ee.Message;
			}
		}
		
		/// <summary>
		/// The "not saved" picture is shown while the remaining count equals the starting count and
		/// hidden once any replacement lowers it; SaveReturnFn refuses while it is visible.
		/// </summary>
		void TCountlabelTextChanged(object sender, EventArgs e)
		{
			try{
				if(myConvertor.ToInt32(TCountlabel.Text) != AllTnCount){
					NSavepic.Visible = false;
				}
				else{
					NSavepic.Visible = true;
				}
			}catch(Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		
		#endregion
		
		#region COMPONENT
		
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// The text box is read-only, so its text changes only through tool replacement and undo;
		/// the worker reports progress, and the load, click, double-click, activate and mouse-move
		/// handlers are wired here.
		/// </summary>
		void InitializeComponent()
		{
			this.TWNumlabel = new System.Windows.Forms.Label();
			this.TCountlabel = new System.Windows.Forms.Label();
			this.TNamelabel = new System.Windows.Forms.Label();
			this.TNoteLabel = new System.Windows.Forms.Label();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.ToolTypePic = new System.Windows.Forms.PictureBox();
			this.FileNameLab = new System.Windows.Forms.Label();
			this.NSavepic = new System.Windows.Forms.PictureBox();
			this.FolderNameLab = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
			this.SuspendLayout();
			// 
			// TWNumlabel
			// 
			this.TWNumlabel.BackColor = System.Drawing.Color.Transparent;
			this.TWNumlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWNumlabel.Location = new System.Drawing.Point(230, 345);
			this.TWNumlabel.Name = "TWNumlabel";
			this.TWNumlabel.Size = new System.Drawing.Size(96, 32);
			this.TWNumlabel.TabIndex = 27;
			this.TWNumlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TCountlabel
			// 
			this.TCountlabel.BackColor = System.Drawing.Color.Transparent;
			this.TCountlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TCountlabel.Location = new System.Drawing.Point(253, 28);
			this.TCountlabel.Name = "TCountlabel";
			this.TCountlabel.Size = new System.Drawing.Size(50, 38);
			this.TCountlabel.TabIndex = 28;
			this.TCountlabel.Text = "0";
			this.TCountlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TCountlabel.TextChanged += new System.EventHandler(this.TCountlabelTextChanged);
			// 
			// TNamelabel
			// 
			this.TNamelabel.BackColor = System.Drawing.Color.Transparent;
			this.TNamelabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TNamelabel.Location = new System.Drawing.Point(417, 27);
			this.TNamelabel.Name = "TNamelabel";
			this.TNamelabel.Size = new System.Drawing.Size(304, 38);
			this.TNamelabel.TabIndex = 29;
			this.TNamelabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TNoteLabel
			// 
			this.TNoteLabel.BackColor = System.Drawing.Color.Transparent;
			this.TNoteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TNoteLabel.Location = new System.Drawing.Point(438, 129);
			this.TNoteLabel.Name = "TNoteLabel";
			this.TNoteLabel.Size = new System.Drawing.Size(262, 131);
			this.TNoteLabel.TabIndex = 30;
			this.TNoteLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
			this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(36, 405);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(478, 336);
			this.richTextBox1.TabIndex = 54;
			this.richTextBox1.Text = "\n\n";
			this.richTextBox1.WordWrap = false;
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker1DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorker1RunWorkerCompleted);
			this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BackgroundWorker1ProgressChanged);
			// 
			// progressBar1
			// 
			this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
			this.progressBar1.ForeColor = System.Drawing.Color.LawnGreen;
			this.progressBar1.Location = new System.Drawing.Point(442, 748);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(140, 16);
			this.progressBar1.TabIndex = 56;
			this.progressBar1.Visible = false;
			// 
			// ToolTypePic
			// 
			this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
			this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ToolTypePic.Location = new System.Drawing.Point(166, 121);
			this.ToolTypePic.Name = "ToolTypePic";
			this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePic.TabIndex = 57;
			this.ToolTypePic.TabStop = false;
			// 
			// FileNameLab
			// 
			this.FileNameLab.BackColor = System.Drawing.Color.White;
			this.FileNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FileNameLab.Location = new System.Drawing.Point(362, 332);
			this.FileNameLab.Name = "FileNameLab";
			this.FileNameLab.Size = new System.Drawing.Size(152, 34);
			this.FileNameLab.TabIndex = 191;
			this.FileNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// NSavepic
			// 
			this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.NSavepic.Location = new System.Drawing.Point(821, 25);
			this.NSavepic.Name = "NSavepic";
			this.NSavepic.Size = new System.Drawing.Size(81, 72);
			this.NSavepic.TabIndex = 192;
			this.NSavepic.TabStop = false;
			// 
			// FolderNameLab
			// 
			this.FolderNameLab.BackColor = System.Drawing.Color.White;
			this.FolderNameLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FolderNameLab.Location = new System.Drawing.Point(40, 332);
			this.FolderNameLab.Name = "FolderNameLab";
			this.FolderNameLab.Size = new System.Drawing.Size(152, 34);
			this.FolderNameLab.TabIndex = 193;
			this.FolderNameLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CodeToSAMConvt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.FolderNameLab);
			this.Controls.Add(this.NSavepic);
			this.Controls.Add(this.FileNameLab);
			this.Controls.Add(this.ToolTypePic);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.TNoteLabel);
			this.Controls.Add(this.TNamelabel);
			this.Controls.Add(this.TCountlabel);
			this.Controls.Add(this.TWNumlabel);
			this.Name = "CodeToSAMConvt";
			this.Text = "CodeToSAMConvt";
			this.Load += new System.EventHandler(this.CodeToSAMConvt_Load);
			this.DoubleClick += new System.EventHandler(this.CodeToSAMConvt_DoubleClick);
			this.Activated += new System.EventHandler(this.CodeToSAMConvt_Activated);
			this.Click += new System.EventHandler(this.CodeToSAMConvt_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CodeToSAMConvt_MouseMove);
			this.Controls.SetChildIndex(this.TWNumlabel, 0);
			this.Controls.SetChildIndex(this.TCountlabel, 0);
			this.Controls.SetChildIndex(this.TNamelabel, 0);
			this.Controls.SetChildIndex(this.TNoteLabel, 0);
			this.Controls.SetChildIndex(this.richTextBox1, 0);
			this.Controls.SetChildIndex(this.progressBar1, 0);
			this.Controls.SetChildIndex(this.ToolTypePic, 0);
			this.Controls.SetChildIndex(this.FileNameLab, 0);
			this.Controls.SetChildIndex(this.NSavepic, 0);
			this.Controls.SetChildIndex(this.FolderNameLab, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
	}
}
