/*
 * Decides whether a saved market-watch portfolio can be opened without pushing the terminal past
 * its broadcast subscription limit. CheckPortfolioIntegrity reads the portfolio's .pf XML file and
 * walks every DATA row. For each row it parses the pipe-separated fields by segment, exchange type
 * and data type, tests the user's privileges and the contract's expiry, builds the same key the
 * feed classes use, and asks GetNewBCastCountForIntegrity whether that key needs a new broadcast.
 * GetContractIndexForIntegrity turns a saved rolling contract type into a position in an expiry
 * list. The summed result is compared with m_nMaxBCastLimitFoMarketwatch, and -1 rejects the
 * portfolio.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Configuration.Install;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Timers;
using System.Collections.Generic;


using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_Global;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;



namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{
        /*Counts the new broadcasts needed by the scrips of a saved portfolio and
         rejects the portfolio when the market watch subscription limit would be exceeded
         */
        public short CheckPortfolioIntegrity(CfrmMarketWatch f_objMarketWatch,string f_strPortfolioName)
        {
            // Every GetNewBCastCountForIntegrity call below receives this list view. It is
            // consulted only for keys that the broadcast monitor already serves. For those keys,
            // an item with the same key in this view decides whether the key still counts as a new
            // broadcast.
            CListViewControl lvwControl = f_objMarketWatch.MarketWatchListView;
            // Shared by all DATA rows of one call. A branch that passes this table counts a given
            // key at most once, even when several rows or several spread legs yield it. A branch
            // that passes null counts every occurrence, so two identical rows there add 2. The
            // table is created per call, so nothing carries over from one portfolio check to the
            // next.
            Hashtable codeExistAgainstFORSpotMarket = new Hashtable();
            // Only the custom-index case passes this table. Because it is kept apart from
            // codeExistAgainstFORSpotMarket, a custom-index constituent is de-duplicated only
            // against other constituents. A constituent key already recorded by a spot or spread
            // row is counted again here.
            Hashtable codeExistAgainstSpreadMarket = new Hashtable();
            string l_strProfitXMLPath = "";
            // actualEndScripCount starts at -1 and is replaced by GetEndScripCount when a market
            // watch is given. The limit check after the loop subtracts it from
            // m_nBCastSentForMarketWatch before adding the new broadcasts found here.
            int temp = 0,actualEndScripCount= -1;
            // Running total of the 0 or 1 results from GetNewBCastCountForIntegrity over all rows.
            // For example, five counted rows, two of whose keys are already broadcast and not on
            // their last instance, give 3. A row skipped by a privilege test, an expiry test or a
            // failed key build adds nothing.
            int nNewBCastSentForMarketWatch = 0;

            // Whatever GetEndScripCount returns is subtracted before the new broadcasts are added,
            // so a larger figure here leaves more room under m_nMaxBCastLimitFoMarketwatch in the
            // final test.
            if(f_objMarketWatch != null)
               actualEndScripCount = GetEndScripCount(f_objMarketWatch);
            
            XmlDocument objTPDocument = new XmlDocument();
            // With XmlResolver set to null, LoadXml does not resolve external DTDs or entity
            // references named in the file. Parsing therefore depends only on the file's own text
            // and fetches no other resources.
            objTPDocument.XmlResolver = null;
            // Set again for every DATA row from its first three fields. The segment picks the
            // outer case. The exchange type and data type then pick the privilege pair, the field
            // layout and the key builder inside it. ECOIND rows may overwrite nExchangeType before
            // building their key.
            int nSegmentType,nExchangeType,nDataType;
            // Receives the key from most CreateKey calls by ref, and that key is handed to
            // GetNewBCastCountForIntegrity. A key is counted only when its builder returned
            // something other than -1. Several branches build into a local string of their own
            // instead, and the spread and custom-index cases fill this variable from a list of
            // keys.
            string l_strKey = "";

            // Returned from the catch block, where it is set to -1 so that an exception
            // rejects the portfolio.
            short nQueryStatus = 0;
            // The portfolio file path is built by plain concatenation: m_strPortFolioFilePath,
            // then \Portfolio\Market Watch\, then the name and .pf. For example, a root R and the
            // name Metals give R\Portfolio\Market Watch\Metals.pf. The name is used unchanged, so
            // it must also be the XML element name searched for below.
            l_strProfitXMLPath = m_strPortFolioFilePath + @"\Portfolio\Market Watch\" + f_strPortfolioName + ".pf";

            // Any exception raised inside is caught below: an unreadable file, malformed XML, a
            // field index past the end of a row, a non-numeric field, or a failed entry lookup.
            // The catch logs it and the method returns -1, which rejects the portfolio.
            try
            {
                // An empty name and a missing file both end in 0, the same value as a passed
                // check, so neither case rejects the portfolio. Only the missing file is written
                // to the error log.
                if (f_strPortfolioName != "")
                {
                    if (!File.Exists(l_strProfitXMLPath))
                    {
                        // The error is logged with level 1 under the broadcast-app file name.
                        // Execution then returns at once without reading anything.
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "Profile XML Not Exist .", 1);
                       
                        // Returning 0 means a portfolio whose file has gone is allowed through.
                        // The caller decides what happens when it then tries to load the file.
                        return 0;

                    }
                }
                else
                {
                    // No file name can be formed from an empty name, so the method returns before
                    // building or reading any path.
                    return 0;
                }
                // File.ReadAllText loads the whole file into memory before LoadXml parses it. An
                // I/O error or malformed XML throws, and the catch turns that into -1.
                objTPDocument.LoadXml(File.ReadAllText(l_strProfitXMLPath));

                //if the document has any child nodes
                //this check is for validating the XML file
                if (objTPDocument.HasChildNodes == true)
                {
                    // GetElementsByTagName searches the whole document in document order, so the
                    // portfolio element need not be the root. Only the first element with this
                    // name is read; later elements with the same name are ignored.
                    XmlNodeList objDataList = objTPDocument.GetElementsByTagName(f_strPortfolioName);

                    // When no element has the portfolio's name, neither the row loop nor the limit
                    // check runs, and the method returns 0. When one is found, the limit check
                    // after the loop always runs. If the element has no usable rows, the check
                    // runs with a new-broadcast total of 0.
                    if (objDataList.Count > 0)
                    {
                        XmlNode objProfileNode = objDataList.Item(0);

                        // Rows are read only when the first match's Name equals the portfolio name
                        // and it has children. The limit check below sits outside these two tests.
                        if (f_strPortfolioName == objProfileNode.Name)
                        {
                            if (objProfileNode.HasChildNodes == true)
                            {
                                // Only direct children are visited. Each break inside the segment
                                // switch below leaves that switch, not this loop, so an ignored
                                // row never stops the remaining rows from being counted. Only
                                // return statements, or an exception, end the walk early.
                                foreach (XmlNode objSingleScrip in objProfileNode)
                                {
                                    //check if it is a data node
                                    if (objSingleScrip.Name == "DATA")
                                    {
                                        // 0 means the row names a fixed contract. A positive value
                                        // asks the branches that support rolling to replace the
                                        // saved expiry fields with the listed contract at the
                                        // position chosen by GetContractIndexForIntegrity.
                                        int l_nContractType = 0;
                                        // Row text has the form [contract type@@]segment|exchange
                                        // type|data type|further fields. For example,
                                        // "3@@12|1|1|500" yields contract type 3 and fields 12, 1,
                                        // 1 and 500. Text without @@ keeps contract type 0 and is
                                        // split as it stands.
                                        string l_strInnerText = objSingleScrip.InnerText;
                                        // Rows whose text begins with "Blank" are skipped entirely
                                        // and add nothing to the count. The test is case-sensitive
                                        // and looks only at the start of the text.
                                        if(!l_strInnerText.StartsWith("Blank"))
                                        {
                                            // Only the first two @@-separated parts are used, so
                                            // anything after a second @@ is dropped. A prefix that
                                            // is not an integer makes Convert.ToInt32 throw, and
                                            // the catch turns that into -1 for the whole
                                            // portfolio.
                                            if(objSingleScrip.InnerText.Contains("@@".ToString()))
                                            {
                                                l_nContractType = Convert.ToInt32(l_strInnerText.Split(new string[]{"@@"},StringSplitOptions.None)[0]);
                                                l_strInnerText = l_strInnerText.Split(new string[] { "@@" }, StringSplitOptions.None)[1];


                                            }
                                            // Each branch reads its further fields at fixed
                                            // positions, so the layout is fixed per segment,
                                            // exchange type and data type. A row with fewer fields
                                            // than its branch reads throws
                                            // IndexOutOfRangeException, and the catch then rejects
                                            // the portfolio with -1.
                                            string[] keyArray = l_strInnerText.Split('|');

                                            // The first three fields must parse as integers. For
                                            // example, "12|1|1|500" gives segment 12, exchange
                                            // type 1 and data type 1. A segment that matches no
                                            // case reaches default, and the row is ignored without
                                            // any error.
                                            nSegmentType = Convert.ToInt32(keyArray[0]);
                                            nExchangeType = Convert.ToInt32(keyArray[1]);
                                            nDataType = Convert.ToInt32(keyArray[2]);

                                            // Each case repeats one pattern. It tests a privilege
                                            // pair with IsUserPrivilegesAllowed (non-zero allows),
                                            // reads its fields, optionally rolls a saved contract
                                            // type to a listed expiry, and skips expired
                                            // contracts. It then builds the key and adds
                                            // GetNewBCastCountForIntegrity's 0 or 1. A failed key
                                            // build either breaks, ignoring only the row, or
                                            // returns -1, rejecting the portfolio; which one
                                            // happens differs by case.
                                            switch (nSegmentType)
                                            {
                                                // Only exchange type 1 is read. Data type 1 needs
                                                // privilege (3, 1), and data type 3 accepts (3, 1)
                                                // or (3, 5). Both pass null instead of the shared
                                                // table, so a key that appears in two rows is
                                                // counted twice.
                                                case (int)CCommonConstants.Exchange.BSE:
                                                    if (nExchangeType == 1)
                                                    {
                                                        switch (nDataType)
                                                        {
                                                            case 1:
                                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) != 0)
                                                                {
                                                                    int scripCode = Convert.ToInt32(keyArray[3]);
                                                                    // A -1 from the key builder ends this inner case and
                                                                    // skips only this row; the portfolio is not
                                                                    // rejected.
                                                                    if (-1 == CBSEEQMarketPictureInfo.CreateKey(nSegmentType, nExchangeType, scripCode, ref l_strKey))
                                                                    {
                                                                        break;
                                                                    }
                                                                    // Field 3 is the scrip code. There is no expiry step
                                                                    // for these rows, so the key is counted as soon as
                                                                    // it is built.
                                                                    nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                    temp++;
                                                                }
                                                                break;
                                                            case 3:
                                                                if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 1) != 0 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(3, 5) != 0)
                                                                {
                                                                    int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                    // Index rows take only field 3, the index code. They
                                                                    // pass the same null table and have no expiry step.
                                                                    if (-1 == CBSEEQIndicesInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                    {
                                                                        break;
                                                                    }
                                                                    nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                    temp++;
                                                                }
                                                                break;
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                // Exchange types 1 and 2 need privileges (2, 1) and
                                                // (2, 2). Each has a data type 1 contract row and a
                                                // data type 2 index row. All four pass
                                                // codeExistAgainstFORSpotMarket, so a repeated key
                                                // counts once per call.
                                                case (int)CCommonConstants.Exchange.MCX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 1) != 0)
                                                            {
                                                                switch (nDataType)
                                                                {
                                                                    case 1:
                                                                        {
                                                                            // nQueryStatus is primed to 1 because CheckForExpiry
                                                                            // reports through it by ref, and the test below
                                                                            // treats a status left at 0 as a row to skip.
                                                                            // Setting it here does not affect the method's
                                                                            // result: successful paths return a literal 0 or -1.
                                                                            nQueryStatus = 1;
                                                                            // Fields: 3 is the asset instrument, 4 the product
                                                                            // code, 5 the expiry value, 6 the touchline type,
                                                                            // and 7 text passed to the key builder as ASCII
                                                                            // bytes.
                                                                            int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                            int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                            int nExpValue = Convert.ToInt32(keyArray[5]);

                                                                            // A positive contract type replaces the saved expiry
                                                                            // and product code with a listed contract. The
                                                                            // expiry list for the product code is fetched into a
                                                                            // SortedList, which keeps its entries ordered by
                                                                            // key. The position from
                                                                            // GetContractIndexForIntegrity then selects one
                                                                            // entry.
                                                                            if (l_nContractType > 0)
                                                                            {
                                                                                SortedList lsTempProductLatestPrice = new SortedList();
                                                                                // A fresh SortedList is created for each row, so one
                                                                                // row's expiries never mix with another's. The
                                                                                // handler fills it by ref.
                                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                                // For example, with three listed expiries a
                                                                                // next-month type maps to index 1, the
                                                                                // second-smallest key. With only one listed expiry
                                                                                // the same type gives -1, and the saved fields from
                                                                                // the row stay in use.
                                                                                int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                                if (nIndex != -1)
                                                                                {
                                                                                    // GetKey returns the key at that sorted position,
                                                                                    // which becomes the new expiry value. The entry's
                                                                                    // value is an object array. Its element 0, looked up
                                                                                    // with the converted expiry as the key, is parsed as
                                                                                    // the new product code.
                                                                                    nExpValue = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                                    nProductCode = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpValue])[0].ToString());
                                                                                }
                                                                            }

                                                                            // Every contract row here is tested, even one whose
                                                                            // expiry value is 0. A -1 from CheckForExpiry, or a
                                                                            // status left at 0, breaks out and skips the row
                                                                            // without rejecting the portfolio.
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.MCX, m_nTimeStamp, nExpValue, ref nQueryStatus) || nQueryStatus == 0)
                                                                            {
                                                                                break;
                                                                            }

                                                                            // Field 6 is parsed as the touchline type. Field 7
                                                                            // is taken as raw ASCII bytes, not as a number, and
                                                                            // both go into the key alongside the possibly rolled
                                                                            // product code and expiry.
                                                                            int nTouchlineType = Convert.ToInt32(keyArray[6]);
                                                                            byte[] nWeekByte = Encoding.ASCII.GetBytes(keyArray[7]);
                                                                            if (-1 == CMCXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nExpValue, nTouchlineType, nWeekByte, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            // The shared table is passed, so if another row
                                                                            // already produced this exact key in this call, the
                                                                            // result here is 0.
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }

                                                                    case 2:
                                                                        {
                                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                            // Index rows read only field 3 as the index code and
                                                                            // have no expiry step. A failed key skips the row.
                                                                            if (-1 == CMCXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    default:
                                                                        break;
                                                                }

                                                            }
                                                            break;

                                                        case 2:
                                                            // Spot rows need privilege (2, 2). Data type 1 reads
                                                            // an instrument type from field 3 and a product
                                                            // number from field 4. It builds into its own
                                                            // strKey2 rather than l_strKey and has no expiry
                                                            // step.
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(2, 2) != 0)
                                                            {
                                                                switch (nDataType)
                                                                {
                                                                    case 1:
                                                                        {
                                                                            string strKey2 = "";
                                                                            int nInstType = Convert.ToInt32(keyArray[3]);
                                                                            int nProduct = Convert.ToInt32(keyArray[4]);
                                                                            if (-1 == CMCXSpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nInstType, nProduct, ref strKey2))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(strKey2, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }

                                                                    case 2:
                                                                        {
                                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                            if (-1 == CMCXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Both exchange types need data type 1 and their own
                                                // privilege, (66, 1) or (66, 2), in a single test.
                                                // Only type 1 rolls a contract type and checks
                                                // expiry; type 2 builds its key straight from the
                                                // saved fields.
                                                case (int)CCommonConstants.Exchange.ICEX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 1) != 0 && nDataType == 1)
                                                            {
                                                                nQueryStatus = 1;
                                                                // Fields: 3 is the asset instrument, 4 the
                                                                // instrument name, 5 the symbol, 6 the product code,
                                                                // 7 the expiry value, and 8 text used both for the
                                                                // expiry lookup and in the key.
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProducCode = Convert.ToInt32(keyArray[6]);
                                                                byte[] nsymbolName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                byte[] nexpval = Encoding.ASCII.GetBytes(keyArray[8]);
                                                                if (l_nContractType > 0)
                                                                {
                                                                    // Here the lookup fills a plain list, identified by
                                                                    // field 8 and the symbol with trailing null
                                                                    // characters removed. Each item becomes both key and
                                                                    // value of a SortedList, so a position can be picked
                                                                    // in sorted order.
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    ArrayList arylist = new ArrayList();
                                                                    string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nexpval);
                                                                    string l_strSyb = CCommonFunctions.RemoveTrailingNullChar(nsymbolName);
                                                                    m_objfrmPortfolio_m_eventGetExpiry(l_strProduct, l_strSyb, true, ref arylist);
                                                                    for (int i = 0; i < arylist.Count; i++)
                                                                    {
                                                                        // SortedList.Add throws ArgumentException on a key
                                                                        // already present. A list with a repeated item
                                                                        // therefore reaches the catch and rejects the
                                                                        // portfolio.
                                                                        lsTempProductLatestPrice.Add(arylist[i], arylist[i]);
                                                                    }
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        // The chosen sorted item replaces nProducCode. That
                                                                        // value is also what the expiry test below checks.
                                                                        nProducCode = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                    }
                                                                }

                                                                // The value handed to CheckForExpiry is nProducCode,
                                                                // either from field 6 or rolled. Field 7, read
                                                                // afterwards, takes no part in the test.
                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.ICEX, m_nTimeStamp, nProducCode, ref nQueryStatus) || nQueryStatus == 0)
                                                                {
                                                                    break;
                                                                }

                                                                int nExpVal = Convert.ToInt32(keyArray[7]);
                                                                byte[] nInstrumentName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                                // The key is built from eight row values in this
                                                                // order: asset, instrument name, symbol, product
                                                                // code, expiry value and the field 8 bytes, after
                                                                // the segment and exchange type.
                                                                if (-1 == CICEXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nInstrumentName, nsymbolName, nProducCode, nExpVal, nexpval, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Type 2 reads the same field layout as type 1 but
                                                            // has no contract roll and no expiry test. A saved
                                                            // contract is therefore counted whatever its expiry.
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(66, 2) != 0 && nDataType == 1)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProducCode = Convert.ToInt32(keyArray[6]);
                                                                byte[] nsymbolName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                byte[] nexpval = Encoding.ASCII.GetBytes(keyArray[8]);
                                                                int nExpVal = Convert.ToInt32(keyArray[7]);
                                                                byte[] nInstrumentName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                                if (-1 == CICEXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nInstrumentName, nsymbolName, nProducCode, nExpVal, nexpval, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Both exchange types need their own privilege, (9,
                                                // 1) or (9, 2). Type 1 has a contract row (data type
                                                // 1) and an index row (data type 2); type 2 has a
                                                // spot row and an index row. All four pass the
                                                // shared table, so repeated keys count once.
                                                case (int)CCommonConstants.Exchange.NCDEX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 1) != 0)
                                                            {
                                                                switch (nDataType)
                                                                {
                                                                    case 1:
                                                                        {
                                                                            nQueryStatus = 1;
                                                                            string l_strNCDEXKey = "";
                                                                            // Fields: 3 is the asset instrument, 4 the symbol
                                                                            // bytes, 5 the product code, 6 the expiry value, 7
                                                                            // the contract-type bytes for the key, and 9 text
                                                                            // used both to look up expiries and as the key's
                                                                            // last text part.
                                                                            int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                            byte[] nsymbolName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                            int nProducCode = Convert.ToInt32(keyArray[5]);
                                                                            byte[] nexpval = Encoding.ASCII.GetBytes(keyArray[9]);

                                                                            if (l_nContractType > 0)
                                                                            {
                                                                                // The lookup is keyed by the field 9 text with
                                                                                // trailing null characters removed. The chosen key
                                                                                // replaces the product code, and element 0 of its
                                                                                // object array replaces the field 9 bytes passed to
                                                                                // the key builder.
                                                                                string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nexpval);
                                                                                SortedList lsTempProductLatestPrice = new SortedList();
                                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, ref lsTempProductLatestPrice);
                                                                                int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                                if (nIndex != -1)
                                                                                {
                                                                                    nProducCode = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                                    nexpval = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nProducCode])[0].ToString());
                                                                                }
                                                                            }

                                                                            // The product code, saved or rolled, is the value
                                                                            // checked against m_nTimeStamp here. A -1 result or
                                                                            // a status of 0 skips the row.
                                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NCDEX, m_nTimeStamp, nProducCode, ref nQueryStatus) || nQueryStatus == 0)
                                                                            {
                                                                                break;
                                                                            }

                                                                            int nExpVal = Convert.ToInt32(keyArray[6]);
                                                                            byte[] isContractType = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                            // Besides the row's fields, the builder receives the
                                                                            // fixed value 78. The key goes into the local
                                                                            // l_strNCDEXKey, and a failure only skips the row.
                                                                            if (-1 == CNCDEXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nsymbolName, nProducCode, nExpVal, isContractType, 78, nexpval, ref l_strNCDEXKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strNCDEXKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }

                                                                    case 2:
                                                                        {
                                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                            // Index rows for both exchange types read only field
                                                                            // 3. They share l_strKey and the shared table, with
                                                                            // no expiry step.
                                                                            if (-1 == CNCDEXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    default:
                                                                        break;
                                                                }

                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(9, 2) != 0)
                                                            {
                                                                switch (nDataType)
                                                                {
                                                                    case 1:
                                                                        {
                                                                            // Spot rows read an instrument type from field 3 and
                                                                            // the product as ASCII bytes from field 4, where the
                                                                            // MCX spot row parses field 4 as an integer. The key
                                                                            // goes into its own strKey2.
                                                                            string strKey2 = "";
                                                                            int nInstType = Convert.ToInt32(keyArray[3]);
                                                                            byte[] nProduct = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                            if (-1 == CNCDEXSpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nInstType, nProduct, ref strKey2))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(strKey2, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }

                                                                    case 2:
                                                                        {
                                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                            if (-1 == CNCDEXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Needs exchange type 1, privilege (5, 1) and data
                                                // type 1 in one test. nExpiryDate starts at 0. The
                                                // contract roll can set it, and GetExpiryDate then
                                                // receives it by ref.
                                                case (int)CCommonConstants.Exchange.COMEX:
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(5, 1) != 0 && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        // Field 3 is the product type and field 4 the
                                                        // product name. The contract roll can replace both
                                                        // the expiry date and the name bytes.
                                                        int nProductType = Convert.ToInt32(keyArray[3]);
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nProductName);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            // This overload also receives the product type, so
                                                            // the list is narrowed by both the name, with
                                                            // trailing nulls removed, and the type.
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nProductType, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                // Element 0 of the chosen entry's object array
                                                                // becomes the product name passed to GetExpiryDate
                                                                // and the key builder, as ASCII bytes of its text.
                                                                nProductName = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        // The test short-circuits in order. GetExpiryDate
                                                        // runs first. The expiry check runs only when the
                                                        // date it leaves is nonzero. CreateKey runs only
                                                        // after both pass. A -1 anywhere breaks and skips
                                                        // the row. If GetExpiryDate leaves 0, the key is
                                                        // built without any expiry check.
                                                        if (-1 == m_objCOMEXDataInfo.GetExpiryDate(nProductType, nProductName, ref nExpiryDate)
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.COMEX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                            || -1 == CCOMEXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProductType, nProductName, ref l_strKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                // Mirrors the COMEX case step for step, but with
                                                // privilege (8, 1), m_objNYMEXDataInfo for the
                                                // expiry date and the NYMEX key builder. Rows here
                                                // also pass the shared table.
                                                case (int)CCommonConstants.Exchange.NYMEX:
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(8, 1) != 0 && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        int nProductType = Convert.ToInt32(keyArray[3]);
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nProductName);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nProductType, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                nProductName = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        // Same short-circuit chain as COMEX: a failed date
                                                        // lookup skips the row, a zero date bypasses
                                                        // CheckForExpiry, and only then is the key built.
                                                        if (-1 == m_objNYMEXDataInfo.GetExpiryDate(nProductType, nProductName, ref nExpiryDate)
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NYMEX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                            || -1 == CNYMEXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProductType, nProductName, ref l_strKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                // Six exchange types are handled. Type 1 splits into
                                                // data types 1 and 2, type 2 is a single contract,
                                                // type 8 a two-legged spread, and types 4, 5 and 6
                                                // each require data type 1. Every branch passes
                                                // null. A key-build failure rejects the portfolio
                                                // for types 2 and 8 and only skips the row for the
                                                // others.
                                                case (int)CCommonConstants.Exchange.NSEFO:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            switch (nDataType)
                                                            {
                                                                case 1:
                                                                    // Data type 1 needs privilege (4, 1); data type 2
                                                                    // accepts (4, 1) or (4, 7). Field 3 is the code in
                                                                    // both.
                                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) != 0)
                                                                    {
                                                                        int scripCode = Convert.ToInt32(keyArray[3]);
                                                                        byte[] scripName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                        // The scrip name from field 4 and the character 'N'
                                                                        // as a byte are passed to the key builder along with
                                                                        // the code.
                                                                        if (-1 == CNSEEQTouchlineDetail.CreateKey(nSegmentType, nExchangeType, scripCode, scripName, Convert.ToByte('N'), ref l_strKey))
                                                                        {
                                                                            break;
                                                                        }
                                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                        temp++;
                                                                    }
                                                                    break;
                                                                case 2:
                                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 1) != 0 || m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 7) != 0)
                                                                    {
                                                                        int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                        // Index rows take only the index code from field 3.
                                                                        // A failed key skips the row.
                                                                        if (-1 == CNSEEQIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                        {
                                                                            break;
                                                                        }
                                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                        temp++;
                                                                    }
                                                                    break;
                                                                default:
                                                                    break;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) != 0)
                                                            {
                                                                byte[] nProductName = new byte[7];
                                                                byte[] nProductSeriesName = new byte[3];

                                                                // The fixed-size arrays created just above are
                                                                // replaced at once by Encoding.ASCII.GetBytes. The
                                                                // name and series bytes are therefore as long as the
                                                                // field text, not 7 and 3 bytes.
                                                                nProductName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                nProductSeriesName = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                // Fields: 3 is the asset instrument, 4 the product
                                                                // name, 5 the expiry value, 6 the product code, and
                                                                // 7 the series. Field 4 is also the symbol text for
                                                                // the expiry lookup.
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[6]);
                                                                int nExpiryVal = Convert.ToInt32(keyArray[5]);

                                                                string symbol11 = keyArray[4].ToString();
                                                                if (l_nContractType > 0)
                                                                {
                                                                    ArrayList arylist = new ArrayList();
                                                                    // The lookup fills a plain list, which is not sorted
                                                                    // here, so the chosen position follows the handler's
                                                                    // order. The item there is parsed as the new expiry,
                                                                    // while the product code stays as saved.
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, symbol11, nAssetInstrument, ref arylist);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, arylist.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryVal = Convert.ToInt32(arylist[nIndex]);
                                                                    }
                                                                }

                                                                // A zero expiry skips the test and goes on to build
                                                                // the key. A nonzero expiry that CheckForExpiry
                                                                // rejects, or leaves with status 0, skips the row.
                                                                if (nExpiryVal != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NSEFO, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0))
                                                                {
                                                                    break;
                                                                }
                                                                
                                                                // Unlike most branches, a key-build failure here is
                                                                // logged and rejects the whole portfolio with -1,
                                                                // leaving the remaining rows unread.
                                                                if (-1 == CNSEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductName, nExpiryVal, nProductCode, nProductSeriesName, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        // Spread rows carry two legs. Fields 3 to 7 are laid
                                                        // out as for exchange type 2: asset, name, expiry,
                                                        // product code and series. Fields 8 to 12 form the
                                                        // second leg: product code 8, name 9, expiry values
                                                        // 10 and 11, and series 12.
                                                        case 8:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 2) != 0)
                                                            {
                                                                byte[] nProductName = new byte[7];
                                                                byte[] nProductSeriesName = new byte[3];

                                                                nProductName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                nProductSeriesName = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[6]);
                                                                int nExpiryVal = Convert.ToInt32(keyArray[5]);

                                                                byte[] nProductName2 = new byte[7];
                                                                byte[] nProductSeriesName2 = new byte[3];
                                                                nProductName2 = Encoding.ASCII.GetBytes(keyArray[9]);
                                                                nProductSeriesName2 = Encoding.ASCII.GetBytes(keyArray[12]);

                                                                // Fields 10 and 11 reach the key builder in field
                                                                // order, 10 before 11, after the second leg's name
                                                                // bytes.
                                                                int nProductCode2 = Convert.ToInt32(keyArray[8]);
                                                                int nExpiryVal1 = Convert.ToInt32(keyArray[11]);
                                                                int nExpiryVal2 = Convert.ToInt32(keyArray[10]);

                                                                string symbol11 = keyArray[4].ToString();
                                                                string symbol21 = keyArray[9].ToString();

                                                                if (l_nContractType > 0)
                                                                {
                                                                    ArrayList arylist = new ArrayList();
                                                                    
                                                                    // The spread's expiry list comes from
                                                                    // m_objNSEDataInfo.GetExpiryDates, given both legs'
                                                                    // symbols and the second product code. Each item is
                                                                    // text whose part before the first '|' is an expiry.
                                                                    m_objNSEDataInfo.GetExpiryDates(nAssetInstrument, symbol11, nProductCode2, symbol21, ref arylist);
                                                                    
                                                                    ArrayList arynewFiltered = new ArrayList();
                                                                    // Expired items are gathered in this loop and
                                                                    // removed in a second one. Removing from an
                                                                    // ArrayList while foreach enumerates it would throw
                                                                    // InvalidOperationException.
                                                                    foreach (string s2 in arylist)
                                                                    {
                                                                        // Each item is checked with its own tempStatus
                                                                        // starting at 1. This filtering leaves the row's
                                                                        // nQueryStatus untouched.
                                                                        short tempStatus = 1;
                                                                        // Convert.ToInt32 on the text before the first '|'
                                                                        // throws for non-numeric text, and the catch then
                                                                        // rejects the portfolio.
                                                                        int nExpString = Convert.ToInt32(s2.Split('|')[0]);
                                                                        //check here for expiry
                                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NSEFO, m_nTimeStamp, nExpString, ref tempStatus))
                                                                        {
                                                                            CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, "m_objfrmPortfolio_m_eventGetExpiry()", "CCommonFunctions.CheckForExpiry() for MCX Failed.", 1);
                                                                        }
                                                                        // A failed CheckForExpiry call is only logged. The
                                                                        // item is dropped whenever its status ends as
                                                                        // anything other than 1, whatever the call returned.
                                                                        if (tempStatus != 1)
                                                                        {
                                                                            arynewFiltered.Add(s2);
                                                                        }
                                                                    }
                                                                    //remove the expired items
                                                                    foreach (string s1 in arynewFiltered)
                                                                    {
                                                                        // ArrayList.Remove deletes the first equal item. An
                                                                        // item listed twice is collected twice and therefore
                                                                        // removed twice.
                                                                        arylist.Remove(s1);
                                                                    }

                                                                    // Sort uses the default string comparer, not numeric
                                                                    // order, so items are ordered by their text. For
                                                                    // example, "105|a" sorts before "11|a" because '0'
                                                                    // precedes '1'. The chosen position is taken from
                                                                    // this order.
                                                                    arylist.Sort();

                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, arylist.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        // The new expiry is the number before the first '|'
                                                                        // of the chosen item; the rest of that item is not
                                                                        // used.
                                                                        nExpiryVal = Convert.ToInt32(arylist[nIndex].ToString().Split('|')[0]);
                                                                    }
                                                                }
                                                                // Only the first leg's expiry, saved or rolled, goes
                                                                // through this test. Zero bypasses it.
                                                                if (nExpiryVal != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NSEFO, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0))
                                                                {
                                                                    break;
                                                                }
                                                                
                                                                // A failed spread key is logged and rejects the
                                                                // portfolio with -1.
                                                                if (-1 == CNSEFAOSpreadTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductName, nExpiryVal, nProductCode, nProductSeriesName, nProductCode2, nProductName2, nExpiryVal2, nExpiryVal1, nProductSeriesName2, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSEFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        // Types 4 and 5 need privilege (4, 4) or (4, 5) plus
                                                        // data type 1, and read a code from field 3 and a
                                                        // name from field 4. Type 6 reads security type 3,
                                                        // series 4, name 5 and code 6. None of them has an
                                                        // expiry step, and failures only skip the row.
                                                        case 4:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 4) != 0 && nDataType == 1)
                                                            {
                                                                int nScripCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nScripName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CNSEWDMScripInfo.CreateKey(nSegmentType, nExchangeType, nScripCode, nScripName, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 5) != 0 && nDataType == 1)
                                                            {
                                                                int nScripCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nScripName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CNSECORPBONDBCASTScripInfo.CreateKey(nSegmentType, nExchangeType, nScripCode, nScripName, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 6:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(4, 6) != 0 && nDataType == 1)
                                                            {
                                                                int nSecurityType = Convert.ToInt32(keyArray[3]);
                                                                byte[] nSeriesName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nScripName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                int nScripCode = Convert.ToInt32(keyArray[6]);

                                                                if (-1 == CNSEDEBTScripInfo.CreateKey(nSegmentType, nExchangeType, nSecurityType, nSeriesName, nScripName, nScripCode, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Both exchange types need their own privilege, (35,
                                                // 1) or (35, 2), but have no data type test. Their
                                                // fields are laid out as for the single NSEFO
                                                // contract row. The roll and the expiry test run
                                                // only when the saved expiry is nonzero; a zero
                                                // expiry goes straight to the key.
                                                case (int)CCommonConstants.Exchange.NCORPTAX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 1) != 0)
                                                            {
                                                                byte[] nProductName = new byte[7];
                                                                byte[] nProductSeriesName = new byte[3];

                                                                nProductName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                nProductSeriesName = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[6]);
                                                                int nExpiryVal = Convert.ToInt32(keyArray[5]);

                                                                if (nExpiryVal != 0)
                                                                {
                                                                    if (l_nContractType > 0)
                                                                    {
                                                                        ArrayList arylist = new ArrayList();
                                                                        // The expiry list is requested for the product name,
                                                                        // with trailing null characters removed, and the
                                                                        // asset instrument. The item at the chosen position
                                                                        // becomes the expiry.
                                                                        m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, CCommonFunctions.RemoveTrailingNullChar(nProductName), nAssetInstrument, ref arylist);
                                                                        int nIndex = GetContractIndexForIntegrity(l_nContractType, arylist.Count);
                                                                        if (nIndex != -1)
                                                                        {
                                                                            nExpiryVal = Convert.ToInt32(arylist[nIndex]);
                                                                        }
                                                                    }
                                                                    
                                                                    if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NCORPTAX, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                    
                                                                // A key-build failure is logged and rejects the
                                                                // portfolio with -1. This row type passes null, so
                                                                // repeats are counted every time.
                                                                if (-1 == CNCXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductName, nExpiryVal, nProductCode, nProductSeriesName, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            // Type 2 follows type 1 exactly except for the
                                                            // privilege (35, 2) and its own key builder; its
                                                            // failure also rejects the portfolio.
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(35, 2) != 0)
                                                            {
                                                                byte[] nProductName = new byte[7];
                                                                byte[] nProductSeriesName = new byte[3];

                                                                nProductName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                nProductSeriesName = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[6]);
                                                                int nExpiryVal = Convert.ToInt32(keyArray[5]);

                                                                if (nExpiryVal != 0)
                                                                {
                                                                    if (l_nContractType > 0)
                                                                    {
                                                                        ArrayList arylist = new ArrayList();
                                                                        m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, CCommonFunctions.RemoveTrailingNullChar(nProductName), nAssetInstrument, ref arylist);
                                                                        int nIndex = GetContractIndexForIntegrity(l_nContractType, arylist.Count);
                                                                        if (nIndex != -1)
                                                                        {
                                                                            nExpiryVal = Convert.ToInt32(arylist[nIndex]);
                                                                        }
                                                                    }
                                                                    
                                                                    if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NCORPTAX, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0)
                                                                    {
                                                                        break;
                                                                    }
                                                                }
                                                                
                                                                if (-1 == CNCXIRDTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductName, nExpiryVal, nProductCode, nProductSeriesName, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNCXIRDTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;

                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Needs exchange type 1, privilege (13, 1) and data
                                                // type 1. It reads a code from field 3 and a name
                                                // from field 4 and builds into its own string. It
                                                // passes the shared table, so repeated keys count
                                                // once.
                                                case (int)CCommonConstants.Exchange.PRECIOUSMETAL:
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(13, 1) != 0 && nDataType == 1)
                                                    {
                                                        string l_scripInstrument = "";

                                                        int nCommAsset = Convert.ToInt32(keyArray[3]);
                                                        byte[] nCommName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (-1 == CTickerPlantPreciousMetalDetail.CreateKey(nSegmentType, nExchangeType, nCommAsset, nCommName, ref l_scripInstrument))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_scripInstrument, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                // Exchange types 1 and 2 each need their own
                                                // privilege, (12, 1) or (12, 2), plus data type 1,
                                                // and both pass the shared table. Type 1 uses the
                                                // forward key builder and type 2 the spot builder,
                                                // each from field 3's number and field 4's text.
                                                // Neither has an expiry step.
                                                case (int)CCommonConstants.Exchange.INTL_FOREX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 1) != 0 && nDataType == 1)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nSBCITouchline = Convert.ToInt32(keyArray[3]);
                                                                byte[] nSBCITL = Encoding.ASCII.GetBytes(keyArray[4]);

                                                                if (-1 == CINTL_FOREXFwdTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nSBCITouchline, nSBCITL, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(12, 2) != 0 && nDataType == 1)
                                                            {
                                                                string l_strCCurr2 = "";

                                                                int nSBCITouchline1 = Convert.ToInt32(keyArray[3]);
                                                                byte[] nSBCITL1 = Encoding.ASCII.GetBytes(keyArray[4]);

                                                                if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nSBCITouchline1, nSBCITL1, ref l_strCCurr2))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strCCurr2, lvwControl, codeExistAgainstFORSpotMarket);
                                                                temp++;
                                                            }
                                                            break;

                                                        default:
                                                            break;
                                                    }
                                                    break;

                                                // Exchange types 1, 2 and 3 each need the matching
                                                // privilege (7, n) and data type 1. Each uses its
                                                // own key builder with a code from field 3 and a
                                                // name from field 4, keeps the key in a separate
                                                // local string and passes null, so repeats are
                                                // counted every time.
                                                case (int)CCommonConstants.Exchange.LME:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 1) != 0 && nDataType == 1)
                                                            {
                                                                string l_strLMPP = "";

                                                                int nMetalIndex = Convert.ToInt32(keyArray[3]);
                                                                byte[] nMetalName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CLMEMetalTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nMetalIndex, nMetalName, ref l_strLMPP))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strLMPP, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 2) != 0 && nDataType == 1)
                                                            {
                                                                string l_strLMPl = "";

                                                                int nPlasticCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nPlasticName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nPlasticCode, nPlasticName, ref l_strLMPl))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strLMPl, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(7, 3) != 0 && nDataType == 1)
                                                            {
                                                                string l_strLMPp = "";

                                                                int nSteelCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nSteelName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CLMESteelTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nSteelCode, nSteelName, ref l_strLMPp))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strLMPp, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;

                                                // Exchange types 1 to 6 are accepted when the pair
                                                // (segment id, exchange type) is allowed and the
                                                // data type is 1. Types 2, 4, 5 and 6 have their own
                                                // key builders, and types 1 and 3 fall to the
                                                // default spot builder.
                                                case (int)CCommonConstants.Exchange.TPCONTRIBUTORS:
                                                    if (nExchangeType >= 1 && nExchangeType <= 6
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.Exchange.TPCONTRIBUTORS, nExchangeType) != 0
                                                        && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nContributCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nContributName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        int nResult;

                                                        switch (nExchangeType)
                                                        {
                                                            case 2:
                                                                nResult = CTPContributorFWDTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 4:
                                                                nResult = CTPContributorFOREXMIFORTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 5:
                                                                nResult = CTPContributorFOREXMIOISTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 6:
                                                                nResult = CTPContributorFOREXTDRTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            default:
                                                                nResult = CTPContributorSpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                        }

                                                        // One failure test serves all five builders. A -1
                                                        // skips the row, and a successful key passes the
                                                        // shared table.
                                                        if (-1 == nResult)
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                // Five exchange types. Types 1, 2 and 4 share one
                                                // layout (3 asset, 4 product code, 5 name, 6 expiry,
                                                // 7 strike) and differ only in key builder. Type 3
                                                // splits into data types 1 and 2, and type 5 needs
                                                // data type 1. A failed key rejects the portfolio
                                                // for types 1, 2 and 4 but only skips the row for 3
                                                // and 5.
                                                case (int)CCommonConstants.Exchange.MCX_SX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 1) != 0)
                                                            {
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(keyArray[6]);
                                                                int nStrikePrice = Convert.ToInt32(keyArray[7]);
                                                                byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);

                                                                // The roll uses the product code as text. The chosen
                                                                // key becomes the expiry, and element 0 of its
                                                                // object array becomes the product code. The expiry
                                                                // test then runs only when the expiry is nonzero.
                                                                if (l_nContractType > 0)
                                                                {
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        nProductCode = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                if (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.MCX_SX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                                {
                                                                    break;
                                                                }
                                                                // A failed key is logged and rejects the whole
                                                                // portfolio with -1, and no later row is read.
                                                                if (-1 == CMCXSEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nProductName, nExpiryDate, nStrikePrice, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXFAOScripDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 2) != 0)
                                                            {
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(keyArray[6]);
                                                                int nStrikePrice = Convert.ToInt32(keyArray[7]);
                                                                byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);

                                                                if (l_nContractType > 0)
                                                                {
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        nProductCode = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                if (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.MCX_SX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                                {
                                                                    break;
                                                                }
                                                                if (-1 == CMCXSEIRDTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nProductName, nExpiryDate, nStrikePrice, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEIRDTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 3) != 0)
                                                            {
                                                                switch (nDataType)
                                                                {
                                                                    case 1:
                                                                        {
                                                                            int nScripCode = Convert.ToInt32(keyArray[3]);
                                                                            byte[] nScripName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                            // Equity rows take field 3 as the code and field 5
                                                                            // as the name, leaving field 4 unread, and pass the
                                                                            // fixed value 2 to the key builder.
                                                                            if (-1 == CMCXSEEQTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nScripCode, nScripName, 2, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    case 2:
                                                                        {
                                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                            // Index rows read field 3 and use their own index
                                                                            // key builder. A failure only skips the row.
                                                                            if (-1 == CMCXSE_EQIndexMasterInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                            {
                                                                                break;
                                                                            }
                                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                            temp++;
                                                                            break;
                                                                        }
                                                                    default:
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                        case 4:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 4) != 0)
                                                            {
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(keyArray[6]);
                                                                int nStrikePrice = Convert.ToInt32(keyArray[7]);
                                                                byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);

                                                                // Type 4 rolls only the expiry. The product code
                                                                // from field 4 is kept even when a listed contract
                                                                // is chosen.
                                                                if (l_nContractType > 0)
                                                                {
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                    }
                                                                }
                                                                if (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.MCX_SX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                                {
                                                                    break;
                                                                }
                                                                if (-1 == CMCXSEDERVTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nProductName, nExpiryDate, nStrikePrice, ref l_strKey))
                                                                {
                                                                    TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CMCXSEDERVTouchlineDetail.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(34, 5) != 0 && nDataType == 1)
                                                            {
                                                                // Debt rows read a security type from field 3 and a
                                                                // scrip code from field 4. A failed key only skips
                                                                // this row.
                                                                int nSecurityType = Convert.ToInt32(keyArray[3]);
                                                                int nScripCode = Convert.ToInt32(keyArray[4]);
                                                                if (-1 == CMCXSEDEBTTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityType, nScripCode, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.MONEYMARKET:
                                                    // Needs exchange type 1 and privilege (30, 1), with
                                                    // no data type test. A key-build failure returns -1
                                                    // without logging, rejecting the portfolio.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(30, 1) != 0)
                                                    {
                                                        int nContributCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nContributName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        if (-1 == CMoneyMarketScripInfo.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey))
                                                        {
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                // Seven exchange types (1, 2, 3, 4, 5, 7, 8) each
                                                // need privilege (24, n), and none tests the data
                                                // type. Every key-build failure returns -1,
                                                // rejecting the portfolio; types 1, 2 and 8 log it
                                                // first. All pass null, so repeated keys count every
                                                // time.
                                                case (int)CCommonConstants.Exchange.CCIL:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 1) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nField2 = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                byte[] nField3 = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                byte[] nField4 = Encoding.ASCII.GetBytes(keyArray[7]);
                                                                byte[] nField5 = Encoding.ASCII.GetBytes(keyArray[8]);
                                                                byte[] nField6 = Encoding.ASCII.GetBytes(keyArray[9]);
                                                                // Field 10 must be exactly one character, because
                                                                // Convert.ToChar(string) throws for any other length
                                                                // and the catch then returns -1. That character's
                                                                // code becomes the indicator byte; for example, "Y"
                                                                // gives 89. Fields 3 to 9 supply the code and six
                                                                // text parts.
                                                                byte nIndicator = Convert.ToByte(Convert.ToChar(keyArray[10]));
                                                                if (-1 == CCCILRBINDSOMTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, nField2, nField3, nField4, nField5, nField6, nIndicator, ref l_strKey))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 2) != 0)
                                                            {
                                                                // Type 2 rows with more than seven fields are logged
                                                                // and skipped rather than rejected. For example,
                                                                // eight fields skip the row, while exactly seven are
                                                                // read as code 3 and texts 4 to 6.
                                                                if (keyArray.Length > 7)
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "Old Profile with Maturity Date Failed.", 1);
                                                                    break;
                                                                }
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField3 = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nField2 = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                if (-1 == CCCILRBINDSCALLMONEYTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, nField2, nField3, ref l_strKey))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILRBINDSOMTouchlineInfo.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        // Types 3, 4, 5 and 7 read a code from field 3 and
                                                        // one or two texts from fields 4 and 5; type 8 reads
                                                        // four texts from fields 4 to 7. Types 3, 4, 5 and 7
                                                        // return -1 on failure without logging.
                                                        case 3:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 3) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nField2 = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                if (-1 == CCILCBLOTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, nField2, ref l_strKey))
                                                                {
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 4:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 4) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CCCILREPOTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, ref l_strKey))
                                                                {
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 5:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 5) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CCCILCALLTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, ref l_strKey))
                                                                {
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 7:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 7) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CCCILFOREXSpotTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, ref l_strKey))
                                                                {
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 8:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(24, 8) != 0)
                                                            {
                                                                int nSecurityCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nField1 = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nField2 = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                byte[] nField3 = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                byte[] nField4 = Encoding.ASCII.GetBytes(keyArray[7]);
                                                                if (-1 == CCCILCROMSTouchlineInfo.CreateKey(nSegmentType, nExchangeType, nSecurityCode, nField1, nField2, nField3, nField4, ref l_strKey))
                                                                {
                                                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "CheckPortfolioIntegrity()", "CCCILCROMSTouchlineInfo.CreateKey() Failed.", 1);
                                                                    return -1;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;

                                                // Exchange types 1 to 5 are accepted with privilege
                                                // (segment id, exchange type) and no data type test.
                                                // The inner switch picks the key builder by exchange
                                                // type, with 5 falling to the default. Every type
                                                // reads code 3 and name 4.
                                                case (int)CCommonConstants.Exchange.TULLETT:
                                                    if (nExchangeType >= 1 && nExchangeType <= 5
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.Exchange.TULLETT, nExchangeType) != 0)
                                                    {
                                                        int nContributCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nContributName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        int nResult;

                                                        switch (nExchangeType)
                                                        {
                                                            case 1:
                                                                //Forward prices
                                                                nResult = CTulletFOREXFwdTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 2:
                                                                //Spot prices
                                                                nResult = CTulletFOREXSpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 3:
                                                                //MoneyMarket prices
                                                                nResult = CTullettMMTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            case 4:
                                                                //Bond prices
                                                                nResult = CTulletBondTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                            default:
                                                                //FXOption prices
                                                                nResult = CTullettFXOptionTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey);
                                                                break;
                                                        }

                                                        // A failed key from any of the five builders rejects
                                                        // the portfolio with -1; a built key is counted with
                                                        // null, so repeats count every time.
                                                        if (-1 == nResult)
                                                        {
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.FIMMDA:
                                                    // Only exchange type 2 is handled, with privilege
                                                    // (26, 2); other exchange types of this segment are
                                                    // ignored. Code 3 and name 4 build the key, and a
                                                    // failure rejects the portfolio.
                                                    if (nExchangeType == 2 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(26, 2) != 0)
                                                    {
                                                        int nContributCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nContributName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (-1 == CFIMMDABenchmarkIndexTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey))
                                                        {
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.GLOBALINDICES:
                                                    // Any exchange type is accepted when (segment id,
                                                    // exchange type) is allowed. A failed key returns
                                                    // -1.
                                                    if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.Exchange.GLOBALINDICES, nExchangeType) != 0)
                                                    {
                                                        int nPubinfobCastCode  = Convert.ToInt32(keyArray[3]);
                                                        // Field 4 is parsed as Int16, so a value outside
                                                        // -32768 to 32767 throws OverflowException, and the
                                                        // catch rejects the portfolio.
                                                        Int16 nIndexCode = Convert.ToInt16(keyArray[4]);

                                                        if (-1 == CGlobalIndicesTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nPubinfobCastCode, nIndexCode, ref l_strKey))
                                                        {
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.SGX:
                                                    // Needs exchange type 1, privilege (45, 1) and data
                                                    // type 1. Field 3 is the scrip and field 4 the
                                                    // symbol. After an optional roll,
                                                    // m_objSGXDataInfo.GetExpiryDate fills the date by
                                                    // ref, and the chained test short-circuits as in the
                                                    // COMEX case. Rows pass null.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(45, 1) != 0 && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        int nScrip = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSymbol = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nScrip, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                nSymbol = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        if (-1 == m_objSGXDataInfo.GetExpiryDate(nScrip, nSymbol, ref nExpiryDate)
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.SGX, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                            || -1 == CSGXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nScrip, nSymbol, ref l_strKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.GENERALFEED:
                                                    // Only exchange types 4, 5 and 8 are read, each
                                                    // checked as (segment id, exchange type). Code 3 and
                                                    // name 4 go to one key builder, and a failure
                                                    // rejects the portfolio.
                                                    if ((nExchangeType == 4 || nExchangeType == 5 || nExchangeType == 8)
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)CCommonConstants.Exchange.GENERALFEED, nExchangeType) != 0)
                                                    {
                                                        int nContributCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nContributName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (-1 == CGeneralFeedTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nContributCode, nContributName, ref l_strKey))
                                                        {
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.ICE:
                                                    // Exchange types 1 to 4 need privilege (46, exchange
                                                    // type) and data type 1. After an optional roll, one
                                                    // of four m_objICEDataInfo getters fills the expiry
                                                    // by ref, chosen by exchange type with 4 as the
                                                    // default.
                                                    if (nExchangeType >= 1 && nExchangeType <= 4
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(46, nExchangeType) != 0
                                                        && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        int nProduct = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSymbol = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nProduct, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                nSymbol = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        int nResult;
                                                        switch (nExchangeType)
                                                        {
                                                            case 1:
                                                                nResult = m_objICEDataInfo.GetExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            case 2:
                                                                nResult = m_objICEDataInfo.GetExpiryDateForCommodity(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            case 3:
                                                                nResult = m_objICEDataInfo.GetICEEuropeExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            default:
                                                                nResult = m_objICEDataInfo.GetExpiryDateForEUROPECommodity(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                        }
                                                        // A failed getter skips the row. A nonzero date is
                                                        // then tested, so the key is built only for a row
                                                        // whose date is 0 or passes the expiry check.
                                                        if (-1 == nResult
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.ICE, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0)))
                                                        {
                                                            break;
                                                        }

                                                        // The key builder is picked by a second switch on
                                                        // the same exchange type, so each getter pairs with
                                                        // its builder: 1, 2 and 3 explicitly and 4 by
                                                        // default.
                                                        switch (nExchangeType)
                                                        {
                                                            case 1:
                                                                nResult = CICEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            case 2:
                                                                nResult = CICECommodityTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            case 3:
                                                                nResult = CICEEUROPEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            default:
                                                                nResult = CICEEUROPECommodityTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                        }
                                                        if (-1 == nResult)
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.NMCE:
                                                    // Exchange type 1 needs privilege (15, 1) and data
                                                    // type 1; exchange type 2 needs (15, 2) and data
                                                    // type 2. Both read fields 3 to 10, pass null, and
                                                    // skip the row on any failure. Field 10 must be a
                                                    // single character for Convert.ToChar.
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 1) != 0 && nDataType == 1)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nExpiryDate = 0;
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nContractMonth = Convert.ToInt32(keyArray[5]);
                                                                byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                nExpiryDate = Convert.ToInt32(keyArray[7]);
                                                                int nhbsContractCode = Convert.ToInt32(keyArray[8]);
                                                                byte[] nBasketIndicator = Encoding.ASCII.GetBytes(keyArray[9]);
                                                                byte nOptType = Convert.ToByte(Convert.ToChar(keyArray[10]));

                                                                // temp1 and temp2 hold the product code and contract
                                                                // month passed to the key. They stay as saved unless
                                                                // the roll finds a contract, when elements 0 and 1
                                                                // of its object array replace them. Field 7 gives
                                                                // the expiry, which the roll may also replace.
                                                                int temp1 = nProductCode;
                                                                int temp2 = nContractMonth;

                                                                if (l_nContractType > 0)
                                                                {
                                                                    string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nProductName);
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nAssetInstrument, ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        temp1 = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                        temp2 = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[1].ToString());
                                                                    }
                                                                }

                                                                // CheckForExpiry runs even when the expiry is 0. The
                                                                // chain short-circuits, so CreateKey runs only when
                                                                // the check returns something other than -1 and
                                                                // leaves a nonzero status.
                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NMCE, m_nTimeStamp, nExpiryDate, ref nQueryStatus)
                                                                || nQueryStatus == 0
                                                                || -1 == CNMCEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, temp1, temp2, nProductName, nExpiryDate, nhbsContractCode, nBasketIndicator, nOptType, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(15, 2) != 0 && nDataType == 2)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nExpiryDate = 0;
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nContractMonth = Convert.ToInt32(keyArray[5]);
                                                                byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                int nContractDate = Convert.ToInt32(keyArray[7]);
                                                                int nhbsContractCode = Convert.ToInt32(keyArray[8]);
                                                                byte[] nBasketIndicator = Encoding.ASCII.GetBytes(keyArray[9]);
                                                                byte nOptType = Convert.ToByte(Convert.ToChar(keyArray[10]));

                                                                // Type 2 keeps the product code and contract month
                                                                // from the row; a roll replaces only the expiry and
                                                                // the product name bytes. nExpiryDate starts at 0,
                                                                // so without a roll the check receives 0, while
                                                                // field 7 goes into the key as the contract date.
                                                                if (l_nContractType > 0)
                                                                {
                                                                    string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nProductName);
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nAssetInstrument, ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        nProductName = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                    }
                                                                }

                                                                if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NMCE, m_nTimeStamp, nExpiryDate, ref nQueryStatus)
                                                                ||nQueryStatus == 0
                                                                ||-1 == CNMCESpotTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nContractMonth, nProductName, nContractDate, nhbsContractCode, nBasketIndicator, nOptType, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                // Four segments share one block. The privilege pair
                                                // is (segment id, exchange type). The expiry getter
                                                // and key builder are picked by segment and, for
                                                // CBOT and CME, by exchange type 1 or 2.
                                                // CheckForExpiry also receives the segment id
                                                // itself.
                                                case (int)CCommonConstants.Exchange.CBOT:
                                                case (int)CCommonConstants.Exchange.CME:
                                                case (int)CCommonConstants.Exchange.LIFFE:
                                                case (int)CCommonConstants.Exchange.DCE:
                                                    // The upper bound is 2 for CBOT and CME and 1 for
                                                    // LIFFE and DCE. For example, a CME row with
                                                    // exchange type 2 is read, while a LIFFE row with
                                                    // exchange type 2 is ignored.
                                                    if (nExchangeType >= 1
                                                        && nExchangeType <= (nSegmentType == (int)CCommonConstants.Exchange.CBOT || nSegmentType == (int)CCommonConstants.Exchange.CME ? 2 : 1)
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nSegmentType, nExchangeType) != 0
                                                        && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        int nProduct = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSymbol = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nProduct, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                nSymbol = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        int nResult;
                                                        if (nSegmentType == (int)CCommonConstants.Exchange.CBOT)
                                                        {
                                                            nResult = nExchangeType == 1
                                                                ? m_objCBOTDataInfo.GetExpiryDate(nProduct, nSymbol, ref nExpiryDate)
                                                                : m_objCBOTDataInfo.GetCommodityExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                        }
                                                        else if (nSegmentType == (int)CCommonConstants.Exchange.CME)
                                                        {
                                                            nResult = nExchangeType == 1
                                                                ? m_objCMEDataInfo.GetCMECURFAOExpiryDate(nProduct, nSymbol, ref nExpiryDate)
                                                                : m_objCMEDataInfo.GetCMECURIRDExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                        }
                                                        else if (nSegmentType == (int)CCommonConstants.Exchange.LIFFE)
                                                        {
                                                            nResult = m_objLIFFEDataInfo.GetExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                        }
                                                        else
                                                        {
                                                            nResult = m_objDCEDataInfo.GetExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                        }
                                                        // The same zero-date rule as in the ICE case
                                                        // applies. Only after this test passes is the key
                                                        // builder chosen and run.
                                                        if (-1 == nResult
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(nSegmentType, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0)))
                                                        {
                                                            break;
                                                        }

                                                        if (nSegmentType == (int)CCommonConstants.Exchange.CBOT)
                                                        {
                                                            nResult = nExchangeType == 1
                                                                ? CCBOTFXIDXTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey)
                                                                : CCBOTCommodityTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                        }
                                                        else if (nSegmentType == (int)CCommonConstants.Exchange.CME)
                                                        {
                                                            nResult = nExchangeType == 1
                                                                ? CCMECURFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey)
                                                                : CCMECURIRDTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                        }
                                                        else if (nSegmentType == (int)CCommonConstants.Exchange.LIFFE)
                                                        {
                                                            nResult = CLIFFEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                        }
                                                        else
                                                        {
                                                            nResult = CDCEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                        }
                                                        if (-1 == nResult)
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.BURSAMALAYSIA:
                                                    // Exchange types 1 to 4 need privilege (50, exchange
                                                    // type) and data type 1. Four getters and four key
                                                    // builders are chosen by exchange type, with 4 as
                                                    // the default in both switches. The optional roll
                                                    // and the zero-date rule match the ICE case.
                                                    if (nExchangeType >= 1 && nExchangeType <= 4
                                                        && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(50, nExchangeType) != 0
                                                        && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;
                                                        int nExpiryDate = 0;
                                                        int nProduct = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSymbol = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            string l_strProduct = CCommonFunctions.RemoveTrailingNullChar(nSymbol);
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, l_strProduct, nProduct, ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                nSymbol = Encoding.ASCII.GetBytes(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                            }
                                                        }

                                                        int nResult;
                                                        switch (nExchangeType)
                                                        {
                                                            case 1:
                                                                nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommodityFAOExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            case 2:
                                                                nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIACommoditySPREADExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            case 3:
                                                                nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALFAOExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                            default:
                                                                nResult = m_objBURSAMALAYSIADataInfo.GetBURSAMALYSIAFINANCIALSPREADExpiryDate(nProduct, nSymbol, ref nExpiryDate);
                                                                break;
                                                        }
                                                        if (-1 == nResult
                                                            || (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.BURSAMALAYSIA, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0)))
                                                        {
                                                            break;
                                                        }

                                                        switch (nExchangeType)
                                                        {
                                                            case 1:
                                                                nResult = CBURSAMALAYSIACOMMODITYFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            case 2:
                                                                nResult = CBURSAMALAYSIACOMMODITYSPREADTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            case 3:
                                                                nResult = CBURSAMALYSIAFINANCIALFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                            default:
                                                                nResult = CBURSAMALYSIAFINANCIALSPREADTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nProduct, nSymbol, ref l_strKey);
                                                                break;
                                                        }
                                                        if (-1 == nResult)
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.SMX:
                                                case (int)CCommonConstants.Exchange.GBOT:
                                                case (int)CCommonConstants.Exchange.BFX:
                                                    // Needs exchange type 1 and privilege (segment id,
                                                    // 1). Data type 1 reads asset 3, product code 4,
                                                    // expiry 5, strike 6 and option type 7. Data type 3
                                                    // is an index row for GBOT and BFX only, so an SMX
                                                    // index row adds nothing.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(nSegmentType, 1) != 0)
                                                    {
                                                        if (nDataType == 1)
                                                        {
                                                            nQueryStatus = 1;
                                                            int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                            int nProductCode = Convert.ToInt32(keyArray[4]);
                                                            int nExpiryDate = Convert.ToInt32(keyArray[5]);
                                                            int nStrikePrice = Convert.ToInt32(keyArray[6]);
                                                            byte[] nOptionType = Encoding.ASCII.GetBytes(keyArray[7]);

                                                            if (l_nContractType > 0)
                                                            {
                                                                SortedList lsTempProductLatestPrice = new SortedList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                if (nIndex != -1)
                                                                {
                                                                    nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                    nProductCode = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                }
                                                            }
                                                            // A zero expiry skips the test. The expiry passed is
                                                            // the rolled or saved value, and CheckForExpiry
                                                            // receives the segment id.
                                                            if (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry(nSegmentType, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                            {
                                                                break;
                                                            }

                                                            int nResult;
                                                            if (nSegmentType == (int)CCommonConstants.Exchange.SMX)
                                                            {
                                                                nResult = CSMXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nExpiryDate, nStrikePrice, nOptionType, ref l_strKey);
                                                            }
                                                            else if (nSegmentType == (int)CCommonConstants.Exchange.GBOT)
                                                            {
                                                                nResult = CGBOTFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nExpiryDate, nStrikePrice, nOptionType, ref l_strKey);
                                                            }
                                                            else
                                                            {
                                                                nResult = CBFXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nExpiryDate, nStrikePrice, nOptionType, ref l_strKey);
                                                            }
                                                            if (-1 == nResult)
                                                            {
                                                                break;
                                                            }
                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                            temp++;
                                                        }
                                                        else if (nDataType == 3 && nSegmentType != (int)CCommonConstants.Exchange.SMX)
                                                        {
                                                            // Index rows read field 3 and use the GBOT or BFX
                                                            // index builder by segment. A failure skips the row.
                                                            int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                            int nResult;
                                                            if (nSegmentType == (int)CCommonConstants.Exchange.GBOT)
                                                            {
                                                                nResult = CGBOTIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey);
                                                            }
                                                            else
                                                            {
                                                                nResult = CBFXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey);
                                                            }
                                                            if (-1 == nResult)
                                                            {
                                                                break;
                                                            }
                                                            nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                            temp++;
                                                        }
                                                    }
                                                    break;
                                                // Exchange type 1 needs privilege (10, 1) and data
                                                // type 1 and uses the same field layout as the SMX
                                                // contract row. Exchange type 2 needs (10, 2) and
                                                // data type 7 and reads scrip code 3, symbol 4 and
                                                // series 5. Both pass null.
                                                case (int)CCommonConstants.Exchange.DGCX:
                                                    switch (nExchangeType)
                                                    {
                                                        case 1:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 1) != 0 && nDataType == 1)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                                int nProductCode = Convert.ToInt32(keyArray[4]);
                                                                int nExpiryDate = Convert.ToInt32(keyArray[5]);
                                                                int nStrikePrice = Convert.ToInt32(keyArray[6]);
                                                                byte[] nOptionType = Encoding.ASCII.GetBytes(keyArray[7]);

                                                                if (l_nContractType > 0)
                                                                {
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, nProductCode.ToString(), ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        nProductCode = Convert.ToInt32(((object[])lsTempProductLatestPrice[nExpiryDate])[0].ToString());
                                                                    }
                                                                }
                                                                // Here the status test sits outside the zero-date
                                                                // guard. With a zero expiry the check is skipped and
                                                                // the primed status 1 lets the row through. A
                                                                // nonzero expiry can leave the status at 0 and skip
                                                                // the row.
                                                                if ((nExpiryDate != 0 && -1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.DGCX, m_nTimeStamp, nExpiryDate, ref nQueryStatus))
                                                                    || nQueryStatus == 0
                                                                    || -1 == CDGCXFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nExpiryDate, nStrikePrice, nOptionType, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(10, 2) != 0 && nDataType == 7)
                                                            {
                                                                nQueryStatus = 1;
                                                                int nScripCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nSymbol = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                byte[] nSeries = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                int nExpiryDate = 0;
                                                                CTickerPlantDGCXFNOScripInfo objScripInfo = new CTickerPlantDGCXFNOScripInfo();
                                                                // The expiry comes from the DGCX scrip information
                                                                // rather than the row. If that lookup fails, the
                                                                // whole portfolio is rejected with -1.
                                                                if (-1 == m_objDGCXDataInfo.GetDGCXFNOScripInfo(nScripCode, nSymbol, nSeries, objScripInfo))
                                                                {
                                                                    return -1;
                                                                }
                                                                nExpiryDate = objScripInfo.m_objTickerPlantDGCXFNOScripDetail.m_nExpiryDate;

                                                                if (l_nContractType > 0)
                                                                {
                                                                    SortedList lsTempProductLatestPrice = new SortedList();
                                                                    // The roll is keyed by the series text in field 5.
                                                                    // Element 0 of the chosen entry's object array is
                                                                    // cast straight to a byte array and becomes the
                                                                    // symbol.
                                                                    m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, keyArray[5], ref lsTempProductLatestPrice);
                                                                    int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                    // If no listed contract sits at the chosen position,
                                                                    // the row is skipped when the contract type is one
                                                                    // of the three known ones, tested by asking for a
                                                                    // position among three. For example, CON_FARMTH with
                                                                    // two listed contracts gives -1 first and then 2
                                                                    // against three, so the row is skipped. An unknown
                                                                    // type keeps the saved values.
                                                                    if (nIndex != -1)
                                                                    {
                                                                        nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                        nSymbol = (byte[])((object[])lsTempProductLatestPrice[nExpiryDate])[0];
                                                                    }
                                                                    else if (GetContractIndexForIntegrity(l_nContractType, 3) != -1)
                                                                    {
                                                                        //the requested contract is not listed
                                                                        break;
                                                                    }
                                                                }

                                                                // The same status rule as exchange type 1 applies.
                                                                // The key is built from the scrip code, the possibly
                                                                // rolled symbol and the series.
                                                                if ((nExpiryDate != 0 && -1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.DGCX, m_nTimeStamp, nExpiryDate, ref nQueryStatus))
                                                                    || nQueryStatus == 0
                                                                    || -1 == CDGCXFNOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nScripCode, nSymbol, nSeries, ref l_strKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.INSURANCE:
                                                    // Needs exchange type 1, privilege (43, 1) and data
                                                    // type 1. A scheme code from field 3 and a name from
                                                    // field 4 build the key into its own string, and a
                                                    // failure only skips the row.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(43, 1) != 0 && nDataType == 1)
                                                    {
                                                        string l_strInsuranceKey = "";
                                                        int nSchemeCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSchemeName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        if (-1 == CInsuranceTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nSchemeCode, nSchemeName, ref l_strInsuranceKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strInsuranceKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.MUTUALFUND:
                                                    // Identical in shape to the insurance row but with
                                                    // privilege (28, 1) and the mutual-fund key builder.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(28, 1) != 0 && nDataType == 1)
                                                    {
                                                        string l_strMFKey = "";
                                                        int nSchemeCode = Convert.ToInt32(keyArray[3]);
                                                        byte[] nSchemeName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        if (-1 == CMFTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nSchemeCode, nSchemeName, ref l_strMFKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strMFKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.USE:
                                                    // Needs exchange type 1 and privilege (36, 1), with
                                                    // no data type test. Fields: 3 asset, 4 product
                                                    // code, 5 product name, 6 series, 7 expiry, 8 strike
                                                    // and 9 option type.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(36, 1) != 0)
                                                    {
                                                        int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                        int nProductCode = Convert.ToInt32(keyArray[4]);
                                                        int nExpiryDate = Convert.ToInt32(keyArray[7]);
                                                        int nStrikePrice = Convert.ToInt32(keyArray[8]);
                                                        byte[] nOptionType = Encoding.ASCII.GetBytes(keyArray[9]);
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                        byte[] nSeriesName = Encoding.ASCII.GetBytes(keyArray[6]);

                                                        if (l_nContractType > 0)
                                                        {
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            // The roll is keyed by the series text and replaces
                                                            // only the expiry. A zero expiry skips the test, and
                                                            // a failed key rejects the portfolio.
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, keyArray[6], ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nExpiryDate = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                            }
                                                        }
                                                        if (nExpiryDate != 0 && (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.USE, m_nTimeStamp, nExpiryDate, ref nQueryStatus) || nQueryStatus == 0))
                                                        {
                                                            break;
                                                        }
                                                        if (-1 == CBCXFAOMarketPictureDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nOptionType, nProductName, nSeriesName, nExpiryDate, nStrikePrice, ref l_strKey))
                                                        {
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBCXFAOMarketPictureDetail.CreateKey() Failed.", 1);
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.ECOIND:
                                                    // Exchange type 2 needs privilege (38, 2) and reads
                                                    // country code 3, indicator code 4, country name 5
                                                    // and indicator name 6. Both ECOIND branches skip
                                                    // the row on failure.
                                                    switch (nExchangeType)
                                                    {
                                                        case 2:
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 2) != 0 && nDataType == 1)
                                                            {
                                                                string l_strWorldKey = "";
                                                                int nCountryCode = Convert.ToInt32(keyArray[3]);
                                                                int nIndicatorCode = Convert.ToInt32(keyArray[4]);
                                                                byte[] nCountryName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                                byte[] nIndicatorName = Encoding.ASCII.GetBytes(keyArray[6]);
                                                                if (-1 == CECOINDWorldTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nCountryCode, nIndicatorCode, nCountryName, nIndicatorName, ref l_strWorldKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strWorldKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        case 1:
                                                        case 3:
                                                            // Types 1 and 3 are merged: nExchangeType is set to
                                                            // 1 before the privilege test and key build, so a
                                                            // type 3 row is checked and keyed exactly like a
                                                            // type 1 row.
                                                            nExchangeType = 1;
                                                            if (m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(38, 1) != 0 && nDataType == 1)
                                                            {
                                                                string l_strIndianKey = "";
                                                                int nIndicatorCode = Convert.ToInt32(keyArray[3]);
                                                                byte[] nIndicatorName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                                if (-1 == CECOINDIndianTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nIndicatorCode, nIndicatorName, ref l_strIndianKey))
                                                                {
                                                                    break;
                                                                }
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strIndianKey, lvwControl, null);
                                                                temp++;
                                                            }
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.SPREAD_SYMBOL:
                                                    {
                                                        //This condition is added explicitly for adding the Spread symbol to the existing profile 

                                                        if (nExchangeType == 1)
                                                        {
                                                            // Needs exchange type 1, and this case tests no
                                                            // privilege. The symbol name from field 4 is
                                                            // expanded into a list of keys; a -1 from that
                                                            // lookup skips the row.
                                                            string strSymbolName = keyArray[4];
                                                            ArrayList arylist = new ArrayList();

                                                            if (-1 == GetSpreadSymbolKeycollectionForIntegrity(strSymbolName, ref arylist))
                                                            {
                                                                break;
                                                            }

                                                            // Each listed key is passed through
                                                            // GetKeyFromKeyWithMsgType first, and only its
                                                            // result is compared with the monitor, the list view
                                                            // and the shared table. For example, a list of three
                                                            // keys, one already in the table, adds at most 2.
                                                            for (int i = 0; i < arylist.Count; i++)
                                                            {
                                                                l_strKey = arylist[i].ToString();
                                                                string strKey = GetKeyFromKeyWithMsgType(l_strKey);
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                                temp++;
                                                            }
                                                        }


                                                        break;
                                                    }
                                                case (int)CCommonConstants.Exchange.CUSTOM_INDICES_BSECOM:
                                                    {
                                                        // Mirrors the spread-symbol case with
                                                        // GetCustomIndexKeycollectionForIntegrity, but
                                                        // counts against codeExistAgainstSpreadMarket. A key
                                                        // shared by two custom-index rows counts once, while
                                                        // a key also produced by a spot or spread row can
                                                        // count in both tables.
                                                        if (nExchangeType == 1)
                                                        {
                                                            string strSymbolName = keyArray[4];

                                                            ArrayList arylist = new ArrayList();

                                                            if (-1 == GetCustomIndexKeycollectionForIntegrity(strSymbolName, ref arylist))
                                                            {
                                                                break;
                                                            }
                                                            
                                                            for (int i = 0; i < arylist.Count; i++)
                                                            {
                                                                l_strKey = arylist[i].ToString();
                                                                string strKey = GetKeyFromKeyWithMsgType(l_strKey);
                                                                nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(strKey, lvwControl, codeExistAgainstSpreadMarket);
                                                                temp++;
                                                            }

                                                        }

                                                        break;
                                                    }
                                                case (int)CCommonConstants.Exchange.CSE:
                                                    // Needs exchange type 1 and privilege (59, 1). Data
                                                    // type 1 reads scrip code 3 and name 4. Data type 2
                                                    // reads an index code from field 3 and builds its
                                                    // key with CBFXIndexInfo.CreateKey, the builder the
                                                    // BFX index rows use. Failures skip the row.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(59, 1) != 0)
                                                    {
                                                        switch (nDataType)
                                                        {
                                                            case 1:
                                                                {
                                                                    int scripCode = Convert.ToInt32(keyArray[3]);
                                                                    byte[] scripName = Encoding.ASCII.GetBytes(keyArray[4]);

                                                                    if (-1 == CCSEEQTouchlineDetail.CreateKey(nSegmentType, nExchangeType, scripCode, scripName, ref l_strKey))
                                                                    {
                                                                        break;
                                                                    }
                                                                    nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                    temp++;
                                                                    break;
                                                                }
                                                            case 2:
                                                                {
                                                                    int nIndexCode = Convert.ToInt32(keyArray[3]);
                                                                    if (-1 == CBFXIndexInfo.CreateKey(nSegmentType, nExchangeType, nIndexCode, ref l_strKey))
                                                                    {
                                                                        break;
                                                                    }
                                                                    nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                                    temp++;
                                                                    break;
                                                                }
                                                            default:
                                                                break;
                                                        }
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.ACE:
                                                    // Needs exchange type 1, privilege (60, 1) and data
                                                    // type 1. nProductCode starts at 0 and str1 empty.
                                                    // The roll, keyed by the field 5 text, sets both
                                                    // from the chosen key and element 0 of its object
                                                    // array.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(60, 1) != 0 && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;

                                                        int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                        int nProductCode = 0;
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                        byte[] nProductname1 = Encoding.ASCII.GetBytes(keyArray[4]);

                                                        string str1 = "";

                                                        if (l_nContractType > 0)
                                                        {
                                                            SortedList lsTempProductLatestPrice = new SortedList();
                                                            m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, keyArray[5], ref lsTempProductLatestPrice);
                                                            int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                            if (nIndex != -1)
                                                            {
                                                                nProductCode = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                str1 = Convert.ToString(((object[])lsTempProductLatestPrice[nProductCode])[0].ToString());
                                                            }
                                                        }
                                                        // The bytes of str1 replace those read from field 4,
                                                        // and nProductCode is the value CheckForExpiry
                                                        // receives. Without a roll, these are an empty array
                                                        // and 0.
                                                        nProductname1 = Encoding.ASCII.GetBytes(str1);

                                                        if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.ACE, m_nTimeStamp, nProductCode, ref nQueryStatus)
                                                            || nQueryStatus == 0
                                                            || -1 == CACEFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductname1, nProductName, ref l_strKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.NSEL:
                                                    // Needs exchange type 1, privilege (40, 1) and data
                                                    // type 1. It reads asset 3, scrip code 4 and product
                                                    // name 5, has no expiry step, and counts through the
                                                    // shared table.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(40, 1) != 0 && nDataType == 1)
                                                    {
                                                        nQueryStatus = 1;

                                                        int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                        int nscripCode = Convert.ToInt32(keyArray[4]);
                                                        
                                                        if (-1 == CNSELSPOTTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nscripCode, nProductName, ref l_strKey))
                                                        {
                                                            break;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, codeExistAgainstFORSpotMarket);
                                                        temp++;
                                                    }
                                                    break;
                                                case (int)CCommonConstants.Exchange.NSECOM:
                                                    // Needs exchange type 1 and privilege (68, 1).
                                                    // Fields: 3 asset, 4 product name, 5 instrument
                                                    // name, 6 expiry, 7 strike and 8 option type. The
                                                    // roll and expiry test happen only for a nonzero
                                                    // expiry, with a plain list as in the NSEFO contract
                                                    // row.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(68, 1) != 0)
                                                    {
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[4]);
                                                        byte[] nInstrumentName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                        byte[] nOptionType = Encoding.ASCII.GetBytes(keyArray[8]);
                                                        int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                        int nStrikePrice = Convert.ToInt32(keyArray[7]);
                                                        int nExpiryVal = Convert.ToInt32(keyArray[6]);

                                                        if (nExpiryVal != 0)
                                                        {
                                                            if (l_nContractType > 0)
                                                            {
                                                                ArrayList arylist = new ArrayList();
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, CCommonFunctions.RemoveTrailingNullChar(nProductName), nAssetInstrument, ref arylist);
                                                                int nIndex = GetContractIndexForIntegrity(l_nContractType, arylist.Count);
                                                                if (nIndex != -1)
                                                                {
                                                                    nExpiryVal = Convert.ToInt32(arylist[nIndex]);
                                                                }
                                                            }
                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.NSECOM, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        // A failed key is logged and rejects the portfolio;
                                                        // a built key is counted with null.
                                                        if (-1 == CNSECOMFAOTouchlineDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductName, nInstrumentName, nExpiryVal, nStrikePrice, nOptionType, ref l_strKey))
                                                        {
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CNSECOMFAOTouchlineDetail.CreateKey() Failed.", 1);
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;

                                                case (int)CCommonConstants.Exchange.BSECOM:
                                                    // Needs exchange type 1 and privilege (69, 1).
                                                    // Fields: 3 asset, 4 product code, 5 product name, 6
                                                    // instrument name, 7 expiry, 8 strike and 9 option
                                                    // type.
                                                    if (nExchangeType == 1 && m_objUserPrivilegesInfo.IsUserPrivilegesAllowed(69, 1) != 0)
                                                    {
                                                        int nAssetInstrument = Convert.ToInt32(keyArray[3]);
                                                        int nProductCode = Convert.ToInt32(keyArray[4]);
                                                        byte[] nProductName = Encoding.ASCII.GetBytes(keyArray[5]);
                                                        byte[] nInstrumentName = Encoding.ASCII.GetBytes(keyArray[6]);
                                                        int nStrikePrice = Convert.ToInt32(keyArray[8]);
                                                        int nExpiryVal = Convert.ToInt32(keyArray[7]);
                                                        byte[] nOptionType = Encoding.ASCII.GetBytes(keyArray[9]);

                                                        if (nExpiryVal != 0)
                                                        {
                                                            if (l_nContractType > 0)
                                                            {
                                                                SortedList lsTempProductLatestPrice = new SortedList();
                                                                // The roll passes the name, asset, product code and
                                                                // instrument. The entry's value itself, not an
                                                                // object array, is parsed as the new product code.
                                                                m_objfrmPortfolio_m_eventGetExpiry(nSegmentType, nExchangeType, CCommonFunctions.RemoveTrailingNullChar(nProductName), nAssetInstrument, nProductCode, nInstrumentName, ref lsTempProductLatestPrice);
                                                                int nIndex = GetContractIndexForIntegrity(l_nContractType, lsTempProductLatestPrice.Count);
                                                                if (nIndex != -1)
                                                                {
                                                                    nExpiryVal = Convert.ToInt32(lsTempProductLatestPrice.GetKey(nIndex));
                                                                    nProductCode = Convert.ToInt32(lsTempProductLatestPrice[nExpiryVal].ToString());
                                                                }
                                                            }
                                                            if (-1 == CCommonFunctions.CheckForExpiry((int)CCommonConstants.Exchange.BSECOM, m_nTimeStamp, nExpiryVal, ref nQueryStatus) || nQueryStatus == 0)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        if (-1 == CBSECOMMarketPictureDetail.CreateKey(nSegmentType, nExchangeType, nAssetInstrument, nProductCode, nProductName, nInstrumentName, nExpiryVal, nStrikePrice, nOptionType, ref l_strKey))
                                                        {
                                                            TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "CBSECOMMarketPictureDetail.CreateKey() Failed.", 1);
                                                            return -1;
                                                        }
                                                        nNewBCastSentForMarketWatch += GetNewBCastCountForIntegrity(l_strKey, lvwControl, null);
                                                        temp++;
                                                    }
                                                    break;
                                                // Segments not named in this switch are ignored
                                                // without logging.
                                                default:
                                                    break;
                                            }

                                        }
                                    }
                                       
                                }
                            }
                        }

                        //After iterating through all the scrips, check the total against the limit
                        int nDiffSentforMarketWatch = m_nBCastSentForMarketWatch - actualEndScripCount + nNewBCastSentForMarketWatch;
                        // For example, m_nBCastSentForMarketWatch 90, actualEndScripCount 10 and
                        // 25 new broadcasts give 105; with a limit of 100 the portfolio is
                        // rejected. With 15 new broadcasts the total is 95 and it passes. A total
                        // equal to the limit also passes, because the test is strictly greater.
                        if (nDiffSentforMarketWatch > m_nMaxBCastLimitFoMarketwatch)
                        {
                            // The warning is shown here, inside the check, so callers act only on
                            // the -1 returned next.
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }
                    }
                }

                // Reached when the file parsed and the total is within the limit, and also when no
                // element had the portfolio's name. Both give 0, like the empty-name and
                // missing-file exits.
                return 0;
            }
            catch (Exception ex)
            {
                // The full exception text, including its stack trace, goes to the log, because
                // Exception.ToString includes both.
                CErrorLog.WriteLog(TERMINAL_ALERT_APP_FILENAME, "CheckPortfolioIntegrity()", "Error: " + ex.ToString(), 1);
                nQueryStatus = -1;
            }


            // Only the catch path reaches this return, so the result here is always -1. Every path
            // through the try returns 0 or -1 directly, so the expiry statuses that rows stored in
            // nQueryStatus never become the result.
            return nQueryStatus;
            
        }

        //returns the position of the contract chosen by the contract type, or -1 when there is none
        private static int GetContractIndexForIntegrity(int f_nContractType, int f_nCount)
        {
            // Starts at -1, so a contract type other than CON_CURMTH, CON_NEXTMTH or CON_FARMTH
            // yields -1 and the caller keeps the row's saved contract.
            int nIndex = -1;
            // Convert.ToInt32 turns each enum member into its underlying integer so it can be
            // compared with the number saved before @@.
            if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CON_CURMTH))
            {
                nIndex = 0;
            }
            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CON_NEXTMTH))
            {
                nIndex = 1;
            }
            else if (f_nContractType == Convert.ToInt32(CCommonConstants.ContractType.CON_FARMTH))
            {
                nIndex = 2;
            }
            // The position must fall inside the list. For example, CON_FARMTH maps to 2, which is
            // valid with three entries but becomes -1 with two. A count of 0 makes every type
            // return -1. The method is static and reads nothing but its arguments.
            if (nIndex >= f_nCount)
            {
                nIndex = -1;
            }
            return nIndex;
        }

        //returns 1 when the key needs a new broadcast for the market watch, else 0
        private int GetNewBCastCountForIntegrity(string f_strKey, CListViewControl f_lvwControl, Hashtable f_hashKeys)
        {
            // Trimming makes a padded key compare equal to its trimmed form in the broadcast
            // monitor, the list view and the hash table. The trimmed key is also the form the
            // table stores.
            string strKey = f_strKey.Trim();
            // A key the monitor already broadcasts normally costs nothing new and returns 0. It is
            // still counted only when IsLastInstances returns 1 and this list view already holds
            // an item with that key; both conditions must hold.
            if (m_objControlBCastMonitor.IsKeyExistForFixedBCast(strKey) != 0)
            {
                //we are checking for the existence only at the very last instance
                if (1 != m_objControlBCastMonitor.IsLastInstances(strKey) || !((ListView)f_lvwControl).Items.ContainsKey(strKey))
                {
                    return 0;
                }
            }
            // With a table, a key counts only on its first appearance in this call. With null,
            // every call that gets this far returns 1.
            if (f_hashKeys != null)
            {
                if (f_hashKeys.ContainsKey(strKey))
                {
                    return 0;
                }
                // The key is recorded only when it is about to be counted, so a key turned away by
                // the monitor test is not stored. For example, keys K, K, L with a table give 1,
                // 0, 1, a total of 2; the same keys with null give 3.
                f_hashKeys.Add(strKey, strKey);
            }
            // 1 stands for one new broadcast that opening the portfolio would add to the
            // market-watch total.
            return 1;
        }
	}
}
