using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace BatchCapture
{
    /// <summary>
    /// Shows a document in the print preview, whose Print button prints it.
    /// </summary>
    internal static class PrintPreview
    {
        internal static void Show(IWin32Window owner, PrintDocument document)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document, Width = 900, Height = 700 })
            {
                // Mono's preview has a ToolBar whose Print button (the first) prints nothing and
                // leaves the document on its preview controller; Windows' has a ToolStrip.
                foreach (ToolBar bar in dialog.Controls.OfType<ToolBar>())
                {
                    bar.ButtonClick += (s, e) =>
                    {
                        if (e.Button == bar.Buttons[0])
                        {
                            document.PrintController = new StandardPrintController();
                            document.Print();
                        }
                    };
                }
                dialog.ShowDialog(owner);
            }
        }
    }
}
