/*
 * Shows a DataTable one page at a time in the embedded grid, with first, previous, next and last
 * buttons and a counter box. Assigning TPDataSource resets paging to page 1 and calls
 * AsignDataSourseToBase. That method works out the page count and row range, copies those rows
 * into a cloned table, and can blank zero cells. It then binds the copy to the grid and updates
 * the counter. Each button handler only changes m_nPageNumber and calls the same method, which
 * ends by setting the button states in EnableDisableButton.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace FennoRel
{
    public partial class TickerPlantPagingDataGridView : UserControl
    {
        public const int TERMINAL_NUMBER_ONE = 1;

        DataTable m_objDataSource;
        /// <summary>
        /// Holds only the current page's rows, copied by ImportRow, and is the table bound to the
        /// grid.
        /// </summary>
        DataTable m_objPagingDataSource;
        /// <summary>
        /// One-based page index.
        /// </summary>
        int m_nPageNumber = 1;
        int m_nTotalPageCount;
        /// <summary>
        /// The one-based positions of the first and last rows shown, used both for the copy loop
        /// and for the counter text.
        /// </summary>
        int m_nCurrentPageFirstNumber;
        int m_nCurrentPageLastNumber;
        short m_nNoOfRecords;
        /// <summary>
        /// True only while the TPDataSource setter runs, which forces a return to page 1.
        /// </summary>
        bool m_bIsResetPaging;
        bool m_nSetZeroToBlank = true;

        public TickerPlantPagingDataGridView()
        {
            InitializeComponent();
        }

        #region "Public Properties"
        public DataTable TPDataSource
        {
            get { return m_objDataSource; }
            set 
            {
                    // Raising the flag around the call makes a new table always start on page 1,
                    // even when it spans several pages.
                    m_bIsResetPaging = true;
                    m_objDataSource = value;
                    AsignDataSourseToBase();
                    m_bIsResetPaging = false;
            }
        }

        /// <summary>
        /// Rows per page. Set it to a positive value before assigning TPDataSource, because it is
        /// the divisor in AsignDataSourseToBase and zero throws DivideByZeroException.
        /// </summary>
        public short TPNoOfRecords
        {
            get { return m_nNoOfRecords; }
            set { m_nNoOfRecords = value; }
        }

        /// <summary>
        /// When true, which is the default, zero-valued cells on the shown page are replaced by
        /// DBNull so the grid shows them blank.
        /// </summary>
        public bool TPSetZeroToBlank
        {
            get { return m_nSetZeroToBlank; }
            set { m_nSetZeroToBlank = value; }
        }

        #endregion

        private void AsignDataSourseToBase()
        {
            if (m_objDataSource != null)
            {
                // Paging also resets when every row fits on one page, for example 8 rows with a
                // page size of 10.
                if ((m_objDataSource.Rows.Count <= Convert.ToInt16(m_nNoOfRecords)) || (m_bIsResetPaging == true))
                {
                    m_nPageNumber = 1;
                    m_nTotalPageCount = 0;
                    m_nCurrentPageFirstNumber = 0;
                    m_nCurrentPageLastNumber = 0;
                }
                
                // This is ceiling division. For example, 25 rows at 10 per page gives 25/10 = 2,
                // plus 1, so 3 pages; 20 rows gives exactly 2.
                if (m_objDataSource.Rows.Count % Convert.ToInt16(m_nNoOfRecords) == 0)
                {
                    m_nTotalPageCount = (m_objDataSource.Rows.Count) / Convert.ToInt16(m_nNoOfRecords);
                }
                else
                {
                    m_nTotalPageCount = ((m_objDataSource.Rows.Count) / Convert.ToInt16(m_nNoOfRecords)) + 1;
                }

                // On page 3 with size 10 this is 21. The last number is capped at the row count,
                // so 25 rows show rows 21 to 25.
                m_nCurrentPageFirstNumber = ((m_nPageNumber - 1) * Convert.ToInt16(m_nNoOfRecords)) + 1;

                if (m_objDataSource.Rows.Count > (m_nPageNumber * Convert.ToInt16(m_nNoOfRecords)))
                {
                    m_nCurrentPageLastNumber = (m_nPageNumber * Convert.ToInt16(m_nNoOfRecords));
                }
                else
                {
                     m_nCurrentPageLastNumber = m_objDataSource.Rows.Count;
                }

                m_objPagingDataSource = new DataTable();
                // Clone copies only the schema, so the page table has the source's columns but no
                // rows.
                m_objPagingDataSource = m_objDataSource.Clone();

                    // The one-based range becomes zero-based indexes, so rows 21 to 25 are indexes
                    // 20 to 24.
                    for (int i = m_nCurrentPageFirstNumber - 1; i < m_nCurrentPageLastNumber; i++)
                    {
                        m_objPagingDataSource.ImportRow(m_objDataSource.Rows[i]);
                    }

                if (TPSetZeroToBlank == true && m_objPagingDataSource.Rows.Count != 0)
                {
                    for (int i = 0; i < m_objPagingDataSource.Rows.Count; i++)
                    {
                        for (int j = 0; j < m_objPagingDataSource.Columns.Count; j++)
                        {
                            try
                            {
                                // Cells whose text holds no digit, such as empty or DBNull cells,
                                // are skipped. A cell like "0.00" converts to 0 and is blanked,
                                // while "10" is kept. A conversion error on text like "A1" is
                                // swallowed, so the scan goes on with the next cell.
                                if (Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("1") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("2") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("3") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("4") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("5") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("6") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("7") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("8") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("9") ||
                                    Convert.ToString(m_objPagingDataSource.Rows[i][j]).Contains("0"))
                                {
                                    if (Convert.ToDecimal(m_objPagingDataSource.Rows[i][j]) == 0)
                                    {
                                        m_objPagingDataSource.Rows[i][j] = DBNull.Value;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                m_dgvGridView.DataSource = null;
                m_dgvGridView.DataSource = m_objPagingDataSource.DefaultView;
               
                // With no rows the first number would otherwise be 1. Setting it to 0 makes the
                // counter read "0 To 0 Of 0".
                if (m_objDataSource.Rows.Count == 0)
                {
                    m_nCurrentPageFirstNumber = 0;
                }
                string strCounter = Convert.ToString(m_nCurrentPageFirstNumber) + " To " + Convert.ToString(m_nCurrentPageLastNumber) + " Of " + Convert.ToString(m_objDataSource.Rows.Count);
                m_TxtBoxCounter.Text = strCounter;
            }
            EnableDisableButton();
        }

        /// <summary>
        /// Each navigation handler rebuilds only when the page actually changes. Any exception from
        /// the rebuild is discarded without notice.
        /// </summary>
        private void m_BtnFirstPosition_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber != 1)
                {
                    m_nPageNumber = 1;
                    AsignDataSourseToBase();
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void m_BtnPrevious_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber > 1)
                {
                    m_nPageNumber = m_nPageNumber - 1;
                    AsignDataSourseToBase();
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void m_BtnNext_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber < m_nTotalPageCount)
                {
                    m_nPageNumber = m_nPageNumber + 1;
                    AsignDataSourseToBase();
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void m_BtnLastPosition_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_nPageNumber != m_nTotalPageCount)
                {
                    m_nPageNumber = m_nTotalPageCount;
                    AsignDataSourseToBase();
                }
            }
            catch (Exception)
            {
                
            }
        }

        private void EnableDisableButton()
        {
            try
            {
                // The counter stays empty until a non-null table has been shown, because
                // AsignDataSourseToBase always writes non-empty text. Until then all four buttons
                // stay off.
                if (m_TxtBoxCounter.Text == "")
                {
                    m_nTotalPageCount = 1;
                    m_nCurrentPageFirstNumber = 1;
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }
                if (m_nPageNumber == m_nTotalPageCount)
                {
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                }
                else if (m_nPageNumber > m_nTotalPageCount)
                {
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    m_BtnNext.Enabled = true;
                    m_BtnLastPosition.Enabled = true;
                }

                // This runs after the checks above, so on page 1 Previous and First are always
                // disabled, whatever the page count.
                if (m_nPageNumber == 1)
                {
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    m_BtnPrevious.Enabled = true;
                    m_BtnFirstPosition.Enabled = true;
                }
            }
            catch(Exception)
            {
            }
        }
    }
}
