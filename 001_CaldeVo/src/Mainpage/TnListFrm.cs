/*
 * Lists the tool numbers passed in, each with the tool's name, diameter and length taken from
 * TWformObject.Instance.tool at the number minus 1, so tool "3" reads tool[2]. The number in the
 * current row is kept in the public TnSel. TnSel is updated on load, on each cell click and on
 * close, for the caller to read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldeVo.Common;


namespace CaldeVo.Mainpage
{
    public partial class TnListFrm : Form
    {
        public TnListFrm(List<string> TnList)
        {
            InitializeComponent();

            myTnList = TnList;

        }

        private void TnListFrm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < myTnList.Count; i++)
            {
                dataGridView1.RowCount++;

                int iTnInt = myTnList[i].ToInt16();

                dataGridView1[0, i].Value = myTnList[i];
                dataGridView1[1, i].Value = TWformObject.Instance.tool[iTnInt -1].TlName;
                dataGridView1[2, i].Value = TWformObject.Instance.tool[iTnInt - 1].Dia;
                dataGridView1[3, i].Value = TWformObject.Instance.tool[iTnInt - 1].Length;

                dataGridView1.CurrentCell = dataGridView1[0, 0];
            }

            SetSelTn();
            ShowSelTn();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SetSelTn();
            ShowSelTn();
            Close();
        }

        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            SetSelTn();
            ShowSelTn();
        }

        /// <summary>
        /// With an empty list there is no current row, so TnSel keeps its previous value, an empty
        /// string on a new form.
        /// </summary>
        private void SetSelTn()
        {
            if (dataGridView1.CurrentRow == null)
                return;

            TnSel =
                dataGridView1[0, dataGridView1.CurrentRow.Index].Value.ToString();
        }

        private void ShowSelTn()
        {
            label2.Text = "Selected Tool: " + TnSel;
        }
    }
}
