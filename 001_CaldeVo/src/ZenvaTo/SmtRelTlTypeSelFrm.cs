/*
 * A narrow side panel lists the tool type categories of myStaticVar.TlTypeDictionary. Clicking a
 * row stores its key in tlTypeID and closes the form at once. Load makes the close area the single
 * entry of RectArray and fills the grid, whose hidden first column carries each key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Pick list of the tool type categories (myStaticVar.TlTypeDictionary) whose tools
    /// SmtRelTlFrm then offers as related tools. The chosen key is read through TlTypeID after
    /// the form closes; it stays -1 when the form is closed through the close area.
    /// </summary>
    public class SmtRelTlTypeSelFrm : MyBaseForm
    {
        /// <summary>
        /// Close area in form coordinates. Load passes it by reference through Co_ordinateInitial
        /// as the only RectArray entry.
        /// </summary>
        private MyRectangle ClosRect = new MyRectangle(1, 683, 196, 82);
        private MyRectangle[] RectArray;
        private int tlTypeID = -1;
        private string primToolName = string.Empty;
        private Label PrimToolLab;
        private DataGridView TlTypeDgv;

        /// <summary>
        /// Used alone, this constructor leaves the label above the list blank.
        /// </summary>
        public SmtRelTlTypeSelFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// primToolName is the routine's primary tool, shown above the list.
        /// </summary>
        public SmtRelTlTypeSelFrm(string primToolName)
            : this()
        {
            this.primToolName = primToolName;
        }

        public int TlTypeID
        {
            get { return tlTypeID; }
        }

        private void SmtRelTlTypeSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                RectArray = new MyRectangle[] { ClosRect };
                myFunctionModel.Co_ordinateInitial(ref RectArray);
                PrimToolLab.Text = primToolName;
                foreach (KeyValuePair<int, string> kv in myStaticVar.TlTypeDictionary)
                {
                    // Column 0 gets the key and stays hidden, and column 1 shows the name. Rows
                    // come in the dictionary's enumeration order.
                    TlTypeDgv.Rows.Add(kv.Key, kv.Value);
                }
                // Clears any selection the grid made while filling, so no type looks chosen before
                // a click.
                TlTypeDgv.ClearSelection();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-RelType.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TlTypeDgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (-1) neither selects nor closes.
            if (e.RowIndex >= 0)
            {
                // The key comes from the hidden column of the clicked row, whichever cell of that
                // row was clicked.
                tlTypeID = myConvertor.ToInt32(TlTypeDgv[0, e.RowIndex].Value);
                this.Close();
            }
        }

        private void SmtRelTlTypeSelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Only this one area is checked, so clicks elsewhere on the form do nothing.
                if (RectArray[0].IsInside(x, y)) this.Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmtRelTlTypeSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[0].IsInside(e.X, e.Y)) myFunctionModel.SetHandCursor(this);
            else myFunctionModel.SetArrowCursor(this);
        }

        private void InitializeComponent()
        {
            this.PrimToolLab = new Label();
            this.TlTypeDgv = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.TlTypeDgv)).BeginInit();
            this.SuspendLayout();
            this.PrimToolLab.BackColor = Color.Transparent;
            this.PrimToolLab.Location = new Point(3, 3);
            this.PrimToolLab.Size = new Size(194, 40);
            this.PrimToolLab.TextAlign = ContentAlignment.MiddleCenter;
            this.TlTypeDgv.AllowUserToAddRows = false;
            this.TlTypeDgv.AllowUserToDeleteRows = false;
            this.TlTypeDgv.AllowUserToResizeRows = false;
            this.TlTypeDgv.BackgroundColor = Color.White;
            this.TlTypeDgv.ColumnHeadersVisible = false;
            this.TlTypeDgv.Columns.Add("TlTypeID", "TlTypeID");
            this.TlTypeDgv.Columns.Add("TlType", "Type");
            this.TlTypeDgv.Columns[0].Visible = false;
            this.TlTypeDgv.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.TlTypeDgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.TlTypeDgv.DefaultCellStyle.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.TlTypeDgv.DefaultCellStyle.SelectionBackColor = Color.Khaki;
            this.TlTypeDgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            this.TlTypeDgv.Location = new Point(3, 46);
            this.TlTypeDgv.MultiSelect = false;
            this.TlTypeDgv.ReadOnly = true;
            this.TlTypeDgv.RowHeadersVisible = false;
            this.TlTypeDgv.RowTemplate.Height = 50;
            this.TlTypeDgv.ScrollBars = ScrollBars.Vertical;
            this.TlTypeDgv.Size = new Size(194, 609);
            this.TlTypeDgv.CellClick += new DataGridViewCellEventHandler(this.TlTypeDgv_CellClick);
            this.ClientSize = new Size(200, 768);
            this.Controls.Add(this.PrimToolLab);
            this.Controls.Add(this.TlTypeDgv);
            this.Name = "SmtRelTlTypeSelFrm";
            this.Text = "SmtRelTlTypeSelFrm";
            this.Load += new EventHandler(this.SmtRelTlTypeSelFrm_Load);
            this.Click += new EventHandler(this.SmtRelTlTypeSelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.SmtRelTlTypeSelFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlTypeDgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
