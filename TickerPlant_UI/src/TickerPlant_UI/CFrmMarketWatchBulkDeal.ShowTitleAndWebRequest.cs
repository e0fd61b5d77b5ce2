/*
 * Builds the window caption and column visibility of the bulk-deal market watch, starts a data
 * request, builds the request filter string, applies colours and fonts, and rebuilds the grid
 * columns from a column profile. ShowTitle picks its caption from the segment, operation code,
 * form type and row count, and appends m_strLastUpdateTime. ProcessWebRequest clears
 * m_strLastUpdateTime, so until it is set again, captions built with rows present get no time
 * suffix. Every caption built is also copied into m_strSetTempTitle, whether it went to Text or to
 * Tag. Each method except FillFilterCriteria catches its own exceptions and logs only the message,
 * so a failure leaves the form partly updated and is not passed to the caller.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_UI;
using System.Drawing;

namespace TickerPlant_UI
{ 
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        /// <summary>
        /// Sets the caption from the arguments, then sets column visibility from the member fields
        /// m_nSegmentID, m_nInstrumentType and m_nOprationCode, not from the arguments. When
        /// IsTitleVisible is true the caption goes to Text and shows on the window. Otherwise it is
        /// stored only in Tag and the window text is not changed. Any combination that matches no
        /// branch leaves Text, Tag and m_strSetTempTitle as they were. For example, NSE with
        /// operation code 3, or an instrument type other than Equity or F_AND_O in the online
        /// branch.
        /// </summary>
        void ShowTitle(int f_nSegmentID, int f_nInstrumentType, String f_strCompanyName, int f_nOprationCode)
        {
            try
            {
                // For NSE, operation code 1 is honoured only on the form type
                // "CFrmMarketWatchBulkDealExchangeRepoted", and code 2 only on
                // "CFrmMarketWatchBulkDealOnline". A code that does not match the form type sets
                // no caption, but the column step below still runs.
                if (f_nSegmentID == (int)EXCHANGE.NSE)
                {
                    if (f_nOprationCode == 1 && m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                    {

                        if (IsTitleVisible)
                        {
                            // During a workspace load with a non-empty Source, Source replaces the
                            // passed company name and is also stored in m_strCompanyName. This
                            // runs before the empty-name test, so an empty argument still gets a
                            // suffix when Source is set.
                            if (CheckWorkSpaceLoad == true && Source != "")
                            {
                                f_strCompanyName = Source;
                                m_strCompanyName = Source;
                            }
                            // Example with m_strTitle "T": an empty company name gives "NSE T",
                            // and company "ABC" gives "NSE T - ABC".
                            if (f_strCompanyName == "")
                            {
                                this.Text = "NSE " + m_strTitle;
                                m_strSetTempTitle = this.Text;
                            }
                            else
                            {
                                this.Text = "NSE " + m_strTitle + " - " + f_strCompanyName;
                                m_strSetTempTitle = this.Text;
                            }
                        }
                        else
                        {
                            // Same text as the visible branch above, but written to Tag.
                            // m_strSetTempTitle gets the string directly, because Text is not the
                            // source here.
                            if (CheckWorkSpaceLoad == true && Source != "")
                            {
                                f_strCompanyName = Source;
                                m_strCompanyName = Source;
                            }
                            if (f_strCompanyName == "")
                            {
                                this.Tag = "NSE " + m_strTitle;
                                m_strSetTempTitle = "NSE " + m_strTitle;
                            }
                            else
                            {
                                this.Tag = "NSE " + m_strTitle + " - " + f_strCompanyName;
                                m_strSetTempTitle = "NSE " + m_strTitle + " - " + f_strCompanyName;

                            }
                        }
                    }
                    else if (f_nOprationCode == 2 && m_strFormType == "CFrmMarketWatchBulkDealOnline")
                    {
                        // Online mode adds the last update time only when the grid has rows. The
                        // time is appended with no separator. With m_strTitle "T" and time "X"
                        // this gives "Equity -T (Online)  - NSEX", with two spaces before the dash
                        // because of the two literals.
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            if (IsTitleVisible)
                            {
                                // Only Equity and F_AND_O get a caption here. The prefix "Equity
                                // -" or "FAO -" follows f_nInstrumentType.
                                if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                                {
                                    this.Text = "Equity -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                    m_strSetTempTitle = this.Text;
                                }
 
                                else if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.F_AND_O)
                                {
                                    this.Text = "FAO -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                    m_strSetTempTitle = this.Text;
                                }
 
                            }
                            else
                            {
                                if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                                {
                                    this.Tag = "Equity -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                    m_strSetTempTitle = "Equity -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                }
                                else if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.F_AND_O)
                                {
                                    this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                    m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NSE" + m_strLastUpdateTime;
                                }
                            }
                        }
                        else
                        {
                            // An empty grid gives the same caption without the time suffix, for
                            // example "FAO -T (Online)  - NSE".
                            if (IsTitleVisible)
                            {
                                if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                                {
                                    this.Text = "Equity -" + m_strTitle + " (Online) " + " - NSE";
                                    m_strSetTempTitle = this.Text;
                                }

                                else if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.F_AND_O)
                                {
                                    this.Text = "FAO -" + m_strTitle + " (Online) " + " - NSE";
                                    m_strSetTempTitle = this.Text;
                                }

                            }
                            else
                            {
                                if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                                {
                                    this.Tag = "Equity -" + m_strTitle + " (Online) " + " - NSE";
                                    m_strSetTempTitle = "Equity -" + m_strTitle + " (Online) " + " - NSE";
                                }
                                else if (f_nInstrumentType == (int)LORVADEX_INSTRUMENT.F_AND_O)
                                {
                                    this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NSE";
                                    m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NSE";
                                }
                            }
                        }
                    }
                }
                else if (f_nSegmentID == (int)EXCHANGE.BSE)
                {
                    // BSE exchange-reported captions follow the NSE rules exactly, including the
                    // Source override, with the prefix "BSE".
                    if (f_nOprationCode == 1 && m_strFormType == "CFrmMarketWatchBulkDealExchangeRepoted")
                    {

                        if (IsTitleVisible)
                        {
                            if (CheckWorkSpaceLoad == true && Source != "")
                            {
                                f_strCompanyName = Source;
                                m_strCompanyName = Source;
                            }
                            if (f_strCompanyName == "")
                            {
                                this.Text = "BSE " + m_strTitle;
                                m_strSetTempTitle = this.Text;
                            }
                            else
                            {
                                this.Text = "BSE " + m_strTitle + " - " + f_strCompanyName;
                                m_strSetTempTitle = this.Text;
                            }
                        }
                        else
                        {
                            if (CheckWorkSpaceLoad == true && Source != "")
                            {
                                f_strCompanyName = Source;
                                m_strCompanyName = Source;
                            }
                            if (f_strCompanyName == "")
                            {
                                this.Tag = "BSE " + m_strTitle;
                                m_strSetTempTitle = "BSE " + m_strTitle;
                            }
                            else
                            {
                                this.Tag = "BSE " + m_strTitle + " - " + f_strCompanyName;
                                m_strSetTempTitle = "BSE " + m_strTitle + " - " + f_strCompanyName;

                            }
                        }
                    }
                    else if (f_nOprationCode == 2 && m_strFormType == "CFrmMarketWatchBulkDealOnline")
                    {
                        // BSE online always uses the "Equity -" prefix, whatever f_nInstrumentType
                        // is. The visibility and row tests are nested in the opposite order to
                        // NSE, but the four results are the same.
                        if (IsTitleVisible)
                        {
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                this.Text = "Equity -" + m_strTitle + " (Online) " + " - BSE" + m_strLastUpdateTime;
                                m_strSetTempTitle = this.Text;
                            }
                            else
                            {
                                this.Text = "Equity -" + m_strTitle + " (Online) " + " - BSE";
                                m_strSetTempTitle = this.Text;
                            }
                        }
                        else
                        {
                            if (m_dgvGridView.Rows.Count > 0)
                            {
                                this.Tag = "Equity -" + m_strTitle + " (Online) " + " - BSE" + m_strLastUpdateTime;
                                m_strSetTempTitle = "Equity -" + m_strTitle + " (Online) " + " - BSE" + m_strLastUpdateTime;
                            }
                            else
                            {
                                this.Tag = "Equity -" + m_strTitle + " (Online) " + " - BSE";
                                m_strSetTempTitle = "Equity -" + m_strTitle + " (Online) " + " - BSE";
                            }
                        }
                    }
                }
                else if (f_nSegmentID == (int)EXCHANGE.MCX)
                {
                    // MCX, and the NCDEX, NSE_CURRENCY and MCX_SX branches after it, test neither
                    // the operation code nor the form type. They always use "FAO -", and only the
                    // exchange suffix differs. The row count alone decides whether
                    // m_strLastUpdateTime is appended.
                    if (IsTitleVisible)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - MCX" + m_strLastUpdateTime;
                            m_strSetTempTitle = this.Text;
                        }
                        else
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - MCX";
                            m_strSetTempTitle = this.Text;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - MCX" + m_strLastUpdateTime;
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - MCX" + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - MCX";
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - MCX";
                        }
                    }
                }
                else if (f_nSegmentID == (int)EXCHANGE.NCDEX)
                {
                    // Same pattern as MCX, with the suffix " - NCDEX".
                    if (IsTitleVisible)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - NCDEX" + m_strLastUpdateTime;
                            m_strSetTempTitle = this.Text;
                        }
                        else
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - NCDEX";
                            m_strSetTempTitle = this.Text;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NCDEX" + m_strLastUpdateTime;
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NCDEX" + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NCDEX";
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NCDEX";
                        }
                    }
                }
                else if (f_nSegmentID == (int)EXCHANGE.NSE_CURRENCY)
                {
                    // Same pattern, with the suffix " - NSE-CUR".
                    if (IsTitleVisible)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR" + m_strLastUpdateTime;
                            m_strSetTempTitle = this.Text;
                        }
                        else
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR";
                            m_strSetTempTitle = this.Text;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR" + m_strLastUpdateTime;
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR" + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR";
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - NSE-CUR";
                        }
                    }
                }
                else if (f_nSegmentID == (int)EXCHANGE.MCX_SX)
                {
                    // Same pattern, with the suffix " - MCX-SX".
                    if (IsTitleVisible)
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX" + m_strLastUpdateTime;
                            m_strSetTempTitle = this.Text;
                        }
                        else
                        {
                            this.Text = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX";
                            m_strSetTempTitle = this.Text;
                        }
                    }
                    else
                    {
                        if (m_dgvGridView.Rows.Count > 0)
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX" + m_strLastUpdateTime;
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX" + m_strLastUpdateTime;
                        }
                        else
                        {
                            this.Tag = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX";
                            m_strSetTempTitle = "FAO -" + m_strTitle + " (Online) " + " - MCX-SX";
                        }
                    }
                }

                // Only NSE or BSE equity can show the high and low price columns, and only when
                // the stored operation code is 2. Each column lookup is guarded by Contains, so a
                // profile without that column is skipped instead of throwing.
                if (((m_nSegmentID == (int)EXCHANGE.NSE) && (m_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)) || ((m_nSegmentID == (int)EXCHANGE.BSE) && (m_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)))
                {

                    // Online equity view: shows high and low, and hides symbol info and contracts
                    // traded.
                    if (m_nOprationCode == 2)
                    {
                        if (m_dgvGridView.Columns.Contains("nHighPrice"))
                            m_dgvGridView.Columns["nHighPrice"].Visible = true;
                        if (m_dgvGridView.Columns.Contains("nLowPrice"))
                            m_dgvGridView.Columns["nLowPrice"].Visible = true;

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SSYMBOL_INFO].Visible = false;
                        if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                            m_dgvGridView.Columns["nContractsTraded"].Visible = false;
                    }
                    else
                    {
                        if (m_dgvGridView.Columns.Contains("nHighPrice"))
                            m_dgvGridView.Columns["nHighPrice"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("nLowPrice"))
                            m_dgvGridView.Columns["nLowPrice"].Visible = false;
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SSYMBOL_INFO].Visible = true;
                        if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                            m_dgvGridView.Columns["nContractsTraded"].Visible = true;
                    }
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("nHighPrice"))
                        m_dgvGridView.Columns["nHighPrice"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("nLowPrice"))
                        m_dgvGridView.Columns["nLowPrice"].Visible = false;
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSYMBOL_INFO))
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SSYMBOL_INFO].Visible = true;
                    if (m_dgvGridView.Columns.Contains("nContractsTraded"))
                        m_dgvGridView.Columns["nContractsTraded"].Visible = true;
                }
            }
            catch (Exception l_err)
            {
                // The message is logged under the CONVERTER_ERROR type. If an exception occurs
                // partway, the caption may already be updated while the columns are not.
                CErrorLog.WriteLog(m_strFormName, "ShowTitle()", l_err.Message, (byte)GLOBAL_ERROR_TYPES.CONVERTER_ERROR);
            }
        }

        /// <summary>
        /// Resets the per-request state, then hands the window and the request to RaiseBaseEvent,
        /// which can assign m_objDataSet through the ref argument.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Cleared so that captions built before a new time is recorded show no stale time.
                m_strLastUpdateTime = "";
                // Nulled first. If RaiseBaseEvent throws before assigning, m_objDataSet stays null
                // instead of holding the previous result.
                m_objDataSet = null;
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
            }
            catch (Exception l_err)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", l_err.Message, (byte)GLOBAL_ERROR_TYPES.CONVERTER_ERROR);
            }
        }

        /// <summary>
        /// Builds the request filter as pipe-separated "key=value" pairs. The keys are the integer
        /// values of the LORVADEX_LANG members. The string both starts and ends with '|', so later
        /// pairs can be appended with no leading separator. For example, with FT code 5 and
        /// instrument "EQ", it begins "|&lt;nFTCode&gt;=5|&lt;sInstrument&gt;=EQ|". The return
        /// value is always 0.
        /// </summary>
        private Int16 FillFilterCriteria(ref String f_strFilter, int f_nSegmentId, int f_nInstrumentType, Int16 l_nMsgCode, int l_nFTCode, String f_strInstrument, Int32 f_nUnderlyingUniqueIdentifier, Int32 f_nExpiryDate, double f_nStrikePrice, byte[] f_btOptionType, String f_strExchangeSymbol, int l_nOprationCode)
        {
            // A non-null option type is decoded as ASCII bytes. A null one is sent as the literal
            // "XX". Every other pair is the same in both branches.
            if (f_btOptionType != null)
            {


                // The numbers are turned into text with the current culture's formatting. For
                // example, a strike price of 1250.5 becomes "1250.5" or "1250,5" depending on the
                // culture.
                f_strFilter = '|'.ToString() + (int)LORVADEX_LANG.nFTCode + "=" + l_nFTCode + '|'.ToString() + (int)LORVADEX_LANG.sInstrument + "=" + f_strInstrument + '|'.ToString() + (int)LORVADEX_LANG.nUnderlyingUniqueIdentifier + "=" + f_nUnderlyingUniqueIdentifier + '|'.ToString() + (int)LORVADEX_LANG.nExpiryDate + "=" + f_nExpiryDate + '|'.ToString() + (int)LORVADEX_LANG.nStrikePrice + "=" + f_nStrikePrice + '|'.ToString() + (int)LORVADEX_LANG.nOptionType + "=" + System.Text.Encoding.ASCII.GetString(f_btOptionType) + '|'.ToString() + (int)LORVADEX_LANG.nOprationCode + "=" + l_nOprationCode + '|'.ToString();
            }
            else
            {
                f_strFilter = '|'.ToString() + (int)LORVADEX_LANG.nFTCode + "=" + l_nFTCode + '|'.ToString() + (int)LORVADEX_LANG.sInstrument + "=" + f_strInstrument + '|'.ToString() + (int)LORVADEX_LANG.nUnderlyingUniqueIdentifier + "=" + f_nUnderlyingUniqueIdentifier + '|'.ToString() + (int)LORVADEX_LANG.nExpiryDate + "=" + f_nExpiryDate + '|'.ToString() + (int)LORVADEX_LANG.nStrikePrice + "=" + f_nStrikePrice + '|'.ToString() + (int)LORVADEX_LANG.nOptionType + "=" + "XX" + '|'.ToString() + (int)LORVADEX_LANG.nOprationCode + "=" + l_nOprationCode + '|'.ToString();
            }

            // With no config, the filter ends after the operation code pair. Otherwise at most one
            // branch adds the minimum value and volume pairs. Because the string already ends in
            // '|', each added pair starts directly with its key and ends with '|'.
            if (m_objBulkDealConfig != null)
            {
                // Each branch takes its thresholds from a different pair of config fields. Any
                // segment and instrument pair not listed, such as BSE with F_AND_O, adds nothing.
                if (f_nSegmentId == (int)EXCHANGE.NSE && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.F_AND_O)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dNSEFAOValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nNSEFAOVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.NCDEX && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dNCDEXFAOValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nNCDEXFAOVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.NSE_CURRENCY && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dNSECURFAOValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nNSECURFAOVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.NSE && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dNSEEQValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nNSEEQVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.BSE && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dBSEEQValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nBSEEQVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.MCX && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dMCXFAOValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nMCXFAOVolume + '|'.ToString();
                }
                else if (f_nSegmentId == (int)EXCHANGE.MCX_SX && f_nInstrumentType == (int)LORVADEX_INSTRUMENT.Equity)
                {
                    f_strFilter += (int)LORVADEX_LANG.nMinfaoValue + "=" + m_objBulkDealConfig.m_dMCXSXFAOValue + '|'.ToString() + (int)LORVADEX_LANG.nMinfaoVolume + "=" + m_objBulkDealConfig.m_nMCXSXFAOVolume + '|'.ToString();
                }
            }

            return 0;
        }

        /// <summary>
        /// Copies grid colours, border style and font from the settings. It also keeps the tick and
        /// row colours in member fields, then styles the heading box and column headers.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The even-row colour is also used for the grid background, so the empty area
                // below the last row matches the even rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // The font is built from the settings as they are. An invalid name or size raises
                // an exception that is logged, and the colours set before it remain applied.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                //Set label Back Color
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                //Set label Fore Color
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A null font name or a zero size switches to Tahoma 12 with style 1, which is
                // FontStyle.Bold. This avoids calling the Font constructor with no name or a zero
                // size.
                if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
                {
                    Font l_objLblfont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxHeading.Font = l_objLblfont;
                }
                else
                {
                    Font l_objLblfont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxHeading.Font = l_objLblfont;
                }

                //Column color
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Runs after the heading font is set, so the panel takes the height the heading
                // box has with its new font.
                m_PanelLable.Height = m_TxtBoxHeading.Height;
            }
            catch (Exception l_err)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", l_err.Message, (byte)GLOBAL_ERROR_TYPES.CONVERTER_ERROR);
            }
        }

        /// <summary>
        /// Replaces all grid columns with those in the profile. AutoGenerateColumns is turned off
        /// so that binding a data source cannot add columns beyond the profile.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used. If
                // the count is larger than the array, an exception is logged and the columns added
                // so far remain.
                for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
                {
                    // The ASCII-decoded name is used as the column name, the lookup key and the
                    // DataPropertyName. It must match the data column name byte for byte,
                    // including any padding bytes, for binding and the Contains tests in ShowTitle
                    // to find it.
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
                    // Width and alignment come from the profile. The header cell gets the same
                    // alignment as the data cells.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;

                    // Indexing by l_nIndex reaches the column just added, because the collection
                    // was cleared before the loop.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception l_err)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", l_err.Message, (byte)GLOBAL_ERROR_TYPES.CONVERTER_ERROR);
            }
        }
    }
}
