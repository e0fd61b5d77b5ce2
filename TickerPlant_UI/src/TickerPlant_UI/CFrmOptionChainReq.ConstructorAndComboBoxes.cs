/*
 * Builds the option chain request form and the chain of selectors that leads from exchange to
 * instrument, symbol, expiry and strike range. The constructor builds one column schema and copies
 * it to the call, put and merged tables, then sets up the three grids. Picking an exchange refills
 * the instruments, which refill the symbols from NSE data or from the NCX or MCX symbol events,
 * which refill the expiries. Each step clears the lists below it, and its SelectedIndex = 0
 * assignment raises the next handler. ProcessFunctionAsync fills m_objDataSet through the base
 * event and builds chart keys from the result.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Microsoft.Win32;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_TPContributors;
using TickerPlant_DerivativePricer;
using TickerPlant_Common;
using TickerPlant_Global;
using ZedGraph;

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Declerations

        
        #region ArrayList
        ArrayList l_objNSEEQTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEEQDeleteTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEFAODeleteFUTIDX = new ArrayList();
        ArrayList m_objNSEEQTouchlineDeleteBroadcastArrayList = new ArrayList();
        /// <summary>
        /// The combo box methods refill l_ArrayListSymbol, l_nArrayExpiryDates and
        /// l_nArrayStrickPrice, and each method clears them first, so nothing from a previous
        /// selection is carried over.
        /// </summary>
        ArrayList l_ArrayListSymbol = new ArrayList();
        /// <summary>
        /// Holds raw Int32 expiry times from the data lookups. FillExpiryDate sorts this list in
        /// place, so after a fill it is in ascending order.
        /// </summary>
        ArrayList l_nArrayExpiryDates = new ArrayList();
        /// <summary>
        /// After GetNSEFAOStrikePrice runs, index 0 holds an ArrayList of strikes and index 1 holds
        /// a Hashtable. Both strike fill methods read the data by these positions.
        /// </summary>
        ArrayList l_nArrayStrickPrice = new ArrayList();
        ArrayList m_objArrryList = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objKeyFAOInfo = new ArrayList();
        ArrayList m_objInputParameter = new ArrayList();
        ArrayList m_objNSEFAOTouchlineArrayList = new ArrayList();        
        ArrayList m_objNSEFAODeleteKeyArrayList = new ArrayList();
        ArrayList m_objNCXFAOTouchlineArrayList = new ArrayList();
        ArrayList m_objNCXFAODeleteKeyArrayList = new ArrayList();
        /// <summary>
        /// Array List variable to store the keys for deleting the values from the collection
        /// </summary>
        ArrayList m_objNCXFAODelKeyArrayList = new ArrayList();
        /// <summary>
        /// NCX Futures TouchlineArrayList
        /// </summary>
        ArrayList l_objNCXFUTURETouchlineArrayList = new ArrayList();
        /// <summary>
        /// ArrayList to store NCX FUTURES Delete keys
        /// </summary>
        ArrayList m_objNCXFUTUREDelKeyArraylist = new ArrayList();
        ArrayList m_objNCXFAODeleteUSDINRArraylist = new ArrayList();
        ArrayList m_objMCXFAOTouchlineArrayList = new ArrayList();
        /// <summary>
        /// MCX Futures TouchlineArrayList
        /// </summary>
        ArrayList l_objMCXFUTURETouchlineArrayList = new ArrayList();
        /// <summary>
        /// ArrayList to store MCX FUTURES Delete keys
        /// </summary>
        ArrayList m_objMCXFUTUREDelKeyArraylist = new ArrayList();
        /// <summary>
        /// Array List variable to store the keys for deleting the values from the collection
        /// </summary>
        ArrayList m_objMCXFAODelKeyArrayList = new ArrayList();
        /// <summary>
        /// Array List variable to store the keys for deleting the values from the collection
        /// </summary>
        ArrayList m_objMCXFAODeleteKeyArrayList = new ArrayList();
        
        /// <summary>
        /// Filled by reference in ProcessFunctionAsync, which also locks on it. Any other code that
        /// locks on this object waits until a fetch and its chart key build have finished.
        /// </summary>
        System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        System.Data.DataSet m_objDataSetCopy = new System.Data.DataSet();
        ArrayList m_strArrayListKey = new ArrayList();
        ArrayList m_strArrayStrikePrice = new ArrayList();
        /// <summary>
        /// Hashtable To store the values of m_strArrayStrikePrice and  m_strArrayListKey Keyvalues pair
        /// </summary>
        public System.Collections.Hashtable m_objStrikepriceKeyValue = new System.Collections.Hashtable();
        /// <summary>
        /// Hashtable To store the values of CallOI and  m_strArrayListKey Keyvalues pair
        /// </summary>
        public System.Collections.Hashtable m_objCallOIKeyValue = new System.Collections.Hashtable();
        /// <summary>
        /// Hashtable To store the values of PUTOI and  m_strArrayListKey Keyvalues pair
        /// </summary>
        public System.Collections.Hashtable m_objPUTOIKeyValue = new System.Collections.Hashtable();
        /// <summary>
        /// Hashtable To store the values of CallPreOI and  m_strArrayListKey Keyvalues pair
        /// </summary>
        public System.Collections.Hashtable m_objCallPreOIKeyValue = new System.Collections.Hashtable();
        /// <summary>
        /// Hashtable To store the values of PUTPreOI and  m_strArrayListKey Keyvalues pair
        /// </summary>
        public System.Collections.Hashtable m_objPUTPreOIKeyValue = new System.Collections.Hashtable();
        ArrayList m_objArrLstKeyCollForWorkSpace = new ArrayList();
        #endregion ArrayList

        #region Hashtables
        /// <summary>
        /// For NSE and NCX instruments, filled with code-to-symbol pairs. Each key becomes an
        /// FTCode and each value a Symbol in the symbol combo's table.
        /// </summary>
        System.Collections.Hashtable l_strSymbolHashtable = new System.Collections.Hashtable();
        System.Collections.Hashtable m_objNCXFUTUREHashTable = new System.Collections.Hashtable();
        System.Collections.Hashtable m_objMCXFUTUREHashTable = new System.Collections.Hashtable();
        #endregion Hashtables

        #region DataSet
        System.Data.DataSet m_objDataSetPutCallValues = new System.Data.DataSet();
        #endregion DataSet
        #region variables

        #region variable
        /// <summary>
        /// To store the exchange
        /// </summary>
        string m_strExchange = "";
        /// <summary>
        /// To store the instrument
        /// </summary>
        string m_strInstrument = "";
        /// <summary>
        /// Placeholder with surrounding spaces, the same text FillExpiryDate puts at the top of the
        /// expiry list. The symbol table's placeholder row is "-SELECT-" with no spaces, and the
        /// symbol handler compares against that form.
        /// </summary>
        string m_strSelect = " -SELECT- ";
        /// <summary>
        /// To store the segment Id
        /// </summary>
        string m_strSegmentId = "";
        /// <summary>
        /// To store the token Number of Future of  the symbol
        /// </summary>
        string l_str_FUTKey = "";
        /// <summary>
        /// Font Name For painting
        /// </summary>
        string m_strFontNamePainting = "Tahoma";
        /// <summary>
        /// Stores Font size
        /// </summary>
        float m_nFontSizePainting = 8.25f;
        string m_str = "";
        string m_strNCX = "";
        #endregion variable
        #region Delegate

        /// <summary>
        /// Bound once, in a field initializer, to frmUIBase.OpenExcelOPRCOptionChain, so calling it
        /// runs that method.
        /// </summary>
        CFrmOptionChainReq.DelegateOpenExcelOPRCCalcOptionChain m_objDelegateOpenExcelOPRCCalcOptionChain = new CFrmOptionChainReq.DelegateOpenExcelOPRCCalcOptionChain(frmUIBase.OpenExcelOPRCOptionChain);
        #endregion Delegate

        #region Datatable
        /// <summary>
        /// To fill the Put Values in grid view
        /// </summary>
        System.Data.DataTable m_objDataTableGridViewPutCall = new System.Data.DataTable();
        #endregion Datatable
        #endregion variables

        #region General

        string[] m_strArrayKey = new string[1000];
        int m_nGlobalCount = 40;

        #region NCX
        System.Collections.ArrayList m_ObjExpiryDateNCXFuture = new System.Collections.ArrayList();
        #endregion NCX

        #region MCX
        System.Collections.ArrayList m_objExpiryDateFuture = new System.Collections.ArrayList();
        System.Collections.ArrayList m_ObjExpiryDateMCXFuture = new System.Collections.ArrayList();
        #endregion MCX
        #endregion General

        #region NSE Related Information
        /// <summary>
        /// NSEEQ Touchline Information
        /// </summary>
        CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();
        #endregion NSE Related Information
        #region MCX Related Information
        CMCXDataInfo m_objMCXDataInfo = new CMCXDataInfo();
        #endregion MCX Related Information


        #endregion Declerations
        #region Constructor
        /// <summary>
        /// FrmOptionChain
        /// </summary>
        public CFrmOptionChainReq()
        {
            // InitializeComponent has to run first so that the grids and controls used below
            // exist.
            InitializeComponent();
            // Read after InitializeComponent, so it records the designer size, not a default one.
            this.m_objSavedWindowSize = this.Size;

            // The tables are created here so they are non-null even if the column setup below
            // throws. On success, the last three are replaced by clones of m_dtOptionChain.
            m_dtOptionChain = new DataTable();
            m_dtOptionChainmergCall = new DataTable();
            m_dtOptionChainPut = new DataTable();
            m_dtOptionChainmergPut = new DataTable();

            // All three grids get the same read-only, single-selection settings. Passing false
            // leaves m_bIsSortingAllowed false.
            SetGridProperties(m_dgvGridView_StrikePrice, false);
            SetGridProperties(m_dgvGridView_Call, false);
            SetGridProperties(m_dgvGridView_Put, false);

           

            // The NSE and MCX broadcast key lists start empty for each new form.
            m_objHashTableEqFAOBroadCastKey = new ArrayList();
            m_objArrayListEqFAOBroadCastKeyNSE = new ArrayList();
            m_objHashTableEqFAOBroadCastKeyMCX = new ArrayList();
            // An exception anywhere in this block is swallowed. The tables then keep only the
            // columns added so far, and the clones below may never be made.
            try
            {

                this.m_dcExpirationDate = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);

                this.m_dcStrikePrice = new DataColumn(TERMINAL_COLUMN_NSTRIKE_PRICE);
                this.m_dcOptionType = new DataColumn("sOptionType");

                this.m_dcOpenInterest = new DataColumn("nOpenInterest");

                this.m_dcDescription = new DataColumn("sDescription");

                this.m_dcTheta = new DataColumn(TERMINAL_COLUMN_NAME_NTHETA);

                this.m_dcGamma = new DataColumn(TERMINAL_COLUMN_NAME_NGAMMA);

                this.m_dcDelta = new DataColumn(TERMINAL_COLUMN_NAME_NDELTA);

                this.m_dcBidQuantity = new DataColumn("nBestBuyQty");

                this.m_dcAskQuantity = new DataColumn("nBestSellQty");

                this.m_dcBid = new DataColumn("Bid");

                this.m_dcAsk = new DataColumn("Ask");

                this.m_dcLTP = new DataColumn("nLTP");

                this.m_dcVolume = new DataColumn("Volume");

                this.m_dcPerChangeOI = new DataColumn(TERMINAL_COLUMN_NAME_NPERCENTCHGOI);


                // m_dcExpirationDate and m_dcUnderlyingPrice share
                // TERMINAL_COLUMN_COMMODITY_SPOT_PRICE; a DataTable rejects duplicate column
                // names, so adding both to one table throws.
                this.m_dcOI = new DataColumn("nOI");

                this.m_dcNetChangeOI = new DataColumn(TERMINAL_COLUMN_NAME_NETCHGOI);


                this.m_dcImpliedVolatility = new DataColumn(TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY);

                this.m_dcUnderlyingPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);


                // The columns are added to m_dtOptionChain, and the other three tables take a copy
                // of its schema, since a DataColumn can belong to only one DataTable.
                this.m_dtOptionChain.Columns.AddRange(new DataColumn[] { m_dcStrikePrice, m_dcExpirationDate, m_dcOptionType, m_dcOpenInterest, m_dcDescription, m_dcTheta, m_dcGamma, m_dcDelta, m_dcImpliedVolatility, m_dcBidQuantity, m_dcAskQuantity, m_dcBid, m_dcAsk, m_dcLTP, m_dcVolume, m_dcOI, m_dcNetChangeOI, m_dcPerChangeOI });
                // Clone copies columns and constraints but no rows. The merged call, put and
                // merged put tables therefore start empty with the same schema as m_dtOptionChain,
                // and the instances created earlier are discarded.
                this.m_dtOptionChainmergCall = this.m_dtOptionChain.Clone();
                this.m_dtOptionChainPut = this.m_dtOptionChain.Clone();
                this.m_dtOptionChainmergPut = this.m_dtOptionChain.Clone();

            }
            catch (Exception)
            {

            }
        }

        #endregion Constructor
        #region Events

        #region Function Processing

        #region Override Functions
        /// <summary>
        /// Processes the function.
        /// </summary>
        public override void ProcessFunctionAsync()
        {

            try
            {
                // The lock covers both the fetch and CreateChartKey, so chart keys are built from
                // the same data-set contents, with no other holder of the lock changing them in
                // between.
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    // CreateChartKey runs only when the base event leaves a data set with at least
                    // one table. A null or table-less result leaves the chart keys as they were.
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so a failed fetch leaves the form's data
                // unchanged.
                CErrorLog.WriteLog("CFrmOptionChainReq", "ProcessFunctionAsync()", e.Message, (Int16)CErrorLog.enumerrorType.CATCH_PARAM_EXCEPTION);
            }
        }
        /// <summary>
        /// CallBackOnMainThread
        /// </summary>
        public override void CallBackOnMainThread()
        {


        }

        /// <summary>
        /// To return the window type
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns a fixed literal, so renaming the class does not change the reported window
            // name.
            return ("CFrmOptionChainReq");
        }
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return (FormWindowState)this.WindowState;
        }
        #endregion Override Functions

        #endregion Function Processing

        #region Events Specific to this Form
        #region comboboxEvents
        private void FillExchangeComboBox()
        {
            try
            {
                (m_TPComboBoxExchange).Items.Clear();
                (m_TPComboBoxExchange).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE);
                (m_TPComboBoxExchange).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE);
                (m_TPComboBoxExchange).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE);
                (m_TPComboBoxExchange).SelectedIndex = 0;
            }
            catch (Exception)
            {

            }
        }

        private void FillInstrumentComboBox()
        {
            try
            {
                (m_TPComboBoxInstrument).Items.Clear();
                string l_strExchange = (m_TPComboBoxExchange).Text;
                // The first exchange offers two instruments, the third offers the NCX instrument,
                // and the second offers the MCX instrument. Text matching none of them leaves the
                // list empty.
                if (l_strExchange == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    (m_TPComboBoxInstrument).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT);
                    (m_TPComboBoxInstrument).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT);
                
                }
                else if (l_strExchange == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE)
                {
                    (m_TPComboBoxInstrument).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT);
                }
                else if (l_strExchange == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
                {
                    (m_TPComboBoxInstrument).Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_MCX_INSTRUMENT);
                }
                (m_TPComboBoxInstrument).SelectedIndex = 0; 
            }
            catch (Exception)
            {

            }
        }

        private void ClearGridAndLabels()
        {
            try
            {
                // The grids are unbound first. Clearing the merged tables removes rows but keeps
                // columns, so they can be refilled without rebuilding the schema.
                m_dgvGridView_Call.DataSource = null;
                m_dgvGridView_Put.DataSource = null;
                m_dgvGridView_StrikePrice.DataSource = null;
                m_TPLabelCurrentValue.Text = "";
                m_TPLabelCurrentValueNCX.Text = "";
                m_tpLableTitle.Text = "";
                m_dtOptionChainmergCall.Clear();
                m_dtOptionChainmergPut.Clear();
                // Resetting m_bApplyButton and hiding the chart checkbox returns the form to its
                // state before apply.
                m_bApplyButton = false;
                m_chkBoxChart.Visible = false;
            }
            catch (Exception e)
            {
                // The log entry carries the name "SetAttributes()" rather than this method's name,
                // so search for that text when tracing this failure.
                CErrorLog.WriteLog("CFrmOptionChainReq", "SetAttributes()", e.Message, (Int16)CErrorLog.enumerrorType.CATCH_PARAM_EXCEPTION);
            }
        }
        /// <summary>
        /// This function will be used to Set properties for grid
        /// </summary>
        #region SetGridProperties
        private void SetGridProperties(DataGridView f_objDataGridView, bool f_bSortingAllowed)
        {

            // Users may reorder and resize columns but cannot add, delete or resize rows, or edit
            // cells.
            f_objDataGridView.RowHeadersVisible = false;
            f_objDataGridView.MultiSelect = false;
            f_objDataGridView.ReadOnly = true;
            f_objDataGridView.AllowUserToAddRows = false;
            f_objDataGridView.AllowUserToDeleteRows = false;
            f_objDataGridView.AllowUserToResizeRows = false;
            f_objDataGridView.ScrollBars = ScrollBars.Both;
            f_objDataGridView.AllowUserToOrderColumns = true;
            f_objDataGridView.AllowDrop = true;
            f_objDataGridView.AllowUserToResizeColumns = true;
            // ColumnHeadersHeightSizeMode is set twice; the later AutoSize value is the one that
            // takes effect.
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // m_bIsSortingAllowed is a single field shared by all grids, so the value from the
            // last call wins.
            m_bIsSortingAllowed = f_bSortingAllowed;
            f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            f_objDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            
        }
        #endregion SetGridProperties
        #endregion Additional Functions
        #region FillComboBox
        private void FillSymbolComboBox()
        {
            try
            {
                // The symbol hashtable, the combo items and the expiry and strike lists are all
                // cleared before any lookup. An early return below therefore leaves them all
                // empty.
                l_strSymbolHashtable.Clear();
                string l_strInstrument = m_TPComboBoxInstrument.Text;
                l_ArrayListSymbol.Clear();
                m_TPComboBoxSymbol.DataSource = null;
                m_TPComboBoxSymbol.Items.Clear();
                m_TPComboBoxExpiry.Items.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                ArrayList l_strSymbolMCXArrayList = new ArrayList();

                if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    // A result of -1 from the NSE lookup ends the method before the combo is
                    // bound, so the symbol list stays empty.
                    if (m_objNSEDataInfo.GetNSEFAOSymbolforOptionChain(l_strInstrument, ref l_strSymbolHashtable) == -1)
                    {
                        return;
                    }

                }
                else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                {
                    // For NCX, the event fills the same code-to-symbol hashtable as the NSE path.
                    // For MCX, the event instead fills a list of "code|symbol" strings.
                    m_eventCallNCXSymbol(l_strInstrument, ref l_strSymbolHashtable);
                }
                else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
                {
                    m_eventCallNCXSymbol(l_strInstrument, ref l_strSymbolHashtable);
                }
                else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_MCX_INSTRUMENT)
                {
                    m_eventCallMCXSymbol(l_strInstrument, ref l_strSymbolMCXArrayList);
                }

                m_TPComboBoxSymbol.Items.Add(m_strSelect);

                DataTable l_dataTableSymbol = new DataTable();


                l_dataTableSymbol.Clear();


                // Rows.Add below passes its values by position, so FTCode must stay the first
                // column and Symbol the second.
                l_dataTableSymbol.Columns.Add("FTCode", typeof(string));
                l_dataTableSymbol.Columns.Add("Symbol", typeof(string));
                if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_MCX_INSTRUMENT)
                {

                    IEnumerator l_Symbol;
                    l_Symbol = l_strSymbolMCXArrayList.GetEnumerator();
                    while (l_Symbol.MoveNext())
                    {
                        // Part 0 of each MCX entry is the code and part 1 the symbol. An entry
                        // with no '|' throws IndexOutOfRangeException, which is logged, and the
                        // combo stays unbound.
                        string[] l_splitMCHParams = l_Symbol.Current.ToString().Split('|');
                        l_dataTableSymbol.Rows.Add(l_splitMCHParams[0], l_splitMCHParams[1]);
                    }
                }
                else
                {
                    System.Collections.IDictionaryEnumerator l_HashtableSymbol;

                    l_HashtableSymbol = l_strSymbolHashtable.GetEnumerator();
                    while (l_HashtableSymbol.MoveNext())
                    {
                        // Hashtable enumeration order is arbitrary, which is why the rows are
                        // sorted by Symbol next.
                        l_dataTableSymbol.Rows.Add(l_HashtableSymbol.Key, l_HashtableSymbol.Value);
                    }
                }

                // ToTable on the sorted view builds a new table in sorted order; for example, rows
                // B, A, C become A, B, C. The placeholder row is inserted afterwards at index 0,
                // so it stays first whatever the sort gives.
                DataView l_dataview = l_dataTableSymbol.DefaultView;
                l_dataview.Sort = "Symbol asc";
                l_dataTableSymbol = l_dataview.ToTable();
                DataRow l_dataRow = l_dataTableSymbol.NewRow();
                l_dataRow["Symbol"] = "-SELECT-";
                // "0000" is the placeholder's value member, so code reading SelectedValue sees it
                // when no symbol is chosen.
                l_dataRow["FTCode"] = "0000";
                l_dataTableSymbol.Rows.InsertAt(l_dataRow, 0);
                m_TPComboBoxSymbol.DataSource = l_dataTableSymbol;
                m_TPComboBoxSymbol.DisplayMember = "Symbol";
                m_TPComboBoxSymbol.ValueMember = "FTCode";

                // This selects the "-SELECT-" row. The symbol handler skips that text for MCX and
                // NCX, but for NSE instruments it still requests expiries.
                m_TPComboBoxSymbol.SelectedIndex = 0;

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmOptionChainReq", "FillSymbolComboBox()", e.Message, (Int16)CErrorLog.enumerrorType.CATCH_PARAM_EXCEPTION);
            }
        }
        #endregion FillComboBox

        #region NCXFunctions

        private void FillExpiryComboBoxNCX(ref string f_strInstrument, ref string f_strSymbol)
        {
            try
            {
                string l_strSymbolNCX = f_strSymbol;
                string l_strInstrumentNCX = f_strInstrument;
                // Every expiry and strike lookup in this form passes the put product-type
                // constant.
                string l_strProductType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                m_TPComboBoxExpiry.Items.Clear();
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                // Fills l_nArrayExpiryDates with raw Int32 expiry times, which FillExpiryDate then
                // formats.
                m_objNCXDataInfo.GetNCXExpiryDateForOptionChain(l_strInstrumentNCX, l_strSymbolNCX, l_strProductType, ref l_nArrayExpiryDates);



                // These raw values are only temporary. FillExpiryDate clears the combo and adds
                // the formatted active expiries in their place.
                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                // Segment 35 is not 2 or 34, so expiry times are counted from the 1980 base date.
                FillExpiryDate(35, l_nArrayExpiryDates);
                // Selects " -SELECT- " when at least one expiry is active. With none, the list is
                // empty, this assignment throws, and the catch swallows it.
                m_TPComboBoxExpiry.SelectedIndex = 0;

            }
            catch (Exception)
            {
            }
        }
        #endregion NCXFunctions
        #region MCXFunctions

        private void FillExpiryComboBoxMCX(ref string f_strInstrument, ref string f_strSymbol)
        {
            try
            {

                string l_strSymbolMCX = f_strSymbol;
                string l_strInstrumentMCX = f_strInstrument;
                string l_strProductType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                m_TPComboBoxExpiry.Items.Clear();
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                m_objMCXDataInfo.GetMCXExpiryDateForOptionChain(l_strInstrumentMCX, l_strSymbolMCX, l_strProductType, ref l_nArrayExpiryDates);
                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                // Segment 2 counts from the 1970 base date instead; a raw value of 86400 formats
                // as one day after that base.
                FillExpiryDate(2, l_nArrayExpiryDates);
                m_TPComboBoxExpiry.SelectedIndex = 0;
            }
            catch (Exception)
            {
            }
        }

        #endregion MCXFunctions
        #region General Function

        /// <summary>
        /// 
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        private void FillExpiryComboBox(int f_nSegmentId)
        {
            try
            {
                string l_strSymbol = m_TPComboBoxSymbol.Text;
                string l_strInstrument = m_TPComboBoxInstrument.Text;
                string l_strProductType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                l_nArrayExpiryDates.Clear();
                m_TPComboBoxExpiry.DataSource = null;
                m_TPComboBoxExpiry.Items.Clear();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMax.Items.Clear();
                // Only segment 4 runs a lookup. Any other id leaves the list empty, so the
                // SelectedIndex assignment below throws and is caught.
                switch (f_nSegmentId)
                {
                    case 4:
                        {
                            int l_nValue = -1;
                            m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strInstrument, l_strProductType, true, ref l_nArrayExpiryDates);
                        }
                        break;
                }



                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());

                // Segment 4 formats against the 1980 base date.
                FillExpiryDate(f_nSegmentId, l_nArrayExpiryDates);

                m_TPComboBoxExpiry.SelectedIndex = 0;

            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// To fill the Strike Price values
        /// </summary>
        private void FillStrikePriceMiniComboBox()
        {
            try
            {
                string l_strProductType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                int l_nTimeStamp = 0;

                l_nArrayStrickPrice.Clear();

                m_TPComboBoxMini.DataSource = null;
                m_TPComboBoxMini.Items.Clear();

                // The base date is unambiguous under both day-first and month-first cultures,
                // because its day and month are both 01.
                DateTime l_datetime = DateTime.Parse("01/01/1980");

                // When the expiry combo shows " -SELECT- ", Parse throws and the catch leaves this
                // strike list empty.
                TimeSpan l_TimeSpan = DateTime.Parse(m_TPComboBoxExpiry.Text).Subtract(l_datetime);

                // The value is whole seconds since the base date; an expiry 10 days later gives 10
                // × 86400 = 864,000. About 68 years past the base, the seconds exceed Int32, so
                // Convert.ToInt32 throws and the catch swallows it.
                l_nTimeStamp = Convert.ToInt32(l_TimeSpan.TotalSeconds);

                m_objNSEDataInfo.GetNSEFAOStrikePrice(m_TPComboBoxSymbol.Text, m_TPComboBoxInstrument.Text, l_strProductType, l_nTimeStamp, ref l_nArrayStrickPrice);

                ArrayList l_objListStrikePrice = new ArrayList();
                Hashtable l_objHashTable = new Hashtable();
                l_objListStrikePrice = (ArrayList)l_nArrayStrickPrice[0];
                l_objHashTable = (System.Collections.Hashtable)l_nArrayStrickPrice[1];
                // Sort is ascending, so index 0 is the lowest strike. The sort needs all elements
                // to be mutually comparable values of one type.
                l_objListStrikePrice.Sort();
                m_TPComboBoxMini.Items.Clear();
                m_TPComboBoxMini.Items.AddRange(l_objListStrikePrice.ToArray());
                // The Tag keeps the fetched hashtable for later lookups. It holds a reference to
                // the object itself, so when a later fill clears l_nArrayStrickPrice, this
                // hashtable is not emptied.
                m_TPComboBoxMini.Tag = l_objHashTable;
                m_TPComboBoxMini.SelectedIndex = 0;

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// To fill the Strike Price values Max
        /// </summary>
        private void FillStrikePriceMaxComboBox()
        {
            try
            {
                string l_strProductType = LORVADEX_OPTION_CHAIN_ORDER_BY_PUT;
                int l_nTimeStamp = 0;

                l_nArrayStrickPrice.Clear();

                m_TPComboBoxMax.DataSource = null;
                m_TPComboBoxMax.Items.Clear();

                DateTime l_datetime = DateTime.Parse("01/01/1980");

                TimeSpan l_TimeSpan = DateTime.Parse(m_TPComboBoxExpiry.Text).Subtract(l_datetime);

                l_nTimeStamp = Convert.ToInt32(l_TimeSpan.TotalSeconds);

                // Runs the same query as the minimum list. Because both combos select index 0, the
                // maximum also starts at the lowest strike until the user changes it.
                m_objNSEDataInfo.GetNSEFAOStrikePrice(m_TPComboBoxSymbol.Text, m_TPComboBoxInstrument.Text, l_strProductType, l_nTimeStamp, ref l_nArrayStrickPrice);


                ArrayList l_objListStrikePrice = new ArrayList();
                Hashtable l_objHashTable = new Hashtable();
                l_objListStrikePrice = (ArrayList)l_nArrayStrickPrice[0];
                l_objHashTable = (System.Collections.Hashtable)l_nArrayStrickPrice[1];
                l_objListStrikePrice.Sort();
                m_TPComboBoxMax.Items.Clear();
                m_TPComboBoxMax.Items.AddRange(l_objListStrikePrice.ToArray());
                m_TPComboBoxMax.Tag = l_objHashTable;
                m_TPComboBoxMax.SelectedIndex = 0;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// To fill the Expiry Date values
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="m_ObjExpiryDateNCXFuture"></param>
        /// <param name="m_objExpiryDateFuture"></param>
        private void FillExpiry(int f_nSegmentId, ArrayList m_ObjExpiryDateNCXFuture, ref ArrayList m_objExpiryDateFuture)
        {
            // Works like FillExpiryDate, but appends to the caller's list instead of the combo and
            // adds no placeholder. The list is never cleared here, so repeated calls accumulate
            // entries. The sort reorders the caller's list in place.
            m_ObjExpiryDateNCXFuture.Sort();
            DateTime l_datetime;
            short l_dsExpiryFlag = 1;
            // Segments 2 and 34 count expiry seconds from the 1970 base; every other segment
            // counts from the 1980 base.
            if (f_nSegmentId == 2 || f_nSegmentId == 34)
            {
                l_datetime = Convert.ToDateTime("01/01/1970");
            }
            else
            {
                l_datetime = Convert.ToDateTime("01/01/1980");
            }

            string l_strExpiryDate = "";
            foreach (Int32 l_nExpiryDate in m_ObjExpiryDateNCXFuture)
            {
                Int32 l_ncurrenttime = 0;
                // m_nTimeStamp serves as the current time for every contract in the loop.
                l_ncurrenttime = m_nTimeStamp;



                // A -1 from CheckForExpiry stops the whole loop and keeps the entries already
                // added.
                if (-1 == CCommonFunctions.CheckForExpiry(f_nSegmentId, l_ncurrenttime, l_nExpiryDate, ref l_dsExpiryFlag))
                {
                    return;
                }
                // Only contracts flagged ACTIVE are added; any other flag skips that expiry.
                if (l_dsExpiryFlag == (short)CGlobalVariables.enumContractFlag.ACTIVE)
                {
                    // Segment 57 shows only month and year in upper case. Two expiries in the same
                    // month therefore produce identical text.
                    if (f_nSegmentId == 57)
                    {
                        DateTime l_DateTime = (DateTime)l_datetime.AddSeconds(l_nExpiryDate);
                        l_strExpiryDate = l_DateTime.ToString("MMM yyyy").ToUpper();
                    }
                    else
                    {
                        l_strExpiryDate = l_datetime.AddSeconds(l_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                    }
                    m_objExpiryDateFuture.Add(l_strExpiryDate);
                }
            }
        }

        /// <summary>
        /// To fill the Expiry Date values
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="l_nArrayExpiryDates"></param>
        private void FillExpiryDate(int f_nSegmentId, ArrayList l_nArrayExpiryDates)
        {
            // The caller's list is sorted in place, so the expiries appear earliest first.
            l_nArrayExpiryDates.Sort();
            // Because the combo is cleared here, any raw values a caller added just before are
            // replaced.
            this.m_TPComboBoxExpiry.Items.Clear();
            DateTime l_datetime;
            short l_dsExpiryFlag = 1;
            if (f_nSegmentId == 2 || f_nSegmentId == 34)
            {
                l_datetime = Convert.ToDateTime("01/01/1970");
            }
            else
            {
                l_datetime = Convert.ToDateTime("01/01/1980");
            }

            string l_strExpiryDate = "";
            foreach (Int32 l_nExpiryDate in l_nArrayExpiryDates)
            {
                Int32 l_ncurrenttime = 0;
                l_ncurrenttime = m_nTimeStamp;



                // A -1 from the check stops the loop early. The entries added so far remain, and
                // the placeholder is still inserted if any exist.
                if (-1 == CCommonFunctions.CheckForExpiry(f_nSegmentId, l_ncurrenttime, l_nExpiryDate, ref l_dsExpiryFlag))
                {
                    return;
                }
                if (l_dsExpiryFlag == (short)CGlobalVariables.enumContractFlag.ACTIVE)
                {
                    if (f_nSegmentId == 57)
                    {
                        DateTime l_DateTime = (DateTime)l_datetime.AddSeconds(l_nExpiryDate);
                        l_strExpiryDate = l_DateTime.ToString("MMM yyyy").ToUpper();
                    }
                    else
                    {
                        // Other segments use the full day, abbreviated month and year, with the
                        // month upper-cased.
                        l_strExpiryDate = l_datetime.AddSeconds(l_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                    }
                    this.m_TPComboBoxExpiry.Items.Add(l_strExpiryDate);
                }
            }
            // The placeholder is inserted only when at least one active expiry was added, so an
            // empty result leaves the combo with no items.
            if (this.m_TPComboBoxExpiry.Items.Count >= 1)
            {
                this.m_TPComboBoxExpiry.Items.Insert(0, " -SELECT- ");
            }

        }

        #endregion General Function

        #endregion Events Specific to this Form

        #region Controls Events

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string l_strIdentifier = "";
            l_strIdentifier = m_TPComboBoxExchange.Text;
            // An empty exchange text skips the instrument refill, so the existing instrument list
            // stays.
            if (l_strIdentifier != "")
            {
                FillInstrumentComboBox();
            }

            // The underlying checkbox is disabled only for the second-item exchange, whose
            // instrument list holds the MCX instrument.
            if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE)
            {
                m_chkBoxUnderlying.Enabled = false;
            }
            else
            {
                m_chkBoxUnderlying.Enabled = true;
            }
        }

        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each instrument change rebuilds the symbol list, which in turn clears the expiry and
            // strike lists.
            FillSymbolComboBox();


        }

        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string l_strInstrument = m_TPComboBoxInstrument.Text;
            string l_strSymbol = m_TPComboBoxSymbol.Text;

            // For NSE instruments, expiries are requested with segment 4 even when the placeholder
            // symbol is selected, and the handler returns at once.
            if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillExpiryComboBox(4);
                return;
            }
            else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_MCX_INSTRUMENT)
            {
                // The list is cleared before the placeholder check, so choosing "-SELECT-" leaves
                // the expiries empty.
                m_TPComboBoxExpiry.Items.Clear();

                
                if (l_strSymbol != "-SELECT-" && l_strSymbol != "")
                {
                    FillExpiryComboBoxMCX(ref l_strInstrument, ref l_strSymbol);
                    return;
                }
            }
            else if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT)
            {
                m_TPComboBoxExpiry.Items.Clear();
                
                if (l_strSymbol != "-SELECT-" && l_strSymbol != "")
                {
                    FillExpiryComboBoxNCX(ref l_strInstrument, ref l_strSymbol);
                }
            }
        }



        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chart checkbox is hidden and unchecked on every expiry change, including the
            // SelectedIndex = 0 assignments made by the fill methods.
            m_chkBoxChart.Visible = false;
            m_chkBoxChart.Checked = false;
        }
        #endregion
        #endregion Events
    }
}
