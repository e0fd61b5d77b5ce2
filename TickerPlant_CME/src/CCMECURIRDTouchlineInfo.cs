using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_CME
{
    public class CCMECURIRDTouchlineInfo
    {
        /// <summary>
        /// Hashtable is not thread-safe for writers, so adds, deletes and CleanUp must not run at
        /// the same time as other calls on this instance.
        /// </summary>
        Hashtable m_objCMECURIRDTouchlineInfoHashtable = new Hashtable();

        #region
        /*****************************************************************************
		** Name : AddOrUpdateCMECURIRDTouchlineInfo
		** Desc : Its add CMECURIRD detail into Info Collection
		**  
		** Parameters	 :   Input : f_objTickerPlantCMECURIRDTouchline
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public short AddOrUpdateCMECURIRDTouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            //Retrieve one element from collection 
            //Based on Struct String

            //Retrieve Repot
            string strCMECURIRDRepotKey = "";

            // The key always uses the CME segment and instrument type 2 with the feed code from
            // the quote, so every entry in this table differs only by FTCode. For segment 5, type
            // 2, FTCode 1234 the key would be "5|2|1234".
            if (-1 == CreateKey((int)ECMESecurityId.SECURITY_ID_CME,(int)ECMEInstrumentType.INSTRUMENT_TYPE_2,f_objTickerPlantCMECURIRDTouchline.m_nFTCode,ref strCMECURIRDRepotKey))
			{
				//Error Occured to determine Key
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " AddOrUpdateCMECURIRDTouchlineInfo()", "CreateKey() Failed.", 34);
				//return to calling function that any type of error occured
				return -1;
			}


            CCMECURIRDTouchlineDetail mCCMECURIRDTouchlineDetail;


            if (1 == IsKeyExist(strCMECURIRDRepotKey))
            {
                mCCMECURIRDTouchlineDetail = (CCMECURIRDTouchlineDetail)m_objCMECURIRDTouchlineInfoHashtable[strCMECURIRDRepotKey];

                if (null != mCCMECURIRDTouchlineDetail)
                {
                    // An existing entry is updated in place, so callers holding a reference to
                    // this detail see the new values.
                    mCCMECURIRDTouchlineDetail.UpdateCMECURIRDTouchlineDetail(f_objTickerPlantCMECURIRDTouchline);
                }

            }
            else
            {
                //Create an instance of CCMECURIRDTouchlineDetail;
                mCCMECURIRDTouchlineDetail = new CCMECURIRDTouchlineDetail();

                // new never returns null, so this branch always runs and the entry is always
                // added.
                if (null != mCCMECURIRDTouchlineDetail)
                {
                    //Add values to added CCMECURIRDTouchlineDetail DataStructure
                    mCCMECURIRDTouchlineDetail.UpdateCMECURIRDTouchlineDetail(f_objTickerPlantCMECURIRDTouchline);
                    //Add element to CCMECURIRDInfoHashtable Collection
                    m_objCMECURIRDTouchlineInfoHashtable.Add(strCMECURIRDRepotKey, mCCMECURIRDTouchlineDetail);
                }
            }

            // Success is reported even when an existing key maps to a null value, in which case
            // nothing is updated.
            return 0;
        }

        #region
        /*****************************************************************************
		** Name : CreateKey
		** Desc : Creates custom key to set/retrieve any CMECURIRD Detail from Info Collection
		**  
		** Parameters	 :   Input : f_nSegmentId
	     *				   		 : f_nInstrumentType
                         		 : f_nFTCode
		**				   Output: f_strCMECURIRDTouchlineKey
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType,int f_nFTCode, ref string f_strCMECURIRDTouchlineKey)
        {
            //CMECURIRD: number format:
            //<SegmentId>|<InstrumentType>|<FTCode>
            //SegmentId - This tag represents the Segment details
            //InstrumentType   - Used to determine the type of contract refer to the type of Market (Cash/Forward)
            //FTCode - Feed Token Code

            f_strCMECURIRDTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            // Key building cannot fail, so the -1 checks in the callers never fire and their log
            // lines are never written.
            return 0;
        }

        #region
        /*****************************************************************************
		** Name : IsKeyExist
		** Desc : Determines specified key existince in Info Collection
		**  
		** Parameters	 :   Input : f_strCMECURIRDTouchlineKey
	     *				   
	     **
        ** Return Type   :	short
        ** Returns       :	1 - Key exist
		*				    0 - Key does not exist
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        private short IsKeyExist(string f_strCMECURIRDTouchlineKey)
        {
            //Determine existance of specified key in COllection
            if (m_objCMECURIRDTouchlineInfoHashtable.ContainsKey(f_strCMECURIRDTouchlineKey) == false)
				return 0;

			return 1;
        }


        #region
        /*****************************************************************************
		** Name : GetCMECURIRDTouchlineInfo
		** Desc : Returns details of CMECURIRD
		**  
		** Parameters	 :   Input : f_nFTCode
	     *					: f_btExchangeSymbol
                        **             Output: f_objTickerPlantCMECURIRDTouchline
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public short GetCMECURIRDTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            //Retrieve Key
            string strCMECURIRDTouchlineKey = "";
            // This instance is only a placeholder; it is replaced by the stored entry when the key
            // exists and is otherwise never used.
            CCMECURIRDTouchlineDetail mCCMECURIRDTouchlineDetail = new CCMECURIRDTouchlineDetail();

            // Lookups must build the key from the same fixed segment and instrument type as
            // AddOrUpdate, or an entry added there will never be found here.
            if (-1 == CreateKey((int)ECMESecurityId.SECURITY_ID_CME, (int)ECMEInstrumentType.INSTRUMENT_TYPE_2, f_nFTCode, ref strCMECURIRDTouchlineKey))
            {
                //Error Occured to determine Key
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " GetCMECURIRDTouchlineInfo()", "CreateKey() Failed.", 34);
                //return to calling function that any type of error occured
                return -1;
            }

            // A feed code that was never added returns -1 and leaves the output object as it was,
            // so callers must check the result before reading it.
            if (1 == IsKeyExist(strCMECURIRDTouchlineKey))
			{
                mCCMECURIRDTouchlineDetail = (CCMECURIRDTouchlineDetail)m_objCMECURIRDTouchlineInfoHashtable[strCMECURIRDTouchlineKey];

                if (null != mCCMECURIRDTouchlineDetail)
                {
                    // The exchange symbol picks one record inside the detail for this feed code; a
                    // miss there is reported as -1, the same as a missing outer key.
                    if (-1 == mCCMECURIRDTouchlineDetail.GetCMECURIRDTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURIRDTouchline))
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



        #region
        /*****************************************************************************
		** Name : DeleteCMECURIRDTouchlineInfo
		** Desc : This function deletes CMECURIRD Details from Collection
		**  
		** Parameters	 :   Input : f_nFTCode
					: f_btExchangeSymbol     
              **  
              ** 
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public short DeleteCMECURIRDTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            //Retrieve Key
            string strCMECURIRDTouchlineKey = "";

            // The key is built the same way as in AddOrUpdate, so a delete only reaches entries
            // stored under this FTCode.
            if (-1 == CreateKey((int)ECMESecurityId.SECURITY_ID_CME, (int)ECMEInstrumentType.INSTRUMENT_TYPE_2, f_nFTCode, ref strCMECURIRDTouchlineKey))
            {
                //Error Occured to determine Key
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " DeleteCMECURIRDTouchlineInfo()", "CreateKey() Failed.", 34);
                //return to calling function that any type of error occured
                return -1;
            }

            if (1 == IsKeyExist(strCMECURIRDTouchlineKey))
            {
                CCMECURIRDTouchlineDetail mCCMECURIRDTouchlineDetail = (CCMECURIRDTouchlineDetail)m_objCMECURIRDTouchlineInfoHashtable[strCMECURIRDTouchlineKey];

                if (null != mCCMECURIRDTouchlineDetail)
                {
                    // The detail object holds its own inner collection, keyed by FTCode and
                    // exchange symbol; a failure there is passed back to the caller without
                    // touching the outer table.
                    if (-1 == mCCMECURIRDTouchlineDetail.DeleteCMECURIRDTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }

                    // Drop the outer entry once its inner collection is empty, so a key only stays
                    // in the table while it still holds at least one detail; IsKeyExist then
                    // reports 0 for it.
                    if (mCCMECURIRDTouchlineDetail.GetDetailHashCount() == 0)
                    {
                        m_objCMECURIRDTouchlineInfoHashtable.Remove(strCMECURIRDTouchlineKey);
                    }
                    
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }



        #region
        /*****************************************************************************
		** Name : ConvertStructToClassInfo
		** Desc : Convert Received Structure of CMECURIRD into CTickerPlantCMETouchline
		**  
		** Parameters	 :   Input : f_stInfoFeedCMECURIRDTouchline
                         Output : f_objTickerPlantCMECURIRDTouchline

            **  
              ** 
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public short ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMECURIRDTouchline,
                                          CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {
            //Copy MsgHeader Structure
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = (short)f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the RD type for every record, whatever the feed header
            // carried, so converted quotes always read as this message type.
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)ECMEMsgTypeCode.MSG_TYPE_CODE_RD;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = (int)f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = (int)f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = (int)f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.SegmentId;

            if (null != f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                // Exactly 11 bytes are copied, so both the source and the target version buffers
                // must be at least that long or BlockCopy throws. A null source version skips the
                // copy and leaves the target's old bytes in place.
                Buffer.BlockCopy(f_stInfoFeedCMECURIRDTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }

            //Copy InfoFeedCMETouchline
            f_objTickerPlantCMECURIRDTouchline.m_nAskRate = f_stInfoFeedCMECURIRDTouchline.AskRate;
            f_objTickerPlantCMECURIRDTouchline.m_nAskVolume = f_stInfoFeedCMECURIRDTouchline.AskVolume;
            f_objTickerPlantCMECURIRDTouchline.m_nBidRate = f_stInfoFeedCMECURIRDTouchline.BidRate;
            f_objTickerPlantCMECURIRDTouchline.m_nBidVolume = f_stInfoFeedCMECURIRDTouchline.BidVolume;
            // The narrowing casts keep the feed values as int; a feed value outside the int range
            // would not survive this conversion unchanged.
            f_objTickerPlantCMECURIRDTouchline.m_nContractExpiry = (int)f_stInfoFeedCMECURIRDTouchline.ContractExpiry;
            f_objTickerPlantCMECURIRDTouchline.m_nFTCode = (int)f_stInfoFeedCMECURIRDTouchline.FTCode;
            f_objTickerPlantCMECURIRDTouchline.m_nLastTradedRate = f_stInfoFeedCMECURIRDTouchline.LastTradedRate;
            f_objTickerPlantCMECURIRDTouchline.m_nLastTradedTime = (int)f_stInfoFeedCMECURIRDTouchline.LastTradedTime;
            f_objTickerPlantCMECURIRDTouchline.m_nLastTradedVolume = f_stInfoFeedCMECURIRDTouchline.LastTradedVolume;
            f_objTickerPlantCMECURIRDTouchline.m_nLimitHighPrice = f_stInfoFeedCMECURIRDTouchline.LimitHighPrice;
            f_objTickerPlantCMECURIRDTouchline.m_nLimitLowPrice = f_stInfoFeedCMECURIRDTouchline.LimitLowPrice;
            f_objTickerPlantCMECURIRDTouchline.m_nNetChange = f_stInfoFeedCMECURIRDTouchline.NetChange;
            f_objTickerPlantCMECURIRDTouchline.m_nOpenInterest = f_stInfoFeedCMECURIRDTouchline.OpenInterest;
            f_objTickerPlantCMECURIRDTouchline.m_nPercentNetChange = f_stInfoFeedCMECURIRDTouchline.PercentNetChange;
            f_objTickerPlantCMECURIRDTouchline.m_nPreviousCloseRate = f_stInfoFeedCMECURIRDTouchline.PreviousCloseRate;
            f_objTickerPlantCMECURIRDTouchline.m_nPriceMultiplier = f_stInfoFeedCMECURIRDTouchline.PriceMultiplier;
            f_objTickerPlantCMECURIRDTouchline.m_nSessionIndicator = f_stInfoFeedCMECURIRDTouchline.SessionIndicator;
            f_objTickerPlantCMECURIRDTouchline.m_nStrikePrice = f_stInfoFeedCMECURIRDTouchline.StrikePrice;
            f_objTickerPlantCMECURIRDTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCMECURIRDTouchline.StrikePriceMultiplier;
            f_objTickerPlantCMECURIRDTouchline.m_nTotalVolumeTraded = f_stInfoFeedCMECURIRDTouchline.TotalVolumeTraded;
            f_objTickerPlantCMECURIRDTouchline.m_nVWAP = f_stInfoFeedCMECURIRDTouchline.VWAP;

            //Copy InfoFeedCMEOHLC
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantCMEOHLC.m_nOpenRate = f_stInfoFeedCMECURIRDTouchline.InfoFeedCMEOHLC.OpenRate;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantCMEOHLC.m_nLowRate = f_stInfoFeedCMECURIRDTouchline.InfoFeedCMEOHLC.LowRate;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantCMEOHLC.m_nHighRate = f_stInfoFeedCMECURIRDTouchline.InfoFeedCMEOHLC.HighRate;
            f_objTickerPlantCMECURIRDTouchline.m_objTickerPlantCMEOHLC.m_nCloseRate = f_stInfoFeedCMECURIRDTouchline.InfoFeedCMEOHLC.CloseRate;


            // These fixed lengths (21, 3 and 21 bytes) require the feed arrays and the target
            // arrays to hold at least that many bytes. Unlike the version field there is no null
            // check, so a null source array throws here.
            Buffer.BlockCopy(f_stInfoFeedCMECURIRDTouchline.Symbol, 0, f_objTickerPlantCMECURIRDTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMECURIRDTouchline.OptionType, 0, f_objTickerPlantCMECURIRDTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedCMECURIRDTouchline.ExchangeSymbol, 0, f_objTickerPlantCMECURIRDTouchline.m_btExchangeSymbol, 0, 21);

            return 0;
        }



        #region
        /*****************************************************************************
		** Name : UpdateCMECURIRDTouchlineInfo
		** Desc : This function updating CMECURIRD Details from Collection
		**  
		** Parameters	 :   Input : 	f_objTickerPlantCMECURIRDTouchline

              **  
              ** 
	     **
        ** Return Type   :	short
        ** Returns       :	0 - Success
		*				    -1 - Failure
        **				    
        ** Initial Version	:	1.0
        *****************************************************************************/
        #endregion
        public short UpdateCMECURIRDTouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMECURIRDTouchline)
        {

            // This is only a wrapper around AddOrUpdate, so an unknown feed code is added rather
            // than rejected.
            if (-1 == AddOrUpdateCMECURIRDTouchlineInfo(f_objTickerPlantCMECURIRDTouchline))
			{
                CErrorLog.WriteLog("CMETouchlineInfo.cs", "UpdateCMECURIRDTouchlineInfo()", "AddOrUpdateCMECURIRDTouchlineInfo() Failed.", 34);
				return -1;
			}

			return 0;
        }


        public short CleanUp()
        {
            //Clear the collection
            IDictionaryEnumerator objHashTable = m_objCMECURIRDTouchlineInfoHashtable.GetEnumerator();

            // Each detail is cleared before the outer table is emptied, so no inner collection
            // keeps its records after CleanUp. The loop must not add or remove keys, because
            // changing a Hashtable while it is being enumerated throws.
            while (objHashTable.MoveNext())
            {
                // The cast assumes that every value in the table is a CCMECURIRDTouchlineDetail,
                // which holds because only AddOrUpdate inserts entries. A null value would throw
                // on the call that follows.
                CCMECURIRDTouchlineDetail objCCMECURIRDTouchlineDetail = (CCMECURIRDTouchlineDetail)objHashTable.Value;

                //Delete all the contents in the Data Structure
                objCCMECURIRDTouchlineDetail.CleanUp();
            }

            // Clear runs after the enumeration has finished, because clearing during it would make
            // MoveNext throw.
            m_objCMECURIRDTouchlineInfoHashtable.Clear();

            return 0;
        }



    }
}
