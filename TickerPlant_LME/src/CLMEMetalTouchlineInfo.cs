using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// Top level of the metal cache. It maps "segment|METALS|FTCode" to a CLMEMetalTouchlineDetail,
    /// which then holds one entry per exchange symbol.
    /// </summary>
    public class CLMEMetalTouchlineInfo
    {
        /// <summary>
        /// Not synchronized, and it owns the detail tables it creates.
        /// </summary>
        private Hashtable m_objLMEMetalTouchlineInfoHashtable = new Hashtable();

        //		--------------------------------------------------------------------------------------
        /// Function Name       :   UpdateLMEMetalTouchlineInfo
        /// Inputs              :   objTickerPlantLMETouchline
        /// Returns             :   short
        /// Description         :   Update the LME metal Touchline Info hashtable with given data
        //		--------------------------------------------------------------------------------------
        public short UpdateLMEMetalTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Logs, then passes on -1 from the add-or-update.
            if (-1 == AddOrUpdateLMEMetalTouchlineInfo(f_objTickerPlantLMETouchline))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "UpdateLMEMetalTouchlineInfo()",
                    "AddOrUpdateLMEMetalTouchlineInfo() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // -1 only if key creation failed.
                return (-1);
            }
            // 0 is returned even if the nested detail update failed, because that result is
            // ignored below.
            return (0);
        }

        //		-----------------------------------------------------------------------------------------
        /// Function Name       :   AddOrUpdateLMEMetalTouchlineInfo
        /// Inputs              :   f_objTickerPlantLMETouchline
        /// Returns             :   short
        /// Description         :   check whether the specified LMEMetalTouchlineInfo exists with given 
        ///                         FTCode. If it doesn't exists then it creates
        ///                         the new instance. If it already exits, the corresponding instance is updated
        //		-----------------------------------------------------------------------------------------
        private short AddOrUpdateLMEMetalTouchlineInfo(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            //// Get the key for searching in the hashtable
            string strLMEMetalTouchlineKey = "";

            // The key here has no exchange symbol, so all symbols sharing an FTCode group under
            // one detail table.
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_objTickerPlantLMETouchline.m_nFTCode,
                                ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "AddOrUpdateLMEMetalTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // Not reached while CreateKey always returns 0.
                return (-1);
            }

            CLMEMetalTouchlineDetail objLMEMetalTouchlineDetail;
            //If LMEMETALTouchlineinfo is already there then update it else add new and update it
            if (1 == IsKeyExist(strLMEMetalTouchlineKey))
            {
                // Reuses the existing per-FTCode detail table.
                objLMEMetalTouchlineDetail = (CLMEMetalTouchlineDetail)m_objLMEMetalTouchlineInfoHashtable[strLMEMetalTouchlineKey];
                if (null != objLMEMetalTouchlineDetail)
                {
                    // The detail's return value is ignored, so a failure there is not passed on.
                    objLMEMetalTouchlineDetail.UpdateLMEMetalTouchlineDetail(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                // `new` never returns null, so the check below always passes.
                objLMEMetalTouchlineDetail = new CLMEMetalTouchlineDetail();
                if (null != objLMEMetalTouchlineDetail)
                {
                    //add into the LME Metal Touchline
                    objLMEMetalTouchlineDetail.UpdateLMEMetalTouchlineDetail(f_objTickerPlantLMETouchline);
                    // The detail table is filled before it is added to this table.
                    m_objLMEMetalTouchlineInfoHashtable.Add(strLMEMetalTouchlineKey, (CLMEMetalTouchlineDetail)objLMEMetalTouchlineDetail);
                }
            }

            // Always 0 once the key is built.
            return 0;
        }

        //////////////////////////////////////////////////////////////////
        //	Function Name 	:	CreateKey
        //	Description		:	To convert the parameters into key
        //	Return Value	:	Funtion returns 0, if successful in creating the key, else returns -1
        //////////////////////////////////////////////////////////////////
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strLMEMetalTouchlineKey)
        {
            // Example: segment 5, type 1, FTCode 1001 gives "5|1|1001". There is no symbol part.
            f_strLMEMetalTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            // Always 0.
            return 0;
        }

        //		------------------------------------------------------------------------------------
        /// Function Name       :   IsKeyExist
        /// Inputs              :   Key
        /// Returns             :   short, 1: If key is exists 0: If key doesn't exist
        /// Description         :   Check for the specified Metal touchline instance.
        //		------------------------------------------------------------------------------------
        private short IsKeyExist(String f_strLMEMetalTouchlineKey)
        {
            // Ordinal key lookup.
            if (false == m_objLMEMetalTouchlineInfoHashtable.ContainsKey(f_strLMEMetalTouchlineKey))
            {
                return (0);
            }
            return (1);
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   GetLMEMetalTouchlineInfo
        /// Inputs              :   FTCode, ExchangeSymbol for which LMEMetalTouchline has to be
        ///                         retrieved
        /// Returns             :   short
        /// Description         :   To get the LME Metal Touchline Information
        //		------------------------------------------------------------------------
        public short GetLMEMetalTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {
            // Two-step lookup: first the FTCode group here, then the symbol inside the detail
            // table.
            string strLMEMetalTouchlineKey = "";
            // Placeholder that is replaced on a hit.
            CLMEMetalTouchlineDetail objLMEMetalTouchlineDetail = new CLMEMetalTouchlineDetail();

            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_nFTCode,
                                ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " GetLMEMETALTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // On failure the caller's object is left unchanged.
                return (-1);
            }

            if (1 == IsKeyExist(strLMEMetalTouchlineKey))
            {
                //get the LMETouchlineDetail Hashtable
                objLMEMetalTouchlineDetail = (CLMEMetalTouchlineDetail)m_objLMEMetalTouchlineInfoHashtable[strLMEMetalTouchlineKey];
                if (null != objLMEMetalTouchlineDetail)
                {
                    // Passes on -1 when the symbol is missing under an existing FTCode.
                    if (-1 == objLMEMetalTouchlineDetail.GetLMEMetalTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantLMETouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                // -1 when there is no FTCode group at all.
                return (-1);
            }

            // 0 means the caller's object was filled, unless the stored detail was null.
            return (0);
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   DeleteLMEMetalTouchlineInfo
        /// Inputs              :   f_nFTCode, f_btExchangeSymbol
        /// Returns             :   short
        /// Description         :   check for the LMEMetalInfo instance. If it already exits the 
        ///                         corresponding entry from the hashtable is removed.
        //		------------------------------------------------------------------------
        public short DeleteLMEMetalTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // The delete first finds the FTCode group, then removes the symbol inside it.
            string strLMEMetalTouchlineKey = "";
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_nFTCode, ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " DeleteLMEMetalTouchlineInfo()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // Not reached while CreateKey always returns 0.
                return (-1);
            }

            if (1 == IsKeyExist(strLMEMetalTouchlineKey))
            {
                //get the LMETouchlineDetail Hashtable
                CLMEMetalTouchlineDetail objLMEMetalTouchlineDetail = (CLMEMetalTouchlineDetail)m_objLMEMetalTouchlineInfoHashtable[strLMEMetalTouchlineKey];
                if (null != objLMEMetalTouchlineDetail)
                {
                    // A missing symbol returns -1 and leaves the group in place.
                    if (-1 == objLMEMetalTouchlineDetail.DeleteLMEMetalTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return (-1);
                    }
                    // The group is removed once its last symbol is deleted, so empty groups never
                    // linger.
                    if (objLMEMetalTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        // The removal happens after the child delete, so the count reflects that
                        // delete.
                        m_objLMEMetalTouchlineInfoHashtable.Remove(strLMEMetalTouchlineKey);
                    }
                }
            }
            else
            {
                // -1 when there is no group for this FTCode.
                return (-1);
            }

            // 0 means the symbol was removed, and the group too if it became empty.
            return (0);
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   Cleanup
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Clean up the LME Metal Touchline Info hashtable
        //		------------------------------------------------------------------------
        public short CleanUp()
        {
            // Each detail table is cleared first, then this table, so no stale children stay
            // reachable through other references.
            CLMEMetalTouchlineDetail objLMEMetalTouchlineDetail;
            IDictionaryEnumerator objDictionaryEnumerator = m_objLMEMetalTouchlineInfoHashtable.GetEnumerator();

            // The table must not be changed during enumeration, or MoveNext throws
            // InvalidOperationException.
            while (objDictionaryEnumerator.MoveNext())
            {
                objLMEMetalTouchlineDetail = (CLMEMetalTouchlineDetail)objDictionaryEnumerator.Value;
                // Throws NullReferenceException if a stored value were null. The add path never
                // stores null.
                objLMEMetalTouchlineDetail.CleanUp();
            }

            // Cleared only after the loop, because clearing mid-enumeration would invalidate the
            // enumerator.
            m_objLMEMetalTouchlineInfoHashtable.Clear();

            // Always 0.
            return 0;
        }
    }
}
