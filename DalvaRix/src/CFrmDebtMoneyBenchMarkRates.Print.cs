/*
 * Builds a one- or two-line print header from the form's current selections, picks which grid to
 * print and hands both to SetPrinterParameters before calling Print. The exchange combo box picks
 * the branch first. Within LIBOR the ViewType value then decides, and within FIBIL and FIMMDA the
 * index text in m_ComboBoxCurrency decides. Depending on that branch, the header adds currency,
 * index name, type, dates, month and year, maturity or tenor, and for most FIMMDA items the last
 * update time. The footer field may be cleared on the way, and any exception is written to the
 * error log instead of reaching the caller.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_GeneralFeed;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_CCIL;
using TickerPlant_FIMMDA;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Handles the Print menu item. Every choice is made by exact, case-sensitive string
        /// equality against the visible Text of the combo boxes, so an item whose caption differs
        /// in spelling or case falls through to a later branch. The only side effects before Print
        /// are the header passed to SetPrinterParameters and possible changes to m_strFooterText.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(System.Object sender, System.EventArgs e)
        {
            // Nothing is rethrown: a failure anywhere below, including inside SetPrinterParameters
            // or Print, is logged with the form name and this method's name, and the click ends
            // silently.
            try
            {
                // Repaints the form before the header is read and printing starts.
                this.Refresh();
                // For these three exchanges the footer field itself is overwritten with an empty
                // string, not a local copy. The cleared value therefore stays in m_strFooterText
                // after this handler returns.
                if (m_TPComboBoxExchange.Text == "CCIL" || m_TPComboBoxExchange.Text == "LIBOR" || m_TPComboBoxExchange.Text == "RBI")
                {
                    m_strFooterText = "";
                }
                // The header text, built by exactly one branch below and then passed as the second
                // text argument to SetPrinterParameters, with m_strTitle passed separately beside
                // it.
                string strTemp = "";
                // LIBOR can print either the list grid or the matrix grid, and ViewType selects
                // which one is on offer.
                if (m_TPComboBoxExchange.Text == "LIBOR")
                {
                    // ViewType 1 prints m_dgvGridView. Any other value prints
                    // m_dgvGridViewLiborMatrix.
                    if (ViewType == 1)
                    {
                        // The currency is named only when one is picked. With title T and currency
                        // USD the header is "T >>Exchange: LIBOR >> ", then a line break, then
                        // "Currency: USD". With ALL it stays on one line as "T >>Exchange: LIBOR".
                        if (m_ComboBoxCurrency.Text != "ALL")
                            strTemp = m_strTitle + " >>Exchange: " + m_TPComboBoxExchange.Text + " >> \nCurrency: " + m_ComboBoxCurrency.Text;
                        else
                            strTemp = m_strTitle + " >>Exchange: " + m_TPComboBoxExchange.Text;

                        // The title goes in twice, once on its own and once as the start of
                        // strTemp.
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else
                    {
                        // Matrix view ignores the currency selection and always ends the header
                        // with " >> Matrix ".
                        strTemp = m_strTitle + " >>Exchange: " + m_TPComboBoxExchange.Text + " >> Matrix ";
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                }
                //SR-17619 Change
                else if (m_TPComboBoxExchange.Text.ToString() == "FBIL")
                {
                    // These FBIL indices share one header layout with a date range.
                    if (m_ComboBoxCurrency.Text == "Certificate Of Deposit" ||
                       m_ComboBoxCurrency.Text == "Forward Premia Curve" ||
                       m_ComboBoxCurrency.Text == "MIBOR-OIS" ||
                       m_ComboBoxCurrency.Text == "MIFOR Curve" ||
                       m_ComboBoxCurrency.Text == "MROR" ||
                       m_ComboBoxCurrency.Text == "Overnight MIBOR" ||
                       m_ComboBoxCurrency.Text == "Term MIBOR" ||
                       m_ComboBoxCurrency.Text == "T-Bill Rate" ||
                       m_ComboBoxCurrency.Text == "FC-Rupee")
                    {
                        // With title T, index MROR and dates D1 and D2, line one is "T
                        // >>Exchange:FBIL >>Index Name:MROR >> ". Line two is "From Date: D1 >> To
                        // Date: D2". There is no last-update suffix, unlike most FIMMDA branches.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >> \nFrom Date: " + m_TPTextBoxFromDate.Text + " >> To Date: " + m_TPTextBoxToDate.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                }
                else if (m_TPComboBoxExchange.Text == "FIMMDA")
                {
                    // The three dealt-level items below build the same header and differ only in
                    // the caption matched. Each prints m_dgvGridView with the date from
                    // m_TxtBoxDateDealt.
                    if (m_ComboBoxCurrency.Text == "Corporate Bonds Traded, Spreads(FIMMDA)")
                    {
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Date Dealt: " + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "CD Dealt Level")
                    {
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Date Dealt: " + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "CP Dealt Level")
                    {
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Date Dealt: " + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Corp Bonds Average Traded Spreads")
                    {
                        // Reads the same dealt-date text box but labels it "Indicator date".
                        // Unlike the three dealt-level items it prints the matrix grid.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Indicator date: " + m_TxtBoxDateDealt.Text;
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Corp Bonds Benchmark")
                    {
                        // The benchmark is picked by month and year, so the header names
                        // m_ComboBoxMonth and m_ComboBoxYear instead of a date. Two spaces come
                        // before ">>Year:".
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Spreads for Corporates"
                        || m_ComboBoxCurrency.Text == "Spreads for bonds of NBFCs"
                        || m_ComboBoxCurrency.Text == "Spreads for bonds of PSUs & FIs"
                        || m_ComboBoxCurrency.Text == "Spreads for bonds of Banks")
                    {
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-BANK-AN")
                    {
                        // For the four Yield-Curves items the type decides the period wording.
                        // Monthly puts the line break before "Type" and adds month and year. Daily
                        // puts the break before "Index Name" and adds the date from
                        // m_TPTextBoxDailyDate under the label "Date Dealt". Any other type leaves
                        // strTemp empty.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >>Type:" + m_TPComboBoxType.Text + " >> Date Dealt: " + m_TPTextBoxDailyDate.Text;
                        }
                        // Each Yield-Curves and ZCYC item prints the matrix grid whatever the
                        // type.
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-CORP-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >>Type:" + m_TPComboBoxType.Text + " >> Date Dealt: " + m_TPTextBoxDailyDate.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }

                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-NBFC-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >>Type:" + m_TPComboBoxType.Text + " >> Date Dealt: " + m_TPTextBoxDailyDate.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-PSU&FI-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        else if (m_TPComboBoxType.Text == "Daily")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >>Type:" + m_TPComboBoxType.Text + " >> Date Dealt: " + m_TPTextBoxDailyDate.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-BANK-AN")
                    {
                        // The four ZCYC items have only a Monthly header. For any other type the
                        // grid is still sent to SetPrinterParameters with an empty header string.
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-CORP-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }

                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-NBFC-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "ZCYC-Curves-PSU&FI-AN")
                    {
                        if (m_TPComboBoxType.Text == "Monthly")
                        {
                            strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >>\nType:" + m_TPComboBoxType.Text + " >> Month: " + m_ComboBoxMonth.Text + "  >>Year: " + m_ComboBoxYear.Text;
                        }
                        SetPrinterParameters(m_dgvGridViewLiborMatrix, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "GOI Prices-Daily"
                        || m_ComboBoxCurrency.Text == "MITOR"
                        || m_ComboBoxCurrency.Text == "GOI CS-Daily"
                         || m_ComboBoxCurrency.Text == "GOI PS-Daily"
                        || m_ComboBoxCurrency.Text == "SDL Prices-Daily"
                        || m_ComboBoxCurrency.Text == "SPL Prices-Daily")
                    {
                        // Within the daily group only the two GOI CS and GOI PS items drop the
                        // footer. The other four keep whatever m_strFooterText holds.
                        if (m_ComboBoxCurrency.Text == "GOI CS-Daily" || m_ComboBoxCurrency.Text == "GOI PS-Daily")
                        {
                            // As on the earlier clearing line, this empties the field, so the
                            // footer stays blank afterwards too.
                            m_strFooterText = "";// these items are printed without a footer
                        }
                        // The daily price items print a date range, and m_strLastUpdateTime is
                        // appended after two spaces at the end of the second line.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> From Date: " + m_TPTextBoxFromDate.Text + " >> To Date: " + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "GOI Prices-Monthly"
                        || m_ComboBoxCurrency.Text == "GOI PS-Monthly"
                        || m_ComboBoxCurrency.Text == "GOI CS-Monthly"
                        || m_ComboBoxCurrency.Text == "SDL Prices-Monthly"
                        || m_ComboBoxCurrency.Text == "SPL Prices-Monthly")
                    {
                        if (m_ComboBoxCurrency.Text == "GOI CS-Monthly" || m_ComboBoxCurrency.Text == "GOI PS-Monthly")
                        {
                            m_strFooterText = "";// these items are printed without a footer
                        }
                        // Same pattern as the daily group, with month and year in place of the
                        // date range and the last update time still at the end.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>\nIndex Name:" + m_ComboBoxCurrency.Text + " >> Month: " + m_ComboBoxMonth.Text + " >> Year: " + m_ComboBoxYear.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "Yield-Curves-CG-AN(M)"
                        || m_ComboBoxCurrency.Text == "Yield-Curves-CG-SA(M)"
                        || m_ComboBoxCurrency.Text == "Yield-Curves-SG-AN(M)"
                        || m_ComboBoxCurrency.Text == "Yield-Curves-SG-SA(M)"
                        || m_ComboBoxCurrency.Text == "ZCYCSA(M)"
                        || m_ComboBoxCurrency.Text == "ZCYCAN(M)")
                    {
                        // The monthly yield-curve and ZCYC(M) items add the maturity period from
                        // m_ComboMonthlyPeriod. The break comes just before it, so month and year
                        // stay on line one.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >> Month: " + m_ComboBoxMonth.Text + " >> Year: " + m_ComboBoxYear.Text + " >> \nMaturity Period: " + m_ComboMonthlyPeriod.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                    else if (m_ComboBoxCurrency.Text == "TB-Benchmark-Monthly")
                    {
                        // Reads the same m_ComboMonthlyPeriod box as the maturity branch but
                        // labels it "Tenor(Days)". The line break here comes before the year.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >> Month: " + m_ComboBoxMonth.Text + " >> \nYear: " + m_ComboBoxYear.Text + " >> Tenor(Days): " + m_ComboMonthlyPeriod.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }

                    else
                    {
                        // Fallback for any other FIMMDA index. The label is taken from
                        // m_LabelPeriod's current caption, not a fixed word, so the header wording
                        // follows whatever that label shows. The period value, a date range and
                        // the last update time follow it.
                        strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text + " >>Index Name:" + m_ComboBoxCurrency.Text + " >> " + m_LabelPeriod.Text + ": " + m_TPComboBoxPeriod.Text + " >> \nFrom Date: " + m_TPTextBoxFromDate.Text + " >> To Date: " + m_TPTextBoxToDate.Text + "  " + m_strLastUpdateTime;
                        SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                    }
                }
                else
                {
                    // Every exchange not matched above gets a one-line header naming only the
                    // exchange. This includes CCIL and RBI, whose footer was cleared at the top.
                    strTemp = m_strTitle + " >>Exchange:" + m_TPComboBoxExchange.Text;
                    SetPrinterParameters(m_dgvGridView, m_strTitle, strTemp, m_strFooterText);
                }
                // Called once after the branching, whichever branch ran, and it relies on the
                // grid, title, header and footer set just before.
                Print();
            }
            catch (Exception exp) { CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", exp.Message, EPriority.Error); }
        }
    }
}
