using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Notes of a TWIG job file (&lt;folder&gt;\&lt;program&gt;.TWSE), typed on the touch keyboard.
    /// Each note line is kept in the file as a comment line "(NOTE: text)" in the header, just
    /// above the tool-change marker: SheetTlPlacementFrm keeps everything up to that marker when it
    /// rebuilds the tool changes, so the notes survive, and the controller skips them as comments.
    /// </summary>
    public class JbNotesFrm : KeyBoardEditBase
    {
        #region Variable Declaration
        private const string NotePrefix = "(NOTE:";
        /// <summary>
        /// Same text as SheetTlPlacementFrm.startOfTlChange.
        /// </summary>
        private const string StartOfTlChange = "(TOOL CHANGE STARTS FROM HERE. WARNING: DO NOT CHANGE!)";
        private string filePath = string.Empty;
        private string progName = string.Empty;
        private string oriNotes = string.Empty;
        private Label ProgLab;
        private RichTextBoxEx NotesBox;
        #endregion

        /// <summary>
        /// Only for ParseNotes.
        /// </summary>
        public JbNotesFrm()
        {
            InitializeComponent();
        }

        public JbNotesFrm(string jobPath, string programFile)
            : this()
        {
            progName = programFile;
            filePath = jobPath + "\\" + programFile + ".TWSE";
        }

        /// <summary>
        /// The note lines of a .TWSE file's header, one per line, without the comment brackets.
        /// </summary>
        public string ParseNotes(string fileContent)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in fileContent.Split('\n'))
            {
                string str = line.Trim();
                if (str.StartsWith(StartOfTlChange)) break;
                if (str.StartsWith(NotePrefix, StringComparison.OrdinalIgnoreCase) && str.EndsWith(")"))
                {
                    if (sb.Length > 0) sb.Append("\r\n");
                    sb.Append(str.Substring(NotePrefix.Length, str.Length - NotePrefix.Length - 1).Trim());
                }
            }
            return sb.ToString();
        }

        private void JbNotesFrm_Load(object sender, EventArgs e)
        {
            try
            {
                ProgLab.Text = progName;
                if (File.Exists(filePath))
                    oriNotes = ParseNotes(myFunctionModel.GetFileContent(filePath));
                else
                    MsgLab.Text = "Please save the job file first!";
                NotesBox.Text = oriNotes;
                // The box keeps bare "\n" line ends, so the saved state is taken from it.
                oriNotes = NotesBox.Text;
                myRichTxtBox = NotesBox;
                editTxtType = EditTextType.RichTextBox;
                NotesBox.Focus();
                myFunctionModel.SetCursorToEnd((RichTextBox)NotesBox);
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
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\JbNotes-C.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Replaces the note lines of the file with the box's lines. A file without the marker
        /// gets the header SheetTlPlacementFrm writes for a new file, so its next save keeps the
        /// notes. Returns false, with a message, when the file does not exist.
        /// </summary>
        private bool Save()
        {
            if (NotesBox.Text == oriNotes) return true;
            if (!File.Exists(filePath))
            {
                MsgLab.Text = "Please save the job file first!";
                return false;
            }
            StringBuilder body = new StringBuilder();
            foreach (string line in myFunctionModel.GetFileContent(filePath).Split('\n'))
            {
                if (!line.Trim().StartsWith(NotePrefix, StringComparison.OrdinalIgnoreCase))
                    body.Append(line).Append('\n');
            }
            string content = body.ToString(0, body.Length - 1);
            StringBuilder notes = new StringBuilder();
            foreach (string line in NotesBox.Text.Split('\n'))
            {
                // Brackets would end the comment early, so they become square ones.
                string str = line.Trim().Replace('(', '[').Replace(')', ']');
                if (str != "") notes.Append(NotePrefix).Append(" ").Append(str).Append(")\r\n");
            }
            int idx = content.IndexOf(StartOfTlChange);
            if (idx < 0)
            {
                string prog = progName.Contains("-") ? progName.Substring(0, progName.LastIndexOf("-")) : progName;
                content = "\r\nO" + prog + "<!-TIMESTAMP:[" + DateTime.Now.ToString() + "]. WARNING: DO NOT CHANGE!-->\r\n\r\n"
                    + StartOfTlChange + "\r\n" + content;
                idx = content.IndexOf(StartOfTlChange);
            }
            myFunctionModel.SaveFiles(filePath, content.Insert(idx, notes.ToString()));
            myFunctionModel.SaveEventLog("Edit notes of job file [" + filePath + "]", "");
            oriNotes = NotesBox.Text;
            return true;
        }

        private void JbNotesFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[0].IsInside(x, y))
                {
                    if (Save()) ReturnFn();
                }
                else if (RectArray[1].IsInside(x, y)) myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y)) ExitFn();
                else if (RectArray[3].IsInside(x, y)) ReturnFn();
                else KeyBdEditBaseClick(x, y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void JbNotesFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) || RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                    myFunctionModel.SetHandCursor(this);
                else KeyBdMouseMove(e.X, e.Y);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void NotesBox_Click(object sender, EventArgs e)
        {
            GetPosInLine(NotesBox);
        }

        private void InitializeComponent()
        {
            this.ProgLab = new Label();
            this.NotesBox = new RichTextBoxEx();
            this.SuspendLayout();
            this.ProgLab.BackColor = Color.White;
            this.ProgLab.Font = new Font("Microsoft Sans Serif", 15.75F);
            this.ProgLab.Location = new Point(40, 30);
            this.ProgLab.Size = new Size(400, 36);
            this.ProgLab.TextAlign = ContentAlignment.MiddleCenter;
            this.NotesBox.Font = new Font("Microsoft Sans Serif", 12F);
            this.NotesBox.Location = new Point(40, 80);
            this.NotesBox.Size = new Size(740, 370);
            this.NotesBox.Click += new EventHandler(this.NotesBox_Click);
            this.Controls.Add(this.ProgLab);
            this.Controls.Add(this.NotesBox);
            this.Name = "JbNotesFrm";
            this.Text = "JbNotesFrm";
            this.Load += new EventHandler(this.JbNotesFrm_Load);
            this.Click += new EventHandler(this.JbNotesFrm_Click);
            this.MouseMove += new MouseEventHandler(this.JbNotesFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
