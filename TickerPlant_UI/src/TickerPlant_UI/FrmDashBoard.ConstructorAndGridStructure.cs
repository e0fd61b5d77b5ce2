/*
 * Sets up a dashboard form that lists technical indicator schemes against time periods. The
 * constructor prepares two grids. FillIndicatorCombo fills the scheme checklist and, during a
 * workspace load, re-checks saved schemes and rebuilds their parameters into
 * m_objHashForIndicators. SetAttributes applies the title, column and visual settings, binds a
 * fresh period-count table and may start the refresh timer. The two public events only forward
 * subscriptions to private delegate fields that the form invokes itself, and m_strIndicator and
 * m_strIndicatorValues must be filled before FillIndicatorCombo runs for saved selections to come
 * back.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using System.Data;
using System.Diagnostics;

namespace TickerPlant_UI
{
	public partial class FrmDashBoard : frmUIBaseAsync
	{
        /// <summary>
        /// Handlers fill the ref arguments with the selection, date range, times and data, and
        /// return the parameters for the dropped indicator.
        /// </summary>
        // repeats m_DelProcessDashBoardOnDragDrop of TickerPlant_UI/FrmDashBoard.DragDropAndChartTitleDelegates.cs in another form; the call m_delProcessDashBoardOnDragDrop(this, key, index)
        // of TickerPlant_UI/FrmDashBoard.IndicatorsEventsAndRefreshTimer.cs fits that one:
        // public delegate FrmDashBoardConfig.DashBoardIndicators m_DelProcessDashBoardOnDragDrop(ref ArrayList p_ArrayList,ref StringBuilder p_StrIndicator, ref DateTime p_DateStart, ref DateTime p_DateEnd, ref string p_strStartTime, 
        //                                                     ref string p_strEndTime, ref System.Data.DataSet p_objDataSet, ref StringBuilder p_strValues);
        public event m_DelProcessDashBoardOnDragDrop m_EvntProcessDashBoardOnDragDrop
        {
            // The custom accessors forward each subscription to the private multicast delegate
            // field, so handlers are combined there and the form invokes that field directly.
            // Removing a handler that was never added leaves the field unchanged.
            add { m_delProcessDashBoardOnDragDrop += value; }
            remove { m_delProcessDashBoardOnDragDrop -= value; }
        }

        // repeats m_objGetChartTitle of TickerPlant_UI/FrmDashBoard.DragDropAndChartTitleDelegates.cs; the call m_delGetChartTitle(key, ref response) of FrmDashBoard.CompareValuesAndEndFormCandle.cs fits that one:
        // public delegate string m_objGetChartTitle();
        public event m_objGetChartTitle m_objEventGetChartTitle
        {
            // Same forwarding as the drag-drop event, feeding the chart-title delegate field,
            // which stays null until a handler is added.
            add { m_delGetChartTitle += value; }
            remove { m_delGetChartTitle -= value; }
        }

        /// <summary>
        /// The configuration form is created together with the dashboard, so a single instance
        /// lives as long as the form.
        /// </summary>
        private FrmDashBoardConfig f_frmDashBoardConfig = new FrmDashBoardConfig();

        /// <summary>
        /// Filled by FillIndicatorCombo with the Tag of each restored scheme. Its count is compared
        /// with Items.Count - 1 to decide whether ALL is checked too.
        /// </summary>
        public ArrayList m_ArrayListCheck = new ArrayList();
        private System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private int m_nHourDuration = 60;
        /// <summary>
        /// Start and end times are six-character strings that begin as all zeros.
        /// </summary>
        private string m_strStartTime = "000000";
        private string m_strEndTime = "000000";
        private DateTime m_objrefDate = new DateTime();
        
        /// <summary>
        /// Selected Indicators
        /// </summary>
        public StringBuilder m_strIndicator = new StringBuilder();

        /// <summary>
        /// Selected Indicator Values For selected Indicators
        /// </summary>
        public StringBuilder m_strIndicatorValues = new StringBuilder();

        private DateTime m_objrefDateWithStartTime = new DateTime();

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handlers can touch the grids
        /// without marshalling. SetAttributes starts it through StartRefreshTimer only when auto
        /// refresh is checked.
        /// </summary>
        protected System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private DateTime m_objLUT = new DateTime();
        private string m_strFormTitle = "";

        public string m_strActualKeyInfo = "";
        #region data using require for new UI;

        private ToolTip m_objToolTip = new ToolTip();

        #endregion

        /// <summary>
        /// One grid row object per indicator scheme, each created empty with the form. They are
        /// grouped by family: moving averages, RSI and MACD, SuperTrend, (O+H+L+C)/4 averages,
        /// DI/ADX crosses, then stochastic, CCI, on-balance volume and awesome oscillator.
        /// </summary>
        DataGridViewRow drSMA= new DataGridViewRow();
        DataGridViewRow drEMA= new DataGridViewRow();
        DataGridViewRow dr10_20SMA = new DataGridViewRow();
        DataGridViewRow dr20_50SMA = new DataGridViewRow();
        DataGridViewRow dr50_200SMA = new DataGridViewRow();
        DataGridViewRow dr9_18EMA = new DataGridViewRow();
        DataGridViewRow dr10_20EMA = new DataGridViewRow();
        DataGridViewRow dr13_21EMA = new DataGridViewRow();
        DataGridViewRow dr52_200EMA = new DataGridViewRow();
        DataGridViewRow dr20_5_SMA_EMA = new DataGridViewRow();
        DataGridViewRow dr14_9_SMA_EMA = new DataGridViewRow();
        DataGridViewRow dr13_20EMA = new DataGridViewRow();
        DataGridViewRow dr13_50EMA = new DataGridViewRow();
        DataGridViewRow dr20_50EMA = new DataGridViewRow();
        DataGridViewRow dr2_22EMA = new DataGridViewRow();
        DataGridViewRow dr5_13EMA = new DataGridViewRow();
        DataGridViewRow dr5_20EMA = new DataGridViewRow();
        DataGridViewRow dr5_50EMA = new DataGridViewRow();
        DataGridViewRow drEMA_22 = new DataGridViewRow();
        DataGridViewRow drEMA_30 = new DataGridViewRow();
        DataGridViewRow drEMA_50 = new DataGridViewRow();
        DataGridViewRow dr5_13WMA = new DataGridViewRow();
        DataGridViewRow dr8_13WMA = new DataGridViewRow();

        DataGridViewRow dr_RSI = new DataGridViewRow();
        DataGridViewRow dr_RSI_Conditional = new DataGridViewRow();
        DataGridViewRow dr_14RSI_9EMA = new DataGridViewRow();
        DataGridViewRow dr_MACD_12_26_9 = new DataGridViewRow();
        DataGridViewRow dr_MACD_12_26_12 = new DataGridViewRow();
        
        DataGridViewRow dr_SuperTrend = new DataGridViewRow();

        DataGridViewRow drSMA_OHLC = new DataGridViewRow();
        DataGridViewRow drEMA_OHLC = new DataGridViewRow();
        DataGridViewRow dr10_20SMA_OHLC = new DataGridViewRow();
        DataGridViewRow dr10_20EMA_OHLC = new DataGridViewRow();

        DataGridViewRow drPLDI_CROSS_MIDI = new DataGridViewRow();
        DataGridViewRow drPLDI_CROSS_ADX = new DataGridViewRow();
        DataGridViewRow drMIDI_CROSS_ADX = new DataGridViewRow();
        DataGridViewRow drADX_CROSS_PLDI = new DataGridViewRow();
        DataGridViewRow drADX_CROSS_MIDI = new DataGridViewRow();

        DataGridViewRow drSTOCH_CROSS_STOCHD = new DataGridViewRow();
        DataGridViewRow drCCI_20_CROSSOVER = new DataGridViewRow();
        DataGridViewRow drOnBalanceVolume = new DataGridViewRow();
        DataGridViewRow drAWESOME_OSC = new DataGridViewRow();
        /// <summary>
        /// A set of selected period column names. UpdateColumnHash stores each name as both key and
        /// value, so lookups only test membership.
        /// </summary>
        Hashtable m_objHashForPeriod = new Hashtable();


        private Hashtable m_objSessionHashTable = new Hashtable();
        /// <summary>
        /// Separate lock objects for the 5, 10 and 15 minute periods mean that code holding one of
        /// them does not block code locking another.
        /// </summary>
        private object m_objLock = new object();
        private object m_obj5MinLock = new object();
        private object m_obj10MinLock = new object();
        private object m_obj15MinLock = new object();

        /// <summary>
        /// Maps a scheme's Tag to its indicator parameters. FillIndicatorCombo adds one entry per
        /// restored scheme, and Hashtable.Add throws on a repeated Tag.
        /// </summary>
        private Hashtable m_objHashForIndicators=new Hashtable();
        
        #region "Constructor"
        public FrmDashBoard()
        {
            // The designer columns and grids must exist before the column-name constants can index
            // them.
            InitializeComponent();
            SetColumnProperties();
            // The size is recorded after InitializeComponent, so it holds the size the designer
            // set.
            m_objInitialSize = this.Size;
            SetGridProperties(m_dgvGridView, false);
			// The header alignment is set after SetGridProperties, so nothing that call sets on
			// header styles can replace it.
			this.sIndicator.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            SetGridProperties(m_dgvGridViewBearish_Bullish, false);
            // Drag reordering of columns is turned off on both grids, so columns keep the order in
            // which they were added.
            this.m_dgvGridView.AllowUserToOrderColumns = false;
            this.m_dgvGridViewBearish_Bullish.AllowUserToOrderColumns = false;
            
        }

        /// <summary>
        /// Sets NullValue to null on each period column, so a cell whose value is null or DBNull
        /// shows nothing instead of the column type's default placeholder. The indicator column is
        /// left as it is, and each constant must name an existing designer column.
        /// </summary>
        public void SetColumnProperties()
        {
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_5MINS].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_30MINS].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].DefaultCellStyle.NullValue = null;
            this.m_dgvGridView.Columns[TERMINAL_COLUMN_WEEKLY].DefaultCellStyle.NullValue = null;
        }
       

        public void FillIndicatorCombo()
        {
            try
            {
                // Each item is given Items.Count before it is added, so its Value equals its
                // position in the list. SetItemChecked below relies on this to check an item by
                // Value, and ALL takes position 0.
                CTPCheckComboBoxItemMVT l_objCTPDropDownListItem;
                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("ALL", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "ALL";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                // Name and Tag carry the same text for every scheme. The restore loop matches
                // saved names against Name and keys m_objHashForIndicators by Tag, so renaming
                // only one of them breaks restoring.
                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("SMA-21", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "SMA-21";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("10-20 SMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "10-20 SMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("20-50 SMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "20-50 SMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("50-200 SMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "50-200 SMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);


                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("EMA-21", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "EMA-21";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("EMA-22", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "EMA-22";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("EMA-30", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "EMA-30";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("EMA-50", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "EMA-50";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("2-22 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "2-22 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("5-13 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "5-13 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("5-20 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "5-20 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("5-50 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "5-50 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("9-18 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "9-18 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("10-20 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "10-20 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("13-20 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "13-20 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("13-21 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "13-21 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("13-50 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "13-50 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("20-50 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "20-50 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("52-200 EMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "52-200 EMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("5 EMA-20 SMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "5 EMA-20 SMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("9 EMA-14 SMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "9 EMA-14 SMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("5-13 WMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "5-13 WMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("8-13 WMA CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "8-13 WMA CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("Relative Strength Index", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "Relative Strength Index";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("RSI 14 (30-50) Upwards / (50-70) Downwards", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "RSI 14 (30-50) Upwards / (50-70) Downwards";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("RSI 14 - EMA 9 CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "RSI 14 - EMA 9 CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("MACD 12-26-9", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "MACD 12-26-9";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("MACD 12-26-12", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "MACD 12-26-12";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                // SuperTrend is the only scheme whose first saved parameter is read as a double
                // multiplier instead of an integer moving-average length. The restore code tests
                // for this exact Tag text.
                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("SuperTrend (3,10)", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "SuperTrend (3,10)";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("SMA-21 (O+H+L+C)/4", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "SMA-21 (O+H+L+C)/4";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("EMA-21 (O+H+L+C)/4", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "EMA-21 (O+H+L+C)/4";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("10-20 SMA CROSS (O+H+L+C)/4", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "10-20 SMA CROSS (O+H+L+C)/4";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("10-20 EMA CROSS (O+H+L+C)/4", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "10-20 EMA CROSS (O+H+L+C)/4";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("(+DI)-14 CROSS (-DI)-14", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "(+DI)-14 CROSS (-DI)-14";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("(+DI)-14 CROSS ADX-14", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "(+DI)-14 CROSS ADX-14";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("(-DI)-14 CROSS ADX-14", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "(-DI)-14 CROSS ADX-14";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("ADX-14 CROSS (+DI)-14", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "ADX-14 CROSS (+DI)-14";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("ADX-14 CROSS (-DI)-14", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "ADX-14 CROSS (-DI)-14";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("STOCHASTIC 14-3-5 K% D% CROSS", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "STOCHASTIC 14-3-5 K% D% CROSS";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("CCI-20 CROSS EMA-20", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "CCI-20 CROSS EMA-20";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                l_objCTPDropDownListItem = new CTPCheckComboBoxItemMVT("Awesome Oscillator Cross Horizontal Line(5,34)(0)", m_TPComboBoxSelectScheme.Items.Count);
                l_objCTPDropDownListItem.Tag = "Awesome Oscillator Cross Horizontal Line(5,34)(0)";
                m_TPComboBoxSelectScheme.Items.Add(l_objCTPDropDownListItem);

                // Saved selections are restored only while a workspace is being loaded.
                if ( CheckWorkSpaceLoad )
                {
                    string l_strIndicators = Convert.ToString(m_strIndicator);
                    string l_strIndicatorValues = Convert.ToString(m_strIndicatorValues);
                    int l_nIndValuesCount = 0;
                    // An empty indicator string leaves every item unchecked and the hash
                    // untouched.
                    if (l_strIndicators != "")
                    {
                        // Both strings are pipe-separated and positional: the n-th scheme name
                        // pairs with the n-th values entry. Example: names "EMA-21|SuperTrend
                        // (3,10)" with values "EMA-21~21~0~0~0|SuperTrend (3,10)~3~10~0~0|" split
                        // into two names and three value entries, the last of which is empty.
                        string[] l_arrStr = l_strIndicators.Split('|');

                        string[] l_arrValues = l_strIndicatorValues.Split('|'); 
                        string[] l_arrIndValues = null;
                        // The parameters are reset once, before the loop. Entries with saved
                        // values overwrite only the fields they read, and schemes without saved
                        // values take the result of getDefaultIndicatorValues.
                        l_DashBoardIndicators.Reset();
                        foreach (string x in l_arrStr)
                        {
                            // A linear search of the checklist by Name. The break stops at the
                            // first match, and a saved name with no match adds nothing.
                            foreach (CTPCheckComboBoxItemMVT l_objCTPCHK in m_TPComboBoxSelectScheme.Items)
                            {
                                if (x == l_objCTPCHK.Name)
                                {
                                    m_TPComboBoxSelectScheme.SetItemChecked(l_objCTPCHK.Value, true);
                                    m_ArrayListCheck.Add(l_objCTPCHK.Tag);
                                    l_arrIndValues = null;
                                    // Saved values are used only when the position has an entry
                                    // that is not empty and is not the final split segment. In the
                                    // example, position 1 passes (1 < 3 - 1). For "a|b" with no
                                    // trailing pipe the length is 2, so position 1 fails and that
                                    // scheme falls back to its defaults.
                                    if (l_nIndValuesCount > -1 && l_nIndValuesCount < l_arrValues.Length -1 && l_arrValues[l_nIndValuesCount] != "")
                                    {
                                        // Each entry is tilde-separated: index 0 is the indicator
                                        // name, 1 the first parameter, and 2 to 4 the remaining
                                        // moving-average lengths. Fewer than five fields, or text
                                        // that is not numeric, throws and ends the method through
                                        // the catch.
                                        l_arrIndValues = l_arrValues[l_nIndValuesCount].Split('~');
                                        if (l_arrIndValues.Length > 0)
                                        {
                                            l_DashBoardIndicators.l_indicatorName = l_arrIndValues[0].ToString();
                                            if (l_objCTPCHK.Tag.ToString() == "SuperTrend (3,10)")
                                            {
                                                l_DashBoardIndicators.l_multiplier = Convert.ToDouble(l_arrIndValues[1]);
                                            }
                                            else
                                            {
                                                l_DashBoardIndicators.l_movAvg1 = Convert.ToInt32(l_arrIndValues[1]);
                                            }
                                            l_DashBoardIndicators.l_movAvg2 = Convert.ToInt32(l_arrIndValues[2]);
                                            l_DashBoardIndicators.l_movAvg3 = Convert.ToInt32(l_arrIndValues[3]);
                                            l_DashBoardIndicators.l_movAvg4 = Convert.ToInt32(l_arrIndValues[4]);
                                        }
                                    }
                                    else
                                    {
                                        l_DashBoardIndicators=getDefaultIndicatorValues(l_objCTPCHK.Tag.ToString());
                                    }
                                    // Hashtable.Add throws ArgumentException if the same Tag is
                                    // already stored, for example when a name is repeated in
                                    // m_strIndicator. The catch then logs it and the rest of the
                                    // list is skipped, while the tag has already gone into
                                    // m_ArrayListCheck.
                                    m_objHashForIndicators.Add(l_objCTPCHK.Tag, l_DashBoardIndicators);
                                    break;
                                }
                            }
                            // The position advances for every saved name, matched or not, so names
                            // and values stay aligned.
                            l_nIndValuesCount++;
                        }

                        // When every scheme except ALL is checked, ALL at position 0 is checked as
                        // well. With the 42 items added here to an empty list, 41 restored tags
                        // are needed. m_ArrayListCheck is not cleared first, so entries it already
                        // held also count.
                        if( m_ArrayListCheck.Count == (m_TPComboBoxSelectScheme.Items.Count - 1) )
                        {
                            m_TPComboBoxSelectScheme.SetItemChecked(0, true);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including parse and duplicate-key errors, is written to the error
                // log and not rethrown. Items and hash entries added before the failure stay in
                // place.
                CErrorLog.WriteLog(frmUIBase.m_strFormName, "FillExchangeComboBox()", e.Message, 3);
            }
        }
        
        #endregion

        /// <summary>
        /// Static, so the form's identifying string is available without an instance.
        /// </summary>
        public static string GetDashBoardString()
        {
            return "FrmDashBoard";
        }

        public void SetAttributes()
        {
            m_strFormTitle = "DashBoard";

            this.Tag = m_strFormTitle;
            this.Text = m_strFormTitle;

            // Column info is read only when none is present, so info set before this call is kept.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            
            // The indicator column profile is read and applied to the bullish/bearish grid only
            // when none exists yet. Later calls keep the current layout.
            if (m_objColumnInfoForIndicator == null)
            {
                m_objColumnInfoForIndicator = new CUIColumnInfo();
                ReadDashBoardUISettings(ref m_objColumnInfoForIndicator);
                
                UpdateColumnProfileInGridView(m_dgvGridViewBearish_Bullish, m_objColumnInfoForIndicator);
            }

            // When VisualSettings is set, the workspace copy m_objVisualSettingWorkSpace is
            // applied rather than VisualSettings itself. Otherwise settings are read and stored as
            // that workspace copy. Either way, both grids get the same style.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVSStruct = m_objVisualSettingWorkSpace;
                SetVisualSetting(m_dgvGridView, l_objVSStruct);
                SetVisualSetting(m_dgvGridViewBearish_Bullish, l_objVSStruct);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_dgvGridView, m_objVisualSetting);
                SetVisualSetting(m_dgvGridViewBearish_Bullish, m_objVisualSetting);
            }

            // Builds a new, empty period-count table. It must run before the DataSource assignment
            // below, which binds the grid to whatever table exists at that moment.
            CreatePeriodStructure();

            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            SetScrollBars(ScrollBars);

            m_TxtBoxLabel.Text = m_strLabel;
            // The indicator count label starts at zero on every call.
            m_labelTechnicalIndicator.Text = "Total No. Of Technical Indicators :0";
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            // Each call rebinds the grid to a freshly created table, dropping any rows it showed
            // before.
            m_dgvGridViewBearish_Bullish.DataSource = m_objDataTablePeriodCount;

           
                // The timer starts only if auto refresh is checked at this moment. If it is
                // unchecked, the timer is left as it was.
                if (m_TPChkAutoRefresh.Checked)
                {
                    StartRefreshTimer();
                }
            
        }


        /// <summary>
        /// Three text columns: period name, bullish count and bearish count. No rows are added
        /// here.
        /// </summary>
        private void CreatePeriodStructure()
        {
            m_objDataTablePeriodCount = new System.Data.DataTable();
            m_objDataTablePeriodCount.Columns.Add(TERMINAL_COLUMN_SDIFFERENT_PERIOD);
            m_objDataTablePeriodCount.Columns.Add(TERMINAL_COLUMN_BULLISH);
            m_objDataTablePeriodCount.Columns.Add(TERMINAL_COLUMN_BEARISH);

        }
        
        /// <summary>
        /// Clears the grid and re-adds the designer column objects in a fixed order: indicator name
        /// first, then periods from 5 minutes to weekly. The same objects are reused, so their
        /// width, style and NullValue settings survive the rebuild.
        /// </summary>
        private void CreateGridStructure()
        {
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.Columns.Add(sIndicator);
            m_dgvGridView.Columns.Add(s5Mins);
            m_dgvGridView.Columns.Add(s10Mins);
            m_dgvGridView.Columns.Add(s15Mins);
            m_dgvGridView.Columns.Add(s30Mins);
            m_dgvGridView.Columns.Add(s1Hours);
            m_dgvGridView.Columns.Add(sDaily);
            m_dgvGridView.Columns.Add(sWeekly);
        }

        /// <summary>
        /// Rebuilds m_objHashForPeriod from the first m_nNoOfSelectedColumns column attributes. A
        /// name that appears twice makes Hashtable.Add throw, and nothing here catches it.
        /// </summary>
        private void UpdateColumnHash()
        {
            m_objHashForPeriod.Clear();
            for (int i = 0; i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                // Each name is decoded from ASCII bytes and must equal one of the eight column
                // constants exactly, length included. Example: attributes for the 5 minute and
                // daily columns leave a hash holding just those two keys, and the switch ignores
                // any other name.
                switch (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName))
                {
                    case TERMINAL_COLUMN_SINDICATOR:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_SINDICATOR, TERMINAL_COLUMN_SINDICATOR);
                        break;

                    case TERMINAL_COLUMN_5MINS:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_5MINS, TERMINAL_COLUMN_5MINS);
                        break;

                    case TERMINAL_COLUMN_10MINS:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_10MINS, TERMINAL_COLUMN_10MINS);
                        break;

                    case TERMINAL_COLUMN_15MINS:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_15MINS, TERMINAL_COLUMN_15MINS);
                        break;

                    case TERMINAL_COLUMN_30MINS:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_30MINS, TERMINAL_COLUMN_30MINS);
                        break;

                    case TERMINAL_COLUMN_1HOUR:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_1HOUR, TERMINAL_COLUMN_1HOUR);
                        break;

                    case TERMINAL_COLUMN_DAILY:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_DAILY, TERMINAL_COLUMN_DAILY);
                        break;

                    case TERMINAL_COLUMN_WEEKLY:
                        m_objHashForPeriod.Add(TERMINAL_COLUMN_WEEKLY, TERMINAL_COLUMN_WEEKLY);
                        break;
                }
            }
        }


        private Stopwatch l_objsw = new Stopwatch();
	}
}
