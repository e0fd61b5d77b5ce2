/*
 * Fills a CTickerPlantPortFolioInfo request object from the text shown in the form's combo boxes,
 * with one method per exchange, by turning display strings into the byte arrays and numeric codes
 * that object carries. FillUniqueInfo works the other way: it asks m_objLMEDataInfo for the LME
 * scrips matching a filled portfolio object, then fills m_ComboBoxLMEUniqueInfo and
 * m_objLMEUniqueInfoHash with the part of each scrip's symbol detail left once the current
 * selections are stripped out. Mappings match on exact, case-sensitive text, and text that matches
 * no case leaves the target field unchanged. Every exchange method except the two LME ones blanks
 * m_ComboBoxExpiryDate whenever it writes the object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_LME;
using System.Data;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Rebuilds the LME unique-info list for the given portfolio object. m_objLMEUniqueInfoHash
        /// is replaced with a new empty Hashtable before the lookup, so after any call it holds
        /// only this call's results. The combo ends in one of three states: empty (lookup failed),
        /// a single "N/A" item (no scrips), or " -SELECT- " followed by one leftover string per
        /// scrip in lookup order.
        /// </summary>
        public void FillUniqueInfo(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            m_ComboBoxLMEUniqueInfo.Items.Clear();
            m_objLMEUniqueInfoHash = new Hashtable();
            ArrayList arrLMEScripInfo = new ArrayList();
            ArrayList arrLMEUniqueInfo = new ArrayList();
            // A result of -1 means the lookup failed. The early return leaves the combo with no
            // items at all, not even a placeholder, and the hash empty.
            if (-1 == m_objLMEDataInfo.GetLMEUniqueInfo(f_objLorvaDexPortFolioInfo, arrLMEScripInfo))
            {
                return;
            }

            CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btInstrument);
            for (int nCount = 0; nCount < arrLMEScripInfo.Count; nCount++)
            {
                CTickerPlantLMEScripInfo objLMEScripInfo = (CTickerPlantLMEScripInfo)arrLMEScripInfo[nCount];
                // The symbol detail is a fixed-width byte field, so trailing null characters are
                // removed before any text comparison or replacement.
                string strString = CCommonFunctions.RemoveTrailingNullChar(objLMEScripInfo.m_objScripDetail.m_btSymbolDetailInfo);
                // The four selections are read from the combos on every pass but do not change
                // during the loop, so each scrip has the same text stripped from it.
                string strInstrumentName = m_ComboBoxInstrument.Text;
                string strSessionindicator = m_ComboBoxSessionIndicator.Text;
                string strSymbol = m_ComboBoxSymbol.Text;
                string strCurrencyName = m_ComboBoxCurrencyName.Text;
                // Only non-blank selections are removed, because String.Replace throws when asked
                // to replace an empty string. Replace removes every occurrence, not just whole
                // words. Example: detail "CA 3M RING USD" with symbol "CA", session "RING" and
                // currency "USD" becomes " 3M  " and is stored as "3M".
                if (strSymbol.Trim() != "")
                {
                    strString = strString.Replace(strSymbol, "");
                }
                if (strInstrumentName.Trim() != "")
                {
                    strString = strString.Replace(strInstrumentName, "");
                }
                if (strSessionindicator.Trim() != "")
                {
                    strString = strString.Replace(strSessionindicator, "");
                }
                if (strCurrencyName.Trim() != "")
                {
                    strString = strString.Replace(strCurrencyName, "");
                }
                // The list keeps scrip order for display, while the hash lets a caller look up the
                // leftover text by exchange symbol. Both receive the same trimmed string.
                arrLMEUniqueInfo.Add(strString.Trim());
                // Hashtable.Add throws if the same key is added twice, so a repeated exchange
                // symbol key in the lookup result ends the method with an exception after the
                // earlier scrips are already in the hash.
                m_objLMEUniqueInfoHash.Add(objLMEScripInfo.m_objScripDetail.m_btExchangeSymbol, strString.Trim());
            }

            
            // The hash and the list grow together, so a non-zero count means at least one scrip
            // was found.
            if (m_objLMEUniqueInfoHash.Count != 0)
            {
                // Sorting is turned off so the scrips keep lookup order and the placeholder
                // inserted next stays at index 0.
                m_ComboBoxLMEUniqueInfo.Sorted = false;
                m_ComboBoxLMEUniqueInfo.Items.AddRange(arrLMEUniqueInfo.ToArray());
                // Because of this placeholder, the scrip at position i in arrLMEUniqueInfo appears
                // at combo index i + 1; index 0 means nothing has been chosen.
                m_ComboBoxLMEUniqueInfo.Items.Insert(0, " -SELECT- ");                
                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                
                // A zero selection length leaves none of the combo's edit text highlighted after
                // the index change.
                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
            }
            else
            {
                // The lookup succeeded but returned no scrips, so a single "N/A" item is shown and
                // selected.
                m_ComboBoxLMEUniqueInfo.Items.Clear();
                m_ComboBoxLMEUniqueInfo.Items.Insert(0, "N/A");
                m_ComboBoxLMEUniqueInfo.SelectedIndex = 0;
                m_ComboBoxLMEUniqueInfo.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Fills an LME portfolio object from the strings passed in rather than from the combos. It
        /// performs the same session and instrument-type mapping as FillPortFolioInfoForLME, but
        /// sets the option type to an empty byte array instead of using the option type combo. It
        /// returns 0 in every case, so callers cannot detect an unmatched session or instrument
        /// type from the result.
        /// </summary>
        public short FillPortFolioInfoForLMEforPipe(
                            CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo,
                            string f_strInstrumentName,
                            string f_strSessionindicator,
                            string f_strInstrumentType,
                            string f_strSymbol,
                            string f_strCurrencyName)
        {
            string strInstrumentName = f_strInstrumentName;
            string strSessionindicator = f_strSessionindicator;
            string strInstrumentType = f_strInstrumentType;

            // Both LME fill methods stamp segment id 7 on the message header.
            f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
            // Encoding.ASCII.GetBytes throws on a null string and replaces any non-ASCII character
            // with '?', so the symbol, instrument and currency strings must be non-null.
            f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(f_strSymbol);
            f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(strInstrumentName);
            // An empty byte array, so no option type is sent on this path.
            f_objLorvaDexPortFolioInfo.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("");
            // The FT code is reset to 0 on every call instead of keeping whatever the object held
            // before.
            f_objLorvaDexPortFolioInfo.m_nFTCode = 0;
            f_objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(f_strCurrencyName);

            // Session names map to codes: SELECT 2, RING 6, RING KERB 1, KERB 7, INTER OFFICE 3,
            // REPORT 4, ADMINISTRATION 5. A name such as "Ring" matches nothing and leaves
            // m_nSessionIndicator as it was.
            switch (strSessionindicator)
            {
                case "SELECT":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 2;
                    break;
                case "RING":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 6;
                    break;
                case "RING KERB":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 1;
                    break;
                case "KERB":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 7;
                    break;
                case "INTER OFFICE":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 3;
                    break;
                case "REPORT":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 4;
                    break;
                case "ADMINISTRATION":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 5;
                    break;
            }//end of switch case
            // Instrument types map to header codes METAL 1, PLASTIC 2, STEEL 3; any other string
            // leaves the header's instrument type unchanged.
            switch (strInstrumentType)
            {
                case "METAL":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    break;
                case "PLASTIC":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    break;
                case "STEEL":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    break;
            }
            // The result is 0 whatever the input strings were.
            return 0;
        }

        /// <summary>
        /// Fills an LME portfolio object from the current combo selections, with the same segment
        /// id, session codes and instrument-type codes as FillPortFolioInfoForLMEforPipe. Unlike
        /// that method, the option type bytes come from m_ComboBoxOptionType, and any text there,
        /// including "N/A", is sent as is. It also returns 0 in every case.
        /// </summary>
        public short FillPortFolioInfoForLME(CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            string strInstrumentName = m_ComboBoxInstrument.Text;
            string strSessionindicator = m_ComboBoxSessionIndicator.Text;
            string strInstrumentType = m_ComboBoxInstrumentType.Text;
            // Segment id 7 is written before the rest of the fields, matching the argument-based
            // variant.
            f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
            f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
            f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
            f_objLorvaDexPortFolioInfo.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
            f_objLorvaDexPortFolioInfo.m_nFTCode = 0;
            f_objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);

            // Same session mapping as the argument-based variant: SELECT 2, RING 6, RING KERB 1,
            // KERB 7, INTER OFFICE 3, REPORT 4, ADMINISTRATION 5, and anything else leaves the
            // field unchanged.
            switch (strSessionindicator)
            {
                case "SELECT":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 2;
                    break;
                case "RING":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 6;
                    break;
                case "RING KERB":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 1;
                    break;
                case "KERB":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 7;
                    break;
                case "INTER OFFICE":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 3;
                    break;
                case "REPORT":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 4;
                    break;
                case "ADMINISTRATION":
                    f_objLorvaDexPortFolioInfo.m_nSessionIndicator = 5;
                    break;
            }//end of switch case
            // METAL 1, PLASTIC 2, STEEL 3; an empty or unknown instrument type combo leaves the
            // header value untouched.
            switch (strInstrumentType)
            {
                case "METAL":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    break;
                case "PLASTIC":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    break;
                case "STEEL":
                    f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Fills an SGX portfolio object with no check of the instrument type combo: the header
        /// instrument type is always 1 and the expiry date combo is always blanked, even before any
        /// field is validated. The option type falls back to "XX", and the session combo is mapped
        /// to a code only when it holds RTH, ETH or COMP.
        /// </summary>
        public void FillPortFolioForSGX(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            // Clearing the expiry date combo is a side effect on the form that happens on every
            // call, not only when the object is filled from it.
            m_ComboBoxExpiryDate.Text = "";
            f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
            f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
            f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
            // "XX" stands in when the option type combo is empty or shows the "N/A" placeholder,
            // so the object never carries an empty option type from this method.
            if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
            {
                f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
            }
            else
            {
                f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
            }
            // An empty session combo skips the mapping, leaving m_nSessionIndicator with whatever
            // value the object already held. Here RTH is 1, ETH 2 and COMP 3.
            if (m_ComboBoxSessionIndicator.Text != "")
            {
                switch (m_ComboBoxSessionIndicator.Text)
                {
                    case "RTH":
                        f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                        break;
                    case "ETH":
                        f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                        break;
                    case "COMP":
                        f_objLorvaDexPortfolio.m_nSessionIndicator = 3;
                        break;
                }


            }

            if (m_ComboBoxSymbol.Text != "")
            {
                f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
            }

        }

        /// <summary>
        /// Fills an ICE portfolio object according to the instrument type combo: FXIDX-US 1,
        /// COMDTY-US 2, FXIDX-EUR 3, COMDTY-EUR 4 as the header instrument type. The four cases
        /// differ only in that code. Any other instrument type text leaves both the object and the
        /// expiry date combo untouched.
        /// </summary>
        public void FillPortFolioForICE(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {

            switch (m_ComboBoxInstrumentType.Text)
            {
                // Each case blanks the expiry combo and copies the instrument and symbol text as
                // ASCII bytes before handling option type and session.
                case "FXIDX-US":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);

                    // The "XX" fallback covers both an empty option type and the "N/A"
                    // placeholder.
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }

                    // ICE uses the same session codes as SGX: RTH 1, ETH 2, COMP 3. An empty or
                    // unknown session leaves the field unchanged.
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 3;
                                break;
                        }


                    }
                    break;

                // Same steps as FXIDX-US with header instrument type 2.
                case "COMDTY-US":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 3;
                                break;
                        }

                    }
                    break;

                // Same steps with header instrument type 3.
                case "FXIDX-EUR":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 3;
                                break;
                        }
                    }
                    break;

                // Same steps with header instrument type 4.
                case "COMDTY-EUR":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 4;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 3;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills a CBOT portfolio object for the instrument types "FX IDX" (header code 1) and
        /// "COMMODITY" (header code 2); other text leaves the object and expiry combo unchanged.
        /// The session mapping differs from SGX and ICE in that COMP becomes 0, not 3.
        /// </summary>
        public void FillPortFolioForCBOT(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "FX IDX":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);

                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }

                    // RTH 1, ETH 2, COMP 0. A session of COMP and an untouched object that already
                    // held 0 look the same to anything reading the field afterwards.
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 0;
                                break;
                        }


                    }
                    break;

                // Same steps as "FX IDX" with header instrument type 2, including COMP mapping to
                // 0.
                case "COMMODITY":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 0;
                                break;
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Fills a CME portfolio object for "CUR-FAO" (header code 1) and "CUR-IRD" (header code
        /// 2), with the same option-type fallback and the same session codes as CBOT, where COMP
        /// becomes 0. Other instrument type text changes nothing.
        /// </summary>
        public void FillPortFolioForCME(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {

            switch (m_ComboBoxInstrumentType.Text)
            {
                case "CUR-FAO":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);

                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }

                    // RTH 1, ETH 2, COMP 0, as in the CBOT method.
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 0;
                                break;
                        }

                    }
                    break;

                // Same steps as "CUR-FAO" with header instrument type 2.
                case "CUR-IRD":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                            case "COMP":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 0;
                                break;
                        }

                    }
                    break;
            }
        }

        /// <summary>
        /// Fills a LIFFE portfolio object only when the instrument type combo reads exactly
        /// "F&amp;O". Besides the common fields it sets m_nInstrumentId from the instrument combo,
        /// and its session mapping knows only RTH and ETH.
        /// </summary>
        public void FillPortFolioForLIFFE(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {

            switch (m_ComboBoxInstrumentType.Text)
            {
                case "F&O":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);

                    // FUTURE maps to instrument id 1 and OPTION to 2; any other instrument text
                    // leaves m_nInstrumentId as it was.
                    switch (m_ComboBoxInstrument.Text)
                    {
                        case "FUTURE":
                            f_objLorvaDexPortfolio.m_nInstrumentId = 1;
                            break;
                        case "OPTION":
                            f_objLorvaDexPortfolio.m_nInstrumentId = 2;
                            break;
                    }

                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }


                    // Only RTH (1) and ETH (2) are mapped here, so COMP or any other text leaves
                    // m_nSessionIndicator unchanged.
                    if (m_ComboBoxSessionIndicator.Text != "")
                    {
                        switch (m_ComboBoxSessionIndicator.Text)
                        {
                            case "RTH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 1;
                                break;
                            case "ETH":
                                f_objLorvaDexPortfolio.m_nSessionIndicator = 2;
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills an SMX portfolio object when the instrument type combo reads FUTURE, OPTION,
        /// SPREAD or SPOT. The header instrument type is 1 for all four, and the instrument type
        /// text itself becomes both the instrument bytes and, through the numeric id, the
        /// instrument id. No session indicator is set by this method.
        /// </summary>
        public void FillPortFolioForSMX(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "FUTURE":
                case "OPTION":
                case "SPREAD":
                case "SPOT":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    // The instrument bytes come from the instrument type combo, not from
                    // m_ComboBoxInstrument as in the other exchange methods.
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    // Exactly one of these four tests is true, because the case labels already
                    // restricted the text to these values: FUTURE 1, OPTION 2, SPREAD 3, SPOT 4.
                    if (m_ComboBoxInstrumentType.Text == "FUTURE") { f_objLorvaDexPortfolio.m_nInstrumentId = 1; }
                    if (m_ComboBoxInstrumentType.Text == "OPTION") { f_objLorvaDexPortfolio.m_nInstrumentId = 2; }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD") { f_objLorvaDexPortfolio.m_nInstrumentId = 3; }
                    if (m_ComboBoxInstrumentType.Text == "SPOT") { f_objLorvaDexPortfolio.m_nInstrumentId = 4; }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // The same "XX" fallback for an empty option type or the "N/A" placeholder.
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills a GBOT portfolio object with the same steps and codes as the SMX method: header
        /// instrument type 1, instrument bytes and id taken from the instrument type combo (FUTURE
        /// 1, OPTION 2, SPREAD 3, SPOT 4), the "XX" option-type fallback, and no session indicator.
        /// </summary>
        public void FillPortFolioForGBOT(CTickerPlantPortFolioInfo f_objLorvaDexPortfolio)
        {
            switch (m_ComboBoxInstrumentType.Text)
            {
                case "FUTURE":
                case "OPTION":
                case "SPREAD":
                case "SPOT":
                    m_ComboBoxExpiryDate.Text = "";
                    f_objLorvaDexPortfolio.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    // As with SMX, the instrument type text, not the instrument combo, is written
                    // as the instrument bytes.
                    f_objLorvaDexPortfolio.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrumentType.Text);
                    if (m_ComboBoxInstrumentType.Text == "FUTURE") { f_objLorvaDexPortfolio.m_nInstrumentId = 1; }
                    if (m_ComboBoxInstrumentType.Text == "OPTION") { f_objLorvaDexPortfolio.m_nInstrumentId = 2; }
                    if (m_ComboBoxInstrumentType.Text == "SPREAD") { f_objLorvaDexPortfolio.m_nInstrumentId = 3; }
                    if (m_ComboBoxInstrumentType.Text == "SPOT") { f_objLorvaDexPortfolio.m_nInstrumentId = 4; }
                    f_objLorvaDexPortfolio.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                    // An empty option type or the "N/A" placeholder is sent as "XX".
                    if (m_ComboBoxOptionType.Text == "" || m_ComboBoxOptionType.Text == "N/A")
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes("XX");
                    }
                    else
                    {
                        f_objLorvaDexPortfolio.m_btOptionType = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxOptionType.Text);
                    }
                    break;
            }
        }
    }
}
