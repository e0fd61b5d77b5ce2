using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace TickerPlant_UI
{
    /// <summary>
    /// Sorts ListView rows by one column, column 0 by icon then text and the rest by cell text, and
    /// flips the sign for Descending.
    /// </summary>
    public class CListViewColumnSorter : System.Collections.IComparer
    {
        /// <summary>
        /// Specifies the column to be sorted
        /// </summary>
        private int m_nColumnToSort;

        /// <summary>
        /// Specifies the order in which to sort (i.e. 'Ascending').
        /// </summary>
        private System.Windows.Forms.SortOrder m_OrderOfSort;

        /// <summary>
        /// Case insensitive comparer object
        /// </summary>
        private CNumberCaseInsensitiveComparer m_objObjectCompare;

        /// <summary>
        /// Used only for column 0, where the icon decides before the text.
        /// </summary>
        private CImageTextComparer m_objFirstObjectCompare = null;
        /// <summary>
        /// Class constructor.  Initializes various elements
        /// </summary>
        public CListViewColumnSorter()
        {
            // Initialize the column to '-1' (no column)
            m_nColumnToSort = -1;
            
            // Initialize the sort order to 'Ascending'
            m_OrderOfSort = System.Windows.Forms.SortOrder.Ascending;

            // Initialize the CaseInsensitiveComparer object
            m_objObjectCompare = new CNumberCaseInsensitiveComparer();
            m_objFirstObjectCompare = new CImageTextComparer();
        }

        /// <summary>
        /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
        /// </summary>
        /// <param name="f_objX">First object to be compared</param>
        /// <param name="f_objY">Second object to be compared</param>
        /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
        public int Compare(object f_objX, object f_objY)
        {
            /// Value of comparison
	        int intComparisonResult = 0;
	        
            /// Cast the objects to be compared to ListViewItem objects
            System.Windows.Forms.ListViewItem objListViewItemX = (System.Windows.Forms.ListViewItem)f_objX;
            System.Windows.Forms.ListViewItem objListViewItemY = (System.Windows.Forms.ListViewItem)f_objY;
            
            // A column index beyond either row's subitems makes the rows compare equal, so short
            // rows stay where they are instead of throwing.
            if(objListViewItemX.SubItems.Count>m_nColumnToSort && objListViewItemY.SubItems.Count>m_nColumnToSort)
            {
                /// Compare the two items
                if (m_nColumnToSort == 0)
                    intComparisonResult = m_objFirstObjectCompare.Compare(f_objX ,f_objY );
                else if (m_nColumnToSort == -1)
                    return 0;
                else
                {
                    // An empty cell is rewritten to a single space in the item itself, so sorting
                    // changes the displayed text; whitespace keeps the comparer's number test from
                    // seeing an empty string.
                    if (objListViewItemY.SubItems[m_nColumnToSort].Text.CompareTo("") == 0)
                        objListViewItemY.SubItems[m_nColumnToSort].Text = " ";

                    if (objListViewItemX.SubItems[m_nColumnToSort].Text.CompareTo("") == 0)
                        objListViewItemX.SubItems[m_nColumnToSort].Text = " ";
                    intComparisonResult = m_objObjectCompare.Compare(objListViewItemX.SubItems[m_nColumnToSort].Text, objListViewItemY.SubItems[m_nColumnToSort].Text);

                }

                /// Calculate correct return value based on object comparison
                if (m_OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
                {
                    /// Ascending sort is selected, return normal result of compare operation
                    return intComparisonResult;
                }
                else if (m_OrderOfSort == System.Windows.Forms.SortOrder.Descending)
                {
                    /// Descending sort is selected, return negative result of compare operation
                    return (-intComparisonResult);
                }
                else
                {
                    /// Return '0' to indicate they are equal
                    return 0;
                }
            }
            else
            {
                // With the default column of -1 every count exceeds it, so -1 is handled by the
                // explicit return 0 above.
                return 0;
            }
        }

        /// <summary>
        /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '-1').
        /// </summary>
        public int SortColumn
        {
            // No range check; an index past the subitems simply makes Compare return 0.
            set
            {
                m_nColumnToSort = value;
            }
            get
            {
                return m_nColumnToSort;
            }
        }

        /// <summary>
        /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
        /// </summary>
        public SortOrder Order
        {
            // SortOrder.None makes every pair equal, leaving the order unchanged.
            set
            {
                m_OrderOfSort = value;
            }
            get
            {
                return m_OrderOfSort;
            }
        }

    }
}
