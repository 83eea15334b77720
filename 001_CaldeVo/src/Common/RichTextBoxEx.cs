/*
 * Adds line queries to RichTextBox by sending standard edit-control messages straight to the
 * default window procedure and returning the message result.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace CaldeVo.Common
{
    public class RichTextBoxEx : RichTextBox
    {
        private const int EM_GETLINECOUNT = 0xba; 
        private const int EM_LINEINDEX = 187; 
        private const int EM_LINELENGTH = 193;
        private System.ComponentModel.IContainer components = null;

        public RichTextBoxEx()
        {
            this.InitializeComponent();

            this.Multiline = true;
        }

        public int LineCount
        {
            get
            {
                Message m = Message.Create(Handle, EM_GETLINECOUNT,
                                           IntPtr.Zero, IntPtr.Zero);
                // Reading Handle creates the window handle if it does not exist yet.
                this.DefWndProc(ref m);
                return (int)m.Result;
            }
        }

        public int LineIndex(int Index)
        {
            Message m = Message.Create(Handle, EM_LINEINDEX,
                                       (IntPtr)Index, IntPtr.Zero);
            this.DefWndProc(ref m);
            return (int)m.Result;
        }

        /// <summary>
        /// With EM_LINELENGTH, Win32 reads the argument as a character index, so
        /// LineLength(LineIndex(n)) gives the length of line n.
        /// </summary>
        public int LineLength(int Index)
        {
            Message m = Message.Create(Handle, EM_LINELENGTH,
                                       (IntPtr)Index, IntPtr.Zero);
            this.DefWndProc(ref m);
            return (int)m.Result;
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
            this.components = new System.ComponentModel.Container();
        }
    }
}
