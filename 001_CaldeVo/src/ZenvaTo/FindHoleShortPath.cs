/*
 * Shows a window that finds and draws a drilling order for the given holes, then returns that
 * order as a list of rows. On load it builds holeList with an origin entry at 0,0 first and sizes
 * the picture box to the part's proportions. It then starts a background worker that computes hole
 * distances and a best path through HolePathListClass, and draws that path. Clicking label1 asks
 * the worker to cancel. When the worker ends, the best path is walked from the origin into
 * ShortPathWkDatatList and the form closes, so callers read that property after the form is gone.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public partial class FindHoleShortPath : Form
    {
        /// <summary>
        /// Pixel length of the picture box's longer side; it matches the 388 size set in the
        /// designer.
        /// </summary>
        private const int ConstantSize = 388;
        HolesListClass holeList = new HolesListClass();
        /// <summary>
        /// Diameter in pixels of each drawn hole circle.
        /// </summary>
        private int holeDia = 14;
        /// <summary>
        /// Pixels per part unit. It stays 1 when either part length is zero.
        /// </summary>
        private decimal ScaleXY = 1;

        private decimal XLenPart;
        private decimal YLenPart;

        List<SmtRowData> activeItemsList = new List<SmtRowData>();
        private List<SmtRowData> shortPathItemList = new List<SmtRowData>();
        /// <summary>
        /// Item id of the origin entry placed at index 0. It is used to leave the origin out of the
        /// result list.
        /// </summary>
        string OpointId = "-1";
        HolePathListClass pathlist;

        delegate void MsgDelegate(string text);

        public FindHoleShortPath(decimal XLenPart, decimal YLenPart, List<SmtRowData> activeItemsList)
        {
            InitializeComponent();
            this.XLenPart = XLenPart;
            this.YLenPart = YLenPart;
            this.activeItemsList = activeItemsList;
        }

        /// <summary>
        /// Empty until the worker ends with a path; it is filled in RunWorkerCompleted just before
        /// the form closes.
        /// </summary>
        public List<SmtRowData> ShortPathWkDatatList
        {
            get { return this.shortPathItemList; }
        }

        private void IniHoleList()
        {
            // The origin must sit at index 0, because DrawingPath and GetShortPathItemList both
            // start their walk from index 0.
            holeList.Clear();
            holeList.Add(new Hole(OpointId, 0, 0, 0, ""));
            for (int i = 0; i < activeItemsList.Count; i++)
            {
                // Row x, y and z are text converted through myConvertor; z_uw is passed through
                // unchanged.
                holeList.Add(new Hole(activeItemsList[i].Item,
                    myConvertor.ToDecimal(activeItemsList[i].x),
                    myConvertor.ToDecimal(activeItemsList[i].y),
                    myConvertor.ToDecimal(activeItemsList[i].z),
                    activeItemsList[i].z_uw));
            }
        }

        private void CalScaleXY()
        {
            // A zero length would divide by zero. In that case ScaleXY stays 1 and the box keeps
            // its designer size.
            if (XLenPart == 0 || YLenPart == 0) { return; }

            // For example, X 200 and Y 100 give ScaleXY 1.94 and a 388 × 194 box.
            if (XLenPart > YLenPart)
            {
                ScaleXY = ConstantSize/XLenPart;
                pictureBox1.Width = ConstantSize;
                pictureBox1.Height = (int)(ScaleXY * YLenPart);
            }
            else
            {
                ScaleXY = ConstantSize/YLenPart;
                pictureBox1.Height = ConstantSize;
                pictureBox1.Width = (int)(ScaleXY * XLenPart);
            }

            pictureBox1.Refresh();
        }

        private void FindHoleShortPath_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                // Puts the form's bottom-right corner on the owner's bottom-right corner. With no
                // Owner, the exception is caught and its message is shown in MsgLab.
                this.Location = new Point(Owner.Location.X + Owner.Width - this.Width,
                    Owner.Location.Y + Owner.Height - this.Height);
                IniHoleList();
                CalScaleXY();
                // The worker starts only after holeList and ScaleXY are set, because the search
                // and the drawing both read them.
                backgroundWorker1.RunWorkerAsync();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            finally { SetBkgImage(); }
        }

        private void SetBkgImage()
        {
            try
            {
                // The path is relative to the working directory; a failure only sets the message
                // text.
                this.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SPass.jpg");
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void FindHoleShortPath_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = "";
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void SearchPath(System.ComponentModel.BackgroundWorker worker,
                        System.ComponentModel.DoWorkEventArgs e)
        {
            // The value passed to CalculateHoleDis grows with the hole count, and that count
            // includes the origin. For example, 25 holes plus the origin make 26, which selects 8;
            // 5 holes or fewer keep 3.
            int nearHoles = 3;
            int numOfHoles = holeList.Count;
            if (numOfHoles > 5 && numOfHoles < 20) { nearHoles = 5; }
            else if (numOfHoles >= 20 && numOfHoles < 30) { nearHoles = 8; }
            else if (numOfHoles >= 30 && numOfHoles < 50) { nearHoles = 10; }
            else if (numOfHoles >= 50 && numOfHoles < 80) { nearHoles = 20; }
            else if (numOfHoles >= 80) { nearHoles = 25; }

            holeList.CalculateHoleDis(nearHoles);

            DoIt(this.holeList, worker, e);
        }

        private void DoIt(HolesListClass holeList, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            // A fresh path list is created on each run; DrawingPath and GetShortPathItemList read
            // its BestPath afterwards.
            this.pathlist = new HolePathListClass();
            
            this.pathlist.CreateRandomPath(holeList, worker, e, this);

            // e is null when SearchPath is called off the worker; the drawing then runs here.
            if (e == null || !e.Cancel)
            {
                // DoWork runs on the worker thread, so the drawing is marshalled to the UI thread
                // with Invoke.
                if (this.pictureBox1.InvokeRequired) { this.Invoke(new MethodInvoker(DrawingPath)); }
                else { DrawingPath(); }
            }
        }

        public void DrawingPath()
        {
            Image img = new Bitmap(this.pictureBox1.Width, this.pictureBox1.Height);//background
            Graphics graph = Graphics.FromImage(img);
            Font font = this.Font;
            List<string> pathInItem = new List<string>();

            // Each BestPath entry holds two neighbour indexes, AheadHole and AfterHole. The walk
            // starts at the origin and heads to its AheadHole.
            int StartHole = 0, NextHole = this.pathlist.BestPath[0].AheadHole;
            graph.FillRectangle(Brushes.White, 0, 0, img.Width, img.Height);
            // The loop runs once per hole to count the steps of the walk; holeA is only used to
            // draw its circle.
            foreach (Hole holeA in this.holeList)
            {
                Point firstHole = new Point((int)(this.holeList[StartHole].X * this.ScaleXY), (int)(this.holeList[StartHole].Y * this.ScaleXY));
                Point secondHole = new Point((int)(this.holeList[NextHole].X * this.ScaleXY),
                        (int)(this.holeList[NextHole].Y * this.ScaleXY));

                //draw Hole
                graph.DrawEllipse(Pens.Black, (int)(holeA.X  * this.ScaleXY - this.holeDia / 2),
                    (int)(holeA.Y  * this.ScaleXY - this.holeDia / 2), this.holeDia, this.holeDia);
                //draw line

                graph.DrawLine(Pens.Black, firstHole, secondHole);
                // The next hole is whichever neighbour of NextHole is not the one just left. For
                // example, after moving from 0 to 5, if BestPath[5].AheadHole is 0, the walk
                // continues to BestPath[5].AfterHole.
                if (StartHole != this.pathlist.BestPath[NextHole].AheadHole)
                {
                    StartHole = NextHole;
                    NextHole = this.pathlist.BestPath[NextHole].AheadHole;
                }
                else
                {
                    StartHole = NextHole;
                    NextHole = this.pathlist.BestPath[NextHole].AfterHole;
                }

                // The label is drawn at the hole just moved to, left of its circle.
                string letter = this.holeList[StartHole].Item;
                int x = (int)(this.holeList[StartHole].X * this.ScaleXY - this.holeDia - 2);
                int y = (int)(this.holeList[StartHole].Y * this.ScaleXY - this.holeDia / 2);
                PointF location = new PointF(x, y);

                SolidBrush myBrush = new SolidBrush(Color.Purple);
                graph.DrawString(letter, font, myBrush, location);

                if (letter != OpointId) { pathInItem.Insert(0,letter); }
            }

            // Replaces the picture box image with the finished drawing.
            this.pictureBox1.Image = img;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // Forces en-US culture on the worker thread, so any number formatting or parsing
                // during the search follows en-US rules whatever the system culture is.
                if (System.Threading.Thread.CurrentThread.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = 
                        new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = 
                        new System.Globalization.CultureInfo("en-US", false);
                }
                System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
                // An exception is shown through ShowMsg, and RunWorkerCompleted then still runs
                // and closes the form.
                SearchPath(worker, e);
            }
            catch (Exception ex) { ShowMsg(ex.Message); }
        }

        private void SetMsgText(string text)
        {
            MsgLab.Text = text;
        }
        private void SetTotalDisText(string text)
        {
            DistanceLab.Text = text;
        }
        /// <summary>
        /// Can be called from any thread; it marshals the update to the UI thread when needed.
        /// </summary>
        public void ShowTotalDis(string text)
        {
            if (this.DistanceLab.InvokeRequired == true)
            {
                MsgDelegate del = new MsgDelegate(this.SetTotalDisText);
                this.Invoke(del, new object[] { text });
            }
            else { this.SetTotalDisText(text); }
        }
        /// <summary>
        /// Same marshalling as ShowTotalDis, but for MsgLab.
        /// </summary>
        private void ShowMsg(string text)
        {
            if (this.MsgLab.InvokeRequired == true)
            {
                MsgDelegate del = new MsgDelegate(this.SetMsgText);
                this.Invoke(del, new object[] { text });
            }
            else { this.SetMsgText(text); }
        }

        private void label1_Click(object sender, EventArgs e)
        {
            // This only requests cancellation; the form closes later, in RunWorkerCompleted.
            this.backgroundWorker1.CancelAsync();
        }

        private void GetShortPathItemList()
        {
            // Uses the same walk as DrawingPath, so the rows follow the drawn path.
            int StartHole = 0, NextHole = this.pathlist.BestPath[0].AheadHole;
            foreach (Hole holeA in this.holeList)
            {
                if (StartHole != this.pathlist.BestPath[NextHole].AheadHole)
                {
                    StartHole = NextHole;
                    NextHole = this.pathlist.BestPath[NextHole].AheadHole;
                }
                else
                {
                    StartHole = NextHole;
                    NextHole = this.pathlist.BestPath[NextHole].AfterHole;
                }

                // These ToString calls run on the UI thread, which keeps its own culture rather
                // than the en-US culture set on the worker.
                SmtRowData item = new SmtRowData();

                // Each row is inserted at the front, so the result runs in the reverse of the walk
                // order.
                item.Item = this.holeList[StartHole].Item;
                decimal temp1 = this.holeList[StartHole].X;
                item.x = temp1.ToString();
                decimal temp2 = this.holeList[StartHole].Y;
                item.y = temp2.ToString();
                item.z = this.holeList[StartHole].Z.ToString();
                item.z_uw = this.holeList[StartHole].Z_UM;
                item.Activated = true;
                // Skips the origin by its item id, so a real hole at 0,0 is kept.
                if (this.holeList[StartHole].Item != OpointId)
                { this.shortPathItemList.Insert(0, item); }
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Runs after the search, even on error or cancel. The list is only built when a
            // path exists; a cancel after a finished try still keeps that best path.
            if (this.pathlist != null && this.pathlist.BestPath.Length > 0) { GetShortPathItemList(); }
            // The form closes right after the list is built, whether the run finished, failed or
            // was cancelled.
            this.Close();
        }

    }
}
