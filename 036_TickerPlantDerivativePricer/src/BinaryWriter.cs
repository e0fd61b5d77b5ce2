using System;
using System.Data;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// Binary-format implementation of IReadWrite. Only FileType returns a value; every read and
    /// write member throws NotImplementedException.
    /// </summary>
    class BinaryWriter : IReadWrite
    {
        public BinaryWriter(String f_strFolderPath)
        {
           
        }

        /// <summary>
        /// Returns the label shown for this storage format.
        /// </summary>
        public String FileType()
        {
            return "Binary File";
        }

        public short WriteDataToFile(CDealInfo f_objDealInfo,ref String f_strMessage)
        {
            throw new NotImplementedException();
        }

        public short WriteOutputToFile(CDealInfo f_objDealInfo, DataTable f_dtDealMarketValue)
        {
            throw new NotImplementedException();
        }

        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo)
        {
            throw new NotImplementedException();
        }

        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo, int f_nDate)
        {
            throw new NotImplementedException();
        }

        public short ReadOutPutFromFile(string sDealID, ref DataTable f_dtMarketValue)
        {
            throw new NotImplementedException();
        }
    }
}
