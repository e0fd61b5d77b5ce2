/*
 * Reconfigures the benchmark-rates form for whichever source name is currently shown in
 * m_ComboBoxCurrency, by changing control visibility, docking, z-order, header height, captions
 * and pixel positions. Each call first applies a common set of defaults. A single if/else-if chain
 * keyed on the exact combo text then overrides them, a separate check handles "SPL Prices-Daily",
 * and a last step re-decides footnote visibility when the main grid already has data bound.
 * Footnote text is shown in the rich text box, copied to m_strFooterText and also stored in static
 * footnote fields on frmUIBase. Column-profile failures and exceptions are logged, never thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;
using TickerPlant_UI;
using TickerPlant_Global;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {

        /// <summary>
        /// Every test is an exact, case-sensitive comparison against m_ComboBoxCurrency.Text. A
        /// name that differs by even one character falls through to the final else and gets only
        /// the defaults, plus whatever properties earlier calls left that the defaults do not
        /// reset. Because it sets control properties directly, it has to run on the form's UI
        /// thread, as any WinForms control access does.
        /// </summary>
        private void EnableFIMMDAControls()
        {
            // An exception thrown part-way through a branch is caught below and only logged. The
            // form can then be left with half of a layout applied, and the caller gets no sign
            // that anything went wrong.
            try
            {
                // These defaults are shared by every source: the "updated on" pair, the footnote
                // panel and the from/to date controls are shown, and the monthly period picker and
                // the filter panel are hidden. Branches override only what differs. So a control a
                // branch never touches shows this default, while properties not reset here, such
                // as z-order, docking or grid visibility, keep the value from the previous call.
                m_LabelUpdatedOn.Visible = true;
                m_LabelUpdatedOnValue.Visible = true;
                m_PanelFootNotes.Visible = true;
                m_PanelFIMMDAControls.Visible = true;
                m_PanelFIMMDADateDealt.Visible = true;
                m_TPTextBoxFromDate.Visible = true;
                m_TPTextBoxToDate.Visible = true;
                m_TPBtnFromDate.Visible = true;
                m_TPBtnToDate.Visible = true;
                m_LabelTo.Visible = true;
                m_LabelFrom.Visible = true;
                // The monthly period label and combo are shown again only by the monthly
                // yield-curve and treasury-bill cases in the final else branch.
                m_LabelMonthlyPeriod.Visible = false;
                m_ComboMonthlyPeriod.Visible = false;
                // The filter panel starts hidden on each call. Only the corporate-bond-traded
                // sources and the monthly yield-curve sources turn it back on.
                m_PanelFIMDAFilter.Visible = false;
                // ViewType is 1 for every source except "Corp Bonds Average Traded Spreads", which
                // sets it to 2. Resetting it here on each call keeps a 2 from carrying over to the
                // next selection.
                ViewType = 1;
                // The width is reset to 51 on each call because the "MIBID-MIBOR" branch widens
                // the combo to 75. Without this reset, the wider combo would stay after switching
                // to any other source.
                m_TPComboBoxPeriod.Width = 51;
                // Daily yield-curve sources get the single grid in front, a period picker
                // captioned "Maturity Period" and a hidden date-dealt panel. The from/to date
                // controls stay visible from the defaults.
                if (m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(D)" || m_ComboBoxCurrency.Text == "ZCYCSA(D)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(D)" || m_ComboBoxCurrency.Text == "ZCYCAN(D)")
                {
                    // Sending the multiple-grid panel back and bringing the single-grid panel
                    // forward is repeated in nearly every branch. Both steps are needed because a
                    // previous selection may have left the other panel in front.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    // DockStyle.None with a 30-pixel header is the compact, single-row header. The
                    // dealt-level and benchmark branches instead dock the report group to the
                    // bottom and use a 65-pixel header to hold a second row.
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    // Only "Corp Bonds Average Traded Spreads" shows the second grid, so every
                    // other branch hides it and shows m_dgvGridView to undo that view.
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    // The period list is emptied here and nothing in this method refills it, so
                    // any choices for this source have to be added after this call returns.
                    m_TPComboBoxPeriod.Items.Clear();
                    m_LabelPeriod.Text = "Maturity Period";
                    // The same disclaimer goes to the visible box and to the static
                    // frmUIBase.m_strFIMMDAFootNotes. Because that field is set through the type
                    // name, it is shared by every instance rather than held by this form.
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    // m_strFooterText is copied from the box after the box text is set, so it
                    // matches what is displayed. Every branch that writes footnotes keeps this
                    // set-then-copy order.
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "GOI Prices-Daily" || m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily")
                {
                    // Daily GOI price sources: no period picker, a from/to date range instead, and
                    // the long methodology footnote. The date controls are made visible again here
                    // even though the defaults already did so.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_TPComboBoxPeriod.Visible = false;
                    m_TPTextBoxFromDate.Visible = true;
                    m_TPTextBoxToDate.Visible = true;
                    m_TPBtnFromDate.Visible = true;
                    m_TPBtnToDate.Visible = true;
                    m_LabelTo.Visible = true;
                    m_LabelFrom.Visible = true;
                    // The whole note is shown in the box as one block. The same text, split into
                    // eight parts, goes into the static frmUIBase.m_strFIMMDAGOIFootNotes1 to 8
                    // fields. Nothing derives one from the other, so an edit to the wording must
                    // be made in both places.
                    m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\n1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities.\n2.Prices are for marketable lot of Rs 5.00 crores.\n3.Definitions :\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)\n(***)Securities with 100 Trades & 1000 Crores Turnover per month\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month\n(*)Securities with less than 25 Crores Turnover in a month\n(#)Securities with no Trades in the past three months\nThere will be only one Benchmark per tenor\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks\n4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website.\n5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user.\n6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security\n7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";
                    // The GOI, SDL and SPL branches write only the numbered static fields and
                    // leave m_strFIMMDAFootNotes alone, while the other branches do the reverse.
                    // Whichever set is not written keeps the value from an earlier selection.
                    frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                    frmUIBase.m_strFIMMDAGOIFootNotes2 = "1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities.";
                    frmUIBase.m_strFIMMDAGOIFootNotes3 = "2.Prices are for marketable lot of Rs 5.00 crores.";
                    frmUIBase.m_strFIMMDAGOIFootNotes4 = "3.Definitions :\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)\n(***)Securities with 100 Trades & 1000 Crores Turnover per month\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month\n(*)Securities with less than 25 Crores Turnover in a month\n(#)Securities with no Trades in the past three months\nThere will be only one Benchmark per tenor\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks";
                    frmUIBase.m_strFIMMDAGOIFootNotes5 = "4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website.";
                    frmUIBase.m_strFIMMDAGOIFootNotes6 = "5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user.";
                    frmUIBase.m_strFIMMDAGOIFootNotes7 = "6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security";
                    frmUIBase.m_strFIMMDAGOIFootNotes8 = "7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                    // The CS and PS daily sources reuse this layout but show no footnotes. The
                    // panel is hidden and m_strFooterText is emptied, while the eight static GOI
                    // fields set above keep their new text.
                    if (m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily")
                    {
                        m_PanelFootNotes.Visible = false;
                        m_strFooterText = "";
                    }
                }
                else if (m_ComboBoxCurrency.Text == "MIOIS")
                {
                    // MIOIS uses the same compact single-grid layout as the daily yield curves,
                    // with the period caption "Tenor(in months)".
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_LabelPeriod.Text = "Tenor(in months)";
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "MIFOR")
                {
                    // MIFOR differs from MIOIS only in its period caption, "Period(in months)".
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_LabelPeriod.Text = "Period(in months)";
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "MITOR")
                {
                    // MITOR drops the period picker and uses the from/to date range, like the
                    // daily GOI layout, but with the short disclaimer footnote.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_TPComboBoxPeriod.Visible = false;
                    m_TPTextBoxFromDate.Visible = true;
                    m_TPTextBoxToDate.Visible = true;
                    m_TPBtnFromDate.Visible = true;
                    m_TPBtnToDate.Visible = true;
                    m_LabelTo.Visible = true;
                    m_LabelFrom.Visible = true;
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "MIOCS")
                {
                    // MIOCS repeats the MIOIS layout and caption. The steps come in a different
                    // order, but the final state is the same.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_LabelPeriod.Text = "Tenor(in months)";
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "MIBID-MIBOR")
                {
                    // MIBID-MIBOR is the only branch that changes the period combo width. The
                    // value 75 replaces the default 51 set at the top, and the caption becomes
                    // "Select Category".
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_TPComboBoxPeriod.Width = 75;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_LabelPeriod.Text = "Select Category";
                    m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "CP Benchmark")
                {
                    // The CP benchmark layout has a tenor picker captioned in days and a one-line
                    // benchmark footnote in place of the disclaimer.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_LabelPeriod.Text = "Tenor(Days)";
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_RichTextBoxFootNotes.Text = "FIMMDA-REUTERS Commercial Paper Benchmark.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA-REUTERS Commercial Paper Benchmark.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Daily")
                {
                    // The daily treasury-bill benchmark is laid out like the CP benchmark, with
                    // its own one-line footnote. The monthly variant is handled in the final else
                    // branch.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_TPComboBoxPeriod.Items.Clear();
                    m_LabelPeriod.Text = "Tenor(Days)";
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_RichTextBoxFootNotes.Text = "FIMMDA-REUTERS Treasury Bill Benchmark.";
                    frmUIBase.m_strFIMMDAFootNotes = "FIMMDA-REUTERS Treasury Bill Benchmark.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)")
                {
                    // The four corporate-bond-traded sources share this layout. The filter panel
                    // is shown and brought in front, the header grows to 65 pixels for the second
                    // row, and the to-date box, period label and period picker are hidden. The
                    // from-date box stays visible from the defaults, and the report group is not
                    // docked.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMDAFilter.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = true;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 65;
                    // The top note caption is the same for all four sources, whatever suffix was
                    // selected.
                    m_LabelFIMMDATopNote.Text = "Corporate Bonds Traded Data and Spreads(FIMMDA)";
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_TPTextBoxToDate.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    // Only the "(FIMMDA)" and "(PI)" sources show the ISIN filter box with its
                    // label2 caption, and the box is cleared on each entry so an old filter is not
                    // reused. m_BtnApply moves to x 672, to the right of the box. When the box is
                    // hidden, it sits at x 563 instead.
                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                    {
                        m_BtnApply.Location = new System.Drawing.Point(672, 8);
                        m_TextBoxISINFilter.Visible = true;
                        m_TextBoxISINFilter.Text = "";
                        label2.Visible = true;
                    }
                    else
                    {
                        m_BtnApply.Location = new System.Drawing.Point(563, 5);
                        m_TextBoxISINFilter.Visible = false;
                        label2.Visible = false;
                    }
                    // All four sources load the same column profile key. A return of -1 is treated
                    // as failure: it is logged as critical and the method carries on with the
                    // layout already applied. This branch does not touch the footnote text or
                    // m_strFooterText, so both keep whatever the previous selection set.
                    if (-1 == UpdateFIMMDDAColumnProfile("Corporate Bonds Traded, Spreads(FIMMDA)"))
                    {
                        CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", "UpdateFIMMDDAColumnProfile Failed", SYSTEM_LOG_TYPE.CRITICAL);
                    }
                }
                else if (m_ComboBoxCurrency.Text == "CD Dealt Level")
                {
                    // The CD dealt-level view docks the report group to the bottom, uses a
                    // 65-pixel header and shows the date-dealt panel with a single date box. The
                    // to-date box and the period controls are hidden, and so is the footnote
                    // panel.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.Bottom;
                    m_PanelHeader.Height = 65;
                    m_LabelFIMMDATopNote.Text = "CD Dealt Level";
                    m_PanelFIMMDADateDealt.Visible = true;
                    m_TPTextBoxToDate.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    m_TPTextBoxFromDate.Visible = true;
                    // The leading spaces are part of the caption and shift its text to the right
                    // within the label.
                    m_LabelDateDealt.Text = "    Date Dealt";
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_PanelFootNotes.Visible = false;
                    // A failed profile load is only logged. The footnote text is not changed in
                    // this branch; only its panel is hidden, and the final data-bound check can
                    // show it again.
                    if (-1 == UpdateFIMMDDAColumnProfile("CD Dealt Level"))
                    {
                        CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", "UpdateFIMMDDAColumnProfile Failed", SYSTEM_LOG_TYPE.CRITICAL);
                    }
                }
                else if (m_ComboBoxCurrency.Text == "CP Dealt Level")
                {
                    // "CP Dealt Level" uses the same layout as "CD Dealt Level", with its own
                    // top-note caption and column profile key.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.Bottom;
                    m_PanelHeader.Height = 65;
                    m_LabelFIMMDATopNote.Text = "CP Dealt Level";
                    m_PanelFIMMDADateDealt.Visible = true;
                    m_TPTextBoxToDate.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_TPComboBoxPeriod.Visible = false;
                    m_TPTextBoxFromDate.Visible = true;
                    m_LabelDateDealt.Text = "    Date Dealt";
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_PanelFootNotes.Visible = false;
                    if (-1 == UpdateFIMMDDAColumnProfile("CP Dealt Level"))
                    {
                        CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", "UpdateFIMMDDAColumnProfile Failed", SYSTEM_LOG_TYPE.CRITICAL);
                    }
                }
                else if (m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                {
                    // This source switches to the second grid. m_dgvGridView is hidden and sent
                    // back, m_dgvGridViewLiborMatrix is shown and brought to the front, and
                    // ViewType becomes 2. Both the date-dealt panel, captioned "Indicator Date",
                    // and the period picker are shown.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    ViewType = 2;
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.Bottom;
                    m_PanelHeader.Height = 65;
                    m_LabelFIMMDATopNote.Text = "Average traded spreads in bps of corporate bonds over FIMMDA-PDAI-Bloomberg gilt curve";
                    m_PanelFIMMDADateDealt.Visible = true;
                    m_LabelPeriod.Visible = true;
                    m_TPComboBoxPeriod.Visible = true;
                    m_LabelDateDealt.Text = "Indicator Date";
                    m_dgvGridView.Visible = false;
                    m_dgvGridView.SendToBack();
                    m_dgvGridViewLiborMatrix.Visible = true;
                    m_dgvGridViewLiborMatrix.BringToFront();
                    // The column profile is loaded before the footnote is set, so the footnote is
                    // still written if the profile load fails.
                    if (-1 == UpdateFIMMDDAColumnProfile("Corp Bonds Average Traded Spreads"))
                    {
                        CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", "UpdateFIMMDDAColumnProfile Failed", SYSTEM_LOG_TYPE.CRITICAL);
                    }
                    // The on-screen note ends with a newline that the static copy does not have,
                    // so the two strings differ by that one character.
                    m_RichTextBoxFootNotes.Text = "Note:  \n(#NR#): Data Yet To Be Released. \n* Outliers are removed and Simple Average is taken of Spreads over G-Sec \n";
                    frmUIBase.m_strFIMMDAFootNotes = "Note:  \n(#NR#): Data Yet To Be Released. \n* Outliers are removed and Simple Average is taken of Spreads over G-Sec ";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                {
                    // This month/year benchmark view shows the corporate-bond benchmarks panel
                    // with only its month and year pickers and its Apply button. They are placed
                    // at x 7, 48, 133, 167 and 250, and the type and daily-date controls on that
                    // panel are hidden.
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_PanelFIMMDACorpBondBenchMarks.Visible = true;
                    m_labelType.Visible = false;
                    m_TPComboBoxType.Visible = false;
                    m_labelDailyDate.Visible = false;
                    m_TPTextBoxDailyDate.Visible = false;
                    m_btnDailyDate.Visible = false;
                    m_LabelCorpBondBenchMarksMonth.Visible = true;
                    m_ComboBoxMonth.Visible = true;
                    m_LabelCorpBondBenchMarksYear.Visible = true;
                    m_ComboBoxYear.Visible = true;
                    m_LabelCorpBondBenchMarksMonth.Location = new System.Drawing.Point(7, 8);
                    m_ComboBoxMonth.Location = new System.Drawing.Point(48, 3);
                    m_LabelCorpBondBenchMarksYear.Location = new System.Drawing.Point(133, 8);
                    m_ComboBoxYear.Location = new System.Drawing.Point(167, 3);
                    m_BtnFIMMDACorpBenchmarkApply.Location = new System.Drawing.Point(250, 3);
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.Bottom;
                    m_PanelHeader.Height = 65;
                    // This overrides the hide at the start of the branch, so the date-dealt panel
                    // ends up visible for this source.
                    m_PanelFIMMDADateDealt.Visible = true;
                    // FillMonthComboBox runs after the month combo has been repositioned and
                    // before the top-note caption and column profile are set.
                    FillMonthComboBox();
                    m_LabelFIMMDATopNote.Text = "FIMMDA- Corporate Bonds Benchmarks for ";
                    if (-1 == UpdateFIMMDDAColumnProfile("Corp Bonds Benchmark"))
                    {
                        CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", "UpdateFIMMDDAColumnProfile Failed", SYSTEM_LOG_TYPE.CRITICAL);
                    }
                    // Here the box and the static field get identical text, which states the
                    // benchmark selection rule.
                    m_RichTextBoxFootNotes.Text = "Note:  \n(#NR#): Data Yet To Be Released.  \nCorporate bond benchmarks identified by FIMMDA. Selection of benchmark bonds is based on traded data of previous month.  \nThe minimum criteria for the benchmark securities: total traded value of Rs 250 million and five trades every month.";
                    frmUIBase.m_strFIMMDAFootNotes = "Note:  \n(#NR#): Data Yet To Be Released.  \nCorporate bond benchmarks identified by FIMMDA. Selection of benchmark bonds is based on traded data of previous month.  \nThe minimum criteria for the benchmark securities: total traded value of Rs 250 million and five trades every month.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                {
                    // The AN yield-curve and ZCYC-curve sources only hide the footnote panel here.
                    // The grids, panel order, header height and docking stay as the previous call
                    // left them, on top of the defaults set at the top.
                    m_PanelFootNotes.Visible = false;
                }
                else
                {
                    // The monthly sources share one layout built on the corporate-bond benchmarks
                    // panel. The "updated on" labels are hidden, the month and year pickers are
                    // shown, and the compact, undocked 30-pixel header is used. The inner checks
                    // then choose the footnotes and decide whether a monthly period picker is
                    // added.
                    if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly" || m_ComboBoxCurrency.Text == "ZCYCSA(M)" || m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly" || m_ComboBoxCurrency.Text == "ZCYCAN(M)" || m_ComboBoxCurrency.Text == "SDL Prices-Monthly" || m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                    {
                        // These two lines override the defaults at the top, which showed the
                        // "updated on" labels for every source.
                        m_LabelUpdatedOn.Visible = false;
                        m_LabelUpdatedOnValue.Visible = false;
                        m_PanelFIMDAFilter.Visible = false;
                        m_PanelFIMDAFilter.SendToBack();
                        m_PanelMultipleGridView.SendToBack();
                        m_PanelGridView.BringToFront();
                        m_PanelFIMMDADateDealt.Visible = false;
                        m_PanelFIMMDACorpBondBenchMarks.Visible = true;
                        m_labelType.Visible = false;
                        m_TPComboBoxType.Visible = false;
                        m_labelDailyDate.Visible = false;
                        m_TPTextBoxDailyDate.Visible = false;
                        m_btnDailyDate.Visible = false;
                        m_LabelCorpBondBenchMarksMonth.Visible = true;
                        m_ComboBoxMonth.Visible = true;
                        m_LabelCorpBondBenchMarksYear.Visible = true;
                        m_ComboBoxYear.Visible = true;
                        m_LabelCorpBondBenchMarksMonth.Location = new System.Drawing.Point(7, 8);
                        m_ComboBoxMonth.Location = new System.Drawing.Point(48, 3);
                        m_LabelCorpBondBenchMarksYear.Location = new System.Drawing.Point(133, 8);
                        m_ComboBoxYear.Location = new System.Drawing.Point(167, 3);
                        m_BtnFIMMDACorpBenchmarkApply.Location = new System.Drawing.Point(250, 3);
                        m_dgvGridViewLiborMatrix.Visible = false;
                        m_dgvGridView.Visible = true;
                        m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                        m_PanelHeader.Height = 30;
                        // This overrides the hide a few lines above, so the date-dealt panel ends
                        // up visible for every monthly source.
                        m_PanelFIMMDADateDealt.Visible = true;
                        FillMonthComboBox();
                        // After FillMonthComboBox runs, the year list and the monthly-period list
                        // are emptied, so this call leaves both with no items.
                        m_ComboBoxYear.Items.Clear();
                        m_ComboMonthlyPeriod.Items.Clear();
                        // m_chkBenchmark is hidden here, and nothing in this method shows it
                        // again.
                        m_chkBenchmark.Visible = false;
                        // The monthly yield-curve sources put a "Maturity Period" picker at the
                        // left, which pushes the other controls right. The month label moves from
                        // x 7 to 129, the year combo from 167 to 295, and
                        // m_BtnFIMMDACorpBenchmarkApply from 250 to 390. These sources also show
                        // the filter panel without the ISIN box, with m_BtnApply at x 563.
                        if (m_ComboBoxCurrency.Text == "ZCYCSA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || m_ComboBoxCurrency.Text == "ZCYCAN(M)")
                        {
                            m_RichTextBoxFootNotes.Text = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                            frmUIBase.m_strFIMMDAFootNotes = "FIMMDA data is only for information and not to be used by any organization for valuation of their financial portfolios.";
                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                            m_LabelMonthlyPeriod.Visible = true;
                            m_ComboMonthlyPeriod.Visible = true;
                            m_LabelMonthlyPeriod.Text = "Maturity Period";
                            m_LabelMonthlyPeriod.Location = new System.Drawing.Point(2, 6);
                            m_ComboMonthlyPeriod.Location = new System.Drawing.Point(79, 2);
                            m_LabelCorpBondBenchMarksMonth.Location = new System.Drawing.Point(129, 6);
                            m_ComboBoxMonth.Location = new System.Drawing.Point(173, 2);
                            m_LabelCorpBondBenchMarksYear.Location = new System.Drawing.Point(262, 6);
                            m_ComboBoxYear.Location = new System.Drawing.Point(295, 2);
                            m_BtnFIMMDACorpBenchmarkApply.Location = new System.Drawing.Point(390, 2);
                            m_PanelFIMDAFilter.Visible = true;
                            m_BtnApply.Location = new System.Drawing.Point(563, 5);
                            m_TextBoxISINFilter.Visible = false;
                            label2.Visible = false;
                        }
                        else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly")
                        {
                            m_RichTextBoxFootNotes.Text = "FIMMDA-REUTERS Treasury Bill Benchmark.";
                            frmUIBase.m_strFIMMDAFootNotes = "FIMMDA-REUTERS Treasury Bill Benchmark.";
                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                            m_LabelMonthlyPeriod.Visible = true;
                            m_ComboMonthlyPeriod.Visible = true;
                            m_LabelMonthlyPeriod.Text = "Tenor(Days)";
                            m_LabelMonthlyPeriod.Location = new System.Drawing.Point(5, 6);
                            m_ComboMonthlyPeriod.Location = new System.Drawing.Point(75, 2);
                            m_LabelCorpBondBenchMarksMonth.Location = new System.Drawing.Point(129, 6);
                            m_ComboBoxMonth.Location = new System.Drawing.Point(173, 2);
                            m_LabelCorpBondBenchMarksYear.Location = new System.Drawing.Point(262, 6);
                            m_ComboBoxYear.Location = new System.Drawing.Point(295, 2);
                            m_BtnFIMMDACorpBenchmarkApply.Location = new System.Drawing.Point(390, 2);
                            m_PanelFIMDAFilter.Visible = false;

                        }
                        else if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly")
                        {
                            // The note and all eight static fields are the same as in the daily
                            // GOI branch. No monthly period picker is shown.
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\n1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities.\n2.Prices are for marketable lot of Rs 5.00 crores.\n3.Definitions :\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)\n(***)Securities with 100 Trades & 1000 Crores Turnover per month\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month\n(*)Securities with less than 25 Crores Turnover in a month\n(#)Securities with no Trades in the past three months\nThere will be only one Benchmark per tenor\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks\n4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website.\n5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user.\n6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security\n7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";
                            frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            frmUIBase.m_strFIMMDAGOIFootNotes2 = "1.SPL (Non SLR) securities are to be valued by adding 25 basis points (bps) to the Base Yield Curve of Central Government Securities.";
                            frmUIBase.m_strFIMMDAGOIFootNotes3 = "2.Prices are for marketable lot of Rs 5.00 crores.";
                            frmUIBase.m_strFIMMDAGOIFootNotes4 = "3.Definitions :\nBenchmark Securities with 100 Trades and Rs.1000 crores Turnover per month in each tenor\n(P Benchmark) Pseudo Benchmark: Highest Turnover and Trades in maturity tenors 1-7 yrs (regardless of volumes & trades)\n(***)Securities with 100 Trades & 1000 Crores Turnover per month\n(**)Securities with more than 25 Crores but less than 1000 Crores turnover and less than 100 Trades in a month\n(*)Securities with less than 25 Crores Turnover in a month\n(#)Securities with no Trades in the past three months\nThere will be only one Benchmark per tenor\nWhile a Benchmark has to be (***) security, all (***) securities are not Benchmarks";
                            frmUIBase.m_strFIMMDAGOIFootNotes5 = "4.Prices of FRBs are calculated on the basis of valuation model suggested on FIMMDA website.";
                            frmUIBase.m_strFIMMDAGOIFootNotes6 = "5.Every effort has been made to ensure that the figures and information given about is correct.Any reliance on information is completely at the risk of the user.";
                            frmUIBase.m_strFIMMDAGOIFootNotes7 = "6.Prices and Yields in bold indicate LTP and LTY of securities (including those which is  traded the most) during the day which have atleast 2.82% of number of trades and 4.90% of volume of the most liquid security";
                            frmUIBase.m_strFIMMDAGOIFootNotes8 = "7.(i) If Benchmarks are traded their LTP and LTY is indicated even if criteria in (6) above is not satisfied\n(ii) If Benchmarks are not traded their 'Proxy Yield'  and 'Proxy Price' is calculated according to the FIMMDA Valuation Methodology";
                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                            m_LabelMonthlyPeriod.Visible = false;
                            m_ComboMonthlyPeriod.Visible = false;
                            m_PanelFIMDAFilter.Visible = false;
                        }
                        else if (m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly" || m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily")
                        {
                            // For these sources the footnote panel is hidden and m_strFooterText
                            // is blanked, while the rich text box keeps whatever text it already
                            // had.
                            m_PanelFootNotes.Visible = false;
                            m_strFooterText = "";
                        }
                        else if (m_ComboBoxCurrency.Text == "SDL Prices-Monthly")
                        {
                            // The SDL note goes into the box as one block and its lines into
                            // static fields 1 to 6. Fields 7 and 8 are not written here and keep
                            // their earlier values.
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\nFollowing points may be noted:\n1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.\n2. Prices are for marketable lot of Rs 5.00 crores.\n3. Every effort has been made to ensure that the figures and information given about is correct.\nAny reliance on information is completely at the risk of the user.";
                            frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                            frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                            frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                            frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                            frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";
                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                            m_LabelMonthlyPeriod.Visible = false;
                            m_ComboMonthlyPeriod.Visible = false;
                            m_PanelFIMDAFilter.Visible = false;
                        }
                        else if (m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                        {
                            // The SPL monthly note differs from the SDL one only in the wording of
                            // point 1. As there, only static fields 1 to 6 are written.
                            m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\nFollowing points may be noted:\n1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.\n2. Prices are for marketable lot of Rs 5.00 crores.\n3. Every effort has been made to ensure that the figures and information given about is correct.\nAny reliance on information is completely at the risk of the user.";
                            frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                            frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                            frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                            frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                            frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                            frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";
                            m_strFooterText = m_RichTextBoxFootNotes.Text;
                            m_LabelMonthlyPeriod.Visible = false;
                            m_ComboMonthlyPeriod.Visible = false;
                            m_PanelFIMDAFilter.Visible = false;
                        }


                    }
                    else if (m_ComboBoxCurrency.Text == "SDL Prices-Daily")
                    {
                        // Daily SDL prices reuse the from/to date layout of the daily GOI branch,
                        // with the six-part SDL note.
                        m_PanelMultipleGridView.SendToBack();
                        m_PanelGridView.BringToFront();
                        m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                        m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                        m_PanelHeader.Height = 30;
                        m_PanelFIMMDADateDealt.Visible = false;
                        m_LabelPeriod.Visible = false;
                        m_dgvGridViewLiborMatrix.Visible = false;
                        m_dgvGridView.Visible = true;
                        m_TPComboBoxPeriod.Visible = false;
                        m_TPTextBoxFromDate.Visible = true;
                        m_TPTextBoxToDate.Visible = true;
                        m_TPBtnFromDate.Visible = true;
                        m_TPBtnToDate.Visible = true;
                        m_LabelTo.Visible = true;
                        m_LabelFrom.Visible = true;
                        m_PanelFIMDAFilter.Visible = false;
                        m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\nFollowing points may be noted:\n1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.\n2. Prices are for marketable lot of Rs 5.00 crores.\n3. Every effort has been made to ensure that the figures and information given about is correct.\nAny reliance on information is completely at the risk of the user.";
                        frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                        frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                        frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. SDL securities have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                        frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                        frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                        frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";
                        m_strFooterText = m_RichTextBoxFootNotes.Text;
                    }
                }

                // This check sits outside the chain. "SPL Prices-Daily" matches none of the
                // chain's tests, so it first passes through the final else, where no inner test
                // matches and only the defaults apply. It is then laid out here with the daily
                // date range and the six-part SPL note.
                if (m_ComboBoxCurrency.Text == "SPL Prices-Daily")
                {
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = System.Windows.Forms.DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_LabelPeriod.Visible = false;
                    m_dgvGridViewLiborMatrix.Visible = false;
                    m_dgvGridView.Visible = true;
                    m_TPComboBoxPeriod.Visible = false;
                    m_TPTextBoxFromDate.Visible = true;
                    m_TPTextBoxToDate.Visible = true;
                    m_TPBtnFromDate.Visible = true;
                    m_TPBtnToDate.Visible = true;
                    m_LabelTo.Visible = true;
                    m_LabelFrom.Visible = true;
                    m_PanelFIMDAFilter.Visible = false;
                    m_RichTextBoxFootNotes.Text = "The above securities have been valued using FIMMDA's Cubic Spline Methodology\nFollowing points may be noted:\n1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.\n2. Prices are for marketable lot of Rs 5.00 crores.\n3. Every effort has been made to ensure that the figures and information given about is correct.\nAny reliance on information is completely at the risk of the user.";
                    frmUIBase.m_strFIMMDAGOIFootNotes1 = "The above securities have been valued using FIMMDA's Cubic Spline Methodology";
                    frmUIBase.m_strFIMMDAGOIFootNotes2 = "Following points may be noted:";
                    frmUIBase.m_strFIMMDAGOIFootNotes3 = "1. Special Securities  have been valued by adding 25 basis points (bps) to the Par/Base Yield Curve of Central Government Securities.";
                    frmUIBase.m_strFIMMDAGOIFootNotes4 = "2. Prices are for marketable lot of Rs 5.00 crores.";
                    frmUIBase.m_strFIMMDAGOIFootNotes5 = "3. Every effort has been made to ensure that the figures and information given about is correct.";
                    frmUIBase.m_strFIMMDAGOIFootNotes6 = "Any reliance on information is completely at the risk of the user.";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                // This final pass runs for every source when the main grid already has a data
                // source bound. It shows the footnote panel again, undoing hides made above such
                // as those in the dealt-level branches. With no data bound, the choices made above
                // stand.
                if (m_dgvGridView.DataSource != null)
                {
                    m_PanelFootNotes.Visible = true;
                    // For the GOI CS/PS sources and the AN curve sources, both the footnote and
                    // filter panels end up hidden whether or not data is bound. For example,
                    // "ZCYC-Curves-BANK-AN" hides them either way, while "CD Dealt Level" with
                    // data bound ends with its footnotes visible.
                    if (m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly" || m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily" || m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                    {
                        m_PanelFootNotes.Visible = false;
                        m_PanelFIMDAFilter.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, together with the form name and this
                // method's name; nothing is rethrown.
                CErrorLog.WriteLog(m_strFormName, "EnableFIMMDAControls()", ex.Message, SYSTEM_LOG_TYPE.CRITICAL);
            }
        }
    }
}
