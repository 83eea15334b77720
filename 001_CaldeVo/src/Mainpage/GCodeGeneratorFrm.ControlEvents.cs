/*
 * Handles the G-code generator form's user events: click handlers clear the message label through
 * CleanUpMsg, and most handlers report exceptions by writing their message to MsgLab instead of
 * letting them escape. The tapping helpers hand a tool name, three offset numbers and a code
 * string to TAP_CounterBore, but only when the first controller in machCombox is selected. The X/Y
 * radio buttons store the chosen direction in the shared groupDir field, and the save handler
 * writes the generated text in richTextBoxEx1 to a file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.Mainpage
{
    public partial class GCodeGeneratorFrm : MyBaseForm
    {
        #region 攻螺纹

        /// <summary>
        /// Adds the M16-2.0 tap entries by building three numbers from the index, e.g. index 3
        /// gives 6203, 6213 and 6223; for any other controller nothing is added.
        /// </summary>
        private void TAP_M16_2d0(List<ModeData> modeList,int index)
        {
            try
            {
                if (this.machCombox.Text == this.machCombox.Items[0].ToString())
                {
                    // The three bases are 10 apart, so an index above 9 makes the first number
                    // reach the second number's range.
                    TAP_CounterBore(modeList, "TAP M16-2.0", 6200 + index, 6210 + index, 6220 + index, "33");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same pattern as TAP_M16_2d0 with bases 6240, 6250 and 6260 and code "35"; index 0 gives
        /// 6240, 6250 and 6260.
        /// </summary>
        private void TAP_M20_1d5(List<ModeData> modeList,int index)
        {
            try
            {
                if (machCombox.Text == machCombox.Items[0].ToString())
                {
                    TAP_CounterBore(modeList, "TAP M20-1.5", 6240 + index, 6250 + index, 6260 + index, "35");
                }

            }
            catch
            {
                throw;
            }

        }

        #endregion



        private void GenerateGcodeFanuc()
        {
        }







        /// <summary>
        /// Refuses to save when no text has been generated; otherwise suggests a file name built
        /// from the name box and the plane selection, e.g. "Part_G17".
        /// </summary>
        private void SaveGcodeBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (richTextBoxEx1.Text == "")
                {
                    MessageBox.Show("Please generate Gcodes first!");
                    return;
                }

                saveFileDialog1.Filter = "Text files(*.txt)|*.txt";
                saveFileDialog1.FileName = NameTBEx.Text+"_"+planeCombox.Text;
                // Records the suggested name plus ".txt", set before the dialog runs, so it holds
                // the default name rather than the one the user picks.
                dataListFilePath = saveFileDialog1.FileName + ".txt";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Writes only when the user confirms the dialog; cancelling leaves no file.
                    myFunctionModel.SaveFiles(saveFileDialog1.FileName, richTextBoxEx1.Text);
                }
            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// Handling this event stops the grid from showing its default error dialog; the message is
        /// shown only when ThrowException is true.
        /// </summary>
        private void dgv1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                if(e.ThrowException)
                {
                    MsgLab.Text = "Data Error!";
                }


            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void GCodeGeneratorFrm_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void machCombox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void materialCombox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void XtxtBoxEx_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void YtxtBoxEx_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void ZtxtBoxEx_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            CleanUpMsg();
        }

        private void richTextBoxEx1_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void WCScombox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void planeCombox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        private void piecesComboBox_Click(object sender, EventArgs e)
        {
            CleanUpMsg();
        }

        /// <summary>
        /// Sets both buttons by hand so exactly one direction is checked and groupDir always
        /// matches it.
        /// </summary>
        private void radioButtonX_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                radioButtonX.Checked = true;
                radioButtonY.Checked = false;
                groupDir = "X";
            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void radioButtonY_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                radioButtonX.Checked = false;
                radioButtonY.Checked = true;
                groupDir = "Y";
            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        /// <summary>
        /// The drill and reamer data dialog is built for the selected controller, so it cannot open
        /// until one is chosen.
        /// </summary>
        private void SunCavDataBttn_Click(object sender, EventArgs e)
        {
            try
            {
                if(machCombox.Text=="")
                {
                    MsgLab.Text = "Please set Controller type first!";
                    return;
                }

                SetSunCavDrillReamerDataFrm drd = new SetSunCavDrillReamerDataFrm(machCombox.Text);
                ShowDialogForm(drd);
            }
            catch(Exception er)
            {
                MsgLab.Text = er.Message;
            }
        }

        private void howToUseItToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpFrm hf = new HelpFrm();
            hf.ShowDialog(this);
        }

        private void dgv1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Commits the edit as soon as the mouse is released in column 9, so the new value
            // reaches the grid's data without the user leaving the cell.
            if(e.ColumnIndex==9)
            {
                dgv1.EndEdit();
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when running from
            // the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
