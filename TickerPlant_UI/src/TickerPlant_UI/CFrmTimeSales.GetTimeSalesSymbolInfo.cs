/*
 * Builds the display text for one time-and-sales symbol from a pipe-delimited detail string and
 * returns it through a ref parameter. Field 0 holds a numeric segment code, which
 * CCommonFunctions.GetStringForSegment turns into an exchange name that selects the branch. Each
 * branch reads its own field positions, and many convert a numeric expiry with
 * CCommonFunctions.ConvertToDateTime and scale an integer strike price. The CCIL branch also reads
 * the form fields m_strKeyInfo and m_strMaturityDate, so those must be set before this call. Any
 * parse or index failure is logged through CErrorLog, and the caller's string is left as it was.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_MCX;
using TickerPlant_MCX_SE;
using TickerPlant_NCDEX;
using TickerPlant_Global;
using TickerPlant_SGX;
using TickerPlant_LME;
using TickerPlant_NMCE;
using TickerPlant_CME;
using TickerPlant_CBOT;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_NCX;
using TickerPlant_CCIL;
using TickerPlant_TPContributors;
using TickerPlant_NSECOM;
using TickerPlant_BFX;
using TickerPlant_GBOT;
using TickerPlant_BSECOM;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_DerivativePricer;
using TickerPlant_USE;
using TickerPlant_ICEX;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_NSEL;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_DCE;
namespace TickerPlant_UI
{
    public partial class CFrmTimeSales : TickerPlant_UI.frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Splits f_SymbolDetail on '|' and reads fields by fixed index, so each segment expects
        /// its own layout. f_strSymbol is written only once, at the very end; a thrown exception
        /// leaves the caller's value unchanged. A segment name with no case sets it to an empty
        /// string.
        /// </summary>
        public void GetTimeSalesSymbolInfo(String f_SymbolDetail, ref String f_strSymbol)
        {
            try
            {
                String stIndexDetails = f_SymbolDetail;
                // Field 0 must parse as an integer. Text that is not a number raises a
                // FormatException, and a missing field raises an IndexOutOfRangeException. Both
                // are caught below, so the method returns without a result.
                String strExchangeSegment = CCommonFunctions.GetStringForSegment(Convert.ToInt32(stIndexDetails.Split('|')[0]));
                String strTradeSymbol = "";
                String strTradeExpiryDate = "";
                // The mapped segment name is trimmed before matching, so padding around it does
                // not send the call to the default case.
                switch (strExchangeSegment.Trim())
                {
                    case "ICEX":
                        {
                            // For ICEX, field 2 is the symbol and field 3 the numeric expiry. The
                            // result is "SYMBOL-expiry", with no spaces around the hyphen.
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim();
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim());
                            // The segment code is taken from field 0 again and converted to int
                            // and back to string. ConvertToDateTime gets a normalised number
                            // rather than the raw text.
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim();
                        }
                        break;
                    case "BSE":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                        }
                        break;
                    // For NSE, field 3 is the base symbol and field 1 picks the layout. The two
                    // checks below are separate ifs, so a field 1 value other than 1 or 2 returns
                    // only the base symbol.
                    case "NSE":
                        {
                            string OptionType;
                            string StrikePrice;
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            if (1 == Convert.ToInt32(f_SymbolDetail.Split('|')[1].ToUpper().ToString().Trim()))
                            {
                                string strInstrumentType = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();
                                // EQ, BE, DR and BZ get just the instrument type appended, for
                                // example "INFY EQ". Any other instrument type also appends field
                                // 5.
                                if (strInstrumentType == "EQ" || strInstrumentType == "BE" || strInstrumentType == "DR" || strInstrumentType == "BZ")
                                {
                                    strTradeSymbol = strTradeSymbol + " " + strInstrumentType;
                                }
                                else
                                {
                                    OptionType = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                                    strTradeSymbol = strTradeSymbol + " " + strInstrumentType + " " + OptionType;
                                }
                            }
                            if (2 == Convert.ToInt32(f_SymbolDetail.Split('|')[1].ToUpper().ToString().Trim()))
                            {
                                // In the field 1 value 2 layout, field 5 is the expiry, field 6
                                // the strike in hundredths and field 7 the option type.
                                Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim());
                                strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                                OptionType = f_SymbolDetail.Split('|')[7].ToUpper().ToString().Trim();
                                StrikePrice = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                                Double f_StrikePrice = Convert.ToDouble(StrikePrice);
                                // The strike is stored as an integer scaled by 100. For example,
                                // "250000" becomes 2500, which prints as "2500.00".
                                f_StrikePrice = Convert.ToDouble(f_StrikePrice / 100);
                                // An option type of "XX" means no strike and option part is shown.
                                // The result is then just "SYMBOL - expiry".
                                if (OptionType != "XX")
                                {
                                    strTradeSymbol = strTradeSymbol + " - " + strTradeExpiryDate.Trim() + " - " + f_StrikePrice.ToString("0.00") + " - " + OptionType;
                                }
                                else
                                {
                                    strTradeSymbol = strTradeSymbol + " - " + strTradeExpiryDate.Trim();
                                }
                            }
                            break;
                        }
                    case "MCX":
                        {
                            // For MCX, field 2 is the symbol, field 3 the expiry, field 5 the
                            // strike in hundredths and field 6 the option type.
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim();
                            Double dblTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dblTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            String strOptionType = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                            String f_StrikePrice = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                            Double StrikePrice = Convert.ToDouble(f_StrikePrice);
                            StrikePrice = Convert.ToDouble(StrikePrice / 100.00);
                            // Here the choice depends on the scaled strike being zero, not on the
                            // option type. A zero strike gives the short "SYMBOL-expiry" form with
                            // no spaces. A strike of "150000" gives "SYMBOL - expiry - 1500.00 -
                            // type".
                            if (StrikePrice != 0)
                            {
                                strTradeSymbol = strTradeSymbol + " - " + strTradeExpiryDate.Trim() + " - " + StrikePrice.ToString("0.00") + " - " + strOptionType;
                            }
                            else
                            {
                                strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim();
                            }
                        }
                        break;
                    case "NCDEX":
                        {
                            // NCDEX uses a different order from MCX. Field 6 is the symbol, field
                            // 5 the option type, field 4 the strike and field 3 the expiry. The
                            // zero-strike rule and the output forms are the same.
                            strTradeSymbol = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                            String strOptionType = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            String f_StrikePrice = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();
                            Double StrikePrice = Convert.ToDouble(f_StrikePrice);
                            StrikePrice = Convert.ToDouble(StrikePrice / 100);
                            if (StrikePrice != 0)
                            {
                                strTradeSymbol = strTradeSymbol + " - " + strTradeExpiryDate.Trim() + " - " + StrikePrice.ToString("0.00") + " - " + strOptionType;
                            }
                            else
                            {
                                strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim();
                            }
                        }
                        break;
                    case "COMEX":
                        {
                            // For COMEX, field 3 is the symbol, and each backslash in it becomes a
                            // space. The expiry is converted from field 2 but is not added to the
                            // returned text.
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            strTradeSymbol = strTradeSymbol.Replace("\\", " ");
                            // Field 2 must still parse as a number. A non-numeric value throws
                            // here even though the expiry text is not used.
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            strTradeSymbol = strTradeSymbol + "";
                        }
                        break;
                    case "NYMEX":
                        {
                            // NYMEX removes backslashes entirely rather than replacing them with
                            // spaces. This differs from COMEX and DCE.
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            strTradeSymbol = strTradeSymbol.Replace("\\", "");
                            strTradeSymbol = strTradeSymbol + "";
                        }
                        break;
                    case "MCX-SX":
                        {
                            // For MCX-SX, field 1 is compared first with 3 and then with 4. Every
                            // other value falls through to the last branch, which uses
                            // four-decimal strike scaling.
                            int Segment = 3;
                            if (Segment == Convert.ToInt32(f_SymbolDetail.Split('|')[1].ToUpper().ToString().Trim()))
                            {
                                strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                                String strInstrumentType = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();

                                // Special Handling is for Equity  because Equity keys are getting subcrsibed in futures Series 
                                //as well for complex Future Spread 
                                if (strInstrumentType.Trim() == "EQ" || strInstrumentType.Trim() == "BE" || strInstrumentType.Trim() == "DR")
                                {
                                    strTradeSymbol = strTradeSymbol + " " + strInstrumentType.Trim();
                                }
                                else
                                {
                                    String strTradeSeries = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                                    strTradeSymbol = strTradeSymbol + " " + strInstrumentType.Trim() + " " + strTradeSeries;
                                }
                            }
                            else
                            {
                                Segment = 4;
                                // With field 1 equal to 4, field 5 is the expiry, field 6 the
                                // strike and field 7 the option type. The output looks like
                                // "SYMBOL-expiry 2500.00 CE".
                                if (Segment == Convert.ToInt32(f_SymbolDetail.Split('|')[1].ToUpper().ToString().Trim()))
                                {
                                    strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                                    String strOptiontype = f_SymbolDetail.Split('|')[7].ToUpper().ToString().Trim();
                                    Double dbTradeExpiry = Convert.ToDouble(f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim());
                                    strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiry, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                                    // The strike field is read and parsed only when the option
                                    // type is not "XX". A non-option row may hold anything in
                                    // field 6.
                                    if (strOptiontype != "XX")
                                    {
                                        String strStrikePrice = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                                        Double dbFStrikePrice = Convert.ToDouble(strStrikePrice);
                                        dbFStrikePrice = dbFStrikePrice / 100;
                                        strStrikePrice = dbFStrikePrice.ToString("0.00");
                                        strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim() + " " + strStrikePrice + " " + strOptiontype;
                                    }
                                    else
                                    {
                                        strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim();
                                    }
                                }
                                else
                                {
                                    strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                                    String strOptiontype = f_SymbolDetail.Split('|')[7].ToUpper().ToString().Trim();
                                    Double dbTradeExpiry = Convert.ToDouble(f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim());
                                    strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiry, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                                    if (strOptiontype != "XX")
                                    {
                                        String strStrikePrice = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                                        Double dbFStrikePrice = Convert.ToDouble(strStrikePrice);
                                        // This layout scales the strike by 10000 and shows four
                                        // decimals. For example, "745000" gives "74.5000".
                                        dbFStrikePrice = dbFStrikePrice / 10000;
                                        strStrikePrice = dbFStrikePrice.ToString("0.0000");
                                        strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim() + " " + strStrikePrice + " " + strOptiontype;
                                    }
                                    else
                                    {
                                        strTradeSymbol = strTradeSymbol + "-" + strTradeExpiryDate.Trim();
                                    }
                                }
                            }
                        }
                        break;
                    case "NSE-CUR":
                        {
                            // NSE-CUR uses the same field positions as the NSE and MCX-SX
                            // derivative layouts, with the strike scaled by 10000. Parts are
                            // joined by single spaces, for example "USDINR expiry 74.5000 CE".
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            String strOptionType = f_SymbolDetail.Split('|')[7].ToUpper().ToString().Trim();
                            String f_StrikePrice = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                            // The strike is parsed even when the option type is "XX". Field 6 must
                            // therefore always be numeric here, unlike in the MCX-SX branches.
                            Double StrikePrice = Convert.ToDouble(f_StrikePrice);
                            StrikePrice = Convert.ToDouble(StrikePrice / 10000);
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            if (strOptionType != "XX")
                            {
                                strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate.Trim() + " " + StrikePrice.ToString("0.0000") + " " + strOptionType;
                            }
                            else
                            {
                                strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate.Trim();
                            }
                        }
                        break;
                    case "CCIL":
                        {
                            // The CCIL sub-type comes from field 1 of the form's m_strKeyInfo, not
                            // from f_SymbolDetail. The four checks are independent ifs for values
                            // 1, 2, 3 and 8. Any other value leaves the symbol empty.
                            if (Convert.ToInt32(m_strKeyInfo.Split('|')[1]) == 1)
                            {
                                // "XX" is removed from the bond type and the bond name before use.
                                // For example, "T1XX" becomes "T1", which the checks below turn
                                // into "T+1".
                                String strBondType = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim().Replace("XX", "");
                                String strBondName = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim().Replace("XX", "");
                                String strCoupon = "";
                                String strType = "NDSOM";
                                String strInterestPayDay = f_SymbolDetail.Split('|')[7].ToUpper().ToString().Trim();

                                if (strBondType == "T1")
                                {
                                    strBondType = "T+1";
                                }
                                else if (strBondType == "T2")
                                {
                                    strBondType = "T+2";
                                }
                                else if (strBondType == "T0")
                                {
                                    strBondType = "T+0";
                                }
                                else
                                {
                                    // A bond type other than T0, T1 or T2 is replaced with the
                                    // cleaned bond name from field 4. The name then appears twice
                                    // in the output.
                                    strBondType = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim().Replace("XX", "");
                                }

                                String strMaturityDate1 = f_SymbolDetail.Split('|')[8].ToUpper().ToString().Trim();

                                
                                // The coupon is not trimmed. A padded "P" will not match the check
                                // below, and the value falls into the coupon branch.
                                strCoupon = f_SymbolDetail.Split('|')[9].ToUpper().ToString();

                                // A coupon of "P" puts the bond name right after the NDSOM tag and
                                // the form's m_strMaturityDate after that. The other branch puts
                                // the coupon in that place and moves the bond name after the
                                // maturity date.
                                if (strCoupon == "P")
                                {
                                    strTradeSymbol = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim() + " " + strType + " " + strBondName + " " + m_strMaturityDate + " " + strInterestPayDay + " " + f_SymbolDetail.Split('|')[8].ToUpper().ToString().Trim() + " " + strBondType;
                                }
                                else
                                {
                                    // The "10Y GSEC YLD" series is shown as its bare field 5 name,
                                    // with no coupon, maturity or settlement parts.
                                    if (f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim() != "10Y GSEC YLD")
                                    {
                                        strTradeSymbol = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim() + " " + strCoupon + " " + strType + " " + m_strMaturityDate + " " + strBondName + " " + strInterestPayDay + " " + f_SymbolDetail.Split('|')[8].ToUpper().ToString().Trim() + " " + strBondType;
                                    }
                                    else
                                    {
                                        strTradeSymbol = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                                    }
                                }
                            }
                            if (Convert.ToInt32(m_strKeyInfo.Split('|')[1]) == 2)
                            {
                                // For sub-type 2, the result is field 3, then the fixed "NDS CALL
                                // MONEY" tag, the product from field 4 and the settlement from
                                // field 5. Only the exact values "T0XX" and "T1XX" are rewritten
                                // to "T+0" and "T+1". Other values are shown as they stand.
                                strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                                String strCallType = "NDS CALL MONEY";
                                String strCallProduct = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();
                                String strCallExpiry = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();

                                if (strCallExpiry == "T0XX") { strCallExpiry = "T+0"; }
                                else if (strCallExpiry == "T1XX") { strCallExpiry = "T+1"; }

                                strTradeSymbol = strTradeSymbol + " " + strCallType + " " + strCallProduct + " " + strCallExpiry; 
                            }
                            if (Convert.ToInt32(m_strKeyInfo.Split('|')[1]) == 3)
                            {
                                // For sub-type 3, the result is the field 3 name plus the
                                // settlement from field 4, with "XX" removed. T1 and T0 are
                                // rewritten, and any other value is kept in its stripped form.
                                String strBondType = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim().Replace("XX", "");

                                if (strBondType == "T1")
                                {
                                    strBondType = "T+1";
                                }
                                else if (strBondType == "T0")
                                {
                                    strBondType = "T+0";
                                }

                                strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim() + " " + strBondType;
                                
                            }
                            if (Convert.ToInt32(m_strKeyInfo.Split('|')[1]) == 8)
                            {
                                // The market type from field 4 is not trimmed, and it must equal
                                // "SPCL" or "FREE" exactly. Any other value leaves the symbol
                                // empty for sub-type 8.
                                String SOMcrm = f_SymbolDetail.Split('|')[4].ToUpper().ToString();
                                String Type = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim().Replace("XX", "");
                                String strInterstPayDay = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim().Replace("XX", "");
                                String strType = "CROMS";

                                // The settlement from field 5 maps T1 and T0. For any other value
                                // it is replaced with field 4, stripped of "XX", which is the same
                                // field as the market type.
                                if (Type == "T1") { Type = "T+1"; }
                                else if (Type == "T0") { Type = "T+0"; }
                                else { Type = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim().Replace("XX", ""); }

                                String strSecNames = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();

                                if (SOMcrm == "SPCL")
                                {
                                    // Only the SPCL form appends the interest pay day from field
                                    // 6. The FREE form ends at the settlement type.
                                    strTradeSymbol = strSecNames + " " + strType + " " + SOMcrm + " " + Type + " " + strInterstPayDay;
                                }
                                else if (SOMcrm == "FREE")
                                {
                                    strTradeSymbol = strSecNames + " " + strType + " " + SOMcrm + " " + Type;
                                }
                            }
                        }
                        break;
                    case "SGX":
                        {
                            // SGX reads the symbol from field 2 and removes backslashes. No expiry
                            // is added.
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim();
                            strTradeSymbol = strTradeSymbol.Replace("\\", "");
                        }
                        break;
                    case "NMCE":
                        {
                            // For NMCE, field 4 is the symbol and field 5 the expiry. The expiry
                            // text is appended without being trimmed, after a single space.
                            strTradeSymbol = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate;
                        }
                        break;
                    case "CME":
                        {
                            // CME, CBOT and BURSAMALAYSIA take field 2 as it is, apart from
                            // trimming. Unlike most branches, they do not upper-case it.
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToString().Trim();
                            strTradeSymbol = strTradeSymbol;
                        }
                        break;
                    case "CBOT":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToString().Trim();
                            strTradeSymbol = strTradeSymbol;
                        }
                        break;
                    case "BURSAMALAYSIA":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToString().Trim();
                            strTradeSymbol = strTradeSymbol;
                        }
                        break;
                    case "SMX":
                        {
                            // SMX, BFX and GBOT return field 2 raw, with no trimming or
                            // upper-casing. Any padding in the feed is passed through.
                            strTradeSymbol = f_SymbolDetail.Split('|')[2];
                        }
                        break;
                    case "DGCX":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim();
                        }
                        break;
                    case "LIFFE":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            strTradeSymbol = strTradeSymbol;
                        }
                        break;
                    case "BFX":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2];
                        }
                        break;
                    case "GBOT":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2];
                        }
                        break;
                    case "BSE-CUR":
                        {
                            // BSE-CUR, CSE and LME return only the upper-cased field 3. They add
                            // no expiry or strike.
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                        }
                        break;
                    case "DCE":
                        {
                            // DCE handles fields like COMEX: field 3 is the symbol with
                            // backslashes turned into spaces. The expiry is converted from field 2
                            // but is not appended.
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                            strTradeSymbol = strTradeSymbol.Replace("\\", " ");
                            Double dbTradeExpiryDate = Convert.ToDouble(f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim());
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dbTradeExpiryDate, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            strTradeSymbol = strTradeSymbol + "";
                        }
                        break;
                    case "CSE":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                        }
                        break;
                    case "LME":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();
                        }
                        break;
                    case "ICE":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim();

                            // For ICE, field 4 is the expiry. The raw field 0 text goes to
                            // ConvertToDateTime without being normalised through an int, unlike
                            // most other branches.
                            Double dblsecond = Convert.ToDouble(f_SymbolDetail.Split('|')[4]);
                            strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dblsecond, f_SymbolDetail.Split('|')[0].ToString());

                            String stToken2 = f_SymbolDetail.Split('|')[5].ToUpper().ToString().Trim();
                            String strTradeSymbol1 = f_SymbolDetail.Split('|')[6].ToUpper().ToString().Trim();
                            // Field 5 and field 6 are appended only when field 5 is not "0" and
                            // field 6 is not "XX". If either holds that placeholder, the result is
                            // just "SYMBOL expiry".
                            if (stToken2 != "0" && strTradeSymbol1 != "XX")
                            {
                                strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate + " " + stToken2 + " " + strTradeSymbol1;
                            }
                            else
                            {
                                strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate;
                            }
                        }
                        break;

                    case "ACE":
                        {
                            // For ACE, field 4 is the symbol. The expiry in field 5 is converted
                            // and appended only when it is non-zero, so a zero expiry gives the
                            // bare symbol with no trailing space.
                            strTradeSymbol = f_SymbolDetail.Split('|')[4].ToUpper().ToString().Trim();
                            if (Convert.ToDouble(f_SymbolDetail.Split('|')[5]) != 0)
                            {
                                Double dblsecond = Convert.ToDouble(f_SymbolDetail.Split('|')[5]);
                                strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dblsecond, f_SymbolDetail.Split('|')[0].ToString());
                                strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate;
                            }
                        }
                        break;
                    case "BSECOM":
                        {
                            strTradeSymbol = f_SymbolDetail.Split('|')[2].ToUpper().ToString().Trim();

                            // For BSECOM, the expiry in field 3 is converted only when it is
                            // non-zero. The separating space is always appended, though. A zero
                            // expiry therefore gives "SYMBOL " with a trailing space, because
                            // strTradeExpiryDate stays empty.
                            if (Convert.ToDouble(f_SymbolDetail.Split('|')[3]) != 0)
                            {
                                Double dblsecond = Convert.ToDouble(f_SymbolDetail.Split('|')[3].ToUpper().ToString().Trim());

                                strTradeExpiryDate = CCommonFunctions.ConvertToDateTime(dblsecond, Convert.ToInt32(f_SymbolDetail.Split('|')[0]).ToString());
                            }
                            strTradeSymbol = strTradeSymbol + " " + strTradeExpiryDate;
                        }
                        break;

                    // Segment names with no case, such as NSECOM or MCX-SE, fall here. The caller
                    // then receives an empty string.
                    default:
                        break;
                }
                // This is the only write to the ref parameter. It runs only if the whole switch
                // completed without an exception.
                f_strSymbol = strTradeSymbol;
            }
            catch (Exception excep)
            {
                // The exception message is logged with the form name at Error severity and is not
                // rethrown. Callers cannot tell a failure from an unchanged symbol except through
                // this log.
                CErrorLog.WriteLog(m_strFormName, "GetTimeSalesSymbolInfo()", excep.Message, (Int16)SeverityLevel.Error);
            }
        }
    }
}
