/*
 * Drives a settings screen for one tool, which is a plain tool, a tool assembly with a BIN or
 * common assignment (TlHdAsmby 3 or 2), or a BIN or common tool without a head. The constructor
 * stores the tool and sets one kind flag. Load then reads feed, speed, Zmax, rapid feed, coolant
 * and cut direction from the tables that flag selects and paints their state images. Clicks on hot
 * rectangles or labels open the material, feed/speed and profile dialogs, toggle coolant and cut
 * direction with an immediate database write, or save Zmax and rapid feed. Those two values are
 * kept as old/new pairs, so only changed values are written. After each change the smart-tool data
 * and the alias tools' profiles are rechecked, and alias tools without a profile are listed in
 * dgv1 inside aliasCheckPanel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.ZenvaTo
{
    public partial class SmtTlSetBaseFrm : PadBaseForm
    {
        /// <summary>
        /// Starting hit areas for this form's own click zones. myInitial gathers them into
        /// myRectArray, and SmtTlSetBaseFrm_Click and IsActiveRectBase test against that array.
        /// </summary>
        private MyRectangle materialRect = new MyRectangle(5, 30, 168, 54),
                    feedSpdRect = new MyRectangle(5, 86, 168, 80),
                    profileRect = new MyRectangle(330, 88, 62, 76),
                    floodCoolRect = new MyRectangle(548, 89, 76, 76),
                    spdlCoolRect = new MyRectangle(635, 89, 76, 76),
                    spdlCWRect = new MyRectangle(718, 89, 76, 76);
        /// <summary>
        /// The index order matters: 0 material, 1 feed and speed, 2 profile, 3 flood coolant, 4
        /// spindle coolant, 5 cut direction. The click handler and IsActiveRectBase address entries
        /// by these indexes. The array is null until myInitial runs on Load.
        /// </summary>
        private MyRectangle[] myRectArray;

        /// <summary>
        /// Holds a Tool, BinTool or CMTool, and the kind flags below decide which cast each method
        /// may use. It stays null with the parameterless constructor, and Load then stops right
        /// after building the hit areas.
        /// </summary>
        protected BasicTool basicTl;
      
        /// <summary>
        /// Zmax as last loaded or saved. Save writes newEmax only when it differs from this, and
        /// chkBaseFormInputChanged compares the pair.
        /// </summary>
        protected decimal oldEmax;
        protected decimal newEmax;
        /// <summary>
        /// Rapid feed follows the same rule. The Save helpers write only when old and new differ,
        /// then copy new into old and into basicTl.RapidFeed.
        /// </summary>
        protected decimal oldRapidFeed;
        protected decimal newRapidFeed;

        /// <summary>
        /// The constructors set at most one of these four flags. When all four are false the tool
        /// is a plain Tool whose TlHdAsmby is neither 2 nor 3.
        /// </summary>
        protected bool IsBinTlNoHd = false;//Tool without Tool Head, BIN
        protected bool IsComTlNoHd = false;//Tool without Tool Head, Common
        protected bool IsBinAssmbly = false;//BIN tool assembly
        protected bool IsComAssmbly = false;//Common tool assembly
        /// <summary>
        /// When true, SetSaveNextPicVis keeps saveNextPic hidden whatever the tool's status.
        /// </summary>
        protected bool FromRoutine = false;
        /// <summary>
        /// Filled by SetToolID: the assigned tool ID for assemblies, otherwise the tool's own ID.
        /// </summary>
        protected string toolID = string.Empty;

        /// <summary>
        /// Built once in the constructor from the typed tool. Save uses it to write Zmax, while
        /// GetEmax reads through a fresh handler each time.
        /// </summary>
        private EmaxHandler emaxHandler;
        /// <summary>
        /// Placeholder drawn in the Profile column of every alias grid row. SetBackGround loads it,
        /// and Load always runs that in its finally block.
        /// </summary>
        private Image noProfImg;
        /// <summary>
        /// Read once on Load. While false, GotoMinLenPage and dgv1_CellClick refuse to open the
        /// profile dialog and show a message instead.
        /// </summary>
        private bool profileOn = false;
        /// <summary>
        /// Result of the last alias profile check. It starts true and decides the cursor and the
        /// panel behaviour on ToolTypePic and DataMissPic.
        /// </summary>
        protected bool aliasDataOKFlag = true;

        /// <summary>
        /// Leaves basicTl null and every kind flag false, so Load stops after myInitial.
        /// </summary>
        public SmtTlSetBaseFrm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// TlHdAsmby 3 marks a BIN assembly and 2 a common assembly; any other value leaves the
        /// tool treated as plain. SetToolID runs last because it reads these flags.
        /// </summary>
        public SmtTlSetBaseFrm(Tool twTl, bool FromRoutine)
        {
            InitializeComponent();
            this.basicTl = twTl;
            this.FromRoutine = FromRoutine;
            if (twTl.TlHdAsmby == 3)
            {
                IsBinAssmbly = true;
            }
            else if (twTl.TlHdAsmby == 2)
            {
                IsComAssmbly = true;
            }

            this.emaxHandler = new EmaxHandler(twTl);

            SetToolID();
        }
        /// <summary>
        /// The BinTool and CMTool overloads mark the tool as having no head. That routes every
        /// later read and write to the BinTool or CMTool tables, keyed by the tool's own ID.
        /// </summary>
        public SmtTlSetBaseFrm(BinTool binTl, bool FromRoutine)
        {
            InitializeComponent();
            this.basicTl = binTl;
            this.FromRoutine = FromRoutine;
            IsBinTlNoHd = true;
            this.emaxHandler = new EmaxHandler(binTl);

            SetToolID();
        }
        public SmtTlSetBaseFrm(CMTool comTl, bool FromRoutine)
        {
            InitializeComponent();
            this.basicTl = comTl;
            this.FromRoutine = FromRoutine;
            IsComTlNoHd = true;
            this.emaxHandler = new EmaxHandler(comTl);

            SetToolID();
        }

        /// <summary>
        /// Assemblies are identified by AsgndTlID, so the cast to Tool is taken only when an
        /// assembly flag is set. Errors are shown in MsgLab instead of propagating out of the
        /// constructor.
        /// </summary>
        private void SetToolID()
        {
            try
            {
                if (this.basicTl == null)
                {
                    return;
                }

                if (IsBinAssmbly || IsComAssmbly)
                {
                    this.toolID = ((Tool)this.basicTl).AsgndTlID;
                }
                else
                {
                    this.toolID = this.basicTl.ToolID;
                }
                
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Packs the six rectangles in the index order the click handler expects. It then hands the
        /// array by reference to myFunctionModel.Co_ordinateInitial before any hit test uses it.
        /// </summary>
        private void myInitial()
        {
            myRectArray = new MyRectangle[] { materialRect,    //0
                                             feedSpdRect,      //1
                                             profileRect,      //2
                                             floodCoolRect,    //3
                                             spdlCoolRect,     //4
                                             spdlCWRect        //5
                                             };
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }
        /// <summary>
        /// myInitial runs before the null check, so the click handler always has rectangles to
        /// test. Because SetBackGround sits in finally, the static images, noProfImg included, are
        /// loaded even after the early return or a caught exception.
        /// </summary>
        private void SmtTlSetBaseFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();

                if (this.basicTl == null)
                {
                    return;
                }
                // Captured here only; a change to the setting takes effect the next time the form
                // loads.
                this.profileOn = myFunctionModel.ProfileOn();

                myFunctionModel.GetTlTypePic(MachTlTypepic);

                SetFloodSpdlCWvisible();

                // Tools without a head show just their ID and load through GetBaseData. Assemblies
                // and plain tools go through LoadTlAssbly, which builds the tool number label
                // itself.
                if (IsBinTlNoHd || IsComTlNoHd)
                {
                    TWNoLab.Text = this.basicTl.ToolID;
                    GetBaseData();
                }
                else
                {
                    LoadTlAssbly();
                }
                SetProfStkVis();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
            finally
            {
                SetBackGround();
            }
        }
        /// <summary>
        /// Picks a table and key by tool kind, with the same mapping as SetTNameTID, and passes
        /// them with the tool to SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues. It runs
        /// before any coolant or direction image is drawn.
        /// </summary>
        private void SetFloodSpdlCWvisible()//The new added three tables FloodCool,SpdlCool,SpdlCW
        {
            if (IsBinTlNoHd)
            {
                SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues("BinTool", this.basicTl, this.basicTl.ToolID);
            }
            else if (IsComTlNoHd)
            {
                SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues("CMTool", this.basicTl, this.basicTl.ToolID);
            }
            else if (IsBinAssmbly)
            {
                SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues("BinTool", this.basicTl, ((Tool)this.basicTl).AsgndTlID);
            }
            else if (IsComAssmbly)
            {
                SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues("CMTool", this.basicTl, ((Tool)this.basicTl).AsgndTlID);
            }
            else
            {
                SQLFunctions.CheckIfDBNull_SetDefaultSpdlFloodCutValues("MstTlData", this.basicTl, this.basicTl.ToolID);
            }
        }

        /// <summary>
        /// The machine type picture depends on the kind: BIN and common tools without a head get
        /// fixed pictures, and all others go through myFunctionModel.GetTlTypePic. If one image
        /// load throws, the message goes to MsgLab and the images after it in this block stay
        /// unset.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                //Background image
                ProfileStkLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Prof9-Stk.jpg");
                myFunctionModel.GetNSavePic(NSavepic);
                saveNextPic.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTB-Stk.png");
                DataMissPic.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTStatno-Stk.jpg");
                aliasCheckPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Aliascheck.jpg");

                if (this.IsBinTlNoHd)
                {
                    MachTlTypepic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Bin-C.jpg");
                }
                else if (this.IsComTlNoHd)
                {
                    MachTlTypepic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Common\\Common.jpg");
                }
                else
                {
                    myFunctionModel.GetTlTypePic(MachTlTypepic);
                }

                //Prepare the clear profile image
                noProfImg = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Prof9n-Stk.jpg");
            }

            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }

        }
        /// <summary>
        /// Refreshes every displayed value for a tool without a head. The call sequence matches the
        /// tail of LoadTlAssbly.
        /// </summary>
        public void GetBaseData()
        {
            ShowFdSpdEmaxFn();            
            GetToolPic(this.basicTl);
            GetSqRapidFeed(this.basicTl);
            GetFloodCoolStk(this.basicTl);
            GetSpindleCoolStk(this.basicTl);
            GetCutDirection(this.basicTl);
        }
        /// <summary>
        /// For either assembly kind the label reads ToolNum, a slash and AsgndTlID; for example,
        /// tool 12 assigned to ID X shows "12/X". A plain tool shows only its number.
        /// </summary>
        private void LoadTlAssbly()
        {
            if (IsBinAssmbly)
            {
                TWNoLab.Text = this.basicTl.ToolNum + "/" + ((Tool)this.basicTl).AsgndTlID;

                // For BIN assemblies the SpdlCW column of the assigned BinTool row is read. Each
                // NULL found is replaced by true, both in basicTl and in the database, so the cut
                // direction image drawn below has a defined value.
                using (SqlConnection cnn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.CommandText = SQLFunctions.CmdSelect("BinTool", "SpdlCW", "ToolID", ((Tool)this.basicTl).AsgndTlID);

                    cnn.Open();
                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (dr[0] == DBNull.Value)
                            {
                                this.basicTl.SpdlCW = true;
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("BinTool", "SpdlCW", true, "ToolID", ((Tool)this.basicTl).AsgndTlID));
                            }
                        }
                        dr.Close();
                    }
                    cnn.Close();
                }
            }
            else if (IsComAssmbly)
            {
                TWNoLab.Text = this.basicTl.ToolNum + "/" + ((Tool)this.basicTl).AsgndTlID;
            }
            else
            {
                TWNoLab.Text = this.basicTl.ToolNum.ToString();
            }

            // Same refresh order as GetBaseData. GetCutDirection reads basicTl.SpdlCW, so it sees
            // any default set above.
            ShowFdSpdEmaxFn();            
            GetToolPic(this.basicTl);
            GetSqRapidFeed(this.basicTl);
            GetFloodCoolStk(this.basicTl);
            GetSpindleCoolStk(this.basicTl);
            GetCutDirection(this.basicTl);
        }
        /// <summary>
        /// The profile image is shown only when the tool reports an existing profile. Tools without
        /// a head call the BasicTool check, and all others call it through a Tool cast.
        /// </summary>
        protected void SetProfStkVis()
        {
            bool OK = false;

            if (IsBinTlNoHd || IsComTlNoHd)
            {
                OK = this.basicTl.CheckTlProfileExist();
            }
            else
            {
                OK = ((Tool)this.basicTl).CheckTlProfileExist();
            }

            if (OK)
            {
                ProfileStkLab.Visible = true;
            }
            else
            {
                ProfileStkLab.Visible = false;
            }
        }
        /// <summary>
        /// Feed and speed come from a machining table chosen by kind: BinTlMachingData for BIN
        /// tools and BIN assemblies, CMTlMachingData for the common ones, MachingData for plain
        /// tools. Assemblies are keyed by AsgndTlID. The method ends in GetEmax, so every refresh
        /// also resets the Zmax pair.
        /// </summary>
        protected void ShowFdSpdEmaxFn()
        {
            MaterialLabel.Text = myStaticVar.SelMaterialStr;

            decimal fdVal;
            int spdVal;
            if (this.IsBinTlNoHd)
            {
                SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", this.basicTl.ToolID, out fdVal, out spdVal);
            }
            else if (this.IsComTlNoHd)
            {
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", this.basicTl.ToolID, out fdVal, out spdVal);
            }
            else if (this.IsBinAssmbly)
            {
                SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", ((Tool)this.basicTl).AsgndTlID, out fdVal, out spdVal);
            }
            else if (this.IsComAssmbly)
            {
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", ((Tool)this.basicTl).AsgndTlID, out fdVal, out spdVal);
            }
            else
            {
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", this.basicTl.ToolID, out fdVal, out spdVal);
            }
            myFunctionModel.SetDecimalFormat(FeedLab, fdVal);
            SpeedLab.Text = spdVal.ToString();

            GetEmax();
        }
        /// <summary>
        /// Setting the box text fires ZmaxBoxEx_TextChanged, which already assigns newEmax. The
        /// lines below then set oldEmax and newEmax to the parsed box text, so they match what is
        /// displayed and any unsaved Zmax edit is discarded.
        /// </summary>
        protected void GetEmax()
        {
            if (IsBinTlNoHd)
            {
                myFunctionModel.SetDecimalFormat(ZmaxBoxEx, new EmaxHandler((BinTool)this.basicTl).GetEmax());
            }
            else if (IsComTlNoHd)
            {
                myFunctionModel.SetDecimalFormat(ZmaxBoxEx, new EmaxHandler((CMTool)this.basicTl).GetEmax());
            }
            else
            {
                myFunctionModel.SetDecimalFormat(ZmaxBoxEx, new EmaxHandler((Tool)this.basicTl).GetEmax());
            }
            oldEmax = myConvertor.ToDecimal(ZmaxBoxEx.Text);
            newEmax = oldEmax;

            // Hook for subclasses to refresh their save image once the pair has been reset.
            UpdateSavePic();
        }
        private void GetToolPic(BasicTool tool)
        {
            myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);
        }
        /// <summary>
        /// The SQ group is looked up from the tool name and picture ID. The rapid feed pair is
        /// reset to the tool's value before the box is filled, so nothing counts as changed until
        /// the user edits the box.
        /// </summary>
        protected void GetSqRapidFeed(BasicTool tool)
        {
            // get SQ
            SQLabel.Text = SQFrm.getSQgroupID(tool.TlName, tool.TlPicID).ToString();
            oldRapidFeed = tool.RapidFeed;
            newRapidFeed = oldRapidFeed;
            FeedBoxEx.Text = oldRapidFeed.ToString();
        }

        /// <summary>
        /// FloodCool true shows flood2-Stk and false shows flood-Stk. The toggle calls this
        /// afterwards, so the picture follows the saved value.
        /// </summary>
        protected void GetFloodCoolStk(BasicTool tool)
        {
            if (tool.FloodCool)//ON
            {
                FldCooLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\flood2-Stk.jpg");
            }
            else//OFF
            {
                FldCooLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\flood-Stk.jpg");
            }
        }
        /// <summary>
        /// The file pairing is reversed compared with flood coolant: SpdlCool true shows spcool-Stk
        /// and false shows spcool2-Stk.
        /// </summary>
        protected void GetSpindleCoolStk(BasicTool tool)
        {
            if (tool.SpdlCool)//ON
            {
                spdlCooLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\spcool-Stk.jpg");
            }
            else//OFF
            {
                spdlCooLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\spcool2-Stk.jpg");
            }
        }
        /// <summary>
        /// SpdlCW true shows clockw2-Stk and false shows clockw-Stk.
        /// </summary>
        protected void GetCutDirection(BasicTool tool)
        {
            if (tool.SpdlCW)//ON
            {
                CutClockWLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\clockw2-Stk.jpg");
            }
            else//OFF
            {
                CutClockWLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\clockw-Stk.jpg");
            }
        }
        
        /// <summary>
        /// Flips SpdlCool, writes the new value at once through SaveSpdlFldCoolSpdlCW (no Save
        /// click is needed), then redraws the image.
        /// </summary>
        protected void ToggleSpindleCool(BasicTool tool)
        {
            if (tool.SpdlCool)
            {
                tool.SpdlCool = false;
                SaveSpdlFldCoolSpdlCW("SpdlCool", tool.SpdlCool);
            }
            else
            {
                tool.SpdlCool = true;
                SaveSpdlFldCoolSpdlCW("SpdlCool", tool.SpdlCool);
            }
            GetSpindleCoolStk(tool);
        }
        /// <summary>
        /// Same flip, write and redraw for SpdlCW. SaveSpdlFldCoolSpdlCW then reports the new
        /// direction in MsgLab.
        /// </summary>
        protected void ToggleCutClockWise(BasicTool tool)
        {
            if (tool.SpdlCW)
            {
                tool.SpdlCW = false;
                SaveSpdlFldCoolSpdlCW("SpdlCW", tool.SpdlCW);
            }
            else
            {
                tool.SpdlCW = true;
                SaveSpdlFldCoolSpdlCW("SpdlCW", tool.SpdlCW);
            }
            GetCutDirection(tool);
        }
        /// <summary>
        /// Assemblies and plain tools share SaveRapidFeed, and the two headless kinds have their
        /// own helpers. oldEmax advances only when SaveEmax reports success, so a failed write
        /// leaves Zmax pending for the next Save and chkBaseFormInputChanged keeps returning true.
        /// </summary>
        private void Save()
        {
            if (IsBinTlNoHd)
            {
                SaveBinTlNoHdRapidFeed();
            }
            else if (IsComTlNoHd)
            {
                SaveCMTlNoHdRapidFeed();
            }
            else
            {
                SaveRapidFeed();
            }

            //Save Zmax only if it changed
            if (oldEmax != newEmax)
            {
                if (this.emaxHandler.SaveEmax(newEmax.ToString()))
                {
                    this.oldEmax = newEmax;
                }
            }
        }
        /// <summary>
        /// Update-or-insert: the RapidFeed row is updated by ToolID, and when the update does not
        /// report exactly one row, a new ToolID/RapidFeed row is inserted. The log says "Update"
        /// when the old value was above zero and "Set" otherwise; for example, 0 to 300 logs "Set
        /// Bin tool Rapid Feed value [300]".
        /// </summary>
        private void SaveBinTlNoHdRapidFeed()
        {
            if (oldRapidFeed != newRapidFeed)
            {
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RapidFeed", "RapidFeed", newRapidFeed, "ToolID", this.basicTl.ToolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RapidFeed", "ToolID", "RapidFeed", this.basicTl.ToolID, newRapidFeed.ToString());
                }

                ((BinTool)this.basicTl).SaveLastUserHandleTl();

                string log;
                if (oldRapidFeed > 0)
                    log = string.Concat("Update Bin tool Rapid Feed value from [", oldRapidFeed, "] to [", newRapidFeed, "]");
                else
                    log = string.Concat("Set Bin tool Rapid Feed value [", newRapidFeed, "]");
                myFunctionModel.SaveEventLog(log, "");

                // Copied only after the write and log, so a thrown database error leaves the
                // change pending.
                this.oldRapidFeed = newRapidFeed;
                this.basicTl.RapidFeed = newRapidFeed;
            }
        }
        /// <summary>
        /// Same update-or-insert, log and pair update as the BIN version, but it casts to CMTool
        /// and logs common-tool text.
        /// </summary>
        private void SaveCMTlNoHdRapidFeed()
        {
            if (oldRapidFeed != newRapidFeed)
            {
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RapidFeed", "RapidFeed", newRapidFeed, "ToolID", basicTl.ToolID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RapidFeed", "ToolID", "RapidFeed", basicTl.ToolID, newRapidFeed.ToString());
                }

                ((CMTool)basicTl).SaveLastUserHandleTl();

                string log;
                if (oldRapidFeed > 0)
                    log = string.Concat("Update Common tool Rapid Feed value from [", oldRapidFeed, "] to [", newRapidFeed, "]");
                else
                    log = string.Concat("Set Common tool Rapid Feed value [", newRapidFeed, "]");
                myFunctionModel.SaveEventLog(log, "");

                this.oldRapidFeed = newRapidFeed;
                this.basicTl.RapidFeed = newRapidFeed;
            }
        }
        /// <summary>
        /// Assemblies key the RapidFeed row by AsgndTlID and plain tools by ToolID. The log text
        /// built here serves both assembly branches, and the plain tool branch replaces it with its
        /// own wording.
        /// </summary>
        private void SaveRapidFeed()
        {
            if (oldRapidFeed != newRapidFeed)
            {
                string log;
                if (oldRapidFeed > 0)
                    log = string.Concat("Update Bin tool assembly Rapid Feed value from [", oldRapidFeed, "] to [", newRapidFeed, "]");
                else
                    log = string.Concat("Set Bin tool assembly Rapid Feed value [", newRapidFeed, "]");

                if (IsBinAssmbly)
                {
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RapidFeed", "RapidFeed", newRapidFeed, "ToolID", ((Tool)this.basicTl).AsgndTlID)) != 1)
                    {
                        SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RapidFeed", "ToolID", "RapidFeed", ((Tool)this.basicTl).AsgndTlID, newRapidFeed.ToString());
                    }
                    this.basicTl.SaveLastUserHandleTl();
                    EventLogTlAssmblyFn((Tool)this.basicTl, log);
                }
                else if (IsComAssmbly)
                {
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RapidFeed", "RapidFeed", newRapidFeed, "ToolID", ((Tool)this.basicTl).AsgndTlID)) != 1)
                    {
                        SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RapidFeed", "ToolID", "RapidFeed", ((Tool)this.basicTl).AsgndTlID, newRapidFeed.ToString());
                    }
                    // A common assembly also copies the value into the in-memory common tool list
                    // at AsgndTn - 1; tool number 1 is index 0.
                    TWformObject.Instance.comTool[((Tool)this.basicTl).AsgndTn - 1].RapidFeed = newRapidFeed;
                    this.basicTl.SaveLastUserHandleTl();
                    EventLogTlAssmblyFn((Tool)this.basicTl, log);
                }
                else
                {
                    string toolID = this.basicTl.ToolID;
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("RapidFeed", "RapidFeed", newRapidFeed, "ToolID", toolID)) != 1)
                    {
                        SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "RapidFeed", "ToolID", "RapidFeed", toolID, newRapidFeed.ToString());
                    }
                    this.basicTl.SaveLastUserHandleTl();

                    if (oldRapidFeed > 0)
                        log = string.Concat("Update tool Rapid Feed value from [", oldRapidFeed, "] to [", newRapidFeed, "]");
                    else
                        log = string.Concat("Set tool Rapid Feed value [", newRapidFeed, "]");
                    EventLogTlFn((Tool)this.basicTl, log);
                }

                this.oldRapidFeed = newRapidFeed;
                this.basicTl.RapidFeed = newRapidFeed;
            }
        }
        /// <summary>
        /// Writes one boolean column of the tool's row, using the table and key from SetTNameTID,
        /// so the value lands in BinTool, CMTool or MstTlData. The message always reports the
        /// direction, but for coolant only turning on is reported. Turning coolant off leaves
        /// MsgLab as CleanUpMsg left it.
        /// </summary>
        private void SaveSpdlFldCoolSpdlCW(string name, bool value)
        {
            CleanUpMsg();

            string tableName;
            string tlID;
            SetTNameTID(out tableName, out tlID);

            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(tableName, name, value, "ToolID", tlID));
            
            SetValueSpdlFldSpdCW(this.basicTl, name, value);

            if (name == "SpdlCW")
            {
                if (value)
                {
                    MsgLab.Text = "Clockwise!";
                }
                else
                {
                    MsgLab.Text = "CounterClocksise!";
                }
            }
            else
            {
                if (value)
                {
                    MsgLab.Text = "Turned ON!";
                }
            }
        }

        /// <summary>
        /// Only the three names the toggles use are recognised; any other name leaves the tool
        /// unchanged.
        /// </summary>
        private void SetValueSpdlFldSpdCW(BasicTool tool, string name, bool value)
        {
            if (name == "SpdlCool")
            {
                tool.SpdlCool = value;
            }
            else if (name == "SpdlCW")
            {
                tool.SpdlCW = value;
            }
            else if (name == "FloodCool")
            {
                tool.FloodCool = value;
            }
        }

        /// <summary>
        /// Same kind-to-table mapping as SetFloodSpdlCWvisible. Assemblies use the assigned tool's
        /// ID, and all other kinds use the tool's own ID.
        /// </summary>
        private void SetTNameTID(out string tableName, out string tlID)
        {
            if (IsBinTlNoHd)
            {
                tableName = "BinTool";
                tlID = this.basicTl.ToolID;
            }
            else if (IsComTlNoHd)
            {
                tableName = "CMTool";
                tlID = this.basicTl.ToolID;
            }
            else if (IsBinAssmbly)
            {
                tableName = "BinTool";
                tlID = ((Tool)this.basicTl).AsgndTlID;
            }
            else if (IsComAssmbly)
            {
                tableName = "CMTool";
                tlID = ((Tool)this.basicTl).AsgndTlID;
            }
            else
            {
                tableName = "MstTlData";
                tlID = this.basicTl.ToolID;
            }
        }
        /// <summary>
        /// Builds text such as "&lt;str&gt; for tool assembly [TW12/X] of "c" Tool Wall", where c
        /// is the second character of MachTlTypeChosen; Substring(1, 1) throws if that string is
        /// shorter than two characters. The tool number goes in as the log's second argument.
        /// </summary>
        public void EventLogTlAssmblyFn(Tool tool, string str)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(str);

            sb.Append(" for tool assembly [TW");
            sb.Append(tool.ToolNum);
            sb.Append("/");
            sb.Append(tool.AsgndTlID);
            sb.Append("] of \"");
            sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            sb.Append("\" Tool Wall");

            myFunctionModel.SaveEventLog(sb.ToString(), tool.ToolNum.ToString());
        }
        /// <summary>
        /// Same wording as EventLogTlAssmblyFn but without the assigned ID inside the brackets.
        /// </summary>
        public void EventLogTlFn(Tool tool, string str)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(str);

            sb.Append(" for tool assembly [TW");
            sb.Append(tool.ToolNum);
            sb.Append("] of \"");
            sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
            sb.Append("\" Tool Wall");

            myFunctionModel.SaveEventLog(sb.ToString(), tool.ToolNum.ToString());
        }
        /// <summary>
        /// Builds an UPDATE with two equality conditions as literal SQL text. Names are bracketed
        /// with ] doubled, and values are single-quoted with ' doubled; for example, the value a'b
        /// becomes 'a''b'.
        /// </summary>
        protected string UpdateCmd(string table, string updateCol, string UpdateVal, string cond1, string condV1, string cond2, string condV2)
        {
            StringBuilder str = new StringBuilder();
            str.Append("UPDATE [dbo].[");
            str.Append(EscapeSqlName(table));
            str.Append("] SET [");
            str.Append(EscapeSqlName(updateCol));
            str.Append("] = '");
            str.Append(EscapeSqlValue(UpdateVal));
            str.Append("' WHERE [");
            str.Append(EscapeSqlName(cond1));
            str.Append("] ='");
            str.Append(EscapeSqlValue(condV1));
            str.Append("' AND [");
            str.Append(EscapeSqlName(cond2));
            str.Append("] ='");
            str.Append(EscapeSqlValue(condV2));
            str.Append("'");

            return str.ToString();
        }
        /// <summary>
        /// Null input returns null, which StringBuilder.Append adds as nothing, so a null value
        /// produces an empty quoted literal.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        private static string EscapeSqlName(string name)
        {
            return name == null ? null : name.Replace("]", "]]");
        }

        /// <summary>
        /// Areas are tested in order and the first match wins: the base save, exit and return
        /// rectangles, then this form's six zones, and otherwise PadBaseClick. Save runs only while
        /// NSavepic is hidden.
        /// </summary>
        protected void SmtTlSetBaseFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                if (RectArray[0].IsInside(cursorX, cursorY))//save
                {
                    if (!NSavepic.Visible)
                    {
                        Save();
                    }
                }
                else if (RectArray[2].IsInside(cursorX, cursorY))//exit
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(cursorX, cursorY))//return
                {
                    ReturnFn();
                }
                else if (myRectArray[0].IsInside(cursorX, cursorY))//Select material
                {
                    SelectMaterialFn();
                }
                else if (myRectArray[1].IsInside(cursorX, cursorY))//feed and speed
                {
                    GoToFeedSpeedPage();
                }
                else if (myRectArray[2].IsInside(cursorX, cursorY))//Profile
                {
                    ProfileFn();
                }
                else if (myRectArray[3].IsInside(cursorX, cursorY))//flood
                {
                    // A visible label sits over this zone and takes the click itself through
                    // FldCooLab_Click. The form only sees the click while the label is hidden, so
                    // it shows the label and then toggles.
                    if (!FldCooLab.Visible)
                    {
                        FldCooLab.Visible = true;
                        SaveFloodCool();
                    }
                }
                else if (myRectArray[4].IsInside(cursorX, cursorY))//spdl cool
                {
                    if (!spdlCooLab.Visible)
                    {
                        spdlCooLab.Visible = true;
                        SaveSpdlCool();
                    }
                }
                else if (myRectArray[5].IsInside(cursorX, cursorY))//Cut CW
                {
                    if (!CutClockWLab.Visible)
                    {
                        CutClockWLab.Visible = true;
                        SaveSpdlCW();
                    }
                }
                else
                {
                    PadBaseClick(cursorX, cursorY);
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }

        }
        /// <summary>
        /// Opens the material dialog modally, 4 pixels right of and 90 below the form's top-left
        /// corner. Afterwards it reloads feed, speed and Zmax for the chosen material and rechecks
        /// the data.
        /// </summary>
        private void SelectMaterialFn()
        {
            Point scrPt = this.Location;
            MtrlSelFrm dlg = new CaldeVo.ToolStatus.MtrlSelFrm(scrPt.X + 4, this.Location.Y + 90);
            dlg.ShowDialog(this);
            dlg.Dispose();

            ShowFdSpdEmaxFn();
            CheckSmtTlDataMissing();
        }
        /// <summary>
        /// Both checks always run, and the alias check also rebuilds dgv1. When either fails, the
        /// missing-data icon shows with the smart-tool message. The panel is only shown in that
        /// branch and never hidden there, so a panel already open stays up when only the smart-tool
        /// check fails.
        /// </summary>
        protected virtual void CheckSmtTlDataMissing()
        {
            //Check if Not zenvato ready
            string message;
            bool OK = ChkSmartTlOKFn(out message);

            //check if Alias tl has data ready
            aliasDataOKFlag = CheckSmtAliasTlDataOk();

            if (OK && aliasDataOKFlag)
            {
                DataMissPic.Visible = false;
                aliasCheckPanel.Visible = false;
            }
            else
            {
                DataMissPic.Visible = true;
                MsgLab.Text = message;

                if (!aliasDataOKFlag)
                {
                    aliasCheckPanel.Visible = true;
                    MsgLab.Text = message;
                }

            }
        }
        /// <summary>
        /// Casts by kind; assemblies and plain tools both use Tool.CheckSmartTlDataReady.
        /// </summary>
        private bool ChkSmartTlOKFn(out string message)
        {
            bool OK = true;

            if (IsBinTlNoHd)
            {
                OK = ((BinTool)this.basicTl).CheckSmartTlDataReady(out message);
            }
            else if (IsComTlNoHd)
            {
                OK = ((CMTool)this.basicTl).CheckSmartTlDataReady(out message);
            }
            else
            {
                OK = ((Tool)this.basicTl).CheckSmartTlDataReady(out message);
            }
            return OK;
        }
        /// <summary>
        /// Headless tools and assemblies pass at once. A plain tool passes when its TlHdAsmby is
        /// non-zero or it is a slave, so only a non-slave tool with TlHdAsmby 0 has its alias tools
        /// checked.
        /// </summary>
        private bool CheckSmtAliasTlDataOk()
        {
            if (IsBinTlNoHd || IsComTlNoHd || IsBinAssmbly || IsComAssmbly)
            {
                return true;
            }
            //For non-alias tool or slave tool, no need to check
            if (((Tool)this.basicTl).TlHdAsmby != 0 || ((Tool)this.basicTl).Alias == "Slave")
            {
                return true;
            }

            // Cleared before refilling, so repeated checks do not pile up rows.
            dgv1.RowCount = 0;
            List<int> lst = new List<int>();
            // An empty list leaves OK true and the grid empty.
            lst = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", ((Tool)this.basicTl).ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);

            bool OK = true;
            for (int i = 0; i < lst.Count; i++)
            {
                int toolNum = lst[i];
                // Tool numbers are 1-based, so tool 5 is tool[4].
                Tool tl = TWformObject.Instance.tool[toolNum - 1];
                bool profile = tl.CheckTlProfileExist();
                if (!profile)
                {
                    OK = false;
                    AddAliasTlNoProfile(tl);
                }
            }

            return OK;
        }
        /// <summary>
        /// Column 2 stays empty because the painter draws noProfImg there. Hidden column 3 holds
        /// UseStatus, which the painter reads to choose the column 0 image.
        /// </summary>
        private void AddAliasTlNoProfile(Tool aliasTl)
        {
            dgv1.RowCount += 1;
            int LastRow = dgv1.RowCount - 1;

            dgv1[0, LastRow].Value = aliasTl.ToolNum;
            dgv1[1, LastRow].Value = aliasTl.Picture;
            dgv1[3, LastRow].Value = aliasTl.UseStatus;
        }

        /// <summary>
        /// Builds the dialog around the matching object: headless tools directly, a common assembly
        /// (TlHdAsmby 2) through the common tool at AsgndTn - 1, and BIN assemblies or plain tools
        /// through the Tool itself. The form refreshes only if the dialog did not set Exit.
        /// </summary>
        private void GoToFeedSpeedPage()
        {
            FeedSpeed dlg;
            if (IsComTlNoHd)
            {
                dlg = new CaldeVo.ToolStatus.FeedSpeed((CMTool)this.basicTl);
            }
            else if (IsBinTlNoHd)
            {
                dlg = new CaldeVo.ToolStatus.FeedSpeed((BinTool)this.basicTl);
            }
            else if (((Tool)this.basicTl).TlHdAsmby == 2)
            {
                dlg = new FeedSpeed(TWformObject.Instance.comTool[((Tool)this.basicTl).AsgndTn - 1]);
            }
            else
            {
                dlg = new FeedSpeed((Tool)this.basicTl);
            }
            ShowDialogForm(dlg);

            if (!Exit)
            {
                ShowFdSpdEmaxFn();
                CheckSmtTlDataMissing();
            }
        }
        /// <summary>
        /// Pad key 13 types a decimal point after the base handling.
        /// </summary>
        protected override void No13BttnFn()
        {
            base.No13BttnFn();
            Input(".");
        }
        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// True when the cursor is inside any area the click handler acts on, or inside pad
        /// rectangle 16.
        /// </summary>
        protected bool IsActiveRectBase(int cursorX, int cursorY)
        {
            //main command rect
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                this.myRectArray[0].IsInside(cursorX, cursorY) ||
                this.myRectArray[1].IsInside(cursorX, cursorY) ||
                this.myRectArray[2].IsInside(cursorX, cursorY) ||
                this.myRectArray[3].IsInside(cursorX, cursorY) ||
                this.myRectArray[4].IsInside(cursorX, cursorY) ||
                this.myRectArray[5].IsInside(cursorX, cursorY) ||
                this.PadRect[16].IsInside(cursorX, cursorY))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns early when either input check rejects the text. Empty text keeps the previous
        /// newEmax; for example, clearing the box after typing 12.5 leaves newEmax at 12.5, so the
        /// change still counts.
        /// </summary>
        private void ZmaxBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotTextBoxEx(sender))
                {
                    return;
                }
                if (!myFunctionModel.ChkCommaInputForDecimal(this.ZmaxBoxEx))
                {
                    return;
                }

                if (this.ZmaxBoxEx.Text != "")
                {
                    this.newEmax = myConvertor.ToDecimal(ZmaxBoxEx.Text);
                }
                UpdateSavePic();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Rapid feed is a whole number: text that fails integer validation leaves newRapidFeed
        /// unchanged, and valid text is parsed as an int and widened to decimal.
        /// </summary>
        private void FeedBoxEx_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //validate for number
                if (!myFunctionModel.ValidateForInt(FeedBoxEx, MsgLab))
                {
                    return;
                }

                this.newRapidFeed = (decimal)myConvertor.ToInt32(FeedBoxEx.Text);
                UpdateSavePic();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Same flip, immediate write and redraw as the other two toggles.
        /// </summary>
        private void ToggleFloodCool(BasicTool tool)
        {
            if (tool.FloodCool)
            {
                tool.FloodCool = false;
                SaveSpdlFldCoolSpdlCW("FloodCool", tool.FloodCool);
            }
            else
            {
                tool.FloodCool = true;
                SaveSpdlFldCoolSpdlCW("FloodCool", tool.FloodCool);
            }
            GetFloodCoolStk(tool);
        }
        /// <summary>
        /// Clears the old message first, so MsgLab shows only the result of this toggle.
        /// </summary>
        private void FldCooLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                SaveFloodCool();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Smart-tool readiness is rechecked after every coolant change.
        /// </summary>
        private void SaveFloodCool()
        {
            ToggleFloodCool(this.basicTl);
            CheckSmtTlDataMissing();
        }
        /// <summary>
        /// No CleanUpMsg here, but SaveSpdlFldCoolSpdlCW calls it before writing.
        /// </summary>
        private void spdlCooLab_Click(object sender, EventArgs e)
        {
            try
            {
                SaveSpdlCool();
            }

            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void SaveSpdlCool()
        {
            ToggleSpindleCool(this.basicTl);
            CheckSmtTlDataMissing();
        }
        private void CutClockWLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                SaveSpdlCW();
            }

            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        private void SaveSpdlCW()
        {
            ToggleCutClockWise(this.basicTl);
            CheckSmtTlDataMissing();
        }
        /// <summary>
        /// Tools without a head have no profile dialog, so the request is ignored for them.
        /// </summary>
        private void ProfileFn()
        {
            //protection
            if (IsComTlNoHd || IsBinTlNoHd)
            {
                return;
            }
            GotoMinLenPage();
        }

        /// <summary>
        /// The dialog needs profileOn. When it closes without Exit, the profile image, Zmax and the
        /// data checks are refreshed, since the dialog may have changed them.
        /// </summary>
        private void GotoMinLenPage()
        {
            if (!profileOn)
            {
                MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                return;
            }

            MinLenFrm dlg = new CaldeVo.ToolStatus.MinLenFrm((Tool)this.basicTl);
            ShowDialogForm(dlg);

            if (!Exit)
            {
                SetProfStkVis();
                GetEmax();
                CheckSmtTlDataMissing();
            }
        }

        private void ProfileStkLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                ProfileFn();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Same action as a click in material zone 0, reached when the label receives the click.
        /// </summary>
        private void MaterialLabel_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                SelectMaterialFn();	
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// The designer also wires SpeedLab.Click here, so both the feed label and the speed label
        /// open the feed/speed dialog.
        /// </summary>
        private void FeedLab_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                GoToFeedSpeedPage();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Empty hook called whenever the Zmax or rapid feed pair changes or is reset.
        /// </summary>
        protected virtual void UpdateSavePic()
        {
            //You can overwrite this in each inherited class
        }
        /// <summary>
        /// True while either pair differs, meaning there are edits not yet saved.
        /// </summary>
        protected bool chkBaseFormInputChanged()
        {
            if (oldEmax != newEmax||
                oldRapidFeed != newRapidFeed)   
            {
                return true;
            }
      
            return false;
        }
        /// <summary>
        /// The button is hidden first. It is shown only when the form was not opened from a routine
        /// and the tool's UseStatus contains "M".
        /// </summary>
        protected void SetSaveNextPicVis()
        {
            //This fun is written to hide save Next Pic in Lrg TW
            this.saveNextPic.Visible = false;
            if (FromRoutine)
            {
                this.saveNextPic.Visible = false;
                return;
            }
            else
            {
                if (basicTl.UseStatus.Contains("M"))
                {
                    this.saveNextPic.Visible = true;
                }
            }
        }

        private void DatamissingLab_VisibleChanged(object sender, EventArgs e)
        {
            UpdateSaveNextPicVisible();
        }
        protected virtual void UpdateSaveNextPicVisible()
        {

        }

        /// <summary>
        /// Saves directly, without the NSavepic check the form click handler applies.
        /// </summary>
        private void saveNextPic_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                Save();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Runs whenever the form regains focus, including when a dialog closes. Because it ends in
        /// GetEmax, a Zmax typed but not saved is replaced by the stored value.
        /// </summary>
        private void SmtTlSetBaseFrm_Activated(object sender, EventArgs e)
        {
            try
            {
                //Showup with minlen page possibly changs data
                ShowFdSpdEmaxFn();
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
        /// <summary>
        /// Hides the panel only; the grid rows stay until the next alias check.
        /// </summary>
        private void closeLabel_Click(object sender, EventArgs e)
        {
            aliasCheckPanel.Visible = false;
        }

        /// <summary>
        /// The designer also wires DataMissPic.Click here. The panel opens only while the last
        /// alias check failed.
        /// </summary>
        protected virtual void ToolTypePic_Click(object sender, EventArgs e)
        {
            //You can either use this original event, or do override function for the different tabs
            if (aliasDataOKFlag)
            {
                aliasCheckPanel.Visible = false;
            }
            else
            {
                aliasCheckPanel.Visible = true;
            }
        }

        /// <summary>
        /// The hand cursor shows that a click here will open the alias panel.
        /// </summary>
        private void ToolTypePic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (aliasDataOKFlag)
            {
                ToolTypePic.Cursor = Cursors.Arrow;
            }
            else
            {
                ToolTypePic.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Same cursor rule as ToolTypePic, since a click here runs the same handler.
        /// </summary>
        private void DataMissPic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (aliasDataOKFlag)
            {
                DataMissPic.Cursor = Cursors.Arrow;
            }
            else
            {
                DataMissPic.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// Owner-draws the first three columns of data rows, while the hidden header row at index
        /// below zero keeps default painting.
        /// </summary>
        private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                const int X_INC = 6;
                const int THICKNESS = 1;

                if (e.RowIndex < 0)
                {
                    return;
                }

                // Column 0 draws the alias tool's status image, inset by 1 pixel and reduced by 3
                // in each size, then centres the number on it. For a cell 74 wide and text 20
                // wide, x is Left + 37 - 10 = Left + 27. Without an image, Handled stays false and
                // the grid paints normally.
                if (e.ColumnIndex == 0)//Should be the Tl No column for master tool
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    int toolNum = myConvertor.ToInt32(dgv1[e.ColumnIndex, e.RowIndex].Value);
                    Tool tl = TWformObject.Instance.tool[toolNum - 1];
                    string useSta = dgv1[3, e.RowIndex].Value.ToString();
                    Image img = tl.GetTlStatusImg(useSta, "Slave");
                    if (img != null)
                    {
                        e.Graphics.DrawImage(img
                            , e.CellBounds.Left + THICKNESS
                            , e.CellBounds.Top + THICKNESS
                            , e.CellBounds.Width - 3 * THICKNESS
                            , e.CellBounds.Height - 3 * THICKNESS);

                        SolidBrush fontSolidBrush = new SolidBrush(Color.Black);
                        string txt = dgv1[e.ColumnIndex, e.RowIndex].Value.ToString();
                        e.Graphics.DrawString(txt
                                            , this.dgv1.Font
                                            , fontSolidBrush
                                            , e.CellBounds.Left + e.CellBounds.Width / 2 - e.Graphics.MeasureString(txt, this.dgv1.Font).Width / 2
                                            , e.CellBounds.Top + e.CellBounds.Height / 2 - e.Graphics.MeasureString(txt, this.dgv1.Font).Height / 2);

                        e.Handled = true;
                    }

                }
                // Column 1 draws the tool picture with a 6 pixel margin; a 74 by 65 cell gives an
                // image at Left + 6, Top + 6, sized 61 by 52.
                if (e.ColumnIndex == 1)//Should be the tl image column
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    if (e.RowIndex <= dgv1.RowCount - 1)
                    {
                        if (dgv1[e.ColumnIndex, e.RowIndex].Value != null && dgv1[e.ColumnIndex, e.RowIndex].Value.ToString() != "")
                        {
                            Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[e.ColumnIndex, e.RowIndex].Value.ToString()));
                            e.Graphics.DrawImage(img
                                , e.CellBounds.Left + X_INC                             //center tl in the cell
                                , e.CellBounds.Top + X_INC
                                , e.CellBounds.Width - 2 * X_INC - THICKNESS
                                , e.CellBounds.Height - 2 * X_INC - THICKNESS);
                        }
                    }
                    e.Handled = true;
                }

                // Column 2 draws noProfImg at its own size, centred; a cell 72 wide with a 40-wide
                // image gives Left + 16.
                if (e.ColumnIndex == 2)//Should be the Profile image column
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    e.Graphics.DrawImage(noProfImg
                        , e.CellBounds.Left + (e.CellBounds.Width - noProfImg.Width) / 2
                        , e.CellBounds.Top + (e.CellBounds.Height - noProfImg.Height) / 2
                        , noProfImg.Width
                        , noProfImg.Height);
                    e.Handled = true;
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Sets the form's cursor, not the grid's, whenever the mouse is over any cell.
        /// </summary>
        private void dgv1_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Hand;
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }

        /// <summary>
        /// Opens the profile dialog for the alias tool in the clicked row, found by its number in
        /// column 0 minus one. It then reruns the checks, so a tool that now has a profile drops
        /// out of the rebuilt grid.
        /// </summary>
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (!profileOn)
                {
                    MsgLab.Text = "Master must turn on Profile switch first in Settings!";
                    return;
                }

                int toolNum = myConvertor.ToInt32(dgv1[0, e.RowIndex].Value);
                Tool tl = TWformObject.Instance.tool[toolNum - 1];
                MinLenFrm dlg = new CaldeVo.ToolStatus.MinLenFrm(tl);
                ShowDialogForm(dlg);

                if (!Exit)
                {
                    CheckSmtTlDataMissing();
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }
    }
}
