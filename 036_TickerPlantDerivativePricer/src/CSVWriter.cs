using System;
using System.Data;

namespace TickerPlant_DerivativePricer
{
    /// <summary>
    /// CSV implementation of IReadWrite. Only FileType returns a value here; every read and write
    /// member throws NotImplementedException, so callers should pick the DBF writer for real
    /// storage.
    /// </summary>
    class CSVWriter : IReadWrite
    {
        public CSVWriter(String f_strFolderPath)
        {
            
        }

        /// <summary>
        /// Returns the label shown for this storage format.
        /// </summary>
        public String FileType()
        {
            return "CSV File";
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
