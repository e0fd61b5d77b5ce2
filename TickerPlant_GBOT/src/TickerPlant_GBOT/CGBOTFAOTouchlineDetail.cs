/*
 * Keeps an in-memory cache of F&O touchline records, keyed by a pipe-joined string of segment 55,
 * instrument type 1, FT code, underlying identifier, expiry date, strike price and option type.
 * Incoming CTickerPlantGBOTFAOTouchline records pass through UpdateGBOTFAOTouchlineDetail, which
 * either refreshes the cached CGBOTFAOTouchline in place or creates and stores a new one. Lookups
 * copy a cached entry into the caller's object, and deletes drop it. Every keyed method rebuilds
 * the key with the same fixed segment and instrument values, so an entry is found only when all
 * five caller-supplied fields match those it was stored under. Methods return 0 on success and -1
 * on failure.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
	public class CGBOTFAOTouchlineDetail
	{
		// Width of the option type (the profile entry's OptionType field, 3 bytes), as the main program (046) sizes its
		// GBOT F&O control broadcast requests.
		public const int c_MD_OPTION_TYPE = 3;
		public CGBOTFAOTouchlineDetail()
		{
		}

		/// <summary>
		/// Maps each key string to its CGBOTFAOTouchline, with at most one entry per key.
		/// </summary>
		private Hashtable m_objGBOTFAOTouchlineDetailHashtable = new Hashtable();

		private short AddOrUpdateGBOTFAOTouchlineDetail(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
		{

			string l_strGBOTFAOTouchlineKey = "";

			if(-1 == CreateKey(55,					//Two digit
				1,												// One digit
				f_objTickerPlantGBOTTouchline.m_nFTCode,
				f_objTickerPlantGBOTTouchline.m_nIdentifierOfTheUnderlying,
				f_objTickerPlantGBOTTouchline.m_nExpiryDate,
				f_objTickerPlantGBOTTouchline.m_nStrikePrice,
				f_objTickerPlantGBOTTouchline.m_btOptionType,
				ref l_strGBOTFAOTouchlineKey))
			{
				CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " AddOrUpdateGBOTFAOTouchlineDetail()", "CreateKey() Failed.", 40);
				return -1;
			}

			CGBOTFAOTouchline l_objGBOTFAOTouchline;

			// An existing entry is updated in place instead of being re-added, so the Add below
			// never receives a key that is already present.
			if(1 == IsKeyExist(l_strGBOTFAOTouchlineKey))
			{
				l_objGBOTFAOTouchline = (CGBOTFAOTouchline)m_objGBOTFAOTouchlineDetailHashtable[l_strGBOTFAOTouchlineKey];
				//Scrip is found in Hashtable, so update specified feilds
				if (null != l_objGBOTFAOTouchline)
				{
					l_objGBOTFAOTouchline.UpdateGBOTFAOTouchline(f_objTickerPlantGBOTTouchline);
				}
			}
			else
			{
				//If scrip is not found in hashtable then create a new object and Update all feilds
				l_objGBOTFAOTouchline = new CGBOTFAOTouchline();
				
				if (null != l_objGBOTFAOTouchline)
				{
					l_objGBOTFAOTouchline.UpdateGBOTFAOTouchline(f_objTickerPlantGBOTTouchline);
					m_objGBOTFAOTouchlineDetailHashtable.Add(l_strGBOTFAOTouchlineKey,l_objGBOTFAOTouchline);
				}
			}

			return 0;
		}

		/// <summary>
		/// Joins the fields with '|' in a fixed order and strips trailing null bytes from the
		/// option type. For example, 55, 1, FT code 7, underlying 1200, expiry 1000, strike 5000
		/// and option bytes "AB\0" give "55|1|7|1200|1000|5000|AB". Because the padding is
		/// stripped, the same option type padded to different widths produces the same key.
		/// </summary>
		public static short CreateKey(int f_nSegmentId, 
										int f_nInstrumentType, 
										int f_nFTCode,
										int f_nIdentifierOfTheUnderlying,
										int f_nExpiryDate, 
										int f_nStrikePrice,
										byte[] f_btOptionType,
										ref string f_strGBOTFAOScripKey)
		{
			f_strGBOTFAOScripKey = f_nSegmentId.ToString() + '|' + 
				f_nInstrumentType.ToString() + '|' + 
				f_nFTCode.ToString() + '|' + 
				f_nIdentifierOfTheUnderlying.ToString() + '|' + 
				f_nExpiryDate.ToString() + '|' + 
				f_nStrikePrice + '|' +
				CCommonFunctions.RemoveTrailingNullChar(f_btOptionType);

		

			return 0;
		}


		/// <summary>
		/// Reports presence as 1 or 0 rather than as a bool, and callers compare against those
		/// values.
		/// </summary>
		private short IsKeyExist(string f_strGBOTFAOTouchlineKey)
		{
			if(false == m_objGBOTFAOTouchlineDetailHashtable.ContainsKey(f_strGBOTFAOTouchlineKey))
				return 0;

			return 1;
		}

		/// <summary>
		/// After clearing, GetDetailHashCount returns 0 and every lookup or delete returns -1 until
		/// updates refill the table.
		/// </summary>
		public short CleanUp()
		{
			m_objGBOTFAOTouchlineDetailHashtable.Clear();
			return 0;
		}



        /// <summary>
        /// Fills f_objTickerPlantGBOTTouchline from the cached entry. It returns -1 if no entry has
        /// the key or if the entry's own GetGBOTFAOTouchline reports -1.
        /// </summary>
        public short GetGBOTFAOTouchlineDetail(int f_nFTCode,
                                      int f_nIdentifierOfTheUnderlying,
                                      int f_nExpiryDate,
                                      int f_nStrikePrice,
                                      byte[] f_btOptionType,
                                      CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
        {
            string l_strGBOTFAOTouchlineKey = "";
            CGBOTFAOTouchline l_objGBOTFAOTouchline = new CGBOTFAOTouchline();

            if (-1 == CreateKey(55,					//Two digit
                1,												// One digit
                f_nFTCode,
                f_nIdentifierOfTheUnderlying,
                f_nExpiryDate,
                f_nStrikePrice,
                f_btOptionType,
                ref l_strGBOTFAOTouchlineKey))
            {
                CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " GetGBOTFAOTouchlineDetail()", "CreateKey() Failed.", 40);
                return -1;
            }

            if (1 == IsKeyExist(l_strGBOTFAOTouchlineKey))
            {
                l_objGBOTFAOTouchline = (CGBOTFAOTouchline)m_objGBOTFAOTouchlineDetailHashtable[l_strGBOTFAOTouchlineKey];
                if (null != l_objGBOTFAOTouchline)
                {
                    if (-1 == l_objGBOTFAOTouchline.GetGBOTFAOTouchline(f_objTickerPlantGBOTTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // A key that was never stored, or one that was deleted or cleared, is reported as
                // a failure.
                return -1;
            }

            return 0;
        }


		public short UpdateGBOTFAOTouchlineDetail(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
		{
			if(-1 == AddOrUpdateGBOTFAOTouchlineDetail(f_objTickerPlantGBOTTouchline))
			{
				CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " UpdateGBOTFAOTouchlineDetail()", "AddOrUpdateGBOTFAOTouchlineDetail() Failed.", 40);
				return -1;
			}

			return 0;
		}


		/// <summary>
		/// Removes the entry under the rebuilt key. It returns -1 when the key is absent, so the
		/// caller can tell that nothing was removed.
		/// </summary>
		public short DeleteGBOTFAOTouchlineDetail (int f_nFTCode,
			int f_nIdentifierOfTheUnderlying,
			int f_nExpiryDate, 
			int f_nStrikePrice,
			byte[] f_btOptionType)
		{

			string l_strGBOTFAOTouchlineKey = "";

			if(-1 == CreateKey(55,					//Two digit
				1,										// One digit
				f_nFTCode,
				f_nIdentifierOfTheUnderlying,
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType,
				ref l_strGBOTFAOTouchlineKey))
			{
				CErrorLog.WriteLog("GBOTTouchlineInfo.cs", " DeleteGBOTFAOTouchlineDetail()", "CreateKey() Failed.", 40);
				return -1;
			}

			if (0 == IsKeyExist(l_strGBOTFAOTouchlineKey))
				return -1;

			m_objGBOTFAOTouchlineDetailHashtable.Remove(l_strGBOTFAOTouchlineKey);

			return 0;
		}

		/// <summary>
		/// Gives the number of distinct keys currently cached.
		/// </summary>
		public int GetDetailHashCount()
		{
			return m_objGBOTFAOTouchlineDetailHashtable.Count;

		}
	}
}
