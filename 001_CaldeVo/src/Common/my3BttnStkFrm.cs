/*
 * Shows a picture as a modal form and answers with the button the user clicks on it. Show builds
 * the form, waits on ShowDialog and reads the answer left in result. Load fills the hit-test array
 * and the background, Click maps a point inside a rectangle to its answer and closes, and
 * MouseMove switches between hand and arrow cursors over the same rectangles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// Three-answer sticker: the picture given to Show carries the question and its three buttons,
    /// stacked on the right as Yes, No and Cancel. Closing it any other way answers Cancel.
    /// </summary>
    public class my3BttnStkFrm : MyBaseForm
    {
        /// <summary>
        /// These three areas sit in the form's 409-pixel-wide client area; their order in
        /// myRectArray must match the order of answers in the click handler.
        /// </summary>
        private MyRectangle YesRect = new MyRectangle(288, 12, 110, 100);
        private MyRectangle NoRect = new MyRectangle(288, 124, 110, 100);
        private MyRectangle CancelRect = new MyRectangle(288, 236, 110, 100);
        private MyRectangle[] myRectArray;
        private string imagePath;
        private DialogResult result = DialogResult.Cancel;

        /// <summary>
        /// The constructor is private, so Show is the only way in and always reads result after the
        /// dialog ends.
        /// </summary>
        private my3BttnStkFrm(string imagePath)
        {
            this.imagePath = imagePath;
            this.SuspendLayout();
            this.MsgLab.Location = new Point(3, 340);
            this.MsgLab.MaximumSize = new Size(407, 0);
            this.ClientSize = new Size(409, 359);
            this.Name = "my3BttnStkFrm";
            this.Text = "my3BttnStkFrm";
            this.Load += new EventHandler(this.my3BttnStkFrm_Load);
            this.Click += new EventHandler(this.my3BttnStkFrm_Click);
            this.MouseMove += new MouseEventHandler(this.my3BttnStkFrm_MouseMove);
            this.ResumeLayout(false);
        }

        /// <summary>Shows the sticker modally and returns Yes, No or Cancel.</summary>
        public static DialogResult Show(string imagePath)
        {
            using (my3BttnStkFrm frm = new my3BttnStkFrm(imagePath))
            {
                frm.ShowDialog();
                return frm.result;
            }
        }

        private void my3BttnStkFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myRectArray = new MyRectangle[] { YesRect, NoRect, CancelRect };
                // The array goes in by ref, so hit tests use whatever array Co_ordinateInitial
                // leaves there. It is filled before the picture is read, so a missing picture
                // still leaves working buttons.
                myFunctionModel.Co_ordinateInitial(ref myRectArray);
                BackgroundImage = myGetImage.GetImage(imagePath);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void my3BttnStkFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Index i of answers pairs with index i of myRectArray: Yes, No, Cancel.
                DialogResult[] answers = { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                for (int i = 0; i < answers.Length; i++)
                {
                    if (myRectArray[i].IsInside(x, y))
                    {
                        // result is set before Close, so Show returns the clicked answer rather
                        // than the default Cancel.
                        result = answers[i];
                        Close();
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void my3BttnStkFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // MouseMove can fire before Load has built the array, or after Load failed; the empty
            // array then gives the arrow cursor instead of a null dereference.
            foreach (MyRectangle rect in myRectArray ?? new MyRectangle[0])
            {
                if (rect.IsInside(e.X, e.Y))
                {
                    myFunctionModel.SetHandCursor(this);
                    return;
                }
            }
            myFunctionModel.SetArrowCursor(this);
        }
    }
}
