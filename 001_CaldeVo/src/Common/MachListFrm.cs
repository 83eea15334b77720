/*
 * Shows a small window that lists pages of machines, one row per page with the page number and the
 * first and last machine label, and reports the chosen row through CurrPage. The constructor's
 * page is held in the static OriCurrPage until Load has filled the grid, and is then selected;
 * selecting any row sets CurrPage from column 0. Clicking inside the single close area tested by
 * Click closes the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    public partial class MachListFrm : MyBaseForm
    {
        /// <summary>
        /// Static, so every instance shares it; each constructor overwrites it with the page to
        /// select on load.
        /// </summary>
        private static int OriCurrPage;
        public int CurrPage;
        MyRectangle[] RectArray;
        int X, Y;
        int MachPerPage;
        MyRectangle ClosRect = new MyRectangle(12, 426, 176, 50);

        public MachListFrm(int X, int Y, int MachPerPage, int CurrPage)
        {
            InitializeComponent();
            this.X = X;
            this.Y = Y;
            this.MachPerPage = MachPerPage;
            OriCurrPage = CurrPage;
        }

		private void myInitial()
		{
			// RectArray holds only the close area, which MouseMove and Click test at index 0; both
			// need Load to have run this first.
			RectArray = new MyRectangle[] { ClosRect};
			myFunctionModel.Co_ordinateInitial(ref RectArray);
		}
		private void SetBkgImage()
		{
			try
			{
                this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\MoreM-Fly.jpg");
			}
			catch (System.Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

        private void SetCurrPage()
        {
            // Reads the page number in column 0 of the current row; when no row is current,
            // CurrentRow is null and the exception reaches the caller's catch, which shows its
            // message.
            CurrPage = MachPagesDgv[0, MachPagesDgv.CurrentRow.Index].Value.ToInt32();
        }

        /// <summary>
        /// Splits the machine count into full pages plus one last partial page. For 23 machines at
        /// 10 per page, DivRem gives 2 with remainder 3, so the rows read 1: 1-10, 2: 11-20, 3:
        /// 21-23, each label prefixed with MachTlTypeChosen. A MachPerPage of 0 makes DivRem throw,
        /// which Load catches.
        /// </summary>
        private void ShowPages()
        {
            int machCount = myFunctionModel.GetMachCount(myStaticVar.MachTlTypeChosen);
            int rem;
            int DivCount = Math.DivRem (machCount, MachPerPage, out rem);

            MachPagesDgv.RowCount = 0;
            for (int i = 1; i <= DivCount ; i++)
            {
                MachPagesDgv.RowCount = MachPagesDgv.RowCount + 1;
                int FromMach = (i - 1) * MachPerPage + 1;
                int ToMach = (i) * MachPerPage;                
                MachPagesDgv[0, MachPagesDgv.RowCount - 1].Value = (i).ToString();
                MachPagesDgv[1, MachPagesDgv.RowCount - 1].Value = myStaticVar.MachTlTypeChosen + FromMach.ToString();
                MachPagesDgv[2, MachPagesDgv.RowCount - 1].Value = myStaticVar.MachTlTypeChosen + ToMach.ToString();
            }
            if (rem > 0)
            {
                MachPagesDgv.RowCount = MachPagesDgv.RowCount + 1;
                int FromMach = (DivCount) * MachPerPage + 1;
                int ToMach = (DivCount) * MachPerPage + rem;
                int i = DivCount + 1;
                MachPagesDgv[0, MachPagesDgv.RowCount - 1].Value = (i).ToString();
                MachPagesDgv[1, MachPagesDgv.RowCount - 1].Value = myStaticVar.MachTlTypeChosen + FromMach.ToString();
                MachPagesDgv[2, MachPagesDgv.RowCount - 1].Value = myStaticVar.MachTlTypeChosen + ToMach.ToString();
            }

        }

        private void PanelPagesDgv_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                SetCurrPage();
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MachListFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myInitial();
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new System.Drawing.Point(814 + X, 111 + Y);

                ShowPages();
                // Restored after ShowPages because filling the grid can move the current cell and
                // fire CurrentCellChanged, which overwrites CurrPage. A page beyond the row count
                // makes the indexer throw, and the catch below handles it.
                CurrPage = OriCurrPage;
                if (CurrPage > 0)
                {
                    MachPagesDgv.CurrentCell = MachPagesDgv[0, CurrPage - 1];
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Placed in finally so the background is set even when loading the grid fails.
                SetBkgImage();
            }
        }

        private void MachListFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X;
                int Y = e.Y;

                if (RectArray[0].IsInside(X, Y))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MachListFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);

                if (RectArray[0].IsInside(X, Y))
                {
                    Close();
                }

            }
            catch (System.Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
