/*
 * Lets the user pick a folder in the inherited tree view and a post processor (controller type),
 * then opens CodeToSAMSel for that folder. Load builds two arrow hit rectangles, fills dgv2 with
 * controller types from the database and then sets the background image. Clicks on the form are
 * hit-tested against the base RectArray regions and myRectArray1. A click on the RectArray[0]
 * region checks both choices, saves the folder and opens the dialog. ShowTree starts the tree at
 * the folder stored under the CodeToSamPath name, or at C:\ when that folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

using System.Resources;
using CaldeVo.Common;

using CaldeVo.JobControl;
using CaldeVo.MachineStatus;

namespace CaldeVo.JobControl
{
    public partial class CodeSAMFolder : ExplorerForm
    {
        /// <summary>
        /// Static, so it is shared by every instance; Load resets it to empty. Empty means no post
        /// processor has been chosen yet.
        /// </summary>
        public static string ControllerType = "";

        /// <summary>
        /// Key of the MiscString row; ShowTree reads it and the Click handler passes it to
        /// SavePath.
        /// </summary>
        const string CodeToSamPath = "CodeToSamPath";
        const string setupCntrlMsg = "Please setup machine first in Machine Status model, make sure to select post processor for all machines!";
        /// <summary>
        /// The four numbers are passed to MyRectangle as given; myInitial1 hands both rectangles by
        /// ref to Co_ordinateInitial before any hit test uses them.
        /// </summary>
        MyRectangle rgtArrowRect = new MyRectangle(34, 280, 102, 114);
        MyRectangle lftArrowRect = new MyRectangle(34,394,102,114);
        /// <summary>
        /// Index 0 is the right arrow and index 1 the left arrow; the click, move, down and up
        /// handlers all depend on that order.
        /// </summary>
        MyRectangle[] myRectArray1;

        public CodeSAMFolder()
        {
            InitializeComponent();
        }

        private void myInitial1()
        {
            // Must run before any mouse handler reads myRectArray1, which stays null until then.
            myRectArray1 = new MyRectangle[] { rgtArrowRect, lftArrowRect };

            myFunctionModel.Co_ordinateInitial(ref myRectArray1);         
        }
        
        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\SAM\PFS-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void ShowTree()
        {   string cmdStr = SQLFunctions.CmdSelect("MiscString", "Value", "Name", CodeToSamPath);
            
            // Directory.Exists returns false for a missing or empty value, so either case falls
            // back to the C:\ root.
            string pathStr = myConvertor.ToString(SQLFunctions.SelectOneField(cmdStr, myStaticVar.ConnStrTWMDB));
        
            if (!Directory.Exists(pathStr)) TreeViewForPath(@"C:\");
            else TreeViewForPath(pathStr);
        }

        /// <summary>
        /// Returns the path unchanged.
        /// </summary>
        protected override string SetPathStr(string pathTemp)
        {
            return pathTemp;
        }
#region Form CodeSAMFolder
        
        private void CodeSAMFolder_Load(object sender, EventArgs e)
        {
          try
          {
            myInitial1();
            // Clears a choice left over from an earlier instance, because the field is static.
            ControllerType = "";
            GetControllerTypes();
          }
          catch (Exception ex)
          {
              MsgLab.Text = ex.Message;
          }
         finally
            {
            // In finally, so the background image is still set when loading the controller types
            // throws.
            SetBkgImage();
            }     
        }

        /// <summary>
        /// Fills dgv2 with the controller types for the chosen machine type. Example:
        /// {"A","Other","B"} becomes {"A","B"}, giving two rows while ControllerType stays empty
        /// until a row is clicked. A single remaining type is selected automatically; an empty list
        /// leaves the grid hidden and shows the setup message.
        /// </summary>
        private void GetControllerTypes()
        {
            dgv2.Visible = false;

            List<string> chType = SQLFunctions.GetControllerTypes(myStaticVar.MachTlTypeChosen);

            // Remove deletes only the first "Other" entry.
            if (chType.Contains("Other")) chType.Remove("Other");
            if (chType.Count == 0) 
            {
                MsgLab.Text = setupCntrlMsg;
                return;
            }

            if (chType.Count == 1)
            {
                dgv2.Visible = true;
                ControllerType = chType[0];
                // Assumes the grid starts with no rows, so row 0 is the new row.
                dgv2.RowCount++;
                dgv2[0, 0].Value = ControllerType;
            }
            else if (chType.Count > 1)
            {
                dgv2.Visible = true;

                for (int k = 0; k < chType.Count; k++)
                {
                    dgv2.RowCount++;
                    dgv2[0, k].Value = chType[k];
                }
                // Clears the default selection so that no type looks chosen; only dgv2_CellClick
                // sets ControllerType in this case.
                dgv2[0, 0].Selected = false;
            }
        }

        private void CodeSAMFolder_Click(object sender, EventArgs e)
        {
            try
            {
                int curx, cury;
                myFunctionModel.GetCursoXY(out curx, out cury, e, MsgLab);
                if (RectArray[0].IsInside(curx, cury))
                {
                    if (treeView1.SelectedNode.Tag.ToString().Equals("root"))
                    {
                        MsgLab.Text = "Please select a folder!";
                        return;
                    }

                    // A visible grid with no choice means the user still has to click a post
                    // processor.
                    if (ControllerType == "" && dgv2.Visible)
                    {
                        MsgLab.Text = "Please select a post processor!";
                        return;
                    }

                    // A hidden grid with no choice means no controller types were set up.
                    if (ControllerType == "")
                    {
                        MsgLab.Text = setupCntrlMsg;
                        return;
                    }

                    // The static folder path is set before the dialog is constructed.
                    CodeToSAMSel.CdFolderPath = treeView1.SelectedNode.Tag.ToString();
                    SavePath(CodeToSamPath);

                    CodeToSAMSel f = new CodeToSAMSel(ControllerType);
                    ShowDialogForm(f);
                }
                else if (RectArray[3].IsInside(curx, cury))
                {
                    // The RectArray[3] region sets TWformObject.Run to the calling class type and
                    // then closes the form.
                    TWformObject.Run = ExplorerForm.CallClassType;
                    Close();
                }
                else if (myRectArray1[0].IsInside(curx, cury))
                {
                    RightArrow();
                }
                else if (myRectArray1[1].IsInside(curx, cury))
                {
                    LeftArrow();
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void CodeSAMFolder_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int curx, cury;
                curx = e.X;
                cury = e.Y;

                // Shows a hand cursor over the RectArray[0] region and both arrows, and an arrow
                // cursor only in RectArray[2]. Anywhere else the cursor is left as it is.
                if (RectArray[0].IsInside(curx, cury) || myRectArray1[0].IsInside(curx, cury) || myRectArray1[1].IsInside(curx, cury))
                {
                    myFunctionModel.SetHandCursor(sender as Form);
                }
                else if (RectArray[2].IsInside(curx, cury))
                {
                    myFunctionModel.SetArrowCursor(sender as Form);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// A double click on any of the listed regions is ignored; anywhere else it minimizes the
        /// form.
        /// </summary>
        private void CodeSAMFolder_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int curx, cury;
                myFunctionModel.GetCursoXY(out curx, out cury, e, MsgLab);
                if (RectArray[0].IsInside(curx, cury))
                {
                    return;
                }
                else if (RectArray[3].IsInside(curx, cury))
                {
                    return;
                }
                else if (RectArray[4].IsInside(curx, cury))
                {
                    return;
                }
                else if (RectArray[12].IsInside(curx, cury))
                {
                    return;
                }
                else if (myRectArray1[0].IsInside(curx, cury))
                {
                    return;
                }
                else if (myRectArray1[1].IsInside(curx, cury))
                {
                    return;
                }

                else
                {
                    WindowState = FormWindowState.Minimized;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgv1.CurrentCell.Value != null)
                {
                    string fileExten = dgv1.CurrentCell.Value.ToString();

                    // The test is case-insensitive. "TXT" has no dot, so any name ending in those
                    // letters matches.
                    if (fileExten.ToUpper().EndsWith(".SAM") || fileExten.ToUpper().EndsWith("TXT") || fileExten.ToUpper().EndsWith(".TWSE"))
                    {
                        // The full path is JobFullPath joined with the cell text by a backslash.
                        string fileName = JobFullPath + @"\" + dgv1.CurrentCell.Value.ToString();
                        FileContentFrm f = new FileContentFrm(fileName);
                        f.ShowDialog(this);
                        // Disposed once the modal dialog returns.
                        f.Dispose();
                    }
                    else
                    {
                        MsgLab.Text = "Only open files \"*.SAM\" ,\"*.TWSE\" or \"*.TXT\" ";
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicking any cell makes its value the chosen controller type.
                ControllerType = myConvertor.ToString(dgv2.CurrentCell.Value);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
#endregion
#region mouse down,up event
        private void CodeSAMFolder_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int curx, cury;
                curx = e.X;
                cury = e.Y;

                // Clears the other hold flags so that only the right arrow is held, then enables
                // timer1, whose handler lives in the base form.
                if (myRectArray1[0].IsInside(curx, cury))
                {
                    UpBtnMouseHoldDn = DownBtnMouseHoldDn = false;
                    SetRgtBtnMouseHdDnTrue();
                    LeftBtnMouseHoldDn = false;
                    timer1.Enabled = true;

                }
                else if (myRectArray1[1].IsInside(curx, cury))
                {
                    // Same as the right arrow, but clears the right flag and sets the left flag.
                    UpBtnMouseHoldDn = DownBtnMouseHoldDn = RightBtnMouseHoldDn = false;
                    SetLftBtnMouseHdDnTrue();
                    timer1.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears an arrow's hold flag only when the button is released inside that arrow; a
        /// release elsewhere leaves the flag set.
        /// </summary>
        private void CodeSAMFolder_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                int curx, cury;
                curx = e.X;
                cury = e.Y;

                if (myRectArray1[0].IsInside(curx, cury))
                {
                    RightBtnMouseHoldDn = false;
                }
                else if (myRectArray1[1].IsInside(curx, cury))
                {
                    LeftBtnMouseHoldDn = false;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

#endregion
    }
}
