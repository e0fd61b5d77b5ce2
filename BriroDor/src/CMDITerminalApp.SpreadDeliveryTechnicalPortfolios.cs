/*
 * Reads a user's saved portfolio file and collects instrument keys from it for three report forms:
 * debt money spread analysis, equity delivery report and technical. Each method looks for
 * <name>.pf in the user's Bulk Deal portfolio folder, falls back to the Market Watch folder, loads
 * the file as XML and walks the DATA children of the first element named after the portfolio. Each
 * DATA text is split on '|' into exchange, segment, message code and instrument fields, and rows
 * the user lacks the privilege for, or whose message code doesn't match, are skipped. Matching
 * rows add keys to the caller's ArrayList without duplicates. For the delivery and technical forms
 * they also add token-to-raw-text pairs to the form's m_objProfileKeyCollection. Every return
 * gives 0, and file or parse errors are not caught here.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using TickerPlant_Common;
using TickerPlant_UI;

using TickerPlant_Global;
using TickerPlant_BSE;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_CBOT;
using TickerPlant_NMCE;
using TickerPlant_CME;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_NSE;
using TickerPlant_ICE;
using SelveLor;
using TickerPlant_CMOTSNews;
using TickerPlant_Tullett;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_BSECOM;
using TickerPlant_MoneyMarket;
using TickerPlant_SMX;
using TickerPlant_NSEL;
using TickerPlant_GBOT;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using VelviNor;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_Insurance;
using TordaVia;
using TickerPlant_NSECOM;
using TickerPlant_LME;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_LIFFE;
using NorviNor;
using DalvaRix;

namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Fills f_objKeyArrayList with the symbol of each debt spread row in the portfolio and
        /// skips symbols already present, so one list can be shared across calls without
        /// duplicates. f_objFrmDebtMoneySpreadAnalysis is not read here. The list is changed in
        /// place rather than replaced, and the method returns 0 whether or not the file is found.
        /// </summary>
        public short ProcessDebtMoneySpreadAnalysisPortfolioInfo(DalvaRix.CFrmDebtMoneySpreadAnalysis f_objFrmDebtMoneySpreadAnalysis, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int l_intExchCode = 0;
            int l_intSegment = 0;
            int l_intMessageCode = 0;
            string l_strfilename = "";
            // A fresh XmlDocument per call, so nothing parsed in an earlier call carries over.
            XmlDocument l_objProfileXmlDocument = new XmlDocument();
            XmlNodeList l_objProfileXmlNodeList;
            XmlNode l_objChildNode;
            string l_strKey;
            string l_strInfo;
            string[] l_strInfoArray;

            //Nullify Local Variables
            l_strfilename = "";

            l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Bulk Deal\" + f_strPortfolioName + ".pf";

            // Falls back to the Market Watch folder only when a name is given and the Bulk Deal
            // file is missing. With an empty name this test is false, so the Bulk Deal path ending
            // in \.pf is read as is, and File.ReadAllText throws if that file is absent.
            if ((f_strPortfolioName != "") && (File.Exists(l_strfilename) == false))
            {
                l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
                if (File.Exists(l_strfilename) == false)
                {
                    // A file missing from both folders is logged as informational and treated like
                    // an empty portfolio. The list is left untouched, and the 0 returned is the
                    // same value as on success.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDailyPriceTrendPortfolioInfo()", "Profile XML Not Exist .", CCommonConstants.INFORMATIONAL);
                    return 0;
                }
            }
            // Reads the whole file as text and parses it. Malformed XML makes LoadXml throw, and
            // the exception reaches the caller because nothing here catches it.
            l_objProfileXmlDocument.LoadXml(File.ReadAllText(l_strfilename));

            if (l_objProfileXmlDocument.HasChildNodes)
            {
                // GetElementsByTagName searches the whole tree by exact, case-sensitive name, so
                // the portfolio's element must be named after the portfolio. Only the first match
                // is used below.
                l_objProfileXmlNodeList = l_objProfileXmlDocument.GetElementsByTagName(f_strPortfolioName);

                if (l_objProfileXmlNodeList.Count > 0)
                {
                    l_objChildNode = l_objProfileXmlNodeList.Item(0);
                    // The HasChildNodes test skips a portfolio element that has no entries at all.
                    if ((f_strPortfolioName == l_objChildNode.Name) && (l_objChildNode.HasChildNodes))
                    {
                        // Iterates direct children only; children with any name other than DATA
                        // are passed over.
                        foreach (XmlNode innerChildNode in l_objChildNode)
                        {
                            if (innerChildNode.Name == "DATA")
                            {
                                l_strKey = "";
                                // Rows whose text starts with "Blank" are skipped without being
                                // parsed.
                                l_strInfo = innerChildNode.InnerText;
                                if (!l_strInfo.StartsWith("Blank"))
                                {
                                    // An optional prefix separated by "@@" can come before the
                                    // pipe-delimited payload. The prefix must parse as Int32 or
                                    // Convert throws FormatException. Only the text between the
                                    // first and second "@@" is kept, so "3@@1|2|..." leaves
                                    // "1|2|...".
                                    if (innerChildNode.InnerText.Contains("@@".ToString()))
                                    {
                                        Convert.ToInt32(l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        l_strInfo = l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }

                                    // Field positions come from PROFILE_XML_NODE_INDEX. A row with
                                    // too few '|' fields throws IndexOutOfRangeException, and a
                                    // non-numeric exchange, segment or message field throws
                                    // FormatException.
                                    l_strInfoArray = l_strInfo.Split('|');
                                    l_intExchCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE]);
                                    l_intSegment = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT]);
                                    l_intMessageCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.MESSAGE]);
                                    // Char 124 is '|', so this joins the exchange and segment
                                    // fields as text; for example, fields "5" and "3" give "5|3".
                                    // In this method the key is replaced further down before it is
                                    // used.
                                    l_strKey = l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE] + Convert.ToString((Char)124) + l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT];

                                    // Only rows with exchange code 24 in the equities segment
                                    // pass, and only when the user's privilege check for that pair
                                    // is nonzero. All other rows are ignored without logging.
                                    if ((l_intExchCode == 24) && (l_intSegment == CCommonConstants.SEGMENT_EQUITIES) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, CCommonConstants.SEGMENT_EQUITIES) != 0))
                                    {
                                        //Debt spread Message
                                        if (l_intMessageCode == 2)
                                        {
                                            // Only message code 2 rows reach here. Fields 3, 5, 7,
                                            // 8, 9 and 10 are read by fixed position, so the row
                                            // needs at least 11 fields. Field 3 must be an integer
                                            // and field 10 exactly one character, or the
                                            // conversions throw.
                                            Int32 l_intActualDate;
                                            byte[] l_bytSecCode = Encoding.ASCII.GetBytes(l_strInfoArray[5]);
                                            byte[] l_bytSecSymbol = new byte[21];
                                            // The symbol array takes the length of field 7's text;
                                            // the 21-byte array from the line above is replaced,
                                            // not filled.
                                            l_bytSecSymbol = Encoding.ASCII.GetBytes(l_strInfoArray[7]);
                                            byte[] l_bytISINCode = Encoding.ASCII.GetBytes(l_strInfoArray[8]);
                                            byte[] l_bytAgency = Encoding.ASCII.GetBytes(l_strInfoArray[9]);
                                            byte l_bytRating = Convert.ToByte(Convert.ToChar(l_strInfoArray[10]));

                                            l_intActualDate = Convert.ToInt32(l_strInfoArray[3]);
                                            // The key put into the list is the field 7 symbol
                                            // after CCommonFunctions.RemoveTrailingNullChar, not
                                            // the exchange|segment key, so in this method the list
                                            // holds symbols.
                                            l_strKey = CCommonFunctions.RemoveTrailingNullChar(l_bytSecSymbol);
                                            // ArrayList.Contains compares with Equals, so string
                                            // keys match by value and each symbol is listed once
                                            // even when several rows or calls share it. The check
                                            // is a linear scan over the list.
                                            if (!f_objKeyArrayList.Contains(l_strKey))
                                            {
                                                f_objKeyArrayList.Add(l_strKey);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Also reached when the document has no element named after the portfolio or no usable
            // DATA rows. The caller can't tell these cases apart by the return value.
            return 0;
        }

        /// <summary>
        /// Collects keys for the equity delivery report form from the same portfolio file format.
        /// For each BSE, NSE or MCX SX equity row the user may view, it builds an instrument token
        /// with that exchange's CreateKey. It then stores the token with the raw DATA text in the
        /// form's m_objProfileKeyCollection and adds the row's exchange|segment key to
        /// f_objKeyArrayList once. Rows for other exchanges, segments or message codes are ignored.
        /// </summary>
        public short ProcessEQDeliveryReportPortfolioInfo(TickerPlant_UI.CFrmEQDeliveryReport f_objFrmEQDeliveryReport, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int l_intExchCode = 0;
            int l_intSegment = 0;
            int l_intMessageCode = 0;
            string l_strfilename = "";
            XmlDocument l_objProfileXmlDocument = new XmlDocument();
            XmlNodeList l_objProfileXmlNodeList;
            XmlNode l_objChildNode;
            // l_strValue keeps the untouched DATA text, including any "@@" prefix, because that
            // full text is what gets stored in the form's collection. l_strInfo is the copy that
            // is stripped and split.
            string l_strKey, l_strInfo, l_strValue;
            string[] l_strInfoArray;

            // l_strKeyToken receives the per-instrument token from CreateKey, while l_strKey
            // carries only exchange|segment.
            string l_strKeyToken;
            int l_intSMSECAST;
            byte[] l_bytSymbol;
            int l_intScriptCode;
            byte[] l_bytSeries;


            //Nullify Local Variables
            l_strfilename = "";

            // Same lookup as the debt spread method: the Bulk Deal folder first, then the Market
            // Watch folder when a name is given.
            l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Bulk Deal\" + f_strPortfolioName + ".pf";

            if ((f_strPortfolioName != "") && (File.Exists(l_strfilename) == false))
            {
                l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
                if (File.Exists(l_strfilename) == false)
                {
                    // A file missing from both folders is logged and 0 is returned, with neither
                    // the list nor the form's collection changed.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessEQDeliveryReportPortfolioInfo()", "Profile XML Not Exist .", CCommonConstants.INFORMATIONAL);
                    return 0;
                }
            }
            l_objProfileXmlDocument.LoadXml(File.ReadAllText(l_strfilename));

            if (l_objProfileXmlDocument.HasChildNodes)
            {
                // As above, the portfolio's element must carry the portfolio's name exactly.
                l_objProfileXmlNodeList = l_objProfileXmlDocument.GetElementsByTagName(f_strPortfolioName);

                if (l_objProfileXmlNodeList.Count > 0)
                {
                    l_objChildNode = l_objProfileXmlNodeList.Item(0);
                    if ((f_strPortfolioName == l_objChildNode.Name) && (l_objChildNode.HasChildNodes))
                    {
                        foreach (XmlNode innerChildNode in l_objChildNode)
                        {
                            if (innerChildNode.Name == "DATA")
                            {
                                // The token is cleared for each row before CreateKey fills it by
                                // ref.
                                l_strKeyToken = "";
                                l_strValue = innerChildNode.InnerText;
                                l_strInfo = l_strValue;
                                if (!l_strInfo.StartsWith("Blank"))
                                {
                                    // Strips an optional "@@" prefix as in the debt spread method;
                                    // the prefix must still parse as Int32.
                                    if (innerChildNode.InnerText.Contains("@@".ToString()))
                                    {
                                        Convert.ToInt32(l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        l_strInfo = l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }

                                    // Field count and numeric fields follow the same rules as in
                                    // the debt spread method, with the same exceptions on bad
                                    // rows.
                                    l_strInfoArray = l_strInfo.Split('|');
                                    l_intExchCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE]);
                                    l_intSegment = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT]);
                                    l_intMessageCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.MESSAGE]);
                                    // The exchange|segment key, for example "5|3", is what goes
                                    // into f_objKeyArrayList, so all instruments on one exchange
                                    // and segment share a single list entry.
                                    l_strKey = l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE] + Convert.ToString((Char)124) + l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT];

                                    // Each exchange case checks its own segment, privilege and
                                    // message code; any other exchange code falls to default and
                                    // the row is skipped.
                                    switch (l_intExchCode)
                                    {
                                        //If BSE Capital Market is Allowed
                                        case CCommonConstants.EXCHANGE_CODE_BSE:
                                            // BSE rows need the equities segment, a nonzero
                                            // privilege result and the message code of
                                            // CBSEEQMarketPictureInfo; the scrip code is read from
                                            // the DELIVERY_REPORT_EQ_DATA.SCRIP_CODE field.
                                            if ((l_intSegment == CCommonConstants.SEGMENT_EQUITIES) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_BSE, CCommonConstants.SEGMENT_EQUITIES) != 0))
                                            {
                                                //Delivery Message
                                                if (l_intMessageCode == CBSEEQMarketPictureInfo.MESSAGE_CODE)
                                                {
                                                    //Scrip Code
                                                    l_intScriptCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.DELIVERY_REPORT_EQ_DATA.SCRIP_CODE]);

                                                    //Create Key
                                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_intExchCode, l_intSegment, l_intScriptCode, ref l_strKeyToken))
                                                    {
                                                        // A -1 from CreateKey drops the row entirely, so
                                                        // nothing goes into the collection or the list.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // Only the first row that yields a given token is
                                                        // stored; later rows with the same token leave the
                                                        // earlier raw text in place.
                                                        f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        // If the exchange|segment key is already listed, the
                                                        // row is finished; continue here only skips the Add
                                                        // below.
                                                        continue;
                                                    }
                                                    // Reached only after CreateKey succeeded for this
                                                    // row.
                                                    f_objKeyArrayList.Add(l_strKey);

                                                }
                                            }
                                            break;
                                        case CCommonConstants.EXCHANGE_CODE_NSE:
                                            // NSE rows need the equities segment and
                                            // CNSEEQTouchlineDetail's message code. The token is
                                            // built from the SMSECAST code and the symbol bytes at
                                            // the DELIVERY_REPORT_EQ_DATA positions.
                                            if ((l_intSegment == CCommonConstants.SEGMENT_EQUITIES) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_NSE, CCommonConstants.SEGMENT_EQUITIES) != 0))
                                            {
                                                if (l_intMessageCode == CNSEEQTouchlineDetail.MESSAGE_CODE)
                                                {
                                                    //SMSECAST Security Code
                                                    l_intSMSECAST = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.DELIVERY_REPORT_EQ_DATA.SMSECAST_CODE]);

                                                    // NSE Equity Symbol
                                                    l_bytSymbol = Encoding.ASCII.GetBytes(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.DELIVERY_REPORT_EQ_DATA.NSE_SYMBOL]);

                                                    //Create Key
                                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_intExchCode, l_intSegment, l_intSMSECAST, l_bytSymbol, Convert.ToByte('N'), ref l_strKeyToken))
                                                    {
                                                        // A failed key build skips the row, as in the BSE
                                                        // case.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // The raw DATA text is stored for the token, and the
                                                        // first row for a token wins, as in the BSE case.
                                                        f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        continue;
                                                    }
                                                    // One list entry per exchange|segment, whatever
                                                    // number of NSE instruments the portfolio holds.
                                                    f_objKeyArrayList.Add(l_strKey);
                                                }
                                            }
                                            break;

                                        //If MCX SX Capital Market is Allowed
                                        case CCommonConstants.EXCHANGE_CODE_MCX_SX:
                                            // MCX SX rows are accepted for segment 3 only, checked
                                            // against the privilege for that same exchange and
                                            // segment, and must carry CMCXSEEQTouchlineInfo's
                                            // message code.
                                            if ((l_intSegment == 3) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_MCX_SX, 3) != 0))
                                            {
                                                if (l_intMessageCode == CMCXSEEQTouchlineInfo.MESSAGE_CODE)
                                                {
                                                    //Security Code
                                                    l_intScriptCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.DELIVERY_REPORT_EQ_DATA.SCRIP_CODE]);

                                                    // Isin Code
                                                    l_bytSeries = Encoding.ASCII.GetBytes(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.DELIVERY_REPORT_EQ_DATA.MCXSE_ISIN_CODE]);

                                                    //Create Key
                                                    if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_intExchCode, l_intSegment, l_intScriptCode, l_bytSeries, Convert.ToByte(2), ref l_strKeyToken))
                                                    {
                                                        // The token combines the scrip code with the bytes
                                                        // of the MCXSE_ISIN_CODE field; a -1 result skips
                                                        // the row.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // The raw DATA text is stored against the token, and
                                                        // an existing token keeps its first value.
                                                        f_objFrmEQDeliveryReport.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        continue;
                                                    }
                                                    // Adds the exchange|segment key only if it is not
                                                    // listed yet.
                                                    f_objKeyArrayList.Add(l_strKey);
                                                }
                                            }
                                            break;
                                        // Rows from any exchange other than the three above are
                                        // ignored for this form.
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 here too, including when the portfolio element is missing or holds no
            // matching rows.
            return 0;
        }

        /// <summary>
        /// Counterpart of the delivery report method for the technical form. The file lookup,
        /// parsing and key handling are the same, but instrument fields are read at the
        /// TECHNICAL_EQ_DATA positions and tokens go into f_objFrmTechnical's
        /// m_objProfileKeyCollection. A row counts only if its exchange, segment, privilege and
        /// message code match one of the three cases.
        /// </summary>
        public short ProcessTechnicalPortfolioInfo(TickerPlant_UI.CFrmTechnical f_objFrmTechnical, string f_strPortfolioName, ref ArrayList f_objKeyArrayList)
        {
            int l_intExchCode = 0;
            int l_intSegment = 0;
            int l_intMessageCode = 0;
            string l_strfilename = "";
            XmlDocument l_objProfileXmlDocument = new XmlDocument();
            XmlNodeList l_objProfileXmlNodeList;
            XmlNode l_objChildNode;
            string l_strKey, l_strInfo, l_strValue;
            string[] l_strInfoArray;

            string l_strKeyToken;
            int l_intSMSECAST;
            byte[] l_bytSymbol;
            int l_intScriptCode;
            byte[] l_bytSeries;


            //Nullify Local Variables
            l_strfilename = "";

            // Bulk Deal folder first, then Market Watch, with the same empty-name behaviour as the
            // other two methods.
            l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Bulk Deal\" + f_strPortfolioName + ".pf";

            if ((f_strPortfolioName != "") && (File.Exists(l_strfilename) == false))
            {
                l_strfilename = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";
                if (File.Exists(l_strfilename) == false)
                {
                    // A file missing from both folders returns 0 with nothing added to the list or
                    // the form's collection.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDailyPriceTrendPortfolioInfo()", "Profile XML Not Exist .", CCommonConstants.INFORMATIONAL);
                    return 0;
                }
            }
            // Malformed XML throws from LoadXml, and the exception reaches the caller.
            l_objProfileXmlDocument.LoadXml(File.ReadAllText(l_strfilename));

            if (l_objProfileXmlDocument.HasChildNodes)
            {
                // Only the first element named after the portfolio is examined.
                l_objProfileXmlNodeList = l_objProfileXmlDocument.GetElementsByTagName(f_strPortfolioName);

                if (l_objProfileXmlNodeList.Count > 0)
                {
                    l_objChildNode = l_objProfileXmlNodeList.Item(0);
                    if ((f_strPortfolioName == l_objChildNode.Name) && (l_objChildNode.HasChildNodes))
                    {
                        foreach (XmlNode innerChildNode in l_objChildNode)
                        {
                            if (innerChildNode.Name == "DATA")
                            {
                                // The token is cleared for each row before CreateKey fills it by
                                // ref.
                                l_strKeyToken = "";
                                // The raw DATA text, prefix included, is the value stored against
                                // each token.
                                l_strValue = innerChildNode.InnerText;
                                l_strInfo = l_strValue;
                                if (!l_strInfo.StartsWith("Blank"))
                                {
                                    // Optional "@@" prefix removal, with the same Int32 rule for
                                    // the prefix as above.
                                    if (innerChildNode.InnerText.Contains("@@".ToString()))
                                    {
                                        Convert.ToInt32(l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                        l_strInfo = l_strInfo.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                    }

                                    // Too few fields or non-numeric exchange, segment or message
                                    // fields throw here, as in the other methods.
                                    l_strInfoArray = l_strInfo.Split('|');
                                    l_intExchCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE]);
                                    l_intSegment = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT]);
                                    l_intMessageCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.MESSAGE]);
                                    // Exchange|segment key, shared by every instrument on that
                                    // exchange and segment.
                                    l_strKey = l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.EXCHANGE_CODE] + Convert.ToString((Char)124) + l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.SEGMENT];

                                    // Same three-way dispatch as the delivery report; unknown
                                    // exchanges fall through to default.
                                    switch (l_intExchCode)
                                    {
                                        //If BSE Capital Market is Allowed
                                        case CCommonConstants.EXCHANGE_CODE_BSE:
                                            // BSE equities rows need the market picture message
                                            // code; the scrip code comes from the
                                            // TECHNICAL_EQ_DATA.SCRIP_CODE field.
                                            if ((l_intSegment == CCommonConstants.SEGMENT_EQUITIES) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_BSE, CCommonConstants.SEGMENT_EQUITIES) != 0))
                                            {
                                                //Technical Message
                                                if (l_intMessageCode == CBSEEQMarketPictureInfo.MESSAGE_CODE)
                                                {
                                                    //Scrip Code
                                                    l_intScriptCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.TECHNICAL_EQ_DATA.SCRIP_CODE]);

                                                    //Create Key
                                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_intExchCode, l_intSegment, l_intScriptCode, ref l_strKeyToken))
                                                    {
                                                        // A -1 from CreateKey skips the row with no changes.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // The first row for a token keeps its raw text, and
                                                        // later duplicates are ignored.
                                                        f_objFrmTechnical.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        // An exchange|segment key that is already listed
                                                        // ends the row here.
                                                        continue;
                                                    }
                                                    f_objKeyArrayList.Add(l_strKey);
                                                }
                                            }
                                            break;
                                        case CCommonConstants.EXCHANGE_CODE_NSE:
                                            if ((l_intSegment == CCommonConstants.SEGMENT_EQUITIES) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_NSE, CCommonConstants.SEGMENT_EQUITIES) != 0))
                                            {
                                                // NSE equities rows need CNSEEQTouchlineDetail's
                                                // message code; the token uses the SMSECAST code and
                                                // the symbol at the TECHNICAL_EQ_DATA positions.
                                                if (l_intMessageCode == CNSEEQTouchlineDetail.MESSAGE_CODE)
                                                {
                                                    //SMSECAST Security Code
                                                    l_intSMSECAST = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.TECHNICAL_EQ_DATA.SMSECAST_CODE]);

                                                    // NSE Equity Symbol
                                                    l_bytSymbol = Encoding.ASCII.GetBytes(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.TECHNICAL_EQ_DATA.NSE_SYMBOL]);

                                                    //Create Key
                                                    if (-1 == CNSEEQTouchlineDetail.CreateKey(l_intExchCode, l_intSegment, l_intSMSECAST, l_bytSymbol, Convert.ToByte('N'), ref l_strKeyToken))
                                                    {
                                                        // A failed key build skips the row.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // Stores the raw DATA text only for a token not yet
                                                        // present.
                                                        f_objFrmTechnical.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        continue;
                                                    }
                                                    // One list entry per exchange|segment.
                                                    f_objKeyArrayList.Add(l_strKey);
                                                }
                                            }
                                            break;

                                        //If MCX SX Capital Market is Allowed
                                        case CCommonConstants.EXCHANGE_CODE_MCX_SX:
                                            // MCX SX rows need segment 3, the privilege for that
                                            // pair and CMCXSEEQTouchlineInfo's message code.
                                            if ((l_intSegment == 3) && (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(CCommonConstants.EXCHANGE_CODE_MCX_SX, 3) != 0))
                                            {
                                                if (l_intMessageCode == CMCXSEEQTouchlineInfo.MESSAGE_CODE)
                                                {
                                                    //Security Code
                                                    l_intScriptCode = Convert.ToInt32(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.TECHNICAL_EQ_DATA.SCRIP_CODE]);

                                                    // Isin Code
                                                    l_bytSeries = Encoding.ASCII.GetBytes(l_strInfoArray[(int)CCommonConstants.PROFILE_XML_NODE_INDEX.TECHNICAL_EQ_DATA.MCXSE_ISIN_CODE]);

                                                    //Create Key
                                                    if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_intExchCode, l_intSegment, l_intScriptCode, l_bytSeries, Convert.ToByte(2), ref l_strKeyToken))
                                                    {
                                                        // The token is built from the scrip code and the
                                                        // MCXSE_ISIN_CODE field bytes; a -1 result skips the
                                                        // row.
                                                        continue;
                                                    }

                                                    //If Key Collection does not contain Key then Add that Key in Collection
                                                    if (!f_objFrmTechnical.m_objProfileKeyCollection.Contains(l_strKeyToken))
                                                    {
                                                        // The first row for a token wins in the form's
                                                        // collection.
                                                        f_objFrmTechnical.m_objProfileKeyCollection.Add(l_strKeyToken, l_strValue);
                                                    }
                                                    //If Key ArrayList does not contain Key then Add that Key in ArrayList
                                                    if (f_objKeyArrayList.Contains(l_strKey))
                                                    {
                                                        continue;
                                                    }
                                                    // Adds the exchange|segment key once across all rows
                                                    // and calls sharing this list.
                                                    f_objKeyArrayList.Add(l_strKey);
                                                }
                                            }
                                            break;
                                        // Any other exchange code leaves the row unused for the
                                        // technical form.
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Returns 0 on every path, so success and an empty portfolio look the same to the
            // caller.
            return 0;
		}
    }
}
