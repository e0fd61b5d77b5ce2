/*
 * Keeps the latest touchline snapshot for each NCX FAO contract in a Hashtable and serves lookups,
 * updates, deletes, a full clear and a count. Every keyed operation first turns the contract
 * fields into a string key with CreateKey, always under the fixed segment NCXFAOINDEX and
 * instrument type NCXFAO. UpdateNCXFAOTouchlineDetail inserts a CNCXFAOTouchline on the first
 * record for a key and refreshes the stored one on later records, and GetNCXFAOTouchlineDetail
 * copies the stored snapshot into the caller's object. The table is the only shared state, and the
 * methods return 0 on success and -1 on failure or a missing key.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using System.Collections;


namespace TickerPlant_NCX
{
    public class CNCXFAOTouchlineDetail
    {
        #region Private Data Members
        /// <summary>
        /// Maps a CreateKey string to its CNCXFAOTouchline; the table is non-generic, so values
        /// come back as object and are cast on read.
        /// </summary>
        private Hashtable m_objNCXFAOTouchlineDetailHashtable = new Hashtable();

        /// <summary>
        /// This method has no access modifier, so it is private and is reached through
        /// UpdateNCXFAOTouchlineDetail. The key comes from the incoming record's own FT code,
        /// instrument, expiry, strike and option type, so a record whose contract fields differ
        /// lands in a different entry.
        /// </summary>
        short AddOrUpdateNCXFAOTouchlineDetail(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            String LStrNCXFAOTouchlineKey = "";

            if (-1 == CreateKey((int)CConstants.Segments.NCXFAOINDEX,
                                (int)CConstants.InstTypes.NCXFAO,
                                f_objTickerPlantNCXFAOTouchline.m_nFTCode,
                                f_objTickerPlantNCXFAOTouchline.m_btInstrument,
                                f_objTickerPlantNCXFAOTouchline.m_nExpiryDate,
                                f_objTickerPlantNCXFAOTouchline.m_nStrikePrice,
                                f_objTickerPlantNCXFAOTouchline.m_btOptionType,
                                ref LStrNCXFAOTouchlineKey))
            {
                CErrorLog.WriteLog(CNCXConstants.TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO, " AddOrUpdateNCXFAOTouchlineDetail()"," CreateKey() Failed.",(short)CConstants.ERROR);

                return -1;
            }

            CNCXFAOTouchline LObjNCXFAOTouchline;

            // The existence check comes first because Hashtable.Add throws ArgumentException for a
            // key that is already present; a repeat record for the same contract takes this branch
            // and overwrites the stored values instead.
            if (1 == IsKeyExist(LStrNCXFAOTouchlineKey))
            {
                LObjNCXFAOTouchline = (CNCXFAOTouchline)m_objNCXFAOTouchlineDetailHashtable[LStrNCXFAOTouchlineKey];

                if (LObjNCXFAOTouchline != null)
                {
                    LObjNCXFAOTouchline.UpdateNCXFAOTouchline(f_objTickerPlantNCXFAOTouchline);
                }
            }
            else
            {
                // A new entry allocates its own record in its constructor and takes the incoming
                // values through UpdateNCXFAOTouchline, so the table holds that inner object
                // rather than the caller's reference.
                LObjNCXFAOTouchline = new CNCXFAOTouchline();

                if (LObjNCXFAOTouchline != null)
                {
                    LObjNCXFAOTouchline.UpdateNCXFAOTouchline(f_objTickerPlantNCXFAOTouchline);
                    m_objNCXFAOTouchlineDetailHashtable.Add(LStrNCXFAOTouchlineKey,LObjNCXFAOTouchline);
                }
            }

            return 0;
        }

        public static short CreateKey(int           f_nSegmentId,
                                      int           f_nInstrumentType,
                                      int           f_nFTCode,
                                      byte[]        f_btInstrument,
                                      int           f_nExpiryDate,
                                      int           f_nStrikePrice,
                                      byte[]        f_btoptionType,
                                      ref String    f_strNCXFAOScripKey)
        {
            f_strNCXFAOScripKey = f_nSegmentId.ToString()+"|"+
                                  f_nInstrumentType.ToString()+"|"+
                                  f_nFTCode.ToString()+"|"+
                                  CCommonFunctions.RemoveTrailingNullChar(f_btInstrument)+"|"+
                                  f_nExpiryDate.ToString()+"|"+
                                  f_nStrikePrice.ToString()+"|"+
                                  CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);

            return 0;
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Returns 1 when the key is in the table and 0 otherwise; every caller here compares
        /// against these int values.
        /// </summary>
        private  short IsKeyExist(String f_strNCXFAOTouchlineKey)
        {
            if (m_objNCXFAOTouchlineDetailHashtable.ContainsKey(f_strNCXFAOTouchlineKey) == false)
            {
                return 0;
            }

            return 1;
        }

        #endregion


        #region Public Members

        #region CleanUp
        /// <summary>
        /// Removes every entry at once, so later Get and Delete calls return -1 until new updates
        /// arrive.
        /// </summary>
        public short CleanUp()
        {
            m_objNCXFAOTouchlineDetailHashtable.Clear();

            return 0;
        }
        #endregion

        #region Get, Update and Delete

        /// <summary>
        /// Builds the same key as the update path, so the given fields must equal those of the
        /// stored record exactly, including the instrument and option-type bytes. When the key is
        /// missing, it returns -1 before any copy, leaving the caller's object untouched.
        /// </summary>
        public short GetNCXFAOTouchlineDetail(int                         f_nFTCode,
                                              byte[]                      f_btInstrument,
                                              int                         f_nExpiryDate,
                                              int                         f_nStrikePrice,
                                              byte[]                      f_btoptionType,
                                              CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            String LStrNCXFAOScripKey = "";
            CNCXFAOTouchline LObjNCXFAOTouchline = new CNCXFAOTouchline();

            if (-1 == CreateKey((int)CConstants.Segments.NCXFAOINDEX,
                                (int)CConstants.InstTypes.NCXFAO,
                                f_nFTCode,
                                f_btInstrument,
                                f_nExpiryDate,
                                f_nStrikePrice,
                                f_btoptionType,
                                ref LStrNCXFAOScripKey))
            {
                CErrorLog.WriteLog(CNCXConstants.TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO, " GetNCXFAOTouchlineDetail()", " CreateKey() Failed.", (short)CConstants.ERROR);

                return -1;
            }

            if (1 == IsKeyExist(LStrNCXFAOScripKey))
            {
                LObjNCXFAOTouchline = (CNCXFAOTouchline)m_objNCXFAOTouchlineDetailHashtable[LStrNCXFAOScripKey];

                if (LObjNCXFAOTouchline != null)
                {
                    if (-1 == LObjNCXFAOTouchline.GetNCXFAOTouchline(f_objTickerPlantNCXFAOTouchline))
                    {
                        return -1;
                    }
                }                
            }
            else
            {
                return -1;
            }


            return 0;
        }

        /// <summary>
        /// This is the public entry for feed records: it adds the contract on its first record and
        /// refreshes it on later ones, and it logs and returns -1 only when the private method
        /// reports -1.
        /// </summary>
        public short UpdateNCXFAOTouchlineDetail(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            if (-1 == AddOrUpdateNCXFAOTouchlineDetail(f_objTickerPlantNCXFAOTouchline))
            {
                CErrorLog.WriteLog(CNCXConstants.TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO, " UpdateNCXFAOTouchlineDetail()", " AddOrUpdateNCXFAOTouchlineDetail() Failed.", (short)CConstants.ERROR);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns -1 for a key that is not present; the explicit check supplies that result, since
        /// Hashtable.Remove on a missing key does nothing and reports nothing.
        /// </summary>
        public short DeleteNCXFAOouchlineDetail(int    f_nFTCode,
                                                byte[] f_btInstrument,
                                                int    f_nExpiryDate,
                                                int    f_nStrikePrice,
                                                byte[] f_btoptionType)
        {
            String LStrNCXFAOTouchlineKey = "";
          
            if (-1 == CreateKey((int)CConstants.Segments.NCXFAOINDEX,
                                (int)CConstants.InstTypes.NCXFAO,
                                f_nFTCode,
                                f_btInstrument,
                                f_nExpiryDate,
                                f_nStrikePrice,
                                f_btoptionType,
                                ref LStrNCXFAOTouchlineKey))
            {
                CErrorLog.WriteLog(CNCXConstants.TERMINAL_FILE_NAME_NCX_FAO_TOUCHLINE_INFO, " DeleteNCXFAOouchlineDetail()", " CreateKey() Failed.", (short)CConstants.ERROR);

                return -1;
            }

            if (IsKeyExist(LStrNCXFAOTouchlineKey) == 0)
            {
                return -1;
            }

            m_objNCXFAOTouchlineDetailHashtable.Remove(LStrNCXFAOTouchlineKey);
            return 0;
        }
        #endregion

        #region Public Functions

        #region Get Count

        /// <summary>
        /// Counts distinct keys, that is contracts, not updates received: ten updates for one
        /// contract still count as one.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNCXFAOTouchlineDetailHashtable.Count;
        }

        #endregion

        #endregion
        #endregion
    }
}
