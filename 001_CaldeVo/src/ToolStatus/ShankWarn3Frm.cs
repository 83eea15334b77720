/*
 * Shows a modal warning with the tool and holder pictures side by side and their shank values, and
 * hands the user's choice back through the static result. Show resets result, runs the dialog,
 * disposes it and then returns result. The Load handler fills in the pictures and IDs. Rect0 may
 * first write the holder value into a shank-type table before returning Yes. Rect1 returns Yes
 * without writing, and ReturnLab returns Cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class ShankWarn3Frm : CaldeVo.Common.my2BttnFrm
    {

        #region 1,变量声明, 构造函数及属性
        /// <summary>
        /// Static so Show can read it after the form is disposed; it is shared by every instance
        /// and Show resets it to Cancel before each dialog.
        /// </summary>
        private static DialogResult result;

        /// <summary>
        /// holder and tool are read only by the Load handler and SaveShankValue; shankType is
        /// stored as given and written unchanged as the Type column.
        /// </summary>
        private Tool holder;
        private BasicTool tool;
        private string shankType;//类型(9:直线,22:精密回转,57:液压)
        #endregion

        #region 2,功能测试
        /// <summary>
        /// Blocks until the dialog closes. Closing the form any other way returns Cancel.
        /// </summary>
        public static DialogResult Show(BasicTool tool, Tool holder, string shankType, string tlShankVal, string hdShankVal)
        {
            // Reset before the form is built, so a Yes left over from an earlier dialog cannot
            // leak into this call.
            result = DialogResult.Cancel;
            ShankWarn3Frm mang = new ShankWarn3Frm(tool, holder, shankType, tlShankVal, hdShankVal);
            // ShowDialog blocks until a handler calls Close; result is read only after Dispose,
            // which is why it lives in a static field.
            mang.ShowDialog();
            mang.Dispose();
            return result;
        }

        private ShankWarn3Frm(BasicTool tool, Tool holder, string shankType, string tlShankVal, string hdShankVal)
        {
            InitializeComponent();

            this.tool = tool;
            this.holder = holder;
            this.shankType = shankType;
            // These texts are shown as passed, and whether TlLab is empty later decides if
            // SaveShankValue writes anything.
            this.TlLab.Text = tlShankVal;
            this.HdLab.Text = hdShankVal;
        }

        /// <summary>
        /// 加载背景图片
        /// </summary>
        protected override void SetBackGroundPic()
        {
            base.SetBackGroundPic();
            //2，仅修改此处即可
            this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\PROF3-Stk.jpg");
        }

        /// <summary>
        /// 2,显示图片
        /// </summary>
        private void ChkShankDiaTaperFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception, such as a null tool or picture, skips the remaining lines and
                // appears in MsgLab, so the holder picture and number may stay blank.
                TlButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(tool.Picture));
                TlNoLabel.Text = tool.ToolID;

                HdButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(holder.HdPicture));
                HdNoLabel.Text = Convert.ToString(holder.ToolNum);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

        #region 3,写入代码
        /// <summary>
        /// 保存夹头数值
        /// </summary>
        private void SaveShankValue()
        {
            // Example: with HdLab "12.0000" and TlLab "", a row is inserted; if both have text or
            // HdLab is empty, nothing is written.
            if ((HdLab.Text != "") && (TlLab.Text == ""))  /*仅当只更新夹头时才执行.*/
            {
                // Contains is case-sensitive and matches anywhere in the ID, so "XBT01" also goes
                // to BinTlShankType.
                if (tool.ToolID.Contains("BT"))
                {
                    Common.SQLFunctions.InsertThreeCols(Common.myStaticVar.ConnStrTWMDB, "BinTlShankType", "ToolID", "Type", "Value", tool.ToolID, shankType, HdLab.Text);
                }
                else
                {
                    Common.SQLFunctions.InsertThreeCols(Common.myStaticVar.ConnStrTWMDB, "CMTlShankType", "ToolID", "Type", "Value", tool.ToolID, shankType, HdLab.Text);
                }
            }
        }

        /// <summary>
        /// 3,关闭退出
        /// </summary>
        protected override void Rect0ClickFN()
        {
            base.Rect0ClickFN();

            // If the insert throws, nothing here catches it, so result is never set to Yes and the
            // form stays open.
            SaveShankValue();    /*2.将该值保存到夹头类型表中去*/

            result = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 3,关闭退出
        /// </summary>
        protected override void Rect1ClickFN()
        {
            base.Rect1ClickFN();
            // Returns the same Yes as Rect0, but skips SaveShankValue.
            result = DialogResult.Yes;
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
        /// 5,小手
        /// </summary>
        protected override void Rect1MouseMove()
        {
            base.Rect1MouseMove();
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// 3,关闭退出
        /// </summary>
        private void ReturnLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Set explicitly, although Show already starts result at Cancel.
                result = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion

    }

}
