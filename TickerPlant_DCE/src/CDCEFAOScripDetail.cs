/*
 * Keeps an in-memory table of DCE futures-and-options scrip records in a Hashtable, keyed by a
 * "segment|instrument|FTCode|exchange symbol" string in which segment 57 and instrument type 1 are
 * fixed. Incoming records enter through UpdateDCEFAOScripDetail, which hands them to
 * AddOrUpdateDCEFAOScrip; that method either refreshes the stored CDCEFAOScrip or creates and adds
 * a new one, numbering new entries from a counter the caller owns. Lookups either rebuild the key
 * from an FTCode and exchange symbol or take a ready key, and have the stored scrip fill a
 * caller-supplied info object. Two enumeration methods push fresh info objects for every entry, or
 * for those matching a portfolio filter, onto a CLINKLIST.
 */
using System;
using System.Text;
using System.Collections;

using TickerPlant_Common;



namespace TickerPlant_DCE
{
    public class CDCEFAOScripDetail
    {

        #region Data Members

        /// <summary>
        /// Maps the composite key string from CreateKey to its CDCEFAOScrip; IsKeyExist is checked
        /// before Add, so a key is never added twice.
        /// </summary>
        Hashtable m_objDCEFAOScripDetailHashtable = new Hashtable();

        #endregion

        #region Methods

        /// <summary>
        /// Inserts or refreshes one scrip; f_nRecordNo is the caller's running record counter and
        /// is advanced only when a new entry is created without a record number.
        /// </summary>
        private Int16 AddOrUpdateDCEFAOScrip(CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo, ref int f_nRecordNo)
        {
            String strUniqueKey = "";
            CDCEFAOScrip l_objDceScrip = null;
            Int16 l_nStatus;
            String l_strFlags, l_strCode, l_strSubCode, l_strBradenexCode;

            if (-1 == CreateKey(57, 1, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nFTCode, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol,
                                ref strUniqueKey))
            {
                CErrorLog.WriteLog("DCEScripInfo.cs", " AddOrUpdateDCEFAOScrip()", " CreateKey() Failed.", 44);
                return -1;
            }

            // An existing entry keeps the record number it was first given: it is read back from
            // the stored scrip and written into the incoming info before the update, so the feed's
            // value is overwritten.
            if (1 == IsKeyExist(strUniqueKey))
            {
                l_objDceScrip = (CDCEFAOScrip)m_objDCEFAOScripDetailHashtable[strUniqueKey];

                if (l_objDceScrip != null)
                {
                    CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
                    l_objDceScrip.GetDCEFAOScrip(l_objTickerPlantDCEScripInfo);

                    f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo;
                    l_objDceScrip.UpdateDCEFAOScrip(f_objTickerPlantDCEScripInfo);
                }

            }
            else
            {
                l_objDceScrip = new CDCEFAOScrip();

                if (l_objDceScrip != null)
                {

                    // Numbers are pre-incremented, so with a counter of 4 the new entry gets 5 and
                    // the caller's counter becomes 5; passing -1 as the counter leaves an
                    // unnumbered record at 0.
                    if (f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                        f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = ++f_nRecordNo;

                    l_objDceScrip.UpdateDCEFAOScrip(f_objTickerPlantDCEScripInfo);

                    // Added only after UpdateDCEFAOScrip has filled the new scrip, so every stored
                    // entry already holds data.
                    m_objDCEFAOScripDetailHashtable.Add(strUniqueKey, l_objDceScrip);
                }
            }



            // Defaults to 1, so the block below also runs when CheckForExpiry leaves the status
            // unchanged.
            l_nStatus = 1;
            if (-1 == CCommonFunctions.CheckForExpiry(f_objTickerPlantDCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate, ref l_nStatus))
            {
            }
            if (l_nStatus == 1)
            {

                if (CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol).StartsWith("F"))
                {

                    l_strFlags = "";
                    l_strCode = "";
                    l_strSubCode = "";
                    l_strBradenexCode = "";


                    l_strCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btExchangeSymbol);
                    // Keeps the text after the first ':'; if there is none, IndexOf returns -1 and
                    // the whole string is kept.
                    l_strCode = l_strCode.Substring(l_strCode.IndexOf(':') + 1);
                    l_strCode = l_strCode.Replace("\\", " ");

                    if (l_strCode.Length > 2)
                        l_strSubCode = l_strCode.Substring(0, 2);


                    // Session indicator 1 gives "RTH" and 2 gives "ETH"; any other value leaves
                    // the flag empty.
                    if (f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator == 1)
                    {
                        l_strFlags = "RTH";
                    }
                    else if (f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nSessionIndicator == 2)
                    {
                        l_strFlags = "ETH";
                    }

                    l_strBradenexCode = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol) + " "
                                   + l_strCode + " " + l_strFlags;


                    if (l_strCode != "" && CCommonFunctions.m_objSymbolDescrAllCommodity != null)
                    {
                    }

                }
            }

            return 0;
        }
        #endregion

        /// <summary>
        /// Builds the lookup key by joining its parts with '|': segment 57, instrument 1, FTCode
        /// 305 and symbol text S give "57|1|305|S". It returns 0 on every path.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strDCEFAOScripKey)
        {
            f_strDCEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        private Int16 IsKeyExist(String f_strDCEFAOScripKey)
        {
            if (false == m_objDCEFAOScripDetailHashtable.ContainsKey(f_strDCEFAOScripKey))
            {
                return 0;
            }

            return 1;

        }

        /// <summary>
        /// Empties the table; the record counter lives with the caller and is not reset here.
        /// </summary>
        public Int16 Cleanup()
        {
            m_objDCEFAOScripDetailHashtable.Clear();

            return 0;
        }


        /// <summary>
        /// Rebuilds the key from FTCode and exchange symbol, then lets the stored scrip fill the
        /// caller's info object; returns -1 when the key is absent.
        /// </summary>
        public Int16 GetDCEFAOScripDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
        {
            String strUniqueKey = "";
            CDCEFAOScrip l_objDCEFAOScrip = new CDCEFAOScrip();

            if (-1 == CreateKey(57, 1, f_nFTCode, f_btExchangeSymbol, ref strUniqueKey))
            {
                CErrorLog.WriteLog("DCEScripInfo.cs", " GetDCEFAOScripDetail()", " CreateKey() Failed.", 44);
                return -1;
            }

            if (1 == IsKeyExist(strUniqueKey))
            {
                l_objDCEFAOScrip = (CDCEFAOScrip)m_objDCEFAOScripDetailHashtable[strUniqueKey];

                if (l_objDCEFAOScrip != null)
                {
                    l_objDCEFAOScrip.GetDCEFAOScrip(f_objTickerPlantDCEScripInfo);

                }
            }
            else
            {
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// Takes an already-built key and reports only the stored record number through
        /// f_nRecordposition, which stays unchanged when the key is missing (-1 is returned).
        /// </summary>
        public Int16 GetDCEFAOScripDetail(String f_strDCEFAOKey, ref int f_nRecordposition)
        {
            String strUniqueKey = "";
            CDCEFAOScrip l_objDceScrip = new CDCEFAOScrip();


            CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
            strUniqueKey = f_strDCEFAOKey;

            if (1 == IsKeyExist(strUniqueKey))
            {
                l_objDceScrip = (CDCEFAOScrip)m_objDCEFAOScripDetailHashtable[strUniqueKey];

                if (l_objDceScrip != null)
                {
                    l_objDceScrip.GetDCEFAOScrip(l_objTickerPlantDCEScripInfo);
                    f_nRecordposition = l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same lookup as above by a prebuilt key, but fills the whole caller-supplied info object.
        /// </summary>
        public Int16 GetDCEFAOScripDetail(String f_strDCEFAOKey, CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
        {

            String strUniqueKey = "";
            strUniqueKey = f_strDCEFAOKey;
            CDCEFAOScrip l_objDceScrip = new CDCEFAOScrip();

            if (1 == IsKeyExist(strUniqueKey))
            {
                l_objDceScrip = (CDCEFAOScrip)m_objDCEFAOScripDetailHashtable[strUniqueKey];

                if (l_objDceScrip != null)
                {
                    l_objDceScrip.GetDCEFAOScrip(f_objTickerPlantDCEScripInfo);
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Public entry for adding or refreshing a scrip; the counter passed by ref is advanced in
        /// place for each new numbered entry.
        /// </summary>
        public Int16 UpdateDCEFAOScripDetail(CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateDCEFAOScrip(f_objTickerPlantDCEScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("DCEScripInfo.cs", " UpdateDCEFAOScripDetail()", " AddOrUpdateDCEFAOScrip() Failed.", 44);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Collects scrips matching the portfolio: the symbol must start with the portfolio code
        /// symbol, a portfolio expiry of 0 matches any expiry, and an empty portfolio option type
        /// matches any option type.
        /// </summary>
        public Int16 GetDCEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                             CLINKLIST f_objLinkListDCEFAOScripMaster)
        {
            String l_strSymbol = "";
            String l_strCode = "";
            String l_strPortFolioSymbol = "";
            String l_strOptionType = "";
            CDCEFAOScrip l_objDceScrip;
            CTickerPlantDCEScripInfo l_objTickerPlantDCEScripInfo;

            IDictionaryEnumerator l_objDCEFAOScripDetailHashtableEnumerator = m_objDCEFAOScripDetailHashtable.GetEnumerator();

            while (l_objDCEFAOScripDetailHashtableEnumerator.MoveNext())
            {
                l_objDceScrip = (CDCEFAOScrip)l_objDCEFAOScripDetailHashtableEnumerator.Value;
                // A new info object is made for each entry so each list node is a separate object.
                l_objTickerPlantDCEScripInfo = new CTickerPlantDCEScripInfo();
                l_objDceScrip.GetDCEFAOScrip(l_objTickerPlantDCEScripInfo);
                l_strSymbol = System.Text.Encoding.ASCII.GetString(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol, 0, (l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btSymbol).Length);
                l_strPortFolioSymbol = System.Text.Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol, 0, (f_objTickerPlantPortFolioInfo.m_btCodeSymbol).Length);
                // Despite its name, l_strCode holds the scrip's option type, compared with the
                // portfolio's below.
                l_strCode = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_btOptionType);
                l_strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);

                if (l_strSymbol.StartsWith(l_strPortFolioSymbol))
                {
                    if ((f_objTickerPlantPortFolioInfo.m_nExpiryDate == 0) || (f_objTickerPlantPortFolioInfo.m_nExpiryDate == l_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nExpiryDate))
                    {
                        if (((l_strOptionType == "") || (l_strOptionType == l_strCode)))
                        {
                            f_objLinkListDCEFAOScripMaster.AddNode(l_objTickerPlantDCEScripInfo);
                        }
                    }
                }

            }
            return 0;
        }

        /// <summary>
        /// Appends one freshly filled info object per table entry to the list, in Hashtable
        /// enumeration order, which is not sorted.
        /// </summary>
        public Int16 GetDCEDetailRecords(CLINKLIST f_objListDCEFAOScripMasterDetail)
        {
            IDictionaryEnumerator l_objListDceScripMasterDetail = m_objDCEFAOScripDetailHashtable.GetEnumerator();
            while (l_objListDceScripMasterDetail.MoveNext())
            {
                CDCEFAOScrip l_objDceScrip;
                CTickerPlantDCEScripInfo l_objDceScripInfo = new CTickerPlantDCEScripInfo();
                l_objDceScrip = (CDCEFAOScrip)l_objListDceScripMasterDetail.Value;
                l_objDceScrip.GetDCEFAOScrip(l_objDceScripInfo);

                if (l_objDceScripInfo != null)
                {
                    f_objListDCEFAOScripMasterDetail.AddNode(l_objDceScripInfo);
                }
            }
            return 0;
        }

    }
}
