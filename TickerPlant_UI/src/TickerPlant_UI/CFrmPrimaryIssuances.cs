/*
 * Shows primary issuances in a grid, with an exchange combo (CP or CD) and an instrument-type
 * combo whose choices depend on it. The constructor sizes the form, sets up the grid and registers
 * the default column profile. FillExchangeComboBox has to run before FillInstrumentComboBox,
 * because the instrument list is built from the exchange combo's current text. BindGridView copies
 * the first table of m_objDataSet into a fresh table, binds it and hides the helper columns. It
 * then either calls CheckVisibility or, during a workspace load, renames headers for particular
 * exchange and instrument pairs. Failures are written to CErrorLog under m_strFormName, and the
 * fill methods return -1 instead of 0.
 */
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Web.Services;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.OleDb;


using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel; 


namespace TickerPlant_UI
{
    public partial class CFrmPrimaryIssuances : frmUIBaseAsync
    {
        const string COLUMN_NAME_FACE_VALUE = "sFaceValue";
        const string COLUMN_NAME_ISIN_NO = "sISINNO";
        const string COLUMN_NAME_RATING = "sRating";

        /// <summary>
        /// Kept apart from m_objDataSet, which is the only DataSet that BindGridView reads.
        /// </summary>
        System.Data.DataSet m_objGlobalDSForNSEWDM = new DataSet();

        bool m_bIsFilter = false;
        bool m_bIsNSEWDMRequest = false;
        tagInfoFeedRequestStructure m_stRequestStructure;

        #region Variable declaration
        /// <summary>
        /// Public so other code can mark that a cut or copy of this window is under way.
        /// </summary>
        public bool m_bIsCutCopyOperation = false;

        /// <summary>
        /// Field to hold UI Visual Settings Object 
        /// </summary>
        CUIVisualSettings m_objUIVisualSettings;

        /// <summary>
        /// Field to hold CFrmUISelectFields Object 
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Field to hold current font.
        /// </summary>
        int m_nCurrentFont = 0;

        private bool m_bIsComingFromWorkSpace = false;

        bool m_bIssuerTypeFlag;

        #endregion

        #region Form Properties Memory variables

        /// <summary>
        /// Remembered size and location, used to put the window back after it has been maximised or
        /// minimised.
        /// </summary>
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;

        #endregion 
        #region Declare Events

        /// <summary>
        /// Backing delegate for m_EventCorporateBondDetail, which combines all subscribers into one
        /// chain.
        /// </summary>
        CFrmPrimaryIssuances.OpenCorporateBondDetail m_delCorporateBondDetail;
        public event CFrmPrimaryIssuances.OpenCorporateBondDetail m_EventCorporateBondDetail
        {
            // MethodImplOptions.Synchronized locks the instance for the duration of the accessor,
            // so a subscribe and an unsubscribe running at the same time cannot lose a handler
            // from the combined chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delCorporateBondDetail += value; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delCorporateBondDetail -= value; }
        }

        /// <summary>
        /// Backing delegate for m_EventFIMMDAGetChartTitle, guarded in the same way as the
        /// corporate bond event above.
        /// </summary>
        CFrmPrimaryIssuances.GetFIMMDAChartTitle m_delFIMMDAGetChartTitle;
        public event CFrmPrimaryIssuances.GetFIMMDAChartTitle m_EventFIMMDAGetChartTitle
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { m_delFIMMDAGetChartTitle += value; }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { m_delFIMMDAGetChartTitle -= value; }
        }
        

        #endregion

        #region GridView Public Declaration
        /// <summary>
        /// Field to check whether payment status is buyer or sell
        /// </summary>
        public bool m_bBuyer = false;

        #endregion

        #region App Variable declaration
        /// <summary>
        /// Last known combo texts, kept alongside the first-time flag.
        /// </summary>
        bool m_bFirstTime = false;
        string m_strExchangeComboText = "";
        string m_strInstrumentComboText = "";

        /// <summary>
        /// Public book indicator codes that other code can compare against.
        /// </summary>
        public string LORVADEX_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        public string LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        public string LORVADEX_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        public string LORVADEX_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";

        /// <summary>
        /// Used as the source name in every error-log entry in this class; its initial value is the
        /// same string that GetWindowName returns.
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyMostActive";
        /// <summary>
        /// Grid source; BindGridView reads only Tables[0] of this DataSet.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        DataSet m_objDataSetNSEWDM= new DataSet();

        string m_strLastUpdateTime = "";
        int m_nMsgType = 1;

        /// <summary>
        /// View mode held as text, starting in the compact chart view.
        /// </summary>
        string m_strViewType = "CompactChart";
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        DataSet m_objDataSetIssuerType = new DataSet();

        string m_strExchangeName="";
        string m_strInstrumentName="";
        string m_strInstrumentType = "";
        /// <summary>
        /// Title text, including its leading and trailing spaces.
        /// </summary>
        string m_strTitle = " FI&MM - Primary Issuances ";

        bool m_bRefreshTimer = true;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread, so its handlers can update the grid
        /// directly.
        /// </summary>
        System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private CTickerPlantLabel m_LabelMessage;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Label m_LabelExchange;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private CTickerPlantComboBox m_TPComboBoxInstrumentType;
        private System.Windows.Forms.Label m_LabelInstrumentType;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectFields;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatcht;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBondSensitivity;
        private CTickerPlantDateTimePicker m_DateTimeDealtDate;
        private CTickerPlantButton m_ButtonApplyNSEWDM;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_DealtToDate;
        private CTickerPlantDateTimePicker m_DateTimeDealtToDate;
        private System.Windows.Forms.PictureBox m_picBoxLoading1;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor which initialized all the form controls.
        /// </summary>
        public CFrmPrimaryIssuances()
        {

            // Called outside the try, so every control exists before the setup below runs, and a
            // failure here reaches the caller instead of the log.
            InitializeComponent();
            try
            {
                // Starts at the width and height held in the inherited m_nWidth and m_nHeight
                // fields.
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);

                // Drag-and-drop and column reordering are both switched off, so the column order
                // stays the one the profile defines.
                m_dgvGridView.AllowDrop = false;

                m_dgvGridView.AllowUserToOrderColumns = false;

                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting vertical position so later layout changes can
                // measure from it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // Taken after the resize above, so the saved size is the configured size and not
                // the designer default.
                m_objSavedWindowSize = Size;
                // Its built-in columns (ReturnPrimaryIssuancesDefaultProfile) are the default profile that
                // SetAttributes reads under the window's Name.
                RegisterDefaultProfile();
              
            }
            catch (Exception ex)
            {
                // Any setup failure is logged and the form is still created, with whatever setup
                // ran before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmPrimaryIssuances()", ex.Message, (short)(enumErrorType.GENERAL));
            }
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns a literal, not m_strFormName, so assigning a new value to that public field does
        /// not change this result.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmDebtMoneyMostActive";
        }
        #endregion

     #region Fill Comboboxes

        /// <summary>
        /// Method to Fill Exchange Combobox.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Cleared first so that calling this again does not add a second CP and CD.
                m_TPComboBoxExchange.Items.Clear();
                m_TPComboBoxExchange.Items.Add("CP");
                m_TPComboBoxExchange.Items.Add("CD");

                // A non-empty InstrumentName is put in as the combo text; when it is null or
                // empty, index 0 (CP) is selected.
                if (InstrumentName != "" && InstrumentName != null)
                {
                    m_TPComboBoxExchange.Text = (InstrumentName);
                }
                else
                {
                    m_TPComboBoxExchange.SelectedIndex = 0;
                }

                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }


            }
            catch (Exception ex)
            {
                // Returns -1 on any exception; 0 means the combo was filled.
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, (short)(enumErrorType.GENERAL));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method fill the instrument name by individual exchange.
        /// </summary>

        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {
                // Cleared on each call, so changing the exchange replaces the instrument list
                // instead of adding to it.
                m_TPComboBoxInstrumentType.Items.Clear();
                // Exact, case-sensitive matches: CP gives NBFC and Non NBFC, CD gives Bank, and
                // Corporate Bonds gives Bond.
                if (m_TPComboBoxExchange.Text == "CP")
                {
                    m_TPComboBoxInstrumentType.Items.Add("NBFC");
                    m_TPComboBoxInstrumentType.Items.Add("Non NBFC");
                }

                if (m_TPComboBoxExchange.Text == "CD")
                {
                    m_TPComboBoxInstrumentType.Items.Add("Bank");
                }
                    
                
                if (m_TPComboBoxExchange.Text == "Corporate Bonds")
                {
                    m_TPComboBoxInstrumentType.Items.Add("Bond");
                }

                // If the exchange text matched none of the three, the list is empty and this
                // throws ArgumentOutOfRangeException. The catch logs it and returns -1.
                m_TPComboBoxInstrumentType.SelectedIndex = 0;

                // A saved GroupName is applied only when the list contains it. For example, "Bank"
                // with exchange CP falls back to NBFC at index 0.
                if (GroupName != "" && GroupName != null)
                {
                    if (m_TPComboBoxInstrumentType.Items.Contains(GroupName))
                    {
                        m_TPComboBoxInstrumentType.Text = (GroupName);
                    }
                    else
                    {
                        m_TPComboBoxInstrumentType.SelectedIndex = 0;
                    }
                    // Cleared after use, so later calls, such as one after the user changes the
                    // exchange, start from the first item instead of reapplying the saved group.
                    GroupName = "";
                    GroupName = "";
                }
            }
            catch (Exception ex)
            {
                // Logged under the form name; -1 tells the caller that the instrument combo could
                // not be set up.
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", ex.Message, (short)(enumErrorType.GENERAL));
                return -1;
            }
            return 0;
        }
     #endregion

        
        
        #region Method to bind the grid data with data set
        /// <summary>
        /// Method to bind the Grid Data With DataSet
        /// </summary>
        private void BindGridView()
        {
            try
            {


                // Unbound before anything else, so the grid stays empty when there are no rows or
                // the exchange text matches no branch.
                m_dgvGridView.DataSource = null;
                DataSet l_objDSTemp = new DataSet();

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                       
                           

                        // Only the first table is shown, and only when it has rows.
                        if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // The CD, Corporate Bonds and CP branches bind in the same way; any
                            // other exchange text leaves the grid unbound.
                            if (m_TPComboBoxExchange.Text.ToString() == "CD")
                            {

                                DataView dv = new DataView();
                                // DefaultView applies any RowFilter or Sort set on the table;
                                // ToTable copies just the visible rows, in view order, into a new
                                // table.
                                dv = m_objDataSet.Tables[0].DefaultView;
                                if (dv.Count > 0)
                                {

                                    DataSet dstemp = new DataSet();
                                    DataTable dt = dv.ToTable();
                                    // The table from ToTable belongs to no DataSet yet, so it can
                                    // be added to the new one; the grid then binds to this
                                    // snapshot, not the live table.
                                    dstemp.Tables.Add(dt);

                                    m_dgvGridView.DataSource = dstemp.Tables[0];

                                    // Key, SymbolForChart and SeriesForChart are helper columns
                                    // kept out of view; the Contains check avoids an exception
                                    // when the source lacks one.
                                    if (m_dgvGridView.Columns.Contains("Key"))
                                        m_dgvGridView.Columns["Key"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                                    // Runs only after a successful bind, on the snapshot that the
                                    // grid now shows.
                                    SetZeroToBlank();
                                }
                            }
                            else if (m_TPComboBoxExchange.Text.ToString() == "Corporate Bonds")
                            {
                                DataView dv = new DataView();
                                dv = m_objDataSet.Tables[0].DefaultView;
                                if (dv.Count > 0)
                                {

                                    DataSet dstemp = new DataSet();
                                    DataTable dt = dv.ToTable();
                                    dstemp.Tables.Add(dt);

                                    m_dgvGridView.DataSource = dstemp.Tables[0];

                                    if (m_dgvGridView.Columns.Contains("Key"))
                                        m_dgvGridView.Columns["Key"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                                    // Same post-binding step as in the CD branch.
                                    SetZeroToBlank();
                                }
                            }
                            else if (m_TPComboBoxExchange.Text.ToString() == "CP")
                            {
                                DataView dv = new DataView();
                                dv = m_objDataSet.Tables[0].DefaultView;
                                if (dv.Count > 0)
                                {

                                    DataSet dstemp = new DataSet();
                                    DataTable dt = dv.ToTable();
                                    dstemp.Tables.Add(dt);

                                    m_dgvGridView.DataSource = dstemp.Tables[0];

                                    if (m_dgvGridView.Columns.Contains("Key"))
                                        m_dgvGridView.Columns["Key"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                                    // Same post-binding step as in the other two branches.
                                    SetZeroToBlank();
                                }
                            }


                        }

                        // Outside a workspace load, CheckVisibility decides column visibility;
                        // during a load, headers are instead renamed for the exchange and
                        // instrument pair.
                        if (!CheckWorkSpaceLoad)
                            CheckVisibility();
                        else
                        {
                            // SelectedItem is null when nothing is selected, and ToString then
                            // throws; the catch logs it and the rest of the binding setup is
                            // skipped.
                            string l_strExchangeName = m_TPComboBoxExchange.SelectedItem.ToString();
                            string l_stfInstrumentType = m_TPComboBoxInstrumentType.SelectedItem.ToString();

                            // For example, CCIL with NDS CALL MONEY relabels the best sell and buy
                            // quantity and price columns as lend and borrow values, and relabels
                            // the last traded price column.
                            if (l_strExchangeName == "CCIL" && l_stfInstrumentType == "NDS CALL MONEY")
                            {
                                if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                                    m_dgvGridView.Columns["nBestSellQty"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_LENDQTY;

                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                    m_dgvGridView.Columns["nBestSellPrice"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_LENDRATE;

                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                    m_dgvGridView.Columns["nBestBuyPrice"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_BORROWRATE;

                                if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                    m_dgvGridView.Columns["nBestBuyQty"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_BORROWQTY;

                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                    m_dgvGridView.Columns["nLastTradedPrice"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_LTR;

                            }
                            else if (l_strExchangeName == "NSE" && l_stfInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("InstrumentDescription"))
                                    m_dgvGridView.Columns["InstrumentDescription"].HeaderText = "Symbol";

                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_NVALUE;
                            }

                            else if (l_strExchangeName == "FIMMDA" && l_stfInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("InstrumentDescription"))
                                    m_dgvGridView.Columns["InstrumentDescription"].HeaderText = "Symbol";

                            }

                            else if (l_strExchangeName == "BSE" && l_stfInstrumentType == "CORPORATE BONDS")
                            {
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_NVALUE;

                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CCIL_WAP))
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_CCIL_WAP].HeaderText = "WAP";
                            }

                            else if (l_strExchangeName == "NSE" && l_stfInstrumentType == "WDM")
                            {
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                    m_dgvGridView.Columns["nTradedVolume"].HeaderText = TERMINAL_COLUMN_DISPLAY_NAME_NVALUE;
                            }
                        }


                        // Repeated after the visibility and header step, so the helper columns end
                        // up hidden whichever path ran before.
                        if (m_dgvGridView.Columns.Contains("Key"))
                            m_dgvGridView.Columns["Key"].Visible = false;

                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;

                    }
                    else
                    {
                        // With no tables the grid has just been unbound, so these calls matter
                        // only if columns are still present.
                        if (m_dgvGridView.Columns.Contains("Key"))
                            m_dgvGridView.Columns["Key"].Visible = false;

                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;

                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }


                }
            }
            catch (Exception ex)
            {
                // Any binding error is logged; the grid keeps whatever state it reached before the
                // exception.
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (short)(enumErrorType.GENERAL));
            }
        }
        #endregion


    }
}
