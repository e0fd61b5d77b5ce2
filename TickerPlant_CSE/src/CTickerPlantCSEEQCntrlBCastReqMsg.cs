/*
 * Lays out a control broadcast request in packed sequential form: a message header, a message tag,
 * a record count and a block of 50 profile request entries. The constructor allocates the entries
 * so the array length always matches SizeConst.
 */
using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class CTickerPlantCSEEQCntrlBCastReqMsg
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageTag;
        public Int32 m_nNoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public CTickerPlantCSEEQProfileReq[] m_objTickerPlantCSEEQProfileReq;
        public CTickerPlantCSEEQCntrlBCastReqMsg()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantCSEEQProfileReq = new CTickerPlantCSEEQProfileReq[50];
            for (int i = 0; i < 50; i++) m_objTickerPlantCSEEQProfileReq[i] = new CTickerPlantCSEEQProfileReq();
        }
     }

}
