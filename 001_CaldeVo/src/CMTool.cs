/*
 * Represents one tool of the CMTool kind on top of BasicTool, adding a CMType text and a DelTime.
 * Each override maps to a CMTool table (CMTlMachingData, CMTlShankType, CMTool, CMTlTapPitch),
 * keyed by ToolID. There is no loading constructor, so the fields come from the caller or from
 * CopyDataFromCMTool. CheckSmartTlDataReady follows the same check order and message build as the
 * BinTool version.
 */
using System;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo
{
    public class CMTool : BasicTool
    {
        protected bool myAssignTlHd = false;
        public bool AssignTlHd
        {
            get { return myAssignTlHd; }
            set { myAssignTlHd = value; }
        }
        string myCMType = "";
        /// <summary>
        /// new DateTime() is DateTime.MinValue, and DelTime keeps that value until one is assigned.
        /// </summary>
        DateTime myDelTime = new DateTime();
        public string CMType
        {
            get { return myCMType; }
            set { myCMType = value; }
        }
        public DateTime DelTime
        {
            get { return myDelTime; }
            set { myDelTime = value; }
        }

        #region Functions
        public override void SaveLastUserHandleTl()
        {
            // The base update runs before the CMTool row is written and the in-memory name is
            // refreshed.
            base.SaveLastUserHandleTl();
            string str = cmdUpdateUserName("CMTool", ToolID);
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, str);
            this.SetToolUsername();
        }

        public override bool CheckSmartTlDataReady(out string message)
        {
            bool ready = true;
            bool feedSpeedReady = true;
            bool tlProfileReady = true;
            bool spindleReady = true;
            bool EmaxValueWrong = false;

            // Emax is skipped only for "Drill" and "Indexable Drill"; any other tool with Emax of
            // zero or less sets the flag. The flag is then handed to
            // SmtTlBaseSettingDataMissingMessage, which, like CheckSmartTlOtherDataByTlName,
            // receives ready by ref.
            EmaxHandler myEmax = new EmaxHandler(this);
            decimal tlEmax = myEmax.GetEmax();
            if (this.TlName != "Drill" && this.TlName != "Indexable Drill")
            {
                if (tlEmax <= 0) EmaxValueWrong = true;
            }

            //检查刷新主轴转速、冷却液时间参数 
            spindleReady = SQLFunctions.CheckSpdlFloodCutValuesAreDBNull("CMTool", ToolID);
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

        //复制刀具参数
        public void CopyDataFromCMTool(CMTool comTl)
        {
            // The shared BasicTool fields are copied first. The lines below then set the identity,
            // user and CMTool-only fields, so for these the source's own property wins over
            // anything the base copy wrote.
            CopyTlDataFromBasicTool(comTl);

            this.ToolID = comTl.ToolID;
            this.ToolNum = comTl.ToolNum;
            this.Username = comTl.Username;
            this.AssignTlHd = comTl.AssignTlHd;
            this.DelTime = comTl.DelTime;
            this.Length = comTl.Length;
            this.CMType = comTl.CMType;
        }

        //从数据库查当前T号记录的fd、spd、clantType、ctRatio等参数。
        public override bool CheckFeedSpeed()
        {
            return ChkFdSpdFn("CMTlMachingData", ToolID);
        }

        public override int TlShankType()
        {
            return GetTlShankTypeFn("CMTlShankType", ToolID);
        }

        public override int TlMorseTaper()
        {
            return GetTlMorseTaperFn("CMTlShankType", ToolID);
        }

        public override decimal TlStraightShank()
        {
            return GetTlStraightShankFn("CMTlShankType", ToolID);
        }

        public override decimal GetNoHdLength()
        {
            return GetNoHdLengthFn("CMTool", "Len", "ToolID", ToolID);
        }

        public override bool SaveNoHdLength(decimal noHdLen)
        {
            // Returns exactly the result of SaveNoHdLengthFn, which is given noHdLen for the Len
            // column of the CMTool row matching ToolID.
            if (SaveNoHdLengthFn("CMTool", "Len", noHdLen, "ToolID", ToolID))
                return true;
            else
                return false;
        }

        public decimal GetTapPitchVal()
        {
            // Returns PitchValue from CMTlTapPitch for ToolID as a decimal, converted by
            // myConvertor.
            return myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlTapPitch", "PitchValue", "ToolID", ToolID), myStaticVar.ConnStrTWMDB));
        }
        #endregion
    }
}
