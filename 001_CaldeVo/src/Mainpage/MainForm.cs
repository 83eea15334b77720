/*
 * Routes the main page's clicks to the modules. The click handler checks the lock flag, then which
 * area was hit, then the licence and setting flags and the user's rights through NoRight; for an
 * allowed module it sets TWformObject.Run to the target form's type name and closes the page.
 * TlStatusFn picks the tool wall form from the chosen machine type's taper and wall type, and is
 * public so another form can reuse it. Load reads the consumables and lock flags into myStaticVar,
 * which the click handler then tests.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Consumables;
using CaldeVo.JobControl;
using CaldeVo.MachineStatus;
using CaldeVo.Settings;
using CaldeVo.ToolStatus;
using CaldeVo.ToolTransfer;

namespace CaldeVo.Mainpage
{
    /// <summary>
    /// Main page. Buttons 1-10 (RectArray[4]-[13]) open the modules: tool wall, common tools, bin
    /// tools, tool transfer, job control, machine status, consumables, settings, not returned tools
    /// and market. RectArray[1] help, [2] exits the program.
    /// </summary>
    public class MainForm : my16BttnForm
    {
        private Label UserLab;

        public MainForm()
        {
            // The label is built in code rather than in a designer method; Load fills it with the
            // user's name.
            UserLab = new Label();
            UserLab.BackColor = Color.Transparent;
            UserLab.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            UserLab.Location = new Point(28, 440);
            UserLab.Size = new Size(500, 30);
            Controls.Add(UserLab);
            ClientSize = new Size(1024, 768);
            Name = "MainForm";
            Text = "MainForm";
            Load += new EventHandler(MainForm_Load);
            Click += new EventHandler(MainForm_Click);
            MouseMove += new MouseEventHandler(MainForm_MouseMove);
        }

        #region Rights
        /// <summary>
        /// True (with the reason in MsgLab) when a "User" lacks the "A" machine right (for the
        /// machine-type modules) or the module right. Master is not limited.
        /// </summary>
        private static bool NoRight(bool maType, bool right, string module, Label MsgLab)
        {
            // The "A" machine check comes first, so a user lacking both rights sees only the "A"
            // machine message.
            if (maType && myFunctionModel.UserNoAccMApermission())
                MsgLab.Text = "You have no permission to access \"A\" machines!";
            else if (TWformObject.Instance.user.UserType == "User" && !right)
                MsgLab.Text = "You have no permission to access \"" + module + "\" module!";
            else
                return false;
            // Reached only after one of the messages was set; callers then stop without opening
            // anything.
            return true;
        }

        /// <summary>
        /// Tool status: hands over through Run to the tool wall in the default view, chosen as
        /// GoToToolWallViewOrListView/GoTW4050 choose it (list view, else by the taper: TW40 or the
        /// Kern panel, TW50), and closes form. Also used by TlPlacement, which leaves through its
        /// ExitReturn (the tools in its tray go back to the wall first).
        /// </summary>
        public static void TlStatusFn(Form form, Label MsgLab)
        {
            // Rights are checked before any database read, so a refused user causes no taper
            // lookup.
            if (NoRight(true, TWformObject.Instance.user.ToolManagement, "Tool Management", MsgLab)) return;
            // List view is the default and is kept when myStaticVar.TWView is "TWListView".
            string run = typeof(TWListViewFrm).Name;
            if (myStaticVar.TWView != "TWListView")
            {
                string taper = myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB));
                // Tapers 50, HSK63 and HSK100 go to TW50; 40 and 30 go on to the wall type check;
                // any other value, an empty one included, stops here with the message and nothing
                // runs.
                if (taper == "50" || taper == "HSK63" || taper == "HSK100")
                    run = typeof(TW50).Name;
                else if (taper != "40" && taper != "30")
                {
                    MsgLab.Text = "Please create tool wall module first!";
                    return;
                }
                else if (myConvertor.ToString(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "TWType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB)) == "Kern")
                    run = typeof(KernPanelFrm).Name;
                else
                    run = typeof(TW40).Name;
            }
            if (form is TlPlacement)
                ((TlPlacement)form).ExitReturn(run);
            else
            {
                // Run is set before Close, the same pair of steps RunFn uses for the other
                // modules.
                TWformObject.Run = run;
                form.Close();
            }
        }
        #endregion

        #region Event
        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\MAINPAGE.jpg");
                UserLab.Text = TWformObject.Instance.user.Name;
                // Both flags are read again each time the page loads, so a change to MiscBool is
                // picked up when the page is shown again.
                myStaticVar.ConsumEnabled = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "ConsumEnabled"), myStaticVar.ConnStrTWMDB));
                myStaticVar.SystemLocked = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "SystemLocked"), myStaticVar.ConnStrTWMDB));
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Common exit for the module buttons: names the next form and closes the main page.
        /// </summary>
        private void RunFn(string run)
        {
            TWformObject.Run = run;
            Close();
        }

        private void MainForm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                CleanUpMsg();
                User user = TWformObject.Instance.user;
                // A locked system (SetMainFrm m4) opens only Settings, where it is unlocked.
                if (myStaticVar.SystemLocked && !RectArray[11].IsInside(x, y))
                    MsgLab.Text = "The system is locked by " + user.Name + "!";
                else if (RectArray[1].IsInside(x, y))
                    myFunctionModel.Help(GetType().Name, this);
                else if (RectArray[2].IsInside(x, y))
                    ExitProg();
                else if (RectArray[4].IsInside(x, y))
                    TlStatusFn(this, MsgLab);
                else if (RectArray[5].IsInside(x, y))
                {
                    // Common tools check only the module right, not the "A" machine right, and
                    // also need a CMTlmaxPanel above 0.
                    if (NoRight(false, user.ToolManagement, "Tool Management", MsgLab)) return;
                    if (myStaticVar.CMTlmaxPanel <= 0)
                        MsgLab.Text = "Common tools are not available!";
                    else if (myStaticVar.CMTlStyle.Equals("CMListView"))
                    {
                        // Stores this page's type name in the target form's static CallClassType
                        // before running it.
                        CMTlListViewFrm.CallClassType = GetType().Name;
                        RunFn(typeof(CMTlListViewFrm).Name);
                    }
                    else
                    {
                        CMTl40Frm.CallClassType = GetType().Name;
                        RunFn(typeof(CMTl40Frm).Name);
                    }
                }
                else if (RectArray[6].IsInside(x, y))
                {
                    // Bin tools need both the "A" machine right and the Tool Management right.
                    if (NoRight(true, user.ToolManagement, "Tool Management", MsgLab)) return;
                    BinTlListViewFrm.CallClassType = GetType().Name;
                    RunFn(typeof(BinTlListViewFrm).Name);
                }
                else if (RectArray[7].IsInside(x, y))
                {
                    // Without the ToolTransfer right TlTranMainFrm only shows the tools in the machine.
                    if (!NoRight(true, true, "", MsgLab)) RunFn(typeof(TlTranMainFrm).Name);
                }
                else if (RectArray[8].IsInside(x, y))
                {
                    // The activation flag is tested first, so while Job Control is not activated
                    // no permission message is shown.
                    if (!myStaticVar.SAMActivated)
                        MsgLab.Text = "\"Job Control\" is not activated!";
                    else if (!NoRight(true, user.JobControl, "Job Control", MsgLab))
                        RunFn(typeof(SAM8).Name);
                }
                else if (RectArray[9].IsInside(x, y))
                {
                    // Passing true as the right skips the module check, leaving only the "A"
                    // machine check.
                    if (!NoRight(true, true, "", MsgLab)) RunFn(typeof(MachStatusFrm).Name);
                }
                else if (RectArray[10].IsInside(x, y))
                {
                    // Consumables check no user rights: the advanced version and the ConsumEnabled
                    // flag are all it needs.
                    if (!myStaticVar.AdvancedVer)
                        ManagementVerRequiredMsg();
                    else if (!myStaticVar.ConsumEnabled)
                        MsgLab.Text = "\"Consumables\" module is disabled!";
                    else
                        RunFn(typeof(ConsumFrm).Name);
                }
                else if (RectArray[11].IsInside(x, y))
                    RunFn(typeof(SetMainFrm).Name);
                else if (RectArray[12].IsInside(x, y))
                {
                    // Not returned tools need the RptNotRtnTl setting and the "A" machine right.
                    if (!myStaticVar.RptNotRtnTl)
                        MsgLab.Text = "\"Report not returned tools\" is turned off!";
                    else if (!NoRight(true, true, "", MsgLab))
                        RunFn(typeof(NotRtndTlFrm).Name);
                }
                else if (RectArray[13].IsInside(x, y))
                {
                    // Market opens with no rights or flag check.
                    MarketFrm.CallClassType = GetType().Name;
                    RunFn(typeof(MarketFrm).Name);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                bool hand = false;
                // Hit test over RectArray[1] to [13]; the |= keeps a hit once found while the loop
                // checks the remaining areas.
                for (int i = 1; i <= 13; i++)
                    hand |= RectArray[i].IsInside(e.X, e.Y);
                if (hand) myFunctionModel.SetHandCursor(this);
                else myFunctionModel.SetArrowCursor(this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        #endregion
    }
}
