/*
 * Represents one tool of the BinTool kind on top of BasicTool. The constructors load its fields
 * from the database through SQLFunctions.InputBinTlData. Each override hands a BinTool-specific
 * table name (BinTlMachingData, BinTlShankType, BinTool, BinTlTapPitch) to a shared helper, keyed
 * by ToolID. CheckSmartTlDataReady combines those lookups with the Emax and spindle checks into
 * one ready flag and a message.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo
{
    public class BinTool : BasicTool
    {
        protected bool myAssignTlHd = false;

        #region Constructors and Destructors
        public BinTool() { }

        /// <summary>
        /// Loads the tool by ID alone; this constructor does not set ToolNum itself.
        /// </summary>
        public BinTool(string BinTlID)
        {
            this.ToolID = BinTlID;
            SQLFunctions.InputBinTlData(ToolID, this);
        }

        /// <summary>
        /// ToolID is built from the number, so 5 gives "BT5". It must be set before the load call,
        /// because that call reads by ToolID.
        /// </summary>
        public BinTool(int binTlNo)
        {
            this.ToolNum = binTlNo;
            this.ToolID = "BT" + binTlNo.ToString();
            SQLFunctions.InputBinTlData(ToolID, this);
        }
        #endregion Constructors and Destructors

        #region Properties
        public bool AssignTlHd
        {
            get { return myAssignTlHd; }
            set { myAssignTlHd = value; }
        }
        #endregion Properties

        #region Functions
        /// <summary>
        /// Writes the user name into the BinTool row for ToolID, then refreshes the in-memory name.
        /// Unlike the CMTool version, it does not call the base version first.
        /// </summary>
        public override void SaveLastUserHandleTl()
        {
            string str = cmdUpdateUserName("BinTool", ToolID);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, str);
            this.SetToolUsername();
        }

        public override bool CheckFeedSpeed()
        {
            return ChkFdSpdFn("BinTlMachingData", ToolID);
        }

        public override int TlShankType()
        {
            return GetTlShankTypeFn("BinTlShankType", ToolID);
        }

        public override int TlMorseTaper()
        {
            return GetTlMorseTaperFn("BinTlShankType", ToolID);
        }

        public override decimal TlStraightShank()
        {
            return GetTlStraightShankFn("BinTlShankType", ToolID);
        }

        public override decimal GetNoHdLength()
        {
            return GetNoHdLengthFn("BinTool", "Len", "ToolID", ToolID);
        }

        public override bool SaveNoHdLength(decimal noHdLen)
        {
            if (SaveNoHdLengthFn("BinTool", "Len", noHdLen, "ToolID", ToolID))
                return true;
            else
                return false;
        }

        /// <summary>
        /// ready starts true, and only the two helpers that take it by ref can clear it. Emax is
        /// not checked for "Drill" or "Indexable Drill". For any other name, an Emax of zero or
        /// below sets EmaxValueWrong, so a tool named "Mill" with Emax 0 is flagged.
        /// </summary>
        public override bool CheckSmartTlDataReady(out string message)
        {
            bool ready = true;
            bool feedSpeedReady = true;
            bool tlProfileReady = true;
            bool spindleReady = true;
            bool EmaxValueWrong = false;

            EmaxHandler myEmax = new EmaxHandler(this);
            decimal tlEmax = myEmax.GetEmax();
            if (this.TlName != "Drill" && this.TlName != "Indexable Drill")
            {
                if (tlEmax <= 0) EmaxValueWrong = true;
            }

            //检查刷新主轴转速、冷却液时间参数 
            spindleReady = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("BinTool", ToolID);
            // All checks run even after one fails, so the message can list every missing item at
            // once.
            tlProfileReady = CheckTlProfileExist();
            feedSpeedReady = CheckFeedSpeed();

            StringBuilder messageBuilder = new StringBuilder();
            messageBuilder.Append("Data missing:");
            string msg1 = SmtTlBaseSettingDataMissingMessage(ref ready, feedSpeedReady, tlProfileReady, EmaxValueWrong, spindleReady);
            if (msg1 != String.Empty) messageBuilder.Append(msg1);

            string msg2;
            CheckSmartTlOtherDataByTlName(ref ready, ToolID, out msg2);        //A.钻孔.铰刀.丝刀; B.铣刀. C.倒角刀; D.圆鼻刀;
            if (msg2 != String.Empty) messageBuilder.Append(msg2);

            if (!ready) message = messageBuilder.ToString();
            else message = String.Empty;
            return ready;
        }

        /// <summary>
        /// Reads PitchValue from BinTlTapPitch for this ToolID and converts it with
        /// myConvertor.ToDecimal.
        /// </summary>
        public decimal GetTapPitchVal()
        {
            return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("BinTlTapPitch", "PitchValue", "ToolID", ToolID), myStaticVar.ConnStrTWMDB));
        }
        #endregion Functions
    }
}
