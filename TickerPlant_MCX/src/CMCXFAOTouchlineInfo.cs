/*
 * Keeps the latest FAO touchline snapshot per contract in two levels of Hashtables and lets
 * callers update, read, delete and clear them. CMCXFAOTouchlineInfo maps a key built from the FT
 * code to a CMCXFAOTouchlineDetail. Each detail maps a fuller contract key (FT code, underlying,
 * expiry, strike and option type) to a CMCXFAOTouchline. Each CMCXFAOTouchline holds its own
 * CTickerPlantMCXTouchline. Updates create missing entries at both levels on the way down. Reads
 * and deletes walk the same two keys and return -1 when either level has no entry; a delete that
 * empties a detail table also drops its outer entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    #region CMCXFAOTouchline

    /// <summary>
    /// Holds one contract's touchline in an object it creates itself, so later changes to the
    /// caller's object don't reach the stored data except through another update.
    /// </summary>
    public class CMCXFAOTouchline
    {
        /// <summary>
        /// Created in the constructor and never replaced, so Update and Get always work on this
        /// same instance.
        /// </summary>
        private CTickerPlantMCXTouchline m_objTickerPlantMCXTouchline;

        public CMCXFAOTouchline()
        {
            m_objTickerPlantMCXTouchline = new CTickerPlantMCXTouchline();
        }

        /// <summary>
        /// Copies the incoming record into the stored one with CopyFrom, replacing the previous
        /// snapshot for this contract.
        /// </summary>
        public void UpdateMCXFAOTouchline(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            m_objTickerPlantMCXTouchline.CopyFrom(f_objTickerPlantMCXTouchline);
        }

        /// <summary>
        /// Copies the stored record into the caller's object. It always returns 0, so the -1 check
        /// in GetMCXFAOTouchlineDetail never fires on this path.
        /// </summary>
        public short GetMCXFAOTouchline(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            f_objTickerPlantMCXTouchline.CopyFrom(m_objTickerPlantMCXTouchline);

            return (0);
        }
    }

    #endregion

    #region CMCXFAOTouchlineDetail

    /// <summary>
    /// Inner level of the FAO store: all contracts that share one FT code, each under its own full
    /// contract key.
    /// </summary>
    public class CMCXFAOTouchlineDetail
    {
        /// <summary>
        /// Maps the string from the 7-argument CreateKey to a CMCXFAOTouchline. Lookups must build
        /// the key from the same fields in the same order.
        /// </summary>
        private Hashtable m_objMCXFAOTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// Builds the contract key from the record's own fields with fixed segment 2 and instrument
        /// type 1. It then refreshes the existing entry or creates and stores a new one.
        /// </summary>
        short AddOrUpdateMCXFAOTouchlineDetail(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 1, f_objTickerPlantMCXTouchline.m_nFTCode, f_objTickerPlantMCXTouchline.m_nIdentifierOfTheUnderlying, f_objTickerPlantMCXTouchline.m_nMCXContractExpiry, f_objTickerPlantMCXTouchline.m_nMCXStrikePrice, f_objTickerPlantMCXTouchline.m_btMCXOptionType, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXFAOTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }

            CMCXFAOTouchline objMCXFAOTouchline;
            // The existence check comes before Add because Hashtable.Add throws on a duplicate
            // key. A repeated contract therefore updates its entry in place.
            if (1 == IsKeyExist(strKey))
            {
                objMCXFAOTouchline = (CMCXFAOTouchline)m_objMCXFAOTouchlineDetailHashtable[strKey];
                if (null != objMCXFAOTouchline)
                {
                    objMCXFAOTouchline.UpdateMCXFAOTouchline(f_objTickerPlantMCXTouchline);
                }
            }
            else
            {
                objMCXFAOTouchline = new CMCXFAOTouchline();
                if (null != objMCXFAOTouchline)
                {
                    objMCXFAOTouchline.UpdateMCXFAOTouchline(f_objTickerPlantMCXTouchline);
                    m_objMCXFAOTouchlineDetailHashtable.Add(strKey, objMCXFAOTouchline);
                }
            }
            return (0);
        }

        //CreateKey
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref string f_strMCXFAOTouchlineKey)
        {
            // Joins the fields with '|'. For example FT code 10, underlying 5, expiry 7 and strike
            // 1500 give "2|1|10|5|7|1500|" followed by the text RemoveTrailingNullChar returns for
            // the option-type bytes. It always returns 0.
            f_strMCXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

            return (0);
        }

        /// <summary>
        /// Returns 1 if the key is present and 0 if not, which is the form the callers compare
        /// against.
        /// </summary>
        short IsKeyExist(string f_strMCXFAOTouchlineKey)
        {
            if (m_objMCXFAOTouchlineDetailHashtable.ContainsKey(f_strMCXFAOTouchlineKey) == false)
            {
                return (0);
            }

            return (1);
        }

        /// <summary>
        /// Rebuilds the same key as AddOrUpdate from the separate arguments and fills the caller's
        /// object from the stored entry. It returns -1 without touching that object when no entry
        /// exists.
        /// </summary>
        public short GetMCXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            CMCXFAOTouchline objMCXFAOTouchline = new CMCXFAOTouchline();
            if (-1 == CreateKey(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "GetMCXFAOTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                objMCXFAOTouchline = (CMCXFAOTouchline)m_objMCXFAOTouchlineDetailHashtable[strKey];
                if (null != objMCXFAOTouchline)
                {
                    if (-1 == objMCXFAOTouchline.GetMCXFAOTouchline(f_objTickerPlantMCXTouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);

        }

        /// <summary>
        /// The public way to add or refresh a contract in this table. Failures are logged and
        /// passed on as -1.
        /// </summary>
        public short UpdateMCXFAOTouchlineDetail(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == AddOrUpdateMCXFAOTouchlineDetail(f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "UpdateMCXFAOTouchlineDetail()", "AddOrUpdateMCXFAOTouchlineDetail() Failed.", 6);
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Removes a single contract entry and returns -1 if that contract was never stored.
        /// CMCXFAOTouchlineInfo relies on this to report a missing contract.
        /// </summary>
        public short DeleteMCXFAOTouchlineDetail(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "DeleteMCXFAOTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (0 == IsKeyExist(strKey))
            {
                return (-1);
            }

            m_objMCXFAOTouchlineDetailHashtable.Remove(strKey);

            return (0);
        }

        /// <summary>
        /// Empties this table. CMCXFAOTouchlineInfo.CleanUp calls it before dropping its own
        /// entries.
        /// </summary>
        public short CleanUp()
        {
            m_objMCXFAOTouchlineDetailHashtable.Clear();
            return (0);
        }

        /// <summary>
        /// CMCXFAOTouchlineInfo reads this after a delete to decide whether to drop the whole FT
        /// code entry.
        /// </summary>
        public int GetDetailHashCount()
        {
            return (m_objMCXFAOTouchlineDetailHashtable.Count);
        }
    }

    #endregion

    #region CMCXFAOTouchlineInfo

    /// <summary>
    /// Outer level of the FAO store, keyed only by FT code. Every public call goes through one
    /// CMCXFAOTouchlineDetail.
    /// </summary>
    public class CMCXFAOTouchlineInfo
    {
        /// <summary>
        /// Maps "2|1|&lt;FT code&gt;" to the CMCXFAOTouchlineDetail for that FT code.
        /// </summary>
        private Hashtable m_objMCXFAOTouchlineInfoHashtable = new Hashtable();

        short AddOrUpdateMCXFAOTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            // FT code 10 gives the key "2|1|10". All contracts with FT code 10 share that detail
            // table whatever their expiry or strike.
            if (-1 == CreateKey(2, 1, f_objTickerPlantMCXTouchline.m_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "AddOrUpdateMCXFAOTouchlineInfo()", "CreateKey() Failed.", 6);
                return (-1);
            }

            CMCXFAOTouchlineDetail objMCXFAOTouchlineDetail;
            if (1 == IsKeyExist(strKey))
            {
                objMCXFAOTouchlineDetail = (CMCXFAOTouchlineDetail)m_objMCXFAOTouchlineInfoHashtable[strKey];
                if (null != objMCXFAOTouchlineDetail)
                {
                    objMCXFAOTouchlineDetail.UpdateMCXFAOTouchlineDetail(f_objTickerPlantMCXTouchline);
                }
            }
            else
            {
                // The first record for an FT code creates its detail table. The record goes into
                // that table before the table is registered here.
                objMCXFAOTouchlineDetail = new CMCXFAOTouchlineDetail();
                if (null != objMCXFAOTouchlineDetail)
                {
                    objMCXFAOTouchlineDetail.UpdateMCXFAOTouchlineDetail(f_objTickerPlantMCXTouchline);
                    m_objMCXFAOTouchlineInfoHashtable.Add(strKey, objMCXFAOTouchlineDetail);
                }
            }
            return (0);
        }

        //CreateKey
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strMCXFAOTouchlineKey)
        {
            f_strMCXFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

            return (0);
        }

        short IsKeyExist(string f_strMCXFAOTouchlineKey)
        {
            if (m_objMCXFAOTouchlineInfoHashtable.ContainsKey(f_strMCXFAOTouchlineKey) == false)
            {
                return (0);
            }

            return (1);
        }

        /// <summary>
        /// Uses two lookups: the FT code finds the detail table, and the full contract fields then
        /// find the entry in it. A miss at either level returns -1.
        /// </summary>
        public short GetMCXFAOTouchlineInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            string strKey = "";
            CMCXFAOTouchlineDetail objMCXFAOTouchlineDetail = new CMCXFAOTouchlineDetail();
            if (-1 == CreateKey(2, 1, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "GetMCXFAOTouchlineDetail()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                objMCXFAOTouchlineDetail = (CMCXFAOTouchlineDetail)m_objMCXFAOTouchlineInfoHashtable[strKey];
                if (null != objMCXFAOTouchlineDetail)
                {
                    if (-1 == objMCXFAOTouchlineDetail.GetMCXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantMCXTouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);

        }

        public short UpdateMCXFAOTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            if (-1 == AddOrUpdateMCXFAOTouchlineInfo(f_objTickerPlantMCXTouchline))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "UpdateMCXFAOTouchlineInfo()", "AddOrUpdateMCXFAOTouchlineInfo() Failed.", 6);
                return (-1);
            }

            return (0);
        }

        /// <summary>
        /// Deletes from the detail table first. If that fails, the result is -1 and the outer entry
        /// stays.
        /// </summary>
        public short DeleteMCXFAOTouchlineInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            string strKey = "";
            if (-1 == CreateKey(2, 1, f_nFTCode, ref strKey))
            {
                CErrorLog.WriteLog("MCXTouchlineInfo.cs", "DeleteMCXFAOTouchlineInfo()", "CreateKey() Failed.", 6);
                return (-1);
            }
            if (1 == IsKeyExist(strKey))
            {
                CMCXFAOTouchlineDetail objMCXFAOTouchlineDetail = (CMCXFAOTouchlineDetail)m_objMCXFAOTouchlineInfoHashtable[strKey];
                if (null != objMCXFAOTouchlineDetail)
                {
                    if (-1 == objMCXFAOTouchlineDetail.DeleteMCXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
                    {
                        return (-1);
                    }

                    // Dropping the empty detail table keeps this table holding only FT codes with
                    // at least one contract. A later update for that FT code recreates the table.
                    if (0 == objMCXFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objMCXFAOTouchlineInfoHashtable.Remove(strKey);
                    }
                }
            }
            else
            {
                return (-1);
            }
            return (0);

        }

        /// <summary>
        /// Clears every detail table first and then this table, so no detail keeps entries after
        /// cleanup.
        /// </summary>
        public short CleanUp()
        {
            CMCXFAOTouchlineDetail objMCXFAOTouchlineDetail;

            foreach (DictionaryEntry objDictionaryEntry in m_objMCXFAOTouchlineInfoHashtable)
            {
                objMCXFAOTouchlineDetail = (CMCXFAOTouchlineDetail)objDictionaryEntry.Value;
                objMCXFAOTouchlineDetail.CleanUp();
            }
            m_objMCXFAOTouchlineInfoHashtable.Clear();
            return (0);
        }
    }

    #endregion
}
