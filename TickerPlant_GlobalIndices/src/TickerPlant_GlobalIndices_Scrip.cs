/*
 * Describes a global index scrip record, made of a message header and a detail part, and a small
 * CGlobalIndicesScrip entry that keeps only the record's position. The position is taken from the
 * detail's record number when the entry is updated. The full record is read back through the
 * CGetGlobalIndicesScripFromFile instance when it is requested. Holding only the position in
 * memory means every read of a scrip's details goes through the file reader.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_GlobalIndices
{
    public class CTickerPlantGlobalIndicesScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantGlobalIndicesScripDetail m_objTickerPlantGlobalIndicesScripDetail;

        public CTickerPlantGlobalIndicesScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantGlobalIndicesScripDetail = new CTickerPlantGlobalIndicesScripDetail();
        }

        /// <summary>
        /// Copies the header and the detail fields except m_nRecordNo, which keeps its previous
        /// value in the destination. The name copies use 41 and 21 bytes, matching the array sizes
        /// set in the detail constructor.
        /// </summary>
        public void CopyFrom(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantMsgHeader);
            m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nBourseCode;
            m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nFTCode;
            m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nIndexCode;
            m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nLastUpdateTime;
            m_objTickerPlantGlobalIndicesScripDetail.m_nValoren = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nValoren;
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0, m_objTickerPlantGlobalIndicesScripDetail.m_btIndexLName, 0, 41);
            Buffer.BlockCopy(f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0, m_objTickerPlantGlobalIndicesScripDetail.m_btIndexName, 0, 21);
        }
    }

    public class CTickerPlantGlobalIndicesScripDetail
    {
        public Int32 m_nBourseCode;
        public Int32 m_nValoren;
        public Int32 m_nFTCode;
        public Int16 m_nIndexCode;
        public byte[] m_btIndexName;
        public byte[] m_btIndexLName;
        public Int32 m_nLastUpdateTime;
        /// <summary>
        /// Used as the position that CGlobalIndicesScrip stores and passes to the file reader.
        /// </summary>
        public Int32 m_nRecordNo;

        public CTickerPlantGlobalIndicesScripDetail()
        {
            m_btIndexName = new byte[21];
            m_btIndexLName = new byte[41];
        }
    }

    public class CGlobalIndicesScrip
    {
        /// <summary>
        /// Holds the record number taken from the detail, not the other fields. Its default of 0 is
        /// what gets passed to the reader if UpdateGlobalIndicesScrip was never called.
        /// </summary>
        public Int32 m_longPositionInFile;
        public CGlobalIndicesScrip()
        {

        }
        /// <summary>
        /// This function assigns the scrip file's position into the scrip data structure.
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">
        /// This parameter has to be the instance of CTickerPlantGlobalIndicesScripInfo Class.
        /// </param>
        /// <returns>
        /// Nothing
        /// </returns>
        public void UpdateGlobalIndicesScrip(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // Only the record number is kept; every other field must be read back from the file
            // later.
            m_longPositionInFile = f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// This function gets the scrip details from Scrip File for the scrip 
        /// selected and fill the data structure 'CTickerPlantGlobalIndicesScripInfo' received as the input parameter.
        /// </summary>
        /// <param name="f_objTickerPlantGlobalIndicesScripInfo">
        /// This parameter has to be the instance of CTickerPlantGlobalIndicesScripInfo Class.
        /// </param>
        /// <returns>
        /// short
        /// </returns>
        public short GetGlobalIndicesScrip(CTickerPlantGlobalIndicesScripInfo f_objTickerPlantGlobalIndicesScripInfo)
        {
            // The reader fills the caller's object through a ref parameter. The record number is
            // then set from the stored position so the returned object carries it, and the method
            // returns 0 whatever the read produced.
            CGetGlobalIndicesScripFromFile.GetObj_CGetGlobalIndicesScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantGlobalIndicesScripInfo);
            f_objTickerPlantGlobalIndicesScripInfo.m_objTickerPlantGlobalIndicesScripDetail.m_nRecordNo = m_longPositionInFile;
            return (0);
        }
    }
}
