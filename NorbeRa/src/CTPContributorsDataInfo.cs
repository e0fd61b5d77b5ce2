using System;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_TPContributors;


namespace NorbeRa
{
    /// <summary>
    /// Front for the touchline, instrument master and additional-info stores of market-data
    /// contributors. Each method here forwards to one of them and folds their failures into -1.
    /// </summary>
    public class CTPContributorsDataInfo
    {
        private CTPContributorsTouchlineInfo m_objTPContributorsTouchlineInfo;
        private CTPContributorsScripInfo m_objTPContributorsScripInfo;
        private CTPContributorsAdditionalInfo m_objTPContributorsAdditionalInfo;

        /// <summary>
        /// The source lists are static, so every instance shares them. The setters below replace
        /// the shared list for all instances.
        /// </summary>
        public static ArrayList m_objTPContributorsSpotSourceArrayList;
        public static ArrayList m_objTPContributorsFWDSourceArrayList;


        // constructor
        public CTPContributorsDataInfo()
        {
            m_objTPContributorsTouchlineInfo = new CTPContributorsTouchlineInfo();
            m_objTPContributorsScripInfo = new CTPContributorsScripInfo();
            m_objTPContributorsAdditionalInfo = new CTPContributorsAdditionalInfo();
        }


        //This method will initialize TPContributors Scrip MasterInfo
        public Int16 InitialiseTPContributorsScripMasterFileInfo(string f_strFileName)
        {
            // The file is read into a temporary list and then loaded into memory. If either step
            // fails, the method returns before DeleteAllNodes runs.
            CLINKLIST objTPContributorsScripMasterFileListRootNode = new CLINKLIST();

            //To get TPContributors Scrip info from File
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsScripMasterFileInfo(f_strFileName, objTPContributorsScripMasterFileListRootNode))
            {
                return -1;
            }

            //Load TPContributors Scrip info into memory
            if (-1 == m_objTPContributorsScripInfo.LoadTPContributorsScripMasterFileInfo(objTPContributorsScripMasterFileListRootNode))
            {
                return -1;
            }

            //Clean Up
            objTPContributorsScripMasterFileListRootNode.DeleteAllNodes();
            return (int)(Errors.SUCCESS);
        }


        // returns TPContributors FWD information
        public Int16 GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFWDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFWDScripMaster))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // returns TPContributors FWD information
        public Int16 GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFWDScripInfo(f_nFTCode, f_btCompositeSymbol,f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        // returns TPContributors Spot information
        public Int16 GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsSpotScripMaster))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // returns TPContributors Spot information
        public Int16 GetTPContributorsSpotScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsSpotScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        //This function will fill TPContributors Struct to class for Forex Touchline
        public Int16 ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline ,
                                              CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline
                                              )
        {
            // This fresh object is the fallback. When no additional record exists for the
            // instrument, the lookup leaves it as is and the touchline is built from default
            // statistics.
            CTickerPlantTPContributorsFOREXAdditional objTickerPlantTPContributorsFOREXAdditional = new CTickerPlantTPContributorsFOREXAdditional();

            //Getting required Additional info in an object
            m_objTPContributorsAdditionalInfo.GetTPContributorsAdditionalDetail(f_stInfoFeedTPContributorsFOREXTouchline.FTCode,
                                                                                f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol,
                                                                                ref objTickerPlantTPContributorsFOREXAdditional);

            //To touchline class struct value is assigned
            if (-1 == m_objTPContributorsTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTPContributorsFOREXTouchline, objTickerPlantTPContributorsFOREXAdditional, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        //This function will fill TPContributors Struct to class for Forex Additional
        public Int16 ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXAdditionalInfo f_stInfoFeedTPContributorsFOREXAdditionalInfo,
                                              CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional
                                             )
        {
            // Only fills the given object. Storing it is a separate call to
            // AddTPContributorAdditionalInfo.
            if (-1 == m_objTPContributorsAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedTPContributorsFOREXAdditionalInfo, f_objTickerPlantTPContributorsFOREXAdditional))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // get the FWD Record from FWD segment
        public Int16 GetTPContributorFWDTouchlineRecord(int f_nFTCode,
                                                        byte[] f_btCompositeSymbol,
                                                        CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorFWDTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // get the FTS Record from Spot segment
        public Int16 GetTPContributorSpotTouchlineRecord(int f_nFTCode,
                                                         byte[] f_btCompositeSymbol,
                                                         CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorSpotTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        public Int16 DeleteTPContributorFWDTouchlineRecord(int f_nFTCode,
                                                            byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorFWDTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        public Int16 DeleteTPContributorSpotTouchlineRecord(int f_nFTCode,
                                                             byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorSpotTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        /// <summary>
        /// The segment and instrument type are passed through to the key, so the record is removed
        /// only if these match the ones used when it was added.
        /// </summary>
        public Int16 DeleteTPContributorSpotAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            if (-1 == m_objTPContributorsAdditionalInfo.DeleteTPContributorsAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btCompositeSymbol))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        /// <summary>
        /// Forwards to the touchline store, which decides between add and update.
        /// </summary>
        public Int16 AddOrUpdateTPContributorTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            if (-1 == m_objTPContributorsTouchlineInfo.AddOrUpdateTPContributorTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // tpcontributor fx additioal info add
        public Int16 AddTPContributorAdditionalInfo(CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
        {
            // Stores the caller's object itself. Later touchline updates change that same
            // instance.
            if (-1 == m_objTPContributorsAdditionalInfo.AddOrUpdateTPContributorsAdditionalDetail(f_objTickerPlantTPContributorsFOREXAdditional))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // returns tpcontributors FWD symbol
        public Int16 GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDSymbol(ref f_strArrayList))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        //this method is used to get the Composite Symbol from SpotScripInfo in the Symbol array list
        public Int16 GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotSymbol(ref f_strArrayList))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        // returns FX forward Scrip Information
        public Int16 GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        public Int16 GetTPContributorSpotScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }


        //This method will do memory clean up for FWD touchline, Scrip and Spot Touchline, Scrip Hash tables and Linked lists.
        public void CleanUp()
        {
            m_objTPContributorsTouchlineInfo.CleanUp();
            m_objTPContributorsScripInfo.CleanUpFwd();
            m_objTPContributorsScripInfo.CleanUpSpot();
        }


        //This method will do memory clean up for Spot Touchline, Touchline Scrip Hashtables and Linked lists
        public void CleanUpSpotScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUpSpot();
        }

        //This method will do memory clean up for FWD Touchline, Touchline Scrip Hashtables and Linked lists
        public void CleanUpFwdScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUpFwd();
        }

        #region "TPCONTRIBUTORS SPOT INFO"
        //This method will initialize TPContributors Spot Scrip MasterInfo
        public Int16 InitialiseTPContributorsSpotScripMasterFileInfo(string f_strFileName)
        {
            //Initialize Spot Scrip 
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsSpotScripMasterFileInfo(f_strFileName))
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will initialize TPContributors Spot Scrip MasterInfo From FTP
        public Int16 InitialiseTPContributorsSpotScripMasterFTPFileInfo(string f_strFileName)
        {
            //Initialize Spot Scrip 
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsSpotScripMasterFTPFileInfo(f_strFileName))
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will store the Source objects for MON feed Source of spot
        public Int16 SetTPContributorSpotSourceList(ArrayList f_objTPContributorsSpotSourceArrayList)
        {
            try
            {
                // Keeps the caller's list reference, so later changes the caller makes to the list
                // show here too.
                m_objTPContributorsSpotSourceArrayList = f_objTPContributorsSpotSourceArrayList;
            }
            catch (Exception)
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will store the Source objects for MON feed Source of FWD
        public Int16 SetTPContributorFWDSourceList(ArrayList f_objTPContributorsFWDSourceArrayList)
        {
            try
            {
                m_objTPContributorsFWDSourceArrayList = f_objTPContributorsFWDSourceArrayList;
            }
            catch (Exception)
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        // returns tpcontributors spot source list
        public Int16 GetTPContributorSpotSourceList(ref  ArrayList f_objArrayTPContributorsSpotSourceListInfo)
        {
            // The caller's list is replaced only when entries were found. Otherwise the caller
            // keeps its own list unchanged.
            ArrayList objArrayTPContributorsSpotSourceListInfo = new ArrayList();
            //Retrieving Spot  Source Info from Scrip master file
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotSourceList(ref objArrayTPContributorsSpotSourceListInfo))
            {
                return -1;
            }
            //Then return 
            if (objArrayTPContributorsSpotSourceListInfo.Count > 0)
            {
                f_objArrayTPContributorsSpotSourceListInfo = objArrayTPContributorsSpotSourceListInfo;
            }
            return (int)(Errors.SUCCESS);
        }

        //this method is used to get the short name of the given source
        public Int16 GetTPContributorSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName)
        {
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSourceShortName(f_nInstType, f_strSource, ref f_strSourceShortName))
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        //This method will add or Update the temp scrip file links to the main file linked list in memory
        public Int16 AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()
        {
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsSpotScripFileInfo())
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        //This method use to store the TPContributors Spot Scrip info into the corresponding file
        public Int16 WriteTPContributorsSpotScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsSpotScrip();
        }

        //This method will return max last updation times from scrip master file
        public int GetTPContributorsSpotMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsSpotMaxLastUpdateTime();
        }

       
        //This method is used to checkforscrip file size integrity
        public Int16 CheckTPContributorsSpotFileSizeIntegrity(long f_nFileSize)
        {
            // The same integrity check is used for the spot, forward and cross-currency files,
            // with no per-file difference shown.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
      
        //This method will return max last updation times from scrip master file
        public int GetTempTPContributorsSpotMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTempTPContributorsSpotMaxLastUpdateTime();
        }

        //This method will return min last updation times from scrip master file
        public int GetTempTPContributorsSpotMinLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTempTPContributorsSpotMinLastUpdateTime();
        }

        #endregion

        #region "TPCONTRIBUTORS FWD INFO"

        //This method will initialize TPContributors Scrip MasterInfo
        public Int16 InitialiseTPContributorsFWDScripMasterFileInfo(string f_strFileName)
        {
            // Initialize FWD Scrip 
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFwdScripMasterFileInfo(f_strFileName))
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will fetch FWD MON Source info from the scrip master into the array list
        public Int16 GetTPContributorFWDSourceList(ref  ArrayList f_objArrayTPContributorsFWDSourceListInfo)
        {
            // The caller's list is replaced only when entries were found. Otherwise the caller
            // keeps its own list unchanged.
            ArrayList objArrayTPContributorsFWDSourceListInfo = new ArrayList();
            //Retrieving Forward  Source Info from Scrip master file
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDSourceList(ref objArrayTPContributorsFWDSourceListInfo))
            {
                return -1;
            }
            //Then return 
            if (objArrayTPContributorsFWDSourceListInfo.Count > 0)
            {
                f_objArrayTPContributorsFWDSourceListInfo = objArrayTPContributorsFWDSourceListInfo;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will initialize TPContributors Forward Scrip MasterInfo From FTP
        public Int16 InitialiseTPContributorsFWDScripMasterFTPFileInfo(string f_strFileName)
        {
            //Initialize Forward Scrip 
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFWDScripMasterFTPFileInfo(f_strFileName))
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will initialize TPContributors Cross Currency Scrip MasterInfo
        public Int16 InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(string f_strFileName)
        {
            // The result of the cross-currency initialisation is stored in nRet and checked
            // before success is reported.
            int nRet = -1;
            //Initialize Cross Currency Scrip 
            nRet = m_objTPContributorsScripInfo.InitializeTPContributorsCrossCurrencyScripMasterFileInfo(f_strFileName);
            if (-1 == nRet)
            {
                return -1;
            }
            return (int)(Errors.SUCCESS);
        }

        //This method will add or Update the temp scrip file links to the main file linked list in memory
        public Int16 AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()
        {
            // Moves entries from the temporary forward master list into the main one in memory.
            // The file is written only by WriteTPContributorsFWDScrip.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsFWDScripFileInfo())
            {
                return -1;
            }

            return (int)(Errors.SUCCESS);
        }

        //This method use to store the TPContributors FWD Scrip info into the corresponding file
        public Int16 WriteTPContributorsFWDScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsFWDScrip();
        }

        //This method will return max last updation times from scrip master file
        public int GetTPContributorsFWDMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsFWDMaxLastUpdateTime();
        }

        //This method is used to checkforscrip file size integrity
        public Int16 CheckTPContributorsFWDFileSizeIntegrity(long f_nFileSize)
        {
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        //This method is used to check for cross currency scrip file size integrity
        public Int16 CheckTPContributorsCrossCurrencyFileSizeIntegrity(long f_nFileSize)
        {
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        
        //This method will return max last updation times from scrip master file
        public int GetTempTPContributorsFWDMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTempTPContributorsFWDMaxLastUpdateTime();
        }

        //This method will return min last updation times from scrip master file
        public int GetTempTPContributorsFWDMinLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTempTPContributorsFWDMinLastUpdateTime();
        }

        #endregion
    }
}
