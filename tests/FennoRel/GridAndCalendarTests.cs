/*
 * Exercises several custom controls directly: the paging grid, the calendar, the check combo and
 * the tab control. The paging grid is driven through TPNoOfRecords and TPDataSource and through
 * its private button handlers. The calendar is driven through its drawing and day-picking methods,
 * and the other two through their public methods and events. Private fields and handlers are
 * reached by reflection on their names, so renaming them breaks these tests. The calendar test
 * sets the thread culture to invariant and restores it in finally, so the month in the picked-date
 * string is produced under a fixed culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FennoRel;
using Xunit;

namespace Tests.FennoRel
{
    public class PagingGridTests
    {
        /// <summary>
        /// Every fifth row gets a zero volume and the others row × 100: row 14 gets 1400, row 15
        /// gets 0.
        /// </summary>
        private static DataTable Rows(int f_nCount)
        {
            DataTable dtRows = new DataTable();
            dtRows.Columns.Add("Symbol", typeof(string));
            dtRows.Columns.Add("Volume", typeof(decimal));
            for (int nRow = 1; nRow <= f_nCount; nRow++)
            {
                dtRows.Rows.Add("SYM" + nRow, nRow % 5 == 0 ? 0m : nRow * 100m);
            }
            return dtRows;
        }

        /// <summary>
        /// GetField returns null for a missing name, so a wrong name fails here with a
        /// NullReferenceException.
        /// </summary>
        private static object Private(object f_objTarget, string f_strName)
        {
            return f_objTarget.GetType().GetField(f_strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f_objTarget);
        }

        /// <summary>
        /// Invokes the handler with a null sender and EventArgs.Empty, as a button click would,
        /// without the grid being shown.
        /// </summary>
        private static void Click(TickerPlantPagingDataGridView f_objGrid, string f_strHandler)
        {
            f_objGrid.GetType().GetMethod(f_strHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f_objGrid, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void NextAndLastShowTheRightPageAndBlankZeroes()
        {
            TickerPlantPagingDataGridView objGrid = new TickerPlantPagingDataGridView();
            // Ten rows a page over 25 rows gives pages 1–10, 11–20 and 21–25.
            objGrid.TPNoOfRecords = 10;
            objGrid.TPDataSource = Rows(25);
            // The grid binds a DataView holding only the current page's rows.
            DataView dvPage = (DataView)objGrid.m_dgvGridView.DataSource;
            Assert.Equal(10, dvPage.Count);
            Assert.Equal("SYM1", dvPage[0]["Symbol"]);
            Assert.Equal("1 To 10 Of 25", ((TextBox)Private(objGrid, "m_TxtBoxCounter")).Text);

            // The second page starts at row 11; its fifth row is row 15, whose volume is zero.
            Click(objGrid, "m_BtnNext_Click");
            dvPage = (DataView)objGrid.m_dgvGridView.DataSource;
            Assert.Equal("SYM11", dvPage[0]["Symbol"]);
            // Row 15 holds a zero volume, shown blank.
            Assert.Equal(DBNull.Value, dvPage[4]["Volume"]);

            // The last page holds 25 − 20 = 5 rows.
            Click(objGrid, "m_BtnLastPosition_Click");
            dvPage = (DataView)objGrid.m_dgvGridView.DataSource;
            Assert.Equal(5, dvPage.Count);
            Assert.Equal("SYM21", dvPage[0]["Symbol"]);
            Assert.Equal("21 To 25 Of 25", ((TextBox)Private(objGrid, "m_TxtBoxCounter")).Text);
            // Next is disabled on the last page.
            Assert.False(((Button)Private(objGrid, "m_BtnNext")).Enabled);
            // The caller's table keeps its zero.
            Assert.Equal(0m, objGrid.TPDataSource.Rows[4]["Volume"]);

            // A new table goes back to page 1.
            objGrid.TPDataSource = Rows(12);
            // A twelve-row table fills a full first page of ten.
            Assert.Equal("1 To 10 Of 12", ((TextBox)Private(objGrid, "m_TxtBoxCounter")).Text);
        }

        [Fact]
        public void EmptyTableReadsZeroOfZeroWithNoPaging()
        {
            TickerPlantPagingDataGridView objGrid = new TickerPlantPagingDataGridView();
            objGrid.TPNoOfRecords = 10;
            // With no rows, the counter and view both read zero.
            objGrid.TPDataSource = Rows(0);
            Assert.Equal("0 To 0 Of 0", ((TextBox)Private(objGrid, "m_TxtBoxCounter")).Text);
            Assert.Equal(0, ((DataView)objGrid.m_dgvGridView.DataSource).Count);
            // Previous stays disabled, as there is no earlier page.
            Assert.False(((Button)Private(objGrid, "m_BtnPrevious")).Enabled);
        }
    }

    public class CalendarControlTests
    {
        /// <summary>
        /// Searches the control tree depth first for a Panel whose first child is a Label showing
        /// the day, returning the first match or null.
        /// </summary>
        private static Panel DayPanel(Control f_objParent, string f_strDay)
        {
            foreach (Control objChild in f_objParent.Controls)
            {
                if (objChild is Panel && objChild.Controls.Count > 0 && objChild.Controls[0] is Label && objChild.Controls[0].Text == f_strDay)
                {
                    return (Panel)objChild;
                }
                // Recurses into every child, so day panels nested in any container are found.
                Panel objFound = DayPanel(objChild, f_strDay);
                if (objFound != null)
                {
                    return objFound;
                }
            }
            return null;
        }

        [Fact]
        public void PickedWorkingDayIsReturnedAndWeekendOrHolidayIsNot()
        {
            CultureInfo objCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                CalanderControl objCalendar = new CalanderControl();
                DataTable dtHolidays = new DataTable();
                // The holiday table is matched on this column name.
                dtHolidays.Columns.Add("dtDomesticFOREXHolidayDate", typeof(DateTime));
                dtHolidays.Rows.Add(new DateTime(2014, 8, 15));
                objCalendar.HolidayTable = dtHolidays;
                string strPicked = null;
                objCalendar.GetTextBoxStringEvent += delegate (string f_strDate) { strPicked = f_strDate; };
                objCalendar.DrawCalander(new DateTime(2014, 8, 1));

                // 5 August 2014 was a Tuesday.
                objCalendar.WriteDateInotTextBox(DayPanel(objCalendar, "5"));
                // The picked date is the day, the upper-case month abbreviation and the year, with
                // no separators.
                Assert.Equal("5AUG2014", strPicked);
                string strDay = "";
                // ReturnCalanderDate returns the picked day and also writes it to the ref
                // argument.
                Assert.Equal("5", objCalendar.ReturnCalanderDate(ref strDay));
                Assert.Equal("5", strDay);

                // 9 August 2014 was a Saturday; 15 August is in the holiday table.
                strPicked = null;
                objCalendar.WriteDateInotTextBox(DayPanel(objCalendar, "9"));
                objCalendar.WriteDateInotTextBox(DayPanel(objCalendar, "15"));
                // Neither the weekend day nor the holiday raises GetTextBoxStringEvent, so
                // strPicked stays null.
                Assert.Null(strPicked);
            }
            finally
            {
                // Restores the caller's culture even if an assertion fails.
                Thread.CurrentThread.CurrentCulture = objCulture;
            }
        }
    }

    public class CheckComboAndTabTests
    {
        [Fact]
        public void CheckComboChecksAllClearsAndShowsTheCheckedNames()
        {
            CTickerPlantCheckComboBoxMVT objCombo = new CTickerPlantCheckComboBoxMVT();
            objCombo.ValueSeparator = ", ";
            foreach (string strName in new string[] { "All", "CRISIL", "ICRA" })
            {
                // Each item's value is its index at the time it was added, so item 1's Value is 1.
                CTPCheckComboBoxItemMVT objItem = new CTPCheckComboBoxItemMVT(strName, objCombo.Items.Count);
                objItem.Tag = strName;
                objCombo.Items.Add(objItem);
            }
            object objSender = null;
            objCombo.ItemCheck += delegate (object sender, ItemCheckEventArgs e) { objSender = sender; };

            // Checking all items raises ItemCheck with the inner CheckedListBox as sender, not the
            // combo.
            objCombo.selectAllItems();
            Assert.Equal(3, objCombo.CheckedItems.Count);
            Assert.IsType<CheckedListBox>(objSender);

            objCombo.ClearSelection();
            Assert.Equal(0, objCombo.CheckedItems.Count);

            // Items are checked both by an item's Value and by plain index; both refer to the same
            // position here.
            objCombo.SetItemChecked(((CTPCheckComboBoxItemMVT)objCombo.Items[1]).Value, true);
            objCombo.SetItemChecked(2, true);
            Assert.True(objCombo.CheckedIndices.Contains(2));
            // Text joins the checked names with ValueSeparator, in list order.
            Assert.Equal("CRISIL, ICRA", objCombo.Text);
        }

        // The opened list stands at the drop-down's top, all its rows in it (Mono centred it in its host: the last rows cut),
        // and takes the keys.
        [Fact]
        public void CheckComboListOpensAtTheTopOfItsDropDownAndTakesTheKeys()
        {
            using (Form objForm = new Form())
            {
                CTickerPlantCheckComboBoxMVT objCombo = new CTickerPlantCheckComboBoxMVT();
                foreach (string strName in new string[] { "Select All", "HDFC Mutual Fund", "SBI Mutual Fund" })
                    objCombo.Items.Add(new CTPCheckComboBoxItemMVT(strName, objCombo.Items.Count));
                objForm.Controls.Add(objCombo);
                objForm.Show();
                // Calls the drop-down handler directly, as opening the combo would.
                typeof(CTickerPlantCheckComboBoxMVT).GetMethod("CTickerPlantCheckComboBoxMVT_DropDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(objCombo, new object[] { objCombo, EventArgs.Empty });
                // Lets pending layout and focus messages run before the list's position is read.
                Application.DoEvents();
                CheckedListBox objList = (CheckedListBox)typeof(CTickerPlantCheckComboBoxMVT)
                    .GetField("m_objCheckedListBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objCombo);
                // The inner list's top edge sits at 0 within the drop-down.
                Assert.Equal(0, objList.Top);

                // Space, handed as Mono's X11 driver hands a key, to the window with the focus: it checks the list's first
                // item (the focus stayed in the box, which took the key).
                IntPtr hFocus = (IntPtr)typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")
                    .GetMethod("GetFocus", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
                // 0x0102 is the Win32 WM_CHAR message; it carries a space to the focused control's
                // WndProc.
                typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Control.FromHandle(hFocus), new object[] { Message.Create(hFocus, 0x0102, (IntPtr)' ', IntPtr.Zero) });
                Assert.True(objCombo.GetItemChecked(0));
            }
        }

        [Fact]
        public void CloseTabObeysTheVetoAndSelectsTheTabBefore()
        {
            CLorvaDexTabControl objTabs = new CLorvaDexTabControl();
            objTabs.TabPages.Add("Sheet1");
            objTabs.TabPages.Add("Sheet2");
            objTabs.TabPages.Add("Sheet3");
            bool bAllow = false;
            int nClosed = 0;
            // The delegate's return value decides whether a tab may be removed; the flag lets the
            // test flip it between calls.
            objTabs.PreRemoveTabPage = delegate (int f_nIndex) { return bAllow; };
            objTabs.m_EventCloseFormsWithinWorkSheet += delegate () { nClosed++; };

            // Vetoed: the tab stays and the close event is not raised.
            objTabs.CloseTab(2, "Sheet3");
            Assert.Equal(3, objTabs.TabCount);
            Assert.Equal(0, nClosed);

            bAllow = true;
            // Allowed: the tab goes, the close event fires once, and the selection moves to index
            // 1.
            objTabs.CloseTab(2, "Sheet3");
            Assert.Equal(2, objTabs.TabCount);
            Assert.Equal(1, nClosed);
            Assert.Equal("Sheet2", objTabs.SelectedTab.Text);
        }
    }
}
