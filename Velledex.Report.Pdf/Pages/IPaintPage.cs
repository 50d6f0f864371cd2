/*
 * Single-method contract a report page implements to draw itself.
 */
namespace Velledex.Report.Pdf.Pages
{
    internal interface IPaintPage
    {
        void Paint();
    }
}
