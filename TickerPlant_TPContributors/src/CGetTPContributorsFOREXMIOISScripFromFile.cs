using System.IO;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// One shared instance holding the stream of MarketViewTerminalMasters\TPContributorsMioisScripMaster.dat, the MIOIS scrip
    /// master: the MIOIS store writes its changed records through l_ReadFileTPContributorsFOREXMIOIS
    /// and the MIOIS scrip detail reads a record back by its 1-based number.
    /// </summary>
    public class CGetTPContributorsFOREXMIOISScripFromFile
    {
        private const string TPCONTRIBUTORS_FOREX_MIOIS_MASTER_FILE = "MarketViewTerminalMasters\\TPContributorsMioisScripMaster.dat";
        private static CGetTPContributorsFOREXMIOISScripFromFile m_objCGetTPContributorsFOREXMIOISScripFromFile;
        public FileStream l_ReadFileTPContributorsFOREXMIOIS;

        private CGetTPContributorsFOREXMIOISScripFromFile()
        {
            l_ReadFileTPContributorsFOREXMIOIS = new FileStream(TPCONTRIBUTORS_FOREX_MIOIS_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
        }

        /// <summary>
        /// Returns the shared instance, reopening the stream once a read or a caller has closed it.
        /// </summary>
        public static CGetTPContributorsFOREXMIOISScripFromFile GetObj_CGetTPContributorsFOREXMIOISScripFromFile()
        {
            if (m_objCGetTPContributorsFOREXMIOISScripFromFile == null)
            {
                m_objCGetTPContributorsFOREXMIOISScripFromFile = new CGetTPContributorsFOREXMIOISScripFromFile();
            }
            if (m_objCGetTPContributorsFOREXMIOISScripFromFile.l_ReadFileTPContributorsFOREXMIOIS == null || !m_objCGetTPContributorsFOREXMIOISScripFromFile.l_ReadFileTPContributorsFOREXMIOIS.CanRead)
            {
                m_objCGetTPContributorsFOREXMIOISScripFromFile.l_ReadFileTPContributorsFOREXMIOIS = new FileStream(TPCONTRIBUTORS_FOREX_MIOIS_MASTER_FILE, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            }
            return m_objCGetTPContributorsFOREXMIOISScripFromFile;
        }

        /// <summary>
        /// Reads record f_longPositionInFile (1-based) into the caller's object and closes the
        /// stream, as the other scrip files do.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CTPContributorsScripFileRecord.ReadRecord(l_ReadFileTPContributorsFOREXMIOIS, f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
            l_ReadFileTPContributorsFOREXMIOIS.Close();
            return 0;
        }
    }
}
