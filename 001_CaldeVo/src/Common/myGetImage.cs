using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace CaldeVo
{
    /// <summary>
    /// Loads the screens' pictures. The file is read through a stream and the picture copied,
    /// so no file stays locked while the picture is shown.
    /// </summary>
    public static class myGetImage
    {
        public static Image GetImage(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (Image img = Image.FromStream(fs))
            {
                return new Bitmap(img);
            }
        }

        /// <summary>
        /// Shows a tool picture as the background of a button or picture box; a picture that
        /// can't be read leaves the control blank and says why in the message label.
        /// </summary>
        public static void GetTlBackgroundImage(Control target, string path, Label msg)
        {
            try
            {
                target.BackgroundImage = GetImage(path);
            }
            catch (Exception ex)
            {
                target.BackgroundImage = null;
                if (msg != null) msg.Text = ex.Message;
            }
        }
    }
}
