/*
 * Keeps the latest quote of each mutual fund scheme in two levels of Hashtable: an outer key of
 * segment, instrument type and FT code selects a CMFTouchlineDetail, whose own key adds the TP
 * scheme code and selects the stored quote. A feed message is first copied into a
 * CTickerPlantMFTouchline by ConvertStructToClassInfo, then AddOrUpdateMFTouchlineInfo finds or
 * creates the fund house's table and hands the quote down. Lookups and deletes rebuild the outer
 * key from the FT code and pass the FT code and scheme code to the inner table. Methods return 0
 * on success and -1 on failure or a miss.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    /// <summary>
    /// Store of the latest fund quotes: one detail table per FT code (fund house), each holding
    /// that fund house's schemes by TP scheme code.
    /// </summary>
    public class CMFTouchlineInfo
    {
        /// <summary>
        /// Maps outer key strings to CMFTouchlineDetail tables; a table is removed here once
        /// deleting its last scheme empties it.
        /// </summary>
        private Hashtable m_objMFTouchlineInfoHashtable = new Hashtable();

        /// <summary>
        /// Builds "segment|instrumentType|ftCode"; the scheme code is keyed one level down.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMFTouchlineKey)
        {
            // For FT code 42 the key ends in "|42"; the inner key starts with the same three parts
            // and then appends the scheme code.
            f_strMFTouchlineKey = f_nSegmentId.ToString() + '|' +
                                  f_nInstrumentType.ToString() + '|' +
                                  f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Fills the terminal's quote from the wire structure; the message code becomes the
        /// terminal's update code.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedMFTouchline f_stInfoFeedMFTouchline, CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            // Any exception while copying, such as a null or too-short array in BlockCopy, is
            // logged and gives -1; fields already copied before the failure stay set on the
            // output.
            try
            {
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedMFTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedMFTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedMFTouchline.InfoFeedMsgHeader.MsgCategory;
                // The feed's message code is not copied; the stored quote is always marked as an
                // update.
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ENUM_MSG_CODE.TICKERPLANT_UPDATE_MSG;
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedMFTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedMFTouchline.InfoFeedMsgHeader.MsgLength;
                // With no version bytes the output keeps its previous version; otherwise exactly
                // 12 bytes are copied, so both arrays need at least that length.
                if (f_stInfoFeedMFTouchline.InfoFeedMsgHeader.MsgVersion != null)
                {
                    Buffer.BlockCopy(f_stInfoFeedMFTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantMFTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
                }
                f_objTickerPlantMFTouchline.m_nFTCode = f_stInfoFeedMFTouchline.FTCode;
                f_objTickerPlantMFTouchline.m_nSchemeType = f_stInfoFeedMFTouchline.SchemeType;
                f_objTickerPlantMFTouchline.m_nSchemeCategory = f_stInfoFeedMFTouchline.SchemeCategory;
                f_objTickerPlantMFTouchline.m_nLaunchDate = f_stInfoFeedMFTouchline.LaunchDate;
                f_objTickerPlantMFTouchline.m_nLastTradedDate = f_stInfoFeedMFTouchline.LastTradedDate;
                f_objTickerPlantMFTouchline.m_nPriceMultiplier = f_stInfoFeedMFTouchline.PriceMultiplier;
                f_objTickerPlantMFTouchline.m_nCurrentNAV = f_stInfoFeedMFTouchline.CurrentNAV;
                f_objTickerPlantMFTouchline.m_nBuyPrice = f_stInfoFeedMFTouchline.BuyPrice;
                f_objTickerPlantMFTouchline.m_nSellPrice = f_stInfoFeedMFTouchline.SellPrice;
                f_objTickerPlantMFTouchline.m_nPreviousDayNAV = f_stInfoFeedMFTouchline.PreviousDayNAV;
                f_objTickerPlantMFTouchline.m_nLastTradeTimeStamp = f_stInfoFeedMFTouchline.LastTradeTimeStamp;
                // Each text field copies its maximum length plus one byte, leaving room for a
                // terminating null; unlike the version, these sources are not checked for null, so
                // a null one ends in the catch below.
                Buffer.BlockCopy(f_stInfoFeedMFTouchline.MutualFundName, 0, f_objTickerPlantMFTouchline.m_btMutualFundName, 0, (int)ENUM_MF.TICKERPLANT_MAX_MF_COMPANY + 1);
                Buffer.BlockCopy(f_stInfoFeedMFTouchline.SchemeName, 0, f_objTickerPlantMFTouchline.m_btSchemeName, 0, (int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_NAME + 1);
                // The scheme code is copied with its trailing nulls; the inner key strips them, so
                // padding does not change which entry is found.
                Buffer.BlockCopy(f_stInfoFeedMFTouchline.TPSchemeCode, 0, f_objTickerPlantMFTouchline.m_btTPSchemeCode, 0, (int)ENUM_MF.TICKERPLANT_MAX_MF_SCHEME_CODE + 1);
                Buffer.BlockCopy(f_stInfoFeedMFTouchline.ISINCode, 0, f_objTickerPlantMFTouchline.m_btISINCode, 0, (int)ENUM_MF.TICKERPLANT_MAX_MF_ISIN_CODE + 1);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(CMutualFundConstants.TERMINAL_MF_TOUCHLINE_FILE_NAME, " ConvertStructToClassInfo()", ex.Message, (short)ENUM_CODES.syserror);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Creates the fund house's table on the first quote for an FT code, then returns the inner
        /// table's result.
        /// </summary>
        public short AddOrUpdateMFTouchlineInfo(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND, f_objTickerPlantMFTouchline.m_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog(CMutualFundConstants.TERMINAL_MF_TOUCHLINE_FILE_NAME, " AddOrUpdateMFTouchlineInfo()", " CreateKey() Failed.", (short)ENUM_CODES.syserror);
                return -1;
            }

            // The Hashtable indexer yields null for an absent key instead of throwing, so null
            // here means an unseen FT code.
            CMFTouchlineDetail objMFTouchlineDetail = (CMFTouchlineDetail)m_objMFTouchlineInfoHashtable[strKey];
            if (null == objMFTouchlineDetail)
            {
                objMFTouchlineDetail = new CMFTouchlineDetail();
                m_objMFTouchlineInfoHashtable.Add(strKey, objMFTouchlineDetail);
            }
            return objMFTouchlineDetail.UpdateMFTouchlineDetail(f_objTickerPlantMFTouchline);
        }

        /// <summary>
        /// Returns -1 for an unknown FT code or scheme code; the output is then left as it was.
        /// </summary>
        public short GetMFTouchlineInfo(int f_nFTCode, byte[] f_btTPSchemeCode, CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            string strKey = "";
            // The result is not checked, as the key is built the same way as in
            // AddOrUpdateMFTouchlineInfo.
            CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND, f_nFTCode, ref strKey);

            CMFTouchlineDetail objMFTouchlineDetail = (CMFTouchlineDetail)m_objMFTouchlineInfoHashtable[strKey];
            if (null == objMFTouchlineDetail)
            {
                return -1;
            }
            // The FT code is passed again because the inner key repeats it alongside the scheme
            // code.
            return objMFTouchlineDetail.GetMFTouchlineDetail(f_nFTCode, f_btTPSchemeCode, f_objTickerPlantMFTouchline);
        }

        /// <summary>
        /// Drops one scheme's quote, and the fund house's table once its last scheme is gone.
        /// Returns -1 when the quote is not held.
        /// </summary>
        public short DeleteMFTouchlineInfo(int f_nFTCode, byte[] f_btTPSchemeCode)
        {
            string strKey = "";
            CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND, f_nFTCode, ref strKey);

            CMFTouchlineDetail objMFTouchlineDetail = (CMFTouchlineDetail)m_objMFTouchlineInfoHashtable[strKey];
            // The null check comes first so the inner delete is never called on a missing table;
            // either miss gives -1.
            if (null == objMFTouchlineDetail || -1 == objMFTouchlineDetail.DeleteMFTouchlineDetail(f_nFTCode, f_btTPSchemeCode))
            {
                return -1;
            }
            // Dropping the emptied table makes later lookups for this FT code miss at the outer
            // level rather than find an empty table.
            if (objMFTouchlineDetail.GetMFDetailHashCount() == 0)
            {
                m_objMFTouchlineInfoHashtable.Remove(strKey);
            }
            return 0;
        }

        public short CleanUpMF()
        {
            // Each inner table is cleared before being dropped, so any caller still holding one
            // sees it empty.
            foreach (CMFTouchlineDetail objMFTouchlineDetail in m_objMFTouchlineInfoHashtable.Values)
            {
                objMFTouchlineDetail.CleanUpMF();
            }
            m_objMFTouchlineInfoHashtable.Clear();
            // Always returns 0.
            return 0;
        }
    }
}
