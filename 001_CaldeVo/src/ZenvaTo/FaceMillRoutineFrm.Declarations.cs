/*
 * Adds to the routine form a decimal tolerance of one ten-thousandth and a private choice between
 * rectangle and circle part shapes.
 */
namespace CaldeVo.ZenvaTo
{
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Management;
    using System.Windows.Forms;
    using CaldeVo.Common;

    public partial class FaceMillRoutineFrm : PadBaseForm
    {
        private const decimal precision = 0.0001m;

        private enum PartShape
        {
            Rectangle,
            Circle
        }
    }
}
