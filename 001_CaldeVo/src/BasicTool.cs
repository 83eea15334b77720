/*
 * Holds one machining tool's settings and status in memory and reads or writes its related rows in
 * the TWMDB database through SQLFunctions, using the connection string in myStaticVar. Most
 * queries sit in protected helpers ending in Fn that take a table name. The virtual public members
 * return fixed defaults (-1, 0, false or an empty message), and an override can route them to
 * those helpers. The smart-tool checks share a bool flag passed by ref, so each can add
 * comma-separated names of missing data to one message. The profile methods read and delete files
 * named by ToolID under C:\SAM, and SetTlStatus derives UseStatus from the fields and database
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;
using System.Drawing;
namespace CaldeVo
{
    //Class for BASIC tools
    public class BasicTool
    {
        /// <summary>
        /// Key that every database lookup, profile file name and routine file name below is built
        /// from.
        /// </summary>
        protected string myTlID = "";
        protected int myTlNum;
        //Empty, No Data, In Tray, OK
        protected string myUseStatus = "Empty";
        protected string myDescription = "";
        /// <summary>
        /// Stays 0 until set, and SetTlStatus treats any Dia of zero or less as "No Data".
        /// </summary>
        protected decimal myDia;
        /// <summary>
        /// Used by GetTlProfileDataFn both as a guard (zero or less gives no points) and as the Y
        /// value the last profile point is shifted to.
        /// </summary>
        protected decimal myLength;
        protected string myTlPicID = "";
        protected string myPicture = "";
        protected string myTlName = "";
        protected string myTlBit = "";
        protected string myConsumableType = "";
        protected bool myAssignConsumable;
        protected string myTlType = "";

        protected string myUsername = "";
        /// <summary>
        /// Spindle direction starts as clockwise, unlike the other flags, which start false.
        /// </summary>
        protected bool mySpdlCW = true;
        protected bool mySpdlCool;
        protected bool myFloodCool;
        protected decimal myRapidFeed;

        public string ToolID
        {
            get
            {
                return this.myTlID;
            }
            set
            {
                this.myTlID = value;
            }
        }

        public int ToolNum
        {
            get
            {
                return this.myTlNum;
            }
            set
            {
                this.myTlNum = value;
            }
        }
        public string UseStatus
        {
            get { return this.myUseStatus; }
            set { this.myUseStatus = value; }
        }
        public virtual decimal Dia
        {
            get { return this.myDia; }
            set { this.myDia = value; }
        }

        public decimal Length
        {
            get { return this.myLength; }
            set { this.myLength = value; }
        }
        public string Description
        {
            get { return this.myDescription; }
            set { this.myDescription = value; }
        }

        public virtual string TlName
        {
            get
            {
                return this.myTlName;
            }
            set
            {
                this.myTlName = value;
            }
        }
        public virtual string TlPicID
        {
            get
            {
                return this.myTlPicID;
            }
            set
            {
                this.myTlPicID = value;
            }
        }
        public virtual string Picture
        {
            get
            {
                return this.myPicture;
            }
            set
            {
                this.myPicture = value;
            }
        }
        public virtual string ToolBit
        {
            get { return this.myTlBit; }
            set { this.myTlBit = value; }
        }
        public virtual string ConsumableType
        {
            get { return this.myConsumableType; }
            set { this.myConsumableType = value; }
        }
        public virtual bool AssignConsumable
        {
            get { return this.myAssignConsumable; }
            set { this.myAssignConsumable = value; }
        }
        public virtual string ToolType
        {
            get
            {
                return this.myTlType;
            }
            set
            {
                this.myTlType = value;
            }
        }


        public string Username
        {
            get { return this.myUsername; }
            set { this.myUsername = value; }
        }
        public virtual bool SpdlCW
        {
            get
            { return this.mySpdlCW; }
            set
            {
                this.mySpdlCW = value;
            }
        }
        public virtual bool SpdlCool
        {
            get { return this.mySpdlCool; }
            set
            {
                this.mySpdlCool = value;
            }
        }

        public virtual bool FloodCool
        {
            get { return this.myFloodCool; }
            set
            {
                this.myFloodCool = value;
            }
        }

        public virtual decimal RapidFeed
        {
            get { return this.myRapidFeed; }
            set
            {
                this.myRapidFeed = value;
            }
        }

        /// <summary>
        /// Returns -1 when no shank type is known; an override can return GetTlShankTypeFn for its
        /// own table.
        /// </summary>
        public virtual int TlShankType()
        {
            return -1;
        }

        //get shank type value
        protected int GetTlShankTypeFn(string table, string tlID)
        {
            // Reads the Type column of the row whose ToolID matches and passes the result straight
            // to ToInt16, with no DBNull or null test as the two helpers below have.
            return myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, "Type", "ToolID", tlID),
                    myStaticVar.ConnStrTWMDB));
        }

        public virtual int TlMorseTaper()
        {
            return -1;
        }

        protected int GetTlMorseTaperFn(string table, string tlID)
        {
            object result = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, "Value", "ToolID", tlID), myStaticVar.ConnStrTWMDB);
            // A null result or DBNull both map to -1, the same value the base TlMorseTaper
            // returns.
            if (result == DBNull.Value || result == null)
                return -1;
            else
                return myConvertor.ToInt16(result);
        }
        /// <summary>
        /// Get Straight Shank Value, if not exist, will return -1.
        /// </summary>
        public virtual decimal TlStraightShank()
        {
            return -1;
        }
        protected decimal GetTlStraightShankFn(string table, string tlID)
        {
            // Same lookup as GetTlMorseTaperFn, but converts to decimal so a fractional shank size
            // is kept; no value gives -1.
            object result = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, "Value", "ToolID", tlID), myStaticVar.ConnStrTWMDB);
            if (result == DBNull.Value || result == null)
                return -1;
            else
                return myConvertor.ToDecimal(result);
        }

        //Inside Burnising and Porting
        public virtual decimal GetNoHdLength()
        {
            // Base tools report a length of 0; an override can read its own table and columns
            // through GetNoHdLengthFn.
            return 0;
        }

        protected decimal GetNoHdLengthFn(string table, string lenCol, string IdCol, string toolID)
        {
            return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(table, lenCol, IdCol, toolID), myStaticVar.ConnStrTWMDB));
        }
        public virtual bool SaveNoHdLength(decimal noHdLen)
        {
            return false;
        }
        protected bool SaveNoHdLengthFn(string table, string colLength, decimal noHdLen, string idCol, string tlID)
        {
            // Success means exactly one row updated: no matching ToolID row, or more than one,
            // gives false, and no row is inserted.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                                    SQLFunctions.CmdUpdateOneVal(table, colLength,
                                    noHdLen, idCol, tlID)) == 1)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// No-op in the base class; an override can persist Username, for example with the command
        /// from cmdUpdateUserName.
        /// </summary>
        public virtual void SaveLastUserHandleTl()
        {
        }

        //escape single quotes for SQL string literals
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays one literal inside '...', e.g. ab'c
            // becomes ab''c; null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        protected string cmdUpdateUserName(string table, string toolID)
        {
            // Builds UPDATE [dbo].[table] SET [Username]='current user' WHERE [ToolID]='toolID';
            // only the command text is returned and nothing is run here.
            StringBuilder outStr = new StringBuilder();           
            outStr.Append("UPDATE [dbo].[");            
            outStr.Append(table); outStr.Append("] ");                           
            outStr.Append("SET [Username]='"); outStr.Append(SqlText(TWformObject.Instance.user.Name)); outStr.Append("' ");                    
            outStr.Append("WHERE [ToolID]='"); outStr.Append(SqlText(toolID)); outStr.Append("'");
            return outStr.ToString();
        }

        public virtual bool CheckSmartTlDataReady(out string message)
        {
            message = string.Empty;
            return true;
        }


        /// <summary>
        /// Output Speed, Feed and Eamx if that data is missing
        /// </summary>
        /// <returns>Basic Tool Setting which is missed</returns>
        protected string SmtTlBaseSettingDataMissingMessage(ref bool flag, bool speedFeedF, bool profF
                                                            , bool emaxFlag, bool spdfdcutF)
        {
            // The flag should come in true, meaning nothing reported yet: the first missing item
            // gets a leading space, later ones ", ", and any append sets it false. Emax is added
            // when emaxFlag is true, while the other three are added when their flag is false.
            // Example: flag true, speedFeedF false, profF true, emaxFlag true, spdfdcutF true
            // gives " Speed, Feed, Emax" and flag false.
            StringBuilder outStr = new StringBuilder();
            if (!speedFeedF)
            {
                // Appended without looking at flag, so it never gets a leading comma.
                outStr.Append(" Speed, Feed");
                flag = false;
            }
            if (!profF)
            {
                if (flag)
                    outStr.Append(" Profile of master or alias tools");
                else
                    outStr.Append(", Profile of master or alias tools");
                flag = false;
            }
            if (emaxFlag)
            {
                if (flag)
                    outStr.Append(" Emax");
                else
                    outStr.Append(", Emax");
                flag = false;
            }

            if (!spdfdcutF)
            {
                if (flag)
                    outStr.Append(" Flood Cooling, Spindle Cooling, Cut Direction");//append speed feed direction
                else
                    outStr.Append(", Flood Cooling, Spindle Cooling, Cut Direction");//append speed feed direction

                flag = false;
            }
            return outStr.ToString();
        }

        /// <summary>
        /// Check Smart tl clearance first, if not exist will save default value
        /// </summary>
        /// <param name="message">if any data missed, return the data text which need to complete.</param>
        protected bool CheckSmartTlOtherDataByTlName(ref bool flag ,string tlID, out string message)
        {
            // Tool clearance and mill type come from one call; for face and chamfer mills, missing
            // values are filled with defaults and not reported. Only the chamfer mill's GO, LO and
            // RO values are added to the message. When flag is false on return, including when it
            // was already false on entry, message holds only this call's text, which can be empty.
            decimal tclVal;
            string MillType;
            SQLFunctions.GetTclClimbVal(out tclVal, out MillType, tlID);
            StringBuilder txBuilder = new StringBuilder();
            if (TlName == "Face Mill" || TlName == "Indexable Face Mill")
            {
                // DiaPercent is read as an integer; a result of zero or less is replaced with the
                // stored default of 77.
                decimal diaPer = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("FMDiaPercent", "DiaPercent",
                                        "ToolID", tlID), myStaticVar.ConnStrTWMDB));
                if (diaPer <= 0)
                    SaveDefaultDiaPercent(tlID);

                if (tclVal <= 0)
                    SaveDefaultTcl(tlID);

                // An empty mill type is saved as the Climb enum name.
                if (MillType == string.Empty)
                    SaveClimbStandard(MillTypeEnum.Climb.ToString(), tlID);
            }
            else if (TlName == "Indexable Chamfer Mill")
            {
                if (tclVal <= 0)
                    SaveDefaultTcl(tlID);

                if (MillType == string.Empty)
                {
                    SaveClimbStandard(MillTypeEnum.Climb.ToString(), tlID);
                }

                int GOType;
                decimal LOVal, ROVal;
                // Each missing value adds its name with the same separator rule as
                // SmtTlBaseSettingDataMissingMessage: GO when GOType is negative, LO or RO when
                // zero or less.
                SQLFunctions.GetGOLOROValue(out GOType, out LOVal, out ROVal, tlID);
                if (GOType < 0)
                {
                    
                    if (flag)
                        txBuilder.Append(" GO");
                    else
                        txBuilder.Append(", GO");
                    flag = false;
                }

                if (LOVal <= 0)
                {
                    if (flag)
                        txBuilder.Append(" LO");
                    else
                        txBuilder.Append(", LO");
                    flag = false;
                }
                if (ROVal <= 0)
                {
                    if (flag)
                        txBuilder.Append(" RO");
                    else
                        txBuilder.Append(", RO");
                    flag = false;
                }
            }
            else if (TlName == TWToolName.Drill || TlName == TWToolName.IndexableDrill)
            {
                decimal clFeedVal = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("DrillCleanFeed"
                                                                        , "ClFeed", "ToolID", tlID), myStaticVar.ConnStrTWMDB));
                // Only an exact 0 triggers the default clean feed; drills never add text to the
                // message.
                if (clFeedVal == 0)
                    SaveDrillDefaultClFeed(tlID);

            }
            if (!flag)
                message = txBuilder.ToString();
            else
                message = string.Empty;

            return flag;
        }


        /// <summary>
        /// Update-then-insert: if the update does not report exactly one row, a new TlClearance row
        /// with ToolID and MillType is inserted. Any exception is only traced, so the caller gets
        /// no sign of failure.
        /// </summary>
        public void SaveClimbStandard(string type, string tlID)
        {
            try
            {
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("TlClearance", "MillType", type, "ToolID", tlID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlClearance", "ToolID", "MillType", tlID, type);
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        public void SaveDefaultDiaPercent(string tlID)
        {
            try
            {
                // Same update-then-insert pattern for FMDiaPercent, writing DiaPercent as 77.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("FMDiaPercent", "DiaPercent", "77", "ToolID", tlID)) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "FMDiaPercent", "ToolID", "DiaPercent", tlID, "77");
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        public void SaveDefaultTcl(string tlID)
        {
            try
            {
                decimal val;
                // Both defaults are the same length: 0.5 inch equals 12.7 mm. Any unit setting
                // other than "inch" gets the metric value.
                if (myStaticVar.UnitType == "inch")
                {
                    val = 0.5m;
                }
                else
                {
                    val = 12.7m;
                }
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("TlClearance", "Tcl", val.ToString(), "ToolID", tlID)) != 1)
                {
                    // Inserts a TlClearance row holding only ToolID and Tcl when the update did
                    // not hit exactly one row.
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TlClearance", "ToolID", "Tcl", tlID, val.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        public void SaveDrillDefaultClFeed(string tlID)
        {
            try
            {
                decimal val;
                // Both defaults are the same feed in two units: 50 × 25.4 = 1270. Any unit setting
                // other than "inch" gets the metric value.
                if (myStaticVar.UnitType == "inch")
                {
                    val = 50.0m;
                }
                else
                {
                    val = 1270.00m;
                }

                if (val == 0)
                {
                    SQLFunctions.Delete("DrillCleanFeed", "ToolID", tlID);
                }
                else if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                    SQLFunctions.CmdUpdateOneVal("DrillCleanFeed", "ClFeed", val.ToString(), "ToolID", tlID)) != 1)
                {
                    // When the update does not report exactly one row, a new DrillCleanFeed row
                    // holds ToolID and ClFeed; exceptions are only traced.
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "DrillCleanFeed", "ToolID", "ClFeed", tlID, val.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Removes the tool's profile DXF and its face-mill routine text file. Each is deleted only
        /// if present, and the two deletions do not depend on each other.
        /// </summary>
        public void DelProfRoutine()
        {
            //Profile File
            string path = @"C:\SAM\Profile\Tool\" + this.ToolID + ".DXF";
            if (File.Exists(path)) File.Delete(path);
            //Face Mill Routine
            path = @"C://SAM//Routines//Face Mill//" +  ToolID + ".txt";
            if (File.Exists(path)) File.Delete(path);
        }

        //For Profile
        public virtual List<ProfilePoint> GetTlProfileData()
        {
            // The base profile file is named after ToolID; an override can pass another profile
            // name.
            return GetTlProfileDataFn(this.ToolID);
        }
        protected List<ProfilePoint> GetTlProfileDataFn(string profileName)
        {
            List<ProfilePoint> hdPoints = new List<ProfilePoint>();
            // Returns an empty list when Length is zero or less, when the DXF file is missing, or
            // when the parser yields no points.
            if (Length <= 0) return hdPoints;
            DXFParser parser = new DXFParser();

            string path = "C:\\SAM\\Profile\\Tool\\"+ profileName + ".DXF";
            if (File.Exists(path))
            {
                // Cleared before reading so the point list holds only this file's points.
                parser.AllMsdPointList.Clear();
                parser.ReadFromFile(path);
                parser.RestoreHdPointData(-0.00009f);
                int count = parser.AllMsdPointList.Count;
                if (count == 0) return hdPoints;
                List<ProfilePoint> allPoints = new List<ProfilePoint>();

                //move all points to positive value.
                float offsetY = (float)Length - parser.AllMsdPointList[count - 1].pt.Y;
                for (int j = 0; j < count; j++)
                {
                    ProfilePoint val = new ProfilePoint();
                    val.LinePt = parser.AllMsdPointList[j].LinePt;
                    val.pt.X = parser.AllMsdPointList[j].pt.X;
                    float tempY = parser.AllMsdPointList[j].pt.Y + offsetY;
                    val.pt.Y = tempY;
                    val.Setected = parser.AllMsdPointList[j].Setected;

                    // Duplicates are dropped using ProfilePoint's own equality, so the first of
                    // two equal points keeps its place.
                    if (!allPoints.Contains(val))
                    {
                        allPoints.Add(val);
                    }

                }//get allPoints
                //output points
                float lastX = 0;
                //search from index.Length  to 0  for getting all  Face Mill Point.
                for (int i = allPoints.Count - 1; i >= 0; i--)
                {
                    float tempX = Math.Abs(allPoints[i].pt.X);
                    if (tempX >= lastX)
                    {
                        lastX = tempX;//record lastX value
                        int index = i - 1;
                        // The first point has no predecessor, so the scan ends there.
                        if (index < 0) break;
                        if (Math.Abs(allPoints[index].pt.X) > Math.Abs(allPoints[i].pt.X))
                        {
                            hdPoints.Add(allPoints[index]);
                        }
                    }
                }
            }

            return hdPoints;
        }

        public virtual decimal Get_Q_Val()
        {
            return GetQValFn(ToolID);
        }

        public decimal GetQValFn(string tlID)
        {
            string sqlWhere, searchCmd;
            // Q is looked up per tool and per currently selected material; both values are
            // quote-escaped before going into the WHERE text.
            sqlWhere = " [ToolID] = '" + SqlText(tlID) + "' AND [PMaterialID]='" + SqlText(Convert.ToString(myStaticVar.SelMaterialID)) + "'";
            searchCmd = SQLFunctions.CmdSelect("DrillChipBreak", "Q", sqlWhere);
            return myConvertor.ToDecimal(SQLFunctions.SelectOneField(searchCmd, myStaticVar.ConnStrTWMDB));

        }
        /// <summary>
        /// Return the action image name path and Action Value
        /// </summary>
        public Image GetActionImg(out string actionVal)
        {
            // An empty name from GetActionImgName leaves only the folder path to load.
            return myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\" + GetActionImgName(out actionVal));
        }

        public string GetActionImgName(out string actionVal)
        {
            // actionVal is "None" unless a drill case sets it. A TlPicID of "3_2_1" wins over the
            // tool name and always gives the step-drill image.
            string tName = TlName;
            actionVal = "None";
            if (TlPicID == "3_2_1")
                return "Ds-Hz-Stk.png";
            switch (tName)
            {
                case "Drill":
                case "Chamfer Drill":
                    actionVal = "StandardHole";
                    return "Dr-Hz-Stk.png";
                    
                case "Indexable Drill":
                    actionVal = "NoChipBreakHole";
                    return "Dr-Mz-Stk.png";
                case "Step Drill":
                    return "Ds-Hz-Stk.png";

                case "Indexable Chamfer Mill":
                    return "Msi-Hz-xy-Stk.png";

                case "Tap":
                    return "Tht-Stk.png";
                case "Porting":
                case "Sun Cavity":
                case "Common Cavity":
                case "Other Cavity":
                    return "Ys-z-Stk.png";
                    
                case "Thread Mill":
                case "Indexable Thread Mill":
                    return "Thms-Stk.png";
                    
                // Unlisted names, including plain mills, return an empty file name.
                default:
                    return "";
            }
        }

        public string GetTitleByTool()
        {
            // Names not in the switch are returned unchanged, so every title comes from TlName.
            string tName = TlName;

            switch (tName)
            {
                case "Step Drill":
                    {
                        // The same "3_2_1" picture ID that picks the step-drill image in
                        // GetActionImgName turns the title into Center Drilling.
                        if (TlPicID == "3_2_1")
                            tName = "Center Drilling";
                        else
                            tName = "Step Drilling";
                    }
                    break;
                case "Drill":
                case "Indexable Drill":
                    tName = "Drilling";
                    break;
                case "Tap":
                    tName = "Tapping";
                    break;
                case "Thread Mill":
                case "Indexable Thread Mill":
                    tName = "Thread Milling";
                    break;
                case "Indexable Porting":
                case "Porting":
                    tName = "Porting";
                    break;
                case "Indexable End Mill":
                case "End Mill Roughing":
                case "End Mill Finishing":
                    tName = "End Milling";
                    break;
                case "Undercut Mill":
                case "Indexable Undercut Mill":
                    tName = "Undercut Milling";
                    break;
                case "Inside Burnishing":
                    tName = "Inside Burnishing";
                    break;
                case "O-Ring Making":
                    tName = "O-Ring Making";
                    break;
                case "Outside Burnishing":
                    tName = "Outside Burnishing";
                    break;
                case "Ballnose End Mill":
                    tName = "Ballnose End Milling";
                    break;
                case "Chamfer Drill":
                    tName = "Chamfer Drilling";
                    break;
                case "Reamer":
                    tName = "Reaming";
                    break;
                case "Engraver":
                    tName = "Engraving";
                    break;
                case "Tapered End Mill":
                    tName = "Tapered End Milling";
                    break;
            }

            return tName;
        }

        public void SetToolUsername()
        {
            // Sets only the in-memory property; the database is changed only through a command
            // such as cmdUpdateUserName.
            Username = TWformObject.Instance.user.Name;
        }
        public void CopyTlDataFromBasicTool(BasicTool binTl)
        {
            // Copies settings through the virtual setters, so overrides run. ToolID, ToolNum,
            // Length and Username are not copied and keep this tool's values.
            this.AssignConsumable = binTl.AssignConsumable;
            this.ConsumableType = binTl.ConsumableType;
            this.RapidFeed = binTl.RapidFeed;
            this.Description = binTl.Description;
            this.Dia = binTl.Dia;
            this.FloodCool = binTl.FloodCool;
            this.TlName = binTl.TlName;
            this.TlPicID =binTl.TlPicID;
            this.Picture = binTl.Picture;
            this.SpdlCool = binTl.SpdlCool;
            this.SpdlCW = binTl.SpdlCW;
            this.ToolBit = binTl.ToolBit;
            this.ToolType = binTl.ToolType;
            this.UseStatus = binTl.UseStatus;
        }
        public virtual string TlDes()
        {
            try
            {
                // Example: empty Description, name Drill, Length 50, Dia 6 gives the lines "Name =
                // Drill", "Length = 50", "Dia = 6". Any exception gives an empty string.
                StringBuilder outData = new StringBuilder();
                string des = this.Description;
                if (des != "")
                    outData.AppendLine(des);
                outData.AppendLine("Name = " + TlName);
                outData.AppendLine("Length = " + Length.ToString());                
                outData.AppendLine("Dia = " + Dia.ToString());
                return outData.ToString();
            }
            catch
            {
                return "";
            }
        }

        public void SetTlStatus(string pitchTable)
        {
            // Checks run in order and the first failure sets "No Data", which replaces even "In
            // Tray". Only a tool that passes all checks keeps "In Tray"; otherwise it becomes
            // "OK". Example: Dia 6, not the advanced version, status "In Tray" keeps "In Tray".
            if (Dia <= 0)
            {
                UseStatus = "No Data";
                return;
            }
            if (myStaticVar.AdvancedVer)
            {
                //If tool don't assign consumable will not Display image.
                if (myStaticVar.ConsumEnabled && !AssignConsumable)
                {   
                    UseStatus = "No Data";
                    return;
                }

                if (ConsumableType == "Tap")
                {
                    // For a Tap consumable, the pitch comes from the caller's table; a pitch of
                    // zero or less means "No Data".
                    decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(pitchTable,
                                        "PitchValue", "ToolID", ToolID), myStaticVar.ConnStrTWMDB));
                    if (pitch <= 0)
                    {
                        UseStatus = "No Data";
                        return;
                    }
                }
            }

            if (UseStatus == "In Tray")
                return;
            UseStatus = "OK";
        }

        public virtual bool CheckTlProfileExist()
        {
            string tlID = this.ToolID  + ".DXF";
            // Same folder and file name that GetTlProfileDataFn reads, so true here means that
            // method can find a file.
            string tlDirectory = "C:\\SAM\\Profile\\Tool\\" + tlID;
            if (File.Exists(tlDirectory))
            {
                return true;
            }
            return false;
        }

        public virtual bool CheckFeedSpeed()
        {
            // The base class reports no speed or feed; an override can call ChkFdSpdFn with its
            // own table.
            return false;
        }
        protected bool ChkFdSpdFn(string tableName, string tlID)
        {
            decimal speed;
            int fd;
            SQLFunctions.ReadSpeedFeedFromDB(tableName, tlID, out speed, out fd);
            // Both speed and feed must be above zero; either one at zero or less counts as
            // missing.
            if(speed >0 && fd >0)
            {
                return true;
            }
            return false;
        }


    }

}
