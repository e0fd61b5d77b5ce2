/*
 * Reads a saved portfolio file and turns each of its DATA entries into contract keys for one of
 * two report forms: a pivot point report and a market-wide open position report. Both methods look
 * for the portfolio first under the user's Bulk Deal folder and then under Market Watch, load it
 * as XML, and walk the DATA children of the element named after the portfolio. Each entry is split
 * on '|' and dispatched on its exchange, segment and instrument fields. Entries are dropped when
 * the user lacks the privilege for them, when the expiry check rejects them, or when no key can be
 * built. Each surviving key is added once to the form's m_objProfileKeyCollection, and each
 * distinct "exchange|segment" string is appended once to the caller's list.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX;
using TickerPlant_NCX;
using TickerPlant_NCDEX;
using TickerPlant_MCX_SE;
using TickerPlant_TPContributors;

namespace BriroDor
	{
	// CMDITerminalApp
	public partial class CMDITerminalApp : Form
        {
        /// <summary>
        /// Fills f_objFrmPivotPointReport.m_objProfileKeyCollection with one key per usable
        /// portfolio entry, each mapped to the entry's raw text, and appends each distinct
        /// "exchange|segment" string to f_objKeyArrayList. Entries may be capital-market scrips or
        /// futures on MCX, NCX, MCX_SX, BSE, NSE, NCDEX or SPOT_COMMODITY. The method returns 0 on
        /// every path it can reach, including when the file is missing. Parse errors, bad numbers
        /// and short field lists are not caught here, so they reach the caller as exceptions.
        /// Entries already processed before such an exception stay in the collections.
        /// </summary>
        public short ProcessPivotPointReportPortfolioInfo( CFrmEQPivotPointReport             f_objFrmPivotPointReport,
                                                           string                             f_strPortfolioName,
                                                           ref ArrayList                      f_objKeyArrayList )
			{
            // The exchange, segment and instrument codes are read from the first three '|' fields
            // of each entry and overwritten for every DATA node.
            int                                             nExchangeCode                        = 0;
            int                                             nSegmentCode                         = 0;
            int                                             nInstrumentType                      = 0;
            // Set to zero for each entry and set only when the entry carries a prefix before
            // FAO_TITLE_SEPERATOR; any positive value makes the futures branches look up a rolling
            // expiry instead of using the stored one.
            int			                                    nOrgCode                             = 0;
            string                                          strPortfolioPath                     = "";
			System.Xml.XmlDocument		                    objXmlDocument                       = new System.Xml.XmlDocument();
            System.Xml.XmlNodeList                          objXmlNodeList                       = null;
			System.Xml.XmlNode			                    objXmlProfileNode                    = null;
            // Holds the entry text exactly as read, including any prefix, because this is the
            // value stored against each key in the form's collection.
            string                                          strScripKey                          = "";
            string                                          strDataValue                         = "";
            string[]                                        arrGetData;
            string                                          strKey;
            int                                             nScripCode;
            int                                             nSecurityType;
            int                                             nExpiry;
            byte[]                                          chSymbol;
            int                                             nStrikePrice;
            byte[]                                          chOptionType;
            short                                           nFuturesFlag;
            string                                          strKeyCode;
            string                                          strSymbol;
            string                                          strContractType;
            // Two expiry containers are used: the ArrayList overload of the expiry event is filled
            // for NCX and NSE, and the SortedList overload for MCX, MCX_SX and NCDEX.
            ArrayList                                       objExpiryArrayList;
            SortedList                                      objExpirySortedList;
            // Only NCDEX uses this; it starts as field 9 of the entry and can be replaced by the
            // contract type stored alongside a resolved expiry.
            byte[]											chContractType                       = null;

            // The Bulk Deal folder is tried first, so a portfolio saved under the same name in
            // both folders is read from Bulk Deal.
            strPortfolioPath      =     CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\"
                                      + m_strUserId
                                      + "\\Portfolio\\Bulk Deal\\"
                                      + f_strPortfolioName
                                      + ".pf";

            // Only a non-empty portfolio name gets the Market Watch fallback; with an empty name
            // the Bulk Deal path built above is used as it stands.
            if( f_strPortfolioName != ""  && !System.IO.File.Exists( strPortfolioPath ) )
                {
                strPortfolioPath      =     CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\"
                                          + m_strUserId
                                          + "\\Portfolio\\Market Watch\\"
                                          + f_strPortfolioName
                                          + ".pf";

                if( !System.IO.File.Exists( strPortfolioPath ) )
                    {
			        // A missing file is logged at high level and reported as 0, the same value as
			        // success, so the caller can only tell the cases apart by the unchanged
			        // collections.
			        CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
							            "ProcessPivotPointReportPortfolioInfo()",
							            "Profile XML Not Exist .",
							            ( short ) ErrorLevel.HIGH );
                    return 0;
                    }
                }

            // Clearing the resolver stops the document from fetching any external DTD or entity
            // while the text is parsed.
            objXmlDocument.XmlResolver = null;
            // The whole file is read into a string before parsing, so a malformed file throws from
            // LoadXml here and no entries are processed.
            objXmlDocument.LoadXml(System.IO.File.ReadAllText( strPortfolioPath ));

  	        if( objXmlDocument.HasChildNodes == true )
		        {
                // GetElementsByTagName searches the whole document, so the portfolio element may
                // sit at any depth; only the first match in document order is used.
                objXmlNodeList      = objXmlDocument.GetElementsByTagName( f_strPortfolioName );

                if( objXmlNodeList.Count > 0 )
                    {
                    objXmlProfileNode    = objXmlNodeList.Item( 0 );

                    if( f_strPortfolioName == objXmlProfileNode.Name )
                        {                    
  	                    if( objXmlProfileNode.HasChildNodes == true )
		                    {
		                    // Only the direct children of the portfolio element are visited.
		                    // Inside the nested switches below, every "continue" skips to the next
		                    // child node and every "break" only leaves its own switch.
		                    foreach( System.Xml.XmlNode objNode in objXmlProfileNode )
		                        {
                                // Any child that is not a DATA element, including text or comment
                                // nodes, is ignored.
                                if( objNode.Name == "DATA" )
                                    {
                                    // Both values are cleared for each entry so that a key or
                                    // prefix from the previous DATA node cannot carry over.
                                    strKey   = "";

                                    nOrgCode = 0;

                                    strDataValue = objNode.InnerText;

                                    // Entries whose text starts with "Blank" are skipped without
                                    // being parsed.
                                    if( strDataValue.StartsWith( "Blank" ) == false )
                                        {
                                        strScripKey  = strDataValue;

                                        // An entry may take the form prefix, separator, rest.
                                        // Example: "<code><sep>1|2|..." yields an org code of
                                        // <code> and leaves "1|2|..." for field parsing.
                                        if( objNode.InnerText.Contains( CCommonConstants.FAO_TITLE_SEPERATOR.ToString( ) ) == true )
                                            {
                                            // The prefix must be a whole integer, or Convert
                                            // throws and ends the method. Splitting twice gives
                                            // the same parts; anything after a second separator is
                                            // dropped because only parts 0 and 1 are used.
                                            nOrgCode		= Convert.ToInt32( strDataValue.Split( new string[] { CCommonConstants.FAO_TITLE_SEPERATOR }, StringSplitOptions.None )[ 0 ] );
                                            strDataValue	= strDataValue.Split( new string[] { CCommonConstants.FAO_TITLE_SEPERATOR }, StringSplitOptions.None )[ 1 ];
									        }
                                        
                                        // The field layout past index 2 differs by exchange and
                                        // instrument, so each branch below reads its own indices;
                                        // an entry with too few fields throws
                                        // IndexOutOfRangeException.
                                        arrGetData      = strDataValue.Split( '|' );
                                        nExchangeCode   = Convert.ToInt32( arrGetData[ 0 ] );
                                        nSegmentCode    = Convert.ToInt32( arrGetData[ 1 ] );
                                        nInstrumentType = Convert.ToInt32( arrGetData[ 2 ] );
                                        // The raw field text is joined, not the parsed numbers, so
                                        // "1|2|..." gives "1|2". A field written as "01" would
                                        // produce a different string from "1" even though both
                                        // parse to the same code.
                                        strKeyCode      = arrGetData[ 0 ] + Convert.ToChar('|') + arrGetData[ 1 ];

		                                // The exchange, then segment, then instrument switches
		                                // pick a branch. Any code that has no case falls to a
		                                // default that skips the entry.
		                                switch( nExchangeCode )
		                                    {
                                            case ( int ) ExchangeCode.MCX:
		                                        switch( nSegmentCode )
			   		                                {
                                                    case ( int ) MCXSegmentCode.FAO:
					                                    // A zero result from the privilege check means the
					                                    // user may not see this exchange and segment, so the
					                                    // entry is skipped before any further fields are
					                                    // read.
					                                    if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.MCX , ( int ) MCXSegmentCode.FAO ) == 0 )
						                                    continue;

					                                    switch( nInstrumentType )
						                                    {
						                                    case ( int ) MCXInstrumentType.INT_FUTCOM:

                                                                // The flag starts as MCX's TRUE value;
                                                                // CheckForExpiry below can clear it through the ref
                                                                // argument, which rejects the contract.
                                                                nFuturesFlag = ( short ) MCXFlag.TRUE;

                                                                // MCX layout: field 3 holds the scrip code, 4 the
                                                                // security type, 5 the expiry, 6 the strike and 7
                                                                // the symbol.
                                                                nScripCode   = Convert.ToInt32( arrGetData[ 3 ] );
                                                                nSecurityType= Convert.ToInt32( arrGetData[ 4 ] );
                                                                nExpiry      = Convert.ToInt32( arrGetData[ 5 ] );
                                                                nStrikePrice = Convert.ToInt32( arrGetData[ 6 ] );
                                                                chSymbol     = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 7 ] );

					                                            // With a positive org code, the stored expiry is
					                                            // replaced by the first, second or third entry of
					                                            // the expiry list that the portfolio's expiry event
					                                            // returns for this security type.
					                                            if( nOrgCode > 0 )
						                                            {
					                                                // The list is created fresh for each entry and
					                                                // filled by the event handler; its keys are the
					                                                // candidate expiries and its values are object
					                                                // arrays.
					                                                objExpirySortedList = new SortedList( );
					                                                m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                        nSegmentCode ,
                                                                                                        nSecurityType.ToString( ),
																                                        ref  objExpirySortedList );

                                                                    // Current, next and far contracts map to positions
                                                                    // 0, 1 and 2 of the SortedList. Because SortedList
                                                                    // orders by key, position 0 holds the smallest
                                                                    // expiry key.
                                                                    if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                        {
															            // When the list is shorter than the requested
															            // position, the expiry and security type read from
															            // the entry are kept unchanged.
															            if( objExpirySortedList.Count > 0 )
                                                                            {
                                                                            // The key is converted to int and then used as the
                                                                            // lookup key on the next line, so this lookup finds
                                                                            // the value only when the handler stored the keys as
                                                                            // Int32.
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 0 ) );
                                                                            // Example: with keys 100, 200 and 300 whose arrays
                                                                            // start with "7", "8" and "9", a current-contract
                                                                            // entry ends with expiry 100 and security type 7.
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                        {
															            // The next-contract case needs at least two
															            // expiries; with exactly one, the entry's own expiry
															            // is used.
															            if( objExpirySortedList.Count > 1 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 1 ) );
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                        {
															            // The far-contract case needs at least three
															            // expiries.
															            if( objExpirySortedList.Count > 2 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 2 ) );
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
						                                            }

                                                                // The expiry is checked against m_nTimeStamp; a
                                                                // result of -1 drops the entry.
                                                                if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.MCX, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
                                                                    continue;

                                                                // Even when the check passes, a flag cleared to zero
                                                                // drops the entry, so both conditions must hold for
                                                                // the contract to be kept.
                                                                if( nFuturesFlag == 0 )
                                                                    continue;
                                                                
                                                                // The key is built from the possibly resolved expiry
                                                                // and security type, so two entries that resolve to
                                                                // the same contract produce the same key.
                                                                if( CMCXFAOTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                      nSegmentCode ,
                                                                                                      nScripCode ,
                                                                                                      nSecurityType,
                                                                                                      nExpiry,
                                                                                                      nStrikePrice,
                                                                                                      chSymbol,
                                                                                                      ref strKey ) == -1 )
						                                            continue;

                                                                // Only the first entry for a key is stored. A later
                                                                // duplicate keeps the first entry's raw text as the
                                                                // value but can still add its exchange|segment
                                                                // string below.
                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    // The list of exchange|segment strings is shared
			                                                    // across calls through the ref parameter and grows
			                                                    // without duplicates; it is appended to only after a
			                                                    // key has been built.
			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
			                                                    break;

                                                            // An MCX FAO instrument type other than INT_FUTCOM
                                                            // has no branch and is skipped.
                                                            default:
						                                        continue;
			                                                }
			   		                                    break;

                                                    default:
						                                continue;
                                                    }
                                                // Each exchange case ends with a break, so control
                                                // falls to the end of the loop body and moves on to
                                                // the next DATA node.
                                                break; // Case ( int ) ExchangeCode.MCX

                                            case ( int ) ExchangeCode.NCX:
		                                        switch( nSegmentCode )
			   		                                {
                                                    case ( int ) NCXSegmentCode.FAO:
					                                    // The NCX branch has the same privilege gate as MCX,
					                                    // using its own FAO segment code.
					                                    if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.NCX , ( int ) NCXSegmentCode.FAO ) == 0 )
						                                    continue;

					                                    switch( nInstrumentType )
						                                    {
						                                    case ( int ) NCXInstrumentType.INT_FUTCOM:

                                                                // NCX layout: field 3 holds the scrip code, 4 the
                                                                // symbol, 5 the expiry, 6 the strike and 7 the
                                                                // option type; no security type is read.
                                                                nScripCode        = Convert.ToInt32( arrGetData[ 3 ] );
                                                                chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 4 ] );
                                                                nExpiry           = Convert.ToInt32( arrGetData[ 5 ] );
                                                                nStrikePrice      = Convert.ToInt32( arrGetData[ 6 ] );
                                                                chOptionType      = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 7 ] );

                                                                // The flag starts as NCX's TRUE value before the
                                                                // expiry check can clear it.
                                                                nFuturesFlag      = ( short ) NCXFlag.TRUE;

					                                            if( nOrgCode > 0 )
						                                            {
					                                                // NCX uses the ArrayList overload of the expiry
					                                                // event, keyed by symbol and scrip code instead of
					                                                // by security type.
					                                                objExpiryArrayList = new ArrayList( );

					                                                // The symbol bytes have trailing null characters
					                                                // removed before the lookup, so the name sent
					                                                // matches the text without padding.
					                                                m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                        nSegmentCode ,
                                                                                                        CCommonFunctions.RemoveTrailingNullChar( chSymbol ),
                                                                                                        nScripCode ,  
																                                        ref  objExpiryArrayList );

                                                                    // Positions 0, 1 and 2 of the returned list give the
                                                                    // current, next and far expiries in the order the
                                                                    // handler added them; only the expiry changes here.
                                                                    if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                        {
															            // An empty list leaves the entry's stored expiry in
															            // place.
															            if( objExpiryArrayList.Count > 0 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 0 ] );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                        {
															            if( objExpiryArrayList.Count > 1 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 1 ] );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                        {
															            if( objExpiryArrayList.Count > 2 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 2 ] );
                                                                            }
                                                                        }
						                                            }

                                                                // The rejection rules match MCX: a result of -1 or a
                                                                // flag cleared to zero skips the entry.
                                                                if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.NCX, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
                                                                    continue;

                                                                if( nFuturesFlag == 0 )
                                                                    continue;

                                                                // The NCX key is built from the symbol and option
                                                                // type as well as the expiry and strike.
                                                                if( CNCXFAOTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                      nSegmentCode ,
                                                                                                      nScripCode ,
                                                                                                      chSymbol,
                                                                                                      nExpiry,
                                                                                                      nStrikePrice,
                                                                                                      chOptionType,
                                                                                                      ref strKey ) == -1 )
						                                            continue;

                                                                // The first entry to produce a key owns it in the
                                                                // collection, and its raw text becomes the key's
                                                                // value.
                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
			                                                    break;

                                                            default:
						                                        continue;
			                                                }
			   		                                    break;

                                                    default:
						                                continue;
                                                    }
                                                break; // Case ( int ) ExchangeCode.NCX

                                            // MCX_SX handles both a futures segment and a capital
                                            // segment, and each has its own privilege check.
                                            case ( int ) ExchangeCode.MCX_SX:
		                                        switch( nSegmentCode )
			   		                                {
                                                    case ( int ) MCXSXSegmentCode.FAO:
					                                    if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.MCX_SX , ( int ) MCXSXSegmentCode.FAO ) == 0 )
						                                    continue;

					                                    switch( nInstrumentType )
						                                    {
						                                    case ( int ) MCXSXInstrumentType.INT_FUTCOM:

                                                                // MCX_SX futures layout differs from MCX: field 5
                                                                // holds the symbol, 6 the expiry and 7 the strike.
                                                                nScripCode        = Convert.ToInt32( arrGetData[ 3 ] );
                                                                nSecurityType     = Convert.ToInt32( arrGetData[ 4 ] );
                                                                nExpiry           = Convert.ToInt32( arrGetData[ 6 ] );
                                                                nStrikePrice      = Convert.ToInt32( arrGetData[ 7 ] );
                                                                chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 5 ] );

                                                                // Unlike the other futures branches, the flag starts
                                                                // at zero and the expiry check is run only for a
                                                                // non-zero expiry.
                                                                nFuturesFlag      = 0;

					                                            if( nOrgCode > 0 )
						                                            {
					                                                // The expiry resolution follows the MCX pattern,
					                                                // replacing both the expiry and the security type
					                                                // from the SortedList when enough expiries exist.
					                                                objExpirySortedList = new SortedList( );
					                                                m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                        nSegmentCode ,
                                                                                                        nSecurityType.ToString( ),
																                                        ref  objExpirySortedList );

                                                                    // Example: with two keys in the list, a far-contract
                                                                    // entry finds fewer than three expiries and keeps
                                                                    // its own values.
                                                                    if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                        {
															            if( objExpirySortedList.Count > 0 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 0 ) );
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                        {
															            if( objExpirySortedList.Count > 1 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 1 ) );
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                        {
															            if( objExpirySortedList.Count > 2 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 2 ) );
                                                                            nSecurityType   = Convert.ToInt32( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
						                                            }

                                                                // Traced cases: an expiry of 0 skips both checks and
                                                                // goes straight to key building with the flag still
                                                                // 0. A non-zero expiry is kept only when
                                                                // CheckForExpiry does not return -1 and leaves the
                                                                // flag non-zero.
                                                                if( nExpiry != 0 )
                                                                    {
                                                                    if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.MCX_SX, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
                                                                        continue;

                                                                    if( nFuturesFlag == 0 )
                                                                        continue;
                                                                    }

                                                                // The MCX_SX futures key takes the security type and
                                                                // the symbol; a -1 result is logged at low level
                                                                // before the entry is skipped.
                                                                if( CMCXSEFAOTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                        nSegmentCode ,
                                                                                                        nScripCode ,
                                                                                                        nSecurityType,
                                                                                                        chSymbol,
                                                                                                        nExpiry,
                                                                                                        nStrikePrice,
                                                                                                        ref strKey ) == -1 )
                                                                    {
			                                                        CErrorLog.WriteLog( TERMINAL_ALERT_APP_FILENAME,
							                                                            "CheckPortfolioIntegrity()",
							                                                            "CMCXFAOScripDetail.CreateKey() Failed.",
							                                                            ( short ) ErrorLevel.LOW );
						                                            continue;
                                                                    }

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
			                                                    break;

                                                            default:
						                                        continue;
			                                                }
			   		                                    break;

                                                    // The capital segment reads only the scrip code and
                                                    // the symbol and applies no expiry logic.
                                                    case ( int ) MCXSXSegmentCode.CAPITAL:
					                                    if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.MCX_SX , ( int ) MCXSXSegmentCode.CAPITAL ) == 0 )
						                                    continue;

					                                    switch( nInstrumentType )
						                                    {
						                                    case ( int ) MCXSXInstrumentType.INT_EQUITY:

                                                                // Field 4 is read by neither capital-segment call;
                                                                // the symbol comes from field 5, the same index as
                                                                // in the futures layout.
                                                                nScripCode        = Convert.ToInt32( arrGetData[ 3 ] );
                                                                chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 5 ] );

                                                                // The constant byte 2 is passed to the key builder
                                                                // for every equity entry in this segment.
                                                                if( CMCXSEEQTouchlineInfo.CreateKey( nExchangeCode ,
                                                                                                     nSegmentCode ,
                                                                                                     nScripCode ,
                                                                                                     chSymbol,
                                                                                                     Convert.ToByte( 2 ),
                                                                                                     ref strKey ) == -1 )
						                                            continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
			                                                    break;

                                                            default:
						                                        continue;
			                                                }
			   		                                    break;

                                                    default:
						                                continue;
                                                    }
                                                break; // Case ( int ) ExchangeCode.MCX_SX

                                          	// The BSE equity segment handles equity and debt
                                          	// instruments alike through one shared case.
                                          	case ( int )ExchangeCode.BSE:
			                                    switch( nSegmentCode )
		  		                                    {
		  		                                    case ( int ) BSESegmentCode.EQ:

                                                        if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.BSE, ( int )BSESegmentCode.EQ ) == 0 )
							                                continue;

						                                switch( nInstrumentType )
							                                {
      		                                        	    case ( int )BSEInstrumentType.INT_EQUITY:
			                                                case ( int ) BSEInstrumentType.INT_DEBT:

                                                                // Only field 3, the scrip code, is used for a BSE
                                                                // key, so two BSE entries with the same scrip code
                                                                // resolve to the same key.
                                                                if( CBSEEQMarketPictureInfo.CreateKey( nExchangeCode ,
                                                                                                       nSegmentCode ,
                                                                                                       Convert.ToInt32( arrGetData[ 3 ] ),
                                                                                                       ref strKey ) == -1 )
                                                                    continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
							                                    break;

			                                                default:
							                                    continue;
			                                                }
		                                                break;

		                                            default:
						                                continue;
		                                            } 
		                                        break; // Case ExchangeCode.BSE:

                                          	// The NSE branch covers the capital segment, with
                                          	// equity and debt instruments, and the FAO segment,
                                          	// with index futures only.
                                          	case ( int )ExchangeCode.NSE:
			                                    switch( nSegmentCode )
		  		                                    {
		  		                                    case ( int ) NSESegmentCode.CAPITAL:

                                                        if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.NSE, ( int )NSESegmentCode.CAPITAL ) == 0 )
							                                continue;

						                                switch( nInstrumentType )
							                                {
      		                                        	    case ( int )NSEInstrumentType.INT_EQUITY:

                                                                // For equity, field 4 supplies the text bytes passed
                                                                // as the fourth argument, and the byte 'N' is passed
                                                                // for every entry.
                                                                if( CNSEEQTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                     nSegmentCode ,
                                                                                                     Convert.ToInt32( arrGetData[ 3 ] ),
                                                                                                     System.Text.Encoding.ASCII.GetBytes( arrGetData[ 4 ] ),
                                                                                                     Convert.ToByte( 'N' ),
                                                                                                     ref strKey ) == -1 )
                                                                    continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
							                                    break;

			                                                case ( int ) NSEInstrumentType.INT_DEBT:

                                                                // For debt, the literal "EQ" replaces field 4, so
                                                                // debt entries need only four fields.
                                                                if( CNSEEQTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                     nSegmentCode ,
                                                                                                     Convert.ToInt32( arrGetData[ 3 ] ),
                                                                                                     System.Text.Encoding.ASCII.GetBytes( "EQ" ),
                                                                                                     Convert.ToByte( 'N' ),
                                                                                                     ref strKey ) == -1 )
                                                                    continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
							                                    break;

			                                                default:
							                                    continue;
			                                                }
		                                                break;

		  		                                    case ( int ) NSESegmentCode.FAO:

                                                        if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.NSE, ( int )NSESegmentCode.FAO ) == 0 )
							                                continue;

						                                switch( nInstrumentType )
							                                {
      		                                        	    // Only INT_FUTIDX is handled in NSE FAO; other
      		                                        	    // instrument types in this segment reach the default
      		                                        	    // and are skipped.
      		                                        	    case ( int )NSEInstrumentType.INT_FUTIDX:

                                                                // The NSE futures layout matches NCX: scrip code,
                                                                // symbol, expiry, strike and option type in fields 3
                                                                // to 7.
                                                                nScripCode        = Convert.ToInt32( arrGetData[ 3 ] );
                                                                chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 4 ] );
                                                                nExpiry           = Convert.ToInt32( arrGetData[ 5 ] );
                                                                nStrikePrice      = Convert.ToInt32( arrGetData[ 6 ] );
                                                                chOptionType      = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 7 ] );
                                                                // The symbol is kept as text as well, because the
                                                                // expiry event takes a string while the key builder
                                                                // takes bytes.
                                                                strSymbol         = arrGetData[ 4 ].ToString( );

					                                            if( nOrgCode > 0 )
						                                            {
					                                                objExpiryArrayList = new ArrayList( );

					                                                // The handler returns candidate expiries for this
					                                                // symbol and scrip code, and the org code picks
					                                                // position 0, 1 or 2 if the list is long enough.
					                                                m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                        nSegmentCode ,
                                                                                                        strSymbol,
                                                                                                        nScripCode ,  
																                                        ref  objExpiryArrayList );

                                                                    if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                        {
															            if( objExpiryArrayList.Count > 0 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 0 ] );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                        {
															            if( objExpiryArrayList.Count > 1 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 1 ] );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                        {
															            if( objExpiryArrayList.Count > 2 )
                                                                            {
                                                                            nExpiry		= Convert.ToInt32( objExpiryArrayList[ 2 ] );
                                                                            }
                                                                        }
						                                            }

                                                                // The flag is set after expiry resolution but before
                                                                // the check; the check runs on the resolved expiry.
                                                                nFuturesFlag      = ( short ) NSEFlag.TRUE;

                                                                if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.NSE, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
                                                                    continue;

                                                                if( nFuturesFlag == 0 )
                                                                    continue;

                                                                // The key includes the resolved expiry, so a rolling
                                                                // current-contract entry yields a different key once
                                                                // the handler returns a different first expiry.
                                                                if( CNSEFAOTouchlineDetail.CreateKey( nExchangeCode ,
                                                                                                      nSegmentCode ,
                                                                                                      nScripCode ,
                                                                                                      chSymbol,
                                                                                                      nExpiry,
                                                                                                      nStrikePrice,
                                                                                                      chOptionType,
                                                                                                      ref strKey ) == -1 )
						                                            continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
							                                    break;

			                                                default:
							                                    continue;
			                                                }
		                                                break;

		                                            default:
						                                continue;
		                                            } 
		                                        break; // Case ExchangeCode.NSE:

		                                    // The NCDEX branch handles only the FAO segment with
		                                    // INT_FUTCOM instruments.
		                                    case ( int ) ExchangeCode.NCDEX:

                                                switch( nSegmentCode )
				                                    {
                                                    case ( int ) NCDEXSegmentCode.FAO:
					                                    if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.NCDEX , ( int ) NCDEXSegmentCode.FAO ) == 0 )
						                                    continue;

				                                        switch( nInstrumentType )
					                                        {
					                                        case ( int ) NCDEXInstrumentType.INT_FUTCOM:
						                                
						                                        // The NCDEX layout matches NSE futures for fields 3
						                                        // to 7, and adds a contract type in field 9; field 8
						                                        // is not read.
						                                        nScripCode           = Convert.ToInt32( arrGetData[ 3 ] );
						                                        chSymbol             = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 4 ] );
						                                        nExpiry              = Convert.ToInt32( arrGetData[ 5 ] );
						                                        nStrikePrice         = Convert.ToInt32( arrGetData[ 6 ] );
						                                        chOptionType         = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 7 ] );
						                                        chContractType       = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 9 ] );
						                                        // The flag starts as NCDEX's TRUE value before the
						                                        // expiry check.
						                                        nFuturesFlag         = ( short ) NCDEXFlag.TRUE;

                                                                if( nOrgCode > 0 )
						                                            {
                                                                    // The contract type, with trailing nulls removed, is
                                                                    // the lookup value for the SortedList overload of
                                                                    // the expiry event.
                                                                    strContractType     = CCommonFunctions.RemoveTrailingNullChar( chContractType );
							                                        objExpirySortedList = new SortedList( );
							                                        m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                        nSegmentCode ,
                                                                                                        strContractType , 
																                                        ref objExpirySortedList );

                                                                    if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                        {
															            if( objExpirySortedList.Count > 0 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 0 ) );
                                                                            // Along with the expiry, the contract type is
                                                                            // replaced by the ASCII bytes of the first element
                                                                            // stored for that expiry key, so the key below uses
                                                                            // the resolved pair.
                                                                            chContractType  = System.Text.Encoding.ASCII.GetBytes( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                        {
															            if( objExpirySortedList.Count > 1 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 1 ) );
                                                                            chContractType  = System.Text.Encoding.ASCII.GetBytes( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
												            	    else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                        {
															            if( objExpirySortedList.Count > 2 )
                                                                            {
                                                                            nExpiry		    = Convert.ToInt32( objExpirySortedList.GetKey( 2 ) );
                                                                            chContractType  = System.Text.Encoding.ASCII.GetBytes( ( ( object[] ) objExpirySortedList[ nExpiry ] )[ 0 ].ToString( ) );
                                                                            }
                                                                        }
						                                            }
                            
						                                        // Rejection follows the same two-step rule: a -1
						                                        // result or a cleared flag skips the entry.
						                                        if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.NCDEX, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
						                                            continue;

						                                        if( nFuturesFlag == 0 )
						                                            continue;

                                                                // The NCDEX key takes the most inputs of any branch,
                                                                // including the fixed byte 'N' and the possibly
                                                                // replaced contract type.
                                                                if( CNCDEXFAOTouchlineDetail.CreateKey( nExchangeCode , 
									                                                                    nSegmentCode ,
									                                                                    nScripCode ,
                                                                                                        chSymbol,
									                                                                    nExpiry ,
									                                                                    nStrikePrice ,
                                                                                                        chOptionType,
									                                                                    ( byte ) 'N' ,
                                                                                                        chContractType ,
                                                                                                        ref strKey ) == -1 )
												                    continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
			                                                    break;

			                                                default:
						                                        continue;
						                                    }
				                                        break; // NCDEXSegmentCode.FAO

                                                    default:
						                                continue;
						                            }
		                                        break; // Case ( int ) ExchangeCode.NCDEX:

                                            // Spot commodity entries use the ALL segment and
                                            // INT_ALL instrument codes and have no expiry
                                            // handling.
                                            case ( int ) ExchangeCode.SPOT_COMMODITY:

                                                switch( nSegmentCode )
				                                    {
                                                    case ( int ) SPOT_COMDSegmentCode.ALL:

                                                        if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.SPOT_COMMODITY, ( int ) SPOT_COMDSegmentCode.ALL ) == 0 )
						                                    continue;
						
				                                        switch( nInstrumentType )
					                                        {
					                                        case ( int ) SPOT_COMDInstrumentType.INT_ALL:

						                                        // Only the scrip code in field 3 and the symbol in
						                                        // field 4 are read.
						                                        nScripCode        = Convert.ToInt32( arrGetData[ 3 ] );
						                                        chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData[ 4 ] );

                                                                // The key comes from the contributor spot scrip
                                                                // detail class; on -1 the entry is skipped.
                                                                if( CTPContributorsSpotScripDetail.CreateKey( nExchangeCode , 
									                                                                          nSegmentCode ,
									                                                                          nScripCode ,
									                                                                          chSymbol,
									                                                                          ref strKey ) == -1 )
                                                                    continue;

                                                                if( !f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains( strKey ) )
			                                                        {
				                                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add( strKey , strScripKey );
			                                                        }

			                                                    if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                    f_objKeyArrayList.Add( strKeyCode );
						                                        break;

				                                            default:
						                                        continue;
						                                    }
						                                break; // SPOT_COMDSegmentCode.ALL

                                                    default:
						                                continue;
						                            }
		                                        break; // Case ( int ) ExchangeCode.SPOT_COMMODITY:

                                            // An exchange code with no case is skipped, as is any
                                            // unknown segment or instrument inside a known
                                            // exchange.
                                            default:
					                            continue;
			                                }   // switch( nExchangeCode )

                                        }   //End if( strDataValue.StartsWith( "Blank" ) == false )

                                    }   //End if( objNode.Name == "DATA" )

                                }   //foreach( System.Xml.XmlNode objNode in objXmlProfileNode )

                            }   //if( objXmlProfileNode.HasChildNodes == true )

                        }   //End if( f_strPortfolioName == objXmlProfileNode.Name )

                    }   //End if( objXmlNodeList.Count > 0 )

                }   //End if( objXmlDocument.HasChildNodes == true )

            // Reached after every DATA node has been visited, or straight away when the document
            // or portfolio element is empty or absent.
            return 0;
        }


        /// <summary>
        /// Fills f_objFrmMWPLReport.m_objProfileKeyCollection from the same portfolio files, but it
        /// keeps only NSE FAO index futures and stores each key as its own value. The key comes
        /// from CFrmMarketWideOpenPosition.CreateKey, which takes no expiry, so entries that differ
        /// only by expiry collapse into one key and only the first is stored. Like the pivot point
        /// method, it returns 0 on every reachable path and lets parsing exceptions reach the
        /// caller.
        /// </summary>
        public short ProcessMWPLReportPortfolioInfo( CFrmMarketWideOpenPosition             f_objFrmMWPLReport,
                                                     string                                 f_strPortfolioName,
                                                     ref ArrayList                          f_objKeyArrayList )
        {
            int                                             nExchangeCode                        = 0;
            int                                             nSegmentCode                         = 0;
            int			                                    nOrgCode                             = 0;
            string                                          strPortfolioPath                     = "";
			System.Xml.XmlDocument		                    objXmlDocument                       = new System.Xml.XmlDocument();
            System.Xml.XmlNodeList                          objXmlNodeList                       = null;
			System.Xml.XmlNode			                    objXmlProfileNode                    = null;
            string                                          strDataValue                         = "";
            string[]                                        arrGetData;
            // Both arrays hold the same split of the entry: arrGetData supplies only the
            // instrument selector and arrGetData1 supplies every other field.
            string[]                                        arrGetData1;
            string                                          strKey;
            int                                             nScripCode;
            int                                             nSecurityType;
            int                                             nExpiry;
            int                                             nStrikePrice;
            byte[]                                          chSymbol;
            byte[]                                          chOptionType;
            short                                           nFuturesFlag;
            string                                          strKeyCode;
            string                                          strSymbol;
            ArrayList                                       objExpiryArrayList;

            // File lookup matches the pivot point method: Bulk Deal first, then Market Watch, and
            // the fallback is tried only for a non-empty name.
            strPortfolioPath      =     CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\"
                                      + m_strUserId
                                      + "\\Portfolio\\Bulk Deal\\"
                                      + f_strPortfolioName
                                      + ".pf";

            if( f_strPortfolioName != "" && !System.IO.File.Exists( strPortfolioPath ) )
                {
                strPortfolioPath      =     CCommonConstants.TERMINAL_APP_STARTUP_PATH  + "\\"
                                          + m_strUserId
                                          + "\\Portfolio\\Market Watch\\"
                                          + f_strPortfolioName
                                          + ".pf";

                if( !System.IO.File.Exists( strPortfolioPath ) )
                    {
			        // A missing file is logged under this method's name at high level and returns
			        // 0, leaving both collections unchanged.
			        CErrorLog.WriteLog( TERMINAL_FILE_NAME_BROADCAST_APP,
							            "ProcessMWPLReportPortfolioInfo()",
							            "Profile XML Not Exist .",
							            ( short ) ErrorLevel.HIGH );
                    return 0;
                    }
                }

            // External DTDs and entities are not resolved while the file text is parsed.
            objXmlDocument.XmlResolver = null;
            objXmlDocument.LoadXml(System.IO.File.ReadAllText( strPortfolioPath ));

            if( objXmlDocument.HasChildNodes == true )
                {
                // The first element anywhere in the document whose name equals the portfolio name
                // is taken as the container of DATA entries.
                objXmlNodeList      = objXmlDocument.GetElementsByTagName( f_strPortfolioName );

                if( objXmlNodeList.Count > 0 )
                    {
                    objXmlProfileNode    = objXmlNodeList.Item( 0 );

                    if( f_strPortfolioName == objXmlProfileNode.Name )
                        {                    
  	                    if( objXmlProfileNode.HasChildNodes == true )
		                    {
		                    // Every "continue" in the switches below moves to the next child node;
		                    // every "break" only ends the switch that contains it.
		                    foreach( System.Xml.XmlNode objNode in objXmlProfileNode )
		                        {
                                if( objNode.Name == "DATA" )
                                    {
                                    // The key and org code are reset per entry so that values from
                                    // the previous node do not leak into this one.
                                    strKey   = "";

                                    nOrgCode = 0;

                                    strDataValue = objNode.InnerText;

                                    // Entries whose text starts with "Blank" are ignored.
                                    if( strDataValue.StartsWith( "Blank" ) == false )
                                        {
                                        // As in the pivot point method, a prefix before the
                                        // separator becomes the org code and the text after it is
                                        // the entry body; a non-numeric prefix throws.
                                        if( objNode.InnerText.Contains( CCommonConstants.FAO_TITLE_SEPERATOR.ToString( ) ) == true )
                                            {
                                            nOrgCode		= Convert.ToInt32( strDataValue.Split( new string[] { CCommonConstants.FAO_TITLE_SEPERATOR }, StringSplitOptions.None )[ 0 ] );
                                            strDataValue	= strDataValue.Split( new string[] { CCommonConstants.FAO_TITLE_SEPERATOR }, StringSplitOptions.None )[ 1 ];
									        }
                                        
                                        // After the prefix is removed, an empty body or a single
                                        // "~" is skipped before splitting.
                                        if( strDataValue != "" && strDataValue != "~" )
                                            {
                                            arrGetData = strDataValue.Split( '|' );
                                            // Field 2 is read here as the selector for the
                                            // instrument switch below; this method parses no
                                            // separate instrument-type variable.
                                            nSecurityType = Convert.ToInt32( arrGetData[ 2 ] );
                                            arrGetData1 = strDataValue.Split( '|' );
                                            nExchangeCode = Convert.ToInt32( arrGetData1[ 0 ] );
                                            nSegmentCode = Convert.ToInt32( arrGetData1[ 1 ] );
                                            // Built from the raw text of fields 0 and 1, for
                                            // example "x|y" from an entry starting "x|y|", and
                                            // added only if a key is built.
                                            strKeyCode = arrGetData1[ 0 ] + Convert.ToChar( '|' ) + arrGetData1[ 1 ];

		                                    // Only the NSE exchange case exists; every other
		                                    // exchange code reaches the default and is skipped.
		                                    switch( nExchangeCode )
		                                        {
	              							    case ( int ) ExchangeCode.NSE:

                                                    switch( nSegmentCode )
                                                        {
                                                        case ( int ) NSESegmentCode.FAO:

                                                            // A zero result means the user lacks NSE FAO
                                                            // privileges, so the entry is skipped.
                                                            if( m_objUserPrivilegesInfo.IsUserPrivilegesAllowed( ( int ) ExchangeCode.NSE, ( int )NSESegmentCode.FAO ) == 0 )
							                                    continue;

						                                    // Only an INT_FUTIDX value in field 2 leads to a
						                                    // key; every other value skips the entry.
						                                    switch( nSecurityType )
							                                    {
							                                    case ( int ) NSEInstrumentType.INT_FUTIDX:

                                                                    // Fields 3 to 7 hold the scrip code, symbol, expiry,
                                                                    // strike and option type, the same layout the pivot
                                                                    // point method uses for NSE index futures.
                                                                    nScripCode        = Convert.ToInt32( arrGetData1[ 3 ] );
                                                                    chSymbol          = System.Text.Encoding.ASCII.GetBytes( arrGetData1[ 4 ] );
                                                                    nExpiry           = Convert.ToInt32( arrGetData1[ 5 ] );
                                                                    nStrikePrice      = Convert.ToInt32( arrGetData1[ 6 ] );
                                                                    chOptionType      = System.Text.Encoding.ASCII.GetBytes( arrGetData1[ 7 ] );
                                                                    strSymbol         = arrGetData1[ 4 ].ToString( );

					                                                // With a positive org code, the expiry comes from
					                                                // position 0, 1 or 2 of the list the expiry event
					                                                // returns for this symbol and scrip code; a shorter
					                                                // list keeps the stored expiry.
					                                                if( nOrgCode > 0 )
						                                                {
					                                                    objExpiryArrayList = new ArrayList( );

					                                                    m_objfrmPortfolio_m_eventGetExpiry( nExchangeCode , 
																                                            nSegmentCode ,
                                                                                                            strSymbol , 
																                                            nScripCode ,  
																                                            ref  objExpiryArrayList );

                                                                        if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsCurrentContract )  )
                                                                            {
															                if( objExpiryArrayList.Count > 0 )
                                                                                {
                                                                                // Example: with a list of 500 and 600, a
                                                                                // current-contract entry takes 500, a next-contract
                                                                                // entry takes 600, and a far-contract entry keeps
                                                                                // its own value.
                                                                                nExpiry            = Convert.ToInt32( objExpiryArrayList[ 0 ] );
                                                                                }
                                                                            }
												            	        else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsNextContract ) )
                                                                            {
															                if( objExpiryArrayList.Count > 1 )
                                                                                {
                                                                                nExpiry		= Convert.ToInt32( objExpiryArrayList[ 1 ] );
                                                                                }
                                                                            }
												            	        else if( nOrgCode == Convert.ToInt32( ( CCommonConstants.ContractType ) CCommonConstants.ContractType.IsFarContract ) )
                                                                            {
															                if( objExpiryArrayList.Count > 2 )
                                                                                {
                                                                                nExpiry		= Convert.ToInt32( objExpiryArrayList[ 2 ] );
                                                                                }
                                                                            }
						                                                }

                                                                    // The resolved expiry affects only this acceptance
                                                                    // check. The key built below does not include it.
                                                                    nFuturesFlag      = ( short ) NSEFlag.TRUE;

                                                                    // A -1 result from the check against m_nTimeStamp
                                                                    // skips the entry.
                                                                    if( CCommonFunctions.CheckForExpiry( ( short ) ExchangeCode.NSE, m_nTimeStamp, nExpiry, ref nFuturesFlag ) == -1 )
                                                                        continue;

                                                                    // A flag cleared to zero by the check also skips the
                                                                    // entry.
                                                                    if( nFuturesFlag == 0 )
                                                                        continue;

                                                                    // The key is built from exchange, segment, scrip
                                                                    // code, symbol, strike and option type, with no
                                                                    // expiry. Example: entries for 500 and 600 that
                                                                    // match on every other field produce the same key.
                                                                    if( CFrmMarketWideOpenPosition.CreateKey( nExchangeCode ,
                                                                                                              nSegmentCode ,
                                                                                                              nScripCode ,
                                                                                                              chSymbol,
                                                                                                              nStrikePrice,
                                                                                                              chOptionType,
                                                                                                              ref strKey ) == -1 )
                                                                        continue;

                                                                    // Only the first entry for a key is stored, and
                                                                    // unlike the pivot point method the stored value is
                                                                    // the key itself rather than the raw entry text.
                                                                    if( !f_objFrmMWPLReport.m_objProfileKeyCollection.Contains(  strKey ) )
			                                                            {
				                                                        f_objFrmMWPLReport.m_objProfileKeyCollection.Add( strKey , strKey );
			                                                            }

			                                                        // Each exchange|segment string is appended at most
			                                                        // once to the caller's list, which persists across
			                                                        // calls through the ref parameter.
			                                                        if( f_objKeyArrayList.Contains( strKeyCode ) == false )
				                                                        f_objKeyArrayList.Add( strKeyCode );
							                                        break;

			                                                    default:
							                                        continue;
			                                                    }
		                                                    break;

		                                                default:
						                                    continue;
		                                                } 
		                                            break; // Case ExchangeCode.NSE;

                                                // Non-NSE exchanges are skipped; any segment other
                                                // than FAO is skipped by the inner default.
                                                default:
						                            continue;

                                                }   // switch( nExchangeCode )

                                            }   //End if( strDataValue != "" )

                                        }   //End if( strDataValue.StartsWith( "Blank" ) == false )

                                    }   //End if( objNode.Name == "DATA" )

                                }   //End foreach( System.Xml.XmlNode objNode in objXmlProfileNode )

                            }   //End if( objXmlProfileNode.HasChildNodes == true )

                        }   //End if( f_strPortfolioName == objXmlProfileNode.Name )

                    }   //End if( objXmlNodeList.Count > 0 )

                }   //End if( objXmlDocument.HasChildNodes == true )

            // Returns 0 after all DATA nodes have been visited or when the document or portfolio
            // element holds nothing to process.
            return 0;
        }
        }   //End public class CMDITerminalApp : Form
    }   //namespace BriroDor
