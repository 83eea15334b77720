/*
 * Lets the user change the offset location number of one tool, either a non-system tool or a
 * binary tool, chosen by which constructor is used. The constructor copies the tool's values into
 * the labels and records the starting location. Typing in NewValue updates the pending location,
 * and UpdateSavePic hides the NSavepic overlay only while that value differs from the starting
 * one. A click in the Save area calls SaveFn, which rejects locations inside the machine's pocket
 * range or already used by another tool, then writes the value back and closes the form. Other
 * clicks and mouse moves go to the keypad logic of PadBaseForm.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CaldeVo.Common;

namespace CaldeVo.ToolTransfer
{
    public partial class OffsetLocationFrm : PadBaseForm
    {
        /// <summary>
        /// OldOffsetPn is the location when the form opened; NewOffsetPn follows the last accepted
        /// text in NewValue, and the two are compared to decide whether Save is available.
        /// </summary>
        private int OldOffsetPn, NewOffsetPn;
        private int MachNo;
        private bool IsNST;//如果 IsNST 為 True, 則此 FormClass 為 NST 呼叫, 否則即為 Binary Tool 呼叫 (使用建構子的 overload 進行分類)
        public NonSysTool myNst = new NonSysTool();
        /// <summary>
        /// These four lists come from the caller and are only read, in ChkAsgndToTl, to find
        /// locations already in use.
        /// </summary>
        private List<NonSysTool> NSTTrayList = new List<NonSysTool>();
        private List<NonSysTool> NSTCurInMachList = new List<NonSysTool>();
        private List<int> SelectedTlList = new List<int>();//勾選的 Tool No.
        private List<PocketToolPair> MachTablePktTlPrList = new List<PocketToolPair>();
        private Tool BinTAssmb = new Tool();
        /// <summary>
        /// Opens the form for a non-system tool; a saved location is written to myNst's
        /// OffsetLocation.
        /// </summary>
        public OffsetLocationFrm(int MachNo, NonSysTool nst, List<NonSysTool> NSTTrayList,
            List<NonSysTool> NSTCurInMachList, List<int> SelectedTlList, List<PocketToolPair> MachTablePktTlPrList)
        {
            try
            {
                InitializeComponent();
                this.MachNo = MachNo;
                myNst = nst;
                this.NSTTrayList = NSTTrayList;
                this.NSTCurInMachList = NSTCurInMachList;
                this.SelectedTlList = SelectedTlList;
                this.MachTablePktTlPrList = MachTablePktTlPrList;
                TlIDLabel.Text = "NST";
                ToolName.Text = myNst.Name;
                ToolLength.Text = myNst.Len.ToString();
                ToolDia.Text = myNst.Dia.ToString();
                // Both values start equal, so Save stays unavailable until the user enters a
                // different number.
                OldOffsetPn = myNst.OffsetLocation;
                NewOffsetPn = OldOffsetPn;
                NewValue.Text = NewOffsetPn.ToString();
                IsNST = true;
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }
        /// <summary>
        /// Opens the form for a binary tool; the identifier label shows the tool number followed by
        /// its assigned ID in brackets, for example ToolNum 12 with AsgndTlID 5 gives "12(5)".
        /// </summary>
        public OffsetLocationFrm(int MachNo, Tool tool, List<NonSysTool> NSTTrayList,
            List<NonSysTool> NSTCurInMachList, List<int> SelectedTlList, List<PocketToolPair> MachTablePktTlPrList)
        {
            try
            {
                InitializeComponent();
                this.MachNo = MachNo;
                BinTAssmb = tool;
                this.NSTTrayList = NSTTrayList;
                this.NSTCurInMachList = NSTCurInMachList;
                this.SelectedTlList = SelectedTlList;
                this.MachTablePktTlPrList = MachTablePktTlPrList;
                TlIDLabel.Text = BinTAssmb.ToolNum + "(" + BinTAssmb.AsgndTlID + ")";
                ToolName.Text = BinTAssmb.TlName;
                ToolLength.Text = BinTAssmb.Length.ToString();
                ToolDia.Text = BinTAssmb.Dia.ToString();
                OldOffsetPn = BinTAssmb.OffsetLocation;
                NewOffsetPn = OldOffsetPn;
                NewValue.Text = NewOffsetPn.ToString();
                IsNST = false;
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is WS_EX_COMPOSITED, which has Windows paint the form and all its child
                // controls in one off-screen pass.
                cp.ExStyle |= 0x02000000;//开启 DoubleBuffered, 杜绝画面闪烁
                return cp;
            }  
        }
        private void OffsetLocationFrm_Load(object sender, EventArgs e)
        {
            // SetBkgImage runs in finally, so the tool picture and background are loaded even if
            // setting up the text box throws.
            try
            {
                // NewValue becomes the base form's edit target in TextBox mode, focused with the
                // cursor at the end of its current number.
                myTxtBox = NewValue;
                myTxtBox.Focus();
                editTxtType = EditTextType.TextBox;
                myFunctionModel.SetCursorToEnd(myTxtBox);
                myFunctionModel.GetNSavePic(NSavepic);
                UpdateSavePic();         
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
            finally { SetBkgImage(); }
        }
        private void SetBkgImage()//讀取 Tool Img 圖片, FormClass 背景圖片
        {
            try
            {
                if (IsNST)//如果為 NST, 設定 NST 圖片, 否則即為 Binary Tool 圖片
                {
                    // NST pictures are looked up by PicID in the TlPicUsing folder; binary tool
                    // pictures go through GetTlImgPath with the tool's Picture value.
                    ToolTypePic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\TlPicUsing\" + myNst.PicID);
                }
                else
                {
                    myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(BinTAssmb.Picture), MsgLab);
                }
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TNO-C.jpg");
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message; }
        }     
        private void UpdateSavePic()//控制是否能按 Save
        {
            // With a changed value the overlay is hidden, and OffsetLocationFrm_Click treats a
            // hidden overlay as permission to save; an unchanged value shows it and blocks the
            // save.
            if (OldOffsetPn != NewOffsetPn)
            {
                NSavepic.Visible = false;
                return;
            }
            NSavepic.Visible = true;
        }
        private void OffsetLocationFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int CurX, CurY;
                myFunctionModel.GetCursoXY(out CurX, out CurY, e, MsgLab);
                if (RectArray[0].IsInside(CurX, CurY))//Save 按鈕
                {
                    if (!NSavepic.Visible)
                    { SaveFn(); }
                }
                else if (RectArray[3].IsInside(CurX, CurY))//返回到 Set ToolData 頁面
                {
                    ReturnFn();
                }
                else
                {
                    PadBaseClick(CurX, CurY);//Keypad 為呼叫自 PadBaseClass
                }
                // Runs after every branch so the overlay matches NewOffsetPn whatever the click
                // did.
                UpdateSavePic();
            }
            catch (Exception Exp)
            { MsgLab.Text = Exp.Message; }
        }
        private void SaveFn()
        {
            // The text is read afresh here rather than taken from NewOffsetPn.
            int LocationPn = myConvertor.ToInt32(NewValue.Text);
            // MachNo is 1-based, hence the index MachNo - 1.
            int MaximumPn = TWformObject.Instance.machine[MachNo - 1].Pocket;//取得當前刀庫的總刀槽數
            // A location must be 0, which clears it, or above the pocket count: with Pocket = 40,
            // 0 is accepted, 25 is rejected here, and 41 goes on to the duplicate check; on
            // rejection the form stays open with the message.
            if (LocationPn != 0 && LocationPn <= MaximumPn)
            {
                MsgLab.Text = "The Offset Location must be larger than the total pocket number [" + MaximumPn + "] of the machine,or reset to zero!";
                return;
            }
            // Zero skips the duplicate check, so several tools can hold location 0 at once.
            if (LocationPn != 0 && ChkAsgndToTl(LocationPn))
            {
                MsgLab.Text = "This offset location has been assigned to other tool! Please input another location!";
                return;
            }
            // The binary tool's value is written into the shared TWformObject tool table at index
            // ToolNum - 1.
            if (IsNST) { myNst.OffsetLocation = LocationPn; }
            else { TWformObject.Instance.tool[BinTAssmb.ToolNum - 1].OffsetLocation = LocationPn; }
            this.Close();
        }
        /// <summary>
        /// Returns true at the first match across four sources in order: tray NSTs, NSTs in the
        /// machine, selected binary tools, then the tools in the machine table's pocket pairs.
        /// Binary tools count only when TlHdAsmby is 3, and a tool number of 30000 is skipped
        /// without indexing the tool table.
        /// </summary>
        private bool ChkAsgndToTl(int OffLoc)//確保使用者輸入的 Offset Location, 不會跟已經有賦予的 NST 或 Binary Tool 之 Offset location 相同
        {
            //Searching NSTTrayList (NST 在刀具庫)
            for (int i = 0; i < NSTTrayList.Count; i++)
            {
                if (OffLoc == NSTTrayList[i].OffsetLocation)
                { return true; }
            }
            //Searching NSTCurInMachList （在刀槽內的 NST）
            for (int i = 0; i < NSTCurInMachList.Count; i++)
            {
                if (OffLoc == NSTCurInMachList[i].OffsetLocation)
                { return true; }
            }
            //Searching TW-Tool (勾選到可搬移的 Binary Tool)
            for (int i = 0; i < SelectedTlList.Count; i++)
            {
                int TlNum = SelectedTlList[i];
                if (TlNum != 30000)
                {
                    Tool DestTl = TWformObject.Instance.tool[TlNum - 1];
                    if (DestTl.TlHdAsmby == 3 && DestTl.OffsetLocation == OffLoc)
                    { return true; }
                }
            }
            //Searching MachTablePktTlPrList (說明表的 Pocket Tool pair) - 未勾選的 Tool 
            for (int i = 0; i < MachTablePktTlPrList.Count; i++)
            {
                PocketToolPair PocketToolPr = MachTablePktTlPrList[i];
                if (PocketToolPr.tn != 30000)
                {
                    Tool DestTl = TWformObject.Instance.tool[PocketToolPr.tn - 1];
                    if (DestTl.TlHdAsmby == 3 && DestTl.OffsetLocation == OffLoc)
                    { return true; }
                }
            }
            // No source holds the location, so it is free; empty lists always lead here.
            return false;
        }
        /// <summary>
        /// True over the Save area (RectArray[0]) or the Return area (RectArray[3]); these areas
        /// are kept out of keypad hover and double-click handling.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if (this.RectArray[0].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY))
            { return true; }
            return false;
        }
        private void OffsetLocationFrm_MouseMove(object sender, MouseEventArgs e)
        {

            try
            {
                int CurX = e.X;
                int CurY = e.Y;
                // Over Save or Return the hand cursor is shown; elsewhere the keypad's hover logic
                // decides.
                if (IsActiveRect(CurX, CurY))
                { myFunctionModel.SetHandCursor(this); }
                else
                { PadMouseMove(CurX, CurY); }
            }
            catch (Exception Exp) 
            { MsgLab.Text = Exp.Message;}
        }

        private void NewValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The message is cleared on each edit, so an earlier save error disappears as soon
                // as the user types.
                MsgLab.Text = "";
                // The number is taken only when ChkCommaInputForDecimal passes; otherwise
                // NewOffsetPn keeps its previous value.
                if (myFunctionModel.ChkCommaInputForDecimal(NewValue))
                {
                    NewOffsetPn = myConvertor.ToInt32(NewValue.Text);
                    UpdateSavePic();
                }
            }
            catch (Exception Exp)
            { MsgLab.Text = Exp.Message; }
        }
        private void OffsetLocationFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int CurX, CurY;
                myFunctionModel.GetCursoXY(out CurX, out CurY, e, MsgLab);
                // Double-clicking anywhere but the Save area, the Return area or PadRect[16]
                // minimizes the form.
                if (IsActiveRect(CurX, CurY) || PadRect[16].IsInside(CurX, CurY))
                { return; }
                else { this.WindowState = FormWindowState.Minimized; }
            }
            catch (Exception Exp)
            { MsgLab.Text = Exp.Message; }
        }
    }
}
