/*
 * Reads the user's default Excel column profile name from the per-user preferences XML and passes
 * it to a column profile reader, which fills the caller's column info. It also builds the watch
 * key for one Excel cell from a row hash id and a column id, and converts keys between a
 * '#'-separated and a '|'-separated form. GenerateExcelKey appends a header position to the row
 * hash id after '#S#' or '#', or appends '#?' plus a formula for the user columns COL1 to COL10.
 * The two deletion-related helpers remove and reinsert the third '|' field, which they carry
 * separately as a message code. ReadExcelProfile reads the form's user id and logon response
 * fields; the key helpers work only on their arguments.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills f_objColumnInfo through CColumnProfileReader.GetColumnInfo. The profile name comes
        /// from the preferences file when one is found there; otherwise the reader is still created
        /// and called, with an empty name. The ref parameter is handed straight to GetColumnInfo,
        /// so whatever the reader does with it is what the caller gets back.
        /// </summary>
        private void ReadExcelProfile(ref CColumnInfo f_objColumnInfo)
        {
            // Parsed from the file text further down. It is used only inside the try block, so a
            // parse failure never reaches the reader call.
            XmlDocument xmlDoc = new XmlDocument();

            // Stays empty unless a column profile setting with the Excel profile name attribute is
            // found. If several matching nodes exist, each one overwrites it, so the last one in
            // document order wins.
            string l_DefaultExcelProfileName = "";
            // The name passed to the reader. It starts empty and is only ever assigned from the
            // default name below, so it ends up either empty or equal to that name.
            string l_SenderProfileFromPreference = "";



            // The per-user preferences file sits in a folder named after m_strUserId, under the
            // application startup path. If the user id is empty, the path contains a doubled
            // backslash and points at the startup folder itself.
            string l_strPreferencesPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\" +
                                                      CUserPreferenceConstants.USER_PREFERENCES_FILE;



            // A missing file is not an error here. Parsing is skipped, both names stay empty, and
            // the reader below is still constructed and asked for column info with an empty
            // profile name.
            if (System.IO.File.Exists(l_strPreferencesPath) == true)
            {
                try
                {
                    // The whole file is read into a string and then parsed. Malformed XML, or a
                    // file that cannot be read, throws into the catch below, which leaves the
                    // default name as it was before the failure.
                    xmlDoc.LoadXml(System.IO.File.ReadAllText(l_strPreferencesPath));

                    XmlElement root = xmlDoc.DocumentElement;
                    // A root with no children skips the loop, so the default name stays empty.
                    if (root.ChildNodes.Count > 0)
                    {
                        // Only direct children of the root are inspected. Nested column profile
                        // tags deeper in the tree are not reached.
                        foreach (XmlNode node in root.ChildNodes)
                        {
                            // Only the column profile tag is handled. Every other child of the
                            // root falls through the switch and is ignored.
                            switch (node.Name)
                            {
                                case CXmlConstants.COLUMN_PROFILE_TAG:
                                    {
                                        // Only the first child of the column profile node is
                                        // checked. A setting element that is not first, for
                                        // example one preceded by a comment node or some other
                                        // element, is not read.
                                        if (node.HasChildNodes && node.ChildNodes[0].Name == CXmlConstants.COLUMN_PROFILE_SETTING_TAG)
                                        {
                                            // If the attribute is missing, the default name keeps
                                            // any value taken from an earlier matching node.
                                            if (node.ChildNodes[0].Attributes[CXmlConstants.EXCEL_COLUMN_PROFILE_NAME] != null)
                                            {
                                                l_DefaultExcelProfileName = node.ChildNodes[0].Attributes[CXmlConstants.EXCEL_COLUMN_PROFILE_NAME].Value;
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch (Exception l_objException)
                {
                    // The exception is logged and swallowed rather than rethrown. Execution
                    // continues to the reader call with whatever default name had already been
                    // captured before the failure.
                    CErrorLog.WriteLog("ExcelRTDApp.cs", " ReadExcelProfile()", l_objException.Message, CCommonConstants.INIT_ERROR_EXCEPTION);
                }

            }

            

            // The literal "NONE" counts as no profile, just like an empty name. In both cases the
            // sender profile stays empty. For example, an attribute value of "Bonds" gives
            // "Bonds", while "NONE" gives "".
            if (l_DefaultExcelProfileName != "" && l_DefaultExcelProfileName != "NONE" && l_SenderProfileFromPreference == "")
            {
                l_SenderProfileFromPreference = l_DefaultExcelProfileName;
            }

            
                // The reader receives the logon response field together with the chosen name. The
                // same name is passed again to GetColumnInfo on the next line.
                CColumnProfileReader l_objColumnProfileReader = new CColumnProfileReader(m_stInfoFeedUserLogOnResponse, l_SenderProfileFromPreference);
                // GetColumnInfo writes through the ref parameter into the caller's column info.
                // This call runs on every path through the method, including a missing file and a
                // parse error.
                l_objColumnProfileReader.GetColumnInfo(l_SenderProfileFromPreference, ref f_objColumnInfo);

                    
            } 
        

        /// <summary>
        /// Sets f_strKeyForExcelWatch to the row hash id followed by a marker and a column
        /// position. Columns such as descriptions, symbols, names and dates get '#S#', while
        /// prices, quantities, yields, ratios and fundamentals get a plain '#'. The caller's key is
        /// overwritten on every path, and an unlisted column id sets it to "". Of the remaining
        /// parameters, only f_strFormula affects the result, and only for COL1 to COL10.
        /// </summary>
        private void GenerateExcelKey(string f_strRowHashId, ref string f_strKeyForExcelWatch, string f_strColumnName, int l_nColumnId, 
            string f_strFormula)
        {
            string[] l_strRowHashSubId = null;
            int l_nRowHashIdFetched = 0;
            // Split always returns at least one element, so the first part is always converted. A
            // non-numeric first part, such as the one in "A#3", makes Convert.ToInt32 throw
            // FormatException, which escapes this method before any key is written. A null row
            // hash id throws when Split is called.
            l_strRowHashSubId = f_strRowHashId.Split('#');
            if (l_strRowHashSubId.Length > 0)
                l_nRowHashIdFetched = Convert.ToInt32(l_strRowHashSubId[0]);
            // Each case concatenates the full row hash id, not only its first part, with a marker
            // and a position constant. For example, row "12#3" with the LTP column gives "12#3#"
            // followed by the LTP position, and with the symbol column gives "12#3#S#" followed by
            // the symbol position.
            switch (l_nColumnId)
            {
                case CUserPreferenceConstants.EXCEL_COL_DESCR:
                    // Text-style column: the '#S#' marker goes between the row hash id and the
                    // description header position.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DESCR;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_INST:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_INST;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_LASTUPDATETIME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_TIME;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SCRIP_CODE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SCRIP_CODE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_GROUP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_GROUP;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_BIDQTY:
                    // Numeric-style column: a single '#' separates the row hash id from the bid
                    // quantity position. There is no 'S' field, so the resulting key has one
                    // '#'-separated part fewer than a text column's key.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_BIDQTY;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_BIDPRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_BIDPRICE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_ASKPRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_ASKPRICE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_ASKQTY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_ASKQTY;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_LTP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_LTP;
                    break;
                    case CUserPreferenceConstants.EXCEL_COL_LTY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_LTY;
                    break;

                    case CUserPreferenceConstants.EXCEL_COL_CHG:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_CHG;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PER_CHG:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PER_CHG;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_VOLUME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_VOLUME;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_OI;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_OPEN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_OPEN;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_HIGH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_HIGH;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_LOW:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_LOW;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_CLOSE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_CLOSE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EXP_DATE:
                    // Expiry date uses the '#S#' form, like the other date columns in this switch,
                    // while the strike price just below uses the plain '#' form.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_EXP_DATE;
                    break;


                case CUserPreferenceConstants.EXCEL_COL_STRIKE_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_STRIKE_PRICE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_INST_IDENTIFIER:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_INST_IDENTIFIER;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_CLOSEQUOT_IND:
                    // The close quote indicator column maps to the PQU_IND header position
                    // constant rather than to a constant named after the column, and it uses the
                    // '#S#' form.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_PQU_IND;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_LTT:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_LTT;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_INST_NAME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_INST_NAME;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SYMBOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SYMBOL;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_UNDERLYING_IDENTIFIER:
                    // The underlying identifier is appended with a plain '#', unlike the symbol
                    // and name columns around it, which use '#S#'.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_UNDERLYING_IDENTIFIER;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_OPT_TYPE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_OPT_TYPE;
                    break;

                // COL1 to COL10 share one pattern and differ only in their header position
                // constant. The formula text is appended as it is, after '#?', with nothing
                // escaped.
                case CUserPreferenceConstants.EXCEL_COL_COL1:
                    {
                        // User columns COL1 to COL10 carry a formula only when the row's first id
                        // part differs from INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS. For that one id
                        // the header position is always used and any formula is ignored.
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            // An empty formula falls back to the plain header position. Otherwise
                            // the key is the row hash id, then '#?', then the formula. For
                            // example, row "12#3" with formula "A1+B1" gives "12#3#?A1+B1". Any
                            // '#' inside the formula adds extra parts when the key is split later.
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL1;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;
                            
                        }
                        else
                        {
                            // This branch never looks at f_strFormula, so a formula supplied for
                            // such a row has no effect on the key.
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL1;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL2 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL2:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL2;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL2;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL3 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL3:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL3;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL3;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL4 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL4:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL4;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL4;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL5 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL5:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL5;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL5;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL6 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL6:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL6;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL6;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL7 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL7:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL7;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL7;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL8 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL8:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL8;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL8;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL9 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL9:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL9;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL9;
                        }
                    }
                    break;
                // Same rules as COL1, but with the COL10 header position.
                case CUserPreferenceConstants.EXCEL_COL_COL10:
                    {
                        if (l_nRowHashIdFetched != INFOFEED_LORVADEX_MAX_NO_OF_SCRIP_KEYS)
                        {
                            if (f_strFormula == "")
                                f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL10;
                            else
                                f_strKeyForExcelWatch = f_strRowHashId + "#?" + f_strFormula;

                        }
                        else
                        {
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COL10;
                        }
                    }
                    break;
                // The 52-week high and low values use the plain '#' form, while their date columns
                // further down use '#S#'.
                case CUserPreferenceConstants.EXCEL_COL_52WK_HIGH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_52WK_HIGH;
                    break;
               
                case CUserPreferenceConstants.EXCEL_COL_52WK_LOW:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_52WK_LOW;
                    break;
               
                case CUserPreferenceConstants.EXCEL_COL_PREV_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_OI;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_NETCHG_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETCHG_OI;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PER_CHG_OI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PER_CHG_OI;
                    break;
                // The date-time column uses the '#S#' form.
                case CUserPreferenceConstants.EXCEL_COL_DATE_TIME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DATE_TIME;
                    break;
                // Coupon is the only column whose marker depends on the row. The row hash id is
                // split again, and its first two parts are compared with the sender and segment
                // constants. This needs at least two '#'-separated parts: a row id such as "12"
                // with no '#' throws IndexOutOfRangeException, and a non-numeric second part
                // throws FormatException.
                case CUserPreferenceConstants.EXCEL_COL_COUPON:
                    {
                        string[] l_strRowHashSubId1 = null;
                        int l_nRowHashIdFetched1 = 0;
                        int l_nSenderSegmentId = 0;
                        l_strRowHashSubId1 = f_strRowHashId.Split('#');
                        l_nRowHashIdFetched1 = Convert.ToInt32(l_strRowHashSubId1[0]);
                        l_nSenderSegmentId = Convert.ToInt32(l_strRowHashSubId1[1]);
                        // Only when the sender matches SENDER_BSE and the segment matches
                        // SEGMENT_SENDER_BSE_INDIAN_BOND does the coupon use the '#S#' form. Any
                        // other sender or segment pair gets a plain '#' before the same coupon
                        // position.
                        if (l_nRowHashIdFetched1 == CMessageConstants.SENDER_BSE && l_nSenderSegmentId == CMessageConstants.SEGMENT_SENDER_BSE_INDIAN_BOND)
                            f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_COUPON;
                        else
                            f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_COUPON;
                    }
                    break;
                case CUserPreferenceConstants.EXCEL_COL_MATURITY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_MATURITY;
                    break;
                // Sender id, symbol and source columns all use the '#S#' form.
                case CUserPreferenceConstants.EXCEL_COL_SENDER_ID:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SENDER_ID;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SSYMBOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SSYMBOL;

                    break;
                case CUserPreferenceConstants.EXCEL_COL_SSOURCE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SSOURCE;

                    break;

                // Both yield columns use the plain '#' form.
                case CUserPreferenceConstants.EXCEL_COL_YIELD_ASK:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_YIELD_ASK;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_YIELD_BID:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_YIELD_BID;
                    break;


                // The average price, previous-day values and traded-value columns all use the
                // plain '#' form.
                case CUserPreferenceConstants.EXCEL_COL_ATP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_ATP;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_ATP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_ATP;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_VALUE_MLN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_VALUE_MLN;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_VALUE_MLN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_VALUE_MLN;
                    break;
               

                case CUserPreferenceConstants.EXCEL_COL_LTQ:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_LTQ;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_OPEN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_OPEN;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_HIGH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_HIGH;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_LOW:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_LOW;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PREV_VOL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_VOL;
                    break;
                // Face value is numeric ('#'), while the issue date and interest payment date
                // columns below use '#S#'.
                case CUserPreferenceConstants.EXCEL_COL_FACE_VAL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_FACE_VAL;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_ISSUE_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_ISSUE_DATE;
                    break;
                    
                case CUserPreferenceConstants.EXCEL_COL_LAST_IP_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_LAST_IP_DATE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_NEXT_IP_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_NEXT_IP_DATE;
                    break;

                // ISIN, ratings and frequency are all appended after '#S#'.
                case CUserPreferenceConstants.EXCEL_COL_ISIN:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_ISIN;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_RATINGS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_RATINGS;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_FREQUENCY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_FREQUENCY;
                    break;

                // The derived price columns (weighted close, typical, median) and the
                // trailing-twelve-month figures use the plain '#' form.
                case CUserPreferenceConstants.EXCEL_COL_WEIGHTED_CLOSE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_WEIGHTED_CLOSE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_TYPICAL_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_TYPICAL_PRICE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_MEDIAN_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_MEDIAN_PRICE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EPS_TTM:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_EPS_TTM;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETSALES_TTM:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETSALES_TTM;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NO_OF_SHARES:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NO_OF_SHARES;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_BOOK_VAL:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_BOOK_VAL;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_52WK_HIGH_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_52WK_HIGH_DATE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_52WK_LOW_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_52WK_LOW_DATE;
                    break;

                // The valuation ratios and market cap use '#', while tenor just below uses '#S#'.
                case CUserPreferenceConstants.EXCEL_COL_PE_RATIO:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PE_RATIO;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PS_RATIO:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PS_RATIO;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PB_RATIO:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PB_RATIO;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_MARKETCAP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_MARKETCAP;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_TENOR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_TENOR;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_MID_PRICE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_MID_PRICE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_MID_YIELD:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_MID_YIELD;
                    break;
                // The sender segment column maps to the exchange name header position constant,
                // not to one named after the column.
                case CUserPreferenceConstants.EXCEL_COL_SENDER_SEG:  
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_EXCHANGE_NAME;
                    break;

                    // Added for seperator NA
                case CUserPreferenceConstants.EXCEL_COL_SEP1:
                    // Separator columns SEP1 to SEP5 each have their own position constant and all
                    // use the '#S#' form.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SEP1;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SEP2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SEP2;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SEP3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SEP3;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SEP4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SEP4;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SEP5:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SEP5;
                    break;

                // Added for column space
                case CUserPreferenceConstants.EXCEL_COL_BLANK:
                    // A blank column maps to the shared space constant rather than to a header
                    // position, using '#S#'.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_SPACE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SETTLEMENT_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SETTLEMENT_DATE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SETTLEMENT_PRICE:
                    // Settlement price is appended with '#S#', whereas the previous settlement
                    // price further down uses the plain '#' form.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SETTLEMENT_PRICE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_PRODUCT_MONTH:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_PRODUCT_MONTH;
                    break;
                // Market lot and the weighted average price and yield columns use the plain '#'
                // form.
                case CUserPreferenceConstants.EXCEL_COL_MARKET_LOT:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_MARKET_LOT;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_WAP:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_WAP;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_WAY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_WAY;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SPD_OVER_GS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SPD_OVER_GS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_BASE_YIELD:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_BASE_YIELD;
                    break;
                // Country is a '#S#' column, while forecast uses the plain '#' form.
                case CUserPreferenceConstants.EXCEL_COL_COUNTRY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_COUNTRY;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_FORECAST:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_FORECAST;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EVENT_TIME:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_EVENT_TIME;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_EFFECTIVE_DATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_EFFECTIVE_DATE;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_COMPANY:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_COMPANY;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_SECTOR:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_SECTOR;
                    break;
                // Trade number uses the plain '#' form.
                case CUserPreferenceConstants.EXCEL_COL_TRADE_NO:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_TRADE_NO;
                    break;
                case CUserPreferenceConstants.EXCEL_COL_CORP_ACTION_OPEN_COL:
                    // This column also uses the space constant with '#S#'. For the same row, it
                    // therefore produces exactly the same key as the blank column above.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_SPACE;
                    break;



                case CUserPreferenceConstants.EXCEL_COL_PREV_SETTLEMENT_PRICE:
                    // A '#' separates the row hash id and the position, as in the other numeric
                    // cases.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_PREV_SETTLEMENT_PRICE;
                    break;

                    // Added for CorporateAction
                case CUserPreferenceConstants.EXCEL_COL_DIV_DECLARED_DATE:
                    // The dividend declared, ex-date and record date columns all use the '#S#'
                    // form.
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_DECLR_DATE;
                    break;


                    // Added for CorporateAction
                case CUserPreferenceConstants.EXCEL_COL_DIV_EXDATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_EX_DATE;
                    break;

                    // Added for CorporateAction
                case CUserPreferenceConstants.EXCEL_COL_DIV_RECORDDATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_RECORD_DATE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_DIV_ANNUAL_DPS:
                    // Like the previous-settlement case, a '#' separates the row hash id and the
                    // header position.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_ANNUAL_DPS;
                    break;

                    // Added for CorporateAction
                case CUserPreferenceConstants.EXCEL_COL_DIV_LASTDPS:
                    // Same as the annual DPS case: the position is appended after a '#'.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_LASTDPS;
                    break;

                // The next corporate action type and date both use '#S#'.
                case CUserPreferenceConstants.EXCEL_COL_NEXET_CORPTYPE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_NEXT_CORP_TYPE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NEXET_CORPDATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_NEXT_CORP_DATE;
                    break;


                //***************************************************FUNDAMENTALS_FIGURES1*****************************************
                case CUserPreferenceConstants.EXCEL_COL_NETPROFIT_CRS_Q1:
                    // The quarterly fundamentals from here down, covering net profit, gross and
                    // net margin, net sales and EPS for Q1 to Q4, all follow one pattern: a plain
                    // '#' and then their own position constant.
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETPROFIT_CRS_Q1;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETPROFIT_CRS_Q2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETPROFIT_CRS_Q2;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETPROFIT_CRS_Q3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETPROFIT_CRS_Q3;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETPROFIT_CRS_Q4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETPROFIT_CRS_Q4;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_GPM_PER_Q1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_GPM_PER_Q1;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_GPM_PER_Q2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_GPM_PER_Q2;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_GPM_PER_Q3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_GPM_PER_Q3;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_GPM_PER_Q4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_GPM_PER_Q4;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NPM_PER_Q1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NPM_PER_Q1;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NPM_PER_Q2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NPM_PER_Q2;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NPM_PER_Q3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NPM_PER_Q3;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NPM_PER_Q4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NPM_PER_Q4;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETSALES_CRS_Q1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETSALES_CRS_Q1;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETSALES_CRS_Q2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETSALES_CRS_Q2;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETSALES_CRS_Q3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETSALES_CRS_Q3;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_NETSALES_CRS_Q4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_NETSALES_CRS_Q4;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EPS_Q1:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_EPS_Q1;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EPS_Q2:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_EPS_Q2;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EPS_Q3:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_EPS_Q3;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_EPS_Q4:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_EPS_Q4;
                    break;

                // The shareholding percentage columns use the same plain '#' form, each with its
                // own position constant.
                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_PROMOTERS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_PROMOTERS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_INSTITUTIONS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_INSTITUTIONS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_MUTUALFUNDS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_MUTUALFUNDS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_INSURANCE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_INSURANCE;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_GOI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_GOI;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_FII:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_FII;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_INDIVIDUALS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_INDIVIDUALS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_CORPORATES:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_CORPORATES;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_NRI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_NRI;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_FDI:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_FDI;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_CUSTODIANS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_CUSTODIANS;
                    break;

                case CUserPreferenceConstants.EXCEL_COL_SHP_PER_OTHERS:
                    f_strKeyForExcelWatch = f_strRowHashId + "#" + CExcelConstants.EXCEL_COL_HEADER_POS_SHP_PER_OTHERS;
                    break;

                // The dividend pay date is the last listed column and uses '#S#', like the other
                // dividend date columns.
                case CUserPreferenceConstants.EXCEL_COL_DIV_PAYDATE:
                    f_strKeyForExcelWatch = f_strRowHashId + "#S#" + CExcelConstants.EXCEL_COL_HEADER_POS_DIV_PAY_DATE;
                    break;


                // Any column id not matched above sets the key to an empty string, so the caller's
                // earlier value is never left in place.
                default:
                    f_strKeyForExcelWatch = "";
                    break;
            }
        }

        /// <summary>
        /// Turns a '#'-separated key into the '|'-separated form by replacing every '#'. For
        /// example, "12#3#S#7" becomes "12|3|S|7", and a formula key "12#3#?A1" becomes "12|3|?A1".
        /// Every '#' is replaced, including any inside formula text. A null argument throws
        /// NullReferenceException.
        /// </summary>
        private string ExctractSystemkeyFromExcelKey(string l_strReceivedKey)
        {
            l_strReceivedKey = l_strReceivedKey.Replace("#", "|");

            return l_strReceivedKey;
        }
        private void f_objfrmMarketWatch_SendKeyToExcel(string f_strExcelKey)
        {
            
        }
        /// <summary>
        /// Splits a '|' key, removes its third field, and returns that field through f_nMSgCode, or
        /// returns 1 there for certain first-field values. Fields after the third are kept in
        /// order. For example, "5|1|7|S|9" gives "5|1|S|9" with code 7.
        /// ExctractExcelKeyFromSystemkey does the reverse insertion.
        /// </summary>
        private string ExctractSystemkeyFromExcelKeywhiledeletion(string l_strReceivedKey, ref Int32 f_nMSgCode)
        {
            string[] l_strkeyary;
            string l_strTokenid;
            string l_strInstId;
            string l_strLastMsgCode;
            int l_strArycnt;

            // The field count is not checked first. With fewer than three fields, the third-field
            // branch never runs, and f_nMSgCode keeps whatever value the caller passed in.
            l_strkeyary = l_strReceivedKey.Split('|');
            l_strTokenid = "";
            l_strInstId = "";
            l_strLastMsgCode = "";

            // The loop index decides each field's role: index 0 is the first field, index 1 the
            // second, index 2 the message code, and every later index goes into the tail.
            for (l_strArycnt = 0; l_strArycnt < l_strkeyary.Length; l_strArycnt++)
            {
                if (l_strArycnt == 0)
                {
                    l_strTokenid = l_strkeyary[l_strArycnt];
                }
                else if (l_strArycnt == 1)
                {
                    l_strInstId = l_strkeyary[l_strArycnt];
                }
                else if (l_strArycnt == 2)
                {
                    // When the first field is one of the listed values, or is 4 with a second
                    // field of 8, the code is forced to 1 and the third field is not parsed. The
                    // second field is converted only when the first is 4, because &&
                    // short-circuits. A non-numeric first field throws FormatException here.
                    if (Convert.ToInt32(l_strTokenid) == 24 || Convert.ToInt32(l_strTokenid) == 41 || Convert.ToInt32(l_strTokenid) == 26
                        || Convert.ToInt32(l_strTokenid) == 67 || Convert.ToInt32(l_strTokenid) == 36 || Convert.ToInt32(l_strTokenid) == 38
                        || Convert.ToInt32(l_strTokenid) == 10 || Convert.ToInt32(l_strTokenid) == 66 || Convert.ToInt32(l_strTokenid) == 2 
                        || Convert.ToInt32(l_strTokenid) == 9 || (Convert.ToInt32(l_strTokenid) == 4 && Convert.ToInt32(l_strInstId) == 8))
                    {
                        f_nMSgCode = 1;
                    }
                    else
                    {
                        // The third field must parse as an Int32. A value such as "S" throws
                        // FormatException, which escapes the method.
                        f_nMSgCode = Convert.ToInt32(l_strkeyary[l_strArycnt]);
                    }
                }

                else
                {
                    // Each later field is added with a leading '|', so the tail can be appended
                    // directly after the second field without an extra separator.
                    l_strLastMsgCode = l_strLastMsgCode + "|" + l_strkeyary[l_strArycnt];
                }
            }


            // The third field is dropped from the result. For example, "24|1|7|X" gives "24|1|X"
            // with code 1. A one-field input "5" gives "5|", with an empty second field.
            l_strReceivedKey = l_strTokenid + "|" + l_strInstId + l_strLastMsgCode;
            return l_strReceivedKey;
        }
        /// <summary>
        /// Reinserts f_nMSgCode as the third '|' field of the key. For example, "5|1|S|9" with code
        /// 7 gives "5|1|7|S|9". This reverses the deletion helper, except where that helper forced
        /// the code to 1. Here the first fields are copied as strings and never parsed.
        /// </summary>
        private string ExctractExcelKeyFromSystemkey(string l_strReceivedKey, Int32 f_nMSgCode)
        {
            string[] l_strkeyary;
            string l_strTokenid;
            string l_strInstId;
            string l_strLastMsgCode;
            int l_strArycnt;

            l_strkeyary = l_strReceivedKey.Split('|');
            l_strTokenid = "";
            l_strInstId = "";
            l_strLastMsgCode = "";

            // Same field roles as in the deletion helper, except that every field from index 2 on
            // goes into the tail. The code is then inserted ahead of that tail when the result is
            // built.
            for (l_strArycnt = 0; l_strArycnt < l_strkeyary.Length; l_strArycnt++)
            {
                if (l_strArycnt == 0)
                {
                    l_strTokenid = l_strkeyary[l_strArycnt];
                }
                else if (l_strArycnt == 1)
                {
                    l_strInstId = l_strkeyary[l_strArycnt];
                }
                else
                {
                    // Each tail field keeps a leading '|', so the original order and separators
                    // after the second field are preserved.
                    l_strLastMsgCode = l_strLastMsgCode + "|" + l_strkeyary[l_strArycnt];
                }


            }

            // The code always lands in the third position. If the input has one field, the second
            // field comes out empty: "5" with code 7 gives "5||7". An empty input gives "||7".
            l_strReceivedKey = l_strTokenid + "|" + l_strInstId + "|" + f_nMSgCode + l_strLastMsgCode;
            return l_strReceivedKey;
        }
    }
}
