/*
 * Builds the print-preview header for the stock screener grid from the active screener filters,
 * and handles the grid's events: column layout tracking, exporting row keys to the market watch,
 * mouse and drag handling, and type-ahead search on company names. The print path rebuilds the
 * static frmUIBase.m_strFilterArray on every call, groups its entries four to a line, and hands
 * the finished header to SetPrinterParameters before PrintPreview runs. Type-ahead search shares
 * m_strSearchGrid, m_TimerGrid and m_objGridSearchToken with ResetGridSearchValue, which clears
 * the search from a thread-pool timer by marshalling back to the UI thread. The form also
 * re-requests its data each time it becomes visible after the first time, and toggles its link
 * state with a button.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net.NetworkInformation;
using System.Drawing.Printing;
using System.Threading;


using System.Xml.Xsl;
using System.Xml.XPath;

using System.Data.OleDb;

using TickerPlant_Common;

#region namespaces for money market


#endregion



using Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmStockScreener : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// Identity token of the newest type-ahead timer; each accepted key press replaces it with
        /// a new object, and ResetGridSearchValue compares against it by reference so that only the
        /// latest timer can clear the search text.
        /// </summary>
        private object m_objGridSearchToken;

        #region Print Preview Section

        /// <summary>
        /// Builds a multi-line print header from the exchange, company initials, last update text
        /// and every min/max filter set in m_objStockScreenerConfig, then opens the print preview
        /// of the inner grid.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Fourteen line buffers, in order; each receives up to four consecutive entries
                // from the filter list, so each non-empty buffer becomes one printed line of
                // filters.
                string strFilters = "";
                string strFilters1 = "";
                string strFilters2 = "";
                string strFilters3 = "";
                string strFilters4 = "";
                string strFilters5 = "";
                string strFilters6 = "";
                string strFilters7 = "";
                string strFilters8 = "";
                string strFilters9 = "";
                string strFilters10 = "";
                string strFilters11 = "";
                string strFilters12 = "";
                string strFilters13 = "";
                //event for setting print section
                frmUIBase.m_strFilterArray = new System.Collections.ArrayList();

                // The header always starts with the screen path and the exchange text, even when
                // no filter or company initials are set.
                string prtHeader = "Equity >>Fundamental Screener >> " + m_TPComboExchange.Text;

                // Company initials are added only when the combo has text; the trailing newline
                // pushes the last-update text appended at the end onto the next header line.
                if (m_TPComboCompanyInitials.Text.ToUpper() != "" 
                    && m_TPComboCompanyInitials.Text.ToUpper() != null)
                {
                    prtHeader = prtHeader + " >> " + m_LabelCompanyInitials.Text +  m_TPComboCompanyInitials.Text + "\n";
                }
                // With no configuration object the filter list stays empty, and the header carries
                // only the exchange, optional initials and last update.
                if (m_objStockScreenerConfig != null)
                {
                    // Each check follows the same rule: the configuration string decides whether
                    // the filter is in use, but the text printed is the matching numeric m_d
                    // field, followed by six spaces that separate entries sharing a line. The
                    // order of these checks fixes each entry's position in the list and so the
                    // printed line it lands on.
                    if (m_objStockScreenerConfig.m_strLTPMin != null 
                       && m_objStockScreenerConfig.m_strLTPMin != "")
                    {                    
                      frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_LTP_VALUE + m_dLTPMin + "      ");                   
                    }
                    if (m_objStockScreenerConfig.m_strLTPMax != null
                       && m_objStockScreenerConfig.m_strLTPMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_LTP_VALUE + m_dLTPMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strMarketCapMin != null
                      && m_objStockScreenerConfig.m_strMarketCapMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_MCAP_VALUE + m_dMarketCapMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strMarketCapMax != null
                       && m_objStockScreenerConfig.m_strMarketCapMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_MCAP_VALUE + m_dMarketCapMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strNetSalesTTMMin != null
                     && m_objStockScreenerConfig.m_strNetSalesTTMMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NETSALES_TTM_VALUE + m_dNetSalesMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesTTMMax != null
                       && m_objStockScreenerConfig.m_strNetSalesTTMMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NETSALES_TTM_VALUE + m_dNetSalesMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strESPMin != null
                     && m_objStockScreenerConfig.m_strESPMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_ESP_VALUE + m_dESPMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strESPMax != null
                       && m_objStockScreenerConfig.m_strESPMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_ESP_VALUE + m_dESPMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strPERatioMin != null
                     && m_objStockScreenerConfig.m_strPERatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PE_VALUE + m_dPERatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPERatioMax != null
                       && m_objStockScreenerConfig.m_strPERatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PE_VALUE + m_dPERatioMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strPBRatioMin != null
                    && m_objStockScreenerConfig.m_strPBRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PB_VALUE + m_dPBRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPBRatioMax != null
                       && m_objStockScreenerConfig.m_strPBRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PB_VALUE + m_dPBRatioMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strPSRatioMin != null
                    && m_objStockScreenerConfig.m_strPSRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PS_VALUE + m_dPSRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPSRatioMax != null
                       && m_objStockScreenerConfig.m_strPSRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PS_VALUE + m_dPSRatioMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strFaceValueMin != null
                   && m_objStockScreenerConfig.m_strFaceValueMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FACE_VALUE + m_dFaceValueMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFaceValueMax != null
                       && m_objStockScreenerConfig.m_strFaceValueMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FACE_VALUE + m_dFaceValueMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strBookValueMin != null
                    && m_objStockScreenerConfig.m_strBookValueMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_BOOK_VALUE + m_dBookValueMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strBookValueMax != null
                       && m_objStockScreenerConfig.m_strBookValueMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_BOOK_VALUE + m_dBookValueMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMin != null
                      && m_objStockScreenerConfig.m_strDebtEquityRatioMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMax != null
                       && m_objStockScreenerConfig.m_strDebtEquityRatioMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strOPMarginMin != null
                      && m_objStockScreenerConfig.m_strOPMarginMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_OP_MARGIN_VALUE + m_dOPMarginMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strOPMarginMax != null
                       && m_objStockScreenerConfig.m_strOPMarginMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_OP_MARGIN_VALUE + m_dOPMarginMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strNPMMin != null
                      && m_objStockScreenerConfig.m_strNPMMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NPM_VALUE + m_dNPMMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNPMMax != null
                       && m_objStockScreenerConfig.m_strNPMMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NPM_VALUE + m_dNPMMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strRONWMin != null
                    && m_objStockScreenerConfig.m_strRONWMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_RONW_VALUE + m_dRONWMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strRONWMax != null
                       && m_objStockScreenerConfig.m_strRONWMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_RONW_VALUE + m_dRONWMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strNetSalesQOQMin != null
                 && m_objStockScreenerConfig.m_strNetSalesQOQMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesQOQMax != null
                       && m_objStockScreenerConfig.m_strNetSalesQOQMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != null
                 && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != null
                       && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strNetSalesYOYMin != null
                 && m_objStockScreenerConfig.m_strNetSalesYOYMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesYOYMax != null
                       && m_objStockScreenerConfig.m_strNetSalesYOYMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != null
                 && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != null
                       && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strPercentChangeMin != null
                 && m_objStockScreenerConfig.m_strPercentChangeMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PERCENT_CHANGE_VALUE + m_dPercentChangeMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPercentChangeMax != null
                       && m_objStockScreenerConfig.m_strPercentChangeMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PERCENT_CHANGE_VALUE + m_dPercentChangeMax + "      ");
                    }

                    
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMin != null
                  && m_objStockScreenerConfig.m_strIndFrgnInvstMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMax != null
                       && m_objStockScreenerConfig.m_strIndFrgnInvstMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strInstMin != null
                  && m_objStockScreenerConfig.m_strInstMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_INST_VALUE + m_dInstMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strInstMax != null
                       && m_objStockScreenerConfig.m_strInstMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_INST_VALUE + m_dInstMax + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strCorpMin != null
                 && m_objStockScreenerConfig.m_strCorpMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CORP_VALUE + m_dCorpMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCorpMax != null
                       && m_objStockScreenerConfig.m_strCorpMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CORP_VALUE + m_dCorpMax + "      ");
                    }

                    
                    if (m_objStockScreenerConfig.m_strFrgnMin != null
                 && m_objStockScreenerConfig.m_strFrgnMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FRGN_VALUE + m_dFrgnMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFrgnMax != null
                       && m_objStockScreenerConfig.m_strFrgnMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FRGN_VALUE + m_dFrgnMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strGovMin != null
                  && m_objStockScreenerConfig.m_strGovMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_GOVT_VALUE + m_dGovMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strGovMax != null
                       && m_objStockScreenerConfig.m_strGovMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_GOVT_VALUE + m_dGovMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_strPublicMin != null
                 && m_objStockScreenerConfig.m_strPublicMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PUBLIC_VALUE + m_dPublicMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPublicMax != null
                       && m_objStockScreenerConfig.m_strPublicMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PUBLIC_VALUE + m_dPublicMax + "      ");
                    }

                    
                    if (m_objStockScreenerConfig.m_strCurrentMin != null
                 && m_objStockScreenerConfig.m_strCurrentMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CURR_VALUE + m_dCurrentMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCurrentMax != null
                       && m_objStockScreenerConfig.m_strCurrentMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CURR_VALUE + m_dCurrentMax + "      ");
                    }

                    
                    if (m_objStockScreenerConfig.m_str52WHighMin != null
                 && m_objStockScreenerConfig.m_str52WHighMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WHIGH_VALUE + m_d52WHighMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WHighMax != null
                       && m_objStockScreenerConfig.m_str52WHighMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WHIGH_VALUE + m_d52WHighMax + "      ");
                    }


                    if (m_objStockScreenerConfig.m_str52WLowMin != null
                 && m_objStockScreenerConfig.m_str52WLowMin != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WLOW_VALUE + m_d52WLowMin + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WLowMax != null
                       && m_objStockScreenerConfig.m_str52WLowMax != "")
                    {
                        frmUIBase.m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WLOW_VALUE + m_d52WLowMax + "      ");
                    }
                }
                // Entries are split by index into groups of four: 0–3 into strFilters, 4–7 into
                // strFilters1, and so on. For example, with six filters set, indices 0–3 form the
                // first line and indices 4–5 the second, and strFilters2 to strFilters13 stay
                // empty.
                if (frmUIBase.m_strFilterArray.Count != 0)
                {
                    for (int count = 0; count < frmUIBase.m_strFilterArray.Count; count++)
                    {
                        if (count <= 3)
                        {
                            strFilters = strFilters + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }
                        if (count > 3 && count <= 7)
                        {
                            strFilters1 = strFilters1 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count > 7 && count <= 11)
                        {
                            strFilters2 = strFilters2 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count > 11 && count <= 15)
                        {
                            strFilters3 = strFilters3 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >15 && count <= 19)
                        {
                            strFilters4 = strFilters4 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count > 19 && count <= 23)
                        {
                            strFilters5 = strFilters5 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >23 && count <= 27)
                        {
                            strFilters6 = strFilters6 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >27 && count <= 31)
                        {
                            strFilters7 = strFilters7 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >31 && count <= 35)
                        {
                            strFilters8 = strFilters8 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >35 && count <= 39)
                        {
                            strFilters9 = strFilters9 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >39 && count <= 43)
                        {
                            strFilters10 = strFilters10 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >43 && count <= 47)
                        {
                            strFilters11 = strFilters11 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        if (count >47 && count <= 51)
                        {
                            strFilters12 = strFilters12 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }

                        // This last group takes indices 52–54; the 27 min/max pairs above add at
                        // most 54 entries, indices 0–53, so at most two entries reach it.
                        if (count >51 && count <= 54)
                        {
                            strFilters13 = strFilters13 + System.Convert.ToString(frmUIBase.m_strFilterArray[count]);
                        }
                        
                    }
                }
                // Only non-empty groups are joined, each preceded by a newline, so no blank lines
                // appear between filter lines and the block starts on a new line.
                string strFilter = "";
                if (strFilters != "")
                {
                    strFilter = strFilter + "\n" + strFilters;
                }
                if (strFilters1 != "")
                {
                    strFilter = strFilter + "\n" + strFilters1;
                }
                if (strFilters2 != "")
                {
                    strFilter = strFilter + "\n" + strFilters2;
                }
                if (strFilters3 != "")
                {
                    strFilter = strFilter + "\n" + strFilters3;
                }
                if (strFilters4 != "")
                {
                    strFilter = strFilter + "\n" + strFilters4;
                }
                if (strFilters5 != "")
                {
                    strFilter = strFilter + "\n" + strFilters5;
                }
                if (strFilters6 != "")
                {
                    strFilter = strFilter + "\n" + strFilters6;
                }
                if (strFilters7 != "")
                {
                    strFilter = strFilter + "\n" + strFilters7;
                }

                if (strFilters8 != "")
                {
                    strFilter = strFilter + "\n" + strFilters8;
                }
                if (strFilters9 != "")
                {
                    strFilter = strFilter + "\n" + strFilters9;
                }
                if (strFilters10 != "")
                {
                    strFilter = strFilter + "\n" + strFilters10;
                }
                if (strFilters11 != "")
                {
                    strFilter = strFilter + "\n" + strFilters11;
                }
                if (strFilters12 != "")
                {
                    strFilter = strFilter + "\n" + strFilters12;
                }
                if (strFilters13 != "")
                {
                    strFilter = strFilter + "\n" + strFilters13;
                }
               // Final layout: path and exchange, optional initials line, then ">> " with the
               // last-update text, then one line per group of up to four filters.
               prtHeader = prtHeader + ">> "+ m_strLastUpdate + "\n" + strFilter;
                // The header, the form's Tag text and the inner DataGridView are handed over
                // before the preview is opened; if Tag is null, ToString throws and the catch
                // below logs it without showing a preview.
                this.SetPrinterParameters(this.m_dgvGridView.m_dgvGridView, this.Tag.ToString(), prtHeader);
                // Must follow SetPrinterParameters so the preview uses the grid and header just
                // set.
                this.PrintPreview();
            }
            catch (System.Exception Ex)
            {
                // Any failure while building the header or opening the preview is logged at level
                // 1 and the preview is not shown.
                CErrorLog.WriteLog("CFrmStockScreener", "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }
        }



        #endregion


        /// <summary>
        /// When the user moves a column, the whole column profile is rebuilt from the grid's
        /// current layout instead of being patched in place.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {

            CUIColumnInfo objcol = new CUIColumnInfo();
            // FillColumnProfile fills the new object through the ref parameter; replacing
            // m_objColumnInfo afterwards keeps its attribute order matching the grid's display
            // order, which the width handler below relies on.
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objcol);
            m_objColumnInfo = objcol;
        }

        /// <summary>
        /// Stores the new width in the attribute entry at the column's display position, so it
        /// depends on m_objColumnInfo being rebuilt after every reorder and holding an entry for
        /// that display index.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(System.Object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            //this event fires when column width is changed
            
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

        }

        /// <summary>
        /// Sends the distinct instrument keys of all grid rows to the market watch by raising the
        /// export event.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                System.Collections.ArrayList arrayMarketWatch = new System.Collections.ArrayList();
                arrayMarketWatch.Clear();

                // Nothing is exported when the grid has no rows or has exactly two columns.
                if (m_dgvGridView.m_dgvGridView.ColumnCount == 2 || m_dgvGridView.m_dgvGridView.RowCount <= 0)
                {
                    return;

                }

                //Instrument_ID.
                for (int i = 0; i < m_dgvGridView.m_dgvGridView.Rows.Count; i++)
                {
                    // Rows with a null Key cell are skipped, and ArrayList.Contains compares with
                    // Equals, so each key is added once, in the order of its first row.
                    if (m_dgvGridView.m_dgvGridView.Rows[i].Cells["Key"].Value != null &&
                        !(arrayMarketWatch.Contains(m_dgvGridView.m_dgvGridView.Rows[i].Cells["Key"].Value)))
                    {
                        arrayMarketWatch.Add(m_dgvGridView.m_dgvGridView.Rows[i].Cells["Key"].Value);

                    }
                }
                // The event fires only when at least one key was collected, so listeners never
                // receive an empty list.
                if (arrayMarketWatch.Count != 0)
                {
                    // The list is passed by ref to InsertMsgCode before the event, so listeners
                    // receive it in whatever form that call leaves it.
                    CUIFunctions.InsertMsgCode(ref arrayMarketWatch);
                    fireEventExportToMarketWatch(arrayMarketWatch);
                }


            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Uses a bitwise test so the move is forwarded whenever the left button is among the held
        /// buttons, including when another button is held too; moves with the left button up are
        /// ignored.
        /// </summary>
        private void m_dgvGridView_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "m_dgvGridView_MouseMove()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// On right-click, prepares the context menu and then selects the data cell under the
        /// pointer.
        /// </summary>
        private void m_dgvGridView_MouseDown_1(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // The opening handler is called directly with null sender and arguments, and
                    // it runs before the clicked cell is selected.
                    this.m_ContextMenuStrip_Opening(null, null);
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    // HitTest gives -1 for a row or column index when the point is on a header or
                    // empty area, so only real data cells are selected.
                    DataGridView.HitTestInfo hitinfo = this.m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitinfo.RowIndex >= 0 && hitinfo.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView.m_dgvGridView[hitinfo.ColumnIndex, hitinfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "m_dgvGridView_MouseDown_1()", Ex.Message, 1);
            }
        }
        /// <summary>
        /// Every drag entering the grid is shown as a move, whatever is dragged.
        /// </summary>
        private void m_dgvGridView_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
        }

        /// <summary>
        /// Type-ahead search: letters and digits typed in quick succession build a prefix that
        /// selects the first row whose company name starts with it.
        /// </summary>
        private void m_dgvGridView_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // The previous timer is disposed on every key, so a pending reset from an earlier
                // key cannot clear the text being typed now.
                if (m_TimerGrid != null)
                {
                    m_TimerGrid.Dispose();
                }
                // Uppercasing lets the letter test use only the codes 65–90 and makes the search
                // ignore case, since names are uppercased before comparing too.
                string _strKeyPressed = System.Convert.ToString(e.KeyChar).ToUpper();
                //'Assign the Key Code to integer Variables
                int _nKeyLowerA = 65;
                int _nKeyLowerZ = 90;
                int _nKeyNum0 = 48;
                int _nKeyNum9 = 57;
                //'Convert the key which is pressed to character
                int _nKeyPressed = System.Convert.ToChar(_strKeyPressed);
                // Accepts only codes 48–57 (digits 0–9) and 65–90 (letters A–Z after uppercasing);
                // any other key takes the else branch.
                if ((_nKeyPressed >= _nKeyNum0 && _nKeyPressed <= _nKeyNum9) 
                    || (_nKeyPressed >= _nKeyLowerA && _nKeyPressed <= _nKeyLowerZ))
                {
                    m_TimerCallBackGrid = new System.Threading.TimerCallback(ResetGridSearchValue);
                    m_objGridSearchToken = new object();
                    // The new timer first fires after 1000 ms and then every 10000 ms, carrying
                    // the fresh token; if no further key arrives within a second, its first call
                    // resets the search and disposes it.
                    m_TimerGrid = new System.Threading.Timer(m_TimerCallBackGrid, m_objGridSearchToken, 1000, 10000);


                    // Keys pressed within the second accumulate; for example, "t" then "a" gives
                    // "TA", and the first row whose uppercased name starts with "TA" is selected.
                    m_strSearchGrid = m_strSearchGrid + _strKeyPressed;
                  
                    // The search runs only when a CompanyName column exists and is visible;
                    // otherwise the key still extends the prefix but nothing is selected.
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("CompanyName") &&
                          m_dgvGridView.m_dgvGridView.Columns["CompanyName"].Visible)
                    {
                        for (int i = 0; i < m_dgvGridView.m_dgvGridView.Rows.Count; i++)
                        {
                            // Rows are scanned from the top and Convert.ToString turns a null cell
                            // into an empty string, so empty names never match a non-empty prefix.
                            if (System.Convert.ToString(m_dgvGridView.m_dgvGridView["CompanyName", i].Value).ToUpper().StartsWith(m_strSearchGrid))
                            {
                                m_dgvGridView.m_dgvGridView["CompanyName", i].Selected = true;
                                // Only the first match is selected; later rows with the same
                                // prefix are not reached.
                                break;

                            }
                        }
                    }
                }
                else
                {
                    // Any key that is not a letter or digit clears the prefix at once; the timer
                    // was already disposed above, so no reset is pending.
                    m_strSearchGrid = "";
                  }
            }
            catch (System.Exception ex)
            {
        	
            }
        }

        #region "Internal functions"
        //to reset grid search string
        public void ResetGridSearchValue(object f_object)
        {
            // Runs on a thread-pool thread when the timer fires, so clearing the search text and
            // stopping further timer calls are handed to the UI thread, and only if no newer timer
            // has replaced this one.
            try
            {
                // BeginInvoke queues the delegate on the UI thread that owns the form; it throws
                // InvalidOperationException when the window handle does not exist, which the catch
                // below swallows so the timer thread does not fail.
                BeginInvoke((MethodInvoker)delegate
                {
                    // Reference comparison with the current token: a callback already queued by a
                    // timer that a later key press replaced carries the old token and does
                    // nothing.
                    if (f_object == m_objGridSearchToken)
                    {
                        m_strSearchGrid = "";
                        m_TimerGrid.Dispose();
                    }
                });
            }
            catch (InvalidOperationException)
            {
            }

        }



        #endregion

        /// <summary>
        /// Re-requests the screener data when the form becomes visible, except for the first
        /// visibility change after startup.
        /// </summary>
        private void CFrmStockScreener_VisibleChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // m_IsFormStartup is expected to be true at creation, so the first show is
                // skipped; later shows call FormAndProcessRequest, and hiding the form never does.
                if (this.Visible == true && m_IsFormStartup == false)
                {
                    FormAndProcessRequest();
                }
                // Cleared on every visibility change, hide or show, so after the first change each
                // later show sends a new request.
                m_IsFormStartup = false;
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog("CFrmStockScreener", "CFrmStockScreener_VisibleChanged()", Ex.Message, 1);
            }
        }
        #region LinkUnlinkProcedure
        /// <summary>
        /// Toggles the link state on each click and updates the button to show the action the next
        /// click will take.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(System.Object sender, System.EventArgs e)
        {

            if (IsLinkStockScreener == false)
            {
                IsLinkStockScreener = true;

                // IsLinkStockScreener is set before AttachLinkEvent runs, so that call already
                // sees the form as linked.
                AttachLinkEvent(this);

                // While linked, the button shows the Unlink image and tooltip, because clicking
                // again unlinks.
                this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;

                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
            }
            else if (IsLinkStockScreener == true)
            {
                IsLinkStockScreener = false;

                // IsLinkStockScreener is set before AttachUnLinkEvent runs, mirroring the order in
                // the link branch.
                AttachUnLinkEvent(this);

                // While unlinked, the button shows the Link image and tooltip, because clicking
                // again links.
                this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;

                m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
            }

        }
        #endregion LinkUnlinkProcedure
    }
}
