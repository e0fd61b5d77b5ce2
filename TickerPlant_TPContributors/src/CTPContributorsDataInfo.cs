using System;
using System.Collections;
using TickerPlant_Common;
using System.Collections.Generic;
using System.Linq;
namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Facade over four stores: touchline (latest quotes), scrip master, additional details and a
    /// separate FWD scrip map. Every short-returning method keeps one convention: 0 for success, -1
    /// for failure, passed through from the store it delegates to.
    /// </summary>
    public class CTPContributorsDataInfo
    {
        // The forex money products the main program's (046) portfolio lists contributor symbols by, as the segment's
        // instrument types (ENUM_TP_INSTRUMENT_TYPE) number them.
        public enum m_nForexMoneyProductType
        {
            MIOIS = ENUM_TP_INSTRUMENT_TYPE.TP_FOREX_MIOIS
        }

        /// <summary>
        /// Holds the latest touchline records for every segment; the get, delete and add-or-update
        /// touchline calls all go here.
        /// </summary>
        private CTPContributorsTouchlineInfo m_objTPContributorsTouchlineInfo;
        /// <summary>
        /// Holds the scrip masters for every segment, including the temp maps that downloaded
        /// copies are loaded into before they are merged into the main maps.
        /// </summary>
        private CTPContributorsScripInfo     m_objTPContributorsScripInfo;
        /// <summary>
        /// Holds the additional details per instrument. ConvertStructToClassInfo reads from it, so
        /// details must be added before touchline records that depend on them are converted.
        /// </summary>
        private CTPContributorsAdditionalInfo m_objTPContributorsAdditionalInfo;
        /// <summary>
        /// Consulted only by IsSymbolExist. Symbol and scrip lookups go to
        /// m_objTPContributorsScripInfo instead, so a key can be present in one and absent from the
        /// other.
        /// </summary>
        private CTPContributorsFWDScripInfo m_objTPContributorsFWDScripInfo;

        /// <summary>
        /// All four stores are created here and never reassigned, so no method needs a null check
        /// on them.
        /// </summary>
        public CTPContributorsDataInfo()
        {
            m_objTPContributorsTouchlineInfo = new CTPContributorsTouchlineInfo();
            m_objTPContributorsScripInfo = new CTPContributorsScripInfo();
            m_objTPContributorsAdditionalInfo = new CTPContributorsAdditionalInfo();
            m_objTPContributorsFWDScripInfo = new CTPContributorsFWDScripInfo();
        }

        //:Method to initialise the Scrip Info.
        public short InitialiseTPContributorsScripMasterFileInfo(string f_strFileName)
        {
            // Scratch list that carries the parsed file records from the read step to the load
            // step.
            CLINKLIST objLinkListTPContributorsScripMasterFileInfo = new CLINKLIST();
                
            //Call the method to fetch the TP Scrip master File Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsScripMasterFileInfo(f_strFileName, objLinkListTPContributorsScripMasterFileInfo))
            {
                // Every error log in this class passes the same trailing code, 14. Keep it
                // unchanged so existing log filters still match.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "InitialiseTPContributorsScripMasterFileInfo()", "GetTPContributorsScripMasterFileInfo() Failed.", 14);
                return -1;
            }

            //Call the method to Load the TP Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.LoadTPContributorsScripMasterFileInfo(objLinkListTPContributorsScripMasterFileInfo))
            {
                // On this path and the previous one the method returns before DeleteAllNodes. The
                // list is then simply dropped when the method ends.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "InitialiseTPContributorsScripMasterFileInfo()", "LoadTPContributorsScripMasterFileInfo() Failed.", 14);
                return -1;
            }
                
            // The records now live in the scrip store, so the scratch list's nodes are released
            // once both steps have succeeded.
            objLinkListTPContributorsScripMasterFileInfo.DeleteAllNodes();
            return 0; //Success
        }

        //:Method to Get the Ticker Plant FWD Scrip Information.
        public short GetTPContributorsFWDScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFWDScripMaster)
        {
            //Call the method to Get the Ticker Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFWDScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFWDScripMaster))
            {
                // No log is written on this path, so the caller alone decides how to report a
                // miss. The caller's list may be replaced through the ref parameter.
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant FWD Scrip Information.
        public short GetTPContributorsFWDScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFWDScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                // Fills the supplied scrip object in place for the given FT code and composite
                // symbol. On -1 its contents are not guaranteed.
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant Spot Scrip Information.
        public short GetTPContributorsSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsSpotScripMaster)
        {
            //Call the method to Get the Ticker Spot Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsSpotScripMaster))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant Spot Scrip Information.
        public short GetTPContributorsSpotScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker Spot Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsSpotScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant CrossCurrency Scrip Information.
        public short GetTPContributorsCrossCurrencyScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsCrossCurrencyScripMaster)
        {
            //Call the method to Get the Ticker CrossCurrency Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsCrossCurrencyScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsCrossCurrencyScripMaster))
            {
                // Same contract as the FWD overload: the ref list may be replaced, and no log is
                // written on failure.
                return -1; //Failed
            }
            return 0; //Success
        }


        //:Method to Get the Ticker Plant CrossCurrency Scrip Information.
        public short GetTPContributorsCrossCurrencyScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker CrossCurrency Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsCrossCurrencyScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant FOREXMIFOR Scrip Information.
        public short GetTPContributorsFOREXMIFORScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXMIFORScripMaster)
        {
            //Call the method to Get the Ticker FOREXMIFOR Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXMIFORScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXMIFORScripMaster))
            {
                return -1; //Failed
            }
            return 0; //Success
        }


        //:Method to Get the Ticker Plant FOREXMIFOR Scrip Information.
        public short GetTPContributorsFOREXMIFORScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker FOREXMIFOR Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXMIFORScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant FOREXMIOIS Scrip Information.
        public short GetTPContributorsFOREXMIOISScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXMIOISScripMaster)
        {
            //Call the method to Get the Ticker FOREXMIOIS Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXMIOISScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXMIOISScripMaster))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        /// <summary>
        /// Same contract as the other per-symbol overloads: fills the object in place and writes no
        /// log on failure.
        /// </summary>
        public short GetTPContributorsFOREXMIOISScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker FOREXMIOIS Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXMIOISScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant FOREXTDR Scrip Information.
        public short GetTPContributorsFOREXTDRScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListTPContributorsFOREXTDRScripMaster)
        {
            //Call the method to Get the Ticker FOREXTDR Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXTDRScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListTPContributorsFOREXTDRScripMaster))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        /// <summary>
        /// The FOREXTDR pair follows the same pattern as the other segments.
        /// </summary>
        public short GetTPContributorsFOREXTDRScripInfo(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get the Ticker FOREXTDR Plant Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorsFOREXTDRScripInfo(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Convert the TickerPlant FEED TP Contributors FOREX Touchline Structure to Class.
        public short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXTouchline f_stInfoFeedTPContributorsFOREXTouchline, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Get TP Contributors Additional Information.
            CTickerPlantTPContributorsFOREXAdditional objTickerPlantTPContributorsFOREXAdditional = new CTickerPlantTPContributorsFOREXAdditional();
            // The result of this lookup is not checked, so conversion goes ahead whether or not
            // details were found. A fresh additional object is created on each call, so no details
            // carry over from one record to the next.
            m_objTPContributorsAdditionalInfo.GetTPContributorsAdditionalDetail(f_stInfoFeedTPContributorsFOREXTouchline.FTCode, f_stInfoFeedTPContributorsFOREXTouchline.CompositeSymbol, ref objTickerPlantTPContributorsFOREXAdditional);

            //Call the method to Convert the TickerPlant FEED TP Contributors FOREX Touchline Structure to Class.
            if (-1 == m_objTPContributorsTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedTPContributorsFOREXTouchline, objTickerPlantTPContributorsFOREXAdditional, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                // A failed conversion is logged, unlike the get and delete calls.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Convert the TickerPlant FEED TP Contributors FOREX Additional Structure to Class.
        public short ConvertStructToClassInfo(tagInfoFeedTPContributorsFOREXAdditionalInfo f_stInfoFeedTPContributorsFOREXAdditionalInfo, CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
        {
            //Call the method to Convert the TickerPlant FEED TP Contributors FOREX Additional Structure to Class.
            if (-1 == m_objTPContributorsAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedTPContributorsFOREXAdditionalInfo, f_objTickerPlantTPContributorsFOREXAdditional))
            {
                // The log text repeats the touchline overload's, so the two conversion failures
                // cannot be told apart in the log.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant TP Contributors FWD Touchline Record.
        public short GetTPContributorFWDTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors FWD Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorFWDTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                // Fills the supplied touchline object for the FT code and symbol. A -1 here
                // usually just means no record is present, so nothing is logged.
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant TP Contributors Spot Touchline Record.
        public short GetTPContributorSpotTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors Spot Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorSpotTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant TP Contributors CrossCurreny Touchline Record.
        public short GetTPContributorCrossCurrencyTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors CrossCurreny Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorCrossCurrencyTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1; //Failed
            }
            return 0; //Success
        }


        //:Method to Get the Ticker Plant TP Contributors FOREXMIFOR Touchline Record.
        public short GetTPContributorFOREXMIFORTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors FOREXMIFOR Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorFOREXMIFORTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant TP Contributors FOREXMIOIS Touchline Record.
        public short GetTPContributorFOREXMIOISTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors FOREXMIOIS Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorFOREXMIOISTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get the Ticker Plant TP Contributors FOREXTDR Touchline Record.
        public short GetTPContributorFOREXTDRTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol, CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Get the Ticker Plant TP Contributors FOREXTDR Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.GetTPContributorFOREXTDRTouchlineRecord(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXTouchline))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the FWD Symbol Touchline Record.
        public short DeleteTPContributorFWDTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the FWD Symbol info from Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorFWDTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                // Removes only the touchline record. Additional details for the same symbol stay
                // in place unless DeleteTPContributorSpotAdditionalInfo is called.
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Spot Symbol Touchline Record.
        public short DeleteTPContributorSpotTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Spot Symbol info from Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorSpotTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Spot Symbol Additional Record.
        public short DeleteTPContributorSpotAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Spot Symbol info from Additional Record.
            if (-1 == m_objTPContributorsAdditionalInfo.DeleteTPContributorsAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btCompositeSymbol))
            {
                // The additional store is keyed by segment, instrument type, FT code and symbol.
                // All four must match the values used when the record was added.
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Ticker Plant TP Contributors CrossCurrency Touchline Record.
        public short DeleteTPContributorCrossCurrencyTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Ticker Plant TP Contributors CrossCurrency Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorCrossCurrencyTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Ticker Plant TP Contributors FOREXMIFOR Touchline Record.
        public short DeleteTPContributorFOREXMIFORTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Ticker Plant TP Contributors FOREXMIFOR Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorFOREXMIFORTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Ticker Plant TP Contributors FOREXMIOIS Touchline Record.
        public short DeleteTPContributorFOREXMIOISTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Ticker Plant TP Contributors FOREXMIOIS Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorFOREXMIOISTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Delete the Ticker Plant TP Contributors FOREXTDR Touchline Record.
        public short DeleteTPContributorFOREXTDRTouchlineRecord(int f_nFTCode, byte[] f_btCompositeSymbol)
        {
            //Call the method to Delete the Ticker Plant TP Contributors FOREXTDR Touchline Record.
            if (-1 == m_objTPContributorsTouchlineInfo.DeleteTPContributorFOREXTDRTouchlineRecord(f_nFTCode, f_btCompositeSymbol))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Add or Update the TP Contributor FOREX Touchline Information.
        public short AddOrUpdateTPContributorTouchlineInfo(CLorvaDexTPContributorsFOREXTouchline f_objTickerPlantTPContributorsFOREXTouchline)
        {
            //Call the method to Add or Update the TP Contributor FOREX Touchline Information.
            if (-1 == m_objTPContributorsTouchlineInfo.AddOrUpdateTPContributorTouchlineInfo(f_objTickerPlantTPContributorsFOREXTouchline))
            {
                // Touchline records for every segment go through this single entry point. The
                // segment is carried inside the object itself.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "AddOrUpdateTPContributorTouchlineInfo()", "AddOrUpdateTPContributorTouchlineInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Add or Update the TP Contributor FOREX Additional Information.
        public short AddTPContributorAdditionalInfo(CTickerPlantTPContributorsFOREXAdditional f_objTickerPlantTPContributorsFOREXAdditional)
        {
            //Call the method to Add or Update the TP Contributor FOREX Additional Information.
            if (-1 == m_objTPContributorsAdditionalInfo.AddOrUpdateTPContributorsAdditionalDetail(f_objTickerPlantTPContributorsFOREXAdditional))
            {
                // The name says Add, but the store call is add-or-update, so a repeated key
                // overwrites the existing details rather than failing.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", "AddTPContributorAdditionalInfo()", "AddOrUpdateTPContributorAdditionalInfo() Failed.", 14);
                return -1; //Failed
            }
            // Success.
            return 0;                    
        }

        //:Method to Check if the Symbol Key Exist in TP Forex Scrip Info.
        public short IsSymbolExist(string f_strSymbolKey)
        {
            //Check if the Symbol Key exist in TP Forex Scrip Info Map.
            if (-1 == m_objTPContributorsFWDScripInfo.IsSymbolKeyExist(f_strSymbolKey))
            {
                // The check goes against the separate FWD scrip map, not the scrip master store.
                return -1; //Failed
            }            
            return 0; //Success
        }

        //:Method to Get all the TP FWD Symbol.
        public short GetTPContributorFWDSymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP FWD Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDSymbol(ref f_strArrayList))
            {
                // The symbols are appended to or replace the caller's ArrayList through ref. Its
                // contents are not defined after a -1.
                return -1; //Failed
            }            
            return 0; //Success
        }

        //:Method to Get all the TP Spot Symbol.
        public short GetTPContributorSpotSymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP Spot Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotSymbol(ref f_strArrayList))
            {
                return -1; //Failed
            }            
            return 0; //Success
        }

        //:Method to Get all the TP CrossCurrency Symbol.
        public short GetTPContributorCrossCurrencySymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP CrossCurrency Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorCrossCurrencySymbol(ref f_strArrayList))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get all the TP FOREXMIFOR Symbol.
        public short GetTPContributorFOREXMIFORSymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP FOREXMIFOR Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXMIFORSymbol(ref f_strArrayList))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get all the TP FOREXMIOIS Symbol.
        public short GetTPContributorFOREXMIOISSymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP FOREXMIOIS Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXMIOISSymbol(ref f_strArrayList))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get all the TP FOREXTDR Symbol.
        public short GetTPContributorFOREXTDRSymbol(ref ArrayList f_strArrayList)
        {
            //Call the Method to get All the TP FOREXTDR Symbol.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXTDRSymbol(ref f_strArrayList))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get TP FWD Scrip Information.
        public short GetTPContributorFWDScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP FWD Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get TP Spot Scrip Information.
        public short GetTPContributorSpotScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP Spot Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get TP CrossCurrency Scrip Information.
        public short GetTPContributorCrossCurrencyScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP CrossCurrency Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorCrossCurrencyScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get TP FOREXMIFOR Scrip Information.
        public short GetTPContributorFOREXMIFORScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP FOREXMIFOR Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXMIFORScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }


        //:Method to Get TP FOREXMIOIS Scrip Information.
        public short GetTPContributorFOREXMIOISScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP FOREXMIOIS Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXMIOISScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //:Method to Get TP FOREXTDR Scrip Information.
        public short GetTPContributorFOREXTDRScripInfo(byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            //Call the method to Get TP FOREXTDR Scrip Information.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXTDRScripInfo(f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo))
            {
                return -1; //Failed
            }
            return 0; //Success
        }

        //Method to CleanUp
        public void CleanUp()
        {
            // Clears touchline, scrip and additional data, including FOREXTDR scrip info.
            m_objTPContributorsTouchlineInfo.CleanUp();
            m_objTPContributorsScripInfo.CleanUPCrossCurrency();
            m_objTPContributorsScripInfo.CleanUpFwd();
            m_objTPContributorsScripInfo.CleanUpSpot();
            m_objTPContributorsScripInfo.CleanUpFOREXMIFOR();
            m_objTPContributorsScripInfo.CleanUPFOREXMIOIS();
            m_objTPContributorsScripInfo.CleanUpFOREXTDR();
            m_objTPContributorsAdditionalInfo.CleanUp();
        }

        //Method to CleanUp - Spot
        public void CleanUpSpotScripInfo()
        {
            // The per-segment cleanups touch only scrip info. Touchline and additional records for
            // that segment stay in place.
            m_objTPContributorsScripInfo.CleanUpSpot();
        }

        //Method to CleanUp - Fwd
        public void CleanUpFwdScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUpFwd();
        }

        //Method to CleanUp - CrossCurrency
        public void CleanUpCrossCurrencyScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUPCrossCurrency();
        }

        //Method to CleanUp - FOREXMIFOR
        public void CleanUpFOREXMIFORScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUpFOREXMIFOR();
        }

        //Method to CleanUp - FOREXMIOIS
        public void CleanUpFOREXMIOISScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUPFOREXMIOIS();
        }

        //Method to CleanUp - FOREXTDR
        public void CleanUpFOREXTDRScripInfo()
        {
            m_objTPContributorsScripInfo.CleanUpFOREXTDR();
        }

        //::Method to initialise Spot TP Contributors Spot Scrip Master File Info.
        public short InitialiseTPContributorsSpotScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise Spot TP Contributors Spot Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsSpotScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsSpotScripMasterFileInfo()", " InitializeTPContributorsSpotScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors Spot Scrip Master FTP File Info.
        public short InitialiseTPContributorsSpotScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise Spot TP Contributors Spot Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsSpotScripMasterFTPFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsSpotScripMasterFTPFileInfo()", " InitializeTPContributorsSpotScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //:Method to Get TP Contributors Spot Source List.
        public short GetTPContributorSpotSourceList(ref ArrayList f_objArrayTPContributorsSpotSourceListInfo)
        {
            //Call the Method to Get TP Contributors Spot Source List.
            ArrayList objArrayList = new ArrayList();
            // Fetched into a local list so the caller's list can be left untouched on failure.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSpotSourceList(ref objArrayList))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorSpotSourceList()", " GetTPContributorSpotSourceList() Failed.", 14);
                return -1; //Failed
            }

            // An empty result still returns 0, and the caller's list keeps whatever it held
            // before. Callers should not take an unchanged list as an empty source set.
            if (0 < objArrayList.Count)
            {
                // The caller receives the local list itself, not a copy.
                f_objArrayTPContributorsSpotSourceListInfo = objArrayList;
            }
            return 0; //Success
        }

        //:Method to Get TP Contributors SpotSourceShort Name.
        public short GetTPContributorSourceShortName(int f_nInstType, string f_strSource, ref string f_strSourceShortName)
        {
            //Call the method to Get TP Contributors SpotSourceShort Name.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorSourceShortName(f_nInstType, f_strSource, ref f_strSourceShortName))
            {
                // Resolves the short name by instrument type and source. The ref string is set
                // only by the store call.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorSpotSourceShortName()", " GetTPContributorSpotSourceShortName() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        

        //::Method to Add or update the Temp TP Contributors Spot Scrip File to main TP Contributors Spot Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors Spot Scrip File to main TP Contributors Spot Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsSpotScripFileInfo())
            {
                // Merges the temp spot scrip map, built from a downloaded file, into the main map.
                // Load the temp map first through the FTP init call.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsSpotScripFileInfo()", " AddOrUpdateTempToMainTPContributorsSpotScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }


        //::Method to WriteTPContributorsSpotScrip, it will load temp spot scrip map in main scrip map
        public short WriteTPContributorsSpotScrip()
        {
            // The store's return value is passed straight through, and nothing is logged here on
            // failure.
            return m_objTPContributorsScripInfo.WriteTPContributorsSpotScrip();
        }

        //:Method to Get the TP Contributors Spot Maximum Last Update Time in Flat File.
        public int GetTPContributorsSpotMaxLastUpdateTime()
        {
            //Call the Method to Get the TP Contributors Spot Maximum Last Update Time in Flat File.
            return m_objTPContributorsScripInfo.GetTPContributorsSpotMaxLastUpdateTime();
        }

        //::Method to Check the TP Spot Scrip File Size Integrity.
        public short CheckTPContributorsSpotFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP Spot Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }  

        //::Method to Get the Temp TP Contributors Spot Maximum Last Update Time in Flat File
        public int GetTempTPContributorsSpotMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors Spot Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsSpotMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors Spot Minimum Last Update Time in Flat File
        public int GetTempTPContributorsSpotMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors Spot Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsSpotMinLastUpdateTime();
        }

        //::Method to initialise TP Contributors FWD Scrip Master File Info.
        public short InitialiseTPContributorsFWDScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FWD Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFwdScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsFWDScripMasterFileInfo()", " InitializeTPContributorsSpotScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors CrossCurrency Scrip Master File Info.
        public short InitialiseTPContributorsCrossCurrencyScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors CrossCurrency Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsCrossCurrencyScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitializeTPContributorsCrossCurrencyScripMasterFileInfo()", " InitializeTPContributorsCrossCurrencyScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXMIFOR Scrip Master File Info.
        public short InitialiseTPContributorsFOREXMIFORScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXMIFOR Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitialiseTPContributorsFOREXMIFORScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsFOREXMIFORScripMasterFileInfo()", " InitialiseTPContributorsFOREXMIFORScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXMIOIS Scrip Master File Info.
        public short InitialiseTPContributorsFOREXMIOISScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXMIOIS Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFOREXMIOISScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFileInfo()", " InitializeTPContributorsFOREXMIOISScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXTDR Scrip Master File Info.
        public short InitialiseTPContributorsFOREXTDRScripMasterFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXTDR Scrip Master File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFOREXTDRScripMasterFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitializeTPContributorsFOREXTDRScripMasterFileInfo()", " InitializeTPContributorsFOREXTDRScripMasterFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //:Method to Get TP Contributors FWD Source List.
        public short GetTPContributorFWDSourceList(ref ArrayList f_objArrayTPContributorsFWDSourceListInfo)
        {
            //Call the Method to Get TP Contributors FWD Source List.
            ArrayList objArrayList = new ArrayList();
            // Same pattern as the spot source list: the caller's list is replaced only when the
            // result is non-empty, and an empty result still counts as success.
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDSourceList(ref objArrayList))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorFWDSourceList()", " GetTPContributorFWDSourceList() Failed.", 14);
                return -1; //Failed
            }

            if (0 < objArrayList.Count)
            {
                f_objArrayTPContributorsFWDSourceListInfo = objArrayList;
            }
            return 0; //Success
        }

        //:Method to Get TP Contributors CrossCurrency Source List.
        public short GetTPContributorCrossCurrencySourceList(ref ArrayList f_objArrayTPContributorsCrossCurrencySourceListInfo)
        {
            // Fetched into a local list so the caller's list is unchanged on failure or on an
            // empty result.
            ArrayList objArrayList = new ArrayList();
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorCrossCurrencySourceList(ref objArrayList))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorCrossCurrencySourceList()", " GetTPContributorCrossCurrencySourceList() Failed.", 14);
                return -1; //Failed
            }

            if (0 < objArrayList.Count)
            {
                f_objArrayTPContributorsCrossCurrencySourceListInfo = objArrayList;
            }
            return 0; //Success
        }

        //:Method to Get TP Contributors FOREXMIOIS Source List.
        public short GetTPContributorFOREXMIOISSourceList(ref ArrayList f_objArrayTPContributorsFOREXMIOISSourceListInfo)
        {
            // Same non-empty-only replacement as the other source lists.
            ArrayList objArrayList = new ArrayList();
            if (-1 == m_objTPContributorsScripInfo.GetTPContributorFOREXMIOISSourceList(ref objArrayList))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorFOREXMIOISSourceList()", " GetTPContributorFOREXMIOISSourceList() Failed.", 14);
                return -1; //Failed
            }

            if (0 < objArrayList.Count)
            {
                f_objArrayTPContributorsFOREXMIOISSourceListInfo = objArrayList;
            }
            return 0; //Success
        }

        //::Method to initialise TP Contributors FWD Scrip Master FTP File Info.
        public short InitialiseTPContributorsFWDScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FWD Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFWDScripMasterFTPFileInfo(f_strFileName))
            {
                // Loads the downloaded FWD file into the temp map. The AddOrUpdateTempToMain call
                // then merges it into the main map.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsFWDScripMasterFTPFileInfo()", " InitializeTPContributorsFWDScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors CrossCurrency Scrip Master FTP File Info.
        public short InitialiseTPContributorsCrossCurrencyScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors CrossCurrency Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsCrossCurrencyScripMasterFTPFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitializeTPContributorsCrossCurrencyScripMasterFTPFileInfo()", " InitializeTPContributorsCrossCurrencyScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXMIFOR Scrip Master FTP File Info.
        public short InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXMIFOR Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFOREXMIFORScripMasterFTPFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo()", " InitialiseTPContributorsFOREXMIFORScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXTDR Scrip Master FTP File Info.
        public short InitialiseTPContributorsFOREXTDRScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXTDR Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFOREXTDRScripMasterFTPFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitialiseTPContributorsFOREXTDRScripMasterFTPFileInfo()", " InitialiseTPContributorsFOREXTDRScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to initialise TP Contributors FOREXMIOIS Scrip Master FTP File Info.
        public short InitialiseTPContributorsFOREXMIOISScripMasterFTPFileInfo(String f_strFileName)
        {
            //Call the method to Initialise TP Contributors FOREXMIOIS Scrip Master FTP File Info.
            if (-1 == m_objTPContributorsScripInfo.InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo(f_strFileName))
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo()", " InitializeTPContributorsFOREXMIOISScripMasterFTPFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success        
        }

        //::Method to Add or update the Temp TP Contributors FWD Scrip File to main TP Contributors FWD Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors FWD Scrip File to main TP Contributors FWD Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsFWDScripFileInfo())
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsFWDScripFileInfo()", " AddOrUpdateTempToMainTPContributorsFWDScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //::Method to Add or update the Temp TP Contributors CrossCurrency Scrip File to main TP Contributors CrossCurrency Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors CrossCurrency Scrip File to main TP Contributors CrossCurrency Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo())
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo()", " AddOrUpdateTempToMainTPContributorsCrossCurrencyScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //::Method to Add or update the Temp TP Contributors FOREXMIFOR Scrip File to main TP Contributors FOREXMIFOR Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors FOREXMIFOR Scrip File to main TP Contributors FOREXMIFOR Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo())
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo()", " AddOrUpdateTempToMainTPContributorsFOREXMIFORScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //::Method to Add or update the Temp TP Contributors FOREXMIOIS Scrip File to main TP Contributors FOREXMIOIS Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors FOREXMIOIS Scrip File to main TP Contributors FOREXMIOIS Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo())
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo()", " AddOrUpdateTempToMainTPContributorsFOREXMIOISScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //::Method to Add or update the Temp TP Contributors FOREXTDR Scrip File to main TP Contributors FOREXTDR Scrip File Information.
        public short AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo()
        {
            //Call the Method to Add or update the Temp TP Contributors FOREXTDR Scrip File to main TP Contributors FOREXTDR Scrip File Information.
            if (-1 == m_objTPContributorsScripInfo.AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo())
            {
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo()", " AddOrUpdateTempToMainTPContributorsFOREXTDRScripFileInfo() Failed.", 14);
                return -1; //Failed
            }
            return 0; //Success
        }

        //::Method to WriteTPContributorsFWDScrip, it will load temp FWD scrip map in main scrip map
        public short WriteTPContributorsFWDScrip()
        {
            // Passes the store's result straight through without logging, like the other Write
            // methods.
            return m_objTPContributorsScripInfo.WriteTPContributorsFWDScrip();
        }

        //::Method to WriteTPContributorsCrossCurrencyScrip, it will load temp CrossCurrency scrip map in main scrip map
        public short WriteTPContributorsCrossCurrencyScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsCrossCurrencyScrip();
        }

        //::Method to WriteTPContributorsFOREXMIFORScrip, it will load temp FOREXMIFOR scrip map in main scrip map
        public short WriteTPContributorsFOREXMIFORScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsFOREXMIFORScrip();
        }

        //::Method to WriteTPContributorsFOREXMIOISScrip, it will load temp FOREXMIOIS scrip map in main scrip map
        public short WriteTPContributorsFOREXMIOISScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsFOREXMIOISScrip();
        }

        //::Method to WriteTPContributorsFOREXTDRScrip, it will load temp FOREXTDR scrip map in main scrip map
        public short WriteTPContributorsFOREXTDRScrip()
        {
            return m_objTPContributorsScripInfo.WriteTPContributorsFOREXTDRScrip();
        }

        //:Method to Get TP Contributors FWD Maximum Last Update Time in Flat File
        public int GetTPContributorsFWDMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsFWDMaxLastUpdateTime();
        }

        //:Method to Get TP Contributors CrossCurrency Maximum Last Update Time in Flat File
        public int GetTPContributorsCrossCurrencyMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsCrossCurrencyMaxLastUpdateTime();
        }

        //:Method to Get TP Contributors FOREXMIFOR Maximum Last Update Time in Flat File
        public int GetTPContributorsFOREXMIFORMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsFOREXMIFORMaxLastUpdateTime();
        }

        //:Method to Get TP Contributors FOREXMIOIS Maximum Last Update Time in Flat File
        public int GetTPContributorsFOREXMIOISMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsFOREXMIOISMaxLastUpdateTime();
        }

        //:Method to Get TP Contributors FOREXTDR Maximum Last Update Time in Flat File
        public int GetTPContributorsFOREXTDRMaxLastUpdateTime()
        {
            return m_objTPContributorsScripInfo.GetTPContributorsFOREXTDRMaxLastUpdateTime();
        }

        //::Method to Check the TP FWD Scrip File Size Integrity.
        public short CheckTPContributorsFWDFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP FWD Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }  

        //::Method to Check the TP CrossCurrency Scrip File Size Integrity.
        public short CheckTPContributorsCrossCurrencyFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP CrossCurrency Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        //::Method to Check the TP FOREXMIFOR Scrip File Size Integrity.
        public short CheckTPContributorsFOREXMIFORFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP FOREXMIFOR Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        //::Method to Check the TP FOREXTDR Scrip File Size Integrity.
        public short CheckTPContributorsFOREXTDRFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP FOREXTDR Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        //::Method to Check the TP FOREXMIOIS Scrip File Size Integrity.
        public short CheckTPContributorsFOREXMIOISFileSizeIntegrity(long f_nFileSize)
        {
            //Call the Method to Check the TP FOREXMIOIS Scrip File Size Integrity.
            return m_objTPContributorsScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        //:Method to Get the Temp TP Contributors FWD Maximum Last Update Time in Flat File
        public int GetTempTPContributorsFWDMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FWD Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFWDMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors CrossCurrency Maximum Last Update Time in Flat File
        public int GetTempTPContributorsCrossCurrencyMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors CrossCurrency Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsCrossCurrencyMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXMIFOR Maximum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXMIFORMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXMIFOR Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXMIFORMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXMIOIS Maximum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXMIOISMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXMIOIS Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXMIOISMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXTDR Maximum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXTDRMaxLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXTDR Maximum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXTDRMaxLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXTDR Minimum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXTDRMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXTDR Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXTDRMinLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FWD Minimum Last Update Time in Flat File
        public int GetTempTPContributorsFWDMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FWD Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFWDMinLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors CrossCurrency Minimum Last Update Time in Flat File
        public int GetTempTPContributorsCrossCurrencyMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors CrossCurrency Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsCrossCurrencyMinLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXMIFOR Minimum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXMIFORMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXMIFOR Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXMIFORMinLastUpdateTime();
        }

        //:Method to Get the Temp TP Contributors FOREXMIOIS Minimum Last Update Time in Flat File
        public int GetTempTPContributorsFOREXMIOISMinLastUpdateTime()
        {
            //Call the Method to Get the Temp TP Contributors FOREXMIOIS Minimum Last Update Time in Flat File
            return m_objTPContributorsScripInfo.GetTempTPContributorsFOREXMIOISMinLastUpdateTime();
        }

        //:Method to Get all the TP  Symbol.
        public short GetTPContributorSymbol(ref ArrayList f_strArrayList)
        {
            // Despite the general name, this collects only FWD symbols, and it is the only method
            // here that catches exceptions.
            try
            {
                //Call the Method to get All the TP  Symbol.
                if (-1 == m_objTPContributorsScripInfo.GetTPContributorFWDSymbol(ref f_strArrayList))
                {
                    return -1; //Failed
                }
            }
            catch (Exception)
            {
                // Any exception from the store is logged and turned into -1 instead of reaching
                // the caller.
                CErrorLog.WriteLog("TPContributorsDataInfo.cs", " GetTPContributorSymbol()", " GetTPContributorSymbol() Failed.", 14);
                return -1; //Failed
            }            
            return 0; //Success
        }  
    }
}
