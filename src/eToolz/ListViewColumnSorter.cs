/*
 * Compares two ListViewItems by the text of one column, as numbers or as text, in the chosen
 * order; with SortOrder.None the items keep their order. A text that is no number sorts before
 * every number.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace eToolz
{
    public class ListViewColumnSorter : IComparer
    {
        public enum EColumnSortDataType
        {
            Number,
            Object
        }

        public int SortColumn = 0;
        public SortOrder Order = SortOrder.None;
        public EColumnSortDataType DataType = EColumnSortDataType.Object;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;

            string sX = ((ListViewItem)x).SubItems[SortColumn].Text;
            string sY = ((ListViewItem)y).SubItems[SortColumn].Text;
            int iResult;
            if (DataType == EColumnSortDataType.Number)
            {
                double dX, dY;
                bool bX = double.TryParse(sX, NumberStyles.Number, CultureInfo.CurrentCulture, out dX);
                bool bY = double.TryParse(sY, NumberStyles.Number, CultureInfo.CurrentCulture, out dY);
                iResult = (bX && bY) ? dX.CompareTo(dY) : bX.CompareTo(bY);
            }
            else
            {
                iResult = String.Compare(sX, sY, StringComparison.CurrentCultureIgnoreCase);
            }
            return (Order == SortOrder.Descending) ? -iResult : iResult;
        }
    }
}
