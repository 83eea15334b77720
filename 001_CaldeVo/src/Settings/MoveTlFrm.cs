/*
 * Moves a tool from one tool-wall position to an empty one, either on the machine's tool wall or,
 * when the static IsMoveCMTl is set, among the common tools. Clicks are hit-tested against the
 * inherited RectArray areas and this form's three rectangles: pick the source, pick the empty
 * target, then press the move area. The selection views are shown in between, and the chosen
 * number, name and picture come back through public static fields, which the load handler clears
 * first. A move rewrites the row's ID and number in the database, requires exactly one affected
 * row, then mirrors the change in the TWformObject.Instance arrays and writes an event log entry.
 * Tool moves also rename the old ID in the related tables, and common drill moves in two of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.Settings
{
    public partial class MoveTlFrm:my16BttnForm
    {        
        //此類別為顯示“刀牆位置選擇功能的畫面”
        private MyRectangle[] myRectArray;

        /// <summary>
        /// One-based wall positions of the source and target tools, with 0 meaning nothing chosen;
        /// each is used as index minus one into the tool arrays.
        /// </summary>
        public static int ToolNo1 = 0;
        public static int ToolNo2 = 0;

        /// <summary>
        /// Public and static, so their values outlive this form and can be set by other forms; an
        /// empty TlPic means no picture is loaded for the source.
        /// </summary>
        public static string TlName;
        public static string TlPic;

        /// <summary>
        /// True only when both number labels show text; the TextChanged handlers recompute it, and
        /// both move methods refuse to run while it is false.
        /// </summary>
        private bool SelTwoTlNoFlag = false;
        /// <summary>
        /// Decides in the click handler whether the common-tool methods or the tool-wall methods
        /// run; nothing in this class sets it.
        /// </summary>
        public static bool IsMoveCMTl = false;

        /// <summary>
        /// These three become myRectArray[0], [1] and [2], which the click handler maps to choosing
        /// the source, choosing the empty target and performing the move.
        /// </summary>
        private MyRectangle TWNo1Rect = new MyRectangle(0x68, 0x21a, 0x99, 0x9a);
        private MyRectangle TWNo2Rect = new MyRectangle(0x246, 0x21a, 0x99, 0x9a);//原始透過圖片獲得的座標值(582, 538, 153, 154);
        private MyRectangle MTRect = new MyRectangle(0x145, 0xa7, 0xc1, 0xc6);//原始透過圖片獲得的座標值(325, 167, 193, 198);

        public MoveTlFrm()
        {
            InitializeComponent();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds an extended window style bit to whatever the base form returns, before the
                // window handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        private void myInitial()
        {
            // The order here fixes the indexes that MoveTlFrm_Click and IsActiveRect test against.
            myRectArray = new MyRectangle[] {
                this.TWNo1Rect, 
                this.TWNo2Rect, 
                this.MTRect};
            // The array is passed by ref, so later hit tests use whatever array this call leaves
            // behind.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        private void SetBkgImage()
        {
            try
            {                
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\MOVT.jpg");
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// The selection fields are static and would otherwise carry the last move into a new
        /// opening of the form; clearing the labels also fires their TextChanged handlers, so
        /// SelTwoTlNoFlag drops to false.
        /// </summary>
        private void ClearFrmVar()
        {
            ToolNo1 = 0;
            ToolNo2 = 0;
            TlName = "";
            TlPic = "";
            ToolName.Text = "";
            TWNo1Label.Text = "";
            TWNo2Label.Text = "";
        }

        private void MoveTlFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                ClearFrmVar();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
            finally
            {
                // Runs in finally, so the background still loads when initialisation throws and
                // the error has already been put in MsgLab.
                SetBkgImage();
            }
        }

        private void GetToolPic(string picName, PictureBox pb)
        {
            // The picture name is first turned into a path; load errors go to MsgLab rather than
            // being thrown.
            myGetImage.GetTlBackgroundImage(pb, myFunctionModel.GetTlImgPath(picName), MsgLab);
        }

        private void ParseMidPn(string Status, out int MID, out int Pn)
        {
            
            MID = Pn = 0;

            int indexOfT = Status.IndexOf("T");
            string MIDStr = Status.Substring(1, indexOfT - 1);
            string PnStr = Status.Substring(indexOfT + 1, Status.Length - indexOfT - 1);

            MID = myConvertor.ToInt32(MIDStr);
            Pn = myConvertor.ToInt32(PnStr);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

		/// <summary>
		/// Builds a line such as "Move tool from position [5] to [12] for &lt;type&gt; Machine" and
		/// logs it keyed by the source number.
		/// </summary>
		private void MTlEventLog(int TlNo, int EmpTlNo, string tlHdAssmblyStr)
		{
			StringBuilder strB = new StringBuilder();
			strB.Append("Move "); strB.Append(tlHdAssmblyStr);
			strB.Append(" from position ["); strB.Append(TlNo);
			strB.Append("] to ["); strB.Append(EmpTlNo);
			strB.Append("] for "); strB.Append(myStaticVar.MachTlTypeChosen);
			strB.Append(" Machine"); 
			myFunctionModel.SaveEventLog(strB.ToString(), TlNo.ToString());
		}

        //###更新資料庫搬移刀牆位置        
        private void SaveMTlData(int TlNo, int EmpTlNo, string table,
            string TlNumCol, string TlIdCol, string tlHdAssmblyStr)
        {            
            // A zero or negative number means one of the two positions was never chosen, so
            // nothing is written.
            if ((TlNo <= 0) || (EmpTlNo <= 0)) return;            

            // Both lookups convert the one-based wall numbers to array indexes, so position 5 is
            // tool[4].
            Tool masterT = TWformObject.Instance.tool[TlNo - 1];
            Tool emptyT = TWformObject.Instance.tool[EmpTlNo - 1];

            //更新Move後的正刀ID
            string NewTlID = myStaticVar.MachTlTypeChosen + EmpTlNo.ToString();

            //更新正刀Move後之刀牆No以及更新ID                      
            StringBuilder strB = new StringBuilder();
            // Produces UPDATE [dbo].[table] SET [id] ='<type>12', [num] = '12' WHERE [id] = '<old
            // id>', moving the row from position 5 to 12 by renaming its key.
            strB.Append("UPDATE [dbo].["); strB.Append(table); strB.Append("] SET [");
            strB.Append(TlIdCol); //---刀牆ID
            strB.Append("] ='"); strB.Append(SqlText(NewTlID));
            strB.Append("', ["); strB.Append(TlNumCol);//---刀牆號碼
            strB.Append("] = '"); strB.Append(EmpTlNo);
            strB.Append("' WHERE ["); strB.Append(TlIdCol);
            strB.Append("] = '"); strB.Append(SqlText(masterT.ToolID));
            strB.Append("'");

            string cmdstring = strB.ToString();
            int retVal = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdstring);
            // Exactly one changed row counts as success; zero rows, or more than one, falls to the
            // exception below.
            if (retVal == 1)
            {                
                //若為備刀更新所有相關之群刀號碼
                if (masterT.Alias == "Master")
                {
                    // For a master tool, every row whose ToolGroup still holds the old group value
                    // is set to the new ID, so the whole group follows the master.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                        SQLFunctions.CmdUpdateOneVal(table, "ToolGroup", NewTlID,
                        "ToolGroup", masterT.ToolGroup));
                    //更新本正刀的群刀號碼
                    masterT.ToolGroup = NewTlID;
                    //---群刀號碼由本正刀號碼產生

                    //取得所有關聯備刀編號
                    List<int> retList = new List<int>();
                    // The lookup uses masterT.ToolGroup, which was just set to the new ID, so it
                    // depends on the group update above having run first.
                    retList = SQLFunctions.GetAllAliasTlOHdFromDB(
                        table, TlNumCol, masterT.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                    //設定所有關聯備刀編號之正刀編號
                    for (int cnt = 0; cnt < retList.Count; cnt++)
                    {
                        int AlisID = retList[cnt];
                        // Non-positive numbers returned by the lookup are skipped so they never
                        // index the array.
                        if (AlisID > 0)
                            TWformObject.Instance.tool[AlisID - 1].MasterTn = EmpTlNo;
                    }
                }

                //更新記憶體資料
                emptyT.CopyDataFromTool(masterT);
                // The copy brings over the source's number and ID, so both are overwritten with
                // the target's values.
                emptyT.ToolNum = EmpTlNo;
                emptyT.ToolID = NewTlID;
                // The source slot is reset from the empty template but keeps its own position
                // number, so it reads as an empty slot at position TlNo.
                masterT.CopyDataFromTool(TWformObject.Instance.EmptyTool);
                masterT.ToolNum = TlNo;

                //清除檔案參數
                TlPic = "";
                // Logging happens only after both the database and the memory copy have been
                // updated.
                MTlEventLog(TlNo, EmpTlNo, tlHdAssmblyStr);
            }
            else
            {
                // The click handler catches this and shows the message in MsgLab.
                throw new Exception("Failed to save data!");
            }
        }

        /// <summary>
        /// The static ToolNo1, TlName and TlPic are read right after the selection call; within
        /// this class they are only ever cleared, so their values come from outside this form.
        /// </summary>
        private void SelTlEvent()
        {
            //選刀            
            myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.SettMTlSelTn, false, MsgLab, this);

            ToolName.Text = TlName;
            // The label is only changed for a real selection, so a cancelled choice leaves the
            // previous number; setting it fires TWNo1Label_TextChanged.
            if (ToolNo1 > 0)
                TWNo1Label.Text = ToolNo1.ToString();

            if (TlPic != "")
                GetToolPic(TlPic, this.ToolTypePic1);

        }

        private void SelEmptyTl()
        {
            //選空刀
            myFunctionModel.GoToToolWallViewOrListView(ref myStaticVar.SettMTlSelEmpTn, false, MsgLab, this);

            if (ToolNo2 > 0)
            {
                TWNo2Label.Text = ToolNo2.ToString();
                // Clearing the picture for an empty slot is what lets MoveTl pass its "empty
                // target" check; an occupied slot keeps its picture and the move is refused.
                if (TWformObject.Instance.tool[ToolNo2 - 1].UseStatus == "Empty")
                    ToolTypePic2.BackgroundImage = null;
            }
        }

        private void MoveTlFn()
        { 
            if(ToolNo1<=0) return;

			// 1 moves a tool-holder row only; 0 moves the tool row and renames its ID in the
			// related tables; any other value writes nothing.
			int ToolHolderAssembly = TWformObject.Instance.tool[ToolNo1 - 1].TlHdAsmby;

			if (ToolHolderAssembly == 1)
			{
				//搬移刀柄
				SaveMTlData(ToolNo1, ToolNo2, "TlHolder", "TlNum", "TlHdID", "tool holder");
			}
			if (ToolHolderAssembly == 0)
			{
				//搬移刀把(刀柄組一齊搬移)
				SaveMTlData(ToolNo1, ToolNo2, "Tool", "ToolNum", "ToolID", "tool");

				// Read after SaveMTlData, so this is the target slot and its ToolID already holds
				// the new ID.
				Tool myTool = TWformObject.Instance.tool[ToolNo2 - 1];
				string NewTlID = myStaticVar.MachTlTypeChosen + ToolNo1.ToString();
				if (myTool.TlName == "Drill")
				{
					SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
						SQLFunctions.CmdUpdateOneVal("DrillAngle",
						"ID", myTool.ToolID, "ID", NewTlID));
				}

				//更新整理關聯Table的表值
				myFunctionModel.ChangeTlDXFfileName(NewTlID, myTool.ToolID);
				StringBuilder strB = new StringBuilder();
				// The arguments are table, column to set, new value, column to match, old value;
				// moving 5 to 12 sets rows keyed <type>5 to <type>12.
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("ChamfMillData", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("ConsumChgDate", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("ConsumEdges", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("DrillAngle", "ID", myTool.ToolID, "ID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("DrillChipBreak", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("DrillCleanFeed", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("DrillCleanFeed", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("FMDiaPercent", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("RapidFeed", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("RplaneVal", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("StepDrillAutoSpeed", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TapRepeat", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TapRvsTimeSpd", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TlClearance", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TlLife", "ToolID", myTool.ToolID, "ToolID", NewTlID));
				strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TlLifeSavedFlag", "ToolID", myTool.ToolID, "ToolID", NewTlID));

				// All the related-table updates are sent together as one command text.
				SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strB.ToString());

				//搬移更新標準時間
				if (myStaticVar.SAMActivated)
					myFunctionModel.SaveDelTimeFn(myStaticVar.MachTlTypeChosen, ToolNo1, false);
			}
        }

        private void MoveTl()
        {
            // Checks run in order: both numbers chosen, a source picture present, and no picture
            // on the target; the first failing check sets MsgLab and stops.
            if (!SelTwoTlNoFlag)
            {
                MsgLab.Text = "Please select tool wall number first!";
                return;
            }
            if (this.ToolTypePic1.BackgroundImage == null)
            {
                MsgLab.Text = "Please choose the tool number you want to move first!";
                return;
            }
            if (this.ToolTypePic2.BackgroundImage != null)
            {
                MsgLab.Text = "Please choose an empty tool first!";
                return;
            }
            // The pictures are swapped on screen before the database work in MoveTlFn begins.
            ToolTypePic2.BackgroundImage = ToolTypePic1.BackgroundImage;
            ToolTypePic1.BackgroundImage = null;

            MoveTlFn();
        }

        private void MoveTlFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Tested in order and the first hit wins: the inherited tutorial, exit and return
                // areas, then this form's source, target and move areas.
                if (RectArray[1].IsInside(cursorX, cursorY))
                    myFunctionModel.TutorialVideo();
                else if (RectArray[2].IsInside(cursorX, cursorY))
                    ExitFn();
                else if (RectArray[3].IsInside(cursorX, cursorY))
                    ReturnFn(typeof(TlSetting).Name);
                else if (myRectArray[0].IsInside(cursorX, cursorY))
                {
                    if (IsMoveCMTl)
                        SelCMTnEvent();
                    else
                        SelTlEvent();
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))
                {
                    if (IsMoveCMTl)
                        SelEmptyCMTl();
                    else
                        SelEmptyTl();
                }
                else if (myRectArray[2].IsInside(cursorX, cursorY))
                {
                    if (IsMoveCMTl)
                        MoveCMTl();
                    else
                        MoveTl();
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void MoveTlFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The event's own coordinates are used here, unlike the click handlers, which call
                // GetCursoXY.
                int cursorX = e.X; int cursorY = e.Y;
                //判斷Cursor是否從有效區域中結束
                if (IsActiveRect(cursorX, cursorY))
                    myFunctionModel.SetHandCursor(this);
                else
                    myFunctionModel.SetArrowCursor(this); 
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void SetSelMTlNoFlag()
        { 
            // Both labels must be non-empty; clearing either makes every move attempt stop with a
            // message.
            if(TWNo1Label.Text!="" && TWNo2Label.Text!="")
                SelTwoTlNoFlag = true;
            else
                SelTwoTlNoFlag = false;
        }

        private void TWNo1Label_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any label change also wipes the last message, including an error shown earlier.
                MsgLab.Text = string.Empty;
                SetSelMTlNoFlag();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void TWNo2Label_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;
                SetSelMTlNoFlag();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        private void SelCMTnEvent()
        {
            try
            {
                // This flag is raised only while the common-tool view is open; the finally block
                // lowers it again even when the view throws.
                myStaticVar.SettMvCMTlSelTn = true;                
                // The CMTlStyle setting chooses between the list view and the 40-slot view; both
                // are given this form's type name through CallClassType before they are created.
                if (myStaticVar.CMTlStyle.Equals("CMListView"))
                {
                    CMTlListViewFrm.CallClassType = GetType().Name;
                    CMTlListViewFrm myFrm = new CMTlListViewFrm();
                    // This form is hidden during the modal dialog and shown again once it closes,
                    // and the dialog is disposed after that.
                    Hide();
                    myFrm.ShowDialog(this);
                    Show();
                    myFrm.Dispose();
                }
                else 
                {
                    CMTl40Frm.CallClassType = GetType().Name;
                    CMTl40Frm myFrm = new CMTl40Frm();
                    Hide();
                    myFrm.ShowDialog(this);
                    Show();
                    myFrm.Dispose();
                }
             }
            catch
            {
                // Rethrowing leaves the exception unchanged for the click handler and lets the
                // finally block run first.
                throw;
            }
            finally
            {
                myStaticVar.SettMvCMTlSelTn = false;
            }

            // Reached only when the dialog closed normally; it fills the labels and picture the
            // same way as SelTlEvent.
            ToolName.Text = TlName;
            if (ToolNo1 > 0)
                TWNo1Label.Text = ToolNo1.ToString();

            if (TlPic != "")
                GetToolPic(TlPic, this.ToolTypePic1);
        }

        private void SelEmptyCMTl()
        {
            try
            {
                // Same modal flow as SelCMTnEvent, but with the flag for choosing an empty target.
                myStaticVar.SettMvCMTlSelEmpTn = true;
                //與CMToolFrm比較是去顯示一個Chosen Tool Image
                //不需要再refreshing interface，故以modal方式替之                
                if (myStaticVar.CMTlStyle.Equals("CMListView"))
                {
                    CMTlListViewFrm.CallClassType = GetType().Name;
                    CMTlListViewFrm myFrm = new CMTlListViewFrm();
                    Hide();
                    myFrm.ShowDialog(this);
                    Show();
                    myFrm.Dispose();
                }
                else 
                {
                    CMTl40Frm.CallClassType = GetType().Name;
                    CMTl40Frm myFrm = new CMTl40Frm();
                    Hide();
                    myFrm.ShowDialog(this);
                    Show();
                    myFrm.Dispose();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                myStaticVar.SettMvCMTlSelEmpTn = false;
            }

            if (ToolNo2 > 0)
            {
                TWNo2Label.Text = ToolNo2.ToString();
                // Checks comTool rather than tool, so the common-tool array decides whether the
                // target counts as empty.
                if (TWformObject.Instance.comTool[ToolNo2 - 1].UseStatus == "Empty")
                    ToolTypePic2.BackgroundImage = null;
            }
        }

        private void MoveCMTl()
        {
            // The same three guards as MoveTl, in the same order.
            if (!SelTwoTlNoFlag)
            {
                MsgLab.Text = "Please select tool wall numbers first!";
                return;
            }
            if (ToolTypePic1.BackgroundImage == null)
            {
                MsgLab.Text = "Please choose the tool number you want to move first!";
                return;
            }
            if (ToolTypePic2.BackgroundImage != null)
            {
                MsgLab.Text = "Please choose an empty tool first!";
                return;
            }

            ToolTypePic2.BackgroundImage = ToolTypePic1.BackgroundImage;
            ToolTypePic1.BackgroundImage = null;
            SaveMvCMTlData(ToolNo1, ToolNo2);

            CMTool myTool = TWformObject.Instance.comTool[ToolNo2 - 1];
            // The old common-tool ID is "C" plus the source number, for example "C5"; only drills
            // have related rows renamed.
            string NewTlID = "C" + ToolNo1.ToString();
            
            if (myTool.TlName == "Drill")
            {
                StringBuilder strB = new StringBuilder();
                strB.AppendLine(SQLFunctions.CmdUpdateOneVal("DrillAngle", "ID", myTool.ToolID, "ID", NewTlID));
                strB.AppendLine(SQLFunctions.CmdUpdateOneVal("TapRvsTimeSpd", "ToolID", myTool.ToolID, "ToolID", NewTlID));

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strB.ToString());
            }
            
            //搬移更新標準時間
            if (myStaticVar.SAMActivated)
                myFunctionModel.SaveDelTimeFn("CM40", ToolNo1, true);
        }

        private void SaveMvCMTlData(int TlNo, int EmpTlNo)
        {
            // Common-tool IDs are "C" plus the position, so moving to 7 gives "C7" whatever
            // machine type is chosen.
            string NewTlID = "C" + EmpTlNo;

            StringBuilder strB = new StringBuilder();
            strB.Append("UPDATE [dbo].["); strB.Append("CMTool"); strB.Append("] SET [");
            strB.Append("ToolID"); strB.Append("] ='"); strB.Append(NewTlID);
            strB.Append("',["); strB.Append("ToolNum"); strB.Append("] ='");
            strB.Append(EmpTlNo); strB.Append("' WHERE [");
            strB.Append("ToolID"); strB.Append("] ='"); strB.Append(SqlText(TWformObject.Instance.comTool[TlNo - 1].ToolID));
            strB.Append("'");
            int retVal = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strB.ToString());
            // Only exactly one updated row leads to the memory copy, the reset of the source slot
            // and the log entry.
            if (retVal == 1)
            {                
                TWformObject.Instance.comTool[EmpTlNo - 1].CopyDataFromCMTool(TWformObject.Instance.comTool[TlNo - 1]);
                TWformObject.Instance.comTool[EmpTlNo - 1].ToolNum = EmpTlNo;
                TWformObject.Instance.comTool[EmpTlNo - 1].ToolID = NewTlID;

                // The source slot takes its data from the empty common-tool template but keeps its
                // own position number.
                TWformObject.Instance.comTool[TlNo - 1].CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
                TWformObject.Instance.comTool[TlNo - 1].ToolNum = TlNo;

                TlPic = "";


                // The builder is emptied and reused for the log text once the SQL has been sent.
                strB.Remove(0, strB.Length);
                strB.Append("Move common tool from position ["); strB.Append(TlNo);
                strB.Append("] to ["); strB.Append(EmpTlNo); strB.Append("]");
                //eventLog
                myFunctionModel.SaveEventLog(strB.ToString(), TlNo.ToString());
            }
            else
            {
                throw new Exception("Failed to save data!");
            }
        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // True when the point lies in any of the three inherited button areas or this form's
            // three areas; it decides the hand cursor and whether a double click minimises.
            if (RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[2].IsInside(cursorX, cursorY))
                return true;

            return false;
        }

        /// <summary>
        /// WinForms raises Click before DoubleClick, so a double click on an active area has
        /// already acted through the click handler; only points outside every area minimise the
        /// form.
        /// </summary>
        private void MoveTlFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                //判斷Cursor是否從有效區域中結束
                if (IsActiveRect(cursorX, cursorY) == false)
                    WindowState = FormWindowState.Minimized;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
    }
}
