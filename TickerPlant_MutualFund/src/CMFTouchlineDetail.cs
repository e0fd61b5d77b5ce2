using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MutualFund
{
    /// <summary>
    /// Holds the quotes of one FT code, keyed by segment, instrument type, FT code and TP scheme
    /// code.
    /// </summary>
    public class CMFTouchlineDetail
    {
        private Hashtable m_objMFTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Builds "segment|instrumentType|ftCode|schemeCode" with trailing nulls stripped from the
        /// scheme code, so padded and unpadded codes give one key.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btTPSchemeCode, ref string f_strMFTouchlineKey)
        {
            f_strMFTouchlineKey = f_nSegmentId.ToString() + '|' +
                                  f_nInstrumentType.ToString() + '|' +
                                  f_nFTCode.ToString() + '|' +
                                  CCommonFunctions.RemoveTrailingNullChar(f_btTPSchemeCode);
            return 0;
        }

        /// <summary>
        /// Inserts a copy of the quote for an unseen scheme or overwrites the stored copy.
        /// </summary>
        public short UpdateMFTouchlineDetail(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND,
                                f_objTickerPlantMFTouchline.m_nFTCode, f_objTickerPlantMFTouchline.m_btTPSchemeCode, ref strKey))
            {
                CErrorLog.WriteLog(CMutualFundConstants.TERMINAL_MF_TOUCHLINE_FILE_NAME, " UpdateMFTouchlineDetail()", " CreateKey() Failed.", (short)ENUM_CODES.syserror);
                return -1;
            }

            CMFTouchline objMFTouchline = (CMFTouchline)m_objMFTouchlineDetailHashtable[strKey];
            if (null == objMFTouchline)
            {
                objMFTouchline = new CMFTouchline();
                m_objMFTouchlineDetailHashtable.Add(strKey, objMFTouchline);
            }
            objMFTouchline.UpdateMFTouchline(f_objTickerPlantMFTouchline);
            return 0;
        }

        /// <summary>
        /// Returns -1 when no quote has this FT code and scheme code; the output is then left as
        /// it was.
        /// </summary>
        public short GetMFTouchlineDetail(int f_nFTCode, byte[] f_btTPSchemeCode, CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
        {
            string strKey = "";
            CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND, f_nFTCode, f_btTPSchemeCode, ref strKey);

            CMFTouchline objMFTouchline = (CMFTouchline)m_objMFTouchlineDetailHashtable[strKey];
            if (null == objMFTouchline)
            {
                return -1;
            }
            return objMFTouchline.GetMFTouchline(f_objTickerPlantMFTouchline);
        }

        /// <summary>
        /// Returns -1 when the scheme is not held.
        /// </summary>
        public short DeleteMFTouchlineDetail(int f_nFTCode, byte[] f_btTPSchemeCode)
        {
            string strKey = "";
            CreateKey((int)CMarketSegment.MFSCHEME, (int)CInstrumentName.INSTR_MUTUALFUND, f_nFTCode, f_btTPSchemeCode, ref strKey);

            if (false == m_objMFTouchlineDetailHashtable.ContainsKey(strKey))
            {
                return -1;
            }
            m_objMFTouchlineDetailHashtable.Remove(strKey);
            return 0;
        }

        public int GetMFDetailHashCount()
        {
            return m_objMFTouchlineDetailHashtable.Count;
        }

        public void CleanUpMF()
        {
            m_objMFTouchlineDetailHashtable.Clear();
        }
    }
}
