using System;
using System.Collections;

using System.Windows.Forms;

namespace formsview.apps.diskutilityapp
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Chooses how the sorted column is compared. Date and Number read the sub-item Tag, so
        /// every row's Tag in that column must hold a DateTime or an Int64.
        /// </summary>
        public ColumnDataType ColumnType { get; set; }

        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int ColumnToSort;
        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private SortOrder OrderOfSort;
        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private readonly CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public ListViewColumnSorter()
        {
            // Initialize the column to '0'
            ColumnToSort = 0;

            // Initialize the sort order to 'none'
            OrderOfSort = SortOrder.None;

            // Initialize the CaseInsensitiveComparer object
            ObjectCompare = new CaseInsensitiveComparer();

            // default is text
            ColumnType = ColumnDataType.Text;
        }
        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(Object x, Object y)
        {
            // Sorting compares cells in the ColumnToSort column, so that index must be below each
            // item's sub-item count or the indexer throws.
            int compareResult;
            var listviewX = (ListViewItem)x;
            var listviewY = (ListViewItem)y;

            // in array format
            var colArrayX = listviewX.SubItems;
            var colArrayY = listviewY.SubItems;

            // Items with fewer than two sub-items count as equal to anything, so they keep no
            // defined place in the order.
            if (colArrayX.Count < 2 || colArrayY.Count < 2)
                return 0; //should not occur

            switch (ColumnType)
            {
                case ColumnDataType.Date:
                    // The unbox casts throw if a Tag is null or holds a different type; for
                    // example, an Int32 Tag fails the Int64 cast.
                    compareResult = ObjectCompare.Compare(((DateTime)colArrayX[ColumnToSort].Tag),
                        ((DateTime)colArrayY[ColumnToSort].Tag));
                    break;
                case ColumnDataType.Number:
                    // Sorts by the raw Tag value, not the display text, so "9" comes before "10"
                    // here, although the Text comparison would put "10" first.
                    compareResult = ObjectCompare.Compare((Int64)colArrayX[ColumnToSort].Tag, 
                        (Int64)colArrayY[ColumnToSort].Tag);
                    break;
                // Text uses case-insensitive comparison, so "abc" and "ABC" compare equal and keep
                // no fixed relative order.
                case ColumnDataType.Text:
                    compareResult = ObjectCompare.Compare(colArrayX[ColumnToSort].Text,
                        colArrayY[ColumnToSort].Text);
                    break;
                // Any other enum value falls back to text comparison.
                default:
                    compareResult = ObjectCompare.Compare(colArrayX[ColumnToSort].Text,
                        colArrayY[ColumnToSort].Text);
                    break;
            }
            // Calculate correct return value based on object comparison
            if (OrderOfSort == SortOrder.Ascending)
            {
                // Ascending sort is selected, return normal result of compare operation
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                // Descending sort is selected, return negative result of compare operation
                return (-compareResult);
            }
            else
            {
                // Return '0' to indicate they are equal
                return 0;
            }
        }
        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
        /// </summary>
        public int SortColumn
        {
            set
            {
                ColumnToSort = value;
            }
            // Changing the column does not re-sort by itself; the list must be sorted again for
            // the new column to take effect.
            get
            {
                return ColumnToSort;
            }
        }
        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            set
            {
                OrderOfSort = value;
            }
            // With SortOrder.None, Compare returns 0 for every pair, so no order is imposed.
            get
            {
                return OrderOfSort;
            }
        }
    }
}
