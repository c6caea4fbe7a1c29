/*
 * Orders ListView rows by the text of the subitem at one column index, using culture-sensitive
 * string comparison, for use as a ListView item sorter.
 */
using System.Collections;
using System.Windows.Forms;

namespace SimpleMemo
{
    internal class ListviewItemComparer : IComparer
    {
        private int col;
        public string sort = "asc";
        public ListviewItemComparer()
        {
            // With no arguments, rows sort by the first column, ascending.
            col = 0;
        }
        public ListviewItemComparer(int column, string sort)
        {
            col = column;
            this.sort = sort;
        }
        public int Compare(object x, object y)
        {
            // Any value other than exactly "asc" swaps the operands, so the order is descending.
            if (sort == "asc")
                return string.Compare(((ListViewItem)x).SubItems[col].Text, ((ListViewItem)y).SubItems[col].Text);
            else
                return string.Compare(((ListViewItem)y).SubItems[col].Text, ((ListViewItem)x).SubItems[col].Text);
        }
    }
}
