/*
 * Turns linked lists of scrip-info records (debt, precious metal, insurance, mutual fund, world
 * and Indian economic indicators, and F&O contracts) into rows of a CListViewControl. Each method
 * appends rows after the rows already in the list and fills seven columns per row. It stores a
 * pipe-delimited identity key in the row's Name, and skips records whose identifying number is
 * zero. When the target list is m_ListViewCreatePortfolio and m_strProfileType is "Alerts", each
 * row also gets an embedded alert button that carries the key and is wired to l_BtnSet_Click. The
 * F&O method also drops expired contracts using the time from m_eventGetTimeStamp, tags rows with
 * a contract type, sorts by expiry, and uses m_nExecutedFlag to skip the call that follows an
 * empty search result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        #region Event Handlers

        #region Scrip Info

        /// <summary>
        /// Appends one row per debt record with a nonzero m_nFTCode, showing the unique symbol and
        /// the maturity date, and always returns 0.
        /// </summary>
        private short DisplayNSEDEBTScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListNSEDEBTScripInfo, CListViewControl f_objListView)
        {
            // Starting at the current item count makes l_nRowIndex equal the index that the next
            // Items.Add returns. Each later Items[l_nRowIndex] access relies on this, and on the
            // index advancing once per row that is added.
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            // Base date for all second offsets in this file; "01/01/1980" reads as the first of
            // January whether the culture orders day or month first.
            DateTime l_current = Convert.ToDateTime("01/01/1980");
            string l_sDate = "";
            for (int l_nIndex = 0; l_nIndex < f_objLinkListNSEDEBTScripInfo.GetNoOfNodes(); ++l_nIndex)
            {

                object l_objScripInfo = f_objLinkListNSEDEBTScripInfo.GetNode(l_nIndex);
                TickerPlant_NSE.CTickerPlantNSEDEBTScripInfo l_objNSEDEBTScripInfo = new TickerPlant_NSE.CTickerPlantNSEDEBTScripInfo();
                // The types must match exactly, so a node of any other type, including a subclass,
                // is skipped and no row is added for it.
                if (l_objScripInfo.GetType() == l_objNSEDEBTScripInfo.GetType())
                {
                    l_objNSEDEBTScripInfo = (TickerPlant_NSE.CTickerPlantNSEDEBTScripInfo)l_objScripInfo;
                    // A zero code marks a record that gets no row, so l_nRowIndex stays in step
                    // with the rows actually added.
                    if (l_objNSEDEBTScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {

                        // Maturity is a count of seconds after the base date: 86400 gives 02 Jan
                        // 1980, which is shown as "02 JAN 1980" after ToUpper.
                        DateTime l_onflg1 = l_current.AddSeconds(l_objNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate);
                        l_sDate = l_onflg1.ToString("dd MMM yyyy").ToUpper();
                        // The item text is column 0 and each SubItems.Add fills the next column.
                        // Column 3 and columns 5–6 stay blank, so debt rows line up with the seven
                        // columns the other methods fill.
                        f_objListView.Items.Add("NSE");
                        f_objListView.Items[l_nRowIndex].SubItems.Add("DEBT");
                        f_objListView.Items[l_nRowIndex].SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(l_objNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol));
                        f_objListView.Items[l_nRowIndex].SubItems.Add("");

                        f_objListView.Items[l_nRowIndex].SubItems.Add(l_sDate);
                        f_objListView.Items[l_nRowIndex].SubItems.Add("");
                        f_objListView.Items[l_nRowIndex].SubItems.Add("");

                        // The key reads segment|instrument type|1|FTCode|instrument|symbol|raw
                        // maturity seconds. For example, segment 3, type 7 and code 12345 start it
                        // as "3|7|1|12345|...".
                        f_objListView.Items[l_nRowIndex].Name = l_objNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objNSEDEBTScripInfo.m_objScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objNSEDEBTScripInfo.m_objScripDetail.m_btInstrument) + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objNSEDEBTScripInfo.m_objScripDetail.m_btSymbol) + '|' + l_objNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate;

                        // Alert buttons are added only when the list's Name is the
                        // create-portfolio list and the profile type is "Alerts". In every other
                        // case rows get no embedded control.
                        if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button m_BtnSet = new Button();
                            m_BtnSet.Size = new Size(25, 20);
                            m_BtnSet.FlatStyle = FlatStyle.Flat;

                            // Giving every flat-button state the list's back colour keeps the
                            // button from showing a border or a highlight on hover or press. Only
                            // the Alert2 image stands out.
                            m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                            // The row key travels with the button in AccessibleName, so the click
                            // handler can tell which row was clicked without looking up the row.
                            m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                            m_BtnSet.Click += l_BtnSet_Click;
                            // The button is placed on m_ListViewCreatePortfolio at the row index
                            // counted on f_objListView. The name check above is what ties the two
                            // together.
                            m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                        }
                        // Moves only when a row was added, so skipped records leave no gap between
                        // rows and buttons.
                        l_nRowIndex += 1;
                    }
                }
            }

            // Every path returns 0; callers get no error code from any method here.
            return 0;
        }

        /// <summary>
        /// Appends an "INTL.SPOT" row for each precious-metal record with a nonzero m_nFTCode,
        /// showing its symbol description as the long name.
        /// </summary>
        private short DisplayPRECIOUSMETALScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListPRECIOUSMETALScripInfo, CListViewControl f_objListView)
        {
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            for (int l_nIndex = 0; l_nIndex < f_objLinkListPRECIOUSMETALScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListPRECIOUSMETALScripInfo.GetNode(l_nIndex);
                TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo l_objPRECIOUSMETALScripInfo = new TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                int l_nLongNum = 0;
                string l_sDate = "";

                // The handler writes a timestamp into l_nLongNum through the ref argument. With no
                // handler attached, it stays 0, which is the base date itself.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nLongNum);
                }

                // No type check precedes this cast, so every node in this list must be this
                // precious-metal type.
                l_objPRECIOUSMETALScripInfo = (TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalScripInfo)l_objScripInfo;
                string l_btExchangesymbol = CCommonFunctions.RemoveTrailingNullChar(l_objPRECIOUSMETALScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol);
                // Keeps the text after the last colon: "EX:XAU\USD" becomes "XAU\USD", then "XAU
                // USD" after the backslash is replaced. With no colon, LastIndexOf gives -1, and
                // the +1 keeps the whole string.
                l_btExchangesymbol = l_btExchangesymbol.Substring(l_btExchangesymbol.LastIndexOf(':') + 1);
                l_btExchangesymbol = l_btExchangesymbol.Replace(@"\", " ");

                string l_btSymboldesc = CCommonFunctions.RemoveTrailingNullChar(l_objPRECIOUSMETALScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription);
                // Records with a zero code get no row and do not move the row index.
                if (l_objPRECIOUSMETALScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode != 0)
                {
                    l_current = l_current.AddSeconds(l_nLongNum);

                    DateTime l_onflg11 = l_current.Date;
                    l_sDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sDate);
                    // Column 1 is fixed to "SPOT". The description goes in column 2, and columns
                    // 3–6 stay empty.
                    f_objListView.Items.Add("INTL.SPOT");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("SPOT");
                    f_objListView.Items[l_nRowIndex].SubItems.Add(l_btSymboldesc); //Long Name
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    // The key ends with the exchange symbol untrimmed, not the colon-stripped form
                    // computed above. It has five fields, with no date field.
                    f_objListView.Items[l_nRowIndex].Name = l_objPRECIOUSMETALScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objPRECIOUSMETALScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objPRECIOUSMETALScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objPRECIOUSMETALScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol);

                    // Same alert-button rule as the debt rows: only the create-portfolio list
                    // under the "Alerts" profile.
                    if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button m_BtnSet = new Button();
                        m_BtnSet.Size = new Size(25, 20);
                        m_BtnSet.FlatStyle = FlatStyle.Flat;

                        m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                        m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                        m_BtnSet.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                    }
                    // Advanced only for added rows, so the embedded buttons keep lining up with
                    // their rows.
                    l_nRowIndex += 1;
                }
            }

            return 0;
        }

        //Insurance

        private short DisplayInsuranceScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListInsuranceScripInfo, CListViewControl f_objListView)
        {
            // Appends an "INSURANCE" row for each insurance record with a nonzero m_nFTCode, with
            // the policy name as the long name. The row index starts after the existing rows.
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            for (int l_nIndex = 0; l_nIndex < f_objLinkListInsuranceScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListInsuranceScripInfo.GetNode(l_nIndex);
                TickerPlant_Insurance.CTickerPlantInsuranceInfoScripInfo l_objInsuranceScripInfo = new TickerPlant_Insurance.CTickerPlantInsuranceInfoScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                int l_nLongNum = 0;
                string l_sDate = "";

                // Fetches the timestamp the same way as the other methods; 0 is kept when no
                // handler is attached.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nLongNum);
                }
                
                // As in the precious-metal method, the cast is unchecked, so this list may hold
                // only insurance scrip-info records.
                l_objInsuranceScripInfo = (TickerPlant_Insurance.CTickerPlantInsuranceInfoScripInfo)l_objScripInfo;
                string l_btSname = CCommonFunctions.RemoveTrailingNullChar(l_objInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName);
                // The policy name is read before this test, but a row is created only when the
                // code is nonzero.
                if (l_objInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode != 0)
                {
                    l_current = l_current.AddSeconds(l_nLongNum);

                    DateTime l_onflg11 = l_current.Date;
                    l_sDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sDate);
                    // Column 1 is left empty for insurance, unlike the debt and spot rows, which
                    // carry a fixed segment label there.
                    f_objListView.Items.Add("INSURANCE");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add(l_btSname); //Long Name
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    // The key ends with the policy code rather than the displayed policy name, so
                    // two policies with the same name still get distinct keys.
                    f_objListView.Items[l_nRowIndex].Name = l_objInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objInsuranceScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objInsuranceScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode);

                    // Alert buttons appear only for the create-portfolio list in the "Alerts"
                    // profile, placed at the close-position column.
                    if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button m_BtnSet = new Button();
                        m_BtnSet.Size = new Size(25, 20);
                        m_BtnSet.FlatStyle = FlatStyle.Flat;

                        m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                        m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                        m_BtnSet.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                    }
                    l_nRowIndex += 1;
                }
            }

            return 0;
        }

        //Mutual Fund

        private short DisplayMutualFundScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListMutualFundScripInfo, CListViewControl f_objListView)
        {
            // Appends a "Mutual Fund" row for each scheme with a nonzero m_nFTCode, using the
            // scheme name as the long name.
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            for (int l_nIndex = 0; l_nIndex < f_objLinkListMutualFundScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListMutualFundScripInfo.GetNode(l_nIndex);
                TickerPlant_MutualFund.CTickerPlantMFScripInfo l_objMutualFundScripInfo = new TickerPlant_MutualFund.CTickerPlantMFScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                int l_nLongNum = 0;
                string l_sDate = "";

                // The event handler, when attached, fills l_nLongNum by reference; otherwise it
                // keeps its initial 0.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nLongNum);
                }

                // Every node must be a mutual-fund scrip-info record, because the cast is made
                // without a type test.
                l_objMutualFundScripInfo = (TickerPlant_MutualFund.CTickerPlantMFScripInfo)l_objScripInfo;
                string l_btSname = CCommonFunctions.RemoveTrailingNullChar(l_objMutualFundScripInfo.m_objTickerPlantMFScripDetail.m_btSchemeName);
                // A zero code leaves out the scheme, and the row index does not move.
                if (l_objMutualFundScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode != 0)
                {
                    l_current = l_current.AddSeconds(l_nLongNum);

                    DateTime l_onflg11 = l_current.Date;
                    l_sDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sDate);
                    // Layout matches the insurance rows: label in column 0, blank column 1, scheme
                    // name in column 2, and columns 3–6 empty.
                    f_objListView.Items.Add("Mutual Fund");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add(l_btSname); //Long Name
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    // The key's last field is the scheme code, not the scheme name shown in the
                    // row.
                    f_objListView.Items[l_nRowIndex].Name = l_objMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objMutualFundScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objMutualFundScripInfo.m_objTickerPlantMFScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objMutualFundScripInfo.m_objTickerPlantMFScripDetail.m_btTPSchemeCode);

                    // Buttons are added only under the same list-name and "Alerts" profile
                    // condition used throughout this file.
                    if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button m_BtnSet = new Button();
                        m_BtnSet.Size = new Size(25, 20);
                        m_BtnSet.FlatStyle = FlatStyle.Flat;

                        m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                        m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                        m_BtnSet.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                    }
                    l_nRowIndex += 1;
                }
            }

            return 0;
        }

        //ECOIND - World

        private short DisplayECOINDScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListECOINDScripInfo, CListViewControl f_objListView)
        {
            // Appends an "ECOIND"/"WORLD" row for each economic event with a nonzero
            // m_nEventHeaderId.
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            for (int l_nIndex = 0; l_nIndex < f_objLinkListECOINDScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListECOINDScripInfo.GetNode(l_nIndex);
                TickerPlant_ECOIND.CTickerPlantECONDayScripInfo l_objECOINDScripInfo = new TickerPlant_ECOIND.CTickerPlantECONDayScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                int l_nLongNum = 0;
                string l_sDate = "";

                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref l_nLongNum);
                }

                l_objECOINDScripInfo = (TickerPlant_ECOIND.CTickerPlantECONDayScripInfo)l_objScripInfo;
                // Long name joins event, country and frequency with single spaces. For example,
                // "CPI", "US" and "Monthly" give "CPI US Monthly"; an empty part still leaves its
                // separating space.
                string l_btLname = CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName) + " " + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) + " " + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);
                // Unlike the other methods, the filter tests the event header id rather than
                // m_nFTCode, so an event with a zero FTCode but a nonzero header id still gets a
                // row.
                if (l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId != 0)
                {
                    l_current = l_current.AddSeconds(l_nLongNum);

                    DateTime l_onflg11 = l_current.Date;
                    l_sDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sDate);
                    f_objListView.Items.Add("ECOIND");
                    // "WORLD" in column 1 separates these rows from the Indian indicator rows,
                    // which share the "ECOIND" label in column 0.
                    f_objListView.Items[l_nRowIndex].SubItems.Add("WORLD");
                    f_objListView.Items[l_nRowIndex].SubItems.Add(l_btLname); //Long Name
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    // The key has seven fields: segment, instrument type, 1, FTCode, event header
                    // id, country and frequency, with null padding removed from the text fields.
                    f_objListView.Items[l_nRowIndex].Name = l_objECOINDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objECOINDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode + "|" + l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName) + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName);

                    // The embedded alert button stores this seven-field key in AccessibleName for
                    // the click handler.
                    if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button m_BtnSet = new Button();
                        m_BtnSet.Size = new Size(25, 20);
                        m_BtnSet.FlatStyle = FlatStyle.Flat;

                        m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                        m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                        m_BtnSet.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                    }
                    // Moves only for events that produced a row, keeping the button row positions
                    // exact.
                    l_nRowIndex += 1;
                }
            }

            return 0;
        }

        //ECOIND - INDIA

        private short DisplayECOINDIndiaScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListECOINDScripInfo, CListViewControl f_objListView)
        {
            // Appends an "ECOIND"/"INDIA" row for each Indian indicator with a nonzero m_nFTCode.
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            for (int l_nIndex = 0; l_nIndex < f_objLinkListECOINDScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListECOINDScripInfo.GetNode(l_nIndex);
                TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo l_objECOINDScripInfo = new TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                int l_nLongNum = 0;
                string l_sDate = "";

                if (m_eventGetTimeStamp != null)
                {
                    // Fills l_nLongNum from the timestamp handler when one is attached.
                    m_eventGetTimeStamp(ref l_nLongNum);
                }

                // The cast requires every node to be an Indian economic-indicator record.
                l_objECOINDScripInfo = (TickerPlant_ECOIND.CTickerPlantECONDayIndianScripInfo)l_objScripInfo;
                // Long name is the symbol description plus a space and the indicator frequency
                // name, such as "WPI Monthly".
                string l_btLname = CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription) + " " + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName);
                // Filters on m_nFTCode, unlike the world method, which filters on the event header
                // id.
                if (l_objECOINDScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode != 0)
                {
                    l_current = l_current.AddSeconds(l_nLongNum);
                    DateTime l_onflg11 = l_current.Date;
                    l_sDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sDate);
                    f_objListView.Items.Add("ECOIND");
                    // "INDIA" in column 1 is what separates these rows from world events in the
                    // same list.
                    f_objListView.Items[l_nRowIndex].SubItems.Add("INDIA");
                    f_objListView.Items[l_nRowIndex].SubItems.Add(l_btLname); //Long Name
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");
                    f_objListView.Items[l_nRowIndex].SubItems.Add("");

                    // Five-field key ending in the symbol, so unlike the world rows it carries no
                    // country or frequency.
                    f_objListView.Items[l_nRowIndex].Name = l_objECOINDScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objECOINDScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objECOINDScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objECOINDScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol);

                    // Alert buttons follow the same list-name and profile rule.
                    if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                    {
                        Button m_BtnSet = new Button();
                        m_BtnSet.Size = new Size(25, 20);
                        m_BtnSet.FlatStyle = FlatStyle.Flat;

                        m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                        m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                        m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                        m_BtnSet.Click += l_BtnSet_Click;
                        m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);

                    }
                    l_nRowIndex += 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Appends "NSE-CUR"/"F&amp;O" rows for contracts that have not yet expired. In the search
        /// list, a non-empty result is sorted by expiry. An empty result makes the next call return
        /// at once.
        /// </summary>
        private short DisplayNCXFAOScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListNCXFAOScripInfo, CListViewControl f_objListView)
        {
            #region Added ExecutedFlag
            // The flag set at the end after an empty search result makes exactly one later call
            // return at once with no rows added, and the flag is cleared here so the call after
            // that runs normally.
            if (m_nExecutedFlag == 1)
            {
                m_nExecutedFlag = 0;
                return 0;
            }
            #endregion
            int l_nRowIndex = f_objListView.Items.Count;
            string l_strFormName = f_objListView.Name;
            // Each record's data is cast without a type check, so the list must hold only NCX F&O
            // scrip-info records.
            for (int l_nIndex = 0; l_nIndex < f_objLinkListNCXFAOScripInfo.GetNoOfNodes(); ++l_nIndex)
            {
                object l_objScripInfo = f_objLinkListNCXFAOScripInfo.GetNode(l_nIndex);
                TickerPlant_NCX.CTickerPlantNCXFAOScripInfo l_objNCXFAOScripInfo = new TickerPlant_NCX.CTickerPlantNCXFAOScripInfo();
                DateTime l_current = Convert.ToDateTime("01/01/1980");
                DateTime l_currentTime = Convert.ToDateTime("01/01/1980");
                string l_sDate = "";
                string l_strOptionType = "";
                string l_strStrikePrice = "";
                string l_strSymbol = "";
                double l_dStrikePrice = 0;
                int l_serverCurTime = 0;
                string l_sCurDate = "";

                if (m_eventGetTimeStamp != null)
                {
                    // The server time is read before the expiry test below. With no handler
                    // attached it stays 0.
                    m_eventGetTimeStamp(ref l_serverCurTime);
                }
                
                l_objNCXFAOScripInfo = (TickerPlant_NCX.CTickerPlantNCXFAOScripInfo)l_objScripInfo;
                // Both branches give the same text. "XX" is carried into the row key as it is and
                // blanked only in the displayed column further down.
                if (CCommonFunctions.RemoveTrailingNullChar(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType) != "XX")
                {
                    l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType);
                }
                else
                {
                    l_strOptionType = "XX";
                }
                if (l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice != 0)
                {
                    // Strike is stored scaled by 10000: 725000 becomes 72.5 and shows as
                    // "72.5000". A zero strike shows blank, while the key still carries the raw
                    // integer 0.
                    l_dStrikePrice = Math.Round(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice / 10000d, 4);
                    l_strStrikePrice = l_dStrikePrice.ToString("0.0000");
                }
                else
                    l_strStrikePrice = "";

                l_strSymbol = CCommonFunctions.RemoveTrailingNullChar(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btSymbol);
                // Contracts with a zero code are dropped before any date work is done.
                if (l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0)
                {
                    // Expiry seconds count from the 1980 base; the date string is reparsed so that
                    // only the calendar day is compared.
                    DateTime l_onflg = l_current.AddSeconds(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate);
                    l_sDate = l_onflg.ToString("dd MMM yyyy").ToUpper();
                    DateTime expDate = Convert.ToDateTime(l_sDate);

                    // Server time uses the same 1980 base as the expiry. When m_eventGetTimeStamp is null it stays
                    // 0, giving 01/01/1980, so no unexpired contract is filtered out.
                    l_currentTime = l_currentTime.AddSeconds(l_serverCurTime);
                    DateTime l_onflg11 = l_currentTime.Date;
                    l_sCurDate = l_onflg11.ToString();
                    DateTime l_refTime = Convert.ToDateTime(l_sCurDate);
                    // Only calendar dates are compared. If the server time falls on the expiry
                    // day, the result is 0 and the contract is kept; a contract that expired the
                    // day before gives 1 and is dropped.
                    int resExpire = l_currentTime.Date.CompareTo(expDate.Date);
                    if ((resExpire < 0) || (resExpire == 0))
                    {
                        // Column 4 holds the expiry string and column 5 the strike; the option
                        // type is added as column 6 after the key is built.
                        f_objListView.Items.Add("NSE-CUR");
                        f_objListView.Items[l_nRowIndex].SubItems.Add("F&O");
                        f_objListView.Items[l_nRowIndex].SubItems.Add(l_strSymbol);
                        f_objListView.Items[l_nRowIndex].SubItems.Add("");

                        f_objListView.Items[l_nRowIndex].SubItems.Add(l_sDate);
                        f_objListView.Items[l_nRowIndex].SubItems.Add(l_strStrikePrice);
                        // For the search list, Tag records the contract type by matching the
                        // selected combo text against "NEAR", "NEXT" and "FAR". Any other
                        // selection leaves Tag unset.
                        if (l_strFormName == "PortfolioSearch")
                        {
                            if (m_ComboContractType.SelectedIndex >= 0)
                            {
                                if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEAR"))
                                    f_objListView.Items[l_nRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEAR_MONTH);
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("NEXT"))
                                    f_objListView.Items[l_nRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.NEXT_MONTH);
                                else if (m_ComboContractType.SelectedIndex == m_ComboContractType.Items.IndexOf("FAR"))
                                    f_objListView.Items[l_nRowIndex].Tag = Convert.ToInt32(CCommonConstants.ContractType.FAR_MONTH);
                                
                            }
                        }

                        // The key is segment|type|1|FTCode|instrument name|raw expiry seconds|raw
                        // strike|option type, and "XX" still appears in it at this point.
                        f_objListView.Items[l_nRowIndex].Name = l_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId + "|" + l_objNCXFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType + "|" + 1 + "|" + l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName) + "|" + l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + "|" + l_objNCXFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + "|" + l_strOptionType;
                        // The blanking happens after the key is built, so the key keeps "XX" while
                        // the displayed option-type column shows empty.
                        if (l_strOptionType == "XX")
                        {
                            l_strOptionType = "";
                        }
                        f_objListView.Items[l_nRowIndex].SubItems.Add(l_strOptionType);
                        // Outside the Alerts profile, create-portfolio rows get the string form of
                        // ContractType as their Tag, in place of the integer Tag used in the
                        // search list.
                        if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType != "Alerts")
                        {
                            f_objListView.Items[l_nRowIndex].Tag = ContractType.ToString();
                        }

                        // Alert rows get the same embedded button as the other methods, keyed by
                        // the eight-field contract key.
                        if (l_strFormName == "m_ListViewCreatePortfolio" && m_strProfileType == "Alerts")
                        {
                            Button m_BtnSet = new Button();
                            m_BtnSet.Size = new Size(25, 20);
                            m_BtnSet.FlatStyle = FlatStyle.Flat;

                            m_BtnSet.FlatAppearance.BorderColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.CheckedBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseDownBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.FlatAppearance.MouseOverBackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.BackColor = m_ListViewCreatePortfolio.BackColor;
                            m_BtnSet.Image = TickerPlant_UI.Properties.Resources.Alert2;


                            m_BtnSet.AccessibleName = f_objListView.Items[l_nRowIndex].Name;
                            m_BtnSet.Click += l_BtnSet_Click;
                            m_ListViewCreatePortfolio.AddEmbeddedControl(m_BtnSet, m_objColumnInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS, l_nRowIndex, DockStyle.None);
                        }
                        // Counts only contracts that passed both the code test and the expiry
                        // test.
                        l_nRowIndex += 1;
                    }
                }
            }
            // The post-processing applies only to the search list; the create-portfolio list is
            // left in insertion order.
            if (l_strFormName == "PortfolioSearch")
            {
                // l_nRowIndex began at the existing item count, so 0 here means the list is still
                // empty after this call, which arms the skip for the next call.
                if (l_nRowIndex == 0)
                {
                    m_nExecutedFlag = 1;
                }
                else
                {
                    // The static flag is set before sorting so that it is already in effect when
                    // column 4, the expiry date string, is sorted ascending.
                    CListViewControl.m_bIsTimeColumnUnderSorting = true;
                    f_objListView.SortingOnColumn(4, SortOrder.Ascending);
                }
            }
            return 0;
        }
        #endregion
        #endregion

    }

}
