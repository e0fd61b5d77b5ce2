using System.IO;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// One shared instance holding the stream of MarketViewTerminalMasters\TPContributorsMiforScripMaster.dat, the MIFOR scrip
    /// master: the MIFOR store writes its changed records through l_ReadFileTPContributorsFOREXMIFOR
    /// and the MIFOR scrip detail reads a record back by its 1-based number.
    /// </summary>
    public class CGetTPContributorsFOREXMIFORScripFromFile
    {
        private const string TPCONTRIBUTORS_FOREX_MIFOR_MASTER_FILE = "MarketViewTerminalMasters\\TPContributorsMiforScripMaster.dat";
        private static CGetTPContributorsFOREXMIFORScripFromFile m_objCGetTPContributorsFOREXMIFORScripFromFile;
        public FileStream l_ReadFileTPContributorsFOREXMIFOR;

        private CGetTPContributorsFOREXMIFORScripFromFile()
        {
            l_ReadFileTPContributorsFOREXMIFOR = new FileStream(TPCONTRIBUTORS_FOREX_MIFOR_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Returns the shared instance, reopening the stream once a read or a caller has closed it.
        /// </summary>
        public static CGetTPContributorsFOREXMIFORScripFromFile GetObj_CGetTPContributorsFOREXMIFORScripFromFile()
        {
            if (m_objCGetTPContributorsFOREXMIFORScripFromFile == null)
            {
                m_objCGetTPContributorsFOREXMIFORScripFromFile = new CGetTPContributorsFOREXMIFORScripFromFile();
            }
            if (m_objCGetTPContributorsFOREXMIFORScripFromFile.l_ReadFileTPContributorsFOREXMIFOR == null || !m_objCGetTPContributorsFOREXMIFORScripFromFile.l_ReadFileTPContributorsFOREXMIFOR.CanRead)
            {
                m_objCGetTPContributorsFOREXMIFORScripFromFile.l_ReadFileTPContributorsFOREXMIFOR = new FileStream(TPCONTRIBUTORS_FOREX_MIFOR_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            return m_objCGetTPContributorsFOREXMIFORScripFromFile;
        }

        /// <summary>
        /// Reads record f_longPositionInFile (1-based) into the caller's object and closes the
        /// stream, as the other scrip files do.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CTPContributorsScripFileRecord.ReadRecord(l_ReadFileTPContributorsFOREXMIFOR, f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
            l_ReadFileTPContributorsFOREXMIFOR.Close();
            return 0;
        }
    }
}
