/*
 * Keeps the latest value of each BSE equity index in a Hashtable keyed by segment, instrument type
 * and FT code, and converts the feed's structs into the record classes that feed it. A
 * multiple-index struct is first turned into a class by ConvertStructToClassInfo.
 * AddorUpdateBSEEQMultipleIndexDetail then passes each valid entry to AddorUpdateBSEEQIndexDetail,
 * which creates or refreshes a CBSEEQIndexDetail for its key. GetBSEEQIndexRecord builds the same
 * key to read a record back out, and Cleanup and Clear empty the table.
 */
using System;
using System.Collections;

namespace TickerPlant_BSE
{
    public class CBSEEQIndexInfo
    {
        private Hashtable m_objBSEEQIndexHashtable = new Hashtable();
        /// <summary>
        /// Passed as the source name in error-log entries.
        /// </summary>
        public const string TERMINAL_FILE_NAME_BSEEQINDEXINFO = "BSEEQIndexInfo.cs"; 

        public short ConvertStructToClassInfo(tagInfoFeedBSEEQMultipleIndex f_stInfoFeedBSEEQMultipleIndex, CTickerPlantBSEEQMultipleIndex f_objInfoFeedBSEEQMultipleIndex)
        {
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.SegmentId;
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.InstrumentType;
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.MsgCategory;
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.MsgCode;
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.MsgLength;
            f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.MsgTimeStamp;
            Buffer.BlockCopy(f_stInfoFeedBSEEQMultipleIndex.InfoFeedMsgHeader.MsgVersion, 0, f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, ((int)TickerPlant_Common.tagConstTerminalGeneral.TERMDRV_MAXMSGVERSION));
            f_objInfoFeedBSEEQMultipleIndex.m_nNumberOfRecords = f_stInfoFeedBSEEQMultipleIndex.NumberOfRecords;
            f_objInfoFeedBSEEQMultipleIndex.m_nTimeStamp = f_stInfoFeedBSEEQMultipleIndex.TimeStamp;
            // The loop always converts 50 entries whatever NumberOfRecords says, so both the
            // struct's Index array and the class's record array must hold at least 50 elements or
            // an IndexOutOfRangeException is thrown.
            for (int nIndx = 0; nIndx < 50; nIndx++)
            {
                ConvertStructToClassInfo(f_stInfoFeedBSEEQMultipleIndex.Index[nIndx], f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[nIndx]);
            }
                

            return (0);
        }
        public short ConvertStructToClassInfo(tagInfoFeedBSEEQIndex f_stInfoFeedBSEEQIndex, CTickerPlantBSEEQIndex f_objInfoFeedBSEEQIndex)
        {
            f_objInfoFeedBSEEQIndex.m_nFTCode = f_stInfoFeedBSEEQIndex.FTCode;
            f_objInfoFeedBSEEQIndex.m_nIndexCode = f_stInfoFeedBSEEQIndex.IndexCode;
            f_objInfoFeedBSEEQIndex.m_nIndexValue = f_stInfoFeedBSEEQIndex.IndexValue;
            // The index time is copied as its length constant plus one bytes, so both arrays must
            // be at least that long.
            Buffer.BlockCopy(f_stInfoFeedBSEEQIndex.IndexTime, 0, f_objInfoFeedBSEEQIndex.m_btIndexTime, 0, ((int)tagConstTerminalBSEEQIndex.TERMINALINDEX_MAX_INDEX_TIME + 1));

            return (0);
        }
        public short AddorUpdateBSEEQMultipleIndexDetail(CTickerPlantBSEEQMultipleIndex f_objInfoFeedBSEEQMultipleIndex)
        {
            // The count is clamped to the array length so a feed count larger than the array
            // cannot overrun it; for example, 60 records against a 50-slot array processes 50, and
            // a count of 0 or below processes none.
            int l_nRecordCount = Math.Min(f_objInfoFeedBSEEQMultipleIndex.m_nNumberOfRecords, f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex.Length);
            for (int i = 0; i < l_nRecordCount; i++)
            {


                AddorUpdateBSEEQIndexDetail(f_objInfoFeedBSEEQMultipleIndex.m_objTickerPlantBSEEQIndex[i]);

            }
            return 0;
        }

        public short AddorUpdateBSEEQIndexDetail(CTickerPlantBSEEQIndex f_objInfoFeedBSEEQIndex)
        {
            string l_strBSEEQIndexKey = "";
            if (-1 == CreateKey((int)TickerPlant_Common.eSegmentName.SEG_BSE, (int)TickerPlant_Common.eInstrumentType.INSTRTYP_BSE_EQ, f_objInfoFeedBSEEQIndex.m_nFTCode, ref l_strBSEEQIndexKey))
            {  
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BSEEQINDEXINFO, "AddorUpdateBSEEQIndexDetail()", "CreateKey() Failed.", (short)TickerPlant_Common.tagEnumLogLevel.FATAL); 
                return -1;
            }

            CBSEEQIndexDetail l_objBSEEQIndexDetail;
            // An existing entry is refreshed in place, so the table never holds a second entry for
            // the same key.
            if (1 == (IsKeyExist(l_strBSEEQIndexKey)))
            {

                l_objBSEEQIndexDetail = (CBSEEQIndexDetail)m_objBSEEQIndexHashtable[l_strBSEEQIndexKey];
                if (l_objBSEEQIndexDetail != null)
                {
                    l_objBSEEQIndexDetail.UpdateBSEEQIndex(f_objInfoFeedBSEEQIndex);
                }




            }
            else
            {
                l_objBSEEQIndexDetail = new CBSEEQIndexDetail();
                if (l_objBSEEQIndexDetail != null)
                {
                    l_objBSEEQIndexDetail.UpdateBSEEQIndex(f_objInfoFeedBSEEQIndex);
                    // Hashtable.Add throws on a duplicate key, which cannot happen here because
                    // this branch runs only when the key is absent.
                    m_objBSEEQIndexHashtable.Add(l_strBSEEQIndexKey, l_objBSEEQIndexDetail);
                }
            }


            return 0;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBSEEQIndexKey)
        {
            // Joins the three numbers with '|' separators; for example, arguments 1, 2 and 305
            // give the key "1|2|305". Always returns 0.
            f_strBSEEQIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /********************************************************************
		*	Function Name	:	IsKeyExist()
		*	Description     :	This function is used check whether a key exists in the BSEEQIndex hashtable using the key
		*	Parameters		:   f_strBSEEQIndexKey.
		*	Return Value	:	short.	
        *********************************************************************

		****************************************************************/
        private short IsKeyExist(string f_strBSEEQIndexKey)
        {
            if (false == m_objBSEEQIndexHashtable.ContainsKey(f_strBSEEQIndexKey))
            {
                return (0);
            }
            else
            {
                return (1);
            }
        }

        public short Cleanup()
        {
            // Removes every stored index detail; afterwards every lookup reports not found until
            // new data is added.
            m_objBSEEQIndexHashtable.Clear();
            return 0;
        }

        /// <summary>
        /// Sets f_nExistStatus to 1 and fills the caller's object when the FT code is stored, or
        /// sets it to 0 and leaves the object unchanged when it is not; the return value is 0 in
        /// both cases.
        /// </summary>
        public short GetBSEEQIndexRecord(int f_nFtCode, ref short f_nExistStatus, CTickerPlantBSEEQIndex f_objTickerPlantBSEEQIndexInfo)
        {
            string l_strBSEEQIndexKey = "";

            if (-1 == CreateKey((int)TickerPlant_Common.eSegmentName.SEG_BSE, (int)TickerPlant_Common.eInstrumentType.INSTRTYP_BSE_EQ, f_nFtCode, ref l_strBSEEQIndexKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_BSEEQINDEXINFO, "GetBSEEQIndexRecord()", "CreateKey() Failed.", (short)TickerPlant_Common.tagEnumLogLevel.FATAL);
                return -1;
            }

            if (1 == (IsKeyExist(l_strBSEEQIndexKey)))
            {
                f_nExistStatus = 1;


                CBSEEQIndexDetail l_objBSEEQIndexDetail = (CBSEEQIndexDetail)m_objBSEEQIndexHashtable[l_strBSEEQIndexKey];
                if (l_objBSEEQIndexDetail != null)
                {
                    l_objBSEEQIndexDetail.GetBSEEQIndex(f_objTickerPlantBSEEQIndexInfo);

                }


            }
            else
            {
                f_nExistStatus = 0;
            }



            return 0;
        }

        public void Clear()
        {
            // Has the same effect as Cleanup, but skips the call when the table is already empty.
            if (m_objBSEEQIndexHashtable.Count != 0)
            {
                m_objBSEEQIndexHashtable.Clear();
            }
        }

    }
}
