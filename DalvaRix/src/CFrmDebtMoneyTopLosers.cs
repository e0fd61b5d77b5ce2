using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

using Microsoft.Win32;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_GeneralFeed;
using TickerPlant_CCIL;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyTopLosers : frmUIBaseAsync
    {
        #region GUI Variable
        /// <summary>
        /// Container for components that need disposal; the context menu strip is created with it
        /// in InitializeComponent, and Dispose releases it before the base form disposes the
        /// controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region GUI Label
        private Label m_LabelExchange;
        private Label m_LabelInstrumentType;
        private Label m_LabelIntrumentName;
        private Label m_LabelBookIndicator;
        #endregion GUI Label

        #region GUI Combobox
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private CTickerPlantComboBox m_TPComboIntrumentType;
        private CTickerPlantComboBox m_TPComboInstrumentName;
        private CTickerPlantComboBox m_TPComboBookIndicator;
        #endregion GUI Combobox

        #region GUI Panel
        private Panel m_PanelHeader;
        private Panel m_PanelGridView;
        private Panel m_PanelCCILPriceYield;
        #endregion GUI Panel

        #region TextBox
        /// <summary>
        /// Source name passed as the first argument of most CErrorLog.WriteLog calls in this form,
        /// so log entries can be traced back to this window and the method named in the second
        /// argument.
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyTopLosers";
        #endregion TextBox

        #region Label

        #endregion Label

        #region GUI DataSet

        /// <summary>
        /// Holds the server result. Table 0 carries the instrument rows that the grid shows, and
        /// table 1, when present, carries nMsgTimeStamp for the last-update text.
        /// ProcessWebRequest, ProcessFunctionAsync, CreateChartKey and CallBackOnMainThread all
        /// lock on this instance, so rows are not cleared, rebuilt and bound at the same time.
        /// </summary>
        DataSet m_objDataSet = new DataSet();

        #endregion GUI DataSet

        #region GUI Button
        #endregion  GUI Button

        #region GUI DataGridView
        private DataGridViewControl m_dgvGridView;
        #endregion GUI DataGridView

        private ContextMenuStrip m_ContextMenuStrip;

        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;

        /// <summary>
        /// Last font size applied by the zoom buttons, in whole points; both zoom handlers
        /// recompute it from the grid's cell font on every click, so it never drifts from what the
        /// grid actually shows.
        /// </summary>
        private int m_nCurrentFont = 0;

        /// <summary>
        /// Code matched against the sBookIndicator column in GetFilterCondition: both the REGULAR
        /// and the WI REGULAR choices filter on this value, and the sMarketType test tells the two
        /// apart.
        /// </summary>
        public string LORVADEX_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        /// <summary>
        /// Same role for ODDLOT and WI ODDLOT: both filter sBookIndicator on this value, and
        /// whether sMarketType equals 'WHIS' decides which of the two choices matches.
        /// </summary>
        public string LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        public string LORVADEX_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        /// <summary>
        /// m_strLastUpdateTime holds the "   LUT : ..." suffix that BindGridView builds from table
        /// 1. ProcessWebRequest empties it before each request so a time from the previous answer
        /// is not shown, and CallBackOnMainThread appends it to the caption and Tag.
        /// </summary>
        public string LORVADEX_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT"; private String m_strLastUpdateTime = "";

        /// <summary>
        /// The checked button decides which column set CheckVisiblity shows, and whether
        /// BindGridView sorts and filters on %Change with symbol type 'P' or on %ChangeYield with
        /// symbol type 'Y'.
        /// </summary>
        private RadioButton m_RadioButtonByYield;
        private RadioButton m_RadioButtonByPrice;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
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
        private ToolStripMenuItem m_ToolStripMenuItemBondSensitivityView;

        /// <summary>
        /// Request handed from FormAndProcessRequest to ProcessFunctionAsync through this field. It
        /// is replaced by a new structure on every request, so it has to be filled before
        /// StartAsyncProcess is called.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        String m_strSegmentId = "";
        int m_nSegmentID = 0;

        /// <summary>
        /// m_nMsgType and m_strViewType are passed unchanged to fireApplychartevent by the Chart
        /// menu item, together with the selected row's key and display name.
        /// </summary>
        int m_nMsgType = 1;
        String m_strViewType = "CompactChart";

        /// <summary>
        /// Scratch list for Export To MarketWatch: it is filled with distinct row keys, passed to
        /// InsertMsgCode and the export event, then cleared so the next export starts empty.
        /// </summary>
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;

        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;

        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        /// <summary>
        /// Caption prefix. SetAttributes stores it in Tag, and CallBackOnMainThread rebuilds both
        /// Text and Tag as this value plus the last-update suffix, which is why print and export
        /// titles start with it.
        /// </summary>
        private string m_strTitle = " FI&MM - Top Losers ";


        #endregion GUI

        #region Constructor
        /// <summary>
        /// Builds the controls and applies base-class sizing and grid setup only; combos, profiles
        /// and data are loaded later by the Load handler through SetAttributes.
        /// </summary>
        public CFrmDebtMoneyTopLosers()
        {
            InitializeComponent();

            try
            {
                // m_nWidth and m_nHeight come from the base form, so the client size set in
                // InitializeComponent is replaced by the base-class window size.
                this.Size = new System.Drawing.Size(this.m_nWidth, m_nHeight);

                // SetGridProperties and SetUIChartAndMarketWatchProperties are inherited helpers;
                // the four true flags switch the chart and market watch features on for this
                // window.
                SetGridProperties(this.m_dgvGridView, false);
                // To Enable MarketWatch and Chart by default
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);

                // Records where the grid starts vertically and the window's size; the Title toggle
                // later resets Size to m_objWindowTitleSize.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;


                m_objWindowTitleSize = this.Size;


            }
            catch (System.Exception exc)
            {
                // Any failure is logged and swallowed, so the form still opens with whatever setup
                // finished before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyTopLosers()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }


        }
        #endregion Constructor

        #region Public Method
        /// <summary>
        /// Returns the same string used as the designer Name and m_strFormName; profile and
        /// visual-setting reads and writes elsewhere in the form are keyed on Name.
        /// </summary>
        public string GetWindowName()
        {
            return ("CFrmDebtMoneyTopLosers");
        }

        #endregion Public Method

        #region Private Method
        /// <summary>
        /// Fills the exchange combo from privilege checks and selects an entry, and that selection
        /// starts the combo chain that ends in the first request. Returns -1 when no entry may be
        /// shown or on an exception, and SetAttributes then stops before restoring the remaining
        /// settings.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {

                m_TPComboBoxExchange.Items.Clear();

                // Stays INVALID_VALUE unless an added segment name equals m_strPreferredExchange;
                // the selection step below uses it to choose between the preferred exchange and
                // the first item.
                short nSegmentPreferred = CUIConstants.INVALID_VALUE;

                String o_SegmentName = "";

                // Each of the five checks asks for a different CCIL sub-window privilege, and each
                // adds the same CCIL segment name, so holding any one of them is enough. The
                // Contains test keeps the list at a single entry even when several checks pass.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_SEGMENT.CCIL
                                                                        , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Block_Deals))
                {
                    o_SegmentName = CCommonFunctions.GetStringForSegment((int)CUIConstants.TERMINAL_SEGMENT.CCIL);
                    if (m_TPComboBoxExchange.Items.Contains(o_SegmentName) == false)
                    {
                        m_TPComboBoxExchange.Items.Add(o_SegmentName);

                        // CompareTo returns 0 only for an exact, culture-aware match, so a
                        // preference spelled differently from the segment string is not
                        // recognised.
                        if (0 == o_SegmentName.CompareTo(m_strPreferredExchange))
                        {
                            nSegmentPreferred = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                        }

                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_SEGMENT.CCIL
                                                                        , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Market_Information))
                {
                    o_SegmentName = CCommonFunctions.GetStringForSegment((int)CUIConstants.TERMINAL_SEGMENT.CCIL);
                    if (m_TPComboBoxExchange.Items.Contains(o_SegmentName) == false)
                    {
                        m_TPComboBoxExchange.Items.Add(o_SegmentName);

                        if (0 == o_SegmentName.CompareTo(m_strPreferredExchange))
                        {
                            nSegmentPreferred = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                        }

                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_SEGMENT.CCIL
                                                                        , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Auction))
                {
                    o_SegmentName = CCommonFunctions.GetStringForSegment((int)CUIConstants.TERMINAL_SEGMENT.CCIL);
                    if (m_TPComboBoxExchange.Items.Contains(o_SegmentName) == false)
                    {
                        m_TPComboBoxExchange.Items.Add(o_SegmentName);

                        if (0 == o_SegmentName.CompareTo(m_strPreferredExchange))
                        {
                            nSegmentPreferred = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                        }

                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_SEGMENT.CCIL
                                                                        , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Trade_Watch))
                {
                    o_SegmentName = CCommonFunctions.GetStringForSegment((int)CUIConstants.TERMINAL_SEGMENT.CCIL);
                    if (m_TPComboBoxExchange.Items.Contains(o_SegmentName) == false)
                    {
                        m_TPComboBoxExchange.Items.Add(o_SegmentName);

                        if (0 == o_SegmentName.CompareTo(m_strPreferredExchange))
                        {
                            nSegmentPreferred = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                        }

                    }
                }

                // The Top_Gainers_Losers check uses the same pattern; when an earlier privilege
                // already added the name, Contains makes this block change nothing.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_SEGMENT.CCIL
                                                                        , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Top_Gainers_Losers))
                {
                    o_SegmentName = CCommonFunctions.GetStringForSegment((int)CUIConstants.TERMINAL_SEGMENT.CCIL);
                    if (m_TPComboBoxExchange.Items.Contains(o_SegmentName) == false)
                    {
                        m_TPComboBoxExchange.Items.Add(o_SegmentName);

                        if (0 == o_SegmentName.CompareTo(m_strPreferredExchange))
                        {
                            nSegmentPreferred = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                        }

                    }
                }

                #region Check
                // No privilege passed, so the combo is empty; returning -1 makes SetAttributes
                // skip the radio buttons, scroll bars and label restore that follow the fill.
                if (0 >= m_TPComboBoxExchange.Items.Count)
                {
                    return -1;
                }

                // A saved ExchangeName wins over the preference. Selecting an item, by Text or
                // SelectedIndex, raises SelectedIndexChanged when the index changes, and that
                // handler fills the instrument type combo and so continues the chain.
                if ((ExchangeName != "") && (ExchangeName != null))
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    // Example: with the single CCIL entry and no matching preference,
                    // SelectedIndex 0 picks it; with a matching preference, the same entry is
                    // picked by its text.
                    if (CUIConstants.INVALID_VALUE == nSegmentPreferred)
                    {
                        // get the first item
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        if (0 == m_strPreferredExchange.CompareTo(""))
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                }
                #endregion Check
            }
            catch (System.Exception exc)
            {
                // The exception leaves the combo as far as it got, and -1 is treated by
                // SetAttributes the same way as an empty list.
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the instrument type combo for a segment id and selects index 0; that raises
        /// SelectedIndexChanged, whose handler fills the instrument name combo on its first run.
        /// </summary>
        private short FillInstrumentTypeComboBox(int f_nSegmentId)
        {
            try
            {
                // If clearing the list raises SelectedIndexChanged, the handler's Items.Count
                // check returns at once, so no request is sent from a half-filled combo.
                m_TPComboIntrumentType.Items.Clear();
                String o_SegmentName = "";

                // Only the CCIL segment can add an entry (NDSOM, when privileged); NSE_CM and
                // every other segment leave the list empty.
                switch (f_nSegmentId)
                {
                    case (int)CUIConstants.TERMINAL_SEGMENT.NSE_CM:
                        break;

                    case (int)CUIConstants.TERMINAL_SEGMENT.CCIL:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed(
                                                            (int)CUIConstants.TERMINAL_SEGMENT.CCIL,
                                                            (int)CUIConstants.NDS_TERMINAL_SEGMENT_INSTRUMENT_TYPES.NDSOM))
                            {
                                // The display string for NDSOM comes back through the ref
                                // parameter. FillInstrumentNameComboBox switches on this text, and
                                // only the text "NDSOM" gets a name list.
                                CCommonFunctions.GetStringForInstrument((int)CUIConstants.TERMINAL_SEGMENT.CCIL,
                                                                          (int)CUIConstants.NDS_TERMINAL_SEGMENT_INSTRUMENT_TYPES.NDSOM,
                                                                            ref o_SegmentName);
                                m_TPComboIntrumentType.Items.Add(o_SegmentName);

                            }

                        }
                        break;

                    default:
                        break;
                }

                // At most one item exists, so the Text assignment and SelectedIndex 0 land on the
                // same entry. On an empty list, SelectedIndex 0 throws
                // ArgumentOutOfRangeException; the catch logs it and returns -1, and the exchange
                // handler then returns before recording the instrument type.
                if (InstrumentType != "" && InstrumentType != null)
                {
                    m_TPComboIntrumentType.Text = InstrumentType;
                    m_TPComboIntrumentType.SelectedIndex = 0;
                }
                else
                {
                    m_TPComboIntrumentType.SelectedIndex = 0;
                }

                // Copies the chosen type into m_stFilterCriteria, the structure that also receives
                // the instrument name, book indicator and price/yield choices from the other
                // handlers.
                m_stFilterCriteria.m_strInstrumentType = m_TPComboIntrumentType.Text;
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentTypeComboBox()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills instrument names for an instrument type. Only "NDSOM" has a list; any other text
        /// leaves the combo as it is and still returns 0.
        /// </summary>
        private short FillInstrumentNameComboBox(String f_strInstrumentType)
        {
            try
            {

                switch (f_strInstrumentType)
                {
                    case "NDSOM":
                        {
                            m_TPComboInstrumentName.Items.Clear();

                            // "ALL" comes first, so index 0 means no instrument filter:
                            // GetFilterCondition adds no sInstrumentValue clause for it.
                            m_TPComboInstrumentName.Items.Add("ALL");
                            m_TPComboInstrumentName.Items.Add("SG");
                            m_TPComboInstrumentName.Items.Add("CG");
                            m_TPComboInstrumentName.Items.Add("TB");

                            if (0 >= m_TPComboInstrumentName.Items.Count)
                            {
                                return -1;
                            }

                            // A saved InstrumentName is restored by text, otherwise "ALL" is
                            // picked. Either selection raises SelectedIndexChanged, whose handler
                            // fills the book indicator combo while that combo has no selection.
                            if (InstrumentName != "" && InstrumentName != null)
                            {
                                m_TPComboInstrumentName.Text = InstrumentName;
                            }
                            else
                            {
                                m_TPComboInstrumentName.SelectedIndex = 0;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentNameComboBox()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the four book indicator choices. These strings must match the ones
        /// GetFilterCondition compares against, otherwise that choice adds no book clause to the
        /// filter.
        /// </summary>
        private short FillBookIndicatorCombBox()
        {
            try
            {

                m_TPComboBookIndicator.Items.Clear();
                m_TPComboBookIndicator.Items.Add("REGULAR");
                m_TPComboBookIndicator.Items.Add("ODDLOT");
                m_TPComboBookIndicator.Items.Add("WI REGULAR");
                m_TPComboBookIndicator.Items.Add("WI ODDLOT");

                if (0 >= this.m_TPComboBookIndicator.Items.Count)
                {
                    return -1;
                }

                // Restores a saved BookIndicator or picks REGULAR. The resulting
                // SelectedIndexChanged is the step that sends the first request of the chain.
                if (BookIndicator != "" && BookIndicator != null)
                {
                    m_TPComboBookIndicator.Text = this.BookIndicator;
                }
                else
                {
                    m_TPComboBookIndicator.SelectedIndex = 0;
                }
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBookIndicatorCombBox()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
                return -1;
            }

            return 0;
        }

        private void FillSettleMentIndicatorComboBox()
        { }

        /// <summary>
        /// Builds the DataView RowFilter text from the book indicator and instrument name. Returns
        /// an empty string when neither adds a clause and when an exception is caught.
        /// </summary>
        private String GetFilterCondition()
        {
            try
            {
                String o_strInstrumentName = "";
                // Both combos are read through SelectedItem, so an empty or unselected combo
                // yields "" and adds no clause.
                if (m_TPComboInstrumentName.Items.Count > 0)
                {
                    if (m_TPComboInstrumentName.SelectedItem != null)
                    {
                        o_strInstrumentName = m_TPComboInstrumentName.SelectedItem.ToString();
                    }
                }

                String o_strBookIndicator = "";
                if (m_TPComboBookIndicator.Items.Count > 0)
                {
                    if (m_TPComboBookIndicator.SelectedItem != null)
                    {
                        o_strBookIndicator = m_TPComboBookIndicator.SelectedItem.ToString();
                    }
                }

                StringBuilder o_strFilter = new StringBuilder("");

                // Mapping: REGULAR gives sBookIndicator 'RGLR' with sMarketType NOT LIKE 'WHIS',
                // ODDLOT gives 'ODDX' with the same market test, and the two WI choices use the
                // same codes with sMarketType = 'WHIS'. Without wildcards, NOT LIKE acts as a
                // plain inequality. Example: REGULAR with ALL gives "[sBookIndicator] ='RGLR' AND
                // [sMarketType] NOT LIKE 'WHIS'".
                if (o_strBookIndicator != "")
                {
                    if (o_strBookIndicator == "REGULAR")
                    {
                        o_strFilter.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND " + "[sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (o_strBookIndicator == "ODDLOT")
                    {
                        o_strFilter.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND " + "[sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (o_strBookIndicator == "WI REGULAR")
                    {
                        o_strFilter.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND " + "[sMarketType] ='WHIS'");
                    }
                    else if (o_strBookIndicator == "WI ODDLOT")
                    {
                        o_strFilter.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND " + "[sMarketType] ='WHIS'");
                    }
                }

                // "ALL" and "" add nothing. Example with no book clause and the name TB: the
                // filter becomes "sInstrumentValue = 'TB'".
                if (o_strInstrumentName != "ALL" && o_strInstrumentName != "")
                {
                    if (o_strFilter.ToString() == "")
                    {
                        o_strFilter.Append("sInstrumentValue = '" + o_strInstrumentName + "'");
                    }
                    else
                    {
                        o_strFilter.Append("and sInstrumentValue = '" + o_strInstrumentName + "'");
                    }
                }

                return (o_strFilter.ToString());
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilterCondition()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
                return "";
            }

        }

        /// <summary>
        /// Binds table 0 through its DefaultView with the book/name filter, the loser filter and an
        /// ascending sort, then builds the last-update text from table 1, then switches price and
        /// yield columns with CheckVisiblity. Called from CallBackOnMainThread under the data set
        /// lock and directly from the radio handlers.
        /// </summary>
        private void BindGridView()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count != 0)
                        {
                            // The combo part of the filter is taken first; the price or yield part
                            // below is appended to it with AND.
                            String l_strfilter = GetFilterCondition();

                            // The DataView created here is replaced by the table's DefaultView on
                            // the next line, so the sort and filter below stay on the table itself
                            // and also apply wherever the table is bound later.
                            System.Data.DataView dv = new System.Data.DataView();

                            dv = m_objDataSet.Tables[0].DefaultView;

                            // By Price keeps rows with %Change below zero and symbol type 'P',
                            // sorted ascending so the largest loss is first. Example: %Change
                            // values -3.2, 1.1 and -0.5 show as -3.2 then -0.5, and 1.1 is
                            // dropped. When either column is absent, no sort or loss filter is
                            // added.
                            if (m_RadioButtonByPrice.Checked)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("%Change") && m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    // The brackets are needed in DataView expressions because the
                                    // column name contains '%'.
                                    dv.Sort = "[%Change] ASC";//Additional Sorting based o number               


                                    if (l_strfilter == "")//add some filter criteria based on symbol                  
                                    {
                                        l_strfilter = "[%Change] < 0 AND [cSymbolType] = 'P'";
                                    }
                                    else
                                    {
                                        l_strfilter += " AND [%Change] < 0 AND [cSymbolType] = 'P'";
                                    }
                                }
                            }
                            else if (m_RadioButtonByYield.Checked)
                            {
                                // Same rule for By Yield, with %ChangeYield and symbol type 'Y';
                                // zeros were already turned into DBNull by CreateChartKey, and the
                                // "< 0" test does not select them.
                                if (m_objDataSet.Tables[0].Columns.Contains("%ChangeYield") && m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    dv.Sort = "[%ChangeYield] ASC";//Additional Sorting based o number  


                                    if (l_strfilter == "")//add some filter criteria based on symbol                  
                                    {
                                        l_strfilter = "[%ChangeYield] < 0 AND [cSymbolType] = 'Y'";
                                    }
                                    else
                                    {
                                        l_strfilter += " AND [%ChangeYield] < 0 AND [cSymbolType] = 'Y'";
                                    }
                                }
                            }

                            // An empty filter leaves RowFilter as it already was on the
                            // DefaultView instead of clearing it.
                            if (l_strfilter != "")
                            {
                                dv.RowFilter = l_strfilter;
                            }


                            if (dv != null)
                            {
                                // Assigning null first forces the grid to rebind even when the
                                // same view is assigned again.
                                this.m_dgvGridView.DataSource = null;
                                this.m_dgvGridView.DataSource = dv;
                                // Key, SymbolForChart and SeriesForChart are added by
                                // CreateChartKey for the chart, quote and export actions; they
                                // stay in the data but are hidden. This only affects columns the
                                // profile created, because AutoGenerateColumns is off.
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    this.m_dgvGridView.Columns["Key"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                }
                                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                                {
                                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                                }
                            }
                        }

                        // The last-update text comes from the first row of table 1. The timestamp
                        // is shifted by LORVADEX_TIME_ZONE_OFFSET seconds and formatted
                        // "dd-MMMM-yyyy HH:mm" after "   LUT : ", and " IST" is added only when
                        // that offset is zero. An empty timestamp clears the text.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Columns.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        // Rows[0] throws when table 1 has no rows; the outer catch
                                        // logs that, after the grid has already been bound but
                                        // before CheckVisiblity runs.
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds((double)CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no rows nothing is rebound, but columns created from the
                            // profile still get their helper columns hidden.
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                        }
                    }
                    else
                    {
                        // Same hiding when the data set has no tables at all, for example before
                        // the first answer arrives.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                }

                // Runs on each path that does not throw, including empty results, so the visible
                // price or yield columns follow the radio buttons.
                CheckVisiblity();
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }

        /// <summary>
        /// Columns that the column profile lacks are skipped, so the remaining columns are still
        /// switched.
        /// </summary>
        private void CheckVisiblity()
        {
            try
            {
                // Yield mode shows the four yield columns and hides the four price columns; price
                // mode is the reverse, and InstrumentDescription is shown in both.
                if (m_RadioButtonByYield.Checked == true)
                {
                    SetColumnVisible("InstrumentDescription", true);
                    SetColumnVisible("nLastTradedPrice", false);
                    SetColumnVisible("nClosePrice", false);
                    SetColumnVisible("nNetChange", false);
                    SetColumnVisible("%Change", false);
                    SetColumnVisible("nLastTradedYield", true);
                    SetColumnVisible("nCloseYield", true);
                    SetColumnVisible("nNetChangeYield", true);
                    SetColumnVisible("%ChangeYield", true);


                }
                else
                {
                    SetColumnVisible("InstrumentDescription", true);
                    SetColumnVisible("nLastTradedPrice", true);
                    SetColumnVisible("nClosePrice", true);
                    SetColumnVisible("nNetChange", true);
                    SetColumnVisible("%Change", true);
                    SetColumnVisible("nLastTradedYield", false);
                    SetColumnVisible("nCloseYield", false);
                    SetColumnVisible("nNetChangeYield", false);
                    SetColumnVisible("%ChangeYield", false);

                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckVisiblity()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }

        private void SetColumnVisible(string f_strColumnName, bool f_bVisible)
        {
            if (m_dgvGridView.Columns.Contains(f_strColumnName))
                this.m_dgvGridView.Columns[f_strColumnName].Visible = f_bVisible;
        }

        #endregion Private Method


        #region m_strFormName_FormClosed
        /// <summary>
        /// Stops the refresh timer so no later tick sends a request for a closed window.
        /// </summary>
        public void CFrmDebtMoneyTopLosers_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }


        #endregion m_strFormName_FormClosed

        #region CloseEvent
        //*************************************************    
        //Function Name     :   CFrmDebtMoneyTopLosers_Load()
        //
        //Purpose           :   Set attribute when form load    
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        #region CFrmDebtMoneyTopLosers_Load
        private void CFrmDebtMoneyTopLosers_Load(object sender, EventArgs e)
        {
            // Recorded before anything else runs, so a Title toggle returns to the size the window
            // opened with.
            m_objWindowTitleSize = this.Size;

            // A normal open runs SetAttributes, which loads profiles and settings and fills the
            // combos. A workspace load skips it, and a window saved maximised gets the default
            // size and location as its restore target.
            if (CheckWorkSpaceLoad == false)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
            // Cleared after either path, so the workspace-load branch is taken only for the load
            // it was set for.
            CheckWorkSpaceLoad = false;
        }
        #endregion CFrmDebtMoneyTopLosers_Load

        #region SetScrollBars
        /// <summary>
        /// Set All ScrollBars
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the choice to the grid, clears every tick in the ScrollBars submenu, and
                // then ticks only the item matching the choice.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem o_objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    o_objMenuItem.Checked = false;
                }

                // Also stored in the base ScrollBars property; SetAttributes passes that same
                // property back into this method, so the choice is reapplied during setup.
                base.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                    default:
                        break;
                }
            }
            catch (System.Exception exc)//display the exception
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

            }
        }
        #endregion SetScrollBars

        #region CFrmDebtMoneyTopLosers_KeyDown
        /// <summary>
        /// To Handle Key Events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDebtMoneyTopLosers_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while a grid cell or combo has
            // focus. Both the keypad and the main-row plus and minus keys zoom.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    //press "Ctrl" + "+" key to zoom in window 
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    //press "Ctrl" + "-" key to zoom out window
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyTopLosers", "CFrmDebtMoneyTopLosers_KeyDown()", exc.Message, (int)CUIConstants.ERRORTYPE.CRITICAL_ERROR);
            }
        }
        #endregion CFrmDebtMoneyTopLosers_KeyDown
        #endregion CloseEvent

        #region ComboBoxEvent
        #region m_TPComboInstrumentName_SelectedIndexChanged
        //*************************************************    
        //Function Name     :   m_TPComboInstrumentName_SelectedIndexChanged()
        //
        //Purpose           :   Combox Select Index Changed
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_TPComboInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Records the name, then either fills the book indicator combo on first use, whose
            // selection sends the request, or, once a book indicator is chosen, sends a new
            // request immediately.
            m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;
            if (m_TPComboBookIndicator.SelectedIndex == -1)
            {
                if (-1 == FillBookIndicatorCombBox())
                {
                    return;
                }
            }
            else
            {
                FormAndProcessRequest();
            }
        }
        #endregion m_TPComboInstrumentName_SelectedIndexChanged

        #region m_TPComboBookIndicator_SelectedIndexChanged
        //*************************************************    
        //Function Name     :   m_TPComboBookIndicator_SelectedIndexChanged()
        //
        //Purpose           :   Combox Select Index Changed
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_TPComboBookIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A request is sent only when a book indicator is selected; an index of -1 only
            // records the empty text.
            m_stFilterCriteria.m_strBookIndicator = m_TPComboBookIndicator.Text;
            if (m_TPComboBookIndicator.SelectedIndex != -1)
            {
                FormAndProcessRequest();
            }
        }
        #endregion m_TPComboBookIndicator_SelectedIndexChanged

        #region m_RadioButtonByPrice_Click
        //*************************************************    
        //Function Name     :   m_RadioButtonByPrice_Click()
        //
        //Purpose           :   Radio Button ByPrice Click 
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_RadioButtonByPrice_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the button losing its check, so only the newly checked
            // button acts. With a table already loaded the view is only re-filtered and re-sorted
            // locally; a new request goes out only when there is no table yet.
            if (m_RadioButtonByPrice.Checked)
            {
                m_stFilterCriteria.m_bPrice = true;
                m_stFilterCriteria.m_bYield = false;
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 &&
                        m_objDataSet.Tables[0] != null)
                {
                    BindGridView();
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
        }
        #endregion  m_RadioButtonByPrice_Click

        #region m_RadioButtonByYield_Click
        //*************************************************    
        //Function Name     :   m_RadioButtonByYield_Click()
        //
        //Purpose           :   Radio Button ByYield Click 
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_RadioButtonByYield_CheckedChanged(object sender, EventArgs e)
        {
            // Same as the price handler with the flags reversed; switching back and forth never
            // needs the server while table 0 exists.
            if (m_RadioButtonByYield.Checked)
            {
                m_stFilterCriteria.m_bPrice = false;
                m_stFilterCriteria.m_bYield = true;
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 &&
                        m_objDataSet.Tables[0] != null)
                {
                    BindGridView();
                }
                else
                {
                    FormAndProcessRequest();
                }

            }

        }
        #endregion  m_RadioButtonByYield_Click

        #region FormAndProcessRequest
        /// <summary>
        /// This method Forms the request and calls the corresponding live and historic functions.
        /// </summary>
        /// 
        public void FormAndProcessRequest()
        {
            // Reads the exchange to get the segment id, fixes the instrument type to NDSOM
            // whatever the combo shows, and sends a top-losers request. Nothing is sent while the
            // segment id is 0, for example when no exchange is selected.
            try
            {
                String l_strExchangeName = "";
                String l_InstrumenTypeName = "";

                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;

                l_strExchangeName = m_TPComboBoxExchange.Text;

                if (l_strExchangeName != "")
                {
                    // The exchange text is turned back into a segment id; an empty text skips the
                    // lookup and leaves the id at 0.
                    l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);
                }

                l_InstrumenTypeName = m_TPComboIntrumentType.Text.ToString();

                l_nInstrumentType = (int)CUIConstants.NDS_TERMINAL_SEGMENT_INSTRUMENT_TYPES.NDSOM;

                // A new structure per request, so no value from the previous request carries over.
                m_stRequestStructure = new tagInfoFeedRequestStructure();


                //Initializes User Id
                m_stRequestStructure.l_btUserId = null;
                //Initializes Password
                m_stRequestStructure.l_btUserKey = null;
                //Request for a Live Feed
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.REQ_DEBT_MONEY_TOP_LOSERS);

                // Both ids must be positive; with NDSOM fixed above, in practice the exchange
                // alone decides whether anything is sent.
                if ((l_nSegmentId > 0) && (l_nInstrumentType > 0))
                {
                    // All checks are Ok, make the request for Live Data
                    m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                    m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                    ProcessWebRequest(this, m_stRequestStructure);
                }
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }

        /// <summary>
        /// This method will send Web request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow
                                                        , tagInfoFeedRequestStructure f_stInfoFeedRequestStructure
                                                        )
        {
            // Empties the last-update text and the data set rows, then starts the async process.
            // The work reads m_stRequestStructure, which FormAndProcessRequest filled just before
            // calling here.
            try
            {
                m_strLastUpdateTime = "";
                // DataSet.Clear removes rows from every table but keeps the tables and columns;
                // the lock keeps it from overlapping a worker or a bind holding the same lock.
                lock (m_objDataSet)
                {
                    m_objDataSet.Clear();
                }
                StartAsyncProcess();
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }

        /// <summary>
        /// This method sets up the Timer for refreshing this window. 
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {

                // Only wires the handler and the interval; the timer is started by
                // CallBackOnMainThread after each display. Each call adds one more Tick handler,
                // and SetAttributes is its only caller in this form.
                m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = System.Convert.ToInt32(90000L);

            }
            catch (System.Exception exc)
            {

                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

            }
        }
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {

            try
            {
                // Stopping first prevents another tick while the request runs.
                // CallBackOnMainThread restarts the timer, so each refresh comes one full interval
                // after the previous display rather than on a fixed clock.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (System.Exception exc)
            {

                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);

            }
        }


        #endregion FormAndProcessRequest

        #region m_MenuItemSelectFields_Click
        /// <summary>
        /// Shows UI for Users to select fields and its order
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_MenuItemSelectFields_Click(Object sender, EventArgs e)
        {
            // Captures the current grid layout as the selected profile and reads this window's
            // default profile by Name, then shows the field chooser modally. Applying raises
            // m_eventApplySelectFields, handled by
            // m_objFrmUISelectFields_m_eventApplySelectFields.
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objReadColumninfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objReadColumninfo, Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objReadColumninfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // ShowDialog returns only after the chooser closes, so disposing it here cannot
                // cut off its apply event.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_MenuItemSelectFields_Click

        #region m_MenuItemSaveColumnProfile_Click
        /// <summary>
        /// Saves the current column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(Object sender, EventArgs e)
        {
            try
            {
                // Writes the grid's current layout under this window's Name and keeps it in
                // m_objColumnInfo, after which the message box confirms.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);

                m_objColumnInfo = l_objColumnInfo;

                WriteXmlUISettings(Name, m_objColumnInfo);

                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Quote Terminal™",
                                              MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }

        }
        #endregion m_MenuItemSaveColumnProfile_Click

        #region m_objFrmUISelectFields_m_eventApplySelectFields
        /// <summary>
        /// Rebuilds grid columns from the chosen profile and rebinds table 0. Binding a DataTable
        /// goes through its DefaultView, so the filter and sort set by BindGridView still apply;
        /// CheckVisiblity is not rerun here.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Tables[0] throws when the data set has no table; the catch logs it after the
                // columns were already rebuilt.
                if (m_objDataSet.Tables[0] != null)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        this.m_dgvGridView.DataSource = null;
                        this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (this.m_dgvGridView.Columns.Contains("Key"))
                        {
                            this.m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }

                        if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_objFrmUISelectFields_m_eventApplySelectFields

        #region m_ExportToExcelclick
        //*************************************************    
        //Function Name     :   exportToExcelToolStripMenuItem_Click()
        //
        //Purpose           :   To Export the gridview to excel
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Export title parts joined by " >> ": Tag (title plus last-update text),
                // exchange, instrument name unless ALL, instrument type, book indicator, then
                // ByPrice or ByYield. Example: "<Tag> >> <exchange> >> Instrument Type : <type> >>
                // Book Indicator : REGULAR >> ByPrice ".
                String l_strTitle = this.Tag.ToString();
                if (m_TPComboBoxExchange.Text != "")
                {
                    l_strTitle += " >> " + m_TPComboBoxExchange.Text.ToString();
                }

                if (m_TPComboInstrumentName.Text != "")
                {
                    if (m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                    {
                        l_strTitle += (" >> " + m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text + " >> ");
                    }
                }

                if (m_TPComboIntrumentType.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text);
                }

                if (m_TPComboBookIndicator.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text);
                }

                if (m_RadioButtonByPrice.Checked)
                {
                    l_strTitle += " >> ByPrice ";
                }
                else if (m_RadioButtonByYield.Checked)
                {
                    l_strTitle += " >> ByYield ";
                }
               
                // m_strTitle goes in without the last-update text, while the built title carries
                // it through Tag.
                this.OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, l_strTitle, "");
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }

        }
        #endregion m_ExportToExcelclick

        #region m_ToolStripMenuItemVisualSettings_Click
        /// <summary>
        /// Shows UI for modifying Visual Setting like Back color, Fore Color etc...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void m_ToolStripMenuItemVisualSettings_Click(Object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    #region Popup for most wanted setting in Visual setting dialog
                    // Seeds the dialog with the current look from FillSettingStructure. Applying
                    // calls m_objVisualSettings_SetNewVisualSettings, which closes the dialog
                    // itself.
                    m_objVisualSettings = new CFrmUIVisualSettings();

                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                    #endregion Popup for most wanted setting in Visual setting dialog
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemVisualSettings_Click

        #region SetVisualSetting
        /// <summary>
        /// Applies stored settings during setup. Unlike m_objVisualSettings_SetNewVisualSettings it
        /// sets only the grid Font, not the cell or header fonts, and falls back to defaults for
        /// empty label colours and an unset label font.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even and odd row colours alternate; the even colour doubles as the grid
                // background so the area below the last row matches.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                //Must be applied
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;


                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                                                , f_objVisualSettings.m_nFontSize
                                                                                , f_objVisualSettings.m_nFontStyle
                                                                                );
                #region BackUp it need to be reviewed ??

                this.m_dgvGridView.Font = l_objFont;
                #endregion BackUp it need to be reviewed ??
                // An empty Color means the setting was never stored, so the market watch default
                // label colours are used instead.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or size 0 counts as unset and gives Tahoma 12; FontStyle value
                // 1 is Bold, matching the label font set in the designer.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    System.Drawing.Font l_objFont1 = new System.Drawing.Font("Tahoma"
                                                                                    , Convert.ToSingle("12")
                                                                                    , (System.Drawing.FontStyle)Convert.ToInt32("1")
                                                                                    );
                    m_TxtBoxLabel.Font = l_objFont1;
                }
                else
                {
                    System.Drawing.Font l_objFont1 = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName
                                                                                                              , f_objVisualSettings.m_nLblFontSize
                                                                                                              , f_objVisualSettings.m_nLblFontStyle
                                                                                                              );
                    m_TxtBoxLabel.Font = l_objFont1;
                }
                // Header colours change only when stored; otherwise the designer's colours stay.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel follows the text box height, so a larger label font is not
                // clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }

        /// <summary>
        /// Snapshot of the current look for the dialog. Font size is read from DefaultCellStyle,
        /// which the zoom buttons change, while name and style come from the grid Font, so a zoomed
        /// size carries into the dialog. On an exception the partly filled structure is still
        /// returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objSetting = new CVisualSettingStructure();
            try
            {
                //Color setting of the MVT                 
                objSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objSetting.m_strFontName = this.m_dgvGridView.Font.Name;
                objSetting.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                objSetting.m_nFontStyle = this.m_dgvGridView.Font.Style;
                objSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objSetting.m_stGridColor = this.m_dgvGridView.GridColor;
                objSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                objSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;



            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }

            return objSetting;
        }

        /// <summary>
        /// This method will on changes done in the visual settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            try
            {
                // Applies every field without the empty-value fallbacks of SetVisualSetting.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                //Must be applied
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                                                , f_objVisualSettings.m_nFontSize
                                                                                , f_objVisualSettings.m_nFontStyle
                                                                                );

                this.m_dgvGridView.Font = l_objFont;

                // Grid, cell and header fonts are all set together, so the zoom buttons start from
                // the new size and the headers match the cells.
                this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                                                , f_objVisualSettings.m_nFontSize
                                                                                , f_objVisualSettings.m_nFontStyle
                                                                                );
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName
                                                                                , f_objVisualSettings.m_nFontSize
                                                                                , f_objVisualSettings.m_nFontStyle
                                                                                );

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName
                                                                          , f_objVisualSettings.m_nLblFontSize
                                                                          , f_objVisualSettings.m_nLblFontStyle
                                                                          );

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // The applied settings become the workspace copy read by the zoom buttons and by
                // the label's LostFocus handler. The dialog is closed from here; f_bSave also
                // writes the settings under this window's Name.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave == true)
                {
                    //Writing in Configuration File For Standard Setting
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);

                }
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion SetVisualSetting

        #region UpdateColumnProfileInGridView
        /// <summary>
        /// Rebuilds grid columns from a column profile. Names and headers are stored as ASCII byte
        /// arrays, each column binds to the data column of the same name, and with
        /// AutoGenerateColumns off any data column outside the profile is never shown.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, and
                // their order becomes the column order.
                for (int l_nColumNo = 0; l_nColumNo < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumNo++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_nWidth;
                    //AlignmentColor
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName)].DefaultCellStyle.Alignment = (DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_Alignment;
                    //Header Alignment
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_btName)].HeaderCell.Style.Alignment = (DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[l_nColumNo].m_Alignment;
                    // Columns were cleared first, so index l_nColumNo is the column just added.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[l_nColumNo].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion UpdateColumnProfileInGridView

        #region m_ToolStripMenuItemPrintPreview_Click
        /// <summary>
        /// Shows the print preview of the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {

                // Repaints the form before the preview reads the grid.
                this.Refresh();
                // Here the exchange and instrument name are appended straight to Tag without a "
                // >> " separator. Example: "<Tag><exchange> >> Instrument Type : <type> >> Book
                // Indicator : REGULAR >> Price ".
                String l_strTitle = this.Tag.ToString();

                if (m_TPComboBoxExchange.Text != "")
                {
                    l_strTitle += m_TPComboBoxExchange.Text.ToString();
                }

                if (m_TPComboInstrumentName.Text != "")
                {
                    if (m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                    {
                        l_strTitle += m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text;
                    }
                }

                if (m_TPComboIntrumentType.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text);
                }

                if (m_TPComboBookIndicator.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text);
                }

                if (m_RadioButtonByPrice.Checked)
                {
                    l_strTitle += " >> Price ";
                }
                else if (m_RadioButtonByYield.Checked)
                {
                    l_strTitle += " >> Yield ";
                }

                // Tag supplies the page heading and the built title the subtitle for the inherited
                // print helpers.
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strTitle);
                PrintPreview();
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemPrintPreview_Click

        #region m_ToolStripMenuItemPrint_Click
        /// <summary>
        /// Prints the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {

            try
            {
                // Same title rule as the preview, without the repaint.
                String l_strTitle = Tag.ToString();

                if (m_TPComboBoxExchange.Text != "")
                {
                    l_strTitle += m_TPComboBoxExchange.Text.ToString();
                }

                if (m_TPComboInstrumentName.Text != "")
                {
                    if (m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                    {
                        l_strTitle += m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text;
                    }
                }

                if (m_TPComboIntrumentType.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text);
                }

                if (m_TPComboBookIndicator.Text != "")
                {
                    l_strTitle += (" >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text);
                }


                if (m_RadioButtonByPrice.Checked)
                {
                    l_strTitle += " >> Price ";
                }
                else if (m_RadioButtonByYield.Checked)
                {
                    l_strTitle += " >> Yield ";
                }

                SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strTitle);
                Print();
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemPrint_Click

        #region m_ToolStripMenuItemFloat_CheckedChanged
        /// <summary>
        /// This method will change the color tag of the toolstrip 
        /// and on standalone basis floating the win
        /// indow.
        /// If the window will be floated then it will be come out of
        /// MDI container..Else it will keep the control on the Docking location
        /// defined earlier.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Floating saves the docked location and detaches the form from its MDI parent;
            // unfloating restores that location. FloatChildWindow in the base does the rest, and
            // SetAttributes reads m_bIsFloatWindow back into the menu check.
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        #endregion m_ToolStripMenuItemFloat_CheckedChanged

        #region m_ToolStripMenuItemTitle_CheckedChanged

        /// <summary>
        /// This method will show or hide the titlebar on basis of need and request.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the caption and control box together, then resets Size to
            // m_objWindowTitleSize, which is recorded in the constructor, on Load and each time
            // the context menu opens.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            this.Size = m_objWindowTitleSize;
        }
        #endregion m_ToolStripMenuItemTitle_CheckedChanged

        #region m_ToolStripMenuItemHeader_CheckedChanged
        /// <summary>
        /// This method will show or hide the header depending 
        /// on user need and request..
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // SetAttributes reads m_bIsHeaderVisible back into the menu check.
            if (m_ToolStripMenuItemHeader.Checked)
            {

                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        #endregion m_ToolStripMenuItemHeader_CheckedChanged

        #region m_ContextMenuStrip_Opening
        /// <summary>
        /// This method will display the menu strip control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Row-based actions need at least one grid row. Bond Sensitivity View also needs
                // the Timeandsales privilege under NSE_CAPITAL_MARKET_INDICES.
                if (m_dgvGridView.RowCount != 0)
                {

                    m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    this.m_ToolStripMenuItemChart.Enabled = true;
                    this.m_ToolStripMenuItemGetQuote.Enabled = true;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = true;
                    if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_WINDOW_INDICES.NSE_CAPITAL_MARKET_INDICES, (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Timeandsales) == 1)
                    {
                        this.m_ToolStripMenuItemBondSensitivityView.Enabled = true;
                    }
                    else
                        this.m_ToolStripMenuItemBondSensitivityView.Enabled = false;
                    
                }
                else
                {
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    this.m_ToolStripMenuItemChart.Enabled = false;
                    this.m_ToolStripMenuItemGetQuote.Enabled = false;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                    this.m_ToolStripMenuItemBondSensitivityView.Enabled = false;
                }

                // Export Excel needs the Export privilege, at least one row, more than three grid
                // columns and the global CUIFunctions.ExportToExcel switch; lacking any one
                // disables it.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.TERMINAL_WINDOW_INDICES.NSE_CAPITAL_MARKET_INDICES
                                                                 , (int)CUIConstants.TERMINAL_WINDOW_SUB_INDICES.Export) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }
                // Keeps the size the Title toggle restores in step with any resize made since the
                // last record.
                m_objWindowTitleSize = this.Size;


            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ContextMenuStrip_Opening

        #region Scrollbar
        #region ScrollBarMenuEvents
        /// <summary>
        /// This method will be called when User will select None from scroll bars
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// This method will handle Horizontal ScrollBar change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// This method will handle Vertical ScrollBar change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// This method will handle Both ScrollBar change event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion ScrollBarMenuEvents
        #endregion Scrollbar
        #region m_dgvGridView_MouseUp
        /// <summary>
        /// Clicking the grid, the header panel or the price/yield panel brings this child window to
        /// the front.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion m_dgvGridView_MouseUp

        #region m_PanelHeader_MouseUp
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion m_PanelHeader_MouseUp

        #region m_PanelCCILPriceYield_MouseUp
        private void m_PanelCCILPriceYield_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion m_PanelCCILPriceYield_MouseUp

        #region m_dgvGridView_ColumnDisplayIndexChanged
        /// <summary>
        /// Refreshes the column profile when a column is moved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Rebuilds m_objColumnInfo in display order after a column is dragged, which the width
            // handler relies on.
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_dgvGridView_ColumnDisplayIndexChanged

        #region m_dgvGridView_ColumnWidthChanged
        /// <summary>
        /// Stores the new width of a column in the column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored at the column's DisplayIndex, so the profile entries must follow
            // display order; ColumnDisplayIndexChanged keeps them that way.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        #endregion m_dgvGridView_ColumnWidthChanged

        #region m_TPComboIntrumentType_SelectedIndexChanged
        //*************************************************    
        //Function Name     :   m_TPComboIntrumentType_SelectedIndexChanged()
        //
        //Purpose           :   Combox Select Index Changed
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_TPComboIntrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same pattern as the other combos: the first selection fills the instrument names,
            // later changes send a request. An empty list returns at once.
            try
            {
                if (m_TPComboIntrumentType.Items.Count <= 0)
                {
                    return;
                }

                if (m_TPComboInstrumentName.SelectedIndex == -1)
                {
                    if (m_TPComboIntrumentType.SelectedIndex != -1)
                    {
                        if (-1 == FillInstrumentNameComboBox(m_TPComboIntrumentType.Text))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }

                // Recorded after the fill, so the stored name is the one just selected.
                m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboIntrumentType_SelectedIndexChanged()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_TPComboIntrumentType_SelectedIndexChanged

        #region m_TPComboBoxExchange_SelectedIndexChanged
        //*************************************************    
        //Function Name     :   m_TPComboBoxExchange_SelectedIndexChanged()
        //
        //Purpose           :   Combox Select Index Changed
        //
        //Parameters        :  
        //                      sender      = obeject
        //                      e           = Event Type
        //
        //Return Value      :   None
        //*************************************************
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty list returns at once, so clearing the combo triggers nothing.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return;
                }

                // m_strExchangeName is what CreateChartKey compares with "CCIL" to decide whether
                // rows get keys.
                m_strExchangeName = m_TPComboBoxExchange.Text;
                String l_strExchangeName = "";
                Int32 l_nSegmentId = 0;


                l_strExchangeName = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);

                // The first selection fills instrument types and through them the rest of the
                // chain; later changes keep the existing choices and request again.
                if (m_TPComboIntrumentType.SelectedIndex == -1)
                {
                    if (-1 == FillInstrumentTypeComboBox(l_nSegmentId))
                    {
                        return;
                    }
                }
                else
                {
                    FormAndProcessRequest();
                }

                m_stFilterCriteria.m_strInstrumentType = m_TPComboIntrumentType.Text;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_TPComboBoxExchange_SelectedIndexChanged
        #endregion ComboBoxEvent
        #region ButtonEvent
        #region m_btnZoomIn_Click
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Example: a cell font of 8.25 rounds to 8 and becomes 10. Growth stops once the
                // size rounds above 20, so 22 is the largest size reached. Cells and headers both
                // get the new size in the grid Font's name and style.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    // Keeps the workspace copy of the visual settings in step, so the settings
                    // kept for this window hold the zoomed size.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_btnZoomIn_Click

        #region m_btnZoomOut_Click
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Example: 10 becomes 8, and 11 becomes 9; sizes of 9 and below are left as they
                // are.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_btnZoomOut_Click
        #endregion ButtonEvent

        #region Set the Attribute
        /// <summary>
        /// This method will SetAttributes
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag is the print and export title until the first display appends the
                // last-update text.
                this.Tag = m_strTitle;

                // The stored column profile is read once; a profile already set on this form is
                // kept.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }

                // Columns must exist before data arrives, because AutoGenerateColumns is switched
                // off there.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;

                StartRefreshTimer();

                // Restores the header, title and float states into the menu checks; changing a
                // check raises its CheckedChanged handler, which applies the state.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // When VisualSettings is set, the workspace copy m_objVisualSettingWorkSpace is
                // applied; otherwise stored settings are read by Name and become the workspace
                // copy.
                if (null != VisualSettings)
                {
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // The exchange selection starts the combo chain that ends in the first request,
                // before the settings below are applied; -1 skips them.
                if (-1 == FillExchangeComboBox())
                {
                    return;
                }

                // Saved Price and Yield flags are used only when exactly one is set; both or
                // neither leave By Price, the designer default. Changing a radio raises its
                // CheckedChanged handler, which rebinds or requests.
                if ((!Price && !Yield) || (Price && Yield))
                {

                }
                else
                {
                    this.m_RadioButtonByPrice.Checked = Price;
                    this.m_RadioButtonByYield.Checked = Yield;
                }

                SetScrollBars(ScrollBars);

                // m_strLabel holds the heading text; TextChanged keeps it in step as the user
                // edits.
                this.m_TxtBoxLabel.Text = m_strLabel;

                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion Set the Attribute

        #region DataSet Function

        /// <summary>
        /// This method will only create Key Column while creating datatable
        /// </summary>
        private void CreateChartKey()
        {
            Int32 l_nSegementId = 0;
            Int32 l_nInstrumentType = 0;
            String l_strInstrumentValue = "";
            String l_strInstrumentName = "";
            Int32 l_nInstrumentCode = 0;
            String l_strKey = "";
            String l_strMaturityDate = "";
            String l_strMaturityDateForChart = "";
            Int32 l_nMaturityDate = 0;
            String l_strHeaderInstrumentType = "";
            String l_strInstrumentNameAir = "";
            String l_strISIN = "";
            String l_strInstrument = "";
            String l_strMarketType = "";
            String l_strBookIndicator = "";
            String l_strSettlementIndicator = "";
            String l_strSettlementIndicatorValue = "";
            char chSymbol = '\0';
            String l_strChartSymbol = "";
            String l_strChartSeries = "";
            try
            {
                // Called from ProcessFunctionAsync while that method already holds this lock; C#
                // locks are re-entrant on the same thread, so this does not block.
                lock (m_objDataSet)
                {
                    l_nSegementId = 0;
                    l_nInstrumentType = 0;
                    l_strInstrumentValue = "";
                    l_strInstrumentName = "";
                    l_nInstrumentCode = 0;
                    l_strKey = "";
                    l_strMaturityDate = "";
                    l_strMaturityDateForChart = "";
                    l_nMaturityDate = 0;
                    l_strHeaderInstrumentType = "";
                    l_strInstrumentNameAir = "";
                    l_strISIN = "";
                    l_strInstrument = "";
                    l_strMarketType = "";
                    l_strBookIndicator = "";
                    l_strSettlementIndicator = "";
                    l_strSettlementIndicatorValue = "";
                    chSymbol = '\0';
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Helper columns are added only when absent, so the method can run on a
                        // table that already has them.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }

                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            String l_strSymbol = "";

                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                l_strSymbol = m_objDataSet.Tables[0].Rows[i]["Symbol"].ToString();

                            }

                            // The instrument code comes from nFTCode, or from TPILCode when
                            // nFTCode is absent; a code of 0 means no key for that row.
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                l_nInstrumentCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                l_nInstrumentCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                            }


                            if (l_nInstrumentCode != 0)
                            {
                                // The segment id is set only when m_strExchangeName is exactly
                                // "CCIL"; for any other exchange no key is built.
                                if (m_strExchangeName == "CCIL")
                                {
                                    l_nSegementId = (int)CUIConstants.TERMINAL_SEGMENT.CCIL;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                {
                                    l_strHeaderInstrumentType = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    l_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    l_strISIN = m_objDataSet.Tables[0].Rows[i]["sISIN"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    l_strInstrumentNameAir = m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue"))
                                {
                                    l_strInstrumentValue = m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                {
                                    l_strInstrument = m_objDataSet.Tables[0].Rows[i]["sInstrument"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                {
                                    l_strMarketType = m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                {
                                    l_strBookIndicator = m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                {
                                    l_strSettlementIndicator = m_objDataSet.Tables[0].Rows[i]["sSettlementIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                {
                                    l_strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                }
                                // Unlike the other fields, the maturity date is reset to 0 when
                                // its column is absent.
                                if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                {
                                    l_nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nMaturityDate"]);
                                }
                                else
                                {
                                    l_nMaturityDate = 0;
                                }
                                // SeriesForChart first takes the maturity date; a successful key
                                // below overwrites it with the chart symbol, so rows without a key
                                // keep the maturity date there.
                                if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                {
                                    l_strMaturityDate = m_objDataSet.Tables[0].Rows[i]["sMaturityDateValue"].ToString();

                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = l_strMaturityDate;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    chSymbol = Convert.ToChar(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]);
                                }
                                #region Update DataSet with Key and LTP DTCL
                                // The key is left empty when CreateKey returns INVALID_VALUE, and
                                // that row also keeps an empty SymbolForChart.
                                if (l_nSegementId == (int)CUIConstants.TERMINAL_SEGMENT.CCIL)
                                {
                                    // The key is built from the same fields that identify the
                                    // instrument. If the key cannot be built for a row, that
                                    // row keeps an empty Key and SymbolForChart, and the
                                    // remaining rows are still processed.
                                    if ((int)CUIConstants.INVALID_VALUE !=
                                        CCCILRBINDSOMTouchlineInfo.CreateKey(
                                        l_nSegementId,
                                        l_nInstrumentType,
                                        l_nInstrumentCode,
                                        Encoding.ASCII.GetBytes(l_strISIN),
                                        Encoding.ASCII.GetBytes(l_strInstrument),
                                        Encoding.ASCII.GetBytes(l_strSettlementIndicator),
                                        Encoding.ASCII.GetBytes(l_strHeaderInstrumentType),
                                        Encoding.ASCII.GetBytes(l_strMarketType),
                                        Encoding.ASCII.GetBytes(l_strBookIndicator),
                                        Convert.ToByte(chSymbol),
                                        ref l_strKey))
                                    {
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = l_strKey;
                                    if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                    {
                                        // Chart symbol: trimmed short description, " NDSOM ", then
                                        // value, maturity, market type, book indicator and
                                        // settlement value separated by spaces; yield rows put "Y"
                                        // right after the short description. Example: short
                                        // description "GS" gives "GS NDSOM ..." for price rows and
                                        // "GSY NDSOM ..." for yield rows.
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "P")
                                        {
                                            l_strChartSymbol = l_strHeaderInstrumentType.Trim() +
                                                                    " NDSOM " +
                                                                    l_strInstrumentValue + " " +
                                                                    l_strMaturityDate + " " +
                                                                    l_strMarketType + " " +
                                                                    l_strBookIndicator + " " +
                                                                    (l_strSettlementIndicatorValue);
                                        }
                                        else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "Y")
                                        {
                                            l_strChartSymbol = l_strHeaderInstrumentType.Trim() +
                                                                    "Y NDSOM " +
                                                                    l_strInstrumentValue + " " +
                                                                    l_strMaturityDate + " " +
                                                                    l_strMarketType + " " +
                                                                    l_strBookIndicator + " " +
                                                                    (l_strSettlementIndicatorValue);
                                        }
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = l_strChartSymbol;

                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = l_strChartSymbol;
                                    }
                                }
                                #endregion Update DataSet with Key and LTP DTCL
                            }

                            // Every cell that converts to decimal zero becomes DBNull, so zeros
                            // show blank; cells that do not convert, such as text or DBNull, throw
                            // inside the inner try and stay as they are. Example: nNetChange 0
                            // becomes blank and "SG" is left alone, but a text cell holding "0"
                            // also becomes blank.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                    }
                                }
                                catch (Exception ex)
                                {

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion DataSet Function

        #region m_ToolStripMenuItemLabel_CheckedChanged
        /// <summary>
        /// This method will change the color tag of the toolstrip 
        /// and on standalone basis showing/hiding the label bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // SetAttributes reads m_bIsLabelVisible back into the menu check.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        #endregion m_ToolStripMenuItemLabel_CheckedChanged

        #region m_DataLabel_MouseDown
        /// <summary>
        /// This method will handle the mouse down event for the label and let user customize the label.....
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing is Upper, hence the upper-case placeholder comparison. The
            // placeholder is selected so typing replaces it, and menu colours mark editing until
            // LostFocus restores the workspace label colours.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }
        #endregion m_DataLabel_MouseDown

        #region m_TxtBoxLabel_KeyDown
        /// <summary>
        /// This method will handle the key down press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends editing and raises LostFocus; any
            // other key while the placeholder is shown clears it first.
            if (e.KeyData == Keys.Return)
            {
                this.m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }
        #endregion m_TxtBoxLabel_KeyDown

        #region m_TxtBoxLabel_TextChanged
        /// <summary>
        /// This method will synchronize text changed for both the label..workspace's and this window's label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // m_strLabel is what SetAttributes writes back into the text box.
            m_strLabel = m_TxtBoxLabel.Text;
        }
        #endregion m_TxtBoxLabel_TextChanged

        #region m_TxtBoxLabel_LostFocus
        /// <summary> 
        /// LostFocus event for label.. 
        /// </summary> 
        /// <param name="sender"></param> 
        /// <param name="e"></param> 
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the label colours from m_objVisualSettingWorkSpace, which SetAttributes or
            // the visual settings dialog sets.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        #endregion m_TxtBoxLabel_LostFocus

        #region m_ToolStripMenuItemChart_Click
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {

            try
            {
                // Uses the row of the first selected cell. The first '|'-separated field of Key is
                // read as a number and compared with the CCIL segment value to prefix "CCIL" to
                // the chart symbol; a failed read is swallowed and leaves the prefix empty.
                if (m_dgvGridView.RowCount > 0)
                {
                    String l_strSymbolName = "";
                    String l_strKey = "";
                    String l_strSymbol = "";
                    String l_strSegmentName = "";
                    int l_nFT_code = 0;
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int l_nSelectedRows = m_dgvGridView.SelectedCells[0].RowIndex;
                        try
                        {
                            if (m_dgvGridView.Rows[l_nSelectedRows].Cells["Key"].Value != null)
                            {
                                if (m_dgvGridView.Rows[l_nSelectedRows].Cells["Key"].Value != "")
                                {
                                    l_strKey = m_dgvGridView.Rows[l_nSelectedRows].Cells["Key"].Value.ToString();
                                }
                            }
                            if (m_dgvGridView.Rows[l_nSelectedRows].Cells["SymbolForChart"].Value != null)
                            {
                                if (m_dgvGridView.Rows[l_nSelectedRows].Cells["SymbolForChart"].Value != "")
                                {
                                    l_strSymbol = Convert.ToString(m_dgvGridView.Rows[l_nSelectedRows].Cells["SymbolForChart"].Value);
                                }
                            }
                            String[] l_strMDCode = l_strKey.Split('|');
                            l_nFT_code = Convert.ToInt32(l_strMDCode[0]);
                        }
                        catch (Exception ex)
                        {
                        }
                        if (l_nFT_code == (int)CUIConstants.TERMINAL_SEGMENT.CCIL)
                        {
                            l_strSegmentName = "CCIL";
                        }
                        l_strSymbolName = l_strSegmentName + " " + l_strSymbol.Trim();
                    }
                    // Fired whenever the grid has rows; with no selected cell both key and name
                    // are empty.
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbolName);
                }
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemChart_Click

        #region m_ToolStripMenuItemExportToMarketWatch_Click
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {

            try
            {
                // Collects distinct non-empty keys from every grid row, so only rows passing the
                // current filter are exported. A DBNull key gives "" and is skipped.
                if (m_dgvGridView.RowCount > 0)
                {
                    m_objArrayKeyCollection.Clear();
                    for (int l_nRowCount = 0; l_nRowCount < m_dgvGridView.Rows.Count; l_nRowCount++)
                    {
                        String l_strMessageKey = m_dgvGridView.Rows[l_nRowCount].Cells["Key"].Value.ToString();

                        if (l_strMessageKey != "" && l_strMessageKey != null)
                        {

                            if (m_objKeyArrayList.Contains(m_dgvGridView.Rows[l_nRowCount].Cells["Key"].Value) == false)
                            {
                                m_objKeyArrayList.Add(m_dgvGridView.Rows[l_nRowCount].Cells["Key"].Value);
                            }

                        }

                    }
                    // InsertMsgCode receives the list by ref before the event; the list is cleared
                    // afterwards so keys do not pile up across exports.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    fireEventExportToMarketWatch(m_objKeyArrayList);

                    m_objKeyArrayList.Clear();

                }

            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }

        }
        #endregion m_ToolStripMenuItemExportToMarketWatch_Click

        #region m_ToolStripMenuItemBondSensitivityView_Click
        private void m_ToolStripMenuItemBondSensitivityView_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the current row's key is sent, wrapped in a one-item list that goes through
                // InsertMsgCode like the market watch export.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                m_objArrayKeyCollection.Clear();
                ArrayList l_objKeyArrayList = new ArrayList();
                l_objKeyArrayList.Add(m_dgvGridView.CurrentRow.Cells["Key"].Value);
                CUIFunctions.InsertMsgCode(ref l_objKeyArrayList);
                fireEventExportToBondView(l_objKeyArrayList);
                l_objKeyArrayList.Clear();
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemBondSensitivityView_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.NORMAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemBondSensitivityView_Click

        #region m_dgvGridView_MouseDown
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // A right-click refreshes which menu items are enabled (the handler ignores its
            // arguments, so nulls are passed) and selects the cell under the pointer. Header
            // clicks give a negative index and select nothing.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hittestinfo;
                hittestinfo = m_dgvGridView.HitTest(e.X, e.Y);
                if (hittestinfo.RowIndex >= 0 && hittestinfo.ColumnIndex >= 0)
                {
                    m_dgvGridView[hittestinfo.ColumnIndex, hittestinfo.RowIndex].Selected = true;
                }
            }
        }
        #endregion m_dgvGridView_MouseDown

        #region m_dgvGridView_MouseMove
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held are passed to the inherited
            // m_DgvControl_MouseMove.
            if ((e.Button &
                   System.Windows.Forms.MouseButtons.Left) ==
                   System.Windows.Forms.MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }
        #endregion m_dgvGridView_MouseMove

        #region m_ToolStripMenuItemGetQuote_Click
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than three columns, like Export Excel. The key comes
            // from the first selected cell's row; with no selection or an empty key nothing is
            // requested, and requestID stays 0.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int requestID = 0;
            String l_strMDCode = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedRows = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {

                    l_strMDCode = m_dgvGridView.Rows[l_nSelectedRows].Cells["Key"].Value.ToString();
                }

            }
            if (l_strMDCode == "" || l_strMDCode == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, l_strMDCode, requestID);
        }
        #endregion m_ToolStripMenuItemGetQuote_Click

        #region m_ToolStripMenuItemTimeAndSales_Click
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            // Same conditions and key lookup as Get Quote, handed to AttachTimeAndSalesEvent.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int requestID = 0;
            String l_strMessageKey = "";


            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedRows = m_dgvGridView.SelectedCells[0].RowIndex;


                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strMessageKey = m_dgvGridView.Rows[l_nSelectedRows].Cells["Key"].Value.ToString();
                }
            }

            if (l_strMessageKey == "" || l_strMessageKey == null)
            {
                return;
            }
            AttachTimeAndSalesEvent(l_strMessageKey, requestID);
        }
        #endregion m_ToolStripMenuItemTimeAndSales_Click

        #region m_ToolStripMenuItemCopyObject_Click
        /// <summary>
        /// Raises the copy object event for this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the copy event with this window as the object; the cut handler below does
                // the same for cut.
                fireEventCopyObject(this);
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyTopLosers", "m_ToolStripMenuItemCopyObject_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.CRITICAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemCopyObject_Click

        #region m_ToolStripMenuItemCutObject_Click
        /// <summary>
        /// Raises the cut object event for this window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception exc)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyTopLosers", "m_ToolStripMenuItemCutObject_Click()", exc.Message, (int)CUIConstants.ERRORTYPE.CRITICAL_ERROR);
            }
        }
        #endregion m_ToolStripMenuItemCutObject_Click

        #region m_ToolStripMenuItemClose_Click
        /// <summary>
        /// This method will close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion m_ToolStripMenuItemClose_Click

        #region m_ToolStripMenuItemMinimize_Click
        /// <summary>
        /// This method will minimize the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimize the window
            this.WindowState = FormWindowState.Minimized;
            // m_bMaximize is cleared, so a later Restore sees a minimised, non-maximised window
            // and maximises it.
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion m_ToolStripMenuItemMinimize_Click

        #region m_ToolStripMenuItemMaximize_Click
        /// <summary>
        /// This method will maximize the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Maximize the window
            m_bMaximize = false;
            // m_bMaximize is cleared just above, so this branch runs: the minimised flag is
            // dropped and Maximise from the base resizes the window.
            if (m_bMaximize == false)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion m_ToolStripMenuItemMaximize_Click

        #region m_ToolStripMenuItemRestore_Click
        /// <summary>
        /// This method will restore the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load the first Restore returns to the default size and location
            // and clears the flag. Otherwise a minimised, non-maximised window is maximised, a
            // maximised one goes back to m_objRestoreSize and m_objLocation, and with neither flag
            // set nothing happens.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Restore the window
                if (m_bMaximize == false)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion m_ToolStripMenuItemRestore_Click

        #region overrided Methods
        /// <summary>
        /// This method process the functionality async.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Worker half of a refresh: under the data set lock, RaiseBaseEvent fills m_objDataSet
            // (passed by ref) for m_stRequestStructure, then keys, descriptions and a TOTAL row
            // are added.
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    #region Pro0cess Web Request
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    DataRow objTotalRow;
                    #region Create a Key for Chart and Fill Description Column
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        //Add the Key columns for charting to the data table
                        CreateChartKey();

                        if (m_objDataSet.Tables[0].Rows.Count != 0)
                        {

                            // Descriptions are built only when the column is new and all six
                            // source columns exist, so a description sent by the server is kept.
                            // Price rows join short description, name, value, market type, book
                            // indicator and settlement value with spaces; yield rows add "Y" to
                            // the short description. Rows of other symbol types, and rows that
                            // throw, stay empty.
                            if (!m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                            {
                                m_objDataSet.Tables[0].Columns.Add(new DataColumn("InstrumentDescription"));
                                if (m_objDataSet.Tables[0].Columns.Count > 0)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription") &&
                                        m_objDataSet.Tables[0].Columns.Contains("sInstrumentName") &&
                                        m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue") &&
                                        m_objDataSet.Tables[0].Columns.Contains("sMarketType") &&
                                        m_objDataSet.Tables[0].Columns.Contains("sBookIndicator") &&
                                        m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                    {
                                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                        {
                                            try
                                            {
                                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                {
                                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "P")
                                                    {
                                                        m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] =
                                                                            m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString() + " " +
                                                                            m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString() + " " +
                                                                            m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString() + " " +
                                                                            m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString() + " " +
                                                                            m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString() + " " +
                                                                            m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                                    }
                                                    else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "Y")
                                                    {
                                                        m_objDataSet.Tables[0].Rows[i]["InstrumentDescription"] =
                                                                                m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString() + "Y " +
                                                                                m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString() + " " +
                                                                                m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString() + " " +
                                                                                m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString() + " " +
                                                                                m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString() + " " +
                                                                                m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                                    }

                                                }
                                            }
                                            catch (Exception ex)
                                            {

                                            }

                                        }
                                    }
                                }

                            }
                            // Sums nTradedVolume, skipping blanks; CreateChartKey has already
                            // turned zeros into DBNull, which converts to "". Example: 100, blank
                            // and 250.5 give 350.5, stored as "350.50".
                            double TotalTradedVol = 0.00;
                            if (m_objDataSet.Tables[0].Columns.Contains("nTradedVolume"))
                            {
                                for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["nTradedVolume"]) != "")
                                    {
                                        TotalTradedVol = TotalTradedVol + Convert.ToDouble((m_objDataSet.Tables[0].Rows[i]["nTradedVolume"]));
                                    }
                                }
                            }
                            // The TOTAL row holds only description and volume; every other column,
                            // Key and %Change included, is DBNull. The volume assignment needs the
                            // nTradedVolume column in the table.
                            objTotalRow = m_objDataSet.Tables[0].NewRow();

                            objTotalRow["InstrumentDescription"] = "TOTAL";
                            objTotalRow["nTradedVolume"] = Convert.ToDouble(TotalTradedVol).ToString("0.00");
                            m_objDataSet.Tables[0].Rows.Add(objTotalRow);

                        }
                    }
                    #endregion Create a Key for Chart and Fill Description Column
                    #endregion Pro0cess Web Request

                }
            }
        }

        /// <summary>
        /// This method is to display the fetched data
        /// </summary>

        public override void CallBackOnMainThread()
        {
            try
            {
                // UI half: binds under the same lock so the worker cannot change rows during the
                // bind, then updates the caption when shown and always the Tag with the
                // last-update text.
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        BindGridView();

                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + m_strLastUpdateTime;
                        }
                        this.Tag = m_strTitle + m_strLastUpdateTime;
                    }
                }

                // The timer stopped by the tick is restarted here, so the next refresh is timed
                // from this display.
                m_objRefreshTimer.Start();
            }
            catch (Exception exc)
            {
            }
        }
        #endregion overrided Methods

        #region GUI Component

        #region GUI InitializeComponent
        /// <summary>
        /// Creates and lays out the controls of this window
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtMoneyTopLosers));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelCCILPriceYield = new System.Windows.Forms.Panel();
            this.m_RadioButtonByYield = new System.Windows.Forms.RadioButton();
            this.m_RadioButtonByPrice = new System.Windows.Forms.RadioButton();
            this.m_TPComboBookIndicator = new FennoRel.CTickerPlantComboBox();
            this.m_LabelBookIndicator = new System.Windows.Forms.Label();
            this.m_TPComboInstrumentName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelIntrumentName = new System.Windows.Forms.Label();
            this.m_TPComboIntrumentType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelInstrumentType = new System.Windows.Forms.Label();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBondSensitivityView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelCCILPriceYield.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_PanelCCILPriceYield);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBookIndicator);
            this.m_PanelHeader.Controls.Add(this.m_LabelBookIndicator);
            this.m_PanelHeader.Controls.Add(this.m_TPComboInstrumentName);
            this.m_PanelHeader.Controls.Add(this.m_LabelIntrumentName);
            this.m_PanelHeader.Controls.Add(this.m_TPComboIntrumentType);
            this.m_PanelHeader.Controls.Add(this.m_LabelInstrumentType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(830, 33);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(32, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomOut.TabIndex = 25;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(3, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 24);
            this.m_btnZoomIn.TabIndex = 24;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelCCILPriceYield
            // 
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByYield);
            this.m_PanelCCILPriceYield.Controls.Add(this.m_RadioButtonByPrice);
            this.m_PanelCCILPriceYield.Location = new System.Drawing.Point(680, 3);
            this.m_PanelCCILPriceYield.Name = "m_PanelCCILPriceYield";
            this.m_PanelCCILPriceYield.Size = new System.Drawing.Size(147, 24);
            this.m_PanelCCILPriceYield.TabIndex = 23;
            this.m_PanelCCILPriceYield.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelCCILPriceYield_MouseUp);
            // 
            // m_RadioButtonByYield
            // 
            this.m_RadioButtonByYield.AutoSize = true;
            this.m_RadioButtonByYield.Location = new System.Drawing.Point(76, 4);
            this.m_RadioButtonByYield.Name = "m_RadioButtonByYield";
            this.m_RadioButtonByYield.Size = new System.Drawing.Size(63, 17);
            this.m_RadioButtonByYield.TabIndex = 17;
            this.m_RadioButtonByYield.TabStop = true;
            this.m_RadioButtonByYield.Text = "By Yield";
            this.m_RadioButtonByYield.UseVisualStyleBackColor = true;
            this.m_RadioButtonByYield.CheckedChanged += new System.EventHandler(this.m_RadioButtonByYield_CheckedChanged);
            // 
            // m_RadioButtonByPrice
            // 
            this.m_RadioButtonByPrice.AutoSize = true;
            this.m_RadioButtonByPrice.Checked = true;
            this.m_RadioButtonByPrice.Location = new System.Drawing.Point(5, 4);
            this.m_RadioButtonByPrice.Name = "m_RadioButtonByPrice";
            this.m_RadioButtonByPrice.Size = new System.Drawing.Size(64, 17);
            this.m_RadioButtonByPrice.TabIndex = 16;
            this.m_RadioButtonByPrice.TabStop = true;
            this.m_RadioButtonByPrice.Text = "By Price";
            this.m_RadioButtonByPrice.UseVisualStyleBackColor = true;
            this.m_RadioButtonByPrice.CheckedChanged += new System.EventHandler(this.m_RadioButtonByPrice_CheckedChanged);
            // 
            // m_TPComboBookIndicator
            // 
            this.m_TPComboBookIndicator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBookIndicator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBookIndicator.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBookIndicator.FormattingEnabled = true;
            this.m_TPComboBookIndicator.Location = new System.Drawing.Point(594, 6);
            this.m_TPComboBookIndicator.Name = "m_TPComboBookIndicator";
            this.m_TPComboBookIndicator.Size = new System.Drawing.Size(83, 21);
            this.m_TPComboBookIndicator.TabIndex = 7;
            this.m_TPComboBookIndicator.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBookIndicator_SelectedIndexChanged);
            // 
            // m_LabelBookIndicator
            // 
            this.m_LabelBookIndicator.AutoSize = true;
            this.m_LabelBookIndicator.Location = new System.Drawing.Point(515, 8);
            this.m_LabelBookIndicator.Name = "m_LabelBookIndicator";
            this.m_LabelBookIndicator.Size = new System.Drawing.Size(76, 13);
            this.m_LabelBookIndicator.TabIndex = 6;
            this.m_LabelBookIndicator.Text = "Book Indicator";
            // 
            // m_TPComboInstrumentName
            // 
            this.m_TPComboInstrumentName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboInstrumentName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboInstrumentName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboInstrumentName.FormattingEnabled = true;
            this.m_TPComboInstrumentName.Location = new System.Drawing.Point(464, 6);
            this.m_TPComboInstrumentName.Name = "m_TPComboInstrumentName";
            this.m_TPComboInstrumentName.Size = new System.Drawing.Size(44, 21);
            this.m_TPComboInstrumentName.TabIndex = 5;
            this.m_TPComboInstrumentName.SelectedIndexChanged += new System.EventHandler(this.m_TPComboInstrumentName_SelectedIndexChanged);
            // 
            // m_LabelIntrumentName
            // 
            this.m_LabelIntrumentName.AutoSize = true;
            this.m_LabelIntrumentName.Location = new System.Drawing.Point(377, 8);
            this.m_LabelIntrumentName.Name = "m_LabelIntrumentName";
            this.m_LabelIntrumentName.Size = new System.Drawing.Size(87, 13);
            this.m_LabelIntrumentName.TabIndex = 4;
            this.m_LabelIntrumentName.Text = "Instrument Name";
            // 
            // m_TPComboIntrumentType
            // 
            this.m_TPComboIntrumentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboIntrumentType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboIntrumentType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboIntrumentType.FormattingEnabled = true;
            this.m_TPComboIntrumentType.Location = new System.Drawing.Point(289, 6);
            this.m_TPComboIntrumentType.Name = "m_TPComboIntrumentType";
            this.m_TPComboIntrumentType.Size = new System.Drawing.Size(81, 21);
            this.m_TPComboIntrumentType.TabIndex = 3;
            this.m_TPComboIntrumentType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboIntrumentType_SelectedIndexChanged);
            // 
            // m_LabelInstrumentType
            // 
            this.m_LabelInstrumentType.AutoSize = true;
            this.m_LabelInstrumentType.Location = new System.Drawing.Point(203, 8);
            this.m_LabelInstrumentType.Name = "m_LabelInstrumentType";
            this.m_LabelInstrumentType.Size = new System.Drawing.Size(83, 13);
            this.m_LabelInstrumentType.TabIndex = 2;
            this.m_LabelInstrumentType.Text = "Instrument Type";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(127, 6);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(69, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(55, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = "Exchange";
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 33);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(830, 183);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(830, 183);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemBondSensitivityView,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject
            });
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 356);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Enabled = false;
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Enabled = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_ToolStripMenuItemBondSensitivityView
            // 
            this.m_ToolStripMenuItemBondSensitivityView.Name = "m_ToolStripMenuItemBondSensitivityView";
            this.m_ToolStripMenuItemBondSensitivityView.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemBondSensitivityView.Text = "Bond Sensitivity View";
            this.m_ToolStripMenuItemBondSensitivityView.Click += new System.EventHandler(this.m_ToolStripMenuItemBondSensitivityView_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(830, 23);
            this.m_PanelLabel.TabIndex = 2;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(830, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(830, 216);
            this.m_PanelBody.TabIndex = 3;
            // 
            // CFrmDebtMoneyTopLosers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 239);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyTopLosers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FI & MM - Top Losers";
            this.Load += new System.EventHandler(this.CFrmDebtMoneyTopLosers_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDebtMoneyTopLosers_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDebtMoneyTopLosers_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelCCILPriceYield.ResumeLayout(false);
            this.m_PanelCCILPriceYield.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion GUI InitializeComponent

        #region GUI Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container, and with it the context menu, before the base
            // form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion GUI Dispose
        #endregion GUI Component
    }
}
