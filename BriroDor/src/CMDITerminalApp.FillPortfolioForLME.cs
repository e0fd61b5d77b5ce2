/*
 * Fills an LME portfolio record from the terminal's combo-box selections. The selected session
 * text maps to a numeric session indicator, and the instrument type (METAL, PLASTIC or STEEL)
 * selects the header instrument code. Options, TAPO and INDEX contracts are resolved through
 * m_objLMEDataInfo.GetLMEQuickWatch by symbol, strike and expiry. Forward, warehouse and spread
 * contracts first turn the chosen unique-info text back into an exchange-symbol key through
 * m_objLMEUniqueInfoHash. The resolved FT code and exchange symbol are then written into the
 * caller's portfolio object.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_UI;

using TickerPlant_MCX_SE;

using TickerPlant_SGX;

using SelveLor;
using TickerPlant_MoneyMarket;
using TickerPlant_LME;

using TickerPlant_NCX;
using TickerPlant_Common;
using Microsoft.Win32;
namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        #region CTPubVariables

        #region private inits
        /// <summary>
        /// Lookup source for LME contracts; its GetLMEQuickWatch overloads fill a
        /// CTickerPlantLMEScripInfo and return -1 when they fail.
        /// </summary>
        private TickerPlant_LME.CLMEDataInfo m_objLMEDataInfo;
        /// <summary>
        /// Reverse map for unique-info text: keys are exchange-symbol byte arrays and values are
        /// the display strings. The forward and spread branches search it by value to recover the
        /// key.
        /// </summary>
        private System.Collections.Hashtable m_objLMEUniqueInfoHash;

        #endregion
        #region public inits
        #endregion
        #region private functions
        #region FillPortfolioforLME
        /// <summary>
        /// Writes the session indicator, instrument header code, ASCII name fields, exchange symbol
        /// and FT code into f_objLorvaDexPortFolioInfo. Returns 0 on success, or when the
        /// instrument type matches no case. Returns -1 when option input fails validation or a
        /// lookup fails; fields set before that point stay on the object.
        /// </summary>
        private short FillPortfolioforLME(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            // Each combo's text is read once here. The strike comes from the option-type combo and
            // the lot from the currency-name combo, and these locals go to the lookups.
            string strBuySell = m_ComboBoxSessionIndicator.Text;
            string strOption = m_ComboBoxInstrument.Text;
            string strExpiryDate = m_ComboBoxExpiryDate.Text;
            string strSymbol = m_ComboBoxSymbol.Text;
            string m_strStrike = m_ComboBoxOptionType.Text;
            string m_strLot = m_ComboBoxCurrencyName.Text;
            string m_strLMEUniqueInfo = m_ComboBoxLMEUniqueInfo.Text;
            string m_strStrikePrice = m_ComboBoxStrikePrice.Text;
            // Stays 0 when the session text matches none of the cases below.
            int m_nSessionIndicator=0;
            TickerPlant_LME.CTickerPlantLMEScripInfo m_objLorvaDexLMEScripInfo = new @TickerPlant_LME.CTickerPlantLMEScripInfo();

            // Fixed text-to-code table, e.g. "RING" gives 6 and "KERB" gives 7. Matching is exact
            // and case-sensitive, so any other text leaves 0.
            switch (strBuySell)
            {
                case "SELECT":
                    m_nSessionIndicator = 2;
                    break;
                case "RING":
                    m_nSessionIndicator = 6;
                    break;
                case "REPORT":
                    m_nSessionIndicator = 4;
                    break;
                case "INTER OFFICE":
                    m_nSessionIndicator = 3;
                    break;
                case "ADMINISTRATION":
                    m_nSessionIndicator = 5;
                    break;
                case "RING KERB":
                    m_nSessionIndicator = 1;
                    break;

                case "KERB":
                    m_nSessionIndicator = 7;
                    break;


            }
            // Set before the instrument switch, so the session indicator is on the portfolio even
            // when a later step returns -1.
            f_objLorvaDexPortFolioInfo.m_nSessionIndicator = m_nSessionIndicator;
            
            // FT code written to the portfolio when no lookup yields a nonzero code.
            int nFTcode = 0;
            
            // An instrument type outside the three cases skips all lookups and still returns 0.
            switch (m_ComboBoxInstrumentType.Text)
            {
            // METAL uses instrument code 1, both in the header and as the first GetLMEQuickWatch
            // argument.
            case "METAL":
                // METAL
                f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                // Raw combo text is stored as ASCII bytes of variable length; characters outside
                // ASCII become '?'.
                f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                f_objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);
                f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxLMEUniqueInfo.Text);
                
                int nExpiryDate = 0;
                // Default exchange symbol: a 21-byte zero array, kept when the option text matches
                // no branch or no lookup result replaces it.
                byte[] btExgSym = new byte[21];

                // OPTION and TAPO are resolved by symbol, strike, strike price, expiry and
                // session.
                if (strOption == "OPTION" || strOption == "TAPO")
                {
                    // The expiry text is checked only while its combo is visible. When the combo
                    // is hidden, any non-empty text still goes to the date parse below.
                    if (m_ComboBoxExpiryDate.Visible)
                    {
                        if ((strExpiryDate == " -SELECT- ") ||
                            (strExpiryDate == "N/A") ||
                            (strExpiryDate == ""))
                        {
                            return -1;
                        }
                    }
                    if ((m_ComboBoxSymbol.Text == ""))
                    {
                        return -1;
                    }
                    // Expiry is sent as whole seconds since 1980-01-01, e.g. "02-Jan-1980" gives
                    // 86400.
                    DateTime MarketOpenDateTime = new DateTime(1980, 1, 1);
                    if (strExpiryDate != null && strExpiryDate != "")
                    {
                        // Convert.ToDateTime parses with the current culture and throws
                        // FormatException on text it cannot read.
                        DateTime date = System.Convert.ToDateTime(strExpiryDate);
                        System.TimeSpan ts = date.Subtract(MarketOpenDateTime);
                        nExpiryDate = (int)ts.TotalSeconds;
                    }

                    // A -1 result aborts the fill. The instrument and name bytes set above stay on
                    // the portfolio.
                    if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(1,
                        strOption, strSymbol, m_strStrike, m_strStrikePrice, nExpiryDate, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                        return -1;


                    // The FT code and exchange symbol are taken only when the lookup returned a
                    // nonzero FT code. Otherwise the zero code and blank symbol defaults stay.
                    if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        nFTcode = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                        btExgSym = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_btExchangeSymbol;
                    }
                }
                else if ((strOption == "FWD OFFICIAL") || (strOption == "FWD OUTRIGHT") || (strOption == "FWD UNOFFICIAL") ||
                         (strOption == "WAREHOUSE") || (strOption == "SPREAD 3M") || (strOption == "SPREADS"))
                {
                    // The hash lookup runs only when the selected text is one of its values.
                    // ContainsValue and the enumeration both scan every entry. The first matching
                    // entry in Hashtable order supplies the key.
                    if (((m_strLMEUniqueInfo != "N/A") || (m_strLMEUniqueInfo != " -SELECT- ")) &&
                        (m_objLMEUniqueInfoHash.ContainsValue(m_strLMEUniqueInfo)))
                    {
                        IDictionaryEnumerator enm = m_objLMEUniqueInfoHash.GetEnumerator();
                        while (enm.MoveNext())
                        {
                            if (m_strLMEUniqueInfo == (string)enm.Value)
                            {
                                btExgSym = (byte[])enm.Key;
                                break;
                            }
                        }

                        // This overload takes the recovered exchange-symbol bytes in place of
                        // strike and expiry.
                        if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(1,
                        strOption, strSymbol, btExgSym, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                            return -1;

                        // Only the FT code is read back here. The exchange symbol stays the hash
                        // key found above.
                        if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                        {
                            nFTcode = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                        }

                    }
                }
                else if (strOption == "INDEX")
                {
                    // INDEX forces session 4 and strike price "0" for its lookup. The portfolio's
                    // session indicator was written earlier and keeps the value from the session
                    // combo.
                    m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nSessionIndicator = 4;
                    m_nSessionIndicator = 4;
                    m_strStrikePrice = "0";
                    // nExpiryDate is still 0 on this path, so INDEX lookups carry no expiry.
                    if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(1,
                        strOption, strSymbol, m_strStrike, m_strStrikePrice, nExpiryDate, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                        return -1;

                    if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        nFTcode = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                        btExgSym = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_btExchangeSymbol;
                    }

                }
                // Both fields are always written for METAL, even when no branch matched, which
                // leaves the zero defaults.
                f_objLorvaDexPortFolioInfo.m_btExchangeSymbol = btExgSym;
                f_objLorvaDexPortFolioInfo.m_nFTCode = nFTcode;
                break;
            // PLASTIC repeats the METAL flow with instrument code 2 and has no INDEX branch.
            case "PLASTIC":
                // PLASTIC
                f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 2;

                f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                f_objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);
                f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxLMEUniqueInfo.Text);
                
                // m_nLMEStrikePricePLC holds the resolved FT code, not a strike price, and is what
                // reaches m_nFTCode below.
                int m_nLMEExpiryDatePLC = 0;
                int m_nLMEStrikePricePLC = 0;
                byte[] btLMEExgSymPLC = new byte[21];

                if (strOption == "OPTION" || strOption == "TAPO")
                {
                    if (m_ComboBoxExpiryDate.Visible)
                    {
                        if ((strExpiryDate == " -SELECT- ") ||
                            (strExpiryDate == "N/A") ||
                            (strExpiryDate == ""))
                        {
                            return -1;
                        }
                    }
                    if ((m_ComboBoxSymbol.Text == ""))
                    {
                        return -1;
                    }
                    DateTime MarketOpenDateTime = new DateTime(1980, 1, 1);
                    if (strExpiryDate != null && strExpiryDate != "")
                    {
                        DateTime date = System.Convert.ToDateTime(strExpiryDate);
                        System.TimeSpan ts = date.Subtract(MarketOpenDateTime);
                        m_nLMEExpiryDatePLC = (int)ts.TotalSeconds;
                    }
                    // Same option lookup with instrument code 2; the expiry is taken from
                    // m_nLMEExpiryDatePLC.
                    if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(2,
                        strOption, strSymbol, m_strStrike, m_strStrikePrice, m_nLMEExpiryDatePLC, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                        return -1;


                    // A nonzero FT code replaces both the code and the 21-byte default symbol.
                    if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        m_nLMEStrikePricePLC = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                        btLMEExgSymPLC = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_btExchangeSymbol;
                    }
                }
                else if ((strOption == "FWD OFFICIAL") || (strOption == "FWD OUTRIGHT") || (strOption == "FWD UNOFFICIAL") ||
                         (strOption == "WAREHOUSE") || (strOption == "SPREAD 3M") || (strOption == "SPREADS"))
                {
                    // Unlike METAL, ContainsValue is checked in a nested if. When the text is not
                    // in the hash, no lookup runs and the defaults are kept.
                    if ((m_strLMEUniqueInfo != "N/A") || (m_strLMEUniqueInfo != " -SELECT- "))
                    {
                        IDictionaryEnumerator enm = null;
                        if (m_objLMEUniqueInfoHash.ContainsValue(m_strLMEUniqueInfo))
                        {
                            enm = m_objLMEUniqueInfoHash.GetEnumerator();
                            while (enm.MoveNext())
                            {
                                if (m_strLMEUniqueInfo == (string)enm.Value)
                                {
                                    btLMEExgSymPLC = (byte[])enm.Key;
                                    break;
                                }
                            }


                            // Lookup by recovered exchange symbol with instrument code 2; -1
                            // aborts the whole fill.
                            if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(2,
                            strOption, strSymbol, btLMEExgSymPLC, (int)m_nSessionIndicator
                            , m_strLot, ref m_objLorvaDexLMEScripInfo))
                                return -1;

                            if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                            {
                                m_nLMEStrikePricePLC = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                            }
                        }
                    }

                }
                // PLASTIC always writes its exchange symbol and FT code here, matched or not.
                f_objLorvaDexPortFolioInfo.m_btExchangeSymbol = btLMEExgSymPLC;
                f_objLorvaDexPortFolioInfo.m_nFTCode = m_nLMEStrikePricePLC;
                break;
            // STEEL repeats the PLASTIC flow with instrument code 3.
            case "STEEL":
                // STEEL
                f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 3;

                f_objLorvaDexPortFolioInfo.m_btInstrument = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxInstrument.Text);
                f_objLorvaDexPortFolioInfo.m_btCurrencyName = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxCurrencyName.Text);
                f_objLorvaDexPortFolioInfo.m_btCodeSymbol = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxSymbol.Text);
                f_objLorvaDexPortFolioInfo.m_btSymbolDetailInfo = System.Text.Encoding.ASCII.GetBytes(m_ComboBoxLMEUniqueInfo.Text);
                
                // As in PLASTIC, m_nLMEStrikePriceSTL carries the FT code into the portfolio.
                int m_nLMEExpiryDateSTL = 0;
                int m_nLMEStrikePriceSTL = 0;
                byte[] btLMEExgSymSTL = new byte[21];

                if (strOption == "OPTION" || strOption == "TAPO")
                {
                    if (m_ComboBoxExpiryDate.Visible)
                    {
                        if ((strExpiryDate == " -SELECT- ") ||
                            (strExpiryDate == "N/A") ||
                            (strExpiryDate == ""))
                        {
                            return -1;
                        }
                    }
                    if ((m_ComboBoxSymbol.Text == ""))
                    {
                        return -1;
                    }
                    DateTime MarketOpenDateTime = new DateTime(1980, 1, 1);
                    if (strExpiryDate != null && strExpiryDate != "")
                    {
                        DateTime date = System.Convert.ToDateTime(strExpiryDate);
                        System.TimeSpan ts = date.Subtract(MarketOpenDateTime);
                        m_nLMEExpiryDateSTL = (int)ts.TotalSeconds;
                    }
                    // Option lookup with instrument code 3; -1 aborts.
                    if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(3,
                        strOption, strSymbol, m_strStrike, m_strStrikePrice, m_nLMEExpiryDateSTL, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                        return -1;


                    // A nonzero FT code brings in both the code and the exchange symbol for STEEL
                    // options.
                    if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                    {
                        m_nLMEStrikePriceSTL = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                        btLMEExgSymSTL = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_btExchangeSymbol;

                    }
                }
                else if ((strOption == "FWD OFFICIAL") || (strOption == "FWD OUTRIGHT") || (strOption == "FWD UNOFFICIAL") ||
                         (strOption == "WAREHOUSE") || (strOption == "SPREAD 3M") || (strOption == "SPREADS"))
                {
                    // The forward and spread reverse lookup for STEEL, gated by ContainsValue as
                    // in PLASTIC.
                    if ((m_strLMEUniqueInfo != "N/A") || (m_strLMEUniqueInfo != " -SELECT- "))
                    {
                        if (m_objLMEUniqueInfoHash.ContainsValue(m_strLMEUniqueInfo))
                        {
                            IDictionaryEnumerator enm = m_objLMEUniqueInfoHash.GetEnumerator();
                            while (enm.MoveNext())
                            {
                                if (m_strLMEUniqueInfo == (string)enm.Value)
                                {
                                    btLMEExgSymSTL = (byte[])enm.Key;
                                    break;
                                }
                            }

                            // The exchange-symbol overload with instrument code 3.
                            if (-1 == m_objLMEDataInfo.GetLMEQuickWatch(3,
                        strOption, strSymbol, btLMEExgSymSTL, (int)m_nSessionIndicator
                        , m_strLot, ref m_objLorvaDexLMEScripInfo))
                                return -1;

                            if (m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode != 0)
                            {
                                
                                m_nLMEStrikePriceSTL = m_objLorvaDexLMEScripInfo.m_objScripDetail.m_nFTCode;
                            }
                        }
                    }

                }
                // STEEL results are written unconditionally; unresolved cases store FT code 0 and
                // the blank symbol.
                f_objLorvaDexPortFolioInfo.m_btExchangeSymbol = btLMEExgSymSTL;
                f_objLorvaDexPortFolioInfo.m_nFTCode = m_nLMEStrikePriceSTL;
                break;
            }
            // Reached after any instrument case completes without a -1. This includes an unmatched
            // instrument type and option texts that match no branch.
            return 0;
        }
        #endregion
        #endregion
        #region public functions
        #endregion
        #endregion
    }
}
