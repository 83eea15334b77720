/*
 * Declares static fields shared by every TlData instance, plus an edit-kind enum and a
 * single-string callback delegate.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    public partial class TlData : PadBaseForm
    {
		public static string CallClassType = "";
		public static int AssgndHdNo = 0;
		public static bool ShowBannerF = true;

		/// <summary>
		/// Values follow declaration order, so Length is 0 and None converts to 3.
		/// </summary>
		private enum EditType { Length, Dia, LenDia, None };

        private delegate void MsgLabCallback(string text);
    }
}
