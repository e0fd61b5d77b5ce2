/*
 * Builds the request filter for the economic-indicator report picked in this form, runs the
 * from/to calendar pickers, tracks the splitter, zooms the grids, and loads and saves each
 * report's grid column layout in an XML settings file. FillFilterCriteria turns the report type,
 * period combos, date boxes and page box into a pipe-delimited key=value string.
 * ReadECOINDUISettings fills a CUIColumnInfo from the file section for a report title or from a
 * default profile, and WriteECOINDXmlUISettings replaces that section with the current layout.
 * Dates move between text and whole seconds counted from 01/01/1980 in both the filter and the
 * calendar seeding. Shared fields such as m_strRequestDate, m_nTimeStamp and the calendar
 * instances carry state between calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using System.IO;
using System.Xml;
using TickerPlant_UI;
using FennoRel;


namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {

        /// <summary>
        /// Builds the request filter from the selected report type and writes it to f_strFilter.
        /// Returns 0 on success, or -1 after logging when any step throws (an unparseable date or
        /// page number, for example), in which case f_strFilter is left unchanged. A report type
        /// that matches no case sets the filter to an empty string.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            // Holds the numeric table id for the chosen report. If a period combo holds neither
            // expected text, it stays 0 and the filter carries table option 0.
            int strUsCpi = 0;
            try
            {
                string str = "";
                int nStartTime = 0;
                int nEndTime = 0;
                string strFromDate = "";
                string strToDate = "";

                DateTime TimeFromDate = new DateTime();
                DateTime TimeToDate = new DateTime();

                TimeSpan span1 = new TimeSpan();
                TimeSpan span2 = new TimeSpan();
                int currentPage = 0;
                // Each case emits key=value pairs whose keys are enmEcoIndicatorFilter values cast
                // to int, with a leading and a trailing '|'. For example, US-CPI yields "|<table
                // option key>=<US_CPI id>|<date select key>=<m_strRequestDate>|".
                switch (m_TPComboBoxReportType.Text)
                {
                    case "US-CPI":
                        strUsCpi = (int)enmEcoIndicatorData.US_CPI;
                        // The date sent is whatever m_strRequestDate holds at this moment; this
                        // case does not change it.
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "US-PPI":
                        strUsCpi = (int)enmEcoIndicatorData.US_PPI;
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "US-FedRate":
                        strUsCpi = (int)enmEcoIndicatorData.US_FED;
                        // Both date boxes must be non-empty to send a range; if either is blank,
                        // both bounds go out as -1.
                        if (m_TPTextBoxFromDate.Text != "" && m_TPTextBoxToDate.Text != "")
                        {
                            strFromDate = m_TPTextBoxFromDate.Text;
                            strToDate = m_TPTextBoxToDate.Text;

                            TimeFromDate = DateTime.Parse(strFromDate);
                            TimeToDate = DateTime.Parse(strToDate);

                            // Dates are turned into whole seconds counted from midnight on
                            // 01/01/1980, the same base the calendar buttons use to turn server
                            // time back into a date.
                            DateTime dtm1970 = DateTime.Parse("01/01/1980");

                            span1 = TimeFromDate.Date - dtm1970.Date;
                            // The start bound is the first second of the from-day: a from date of
                            // 01/03/1980 gives a span of 2 days, so 2 * 86400 = 172800.
                            nStartTime = span1.Days * 24 * 60 * 60;

                            span2 = TimeToDate.Date - dtm1970.Date;
                            // The end bound is the last second of the to-day, found as the start
                            // of the next day minus one: a to date of 01/03/1980 gives (2 + 1) *
                            // 86400 - 1 = 259199. This is int arithmetic, which holds its range
                            // while the day count stays below 24855.
                            nEndTime = ((span2.Days + 1) * 24 * 60 * 60) - 1;
                        }
                        else
                        {
                            nStartTime = -1;
                            nEndTime = -1;
                        }

                        // When the page box is hidden, page 1 is requested. Otherwise its text
                        // must parse as an integer, or the method fails with -1.
                        if (m_TPTextBoxCurrentPage.Visible == false)
                        {
                            currentPage = 1;
                        }
                        else
                        {
                            currentPage = Convert.ToInt32(m_TPTextBoxCurrentPage.Text);
                        }

                        // FedRate sends a time range and a page number instead of a single date:
                        // four pairs for table, from-time, to-time and jump units.
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION) + "="
                              + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_FROM_TIME_SELECT) + "="
                              + nStartTime + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_TO_TIME_SELECT) + "="
                              + nEndTime + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_JUMP_UNITS_SELECT) + "="
                              + currentPage + '|';
                        break;

                    case "CA-CPI":
                        // The Monthly/Yearly combo chooses between this country's monthly table
                        // and its yearly-only table.
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.CA_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.CA_CPI_ONLY_YRLY;
                            // Choosing Yearly overwrites the shared financial-year and
                            // request-date fields with the selected year. Any later use of
                            // m_strRequestDate then sees the year rather than the earlier date.
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "JAPAN-CPI":
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.JAPAN_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.JAPAN_CPI_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "UK-CPI":
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.UK_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.UK_CPI_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "ITALY-CPI":
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.ITALY_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.ITALY_CPI_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "FRANCE-CPI":
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.FRANCE_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.FRANCE_CPI_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;

                    case "GERMANY-CPI":
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.GERMANY_CPI;
                        }
                        else if (m_TPComboBoxReportMY.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.GERMANY_CPI_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;
                    case "US-GDP":
                        // GDP uses its own Quarterly/Yearly combo; Yearly again replaces the
                        // request date with the chosen year.
                        if (m_TPComboBoxReportGDP.Text == DEF_QUATERLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.US_GDP;
                        }
                        else if (m_TPComboBoxReportGDP.Text == DEF_YEARLY)
                        {
                            strUsCpi = (int)enmEcoIndicatorData.US_GDP_ONLY_YRLY;
                            m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                            m_strRequestDate = m_strCurrentFinancialYear;
                        }
                        str = Convert.ToString('|') + Convert.ToString((int)enmEcoIndicatorFilter.CP_TABLE_OPTION)
                            + "=" + strUsCpi + '|' + Convert.ToString((int)enmEcoIndicatorFilter.CP_DATE_SELECT)
                            + "=" + m_strRequestDate + '|';
                        break;
                }
                f_strFilter = str;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", Ex.Message, (short)(EnumErrorLevel.FATAL));
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// These texts are compared ordinally and case-sensitively against the period combo boxes,
        /// so they must match the items those combos show exactly.
        /// </summary>
        private const string DEF_MONTHLY = "Monthly";
        private const string DEF_QUATERLY = "Quarterly";
        private const string DEF_YEARLY = "Yearly";

        /// <summary>
        /// Records the splitter position for every report type except US-FedRate. It also applies,
        /// at most once, a main splitter distance supplied from a workspace.
        /// </summary>
        private void m_SplitContainerCPIReport_SplitterMoved(object sender, SplitterEventArgs e)
        {
            try
            {
                if (m_TPComboBoxReportType.Text != DEF_US_FEDRATE)
                {
                    m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;

                    // Once the workspace distance has been applied, this handler detaches itself.
                    // The current move is still recorded, but later moves reach only the Moving
                    // handler.
                    if (m_bSetMainSplitDistance == true)
                    {
                        m_SplitContainerCPIReport.SplitterMoved -= new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerCPIReport_SplitterMoved);
                    }
                    else
                    {
                        if (m_bIsSpliiterFromWorkSpace == true)
                        {
                            if (MainSplitterDistance != 0)
                            {
                                // A restored distance is applied only when it is non-zero and
                                // smaller than the form height.
                                if (MainSplitterDistance < this.Height)
                                {
                                    // The flag is set before SplitterDistance is assigned. If the
                                    // assignment raises this event again, that call takes the
                                    // detach branch instead of reapplying the distance.
                                    m_bSetMainSplitDistance = true;
                                    m_SplitContainerCPIReport.SplitterDistance = MainSplitterDistance;
                                }
                            }
                        }
                    }
                    m_nSplitContainerPanel2Height = e.SplitY;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerCPIReport_SplitterMoved()", Ex.Message, (short)(EnumErrorLevel.FATAL));
            }
        }

        /// <summary>
        /// Tracks the live position while the user drags, with the same US-FedRate exclusion as the
        /// Moved handler. It stays attached even after that handler detaches.
        /// </summary>
        private void m_SplitContainerCPIReport_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (m_TPComboBoxReportType.Text != DEF_US_FEDRATE)
            {
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                m_nSplitContainerPanel2Height = e.SplitY;
            }
        }

        /// <summary>
        /// Opens the from-date calendar modally at the mouse pointer and copies the picked date
        /// into the from-date box.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so the field only holds a value from this click.
                m_strSelectedFromDate = "";
                // A non-empty box rebuilds the calendar seeded from the typed date and disposes
                // the previous calendar. Text that does not convert to a date throws, and the
                // exception is only logged.
                if (m_TPTextBoxFromDate.Text != "")
                {
                    CFrmCalender objPrevCalenderFrom = m_objFrmCalenderFrom;
                    m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    if (objPrevCalenderFrom != null)
                    {
                        objPrevCalenderFrom.Dispose();
                    }
                }

                // With an empty box, an existing calendar is reused as it is and keeps whatever
                // date it last showed.
                if (m_objFrmCalenderFrom != null)
                {
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();

                }
                else
                {
                    // When the box is empty and no calendar exists yet, the calendar is seeded
                    // from server time in seconds since 01/01/1980, so 86400 opens on 01/02/1980.
                    // Without a time callback, the last stored m_nTimeStamp is used.
                    if (m_pfnGetCurrentServerTime != null)
                    {
                        m_pfnGetCurrentServerTime(ref m_nTimeStamp);
                    }
                    DateTime dtm1970 = DateTime.Parse("01/01/1980");
                    DateTime dt1 = dtm1970.AddSeconds(m_nTimeStamp);
                    m_objFrmCalenderFrom = new CFrmCalender(dt1);
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                // The picked date comes back through the static CUIFunctions.CalenderDate rather
                // than from the calendar instance. The box is updated whenever that value is not
                // null.
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", Ex.Message, (short)(EnumErrorLevel.FATAL));
            }
        }

        /// <summary>
        /// Works the same way as the from-date button, but uses its own calendar instance, its own
        /// selected-date field and the to-date box.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {

            try
            {
                m_strSelectedToDate = "";
                if (m_TPTextBoxToDate.Text != "")
                {
                    CFrmCalender objPrevCalenderTo = m_objFrmCalenderTo;
                    m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                    if (objPrevCalenderTo != null)
                    {
                        objPrevCalenderTo.Dispose();
                    }
                }

                if (m_objFrmCalenderTo != null)
                {
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();

                }
                else
                {
                    if (m_pfnGetCurrentServerTime != null)
                    {
                        m_pfnGetCurrentServerTime(ref m_nTimeStamp);
                    }
                    DateTime dtm1970 = DateTime.Parse("01/01/1980");
                    DateTime dt1 = dtm1970.AddSeconds(m_nTimeStamp);
                    m_objFrmCalenderTo = new CFrmCalender(dt1);
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", Ex.Message, (short)(EnumErrorLevel.FATAL));
            }
        }

        /// <summary>
        /// Fills f_objColumnInfo with the grid column layout for the report titled
        /// f_strReprotTitle. The layout comes from the XML settings file or, when no stored layout
        /// applies, from a default profile chosen by title and the period combos. Returns 0 on
        /// success and -1 after logging if reading or parsing throws; f_strName is not read.
        /// </summary>
        private short ReadECOINDUISettings(string f_strReprotTitle, string f_strName, ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Without a settings file, each known title gets a default: the single grid for
                // FedRate, the double grid for US CPI and PPI, and for country CPIs the double
                // grid when Monthly and the yearly layout otherwise.
                if (File.Exists(m_strColumSettingFilePath) == false)
                {
                    if (f_strReprotTitle == DEF_US_FEDRATE)
                    {
                        ReturnDefaultProfileSingleGrid(ref f_objColumnInfo);
                    }
                    else if (f_strReprotTitle == DEF_US_CPI || f_strReprotTitle == DEF_US_PPI)
                    {
                        ReturnDefaultProfileDoubleGrid(ref f_objColumnInfo);
                    }
                    else if (f_strReprotTitle == DEF_CA_CPI || f_strReprotTitle == DEF_UK_CPI || f_strReprotTitle == DEF_ITALY_CPI ||
                        f_strReprotTitle == DEF_FRANCE_CPI || f_strReprotTitle == DEF_GERMANY_CPI || f_strReprotTitle == DEF_JAPAN_CPI)
                    {
                        if (m_TPComboBoxReportMY.Text == DEF_MONTHLY)
                        {
                            ReturnDefaultProfileDoubleGrid(ref f_objColumnInfo);
                        }
                        else
                        {
                            ReturnDefaultProfileDoubleGridCAYrly(ref f_objColumnInfo);
                        }
                    }
                    // This is a separate if, not part of the chain above. GDP uses the quarterly
                    // GDP layout for Quarterly or any other text, and the yearly layout only for
                    // Yearly.
                    if (f_strReprotTitle == DEF_US_GDP)
                    {
                        if (m_TPComboBoxReportGDP.Text == DEF_QUATERLY)
                        {
                            ReturnDefaultProfileGDPGrid(ref f_objColumnInfo);
                        }
                        else if (m_TPComboBoxReportGDP.Text == DEF_YEARLY)
                        {
                            ReturnDefaultProfileDoubleGridCAYrly(ref f_objColumnInfo);

                        }
                        else
                        {
                            ReturnDefaultProfileGDPGrid(ref f_objColumnInfo);
                        }
                    }
                    return 0;
                }

                string strNodeName = "";

                // Picks the section name inside the file: every CPI report shares one "CPI"
                // section, PPI and FedRate have their own, and GDP uses "GDP". Other titles leave
                // it empty.
                if (f_strReprotTitle == DEF_US_FEDRATE)
                    strNodeName = DEF_US_FED;
                else if (f_strReprotTitle == DEF_US_CPI || f_strReprotTitle == DEF_CA_CPI || f_strReprotTitle == DEF_UK_CPI || f_strReprotTitle == DEF_ITALY_CPI ||
                    f_strReprotTitle == DEF_GERMANY_CPI || f_strReprotTitle == DEF_FRANCE_CPI || f_strReprotTitle == DEF_JAPAN_CPI)
                    strNodeName = "CPI";
                else if (f_strReprotTitle == DEF_US_PPI)
                    strNodeName = DEF_US_PPINODE;
                else if (f_strReprotTitle == DEF_US_GDP)
                    strNodeName = "GDP";



                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities referenced by
                // the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                if (xmlDoc.HasChildNodes == true)
                {
                    // An element named after this form (base.Name) must exist before any stored
                    // layout is used.
                    XmlNodeList colnodeList = xmlDoc.GetElementsByTagName(base.Name);

                    if (colnodeList.Count > 0)
                    {
                        XmlNode colRootNode = colnodeList[0];

                        // The section is looked up across the whole document, and only its first
                        // match is read.
                        XmlNodeList NodeRootList = xmlDoc.GetElementsByTagName(strNodeName);

                        if (NodeRootList.Count > 0)
                        {
                            XmlNode RootNode = NodeRootList[0];

                            if (RootNode.HasChildNodes)
                            {
                                int ncol = 0;

                                foreach (XmlNode childColNode in RootNode.ChildNodes)
                                {
                                    XmlNode ColumnNode = (XmlNode)childColNode;
                                    if (ColumnNode.Name == DEF_COLUMNINFO)
                                    {
                                        // Each ColumnInfo text is pipe-separated as
                                        // id|name|display name|~|width|sort|alignment, the format
                                        // WriteECOINDXmlUISettings produces; field 3 is skipped. A
                                        // missing field, or a non-numeric id, width or sort,
                                        // throws and ends the whole read with -1, leaving already
                                        // filled columns in place.
                                        string[] strValue = ColumnNode.InnerText.Split(new char[] { '|' });
                                        f_objColumnInfo.m_objColumnAttr[ncol].m_nColoumnId = Convert.ToInt32(strValue[0]);
                                        f_objColumnInfo.m_objColumnAttr[ncol].m_btName = System.Text.Encoding.ASCII.GetBytes(strValue[1]);
                                        f_objColumnInfo.m_objColumnAttr[ncol].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(strValue[2]);
                                        f_objColumnInfo.m_objColumnAttr[ncol].m_nWidth = Convert.ToInt32(strValue[4]);
                                        f_objColumnInfo.m_objColumnAttr[ncol].m_nColumnSort = Convert.ToInt16(strValue[5]);

                                        // Alignment is parsed in its own try, so an entry without
                                        // a seventh field is still counted. Alignment text
                                        // matching neither constant keeps the column's previous
                                        // alignment.
                                        try
                                        {
                                            if (CUIConstants.DEF_MIDDLERIGHT == strValue[6])
                                            {
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                            }

                                            else if (CUIConstants.DEF_MIDDLELEFT == strValue[6])
                                            {
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            CErrorLog.WriteLog(m_strFormName, "ReadECOINDUISettings()", ex.Message, (short)(EnumErrorLevel.FATAL));
                                        }

                                        // ncol indexes m_objColumnAttr directly, so the section
                                        // must not hold more ColumnInfo entries than that array
                                        // has slots.
                                        ncol++;

                                    }
                                }
                                // The selected-column count becomes exactly the number of
                                // ColumnInfo children read.
                                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = ncol;
                            }

                        }
                        else
                        {
                            // The requested section is absent, so the code checks whether the file
                            // uses any section at all.
                            XmlNodeList nodesPPI = xmlDoc.GetElementsByTagName(DEF_US_PPINODE);
                            XmlNodeList nodesCPI = xmlDoc.GetElementsByTagName("CPI");
                            XmlNodeList nodesFedrate = xmlDoc.GetElementsByTagName(DEF_US_FED);
                            // With no PPI, CPI or FedRate section, the file holds a flat layout
                            // with ColumnInfo entries directly under the form element. FedRate
                            // ignores it and takes its default; other reports read it.
                            if (nodesPPI.Count == 0 && nodesCPI.Count == 0 && nodesFedrate.Count == 0)
                            {
                                if (f_strReprotTitle == DEF_US_FEDRATE)
                                {
                                    ReturnDefaultProfileSingleGrid(ref f_objColumnInfo);
                                }
                                else
                                {
                                    XmlNode RootNode = colnodeList[0];

                                    if (RootNode.HasChildNodes)
                                    {
                                        int ncol = 0;

                                        foreach (XmlNode childColNode in RootNode.ChildNodes)
                                        {
                                            XmlNode ColumnNode = (XmlNode)childColNode;
                                            if (ColumnNode.Name == DEF_COLUMNINFO)
                                            {
                                                string[] strValue = ColumnNode.InnerText.Split(new char[] { '|' });
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_nColoumnId = Convert.ToInt32(strValue[0]);
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_btName = System.Text.Encoding.ASCII.GetBytes(strValue[1]);
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(strValue[2]);
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_nWidth = Convert.ToInt32(strValue[4]);
                                                f_objColumnInfo.m_objColumnAttr[ncol].m_nColumnSort = Convert.ToInt16(strValue[5]);

                                                try
                                                {
                                                    if (CUIConstants.DEF_MIDDLERIGHT == strValue[6])
                                                    {
                                                        f_objColumnInfo.m_objColumnAttr[ncol].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                                                    }

                                                    else if (CUIConstants.DEF_MIDDLELEFT == strValue[6])
                                                    {
                                                        f_objColumnInfo.m_objColumnAttr[ncol].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    CErrorLog.WriteLog(m_strFormName, "ReadECOINDUISettings()", ex.Message, (short)(EnumErrorLevel.FATAL));
                                                }

                                                ncol++;
                                            }
                                        }
                                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = ncol;
                                    }
                                }
                            }
                            else
                            {
                                // Some other section exists but not this one. FedRate, US CPI and
                                // US PPI fall back to defaults, and other titles leave
                                // f_objColumnInfo as passed in.
                                if (f_strReprotTitle == DEF_US_FEDRATE)
                                {
                                    ReturnDefaultProfileSingleGrid(ref f_objColumnInfo);
                                }
                                else if (f_strReprotTitle == DEF_US_CPI || f_strReprotTitle == DEF_US_PPI)
                                {
                                    ReturnDefaultProfileDoubleGrid(ref f_objColumnInfo);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The file has no element for this form, and only FedRate, US CPI and US
                        // PPI receive defaults here.
                        if (f_strReprotTitle == DEF_US_FEDRATE)
                        {
                            ReturnDefaultProfileSingleGrid(ref f_objColumnInfo);
                        }
                        else if (f_strReprotTitle == DEF_US_CPI || f_strReprotTitle == DEF_US_PPI)
                        {
                            ReturnDefaultProfileDoubleGrid(ref f_objColumnInfo);
                        }
                    }
                }


            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ReadECOINDUISettings()", Ex.Message, (short)(EnumErrorLevel.FATAL));
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Saves the current column layout for m_strReportTitle. It removes the old section from
        /// the settings file, then appends a freshly built one under the form's element. Only
        /// US-CPI, US-PPI and US-FedRate are mapped to a section name and a column source here, and
        /// failures are only logged.
        /// </summary>
        private void WriteECOINDXmlUISettings()
        {
            try
            {
                string strNodeName = "";
                if (m_strReportTitle == DEF_US_FEDRATE)
                    strNodeName = DEF_US_FED;
                else if (m_strReportTitle == DEF_US_CPI)
                    strNodeName = "CPI";
                else if (m_strReportTitle == DEF_US_PPI)
                    strNodeName = DEF_US_PPINODE;


                if (File.Exists(m_strColumSettingFilePath) == true)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;

                    xmlDoc.LoadXml(File.ReadAllText(m_strColumSettingFilePath));

                    if (xmlDoc.HasChildNodes == true)
                    {
                        XmlNodeList nodesCol = xmlDoc.GetElementsByTagName(base.Name);
                        if (nodesCol.Count > 0)
                        {
                            XmlNodeList nodesPPI = xmlDoc.GetElementsByTagName(DEF_US_PPINODE);
                            XmlNodeList nodesCPI = xmlDoc.GetElementsByTagName("CPI");
                            XmlNodeList nodesFedrate = xmlDoc.GetElementsByTagName(DEF_US_FED);
                            // A form element without any section uses the flat layout, so the
                            // whole form element is dropped and rebuilt with sections.
                            if (nodesPPI.Count == 0 && nodesCPI.Count == 0 && nodesFedrate.Count == 0)
                            {
                                nodesCol[0].ParentNode.RemoveChild(nodesCol[0]);
                            }
                            else
                            {
                                // Otherwise only the first element for this report's section is
                                // removed, leaving other reports' sections in place.
                                XmlNodeList nodesIndex = xmlDoc.GetElementsByTagName(strNodeName);
                                if (nodesIndex.Count > 0)
                                {
                                    nodesIndex[0].ParentNode.RemoveChild(nodesIndex[0]);
                                }
                            }
                        }
                    }
                    xmlDoc.Save(m_strColumSettingFilePath);
                }
                else
                {
                    // With no file, a document whose only content is an empty root element named
                    // "xml" is created. This gives the reload below a document element to append
                    // to.
                    XmlTextWriter xmlTextFirst = new XmlTextWriter(m_strColumSettingFilePath, null);

                    xmlTextFirst.WriteStartElement("xml");

                    xmlTextFirst.WriteEndElement();

                    xmlTextFirst.Close();

                }

                // The file is read back so the appends below work on the state just saved.
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.XmlResolver = null;
                xmlDoc1.LoadXml(File.ReadAllText(m_strColumSettingFilePath));
                XmlNodeList nodeList = xmlDoc1.GetElementsByTagName(base.Name);
                XmlNode node;
                if (nodeList.Count > 0)
                {
                    node = nodeList[0];
                }
                else
                {
                    // A new form element is created when none exists; it is attached to the root
                    // only at the end.
                    node = xmlDoc1.CreateNode(XmlNodeType.Element, base.Name, "");
                }

                CUIColumnInfo objInfo = new CUIColumnInfo();
                string strMName = "";

                switch (m_strReportTitle)
                {
                    case DEF_US_CPI:
                        // Chooses the column source per report: the multi-grid info for CPI, the
                        // PPI multi-grid info for PPI, and the default single-grid info for
                        // FedRate.
                        objInfo = m_objColumnInfoMulti;
                        strMName = "CPI";
                        break;

                    case DEF_US_PPI:
                        objInfo = m_objColumnInfoMultiPPI;
                        strMName = DEF_US_PPINODE;
                        break;

                    case DEF_US_FEDRATE:
                        objInfo = m_objColumnInfoDefault;
                        strMName = DEF_US_FED;
                        break;
                }

                XmlNode innerNode = xmlDoc1.CreateNode(XmlNodeType.Element, strMName, "");
                // Only the first m_nNoOfSelectedColumns attributes are written, in array order,
                // which is the order ReadECOINDUISettings fills them back.
                int nTotColumns = objInfo.ColumnProperites.m_nNoOfSelectedColumns;

                for (int col = 0; col < nTotColumns; col++)
                {
                    // Names are written with trailing null characters removed from their byte
                    // arrays. Field 3 is a fixed "~", and alignment is written as the enum's name.
                    XmlNode node2 = xmlDoc1.CreateNode(XmlNodeType.Element, DEF_COLUMNINFO, "");

                    //Default|Save COLUMNNAME|Trim(COL.COLUMNNAME)|COLUMNNAME|WIDTH|COLUMNSORT|ALIGNMENT
                    node2.InnerText = objInfo.m_objColumnAttr[col].m_nColoumnId.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(objInfo.m_objColumnAttr[col].m_btName) + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(objInfo.m_objColumnAttr[col].m_btDisplayName) + '|' + "~" + '|' + objInfo.m_objColumnAttr[col].m_nWidth.ToString() + '|' + objInfo.m_objColumnAttr[col].m_nColumnSort.ToString()
                        + '|' + objInfo.m_objColumnAttr[col].m_Alignment.ToString();
                    innerNode.AppendChild(node2);
                }
                node.AppendChild(innerNode);
                // Appending an element already in the document moves it to the end of the root. An
                // existing form element therefore ends up there once rather than being duplicated.
                xmlDoc1.DocumentElement.AppendChild(node);

                xmlDoc1.Save(m_strColumSettingFilePath);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "WriteECOINDXmlUISettings()", Ex.Message, (short)(EnumErrorLevel.FATAL));
            }
        }

        /// <summary>
        /// Enlarges the cell and header fonts of all three grids by two points, using the single
        /// grid's current cell font size as the base.
        /// </summary>
        private void m_btnZoomInSingleGrid_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_bFlag)
                {
                    BringToFront();
                }
                // Convert.ToInt32 rounds the float size to the nearest integer, so 8.25 becomes 8
                // and the next size is 10.
                m_nCurrentFont = Convert.ToInt32(m_dgvSingleGridView.DefaultCellStyle.Font.Size);

                // Growth stops once the size exceeds 20: a size of 20 still grows to 22, and after
                // that further clicks change nothing.
                if (m_nCurrentFont > 20)
                {
                    //Do Nothing
                }
                else
                {
                    m_nCurrentFont = m_nCurrentFont + 2;

                    // Each new font keeps the family and style of that grid's own Font property;
                    // only the size changes.
                    m_dgvSingleGridView.DefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, m_nCurrentFont,
                                                                                                m_dgvSingleGridView.Font.Style);
                    m_dgvSingleGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvSingleGridView.Font.Name, m_nCurrentFont,
                                                                                                m_dgvSingleGridView.Font.Style);


                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont,
                                                                                                m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont,
                                                                                                m_dgvGridView.Font.Style);
                    m_dgvGridViewNSA.DefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont,
                                                                                                m_dgvGridViewNSA.Font.Style);
                    m_dgvGridViewNSA.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewNSA.Font.Name, m_nCurrentFont,
                                                                                                m_dgvGridViewNSA.Font.Style);

                    m_nFontSizePainting = 0;
                    // The new size is kept for painting and is also pushed into the visual
                    // workspace settings when a workspace is attached.
                    m_nFontSizePainting = m_nCurrentFont;
                    // Change the Font Size in VisusalWorkSpace

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomInSingleGrid_Click()", Ex.Message, (short)(EnumErrorLevel.FATAL));
            }

        }

    }

}
