/*
 * Builds the stock screener's menu and Apply handlers: printing the grid with a heading, saving
 * the column layout, toggling the label, header and title, floating the window out of its MDI
 * parent, and re-running the screen. Printing reads the active range limits from
 * m_objStockScreenerConfig and the matching numeric m_d fields, packs them four per line into a
 * heading, and hands grid and heading to SetPrinterParameters before calling Print. Apply pushes
 * the saved column profile and the chosen company initials into the grid and the filter criteria,
 * then calls FormAndProcessRequest. The visibility and float handlers store their state in m_b
 * flags and restore a stored size or location.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using FennoRel;
using TickerPlant_MCX_SE;
using TickerPlant_CCIL;
using TickerPlant_LME;
using TickerPlant_BSECOM;
using TickerPlant_NSECOM;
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
using TickerPlant_INTL_FOREX;

using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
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
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;


namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : frmUIBaseAsync
    {

        #region TOOLSTRIP MENU EVENTS

        /// <summary>
        /// Prints the window
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Any exception from building the heading or printing is caught and logged below, so a
            // failure skips the print rather than leaving the menu handler.
            try
            {
                // Fourteen line buffers that together hold the filter summary, four filter entries
                // per buffer; a buffer left empty is dropped when the heading is assembled.
                string strArray = "";
                string strArray2 = "";
                string strArray3 = "";
                string strArray4 = "";
                string strArray5 = "";
                string strArray6 = "";
                string strArray7 = "";
                string strArray8 = "";
                string strArray9 = "";
                string strArray10 = "";
                string strArray11 = "";
                string strArray12 = "";
                string strArray13 = "";
                string strArray14 = "";

                // The filter list belongs to frmUIBase and is reached through the type, not this
                // instance, so it is replaced with a new empty list before each print; otherwise
                // entries from an earlier print would be repeated.
                frmUIBase.m_strFilterArray = new ArrayList();
                //Display Exchange, Source, m_strLastUpdate, and column filters along with static text
                string strTitle = "Equity >>" + "Fundamental Screener >> " + m_TPComboExchange.Text;
                // Adds the company initials segment only when a value is chosen. The trailing
                // newline means the last-update part appended at the end starts on a fresh line,
                // e.g. "Equity >>Fundamental Screener >> NSE >> Initials: A" then ">> 10:30".
                if (m_TPComboCompanyInitials.Text.ToUpper() != "" && m_TPComboCompanyInitials.Text.ToUpper() != null)
                {
                    strTitle = strTitle + " >> " + m_LabelCompanyInitials.Text + m_TPComboCompanyInitials.Text + "\n";
                }
                // With no screener configuration, no filter entries are added and the heading
                // carries only the exchange, initials and last update.
                if (m_objStockScreenerConfig != null)
                {
                    // Each of the 27 criteria has a Min and a Max pair of checks, 54 in all. A
                    // bound is printed only when its config string is neither null nor empty, but
                    // the printed number comes from the form's matching m_d field, not from that
                    // string.
                    if (m_objStockScreenerConfig.m_strLTPMin != null && m_objStockScreenerConfig.m_strLTPMin != "")
                    {
                        // Each entry is the label constant followed by the number and six spaces
                        // of padding, so entries placed on one printed line stay visually apart.
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_LTP_VALUE + m_dLTPMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strLTPMax != null && m_objStockScreenerConfig.m_strLTPMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_LTP_VALUE + m_dLTPMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strMarketCapMin != null && m_objStockScreenerConfig.m_strMarketCapMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_MCAP_VALUE + m_dMarketCapMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strMarketCapMax != null && m_objStockScreenerConfig.m_strMarketCapMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_MCAP_VALUE + m_dMarketCapMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesTTMMin != null && m_objStockScreenerConfig.m_strNetSalesTTMMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NETSALES_TTM_VALUE + m_dNetSalesMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesTTMMax != null && m_objStockScreenerConfig.m_strNetSalesTTMMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NETSALES_TTM_VALUE + m_dNetSalesMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strESPMin != null && m_objStockScreenerConfig.m_strESPMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_ESP_VALUE + m_dESPMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strESPMax != null && m_objStockScreenerConfig.m_strESPMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_ESP_VALUE + m_dESPMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPERatioMin != null && m_objStockScreenerConfig.m_strPERatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PE_VALUE + m_dPERatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPERatioMax != null && m_objStockScreenerConfig.m_strPERatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PE_VALUE + m_dPERatioMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPBRatioMin != null && m_objStockScreenerConfig.m_strPBRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PB_VALUE + m_dPBRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPBRatioMax != null && m_objStockScreenerConfig.m_strPBRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PB_VALUE + m_dPBRatioMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPSRatioMin != null && m_objStockScreenerConfig.m_strPSRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PS_VALUE + m_dPSRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPSRatioMax != null && m_objStockScreenerConfig.m_strPSRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PS_VALUE + m_dPSRatioMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFaceValueMin != null && m_objStockScreenerConfig.m_strFaceValueMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FACE_VALUE + m_dFaceValueMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFaceValueMax != null && m_objStockScreenerConfig.m_strFaceValueMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FACE_VALUE + m_dFaceValueMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strBookValueMin != null && m_objStockScreenerConfig.m_strBookValueMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_BOOK_VALUE + m_dBookValueMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strBookValueMax != null && m_objStockScreenerConfig.m_strBookValueMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_BOOK_VALUE + m_dBookValueMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMin != null && m_objStockScreenerConfig.m_strDebtEquityRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMax != null && m_objStockScreenerConfig.m_strDebtEquityRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strOPMarginMin != null && m_objStockScreenerConfig.m_strOPMarginMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_OP_MARGIN_VALUE + m_dOPMarginMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strOPMarginMax != null && m_objStockScreenerConfig.m_strOPMarginMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_OP_MARGIN_VALUE + m_dOPMarginMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNPMMin != null && m_objStockScreenerConfig.m_strNPMMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NPM_VALUE + m_dNPMMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNPMMax != null && m_objStockScreenerConfig.m_strNPMMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NPM_VALUE + m_dNPMMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strRONWMin != null && m_objStockScreenerConfig.m_strRONWMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_RONW_VALUE + m_dRONWMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strRONWMax != null && m_objStockScreenerConfig.m_strRONWMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_RONW_VALUE + m_dRONWMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesQOQMin != null && m_objStockScreenerConfig.m_strNetSalesQOQMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesQOQMax != null && m_objStockScreenerConfig.m_strNetSalesQOQMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesYOYMin != null && m_objStockScreenerConfig.m_strNetSalesYOYMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesYOYMax != null && m_objStockScreenerConfig.m_strNetSalesYOYMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPercentChangeMin != null && m_objStockScreenerConfig.m_strPercentChangeMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PERCENT_CHANGE_VALUE + m_dPercentChangeMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPercentChangeMax != null && m_objStockScreenerConfig.m_strPercentChangeMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PERCENT_CHANGE_VALUE + m_dPercentChangeMax + "      ");
                    }
                    // The shareholding criteria follow the same pattern; they sit after the price
                    // and ratio criteria, so with many filters set they land on the later heading
                    // lines.
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMin != null && m_objStockScreenerConfig.m_strIndFrgnInvstMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMax != null && m_objStockScreenerConfig.m_strIndFrgnInvstMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strInstMin != null && m_objStockScreenerConfig.m_strInstMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_INST_VALUE + m_dInstMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strInstMax != null && m_objStockScreenerConfig.m_strInstMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_INST_VALUE + m_dInstMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCorpMin != null && m_objStockScreenerConfig.m_strCorpMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CORP_VALUE + m_dCorpMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCorpMax != null && m_objStockScreenerConfig.m_strCorpMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CORP_VALUE + m_dCorpMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFrgnMin != null && m_objStockScreenerConfig.m_strFrgnMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FRGN_VALUE + m_dFrgnMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFrgnMax != null && m_objStockScreenerConfig.m_strFrgnMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FRGN_VALUE + m_dFrgnMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strGovMin != null && m_objStockScreenerConfig.m_strGovMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_GOVT_VALUE + m_dGovMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strGovMax != null && m_objStockScreenerConfig.m_strGovMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_GOVT_VALUE + m_dGovMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPublicMin != null && m_objStockScreenerConfig.m_strPublicMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PUBLIC_VALUE + m_dPublicMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPublicMax != null && m_objStockScreenerConfig.m_strPublicMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PUBLIC_VALUE + m_dPublicMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCurrentMin != null && m_objStockScreenerConfig.m_strCurrentMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CURR_VALUE + m_dCurrentMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCurrentMax != null && m_objStockScreenerConfig.m_strCurrentMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CURR_VALUE + m_dCurrentMax + "      ");
                    }
                    // The 52-week high and low bounds are the last four possible entries, so when
                    // every bound is set they fall on the last two heading lines.
                    if (m_objStockScreenerConfig.m_str52WHighMin != null && m_objStockScreenerConfig.m_str52WHighMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WHIGH_VALUE + m_d52WHighMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WHighMax != null && m_objStockScreenerConfig.m_str52WHighMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WHIGH_VALUE + m_d52WHighMax + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WLowMin != null && m_objStockScreenerConfig.m_str52WLowMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WLOW_VALUE + m_d52WLowMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WLowMax != null && m_objStockScreenerConfig.m_str52WLowMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WLOW_VALUE + m_d52WLowMax + "      ");
                    }
                }

                // Splits the entries into lines of four in their order of addition. With six
                // entries, indices 0 to 3 go to the first buffer and 4 and 5 to the second, and
                // the rest stay empty.
                if (frmUIBase.m_strFilterArray.Count != 0)
                {
                    for (int i = 0; i < frmUIBase.m_strFilterArray.Count; i++)
                    {
                        // Buffer n collects indices 4(n-1) to 4n-1. The ranges do not overlap, so
                        // each entry is copied exactly once.
                        if (i <= 3)
                        {
                            strArray += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 3 && i <= 7)
                        {
                            strArray2 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }

                        if (i > 7 && i <= 11)
                        {
                            strArray3 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 11 && i <= 15)
                        {
                            strArray4 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 15 && i <= 19)
                        {
                            strArray5 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 19 && i <= 23)
                        {
                            strArray6 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 23 && i <= 27)
                        {
                            strArray7 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 27 && i <= 31)
                        {
                            strArray8 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 31 && i <= 35)
                        {
                            strArray9 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 35 && i <= 39)
                        {
                            strArray10 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 39 && i <= 43)
                        {
                            strArray11 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 43 && i <= 47)
                        {
                            strArray12 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        if (i > 47 && i <= 51)
                        {
                            strArray13 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                        // At most 54 entries exist, indices 0 to 53, so this last buffer holds
                        // only indices 52 and 53 even though its range reaches 54.
                        if (i > 51 && i <= 54)
                        {
                            strArray14 += Convert.ToString(frmUIBase.m_strFilterArray[i]);
                        }
                    }
                }
                // Each non-empty buffer is added after a newline, so the filter block starts on
                // its own line and each group of four prints as one line.
                string strTitle_Filter = "";
                // With no active filters all buffers are empty and this block stays empty, leaving
                // only the newline after the last update.
                if (strArray != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray;
                }
                if (strArray2 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray2;
                }
                if (strArray3 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray3;
                }
                if (strArray4 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray4;
                }
                if (strArray5 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray5;
                }
                if (strArray6 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray6;
                }
                if (strArray7 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray7;
                }
                if (strArray8 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray8;
                }
                if (strArray9 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray9;
                }
                if (strArray10 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray10;
                }
                if (strArray11 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray11;
                }
                if (strArray12 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray12;
                }
                if (strArray13 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray13;
                }
                if (strArray14 != "")
                {
                    strTitle_Filter = strTitle_Filter + "\n" + strArray14;
                }
                // Final heading: exchange path, optional initials, then ">> " and the last update
                // time, a newline, and the filter lines.
                strTitle = strTitle + ">> " + m_strLastUpdate + "\n" + strTitle_Filter;
                // Passes the inner grid, the window tag as the document name and the built heading
                // to the base-class print setup; this must run before Print so the heading is in
                // place.
                SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), strTitle);
                // Starts printing with the parameters set on the line above.
                this.Print();
            }
            catch (Exception Ex)
            {
                // Logs the failure under this form and method name with level 1; nothing is
                // printed and the user sees no message from this handler.
                CErrorLog.WriteLog("CFrmStockScreener", "m_ToolStripMenuItemPrint_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// save column profile
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // A new profile object is filled from the grid's current columns, so columns changed
            // since the last save are captured as they are now.
            CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
            // The profile is passed by reference and filled from the inner grid control, not the
            // wrapper around it.
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objUIColumnInfo);
            // Replacing the stored profile lets a later Apply reapply these saved columns through
            // UpdateColumnProfileInGridView.
            m_objColumnInfo = objUIColumnInfo;
            // The settings are written under the form's Name, so each screener form type keeps its
            // own column profile.
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            // Confirmation is shown only after the write call returns.
            CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Label visiblity
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's visibility and the stored flag are set together so the flag always
            // matches what is on screen.
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                // The stored flag keeps the label state for code that reads m_bIsLabelVisible.
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// Header visiblity
        /// </summary> 
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // As with the label, the header panel and its flag are kept in step.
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

        /// <summary>
        /// Title visiblity
        /// </summary> 
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            //Show hide based on the check value
            if (m_ToolStripMenuItemTitle.Checked)
            {
                // Showing the title also brings back the control box; hiding it below clears the
                // text and removes the control box together.
                this.ControlBox = true;
                //Title will be shown in format "SourceName , Timestamp"
                this.Text = this.Tag.ToString() + m_strLastUpdate;
                // The flag records the title state for code that reads m_bIsTitileVisible.
                m_bIsTitileVisible = true;
            }
            else
            {
                // With empty text and no control box the window shows no title bar text or window
                // buttons.
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Both branches reset the window to its stored original size, so toggling the title
            // does not leave the window resized.
            this.Size = m_sizeOrig;
        }

        /// <summary>
        /// Float Option
        /// </summary> 
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            //If float window is true, make the window as top level window
            if (m_ToolStripMenuItemFloat.Checked)
            {
                // The current location is saved before the MDI parent is cleared, because
                // detaching changes the coordinate frame; unchecking later restores this point.
                m_ptLocationOrig = this.Location;
                // Clearing MdiParent makes the form a top-level window so it can move outside the
                // main window.
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                // The flag is set before FloatChildWindow is called, so that call already sees the
                // new float state.
                FloatChildWindow(true);
            }
            else
            {
                //Make window as MDI Child
                this.Location = m_ptLocationOrig;
                // The saved location is put back first, then the flag is cleared and
                // FloatChildWindow(false) is called to return the form to child mode.
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        #endregion

        /// <summary>
        /// Reruns the screen: reapplies the stored column profile, reads the company initials into
        /// the filter state, copies the configured flags into the filter criteria and sends the
        /// request.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Reapplies the saved column profile to the grid before new data is requested.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // The same combo text is stored three times, in the company initial filter, the
                // Source property and the criteria's source field; all three must be set before
                // the request is formed.
                m_strCompanyInitialFilter = m_TPComboCompanyInitials.Text;

                Source = m_TPComboCompanyInitials.Text;

                m_stFilterCriteria.m_strSource = m_TPComboCompanyInitials.Text;

                // A screener configuration is created with its default values if none exists yet,
                // so the flag reads below never act on a null object.
                if (m_objStockScreenerConfig == null)
                {
                    m_objStockScreenerConfig = new CStockScreenerConfig();
                }
                // Nine flags from the configuration are copied into criteria fields named for
                // other purposes, each paired with one flag as written here; changing either side
                // must keep the pairing in step.
                m_stFilterCriteria.m_bDayHigh = m_objStockScreenerConfig.m_bIndFrgnInvst;
                m_stFilterCriteria.m_bDayLow = m_objStockScreenerConfig.m_bInst;
                m_stFilterCriteria.m_bDownSideGap = m_objStockScreenerConfig.m_bCorp;
                m_stFilterCriteria.m_bIsLeftCollapsed = m_objStockScreenerConfig.m_bFrgn;
                m_stFilterCriteria.m_bIsRightCollapsed = m_objStockScreenerConfig.m_bGov;
                m_stFilterCriteria.m_bPrice = m_objStockScreenerConfig.m_bPublic;
                m_stFilterCriteria.m_bUpSideGap = m_objStockScreenerConfig.m_bCurrent;
                m_stFilterCriteria.m_bWeek52High = m_objStockScreenerConfig.m_b52WHigh;
                m_stFilterCriteria.m_bWeek52Low = m_objStockScreenerConfig.m_b52WLow;

                // Builds and sends the request from the criteria filled in above, so it must stay
                // the last step.
                FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                // Failures are logged under this form and method name at level 1; the screen is
                // then not refreshed.
                CErrorLog.WriteLog("CFrmStockScreener", "m_BtnApply_Click()", Ex.Message, 1);
            }
        }
    }
}
