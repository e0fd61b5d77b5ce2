using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSEL
{

    #region CNSELSPOTTouchlineDetail
    /// <summary>
    /// This class maintains the Hashtable of "NSELSPOTTouchline" objects against "NSELSPOTTouchline key". 
    /// Creation, Updation, Retrival and Deletion of "NSELSPOTTouchline" objects is defined here.
    /// </summary>
    public class CNSELSPOTTouchlineDetail
    {
        #region Private Functions

        private short AddOrUpdateNSELSPOTTouchlineDetail(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // Segment 40 and instrument type 1 are fixed here and in every other CreateKey call,
            // so records only meet when they share feed code, instrument number and normalised
            // symbol.
            String l_strNSELSPOTTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of SegmentId, InstrumentType, FTCode, InstNum and Symbol received for TickerPlant structure.

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40,				//Segment Id.	
                                1,				//Instrument Type.
                                f_objTickerPlantNSELTouchline.m_nFTCode,							//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_nFTCode.
                                f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier,				//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_nInstrumentIdentifier.
                                f_objTickerPlantNSELTouchline.m_btSymbol,							//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_btSymbol.
                                ref l_strNSELSPOTTouchlineKey))										//Key passed by reference
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "AddOrUpdateNSELSPOTTouchlineDetail()", "CreateKey() Failed.", 49);
                return -1;
            }

            //Call the "IsKeyExist()" to determine if key exists or not.
            if (1 == IsKeyExist(l_strNSELSPOTTouchlineKey))	//If key already exists, 
            {
                //Get the reference of existing "NSELSPOTTouchline" object
                CNSELSPOTTouchline l_objNSELSPOTTouchline = (CNSELSPOTTouchline)m_objNSELSPOTTouchlineDetailHashtable[l_strNSELSPOTTouchlineKey];
                // The record is updated in place; callers already holding this object see the new
                // values.
                if (null != l_objNSELSPOTTouchline)
                {
                    //Call the "UpdateNSELSPOTTouchline()" to update the values.
                    l_objNSELSPOTTouchline.UpdateNSELSPOTTouchline(f_objTickerPlantNSELTouchline);
                }
            }
            else	//If key does not exist
            {
                //Create a new "NSELSPOTTouchline" object
                CNSELSPOTTouchline l_objNSELSPOTTouchline = new CNSELSPOTTouchline();
                if (null != l_objNSELSPOTTouchline)
                {
                    //Call the "UpdateNSELSPOTTouchline()" to update all the values
                    l_objNSELSPOTTouchline.UpdateNSELSPOTTouchline(f_objTickerPlantNSELTouchline);

                    //Add the object to the hash table
                    m_objNSELSPOTTouchlineDetailHashtable.Add(l_strNSELSPOTTouchlineKey, l_objNSELSPOTTouchline);
                }
            }

            return 0;
        }

        /// <summary>
        /// This function is used to create the "NSELSPOTTouchlineKey key". 
        /// It concatenates all the variables passed as parameters using '|' and returns the concatenated value.
        /// The key is of the form SegmentId|InstrumentType|FTCode|InstNum|SYmbol
        /// </summary>
        /// <param name="f_nSegmentId">
        /// Segment Id.
        /// </param>
        /// <param name="f_nInstrumentType">
        /// Insturment Type.
        /// </param>
        /// <param name="f_nFTCode">
        /// Feed Code.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstNum.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value
        /// </param>
        /// <param name="f_strNSELSPOTTouchlineKey">
        /// String variable to store the NSELSPOTTouchlineKey value. 
        /// </param>
        /// <returns>
        /// 0				:	On sucess
        /// -1				:	On fail
        /// </returns>
        public static short CreateKey(int f_nSegmentId,									//In-Parameter: Segment Id.
                                      int f_nInstrumentType,							//In-Parameter: Instrument Type.
                                      int f_nFTCode,									//In-Parameter: Feed Code.
                                      int f_nInstrumentIdentifier,						//In-Parameter: InstNum.
                                      byte[] f_btSymbol,									//In-Parameter: Symbol.
                                      ref string f_strNSELSPOTTouchlineKey)				//Ref-Parameter: NSELSPOTTouchlineKey.
        {
            // Spaces anywhere in the symbol are removed, not only at the ends, so symbols
            // differing only by embedded spaces map to the same key. Example: segment 40, type 1,
            // feed code 7, instrument 123 and symbol "AB C" padded with nulls give
            // "40|1|7|123|ABC".
            f_strNSELSPOTTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        f_nInstrumentIdentifier.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Replace(" ", "");
            return 0;
        }

        /// <summary>
        /// This function is used to check whether a particular NSELSPOTTouchlineKey is present in NSELSPOTTouchline Hashtable or not. 
        /// </summary>
        /// <param name="f_strNSELSPOTTouchlineKey">
        /// String variable containing NSELSPOTTouchline concatenated key.
        /// </param>
        /// <returns>
        /// 0				:	Key does not exist in the hash table
        /// 1				:	Key exists in the hash table
        /// </returns>
        private short IsKeyExist(String f_strNSELSPOTTouchlineKey)
        {
            if (!m_objNSELSPOTTouchlineDetailHashtable.ContainsKey(f_strNSELSPOTTouchlineKey))
                return 0;
            return 1;
        }

        #endregion

        #region Public Functions

        /// <summary>
        /// This function is used to find out the "NSELSPOTTouchline" record corresponding to the "NSELSPOTTouchlineKey key" and accordingly update the data structure
        /// pointed to by the passed structure.  
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode value.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstrumentIdentifier value.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value
        /// </param>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of CTickerPlantNSELTouchline.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully Retrived.
        /// -1				: If Retrival fails.
        /// 
        /// </returns>
        public short GetNSELSPOTTouchlineDetail(int f_nFTCode, 
                                                int f_nInstrumentIdentifier, 
                                                byte[] f_btSymbol, 
                                                CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // The object created below is replaced by the table entry when the key exists and is
            // otherwise discarded; lookups never return it.
            String l_strNSELSPOTTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of FTCode, SegmentId, InstrumentType, InstNum and Symbol passed as arguments.

            //Variable to store the object of NSELSPOTTouchline
            CNSELSPOTTouchline l_objNSELSPOTTouchline = new CNSELSPOTTouchline();

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40,					//SegmentId
                                1,					//InstrumentType
                                f_nFTCode,
                                f_nInstrumentIdentifier,						//InstNum.
                                f_btSymbol,																//Symbol.
                                ref l_strNSELSPOTTouchlineKey))		//Key passed byref
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "GetNSELSPOTTouchlineDetail()", "CreateKey() Failed.", 49);
                return -1;
            }

            if (1 == IsKeyExist(l_strNSELSPOTTouchlineKey))
            {
                l_objNSELSPOTTouchline = (CNSELSPOTTouchline)m_objNSELSPOTTouchlineDetailHashtable[l_strNSELSPOTTouchlineKey];
                if (null != l_objNSELSPOTTouchline)
                {
                    // The stored record fills the caller's object; the caller must pass a non-null
                    // object to receive the values.
                    if (-1 == l_objNSELSPOTTouchline.GetNSELSPOTTouchline(f_objTickerPlantNSELTouchline))
                        return -1;
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function just calls the private AddOrUpdateNSELSPOTTouchlineDetail to add or update record in "NSELSPOTTouchlineDetailHashtable".  
        /// </summary>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of CTickerPlantNSELTouchline.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully Updated.
        /// -1				: If Update fails.
        /// 
        /// </returns>
        public short UpdateNSELSPOTTouchlineDetail(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            if (-1 == AddOrUpdateNSELSPOTTouchlineDetail(f_objTickerPlantNSELTouchline))
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "UpdateNSELSPOTTouchlineDetail()", "AddOrUpdateNSELSPOTTouchlineDetail() Failed.", 49);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to delete the particular "NSELSPOTTouchline" object and remove it form the Hash table.
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstNum.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully deleted.
        /// -1				: If deletion fails.
        /// </returns>
        public short DeleteNSELSPOTTouchlineDetail(int f_nFTCode, 
                                                    int f_nInstrumentIdentifier, 
                                                    byte[] f_btSymbol)
        {
            String l_strNSELTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of SegmentId, InstrumentType, FTCode, InstNum and Symbol.

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40, 1, f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, ref l_strNSELTouchlineKey))
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "DeleteNSELSPOTTouchlineDetail()", "CreateKey() Failed.", 49);
                return -1;
            }

            // Deleting a key that is not present fails with -1 rather than being treated as
            // already done.
            if (IsKeyExist(l_strNSELTouchlineKey) == 0)
                return -1;
            m_objNSELSPOTTouchlineDetailHashtable.Remove(l_strNSELTouchlineKey);

            return 0;
        }

        /// <summary>
        /// This function is used to remove records from NSELSPOTTouchline Detail Hashtable.
        /// </summary>
        /// <returns>
        /// 0				: If sucessfully Cleared.
        /// </returns>
        public short CleanUp()
        {
            m_objNSELSPOTTouchlineDetailHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// This function is used to get NSELSPOTTouchlineDetail hashcount.
        /// </summary>
        /// <returns>
        /// Hash Count
        /// </returns>
        public int GetDetailHashCount()
        {
            return m_objNSELSPOTTouchlineDetailHashtable.Count;
        }
        #endregion

        #region Private Data Members

        /// <summary>
        /// A Hashtable in which the "NSELSPOTTouchline object" against the "SegmentId|InstrumentType|FTCode|InstNum|Symbol" are stored.  
        /// </summary>
        Hashtable m_objNSELSPOTTouchlineDetailHashtable = new Hashtable();

        #endregion
    }
    #endregion

    #region CNSELSPOTTouchlineInfo
    /// <summary>
    /// This class maintains the Hashtable of "NSELSPOTTouchlineDetail" objects against "SegmentId|InstrumentType|FTCode|InstNum|Symbol" keys. 
    /// Creation, Updation, Retrival and Deletion of "NSELSPOTTouchlineDetail" objects is done here.
    /// </summary>
    public class CNSELSPOTTouchlineInfo
    {
        #region Private Functions

        private short AddOrUpdateNSELSPOTTouchlineInfo(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // Segment 40 and instrument type 1 are fixed here and in every other CreateKey call,
            // so records only meet when they share feed code, instrument number and normalised
            // symbol.
            String l_strNSELTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of SegmentId, InstrumentType, FTCode, InstNum and Symbol received for TickerPlant structure.

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40,				//Segment Id.
                                1,				//Instrument Type.
                                f_objTickerPlantNSELTouchline.m_nFTCode,								//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_nFTCode.
                                f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier,					//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_nInstrumentIdentifier.
                                f_objTickerPlantNSELTouchline.m_btSymbol,								//TickerPlant-->(CTickerPlantNSELTouchline)f_objTickerPlantNSELTouchline-->m_btSymbol.
                                ref l_strNSELTouchlineKey))
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "AddOrUpdateNSELSPOTTouchlineInfo()", "CreateKey() Failed.", 49);
                return -1;
            }

            //Call the "IsKeyExist()" to determine if key exists or not.
            if (1 == IsKeyExist(l_strNSELTouchlineKey))	//If key already exists, 
            {
                //Get the reference of existing "NSELSPOTTouchlineDetail" object
                CNSELSPOTTouchlineDetail l_objNSELSPOTTouchlineDetail = (CNSELSPOTTouchlineDetail)m_objNSELSPOTTouchlineInfoHashtable[l_strNSELTouchlineKey];
                // The outer and inner tables use the same key, so each detail table holds at most
                // one record for that key.
                if (null != l_objNSELSPOTTouchlineDetail)
                {
                    //Call the "UpdateNSELSPOTTouchlineDetail()". It will Add or update the detailed record.
                    l_objNSELSPOTTouchlineDetail.UpdateNSELSPOTTouchlineDetail(f_objTickerPlantNSELTouchline);
                }
            }
            else	//If key does not exist
            {
                //Create a new "NSELSPOTTouchlineDetail" object
                CNSELSPOTTouchlineDetail l_objNSELSPOTTouchlineDetail = new CNSELSPOTTouchlineDetail();
                if (null != l_objNSELSPOTTouchlineDetail)
                {
                    //Call the "UpdateNSELSPOTTouchlineDetail()" to update all the values.
                    l_objNSELSPOTTouchlineDetail.UpdateNSELSPOTTouchlineDetail(f_objTickerPlantNSELTouchline);

                    //Add the object to the hash table
                    m_objNSELSPOTTouchlineInfoHashtable.Add(l_strNSELTouchlineKey, l_objNSELSPOTTouchlineDetail);
                }
            }

            return 0;
        }

        /// <summary>
        /// This function is used to create the key of NSELSPOTTouchline Hash table which is a concatenation of segmentId, InstrumentType, FTCode, InstNum and Symbol. 
        /// The key is of the form SegmentId|InstrumentType|FTCode|InstNum|Symbol.
        /// </summary>
        /// <param name="f_nSegmentId">
        /// Segment Id.
        /// </param>
        /// <param name="f_nInstrumentType">
        /// Insturment Type.
        /// </param>
        /// <param name="f_nFTCode">
        /// Feed Code.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstNum.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol
        /// </param>
        /// <param name="f_strNSELSPOTTouchlineKey">
        /// String variable to store the Key value. This variable if filled if the function is successful.
        /// </param>
        /// <returns>
        /// 0				: On sucess
        /// -1				: On fail
        /// </returns>
        public static short CreateKey(int f_nSegmentId,									//In-Parameter: Segment Id.
                                      int f_nInstrumentType,							//In-Parameter: Instrument Type.
                                      int f_nFTCode,									//In-Parameter: Feed Code.
                                      int f_nInstrumentIdentifier,						//In-Parameter: InstNum.
                                      byte[] f_btSymbol,									//In-Parameter: Symbol.
                                      ref String f_strNSELSPOTTouchlineKey)				//Ref-Parameter: NSELSPOTTouchlineKey.
        {
            // Spaces anywhere in the symbol are removed, not only at the ends, so symbols
            // differing only by embedded spaces map to the same key. Example: segment 40, type 1,
            // feed code 7, instrument 123 and symbol "AB C" padded with nulls give
            // "40|1|7|123|ABC".
            f_strNSELSPOTTouchlineKey = f_nSegmentId.ToString() + '|' +
                                        f_nInstrumentType.ToString() + '|' +
                                        f_nFTCode.ToString() + '|' +
                                        f_nInstrumentIdentifier.ToString() + '|' +
                                        CCommonFunctions.RemoveTrailingNullChar(f_btSymbol).Replace(" ", "");
            return 0;
        }

        /// <summary>
        /// This function is used to check whether a particular NSELSPOTTouchlineKey key is present in NSELSPOTTouchline info Hash table or not. 
        /// </summary>
        /// <param name="f_strNSELSPOTTouchlineKey">
        /// String variable containing NSELSPOTTouchline concatenated key.
        /// </param>
        /// <returns>
        /// 0				: Key does not exist in the hash table.
        /// 1				: Key exists in the hash table.
        /// </returns>
        private short IsKeyExist(String f_strNSELSPOTTouchlineKey)
        {
            if (!m_objNSELSPOTTouchlineInfoHashtable.ContainsKey(f_strNSELSPOTTouchlineKey))
                return 0;
            return 1;
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// This function is used to find out the "NSELSPOTTouchlineDetail" record corresponding to the "NSELSPOTTouchlineDetail key" and accordingly update the data structure
        /// pointed to by the passed structure.  
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode value.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstrumentIdentifier value.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol.
        /// </param>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of CTickerPlantNSELTouchline.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully Retrived.
        /// -1				: If Retrival fails.
        /// </returns>
        public short GetNSELSPOTTouchlineInfo(int f_nFTCode, 
                                              int f_nInstrumentIdentifier, 
                                              byte[] f_btSymbol, 
                                              CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // The object created below is replaced by the table entry when the key exists and is
            // otherwise discarded; lookups never return it.
            String l_strNSELTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of FTCode, SegmentId, InstrumentType, InstNum and Symbol passed as arguments.

            //Variable to store the object of NSELSPOTTouchlineDetail
            CNSELSPOTTouchlineDetail l_objNSELSPOTTouchlineDetail = new CNSELSPOTTouchlineDetail();

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40,					//SegmentId
                                1,					//InstrumentType
                                f_nFTCode,
                                f_nInstrumentIdentifier,						//InstNum.
                                f_btSymbol,																//Symbol.
                                ref l_strNSELTouchlineKey))		//Key passed byref
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "GetNSELSPOTTouchlineDetail()", "CreateKey() Failed.", 49);
                return -1;
            }

            if (1 == IsKeyExist(l_strNSELTouchlineKey))
            {
                l_objNSELSPOTTouchlineDetail = (CNSELSPOTTouchlineDetail)m_objNSELSPOTTouchlineInfoHashtable[l_strNSELTouchlineKey];
                if (null != l_objNSELSPOTTouchlineDetail)
                {
                    // The same feed code, instrument and symbol are passed on, so the inner table
                    // rebuilds the identical key.
                    if (-1 == l_objNSELSPOTTouchlineDetail.GetNSELSPOTTouchlineDetail(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, f_objTickerPlantNSELTouchline))
                        return -1;
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function just calls the private AddOrUpdateNSELSPOTTouchlineInfo to add or update record in "NSELSPOTTouchlineInfoHashtable".  
        /// </summary>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of CTickerPlantNSELTouchline.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully Updated.
        /// -1				: If Update fails.
        /// </returns>
        public short UpdateNSELSPOTTouchlineInfo(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            if (-1 == AddOrUpdateNSELSPOTTouchlineInfo(f_objTickerPlantNSELTouchline))
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "UpdateNSELSPOTTouchlineInfo()", "AddOrUpdateNSELSPOTTouchlineInfo() Failed.", 49);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to find out the "NSELSPOTTouchline" record corresponding to the "NSELSPOTTouchline key" and accordingly delete it.
        /// If the detail table becomes empty then its key is also removed from the hash table.
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode value.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstrumentIdentifier value.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value.
        /// </param>
        /// <returns>
        /// 0				: If sucessfully deleted.
        /// -1				: If deletion fails.
        /// </returns>
        public short DeleteNSELSPOTTouchlineInfo(int f_nFTCode, 
                                                int f_nInstrumentIdentifier, 
                                                byte[] f_btSymbol)
        {
            String l_strNSELTouchlineKey = "";	//Variable to store the "NSELSPOTTouchline key" which is a concatenation of SegmentId, InstrumentType, FTCode, InstNum and Symbol.

            //Call the "CreateKey()" to create the key
            if (-1 == CreateKey(40, 1, f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, ref l_strNSELTouchlineKey))
            {
                CErrorLog.WriteLog("NSELTouchlineInfo.cs", "DeleteNSELSPOTTouchlineInfo()", "CreateKey() Failed.", 49);
                return -1;
            }

            //Call the "IsKeyExist()" to determine if key exists or not.
            if (1 == IsKeyExist(l_strNSELTouchlineKey))	//If key already exists, 
            {
                CNSELSPOTTouchlineDetail l_objNSELSPOTTouchlineDetail = (CNSELSPOTTouchlineDetail)m_objNSELSPOTTouchlineInfoHashtable[l_strNSELTouchlineKey];
                if (null != l_objNSELSPOTTouchlineDetail)
                {
                    // A failed inner delete returns before the emptiness check, so the outer entry
                    // is kept.
                    if (-1 == l_objNSELSPOTTouchlineDetail.DeleteNSELSPOTTouchlineDetail(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol))
                    {
                        return -1;
                    }
                    // A detail table that has lost its last record is dropped from this table, so
                    // a later add for the same key builds a fresh detail table instead of reusing
                    // an empty one.
                    if (l_objNSELSPOTTouchlineDetail.GetDetailHashCount() == 0)
                        m_objNSELSPOTTouchlineInfoHashtable.Remove(l_strNSELTouchlineKey);
                }
            }
            else
                return -1;
            return 0;
        }

        /// <summary>
        /// This function is used to remove records from NSELSPOTTouchlineInfo Hashtable.
        /// </summary>
        /// <returns>
        /// 0				: If sucessfully Cleared.
        /// </returns>
        public short CleanUp()
        {
            // Each detail table is cleared before the outer table is emptied, so references held
            // elsewhere to a detail table also end up empty.
            foreach (DictionaryEntry l_objDictionaryEntry in m_objNSELSPOTTouchlineInfoHashtable)
            {
                CNSELSPOTTouchlineDetail l_objNSELSPOTTouchlineDetail = (CNSELSPOTTouchlineDetail)l_objDictionaryEntry.Value;
                l_objNSELSPOTTouchlineDetail.CleanUp();
            }
            m_objNSELSPOTTouchlineInfoHashtable.Clear();
            return 0;
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// A Hashtable in which the "NSELSPOTTouchlineDetail object" against the "SegmentId|InstrumentType|FTCode|InstNum|Symbol" are stored.  
        /// </summary>
        Hashtable m_objNSELSPOTTouchlineInfoHashtable = new Hashtable();

        #endregion
    }
    #endregion

    #region CNSELTouchlineInfo
    /// <summary>
    /// This class maintains Touchline record of all Instrument Type .
    /// </summary>
    public class CNSELTouchlineInfo
    {
        public CNSELTouchlineInfo()
        {
            //Create a new object of "CNSELSPOTTouchlineInfo" class.
            m_objNSELSPOTTouchlineInfo = new CNSELSPOTTouchlineInfo();
        }

        #region Public Functions

        /// <summary>
        /// This function converts the structure "tagInfoFeedNSELTouchline" to class object "CTickerPlantNSELTouchline".
        /// </summary>
        /// <param name="f_stInfoFeedNSELTouchline">
        /// Object of "tagInfoFeedNSELTouchline".
        /// </param>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of "CTickerPlantNSELTouchline".
        /// </param>
        /// <returns>
        /// 0				: On sucess.
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedNSELTouchline f_stInfoFeedNSELTouchline, CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            //Fill TickerPlant message object values of "CTickerPlantMsgHeader" which is child of "CTickerPlantNSELTouchline" from the received Packeted message.
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 on every conversion, whatever the packet header
            // carried.
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            // The message version is copied only when present; when absent, the target keeps
            // whatever version bytes it already held. The source must hold at least 12 bytes.
            if (null != f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgVersion)
                Buffer.BlockCopy(f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, sizeof(byte) * 12);
            f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgLength;

            //Fill TickerPlant message object values of "CTickerPlantNSELTouchline" from the received Packeted message.
            f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.OpenRate;
            f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.HighRate;
            f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.LowRate;
            f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.CloseRate;
            f_objTickerPlantNSELTouchline.m_nFTCode = f_stInfoFeedNSELTouchline.FTCode;
            f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier = f_stInfoFeedNSELTouchline.InstrumentIdentifier;
            f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedNSELTouchline.IdentifierOfTheUnderlying;
            f_objTickerPlantNSELTouchline.m_nContractExpiry = f_stInfoFeedNSELTouchline.ContractExpiry;
            f_objTickerPlantNSELTouchline.m_nStrikePrice = f_stInfoFeedNSELTouchline.StrikePrice;
            f_objTickerPlantNSELTouchline.m_nLastTradedRate = f_stInfoFeedNSELTouchline.LastTradedRate;
            f_objTickerPlantNSELTouchline.m_nLastTradedVolume = f_stInfoFeedNSELTouchline.LastTradedVolume;
            f_objTickerPlantNSELTouchline.m_nAverageTradedRate = f_stInfoFeedNSELTouchline.AverageTradedRate;//Changed for forward
            f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded = f_stInfoFeedNSELTouchline.TotalVolumeTraded;
            f_objTickerPlantNSELTouchline.m_nOpenInterest = f_stInfoFeedNSELTouchline.OpenInterest;
            f_objTickerPlantNSELTouchline.m_nValue = f_stInfoFeedNSELTouchline.Value;
            f_objTickerPlantNSELTouchline.m_nQuotationSize = f_stInfoFeedNSELTouchline.QuotationSize;
            f_objTickerPlantNSELTouchline.m_nPreviousCloseRate = f_stInfoFeedNSELTouchline.PreviousCloseRate;
            f_objTickerPlantNSELTouchline.m_nTotalBidQty = f_stInfoFeedNSELTouchline.TotalBidQty;
            f_objTickerPlantNSELTouchline.m_nTotalAskQty = f_stInfoFeedNSELTouchline.TotalAskQty;
            f_objTickerPlantNSELTouchline.m_nNumberOfTrades = f_stInfoFeedNSELTouchline.NumberOfTrades;			//Changed for Forward
            // These copies run without a null check, so a packet missing Symbol, OptionType,
            // LastTradedTime or RateUnit makes Buffer.BlockCopy throw; each source and destination
            // must hold at least the byte count copied (21, 3, 26, 21).
            Buffer.BlockCopy(f_stInfoFeedNSELTouchline.Symbol, 0, f_objTickerPlantNSELTouchline.m_btSymbol, 0, sizeof(byte) * 21);
            Buffer.BlockCopy(f_stInfoFeedNSELTouchline.OptionType, 0, f_objTickerPlantNSELTouchline.m_btOptionType, 0, sizeof(byte) * 3);
            Buffer.BlockCopy(f_stInfoFeedNSELTouchline.LastTradedTime, 0, f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, sizeof(byte) * 26);
            Buffer.BlockCopy(f_stInfoFeedNSELTouchline.RateUnit, 0, f_objTickerPlantNSELTouchline.m_btRateUnit, 0, sizeof(byte) * 21);	//Changed for Forward

            // Five depth levels are copied on each side, so both the packet arrays and the target
            // arrays must have at least five entries.
            for (int l_nLoopVariable = 0; l_nLoopVariable < 5; l_nLoopVariable++)
            {
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[l_nLoopVariable].m_nBestBidRate = f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[l_nLoopVariable].BidRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[l_nLoopVariable].m_nBestBidVolume = f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[l_nLoopVariable].BidVolume;
            }

            for (int l_nLoopVariable = 0; l_nLoopVariable < 5; l_nLoopVariable++)
            {
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[l_nLoopVariable].m_nBestAskRate = f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[l_nLoopVariable].AskRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[l_nLoopVariable].m_nBestAskVolume = f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[l_nLoopVariable].AskVolume;
            }
            return 0;
        }

        /// <summary>
        /// This function converts the structure "tagInfoFeedNSELTouchline" to class object "CTickerPlantNSELTouchline".
        /// </summary>
        /// <param name="f_stInfoFeedNSELTouchline">
        /// Object of "tagInfoFeedNSELTouchline".
        /// </param>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of "CTickerPlantNSELTouchline".
        /// </param>
        /// <param name="f_bNoMDFlag">
        /// NoModifier Flag.
        /// </param>
        /// <returns>
        /// 0				: On sucess.
        /// </returns>
        public short ConvertStructToClassInfo(tagInfoFeedNSELTouchline f_stInfoFeedNSELTouchline, 
                                                CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline, 
                                                bool f_bNoMDFlag)
        {
            // When the flag is false nothing is copied and the call still returns 0, so a caller
            // cannot tell a skipped conversion from a completed one by the result.
            if (f_bNoMDFlag)
            {
                //Fill TickerPlant message object values of "CTickerPlantMsgHeader" which is child of "CTickerPlantNSELTouchline" from the received Packeted message.
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.SegmentId;
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.InstrumentType;
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgCategory;
                // The message code is set to 1 on every conversion, whatever the packet header
                // carried.
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgTimeStamp;
                // The message version is copied only when present; when absent, the target keeps
                // whatever version bytes it already held. The source must hold at least 12 bytes.
                if (null != f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgVersion)
                    Buffer.BlockCopy(f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, sizeof(byte) * 12);
                f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSELTouchline.InfoFeedMsgHeader.MsgLength;

                //Fill TickerPlant message object values of "CTickerPlantNSELTouchline" from the received Packeted message.
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELOpenRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.OpenRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELHighRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.HighRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELLowRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.LowRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELOHLC.m_nNSELCloseRate = f_stInfoFeedNSELTouchline.InfoFeedNSELOHLC.CloseRate;
                f_objTickerPlantNSELTouchline.m_nFTCode = f_stInfoFeedNSELTouchline.FTCode;
                f_objTickerPlantNSELTouchline.m_nInstrumentIdentifier = f_stInfoFeedNSELTouchline.InstrumentIdentifier;
                f_objTickerPlantNSELTouchline.m_nIdentifierOfTheUnderlying = f_stInfoFeedNSELTouchline.IdentifierOfTheUnderlying;
                f_objTickerPlantNSELTouchline.m_nContractExpiry = f_stInfoFeedNSELTouchline.ContractExpiry;
                f_objTickerPlantNSELTouchline.m_nStrikePrice = f_stInfoFeedNSELTouchline.StrikePrice;
                f_objTickerPlantNSELTouchline.m_nLastTradedRate = f_stInfoFeedNSELTouchline.LastTradedRate;
                f_objTickerPlantNSELTouchline.m_nLastTradedVolume = f_stInfoFeedNSELTouchline.LastTradedVolume;
                f_objTickerPlantNSELTouchline.m_nAverageTradedRate = f_stInfoFeedNSELTouchline.AverageTradedRate;//Changed for forward
                f_objTickerPlantNSELTouchline.m_nTotalVolumeTraded = f_stInfoFeedNSELTouchline.TotalVolumeTraded;
                f_objTickerPlantNSELTouchline.m_nOpenInterest = f_stInfoFeedNSELTouchline.OpenInterest;
                f_objTickerPlantNSELTouchline.m_nValue = f_stInfoFeedNSELTouchline.Value;
                f_objTickerPlantNSELTouchline.m_nQuotationSize = f_stInfoFeedNSELTouchline.QuotationSize;
                f_objTickerPlantNSELTouchline.m_nPreviousCloseRate = f_stInfoFeedNSELTouchline.PreviousCloseRate;
                f_objTickerPlantNSELTouchline.m_nTotalBidQty = f_stInfoFeedNSELTouchline.TotalBidQty;
                f_objTickerPlantNSELTouchline.m_nTotalAskQty = f_stInfoFeedNSELTouchline.TotalAskQty;
                f_objTickerPlantNSELTouchline.m_nNumberOfTrades = f_stInfoFeedNSELTouchline.NumberOfTrades;		//Changed for Forward
                // Each copy is skipped when the packet field is null, leaving the previous bytes
                // of the target object in place rather than clearing them.
                if (null != f_stInfoFeedNSELTouchline.Symbol)
                    Buffer.BlockCopy(f_stInfoFeedNSELTouchline.Symbol, 0, f_objTickerPlantNSELTouchline.m_btSymbol, 0, sizeof(byte) * 21);
                if (null != f_stInfoFeedNSELTouchline.OptionType)
                    Buffer.BlockCopy(f_stInfoFeedNSELTouchline.OptionType, 0, f_objTickerPlantNSELTouchline.m_btOptionType, 0, sizeof(byte) * 3);
                if (null != f_stInfoFeedNSELTouchline.LastTradedTime)
                    Buffer.BlockCopy(f_stInfoFeedNSELTouchline.LastTradedTime, 0, f_objTickerPlantNSELTouchline.m_btLastTradedTime, 0, sizeof(byte) * 26);
                if (null != f_stInfoFeedNSELTouchline.RateUnit)
                    Buffer.BlockCopy(f_stInfoFeedNSELTouchline.RateUnit, 0, f_objTickerPlantNSELTouchline.m_btRateUnit, 0, sizeof(byte) * 21);

                // Only the first bid and ask level is refreshed here; levels 1 to 4 of the target
                // keep their earlier values.
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[0].m_nBestBidRate = f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[0].BidRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestBid[0].m_nBestBidVolume = f_stInfoFeedNSELTouchline.InfoFeedNSELBestBid[0].BidVolume;

                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[0].m_nBestAskRate = f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[0].AskRate;
                f_objTickerPlantNSELTouchline.m_objTickerPlantNSELBestAsk[0].m_nBestAskVolume = f_stInfoFeedNSELTouchline.InfoFeedNSELBestAsk[0].AskVolume;
            }
            return 0;
        }

        /// <summary>
        /// This function is used to get a NSELSPOTTouchline touchline Record
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode value.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstrumentIdentifier value.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value
        /// </param>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of CTickerPlantNSELTouchline.
        /// </param>
        /// <returns>
        /// 0					: If Success
        /// -1					: If Failure
        /// </returns>
        public short GetNSELSPOTTouchlineRecord(int f_nFTCode, 
                                                int f_nInstrumentIdentifier, 
                                                byte[] f_btSymbol, 
                                                CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            //This function calls the function of "CNSELSPOTTouchlineInfo" class to get the NSELSPOTTouchline data.
            if (-1 == m_objNSELSPOTTouchlineInfo.GetNSELSPOTTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol, f_objTickerPlantNSELTouchline))
                return -1;
            return 0;
        }

        /// <summary>
        /// This function is used to delete a particular Touchline Record of NSELSPOTTouchline
        /// </summary>
        /// <param name="f_nFTCode">
        /// FTCode value.
        /// </param>
        /// <param name="f_nInstrumentIdentifier">
        /// InstrumentIdentifier value.
        /// </param>
        /// <param name="f_btSymbol">
        /// Symbol value.
        /// </param>
        /// <returns>
        /// 0				: On success.
        /// -1				: On Failure.
        /// </returns>
        public short DeleteNSELSPOTTouchlineRecord(int f_nFTCode, 
                                                    int f_nInstrumentIdentifier, 
                                                    byte[] f_btSymbol)
        {
            //This function calls the function of "CNSELSPOTTouchlineInfo" class to Delete the NSELSPOTTouchline.
            if (-1 == m_objNSELSPOTTouchlineInfo.DeleteNSELSPOTTouchlineInfo(f_nFTCode, f_nInstrumentIdentifier, f_btSymbol))
                return -1;
            return 0;
        }

        /// <summary>
        /// This function is used to Check the InstrumentType.
        /// </summary>
        /// <param name="f_objTickerPlantNSELTouchline">
        /// Object of "CTickerPlantNSELTouchline".
        /// </param>
        /// <returns>
        /// 0				: If Success.
        /// -1				: If Failure.
        /// </returns>
        public short AddOrUpdateNSELTouchlineInfo(CTickerPlantNSELTouchline f_objTickerPlantNSELTouchline)
        {
            // Only instrument type 1 is stored; any other type is logged and rejected with -1. The
            // keys below also hard-code type 1 and segment 40, so the header's own segment id
            // never enters the key.
            if (1 == f_objTickerPlantNSELTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objNSELSPOTTouchlineInfo.UpdateNSELSPOTTouchlineInfo(f_objTickerPlantNSELTouchline))
                {
                    CErrorLog.WriteLog("NSELTouchlineInfo.cs", "AddOrUpdateNSELTouchlineInfo()", "UpdateNSELSPOTTouchlineInfo() Failed.", 49);
                    return -1;
                }
                return 0;
            }
            CErrorLog.WriteLog("NSELTouchlineInfo.cs", "AddOrUpdateNSELTouchlineInfo()", "AddOrUpdateNSELTouchlineInfo() Failed.", 49);
            return -1;
        }

        /// <summary>
        /// This function calls the CleanUp function of CNSELSPOTTouchlineInfo.
        /// </summary>
        public void CleanUp()
        {
            // The constructor always sets this member, so the check only matters if it is later
            // set to null.
            if (null != m_objNSELSPOTTouchlineInfo)
                m_objNSELSPOTTouchlineInfo.CleanUp();
        }
        #endregion

        #region Private Data Members

        /// <summary>
        /// Object of "CNSELSPOTTouchlineInfo" class which maintains the info of the Touchline of NSELSPOTTouchline.
        /// </summary>
        private CNSELSPOTTouchlineInfo m_objNSELSPOTTouchlineInfo;

        #endregion
    }
    #endregion
    #region CNSELSPOTScrip
    /// <summary>
    /// Holds only the record position of one scrip; the scrip data itself stays in the file and is
    /// read back on each request.
    /// </summary>
    public class CNSELSPOTScrip
    {
        /// <summary>
        /// Variable to store the position of the scrip record in the file.
        /// </summary>
        public int m_longPositionInFile;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CNSELSPOTScrip()
        { }

        /// <summary>
        /// This function stores the record number of the received scrip info as the position in file.
        /// </summary>
        /// <param name="f_objTickerPlantNSELScripInfo">
        /// Object of "CTickerPlantNSELScripInfo".
        /// </param>
        public void UpdateNSELSPOTScrip(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            // The record number is kept as the file position and handed back on read, so the two
            // must stay in the same unit the file reader expects.
            m_longPositionInFile = f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// This function reads the scrip info from the file according to the position of this Scrip Record stored in the file.
        /// </summary>
        /// <param name="f_objTickerPlantNSELScripInfo">
        /// Object of "CTickerPlantNSELScripInfo".
        /// </param>
        /// <returns>
        /// 0				: Success.
        /// </returns>
        public short GetNSELSPOTScrip(CTickerPlantNSELScripInfo f_objTickerPlantNSELScripInfo)
        {
            //This function gets the structure statment from specified position of file for NSELSPOTScrip and return in Object.
            CGetNSELSPOTScripFromFile.GetObj_CGetNSELSPOTScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantNSELScripInfo);

            //The below function assigns the value of _Position field to record no so that in future it will directly inform the record number 
            f_objTickerPlantNSELScripInfo.m_objScripDetail.m_nRecordNo = m_longPositionInFile;
            // Success is reported whatever the file read did, since its result is not checked.
            return 0;
        }
    }
    #endregion
}
