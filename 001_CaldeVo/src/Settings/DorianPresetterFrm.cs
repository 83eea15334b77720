/*
 * Shows a full-screen picture menu with three pages (home, P368 and price) and turns clicks,
 * double-clicks and mouse moves into page changes, exits or cursor changes by hit-testing fixed
 * RectArray entries. The form's Click, DoubleClick and MouseMove handlers read EditPage and pass
 * the cursor position to the matching per-page method. SetBkgImage swaps the background picture,
 * so it is called every time EditPage changes. Leaving from the home page closes the form, and
 * first sets TWformObject.Run to the MKTPresetterFrm type name unless CallClassType names TlData
 * or TlDataAlias. Each event handler catches any exception and shows its message in MsgLab.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CaldeVo.ToolStatus;

namespace CaldeVo.Settings
{
    public partial class DorianPresetterFrm : my16BttnForm
    {
        /// <summary>
        /// Current page, one of the constants below; it selects both the handlers for mouse events
        /// and the background picture. Any value other than P368 or PrePrice is handled as the home
        /// page.
        /// </summary>
        private int EditPage;
        /// <summary>
        /// Not assigned in this class and static, so a value persists across later instances until
        /// reassigned; the empty default sends the home page's RectArray[3] click down the
        /// MKTPresetterFrm path.
        /// </summary>
        public static string CallClassType = string.Empty;

        /// <summary>
        /// Page values stored in EditPage; a new page needs a case in all four switches (click,
        /// double-click, move and SetBkgImage).
        /// </summary>
        const int HomePage = 0;
        const int P368 = 1;
        const int PrePrice = 3;

        public DorianPresetterFrm()
        {
            InitializeComponent();
        }

        private void PresetterFrm_Load(object sender, EventArgs e)
        {
            try
            {
                EditPage = HomePage;
                SetBkgImage();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Home page click. The else-if chain means only the first matching region acts:
        /// RectArray[2] calls ExitFn, RectArray[3] leaves the form, RectArray[11] opens the P368
        /// page and RectArray[19] the price page; clicks elsewhere do nothing.
        /// </summary>
        private void HomeClick(int cursorX, int cursorY)
        {
           
            if (RectArray[2].IsInside(cursorX, cursorY))
            {
                ExitFn();
            }
            else
                if (RectArray[3].IsInside(cursorX, cursorY))
                {
                    if (CallClassType == typeof(TlData).Name ||
                        CallClassType == typeof(TlDataAlias).Name)
                    { //called from the tool data screen, so go back to the parent form to complete the loop
                        Close();
                    }
                    else
                    {
                        // Records the next form's type name before closing, so whatever reads
                        // TWformObject.Run after this form closes gets MKTPresetterFrm.
                        TWformObject.Run = typeof(MKTPresetterFrm).Name;
                        Close();
                    }
                }
                else
                    if (RectArray[11].IsInside(cursorX, cursorY))
                    {
                        // Example: a click inside RectArray[11] sets EditPage to 1, the background
                        // becomes P368.jpg, and the next click goes to P368Click instead of here.
                        EditPage = P368;
                        SetBkgImage();
                    }
                    else
                        if (RectArray[19].IsInside(cursorX, cursorY))
                        {
                            EditPage = PrePrice;
                            SetBkgImage();
                        }
        }

        /// <summary>
        /// WinForms raises Click before DoubleClick, so a double-click on one of the four home
        /// regions has already acted through HomeClick; returning here keeps the form from also
        /// being minimised. A double-click anywhere else minimises the window.
        /// </summary>
        private void HomeDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[11].IsInside(cursorX, cursorY)
                ||RectArray[19].IsInside(cursorX, cursorY)
                )
            {
                return;
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Shows the hand cursor over the same four regions HomeClick reacts to and the arrow
        /// elsewhere; keep both lists in step.
        /// </summary>
        private void HomeMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[2].IsInside(cursorX, cursorY)
                || RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[11].IsInside(cursorX, cursorY)
                || RectArray[19].IsInside(cursorX, cursorY)
                )
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            else
            {
                CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// P368 page: RectArray[3] goes back home and RectArray[19] jumps to the price page; the
        /// home page's regions 2 and 11 do nothing here.
        /// </summary>
        private void P368Click(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                EditPage = HomePage;
                SetBkgImage();
            }
            else
                        if (RectArray[19].IsInside(cursorX, cursorY))
                        {
                            EditPage = PrePrice;
                            SetBkgImage();
                        }
        }

        private void P368DoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[19].IsInside(cursorX, cursorY))
            {
                return;
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void P368MouseMove(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY)
                || RectArray[19].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            else
            {
                CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
            }
        }

        /// <summary>
        /// The price page has one active region: RectArray[3] returns home.
        /// </summary>
        private void PriceClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                EditPage = HomePage;
                SetBkgImage();
            }
        }

        private void PriceDoubleClick(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                return;
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void PriceMouseMove(int cursorX, int cursorY)
        {
            if (RectArray[3].IsInside(cursorX, cursorY))
            {
                CaldeVo.Common.myFunctionModel.SetHandCursor(this);
            }
            else
            {
                CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
            }
        }

        private void PresetterFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                // Click supplies plain EventArgs with no position, so coordinates come from
                // GetCursoXY, which also receives MsgLab.
                CaldeVo.Common.myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // The default branch also catches EditPage values that match no constant.
                switch (EditPage)
                {
                    case P368:
                        P368Click(x, y);
                        break;
                    case PrePrice:
                        PriceClick(x, y);
                        break;
                    default:
                        HomeClick(x, y);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void PresetterFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x, y;
                x = e.X; y = e.Y;
                switch (EditPage)
                {
                    case P368:
                        P368MouseMove(x, y);
                        break;
                    case PrePrice:
                        PriceMouseMove(x, y);
                        break;
                    default:
                        HomeMouseMove(x, y);
                        break;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Must run after every change to EditPage, or the picture shown and the regions being
        /// tested belong to different pages.
        /// </summary>
        private void SetBkgImage()
        {
            switch (EditPage)
            {
                case P368:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\P368.jpg");
                    break;
                case PrePrice:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\Prst-$.jpg");
                    break;
                default:
                    this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Settings\P382.jpg");
                    break;
            }
        }

        private void PresetterFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                switch (EditPage)
                {
                    case P368:
                        P368DoubleClick(x, y);
                        break;
                    case PrePrice:
                        PriceDoubleClick(x, y);
                        break;
                    default:
                        HomeDoubleClick(x, y);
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
