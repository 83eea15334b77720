/*
 * Tool extends BasicTool with the rules for one tool record whose data can come from three places,
 * chosen by TlHdAsmby and Alias. When TlHdAsmby is 2 or 3 and AsgndTn is positive, most properties
 * and checks read the assigned entry: the in-memory comTool list or the CM tables for 2, and
 * BinTool rows for 3. A tool whose Alias is "Slave" and whose MasterTn is positive forwards
 * instead to its master in TWformObject.Instance.tool; otherwise the tool's own fields are used.
 * Tool numbers are 1-based, so every list lookup subtracts one. Around these properties sit SQL
 * helpers for tool life, status and notes, DXF profile checks under fixed folders, readiness
 * checks and a G-code snippet writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using myFunctionModel = CaldeVo.Common.myFunctionModel;
using DXFParser = CaldeVo.Common.DXFParser;
using myStaticVar = CaldeVo.Common.myStaticVar;
using SQLFunctions = CaldeVo.Common.SQLFunctions;
using myConvertor = CaldeVo.Common.myConvertor;
using myGetImage = CaldeVo.myGetImage;
using EmaxHandler = CaldeVo.Common.EmaxHandler;

namespace CaldeVo
{
    /// <summary>
    /// Getters test the kinds in a fixed order, assignment first and then the slave-to-master
    /// forward. Several overridden setters still write the base field where the getter forwards, so
    /// a value written can differ from the value read back.
    /// </summary>
    public class Tool : BasicTool
    {
        private Decimal myMinLength;
        private int myTlHdAsmby;
        private int myAsgndTn;
        /// <summary>
        /// MasterTn returns this field only when Alias is "Slave". Any other tool reports its own
        /// ToolNum through MasterTn, so the field has no effect there.
        /// </summary>
        private int myMasterTn;
        private Decimal myWearOSL;
        private Decimal myWearOSD;
        private Decimal my007WOSL;
        private Decimal my007WOSD;
        /// <summary>
        /// The OffsetLocation setter forces this field to zero for every kind except 3, so it holds
        /// a real value only for kind 3.
        /// </summary>
        private int myOffsetLoc;

        private string myAlias = "";
        private string myToolGroup = "";
        private string myMachTlType = "";
        private string myAsgndTlID = "";
        private string myHdName = "";

        public Tool()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can be placed inside a quoted SQL literal built
        /// by hand, for example O'Neil becomes O''Neil. Null is passed back as null, and
        /// StringBuilder.Append of a null string adds nothing, so the literal ends up empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Kind 3 reads Dia from the BinTool row whose ToolID is AsgndTlID, so each get runs a
        /// database query. Kind 2 reads the comTool entry at AsgndTn - 1. For both kinds an AsgndTn
        /// of zero or less yields 0, not the stored value.
        /// </summary>
        public override Decimal Dia
        {
            get
            {
                if (this.TlHdAsmby == 3)
                {
                    if (AsgndTn > 0)
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Dia", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB));
                    else
                        return 0;
                }
                else if (this.TlHdAsmby == 2)
                {
                    if (AsgndTn > 0)
                        return TWformObject.Instance.comTool[AsgndTn - 1].Dia;
                    else
                        return 0;
                }
                else
                {
                    // Only kind 0 slaves take the master's Dia. Kind 1, and kinds 2 or 3 outside
                    // these branches, fall through to base.Dia.
                    if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                        return TWformObject.Instance.tool[MasterTn - 1].Dia;
                    return base.Dia;
                }
            }

            // The setter always writes base.Dia, even for tools whose getter reads the master or
            // the assigned entry.
            set { base.Dia = value; }
        }

        public override string TlName
        {
            get
            {
                if (this.TlHdAsmby == 3)
                {
                    if (AsgndTn > 0)
                        return SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Name", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB).ToString();
                    else return string.Empty;
                }
                else if (this.TlHdAsmby == 2)
                {
                    if (AsgndTn > 0)
                        return TWformObject.Instance.comTool[AsgndTn - 1].TlName;
                    else return string.Empty;
                }
                else
                {
                    // Unlike Dia, this forward does not test for kind 0. Any slave that reaches
                    // this branch (kind 0, 1 or another value outside 2 and 3) shows its master's
                    // name.
                    if (this.Alias == "Slave" && MasterTn > 0)
                        return TWformObject.Instance.tool[MasterTn - 1].TlName;
                    return base.TlName;
                }
            }

            set { base.TlName = value; }
        }

        /// <summary>
        /// Holder fields forward under the opposite condition to Dia: a slave forwards only when
        /// TlHdAsmby is nonzero, so kind 0 slaves keep their own holder name. HdPicID, HdPicture
        /// and HdProfile below follow the same rule.
        /// </summary>
        public string HdName
        {
            get
            {
                if (this.TlHdAsmby != 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].HdName;
                return myHdName;
            }
            set { myHdName = value; }
        }

        public override string ToolBit
        {
            get
            {
                return base.ToolBit;
            }
            set { base.ToolBit = value; }
        }

        public override string ToolType
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].ToolType;
                return base.ToolType;
            }
            set { base.ToolType = value; }
        }

        public override string ConsumableType
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].ConsumableType;
                return base.ConsumableType;
            }
            set { base.ConsumableType = value; }
        }

        public override bool AssignConsumable
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].AssignConsumable;
                return base.AssignConsumable;
            }
            set
            {
                base.AssignConsumable = value;
            }
        }

        /// <summary>
        /// Get and set use the same routing: the master for a kind 0 slave, the comTool entry for
        /// assigned kind 2, and a BinTool built from AsgndTlID for assigned kind 3. Each kind 3
        /// access constructs a new BinTool. The local mySpdlCW is used only when no branch matches.
        /// </summary>
        public override bool SpdlCW
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].SpdlCW;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    return TWformObject.Instance.comTool[AsgndTn - 1].SpdlCW;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    return binTool0.SpdlCW;
                }
                return mySpdlCW;
            }
            set
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    TWformObject.Instance.tool[MasterTn - 1].SpdlCW = value;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    TWformObject.Instance.comTool[AsgndTn - 1].SpdlCW = value;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    binTool0.SpdlCW = value;
                }
                else
                    mySpdlCW = value;
            }
        }

        /// <summary>
        /// Coolant on or off follows exactly the same routing as SpdlCW, for both get and set.
        /// </summary>
        public override bool SpdlCool
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].SpdlCool;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    return TWformObject.Instance.comTool[AsgndTn - 1].SpdlCool;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    return binTool0.SpdlCool;
                }
                return mySpdlCool;
            }
            set
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    TWformObject.Instance.tool[MasterTn - 1].SpdlCool = value;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    TWformObject.Instance.comTool[AsgndTn - 1].SpdlCool = value;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    binTool0.SpdlCool = value;
                }
                else
                    mySpdlCool = value;
            }
        }

        /// <summary>
        /// Flood coolant follows the same routing as SpdlCW, for both get and set.
        /// </summary>
        public override bool FloodCool
        {
            get
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].FloodCool;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    return TWformObject.Instance.comTool[AsgndTn - 1].FloodCool;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    return binTool0.FloodCool;
                }
                return myFloodCool;
            }
            set
            {
                if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    TWformObject.Instance.tool[MasterTn - 1].FloodCool = value;
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    TWformObject.Instance.comTool[AsgndTn - 1].FloodCool = value;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool binTool0 = new BinTool(AsgndTlID);
                    binTool0.FloodCool = value;
                }
                else
                    myFloodCool = value;
            }
        }

        /// <summary>
        /// Assigned kind 3 reads the picture from the BinTool row and assigned kind 2 from the
        /// comTool entry. Only kinds 0 and 1 forward a slave to its master. Kind 2 or 3 without an
        /// assignment falls through to base.Picture.
        /// </summary>
        public override string Picture
        {
            get
            {
                if (this.TlHdAsmby == 3 && AsgndTn > 0)
                    return SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "Picture", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB).ToString();
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    return TWformObject.Instance.comTool[AsgndTn - 1].Picture;
                else if (this.TlHdAsmby == 0 || this.TlHdAsmby == 1)
                {
                    if (this.Alias == "Slave" && MasterTn > 0)
                        return TWformObject.Instance.tool[MasterTn - 1].Picture;
                }
                return base.Picture;
            }
            set { base.Picture = value; }
        }

        /// <summary>
        /// The offset location exists only for kind 3. Reads for other kinds give 0, and writes for
        /// other kinds store 0, so changing TlHdAsmby away from 3 later still hides any old value.
        /// </summary>
        public int OffsetLocation
        {
            get
            {
                if (this.TlHdAsmby == 3)
                    return myOffsetLoc;
                return 0;
            }
            set
            {
                if (this.TlHdAsmby == 3)
                    myOffsetLoc = value;
                else
                    myOffsetLoc = 0;
            }
        }

        /// <summary>
        /// These four wear offsets are plain stored values with no routing by kind or alias.
        /// </summary>
        public Decimal WearOS007Len
        {
            get { return my007WOSL; }
            set { my007WOSL = value; }
        }

        public Decimal WearOS007Dia
        {
            get { return my007WOSD; }
            set { my007WOSD = value; }
        }

        public Decimal WearOSLen
        {
            get { return myWearOSL; }
            set { myWearOSL = value; }
        }

        public Decimal WearOSDia
        {
            get { return myWearOSD; }
            set { myWearOSD = value; }
        }

        private DateTime myDelTime = new DateTime();
        public DateTime DelTime
        {
            get { return myDelTime; }
            set { myDelTime = value; }
        }

        /// <summary>
        /// For a slave, returns the stored master number; for every other alias, returns this
        /// tool's own number. Callers can therefore write MasterTn &gt; 0 without first testing
        /// Alias. Alias must be non-null, because Equals is called on it.
        /// </summary>
        public int MasterTn
        {
            get
            {
                if (Alias.Equals("Slave"))
                    return myMasterTn;
                else
                    return ToolNum;
            }
            set { myMasterTn = value; }
        }

        /// <summary>
        /// A slave with a master number yields the master's ToolID. Every other tool yields its own
        /// ToolID, which makes this the key for data held once per master.
        /// </summary>
        public string MasterTlID
        {
            get
            {
                if (Alias.Equals("Slave") && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].ToolID;
                else
                    return ToolID;
            }
        }

        public int TlHdAsmby
        {
            get { return myTlHdAsmby; }
            set { myTlHdAsmby = value; }
        }

        public int AsgndTn
        {
            get { return myAsgndTn; }
            set { myAsgndTn = value; }
        }

        public string AsgndTlID
        {
            get { return myAsgndTlID; }
            set { myAsgndTlID = value; }
        }

        public string Alias
        {
            get { return myAlias; }
            set { myAlias = value; }
        }

        public string ToolGroup
        {
            get { return myToolGroup; }
            set { myToolGroup = value; }
        }

        public string MachTlType
        {
            get { return myMachTlType; }
            set { myMachTlType = value; }
        }

        /// <summary>
        /// Assigned kind 2 or 3 reads MinLength from the TlAssembly row that joins this holder
        /// (ToolID) to the assigned tool (AsgndTlID). Without an assignment, a slave still forwards
        /// to its master, and any other tool falls back to myMinLength.
        /// </summary>
        public Decimal MinLength
        {
            get
            {
                if (this.TlHdAsmby == 3 || this.TlHdAsmby == 2)
                {
                    if (AsgndTn > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        // Builds the WHERE text, for example [TlHdID]= 'H1' AND [CMTlID] ='C9',
                        // with both values quote-escaped by SqlText.
                        sb.Append("[TlHdID]= '").Append(SqlText(ToolID)).Append("' AND [CMTlID] ='").Append(SqlText(AsgndTlID)).Append("'");
                        return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssembly", "MinLength", sb.ToString()), myStaticVar.ConnStrTWMDB));
                    }
                }
                if (this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].MinLength;
                return myMinLength;
            }
            set { myMinLength = value; }
        }

        private string myHdPicID = "";

        public string HdPicID
        {
            get
            {
                if (this.TlHdAsmby != 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].HdPicID;
                return myHdPicID;
            }
            set { myHdPicID = value; }
        }

        private string myHdPicture = "";
        public string HdPicture
        {
            get
            {
                if (this.TlHdAsmby != 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].HdPicture;
                return myHdPicture;
            }
            set { myHdPicture = value; }
        }

        private string myHdProfile = "";
        public string HdProfile
        {
            get
            {
                if (this.TlHdAsmby != 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].HdProfile;
                return myHdProfile;
            }
            set { myHdProfile = value; }
        }

        /// <summary>
        /// The setter stores myTlPicID directly. The getter prefers the BinTool row for assigned
        /// kind 3, then the comTool entry for assigned kind 2, then the master for a slave, and
        /// only then the local value.
        /// </summary>
        public override string TlPicID
        {
            get
            {
                if (this.TlHdAsmby == 3 && AsgndTn > 0)
                    return SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTool", "TlPicID", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB).ToString();
                else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    return TWformObject.Instance.comTool[AsgndTn - 1].TlPicID;
                else
                {
                    if (this.Alias == "Slave" && MasterTn > 0)
                        return TWformObject.Instance.tool[MasterTn - 1].TlPicID;
                    return myTlPicID;
                }
            }
            set { myTlPicID = value; }
        }

        /// <summary>
        /// Assigned kinds 2 and 3 both read the RapidFeed table keyed by AsgndTlID. Any other slave
        /// with a master uses the master's value, whatever its kind. The setter writes only the
        /// local field.
        /// </summary>
        public override Decimal RapidFeed
        {
            get
            {
                if ((this.TlHdAsmby == 2 || this.TlHdAsmby == 3) && AsgndTn > 0)
                {
                    return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("RapidFeed", "RapidFeed", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB).ToString());
                }
                else if (this.TlHdAsmby == 0 && this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].RapidFeed;
                else if (this.Alias == "Slave" && MasterTn > 0)
                    return TWformObject.Instance.tool[MasterTn - 1].RapidFeed;

                return myRapidFeed;
            }
            set { myRapidFeed = value; }
        }

        /// <summary>
        /// The Drill name selects the assembly's own length-without-holder row (TlAssembly for
        /// kinds 2 and 3, Tool for kind 0). Other names use the assigned tool's Len or the master's
        /// LenNoHd. Reading TlName can itself query BinTool for kind 3. Kind 1 falls to the base
        /// implementation.
        /// </summary>
        public override Decimal GetNoHdLength()
        {
            if (this.TlHdAsmby == 3)
            {
                if (TlName == "Drill")
                    return GetNoHdLengthFn("TlAssembly", "LenNoHd", "TlHdID", ToolID);
                else
                    return GetNoHdLengthFn("BinTool", "Len", "ToolID", AsgndTlID);
            }
            else if (this.TlHdAsmby == 2)
            {
                if (TlName == "Drill")
                    return GetNoHdLengthFn("TlAssembly", "LenNoHd", "TlHdID", ToolID);
                else
                    return GetNoHdLengthFn("CMTool", "Len", "ToolID", AsgndTlID);
            }
            else if (this.TlHdAsmby == 0)
            {
                if (TlName == "Drill")
                    return GetNoHdLengthFn("Tool", "LenNoHd", "ToolID", ToolID);
                else
                {
                    return GetNoHdLengthFn("Tool", "LenNoHd", "ToolID", MasterTlID);
                }
            }
            return base.GetNoHdLength();
        }

        /// <summary>
        /// Uses the same table and key choice as GetNoHdLength, but writes noHdLen. Kinds other
        /// than 0, 2 and 3 go to the base implementation.
        /// </summary>
        public override bool SaveNoHdLength(Decimal noHdLen)
        {
            bool ok;
            if (this.TlHdAsmby == 3)
            {
                if (TlName == "Drill")
                    ok = SaveNoHdLengthFn("TlAssembly", "LenNoHd", noHdLen, "TlHdID", ToolID);
                else
                    ok = SaveNoHdLengthFn("BinTool", "Len", noHdLen, "ToolID", AsgndTlID);
            }
            else if (this.TlHdAsmby == 2)
            {
                if (TlName == "Drill")
                    ok = SaveNoHdLengthFn("TlAssembly", "LenNoHd", noHdLen, "TlHdID", ToolID);
                else
                {
                    ok = SaveNoHdLengthFn("CMTool", "Len", noHdLen, "ToolID", AsgndTlID);
                    // Keeps the in-memory comTool entry in step with the CMTool row just written.
                    // AsgndTn must be at least 1 here, or the index is -1.
                    TWformObject.Instance.comTool[AsgndTn - 1].Length = noHdLen;
                    return ok;
                }
            }
            else if (this.TlHdAsmby == 0)
            {
                if (TlName == "Drill")
                    ok = SaveNoHdLengthFn("Tool", "LenNoHd", noHdLen, "ToolID", ToolID);
                else
                {
                    ok = SaveNoHdLengthFn("Tool", "LenNoHd", noHdLen, "ToolID", MasterTlID);
                }
            }
            else
                return base.SaveNoHdLength(noHdLen);

            return ok;
        }

        /// <summary>
        /// An assigned kind 2 or 3 records the current user on the TlAssembly row for this holder
        /// and assigned-tool pair. Every other tool updates its Tool row. Both paths then call
        /// SetToolUsername.
        /// </summary>
        public override void SaveLastUserHandleTl()
        {
            if (this.AsgndTn > 0)
            {
                if (TlHdAsmby == 3 || TlHdAsmby == 2)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [Username]='").Append(SqlText(TWformObject.Instance.user.Name)).Append("' WHERE [TlHdID]='").Append(SqlText(ToolID)).Append("' AND [CMTlID] ='").Append(SqlText(AsgndTlID)).Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    SetToolUsername();
                    return;
                }
            }
            string sqlCmd = cmdUpdateUserName("Tool", ToolID);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd);
            SetToolUsername();
        }

        /// <summary>
        /// Returns the id under which tool data is stored: AsgndTlID for kinds 2 and 3, and
        /// MasterTlID otherwise. It does not check AsgndTn, so an unassigned kind 2 or 3 returns
        /// whatever AsgndTlID holds.
        /// </summary>
        public string GetAssmbBinCMTlIDorMasterTlID()
        {
            string str;
            if (TlHdAsmby == 3 || TlHdAsmby == 2)
                str = AsgndTlID;
            else
                str = MasterTlID;
            return str;
        }

        public string Get_tn_MasterTn_Or_SetTnEmptyForAssembly()
        {
            string str;
            int i = ToolNum;
            str = i.ToString();
            if (TlHdAsmby == 2 || TlHdAsmby == 3)
                str = ""; //. Because common and bin tool lists do not have tl_tn
            else if (this.Alias == "Slave" && MasterTn > 0)
                str = TWformObject.Instance.tool[MasterTn - 1].ToolNum.ToString();
            return str;
        }

        /// <summary>
        /// Runs every check before deciding, so the message can list all missing items at once. The
        /// flags feed SmtTlBaseSettingDataMissingMessage, which may clear ok by reference.
        /// CheckSmartTlOtherDataByTlName can also clear ok. When ok ends false, message starts with
        /// "Data missing:"; otherwise it is empty.
        /// </summary>
        public override bool CheckSmartTlDataReady(out string message)
        {
            bool ok = true;
            bool required1 = true;
            bool required2 = true;
            bool required4 = true;
            bool required5 = false;
            required1 = CheckFeedSpeed();

            // For kind 0 the profile must exist for this tool. A master then also needs profiles
            // for all slaves in its group. A slave needs its master's profile and the group's
            // slave profiles. A slave with MasterTn 0 keeps only its own profile result. Other
            // kinds check just their own profile.
            if (this.TlHdAsmby == 0)
            {
                required2 = CheckTlProfileExist();
                if (required2)
                {
                    if (this.Alias == "Master")
                        required2 = CheckAliasTlProf(this);
                    else
                    {//Alias == "Slave"
                        if (MasterTn > 0)
                        {
                            Tool t = TWformObject.Instance.tool[MasterTn - 1];
                            required2 = t.CheckTlProfileExist();
                            if (required2)
                                required2 = CheckAliasTlProf(this);
                        }
                    }
                }
            }
            else
                required2 = CheckTlProfileExist();

            // Unlike the other flags, required5 becomes true when something is missing: an Emax of
            // zero or less.
            EmaxHandler handler = new EmaxHandler(this);
            decimal emax = handler.GetEmax();
            if (emax <= 0) required5 = true;

            // Spindle, flood and cut values come from BinTool or CMTool by AsgndTlID for kinds 3
            // and 2. Every other kind reads MstTlData by MasterTlID, so a slave is judged by its
            // master's data.
            if (this.TlHdAsmby == 3)
            {
                required4 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("BinTool", AsgndTlID);
            }
            else if (this.TlHdAsmby == 2)
            {
                required4 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("CMTool", AsgndTlID);
            }
            else
                required4 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("MstTlData", MasterTlID);

            StringBuilder sb = new StringBuilder();
            sb.Append("Data missing:");
            string str = SmtTlBaseSettingDataMissingMessage(ref ok, required1, required2, required5, required4);
            if (!ok)
                sb.Append(str);

            string str1;
            string binMaterTlID = GetAssmbBinCMTlIDorMasterTlID();
            // The id passed here is the same one GetAssmbBinCMTlIDorMasterTlID gives, and any text
            // it returns is appended even when ok stays true.
            CheckSmartTlOtherDataByTlName(ref ok, binMaterTlID, out str1);
            if (str1 != string.Empty)
                sb.Append(str1);

            if (!ok)
                message = sb.ToString();
            else
                message = string.Empty;
            return ok;
        }

        /// <summary>
        /// Gets the tool numbers of every "Slave" Tool row in masterTl's ToolGroup for the chosen
        /// machine tool type. Returns false at the first slave whose profile file is missing. An
        /// empty group returns true.
        /// </summary>
        private bool CheckAliasTlProf(Tool masterTl)
        {
            bool ok = true;
            List<int> aliaslist = new List<int>();
            aliaslist = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", masterTl.ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
            for (int i = 0; i < aliaslist.Count; i++)
            {
                int tn2 = aliaslist[i];
                Tool t = TWformObject.Instance.tool[tn2 - 1];
                bool ok2 = t.CheckTlProfileExist();
                if (!ok2)
                {
                    ok = false;
                    break;
                }
            }
            return ok;
        }

        public bool CheckFeedSpeedProfEmaxDataOK()
        {
            if (!ChkFdSpdEmaxProfOk())
                return false;
            return true;
        }

        /// <summary>
        /// Checks in order: feed and speed, then Emax, then the profile and the spindle, flood and
        /// cut values. It returns false at the first failure, so the later database and file checks
        /// are skipped once feed/speed or Emax fails. The fallback looks up MstTlData by this
        /// tool's own ToolID.
        /// </summary>
        private bool ChkFdSpdEmaxProfOk()
        {
            if (this == null) return false;

            bool required1 = CheckFeedSpeed();
            if (!required1) return false;

            decimal emax = new EmaxHandler(this).GetEmax();
            if (emax <= 0) return false;

            bool required2 = CheckTlProfileExist();
            bool required3;
            if (this.TlHdAsmby == 3 && AsgndTn > 0)
                required3 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("BinTool", AsgndTlID);
            else if (this.TlHdAsmby == 2 & AsgndTn > 0)
                required3 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("CMTool", AsgndTlID);
            else
                required3 = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("MstTlData", ToolID);

            if (!required2 || !required3) return false;
            return true;
        }

        public void DelHolderProf()
        {
            DelHolderProf(HdProfile);
        }

        /// <summary>
        /// Builds the path under the fixed holder profile folder. An empty name yields the folder
        /// path itself, which File.Exists reports as false, so nothing is deleted.
        /// </summary>
        public void DelHolderProf(string HdProf)
        {
            string fileName = "C:\\SAM\\Profile\\Holder\\" + HdProf;
            if (File.Exists(fileName))
                File.Delete(fileName);
        }

        public void DelHdExtensionProf(string HdExtPfName)
        {
            string fileName = "C:\\SAM\\Profile\\Extension\\" + HdExtPfName;
            if (File.Exists(fileName))
                File.Delete(fileName);
        }

        public Machine GetMachineInstance()
        {
            return GetMachineInstance(UseStatus);
        }

        /// <summary>
        /// Parses the machine number between the leading M and the first T. For example, "M12T3"
        /// gives index1 0 and index2 3, so Length is 2 and the substring is "12". A status that
        /// does not start with M returns -1.
        /// </summary>
        public static int GetMachNo(string status)
        {
            int machNo = -1;
            if (status.StartsWith("M"))
            {
                string str = status;
                int index1 = str.IndexOf("M");
                int index2 = str.IndexOf("T");
                // If the status has no T, index2 is -1, Length goes negative and Substring throws.
                int Length = index2 - index1 - 1;
                str = str.Substring(index1 + 1, Length);
                // Convert.ToInt16 throws on text that is not numeric and on numbers above 32767.
                machNo = Convert.ToInt16(str);
            }
            return machNo;
        }

        /// <summary>
        /// Uses the same parsing as GetMachNo, then indexes the machine list 1-based. It returns
        /// null when the status is not a machine status or the number is zero or less, so callers
        /// that read CNCID must have a machine status with a number of at least 1.
        /// </summary>
        public Machine GetMachineInstance(string status)
        {
            Machine machInst = null;
            if (status.StartsWith("M"))
            {
                string str = status;
                int index1 = str.IndexOf("M");
                int index2 = str.IndexOf("T");
                int Length = index2 - index1 - 1;
                str = str.Substring(index1 + 1, Length);
                int machNo = Convert.ToInt16(str);
                if (machNo > 0)
                    machInst = TWformObject.Instance.machine[machNo - 1];
            }
            return machInst;
        }

        /// <summary>
        /// Both deletes are sent as one batch, one statement per line, in a single UpdateTables
        /// call.
        /// </summary>
        public void DelNotReturnedTlInfo()
        {
            StringBuilder sqlCmd = new StringBuilder();
            sqlCmd.AppendLine(SQLFunctions.cmdDelete("NotReturnedTl", "ToolID", ToolID));
            sqlCmd.AppendLine(SQLFunctions.cmdDelete("TlLifeSavedFlag", "ToolID", ToolID));
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
        }

        /// <summary>
        /// Clears the consumable change dates, consumable edges, life records and life-saved flag
        /// of this ToolID in one batch.
        /// </summary>
        public void DelTlLifeAndOtherDataForTlAssembly()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(SQLFunctions.cmdDelete("ConsumChgDate", "ToolID", ToolID));
            sb.AppendLine(SQLFunctions.cmdDelete("ConsumEdges", "ToolID", ToolID));
            sb.AppendLine(SQLFunctions.cmdDelete("TlLife", "ToolID", ToolID));
            sb.AppendLine(SQLFunctions.cmdDelete("TlLifeSavedFlag", "ToolID", ToolID));
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
        }

        /// <summary>
        /// Acts on the tool argument, not on this instance, and only when myStaticVar.RptNotRtnTl
        /// is set.
        /// </summary>
        public void SaveNotReturnedTl(Tool tool, string CNCID)
        {
            if (myStaticVar.RptNotRtnTl)
            {
                string sqlCmd = myFunctionModel.SetUpdateTlStatusCmdText(tool.ToolNum, "In Tray");
                // Continues only when the status update reports exactly one affected row. It then
                // marks the in-memory tool "In Tray", records the user and adds a NotReturnedTl
                // row that pairs the tool with CNCID.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd) == 1)
                {
                    tool.UseStatus = "In Tray";
                    tool.SaveLastUserHandleTl();
                    int i = SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "NotReturnedTl", "ToolID", "CNCID", tool.ToolID, CNCID);
                }
            }
        }

        /// <summary>
        /// Writes today's date at midnight (date.Date), formatted by the default DateTime to string
        /// conversion, into the TlChgDate column of this tool's Tool row.
        /// </summary>
        public void SaveTlChangeDate()
        {
            DateTime date = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[").Append("Tool").Append("] SET [TlChgDate] ='").Append(date.Date).Append("'");
            sb.Append("WHERE [ToolID] = '").Append(SqlText(ToolID)).AppendLine("'");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
        }

        /// <summary>
        /// The getter always rebuilds the text. For kinds 2 and 3 the rebuild overwrites
        /// myDescription, so a value set earlier is replaced on the next read.
        /// </summary>
        public string Description
        {
            get
            {
                return GetTlAssemblyAllDescription();
            }
            set { myDescription = value; }
        }

        /// <summary>
        /// Kinds 0 and 1 return the stored description. Kinds 2 and 3 combine up to three titled
        /// blocks in a fixed order: the assigned tool's notes, the holder notes, then a blank line
        /// and the assembly's own notes. Empty notes are left out, and the result is cached in
        /// myDescription.
        /// </summary>
        private string GetTlAssemblyAllDescription()
        {
            if (this.TlHdAsmby == 1 || this.TlHdAsmby == 0)
                return myDescription;
            StringBuilder sb = new StringBuilder();
            string tableName = "";
            string cmTlNotesTitle = "";
            if (this.TlHdAsmby == 2) { cmTlNotesTitle = "Common tool notes:"; tableName = "CMTool"; }
            else if (this.TlHdAsmby == 3) { cmTlNotesTitle = "Bin tool notes:"; tableName = "BinTool"; }
            // For kinds outside 0 to 3, tableName stays empty, so this query names no table.
            string cmTlNotes = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect(tableName, "Description", "ToolID", AsgndTlID), myStaticVar.ConnStrTWMDB).ToString();
            string hdNotes = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHolder", "Description", "TlHdID", ToolID), myStaticVar.ConnStrTWMDB).ToString();
            if (cmTlNotes != "")
            {
                sb.AppendLine(cmTlNotesTitle);
                sb.AppendLine(cmTlNotes);
            }
            if (hdNotes != "")
            {
                sb.AppendLine("Holder notes:");
                sb.AppendLine(hdNotes);
            }

            string asmbNotes = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssembly", "Description", "TlHdID", ToolID), myStaticVar.ConnStrTWMDB).ToString());
            if (asmbNotes != "")
            {
                sb.AppendLine();
                sb.AppendLine("Assembly-self Notes:");
                sb.AppendLine(asmbNotes);
            }
            this.myDescription = sb.ToString();
            return myDescription;
        }

        /// <summary>
        /// Kinds 0 and 1 return myDescription. Kinds 2 and 3 return only the TlAssembly notes plus
        /// a line break, or an empty string when there are none.
        /// </summary>
        public string GetAssemblySelfDescription()
        {
            if (this.TlHdAsmby == 1 || this.TlHdAsmby == 0)
                return myDescription;
            StringBuilder sb = new StringBuilder();
            string asmbNotes = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlAssembly", "Description", "TlHdID", ToolID), myStaticVar.ConnStrTWMDB).ToString());
            if (asmbNotes != "")
            {
                sb.AppendLine(asmbNotes);
            }
            return sb.ToString();
        }

        /// <summary>
        /// For a tool whose status says it is in a machine, checks the MachinePocket row for that
        /// machine and pocket. The pocket number is taken from UseStatus.
        /// </summary>
        public void CheckTlInMachStatus(Label msgLab)
        {
            if (UseStatus.StartsWith("M"))
            {
                Machine mach = GetMachineInstance();
                string pocNum = myFunctionModel.GetPnFromTlUseStatus(UseStatus);

                StringBuilder sb = new StringBuilder();
                sb.Append("[CNCID]='").Append(SqlText(mach.CNCID)).Append("' AND [PocketNum] ='").Append(SqlText(pocNum)).Append("'");
                int tlnum = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachinePocket", "ToolNum", sb.ToString()), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
                // A pocket with no tool (0) or with another tool number means the status is wrong.
                // The status is reset to "OK" in memory and in TlAssembly for kinds 2 and 3, or in
                // Tool otherwise, and the label tells the user.
                if (tlnum == 0 || tlnum != ToolNum)
                {
                    msgLab.Text = "The tool status is rectified to be 'OK' because it was detected not right!";
                    UseStatus = "OK";

                    if (TlHdAsmby == 3 || TlHdAsmby == 2)
                        SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TlAssembly", "UseStatus", UseStatus, "TlHdID", ToolID));
                    else
                        SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Tool", "UseStatus", UseStatus, "ToolID", ToolID));
                }
            }
        }

        /// <summary>
        /// True only for a tool in a machine whose MachinePocket row, matched by CNCID and ToolNum,
        /// has CurrJobUse set. Any other status returns false without a query.
        /// </summary>
        public bool ChkIsActiveTl()
        {
            if (UseStatus.StartsWith("M"))
            {
                Machine mach = GetMachineInstance(UseStatus);
                StringBuilder sb = new StringBuilder();
                sb.Append("[CNCID] ='").Append(SqlText(mach.CNCID)).Append("' AND [ToolNum] ='").Append(ToolNum).Append("'");
                bool currJobUse = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachinePocket", "CurrJobUse", sb.ToString()), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
                if (currJobUse)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Profile points and the Q value below are both keyed like GetAssmbBinCMTlIDorMasterTlID:
        /// the assigned id for kinds 2 and 3, and the master id otherwise.
        /// </summary>
        public override List<ProfilePoint> GetTlProfileData()
        {
            string id;
            if ((this.TlHdAsmby == 3 || this.TlHdAsmby == 2))
                id = AsgndTlID;
            else
                id = MasterTlID;
            return GetTlProfileDataFn(id);
        }

        public override Decimal Get_Q_Val()
        {
            string id;
            if ((this.TlHdAsmby == 3 || this.TlHdAsmby == 2))
                id = AsgndTlID;
            else
                id = MasterTlID;
            return GetQValFn(id);
        }

        /// <summary>
        /// Appends G-code to sb. G80 cancels the canned cycle, G90 selects absolute mode, and the Z
        /// move to IniStartZ is a feed move (G01) at RapidFeed when that is positive, or a rapid
        /// move (G00) otherwise. M09 turns coolant off on the same line. The sequence always ends
        /// with M05 (spindle stop).
        /// </summary>
        public void CancelCannedCycleReverseBreakChips(StringBuilder sb, Decimal IniStartZ, Decimal ReverseTime, Decimal ReversSpeed)
        {
            if (RapidFeed > 0)
            {
                sb.Append("G80 G90 G01 Z").Append((IniStartZ).ToString(myStaticVar.MyFormat)).Append(" F").Append(RapidFeed.ToString(myStaticVar.MyFormat)).AppendLine(" M09");
            }
            else
            {
                sb.Append("G80 G90 G00 Z").Append((IniStartZ).ToString(myStaticVar.MyFormat)).AppendLine(" M09");
            }
            // Runs the reverse only when both time and speed are positive. It stops the spindle
            // and restarts it the other way: M04 when SpdlCW is set, M03 otherwise. It then runs
            // at ReversSpeed and dwells.
            if (ReverseTime > 0 && ReversSpeed > 0)
            {
                sb.AppendLine("M05");
                if (SpdlCW)
                {
                    sb.Append("M04");
                }
                else
                {
                    sb.Append("M03");
                }
                sb.Append(" S").Append(ReversSpeed).AppendLine();
                // Scales ReverseTime by 1000 and truncates toward zero, so 1.5 gives P1500 and
                // 0.0004 gives P0.
                int BreakChipTime = (int)(ReverseTime * 1000);
                sb.Append("G04 P").Append(BreakChipTime).AppendLine();
            }
            sb.AppendLine("M05");
        }

        /// <summary>
        /// Copies through properties, not fields, so every getter on the source and setter on this
        /// instance applies its routing. A slave source hands over its master's Dia, and a
        /// non-slave's MasterTn hands over its ToolNum. Reading Description can query the database.
        /// </summary>
        public void CopyDataFromTool(Tool tool)
        {
            this.Alias = tool.Alias;
            this.AssignConsumable = tool.AssignConsumable;
            this.AsgndTlID = tool.AsgndTlID;
            this.AsgndTn = tool.AsgndTn;
            this.ConsumableType = tool.ConsumableType;
            this.Description = tool.Description;
            this.Dia = tool.Dia;
            this.FloodCool = tool.FloodCool;
            this.RapidFeed = tool.RapidFeed;
            this.Length = tool.Length;
            this.MachTlType = tool.MachTlType;
            this.MasterTn = tool.MasterTn;
            this.MinLength = tool.MinLength;
            this.TlName = tool.TlName;
            this.TlPicID = tool.TlPicID;
            this.Picture = tool.Picture;
            this.SpdlCool = tool.SpdlCool;
            this.SpdlCW = tool.SpdlCW;
            // TlHdAsmby is assigned only after Dia, FloodCool, SpdlCool and SpdlCW, so those
            // setters route according to this instance's earlier kind and alias.
            this.TlHdAsmby = tool.TlHdAsmby;
            this.ToolBit = tool.ToolBit;
            this.ToolGroup = tool.ToolGroup;
            this.ToolID = tool.ToolID;
            this.ToolNum = tool.ToolNum;
            this.ToolType = tool.ToolType;
            this.Username = tool.Username;
            this.UseStatus = tool.UseStatus;
            this.DelTime = tool.DelTime;
            this.WearOSLen = tool.WearOSLen;
            this.WearOSDia = tool.WearOSDia;
            HdPicID = tool.HdPicID;
            HdPicture = tool.HdPicture;
            HdProfile = tool.HdProfile;
            HdName = tool.HdName;
        }

        /// <summary>
        /// Header text is "TW" plus ToolNum, then "/C" plus AsgndTn for assigned kind 2 or "/BT"
        /// plus AsgndTn for assigned kind 3, then a colon. For example ToolNum 5 with comTool 2
        /// gives "TW5/C2:". Next come the assigned tool's description and then this tool's own
        /// description, each only when not empty.
        /// </summary>
        public override string TlDes()
        {
            try
            {
                StringBuilder msg = new StringBuilder();
                string des = this.Description;
                string tlName;
                if (this.TlHdAsmby == 2 && AsgndTn > 0)
                {
                    msg.Append("TW").Append(ToolNum.ToString()).Append("/C").Append(AsgndTn.ToString()).AppendLine(":");
                    string des1 = TWformObject.Instance.comTool[AsgndTn - 1].Description;
                    tlName = TWformObject.Instance.comTool[AsgndTn - 1].TlName;
                    if (des1 == "")
                    {
                        if (des != "")
                            msg.AppendLine(des);
                    }
                    else
                    {
                        msg.AppendLine(des1);
                        if (des != "")
                            msg.AppendLine(des);
                    }
                }
                else if (TlHdAsmby == 3 && AsgndTn > 0)
                {
                    msg.Append("TW").Append(ToolNum.ToString()).Append("/BT").Append(AsgndTn.ToString()).AppendLine(":");
                    BinTool binTool = new BinTool(AsgndTlID);
                    string des1 = binTool.Description;
                    tlName = binTool.TlName;
                    if (des1 == "")
                    {
                        if (des != "")
                            msg.AppendLine(des);
                    }
                    else
                    {
                        msg.AppendLine(des1);
                        if (des != "")
                            msg.AppendLine(des);
                    }
                    // Only kind 3 lines show a positive offset location.
                    if (this.OffsetLocation > 0)
                    {
                        msg.AppendLine("Offset Location = " + this.OffsetLocation);
                    }
                }
                else
                {
                    msg.Append("TW").Append(ToolNum.ToString()).AppendLine(":");
                    if (des != "")
                        msg.AppendLine(des);
                    tlName = TlName;
                }
                msg.AppendLine("Name = " + tlName);
                // Kind 1 lines leave out Length and Dia. Every other kind shows both, and Dia
                // follows the getter's routing.
                if (TlHdAsmby != 1)
                {
                    msg.AppendLine("Length = " + Length);
                    msg.AppendLine("Dia = " + Dia);
                }
                return msg.ToString();
            }
            catch (Exception ex)
            {
                // Any exception while building the text is traced and turns the result into an
                // empty string.
                myFunctionModel.TraceLineMsg(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Shows the wear-offset warning form modally and disposes it once it closes.
        /// </summary>
        public void ShowWOSWarnFrm()
        {
            ToolTransfer.WOSWarnFrm WOSWarn = new ToolTransfer.WOSWarnFrm(this);
            WOSWarn.ShowDialog();
            WOSWarn.Dispose();
        }

        /// <summary>
        /// In one batch, deletes this holder's profile and extension rows, plus the extension rows
        /// of every slave holder in the ToolGroup. The slave holders are found through
        /// TlHolder.TlNum for the chosen machine tool type and mapped to ToolIDs through the
        /// 1-based tool list.
        /// </summary>
        public void DelMasterAliasHdOldHdProf()
        {
            try
            {
                StringBuilder sqlCmd = new StringBuilder();
                sqlCmd.AppendLine(SQLFunctions.cmdDelete("TlHdProfile", "TlHdID", ToolID));
                sqlCmd.AppendLine(SQLFunctions.cmdDelete("HolderExtProfile", "TlHdID", ToolID));
                List<int> aliaslist = new List<int>();
                aliaslist = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
                for (int i = 0; i < aliaslist.Count; i++)
                {
                    sqlCmd.AppendLine(SQLFunctions.cmdDelete("HolderExtProfile", "TlHdID", TWformObject.Instance.tool[aliaslist[i] - 1].ToolID.ToString()));
                }
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sqlCmd.ToString());
                // HdProfile is cleared only after the batch succeeds. If anything throws, the
                // exception is traced and HdProfile keeps its old value.
                this.HdProfile = "";
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Kinds 2 and 3 look for AsgndTlID plus ".DXF" in the tool profile folder. Kind 1 needs
        /// only a non-empty holder profile file. Other kinds use the chosen machine tool type
        /// followed by ToolNum for a master, or by MasterTn for any other alias. For example, type
        /// "A" and ToolNum 7 give "A7.DXF".
        /// </summary>
        public override bool CheckTlProfileExist()
        {
            string profile;
            if (TlHdAsmby == 3 || TlHdAsmby == 2)
                profile = AsgndTlID + ".DXF";
            else
            {
                // Kind 1 checks only the holder file, so it returns before the tool-profile path
                // is built.
                if (this.TlHdAsmby == 1)
                {
                    if (HdProfile != "" && File.Exists("C:\\SAM\\Profile\\Holder\\" + HdProfile))
                    {
                        return true;
                    }
                    return false;
                }
                if (this.Alias == "Master")
                    profile = myStaticVar.MachTlTypeChosen + ToolNum + ".DXF";
                else
                    profile = myStaticVar.MachTlTypeChosen + MasterTn + ".DXF";
            }
            string fileName = "C:\\SAM\\Profile\\Tool\\" + profile;
            // Outside kind 1, success also needs a non-empty HdProfile name; the holder file
            // itself is not checked here.
            if (File.Exists(fileName) && HdProfile != "")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Holders (any nonzero kind) keep their extension profile name in HolderExtProfile by
        /// TlHdID. Kind 0 uses ToolExtProfile by ToolID.
        /// </summary>
        public string HdExtProfileName()
        {
            string profName = string.Empty;
            if (this.TlHdAsmby != 0)
                profName = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("HolderExtProfile", "PfName", "TlHdID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            else
                profName = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("ToolExtProfile", "PfName", "ToolID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            return profName;
        }

        /// <summary>
        /// All three overloads start topY at 0 and share CalcuLenOutOfHdFn. This one also returns
        /// the top Y found and the error message.
        /// </summary>
        public float CalLenOutOfHd(Decimal toolLen, out float topY, out string message)
        {
            topY = 0;
            return CalcuLenOutOfHdFn(toolLen, ref topY, out message);
        }

        /// <summary>
        /// Returns toolLen minus the top Y of the holder, or of the extension stacked on the holder
        /// when there is one. It returns -1 when there is no holder profile name or the file is
        /// missing.
        /// </summary>
        private float CalcuLenOutOfHdFn(Decimal toolLen, ref float topY, out string message)
        {
            message = "";
            string profName = HdProfile;
            if (profName == "") return -1;
            string fileName = "C:\\SAM\\Profile\\Holder\\" + profName;
            // A profile named but missing on disk is unlinked. HdProfile is cleared, and the
            // stored profile row is deleted (TlProfile for kind 0, TlHdProfile otherwise) before
            // the error message is set.
            if (!File.Exists(fileName))
            {
                HdProfile = "";
                if (TlHdAsmby == 0)
                    SQLFunctions.Delete("TlProfile", "TlHdID", ToolID);
                else
                    SQLFunctions.Delete("TlHdProfile", "TlHdID", ToolID);
                message = "Profile cannot be found!";
                return -1;
            }
            float LenOutOfHd = 0;
            DXFParser dxfPar = new DXFParser(System.Drawing.Color.Blue);
            List<ProfilePoint> plist = new List<ProfilePoint>();
            DXFParser extdxfPar = new DXFParser(System.Drawing.Color.Blue);
            List<ProfilePoint> extplist = new List<ProfilePoint>();
            dxfPar.ReadFromFile(fileName);
            // The holder's top is the Y of the last restored point, so the point list must not be
            // empty.
            dxfPar.RestoreHdPointData(-0.00009F);
            plist = dxfPar.AllMsdPointList;
            topY = plist[plist.Count - 1].pt.Y;
            string extProfName = HdExtProfileName();
            // Without an extension, for example with a holder top of 50 and toolLen 120, the
            // length out of the holder is 70.
            if (extProfName == "")
            {
                LenOutOfHd = (float)toolLen - topY;
                return LenOutOfHd;
            }
            string fileName2 = "C:\\SAM\\Profile\\Extension\\" + extProfName;
            if (File.Exists(fileName2))
            {
                extdxfPar.AllMsdPointList.Clear();
                extdxfPar.ReadFromFile(fileName2);
                extdxfPar.RestoreHdPointData(-0.00009F);
                // Moves the extension up so its first point sits on the holder's top. If the
                // holder top is 50 and the extension's first Y is 0, deltaY is 50, and an
                // extension last Y of 30 becomes 80.
                float deltaY = plist[plist.Count - 1].pt.Y - extdxfPar.AllMsdPointList[0].pt.Y;
                extplist = new List<ProfilePoint>();
                for (int i = 0; i < extdxfPar.AllMsdPointList.Count; i++)
                {
                    ProfilePoint extPt = new ProfilePoint();
                    extPt.LinePt = extdxfPar.AllMsdPointList[i].LinePt;
                    extPt.pt.X = extdxfPar.AllMsdPointList[i].pt.X;
                    float y = extdxfPar.AllMsdPointList[i].pt.Y + deltaY;
                    extPt.pt.Y = y;
                    extPt.Setected = extdxfPar.AllMsdPointList[i].Setected;
                    // Skips points that compare equal to ones already added.
                    if (!extplist.Contains(extPt))
                        extplist.Add(extPt);
                }
                // Continuing the example, topY becomes 80 and toolLen 120 gives 40. If the
                // extension name is set but its file is missing, topY stays at the holder's top.
                topY = extplist[extplist.Count - 1].pt.Y;
            }
            LenOutOfHd = (float)toolLen - topY;
            return LenOutOfHd;
        }

        public float CalLenOutOfHd(Decimal toolLen)
        {
            float topY = 0;
            string message;
            return CalcuLenOutOfHdFn(toolLen, ref topY, out message);
        }

        public float CalLenOutOfHd(Decimal toolLen, out string message)
        {
            float topY = 0;
            return CalcuLenOutOfHdFn(toolLen, ref topY, out message);
        }

        /// <summary>
        /// Feed and speed data come from BinTlMachingData or CMTlMachingData by AsgndTlID for
        /// assigned kinds 3 and 2. Every other tool uses MachingData by MasterTlID, so slaves share
        /// their master's data.
        /// </summary>
        public override bool CheckFeedSpeed()
        {
            if (this.TlHdAsmby == 3 && AsgndTn > 0)
            {
                return ChkFdSpdFn("BinTlMachingData", AsgndTlID);
            }
            else if (this.TlHdAsmby == 2 && AsgndTn > 0)
            {
                return ChkFdSpdFn("CMTlMachingData", AsgndTlID);
            }
            else
            {
                return ChkFdSpdFn("MachingData", MasterTlID);
            }
        }

        /// <summary>
        /// Derives UseStatus from the data, testing in order. A machine status is never changed.
        /// Missing Dia or Length gives "No Data". In the advanced version, a missing consumable, a
        /// too-short length or a missing tap pitch also gives "No Data". "In Tray" is kept.
        /// Anything else becomes "OK".
        /// </summary>
        public void SetTlStatus()
        {
            if (UseStatus.StartsWith("M"))
            {
                return;
            }
            // A Dia or Length of zero or less counts as missing. Dia may come from the master or
            // the assigned tool, depending on routing.
            if (Dia <= 0 || Length <= 0)
            {
                UseStatus = "No Data";
                return;
            }

            if (myStaticVar.AdvancedVer)
            {
                bool assignConsum;
                if (this.TlHdAsmby == 2 && AsgndTn > 0)
                    assignConsum = TWformObject.Instance.comTool[AsgndTn - 1].AssignConsumable;
                else if (this.TlHdAsmby == 3 && AsgndTn > 0)
                {
                    BinTool b = new BinTool(AsgndTlID);
                    assignConsum = b.AssignConsumable;
                }
                else
                    assignConsum = AssignConsumable;

                // When consumables are enabled, the tool or its assigned entry must have one
                // assigned.
                if (myStaticVar.ConsumEnabled && !assignConsum)
                {
                    UseStatus = "No Data";
                    return;
                }
                // A MinLength of zero or less turns the minimum check off. For example, MinLength
                // 80 with Length 75 gives "No Data".
                if (MinLength > 0 && Length < MinLength)
                {
                    UseStatus = "No Data";
                    return;
                }
                // A master tap with no pitch also refreshes its slaves. Their pitch lookup uses
                // the master's ToolID, so they also become "No Data". Slaves never refresh
                // further, because only a master calls UpdateAllAliasTapStatus.
                if (ConsumableType == "Tap")
                {
                    Decimal tappitch = GetTapPitchVal();
                    if (tappitch <= 0)
                    {
                        UseStatus = "No Data";
                        if (Alias == "Master")
                            UpdateAllAliasTapStatus();
                        return;
                    }
                }
            }
            // "In Tray" is left as it is once the data checks pass.
            if (UseStatus == "In Tray")
            {
                return;
            }
            else
            {
                UseStatus = "OK";
                if (ConsumableType == "Tap" && Alias == "Master")
                    UpdateAllAliasTapStatus();
            }
        }

        /// <summary>
        /// Reruns SetTlStatus on every slave Tool of this ToolGroup for the chosen machine tool
        /// type, through the 1-based tool list.
        /// </summary>
        private void UpdateAllAliasTapStatus()
        {
            List<int> aliaslist = new List<int>();
            aliaslist = SQLFunctions.GetAllAliasTlOHdFromDB("Tool", "ToolNum", ToolGroup, "Slave", myStaticVar.MachTlTypeChosen);
            for (int i = 0; i < aliaslist.Count; i++)
            {
                TWformObject.Instance.tool[aliaslist[i] - 1].SetTlStatus();
            }
        }

        /// <summary>
        /// Assigned kinds 2 and 3 read pitch from CMTlTapPitch or BinTlTapPitch by AsgndTlID. A
        /// slave reads TapPitch by its master's ToolID, and any other tool reads TapPitch by its
        /// own ToolID.
        /// </summary>
        public Decimal GetTapPitchVal()
        {
            Decimal val;
            if (this.TlHdAsmby == 2 && AsgndTn > 0)
            {
                val = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", AsgndTlID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            }
            else if (this.TlHdAsmby == 3 && AsgndTn > 0)
            {
                val = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", AsgndTlID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            }
            else if (Alias == "Slave" && MasterTn > 0)
            {
                val = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", TWformObject.Instance.tool[MasterTn - 1].ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            }
            else
            {
                val = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapPitch", "PitchValue", "ToolID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            }
            return val;
        }

        /// <summary>
        /// The shank type, the Morse taper and the straight shank all use the same routing: the
        /// BinTlShankType or CMTlShankType row for assigned kinds 3 and 2, and the TlShankType row
        /// of MasterTlID otherwise.
        /// </summary>
        public override int TlShankType()
        {
            if (this.TlHdAsmby == 3 && AsgndTn > 0)
                return GetTlShankTypeFn("BinTlShankType", AsgndTlID);
            else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                return GetTlShankTypeFn("CMTlShankType", AsgndTlID);
            else
                return GetTlShankTypeFn("TlShankType", MasterTlID);
        }

        public override int TlMorseTaper()
        {
            if (TlHdAsmby == 3 && AsgndTn > 0)
                return GetTlMorseTaperFn("BinTlShankType", AsgndTlID);
            else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                return GetTlMorseTaperFn("CMTlShankType", AsgndTlID);
            else
                return GetTlMorseTaperFn("TlShankType", MasterTlID);
        }

        public override Decimal TlStraightShank()
        {
            if (this.TlHdAsmby == 3 && AsgndTn > 0)
                return GetTlStraightShankFn("BinTlShankType", AsgndTlID);
            else if (this.TlHdAsmby == 2 && AsgndTn > 0)
                return GetTlStraightShankFn("CMTlShankType", AsgndTlID);
            else
                return GetTlStraightShankFn("TlShankType", MasterTlID);
        }

        /// <summary>
        /// Kind 0 reads TlHdShankType by its own ToolID. Other kinds read HdShankType by
        /// MasterTlID, so slave holders share their master's shank.
        /// </summary>
        public int HdShankType()
        {
            if (this.TlHdAsmby == 0)
                return myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHdShankType", "Type", "ToolID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
            else
                return myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("HdShankType", "Type", "TlHdID", MasterTlID), CaldeVo.Common.myStaticVar.ConnStrTWMDB));
        }

        public int HdMorseTaper()
        {
            object obj = null;
            if (this.TlHdAsmby == 0)
                obj = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHdShankType", "Value", "ToolID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            else
                obj = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("HdShankType", "Value", "TlHdID", MasterTlID), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            // A missing row (null) or an SQL NULL value gives -1, which keeps "no value" apart
            // from any stored value.
            if (obj == DBNull.Value || obj == null)
            {
                return -1;
            }
            return myConvertor.ToInt32(obj);
        }

        public Decimal HdStraightShank()
        {
            object obj = null;
            if (this.TlHdAsmby == 0)
                obj = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TlHdShankType", "Value", "ToolID", ToolID), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            else
                obj = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("HdShankType", "Value", "TlHdID", MasterTlID), CaldeVo.Common.myStaticVar.ConnStrTWMDB);
            if (obj == DBNull.Value || obj == null)
            {
                return -1;
            }
            return myConvertor.ToDecimal(obj);
        }

        /// <summary>
        /// Maps a status to an assembly icon. Statuses that block use (Broken, No Consumable,
        /// Service, Other, Borrowed) share one icon, and any other text, including machine
        /// statuses, gets the default icon.
        /// </summary>
        public Image GetAssemblyTlStatusImg(string status, string alias)
        {
            switch (status)
            {
                case "OK":
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\AS1.jpg");

                case "Broken":
                case "No Consumable":
                case "Service":
                case "Other":
                case "Borrowed":
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\AS4.jpg");

                case "No Data":
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\AS3.jpg");

                case "In Tray":
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\NR40.jpg");

                default:
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\AS2.jpg");
            }
        }

        /// <summary>
        /// Two-way choice: "OK" or anything else, each with a master variant and an alias variant.
        /// Alias must be non-null.
        /// </summary>
        public Image GetHolderStatusImg(string status, string alias)
        {
            if (status == "OK")
            {
                if (alias.Equals("Master"))
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TH1.jpg");
                return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\THa1.jpg");
            }
            else
            {
                if (alias.Equals("Master"))
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TH2.jpg");
                return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\THa2.jpg");
            }
        }

        /// <summary>
        /// Maps status and alias to a tool icon, using the same blocking group as
        /// GetAssemblyTlStatusImg. "In Tray" has one icon for both aliases.
        /// </summary>
        public Image GetTlStatusImg(string status, string alias)
        {
            switch (status)
            {
                case "OK":
                    if (alias.Equals("Master"))
                        return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\OK40.jpg");
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\OK40Alias.jpg");

                case "Broken":
                case "No Consumable":
                case "Service":
                case "Other":
                case "Borrowed":
                    if (alias.Equals("Master"))
                        return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Blkd40.jpg");
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Blkd40Alias.jpg");

                case "No Data":
                    if (alias.Equals("Master"))
                        return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\NoData40.jpg");
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\NoData40Alias.jpg");

                case "In Tray":
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\NR40.jpg");

                default:
                    // Statuses not listed above that start with M are machine statuses and get the
                    // in-machine icon. All others show the empty icon.
                    if (status.StartsWith("M"))
                    {
                        if (alias.Equals("Master"))
                            return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\InMach40.jpg");
                        return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\InMach40Alias.jpg");
                    }
                    return myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\Empty40.jpg");
            }
        }

        /// <summary>
        /// Returns the fixed clearance 0.25 in inch units, or 6.35 when UnitType is "mm"; 6.35 mm
        /// equals 0.25 inch.
        /// </summary>
        public Decimal GetHdCleanance(Decimal outOfHdLen)
        {
            Decimal cleanance = 0.25M;
            if (myStaticVar.UnitType == "mm")
                cleanance = 6.35M;
            return cleanance;
        }

        /// <summary>
        /// Both threshold checks return false while tool life tracking is off. They are true when
        /// any tracked ratio of current life to average life is strictly above the threshold: 0.7
        /// here and 0.9 below. For example, 80 over 100 gives 0.8, which passes 0.7 but not 0.9.
        /// </summary>
        public bool IsHighLifeLT70P()
        {
            if (!myStaticVar.TlLifeOn) return false;

            if (ChkTlHighLife(0.7M))
                return true;
            return false;
        }

        public bool IsHighLifeLT90P()
        {
            if (!myStaticVar.TlLifeOn) return false;

            if (ChkTlHighLife(0.9M))
                return true;
            return false;
        }

        /// <summary>
        /// For carbide, compares current life to average finished life for consumable types 1 to 3,
        /// and reports the type with the highest ratio along with its current and average life.
        /// Every other consumable uses type 1 only. All outputs stay 0 when nothing is recorded.
        /// </summary>
        public void TlLifeMaxPercent(out int currentLife, out Decimal maxLifePercent, out int avgLife)
        {
            currentLife = 0;
            maxLifePercent = 0;
            avgLife = 0;
            if (this.ConsumableType == "Carbide")
            {
                int cu1 = GetCurrTlLife(1);
                int cu2 = GetCurrTlLife(2);
                int cu3 = GetCurrTlLife(3);
                decimal cu_1 = myConvertor.ToDecimal(cu1);
                decimal cu_2 = myConvertor.ToDecimal(cu2);
                decimal cu_3 = myConvertor.ToDecimal(cu3);
                int avg1 = CalAverageTlLife(1);
                int avg2 = CalAverageTlLife(2);
                int avg3 = CalAverageTlLife(3);
                decimal avg_1 = myConvertor.ToDecimal(avg1);
                decimal avg_2 = myConvertor.ToDecimal(avg2);
                decimal avg_3 = myConvertor.ToDecimal(avg3);
                decimal Max_Life_Percent1 = 0;
                decimal Max_Life_Percent2 = 0;
                decimal Max_Life_Percent3 = 0;
                // A type with no finished records keeps ratio 0 instead of dividing by zero.
                if (avg_1 > 0) Max_Life_Percent1 = cu_1 / avg_1;
                if (avg_2 > 0) Max_Life_Percent2 = cu_2 / avg_2;
                if (avg_3 > 0) Max_Life_Percent3 = cu_3 / avg_3;
                if (avg_1 > 0 || avg_2 > 0 || avg_3 > 0)
                {
                    // Picks the largest ratio, with ties going to the later type. For example, 30
                    // over 100 (0.3), 45 over 50 (0.9) and no type 3 average select type 2, with
                    // current life 45 and average life 50.
                    if (Max_Life_Percent1 > Max_Life_Percent2)
                    {
                        if (Max_Life_Percent1 > Max_Life_Percent3)
                        {
                            maxLifePercent = Max_Life_Percent1;
                            currentLife = cu1;
                            avgLife = avg1;
                        }
                        else
                        {
                            maxLifePercent = Max_Life_Percent3;
                            currentLife = cu3;
                            avgLife = avg3;
                        }
                    }
                    else
                    {
                        if (Max_Life_Percent2 > Max_Life_Percent3)
                        {
                            maxLifePercent = Max_Life_Percent2;
                            currentLife = cu2;
                            avgLife = avg2;
                        }
                        else
                        {
                            maxLifePercent = Max_Life_Percent3;
                            currentLife = cu3;
                            avgLife = avg3;
                        }
                    }
                }
                else if (cu1 > cu2)
                {
                    // With no averages, the percent and average stay 0, and only the largest
                    // current life of the three is reported.
                    if (cu1 > cu3) currentLife = cu1;
                    else currentLife = cu3;
                }
                else
                {
                    if (cu2 > cu3) currentLife = cu2;
                    else currentLife = cu3;
                }
            }
            else
            {
                currentLife = GetCurrTlLife(1);
                avgLife = CalAverageTlLife(1);
                if (avgLife > 0)
                    maxLifePercent = (decimal)currentLife / (decimal)avgLife;
            }
            // Rounds to 4 places for inch and 3 otherwise; decimal.Round rounds halves to even.
            // For example, 2 over 3 gives 0.667 or 0.6667.
            if (myStaticVar.UnitType == "inch")
                maxLifePercent = decimal.Round(maxLifePercent, 4);
            else
                maxLifePercent = decimal.Round(maxLifePercent, 3);
        }

        /// <summary>
        /// Gives the same highest ratio as the out-parameter overload without reporting which type
        /// produced it. Types with no average are skipped, and the result is 0 when none has one.
        /// </summary>
        public Decimal TlLifeMaxPercent()
        {
            Decimal Max_Life_Percent = 0;
            if (this.ConsumableType == "Carbide")
            {
                decimal cu_1 = myConvertor.ToDecimal(GetCurrTlLife(1));
                decimal cu_2 = myConvertor.ToDecimal(GetCurrTlLife(2));
                decimal cu_3 = myConvertor.ToDecimal(GetCurrTlLife(3));
                decimal avg_1 = myConvertor.ToDecimal(CalAverageTlLife(1));
                decimal avg_2 = myConvertor.ToDecimal(CalAverageTlLife(2));
                decimal avg_3 = myConvertor.ToDecimal(CalAverageTlLife(3));
                decimal temp = 0;
                if (avg_1 > 0)
                {
                    Max_Life_Percent = cu_1 / avg_1;
                }
                if (avg_2 > 0)
                {
                    temp = cu_2 / avg_2;
                    if (temp > Max_Life_Percent)
                        Max_Life_Percent = temp;
                }
                if (avg_3 > 0)
                {
                    temp = cu_3 / avg_3;
                    if (temp > Max_Life_Percent)
                        Max_Life_Percent = temp;
                }
            }
            else
            {
                decimal cu_1 = myConvertor.ToDecimal(GetCurrTlLife(1));
                decimal avg_1 = myConvertor.ToDecimal(CalAverageTlLife(1));
                if (avg_1 > 0)
                    Max_Life_Percent = cu_1 / avg_1;
            }
            if (myStaticVar.UnitType == "inch")
                Max_Life_Percent = decimal.Round(Max_Life_Percent, 4);
            else
                Max_Life_Percent = decimal.Round(Max_Life_Percent, 3);
            return Max_Life_Percent;
        }

        /// <summary>
        /// Checks the types in order 1, 2, 3 and returns at the first ratio above percent. Types
        /// without a finished average are skipped.
        /// </summary>
        private bool ChkTlHighLife(Decimal percent)
        {
            if (this.ConsumableType == "Carbide")
            {
                decimal cu_1 = myConvertor.ToDecimal(GetCurrTlLife(1));
                decimal cu_2 = myConvertor.ToDecimal(GetCurrTlLife(2));
                decimal cu_3 = myConvertor.ToDecimal(GetCurrTlLife(3));
                decimal avg_1 = myConvertor.ToDecimal(CalAverageTlLife(1));
                decimal avg_2 = myConvertor.ToDecimal(CalAverageTlLife(2));
                decimal avg_3 = myConvertor.ToDecimal(CalAverageTlLife(3));
                Decimal Max_Life_Percent = 0;
                if (avg_1 > 0)
                {
                    Max_Life_Percent = cu_1 / avg_1;
                    if (Max_Life_Percent > percent)
                        return true;
                }
                if (avg_2 > 0)
                {
                    Max_Life_Percent = cu_2 / avg_2;
                    if (Max_Life_Percent > percent)
                        return true;
                }
                if (avg_3 > 0)
                {
                    Max_Life_Percent = cu_3 / avg_3;
                    if (Max_Life_Percent > percent)
                        return true;
                }
            }
            else
            {
                decimal cu_1 = myConvertor.ToDecimal(GetCurrTlLife(1));
                decimal avg_1 = myConvertor.ToDecimal(CalAverageTlLife(1));
                decimal Max_Life_Percent = 0;
                if (avg_1 > 0)
                {
                    Max_Life_Percent = cu_1 / avg_1;
                    if (Max_Life_Percent > percent)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the open (not Done) life record for this tool and consumable type. It returns 0
        /// when there is none, and the last row read when there are several.
        /// </summary>
        public int GetCurrTlLife(int ConsumType)
        {
            int val = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("SELECT [TlLife] FROM [dbo].[").Append("TlLife").AppendLine("]");
                // The type number is written into the SQL text as a quoted literal, for example
                // [ConsumType]='2'.
                sb.Append("WHERE [ToolID] = '").Append(SqlText(ToolID)).Append("' AND [ConsumType]='").Append(ConsumType).AppendLine("' AND [Done]='False'");
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = sb.ToString();
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        val = myConvertor.ToInt32(reader[0]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
            return val;
        }

        /// <summary>
        /// Averages TlLife over the finished records (Done true) of one consumable type, giving the
        /// baseline that the current life is divided by.
        /// </summary>
        private int CalAverageTlLife(int consumID)
        {
            int val = 0;
            using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                StringBuilder sb = new StringBuilder();
                // The boolean is appended with its default string, True, which is compared with
                // the Done column inside the quoted literal.
                sb.Append("SELECT AVG([TlLife]) FROM [dbo].[").Append("TlLife").AppendLine("]");
                sb.Append("WHERE [ToolID] ='").Append(SqlText(ToolID)).Append("' AND [ConsumType]='").Append(consumID).Append("' AND [Done] ='").Append(true).Append("'");
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = sb.ToString();
                conn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        val = myConvertor.ToInt32(reader[0]);
                    }
                    reader.Close();
                }
                conn.Close();
            }
            return val;
        }

        /// <summary>
        /// Closes every existing record of the type first and then adds a new open record (Done
        /// '0') stamped with the current local time. When each insert goes through here, the newest
        /// record is the only open one that GetCurrTlLife reads.
        /// </summary>
        public void InsertTlLifeRecord(int consumType, int value)
        {
            SetTlLifeDone(consumType);
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[").Append("TlLife").AppendLine("] ([ToolID],[ConsumType],[Date],[TlLife],[Done])");
            sb.Append("VALUES('").Append(SqlText(ToolID)).Append("','").Append(consumType).Append("','").Append(DateTime.Now.ToString()).Append("','").Append(value.ToString()).Append("','0')");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
        }

        /// <summary>
        /// Marks all records of the given type for this ToolID as Done. They then count toward
        /// CalAverageTlLife's average.
        /// </summary>
        private void SetTlLifeDone(int consumNo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[").Append("TlLife").AppendLine("] SET [Done]='1'");
            sb.Append("WHERE [ToolID] = '").Append(SqlText(ToolID)).Append("' AND [ConsumType] ='").Append(consumNo).AppendLine("'");
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
        }
    }
}
