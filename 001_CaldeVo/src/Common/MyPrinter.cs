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
        private readonly Font printFont = new Font("Courier New", 10);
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
            float lineHeight = printFont.GetHeight(e.Graphics);
            int linesPerPage = (int)(e.MarginBounds.Height / lineHeight);
            float y = e.MarginBounds.Top;
            string line;
            for (int count = 0; count < linesPerPage && (line = reader.ReadLine()) != null; count++)
            {
                e.Graphics.DrawString(line, printFont, Brushes.Black, e.MarginBounds.Left, y);
                y += lineHeight;
            }
            e.HasMorePages = reader.Peek() != -1;
        }
    }
}
