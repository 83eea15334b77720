/*
 * Runs a settings screen with several pages that are drawn as background pictures, with no
 * buttons, and uses hit-test rectangles from RectArray in place of controls. EditPage holds the
 * page now shown: Load picks the first page from the static CallClassType, click handlers change
 * it, and SetBkgImage swaps the picture to match. Click, double-click and mouse-move events each
 * go through a switch on EditPage to per-page handlers, so pages with the same layout share one
 * handler set. A click either changes EditPage and redraws, calls ExitFn, passes a form's type
 * name to ReturnFn, or calls myFunctionModel.myTableFrm. Any exception in an event handler is
 * caught and its message is put in MsgLab.
 */
using System;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;
using CaldeVo.ToolTransfer;

namespace CaldeVo.Settings
{
    public partial class MarketFrm : my16BttnForm
    {
        /// <summary>
        /// Page codes kept in EditPage. Each one picks a picture in SetBkgImage and a handler set
        /// in the three event switches. HomePage, and any value not listed, fall to the default
        /// branches.
        /// </summary>
        private const int HomePage = 0;
        private const int LBLSHP = 1;
        private const int TWSHP = 2;
        private const int TRAYSHP = 3;
        private const int Eletronic = 4;
        private const int TWSupport = 5;
        private const int WkHolding = 6;
        private const int Language = 7;
        /// <summary>
        /// Starts at HomePage in Load and changes only through the click handlers, each of which
        /// calls SetBkgImage right after, so the picture and the page stay in step.
        /// </summary>
        private int EditPage;




        /// <summary>
        /// Static, so a caller can set it before the form is created, and it keeps its value for
        /// later instances until it is reassigned. Load and LBLSHPClick compare it with the type
        /// names of FixPktFrm and ViewTlInMach; an empty string matches neither, which leaves the
        /// form on the home page.
        /// </summary>
        public static string CallClassType = string.Empty;        

        public MarketFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chooses the starting page: a caller named FixPktFrm opens LBLSHP, one named ViewTlInMach
        /// opens TRAYSHP, and anything else opens HomePage.
        /// </summary>
        private void MarketFrm_Load(object sender, EventArgs e)
        {
            try
            {
                EditPage = HomePage;

                if (CallClassType == typeof(FixPktFrm).Name)
                {
                    EditPage = LBLSHP;
                }

                if (CallClassType == typeof(ViewTlInMach).Name)
                {
                    EditPage = TRAYSHP;
                }

                // Needs to run after EditPage is chosen, otherwise the picture would not match the
                // page the handlers act on.
                SetBkgImage();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Checks rectangles 2 to 19 in order and acts on the first hit, so if two rectangles
        /// overlap the lower index wins; 0 and 1 are never tested here. For example, a click inside
        /// RectArray[4] sets EditPage to TWSHP and redraws with TW-SHP.jpg, and from then on clicks
        /// go to LBLSHPClick.
        /// </summary>
        private void HomeClick(int cursorX, int cursorY)
        {
            if(RectArray[2].IsInside(cursorX, cursorY)) 
            {
                ExitFn();
            }
            else if(RectArray[3].IsInside(cursorX, cursorY))
            {
                // Passes the type name of the form to go to, here SetMainFrm.
                ReturnFn(typeof(SetMainFrm).Name);
            }
            else if(RectArray[4].IsInside(cursorX, cursorY))
            {
                EditPage = TWSHP;
                SetBkgImage();
            }
            else if(RectArray[5].IsInside(cursorX, cursorY))
            {
                EditPage = Eletronic;
                SetBkgImage();
            }
            else if(RectArray[6].IsInside(cursorX, cursorY))
            {
                ReturnFn(typeof(TlStoreFrm).Name);
            }
            else if(RectArray[7].IsInside(cursorX, cursorY))
            {
                // Rectangles 7, 8, 9, 14, 17, 18 and 19 all make this same call with the same
                // arguments.
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[8].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[9].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[10].IsInside(cursorX, cursorY))
            {
                EditPage = Language;
                SetBkgImage();
            }
            else if(RectArray[11].IsInside(cursorX, cursorY))
            {
                EditPage = TWSupport;
                SetBkgImage();
            }
            else if(RectArray[12].IsInside(cursorX, cursorY))
            {
                EditPage = TRAYSHP;
                SetBkgImage();
            }
            else if(RectArray[13].IsInside(cursorX, cursorY))
            {
                EditPage = LBLSHP;
                SetBkgImage();
            }
            else if(RectArray[14].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[15].IsInside(cursorX, cursorY))
            {
                EditPage = WkHolding;
                SetBkgImage();
            }
            else if(RectArray[16].IsInside(cursorX, cursorY))
            {
                ReturnFn(typeof(MKTPresetterFrm).Name);
            }
            else if(RectArray[17].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[18].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[19].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
        }

        /// <summary>
        /// Needs to cover exactly the rectangles HomeClick reacts to (2 to 19), so the hand cursor
        /// and the double-click skip match the clickable areas. A branch added to HomeClick needs a
        /// matching entry here.
        /// </summary>
        private bool IsActiveRect(int cursorX, int cursorY)
        {
            if(RectArray[2].IsInside(cursorX, cursorY) ||
               RectArray[3].IsInside(cursorX, cursorY) ||
               RectArray[4].IsInside(cursorX, cursorY) ||
               RectArray[5].IsInside(cursorX, cursorY) ||
               RectArray[6].IsInside(cursorX, cursorY) ||
               RectArray[7].IsInside(cursorX, cursorY) ||
               RectArray[8].IsInside(cursorX, cursorY) ||
               RectArray[9].IsInside(cursorX, cursorY) ||
               RectArray[10].IsInside(cursorX, cursorY) ||
               RectArray[11].IsInside(cursorX, cursorY) ||
               RectArray[12].IsInside(cursorX, cursorY) ||
               RectArray[13].IsInside(cursorX, cursorY) ||
               RectArray[14].IsInside(cursorX, cursorY) ||
               RectArray[15].IsInside(cursorX, cursorY) ||
               RectArray[16].IsInside(cursorX, cursorY) ||
               RectArray[17].IsInside(cursorX, cursorY) ||
               RectArray[18].IsInside(cursorX, cursorY) ||
               RectArray[19].IsInside(cursorX, cursorY))
               {
                   return true;
               }

            return false;
        }

        /// <summary>
        /// In WinForms the first click of a double-click also raises Click, so a double-click on an
        /// active rectangle has already run its action and is ignored here. A double-click anywhere
        /// else minimizes the window.
        /// </summary>
        private void HomeDoubleClick(int cursorX, int cursorY)
        {
            if (IsActiveRect(cursorX, cursorY))
            {
                return;
            }

            this.WindowState = FormWindowState.Minimized;
        }

        private void HomeMouseMove(int cursorX, int cursorY)
        {
            if(IsActiveRect(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Shared by the LBLSHP, TWSHP and TRAYSHP pages. Only rectangle 2 (ExitFn) and rectangle 3
        /// (back) react.
        /// </summary>
        private void LBLSHPClick(int cursorX, int cursorY)
        {
            if(RectArray[2].IsInside(cursorX, cursorY)) 
            {
                ExitFn();
            }
            else if(RectArray[3].IsInside(cursorX, cursorY))
            {
                // When the form was opened from FixPktFrm or ViewTlInMach, back closes the form
                // and does not return to the home page. The return stops SetBkgImage from running
                // on a form that is already closed.
                if (CallClassType == typeof(FixPktFrm).Name
                    || CallClassType == typeof(ViewTlInMach).Name)
                {
                    this.Close();
                    return;
                }

                EditPage = HomePage;
                SetBkgImage();
            }                                      
        }

        /// <summary>
        /// Skips the same two rectangles LBLSHPClick reacts to, so only a double-click on blank
        /// space minimizes.
        /// </summary>
        private void LBLSHPDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY))
            {
                return;
            }

            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Shared by the TWSupport, WkHolding and Language pages. Only rectangle 3 reacts, and it
        /// returns to the home page; these pages have no exit rectangle.
        /// </summary>
        private void TWSupportClick(int cursorX, int cursorY)
        {            
            if(RectArray[3].IsInside(cursorX, cursorY))
            {                
                EditPage = HomePage;
                SetBkgImage();                
            }            
        }

        private void TWSupportDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                return;
            }

            this.WindowState = FormWindowState.Minimized;            
        }

        /// <summary>
        /// Matches the rectangles of LBLSHPClick so the hand cursor shows only where a click does
        /// something.
        /// </summary>
        private void LBLSHPMouseMove(int cursorX, int cursorY)
        {
            if(RectArray[2].IsInside(cursorX, cursorY) ||
               RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Matches TWSupportClick, which reacts only to rectangle 3.
        /// </summary>
        private void TWSupportMouseMove(int cursorX, int cursorY)
        {            
            if(RectArray[3].IsInside(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }
    
        /// <summary>
        /// The Click handler gets a plain EventArgs, which carries no position, so the coordinates
        /// come from myFunctionModel.GetCursoXY, which is also given MsgLab.
        /// </summary>
        private void MarketFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

                // Groups pages by layout: LBLSHP, TWSHP and TRAYSHP share one handler; TWSupport,
                // WkHolding and Language share another; Eletronic has its own; HomePage and any
                // unlisted value go to the default.
                switch (EditPage)
                {
                    case LBLSHP:
                        LBLSHPClick(cursorX, cursorY);
                        break;
                    case TWSHP:
                        LBLSHPClick(cursorX, cursorY);
                        break;
                    case TRAYSHP:
                        LBLSHPClick(cursorX, cursorY);
                        break;
                    case Eletronic:
                        ElectronicPageClick(cursorX, cursorY);
                        break;
                    case TWSupport:
                        TWSupportClick(cursorX, cursorY);
                        break;
                    case WkHolding:
                        TWSupportClick(cursorX, cursorY);
                        break;
                    case Language:
                        TWSupportClick(cursorX, cursorY);
                        break;
                    default:
                        HomeClick(cursorX, cursorY);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// MouseEventArgs already has X and Y in client coordinates, so no lookup is needed. The
        /// grouping is the same as in the Click switch, so the cursor hint follows the same page
        /// layouts.
        /// </summary>
        private void MarketFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int cursorX = e.X;
                int cursorY = e.Y;

                switch (EditPage)
                {
                    case LBLSHP:
                        LBLSHPMouseMove(cursorX, cursorY);
                        break;
                    case TWSHP:
                        LBLSHPMouseMove(cursorX, cursorY);
                        break;
                    case TRAYSHP:
                        LBLSHPMouseMove(cursorX, cursorY);
                        break;
                    case Eletronic:
                        ElectronicPageMouseMove(cursorX, cursorY);
                        break;
                    case TWSupport:
                        TWSupportMouseMove(cursorX, cursorY);
                        break;
                    case WkHolding:
                        TWSupportMouseMove(cursorX, cursorY);
                        break;
                    case Language:
                        TWSupportMouseMove(cursorX, cursorY);
                        break;
                    default:
                        HomeMouseMove(cursorX, cursorY);
                        break;

                }

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Hides CamLabel first so that it shows only on the TWSupport page, however many times the
        /// page changes. Picture paths start with ".\", so they resolve against the process's
        /// working directory.
        /// </summary>
        private void SetBkgImage()
        {
            CamLabel.Visible = false;

            switch (EditPage)
            {
                case MarketFrm.LBLSHP:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\LBL-SHP.jpg");
                    break;
                case MarketFrm.TWSHP:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\TW-SHP.jpg");
                    break;
                case MarketFrm.TRAYSHP:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\TRAY-SHP.jpg");
                    break;
                case MarketFrm.Eletronic:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\MKT-El.jpg");
                    break;
                case MarketFrm.TWSupport:
                    // The only page on which CamLabel is visible and can be clicked.
                    CamLabel.Visible = true;
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\CAMS.jpg");
                    break;
                case MarketFrm.WkHolding:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\WORKH1.jpg");
                    break;
                case MarketFrm.Language:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\Apps1.jpg");
                    break;
                // Covers HomePage and any unlisted EditPage value.
                default:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\MKT1.jpg");
                    break;
            }
        }

        /// <summary>
        /// Rectangle 2 exits, rectangle 3 returns home, and rectangles 12 to 19 call myTableFrm.
        /// Rectangles 4 to 11 do nothing on this page, unlike on the home page.
        /// </summary>
        private void ElectronicPageClick(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else if (RectArray[3].IsInside(cursorX, cursorY))
            {
                EditPage = HomePage;
                SetBkgImage();
            }
            else if(RectArray[12].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[13].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[14].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[15].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[16].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[17].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this); 
            }
            else if(RectArray[18].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
            else if(RectArray[19].IsInside(cursorX, cursorY))
            {
                myFunctionModel.myTableFrm("SPOSR", this);
            }
        }

        /// <summary>
        /// Needs to list the same rectangles as ElectronicPageClick (2, 3 and 12 to 19) so the
        /// cursor and the double-click skip follow this page's layout.
        /// </summary>
        private bool ElectronicPageIsActiveRect(int cursorX, int cursorY)
        {
            if(RectArray[2].IsInside(cursorX, cursorY) ||
               RectArray[3].IsInside(cursorX, cursorY) ||
               RectArray[12].IsInside(cursorX, cursorY) ||
               RectArray[13].IsInside(cursorX, cursorY) ||
               RectArray[14].IsInside(cursorX, cursorY) ||
               RectArray[15].IsInside(cursorX, cursorY) || 
               RectArray[16].IsInside(cursorX, cursorY) ||
               RectArray[17].IsInside(cursorX, cursorY) ||
               RectArray[18].IsInside(cursorX, cursorY) ||
               RectArray[19].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rule as the home page: no minimize when the double-click lands on a rectangle that
        /// the first click already handled.
        /// </summary>
        private void ElectronicPageDoubleClick(int cursorX, int cursorY)
        {
            if (ElectronicPageIsActiveRect(cursorX, cursorY))
            {
                return;
            }

            this.WindowState = FormWindowState.Minimized;
        }

        private void ElectronicPageMouseMove(int cursorX, int cursorY)
        {
            if(ElectronicPageIsActiveRect(cursorX, cursorY))
            {
                myFunctionModel.SetHandCursor(this);
            }
            else
            {
                myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// Clears MsgLab first so an earlier error message is not left beside a successful launch.
        /// If the launch fails, its exception text replaces the cleared message.
        /// </summary>
        private void CamLabel_Click(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                myFunctionModel.LaunchBrowser("http://www.partner-site.example");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Gets the coordinates the same way as the Click handler and uses the same page grouping,
        /// so each page's double-click skip matches the rectangles its click handler reacts to.
        /// </summary>
        private void MarketFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int cursorX, cursorY;
                myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);


                switch (EditPage)
                {
                    case LBLSHP:
                        LBLSHPDoubleClick(cursorX, cursorY);
                        break;
                    case TWSHP:
                        LBLSHPDoubleClick(cursorX, cursorY);
                        break;
                    case TRAYSHP:
                        LBLSHPDoubleClick(cursorX, cursorY);
                        break;
                    case Eletronic:
                        ElectronicPageDoubleClick(cursorX, cursorY);
                        break;
                    case TWSupport:
                        TWSupportDoubleClick(cursorX, cursorY);
                        break;
                    case WkHolding:
                        TWSupportDoubleClick(cursorX, cursorY);
                        break;
                    case Language:
                        TWSupportDoubleClick(cursorX, cursorY);
                        break;
                    default:
                        HomeDoubleClick(cursorX, cursorY);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    }
}
