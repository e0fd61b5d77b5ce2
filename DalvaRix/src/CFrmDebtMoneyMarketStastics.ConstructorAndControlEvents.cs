using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_CCIL;
using TickerPlant_GeneralFeed;
using TickerPlant_BSE;
using TickerPlant_NSE;

namespace DalvaRix
{
    /// <summary>
    /// Debt Money Market Stastics window
    /// </summary>
    public partial class CFrmDebtMoneyMarketStastics : frmUIBaseAsync
    {
        #region --Data Memebers--

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region User Define Data Memebers
        /// <summary>
        /// A variable to holds the Issuer Name in the Corporate Bonds Table
        /// </summary>
        private string m_strIssuerName = "";
        /// <summary>
        /// A variable to holds the Issuer Type in the Corporate Bonds Table
        /// </summary>
        private string m_strIssuerType = "";
        /// <summary>
        /// A variable to holds the Issuer Sector Code in the Corporate Bonds Table
        /// </summary>
        private string m_strIssuerSectorCode = "";
        /// <summary>
        /// Holds list of sectors.
        /// </summary>
        private DataSet m_objDataSetSector = new DataSet();
        /// <summary>
        /// Holds LastUpdateTime.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        /// <summary>
        /// Holds current sorted dataview
        /// </summary>
        private DataView m_objDataView = new DataView();
        /// <summary>
        /// checks whether DateTimePicker is clicked for the first time.
        /// </summary>
        private bool m_bIsDateTimeClicked = false;
        /// <summary>
        /// Checks whether sorting is applied from header.
        /// </summary>
        private bool m_bIsSortApply = false;
        /// <summary>
        /// Holds current column click counter.
        /// </summary>
        private double m_nClickCount = 0;
        /// <summary>
        /// Holds the current filtered string.
        /// </summary>
        private string m_strSortColName = "";
        /// <summary>
        /// Holds Sorting direction.
        /// </summary>
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Holds from date.
        /// </summary>
        private int m_nFromDate = -1;
        /// <summary>
        /// Holds to date.
        /// </summary>
        private int m_nToDate = -1;
        /// <summary>
        /// data table of main data.
        /// </summary>
        private DataTable dtMainData = new DataTable();
        /// <summary>
        /// for filter.
        /// </summary>
        private bool m_bIsFilter = false;
        /// <summary>
        /// to check cut and copy operation.
        /// </summary>
        public bool m_bIsCutCopyOperation = false;
        /// <summary>
        /// Holds the Regular value.
        /// </summary>
        public string TICKERPLANT_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        /// <summary>
        /// Holds the Oddlot value.
        /// </summary>
        public string TICKERPLANT_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        /// <summary>
        /// Holds the Wi Regular value.
        /// </summary>
        public string TICKERPLANT_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        /// <summary>
        /// Holds the Wi Oddlot value.
        /// </summary>
        public string TICKERPLANT_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";
        /// <summary>
        /// Holds Form Name
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyMarketStastics";
        /// <summary>
        /// event handler to open the corporate bond detail window
        /// </summary>
        public event OpenCorporateBondDetail m_EventCorporateBondDetail;
        /// <summary>
        /// to handle the issuer name in case of corporate bonds
        /// </summary>
        public string Issuer_Name
        {
            get
            {
                return m_strIssuerName;
            }
            set
            {
                m_strIssuerName = value;
            }
        }
        /// <summary>
        /// to handle the issuer type in case of corporate bonds
        /// </summary>
        public string Issuer_Type
        {
            get
            {
                return m_strIssuerType;
            }
            set
            {
                m_strIssuerType = value;
            }
        }
        /// <summary>
        /// to handle the issuer sector code in case of corporate bonds
        /// </summary>
        public string IssuerSectorCode
        {
            get
            {
                return m_strIssuerSectorCode;
            }
            set
            {
                m_strIssuerSectorCode = value;
            }
        }
        #endregion

        #region System Define Data Members
        /// <summary>
        /// Dataview of available exchanges.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Dataview of available NSE Wdm exchanges.
        /// </summary>
        private DataSet m_objDataSetNSEWDM = new DataSet();
        /// <summary>
        /// font size.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Holds last updation timestamp
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// checks if it is coming from workspace.
        /// </summary>
        private bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Message type.
        /// </summary>
        private int m_nMsgType = (int)TickerPlant_Global.CSysEnums.ENUM_MSG_TYPE.EN_BSE_MOST_ACTIVE_MSG;
        /// <summary>
        /// Holds Chart view Type
        /// </summary>
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// A Array List to hold the DataGridView Conatining row Indexes
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// A Array List to hold the Filtered data containing row Indexes
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Holds the Sector Names and these Codes
        /// </summary>
        private DataSet m_objDataSetIssuerType = new DataSet();
        /// <summary>
        /// A Boolean varaiable to check the issuer type from corporate bonds window
        /// </summary>
        private bool m_bIssuerTypeFlag = false;
        #endregion

        #region Member Properties
        /// <summary>
        /// Holds the Exchange name
        /// </summary>
        private string m_strExchangeName = "";
        /// <summary>
        /// Holds the Instrument name
        /// </summary>
        private string m_strInstrumentName = "";
        /// <summary>
        /// Holds the Instrument Tyep
        /// </summary>
        private string m_strInstrumentType = "";
        /// <summary>
        /// Holds the Title
        /// </summary>
        private string m_strTitle = " FI&MM - Market Statistics ";
        /// <summary>
        /// Holds Historical Date Timestamp value
        /// </summary>
        private int m_nHistoricalDateTimeStamp = -1;
        #endregion
        #endregion
        /// <summary>
        /// blnInitialized is reset on every exchange or instrument change. blnFillSymbol is true
        /// while the symbol list still needs filling.
        /// </summary>
        private bool blnInitialized = false;
        private bool blnFillSymbol = false;
        #region Constructor
        /// <summary>
        /// Constructor of Debt Money Market Stastics
        /// </summary>
        public CFrmDebtMoneyMarketStastics()
        {
            InitializeComponent();
            try
            {
                // The initial size comes from the base class width and height, and it is recorded
                // below as the size that title toggles restore.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Grid properties are applied before the handlers below are attached.
                this.SetGridProperties(m_dgvGridView.m_dgvGridView, true);
                //Set properties for Chart and MarketWatch of MenuItems.
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                //yaxis
                m_nGridViewStartYLocation = m_dgvGridView.m_dgvGridView.Location.Y;
                //set
                m_objWindowTitleSize = this.Size;//get size of form set by user.
                // Header heights size to their text, so larger fonts from zoom do not clip the
                // column titles.
                m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                // Visual styles are turned off so custom header colours and the CellPainting
                // handler take effect.
                m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;
                // The grid handlers are attached here in code, once per instance. Attaching them
                // again elsewhere would make each event fire twice.
                m_dgvGridView.m_dgvGridView.MouseDown += new MouseEventHandler(m_dgvGridView_MouseDown);
                m_dgvGridView.m_dgvGridView.MouseMove += new MouseEventHandler(m_dgvGridView_MouseMove);
                m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
                m_dgvGridView.m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);
                m_dgvGridView.m_dgvGridView.CellPainting += new DataGridViewCellPaintingEventHandler(m_dgvGridView_CellPainting);
                m_dgvGridView.m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnWidthChanged);
                m_dgvGridView.m_dgvGridView.CellContentClick += new DataGridViewCellEventHandler(m_dgvGridView_CellContentClick);
                m_dgvGridView.m_dgvGridView.CellClick += new DataGridViewCellEventHandler(m_dgvGridView_CellClick);
                m_dgvGridView.m_dgvGridView.DataSourceChanged += new EventHandler(m_dgvGridView_DataSourceChanged);
                m_TPComboboxSymbol.SelectedIndexChanged += new EventHandler(m_TPComboboxSymbol_SelectedIndexChanged);
            }
            catch (Exception objException)
            {
                // A failure during construction is only logged, so the form can still open with
                // part of its setup missing.
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyMarketStastics()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the Form Name
        /// </summary>
        public string GetWindowName()
        {
            // This fixed name matches m_strFormName and identifies the window type to the caller.
            return "CFrmDebtMoneyMarketStastics";
        }
        #endregion

        #region -- Private Methods --
        #region -- UI Controls and Form Methods --

        /// <summary>
        /// Fills the Exchanges Combo Box
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            try
            {
                m_TPComboBoxExchange.Items.Clear();
                Int16 nIndex = -1;
                string strExchangeName = "";
                string strRecentActiveName = "";


                // NSE is listed when the user holds either the NSE corporate bond privilege or the
                // NSE WDM privilege. The instrument list later narrows the choice to the one(s)
                // actually granted.
                if ((CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_FUTIMM,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_NSE_CORP_BOND) == 1) ||
                    (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_FUTIMM,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_NSE_WDM) == 1))
                {
                    strExchangeName = CCommonFunctions.GetStringForSegment((int)CSysEnums.ENUM_SEGMENT.EN_NSE_CM_SEGMENT);
                    m_TPComboBoxExchange.Items.Add(strExchangeName);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_BSE_EQ,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_BSE_CORP_BOND) == 1)
                {
                    strExchangeName = CCommonFunctions.GetStringForSegment((int)CSysEnums.ENUM_SEGMENT.EN_BSE_CM_SEGMENT);
                    m_TPComboBoxExchange.Items.Add(strExchangeName);
                }
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_CCIL,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_CCIL_CORP_BOND) == 1)
                {
                    strExchangeName = CCommonFunctions.GetStringForSegment((int)CSysEnums.ENUM_SEGMENT.EN_CCIL_SEGMENT);
                    m_TPComboBoxExchange.Items.Add(strExchangeName);
                }

                // Added to return if there are no exchanges in the user's windows profile
                if (!(m_TPComboBoxExchange.Items.Count > 0))
                {
                    return -1;
                }

                // An exchange name that is already set, for example from a restored layout, takes
                // priority. Otherwise the first permitted exchange is chosen.
                if (!(ExchangeName == "" || ExchangeName == null))
                {
                    this.m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    // Selecting an item moves the list off its cleared state, which raises
                    // SelectedIndexChanged and in turn fills the instrument list.
                    if (nIndex == -1)
                    {
                        //now set most actives to the exchange name
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
                // Any failure while filling is logged and reported as -1, the same result as
                // having no permitted exchange.
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills the Instruments Combo Box based on the selecion of the sement name
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        private Int16 FillInstrumentComboBox(Int32 f_nSegmentId)
        {
            try
            {
                m_TPComboBoxInstrumentType.Items.Clear();
                string strRecentActiveName = "";
                // The offered instrument types depend on both the segment and the user's
                // privileges. A segment not handled here leaves the list empty.
                switch (f_nSegmentId)
                {
                    case (int)CSysEnums.ENUM_SEGMENT.EN_NSE_CM_SEGMENT:
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_FUTIMM,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_NSE_WDM) == 1)
                        {
                            m_TPComboBoxInstrumentType.Items.Add("WDM");
                        }
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_FUTIMM,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_NSE_CORP_BOND) == 1)
                        {
                            m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
                        }
                        break;
                    case (int)CSysEnums.ENUM_SEGMENT.EN_BSE_CM_SEGMENT:
                        // No separate check is made here because BSE only appears in the exchange
                        // list when the BSE corporate bond privilege is granted.
                        m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
                        break;
                    case (int)CSysEnums.ENUM_SEGMENT.EN_CCIL_SEGMENT:
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_CCIL,
                    (int)CUIFunctions.PRIVILEGES.REQUEST_CCIL_CORP_BOND) == 1)
                        {
                            m_TPComboBoxInstrumentType.Items.Add("CORPORATE BONDS");
                        }
                        break;
                }
                // A saved instrument type is applied only if it is offered for this exchange;
                // otherwise the first entry is used. It is then cleared, so later exchange changes
                // fall back to the first entry.
                if (!(InstrumentType == "" || InstrumentType == null))
                {
                    if (m_TPComboBoxInstrumentType.Items.Contains(InstrumentType))
                    {
                        this.m_TPComboBoxInstrumentType.Text = InstrumentType;
                    }
                    else
                        m_TPComboBoxInstrumentType.SelectedIndex = 0;
                    // Clearing the saved type makes it apply only once, on the first fill after it
                    // was set.
                    InstrumentType = "";
                    InstrumentType = "";
                }
                else
                {
                    // If the list is empty, setting index 0 throws. The catch below then logs the
                    // error and returns -1, and the exchange handler stops without updating the
                    // filter criteria.
                    m_TPComboBoxInstrumentType.SelectedIndex = 0;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDebtMoneyMarketStastics_Load(object sender, EventArgs e)
        {
            try
            {
                // These flags mark the form as loading and force the symbol list to be filled on
                // the first selection.
                this.m_bIsFormLoad = true;
                this.blnFillSymbol = true;
                this.m_objWindowTitleSize = this.Size;
                // A workspace restore applies its own attributes, so SetAttributes runs only on a
                // normal open.
                if (!this.CheckWorkSpaceLoad)
                {
                    //call set attributes as it is not invoked in workspace.
                    SetAttributes();
                }
                else
                {
                    // A window restored maximized gets the default size and location as its
                    // restore bounds, so un-maximizing gives a known layout.
                    if (this.m_bMaximize)
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = m_objDefaultLocation;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyMarketStastics_Load()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }

        /// <summary>
        /// Handles the KeyDown event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDebtMoneyMarketStastics_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //close the window if escape key is pressed.

                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Both the numeric keypad and the main-row plus and minus keys work with Ctrl, so
                // either keyboard layout can zoom.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    this.m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                // Errors from this handler are logged under a different form name and with the
                // exception log type, unlike the other handlers in this form.
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "CFrmDebtMoneyMarketStastics_KeyDown()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_EXCEPTION);
            }
        }

        /// <summary>
        /// Handles the FormClosed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmDebtMoneyMarketStastics_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The refresh timer is stopped on close so no refresh tick runs against a closed
                // form.
                m_objRefreshTimer.Stop();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyMarketStastics_FormClosed()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }
        #endregion
        #region -- event methods for Controls --

        /// <summary>
        /// Value changed event for segment combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A new exchange invalidates the symbol and the cached names, so they are reset
                // before the instrument list is rebuilt. blnFillSymbol marks the symbol list for
                // refilling.
                this.Symbol = string.Empty;
                this.blnFillSymbol = true;
                blnInitialized = false;
                this.m_strExchangeName = "";
                this.m_strInstrumentName = "";
                this.m_strInstrumentType = "";
                string strExchangeName = "";
                Int32 nSegmentId = 0;
                // The exchange combo text is the single source for the segment, for the filter
                // criteria and, in other handlers, for the layout and menu rules.
                strExchangeName = ( string )m_TPComboBoxExchange.Text;
                // The segment id is derived from the displayed exchange text, so that text must
                // match the strings produced by GetStringForSegment.
                nSegmentId = CUIFunctions.GetSegmentIdForString( strExchangeName );

                // The filter criteria keep the previous segment when the instrument list could not
                // be filled.
                if( -1 == FillInstrumentComboBox( nSegmentId ) )
                {
                    return;
                }

                m_stFilterCriteria.m_strSegmentName=strExchangeName;
            }
            catch( Exception objException )
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }

        }
        /// <summary>
        /// Value changed event for instrument combo box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxInstrumentType_SelectedIndexChanged( object sender, EventArgs e )
        {
            try
            {
                // Changing the instrument type also drops the current symbol and cached names, so
                // no stale selection carries over into the new request.
                this.Symbol = string.Empty;
                this.blnFillSymbol = true;
                blnInitialized = false;
                this.m_strExchangeName = "";
                this.m_strInstrumentName = "";
                this.m_strInstrumentType = "";
                // The instrument type is stored in the filter criteria before the layout branch,
                // so every branch sends the new type.
                m_stFilterCriteria.m_strInstrumentType = (string)m_TPComboBoxInstrumentType.Text;
                // NSE WDM needs the extra WDM panel, so the header grows to 60 pixels. The date
                // and symbol controls move to a second row, and the other layouts use a single 31
                // pixel row instead.
                if (((string)m_TPComboBoxExchange.Text == "NSE") && ((string)m_TPComboBoxInstrumentType.Text == "WDM"))
                {
                    m_bIsFilter = true;
                    this.m_PanelHeader.Height = 60;
                    this.m_PanelNSEWDM.Location = new Point(305, 4);
                    m_LabelDate.Location = new Point(302, 39);
                    m_DateTimePickerFromDate.Location = new Point(365, 34);
                    m_LabelToDate.Location = new Point(496, 37);
                    m_DateTimePickerToDate.Location = new Point(545, 34);
                    m_LabelSymbol.Location = new Point(6, 39);
                    m_TPComboboxSymbol.Location = new Point(53, 34);
                    m_ButtonApplyNSEWDM.Location = new Point(m_PanelNSEWDM.Right + 9, 4);
                    m_PanelNSEWDM.Visible = true;
                    this.m_PanelNSEWDM.BringToFront();
                    // Sectors must be loaded before the request is formed; if loading fails, no
                    // request is sent.
                    if( -1 == FillSectorComboBox() )
                    {
                        return;
                    }
                    // A request goes out only when the date range passes validation. An invalid
                    // range leaves the grid as it was.
                    if (DateValidation(m_DateTimePickerFromDate.Value,m_DateTimePickerToDate.Value))
                    FormAndProcessRequest();
                }
                else if ((string)m_TPComboBoxExchange.Text == "BSE" && (string)m_TPComboBoxInstrumentType.Text == "CORPORATE BONDS")
                {
                    m_PanelHeader.Height = 31;
                    m_bIsFilter = true;
                    this.m_PanelNSEWDM.Visible = false;
                    m_LabelDate.Location = new Point(310, 10);
                    m_DateTimePickerFromDate.Location = new Point(372, 6);
                    m_LabelToDate.Location = new Point(497, 10);
                    m_DateTimePickerToDate.Location = new Point(546, 6);
                    m_LabelSymbol.Location = new Point(670, 11);
                    m_TPComboboxSymbol.Location = new Point(717, 6);
                    m_ButtonApplyNSEWDM.Location = new Point(m_TPComboboxSymbol.Right + 6, 6);
                    // The BSE corporate bond layout matches the default single-row layout but
                    // keeps the issuer filters.
                    if (DateValidation(m_DateTimePickerFromDate.Value,m_DateTimePickerToDate.Value))
                    FormAndProcessRequest();
                }
                else
                {
                    m_PanelHeader.Height = 31;
                    m_bIsFilter = true;
                    this.m_PanelNSEWDM.Visible = false;
                    // Only this branch clears the issuer and symbol filters, so BSE corporate
                    // bonds and NSE WDM keep any issuer values already set.
                    IssuerType = "";
                    IssuerName = "";
                    m_strSymbol = "";
                    m_LabelDate.Location = new Point(310, 10);
                    m_DateTimePickerFromDate.Location = new Point(372, 6);
                    m_LabelToDate.Location = new Point(497, 10);
                    m_DateTimePickerToDate.Location = new Point(546, 6);
                    m_LabelSymbol.Location = new Point(670, 11);
                    m_TPComboboxSymbol.Location = new Point(717, 6);
                    m_ButtonApplyNSEWDM.Location = new Point(m_TPComboboxSymbol.Right + 6, 6);
                    if (DateValidation(m_DateTimePickerFromDate.Value,m_DateTimePickerToDate.Value))
                    FormAndProcessRequest();
                }
            }
            catch( Exception objException )
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxInstrumentType_SelectedIndexChanged()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }
        /// <summary>
        /// Show/hide float window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged( object sender, System.EventArgs e )
        {
            // The docked location is saved before detaching from the MDI parent, so unchecking can
            // put the window back where it was.
            if( m_ToolStripMenuItemFloat.Checked )
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                this.m_bIsFloatWindow = true;
                this.FloatChildWindow( true );
            }
            else
            {
                // The location saved when floating began is restored before the float state is
                // turned off.
                this.Location = m_objDockLocation;
                this.m_bIsFloatWindow = false;
                this.FloatChildWindow( false );
            }
        }

        /// <summary>
        /// Show/hide title
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged( object sender, EventArgs e )
        {
            if( m_ToolStripMenuItemTitle.Checked )
            {
                this.ControlBox = true;
                // Tag must be set before the title is shown again, because the title text is taken
                // from it and this handler has no exception handling.
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;

            }
            // Showing or hiding the caption and control box can change the window's outer size.
            // Reapplying the recorded size keeps the window at the size the user set.
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Show/hide header panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged( object sender, EventArgs e )
        {
            if( m_ToolStripMenuItemHeader.Checked )
            {
                // The flag mirrors the panel's visibility so other code can read the header state
                // without querying the control.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Fired when symbol is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboboxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The symbol list is marked as filled only when the current date range is valid.
                // Any exception here is swallowed without logging.
                if (DateValidation(m_DateTimePickerFromDate.Value, m_DateTimePickerToDate.Value))
                {
                    this.blnFillSymbol = false;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Menuitem click event for setting scrollbars.
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid and the form both record the chosen scrollbar mode, so a saved layout
                // and the live grid agree.
                m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
                //Reset Checked Property of ScrollBars Menu Item.
                foreach (ToolStripMenuItem objChildMenuIem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objChildMenuIem.Checked = false;
                }//End of foreach ToolStripMenuItem
                //Update ScrollBar Property of Child Form
                this.ScrollBars = f_objScrollBar;
                //Choose The Current Menu Item.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        //CurrentStatus
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;

                        //No Processing as there is Only One Paging Data Grid View in Window.
                        break;
                    case ScrollBars.None:
                        //CurrentStatus
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        //CurrentStatus
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        //CurrentStatus
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }//End of switch
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }

        /// <summary>
        /// handler for zoom in operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(Object sender, System.EventArgs e)
        {
            try
            {
                // Zooming brings this window to the front first, so keyboard zoom acts on the
                // visible window.
                this.BringToFront();
                //Gives the Current font of the selected content on grid
                this.m_nCurrentFont =
                    Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

                // The size is read back from the cell style, rounded to an int, and grows by 2
                // only while it is at most 20, so the largest result is 22. For example, 20
                // becomes 22, while 21 or 22 stays unchanged.
                if (this.m_nCurrentFont <= 20)
                {
                    // Create a new font based on the one the user selected.
                    // Increment by 2
                    this.m_nCurrentFont = this.m_nCurrentFont + 2;
                    // The new font keeps the grid's current face name and style, so only the size
                    // changes.
                    m_dgvGridView.m_dgvGridView.Font = new Font(
                        m_dgvGridView.m_dgvGridView.Font.Name,
                        this.m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                    //set the current font to grid
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, (short)CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG);
            }
        }

        /// <summary>
        /// handler for zoom out operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click( object sender, System.EventArgs e )
        {
            try
            {
                this.BringToFront();

                //Gives the Current font of the selected content on grid
                this.m_nCurrentFont =
                    Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

                // The size shrinks by 2 only while it is at least 10, so the smallest result is 8.
                // For example, 10 becomes 8, while 9 or 8 stays unchanged.
                if (this.m_nCurrentFont >= 10)
                {
                    // Create a new font based on the one the user selected.
                    // Decrement by 2
                    this.m_nCurrentFont = this.m_nCurrentFont - 2;
                    m_dgvGridView.m_dgvGridView.Font = new Font(
                        m_dgvGridView.m_dgvGridView.Font.Name,
                        this.m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                    //set the current font to grid
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog( m_strFormName, "m_btnZoomOut_Click()", objException.Message, ( short ) CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG );
            }
        }

        /// <summary>
        /// handler for contextmenustripOpening event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            try
            {
                string strKey = "";
                short nMWStatus = 1;
                short nTSStatus = 1;
                // Menu rules by selection: CCIL TREPS and NDS CALL MONEY disable all four row
                // actions. Other CCIL types enable quote and time-and-sales per the selected row's
                // key. NSE WDM enables quote, chart and export only when rows exist. Everything
                // else disables them.
                if ((string)m_TPComboBoxExchange.Text == "CCIL")
                {
                    if ((string)m_TPComboBoxInstrumentType.Text == "TREPS" || (string)m_TPComboBoxInstrumentType.Text == "NDS CALL MONEY")
                    {
                        m_ToolStripMenuItemGetQuote.Enabled = false;
                        m_ToolStripMenuItemTimeAndSales.Enabled = false;
                        m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        m_ToolStripMenuItemChart.Enabled = false;
                    }
                    else
                    {
                        if (m_dgvGridView.m_dgvGridView.RowCount != 0)
                        {
                            // This assumes at least one selected cell whenever rows exist. With no
                            // selection the indexer throws, and the catch below logs the error and
                            // shows it in a message box.
                            int nRowIndex = m_dgvGridView.m_dgvGridView.SelectedCells[0].RowIndex;

                            // If there is no Key column, an empty key is passed on, and the
                            // statuses come from CheckContaxtValueExistance for that empty key.
                            if (m_dgvGridView.m_dgvGridView.Columns.Contains("Key"))
                            {
                                // A null Key cell value throws here and is reported through the
                                // catch below.
                                strKey = m_dgvGridView.m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                            }
                            // Both statuses start at 1, so they stay enabled unless
                            // CheckContaxtValueExistance lowers them.
                            CheckContaxtValueExistance(strKey, ref nMWStatus, ref nTSStatus);

                            if (nMWStatus == 1)
                            {
                                this.m_ToolStripMenuItemGetQuote.Enabled = true;
                            }
                            else
                            {
                                this.m_ToolStripMenuItemGetQuote.Enabled = false;
                            }
                            if (nTSStatus == 1)
                            {
                                this.m_ToolStripMenuItemTimeAndSales.Enabled = true;
                            }
                            else
                            {
                                this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                            }
                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                            this.m_ToolStripMenuItemChart.Enabled = true;

                        }
                        else
                        {

                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                            this.m_ToolStripMenuItemChart.Enabled = false;
                            this.m_ToolStripMenuItemGetQuote.Enabled = false;
                            this.m_ToolStripMenuItemTimeAndSales.Enabled = false;


                        }
                    }
                }
                else
                {
                    if ((string)m_TPComboBoxExchange.Text == "NSE" && (string)m_TPComboBoxInstrumentType.Text == "WDM")
                    {
                        if (this.m_dgvGridView.m_dgvGridView.RowCount > 0)
                        {
                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = true;
                            this.m_ToolStripMenuItemChart.Enabled = true;
                            this.m_ToolStripMenuItemGetQuote.Enabled = true;
                        }
                        else
                        {
                            this.m_ToolStripMenuItemChart.Enabled = false;
                            this.m_ToolStripMenuItemGetQuote.Enabled = false;
                            this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                        }

                    }
                    else
                    {
                        this.m_ToolStripMenuItemChart.Enabled = false;
                        this.m_ToolStripMenuItemGetQuote.Enabled = false;
                        this.m_ToolStripMenuItemExportToMarketWatcht.Enabled = false;
                    }
                    // Time and sales and object management are never enabled outside CCIL in this
                    // method.
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                    this.m_ToolStripMenuItemManageObject.Enabled = false;
                }
                // Excel export requires three things: the privilege, at least one row, more than
                // three columns, and the global ExportToExcel switch. Lacking any one of them
                // disables the item.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.PRIVILEGES.REQUEST_MAIN_MENU,
                   (int)CUIFunctions.PRIVILEGES.EXPORT_TO_EXCEL) == 0)
                {
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    // A grid with three or fewer columns counts as having nothing to export, even
                    // when rows exist.
                    if( m_dgvGridView.m_dgvGridView.RowCount == 0 || ( m_dgvGridView.m_dgvGridView.ColumnCount <= 3 ) )
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if( CUIFunctions.ExportToExcel )
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            this.m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                // The current size is recorded here so a later title toggle restores this size.
                m_objWindowTitleSize = this.Size;
            }
            catch( Exception objException )
            {
                CErrorLog.WriteLog( m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, ( short )CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG );
                MessageBox.Show( objException.Message, this.m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        /// <summary>
        /// Handle Column Drag Drop Operation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged( object sender, System.Windows.Forms.DataGridViewColumnEventArgs e )
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // Build a fresh profile from the grid's current column order and swap it in whole.
                // This keeps later width updates, which index by DisplayIndex, aligned with the
                // new order.
                base.FillColumnProfile( m_dgvGridView.m_dgvGridView, ref objColumnInfo );
                this.m_objColumnInfo = objColumnInfo;
            }
            catch( Exception objException )
            {
                CErrorLog.WriteLog( m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, ( short )CSysEnums.ENUM_ERRORLOG_TYPE.EN_ERROR_LOG );
                MessageBox.Show( objException.Message, this.m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error );
            }
        }
        /// <summary>
        /// Handle Mouse Up Operation over the page Panel 
        /// Bring to front the Mouse Up Window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_PanelHeader_MouseUp( object sender, MouseEventArgs e )
        {
            this.BringToFront();
        }
        /// <summary>
        /// Handles Mouse Up Operation over the ScrollBars
        /// Bring to front the Mouse Up Window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dgvGridView_MouseUp( object sender, MouseEventArgs e )
        {
            this.BringToFront();
        }
        /// <summary>
        /// Handles the ScrollBars None Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click( object sender, EventArgs e )
        {
            SetScrollBars( ScrollBars.None );
        }
        /// <summary>
        /// Handles the ScrollBars Horizontal Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click( object sender, EventArgs e )
        {
            SetScrollBars( ScrollBars.Horizontal );
        }
        /// <summary>
        /// Handles the ScrollBars Vertical Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click( object sender, EventArgs e )
        {
            SetScrollBars( ScrollBars.Vertical );
        }
        /// <summary>
        /// Handles the ScrollBars Both Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click( object sender, EventArgs e )
        {
            SetScrollBars( ScrollBars.Both );
        }
        /// <summary>
        /// Handles the Column width change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_dgvGridView_ColumnWidthChanged( object sender, DataGridViewColumnEventArgs e )
        {
            // The column profile is indexed by display position, not by the column's own index.
            // The drag handler rebuilds m_objColumnInfo after every reorder so the saved width
            // lands on the same slot as the column's current on-screen position.
            m_objColumnInfo.m_objColumnAttr[ e.Column.DisplayIndex ].m_nWidth = e.Column.Width;
        }
        #endregion
        #endregion
    }
}
