using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// Repo master record with a five-byte symbol.
    /// </summary>
    public class CTickerPlantCCILREPOScripDetail
    {
        //BYTE 0-15
        //MSgHeader

        //BYtes 16 - 263
        //Scrip Details
        public Int32 m_nFTCode;//Bytes: 0-3
        public Byte[] m_btCCILSymbol;//Bytes: 4 - 8
        
        public Double m_nPriceMultiplier;//Byte: 9 - 12 (4 BYTES)
        public Int32 m_nLastUpdateTime;//Bytes 13-16
        public Int32 m_nCreationTime;//Bytes:17-20
        public Int32 m_nRecordNo;//Bytes :21-24
        
        //TOTAL BYTES ARE 25
        
        public CTickerPlantCCILREPOScripDetail()
        {
            m_btCCILSymbol = new byte[5];
        }
    }
}
