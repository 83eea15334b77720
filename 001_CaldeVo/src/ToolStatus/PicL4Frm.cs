/*
 * Shows the picture, name, description, logo and banner for one tool, and saves the chosen picture
 * and its details to the database. The tool is one of three kinds: a tool-wall tool, a common tool
 * whose IDs start with "C", or a bin tool whose IDs start with "BT". A constructor records the
 * context (the From code, tool numbers, picture ID). Load picks a loader from the TlTypeSel flags
 * and From, and the loader fills the controls and sets CreatTool, which SetBkgImage reads
 * afterwards. A click on a hit rectangle goes to SaveNextFn, which chooses a save routine. Each
 * save routine updates first and inserts if no row matched, restores the in-memory tool on a
 * failed insert, logs an event, and shares state through the static TlImgFile, the global
 * TWformObject tool arrays and myStaticVar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class PicL4Frm : my16BttnForm
    {
        /// <summary>
        /// Set to false at the start of every form click and to true once SaveNextFn passes its
        /// checks, before any save runs. It stays true if that save then throws.
        /// </summary>
        public bool SelectAct;
        /// <summary>
        /// TlName through Banner hold what was read for the chosen picture ID, or values copied
        /// from a master or bin tool. The save routines copy them into the tool object and its
        /// database rows. GetValuesForMyTlImg fills only the name, type and consumable type.
        /// </summary>
        string TlName = "";
        string HdName = "";
        string TlType = "";
        string TlConsumType = "";
        string Logo = "";
        string Banner = "";
        /// <summary>
        /// Picture ID from the first constructor. The other constructors leave it null, and
        /// GetTlPicAndNameFn then queries with an empty string.
        /// </summary>
        private string TlPicId;
        private string TWCBTNo;
        /// <summary>
        /// One-based tool number, so the global arrays are indexed at ToolNumber - 1. The bin and
        /// common-tool loaders overwrite it from myStaticVar at load time.
        /// </summary>
        private int ToolNumber;
        /// <summary>
        /// OldTlPicId through OldConsumType are snapshots taken before a save changes the tool
        /// object. A failed insert copies them back, so memory keeps matching the database.
        /// </summary>
        private string OldTlPicId;
        private string OldToolPic;
        private string OldToolName;
        private string OldHdName;
        private string OldToolType;
        private string OldConsumType;

        Tool MasterTl;
        /// <summary>
        /// Static, so every instance of this form shares it. The From == 3 loaders never assign it,
        /// and then show whatever file an earlier instance left here.
        /// </summary>
        public static string TlImgFile = "";
        int MasterTn;
        int AliasTn;
        Tool tool;
        /// <summary>
        /// Selects both the load branch and the save branch. This class tests the values 1 through
        /// 6, and any other value falls through to the general picture-selection path.
        /// </summary>
        int From;
        CMTool comtool;
        BinTool binTl;
        /// <summary>
        /// Hit area for opening the consumable assignment. It is put into myRectArray and passed
        /// through Co_ordinateInitial when the form loads.
        /// </summary>
        private MyRectangle AssgnConsumRect = new MyRectangle(432, 144, 113, 62);
        MyRectangle[] myRectArray;
        /// <summary>
        /// True only when the loaders decide this visit may create a tool that needs a consumable.
        /// It shows the consumable controls, enables the consumable hit area, requires a consumable
        /// before saving, and makes SaveConsumable write a carbide row.
        /// </summary>
        bool CreatTool;

        /// <summary>
        /// True when a tool holder is being created or the tool is already a holder assembly
        /// (TlHdAsmby == 1). It makes names read from the database and shown go to HdName instead
        /// of TlName.
        /// </summary>
        bool isHolder = false;
        /// <summary>
        /// Used for picking a picture for a tool-wall slot: stores the picture ID and From, and
        /// decides isHolder from the existing tool. Exceptions are shown in MsgLab rather than
        /// stopping construction.
        /// </summary>
        public PicL4Frm(string TWCBTNo, int toolNo, string Index, int From)
        {
            try
            {
                InitializeComponent();
                this.TWCBTNo = TWCBTNo;
                ToolNumber = toolNo;
                this.TlPicId = Index;
                this.From = From;
                if (toolNo > 0)
                {
                    // Tool numbers start at 1, so tool 5 is element 4 of the global array. A
                    // toolNo of 0 or less skips the lookup, and isHolder stays false.
                    Tool tm = TWformObject.Instance.tool[toolNo - 1];
                    if (TlTypeSel.CreateTlHolder || tm.TlHdAsmby == 1)
                    {
                        isHolder = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // Adds one extended window-style bit to whatever the base form requests. The
                // getter runs each time a window handle is created, so the bit is always present.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        void myInitial()
        {
            // Must run before the first click or mouse move, because those handlers index
            // myRectArray[0]. Load calls it first for that reason.
            this.myRectArray = new MyRectangle[]
            {
                AssgnConsumRect
            };
            // The array is passed by reference so the helper can adjust or replace the rectangles
            // in place before they are used for hit tests.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);
        }

        /// <summary>
        /// Used to show an alias of a master tool (From is expected to be 2). The master object and
        /// both tool numbers are kept for GenTlLoadFormFn, and ToolNumber comes from the globally
        /// chosen tool number.
        /// </summary>
        public PicL4Frm(int From, Tool MasterTl, int MasterTn, int AliasTn)
        {
            try
            {
                InitializeComponent();
                this.From = From;
                this.MasterTl = MasterTl;
                this.MasterTn = MasterTn;
                this.AliasTn = AliasTn;
                ToolNumber = myStaticVar.TlNumChosen;
                if (TlTypeSel.CreateTlHolder || MasterTl.TlHdAsmby == 1)
                {
                    isHolder = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Used when a bin tool is copied to a common tool (From 5) or to a tool-wall tool (other
        /// From values). The matching global array element is fetched at tn - 1 and given its
        /// number.
        /// </summary>
        public PicL4Frm(int From, int tn)
        {
            try
            {
                InitializeComponent();
                this.From = From;
                // Built from the globally chosen bin tool number on every call, whatever From is.
                // The From 4 and 5 loaders read its ID, name, description and picture.
                binTl = new BinTool("BT" + myStaticVar.BinTlNumChosen.ToString());
                ToolNumber = tn;
                if (From == 5)
                {
                    comtool = TWformObject.Instance.comTool[ToolNumber - 1];

                    comtool.ToolNum = ToolNumber;
                }
                else
                {
                    tool = TWformObject.Instance.tool[ToolNumber - 1];
                    tool.ToolNum = ToolNumber;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Reads picture file, name, type, consumable type, logo and banner for TlPicId from the
        /// service-pack database. The while loop lets the last matching row win. With no matching
        /// row, every field keeps its previous value, including the static TlImgFile.
        /// </summary>
        void GetTlPicAndNameFn()
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrSPDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [Pic],[ToolName],[ToolType],[ConsumType],[CompanyLogo],[Banner] FROM [dbo].[ToolPic] WHERE [ID]= @ID");
                SqlCommand cmmd = conn.CreateCommand();

                cmmd.CommandText = sb.ToString();
                cmmd.Parameters.AddWithValue("@ID", TlPicId ?? "");

                conn.Open();
                using (SqlDataReader sdr = cmmd.ExecuteReader())
                {

                    while (sdr.Read())
                    {
                        TlImgFile = myConvertor.ToString(sdr[0]);
                        // The name column goes to HdName for holders and to TlName otherwise,
                        // matching which label text the loaders and save routines read.
                        if (isHolder)
                        {
                            HdName = myConvertor.ToString(sdr[1]);
                        }
                        else
                        {
                            TlName = myConvertor.ToString(sdr[1]);
                        }
                        TlType = myConvertor.ToString(sdr[2]);
                        TlConsumType = myConvertor.ToString(sdr[3]);
                        Logo = myConvertor.ToString(sdr[4]);
                        Banner = myConvertor.ToString(sdr[5]);
                    }
                    sdr.Close();
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Reads only the name, type and consumable type for the variant of the picture ID that
        /// ends in "1". The image file, logo and banner are left as they are.
        /// </summary>
        void GetValuesForMyTlImg()
        {
            string Index;
            // Replaces the last character of the ID with "1", so "P0347" becomes "P0341". An empty
            // ID makes Substring throw, and a null one throws before that. Either exception
            // reaches the catch in PicL4Frm_Load.
            Index = TlPicId.Substring(0, TlPicId.Length - 1) + "1";
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrSPDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [ToolName],[ToolType],[ConsumType] FROM [dbo].[ToolPic] WHERE [ID]= @ID");
                SqlCommand cmmd = conn.CreateCommand();

                cmmd.CommandText = sb.ToString();
                cmmd.Parameters.AddWithValue("@ID", Index);

                conn.Open();
                using (SqlDataReader sdr = cmmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        if (isHolder)
                        {
                            HdName = myConvertor.ToString(sdr[0]);
                        }
                        else
                        {
                            TlName = myConvertor.ToString(sdr[0]);
                        }
                        TlType = myConvertor.ToString(sdr[1]);
                        TlConsumType = myConvertor.ToString(sdr[2]);
                    }
                    sdr.Close();
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Chooses the form background from CreatTool, so it must run after a loader has set that
        /// flag. In creation mode it also shows the consumable label and the go button with its
        /// initial image.
        /// </summary>
        void SetBkgImage()
        {
            try
            {
                string ImgFullLocation;
                // GoStkPic starts with the stop image here. PicL4Frm_Click swaps it for the go
                // image once a consumable is assigned.
                if (CreatTool)
                {
                    ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\GenericMstr.jpg";
                    GoStkPic.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\Common\\Stp-Stk.jpg");
                    ConsumLab.Visible = true;
                    GoStkPic.Visible = true;
                }
                else
                {
                    ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Generic.jpg";
                    ConsumLab.Visible = false;
                    GoStkPic.Visible = false;
                }
                this.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }


        }

        private void PicL4Frm_Load(object sender, EventArgs e)
        {
            try
            {
                // Rectangles are set up before anything that may throw, so the mouse handlers
                // always have myRectArray.
                myInitial();

                MsgLab.BringToFront();
                // The common-tool flag is checked before the bin-tool flag. If both are set, the
                // common-tool loader runs.
                if (TlTypeSel.IsCommonTl)
                {
                    CMTlLoadFormFn();
                }
                else if (TlTypeSel.IsBinTl)
                {
                    BinTlLoadFormFn();
                }
                else
                {
                    GenTlLoadFormFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background and consumable controls are set even when a
                // loader threw part way.
                SetBkgImage();
            }
        }

        /// <summary>
        /// Loads a bin tool, numbered from the globally chosen bin tool number and shown as "BT"
        /// plus that number.
        /// </summary>
        void BinTlLoadFormFn()
        {
            ToolNumber = myStaticVar.BinTlNumChosen;
            ToolWallNum.Text = "BT" + ToolNumber.ToString();
            // Replaces any bin tool built by a constructor with an empty one. It is filled from
            // the database only in ChangeTlPic mode.
            binTl = new BinTool();
            // When only the picture is being changed, the existing bin tool data and description
            // are shown and CreatTool stays false. Any other action may create the tool, and then
            // needs a consumable when consumables are enabled.
            if (myStaticVar.SelTlTypeAct == "ChangeTlPic")
            {
                SQLFunctions.InputBinTlData("BT" + ToolNumber.ToString(), binTl);
                ToolDisc.Visible = true;
                ToolDisc.Text = binTl.Description;
            }
            else
            {
                if (myStaticVar.ConsumEnabled)
                {
                    CreatTool = true;
                }
                else
                {
                    CreatTool = false;
                }
                ToolDisc.Visible = false;
            }

            string ImgFullLocation;
            // The alias panel appears only when a bin tool is being created. Its number label
            // stays hidden for bin tools in every mode.
            if (myStaticVar.SelTlTypeAct == "CreateBinTl")
            {
                 ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Alias4-Stk.jpg";
                panel1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                panel1.Visible = true;
            }
            else
            {
                panel1.Visible = false;
            }
            label1.Visible = false;
            // From 3 reads only name and type data, for the ID variant ending in "1". Other From
            // values read the full picture row.
            if (From == 3)
            {
                GetValuesForMyTlImg();
            }
            else
            {
                GetTlPicAndNameFn();
            }
            if (isHolder)
            {
                ToolName.Text = HdName;
            }
            else
            {
                ToolName.Text = TlName;
            }
            // An empty picture file name closes the form inside GetTlImage. The logo and banner
            // calls below still run on the closing form.
            GetTlImage(TlImgFile);

            // The logo and banner come from the service-pack folder, because their file names were
            // read from the service-pack picture table.
            myFunctionModel.SetLogoPic(TlLogopicbox, Logo, TlImgFile, "C:\\SAM\\Service Pack\\");
            myFunctionModel.SetBannerPic(Bannerpic, Banner, "C:\\SAM\\Service Pack\\");
        }

        /// <summary>
        /// Loads a common tool, either as the target of a copy from a bin tool (From 5) or for
        /// picture selection by the globally chosen common tool number.
        /// </summary>
        void CMTlLoadFormFn()
        {
            string ImgFullLocation;
            if (From == 5)
            {

                // In the From 5 branch, binTl and comtool both come from the From-and-number
                // constructor. Everything shown here is the source bin tool's data, with the new
                // common number in the alias label.
                ToolWallNum.Text = binTl.ToolID;
                ToolDisc.Visible = true;
                ToolDisc.Text = binTl.Description;
                ToolName.Text = binTl.TlName;
                TlImgFile = binTl.Picture;
                TlName = binTl.TlName;
                pictureBox1.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(TlImgFile));
                label1.Text = "C" + comtool.ToolNum.ToString();
                ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Alias5-Stk.jpg";
                panel1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                panel1.Visible = true;

                // Logo and banner are read from the bin tool's banner table and shown from the
                // tool images folder. The return skips the service-pack logo and banner calls at
                // the end of the method.
                GetLogoBanner("BinTlBanner", "ToolID", binTl.ToolID, "C:\\SAM\\TlImages\\");
                return;
            }
            else
            {
                // A chosen number of 0 skips the array lookup and leaves comtool as it was, which
                // is null unless a constructor set it.
                ToolNumber = myStaticVar.CMTlNumChosen;

                if (ToolNumber > 0)
                {
                    comtool = TWformObject.Instance.comTool[ToolNumber - 1];
                }
                ToolWallNum.Text = "C" + ToolNumber.ToString();

                // Same split as for bin tools: a picture change shows the existing description,
                // and any other action may create a tool with a consumable.
                if (myStaticVar.SelTlTypeAct == "ChangeTlPic")
                {
                    ToolDisc.Visible = true;
                    ToolDisc.Text = comtool.Description;
                }
                else
                {
                    if (myStaticVar.ConsumEnabled)
                    {
                        CreatTool = true;
                    }
                    else
                    {
                        CreatTool = false;
                    }
                    ToolDisc.Visible = false;
                }

                if (From == 3)
                {
                    GetValuesForMyTlImg();
                }
                else
                {
                    GetTlPicAndNameFn();
                }
                // Common tools always show TlName, even when isHolder is true. In that case the
                // database name went into HdName, so the label may be empty.
                ToolName.Text = TlName;
                GetTlImage(TlImgFile);

            }
            myFunctionModel.SetLogoPic(TlLogopicbox, Logo, TlImgFile, "C:\\SAM\\Service Pack\\");
            myFunctionModel.SetBannerPic(Bannerpic, Banner, "C:\\SAM\\Service Pack\\");
        }

        /// <summary>
        /// Reads CompanyLogo and Banner from the given banner table, where ColName equals ID, using
        /// the tool database. It stores both in the Logo and Banner fields that later save calls
        /// use, and shows them from tlImgPath. A missing row is converted to text, which then
        /// drives the picture calls.
        /// </summary>
        void GetLogoBanner(string table, string ColName, string ID, string tlImgPath)
        {
            string commd;

            commd = SQLFunctions.CmdSelect(table, "CompanyLogo", ColName, ID);
            Logo = myConvertor.ToString(SQLFunctions.SelectOneField(commd, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetLogoPic(TlLogopicbox, Logo, TlImgFile, tlImgPath); 

            commd = SQLFunctions.CmdSelect(table, "Banner", ColName, ID);
            Banner = myConvertor.ToString(SQLFunctions.SelectOneField(commd, myStaticVar.ConnStrTWMDB));
            myFunctionModel.SetBannerPic(Bannerpic, Banner, tlImgPath);
        }

        /// <summary>
        /// Shows the tool picture. An empty name closes the form. With From 1 the file must exist
        /// in the service-pack folder. Other From values resolve the path through GetTlImgPath.
        /// </summary>
        void GetTlImage(string tlImgFile)
        {
            string rPicture;
            rPicture = tlImgFile;
            if (rPicture == "")
            {
                // When ChkSvcPackVer is false, the "SPOSR3" table form is shown first. The form
                // closes in either case.
                if (!myStaticVar.ChkSvcPackVer)
                {
                    myFunctionModel.myTableFrm("SPOSR3", this);
                }
                Close();
                return;
            }

            // From 1 takes the file straight from the service-pack folder. A missing file leaves
            // the picture box empty and only sets a message.
            if (From == 1)
            {
                string ImgFullLocation = "C:\\SAM\\Service Pack\\" + rPicture;
                if (!System.IO.File.Exists(ImgFullLocation))
                {
                    MsgLab.Text = "No tool picture file!";
                    return;
                }
                pictureBox1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
            }
            else
            {
                pictureBox1.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(rPicture));
            }
        
        }

        /// <summary>
        /// Loads a tool-wall tool. From 2 shows an alias of a master, From 4 and From 6 show a bin
        /// tool being turned into a tool-wall tool, and any other value is the normal
        /// picture-selection path. The first three return early and use their own logo and banner
        /// tables.
        /// </summary>
        void GenTlLoadFormFn()
        {
            string ImgFullLocation;
            // Both names are copied from the master, so a later Save or SaveForMasterHd would
            // write the master's names. The label shows whichever one isHolder selects.
            if (From == 2)
            {
                ToolWallNum.Text = MasterTn.ToString();
                ToolDisc.Visible = true;
                ToolDisc.Text = MasterTl.Description;
                if (isHolder)
                {
                    ToolName.Text = MasterTl.HdName;
                }
                else
                {
                    ToolName.Text = MasterTl.TlName;
                }
                TlName = MasterTl.TlName;
                HdName = MasterTl.HdName;
                label1.Text = AliasTn.ToString();
                ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Alias-Stk.jpg";
                panel1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                panel1.Visible = true;
                // A holder assembly uses the holder picture and the TlHdBanner table keyed by
                // TlHdID. A plain tool uses its picture and CompBanner keyed by ToolID.
                if (MasterTl.TlHdAsmby == 1)
                {
                    TlImgFile = MasterTl.HdPicture;
                    GetLogoBanner("TlHdBanner", "TlHdID", MasterTl.ToolID, "C:\\SAM\\TlImages\\");
                }
                else
                {
                    TlImgFile = MasterTl.Picture;
                    GetLogoBanner("CompBanner", "ToolID", MasterTl.ToolID, "C:\\SAM\\TlImages\\");
                }
                pictureBox1.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(TlImgFile));
                return;
            }
            else if (From == 4)
            {

                // From 4 relies on tool and binTl from the From-and-number constructor.
                // tool.ToolNum, set there, becomes the alias label text.
                ToolWallNum.Text = binTl.ToolID;
                ToolDisc.Visible = true;
                ToolDisc.Text = binTl.Description;
                ToolName.Text = binTl.TlName;
                TlImgFile = binTl.Picture;
                TlName = binTl.TlName;
                pictureBox1.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(TlImgFile));
                label1.Text = tool.ToolNum.ToString();
                ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Alias3-Stk.jpg";
                panel1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                panel1.Visible = true;

                GetLogoBanner("BinTlBanner", "ToolID", binTl.ToolID, "C:\\SAM\\TlImages\\");
                return;
            }
            else if (From == 6)
            {
                // From 6 builds a fresh bin tool from the globally chosen number instead of using
                // a constructor's, and labels the panel with AliasTn.
                binTl = new BinTool("BT" + myStaticVar.BinTlNumChosen.ToString());
                ToolWallNum.Text = binTl.ToolID;
                ToolDisc.Visible = true;
                ToolDisc.Text = binTl.Description;
                ToolName.Text = binTl.TlName;
                TlImgFile = binTl.Picture;
                TlName = binTl.TlName;
                pictureBox1.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(TlImgFile));
                label1.Text = AliasTn.ToString();
                ImgFullLocation = ".\\TW-Pictures\\ToolStatus\\Alias2-Stk.jpg";
                panel1.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                panel1.Visible = true;
                GetLogoBanner("BinTlBanner", "ToolID", binTl.ToolID, "C:\\SAM\\TlImages\\");
                return;
            }
            else
            {

                // The normal path never shows the alias panel. With ToolNumber 0 the tool stays
                // whatever a constructor left, and the wall number label stays empty.
                panel1.Visible = false;
                if (ToolNumber > 0)
                {
                    tool = TWformObject.Instance.tool[ToolNumber - 1];
                    ToolWallNum.Text = ToolNumber.ToString();
                }

                if (myStaticVar.SelTlTypeAct == "ChangeTlPic")
                {
                    ToolDisc.Visible = true;
                    ToolDisc.Text = tool.Description;
                }
                else
                {
                    // Creation with a consumable is allowed only when no holder is being created,
                    // no holder image is being assigned, consumables are enabled and the action is
                    // not browsing. This branch sets CreatTool to true but never resets it to
                    // false.
                    if (!TlTypeSel.CreateTlHolder && (myStaticVar.SelTlTypeAct != "AssignHdImg") && myStaticVar.ConsumEnabled
                        && myStaticVar.SelTlTypeAct != "TlShow")
                    {
                        CreatTool = true;
                    }
                    ToolDisc.Visible = false;
                }

                // For From 3 on an existing holder assembly, the name is fixed text and no
                // database row is read. Otherwise the "1" variant of the picture ID supplies the
                // name and type.
                if (From == 3)
                {
                    if (tool != null && tool.TlHdAsmby == 1)
                    {
                        TlName = "User tool holder";
                    }
                    else
                    {
                        GetValuesForMyTlImg();
                    }
                }
                else
                {
                    GetTlPicAndNameFn();
                }

                if (isHolder)
                {
                    ToolName.Text = HdName;
                }
                else
                {
                    ToolName.Text = TlName;
                }
                GetTlImage(TlImgFile);
            }

            // Reached only by the normal path, so the service-pack logo and banner apply only to
            // pictures chosen from the service pack.
            myFunctionModel.SetLogoPic(TlLogopicbox, Logo, TlImgFile, "C:\\SAM\\Service Pack\\");
            myFunctionModel.SetBannerPic(Bannerpic, Banner, "C:\\SAM\\Service Pack\\");
        }

        /// <summary>
        /// Attaches the chosen picture to a tool as its holder image. If the tool already has a
        /// different holder picture with a profile, the user is asked first. "Yes" removes the
        /// tool's profile, resets its lengths to zero and updates its status. "No" returns before
        /// anything is written.
        /// </summary>
        void SaveHdIDImgToTl()
        {
            StringBuilder stb = new StringBuilder();
            // The profile name is kept in a local because tool.HdProfile is cleared before the
            // reference count and the holder profile delete run.
            string HdProfile = tool.HdProfile;
            // A prompt is needed only when all three hold: a holder picture is set, it differs
            // from the new one, and a profile exists. Assigning the same picture again skips
            // straight to the update.
            if (tool.HdPicID != "" && (tool.HdPicID != TlPicId) && HdProfile != "")
            {
                if (YesNoSmalFrm.Show("ChangeHdImage") == DialogResult.Yes)
                {
                    // Removes this tool's profile rows before counting, so the count only sees
                    // references from other tools.
                    SQLFunctions.Delete("TlProfile", "ToolID", tool.ToolID);
                    tool.HdProfile = "";

                    // The two counts are added into a single value, which SelectOneField
                    // returns.
                    stb.Append("SELECT (SELECT COUNT(*) FROM [dbo].[");
                    stb.Append("TlProfile");
                    stb.Append("] WHERE [PfName]= '");
                    stb.Append(SqlText(HdProfile));
                    stb.AppendLine("'");
                    stb.AppendLine(") + (");
                    stb.Append("SELECT COUNT(*) FROM [dbo].[");
                    stb.Append("TlHdProfile");
                    stb.Append("] WHERE [PfName]= '");
                    stb.Append(SqlText(HdProfile));
                    stb.AppendLine("')");

                    // When neither TlProfile nor TlHdProfile still names the profile, the holder
                    // profile itself is deleted, so no other tool loses a profile it uses.
                    if (myConvertor.ToInt32(SQLFunctions.SelectOneField(stb.ToString(), myStaticVar.ConnStrTWMDB)) == 0)
                    {
                        tool.DelHolderProf(HdProfile);
                    }

                    stb.Remove(0, stb.Length);
                    // Both UPDATE statements are joined with no separator and sent as one batch,
                    // so tool length and master minimum length are both reset to zero.
                    stb.Append("UPDATE [dbo].[");
                    stb.Append("Tool");
                    stb.Append("] SET [Length] ='0' WHERE [ToolID] = '");
                    stb.Append(SqlText(tool.ToolID));
                    stb.Append("'");
                    stb.Append("UPDATE [dbo].[");
                    stb.Append("MstTlData");
                    stb.Append("] SET [MinLength] ='0' WHERE [ToolID] = '");
                    stb.Append(SqlText(tool.ToolID));
                    stb.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString());
                    tool.Length = 0;
                    tool.MinLength = 0;
                    // The status is recomputed from the zeroed lengths in memory, then written
                    // back as its own update.
                    tool.SetTlStatus();
                    stb.Remove(0, stb.Length);
                    stb.Append("UPDATE [dbo].[");
                    stb.Append("Tool");
                    stb.Append("] SET [UseStatus] ='");
                    stb.Append(SqlText(tool.UseStatus));
                    stb.Append("' WHERE [ToolID] = '");
                    stb.Append(SqlText(tool.ToolID));
                    stb.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString());
                }
                else
                {
                    return;
                }
            }

            // The builder is cleared on every path, so the holder update always starts from an
            // empty command.
            stb.Remove(0, stb.Length);
            stb.Append("UPDATE [dbo].[");
            stb.Append("Tool");
            stb.Append("] SET [HdPicID] ='");
            stb.Append(SqlText(TlPicId));
            stb.Append("',[HdPicture] = '");
            stb.Append(SqlText(TlImgFile));
            stb.Append("' WHERE [ToolID] = '");
            stb.Append(SqlText(tool.ToolID));
            stb.Append("'");

            // Memory and the event log change only when exactly one Tool row was updated. Any
            // other count only sets the failure message.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString()) == 1)
            {
                tool.HdPicture = TlImgFile;
                tool.HdPicID = TlPicId;

                stb.Remove(0, stb.Length);
                stb.Append("Assign tool holder image [");
                stb.Append(TlImgFile);
                stb.Append("] to tool TW");
                stb.Append(tool.ToolNum);
                stb.Append(" of \"");
                // Takes the second character of the chosen machine tool type for the log text. A
                // shorter value throws to the click handler's catch, after the database update has
                // already succeeded.
                stb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                stb.Append("\" Tool Wall");
                myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
            }
            else
            {
                MsgLab.Text = "Failed to save data!";
            }

        }

        /// <summary>
        /// Maps a click to an action through the base form's four rectangles (save/next, help,
        /// exit, return) and then this form's consumable rectangle. They are tested in that order,
        /// so the first match wins.
        /// </summary>
        private void PicL4Frm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                // Cleared on every click, so SelectAct is true only after a save was attempted
                // from the latest click.
                SelectAct = false;
                if (RectArray[0].IsInside(X, Y))
                {
                    SaveNextFn();
                }
                else if (RectArray[1].IsInside(X, Y))
                {
                    myFunctionModel.Help(typeof(TlTypeSel).Name, this);
                }
                else if (RectArray[2].IsInside(X, Y))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(X, Y))
                {
                    ReturnFn();
                }
                else if(myRectArray[0].IsInside(X, Y))
                {
                    // The consumable area only reacts in creation mode. The active tool object
                    // gets the type read with the picture before the assignment dialog opens.
                    if (CreatTool)
                    {
                        ConsumAssign cf;
                        if (TlTypeSel.IsCommonTl)
                        {
                            comtool.ConsumableType = TlConsumType;
                            cf = new ConsumAssign(comtool);
                        }
                        else if (TlTypeSel.IsBinTl)
                        {
                            binTl.ConsumableType = TlConsumType;
                            cf = new ConsumAssign(binTl);
                        }
                        else
                        {
                            tool.ConsumableType = TlConsumType;
                            cf = new ConsumAssign(tool);
                        }
                        // This form is hidden while the modal dialog is open. If the dialog
                        // reports Exit, this form exits as well and is not shown again.
                        this.Hide();
                        cf.ShowDialog(this);
                        if (cf.Exit)
                        {
                            cf.Dispose();
                            ExitFn();
                            return;
                        }
                        Show();
                        cf.Dispose();

                        // The label takes the consumable bit from the same object the dialog
                        // edited. SaveNextFn uses it as proof that a consumable was assigned.
                        if (TlTypeSel.IsCommonTl)
                        {
                            ConsumLab.Text = comtool.ToolBit;
                        }
                        else if (TlTypeSel.IsBinTl)
                        {
                            ConsumLab.Text = binTl.ToolBit;
                        }
                        else
                        {
                            ConsumLab.Text = tool.ToolBit;
                        }

                        // An empty result keeps the stop image, and saving stays blocked while
                        // CreatTool is true.
                        if (ConsumLab.Text != "")
                        {
                            string ImgFullLocation;
                            ImgFullLocation = ".\\TW-Pictures\\Common\\Go-Stk.jpg";
                            GoStkPic.BackgroundImage = myGetImage.GetImage(ImgFullLocation);
                        }
                    }
                

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Checks that saving is allowed, then picks the save routine from the tool kind flags,
        /// From and the current action, and closes the form. Exceptions from a save skip the Close
        /// and reach the caller's catch, so the form stays open with the message.
        /// </summary>
        void SaveNextFn()
        {
            // Browsing mode never saves. MouseMove also keeps the normal cursor over the save area
            // in that mode.
            if (myStaticVar.SelTlTypeAct == "TlShow")
            {
                MsgLab.Text = "It's blocked when browsing \"Tool Show\"!";
                return;
            }
            // In creation mode a consumable must be assigned first, which is shown by the
            // non-empty consumable label.
            if (CreatTool)
                if (ConsumLab.Text == "")
                {
                    MsgLab.Text = "Assign consumable first!";
                    return;
                }

            SelectAct = true;
            if(TlTypeSel.IsCommonTl)
            {
                if (From == 5)
                {
                    SaveCMTlDataFrmBinTl();
                }
                else
                {
                    SaveCMTlData();
                }
            }
            else if (TlTypeSel.IsBinTl)
            {
                SaveBinTlData();
            }
            else 
            {
                // An alias view only shows the master, so saving just closes the form.
                if (From == 2)
                {
                    Close();
                    return;
                }

                if (From == 6)
                {
                    QtyBinTl();
                }
                else if (From == 4)
                {
                    SaveMstTlDataFrmBinTl();
                }
                else if (TlTypeSel.CreateTlHolder || tool.TlHdAsmby == 1)
                {
                    // The flag is cleared before saving, so later forms do not start in
                    // holder-creation mode. It is cleared even if the save then fails.
                    TlTypeSel.CreateTlHolder = false;
                    SaveForMasterHd();
                }
                else if (myStaticVar.SelTlTypeAct == "AssignHdImg")
                {
                    SaveHdIDImgToTl();
                }
                else
                {
                    Save();
                }
            }
             
            // Reached after every save branch that did not throw, including ones that only set a
            // failure message. That message is not visible once the form is closed.
            Close();
        }

        /// <summary>
        /// Creates a common tool from the chosen bin tool. It copies the basic data and length,
        /// inserts the row, copies every related per-tool table from the bin tables, takes one unit
        /// out of the bin and logs the event.
        /// </summary>
        void SaveCMTlDataFrmBinTl()
        {
            comtool.CopyTlDataFromBasicTool(binTl);
            comtool.Length = binTl.Length;
            comtool.CMType = "CM40";
            // A common tool without an ID gets "C" plus its number, so common tool 12 becomes
            // "C12".
            if (comtool.ToolID == "")
            {
                comtool.ToolID = "C" + comtool.ToolNum;
            }

            string cmd = InsCMTlCmd();
            // A failed insert only sets a message. The copies, the bin quantity change and the log
            // below still run.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
            {
                MsgLab.Text = "Failed to save data!";
            }
            comtool.SetToolUsername();
            SQLFunctions.CopyFdSpdFromTl1ToTl2("BinTlMachingData", binTl, "CMTlMachingData", comtool);
            SQLFunctions.CopyLogoBannerFromTl1ToTl2("BinTlBanner", binTl, "CMTlBanner", comtool);
            SQLFunctions.CopyFluteFromTl1ToTl2("BinTlFlute", binTl, "CMTFlute", comtool);
            SQLFunctions.CopyTapPitchFromTl1ToTl2("BinTlTapPitch", binTl, "CMTlTapPitch", comtool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail", binTl, "CMTlCarbideDetail", comtool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail2", binTl, "CMTlCarbideDetail2", comtool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail3", binTl, "CMTlCarbideDetail3", comtool);
            SQLFunctions.CopyShankTypeFromTl1ToTl2("BinTlShankType", binTl, "CMTlShankType", comtool);
            // Milling tools copy the EmaxLen table, and every other type copies the WorkLen table.
            if (binTl.ToolType == "Milling")
            {
                SQLFunctions.CopyEmaxLenFromTl1ToTl2("BinTlEmaxLen", binTl, "CMTlEmaxLen", comtool);
            }
            else
            {
                SQLFunctions.CopyWorkLenFromTl1ToTl2("BinTlWorkLen", binTl, "CMTlWorkLen", comtool);
            }
            myFunctionModel.CopyTlDXFfileName(binTl.ToolID, comtool.ToolID);
            // Decrements or deletes the bin record. It runs after all copies, since the deletion
            // can also remove the bin tool's profiles.
            QtyBinTl();
            StringBuilder stb = new StringBuilder();

            stb.Append("Create a new Common tool[C");
            stb.Append(comtool.ToolNum);
            stb.Append("] from Bin tool [BT");
            stb.Append(binTl.ToolNum);
            stb.Append("]");
            myFunctionModel.SaveEventLog(stb.ToString(), comtool.ToolNum.ToString());
        }

        /// <summary>
        /// Creates a master tool-wall tool from the chosen bin tool, in the same order as the
        /// common-tool version. It builds the new ID, inserts Tool and MstTlData rows, copies the
        /// related tables and takes one unit out of the bin.
        /// </summary>
        void SaveMstTlDataFrmBinTl()
        {
            tool.CopyTlDataFromBasicTool(binTl);

            // The in-memory length and status are reset for a tool that has not been measured. The
            // bin tool's length is stored separately as LenNoHd in the insert.
            tool.Length = 0;
            tool.UseStatus = "No Data";
            tool.Alias = "Master";
            tool.MachTlType = myStaticVar.MachTlTypeChosen;
            // The ID is the chosen machine tool type followed by the tool number. As a master, the
            // tool is also its own group.
            tool.ToolID = myStaticVar.MachTlTypeChosen + ToolNumber.ToString();
            tool.ToolGroup = tool.ToolID;

            string cmd = SetInsMstTlCmd(binTl.Length);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) != 1)
            {
                MsgLab.Text = "Failed to save data!";
            }
            tool.SetToolUsername();
            // Writes the picture ID and spindle and coolant settings to MstTlData, updating first
            // and inserting if no row matched.
            SaveMstTlData();
            SQLFunctions.CopyFdSpdFromTl1ToTl2("BinTlMachingData", binTl, "MachingData", tool);
            SQLFunctions.CopyLogoBannerFromTl1ToTl2("BinTlBanner", binTl, "CompBanner", tool);
            SQLFunctions.CopyFluteFromTl1ToTl2("BinTlFlute", binTl, "ToolFlute", tool);
            SQLFunctions.CopyTapPitchFromTl1ToTl2("BinTlTapPitch", binTl, "TapPitch", tool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail", binTl, "ToolCarbDetail", tool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail2", binTl, "TlCarbideDetail2", tool);
            SQLFunctions.CopyCarbDetailFromTl1ToTl2("BinTlCarbideDetail3", binTl, "TlCarbideDetail3", tool);
            SQLFunctions.CopyShankTypeFromTl1ToTl2("BinTlShankType", binTl, "TlShankType", tool);
            if (binTl.ToolType == "Milling")
            {
                SQLFunctions.CopyEmaxLenFromTl1ToTl2("BinTlEmaxLen", binTl, "TlEmaxLen", tool);
            }
            else
            {
                SQLFunctions.CopyWorkLenFromTl1ToTl2("BinTlWorkLen", binTl, "TlWorkLen", tool);
            }

            myFunctionModel.CopyTlDXFfileName(binTl.ToolID, tool.ToolID);
            QtyBinTl();

            StringBuilder stb = new StringBuilder();

            stb.Append("Create a new master tool[TW");
            stb.Append(tool.ToolNum);
            stb.Append("] from Bin tool[");
            stb.Append(binTl.ToolNum);
            stb.Append("]");
            myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
        }


        /// <summary>
        /// Takes one unit out of the bin tool's stock. It reads Qty and AssignTlHd (the last row
        /// wins) and writes Qty - 1 when Qty is positive. The bin tool and its profiles are deleted
        /// when the quantity is zero and the tool is not assigned to a holder.
        /// </summary>
        void QtyBinTl()
        {
            int Qty = 0;
            bool Assign = false;
            StringBuilder stb = new StringBuilder();

            stb.Append("SELECT [Qty],[AssignTlHd] FROM [dbo].[");
            stb.Append("BinTool");
            stb.Append("] WHERE [ToolID] = @ToolID");
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmmd = conn.CreateCommand();

                cmmd.CommandText = stb.ToString();
                cmmd.Parameters.AddWithValue("@ToolID", binTl.ToolID ?? "");

                conn.Open();
                using (SqlDataReader sdr = cmmd.ExecuteReader())
                {

                    while (sdr.Read())
                    {
                        Qty = myConvertor.ToInt32(sdr[0]);
                        Assign = myConvertor.ToBool(sdr[1]);
                    }
                    sdr.Close();
                }
                conn.Close();
            }
            // Qty 3 becomes 2 and the row stays. Qty 1 becomes 0, which then triggers the delete
            // check below.
            if (Qty > 0)
            {
                Qty--;
                stb.Remove(0, stb.Length);
                stb.Append("UPDATE [dbo].[");
                stb.Append("BinTool");
                stb.Append("] SET [Qty] ='");
                stb.Append(Qty);
                stb.Append("' WHERE [ToolID] ='");
                stb.Append(SqlText(binTl.ToolID));
                stb.Append("'");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString());
            }

            // Also true when no row was found or the stored quantity was already 0, because Qty
            // then stays 0. An assigned bin tool is kept even at zero.
            if (Qty == 0 && !Assign)
            {
                SQLFunctions.Delete("BinTool", "ToolID", binTl.ToolID);
                binTl.DelProfRoutine();
            }           
        }

        /// <summary>
        /// Copies up to three carbide detail entries from the bin tables to the matching master
        /// tool tables. Each is inserted only when the bin tool has a non-empty detail for that
        /// table.
        /// </summary>
        void SaveCarbDetailMstTlFrmBinTl()
        {
            string CarbideDetail;
            int Amt;
            string commd;
            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("ToolCarbDetail", tool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }

            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail2", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("TlCarbideDetail2", tool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }

            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail3", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("TlCarbideDetail3", tool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }
        }

        /// <summary>
        /// Same as the master version, but writes into the common-tool carbide detail tables keyed
        /// by the common tool's ID.
        /// </summary>
        void SaveCarbDetailCMTlFrmBinTl()
        {
            string CarbideDetail;
            int Amt;
            string commd;
            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("CMTlCarbideDetail", comtool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }

            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail2", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("CMTlCarbideDetail2", comtool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }

            SQLFunctions.GetTlCarbDetail("BinTlCarbideDetail3", out CarbideDetail, out Amt, binTl.ToolID);

            if (CarbideDetail != "")
            {
                commd = SQLFunctions.SetInsCmdTlCarbDetail("CMTlCarbideDetail3", comtool.ToolID, CarbideDetail, Amt.ToString());
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            }
        }

        /// <summary>
        /// Turns any value into text for a quoted SQL literal by doubling single quotes, so O'Neil
        /// becomes O''Neil. A null value becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Builds two statements sent as one batch: the Tool row update and the MstTlData picture
        /// ID update. Save treats an affected-row total of 2 as both rows found and 0 as a new
        /// tool.
        /// </summary>
        string SetUpdateToolMstTlDataCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("Tool");
            stb.Append("] SET [UseStatus]= '");
            stb.Append(SqlText(tool.UseStatus));
            stb.Append("',[Picture]='");
            stb.Append(SqlText(tool.Picture));
            stb.Append("', [Name] ='");
            stb.Append(SqlText(tool.TlName));
            stb.Append("', [ToolType]='");
            stb.Append(SqlText(tool.ToolType));
            stb.Append("',[ConsumableType]='");
            stb.Append(SqlText(tool.ConsumableType));
            stb.Append("',[Username] ='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("' WHERE [ToolID]='");
            stb.Append(SqlText(tool.ToolID));
            stb.Append("'");
            stb.AppendLine("");
            stb.Append("UPDATE [dbo].[");
            stb.Append("MstTlData");
            stb.Append("] SET [TlPicID]= '");
            stb.Append(SqlText(tool.TlPicID));
            stb.Append("' WHERE [ToolID]='");
            stb.Append(SqlText(tool.ToolID));
            stb.AppendLine("'");
           
            return stb.ToString();
        }

        /// <summary>
        /// Builds the Tool insert for a master tool. lenNoHd goes into LenNoHd, and the in-memory
        /// Length goes into Length.
        /// </summary>
        string SetInsMstTlCmd(decimal lenNoHd)
        {
            string Description;
            // Description quotes are doubled here by hand, in the same way SqlText does for the
            // other text columns.
            if (tool.Description.Contains("'"))
            {
                Description = tool.Description.Replace("'", "''");
            }
            else
            {
                Description = tool.Description;
            }

            StringBuilder stb = new StringBuilder();

            stb.Append("INSERT INTO [dbo].[");
            stb.Append("Tool");
            stb.Append("]([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],[MachTlType]");
            stb.Append(",[ConsumableType],[AssignConsumable],[ToolType],[Username],[LenNoHd]) VALUES('");
            stb.Append(SqlText(tool.ToolID));
            stb.Append("','");
            stb.Append(tool.ToolNum);
            stb.Append("','");
            stb.Append(SqlText(tool.TlName));
            stb.Append("','");
            stb.Append(tool.Dia);
            stb.Append("','");
            stb.Append(tool.Length);
            stb.Append("','");           
            stb.Append(SqlText(tool.UseStatus));
            stb.Append("','");
            stb.Append(Description);
            stb.Append("','");
            stb.Append(SqlText(tool.Picture));
            stb.Append("','");
            stb.Append(SqlText(tool.Alias));
            stb.Append("','");
            stb.Append(SqlText(tool.ToolGroup));
            stb.Append("','");
            stb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            stb.Append("','");
            stb.Append(SqlText(tool.ConsumableType));
            stb.Append("','");
            // The boolean is appended as its text form, True or False.
            stb.Append(tool.AssignConsumable);
            stb.Append("','");
            stb.Append(SqlText(tool.ToolType));
            stb.Append("','");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("','");
            stb.Append(lenNoHd);     
            stb.Append("')");
            return stb.ToString();
        }

        /// <summary>
        /// Upserts one TlImgName row: the update is tried first, and the insert runs only if it did
        /// not affect exactly one row. A failed insert shows a message box and does not throw.
        /// </summary>
        void SaveImgData(string ConnString, string fileName, string value)
        {
            string UpdateCommd = SQLFunctions.CmdUpdateOneVal("TlImgName", "Value", value, "ImageName", fileName);
            if (SQLFunctions.UpdateTables(ConnString, UpdateCommd) != 1)
            {
                if (SQLFunctions.InsertTwoCols(ConnString, "TlImgName", "ImageName", "Value", fileName, value) != 1)
                {
                    MessageBox.Show("Failed to insert data to table!");
                }
            }
        }

        /// <summary>
        /// Reads the stored value for this image name from the service-pack database, then writes
        /// it under the same name into the database on ConnStrOldSPImgDB.
        /// </summary>
        void CallSaveImgData(string fileName)
        {
            string value;
            string whre = " [ImageName] = '" + SqlText(fileName) + "'";
            string commd = SQLFunctions.CmdSelect("TlImgName", "value", whre);
            value = myConvertor.ToString(SQLFunctions.SelectOneField(commd, myStaticVar.ConnStrSPDB));

            SaveImgData(myStaticVar.ConnStrOldSPImgDB, fileName, value);
        }

        /// <summary>
        /// Only From 1 uses pictures from the service-pack folder. Its picture, logo and banner
        /// files are copied to the tool images folder, and each name is recorded through
        /// CallSaveImgData. Other From values already point at the tool images.
        /// </summary>
        void CopyTlPicture()
        {
            if (this.From == 1)
            {
                string OldFile = "C:\\SAM\\Service Pack\\" + TlImgFile;
                string NewFile = "C:\\SAM\\TlImages\\" + TlImgFile;
                myFunctionModel.CopyFiles(OldFile, NewFile, MsgLab);
                CallSaveImgData(TlImgFile);


                OldFile = "C:\\SAM\\Service Pack\\" + Logo;
                NewFile = "C:\\SAM\\TlImages\\" + Logo;
                myFunctionModel.CopyFiles(OldFile, NewFile, MsgLab);
                CallSaveImgData(Logo);


                OldFile = "C:\\SAM\\Service Pack\\" + Banner;
                NewFile = "C:\\SAM\\TlImages\\" + Banner;
                myFunctionModel.CopyFiles(OldFile, NewFile, MsgLab);
                CallSaveImgData(Banner);
            }
        }

        /// <summary>
        /// Updates every Tool row in this tool's group for the chosen machine type, so the master
        /// and its aliases all get the new picture, name, type and consumable type.
        /// </summary>
        string UpdateAliasCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("Tool");
            stb.Append("] SET [Picture]='");
            stb.Append(SqlText(tool.Picture));
            stb.Append("', [Name] ='");
            stb.Append(SqlText(tool.TlName));
            stb.Append("', [ToolType]='");
            stb.Append(SqlText(tool.ToolType));
            stb.Append("', [ConsumableType]='");
            stb.Append(SqlText(tool.ConsumableType));
            stb.Append("',[Username]='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("' WHERE [ToolGroup]= '");
            stb.Append(SqlText(tool.ToolGroup));
            stb.Append("' AND [MachTlType]='");
            stb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            stb.Append("'");
            
            return stb.ToString();
        }

        /// <summary>
        /// The holder counterpart of UpdateAliasCmd: every TlHolder row in the group gets the
        /// holder picture ID, picture and name.
        /// </summary>
        string UpdateAliasHdCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("TlHolder");
            stb.Append("] SET [TlPicID] = '");
            stb.Append(SqlText(tool.HdPicID));
            stb.Append("', [Picture]='");
            stb.Append(SqlText(tool.HdPicture));
            stb.Append("', [Name] ='");
            stb.Append(SqlText(tool.HdName));
            stb.Append("',[Username]='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("' WHERE [ToolGroup]= '");
            stb.Append(SqlText(tool.ToolGroup));
            stb.Append("' AND [MachTlType]='");
            stb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            stb.Append("'");

            return stb.ToString();
        }

        /// <summary>
        /// Builds an update of CompanyLogo and Banner from the current Logo and Banner fields, for
        /// the row whose given ID column matches TlID.
        /// </summary>
        string CmdUpdateBanner(string table, string TlidCol, string TlID)
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append(table);
            stb.Append("] SET [CompanyLogo]= '");
            stb.Append(SqlText(Logo));
            stb.Append("',[Banner] ='");
            stb.Append(SqlText(Banner));
            stb.Append("' WHERE [");
            stb.Append(TlidCol);
            stb.Append("]='");
            stb.Append(SqlText(TlID));
            stb.Append("'");

            return stb.ToString();
        }

        /// <summary>
        /// Only a master tool's banner is written. Aliases are left alone on both the save and the
        /// delete path.
        /// </summary>
        void SaveBanner()
        {
            string commd;
            // A banner row is kept only when both the logo and the banner are set. If either is
            // empty, the row is deleted.
            if (Logo != "" && Banner != "")
            {
                if (tool.Alias.Equals("Master"))
                {
                    // Holder assemblies keep their banner in TlHdBanner keyed by TlHdID, and plain
                    // tools keep theirs in CompBanner keyed by ToolID. GenTlLoadFormFn reads them
                    // the same way.
                    if (tool.TlHdAsmby == 1)
                    {
                        commd = CmdUpdateBanner("TlHdBanner", "TlHdID", tool.ToolID);
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                        {
                            commd = SQLFunctions.CmdInsBanner("TlHdBanner", "TlHdID", tool.ToolID, Logo, Banner);
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
                        }
                    }
                    else
                    {
                        commd = CmdUpdateBanner("CompBanner", "ToolID", tool.ToolID);
                        if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                        {
                            commd = SQLFunctions.CmdInsBanner("CompBanner", "ToolID", tool.ToolID, Logo, Banner);
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
                        }
                    }
                }
            }
            else
            {
                if (tool.Alias.Equals("Master"))
                {
                    if (tool.TlHdAsmby == 1)
                    {
                        SQLFunctions.Delete("TlHdBanner", "TlHdID", tool.ToolID);
                    }
                    else
                    {
                        SQLFunctions.Delete("CompBanner", "ToolID", tool.ToolID);
                    }
                }
            }
        }

        /// <summary>
        /// Upserts or deletes the common tool's banner row by the same both-or-nothing rule. There
        /// is no master check.
        /// </summary>
        void SaveCMTBanner()
        {
            string commd;

            if (Logo != "" && Banner != "")
            {
                commd = CmdUpdateBanner("CMTlBanner", "ToolID", comtool.ToolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                {
                    commd = SQLFunctions.CmdInsBanner("CMTlBanner", "ToolID", comtool.ToolID, Logo, Banner);
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
                }
            }
            else
            {
                SQLFunctions.Delete("CMTlBanner", "ToolID", comtool.ToolID);              
            }
        }

        /// <summary>
        /// Upserts or deletes the bin tool's banner row by the same both-or-nothing rule as the
        /// other banner methods.
        /// </summary>
        void SaveBinTlBanner()
        {
            string commd;
            if (Logo != "" && Banner != "")
            {
                commd = CmdUpdateBanner("BinTlBanner", "ToolID", binTl.ToolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                {
                    commd = SQLFunctions.CmdInsBanner("BinTlBanner", "ToolID", binTl.ToolID, Logo, Banner);
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
                }
            }
            else
            {
                SQLFunctions.Delete("BinTlBanner", "ToolID", binTl.ToolID);
            }
        }

        /// <summary>
        /// Writes picture ID and spindle and coolant settings to MstTlData, for masters only.
        /// </summary>
        void SaveMstTlData()
        {
            if (tool.Alias.Equals("Master"))
            {
                string tlID = tool.ToolID;
                StringBuilder stb = new StringBuilder();
                stb.Append("UPDATE [dbo].[");
                stb.Append("MstTlData");
                stb.Append("] SET [TlPicID]= '");
                stb.Append(SqlText(tool.TlPicID));
                stb.Append("',[SpdlCW] ='");
                stb.Append(tool.SpdlCW);
                stb.Append("',[SpdlCool] ='");
                stb.Append(tool.SpdlCool);
                stb.Append("',[FloodCool] ='");
                stb.Append(tool.FloodCool);
                stb.Append("' WHERE [ToolID]='");
                stb.Append(SqlText(tlID));
                stb.Append("'");

                // Any count other than exactly one updated row leads to an insert, on the
                // assumption that no row existed yet.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString()) != 1)
                {
                    stb.Remove(0, stb.Length);
                    stb.Append("INSERT INTO [dbo].[");
                    stb.Append("MstTlData");
                    stb.Append("]([ToolID],[TlPicID],[SpdlCW],[SpdlCool],[FloodCool]) VALUES('");
                    stb.Append(SqlText(tlID));
                    stb.Append("','");
                    stb.Append(SqlText(tool.TlPicID));
                    stb.Append("','");
                    stb.Append(tool.SpdlCW);
                    stb.Append("','");
                    stb.Append(tool.SpdlCool);
                    stb.Append("','");
                    stb.Append(tool.FloodCool);
                    stb.Append("')");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, stb.ToString());
                }
            }
        }

        /// <summary>
        /// Saves the chosen picture, name, type and consumable type onto the bin tool. It updates
        /// first and inserts if no row matched, and restores the in-memory values if the insert
        /// fails.
        /// </summary>
        void SaveBinTlData()
        {
            this.binTl.ToolNum = this.ToolNumber;
            // The snapshot must be taken before the new values are assigned below, because a
            // failed insert copies it back.
            OldTlPicId = this.binTl.TlPicID;
            OldToolPic = this.binTl.Picture;
            OldToolName = this.binTl.TlName;
            OldToolType = this.binTl.ToolType;
            OldConsumType = this.binTl.ConsumableType;

            binTl.TlPicID = this.TlPicId;
            binTl.Picture = TlImgFile;
            binTl.ToolType = this.TlType;
            binTl.TlName = this.TlName;
            binTl.ConsumableType = this.TlConsumType;
            // A new bin tool gets the ID "BT" plus its number, so bin tool 4 becomes "BT4".
            if (binTl.ToolID == "")
            {
                binTl.ToolID = "BT" + ToolNumber.ToString();
            }

            // The status is computed before the update and insert commands are built, because both
            // write UseStatus.
            binTl.SetTlStatus("BinTlTapPitch");
            string commd;

            commd = this.UpdateBinTlCmd();
            int num = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);

            bool ValidSave = false;
            // No updated row means a new bin tool, so it is inserted. Only a successful insert
            // copies pictures, writes the banner and logs the event.
            if (num == 0)
            {
                commd = this.InsBinTlCmd();
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) == 1)
                {
                    CopyTlPicture();
                    SaveBinTlBanner();
                    ValidSave = true;
                    StringBuilder stb = new StringBuilder();

                    stb.Append("Create a new Bin Tool [");
                    stb.Append(binTl.ToolID);
                    stb.Append(" ]");
                    myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
                }
                else
                {
                    // The failed insert only restores memory. SaveConsumable still runs below.
                    binTl.TlPicID = this.OldTlPicId;
                    binTl.Picture = this.OldToolPic;
                    binTl.ToolType = this.OldToolType;
                    binTl.TlName = this.OldToolName;
                    binTl.ConsumableType = this.OldConsumType;

                    MsgLab.Text = ("Failed to save data!");
                }
            }
            else if (num == 1)
            {
                // Exactly one updated row is a normal update. Any other count skips both paths and
                // leaves ValidSave false.
                CopyTlPicture();
                SaveBinTlBanner();
                ValidSave = true;
                StringBuilder stb = new StringBuilder();

                stb.Append("Update Bin Tool [");
                stb.Append(binTl.ToolID);
                stb.Append("] values, Picture [");
                stb.Append(binTl.Picture);
                stb.Append("], Name [");
                stb.Append(binTl.TlName);
                stb.Append("], ToolType [");
                stb.Append(binTl.ToolType);
                stb.Append("], ConsumableType [");
                stb.Append(binTl.ConsumableType);
                stb.Append("]");
                myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
            }

            // After a picture change of a bin tool that is assigned to holders, each holder
            // assembled with it gets the new picture in the global tool array.
            if(ValidSave && binTl.AssignTlHd && myStaticVar.SelTlTypeAct == "ChangeTlPic")
            {
                List<int> TnList = new List<int>();

                AllCMHolder(TnList, binTl.ToolID);

                for (int i = 0; i < TnList.Count; i++)
                {
                        // Holder numbers from AllCMHolder are one-based, so holder 7 is element 6
                        // of the tool array.
                        TWformObject.Instance.tool[TnList[i] - 1].Picture = TlImgFile;
                }
            }
            // Called whatever the save outcome was. It writes nothing unless CreatTool is true.
            SaveConsumable("BinTlCarbideDetail", "BinTool", binTl.ToolID);
        }

        /// <summary>
        /// The common-tool counterpart of SaveBinTlData. It sets the CM40 type, snapshots the old
        /// values, writes the new ones, updates first and inserts if no row matched, and logs the
        /// event.
        /// </summary>
        void SaveCMTlData()
        {
            // The type and number are set before the snapshot, so a failed insert does not restore
            // them.
            comtool.CMType = "CM40";
            comtool.ToolNum = this.ToolNumber;
            OldTlPicId = this.comtool.TlPicID;
            OldToolPic = this.comtool.Picture;
            OldToolName = this.comtool.TlName;
            OldToolType = this.comtool.ToolType;
            OldConsumType = this.comtool.ConsumableType;

            comtool.TlPicID = this.TlPicId;
            comtool.Picture = TlImgFile;
            comtool.ToolType = this.TlType;
            comtool.TlName = this.TlName;
            comtool.ConsumableType = this.TlConsumType;
            if (comtool.ToolID == "")
            {
                comtool.ToolID = "C" + ToolNumber.ToString();
            }

            comtool.SetTlStatus("CMTlTapPitch");
            string commd;

            commd = this.UpdateCMTlCmd();
            int num = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);

            bool ValidSave = false;
            if (num == 0)
            {
                commd = this.InsCMTlCmd();
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) == 1)
                {
                    CopyTlPicture();
                    comtool.SetToolUsername();
                    SaveCMTBanner();
                    ValidSave = true;
                    StringBuilder stb = new StringBuilder();

                    stb.Append("Create a new Common tool [C");
                    stb.Append(ToolNumber);
                    stb.Append(" ]");
                    myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
                }
                else
                {
                    comtool.TlPicID = this.OldTlPicId;
                    comtool.Picture = this.OldToolPic;
                    comtool.ToolType = this.OldToolType;
                    comtool.TlName = this.OldToolName;
                    comtool.ConsumableType = this.OldConsumType;

                    MsgLab.Text = ("Failed to save data!");
                }
            }
            else if (num == 1)
            {
                CopyTlPicture();
                comtool.SetToolUsername();
                SaveCMTBanner();
                ValidSave = true;
                StringBuilder stb = new StringBuilder();

                stb.Append("Update Common tool [C");
                stb.Append(ToolNumber);
                stb.Append("] values, with Diameter [");
                stb.Append(comtool.Dia);
                stb.Append("], Picture [");
                stb.Append(comtool.Picture);
                stb.Append("], Name [");
                stb.Append(comtool.TlName);
                stb.Append("], ToolType [");
                stb.Append(comtool.ToolType);
                stb.Append("], ConsumableType [");
                stb.Append(comtool.ConsumableType);
                stb.Append("]");
                myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
            }

            // Same propagation as for bin tools: holders assembled with this common tool get the
            // new picture in memory.
            if (ValidSave && comtool.AssignTlHd && myStaticVar.SelTlTypeAct == "ChangeTlPic")
            {
                List<int> TnList = new List<int>();

                AllCMHolder(TnList, comtool.ToolID);

                for (int i = 0; i < TnList.Count; i++)
                {

                    TWformObject.Instance.tool[TnList[i] - 1].Picture = TlImgFile;
                }
            }
            // The consumable row goes into the common-tool carbide table, and the flag is set on
            // the CMTool row.
            SaveConsumable("CMTlCarbideDetail", "CMTool", comtool.ToolID);
        }

        /// <summary>
        /// In creation mode, inserts the assigned consumable into consumTable, then sets
        /// AssignConsumable on the tool's row in tlTable. Both must affect exactly one row.
        /// </summary>
        void SaveConsumable(string consumTable, string tlTable, string toolID)
        {
            string commd;
            if (CreatTool)
            {
                commd = CmdInsertCarb(consumTable, toolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                {
                    // Throwing, instead of setting a message, stops SaveNextFn before it closes
                    // the form, and the click handler's catch shows this message.
                    throw new Exception("Failed to save data!");
                }
                commd = SQLFunctions.CmdUpdateOneVal(tlTable, "AssignConsumable", true, "ToolID", toolID);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) != 1)
                {
                    throw new Exception("Failed to save data!");
                }
                // The in-memory flag is set only after both database writes succeeded. It goes on
                // whichever tool object matches the active tool kind.
                if (TlTypeSel.IsCommonTl)
                {
                    comtool.AssignConsumable = true;
                }
                else if (TlTypeSel.IsBinTl)
                {
                    binTl.AssignConsumable = true;
                }
                else
                {
                    tool.AssignConsumable = true;
                }
            }       
        }

        /// <summary>
        /// Builds the consumable insert. The part number is the consumable label's text.
        /// </summary>
        string CmdInsertCarb(string carbDetailTable, string toolID)
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("INSERT INTO [dbo].[");
            stb.Append(carbDetailTable);
            stb.Append("]([ToolID],[PartNum],[RequiredNum]) VALUES('");
            stb.Append(SqlText(toolID));
            stb.Append("','");
            stb.Append(SqlText(ConsumLab.Text));
            stb.Append("','");
            // Carbide consumables get a required count of 0, and every other type gets 1.
            if (TlConsumType == "Carbide")
            {
                stb.Append("0");
            }
            else
            {
                stb.Append("1");
            }
            stb.Append("')");

            return stb.ToString();
        }

        /// <summary>
        /// Appends to TnList the number of each holder for the chosen machine type whose assembly
        /// names CMTlID, by joining TlHolder and TlAssembly on TlHdID. The list is appended to, not
        /// cleared.
        /// </summary>
        void AllCMHolder(List<int> TnList, string CMTlID)
        {
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType]= @MachTlType");
                sb.Append(" AND [TlHolder].[TlHdID]=[TlAssembly].[TlHdID] AND [TlAssembly].[CMTlID] = @CMTlID");

                SqlCommand cmmd = conn.CreateCommand();

                cmmd.CommandText = sb.ToString();
                cmmd.Parameters.AddWithValue("@MachTlType", myStaticVar.MachTlTypeChosen ?? "");
                cmmd.Parameters.AddWithValue("@CMTlID", CMTlID ?? "");

                conn.Open();
                using (SqlDataReader sdr = cmmd.ExecuteReader())
                {
                    while (sdr.Read())
                    {
                        // Callers use these numbers as one-based indexes into the global tool
                        // array.
                        TnList.Add(myConvertor.ToInt32(sdr[0]));
                    }
                    sdr.Close();
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Builds the CMTool update for status, picture, picture ID, name, type, consumable type
        /// and user, matched by ToolID.
        /// </summary>
        string UpdateCMTlCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("CMTool");
            stb.Append("] SET [UseStatus]= '");
            stb.Append(SqlText(comtool.UseStatus));
            stb.Append("',[Picture]='");
            stb.Append(SqlText(comtool.Picture));
            stb.Append("',[TlPicID]='");
            stb.Append(SqlText(comtool.TlPicID));
            stb.Append("', [Name] ='");
            stb.Append(SqlText(comtool.TlName));
            stb.Append("', [ToolType]='");
            stb.Append(SqlText(comtool.ToolType));
            stb.Append("',[ConsumableType]='");
            stb.Append(SqlText(comtool.ConsumableType));
            stb.Append("',[Username] ='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("' WHERE [ToolID]='");
            stb.Append(SqlText(comtool.ToolID));
            stb.Append("'");

            return stb.ToString();
        }

        /// <summary>
        /// Builds the BinTool update with the same columns as the common-tool update, matched by
        /// ToolID.
        /// </summary>
        string UpdateBinTlCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("BinTool");
            stb.Append("] SET [UseStatus]= '");
            stb.Append(SqlText(binTl.UseStatus));
            stb.Append("',[Picture]='");
            stb.Append(SqlText(binTl.Picture));
            stb.Append("',[TlPicID]='");
            stb.Append(SqlText(binTl.TlPicID));
            stb.Append("', [Name] ='");
            stb.Append(SqlText(binTl.TlName));
            stb.Append("', [ToolType]='");
            stb.Append(SqlText(binTl.ToolType));
            stb.Append("',[ConsumableType]='");
            stb.Append(SqlText(binTl.ConsumableType));
            stb.Append("',[Username] ='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("' WHERE [ToolID]='");
            stb.Append(SqlText(binTl.ToolID));
            stb.Append("'");

            return stb.ToString();
        }

        /// <summary>
        /// Builds the CMTool insert. Length goes into Len, and the quantity always starts at 1.
        /// </summary>
        string InsCMTlCmd()
        {
            string Description;
            if (comtool.Description.Contains("'"))
            {
                Description = comtool.Description.Replace("'", "''");
            }
            else
            {
                Description = comtool.Description;
            }

            StringBuilder stb = new StringBuilder();

            stb.Append("INSERT INTO [dbo].[");
            stb.Append("CMTool");
            stb.Append("]([ToolID],[ToolNum],[Name],[CMType],[Dia],[UseStatus],[Description],[TlPicID],[Picture],[ConsumableType]");
            stb.Append(",[AssignConsumable],[ToolType],[SpdlCW],[SpdlCool],[FloodCool],[Username],[Len],[Qty]) VALUES('");
            stb.Append(SqlText(comtool.ToolID));
            stb.Append("','");
            stb.Append(comtool.ToolNum);
            stb.Append("','");
            stb.Append(SqlText(comtool.TlName));
            stb.Append("','");
            stb.Append(SqlText(comtool.CMType));
            stb.Append("','");
            stb.Append(comtool.Dia);
            stb.Append("','");
            stb.Append(SqlText(comtool.UseStatus));
            stb.Append("','");
            stb.Append(Description);
            stb.Append("','");
            stb.Append(SqlText(comtool.TlPicID));
            stb.Append("','");
            stb.Append(SqlText(comtool.Picture));
            stb.Append("','");
            stb.Append(SqlText(comtool.ConsumableType));
            stb.Append("','");
            stb.Append(comtool.AssignConsumable);
            stb.Append("','");
            stb.Append(SqlText(comtool.ToolType));
            stb.Append("','");
            stb.Append(comtool.SpdlCW);
            stb.Append("','");
            stb.Append(comtool.SpdlCool);
            stb.Append("','");
            stb.Append(comtool.FloodCool);
            stb.Append("','");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("','");
            stb.Append(comtool.Length);
            stb.Append("','");
            // A new common tool always starts with a quantity of 1.
            stb.Append("1");
            stb.Append("')");

            return stb.ToString();
        }


        /// <summary>
        /// Builds the BinTool insert. The quantity column is written as '1' for a new bin tool, and
        /// QtyBinTl later decrements it.
        /// </summary>
        string InsBinTlCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("INSERT INTO [dbo].[");
            stb.Append("BinTool");
            stb.Append("]([ToolID],[ToolNum],[Name],[UseStatus],[TlPicID],[Picture],[ToolType],[ConsumableType],[Qty],[Username]) VALUES('");
            stb.Append(SqlText(binTl.ToolID));
            stb.Append("','");
            stb.Append(binTl.ToolNum);
            stb.Append("','");
            stb.Append(SqlText(binTl.TlName));
            stb.Append("','");
            stb.Append(SqlText(binTl.UseStatus));
            stb.Append("','");
            stb.Append(SqlText(binTl.TlPicID));
            stb.Append("','");
            stb.Append(SqlText(binTl.Picture));
            stb.Append("','");
            stb.Append(SqlText(binTl.ToolType));
            stb.Append("','");
            stb.Append(SqlText(binTl.ConsumableType));
            stb.Append("', '1', '");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("')");

            return stb.ToString();
        }

        /// <summary>
        /// Saves the chosen picture onto a master tool-wall tool. It updates the Tool and MstTlData
        /// rows, inserts both if none existed, and on an update propagates the change to every
        /// alias in the group.
        /// </summary>
        void Save()
        { 
            // Forced to master before the ID check below, so a new tool is always its own group.
            tool.Alias = "Master";
            tool.MachTlType = myStaticVar.MachTlTypeChosen;
            tool.ToolNum = ToolNumber;
            OldTlPicId = this.tool.TlPicID;
            OldToolPic = tool.Picture;
            OldToolName = tool.TlName;
            OldToolType = tool.ToolType;
            OldConsumType = tool.ConsumableType;
            OldHdName = tool.HdName;

            tool.Picture = TlImgFile;
            tool.ToolType = this.TlType;
            tool.TlName = this.TlName;
            tool.HdName = this.HdName;
            tool.ConsumableType = this.TlConsumType;
            tool.TlPicID = this.TlPicId;

            // An empty ID means the tool is new: its ID becomes the chosen machine type followed
            // by the number.
            if (tool.ToolID == "")
            {
                tool.ToolID = myStaticVar.MachTlTypeChosen + ToolNumber.ToString();
                // With Alias set to "Master" just above, the group here is the tool's own ID.
                if (tool.Alias.Equals("Master"))
                {
                    tool.ToolGroup = tool.ToolID;
                }
                else
                {
                    if (tool.MasterTn >= 1)
                    {
                        tool.ToolGroup = TWformObject.Instance.tool[tool.MasterTn - 1].ToolGroup;
                    }
                    else
                    {
                        MsgLab.Text = ("You should choose a master tool!");
                    }
                }
            }
            // The status is computed from the updated fields before the update command reads
            // UseStatus.
            tool.SetTlStatus();
            string commd = SetUpdateToolMstTlDataCmd();
            int num = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            // Zero affected rows means a new tool. The insert passes 0 for LenNoHd, and on failure
            // memory is restored from the snapshot.
            if (num == 0)
            {
                commd = SetInsMstTlCmd(0);
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) == 1)
                {
                    CopyTlPicture();
                    tool.SetToolUsername();
                    SaveBanner();
                    SaveMstTlData();
                    StringBuilder stb = new StringBuilder();

                    stb.Append("Create a new tool [TW");
                    stb.Append(ToolNumber);
                    stb.Append("] of \"");
                    stb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                    stb.Append("\" Tool Wall, with Diameter [");
                    stb.Append(tool.Dia);
                    stb.Append("], Length [");
                    stb.Append(tool.Length);
                    stb.Append("]");
                    myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
                }
                else
                {
                    // HdName is restored as well, because Save also overwrote it from this form's
                    // HdName.
                    tool.TlPicID = this.OldTlPicId;
                    tool.Picture = this.OldToolPic;
                    tool.ToolType = this.OldToolType;
                    tool.TlName = this.OldToolName;
                    tool.HdName = this.OldHdName;
                    tool.ConsumableType = this.OldConsumType;

                    MsgLab.Text = ("Failed to save data!");
                }
            }
            else if (num == 2)
            {
                // Two rows means both the Tool and the MstTlData rows existed. Only 0 and 2 lead
                // to further work; any other count goes straight to SaveConsumable.
                CopyTlPicture();
                tool.SetToolUsername();
                // The group-wide update has its row count ignored, so aliases are updated even
                // when the master row is the only one in its group.
                commd = UpdateAliasCmd();
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
                List<int> TnList = new List<int>();
                // Fetches the numbers of the "Slave" Tool rows in this group, so their in-memory
                // copies get the master's new values.
                TnList = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", this.tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                foreach (int aliasTn in TnList)
                {
                    // Non-positive numbers are skipped, because they cannot index the one-based
                    // array.
                    if (aliasTn > 0)
                    {
                        TWformObject.Instance.tool[aliasTn - 1].TlName = this.tool.TlName;
                        TWformObject.Instance.tool[aliasTn - 1].ToolType = this.tool.ToolType;
                        TWformObject.Instance.tool[aliasTn - 1].Picture = this.tool.Picture;
                        TWformObject.Instance.tool[aliasTn - 1].ConsumableType = this.tool.ConsumableType;
                        TWformObject.Instance.tool[aliasTn - 1].Username = this.tool.Username;
                        TWformObject.Instance.tool[aliasTn - 1].TlPicID = this.tool.TlPicID;
                        TWformObject.Instance.tool[aliasTn - 1].HdName = this.tool.HdName;
                    }
                }
                SaveBanner();
                SaveMstTlData();
                StringBuilder stb = new StringBuilder();

                stb.Append("Update tool [");
                stb.Append(ToolNumber);
                stb.Append("] values of \"");
                stb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                stb.Append("\" Tool Wall, with Diameter [");
                stb.Append(tool.Dia);
                stb.Append("], Length [");
                stb.Append(tool.Length);
                stb.Append("], Picture [");
                stb.Append(tool.Picture);
                stb.Append("], Name [");
                // The log records the holder name for holders and the tool name otherwise, which
                // matches what the form showed.
                if(isHolder)
                {
                    stb.Append(tool.HdName);
                }
                else
                {
                    stb.Append(tool.TlName);
                }
                   
                stb.Append("], ToolType [");
                stb.Append(tool.ToolType);
                stb.Append("], ConsumableType [");
                stb.Append(tool.ConsumableType);
                stb.Append("]");
                myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
            }
            // Called after either outcome, including a failed insert. It writes nothing unless
            // CreatTool is true.
            SaveConsumable("ToolCarbDetail", "Tool", tool.ToolID);
        }

        /// <summary>
        /// Saves the chosen picture as a master tool holder. It may first ask to drop the old
        /// holder profile, then sets the holder fields, and updates or inserts the TlHolder row. An
        /// update is also applied to the holder's aliases. No consumable is saved on this path.
        /// </summary>
        void SaveForMasterHd()
        {
            // The profile name is kept in a local so the count and delete below use the name from
            // before the old profiles are removed.
            string HdProfile = tool.HdProfile;
            StringBuilder stb;

            if (tool.HdPicID != "" && (tool.HdPicID != TlPicId) && HdProfile != "")
            {
                if (YesNoSmalFrm.Show("ChangeHdImage") == DialogResult.Yes)
                {
                    // Removes the old holder profile from the master and its aliases before
                    // counting, so only other tools' references remain.
                    tool.DelMasterAliasHdOldHdProf();
                    stb = new StringBuilder();
                    stb.Append("SELECT (SELECT COUNT(*) FROM [dbo].[");
                    stb.Append("TlProfile");
                    stb.Append("] WHERE [PfName]= '");
                    stb.Append(SqlText(HdProfile));
                    stb.AppendLine("'");
                    stb.AppendLine(") + (");
                    stb.Append("SELECT COUNT(*) FROM [dbo].[");
                    stb.Append("TlHdProfile");
                    stb.Append("] WHERE [PfName]= '");
                    stb.Append(SqlText(HdProfile));
                    stb.AppendLine("')");

                    // The holder profile is deleted only when neither profile table still names
                    // it.
                    if (myConvertor.ToInt32(SQLFunctions.SelectOneField(stb.ToString(), myStaticVar.ConnStrTWMDB)) == 0)
                    {
                        tool.DelHolderProf(HdProfile);
                    }
                }
                else
                {
                    return;
                }
            }

            // The tool is forced to a master holder assembly before the row is written. Its tool
            // name is cleared and its status set to OK.
            tool.Alias = "Master";
            tool.TlHdAsmby = 1;

            tool.MachTlType = myStaticVar.MachTlTypeChosen;
            tool.ToolNum = this.ToolNumber;
            OldTlPicId = this.tool.HdPicID;
            OldToolPic = tool.HdPicture;
            OldToolName = tool.TlName;
            OldHdName = tool.HdName;

            // A holder carries no tool name. The old name is kept in the snapshot, so a failed
            // insert can restore it.
            tool.TlName = string.Empty;
            tool.HdPicture = TlImgFile;
            tool.HdName = this.HdName;
            tool.UseStatus = "OK";
            tool.HdPicID = this.TlPicId;

            // A new holder gets the machine type followed by the number as its ID, and is its own
            // group.
            if (tool.ToolID == "")
            {
                tool.ToolID = myStaticVar.MachTlTypeChosen + ToolNumber.ToString();
                tool.ToolGroup = tool.ToolID;
            }

            // Unlike Save, success here is a row count of 1, because the holder command is a
            // single statement.
            string commd = updateTlHdCmd();
            int num = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);
            if (num == 0)
            {
                commd = InsertTlHdCmd();
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd) == 1)
                {
                    // The holder becomes its own master only after the insert succeeded.
                    tool.MasterTn = ToolNumber;
                    CopyTlPicture();
                    tool.SetToolUsername();
                    SaveBanner();
                    stb = new StringBuilder();

                    stb.Append("Create a tool holder [TW");
                    stb.Append(ToolNumber);
                    stb.Append("] of \"");
                    stb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                    stb.Append("\" Tool Wall.");
                    myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
                }
                else
                {
                    // A failed insert restores picture, names and picture ID, and marks the status
                    // "Empty" rather than its value before the save.
                    tool.HdPicID = this.OldTlPicId;
                    tool.HdPicture = this.OldToolPic;
                    tool.TlName = this.OldToolName;
                    tool.HdName = this.OldHdName;
                    tool.UseStatus = "Empty";

                    MsgLab.Text = ("Failed to save data!");
                }
            }
            else if (num == 1)
            {
                // Exactly one updated row means the holder existed. It is marked as its own
                // master, and the change spreads to its aliases.
                tool.MasterTn = ToolNumber;
                CopyTlPicture();
                tool.SetToolUsername();
                // Updates every TlHolder row in the group, master and aliases alike. The row count
                // is not checked.
                commd = UpdateAliasHdCmd();
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, commd);

                List<int> TnList = new List<int>();
                // Fetches the numbers of the "Slave" holders in the group so their in-memory
                // copies get the new picture, picture ID and name.
                TnList = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", this.tool.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                foreach(int aliasTn in TnList)
                {
                    if (aliasTn > 0)
                    {
                        // For a holder only HdName is copied to aliases. Otherwise the cleared
                        // TlName would be copied.
                        if (isHolder)
                        {
                            TWformObject.Instance.tool[aliasTn - 1].HdName = this.tool.HdName;
                        }
                        else
                        {
                            TWformObject.Instance.tool[aliasTn - 1].TlName = this.tool.TlName;
                        }
                        TWformObject.Instance.tool[aliasTn - 1].HdPicture = this.tool.HdPicture;
                        TWformObject.Instance.tool[aliasTn - 1].Username = this.tool.Username;
                        TWformObject.Instance.tool[aliasTn - 1].HdPicID = this.tool.HdPicID;
                    }
                }
                SaveBanner();
                stb = new StringBuilder();

                stb.Append("Update tool holder [TW");
                stb.Append(ToolNumber);
                stb.Append("] values of \"");
                stb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
                stb.Append("\" Tool Wall, with Picture [");
                stb.Append(tool.HdPicture);
                stb.Append("], Name [");
                if(isHolder)
                {
                    stb.Append(tool.HdName);
                }
                else
                {
                    stb.Append(tool.TlName);
                }
                
                stb.Append("]");
                myFunctionModel.SaveEventLog(stb.ToString(), ToolNumber.ToString());
            }
        }

        /// <summary>
        /// Builds the TlHolder update keyed by TlHdID, which holds the tool's ID. It always marks
        /// the row as an assembly.
        /// </summary>
        string updateTlHdCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("UPDATE [dbo].[");
            stb.Append("TlHolder");
            stb.Append("] SET [UseStatus]= '");
            stb.Append(tool.UseStatus);           
            stb.Append("',[Name]='");
            stb.Append(SqlText(tool.HdName));
            stb.Append("',[Picture]='");
            stb.Append(SqlText(tool.HdPicture));
            stb.Append("',[TlPicID]='");
            stb.Append(SqlText(tool.HdPicID));
            stb.Append("',[Username] ='");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("',[TlAssembly] ='");
            stb.Append(1);          
            stb.Append("' WHERE [TlHdID]='");
            stb.Append(SqlText(tool.ToolID));
            stb.Append("'");

            return stb.ToString();
        }

        /// <summary>
        /// Builds the TlHolder insert with the same ID in TlHdID, the group and the alias, marked
        /// as an assembly.
        /// </summary>
        string InsertTlHdCmd()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("INSERT INTO [dbo].[");
            stb.Append("TlHolder");
            stb.Append("]([TlHdID],[TlNum],[TlPicID],[Name],[UseStatus],[MachTlType],[Picture],[Username],[TlAssembly],[Alias],[ToolGroup])");            
            stb.Append(" VALUES('");
            stb.Append(SqlText(tool.ToolID));
            stb.Append("','");
            stb.Append(tool.ToolNum);
            stb.Append("','");
            stb.Append(SqlText(tool.HdPicID));
            stb.Append("','");
            stb.Append(SqlText(tool.HdName));
            stb.Append("','");
            stb.Append(SqlText(tool.UseStatus));
            stb.Append("','");
            stb.Append(SqlText(myStaticVar.MachTlTypeChosen));
            stb.Append("','");
            stb.Append(SqlText(tool.HdPicture));
            stb.Append("','");
            stb.Append(SqlText(TWformObject.Instance.user.Name));
            stb.Append("','");
            stb.Append(1);
            stb.Append("','");
            stb.Append(SqlText(tool.Alias));
            stb.Append("','");
            stb.Append(tool.ToolGroup);            
            stb.Append("')");

            return stb.ToString();
        }

        /// <summary>
        /// Shows a hand cursor over areas that would act on a click, and the arrow cursor
        /// everywhere else.
        /// </summary>
        private void PicL4Frm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;
                // && binds tighter than ||, so the save area counts only outside browsing mode,
                // and the consumable area only in creation mode. Help, exit and return always
                // count.
                if (RectArray[0].IsInside(X, Y) && myStaticVar.SelTlTypeAct != "TlShow"
                    || RectArray[1].IsInside(X, Y) || RectArray[2].IsInside(X, Y) || RectArray[3].IsInside(X, Y)
                    || CreatTool && myRectArray[0].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A double-click on empty form space minimises the form. Double-clicks over any active
        /// area are ignored, so clicking a button twice does not minimise.
        /// </summary>
        private void PicL4Frm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                // Uses the same active areas as MouseMove, except that the save area counts here
                // even in browsing mode.
                if (RectArray[0].IsInside(X, Y) || RectArray[1].IsInside(X, Y)
                    || RectArray[2].IsInside(X, Y) || RectArray[3].IsInside(X, Y) || CreatTool && myRectArray[0].IsInside(X, Y))
                {
                    return;
                }
                // Reached only when the cursor is outside every active rectangle.
                this.WindowState = FormWindowState.Minimized;

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The read-only description box never keeps focus. Entering it hands focus to the message
        /// label, and any failure doing so is ignored.
        /// </summary>
        private void ToolDisc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch 
            {               
            }

        }

        /// <summary>
        /// The go button runs the same save path as the save rectangle, after clearing the old
        /// message.
        /// </summary>
        private void GoStkPic_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous message first, so only messages from this attempt are
                // visible.
                CleanUpMsg();
                SaveNextFn();
            }
            catch(Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

    }
}
