using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_LME
{
    /// <summary>
    /// Maps "segment|PLASTIC|FTCode|exchangeSymbol" to one CLMEPlasticTouchline, mirroring the
    /// metal detail table.
    /// </summary>
    public class CLMEPlasticTouchlineDetail
    {
        /// <summary>
        /// Hashtable without locking, so callers must serialize access.
        /// </summary>
        private Hashtable m_objLMEPlasticTouchlineDetailHashtable = new Hashtable();

        //		- ------------------------------------------------------------------------------------------
        /// Function Name       :   AddOrUpdateLMEPlasticTouchlineDetail
        /// Inputs              :   f_objTickerPlantLMETouchline
        /// Returns             :   short
        /// Description         :   check whether the specified LMEPlasticTouchline exists with given 
        ///                         FTCode and Exchange Symbol. 
        ///                         If it doesn't exists then it creates the new instance.
        ///                         If it already exits, the corresponding instance is updated
        //		------------------------------------------------------------------------------------------
        private short AddOrUpdateLMEPlasticTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            //// Get the key for searching in the hashtable
            string strLMEPlasticTouchlineKey = "";

            // The segment and instrument type are fixed to LME and PLASTIC, ignoring the
            // touchline's header. This keeps plastic keys apart from metal keys that share an
            // FTCode.
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_PLASTIC),
                                f_objTickerPlantLMETouchline.m_nFTCode,
                                f_objTickerPlantLMETouchline.m_btExchangeSymbol, ref strLMEPlasticTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "AddOrUpdateLMEPlasticTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // CreateKey always returns 0, so this path is not reached.
                return (-1);
            }

            CLMEPlasticTouchline objLMEPlasticTouchline;

            //If LMEPlasticTouchlinedetail is already there then update it else add new and update it
            if (1 == IsKeyExist(strLMEPlasticTouchlineKey))
            {
                // An existing entry is updated in place, so references held elsewhere see the new
                // values.
                objLMEPlasticTouchline = (CLMEPlasticTouchline)m_objLMEPlasticTouchlineDetailHashtable[strLMEPlasticTouchlineKey];
                if (null != objLMEPlasticTouchline)
                {
                    // Copies the values, not the reference.
                    objLMEPlasticTouchline.UpdateLMEPlasticTouchline(f_objTickerPlantLMETouchline);
                }
            }
            else
            {
                // `new` never yields null, so the check below always passes.
                objLMEPlasticTouchline = new CLMEPlasticTouchline();
                if (null != objLMEPlasticTouchline)
                {
                    //add into the LME Plastic Touchline
                    objLMEPlasticTouchline.UpdateLMEPlasticTouchline(f_objTickerPlantLMETouchline);
                    // The entry is filled before Add, so it is never stored empty.
                    m_objLMEPlasticTouchlineDetailHashtable.Add(strLMEPlasticTouchlineKey, (CLMEPlasticTouchline)objLMEPlasticTouchline);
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
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strLMEPlasticTouchlineKey)
        {
            // Example: 5|3|2002|PP. The trailing nulls in the symbol are removed first.
            f_strLMEPlasticTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always 0.
            return 0;
        }

        //		-------------------------------------------------------------------------------------------------------------
        /// Function Name       :   IsKeyExist
        /// Inputs              :   Key
        /// Returns             :   short, 1: If key is exists 0: If key doesn't exist
        /// Description         :   Check for the specified Plastic touchline instance.
        //		-------------------------------------------------------------------------------------------------------------
        private short IsKeyExist(String f_strLMEPlasticTouchlineKey)
        {
            // Ordinal string-key lookup.
            if (false == m_objLMEPlasticTouchlineDetailHashtable.ContainsKey(f_strLMEPlasticTouchlineKey))
            {
                return (0);
            }
            return (1);
        }

        //		--------------------------------------------------------------------------------------
        /// Function Name       :   UpdateLMEPlasticTouchlineDetail
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Update the LME plastic Touchline Detail hashtable with given data
        //		--------------------------------------------------------------------------------------
        public short UpdateLMEPlasticTouchlineDetail(CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            // Thin wrapper that logs when the private add-or-update fails.
            if (-1 == AddOrUpdateLMEPlasticTouchlineDetail(f_objTickerPlantLMETouchline))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    "UpdateLMEPlasticTouchlineDetail()",
                    "AddOrUpdateLMEPlasticTouchlineDetail() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // -1 only if key creation failed.
                return (-1);
            }

            // 0 means the entry now holds the given values.
            return (0);
        }

        //		------------------------------------------------------------------------------------
        /// Function Name       :   GetLMEPlasticTouchlineDetail
        /// Inputs              :   FTCode, ExchangeSymbol
        /// Returns             :   short
        /// Description         :   To retrieve the LMEPlasticTouchline Instance for the specified
        ///                         FTCode and Exchange Symbol.
        //		------------------------------------------------------------------------------------
        public short GetLMEPlasticTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantLMETouchline f_objTickerPlantLMETouchline)
        {

            // The lookup uses the fixed LME and PLASTIC key, the same as the add path.
            string strLMEPlasticTouchlineKey = "";
            // Placeholder instance that is replaced or unused.
            CLMEPlasticTouchline objLMEPlasticTouchline = new CLMEPlasticTouchline();

            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_PLASTIC),
                                f_nFTCode,
                                f_btExchangeSymbol, ref strLMEPlasticTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " GetLMEPlasticTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                // On failure the caller's object is left unchanged.
                return (-1);
            }

            if (1 == IsKeyExist(strLMEPlasticTouchlineKey))
            {
                // A null value with an existing key returns 0 without copying anything.
                objLMEPlasticTouchline = (CLMEPlasticTouchline)m_objLMEPlasticTouchlineDetailHashtable[strLMEPlasticTouchlineKey];
                if (null != objLMEPlasticTouchline)
                {
                    // GetLMEPlasticTouchline always returns 0, so this branch is not reached.
                    if (-1 == objLMEPlasticTouchline.GetLMEPlasticTouchline(f_objTickerPlantLMETouchline))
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

            // 0 means the caller's object was filled.
            return (0);
        }

        //		------------------------------------------------------------------------
        /// Function Name       :   DeleteLMEPlasticTouchlineDetail
        /// Inputs              :   f_nFTCode, f_btExchangeSymbol
        /// Returns             :   short
        /// Description         :   check for the LMEPlasticTouchline instance. If it already exits the 
        ///                         corresponding entry from the hashtable is removed.
        //		------------------------------------------------------------------------
        public short DeleteLMEPlasticTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            // Must build the same key as the add path for the entry to be found.
            string strLMEPlasticTouchlineKey = "";
            if (-1 == CreateKey(Convert.ToInt32(CNSEConstants.eNSE_SEGMENT_ENUM.e_NSE_LME),
                                Convert.ToInt32(CNSEConstants.eNSE_INSTRUMENT_TYPE.e_PLASTIC),
                                f_nFTCode,
                                f_btExchangeSymbol, ref strLMEPlasticTouchlineKey))
            {
                //	Log datetimestamp, File name, Function name and error message in log file
                CErrorLog.WriteLog("LMETouchlineInfo.cs",
                    " DeleteLMEPlasticTouchlineDetail()",
                    "CreateKey() Failed.",
                    (Int16)LOGLEVELS.LOGERROR);
                return (-1);
            }

            // Removing a missing key is reported as -1.
            if (IsKeyExist(strLMEPlasticTouchlineKey) == 0)
            {
                return (-1);
            }
            else
            {
                // Removes only this symbol's entry.
                m_objLMEPlasticTouchlineDetailHashtable.Remove(strLMEPlasticTouchlineKey);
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
            // Callers can check this to see when the table is empty.
            return (m_objLMEPlasticTouchlineDetailHashtable.Count);
        }

        //		------------------------------------------------------------------------------
        /// Function Name       :   Cleanup
        /// Inputs              :   
        /// Returns             :   short
        /// Description         :   Clean up the LME Plastic Touchline Detail hashtable
        //		--------------------------------------------------------------------------------
        public short CleanUp()
        {
            // Drops every stored plastic touchline.
            m_objLMEPlasticTouchlineDetailHashtable.Clear();

            // Always 0.
            return 0;
        }
    }
}
