/*
 * Shows LIBOR rates from the info feed in one of two grids: a normal grid filtered by currency, or
 * a separate matrix grid. Changing the currency resets the date boxes and filters, then calls
 * FormAndProcessRequest. That method builds a tagInfoFeedRequestStructure whose message code
 * depends on ViewType and sends it through ProcessWebRequest. ValidateDate checks the From and To
 * dates against today, a twelve-month window, weekends and the last-update time, rewrites the date
 * text boxes on failure, and uses m_bCheckValidateDate to silence repeated warnings. Load restores
 * the workspace layout and splitter before it attaches the splitter handlers.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyLIBORReport : frmUIBaseAsync
    {

        /// <summary>
        /// The request sent to the feed. FormAndProcessRequest replaces it with a new instance on
        /// every call, so any field set on it before that call does not reach ProcessWebRequest.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        CFrmCalender m_objFrmCalenderFrom;
        CFrmCalender m_objFrmCalenderTo;
        CFrmCalender m_objFrmCalenderDateDealt;
        CFrmUISelectFields m_objFrmUISelectFields;
        bool  m_bIsNormalReq = false;
        bool  m_bisFIMMDAReq = false;
        bool m_bIsShowBenchmark = false;
        Point m_objPoint;
        public event GetChartTitle	m_EventGetChartTitle;

        public event GetFIMMDASpreadChartTitle m_EventGetFIMMDASpreadChartTitle;
        DataView m_objDataView = new DataView();
        bool m_bIsNewRequest = false;
        string m_strCurrentYear = "";
        bool m_bSetMainSplitDistance = false;
        bool m_bIsSpliiterFromWorkSpace = false;
        /// <summary>
        /// Used as the source name in most error-log entries written by this form.
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyLIBORReport";
        /// <summary>
        /// A value of 2 selects the matrix grid and the INFO_FIMMDA_LIBOR_MATRIX message code. Any
        /// other value keeps the normal grid and the INFO_FIMMDA_LIBOR_REPORT code.
        /// </summary>
        public short m_nViewType;

        Size l_ObjRestoreSize;
        Point l_objLocation;

        System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        int m_nCurrentFont = 0;
        private string m_strLastUpdateTime = "";
        private string m_strCurrentPeriod = "";
        bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Taken once, as upper-case day, month-name and year, when the form is created. It
        /// therefore does not advance if the form stays open past midnight, and every currency
        /// change resets both date boxes to this same value.
        /// </summary>
        string m_strCurrentDate = System.DateTime.Now.ToString("ddMMMyyyy").ToUpper();
        /// <summary>
        /// Stays false until the first FormAndProcessRequest call. Only that first call may send
        /// the zero From/To filter. Every later call builds its filter through FillFilterCriteria.
        /// </summary>
        bool m_bIsSecondRequest = false;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelHeader;

        private System.Windows.Forms.Label m_LabelUpdateTimeValue;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        /// <summary>
        /// Parsed in ValidateDate as the reference day for the one-week and twelve-month windows.
        /// If it cannot be parsed, validation fails through the catch block.
        /// </summary>
        private string m_strDate = "";

        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        bool m_bIsDateChecked = false;
        bool m_bIsGetLastUpdateRequest = false;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        
        /// <summary>
        /// The last-update time that ValidateDate compares both dates against. While it is empty
        /// the bound stays 0, so any date after the timestamp base is rejected as beyond the
        /// available data.
        /// </summary>
        private string m_strLUT = "";
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        DataSet m_objDataSetFillPeriodCombo = new DataSet();

        bool m_bIsFirstCopy=false;
        bool m_bIsDateFirstCheck = false;

        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private CTickerPlantComboBox m_ComboBoxCurrency;
        private Label m_LabelCurrency;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private DataGridViewControl m_dgvGridView;
        private DataGridViewControl m_dgvGridViewLiborMatrix;
        private Panel m_PanelGridView;
        private Panel m_PanelFootNotes;
        private Panel m_PanelContainer;
        private RichTextBox m_RichTextBoxFootNotes;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private Splitter m_SplitterFootNotes;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private ToolStripMenuItem m_ToolStripMenuItemView;
        private ToolStripMenuItem m_ToolStripMenuItemViewNormal;
        private ToolStripMenuItem m_ToolStripMenuItemViewMatrix;
        private Panel m_PanelMultipleGridView;
        private SplitContainer m_SplitContainerMain;
        private DataGridViewControl m_dgvGridViewAnnualSpreads;
        private DataGridViewControl m_dgvGridViewZeroCouponSpreads;
        private CTickerPlantButton m_TPBtnToDate;
        private CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private Label m_LabelTo;
        private CTickerPlantButton m_TPBtnFromDate;
        private Label m_LabelFrom;
        private CLorvaDexTextBoxCaps m_TPTextBoxFromDate;

        bool m_bIsDailyHistoricalData = false;
        /// <summary>
        /// Suppresses repeated warnings. Every failing path in ValidateDate sets it to true. Only
        /// the negative-span and twelve-month paths clear it before testing it, so the later
        /// From-after-today, To-after-today and past-LUT failures stay silent and leave the text
        /// boxes alone while it is true.
        /// </summary>
        bool m_bCheckValidateDate = false;
        string m_strSelectedFromDate = "";
        string m_strSelectedToDate = "";
        string m_strSelectedDateDealt = "";
        bool m_bIsTxtBoxUpdated = false;
        bool m_bIsBinded = false;
        bool m_bIsHistoricalData = false;
        string m_strLUTHistory = "";
        string m_strLUTDaily = "";
        string m_strViewType = "CompactChart";
        bool m_bGridViewBringToFront = true;
        int m_nMsgType = 1;
        string m_strFontNamePainting = "Tahoma";
        float m_nFontSizePainting = 8.25f;
        /// <summary>
        /// The text that both date boxes fall back to whenever ValidateDate rejects a range. It is
        /// parsed with Convert.ToDateTime at each use.
        /// </summary>
        string m_strMaxDataDate = "";
        string m_strFooterText = "";
        /// <summary>
        /// Caption of every warning box that ValidateDate shows.
        /// </summary>
        string m_strTitle = "FI&MM - LIBOR Report ";
        bool m_bRefreshTimer = false;
        bool m_bIsReqByRefreshTimer = false;
        string TERMINAL_BID_STRING_FOR_CHART = "1";
        string TERMINAL_OFFER_STRING_FOR_CHART = "2";
        string TERMINAL_BID_DISPLAY_STRING_FOR_CHART = "BID";
        string TERMINAL_OFFER_DISPLAY_STRING_FOR_CHART = "OFFER";
        string m_strMonth = "";
        string m_strYear = "";
        string m_strSelectedIndicatordate = "";
        string m_strSelectedIndicatordateDaily = "";
        ArrayList m_objKeyArrayList = new ArrayList();
        string m_strMonthlyLUD = "";
        string m_strFilterDate = "";
        string m_strToFilterDate = "";
        string m_strFilterCompany = "";
        int m_nFlag = 0;
        bool m_bFBILDateFlag = true;
        /// <summary>
        /// Set to true by a currency change and cleared only at the end of a ValidateDate call that
        /// passes all checks.
        /// </summary>
        bool m_bLIBORDateFlag = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sizes the form from the base width and height, then applies the grid properties. The
        /// three normal grids get the true flag and the matrix grid alone gets false. The grid's
        /// starting Y and the window size are recorded after this, so they reflect the configured
        /// layout.
        /// </summary>
        public CFrmDebtMoneyLIBORReport()
        {

            InitializeComponent();
            try
            {
                this.Size = new Size(m_nWidth, m_nHeight);

                SetGridProperties(this.m_dgvGridView,true);
                SetGridProperties(this.m_dgvGridViewAnnualSpreads, true);
                SetGridProperties(this.m_dgvGridViewZeroCouponSpreads, true);
                // Grid View for LIBOR Matrix...
                SetGridProperties(this.m_dgvGridViewLiborMatrix, false);

                // Saved after SetGridProperties, so the start position reflects any layout change
                // that call makes to the grid.
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
                SetUIChartAndMarketWatchProperties(true, true, false, false);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyBenchMarkRates()", ex.Message, Constants.ERROR_FILE);
            }
        }



        /// <summary>
        /// Method to get WindowName
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmDebtMoneyLIBORReport";
        }
        /// <summary>
        /// Rebuilds the currency list with "ALL" as its only entry, then starts the first request.
        /// </summary>
        void FillCurrencyComboBox()
        {
            try
            {
                m_ComboBoxCurrency.Items.Clear();
                m_ComboBoxCurrency.Items.Add("ALL");
                

                // If a currency is already known, the request is sent before the box text is set,
                // so the filter uses whatever currency criteria were current at that moment.
                if (Currency != "" && Currency != null)
                {
                    m_bIsReqByRefreshTimer = false;
                    FormAndProcessRequest();
                    m_ComboBoxCurrency.Text = Currency;
                }
                else
                {
                    // Clear left the selected index at -1, so moving it to 0 raises
                    // SelectedIndexChanged, and that handler sends the request.
                    m_ComboBoxCurrency.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillCurrencyComboBox()", ex.Message, Constants.ERROR_FILE);
            }
        }
        /// <summary>
        /// Method which will be called on changing the selected currency
        /// to generate and process request
        /// </summary>
        private void m_ComboBoxCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // To maintain the focus while changing the Feedtype
                m_dgvGridView.Focus();

                // A currency change counts as a new request. The year, benchmark and text-box
                // flags are reset so that state from the previous currency does not leak into it.
                m_bIsShowBenchmark = false;
                m_bIsNewRequest = true;
                m_strCurrentYear = "";

                m_bIsTxtBoxUpdated = false;
                m_bIsBinded = true;
                int l_nFlag = 0;

                // Both dates fall back to the day the form was created, giving a one-day range for
                // the new currency.
                m_TPTextBoxFromDate.Text = m_strCurrentDate;
                m_TPTextBoxToDate.Text = m_strCurrentDate;

                // Company and date filters are cleared, so FillFilterCriteria starts from the
                // currency alone.
                m_strFilterCompany = "";
                m_strFilterDate = "";
                m_strToFilterDate = "";
                m_RichTextBoxFootNotes.Text = "";
                m_bLIBORDateFlag = true;

                // Get the Setected currency filter criteria...
                m_stFilterCriteria.m_strCurrency = m_ComboBoxCurrency.Text;
                // The footnote text was emptied just above and the panel is hidden, so notes from
                // the previous currency are not shown.
                m_PanelFootNotes.Visible = false;

                short l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.INFO_FIMMDA_LIBOR_REPORT);
                l_nFlag = 1;

                // The message code depends on ViewType: 2 selects the matrix code, and anything
                // else keeps the report code. FormAndProcessRequest makes the same choice when it
                // builds its own request.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                if (ViewType == 2)              // Exclusively LIBOR Matrix...
                {
                    l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.INFO_FIMMDA_LIBOR_MATRIX);
                }
                m_stRequestStructure.l_nMsgCode = l_nMsgCode;
                // Marks this as a user request rather than one made by the refresh timer.
                m_bIsReqByRefreshTimer = false;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboBoxCurrency_SelectedIndexChanged()", ex.Message, Constants.ERROR_FILE);
            }
        }
        /// <summary>
        /// Method to convert DateTime to MsgTimeStamp
        /// </summary>
        /// <param name="f_dtDateTime"></param>
        /// <returns></returns>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                // Returns the whole seconds elapsed since the fixed base instant, by dividing the
                // elapsed ticks by Constants.TICKS_PER_SECOND.
                DateTime l_dtBaseValueTime = new DateTime(1980, 1, 1, 0, 0, 0);
                long l_ulAdjustedDateTimeInTick = 0;
                int l_nMsgTimeStamp = 0;
                // Any date earlier than the base day returns ERROR_CODE instead of a negative
                // count.
                if (f_dtDateTime.Date < l_dtBaseValueTime.Date)
                    return Constants.ERROR_CODE;
                // Date ticks plus time-of-day ticks equal the value's full tick count. For
                // example, a time exactly one day after the base yields one day's ticks divided by
                // the per-second constant.
                l_ulAdjustedDateTimeInTick = ((f_dtDateTime.Date.Ticks + f_dtDateTime.TimeOfDay.Ticks) - l_dtBaseValueTime.Ticks) / Constants.TICKS_PER_SECOND;
                // Convert.ToInt32 throws OverflowException when the seconds count exceeds
                // int.MaxValue. The catch block then logs the error and returns ERROR_CODE.
                l_nMsgTimeStamp = Convert.ToInt32(l_ulAdjustedDateTimeInTick);
                return l_nMsgTimeStamp;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", ex.Message, Constants.ERROR_FILE);
                return Convert.ToInt16(Constants.ERROR_CODE);
            }
        }
        /// <summary>
        /// Method to validate date
        /// </summary>
        /// <param name="f_dtFromDate"></param>
        /// <param name="f_dtToDate"></param>
        /// <param name="f_nDays"></param>
        /// <returns></returns>
        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            // Returns NO_ERROR and clears m_bLIBORDateFlag only when every check passes. On
            // failure it usually resets both text boxes to m_strMaxDataDate and returns
            // ERROR_CODE. f_nDays receives the whole-day span between the two dates before any
            // capping, and the text boxes may be rewritten even when validation passes.
            try
            {
                int l_nFromValue = ConvertDateTimeToMsgTimeStamp(f_dtFromDate);
                int l_nToValue = ConvertDateTimeToMsgTimeStamp(f_dtToDate);
                // Stays 0 when m_strLUT is empty, which makes the final last-update check reject
                // any timestamp above 0.
                int l_nLUT = 0;
                DateTime l_dtcurrentDate = f_dtToDate;
                if (m_strLUT != "")
                {
                    l_nLUT = ConvertDateTimeToMsgTimeStamp(Convert.ToDateTime(m_strLUT));
                }
                // The week window starts six days before the reference day and the year window
                // twelve months before it. The one-month value is computed but not used by the
                // checks below.
                DateTime l_objCurentDate = Convert.ToDateTime(m_strDate);
                DateTime l_objLastweekDate = l_objCurentDate.AddDays(-6);
                DateTime l_objLastMonthDate = l_objCurentDate.AddMonths(-1);
                DateTime l_objLast_12monthsDate = l_objCurentDate.AddMonths(-12);

                // The span uses dates only. For example, From late on a Monday and To early on the
                // following Wednesday gives 2.
                TimeSpan l_date = f_dtToDate.Date - f_dtFromDate.Date;
                f_nDays = l_date.Days;
               

                // The span is negative only when From's date is after To's date, so the inner test
                // always clears the flag and the warning is always shown here.
                if (f_nDays < 0)
                {
                    if (f_dtFromDate.Date > f_dtToDate.Date)
                    {
                        m_bCheckValidateDate = false;
                    }
                    if (m_bCheckValidateDate == false)
                    {
                        CTopMostMessageBox.Show("From Date Cannot be Greater Than To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    }
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                }
                // This warning and its text-box reset appear only while the suppression flag is
                // false.
                if (f_dtFromDate.Date > System.DateTime.Today)
                {
                    if (m_bCheckValidateDate == false)
                    {
                        CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available  Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    }
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                }
                // The flag is cleared just before the test, so this warning is always shown and
                // the boxes are always reset.
                if (f_dtFromDate < l_objLast_12monthsDate.Date)
                {
                    
                    m_bCheckValidateDate = false;
                    if (m_bCheckValidateDate == false)
                    {
                        CTopMostMessageBox.Show("Incorrect \"From Date\", Data Available From " + l_objLast_12monthsDate.Date.ToString("ddMMMyyyy"), m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    }
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                    
                }
                // Compares full date-times, so it also catches a same-day From whose time of day
                // is later than To's.
                if (f_dtFromDate > f_dtToDate)
                {
                    CTopMostMessageBox.Show("From Date Cannot be Greater Than To Date", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                }
                DateTime l_objMonth = new DateTime();
                DateTime l_dtFromDate = f_dtFromDate;

                // A From date older than the week limit caps the user's To. It walks forward from
                // From over 89 steps, each moving to the next weekday, and uses the result as the
                // new To when it is earlier. For example, From on a Friday moves to Monday on step one.
                if (f_dtFromDate < l_objLastweekDate.Date)
                {
                    // Each five steps cover exactly one week. Starting from a Monday, 85 steps
                    // reach the Monday 119 days later, and four more reach Friday, 123 days after
                    // From.
                    for (int i = 0; i < 89; i++)
                    {
                        l_dtFromDate = l_dtFromDate.AddDays(1);
                        if (l_dtFromDate.DayOfWeek == DayOfWeek.Saturday || l_dtFromDate.DayOfWeek == DayOfWeek.Sunday ||
                            l_dtFromDate.DayOfWeek == DayOfWeek.Saturday || l_dtFromDate.DayOfWeek == DayOfWeek.Sunday)
                        {
                            l_dtFromDate = l_dtFromDate.AddDays(1);
                            if (l_dtFromDate.DayOfWeek == DayOfWeek.Sunday)
                            {
                                l_dtFromDate = l_dtFromDate.AddDays(1);
                            }
                            
                        }
                    }
                    l_objMonth = l_dtFromDate;
                    if (l_objMonth.DayOfWeek == DayOfWeek.Saturday)
                    {
                        l_objMonth = l_objMonth.AddDays(2);
                    }
                    else if (l_objMonth.DayOfWeek == DayOfWeek.Sunday)
                    {
                        l_objMonth = l_objMonth.AddDays(1);
                    }

                    // To is capped only when the walk ends before it. The To box shows the capped
                    // or original value.
                    if (l_objMonth.Date < f_dtToDate.Date)
                        f_dtToDate = l_objMonth;
                    m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("ddMMMyyy");


                    if (l_objMonth.Date < f_dtToDate.Date)
                        f_dtToDate = l_objMonth;


                    // When the walk ends beyond the last data date, From is redisplayed unchanged.
                    // To shows the original To if that is before the last data date. Otherwise To
                    // is clipped to the last data date when the capped value exceeds it.
                    if (l_objMonth.Date > Convert.ToDateTime(m_strMaxDataDate))
                    {
                        string l_strTextString = Convert.ToDateTime(f_dtFromDate).ToString("ddMMMyyyy");
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(l_strTextString).ToString("ddMMMyyy");
                        if (l_dtcurrentDate < Convert.ToDateTime(m_strMaxDataDate))
                        {
                            string l_strTextTodate = l_dtcurrentDate.ToString();
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(l_strTextTodate).ToString("ddMMMyyy");
                        }
                        else
                        {
                            if (f_dtToDate > Convert.ToDateTime(m_strMaxDataDate))
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                            else
                            {
                                 string l_strTextTodate = "";
                                l_strTextTodate = l_dtcurrentDate.ToString();
                                m_TPTextBoxToDate.Text = Convert.ToDateTime(l_strTextTodate).ToString("ddMMMyyy");
                            }
                        }
                        // This sets the suppression flag without failing validation, so later
                        // silent checks in this call will not reset the boxes.
                        m_bCheckValidateDate = true;
                    }
                    else if (l_objMonth.Date > f_dtToDate)
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("ddMMMyyy");
                    else
                    {
                        if (l_dtcurrentDate < Convert.ToDateTime(f_dtToDate))
                        {
                            string l_strTextString = "";
                            l_strTextString = l_dtcurrentDate.ToString();
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(l_strTextString).ToString("ddMMMyyy");
                        }
                        else
                        {
                            f_dtToDate = l_objMonth;
                            m_TPTextBoxToDate.Text = Convert.ToDateTime(f_dtToDate).ToString("ddMMMyyy");
                        }
                    }
                }

                else
                {
                    // From lies within the last week. A To beyond the last data date snaps both
                    // boxes to that date and fails.
                    if (f_dtToDate > Convert.ToDateTime(m_strMaxDataDate))
                    {
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_bCheckValidateDate = true;
                        return (short)Constants.ERROR_CODE;
                    }
                    // The comparison is strict, so a From exactly on the week limit leaves the To
                    // box as it is.
                    if (f_dtFromDate > l_objLastweekDate.Date)
                       m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                }
                // A Saturday or Sunday on either end fails. This test uses the possibly capped To,
                // which the walk above always leaves on a weekday.
                if (f_dtToDate.DayOfWeek == DayOfWeek.Saturday || f_dtToDate.DayOfWeek == DayOfWeek.Sunday ||
                   f_dtFromDate.DayOfWeek == DayOfWeek.Saturday || f_dtFromDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    CTopMostMessageBox.Show("Selected Day Was Holiday,Please Select Another Day", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;

                }
                // A To after today fails. The boxes are reset only while warnings are not
                // suppressed, and no message is shown either way.
                if (f_dtToDate.Date > System.DateTime.Today)
                {
                    if (m_bCheckValidateDate == false)
                    {
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    }
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                }

                // Either endpoint's timestamp above the last-update bound fails. For example, with
                // an empty m_strLUT the bound is 0, so this rejects any date after the base.
                if ((l_nFromValue > l_nLUT || l_nToValue>l_nLUT))
                {
                    if (m_bCheckValidateDate == false)
                    {
                        CTopMostMessageBox.Show("Data Available Till " + m_strMaxDataDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                        m_TPTextBoxToDate.Text = Convert.ToDateTime(m_strMaxDataDate).ToString("ddMMMyyy");
                    }
                    m_bCheckValidateDate = true;
                    return (short)Constants.ERROR_CODE;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, Constants.ERROR_FILE);
                return (short)Constants.ERROR_CODE;
            }
            // Reached only when no check returned, so the flag that a currency change set is
            // cleared only by a successful validation.
            m_bLIBORDateFlag = false;
            return (short)Constants.NO_ERROR;
        }
        void CheckVisiblity()
        {
            try
            {

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyLIBORReport", "CheckVisiblity", ex.Message, Constants.ERROR_FILE);
            }
        }
        /// <summary>
        /// Load event for the form
        /// </summary>
        private void CFrmDebtMoneyBenchMarkRates_Load(object sender, EventArgs e)
        {
            try
            {
                // Recorded before any workspace layout is applied, so it holds the form's size as
                // created.
                m_objWindowTitleSize = this.Size;

                // A fresh window takes its attributes from SetAttributes. A window loaded from a
                // workspace instead restores its view, splitter and maximize state below.
                if (!CheckWorkSpaceLoad)
                {
                  
                    SetAttributes();
                }
                else
                {
                    // The matrix view has no currency filter. The label and combo are hidden, and
                    // the date controls are moved left into the space they leave.
                    if (m_nViewType == 2)   // LIBOR Matrix...
                    {
                        m_ToolStripMenuItemViewMatrix.Checked = true;
                        m_ToolStripMenuItemViewNormal.Checked = false;
                        m_dgvGridView.Visible = false;
                        m_dgvGridViewLiborMatrix.Visible = true;
                        m_LabelCurrency.Visible = false;
                        m_ComboBoxCurrency.Visible = false;
                        m_LabelFrom.Location = new Point(86, 9);
                        m_TPTextBoxFromDate.Location = new Point(131, 4);
                        m_TPBtnFromDate.Location = new Point(210, 7);
                        m_LabelTo.Location = new Point(249, 8);
                        m_TPTextBoxToDate.Location = new Point(285, 4);
                        m_TPBtnToDate.Location = new Point(363, 7);
                        
                        
                    }
                    else
                    {
                        m_ToolStripMenuItemViewNormal.Checked = true;
                        m_ToolStripMenuItemViewMatrix.Checked = false;
                        m_dgvGridViewLiborMatrix.Visible = false;
                        m_dgvGridView.Visible = true;
                        m_LabelCurrency.Visible = true;
                        m_ComboBoxCurrency.Visible = true;
                       
                        
                    }

                    // A saved splitter distance is applied only when it is positive and smaller
                    // than the form height. A stale or unset value is ignored.
                    int l_nTempMainSplitterDistance = MainSplitterDistance;
					if (l_nTempMainSplitterDistance > 0)
					{
						if (l_nTempMainSplitterDistance < this.Height)
						{
							m_bSetMainSplitDistance = true;
                            m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                           
						}

                    }
                    // For a maximized window, the restore size and location are set to the
                    // defaults, so leaving maximized returns the window to default geometry.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                        
                    }
                    
                }
                
                // The handlers are attached only after the restore above, so setting the splitter
                // distance during load does not run m_SplitContainerMain_SplitterMoved.
                m_SplitContainerMain.SplitterMoved += new SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                m_SplitContainerMain.SizeChanged += new EventHandler(m_SplitContainerMain_SizeChanged);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyBenchMarkRates_Load()", ex.Message, Constants.ERROR_FILE);
            }
        }
        public void CFrmDebtMoneyBenchMarkRates_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops the refresh timer so that no further timer-driven requests are made for a
                // closed form.
                m_objRefreshTimer.Stop();
            }
         catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyBenchMarkRates_FormClosed()", ex.Message, Constants.ERROR_FILE);
            }
        }
        /// <summary>
        /// Read when building requests: 2 selects the matrix message code. The same value decides
        /// the grid layout on a workspace load.
        /// </summary>
        public short ViewType
        {
            get { return m_nViewType; }
            set { m_nViewType = value; }
        }
		public void FormAndProcessRequest()
		{
            try
            {
                // making the header panel unreadble before processing any request
                m_PanelHeader.Enabled = false;
                // The segment is always "LIBOR". Its id is looked up through CUIFunctions and sent
                // with every request.
                string l_strSegment = "";
                string l_strFilterCriteria = "";
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                l_strSegment = "LIBOR";
                short l_nMsgCode;
                int l_nFromdate = 0;
                int l_nTodate = 0;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegment);

                string l_strInstrument = "";

                l_nInstrumentType = CUIFunctions.GetInstrumentTypeForString(l_nSegmentId, l_strInstrument);

                l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.INFO_FIMMDA_LIBOR_REPORT);
                // The instrument type sent is always 1, whatever the lookup above returned.
                l_nInstrumentType = 1;
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Both the currency handler and this method pick the message code the same way
                // from ViewType, and this method's choice is the one that is sent.
                if (ViewType == 2)              // Exclusively LIBOR Matrix....
                {
                    l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.INFO_FIMMDA_LIBOR_MATRIX);
                }
                m_stRequestStructure.l_nMsgCode = l_nMsgCode;
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                // The first call sends a zero From/To filter unless the form came from a
                // workspace. It then sets the flag, so every later call goes through
                // FillFilterCriteria.
                if (!m_bIsSecondRequest)
                {
                    if (m_bIsComingFromWorkSpace)
                    {
                        FillFilterCriteria(ref l_strFilterCriteria);
                    }
                    else
                    {
                        // Both locals are still 0 here, so the criteria string is a separator, a
                        // zero, another separator and another zero.
                        l_strFilterCriteria = "|" + l_nFromdate + "|" + l_nTodate;
                    }
                    m_bIsSecondRequest = true;
                }
                else
                {
                    FillFilterCriteria(ref l_strFilterCriteria);
                }
                // An empty criteria string leaves l_btFilterCriteria unset on the fresh request. A
                // non-empty one is sent as ASCII bytes.
                if (l_strFilterCriteria != "")
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // The request goes out with this form as the owner. The header panel stays
                // disabled after this call returns.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, Constants.ERROR_FILE);
            }
        }
        private void CFrmDebtMoneyBenchMarkRates_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form. The zoom checks below still run for the same key event.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the numpad or the main-keyboard plus key zooms in, and Ctrl
                // with either minus key zooms out. Both reuse the zoom buttons' click handlers.
                if ((e.Control == true && e.KeyCode == Keys.Add) ||
                 (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) ||
                    (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyBenchMarkRates", "CFrmDebtMoneyBenchMarkRates_KeyDown()", ex.Message, Constants.RESTART_FILE);
            }

        }
    }
}
