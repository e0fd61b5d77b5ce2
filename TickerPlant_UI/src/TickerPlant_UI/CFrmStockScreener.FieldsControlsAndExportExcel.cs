using System;
using System.Collections;

using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Added Control For StockScreener Form.
    /// </summary>
    public partial class CFrmStockScreener : frmUIBaseAsync
    {
        #region Member Variables

        /// <summary>
        /// Label text for each filter in the export. Each label is followed directly by the
        /// filter's bound, so the space or colon at the end of a label is the only separator.
        /// </summary>
        // STOCK_SCREENER_FILTER_MIN_LTP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_LTP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_MCAP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_MCAP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NETSALES_TTM_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NETSALES_TTM_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_ESP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_ESP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_PE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_PE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_PB_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_PB_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_PS_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_PS_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_FACE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_FACE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_BOOK_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_BOOK_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_DEBT_EQUITY_RATIO_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_DEBT_EQUITY_RATIO_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_OP_MARGIN_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_OP_MARGIN_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NPM_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NPM_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_RONW_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_RONW_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NET_SAELS_QOQ_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NET_SAELS_QOQ_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_QOQ_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_QOQ_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NET_SAELS_YOY_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NET_SAELS_YOY_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_YOY_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_YOY_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_PERCENT_CHANGE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_PERCENT_CHANGE_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_IND_FRGN_PROMO_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_IND_FRGN_PROMO_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_INST_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_INST_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_CORP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_CORP_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_FRGN_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_FRGN_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_GOVT_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_GOVT_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_PUBLIC_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_PUBLIC_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_CURR_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_CURR_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_52WHIGH_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_52WHIGH_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MIN_52WLOW_VALUE: declared in CFrmStockScreener.cs
        // STOCK_SCREENER_FILTER_MAX_52WLOW_VALUE: declared in CFrmStockScreener.cs

        /// <summary>
        /// Main result set of the screener. It is passed as the data source of the export.
        /// </summary>
        // m_objDataSetMain: declared in CFrmStockScreener.cs

        #region Filter Variables
        /// <summary>
        /// Numeric bounds of the fundamental filters. The export prints them only when the matching
        /// config string is non-empty. Fields that are never assigned keep the Double default of 0.
        /// </summary>
        // m_dLTPMin: declared in CFrmStockScreener.cs
        // m_dLTPMax: declared in CFrmStockScreener.cs
        // m_dMarketCapMin: declared in CFrmStockScreener.cs
        // m_dMarketCapMax: declared in CFrmStockScreener.cs
        // m_dNetSalesMin: declared in CFrmStockScreener.cs
        // m_dNetSalesMax: declared in CFrmStockScreener.cs
        // m_dPERatioMin: declared in CFrmStockScreener.cs
        // m_dPERatioMax: declared in CFrmStockScreener.cs
        // m_dPBRatioMin: declared in CFrmStockScreener.cs
        // m_dPBRatioMax: declared in CFrmStockScreener.cs
        // m_dPSRatioMin: declared in CFrmStockScreener.cs
        // m_dPSRatioMax: declared in CFrmStockScreener.cs
        // m_dFaceValueMin: declared in CFrmStockScreener.cs
        // m_dFaceValueMax: declared in CFrmStockScreener.cs
        // m_dESPMin: declared in CFrmStockScreener.cs
        // m_dESPMax: declared in CFrmStockScreener.cs
        // m_dBookValueMin: declared in CFrmStockScreener.cs
        // m_dBookValueMax: declared in CFrmStockScreener.cs
        // m_dDebtEquityRatioMin: declared in CFrmStockScreener.cs
        // m_dDebtEquityRatioMax: declared in CFrmStockScreener.cs
        // m_dOPMarginMin: declared in CFrmStockScreener.cs
        // m_dOPMarginMax: declared in CFrmStockScreener.cs
        // m_dNPMMin: declared in CFrmStockScreener.cs
        // m_dNPMMax: declared in CFrmStockScreener.cs
        // m_dRONWMin: declared in CFrmStockScreener.cs
        // m_dRONWMax: declared in CFrmStockScreener.cs
        // m_dNetSalesQOQMin: declared in CFrmStockScreener.cs
        // m_dNetSalesQOQMax: declared in CFrmStockScreener.cs
        // m_dNetProfitAfterTaxQOQMin: declared in CFrmStockScreener.cs
        // m_dNetProfitAfterTaxQOQMax: declared in CFrmStockScreener.cs
        // m_dNetSalesYOYMin: declared in CFrmStockScreener.cs
        // m_dNetSalesYOYMax: declared in CFrmStockScreener.cs
        // m_dNetProfitAfterTaxYOYMin: declared in CFrmStockScreener.cs
        // m_dNetProfitAfterTaxYOYMax: declared in CFrmStockScreener.cs
        // m_dPercentChangeMin: declared in CFrmStockScreener.cs
        // m_dPercentChangeMax: declared in CFrmStockScreener.cs
        // m_dIndFrgnInvstMin: declared in CFrmStockScreener.cs
        // m_dIndFrgnInvstMax: declared in CFrmStockScreener.cs
        // m_dFrgnMin: declared in CFrmStockScreener.cs
        // m_dFrgnMax: declared in CFrmStockScreener.cs
        // m_dInstMin: declared in CFrmStockScreener.cs
        // m_dInstMax: declared in CFrmStockScreener.cs
        // m_dGovMin: declared in CFrmStockScreener.cs
        // m_dGovMax: declared in CFrmStockScreener.cs
        // m_dCorpMin: declared in CFrmStockScreener.cs
        // m_dCorpMax: declared in CFrmStockScreener.cs
        // m_dPublicMin: declared in CFrmStockScreener.cs
        // m_dPublicMax: declared in CFrmStockScreener.cs
        // m_dCurrentMin: declared in CFrmStockScreener.cs
        // m_dCurrentMax: declared in CFrmStockScreener.cs
        // m_d52WHighMin: declared in CFrmStockScreener.cs
        // m_d52WHighMax: declared in CFrmStockScreener.cs
        // m_d52WLowMin: declared in CFrmStockScreener.cs
        // m_d52WLowMax: declared in CFrmStockScreener.cs

        #endregion

        #region Controls
        /// <summary>
        /// Exchange selector. Its text becomes the third part of the export title.
        /// </summary>
        // m_TPComboExchange: declared in CFrmStockScreener.cs
        // m_LabelCompanyInitials: declared in CFrmStockScreener.cs
        /// <summary>
        /// Company-initials selector. Its text goes into the title only when it is non-empty.
        /// </summary>
        // m_TPComboCompanyInitials: declared in CFrmStockScreener.cs
        /// <summary>
        /// Paging grid. Its inner grid view is the one handed to the export.
        /// </summary>
        // m_dgvGridView: declared in CFrmStockScreener.cs
        /// <summary>
        /// Last update time shown in the title. It is appended as the final part whatever its
        /// value.
        /// </summary>
        // m_strLastUpdate: declared in CFrmStockScreener.cs
        #endregion
        #endregion

        /// <summary>
        /// StockScreener Form Export Excel Menu Click Event
        /// </summary>
        /// <param name="p_objSender">Button Object</param>
        /// <param name="p_objE">Event Arguments</param>
        private void m_ToolStripMenuItemExportExcel_Click(object p_objSender, EventArgs p_objE)
        {
            try
            {
                // A new list is made on every export, so filters from an earlier export never
                // carry into this one. Entries are added in the order of the checks below, and
                // that order is the order the filters appear in the export.
                m_strFilterArray = new System.Collections.ArrayList();
                String l_strTempTitle = "Equity >>Fundamental Screener >> " + m_TPComboExchange.Text;
                // The company-initials part goes into the title only when the initials combo has
                // text. With an empty combo the title goes straight from the exchange to the last
                // update time.
                if (m_TPComboCompanyInitials.Text.ToUpper() != "" && m_TPComboCompanyInitials.Text.ToUpper() != null)
                {
                    // The label's own text is the prefix for the chosen initials. The trailing
                    // space is removed by the Trim at export time when nothing follows it.
                    l_strTempTitle = l_strTempTitle + " >> " + m_LabelCompanyInitials.Text + m_TPComboCompanyInitials.Text + " ";
                }
                // With no screener config, no filter lines are listed, but the title is still
                // built and the export still runs.
                if (m_objStockScreenerConfig != null)
                {
                    // Whether a filter is listed depends on the config string being non-empty. The
                    // number printed, however, comes from the matching Double field, so the two
                    // must be kept in step. A filter whose string is set but whose field was never
                    // assigned prints as 0.
                    if (m_objStockScreenerConfig.m_strLTPMin != null && m_objStockScreenerConfig.m_strLTPMin != "")
                    {
                        // Each entry ends with six spaces so entries stay apart when they are
                        // shown one after another. Double.ToString uses the current culture, so
                        // 12.5 may print as "12,5" on some machines.
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_LTP_VALUE + m_dLTPMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strLTPMax != null && m_objStockScreenerConfig.m_strLTPMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_LTP_VALUE + m_dLTPMax.ToString() + "      ");
                    }

                    if (m_objStockScreenerConfig.m_strMarketCapMin != null && m_objStockScreenerConfig.m_strMarketCapMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_MCAP_VALUE + m_dMarketCapMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strMarketCapMax != null && m_objStockScreenerConfig.m_strMarketCapMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_MCAP_VALUE + m_dMarketCapMax.ToString() + "      ");
                    }
                    // The Net Sales TTM labels are paired with m_dNetSalesMin and m_dNetSalesMax.
                    // There are no TTM-named fields.
                    if (m_objStockScreenerConfig.m_strNetSalesTTMMin != null && m_objStockScreenerConfig.m_strNetSalesTTMMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NETSALES_TTM_VALUE + m_dNetSalesMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesTTMMax != null && m_objStockScreenerConfig.m_strNetSalesTTMMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NETSALES_TTM_VALUE + m_dNetSalesMax.ToString() + "      ");
                    }
                    // ESP entries use the same pattern as the others: they are listed when the
                    // config string is set, and the value is printed from the Double field.
                    if (m_objStockScreenerConfig.m_strESPMin != null && m_objStockScreenerConfig.m_strESPMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_ESP_VALUE + m_dESPMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strESPMax != null && m_objStockScreenerConfig.m_strESPMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_ESP_VALUE + m_dESPMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPERatioMin != null && m_objStockScreenerConfig.m_strPERatioMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PE_VALUE + m_dPERatioMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPERatioMax != null && m_objStockScreenerConfig.m_strPERatioMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PE_VALUE + m_dPERatioMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPBRatioMin != null && m_objStockScreenerConfig.m_strPBRatioMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PB_VALUE + m_dPBRatioMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPBRatioMax != null && m_objStockScreenerConfig.m_strPBRatioMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PB_VALUE + m_dPBRatioMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPSRatioMin != null && m_objStockScreenerConfig.m_strPSRatioMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PS_VALUE + m_dPSRatioMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPSRatioMax != null && m_objStockScreenerConfig.m_strPSRatioMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PS_VALUE + m_dPSRatioMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFaceValueMin != null && m_objStockScreenerConfig.m_strFaceValueMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FACE_VALUE + m_dFaceValueMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFaceValueMax != null && m_objStockScreenerConfig.m_strFaceValueMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FACE_VALUE + m_dFaceValueMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strBookValueMin != null && m_objStockScreenerConfig.m_strBookValueMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_BOOK_VALUE + m_dBookValueMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strBookValueMax != null && m_objStockScreenerConfig.m_strBookValueMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_BOOK_VALUE + m_dBookValueMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMin != null && m_objStockScreenerConfig.m_strDebtEquityRatioMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strDebtEquityRatioMax != null && m_objStockScreenerConfig.m_strDebtEquityRatioMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_DEBT_EQUITY_RATIO_VALUE + m_dDebtEquityRatioMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strOPMarginMin != null && m_objStockScreenerConfig.m_strOPMarginMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_OP_MARGIN_VALUE + m_dOPMarginMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strOPMarginMax != null && m_objStockScreenerConfig.m_strOPMarginMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_OP_MARGIN_VALUE + m_dOPMarginMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNPMMin != null && m_objStockScreenerConfig.m_strNPMMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NPM_VALUE + m_dNPMMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNPMMax != null && m_objStockScreenerConfig.m_strNPMMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NPM_VALUE + m_dNPMMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strRONWMin != null && m_objStockScreenerConfig.m_strRONWMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_RONW_VALUE + m_dRONWMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strRONWMax != null && m_objStockScreenerConfig.m_strRONWMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_RONW_VALUE + m_dRONWMax.ToString() + "      ");
                    }
                    // The quarter-on-quarter and year-on-year entries use separate fields and
                    // labels. Swapping a QOQ field for a YOY one would still compile but would
                    // print the wrong bound.
                    if (m_objStockScreenerConfig.m_strNetSalesQOQMin != null && m_objStockScreenerConfig.m_strNetSalesQOQMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesQOQMax != null && m_objStockScreenerConfig.m_strNetSalesQOQMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_QOQ_VALUE + m_dNetSalesQOQMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxQOQMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_QOQ_VALUE + m_dNetProfitAfterTaxQOQMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesYOYMin != null && m_objStockScreenerConfig.m_strNetSalesYOYMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetSalesYOYMax != null && m_objStockScreenerConfig.m_strNetSalesYOYMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_SAELS_YOY_VALUE + m_dNetSalesYOYMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != null && m_objStockScreenerConfig.m_strNetProfitAfterTaxYOYMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_NET_PROFIT_AFTER_TAX_YOY_VALUE + m_dNetProfitAfterTaxYOYMax.ToString() + "      ");
                    }
                    // The percent-change labels and the shareholding labels below have no space
                    // before the colon. These strings go into the export exactly as written.
                    if (m_objStockScreenerConfig.m_strPercentChangeMin != null && m_objStockScreenerConfig.m_strPercentChangeMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PERCENT_CHANGE_VALUE + m_dPercentChangeMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPercentChangeMax != null && m_objStockScreenerConfig.m_strPercentChangeMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PERCENT_CHANGE_VALUE + m_dPercentChangeMax.ToString() + "      ");
                    }
                    // Shareholding filters are listed in the order Indian/Foreign, Institutional,
                    // Corporate, Foreign, Govt., Public. This differs from the order of the fields
                    // declared above.
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMin != null && m_objStockScreenerConfig.m_strIndFrgnInvstMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strIndFrgnInvstMax != null && m_objStockScreenerConfig.m_strIndFrgnInvstMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_IND_FRGN_PROMO_VALUE + m_dIndFrgnInvstMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strInstMin != null && m_objStockScreenerConfig.m_strInstMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_INST_VALUE + m_dInstMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strInstMax != null && m_objStockScreenerConfig.m_strInstMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_INST_VALUE + m_dInstMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCorpMin != null && m_objStockScreenerConfig.m_strCorpMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CORP_VALUE + m_dCorpMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCorpMax != null && m_objStockScreenerConfig.m_strCorpMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CORP_VALUE + m_dCorpMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFrgnMin != null && m_objStockScreenerConfig.m_strFrgnMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_FRGN_VALUE + m_dFrgnMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strFrgnMax != null && m_objStockScreenerConfig.m_strFrgnMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_FRGN_VALUE + m_dFrgnMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strGovMin != null && m_objStockScreenerConfig.m_strGovMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_GOVT_VALUE + m_dGovMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strGovMax != null && m_objStockScreenerConfig.m_strGovMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_GOVT_VALUE + m_dGovMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPublicMin != null && m_objStockScreenerConfig.m_strPublicMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_PUBLIC_VALUE + m_dPublicMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strPublicMax != null && m_objStockScreenerConfig.m_strPublicMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_PUBLIC_VALUE + m_dPublicMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCurrentMin != null && m_objStockScreenerConfig.m_strCurrentMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_CURR_VALUE + m_dCurrentMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_strCurrentMax != null && m_objStockScreenerConfig.m_strCurrentMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_CURR_VALUE + m_dCurrentMax.ToString() + "      ");
                    }
                    // The 52-week high and low bounds are listed last, just before the title is
                    // finished.
                    if (m_objStockScreenerConfig.m_str52WHighMin != null && m_objStockScreenerConfig.m_str52WHighMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WHIGH_VALUE + m_d52WHighMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WHighMax != null && m_objStockScreenerConfig.m_str52WHighMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WHIGH_VALUE + m_d52WHighMax.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WLowMin != null && m_objStockScreenerConfig.m_str52WLowMin != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MIN_52WLOW_VALUE + m_d52WLowMin.ToString() + "      ");
                    }
                    if (m_objStockScreenerConfig.m_str52WLowMax != null && m_objStockScreenerConfig.m_str52WLowMax != "")
                    {
                        m_strFilterArray.Add(STOCK_SCREENER_FILTER_MAX_52WLOW_VALUE + m_d52WLowMax.ToString() + "      ");
                    }
                }
                // The last update time is always added, even when no filters or initials were
                // added. If m_strLastUpdate is null or empty, the title ends in " >>". For
                // example, "Equity >>Fundamental Screener >> X >> " becomes "Equity >>Fundamental
                // Screener >> X >>" after Trim.
                l_strTempTitle = l_strTempTitle + " >> " + m_strLastUpdate;

                // The shared export title is set before the export call so the export can read it.
                frmUIBase.m_strExportToExcelTitle = "StockScreener";
                // The dataset and the inner grid of the paging grid are passed together with the
                // trimmed title. The last argument is passed as an empty string.
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSetMain, m_dgvGridView.m_dgvGridView, this, "StockScreener", l_strTempTitle.Trim(), "");                
            }
            catch (Exception e)
            {
                // Any failure while building the title or exporting is only written to the error
                // log with its message. The user gets no message, and nothing is exported.
                CErrorLog.WriteLog("CFrmStockScreener", "m_ToolStripMenuItemExportExcel_Click()", e.Message, 1);
            }
        }
    }
}
