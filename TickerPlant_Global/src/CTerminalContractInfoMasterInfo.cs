/*
 * Holds one terminal contract master record: integer fields plus two 21-byte arrays,
 * m_btExchnageSymbol and m_btReservedBytes.
 */
namespace TickerPlant_Global
{
    #region TerminalContractInfoMasterInfo Struct

    public class CTerminalContractInfoMasterInfo
    {
        public int m_nContractType;
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nFTCode;
        public int m_nExpiryDate;
        public int m_nIdentifierOfTheUnderlying;
        public byte[] m_btExchnageSymbol;
        public int m_nLastUpdateTime;
        public byte[] m_btReservedBytes;
        public int m_nReserved1;
        public int m_nReserved2;
        public int m_nReserved3;
        public int m_nReserved4;


        /// <summary>
        /// Only the arrays are allocated; the integer fields stay 0 until the caller sets them.
        /// </summary>
        public CTerminalContractInfoMasterInfo()
        {
            m_btExchnageSymbol = new byte[21];
            m_btReservedBytes = new byte[21];
        }
    }
    #endregion
}
