/*
 * Caches the latest touchline for each derivative contract of instrument type 4 in segment 34.
 * CMCXDERVTouchline owns one CTickerPlantMCXSEDERVTouchline and moves data in and out of it with
 * CopyFrom, while CMCXSEDERVTouchlineDetail maps contract keys to these holders in a Hashtable.
 * Updates go through UpdateMCXSEScripDetail, which either inserts a new holder or refreshes the
 * existing one. Reads and deletes rebuild the key from FT code, underlying identifier, option type
 * bytes, expiry and strike, so all five must equal the values seen on update. Results are 0 on
 * success and -1 on failure.
 */
using System;
using System.Collections;
namespace TickerPlant_MCX_SE
{
    /// <summary>
    /// Owns one CTickerPlantMCXSEDERVTouchline instance that callers never receive directly; data
    /// reaches it and leaves it only through CopyFrom.
    /// </summary>
    public class CMCXDERVTouchline
    {
        #region Variables
        private CTickerPlantMCXSEDERVTouchline m_objTickerPlantMCXSEDERVTouchline;
        #endregion Variables

        #region Constructor
        public CMCXDERVTouchline()
        {
            // It is created here so that UpdateTouchline has a target to copy into, even on the
            // first update.
            m_objTickerPlantMCXSEDERVTouchline = new CTickerPlantMCXSEDERVTouchline();
        }
        #endregion

        #region Functions
        public void UpdateTouchline(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // Fills the owned instance from the incoming one through CopyFrom; the caller's object
            // is not stored.
            m_objTickerPlantMCXSEDERVTouchline.CopyFrom(f_objTickerPlantMCXSEDERVTouchline);
        }
        public short GetTouchline(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // The direction is reversed from UpdateTouchline, with the caller's object as the
            // target; this method always returns 0.
            f_objTickerPlantMCXSEDERVTouchline.CopyFrom(m_objTickerPlantMCXSEDERVTouchline);
            return 0;
        }
        #endregion function
    }   // End of Class
}//End of Namespace

//Exchange Wise Segment Wise Instrument Wise Touchline
namespace TickerPlant_MCX_SE
{
    public class CMCXSEDERVTouchlineDetail
    {
        #region Variables

        //Stores touchline detail of MCX-SE exchange scrips.
       private Hashtable m_objMCXSEDERVTouchlineDetailHashtable = new Hashtable();
       #endregion Variables

        #region Functions

        //This function takes decision to add new scrip touchline detail or
        //update existing scrip touchline detail.
        public short UpdateMCXSEScripDetail(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            // This is the public entry point for feed updates; a failure from the private
            // add-or-update step is logged with level 17 and returned as -1.
            if (-1 == AddOrUpdateMCXSEScripDetail(f_objTickerPlantMCXSETouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " CMCXSEDERVTouchlineDetail()", "AddOrUpdateMCXFAOTouchline() Failed.", 17);
                return -1;
            }

            return 0;
        }

        //This function takes decision to add new scrip touchline detail or
        //update existing scrip touchline detail.
        private short AddOrUpdateMCXSEScripDetail(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            string lstrMCXSEDERVTouchlineKey = "";

            lstrMCXSEDERVTouchlineKey = "";

            if (-1 == CreateKey(34, 4, f_objTickerPlantMCXSETouchline.m_nFTCode, f_objTickerPlantMCXSETouchline.m_nUnderlyingUniqueIdentifier, f_objTickerPlantMCXSETouchline.m_btOptionType, f_objTickerPlantMCXSETouchline.m_nExpiryDate, f_objTickerPlantMCXSETouchline.m_nStrikePrice, ref lstrMCXSEDERVTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", " CMCXSEDERVTouchlineDetail()", "CreateKey() Failed.", 17);
                return -1;
            }

            CMCXDERVTouchline lobjMCXSETouchline;

            // A known key refreshes its holder in place; an unknown key gets a fresh holder that
            // is filled before Add, and Add runs only on the branch where IsKeyExist found no
            // entry.
            if (1 == IsKeyExist(lstrMCXSEDERVTouchlineKey))
            {
                lobjMCXSETouchline = (CMCXDERVTouchline)m_objMCXSEDERVTouchlineDetailHashtable[lstrMCXSEDERVTouchlineKey];
                if (lobjMCXSETouchline != null) lobjMCXSETouchline.UpdateTouchline(f_objTickerPlantMCXSETouchline);
            }
            else
            {
                lobjMCXSETouchline = new CMCXDERVTouchline();
                if (lobjMCXSETouchline != null)
                {
                    lobjMCXSETouchline.UpdateTouchline(f_objTickerPlantMCXSETouchline);
                    m_objMCXSEDERVTouchlineDetailHashtable.Add(lstrMCXSEDERVTouchlineKey, lobjMCXSETouchline);
                }
            }

            return 0;
        }

        //This function creates key.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref string f_strMCXSEFAOTouchlineKey)
        {
            // The key joins segment, instrument type, FT code, underlying identifier, the option
            // type text from RemoveTrailingNullChar, expiry and strike with '|'. Example: 34, 4,
            // FT code 700, underlying 12, option text X, expiry 1000 and strike 250 give
            // "34|4|700|12|X|1000|250"; a change in any field gives a separate entry.
            f_strMCXSEFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_nIdentifierOfTheUnderlying.ToString() + '|' + TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + '|' + f_nExpiryDate.ToString() + '|' + f_nStrikePrice.ToString();
            return 0;
        }

        //This function checks whether the key alreay exist or not.
        private short IsKeyExist(string f_strKey)
        {
            // Returns 1 if the key is stored and 0 if not.
            if (m_objMCXSEDERVTouchlineDetailHashtable.ContainsKey(f_strKey) == false)
                return 0;

            return 1;
        }

        //This function searches for the scrip with the key provided in touchline details
        //and accordingly returns Scrip details.
        public short GetMCXSETouchlineDetail(Int32 f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            string lstrMCXSEDERVTouchlineKey = "";

            CMCXDERVTouchline lobjMCXSETouchline = new CMCXDERVTouchline();

            if (-1 == CreateKey(34, 4, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, ref lstrMCXSEDERVTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "GetMCXSETouchlineDetail()", "CreateKey() Failed.", 6);
                return -1;
            }

            // An unknown key returns -1 without logging and writes nothing to the caller's object;
            // a known key copies the stored touchline into it.
            if (1 == IsKeyExist(lstrMCXSEDERVTouchlineKey))
            {
                lobjMCXSETouchline = (CMCXDERVTouchline)m_objMCXSEDERVTouchlineDetailHashtable[lstrMCXSEDERVTouchlineKey];
                if (lobjMCXSETouchline != null && -1 == lobjMCXSETouchline.GetTouchline(f_objTickerPlantMCXSETouchline)) return -1;
            }
            else
                return -1;
            
            return 0;
        }

        //This function delete touchline details.
        public short DeleteMCXSETouchlineDetail(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType, int f_nContractExpiry, int f_nStrikePrice)
        {
            string lstrMCXSEDERVTouchlineKey = "";

            if (-1 == CreateKey(34, 4, f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, ref lstrMCXSEDERVTouchlineKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_TouchlineInfo.cs", "DeleteMCXFAOTouchlineDetail()", "CreateKey() Failed.", 17);
                return -1;
            }

            // Removing an absent key returns -1 without logging, so deleting the same contract
            // twice fails the second time.
            if (0 == IsKeyExist(lstrMCXSEDERVTouchlineKey))
                return -1;

            m_objMCXSEDERVTouchlineDetailHashtable.Remove(lstrMCXSEDERVTouchlineKey);

            return 0;
        }

        public int GetHashCount()
        {
            // Count of distinct contract keys currently held.
            return m_objMCXSEDERVTouchlineDetailHashtable.Count;
        }

        //This function cleans up m_objMCXSEDERVTouchlineDetailHashtable.
        public short CleanUp()
        {
            // Empties all holders at once; Get calls return -1 until new updates arrive.
            m_objMCXSEDERVTouchlineDetailHashtable.Clear();
            return 0;
        }
        #endregion
    }//End of Class
}//End of namespace
