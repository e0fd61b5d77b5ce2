using System.IO;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// One shared instance holding the stream of MarketViewTerminalMasters\TPContributorsTDRScripMaster.dat, the TDR scrip
    /// master: the TDR store writes its changed records through l_ReadFileTPContributorsFOREXTDR
    /// and the TDR scrip detail reads a record back by its 1-based number.
    /// </summary>
    public class CGetTPContributorsFOREXTDRScripFromFile
    {
        private const string TPCONTRIBUTORS_FOREX_TDR_MASTER_FILE = "MarketViewTerminalMasters\\TPContributorsTDRScripMaster.dat";
        private static CGetTPContributorsFOREXTDRScripFromFile m_objCGetTPContributorsFOREXTDRScripFromFile;
        public FileStream l_ReadFileTPContributorsFOREXTDR;

        private CGetTPContributorsFOREXTDRScripFromFile()
        {
            l_ReadFileTPContributorsFOREXTDR = new FileStream(TPCONTRIBUTORS_FOREX_TDR_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Returns the shared instance, reopening the stream once a read or a caller has closed it.
        /// </summary>
        public static CGetTPContributorsFOREXTDRScripFromFile GetObj_CGetTPContributorsFOREXTDRScripFromFile()
        {
            if (m_objCGetTPContributorsFOREXTDRScripFromFile == null)
            {
                m_objCGetTPContributorsFOREXTDRScripFromFile = new CGetTPContributorsFOREXTDRScripFromFile();
            }
            if (m_objCGetTPContributorsFOREXTDRScripFromFile.l_ReadFileTPContributorsFOREXTDR == null || !m_objCGetTPContributorsFOREXTDRScripFromFile.l_ReadFileTPContributorsFOREXTDR.CanRead)
            {
                m_objCGetTPContributorsFOREXTDRScripFromFile.l_ReadFileTPContributorsFOREXTDR = new FileStream(TPCONTRIBUTORS_FOREX_TDR_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            return m_objCGetTPContributorsFOREXTDRScripFromFile;
        }

        /// <summary>
        /// Reads record f_longPositionInFile (1-based) into the caller's object and closes the
        /// stream, as the other scrip files do.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CTPContributorsScripFileRecord.ReadRecord(l_ReadFileTPContributorsFOREXTDR, f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
            l_ReadFileTPContributorsFOREXTDR.Close();
            return 0;
        }
    }
}
