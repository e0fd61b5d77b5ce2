/*
 * Bundles the international forex scrip, touchline, spot scrip and additional-info stores behind
 * one object and passes each request to the component that owns the data. Most methods return -1
 * when the component returned -1 and 0 otherwise. The write, update-time and file-size methods
 * return the component's value unchanged. Master files load either directly into the main data
 * with TransferType.Main, or in two steps. In the two-step path, an FTP file is read into a held
 * temporary list, and a later call moves that list into the main data with
 * TransferType.TempToMain. Touchline conversion draws in the stored additional record, so the two
 * stores feed one touchline object.
 */
using System.Data;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXDataInfo 
    {
        /// <summary>
        /// Scrip master store that serves forward and spot lists, symbols, quick-watch lookups,
        /// update times and the file-size check.
        /// </summary>
        CINTL_FOREXScripInfo m_objIntlFOREXScripInfo;

        CINTL_FOREXTouchlineInfo m_objIntlFOREXTouchlineInfo;

        /// <summary>
        /// Separate spot store, loaded from the same list as the scrip store's spot data; it
        /// supplies the symbol-to-FTCode table and the left and right description data sets.
        /// </summary>
        CINTL_FOREXSpotScripInfo m_objIntlFOREXSpotScripInfo;

        /// <summary>
        /// Additional-record store whose add and get paths always key on segment 12 and instrument
        /// type 2.
        /// </summary>
        CINTL_FOREXAdditionalInfo m_objINTL_FOREXAdditionalInfo;

        /// <summary>
        /// Holds forward records read by InitialiseIntlForexFwdScripMasterFTPFileInfo until
        /// AddOrUpdateTempToMainIntlFOREXFwdScripFileInfo loads them into the main data and empties
        /// the list.
        /// </summary>
        CLINKLIST m_objLinkListForTempIntlFOREXFwdRecords;

        /// <summary>
        /// Spot counterpart of the list above, filled and emptied by the spot FTP and temp-to-main
        /// methods.
        /// </summary>
        CLINKLIST m_objLinkListForTempIntlFOREXSpotRecords;

        /// <summary>
        /// Filled through ref by the spot store and then handed to callers by reference, so callers
        /// receive this instance rather than a copy.
        /// </summary>
        DataSet m_objIntlFOREXLeftSpotDescriptionInfoDataSet = new DataSet();

        /// <summary>
        /// Same sharing rule as the left data set, for the right-hand description data.
        /// </summary>
        DataSet m_objIntlFOREXRightSpotDescriptionInfoDataSet = new DataSet();

        #region Constructor
        /// <summary>
        /// Creates every component and both temporary lists empty; no master file is read until an
        /// initialise method is called.
        /// </summary>
        public CINTL_FOREXDataInfo()
        {
            m_objIntlFOREXScripInfo = new CINTL_FOREXScripInfo();
            m_objIntlFOREXTouchlineInfo = new CINTL_FOREXTouchlineInfo();
            m_objIntlFOREXSpotScripInfo = new CINTL_FOREXSpotScripInfo();
            m_objINTL_FOREXAdditionalInfo = new CINTL_FOREXAdditionalInfo();
            m_objLinkListForTempIntlFOREXFwdRecords = new CLINKLIST();
            m_objLinkListForTempIntlFOREXSpotRecords = new CLINKLIST();
        }
        #endregion

        /// <summary>
        /// Builds a touchline object from a feed struct together with the stored additional record
        /// for the same FTCode and exchange symbol. The lookup's return value is not checked. On a
        /// miss, the freshly created empty record is passed on, so the conversion still runs.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedIntlFOREXTouchline f_stInfoFeedIntlFOREXTouchline , 
                                              CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            CTickerPlantIntlFOREXAddditional objTickerPlantINTL_FOREXAdditionalInfo = new CTickerPlantIntlFOREXAddditional();
            m_objINTL_FOREXAdditionalInfo.GetINTL_FOREXAdditionalDetail(f_stInfoFeedIntlFOREXTouchline.FTCode, f_stInfoFeedIntlFOREXTouchline.ExchangeSymbol,ref objTickerPlantINTL_FOREXAdditionalInfo);
            if (-1 == m_objIntlFOREXTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedIntlFOREXTouchline,objTickerPlantINTL_FOREXAdditionalInfo, f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Only fills the given object; the record is not stored until AddIntlFOREXAdditionalInfo
        /// is called with it.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedIntlFOREXAdditionalInfo f_stInfoFeedIntlFOREXAdditionalInfo,CTickerPlantIntlFOREXAddditional f_objTickerPlantIntlFOREXAddditional)
        {
            if (-1 == m_objINTL_FOREXAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedIntlFOREXAdditionalInfo, f_objTickerPlantIntlFOREXAddditional))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads a forward master file into a local list and loads it into the main forward data;
        /// the list is emptied only after both steps succeed.
        /// </summary>
        public short InitialiseIntlForexFwdScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST objLINKLIST = new CLINKLIST();
           
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, objLINKLIST))
            {
                return -1;
            }
            if (-1 == m_objIntlFOREXScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(objLINKLIST, TransferType.Main))
            {
               return -1;
            }
            objLINKLIST.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Spot master records go to two stores from one list: first the scrip store's spot data,
        /// then the separate spot store, both as TransferType.Main. The list is emptied only after
        /// all three steps succeed.
        /// </summary>
        public short InitialiseIntlForexSpotScripMasterFileInfo(string f_strFileName)
        {
            CLINKLIST objLINKLIST = new CLINKLIST();

            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, objLINKLIST))
            {
                return -1;
            }
            if (-1 == m_objIntlFOREXScripInfo.LoadIntlFOREXSpotScripMasterFileInfo(objLINKLIST, TransferType.Main))
            {
                return -1;
            }
            if (-1 == m_objIntlFOREXSpotScripInfo.LoadIntlFOREXScripMasterFileInfo(objLINKLIST, TransferType.Main))
            {
                return -1;
            }
            objLINKLIST.DeleteAllNodes();
            return 0;
        }

        #region GET METHODS
        /// <summary>
        /// The ref argument lets the scrip store replace the caller's list reference, not just add
        /// nodes to it.
        /// </summary>
        public short GetIntlFOREXFwdScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXFwdScrip(f_objTickerPlantPortFolioInfo,ref f_objLINKLIST))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Single-scrip lookups are keyed by FTCode plus exchange-symbol bytes and write into the
        /// object the caller supplies.
        /// </summary>
        public short GetIntlFOREXFwdScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol,CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXFwdScrip(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXFwdTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if (-1 == m_objIntlFOREXTouchlineInfo.GetIntlFOREXFwdTouchlineRecord(f_nFTCode,f_btExchangeSymbol,f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol,CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if (-1 == m_objIntlFOREXTouchlineInfo.GetIntlFOREXSpotTouchlineRecord(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXSpotScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXSpotScrip(f_objTickerPlantPortFolioInfo,ref f_objLINKLIST))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXSpotScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXSpotScrip(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXFwdSymbol(ref ArrayList f_strArrayListSymbol)
        {          
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXFwdSymbol(ref f_strArrayListSymbol))
            {
                return -1;
            }            
            return 0;
        }

        public short GetIntlFOREXFwdSymbolDescription(ref ArrayList f_strArrayListSymbolDescription)
        {
            return 0;
        }


        public short GetIntlFOREXSpotSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXSpotSymbol(ref f_strArrayListSymbol))
            {
                return -1;
            }
            return 0;
        }
        #endregion GET METHODS

        #region DELETE METHODS
        public short DeleteIntlFOREXFwdTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objIntlFOREXTouchlineInfo.DeleteIntlFOREXFwdTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        public short DeleteIntlFOREXSpotTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objIntlFOREXTouchlineInfo.DeleteIntlFOREXSpotTouchlineRecord(f_nFTCode, f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Passes segment and instrument type through unchanged. Stored additional records are
        /// keyed with 12 and 2, so only those values find a record; otherwise the store returns -1.
        /// </summary>
        public short DeleteIntlFOREXSpotAdditionalInfo(int f_nSegmentID , int f_nInstrumentType , int f_nFTcode , byte[] f_btExchangeSymbol)
        {
            if (-1 == m_objINTL_FOREXAdditionalInfo.DeleteINTL_FOREXAdditionalInfo(
                                                                                    f_nSegmentID,
                                                                                    f_nInstrumentType , 
                                                                                    f_nFTcode, 
                                                                                    f_btExchangeSymbol))
            {
                return -1;
            }
            return 0;
        }

        #endregion DELETE METHODS

        #region ADD METHODS
        /// <summary>
        /// One call serves both add and update; the touchline store decides which applies.
        /// </summary>
        public short AddOrUpdateIntlFOREXTouchlineInfo(CTickerPlantIntlFOREXTouchline f_objTickerPlantIntlFOREXTouchline)
        {
            if (-1 == m_objIntlFOREXTouchlineInfo.AddOrUpdateIntlFOREXTouchlineInfo(f_objTickerPlantIntlFOREXTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Replaces any stored record with the same FTCode and exchange symbol, or adds a new one;
        /// the object itself is stored, not a copy.
        /// </summary>
        public short AddIntlFOREXAdditionalInfo(CTickerPlantIntlFOREXAddditional f_objCTickerPlantIntlFOREXAddditional)
        {
            if (-1 == m_objINTL_FOREXAdditionalInfo.AddOrUpdateINTL_FOREXAdditionalDetail(f_objCTickerPlantIntlFOREXAddditional))
            {
                return -1;
            }
            return 0;
        }

        #endregion ADD METHODS

        #region QUICK WATCH
        /// <summary>
        /// Quick-watch lookups find a scrip by symbol text and exchange-symbol bytes rather than by
        /// FTCode.
        /// </summary>
        public short GetIntlFOREXFwdScripforQuickWatch(string f_strExchangeSymbol, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXFwdScripforQuickWatch(f_strExchangeSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        public short GetIntlFOREXSpotScripforQuickWatch(string f_strSymbol, byte[] f_btExchangeSymbol,CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXSpotScripforQuickWatch(f_strSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }
        #endregion QUICK WATCH

        /// <summary>
        /// Clears the touchline store, both halves of the scrip store and the additional records.
        /// The separate spot store, the two temporary lists and the description data sets are left
        /// as they are.
        /// </summary>
        public void CleanUp()
        {
            m_objIntlFOREXTouchlineInfo.CleanUp();
            m_objIntlFOREXScripInfo.CleanUpSpot();
            m_objIntlFOREXScripInfo.CleanUpFwd();
            m_objINTL_FOREXAdditionalInfo.CleanUp();
        }

        #region CLEAN UP (Spot / Fwd)
        /// <summary>
        /// Clears only the spot half of the scrip store; touchline and additional data stay.
        /// </summary>
        public void CleanUpSpotScripInfo()
        {
            m_objIntlFOREXScripInfo.CleanUpSpot();
        }
        public void CleanUpFwdScripInfo()
        {
            m_objIntlFOREXScripInfo.CleanUpFwd();

        }
        #endregion CLEAN UP (Spot / Fwd)

        #region INTL FOREX SCRIP INFO
        /// <summary>
        /// First step of the two-step forward load. The file is read, copied into the held
        /// temporary list, and the local list is passed to the time-parameter step with
        /// TransferType.Temp. AddOrUpdateTempToMainIntlFOREXFwdScripFileInfo must follow to apply
        /// the held records.
        /// </summary>
        public short InitialiseIntlForexFwdScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST objLINKLIST = new CLINKLIST();

            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, objLINKLIST))
            {
                return -1;
            }
            m_objLinkListForTempIntlFOREXFwdRecords.CopyList(objLINKLIST);
            if (-1 == m_objIntlFOREXScripInfo.ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(objLINKLIST, TransferType.Temp))
            {
                return -1;
            }

            objLINKLIST.DeleteAllNodes();            
            return 0;
        }

        /// <summary>
        /// Spot counterpart of the forward FTP step; it fills the held spot list.
        /// </summary>
        public short InitialiseIntlForexSpotScripMasterFTPFileInfo(string f_strFileName)
        {
            CLINKLIST objLINKLIST = new CLINKLIST();

            if (-1 == m_objIntlFOREXScripInfo.GetIntlFOREXScripMasterFileInfo(f_strFileName, objLINKLIST))
            {
                return -1;
            }
            m_objLinkListForTempIntlFOREXSpotRecords.CopyList(objLINKLIST);
            if (-1 == m_objIntlFOREXScripInfo.ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(objLINKLIST, TransferType.Temp))
            {
                return -1;
            }
            objLINKLIST.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Second step of the forward load. It records the held list in the scrip store's change
        /// hash, then loads it with TransferType.TempToMain. The held list is emptied only when
        /// both succeed, so after a failure it still holds the records.
        /// </summary>
        public short AddOrUpdateTempToMainIntlFOREXFwdScripFileInfo()
        {
            if( -1 == m_objIntlFOREXScripInfo.AddInChangeIntlFOREXFwdRecordsHash(m_objLinkListForTempIntlFOREXFwdRecords))
            {
                return -1;
            }
            if (-1 == m_objIntlFOREXScripInfo.LoadIntlFOREXFwdScripMasterFileInfo(m_objLinkListForTempIntlFOREXFwdRecords, TransferType.TempToMain))
            {
                return -1;
            }
            m_objLinkListForTempIntlFOREXFwdRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Spot counterpart of the second step. Unlike InitialiseIntlForexSpotScripMasterFileInfo,
        /// this path loads only the scrip store and not the separate spot store.
        /// </summary>
        public short AddOrUpdateTempToMainIntlFOREXSpotScripFileInfo()
        {
            if (-1 == m_objIntlFOREXScripInfo.AddInChangeInlFOREXSpotRecordsHash(m_objLinkListForTempIntlFOREXSpotRecords))
            {
                return -1;
            }
            if (-1 == m_objIntlFOREXScripInfo.LoadIntlFOREXSpotScripMasterFileInfo(m_objLinkListForTempIntlFOREXSpotRecords, TransferType.TempToMain))
            {
                return -1;
            }
            m_objLinkListForTempIntlFOREXSpotRecords.DeleteAllNodes();
            return 0;
        }

        /// <summary>
        /// Returns the scrip store's code unchanged instead of mapping it to 0 or -1.
        /// </summary>
        public short WriteIntlFOREXFwdScrip()
        {
            return m_objIntlFOREXScripInfo.WriteIntlFOREXFwdScrip();
        }

        public short WriteIntlFOREXSpotScrip()
        {
            return m_objIntlFOREXScripInfo.WriteIntlFOREXSpotScrip();
        }
        #endregion INTL FOREX SCRIP INFO
        
        #region MAX / MIN LAST UPDATE TIME
        /// <summary>
        /// Main and temporary update-time bounds for each list come straight from the scrip store,
        /// with no mapping of the returned value.
        /// </summary>
        public int GetIntlFOREXSpotMaxLastUpdateTime()
        {   
            return m_objIntlFOREXScripInfo.GetIntlFOREXSpotMaxLastUpdateTime();

        }

        public int GetTempIntlFOREXSpotMaxLastUpdateTime()
        {            
            return m_objIntlFOREXScripInfo.GetTempIntlFOREXSpotMaxLastUpdateTime();
        }

        public int GetTempIntlFOREXSpotMinLastUpdateTime()
        {
            return m_objIntlFOREXScripInfo.GetTempIntlFOREXSpotMinLastUpdateTime();
        }

        public int GetIntlFOREXFwdMaxLastUpdateTime()
        {
            return m_objIntlFOREXScripInfo.GetIntlFOREXFwdMaxLastUpdateTime();

        }

        public int GetTempIntlFOREXFwdMaxLastUpdateTime()
        {
            return m_objIntlFOREXScripInfo.GetTempIntlFOREXFwdMaxLastUpdateTime();
        }

        public int GetTempIntlFOREXFwdMinLastUpdateTime()
        {
            return m_objIntlFOREXScripInfo.GetTempIntlFOREXFwdMinLastUpdateTime();
        }
        #endregion MAX / MIN LAST UPDATE TIME

        #region SPOT DESCRIPTION INFO

        /// <summary>
        /// Through ref, the spot store may replace the caller's Hashtable reference.
        /// </summary>
        public short GetSpotSymbolAndFTCodeInfo(ref Hashtable f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable)
        {
            if (-1 == m_objIntlFOREXSpotScripInfo.GetSymbolAndFTCodeInfo(ref f_objIntlFOREXSpotSymbolAndFTCodeInfoHashTable))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The spot store fills the member data set. The caller then receives that same reference,
        /// and only on success; on failure the caller's argument is left untouched.
        /// </summary>
        public short GetLeftSpotSymbolDescriptionInfo(ref DataSet f_objIntlFOREXLeftSpotDescriptionInfoDataSet)
        {
            if (-1 == m_objIntlFOREXSpotScripInfo.GetLeftSymbolDescriptionInfo(ref m_objIntlFOREXLeftSpotDescriptionInfoDataSet))
            {
                return -1;
            }
            f_objIntlFOREXLeftSpotDescriptionInfoDataSet = m_objIntlFOREXLeftSpotDescriptionInfoDataSet;
            return 0;
        }

        public short GetRightSpotSymbolDescriptionInfo(ref DataSet f_objIntlFOREXRightSpotDescriptionInfoDataSet)
        {
            if (-1 == m_objIntlFOREXSpotScripInfo.GetRightSymbolDescriptionInfo(ref m_objIntlFOREXRightSpotDescriptionInfoDataSet))
            {
                return -1;
            }
            f_objIntlFOREXRightSpotDescriptionInfoDataSet = m_objIntlFOREXRightSpotDescriptionInfoDataSet;
            return 0;
        }                  
        #endregion SPOT DESCRIPTION INFO

        #region CHECK FILE SIZE
        /// <summary>
        /// Returns the scrip store's result for the given size without mapping it.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            return m_objIntlFOREXScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }
        #endregion CHECK FILE SIZE
    }
}
