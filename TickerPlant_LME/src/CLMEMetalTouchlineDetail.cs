using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// Second level of the metal cache. It maps "segment|METALS|FTCode|exchangeSymbol" to one
    /// CLMEMetalTouchline.
    /// </summary>
    public class CLMEMetalTouchlineDetail
    {
        /// <summary>
        /// Hashtable without locking, so callers must serialize access.
        /// </summary>
        private Hashtable m_objLMEMetalTouchlineDetailHashtable = new Hashtable();

        //		- ------------------------------------------------------------------------------------------
        /// Function Name       :   AddOrUpdateLMEMetalTouchlineDetail
        /// Inputs              :   f_objTickerPlantLMETouchline
        /// Returns             :   short
        /// Description         :   check whether the specified LMEMetalTouchilne exists with given 
        ///                         FTCode and Exchange Symbol. 
        ///                         If it doesn't exists then it creates the new instance.
        ///                         If it already exits, the corresponding instance is updated
        //		------------------------------------------------------------------------------------------
        private short AddOrUpdateLMEMetalTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            //// Get the key for searching in the hashtable
            string strLMEMetalTouchlineKey = "";

            // The segment and instrument type are fixed to LME and METALS, ignoring the
            // touchline's own header.
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_objTickerPlantLMETouchline.m_nFTCode,
                                f_objTickerPlantLMETouchline.m_btExchangeSymbol, ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "AddOrUpdateLMEMetalTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // CreateKey always returns 0, so this path is not reached with its current body.
                return (-1);
            }

            CLMEMetalTouchline objLMEMetalTouchline;

            //If LMEMetalTouchlinedetail is already there then update it else add new and update it
            if (1 == IsKeyExist(strLMEMetalTouchlineKey))
            {
                // An existing entry is updated in place, so references held elsewhere see the new
                // values.
                objLMEMetalTouchline = (CLMEMetalTouchline)m_objLMEMetalTouchlineDetailHashtable[strLMEMetalTouchlineKey];
                if (null != objLMEMetalTouchline)
                {
                    // UpdateLMEMetalTouchline copies the values, so later changes to the argument
                    // do not reach the cache.
                    objLMEMetalTouchline.UpdateLMEMetalTouchline(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                // `new` never yields null, so the check below always passes.
                objLMEMetalTouchline = new CLMEMetalTouchline();
                if (null != objLMEMetalTouchline)
                {
                    //add into the LME Metal Touchline
                    objLMEMetalTouchline.UpdateLMEMetalTouchline(f_objTickerPlantLMETouchline);
                    // The entry is filled before Add, so it is never stored empty.
                    m_objLMEMetalTouchlineDetailHashtable.Add(strLMEMetalTouchlineKey, (CLMEMetalTouchline)objLMEMetalTouchline);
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
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strLMEMetalTouchlineKey)
        {
            // Example: 5|1|1001|AL. The parts are joined with '|', and a symbol containing '|'
            // could collide with another key.
            f_strLMEMetalTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always 0.
            return 0;
        }

        //		-------------------------------------------------------------------------------------------------------------
        /// Function Name       :   IsKeyExist
        /// Inputs              :   Key
        /// Returns             :   short, 1: If key is exists 0: If key doesn't exist
        /// Description         :   Check for the specified Metal touchline instance.
        //		-------------------------------------------------------------------------------------------------------------
        private short IsKeyExist(String f_strLMEMetalTouchlineKey)
        {
            // Ordinal string-key lookup.
            if (false == m_objLMEMetalTouchlineDetailHashtable.ContainsKey(f_strLMEMetalTouchlineKey))
            {
                return (0);
            }
            return (1);
        }

        //		--------------------------------------------------------------------------------------
        /// Function Name       :   UpdateLMEMetalTouchlineDetail
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Update the LME metal Touchline Detail hashtable with given data
        //		--------------------------------------------------------------------------------------
        public short UpdateLMEMetalTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            // Thin wrapper that logs when the private add-or-update fails.
            if (-1 == AddOrUpdateLMEMetalTouchlineDetail(f_objTickerPlantLMETouchline))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "UpdateLMEMetalTouchlineDetail()",
                    "AddOrUpdateLMEMetalTouchlineDetail() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // -1 only if key creation failed.
                return (-1);
            }

            // 0 means the entry now holds the given values.
            return (0);
        }

        //		------------------------------------------------------------------------------------
        /// Function Name       :   GetLMEMetalTouchlineDetail
        /// Inputs              :   FTCode, ExchangeSymbol
        /// Returns             :   short
        /// Description         :   To retrieve the LMEMetalTouchline Instance for the specified
        ///                         FTCode and Exchange Symbol.
        //		------------------------------------------------------------------------------------
        public short GetLMEMetalTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            // The lookup uses the fixed LME and METALS key, the same as the add path.
            string strLMEMetalTouchlineKey = "";
            // This instance is replaced or unused, and is only a placeholder.
            CLMEMetalTouchline objLMEMetalTouchline = new CLMEMetalTouchline();

            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_nFTCode,
                                f_btExchangeSymbol, ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " GetLMEMetalTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // On failure the caller's object is left unchanged.
                return (-1);
            }

            if (1 == IsKeyExist(strLMEMetalTouchlineKey))
            {
                // A null value with an existing key falls through and returns 0 without copying
                // anything.
                objLMEMetalTouchline = (CLMEMetalTouchline)m_objLMEMetalTouchlineDetailHashtable[strLMEMetalTouchlineKey];
                if (null != objLMEMetalTouchline)
                {
                    // GetLMEMetalTouchline always returns 0, so this inner -1 branch is not
                    // reached.
                    if (-1 == objLMEMetalTouchline.GetLMEMetalTouchline(f_objTickerPlantLMETouchline))
                    {
                        return (-1);
                    }
                }
            }
            else
            {
                // -1 when no touchline exists for this FTCode and symbol.
                return (-1);
            }

            // 0 means the caller's object was filled, except in the null-value case above.
            return (0);
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   DeleteLMEMetalTouchlineDetail
        /// Inputs              :   f_nFTCode, f_btExchangeSymbol
        /// Returns             :   short
        /// Description         :   check for the LMEMetalTouchline instance. If it already exits the 
        ///                         corresponding entry from the hashtable is removed.
        //		------------------------------------------------------------------------
        public short DeleteLMEMetalTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Must build the same key as the add path for the entry to be found.
            string strLMEMetalTouchlineKey = "";
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_METALS),
                                f_nFTCode,
                                f_btExchangeSymbol, ref strLMEMetalTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " DeleteLMEMetalTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                return (-1);
            }

            // Removing a missing key is reported as -1.
            if (IsKeyExist(strLMEMetalTouchlineKey) == 0)
            {
                return (-1);
            }
            else
            {
                // Removes only this symbol's entry. Other symbols under the same FTCode stay.
                m_objLMEMetalTouchlineDetailHashtable.Remove(strLMEMetalTouchlineKey);
            }

            // 0 means the entry was removed.
            return (0);
        }

        //		------------------------------------------------------------------------------
        /// Function Name       :	GetDetailHashCount
        /// Description         :   Gets the Detail hashcount
        //		------------------------------------------------------------------------------
        public int GetDetailHashCount()
        {
            // The parent info table uses this to drop empty FTCode groups.
            return (m_objLMEMetalTouchlineDetailHashtable.Count);
        }

        //		------------------------------------------------------------------------------
        /// Function Name       :   Cleanup
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Clean up the LME Metal Touchline Detail hashtable
        //		--------------------------------------------------------------------------------
        public short CleanUp()
        {
            // Drops every symbol under this FTCode.
            m_objLMEMetalTouchlineDetailHashtable.Clear();

            // Always 0.
            return 0;
        }
    }
}
