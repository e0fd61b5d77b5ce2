/*
 * Fills the quote form's display fields for one scrip from a feed record and a "|"-separated key
 * whose first two parts are an exchange code and an indicator type. A switch on the exchange
 * chooses which byte fields become the exchange label, symbol, instrument, underlying name and
 * trading type. It then makes sure a scrip details object exists, asking the OnRequestScripDetails
 * handler to fill it the first time, and for some exchanges merges contract data from the feed
 * into it. Lot, freeze, face value, coupon and tick size are scaled and formatted, units are
 * normalised, and seconds-based dates become text. Later steps read fields written by earlier
 * ones, so the order of the steps matters.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using ZedGraph;

namespace TickerPlant_UI
{
    #region "FrmGetQuotes"

    //This form displays all quote details for a scrip.
    public partial class CFrmGetQuotes : frmUIBaseAsync ,IGeneralUIWindow
    {
        #region "Methods"
        /// <summary>
        /// Writes its results into the form's m_str fields rather than returning them, and returns
        /// 0 on every path that completes. Fields that a branch does not touch keep whatever an
        /// earlier call left in them.
        /// </summary>
        public short FillSearchFields(CCommonFeedDataInfo f_objCommonFeedDataInfo, string f_strKeyInfo)
        {
            // The key must hold at least two parts, for example "12|3|..." gives exchange 12 and
            // indicator 3. With fewer parts the index below throws, and a part that is not a
            // number makes Convert.ToInt32 throw.
            string[] strInputKey = f_strKeyInfo.Split('|');
            int nExchangeCode = System.Convert.ToInt32(strInputKey[0]);
            // Only the CCIL branch fills this, with the maturity date text that goes into the
            // NDSOM symbol.
            string strKeyPriceInfo="";
			int nIndicatorTypes = System.Convert.ToInt32(strInputKey[1]);
			// Enum.Parse accepts any integer string, even one with no matching ExchangeCode
			// member; such a value matches no case, so nothing in the switch is set.
			switch ((ExchangeCode)Enum.Parse(typeof(ExchangeCode),nExchangeCode.ToString()))
			{
                case ExchangeCode.BSECOM:
					m_strExchange = "BSECOM";
					// Stock Name
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					// The underlying name is simply the cleaned symbol here, with no backslash or
					// colon handling.
					m_strCmdtyUnderLyingName = m_strSymbol;

					break;
                case ExchangeCode.NSECOM:
					m_strExchange = "NSECOM";
					// Stock Name
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;

					break;
                case ExchangeCode.ICEX:
					m_strExchange = "ICEX";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;
                case ExchangeCode.BSE:
					m_strExchange = "BSE";
					// Stock Name
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					// Unlike the neighbouring cases, the BSE case leaves m_strCmdtyUnderLyingName
					// as it was.
					break;

                case ExchangeCode.NSE:
					m_strExchange = "NSE";

					// Stock Name
					m_strSymbol =  CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					
					break;

                case ExchangeCode.NSECUR:
					// The label shown differs from the enum name: NSECUR is shown as "NSE-CUR".
					m_strExchange = "NSE-CUR";

					// Stock Name
					m_strSymbol =  CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					
					break;

				case ExchangeCode.MCX:
					m_strExchange = "MCX";
					// Instrument is read only in some cases; in the others m_strInstrument keeps
					// its previous value unless a later step overwrites it.
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					//extracting CmdtyUnderLyingName from SymbolInfo 
					m_strCmdtyUnderLyingName = m_strSymbol;

					break;

				case ExchangeCode.MCXSX:
					
					m_strExchange = "MCX-SX";
					// This price quote unit can be replaced further down, when the units are taken
					// from the scrip details object.
					m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btPriceQuotationUnit);
					m_strSymbol =   CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);	
					// An empty symbol leaves the underlying name from an earlier call in place
					// instead of clearing it.
					if(m_strSymbol != "")
					{
						m_strCmdtyUnderLyingName = m_strSymbol;
					}
					break;
				case ExchangeCode.NCDEX:
					m_strExchange = "NCDEX";
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					//extracting CmdtyUnderLyingName from SymbolInfo 
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;

				case ExchangeCode.COMEX:
              
					m_strExchange = "COMEX";
					// The symbol is trimmed, but the underlying name below is built from the
					// untrimmed text.
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo).Trim();
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					// Symbol info for commodity images
					string strSymbolInfo=CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
                    strSymbolInfo = strSymbolInfo.Replace("\\"," ");
                    // Removes everything from just after the first space up to and including the
                    // first ':'. For example "GC\Z5:GOLD" becomes "GC Z5:GOLD" after the backslash
                    // swap, and then "GC GOLD". If no ':' lies after the first space, nothing is
                    // removed.
                    if (strSymbolInfo.IndexOf(":") > strSymbolInfo.IndexOf(" "))
                        strSymbolInfo=strSymbolInfo.Remove(strSymbolInfo.IndexOf(" ")+1,strSymbolInfo.IndexOf(":")-strSymbolInfo.IndexOf(" "));
					m_strCmdtyUnderLyingName =strSymbolInfo;
                    // The ETH test runs on the cut name, so text removed by the cut cannot set
                    // ETH; anything without "ETH" is treated as RTH.
                    if (strSymbolInfo.Contains("ETH"))
					{
						 m_strTradingType = "ETH";
					}
					else
					{
						 m_strTradingType = "RTH";
					}
					break;

				case ExchangeCode.NYMEX:

					m_strExchange = "NYMEX";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
                    // Unlike COMEX, this case also records the option type.
                    m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					 // Symbol info for commodity images
                    string strUnderlyName = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
                    strUnderlyName = strUnderlyName.Replace("\\"," ");
                    // Same cut as for COMEX: the text between the first space and the first colon
                    // is dropped, and a name without a ':' after the first space is kept whole.
                    if (strUnderlyName.IndexOf(":") > strUnderlyName.IndexOf(" "))
                        strUnderlyName=strUnderlyName.Remove(strUnderlyName.IndexOf(" ")+1,strUnderlyName.IndexOf(":")-strUnderlyName.IndexOf(" "));
					m_strCmdtyUnderLyingName =strUnderlyName;
					// Trading type
					if(strUnderlyName.Contains("ETH"))
					{
						m_strTradingType = "ETH";
					}
					else
					{
						m_strTradingType = "RTH";
					}
					break;

				case ExchangeCode.FOREX:

					m_strExchange = "FOREX";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo );

					break;

				case ExchangeCode.FOREXSPOT:
			
					m_strExchange = "INTL.SPOT";
                   // This case and FIMMDA take the symbol from the description field, not from the
                   // symbol info field.
                   m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolDescription);
					break;

				case ExchangeCode.LME:

					m_strExchange = "LME";					
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName =m_strSymbol;
					break;

				case ExchangeCode.MoneyMkt:
					
					// Reference rate messages are shown under the MoneyMkt label; every other
					// indicator is shown as FOREX and uses the plain symbol field instead of the
					// symbol info field.
					if(nIndicatorTypes == (int)Indicatortype.MsgReferenceRate)
					{	
						m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
						m_strExchange = "MoneyMkt";
					}
					else
					{
						m_strExchange = "FOREX";
                        m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
					}

					break;
				case ExchangeCode.MoneyMktPRD:

					m_strExchange = "MoneyMkt";
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					break;
				case ExchangeCode.CCIL:
					
					m_strExchange = "CCIL";
					// Indicator 1 builds an NDSOM symbol from many fields, 2 uses the bare symbol,
					// 3 a TREPS symbol, 8 a CROMS symbol, and any other value the bare symbol.
					if (nIndicatorTypes == 1)
					{
						// The date is both days and months equal to 1, so the parse gives 1
						// January 1980 whichever order the culture reads; the maturity is stored
						// as seconds after that moment.
						DateTime dtMaturityDate = Convert.ToDateTime("01/01/1980");
						dtMaturityDate = dtMaturityDate.AddSeconds(f_objCommonFeedDataInfo.m_nMaturityDate);
						string strSettlementIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSettlementIndicator);
						// Settlement codes other than the three listed are shown unchanged.
						if (strSettlementIndicator == "T1XX")
						{
							strSettlementIndicator = "T+1";
						}
						else if (strSettlementIndicator == "T2XX")
						{
							strSettlementIndicator = "T+2";
						}
						else if (strSettlementIndicator == "T0XX")
						{
							strSettlementIndicator = "T+0";
						}
						// The maturity prints as day, short month and year with no spaces,
						// upper-cased, for example 86400 seconds gives "02JAN1980".
						strKeyPriceInfo = dtMaturityDate.Date.ToString("ddMMMyyyy").ToUpper();
						string strSymbolType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolType);
						// Each part is separated by one space; "XX" padding is stripped from the
						// instrument and its indicator but not from the other parts.
						string strNdsomDetails = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument).Replace("XX", "") + " " +
							CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrumentIndicator).Replace("XX", "") + " " +
							strKeyPriceInfo + " " +
							CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btMarketTypes_CCIL) + " " +
							CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btBookIndicator) + " " +
							strSettlementIndicator;
						// The "Y" type appends "Y NDSOM" directly to the symbol, while "P" puts a
						// space before NDSOM; any other type leaves m_strSymbol with its previous
						// value.
						if (strSymbolType == "Y")
						{
							m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo) + "Y NDSOM " + strNdsomDetails;
						}
						else if (strSymbolType == "P")
						{
							m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo) + " NDSOM " + strNdsomDetails;
						}
					}
					else if (nIndicatorTypes == 2)
					{
                        m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					}
					else if (nIndicatorTypes == 3)
					{
						string strSettlementIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSettlementIndicator);
						// Only T1XX and T0XX are mapped here; T2XX is shown as it arrives.
						if (strSettlementIndicator == "T1XX")
						{
							strSettlementIndicator = "T+1";
						}
						else if (strSettlementIndicator == "T0XX")
						{
							strSettlementIndicator = "T+0";
						}
						m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo) + " TREPS " + strSettlementIndicator;
					}
					else if (nIndicatorTypes == 8)
					{
						string strSettlementIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSettlementIndicator);
						string strRepoIndicator = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btCCILREPOIndicator);
						if (strSettlementIndicator == "T1XX")
						{
							strSettlementIndicator = "T+1";
						}
						else if (strSettlementIndicator == "T0XX")
						{
							strSettlementIndicator = "T+0";
						}
						// SPCL repos also show the instrument indicator without its "XX" padding;
						// FREE repos stop at the settlement; any other repo indicator leaves
						// m_strSymbol unchanged.
						if (strRepoIndicator == "SPCL")
						{
							m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo) + " CROMS " + strRepoIndicator + " " + strSettlementIndicator + " " + CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrumentIndicator).Replace("XX", "");
						}
						else if (strRepoIndicator == "FREE")
						{
							m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo) + " CROMS " + strRepoIndicator + " " + strSettlementIndicator;
						}
					}
					else
					{
                        m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					}

					break;

				case ExchangeCode.TULLET:

					m_strExchange = "TULLETT";
                        m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					break;

				case ExchangeCode.FIMMDA:

					m_strExchange = "FIMMDA";
                   m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolDescription);
					break;
				case ExchangeCode.CMOTS:
					//Changed to connect with the CMOTS news.
					if (nIndicatorTypes == (int)Indicatortype.MsgCurrencyDesc)
						m_strExchange = "FOREX";
					else if (nIndicatorTypes == (int)Indicatortype.MsgMonyMktDescNews)
						m_strExchange = "MoneyMkt";
					else if (nIndicatorTypes == (int)Indicatortype.MsgCommodityDesc)
						m_strExchange = "CMDTY";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbol);
					break;
				case ExchangeCode.SGX:
					 m_strExchange = "SGX";
					 m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					 m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					 m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
						// Commodity image name
					 	string strCmdtyName = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
						strCmdtyName = strCmdtyName.Replace("\\"," ");
						// Everything up to and including the first colon is dropped, so
						// "AB\CD:XYZ" becomes "XYZ"; with no colon IndexOf gives -1, the count is
						// 0 and nothing is removed.
						strCmdtyName = strCmdtyName.Remove(0,strCmdtyName.IndexOf(":")+1);
						m_strCmdtyUnderLyingName = strCmdtyName;
					 // Trading type
					 if(strCmdtyName.Contains("ETH"))
					 {
						 m_strTradingType = "ETH";
					 }
					 else
					 {
						 m_strTradingType = "RTH";
					 }

					 break;
				case ExchangeCode.ICE :
					m_strExchange = "ICE";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					//  Symbol info for commodity images
					string strUnderLyName =  CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					// Only backslashes are swapped; no colon cut is made, so the whole symbol text
					// becomes the underlying name.
					strUnderLyName=strUnderLyName.Replace("\\"," ");
					
					m_strCmdtyUnderLyingName = strUnderLyName;
					 // Trading type
					 if(strUnderLyName.Contains("ETH"))
					 {
						 m_strTradingType = "ETH";
					 }
					 else
					 {
						 m_strTradingType = "RTH";
					 }

					break;
				case ExchangeCode.NMCE:
					m_strExchange = "NMCE";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					 // Symbol info for commodity images
					string strCmdty = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					 strCmdty=strCmdty.Replace("\\"," ");
					m_strCmdtyUnderLyingName = strCmdty;
					// Both units are upper-cased here, and a later check on the segment id in the
					// message header reads them from the feed again.
					m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btPriceQuotationUnit);
					m_strCmdtyTradingUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btTradingUnit);
					m_strCmdtyPriceQuoteUnit = m_strCmdtyPriceQuoteUnit.ToUpper();
					m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.ToUpper();
					break;

				case ExchangeCode.CBOT:

					m_strExchange = "CBOT";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    // Symbol info for commodity images
                    string strSymbolInfoName=CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
                    strSymbolInfoName=strSymbolInfoName.Replace("\\"," ");
                    m_strCmdtyUnderLyingName = strSymbolInfoName;
                    // ETH is tested first, so a name containing both ETH and RTH counts as ETH; a
                    // name with none of the three tokens leaves the trading type unchanged.
                    if (strSymbolInfoName.Contains("ETH"))
					{
						 m_strTradingType = "ETH";
					}
                    else if (strSymbolInfoName.Contains("RTH"))
					{
						 m_strTradingType = "RTH";
					}
                    else if (strSymbolInfoName.Contains("COMP"))
                    {
                        m_strTradingType = "COMP";
                    }
					break;

				case ExchangeCode.CME:

					m_strExchange = "CME";
					// The symbol comes from the display symbol field, while the underlying name
					// still comes from the symbol info field.
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btDisplaySymbol);
					m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					// Symbol info for commodity images
					string strSymbInfo =CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);

					//extracting CmdtyUnderLyingName from SymbolInfo 
					strSymbInfo = strSymbInfo.Replace("\\"," ");
					m_strCmdtyUnderLyingName = strSymbInfo;
					if(strSymbInfo.Contains("ETH"))
					{
						m_strTradingType = "ETH";
					}
					else
					{
						m_strTradingType = "RTH";
					}
					break;
				case ExchangeCode.BURSAMALAYSIA:

					m_strExchange = "BURSAMALAYSIA";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btDisplaySymbol);
					m_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btOptionType);
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    // Symbol info for commodity images
					string strSymblInfo = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					//extracting CmdtyUnderLyingName from SymbolInfo 
					strSymblInfo = strSymblInfo.Replace("\\"," ");
					m_strCmdtyUnderLyingName = strSymblInfo;
					// Unlike CBOT, a name with neither ETH nor RTH falls back to COMP rather than
					// keeping the old value.
					if(strSymblInfo.Contains("ETH"))
					{
						m_strTradingType = "ETH";
					}
					else if(strSymblInfo.Contains("RTH"))
					{
						m_strTradingType = "RTH";
					}
					else
					{
						m_strTradingType = "COMP";
					}
					break;

				case ExchangeCode.SMX:

					m_strExchange = "SMX";
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
                    m_strCmdtyUnderLyingName = m_strSymbol;
                    break;
				case ExchangeCode.LIFFE:
					m_strExchange = "LIFFE";
					// An empty instrument field keeps the earlier m_strInstrument instead of
					// blanking it; BSECUR and BSEINX do the same.
					if(CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument)!="")
					{
						m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					}
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;

				case ExchangeCode.DGCX:

					m_strExchange = "DGCX";
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btPriceQuotationUnit);
					break;

				case ExchangeCode.INSURANCE:
					
					m_strExchange = "INSURANCE";
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					break;
			
				case ExchangeCode.MF:
					
					m_strExchange = "Mutual Fund";
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					break;

				case ExchangeCode.GBOT :
				
					m_strExchange = "GBOT";
                    m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;
				case ExchangeCode.BFX :
					m_strExchange = "BFX";
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;
				case ExchangeCode.BSECUR:
					m_strExchange = "BSE-CUR";
					m_strSymbol =  CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					if(CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument)!="")
					{
						m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					}
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;

				case ExchangeCode.BSEINX:
					m_strExchange = "BSE-INX";
					m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					if(CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument)!="")
					{
						m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					}
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;
				case ExchangeCode.DCE:
					m_strExchange = "DCE";

					// No backslash swap is made here, and the untrimmed symbol info becomes the
					// underlying name as it is.
					m_strSymbol =CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo).Trim();
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
					// Symbol info for commodity images
					string strSymbolinformation = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					//extracting CmdtyUnderLyingName from SymbolInfo 
					m_strCmdtyUnderLyingName = strSymbolinformation;
					if(strSymbolinformation.Contains("ETH"))
					{
						m_strTradingType = "ETH";
					}
					else
					{
						m_strTradingType = "RTH";
					}
					break;

				case ExchangeCode.CSE:

					m_strExchange = "CSE";
					m_strSymbol =CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					// Symbol info for commodity images
					string strSymbolInformation1 = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					//extracting CmdtyUnderLyingName from SymbolInfo 
					m_strCmdtyUnderLyingName = strSymbolInformation1;
					break;
		
				case ExchangeCode.ACE:

					m_strExchange = "ACE";
					m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btInstrument);
                    m_strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btSymbolInfo);
					m_strCmdtyUnderLyingName = m_strSymbol;
					break;
			}
			// The details object is created and requested only once per form; later calls reuse
			// it, so data from the first request stays in place. The handler gets it by ref and
			// may replace it; with no handler it stays a new, empty object.
			if(m_objGetQuoteScripDataInfo == null)
			{
				m_objGetQuoteScripDataInfo = new CGetQuoteScripDataInfo();
				if (OnRequestScripDetails != null)
				{
					OnRequestScripDetails(f_strKeyInfo, ref m_objGetQuoteScripDataInfo);
				}
			}
                // For these exchanges the contract data of the feed record overwrites the details
                // object field by field.
                if ((int)ExchangeCode.MCX == nExchangeCode || (int)ExchangeCode.NCDEX == nExchangeCode || (int)ExchangeCode.NSE == nExchangeCode || (int)ExchangeCode.BSE == nExchangeCode || (int)ExchangeCode.LME == nExchangeCode || (int)ExchangeCode.ACE==nExchangeCode )
			{
				m_objGetQuoteScripDataInfo.m_btDeliveryUnit = f_objCommonFeedDataInfo.m_btDeliveryUnit;
				m_objGetQuoteScripDataInfo.m_btInstrumentName = f_objCommonFeedDataInfo.m_btInstrument;
				m_objGetQuoteScripDataInfo.m_btPriceQuoteUnit = f_objCommonFeedDataInfo.m_btPriceQuotationUnit;
				m_objGetQuoteScripDataInfo.m_btTradingUnit = f_objCommonFeedDataInfo.m_btTradingUnit;
				m_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate = f_objCommonFeedDataInfo.m_nTenderPeriodStartDate;
				m_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate = f_objCommonFeedDataInfo.m_nTenderPeriodEndDate;
				m_objGetQuoteScripDataInfo.m_nDeliveryStartDate = f_objCommonFeedDataInfo.m_nDeliveryStartDate;
				m_objGetQuoteScripDataInfo.m_nDeliveryEndDate = f_objCommonFeedDataInfo.m_nDeliveryEndDate;
				m_objGetQuoteScripDataInfo.m_nContractStartDate = f_objCommonFeedDataInfo.m_nContractStartDate;
				m_objGetQuoteScripDataInfo.m_nTickSize = f_objCommonFeedDataInfo.m_nTickSize;
                // A market lot already supplied by the details request wins; the feed's minimum
                // lot is only a fallback when it is 0.
                if (m_objGetQuoteScripDataInfo.m_nMarketLot==0)
                    m_objGetQuoteScripDataInfo.m_nMarketLot = f_objCommonFeedDataInfo.m_nMinimumLotQuantity;
				m_objGetQuoteScripDataInfo.m_nContractEndDate = f_objCommonFeedDataInfo.m_nContractEndDate;
				m_objGetQuoteScripDataInfo.m_nFaceValue = f_objCommonFeedDataInfo.m_nFaceValue;
				m_objGetQuoteScripDataInfo.m_nIssuedCapital = f_objCommonFeedDataInfo.m_nIssuedCapital;
				m_objGetQuoteScripDataInfo.m_nQuantityFreezed = f_objCommonFeedDataInfo.m_nFreezePercent;
			}	
			else  if(((int)ExchangeCode.MCXSX == nExchangeCode && nIndicatorTypes == 4) || nIndicatorTypes == 5)
			{
				if(f_objCommonFeedDataInfo.m_nMinimumLotQuantity!=0)
					m_objGetQuoteScripDataInfo.m_nMarketLot = f_objCommonFeedDataInfo.m_nMinimumLotQuantity;
				if(f_objCommonFeedDataInfo.m_nContractStartDate != 0)
					m_objGetQuoteScripDataInfo.m_nContractStartDate = f_objCommonFeedDataInfo.m_nContractStartDate;
			}

			double dblPrickTick=0,dblQuantityFreezed=0,dblFaceValue=0,dblCouponRate=0;
			DateTime tm;
			DateTime tm1;

			// This is always set, and shows "0" when no lot is known.
			m_strMarketLot= m_objGetQuoteScripDataInfo.m_nMarketLot.ToString();
			if(m_objGetQuoteScripDataInfo.m_nIssuedCapital !=0)
			{
				m_strIssuedCapital = m_objGetQuoteScripDataInfo.m_nIssuedCapital.ToString();
			}

            // quantity Freezed
			if(m_objGetQuoteScripDataInfo.m_nQuantityFreezed !=0)
			{
				// The freeze value is held in hundredths: 2550 becomes 25.50 and prints as
				// "25.50".
				dblQuantityFreezed = Math.Round((m_objGetQuoteScripDataInfo.m_nQuantityFreezed / 100.0),2);
				m_strFreezeQty = dblQuantityFreezed.ToString("0.00").Trim();
			}

			// Face Value 
			if(m_objGetQuoteScripDataInfo.m_nFaceValue !=0)
			{
				// For exchange code 4 with indicator 4 or 6 the face value is already in units and
				// is only rounded; every other case holds hundredths, so 1000 prints as "10.00".
				if(nExchangeCode == 4)
				{
					if(nIndicatorTypes == 4 || nIndicatorTypes == 6)
					{
						dblFaceValue = Math.Round(m_objGetQuoteScripDataInfo.m_nFaceValue , 2);
						m_strFaceValue = dblFaceValue.ToString("0.00").Trim();
					}
					else
					{
						dblFaceValue = Math.Round((m_objGetQuoteScripDataInfo.m_nFaceValue / 100.0),2);
						m_strFaceValue = dblFaceValue.ToString("0.00").Trim();
					}
				}
				else
				{
					dblFaceValue = Math.Round((m_objGetQuoteScripDataInfo.m_nFaceValue / 100.0),2);
					m_strFaceValue = dblFaceValue.ToString("0.00").Trim();;
				}
			}

			// Market Watch Tullett Fields
			if(nExchangeCode==41)
			{
				// The ISIN is read here and again, without this null check, in the TULLETT segment
				// block further down.
				if(m_objGetQuoteScripDataInfo.m_btISIN != null)
				{
					m_strTullettISIN=CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btISIN);
				}
				if(m_objGetQuoteScripDataInfo.m_nCouponRate!=0)
				{
					// The coupon is held in ten-thousandths: 75000 gives 7.5 and prints as
					// "7.5000".
					dblCouponRate=Math.Round((m_objGetQuoteScripDataInfo.m_nCouponRate / 10000.0),4);
					m_strTullettCouponRate=dblCouponRate.ToString("0.0000");
				}
				if(m_objGetQuoteScripDataInfo.m_nMaturityDate!=0)
				{
					// Maturity and listing dates are seconds after 1 January 1980, printed without
					// spaces and upper-cased.
					tm=new DateTime(1980,1,1);
					if(m_objGetQuoteScripDataInfo.m_nMaturityDate!=0)
						m_strTullettMaturityDate=tm.AddSeconds(m_objGetQuoteScripDataInfo.m_nMaturityDate).ToString("ddMMMyyyy").ToUpper();
				}
				if(m_objGetQuoteScripDataInfo.m_nListingDate!=0)
				{
					tm1=new DateTime(1980,1,1);
					if(m_objGetQuoteScripDataInfo.m_nListingDate!=0)
						m_strTullettListingDate=tm1.AddSeconds(m_objGetQuoteScripDataInfo.m_nListingDate).ToString("ddMMMyyyy").ToUpper();
				}
			}
			// Tick Size LDS Starts Nov 2007
			if((nExchangeCode == 34 && nIndicatorTypes != 3 && nIndicatorTypes != 4) || nExchangeCode == 35 || nExchangeCode == 68)
			{
				// These codes hold the tick in ten-thousandths, so 25 gives 0.0025; code 68 prints
				// only two decimals, so the same tick shows as "0.00". Code 34 with indicator 3 or
				// 4 skips this branch and falls through to the hundredths branch at the end.
				dblPrickTick = Math.Round(m_objGetQuoteScripDataInfo.m_nTickSize / 10000.0,4);
				if(nExchangeCode==68)
				{
					m_strPrickTick = dblPrickTick.ToString("0.00").Trim();
				}
				else
				{
					m_strPrickTick = dblPrickTick.ToString("0.0000").Trim();
				}
			}
			
			else if (nExchangeCode == 55 || nExchangeCode == 52 ||nExchangeCode == 56  || nExchangeCode == 60 )
			{
				// For these codes the tick is scaled by the feed's price multiplier instead of a
				// fixed divisor, then rounded to four places.
				dblPrickTick = Math.Round(m_objGetQuoteScripDataInfo.m_nTickSize * f_objCommonFeedDataInfo.m_nPriceMultiplier, 4);
				m_strPrickTick = dblPrickTick.ToString("0.0000").Trim();
			}
	
			// Tick Size LDS Ends Nov 2007
			// For British Pound Price Tick Size has to be in decimals like 0.0005
			
			else if(nExchangeCode == 36)
			{
				// The divisor here is ten million, so a raw 5000 gives 0.0005.
				dblPrickTick = Math.Round(m_objGetQuoteScripDataInfo.m_nTickSize / 10000000.0,4);
				m_strPrickTick = dblPrickTick.ToString("0.0000").Trim();
			}
			else if(nExchangeCode == 69)
			{
                // Code 69 uses the raw tick without scaling, printed with two decimals.
                dblPrickTick = m_objGetQuoteScripDataInfo.m_nTickSize;
				m_strPrickTick = dblPrickTick.ToString("0.00").Trim();
			}
            else if (nExchangeCode != 57)
            {
                // Every remaining code except 57 holds the tick in hundredths: 5 gives 0.05.
                dblPrickTick = Math.Round(m_objGetQuoteScripDataInfo.m_nTickSize / 100.0, 2);
                m_strPrickTick = dblPrickTick.ToString("0.00").Trim();
            }
				// Condition for DCE PriceQuotationUnit if it is  empty
            if(nExchangeCode == 57)
            {
                // Code 57 never gets a numeric tick; its units and tick come as text from the DCE
                // fields, and only when no price quote unit is already set.
                if (m_strCmdtyPriceQuoteUnit == "")
                {
                    m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btDCEPriceQuote);
                    m_strCmdtyTradingUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btDCETradingUnit);
                    m_strPrickTick = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btDCETickSize);
                }
            }
            else if (nExchangeCode != 34 && nIndicatorTypes != 3 && nIndicatorTypes != 5)
            {
                m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btPriceQuoteUnit);
                m_strCmdtyTradingUnit = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btTradingUnit);
                m_strCmdtyDeliveryUnit = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btDeliveryUnit);
             }
            
            // This test uses the segment id in the message header, and it runs after the step
            // above, so NMCE records end up with the feed's own upper-cased units again.
            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId == (int)SegmentType.NMCE)
            {
                m_strCmdtyPriceQuoteUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btPriceQuotationUnit);
                m_strCmdtyTradingUnit = CCommonFunctions.RemoveTrailingNullChar(f_objCommonFeedDataInfo.m_btTradingUnit);
                m_strCmdtyPriceQuoteUnit = m_strCmdtyPriceQuoteUnit.ToUpper();
                m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.ToUpper();
            }
			// Mapping Kg and KGS for Agri Symbols Starts
			string strPriceQuoteUnitInfo = "";
            // The unit text after the first separator is taken and tidied. For "Rs/10KGS" the part
            // is "10KGS", its two leading digits are split off as "10 KGS", and the KGS rule below
            // makes it "10 KG". Text with no separator is kept whole and is not upper-cased.
            if (f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nSegmentId != (int)SegmentType.DCE &&  m_strCmdtyPriceQuoteUnit != "")
			{
				// This first split stays in use when the text holds neither separator, giving one
				// element; only the element after the first separator is used later.
				string [] arrQuoteString = m_strCmdtyPriceQuoteUnit.Split('/');
				if (m_strCmdtyPriceQuoteUnit.Contains("/"))
					arrQuoteString = m_strCmdtyPriceQuoteUnit.Split('/');
				else if (m_strCmdtyPriceQuoteUnit.Contains("\\"))
					arrQuoteString = m_strCmdtyPriceQuoteUnit.Split('\\');

				if (arrQuoteString.Length > 1)
				{
					char[] strCharQuoteArray=arrQuoteString[1].ToCharArray();
					int nCharQuoteArrayLength=0;
					// Throws if the text after the separator is empty or only spaces. A unit
					// starting with a letter is upper-cased as it is.
					char chFirstQuoteChar = (char)(arrQuoteString[1].TrimStart().ToCharArray().GetValue(0));
					if((chFirstQuoteChar >= 'A' && chFirstQuoteChar <= 'Z') || (chFirstQuoteChar >= 'a' && chFirstQuoteChar <= 'z'))
					{
						strPriceQuoteUnitInfo = arrQuoteString[1].ToUpper();
					}
					else
					{
						// Counts the leading digits so that a space can be put between a number
						// and the unit that follows it.
						while (nCharQuoteArrayLength < strCharQuoteArray.Length)
						{
							if (strCharQuoteArray[nCharQuoteArrayLength] >= '0' && strCharQuoteArray[nCharQuoteArrayLength] <= '9')
								nCharQuoteArrayLength = nCharQuoteArrayLength + 1;
							else
								break;

						}
						// If every character is a digit, the unit is kept as it is.
						if (nCharQuoteArrayLength < strCharQuoteArray.Length && strCharQuoteArray[nCharQuoteArrayLength] != ' ')
						{
							string _newQuantityPriceQuotes = arrQuoteString[1].Substring(0, nCharQuoteArrayLength);
							strPriceQuoteUnitInfo = _newQuantityPriceQuotes + " " + arrQuoteString[1].Substring(nCharQuoteArrayLength);
							strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.ToUpper();
						}
						else
						{
							strPriceQuoteUnitInfo = arrQuoteString[1].ToUpper();
						}
					}
					
				}
				else
				{
					strPriceQuoteUnitInfo = m_strCmdtyPriceQuoteUnit;
				}
                
				// Dots become spaces and trailing spaces go, so "QTL." becomes "QTL" and then
				// "QUINTAL" below.
				if (strPriceQuoteUnitInfo.Contains("."))
				{
					strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.Replace(".", " ").TrimEnd();
				}
				// Each rule fires if any of the three units holds the token, and it then rewrites
				// all three.
				if(strPriceQuoteUnitInfo.Contains("KGS") || m_strCmdtyTradingUnit.Contains("KGS") || m_strCmdtyDeliveryUnit.Contains("KGS"))
				{
					strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.Replace("KGS","KG");
					m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.Replace("KGS","KG");
					m_strCmdtyDeliveryUnit = m_strCmdtyDeliveryUnit.Replace("KGS","KG");
				}
				// GMS is handled before GM; in the other order "GMS" would become "GRMSS". After
				// this step "GRMS" no longer holds "GM", so the next rule leaves it alone.
				if(strPriceQuoteUnitInfo.Contains("GMS") || m_strCmdtyTradingUnit.Contains("GMS") || m_strCmdtyDeliveryUnit.Contains("GMS"))
				{
					strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.Replace("GMS","GRMS");
					m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.Replace("GMS","GRMS");
					m_strCmdtyDeliveryUnit = m_strCmdtyDeliveryUnit.Replace("GMS","GRMS");
				}
				if(strPriceQuoteUnitInfo.Contains("GM") || m_strCmdtyTradingUnit.Contains("GM")|| m_strCmdtyDeliveryUnit.Contains("GM"))
				{
					strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.Replace("GM","GRMS");
					m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.Replace("GM","GRMS");
					m_strCmdtyDeliveryUnit = m_strCmdtyDeliveryUnit.Replace("GM","GRMS");
				}
				if(strPriceQuoteUnitInfo.Contains("QTL") || m_strCmdtyTradingUnit.Contains("QTL")|| m_strCmdtyDeliveryUnit.Contains("QTL"))
				{
					strPriceQuoteUnitInfo = strPriceQuoteUnitInfo.Replace("QTL","QUINTAL");
					m_strCmdtyTradingUnit = m_strCmdtyTradingUnit.Replace("QTL","QUINTAL");
					m_strCmdtyDeliveryUnit = m_strCmdtyDeliveryUnit.Replace("QTL","QUINTAL");
				}
				// Only the price quote unit is written back here; the trading and delivery units
				// were already updated in place.
				m_strCmdtyPriceQuoteUnit =strPriceQuoteUnitInfo;
			}
            //For NCDEX dealout started on 13-09-2008
            if (m_nSegmentId == (int)SegmentType.NCDEX)
            {
                m_strCmdtyTradingUnit = m_strCmdtyDeliveryUnit;
            }
			//For NCDEX dealout ends

            if (m_nSegmentId == (int)SegmentType.NSE || m_nSegmentId == (int)SegmentType.NSECUR || m_nSegmentId == (int)SegmentType.NCX || (m_nSegmentId == (int)SegmentType.MCX && m_nInstrumentType == (int)ExpiryType.ExpiryOption) || m_nSegmentId == (int)SegmentType.BSECUR || m_nSegmentId == (int)SegmentType.BSEINX || m_nSegmentId == (int)SegmentType.NSECOM || m_nSegmentId == (int)SegmentType.BSECOM)
			{
				m_strInstrument = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btInstrumentName);
			}

			//Mapping Kg and KGS for Agri Symbols Ends
			
			//Dates
			DateTime tmGetQSD =new DateTime(1980,1,1);
			// The 1970 base is used only for the contract start date of code 34 with indicator 4;
			// every other date below counts seconds from 1980.
			DateTime tmframe3 = new DateTime(1970,1,1);
			
			// Tender Period Start Date
			if(m_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate != 0)
			{
				// Dates print as day, month and year with spaces, upper-cased: 86400 seconds gives
				// "02 JAN 1980". A zero value leaves the field as it was.
				string strTenderPeriodStartDate = tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nTenderPeriodStartDate).ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyTenderStartDate = strTenderPeriodStartDate;
			}
			
			// Tender Period End Date
			if(m_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate != 0)
			{
				string strTenderPeriodEndDate = tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nTenderPeriodEndDate).ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyTenderEndDate = strTenderPeriodEndDate;
			}
			
			// Delivery Start Date
			if(m_objGetQuoteScripDataInfo.m_nDeliveryStartDate != 0)
			{
				string strDeliveryStartDate = tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nDeliveryStartDate).ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyDeliveryStartDate = strDeliveryStartDate;
			}
			
			// Delivery End Date
			if(m_objGetQuoteScripDataInfo.m_nDeliveryEndDate != 0)
			{
				
				string strDeliveryEndDate = tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nDeliveryEndDate).ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyDeliveryEndDate = strDeliveryEndDate;
			}
			
			// Contract Start Date
			if(m_objGetQuoteScripDataInfo.m_nContractStartDate != 0)
			{
				string strContractStartDate = "";
				if(nExchangeCode == 34 && nIndicatorTypes == 4)
				{
					strContractStartDate = tmframe3.AddSeconds(m_objGetQuoteScripDataInfo.m_nContractStartDate).ToString("dd MMM yyyy").ToUpper();
				}
				else
					strContractStartDate = tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nContractStartDate).ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyContractStartDate = strContractStartDate;
			}
			
			// Contract End Date
			if(m_objGetQuoteScripDataInfo.m_nContractEndDate != 0)
			{
				// Unlike the other dates, the result goes through the method-level tm variable
				// before being formatted.
				tm =tmGetQSD.AddSeconds(m_objGetQuoteScripDataInfo.m_nContractEndDate);
				string strContractEndDate = tm.ToString("dd MMM yyyy").ToUpper();
				m_strCmdtyContractEndDate = strContractEndDate;
			}
			
			// For the TULLETT segment each text field is filled from the details object and its
			// colour reset to the form's ForeColor.
			if(m_nSegmentId == (int)SegmentType.TULLETT)
			{
				m_strTullettLongDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btLongDescription);
				m_ColorTullettLongDescription = this.ForeColor;
				
				m_strTullettTenor = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btTenor);
				m_ColorTullettTenor = this.ForeColor;
				
				m_strTullettBasicCode = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btBasisCode);
				m_ColorTullettBasicCode = this.ForeColor;
				
				m_strTullettBasicCodeDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btBasisCodeDescription);
				m_ColorTullettBasicCodeDescription = this.ForeColor;
				
				m_strTullettExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btExchangeSymbol);
				m_ColorTullettExchangeSymbol = this.ForeColor;
				
				m_strTullettMarketGroup = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btMarketGroup);
				m_ColorTullettMarketGroup = this.ForeColor;
				
				m_strTullettMarketGroupDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btMarketGroupDescription);
				m_ColorTullettMarketGroupDescription = this.ForeColor;
				
				m_strTullettInstrumentCode = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btInstrumentCode);
				m_ColorTullettInstrumentCode = this.ForeColor;
				
				m_strTullettInstrumentCodeDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btInstrumentCodeDescription);
				m_ColorTullettInstrumentCodeDescription = this.ForeColor;
				
				m_strTullettStub = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btStub);
				m_ColorTullettStub = this.ForeColor;
				
				m_strTullettStubDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btStubDescription);
				m_ColorTullettStubDescription = this.ForeColor;
				
				m_strTullettCurrencyCode = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btCurrencyCode);
				m_ColorTullettCurrencyCode = this.ForeColor;

				m_strTullettCurrencyCodeDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btCurrencyCodeDescription);
				m_ColorTullettCurrencyCodeDescription = this.ForeColor;
				
				m_strTullettCountryCode = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btCountryCode);
				m_ColorTullettCountryCode = this.ForeColor;
				
				m_strTullettCountryCodeDescription = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btCountryCodeDescription);
				m_ColorTullettCountryCodeDescription = this.ForeColor;
				
				m_strTullettProductCode = CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btProductCode);
				m_ColorTullettProductCode = this.ForeColor;
				
				m_strTullettISIN= CCommonFunctions.RemoveTrailingNullChar(m_objGetQuoteScripDataInfo.m_btISIN);
				m_ColorTullettISIN = this.ForeColor;
			}
			
			return 0;
		}
        #endregion
    }
    #endregion
}
