/*
 * Builds rows for an intraday history grid from linked lists of FOREX, contributor, general-feed
 * and LME scrip records. Each Display method walks its CLINKLIST by index, keeps only records
 * whose m_nFTCode is non-zero, builds seven string values and adds them as one row to
 * m_objDataTable. For every row added it also appends the caller's f_strKey to
 * m_objArrayGridViewDataList, so the table and that list grow by the same count. The FOREX methods
 * pick the source field by the record's exact runtime type. The LME methods decide the row shape
 * from the instrument name and use a seconds-based timestamp from m_eventGetTimeStamp to hide
 * expired options.
 */
namespace TickerPlant_UI
{
    using System;
    using TickerPlant_Common;
    using TickerPlant_GeneralFeed;
    using TickerPlant_INTL_FOREX;
    using TickerPlant_LME;
    using TickerPlant_TPContributors;
    using FennoRel;

    public partial class CFrmIntradayHistory : frmUIBase
    {
        /// <summary>
        /// Adds one "FOREX"/"FWD" row per forward record in the list; the caller's key is stored
        /// once per row added, not once per call.
        /// </summary>
        public short DisplayINTL_FOREXFwdScripInfo(CLINKLIST f_objIntl_FOREXFwdScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            // The list is read through GetNoOfNodes/GetNode by position, so records come out in
            // list order and the rows keep that order.
            for (int i = 0; i < f_objIntl_FOREXFwdScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objIntl_FOREXFwdScripInfo.GetNode(i);
                CTickerPlantIntlFOREXScripInfo info = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo info2 = new CTickerPlantTPContributorsFOREXScripInfo();
                // The freshly built instances serve only as the types to compare against; the
                // match is exact GetType equality, so a subclass of either type, or any other
                // type, falls through and adds no row.
                if (node.GetType() == info.GetType())
                {
                    info = (CTickerPlantIntlFOREXScripInfo) node;
                    // A record whose m_nFTCode is 0 adds no row and no key.
                    if (info.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // The exchange symbol is taken as text with trailing nulls removed and
                        // split on backslash; at least one backslash must be present, since
                        // strArray[1] is read next and a symbol with none throws
                        // IndexOutOfRangeException.
                        string[] strArray = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split(new char[] { '\\' });
                        // TrimStart removes every leading 'F' from the first part, and any parts
                        // after the second are dropped, e.g. "FABC\1M" gives "ABC 1M" and
                        // "FABC\1M\X" also gives "ABC 1M".
                        str2 = strArray[0].TrimStart(new char[] { 'F' }) + " " + strArray[1];
                        str = "FOREX".ToString();
                        str3 = "FWD".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        // Row values in order: a segment label, the display symbol, a type label,
                        // then four more values that stay empty for forward records.
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        // This append must stay paired with the Rows.Add above so that the key
                        // list lines up index-for-index with the rows this method adds.
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info2.GetType())
                {
                    info2 = (CTickerPlantTPContributorsFOREXScripInfo) node;
                    if (info2.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Any trailing null characters are removed from the raw byte field before
                        // it is shown.
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCompositeSymbol);
                        str = "FOREX".ToString();
                        str3 = "FWD".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            // The return value is 0 on every path that finishes; errors surface only as
            // exceptions.
            return 0;
        }

        /// <summary>
        /// Same walk as the forward method, but the type label comes from TERMINAL_SPOT, and a
        /// third record type from the general feed is also accepted.
        /// </summary>
        public short DisplayINTL_FOREXSpotScripInfo(CLINKLIST f_objIntl_FOREXSpotScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            for (int i = 0; i < f_objIntl_FOREXSpotScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objIntl_FOREXSpotScripInfo.GetNode(i);
                CTickerPlantIntlFOREXScripInfo info = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo info2 = new CTickerPlantTPContributorsFOREXScripInfo();
                CTickerPlantGeneralFeedScripInfo info3 = new CTickerPlantGeneralFeedScripInfo();
                // The branches are tried in order and compare exact types, so each node matches at
                // most one branch.
                if (node.GetType() == info.GetType())
                {
                    info = (CTickerPlantIntlFOREXScripInfo) node;
                    // The symbol is read before the m_nFTCode check; when the code is 0 the value
                    // is simply not used, because no row is added.
                    str2 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (info.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        str = "FOREX".ToString();
                        // TERMINAL_SPOT supplies the type label here, in place of the literal
                        // "FWD" used by the forward method.
                        str3 = TERMINAL_SPOT.ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info2.GetType())
                {
                    info2 = (CTickerPlantTPContributorsFOREXScripInfo) node;
                    if (info2.m_objScripDetail.m_nFTCode != 0)
                    {
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCompositeSymbol);
                        str = "FOREX".ToString();
                        str3 = TERMINAL_SPOT.ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info3.GetType())
                {
                    info3 = (CTickerPlantGeneralFeedScripInfo) node;
                    if (info3.m_objTickerPlantScripDetail.m_nFTCode != 0)
                    {
                        // General-feed rows take the display symbol field rather than a composite
                        // or exchange symbol.
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info3.m_objTickerPlantScripDetail.m_btDisplaySymbol);
                        str = "FOREX".ToString();
                        str3 = TERMINAL_SPOT.ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Cross-currency records are shown with the "FOREX" label and the TERMINAL_SPOT type. The
        /// international branch formats the symbol the same way as the forward method.
        /// </summary>
        public short DisplayTPContributorsCrossCurrencyScripInfo(CLINKLIST f_objTPContributorsCrossCurrencycripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            for (int i = 0; i < f_objTPContributorsCrossCurrencycripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objTPContributorsCrossCurrencycripInfo.GetNode(i);
                CTickerPlantIntlFOREXScripInfo info = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo info2 = new CTickerPlantTPContributorsFOREXScripInfo();
                if (node.GetType() == info.GetType())
                {
                    info = (CTickerPlantIntlFOREXScripInfo) node;
                    if (info.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // The same backslash precondition as in the forward method applies: a
                        // symbol without a backslash throws when strArray[1] is read.
                        string[] strArray = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol).ToString().Split(new char[] { '\\' });
                        str2 = strArray[0].TrimStart(new char[] { 'F' }) + " " + strArray[1];
                        str = "FOREX";
                        str3 = TERMINAL_SPOT;
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info2.GetType())
                {
                    info2 = (CTickerPlantTPContributorsFOREXScripInfo) node;
                    if (info2.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Contributor cross-currency rows show the composite symbol unchanged.
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCompositeSymbol);
                        str = "FOREX";
                        str3 = TERMINAL_SPOT;
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same row shape as the forward method ("FOREX"/"FWD"), but international records use the
        /// plain symbol field instead of the split exchange symbol.
        /// </summary>
        public short DisplayTPContributorsFOREXMIFORScripInfo(CLINKLIST f_objTPContributorsFOREXMIFORScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            for (int i = 0; i < f_objTPContributorsFOREXMIFORScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objTPContributorsFOREXMIFORScripInfo.GetNode(i);
                CTickerPlantIntlFOREXScripInfo info = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo info2 = new CTickerPlantTPContributorsFOREXScripInfo();
                if (node.GetType() == info.GetType())
                {
                    info = (CTickerPlantIntlFOREXScripInfo) node;
                    // The symbol is read before the m_nFTCode filter, so records with a zero code
                    // read it without producing a row.
                    str2 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (info.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        str = "FOREX".ToString();
                        str3 = "FWD".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info2.GetType())
                {
                    info2 = (CTickerPlantTPContributorsFOREXScripInfo) node;
                    if (info2.m_objScripDetail.m_nFTCode != 0)
                    {
                        // Contributor records here are shown by composite symbol, as in the other
                        // FOREX methods.
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCompositeSymbol);
                        str = "FOREX".ToString();
                        str3 = "FWD".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Produces rows labelled "MoneyMkt" and "OIS" from the same two record types the FOREX
        /// methods use.
        /// </summary>
        public short DisplayTPContributorsFOREXMIOISScripInfo(CLINKLIST f_objTPContributorsFOREXMIOISScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            for (int i = 0; i < f_objTPContributorsFOREXMIOISScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objTPContributorsFOREXMIOISScripInfo.GetNode(i);
                CTickerPlantIntlFOREXScripInfo info = new CTickerPlantIntlFOREXScripInfo();
                CTickerPlantTPContributorsFOREXScripInfo info2 = new CTickerPlantTPContributorsFOREXScripInfo();
                if (node.GetType() == info.GetType())
                {
                    info = (CTickerPlantIntlFOREXScripInfo) node;
                    str2 = CCommonFunctions.RemoveTrailingNullChar(info.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol);
                    if (info.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode != 0)
                    {
                        // Only the labels differ from the MIFOR method for international records;
                        // the symbol field is the same.
                        str = "MoneyMkt".ToString();
                        str3 = "OIS".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
                else if (node.GetType() == info2.GetType())
                {
                    info2 = (CTickerPlantTPContributorsFOREXScripInfo) node;
                    if (info2.m_objScripDetail.m_nFTCode != 0)
                    {
                        // For contributor records this method shows the description field, not the
                        // composite symbol used by the other contributor branches.
                        str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btDescription);
                        str = "MoneyMkt".ToString();
                        str3 = "OIS".ToString();
                        str4 = "";
                        str5 = "";
                        str6 = "";
                        str7 = "";
                        this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                        this.m_objArrayGridViewDataList.Add(f_strKey);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Walks LME records and chooses a row layout from the instrument name. Forward and
        /// warehouse rows carry only the detail text, while OPTION and TAPO rows also carry the
        /// expiry, the strike and the option type, and are dropped once expired. Every node is cast
        /// straight to CTickerPlantLMEScripInfo, so a node of any other type throws
        /// InvalidCastException.
        /// </summary>
        public short DisplayLMEMetalScripInfo(CLINKLIST f_objLMEMetalScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            // dif receives a count of seconds from m_eventGetTimeStamp; it stays 0 when no handler
            // is attached.
            int dif = 0;
            // "01/01/1980" reads as 1 January whether the culture orders day or month first, so
            // this base date does not depend on culture.
            DateTime time = Convert.ToDateTime("01/01/1980");
            DateTime time2 = Convert.ToDateTime("01/01/1980");
            string s = "";
            // Without a handler, time2 stays at 1980-01-01. Every non-zero expiry then compares as
            // later, so no option is hidden as expired.
            if (this.m_eventGetTimeStamp != null)
            {
                this.m_eventGetTimeStamp(ref dif);
            }
            // time2 is the 1980 base plus dif seconds, e.g. dif = 86400 gives 02 Jan 1980 00:00.
            // Expiries are measured from the same base, so the two can be compared.
            time2 = time2.AddSeconds((double) dif);
            int num2 = 0;
            for (int i = 0; i < f_objLMEMetalScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objLMEMetalScripInfo.GetNode(i);
                CTickerPlantLMEScripInfo info2 = new CTickerPlantLMEScripInfo();
                info2 = (CTickerPlantLMEScripInfo) node;
                // num2 is reset for each record so that one option's expiry result cannot carry
                // over to the next record.
                num2 = 0;
                if (info2.m_objScripDetail.m_nFTCode != 0)
                {
                    string str8 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btInstrumentName);
                    string str9 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCurrencyName);
                    string str10 = "";
                    str2 = "";
                    str5 = "";
                    str6 = "";
                    // The option type is taken from the record, and the value "XX" is shown as
                    // blank. Only the OPTION and TAPO rows keep it; the other cases clear it
                    // before adding their row.
                    str7 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btOptionType);
                    // The comparison is exact and case-sensitive, so only the literal "XX" is
                    // blanked.
                    if (str7 == "XX")
                    {
                        str7 = "";
                    }
                    // Instrument names other than the six listed cases match no case and add no
                    // row.
                    switch (str8)
                    {
                        case "FWD OFFICIAL":
                            // Replacing "FWD" with a space and then trimming gives e.g.
                            // "OFFICIAL"; the row itself shows only the symbol detail text.
                            str8 = str8.Replace("FWD", " ").Trim();
                            str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str10;
                            str = "LME".ToString();
                            str3 = "METAL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;

                        case "FWD OUTRIGHT":
                            str8 = str8.Replace("FWD", " ").Trim();
                            str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            // Outright forwards whose detail text is exactly "Expired" are left
                            // out of the grid.
                            if (str10 != "Expired")
                            {
                                str2 = str10;
                                str = "LME".ToString();
                                str3 = "METAL".ToString();
                                str4 = "";
                                str5 = "";
                                str6 = "";
                                str7 = "";
                                this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                this.m_objArrayGridViewDataList.Add(f_strKey);
                            }
                            break;

                        case "FWD UNOFFICIAL":
                            str8 = str8.Replace("FWD", " ").Trim();
                            str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str10;
                            str = "LME".ToString();
                            str3 = "METAL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;

                        // For options, an expiry of 0 leaves num2 at 0, so the option is still
                        // listed, with a blank expiry value.
                        case "OPTION":
                            // m_nExpiryDate is a seconds offset from the same 1980 base as the
                            // timestamp.
                            if (info2.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                // The expiry is formatted as e.g. "02 JAN 1980" (m_nExpiryDate =
                                // 86400). Parsing that text back yields midnight of the expiry
                                // day, so any time of day in the expiry is dropped.
                                str5 = time.AddSeconds((double) info2.m_objScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                                DateTime time3 = Convert.ToDateTime(str5);
                                s = time2.Date.ToString();
                                // This compares the full timestamp, including its time of day,
                                // with midnight of the expiry. On the expiry day itself, any
                                // moment after midnight gives num2 > 0, and the option is hidden.
                                num2 = time2.CompareTo(time3);
                                Convert.ToDateTime(s);
                            }
                            // num2 <= 0 means the timestamp is at or before the expiry, so the
                            // option is still live and is listed.
                            if (num2 <= 0)
                            {
                                str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                                str2 = str10;
                                str = "LME".ToString();
                                str3 = "METAL".ToString();
                                str4 = "";
                                // The strike shown is the strike times its multiplier, with
                                // ".0000" appended as text, e.g. 25 and 100 give "2500.0000".
                                str6 = Convert.ToString(info2.m_objScripDetail.m_nStrikePrice * info2.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";
                                this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                this.m_objArrayGridViewDataList.Add(f_strKey);
                            }
                            break;

                        // TAPO rows are listed only when a non-zero expiry is present; with an
                        // expiry of 0 no row is added, unlike OPTION.
                        case "TAPO":
                            if (info2.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                str5 = time.AddSeconds((double) info2.m_objScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                                DateTime time4 = Convert.ToDateTime(str5);
                                s = time2.Date.ToString();
                                // Unlike OPTION, both sides are cut to their date, so a TAPO stays
                                // listed for the whole of its expiry day.
                                num2 = time2.Date.CompareTo(time4.Date);
                                Convert.ToDateTime(s);
                                // The same live test as for options, applied inside the expiry
                                // block, so it runs only for records whose expiry is non-zero.
                                if (num2 <= 0)
                                {
                                    str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                                    str2 = str10;
                                    str6 = Convert.ToString(info2.m_objScripDetail.m_nStrikePrice * info2.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";
                                    str = "LME".ToString();
                                    str3 = "METAL".ToString();
                                    str4 = "";
                                    this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                    this.m_objArrayGridViewDataList.Add(f_strKey);
                                }
                            }
                            break;

                        // Warehouse rows show only the detail text, with no expired filter.
                        case "WAREHOUSE":
                            str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str10;
                            str = "LME".ToString();
                            str3 = "METAL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// The steel counterpart of the metal method, with the same expiry rules and "STEEL" as the
        /// type label. Here outright rows are built from the symbol, the detail text, the
        /// instrument word and a session name derived from m_nSessionIndicator.
        /// </summary>
        private short DisplayLMESteelScripInfo(CLINKLIST f_objLMESteelScripInfo, string f_strKey)
        {
            string str = "";
            string str2 = "";
            string str3 = "";
            string str4 = "";
            string str5 = "";
            string str6 = "";
            string str7 = "";
            int dif = 0;
            DateTime time = Convert.ToDateTime("01/01/1980");
            DateTime time2 = Convert.ToDateTime("01/01/1980");
            string s = "";
            if (this.m_eventGetTimeStamp != null)
            {
                this.m_eventGetTimeStamp(ref dif);
            }
            time2 = time2.AddSeconds((double) dif);
            int num2 = 0;
            for (int i = 0; i < f_objLMESteelScripInfo.GetNoOfNodes(); i++)
            {
                object node = f_objLMESteelScripInfo.GetNode(i);
                CTickerPlantLMEScripInfo info2 = new CTickerPlantLMEScripInfo();
                info2 = (CTickerPlantLMEScripInfo) node;
                num2 = 0;
                if (info2.m_objScripDetail.m_nFTCode != 0)
                {
                    string str8;
                    // Maps the session indicator to the words appended to outright rows, e.g. 1
                    // gives "RING KERB" and 6 gives "RING".
                    switch (info2.m_objScripDetail.m_nSessionIndicator)
                    {
                        case 5:
                            str8 = "ADMINISTRATION";
                            break;

                        case 1:
                            str8 = "RING KERB";
                            break;

                        case 3:
                            str8 = "INTER OFFICE";
                            break;

                        case 4:
                            str8 = "REPORT";
                            break;

                        case 2:
                            str8 = "SELECT";
                            break;

                        case 6:
                            str8 = "RING";
                            break;

                        case 7:
                            str8 = "KERB";
                            break;

                        // Any other indicator gives an empty session name, which leaves a trailing
                        // space on outright rows.
                        default:
                            str8 = "";
                            break;
                    }
                    string str9 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btInstrumentName);
                    string str10 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btCurrencyName);
                    string str11 = "";
                    str2 = "";
                    str5 = "";
                    str6 = "";
                    str7 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btOptionType);
                    if (str7 == "XX")
                    {
                        str7 = "";
                    }
                    switch (str9)
                    {
                        case "FWD OFFICIAL":
                            // The trimmed instrument word matters here, because the outright case
                            // below puts it into the displayed symbol.
                            str9 = str9.Replace("FWD", " ").Trim();
                            str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str11;
                            str = "LME".ToString();
                            str3 = "STEEL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;

                        case "FWD OUTRIGHT":
                            str9 = str9.Replace("FWD", " ").Trim();
                            str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            // As for metals, outright rows whose detail text is exactly "Expired"
                            // are skipped.
                            if (str11 != "Expired")
                            {
                                // This joins the parts with single spaces, e.g. symbol "ABC",
                                // detail "3M", instrument "FWD OUTRIGHT" and session 2 give "ABC
                                // 3M OUTRIGHT SELECT".
                                str2 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbol) + " " + str11 + " " + str9 + " " + str8;
                                str = "LME".ToString();
                                str3 = "STEEL".ToString();
                                str4 = "";
                                str5 = "";
                                str6 = "";
                                str7 = "";
                                this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                this.m_objArrayGridViewDataList.Add(f_strKey);
                            }
                            break;

                        case "FWD UNOFFICIAL":
                            str9 = str9.Replace("FWD", " ").Trim();
                            str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str11;
                            str = "LME".ToString();
                            str3 = "STEEL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;

                        case "OPTION":
                            if (info2.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                str5 = time.AddSeconds((double) info2.m_objScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                                DateTime time3 = Convert.ToDateTime(str5);
                                s = time2.Date.ToString();
                                // The full timestamp is compared with midnight of the expiry, as
                                // in the metal OPTION case, so an option drops out during its
                                // expiry day.
                                num2 = time2.CompareTo(time3);
                                Convert.ToDateTime(s);
                            }
                            if (num2 <= 0)
                            {
                                str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                                str2 = str11;
                                str = "LME".ToString();
                                str3 = "STEEL".ToString();
                                str4 = "";
                                str6 = Convert.ToString(info2.m_objScripDetail.m_nStrikePrice * info2.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";
                                this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                this.m_objArrayGridViewDataList.Add(f_strKey);
                            }
                            break;

                        case "TAPO":
                            if (info2.m_objScripDetail.m_nExpiryDate != 0)
                            {
                                str5 = time.AddSeconds((double) info2.m_objScripDetail.m_nExpiryDate).ToString("dd MMM yyyy").ToUpper();
                                DateTime time4 = Convert.ToDateTime(str5);
                                s = time2.Date.ToString();
                                // Comparing by date alone keeps a steel TAPO listed through its
                                // expiry day.
                                num2 = time2.Date.CompareTo(time4.Date);
                                Convert.ToDateTime(s);
                                if (num2 <= 0)
                                {
                                    str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                                    str2 = str11;
                                    str6 = Convert.ToString(info2.m_objScripDetail.m_nStrikePrice * info2.m_objScripDetail.m_nStrikePriceMultiplier) + ".0000";
                                    str = "LME".ToString();
                                    str3 = "STEEL".ToString();
                                    str4 = "";
                                    this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                                    this.m_objArrayGridViewDataList.Add(f_strKey);
                                }
                            }
                            break;

                        case "WAREHOUSE":
                            str11 = CCommonFunctions.RemoveTrailingNullChar(info2.m_objScripDetail.m_btSymbolDetailInfo);
                            str2 = str11;
                            str = "LME".ToString();
                            str3 = "STEEL".ToString();
                            str4 = "";
                            str5 = "";
                            str6 = "";
                            str7 = "";
                            this.m_objDataTable.Rows.Add(new object[] { str, str2, str3, str4, str5, str6, str7 });
                            this.m_objArrayGridViewDataList.Add(f_strKey);
                            break;
                    }
                }
            }
            // Returns 0 once every node has been processed; a bad cast or an unparsable date stops
            // the loop with an exception, leaving the rows already added in place.
            return 0;
        }
    }
}
