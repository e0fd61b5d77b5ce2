/*
 * Exports whichever grid the benchmark-rates form is showing to a spreadsheet, led by a footer
 * line that records the on-screen selection. A single menu handler first reads the exchange combo.
 * For FBIL and FIMMDA it then reads the index-name combo held in m_ComboBoxCurrency, and for
 * several FIMMDA indexes also the type combo. Together these decide which grid or pair of grids is
 * exported, which controls feed the footer, and what goes into the title and note arguments.
 * Before most exports it writes frmUIBase.m_strExportToExcelTitle, a field reached through the
 * type name rather than this instance, so the value is in place when OpenExcelForCsvvString runs.
 * Any exception inside the handler is written to the error log rather than shown.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
namespace DalvaRix
{
	public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
	{
        /// <summary>
        /// Runs when the Export to Excel menu item is clicked. Every match is exact, case-sensitive
        /// string equality against a control's Text. An index name that differs by one character or
        /// a trailing space therefore falls through to a later branch or to no export at all. Some
        /// combinations export nothing: FBIL with an index outside its list, or a FIMMDA spread or
        /// curve index whose type value is not among those tested.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Footer text, rebuilt by each branch from control text with " >>" between fields. It
            // stays empty on the paths that export nothing.
            string footNotes = "";
            // Exceptions from reading controls or from the export calls are caught below and
            // logged, so a failed export returns quietly and leaves the form open.
            try
            {
                // Top-level split on the exchange. LIBOR, FBIL and FIMMDA each build their own
                // footer layout, and any other exchange uses the short layout at the end.
                if (this.m_TPComboBoxExchange.Text.ToString() == "LIBOR")
                {
                    // Cleared so that a key written by an earlier FIMMDA export is not still set
                    // when LIBOR exports.
                    frmUIBase.m_strExportToExcelTitle = "";
                    // A ViewType of 2 exports the matrix grid with a shorter footer that has no
                    // currency or date range; every other ViewType value exports the main grid.
                    // Example: with m_strTitle "Rates" and m_strLastUpdateTime "10:30", the matrix
                    // footer reads "Rates >>Exchange:LIBOR >>Matrix  10:30".
                    if (this.ViewType == 2)
                    {
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Matrix  " + this.m_strLastUpdateTime + "";
                        // The note argument is empty, so no foot-notes box text goes out with
                        // LIBOR exports.
                        base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, this.m_strTitle, footNotes, "");
                    }
                    else
                    {
                        // Currency and the From and To box texts are copied exactly as typed, with
                        // no parsing or checks. An empty box gives an empty field, for example "
                        // >>From: >>To:".
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Currency:" + this.m_ComboBoxCurrency.Text + " >>From:" + this.m_TPTextBoxFromDate.Text + " >>To:" + this.m_TPTextBoxToDate.Text + "  " + this.m_strLastUpdateTime + "";
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, "");
                    }
                }
                else if (this.m_TPComboBoxExchange.Text.ToString() == "FBIL")
                {
                    // Only these nine FBIL index names export. Any other FBIL selection leaves
                    // footNotes empty and calls nothing. This path never touches
                    // frmUIBase.m_strExportToExcelTitle, so whatever value an earlier export left
                    // there stays in place.
                    if (this.m_ComboBoxCurrency.Text == "Certificate Of Deposit" || this.m_ComboBoxCurrency.Text == "Forward Premia Curve" || this.m_ComboBoxCurrency.Text == "MIBOR-OIS" || this.m_ComboBoxCurrency.Text == "MIFOR Curve" || this.m_ComboBoxCurrency.Text == "MROR" || this.m_ComboBoxCurrency.Text == "Overnight MIBOR" || this.m_ComboBoxCurrency.Text == "Term MIBOR" || this.m_ComboBoxCurrency.Text == "T-Bill Rate" || this.m_ComboBoxCurrency.Text == "FC-Rupee")

                    {
                        // FBIL footers label the combo value as Index Name rather than Currency,
                        // and take From Date and To Date from the same boxes LIBOR uses.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> From Date: " + this.m_TPTextBoxFromDate.Text + " >> To Date: " + this.m_TPTextBoxToDate.Text + "  " + this.m_strLastUpdateTime + "";
                        // Unlike LIBOR, FBIL passes the foot-notes box text as the note argument
                        // whether or not that box is visible.
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, this.m_RichTextBoxFootNotes.Text);
                    }
                }
                else if (this.m_TPComboBoxExchange.Text.ToString() == "FIMMDA")
                {
                    // This first pass over the index name only chooses a key for
                    // frmUIBase.m_strExportToExcelTitle. The chain that follows picks the grid and
                    // footer and may overwrite the key. For example, "GOI Prices-Daily" gets
                    // "FIMMDAGOIFootNotes" here and the later daily-price branch leaves it
                    // unchanged, while "Yield-Curves-BANK-AN" is cleared here and then set to its
                    // own name below.
                    if (this.m_ComboBoxCurrency.Text == "GOI Prices-Daily" || this.m_ComboBoxCurrency.Text == "SDL Prices-Daily" || this.m_ComboBoxCurrency.Text == "SDL Prices-Monthly" || this.m_ComboBoxCurrency.Text == "SPL Prices-Daily" || this.m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                    {
                        // Daily and monthly SDL and SPL prices share this key with GOI daily
                        // prices; GOI monthly prices get a separate key next.
                        frmUIBase.m_strExportToExcelTitle = "FIMMDAGOIFootNotes";
                    }
                    else if (this.m_ComboBoxCurrency.Text == "GOI Prices-Monthly")
                    {
                        frmUIBase.m_strExportToExcelTitle = "FIMMDAGOIMonthlyFootNotes";
                    }
                    else if (this.m_ComboBoxCurrency.Text == "GOI CS-Daily" || this.m_ComboBoxCurrency.Text == "GOI CS-Monthly" || this.m_ComboBoxCurrency.Text == "GOI PS-Daily" || this.m_ComboBoxCurrency.Text == "GOI PS-Monthly" || this.m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN" || this.m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN" || this.m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN" || this.m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN" || this.m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN" || this.m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN" || this.m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN" || this.m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                    {
                        // Curve and CS/PS series start with an empty key. The yield and
                        // zero-coupon curve names receive their own keys further down, while the
                        // CS/PS series keep the empty key, because their later branches never set
                        // one.
                        frmUIBase.m_strExportToExcelTitle = "";
                    }
                    else
                    {
                        // Default key for every other FIMMDA index, including the corporate bond,
                        // spread, dealt-level and period-based ones. Several of those overwrite it
                        // below. MITOR, the maturity-period curves and the fallback branch keep
                        // it.
                        frmUIBase.m_strExportToExcelTitle = "FIMMDAFootNotes";
                    }

                    // All four corporate-bond spread sources share one key and one footer layout;
                    // only the Index Name field in the footer tells them apart.
                    if (this.m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || this.m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(NSE)" || this.m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(BSE)" || this.m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(PI)")
                    {

                        // When no filter date has been stored yet, both the from and the to date
                        // are copied from the same from-filter box, so the footer shows a one-day
                        // range. These are fields, so once m_strFilterDate is non-empty this block
                        // is skipped and later exports reuse the stored values instead of
                        // rereading the box. A null m_strFilterDate does not equal "" and also
                        // skips the block.
                        if (m_strFilterDate == "")
                        {
                            m_strFilterDate = this.m_TextBoxFromFilter.Text;
                            m_strToFilterDate = this.m_TextBoxFromFilter.Text;
                        }
                        // Overwrites the first-pass key, which was "FIMMDAFootNotes" for these
                        // names, so all four sources export under this one key.
                        frmUIBase.m_strExportToExcelTitle = "Corporate Bonds Traded, Spreads(FIMMDA)";
                        // Company and dates come from the stored filter fields rather than from
                        // the controls. Example: company "ABC" with stored date D gives a tail of
                        // " >>Company: ABC >> From Date: D To: D".
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Company: " + m_strFilterCompany + " >> From Date: " + m_strFilterDate + " To: " + m_strToFilterDate + "";
                        // The footer argument is two lines. The first is footNotes. After a
                        // newline character comes the FIMMDA top-note label, a run of spaces, then
                        // the updated-on label and its value. The title argument is the shared
                        // key, not m_strTitle.
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                    }

                    else if (this.m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                    {
                        // The key is still overwritten here, although the call below passes
                        // footNotes, not this key, in the title position.
                        frmUIBase.m_strExportToExcelTitle = "Corp Bonds Average Traded Spreads";
                        // This footer records the dealt-date box in place of a from/to range.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Indicator date: " + this.m_TxtBoxDateDealt.Text + "";
                        // The argument order differs from the other FIMMDA calls. The built
                        // footNotes sits in the title position, and the top-note and updated-on
                        // labels fill the footer position on one line. The note is empty, and the
                        // matrix grid is exported instead of the main grid.
                        base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");

                    }
                    else if (this.m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                    {
                        frmUIBase.m_strExportToExcelTitle = "Corp Bonds Benchmark";
                        // Month and year are taken straight from their combos' displayed text.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                    }
                    else if (this.m_ComboBoxCurrency.Text == "Spreads for Corporates")
                    {
                        // Spread indexes export two grids together through the two-grid form of
                        // OpenExcelForCsvvString. Monthly puts month and year in the footer.
                        // Fortnightly and Daily share the key "GiltSpreadCorpForthNightly" and use
                        // the daily date box. Any other type value exports nothing.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Spreads for Corporates";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            // Unlike most calls here, this one is not qualified with base, and it
                            // passes the annual and zero-coupon spread grids in place of a grid
                            // and the form.
                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly" || this.m_TPComboBoxType.Text == "Daily")
                        {
                            // Fortnightly and Daily share one key here; only the Type field in the
                            // footer separates them.
                            frmUIBase.m_strExportToExcelTitle = "GiltSpreadCorpForthNightly";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            // Same grids, footer tail and note as the Monthly call; only the key
                            // and the footer's date part change.
                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }

                    }
                    else if (this.m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs")
                    {
                        // Same Monthly versus Fortnightly/Daily split and the same two-grid export
                        // as the corporate spreads above; only the Monthly key and the index name
                        // differ.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Spreads for bonds of NBFCs";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly" || this.m_TPComboBoxType.Text == "Daily")
                        {
                            frmUIBase.m_strExportToExcelTitle = "GiltSpreadCorpForthNightly";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }
                    }

                    else if (this.m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs")
                    {
                        // Same pattern again for PSU and FI bonds; only the Monthly key and the
                        // index name change.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Spreads for bonds of PSUs & FIs";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly" || this.m_TPComboBoxType.Text == "Daily")
                        {
                            frmUIBase.m_strExportToExcelTitle = "GiltSpreadCorpForthNightly";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }

                    }
                    else if (this.m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                    {
                        // Same pattern for bank bonds. The four spread branches are copies of one
                        // another, so a change to one usually has to be repeated in the other
                        // three.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Spreads for bonds of Banks";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly" || this.m_TPComboBoxType.Text == "Daily")
                        {
                            frmUIBase.m_strExportToExcelTitle = "GiltSpreadCorpForthNightly";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            OpenExcelForCsvvString(this.m_dgvGridViewAnnualSpreads, this.m_dgvGridViewZeroCouponSpreads, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", this.m_RichTextBoxFootNotes.Text);
                        }

                    }

                    else if (this.m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN")
                    {
                        // Yield-curve exports test only Monthly and Fortnightly, so a Daily type
                        // exports nothing. The Monthly footer carries the month but not the year,
                        // unlike the zero-coupon curves below.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-BANK-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "";

                            // footNotes is passed twice: once as the title argument, and again as
                            // the start of the footer, followed on the same line by the updated-on
                            // label and value. These curve exports add no top-note label, no
                            // newline and no note text.
                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-BANK-AN";
                            // Fortnightly curve footers use the daily date box as the dealt date.
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN")
                    {
                        // Same two-type split and double use of footNotes as the bank yield curve,
                        // for corporates.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-CORP-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-CORP-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN")
                    {
                        // Same layout again for NBFC yield curves.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-NBFC-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-NBFC-AN";

                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN")
                    {
                        // Same layout again for PSU and FI yield curves.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-PSU&FI-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        else if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "Yield-Curves-PSU&FI-AN";

                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Date Dealt: " + this.m_TPTextBoxDailyDate.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN")
                    {
                        // Zero-coupon curves use two separate if statements rather than if/else.
                        // Because the type text cannot equal both values at once, at most one
                        // export still runs.
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-BANK-AN";
                            // Unlike the yield curves, this Monthly footer includes both month and
                            // year.
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-BANK-AN";
                            // The Fortnightly footer has no date field at all; it ends at the Type
                            // value.
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN")
                    {
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-CORP-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-CORP-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN")
                    {
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-NBFC-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-NBFC-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }
                    else if (this.m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                    {
                        if (this.m_TPComboBoxType.Text == "Monthly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-PSU&FI-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + " >> Month: " + this.m_ComboBoxMonth.Text + "  >>Year: " + this.m_ComboBoxYear.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                        if (this.m_TPComboBoxType.Text == "Fortnightly")
                        {
                            frmUIBase.m_strExportToExcelTitle = "ZCYC-Curves-PSU&FI-AN";
                            footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >>Type:" + this.m_TPComboBoxType.Text + "";

                            base.OpenExcelForCsvvString(this.m_dgvGridViewLiborMatrix, this, footNotes, footNotes + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                        }
                    }

                    else if (this.m_ComboBoxCurrency.Text == "GOI Prices-Daily" || this.m_ComboBoxCurrency.Text == "MITOR" || this.m_ComboBoxCurrency.Text == "GOI CS-Daily" || this.m_ComboBoxCurrency.Text == "GOI PS-Daily" || this.m_ComboBoxCurrency.Text == "SPL Prices-Daily" || this.m_ComboBoxCurrency.Text == "SDL Prices-Daily")
                    {
                        // Daily price and spread series, MITOR among them, record the From and To
                        // boxes and the last-update time. They export the main grid under
                        // m_strTitle, with the foot-notes box text as the note.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> From Date: " + this.m_TPTextBoxFromDate.Text + " >> To Date: " + this.m_TPTextBoxToDate.Text + "  " + this.m_strLastUpdateTime + "";

                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, this.m_RichTextBoxFootNotes.Text);
                    }
                    else if (this.m_ComboBoxCurrency.Text == "GOI Prices-Monthly" || this.m_ComboBoxCurrency.Text == "GOI CS-Monthly" || this.m_ComboBoxCurrency.Text == "GOI PS-Monthly" || this.m_ComboBoxCurrency.Text == "SDL Prices-Monthly" || this.m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                    {
                        // Monthly price series swap the date range for the month and year combos.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Month: " + this.m_ComboBoxMonth.Text + " >> Year: " + this.m_ComboBoxYear.Text + "  " + this.m_strLastUpdateTime + "";

                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, this.m_RichTextBoxFootNotes.Text);
                    }
                    else if (this.m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || this.m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || this.m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || this.m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || this.m_ComboBoxCurrency.Text == "ZCYCSA(M)" || this.m_ComboBoxCurrency.Text == "ZCYCAN(M)")
                    {
                        // Monthly yield curves also record the maturity-period combo after month
                        // and year.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Month: " + this.m_ComboBoxMonth.Text + " >> Year: " + this.m_ComboBoxYear.Text + " >> Maturity Period: " + this.m_ComboMonthlyPeriod.Text + "  " + this.m_strLastUpdateTime + "";

                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, this.m_RichTextBoxFootNotes.Text);
                    }
                    else if (this.m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly")
                    {
                        // Same layout, but the shared period combo is labelled Tenor(Days) in the
                        // footer.
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Month: " + this.m_ComboBoxMonth.Text + " >> Year: " + this.m_ComboBoxYear.Text + " >> Tenor(Days): " + this.m_ComboMonthlyPeriod.Text + "  " + this.m_strLastUpdateTime + "";

                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, this.m_RichTextBoxFootNotes.Text);
                    }
                    else if (this.m_ComboBoxCurrency.Text == "CD Dealt Level")
                    {
                        // CD and CP dealt levels use the dealt-date box and a two-line footer with
                        // the top-note and updated-on labels, and pass no note text.
                        frmUIBase.m_strExportToExcelTitle = "CD Dealt Level";
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Date Dealt: " + this.m_TxtBoxDateDealt.Text + "";
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                    }
                    else if (this.m_ComboBoxCurrency.Text == "CP Dealt Level")
                    {
                        frmUIBase.m_strExportToExcelTitle = "CP Dealt Level";
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> Date Dealt: " + this.m_TxtBoxDateDealt.Text + "";
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, frmUIBase.m_strExportToExcelTitle, footNotes + '\n' + this.m_LabelFIMMDATopNote.Text + "                    " + this.m_LabelUpdatedOn.Text + " " + this.m_LabelUpdatedOnValue.Text + "", "");
                    }
                    else
                    {

                        // Fallback for any other FIMMDA index. The period caption is whatever
                        // m_LabelPeriod shows, so the footer label follows that label. For
                        // example, a label "Tenor" with period "1M" gives " >> Tenor: 1M".
                        footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + " >>Index Name:" + this.m_ComboBoxCurrency.Text + " >> " + this.m_LabelPeriod.Text + ": " + this.m_TPComboBoxPeriod.Text + " >> From Date: " + this.m_TPTextBoxFromDate.Text + " >> To Date: " + this.m_TPTextBoxToDate.Text + "  " + this.m_strLastUpdateTime + "";


                        // The note defaults to empty and is filled only when the foot-notes box is
                        // visible. Hidden note text therefore never reaches this export, unlike
                        // the FBIL and price branches, which pass the box text unconditionally.
                        string footNote = "";

                        if (this.m_RichTextBoxFootNotes.Visible)
                        {
                            footNote = this.m_RichTextBoxFootNotes.Text;
                        }


                        // Exports the main grid under m_strTitle with the visibility-filtered
                        // note.
                        base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, footNote);
                    }
                }
                else
                {
                    // Any exchange other than LIBOR, FBIL or FIMMDA clears the shared key and
                    // exports the main grid with only the title, exchange and update time, for
                    // example "Rates >>Exchange:XYZ  10:30".
                    frmUIBase.m_strExportToExcelTitle = "";
                    footNotes = "" + this.m_strTitle + " >>Exchange:" + this.m_TPComboBoxExchange.Text + "  " + this.m_strLastUpdateTime + "";
                    base.OpenExcelForCsvvString(this.m_dgvGridView, this, this.m_strTitle, footNotes, "");
                }
            }
            catch (Exception e2)
            {
                // Logs the form name, this method's name and the exception message at level 3. The
                // exception is not rethrown, so field writes made before the failure, such as the
                // shared key or the stored filter dates, stay in place.
                CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", e2.Message, 3);
            }
        }
	}
}
