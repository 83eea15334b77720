using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace CaldeVo.Common
{
    /// <summary>
    /// Prints a text file (setup sheets, purchase orders, tool lists) on the named printer, line
    /// by line in a fixed-width font, as many pages as it takes.
    /// </summary>
    public class MyPrinter
    {
        private readonly string printerName;
        private readonly string filePath;
        private readonly Font printFont = new Font("Courier New", 10, FontStyle.Regular, GraphicsUnit.World);
        private StringReader reader;

        public MyPrinter(string printerName, string filePath)
        {
            this.printerName = printerName;
            this.filePath = filePath;
        }

        public void Printing()
        {
            using (reader = new StringReader(File.ReadAllText(filePath)))
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = printerName;
                doc.DocumentName = Path.GetFileName(filePath);
                doc.PrintPage += PrintPage;
                doc.Print();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            // Drawn in points, the margins converted from hundredths of an inch and the font 10
            // units of them: the same page on Windows, and the one way Mono's libgdiplus puts
            // printed text where it measures it (in hundredths of an inch it draws the text about
            // 1.4 times too far out and too wide, past the paper's edges).
            e.Graphics.PageUnit = GraphicsUnit.Point;
            RectangleF margin = new RectangleF(e.MarginBounds.Left * 0.72f, e.MarginBounds.Top * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
            float lineHeight = printFont.GetHeight(e.Graphics);
            int linesPerPage = (int)(margin.Height / lineHeight);
            float y = margin.Top;
            string line;
            for (int count = 0; count < linesPerPage && (line = reader.ReadLine()) != null; count++)
            {
                e.Graphics.DrawString(line, printFont, Brushes.Black, margin.Left, y);
                y += lineHeight;
            }
            e.HasMorePages = reader.Peek() != -1;
        }
    }
}
