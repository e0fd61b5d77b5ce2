/*
 * Drives the bulk-deal market watch window, from an incoming or saved key to a web request and
 * then to the grid and title. SetAttributes splits a '|'-separated key into segment, instrument
 * type and contract fields and passes them to ShowCompanyProfileInfo. ShowCompanyProfileInfo
 * either only switches the NSE/BSE buttons or calls FormAndProcessRequest. FormAndProcessRequest
 * fills m_stRequestStructure and the filter criteria, stores segment, instrument type and
 * operation code in fields, and then calls StartAsyncProcess. ProcessFunctionAsync sends that
 * request and raises a broadcast event for operation code 2, and CallBackOnMainThread binds the
 * results and builds the last-update text.
 */
namespace TickerPlant_UI
{
    #region USING DIRECTIVES

    using System;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using System.Data;
    using System.Collections;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;

    #endregion

    public partial class CFrmMarketWatchBulkDeal : TickerPlant_UI.frmUIBaseAsync
    {
        #region Fields
        /// <summary>
        /// Backing delegates for the custom events below. The accessors combine handlers into them,
        /// and qw, qx, qy and qz are also invoked directly by ProcessFunctionAsync and
        /// FormAndProcessRequest.
        /// </summary>
        private m_DelLinked qs;
        private m_DelUnlinked qt;
        private m_objDelegateMarketWatchBulkDealProfileProcessFromQuickWatch qu;
        private m_DelProcessMarketWatchBulkDealOnDragDrop qv;
        private SendEventBCastRequest qw;
        private SendEventDelBCastRequest qx;
        private SendEventBCastRequestForEQ qy;
        private SendEventDelBCastRequestForEQ qz;
        #endregion

        public event m_DelLinked m_eventLinked
        {
            // Synchronized on an instance accessor locks this form while a handler is combined or
            // removed, so concurrent subscribers cannot overwrite each other's delegate. Every
            // accessor pair in this region follows the same pattern.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qs += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qs -= value;
            }
        }
        public event m_DelUnlinked m_eventUnlinked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qt += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qt -= value;
            }
        }
        public event m_objDelegateMarketWatchBulkDealProfileProcessFromQuickWatch m_objEventMarketWatchBulkDealProfileProcessFromQuickWatch
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qu += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qu -= value;
            }
        }
        public event m_DelProcessMarketWatchBulkDealOnDragDrop m_EvntProcessMarketWatchBulkDealOnDragDrop
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qv += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qv -= value;
            }
        }
        /// <summary>
        /// qw is raised by ProcessFunctionAsync for operation code 2 when the pair is not 3/1 or
        /// 4/1. Its arguments are the segment, the instrument type and 1.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qw += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qw -= value;
            }
        }
        /// <summary>
        /// qx is raised by FormAndProcessRequest for non-equity pairs before a new operation-code-2
        /// request, with the same argument shape as qw.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qx += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qx -= value;
            }
        }
        /// <summary>
        /// qy is the equity counterpart of qw. It is raised with the segment only, for pairs 3/1
        /// and 4/1.
        /// </summary>
        public event SendEventBCastRequestForEQ SendEventBCastRequestEvntForEQ
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qy += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qy -= value;
            }
        }
        /// <summary>
        /// qz is the equity counterpart of qx. It receives only the segment that was in use before
        /// the new request.
        /// </summary>
        public event SendEventDelBCastRequestForEQ SendEventDelBCastRequestEvntForEQ
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                qz += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                qz -= value;
            }
        }

        /// <summary>
        /// Every catch block in this file passes this name to CErrorLog.WriteLog to identify the
        /// form.
        /// </summary>
        public string m_strFormName = "CFrmMarketWatchBulkDeal";
        private string m_strTitle = " Bulk Deals";
        /// <summary>
        /// Filled by FormAndProcessRequest and sent by ProcessFunctionAsync. Callers pass this same
        /// field by ref, so writes through the parameter and the direct write of l_btFilterCriteria
        /// land in one place.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure = new tagInfoFeedRequestStructure();
        /// <summary>
        /// CallBackOnMainThread reads table 0 as grid rows and table 1 for the message time stamp,
        /// holding a lock on this object while it does so.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private ToolTip m_objToolTip = new ToolTip();
        private string m_strSetTempTitle = "";
        public string m_strKeyInfo = "";
        /// <summary>
        /// Set only in CallBackOnMainThread. It keeps its previous text when table 1 is missing,
        /// empty or lacks the time-stamp column.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private bool m_bAlwaysOnTopFlag = true;
        private ArrayList m_objKeyArrayList = new ArrayList();
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private string m_strCompanyName = "";
        public string m_strFormType = "";
        public Hashtable m_objTouchlineHash = new Hashtable();
        /// <summary>
        /// Wraps m_nContractTypeInfo, which ShowCompanyProfileInfo also overwrites from its
        /// f_nContractType argument on every call that passes the delay check.
        /// </summary>
        public int ContractTypeInfo
        {
            get
            {
                return m_nContractTypeInfo;
            }
            set
            {
                m_nContractTypeInfo = value;
            }

        }
        /// <summary>
        /// Exposes m_strKeyInfo. ShowCompanyProfileInfo and FormAndProcessRequest replace it with
        /// the latest key they are given.
        /// </summary>
        public string KeyInfo
        {
            get
            {
                return m_strKeyInfo;
            }
            set
            {
                m_strKeyInfo = value;
            }

        }
        public CUIColumnInfo ColumnInfoBulkDealEQReport
        {
            get
            {
                return m_objColumnInfoBulkDealEQReport;
            }
            set
            {
                m_objColumnInfoBulkDealEQReport = value;
            }
        }
        public CUIColumnInfo ColumnInfoBulkDealOnline
        {
            get
            {
                return m_objColumnInfoBulkDealOnline;
            }
            set
            {
                m_objColumnInfoBulkDealOnline = value;
            }
        }
        /// <summary>
        /// The context menu reads this flag to label its item Unlink when true and Link when false.
        /// </summary>
        public bool IsLinkMktWatchBulkDeal
        {
            get
            {
                return m_bIsLinkMktWatchBulkDeal;
            }
            set
            {
                m_bIsLinkMktWatchBulkDeal = value;
            }
        }

        #region EVENTS
        /// <summary>
        /// Does not call InitializeComponent, so this constructor does not create m_dgvGridView or
        /// the buttons the other methods use.
        /// </summary>
        public CFrmMarketWatchBulkDeal()
        {

        }

        /// <summary>
        /// InitializeComponent must run first because the following lines read and configure
        /// m_dgvGridView and set the form size.
        /// </summary>
        public CFrmMarketWatchBulkDeal(string f_strFromName)
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            SetUIChartAndMarketWatchProperties(true, true, true, true, true);
            // The grid's Y position and the window size are recorded only after sizing and grid
            // setup, so they reflect the initial layout.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objSavedWindowSize = this.Size;
            // ShowCompanyProfileInfo later replaces this value with its f_strFormName argument.
            m_strFormType = f_strFromName;
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Acts only while a workspace is loading and the key is non-empty; otherwise it does
        /// nothing. Any parse failure, such as a non-numeric or missing field, is caught and
        /// logged, and no request is made.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")]
        public void SetAttributes(string f_strKeyInfo, int f_nContractype)
        {
            try
            {
                string strInstrument = "";
                int nSegmentID = 0, nInstrumentType = 0, nFTCode = 0, nSectorCode = 0;
                string strCompanyName = "";
                int nUnderlyingUniqueIdentifier = 0;
                double nStrikePrice = 0;
                byte[] btOptionType = null;
                int nExpiryDate = 0;
                string strInstrumentForList = "";
                string strFormName = "";
                if (this.CheckWorkSpaceLoad == true && f_strKeyInfo != "")
                {
                    // Fields 0 and 1 are always the segment and the instrument type. For example,
                    // "4|1|2885" gives segment 4, instrument type 1 and FT code 2885, which is the
                    // NSE equity case in ShowCompanyProfileInfo.
                    string[] strViewKeyArray = f_strKeyInfo.Split('|');
                    nSegmentID = Convert.ToInt32(strViewKeyArray[0]);
                    nInstrumentType = Convert.ToInt32(strViewKeyArray[1]);
                    // These derivative pairs carry FT code, name, expiry, strike and option type
                    // in fields 2 to 6. The option type is kept as its ASCII bytes.
                    if ((nSegmentID == 4 && nInstrumentType == 2) || (nSegmentID == 9 && nInstrumentType == 1) || (nSegmentID == 35 && nInstrumentType == 1))
                    {
                        nFTCode = Convert.ToInt32(strViewKeyArray[2]);
                        strCompanyName = Convert.ToString(strViewKeyArray[3]);
                        nExpiryDate = Convert.ToInt32(strViewKeyArray[4]);
                        nStrikePrice = Convert.ToInt32(strViewKeyArray[5]);
                        btOptionType = System.Text.Encoding.ASCII.GetBytes(strViewKeyArray[6]);
                    }
                    else if ((nSegmentID == 4 && nInstrumentType == 1) || (nSegmentID == 3))
                    {
                        nFTCode = Convert.ToInt32(strViewKeyArray[2]);
                    }
                    else if (nSegmentID == 2 && nInstrumentType == 1)
                    {
                        nFTCode = Convert.ToInt32(strViewKeyArray[2]);
                        nUnderlyingUniqueIdentifier = Convert.ToInt32(strViewKeyArray[3]);
                        nExpiryDate = Convert.ToInt32(strViewKeyArray[4]);
                        nStrikePrice = Convert.ToInt32(strViewKeyArray[5]);
                        btOptionType = System.Text.Encoding.ASCII.GetBytes(strViewKeyArray[6]);
                    }
                    else if (nSegmentID == 34 && nInstrumentType == 1)
                    {
                        nFTCode = Convert.ToInt32(strViewKeyArray[2]);
                        nUnderlyingUniqueIdentifier = Convert.ToInt32(strViewKeyArray[3]);
                        btOptionType = System.Text.Encoding.ASCII.GetBytes(strViewKeyArray[4]);
                        nExpiryDate = Convert.ToInt32(strViewKeyArray[5]);
                        nStrikePrice = Convert.ToInt32(strViewKeyArray[6]);
                    }
                    // A pair matching none of the branches above leaves nFTCode at 0, so
                    // ShowCompanyProfileInfo returns -1 once it passes its delay check. Sector 2
                    // selects the online form name and sector 1 the exchange-reported one. Any
                    // other value leaves strFormName empty.
                    if (this.SectorCode != 0)
                    {
                        nSectorCode = SectorCode;
                        if (nSectorCode == 2)
                        {
                            strFormName = "CFrmMarketWatchBulkDealOnline";
                        }
                        else if (nSectorCode == 1)
                        {
                            strFormName = "CFrmMarketWatchBulkDealExchangeRepoted";
                        }
                    }
                    // When BulkDealConfig is null, the settings are read under this form's Name
                    // and stored in m_objBulkDealConfigWorkSpace.
                    if (this.BulkDealConfig != null)
                    {
                        m_objBulkDealConfig = this.m_objBulkDealConfigWorkSpace;
                    }
                    else
                    {
                        m_objBulkDealConfig = new CBulkDealConfig();
                        this.ReadBulkDealConfigSettings(this.Name, ref m_objBulkDealConfig);
                        this.m_objBulkDealConfigWorkSpace = m_objBulkDealConfig;
                    }
                    // The sector code is passed where ShowCompanyProfileInfo expects its operation
                    // code, so it drives the code-1/code-2 branching there.
                    // Field 3 of a derivative key is its instrument name (as m_BtnApply_Click reads it),
                    // so strCompanyName goes in the instrument place; the company comes from Source.
                    ShowCompanyProfileInfo(nSegmentID, nInstrumentType, nFTCode, strInstrument, strCompanyName, nUnderlyingUniqueIdentifier, nExpiryDate, nStrikePrice, btOptionType, strInstrumentForList, nSectorCode, strFormName, f_strKeyInfo, f_nContractype);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Returns -1 when the FT code is 0 or an exception is logged, and 0 otherwise. The
        /// operation code picks the path: code 1 deals only with NSE/BSE equity and may just switch
        /// a button, while code 2 always forms a request. Any other code only stores fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "10")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "11")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2")]
        public short ShowCompanyProfileInfo(int f_nSegmentID, int f_nInstrumentType, int f_nFTCode, string f_strCompanyName, string f_strInstrument, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice, byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strFormName, string f_strKey, int f_nContractType)
        {
            try
            {
                // With a positive delay and operation code 2 the whole body is skipped and 0 is
                // returned without storing anything. For example, GetDelay returning 15 for a
                // code-2 call makes no request.
                int nDelay = CCommonFunctions.GetDelay(f_nSegmentID, f_nInstrumentType);
                if (nDelay <= 0 || f_nOprationCode != 2)
                {
                    int nSegmentID = 0, nInstrumentType = 0, nFTCode = 0;
                    string strCompanyName = "";
                    // These fields are stored before the FT code check, so even a call rejected
                    // with -1 changes the contract type, instrument type, form type and operation
                    // code.
                    m_nContractTypeInfo = f_nContractType;
                    m_nInstrumentType = f_nInstrumentType;
                    m_strFormType = f_strFormName;
                    m_nOprationCode = f_nOprationCode;
                    if (f_nFTCode == 0)
                    {
                        return -1;
                    }
                    m_nFTCode = f_nFTCode;
                    // A workspace restore with code 1 only checks the matching exchange button.
                    // Any other pair clears the grid, resets the title to "Bulk Deal" and returns
                    // 0.
                    if (this.CheckWorkSpaceLoad && f_nOprationCode == 1)
                    {
                        m_strKeyInfo = f_strKey;
                        m_strCompanyName = f_strCompanyName;
                        if (f_nSegmentID == 4 && f_nInstrumentType == 1)
                        {
                            m_BtnNSE.Checked = true;
                        }
                        else if (f_nSegmentID == 3 && f_nInstrumentType == 1)
                        {
                            m_BtnBSE.Checked = true;
                        }

                        else
                        {
                            m_dgvGridView.DataSource = null;
                            this.Text = "Bulk Deal";
                            m_strSetTempTitle = this.Text;
                            return 0;
                        }

                    }
                    else if (f_nOprationCode == 1)
                    {
                        // Without a workspace load, code 1 ignores every pair except NSE equity
                        // (4/1) and BSE equity (3/1).
                        if ((f_nSegmentID == 4 && f_nInstrumentType == 1) || (f_nSegmentID == 3 && f_nInstrumentType == 1))
                        {
                            // When neither exchange is selected yet, the key is recorded and the
                            // button for the key's exchange is checked; no request is formed here.
                            if (!m_BtnNSE.Checked && !m_BtnBSE.Checked)
                            {
                                m_strKeyInfo = f_strKey;
                                m_strCompanyName = f_strCompanyName;
                                if (f_nSegmentID == 4 && f_nInstrumentType == 1)
                                {
                                    m_BtnNSE.Checked = true;
                                }
                                else if (f_nSegmentID == 3 && f_nInstrumentType == 1)
                                {
                                    m_BtnBSE.Checked = true;
                                }
                                else
                                {
                                    m_dgvGridView.DataSource = null;
                                    this.Text = "Bulk Deal";
                                    m_strSetTempTitle = this.Text;
                                }
                            }
                            else if (m_BtnNSE.Checked == true)
                            {
                                m_strKeyInfo = f_strKey;
                                m_strCompanyName = f_strCompanyName;
                                if (f_nSegmentID == 4 && f_nInstrumentType == 1)
                                {
                                    nSegmentID = 4;
                                    nInstrumentType = 1;
                                    nFTCode = Convert.ToInt32(f_nFTCode);
                                    strCompanyName = f_strCompanyName;
                                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null, nSegmentID, nInstrumentType, nFTCode, strCompanyName, f_strInstrument, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_strExchangeSymbol, f_nOprationCode, f_strKey);
                                }
                                else if (f_nSegmentID == 3 && f_nInstrumentType == 1)
                                {
                                    m_BtnBSE.Checked = true;
                                }
                            }
                            else if (m_BtnBSE.Checked == true)
                            {
                                m_strKeyInfo = f_strKey;
                                m_strCompanyName = f_strCompanyName;
                                if (f_nSegmentID == 3 && f_nInstrumentType == 1)
                                {
                                    nSegmentID = 3;
                                    nInstrumentType = 1;
                                    nFTCode = Convert.ToInt32(f_nFTCode);
                                    strCompanyName = f_strCompanyName;
                                    FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null, nSegmentID, nInstrumentType, nFTCode, strCompanyName, f_strInstrument, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_strExchangeSymbol, f_nOprationCode, f_strKey);
                                }
                                else if (f_nSegmentID == 4 && f_nInstrumentType == 1)
                                {
                                    m_BtnNSE.Checked = true;
                                }
                            }
                        }

                    }
                    else if (f_nOprationCode == 2)
                    {
                        m_strKeyInfo = f_strKey;
                        m_strCompanyName = f_strCompanyName;
                        FormAndProcessRequest(Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MARKET_WATCH_BULK_DEAL), ref m_stRequestStructure, null, f_nSegmentID, f_nInstrumentType, f_nFTCode, f_strCompanyName, f_strInstrument, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_strExchangeSymbol, f_nOprationCode, f_strKey);
                    }
                }
                // Also reached when the operation code matched no branch, so 0 does not by itself
                // mean a request was made.
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowCompanyProfileInfo()", ex.Message, 3);
                return -1;
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Export is enabled only when the privilege check for (19, 21) is non-zero, the grid has
        /// rows and ExportToExcel is true.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel == true)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                    }
                }

                if (IsLinkMktWatchBulkDeal == true)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Unlink";
                }
                else if (IsLinkMktWatchBulkDeal == false)
                {
                    m_ToolStripMenuItemLinkUnlink.Text = "Link";
                }

                // Always-on-top is disabled while operation code 1 is active; this handler never
                // re-enables it for other codes.
                if (m_nOprationCode == 1)
                {
                    m_ToolStripMenuItemAlwaysOnTop.Enabled = false;
                }
                // Select Field is disabled on every opening, whatever the state.
                m_ToolStripMenuItemSelectField.Enabled = false;
                // The size is recorded each time the menu opens, keeping m_objSavedWindowSize in step with any
                // resizing.
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }

        }
        /// <summary>
        /// Sends the request that FormAndProcessRequest last built, then, for operation code 2,
        /// raises the add-side broadcast event. This pairs with FormAndProcessRequest, which raises
        /// the delete-side event for the previous segment.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            try
            {
                ProcessWebRequest(this, m_stRequestStructure);
                if (m_nOprationCode == 2)
                {
                    // && binds tighter than ||, so this reads as 3/1 or 4/1, the equity pairs that
                    // use qy with the segment only.
                    if (m_nSegmentID == 3 && m_nInstrumentType == 1 || (m_nSegmentID == 4 && m_nInstrumentType == 1))
                    {
                        if (qy != null)
                        {
                            qy(m_nSegmentID);
                        }
                    }
                    else
                    {
                        if (qw != null)
                        {
                            qw(m_nSegmentID, m_nInstrumentType, 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessFunctionAsync()", ex.Message, 3);

            }
        }

        /// <summary>
        /// The grid is cleared first, so an empty result leaves it blank. Table 0 is bound only
        /// when it has rows. The title is refreshed and the helper columns hidden whenever at least
        /// one table exists, even an empty one.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet) // block each thread until the lock is released
                {
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }

                        // The last-update text is rebuilt only when both tables have rows and
                        // table 1 carries the time-stamp column.
                        if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP]) != "")
                            {
                                // The stamp is shifted by LORVADEX_TIME_ZONE_OFFSET seconds before
                                // formatting. With an offset of 19800, a stamp of 10:00 would show
                                // as 15:30, e.g. "15-March-2024 15:30" in this pattern.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                // The " IST" suffix is added only when no offset was applied, so
                                // the shown time is the stamp's own.
                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                }
                            }
                            else
                            {
                                m_strLastUpdateTime = "";
                            }
                        }
                        this.ShowTitle(m_nSegmentID, m_nInstrumentType, m_strCompanyName, m_nOprationCode);
                        // Key, SymbolForChart and SeriesForChart stay in the bound table but are
                        // hidden, and each one is checked first because a result may lack it.
                        if (m_dgvGridView.Columns.Contains("Key") == true)
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }

                        if (m_dgvGridView.Columns.Contains("SymbolForChart") == true)
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart") == true)
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);

            }
        }
        /// <summary>
        /// Order matters here. The delete events use the segment from the previous request, and the
        /// new segment and codes are stored only after FillFilterCriteria succeeds, just before
        /// StartAsyncProcess, whose worker and callback read them.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "15")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "16")]
        public void FormAndProcessRequest(short f_nMsgCode, ref tagInfoFeedRequestStructure f_stRequestStructure, byte[] f_btFilterCriteria, int f_nSegmentID, int f_nInstrumentType, int f_nFTCode, string f_strCompanyName, string f_strInstrument, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, double f_nStrikePrice, byte[] f_btOptionType, string f_strExchangeSymbol, int f_nOprationCode, string f_strKey)
        {
            try
            {
                // On a workspace load the grid's column profile is refreshed before any request
                // fields are set.
                if (this.CheckWorkSpaceLoad == true)
                {
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                }
                string strInstrument = "";
                f_stRequestStructure.l_btUserId = null;
                f_stRequestStructure.l_btUserKey = null;
                f_stRequestStructure.l_nMsgCode = f_nMsgCode;
                f_stRequestStructure.l_nSegmentId = f_nSegmentID;
                f_stRequestStructure.l_nInstrumentType = f_nInstrumentType;
                // The operation code is stored as the filter's sector code, the reverse of
                // SetAttributes, which passes the sector code in as the operation code.
                m_stFilterCriteria.m_nSectorCode = f_nOprationCode;
                // During a workspace load, Source replaces both the filter source and the stored
                // company name; otherwise the company name set by ShowCompanyProfileInfo is used.
                if (this.CheckWorkSpaceLoad == true)
                {
                    m_stFilterCriteria.m_strSource = Source;
                    m_strCompanyName = Source;
                }
                else
                {
                    m_stFilterCriteria.m_strSource = m_strCompanyName;
                }
                m_strKeyInfo = f_strKey;
                // m_nSegmentID still holds the previous request's segment at this point, so the
                // delete event targets what was shown before. Because of the non-zero check, the
                // first request raises no delete event.
                if (m_nSegmentID != 0 && f_nOprationCode == 2)
                {
                    if ((m_nSegmentID == 3 && m_nInstrumentType == 1) || (m_nSegmentID == 4 && m_nInstrumentType == 1))
                    {
                        if (qz != null)
                        {
                            qz(m_nSegmentID);
                        }
                    }
                    else
                    {
                        if (qx != null)
                        {
                            qx(m_nSegmentID, m_nInstrumentType, 1);
                        }
                    }
                }
                // On -1 the method returns without starting a request. By then m_strKeyInfo, the
                // filter criteria and any delete event have already been applied.
                if (FillFilterCriteria(ref strInstrument, f_nSegmentID, f_nInstrumentType, f_nMsgCode, f_nFTCode, f_strInstrument, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_strExchangeSymbol, f_nOprationCode) == -1)
                {
                    return;
                }
                // The instrument string produced by FillFilterCriteria becomes the request's
                // filter bytes in ASCII.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strInstrument);
                m_nSegmentID = f_nSegmentID;
                m_nInstrumentType = f_nInstrumentType;
                m_strCompanyName = m_strCompanyName;
                m_nOprationCode = f_nOprationCode;
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }
        }//END:::FormAndProcessRequest()

        #endregion

        #region ACCESSORS METHODS
        /// <summary>
        /// Returns the same literal that m_strFormName starts with.
        /// </summary>
        public static string GetMarketWatchBulkDealString()
        {
            return ("CFrmMarketWatchBulkDeal");
        }
        public string GetWindowName()
        {
            return "CFrmMarketWatchBulkDeal";
        }

        /// <summary>
        /// Bounds gives the form's position and size in its parent's coordinates.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        #endregion
    }
}
