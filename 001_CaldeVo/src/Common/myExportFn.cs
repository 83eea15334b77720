/*
 * Toggles a machine's export setting: the button's current On state picks the opposite value,
 * which is written to the DataTransOn field of that machine's row in the Machine table. On success
 * the value is copied to the in-memory machine list and logged. One overload also shows or hides a
 * description picture, and any exception is shown in the message label.
 */
using System;
using System.Windows.Forms;
using OnOffButton;
using CaldeVo;

namespace CaldeVo.Common
{
    class myExportFn
    {
        public myExportFn()
        {

        }

        /// <summary>
        /// The picture is shown when export goes from On to Off and hidden when it goes from Off to
        /// On.
        /// </summary>
        public void ExpOnOffFn(int MachNo, OnOffButton.OnOffButton ExportBttn, PictureBox ExpDespic, Label MsgLab)
        {
            try
            {
                //點下後的動作
                if (ExportBttn.On == true) //由ON到OFF的點擊
                {
                    ExportDesVisT(ExpDespic);
                    updateDataTransOn(MachNo, false, MsgLab);

                }
                else //由OFF到On的點擊
                {
                    ExportDesVisF(ExpDespic);
                    updateDataTransOn(MachNo, true, MsgLab);

                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Same toggle as above, without touching any picture.
        /// </summary>
        public void ExpOnOffFn(int MachNo, OnOffButton.OnOffButton ExportBttn, Label MsgLab)
        {
            try
            {
                //點下後的動作
                if (ExportBttn.On == true) //由ON到OFF的點擊
                {
                    updateDataTransOn(MachNo, false, MsgLab);

                }
                else //由OFF到On的點擊
                {
                    updateDataTransOn(MachNo, true, MsgLab);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        public void ExportDesVisT(PictureBox ExpDespic)
        {
            ExpDespic.Visible = true;
        }

        public void ExportDesVisF(PictureBox ExpDespic)
        {
            ExpDespic.Visible = false;
        }

        public void updateDataTransOn(int MachNo, bool OnOff, Label MsgLab)
        {
            string TableName = "Machine";
            string FieldName = "DataTransOn";
            string ConditField = "CNCID";
            // MachNo is 1-based, so machine 1 reads index 0; a MachNo of 0 or one past the list
            // throws, which both ExpOnOffFn overloads catch into MsgLab.
            string CNCIDAry = TWformObject.Instance.machine[MachNo - 1].CNCID;


            string UpdateCommand = SQLFunctions.CmdUpdateOneVal(TableName, FieldName, OnOff,
                ConditField, CNCIDAry);

            int EffectCnt = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdateCommand);

            //update SQLDB Machine
            if (EffectCnt == 1)
            {
                TWformObject.Instance.machine[MachNo - 1].DataTransOn = OnOff;
                System.Text.StringBuilder SB = new System.Text.StringBuilder();
                SB.Append("Set [Export] button be ");
                if (OnOff)
                    SB.Append("[On]");
                else
                    SB.Append("[Off]");

                SB.Append(" for Machine[").Append(MachNo.ToString()).Append("]");

                myFunctionModel.SaveEventLog(SB.ToString(), "");
            }
        }

    }
}
