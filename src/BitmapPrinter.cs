/*
 * Shows the print dialog and, if the user confirms, prints one bitmap scaled into the page margins
 * and centred. The constructor does all of this before returning, so the bitmap must be stored
 * before Print runs the page handler; document and dialog are disposed on return.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Remote_Operator
{
    /// <summary>
    /// Prints a picture: the print dialog picks the printer, and the picture is fitted to the page's
    /// margins keeping its aspect ratio.
    /// </summary>
    public class BitmapPrinter
    {
        private readonly Bitmap _bitmap;

        public BitmapPrinter(Bitmap bitmap)
        {
            _bitmap = bitmap;
            using (PrintDocument document = new PrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                document.DocumentName = "Remote Operator";
                document.PrintPage += document_PrintPage;
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }

        private void document_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle page = e.MarginBounds;
            // The smaller ratio keeps the aspect ratio: a 1000x500 bitmap in 650x900 margins gives
            // min(0.65, 1.8) = 0.65, so 650x325, moved down (900-325)/2 = 287.
            float scale = Math.Min((float)page.Width / _bitmap.Width, (float)page.Height / _bitmap.Height);
            int width = (int)(_bitmap.Width * scale);
            int height = (int)(_bitmap.Height * scale);
            e.Graphics.DrawImage(_bitmap, page.X + (page.Width - width) / 2, page.Y + (page.Height - height) / 2, width, height);
        }
    }
}
