/*
 * Tool installation step of a smart job. The constructor only stores the job's tool lists and
 * dictionaries. Load builds the removal and install summary with Gen007File and adds one line for
 * each master-alias pair. The Next area generates the program from content and fills the static
 * Send007Frm fields. It then hides this page and shows Smt007Frm modally, and afterwards exits,
 * comes back or closes according to that page's Exit and Return flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.JobControl;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Tool installation page of a smart job: lists the tools to take out of and put into the
    /// magazine. Next generates the program and the 007 transfer data and opens Smt007Frm; Return
    /// goes back to the placement page with Return set.
    /// </summary>
    public class SmartTIFrm : my16BttnForm
    {
        #region Fields
        private readonly Machine machine;
        private readonly string content;
        private readonly List<PocketToolJobTool> MachPktTlJbtlList;
        private readonly List<PocketToolPair> RptAddPcktTlPairList;
        private readonly List<PocketToolPair> RptRmvdPcktTlPairList;
        private readonly Dictionary<string, int> HdTnCMTlDic;
        private readonly Dictionary<int, int> JbMstrSlvDic;
        private readonly List<NonSysTool> NSTList;
        private readonly List<string> SmtJbTlListStr;
        private readonly List<PocketToolPair> PnTnList;
        private readonly decimal partHeight;
        private readonly string smtJbName;
        /// <summary>
        /// Filled by NextFn and handed to Smt007Frm; it stays empty until a generation succeeds.
        /// </summary>
        private string SendGCode = "";

        private System.ComponentModel.IContainer components;
        private Label JobNameLab;
        private RichTextBoxEx TlInfoBox;
        #endregion

        public SmartTIFrm(Machine machine, string content, List<PocketToolJobTool> MachPktTlJbtlList,
            List<PocketToolPair> RptAddPcktTlPairList, List<PocketToolPair> RptRmvdPcktTlPairList,
            Dictionary<string, int> HdTnCMTlDic, Dictionary<int, int> JbMstrSlvDic, List<NonSysTool> NSTList,
            List<string> SmtJbTlListStr, List<PocketToolPair> PnTnList, decimal partHeight, string smtJbName)
        {
            InitializeComponent();
            this.machine = machine;
            this.content = content;
            this.MachPktTlJbtlList = MachPktTlJbtlList;
            this.RptAddPcktTlPairList = RptAddPcktTlPairList;
            this.RptRmvdPcktTlPairList = RptRmvdPcktTlPairList;
            this.HdTnCMTlDic = HdTnCMTlDic;
            this.JbMstrSlvDic = JbMstrSlvDic;
            this.NSTList = NSTList;
            this.SmtJbTlListStr = SmtJbTlListStr;
            this.PnTnList = PnTnList;
            this.partHeight = partHeight;
            this.smtJbName = smtJbName;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited drawing paints the window and its children in one buffered pass,
                // which cuts flicker over the background picture.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #region Load
        private void SmartTIFrm_Load(object sender, EventArgs e)
        {
            try
            {
                JobNameLab.Text = smtJbName;
                // The same summary that goes with the 007 file: removals, then installs.
                StringBuilder sb = new StringBuilder(NewGen007File().TlTransInfoFn(true, smtJbName));
                // A master tool of the job that is cut by one of its aliases is named here, so the
                // operator knows which tool really goes into the pocket.
                foreach (KeyValuePair<int, int> pair in JbMstrSlvDic)
                {
                    // Example: an entry with key 5 and value 12 adds the line (T5 IS CUT BY ITS
                    // ALIAS T12). Lines follow the dictionary's enumeration order.
                    sb.Append("(T").Append(pair.Key).Append(" IS CUT BY ITS ALIAS T").Append(pair.Value).AppendLine(")");
                }
                TlInfoBox.Text = sb.ToString();
            }
            catch (Exception ex)
            {
                // On failure the text box keeps its earlier text and the error shows in MsgLab.
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // The picture loads in finally so the page gets its background even when the
                // summary fails. The picture's own try keeps an image error from escaping Load.
                try
                {
                    BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-TI.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// Each call builds a new Gen007File, so Load and GenFile007 work on separate objects made
        /// from the same lists. The fourth argument is always a new empty list.
        /// </summary>
        private Gen007File NewGen007File()
        {
            return new Gen007File(machine, RptAddPcktTlPairList, RptRmvdPcktTlPairList,
                new List<NonSysTool>(), NSTList);
        }
        #endregion

        #region Next
        /// <summary>
        /// Same steps as the "Skip" path of the placement pages, done on this thread: the program
        /// is generated from the job content, then the 007 data, then the 007 page opens.
        /// </summary>
        private void NextFn()
        {
            // Every job tool must have a pocket before anything is generated.
            if (SmtJbTlListStr.Count > 0)
            {
                MsgLab.Text = "All tools must be installed first!";
                return;
            }
            string msgGCode;
            // The job text is timestamped for this controller before generation; because strings
            // are immutable, content itself keeps its text.
            string smtContent = myFunctionModel.AddTimestamp(content, machine.Controller);
            IGcodeGenerator genGcode;
            // Exact, case-sensitive match: any controller name other than Fadal 88 gets the
            // Haas/Fanuc generator.
            if (machine.Controller.Equals("Fadal 88"))
                genGcode = new GenFadal88Gcode(machine.Pocket, smtContent, HdTnCMTlDic, MachPktTlJbtlList);
            else
                genGcode = new GenHaasFanucGCode(machine.Pocket, smtContent, HdTnCMTlDic, MachPktTlJbtlList);
            SendGCode = genGcode.GenerateG_CODE(out msgGCode, "008");
            // Any generator message stops here, before 007 data is made or the page is hidden, so
            // the user stays on this page.
            if (!string.IsNullOrEmpty(msgGCode))
            {
                MsgLab.Text = msgGCode;
                return;
            }

            // Sets the static Send007Frm fields before Smt007Frm opens.
            GenFile007();
            this.Hide();
            Smt007Frm sdFrm = new Smt007Frm(machine, SendGCode, MachPktTlJbtlList,
                RptAddPcktTlPairList, RptRmvdPcktTlPairList, PnTnList, partHeight, smtJbName);
            // Modal, with this hidden form as owner. Its flags are read after it closes, and each
            // branch disposes it.
            sdFrm.ShowDialog(this);
            if (sdFrm.Exit)
            {
                sdFrm.Dispose();
                // An Exit on the next page exits this one too, so the chain of pages unwinds.
                ExitFn();
            }
            else if (sdFrm.Return)
            {
                sdFrm.Dispose();
                this.Show();
            }
            else
            {
                sdFrm.Dispose();
                // With neither flag set, this page closes as well.
                CloseFn();
            }
        }

        private void GenFile007()
        {
            Gen007File genFile = NewGen007File();
            // The summary text is taken before Gen007FileText runs. F007Content and
            // F007LenDROffset are read from the same object after Gen007FileText has run.
            Send007Frm.InstlRmvTlInfo = genFile.TlTransInfoFn(true, smtJbName);
            genFile.Gen007FileText(machine, machine.SpindleTrans);
            Send007Frm.F007Content = genFile.F007Content;
            Send007Frm.F007LenDROffset = genFile.F007LenDROffset;

            int radOffsetSel, userOption, diaRadUploading;
            // Only userOption is used here; the other two outputs are ignored.
            SQLFunctions.GetOffsetType(out radOffsetSel, out userOption, out diaRadUploading);
            // Because of the &&, ChkDiaLenDefault runs only when userOption is 1.
            Send007Frm.DiaLenDefault = userOption == 1 && ChkDiaLenDefault();
        }

        /// <summary>
        /// True when an added tool, other than a non-system tool, has a non-zero wear diameter for
        /// the transfer file.
        /// </summary>
        private bool ChkDiaLenDefault()
        {
            foreach (PocketToolPair pair in RptAddPcktTlPairList)
            {
                // Tool numbers start at 1, so tn 5 reads tool[4]. A tn of 30000 is skipped before
                // indexing. The loop returns at the first match, and an empty list gives false.
                if (pair.tn != 30000 && TWformObject.Instance.tool[pair.tn - 1].WearOS007Dia != 0.0m)
                    return true;
            }
            return false;
        }
        #endregion

        #region Events
        private void SmartTIFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Click areas of the base form: 0 Next, 1 Help, 2 Exit, 3 Return. Any exception,
                // including one from NextFn, ends up in MsgLab.
                if (RectArray[0].IsInside(x, y))
                    NextFn();
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(this.GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitFn();
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void SmartTIFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // Hand cursor over the same four areas the click handler checks.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[1].IsInside(e.X, e.Y) ||
                RectArray[2].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TlInfoBox is read-only and uses a fixed-width font, so the summary's columns line up.
        /// MsgLab is moved to the front of the child order so the added controls do not cover it.
        /// </summary>
        private void InitializeComponent()
        {
            this.JobNameLab = new Label();
            this.TlInfoBox = new RichTextBoxEx();
            this.SuspendLayout();
            // 
            // JobNameLab
            // 
            this.JobNameLab.BackColor = Color.Transparent;
            this.JobNameLab.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.JobNameLab.Location = new Point(200, 30);
            this.JobNameLab.Name = "JobNameLab";
            this.JobNameLab.Size = new Size(560, 40);
            this.JobNameLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TlInfoBox
            // 
            this.TlInfoBox.BackColor = Color.White;
            this.TlInfoBox.BorderStyle = BorderStyle.None;
            this.TlInfoBox.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TlInfoBox.Location = new Point(28, 85);
            this.TlInfoBox.Name = "TlInfoBox";
            this.TlInfoBox.ReadOnly = true;
            this.TlInfoBox.Size = new Size(760, 395);
            this.TlInfoBox.Text = "";
            // 
            // SmartTIFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.TlInfoBox);
            this.Controls.Add(this.JobNameLab);
            this.Name = "SmartTIFrm";
            this.Text = "SmartTIFrm";
            this.Load += new EventHandler(this.SmartTIFrm_Load);
            this.Click += new EventHandler(this.SmartTIFrm_Click);
            this.MouseMove += new MouseEventHandler(this.SmartTIFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
        }
    }
}
