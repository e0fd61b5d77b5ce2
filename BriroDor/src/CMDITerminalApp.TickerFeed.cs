using System;
using System.Collections.Generic;
using System.Reflection;

using TickerPlant_Common;
using TickerPlant_UI;

namespace BriroDor
{
    // The ticker's feed: the ShowTicker*DataInfo builders (246-CMDITerminalApp.TickerACEFAONSELSPOTClear.cs) turn a scrip's touchline into the ticker text that
    // they hand to the ticker page (WELNORIXTicker.html: its hidden field m_HdnProfileString and the applet's
    // AddOrUpdateHashTable); nothing handed them a touchline. While a ticker runs (ProcessTickerInfo set
    // m_nTickerExist, ClearTicker resets it), each touchline that SendMarketWatchDataToAllActiveWindows hands on is
    // given to its builder when its scrip is in the ticker's profile (m_objHashTableTickerKeyCollection, under the key
    // the market watch gives the scrip: CFrmTimeSales.GetKeyInfoForWindowMessages).
    public partial class CMDITerminalApp
    {
        private Dictionary<Type, Func<CCommonFeedDataInfo, short>> m_objTickerBuilders;

        /// <summary>The builder of each touchline class (a class that the builders split by instrument type: by the
        /// type's FAO or spot class, in GetTickerBuilder).</summary>
        private Dictionary<Type, Func<CCommonFeedDataInfo, short>> TickerBuilders()
        {
            if (m_objTickerBuilders == null)
            {
                m_objTickerBuilders = new Dictionary<Type, Func<CCommonFeedDataInfo, short>>
                {
                    { typeof(TickerPlant_NSE.CTickerPlantNSEEQTouchline), ShowTickerNSEEQDataInfo },
                    { typeof(TickerPlant_NSE.CTickerPlantNSEEQMultipleIndicesBcast), ShowTickerNSEQIndicesDataInfo },
                    { typeof(TickerPlant_NSE.CTickerPlantNSEFAOTouchline), f => ShowTickerNSEFAODataInfo(f) },
                    { typeof(TickerPlant_NSE.CTickerPlantNSEWDMTouchline), ShowTickerNSEWDMDataInfo },
                    { typeof(TickerPlant_NSE.CTickerPlantNSEDEBTTouchline), ShowTickerNSEDEBTDataInfo },
                    { typeof(TickerPlant_MCX.CTickerPlantMCXIndex), ShowTickerMCXFAOIndicesDataInfo },
                    { typeof(TickerPlant_NCDEX.CTickerPlantNCDEXFAOTouchline), ShowTickerNCDEXFAODataInfo },
                    { typeof(TickerPlant_NCDEX.CTickerPlantNCDEXSpotTouchline), ShowTickerNCDEXSpotDataInfo },
                    { typeof(TickerPlant_BSE.CTickerPlantBSEEQMarketPictureInfo), ShowTickerBSEDataInfo },
                    { typeof(TickerPlant_BSE.CTerminalBSEEQIndicesInfo), ShowTickerBSEIndicesDataInfo },
                    { typeof(TickerPlant_COMEX.CTickerPlantCOMEXTouchline), ShowTickerCOMEXFAODataInfo },
                    { typeof(TickerPlant_NYMEX.CTickerPlantNYMEXTouchline), ShowTickerNYMEXFAODataInfo },
                    { typeof(TickerPlant_PRECIOUSMETAL.CTickerPlantPreciousMetalTouchline), f => ShowTickerPRECIOUSMETALDataInfo(f) },
                    { typeof(TickerPlant_MCX_SE.CTickerPlantMCXSETouchline), ShowTickerMCXSEDataInfo },
                    { typeof(TickerPlant_MCX_SE.CTickerPlantMCXSEDERVTouchline), ShowTickerMCXSEDERDataInfo },
                    { typeof(TickerPlant_MCX_SE.CTickerPlantMCXSEIndex), ShowTickerMCXSEEQIndicesDataInfo },
                    { typeof(TickerPlant_GlobalIndices.CTickerPlantGlobalIndicesTouchline), ShowTickerGlobalIndicesDataInfo },
                    { typeof(TickerPlant_LIFFE.CTickerPlantLIFFETouchline), ShowTickerLIFFEFAODataInfo },
                    { typeof(TickerPlant_SMX.CTickerPlantSMXFAOTouchline), ShowTickerSMXFAODataInfo },
                    { typeof(TickerPlant_DGCX.CTickerPlantDGCXTouchline), ShowTickerDGCXFAODataInfo },
                    { typeof(TickerPlant_DGCX.CTickerPlantDGCXFNOTouchline), ShowTickerDGCXFNODataInfo },
                    { typeof(TickerPlant_NSEL.CTickerPlantNSELTouchline), ShowTickerNSELSPOTDataInfo },
                };
            }
            return m_objTickerBuilders;
        }

        private Func<CCommonFeedDataInfo, short> GetTickerBuilder(CGeneralMessage f_objGeneralMessage)
        {
            // MCX's touchline class carries both its futures and its spot touchlines
            if (f_objGeneralMessage is TickerPlant_MCX.CTickerPlantMCXTouchline)
            {
                if (f_objGeneralMessage.GetInstrumentType() == TickerPlant_Global.CGlobal.MCX_IN_INSTRUMENT_TYPE.FAO)
                {
                    return ShowTickerMCXFAODataInfo;
                }
                return ShowTickerMCXSpotDataInfo;
            }
            Func<CCommonFeedDataInfo, short> l_objBuilder;
            TickerBuilders().TryGetValue(f_objGeneralMessage.GetType(), out l_objBuilder);
            return l_objBuilder;
        }

        /// <summary>
        /// Hands a touchline of a scrip of the running ticker's profile to its ticker builder (the touchline's fields
        /// copied into a CCommonFeedDataInfo, the CopyFrom overload of its class). Other messages, and all while no
        /// ticker runs, are left. Returns 0, or -1 when the builder failed (logged).
        /// </summary>
        private short SendTouchlineToTicker(CGeneralMessage f_objGeneralMessage)
        {
            if (m_nTickerExist != 1 || m_objHashTableTickerKeyCollection == null || m_objHashTableTickerKeyCollection.Count == 0)
            {
                return 0;
            }
            try
            {
                Func<CCommonFeedDataInfo, short> l_objBuilder = GetTickerBuilder(f_objGeneralMessage);
                if (l_objBuilder == null)
                {
                    return 0;
                }
                string l_strKey = CFrmTimeSales.GetKeyInfoForWindowMessages(f_objGeneralMessage);
                if (string.IsNullOrEmpty(l_strKey) || !m_objHashTableTickerKeyCollection.ContainsKey(l_strKey))
                {
                    return 0;
                }
                MethodInfo l_objCopyFrom = typeof(CCommonFeedDataInfo).GetMethod("CopyFrom", new Type[] { f_objGeneralMessage.GetType() });
                if (l_objCopyFrom == null)
                {
                    return 0;
                }
                CCommonFeedDataInfo l_objTickerDataInfo = new CCommonFeedDataInfo();
                l_objCopyFrom.Invoke(l_objTickerDataInfo, new object[] { f_objGeneralMessage });
                return l_objBuilder(l_objTickerDataInfo);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "SendTouchlineToTicker()", l_objException.Message, 1);
                return -1;
            }
        }
    }
}
