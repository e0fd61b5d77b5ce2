/*
 * Shows one option strategy in a window: a grid of its legs, a what-if grid with spot, days and IV
 * inputs, and a payoff chart of strike against profit or loss. The constructor copies the call and
 * put tables, builds the columns of the leg, what-if and payoff DataTables, and splits the
 * pipe-separated details string. On load, SetAttribute rebuilds grid columns and applies visual
 * settings, then a switch on the strategy name runs one Fill method and, when what-if mode is set,
 * a matching what-if fill. After that the tables are bound and LoadPayOffChart draws from the
 * payoff table and the max profit, loss and break-even fields. The Fill step must have set those
 * fields first. When a workspace is being restored, the saved what-if inputs are then replayed
 * through the Apply handler.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Web.Services;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ZedGraph;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// GUI to display different option strategies with what if parameter
    /// </summary>
    public partial class CFrmOptionStrategyDetails : frmUIBaseAsync, IGeneralUIWindow
    {
        private int m_nCurrentFont;
        /// <summary>
        /// Cleared just before the workspace restore in the Load handler invokes the symbol-box
        /// display handler.
        /// </summary>
        bool m_bIsFilterPanelVisible = false;
        /// <summary>
        /// Set from the constructor argument. It supplies the spot label text and the default value
        /// of the what-if spot box.
        /// </summary>
        public double m_nSpotPrice = 0.0;
        public int m_nLotSize = 0;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemDelete;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        /// <summary>
        /// The strategy name picks the Fill method in the Load handler and the title layout in
        /// LoadPayOffChart. It is also the group box text and the error box caption.
        /// </summary>
        public string m_strStrategy = "";
        /// <summary>
        /// Pipe-separated details. Field 4 becomes part of the curve label, and field 10 selects
        /// four or two decimals for the spot label.
        /// </summary>
        public string m_strDetails = "";
        /// <summary>
        /// Replaced in the constructor by Hashtable.Clone copies, which are shallow. Keys the
        /// caller adds or removes later do not reach these tables, but the stored values are shared
        /// objects.
        /// </summary>
        public Hashtable m_objHashForCE = new Hashtable();
        public Hashtable m_objHashForPE = new Hashtable();
        /// <summary>
        /// Filled by splitting m_strDetails on '|'. SetAttribute reads element 10, so the details
        /// string needs at least 11 fields or an IndexOutOfRangeException is thrown during load.
        /// </summary>
        private string[] m_strExchangeSymbol;

        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Leg table bound to m_dgvStrategy. LoadPayOffChart reads column 5 (premium) of its first
        /// two rows through the grid's DataSource, so the column order set in the constructor
        /// matters.
        /// </summary>
        public DataTable m_objDataTable = new DataTable();
        /// <summary>
        /// Same column names as the leg table, so the column profile binds both grids the same way.
        /// Here every column, Vega included, holds strings.
        /// </summary>
        public DataTable m_objWhatIFDataTable = new DataTable();
        public DataTable m_objPayOffDataTable = new DataTable();
        public DataSet m_objDataSet = new DataSet();

        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private GroupBox m_StrategyNameGroupBox;
        private CTickerPlantLabel m_lblSpotRate;
        private Panel m_pnlMain;
        private Panel m_pnlPayOff;
        private GroupBox m_groupBoxPayOff;
        private DataGridViewControl m_dgvPayOff;
        private ZedGraphControl m_zedGraphControl;
        private Panel m_pnlFilterMain;
        private Button m_ButtonDisplaySymbolBox;
        private Panel m_pnlWhatIF;
        private NumericUpDown m_TPUpDownDays;
        private NumericUpDown m_TPUpDownIV;
        private DataGridViewControl m_dgvWhatIf;
        private CTickerPlantButton m_btnApply;
        private CTickerPlantLabel m_lblDays;
        private CTickerPlantLabel m_lblIV;
        private NumericUpDown m_TPUpDownSpot;
        private CTickerPlantLabel m_lblWIfSpot;
        private CTickerPlantButton m_btnRefresh;

        public int m_nSegmentId = 4;
        public int m_nInstrumentType = 2;
        private DataGridViewControl m_dgvStrategy;
        /// <summary>
        /// Overwritten with m_sWSExpiry when a workspace restore runs in the Load handler.
        /// </summary>
        public String m_strOption = "";
        public String m_strExpiry = "";
        /// <summary>
        /// Saved expiry. A workspace restore runs only when this is non-empty.
        /// </summary>
        public String m_sWSExpiry = "";

        /// <summary>
        /// The four fields below are expected to be set by the Fill step. LoadPayOffChart only
        /// formats them into the chart title with two decimals.
        /// </summary>
        private double m_nMaxProfit;
        private double m_nMaxLoss;
        private double m_nBreakEven;
        private double m_nBreakEven2;
        /// <summary>
        /// Treated as a fraction: the Load handler multiplies it by 100 for the IV box, so 0.18
        /// shows as 18.
        /// </summary>
        private double m_nAvgIV;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        public int m_nPercentage;
        /// <summary>
        /// Starts false. When true, the Load handler also runs the what-if fill and leaves the
        /// spot, days and IV boxes unseeded.
        /// </summary>
        private bool m_boolIsWhatif = false;
        private double m_nWhatIfSpot;
        private double m_nWhatIfDays;
        private double m_nWhatIfIV;
        /// <summary>
        /// Multiplied by 360 to seed the days box, so 0.25 gives 90. The test label shows the
        /// unscaled value.
        /// </summary>
        private double m_nExpiryDays;
        /// <summary>
        /// Saved what-if inputs. All three must be nonzero, together with a non-empty m_sWSExpiry,
        /// for the Load handler to replay them.
        /// </summary>
        public double m_nWSWhatIfSpot;
        public double m_nWSWhatIfDays;
        public double m_nWSWhatIfIV;
        private CTickerPlantLabel m_lblLabel;
        private CTickerPlantLabel m_lblTest;

        /// <summary>
        /// Stores the inputs and builds the DataTable schemas. A null hashtable argument throws on
        /// Clone. Grid columns and visual settings are left to the Load handler.
        /// </summary>
        public CFrmOptionStrategyDetails(string f_strStrategy, string f_strDetails, Hashtable f_HashForCE, Hashtable f_HashForPE, double f_nSpotPrice)
        {
            // Must run first because it creates m_StrategyNameGroupBox, whose Text is set below.
            InitializeComponent();
            m_nSpotPrice = f_nSpotPrice;
            m_strStrategy = f_strStrategy;
            m_strDetails = f_strDetails;
            m_objHashForCE = (Hashtable)f_HashForCE.Clone();
            m_objHashForPE = (Hashtable)f_HashForPE.Clone();

            // Column positions are relied on elsewhere: index 5 is the premium that
            // LoadPayOffChart reads for the back spreads. Vega is typed decimal, so values put
            // there must convert to decimal.
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SSCRIP_NAME, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NSTRIKE_PRICE, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_CALL_PUT, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_SACTIONNAME, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_PREMIUM, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_QTY, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_TOTAL_COST, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NDELTA, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NGAMMA, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NTHETA, typeof(string));
            m_objDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NVEGA, typeof(decimal));

            // Two columns only, with the strike first and P/L second, matching the indexes
            // LoadPayOffChart reads.
            m_objPayOffDataTable.Columns.Add(TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE, typeof(string));
            m_objPayOffDataTable.Columns.Add("P/L", typeof(string));

            // Uses the same names as the leg table, so UpdateColumnProfileInGridView's
            // DataPropertyName values match columns in both.
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_SSCRIP_NAME, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_NSTRIKE_PRICE, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_CALL_PUT, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_SACTIONNAME, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_PREMIUM, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_QTY, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_TOTAL_COST, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NDELTA, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NGAMMA, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NTHETA, typeof(string));
            m_objWhatIFDataTable.Columns.Add(TERMINAL_COLUMN_NAME_NVEGA, typeof(string));

            m_StrategyNameGroupBox.Text = m_strStrategy;

            // Split once here for SetAttribute. LoadPayOffChart splits m_strDetails again on its
            // own.
            m_strExchangeSymbol = m_strDetails.Split('|');
        }
        /// <summary>
        /// The order is settings, then fill, then what-if defaults, binding, chart and workspace
        /// replay. Each step reads state that the one before it wrote.
        /// </summary>
        private void FrmOptionStrategyDetails_Load(object sender, System.EventArgs e)
        {
            // Runs before any data is bound because it clears and rebuilds the grid columns and
            // hides the what-if panel.
            SetAttribute();
            // Related strategies share one what-if fill: the four vertical spreads share
            // FillBullCallPutSpreadWhatIF, and straddles and strangles share
            // FillStraddleForWhatIF. A name that matches no case fills nothing and runs no what-if
            // step.
            switch (m_strStrategy)
            {
                case BULLLISH_BULL_CALL_SPREAD:
                    FillBullCallSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutSpreadWhatIF();
                    }                   
                    break;
                case BULLLISH_BULL_PUT_SPREAD:
                    FillBullPutSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutSpreadWhatIF();
                    }
                    break;
                case BEARISH_BEAR_CALL_SPREAD:
                    FillBearCallSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutSpreadWhatIF();
                    }
                    break;
                case BEARISH_BEAR_PUT_SPREAD:
                    FillBearPutSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutSpreadWhatIF();
                    }
                    break;
                case NETURAL_LONG_STRADLE:
                    FillLongStraddle();
                    if (m_boolIsWhatif)
                    {
                        this.FillStraddleForWhatIF();
                    }
                    break;
                case NETURAL_SHORT_STRADLE:
                    FillShortStraddle();
                    if (m_boolIsWhatif)
                    {
                        this.FillStraddleForWhatIF();
                    }
                    break;
                case NETURAL_LONG_STRANGLE:
                    FillLongStrangle();
                    if (m_boolIsWhatif)
                    {
                        this.FillStraddleForWhatIF();
                    }
                    break;
                case NETURAL_SHORT_STRANGLE:
                    FillShortStrangle();
                    if (m_boolIsWhatif)
                    {
                        this.FillStraddleForWhatIF();
                    }
                    break;
                case NETURAL_STRAP:
                    FillStrap();
                    if (m_boolIsWhatif)
                    {
                        this.FillStrapStripWhatIF();
                    }
                    break;
                // Matched as a literal. LoadPayOffChart compares against the same "Strip" literal,
                // so both must stay in step.
                case "Strip":
                    FillStrip();
                    if (m_boolIsWhatif)
                    {
                        this.FillStrapStripWhatIF();
                    }
                    break;
                // Call and put variants fall through to one Fill method and one what-if fill. The
                // short pair below does the same.
                case NETURAL_LONG_CALL_BUTTERFLY:
                case NETURAL_LONG_PUT_BUTTERFLY:
                    FillLongCallPutButterFly();
                    if (m_boolIsWhatif)
                    {
                        this.FillLongButterflyForWhatIF();
                    }
                    break;
                case NETURAL_SHORT_CALL_BUTTERFLY:
                case NETURAL_SHORT_PUT_BUTTERFLY:
                    FillShortCallPutButterFly();
                    if (m_boolIsWhatif)
                    {
                        this.FillShortButterflyForWhatIF();
                    }
                    break;
                case BULLLISH_CALL_BACK_SPREAD:
                    FillBullCallBack();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutRatioWhatIF();
                    }
                    break;
                case BEARISH_PUT_BACK_SPREAD:
                    FillBearPutBack();
                    if (m_boolIsWhatif)
                    {
                        this.FillBullCallPutRatioWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_COVERED_CALL:
                    FillCoveredCallSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillCoveredCallRatioWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_COVERED_PUT:
                    FillCoveredPutSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillCoveredPutRatioWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_CALL_HEDGE:
                    FillHedgeCallSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillHedgeCallRatioWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_PUT_HEDGE:
                    FillHedgePutSpread();
                    if (m_boolIsWhatif)
                    {
                        this.FillHedgePutRatioWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_LONG_GUTS:
                    FillLongGuts();
                    if (m_boolIsWhatif)
                    {
                        this.FillGutsForWhatIF();
                    }
                    break;
                case OPTION_STRATEGY_SHORT_GUTS:
                    FillShortGuts();
                    if (m_boolIsWhatif)
                    {
                        this.FillGutsForWhatIF();
                    }
                    break;
            }
            // Seeds the what-if boxes from the fill results: an average IV of 0.2 gives 20, an
            // expiry of 0.25 gives 90 days, and the spot box gets m_nSpotPrice.
            if(m_boolIsWhatif == false)
            {
                m_nWhatIfIV = m_nAvgIV * 100;
                m_nWhatIfDays = m_nExpiryDays * 360;
                this.m_TPUpDownDays.Text = m_nWhatIfDays.ToString();
                this.m_TPUpDownIV.Text = m_nWhatIfIV.ToString();
                this.m_TPUpDownSpot.Text = m_nSpotPrice.ToString();
            }
            // Binding has to come before LoadPayOffChart, which reads the leg rows through
            // m_dgvStrategy.DataSource for the back spreads.
            m_dgvStrategy.DataSource = this.m_objDataTable;
            m_dgvWhatIf.DataSource = m_objWhatIFDataTable;
            this.LoadPayOffChart();
            // Replays a saved what-if. The spot, days and IV are written into the boxes, the saved
            // expiry is copied, and the Apply handler is called with null sender and arguments, as
            // if the button were clicked.
            if (CheckWorkSpaceLoad && this.m_nWSWhatIfSpot != 0 && this.m_nWSWhatIfDays != 0 && this.m_nWSWhatIfIV != 0 && this.m_sWSExpiry != "")
            {
                m_bIsFilterPanelVisible = false;
                m_ButtonDisplaySymbolBox_Click(null, null);
                this.m_TPUpDownSpot.Text = this.m_nWSWhatIfSpot.ToString();
                this.m_TPUpDownDays.Text = this.m_nWSWhatIfDays.ToString();
                this.m_TPUpDownIV.Text = this.m_nWSWhatIfIV.ToString();
                this.m_strExpiry = this.m_sWSExpiry;
                m_btnApply_Click(null, null);
            }
            // Cleared whether or not a restore took place, so the flag affects only this one load.
            CheckWorkSpaceLoad = false;
            // Shows the unscaled expiry value, not the ×360 day count put in the days box.
            m_lblTest.Text = "Days:" + m_nExpiryDays.ToString();
        }
        /// <summary>
        /// Draws the payoff curve, strike against P/L, and puts max profit, max loss and break-even
        /// points in the title. Any exception is shown to the user in a message box, and the
        /// chart is left partly set up.
        /// </summary>
        private void LoadPayOffChart()
        {
            try
            {
                // Point values appear on hover, while cursor values are switched off below.
                m_zedGraphControl.IsShowPointValues = true;
                m_zedGraphControl.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSerif, 4f, System.Drawing.FontStyle.Regular);
                ((Axis)(m_zedGraphControl.GraphPane.XAxis)).Title.Text = "Strike Price";
                ((Axis)(m_zedGraphControl.GraphPane.YAxis)).Title.Text = "Profit/Loss.";
                ((Axis)(m_zedGraphControl.GraphPane.XAxis)).MajorGrid.IsVisible = true;
                ((Axis)(m_zedGraphControl.GraphPane.YAxis)).MajorGrid.IsVisible = true;
                m_zedGraphControl.IsShowCursorValues = false;
                // The same WhiteSmoke fill goes to the pane, the legend and the chart area, so the
                // chart shows one flat background.
                Color Mycolor = new Color();
                Mycolor = Color.WhiteSmoke;
                m_zedGraphControl.GraphPane.Fill.Color = Mycolor;
                m_zedGraphControl.GraphPane.Legend.Fill.Color = Mycolor;
                m_zedGraphControl.GraphPane.Chart.Fill.Color = Mycolor;
                m_zedGraphControl.GraphPane.Chart.Fill.Type = FillType.Solid;
                double[] nStrikePrice;
                double[] nProfit;
                // The strategies listed here size the point arrays to the payoff table's row
                // count. Only the four vertical spreads fall through to the fixed 11-point branch.
                if (m_strStrategy == NETURAL_LONG_STRADLE || m_strStrategy == NETURAL_SHORT_STRADLE || m_strStrategy == NETURAL_LONG_STRANGLE || m_strStrategy == NETURAL_SHORT_STRANGLE
                    || m_strStrategy == BEARISH_PUT_BACK_SPREAD || m_strStrategy == BULLLISH_CALL_BACK_SPREAD || m_strStrategy == NETURAL_STRAP || m_strStrategy == "Strip"
                    || m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY || m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY || m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY || m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY
                    || m_strStrategy == OPTION_STRATEGY_LONG_GUTS || m_strStrategy == OPTION_STRATEGY_SHORT_GUTS
                    || m_strStrategy == OPTION_STRATEGY_COVERED_PUT || m_strStrategy == OPTION_STRATEGY_PUT_HEDGE || m_strStrategy == OPTION_STRATEGY_CALL_HEDGE
                    || m_strStrategy == OPTION_STRATEGY_COVERED_CALL)
                {
                    nStrikePrice = new double[m_objPayOffDataTable.Rows.Count];
                    nProfit = new double[m_objPayOffDataTable.Rows.Count];
                    // Each group gets its own title layout. Long straddle, long strangle, strap,
                    // strip and long guts show max loss and two break-evens. Short straddle, short
                    // strangle and short guts reach the final else, which shows max profit and two
                    // break-evens.
                    if (m_strStrategy == NETURAL_LONG_STRADLE || m_strStrategy == NETURAL_LONG_STRANGLE || m_strStrategy == NETURAL_STRAP || m_strStrategy == "Strip"
                        || m_strStrategy == OPTION_STRATEGY_LONG_GUTS)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Loss : " + m_nMaxLoss.ToString("0.00")
                            + "  BEP(upper): " + m_nBreakEven.ToString("0.00") + "  BEP(lower): " + m_nBreakEven2.ToString("0.00");
                    else if (m_strStrategy == BEARISH_PUT_BACK_SPREAD)
                    {
                        m_zedGraphControl.GraphPane.Title.Text = "Max Loss : " + m_nMaxLoss.ToString("0.00");
                        // Reads column 5 of leg rows 0 and 1, negating row 0. With 10 and 25 the
                        // test gives 25 + 20 = 45, so both BEPs are shown. With -30 and 12 it
                        // gives 12 - 60 = -48, so only BEP(lower) is shown. Fewer than two rows
                        // throws, and the error reaches the catch.
                        double nDelta = -1 * Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[5]);
                        double nDelta2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[5]);
                        if ((nDelta2 - 2 * nDelta) > 0)
                            m_zedGraphControl.GraphPane.Title.Text += "  BEP(upper): " + m_nBreakEven.ToString("0.00") + "  BEP(lower): " + m_nBreakEven2.ToString("0.00");
                        else
                            m_zedGraphControl.GraphPane.Title.Text += "  BEP : " + m_nBreakEven2.ToString("0.00");
                    }
                    else if (m_strStrategy == BULLLISH_CALL_BACK_SPREAD)
                    {
                        // Same test as the put back spread, but the single-BEP case shows
                        // m_nBreakEven (the upper value) instead of m_nBreakEven2.
                        m_zedGraphControl.GraphPane.Title.Text = "Max Loss : " + m_nMaxLoss.ToString("0.00");
                        double nDelta = -1 * Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[0].ItemArray[5]);
                        double nDelta2 = Convert.ToDouble(((DataTable)m_dgvStrategy.DataSource).Rows[1].ItemArray[5]);
                        if ((nDelta2 - 2 * nDelta) > 0)
                            m_zedGraphControl.GraphPane.Title.Text += "  BEP(upper): " + m_nBreakEven.ToString("0.00") + "  BEP(lower): " + m_nBreakEven2.ToString("0.00");
                        else
                            m_zedGraphControl.GraphPane.Title.Text += "  BEP : " + m_nBreakEven.ToString("0.00");
                    }
                    else if (m_strStrategy == NETURAL_LONG_CALL_BUTTERFLY || m_strStrategy == NETURAL_LONG_PUT_BUTTERFLY || m_strStrategy == NETURAL_SHORT_CALL_BUTTERFLY || m_strStrategy == NETURAL_SHORT_PUT_BUTTERFLY)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Profit : " + m_nMaxProfit.ToString("0.00") + " Max Loss : " + m_nMaxLoss.ToString("0.00")
                            + "  BEP(upper): " + m_nBreakEven.ToString("0.00") + "  BEP(lower): " + m_nBreakEven2.ToString("0.00");
                    else if (m_strStrategy == OPTION_STRATEGY_COVERED_PUT)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Profit : " + m_nMaxProfit.ToString("0.00") + "  BEP: " + m_nBreakEven.ToString("0.00");
                    else if (m_strStrategy == OPTION_STRATEGY_PUT_HEDGE)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Loss : " + m_nMaxLoss.ToString("0.00") + "  BEP: " + m_nBreakEven.ToString("0.00");
                    else if (m_strStrategy == OPTION_STRATEGY_COVERED_CALL)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Profit : " + m_nMaxProfit.ToString("0.00") + "  BEP: " + m_nBreakEven.ToString("0.00");
                    else if (m_strStrategy == OPTION_STRATEGY_CALL_HEDGE)
                        m_zedGraphControl.GraphPane.Title.Text = "Max Loss : " + m_nMaxLoss.ToString("0.00") + "  BEP: " + m_nBreakEven.ToString("0.00");
                    else
                        m_zedGraphControl.GraphPane.Title.Text = "Max Profit : " + m_nMaxProfit.ToString("0.00") + "  BEP(upper): " + m_nBreakEven.ToString("0.00")
                            + "  BEP(lower): " + m_nBreakEven2.ToString("0.00");
                }
                else
                {
                    // Vertical spreads get fixed 11-element arrays. A payoff table with more than
                    // 11 rows overflows them in the copy loop. With fewer rows, the remaining
                    // elements stay at zero and are still passed to AddCurve.
                    nStrikePrice = new double[11];
                    nProfit = new double[11];
                    // These strategies show one break-even, so only m_nBreakEven is used.
                    m_zedGraphControl.GraphPane.Title.Text = "Max Profit : " + m_nMaxProfit.ToString("0.00") + "    Max Loss : " + m_nMaxLoss.ToString("0.00") + "    BEP : " + m_nBreakEven.ToString("0.00");
                }

                // Parses each row's strike and P/L strings and rounds to two places, so "1234.567"
                // becomes 1234.57. A non-numeric cell throws a FormatException, which is caught
                // below.
                for (int i = 0; i < this.m_objPayOffDataTable.Rows.Count; i++)
                {
                    nStrikePrice[i] = Math.Round(Convert.ToDouble(m_objPayOffDataTable.Rows[i][0].ToString()), 2);
                    nProfit[i] = Math.Round(Convert.ToDouble(m_objPayOffDataTable.Rows[i][1].ToString()), 2);
                }
                // Field 4 of the details string is added after the localized text from
                // gettext(311) to form the curve's legend label.
                string[] strDetails = m_strDetails.Split('|');
                // AddCurve adds another curve to the pane on every call instead of replacing the
                // last one. The Load handler calls this method once.
                LineItem myCurve = m_zedGraphControl.GraphPane.AddCurve(gettext(311) + " " + strDetails[4].ToString(), nStrikePrice, nProfit, System.Drawing.Color.DarkBlue, ZedGraph.SymbolType.Circle);
                myCurve.Line.Width = 4f;
                YAxis yAxis = m_zedGraphControl.GraphPane.YAxis;
                // With format "#" and Mag 0, axis labels are whole numbers at their real size, so
                // 25000 is not shortened to 25 with a ×10³ scale note.
                yAxis.Scale.Format = "#";
                yAxis.Scale.Mag = 0;
                XAxis xAxis = m_zedGraphControl.GraphPane.XAxis;
                xAxis.Scale.Format = "#";
                xAxis.Scale.Mag = 0;
                // Mouse zoom is turned off and the zoom step set to zero, so scrolling or dragging
                // does not rescale the chart.
                m_zedGraphControl.ZoomButtons = MouseButtons.None;
                m_zedGraphControl.ZoomButtons2 = MouseButtons.None;
                m_zedGraphControl.ZoomStepFraction = 0;
                // Recomputes the axis ranges from the curve just added, so it has to come after
                // AddCurve. Invalidate then repaints the control.
                m_zedGraphControl.AxisChange();
                m_zedGraphControl.Invalidate();
            }
            catch (Exception ex)
            {
                // The strategy name is the caption. Anything set before the failing step stays on
                // the chart.
                MessageBox.Show(this, ex.Message, m_strStrategy, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region User Defined Functions

        /// <summary>
        /// Prepares the grids and panels before data arrives. The column profile is read once from
        /// the web UI settings under the form's Name and reused if already present. Visual settings
        /// come from the workspace copy when one exists.
        /// </summary>
        private void SetAttribute()
        {
            // All three grids get the same base properties before their columns are rebuilt.
            SetGridProperties(m_dgvStrategy, false);
            SetGridProperties(m_dgvPayOff, false);
            SetGridProperties(m_dgvWhatIf, false);

            // Only read when no profile is held yet, so an existing m_objColumnInfo is applied
            // unchanged.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // With workspace settings present, the stored workspace object is cast and applied.
            // Otherwise settings are read by form name, and the same object is also kept as the
            // workspace copy before being applied.
            if (VisualSettings != null)
            {
                CVisualSettingStructure objVisualSettings = (CVisualSettingStructure)m_objVisualSettingWorkSpace;
                SetVisualSetting(objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // The what-if panel starts hidden, and the filter panel is cut to a 20-pixel strip.
            m_pnlWhatIF.Visible = false;
            m_pnlFilterMain.Size = new System.Drawing.Size(914, 20);
            // The "OPTCUR" value in field 10 switches to four decimals: a spot of 83.12345 shows
            // as 83.1235, and otherwise as 83.12.
            if (m_strExchangeSymbol[10] == "OPTCUR")
                m_lblSpotRate.Text = "Spot Rate : " + m_nSpotPrice.ToString("0.0000");
            else
                m_lblSpotRate.Text = "Spot Rate : " + m_nSpotPrice.ToString("0.00");
        }
        /// <summary>
        /// Rebuilds both grids' columns from the profile. Each column's ASCII-decoded name becomes
        /// both the column name and the DataPropertyName, so only names that match a DataTable
        /// column show data. Any exception is swallowed, which leaves whatever columns were already
        /// added.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvStrategy.Columns.Clear();
                // Auto-generation is off, so binding a DataTable adds no columns beyond the
                // profiled ones. Table columns left out of the profile stay hidden.
                m_dgvStrategy.AutoGenerateColumns = false;

                m_dgvWhatIf.Columns.Clear();
                m_dgvWhatIf.AutoGenerateColumns = false;

                // Runs m_nNoOfSelectedColumns times, so that count must not exceed the length of
                // m_objColumnAttr. Sort mode is set by index i, which matches the column just
                // added because both grids were cleared first.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvStrategy.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvStrategy.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvStrategy.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvStrategy.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvStrategy.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                        m_dgvStrategy.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The total-cost column keeps its binding name in the what-if grid, but its
                    // header is changed to "Profit/Loss".
                    if (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == TERMINAL_COLUMN_TOTAL_COST)
                        m_dgvWhatIf.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), "Profit/Loss");
                    else
                        m_dgvWhatIf.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvWhatIf.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvWhatIf.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvWhatIf.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvWhatIf.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                        m_dgvWhatIf.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
