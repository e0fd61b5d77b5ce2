/*
 * Fills the second selection combo box from the source picked in the exchange combo (LIBOR, FIMMDA
 * or FBIL) and preselects an entry from the Currency or IndexName values. When
 * m_bIsComingFromWorkSpace is set, it also sends the request that matches that entry. The
 * selection-changed handler resets dates, filters and footnotes, stores the chosen entry in
 * m_stFilterCriteria, and lays out the panels for the source. It then passes control to
 * FormAndProcessFIMMDARequest, FillTypeComboBox, the corporate benchmark apply handler or
 * FormAndProcessRequest. A helper turns a DateTime into whole seconds since the start of 1980.
 * Each method logs exceptions through CErrorLog at level 3 and does not rethrow them.
 */
using System;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_FIMMDA;
using TickerPlant_GeneralFeed;

namespace DalvaRix
{
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        /// <summary>
        /// Rebuilds the item list from scratch, so any earlier selection is lost. Setting Text or
        /// SelectedIndex below changes the combo's selection, which raises its SelectedIndexChanged
        /// event while this method is still running.
        /// </summary>
        private void FillCurrencyComboBox()
        {
            try
            {
                ((ComboBox)m_ComboBoxCurrency).Items.Clear();
                // An empty exchange combo leaves nothing to branch on, so the currency combo stays
                // cleared and no request is made.
                if(((ComboBox)m_TPComboBoxExchange).Items.Count==0)
                {
                    return;
                }
                // LIBOR offers a single entry, "ALL".
                if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "LIBOR")
                {
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ALL");
                    // A non-empty Currency sends the request before the combo text is set.
                    // m_bIsReqByRefreshTimer is cleared first so FormAndProcessRequest sees it
                    // unset. With no Currency, index 0 selects "ALL".
                    if ((Currency != "") && (Currency != null) )
                    {
                        m_bIsReqByRefreshTimer = false;
                        FormAndProcessRequest();
                        ((Control)m_ComboBoxCurrency).Text = Currency;
                    }
                    else
                    {
                        ((ListControl)m_ComboBoxCurrency).SelectedIndex = 0;
                    }
                }
                else if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "FIMMDA")
                {
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-CG-SA(D)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-CG-AN(D)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-CG-SA(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-CG-AN(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-SG-SA(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-SG-AN(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI Prices-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI Prices-Monthly");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI CS-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI CS-Monthly");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI PS-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("GOI PS-Monthly");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYCSA(D)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYCSA(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYCAN(D)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYCAN(M)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIOIS");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIFOR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MITOR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIOCS");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIBID-MIBOR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("CP Benchmark");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("TB-Benchmark-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("TB-Benchmark-Monthly");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("CD Dealt Level");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("CP Dealt Level");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Corporate Bonds Traded, Spreads(FIMMDA)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Corporate Bonds Traded, Spreads(PI)");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Spreads for bonds of Banks");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Spreads for Corporates");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Spreads for bonds of NBFCs");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Spreads for bonds of PSUs & FIs");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-BANK-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-CORP-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-NBFC-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Yield-Curves-PSU&FI-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYC-Curves-BANK-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYC-Curves-CORP-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYC-Curves-NBFC-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("ZCYC-Curves-PSU&FI-AN");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("SDL Prices-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("SDL Prices-Monthly");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("SPL Prices-Daily");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("SPL Prices-Monthly");
                    // IndexName may hold a short or older name that is not an item. These branches
                    // map it onto an item. For example, "GOI Prices" becomes "GOI Prices-Daily",
                    // and both "ZCYC-CURVES" and "ZCYC-CURVES-Daily" become "ZCYCSA(D)". With no
                    // IndexName, index 0 selects "Yield-Curves-CG-SA(D)".
                    if ((IndexName != "") && (IndexName != null))
                    {
                        if (IndexName == "Spreads for bonds of PSUs, Banks & FIs")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Spreads for bonds of PSUs & FIs";
                        }
                        else if (IndexName == "GOI Prices")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "GOI Prices-Daily";
                        }
                        else if (IndexName == "TB-Benchmark")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "TB-Benchmark-Daily";
                        }
                        else if (IndexName == "YIELD-CURVES")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Yield-Curves-CG-SA(D)";
                        }
                        else if ((IndexName == "ZCYC-CURVES") || (IndexName == "ZCYC-CURVES-Daily"))
                        {
                            ((Control)m_ComboBoxCurrency).Text = "ZCYCSA(D)";
                        }
                        else if (IndexName == "ZCYC-CURVES-Monthly")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "ZCYCSA(M)";
                        }
                        else
                        {
                            // Items.Contains compares strings exactly and is case-sensitive, so
                            // "yield-curves-bank-an" would not match. Any name that is not an item
                            // falls back to the first FIMMDA entry.
                            if (((ComboBox)m_ComboBoxCurrency).Items.Contains(IndexName))
                            {
                                ((Control)m_ComboBoxCurrency).Text = IndexName;
                            }
                            else
                            {
                                ((Control)m_ComboBoxCurrency).Text = "Yield-Curves-CG-SA(D)";
                            }
                        }
                    }
                    else
                    {
                        ((ListControl)m_ComboBoxCurrency).SelectedIndex = 0;
                    }
                    
                    // The request here runs only when the combo text equals IndexName exactly,
                    // meaning the name was used as it stood. A mapped or fallback name such as
                    // "GOI Prices" shows "GOI Prices-Daily", which differs from IndexName, so no
                    // request is sent from this block.
                    if(m_bIsComingFromWorkSpace)
                    {
                        if (((Control)m_ComboBoxCurrency).Text == IndexName)
                        {
                            switch (((Control)m_ComboBoxCurrency).Text)
                            {
                                // Corporate bond traded spreads and CP/CD dealt levels use the
                                // FIMMDA-specific request instead of the general one.
                                case "Corporate Bonds Traded, Spreads(FIMMDA)":
                                case "Corp Bonds Average Traded Spreads":
                                case "Corporate Bonds Traded, Spreads(NSE)":
                                case "Corporate Bonds Traded, Spreads(BSE)":
                                case "Corporate Bonds Traded, Spreads(PI)":
                                case "Corp Bonds Benchmark":
                                case "CP Dealt Level":
                                case "CD Dealt Level":
                                    FormAndProcessFIMMDARequest();
                                    break;
                                // Sector spreads and sector yield or ZCYC curves go through
                                // FillTypeComboBox rather than a direct request.
                                case "Spreads for Corporates":
                                case "Spreads for bonds of NBFCs":
                                case "Spreads for bonds of PSUs & FIs":
                                case "Spreads for bonds of Banks":
                                case "Yield-Curves-BANK-AN":
                                case "Yield-Curves-CORP-AN":
                                case "Yield-Curves-NBFC-AN":
                                case "Yield-Curves-PSU&FI-AN":
                                case "ZCYC-Curves-BANK-AN":
                                case "ZCYC-Curves-CORP-AN":
                                case "ZCYC-Curves-NBFC-AN":
                                case "ZCYC-Curves-PSU&FI-AN":
                                    FillTypeComboBox();

                                    break;
                                // Any other FIMMDA entry, such as the GOI price or MIBOR series,
                                // uses the general request. m_bIsReqByRefreshTimer is cleared
                                // before the call.
                                default:
                                    m_bIsReqByRefreshTimer = false;
                                    FormAndProcessRequest();
                                    break;
                            }
                            
                        }
                    }//if(m_bIsComingFromWorkSpace)
                }//FIMMDA
                else if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "FBIL")
                {
                    // The FBIL date flag is raised before the items are added and again in the
                    // selection handler.
                    m_bFBILDateFlag = true;
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Certificate Of Deposit");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Forward Premia Curve");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIBOR-OIS");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MIFOR Curve");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("MROR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Overnight MIBOR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("Term MIBOR");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("T-Bill Rate");
                    ((ComboBox)m_ComboBoxCurrency).Items.Add("FC-Rupee");
                    // Each named branch sets the text to the same string as IndexName. A name
                    // outside these nine is kept only if it is an item; otherwise "Certificate Of
                    // Deposit", the first FBIL entry, is shown.
                    if ((IndexName != "") && (IndexName != null))
                    {
                        if (IndexName == "Certificate Of Deposit")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Certificate Of Deposit";
                        }
                        else if (IndexName == "Forward Premia Curve")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Forward Premia Curve";
                        }
                        else if (IndexName == "MIBOR-OIS")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "MIBOR-OIS";
                        }
                        else if (IndexName == "MIFOR Curve")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "MIFOR Curve";
                        }
                        else if (IndexName == "MROR")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "MROR";
                        }
                        else if (IndexName == "Overnight MIBOR")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Overnight MIBOR";
                        }
                        else if (IndexName == "Term MIBOR")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "Term MIBOR";
                        }
                        else if (IndexName == "T-Bill Rate")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "T-Bill Rate";
                        }
                        else if (IndexName == "FC-Rupee")
                        {
                            ((Control)m_ComboBoxCurrency).Text = "FC-Rupee";
                        }

                        else
                        {
                            if (((ComboBox)m_ComboBoxCurrency).Items.Contains(IndexName))
                            {
                                ((Control)m_ComboBoxCurrency).Text = IndexName;
                            }
                            else
                            {
                                ((Control)m_ComboBoxCurrency).Text = "Certificate Of Deposit";
                            }
                        }
                    }
                    else
                    {
                        ((ListControl)m_ComboBoxCurrency).SelectedIndex = 0;
                    }
                    // As with FIMMDA, a workspace restore sends a request only when the shown text
                    // equals IndexName exactly. Every FBIL entry uses the general
                    // FormAndProcessRequest.
                    if(m_bIsComingFromWorkSpace)
                    {
                        if (((Control)m_ComboBoxCurrency).Text == IndexName)
                        {
                            switch (((Control)m_ComboBoxCurrency).Text)
                            {
                                case "Certificate Of Deposit":
                                case "Forward Premia Curve":
                                case "MIBOR-OIS":
                                case "MIFOR Curve":
                                case "MROR":
                                case "Overnight MIBOR":
                                case "Term MIBOR":
                                case "T-Bill Rate":
                                case "FC-Rupee":
                                    FormAndProcessRequest();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }//FBIL
            }
            catch(Exception ex)
            {
                // Only the exception message is logged. The combo keeps whatever items were added
                // before the failure.
                CErrorLog.WriteLog(m_strFormName, "FillCurrencyComboBox()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Handles a change of selection in the currency combo. It first returns the shared form
        /// state to a fresh-request baseline and then applies per-source layout and dispatch.
        /// Because the combo is filled programmatically above, this also runs during
        /// FillCurrencyComboBox.
        /// </summary>
        private void m_ComboBoxCurrency_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                ((Control)m_dgvGridView).Focus();
                // Benchmark display is switched off on every new selection. The workspace path
                // below turns it back on only for corporate traded spreads that have a Report
                // value.
                m_bIsShowBenchmark = false;
                m_chkBenchmark.Checked = false;
                m_bIsNewRequest = true;
                m_strCurrentYear = "";

                // All date boxes are reset to m_strCurrentDate so that the new entry starts from
                // the current date and not from the previous entry's range.
                m_bIsTxtBoxUpdated = false;
                m_bIsBinded = true;

                ((Control)m_TPTextBoxFromDate).Text = m_strCurrentDate;
                ((Control)m_TPTextBoxToDate).Text = m_strCurrentDate;
                ((Control)m_TPTextBoxDailyDate).Text = m_strCurrentDate;
                ((Control)m_TextBoxFromFilter).Text = m_strCurrentDate;
                ((Control)cTickerPlantTextBoxCaps1).Text = m_strCurrentDate;

                // Company and date filters are cleared so that filters chosen for the previous
                // entry are not applied to the new one.
                m_strFilterCompany = "";
                m_strFilterDate = "";
                m_strToFilterDate = "";
                m_RichTextBoxFootNotes.Text = "";

                // The index name is read from the sender rather than from m_ComboBoxCurrency,
                // although the two are the same control when this handler is wired to it.
                m_strIndexName = ((ComboBox)sender).SelectedItem.ToString();
                if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "LIBOR")
                {
                    // LIBOR stores the selection in the m_strCurrency field of the filter
                    // criteria. FBIL and FIMMDA use m_strIndexName instead.
                    m_bLIBORDateFlag = true;
                    m_stFilterCriteria.m_strCurrency = ((Control)m_ComboBoxCurrency).Text;
                    m_PanelFootNotes.Visible = false;
                }
                else if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "FBIL")
                {
                    // FBIL shows the single grid with from/to date controls and hides the FIMMDA
                    // panels, the LIBOR matrix grid and the period combos. The header is shrunk to
                    // 30 pixels.
                    m_stFilterCriteria.m_strIndexName = ((Control)m_ComboBoxCurrency).Text;
                    m_bFBILDateFlag = true;
                    m_LabelMonthlyPeriod.Visible = false;
                    m_PanelMultipleGridView.SendToBack();
                    m_PanelGridView.BringToFront();
                    // Clears the footnote text, though it is replaced again below once the layout
                    // is set.
                    m_RichTextBoxFootNotes.Text = "";
                    ((Control)m_TxtBoxDateDealt).Text = "";
                    m_strMonth = "";
                    m_strYear = "";
                    m_PanelFIMMDACorpBondBenchMarks.Visible = false;
                    m_PanelFIMDAFilter.Visible = false;
                    m_GroupBoxFIMMDAReport.Dock = DockStyle.None;
                    m_PanelHeader.Height = 30;
                    m_PanelFIMMDADateDealt.Visible = false;
                    m_LabelPeriod.Visible = false;
                    ((Control)m_dgvGridViewLiborMatrix).Visible = false;
                    ((Control)m_dgvGridView).Visible = true;
                    ((Control)m_TPComboBoxPeriod).Visible = false;
                    ((Control)m_TPTextBoxFromDate).Visible = true;
                    ((Control)m_TPTextBoxToDate).Visible = true;
                    ((Control)m_TPBtnFromDate).Visible = true;
                    ((Control)m_TPBtnToDate).Visible = true;
                    m_LabelTo.Visible = true;
                    m_LabelFrom.Visible = true;
                    ((Control)m_ComboMonthlyPeriod).Visible = false;
                    // The source line is also copied into m_strFooterText, so the footer keeps the
                    // same text as the footnote box.
                    m_RichTextBoxFootNotes.Text = "Source: Financial Benchmarks India Pvt. Ltd.(FBIL)";
                    m_strFooterText = m_RichTextBoxFootNotes.Text;
                }
                else if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "FIMMDA")
                {
                    // FIMMDA clears the dealt date and the month and year, then lets
                    // EnableFIMMDAControls arrange the FIMMDA layout before the filter criteria
                    // are updated.
                    m_RichTextBoxFootNotes.Text = "";
                    ((Control)m_TxtBoxDateDealt).Text = "";
                    m_strMonth = "";
                    m_strYear = "";
                    EnableFIMMDAControls();
                    // The footnote panel is hidden only while the data set holds no tables. Once
                    // tables are present, its visibility is left as it was.
                    if (!(m_objDataSet.Tables.Count > 0))
                    {
                        m_PanelFootNotes.Visible = false;
                    }
                    m_stFilterCriteria.m_strIndexName = ((Control)m_ComboBoxCurrency).Text;
                    // m_bRefreshTimer is cleared on every FIMMDA selection.
                    m_bRefreshTimer = false;
                }

                // Dispatch mirrors the workspace switch in FillCurrencyComboBox, but here it runs
                // for every selection and not just workspace restores.
                if (((ComboBox)m_TPComboBoxExchange).SelectedItem.ToString() == "FIMMDA")
                {
                    // An empty combo text means nothing is selected, so no request is sent.
                    if (((Control)m_ComboBoxCurrency).Text != "")
                    {
                        switch (((Control)m_ComboBoxCurrency).Text)
                        {
                            case "Corporate Bonds Traded, Spreads(FIMMDA)":
                            case "Corp Bonds Average Traded Spreads":
                            case "Corporate Bonds Traded, Spreads(NSE)":
                            case "Corporate Bonds Traded, Spreads(BSE)":
                            case "Corporate Bonds Traded, Spreads(PI)":
                            case "Corp Bonds Benchmark":
                            case "CP Dealt Level":
                            case "CD Dealt Level":
                                // For a direct user selection, the company filter is cleared for
                                // the four traded-spreads entries before the FIMMDA request is
                                // made.
                                if (!m_bIsComingFromWorkSpace)
                                {
                                    if (((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(FIMMDA)" || ((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(BSE)" || ((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(PI)" || ((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(NSE)")
                                    {
                                        m_strFilterCompany = "";
                                    }
                                    FormAndProcessFIMMDARequest();
                                }
                                else if (((((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(FIMMDA)") || (((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(BSE)") || (((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(PI)") || (((Control)m_ComboBoxCurrency).Text == "Corporate Bonds Traded, Spreads(NSE)")) && !(Report == null) && !(Report == "") && !((Report == "~") || (Report == "NA")))
                                {
                                    // During a workspace restore of a traded-spreads entry whose
                                    // Report is set to anything other than "~" or "NA", benchmark
                                    // mode is switched back on. It is switched on before the apply
                                    // handler runs, so that handler sees the checkbox and flag
                                    // already set. The handler is called directly with null sender
                                    // and arguments.
                                    m_chkBenchmark.Checked = true;
                                    m_bIsShowBenchmark = true;
                                    m_BtnFIMMDACorpBenchmarkApply_Click(null, null);
                                }
                                else
                                {
                                    // Other workspace restores call the apply handler with
                                    // benchmark mode still off, as reset at the top of this
                                    // method.
                                    m_BtnFIMMDACorpBenchmarkApply_Click(null, null);
                                }

                                break;
                            case "Spreads for Corporates":
                            case "Spreads for bonds of NBFCs":
                            case "Spreads for bonds of PSUs & FIs":
                            case "Spreads for bonds of Banks":
                            case "Yield-Curves-BANK-AN":
                            case "Yield-Curves-CORP-AN":
                            case "Yield-Curves-NBFC-AN":
                            case "Yield-Curves-PSU&FI-AN":
                            case "ZCYC-Curves-BANK-AN":
                            case "ZCYC-Curves-CORP-AN":
                            case "ZCYC-Curves-NBFC-AN":
                            case "ZCYC-Curves-PSU&FI-AN":
                                // Sector spreads and curves again go through FillTypeComboBox.
                                FillTypeComboBox();
                                break;
                            default:
                                // Remaining FIMMDA entries use the general request path.
                                m_bIsReqByRefreshTimer = false;
                                FormAndProcessRequest();
                                break;
                        }
                    }
                }//FIMMDA
                else
                {
                    // LIBOR, FBIL and any other source always send the general request after the
                    // reset above.
                    m_bIsReqByRefreshTimer = false;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                // A failure anywhere in the handler, including a null SelectedItem, is logged and
                // the selection change is otherwise ignored.
                CErrorLog.WriteLog(m_strFormName, "m_ComboBoxCurrency_SelectedIndexChanged()", ex.Message, 3);
            }
        }
        #region All Request / Process Response Methods
        /// <summary>
        /// Returns whole seconds elapsed since midnight at the start of 1980. It returns -1 both
        /// for dates before 1980 and for any failure, so callers cannot tell those two cases apart.
        /// For example, the second day of 1980 at 00:00:30 gives (86,400 + 30) = 86,430.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                // The epoch is built without a DateTimeKind, and the input's kind is not checked,
                // so local and UTC values are both treated as plain clock readings.
                DateTime dt19800101 = new System.DateTime(1980, 01, 01, 00, 00, 00);
                long lTimeStampValue = 0;
                // Only the date parts are compared, so any time on the first day of 1980 is
                // accepted and yields a value from 0 to 86,399.
                if (f_dtDateTime.Date < dt19800101.Date)
                {
                    return -1;
                }

                // Date ticks plus TimeOfDay ticks equal the input's own Ticks. A DateTime tick is
                // 100 ns, so dividing by 10,000,000 converts to seconds. Integer division drops
                // any fractional second, so 2.9999999 s becomes 2.
                lTimeStampValue = (((f_dtDateTime.Date.Ticks + f_dtDateTime.TimeOfDay.Ticks) - dt19800101.Ticks) / 10000000);

                // Convert.ToInt32 throws an OverflowException once the count exceeds int.MaxValue
                // (2,147,483,647 s, roughly 68 years after 1980). The catch below then turns that
                // into -1.
                return Convert.ToInt32(lTimeStampValue);
            }
            catch (Exception ex)
            {
                // Logged at level 3 like the other handlers in this form before the -1 result is
                // returned.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", ex.Message, 3);
                return -1;
            }
        }

        #endregion All Request / Process Response Methods
    }
}
