using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;


namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// Second level of the store: maps "segment|type|FTCode|exchange symbol" to one touchline, so
    /// it holds every symbol under one FT code.
    /// </summary>
    public class CBURSAMALAYSIACOMMODITYFAOTouchlineDetail
    {
        private Hashtable m_objBURSAMALAYSIAFAOTouchlineDetailHashtable = new Hashtable();

        private short AddOrUpdateBURSAMALAYSIAFAOTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
           
            //The key is being generated here
            String l_strKey = "";
            // Segment 50 and type COMMODITY_FAO are fixed here, so this class only keys commodity
            // FAO touchlines; Get and Delete must build the same key.
            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nFTCode, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " AddOrUpdateBURSAMALAYSIAFAOTouchlineDetail()", "CreateKey() Failed.", 35);
                return -1;
            }

            CBURSAMALAYSIACOMMODITYFAOTouchline l_objBURSAMALAYSIAFAOTouchline; 
            //Check whether the key already exists or not.If it exists only update the data,
            //else add the new node to the detail with the data
            if (1 == IsKeyExist(l_strKey))
            {
                // An entry stored under a key is never null, so this check only guards the cast.
                l_objBURSAMALAYSIAFAOTouchline = ((CBURSAMALAYSIACOMMODITYFAOTouchline)m_objBURSAMALAYSIAFAOTouchlineDetailHashtable[l_strKey]);
                if (l_objBURSAMALAYSIAFAOTouchline != null)
                {
                    l_objBURSAMALAYSIAFAOTouchline.UpdateBURSAMALAYSIAFAOTouchline(f_objTickerPlantBURSAMALAYSIAFAOTouchline);
                }
            }
            else
            {
                l_objBURSAMALAYSIAFAOTouchline = new CBURSAMALAYSIACOMMODITYFAOTouchline();
                if (l_objBURSAMALAYSIAFAOTouchline != null)
                {
                    l_objBURSAMALAYSIAFAOTouchline.UpdateBURSAMALAYSIAFAOTouchline(f_objTickerPlantBURSAMALAYSIAFAOTouchline);
                    // Add is safe here because IsKeyExist just reported the key absent; a
                    // duplicate key would throw.
                    m_objBURSAMALAYSIAFAOTouchlineDetailHashtable.Add(l_strKey, l_objBURSAMALAYSIAFAOTouchline);
                }
            }
            return 0;

        }

        /// <summary>
        /// This method will create the key from instrument information
        ///Structure of Key is SegmentId Instrument Type Ft Code Exchange Symbol.
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <param name="f_nInstrumentType"></param>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_strBURSAMALAYSIAFAOScripKey"></param>
        /// <returns></returns>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strBURSAMALAYSIAFAOScripKey)
        {
            // Example: segment 50, type 1, FT code 123 and symbol bytes "ABC" followed by nulls
            // give "50|1|123|ABC". Trailing nulls are stripped so padded buffers of different fill
            // match.
            f_strBURSAMALAYSIAFAOScripKey =
            f_nSegmentId.ToString() + '|' +                                                             //The key is generated from the segment id,Instrument Type,FT Code and Exchange Symbol
            f_nInstrumentType.ToString() + '|' +
            f_nFTCode.ToString() + '|' +
            CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);


            // Always returns 0, so the -1 checks at the call sites never fire.
            return 0;

        }


        ///<summary>
        ///This method checks whether the key exists or not
        /// </summary>


        private short IsKeyExist(String f_strBURSAMALAYSIAFAOTouchlineKey)
        {
            // Returns 1 when present and 0 when absent, not a bool; callers compare against these
            // numbers.
            if (false == m_objBURSAMALAYSIAFAOTouchlineDetailHashtable.ContainsKey(f_strBURSAMALAYSIAFAOTouchlineKey))
                return 0;

            return 1;
        }

        /// <summary>
        /// This method can be called by FAOTouchlineInfo class to let this class remove all the stored touchlines
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            // Drops every touchline held by this detail.
            m_objBURSAMALAYSIAFAOTouchlineDetailHashtable.Clear();
            return 0;
        }


        /// <summary>
        /// This method will return the required Touchline in the reference of the object f_objTickerPlantBURSAMALAYSIAFAOTouchline
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_objTickerPlantBURSAMALAYSIAFAOTouchline"></param>
        /// <returns></returns>
        public short GetBURSAMALAYSIAFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            String l_strKey = "";
            
            
            // This new object is replaced by the table entry when the key is found and is
            // otherwise unused.
            CBURSAMALAYSIACOMMODITYFAOTouchline l_objBURSAMALAYSIAFAOTouchline = new CBURSAMALAYSIACOMMODITYFAOTouchline();

            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " GetBURSAMALAYSIAFAOTouchlineDetail()", "CreateKey() Failed.", 35);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {
                l_objBURSAMALAYSIAFAOTouchline = ((CBURSAMALAYSIACOMMODITYFAOTouchline)m_objBURSAMALAYSIAFAOTouchlineDetailHashtable[l_strKey]);
                if (l_objBURSAMALAYSIAFAOTouchline != null)
                {
                    if (-1 == l_objBURSAMALAYSIAFAOTouchline.GetBURSAMALAYSIAFAOTouchline(f_objTickerPlantBURSAMALAYSIAFAOTouchline))
                    {
                        return -1;
                    }
                }
               
            }
            else
            {
                // -1 here means the contract has no stored touchline, not that an error occurred.
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// This Method UpdateBURSAMALAYSIAFAOTouchlineDetail
        /// </summary>
        /// <param name="f_objTickerPlantBURSAMALAYSIAFAOTouchline"></param>
        /// <returns></returns>
        public short UpdateBURSAMALAYSIAFAOTouchlineDetail(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            
            if (-1 == AddOrUpdateBURSAMALAYSIAFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFAOTouchline))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " UpdateBURSAMALAYSIAFAOTouchlineDetail()", "AddOrUpdateBURSAMALAYSIAFAOTouchlineDetail() Failed.", 35);
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// This Method will delete the FAOTouchline Detail based upon the f_nFTCode and f_btExchangeSymbol.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <returns></returns>
        public short DeleteBURSAMALAYSIAFAOTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            //Getting the key from the  information structure
            String l_strKey = "";
            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_nFTCode, f_btExchangeSymbol, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " DeleteBURSAMALAYSIAFAOTouchlineDetail()", "CreateKey() Failed.", 35);
                return -1;
            }
            // Deleting a key that is not present reports -1, which the Info level passes up.
            if (IsKeyExist(l_strKey) == 0)
            {
                return -1;
            }
            m_objBURSAMALAYSIAFAOTouchlineDetailHashtable.Remove(l_strKey);

            return 0;

        }
        /// <summary>
        /// This Method returns the number of stored touchlines
        /// </summary>
        /// <returns></returns>
        public int GetDetailHashCount()
        {
            // The Info level uses this count to drop a detail that has become empty.
            return m_objBURSAMALAYSIAFAOTouchlineDetailHashtable.Count;
        }

    }


}
