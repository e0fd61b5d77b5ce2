/*
 * Fills the portfolio-search form's selection combos: it resets them, and sets option types by
 * exchange segment and instrument type. It turns numeric expiry offsets into readable dates and
 * loads issuer, issuer-type and debt-instrument lists through event delegates. Each list fill uses
 * the same pattern: the delegate fills an ArrayList passed by ref, the list is sorted, its items
 * are added to the combo, "ALL" is usually inserted at index 0, and index 0 is selected.
 * ClearControl rebuilds the exchange, instrument-type and instrument combos in that order, because
 * each later fill reads the text the earlier one left selected. Two key handlers map Enter to the
 * add action and Escape to closing the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;

using global::TickerPlant_Global;
using TickerPlant_GeneralFeed;


namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form,IGeneralUIWindow
    {
        #region FillControls
        /// <summary>
        /// Resets the form to match the current exchange. It refills exchange, instrument type and
        /// instrument in sequence, then empties or hides the dependent controls and disables the
        /// add, save and remove buttons. Returns 0 on every path, including after a logged fill
        /// failure, so a failure shows only in the error log.
        /// </summary>
        private short ClearControl()
        {
            string strSegmentId = "";
           
            m_ComboExchange.Items.Clear();
            m_ComboInstrumentType.Items.Clear();

            // The exchange combo must be filled first, because its selection becomes the segment
            // id for the instrument-type fill below.
            if (-1 == FillExchangeComboBox())
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ClearControl()",
                                    "FillExchangeComboBox() Failed.", 3);
                return 0;
            }

            // With no exchange items or no exchange text, an empty segment id is passed on to the
            // next fill.
            if (m_ComboExchange.Items.Count > 0 && m_ComboExchange.Text != "")
            {
                strSegmentId = m_ComboExchange.SelectedItem.ToString();
            }
            else
            {
                strSegmentId = "";
            }

            if (-1 == FillInstrumentType(strSegmentId))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ClearControl()",
                                    "FillInstrumentType() Failed.", 3);
                return 0;
            }

            // Uses whatever text the instrument-type fill just left in its combo, so the order of
            // these two fills matters.
            string strInstrumentType = m_ComboInstrumentType.Text;

            if (-1 == FillInstrument(strSegmentId, strInstrumentType))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "ClearControl()",
                                    "FillInstrument() Failed.", 3);
                return 0;
            }

            m_ComboOptionType.Items.Clear();
            m_ComboExpiryDates.Items.Clear();

            // Index entries are kept while the index combo is enabled and an exchange is chosen.
            if (!m_ComboIndex.Enabled || m_ComboExchange.Text == "")
            {
                m_ComboIndex.Items.Clear();                
            }

            // Sector entries survive a reset only for BSE, NSE and MCX-SX; every other exchange
            // text clears them.
            if (m_ComboExchange.Text != "BSE" && m_ComboExchange.Text != "NSE" && m_ComboExchange.Text != "MCX-SX")
            {
                m_ComboSector.Items.Clear();
            }
            
            m_ComboBoxProductCode.Items.Clear();
            m_ComboBoxInstrumentCodeDescr.Items.Clear();
            m_ComboDescription.Items.Clear();            
            m_ComboInsuranceCompany.Items.Clear();
            m_ComboPolicyName.Items.Clear();

            m_ComboDescription.Text = "";
            m_ComboBoxProductCode.Text = "";
            m_ComboBoxInstrumentCodeDescr.Text = "";
            m_ComboInsuranceCompany.Text = "";
            m_ComboPolicyName.Text = "";

            m_LabelCurrencyCode.Visible = false;
            m_ComboCurrencyCode.Visible = false;          

            // After the resets above, sector and index are shown and the currency and trading-type
            // controls are hidden, whatever the exchange.
            m_LabelSector.Visible = true;
            m_ComboSector.Visible = true;
            m_ComboIndex.Visible = true;

            m_ComboSymbol.Items.Clear();
            m_ComboSymbol.Text = "";
            m_ComboSettlementDealType.Items.Clear();
            m_ComboBookIndicator.Items.Clear();
            m_TxtBoxGroupSeries.Text = "";
            m_TxtBoxSymbol.Text = "";
            m_ListViewPortfolio.Items.Clear();
            m_ListViewCreatePortfolio.Items.Clear();

            m_ComboTradingType.Visible = false;
            m_LabelTradingType.Visible = false;

            m_BtnAdd.Enabled = false;
            m_BtnAddAll.Enabled = false;

            m_BtnSave.Enabled = false;
            m_BtnRemove.Enabled = false;
            m_BtnRemoveAll.Enabled = false;

            m_ComboContractType.Items.Clear();
            m_ChkBoxContractType.Checked = false;

            m_NSEDEBTPanel.Visible = false;
            // Instrument entries just filled by FillInstrument are kept unless no exchange is
            // selected.
            if (m_ComboExchange.Text == "")
            {
                m_ComboInstrument.Items.Clear();
            }
            m_ComboIssuerName.Items.Clear();
            m_ComboIssuerDesc.Items.Clear();
            return 0;
        }

        /// <summary>
        /// Rebuilds the option-type list from the segment id alone. Most segments offer CA/PA, some
        /// add CE/PE, and CCIL offers ALL/SG/CG/TB. An unlisted segment leaves the combo empty.
        /// </summary>
        public void FillOptionType(string f_strSegmentId)
        {
            m_ComboOptionType.Items.Clear();

            switch (f_strSegmentId)
            {
                case "COMEX":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "NYMEX":


                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                // LME is the only case here that also touches another control: it enables the
                // expiry-date combo.
                case "LME":

                    m_ComboOptionType.Items.Add("ALL");
                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboExpiryDates.Enabled = true;

                    break;

                case "SGX":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    break;

                case "ICE":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "CBOT":
                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "CME":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "BURSAMALAYSIA":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "LIFFE":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "SMX":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "NSE-CUR":
                                        
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");
                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "MCX-SX":

                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");
                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");

                    break;

                case "DGCX":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "GBOT":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "BFX":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "CCIL":
                    m_ComboOptionType.Items.Add("ALL");
                    m_ComboOptionType.Items.Add("SG");
                    m_ComboOptionType.Items.Add("CG");
                    m_ComboOptionType.Items.Add("TB");
                    break;

                // Both BSE-CUR and BSE-INX share this CE/PE list through the fall-through.
                case "BSE-CUR":                
                case "BSE-INX":

                    m_ComboOptionType.Items.Add("CE");
                    m_ComboOptionType.Items.Add("PE");

                    break;

                case "DCE":

                    m_ComboOptionType.Items.Add("CA");
                    m_ComboOptionType.Items.Add("PA");
                    break;					
            }

            // The first entry is auto-selected only when the combo is enabled and has items. A
            // disabled combo keeps no selection.
            if (m_ComboOptionType.Enabled)
            {
                if (m_ComboOptionType.Items.Count > 0)
                {
                    m_ComboOptionType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Overload keyed by segment and instrument type together. For example, NSE with OPTIDX
        /// gives CE, PE, while NSE with OPTSTK gives CA, PA, CE, PE. Any pair not matched below
        /// leaves the list empty.
        /// </summary>
        public void FillOptionType(string f_strSegmentId, string f_strOptionType)
        {
            m_ComboOptionType.Items.Clear();

            switch (f_strSegmentId)
            {
                case "NSE":

                    switch (f_strOptionType)
                    {
                        case "OPTIDX":
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE");                            
                            break;

                        case "OPTSTK":
                            m_ComboOptionType.Items.Add("CA");
                            m_ComboOptionType.Items.Add("PA");
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE"); 
                            break;
                    }

                    break;

                case "MCX-SX":

                    switch (f_strOptionType)
                    {
                        case "OPTIDX":
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE");                            
                            break;

                        case "OPTSTK":
                            m_ComboOptionType.Items.Add("CA");
                            m_ComboOptionType.Items.Add("PA");
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE");
                            break;
                    }

                    break;

                case "MCX":

                    switch (f_strOptionType)
                    {
                        case "OPTFUT":                        
                        case "OPTCOM":
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE");
                            break;                        
                    }

                    break;

                case "NCDEX":
                    switch (f_strOptionType)
                    {
                        case "OPTFUT":
                            m_ComboOptionType.Items.Add("CE");
                            m_ComboOptionType.Items.Add("PE");
                            break;
                    }

                    break;               
            }

            if (m_ComboOptionType.Enabled)
            {
                if (m_ComboOptionType.Items.Count > 0)
                {
                    m_ComboOptionType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Appends expiry entries to the expiry combo without clearing it first. Each raw value is
        /// a count of seconds added to a base date: 1970-01-01 for MCX and MCX-SX, 1980-01-01 for
        /// every other segment. For example, 86400 becomes "02 JAN 1970" for MCX and "02 JAN 1980"
        /// otherwise.
        /// </summary>
        public void FillExpiryDate(string f_strSegmentId, ArrayList f_nArrayExpiryDate)
        {
            DateTime dtUnitTime;
            // "01/01/..." reads the same whether the culture orders day or month first, so the
            // base date does not depend on the culture's date order.
            if ((f_strSegmentId == "MCX") || (f_strSegmentId == "MCX-SX"))
            { dtUnitTime = Convert.ToDateTime("01/01/1970"); }
            else
            { dtUnitTime = Convert.ToDateTime("01/01/1980"); }

            string temp = "";

            // "ALL" heads the list except for NSE OPTSTK. The checks here use the exchange combo's
            // text rather than the segment parameter.
            if (m_ComboInstrument.Text != "OPTSTK" || m_ComboExchange.Text != "NSE")
            {
                m_ComboExpiryDates.Items.Add("ALL");
            }

            // For LME, "ALL" is removed unless the instrument text is exactly "OPTION"; "TAPO"
            // also fails that test, so it loses "ALL" too.
            if (m_ComboExchange.Text == "LME")
            {
                if (m_ComboInstrument.Text == "TAPO" || m_ComboInstrument.Text != "OPTION")
                {
                    if (m_ComboExpiryDates.Items.Contains("ALL"))
                    {
                        m_ComboExpiryDates.Items.Remove("ALL");
                    }
                }
            }
            // NSE spread entries arrive as "min|max" strings of second offsets, and each half is
            // reduced to an upper-cased month name. For example, offsets landing in January and
            // February show as "JAN-FEB" in an English culture. m_objExpiryDates maps that display
            // text back to the raw "min|max" string, and it is cleared first so only this fill's
            // pairs remain.
            if (f_strSegmentId == "NSE" && m_ComboInstrumentType.Text == "SPREAD")
            {
                m_objExpiryDates.Clear();

                foreach (string str in f_nArrayExpiryDate)
                {
                    // A string with no '|' has no element 1, so each spread entry must carry both
                    // halves.
                    int iExpiryMintime = Convert.ToInt32(str.Split('|')[0]);

                    string expiryMinTime = dtUnitTime.AddSeconds(iExpiryMintime).ToString("MMM").ToUpper();

                    int iExpiryMaxTime = Convert.ToInt32(str.Split('|')[1]);

                    string expiryMaxTime = dtUnitTime.AddSeconds(iExpiryMaxTime).ToString("MMM").ToUpper();
                    temp = expiryMinTime + "-" + expiryMaxTime;
                    m_ComboExpiryDates.Items.Add(temp);

                    m_objExpiryDates.Add(temp, str);
                }
            }
            else
            {
                // Outside the spread case every element is unboxed as int, so the list must hold
                // boxed integers.
                foreach (int date in f_nArrayExpiryDate)
                {
                    // DCE shows month and year only; every other exchange shows day, month and
                    // year. Month names follow the current culture before upper-casing.
                    if (m_ComboExchange.Text == "DCE")
                        temp = dtUnitTime.AddSeconds(date).ToString("MMM yyyy").ToUpper();
                    else
                        temp = dtUnitTime.AddSeconds(date).ToString("dd MMM yyyy").ToUpper();

                    m_ComboExpiryDates.Items.Add(temp);
                }
            }

            // Selects the first entry, which is "ALL" whenever it was added and kept above.
            if (m_ComboExpiryDates.Items.Count > 0)
            {
                m_ComboExpiryDates.SelectedIndex = 0;
            }

            if (f_strSegmentId == "COMEX" || f_strSegmentId == "NYMEX")
            {
                if (m_ComboExpiryDates.Items.Count >= 1)
                {
                    m_ComboExpiryDates.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Loads all issuers through m_eventIssuerList. Does nothing when no handler is attached,
        /// leaving the existing items in place.
        /// </summary>
        public void FillComboIssuer()
        {
            if (m_eventIssuerList != null)
            {
                ArrayList nArrLstIssuer = new ArrayList();
                m_ComboIssuer.Items.Clear();
                m_eventIssuerList(ref nArrLstIssuer);
                // Sorting happens before "ALL" is inserted, so "ALL" stays at the top whatever the
                // issuer names sort to.
                nArrLstIssuer.Sort();
                m_ComboIssuer.Items.AddRange(nArrLstIssuer.ToArray());
                m_ComboIssuer.Items.Insert(0, "ALL");
                m_ComboIssuer.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads debt issuers for one instrument, or for "ALL" instruments, into the issuer-name
        /// combo. Both branches request through m_eventNSEDEBTIssuerList and differ only in the
        /// instrument argument passed.
        /// </summary>
        public void FillNSEDEBTComboIssuer(string f_strInstrument)
        {
            
            if (f_strInstrument != "ALL")
            {
                if (m_eventIssuerList != null)
                {
                    ArrayList nArrLstIssuer = new ArrayList();
                    m_ComboIssuerName.Items.Clear();
                    m_eventNSEDEBTIssuerList(f_strInstrument, ref nArrLstIssuer);
                    nArrLstIssuer.Sort();
                    m_ComboIssuerName.Items.AddRange(nArrLstIssuer.ToArray());
                    m_ComboIssuerName.Items.Insert(0, "ALL");
                    m_ComboIssuerName.SelectedIndex = 0;
                }
            }
            else
            {
                if (m_eventIssuerList != null)
                {
                    ArrayList nArrLstIssuer = new ArrayList();
                    m_ComboIssuerName.Items.Clear();
                    m_eventNSEDEBTIssuerList("ALL", ref nArrLstIssuer);
                    nArrLstIssuer.Sort();
                    m_ComboIssuerName.Items.AddRange(nArrLstIssuer.ToArray());
                    m_ComboIssuerName.Items.Insert(0, "ALL");
                    m_ComboIssuerName.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Loads issuer descriptions filtered by issuer and instrument, each side either a specific
        /// value or "ALL". The issuer argument sent is the issuer-name combo's current text;
        /// f_strIssuer only chooses the branch. The description combo is not cleared here, so new
        /// entries are appended after existing ones.
        /// </summary>
        public void FillComboIssuerDesc(string f_strIssuer, string f_strInstrument)
        {
            if (f_strInstrument != "ALL")
            {
                if (f_strIssuer != "ALL")
                {
                    if (m_eventIssuerDescList != null)
                    {
                        ArrayList nArrLstIssuerDesc = new ArrayList();
                        m_eventIssuerDescList(m_ComboIssuerName.Text, f_strInstrument, ref nArrLstIssuerDesc);
                        nArrLstIssuerDesc.Sort();
                        // The sorted descriptions go in first, then "ALL" is put at index 0 and
                        // selected.
                        m_ComboIssuerDesc.Items.AddRange(nArrLstIssuerDesc.ToArray());
                        m_ComboIssuerDesc.Items.Insert(0, "ALL");
                        m_ComboIssuerDesc.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (m_eventIssuerDescList != null)
                    {
                        ArrayList nArrLstIssuerDesc = new ArrayList();
                        m_eventIssuerDescList("ALL", f_strInstrument, ref nArrLstIssuerDesc);
                        nArrLstIssuerDesc.Sort();
                        m_ComboIssuerDesc.Items.AddRange(nArrLstIssuerDesc.ToArray());
                        m_ComboIssuerDesc.Items.Insert(0, "ALL");
                        m_ComboIssuerDesc.SelectedIndex = 0;
                    }
                }
            }
            else
            {

                if (f_strIssuer != "ALL")
                {
                    if (m_eventIssuerDescList != null)
                    {
                        ArrayList nArrLstIssuerDesc = new ArrayList();
                        m_eventIssuerDescList(m_ComboIssuerName.Text, "ALL", ref nArrLstIssuerDesc);
                        nArrLstIssuerDesc.Sort();
                        m_ComboIssuerDesc.Items.AddRange(nArrLstIssuerDesc.ToArray());
                        m_ComboIssuerDesc.Items.Insert(0, "ALL");
                        m_ComboIssuerDesc.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (m_eventIssuerDescList != null)
                    {
                        ArrayList nArrLstIssuerDesc = new ArrayList();
                        m_eventIssuerDescList("ALL", "ALL", ref nArrLstIssuerDesc);
                        nArrLstIssuerDesc.Sort();
                        m_ComboIssuerDesc.Items.AddRange(nArrLstIssuerDesc.ToArray());
                        m_ComboIssuerDesc.Items.Insert(0, "ALL");
                        m_ComboIssuerDesc.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Appends the sorted debt instrument list to the shared instrument combo, puts "ALL" first
        /// and selects it. The combo is not cleared here, so earlier instrument entries remain
        /// unless removed beforehand.
        /// </summary>
        public void FillNSEDEBTComboInstrument()
        {
            if (m_eventNSEDEBTInstrumentList != null)
            {
                ArrayList nArrLstInstrument = new ArrayList();
                m_eventNSEDEBTInstrumentList(ref nArrLstInstrument);
                nArrLstInstrument.Sort();
                m_ComboInstrument.Items.AddRange(nArrLstInstrument.ToArray());
                m_ComboInstrument.Items.Insert(0, "ALL");
                m_ComboInstrument.SelectedIndex = 0;
            }
        }
        
        /// <summary>
        /// Loads issuer types. A specific issuer is looked up with the issuer combo's text through
        /// m_eventIssuerTypeList; "ALL" uses m_eventGetIssuerTypeList for the full list. Unlike the
        /// other fills, no "ALL" entry is added, and items are appended without clearing.
        /// </summary>
        public void FillComboIssuerType(string f_strIssuer)
        {

            if (f_strIssuer != "ALL")
            {
                if (m_eventIssuerTypeList != null)
                {
                    ArrayList nArrLstIssuerType = new ArrayList();
                    m_eventIssuerTypeList(m_ComboIssuer.Text, ref nArrLstIssuerType);
                    nArrLstIssuerType.Sort();
                    m_ComboIssuerType.Items.AddRange(nArrLstIssuerType.ToArray());
                    // Selecting index 0 requires the delegate to have returned at least one item.
                    m_ComboIssuerType.SelectedIndex = 0;
                }
            }
            else
            {
                if (m_eventGetIssuerTypeList != null)
                {
                    ArrayList nArrLstIssuerType = new ArrayList();
                    m_eventGetIssuerTypeList(ref nArrLstIssuerType);
                    nArrLstIssuerType.Sort();
                    m_ComboIssuerType.Items.AddRange(nArrLstIssuerType.ToArray());
                    m_ComboIssuerType.SelectedIndex = 0;
                }
            }
        }

        public void FillComboSymbolForNSEWDM()
        {
        }
        #endregion

        /// <summary>
        /// Enter in the portfolio list runs the add-button handler with null sender and args. After
        /// any key, save is enabled once the create-portfolio list holds items.
        /// </summary>
        private void m_ListViewPortfolio_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                m_BtnAdd_Click(null, null);
            }
            if (m_ListViewCreatePortfolio.Items.Count > 0)
            {
                m_BtnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Escape anywhere on the form closes it.
        /// </summary>
        private void CfrmPortfolioSearch_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
