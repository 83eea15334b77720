/*
 * Shows a modal choice between two overwrite actions for mismatched shank values. The holder
 * button writes HdLab's text into the tool's shank-type table, keyed by ToolID. The tool button
 * writes TlLab's text into HdShankType, keyed by the holder's MasterTlID. Both actions are refused
 * when shankType is 1 and the source value is "0.0000", and both ask YesNoForm for confirmation
 * first. A successful update returns Yes; Rect0, or closing the form any other way, returns
 * Cancel.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
    public partial class ShankWarn4Frm : CaldeVo.Common.my2BttnFrm
    {

        #region 1,变量声明, 构造函数及属性
        private BasicTool tool;
        private Tool holder;
        /// <summary>
        /// Static so Show can return it after Dispose; closing by any route that does not set it
        /// returns Cancel.
        /// </summary>
        private static DialogResult result;

        /// <summary>
        /// Unlike ShankWarn3Frm this is an int, and it is compared only against 1, to block
        /// zero-value writes.
        /// </summary>
        private int shankType;
        #endregion

        #region 2,功能测试
        public static DialogResult Show(BasicTool tool,Tool holder, int shankType, string tlShankVal, string hdShankVal)
        {
            // Reset so a Yes from an earlier dialog is not returned if this one is closed without
            // an update.
            result = DialogResult.Cancel;
            ShankWarn4Frm mang = new ShankWarn4Frm(tool, holder, shankType, tlShankVal, hdShankVal);
            mang.ShowDialog();
            mang.Dispose();
            return result;
        }

        private ShankWarn4Frm(BasicTool tool,Tool holder, int shankType, string tlShankVal, string hdShankVal)
        {
            InitializeComponent();

            this.tool = tool;
            this.holder = holder;
            this.shankType = shankType;

            // These label texts are both what the user sees and the exact strings written to the
            // database.
            this.HdLab.Text = hdShankVal;
            this.TlLab.Text = tlShankVal;
        }

        /// <summary>
        /// 加载背景图片
        /// </summary>
        protected override void SetBackGroundPic()
        {
            base.SetBackGroundPic();
            //2，仅修改此处即可
            this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROF4-Stk.jpg");
        }

        /// <summary>
        /// 关闭退出
        /// </summary>
        protected override void Rect0ClickFN()
        {
            base.Rect0ClickFN();
            // Set explicitly, although Show already starts result at Cancel.
            result = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 5,小手
        /// </summary>
        protected override void Rect0MouseMove()
        {
            base.Rect0MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// 刀柄按钮
        /// </summary>
        private void HdButton_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a plain string comparison, so "0.0000" is blocked but "0" or "0.000"
                // passes; any other shankType skips the check entirely.
                if ((shankType == 1) && (HdLab.Text == "0.0000"))
                {
                    MsgLab.Text = "Please select tool shank diameter to overwrite holder shank diameter as holder shank diameter is 0 !";
                    return;
                }

                // Any answer other than Yes returns with the dialog still open and result
                // unchanged.
                DialogResult answer = Common.YesNoForm.Show();
                if (answer == DialogResult.Yes)
                { }
                else
                { return; }

                StringBuilder strb = new StringBuilder();

                strb.Append(@"UPDATE [dbo].["); //2，刀柄類型表(1：直線刀柄；2：精密回刀柄；3：液壓刀柄)
                // Chooses the table by the same "BT" substring rule that ShankWarn3Frm uses.
                if (tool.ToolID.Contains("BT"))
                {
                    strb.Append("BinTlShankType");
                }
                else
                {
                    strb.Append("CMTlShankType");
                }
                // Example result: UPDATE [dbo].[CMTlShankType] SET [Value] ='12.0000' WHERE
                // [ToolID] ='T1'. There is no Type filter, so every row for that ToolID is
                // updated.
                strb.Append(@"] SET [Value] ='");
                strb.Append(EscapeSql(HdLab.Text));
                strb.Append(@"' WHERE [ToolID] ='");
                strb.Append(EscapeSql(tool.ToolID));
                strb.Append(@"'");

                // If the update throws, the catch shows the message, and result stays Cancel with
                // the form open.
                Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, strb.ToString());

                result = DialogResult.Yes;
                this.Close();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// 刀具按鈕
        /// </summary>
        private void TlButton_Click(object sender, EventArgs e)
        {
            try
            {
                if ((shankType == 1) && (TlLab.Text == "0.0000"))
                {
                    MsgLab.Text = "Please select holder shank diameter to overwrite tool shank diameter as tool shank diameter is 0 !";
                    return;
                }

                DialogResult answer = Common.YesNoForm.Show();
                if (answer == DialogResult.Yes)
                { }
                else
                { return; }

                StringBuilder strb = new StringBuilder();

                strb.Append(@"UPDATE [dbo].["); //1，刀柄類型
                // This action always writes to a fixed table, unlike the BT/CM choice in
                // HdButton_Click.
                strb.Append("HdShankType");
                strb.Append(@"] SET [Value] ='");
                strb.Append(EscapeSql(TlLab.Text));
                strb.Append(@"' WHERE [TlHdID] ='");
                // Keyed by MasterTlID, not by the ToolNum shown in HdNoLabel.
                strb.Append(EscapeSql(holder.MasterTlID));
                strb.Append(@"'");

                Common.SQLFunctions.UpdateTables(Common.myStaticVar.ConnStrTWMDB, strb.ToString());

                result = DialogResult.Yes;
                this.Close();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Doubles each single quote so the value stays inside the quoted literal, e.g. O'B
            // becomes O''B; a null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }
        #endregion

        #region 3,写入代码
        private void ShankWarn4Frm_Load(object sender, EventArgs e)
        {
            try
            {
                // An exception here skips the remaining lines, so the holder picture and number
                // may stay blank while the message appears in MsgLab.
                this.TlButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(this.tool.Picture));
                TlNoLabel.Text = this.tool.ToolID;

                HdButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(this.holder.HdPicture));
                HdNoLabel.Text = Convert.ToString(this.holder.ToolNum);

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

    }
}
