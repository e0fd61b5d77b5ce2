/*
 * Builds the news filter dialog's behaviour: the OK handler validates the filter and saves it,
 * while the other handlers manage colour pickers, date-mode switching and calendar pop-ups.
 * Several loaders fill the filter combo boxes from XML code files. OK checks, in order, the name,
 * the typed date range (only in enter-date mode), CheckIfFileExist and a set of reserved names.
 * Only when every check passes does it call WriteInXml with m_nFilterModifyFlag and close. The
 * calendar buttons depend on shared static state: they raise m_eventCalenderProcess and then copy
 * CUIFunctions.m_strCalenderDate, so the handler must set that field before it returns. The combo
 * loaders read a file into a fresh DataSet, bind its first table, log any exception at level 3 and
 * return 0 whatever happened.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_UI;
using FennoRel;
using System.IO;

namespace NorviNor
{
    public partial class CFrmNewsFiltersTab : Form
    {
        /// <summary>
        /// Any failed check returns early and leaves the dialog open with the user's input intact,
        /// apart from the name box in the reserved-name case. Saving and closing happen only at the
        /// very end, after all checks have passed.
        /// </summary>
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            // Trimming first means leading or trailing spaces neither hide a letter nor make a
            // name differ from a reserved one. For example, "  Gold " becomes "Gold".
            String strFilterName = m_TxtBoxFilterName.Text.Trim();

            // validation of the filter name
            bool bIsNameFilter = false;
            // The Length test short-circuits, so Char.IsLetter(string, 0) is never reached on an
            // empty string, where it would throw. "1Gold" and "" fail; "Gold1" passes. Any Unicode
            // letter counts, not just A–Z.
            bIsNameFilter = strFilterName.Length > 0 && Char.IsLetter(strFilterName, 0);
            if (bIsNameFilter == false)
            {
                // The form's own caption is passed as the second argument to the message box.
                CTopMostMessageBox.Show("First Character of FilterName should be a Letter", Text);
                return;
            }

            // In select-period mode this whole block is skipped. The radio handlers have already
            // cleared the date boxes in that mode, so no date text is read.
            if (m_RdBtnEnterDate.Checked)
            {
                // Blank boxes are rejected first, with their own message.
                if (m_TxtBoxFromDate.Text == "" || m_TxtBoxToDate.Text == "")
                {
                    CTopMostMessageBox.Show("Date can not be blank", Text);
                    return;
                }
                else
                {
                    // The same variable is passed by ref and also receives the validator's return
                    // value. A result of -1 from either validator means the range was refused.
                    int nRetVal = 0;

                    // Text that is not a valid date is rejected with a message. Parsing follows
                    // the current culture's date format.
                    DateTime dtFromDate;
                    DateTime dtToDate;
                    if (!DateTime.TryParse(m_TxtBoxFromDate.Text, out dtFromDate) || !DateTime.TryParse(m_TxtBoxToDate.Text, out dtToDate))
                    {
                        CTopMostMessageBox.Show("Invalid date", Text);
                        return;
                    }
                    // The end bound handed to the validators is midnight of the day after the
                    // typed date. A To date parsed as midnight on day 10 becomes midnight on day
                    // 11, so every time on the typed day falls before the bound. The From date is
                    // passed unchanged.
                    dtToDate = dtToDate.AddDays(1);


                    // validation of date
                    if (m_strNewsSource == "TickerNews")
                    {
                        // The source name is compared exactly and case-sensitively. Only
                        // "TickerNews" goes to ValidateLorvaDexDate; every other source, including
                        // a differently cased spelling, goes to ValidateDate.
                        nRetVal = ValidateLorvaDexDate(dtFromDate, dtToDate, ref nRetVal);
                        if (nRetVal == -1)
                        {
                            return;
                        }
                    }
                    else
                    {
                        nRetVal = ValidateDate(dtFromDate, dtToDate, ref nRetVal);
                        if (nRetVal == -1)
                        {
                            return;
                        }
                    }
                }
            }

            //Added for Check if the User Save xml Request file alreday exists
            if (CheckIfFileExist() == -1)
            {
                // A -1 here stops the handler before the reserved-name check and before anything
                // is written.
                return;
            }

            // This compares the trimmed name, and the match is exact and
            // case-sensitive. On a match the name box is cleared so the user must type a new one.
            if (strFilterName == "ALL" || strFilterName == "EQUITY" || strFilterName == "COMMODITY" || strFilterName == "BANKERS")
            {
                CTopMostMessageBox.Show("This Filter already exists", Text);
                m_TxtBoxFilterName.Text = "";
                return;
            }
            else
            {
                int nRetVal = -1;

                // Writing happens only here, after every validation has passed. The current
                // m_nFilterModifyFlag value is passed through unchanged, and Close runs straight
                // after the write.
                WriteInXml(m_nFilterModifyFlag);

                Close();
            }

        }

        /// <summary>
        /// All four colour buttons share one ColorDialog, which keeps its Color between openings,
        /// so each opens with the last colour picked on any of them. Setting ForeColor and
        /// BackColor to the same value turns the button into a plain colour swatch. Cancelling the
        /// dialog leaves the button unchanged.
        /// </summary>
        private void m_BtnNewsHeadlineEvenColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsHeadlineEvenColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsHeadlineEvenColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Same swatch pattern as the even-headline button, using the shared dialog.
        /// </summary>
        private void m_BtnNewsHeadlineOddColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsHeadlineOddColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsHeadlineOddColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Same swatch pattern; the chosen colour stays only on this button's colours until the
        /// filter is written.
        /// </summary>
        private void m_BtnNewsBackgroundEvenColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsBackgroundEvenColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsBackgroundEvenColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Same swatch pattern as the other three colour buttons.
        /// </summary>
        private void m_BtnNewsBackgroundOddColor_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == m_ColorDialogFilterOption.ShowDialog(this))
            {
                m_BtnNewsBackgroundOddColor.ForeColor = m_ColorDialogFilterOption.Color;
                m_BtnNewsBackgroundOddColor.BackColor = m_ColorDialogFilterOption.Color;
            }
        }

        /// <summary>
        /// Closes without calling WriteInXml, so nothing typed or picked in the dialog is saved.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Period mode and enter-date mode are exclusive. Checking period mode enables the combo,
        /// disables both calendar buttons and clears the date boxes, so stale dates cannot be kept.
        /// Unchecking it reverses the enabled states but leaves the date boxes as they are.
        /// </summary>
        private void m_RdBtnSelectPeriod_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RdBtnSelectPeriod.Checked)
            {
                m_ComboSelectPeriod.Enabled = true;
                m_BtnFromDate.Enabled = false;
                m_BtnToDate.Enabled = false;
                m_TxtBoxFromDate.Text = "";
                m_TxtBoxToDate.Text = "";
            }
            else
            {
                m_ComboSelectPeriod.Enabled = false;
                m_BtnFromDate.Enabled = true;
                m_BtnToDate.Enabled = true;
            }
        }

        /// <summary>
        /// The calendar is placed at the screen position of the button's bottom-right corner. For
        /// example, a button at (100,40) sized 30x20 on a form whose client origin is at screen
        /// (500,300) gives (630,360). The event call is synchronous. The box then takes
        /// CUIFunctions.m_strCalenderDate even when no handler is subscribed, so it can receive an
        /// older value or whatever that field holds.
        /// </summary>
        private void m_BtnFromDate_Click(object sender, EventArgs e)
        {
            if (m_eventCalenderProcess != null)
            {
                m_eventCalenderProcess(PointToScreen(m_BtnFromDate.Location).X + m_BtnFromDate.Width,
                    PointToScreen(m_BtnFromDate.Location).Y + m_BtnFromDate.Height);
            }

            m_TxtBoxFromDate.Text = CUIFunctions.m_strCalenderDate;
        }

        /// <summary>
        /// Same as the From button, with the same reliance on the shared static date field being
        /// set during the event call.
        /// </summary>
        private void m_BtnToDate_Click(object sender, EventArgs e)
        {
            if (m_eventCalenderProcess != null)
            {
                m_eventCalenderProcess(PointToScreen(m_BtnToDate.Location).X + m_BtnToDate.Width,
                PointToScreen(m_BtnToDate.Location).Y + m_BtnToDate.Height);
            }

            m_TxtBoxToDate.Text = CUIFunctions.m_strCalenderDate;
        }

        /// <summary>
        /// Handles the same radio button as the earlier handler but never changes the period
        /// combo's Enabled state. It only toggles the calendar buttons and clears the date boxes
        /// when period mode is chosen.
        /// </summary>
        private void m_RdBtnSelectPeriod_CheckedChanged_1(object sender, EventArgs e)
        {
            if (m_RdBtnSelectPeriod.Checked)
            {
                m_BtnFromDate.Enabled = false;
                m_BtnToDate.Enabled = false;
                m_TxtBoxToDate.Text = "";
                m_TxtBoxFromDate.Text = "";
            }
            else
            {
                m_BtnFromDate.Enabled = true;
                m_BtnToDate.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the period combo enabled exactly when enter-date mode is off.
        /// </summary>
        private void m_RdBtnEnterDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RdBtnEnterDate.Checked)
            {
                m_ComboSelectPeriod.Enabled = false;
            }
            else
            {
                m_ComboSelectPeriod.Enabled = true;
            }
        }


        /// <summary>
        /// Packs the arguments into a tagTerminalNewsRequest and raises GetNewsserviceDataEvent,
        /// whose subscriber fills f_DataSetNews through the ref parameter. With no subscriber, the
        /// DataSet is returned untouched. The method returns 0 in both cases, so the return value
        /// does not show whether any data arrived.
        /// </summary>
        private short FillNewsRequestStructure(String f_strUserId, String f_strUserKey, int f_nNewsSourceId,
            Int16 f_nInstrumentType, Int16 f_nNewsMsgCode, String f_strFilterCriteria, ref DataSet f_DataSetNews)
        {
            TickerPlant_Common.tagTerminalNewsRequest stTerminalNewsReq = new TickerPlant_Common.tagTerminalNewsRequest();

            // Encoding.ASCII turns every non-ASCII character into '?', so a user id or filter text
            // containing such characters reaches the request altered.
            stTerminalNewsReq.UserId = Encoding.ASCII.GetBytes(f_strUserId);
            stTerminalNewsReq.UserKey = null;
            stTerminalNewsReq.SegmentId = f_nNewsSourceId;
            stTerminalNewsReq.InstrumentType = f_nInstrumentType;
            stTerminalNewsReq.MsgCode = f_nNewsMsgCode;
            stTerminalNewsReq.FilterCriteria = (Encoding.ASCII.GetBytes(f_strFilterCriteria));

            if (GetNewsserviceDataEvent != null)
            {
                GetNewsserviceDataEvent(this, stTerminalNewsReq, ref f_DataSetNews);
            }
            return 0;
        }

        /// <summary>
        /// A new DataSet is built on every call, and only the XML file's first table is bound. A
        /// missing file or a file with no tables leaves the combo exactly as it was. Read or bind
        /// errors are logged at level 3 and swallowed, so callers always see 0.
        /// </summary>
        private Int16 ReadDJNewsIndustryCodeFile()
        {
            try
            {
                DataSet DataSetDJNewsIndustryCode = new DataSet();

                if (File.Exists(m_strDJNewsIndustryCodeFilePath))
                {
                    // ReadXml infers the tables from the file, so the sName and sSymbol columns
                    // must exist in it for the binding below to show names and return symbols.
                    DataSetDJNewsIndustryCode.ReadXml(m_strDJNewsIndustryCodeFilePath);

                    if (DataSetDJNewsIndustryCode.Tables.Count > 0)
                    {
                        m_ComboDJIndustryCode.DataSource = DataSetDJNewsIndustryCode.Tables[0];
                        m_ComboDJIndustryCode.DisplayMember = "sName";
                        m_ComboDJIndustryCode.ValueMember = "sSymbol";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadDJNewsIndustryCodeFile()", Ex.Message, 3);
            }
            
            return 0;
        }

        /// <summary>
        /// Follows the same read-and-bind pattern as the industry-code loader, targeting the
        /// subject-code combo.
        /// </summary>
        private Int16 ReadDJNewsSubjectCodeFile()
        {
            try
            {
                DataSet DataSetDJNewsSubjectCode = new DataSet();

                if (File.Exists(m_strDJNewsSubjectCodeFilePath))
                {
                    DataSetDJNewsSubjectCode.ReadXml(m_strDJNewsSubjectCodeFilePath);

                    if (DataSetDJNewsSubjectCode.Tables.Count > 0)
                    {
                        m_ComboDJNewsSubjectCode.DataSource = DataSetDJNewsSubjectCode.Tables[0];
                        m_ComboDJNewsSubjectCode.DisplayMember = "sName";
                        m_ComboDJNewsSubjectCode.ValueMember = "sSymbol";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadDJNewsSubjectCodeFile()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Same read-and-bind pattern, for the subject-category combo; sName is shown and sSymbol
        /// is the selected value.
        /// </summary>
        private Int16 ReadDJNewsSubjectCategoryFile()
        {
            try
            {
                DataSet DataSetDJNewsSubjectCategory = new DataSet();

                if (File.Exists(m_strDJNewsSubjectCategoriesFilePath))
                {
                    DataSetDJNewsSubjectCategory.ReadXml(m_strDJNewsSubjectCategoriesFilePath);

                    if (DataSetDJNewsSubjectCategory.Tables.Count > 0)
                    {
                        m_ComboDJNewsSubjectCategory.DataSource = DataSetDJNewsSubjectCategory.Tables[0];
                        m_ComboDJNewsSubjectCategory.DisplayMember = "sName";
                        m_ComboDJNewsSubjectCategory.ValueMember = "sSymbol";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadDJNewsSubjectCategoryFile()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Same read-and-bind pattern, for the region combo.
        /// </summary>
        private Int16 ReadDJNewsRegionalCodeFile()
        {
            try
            {
                DataSet DataSetDJNewsRegionalCode = new DataSet();

                if (File.Exists(m_strDJNewsRegionalCodesFilePath))
                {
                    DataSetDJNewsRegionalCode.ReadXml(m_strDJNewsRegionalCodesFilePath);

                    if (DataSetDJNewsRegionalCode.Tables.Count > 0)
                    {
                        m_ComboDJRegion.DataSource = DataSetDJNewsRegionalCode.Tables[0];
                        m_ComboDJRegion.DisplayMember = "sName";
                        m_ComboDJRegion.ValueMember = "sSymbol";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadDJRegionalCodeFile()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Same read-and-bind pattern, for the statistic-code combo.
        /// </summary>
        private Int16 ReadDJNewsStatisticsCodeFile()
        {
            try
            {
                DataSet DataSetDJNewsStatisticsCode = new DataSet();

                if (File.Exists(m_strDJNewsStatisticsCodesFilePath))
                {
                    DataSetDJNewsStatisticsCode.ReadXml(m_strDJNewsStatisticsCodesFilePath);

                    if (DataSetDJNewsStatisticsCode.Tables.Count > 0)
                    {
                        m_ComboDJStatisticCode.DataSource = DataSetDJNewsStatisticsCode.Tables[0];
                        m_ComboDJStatisticCode.DisplayMember = "sName";
                        m_ComboDJStatisticCode.ValueMember = "sSymbol";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadDJNewsStatisticsFile()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Unlike the private DJ readers, this loader is public. It binds the company list with the
        /// symbol shown and the numeric code as the selected value.
        /// </summary>
        public short ReadDJNewsCompanyCodeFile()
        {
            try
            {
                DataSet DataSetTickerWireNewsCompanyCode = new DataSet();

                if (File.Exists(m_strNorviNorCompanyFilePath)) 
                {
                    DataSetTickerWireNewsCompanyCode.ReadXml(m_strNorviNorCompanyFilePath);

                    if (DataSetTickerWireNewsCompanyCode.Tables.Count > 0)
                    {
                        m_ComboDJNewsCompanyCode.DataSource = DataSetTickerWireNewsCompanyCode.Tables[0];
                        // The company file uses different column names from the DJ code files, so
                        // display and value members are sFTSymbol and nFTCode rather than sName
                        // and sSymbol.
                        m_ComboDJNewsCompanyCode.DisplayMember = "sFTSymbol";
                        m_ComboDJNewsCompanyCode.ValueMember = "nFTCode";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireCompnay()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Builds the news-type list from the logged-on user's privileges rather than from a file,
        /// so a user only sees types granted to them.
        /// </summary>
        public short FillComboTickerWireNewsType()
        {

            try
            {
                #region "Added for News Categories"
                // Both columns are created without a type, so they default to string.
                // NewsTypeValue therefore holds text such as "1" or "-1", and SelectedValue comes
                // back as a string.
                DataTable objDataTable = new DataTable();
                DataColumn dcNewsTypeName = new DataColumn("NewsTypeName");
                DataColumn dcNewsTypeValue = new DataColumn("NewsTypeValue");

                objDataTable.Columns.AddRange(new DataColumn[] { dcNewsTypeName, dcNewsTypeValue });

                // The loop runs to nNoOfRecord, not to the array length. If the count is larger
                // than SegmentAllowed, the index throws, the exception is logged and the combo is
                // never bound.
                for (int iCount = 0; iCount < m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord; iCount++)
                {
                    // Only privilege entries for segment 11 add rows. For example, entries {11,1},
                    // {5,3} and {11,22} yield EQUITY (1) and FOREX (22); the segment-5 entry is
                    // ignored.
                    if (m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[iCount].SegmentId == 11)
                    {
                        DataRow objNewRow = objDataTable.NewRow();
                        // Each InstrumentType from 1 to 34 maps to a fixed name, and its value
                        // equals the type number. Duplicate grants of one type produce duplicate
                        // rows.
                        switch (m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed[iCount].InstrumentType)
                        {
                            case 1:
                                objNewRow["NewsTypeValue"] = 1;
                                objNewRow["NewsTypeName"] = "EQUITY";
                                break;
                            case 2:
                                objNewRow["NewsTypeValue"] = 2;
                                objNewRow["NewsTypeName"] = "FIXED_INCOME";
                                break;
                            case 3:
                                objNewRow["NewsTypeValue"] = 3;
                                objNewRow["NewsTypeName"] = "COMMODITY";
                                break;
                            case 4:
                                objNewRow["NewsTypeValue"] = 4;
                                objNewRow["NewsTypeName"] = "EARNINGS";
                                break;
                            case 5:
                                objNewRow["NewsTypeValue"] = 5;
                                objNewRow["NewsTypeName"] = "CORPORATE";
                                break;
                            case 6:
                                objNewRow["NewsTypeValue"] = 6;
                                objNewRow["NewsTypeName"] = "METALS";
                                break;
                            case 7:
                                objNewRow["NewsTypeValue"] = 7;
                                objNewRow["NewsTypeName"] = "TRANSPORT_AND_AUTOMOBILE";
                                break;
                            case 8:
                                objNewRow["NewsTypeValue"] = 8;
                                objNewRow["NewsTypeName"] = "OIL";
                                break;
                            case 9:
                                objNewRow["NewsTypeValue"] = 9;
                                objNewRow["NewsTypeName"] = "GRAINS";
                                break;
                            case 10:
                                objNewRow["NewsTypeValue"] = 10;
                                objNewRow["NewsTypeName"] = "PLANTATION";
                                break;
                            case 11:
                                objNewRow["NewsTypeValue"] = 11;
                                objNewRow["NewsTypeName"] = "ENERGY";
                                break;
                            case 12:
                                objNewRow["NewsTypeValue"] = 12;
                                objNewRow["NewsTypeName"] = "FMCG";
                                break;
                            case 13:
                                objNewRow["NewsTypeValue"] = 13;
                                objNewRow["NewsTypeName"] = "FINANCE";
                                break;
                            case 14:
                                objNewRow["NewsTypeValue"] = 14;
                                objNewRow["NewsTypeName"] = "DEBT_FIN_MARKETS";
                                break;
                            case 15:
                                objNewRow["NewsTypeValue"] = 15;
                                objNewRow["NewsTypeName"] = "TECHNOLOGY";
                                break;
                            case 16:
                                objNewRow["NewsTypeValue"] = 16;
                                objNewRow["NewsTypeName"] = "MEDIA";
                                break;
                            case 17:
                                objNewRow["NewsTypeValue"] = 17;
                                objNewRow["NewsTypeName"] = "TELECON";
                                break;
                            case 18:
                                objNewRow["NewsTypeValue"] = 18;
                                objNewRow["NewsTypeName"] = "ECONOMY";
                                break;
                            case 19:
                                objNewRow["NewsTypeValue"] = 19;
                                objNewRow["NewsTypeName"] = "GOVERNMENT";
                                break;
                            case 20:
                                objNewRow["NewsTypeValue"] = 20;
                                objNewRow["NewsTypeName"] = "POLITICAL";
                                break;
                            case 21:
                                objNewRow["NewsTypeValue"] = 21;
                                objNewRow["NewsTypeName"] = "OTHERS";
                                break;
                            case 22:
                                objNewRow["NewsTypeValue"] = 22;
                                objNewRow["NewsTypeName"] = "FOREX";
                                break;
                            case 23:
                                objNewRow["NewsTypeValue"] = 23;
                                objNewRow["NewsTypeName"] = "CALENDAR_STATS";
                                break;
                            case 24:
                                objNewRow["NewsTypeValue"] = 24;
                                objNewRow["NewsTypeName"] = "COMMODITY_STATS";
                                break;
                            case 25:
                                objNewRow["NewsTypeValue"] = 25;
                                objNewRow["NewsTypeName"] = "ECONOMY_STATS";
                                break;
                            case 26:
                                objNewRow["NewsTypeValue"] = 26;
                                objNewRow["NewsTypeName"] = "EQ_STATS";
                                break;
                            case 27:
                                objNewRow["NewsTypeValue"] = 27;
                                objNewRow["NewsTypeName"] = "FOREX_STATS";
                                break;
                            case 28:
                                objNewRow["NewsTypeValue"] = 28;
                                objNewRow["NewsTypeName"] = "GILTS_STATS";
                                break;
                            case 29:
                                objNewRow["NewsTypeValue"] = 29;
                                objNewRow["NewsTypeName"] = "HOUSING_STATS";
                                break;
                            case 30:
                                objNewRow["NewsTypeValue"] = 30;
                                objNewRow["NewsTypeName"] = "FIXED_INCOME_STATS";
                                break;
                            case 31:
                                objNewRow["NewsTypeValue"] = 31;
                                objNewRow["NewsTypeName"] = "AUTOMOBILES_STATS";
                                break;
                            case 32:
                                objNewRow["NewsTypeValue"] = 32;
                                objNewRow["NewsTypeName"] = "ENERGY_STATS";
                                break;
                            case 33:
                                objNewRow["NewsTypeValue"] = 33;
                                objNewRow["NewsTypeName"] = "RAILWAYS_STATS";
                                break;
                            case 34:
                                objNewRow["NewsTypeValue"] = 34;
                                objNewRow["NewsTypeName"] = "SHIPPING_STATS";
                                break;
                        }
                        // The row is added even when no case matched. A type outside 1–34
                        // therefore produces a row whose name and value are both DBNull.
                        objDataTable.Rows.Add(objNewRow);

                    }
                }
                m_ComboBoxNewsType.Items.Clear();
                
                DataRow objNewAll = objDataTable.NewRow();
                objNewAll["NewsTypeName"] = "ALL";
                objNewAll["NewsTypeValue"] = -1;
                // ALL, with value -1, is placed first in the table. The combo, however, shows the
                // sorted view below, so its position on screen depends on the sort.
                objDataTable.Rows.InsertAt(objNewAll, 0);
                DataView myDataView = new DataView();
                myDataView = objDataTable.DefaultView;
                // Sorting by name puts ALL ahead of every mapped name, since "ALL" precedes
                // "AUTOMOBILES_STATS" and all later names. Rows with a null name, from unmapped
                // types, sort before it.
                myDataView.Sort = "NewsTypeName";
                m_ComboBoxNewsType.DataSource = myDataView;
                // m_objNewsTypeDataset receives a copy of the table in insertion order, with ALL
                // first and no sort. Later changes to the combo's table do not reach this copy.
                m_objNewsTypeDataset=new DataSet();
                m_objNewsTypeDataset.Tables.Add(objDataTable.Copy());
                m_ComboBoxNewsType.DisplayMember = "NewsTypeName";
                m_ComboBoxNewsType.ValueMember = "NewsTypeValue";
                // Index 0 is the first row of the sorted view. That is ALL unless null-name rows
                // exist, and the ALL row guarantees the view is never empty.
                m_ComboBoxNewsType.SelectedIndex = 0;
                #endregion                
            }
            catch (Exception Ex)
            {
                // An exception can leave the combo partly set up, for example with the data source
                // assigned but no selection made.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireNewsType()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Reads the category file and puts an ALL row with id -1 and update time 0 at the top of
        /// its first table. The file must have sCategoryId, sCategoryName and nLastUpdateTime
        /// columns; otherwise the indexer throws and the error is logged.
        /// </summary>
        public short FillComboTickerWireNewsCategory()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strNorviNorCategoryFilePath))
                {
                    dsCompany.ReadXml(m_strNorviNorCategoryFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        DataRow dr = dsCompany.Tables[0].NewRow();
                        dr["sCategoryId"] = -1;
                        dr["sCategoryName"] = "ALL";
                        dr["nLastUpdateTime"] = 0;
                        dsCompany.Tables[0].Rows.InsertAt(dr, 0);
                        // AcceptChanges marks the inserted row and the loaded rows as unchanged,
                        // so none of them count as pending edits.
                        dsCompany.AcceptChanges();
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireNewsCategory()", Ex.Message, 3);
            }

           return 0;
        }

        public short FillComboTickerWireSubCategory()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strNorviNorSubCategoryFilePath))
                {
                    dsCompany.ReadXml(m_strNorviNorSubCategoryFilePath);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireNewsSubCategory()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Binds the sector list, showing sSecName and using nSecCode as the value. A missing or
        /// empty file leaves the combo untouched.
        /// </summary>
        public short FillComboTickerWireSectorCode()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strLorvaDexSectorCodeFilePath))
                {
                    dsCompany.ReadXml(m_strLorvaDexSectorCodeFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        m_ComboTickerSectorCode.DataSource = dsCompany.Tables[0];
                        m_ComboTickerSectorCode.DisplayMember = "sSecName";
                        m_ComboTickerSectorCode.ValueMember = "nSecCode";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireNewsSectorCode()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Binds the house list, showing sHouseName and using nHouseCode as the value.
        /// </summary>
        public short FillComboTickerWireHouseCode()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strLorvaDexHouseCodeFilePath))
                {
                    dsCompany.ReadXml(m_strLorvaDexHouseCodeFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        m_ComboTickerHouseCode.DataSource = dsCompany.Tables[0];
                        m_ComboTickerHouseCode.DisplayMember = "sHouseName";
                        m_ComboTickerHouseCode.ValueMember = "nHouseCode";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireHouseCode()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Binds the state list. Here the value column, sStateCode, is read from the file, and
        /// ReadXml without a schema infers it as text.
        /// </summary>
        public short FillComboTickerWireStateCode()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strLorvaDexStateCodeFilePath))
                {
                    dsCompany.ReadXml(m_strLorvaDexStateCodeFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        m_ComboTickerStateCode.DataSource = dsCompany.Tables[0];
                        m_ComboTickerStateCode.DisplayMember = "sStateName";
                        m_ComboTickerStateCode.ValueMember = "sStateCode";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireStateCode()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Reads the same company file as ReadDJNewsCompanyCodeFile with the same columns, but
        /// binds it to the ticker company combo instead.
        /// </summary>
        public short FillComboTickerWireCompany()
        {
            try
            {
                DataSet dsCompany = new DataSet();

                if (File.Exists(m_strNorviNorCompanyFilePath))
                {
                    dsCompany.ReadXml(m_strNorviNorCompanyFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        m_ComboTickerCompany.DataSource = dsCompany.Tables[0];
                        m_ComboTickerCompany.DisplayMember = "sFTSymbol";
                        m_ComboTickerCompany.ValueMember = "nFTCode";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireCompnay()", Ex.Message, 3);
            }

            return 0;
        }

        public short FillComboTickerWireCategoryInstrumentMapping()
        {
            DataSet dsCompany = new DataSet();

            try
            {

                if (File.Exists(m_strLorvaDexCategoryInstrumentMappingFilePath))
                {
                    dsCompany.ReadXml(m_strLorvaDexCategoryInstrumentMappingFilePath);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboTickerWireCategoryInstrumentMapping()", Ex.Message, 3);
            }

            return 0;
        }

        public short FillAllNewsInstrumentMaping()
        {

            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strAllNewsCategoryMappingFilePath))
                {
                    dsCompany.ReadXml(m_strAllNewsCategoryMappingFilePath);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillComboAllNewsInstrumentMaping()", Ex.Message, 3);
            }

            return 0;
        }

        public short FillTPContentsCategoryMaster()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strTPContentsCategoryMasterFilePath))
                {
                    dsCompany.ReadXml(m_strTPContentsCategoryMasterFilePath);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillTPContentsCategoryMaster()", Ex.Message, 3);
            }

            return 0;
        }

        public short FillTPContentsSubCategoryMaster()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strTPContentsSubCategoryMasterFilePath))
                {
                    dsCompany.ReadXml(m_strTPContentsSubCategoryMasterFilePath);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " FillTPContentsSubCategoryMaster()", Ex.Message, 3);
            }

            return 0;
        }

        /// <summary>
        /// Same read-and-bind pattern as the DJ loaders, but it also selects the first row.
        /// </summary>
        private Int16 ReadPTINewsCategories()
        {
            try
            {
                DataSet DataSetPTINewsCategories = new DataSet();

                if (File.Exists(m_strPTINewsCategoryFilePath))
                {
                    DataSetPTINewsCategories.ReadXml(m_strPTINewsCategoryFilePath);

                    if (DataSetPTINewsCategories.Tables.Count > 0)
                    {
                        m_ComboPTICategory.DataSource = DataSetPTINewsCategories.Tables[0];
                        m_ComboPTICategory.DisplayMember = "sName";
                        m_ComboPTICategory.ValueMember = "sSymbol";
                        // If the first table has no rows, setting index 0 throws. The catch below
                        // then logs it, and the combo is left bound with nothing selected.
                        m_ComboPTICategory.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, " ReadPTINewsCategories()", Ex.Message, 3);
            }
            return 0;
        }

        /// <summary>
        /// The agri categories file needs only an sCategory column. Both display and value use it,
        /// so the selected value is the category text itself.
        /// </summary>
        private Int16 FillComboAgriwatchCategory()
        {
            DataSet dsCompany = new DataSet();

            try
            {
                if (File.Exists(m_strAgriNewsCategoryFilePath))
                {
                    dsCompany.ReadXml(m_strAgriNewsCategoryFilePath);
                    if (dsCompany.Tables.Count > 0)
                    {
                        // The ALL row sets only sCategory, and any other columns stay DBNull.
                        // Because no sort is applied, it stays first in the combo, and selecting
                        // it yields the value "ALL".
                        DataRow dr = dsCompany.Tables[0].NewRow();
                        dr["sCategory"] = "ALL";
                        dsCompany.Tables[0].Rows.InsertAt(dr, 0);
                        dsCompany.AcceptChanges();
                        m_ComboAgriCategory.DataSource = dsCompany.Tables[0];
                        m_ComboAgriCategory.DisplayMember = "sCategory";
                        m_ComboAgriCategory.ValueMember = "sCategory";
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_FILTER_TAB, "FillComboAgriWatchCategory()", Ex.Message, 3);
            }

            return 0;
        }
    }
}
