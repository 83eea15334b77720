using System;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    // SKELETON: to be filled in (issue 3)
    public class ExplorerForm : PadBaseForm
    {
        protected virtual void ShowTree() { throw new NotImplementedException(); }
        protected virtual string SetPathStr(string pathTemp) { throw new NotImplementedException(); }
        protected virtual void UpArrow() { throw new NotImplementedException(); }
        protected virtual void DownArrow() { throw new NotImplementedException(); }
        protected virtual void RightArrow() { throw new NotImplementedException(); }
        protected virtual void LeftArrow() { throw new NotImplementedException(); }
        protected virtual void SetUpBtnMouseHdDnTrue() { throw new NotImplementedException(); }
        protected virtual void SetDnBtnMouseHdDnTrue() { throw new NotImplementedException(); }
        protected virtual void SetRgtBtnMouseHdDnTrue() { throw new NotImplementedException(); }
        protected virtual void SetLftBtnMouseHdDnTrue() { throw new NotImplementedException(); }
        protected virtual void dgv1_CellClick(object sender, DataGridViewCellEventArgs e) { throw new NotImplementedException(); }
        protected virtual void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e) { throw new NotImplementedException(); }
        protected virtual void dgv1_KeyDown(object sender, KeyEventArgs e) { throw new NotImplementedException(); }
        protected virtual void dgv1_KeyUp(object sender, KeyEventArgs e) { throw new NotImplementedException(); }
        protected virtual void dgv1_Paint(object sender, PaintEventArgs e) { throw new NotImplementedException(); }
    }
}
