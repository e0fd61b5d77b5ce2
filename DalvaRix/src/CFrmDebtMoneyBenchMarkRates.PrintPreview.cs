/*
 * Opens a print preview of the debt and money benchmark rates grid. Each click reads the current
 * exchange, index and date selections from the form's controls, picks which grid to print, and
 * builds a header string from those selections. It passes the grid, title, header and shared
 * footer field to SetPrinterParameters, then calls PrintPreview, so the parameters must be set
 * before the preview is shown. The footer is the field m_strFooterText, and some selections
 * overwrite it with an empty string. Any exception is logged through CErrorLog rather than passed
 * to the caller.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_UI;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {

        /// <summary>
        /// Handles the Print Preview menu item. Each branch sets up printing for exactly one of two
        /// grids: m_dgvGridView for list views, or m_dgvGridViewLiborMatrix for matrix or curve
        /// views.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Calls Refresh before any control text is read, so the preview is built after the
                // form has been redrawn.
                Refresh();

                // Starts empty, and some branches never assign it. For example, a ZCYC curve whose
                // type is not "Monthly" still reaches SetPrinterParameters with an empty header.
                string strHeaderText = "";

                // The first three tests read Text and the rest read SelectedItem.ToString(). With
                // "CCIL", "LIBOR" or "RBI", the || short-circuits and SelectedItem is never
                // touched. For any other exchange with no selected item, ToString throws, and the
                // catch below logs it instead of showing a preview.
                if (m_TPComboBoxExchange.Text == "CCIL" || m_TPComboBoxExchange.Text == "LIBOR" || m_TPComboBoxExchange.Text == "RBI" || m_TPComboBoxExchange.SelectedItem.ToString() == "SIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "AUDIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "SHIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "EURIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "TIBOR" || m_TPComboBoxExchange.SelectedItem.ToString() == "HIBOR")
                {
                    // Clears the footer field itself, not a local copy, so the empty footer stays
                    // in the field after this click.
                    m_strFooterText = "";
                }

                // LIBOR prints the list grid when ViewType is 1 and the matrix grid for any other
                // value.
                if (m_TPComboBoxExchange.Text == "LIBOR")
                {
                    if (ViewType == 1)
                    {
                        // A specific currency adds a second header line. For example, "USD" gives
                        // title + " >>Exchange: LIBOR >> " followed by a newline and "Currency:
                        // USD". With "ALL", the header ends at the exchange name.
                        if (m_ComboBoxCurrency.Text != "ALL")
                        {
                            strHeaderText = m_strTitle + " >>Exchange: " +
                                m_TPComboBoxExchange.Text + " >> \nCurrency: "
                                + m_ComboBoxCurrency.Text;
                        }
                        else
                        {
                            strHeaderText = m_strTitle + " >>Exchange: " +
                            m_TPComboBoxExchange.Text;
                        }
                        // Uses the list grid with the header built just above.
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else
                    {
                        // The matrix view has no currency filter, so the header only notes that it
                        // is the matrix.
                        strHeaderText = m_strTitle + " >>Exchange: " + m_TPComboBoxExchange.Text + " >> Matrix ";
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                }
                else if (m_TPComboBoxExchange.Text.ToString() == "FBIL")
                {
                    // Only the nine listed FBIL index names set printer parameters here. Any other
                    // FBIL index goes straight to PrintPreview without a call to
                    // SetPrinterParameters on this click.
                    if (m_ComboBoxCurrency.Text == "Certificate Of Deposit" || m_ComboBoxCurrency.Text == "Forward Premia Curve" || m_ComboBoxCurrency.Text == "MIBOR-OIS" || m_ComboBoxCurrency.Text == "MIFOR Curve" || m_ComboBoxCurrency.Text == "MROR" || m_ComboBoxCurrency.Text == "Overnight MIBOR" || m_ComboBoxCurrency.Text == "Term MIBOR" || m_ComboBoxCurrency.Text == "T-Bill Rate" || m_ComboBoxCurrency.Text == "FC-Rupee")
                    {
                        // FBIL headers show the index name on the first line and the from/to date
                        // range on the second line, taken from the date text boxes as typed.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                               m_TPComboBoxExchange.Text + " >>Index Name:" +
                               m_ComboBoxCurrency.Text + " >> \nFrom Date: " +
                               m_TPTextBoxFromDate.Text + " >> To Date: "
                               + m_TPTextBoxToDate.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                }
                else if (m_TPComboBoxExchange.Text == "FIMMDA")
                {
                    // FIMMDA index names pick both the grid and the date fields that appear in the
                    // header. The three dealt-level and traded-spread indexes below share one
                    // format based on m_TxtBoxDateDealt.
                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)")
                    {
                        // The "\n" puts the index name at the start of the second header line,
                        // unlike the FBIL layout, where the break comes before the dates.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >> Date Dealt: "
                            + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "CD Dealt Level")
                    {
                        strHeaderText = m_strTitle + " >>Exchange:" +
                             m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                             m_ComboBoxCurrency.Text + " >> Date Dealt: "
                             + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "CP Dealt Level")
                    {
                        strHeaderText = m_strTitle + " >>Exchange:" +
                             m_TPComboBoxExchange.Text + " >>"+"\nIndex Name:" +
                             m_ComboBoxCurrency.Text + " >> Date Dealt: "
                             + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                    {
                        // Labels the value as "Indicator date" but reads it from the same
                        // dealt-date text box. This is also the only dealt-date style index
                        // printed from the matrix grid.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >> Indicator date: "
                            + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                    {
                        // The benchmark index is keyed by month and year combos instead of a date
                        // box, and it prints the list grid.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Spreads for Corporates" || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs" || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs" || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                    {
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN")
                    {
                        // The header depends on the type combo. "Monthly" shows month and year,
                        // and "Daily" shows the daily date box. For any other type text,
                        // strHeaderText stays empty.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            // The daily layout puts the line break before "Index Name" and reads
                            // m_TPTextBoxDailyDate instead of the dealt-date box.
                            strHeaderText = m_strTitle + " >>Exchange:" +
                             m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                             m_ComboBoxCurrency.Text + " >>Type:" +
                             m_TPComboBoxType.Text + " >> Date Dealt: "
                             + m_TPTextBoxDailyDate.Text;
                        }

                        // Runs whatever the type is, so the matrix grid is always set up for this
                        // index, even when the header is empty.
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN")
                    {
                        // Same Monthly/Daily header logic as the BANK yield curve, with the CORP
                        // index name.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                                m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >>Type:" +
                            m_TPComboBoxType.Text + " >> Date Dealt: "
                            + m_TPTextBoxDailyDate.Text;
                        }

                        // As with the BANK curve, the matrix grid is set up whether or not a
                        // header was built.
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN")
                    {
                        // Same Monthly/Daily header logic, applied to the NBFC yield curve.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                                m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >>Type:" +
                            m_TPComboBoxType.Text + " >> Date Dealt: "
                            + m_TPTextBoxDailyDate.Text;
                        }

                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN")
                    {
                        // Same Monthly/Daily header logic, applied to the PSU&FI yield curve.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>" + "\nIndex Name:" +
                            m_ComboBoxCurrency.Text + " >>Type:" +
                            m_TPComboBoxType.Text + " >> Date Dealt: "
                            + m_TPTextBoxDailyDate.Text;
                        }

                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN")
                    {
                        // ZCYC curves build a header only for "Monthly". There is no daily layout,
                        // so any other type text prints the matrix grid with an empty header.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }
                        // Called outside the Monthly test, so printing is set up even when no
                        // header was built.
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN")
                    {
                        // Same Monthly-only header rule as the BANK ZCYC curve.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }

                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN")
                    {
                        // Same Monthly-only header rule, applied to the NBFC ZCYC curve.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }

                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                    {
                        // Same Monthly-only header rule, applied to the PSU&FI ZCYC curve.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nType:" +
                            m_TPComboBoxType.Text + " >> Month: "
                            + m_ComboBoxMonth.Text + "  >>Year: "
                            + m_ComboBoxYear.Text;
                        }

                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "GOI Prices-Daily" || m_ComboBoxCurrency.Text == "MITOR" || m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily" || m_ComboBoxCurrency.Text == "SDL Prices-Daily" || m_ComboBoxCurrency.Text == "SPL Prices-Daily")
                    {
                        // Only the GOI CS and GOI PS daily indexes clear the footer. The other
                        // daily price indexes keep whatever m_strFooterText already holds, which
                        // may be empty from an earlier click.
                        if (m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily")
                        {
                            m_strFooterText = "";
                        }
                        // Daily price headers end with m_strLastUpdateTime, separated by two
                        // spaces, after the from/to date range.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nFrom Date: " +
                                m_TPTextBoxFromDate.Text + " >> To Date: "
                        + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;

                        // Uses the list grid, with the footer possibly cleared just above.
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly" || m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly" || m_ComboBoxCurrency.Text == "SDL Prices-Monthly" || m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                    {
                        // Only the GOI CS and GOI PS monthly indexes clear the footer, matching
                        // the daily rule above.
                        if (m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly")
                        {
                            m_strFooterText = "";
                        }

                        // Monthly price headers use the month and year combos instead of date
                        // boxes, followed by the last update time.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                            m_TPComboBoxExchange.Text + " >>Index Name:" +
                            m_ComboBoxCurrency.Text + " >> \nMonth: " +
                                m_ComboBoxMonth.Text + " >> Year: "
                        + m_ComboBoxYear.Text + "  " + m_strLastUpdateTime;

                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)" || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)" || m_ComboBoxCurrency.Text == "ZCYCSA(M)" || m_ComboBoxCurrency.Text == "ZCYCAN(M)")
                    {
                        // Monthly curve indexes add a second line holding the maturity period read
                        // from m_ComboMonthlyPeriod.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                        m_TPComboBoxExchange.Text + " >>Index Name:" +
                        m_ComboBoxCurrency.Text + " >> Month: "
                        + m_ComboBoxMonth.Text + " >> Year: "
                        + m_ComboBoxYear.Text + " >> \nMaturity Period: "
                        + m_ComboMonthlyPeriod.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly")
                    {
                        // Reads the same m_ComboMonthlyPeriod combo, but labels its value
                        // "Tenor(Days)" in the header.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                       m_TPComboBoxExchange.Text + " >>Index Name:" +
                       m_ComboBoxCurrency.Text + " >> Month: "
                       + m_ComboBoxMonth.Text + " >> Year: "
                       + m_ComboBoxYear.Text + " >> \nTenor(Days): "
                       + m_ComboMonthlyPeriod.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }                   
                    else
                    {
                        // Covers every other FIMMDA index. The period caption is read from
                        // m_LabelPeriod at run time, so the header shows whatever label text the
                        // form currently has, followed by the period combo value and the date
                        // range.
                        strHeaderText = m_strTitle + " >>Exchange:" +
                             m_TPComboBoxExchange.Text + " >>Index Name:" +
                             m_ComboBoxCurrency.Text + " >> " +
                            m_LabelPeriod.Text + ": " + m_TPComboBoxPeriod.Text +
                            " >> \nFrom Date: " +
                                m_TPTextBoxFromDate.Text + " >> To Date: "
                        + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;

                        SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                    }
                }
                else
                {
                    // Every exchange other than LIBOR, FBIL and FIMMDA prints only the exchange
                    // name. For the exchanges named in the earlier check, the footer has just been
                    // cleared.
                    strHeaderText = m_strTitle + " >>Exchange:" +
                    m_TPComboBoxExchange.Text;
                    SetPrinterParameters(m_dgvGridView, m_strTitle, strHeaderText, m_strFooterText);
                }

                // Reached after every branch, including those that made no SetPrinterParameters
                // call on this click.
                PrintPreview();
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, at fatal level, tagged with the form name
                // and this handler's name. The exception is not rethrown, so a failure simply
                // means no preview appears.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)ELogLevel.EFATAL);
            }
        }
    }
}
