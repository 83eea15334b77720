/*
 * Runs a full-screen form where the user reads the machine's system code, types or pastes a
 * 40-character activation code, and picks a software vendor from a fixed list. On load it reads
 * three settings from the TWM database: AdvancedVer, SoftwareVendorActivated and SoftwareVendorID.
 * For each one still NULL it inserts a default row. The four text boxes feed newPwd and the vendor
 * grid feeds newVendorID. UpdateSavePic compares these with oldPwd and oldVendorID, and the save
 * area responds only while they differ. A code is accepted when myFunctionModel's check passes
 * against the current or the old CPU info. The form then either closes or regenerates the tool
 * tables, depending on how it was constructed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
    public class ActivationCode : KeyBoardEditBase
    {
        /// <summary>
        /// Hit area of the "enter code" zone; hit tests use the copy in myRectArray after myInitial
        /// has run, not this field directly.
        /// </summary>
        MyRectangle EnterCodeRect = new MyRectangle(39, 91, 112, 114);
        MyRectangle[] myRectArray;
        
        /// <summary>
        /// Set once the user clicks the enter-code zone. No shown code clears it, so it stays set
        /// for the life of the form and makes UpdateSavePic also compare the code.
        /// </summary>
        bool EnterClickF;
        /// <summary>
        /// True when the form was opened as an activation check: the exit label is shown, and a
        /// successful activation closes the form instead of rebuilding tool data.
        /// </summary>
        bool CheckActivationCodeF;

        /// <summary>
        /// Value of newPwd at the last accepted save. On load it is made equal to newPwd so that
        /// the filled-in system code does not count as a change.
        /// </summary>
        string oldPwd = string.Empty;
        string newPwd = string.Empty;

        /// <summary>
        /// Vendor ID as read from the database or last saved; newVendorID holds the grid selection
        /// until it is saved.
        /// </summary>
        string oldVendorID = string.Empty;
        string newVendorID = string.Empty;
        /// <summary>
        /// Mirrors the SoftwareVendorActivated row. Once true, this form never writes the vendor ID
        /// again.
        /// </summary>
        bool VendorIDActivated;
        
        private System.ComponentModel.IContainer components;
        private PictureBox NSavepic;
        private PictureBox KBDpic;
        private TextBoxEx textBoxEx1;
        private TextBoxEx textBoxEx2;
        private TextBoxEx textBoxEx3;
        private TextBoxEx textBoxEx4;
        private PictureBox smilePic;
        private Label label1;
        private PictureBox PastePicBox;
        private Label ExitLab;
        protected DataGridView dgv1;
        private DataGridViewTextBoxColumn Description;
        private Label VendorIDLab;

        public ActivationCode()
        {
            // The parameterless form leaves CheckActivationCodeF false, so the exit label stays
            // hidden and success rebuilds tool data. Errors are only shown in MsgLab.
            try
            {
                InitializeComponent();
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// 
        /// constructor
        /// </summary>
        /// <param name="CheckActivationCodeF">是否检测激活码</param>
        public ActivationCode(bool CheckActivationCodeF)
        {
            // InitializeComponent runs before the flag is stored, so a designer exception leaves
            // CheckActivationCodeF at false.
            try
            {
                InitializeComponent();
                this.CheckActivationCodeF = CheckActivationCodeF;
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// 
        /// Override CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCP = base.CreateParams;
                // Composited painting has Windows draw the form and its child controls together
                // through an off-screen buffer, which cuts flicker when the picture boxes are
                // shown and hidden.
                myCP.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return myCP;
            }
        }

        /// <summary>
        /// 
        /// 初始化坐标
        /// </summary>
        private void myInitial()
        {
            //初始化坐标
            myRectArray = new MyRectangle[] 
            { 
                EnterCodeRect,
            };
            // The array goes in by ref, so later hit tests read whatever rectangle
            // Co_ordinateInitial leaves at index 0.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        /// <summary>
        /// 设置背景图片
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                // Runs from the finally block in Load, so a missing image shows its message but
                // the rest of loading is unaffected.
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\ACTCOD.jpg");
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        private void ActivationCode_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run first because the click, double-click and mouse-move handlers index
                // myRectArray.
                myInitial();
                MsgLab.BringToFront();
                PastePicBox.Visible = false;
                PastePicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\PASTE-Stk.jpg");

                label1.Text = "System Code:";
                KBDpic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\KBD.jpg");
                KBDpic.Visible = false;
                myFunctionModel.GetNSavePic(NSavepic);
                NSavepic.Visible = true;

                smilePic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\SAMACsm.jpg");
                if (myStaticVar.SAMActivated)
                {
                    smilePic.Visible = true;
                }
                else
                {
                    smilePic.Visible = false;
                }
                // Filling the boxes raises their TextChanged handlers, which rebuild newPwd from
                // the system code. The next line then copies that into oldPwd, so nothing is
                // pending at start.
                ShowUserSysInfo();
                oldPwd = newPwd;

                // Only the checking mode offers the exit label; otherwise leaving goes through the
                // exit area handled in the page click.
                if (CheckActivationCodeF)
                {
                    ExitLab.Image = myGetImage.GetImage(@".\TW-Pictures\Common\ExitBttn.png");
                    ExitLab.Visible = true;
                }
                else
                {
                    ExitLab.Visible = false;
                }

                //检测Advanced Version的值是否为null，如是，初次运行,默认为Basic Version,如不是null，设定USERLEVELOFTWM
                ChkAdvancedVerIsNullAndTurnOnBasic();

                // The activation flag must be known before GetVendorID and UpdateSavePic decide
                // what the user may change.
                ChkVendorIDActivated();  //检测Vendor ID 是否已激活
                GetVendorID();
                UpdateSavePic();

                //Textbox编辑初始化
                myTxtBox = textBoxEx1;
                editTxtType = EditTextType.TextBox;

                myFunctionModel.SetCursorToEnd(myTxtBox);
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }


        private void SetDgv1Visible()
        {
            // The vendor grid is offered only while no vendor ID is stored; an empty stored string
            // keeps it visible.
            if (oldVendorID != string.Empty)
                dgv1.Visible = false;
            else
                dgv1.Visible = true;
        }
        private void VendorsList()
        {
            try
            {
                // The list is fixed at two rows. It is rewritten on every GetVendorID call, so
                // repeated calls do not add rows.
                dgv1.RowCount = 2;
                dgv1[0, 0].Value = "Apollo";
                dgv1[0, 1].Value = "Pelberia";
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        ///检测Advanced Version的值是否为null，如是，初次运行,默认为Basic Version,如不是null，设定USERLEVELOFTWM
        /// </summary>
        public void ChkAdvancedVerIsNullAndTurnOnBasic()
        {
            Object objNull;
            string strSql;

            // Reads the AdvancedVer row from MiscBool; DBNull means the row does not exist yet,
            // which is treated as the first run.
            strSql = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "AdvancedVer");
            objNull = SQLFunctions.SelectOneField(strSql, myStaticVar.ConnStrTWMDB);

            // On first run the row is created as false, consumables are switched off both in
            // storage and in the static flag, and the flag on MainProgFunctions is set. A non-null
            // value leaves everything unchanged here.
            if (objNull == System.DBNull.Value)
            {
                //数据库首次运行且值为null				
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "AdvancedVer", "false");
                //默認為Basic Version，將Database中相關的設定改掉可以閉幕
                DisableConsumable mycls = new DisableConsumable(MsgLab);
                mycls.SaveEnConsum(false);
                myStaticVar.ConsumEnabled = false;
                MainProgFunctions.toTurnOnBasicVerFlag = true;//通知更新MenuWin,ToolMainWin,CMWin,ConsumTool
            }

        }

        private void ChkVendorIDActivated()
        {
            Object objNull;
            string strSql;

            strSql = SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "SoftwareVendorActivated");
            objNull = SQLFunctions.SelectOneField(strSql, myStaticVar.ConnStrTWMDB);

            // A missing row is created as false and VendorIDActivated keeps its default false;
            // otherwise the stored value is converted to bool.
            if (objNull == System.DBNull.Value)
            {
                //数据库首次运行且值为null				
                SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscBool", "Name", "Value", "SoftwareVendorActivated", "false");
            }
            else
                VendorIDActivated = myConvertor.ToBool(objNull); ;

        }
        private void GetVendorID()
        {
            try
            {
                Object objNull;
                string strSql;

                strSql = SQLFunctions.CmdSelect("MiscString", "Value", "Name", "SoftwareVendorID");
                objNull = SQLFunctions.SelectOneField(strSql, myStaticVar.ConnStrTWMDB);

                // On first run an empty ID row is inserted and old/new stay as they were, so a
                // selection made but not yet saved survives a later call. When a row exists, both
                // old and new are reset to the stored value, which drops any unsaved selection.
                if (objNull == System.DBNull.Value)
                {
                    //数据库首次运行且值为null				
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "MiscString", "Name", "Value", "SoftwareVendorID", "");

                }
                else
                {
                    oldVendorID = myConvertor.ToString(objNull);
                    newVendorID = oldVendorID;
                }
                // The label always shows newVendorID after this call; ChkToSaveVendorIDFirst
                // relies on that.
                VendorIDLab.Text = newVendorID;
                VendorsList();
                SetDgv1Visible();

            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        private void SaveVendorID()
        {
            try
            {
                // Writes only while not yet activated and with a non-empty selection. The
                // activation flag is written first, then the ID, and oldVendorID is updated so
                // UpdateSavePic sees no pending change.
                if (!VendorIDActivated && newVendorID != "")
                {
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "SoftwareVendorActivated"));
                    VendorIDActivated = true;
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString", "Value", newVendorID, "Name", "SoftwareVendorID"));
                    oldVendorID = newVendorID;
                }
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }

        }
        /// <summary>
        /// A vendor ID counts as valid only if a logo image with that exact name exists. For
        /// example, "Apollo" requires .\TW-Pictures\Common\Apollo.jpg; an empty ID is always
        /// rejected.
        /// </summary>
        private bool ChkVendorIDMacthed()
        {
            if (newVendorID != "")
            {
                string LogoPath = ".\\TW-Pictures\\Common\\" + newVendorID + ".jpg";
                if (System.IO.File.Exists(LogoPath))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 
        /// 页面点击方法实现
        /// </summary>
        private void ActivationCode_Click(object sender, EventArgs e)
        {
            try
            {
                int CursorX, CursorY;

                // Converts the click into form coordinates shared with RectArray and myRectArray;
                // the first matching area in the if/else chain wins.
                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);
                //保存
                if (RectArray[0].IsInside(CursorX, CursorY))
                {
                    // NSavepic is visible when nothing differs from the stored values, so the save
                    // area acts only while a change is pending.
                    if (!NSavepic.Visible)
                    {
                        // Vendor first: an unactivated vendor must pass the logo check and be
                        // stored before the code is examined. On failure the handler returns
                        // without touching the code.
                        if (!VendorIDActivated)
                        {
                            if (!ChkVendorIDMacthed())
                            {
                                MsgLab.Text = "Vendor ID is wrong!";
                                return;
                            }
                            SaveVendorID();

                            //记录操作
                            StringBuilder s = new StringBuilder();
                            s.Append("Save Software Vendor ID");
                            myFunctionModel.SaveEventLog(s.ToString(), "");
                            dgv1.Visible = false;
                            UpdateSavePic();

                        }

                        // Before the enter-code zone has been clicked, saving covers only the
                        // vendor ID.
                        if (EnterClickF)
                        {

                            // The typed code is tried against the current CPU info and then the
                            // old CPU info; either match accepts it.
                            if (myFunctionModel.ChkActivationCodeInitialData(newPwd, true, myStaticVar.cpuInfo) || myFunctionModel.ChkActivationCodeInitialData(newPwd, true, myStaticVar.oldcpuInfo))
                            {
                                oldPwd = newPwd;
                                smilePic.Visible = true;
                                KBDpic.Visible = false;
                                ShiftPic.Visible = false;
                                // The vendor step above normally leaves VendorIDActivated true, so
                                // this repeat only runs when that step could not store the ID.
                                if (!VendorIDActivated)
                                {
                                    if (!ChkVendorIDMacthed())
                                    {
                                        MsgLab.Text = "Vendor ID is wrong!";
                                        return;
                                    }
                                    SaveVendorID();

                                }
                                //记录操作
                                StringBuilder s = new StringBuilder();
                                s.Append("Save Activation Code or Software Vendor ID");
                                myFunctionModel.SaveEventLog(s.ToString(), "");
                                UpdateSavePic();


                                // In checking mode the form simply closes. Otherwise the tools are
                                // recreated, and the tool, tool-holder, CM assembly, bin assembly
                                // and timestamp tables are regenerated for the chosen machine tool
                                // type. CM tools and their CM40 timestamp follow last.
                                if (CheckActivationCodeF)
                                {
                                    this.Close();
                                }
                                else
                                {
                                    //重绘工具信息                         
                                    MainProgFunctions.CreateTools();
                                    //更新tooldata表
                                    SQLFunctions.InputToolData(myStaticVar.MachTlTypeChosen);
                                    //更新tlhd表
                                    SQLFunctions.InputTlHdData(myStaticVar.MachTlTypeChosen);
                                    //更新cmtlassmbly表
                                    SQLFunctions.InputCMTlAssmblyData(myStaticVar.MachTlTypeChosen);
                                    //更新bintlassmbly表
                                    SQLFunctions.InputBinTlAssmblyData(myStaticVar.MachTlTypeChosen);
                                    //更新timestamp表
                                    SQLFunctions.InputTimeStamp(myStaticVar.MachTlTypeChosen);

                                    
                                    MainProgFunctions.CreateCMTools();                                    
                                    //刪除CM Maglazine內的Tool，因不需要點Get CM Tool Setting
                                    SQLFunctions.InputCMTlData();
                                    //Update TimeStamp For CM:
                                    SQLFunctions.InputTimeStampCMTl("CM40");
                                }
                            }
                            else
                            {
                                MsgLab.Text = "The activation code is wrong!";
                            }
                        }
                    }
                }
                //退出系统
                else if (RectArray[2].IsInside(CursorX, CursorY))
                {
                    // The exit area first dismisses the keyboard if it is open; a second press
                    // leaves the form, unless the vendor ID still has to be saved.
                    if (KBDpic.Visible)
                    {
                        KBDpic.Visible = false;
                        ShiftPic.Visible = false;
                    }
                    else
                    {
                        //如果Vendor ID未激活，会检测字典，还未保存则return,还未来得及校验Vendor ID 是否正确。
                        if (ChkToSaveVendorIDFirst())
                        {
                            return;
                        }
                        ReturnFn();
                    }

                }
                //打开Wordpad和activationCode.txt
                else if (RectArray[6].IsInside(CursorX, CursorY))
                {
                    // Creates the export folder if it is absent, so SaveFiles has a directory to
                    // write into.
                    if (!System.IO.Directory.Exists(@"C:\SAM\Files\"))
                    {
                        System.IO.Directory.CreateDirectory(@"C:\SAM\Files\");
                    }
                    string FilePathStr = @"C:\SAM\Files\activationCode.txt";

                    StringBuilder content = new StringBuilder();
                    // Built from the four boxes as they stand at the click, so it reflects
                    // whatever those boxes currently show.
                    string systemCode = textBoxEx1.Text + textBoxEx2.Text + textBoxEx3.Text + textBoxEx4.Text;
                    content.Append("System Code: ").AppendLine(systemCode);

                    // When the stored code has length 40 and differs from the excluded literal,
                    // its four 10-character slices are appended in order, which reproduces it
                    // unchanged. Otherwise "None" is written.
                    string activationCode = SQLFunctions.GetActivationCode();
                    if (activationCode.Length == 40 & !activationCode.Equals("9A67304EJ596C6DA2W45HKJIEK34ZE3U"))
                        content.Append("Current Activation Code: ").Append(activationCode.Substring(0, 10)).Append(activationCode.Substring(10, 10))
                            .Append(activationCode.Substring(20, 10)).Append(activationCode.Substring(30, 10));
                    else
                        content.Append("Current Activation Code: None");

                    myFunctionModel.SaveFiles(FilePathStr, content.ToString());
                    string strPath;
                    strPath = Environment.GetEnvironmentVariable("ProgramFiles");
                    // The export is opened in WordPad from the Program Files folder of the running
                    // process, as Windows names it in %ProgramFiles% (Mono's GetFolderPath has none).
                    // The file name goes in quotes: Mono splits the arguments as a shell does.
                    System.Diagnostics.Process.Start(strPath + "\\Windows NT\\Accessories\\WORDPAD.EXE", "\"" + FilePathStr + "\"");
                }
                //enter code框区域
                else if (myRectArray[0].IsInside(CursorX, CursorY))
                {
                    // Switches to entry mode: the keyboard and paste button appear, and the boxes
                    // are cleared. Clearing fires TextChanged, so newPwd becomes empty and differs
                    // from oldPwd, which brings up the save area.
                    KBDpic.Visible = true;
                    EnterClickF = true;
                    smilePic.Visible = false;
                    PastePicBox.Visible = true;
                    label1.Text = "Activation Code:";
                    textBoxEx1.Text = string.Empty;
                    textBoxEx2.Text = string.Empty;
                    textBoxEx3.Text = string.Empty;
                    textBoxEx4.Text = string.Empty;
                    myTxtBox = textBoxEx1;
                    editTxtType = EditTextType.TextBox; 
                }
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// 
        /// 键盘点击响应事件
        /// </summary>
        private void KBDpic_Click(object sender, EventArgs e)
        {
            try
            {
                int LocationX, LocationY;
                myFunctionModel.GetCursoXY(out LocationX, out LocationY, e, MsgLab);
                // Click positions arrive relative to KBDpic and are shifted by its location into
                // form coordinates. For example, a click at (100, 50) with KBDpic at (0, 576) is
                // passed on as (100, 626).
                LocationX += KBDpic.Location.X;
                LocationY += KBDpic.Location.Y;
                KeyBdEditBaseClick(LocationX, LocationY);
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// 
        /// 键盘检测经过方法
        /// </summary>
        private void KBDpic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int LocationX, LocationY;
                LocationX = e.X;
                LocationY = e.Y;
                // The same offset as the click handler, so hover tests in the base class use form
                // coordinates.
                LocationX += KBDpic.Location.X;
                LocationY += KBDpic.Location.Y;
                KeyBdMouseMove(LocationX, LocationY);
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// 
        /// 页面鼠标经过方法实现
        /// </summary>
        private void ActivationCode_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int CursorX, CursorY;
                CursorX = e.X;
                CursorY = e.Y;
                //在指定矩形范围内，鼠标为手型
                if (IsActiveRect(CursorX, CursorY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                //否则为箭头
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }

        private void SetNewPwdVal()
        {
            // The code is the four boxes joined in order, so a full entry is up to 40 characters.
            // Every box change recomputes it and refreshes the save area.
            newPwd = textBoxEx1.Text + textBoxEx2.Text + textBoxEx3.Text + textBoxEx4.Text;
            UpdateSavePic();
        }

        private void textBoxEx1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // When a box reaches 10 characters it is cut to 10 and the keyboard target moves
                // to the next box, so typing flows on across the four boxes.
                if (textBoxEx1.Text.Length >= 10)
                {
                    textBoxEx1.Text = textBoxEx1.Text.Substring(0, 10);
                    myTxtBox = textBoxEx2;
                    editTxtType = EditTextType.TextBox; 
                }
                SetNewPwdVal();
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }

        private void textBoxEx2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxEx2.Text.Length >= 10)
                {
                    textBoxEx2.Text = textBoxEx2.Text.Substring(0, 10);
                    myTxtBox = textBoxEx3;
                    editTxtType = EditTextType.TextBox; 
                }
                SetNewPwdVal();
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }

        private void textBoxEx3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (textBoxEx3.Text.Length >= 10)
                {
                    textBoxEx3.Text = textBoxEx3.Text.Substring(0, 10);
                    myTxtBox = textBoxEx4;
                    editTxtType = EditTextType.TextBox; 
                }
                SetNewPwdVal();
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }

        private void textBoxEx4_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The last box has no successor, so it only truncates.
                if (textBoxEx4.Text.Length >= 10)
                {
                    textBoxEx4.Text = textBoxEx4.Text.Substring(0, 10);
                    //负责剪切超过40位的文本
                }
                SetNewPwdVal();
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        private void textBoxClick(object sender, EventArgs e)
        {
        }
        private void ShowUserSysInfo()
        {
            string strInfo = myStaticVar.cpuInfo;
            // The system code fills the boxes 8 characters at a time; CPU info shorter than 32
            // characters leaves them empty. For a 40-character value, only the first 32 characters
            // are shown.
            if (strInfo.Length >= 32)
            {
                textBoxEx1.Text = strInfo.Substring(0, 8);
                textBoxEx2.Text = strInfo.Substring(8, 8);
                textBoxEx3.Text = strInfo.Substring(16, 8);
                textBoxEx4.Text = strInfo.Substring(24, 8);
            }
        }
        /// <summary>
        /// 
        /// 更新保存按钮显示方法
        /// </summary>
        private void UpdateSavePic()
        {
            // In entry mode a pending change is a differing code or a differing vendor; before
            // that, only the vendor counts. Hiding NSavepic is what enables saving.
            if (EnterClickF)
            {

                if (oldPwd != newPwd || oldVendorID != newVendorID)
                {
                    NSavepic.Visible = false;
                }
                else
                {
                    NSavepic.Visible = true;
                }

            }
            else
            {
                if (oldVendorID != newVendorID)
                {
                    NSavepic.Visible = false;
                }
                else
                {
                    NSavepic.Visible = true;
                }
            }

        }

        private bool IsActiveRect(int cursorX, int cursorY)
        {
            // Indices 0, 2 and 6 of RectArray are the save, exit and export areas handled on
            // click, plus the enter-code zone.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[6].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 双击系统界面空白处，最小化窗口
        /// </summary>
        private void ActivationCode_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int CursorX, CursorY;
                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);
                // A double click on an active area is ignored, so quick clicks on buttons do not
                // minimise the form.
                if (IsActiveRect(CursorX, CursorY))
                {
                    return;
                }
                WindowState = FormWindowState.Minimized;
            }
            catch (Exception objException)
            {
                MsgLab.Text = objException.Message;
            }
        }
        /// <summary>
        /// textbox粘帖功能
        /// </summary>
        private void PastePicBox_Click(object sender, EventArgs e)
        {
            try
            {
                string code = Clipboard.GetText();
                // Clipboard text of 40 characters or more is split into four 10-character boxes;
                // characters past 40 are ignored. Each assignment raises TextChanged, so newPwd is
                // rebuilt.
                if (code.Length >= 40)
                {
                    textBoxEx1.Text = code.Substring(0, 10);
                    textBoxEx2.Text = code.Substring(10, 10);
                    textBoxEx3.Text = code.Substring(20, 10);
                    textBoxEx4.Text = code.Substring(30, 10);
                }
                else
                {
                    MessageBox.Show(@"Activation code should be 40 digits!");
                }
            }
            catch (Exception exx)
            {
                MsgLab.Text = exx.Message;
            }
        }
        private bool ChkToSaveVendorIDFirst()
        {
            // While the vendor is not activated, the ID is reloaded and leaving is refused when
            // the label is empty. A selection that was made but never stored is replaced by the
            // stored value when a row exists.
            if (!VendorIDActivated)
            {
                GetVendorID();
                if (VendorIDLab.Text == "")
                {
                    MsgLab.Text = "Please save Vendor ID first!";
                    return true;
                }
            }
            return false;
        }
        //退出,与退出键相同功能
        private void ExitLab_Click(object sender, EventArgs e)
        {
            // Same sequence as the exit area, but this always closes the form instead of calling
            // ReturnFn.
            if (KBDpic.Visible)
            {
                KBDpic.Visible = false;
                ShiftPic.Visible = false;
            }
            else
            {
                //如果Vendor ID未激活，会检测字典，还未保存则return,还未来得及校验Vendor ID 是否正确。
                if (ChkToSaveVendorIDFirst())
                {
                    return;
                }
                this.Close();
            }
        }

        private void VendorIDTxtBox_TextChanged(object sender, EventArgs e)
        {
            // Brings the vendor grid back whenever the label is emptied; it never hides it.
            if (VendorIDLab.Text == string.Empty)
                dgv1.Visible = true;
        }


        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The clicked cell's text becomes the pending vendor ID; UpdateSavePic then shows
                // the save area if it differs from the stored one.
                VendorIDLab.Text = dgv1.CurrentCell.Value.ToString();
                newVendorID = VendorIDLab.Text;
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal; the base form then
            // releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.KBDpic = new System.Windows.Forms.PictureBox();
            this.textBoxEx1 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx2 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx3 = new CaldeVo.Common.TextBoxEx();
            this.textBoxEx4 = new CaldeVo.Common.TextBoxEx();
            this.smilePic = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PastePicBox = new System.Windows.Forms.PictureBox();
            this.ExitLab = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorIDLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KBDpic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smilePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PastePicBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // ShiftPic
            // 
            this.ShiftPic.Location = new System.Drawing.Point(12, 592);
            this.ShiftPic.Margin = new System.Windows.Forms.Padding(5);
            this.ShiftPic.Size = new System.Drawing.Size(80, 76);
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(1096, 33);
            this.NSavepic.Margin = new System.Windows.Forms.Padding(4);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(108, 89);
            this.NSavepic.TabIndex = 47;
            this.NSavepic.TabStop = false;
            // 
            // KBDpic
            // 
            this.KBDpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.KBDpic.Location = new System.Drawing.Point(0, 576);
            this.KBDpic.Margin = new System.Windows.Forms.Padding(4);
            this.KBDpic.Name = "KBDpic";
            this.KBDpic.Size = new System.Drawing.Size(1367, 369);
            this.KBDpic.TabIndex = 48;
            this.KBDpic.TabStop = false;
            this.KBDpic.Click += new System.EventHandler(this.KBDpic_Click);
            this.KBDpic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.KBDpic_MouseMove);
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx1.Location = new System.Drawing.Point(209, 497);
            this.textBoxEx1.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxEx1.MaxLength = 10;
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new System.Drawing.Size(163, 30);
            this.textBoxEx1.TabIndex = 49;
            this.textBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx1.Click += new System.EventHandler(this.textBoxClick);
            this.textBoxEx1.TextChanged += new System.EventHandler(this.textBoxEx1_TextChanged);
            // 
            // textBoxEx2
            // 
            this.textBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx2.Location = new System.Drawing.Point(429, 497);
            this.textBoxEx2.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxEx2.MaxLength = 10;
            this.textBoxEx2.Name = "textBoxEx2";
            this.textBoxEx2.Size = new System.Drawing.Size(163, 30);
            this.textBoxEx2.TabIndex = 50;
            this.textBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx2.Click += new System.EventHandler(this.textBoxClick);
            this.textBoxEx2.TextChanged += new System.EventHandler(this.textBoxEx2_TextChanged);
            // 
            // textBoxEx3
            // 
            this.textBoxEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx3.Location = new System.Drawing.Point(659, 497);
            this.textBoxEx3.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxEx3.MaxLength = 10;
            this.textBoxEx3.Name = "textBoxEx3";
            this.textBoxEx3.Size = new System.Drawing.Size(163, 30);
            this.textBoxEx3.TabIndex = 51;
            this.textBoxEx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx3.Click += new System.EventHandler(this.textBoxClick);
            this.textBoxEx3.TextChanged += new System.EventHandler(this.textBoxEx3_TextChanged);
            // 
            // textBoxEx4
            // 
            this.textBoxEx4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx4.Location = new System.Drawing.Point(879, 497);
            this.textBoxEx4.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxEx4.MaxLength = 10;
            this.textBoxEx4.Name = "textBoxEx4";
            this.textBoxEx4.Size = new System.Drawing.Size(163, 30);
            this.textBoxEx4.TabIndex = 52;
            this.textBoxEx4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxEx4.Click += new System.EventHandler(this.textBoxClick);
            this.textBoxEx4.TextChanged += new System.EventHandler(this.textBoxEx4_TextChanged);
            // 
            // smilePic
            // 
            this.smilePic.Location = new System.Drawing.Point(573, 635);
            this.smilePic.Margin = new System.Windows.Forms.Padding(4);
            this.smilePic.Name = "smilePic";
            this.smilePic.Size = new System.Drawing.Size(240, 251);
            this.smilePic.TabIndex = 53;
            this.smilePic.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(200, 460);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(171, 28);
            this.label1.TabIndex = 55;
            this.label1.Text = "System Code:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PastePicBox
            // 
            this.PastePicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PastePicBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PastePicBox.Location = new System.Drawing.Point(52, 313);
            this.PastePicBox.Margin = new System.Windows.Forms.Padding(4);
            this.PastePicBox.Name = "PastePicBox";
            this.PastePicBox.Size = new System.Drawing.Size(152, 144);
            this.PastePicBox.TabIndex = 56;
            this.PastePicBox.TabStop = false;
            this.PastePicBox.Click += new System.EventHandler(this.PastePicBox_Click);
            // 
            // ExitLab
            // 
            this.ExitLab.BackColor = System.Drawing.Color.Transparent;
            this.ExitLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ExitLab.Location = new System.Drawing.Point(1085, 276);
            this.ExitLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.ExitLab.Name = "ExitLab";
            this.ExitLab.Size = new System.Drawing.Size(263, 119);
            this.ExitLab.TabIndex = 57;
            this.ExitLab.Visible = false;
            this.ExitLab.Click += new System.EventHandler(this.ExitLab_Click);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeight = 50;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Description});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(1092, 534);
            this.dgv1.Margin = new System.Windows.Forms.Padding(4);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 40;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(225, 76);
            this.dgv1.TabIndex = 135;
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // Description
            // 
            this.Description.HeaderText = "Vendor";
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Width = 169;
            // 
            // VendorIDLab
            // 
            this.VendorIDLab.BackColor = System.Drawing.Color.White;
            this.VendorIDLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VendorIDLab.Location = new System.Drawing.Point(1092, 496);
            this.VendorIDLab.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.VendorIDLab.Name = "VendorIDLab";
            this.VendorIDLab.Size = new System.Drawing.Size(225, 36);
            this.VendorIDLab.TabIndex = 136;
            this.VendorIDLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActivationCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1365, 945);
            this.Controls.Add(this.VendorIDLab);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PastePicBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxEx4);
            this.Controls.Add(this.textBoxEx3);
            this.Controls.Add(this.textBoxEx2);
            this.Controls.Add(this.textBoxEx1);
            this.Controls.Add(this.ExitLab);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.KBDpic);
            this.Controls.Add(this.smilePic);
            this.Margin = new System.Windows.Forms.Padding(9, 7, 9, 7);
            this.Name = "ActivationCode";
            this.Text = "ActivationCode";
            this.Load += new System.EventHandler(this.ActivationCode_Load);
            this.Click += new System.EventHandler(this.ActivationCode_Click);
            this.DoubleClick += new System.EventHandler(this.ActivationCode_DoubleClick);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ActivationCode_MouseMove);
            this.Controls.SetChildIndex(this.smilePic, 0);
            this.Controls.SetChildIndex(this.KBDpic, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.ExitLab, 0);
            this.Controls.SetChildIndex(this.textBoxEx1, 0);
            this.Controls.SetChildIndex(this.textBoxEx2, 0);
            this.Controls.SetChildIndex(this.textBoxEx3, 0);
            this.Controls.SetChildIndex(this.textBoxEx4, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.PastePicBox, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.VendorIDLab, 0);
            this.Controls.SetChildIndex(this.ShiftPic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KBDpic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smilePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PastePicBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
