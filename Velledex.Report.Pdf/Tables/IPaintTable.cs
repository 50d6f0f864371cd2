namespace Velledex.Report.Pdf.Tables
{
    interface IPaintTable
    {
        /// <summary>
        /// Pages call this on each of their tables in list order.
        /// </summary>
        void Paint();
    }
}
