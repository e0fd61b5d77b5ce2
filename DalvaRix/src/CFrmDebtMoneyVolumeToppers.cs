using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using NSE = TickerPlant_NSE;
using BSE = TickerPlant_BSE;
using FIMMDA = TickerPlant_FIMMDA;
using CCIL = TickerPlant_CCIL;
using GF = TickerPlant_GeneralFeed;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyVolumeToppers : frmUIBaseAsync
    {
        #region "Enums"
        #endregion
        #region "Declaration"
        /// <summary>
        /// Request last built by FormAndProcessRequest; ProcessFunctionAsync passes it to
        /// RaiseBaseEvent, but only on a cycle that actually calls the service.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Column picker dialog, created for each Select Fields click and disposed after ShowDialog
        /// returns; its apply event rebuilds the grid columns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        /// <summary>
        /// Exchange text, copied on each exchange change. CreateChartKey gives rows the NDS-OM
        /// segment id only when this equals "CCIL"; any other text leaves nSegmentId at 0, so those
        /// rows get no Key or chart symbol.
        /// </summary>
        string m_strExchangeName = "";
        /// <summary>
        /// DataView filter text. ProcessWebRequest rebuilds it from the combos through
        /// GetFilterCondition, and ProcessFunctionAsync then appends the cSymbolType clause before
        /// setting it as the RowFilter.
        /// </summary>
        private string m_strFilterString = "";
        /// <summary>
        /// Filtered copy of the first raw table plus the TOTAL row. ProcessFunctionAsync replaces
        /// it with a new DataSet on each cycle that has data, and CallBackOnMainThread binds its
        /// first table to the grid.
        /// </summary>
        DataSet m_objDataSetMain = new DataSet();
        /// <summary>
        /// Chooses between fetching and refiltering. The filter handlers clear it when a first
        /// table is already cached, so a combo or radio change only refilters what is held. The
        /// refresh tick sets it, so the data are fetched again and the cache is emptied first.
        /// </summary>
        private bool m_bAllowWebServiceCall=true;
        /// <summary>
        /// Raw result from RaiseBaseEvent, with the Key, chart and sInstDesc columns added in
        /// place. It is also the lock object used by ProcessWebRequest, CreateChartKey and
        /// ProcessFunctionAsync, so the clear, the fetch and the row edits do not overlap.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Font size in whole points. It is set by zoom and by the visual settings, and
        /// m_dgvGridView_CellPainting uses it for the last grid row.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Suffix appended to the window title and Tag. It is cleared at the start of each request
        /// and rebuilt from the nMsgTimeStamp of the second table.
        /// </summary>
        private string m_strLastUpdateTime = "";
        private string m_strSegmentId = "";
        private int m_nSegmentID = 0;
        /// <summary>
        /// Message type passed with m_strViewType to fireApplychartevent by the Chart menu item.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Scratch list for Export To MarketWatch. It is filled with the distinct keys, handed to
        /// the export event and then cleared, so exports do not accumulate keys.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Title prefix. After each bind, the window text (when the title is visible) and Tag
        /// become this plus m_strLastUpdateTime; it also starts the Excel export header.
        /// </summary>
        private string m_strTitle = " FI&MM - Volume Toppers ";
        
        #endregion

        #region "Constructor"
        /// <summary>
        /// Source name that most CErrorLog entries in this form are written under.
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyVolumeToppers";
        public CFrmDebtMoneyVolumeToppers()
        {
            
            // InitializeComponent must run first, because the lines below read m_dgvGridView and
            // set the form Size on controls it creates.
            InitializeComponent();
            try
            {
                // Size comes from the base-class width and height. m_objWindowTitleSize keeps this
                // size so that toggling the title bar can put it back.
                this.Size = new Size(m_nWidth, m_nHeight);
                this.SetGridProperties(m_dgvGridView, false);

                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting Y position in a base-class field before any header
                // or label toggling moves it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                // Constructor failures are only logged, so the form is still created with whatever
                // setup finished before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyVolumeToppers()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
            
        }

        /// <summary>
        /// Fixed window name, the same text as the default of m_strFormName.
        /// </summary>
        public String GetWindowName()
        {
            return "CFrmDebtMoneyVolumeToppers";
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Adds the CCIL NDS-OM segment string to the exchange combo when the user holds any of
        /// five product levels for that segment (LEVEL1, REALTIME, EOD, HISTORICAL, LEVEL2), then
        /// picks the selection. It returns -1 when no level is allowed or an exception occurs, and
        /// 0 otherwise. Choosing an item raises m_TPComboBoxExchange_SelectedIndexChanged, which
        /// starts the cascade down to the first request.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                m_TPComboBoxExchange.Items.Clear();
                // Stays -1 unless an added segment string equals m_strPreferredExchange; it only
                // decides between selecting by index 0 and selecting by the preferred text.
                Int16 nDefaultExchange = -1;
                string sDefaultExchange = "";

                // IsUserPrivilegesAllowed reports permission as 1. Each of the five blocks repeats
                // this test for one product level of the same segment.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.LEVEL1))
                {
                    sDefaultExchange = CCommonFunctions.GetStringForSegment((int)Constants.SegmentId.CCIL_RBI_NDS_OM);

                    // Because of the Contains check, only the first allowed level adds the string.
                    // Later blocks find it already present and skip both the add and the
                    // preferred-exchange comparison, so the combo holds at most one entry.
                    if (!(m_TPComboBoxExchange.Items.Contains(sDefaultExchange)))
                    {
                        m_TPComboBoxExchange.Items.Add(sDefaultExchange);

                        if (0 == sDefaultExchange.CompareTo(m_strPreferredExchange))
                        {
                            nDefaultExchange = (short)CommonConstants.Segment_CCIL_RBI_NDS_OM;
                        }
                    }

                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.REALTIME))
                {
                    sDefaultExchange = CCommonFunctions.GetStringForSegment((int)Constants.SegmentId.CCIL_RBI_NDS_OM);

                    if (!(m_TPComboBoxExchange.Items.Contains(sDefaultExchange)))
                    {
                        m_TPComboBoxExchange.Items.Add(sDefaultExchange);

                        if (0 == sDefaultExchange.CompareTo(m_strPreferredExchange))
                        {
                            nDefaultExchange = (short)CommonConstants.Segment_CCIL_RBI_NDS_OM;
                        }
                    }

                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.EOD))
                {
                    sDefaultExchange = CCommonFunctions.GetStringForSegment((int)Constants.SegmentId.CCIL_RBI_NDS_OM);

                    if (!(m_TPComboBoxExchange.Items.Contains(sDefaultExchange)))
                    {
                        m_TPComboBoxExchange.Items.Add(sDefaultExchange);

                        if (0 == sDefaultExchange.CompareTo(m_strPreferredExchange))
                        {
                            nDefaultExchange = (short)CommonConstants.Segment_CCIL_RBI_NDS_OM;
                        }
                    }

                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.HISTORICAL))
                {
                    sDefaultExchange = CCommonFunctions.GetStringForSegment((int)Constants.SegmentId.CCIL_RBI_NDS_OM);

                    if (!(m_TPComboBoxExchange.Items.Contains(sDefaultExchange)))
                    {
                        m_TPComboBoxExchange.Items.Add(sDefaultExchange);

                        if (0 == sDefaultExchange.CompareTo(m_strPreferredExchange))
                        {
                            nDefaultExchange = (short)CommonConstants.Segment_CCIL_RBI_NDS_OM;
                        }
                    }

                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.LEVEL2))
                {
                    sDefaultExchange = CCommonFunctions.GetStringForSegment((int)Constants.SegmentId.CCIL_RBI_NDS_OM);

                    if (!(m_TPComboBoxExchange.Items.Contains(sDefaultExchange)))
                    {
                        m_TPComboBoxExchange.Items.Add(sDefaultExchange);

                        if (0 == sDefaultExchange.CompareTo(m_strPreferredExchange))
                        {
                            nDefaultExchange = (short)CommonConstants.Segment_CCIL_RBI_NDS_OM;
                        }
                    }

                }

                // With no allowed level the method returns before any selection, so no
                // SelectedIndexChanged fires and no request cascade starts.
                if (!(m_TPComboBoxExchange.Items.Count > 0))
                {
                    return -1;
                }

                // Selection priority: a non-empty ExchangeName from the base is selected by text
                // first. Otherwise index 0 is used when the preferred exchange did not match an
                // added item, and the preferred text is used when it did.
                if ((ExchangeName != "" && ExchangeName != null))
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    if (nDefaultExchange == -1)
                    {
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
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
                // On an exception the combo may already hold items but -1 is returned; the
                // selection step may not have run.
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// Lists the instrument types for a segment id. Only the NDS-OM segment has an entry, and
        /// only with the LEVEL1 privilege; any other id leaves the list empty. With an empty list
        /// and no stored InstrumentType, setting SelectedIndex to 0 throws
        /// ArgumentOutOfRangeException, which the catch logs and turns into the -1 the exchange
        /// handler checks.
        /// </summary>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {

                m_TPComboIntrumentType.Items.Clear();

                int objSegmentId = f_nSegmentId;

                switch (objSegmentId)
                {
                    case (int)Constants.SegmentId.CCIL_RBI_NDS_OM:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CCIL_RBI_NDS_OM, (int)Constants.ProductType.LEVEL1 ))
                            {
                                m_TPComboIntrumentType.Items.Add(CCommonConstants.LORVADEX_INSTRUMENT_TYPE_CCIL_RBI_NDS_OM);
                            }
                         
                            break;
                        }
                }

                // A non-empty InstrumentType from the base selects by text, otherwise the first
                // item is used. Either selection raises
                // m_TPComboIntrumentType_SelectedIndexChanged, which fills the instrument names.
                if ((InstrumentType != "" && InstrumentType != null))
                {
                    m_TPComboIntrumentType.Text = InstrumentType;
                }
                else
                {
                    m_TPComboIntrumentType.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
                return -1;
            }

            return 0;

        }

        /// <summary>
        /// Fills the instrument names ALL, SG, CG and TB for the NDS-OM type, then selects the
        /// stored InstrumentName or the first entry, ALL. The selection raises
        /// m_TPComboInstrumentName_SelectedIndexChanged, which fills the book indicators and starts
        /// a request. Errors are only logged.
        /// </summary>
        private void FillInstrumentNameComboBox(string f_strInstrumentType)
        {
            try
            {
                m_TPComboInstrumentName.Items.Clear();

                switch (f_strInstrumentType)
                {
                    case CCommonConstants.LORVADEX_INSTRUMENT_TYPE_CCIL_RBI_NDS_OM:
                        {
                            m_TPComboInstrumentName.Items.Add(LORVADEX_INSTRUMENT_ALL);
                            m_TPComboInstrumentName.Items.Add(LORVADEX_INSTRUMENT_SG);
                            m_TPComboInstrumentName.Items.Add(LORVADEX_INSTRUMENT_CG);
                            m_TPComboInstrumentName.Items.Add(LORVADEX_INSTRUMENT_TB);
                            break;
                        }
                }

                // On a DropDownList combo, setting Text to a value that is not among the items
                // selects nothing. In that case no selection change follows, and
                // GetFilterCondition finds no selected name.
                if ((InstrumentName != "" && InstrumentName != null))
                {
                    m_TPComboInstrumentName.Text = InstrumentName;
                }
                else
                {
                    m_TPComboInstrumentName.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentNameComboBox()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Fills the four book indicator display names for the NDS-OM type and selects the stored
        /// BookIndicator or the first item, REGULAR. The selection raises
        /// m_TPComboBookIndicator_SelectedIndexChanged, which starts a request of its own.
        /// </summary>
        private void FillBookIndicatorCombBox(string f_strInstrumentType)
        {
            try
            {
                m_TPComboBookIndicator.Items.Clear();

                switch (f_strInstrumentType)
                {
                    case CCommonConstants.LORVADEX_INSTRUMENT_TYPE_CCIL_RBI_NDS_OM:
                        {
                            m_TPComboBookIndicator.Items.Add(LORVADEX_BOOK_INDICATOR_REGULAR);
                            m_TPComboBookIndicator.Items.Add(LORVADEX_BOOK_INDICATOR_ODDLOT);
                            m_TPComboBookIndicator.Items.Add(LORVADEX_BOOK_INDICATOR_WIREGULAR);
                            m_TPComboBookIndicator.Items.Add(LORVADEX_BOOK_INDICATOR_WIODDLOT);
                            break;
                        }


                }

                if ((BookIndicator != "" && BookIndicator != null))
                {
                    m_TPComboBookIndicator.Text = BookIndicator;
                }
                else
                {
                    m_TPComboBookIndicator.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBookIndicatorCombBox()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

      
        #endregion

        #region "Events"

        /// <summary>
        /// Combo display strings and sBookIndicator codes. GetFilterCondition maps REGULAR to RGLR
        /// and ODDLOT to ODDX; the two WI entries reuse those two codes and require market type
        /// WHIS instead of excluding it. The type switches compare against the CCommonConstants
        /// value, not against this field.
        /// </summary>
        public string LORVADEX_INSTRUMENT_TYPE_CCIL_RBI_NDS_OM = "NDSOM";
        public string LORVADEX_INSTRUMENT_ALL = "ALL";
        public string LORVADEX_INSTRUMENT_SG = "SG";
        public string LORVADEX_INSTRUMENT_CG = "CG";
        public string LORVADEX_INSTRUMENT_TB = "TB";
        public string LORVADEX_BOOK_INDICATOR_REGULAR = "REGULAR";
        public string LORVADEX_BOOK_INDICATOR_ODDLOT = "ODDLOT";
        public string LORVADEX_BOOK_INDICATOR_WIREGULAR = "WI REGULAR";
        public string LORVADEX_BOOK_INDICATOR_WIODDLOT = "WI ODDLOT";
        public string LORVADEX_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        public string LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        public string LORVADEX_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        public string LORVADEX_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";
        /// <summary>
        /// On a normal load, SetAttributes does the full setup: column profile, combos and first
        /// request, timer, visual settings, radio state, scroll bars and label. During a workspace
        /// load SetAttributes is skipped here, and a maximised window only gets its restore size
        /// and location reset to the defaults.
        /// </summary>
        private void CFrmDebtMoneyVolumeToppers1_Load(object sender, EventArgs e)
        {
            // The size is captured before anything else, so a later title-bar toggle returns the
            // window to its size at load.
            m_objWindowTitleSize = this.Size;

            if (this.CheckWorkSpaceLoad == false)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize == true)
                {
                    // Pointing the restore targets at the default geometry makes a later restore
                    // from maximised go to the default size and place.
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
            try
            {
                // Clearing the flag after load means later exchange changes go through
                // ResetFilterCriteria in m_TPComboBoxExchange_SelectedIndexChanged.
                this.CheckWorkSpaceLoad = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler even when the grid or a
        /// combo has focus. Escape closes the window. Ctrl with numpad plus or main-row plus zooms
        /// in, and Ctrl with numpad minus or main-row minus zooms out.
        /// </summary>
        private void CFrmDebtMoneyVolumeToppers1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so each of the two alternatives requires Ctrl to be
                // held.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);

                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyVolumeToppers", "CFrmDebtMoneyVolumeToppers1_KeyDown()", ex.Message, LogStructureUICategory.LEVEL_INFO);
            }
        }

        /// <summary>
        /// Stops the refresh timer so that no tick calls FormAndProcessRequest after the window has
        /// closed.
        /// </summary>
        public void CFrmDebtMoneyVolumeToppers1_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Builds a DataView RowFilter from the book indicator and instrument name combos. It
        /// returns an empty string when neither gives a condition or when an error occurs. Example:
        /// REGULAR with ALL gives "[sBookIndicator] ='RGLR' AND [sMarketType] NOT LIKE 'WHIS'", and
        /// no book selection with SG gives "sInstrumentValue = 'SG'".
        /// </summary>
        private String GetFilterCondition()
        {
            try
            {
                String f_strCriteria = "";

                string f_strInstrumentName = "";

                // The Items count and SelectedItem checks let an empty or unselected combo
                // contribute nothing instead of throwing.
                if (m_TPComboInstrumentName.Items.Count > 0)
                {
                    if (m_TPComboInstrumentName.SelectedItem != null)
                    {
                        f_strInstrumentName = m_TPComboInstrumentName.SelectedItem.ToString();
                    }
                }

                string f_strBookindicator = "";

                if (m_TPComboBookIndicator.Items.Count > 0)
                {
                    if (m_TPComboBookIndicator.SelectedItem != null)
                    {
                        f_strBookindicator = m_TPComboBookIndicator.SelectedItem.ToString();
                    }
                }

                StringBuilder objCriteria = new StringBuilder("");

                // The plain choices exclude market type WHIS with NOT LIKE, which without
                // wildcards compares like an inequality. The WI choices require WHIS and keep the
                // same RGLR or ODDX code, so the four choices split the rows by code and market
                // type.
                if (f_strBookindicator != "")
                {
                    if(f_strBookindicator == LORVADEX_BOOK_INDICATOR_REGULAR)
                    {
                        objCriteria.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE +
                            "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if(f_strBookindicator == LORVADEX_BOOK_INDICATOR_ODDLOT)
                    {
                        objCriteria.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + 
                            "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if(f_strBookindicator == LORVADEX_BOOK_INDICATOR_WIREGULAR)
                    {
                        objCriteria.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + 
                            "' AND [sMarketType] ='WHIS'");
                    }
                    else if(f_strBookindicator == LORVADEX_BOOK_INDICATOR_WIODDLOT)
                    {
                        objCriteria.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + 
                            "' AND [sMarketType] ='WHIS'");
                    }
                }

                // ALL adds no name condition, so every instrument value passes. "and" is prefixed
                // only when a book condition was already written.
                if (f_strInstrumentName != LORVADEX_INSTRUMENT_ALL)
                {
                    if (f_strInstrumentName != "")
                    {
                        if (objCriteria.ToString() == "")
                        {
                            objCriteria.Append("sInstrumentValue = '" + f_strInstrumentName + "'");
                        }
                        else
                        {
                            objCriteria.Append("and sInstrumentValue = '" + f_strInstrumentName + "'");
                        }
                    }
                }
                return objCriteria.ToString();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilterCondition()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
                return "";
            }
        }

        /// <summary>
        /// Saves the chosen name in the shared filter criteria, refills the book indicators and
        /// starts a request. If a first table is already cached, the request only refilters it and
        /// does not call the service.
        /// </summary>
        private void m_TPComboInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;
            // The refill uses the current type text. Selecting a book indicator raises its own
            // handler, which also calls FormAndProcessRequest before the call at the end of this
            // method.
            FillBookIndicatorCombBox(m_TPComboIntrumentType.Text);

            // All three checks must pass before the cycle is allowed to reuse data. With no set,
            // no tables or a null first table, the next cycle calls the service instead.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
            {
                m_bAllowWebServiceCall = false;
            }
            else
            {
                m_bAllowWebServiceCall = true;
            }

            FormAndProcessRequest();
        }

        /// <summary>
        /// Stores the book indicator in the filter criteria, then makes the same cached-or-fetch
        /// choice as the other filter handlers before requesting.
        /// </summary>
        private void m_TPComboBookIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strBookIndicator = m_TPComboBookIndicator.Text;

            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
            {
                m_bAllowWebServiceCall = false;
            }
            else
            {
                m_bAllowWebServiceCall = true;
            }

            FormAndProcessRequest();
        }

        /// <summary>
        /// Builds the debt topper request from the exchange combo and hands it to
        /// ProcessWebRequest. The segment id comes from the exchange text through
        /// GetSegmentIdForString; the instrument type sent is the NSE EQUITY enum value, and the
        /// user id and key fields are null.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strSegmentName = "";
                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;


                l_strSegmentName = m_TPComboBoxExchange.Text;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegmentName);

                string l_strInstrumentType = "";

                if (m_TPComboIntrumentType.Items.Count > 0)
                {
                    if (m_TPComboIntrumentType.SelectedItem != null)
                    {
                        l_strInstrumentType = m_TPComboIntrumentType.SelectedItem.ToString();
                    }
                }


                l_nInstrumentType = (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY;

                // A new structure is built on each call, so no field of the previous request
                // carries over; ProcessFunctionAsync reads m_stRequestStructure when it fetches.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.CNFS_DEBT_SEg_DEBT_TOPPER_MSGCODE);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
               
                // This form is passed as the window argument; ProcessWebRequest does its work on
                // this instance's fields.
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Prepares one cycle and starts the base class's asynchronous process. The last-update
        /// suffix is cleared first, so it stays empty until a second table supplies a timestamp.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";

                // Only a fetch empties the cached set, and it does so under the lock so the clear
                // cannot overlap ProcessFunctionAsync or CreateChartKey. A refilter keeps the
                // rows.
                if (m_bAllowWebServiceCall == true)
                {
                    lock (m_objDataSet)
                    {
                        m_objDataSet.Clear();
                    }
                }

                // The filter text is rebuilt from scratch here, which drops the cSymbolType clause
                // that ProcessFunctionAsync appended on the previous cycle. Without this step,
                // each cycle would append one more clause.
                m_strFilterString = GetFilterCondition();

                // These lines only ever set flags to true. The radio handlers have already set
                // both flags, so for By Price or By Yield the other flag keeps the value a handler
                // gave it, and with All both flags end up true.
                if(m_RadioButtonByPrice.Checked)
                {
                    m_stFilterCriteria.m_bPrice = true;
                }
                if (m_RadioButtonByYield.Checked)
                {
                    m_stFilterCriteria.m_bYield = true;
                }
                if (m_RadioButtonByAll.Checked)
                {
                    m_stFilterCriteria.m_bPrice = true;
                    m_stFilterCriteria.m_bYield = true;
                }

                // The actual fetch or refilter happens in ProcessFunctionAsync and the binding in
                // CallBackOnMainThread, the two overrides below.
                this.StartAsyncProcess();
               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Subscribes the tick handler and sets an interval of 90 × 1000 = 90000 ms, but does not
        /// start the timer. CallBackOnMainThread starts it after each bind, so the 90 seconds count
        /// from when a result is shown.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(90 * 1000);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Stops the timer before requesting, so the next tick waits until CallBackOnMainThread
        /// restarts it. Setting m_bAllowWebServiceCall forces a real service call, which also
        /// empties the cache in ProcessWebRequest.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                  m_bAllowWebServiceCall = true;             
                  m_objRefreshTimer.Stop();
                  FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        #region " Column Profile "

        /// <summary>
        /// Rebuilds the grid columns from a column profile. Names and display names are
        /// ASCII-decoded byte arrays. Each column's DataPropertyName is its name, so it binds to
        /// the DataTable column of that name. With AutoGenerateColumns off, table columns that are
        /// not in the profile are not shown.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();

                m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns attributes are used. Columns are added in
                // order, so Columns[i] below is the column this iteration just added.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                                              Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    // Each lookup decodes the name bytes again; the same decoded name serves as
                    // key, binding property and lookup.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = (DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    // When the base disallows sorting, header clicks leave the row order as the
                    // table gives it, which keeps the appended TOTAL row last.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Captures the grid's current layout as the base column profile, loads the default profile
        /// as the list of all available columns and shows the picker modally as a topmost window.
        /// Applying in the picker raises m_eventApplySelectFields, which is handled by
        /// m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                this.FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

                base.m_objColumnInfo = objColumnInfo;

                CUIColumnInfo objAllAvailableColumnInfo = new CUIColumnInfo();

                // The default profile for this form's Name is the full set the picker offers; the
                // current profile marks what is already chosen.
                base.ReturnDefaultProfile(ref objAllAvailableColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objAllAvailableColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;

                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Captures the current layout, writes it with WriteXmlUISettings under the form's Name and
        /// confirms with a topmost message box. Errors are only logged, so a failed write shows no
        /// message.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

                m_objColumnInfo = objColumnInfo;

                WriteXmlUISettings(Name, m_objColumnInfo);

                TickerPlant_Common.CTopMostMessageBox.Show(
                  "ColumnProfile is Saved Successfully"
                 , "Ticker MVT™"
                  , MessageBoxButtons.OK, MessageBoxIcon.Information
                 );
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Unbinds the grid before rebuilding the columns, stores the new profile and starts a
        /// cycle. With a cached table the cycle only refilters, so the new columns fill from data
        /// already held without a service call.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;

                m_objColumnInfo = f_objColumnInfo;

                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                {
                    m_bAllowWebServiceCall = false;
                }
                else
                {
                    m_bAllowWebServiceCall = true;
                }

                FormAndProcessRequest();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }
        #endregion " Column Profile "

        #region Export To Excel
        /// <summary>
        /// Exports the grid through the base OpenExcelForCsvvString with a header naming the
        /// exchange, instrument type, instrument name and book indicator. When the price/yield
        /// panel is visible, By Price or By Yield adds a suffix; All adds nothing. Example header
        /// ending: " &gt;&gt;Book Indicator:REGULAR &gt;&gt; ByYield ".
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            // The suffix depends on both the panel's visibility and the checked radio; with an
            // empty suffix the second call below omits it.
            if (m_PanelCCILPriceYield.Visible == true)
            {
                if (m_RadioButtonByPrice.Checked)
                {
                    str = ">> ByPrice ";
                }
                else if (m_RadioButtonByYield.Checked)
                {
                    str = " >> ByYield ";
                }
            }

            if (str != "")
            {
                OpenExcelForCsvvString(m_dgvGridView,
                    this,
                    m_strTitle,
                    m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text.ToString() +
                    " >>Instrument Type:" + m_TPComboIntrumentType.Text.ToString() +
                    " >>Instrument Name:" + m_TPComboInstrumentName.Text.ToString() +
                    " >>Book Indicator:" + m_TPComboBookIndicator.Text.ToString() +
                    str,
                    "");
            }
            else 
            {
                OpenExcelForCsvvString(m_dgvGridView,
                    this,
                    m_strTitle,
                    m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text.ToString() +
                    " >>Instrument Type:" + m_TPComboIntrumentType.Text.ToString() +
                    " >>Instrument Name:" + m_TPComboInstrumentName.Text.ToString() +
                    " >>Book Indicator:" + m_TPComboBookIndicator.Text.ToString(),
                    "");
            }
        }

       /// <summary>
       /// Opens the settings dialog seeded with FillSettingStructure's snapshot of the current
       /// look. The IntializeNewVisualSettings event of the dialog calls
       /// m_objVisualSettings_SetNewVisualSettings, which applies the settings, stores them, may
       /// save them and closes the dialog.
       /// </summary>
       private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Applies a stored settings structure during setup, with fallbacks. Empty label colours
        /// use the market-watch defaults, a missing label font name or zero size uses Tahoma with
        /// the default size and style, and empty header colours leave the grid's current header
        /// colours unchanged.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Convert.ToInt32 rounds to the nearest whole point, so 8.25 becomes 8;
                // CellPainting uses this size for the last row.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
                
                    m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                    m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                    m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                    m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                    m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                    // The background uses the even-row colour, so the empty space below the rows
                    // matches them.
                    m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                    m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
               
                // Only the grid Font is set here; DefaultCellStyle.Font, which zoom reads, is set
                // on the dialog path below.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                Font ObjFont1;
                // A null name or zero size counts as unset. The default size and style constants
                // are converted to float and FontStyle before use.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {

                    ObjFont1 = new Font("Tahoma", Convert.ToSingle(CUIConstants.Terminal_MarketWatch_Default_LblFontSize), (FontStyle)Convert.ToInt32(CUIConstants.Terminal_MarketWatch_Default_LblFontStyle));
                    m_TxtBoxLabel.Font = ObjFont1;
                }

                else
                {
                    ObjFont1 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = ObjFont1;

                }

                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The label panel follows the text box height, which changes with the label font,
                // so the label strip fits the new font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Reads the current grid and label look into a new structure for the dialog. The font size
        /// comes from DefaultCellStyle, which zoom changes, while the name and style come from the
        /// grid Font. On an error the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objSettings = new CVisualSettingStructure();

            try
            {
               objSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
               objSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
               objSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
               objSettings.m_strFontName = m_dgvGridView.Font.Name;
               objSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
               objSettings.m_nFontStyle = m_dgvGridView.Font.Style;
               objSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
               objSettings.m_stGridColor = m_dgvGridView.GridColor;
               objSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
               objSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
               objSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
               objSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
               objSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
               objSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
               objSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }

            return objSettings;
        }

        /// <summary>
        /// Applies the dialog's settings to rows, grid, headers and label. It keeps them as the
        /// workspace settings read by the label's LostFocus and by zoom, closes the dialog, and
        /// writes them to XML when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, Boolean f_bSave)
        {
            try
            {
                
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

              
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
               
                // The same font goes to the grid, its cell style and its headers, so zoom, which
                // reads DefaultCellStyle, starts from the chosen size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;

                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // The dialog is closed from inside its own event; the Dispose after ShowDialog in
                // the click handler then releases it.
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }

                // Updated last, so the last-row style in CellPainting is rebuilt at the new size
                // on the next paint.
                m_nCurrentFont = Convert.ToInt32(f_objVisualSettings.m_nFontSize);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        #endregion Export To Excel

        #region "Print Event Handlers"
        /// <summary>
        /// Builds the print header from Tag (the title plus the last-update text) and the four
        /// combo values, with Instrument Type starting a second line, then shows the base print
        /// preview for the grid.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();

                string sFilterName = base.Tag.ToString() + " >>Exchange:" + m_TPComboBoxExchange.Text.ToString() +
                    "\nInstrument Type:" + m_TPComboIntrumentType.Text.ToString() +
                    " >>Instrument Name:" + m_TPComboInstrumentName.Text.ToString() +
                    " >>Book Indicator:" + m_TPComboBookIndicator.Text.ToString();

                this.SetPrinterParameters(m_dgvGridView, this.Text, sFilterName);
                this.PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Uses the same header text as the preview and sends the grid straight to Print. Unlike
        /// the preview, an exception here is not caught.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string sFilterName = base.Tag.ToString() + " >>Exchange:" + m_TPComboBoxExchange.Text.ToString() +
                    "\nInstrument Type:" + m_TPComboIntrumentType.Text.ToString() +
                    " >>Instrument Name:" + m_TPComboInstrumentName.Text.ToString() +
                    " >>Book Indicator:" + m_TPComboBookIndicator.Text.ToString();

            this.SetPrinterParameters(m_dgvGridView, this.Text, sFilterName);
            this.Print();
        }

        /// <summary>
        /// Checking saves the docked position, detaches the form from its MDI parent and floats it.
        /// Unchecking moves it back to the saved position before FloatChildWindow(false).
        /// m_bIsFloatWindow is read back into this check in SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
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
        
        /// <summary>
        /// Shows or hides the border and caption. Resetting Size to m_objWindowTitleSize afterwards
        /// stops the change of border style from leaving the window at a different size; that size
        /// is refreshed at load and each time the context menu opens.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                m_bIsTitileVisible = true;
                
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.None;
                m_bIsTitileVisible = false;
                
            }
           
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Shows or hides the filter header panel; m_bIsHeaderVisible is read back into the menu
        /// check in SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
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
        #endregion "Print Event Handlers"

        #region ScrollBars
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Applies the choice to the grid and to the base ScrollBars property, then checks exactly
        /// one submenu item, so the submenu behaves like a radio group. SetAttributes calls it with
        /// the stored value to bring the menu in line.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Clearing every item first is what leaves only the matching item checked after
                // the switch.
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        {
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                        }
                    case ScrollBars.None:
                        {
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        }
                    case ScrollBars.Horizontal:
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case ScrollBars.Vertical:
                        {
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        #endregion ScrollBars

        #region Zoom In-Zoom Out

        /// <summary>
        /// Reads the cell font size rounded to whole points and adds 2 while it is 20 or less, so
        /// the largest result is 22; at 21 or 22 nothing changes. Example: 8.25 rounds to 8 and
        /// becomes 10. The new size goes to cells and headers, and into the workspace settings when
        /// they exist.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
               
                    this.BringToFront();
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    if (m_nCurrentFont <= 20)
                    {
                        m_nCurrentFont = m_nCurrentFont + 2;                        
                        m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                        // The workspace copy is updated so that later code reading
                        // m_objVisualSettingWorkSpace sees the zoomed size.
                        if (!(null == m_objVisualSettingWorkSpace))
                        {
                            m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                        }
                    }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Subtracts 2 while the rounded size is 10 or more, so the smallest result is 8; at 9
        /// nothing changes. Example: 10 becomes 8, and 8.25 rounds to 8, which is left as is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                
                    this.BringToFront();
                    m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                    if (m_nCurrentFont >= 10)
                    {
                        m_nCurrentFont = m_nCurrentFont - 2;                       
                        m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                        m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                        if (!(null == m_objVisualSettingWorkSpace))
                        {
                            m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                        }
                    }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        #endregion Zoom In-Zoom Out


        /// <summary>
        /// Outside a workspace load the filter criteria are reset first. The segment name is then
        /// stored in the criteria and in m_strExchangeName, and the instrument types are refilled
        /// for the segment id. The refill selects a type, which carries the cascade on to the
        /// names, the book indicators and the request.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckWorkSpaceLoad == false)
                {
                    ResetFilterCriteria();
                }
                m_strExchangeName = m_TPComboBoxExchange.Text;
                string l_strSegmentName = m_TPComboBoxExchange.Text;

                m_stFilterCriteria.m_strSegmentName = l_strSegmentName;


                string l_strSegmentId = "";
                int l_nSegmentId = 0;

                l_strSegmentName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSegmentName;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegmentName);
                
                // A -1 from the fill, for a segment without LEVEL1 privilege or an error, ends the
                // handler with no type selected, so no request follows.
                if (-1 == FillInstrumentComboBox(l_nSegmentId))
                {
                    return;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Stores the type in the filter criteria and refills the names; the name selection carries
        /// the cascade on to the book indicators and the request.
        /// </summary>
        private void m_TPComboIntrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentType = m_TPComboIntrumentType.Text;

            FillInstrumentNameComboBox(m_TPComboIntrumentType.Text);
        }

        /// <summary>
        /// Also called directly with null arguments from the grid's right-click handler, so it must
        /// not use sender or e. Row-based actions need at least one row, and the bond view also
        /// needs the BOND_SENSITIVITY_VIEW_CCIL privilege. Export Excel needs the EXPORT_TO_EXCEL
        /// privilege, rows, more than three columns and the CUIFunctions.ExportToExcel switch.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount != 0)
                {
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                    m_ToolStripMenuItemTimeAndSales.Enabled = true;
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CNFS,
                             (int)Constants.FunctionalityId.BOND_SENSITIVITY_VIEW_CCIL))
                        m_ToolStripMenuItemBondSensitivityView.Enabled = true;
                    else
                        m_ToolStripMenuItemBondSensitivityView.Enabled = false;

                }
                else
                {
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemGetQuote.Enabled = false;
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;
                    m_ToolStripMenuItemBondSensitivityView.Enabled = false;
                }

                if ((0 == CUIFunctions.IsUserPrivilegesAllowed((int)Constants.SegmentId.CNFS, (int)Constants.FunctionalityId.EXPORT_TO_EXCEL)))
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
                        // Three or fewer columns is treated like an empty grid for export.
                        if (m_dgvGridView.Columns.Count <= 3)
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
                }

                // Recording the size here keeps the title toggle's target current with any
                // resizing the user did since load.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Stores the new width in m_objColumnInfo at the slot given by the column's display index,
        /// the on-screen position, not the column index.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Clicking the header panel, like releasing on the grid, brings this child window to the
        /// front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// Re-captures the whole layout after a column is dragged, so the profile held in
        /// m_objColumnInfo follows the new order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);

                this.m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// One-time setup on a normal load. It loads the column profile, builds the columns,
        /// attaches the context menu, fills the exchange combo (which starts the first request),
        /// hooks the timer, and applies the visual settings, radio state, scroll bars and label.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = m_strTitle;
                m_objWindowTitleSize = this.Size;

                // Web UI settings are read only when the base holds no profile yet.
                if (null == base.m_objColumnInfo)
                {
                    base.m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref base.m_objColumnInfo);
                }

                // A profile with fewer than 13 selected columns is discarded; for example, a
                // stored profile with 12 columns is replaced by the default profile for this
                // form's Name.
                if (m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns < 13)
                {
                    base.m_objColumnInfo = new CUIColumnInfo();
                    ReturnDefaultProfile(ref m_objColumnInfo, this.Name);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = m_ContextMenuStrip;

                // Filling the exchange combo selects an item, whose handler cascades to the first
                // FormAndProcessRequest before the lines below run.
                FillExchangeComboBox();
                StartRefreshTimer();

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // When the base has VisualSettings, the workspace structure is applied. Otherwise
                // settings are read from the web settings, kept as the workspace copy and applied.
                if (null != this.VisualSettings)
                 {

                    CVisualSettingStructure objVisualStructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualStructure);

                 }
             else
                {
                    m_objVisualSetting = new CVisualSettingStructure();

                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                     SetVisualSetting(m_objVisualSetting);
                }

                 // Sets the radios from the base Price and Yield values. Exactly one true selects
                 // that button. Both true checks All. Both false sets All to false, which leaves
                 // the designer default By Price checked. A change in Checked raises that button's
                 // handler, which starts another cycle.
                 bool bPrice = Price;
                 bool bYield = Yield;

                 if (((bPrice == false) && (bYield == true)) || ((bPrice == true) && (bYield == false)))
                 {
                     m_RadioButtonByPrice.Checked = Price;
                     m_RadioButtonByYield.Checked = Yield;
                 }
                 else
                 {
                     m_RadioButtonByAll.Checked = Price;
                 }
            
             // Re-applies the stored scroll-bar choice so the grid and the submenu checks match
             // it.
             SetScrollBars(this.ScrollBars);

             // Restores the label text and visibility; setting Text raises TextChanged, which
             // writes the same value back to m_strLabel.
             m_TxtBoxLabel.Text = m_strLabel;
             m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }
        /// <summary>
        /// Adds Key, SymbolForChart and SeriesForChart columns to the first raw table and fills
        /// them per row from CCCILRBINDSOMTouchlineInfo.CreateKey and the row's description fields.
        /// It then sets each cell that converts to a decimal zero to DBNull, so zeros show blank.
        /// It runs inside ProcessFunctionAsync's lock; the lock here is taken again by the same
        /// thread, which C# monitors allow.
        /// </summary>
        private void CreateChartKey()
        {
            int nSegmentId =0;
            int nInstrumentType = 0;
            string sInstrumentIssueId = "";
            string sInstrument = "";
            int nTPILCode = 0;
            string sInstrumentName = "";
            string sInstrumentValue = "";
            string sSymbol_SeriesForChart = "";
            string sSymbol_SymbolChart = "";
            string sKey = "";
            string sSymbol = "";
            int nExpiryDate = 0;
            string sExpiryDateValue = "";
            string sMarketType="";
            string sBookIndicator="";
            string sSettlementIndicatorValue="";
            String sInstrumentShortDescription = "";
            string sSettlementIndicator="";
            string sChartSymbol = "";
            string sCombSymbol = "";
            char cCategoryIndicator='\0';
            char cSymbolType = '\0';
            int nMaturityDate=0;
            try
            {
                // The lock guards against ProcessWebRequest clearing the set while rows are being
                // edited.
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {                       

                        // Columns are added only once. On a refilter of the cached table they
                        // already exist, and the rows are processed again.
                        if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int iLoop = 0; iLoop < m_objDataSet.Tables[0].Rows.Count; iLoop++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                sSymbol = m_objDataSet.Tables[0].Rows[iLoop]["Symbol"].ToString();
                            }
                            sCombSymbol = sSymbol;

                            // The code column may be named nFTCode or TPILCode. Rows with code 0
                            // get no key or chart symbol, but their zero cells are still blanked
                            // below.
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                nTPILCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iLoop]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                nTPILCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iLoop]["TPILCode"]);
                            }

                            if (nTPILCode != 0)
                            {

                                // Only the exchange text "CCIL" selects the NDS-OM segment; for
                                // any other text nSegmentId stays at its initial 0 and no keys are
                                // made.
                                if (m_strExchangeName == "CCIL")
                                {
                                    nSegmentId = CommonConstants.Segment_CCIL_RBI_NDS_OM;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                {
                                    sInstrumentShortDescription = m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentShortDescription"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iLoop]["nInstrumentType"]);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    sInstrumentIssueId = m_objDataSet.Tables[0].Rows[iLoop]["sISIN"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    sInstrumentName = m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentName"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue"))
                                {
                                    sInstrumentValue = m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentValue"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                {
                                    sInstrument = m_objDataSet.Tables[0].Rows[iLoop]["sInstrument"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                {
                                    sMarketType = m_objDataSet.Tables[0].Rows[iLoop]["sMarketType"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                {
                                    sBookIndicator = m_objDataSet.Tables[0].Rows[iLoop]["sBookIndicator"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                {
                                    sSettlementIndicator = m_objDataSet.Tables[0].Rows[iLoop]["sSettlementIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                {
                                    sSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[iLoop]["sSettlementIndicatorValue"].ToString();
                                }


                                // The maturity date is read with a fallback of 0.
                                if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                {

                                    nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[iLoop]["nMaturityDate"]);
                                }
                                else
                                {
                                    nMaturityDate = 0;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                {
                                    sExpiryDateValue = m_objDataSet.Tables[0].Rows[iLoop]["sMaturityDateValue"].ToString();
                                    // SeriesForChart first takes the maturity date text; when a
                                    // key is made, it is overwritten with the chart symbol below.
                                    m_objDataSet.Tables[0].Rows[iLoop]["SeriesForChart"] = sExpiryDateValue;
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    cSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[iLoop]["cSymbolType"]);
                                }

                               
                                cCategoryIndicator ='N';

                                if (nSegmentId == CommonConstants.Segment_CCIL_RBI_NDS_OM)
                                {

                                    // A failed key skips that row only. Later rows still get
                                    // their keys, and their zero cells are blanked.
                                    if (-1 == CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(nSegmentId, nInstrumentType, nTPILCode, Encoding.ASCII.GetBytes(sInstrumentIssueId), Encoding.ASCII.GetBytes(sInstrument), Encoding.ASCII.GetBytes(sSettlementIndicator), Encoding.ASCII.GetBytes(sInstrumentShortDescription), Encoding.ASCII.GetBytes(sMarketType), Encoding.ASCII.GetBytes(sBookIndicator), Convert.ToByte(cSymbolType), ref sKey))
                                    {
                                        continue;
                                    }
                                    m_objDataSet.Tables[0].Rows[iLoop]["Key"] = sKey;

                                    // The chart symbol joins the description, the segment string,
                                    // the instrument value, the maturity text, the market type,
                                    // the book indicator and the settlement value with spaces.
                                    // Yield rows put "Y" right after the description, so a
                                    // description "GS2033" starts "GS2033 " for price rows and
                                    // "GS2033Y " for yield rows.
                                    if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                    {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[iLoop]["cSymbolType"]) == "P")
                                    {
                                        sChartSymbol = sInstrumentShortDescription.Trim() +
                                        " " + CCommonConstants.LORVADEX_SEGMENT_CCIL_RBI_NDS_OM + " " + sInstrumentValue +
                                       " " + sExpiryDateValue + " " + sMarketType + " " +
                                       sBookIndicator + " " + sSettlementIndicatorValue;
                                    }
                                    else if (Convert.ToString(m_objDataSet.Tables[0].Rows[iLoop]["cSymbolType"]) == "Y")
                                    {
                                        sChartSymbol = sInstrumentShortDescription.Trim() +
                                        "Y " + CCommonConstants.LORVADEX_SEGMENT_CCIL_RBI_NDS_OM + " " + sInstrumentValue +
                                       " " + sExpiryDateValue + " " + sMarketType + " " +
                                       sBookIndicator + " " + sSettlementIndicatorValue;
                                    }
                                    }
                                    // Both chart columns get the same symbol; the Chart action
                                    // reads SymbolForChart for its title and Key for its series.
                                    m_objDataSet.Tables[0].Rows[iLoop]["SymbolForChart"] = sChartSymbol;
                                    m_objDataSet.Tables[0].Rows[iLoop]["SeriesForChart"] = sChartSymbol;
                                    
                                }

                            }
                            // Every column of the row is tried. Text that does not convert throws
                            // and is skipped by the empty catch, and DBNull also throws, so only
                            // numeric zeros are blanked. For example, "0.0000" becomes DBNull
                            // while "SG" stays.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if(Convert.ToDecimal(m_objDataSet.Tables[0].Rows[iLoop][j])== 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[iLoop][j] = DBNull.Value;
                                    }
                            }
                                catch (Exception)
                                {
                                }
                        }
                    }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }
        #region Label

        /// <summary>
        /// Shows or hides the label strip; m_bIsLabelVisible is read back into the menu check in
        /// SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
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
        /// <summary>
        /// Selects the placeholder text, LABELTEXT upper-cased to match the box's forced upper
        /// case, so typing replaces it. It also switches to menu colours while editing; LostFocus
        /// restores the workspace colours.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == CommonConstants.LABELTEXT.ToUpper())
                m_TxtBoxLabel.SelectAll();

            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends the edit and leads to LostFocus. Any
        /// other key clears the placeholder first; this comparison uses the untrimmed text, unlike
        /// MouseDown.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                 m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == CommonConstants.LABELTEXT.ToUpper())
                m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Keeps the base m_strLabel in step with every edit, so the current label is what gets
        /// kept for the window.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Restores the colours from m_objVisualSettingWorkSpace, which SetAttributes assigns
        /// during setup and the settings dialog replaces.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        #endregion

        /// <summary>
        /// Needs at least one row and more than three columns. It takes the row of the first
        /// selected cell, reads its Key and SymbolForChart, and treats the text before the first
        /// '|' of the key as the segment id. For the NDS-OM segment the title is "CCIL " plus the
        /// trimmed symbol; otherwise it is a leading space plus the symbol.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            string l_sSeries, sOpenChart, sChartTitle;
            string m_objWindowName="";
            try
            {
                
                if (m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 3)
                {

                    int nSegmentId = 0;
                    l_sSeries = "";
                    sOpenChart = "";
                    sChartTitle = "";

                    // With no selected cell, series and title stay empty, and the event below is
                    // still raised with them.
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int rowindex = m_dgvGridView.SelectedCells[0].RowIndex;

                        try
                        {
                            if (m_dgvGridView.Rows[rowindex].Cells["Key"].Value != null
                          && m_dgvGridView.Rows[rowindex].Cells["Key"].Value != "")
                            {
                                l_sSeries = m_dgvGridView.Rows[rowindex].Cells["Key"].Value.ToString();
                            }

                            if (m_dgvGridView.Rows[rowindex].Cells["SymbolForChart"].Value != null
                             && m_dgvGridView.Rows[rowindex].Cells["SymbolForChart"].Value != "")
                            {
                                sOpenChart = Convert.ToString(m_dgvGridView.Rows[rowindex].Cells["SymbolForChart"].Value);

                            }
                            // Only the first '|'-separated part is used. If it is not a number,
                            // Convert.ToInt32 throws, the catch swallows the exception and
                            // nSegmentId stays 0.
                            string[] sSegment;
                            sSegment = l_sSeries.Split('|');
                            
                            nSegmentId = Convert.ToInt32(sSegment[0]);
                        }
                        catch (Exception)
                        {
                        }

                        if (nSegmentId == CommonConstants.Segment_CCIL_RBI_NDS_OM)
                        {
                            m_objWindowName = "CCIL";
                        }

                        // Example: segment NDS-OM and symbol "GS2033 ..." give the title "CCIL
                        // GS2033 ...".
                        sChartTitle = m_objWindowName + " " + sOpenChart.Trim();
                    }
                    fireApplychartevent(m_nMsgType, m_strViewType, l_sSeries, sChartTitle);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Collects each distinct non-empty Key from all grid rows, passes the list by reference
        /// through InsertMsgCode and raises the market watch export event. The shared list is
        /// cleared afterwards, so the next export starts empty.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                string sKey = "";

                if (m_dgvGridView.RowCount > 0)
                {
                    m_objArrayKeyCollection.Clear();

                    for (int iLoop = 0; iLoop < m_dgvGridView.Rows.Count; iLoop++)
                    {
                        if (m_dgvGridView.Rows[iLoop].Cells["Key"].Value != null
                         && m_dgvGridView.Rows[iLoop].Cells["Key"].Value != "")
                        {
                            sKey = m_dgvGridView.Rows[iLoop].Cells["Key"].Value.ToString();
                        }

                        if ((sKey != "") && (sKey != null))
                        {
                            // Contains on the boxed cell value keeps a key that appears on several
                            // rows from being sent twice.
                            if (!(m_objKeyArrayList.Contains(m_dgvGridView.Rows[iLoop].Cells["Key"].Value)))
                            {
                                m_objKeyArrayList.Add((m_dgvGridView.Rows[iLoop].Cells["Key"].Value));
                            }
                        }
                    }
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);

                    fireEventExportToMarketWatch(m_objKeyArrayList);
                    m_objKeyArrayList.Clear();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// On a right-click, the menu items are first enabled for the current data, then the cell
        /// under the pointer is selected, so the actions that read SelectedCells have a row to act
        /// on. A hit on a header (index -1) selects nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_ContextMenuStrip_Opening(null, null);

                DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);

                if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                {
                    m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                }
            }
        }


        /// <summary>
        /// A drag with the left button goes to the base m_DgvControl_MouseMove; the designer sets
        /// AllowDrop on the grid.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Needs rows and more than three columns. It reads Key from the row of the first selected
        /// cell and, if the key is non-empty, raises the quote event with instrument type 0.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            int l_nRowIndex = 0;
            
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;

            int l_nInstrumentType = 0;
            string sKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                    sKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            // Without a selection, or when the grid has no Key column, sKey stays empty and no
            // quote is requested.
            if (sKey == "" || sKey == null)
            {
                return;
            }
            
           AttachGetQuoteEvent(this, sKey, l_nInstrumentType);
           
        }

        

        /// <summary>
        /// Uses the same row and key rules as Get Quote, then raises the time-and-sales event with
        /// instrument type 0.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            int l_nRowIndex = 0;
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                return;

            int l_nInstrumentType = 0;
            string sKey = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                    sKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (sKey == "" || sKey == null)
            {
                return;
            }
            
            AttachTimeAndSalesEvent(sKey, l_nInstrumentType);
        }

        /// <summary>
        /// Shows or hides the price and yield columns to match the radio choice. All shows all nine
        /// named columns, By Yield hides the four price columns and By Price hides the four yield
        /// columns; sInstDesc is shown in every case. Missing columns are skipped, and
        /// CallBackOnMainThread runs this after each bind.
        /// </summary>
        private void CheckVisiblity()
        {
            try
            {

                if (m_RadioButtonByAll.Checked)
                {
                    if (m_dgvGridView.Columns.Contains("sInstDesc"))
                    {
                        m_dgvGridView.Columns["sInstDesc"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        m_dgvGridView.Columns["nLastTradedPrice"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nClosePrice"))
                    {
                        m_dgvGridView.Columns["nClosePrice"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        m_dgvGridView.Columns["nNetChange"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("%Change"))
                    {
                        m_dgvGridView.Columns["%Change"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedYield"))
                    {
                        m_dgvGridView.Columns["nLastTradedYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nCloseYield"))
                    {
                        m_dgvGridView.Columns["nCloseYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChangeYield"))
                    {
                        m_dgvGridView.Columns["nNetChangeYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("%ChangeYield"))
                    {
                        m_dgvGridView.Columns["%ChangeYield"].Visible = true;
                    }

                }

                else if (m_RadioButtonByYield.Checked)
                {
                    if (m_dgvGridView.Columns.Contains("sInstDesc"))
                    {
                        m_dgvGridView.Columns["sInstDesc"].Visible = true;
                    }
                        
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        m_dgvGridView.Columns["nLastTradedPrice"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("nClosePrice"))
                    {
                        m_dgvGridView.Columns["nClosePrice"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        m_dgvGridView.Columns["nNetChange"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("%Change"))
                    {
                        m_dgvGridView.Columns["%Change"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedYield"))
                    {
                        m_dgvGridView.Columns["nLastTradedYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nCloseYield"))
                    {
                        m_dgvGridView.Columns["nCloseYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChangeYield"))
                    {
                        m_dgvGridView.Columns["nNetChangeYield"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("%ChangeYield"))
                    {
                        m_dgvGridView.Columns["%ChangeYield"].Visible = true;
                    }

                }

                else if (m_RadioButtonByPrice.Checked)
                {
                    if (m_dgvGridView.Columns.Contains("sInstDesc"))
                    {
                        m_dgvGridView.Columns["sInstDesc"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        m_dgvGridView.Columns["nLastTradedPrice"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nClosePrice"))
                    {
                        m_dgvGridView.Columns["nClosePrice"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        m_dgvGridView.Columns["nNetChange"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("%Change"))
                    {
                        m_dgvGridView.Columns["%Change"].Visible = true;
                    }

                    if (m_dgvGridView.Columns.Contains("nLastTradedYield"))
                    {
                        m_dgvGridView.Columns["nLastTradedYield"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("nCloseYield"))
                    {
                        m_dgvGridView.Columns["nCloseYield"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("nNetChangeYield"))
                    {
                        m_dgvGridView.Columns["nNetChangeYield"].Visible = false;
                    }

                    if (m_dgvGridView.Columns.Contains("%ChangeYield"))
                    {
                        m_dgvGridView.Columns["%ChangeYield"].Visible = false;
                    }

                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Acts only when this button becomes checked. Unchecking the previous button also raises
        /// CheckedChanged, and this check keeps that second event from starting another cycle. It
        /// sets price-only flags, then refilters a cached table or fetches when there is none.
        /// </summary>
        private void m_RadioButtonByPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonByPrice.Checked)
            {
                m_stFilterCriteria.m_bPrice = true;
                m_stFilterCriteria.m_bYield = false;

                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                {
                    m_bAllowWebServiceCall = false;
                }
                else
                {
                    m_bAllowWebServiceCall = true;
                }

                FormAndProcessRequest();
            }
            
        }

        /// <summary>
        /// Acts only when this button becomes checked: it sets yield-only flags and then refilters
        /// or fetches, following the same cache test as By Price.
        /// </summary>
        private void m_RadioButtonByYield_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonByYield.Checked)
            {
                m_stFilterCriteria.m_bPrice = false;
                m_stFilterCriteria.m_bYield = true;

                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                {
                    m_bAllowWebServiceCall = false;
                }
                else
                {
                    m_bAllowWebServiceCall = true;
                }

                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Acts only when this button becomes checked: it sets both flags and then refilters or
        /// fetches, following the same cache test.
        /// </summary>
        private void m_RadioButtonByAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonByAll.Checked)
            {
                m_stFilterCriteria.m_bPrice = true;
                m_stFilterCriteria.m_bYield = true;

                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                {
                    m_bAllowWebServiceCall = false;
                }
                else
                {
                    m_bAllowWebServiceCall = true;
                }

                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Each paint of a data cell restyles the cell of the same column in the last grid row,
        /// where ProcessFunctionAsync appends TOTAL. The style is light blue and bold, in the
        /// grid's font family at m_nCurrentFont points. The checks replace a value only when it
        /// differs, so repeated paints do not keep creating Font objects.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    if (m_dgvGridView.Rows.Count > 0)
                    {
                            DataGridViewCellStyle l_objStyle = m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Cells[e.ColumnIndex].Style;
                            if (l_objStyle.ForeColor != System.Drawing.Color.LightBlue)
                                l_objStyle.ForeColor = System.Drawing.Color.LightBlue;
                            // The style counts as current only if size, bold style and family all
                            // match; a zoom or settings change fails the size test and rebuilds
                            // the font once per column.
                            if (l_objStyle.Font == null || l_objStyle.Font.Size != (float)m_nCurrentFont || l_objStyle.Font.Style != (m_dgvGridView.Font.Style | FontStyle.Bold) || l_objStyle.Font.FontFamily.Name != m_dgvGridView.Font.FontFamily.Name)
                                l_objStyle.Font = new Font(m_dgvGridView.Font.FontFamily, (float)m_nCurrentFont, m_dgvGridView.Font.Style | FontStyle.Bold);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }

        /// <summary>
        /// Raises the copy-object event with this window; errors are logged at info level.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyVolumeToppers", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, LogStructureUICategory.LEVEL_INFO);
            }
        }

        /// <summary>
        /// Raises the cut-object event with this window; errors are logged at info level.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyVolumeToppers", "m_ToolStripMenuItemCutObject_Click()", ex.Message, LogStructureUICategory.LEVEL_INFO);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Records the minimised state and clears the maximised flag for use by the Restore menu
        /// item.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// On the first restore after a workspace load, the default size and location are applied
        /// and the flag is cleared. Otherwise a maximised window returns to m_objRestoreSize and
        /// m_objLocation, and both flags are cleared.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        this.Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Does the data work for one cycle under the m_objDataSet lock. It fetches through
        /// RaiseBaseEvent when allowed, adds keys and blanks zeros, builds sInstDesc, filters into
        /// a new m_objDataSetMain with a TOTAL row, and sets the last-update text. With no tables
        /// nothing is built, and m_objDataSetMain keeps the previous result.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            if(m_objDataSet != null)
            { 
                lock (m_objDataSet)
                {
                    // A refilter skips the service call and works on the rows already held in
                    // m_objDataSet.
                    if (m_bAllowWebServiceCall == true)
                    {
                        RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    }

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();

                        if (m_objDataSet.Tables[0].Columns.Count > 0)
                        {
                            // sInstDesc is added once. The TOTAL row writes to it, so it must
                            // exist in the table before the copy below.
                            if (m_objDataSet.Tables[0].Columns.Contains("sInstDesc") == false)
                            {
                                m_objDataSet.Tables[0].Columns.Add(new DataColumn("sInstDesc"));
                            }

                            // The description joins the short description, name, value, market
                            // type, book indicator and settlement value with spaces, and yield
                            // rows get "Y" right after the short description. Rows of any other
                            // symbol type are left as they are.
                            for (int iLoop = 0; iLoop < m_objDataSet.Tables[0].Rows.Count; iLoop++)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[iLoop]["cSymbolType"]) == "P")
                                    {
                                        m_objDataSet.Tables[0].Rows[iLoop]["sInstDesc"] = m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentShortDescription"].ToString() +
                                        " " + m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentName"].ToString() +
                                        " " + m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentValue"] +
                                        " " + m_objDataSet.Tables[0].Rows[iLoop]["sMarketType"] + " " +
                                        m_objDataSet.Tables[0].Rows[iLoop]["sBookIndicator"] + " " + m_objDataSet.Tables[0].Rows[iLoop]["sSettlementIndicatorValue"];
                                    }
                                    else if (Convert.ToString(m_objDataSet.Tables[0].Rows[iLoop]["cSymbolType"]) == "Y")
                                    {
                                        m_objDataSet.Tables[0].Rows[iLoop]["sInstDesc"] = m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentShortDescription"].ToString() + "Y " +
                                        m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentName"].ToString() +
                                        " " + m_objDataSet.Tables[0].Rows[iLoop]["sInstrumentValue"] +
                                        " " + m_objDataSet.Tables[0].Rows[iLoop]["sMarketType"] + " " +
                                        m_objDataSet.Tables[0].Rows[iLoop]["sBookIndicator"] + " " + m_objDataSet.Tables[0].Rows[iLoop]["sSettlementIndicatorValue"];
                                    }
                                }
                            }
                            
                        }

                        
                        // Example of a final filter: By Yield with REGULAR and ALL gives
                        // "[sBookIndicator] ='RGLR' AND [sMarketType] NOT LIKE 'WHIS' AND
                        // [cSymbolType] = 'Y'". Without a cSymbolType column no symbol clause is
                        // added.
                        if (m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            DataView view = new DataView();
                            view = m_objDataSet.Tables[0].DefaultView;

                            if((m_stFilterCriteria.m_bPrice) && (m_stFilterCriteria.m_bYield))
                            {
                              if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if (m_strFilterString == "")
                                    {
                                        m_strFilterString = "[cSymbolType] = 'P'";
                                    }
                                    else
                                    {
                                        m_strFilterString = m_strFilterString + " AND [cSymbolType] = 'P'" ;
                                    }
                                }
                            }
                            else if ((m_stFilterCriteria.m_bPrice))
                            {
                                m_stFilterCriteria.m_bPrice = true;
                                m_stFilterCriteria.m_bYield = false;
                                
                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if (m_strFilterString == "")
                                    {
                                        m_strFilterString = "[cSymbolType] = 'P'";
                                    }
                                    else
                                    {
                                        m_strFilterString = m_strFilterString + " AND [cSymbolType] = 'P'" ;
                                    }
                                }

                            }

                            else if ((m_stFilterCriteria.m_bYield))
                            {
                                m_stFilterCriteria.m_bPrice = false;
                                m_stFilterCriteria.m_bYield = true;

                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if (m_strFilterString == "")
                                    {
                                        m_strFilterString = "[cSymbolType] = 'Y'";
                                    }
                                    else
                                    {
                                        m_strFilterString = m_strFilterString + " AND [cSymbolType] = 'Y'";
                                    }
                                }

                            }
                             
                          
                            // The filter is set on the table's DefaultView, and ToTable copies
                            // only the matching rows into a new table. The TOTAL row below is
                            // therefore added to the copy and never to the cached raw table.
                            if (m_strFilterString != "")
                            {
                                view.RowFilter = m_strFilterString;
                            }

                           
                            m_objDataSetMain = new DataSet();
                            DataTable tblDistinct = view.ToTable();

                           

                            m_objDataSetMain.Tables.Add(tblDistinct);

                            if (m_objDataSetMain.Tables.Count != 0)
                            {
                                if (m_objDataSetMain.Tables[0].Rows.Count != 0)
                                {
                                    // TOTAL sums nTradedVolume over the filtered rows and skips
                                    // empty cells, including those blanked from zero. Example: 150
                                    // and 250.5 with one blank give 400.5, stored as "400.5000".
                                    // Only sInstDesc and the volume are set on that row.
                                    double iVolume = 0;

                                    if (m_objDataSetMain.Tables[0].Columns.Contains("nTradedVolume"))
                                    {
                                        for (int iLoop = 0; iLoop < m_objDataSetMain.Tables[0].Rows.Count; iLoop++)
                                        {
                                            if (Convert.ToString(m_objDataSetMain.Tables[0].Rows[iLoop]["nTradedVolume"]) != "")
                                            {
                                                iVolume = iVolume + Convert.ToDouble(m_objDataSetMain.Tables[0].Rows[iLoop]["nTradedVolume"]);
                                            }
                                        }
                                    }

                                    DataRow drRow = m_objDataSetMain.Tables[0].NewRow();
                                    drRow["sInstDesc"] = "TOTAL";
                                    drRow["nTradedVolume"] = Convert.ToDouble(iVolume).ToString("0.0000");

                                    m_objDataSetMain.Tables[0].Rows.Add(drRow);

                                }

                                
                            }


                            if (m_objDataSet.Tables[1] != null && m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if ((m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp")) == true)
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                    {
                                        DateTime LocalDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString());

                                        // The timestamp is shifted by LORVADEX_TIME_ZONE_OFFSET
                                        // seconds and then shown as day, full month name, year,
                                        // hours and minutes. For example, "05-March-2024 14:30".
                                        m_strLastUpdateTime = LocalDate.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        

                                        // The suffix starts with three spaces and "LUT : ", and "
                                        // IST" is appended only when the offset constant is 0.
                                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                        }
                                    }
                                    else
                                    {
                                        // A present but empty timestamp clears the suffix; with no
                                        // second table the suffix stays empty from
                                        // ProcessWebRequest.
                                        m_strLastUpdateTime = "";
                                    }
                                }
                                
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Binds the filtered copy to the grid, hides the key and chart helper columns, and sets
        /// the title and Tag with the last-update text. It then applies column visibility for the
        /// radio choice and restarts the refresh timer. The timer is also restarted after an
        /// exception, so refreshing carries on after a failed bind.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                #region Using DataGridView Control

                if (m_objDataSetMain != null)
                {
                    lock (m_objDataSetMain)
                    {
                        // Unbinding first makes the grid drop the old table before the new one is
                        // attached.
                        m_dgvGridView.DataSource = null;

                        if (m_objDataSetMain.Tables.Count > 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSetMain.Tables[0];
                        }

                        #region Chart & MarketWatch Implementation

                        // Key and the chart columns stay in the data for the menu actions but are
                        // hidden from view.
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

                        #endregion Chart
                    }
                }

                #endregion Using DataGridView Control

                #region "SetWindow Title Bar"

                // The window text changes only when the title bar is visible, but Tag is always
                // updated; print and print preview read Tag for their header.
                if (base.IsTitleVisible)
                {
                    this.Text = m_strTitle + m_strLastUpdateTime;
                }

                base.Tag = m_strTitle + m_strLastUpdateTime;
                CheckVisiblity();
                m_objRefreshTimer.Start();

                #endregion "SetWindow Title bar"
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Sends only the current row's Key, passed by reference through InsertMsgCode, to the bond
        /// sensitivity view event. The menu enables this item only when there are rows and the bond
        /// view privilege is held.
        /// </summary>
        private void m_ToolStripMenuItemBondSensitivityView_Click(object sender, EventArgs e)
        {
            try
            {
                string sKey = "";

                if (m_dgvGridView.RowCount > 0)
                {
                    m_objArrayKeyCollection.Clear();
                    ArrayList objKeyArrayList = new ArrayList();
                    objKeyArrayList.Add(m_dgvGridView.CurrentRow.Cells["Key"].Value);

                    CUIFunctions.InsertMsgCode(ref objKeyArrayList);

                    fireEventExportToBondView(objKeyArrayList);
                    objKeyArrayList.Clear();
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemBondSensitivityView_Click()", ex.Message, LogStructureUICategory.LEVEL_ERROR);
            }
        }
        #endregion "Events"
    }
}
