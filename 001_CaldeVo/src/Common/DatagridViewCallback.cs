/*
 * Writes a row count or a single cell value into one DataGridView from any thread. Each public
 * CallBack method checks whether the grid needs marshalling. If it does, the method calls
 * Form.Invoke with a delegate that wraps the matching private setter, and the caller blocks until
 * the UI thread has run it. Otherwise it calls the setter directly.
 */
namespace CaldeVo.Common
{
    using System.Windows.Forms;

    internal class DatagridViewCallback
    {
        /// <summary>
        /// The form whose Invoke carries each call to the UI thread; the grid itself is only tested
        /// with InvokeRequired.
        /// </summary>
        private Form form;
        /// <summary>
        /// Each delegate type matches the signature of one private setter so that setter can be
        /// passed to Form.Invoke.
        /// </summary>
        private delegate void Delegate_SetDgv1Rowcount(int count);

        private delegate void Delegate_SetDgv1ValDecimal(int col, int row, decimal val);

        private delegate void Delegate_SetDgv1ValInt(int col, int row, int val);

        private delegate void Delegate_SetDgv1ValStr(int col, int row, string val);

        private DataGridView dgv;

        public DatagridViewCallback(Form form, DataGridView dgv)
        {
            this.form = form;
            this.dgv = dgv;
        }

        private void SetDgvRowcount(int count)
        {
            this.dgv.RowCount = count;
        }

        public void CallBackSetDgvRowcount(int count)
        {
            if (this.dgv.InvokeRequired)
            {
                this.form.Invoke(new Delegate_SetDgv1Rowcount(this.SetDgvRowcount), new object[] { count });
            }
            else
            {
                this.SetDgvRowcount(count);
            }
        }

        private void SetDgvValInt(int col, int row, int val)
        {
            // The indexer takes the column first, then the row: dgv[2, 0] is the third column of
            // the first row.
            this.dgv[col, row].Value = val;
        }

        public void CallBackSetDgvValInt(int col, int row, int val)
        {
            if (this.dgv.InvokeRequired)
            {
                // The arguments travel boxed in an object array whose order and types must match
                // the delegate: col, row, val.
                this.form.Invoke(new Delegate_SetDgv1ValInt(this.SetDgvValInt), new object[] { col, row, val });
            }
            else
            {
                this.SetDgvValInt(col, row, val);
            }
        }

        private void SetDgvValStr(int col, int row, string val)
        {
            this.dgv[col, row].Value = val;
        }

        public void CallBackSetDgvValStr(int col, int row, string val)
        {
            if (this.dgv.InvokeRequired)
            {
                this.form.Invoke(new Delegate_SetDgv1ValStr(this.SetDgvValStr), new object[] { col, row, val });
            }
            else
            {
                this.SetDgvValStr(col, row, val);
            }
        }

        private void SetDgvValDecimal(int col, int row, decimal val)
        {
            this.dgv[col, row].Value = val;
        }

        public void CallBackSetDgvValDecimal(int col, int row, decimal val)
        {
            if (this.dgv.InvokeRequired)
            {
                this.form.Invoke(new Delegate_SetDgv1ValDecimal(this.SetDgvValDecimal), new object[] { col, row, val });
            }
            else
            {
                this.SetDgvValDecimal(col, row, val);
            }
        }
    }
}
