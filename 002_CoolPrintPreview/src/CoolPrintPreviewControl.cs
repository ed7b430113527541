using System.Windows.Forms;

namespace CoolPrintPreview
{
    /// <summary>
    /// The area that shows a PrintDocument's pages, one page at a time; the page shown is
    /// StartPage.
    /// </summary>
    public class CoolPrintPreviewControl : PrintPreviewControl
    {
        public CoolPrintPreviewControl()
        {
            this.AutoZoom = true;
            this.Columns = 1;
            this.Rows = 1;
        }
    }
}
