/*
 * Edits a list of work items in a grid: each item has a name, X, Y, ZW and UW values and an
 * activation flag. The caller passes the list through WorkDataList and must set the owner form.
 * Load copies the list into dgv1 and records the original active/inactive split, and from then on
 * the grid is the working copy. Closing and path generation first end editing and rebuild the list
 * and its active/inactive lists from the grid, then check X and Y against the part size. Path
 * generation passes the active items to FindHoleShortPath and replaces the list with the returned
 * order followed by the inactive items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public class WkListEditorFrm : PadBaseForm
    {
        #region variable declaration
        /// <summary>
        /// The list the caller passes in and reads back; it is refilled from the grid on close and
        /// before path generation, and replaced by the path order afterwards.
        /// </summary>
        List<SmtRowData> myWorkDataList = new List<SmtRowData>();
        /// <summary>
        /// Active and inactive rows as of the last grid read in AddDataToMyWorkList; activeItems
        /// feeds the path search and nonActiveItems is appended after the path.
        /// </summary>
        List<SmtRowData> activeItems = new List<SmtRowData>();
        List<SmtRowData> nonActiveItems = new List<SmtRowData>();
        /// <summary>
        /// Holds the order returned by the path form.
        /// </summary>
        List<SmtRowData> shortHoleItemsList = new List<SmtRowData>();
        /// <summary>
        /// Active and inactive rows as first shown (ShowWorkList) or reloaded from file
        /// (SetWkRowDataList); oriActiveItems is the reference order checked against the reversed
        /// path.
        /// </summary>
        List<SmtRowData> oriActiveItems = new List<SmtRowData>();
        List<SmtRowData> oriNonActiveItems = new List<SmtRowData>();
        List<SmtRowData> shortHoleItemsListReversed = new List<SmtRowData>();
      
        /// <summary>
        /// Icons drawn in the ActiveTl column by dgv1_CellPainting, loaded in the Load handler.
        /// </summary>
        Image actImg;
        Image notActImg;
        /// <summary>
        /// Row index handed to ChangeRowColor as the previously current row; updated after each
        /// recolor.
        /// </summary>
        int OldCurrentRow;
        const int partDataInputCount = 3;
        string filePath;
        /// <summary>
        /// Part size in X. Zero means unknown: ValidateXValues is skipped, and EstimateXLenPart
        /// replaces the zero when a path is generated.
        /// </summary>
        decimal XLenPart;
        /// <summary>
        /// Same rule as XLenPart, for Y.
        /// </summary>
        decimal YLenPart;
        int NumOfPart;
        #endregion variable declaration
        #region constructor
        /// <summary>
        /// Only stores the file path used by ReCallWorkListData and the part sizes; the rows arrive
        /// later through WorkDataList.
        /// </summary>
        public WkListEditorFrm(string filePath, decimal XLenPart, decimal YLenPart, int NumOfPart)
        {
            InitializeComponent();
            this.filePath = filePath;
            this.XLenPart = XLenPart;
            this.YLenPart = YLenPart;
            this.NumOfPart = NumOfPart;
        }
        #endregion constructor
        #region properties
        /// <summary>
        /// The setter keeps the caller's list object itself, so the Clear and Add calls in this
        /// form change that same list; set it before the form loads for the rows to appear.
        /// </summary>
        public List<SmtRowData> WorkDataList
        {
            get
            {
                return myWorkDataList;
            }
            set
            {
                myWorkDataList = value;
            }
        }
        #endregion properties
        #region Methods
        /// <summary>
        /// Writes the grid back into the list and closes only if every X and Y fits the part size;
        /// when a check fails its message is already in MsgLab and the form stays open.
        /// </summary>
        void closeLabel_Click(object sender, System.EventArgs e)
        {
            try
            {
                StopEditStoreData();

                if (!ValidateXValues()) return;
                if (!ValidateYValues()) return;
                CloseFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Must run before any check or path step, since those read myWorkDataList and the active
        /// lists, not the grid.
        /// </summary>
        void StopEditStoreData()
        {
            //stop editing 
            dgv1EndEdit();
            //save the data
            SetDataFromDgvToMyWorkList();
        }
        // save dgv data to myWorkDataList
        private void SetDataFromDgvToMyWorkList()
        {
            // All three lists are rebuilt from scratch so deleted rows do not linger.
            myWorkDataList.Clear();
            activeItems.Clear();
            nonActiveItems.Clear();
            // RowCount - 1 leaves out the trailing new row; for example, four grid rows mean three
            // data rows.
            int count = dgv1.RowCount - 1;
            // With exactly one data row, that row goes to AddDataToMyWorkList without the
            // blank-cell filter used in the loop.
            if (count == 1)
            {
                AddDataToMyWorkList(0);
                return;
            }
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // Columns 2, 3 and 4 are X, Y and ZW by their position in the designer; a row
                // missing the item or any of these is skipped.
                if ((dgv1[Item.Name, i].Value == null) || (dgv1[2, i].Value == null) || (dgv1[3, i].Value == null) || (dgv1[4, i].Value == null))
                    continue;
                AddDataToMyWorkList(i);

            }
        }
        /// <summary>
        /// Copies one grid row into a new SmtRowData and files it into the active or inactive list
        /// according to its hidden flag.
        /// </summary>
        private void AddDataToMyWorkList(int row)
        {
            SmtRowData newRowData = new SmtRowData();
            // A missing flag counts as inactive.
            if (dgv1[TlActivated.Name, row].Value == null) newRowData.Activated = false;
            else newRowData.Activated = myConvertor.ToBool(dgv1[TlActivated.Name, row].Value);
            newRowData.Item = (dgv1[Item.Name, row].Value).ToString();
            // A missing X or Y becomes an empty string rather than dropping the row.
            if (dgv1[X.Name, row].Value == null) newRowData.x = "";
            else         newRowData.x = (dgv1[X.Name, row].Value).ToString();
            if (dgv1[Y.Name, row].Value == null) newRowData.y = "";
            else         newRowData.y = (dgv1[Y.Name, row].Value).ToString();
            // A row without ZW is left out of every list.
            if (dgv1[ZW.Name, row].Value == null) return;
            newRowData.z = (dgv1[ZW.Name, row].Value).ToString();
            // UW is optional and stored as an empty string when missing.
            if (dgv1[UW.Name, row].Value == null) newRowData.z_uw = ""; 
            else     newRowData.z_uw = ( dgv1[UW.Name, row].Value).ToString();
            myWorkDataList.Add(newRowData);
            if (newRowData.Activated)
                activeItems.Add(newRowData);
            else
                nonActiveItems.Add(newRowData);
        }
        /// <summary>
        /// Image paths are relative to the current working directory; any load failure is shown in
        /// MsgLab.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-X-Y-Z-U.jpg");
                UwWarnPic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTrd-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void WkListEditorFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                actImg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTAv-Stk.png");
                notActImg = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTnAv-Stk.png");

                this.StartPosition = FormStartPosition.Manual;
                // Aligns this form's bottom-right corner with the owner's: with the owner at X 100
                // and 1024 wide and this form 800 wide, Left becomes 100 + 1024 - 800 = 324. Owner
                // must be set.
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width, this.Owner.Location.Y + this.Owner.Height - this.Height);
                dgv1.Rows[0].Height = dgv1.RowTemplate.Height;
                ShowWorkList();
                ChangeRowBackColor();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally so the background images are set even when the steps above fail.
                SetBkgImage();
            }
        }
        //display myWorkDataList 
        private void ShowWorkList()
        {
            // The original active/inactive split is recorded here for the reversed-path check in
            // SetMyWorkDataListFromShortPathList.
            oriNonActiveItems.Clear();
            oriActiveItems.Clear();
            // One row more than the list leaves the last row as the new row, which every loop over
            // RowCount - 1 skips.
            dgv1.RowCount = myWorkDataList.Count + 1;
            for (int i = 0; i < myWorkDataList.Count; i++)
            {
                dgv1[TlActivated.Name, i].Value = myWorkDataList[i].Activated;
                dgv1[Item.Name, i].Value = myWorkDataList[i].Item;
                dgv1[X.Name, i].Value = myWorkDataList[i].x;
                dgv1[Y.Name, i].Value = myWorkDataList[i].y;
                dgv1[ZW.Name, i].Value = myWorkDataList[i].z;
                dgv1[UW.Name, i].Value = myWorkDataList[i].z_uw;
                if (myWorkDataList[i].Activated)
                    oriActiveItems.Add(myWorkDataList[i]);
                else
                    oriNonActiveItems.Add(myWorkDataList[i]);

            }
        }
        void WkListEditorFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int mouseX = e.X;
                int mouseY = e.Y;
                // Shifts form coordinates by the width and height difference between owner and
                // form; for example, e.X 10 with owner width 1024 and form width 800 gives 234.
                mouseX = e.X + this.Owner.Width - this.Width;
                mouseY = e.Y + this.Owner.Height - this.Height;
                PadMouseMove(mouseX, mouseY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void WkListEditorFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int curX;
                int curY;
                myFunctionModel.GetCursoXY(out curX, out curY, e, MsgLab);
                // Same shift as in the MouseMove handler, so PadBaseClick gets coordinates in the
                // same frame.
                curX = curX + this.Owner.Width - this.Width;
                curY = curY + this.Owner.Height - this.Height;
                PadBaseClick(curX, curY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void dgv1EndEdit()
        {
            if (dgv1 != null)
                dgv1.EndEdit();
        }
        // No4BttnFn.   Cicrle
        // delete the row where the cicle on it
        protected override void No4BttnFn()
        {
            base.No4BttnFn();
            // AllowUserToDeleteRows is off, so this is how rows are deleted; the trailing new row
            // cannot be removed.
            if (dgv1.CurrentRow.IsNewRow)
            {
                MsgLab.Text = "It cannot be deleted!";
                return;
            }
            DialogResult dr = YesNoForm.Show();
            if (dr == DialogResult.Yes)
            {
                dgv1.Rows.RemoveAt(dgv1.CurrentRow.Index);
                ChangeRowBackColor();
            }
        }
        // No8BttnFn. Plate
        protected override void No8BttnFn()
        {
            base.No12BttnFn();
            // Copies the current cell's value into PasteTextLab, from which PasteLab_Click later
            // writes it into another cell.
            PasteTextLab.Text = dgv1.CurrentCell.Value.ToString();
        }
        #region padFn Mouse Move
        // Additional N4 MouseMove
        protected override void No4MouseMove()
        {
            base.No4MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
        // Additional N8 MouseMove
        protected override void No8MouseMove()
        {
            base.No8MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
        // No13 insert "."
        protected override void No13BttnFn()
        {
            base.No13BttnFn();
            Input(".");
        }
        // Additional N13 MouseMove
        protected override void No13MouseMove()
        {
            base.No13MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
        #endregion padFn Mouse Move
        void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Header cells are left to default painting.
                if (e.RowIndex < 0) return;
                // Rows added later get height 35, the designer value.
                dgv1.RowTemplate.Height = 35;
                if (e.ColumnIndex == dgv1.Columns[ActiveTl.Name].Index)
                {
                    // The cell is painted normally first so its background and selection color
                    // show under the icon.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    // Rows without an item keep an empty icon cell.
                    if (dgv1[Item.Name, e.RowIndex].Value == null || dgv1[Item.Name, e.RowIndex].Value.ToString() == string.Empty) return;
                    // The icon is inset 6 px on each side plus one more: a 65 x 35 cell gets a 52
                    // x 22 image.
                    if (myConvertor.ToBool(dgv1[TlActivated.Name, e.RowIndex].Value))
                        e.Graphics.DrawImage(actImg, e.CellBounds.Left + 6, e.CellBounds.Top + 6, e.CellBounds.Width - 12 - 1, e.CellBounds.Height - 12 - 1);
                    else
                        e.Graphics.DrawImage(notActImg, e.CellBounds.Left + 6, e.CellBounds.Top + 6, e.CellBounds.Width - 12 - 1, e.CellBounds.Height - 12 - 1);
                    // Handled stops the grid from painting the cell again over the icon.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        void PasteClipDataLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                ProprietaryFrm proprietaryForm = new ProprietaryFrm("Proprietary-Stk");
                // Modal; disposed once it closes.
                proprietaryForm.ShowDialog(this);
                proprietaryForm.Dispose();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        void LastWKDataLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                DialogResult dr = YesNoForm.Show();
                if (dr == DialogResult.Yes)
                    ReCallWorkListData();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void ReCallWorkListData()
        {
            // If the file is missing nothing changes and no message is shown.
            if (System.IO.File.Exists(filePath))
            {
                string content = myFunctionModel.GetFileContent(filePath);
                // The parser is given the grid and the message label; the rows are then read back
                // from the grid below.
                BinTlExecutionFrm.ParsePartsWkListFileContent(content, dgv1, MsgLab);
                SetWkRowDataList();
                ChangeRowBackColor();
                dgv1.Refresh();
            }
        }
        /// <summary>
        /// Rebuilds the original active/inactive split from the reloaded grid and adds each row to
        /// myWorkDataList; every cell of the data rows must be non-null, since each is converted
        /// with ToString.
        /// </summary>
        private void SetWkRowDataList()
        {
            oriActiveItems.Clear();
            oriNonActiveItems.Clear();
            for (int i = 0; i < dgv1.RowCount - 1 ; i++)
            {
                SmtRowData newRow = new SmtRowData();
                newRow.Activated = myConvertor.ToBool(dgv1[TlActivated.Name, i].Value);
                newRow.Item = (dgv1[Item.Name, i].Value).ToString();
                newRow.x = (dgv1[X.Name, i].Value).ToString();
                newRow.y = (dgv1[Y.Name, i].Value).ToString();
                newRow.z = (dgv1[ZW.Name, i].Value).ToString();
                newRow.z_uw = (dgv1[UW.Name, i].Value).ToString();
                myWorkDataList.Add(newRow);
                if (newRow.Activated)
                    oriActiveItems.Add(newRow);
                else
                    oriNonActiveItems.Add(newRow);
            }
        }
        void ClearDataLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                ClearWKList();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void ClearWKList()
        {
            DialogResult dr = YesNoForm.Show();
            if (dr == DialogResult.Yes)
            {
                // Leaves only the new row; OldCurrentRow is reset to 0 because that is the only
                // row left for ChangeRowColor to refer to.
                dgv1.RowCount = 1;
                OldCurrentRow = 0;
                ChangeRowBackColor();
            }
        }
        void PasteLab_Click(object sender, System.EventArgs e)
        {
            // Both the paste label and its text label call this handler.
            dgv1.CurrentCell.Value = PasteTextLab.Text;
            // RefreshEdit makes an open editor show the pasted value.
            this.dgv1.RefreshEdit();
            CleanUpMsg();
            myDgv = dgv1;
            dgv1.Refresh();
            myDgv.Focus();
        }
        void ChangeRowBackColor()
        {
            // ChangeRowColor receives the previously current row. The index it returns is then
            // replaced by the current cell's row when there is one, so the next call passes the
            // row that is current now.
            ChangeRowColor change = new ChangeRowColor(OldCurrentRow, dgv1);
            change.updateRowColor();
            OldCurrentRow = change.GetOldCurrentRow();
            if (dgv1.CurrentCell != null)
                OldCurrentRow = dgv1.CurrentCell.RowIndex;
        }
        void dgv1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                editTxtType =  EditTextType.DatagridViewText;
                myDgv = dgv1;
                ChangeRowBackColor();
                // Header clicks only recolor.
                if (e.RowIndex < 0) return;
                // Clicking the icon column toggles the hidden TlActivated flag, but only when
                // Item, X, Y and ZW are all filled; UW may stay empty.
                if (e.ColumnIndex == dgv1.Columns[ActiveTl.Name].Index)
                {
                    int idx = dgv1.Columns[TlActivated.Name].Index;
                    if (dgv1[Item.Name, e.RowIndex].Value != null && dgv1[Item.Name, e.RowIndex].Value.ToString() != string.Empty
                        && dgv1[X.Name, e.RowIndex].Value != null && dgv1[X.Name, e.RowIndex].Value.ToString() != string.Empty
                        && dgv1[Y.Name, e.RowIndex].Value != null && dgv1[Y.Name, e.RowIndex].Value.ToString() != string.Empty
                        && dgv1[ZW.Name, e.RowIndex].Value != null && dgv1[ZW.Name, e.RowIndex].Value.ToString() != string.Empty)
                    {
                        if (myConvertor.ToBool(dgv1[idx, e.RowIndex].Value))
                            dgv1[idx, e.RowIndex].Value = false;
                        else
                            dgv1[idx, e.RowIndex].Value = true;
                    }
                }
                else if (e.ColumnIndex == dgv1.Columns[UW.Name].Index)
                    UwWarnPic.Visible = true;
                else if (e.ColumnIndex == dgv1.Columns[ActiveTl.Name].Index || e.ColumnIndex == 1)
                {
                }
                else
                    dgv1.Refresh();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void dgv1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                myFunctionModel.SetHandCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void dgv1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                myFunctionModel. SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        void dgv1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The result is not used; the check works through its effects on the cell and
                // MsgLab.
                CheckItemValIsValid();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        //CheckIfItemValIsValid()
        bool CheckItemValIsValid()
        {
            bool bl = true;
            // Nothing to check unless a cell is being edited.
            if (dgv1.CurrentCell == null || dgv1.EditingControl == null) return bl;

            int idx = dgv1.CurrentCell.RowIndex;
            int idy = dgv1.CurrentCell.ColumnIndex;

            // Text box columns edit through DataGridViewTextBoxEditingControl, which derives from
            // TextBox, so the cast holds for these columns.
            string str = ((TextBox)dgv1.EditingControl).Text;
            // Only the Item column is checked, and never on the new row.
            if (idy == dgv1.Columns[Item.Name].Index && dgv1.CurrentCell.RowIndex != dgv1.RowCount - 1)
            {
                if (CheckItemValAlreadyExist()) bl = false;
                if (dgv1[Item.Name, idx].Value != null && dgv1[Item.Name, idx].Value.ToString() != "")
                {
                    // A newly named item starts active.
                    if (dgv1[TlActivated.Name, idx].Value == null)
                        dgv1[TlActivated.Name, idx].Value = true;
                    dgv1.Refresh();
                }
            }
            return bl;
        }
        /// <summary>
        /// Compares the editor text with the same column in all other data rows, exactly and
        /// case-sensitively; with rows "A1" and "B2", typing "A1" into row 1 matches row 0.
        /// </summary>
        bool CheckItemValAlreadyExist()
        {
            int idx = dgv1.CurrentCell.RowIndex;
            int idy = dgv1.CurrentCell.ColumnIndex;
            string str = ((TextBox)dgv1.EditingControl).Text;
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                if (i != idx && dgv1[idy, i].Value != null && String.Equals(str, dgv1[idy, i].Value.ToString()))
                {
                    MsgLab.Text = "This value [" + str + "] already exists!";
                    // The editor is cleared and the edit committed, so the duplicate never stays
                    // in the cell.
                    dgv1.EditingControl.Text = "";
                    dgv1.EndEdit();
                    return true;
                }
            }
            return false;
        }
        void dgv1_Click(object sender, System.EventArgs e)
        {
            CleanUpMsg();
        }
        void PathGenLab_Click(object sender, System.EventArgs e)
        {
            try
            {
                StopEditStoreData();
                if (!ValidateXValues()) return;
                if (!ValidateYValues()) return;
                // Path search needs at least two active items; with zero or one the form stays
                // open.
                if (activeItems.Count <= 1)
                {
                    MsgLab.Text = "There should be more than one item in order to optimize the hole path!";
                    return;
                }
                // The form is hidden while the path form is shown modally, and closed afterwards
                // whether or not a path came back.
                this.Hide();
                // Estimates are stored in the fields and passed to the path form; the X and Y
                // checks above were skipped for a zero size.
                if (XLenPart == 0)
                    XLenPart = EstimateXLenPart();
                if (YLenPart == 0)
                    YLenPart = EstimateYLenPart();
                // Only active items are passed; inactive ones are added back after the path in
                // SetMyWorkDataListFromShortPathList.
                FindHoleShortPath HoleShortPathForm = new FindHoleShortPath(XLenPart, YLenPart, activeItems);
                HoleShortPathForm.ShowDialog(this);
                shortHoleItemsList.Clear();
                shortHoleItemsList = HoleShortPathForm.ShortPathWkDatatList;
                
                // The path form's result becomes the new work list before the form is disposed and
                // this form closes; an empty result (search cancelled before a path) keeps the list.
                if (shortHoleItemsList.Count > 0)
                    SetMyWorkDataListFromShortPathList(shortHoleItemsList);

                HoleShortPathForm.Dispose();
                CloseFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Puts the path order into myWorkDataList, then appends nonActiveItems in their grid
        /// order.
        /// </summary>
        private void   SetMyWorkDataListFromShortPathList( List<SmtRowData> shortPathItemList)
        {
              myWorkDataList.Clear();
              List<SmtRowData> tmprocessList1 = new List<SmtRowData>();
              List<SmtRowData> tmprocessList2 = new List<SmtRowData>();
              foreach (SmtRowData itemData in shortPathItemList)
              {
                  tmprocessList1.Add(itemData);
                  tmprocessList2.Insert(0, itemData);        // reversed order
              }
              // Example: with an original active order of 1-2-3 and a path of 3,2,1, str1 is
              // "3-2-1" and str2 is "1-2-3"; str2 matches, so the list keeps 1,2,3.
              string str1 = GetSeqStr(tmprocessList1);
              string str2 = GetSeqStr(tmprocessList2);
              // oriActiveItems is the split recorded at load or file recall, not after later grid
              // edits.
              string oriSeqStr = GetSeqStr(oriActiveItems);
              
              // if the reversed order equals the original active order, keep the reversed order
              if (str2 == oriSeqStr)
                  CopyDataList(tmprocessList2, myWorkDataList );
              else
                  CopyDataList(tmprocessList1, myWorkDataList );
              // Inactive items follow the path so they stay in the list.
              foreach (SmtRowData itemData in nonActiveItems)
              {
                  myWorkDataList.Add(itemData);
              }
        }
        private void CopyDataList(List<SmtRowData> fromDataList, List<SmtRowData> toDataList)
        {
            foreach (SmtRowData itemData in fromDataList)
                toDataList.Add(itemData);
        }
        /// <summary>
        /// Joins item names with "-": A, B, C give "A-B-C", and an empty list gives an empty
        /// string. No dash is added while the builder is still empty, so a leading empty name gets
        /// no dash after it.
        /// </summary>
        private string   GetSeqStr (List<SmtRowData> dataList )
        {
            StringBuilder sb = new StringBuilder();
            foreach (SmtRowData itemData in dataList)
            {
                if (sb.ToString() == string.Empty)
                    sb.Append(itemData.Item);
                else
                    sb.Append( "-").Append(itemData.Item);
            }
            return sb.ToString ();
        }
        //estimate XLenPart, YLenPart if it not exist
        decimal        EstimateXLenPart()
        {
            // Largest absolute X over all items, active or not, plus a margin of 2.0 when the unit
            // is inch and 50.0 otherwise: X values -30 and 120.5 in non-inch units give 170.5.
            decimal xLenPart = 0 ;
            for (int i = 0; i < myWorkDataList.Count; i++)
            {
                decimal tmpX = Math.Abs(myConvertor.ToDecimal(myWorkDataList[i].x));
                if (tmpX > xLenPart) xLenPart = tmpX;
            }
            if (myStaticVar.UnitType == "inch")
                xLenPart = xLenPart + 2.0m;
            else
                xLenPart = xLenPart + 50.0m;
            return xLenPart;
        }
        decimal EstimateYLenPart()
        {
            // Same rule as EstimateXLenPart, applied to Y.
            decimal yLenPart = 0;
            for (int i = 0; i < myWorkDataList.Count; i++)
            {
                decimal tmpY = Math.Abs(myConvertor.ToDecimal(myWorkDataList[i].y));
                if (tmpY > yLenPart) yLenPart = tmpY;
            }
            if (myStaticVar.UnitType == "inch")
                yLenPart = yLenPart + 2.0m;
            else
                yLenPart = yLenPart + 50.0m;
            return yLenPart;
        }
        // if XLenPart > 0 then it need to check the X value of items
        private bool ValidateXValues()
        {
            // Checks all items, active or not, and stops at the first whose absolute X exceeds
            // XLenPart: with XLenPart 100, x = -120 fails, while a value equal to the limit
            // passes.
            if (XLenPart > 0)
                for (int i = 0; i < myWorkDataList.Count; i++)
                {
                    decimal tmpX = Math.Abs(myConvertor.ToDecimal(myWorkDataList[i].x));
                    if (tmpX > XLenPart)
                    {
                        MsgLab.Text = "The X =" + tmpX + " of item [" + myWorkDataList[i].Item + "] is larger than the part width [" + XLenPart + "] in 'X' dimension!";
                        return false;
                    }
                }
            return true;
        }
        // if YLenPart > 0 then it need to check the Y value of items
        private bool ValidateYValues()
        {
            // Same rule as ValidateXValues, for Y against YLenPart.
            if (YLenPart > 0)
                for (int i = 0; i < myWorkDataList.Count; i++)
                {
                    decimal tmpY = Math.Abs(myConvertor.ToDecimal(myWorkDataList[i].y));
                    if (tmpY > YLenPart)
                    {
                        MsgLab.Text = "The Y =" + tmpY + " of item [" + myWorkDataList[i].Item + "] is larger than the part width [" + YLenPart + "] in 'Y' dimension!";
                        return false; 
                    }
                }
            return true;

        }
        void UwWarnPic_Click(object sender, System.EventArgs e)
        {
            // Hides the warning opened by a click in the UW column.
            UwWarnPic.Visible = false;

        }
        #endregion Methods
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Label closeLabel;
        private System.Windows.Forms.Label PasteClipDataLab;
        private System.Windows.Forms.Label LastWKDataLab;
        private System.Windows.Forms.Label ClearDataLab;
        private System.Windows.Forms.Label PasteTextLab;
        private System.Windows.Forms.Label PasteLab;
        /// <summary>
        /// ActiveTl is read-only and shows the icon; TlActivated is hidden and holds the flag the
        /// icon reflects.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ActiveTl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZW;
        private System.Windows.Forms.DataGridViewTextBoxColumn UW;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActivated;
        private System.Windows.Forms.Label PathGenLab;
        private System.Windows.Forms.PictureBox UwWarnPic;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the column AddRange fixes the indices used by number elsewhere: ActiveTl 0,
        /// Item 1, X 2, Y 3, ZW 4, UW 5, TlActivated 6 (hidden). SetDataFromDgvToMyWorkList and
        /// dgv1_CellClick depend on them.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.ActiveTl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActivated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.closeLabel = new System.Windows.Forms.Label();
            this.PasteClipDataLab = new System.Windows.Forms.Label();
            this.LastWKDataLab = new System.Windows.Forms.Label();
            this.ClearDataLab = new System.Windows.Forms.Label();
            this.PasteTextLab = new System.Windows.Forms.Label();
            this.PasteLab = new System.Windows.Forms.Label();
            this.PathGenLab = new System.Windows.Forms.Label();
            this.UwWarnPic = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UwWarnPic)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(3, 422);
            this.MsgLab.MaximumSize = new System.Drawing.Size(785, 0);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActiveTl,
            this.Item,
            this.X,
            this.Y,
            this.ZW,
            this.UW,
            this.TlActivated});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(31, 98);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 35;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv1.Size = new System.Drawing.Size(426, 325);
            this.dgv1.TabIndex = 252;
            this.dgv1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseLeave);
            this.dgv1.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValidated);
            this.dgv1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellMouseEnter);
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.Click += new System.EventHandler(this.dgv1_Click);
            // 
            // ActiveTl
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.ActiveTl.DefaultCellStyle = dataGridViewCellStyle6;
            this.ActiveTl.HeaderText = "ActiveTl";
            this.ActiveTl.Name = "ActiveTl";
            this.ActiveTl.ReadOnly = true;
            this.ActiveTl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActiveTl.Width = 65;
            // 
            // Item
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            this.Item.DefaultCellStyle = dataGridViewCellStyle7;
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Item.Width = 60;
            // 
            // X
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            this.X.DefaultCellStyle = dataGridViewCellStyle8;
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.Width = 74;
            // 
            // Y
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black;
            this.Y.DefaultCellStyle = dataGridViewCellStyle9;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.Width = 74;
            // 
            // ZW
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.ZW.DefaultCellStyle = dataGridViewCellStyle10;
            this.ZW.HeaderText = "ZW";
            this.ZW.Name = "ZW";
            this.ZW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ZW.Width = 74;
            // 
            // UW
            // 
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            this.UW.DefaultCellStyle = dataGridViewCellStyle11;
            this.UW.HeaderText = "UW";
            this.UW.Name = "UW";
            this.UW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UW.Width = 74;
            // 
            // TlActivated
            // 
            this.TlActivated.HeaderText = "TlActivated";
            this.TlActivated.Name = "TlActivated";
            this.TlActivated.Visible = false;
            // 
            // closeLabel
            // 
            this.closeLabel.BackColor = System.Drawing.Color.Transparent;
            this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeLabel.Location = new System.Drawing.Point(672, 19);
            this.closeLabel.Name = "closeLabel";
            this.closeLabel.Size = new System.Drawing.Size(95, 88);
            this.closeLabel.TabIndex = 253;
            this.closeLabel.Click += new System.EventHandler(this.closeLabel_Click);
            // 
            // PasteClipDataLab
            // 
            this.PasteClipDataLab.BackColor = System.Drawing.Color.Transparent;
            this.PasteClipDataLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PasteClipDataLab.Location = new System.Drawing.Point(41, 9);
            this.PasteClipDataLab.Name = "PasteClipDataLab";
            this.PasteClipDataLab.Size = new System.Drawing.Size(134, 62);
            this.PasteClipDataLab.TabIndex = 254;
            this.PasteClipDataLab.Click += new System.EventHandler(this.PasteClipDataLab_Click);
            // 
            // LastWKDataLab
            // 
            this.LastWKDataLab.BackColor = System.Drawing.Color.Transparent;
            this.LastWKDataLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LastWKDataLab.Location = new System.Drawing.Point(232, 9);
            this.LastWKDataLab.Name = "LastWKDataLab";
            this.LastWKDataLab.Size = new System.Drawing.Size(156, 62);
            this.LastWKDataLab.TabIndex = 255;
            this.LastWKDataLab.Click += new System.EventHandler(this.LastWKDataLab_Click);
            // 
            // ClearDataLab
            // 
            this.ClearDataLab.BackColor = System.Drawing.Color.Transparent;
            this.ClearDataLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ClearDataLab.Location = new System.Drawing.Point(391, 9);
            this.ClearDataLab.Name = "ClearDataLab";
            this.ClearDataLab.Size = new System.Drawing.Size(156, 62);
            this.ClearDataLab.TabIndex = 256;
            this.ClearDataLab.Click += new System.EventHandler(this.ClearDataLab_Click);
            // 
            // PasteTextLab
            // 
            this.PasteTextLab.BackColor = System.Drawing.Color.Transparent;
            this.PasteTextLab.Location = new System.Drawing.Point(704, 303);
            this.PasteTextLab.Name = "PasteTextLab";
            this.PasteTextLab.Size = new System.Drawing.Size(58, 24);
            this.PasteTextLab.TabIndex = 258;
            this.PasteTextLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PasteTextLab.Click += new System.EventHandler(this.PasteLab_Click);
            // 
            // PasteLab
            // 
            this.PasteLab.BackColor = System.Drawing.Color.Transparent;
            this.PasteLab.Location = new System.Drawing.Point(704, 288);
            this.PasteLab.Name = "PasteLab";
            this.PasteLab.Size = new System.Drawing.Size(58, 130);
            this.PasteLab.TabIndex = 257;
            this.PasteLab.Click += new System.EventHandler(this.PasteLab_Click);
            // 
            // PathGenLab
            // 
            this.PathGenLab.BackColor = System.Drawing.Color.Transparent;
            this.PathGenLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PathGenLab.Location = new System.Drawing.Point(576, 19);
            this.PathGenLab.Name = "PathGenLab";
            this.PathGenLab.Size = new System.Drawing.Size(93, 88);
            this.PathGenLab.TabIndex = 259;
            this.PathGenLab.Click += new System.EventHandler(this.PathGenLab_Click);
            // 
            // UwWarnPic
            // 
            this.UwWarnPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.UwWarnPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UwWarnPic.Location = new System.Drawing.Point(488, 146);
            this.UwWarnPic.Name = "UwWarnPic";
            this.UwWarnPic.Size = new System.Drawing.Size(202, 272);
            this.UwWarnPic.TabIndex = 271;
            this.UwWarnPic.TabStop = false;
            this.UwWarnPic.Visible = false;
            this.UwWarnPic.Click += new System.EventHandler(this.UwWarnPic_Click);
            // 
            // WkListEditorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(785, 439);
            this.Controls.Add(this.UwWarnPic);
            this.Controls.Add(this.PathGenLab);
            this.Controls.Add(this.PasteTextLab);
            this.Controls.Add(this.PasteLab);
            this.Controls.Add(this.ClearDataLab);
            this.Controls.Add(this.LastWKDataLab);
            this.Controls.Add(this.PasteClipDataLab);
            this.Controls.Add(this.closeLabel);
            this.Controls.Add(this.dgv1);
            this.Name = "WkListEditorFrm";
            this.Text = "WkListEditorFrm";
            this.Load += new System.EventHandler(this.WkListEditorFrm_Load);
            this.Click += new System.EventHandler(this.WkListEditorFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.WkListEditorFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.closeLabel, 0);
            this.Controls.SetChildIndex(this.PasteClipDataLab, 0);
            this.Controls.SetChildIndex(this.LastWKDataLab, 0);
            this.Controls.SetChildIndex(this.ClearDataLab, 0);
            this.Controls.SetChildIndex(this.PasteLab, 0);
            this.Controls.SetChildIndex(this.PasteTextLab, 0);
            this.Controls.SetChildIndex(this.PathGenLab, 0);
            this.Controls.SetChildIndex(this.UwWarnPic, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UwWarnPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
