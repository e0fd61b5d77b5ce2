/*
 * Loads a user's saved portfolio file and turns its DATA records into lookup keys for five
 * windows: derivative trend, stock trend, online BSE announcements, corporate announcements and
 * daily price trend. Each method looks for the portfolio's .pf file first under the user's
 * Portfolio\Bulk Deal folder and then under Portfolio\Market Watch, parses it as XML, and walks
 * the DATA children of the element named after the portfolio. Each non-blank record is split on
 * '|' into exchange, segment, a mode field and instrument fields. It is kept only if the user
 * holds a privilege for that exchange and segment, and is then turned into a key by that
 * exchange's CreateKey. The key goes into the target window's m_objProfileKeyCollection, while the
 * caller's ArrayList collects each distinct "exchange|segment" pair. The methods share the
 * instance fields m_strUserId and m_objUserPrivilegesInfo; the derivative loader also reads
 * m_nTimeStamp and calls m_objfrmPortfolio_m_eventGetExpiry.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;
using TickerPlant_MCX_SE;
using TickerPlant_UI;
using SelveLor;
using BelbeNor;

namespace BriroDor
{
#region class CMDITerminalApp
	public partial class CMDITerminalApp : Form 
	{
#region Portfolio for Derivatives
		/// <summary>
		/// Fills the derivative trend window from a saved portfolio, loading NSE Fno and MCX_SX
		/// Currency records in GLOBAL mode; any other exchange, segment or mode is read and then
		/// dropped. A leading "n@@" on a record chooses which entry of the instrument's current
		/// expiry list replaces the saved expiry, so the loaded contract can differ from the one
		/// saved. Records whose resulting expiry is rejected by CheckForExpiry are skipped. The
		/// method returns SUCCESS whether or not anything was loaded. Parse, conversion and index
		/// errors surface as exceptions, because nothing here catches them.
		/// </summary>
		public short ProcessDerivativeTrendUserDefinedPortFolio(CFrmDerivativesTrends f_objFrmDerivativeTrend,string f_strPortfolioName,ref System.Collections.ArrayList f_objKeyArrayList)
		{
			// These are overwritten by every record before they are read, so no value carries over
			// from one record to the next.
			int nExchange = 0;
			int nSegment=0;
			// Filled through ref by whichever CreateKey runs. It is read only after a CreateKey
			// call that did not fail, so a stale key from an earlier record is never stored.
			string strKey="";

			System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument(); 
			// A null resolver stops the parser from fetching any external DTD or entity the file
			// refers to, so loading touches only the file read below.
			objXmlDoc.XmlResolver = null;
			// The Bulk Deal folder is tried first and Market Watch is the fallback. A portfolio
			// name that exists in both folders therefore always loads the Bulk Deal copy.
			string strFileName =TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\" +m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";
			// The existence checks run only for a non-empty name. With an empty name, the Bulk
			// Deal path ending in ".pf" is read directly below without checking it.
			if(f_strPortfolioName!="")
			{
                if (!System.IO.File.Exists(strFileName))
                {
                    strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+"\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
                    if (!System.IO.File.Exists(strFileName))
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP, "ProcessDerivativeTrendUserDefinedPortFolio()", "Profile XML Not Exist .", (short)CErrorLog.enuErrorType.Warning);
                        // A missing file is logged only as a warning. The method reports SUCCESS
                        // and leaves both the window's collection and the caller's list untouched.
                        return (short)enuErrorCodes.SUCCESS;
                    }
                }
            }
			// The whole file is read and parsed in one step, so a malformed file throws from
			// LoadXml at this point.
			objXmlDoc.LoadXml(System.IO.File.ReadAllText(strFileName));
			if(objXmlDoc.HasChildNodes)
			{
				// The portfolio element is found by tag name anywhere in the document, and only
				// the first match is used. If no element has that name, the walk is skipped and
				// the method still returns SUCCESS.
				XmlNodeList objXmlNodeList = objXmlDoc.GetElementsByTagName(f_strPortfolioName) ;
				if(objXmlNodeList.Count>0)
				{
					XmlNode objXmlnode = objXmlNodeList.Item(0);
					if(f_strPortfolioName==objXmlnode.Name)
					{
						if(objXmlnode.HasChildNodes)
						{
							// Only the direct children of the portfolio element are visited. Those
							// not named DATA are ignored, so other elements in the file do not
							// affect the result.
							foreach(XmlNode objInfo in objXmlnode)
							{
								if(objInfo.Name=="DATA")
								{
									string strKeyInfoDerivativeTrend  ="" ;
                                    // Zero means the record's saved expiry is used unchanged. A
                                    // positive value comes only from the "@@" prefix and selects
                                    // an entry from the expiry list further down.
                                    int nContractType = 0;
                                    string strData = objInfo.InnerText;
                                    // Records whose text begins with "Blank" are skipped without
                                    // parsing.
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // The layout is "<contract type>@@<record>". For example,
                                        // "2@@5|7|0|..." gives nContractType 2 and leaves
                                        // "5|7|0|..." to be split. Only the text between the first
                                        // and second "@@" is kept as the record.
                                        if (objInfo.InnerText.Contains("@@".ToString()))
                                        {
                                            nContractType = Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // An empty record or a bare "~" is skipped here. Either
                                        // one would split into a single field and throw at the
                                        // strInfo[2] read just below.
                                        if (strData != "" && strData != "~")
                                        {
                                            // Fields 0 and 1 are exchange and segment. Field 2 is
                                            // read as nScripCode, but its only use is as
                                            // nTimeStamp, the mode value switched on below.
                                            string[] strInfo = strData.Split('|');
                                            int nScripCode = Convert.ToInt32(strInfo[2]);
                                            string[] strStrings = strData.Split('|');
                                            nExchange = Convert.ToInt32(strStrings[0]);
                                            nSegment = Convert.ToInt32(strStrings[1]);
                                            int nTimeStamp = nScripCode;
                                            // strData is cut down to "exchange|segment"; for
                                            // example, "5|7|0|..." becomes "5|7". This pair, not
                                            // the full record, is what enters the caller's list,
                                            // so the list holds one entry per distinct pair among
                                            // records that produced a key.
                                            strData = strStrings[0] + Convert.ToString('|') + strStrings[1];
                                            switch(nExchange)
                                            {
                                                case (int)enuExchange.NSE:
                                                    switch(nSegment)
                                                    {
                                                        case (int)enuSegment.Fno:
                                                            // The record is dropped unless the user's NSE Fno
                                                            // privilege is anything other than NOT_ALLOWED.
                                                            if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.NSE,(int)enuSegment.Fno)!=(int)enuPrivileges.NOT_ALLOWED)
                                                            {
                                                                // Only GLOBAL mode is loaded. Any other value in
                                                                // field 2 falls through this switch and adds nothing
                                                                // to either collection.
                                                                switch(nTimeStamp)
                                                                {
                                                                    case (int)enuMode.GLOBAL :

                                                                        // NSE Fno layout: field 3 is the token, 4 the scrip
                                                                        // name, 5 the expiry held in nTimeStamp1, 6 the
                                                                        // value passed as nExpiryDate, and 7 the option
                                                                        // type. Text fields are encoded as ASCII, so any
                                                                        // non-ASCII character becomes '?'.
                                                                        int nToken = Convert.ToInt32(strStrings[3]);
                                                                        byte[] byatScripName = System.Text.Encoding.ASCII.GetBytes(strStrings[4]);
                                                                        int nTimeStamp1 = Convert.ToInt32(strStrings[5]);
                                                                        int nExpiryDate = Convert.ToInt32(strStrings[6]);
                                                                        byte[] byatOptionType= System.Text.Encoding.ASCII.GetBytes(strStrings[7]);
                                                                        string strScripCode = strStrings[4].ToString(); 
                                                                        // With a contract-type prefix, the field 5 expiry is
                                                                        // replaced from the fetched list: ExpiryDate takes
                                                                        // entry 0, NextExpiry entry 1 and ThreeExpiry entry
                                                                        // 2. If the list is too short, the saved value
                                                                        // stays. For example, NextExpiry with a one-entry
                                                                        // list keeps field 5.
                                                                        if(nContractType > 0)
                                                                        {
                                                                            ArrayList objExpList = new ArrayList();
                                                                            // The list starts empty and is filled through the
                                                                            // ref parameter from the scrip name and token. A
                                                                            // lookup that adds nothing leaves the saved expiry
                                                                            // in place.
                                                                            m_objfrmPortfolio_m_eventGetExpiry(nExchange,nSegment,strScripCode,nToken,ref objExpList);
                                                                            if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.ExpiryDate))
                                                                            {
                                                                                if(objExpList.Count > 0)
                                                                                    nTimeStamp1 = Convert.ToInt32(objExpList[0]);
                                                                            }
                                                                            else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.NextExpiry))
                                                                            {
                                                                                if(objExpList.Count > 1)
                                                                                    nTimeStamp1 = Convert.ToInt32(objExpList[1]);
                                                                            }
                                                                            else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.ThreeExpiry))
                                                                            {
                                                                                if(objExpList.Count > 2)
                                                                                    nTimeStamp1 = Convert.ToInt32(objExpList[2]);
                                                                            }
                                                                        }
                                                                        // The flag starts at Yes, so the contract is
                                                                        // rejected only by an explicit No from
                                                                        // CheckForExpiry or by a FAILURE return.
                                                                        short nReturnExpiry = (int)enuSave.Yes;
                                                                        // The chosen expiry is compared against
                                                                        // m_nTimeStamp. Here continue does not just leave
                                                                        // the switch: it moves the foreach on to the next
                                                                        // DATA node, so nothing from this record is stored.
                                                                        if(CCommonFunctions.CheckForExpiry((int)enuExchange.NSE,m_nTimeStamp,nTimeStamp1,ref nReturnExpiry)==(int)enuErrorCodes.FAILURE || nReturnExpiry == (short)enuSave.No)
                                                                            continue;
                                                                        // The same nTimeStamp1 that may have been replaced
                                                                        // above feeds the key. A record with a prefix
                                                                        // therefore produces the key of whichever contract
                                                                        // sits at that position in the expiry list now.
                                                                        if(CNSEFAOTouchlineDetail.CreateKey(nExchange,nSegment,nToken,byatScripName,nTimeStamp1,nExpiryDate,byatOptionType,ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                            continue;
                                                                        strKeyInfoDerivativeTrend = strKey; 
                                                                        // For derivatives, the key is stored as both key and
                                                                        // value. The Contains check keeps an instrument
                                                                        // listed twice in the file from being added a second
                                                                        // time.
                                                                        if(!f_objFrmDerivativeTrend.m_objProfileKeyCollection.Contains(strKeyInfoDerivativeTrend))
                                                                            f_objFrmDerivativeTrend.m_objProfileKeyCollection.Add(strKeyInfoDerivativeTrend,strKeyInfoDerivativeTrend);
                                                                        // The key is stored before this check, so an
                                                                        // instrument still reaches the window when its
                                                                        // exchange|segment pair is already listed. This
                                                                        // continue only avoids a duplicate list entry.
                                                                        if(f_objKeyArrayList.Contains(strData))
                                                                            continue;
                                                                        f_objKeyArrayList.Add(strData);
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                    }
                                                    break;
                                                case (int)enuExchange.MCX_SX :
                                                    switch(nSegment)
                                                    {
                                                        case (int)enuSegment.Currency :
                                                            // The MCX_SX Currency path is gated the same way, on
                                                            // the user's privilege for that exchange and
                                                            // segment.
                                                            if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.MCX_SX,(int)enuSegment.Currency)!=(int)enuPrivileges.NOT_ALLOWED)
                                                            {
                                                                switch(nTimeStamp)
                                                                {
                                                                    case (int)enuMode.GLOBAL :
                                                                        // MCX_SX Currency uses its own layout: field 3 is
                                                                        // the instrument type, 4 the token, 5 the option
                                                                        // type, 6 the expiry and 7 the strike.
                                                                        int nInstrumentType = Convert.ToInt32(strStrings[3]);
                                                                        int nToken = Convert.ToInt32(strStrings[4]);
                                                                        int nExpiryDate = Convert.ToInt32(strStrings[6]);
                                                                        byte[] byatOptionType = System.Text.Encoding.ASCII.GetBytes(strStrings[5]);
                                                                        int nStrike = Convert.ToInt32(strStrings[7]);
                                                                        // As in the NSE branch, the expiry check fails only
                                                                        // on FAILURE or an explicit No.
                                                                        short nReturnExpiry = (int)enuSave.Yes;
                                                                        if(nContractType > 0)
                                                                        {
                                                                            ArrayList objExpList = new ArrayList();
                                                                            // The expiry list is looked up by the token text
                                                                            // alone, and the chosen entry replaces the field 6
                                                                            // expiry rather than a separate timestamp field. The
                                                                            // index rules for ExpiryDate, NextExpiry and
                                                                            // ThreeExpiry match the NSE branch.
                                                                            m_objfrmPortfolio_m_eventGetExpiry(nExchange,nSegment,nToken.ToString(),ref objExpList);
                                                                            if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.ExpiryDate))
                                                                            {
                                                                                if(objExpList.Count > 0)
                                                                                    nExpiryDate = Convert.ToInt32(objExpList[0]);
                                                                            }
                                                                            else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.NextExpiry))
                                                                            {
                                                                                if(objExpList.Count > 1)
                                                                                    nExpiryDate = Convert.ToInt32(objExpList[1]);
                                                                            }
                                                                            else if(nContractType == Convert.ToInt32(CCommonConstants.ContractType.ThreeExpiry))
                                                                            {
                                                                                if(objExpList.Count > 2)
                                                                                    nExpiryDate = Convert.ToInt32(objExpList[2]);
                                                                            }
                                                                        }
                                                                        // A rejection by the expiry check skips to the next
                                                                        // DATA node, exactly as in the NSE branch.
                                                                        if(CCommonFunctions.CheckForExpiry((int)enuExchange.MCX_SX,m_nTimeStamp,nExpiryDate,ref nReturnExpiry)==(int)enuErrorCodes.FAILURE || nReturnExpiry == (short)enuSave.No)
                                                                            continue;
                                                                        // The key combines instrument type, token, option
                                                                        // type, the possibly replaced expiry and the strike.
                                                                        // nStrike is already an int, so the conversion
                                                                        // leaves it unchanged.
                                                                        if(CMCXSEFAOTouchlineDetail.CreateKey(nExchange,nSegment,nInstrumentType,nToken,byatOptionType,nExpiryDate,System.Convert.ToInt32(nStrike),ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                            continue;
                                                                        strKeyInfoDerivativeTrend = strKey; 
                                                                        // The same rule as NSE applies: one entry per key,
                                                                        // with the key as its own value, added before the
                                                                        // pair check.
                                                                        if(!f_objFrmDerivativeTrend.m_objProfileKeyCollection.Contains(strKeyInfoDerivativeTrend))
                                                                            f_objFrmDerivativeTrend.m_objProfileKeyCollection.Add(strKeyInfoDerivativeTrend,strKeyInfoDerivativeTrend);
                                                                        if(f_objKeyArrayList.Contains(strData))
                                                                            continue;
                                                                        f_objKeyArrayList.Add(strData);
                                                                        break;
                                                                }
                                                            }
                                                            break;
                                                    }
                                                    break;
                                            }							
                                        }
                                    }
								}
							}
						}
					}
				}
			}
			// This return is reached after any completed walk, including a file with no matching
			// element or no DATA children, so callers cannot tell from it whether any key was
			// added.
			return (short)enuErrorCodes.SUCCESS;

		}
#endregion
#region Portfolio for Stockwatch
		/// <summary>
		/// Loads a saved portfolio into the stock trend window, handling three equity feeds in
		/// GLOBAL mode: BSE Cash keyed by scrip code, NSE Cash keyed by token and scrip name, and
		/// MCX_SX Equity keyed by token and name. File lookup, the Blank and "@@" handling and the
		/// exchange|segment list work as in the derivative loader. There is no expiry step, and the
		/// value stored against each key is the complete DATA text as saved. It always returns
		/// SUCCESS when no exception escapes.
		/// </summary>
		public short ProcessStockTrendUserDefinedPortFolio(CFrmStockTrend f_objFrmStockTrend,string f_strPortfolioName,ref System.Collections.ArrayList f_objKeyArrayList)
		{
			int nExchange = 0;
			int nSegment=0;
			string strKey="";

			System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument(); 
			// External DTDs and entities stay unresolved here too, so parsing reads only the
			// portfolio file.
			objXmlDoc.XmlResolver = null;
			string strFileName =TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+ "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

			// The same two-folder lookup applies: Bulk Deal first, then Market Watch, and a
			// warning plus SUCCESS when neither file exists.
			if(f_strPortfolioName!="")
			{
				if(!System.IO.File.Exists(strFileName))
				{
                    strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+ "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
					if(!System.IO.File.Exists(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessStockTrendUserDefinedPortFolio()","Profile XML Not Exist .",(short)CErrorLog.enuErrorType.Warning);
						return (short)enuErrorCodes.SUCCESS;
					}
				}
			}
			// A malformed file throws from LoadXml and is not caught in this method.
			objXmlDoc.LoadXml(System.IO.File.ReadAllText(strFileName));
			if(objXmlDoc.HasChildNodes)
			{
				XmlNodeList objXmlNodeList = objXmlDoc.GetElementsByTagName(f_strPortfolioName) ;
				if(objXmlNodeList.Count>0)
				{
					XmlNode objXmlnode = objXmlNodeList.Item(0);
					if(f_strPortfolioName==objXmlnode.Name)
					{
						if(objXmlnode.HasChildNodes)
						{
							// Each DATA child is one record; other children of the portfolio
							// element are passed over.
							foreach(XmlNode objInfo in objXmlnode)
							{
								if(objInfo.Name=="DATA")
								{
									string strKeyInfoStockTrend  ="" ;
                                    string strData = objInfo.InnerText;
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // This copy is taken before the "@@" prefix is removed, so
                                        // the value stored in the window's collection is the
                                        // record exactly as saved. For example, "1@@5|7|0|..." is
                                        // stored whole, while only "5|7|0|..." is parsed.
                                        string strFormattedData = strData;
                                        if (objInfo.InnerText.Contains("@@".ToString()))
                                        {
                                            Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            // Parsing continues on the text after the first "@@".
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // Fields 0 to 2 are exchange, segment and mode. A record
                                        // with fewer than three '|'-separated fields throws at
                                        // these index reads, since this loader has no empty or "~"
                                        // check before them.
                                        string[] strInfo = strData.Split('|');
                                        nExchange = Convert.ToInt32(strInfo[0]);
                                        nSegment = Convert.ToInt32(strInfo[1]);
                                        int nFeedOption = Convert.ToInt32(strInfo[2]);
                                        // As in the derivative loader, only the "exchange|segment"
                                        // pair goes into the caller's list; for example,
                                        // "5|7|0|..." becomes "5|7".
                                        strData = strInfo[0] + Convert.ToString('|') + strInfo[1];
                                        switch (nExchange)
                                        {
                                            case (int)enuExchange.BSE:
                                                switch (nSegment)
                                                {
                                                    case (int)enuSegment.Cash :
                                                        // BSE Cash records are kept only when the user's
                                                        // privilege for them is not NOT_ALLOWED.
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.BSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            // Any mode other than GLOBAL falls through and the
                                                            // record contributes nothing.
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL :
                                                                    // BSE Cash needs only field 3, the scrip code, to
                                                                    // build its key.
                                                                    int nScripCode = Convert.ToInt32(strInfo[3]);
                                                                    if(CBSEEQMarketPictureInfo.CreateKey(nExchange,nSegment,nScripCode,ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    if(!f_objFrmStockTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmStockTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            case (int)enuExchange.NSE :
                                                switch(nSegment)
                                                {
                                                    case (int)enuSegment.Cash:
                                                        // NSE Cash is gated on its own privilege, separately
                                                        // from NSE Fno.
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.NSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL:
                                                                    // NSE Cash reads field 3 as the token and field 4 as
                                                                    // the scrip name, and passes the fixed byte 'N'.
                                                                    // This CreateKey's result is compared with -1 rather
                                                                    // than enuErrorCodes.FAILURE.
                                                                    int nToken=Convert.ToInt32(strInfo[3]);
                                                                    byte[] byatScripName=System.Text.Encoding.ASCII.GetBytes(strInfo[4]); 
                                                                    if(-1==TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchange,nSegment,nToken,byatScripName,Convert.ToByte('N'),ref strKey))
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    // The rule matches BSE: the first record seen for a
                                                                    // key supplies its stored text.
                                                                    if(!f_objFrmStockTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmStockTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;									
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            case (int)enuExchange.MCX_SX :
                                                switch(nSegment)
                                                {
                                                    case (int)enuSegment.Equity:
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.MCX_SX,(int)enuSegment.Equity)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL:
                                                                    // MCX_SX Equity takes the name from field 5, so
                                                                    // field 4 is not read, and passes option type NONE
                                                                    // to the key builder.
                                                                    int nToken=Convert.ToInt32(strInfo[3]);
                                                                    byte[] byatTokenName = System.Text.Encoding.ASCII.GetBytes(strInfo[5]); 
                                                                    // A -1 result skips this record and moves on to the
                                                                    // next DATA node.
                                                                    if(-1==CMCXSEEQTouchlineInfo.CreateKey(nExchange,nSegment,nToken,byatTokenName,Convert.ToByte((short)enuOptionTypes.NONE),ref strKey))
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    if(!f_objFrmStockTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmStockTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    // Listing the pair after the key is stored means
                                                                    // that several instruments on one exchange and
                                                                    // segment produce a single list entry.
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                    }
								}
							}
						}
					}
				}
			}
			// The method returns SUCCESS in every case that reaches here, loaded or not.
			return (short)enuErrorCodes.SUCCESS;

		}
#endregion
#region Portfolio for BSEAnnouncementOnline
		/// <summary>
		/// Fills the online BSE announcement window from a saved portfolio using the stock trend
		/// pipeline, restricted to BSE Cash records in GLOBAL mode. Records for any other exchange
		/// or segment are parsed but add nothing to the window or the caller's list. Each stored
		/// value is the full saved record, prefix included, under the key built from the scrip
		/// code.
		/// </summary>
		public short ProcessBSEAnnouncementOnlinePortfolioInfo(CFrmBSEAnnouncementOnline f_objFrmBSEAnnouncementOnline,string f_strPortfolioName,ref System.Collections.ArrayList f_objKeyArrayList)
		{
			int nExchange = 0;
			int nSegment=0;
			string strKey="";

			System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument(); 
			// As in the other loaders, no external resources are resolved while parsing.
			objXmlDoc.XmlResolver = null;
			string strFileName =TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+  "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

			// Existence checks apply only to a non-empty name, and a missing file in both folders
			// returns SUCCESS after a warning.
			if(f_strPortfolioName!="")
			{
				if(!System.IO.File.Exists(strFileName))
				{
                    strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+ "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
					if(!System.IO.File.Exists(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEAnnouncementOnlinePortfolioInfo()","Profile XML Not Exist .",(short)CErrorLog.enuErrorType.Warning);
						return (short)enuErrorCodes.SUCCESS;
					}
				}
			}
			// The file is parsed whole, and malformed XML throws from here.
			objXmlDoc.LoadXml(System.IO.File.ReadAllText(strFileName));
			if(objXmlDoc.HasChildNodes)
			{
				// Only the first element named after the portfolio is walked.
				XmlNodeList objXmlNodeList = objXmlDoc.GetElementsByTagName(f_strPortfolioName) ;
				if(objXmlNodeList.Count>0)
				{
					XmlNode objXmlnode = objXmlNodeList.Item(0);
					if(f_strPortfolioName==objXmlnode.Name)
					{
						if(objXmlnode.HasChildNodes)
						{
							foreach(XmlNode objInfo in objXmlnode)
							{
								if(objInfo.Name=="DATA")
								{
									string strKeyInfoBSEAnnouncementOnline  ="" ;
                                    string strData = objInfo.InnerText;
                                    // "Blank" records are skipped before any splitting.
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // The full text, including any "@@" prefix, is kept here
                                        // for storage as the value.
                                        string strFormattedData = strData;
                                        if (objInfo.InnerText.Contains("@@".ToString()))
                                        {
                                            Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // A record needs at least three fields to pass these
                                        // reads; the scrip code is read from field 3 later.
                                        string[] strInfo = strData.Split('|');
                                        nExchange = Convert.ToInt32(strInfo[0]);
                                        nSegment = Convert.ToInt32(strInfo[1]);
                                        int nFeedOption = Convert.ToInt32(strInfo[2]);
                                        // The caller's list entry is only "exchange|segment", for
                                        // example "5|7".
                                        strData = strInfo[0] + Convert.ToString('|') + strInfo[1];
                                        switch (nExchange)
                                        {
                                            case (int)enuExchange.BSE:
                                                switch (nSegment)
                                                {
                                                    case (int)enuSegment.Cash :
                                                        // Without a BSE Cash privilege the record is
                                                        // ignored.
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.BSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL :
                                                                    // BSE Cash keys come from field 3 alone.
                                                                    int nScripCode = Convert.ToInt32(strInfo[3]);
                                                                    if(CBSEEQMarketPictureInfo.CreateKey(nExchange,nSegment,nScripCode,ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                        continue;
                                                                    strKeyInfoBSEAnnouncementOnline = strKey; 
                                                                    // The first saved record for a key becomes its
                                                                    // stored value; later duplicates are ignored.
                                                                    if(!f_objFrmBSEAnnouncementOnline.m_objProfileKeyCollection.Contains(strKeyInfoBSEAnnouncementOnline))
                                                                        f_objFrmBSEAnnouncementOnline.m_objProfileKeyCollection.Add(strKeyInfoBSEAnnouncementOnline,strFormattedData);
                                                                    // This stops a repeated exchange|segment pair from
                                                                    // being listed again once the key has been recorded.
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                    }
								}
							}
						}
					}
				}
			}
			// SUCCESS is returned whether or not any record matched.
			return (short)enuErrorCodes.SUCCESS;

		}
#endregion
#region Portfolio for Corporate Announcement
		/// <summary>
		/// Fills the corporate announcement window with the same steps as the online announcement
		/// loader. It handles only BSE Cash records in GLOBAL mode, stores each full saved record
		/// under the key built from its scrip code, and adds each distinct exchange|segment pair to
		/// the caller's list.
		/// </summary>
		public short ProcessBSEAnnouncementPortfolioInfo(CFrmBSEAnnouncements f_objFrmBSEAnnouncement,string f_strPortfolioName,ref System.Collections.ArrayList f_objKeyArrayList)
		{
			int nExchange = 0;
			int nSegment=0;
			string strKey="";

			System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument(); 
			// External entity resolution is disabled before the file is parsed.
			objXmlDoc.XmlResolver = null;
			string strFileName =TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+  "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

			// The Bulk Deal folder comes first and Market Watch second; when neither holds the
			// file, the method returns SUCCESS without loading anything.
			if(f_strPortfolioName!="")
			{
				if(!System.IO.File.Exists(strFileName))
				{
                    strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+ "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
					if(!System.IO.File.Exists(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessBSEAnnouncementOnlinePortfolioInfo()","Profile XML Not Exist .",(short)CErrorLog.enuErrorType.Warning);
						return (short)enuErrorCodes.SUCCESS;
					}
				}

			}
			// Any XML error in the file surfaces as an exception from this call.
			objXmlDoc.LoadXml(System.IO.File.ReadAllText(strFileName));
			if(objXmlDoc.HasChildNodes)
			{
				XmlNodeList objXmlNodeList = objXmlDoc.GetElementsByTagName(f_strPortfolioName) ;
				if(objXmlNodeList.Count>0)
				{
					XmlNode objXmlnode = objXmlNodeList.Item(0);
					if(f_strPortfolioName==objXmlnode.Name)
					{
						if(objXmlnode.HasChildNodes)
						{
							foreach(XmlNode objInfo in objXmlnode)
							{
								if(objInfo.Name=="DATA")
								{
									// Reset for every record, so no key from an earlier record is
									// stored for this one.
									string strKeyInfoBSEAnnouncementOnline  ="" ;
                                    string strData = objInfo.InnerText;
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // The stored value keeps the "@@" prefix, while the fields
                                        // below are read from the text after it.
                                        string strFormattedData = strData;
                                        if (objInfo.InnerText.Contains("@@".ToString()))
                                        {
                                            Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // Field 0 is the exchange, 1 the segment and 2 the mode;
                                        // field 3 is read only on the BSE Cash path.
                                        string[] strInfo = strData.Split('|');
                                        nExchange = Convert.ToInt32(strInfo[0]);
                                        nSegment = Convert.ToInt32(strInfo[1]);
                                        int nFeedOption = Convert.ToInt32(strInfo[2]);
                                        strData = strInfo[0] + Convert.ToString('|') + strInfo[1];
                                        switch (nExchange)
                                        {
                                            case (int)enuExchange.BSE:
                                                switch (nSegment)
                                                {
                                                    case (int)enuSegment.Cash :
                                                        // Users without the BSE Cash privilege get an empty
                                                        // window from this portfolio.
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.BSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL :
                                                                    int nScripCode = Convert.ToInt32(strInfo[3]);
                                                                    // A failed key build skips the record without
                                                                    // touching either collection.
                                                                    if(CBSEEQMarketPictureInfo.CreateKey(nExchange,nSegment,nScripCode,ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                        continue;
                                                                    strKeyInfoBSEAnnouncementOnline = strKey; 
                                                                    // Duplicate keys keep their first stored record.
                                                                    if(!f_objFrmBSEAnnouncement.m_objProfileKeyCollection.Contains(strKeyInfoBSEAnnouncementOnline))
                                                                        f_objFrmBSEAnnouncement.m_objProfileKeyCollection.Add(strKeyInfoBSEAnnouncementOnline,strFormattedData);
                                                                    // Distinct exchange|segment pairs only; a second
                                                                    // record on the same pair still adds its key above.
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                    }
								}
							}
						}
					}
				}
			}
			// The return value is SUCCESS on every path that reaches the end.
			return (short)enuErrorCodes.SUCCESS;
		}
		#endregion
#region Portfolio for Daily Price Trend
		/// <summary>
		/// Fills the daily price trend window from a saved portfolio, handling the same three
		/// equity feeds as the stock trend loader: BSE Cash, NSE Cash and MCX_SX Equity, all in
		/// GLOBAL mode and with the same field layouts. Each key is stored with the full saved
		/// record as its value, and each distinct exchange|segment pair is added to the caller's
		/// list. It always returns SUCCESS when no exception escapes.
		/// </summary>
		public short ProcessDailyPriceTrendPortfolioInfo(CFrmDailyPriceTrend f_objFrmDailyPriceTrend,string f_strPortfolioName,ref System.Collections.ArrayList f_objKeyArrayList)
		{
			int nExchange = 0;
			int nSegment=0;
			string strKey="";

			System.Xml.XmlDocument objXmlDoc = new System.Xml.XmlDocument(); 
			// External DTDs and entities are not fetched while the file is parsed.
			objXmlDoc.XmlResolver = null;
			string strFileName =TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH+  "\\" + m_strUserId + "\\Portfolio\\Bulk Deal\\" + f_strPortfolioName + ".pf";

			// A non-empty name is checked in Bulk Deal and then Market Watch; if it is in neither,
			// a warning is logged and SUCCESS is returned.
			if(f_strPortfolioName!="")
			{
				if(!System.IO.File.Exists(strFileName))
				{
                    strFileName = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\Portfolio\\Market Watch\\" + f_strPortfolioName + ".pf";
					if(!System.IO.File.Exists(strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_FILE_NAME_BROADCAST_APP,"ProcessDailyPriceTrendPortfolioInfo()","Profile XML Not Exist .",(short)CErrorLog.enuErrorType.Warning);
						return (short)enuErrorCodes.SUCCESS;
					}
				}
			}
			// The file is read and parsed in one step, and a parse error is not caught.
			objXmlDoc.LoadXml(System.IO.File.ReadAllText(strFileName));
			if(objXmlDoc.HasChildNodes)
			{
				XmlNodeList objXmlNodeList = objXmlDoc.GetElementsByTagName(f_strPortfolioName) ;
				if(objXmlNodeList.Count>0)
				{
					XmlNode objXmlnode = objXmlNodeList.Item(0);
					if(f_strPortfolioName==objXmlnode.Name)
					{
						if(objXmlnode.HasChildNodes)
						{
							foreach(XmlNode objInfo in objXmlnode)
							{
								if(objInfo.Name=="DATA")
								{
									string strKeyInfoStockTrend  ="" ;
                                    string strData = objInfo.InnerText;
                                    if (!strData.StartsWith("Blank"))
                                    {
                                        // The record is kept as saved, prefix included, to become
                                        // the stored value below.
                                        string strFormattedData = strData;
                                        if (objInfo.InnerText.Contains("@@".ToString()))
                                        {
                                            Convert.ToInt32(strData.Split(new string[] { "@@" }, StringSplitOptions.None)[0]);
                                            strData = strData.Split(new string[] { "@@" }, StringSplitOptions.None)[1];
                                        }
                                        // At least three fields are needed here; the NSE and
                                        // MCX_SX paths read up to fields 4 and 5.
                                        string[] strInfo = strData.Split('|');
                                        nExchange = Convert.ToInt32(strInfo[0]);
                                        nSegment = Convert.ToInt32(strInfo[1]);
                                        int nFeedOption = Convert.ToInt32(strInfo[2]);
                                        // Only the "exchange|segment" pair enters the caller's
                                        // list.
                                        strData = strInfo[0] + Convert.ToString('|') + strInfo[1];
                                        switch (nExchange)
                                        {
                                            case (int)enuExchange.BSE:
                                                switch (nSegment)
                                                {
                                                    case (int)enuSegment.Cash :
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.BSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL :
                                                                    int nScripCode = Convert.ToInt32(strInfo[3]);
                                                                    // BSE Cash keys are built from the scrip code in
                                                                    // field 3.
                                                                    if(CBSEEQMarketPictureInfo.CreateKey(nExchange,nSegment,nScripCode,ref strKey)==(int)enuErrorCodes.FAILURE)
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    if(!f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            case (int)enuExchange.NSE :
                                                switch(nSegment)
                                                {
                                                    case (int)enuSegment.Cash:
                                                        // NSE Cash is loaded only with its own privilege.
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.NSE,(int)enuSegment.Cash)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL:
                                                                    int nToken=Convert.ToInt32(strInfo[3]);
                                                                    byte[] byatScripName=System.Text.Encoding.ASCII.GetBytes(strInfo[4]); 
                                                                    // Token from field 3 and scrip name from field 4,
                                                                    // with the fixed 'N' byte; a -1 result skips the
                                                                    // record.
                                                                    if(-1==TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey(nExchange,nSegment,nToken,byatScripName,Convert.ToByte('N'),ref strKey))
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    if(!f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;									
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                            case (int)enuExchange.MCX_SX :
                                                switch(nSegment)
                                                {
                                                    case (int)enuSegment.Equity:
                                                        if(m_objUserPrivilegesInfo.IsUserPrivilegesAllowed((int)enuExchange.MCX_SX,(int)enuSegment.Equity)!=(int)enuPrivileges.NOT_ALLOWED)
                                                        {
                                                            switch(nFeedOption)
                                                            {
                                                                case (int)enuMode.GLOBAL:
                                                                    int nToken=Convert.ToInt32(strInfo[3]);
                                                                    // Field 5 supplies the name here, as in the stock
                                                                    // trend loader, with option type NONE.
                                                                    byte[] byatTokenName = System.Text.Encoding.ASCII.GetBytes(strInfo[5]); 
                                                                    if(-1==CMCXSEEQTouchlineInfo.CreateKey(nExchange,nSegment,nToken,byatTokenName,Convert.ToByte((short)enuOptionTypes.NONE),ref strKey))
                                                                        continue;
                                                                    strKeyInfoStockTrend = strKey; 
                                                                    if(!f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Contains(strKeyInfoStockTrend))
                                                                        f_objFrmDailyPriceTrend.m_objProfileKeyCollection.Add(strKeyInfoStockTrend,strFormattedData);
                                                                    // The key is already stored, so a repeated pair only
                                                                    // skips the list add.
                                                                    if(f_objKeyArrayList.Contains(strData))
                                                                        continue;
                                                                    f_objKeyArrayList.Add(strData);
                                                                    break;
                                                            }
                                                        }
                                                        break;
                                                }
                                                break;
                                        }
                                    }
								}
							}
						}
					}
				}
			}
			// Reached after the walk whether or not anything was added; callers get SUCCESS either
			// way.
			return (short)enuErrorCodes.SUCCESS;

		}
#endregion
      
    }
#endregion
}
