/*
 * Checks and normalizes an arithmetic formula typed over market-data column names, as part of the
 * terminal form. IsFormulaValid reads the formula one character at a time and cuts it into tokens
 * at parentheses and at the four operators + - * /. Each non-blank token must either parse as a
 * number or match a known column name through IsColumnAvailableForFormula, which returns the
 * column's canonical spelling. The formula is rebuilt from the trimmed, normalized tokens. An
 * unknown token, unbalanced parentheses or an exception gives an empty string, which is the
 * method's only rejection signal.
 */
using System;
using System.Configuration.Install;
using System.Security.Principal;
using System.Timers;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using TickerPlant_Common;
using TickerPlant_UI;
using TorveZo;
using TordaVia;
using VelviNor;
using TickerPlant_Global;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_NYMEX;
using TickerPlant_COMEX;
using TickerPlant_NSEL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using SelveLor;
using DalvaRix;
using TickerPlant_GlobalIndices;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_DGCX;
using TickerPlant_ICE;
using TickerPlant_GeneralFeed;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_BSEINX;
using TickerPlant_CME;
using TickerPlant_BSE;
using TickerPlant_LIFFE;
using TickerPlant_MCX_SE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_NCDEX;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_ACE;

using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns the normalized formula, or "" when it is rejected. For example, "ltp * 2 +
        /// (high)" becomes "LTP*2+(High)". "ltp" is closed at '*' and mapped to "LTP". " 2 " parses
        /// as a double and is kept. The blank token before '(' adds nothing. "high" is closed at
        /// ')' and mapped to "High", and the depth count returns to zero.
        /// </summary>
        private string IsFormulaValid(string f_strFormula)
        {
            string l_strFormulaToReturn;
            int l_ctr;
            string l_strTempKey;
            System.Collections.Hashtable l_arrHashParenth;
            bool l_bValidDouble;
            char l_Chr;
            int l_iCount;
            try
            {
                // An empty formula is rejected at once. A null formula gets past this check,
                // throws inside the foreach, and is logged and rejected by the catch below.
                if (f_strFormula == "")
                {
                    return "";
                }
                l_strFormulaToReturn = "";
                l_ctr = 0;
                l_strTempKey = "";
                // The Hashtable holds a single counter under the key "(" for the current
                // parenthesis depth. It starts at 0 and must be back at 0 after the loop.
                l_arrHashParenth = new System.Collections.Hashtable();
                l_arrHashParenth.Add("(", 0);
                l_bValidDouble = false;

                foreach (char l_Chr_loopVariable in f_strFormula)
                {
                    l_Chr = l_Chr_loopVariable;
                    // l_ctr is the 1-based position of the current character. The final-token
                    // branch compares it with the formula length to find the last character.
                    l_ctr = l_ctr + 1;
                    l_iCount = 0;
                    l_bValidDouble = false;
                    if (l_Chr == '(')
                    {
                        // A '(' closes the pending token, so that token is validated first. A
                        // token that is only spaces is skipped and contributes nothing.
                        if (l_strTempKey.Trim() != "")
                        {
                            try   // Check whether the temp string is double or not
                            {
                                System.Convert.ToDouble(l_strTempKey.Trim());
                                l_bValidDouble = true;
                            }
                            catch (System.Exception)
                            {
                            }
                            if (l_bValidDouble == false)  //if not a valid double
                            {
                                // The token is replaced by the canonical column name, so the
                                // output uses the lookup's casing, for example "bid qty" becomes
                                // "Bid Qty".
                                l_strTempKey = IsColumnAvailableForFormula(l_strTempKey.Trim());
                                if (l_strTempKey == "")
                                {
                                    return "";
                                }
                            }
                        }
                        // The validated token and the '(' itself are appended. Then the depth goes
                        // up by one and the token buffer is reset for the next token.
                        l_strFormulaToReturn = l_strFormulaToReturn + l_strTempKey.Trim() + System.Convert.ToString(l_Chr);
                        l_iCount = System.Convert.ToInt32(l_arrHashParenth["("]);
                        l_arrHashParenth["("] = l_iCount + 1;
                        l_strTempKey = "";
                    }
                    else if (l_Chr == ')')
                    {
                        if (l_strTempKey.Trim() != "")
                        {
                            try   // Check whether the temp string is double or not
                            {
                                System.Convert.ToDouble(l_strTempKey.Trim());
                                l_bValidDouble = true;
                            }
                            catch (System.Exception)
                            {
                            }
                            if (l_bValidDouble == false)  //if not a valid double
                            {
                                l_strTempKey = IsColumnAvailableForFormula(l_strTempKey.Trim());
                                if (l_strTempKey == "")
                                {
                                    return "";
                                }
                            }

                        }
                        // The ')' is appended before the depth is checked. Any rejection still
                        // returns "", so the partly built output is thrown away.
                        l_strFormulaToReturn = l_strFormulaToReturn + l_strTempKey.Trim() + System.Convert.ToString(l_Chr);
                        l_iCount = System.Convert.ToInt32(l_arrHashParenth["("]);
                        l_strTempKey = "";
                        // A ')' at depth 0 has no matching '('. For example, "LTP)" is rejected
                        // here, before the depth could go negative.
                        if (l_iCount == 0)
                        {
                            return "";
                        }
                        l_arrHashParenth["("] = l_iCount - 1;
                    }
                    else if (l_Chr == '+' | l_Chr == '-' | l_Chr == '*' | l_Chr == '/')
                    {
                        // When there is no pending token, as at the start of "-5" or right after
                        // ')', only the operator is appended. A leading minus therefore passes
                        // through as an operator character.
                        if (l_strTempKey.Trim() != "")
                        {
                            try   // Check whether the temp string is double or not
                            {
                                System.Convert.ToDouble(l_strTempKey.Trim());
                                l_bValidDouble = true;
                            }
                            catch (System.Exception)
                            {
                            }
                            if (l_bValidDouble == false)  //if not a valid double
                            {
                                l_strTempKey = IsColumnAvailableForFormula(l_strTempKey.Trim());
                                if (l_strTempKey == "")
                                {
                                    return "";
                                }
                            }
                        }
                        l_strFormulaToReturn = l_strFormulaToReturn + l_strTempKey.Trim() + System.Convert.ToString(l_Chr);
                        l_strTempKey = "";
                    }
                    else
                    {
                        // Every other character, spaces included, is added to the token. This lets
                        // multi-word columns such as "Prev Settlement Price" reach the lookup
                        // whole, while outer spaces are removed by Trim at each check.
                        l_strTempKey = l_strTempKey + System.Convert.ToString(l_Chr);

                        // A token is normally closed by the next delimiter. The last token of the
                        // formula has no delimiter after it, so it is validated here when the
                        // final character is reached. If the formula ends with a delimiter, this
                        // branch is not entered and the buffer is already empty.
                        if (l_ctr == f_strFormula.Length)
                        {
                            if (l_strTempKey.Trim() != "")
                            {
                                try   // Check whether the temp string is double or not
                                {
                                    System.Convert.ToDouble(l_strTempKey.Trim());
                                    l_bValidDouble = true;
                                }
                                catch (System.Exception)
                                {
                                }
                                if (l_bValidDouble == false)  //if not a valid double
                                {
                                    l_strTempKey = IsColumnAvailableForFormula(l_strTempKey.Trim());
                                    if (l_strTempKey == "")
                                    {
                                        return "";
                                    }
                                }
                                // No delimiter follows the final token, so only the token is
                                // appended.
                                l_strFormulaToReturn = l_strFormulaToReturn + l_strTempKey.Trim();
                            }
                        }
                    }
                }
                // A nonzero depth means some '(' was never closed, as in "(LTP+2". The whole
                // formula is rejected even though every token was valid.
                if (System.Convert.ToInt32(l_arrHashParenth["("]) != 0)
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including the null-input case, is logged with its message, and
                // the result is forced to "" so that callers see a rejection.
                CErrorLog.WriteLog("ExcelRTDApp.cs", " IsFormulaValid()", ex.Message, 1);
                l_strFormulaToReturn = "";
            }
            return l_strFormulaToReturn;
        }

        /// <summary>
        /// Maps a trimmed token to the canonical spelling of a known column. The comparison is
        /// ordinal, case-insensitive and culture-invariant, so "ltp" and "LTP" both give "LTP". Any
        /// other token gives "", which IsFormulaValid checks right after each call. Matches are
        /// exact after the caller's trim: inner spacing must agree, so "Bid  Qty" with two spaces
        /// is not found. A null token matches nothing.
        /// </summary>
        private string IsColumnAvailableForFormula(string f_strFormula)
        {
            // Each branch is a full-string equality test, not a prefix test. Their order therefore
            // does not decide the outcome: "Bid" never matches "Bid Qty", and the reverse is also
            // true.
            if ("LTP".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "LTP";
            }
            else if ("High".Equals (f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "High";
            }
            else if ("Close".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Close";
            }
            else if ("Bid Qty".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Bid Qty";
            }
            else if ("Bid".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Bid";
            }
            else if ("Ask Qty".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Ask Qty";
            }
            else if ("Ask".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Ask";
            }
            else if ("Low".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Low";
            }
            else if ("Open".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Open";
            }
            else if ("Stk Price".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Stk Price";
            }
            else if ("NetChg".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "NetChg";
            }
            else if (TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE.Equals (f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                // This branch returns the constant's own value rather than a literal. The output
                // spelling follows whatever that field holds.
                return TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE;
            }
            else if ("52WkHigh".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "52WkHigh";
            }
            else if ("Yield Bid".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Yield Bid";
            }
            else if ("52WkLow".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "52WkLow";
            }
            else if ("Yield Ask".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Yield Ask";
            }
            else if ("LTY".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "LTY";
            }
            else if ("Prev High".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Prev High";
            }
            else if ("Prev Low".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Prev Low";
            }
            else if ("Prev Open".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Prev Open";
            }
            else if ("Prev Vol".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Prev Vol";
            }
            else if ("Settlement Price".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Settlement Price";
            }
            else if ("Prev Settlement Price".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Prev Settlement Price";
            }
            else if (TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE.Equals (f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                // As with the volume entry, the canonical form returned here comes from the field
                // value and not from the token's casing.
                return TERMINAL_DATASET_COLUMN_ATP_FEEDPLUGININTERFACE;
            }
            else if ("OI".Equals (f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "OI";
            }
            else if ("NetChgOI".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "NetChgOI";
            }
            else if ("LTQ".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "LTQ";
            }
            else if ("Book Val".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Book Val";
            }
            else if ("EPS TTM".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "EPS TTM";
            }
            else if ("Market Lot".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Market Lot";
            }
            else if ("WAP".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "WAP";
            }
            else if ("WAY".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "WAY";
            }
            else if ("Forecast".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Forecast";
            }
            else if ("Spd Over GS".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "Spd Over GS";
            }
            else if ("GS Base Yield".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "GS Base Yield";
            }
            else if ("No of Shares".Equals ( f_strFormula, StringComparison.InvariantCultureIgnoreCase))
            {
                return "No of Shares";
            }
            else
            {
                // A token that names no listed column falls through to here. The empty result
                // makes IsFormulaValid reject the whole formula.
                return "";
            }
        }

    }

}
