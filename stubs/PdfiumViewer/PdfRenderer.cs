// Stand-in for the PdfiumViewer library (a control that shows PDF pages), which is not served here.
// The forms only declare a field of its renderer control; a plain control lets them compile and run.
using System.Windows.Forms;

namespace PdfiumViewer
{
    public class PdfRenderer : Control
    {
    }
}
