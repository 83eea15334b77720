using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Panel chooser of the common-tool wall (CMTl40Frm): the same screen as SelPanelFrm, counted
    /// over the common tools. The caller reads CurrPage after ShowDialog.
    /// </summary>
    public class CMSelPanelFrm : SelPanelFrm
    {
        /// <param name="machTlType">"CM40", which sizes the wall by CMTlmaxPanel</param>
        public CMSelPanelFrm(int x, int y, int tlCount, int currPanel, string machTlType)
            : base(x, y, tlCount, currPanel, machTlType)
        {
            this.Name = "CMSelPanelFrm";
            this.Text = "CMSelPanelFrm";
        }

        protected override BasicTool[] WallTools
        {
            get { return TWformObject.Instance.comTool; }
        }
    }
}
