using System.Windows.Forms;

namespace CaldeVo
{
    /// <summary>
    /// A panel that paints through a back buffer, so the background pictures and the controls
    /// on it do not flicker when a screen is redrawn.
    /// </summary>
    public class DoubleBufferPanel : Panel
    {
        public DoubleBufferPanel()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.UserPaint, true);
            this.UpdateStyles();
        }
    }

    /// <summary>
    /// A DataGridView that paints through a back buffer, so scrolling the tool lists does not
    /// flicker.
    /// </summary>
    public class DataGridViewDoubleBuffer : DataGridView
    {
        public DataGridViewDoubleBuffer()
        {
            this.DoubleBuffered = true;
        }
    }
}
