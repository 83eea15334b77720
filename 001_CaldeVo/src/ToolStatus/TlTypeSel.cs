/*
 * A WinForms screen lets the user pick a tool type by clicking regions of a full-screen background
 * image. It opens the picture dialog PicL1Frm for that type, and then, from the dialog's outcome
 * and shared static flags, names the next form in TWformObject.Run and closes itself. Callers pass
 * the tool number, index and calling form through static fields. ShowTlNumber derives the
 * common-tool and bin-tool flags from those fields, and myStaticVar.SelTlTypeAct selects the mode.
 * In the "ChangeTlPic" and "AssignHdImg" modes, Load goes straight into the picture dialog without
 * waiting for a click.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Media;

namespace CaldeVo.ToolStatus
{
	public class TlTypeSel : my16BttnForm
	{
        /// <summary>
        /// Static so the value outlives each instance: the parameterless constructor reuses
        /// whatever the last caller stored. It is shown in ToolWallNum and passed to PicL1Frm and
        /// to the BinTool constructor.
        /// </summary>
        public static string TWCBTNo;
        /// <summary>
        /// 1-based tool index: every lookup reads tool[toolNo-1] or comTool[toolNo-1], so toolNo 3
        /// reads element 2 and 0 would be out of range.
        /// </summary>
        public static int toolNo;
        /// <summary>
        /// Type name of the calling form. ShowTlNumber compares it, ReturnFn receives it, the next
        /// form's CallClassType is set to it, and it becomes the Run target when a picture change
        /// is cancelled.
        /// </summary>
        public static string CallClassType = "";
        /// <summary>
        /// Reset in ShowTlNumber and at the start of every click; only the holder region sets it
        /// true, and only outside the "ChangeTlPic" and "TlShow" modes.
        /// </summary>
        public static bool CreateTlHolder = false;  //11.12.15 /*09-09-in greek tc done*/
        /// <summary>
        /// Derived in ShowTlNumber; InputEvent clears it when routing on it, and FormClosing clears
        /// it so a later instance does not inherit it.
        /// </summary>
        public static bool IsCommonTl = false;  //23.01.18
        public static bool IsBinTl = false; //23.01.18
        private MyRectangle[] myRectArray;
        /// <summary>
        /// Extra clickable region beyond the base form's RectArray. myInitial hands it by reference
        /// to myFunctionModel.Co_ordinateInitial before any hit test uses it.
        /// </summary>
        private MyRectangle BinTlRect = new MyRectangle(30,347,112,115);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ToolWallNum;
        private DoubleBufferPanel panel1;

        /// <summary>
        /// Uses the static TWCBTNo and toolNo left by the previous caller, because nothing is
        /// assigned here.
        /// </summary>
        public TlTypeSel(){
            InitializeComponent();
            ShowTlNumber();
        }

        public TlTypeSel(string TWCBTNo, int toolNo){
            InitializeComponent();
            TlTypeSel.TWCBTNo = TWCBTNo;
            TlTypeSel.toolNo = toolNo;         
            ShowTlNumber();
        }
        
        /// <summary>
        /// All three flags are reset first, so a stale value never carries over. The common-tool
        /// check wins: if the caller is CMTlDataFrm, CMTl40Frm or CMTlListViewFrm, IsBinTl stays
        /// false even when the action is "CreateBinTl".
        /// </summary>
        private void ShowTlNumber(){
            TlTypeSel.CreateTlHolder = false;  
            TlTypeSel.IsCommonTl = false;  
            TlTypeSel.IsBinTl = false; 
            this.ToolWallNum.Text = TlTypeSel.TWCBTNo;
            if ((TlTypeSel.CallClassType == typeof(CMTlDataFrm).Name) || (TlTypeSel.CallClassType == typeof(CMTl40Frm).Name) || (TlTypeSel.CallClassType == typeof(CMTlListViewFrm).Name)) //23.01.18
                TlTypeSel.IsCommonTl = true;
            else {
                if ((myStaticVar.SelTlTypeAct == "CreateBinTl") || (TlTypeSel.CallClassType == typeof(BinTlDataFrm).Name)) 
                    TlTypeSel.IsBinTl = true; 
            }
        }//ShowTlNumber

        private void myInitial(){
            myRectArray = new MyRectangle[1]{BinTlRect};
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }//myInitial

        /// <summary>
        /// The extended style bit is ORed into the base form's parameters, so the base flags are
        /// kept.
        /// </summary>
        protected override CreateParams CreateParams{
            get	{
                CreateParams myCp = base.CreateParams;
                myCp.ExStyle |= 0x02000000;
                return myCp;
			}
		}//CreateParams

        /// <summary>
        /// The picture name comes from GetPic("0") and resolves against the working directory. A
        /// missing file or a thrown error only writes to MsgLab; the form stays usable without a
        /// background.
        /// </summary>
        private void SetBkgImage(){
            string csPicIdctSelPic, csPicFile;
            try{
             csPicIdctSelPic = myFunctionModel.GetPic("0");
             csPicFile = @".\TW-Pictures\Tool Pictures\"+csPicIdctSelPic;
             if (File.Exists(csPicFile))
                 this.BackgroundImage = (Image)myGetImage.GetImage(csPicFile);
             else    
                 MsgLab.Text = "No background file!";
            }//try
            catch(Exception ex){
                MsgLab.Text = ex.Message;
            }
        }//SetBkgImage
       
        /// <summary>
        /// ID is the tool type, GpicLevel the picture level, and oriTlPicId the stored picture id,
        /// which is empty for a new tool. The form hides while PicL1Frm runs modally. Exit ends
        /// everything. A selection is routed in fixed order: bin tool, then common tool, then
        /// holder assembly, then plain tool data. A cancel either returns to the caller or reshows
        /// this form.
        /// </summary>
        private void InputEvent(string ID, int GpicLevel, string oriTlPicId){ 
            PicL1Frm PicL1FrmObj = new PicL1Frm(TlTypeSel.TWCBTNo,TlTypeSel.toolNo, ID, GpicLevel, oriTlPicId);
            this.Hide();
            PicL1FrmObj.ShowDialog(this);
            // The dialog is disposed before ExitFn runs, and the return stops the routing below.
            if(PicL1FrmObj.Exit){
                PicL1FrmObj.Dispose();
                ExitFn();
				return;
            }
            if(PicL1FrmObj.TlPicSelect){
            	// The picture page has created the tool, so the create action is done; left set, it
            	// would keep the bin-tool list in its picking mode (BinTlListViewFrm.ChkReturnTrue).
            	if(myStaticVar.SelTlTypeAct == "CreatMstTl" || myStaticVar.SelTlTypeAct == "CreatCMTl")
            		myStaticVar.SelTlTypeAct = "";
            	// This is tested before the common-tool case, so a bin tool selection never
            	// reaches CMTlDataFrm. IsBinTl is cleared once consumed.
            	if(myStaticVar.SelTlTypeAct == "CreateBinTl" || IsBinTl){
            		IsBinTl = false; //23.01.18
                    // In "ChangeTlPic" the target form keeps its own CallClassType, so it returns
                    // to wherever it was opened from.
                    if(myStaticVar.SelTlTypeAct != "ChangeTlPic")
            		    BinTlDataFrm.CallClassType=TlTypeSel.CallClassType;
                    TWformObject.Run = typeof(BinTlDataFrm).Name;
            		PicL1FrmObj.Dispose();
            		Close();
            		return;
            	}
            	if(IsCommonTl || myStaticVar.SelTlTypeAct == "CreatCMTlFrmBin"){ //23.01.18
            		IsCommonTl = false; //23.01.18
           			if(myStaticVar.SelTlTypeAct != "ChangeTlPic")  //18.07.23
            			CMTlDataFrm.CallClassType=TlTypeSel.CallClassType;
            		TWformObject.Run = typeof(CMTlDataFrm).Name;
            		PicL1FrmObj.Dispose();
            		Close();
            		return;
            	}	
                // This is reached only when neither bin nor common routing applied. A value of 1
                // sends the tool to the holder form TlHdFrm instead of TlData.
                if(TWformObject.Instance.tool[toolNo-1].TlHdAsmby == 1){
                    if(myStaticVar.SelTlTypeAct != "ChangeTlPic")  //18.07.23
                        TlHdFrm.CallClassType=TlTypeSel.CallClassType;
                    TWformObject.Run = typeof(TlHdFrm).Name;
                    PicL1FrmObj.Dispose();
                    Close();
                    return;
                }
            	else{
            		// In these two modes TlData.CallClassType is left unchanged, unlike the plain
            		// creation path below.
            		if(myStaticVar.SelTlTypeAct == "ChangeTlPic" || myStaticVar.SelTlTypeAct == "AssignHdImg"){
            			TWformObject.Run = typeof(TlData).Name;
            			PicL1FrmObj.Dispose();
        				Close();
        				return; 	
            		}
            		
            		TlData.CallClassType=TlTypeSel.CallClassType;
            		TWformObject.Run = typeof(TlData).Name;
            		PicL1FrmObj.Dispose();
            		Close();
            		return;
    			}
		    }//if(TlPicSelect)
		    else{
			    // A cancelled picture change goes back to the calling form rather than offering
			    // the type choice again.
			    if(myStaticVar.SelTlTypeAct == "ChangeTlPic" ||  myStaticVar.SelTlTypeAct == "AssignHdImg"){
				    TWformObject.Run = TlTypeSel.CallClassType;
            		PicL1FrmObj.Dispose();
        			Close();
        			return; 	
			    }
			    // In the other modes a cancel reshows this form so another type can be chosen.
			    this.Show();
		    }
        }//InputEvent
        
        private void TlTypeSel_Load(object sender, System.EventArgs e)
        {
            try{
                // This must run before any click or mouse move, because both read myRectArray[0].
                myInitial();
                // The inner try keeps a failed panel image from skipping the mode checks that
                // follow.
                try{
				    panel1.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TWNr.jpg"); //16.01.18
                }
                catch(Exception ex){
                    MsgLab.Text = ex.Message;
                }
				// In "TlShow" preview mode the panel carrying the tool number is hidden.
				if(myStaticVar.SelTlTypeAct == "TlShow") //20.01.18
					panel1.Visible = false;
				else
					panel1.Visible = true;	
			    // These jumps run inside Load, so the modal picture dialog appears before this
			    // form is first shown. A close or exit taken there ends the form before it is ever
			    // displayed.
			    if(myStaticVar.SelTlTypeAct == "ChangeTlPic") 
				    ChgTlPicGoNext();
                // "AssignHdImg" always opens type "16" at level 2 with the tool's current head
                // picture id.
                if(myStaticVar.SelTlTypeAct == "AssignHdImg") 
				    InputEvent("16",2,TWformObject.Instance.tool[toolNo-1].HdPicID);
            }//try
            catch(Exception ex){
                MsgLab.Text = ex.Message;
            }
			finally{
                // Runs even when a step above threw or a dialog already closed the form.
                SetBkgImage();
            }
        }//TlTypeSel_Load

        /// <summary>
        /// Reads the stored picture id from the database table that matches the kind of tool:
        /// CMTool, BinTool, TlHolder (keyed by TlHdID when TlHdAsmby is 1) or MstTlData. It then
        /// reopens the picture dialog for the type named before the first underscore.
        /// </summary>
        private void ChgTlPicGoNext(){
            string tlPicId;
            BinTool binTool;
            if(TlTypeSel.IsCommonTl){ //23.01.18
            	string PicID = TWformObject.Instance.comTool[toolNo-1].Picture;
            	tlPicId = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool","TlPicID","ToolID",TWformObject.Instance.comTool[toolNo-1].ToolID),myStaticVar.ConnStrTWMDB));
            }else if(TlTypeSel.IsBinTl){ //23.01.18
                binTool = new BinTool(TlTypeSel.TWCBTNo);
            	string PicID = binTool.Picture;
                tlPicId = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool","TlPicID","ToolID",binTool.ToolID),myStaticVar.ConnStrTWMDB));
            }else{
                string PicID = TWformObject.Instance.tool[toolNo-1].Picture;
                int ToolHldAsmby = TWformObject.Instance.tool[toolNo-1].TlHdAsmby;
                if(ToolHldAsmby == 1)
                    tlPicId = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder","TlPicID","TlHdID",TWformObject.Instance.tool[toolNo-1].ToolID),myStaticVar.ConnStrTWMDB));
                else
				    tlPicId = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MstTlData","TlPicID","ToolID",TWformObject.Instance.tool[toolNo-1].ToolID),myStaticVar.ConnStrTWMDB));
			}
			// With no underscore, IndexOf returns -1 and Substring throws
			// ArgumentOutOfRangeException. The caller's catch then writes the message to MsgLab.
			int intNextMove = tlPicId.IndexOf("_");
			string nextMove = tlPicId.Substring(0, intNextMove);
			// The prefix picks the type and level: an id such as "7_a" gives nextMove "7" and
			// calls InputEvent("7",1,"7_a"). Types 7, 9, 11 and 13 use level 1, the rest level 2,
			// and any unlisted prefix does nothing.
			switch(nextMove)
			{
				case "1":
					this.InputEvent("1",2,tlPicId);
					break;
				case "2":
					this.InputEvent("2",2,tlPicId);
                    break;
                case "3":
                    this.InputEvent("3",2,tlPicId);
                    break;
                case "4":
                    this.InputEvent("4",2,tlPicId);
                    break;
                case "5":
                    this.InputEvent("5",2,tlPicId);
                    break;
                case "6":
                   this.InputEvent("6",2,tlPicId);
                    break;
                case "7":
                    this.InputEvent("7",1,tlPicId);
                    break;
				case "9":
                    this.InputEvent("9",1,tlPicId);
                    break;
				case "11":
                    this.InputEvent("11",1,tlPicId);
                    break;
                case "13":
                    this.InputEvent("13",1,tlPicId);
                    break;
                case "15":
                    this.InputEvent("15",2,tlPicId);
                    break;
                case "16":
                    this.InputEvent("16",2,tlPicId);
                    break; 
				default:
					break;
			}
        }//ChgTlPicGoNext

        private void TlTypeSel_Click(object sender, System.EventArgs e){
            try{
                int X, Y;
                // The coordinates come from the helper, which also receives MsgLab.
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                TlTypeSel.CreateTlHolder = false;
                // The first region containing the point wins. Regions 4 to 14 map to types 1, 3,
                // 5, 7, 9, 11, 13, 15, 2, 4 and 6, each opened with an empty picture id.
                if(RectArray[1].IsInside(X,Y))
                    myFunctionModel.Help(this.GetType().Name,this);    
                else if(RectArray[2].IsInside(X,Y))
                    ExitFn();
                else if(RectArray[3].IsInside(X,Y))
                    ReturnFn(TlTypeSel.CallClassType);
                else if(RectArray[4].IsInside(X,Y))
                    this.InputEvent("1",2,"");
                else if(RectArray[5].IsInside(X,Y))
                    this.InputEvent("3",2,"");
                else if(RectArray[6].IsInside(X,Y))
                    this.InputEvent("5",2,"");
				else if(RectArray[7].IsInside(X,Y))
                    this.InputEvent("7",1,"");
				else if(RectArray[8].IsInside(X,Y))
                    this.InputEvent("9",1,"");
				else if(RectArray[9].IsInside(X,Y))
                    this.InputEvent("11",1,"");
                else if(RectArray[10].IsInside(X,Y))
                    this.InputEvent("13",1,"");
                else if(RectArray[11].IsInside(X,Y))
                    this.InputEvent("15",2,"");
                else if(RectArray[12].IsInside(X,Y))
                    this.InputEvent("2",2,"");
                else if(RectArray[13].IsInside(X,Y))
                    this.InputEvent("4",2,"");
                else if(RectArray[14].IsInside(X,Y))
                    this.InputEvent("6",2,"");
                else if(RectArray[18].IsInside(X,Y))
                    myFunctionModel.Help("NextVersion",this);

                else if(RectArray[19].IsInside(X,Y)){ //11.12.15 /*09-09-in greek tc done*/
                    // The holder path is refused for common and bin tools before any state
                    // changes.
                    if(TlTypeSel.IsCommonTl){ //23.01.18
                        MsgLab.Text = "\"Track Holder\" doesn't support Common tool";
                        return;
                    }
                    if(TlTypeSel.IsBinTl){ //23.01.18
                        MsgLab.Text = "\"Track Holder\" doesn't support Bin tool";
                        return;
                    }
                    // In "TlShow" neither the action nor CreateTlHolder changes, and
                    // CreateTlHolder stays false from the reset above. In "ChangeTlPic" the action
                    // is kept. Otherwise the action is cleared and CreateTlHolder is set true.
                    if(myStaticVar.SelTlTypeAct != "TlShow"){ //20.01.18
                        if(myStaticVar.SelTlTypeAct == "ChangeTlPic") //18.07.23
                            CreateTlHolder = false;
                        else{
                            myStaticVar.SelTlTypeAct="";  //18.07.23
                            CreateTlHolder = true;
                        }
                    }
                    // Alias is set before the holder picture dialog opens.
                    myStaticVar.Alias = "Master";
                    this.InputEvent("16",2,"");  
                }
                else if(myRectArray[0].IsInside(X , Y)){
                    #pragma warning disable 162,219
                    // Clicking the extra region in bin-creation mode only prompts for a type;
                    // nothing opens.
                    if(myStaticVar.SelTlTypeAct == "CreateBinTl"){
                        MsgLab.Text = "Please select a tool type to create a Bin Tool!";
                        return;
                    }//CreateBinTl
                    else if(myStaticVar.SelTlTypeAct == "CreatMstTl"){ // 05.01.16
                        // The bin tool list opens modally with this form named as its caller. The
                        // gallery opens only when myStaticVar.BinTlNumChosen ends up above zero,
                        // and it is given mode 4 and myStaticVar.TlNumChosen.
                        this.Hide();
                        
                        BinTlListViewFrm.CallClassType = this.GetType().Name; //23.04.28
                        BinTlListViewFrm BinTlListViewFrmObj = new BinTlListViewFrm();
                        BinTlListViewFrmObj.ShowDialog(this);
                        BinTlListViewFrmObj.Dispose();
                        this.Show();

                        if(myStaticVar.BinTlNumChosen>0){
                            PicL4Frm GalleryFrmObj = new PicL4Frm(4,myStaticVar.TlNumChosen);
                            this.Hide();
                            GalleryFrmObj.ShowDialog(this);
                            if(GalleryFrmObj.Exit){
                                GalleryFrmObj.Dispose();
                                ExitFn();
								return;
                            }
                            else if(GalleryFrmObj.SelectAct){
                                // A gallery selection sends the master tool to TlData.
                                TlData.CallClassType=TlTypeSel.CallClassType;
                                TWformObject.Run = typeof(TlData).Name;
                                Close();
                                GalleryFrmObj.Dispose();
                                return;
                            }
                            else{
                                this.Show();
                                GalleryFrmObj.Dispose();
                            }
                        }    
                    }//if create master tool
                    else  if(myStaticVar.SelTlTypeAct == "CreatCMTl"){ // 23.01.18

                        // Follows the same sequence as the master-tool branch, but the gallery
                        // gets mode 5 and myStaticVar.CMTlNumChosen, and a selection routes to
                        // CMTlDataFrm.
                        this.Hide();
                        BinTlListViewFrm.CallClassType = this.GetType().Name; //23.04.28
                        BinTlListViewFrm BinTlListViewFrmObj = new BinTlListViewFrm();
                        BinTlListViewFrmObj.ShowDialog(this);
                        BinTlListViewFrmObj.Dispose();
                        this.Show();

                        if(myStaticVar.BinTlNumChosen>0){
                            PicL4Frm GalleryFrmObj = new PicL4Frm(5,myStaticVar.CMTlNumChosen); //23.01.18
                            this.Hide();
                            GalleryFrmObj.ShowDialog(this);
                            if(GalleryFrmObj.Exit){
                                GalleryFrmObj.Dispose();
                                ExitFn();
                            }
                            else if(GalleryFrmObj.SelectAct){
                                GalleryFrmObj.Dispose();
                                CMTlDataFrm.CallClassType=TlTypeSel.CallClassType;
                                TWformObject.Run = typeof(CMTlDataFrm).Name;
                                Close();
                            }else{
                                this.Show();
                                GalleryFrmObj.Dispose();
                            }
                        }    
                    }//if create common tool
                    else if(myStaticVar.SelTlTypeAct == "TlShow"){
                        // In preview mode the extra region only shows a message.
                        MsgLab.Text = "It's blocked when previewing tool types!";
                    }
                    
                    #pragma warning restore 162
                }//myRectArray[0].IsInside(X , Y)
            }//try
            catch(Exception ex){
                MsgLab.Text = ex.Message;
            }
        }//TlTypeSel_Click
        
        /// <summary>
        /// A hand cursor marks the clickable regions. The check uses the event's coordinates
        /// directly rather than GetCursoXY.
        /// </summary>
        private void TlTypeSel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            try{
                int X = e.X;
                int Y = e.Y;
                if(IsActiveRect(X, Y)){    
                    myFunctionModel.SetHandCursor(this);
                }
                else{    
                    myFunctionModel.SetArrowCursor(this);
                }
            }//try
            catch(Exception ex){
                MsgLab.Text = ex.Message;
            }
        }//TlTypeSel_MouseMove

        /// <summary>
        /// Must list the same regions that TlTypeSel_Click handles (RectArray 1 to 14, 18, 19 and
        /// myRectArray[0]). A region added to one method and not the other would make the cursor
        /// and the double-click minimize disagree with what a click does.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY){
            if(RectArray[1].IsInside(cursorX,cursorY)||
                RectArray[2].IsInside(cursorX,cursorY)||
                RectArray[3].IsInside(cursorX,cursorY)||
                RectArray[4].IsInside(cursorX,cursorY)||
                RectArray[5].IsInside(cursorX,cursorY)||
                RectArray[6].IsInside(cursorX,cursorY)||
                RectArray[7].IsInside(cursorX,cursorY)||
                RectArray[8].IsInside(cursorX,cursorY)||
                RectArray[9].IsInside(cursorX,cursorY)||
                RectArray[10].IsInside(cursorX,cursorY)||
                RectArray[11].IsInside(cursorX,cursorY)||
                RectArray[12].IsInside(cursorX,cursorY)||
                RectArray[13].IsInside(cursorX,cursorY)||
                RectArray[14].IsInside(cursorX,cursorY)||
                RectArray[18].IsInside(cursorX,cursorY)||
                RectArray[19].IsInside(cursorX,cursorY)||
                myRectArray[0].IsInside(cursorX,cursorY))    
                return true;
            else
                return false;
        }//IsActiveRect

        /// <summary>
        /// A double-click on blank space minimizes the form. Inside an active region it is ignored
        /// here, since the click handler already acted on it.
        /// </summary>
        private void TlTypeSel_DoubleClick(object sender, System.EventArgs e)
        {
            try{
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if(!IsActiveRect(X, Y))
                   this.WindowState = FormWindowState.Minimized;
            }
            catch(Exception ex){
                    MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the shared flags so the next TlTypeSel starts clean, whichever path closed this
        /// one.
        /// </summary>
        private void TlTypeSel_FormClosing(object sender, FormClosingEventArgs e){
            TlTypeSel.IsCommonTl = false; //23.01.18
            TlTypeSel.IsBinTl = false; //23.01.18
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing){
                if(components != null){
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
            this.ToolWallNum = new System.Windows.Forms.Label();
            this.panel1 = new CaldeVo.DoubleBufferPanel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolWallNum
            // 
            this.ToolWallNum.BackColor = System.Drawing.Color.White;
            this.ToolWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ToolWallNum.Location = new System.Drawing.Point(26, 27);
            this.ToolWallNum.Name = "ToolWallNum";
            this.ToolWallNum.Size = new System.Drawing.Size(97, 31);
            this.ToolWallNum.TabIndex = 14;
            this.ToolWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.Controls.Add(this.ToolWallNum);
            this.panel1.Location = new System.Drawing.Point(22, 107);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 87);
            this.panel1.TabIndex = 24;
            // 
            // TlTypeSel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "TlTypeSel";
            this.Text = "ToolTypeSelection";
            this.Load += new System.EventHandler(this.TlTypeSel_Load);
            this.DoubleClick += new System.EventHandler(this.TlTypeSel_DoubleClick);
            this.Click += new System.EventHandler(this.TlTypeSel_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TlTypeSel_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlTypeSel_MouseMove);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }//TlTypeSel
} //CaldeVo.ToolStatus
