/*
 * Adds an on-screen numeric keypad to the 16-button page. PadRect holds sixteen 64x64 key
 * rectangles in four rows of four, plus one rectangle around the whole pad. A derived form passes
 * cursor positions to PadBaseClick and PadMouseMove, which find the key under the cursor and
 * either type into the target or call a virtual hook. Typing goes to myTxtBox or to the cell being
 * edited in myDgv, as chosen by editTxtType. The static InputCharacters, DelFn and BackSpaceFn
 * edit any TextBoxBase at its caret and work without a form.
 */
using System;
using System.Windows.Forms;
using CaldeVo;
using CaldeVo.Common;
using F=CaldeVo.Common.myFunctionModel;

namespace CaldeVo.Common
{
    public class PadBaseForm : my16BttnForm
    {
        /// <summary>
        /// Indices 0 to 15 are the keys, left to right and top to bottom; index 16 is the whole pad
        /// area.
        /// </summary>
        public MyRectangle[] PadRect;
        /// <summary>
        /// myTxtBox, myDgv and editTxtType are set by the derived form to choose where keypad input
        /// goes.
        /// </summary>
        public TextBoxEx myTxtBox;
        public DataGridView myDgv;
        public EditTextType editTxtType;
        private System.ComponentModel.IContainer components;
        #region Fileds-RectButton
        private MyRectangle No1Bttn = new MyRectangle(727, 478, 64, 64);
        private MyRectangle No2Bttn = new MyRectangle(798, 478, 64, 64);
        private MyRectangle No3Bttn = new MyRectangle(869, 478, 64, 64);
        private MyRectangle No4Bttn = new MyRectangle(939, 478, 64, 64);
        private MyRectangle No5Bttn = new MyRectangle(727, 548, 64, 64);
        private MyRectangle No6Bttn = new MyRectangle(798, 548, 64, 64);
        private MyRectangle No7Bttn = new MyRectangle(869, 548, 64, 64);
        private MyRectangle No8Bttn = new MyRectangle(939, 548, 64, 64);
        private MyRectangle No9Bttn = new MyRectangle(727, 617, 64, 64);
        private MyRectangle No10Bttn = new MyRectangle(798, 617, 64, 64);
        private MyRectangle No11Bttn = new MyRectangle(869, 617, 64, 64);
        private MyRectangle No12Bttn = new MyRectangle(939, 617, 64, 64);
        private MyRectangle No13Bttn = new MyRectangle(727, 688, 64, 64);
        private MyRectangle No14Bttn = new MyRectangle(798, 688, 64, 64);
        private MyRectangle No15Bttn = new MyRectangle(869, 688, 64, 64);
        private MyRectangle No16Bttn = new MyRectangle(939, 688, 64, 64);
        private MyRectangle padwholesize = new MyRectangle(727, 477,
                                                           202, 275);
        #endregion

        /// <summary>
        /// MsgLab is created by the MyBaseForm constructor, which runs first, so an error here can
        /// be shown on it.
        /// </summary>
        public PadBaseForm()
        {
            try
            {
                InitializeComponent();
                myInitial();
            }
            catch (Exception ee)
            {
                MsgLab.Text = ee.Message;
            }
        }
        private void myInitial()
        {
            PadRect = new MyRectangle[]
            {
                No1Bttn,No2Bttn,No3Bttn,No4Bttn,No5Bttn,No6Bttn,No7Bttn,No8Bttn,
                No9Bttn,No10Bttn,No11Bttn,No12Bttn,No13Bttn,No14Bttn,No15Bttn,No16Bttn,padwholesize
            };
            // PadRect is passed by ref, so Co_ordinateInitial may replace the array as well as
            // change its rectangles.
            F.Co_ordinateInitial(ref PadRect);
        }

        /// <summary>
        /// A text box receives input only while it has focus. The grid needs no focus check, but
        /// its InputCharacters overload does nothing unless a cell is being edited. When neither
        /// target matches, the key is ignored.
        /// </summary>
        protected void Input(string str)
        {
            if (this.myTxtBox != null && myTxtBox.Focused && this.editTxtType == EditTextType.TextBox)
            {
                PadBaseForm.InputCharacters(this.myTxtBox, str);
            }
            else if (this.myDgv != null && this.editTxtType == EditTextType.DatagridViewText)
            {
                PadBaseForm.InputCharacters(this.myDgv, str);
            }
        }
        #region VirtualMethod-Effect with buttons
        /// <summary>
        /// The right-column keys and the bottom-left key run these hooks instead of typing; they do
        /// nothing unless a derived form overrides them.
        /// </summary>
        protected virtual void No4BttnFn() { }
        protected virtual void No8BttnFn() { }
        protected virtual void No12BttnFn() { }
        protected virtual void No13BttnFn() { }
        protected virtual void No16BttnFn() { }
        #endregion

        /// <summary>
        /// Checks the keys in order and stops at the first hit. The layout is 7 8 9 / 4 5 6 / 1 2 3
        /// / hook 0 Backspace, with the fourth column and index 12 calling the hooks. A point on
        /// none of the keys at indices 0 to 14 does nothing.
        /// </summary>
        protected void PadBaseClick(int cursorX, int cursorY)
        {
            if (PadRect[0].IsInside(cursorX, cursorY))
            {
                this.Input("7");
                return;
            }
            if (PadRect[1].IsInside(cursorX, cursorY))
            {
                this.Input("8");
                return;
            }
            if (PadRect[2].IsInside(cursorX, cursorY))
            {
                this.Input("9");
                return;
            }
            if (PadRect[3].IsInside(cursorX, cursorY))
            {
                this.No4BttnFn();
                return;
            }
            if (PadRect[4].IsInside(cursorX, cursorY))
            {
                this.Input("4");
                return;
            }
            if (PadRect[5].IsInside(cursorX, cursorY))
            {
                this.Input("5");
                return;
            }
            if (PadRect[6].IsInside(cursorX, cursorY))
            {
                this.Input("6");
                return;
            }
            if (PadRect[7].IsInside(cursorX, cursorY))
            {
                this.No8BttnFn();
                return;
            }
            if (PadRect[8].IsInside(cursorX, cursorY))
            {
                this.Input("1");
                return;
            }
            if (PadRect[9].IsInside(cursorX, cursorY))
            {
                this.Input("2");
                return;
            }
            if (PadRect[10].IsInside(cursorX, cursorY))
            {
                this.Input("3");
                return;
            }
            if (PadRect[11].IsInside(cursorX, cursorY))
            {
                this.No12BttnFn();
                return;
            }
            if (PadRect[12].IsInside(cursorX, cursorY))
            {
                this.No13BttnFn();
                return;
            }
            if (PadRect[13].IsInside(cursorX, cursorY))
            {
                this.Input("0");
                return;
            }
            if (PadRect[14].IsInside(cursorX, cursorY))
            {
                this.Input("Backspace");
                return;
            }
        }
        #region Inputs & Functions of BackSpace & Delete
        /// <summary>
        /// The editing control is cast to TextBox, so the current cell must be a text cell. A grid
        /// with no cell in edit mode is left untouched.
        /// </summary>
        public static void InputCharacters(DataGridView dgv, string str)
        {
            if (dgv.EditingControl != null)
            {
                PadBaseForm.InputCharacters((TextBox)dgv.EditingControl, str);
            }
        }

        /// <summary>
        /// "Del" and "Backspace" are commands. Any other string, including a multi-character one,
        /// is inserted through F.PasteString, so those two words can never be typed as text.
        /// </summary>
        public static void InputCharacters(TextBoxBase tb, string str)
        {
            int startPos = tb.SelectionStart;
            int lineNo = tb.GetLineFromCharIndex(tb.SelectionStart);
            switch (str)
            {
                case "Del":
                    PadBaseForm.DelFn(tb);
                    break;
                case "Backspace":
                    PadBaseForm.BackSpaceFn(tb);
                    break;
                default:
                    F.PasteString(tb, str);
                    break;
            }
        }
        /// <summary>
        /// Removes the character after the caret and ignores any selection: "123" with the caret at
        /// 1 becomes "13" with the caret still at 1. At the end of the text nothing happens.
        /// Setting Text moves the caret, which is why Select puts it back.
        /// </summary>
        public static void DelFn(TextBoxBase tb)
        {
            int startPos = tb.SelectionStart;
            if (tb.Text.Length > startPos)
            {
                tb.Text = tb.Text.Remove(startPos, 1);
                tb.Select(startPos, 0);
            }
        }
        /// <summary>
        /// With a selection, deletes all of it and leaves the caret at the selection's start.
        /// Otherwise it deletes the character before the caret: "123" with the caret at 2 becomes
        /// "13" with the caret at 1. At position 0 nothing changes.
        /// </summary>
        public static void BackSpaceFn(TextBoxBase tb)
        {
            if (tb.SelectionLength > 0)
            {
                int selStart = tb.SelectionStart;
                tb.Text = tb.Text.Remove(selStart, tb.SelectionLength);
                tb.Select(selStart, 0);
                return;
            }
            else
            {
                int startPos = tb.SelectionStart;
                if (startPos > 0)
                {
                    tb.Text = tb.Text.Remove(startPos - 1, 1);
                    tb.Select(startPos - 1, 0);
                }
            }
        }
        private void BackSpace()
        {
            if (myTxtBox != null && myTxtBox.Focused && this.editTxtType == EditTextType.TextBox)
            {
                PadBaseForm.BackSpaceFn(this.myTxtBox);
            }
        }
        #endregion
        #region VirtualMethod-for MouseMove
        /// <summary>
        /// These hooks serve the same keys as the click hooks; a derived form overrides them to set
        /// the cursor for those keys.
        /// </summary>
        protected virtual void No4MouseMove() { }
        protected virtual void No8MouseMove() { }
        protected virtual void No12MouseMove() { }
        protected virtual void No13MouseMove() { }
        protected virtual void No16MouseMove() { }
        #endregion
        /// <summary>
        /// Shows the hand cursor over the typing keys and the arrow everywhere else, including over
        /// index 15 and the gaps between keys. The hook keys call their hooks instead, which leave
        /// the cursor unchanged unless overridden.
        /// </summary>
        protected void PadMouseMove(int cursorX, int cursorY)
        {
            if (PadRect[0].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[1].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[2].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[3].IsInside(cursorX, cursorY))
            {
                this.No4MouseMove();
            }
            else if (PadRect[4].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[5].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[6].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[7].IsInside(cursorX, cursorY))
            {
                this.No8MouseMove();
            }
            else if (PadRect[8].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[9].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[10].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[11].IsInside(cursorX, cursorY))
            {
                this.No12MouseMove();
            }
            else if (PadRect[12].IsInside(cursorX, cursorY))
            {
                this.No13MouseMove();
            }
            else if (PadRect[13].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else if (PadRect[14].IsInside(cursorX, cursorY))
            {
                F.SetHandCursor(this);
            }
            else
            {
                F.SetArrowCursor(this);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PadBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Name = "PadBaseForm";
            this.Text = "PadBaseForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
