/*
 * Lets the scrip watch re-request a symbol's data when its filter panel changes, choosing between
 * continuous and contract data and between a date-range filter and a fixed day choice. The apply
 * handler copies the two filter check boxes into flags and reads the expiry epoch from the
 * pipe-separated key. For continuous data it looks up the segment's expiries to rank that epoch,
 * then adds or strips an index prefix ending in "@@" on the key before passing it to
 * StartProcessing. The day combo shows or hides the date controls, clears both check boxes and
 * then runs the same apply path, so both handlers end in one request.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using System.Drawing;
using System.Collections.Generic;
using TickerPlant_Global;
using TickerPlant_LME;
using TickerPlant_DerivativePricer;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Common;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TorveZo;

namespace TickerPlant_UI
{
    /// <summary>
    /// CFrmScripWatch plays pivotal role in displaying realtime and historical sources in a grid or row format.
    /// </summary>
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        #region delegates
        /// <summary>
        /// delegate target method declaration for GetArrExpiryDates
        /// </summary>
        public delegate void m_objGetArrExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol,
                                                    int f_nFTCode, ref ArrayList f_objArrList);
        /// <summary>
        /// Same shape as the ArrayList variant above, but the expiry dates are returned in a
        /// SortedList passed by reference.
        /// </summary>
        public delegate void m_objGetExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol,
                                                 int f_nFTCode, ref SortedList f_objSortedList);
        /// <summary>
        /// Like the SortedList variant but without the FT code argument.
        /// </summary>
        public delegate void m_objGetSortedExpiryDates(int f_nSegmentId, int f_nInstrumentType, string f_strSymbol,
                                                       ref SortedList f_objSortedList);
        /// <summary>
        /// Fills the string passed by reference with a CSV line built from a row's values and its
        /// market watch data info.
        /// </summary>
        public delegate void m_objGetCSVString(object[] f_objValue, ref string f_strCSVString, CMarketWatchDataInfo l_objMarKetWatchDataInfo);
        public delegate void SendEventDelBCastRequest(string[] f_arrKeys, short f_nControlBCastType);
        public delegate void SendEventBCastRequest(CFrmScripWatch f_objfrmScripWatch, string f_arrKeys);
        public delegate ArrayList GetEventBCastRequest();
        /// <summary>
        /// Takes a title, the grid to export and the key it shows.
        /// </summary>
        public delegate void DelegateOpenExcelTickWatch(string f_strTitle, DataGridView f_dgvGridView, string f_strKeyInfo);
        public delegate void GetSymbolDetailFromKey(CFrmScripWatch f_objfrmScripWatch, string f_arrKeys);
        /// <summary>
        /// Returns a short and fills the symbol text passed by reference for the given key.
        /// </summary>
        public delegate short m_objGetChartTitle(string f_strKey, ref string f_strSymbolInfo);
        #endregion

        
        #region private members

        private Panel m_PanelHeader;
        private CTickerPlantComboBox m_ComboBoxDays;
        private Button m_BtnMultipleSource;
        private CTickerPlantRadioButton m_RadioBtnContractData;
        private CTickerPlantRadioButton m_RadioBtnContinuousData;
        private Button m_BtnApply;
        private CTickerPlantDateTimePicker m_TPDateTimePickerFilterFromDate;

        private Label m_labelFilterStartDate;
        private CheckBox m_CheckBoxFilter;
        private CTickerPlantDateTimePicker m_TPDateTimePickerFilterToDate;
        private Label m_LabelFilterTo;
        private CheckBox m_TPCheckBoxGridFilter;
        /// <summary>
        /// The segment, instrument type and message type are passed unchanged to StartProcessing by
        /// the apply handler; the segment also picks which expiry lookup runs.
        /// </summary>
        private int m_nSegmentId;
        private int m_nInstrumentType;
        private int m_nMsgType;
        /// <summary>
        /// Holds an eCONTINUOUS value: CONTINUOUS (1) or NON_CONTINUOUS (0), written on every apply
        /// that reaches the key step.
        /// </summary>
        private int m_ContinuousContractType;
        /// <summary>
        /// Set to true when a day choice other than the first hides the date filter and shrinks the
        /// header.
        /// </summary>
        private bool m_bIsFilterCollapsed;
        /// <summary>
        /// These two flags track the grid and excel filter check boxes; the apply handler and both
        /// CheckedChanged handlers keep them equal to the boxes' Checked state.
        /// </summary>
        private bool m_ChkGridFilter;
        private bool m_ChkExcelFilter;
        // repeats m_strFormName of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs: public string m_strFormName;
        // repeats m_strActualKeyInfo of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs: private string m_strActualKeyInfo;
        /// <summary>
        /// Day-choice values that start at 1.
        /// </summary>
        private enum NOOFDAYS
        {
            /// <summary>
            /// for current day
            /// </summary>
            CURRENTDAY_STRING = 1,
            /// <summary>
            /// for previous day
            /// </summary>
            PREVIOUSDAY_STRING = 2
        };

        #endregion

        #region public Properties

        /// <summary>
        /// Exposes the contract type chosen on the last apply and lets other code set it; setting
        /// it does not change the radio buttons or re-request data.
        /// </summary>
        public int ContinuousContractType
        {
            get
            {
                return m_ContinuousContractType;
            }
            set
            {
                m_ContinuousContractType = value;
            }
        }

        #endregion

        // repeats m_objNSEDataInfo of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs: private CNSEDataInfo m_objNSEDataInfo;
        // repeats m_objMCXDataInfo of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs: private CMCXDataInfo m_objMCXDataInfo;
        // repeats m_objNCDEXDataInfo of TickerPlant_UI/CFrmScripWatch.ConstructorLoadAndVisualSettings.cs: private CNCDEXDataInfo m_objNCDEXDataInfo;


        #region events

        /// <summary>
        /// m_BtnApply_Click
        /// </summary>
        /// <param name="f_Sender"></param>
        /// <param name="f_EventArgs"></param>
        private void m_BtnApply_Click(object f_Sender, EventArgs f_EventArgs)
        {
            try
            {
                // The flags are copied before the empty-key check, so they are stored even when no
                // request follows.
                if (m_TPCheckBoxGridFilter.Checked) // grid data filter
                {
                    m_ChkGridFilter = true;
                }
                else
                {
                    m_ChkGridFilter = false;
                }

                if (m_CheckBoxFilter.Checked)// excel data filter
                {
                    m_ChkExcelFilter = true;
                }
                else
                {
                    m_ChkExcelFilter = false;
                }

                // With an empty key there is no epoch to rank and nothing to request, so the
                // handler stops here.
                if (m_strActualKeyInfo.Equals(""))
                {
                    return;
                }

                ArrayList arrExpDate = new ArrayList();
                string strKey = "";
                int nExpIndex = 0;
                int nExpiryEpoch = 0;

                // This if has no braces and governs only the switch; the key-building if further
                // down checks the radio button again because the MCX branch may clear it.
                if (m_RadioBtnContinuousData.Checked)
                switch (m_nSegmentId)
                {
                    case (int)eMarketSegmentId.MCXCOMM:
                        // The key is split on '|' and fields 2, 3 and 4 are read. An "N@@" prefix
                        // attaches to field 0, so these indexes still line up on a key that
                        // already has a prefix.
                        int nCode = Convert.ToInt32(m_strActualKeyInfo.Split('|')[2]);
                        int nInstrumentType = Convert.ToInt32(m_strActualKeyInfo.Split('|')[3]);
                        nExpiryEpoch = Convert.ToInt32(m_strActualKeyInfo.Split('|')[4]);

                        // The expiries are sorted ascending so that position 0 is the nearest
                        // expiry and the match below can rank the key's epoch.
                        m_objMCXDataInfo.GetExpiryDates(nInstrumentType, ref arrExpDate);
                        arrExpDate.Sort();

                        // Each comparison reads one more position. If the list is shorter than the
                        // position being read, ArrayList throws, the catch logs it and no request
                        // is started. Example: sorted expiries [100, 200, 300] with a key epoch of
                        // 200 gives nExpIndex 2.
                        if (Convert.ToInt32(arrExpDate[0]) == nExpiryEpoch)
                        {
                            nExpIndex = 1;
                        }
                        else if (Convert.ToInt32(arrExpDate[1]) == nExpiryEpoch)
                        {
                            nExpIndex = 2;
                        }
                        else if (Convert.ToInt32(arrExpDate[2]) == nExpiryEpoch)
                        {
                            nExpIndex = 3;
                        }
                        else if (Convert.ToInt32(arrExpDate[3]) == nExpiryEpoch)
                        {
                            // A match on the fourth, fifth or sixth expiry has no continuous
                            // index. The handler switches the radio buttons to contract data, so
                            // the key step takes the contract path.
                            nExpIndex = 0;
                            m_RadioBtnContinuousData.Checked = false;
                            m_RadioBtnContractData.Checked = true;
                        }
                        else if (Convert.ToInt32(arrExpDate[4]) == nExpiryEpoch)
                        {
                            nExpIndex = 0;
                            m_RadioBtnContinuousData.Checked = false;
                            m_RadioBtnContractData.Checked = true;
                        }
                        else if (Convert.ToInt32(arrExpDate[5]) == nExpiryEpoch)
                        {
                            nExpIndex = 0;
                            m_RadioBtnContinuousData.Checked = false;
                            m_RadioBtnContractData.Checked = true;
                        }
                        break;
                    case (int)eMarketSegmentId.NSE_COMM:
                    case (int)eMarketSegmentId.NSE_FUTIDX:
                        // The NSE branches pass the exchange code from field 2 and the instrument
                        // name from field 3 to the lookup. Field 4 is still the expiry epoch.
                        int nExchCode = Convert.ToInt32(m_strActualKeyInfo.Split('|')[2]);
                        String l_nInstrName = m_strActualKeyInfo.Split('|')[3].ToString();
                        nExpiryEpoch = Convert.ToInt32(m_strActualKeyInfo.Split('|')[4]);

                        m_objNSEDataInfo.GetExpiryDates(nExchCode, l_nInstrName, ref arrExpDate);
                        arrExpDate.Sort();

                        // Here only the first three expiries are ranked. If none matches,
                        // nExpIndex stays 0, the continuous radio stays checked and the key gets a
                        // "0@@" prefix.
                        if (Convert.ToInt32(arrExpDate[0]) == nExpiryEpoch)
                        {
                            nExpIndex = 1;
                        }
                        else if (Convert.ToInt32(arrExpDate[1]) == nExpiryEpoch)
                        {
                            nExpIndex = 2;
                        }
                        else if (Convert.ToInt32(arrExpDate[2]) == nExpiryEpoch)
                        {
                            nExpIndex = 3;
                        }
                        break;
                    case (int)eMarketSegmentId.NCDEX_COMM:
                        // NCDEX looks up expiries by the name in field 8 rather than by the
                        // exchange code read just before it.
                        int l_nExchCode = Convert.ToInt32(m_strActualKeyInfo.Split('|')[2]);
                        String l_sName = m_strActualKeyInfo.Split('|')[8].ToString();
                        nExpiryEpoch = Convert.ToInt32(m_strActualKeyInfo.Split('|')[4]);

                        m_objNCDEXDataInfo.GetExpiryDates(l_sName, ref arrExpDate);
                        arrExpDate.Sort();

                        if (Convert.ToInt32(arrExpDate[0]) == nExpiryEpoch)
                        {
                            nExpIndex = 1;
                        }
                        else if (Convert.ToInt32(arrExpDate[1]) == nExpiryEpoch)
                        {
                            nExpIndex = 2;
                        }
                        else if (Convert.ToInt32(arrExpDate[2]) == nExpiryEpoch)
                        {
                            nExpIndex = 3;
                        }
                        break;
                    default:
                        break;
                }

                // The radio state is read after the switch, because the MCX branch may have
                // changed it.
                if (m_RadioBtnContinuousData.Checked)
                {
                    m_ContinuousContractType = (int)eCONTINUOUS.CONTINUOUS;
                    // The rank is added only once. Example: nExpIndex 2 and key "K" give "2@@K". A
                    // key that already has a prefix is kept as it is, even if the rank just
                    // computed differs.
                    if (!m_strActualKeyInfo.Contains("@@"))
                    {
                        strKey = String.Concat(nExpIndex, "@@", m_strActualKeyInfo);
                    }
                    else
                    {
                        strKey = m_strActualKeyInfo;
                    }
                }
                else
                {
                    m_ContinuousContractType = (int)eCONTINUOUS.NON_CONTINUOUS;
                    nExpIndex = 0;
                    // Contract data drops any continuous prefix by taking the text after the first
                    // "@@". Example: "2@@K" becomes "K".
                    if (m_strActualKeyInfo.Contains("@@"))
                    {
                        strKey = m_strActualKeyInfo.Split(new String[] { "@@" }, StringSplitOptions.None)[1];
                    }
                    else
                    {
                        strKey = m_strActualKeyInfo;
                    }
                }
                if (m_strActualKeyInfo != "")
                {
                    // The request uses the form's stored segment, instrument type and message type
                    // together with the adjusted key.
                    StartProcessing(m_nSegmentId, m_nInstrumentType, m_nMsgType, strKey);                
                }
            }
            catch (Exception l_Ex)
            {
                // Exceptions from parsing the key fields, the expiry lookups or StartProcessing
                // end here and are logged under the form name.
                CErrorLog.WriteLog(this.m_strFormName, "m_BtnApply_Click()", l_Ex.Message);
            }
        }

        /// <summary>
        /// m_CheckBoxFilter_CheckedChanged
        /// </summary>
        /// <param name="f_Sender"></param>
        /// <param name="f_EventArgs"></param>
        private void m_CheckBoxFilter_CheckedChanged(object f_Sender, EventArgs f_EventArgs)
        {
            // Keeps the excel filter flag in step with its box between applies.
            if (m_CheckBoxFilter.Checked)
            {
                m_ChkExcelFilter = true;
            }
            else
            {
                m_ChkExcelFilter = false;
            }
        }

        /// <summary>
        /// m_ComboBoxDays_SelectedIndexChanged
        /// </summary>
        /// <param name="f_Sender"></param>
        /// <param name="f_EventArgs"></param>
        private void m_ComboBoxDays_SelectedIndexChanged(object f_Sender, EventArgs f_EventArgs)
        {
            try
            {
                // Any selection after the first hides the date range and both filter check boxes,
                // unchecks them and collapses the header to 40 pixels. The first selection shows
                // them again.
                if (m_ComboBoxDays.SelectedIndex > 0)
                {
                    m_TPDateTimePickerFilterToDate.Visible = false;
                    m_TPDateTimePickerFilterFromDate.Visible = false;
                    m_labelFilterStartDate.Visible = false;
                    m_LabelFilterTo.Visible = false;
                    m_CheckBoxFilter.Visible = false;
                    m_TPCheckBoxGridFilter.Visible = false;
                    // Both boxes are unchecked so the apply below stores false for both flags and
                    // the request runs unfiltered.
                    m_CheckBoxFilter.Checked = false;
                    m_TPCheckBoxGridFilter.Checked = false;
                    m_BtnApply.Visible = false;
                    m_BtnMultipleSource.Enabled = false;
                    // The multiple source button is given the expand image and disabled while the
                    // filter stays collapsed.
                    m_BtnMultipleSource.BackgroundImage = TickerPlant_UI.Properties.Resources.toggle_expand;
                    m_PanelHeader.Height = 40;
                    m_bIsFilterCollapsed = true;
                    m_BtnMultipleSource.Visible = false;
                    m_BtnMultipleSource.BackColor = Color.FromKnownColor(KnownColor.ControlDarkDark);
                    m_CheckBoxFilter.Checked = false;
                    m_TPCheckBoxGridFilter.Checked = false;
                    // The handler ignores its arguments, so passing null works. The request reruns
                    // at once with the new day choice.
                    m_BtnApply_Click(null, null);                    
                }
                else
                {
                    m_TPDateTimePickerFilterToDate.Visible = true;
                    m_TPDateTimePickerFilterFromDate.Visible = true;
                    // The date range is reset to run from midnight today until the current time.
                    m_TPDateTimePickerFilterFromDate.Value = DateTime.Now.Date;
                    m_TPDateTimePickerFilterToDate.Value = DateTime.Now;
                    m_labelFilterStartDate.Visible = true;
                    m_LabelFilterTo.Visible = true;
                    m_CheckBoxFilter.Visible = true;
                    m_TPCheckBoxGridFilter.Visible = true;
                    m_BtnApply.Visible = true;
                    m_BtnMultipleSource.Enabled = true;
                    m_BtnMultipleSource.Visible = true;
                    m_BtnMultipleSource.BackColor = Color.FromKnownColor(KnownColor.Control);
                    m_CheckBoxFilter.Checked = false;
                    m_TPCheckBoxGridFilter.Checked = false;
                    // Both boxes are cleared before this call, so the reopened filter starts with
                    // no filtering until the user ticks a box and applies.
                    m_BtnApply_Click(null, null);
                }
            }
            catch (Exception l_Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboBoxDays_SelectedIndexChanged()", l_Ex.Message, (Int16)eLOGGER_CATEGORY.ERROR);
            }
        }

        /// <summary>
        /// m_TPCheckBoxGridFilter_CheckedChanged
        /// </summary>
        /// <param name="f_Sender"></param>
        /// <param name="f_EventArgs"></param>
        private void m_TPCheckBoxGridFilter_CheckedChanged(object f_Sender, EventArgs f_EventArgs)
        {
            // Keeps the grid filter flag in step with its box between applies.
            if (m_TPCheckBoxGridFilter.Checked)
            {
                m_ChkGridFilter = true;
            }
            else
            {
                m_ChkGridFilter = false;
            }
        }

        #endregion
    }//end of CFrmScripWatch
}//end of namespace TP UI
