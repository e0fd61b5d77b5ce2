/*
 * Turns a portfolio description into a set of pipe-delimited instrument keys and stores them on a
 * report or trend form, so that form holds the scrips its profile covers. Three overloads of
 * PredefinedPortFolioSearch read the segment and instrument type from the portfolio's message
 * header and switch on them. They then ask the per-segment data objects m_objBSEDataInfo,
 * m_objNSEDataInfo and m_objMCXSEDataInfo for the matching scrips and build one key per scrip. The
 * first overload handles equity index members for the EN_BSE, EN_NSE and EN_MCX_SX segments and
 * derivatives for the last two; the other two handle only derivatives and also fill a caller's
 * ArrayList with a second key layout. Each overload returns 0 when its switch completes and -1 as
 * soon as a lookup or key build reports -1.
 */
using System;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // <summary>
        //  Predefined Profile Name constants
        // </summary>
        public const string TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP = "PredefinedMarketWatchApp.cs";
        
        // <summary>
        //  Object for LorvaDex_BSE.CBSEDataInfo class
        // </summary>
        // <summary>
        //  Object for LorvaDex_NSE.CNSEDataInfo class
        // </summary>
        // <summary>
        //  Object for LorvaDex_MCX_SE.CMCXSE_DataInfo class
        // </summary>

        //************************************************************
        // <summary>
        //  Portfolio Search function for StrategyModeling
        // </summary>
        //
        // <param name="f_objFrmStrategyReport">
        //  FrmStrategyReport Form object
        // </param>
        // <param name="f_objLorvaDexPortFolioInfo">
        //  LorvaDexPortFolioInfo object containing portfolio information.
        // </param>
        //
        // <returns>
        //  0 on success, -1 on failure
        // </returns>
        //*********************************************************
        private short PredefinedPortFolioSearch ( TickerPlant_QueryModule.CFrmStrategyReport f_objFrmStrategyReport,
            TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo )
        {

            //reading segment and instrument for which profile is required
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The segment and instrument type together pick one branch of the nested switch below.
            // Any pair without a matching case, such as EN_BSE with a derivative instrument type,
            // adds nothing and the method still returns 0. Keys go into
            // f_objFrmStrategyReport.m_objProfileKeyCollection, which this method never clears, so
            // keys left by earlier calls stay and the new ones are merged in.
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;

            //declaring key string and initializing it to blank
            string l_szKey = "";

            // l_szKey is declared once, outside the switch, and every branch overwrites it for
            // each scrip it handles, so at any moment it holds only the last key assigned.
            switch ( l_nSegmentId )
            {
                // In the EN_BSE segment only equity is handled, and only through an index; a
                // portfolio whose m_nIndexFTCode is 0 contributes no keys here.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_BSE:
                    {
                        // Any instrument type other than equity has no case, so control reaches
                        // the outer break with the collection unchanged.
                        switch ( l_nInstrumentType )
                        {
                            // The portfolio names an index through m_nIndexFTCode, and the members
                            // of that index become the profile's scrips; a value of 0 skips the
                            // whole block.
                            case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_EQUITY:
                                {
                                    // index window added - subset of the index will be added in the profile
                                    if ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0 )
                                    {
                                        // The list is created here and passed by ref, so the
                                        // lookup may fill it or replace it; the null check below
                                        // handles the case where it comes back replaced by null.
                                        TickerPlant_Common.CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                        //get the list of equity scrips info.
                                        if ( m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList ) == -1 )
                                        {
                                            // A -1 from the member-list lookup is logged under
                                            // this file's constant with severity argument 1 and
                                            // ends the method before any key for this index is
                                            // added.
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                                "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", (short)1 );
                                            // Every failure in this method yields the same -1, so
                                            // callers cannot tell from the result which lookup
                                            // failed; only the log entry says.
                                            return -1;
                                        }

                                        //if no records found then log execption and indicate failure
                                        if ( l_objGarnoTecFTCodeLinkMasterList == null )
                                        {
                                            // A null list counts as failure, whereas an empty list
                                            // simply runs the loop zero times and the method
                                            // returns 0 with nothing added.
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP,
                                                "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", (short)1 );
                                            // Returning here adds no keys for this index.
                                            return -1;
                                        }

                                        //for all the list return by market picture function store records in the hashtable
                                        for ( int l_nIndexCounter = 0; l_nIndexCounter < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++ )
                                        {
                                            //to keep reference not to the whole structure but to detail
                                            int l_nFTCode = ( l_objGarnoTecFTCodeLinkMasterList.GetNode ( l_nIndexCounter ) as TickerPlant_BSE.CTerminalGarnoTecFTCodeMasterInfo )
                                                .m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;

                                            //for the particular scrip ft code get the scrip details
                                            short l_nReturnValue = 0;
                                            // A fresh scrip info object is made for each member
                                            // and passed by ref, so each lookup starts from a new
                                            // object rather than the previous member's.
                                            TickerPlant_BSE.CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new TickerPlant_BSE.CTickerPlantBSEEQScripInfo();
                                            // Here a failed scrip lookup aborts the whole search
                                            // with -1, while the EN_NSE and EN_MCX_SX equity
                                            // branches skip a scrip that is not found and carry
                                            // on.
                                            if ( m_objBSEDataInfo.GetBSEEQScrip ( l_nFTCode, ref l_nReturnValue, ref l_objLorvaDexBSEEQScripInfo ) == -1 )
                                            {
                                                // The message records which call failed but not
                                                // which FT code; l_nFTCode holds that value at this
                                                // point.
                                                TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, 
                                                    "PredefinedPortFolioSearch()",
                                                    "GetBSEEQScrip() Failed .", (short)1 );
                                                // Returning in mid-loop leaves the collection partly
                                                // filled: keys for members before this one are
                                                // already stored and are not removed.
                                                return -1;
                                            }

                                            //create key for dictionary
                                            if ( TickerPlant_BSE.CBSEEQMarketPictureInfo.CreateKey ( l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_szKey ) == -1 )
                                                return -1;

                                            //store the recodrs in the hash table
                                            if ( !f_objFrmStrategyReport.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                            {
                                                // The key string is stored as both key and value.
                                                // The Contains check first means a scrip that
                                                // appears twice in the list, or was added by an
                                                // earlier call, is stored only once.
                                                f_objFrmStrategyReport.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                            }

                                        }//end of for
                                    }//end of if

                                    // Leaves the inner switch; the outer break below then leaves
                                    // the segment switch, as C# does not let one case section fall
                                    // through into the next.
                                    break;
                                }

                        }//end of switch
                        // C# requires each non-empty case section to end in a jump, so this break
                        // ends the EN_BSE segment handling.
                        break;
                    }
                // The EN_NSE segment handles both equity index members and derivative contracts.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_NSE:
                    {
                        // Instrument types other than equity and derivative have no case and add
                        // nothing.
                        switch ( l_nInstrumentType )
                        {
                            // Same index-member pattern as EN_BSE, but the scrip lookup also needs
                            // a series, and a scrip that cannot be found is skipped rather than
                            // ending the search.
                            case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_EQUITY:
                                {
                                    // index window added - subset of the index will be added in the profile
                                    if ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0 )
                                    {

                                        // Created here and passed by ref, so the lookup may fill
                                        // or replace it.
                                        TickerPlant_Common.CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                        //get the list of equity scrips info.
                                        if ( m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList ) == -1 )
                                        {
                                            // Entries from this branch are logged under the label
                                            // "PortFolioSearch()", while the EN_BSE branch uses
                                            // "PredefinedPortFolioSearch()".
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", (short)1 );
                                            // Nothing has been added to the collection yet for
                                            // this index when this return is taken.
                                            return -1;
                                        }

                                        //if no records found then log execption and indicate failure
                                        if ( l_objNSEIndexFTCodeLinkMasterList == null )
                                        {
                                            // Null is failure here; an empty list only means the
                                            // loop runs zero times.
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", (short)1 );
                                            // No keys for this index have been stored when this
                                            // return is taken.
                                            return -1;
                                        }

                                        //for all the list return by market picture function store records in the hashtable
                                        for ( int l_nIndexCounter = 0; l_nIndexCounter < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++ )
                                        {
                                            //to keep reference not to the whole structure but to detail
                                            int l_nFTCode = ( l_objNSEIndexFTCodeLinkMasterList.GetNode ( l_nIndexCounter ) as TickerPlant_NSE.CTerminalNSEIndexFTCodeMasterInfo )
                                                .m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;

                                            // The series is read from the portfolio for every
                                            // member. When the portfolio gives one, all members
                                            // use it; only an empty result triggers the per-member
                                            // lookup below.
                                            string l_szSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar ( f_objLorvaDexPortFolioInfo.m_btSeries );
                                            // This zeroed 3-byte array is the series passed on
                                            // when l_szSeries ends up null.
                                            Byte[] l_btSeries = new byte[ 3 ];

                                            // An empty portfolio series means the series is looked
                                            // up for this scrip's FT code. GetSeriesForFTCode
                                            // writes into l_szSeries by ref, and its result code
                                            // is not read, so l_szSeries holds whatever the call
                                            // leaves there, which may still be empty or null.
                                            if ( l_szSeries == "" )
                                            {
                                                // Each member may get a different series from this
                                                // lookup, so members of one index can be keyed under
                                                // different series.
                                                m_objNSEDataInfo.GetSeriesForFTCode ( l_nFTCode, ref l_szSeries );

                                            }//end of if

                                            // Example: a series string "AB" becomes the 2-byte
                                            // array {65, 66}, replacing the 3-byte default. A null
                                            // series keeps the zeroed 3-byte array, and an empty
                                            // string gives a 0-byte array.
                                            if ( l_szSeries != null )
                                                l_btSeries = System.Text.Encoding.ASCII.GetBytes ( l_szSeries );

                                            //for the particular scrip ft code get the scrip details
                                            TickerPlant_NSE.CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new TickerPlant_NSE.CTickerPlantNSEEQScripInfo();

                                            // The result code of GetNSEEQScrip is not used;
                                            // whether a scrip was found is judged next from the FT
                                            // code in the filled detail.
                                            m_objNSEDataInfo.GetNSEEQScrip ( l_nFTCode, l_btSeries, 0, ref l_objLorvaDexNSEEQScripInfo );

                                            // Only a returned detail with a nonzero FT code gets a
                                            // key, so members with no scrip for the chosen series
                                            // are passed over. The key comes from
                                            // CNSEEQTouchlineDetail.CreateKey with segment,
                                            // instrument type, FT code, the detail's series and
                                            // the byte value of 'N', which is 78. A -1 from
                                            // CreateKey ends the search.
                                            if ( l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0 )
                                            {

                                                //create key for dictionary
                                                if ( TickerPlant_NSE.CNSEEQTouchlineDetail.CreateKey ( l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                    l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                    l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                    l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, Convert.ToByte ( 'N' ), ref l_szKey ) == -1 )
                                                    return -1;

                                                //store the recodrs in the hash table
                                                if ( !f_objFrmStrategyReport.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                                {
                                                    // Same deduplicated insert as in EN_BSE: the key is
                                                    // both key and value, and a key already present is
                                                    // not added again.
                                                    f_objFrmStrategyReport.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                                }
                                            }//end of if

                                        }//end of for
                                    }//end of if

                                    // Leaves the equity case of the EN_NSE inner switch.
                                    break;
                                }

                            // For derivatives the whole portfolio, not an index code, goes to the
                            // fetch, so the contract list depends on whatever filters the
                            // portfolio object carries.
                            case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objNSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // The contract list is filled by ref; a -1 result is logged
                                    // and ends the search before any key is built.
                                    if ( m_objNSEDataInfo.GetNSEFAOScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objNSEFAOScrip ) == -1 )
                                    {
                                        // Derivative-branch failures are logged under
                                        // TERMINAL_FILE_NAME_PORTFOLIO_APP with the label
                                        // "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()",
                                        // not this method's name.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // No derivative keys have been stored when this return is
                                        // taken.
                                        return -1;

                                    }

                                    // GetContractTypeRecords must run after the fetch, because it
                                    // receives the fetched list by ref and may change or replace
                                    // it. The loop below reads its bound from the list this call
                                    // leaves.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScrip ) )
                                    {
                                        // A -1 here is logged with the same label as the fetch
                                        // failure; only the message text tells them apart.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // The fetched contracts are discarded; nothing from them
                                        // reaches the collection.
                                        return -1;
                                    }


                                    // GetNoOfNodes is read on every pass; the loop body does not
                                    // change the list, so the count stays fixed.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objNSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast rather than as: a node of any other type
                                        // raises InvalidCastException instead of yielding null.
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objFAOScripInfo = ( (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objNSEFAOScrip.GetNode ( l_nScripCounter ) );

                                        // Builds the key by hand from seven fields: segment,
                                        // instrument type, FT code, instrument name, expiry,
                                        // strike and option type. Example: segment 2, type 3, FT
                                        // code 101, name "ABC", expiry 500, strike 1200 and option
                                        // "XY" give "2|3|101|ABC|500|1200|XY". The string on the
                                        // left makes each '|' char concatenate as text.
                                        if ( l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0 )
                                        {
                                            //create key for insertion
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' + l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () +
                                            '|' + l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString () + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar ( l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName ) + '|' + l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' + l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar ( l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType );
                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmStrategyReport.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // The key is stored as both key and value; the
                                            // Contains check keeps one entry per key.
                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_NSE inner switch.
                                    break;
                                }

                        }//end of switch
                        // Ends EN_NSE segment handling.
                        break;
                    }

                // The EN_MCX_SX segment mirrors EN_NSE: equity through an index and derivatives
                // through a portfolio-driven contract fetch.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_MCX_SX:
                    {
                        // Instrument types other than equity and derivative fall through to the
                        // break with nothing added.
                        switch ( l_nInstrumentType )
                        {
                            // A zero m_nIndexFTCode skips the block and adds nothing.
                            case ( byte )TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_EQUITY:
                                {
                                    // index window added - subset of the index will be added in the profile
                                    if ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0 )
                                    {

                                        // Passed by ref to the lookup, which may fill or replace
                                        // it.
                                        TickerPlant_Common.CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new TickerPlant_Common.CLINKLIST();
                                        //get the list of equity scrips info.
                                        if ( m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList ( f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList ) == -1 )
                                        {
                                            // Logged under the "PortFolioSearch()" label, the same
                                            // label the EN_NSE equity branch uses.
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", (short)1 );
                                            // Returns before any key for this index is stored.
                                            return -1;
                                        }

                                        //if no records found then log execption and indicate failure
                                        if ( l_objMCXSEIndexFTCodeLinkMasterList == null )
                                        {
                                            // A null list is failure; the message text is the same
                                            // one the EN_NSE branch uses for its list.
                                            TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", (short)1 );
                                            // Nothing from this index has been stored yet.
                                            return -1;
                                        }

                                        //for all the list return by market picture function store records in the hashtable
                                        for ( int l_nIndexCounter = 0; l_nIndexCounter < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); l_nIndexCounter++ )
                                        {
                                            //to keep reference not to the whole structure but to detail
                                            int l_nFTCode = ( l_objMCXSEIndexFTCodeLinkMasterList.GetNode ( l_nIndexCounter ) as TickerPlant_MCX_SE.CTerminalMCXSEIndexFTCodeMasterInfo ).m_nFTCode;

                                            // As in EN_NSE, the portfolio's series is used for
                                            // every member when set, and an empty result triggers
                                            // a per-member lookup.
                                            string l_szSeries = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar ( f_objLorvaDexPortFolioInfo.m_btSeries );
                                            // Zeroed 3-byte default, passed on if l_szSeries ends
                                            // up null.
                                            Byte[] l_btSeries = new byte[ 3 ];

                                            // GetMCXSEEquitySeries fills l_szSeries by ref for
                                            // this FT code; its result code is not read.
                                            if ( l_szSeries == "" )
                                            {
                                                // Each member may come back with a different series
                                                // from this lookup.
                                                m_objMCXSEDataInfo.GetMCXSEEquitySeries ( l_nFTCode, ref l_szSeries );

                                            }//end of if

                                            // ASCII encoding gives one byte per character, so the
                                            // array length equals the string length and replaces
                                            // the 3-byte default.
                                            if ( l_szSeries != null )
                                                l_btSeries = System.Text.Encoding.ASCII.GetBytes ( l_szSeries );

                                            //for the particular scrip ft code get the scrip details
                                            TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new TickerPlant_MCX_SE.CTickerPlantMCXSEEQScripInfo();

                                            // The result code is not used; the FT code in the
                                            // filled detail decides below whether a key is built.
                                            m_objMCXSEDataInfo.GetMCXSEEQScrip ( l_nFTCode, l_btSeries, 0, ref l_objLorvaDexMCXSEEQScripInfo );

                                            // Only a nonzero FT code leads to
                                            // CMCXSEEQTouchlineDetail.CreateKey. That call takes
                                            // the detail's m_btInstrumentSeries and 0 as its last
                                            // byte, where EN_NSE passes 'N'; a -1 from it ends the
                                            // search.
                                            if ( l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0 )
                                            {

                                                //create key for dictionary
                                                if ( TickerPlant_MCX_SE.CMCXSEEQTouchlineDetail.CreateKey ( l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
                                                    l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
                                                    l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode,
                                                    l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, ref l_szKey ) == -1 )
                                                    return -1;

                                                //store the recodrs in the hash table
                                                if ( !f_objFrmStrategyReport.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                                {
                                                    // A key already present is left as is; a new one is
                                                    // stored as both key and value.
                                                    f_objFrmStrategyReport.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                                }
                                            }//end of if

                                        }//end of for
                                    }//end of if

                                    // Leaves the equity case of the EN_MCX_SX inner switch.
                                    break;
                                }

                            // Derivatives for EN_MCX_SX follow the same fetch, filter and key
                            // steps as EN_NSE, but with a different scrip type and key layout.
                            case ( byte )TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objMCXSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // GetMCXSEDERScrip fills the contract list by ref from the
                                    // whole portfolio object.
                                    if ( m_objMCXSEDataInfo.GetMCXSEDERScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objMCXSEFAOScrip ) == -1 )
                                    {
                                        // The log text here is identical to the EN_NSE derivative
                                        // branch, so the entry does not show which segment failed.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // Returns before any key from this contract list is
                                        // stored.
                                        return -1;

                                    }

                                    // GetContractTypeRecords must follow the fetch; it works on
                                    // the same list by ref, and the loop reads whatever it leaves.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objMCXSEFAOScrip ) )
                                    {
                                        // Logged with the same label as the fetch failure.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // The fetched contracts are dropped without adding keys.
                                        return -1;
                                    }


                                    // The loop bound is read fresh on each pass; the list is not
                                    // changed inside the loop.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objMCXSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast: a node of another type throws
                                        // InvalidCastException rather than giving null.
                                        TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objFAOScripInfo = ( ( TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo )l_objMCXSEFAOScrip.GetNode ( l_nScripCounter ) );
                                        // This key differs in layout from EN_NSE: the FT code is
                                        // followed by m_nUnderlyingUniqueIdentifier, then option
                                        // type, expiry and strike, and the instrument name is not
                                        // used. Example: segment 4, type 3, FT code 77, underlying
                                        // 9, option "XY", expiry 500, strike 1200 give
                                        // "4|3|77|9|XY|500|1200".
                                        if ( l_objFAOScripInfo.m_objScripDetail.m_nFTCode != 0 )
                                        {

                                            //create key for insertion
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' + l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () +
                                            '|' + l_objFAOScripInfo.m_objScripDetail.m_nFTCode.ToString () + '|' + l_objFAOScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar ( l_objFAOScripInfo.m_objScripDetail.m_btOptionType ) + '|' + l_objFAOScripInfo.m_objScripDetail.m_nExpiryDate + '|' + l_objFAOScripInfo.m_objScripDetail.m_nStrikePrice;

                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmStrategyReport.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // The key is stored as both key and value, and only
                                            // when it is not already present.
                                            f_objFrmStrategyReport.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_MCX_SX inner switch.
                                    break;
                                }

                        }//end of switch
                        // Ends EN_MCX_SX segment handling.
                        break;
                    }
                    
            }//end of switch



            // Reached when the switch completes, including unmatched segment or instrument pairs
            // and equity portfolios without an index code, all of which return 0 with no keys
            // added.
            return 0;


        }


        /// <summary>
        /// Variant for the derivative-trend form that handles only derivative instrument types in
        /// EN_NSE and EN_MCX_SX; any other pair returns 0 with an empty list. For each contract
        /// with a nonzero FT code it builds two keys. One key, which carries a literal "1" as its
        /// third field, is appended to f_objKeyCollection. The other, matching the first overload's
        /// derivative layout, goes into f_objFrmDerivativeTrend.m_objProfileKeyCollection. The
        /// fetch and GetContractTypeRecords must both succeed before either key is built; a -1 from
        /// either is logged and returned.
        /// </summary>
        private short PredefinedPortFolioSearch ( BelbeNor.CFrmDerivativesTrends f_objFrmDerivativeTrend, ref System.Collections.ArrayList f_objKeyCollection, TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo )
        {
            //reading segment and instrument for which profile is required
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The segment and instrument type choose the branch; only derivative types have cases.
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // The caller's variable is pointed at a new empty ArrayList through ref, so whatever
            // it held before the call is no longer reached through it. On a -1 return the caller
            // keeps this new list with the keys added up to the failure.
            f_objKeyCollection = new System.Collections.ArrayList ();
            //declaring key string and initializing it to blank
            string l_szKey = "";

            // There is no EN_BSE case here, so EN_BSE portfolios give an empty list and 0.
            switch ( l_nSegmentId )
            {

                // Only the derivative instrument type is handled for EN_NSE.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_NSE:
                    {
                        // Equity and any other instrument type have no case and add nothing.
                        switch ( l_nInstrumentType )
                        {
                                
                            // The fetch and contract-type steps match the first overload's EN_NSE
                            // derivative branch.
                            case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objNSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // The contract list is filled by ref from the whole portfolio
                                    // object.
                                    if ( m_objNSEDataInfo.GetNSEFAOScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objNSEFAOScrip ) == -1 )
                                    {
                                        // Logged under TERMINAL_FILE_NAME_PORTFOLIO_APP with the
                                        // same label as the first overload's derivative branches.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // f_objKeyCollection is already replaced by the new empty
                                        // list when this return is taken.
                                        return -1;

                                    }

                                    // Runs on the fetched list by ref after the fetch; the loop
                                    // reads the list it leaves.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScrip ) )
                                    {
                                        // Logged with the same label as the fetch failure.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // The caller gets the new empty list and -1.
                                        return -1;
                                    }


                                    // The loop bound is read each pass; the body adds to other
                                    // collections, not to this list.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objNSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast: nodes of another type throw instead of
                                        // becoming null.
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objFAOScripInfo = ( (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objNSEFAOScrip.GetNode ( l_nScripCounter ) );

                                        // The list key inserts a literal "1" between instrument
                                        // type and FT code, giving eight fields. Example: segment
                                        // 2, type 3, FT code 101, name "ABC", expiry 500, strike
                                        // 1200 and option "XY" give "2|3|1|101|ABC|500|1200|XY".
                                        // The ArrayList is never checked for duplicates, so a
                                        // contract listed twice appears twice in it.
                                        if ( l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0 )
                                        {
                                            //create key for insertion                                    
                                            f_objKeyCollection.Add (
                                                l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                                1.ToString () + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString () + '|' +
                                                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName ) + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' +
                                                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType ) );

                                            // The dictionary key has the same fields without the
                                            // "1", for example "2|3|101|ABC|500|1200|XY". This is
                                            // the layout the first overload uses for EN_NSE
                                            // derivatives, so keys from both overloads match for
                                            // the same contract.
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString () + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName ) + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType );
                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmDerivativeTrend.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // Deduplicated insert into the trend form's
                                            // collection, with the key as both key and value; the
                                            // collection is not cleared first.
                                            f_objFrmDerivativeTrend.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_NSE inner switch.
                                    break;
                                }

                                
                        }//end of switch
                        // Ends EN_NSE segment handling.
                        break;
                    }

                // EN_MCX_SX derivatives use the MCX contract fetch and the MCX scrip detail
                // fields.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_MCX_SX:
                    {
                        // Only the derivative case exists; equity portfolios in this segment add
                        // nothing.
                        switch ( l_nInstrumentType )
                        {
                            // The steps match the EN_NSE derivative case, apart from the data
                            // object and scrip type.
                            case ( byte )TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objMCXSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // GetMCXSEDERScrip fills the list by ref from the portfolio
                                    // object.
                                    if ( m_objMCXSEDataInfo.GetMCXSEDERScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objMCXSEFAOScrip ) == -1 )
                                    {
                                        // The message text is the same as in the EN_NSE branches.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // The caller is left holding the new, still empty list.
                                        return -1;

                                    }

                                    // Must follow the fetch, since it works on the fetched list by
                                    // ref.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objMCXSEFAOScrip ) )
                                    {
                                        // Logged with the same label as the fetch failure.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // No keys from this segment have been added when this
                                        // return is taken.
                                        return -1;
                                    }


                                    // The loop bound is read each pass; the list is not changed
                                    // inside the loop.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objMCXSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast to the MCX derivative scrip type; other
                                        // node types throw.
                                        TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objFAOScripInfo = ( ( TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo )l_objMCXSEFAOScrip.GetNode ( l_nScripCounter ) );
                                        // The list key uses the same eight-field layout as EN_NSE,
                                        // with the instrument name, so list keys look alike across
                                        // segments. Example: "4|3|1|77|ABC|500|1200|XY".
                                        if ( l_objFAOScripInfo.m_objScripDetail.m_nFTCode != 0 )
                                        {
                                            //create key for insertion
                                            f_objKeyCollection.Add (
                                            
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' + 
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            1.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nFTCode.ToString () + '|' + 
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objFAOScripInfo.m_objScripDetail.m_btInstrumentName) + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nExpiryDate + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nStrikePrice + '|' + 
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objFAOScripInfo.m_objScripDetail.m_btOptionType));
                                            
                                            // The dictionary key uses the MCX layout from the
                                            // first overload: FT code, underlying identifier,
                                            // option type, expiry, strike, with no instrument
                                            // name. For the same contract with underlying 9 this
                                            // gives "4|3|77|9|XY|500|1200", so the two keys for
                                            // one contract differ in field order as well as in the
                                            // "1".
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nFTCode.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(
                                            l_objFAOScripInfo.m_objScripDetail.m_btOptionType ) + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nExpiryDate + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nStrikePrice;

                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmDerivativeTrend.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // A key already present in the trend form's collection
                                            // is not added again.
                                            f_objFrmDerivativeTrend.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_MCX_SX inner switch.
                                    break;
                                }

                        }//end of switch
                        // Ends EN_MCX_SX segment handling.
                        break;
                    }
            }//end of switch



            // Returns 0 after any completed switch, including segments and instrument types with
            // no case, when the list stays empty.
            return 0;
        }

        /// <summary>
        /// Same logic as the derivative-trend overload, but it fills
        /// f_objFrmDervBarReversal.m_objProfileKeyCollection. It handles only derivative types in
        /// EN_NSE and EN_MCX_SX, adds an eight-field key with a literal "1" to f_objKeyCollection,
        /// and adds the first overload's derivative-layout key to the form. Key layouts here must
        /// match the other two overloads for the forms' keys to agree on the same contract.
        /// </summary>
        private short PredefinedPortFolioSearch ( TickerPlant_UI.CFrmDerivativeBarReversal f_objFrmDervBarReversal, ref System.Collections.ArrayList f_objKeyCollection, TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo )
        {
            //reading segment and instrument for which profile is required
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // The segment and instrument type pick the branch; only derivative types have cases.
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // The caller's ArrayList variable is pointed at a new empty list through ref. After a
            // -1 return it holds the keys added before the failure.
            f_objKeyCollection = new System.Collections.ArrayList ();
            //declaring key string and initializing it to blank
            string l_szKey = "";

            // With no EN_BSE case here, EN_BSE portfolios return 0 with an empty list.
            switch ( l_nSegmentId )
            {

                // Only derivatives are handled for EN_NSE.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_NSE:
                    {
                        // Other instrument types have no case and add nothing.
                        switch ( l_nInstrumentType )
                        {
                                
                            // The fetch and contract-type steps run as in the derivative-trend
                            // overload.
                            case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objNSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // The contract list is filled by ref from the whole portfolio
                                    // object.
                                    if ( m_objNSEDataInfo.GetNSEFAOScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objNSEFAOScrip ) == -1 )
                                    {
                                        // Logged with the shared derivative-branch label under
                                        // TERMINAL_FILE_NAME_PORTFOLIO_APP.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // The caller receives the new, still empty list.
                                        return -1;

                                    }

                                    // Works on the fetched list by ref; it must run after the
                                    // fetch.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objNSEFAOScrip ) )
                                    {
                                        // Same label as the fetch failure; only the message
                                        // differs.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // No keys have been added when this return is taken.
                                        return -1;
                                    }


                                    // The loop bound is read each pass from the list
                                    // GetContractTypeRecords left.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objNSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast; nodes of another type throw
                                        // InvalidCastException.
                                        TickerPlant_NSE.CTickerPlantNSEFAOScripInfo l_objFAOScripInfo = ( (TickerPlant_NSE.CTickerPlantNSEFAOScripInfo)l_objNSEFAOScrip.GetNode ( l_nScripCounter ) );

                                        // List key with the literal "1" as its third field, for
                                        // example "2|3|1|101|ABC|500|1200|XY"; duplicates are not
                                        // filtered in the ArrayList.
                                        if ( l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode != 0 )
                                        {
                                            //create key for insertion                                    
                                            f_objKeyCollection.Add (
                                                l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                                1.ToString () + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString () + '|' +
                                                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName ) + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' +
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' +
                                                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                                l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType ) );

                                            // The dictionary key omits the "1", for example
                                            // "2|3|101|ABC|500|1200|XY", matching the EN_NSE
                                            // derivative key of the other overloads.
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nFTCode.ToString () + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btInstrumentName ) + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nExpiryDate + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_nStrikePrice + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar (
                                            l_objFAOScripInfo.m_objTickerPlantScripDetail.m_btOptionType );
                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmDervBarReversal.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // Deduplicated insert into the bar-reversal form's
                                            // collection, which this method does not clear.
                                            f_objFrmDervBarReversal.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_NSE inner switch.
                                    break;
                                }

                                
                        }//end of switch
                        // Ends EN_NSE segment handling.
                        break;
                    }

                // EN_MCX_SX derivatives use the MCX data object and scrip type.
                case (byte)TickerPlant_Common.EN_COMMON_TICKERPLANT_SEGMENTS.EN_MCX_SX:
                    {
                        // Only the derivative case exists in this segment.
                        switch ( l_nInstrumentType )
                        {
                            // The steps match the EN_NSE case apart from the data object and scrip
                            // type.
                            case ( byte )TickerPlant_Common.EN_COMMON_TICKERPLANT_INSTRUMENT_TYPES.EN_DERIVATIVE:
                                {
                                    //declare object & initialize it
                                    TickerPlant_Common.CLINKLIST l_objMCXSEFAOScrip = new TickerPlant_Common.CLINKLIST();

                                    // The contract list is filled by ref from the portfolio
                                    // object.
                                    if ( m_objMCXSEDataInfo.GetMCXSEDERScrip ( f_objLorvaDexPortFolioInfo,
                                    ref l_objMCXSEFAOScrip ) == -1 )
                                    {
                                        // The message text is the same as in the EN_NSE branches,
                                        // so the segment is not in the log entry.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", " GetNSEFAOScrip() Failed .", (short)1 );
                                        // Returns -1 with the new, still empty list in the
                                        // caller's variable.
                                        return -1;

                                    }

                                    // Must follow the fetch, since it receives the fetched list by
                                    // ref.
                                    if ( -1 == GetContractTypeRecords ( f_objLorvaDexPortFolioInfo, ref l_objMCXSEFAOScrip ) )
                                    {
                                        // Logged with the same label as the fetch failure.
                                        TickerPlant_Common.CErrorLog.WriteLog ( TERMINAL_FILE_NAME_PORTFOLIO_APP, "l_objFrmFilteredMarketWatch_m_eventFilteredProfileProcess()", "GetContractTypeRecords() Failed .", (short)1 );
                                        // No keys from this segment have been added.
                                        return -1;
                                    }


                                    // The loop bound is read each pass; the list stays unchanged
                                    // inside the loop.
                                    for ( int l_nScripCounter = 0; l_nScripCounter < l_objMCXSEFAOScrip.GetNoOfNodes(); l_nScripCounter++ )
                                    {
                                        // A direct cast to the MCX derivative scrip type.
                                        TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo l_objFAOScripInfo = ( ( TickerPlant_MCX_SE.CTickerPlantMCXSEDERScripInfo )l_objMCXSEFAOScrip.GetNode ( l_nScripCounter ) );
                                        // The list key uses name, expiry, strike and option type
                                        // after the "1", for example "4|3|1|77|ABC|500|1200|XY".
                                        if ( l_objFAOScripInfo.m_objScripDetail.m_nFTCode != 0 )
                                        {
                                            //create key for insertion
                                            f_objKeyCollection.Add (
                                            
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' + 
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            1.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nFTCode.ToString () + '|' + 
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objFAOScripInfo.m_objScripDetail.m_btInstrumentName) + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nExpiryDate + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nStrikePrice + '|' + 
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_objFAOScripInfo.m_objScripDetail.m_btOptionType));
                                            
                                            // The dictionary key uses the MCX order of underlying
                                            // identifier, option type, expiry, strike, for example
                                            // "4|3|77|9|XY|500|1200", the same layout as the first
                                            // overload.
                                            l_szKey = l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId.ToString () + '|' +
                                            l_objFAOScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nFTCode.ToString () + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier + '|' +
                                            TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(
                                            l_objFAOScripInfo.m_objScripDetail.m_btOptionType ) + '|' +
                                            l_objFAOScripInfo.m_objScripDetail.m_nExpiryDate + '|' + 
                                            l_objFAOScripInfo.m_objScripDetail.m_nStrikePrice;

                                        }

                                        //store the recodrs in the hash table
                                        if ( !f_objFrmDervBarReversal.m_objProfileKeyCollection.Contains ( l_szKey ) )
                                        {
                                            // A key already present in the form's collection is
                                            // not added again.
                                            f_objFrmDervBarReversal.m_objProfileKeyCollection.Add ( l_szKey, l_szKey );
                                        }

                                    }//end of for
                                    // Leaves the derivative case of the EN_MCX_SX inner switch.
                                    break;
                                }

                        }//end of switch
                        // Ends EN_MCX_SX segment handling.
                        break;
                    }
            }//end of switch



            // Returns 0 whenever the switch completes, including unmatched pairs that leave the
            // list empty.
            return 0;
        }

    }
}
