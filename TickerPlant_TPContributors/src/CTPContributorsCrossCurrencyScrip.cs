namespace TickerPlant_TPContributors
{
    using TickerPlant_Common;

    /// <summary>
    ///
    /// This is an class used to store the record position in file of the CTickerPlantTPContributorFOREXScripInfo
    /// structure.
    ///
    /// </summary>
    public class CTPContributorsCrossCurrencyScrip
    {
        /// <summary>
        /// The 1-based slot number of this instrument's record in the cross-currency master file.
        /// Only the position is kept in memory; the data is read from disk on demand.
        /// </summary>
        public long m_longPositionInFile;

        ///
        ///This is a constructor for this Class
        ///
        public CTPContributorsCrossCurrencyScrip()
        {
            //Nothing to do
        }

        /// <summary>
        ///
        /// This is public function used to update the member of this class
        ///
        /// </summary>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorFWDFOREXScripInfo">the CTickerPlantTPContributorFOREXScripInfo object </param>
        public void UpdateTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The record number is narrowed from int to long here and back to int on reads, so it
            // never exceeds the int range.
            m_longPositionInFile = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;

        }//UpdateTPContributorsCrossCurrencyScrip

        /// <summary>
        /// This is a public function used to retrive the CTickerPlantTPContributorFOREXScripInfo
        /// structure stored or updated in this class
        /// </summary>
        /// <param name="" f_objTickerPlantTPContributorsFOREXScripInfo="f_objTickerPlantTPContributorsFOREXScripInfo"> pass the CTickerPlantTPContributorFOREXScripInfo object </param>
        /// <returns>0 on success</returns>
        public short GetTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The lookup passes through the singleton for the cross-currency file, not the FWD
            // file defined above.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().GetStructureFromFileStream(
                                                                                                                                          m_longPositionInFile,
                                                                                                                                          ref f_objTickerPlantTPContributorsFOREXScripInfo);

            // The record number is stamped back onto the result because it is not stored inside
            // the record on disk.
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            // Closing the stream here makes the next lookup reopen the file through GetObj.
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().l_ReadFileTPContributorsCrossCurrency.Close();

            return 0;

        }//GetTPContributorsCrossCurrencyScrip        
    }//CTPContributorsCrossCurrencyScrip
}
