/*
 * Handles the Global (CPI) window's single grid and builds the default column profiles its grids
 * start from. Zoom-out reads the single grid's cell font size, shrinks all three grids by two
 * points and stores the new size in m_nFontSizePainting, which the cell-painting handler then
 * applies to the rate column. A double click on the rate column hands the row's Key and a title to
 * fireApplychartevent. Column moves and width changes keep m_objColumnInfoDefault up to date. Each
 * profile builder fills CUIColumnInfo entries in order and records each column's position and the
 * column count.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;              
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
public partial class CFrmCPIReport : frmUIBase
{
    /// <summary>
    /// Display names of the value, year-on-year and quarter-on-quarter columns in the GDP profile.
    /// The double-grid profile uses TERMINAL_CHART_TITLE_INDEX only, and writes its own starred
    /// names for the change columns.
    /// </summary>
    private const string TERMINAL_CHART_TITLE_INDEX = "FrequencyValue";
    private const string TERMINAL_CHART_TITLE_PERCENT = "ChgYoY(%)";
    private const string TERMINAL_CHART_TITLE_QUATER = "ChgQoQ(%)";
    /// <summary>
    /// Layouts hold grids that the zoom-out handler resizes together. All three must be created
    /// before it runs, or it throws and the error is only logged.
    /// </summary>
    // m_dgvGridView: declared in CFrmCPIReport.cs
    
    // m_ToolStripMenuItemChart: declared in CFrmCPIReport.cs

    DataGridView m_dgvGridViewNSA;
    /// <summary>
    /// The grid the handlers below serve. Its columns are looked up by the names the profile
    /// builders write, such as "nIndexValue", "Key" and "SymbolForChart".
    /// </summary>
    DataGridView m_dgvSingleGridView;
    /// <summary>
    /// The single grid's column profile. The display-index handler replaces it with a fresh
    /// profile, and the width handler writes widths into it by display position.
    /// </summary>
    CUIColumnInfo m_objColumnInfoDefault;
    // m_strFormName: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs
    /// <summary>
    /// Last font size applied by zoom-out, as a whole number of points.
    /// </summary>
    // m_nCurrentFont: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs
    // m_nMsgType: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs
    // m_strViewType: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs
    /// <summary>
    /// When set, mouse-up and zoom-out raise this form above other windows. The rate double-click
    /// clears it.
    /// </summary>
    // m_bFlag: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs
    /// <summary>
    /// Font size the cell-painting handler uses for the rate column. Zero means it takes the single
    /// grid's current font size on the next paint.
    /// </summary>
    // m_nFontSizePainting: declared in CFrmCPIReport.ConstructorAndReportTypeCombos.cs

    private void m_btnZoomOutSingleGrid_Click(object sender, EventArgs e)
    {
        try
        {
            if (m_bFlag)
            {
                this.BringToFront();
            }

            // Convert.ToInt32 rounds the float point size to the nearest whole number, with halves
            // going to the even side. For example, 8.25 gives 8 and 9.75 gives 10.
            m_nCurrentFont = Convert.ToInt32(m_dgvSingleGridView.DefaultCellStyle.Font.Size);
            
            // A grid shrinks only from 10 points or more, two points at a time. Starting at 12,
            // clicks give 10, then 8, then nothing more. Starting at 11, they give 9, then nothing
            // more.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                // The size comes from the cell style's font, but the family and style come from
                // the grid's own Font. Any style set only on the cell style is therefore lost
                // here.
                m_dgvSingleGridView.DefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, m_nCurrentFont, m_dgvSingleGridView.Font.Style);
                m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, m_nCurrentFont, m_dgvSingleGridView.Font.Style);

                // The other two grids take the same size, each keeping its own font family and
                // style.
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);
                m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont, m_dgvGridViewNSA.Font.Style);

                // The painting size follows the zoom, so the next paint draws the rate column at
                // the new size rather than at the grid's Font size.
                m_nFontSizePainting = 0;
                m_nFontSizePainting = m_nCurrentFont;
                // The workspace's visual settings record the new size only when that object
                // exists. Otherwise the zoom applies to the grids alone.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }

            }
        }
        catch (Exception err)
        {
            // Failures, such as a grid not yet created, are logged with the form and handler name
            // and then swallowed, so the click simply does nothing visible.
            CErrorLog.WriteLog(m_strFormName, "m_btnZoomOutSingleGrid_Click()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }

    private void m_dgvSingleGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        try
        {
            // The flag is cleared by any double click on this grid, including clicks on the header
            // row or on other columns, before any of the checks below.
            m_bFlag = false;
            string strTitle = "";
            // Row index -1 is the column header row. A double click there only clears the flag.
            if (e.RowIndex != -1)
            {
                // Only the rate column charts. A profile without "nIndexValue" makes every double
                // click after the flag a no-op.
                if (m_dgvSingleGridView.Columns.Contains("nIndexValue"))
                {
                    if (e.ColumnIndex == m_dgvSingleGridView.Columns["nIndexValue"].Index)
                    {
                        if (m_dgvSingleGridView.Columns.Contains("SymbolForChart"))
                        {
                            // The title carries the row's chart symbol, for example "ABC -
                            // Rate(%)". Without that column it is just "Rate(%)".
                            strTitle = Convert.ToString(m_dgvSingleGridView["SymbolForChart", e.RowIndex].Value) + " - Rate(%)";
                        }
                        else
                        {
                            strTitle = "Rate(%)";
                        }
                        // The row's Key cell picks what is charted, along with the window's
                        // message type and view type. If there is no "Key" column, the indexer
                        // throws and the error is only logged.
                        fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvSingleGridView["Key", e.RowIndex].Value), strTitle);                        
                    }
                }
            }
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "m_dgvSingleGridView_CellDoubleClick()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }
    /// <summary>
    /// Runs for every cell painted and resets the rate column's fonts and colour each time. The
    /// change therefore survives profile reloads without being set anywhere else.
    /// </summary>
    private void m_dgvSingleGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        try
        {
            // The style name is tested as text: an enum whose string does not contain "Underline"
            // gets the underline flag added.
            FontStyle fntstyle = m_dgvSingleGridView.Font.Style;
            if (!(Convert.ToString(fntstyle).Contains("Underline")))
            {
                fntstyle = m_dgvSingleGridView.Font.Style | FontStyle.Underline;
            }
            // fntstyle2 is the grid's own style whichever branch runs. The rate header therefore
            // keeps the plain grid style while its cells get the underline.
            FontStyle fntstyle2 = m_dgvSingleGridView.Font.Style;
            if (!(Convert.ToString(fntstyle).Contains("Regular")))
            {
                fntstyle2 = m_dgvSingleGridView.Font.Style;
            }

            // Until a zoom sets it, the first paint copies the grid's Font size. Later paints keep
            // that size even if the grid font changes another way.
            if (m_nFontSizePainting == 0)
            {
                m_nFontSizePainting = m_dgvSingleGridView.Font.Size;
            }
            // The rate column's cells are drawn underlined and red at the painting size. This is
            // the same column the double-click handler charts from.
            if (m_dgvSingleGridView.Columns.Contains("nIndexValue"))
            {
                m_dgvSingleGridView.Columns["nIndexValue"].HeaderCell.Style.Font = new Font(m_dgvSingleGridView.Font.FontFamily.Name, m_nFontSizePainting, fntstyle2);
                
                m_dgvSingleGridView.Columns["nIndexValue"].DefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.FontFamily.Name,m_nFontSizePainting,fntstyle);
                m_dgvSingleGridView.Columns["nIndexValue"].DefaultCellStyle.ForeColor = Color.Red;
            }
        }
        catch (Exception err)
        {
            // Errors here are logged under the name m_dgvGridViewNSA_CellPainting(), which is the
            // name to search for in the log.
            CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewNSA_CellPainting()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }
    private void m_dgvSingleGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
        try
        {
            // A new profile object is built on each move rather than editing the current one in
            // place.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            // m_objColumnInfo takes the profile as it stood before this move.
            m_objColumnInfo = m_objColumnInfoDefault;
            FillColumnProfile(m_dgvSingleGridView, ref objColumnInfo);
            // The profile built by FillColumnProfile from the single grid replaces the default.
            // Later width changes write into this new object.
            m_objColumnInfoDefault = objColumnInfo;
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "m_dgvSingleGridView_ColumnDisplayIndexChanged()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }

    private void m_dgvSingleGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
        try
        {
            // The width goes to the profile entry at the column's display index, not its position
            // in Columns. An index past the profile's entries throws and is only logged.
            m_objColumnInfoDefault.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;                         
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "m_dgvSingleGridView_ColumnWidthChanged()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }
    private void m_dgvSingleGridView_MouseUp(object sender, MouseEventArgs e)
    {
        // Clicking in the grid raises the form only while the flag is set, so after any double
        // click on the grid it stays where it is.
        if (m_bFlag)
        {
            this.BringToFront();
        }
    }
    private void m_dgvSingleGridView_MouseDown(object sender, MouseEventArgs e)
    {
        try
        {
            if (e.Button == MouseButtons.Right)
            {
                // The context menu's opening handler runs first, with null for both its sender and
                // its arguments. Anything it reads from them would fail here and be logged.
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hit = m_dgvSingleGridView.HitTest(e.X, e.Y);
                // Header and empty-area hits return a negative row or column index and leave the
                // selection as it is.
                if (hit.RowIndex >=0 && hit.ColumnIndex >= 0)
                {
                    // The cell under the pointer is marked selected. Cells already selected are
                    // not cleared here.
                    m_dgvSingleGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
                }
                
            }
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "m_dgvSingleGridView_MouseDown()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }

    private void m_dgvSingleGridView_KeyDown(object sender, KeyEventArgs e)
    {
        // F6 in the grid does what the chart menu item does, passing the key event's sender and
        // arguments on. Nothing happens if the menu item was never created.
        if (e.KeyCode == Keys.F6)
        {
            if (null != m_ToolStripMenuItemChart)
            {
                m_ToolStripMenuItemChart_Click(sender, e);
            }
        }
    }

    private void m_btnApplyForSingleGrid_Click(object sender, EventArgs e)
    {
        try
        {
            // The apply button reruns the request for the selected report type. Any exception from
            // it is logged here instead of reaching the click.
            GetFilteredReprtTypeInfo();
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "m_btnApplyForSingleGrid_Click()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
        }
    }

    /// <summary>
    /// Fills the first five entries of a profile whose m_objColumnAttr must already hold that many:
    /// Date, rate, change in bps, Key and chart symbol. It returns 0 when done. If the array is
    /// shorter, the index throws, and it logs and returns -1.
    /// </summary>
    private short ReturnDefaultProfileSingleGrid(ref CUIColumnInfo f_objColumnInfo)
    {       
        try
        { 
        // nCount is both the entry being filled and, at the end, the number of columns.
        int nCount = 0;
        // m_btName holds the column's name as ASCII bytes. These are the names the grid handlers
        // look columns up by.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Date");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_EFF_DATE;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("EffectiveDate");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
        // m_objColumnPos records where each named column sits in the profile: the date is entry 0
        // and the rate is entry 1.
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_DATE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 160;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_NINDEX_VALUE;
        // The rate column is shown as "Rate(%)". The double-click handler's chart titles end with
        // the same text.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Rate(%)");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nNetChange");
        // The net change column carries the change-in-bps id and is shown as "ChgInbps".
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_CHNG_IN_BPS;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ChgInbps");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NNET_CHANGE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;

        // Key and SymbolForChart come last. The double-click handler reads these two cells to pick
        // and title the chart.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        // Five columns are counted as selected, so all the entries filled above are shown.
        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;
        return 0;
        }
        catch (Exception err)
        {
            CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileSingleGrid()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
       
            return -1;
        }
    }

    /// <summary>
    /// Fills twelve entries for the GDP grid, with quarter-based columns in place of the
    /// month-based ones of the double-grid profile. It has no try block, so an entry past the
    /// array's end throws to the caller instead of returning -1. It returns 0 when done.
    /// </summary>
    private int ReturnDefaultProfileGDPGrid(ref CUIColumnInfo f_objColumnInfo)
    {
        int nCount = 0;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SDESCRIPTION;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Index");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 160;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_NINDEX_VALUE;
        // The value column is shown as "FrequencyValue", the index title constant.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_INDEX);
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("QAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_Q_AGO;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("QtrAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        // The quarter-ago column is recorded in the month-ago position slot. Code reading
        // TERMINAL_COLUMN_MO_AGO finds it at entry 2.
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MO_AGO = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("YrAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_YR_AGO;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("YrAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_YR_AGO = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("%ChngQ");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_PER_CHNG_Q;
        // The quarter change column is shown as "ChgQoQ(%)" and recorded in the month-change
        // position slot, at entry 4.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_QUATER);
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PER_CHNG_M = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChange");        
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_NPERCENT_CHANGE;
        // Year-on-year change is shown as "ChgYoY(%)", without the star that the double-grid
        // profile puts on it.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_PERCENT);
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;        
        nCount++;

        // Entries 6 to 11 are the key and chart symbol columns: the row's own, then the index's,
        // then the month's.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART;        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY_FOR_INDEX;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_INDEX = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART_FOR_INDEX;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY_FOR_MONTH;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_MONTH = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART_FOR_MONTH;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;
     
        // Twelve columns are counted as selected: entries 0 to 11.
        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;
        return 0;
    }

    /// <summary>
    /// Fills the same twelve entries as the GDP profile, but with month-ago and month-change
    /// columns. It returns 0 when done, and logs and returns -1 if any entry is out of range.
    /// </summary>
    private short ReturnDefaultProfileDoubleGrid(ref CUIColumnInfo f_objColumnInfo)
    {
        try
        { 
        int nCount = 0;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("sDescription");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SDESCRIPTION;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Index");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 160;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nIndexValue");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_NINDEX_VALUE;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_CHART_TITLE_INDEX);
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDEX_N_VALUE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("MoAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_MO_AGO;
        // The month-ago column is shown as "*MoAgo". Its two change columns are also shown with a
        // leading star.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("*MoAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MO_AGO = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("YrAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_YR_AGO;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("YrAgo");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_YR_AGO = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("%ChngM");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_PER_CHNG_M;
        // Month-on-month change sits at entry 4 and is recorded in TERMINAL_COLUMN_PER_CHNG_M.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("*ChgMoM(%)");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PER_CHNG_M = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;
        nCount++;
        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nPercentChange");        
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_NPERCENT_CHANGE;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("*ChgYoY(%)");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHANGE = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 100;        
        nCount++;

        // As in the GDP profile, entries 6 to 11 hold the key and chart symbol columns for the
        // row, the index and the month.
        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART;        
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY_FOR_INDEX;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_INDEX = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART_FOR_INDEX;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForIndex");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_INDEX = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_KEY_FOR_MONTH;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("KeyForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY_FOR_MONTH = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;

        f_objColumnInfo.m_objColumnAttr[nCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_nColoumnId = (int)ECOLUMN_ID.COLUMN_ID_SYMBOL_FOR_CHART_FOR_MONTH;
        f_objColumnInfo.m_objColumnAttr[nCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChartForMonth");
        f_objColumnInfo.m_objColumnAttr[nCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART_FOR_MONTH = nCount;
        f_objColumnInfo.m_objColumnAttr[nCount].m_nWidth = 80;
        nCount++;
     
        // The count of twelve makes every entry above visible in the grid.
        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nCount;
        return 0;
        }
        catch (Exception err)
        {
            // Logged with the builder's name. The -1 tells the caller that the profile may be only
            // partly filled.
            CErrorLog.WriteLog(m_strFormName, "ReturnDefaultProfileDoubleGrid()", err.Message, (short)CErrorLog.ERRORTYPE.ERROR_TYPE_ALERT);
            return -1;
        }
    }    
}
}
