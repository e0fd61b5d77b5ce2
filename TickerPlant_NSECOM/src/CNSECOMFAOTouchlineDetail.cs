/*
 * Keeps the latest touchline snapshot for each commodity FAO contract in memory, indexed by a text
 * key. CNSECOMFAOTouchline wraps one stored CTickerPlantNSECOMFAOTouchline and moves data in and
 * out of it only through CopyFrom. CNSECOMFAOTouchlineDetail owns a Hashtable from key to wrapper.
 * UpdateNSECOMFAOTouchlineDetail builds the key from the incoming record, then either refreshes
 * the existing wrapper or adds a new one. The Get and Delete methods rebuild the same key from
 * separate contract fields, and every path keys with CreateKey using segment 68 and instrument
 * type 1, so a lookup matches only when all six contract fields produce the same text.
 */
using System;
using System.Collections;
using TickerPlant_Common;
namespace TickerPlant_NSECOM
{
	/// <summary>
	/// Summary description for CNSECOMFAOTouchlineDetail.
	/// </summary>
    public class CNSECOMFAOTouchline
    {
        /// <summary>
        /// The wrapper's own record is created once in the constructor and only written through
        /// CopyFrom, so this class never keeps a reference to a caller's instance.
        /// </summary>
        CTickerPlantNSECOMFAOTouchline m_objTickerPlantNSECOMFAOTouchline;

        public CNSECOMFAOTouchline()
        {
            m_objTickerPlantNSECOMFAOTouchline = new CTickerPlantNSECOMFAOTouchline();
        }
        public void UpdateNSECOMFAOTouchline(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            m_objTickerPlantNSECOMFAOTouchline.CopyFrom(f_objTickerPlantNSECOMFAOTouchline);
        }

        /// <summary>
        /// Writes the stored record into the object the caller passes in, which must already be
        /// allocated; the return value is 0 in every path here.
        /// </summary>
        public short GetNSECOMFAOTouchline(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            f_objTickerPlantNSECOMFAOTouchline.CopyFrom(m_objTickerPlantNSECOMFAOTouchline);
            return (0);
        }
    }
	public class CNSECOMFAOTouchlineDetail
	{
        /// <summary>
        /// Maps the text key from CreateKey to a CNSECOMFAOTouchline. Entries stay until
        /// DeleteNSECOMFAOTouchlineDetail removes one or CleanUp empties the table.
        /// </summary>
        private Hashtable m_objNSECOMFAOTouchlineDetailHashtable = new Hashtable();

		public CNSECOMFAOTouchlineDetail()
		{
		}

        /// <summary>
        /// Upsert for one record: the key comes from the record's own FTCode, instrument, symbol,
        /// expiry, strike and option type. A later record for the same contract therefore
        /// overwrites the earlier snapshot instead of adding a second entry.
        /// </summary>
        private short AddOrUpdateNSECOMFAOTouchlineDetail(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            string l_strNSECOMFAOTouchlineKey = "";

            if (-1 == CreateKey(68, 1,
                f_objTickerPlantNSECOMFAOTouchline.m_nFTCode, f_objTickerPlantNSECOMFAOTouchline.m_btInstrument,
                f_objTickerPlantNSECOMFAOTouchline.m_btSymbol, f_objTickerPlantNSECOMFAOTouchline.m_nExpiryDate,
                f_objTickerPlantNSECOMFAOTouchline.m_nStrikePrice,
                f_objTickerPlantNSECOMFAOTouchline.m_btOptionType, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " AddOrUpdateNSECOMFAOTouchlineDetail()", " " + "CreateKey() Failed.", 53);
                return (-1);
            }

            CNSECOMFAOTouchline l_objNSECOMFAOTouchline;
            // The existence test must come before Add, because Hashtable.Add throws
            // ArgumentException when the key is already present.
            if (1 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {
                l_objNSECOMFAOTouchline = (CNSECOMFAOTouchline)m_objNSECOMFAOTouchlineDetailHashtable[l_strNSECOMFAOTouchlineKey];

                if (l_objNSECOMFAOTouchline != null)
                {
                    l_objNSECOMFAOTouchline.UpdateNSECOMFAOTouchline(f_objTickerPlantNSECOMFAOTouchline);
                }
            }
            else
            {
                l_objNSECOMFAOTouchline = new CNSECOMFAOTouchline();

                if (l_objNSECOMFAOTouchline != null)
                {
                    l_objNSECOMFAOTouchline.UpdateNSECOMFAOTouchline(f_objTickerPlantNSECOMFAOTouchline);

                    m_objNSECOMFAOTouchlineDetailHashtable.Add(l_strNSECOMFAOTouchlineKey, l_objNSECOMFAOTouchline);
                }
            }

            return (0);
        }
        //--------------------------------------------------------------------
        //This function ADDS or UPDATES NSECOM FAO Touchline Detail to 
        //NSECOMFAOTouchlineDetailHashtable using the required methods.
        //--------------------------------------------------------------------

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
            byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice,
            byte[] f_btoptionType, ref string f_strNSECOMFAOScripKey)
        {
            // Fields are joined with '|' in a fixed order, each byte field first passed through
            // RemoveTrailingNullChar. For example, segment 68, type 1, FTCode 5, expiry 100 and
            // strike 0 give 68|1|5|<instrument>|<symbol>|100|0|<option type>.
            f_strNSECOMFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" +
                f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument)
                + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol)
                + "|" + f_nExpiryDate + "|" + f_nStrikePrice + "|" +
                CCommonFunctions.RemoveTrailingNullChar(f_btoptionType);

            return (0);
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 otherwise, the numeric convention its
        /// callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strNSECOMFAOTouchlineKey)
        {
            if (m_objNSECOMFAOTouchlineDetailHashtable.ContainsKey(f_strNSECOMFAOTouchlineKey) == false)
            {
                return (0);
            }
            else
            {
                return (1);
            }
        }
        //-------------------------------------------
        //This function returns whether Key Exists or not.
        //-------------------------------------------

        public short CleanUp()
        {
            // After clearing, every Get or Delete returns -1 until records are added again.
            m_objNSECOMFAOTouchlineDetailHashtable.Clear();
            return (0);
        }
        //-----------------------------------------------------------------------
        //This function clears NSECOMFAOTouchlineDetailHashtable.
        //-----------------------------------------------------------------------

        public short GetNSECOMFAOTouchlineDetail(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol,
            int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            string l_strNSECOMFAOTouchlineKey = "";
            CNSECOMFAOTouchline l_objNSECOMFAOTouchline = new CNSECOMFAOTouchline();

            if (-1 == CreateKey(68, 1,
                f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice,
                f_btoptionType, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " GetNSECOMFAOTouchlineDetail()", " CreateKey() Failed.", 53);
                return (-1);
            }

            // A missing key yields -1 and leaves the caller's object unchanged, so callers must
            // check the result before reading it.
            if (1 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {
                l_objNSECOMFAOTouchline = (CNSECOMFAOTouchline)m_objNSECOMFAOTouchlineDetailHashtable[l_strNSECOMFAOTouchlineKey];
                if (l_objNSECOMFAOTouchline != null)
                {
                    if (-1 == l_objNSECOMFAOTouchline.GetNSECOMFAOTouchline(f_objTickerPlantNSECOMFAOTouchline))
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
        //-----------------------------------------------------------------------
        //This function GETs NSECOM FAO Touchline Detail from 
        //NSECOMFAOTouchline Hashtable.
        //-----------------------------------------------------------------------

        public short UpdateNSECOMFAOTouchlineDetail(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            // Failure from the upsert is logged here as well as returned, so callers only need to
            // test for -1.
            if (-1 == AddOrUpdateNSECOMFAOTouchlineDetail(f_objTickerPlantNSECOMFAOTouchline))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " UpdateNSECOMFAOTouchlineDetail()", " " + "AddOrUpdateNCXFAOTouchlineDetail() Failed.", 53);
                return (-1);
            }

            return (0);
        }
        //-----------------------------------------------------------------------
        //This function updates NSECOM FAO Touchline Detail. 
        //-----------------------------------------------------------------------

        public short DeleteNSECOMFAOTouchlineDetail(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol,
            int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            string l_strNSECOMFAOTouchlineKey = "";

            if (-1 == CreateKey(68, 1,
                f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice,
                f_btoptionType, ref l_strNSECOMFAOTouchlineKey))
            {
                CErrorLog.WriteLog("NSECOMFAOTouchlineInfo.cs", " DeleteNSECOMFAOTouchlineDetail()", " CreateKey() Failed.", 53);
                return (-1);
            }

            // Hashtable.Remove does nothing for an absent key, so this explicit check is what
            // turns that case into a -1 result.
            if (0 == IsKeyExist(l_strNSECOMFAOTouchlineKey))
            {
                return (-1);
            }

            m_objNSECOMFAOTouchlineDetailHashtable.Remove(l_strNSECOMFAOTouchlineKey);

            return (0);
        }
        //-----------------------------------------------------------------------
        //This function deletes NSECOM FAO Touchline Detail from 
        //NSECOMFAOTouchlineDetailHashtable.
        //-----------------------------------------------------------------------

        public int GetDetailHashCount()
        {
            // Counts distinct contract keys, not updates received; repeated updates for one
            // contract leave the count at one.
            return (m_objNSECOMFAOTouchlineDetailHashtable.Count);
        }
	}
}
