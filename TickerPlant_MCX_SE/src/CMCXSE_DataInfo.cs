using System;
using System.Data;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    #region -----------CMCXSE_DataInfo-----------
    /// <summary>
    /// Class for MCX-SX Scrip.
    /// </summary>
    public class CMCXSE_DataInfo
    {
        #region  Member variables
        /// <summary>
        /// Member variable of type CMCXSEFAOScripInfo
        /// </summary>
        private CMCXSEFAOScripInfo m_objMCXSEFAOScripInfo;

        /// <summary>
        /// Member variable of type CMCXSEEQScripInfo
        /// </summary>
        private CMCXSEEQScripInfo m_objMCXSEEQScripInfo;

        /// <summary>
        /// Member variable of type CMCXSEDERScripInfo
        /// </summary>
        private CMCXSEDERScripInfo m_objMCXSEDERScripInfo;

        /// <summary>
        /// Member variable of type CMCXSEDEBTScripInfo
        /// </summary>
        private CMCXSEDEBTScripInfo m_objMCXSEDEBTScripInfo;

        /// <summary>
        /// Member variable of type CMCXSEFAOTouchlineInfo
        /// </summary>
        private CMCXSEFAOTouchlineInfo m_objMCXSE_Touchline;

        /// <summary>
        /// Member variable of type CMCXSE_AdditionalInfo
        /// </summary>
        private CMCXSE_AdditionalInfo m_objMCXSE_AdditionalInfo;

        /// <summary>
        /// Member variable of type CMCXSEDERTouchlineInfo
        /// </summary>
        private CMCXSEDERTouchlineInfo m_objMCXSEDER_Touchline;


        /// <summary>
        /// Member variable of type CMCXSEDERVAdditionalInfo
        /// </summary>
        private CMCXSEDERVAdditionalInfo m_objMCXSEDER_AdditionalInfo;

        /// <summary>
        /// Member variable of type CMCXSEIRDTouchlineInfo
        /// </summary>
        private CMCXSEIRDTouchlineInfo m_objMCXSEIRDTouchline;

        /// <summary>
        /// Member variable of type CMCXSE_IRD_AdditionalInfo
        /// </summary>
        private CMCXSE_IRD_AdditionalInfo m_objMCXSEIRDAdditionalInfo;

        /// <summary>
        /// Member variable of type CMCXSE_EQIndexMasterInfo
        /// </summary>
        private CMCXSE_EQIndexMasterInfo m_objMCXSEIndexMasterInfo;

        /// <summary>
        /// Member variable of type CMCXSE_IndexFTCodeLinkMasterInfo
        /// </summary>
        private CMCXSE_IndexFTCodeLinkMasterInfo m_objMCXSEIndexFTCodeMasterInfo;

        /// <summary>
        /// Member variable of type CMCXSE_MBMasterInfo
        /// </summary>
        private CMCXSE_MBMasterInfo m_objMarketBreadthMasterInfo;

        /// <summary>
        /// Member variable of type CMCXSEEQTouchlineInfo
        /// </summary>
        private CMCXSEEQTouchlineInfo m_objMCXSEEQTouchline;

        /// <summary>
        /// Member variable of type CMCXSEDEBTTouchlineInfo
        /// </summary>
        private CMCXSEDEBTTouchlineInfo m_objMCXSEDEBTTouchline;

        /// <summary>
        /// Member variable of type CMCXSEEQAdditionalInfo
        /// </summary>
        private CMCXSEEQAdditionalInfo m_objMCXSEEQAdditionalInfo;

        /// <summary>
        /// Member variable of type CMCXSEDEBTAdditionalInfo
        /// </summary>
        private CMCXSEDEBTAdditionalInfo m_objMCXSEDEBTAdditionalInfo;

        /// <summary>
        /// Member variable of type CMCXSXIndexInfo
        /// </summary>
        private CMCXSXIndexInfo m_objMCXSEIndexInfo;

        /// <summary>
        /// Member variable of type CMCXSEIndexAdditionalInfo
        /// </summary>
        private CMCXSEIndexAdditionalInfo m_objMCXSEIndexAdditionalInfo;

        #endregion

        #region  MCXSX Locking .

        /// <summary>
        /// Category locking for MCXSX FAO Scrip.
        /// </summary>
        public static object m_objMREMCXSXFAOScrip = 1;

        /// <summary>
        /// Category locking for MCXSE IRD Scrip.
        /// </summary>
        public static object m_objMREMCXSXIRDScrip = 1;

        /// <summary>
        /// Category locking for MCXSE DER Scrip.
        /// </summary>
        public static object m_objMREMCXSXDERScrip = 1;

        /// <summary>
        /// Category locking for MCXSE DER Option Scrip.
        /// </summary>
        public static object m_objMREMCXSXDEROptionScrip = 1;

        /// <summary>
        /// Category locking for MCXSE EQ Index Master.
        /// </summary>
        public static object m_objMREMCXSEEQIndexMaster = 1;

        /// <summary>
        /// Category locking for MCXSE EQ Index FTCode Link Master.
        /// </summary>
        public static object m_objMREMCXSEEQIndexFTCodeLinkMaster = 1;

        /// <summary>
        /// Category locking for MCXSE EQ Scrip.
        /// </summary>
        public static object m_objMREMCXSEEQScrip = 1;

        /// <summary>
        /// Category locking for MCXSE MB.
        /// </summary>
        public static object m_objMREMCXSEMB = 1;

        /// <summary>
        /// Category locking for MCXSE DEBT Scrip.
        /// </summary>
        public static object m_objMREMCXSEDEBTScrip = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        ///</summary>
        public CMCXSE_DataInfo()
        {
            // Every store is created here and is never reassigned in this class, so the members
            // are non-null for the life of the instance.
            m_objMCXSEFAOScripInfo = new CMCXSEFAOScripInfo();
            m_objMCXSE_Touchline = new CMCXSEFAOTouchlineInfo();
            m_objMCXSE_AdditionalInfo = new CMCXSE_AdditionalInfo();
            m_objMCXSEEQScripInfo = new CMCXSEEQScripInfo();
            m_objMCXSEDEBTScripInfo = new CMCXSEDEBTScripInfo();
            m_objMCXSEIRDTouchline = new CMCXSEIRDTouchlineInfo();
            m_objMCXSEIRDAdditionalInfo = new CMCXSE_IRD_AdditionalInfo();
            m_objMCXSEIndexMasterInfo = new CMCXSE_EQIndexMasterInfo();
            m_objMCXSEIndexFTCodeMasterInfo = new CMCXSE_IndexFTCodeLinkMasterInfo();
            m_objMarketBreadthMasterInfo = new CMCXSE_MBMasterInfo();
            m_objMCXSEDERScripInfo = new CMCXSEDERScripInfo();
            m_objMCXSEEQTouchline = new CMCXSEEQTouchlineInfo();
            m_objMCXSEEQAdditionalInfo = new CMCXSEEQAdditionalInfo();
            m_objMCXSEIndexInfo = new CMCXSXIndexInfo();
            m_objMCXSEIndexAdditionalInfo = new CMCXSEIndexAdditionalInfo();
            m_objMCXSEDER_Touchline = new CMCXSEDERTouchlineInfo();
            m_objMCXSEDER_AdditionalInfo = new CMCXSEDERVAdditionalInfo();
            m_objMCXSEDEBTAdditionalInfo = new CMCXSEDEBTAdditionalInfo();
            m_objMCXSEDEBTTouchline = new CMCXSEDEBTTouchlineInfo();
        }

        #endregion

        #region MCXSX  FAO Functions
        /// <summary>
        /// Function is used to Convert MCXFAO Indicator Response Message to class.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEFAOIndicatorResponseMsg">Input Parameter of type : tagInfoFeedMCXSEFAOIndicatorResponseMsg</param>
        /// <param name="f_objTickerPlantMCXSEAdditional">Ref Input Parameter of type : CTickerPlantMCXSEAdditional</param>
        /// <returns>int</returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEFAOIndicatorResponseMsg f_stInfoFeedMCXSEFAOIndicatorResponseMsg, ref CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            // The store fills the caller's object through ref, so the reference it holds
            // afterwards may be a different object from the one passed in.
            if (-1 == m_objMCXSE_AdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEFAOIndicatorResponseMsg, ref f_objTickerPlantMCXSEAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", "ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used get  from MCXFAO Touchline Info using MCXFAO Key.
        /// </summary>
        /// <param name="f_nFTCode">Input parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input parameter of type : int</param>
        /// <param name="f_btOptionType">Input parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input parameter of type : int</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Input and Result parameter of type : CTickerPlantMCXSETouchline </param>
        /// <returns>int</returns>
        public short GetMCXSETouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                           int f_nContractExpiry, int f_nStrikePrice,
                                           CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            // Touchline reads take no category lock here. Any thread safety rests on the touchline
            // store itself.
            if (-1 == m_objMCXSE_Touchline.GetMCXSETouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                f_btOptionType, f_nContractExpiry, f_nStrikePrice,
                                                                f_objTickerPlantMCXSETouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used Convert Touchline Info to class.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSETouchline">Input parameter of type :tagInfoFeedMCXSETouchline</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Ref Input and Result parameter of type : CTickerPlantMCXSETouchline</param>
        /// <returns> int </returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline,
                                              CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            // Unlike the NOMD overload, this one does not update the additional store from the
            // touchline first. It only reads what earlier additional messages have stored.
            CTickerPlantMCXSEAdditional l_objTickerPlantMCXSEAdditional = new CTickerPlantMCXSEAdditional();
            // The lookup result is ignored, so a missing additional record still lets the
            // touchline conversion run.
            m_objMCXSE_AdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSETouchline.FTCode, (int)f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXSETouchline.MCXSEOptionType, (int)f_stInfoFeedMCXSETouchline.MCXSEContractExpiry, (int)f_stInfoFeedMCXSETouchline.MCXSEStrikePrice, ref l_objTickerPlantMCXSEAdditional);
            // Failure is logged with severity 17 and reported as -1. The caller's touchline object
            // may already be partly filled.
            if (-1 == m_objMCXSE_Touchline.ConvertStructToClassInfo(f_stInfoFeedMCXSETouchline, l_objTickerPlantMCXSEAdditional, f_objTickerPlantMCXSETouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Convert Additional Info to class.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEFAOAdditionalInfo">Input Parameter of type : tagInfoFeedMCXSEFAOAdditionalInfo</param>
        /// <param name="f_objTickerPlantMCXSEAdditional">Input Parameter of type : CTickerPlantMCXSEAdditional</param>
        /// <returns>int</returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEFAOAdditionalInfo f_stInfoFeedMCXSEFAOAdditionalInfo,
                                              CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            if (-1 == m_objMCXSE_AdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEFAOAdditionalInfo, f_objTickerPlantMCXSEAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Convert Touchline Info to class and updating All in one shot.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSETouchline">Input parameter of type :tagInfoFeedMCXSETouchline</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Ref Input and Result parameter of type : CTickerPlantMCXSETouchline</param>
        /// <param name="f_bNOMDFlag">ReferenceFlag of NOMD</param>
        /// <returns> int </returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSETouchline f_stInfoFeedMCXSETouchline,
                                              CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline, Boolean f_bNOMDFlag)
        {
            // This is a fresh additional-info object for each call. The lookup below fills it; the
            // touchline conversion then uses it together with the struct.
            CTickerPlantMCXSEAdditional l_objTickerPlantMCXSEAdditional = new CTickerPlantMCXSEAdditional();

            // The additional store is updated from this same touchline message first, so the
            // lookup that follows returns values that already include this message.
            m_objMCXSE_AdditionalInfo.AddOrUpdateMCXSEAdditionalDetail(f_stInfoFeedMCXSETouchline);

            // The lookup key is segment, instrument type, FT code, underlying, option type, expiry
            // and strike, all taken from the message. The key has to match what the store holds
            // for the record to be found.
            m_objMCXSE_AdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSETouchline.FTCode, (int)f_stInfoFeedMCXSETouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXSETouchline.MCXSEOptionType, (int)f_stInfoFeedMCXSETouchline.MCXSEContractExpiry, (int)f_stInfoFeedMCXSETouchline.MCXSEStrikePrice, ref l_objTickerPlantMCXSEAdditional);


            // The NOMD flag is passed through unchanged to the touchline conversion.
            if (-1 == m_objMCXSE_Touchline.ConvertStructToClassInfo(f_stInfoFeedMCXSETouchline, l_objTickerPlantMCXSEAdditional, f_objTickerPlantMCXSETouchline, f_bNOMDFlag))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used insert or update the touchline Info using (MCXFAO Key).
        /// if record exists (update) else (insert)
        /// </summary>
        /// <param name="f_objTickerPlantMCXSETouchline">Ref Input and Result parameter of type : CTickerPlantMCXSETouchline</param>
        /// <returns>int</returns>
        public short AddOrUpdateMCXSETouchline(CTickerPlantMCXSETouchline f_objTickerPlantMCXSETouchline)
        {
            // This calls straight through to the touchline store with no lock, and -1 is logged
            // here.
            if (-1 == m_objMCXSE_Touchline.AddOrUpdateMCXSETouchline(f_objTickerPlantMCXSETouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSETouchline()",
                    " AddOrUpdateMCXSETouchline() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used insert or update the additonal Info using (MCXFAO Key).
        /// if record exists (update) else (insert)
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEAdditional">Ref Input and Result parameter of type : CTickerPlantMCXSEAdditional</param>
        /// <returns>int</returns>
        public short AddOrUpdateMCXSEAdditional(CTickerPlantMCXSEAdditional f_objTickerPlantMCXSEAdditional)
        {
            // No lock is taken for additional-info writes; the store is called directly.
            if (-1 == m_objMCXSE_AdditionalInfo.AddOrUpdateMCXSEAdditionalDetail(f_objTickerPlantMCXSEAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEAdditional()",
                    " AddOrUpdateMCXSEAdditional() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used delete from MCXFAO Touchline Info by using MCXFAO Keys.
        /// </summary>
        /// <param name="f_nFTCode">Input parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input parameter of type : int</param>
        /// <param name="f_btOptionType">Input parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSETouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nContractExpiry, int f_nStrikePrice)
        {
            // A delete failure, such as a missing key, returns -1 without a log entry.
            if (-1 == m_objMCXSE_Touchline.DeleteMCXSETouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nContractExpiry, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used delete from MCXFAO Additional Info by using MCXFAO Keys.
        /// </summary>
        /// <param name="f_nsegmentID">Input parameter of type : int</param>
        /// <param name="f_nInstrumentType">Input parameter of type : int</param>
        /// <param name="f_nFTCode">Input parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input parameter of type : int</param>
        /// <param name="f_btOptionType">Input parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEAdditionalInfo(int f_nsegmentID, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nContractExpiry, int f_nStrikePrice)
        {
            // The delete needs all seven key fields to match how the record was stored.
            if (-1 == m_objMCXSE_AdditionalInfo.DeleteMCXSEAdditionalInfo(f_nsegmentID, f_nInstrumentType, f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nContractExpiry, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Cleanup Function which destroy all the statics object.
        /// </summary>
        /// <returns>int</returns>
        public short CleanUp()
        {
            // Only the FAO and IRD touchline stores and the FAO and IRD additional stores are
            // cleared. Scrip masters, EQ, DEBT, DER and index stores keep their data.
            m_objMCXSE_Touchline.CleanUp();
            m_objMCXSEIRDTouchline.CleanUp();
            m_objMCXSE_AdditionalInfo.CleanUp();
            m_objMCXSEIRDAdditionalInfo.CleanUp();
            // This always returns 0, because the clean-up calls report nothing back.
            return 0;
        }

        #endregion        

        #region M CXFAO

        #region Get MCXFAO Scrip Details

        #region GetMCXSEFAOIdentifierOfTheUnderlying
        /// <summary>
        /// Function is used to get Identifier of the underlying  for MCXFAO Scrip Master.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nIdentifierOfTheUnderLying">Ref Input Parameter of type : int</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <returns>int</returns>
        public short GetMCXSEFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        {
            // The FAO scrip lock is held across the lookup so the master cannot change during the
            // search.
            lock (m_objMREMCXSXFAOScrip)
            {
                try
                {
                    // The underlying identifier comes back through ref. On failure its value is
                    // whatever the store left.
                    if (-1 == m_objMCXSEFAOScripInfo.GetMCXSXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderLying, f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOIdentifierOfTheUnderlying()",
                        " GetMCXSEFAOIdentifierOfTheUnderlying() Failed.  Execption : " + exp.Message, (short)17);
                    return -1;
                }
            }

            return 0;
        }
        #endregion

        #region GetMCXSEFAOSymbol
        /// <summary>
        /// Function is used to get symbol for user code  for MCXFAO Scrip Master.
        /// </summary>
        /// <param name="f_nFTCode">Function use to pass feed token code </param>
        /// <param name="f_nIdentifierOfTheUnderLying">Function use to pass identifier of the underlying</param>
        /// <param name="l_strSymbol">Function use to pass symbol </param>
        /// <returns>int</returns>
        public short GetMCXSEFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string l_strSymbol)
        {
            lock (m_objMREMCXSXFAOScrip)
            {
                try
                {
                    // The symbol comes back through ref l_strSymbol.
                    if (-1 == m_objMCXSEFAOScripInfo.GetMCXSEFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderLying, ref l_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception exp)
                {
                    // The log text names GetMCXSEFAOIdentifierOfTheUnderlying even though the
                    // failure happened in the symbol lookup.
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOSymbol()",
                        " GetMCXSEFAOIdentifierOfTheUnderlying() Failed.  Execption : " + exp.Message, (short)17);
                    return -1;
                }
            }

            return 0;
        }
        #endregion
        #region GetMCXSEFAOMaxLastUpdateTime
        /// <summary>
        /// To get Time stamp from MCXSE FAOScrip Master Temproary Cache.
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEFAOMaxLastUpdateTime()
        {
            // 0 is returned if the store reports no time.
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSXFAOScrip)
            {
                l_nLastUpdatedTime = m_objMCXSEFAOScripInfo.GetMaxLastUpdateTime();
            }

            return l_nLastUpdatedTime;
        }
        /// <summary>
        /// Function is used to get MCX FAO Scrip Info.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Input Parameter of type : CTickerPlantPortFolioInfo</param>
        /// <param name="f_objLINKLIST">Ref Input and result Parameter of type : CLINKLIST</param>
        /// <returns>int</returns>
        public short GetMCXSEScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {

            // Futures/options and interest-rate requests both go to the same
            // m_objMCXSEFAOScripInfo store. The instrument type only decides which lock is held.
            switch (f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        // An interest-rate request on this same store holds m_objMREMCXSXIRDScrip
                        // instead. The two kinds of request do not exclude each other while they
                        // read the shared store.
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST);
                        }
                        break;
                    }
            }

            // This method returns 0 whatever happens in the store call, because its result is not
            // checked.
            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO Scrip Info.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_nFTCode">Input Parameter of type: int</param>
        /// <param name="f_nIdentifierOfTheUnderlying">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <param name="f_objTickerPlantMCXSEScripInfo">Ref Input Parameter of type : CTickerPlantMCXSEScripInfo</param>
        /// <returns>int</returns>
        public short GetMCXSEScripInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType,
                                       int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The instrument type is forwarded so the shared store can tell
                            // futures/options from interest-rate records.
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_nInstrumentType, f_nFTCode,
                                                                     f_nIdentifierOfTheUnderlying,
                                                                     f_btOptionType, f_nExpiryDate,
                                                                     f_nStrikePrice, ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_nInstrumentType, f_nFTCode,
                                                                     f_nIdentifierOfTheUnderlying,
                                                                     f_btOptionType, f_nExpiryDate,
                                                                     f_nStrikePrice, ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }
            }
            // This returns 0 whether or not the record was found.
            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO Expiry Dates.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_strInstrumnetName">Input Parameter of type : string</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <param name="f_strOptionType">Input Parameter of type : string</param>
        /// <param name="f_bExactmatch">Input Parameter of type : bool</param>
        /// <param name="f_nArrayList">Ref Input and result Parameter of type : ArrayList</param>
        /// <returns>int</returns>
        public short GetExpiryDates(int f_nInstrumentType, string f_strInstrumnetName, string f_strSymbol, string f_strOptionType,
                                    bool f_bExactmatch, ref ArrayList f_nArrayList)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The caller's ArrayList is filled by the store. The lock is held for
                            // the whole fill.
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_strInstrumnetName,
                                                                  f_strSymbol, f_strOptionType, f_bExactmatch, ref f_nArrayList);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_strInstrumnetName,
                                                                  f_strSymbol, f_strOptionType, f_bExactmatch, ref f_nArrayList);
                        }
                        break;
                    }
            }
            // This returns 0 even for an unknown instrument type, with the list unchanged.
            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO Expiry Dates.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <param name="f_nArrayExpiryDates">Ref Input and result Parameter of type : ArrayList</param>
        /// <returns>int</returns>
        public short GetExpiryDates(int f_nInstrumentType, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_strSymbol, ref f_nArrayExpiryDates);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_strSymbol, ref f_nArrayExpiryDates);
                        }
                        break;
                    }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO Expiry Dates.
        /// </summary>
        /// <param name="f_strInstrumnetName">Input Parameter of type : string</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <param name="f_strOptionType">Input Parameter of type : string</param>
        /// <param name="f_bExactmatch">Input Parameter of type : bool</param>
        /// <param name="f_strArraylistExpiryDates">Input Parameter of type : ArrayList</param>
        /// <returns>int</returns>
        public short GetExpiryDates(string f_strInstrumnetName, string f_strSymbol, string f_strOptionType,
                                    bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            // This overload always uses the FAO lock, even for interest-rate contracts, because it
            // takes no instrument type to switch on.
            lock (m_objMREMCXSXFAOScrip)
            {
                m_objMCXSEFAOScripInfo.GetExpiryDates(f_strInstrumnetName, f_strSymbol, f_strOptionType,
                                                      f_bExactmatch, ref f_strArraylistExpiryDates);
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO Expiry Dates.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_nIdentifierOfTheUnderLying">Input Parameter of type : int</param>
        /// <param name="f_nSortedExpiryDates">Ref Input and result Parameter of type : SortedList</param>
        /// <returns>int</returns>
        public short GetExpiryDates(int f_nInstrumentType, int f_nIdentifierOfTheUnderLying,
                                    ref SortedList f_nSortedExpiryDates)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The expiry dates go into the caller's SortedList, so dates end up
                            // ordered by the list's keys.
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_nIdentifierOfTheUnderLying, ref f_nSortedExpiryDates);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetExpiryDates(f_nInstrumentType, f_nIdentifierOfTheUnderLying, ref f_nSortedExpiryDates);
                        }
                        break;
                    }
            }

            return 0;
        }


        /// <summary>
        /// Function is used to get Contract Types.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_objLinkListMCXSEFAOScripMaster">Input and result Parameter of type : CLINKLIST</param>
        /// <returns>int</returns>
        public short GetContractTypeRecords(int f_nInstrumentType, ref CLINKLIST f_objLinkListMCXSEFAOScripMaster)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The contract-type records are added to the caller's linked list
                            // inside the lock.
                            m_objMCXSEFAOScripInfo.GetContractTypeRecords(f_nInstrumentType, ref f_objLinkListMCXSEFAOScripMaster);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetContractTypeRecords(f_nInstrumentType, ref f_objLinkListMCXSEFAOScripMaster);
                        }
                        break;
                    }
            }

            return 0;
        }

        //Function to get contractoption type wise records from scripmaster
        /// <summary>
        /// Function is used to get Contract Type records.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <param name="f_bExactmatch">Input Parameter of type : bool</param>
        /// <param name="f_objLinkListMCXFAOScripMaster">Input Parameter of type : CLINKLIST</param>
        /// <returns>int</returns>
        public short GetContractTypeRecordsWithSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // A failed lookup is logged with severity 6, but the method still
                            // returns 0.
                            if (-1 == m_objMCXSEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_nInstrumentType, f_strSymbol, f_bExactmatch, ref f_objLinkListMCXFAOScripMaster))
                            {
                                // The log names a different file and method from this one; the
                                // text is kept as it stands.
                                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)6);
                            }
                        }
                        break;
                    }
                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            if (-1 == m_objMCXSEFAOScripInfo.GetContractTypeRecordsWithSymbol(f_nInstrumentType, f_strSymbol, f_bExactmatch, ref f_objLinkListMCXFAOScripMaster))
                            {
                                CErrorLog.WriteLog("MCXSE_ScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)6);
                            }
                        }
                        break;
                    }
            }

            return 0;
        }
        /// <summary>
        ///  Function is used to get MCX fao Info.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type: int</param>
        /// <param name="f_strSymbol">Input Parameter of type: string</param>
        /// <param name="f_nExpiryDate">Input Parameter of type: int</param>
        /// <param name="f_strInstrument">Input Parameter of type: string</param>
        /// <param name="f_strOptionType">Input Parameter of type: string</param>
        /// <param name="f_strStrikePrice">Input Parameter of type: string</param>
        /// <param name="f_objTickerPlantMCXSEScripInfo">Input Parameter of type: CTickerPlantMCXSEScripInfo</param>
        /// <returns>int</returns>
        public short GetMCXSEScripInfo(int f_nInstrumentType, string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice,
                                          ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The strike price is passed as a string and the expiry as an int, as
                            // the store expects.
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_nInstrumentType, f_strSymbol, f_nExpiryDate,
                                                                     f_strInstrument, f_strOptionType,
                                                                     f_strStrikePrice,
                                                                     ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }
                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfo(f_nInstrumentType, f_strSymbol, f_nExpiryDate,
                                                                     f_strInstrument, f_strOptionType,
                                                                     f_strStrikePrice,
                                                                     ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCXSE Scrip Info For IRD.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type: int</param>
        /// <param name="f_strSymbol">Input Parameter of type: string</param>
        /// <param name="f_nExpiryDate">Input Parameter of type: int</param>
        /// <param name="f_objTickerPlantMCXSEScripInfo">Input Parameter of type: CTickerPlantMCXSEScripInfo</param>
        /// <returns>int</returns>
        public short GetMCXSEScripInfoForIRD(int f_nInstrumentType, string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXSEScripInfo f_objTickerPlantMCXSEScripInfo)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The FAO path also calls the IRD-named lookup; only the lock held
                            // differs.
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfoForIRD(f_nInstrumentType, f_strSymbol, f_nExpiryDate, ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSEScripInfoForIRD(f_nInstrumentType, f_strSymbol, f_nExpiryDate, ref f_objTickerPlantMCXSEScripInfo);
                        }
                        break;
                    }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCX FAO symbol.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_strInstrument">Input Parameter of type : string</param>
        /// <param name="f_objArrayList">Input Parameter of type : ArrayList</param>
        /// <returns>int</returns>
        public short GetMCXSESymbol(int f_nInstrumentType, string f_strInstrument, ref ArrayList f_objArrayList)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // The symbols are appended to the caller's list under the lock.
                            m_objMCXSEFAOScripInfo.GetMCXSESymbol(f_nInstrumentType, f_strInstrument, ref f_objArrayList);
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            m_objMCXSEFAOScripInfo.GetMCXSESymbol(f_nInstrumentType, f_strInstrument, ref f_objArrayList);
                        }
                        break;
                    }
            }
            return 0;
        }

        #endregion

        #region MCXSE Quoteview

        /// <summary>
        /// Function is used to get Scrip Data info for MCXSE
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nIdentifierOfTheUnderlying">Input Parameter of type : int</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_objGetQuoteScripDataInfo">Input and Result Parameter of type : CGetQuoteScripDataInfo</param>
        /// <returns>int</returns>
        public short GetMCXSEFAOGetQuoteScripDataInfo(int f_nInstrumentType, int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // A failure is logged and returned as -1.
                            if (-1 == m_objMCXSEFAOScripInfo.GetMCXSEFAOGetQuoteScripDataInfo(f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate,
                                                               f_nStrikePrice, f_btOptionType,
                                                                ref f_objGetQuoteScripDataInfo))
                            {
                                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOGetQuoteScripDataInfo()",
                                    " GetMCXSEFAOGetQuoteScripDataInfo () Failed.", (short)6);
                                return -1;
                            }
                        }
                        break;
                    }

                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            if (-1 == m_objMCXSEFAOScripInfo.GetMCXSEFAOGetQuoteScripDataInfo(f_nInstrumentType, f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate,
                                                               f_nStrikePrice, f_btOptionType,
                                                                ref f_objGetQuoteScripDataInfo))
                            {
                                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOGetQuoteScripDataInfo()",
                                    " GetMCXSEFAOGetQuoteScripDataInfo () Failed.", (short)6);
                                return -1;
                            }
                        }
                        break;
                    }
            }
            return 0;
        }

        #endregion
        /// <summary>
        /// Function is used to get MCX FAO Strike Price.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_strSymbol">Input Parameter of type : string</param>
        /// <param name="f_strInstrument">Input Parameter of type : string</param>
        /// <param name="f_strOptionType">Input Parameter of type : string</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nArrayStrikePrices">Input and result Parameter of type : ArrayList</param>
        /// <returns>int</returns>
        public short GetMCXSEFAOStrikePrice(int f_nInstrumentType, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            switch (f_nInstrumentType)
            {
                case ((int)eInstrumentType.FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXFAOScrip)
                        {
                            // A strike-price lookup failure is logged with severity 17, and the
                            // method still returns 0.
                            if (-1 == m_objMCXSEFAOScripInfo.GetMCXSEFAOStrikePrice(f_nInstrumentType, f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                            {
                                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOStrikePrice()",
                                    "m_objMCXSEFAOScripInfo.GetMCXSEFAOStrikePrice() Failed.", (short)17);
                            }
                        }
                        break;
                    }
                case ((int)eInstrumentType.INTEREST_RATE_FUTURES_OPTIONS_TYPE):
                    {
                        lock (m_objMREMCXSXIRDScrip)
                        {
                            if (-1 == m_objMCXSEFAOScripInfo.GetMCXSEFAOStrikePrice(f_nInstrumentType, f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                            {
                                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEFAOStrikePrice()",
                                    "m_objMCXSEFAOScripInfo.GetMCXSEFAOStrikePrice() Failed.", (short)17);
                            }
                        }
                        break;
                    }
            }
            return 0;
        }
        #endregion

        #endregion

        #region IRD  for MCXSX

        /// <summary>
        /// To get Time stamp from MCXSX IRD Scrip Master Temproary Cache.
        /// </summary>
        /// <returns></returns>
        public int GetMCXSEIRDMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSXIRDScrip)
            {
                // The IRD timestamp is read from the FAO scrip store under the IRD lock, because
                // both kinds share one store.
                l_nLastUpdatedTime = m_objMCXSEFAOScripInfo.GetMaxMCXSEIRDLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to get MCXSE IRD Touchline Information.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <param name="f_objTickerPlantMCXSEIRDTouchline">Input and Result Parameter of type : CTickerPlantMCXSEIRDTouchline</param>
        /// <returns>int</returns>
        public short GetMCXSEIRDTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                          int f_nContractExpiry, int f_nStrikePrice,
                                          CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // IRD touchline reads are unlocked here, the same as FAO.
            if (-1 == m_objMCXSEIRDTouchline.GetMCXSEIRDTouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btOptionType, f_nContractExpiry, f_nStrikePrice, f_objTickerPlantMCXSEIRDTouchline))
                return -1;

            return 0;
        }

        /// <summary>
        /// Function is use to convert structure to class info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEIRDTouchline">Input Parameter of type : tagInfoFeedMCXSEIRDTouchline</param>
        /// <param name="f_objTickerPlantMCXSEIRDTouchline">Input and Result Parameter of type : CTickerPlantMCXSEIRDTouchline</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // The IRD additional info has its own store, separate from the FAO additional store,
            // even though the lookup key has the same seven fields.
            CTickerPlantMCXSEIRDAdditionalInfo l_objTickerPlantMCXSEIRDAdditionalInfo = new CTickerPlantMCXSEIRDAdditionalInfo();

            // This is read-only. The IRD additional store is not updated from this touchline here.
            m_objMCXSEIRDAdditionalInfo.GetMCXSEIRDAdditionalDetail((int)f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSEIRDTouchline.FTCode, (int)f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType, (int)f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry, (int)f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice, ref l_objTickerPlantMCXSEIRDAdditionalInfo);

            // The IRD conversion takes the looked-up additional info, whether or not a record was
            // found.
            if (-1 == m_objMCXSEIRDTouchline.ConvertStructToClassInfo(f_stInfoFeedMCXSEIRDTouchline, l_objTickerPlantMCXSEIRDAdditionalInfo, f_objTickerPlantMCXSEIRDTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                        " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is use to convert structure to class info for Additional info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEIRDAdditionalInfo">Input Parameter of type : tagInfoFeedMCXSEIRDAdditionalInfo</param>
        /// <param name="f_objTickerPlantMCXSEIRDAdditionalInfo">Input Parameter of type : CTickerPlantMCXSEIRDAdditionalInfo</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDAdditionalInfo f_stInfoFeedMCXSEIRDAdditionalInfo, CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            // The IRD additional conversion writes into the caller's object.
            if (-1 == m_objMCXSEIRDAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEIRDAdditionalInfo, f_objTickerPlantMCXSEIRDAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                        " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is use to convert Touchline structure to class info for IRD.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEIRDTouchline">Input Parameter of type : tagInfoFeedMCXSEIRDTouchline</param>
        /// <param name="f_objTickerPlantMCXSEIRDTouchline">Input Parameter of type : CTickerPlantMCXSEIRDTouchline</param>
        /// <param name="f_bNOMDFlag">Reference flag of NOMD</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIRDTouchline f_stInfoFeedMCXSEIRDTouchline, CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline, Boolean f_bNOMDFlag)
        {
            // This follows the same order as the FAO NOMD overload: update the IRD additional
            // store from the message, read it back, then convert.
            CTickerPlantMCXSEIRDAdditionalInfo l_objTickerPlantMCXSEIRDAdditionalInfo = new CTickerPlantMCXSEIRDAdditionalInfo();

            // The update comes before the read, so the additional values passed to the conversion
            // already reflect this message.
            m_objMCXSEIRDAdditionalInfo.AddOrUpdateMCXSEIRDAdditionalDetail(f_stInfoFeedMCXSEIRDTouchline);

            m_objMCXSEIRDAdditionalInfo.GetMCXSEIRDAdditionalDetail((int)f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSEIRDTouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSEIRDTouchline.FTCode, (int)f_stInfoFeedMCXSEIRDTouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXSEIRDTouchline.MCXSEOptionType, (int)f_stInfoFeedMCXSEIRDTouchline.MCXSEContractExpiry, (int)f_stInfoFeedMCXSEIRDTouchline.MCXSEStrikePrice, ref l_objTickerPlantMCXSEIRDAdditionalInfo);

            // The NOMD flag reaches the IRD touchline conversion unchanged.
            if (-1 == m_objMCXSEIRDTouchline.ConvertStructToClassInfo(f_stInfoFeedMCXSEIRDTouchline, l_objTickerPlantMCXSEIRDAdditionalInfo, f_objTickerPlantMCXSEIRDTouchline, f_bNOMDFlag))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                        " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is use to add and update touchine info.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEIRDTouchline">Input Parameter of type : CTickerPlantMCXSEIRDTouchline</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEIRDTouchline(CTickerPlantMCXSEIRDTouchline f_objTickerPlantMCXSEIRDTouchline)
        {
            // An IRD touchline write failure is logged and returned as -1.
            if (-1 == m_objMCXSEIRDTouchline.AddOrUpdateMCXSEIRDTouchline(f_objTickerPlantMCXSEIRDTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEIRDTouchline()",
                    " AddOrUpdateMCXSEIRDTouchline() Failed.", (short)17);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Function is use to add and update Additional info.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEIRDAdditionalInfo">Input Parameter of type : CTickerPlantMCXSEIRDAdditionalInfo</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEIRDAdditional(CTickerPlantMCXSEIRDAdditionalInfo f_objTickerPlantMCXSEIRDAdditionalInfo)
        {
            // The IRD additional record is inserted or replaced in the IRD additional store only.
            if (-1 == m_objMCXSEIRDAdditionalInfo.AddOrUpdateMCXSEIRDAdditionalDetail(f_objTickerPlantMCXSEIRDAdditionalInfo))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEIRDAdditional()",
                   " AddOrUpdateMCXSEIRDAdditionalDetail() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is use to Delete MCXSE Touchline info for IRD.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEIRDTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nContractExpiry, int f_nStrikePrice)
        {
            // An IRD touchline delete failure returns -1 without logging.
            if (-1 == m_objMCXSEIRDTouchline.DeleteMCXSEIRDTouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nContractExpiry, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// Function is use to Delete MCXSE  info for IRD Additional Info.
        /// </summary>
        /// <param name="f_nsegmentID">Input Parameter of type : int</param>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nContractExpiry">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEIRDAdditionalInfo(int f_nsegmentID, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nContractExpiry, int f_nStrikePrice)
        {
            // The IRD additional delete uses the same seven-field key as the IRD lookups.
            if (-1 == m_objMCXSEIRDAdditionalInfo.DeleteMCXSEIRDAdditionalInfo(f_nsegmentID, f_nInstrumentType, f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nContractExpiry, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Cleanup for the IRD Touchline.
        /// </summary>
        /// <returns></returns>
        public short CleanUpMCXSEIRD()
        {
            // Only the IRD touchline store is cleared. IRD additional info is left as it is.
            m_objMCXSEIRDTouchline.CleanUp();
            return 0;
        }
        #endregion

        #region  MCXSE  EQ        

        /// <summary>
        /// Function is used to Get MCXSE EQ Index Records from MCXSE Index Master Info.
        /// </summary>
        /// <param name="f_DataSetMCXSEIndexMaster">Output parameter of type Dataset</param>
        /// <returns></returns>
        public short GetMCXSEEQIndexDataSet(ref DataSet f_DataSetMCXSEIndexMaster)
        {
            // All index-master reads, file initialisation and timestamp queries share this lock,
            // so a file load blocks lookups until it finishes.
            lock (m_objMREMCXSEEQIndexMaster)
            {
                // The DataSet comes back through ref; on failure the result is -1 with no log
                // entry.
                if (-1 == m_objMCXSEIndexMasterInfo.GetMCXSEEQIndexDataSet(ref f_DataSetMCXSEIndexMaster))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Index Master Time Stamp.
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEIndexMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSEEQIndexMaster)
            {
                l_nLastUpdatedTime = m_objMCXSEIndexMasterInfo.GetMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// FUnction to intialise the MCXSE EQ Index Master Binary File.
        /// </summary>
        /// <param name="f_strFileName">Input parameter of Type string</param>
        /// <returns>int</returns>
        public short InitialiseMCXSEIndexMasterFileInfo(string f_strFileName)
        {
            // The master file is loaded while holding the category lock, so no lookup sees a
            // partly loaded master.
            lock (m_objMREMCXSEEQIndexMaster)
            {
                if (-1 == m_objMCXSEIndexMasterInfo.InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch()",
                        " InitializeMCXSEEQIndexMasterFileInfoForSymbolSearch() Failed.", (short)10);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE EQ Index Names from the Index Master.
        /// </summary>
        /// <param name="f_ArrayListMCXSEIndexMaster">Input And Result parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEEQIndexNames(ArrayList f_ArrayListMCXSEIndexMaster)
        {
            lock (m_objMREMCXSEEQIndexMaster)
            {
                // The names are appended to the caller's ArrayList, which is passed by value but
                // changed in place.
                if (-1 == m_objMCXSEIndexMasterInfo.GetMCXSEEQIndexNames(f_ArrayListMCXSEIndexMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Index Master Record.
        /// </summary>
        /// <param name="f_strSymbol">Input parameter of type String</param>
        /// <param name="f_objTickerPlantMCXSEEQIndexMasterInfo">Input and Result parameter of type CTickerPlantMCXSEEQIndexMasterInfo</param>
        /// <returns></returns>
        public short GetMCXSEIndexMasterRecord(string f_strSymbol, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            lock (m_objMREMCXSEEQIndexMaster)
            {
                // This looks up by symbol. The overload below looks up by segment, instrument type
                // and FT code.
                if (-1 == m_objMCXSEIndexMasterInfo.GetMCXSEIndexMasterRecord(f_strSymbol, ref f_objTickerPlantMCXSEEQIndexMasterInfo))
                {
                    return -1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Function is used to Get MCXSE Index Master Record.
        /// </summary>
        /// <param name="f_nSegmentId">Input parameter of type int</param>
        /// <param name="f_nInstrumenttype">Input parameter of type int</param>
        /// <param name="f_nFTCode">Input parameter of type int</param>
        /// <param name="f_objTickerPlantMCXSEEQIndexMasterInfo">Input And Result parameter of type CTickerPlantMCXSEEQIndexMasterInfo</param>
        /// <returns></returns>
        public short GetMCXSEIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, ref CTickerPlantMCXSEEQIndexMasterInfo f_objTickerPlantMCXSEEQIndexMasterInfo)
        {
            lock (m_objMREMCXSEEQIndexMaster)
            {
                if (-1 == m_objMCXSEIndexMasterInfo.GetMCXSEIndexMasterRecord(f_nSegmentId, f_nInstrumenttype, f_nFTCode, ref f_objTickerPlantMCXSEEQIndexMasterInfo))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Index Master Record.
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Input parameter of Type CTickerPlantPortFolioInfo</param>
        /// <param name="f_objLinkListMCXSEEQIndexMaster">Output parameter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXSEEQIndexMaster)
        {
            lock (m_objMREMCXSEEQIndexMaster)
            {
                // The index-master rows are added to the caller's linked list.
                if (-1 == m_objMCXSEIndexMasterInfo.GetMCXSEIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListMCXSEEQIndexMaster))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEIndexMasterInfo()",
                    " GetMCXSEIndexMasterInfo() Failed.", (short)10);
                    return -1;
                }
            }

            return 0;

        }

        /// <summary>
        /// Function is used to Get MCXSE Index Record.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter  of type Int</param>
        /// <param name="f_objTickerPlantMCXSEIndex">Input and Result Parameter of type CTickerPlantMCXSEIndex </param>
        /// <returns></returns>
        public short GetMCXSEIndexInfoRecord(int f_nFTCode, CTickerPlantMCXSEIndex f_objTickerPlantMCXSEIndex)
        {
            // Index quote records live in m_objMCXSEIndexInfo but are read under the index-master
            // lock. Writes through AddOrUpdateMCXSEIndexInfo take no lock here.
            lock (m_objMREMCXSEEQIndexMaster)
            {
                if (-1 == m_objMCXSEIndexInfo.GetMCXSEIndexInfoRecord(f_nFTCode, f_objTickerPlantMCXSEIndex))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to delete the MCXSE Index Record from the Hashtable.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of Type Int. FTCode of the Index.</param>
        /// <returns></returns>
        public short DeleteMCXSEEQIndexInfoRecord(int f_nFTCode)
        {
            // This delete holds the same index-master lock as GetMCXSEIndexInfoRecord, so a read
            // in progress under that lock finishes before the delete starts.
            lock (m_objMREMCXSEEQIndexMaster)
            {
                if (-1 == m_objMCXSEIndexInfo.DeleteMCXSEEIndicesRecord(f_nFTCode))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to delete MCXSE Index Additional Info record from the Hashtable.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. FTCode of the Index.</param>
        /// <returns></returns>
        public short DeleteMCXSEEQIndexAdditionalInfoRecord(int f_nFTCode)
        {
            // Index additional info is deleted without any category lock.
            if (-1 == m_objMCXSEIndexAdditionalInfo.DeletAdditionalInfo(f_nFTCode))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to add or Update MCXSE Index Info Record.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEindex">Input Parameter of type CTickerPlantMCXSEIndex</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEIndexInfo(CTickerPlantMCXSEIndex f_objTickerPlantMCXSEindex)
        {
            // No lock is taken here, unlike the index read and delete above.
            if (-1 == m_objMCXSEIndexInfo.AddorUpdate(f_objTickerPlantMCXSEindex))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEIndexInfo()",
                    " AddOrUpdateMCXSEIndexInfo() Failed.", (short)6);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Index FT Code Link Master Time Stamp
        /// </summary>
        /// <returns></returns>
        public int GetMCXSEIndexFTCodeMaxLastUpdateTime()
        {
            // This timestamp is read without the FT-code link-master lock that
            // GetMCXSEIndexFTCodeLinkMasterList holds.
            return m_objMCXSEIndexFTCodeMasterInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Function is used to Get MCXSE Index Link List
        /// </summary>
        /// <param name="f_nIndexFTCode">Input Parameter of type int</param>
        /// <param name="f_objMCXSEIndexFTCodeLinkMasterList">Output Parameter of type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEIndexFTCodeLinkMasterList(int f_nIndexFTCode, ref CLINKLIST f_objMCXSEIndexFTCodeLinkMasterList)
        {
            // Link-master lookups are serialised on their own lock, separate from the index-master
            // lock.
            lock (m_objMREMCXSEEQIndexFTCodeLinkMaster)
            {
                if (-1 == m_objMCXSEIndexFTCodeMasterInfo.GetMCXSEIndexFTCodeLinkMasterList(f_nIndexFTCode, ref f_objMCXSEIndexFTCodeLinkMasterList))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetNSEIndexFTCodeLinkMasterList()", "GetMCXSEIndexFTCodeLinkMasterList() Failed.", (short)10);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to convert structure to class info
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQIndicatorResponseMsg">Input parameter of Type 'tagInfoFeedMCXSEEQIndicatorResponseMsg'</param>
        /// <param name="f_objTickerPlantMCXSEEQAdditional">Ref Input and Result parameter of Type 'CTickerPlantMCXSEEQAdditional'</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQIndicatorResponseMsg f_stInfoFeedMCXSEEQIndicatorResponseMsg, ref CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            // The EQ indicator conversion fills the caller's object through ref.
            if (-1 == m_objMCXSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQIndicatorResponseMsg, ref f_objTickerPlantMCXSEEQAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", "ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to get EQ Equity Series.
        /// </summary>
        /// <param name="f_objMCXSEEQGroupSeriesArrayList">Output parameter of Type 'ArrayList'</param>
        /// <returns></returns>
        public short GetMCXSEEQGroup(ref ArrayList f_objMCXSEEQGroupSeriesArrayList)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The group lookup reuses the equity-series store method, so it returns the same
                // list as GetMCXSEEquitySeries.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEquitySeries(ref f_objMCXSEEQGroupSeriesArrayList))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEEQGroup()",
                        " GetMCXSEEquitySeries() Failed.", (short)17);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCX EQ Cash Series.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type int.</param>
        /// <param name="f_strSeries">Output Parameter of type string.</param>
        /// <returns></returns>
        public short GetMCXSEEquitySeries(int f_nFTCode, ref string f_strSeries)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The series for one FT code comes back through ref.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEquitySeries(f_nFTCode, ref f_strSeries))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCX EQ Cash Series.
        /// </summary>
        /// <param name="f_ArrayListSeries">Output Parameter of type System.Collections.ArrayList.</param>
        /// <returns></returns>
        public short GetMCXSEEquitySeries(ref System.Collections.ArrayList f_ArrayListSeries)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEquitySeries(ref f_ArrayListSeries))
                {
                    return -1;
                }
            }

            // The market-breadth series are appended to the same list after the equity series.
            // This call runs after the equity-scrip lock is released and under the
            // market-breadth lock.
            lock (m_objMREMCXSEMB)
            {
                if (-1 == m_objMarketBreadthMasterInfo.GetSeries(ref f_ArrayListSeries))
                {
                    return -1;
                }
            }

            // Sorting the Series List
            f_ArrayListSeries.Sort();

            return 0;
        }

        /// <summary>
        /// Function is Used to Get Series.
        /// </summary>
        /// <param name="f_nFTCode">Input Paramter of type Int. FTCode of the scrip</param>
        /// <param name="f_strSeries">OutPut Parameter of Ttype string. Scrips Series </param>
        /// <returns></returns>
        public short GetMCXSEEquitySeriesForEQ_BE_DR(int f_nFTCode, ref string f_strSeries)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // This and GetSeriesForFTCode call the same store method.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEquitySeriesForEQ_BE_DR(f_nFTCode, ref f_strSeries))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to get MCX EQ BE Symbol for Quick Watch.
        /// </summary>
        /// <param name="f_strSeries">Input Parameter of type string. 'BE' Series name of the scrip</param>
        /// <param name="f_strSymbolArraylist">Ouput Parameter of type System.Collections.ArrayList.</param>
        /// <returns></returns>
        public short GetMCXSEEQ_BESymbolforQuickWatch(string f_strSeries, ref System.Collections.ArrayList f_strSymbolArraylist)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The series chosen by the caller selects which symbols are returned.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQSymbolforQuickWatch(f_strSeries, ref f_strSymbolArraylist))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEEQ_BESymbolforQuickWatch()",
                        "GetMCXSEEQSymbolforQuickWatch() Failed.", (short)10);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to GetMCXSEEQScrip.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. Scrip FTCode.</param>
        /// <param name="f_btSeries">Input Parameter of type Byte Array. Series.</param>
        /// <param name="f_nMarketType">Input Parameter of type Int. Market Type</param>
        /// <param name="f_objTickerPlantMCXSEEQScripInfo">Output Parameter of type CTickerPlantMCXSEEQScripInfo</param>
        /// <returns></returns>
        public short GetMCXSEEQScrip(int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref CTickerPlantMCXSEEQScripInfo f_objTickerPlantMCXSEEQScripInfo)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The key is FT code, series bytes and market type.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQScrip(f_nFTCode, f_btSeries, f_nMarketType, ref f_objTickerPlantMCXSEEQScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to GetMCXSEEQScrip.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. Scrip FTCode.</param>
        /// <param name="f_btSeries">Input Parameter of type Byte Array. Series.</param>
        /// <param name="f_nMarketType">Input Parameter of type Int. Market Type</param>
        /// <param name="f_dsMCXSEDataInfo">Output Parameter of type DataSet.</param>
        /// <param name="f_strScripKey">Output Parameter of type String.</param>
        /// <returns></returns>
        public short GetMCXSEEQScrip(int f_nFTCode, byte[] f_btSeries, short f_nMarketType, ref DataSet f_dsMCXSEDataInfo, ref string f_strScripKey)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                try
                {
                    // This overload returns a DataSet and the scrip key string. Any exception is
                    // turned into -1 without a log entry.
                    if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQScrip(f_nFTCode, f_btSeries, f_nMarketType, ref f_dsMCXSEDataInfo, ref f_strScripKey))
                    {
                        return -1;
                    }
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEEQ Sector Info Record
        /// </summary>
        /// <param name="f_objFTCodeArrayList">Input Parameter for ArrayList of FTCode</param>
        /// <param name="f_btSeries">Input Paramter for Series</param>
        /// <param name="f_strUserSearchSymbol">Input Parameter for User Search Symbol</param>
        /// <param name="f_objMCXSEEQScripMasterLinkList">Output Parameter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEEQSectorInfoLinkList(ArrayList f_objFTCodeArrayList, byte[] f_btSeries, string f_strUserSearchSymbol, ref CLINKLIST f_objMCXSEEQScripMasterLinkList)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The FT-code list, series and search symbol together filter which records are
                // added.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQSectorInfoLinkList(f_objFTCodeArrayList, f_btSeries, f_strUserSearchSymbol, ref f_objMCXSEEQScripMasterLinkList))
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Function is used to Get MCXSEEQ All Info Records
        /// </summary>
        /// <param name="f_objGetTickerPlantPortFolioInfo">Input Parameter of Type CTickerPlantPortFolioInfo</param>
        /// <param name="f_objMCXSEEQScripMasterLinkList">Output Parameter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEEQAllInfoLinkList(CTickerPlantPortFolioInfo f_objGetTickerPlantPortFolioInfo, ref CLINKLIST f_objMCXSEEQScripMasterLinkList)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The portfolio info picks the records that are added to the caller's list.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQAllInfoLinkList(f_objGetTickerPlantPortFolioInfo, ref f_objMCXSEEQScripMasterLinkList))
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Function is used to GetMCXSEEQMarketBreadthMasterRecord.
        /// </summary>
        /// <param name="f_nFtCode">Input Parameter of type Int. Scrip FTCode</param>
        /// <param name="f_btSeries">Input Parameter of type Byte Array. Series.</param>
        /// <param name="f_objTickerPlantEquityMarketBreadthIndicatorInfo">Output Parameter of type CTickerPlantEquityMarketBreadthIndicatorInfo</param>
        /// <returns></returns>
        public short GetMCXSEEQMarketBreadthMasterRecord(int f_nFtCode, byte[] f_btSeries, ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            lock (m_objMREMCXSEMB)
            {
                // The market-breadth record is looked up by FT code and series.
                if (-1 == m_objMarketBreadthMasterInfo.GetMCXSEEQMarketBreadthMasterRecord(f_nFtCode, f_btSeries, ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to GetMCXSEEQMarketBreadthMasterRecord.
        /// </summary>
        /// <param name="f_strSymbol">Input Parameter of type string. Scrip Symbol</param>
        /// <param name="f_objTickerPlantEquityMarketBreadthIndicatorInfo">Output Parameter of type CTickerPlantEquityMarketBreadthIndicatorInfo</param>
        /// <returns></returns>
        public short GetMCXSEEQMarketBreadthMasterRecord(string f_strSymbol, ref CTickerPlantEquityMarketBreadthIndicatorInfo f_objTickerPlantEquityMarketBreadthIndicatorInfo)
        {
            lock (m_objMREMCXSEMB)
            {
                // This looks up by symbol only.
                if (-1 == m_objMarketBreadthMasterInfo.GetMCXSEEQMarketBreadthMasterRecord(f_strSymbol, ref f_objTickerPlantEquityMarketBreadthIndicatorInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEEQ Market Breadth Master Info
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Input Parameter of Type CTickerPlantPortFolioInfo</param>
        /// <param name="f_objLinkListMCXSEEQIndexMaster">Output Parameter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEEQMarketBreadthMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXSEEQIndexMaster)
        {
            lock (m_objMREMCXSEMB)
            {
                // Market-breadth rows go into the caller's list under the market-breadth lock.
                if (-1 == m_objMarketBreadthMasterInfo.GetMCXSEEQMarketBreadthMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListMCXSEEQIndexMaster))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Function is used to GetMBSeries
        /// </summary>
        /// <param name="f_objArraySeries">Output parameter of Type 'ArrayList'</param>
        /// <returns></returns>
        public short GetMBSeries(ref ArrayList f_objArraySeries)
        {
            lock (m_objMREMCXSEMB)
            {
                // Unlike GetMCXSEEquitySeries, this locks the market-breadth store and does not
                // sort.
                if (-1 == m_objMarketBreadthMasterInfo.GetSeries(ref f_objArraySeries))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMBSeries()",
                    "GetSeries() Failed.", (short)17);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEEQ Market Breadth Names
        /// </summary>
        /// <param name="f_strSeries">Input Parameter for Series</param>
        /// <param name="f_ArrayListMCXSEEQMBNames">Output Parameter for ArrayList of Type 'ArrayList'</param>
        /// <returns></returns>
        public short GetMCXSEEQMarketBreadthNames(string f_strSeries, ArrayList f_ArrayListMCXSEEQMBNames)
        {
            lock (m_objMREMCXSEMB)
            {
                // The names for the given series are appended to the caller's list.
                if (-1 == m_objMarketBreadthMasterInfo.GetMCXSEEQMarketBreadthNames(f_strSeries, f_ArrayListMCXSEEQMBNames))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to initialize the MCXSE EQ Scrip Master File binary info
        /// </summary>
        /// <param name="f_strFileName">Input parameter of type string</param>
        /// <returns></returns>
        public short InitialiseMCXSEEQScripMasterFileInfo(string f_strFileName)
        {
            // The EQ scrip master load holds the EQ scrip lock for its whole duration.
            lock (m_objMREMCXSEEQScrip)
            {
                if (-1 == m_objMCXSEEQScripInfo.InitializeMCXSEEQScripMasterFileInfoForSymbolSearch(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " InitialiseMCXSEEQScripMasterFileInfo()",
                    " InitializeMCXSEEQScripMasterFileInfoForSymbolSearch() Failed.", (short)17);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Market Breadth Master Time Stamp.
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEEQMBMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSEMB)
            {
                // This is read under the market-breadth lock so it is consistent with file loads.
                l_nLastUpdatedTime = m_objMarketBreadthMasterInfo.GetMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to Get MCXSE EQ Scrip Master Time Stamp.
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEEQMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSEEQScrip)
            {
                // This is read under the EQ scrip lock, which the EQ file load and update also
                // hold.
                l_nLastUpdatedTime = m_objMCXSEEQScripInfo.GetMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to Check MCXSEDEBT received file size is proper or not.
        /// </summary>
        /// <param name="f_nFileSize">Input Parameter of type Long. MCXSEDEBT Received File Size.</param>
        /// <returns></returns>
        public short CheckMCXSEDEBTFileSizeIntegrity(long f_nFileSize)
        {
            // File-size checks call the store directly with no lock.
            return m_objMCXSEDEBTScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Function is used to Check MCXSEEQ received file size is proper or not.
        /// </summary>
        /// <param name="f_nFileSize">Input Parameter of type Long. MCXSEEQ Received File Size.</param>
        /// <returns></returns>
        public short CheckMCXSEEQFileSizeIntegrity(long f_nFileSize)
        {
            // The EQ file-size check takes no lock, the same as the DEBT check above.
            return m_objMCXSEEQScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Function is used to Get Temp Max Last Update Time for MCXSE EQ.
        /// </summary>
        /// <returns>Returns a Int</returns>
        public int GetTempMCXSEEQMaxLastUpdateTime()
        {
            // This reads the temporary max time under the EQ scrip lock, the lock the EQ
            // incremental update holds.
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSEEQScrip)
            {
                l_nLastUpdatedTime = m_objMCXSEEQScripInfo.GetMCXSEEQTempMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to Get Temp Min Last Update Time for MCXSE EQ.
        /// </summary>
        /// <returns>Returns a Int</returns>
        public int GetTempMCXSEEQMinLastUpdateTime()
        {
            // This reads the temporary min time. It pairs with the max above, and both are read
            // under the EQ scrip lock.
            int l_nMinLastUpdateTime = 0;
            lock (m_objMREMCXSEEQScrip)
            {
                l_nMinLastUpdateTime = m_objMCXSEEQScripInfo.GetMCXSEEQTempMinLastUpdateTime();
            }
            return l_nMinLastUpdateTime;
        }

        /// <summary>
        /// Function is used to UpdateMCXSEEQScripMasterIncrementalFileInfo.
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string. FileName.</param>
        /// <returns></returns>
        public short UpdateMCXSEEQScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The incremental update holds the same lock as the EQ lookups, so readers see the
            // master either before or after the whole update.
            lock (m_objMREMCXSEEQScrip)
            {
                if (-1 == m_objMCXSEEQScripInfo.UpdateMCXSEEQScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " UpdateMCXSEEQScripMasterIncrementalFileInfo()",
                        " UpdateMCXSEEQScripMasterIncrementalFileInfo() Failed.", (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to intialize the MCXSE MB Master File binary info
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string</param>
        /// <returns></returns>
        public short InitialiseMCXSEMarketBreadthMasterFileInfo(string f_strFileName)
        {
            // Market-breadth file loading is serialised with the market-breadth lookups on
            // m_objMREMCXSEMB.
            lock (m_objMREMCXSEMB)
            {
                if (-1 == m_objMarketBreadthMasterInfo.InitializeMCXSEMBFileInfoForSymbolSearch(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " InitialiseMCXSEMarketBreadthMasterFileInfo()",
                    "InitializeMCXSEMBFileInfoForSymbolSearch() Failed.", (short)17);
                    return -1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Function is used to get MCXSE EQ Scrip For Quick watch
        /// </summary>
        /// <param name="f_strGroupSeries">Input Paramter of type string</param>
        /// <param name="f_strSymbol">Input Parameter of type string</param>
        /// <param name="f_objTickerPlantMCXSEEQScripInfo">Input and Result Parameter of type CTickerPlantMCXSEEQScripInfo</param>
        /// <returns></returns>
        public short GetMCXSEEQScripForQuickWatch(string f_strGroupSeries, string f_strSymbol, ref CTickerPlantMCXSEEQScripInfo f_objTickerPlantMCXSEEQScripInfo)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // The lookup is by group series and symbol.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQScripForQuickWatch(f_strGroupSeries, f_strSymbol, ref f_objTickerPlantMCXSEEQScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEEQ Touchline Record
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter ts of type int</param>
        /// <param name="f_btSeries">Input Parameter ts of type byte[]</param>
        /// <param name="f_nMarketType">Input Parameter of type short</param>
        /// <param name="f_objTickerPlantMCXSEEQTouchline">Input parameter of type CTickerPlantMCXSEEQTouchline</param>
        /// <returns></returns>
        public short GetMCXSEEQTouchlineRecord(int f_nFTCode, byte[] f_btSeries, short f_nMarketType, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            // EQ touchline reads take no lock here.
            if (-1 == m_objMCXSEEQTouchline.GetMCXSETouchlineInfo(f_nFTCode, f_btSeries, f_nMarketType, f_objTickerPlantMCXSEEQTouchline))
                return -1;
            return 0;
        }

        /// <summary>
        /// Function is use to Delete MCXSE Touchline info for EQ.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_btSeries">Input Parameter of type : byte[]</param>
        /// <param name="f_nMarketType">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEEQTouchlineInfo(int f_nFTCode, byte[] f_btSeries, short f_nMarketType)
        {
            // The key is FT code, series and market type, the same as the lookup.
            if (-1 == m_objMCXSEEQTouchline.DeleteMCXSETouchlineInfo(f_nFTCode, f_btSeries, f_nMarketType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is use to Delete MCXSE  info for EQ Additional Info.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_btSeries">Input Parameter of type : byte[]</param>
        /// <param name="f_nMarketType">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEEQAdditionalInfo(int f_nFTCode, byte[] f_btSeries, short f_nMarketType)
        {
            // The EQ additional delete uses the same three-field key.
            if (-1 == m_objMCXSEEQAdditionalInfo.DeleteAdditionalInfo(f_nFTCode, f_btSeries, f_nMarketType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Convert MCXSEEQ StructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQAdditionalInfo">Input Parameter of type tagInfoFeedMCXSEEQAdditionalInfo</param>
        /// <param name="f_objTickerPlantMCXSEEQAdditional">Input and Result Parameter of type CTickerPlantMCXSEEQAdditional</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQAdditionalInfo f_stInfoFeedMCXSEEQAdditionalInfo, CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            // This converts into the caller's EQ additional object.
            if (-1 == m_objMCXSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQAdditionalInfo, f_objTickerPlantMCXSEEQAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to AddMCXSEEQAdditionalInfo.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEEQAdditional">Input Parameter of type 'CTickerPlantMCXSEEQAdditional'</param>
        /// <returns></returns>
        public short AddMCXSEEQAdditionalInfo(CTickerPlantMCXSEEQAdditional f_objTickerPlantMCXSEEQAdditional)
        {
            // Inserts or replaces the EQ additional record, with no category lock.
            if (-1 == m_objMCXSEEQAdditionalInfo.AddOrUpdateMCXSEAdditionalDetail(f_objTickerPlantMCXSEEQAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddMCXSEEQAdditionalInfo()",
                    " AddOrUpdateMCXSEAdditionalDetail() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to AddMCXSEDEBTAdditionalInfo
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEDEBTAdditional">Input Parameter of type 'CTickerPlantMCXSEDEBTAdditional'</param>
        /// <returns></returns>
        public short AddMCXSEDEBTAdditionalInfo(CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            // Inserts or replaces the DEBT additional record, with no category lock.
            if (-1 == m_objMCXSEDEBTAdditionalInfo.AddOrUpdateMCXSEDEBTAdditionalDetail(f_objTickerPlantMCXSEDEBTAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddMCXSEDEBTAdditionalInfo()", " AddOrUpdateMCXSEAdditionalDetail() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Convert Structure To Class Info.
        /// </summary>
        /// <param name="f_objMCXSEEQAdditional">Input Paramter of type 'CTickerPlantMCXSEEQAdditional'</param>
        /// <param name="f_objTickerPlantMCXSEEQTouchline">Input and Result Paramter of type 'CTickerPlantMCXSEEQTouchline'</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(CTickerPlantMCXSEEQAdditional f_objMCXSEEQAdditional, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            // Builds the EQ touchline from an already converted additional object, with no struct
            // involved.
            if (-1 == m_objMCXSEEQTouchline.ConvertStructToClassInfo(f_objMCXSEEQAdditional, f_objTickerPlantMCXSEEQTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to add or Update MCXSEEQ Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEEQTouchline">Input Parameter of type CTickerPlantMCXSEEQTouchline</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEEQTouchlineInfo(CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {
            // An EQ touchline write failure is logged and returned as -1.
            if (-1 == m_objMCXSEEQTouchline.AddOrUpdateMCXSETouchline(f_objTickerPlantMCXSEEQTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEEQTouchlineInfo()",
                    " AddOrUpdateMCXSETouchline() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert Structure To Class Info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQTouchline">Input Paramter of type 'tagInfoFeedMCXSEEQTouchline'</param>
        /// <param name="f_objTickerPlantMCXSEEQTouchline">Input and Result Paramter of type 'CTickerPlantMCXSEEQTouchline'</param>
        /// <param name="f_bNoMDFlag">Input Parameter of Type Boolean. Indicates whether to update the Depth or not.</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline, Boolean f_bNoMDFlag)
        {
            // EQ additional info is keyed by FT code, series and market type, not the seven-field
            // derivative key.
            CTickerPlantMCXSEEQAdditional l_objTickerPlantMCXSEEQAdditional = new CTickerPlantMCXSEEQAdditional();
            // The lookup result is not checked, so the touchline is converted even when no
            // additional record exists for this scrip.
            m_objMCXSEEQAdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSEEQTouchline.FTCode, f_stInfoFeedMCXSEEQTouchline.Series, (short)f_stInfoFeedMCXSEEQTouchline.MarketType, ref l_objTickerPlantMCXSEEQAdditional);
            if (-1 == m_objMCXSEEQTouchline.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQTouchline, l_objTickerPlantMCXSEEQAdditional, f_objTickerPlantMCXSEEQTouchline, f_bNoMDFlag))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert MCXSE Index StructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQIndex">Input Parameter of type tagInfoFeedMCXSEIndex</param>
        /// <param name="f_objTickerPlantMCXSEEQIndex">Input and Result Parameter of type CTickerPlantMCXSEIndex</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEIndex f_stInfoFeedMCXSEEQIndex, CTickerPlantMCXSEIndex f_objTickerPlantMCXSEEQIndex)
        {
            // Index additional info is keyed by FT code alone.
            CTickerPlantMCXSEEQIndexAdditionalInfo l_objTickerPlantMCXSEIndexAdditionalInfo = new CTickerPlantMCXSEEQIndexAdditionalInfo();

            // The lookup result is not checked. The index conversion runs whether or not a stored
            // additional record was found.
            m_objMCXSEIndexAdditionalInfo.GetAdditionalDetail((int)f_stInfoFeedMCXSEEQIndex.FTCode, ref l_objTickerPlantMCXSEIndexAdditionalInfo);

            if (-1 == m_objMCXSEIndexInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQIndex, l_objTickerPlantMCXSEIndexAdditionalInfo, f_objTickerPlantMCXSEEQIndex))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", "ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Function is used to convert structure to class info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQTouchline">Input Parameter of Type tagInfoFeedMCXSEEQTouchline</param>
        /// <param name="f_objTickerPlantMCXSEEQTouchline">Input and Result Parameter of type CTickerPlantMCXSEEQTouchline</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQTouchline f_stInfoFeedMCXSEEQTouchline, CTickerPlantMCXSEEQTouchline f_objTickerPlantMCXSEEQTouchline)
        {

            // This overload has no NOMD flag and calls the three-argument touchline conversion;
            // otherwise it reads additional info the same way.
            CTickerPlantMCXSEEQAdditional l_objTickerPlantMCXSEEQAdditional = new CTickerPlantMCXSEEQAdditional();
            m_objMCXSEEQAdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSEEQTouchline.FTCode, f_stInfoFeedMCXSEEQTouchline.Series, (short)f_stInfoFeedMCXSEEQTouchline.MarketType, ref l_objTickerPlantMCXSEEQAdditional);
            if (-1 == m_objMCXSEEQTouchline.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQTouchline, l_objTickerPlantMCXSEEQAdditional, f_objTickerPlantMCXSEEQTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert MCXSEEQ Index Additional StructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEEQIndexAdditionalInfo">Input Parameter of type tagInfoFeedMCXSEEQIndexAdditionalInfo</param>
        /// <param name="f_objTickerPlantMCXSEEQIndexAdditional">Input and Result Parameter of type CTickerPlantMCXSEEQIndexAdditionalInfo</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEEQIndexAdditionalInfo f_stInfoFeedMCXSEEQIndexAdditionalInfo, CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditional)
        {
            // The index additional message is converted by the EQ additional store, not the index
            // additional store.
            if (-1 == m_objMCXSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEEQIndexAdditionalInfo, f_objTickerPlantMCXSEEQIndexAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to AddMCXSEEQIndicesAdditionalInfo.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEEQIndexAdditional">Input Parameter of type 'CTickerPlantMCXSEEQIndexAdditionalInfo'</param>
        /// <returns></returns>
        public short AddMCXSEEQIndicesAdditionalInfo(CTickerPlantMCXSEEQIndexAdditionalInfo f_objTickerPlantMCXSEEQIndexAdditional)
        {
            // A failure here returns -1 without logging.
            if (-1 == m_objMCXSEIndexAdditionalInfo.AddOrUpdateMCXSEEQIndexAdditionalDetail(f_objTickerPlantMCXSEEQIndexAdditional))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEEQGetQuoteScripDataInfo
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. Scrip FTCode</param>
        /// <param name="f_strSeries">Input Parameter of type string. Series.</param>
        /// <param name="f_objGetQuoteScripDataInfo">Output Parameter of type CGetQuoteScripDataInfo</param>
        /// <returns></returns>
        public short GetMCXSEEQGetQuoteScripDataInfo(int f_nFTCode, string f_strSeries, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // A failure is logged with severity 17 and returned as -1.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEQGetQuoteScripDataInfo(f_nFTCode, f_strSeries, ref f_objGetQuoteScripDataInfo))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEEQGetQuoteScripDataInfo()",
                    "GetMCXSEEQGetQuoteScripDataInfo() Failed.", (short)17);
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get Series
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. Scrip FTCode</param>
        /// <param name="f_strSeries">Output Parameter of type String. Scrips Series.</param>
        /// <returns></returns>
        public short GetSeriesForFTCode(int f_nFTCode, ref string f_strSeries)
        {
            lock (m_objMREMCXSEEQScrip)
            {
                // This is the same lookup as GetMCXSEEquitySeriesForEQ_BE_DR.
                if (-1 == m_objMCXSEEQScripInfo.GetMCXSEEquitySeriesForEQ_BE_DR(f_nFTCode, ref f_strSeries))
                {
                    return -1;
                }
            }
            return 0;
        }

        #endregion

        #region MCXSE IRF EQ  DEBT
        
        /// <summary>
        /// Function is used to Get MCXSEDEBT Max LastUpdateTime
        /// </summary>
        /// <returns></returns>
        public int GetMCXSEDEBTMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;

            lock (m_objMREMCXSEDEBTScrip)
            {
                // The DEBT "max" timestamp here comes from the store's temporary max value, not
                // from a separate final value.
                l_nLastUpdatedTime = m_objMCXSEDEBTScripInfo.GetMCXSEDEBTTempMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to Get Temp Min Last Update Time.
        /// </summary>
        /// <returns>Returns a Int</returns>
        public int GetTempMCXSEDEBTMinLastUpdateTime()
        {
            int l_nMinLastUpdateTime = 0;

            lock (m_objMREMCXSEDEBTScrip)
            {
                // The DEBT temporary min time is read under the DEBT lock.
                l_nMinLastUpdateTime = m_objMCXSEDEBTScripInfo.GetMCXSEDEBTTempMinLastUpdateTime();
            }

            return l_nMinLastUpdateTime;
        }


        /// <summary>
        /// Function is used to UpdateMCXSEDEBTScripMasterIncrementalFileInfo.
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string. FileName.</param>
        /// <returns></returns>
        public short UpdateMCXSEDEBTScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The DEBT incremental update holds the DEBT lock, so DEBT lookups wait until it is
            // complete.
            lock (m_objMREMCXSEDEBTScrip)
            {
                if (-1 == m_objMCXSEDEBTScripInfo.UpdateMCXSEDEBTScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " UpdateMCXSEDEBTScripMasterIncrementalFileInfo()",
                        " UpdateMCXSEDEBTScripMasterIncrementalFileInfo() Failed.", (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Convert structure to Class Information.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEDEBTAdditionalInfo">Input Parameter of type tagInfoFeedMCXSEDEBTAdditionalInfo</param>
        /// <param name="f_objTickerPlantMCXSEDEBTAdditional">Input and Result Parameter of type CTickerPlantMCXSEDEBTAdditional</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDEBTAdditionalInfo f_stInfoFeedMCXSEDEBTAdditionalInfo, CTickerPlantMCXSEDEBTAdditional f_objTickerPlantMCXSEDEBTAdditional)
        {
            // The DEBT additional conversion writes into the caller's object.
            if (-1 == m_objMCXSEDEBTAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEDEBTAdditionalInfo, f_objTickerPlantMCXSEDEBTAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Convert structure to Class Information.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEDEBTTouchline">Input Parameter of type tagInfoFeedMCXSEDEBTTouchline</param>
        /// <param name="f_objTickerPlantMCXSEDEBTTouchline">Input and Result Parameter of type CTickerPlantMCXSEDEBTTouchline</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDEBTTouchline f_stInfoFeedMCXSEDEBTTouchline, CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            // DEBT additional info is keyed by FT code and unique instrument identifier only.
            CTickerPlantMCXSEDEBTAdditional l_objTickerPlantMCXSEDEBTAdditional = new CTickerPlantMCXSEDEBTAdditional();
            // The lookup's return value is ignored, so the conversion always runs.
            m_objMCXSEDEBTAdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSEDEBTTouchline.FTCode, (int)f_stInfoFeedMCXSEDEBTTouchline.UniqueInstrumentIdentifier, ref l_objTickerPlantMCXSEDEBTAdditional);
            if (-1 == m_objMCXSEDEBTTouchline.ConvertStructToClassInfo(f_stInfoFeedMCXSEDEBTTouchline, l_objTickerPlantMCXSEDEBTAdditional, f_objTickerPlantMCXSEDEBTTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert Structure to class Info.
        /// </summary>
        /// <param name="f_objMCXSEDEBTAdditional">Input Parameter of type CTickerPlantMCXSEDEBTAdditional</param>
        /// <param name="f_objTickerPlantMCXSEDEBTTouchline">Input and Result Parameter Of type CTickerPlantMCXSEDEBTTouchline</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(CTickerPlantMCXSEDEBTAdditional f_objMCXSEDEBTAdditional, CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            // Builds the DEBT touchline from the additional object alone.
            if (-1 == m_objMCXSEDEBTTouchline.ConvertStructToClassInfo(f_objMCXSEDEBTAdditional, f_objTickerPlantMCXSEDEBTTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to add or Update MCXSEDEBT Touchline Info
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEDEBTTouchline">Input Parameter of type CTickerPlantMCXSEDEBTTouchline</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEDEBTTouchlineInfo(CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            // A DEBT touchline write failure is logged and returned as -1.
            if (-1 == m_objMCXSEDEBTTouchline.AddOrUpdateMCXSETouchline(f_objTickerPlantMCXSEDEBTTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEDEBTTouchlineInfo()",
                    " AddOrUpdateMCXSETouchline() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        #region Get Functions
        /// <summary>
        /// Function is used to Get MCXSEDEBTISIN
        /// </summary>
        /// <param name="f_ArrayListISIN">Input and Result Parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDEBTISIN(ref ArrayList f_ArrayListISIN)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                try
                {
                    // ISINs are appended to the caller's list; exceptions become -1.
                    if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTISIN(ref f_ArrayListISIN))
                    {
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEDEBTISIN()", "GetMCXSEDEBTISIN() Failed. Exception : " + e.Message, (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTInstrumentSeries
        /// </summary>
        /// <param name="f_ArrayListSeries">ref Input and Result Parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDEBTInstrumentSeries(ref ArrayList f_ArrayListSeries)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                // On failure this returns -1 before sorting, so the list is left unsorted.
                if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTInstrumentSeries(ref f_ArrayListSeries))
                {
                    return -1;
                }
            }

            // Sorting the Series List
            f_ArrayListSeries.Sort();
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTSymbol For QuickWatch
        /// </summary>
        /// <param name="f_strInstrument">Input parameter of type string</param>
        /// <param name="f_strSymbolArrayList">Ref Input and Result Parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDEBTSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                // The instrument series picks which symbols are returned.
                if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTSymbolforISIN.
        /// </summary>
        /// <param name="f_strISIN">Input Parameter of type string.Scrip ISIN.</param>
        /// <param name="f_strSeries">Input Parameter of type string.Scrip Series.</param>
        /// <param name="f_strSymbolArrayLis">Output Parameter of type ArrayList.Array List of ISIN symbols.</param>
        /// <returns></returns>
        public short GetMCXSEDEBTSymbolForISIN(string f_strISIN, string f_strSeries, ref ArrayList f_strSymbolArrayLis)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                try
                {
                    // Both ISIN and series narrow the symbols returned.
                    if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTSymbolForISIN(f_strISIN, f_strSeries, ref f_strSymbolArrayLis))
                    {
                        CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEDEBTSymbolForISIN()",
                            " GetMCXSEDEBTSymbolForISIN() Failed.", (short)17);
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEDEBTSymbolForISIN()", "GetMCXSEDEBTSymbolForISIN() Failed. Exception : " + e.Message, (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTISINForSymbol.
        /// </summary>
        /// <param name="f_strSymbol">Input Parameter of type string.Scrip Symbol.</param>
        /// <param name="f_strISIN">Output Parameter of type string. ISIN of the symbol.</param>
        /// <returns></returns>
        public short GetMCXSEDEBTISINForSymbol(string f_strSymbol, ref string f_strISIN)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                try
                {
                    // The ISIN comes back through ref. The exception log names the symbol-for-ISIN
                    // method.
                    if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTISINForSymbol(f_strSymbol, ref f_strISIN))
                    {
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetMCXSEDEBTSymbolForISIN()", "GetMCXSEDEBTSymbolForISIN() Failed. Exception : " + e.Message, (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTScripForQuickWatch.
        /// </summary>
        /// <param name="f_strGroupSeries">Input Parameter of type string.MCXSSEDEBT Instrument Series.</param>
        /// <param name="f_strSymbol">Input Parameter of type string.Scrip Symbol.</param>
        /// <param name="f_objTickerPlantMCXSEDEBTScripInfo">Input and Result Parameter of type CTickerPlantMCXSEDEBTScripInfo.</param>
        /// <returns></returns>
        public short GetMCXSEDEBTScripForQuickWatch(string f_strGroupSeries, string f_strSymbol, ref CTickerPlantMCXSEDEBTScripInfo f_objTickerPlantMCXSEDEBTScripInfo)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                // The lookup is by group series and symbol.
                if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTScripForQuickWatch(f_strGroupSeries, f_strSymbol, ref f_objTickerPlantMCXSEDEBTScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBT Scrip.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int.Scrip FTCode.</param>
        /// <param name="f_nUniqueInstrumentIdentifier">Input Parameter of type Int. Instrument Unique Identifier.</param>
        /// <param name="f_objTickerPlantMCXSEDEBTScripInfo">Output Parameter of type CTickerPlantMCXSEDEBTScripInfo.</param>
        /// <returns></returns>
        public int GetMCXSEDEBTScrip(int f_nFTCode, int f_nUniqueInstrumentIdentifier, ref CTickerPlantMCXSEDEBTScripInfo f_objTickerPlantMCXSEDEBTScripInfo)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                // The DEBT scrip key is FT code and unique instrument identifier. This method
                // returns int, not short.
                if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTScrip(f_nFTCode, f_nUniqueInstrumentIdentifier, ref f_objTickerPlantMCXSEDEBTScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBTTouchlineRecord.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int. Scrip FTCode</param>
        /// <param name="f_nUniqueInstrumentIdentifier">Input Parameter of type Int. Instrument Unique Identifier</param>
        /// <param name="f_objTickerPlantMCXSEDEBTTouchline">Output Parameter of type CTickerPlantMCXSEDEBTTouchline</param>
        /// <returns></returns>
        public int GetMCXSEDEBTTouchlineRecord(int f_nFTCode, int f_nUniqueInstrumentIdentifier, CTickerPlantMCXSEDEBTTouchline f_objTickerPlantMCXSEDEBTTouchline)
        {
            // DEBT touchline reads are unlocked here.
            if (-1 == m_objMCXSEDEBTTouchline.GetMCXSEDEBTTouchlineInfo(f_nFTCode, f_nUniqueInstrumentIdentifier, f_objTickerPlantMCXSEDEBTTouchline))
                return -1;
            return 0;
        }

        /// <summary>
        /// Function is used to Delete MCXSEDEBTTouchlineInfo.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type int. Scrip FTCode.</param>
        /// <param name="f_nInstrumentuniqueIdentifier">Input Parameter of type int. Instrument Unique Identifier</param>
        /// <returns></returns>
        public int DeleteMCXSEDEBTTouchlineInfo(int f_nFTCode, int f_nInstrumentuniqueIdentifier)
        {
            // The delete uses the same two-field key as the lookup.
            if (-1 == m_objMCXSEDEBTTouchline.DeleteMCXSEDEBTTouchlineInfo(f_nFTCode, f_nInstrumentuniqueIdentifier))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Delete MCXSEDEBTAdditionalInfo.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type int. Scrip FTCode.</param>
        /// <param name="f_nInstrumentuniqueIdentifier">Input Parameter of type int. Instrument Unique Identifier</param>
        /// <returns></returns>
        public short DeleteMCXSEDEBTAdditionalInfo(int f_nFTCode, int f_nInstrumentuniqueIdentifier)
        {
            // The DEBT additional delete uses the same two-field key.
            if (-1 == m_objMCXSEDEBTAdditionalInfo.DeleteAdditionalInfo(f_nFTCode, f_nInstrumentuniqueIdentifier))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDEBT All Info Records
        /// </summary>
        /// <param name="f_objGetTickerPlantPortFolioInfo">Input Parameter of Type CTickerPlantPortFolioInfo</param>
        /// <param name="f_objMCXSEDEBTScripMasterLinkList">Output Parameter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEDEBTAllInfoLinkList(CTickerPlantPortFolioInfo f_objGetTickerPlantPortFolioInfo, ref CLINKLIST f_objMCXSEDEBTScripMasterLinkList)
        {
            lock (m_objMREMCXSEDEBTScrip)
            {
                // The portfolio info picks which DEBT records are listed.
                if (-1 == m_objMCXSEDEBTScripInfo.GetMCXSEDEBTAllInfoLinkList(f_objGetTickerPlantPortFolioInfo, ref f_objMCXSEDEBTScripMasterLinkList))
                {
                    return -1;
                }
            }
            return 0;
        }

        #endregion
        #endregion

        #region MCXSE  DER for FUTURE

        /// <summary>
        /// Function is use to Delete MCXSE Touchline info for DER.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEDERVTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nExpiryDate, int f_nStrikePrice)
        {
            // DER touchline deletes take no lock here.
            if (-1 == m_objMCXSEDER_Touchline.DeleteMCXSEDERVTouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nExpiryDate, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is use to Delete MCXSE  info for DER Additional Info.
        /// </summary>
        /// <param name="f_nsegmentID">Input Parameter of type : int</param>
        /// <param name="f_nInstrumentType">Input Parameter of type : int</param>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <returns>int</returns>
        public short DeleteMCXSEDERVAdditionalInfo(int f_nsegmentID, int f_nInstrumentType, int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                              int f_nExpiryDate, int f_nStrikePrice)
        {
            // The DER additional delete uses the seven-field key.
            if (-1 == m_objMCXSEDER_AdditionalInfo.DeleteAdditionalInfo(f_nsegmentID, f_nInstrumentType, f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                                   f_btOptionType, f_nExpiryDate, f_nStrikePrice))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get Future Expiry Dates for MCXSEDER VTouchline
        /// </summary>
        /// <param name="f_nIdentifierOfTheUnderLying">Input Parameter of type Int</param>
        /// <param name="f_nArrayExpiryDates">Ref Input and Result parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetExpiryDatesMCXSEDer(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // This reads future expiries into an ArrayList. The overload below fills a
                // SortedList.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERExpiryDatesForFuture(f_nIdentifierOfTheUnderLying, ref f_nArrayExpiryDates))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get Expiry Dates
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"></param>
        /// <param name="f_strSymbol"></param>
        /// <param name="f_ArrayListExpiryDate"></param>
        /// <returns></returns>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_ArrayListExpiryDate)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The portfolio info and symbol together select the expiries.
                if (-1 == m_objMCXSEDERScripInfo.GetExpiryDates(f_objTickerPlantPortFolioInfo, f_strSymbol, ref f_ArrayListExpiryDate))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get Future Expiry Dates for MCXSEDER VTouchline
        /// </summary>
        /// <param name="f_nUnderLyingUniqueIdentifier">Input Parameter of type Int</param>
        /// <param name="f_nSortedExpiryDates">Ref Input and Result parameter of type SortedList</param>
        /// <returns></returns>
        public short GetMCXSEDERExpiryDatesForFuture(int f_nUnderLyingUniqueIdentifier, ref System.Collections.SortedList f_nSortedExpiryDates)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // Expiries go into the caller's SortedList under the DER lock.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERExpiryDatesForFuture(f_nUnderLyingUniqueIdentifier, ref f_nSortedExpiryDates))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Scrip Index Record
        /// </summary>
        /// <param name="f_objFTCodeArraylist"></param>
        /// <param name="f_btInstrument"></param>
        /// <param name="f_btOptionType"></param>
        /// <param name="f_nExpiryDate"></param>
        /// <param name="f_strUserCodeSymbol"></param>
        /// <param name="f_objMCXSEDERIndexScripDetailList"></param>
        /// <returns></returns>
        public short GetMCXSEDERIndexRecordLinkList(ArrayList f_objFTCodeArraylist, byte[] f_btInstrument, byte[] f_btOptionType, int f_nExpiryDate, string f_strUserCodeSymbol, ref CLINKLIST f_objMCXSEDERIndexScripDetailList)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // This overload filters on expiry as well; the next one does not.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType, f_nExpiryDate, f_strUserCodeSymbol, ref f_objMCXSEDERIndexScripDetailList))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDER Index Record LinkList
        /// </summary>
        /// <param name="f_objFTCodeArraylist">Input Parameter of Type ArrayList</param>
        /// <param name="f_btInstrument">Input Parameter of type Byte[]</param>
        /// <param name="f_btOptionType">Input Parameter of Type Byte[]</param>
        /// <param name="f_strUserCodeSymbol">Input Parameter of Type String</param>
        /// <param name="f_objMCXSEDERIndexScripDetailList">Output Paramter of Type CLINKLIST</param>
        /// <returns></returns>
        public short GetMCXSEDERIndexRecordLinkList(ArrayList f_objFTCodeArraylist, byte[] f_btInstrument, byte[] f_btOptionType, string f_strUserCodeSymbol, ref CLINKLIST f_objMCXSEDERIndexScripDetailList)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The same as above but without an expiry filter.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERIndexRecordLinkList(f_objFTCodeArraylist, f_btInstrument, f_btOptionType, f_strUserCodeSymbol, ref f_objMCXSEDERIndexScripDetailList))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to Get MCXSEDER Scrip
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo">Input Parameter of Type CTickerPlantPortFolioInfo</param>
        /// <param name="f_objMCXSEDERScripMasterLinkList">Output Parameter of Type CLINKLIST</param>
        public short GetMCXSEDERScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objMCXSEDERScripMasterLinkList)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // DER scrip rows for the portfolio are added to the caller's list.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERScrip(f_objTickerPlantPortFolioInfo, ref f_objMCXSEDERScripMasterLinkList))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE Touchline info for FUTURE.
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type : int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type : int</param>
        /// <param name="f_btOptionType">Input Parameter of type : byte[]</param>
        /// <param name="f_nExpiryDate">Input Parameter of type : int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type : int</param>
        /// <param name="f_objTickerPlantMCXSEDERVTouchline">Input and Result Parameter of Type CTickerPlantMCXSEDERVTouchline</param>
        /// <returns>int</returns>
        public short GetMCXSEDERVTouchlineInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btOptionType,
                                           int f_nExpiryDate, int f_nStrikePrice,
                                           CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // DER touchline reads take no lock here.
            if (-1 == m_objMCXSEDER_Touchline.GetMCXSEDERTouchlineInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier,
                                                               f_btOptionType, f_nExpiryDate, f_nStrikePrice, f_objTickerPlantMCXSEDERVTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXsE DER ScripInfo
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of Type Int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of Type Int</param>
        /// <param name="f_btInstrument">Input Parameter of Type byte[]</param>
        /// <param name="f_nExpiryDate">Input Parameter of Type Int</param>
        /// <param name="f_nStrikePrice">Input Parameter of Type Int</param>
        /// <param name="f_btOptionType">Input Parameter of Type byte[]</param>
        /// <param name="f_objTickerPlantMCXSEDERScripInfo">Input and Result Parameter on CTickerPlantMCXSEDERScripInfo</param>
        /// <returns></returns>
        public short GetMCXSEDERScrip(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The lookup key includes both the instrument bytes and the option type bytes.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERScrip(f_nFTCode, f_nUnderlyingUniqueIdentifier, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantMCXSEDERScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to GetMCXsEDERScripInfo
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of Type Int</param>
        /// <param name="f_strSymbol">Input Parameter of Type string</param>
        /// <param name="f_nExpiryDate">Input Parameter of Type int</param>
        /// <param name="f_strInstrument">Input Parameter of Type string</param>
        /// <param name="f_strOptionType">Input Parameter of Type string</param>
        /// <param name="f_strStrikePrice">Input Parameter of Type string</param>
        /// <param name="f_objTickerPlantMCXSEDERScripInfo">Input and Result Parameter of Type CTickerPlantMCXSEDERScripInfo</param>
        /// <returns></returns>
        public short GetMCXSEDERScripInfo(int f_nInstrumentType, string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice,
                                          ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The strike price is passed as a string and the expiry as an int.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERScripInfo(f_nInstrumentType, f_strSymbol, f_nExpiryDate,
                                                                   f_strInstrument, f_strOptionType,
                                                                   f_strStrikePrice,
                                                                   ref f_objTickerPlantMCXSEDERScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSE DER Symbol For QuickWatch
        /// </summary>
        /// <param name="f_strInstrument">Input Parameter of Type string</param>
        /// <param name="f_strSymbolArrayList">Input and Result Parameter of Type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDERSymbolforQuickWatch(string f_strInstrument, ref System.Collections.ArrayList f_strSymbolArrayList)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The instrument name picks which DER symbols are returned.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function to get DER Expiry Dates 
        /// </summary>
        /// <param name="f_strInstCode">Input parameter of type string</param>
        /// <param name="f_strInstrument">Input parameter of type string</param>
        /// <param name="f_strOptionType">Input parameter of type string</param>
        /// <param name="f_strArraylistExpiryDates">input and result parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDERExpiryDates(string f_strInstCode, string f_strInstrument, string f_strOptionType, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // This looks up by instrument code string; the next overload looks up by FT code.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERExpiryDates(f_strInstCode, f_strInstrument, f_strOptionType, ref f_strArraylistExpiryDates))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function to get DER Expiry Dates 
        /// </summary>
        /// <param name="f_nFTCode">Input parameter of type int</param>
        /// <param name="f_strInstrument">Input parameter of type string</param>
        /// <param name="f_strOptionType">Input parameter of type string</param>
        /// <param name="f_strArraylistExpiryDates">input and result parameter of type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDERExpiryDates(int f_nFTCode, string f_strInstrument, string f_strOptionType, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // This looks up by FT code.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERExpiryDates(f_nFTCode, f_strInstrument, f_strOptionType, ref f_strArraylistExpiryDates))
                {
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Function to get Underlying Unique Identifier
        /// </summary>
        /// <param name="f_nFTCode">Input parameter of type int</param>
        /// <param name="f_strInstrument">Input parameter of type string</param>
        /// <param name="f_strOptionType">Input parameter of type string</param>
        /// <param name="f_nExpiryDate">Input parameter of type int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">output parameter of type int</param>
        /// <returns></returns>
        public short GetMCXSEDERUnderlyingUniqueIdentifier(int f_nFTCode, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref int f_nUnderlyingUniqueIdentifier)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The identifier comes back through ref; on failure it keeps whatever the store
                // left.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERUnderlyingUniqueIdentifier(f_nFTCode, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nUnderlyingUniqueIdentifier))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        ///      Function is used to Get MCX DER strike price.
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of Type int</param>
        /// <param name="f_strSymbol">Input Parameter of Type string</param>
        /// <param name="f_strInstrument">Input Parameter of Type string</param>
        /// <param name="f_strOptionType">Input Parameter of Type string</param>
        /// <param name="f_nExpiryDate">Input Parameter of Type int</param>
        /// <param name="f_nArrayStrikePrices">Input and Result Parameter of Type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDERStrikePrice(int f_nInstrumentType, string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref System.Collections.ArrayList f_nArrayStrikePrices)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // Strike prices are appended to the caller's list.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERStrikePrice(f_nInstrumentType, f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to get MCXSEDERStrikePriceForExpiryDate
        /// </summary>
        /// <param name="f_nInstrumentType">Input Parameter of Type int</param>
        /// <param name="f_nFTCode">Input Parameter of Type int</param>
        /// <param name="f_strInstrument">Input Parameter of Type string</param>
        /// <param name="f_strOptionType">Input Parameter of Type string</param>
        /// <param name="f_nExpiryDate">Input Parameter of Type int</param>
        /// <param name="f_nArrayStrikePrices">Input and Result Parameter of Type ArrayList</param>
        /// <returns></returns>
        public short GetMCXSEDERStrikePriceForExpiryDate(int f_nInstrumentType, int f_nFTCode, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref System.Collections.ArrayList f_nArrayStrikePrices)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // This looks up by FT code and expiry.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERStrikePriceForExpiryDate(f_nInstrumentType, f_nFTCode, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// MaxLast Update Time for Options .
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEOptionsMaxLastUpdateTime()
        {
            // This returns the later of the options and futures timestamps. The futures value is
            // only read when the options value is positive; otherwise 0 stays as the comparison
            // value.
            int l_nLastUpdatedTime = 0;
            int l_nLastUpdatedTimeMCXSEO = 0;
            // The options lock and the futures lock are taken one after the other and never
            // nested, so the pair cannot deadlock against GetMaxFuturesLastUpdateTime, which takes
            // them in the opposite order.
            lock (m_objMREMCXSXDEROptionScrip)
            {
                l_nLastUpdatedTime = m_objMCXSEDERScripInfo.GetMCXSEOptionsMaxLastUpdateTime();
            }
            // Example: options 1500 and futures 1700 gives 1700. Options 0 skips the futures read
            // and returns 0. Options -5 also skips it, and because -5 is not greater than 0, the
            // result is 0.
            if (l_nLastUpdatedTime > 0)
            {
                lock (m_objMREMCXSXDERScrip)
                {
                    l_nLastUpdatedTimeMCXSEO = m_objMCXSEDERScripInfo.GetMaxFuturesLastUpdateTime();
                }
            }
            // The values are equal when both are 0, or when both reads return the same time. In
            // either case the futures value is returned, and it is the same number.
            if (l_nLastUpdatedTime > l_nLastUpdatedTimeMCXSEO)
                return l_nLastUpdatedTime;
            return l_nLastUpdatedTimeMCXSEO;
        }

        /// <summary>
        /// MaxLastUpdate Time for Futures.
        /// </summary>
        /// <returns>int</returns>
        public int GetMaxFuturesLastUpdateTime()
        {
            // This mirrors GetMCXSEOptionsMaxLastUpdateTime with the roles swapped. The options
            // time is only read when the futures time is positive.
            int l_nLastUpdatedTime = 0;
            int l_nLastUpdatedTimeMCXSEO = 0;
            lock (m_objMREMCXSXDERScrip)
            {
                l_nLastUpdatedTime = m_objMCXSEDERScripInfo.GetMaxFuturesLastUpdateTime();
            }
            if (l_nLastUpdatedTime > 0)
            {
                lock (m_objMREMCXSXDEROptionScrip)
                {
                    l_nLastUpdatedTimeMCXSEO = m_objMCXSEDERScripInfo.GetMCXSEOptionsMaxLastUpdateTime();
                }
            }
            // Example: futures 1200 and options 900 gives 1200. Futures 0 gives 0 without taking
            // the options lock.
            if (l_nLastUpdatedTime > l_nLastUpdatedTimeMCXSEO)
                return l_nLastUpdatedTime;
            return l_nLastUpdatedTimeMCXSEO;
        }

        /// <summary>
        /// Function is used to get Contract Type records for a Symbol.
        /// </summary>
        /// <returns>int</returns>
        public short GetContractTypeRecordsForSymbol(int f_nInstrumentType, string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref CLINKLIST f_objLinkListMCXDERScripMaster)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // A failure is logged with severity 6 and also returned as -1, unlike the FAO
                // variant.
                if (-1 == m_objMCXSEDERScripInfo.GetContractTypeRecordsForSymbol(f_nInstrumentType, f_strSymbol, f_bExactmatch, f_strInstrument, ref f_objLinkListMCXDERScripMaster))
                {
                    CErrorLog.WriteLog("MCXSE_ScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)6);
                    return -1;
                }
            }

            return 0;
        }

        /// <summary>
        /// MinLast Update Time for Options .
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEOptionsTempMinLastUpdateTime()
        {
            // Temporary min and max options times are read under the options lock, the same one
            // the options file updates hold.
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSXDEROptionScrip)
            {
                l_nLastUpdatedTime = m_objMCXSEDERScripInfo.GetMCXSEDERTempMinLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// MaxLast Update Time for Options .
        /// </summary>
        /// <returns>int</returns>
        public int GetMCXSEOptionsTempMaxLastUpdateTime()
        {
            int l_nLastUpdatedTime = 0;
            lock (m_objMREMCXSXDEROptionScrip)
            {
                // The options temporary max is read under the options lock.
                l_nLastUpdatedTime = m_objMCXSEDERScripInfo.GetMCXSEDERTempMaxLastUpdateTime();
            }
            return l_nLastUpdatedTime;
        }

        /// <summary>
        /// Function is used to Check MCXSEDER received file size is proper or not.
        /// </summary>
        /// <param name="f_nFileSize">Input Parameter of type Long. MCXSEDER Received File Size.</param>
        /// <returns></returns>
        public short CheckMCXSEDERFileSizeIntegrity(long f_nFileSize)
        {
            // The DER file-size check takes no lock either.
            return m_objMCXSEDERScripInfo.CheckFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Function is used to UpdateMCXSEOptionsScripMasterIncrementalFileInfo.
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string. FileName.</param>
        /// <returns></returns>
        public short UpdateMCXSEOptionsScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // The incremental options update holds only the options lock.
            lock (m_objMREMCXSXDEROptionScrip)
            {
                if (-1 == m_objMCXSEDERScripInfo.UpdateMCXSEOptionsScripMasterIncrementalFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " UpdateMCXSEOptionsScripMasterIncrementalFileInfo()",
                        " UpdateMCXSEOptionsScripMasterIncrementalFileInfo() Failed.", (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// InitialiseMCXSEDERScripMasterFileInfo.
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string. File Name.</param>
        /// <returns></returns>
        public short InitialiseMCXSEDERScripMasterFileInfo(string f_strFileName)
        {
            // The DER master loads under the futures lock, while the options master below uses the
            // separate options lock, even though both go into m_objMCXSEDERScripInfo.
            lock (m_objMREMCXSXDERScrip)
            {
                if (-1 == m_objMCXSEDERScripInfo.InitializeMCXSEDerScripMasterFileInfoForSymbolSearch(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " InitialiseMCXSEDERScripMasterFileInfo()",
                        " InitializeMCXSEDerScripMasterFileInfoForSymbolSearch() Failed.", (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to InitialiseMCXSEOptionsScripMasterFileInfo
        /// </summary>
        /// <param name="f_strFileName">Input Parameter of type string. File Name.</param>
        /// <returns></returns>
        public short InitialiseMCXSEOptionsScripMasterFileInfo(string f_strFileName)
        {
            // The options file goes into the same DER store as futures but only excludes other
            // options-lock holders, not futures lookups.
            lock (m_objMREMCXSXDEROptionScrip)
            {
                if (-1 == m_objMCXSEDERScripInfo.InitialiseMCXSEOptionsScripMasterFileInfo(f_strFileName))
                {
                    CErrorLog.WriteLog("MCXSE_DataInfo.cs", " InitialiseMCXSEOptionsScripMasterFileInfo()",
                        " InitialiseMCXSEOptionsScripMasterFileInfo() Failed.", (short)17);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Get MCXSEDERScripforQuickWatch
        /// </summary>
        /// <param name="f_strSymbol">Input Parameter of type String</param>
        /// <param name="f_strInstrument">Input Parameter of type string</param>
        /// <param name="f_strOptionType">Input Parameter of type string</param>
        /// <param name="f_strStrikePrice">Input Parameter of type string</param>
        /// <param name="f_nExpiryDate">Input Parameter of type int</param>
        /// <param name="f_objTickerPlantMCXSEDERScripInfo">Ref Input And Result Parameter of type CTickerPlantMCXSEDERScripInfo</param>
        /// <returns></returns>
        public short GetMCXSEDERScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, ref CTickerPlantMCXSEDERScripInfo f_objTickerPlantMCXSEDERScripInfo)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The lookup is by symbol, instrument, option type, strike string and expiry.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, f_nExpiryDate, ref f_objTickerPlantMCXSEDERScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Function is used to get MCXSEDERGetQuoteScripDataInfo
        /// </summary>
        /// <param name="f_nFTCode">Input Parameter of type Int</param>
        /// <param name="f_nUnderlyingUniqueIdentifier">Input Parameter of type Int</param>
        /// <param name="f_nExpiryDate">Input Parameter of type Int</param>
        /// <param name="f_nStrikePrice">Input Parameter of type Int</param>
        /// <param name="f_strOptionType">Input Parameter of type string</param>
        /// <param name="f_objGetQuoteScripDataInfo">Ref Input and Result Parameter of type CGetQuoteScripDataInfo</param>
        /// <returns></returns>
        public short GetMCXSEDERGetQuoteScripDataInfo(int f_nFTCode, int f_nUnderlyingUniqueIdentifier, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMREMCXSXDERScrip)
            {
                // The option type is passed as a string here, not as bytes.
                if (-1 == m_objMCXSEDERScripInfo.GetMCXSEDERGetQuoteScripDataInfo(f_nFTCode, f_nUnderlyingUniqueIdentifier, f_nExpiryDate, f_nStrikePrice, f_strOptionType, ref f_objGetQuoteScripDataInfo))
                {
                    return -1;
                }
            }
            return 0;
        }
        #endregion

        #region Extra MCXSE DER for Options

        /// <summary>
        /// Function is used to ConvertStructToClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEDERVIndicatorResponseMsg"></param>
        /// <param name="f_objTickerPlantMCXSEDERVAdditional"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVIndicatorResponseMsg f_stInfoFeedMCXSEDERVIndicatorResponseMsg, ref CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {
            // The DER indicator conversion fills the caller's object through ref.
            if (-1 == m_objMCXSEDER_AdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEDERVIndicatorResponseMsg, ref f_objTickerPlantMCXSEDERVAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", "ConvertStructToClassInfo()",
                    "ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to convert structure to class info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSETouchline">Input Parameter of Type 'tagInfoFeedMCXSEDERVTouchline'</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Ref Input And Result Parameter of Type 'CTickerPlantMCXSEDERVTouchline'</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSETouchline, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            // This is a new additional object on each call; it is filled by the lookup only if a
            // stored record matches.
            CTickerPlantMCXSEDERVAdditional l_objTickerPlantMCXSEAdditional = new CTickerPlantMCXSEDERVAdditional();
            // DER touchlines are keyed on UnderlyingUniqueIdentifier, OptionType, ExpiryDate and
            // StrikePrice, not the MCXSE-prefixed fields the FAO and IRD messages use.
            m_objMCXSEDER_AdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSETouchline.FTCode, (int)f_stInfoFeedMCXSETouchline.UnderlyingUniqueIdentifier, f_stInfoFeedMCXSETouchline.OptionType, (int)f_stInfoFeedMCXSETouchline.ExpiryDate, (int)f_stInfoFeedMCXSETouchline.StrikePrice, ref l_objTickerPlantMCXSEAdditional);
            // The DER touchline is built from the message and whatever additional info was found.
            if (-1 == m_objMCXSEDER_Touchline.ConvertStructToClassInfo(f_stInfoFeedMCXSETouchline, l_objTickerPlantMCXSEAdditional, f_objTickerPlantMCXSETouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to convert structure to class info.
        /// </summary>
        /// <param name="f_stInfoFeedMCXSETouchline">Input Parameter of Type 'tagInfoFeedMCXSEDERVTouchline'</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Ref Input And Result Parameter of Type 'CTickerPlantMCXSEDERVTouchline'</param>
        /// <param name="f_bNOMDFlag">Reference flag of NOMD</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVTouchline f_stInfoFeedMCXSETouchline, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline, Boolean f_bNOMDFlag)
        {
            // This is the DER form of the update-then-read order. The additional store is
            // refreshed from the touchline before it is queried for the same key.
            CTickerPlantMCXSEDERVAdditional l_objTickerPlantMCXSEAdditional = new CTickerPlantMCXSEDERVAdditional();
            m_objMCXSEDER_AdditionalInfo.AddOrUpdateAdditionalDetail(f_stInfoFeedMCXSETouchline);
            m_objMCXSEDER_AdditionalInfo.GetMCXSEAdditionalDetail((int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.SegmentId, (int)f_stInfoFeedMCXSETouchline.InfoFeedMsgHeader.InstrumentType, (int)f_stInfoFeedMCXSETouchline.FTCode, (int)f_stInfoFeedMCXSETouchline.UnderlyingUniqueIdentifier, f_stInfoFeedMCXSETouchline.OptionType, (int)f_stInfoFeedMCXSETouchline.ExpiryDate, (int)f_stInfoFeedMCXSETouchline.StrikePrice, ref l_objTickerPlantMCXSEAdditional);
            // The NOMD flag is passed through to the DER touchline conversion.
            if (-1 == m_objMCXSEDER_Touchline.ConvertStructToClassInfo(f_stInfoFeedMCXSETouchline, l_objTickerPlantMCXSEAdditional, f_objTickerPlantMCXSETouchline, f_bNOMDFlag))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert Structure To ClassInfo
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEAdditional">Input Parameter of type 'CTickerPlantMCXSEDERVAdditional'</param>
        /// <param name="f_objTickerPlantMCXSETouchline">Input and Result Paramter of type CTickerPlantMCXSEDERVTouchline</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEAdditional, CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSETouchline)
        {
            // Builds the DER touchline from the additional object alone.
            if (-1 == m_objMCXSEDER_Touchline.ConvertStructToClassInfo(f_objTickerPlantMCXSEAdditional, f_objTickerPlantMCXSETouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Convert Structure To ClassInfo
        /// </summary>
        /// <param name="f_stInfoFeedMCXSEDERVAdditionalInfo">Input parameter of Type 'tagInfoFeedMCXSEDERVAdditionalInfo'</param>
        /// <param name="f_objTickerPlantMCXSEDERVAdditional">Ref Input and Result Parameter of Type 'CTickerPlantMCXSEDERVAdditional'</param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedMCXSEDERVAdditionalInfo f_stInfoFeedMCXSEDERVAdditionalInfo, CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {
            // Converts into the caller's DER additional object.
            if (-1 == m_objMCXSEDER_AdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXSEDERVAdditionalInfo, f_objTickerPlantMCXSEDERVAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " ConvertStructToClassInfo()",
                    " ConvertStructToClassInfo() Failed.", (short)17);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Function is used to Add or update MCXSEDERV Touchline Information.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEDERVTouchline">Input Parameter of type CTickerPlantMCXSEDERVTouchline</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEDERVTouchline(CTickerPlantMCXSEDERVTouchline f_objTickerPlantMCXSEDERVTouchline)
        {
            // A DER touchline write failure is logged and returned as -1.
            if (-1 == m_objMCXSEDER_Touchline.AddOrUpdateMCXSEDERVTouchline(f_objTickerPlantMCXSEDERVTouchline))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateMCXSEDERVTouchline()", " AddOrUpdateMCXSEDERVTouchline() Failed.", (short)17);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function is used to Add or Update Additional Information.
        /// </summary>
        /// <param name="f_objTickerPlantMCXSEDERVAdditional">Input Parameter of type CTickerPlantMCXSEDERVAdditional</param>
        /// <returns></returns>
        public short AddOrUpdateMCXSEDERVAdditional(CTickerPlantMCXSEDERVAdditional f_objTickerPlantMCXSEDERVAdditional)
        {
            // Inserts or replaces the DER additional record, with no category lock.
            if (-1 == m_objMCXSEDER_AdditionalInfo.AddOrUpdateAdditionalDetail(f_objTickerPlantMCXSEDERVAdditional))
            {
                CErrorLog.WriteLog("MCXSE_DataInfo.cs", " AddOrUpdateAdditionalDetail()", " AddOrUpdateMCXSEAdditional() Failed.", (short)17);
                return -1;
            }

            return 0;
        }


        /// <summary>
        /// Function to get expiry dates for FUTIDX and FUTSTK instruments
        /// </summary>
        /// <param name="f_strInstrument"></param>
        /// <param name="f_ArrayListExpiryDate"></param>
        /// <returns></returns>
        public short GetExpiryDates(string f_strInstrument, ref System.Collections.ArrayList f_ArrayListExpiryDate)
        {
            // Only the instrument names FUTIDX and FUTSTK, after the trailing-null and quote
            // handling, reach the store. Any other name returns 0 with the list untouched.
            if (TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument) == "FUTIDX" ||
                TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument) == "FUTSTK")
            {
                lock (m_objMREMCXSXDERScrip)
                {
                    // An exception from the store is logged and turned into -1. It is caught
                    // inside the lock, so the lock is released either way.
                    try
                    {
                        // The raw f_strInstrument is passed on, not the cleaned form that was used
                        // for the comparison.
                        if (-1 == m_objMCXSEDERScripInfo.GetExpiryDates(f_strInstrument, ref f_ArrayListExpiryDate))
                        {
                            CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetExpiryDates()",
                                "GetExpiryDates() Failed.", (short)17);
                            return -1;
                        }
                    }
                    catch (Exception e)
                    {
                        CErrorLog.WriteLog("MCXSE_DataInfo.cs", " GetExpiryDates()",
                                "GetExpiryDates() Failed. Exception : " + e.Message, (short)17);
                        return -1;
                    }
                }
            }

            return 0;
        }
        #endregion
    }
    #endregion
}
