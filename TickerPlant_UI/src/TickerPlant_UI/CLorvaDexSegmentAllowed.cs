/*
 * Turns a caller-supplied array of entitlement records, each a numeric segment id paired with an
 * instrument type, into boolean flags, and then answers questions about what those flags allow.
 * The constructor stores the array and record count and runs SetSegmentAllowed at once. That
 * method raises flags through the property setters, then appends one segment-code string per
 * granted segment to an internal CLINKLIST in a fixed order. GetSegmentAllowed copies that list
 * out, GetInstrumentTypes and GetInstrument fill caller lists for one segment code,
 * IsSegemntAllowed checks one numeric pair, and GetSegmentId maps a segment code back to its
 * numeric id.
 */
using System;
using TickerPlant_Global;
using TickerPlant_Common;
using System.Windows.Forms;
namespace TickerPlant_UI
{
	/// <summary>
	/// Holds one flag per feed segment and instrument type, and every flag starts false. Within
	/// this class, flags are set only by SetSegmentAllowed, which runs once from the constructor.
	/// The public setters can change flags afterwards, and GetInstrumentTypes, GetInstrument and
	/// IsSegemntAllowed read the current values. The segment list is never rebuilt, though, so it
	/// reflects only the records passed to the constructor.
	/// </summary>
	public class CLorvaDexSegmentAllowed
	{
		/// <summary>
		/// Raised by any record whose segment id is GlobalIndices, whatever its instrument type. It
		/// has no property and is read only while the segment list is built, where it adds
		/// CONSTGLOBALIDX. GetInstrumentTypes answers CONSTGLOBALIDX without looking at it.
		/// </summary>
		bool m_bGlobalIndicesAllowed = false;
		/// <summary>
		/// Set by a BSE record of type EQUITY. Together with m_bBSEEQIndexAllowed it decides
		/// whether CONSTBSE enters the segment list and whether GetInstrumentTypes reports the
		/// Equity type for CONSTBSE.
		/// </summary>
		bool m_bBSEEQAllowed = false;
		bool m_bBSEEQIndexAllowed = false;
		bool m_bMCXFutureAllowed = false;
		bool m_bMCXSPOTAllowed = false;
		bool m_bICEXFutureAllowed = false;
		bool m_bNSECOMFutureAllowed = false;
		bool m_bNSECOMSPOTAllowed = false;
		/// <summary>
		/// Set by a BSECOM record of type COMMODITY. It is the only flag behind the CONSTBSECOM
		/// entry, and that entry is the first one tested when the segment list is built, so it
		/// leads the list whenever it is present.
		/// </summary>
		bool m_bBSECOMFutureAllowed = false;
		bool m_bICEXSPOTAllowed = false;
		/// <summary>
		/// One NSE EQUITY record raises this flag and the debenture, warrant and preference flags
		/// below, so the four start out equal. Any one of the eleven NSE flags from here down to
		/// m_bNSEDEBT_INSTAllowed puts a single CONSTNSE in the segment list.
		/// </summary>
		bool m_bNSEEQUITYAllowed = false;
		bool m_bNSEINDEXAllowed = false;
		bool m_bNSEDebenturesAllowed = false;
		bool m_bNSEWarrantsAllowed = false;
		bool m_bNSEPreferenceAllowed = false;
		bool m_bNSEDERIVATIVESAllowed = false;
		/// <summary>
		/// Raised together with m_bNSEDERIVATIVESAllowed by one DERIVATIVES record.
		/// GetInstrumentTypes does not read it; the SPREAD type for CONSTNSE comes from the
		/// derivatives flag instead.
		/// </summary>
		bool m_bNSEDERIVATIVESSPREADAllowed = false;
		bool m_bNSEBENCHMARK_INDEX_INSTAllowed = false;
		bool m_bNSEWDM_INSTAllowed = false;
		bool m_bNSECORPBONDBCASTAllowed = false;
		bool m_bNSEDEBT_INSTAllowed = false;
		bool m_bCOMEXFAOAllowed = false;
		bool m_bNCXFAOAllowed = false;
		bool m_bNCXIRDAllowed = false;
		bool m_bDJNEWS_SARAllowed = false;
		bool m_bDJNEWS_COMMODITYAllowed = false;
		bool m_bDJNEWS_BANKERSAllowed = false;
		bool m_bNYMEX_NYMEXFAOAllowed = false;
		bool m_bNCDEXFAOAllowed = false;
		bool m_bNCDEXSPOTAllowed = false;
		bool m_bDGCXFUTUREAllowed = false;
		bool m_bDGCXSPOTAllowed = false;
		bool m_bDGCXFAOAllowed = false;
		bool m_bDGCXFNOAllowed = false;
		bool m_bTICKERWIRE_EQUITYAllowed = false;
		bool m_bTICKERWIRE_COMMODITYAllowed = false;
		bool m_bCMOTS_NEWSAllowed = false;
		/// <summary>
		/// Backs the TICKERWIRECOMPAllowed property. Any of the five listed TICKERWIRECOMP
		/// instrument types raises it, and it alone adds CONSTTICKERWIRECOMP to the segment list.
		/// </summary>
		bool m_bTPCONTENTSAllowed = false;
		bool m_bFOREXFORWARDINSTAllowed = false;
		bool m_bFOREXSPOTAllowed = false;
		bool m_bPRECIOUSMETAL_SPOT_INSTAllowed = false;
		bool m_bCORPORATEDATABASE_EQUITYAllowed = false;
		bool m_bCORPORATEDATABASE_COMMODITYAllowed = false;
		bool m_bNMCEFAOAllowed = false;
		bool m_bNMCESPOTAllowed = false;
		bool m_bDFMAllowed = false;
		/// <summary>
		/// One of five domestic forex flags, and any one of them adds CONSTDOMESTICFOREX. A
		/// DOMESTICFOREX record whose type the switch does not list falls back to raising the
		/// forward flag. GetInstrumentTypes reports the domestic spot and forward flags under
		/// CONSTFOREX.
		/// </summary>
		bool m_bDOMESTICFOREX_SPOTAllowed = false;
		bool m_bDOMESTICFOREX_FWDAllowed = false;
		bool m_bDOMESTICFOREX_CROSS_CURRENCYAllowed = false;
		/// <summary>
		/// Backs DOMESTICFOREX_FOREX_MIOIS_Allowed. Besides counting toward CONSTDOMESTICFOREX, it
		/// also adds CONSTMoneyMkt to the segment list, where GetInstrumentTypes reports it as the
		/// OIS type. One record can therefore produce two segment entries.
		/// </summary>
		bool m_bDOMESTICFOREX_MIOIS_Allowed = false;
		bool m_bDOMESTICFOREX_TDRAllowed = false;
		bool m_bBUSINESSSTANDARD_EQUITYAllowed = false;
		bool m_bINSURANCE_Allowed = false;
		/// <summary>
		/// Backs the MUTUALFUND_Allowed property. A MUTUALFUND record of type MUTUALFUND raises it,
		/// and it adds CONSTMUTUALFUND to the segment list.
		/// </summary>
		bool m_bMutualFund_Allowed = false;
		bool m_bPREMIUMFEATURES_CHARTAllowed = false;
		bool m_bPREMIUMFEATURES_IPOAllowed = false;
		bool m_bPREMIUMFEATURES_INTRADAY_HISTORYAllowed = false;
		bool m_bPREMIUMFEATURES_WORLD_INDICESAllowed = false;
		bool m_bREUTERS_EQUITYAllowed = false;
		bool m_bREUTERS_COMMODITYAllowed = false;
		bool m_bPTI_EQUITYAllowed = false;
		bool m_bPTI_COMMODITYAllowed = false;
		bool m_bCOMTRENDZ_EQUITYAllowed = false;
		bool m_bCOMTRENDZ_COMMODITYAllowed = false;
		bool m_bCOMTRENDZ_FOREXAllowed = false;
		bool m_bADSM_EQUITYAllowed = false;
		bool m_bCCIL_RBI_NDS_OMAllowed = false;
		bool m_bCCIL_RBI_NDS_CALL_MONEYAllowed = false;
		bool m_bCCIL_CBLOAllowed = false;
		bool m_bCCIL_CALLAllowed = false;
		bool m_bCCIL_REPOAllowed = false;
		bool m_bCCIL_BENCHMARK_INDEXAllowed = false;
		bool m_bCCIL_FOREX_SPOTAllowed = false;
		bool m_bCCIL_CROMSAllowed = false;
		bool m_bLME_METALAllowed = false;
		bool m_bLME_PLASTICAllowed = false;
		bool m_bLME_STEELAllowed = false;
		bool m_bAGRIWATCH_SPOTAllowed = false;
		bool m_bAGRIWATCH_NEWSAllowed = false;
		bool m_bAGRIWATCH_REPORTAllowed = false;
		bool m_bMCXSE_FAOAllowed = false;
		bool m_bMCXSE_IRDAllowed = false;
		/// <summary>
		/// Raised only by a MONEYMARKET record of type FOVALUE. It shares the CONSTMoneyMkt entry
		/// with the OIS and general-feed money-market flags, and it is the source of the MONEY type
		/// under that code.
		/// </summary>
		bool m_bMONEYMARKETAllowed = false;
		bool m_bMCXSE_EQAllowed = false;
		bool m_bMCXSE_DerAllowed = false;
		bool m_bMCXSE_DebtAllowed = false;
		/// <summary>
		/// Backs TULLETT_MONEY_MARKETAllowed. It and the four other Tullett flags share one
		/// CONSTTULLETT entry, and GetInstrumentTypes turns each of the five into its own type.
		/// </summary>
		bool m_bTULLETT_MONEY_MARKETAlowed = false;
		bool m_bTULLETT_FOREX_FWDAllowed = false;
		bool m_bTULLETT_FOREX_SPOTAllowed = false;
		bool m_bTULLETT_BONDAllowed = false;
		bool m_bTULLETT_FXOptionAllowed = false;
		bool m_bFIMMDA_CORPORATE_BONDSAllowed = false;
		bool m_bFIMMDA_BENCHMARK_INDEXAllowed = false;
		bool m_bFBIL_BENCHMARK_INDEXAllowed = false;
		bool m_bSGX_FAOAllowed = false;
		/// <summary>
		/// Backs the ICE_Allowed property and is raised by an ICE record of type FAO. It counts
		/// toward the CONSTICE entry, but GetInstrumentTypes for CONSTICE reports only the Europe
		/// commodity flag.
		/// </summary>
		bool m_bICE_FAOAllowed = false;
		bool m_bICE_COMMODITYAllowed = false;
		bool m_bICE_EUROPE_FutureAllowed = false;
		bool m_bICE_EUROPE_CommodityAllowed = false;
		/// <summary>
		/// Raised by a GeneralFeed record of type MONEYMARKETS. It adds CONSTMoneyMkt to the
		/// segment list, not a general-feed code.
		/// </summary>
		bool m_bGENERALFEED_MM_Allowed = false;
		bool m_bCBOT_FXIDXAllowed = false;
		bool m_bCBOT_COMMODITYAllowed = false;
		/// <summary>
		/// Backs CME_CURFAOAllowed. Either this flag or m_bCMECURIRDAllowed adds CONSTCME, and the
		/// two map to the CURFAO and CURIRD types respectively.
		/// </summary>
		bool m_bCMECURFAOAllowed = false;
		bool m_bCMECURIRDAllowed = false;
		/// <summary>
		/// One of the four Bursa Malaysia backing fields. GetInstrumentTypes groups them into
		/// COMMODITY and FINANCIAL types, and GetInstrument splits each group back into FUTURE and
		/// SPREAD instruments.
		/// </summary>
		bool m_bBURSAMALYSIACOMMODITYFAOAllowed = false;
		bool m_bBURSAMALAYSIACOMMODITYSPREADAllowed = false;
		bool m_bBURSAMALAYSIAFINANCIALFAOAllowed = false;
		bool m_bBURSAMALAYSIAFINANCIALSPREADAllowed = false;
		/// <summary>
		/// Backs GeneralFeedMoneyMarketsRBIAllowed. A GeneralFeed record of type MONEYMARKET_RBI
		/// raises it, and it adds CONSTFOREX to the segment list alongside the international forex
		/// flags.
		/// </summary>
		bool m_bGeneralFeedMM_RBI_Allowed = false;
		bool m_bLIFFE_FAO_Allowed = false;
		bool m_bLIFFE_EQ_INDEX_Allowed = false;
		bool m_bLIFFE_IRD_Allowed = false;
		bool m_bSMX_FAO_Allowed = false;
		bool m_bGBOT_FAO_Allowed = false;
		bool m_bBFX_FAO_Allowed = false;
		/// <summary>
		/// Backs USE_FAO_Allowed. When true, the segment list gains CONSTBSECUR, which GetSegmentId
		/// maps back to the USE segment id.
		/// </summary>
		bool m_bUSE_FAOAllowed = false;
		bool m_bECOIND_World_Allowed = false;
		bool m_bECOIND_Indian_Allowed = false;
		bool m_bDCEFAOAllowed = false;
		/// <summary>
		/// Backs GENERALFEEDCMDTYAllowed. A GeneralFeed record of type COMMODITY raises it, and it
		/// adds CONSTCMDTY, which GetSegmentId maps to the GeneralFeed id.
		/// </summary>
		bool m_bGeneralFeed_CMDTY_Allowed = false;
		bool m_bCSEEQAllowed = false;
		bool m_bACEFAOAllowed = false;
		bool m_bNSELSPOTAllowed = false;
		bool m_bBSEINXAllowed = false;
		bool m_bICEXAllowed = false;
		/// <summary>
		/// Holds segment-code strings in the order SetSegmentAllowed appends them and is read by
		/// GetSegmentAllowed. It is created by a field initialiser, which runs before the
		/// constructor body, so it already exists when SetSegmentAllowed adds to it.
		/// </summary>
		CLINKLIST m_objLinkListSegmentAllowed = new CLINKLIST();
        /// <summary>
        /// Holds a reference to the caller's record array, not a copy. Only the first m_nNoOfRecord
        /// entries are read, and only during construction.
        /// </summary>
        tagInfoFeedSegmentAllowed[] m_stInfoFeedSegmentAllowed;
        /// <summary>
        /// Number of records to process. It bounds the loop in place of the array's Length, so it
        /// must not exceed that length or indexing throws IndexOutOfRangeException. Zero or a
        /// negative count means no records are read.
        /// </summary>
        int m_nNoOfRecord;
		/// <summary>
		/// Raised by a BSE EQUITY record. GetInstrumentTypes reports one Equity entry for CONSTBSE
		/// when either this or BSEEQIndexAllowed is true, so the two look the same there.
		/// IsSegemntAllowed returns each one separately.
		/// </summary>
		public bool BSEEQAllowed
		{
			get
			{
				return m_bBSEEQAllowed;
			}
			set
			{
				m_bBSEEQAllowed = value;
			}
		}
		/// <summary>
		/// Raised by a BSE INDEX record and contributes to CONSTBSE just as the equity flag does.
		/// </summary>
		public bool BSEEQIndexAllowed
		{
			get
			{
				return m_bBSEEQIndexAllowed;
			}
			set
			{
				m_bBSEEQIndexAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an MCX record of category FUTURE. It contributes to CONSTMCX and gives the
		/// FANDO type in GetInstrumentTypes.
		/// </summary>
		public bool MCXFutureAllowed
		{
			get { return m_bMCXFutureAllowed; }
			set { m_bMCXFutureAllowed = value; }
		}
		/// <summary>
		/// Contributes to CONSTMCX and, in GetInstrumentTypes, gives the Spot type separately from
		/// the FANDO type of MCXFutureAllowed.
		/// </summary>
		public bool MCXSPOTAllowed
		{
			get { return m_bMCXSPOTAllowed; }
			set { m_bMCXSPOTAllowed = value; }
		}
		public bool BSECOMFutureAllowed
		{
			get
			{
				return m_bBSECOMFutureAllowed;
			}
			set
			{
				m_bBSECOMFutureAllowed = value;
			}
		}
		/// <summary>
		/// Raised together with NSECOMSPOTAllowed by a single NSECOM COMMODITY record. Either flag
		/// adds CONSTNSECOM and the FANDO type.
		/// </summary>
		public bool NSECOMFutureAllowed
		{
			get
			{
				return m_bNSECOMFutureAllowed;
			}
			set
			{
				m_bNSECOMFutureAllowed = value;
			}
		}
		public bool NSECOMSPOTAllowed
		{
			get
			{
				return m_bNSECOMSPOTAllowed;
			}
			set
			{
				m_bNSECOMSPOTAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an ICEX FUTURE record. It shares CONSTICEX with ICEXSPOTAllowed and maps to
		/// the FANDO type, while the spot flag maps to Spot.
		/// </summary>
		public bool ICEXFutureAllowed
		{
			get { return m_bICEXFutureAllowed; }
			set { m_bICEXFutureAllowed = value; }
		}
		public bool ICEXSPOTAllowed
		{
			get
			{
				return m_bICEXSPOTAllowed;
			}
			set
			{
				m_bICEXSPOTAllowed = value;
			}
		}
		/// <summary>
		/// GetInstrumentTypes checks this first for CONSTNSE. When it is true, NSEINDEXAllowed is
		/// not consulted, because both lead to the same single Equity entry.
		/// </summary>
		public bool NSEEQUITYAllowed
		{
			get
			{
				return m_bNSEEQUITYAllowed;
			}
			set
			{
				m_bNSEEQUITYAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an NSE INDEX record. It counts toward CONSTNSE, and it yields Equity in
		/// GetInstrumentTypes only when NSEEQUITYAllowed is false.
		/// </summary>
		public bool NSEINDEXAllowed
		{
			set
			{
				m_bNSEINDEXAllowed = value;
			}
			get
			{
				return m_bNSEINDEXAllowed;
			}
		}
		public bool NSEDebenturesAllowed
		{
			get
			{
				return m_bNSEDebenturesAllowed;
			}
			set
			{
				m_bNSEDebenturesAllowed = value;
			}
		}
		public bool NSEWarrantsAllowed
		{
			get
			{
				return m_bNSEWarrantsAllowed;
			}
			set
			{
				m_bNSEWarrantsAllowed = value;
			}
		}
		public bool NSEPreferenceAllowed
		{
			get
			{
				return m_bNSEPreferenceAllowed;
			}
			set
			{
				m_bNSEPreferenceAllowed = value;
			}
		}
		public bool NSEDERIVATIVESAllowed
		{
			get
			{
				return m_bNSEDERIVATIVESAllowed;
			}
			set
			{
				m_bNSEDERIVATIVESAllowed = value;
			}
		}
		public bool NSEDERIVATIVESSPREADAllowed
		{
			get
			{
				return m_bNSEDERIVATIVESSPREADAllowed;
			}
			set
			{
				m_bNSEDERIVATIVESSPREADAllowed = value;
			}
		}
		/// <summary>
		/// Raised by NSECurrency records whose type equals ENUM_NCX_INSTRUMENTTYPE.FAO. With
		/// NCXIRDAllowed it adds CONSTNSECUR, and GetInstrumentTypes reports it as FANDO.
		/// </summary>
		public bool NCXFAOAllowed
		{
			get { return m_bNCXFAOAllowed; }
			set { m_bNCXFAOAllowed = value; }
		}
		public bool NCXIRDAllowed
		{
			get { return m_bNCXIRDAllowed; }
			set { m_bNCXIRDAllowed = value; }
		}
		/// <summary>
		/// Counts toward CONSTNSE but adds no entry in GetInstrumentTypes. IsSegemntAllowed reports
		/// it for the BENCHMARK_INDEX_INST type.
		/// </summary>
		public bool NSEBENCHMARK_INDEX_INSTAllowed
		{
			set
			{
				m_bNSEBENCHMARK_INDEX_INSTAllowed = value;
			}
			get
			{
				return m_bNSEBENCHMARK_INDEX_INSTAllowed;
			}
		}
		public bool NSEWDM_INSTAllowed
		{
			get
			{
				return m_bNSEWDM_INSTAllowed;
			}
			set
			{
				m_bNSEWDM_INSTAllowed = value;
			}
		}
		public bool NSECORPBONDBCASTAllowed
		{
			get
			{
				return m_bNSECORPBONDBCASTAllowed;
			}
			set
			{
				m_bNSECORPBONDBCASTAllowed = value;
			}
		}
		public bool NSEDEBT_INSTAllowed
		{
			set
			{
				m_bNSEDEBT_INSTAllowed = value;
			}
			get
			{
				return m_bNSEDEBT_INSTAllowed;
			}
		}
		/// <summary>
		/// Raised only when a COMEX record's type equals EQUITY_FAO; COMEX records of any other
		/// type leave it unchanged.
		/// </summary>
		public bool COMEXFAOAllowed
		{
			get
			{
				return m_bCOMEXFAOAllowed;
			}
			set
			{
				m_bCOMEXFAOAllowed = value;
			}
		}
		/// <summary>
		/// Raised by a DJNEWS record of type SAR. Any of the three DJNEWS flags adds CONSTDJNEWS.
		/// </summary>
		public bool DJNEWS_SARAllowed
		{
			get
			{
				return m_bDJNEWS_SARAllowed;
			}
			set
			{
				m_bDJNEWS_SARAllowed = value;
			}
		}
		public bool DJNEWS_COMMODITYAllowed
		{
			get
			{
				return m_bDJNEWS_COMMODITYAllowed;
			}
			set
			{
				m_bDJNEWS_COMMODITYAllowed = value;
			}
		}
		public bool DJNEWS_BANKERSAllowed
		{
			set
			{
				m_bDJNEWS_BANKERSAllowed = value;
			}
			get
			{
				return m_bDJNEWS_BANKERSAllowed;
			}
		}
		public bool NYMEX_NYMEXFAOAllowed
		{
			set
			{
				m_bNYMEX_NYMEXFAOAllowed = value;
			}
			get
			{
				return m_bNYMEX_NYMEXFAOAllowed;
			}
		}
		public bool NCDEXFAOAllowed
		{
			get { return m_bNCDEXFAOAllowed; }
			set { m_bNCDEXFAOAllowed = value; }
		}
		public bool NCDEXSPOTAllowed
		{
			get { return m_bNCDEXSPOTAllowed; }
			set { m_bNCDEXSPOTAllowed = value; }
		}
		public bool DGCXFUTUREAllowed
		{
			get { return m_bDGCXFUTUREAllowed; }
			set { m_bDGCXFUTUREAllowed = value; }
		}
		public bool DGCXSPOTAllowed
		{
			get { return m_bDGCXSPOTAllowed; }
			set { m_bDGCXSPOTAllowed = value; }
		}
		/// <summary>
		/// A TICKERWIRE record whose type is neither EQUITY nor COMMODITY raises this flag together
		/// with the commodity flag, through the switch's default branch.
		/// </summary>
		public bool TICKERWIRE_EQUITYAllowed
		{
			set
			{
				m_bTICKERWIRE_EQUITYAllowed = value;
			}
			get
			{
				return m_bTICKERWIRE_EQUITYAllowed;
			}
		}
		public bool TICKERWIRE_COMMODITYAllowed
		{
			get
			{
				return m_bTICKERWIRE_COMMODITYAllowed;
			}
			set
			{
				m_bTICKERWIRE_COMMODITYAllowed = value;
			}
		}
		public bool CMOTS_NEWSAllowed
		{
			get
			{
				return m_bCMOTS_NEWSAllowed;
			}
			set
			{
				m_bCMOTS_NEWSAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bTPCONTENTSAllowed, so this name and that field refer to the same
		/// flag.
		/// </summary>
		public bool TICKERWIRECOMPAllowed
		{
			get
			{
				return m_bTPCONTENTSAllowed;
			}
			set
			{
				m_bTPCONTENTSAllowed = value;
			}
		}
		/// <summary>
		/// Raised by INTLForex FORWARD records. GetInstrumentTypes merges it with the domestic
		/// forward flag into one FWD entry for CONSTFOREX.
		/// </summary>
		public bool FOREXFORWARDINSTAllowed
		{
			get
			{
				return m_bFOREXFORWARDINSTAllowed;
			}
			set
			{
				m_bFOREXFORWARDINSTAllowed = value;
			}
		}
		public bool FOREXSPOTAllowed
		{
			get
			{
				return m_bFOREXSPOTAllowed;
			}
			set
			{
				m_bFOREXSPOTAllowed = value;
			}
		}
		/// <summary>
		/// Raised only by an INTLSPOT record of type PRECIOUS_METAL. It adds CONSTINTL_SPOT, which
		/// GetInstrumentTypes reports as Spot.
		/// </summary>
		public bool PRECIOUSMETAL_SPOT_INSTAllowed
		{
			get
			{
				return m_bPRECIOUSMETAL_SPOT_INSTAllowed;
			}
			set
			{
				m_bPRECIOUSMETAL_SPOT_INSTAllowed = value;
			}
		}
		/// <summary>
		/// Raised by CMOTS EQUITY records. Either this flag or the commodity flag adds CONSTCMOTS.
		/// </summary>
		public bool CORPORATEDATABASE_EQUITYAllowed
		{
			set
			{
				m_bCORPORATEDATABASE_EQUITYAllowed = value;
			}
			get
			{
				return m_bCORPORATEDATABASE_EQUITYAllowed;
			}
		}
		public bool CORPORATEDATABASE_COMMODITYAllowed
		{
			get
			{
				return m_bCORPORATEDATABASE_COMMODITYAllowed;
			}
			set
			{
				m_bCORPORATEDATABASE_COMMODITYAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an NMCE FAO record. This flag, not NMCESPOTAllowed, is the one that yields
		/// FANDO for CONSTNMCE.
		/// </summary>
		public bool NMCEFAOAllowed
		{
			get 
			{ 
				return m_bNMCEFAOAllowed; 
			}
			set 
			{ 
				m_bNMCEFAOAllowed = value; 
			}
		}
		public bool NMCESPOTAllowed
		{
			get 
			{ 
				return m_bNMCESPOTAllowed; 
			}
			set 
			{ 
				m_bNMCESPOTAllowed = value; 
			}
		}
		/// <summary>
		/// Raised only by a DFM record of type EQUITY, and it adds CONSTDFM to the segment list.
		/// </summary>
		public bool DFMAllowed
		{
			get 
			{ 
				return m_bDFMAllowed; 
			}
			set 
			{ 
				m_bDFMAllowed = value; 
			}
		}
		public bool DOMESTICFOREX_SPOTAllowed
		{
			get 
			{ 
				return m_bDOMESTICFOREX_SPOTAllowed; 
			}
			set 
			{ 
				m_bDOMESTICFOREX_SPOTAllowed = value; 
			}
		}
		/// <summary>
		/// Raised by a DOMESTICFOREX TDR record and reported as the TDR type under CONSTFOREX.
		/// </summary>
		public bool DOMESTICFOREX_TDRAllowed
		{
            get
            {
                return m_bDOMESTICFOREX_TDRAllowed;
            }
            set
            {
                m_bDOMESTICFOREX_TDRAllowed = value;
            }
        }
		/// <summary>
		/// Raised by a DOMESTICFOREX FORWARD record, and also by any DOMESTICFOREX type that the
		/// switch does not list.
		/// </summary>
		public bool DOMESTICFOREX_FWDAllowed
		{
			get 
			{ 
				return m_bDOMESTICFOREX_FWDAllowed; 
			}
			set 
			{ 
				m_bDOMESTICFOREX_FWDAllowed = value; 
			}
		}
		public bool DOMESTICFOREX_CROSS_CURRENCYAllowed
		{
			get 
			{ 
				return m_bDOMESTICFOREX_CROSS_CURRENCYAllowed; 
			}
			set 
			{ 
				m_bDOMESTICFOREX_CROSS_CURRENCYAllowed = value; 
			}
		}
		/// <summary>
		/// Reads and writes m_bDOMESTICFOREX_MIOIS_Allowed.
		/// </summary>
		public bool DOMESTICFOREX_FOREX_MIOIS_Allowed
		{
			get 
			{ 
				return m_bDOMESTICFOREX_MIOIS_Allowed; 
			}
			set 
			{ 
				m_bDOMESTICFOREX_MIOIS_Allowed = value; 
			}
		}
		public bool BUSINESSSTANDARD_EQUITYAllowed
		{
			get
			{
				return m_bBUSINESSSTANDARD_EQUITYAllowed;
			}
			set
			{
				m_bBUSINESSSTANDARD_EQUITYAllowed = value;
			}
		}
		public bool INSURANCE_Allowed
		{
			get
			{
				return m_bINSURANCE_Allowed;
			}
			set
			{
				m_bINSURANCE_Allowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bMutualFund_Allowed.
		/// </summary>
		public bool MUTUALFUND_Allowed
		{
			get
			{
				return m_bMutualFund_Allowed;
			}
			set
			{
				m_bMutualFund_Allowed = value;
			}
		}
		/// <summary>
		/// The four premium-feature flags share one CONSTPREMIUM_FEATURES entry. GetInstrumentTypes
		/// has no case for that code, so it returns an empty list for it.
		/// </summary>
		public bool PREMIUMFEATURES_CHARTAllowed
		{
			get
			{
				return m_bPREMIUMFEATURES_CHARTAllowed;
			}
			set
			{
				m_bPREMIUMFEATURES_CHARTAllowed = value;
			}
		}
		public bool PREMIUMFEATURES_IPOAllowed
		{
			get
			{
				return m_bPREMIUMFEATURES_IPOAllowed;
			}
			set
			{
				m_bPREMIUMFEATURES_IPOAllowed = value;
			}
		}
		public bool PREMIUMFEATURES_INTRADAY_HISTORYAllowed
		{get
			{
				return m_bPREMIUMFEATURES_INTRADAY_HISTORYAllowed;
			}
			set
			{
				m_bPREMIUMFEATURES_INTRADAY_HISTORYAllowed = value;
			}
		}
		public bool PREMIUMFEATURES_WORLD_INDICESAllowed
		{
			get
			{
				return m_bPREMIUMFEATURES_WORLD_INDICESAllowed;
			}
			set
			{
				m_bPREMIUMFEATURES_WORLD_INDICESAllowed = value;
			}
		}
		/// <summary>
		/// Raised by a REUTERS EQUITY record. With the commodity flag it decides whether
		/// CONSTREUTERS is listed.
		/// </summary>
		public bool REUTERS_EQUITYAllowed
		{
			get
			{
				return m_bREUTERS_EQUITYAllowed;
			}
			set
			{
				m_bREUTERS_EQUITYAllowed = value;
			}
		}
		public bool REUTERS_COMMODITYAllowed
		{
			get
			{
				return m_bREUTERS_COMMODITYAllowed;
			}
			set
			{
				m_bREUTERS_COMMODITYAllowed = value;
			}
		}
		public bool PTI_EQUITYAllowed
		{
			get
			{
				return m_bPTI_EQUITYAllowed;
			}
			set
			{
				m_bPTI_EQUITYAllowed = value;
			}
		}
		public bool PTI_COMMODITYAllowed
		{
			get
			{
				return m_bPTI_COMMODITYAllowed;
			}
			set
			{
				m_bPTI_COMMODITYAllowed = value;
			}
		}
		/// <summary>
		/// One of three COMTREND flags. Any of them adds CONSTCOMTRENDZ, which GetSegmentId maps to
		/// the COMTREND id.
		/// </summary>
		public bool COMTRENDZ_EQUITYAllowed
		{
			get
			{
				return m_bCOMTRENDZ_EQUITYAllowed;
			}
			set
			{
				m_bCOMTRENDZ_EQUITYAllowed = value;
			}
		}

		public bool COMTRENDZ_COMMODITYAllowed
		{
			get
			{
				return m_bCOMTRENDZ_COMMODITYAllowed;
			}
			set
			{
				m_bCOMTRENDZ_COMMODITYAllowed = value;
			}
		}
		public bool COMTRENDZ_FOREXAllowed
		{
			get
			{
				return m_bCOMTRENDZ_FOREXAllowed;
			}
			set
			{
				m_bCOMTRENDZ_FOREXAllowed = value;
			}
		}
		public bool ADSM_EQUITYAllowed
		{
			get
			{
				return m_bADSM_EQUITYAllowed;
			}
			set
			{
				m_bADSM_EQUITYAllowed = value;
			}
		}
		/// <summary>
		/// Each CCIL record type raises one flag in this group, and GetInstrumentTypes turns each
		/// into its own type. The CBLO flag, for example, is reported as the TREPS type.
		/// </summary>
		public bool CCIL_RBI_NDS_OMAllowed
		{
			get
			{
				return m_bCCIL_RBI_NDS_OMAllowed;
			}
			set
			{
				m_bCCIL_RBI_NDS_OMAllowed = value;
			}
		}
		public bool CCIL_RBI_NDS_CALL_MONEYAllowed
		{
			get
			{
				return m_bCCIL_RBI_NDS_CALL_MONEYAllowed;
			}
			set
			{
				m_bCCIL_RBI_NDS_CALL_MONEYAllowed = value;
			}
		}
		public bool CCIL_CBLOAllowed
		{
			get
			{
				return m_bCCIL_CBLOAllowed;
			}
			set
			{
				m_bCCIL_CBLOAllowed = value;
			}
		}
		public bool CCIL_CALLAllowed
		{
			get
			{
				return m_bCCIL_CALLAllowed;
			}
			set
			{
				m_bCCIL_CALLAllowed = value;
			}
		}
		public bool CCIL_REPOAllowed
		{
			get
			{
				return m_bCCIL_REPOAllowed;
			}
			set
			{
				m_bCCIL_REPOAllowed = value;
			}
		}
		public bool CCIL_BENCHMARK_INDEXAllowed
		{
			get
			{
				return m_bCCIL_BENCHMARK_INDEXAllowed;
			}
			set
			{
				m_bCCIL_BENCHMARK_INDEXAllowed = value;
			}
		}
		public bool CCIL_FOREX_SPOTAllowed
		{
			get
			{
				return m_bCCIL_FOREX_SPOTAllowed;
			}
			set
			{
				m_bCCIL_FOREX_SPOTAllowed = value;
			}
		}
		public bool CCIL_CROMSAllowed
		{
			get
			{
				return m_bCCIL_CROMSAllowed;
			}
			set
			{
				m_bCCIL_CROMSAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an LME METALS record. Any LME flag adds CONSTLME, and GetInstrumentTypes
		/// reports only the metal and steel flags.
		/// </summary>
		public bool LME_METALAllowed
		{
			get
			{
				return m_bLME_METALAllowed;
			}
			set
			{
				m_bLME_METALAllowed = value;
			}
		}
		public bool LME_PLASTICAllowed
		{
			get
			{
				return m_bLME_PLASTICAllowed;
			}
			set
			{
				m_bLME_PLASTICAllowed = value;
			}
		}
		public bool LME_STEELAllowed
		{
			get
			{
				return m_bLME_STEELAllowed;
			}
			set
			{
				m_bLME_STEELAllowed = value;
			}
		}
		/// <summary>
		/// One of three AGRIWATCH flags. Each maps to its own type, Spot, News or Report, under
		/// CONSTAGRIWATCH.
		/// </summary>
		public bool AGRIWATCH_SPOTAllowed
		{
			get
			{
				return m_bAGRIWATCH_SPOTAllowed;
			}
			set
			{
				m_bAGRIWATCH_SPOTAllowed = value;
			}
		}
		public bool AGRIWATCH_NEWSAllowed
		{
			get
			{
				return m_bAGRIWATCH_NEWSAllowed;
			}
			set
			{
				m_bAGRIWATCH_NEWSAllowed = value;
			}
		}
		public bool AGRIWATCH_REPORTAllowed
		{
			get
			{
				return m_bAGRIWATCH_REPORTAllowed;
			}
			set
			{
				m_bAGRIWATCH_REPORTAllowed = value;
			}
		}
		/// <summary>
		/// MCXSX records raise the five MCXSE flags, and any one of them adds CONSTMCXSX. This FAO
		/// flag maps to the CDS type in GetInstrumentTypes.
		/// </summary>
		public bool MCXSE_FAOAllowed
		{
			get
			{
				return m_bMCXSE_FAOAllowed;
			}
			set
			{
				m_bMCXSE_FAOAllowed = value;
			}
		}
		public bool MCXSE_IRDAllowed
		{
			get
			{
				return m_bMCXSE_IRDAllowed;
			}
			set
			{
				m_bMCXSE_IRDAllowed = value;
			}
		}
		public bool MCXSE_EQAllowed
		{
			get
			{
				return m_bMCXSE_EQAllowed;
			}
			set
			{
				m_bMCXSE_EQAllowed = value;
			}
		}
		public bool MCXSE_DerAllowed
		{
			get
			{
				return m_bMCXSE_DerAllowed;
			}
			set
			{
				m_bMCXSE_DerAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bMCXSE_DebtAllowed.
		/// </summary>
		public bool MCXSE_DebtTAllowed
		{
			get
			{
				return m_bMCXSE_DebtAllowed;
			}
			set
			{
				m_bMCXSE_DebtAllowed = value;
			}
		}
		public bool MONEYMARKETAllowed
		{
			get
			{
				return m_bMONEYMARKETAllowed;
			}
			set
			{
				m_bMONEYMARKETAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bTULLETT_MONEY_MARKETAlowed.
		/// </summary>
		public bool TULLETT_MONEY_MARKETAllowed
		{
			get { return m_bTULLETT_MONEY_MARKETAlowed; }
			set { m_bTULLETT_MONEY_MARKETAlowed = value; }
		}
		public bool TULLETT_FOREX_FWDAllowed
		{
			get { return m_bTULLETT_FOREX_FWDAllowed; }
			set { m_bTULLETT_FOREX_FWDAllowed = value; }
		}
		public bool TULLETT_FOREX_SPOTAllowed
		{
			get { return m_bTULLETT_FOREX_SPOTAllowed; }
			set { m_bTULLETT_FOREX_SPOTAllowed = value; }
		}
		public bool TULLETT_BONDAllowed
		{
			get { return m_bTULLETT_BONDAllowed; }
			set { m_bTULLETT_BONDAllowed = value; }
		}
		public bool TULLETT_FXOptionAllowed
		{
			get { return m_bTULLETT_FXOptionAllowed; }
			set { m_bTULLETT_FXOptionAllowed = value; }
		}
		/// <summary>
		/// Reads and writes m_bFIMMDA_CORPORATE_BONDSAllowed. It adds CONSTFIMMDA, while
		/// GetInstrumentTypes for CONSTFIMMDA reports only the benchmark index flag.
		/// </summary>
		public bool FIMMDA_CORPORATEBONDSAllowed
		{
			get
			{
				return m_bFIMMDA_CORPORATE_BONDSAllowed;
			}
			set
			{
				m_bFIMMDA_CORPORATE_BONDSAllowed = value;
			}
		}
		public bool FIMMDA_BENCHMARK_INDEXAllowed
		{
			get
			{
				return m_bFIMMDA_BENCHMARK_INDEXAllowed;
			}
			set
			{
				m_bFIMMDA_BENCHMARK_INDEXAllowed = value;
			}
		}
		/// <summary>
		/// Raised by an FBIL BENCHMARK_INDEX record. It adds CONSTFBIL and the BenchmarkIndex type.
		/// </summary>
		public bool FBIL_BENCHMARK_INDEXAllowed
		{
			set
			{
				m_bFBIL_BENCHMARK_INDEXAllowed = value;
			}
			get
			{
				return m_bFBIL_BENCHMARK_INDEXAllowed;
			}
		}
		
		/// <summary>
		/// Raised only by an SGX FAO record. It adds CONSTSGX and the FANDO type.
		/// </summary>
		public bool SGX_FAOAllowed
		{
			set
			{
				m_bSGX_FAOAllowed = value;
			}
			get
			{
				return m_bSGX_FAOAllowed;
			}
		}
		/// <summary>
		/// Reads and writes m_bICE_FAOAllowed.
		/// </summary>
		public bool ICE_Allowed
		{
			get
			{
				return m_bICE_FAOAllowed;
			}
			set
			{
				m_bICE_FAOAllowed = value;
			}
		}
		public bool ICE_COMMODITYAllowed
		{
			get
			{
				return m_bICE_COMMODITYAllowed;
			}
			set
			{
				m_bICE_COMMODITYAllowed = value;
			}
		}
		public bool ICE_EUROPE_CommodityAllowed
		{
			get
			{
				return m_bICE_EUROPE_CommodityAllowed;
			}
			set
			{
				m_bICE_EUROPE_CommodityAllowed = value;
			}
		}
		public bool ICE_EUROPE_FutureAllowed
		{
			get
			{
				return m_bICE_EUROPE_FutureAllowed;
			}
			set
			{
				m_bICE_EUROPE_FutureAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bGENERALFEED_MM_Allowed, which puts CONSTMoneyMkt in the segment
		/// list.
		/// </summary>
		public bool GENERALFEED_MM_Allowed
		{
			get
			{
				return m_bGENERALFEED_MM_Allowed;
			}
			set
			{
				m_bGENERALFEED_MM_Allowed = value;
			}
		}
		public bool CBOT_FXIDXAllowed
		{
			get
			{
				return m_bCBOT_FXIDXAllowed;
			}
			set
			{
				m_bCBOT_FXIDXAllowed = value;
			}
		}
		public bool CBOT_COMMODITYAllowed
		{
			get
			{
				return m_bCBOT_COMMODITYAllowed;
			}
			set
			{
				m_bCBOT_COMMODITYAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bCMECURFAOAllowed.
		/// </summary>
		public bool CME_CURFAOAllowed
		{
			get
			{
				return m_bCMECURFAOAllowed;
			}
			set
			{
				m_bCMECURFAOAllowed = value;
			}
		}
		public bool CME_CURIRDAllowed
		{
			get
			{
				return m_bCMECURIRDAllowed;
			}
			set
			{
				m_bCMECURIRDAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bBURSAMALYSIACOMMODITYFAOAllowed.
		/// </summary>
		public bool BURSAMALAYSIACOMMODITYFAOAllowed
		{
			get
			{
				return m_bBURSAMALYSIACOMMODITYFAOAllowed;
			}
			set
			{
				m_bBURSAMALYSIACOMMODITYFAOAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bBURSAMALAYSIACOMMODITYSPREADAllowed.
		/// </summary>
		public bool BURSANMALAYSIACOMMODITYSPREADAllowed
		{
			get
			{
				return m_bBURSAMALAYSIACOMMODITYSPREADAllowed;
			}
			set
			{
				m_bBURSAMALAYSIACOMMODITYSPREADAllowed = value;
			}
		}
		public bool BURSAMALAYSIAFINANCIALFAOAllowed
		{
			get
			{
				return m_bBURSAMALAYSIAFINANCIALFAOAllowed;
			}
			set
			{
				m_bBURSAMALAYSIAFINANCIALFAOAllowed = value;
			}
		}
		public bool BURSAMALAYSIAFINANCIALSPREADAllowed
		{
			get
			{
				return m_bBURSAMALAYSIAFINANCIALSPREADAllowed;
			}
			set
			{
				m_bBURSAMALAYSIAFINANCIALSPREADAllowed = value;
			}
		}
		/// <summary>
		/// Reads and writes m_bGeneralFeedMM_RBI_Allowed.
		/// </summary>
		public bool GeneralFeedMoneyMarketsRBIAllowed
		{
			get { return m_bGeneralFeedMM_RBI_Allowed; }
			set { m_bGeneralFeedMM_RBI_Allowed = value; }
		}
		
		/// <summary>
		/// Only this LIFFE flag adds CONSTLIFFE and the FANDO type. The equity-index and IRD flags
		/// are reported only by IsSegemntAllowed.
		/// </summary>
		public bool LIFFE_FAO_Allowed
		{
			get { return m_bLIFFE_FAO_Allowed; }
			set { m_bLIFFE_FAO_Allowed = value; }
		}
		public bool LIFFE_EQ_INDEX_Allowed
		{
			get { return m_bLIFFE_EQ_INDEX_Allowed; }
			set { m_bLIFFE_EQ_INDEX_Allowed = value; }
		}
		public bool LIFFE_IRD_Allowed
		{
			get { return m_bLIFFE_IRD_Allowed; }
			set { m_bLIFFE_IRD_Allowed = value; }
		}
		public bool SMX_FAO_Allowed
		{
			get { return m_bSMX_FAO_Allowed; }
			set { m_bSMX_FAO_Allowed = value; }
		}
		public bool GBOT_FAO_Allowed
		{
			get { return m_bGBOT_FAO_Allowed; }
			set { m_bGBOT_FAO_Allowed = value; }
		}
		/// <summary>
		/// IsSegemntAllowed returns this flag for any DGCX instrument type. GetInstrumentTypes
		/// turns it into FUTURE, OPTION, SPREAD and SPOT for CONSTDGCX.
		/// </summary>
		public bool DGCXFAOAllowed
		{
			get { return m_bDGCXFAOAllowed; }
			set { m_bDGCXFAOAllowed = value; }
		}
		public bool DGCXFNOAllowed
		{
			get { return m_bDGCXFNOAllowed; }
			set { m_bDGCXFNOAllowed = value; }
		}
		public bool BFX_FAO_Allowed
		{
			get { return m_bBFX_FAO_Allowed; }
			set { m_bBFX_FAO_Allowed = value; }
		}
		/// <summary>
		/// Reads and writes m_bUSE_FAOAllowed, which adds CONSTBSECUR.
		/// </summary>
		public bool USE_FAO_Allowed
		{
			get { return m_bUSE_FAOAllowed; }
			set { m_bUSE_FAOAllowed = value; }
		}
		public bool ECOINDWorldAllowed
		{
			get { return m_bECOIND_World_Allowed; }
			set { m_bECOIND_World_Allowed = value; }
		}
		public bool ECOINDIndianAllowed
		{
			get { return m_bECOIND_Indian_Allowed; }
			set { m_bECOIND_Indian_Allowed = value; }
		}
		public bool DCEFAOAllowed
		{
			get { return m_bDCEFAOAllowed; }
			set { m_bDCEFAOAllowed = value; }
		}
		public bool CSEEQAllowed
		{
			get { return m_bCSEEQAllowed; }
			set { m_bCSEEQAllowed = value; }
		}
		/// <summary>
		/// Reads and writes m_bGeneralFeed_CMDTY_Allowed.
		/// </summary>
		public bool GENERALFEEDCMDTYAllowed
		{
			get
			{
				return m_bGeneralFeed_CMDTY_Allowed;
			}
			set
			{
				m_bGeneralFeed_CMDTY_Allowed = value;
			}
		}
		public bool ACEFAOAllowed
		{
			get { return m_bACEFAOAllowed; }
			set { m_bACEFAOAllowed = value; }
		}
		/// <summary>
		/// Raised by an NSEL SPOT record. It adds CONSTNSEL and the Spot type.
		/// </summary>
		public bool NSELSPOTAllowed
		{
			get { return m_bNSELSPOTAllowed; }
			set { m_bNSELSPOTAllowed = value; }
		}
		/// <summary>
		/// Raised by a BSEINX EQUITY record. GetInstrumentTypes then reports Equity, FANDO, OPTION
		/// and Spot for CONSTBSE_INX.
		/// </summary>
		public bool BSEINXAllowed
		{
			get { return m_bBSEINXAllowed; }
			set { m_bBSEINXAllowed = value; }
		}
		public bool ICEXAllowed
		{
			get { return m_bICEXAllowed; }
			set { m_bICEXAllowed = value; }
		}

		/// <summary>
		/// Stores the record array and count, then builds every flag and the segment list before
		/// returning. Nothing is parsed later, so changing the array's contents after construction
		/// has no effect on this object.
		/// </summary>
		public CLorvaDexSegmentAllowed(tagInfoFeedSegmentAllowed[] f_stInfoFeedSegmentAllowed, int f_nNoOfRecord)
		{			
			m_stInfoFeedSegmentAllowed = f_stInfoFeedSegmentAllowed;
			m_nNoOfRecord = f_nNoOfRecord;
			// All flag setting and list building happen inside this call, so the object is fully
			// populated once the constructor returns.
			if (-1 == SetSegmentAllowed())
			{
			}
		}
		/// <summary>
		/// Works in two phases. First it walks the records and raises flags. Then it tests groups
		/// of flags in a fixed order and appends one segment code for each group with any flag set.
		/// For records (NSE, EQUITY) and (BSE, INDEX), phase one raises the NSE equity, debenture,
		/// warrant and preference flags plus BSEEQIndex. Phase two then skips BSECOM, NSECOM and
		/// ICEX, appends CONSTBSE, skips MCX and appends CONSTNSE, giving [CONSTBSE, CONSTNSE].
		/// </summary>
		private short SetSegmentAllowed()
		{
			int nSegmentId;
			int nInstrumentType;
			// A null array, a count of zero or less, or an empty array skips phase one only. Phase
			// two still runs, but with every flag false it appends nothing, leaving the segment
			// list empty.
			if (m_stInfoFeedSegmentAllowed != null && m_nNoOfRecord > 0 && m_stInfoFeedSegmentAllowed != null && m_stInfoFeedSegmentAllowed.Length > 0)
			{
				// Every assignment below sets a flag to true, so record order does not matter and
				// duplicate records are harmless; a flag raised by one record is never lowered by
				// another.
				for (int i = 0; i < m_nNoOfRecord; i++)
				{
					nSegmentId = m_stInfoFeedSegmentAllowed[i].SegmentId;
					// A segment id without a case here matches nothing, and its record is ignored
					// silently.
					switch (nSegmentId)
					{
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								// One EQUITY record grants four NSE flags at once, which is why
								// debentures, warrants and preference shares appear whenever
								// equity is entitled.
								case (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY:
									NSEEQUITYAllowed = true;
									NSEDebenturesAllowed = true;
									NSEWarrantsAllowed = true;
									NSEPreferenceAllowed = true;
									break;
								// The derivatives grant carries the spread flag with it; no
								// separate record type raises the spread flag.
								case (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES:
									NSEDERIVATIVESAllowed = true;
									NSEDERIVATIVESSPREADAllowed = true;
									break;
								case (int)ENUM_NSE_INSTRUMENTTYPE.BENCHMARK_INDEX_INST:
									NSEBENCHMARK_INDEX_INSTAllowed = true;
									break;
								case (int)ENUM_NSE_INSTRUMENTTYPE.WDM_INST:
									NSEWDM_INSTAllowed = true;
									break;
								case (int)ENUM_NSE_INSTRUMENTTYPE.CORP_BOND_BCAST:
									NSECORPBONDBCASTAllowed = true;
									break;
								case (int)ENUM_NSE_INSTRUMENTTYPE.DEBT_INST:
									NSEDEBT_INSTAllowed = true;
									break;
								case (int)ENUM_NSE_INSTRUMENTTYPE.INDEX:
									NSEINDEXAllowed = true;
									break;
							}
							break;
						// NSECurrency records are decoded with the NCX instrument-type enum, and
						// their flags later produce the CONSTNSECUR entry.
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECurrency:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_NCX_INSTRUMENTTYPE.FAO:
									NCXFAOAllowed = true;
									break;
								case (int)ENUM_NCX_INSTRUMENTTYPE.IRD:
									NCXIRDAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_BSE_INSTRUMENTTYPE.EQUITY:
									BSEEQAllowed = true;
									break;
								case (int)ENUM_BSE_INSTRUMENTTYPE.INDEX:
									BSEEQIndexAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_MCX_CATEGORY.FUTURE:
									MCXFutureAllowed = true;
									break;
								case (int)ENUM_MCX_CATEGORY.OPTION:
									MCXSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							// COMEX has a single recognised type, so an if statement replaces the
							// inner switch; other COMEX types raise nothing.
							if (nInstrumentType == (int)ENUM_COMEX_INSTRUMENTTYPE.EQUITY_FAO)
							{
								COMEXFAOAllowed = true;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.DJNEWS:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_DJNEWS_INSTRUMENTTYPE.SAR:
									DJNEWS_SARAllowed = true;
									break;
								case (int)ENUM_DJNEWS_INSTRUMENTTYPE.COMMODITY:
									DJNEWS_COMMODITYAllowed = true;
									break;
								case (int)ENUM_DJNEWS_INSTRUMENTTYPE.BANKERS:
									DJNEWS_BANKERSAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.LME:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_LME_INSTRUMENTTYPE.METALS:
									LME_METALAllowed = true;
									break;
								case (int)ENUM_LME_INSTRUMENTTYPE.PLASTICS:
									LME_PLASTICAllowed = true;
									break;
								case (int)ENUM_LME_INSTRUMENTTYPE.STEELS:
									LME_STEELAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_NYMEX_INSTRUMENTTYPE.EQUITY_FAO)
							{
								NYMEX_NYMEXFAOAllowed = true;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_NCDEX_CATEGORY.FUTURE:
									NCDEXFAOAllowed = true;
									break;
								case (int)ENUM_NCDEX_CATEGORY.OPTION:
									NCDEXSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_DGCX_CATEGORY.FAO:
									DGCXFAOAllowed = true;
									break;
								case (int)ENUM_DGCX_CATEGORY.FNO:
									DGCXFNOAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.TICKERWIRE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_TICKERWIRE_INSTRUMENTTYPE.EQUITY:
									TICKERWIRE_EQUITYAllowed = true;
									break;
								case (int)ENUM_TICKERWIRE_INSTRUMENTTYPE.COMMODITY:
									TICKERWIRE_COMMODITYAllowed = true;
									break;
								// An unlisted TICKERWIRE type grants both equity and commodity, so
								// the segment is entitled whatever type the record carries.
								default:
									TICKERWIRE_EQUITYAllowed = true;
									TICKERWIRE_COMMODITYAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.TICKERWIRECOMP:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								// The five case labels share one body, so any of these types
								// raises the single TICKERWIRECOMP flag; other types raise
								// nothing.
								case (int)ENUM_TICKERWIRECOMP_INSTRUMENTTYPE.EQUITY:
								case (int)ENUM_TICKERWIRECOMP_INSTRUMENTTYPE.COMMODITY:
								case (int)ENUM_TICKERWIRECOMP_INSTRUMENTTYPE.CURRENCY:
								case (int)ENUM_TICKERWIRECOMP_INSTRUMENTTYPE.OTHERS:
								case (int)ENUM_TICKERWIRECOMP_INSTRUMENTTYPE.NEWS_SOURCE:
									TICKERWIRECOMPAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLForex:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_INTLFOREX_CATEGORY.FORWARD:
									FOREXFORWARDINSTAllowed = true;
									break;
								case (int)ENUM_INTLFOREX_CATEGORY.SPOT:
									FOREXSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_INTLSPOT_INSTRUMENTTYPE.PRECIOUS_METAL)
							{
								PRECIOUSMETAL_SPOT_INSTAllowed = true;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CMOTS:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CMOTS_INSTRUMENTTYPE.EQUITY:
									CORPORATEDATABASE_EQUITYAllowed = true;
									break;
								case (int)ENUM_CMOTS_INSTRUMENTTYPE.COMMODITY:
									CORPORATEDATABASE_COMMODITYAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_NMCE_INSTRUMENTTYPE.FAO:
									NMCEFAOAllowed = true;
									break;
								case (int)ENUM_NMCE_INSTRUMENTTYPE.SPOT:
									NMCESPOTAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.DFM:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_DFM_INSTRUMENTTYPE.EQUITY)
							{
								DFMAllowed = true;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.SPOT:
									DOMESTICFOREX_SPOTAllowed = true;
									break;
								case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FORWARD:
									DOMESTICFOREX_FWDAllowed = true;
									break;
								case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.CROSSCURRENCY:
									DOMESTICFOREX_CROSS_CURRENCYAllowed = true;
									break;
								case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FOREX_MIO_IS:
									DOMESTICFOREX_FOREX_MIOIS_Allowed = true;
									break;
                                case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.TDR:
                                    DOMESTICFOREX_TDRAllowed = true;
                                    break;
								// An unlisted DOMESTICFOREX type is treated as forward, so any
								// such record still entitles CONSTDOMESTICFOREX.
								default:
									DOMESTICFOREX_FWDAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BUSINESSSTANDARD:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_BUSINESSSTANDARD_CATEGORY.EQUITY)
							{
								BUSINESSSTANDARD_EQUITYAllowed = true;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.PREMIUM_FEATURES:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.CHART_LINKER:
									PREMIUMFEATURES_CHARTAllowed = true;
									break;
								case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.IPO_LINKER:
									PREMIUMFEATURES_IPOAllowed = true;
									break;
								case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.INTRADAY_HISTORY_LINKER:
									PREMIUMFEATURES_INTRADAY_HISTORYAllowed = true;
									break;
								case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.WORLD_INDICIES_LINKER:
									PREMIUMFEATURES_WORLD_INDICESAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.REUTERS:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_REUTERS_INSTRUMENTTYPE.EQUITY:
									REUTERS_EQUITYAllowed = true;
									break;
								case (int)ENUM_REUTERS_INSTRUMENTTYPE.COMMODITY:
									REUTERS_COMMODITYAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.PTI:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_PTI_INSTRUMENTTYPE.EQUITY:
									PTI_EQUITYAllowed = true;
									break;
								case (int)ENUM_PTI_INSTRUMENTTYPE.COMMODITY:
									PTI_COMMODITYAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMTREND:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_COMTREND_CATEGORY.EQUITY:
									COMTRENDZ_EQUITYAllowed = true;
									break;
								case (int)ENUM_COMTREND_CATEGORY.COMMODITY:
									COMTRENDZ_COMMODITYAllowed = true;
									break;
								case (int)ENUM_COMTREND_CATEGORY.FOREX:
									COMTRENDZ_FOREXAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM:
									CCIL_RBI_NDS_OMAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY:
									CCIL_RBI_NDS_CALL_MONEYAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.CBLO:
									CCIL_CBLOAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.REPO:
									CCIL_REPOAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.CALL:
									CCIL_CALLAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.BENCHMARK_INDEX:
									CCIL_BENCHMARK_INDEXAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.FOREX_SPOT:
									CCIL_FOREX_SPOTAllowed = true;
									break;
								case (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS:
									CCIL_CROMSAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.AGRIWATCH:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.SPOT:
									AGRIWATCH_SPOTAllowed = true;
									break;
								case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.NEWS:
									AGRIWATCH_NEWSAllowed = true;
									break;
								case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.REPORT:
									AGRIWATCH_REPORTAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_MCXSE_INSTRUMENTTYPE.FAO:
									MCXSE_FAOAllowed = true;
									break;
								case (int)ENUM_MCXSE_INSTRUMENTTYPE.IRD:
									MCXSE_IRDAllowed = true;
									break;
								case (int)ENUM_MCXSE_INSTRUMENTTYPE.EQUITY:
									MCXSE_EQAllowed = true;
									break;
								case (int)ENUM_MCXSE_INSTRUMENTTYPE.DERIVATIVE:
									MCXSE_DerAllowed = true;
									break;
								case (int)ENUM_MCXSE_INSTRUMENTTYPE.DEBT:
									MCXSE_DebtTAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_MONEYMARKET_INSTRUMENTTYPE.FOVALUE)
							{
								MONEYMARKETAllowed = true;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_Tullett_INSTRUMENTTYPE.BOND:
									TULLETT_BONDAllowed = true;
									break;
								case (int)ENUM_Tullett_INSTRUMENTTYPE.FOREX_FWD:
									TULLETT_FOREX_FWDAllowed = true;
									break;
								case (int)ENUM_Tullett_INSTRUMENTTYPE.FOREX_SPOT:
									TULLETT_FOREX_SPOTAllowed = true;
									break;
								case (int)ENUM_Tullett_INSTRUMENTTYPE.MONEY_MARKET:
									TULLETT_MONEY_MARKETAllowed = true;
									break;
								case (int)ENUM_Tullett_INSTRUMENTTYPE.FXOPTION:
									TULLETT_FXOptionAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.FIMMDA:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_FIMMDA_INSTRUMENTTYPE.CORPORATEBONDS:
									FIMMDA_CORPORATEBONDSAllowed = true;
									break;
								case (int)ENUM_FIMMDA_INSTRUMENTTYPE.BENCHMARK_INDEX:
									FIMMDA_BENCHMARK_INDEXAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.FBIL:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_FBIL_INSTRUMENTTYPE.BENCHMARK_INDEX:
									FBIL_BENCHMARK_INDEXAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices:
							// GlobalIndices ignores the instrument type and writes the field
							// directly, because no property exists for it.
							m_bGlobalIndicesAllowed = true;
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							if (nInstrumentType == (int)ENUM_SGX_INSTRUMENTTYPE.FAO)
							{
								SGX_FAOAllowed = true;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							// The three GeneralFeed types lead to three different segment codes in
							// phase two: RBI to CONSTFOREX, money markets to CONSTMoneyMkt and
							// commodity to CONSTCMDTY.
							switch (nInstrumentType)
							{
								case (int)ENUM_GENERALFEED_INSTRUMENTTYPE.MONEYMARKET_RBI:
									GeneralFeedMoneyMarketsRBIAllowed = true;
									break;
								case (int)ENUM_GENERALFEED_INSTRUMENTTYPE.MONEYMARKETS:
									GENERALFEED_MM_Allowed = true;
									break;
								case (int)ENUM_GENERALFEED_INSTRUMENTTYPE.COMMODITY:
									GENERALFEEDCMDTYAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_ICE_INSTRUMENTTYPE.FAO:
									ICE_Allowed = true;
									break;
								case (int)ENUM_ICE_INSTRUMENTTYPE.COMMODITY:
									ICE_COMMODITYAllowed = true;
									break;
								case (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_FUTURE:
									ICE_EUROPE_FutureAllowed = true;
									break;
								case (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_COMMODITY:
									ICE_EUROPE_CommodityAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CBOT_INSTRUMENTTYPE.FXIDX:
									CBOT_FXIDXAllowed = true;
									break;
								case (int)ENUM_CBOT_INSTRUMENTTYPE.COMMODITY:
									CBOT_COMMODITYAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CME:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CME_INSTRUMENTTYPE.CURFAO:
									CME_CURFAOAllowed = true;
									break;
								case (int)ENUM_CME_INSTRUMENTTYPE.CURIRD:
									CME_CURIRDAllowed = true;
									break;
							}
							break;

						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYFAO:
									BURSAMALAYSIACOMMODITYFAOAllowed = true;
									break;
								case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYSPREAD:
									BURSANMALAYSIACOMMODITYSPREADAllowed = true;
									break;
								case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALFAO:
									BURSAMALAYSIAFINANCIALFAOAllowed = true;
									break;
								case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALSPREAD:
									BURSAMALAYSIAFINANCIALSPREADAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_LIFFE_INSTRUMENTTYPE.FAO:
									LIFFE_FAO_Allowed = true;
									break;
								case (int)ENUM_LIFFE_INSTRUMENTTYPE.EQ_INDEX:
									LIFFE_EQ_INDEX_Allowed = true;
									break;
								case (int)ENUM_LIFFE_INSTRUMENTTYPE.IRD:
									LIFFE_IRD_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_SMX_INSTRUMENTTYPE.FAO:
									SMX_FAO_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_INSURANCE_INSTRUMENTTYPE.INSURANCE:
									INSURANCE_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_MUTUALFUND_INSTRUMENTTYPE.MUTUALFUND:
									MUTUALFUND_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_GBOT_INSTRUMENTTYPE.FAO:
									GBOT_FAO_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_BFX_INSTRUMENTTYPE.FAO:
									BFX_FAO_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.USE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_USE_INSTRUMENTTYPE.FAO:
									USE_FAO_Allowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_ECOIND_INSTRUMENTTYPE.INDIAN:
									ECOINDIndianAllowed = true;
									break;
								case (int)ENUM_ECOIND_INSTRUMENTTYPE.WORLD:
									ECOINDWorldAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_DCE_INSTRUMENTTYPE.FAO:
									DCEFAOAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CSE_INSTRUMENTTYPE.EQ:
									CSEEQAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_ACE_INSTRIMENTTYPE.FAO:
									ACEFAOAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSEL:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_NSEL_INSTRUMENTTYPE.SPOT:
									NSELSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.CMOTSNEWS:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_CMOTSNEWS_INSTRUMENTTYPE.NEWS:
									CMOTS_NEWSAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_BSEINX_INSTRUMENTTYPE.EQUITY:
									BSEINXAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_ICEX_INSTRUMENTTYPE.FUTURE:
									ICEXFutureAllowed = true;
									break;
								case (int)ENUM_ICEX_INSTRUMENTTYPE.SPOT:
									ICEXSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSECOM:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								// A single NSECOM COMMODITY record raises both the future and spot
								// flags.
								case (int)ENUM_NSECOM_INSTRUMENTTYPE.COMMODITY:
									NSECOMFutureAllowed = true;
									NSECOMSPOTAllowed = true;
									break;
							}
							break;
						case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM:
							nInstrumentType = m_stInfoFeedSegmentAllowed[i].InstrumentType;
							switch (nInstrumentType)
							{
								case (int)ENUM_BSECOM_INSTRUMENTTYPE.COMMODITY:
									BSECOMFutureAllowed = true;
									break;
							}
							break;
					}
				}
			}

			// Phase two starts here. The order of these if statements fixes the order of the
			// segment list that GetSegmentAllowed hands out, and each statement appends at most
			// one entry.
			if (m_bBSECOMFutureAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBSECOM);
			}
			// Either NSECOM flag is enough; the combined condition stops the code from being added
			// twice when both are set.
			if (m_bNSECOMFutureAllowed == true || m_bNSECOMSPOTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNSECOM);
			}
			if (m_bICEXFutureAllowed == true || m_bICEXSPOTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTICEX);
			}
			if (m_bBSEEQAllowed == true || m_bBSEEQIndexAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBSE);
			}
			if (m_bMCXFutureAllowed == true || m_bMCXSPOTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTMCX);
			}
			// Any of the eleven NSE flags qualifies. Because they are OR-ed into one test,
			// CONSTNSE is appended once, however many NSE records arrived.
			if (m_bNSEEQUITYAllowed == true || m_bNSEDERIVATIVESAllowed == true || m_bNSEBENCHMARK_INDEX_INSTAllowed == true ||
				m_bNSEWDM_INSTAllowed == true || m_bNSEDEBT_INSTAllowed == true || m_bNSEDebenturesAllowed == true || m_bNSEWarrantsAllowed == true ||
				m_bNSEPreferenceAllowed == true || m_bNSEINDEXAllowed == true || m_bNSECORPBONDBCASTAllowed == true ||
				m_bNSEDERIVATIVESSPREADAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNSE);
			}
			if (m_bNCXFAOAllowed == true || m_bNCXIRDAllowed == true)
			{
                m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNSECUR);
			}
			if (m_bCOMEXFAOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCOMEX);
			}
			if (m_bDJNEWS_SARAllowed == true || m_bDJNEWS_COMMODITYAllowed == true || m_bDJNEWS_BANKERSAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTDJNEWS);
			}
			if (m_bLME_METALAllowed == true || m_bLME_PLASTICAllowed == true || m_bLME_STEELAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTLME);
			}
			if (m_bNYMEX_NYMEXFAOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNYMEX);
			}
			if (m_bNCDEXFAOAllowed == true || m_bNCDEXSPOTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNCDEX);
			}
            if (m_bDGCXFUTUREAllowed == true || m_bDGCXSPOTAllowed == true || m_bDGCXFAOAllowed == true || m_bDGCXFNOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTDGCX);
			}
			if (m_bTICKERWIRE_EQUITYAllowed == true || m_bTICKERWIRE_COMMODITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTTICKERWIRE);
			}
			if (m_bCMOTS_NEWSAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCMOTSNEWSFEED);
			}
			if (m_bTPCONTENTSAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTTICKERWIRECOMP);
			}
			// The general-feed RBI money-market flag joins the international forex flags here, so
			// a GeneralFeed MONEYMARKET_RBI record alone is enough to list CONSTFOREX.
			if (m_bFOREXFORWARDINSTAllowed == true || m_bFOREXSPOTAllowed == true || m_bGeneralFeedMM_RBI_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTFOREX);
			}
			if (m_bPRECIOUSMETAL_SPOT_INSTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTINTL_SPOT);
			}
			if (m_bCORPORATEDATABASE_EQUITYAllowed == true || m_bCORPORATEDATABASE_COMMODITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCMOTS);
			}
			if (m_bNMCEFAOAllowed == true || m_bNMCESPOTAllowed == true)
			{
                m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNMCE);
			}
			if (m_bDFMAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTDFM);
			}
			// Five domestic forex flags share this entry. The OIS flag is also tested again in the
			// CONSTMoneyMkt block below.
			if (m_bDOMESTICFOREX_SPOTAllowed == true || m_bDOMESTICFOREX_FWDAllowed == true ||
				m_bDOMESTICFOREX_CROSS_CURRENCYAllowed == true || m_bDOMESTICFOREX_MIOIS_Allowed == true || m_bDOMESTICFOREX_TDRAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTDOMESTICFOREX);
			}
			if (m_bBUSINESSSTANDARD_EQUITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBUSINESSSTANDARD);
			}
			if (m_bPREMIUMFEATURES_CHARTAllowed == true || m_bPREMIUMFEATURES_IPOAllowed == true || m_bPREMIUMFEATURES_INTRADAY_HISTORYAllowed == true ||
				m_bPREMIUMFEATURES_WORLD_INDICESAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTPREMIUM_FEATURES);
			}
			if (m_bREUTERS_EQUITYAllowed == true || m_bREUTERS_COMMODITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTREUTERS);
			}
			if (m_bPTI_EQUITYAllowed == true || m_bPTI_COMMODITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTPTI);
			}
			if (m_bCOMTRENDZ_EQUITYAllowed || m_bCOMTRENDZ_COMMODITYAllowed || m_bCOMTRENDZ_FOREXAllowed)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCOMTRENDZ);
			}
			if (m_bADSM_EQUITYAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTADSM);
			}
			if (m_bCCIL_RBI_NDS_OMAllowed == true || m_bCCIL_RBI_NDS_CALL_MONEYAllowed == true || m_bCCIL_CBLOAllowed == true ||
				m_bCCIL_CALLAllowed == true || m_bCCIL_REPOAllowed == true || m_bCCIL_BENCHMARK_INDEXAllowed == true ||
				m_bCCIL_CROMSAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCCIL);
			}
			if (m_bAGRIWATCH_SPOTAllowed == true || m_bAGRIWATCH_NEWSAllowed == true || m_bAGRIWATCH_REPORTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTAGRIWATCH);
			}
			if (m_bMCXSE_FAOAllowed == true || m_bMCXSE_IRDAllowed == true || m_bMCXSE_EQAllowed == true || m_bMCXSE_DerAllowed == true || m_bMCXSE_DebtAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTMCXSX);
			}
			// Three sources feed CONSTMoneyMkt: the MONEYMARKET segment, the domestic forex OIS
			// type and the general-feed money-markets type.
			if (m_bMONEYMARKETAllowed == true || m_bDOMESTICFOREX_MIOIS_Allowed == true || m_bGENERALFEED_MM_Allowed == true)
			{
                m_objLinkListSegmentAllowed.AddNode(Constants.CONSTMoneyMkt);
			}
			if (m_bTULLETT_BONDAllowed == true || m_bTULLETT_FOREX_FWDAllowed == true || m_bTULLETT_FOREX_SPOTAllowed == true ||
				m_bTULLETT_MONEY_MARKETAlowed == true || m_bTULLETT_FXOptionAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTTULLETT);
			}
			if (m_bFIMMDA_CORPORATE_BONDSAllowed == true || m_bFIMMDA_BENCHMARK_INDEXAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTFIMMDA);
			}
			if (m_bFBIL_BENCHMARK_INDEXAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTFBIL);
			}
			// Uses the field directly because GlobalIndices has no property.
			if (m_bGlobalIndicesAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTGLOBALIDX);
			}
			if (m_bSGX_FAOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTSGX);
			}
			if (m_bICE_FAOAllowed == true || m_bICE_COMMODITYAllowed == true || m_bICE_EUROPE_FutureAllowed == true ||
				m_bICE_EUROPE_CommodityAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTICE);
			}
			if (m_bCBOT_FXIDXAllowed == true || m_bCBOT_COMMODITYAllowed)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCBOT);
			}
			if (m_bCMECURFAOAllowed == true || m_bCMECURIRDAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCME);
			}
			if (m_bBURSAMALYSIACOMMODITYFAOAllowed == true || m_bBURSAMALAYSIACOMMODITYSPREADAllowed == true ||
				m_bBURSAMALAYSIAFINANCIALFAOAllowed == true || m_bBURSAMALAYSIAFINANCIALSPREADAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBURSAMALAYSIA);
			}
			if (m_bLIFFE_FAO_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTLIFFE);
			}
			if (m_bSMX_FAO_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTSMX);
			}
			if (m_bINSURANCE_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTINSURANCE);
			}
			if (m_bGBOT_FAO_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTGBOT);
			}
			if (m_bMutualFund_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTMUTUALFUND);
			}
			if (m_bBFX_FAO_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBFX);
			}
			// The USE flag is listed under the CONSTBSECUR code, and GetSegmentId maps that code
			// back to the USE id.
			if (m_bUSE_FAOAllowed == true)
			{
                m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBSECUR);
			}
			if (m_bECOIND_Indian_Allowed == true || m_bECOIND_World_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTECOIND);
			}
			if (m_bDCEFAOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTDCE);
			}
			if (m_bCSEEQAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCSE);
			}
			if (m_bGeneralFeed_CMDTY_Allowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTCMDTY);
			}
			if (m_bACEFAOAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTACE);
			}
			if (m_bNSELSPOTAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTNSEL);
			}
			if (m_bBSEINXAllowed == true)
			{
				m_objLinkListSegmentAllowed.AddNode(Constants.CONSTBSE_INX);
			}
			// Both phases finish on every path, so this method returns CONSTSUCCESS in every case.
			return Constants.CONSTSUCCESS;
		}
		/// <summary>
		/// Appends every stored segment code, in stored order, to the caller's list without
		/// clearing it first. Calling it twice with the same list therefore repeats every entry,
		/// unlike GetInstrumentTypes and GetInstrument, which empty their list before filling it.
		/// </summary>
		public short GetSegmentAllowed(CLINKLIST f_objLinkListSegmentAllowed)
		{
			// GetNoOfNodes is evaluated on each pass, and the internal list is not changed inside
			// the loop, so the count stays fixed.
			for (int cntr = 0; cntr < m_objLinkListSegmentAllowed.GetNoOfNodes(); cntr++)
			{
				f_objLinkListSegmentAllowed.AddNode(m_objLinkListSegmentAllowed.GetNode(cntr));
			}
			// Always returns CONSTSUCCESS, even when the internal list is empty.
			return Constants.CONSTSUCCESS;
		}
		/// <summary>
		/// Fills the caller's list with the instrument-type codes allowed for one segment code,
		/// reading the flags as they stand now. A code without a case leaves the list empty and
		/// still returns CONSTSUCCESS. Example: after records (NSE, EQUITY) and (NSE, DERIVATIVES),
		/// CONSTNSE yields Equity, FANDO, SPREAD, Debentures, Warrants and PREFERENCE, in that
		/// order.
		/// </summary>
		public short GetInstrumentTypes(string f_strSegmentId, CLINKLIST f_objInstrumentTypeAllowed)
		{
			// Clearing first means the list holds only the answer for this call, whatever it held
			// before.
			f_objInstrumentTypeAllowed.DeleteAllNodes();
			// Switching on a string needs every Constants member used below to be a compile-time
			// constant, and two labels with the same value would not compile, so segment codes
			// must stay distinct.
			switch (f_strSegmentId)
			{
				case Constants.CONSTBSECOM:
					if (m_bBSECOMFutureAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;

				case Constants.CONSTNSECOM:
					if (m_bNSECOMFutureAllowed == true || m_bNSECOMSPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTICEX:
					if (m_bICEXFutureAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					if (m_bICEXSPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					break;
				case Constants.CONSTBSE:
					// Either BSE flag gives exactly one Equity entry.
					if (m_bBSEEQAllowed == true || m_bBSEEQIndexAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEquity);
					}
					break;

				case Constants.CONSTMCX:
					if (m_bMCXFutureAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
                    if (m_bMCXSPOTAllowed == true)
                    {
                        f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
                    }
					break;

				case Constants.CONSTNCDEX:
					if (m_bNCDEXFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					if (m_bNCDEXSPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					break;
				case Constants.CONSTCOMEX:
					if (m_bCOMEXFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTNYMEX:
					if (m_bNYMEX_NYMEXFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				// The else-if adds Equity from the index flag only when the equity flag is false,
				// so Equity appears at most once.
				case Constants.CONSTNSE:
					if (m_bNSEEQUITYAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEquity);
					}
					else if (m_bNSEINDEXAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEquity);
					}

					// The derivatives flag alone supplies both FANDO and SPREAD.
					if (m_bNSEDERIVATIVESAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPREAD);
					}
					if (m_bNSEWDM_INSTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeWDM);
					}
					if (m_bNSEDEBT_INSTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeDEBT);
					}
					if (m_bNSECORPBONDBCASTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCorpBond);
					}
					if (m_bNSEDebenturesAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeDebentures);
					}
					if (m_bNSEWarrantsAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeWarrants);
					}
					if (m_bNSEPreferenceAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypePREFERENCE);
					}
					break;
				case Constants.CONSTNSECUR:
					if (m_bNCXFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					if (m_bNCXIRDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeIRD);
					}
					break;
				case Constants.CONSTINTL_SPOT:
					if (m_bPRECIOUSMETAL_SPOT_INSTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					break;
				// International and domestic forex flags are combined under CONSTFOREX, so the
				// domestic forward and spot grants appear here rather than under
				// CONSTDOMESTICFOREX.
				case Constants.CONSTFOREX:
					if (m_bFOREXFORWARDINSTAllowed == true || m_bDOMESTICFOREX_FWDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFWD);
					}
					if (m_bFOREXSPOTAllowed == true || m_bDOMESTICFOREX_SPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					if (m_bDOMESTICFOREX_CROSS_CURRENCYAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					if (m_bDOMESTICFOREX_TDRAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeTDR);
					}
					break;
				case Constants.CONSTLME:
					if (m_bLME_METALAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeMETAL);
					}
					if (m_bLME_STEELAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSTEEL);
					}
					break;
				case Constants.CONSTAGRIWATCH:
					if (m_bAGRIWATCH_NEWSAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeNews);
					}
					if (m_bAGRIWATCH_SPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					if (m_bAGRIWATCH_REPORTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeReport);
					}
					break;
				case Constants.CONSTMCXSX:
					if (m_bMCXSE_FAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCDS);
					}
					if (m_bMCXSE_IRDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeIRD);
					}
					if (m_bMCXSE_EQAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEquity);
					}
					if (m_bMCXSE_DerAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					if (m_bMCXSE_DebtAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeDEBT);
					}
					break;
				// CONSTMoneyMkt reports MONEY for the FOVALUE flag and OIS for the domestic forex
				// OIS flag.
				case Constants.CONSTMoneyMkt:
					if (m_bMONEYMARKETAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeMONEY);
					}
					if (m_bDOMESTICFOREX_MIOIS_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOIS);
					}
					break;
				case Constants.CONSTTULLETT:
					if (m_bTULLETT_BONDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeBOND);
					}
					if (m_bTULLETT_FOREX_FWDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFWD);
					}
					if (m_bTULLETT_FOREX_SPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					if (m_bTULLETT_MONEY_MARKETAlowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeMM);
					}
					if (m_bTULLETT_FXOptionAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFXOption);
					}
					break;

				case Constants.CONSTCCIL:
					if (m_bCCIL_RBI_NDS_OMAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeNDSOM);
					}
					if (m_bCCIL_RBI_NDS_CALL_MONEYAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeNDSCALL);
					}
					if (m_bCCIL_CBLOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeTREPS);
					}
					if (m_bCCIL_REPOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeREPO);
					}
					if (m_bCCIL_CALLAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCALL);
					}
					if (m_bCCIL_FOREX_SPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeForex);
					}
					if (m_bCCIL_CROMSAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCROMS);
					}
					break;
				case Constants.CONSTFIMMDA:
					if (m_bFIMMDA_BENCHMARK_INDEXAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeBenchmarkIndex);
					}
					break;
				case Constants.CONSTFBIL:
					if (m_bFBIL_BENCHMARK_INDEXAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeBenchmarkIndex);
					}
					break;
				case Constants.CONSTGLOBALIDX:
					// Added without checking any flag, so a caller asking about CONSTGLOBALIDX
					// always gets the Indices type.
					f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeIndices);
					break;
				case Constants.CONSTSGX:
					if (m_bSGX_FAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTICE:
					if (m_bICE_EUROPE_CommodityAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCOMMODITYEUR);
					}
					break;
				case Constants.CONSTNMCE:
					if (m_bNMCEFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTCBOT:
					if (m_bCBOT_FXIDXAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFXIDX);
					}
					if (m_bCBOT_COMMODITYAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCOMMODITY);
					}
					break;
				case Constants.CONSTCME:
					if (m_bCMECURFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCURFAO);
					}
					if (m_bCMECURIRDAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCURIRD);
					}
					break;
				case Constants.CONSTBURSAMALAYSIA:
					if (m_bBURSAMALYSIACOMMODITYFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCOMMODITY);
					}
					if (m_bBURSAMALAYSIACOMMODITYSPREADAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeCOMMODITY);
					}
					if (m_bBURSAMALAYSIAFINANCIALFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFINANCIAL);
					}
					if (m_bBURSAMALAYSIAFINANCIALSPREADAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFINANCIAL);
					}
					break;
				case Constants.CONSTLIFFE:
					if (m_bLIFFE_FAO_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTSMX:
					// One FAO flag expands into four types. DGCX, GBOT and BFX below follow the
					// same pattern.
					if (m_bSMX_FAO_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFUTURE);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOPTION);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPREAD);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPOT);
					}
					break;
				case Constants.CONSTDGCX:
					if (m_bDGCXFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFUTURE);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOPTION);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPREAD);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPOT);
					}
					break;
				case Constants.CONSTGBOT:
					if (m_bGBOT_FAO_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFUTURE);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOPTION);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPREAD);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPOT);
					}
					break;
				case Constants.CONSTBFX:
					if (m_bBFX_FAO_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFUTURE);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOPTION);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPREAD);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSPOT);
					}
					break;
				case Constants.CONSTBSECUR:
					if (m_bUSE_FAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTECOIND:
					if (m_bECOIND_World_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeWORLD);
					}
					if (m_bECOIND_Indian_Allowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeINDIA);
					}
					break;
				case Constants.CONSTDCE:
					if (m_bDCEFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
					}
					break;
				case Constants.CONSTCSE:
					if (m_bCSEEQAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEQ);
					}
					break;
				case Constants.CONSTCMDTY:
					if (m_bGeneralFeed_CMDTY_Allowed == true)
					{
					}
					break;
				case Constants.CONSTACE:
					if (m_bACEFAOAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpread);
					}
					break;
				case Constants.CONSTNSEL:
					if (m_bNSELSPOTAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					break;
				case Constants.CONSTBSE_INX:
					// The BSEINX equity flag expands into four types: Equity, FANDO, OPTION and
					// Spot.
					if (m_bBSEINXAllowed == true)
					{
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeEquity);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeFANDO);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeOPTION);
						f_objInstrumentTypeAllowed.AddNode(Constants.CONSTInstTypeSpot);
					}
					break;
			}
			// Returns CONSTSUCCESS for every segment code, including ones without a case.
			return Constants.CONSTSUCCESS;
		}
		/// <summary>
		/// Lists the instruments allowed for one segment code and instrument type. Only
		/// CONSTBURSAMALAYSIA has cases, so every other segment, or an unmatched type, leaves the
		/// cleared list empty. Example: with the commodity FAO and commodity spread flags set,
		/// (CONSTBURSAMALAYSIA, CONSTInstTypeCOMMODITY) yields FUTURE then SPREAD.
		/// </summary>
		public short GetInstrument(string f_strSegmentId, string f_strInstrumentType, CLINKLIST f_objInstrumentAllowed)
		{
			// Cleared first, so a call for an unsupported segment still overwrites an earlier
			// answer with an empty list.
			f_objInstrumentAllowed.DeleteAllNodes();
			switch (f_strSegmentId)
			{
				case Constants.CONSTBURSAMALAYSIA:
					switch (f_strInstrumentType)
					{
						// In each group, the FAO flag supplies FUTURE and the spread flag supplies
						// SPREAD.
						case Constants.CONSTInstTypeCOMMODITY:
							if (m_bBURSAMALYSIACOMMODITYFAOAllowed == true)
							{
								f_objInstrumentAllowed.AddNode(Constants.CONSTInstFUTURE);
							}
							if (m_bBURSAMALAYSIACOMMODITYSPREADAllowed == true)
							{
								f_objInstrumentAllowed.AddNode(Constants.CONSTInstSPREAD);
							}
							break;
						case Constants.CONSTInstTypeFINANCIAL:
							if (m_bBURSAMALAYSIAFINANCIALFAOAllowed == true)
							{
								f_objInstrumentAllowed.AddNode(Constants.CONSTInstFUTURE);
							}
							if (m_bBURSAMALAYSIAFINANCIALSPREADAllowed == true)
							{
								f_objInstrumentAllowed.AddNode(Constants.CONSTInstSPREAD);
							}
							break;
					}
					break;
			}
			// Returns CONSTSUCCESS on every path.
			return Constants.CONSTSUCCESS;
		}
		/// <summary>
		/// Answers whether one numeric segment id and instrument type, both given as decimal
		/// strings, are entitled. Any segment without a case, or any instrument type without a case
		/// inside a matched segment, falls through to return true. For example, a segment string
		/// that parses to the FIMMDA id returns true without its instrument type being read.
		/// </summary>
		public bool IsSegemntAllowed(string f_strSegemntId, string f_strInstrumentType)
		{
			// Convert.ToInt32 turns a null string into 0 and throws FormatException for
			// non-numeric text, so callers must pass digits or be ready to catch.
			switch (Convert.ToInt32(f_strSegemntId))
			{
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE:
                    // The instrument type is parsed only after the segment has matched a case, so
                    // a malformed type string throws only for segments that read it.
                    switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_NSE_INSTRUMENTTYPE.EQUITY:
                            return NSEEQUITYAllowed;
						case (int)ENUM_NSE_INSTRUMENTTYPE.DERIVATIVES:
                            return NSEDERIVATIVESAllowed;
						case (int)ENUM_NSE_INSTRUMENTTYPE.BENCHMARK_INDEX_INST:
                            return NSEBENCHMARK_INDEX_INSTAllowed;
						case (int)ENUM_NSE_INSTRUMENTTYPE.WDM_INST:
                            return NSEWDM_INSTAllowed;
						case (int)ENUM_NSE_INSTRUMENTTYPE.DEBT_INST:
                            return NSEDEBT_INSTAllowed;
						case (int)ENUM_NSE_INSTRUMENTTYPE.INDEX:
                            return NSEINDEXAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE:
                    switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_BSE_INSTRUMENTTYPE.EQUITY:
                            return BSEEQAllowed;
						case (int)ENUM_BSE_INSTRUMENTTYPE.INDEX:
                            return BSEEQIndexAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_MCX_CATEGORY.FUTURE:
							return MCXFutureAllowed;
						case (int)ENUM_MCX_CATEGORY.OPTION:
							return MCXSPOTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_COMEX_INSTRUMENTTYPE.EQUITY_FAO)
					{
						return COMEXFAOAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.DJNEWS:
                    switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_DJNEWS_INSTRUMENTTYPE.SAR:
							return DJNEWS_SARAllowed;
						case (int)ENUM_DJNEWS_INSTRUMENTTYPE.COMMODITY:
							return DJNEWS_COMMODITYAllowed;
						case (int)ENUM_DJNEWS_INSTRUMENTTYPE.BANKERS:
							return DJNEWS_BANKERSAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.LME:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_LME_INSTRUMENTTYPE.METALS:
							return LME_METALAllowed;
						case (int)ENUM_LME_INSTRUMENTTYPE.PLASTICS:
							return LME_PLASTICAllowed;
						case (int)ENUM_LME_INSTRUMENTTYPE.STEELS:
							return LME_STEELAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_NYMEX_INSTRUMENTTYPE.EQUITY_FAO)
					{
						return NYMEX_NYMEXFAOAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_NCDEX_CATEGORY.FUTURE:
							return NCDEXFAOAllowed;
						case (int)ENUM_NCDEX_CATEGORY.OPTION:
							return NCDEXSPOTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
					// DGCX returns the FAO flag directly without parsing the instrument type, so
					// any type string, even a non-numeric one, is accepted here.
					return DGCXFAOAllowed;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.TICKERWIRE:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_TICKERWIRE_INSTRUMENTTYPE.EQUITY:
							return TICKERWIRE_EQUITYAllowed;
						case (int)ENUM_TICKERWIRE_INSTRUMENTTYPE.COMMODITY:
							return TICKERWIRE_COMMODITYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.FOREX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_INTLFOREX_CATEGORY.SPOT:
							return FOREXSPOTAllowed;
						case (int)ENUM_INTLFOREX_CATEGORY.FORWARD:
							return FOREXFORWARDINSTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_INTLSPOT_INSTRUMENTTYPE.PRECIOUS_METAL)
					{
						return PRECIOUSMETAL_SPOT_INSTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.CMOTS:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_CMOTS_INSTRUMENTTYPE.EQUITY:
							return CORPORATEDATABASE_EQUITYAllowed;
						case (int)ENUM_CMOTS_INSTRUMENTTYPE.COMMODITY:
							return CORPORATEDATABASE_COMMODITYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_NMCE_INSTRUMENTTYPE.FAO:
							return NMCEFAOAllowed;
						case (int)ENUM_NMCE_INSTRUMENTTYPE.SPOT:
							return NMCESPOTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.DFM:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_DFM_INSTRUMENTTYPE.EQUITY)
					{
						return DFMAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.SPOT:
							return FOREXSPOTAllowed;
						case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FORWARD:
							return FOREXFORWARDINSTAllowed;
						case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.CROSSCURRENCY:
							return DOMESTICFOREX_CROSS_CURRENCYAllowed;
						case (int)ENUM_DOMESTICFOREX_INSTRUMENTTYPE.FOREX_MIO_IS:
							return DOMESTICFOREX_FOREX_MIOIS_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.BUSINESSSTANDARD:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_BUSINESSSTANDARD_CATEGORY.EQUITY)
					{
						return BUSINESSSTANDARD_EQUITYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.PREMIUM_FEATURES:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.CHART_LINKER:
							return PREMIUMFEATURES_CHARTAllowed;
						case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.IPO_LINKER:
							return PREMIUMFEATURES_IPOAllowed;
						case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.INTRADAY_HISTORY_LINKER:
							return PREMIUMFEATURES_INTRADAY_HISTORYAllowed;
						case (int)ENUM_PREMIUM_FEATURES_INSTRUMENTTYPE.WORLD_INDICIES_LINKER:
							return PREMIUMFEATURES_WORLD_INDICESAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.REUTERS:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_REUTERS_INSTRUMENTTYPE.EQUITY:
							return REUTERS_EQUITYAllowed;
						case (int)ENUM_REUTERS_INSTRUMENTTYPE.COMMODITY:
							return REUTERS_COMMODITYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.PTI:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_PTI_INSTRUMENTTYPE.EQUITY:
							return PTI_EQUITYAllowed;
						case (int)ENUM_PTI_INSTRUMENTTYPE.COMMODITY:
							return PTI_COMMODITYAllowed;
					}
					break;
					
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMTREND:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_COMTREND_CATEGORY.EQUITY:
							return COMTRENDZ_EQUITYAllowed;
						case (int)ENUM_COMTREND_CATEGORY.COMMODITY:
							return COMTRENDZ_COMMODITYAllowed;
						case (int)ENUM_COMTREND_CATEGORY.FOREX:
							return COMTRENDZ_FOREXAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_OM:
							return CCIL_RBI_NDS_OMAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.NDS_CALL_MONEY:
							return CCIL_RBI_NDS_CALL_MONEYAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.CBLO:
							return CCIL_CBLOAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.REPO:
							return CCIL_REPOAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.CALL:
							return CCIL_CALLAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.BENCHMARK_INDEX:
							return CCIL_BENCHMARK_INDEXAllowed;
						case (int)ENUM_CCIL_INSTRUMENTTYPE.CROMS:
							return CCIL_CROMSAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.AGRIWATCH:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.SPOT:
							return AGRIWATCH_SPOTAllowed;
						case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.NEWS:
							return AGRIWATCH_NEWSAllowed;
						case (int)ENUM_AGRIWATCH_INSTRUMENTTYPE.REPORT:
							return AGRIWATCH_REPORTAllowed;
					}
					break;

				case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_MCXSE_INSTRUMENTTYPE.FAO:
							return MCXSE_FAOAllowed;
						case (int)ENUM_MCXSE_INSTRUMENTTYPE.IRD:
							return MCXSE_IRDAllowed;
						case (int)ENUM_MCXSE_INSTRUMENTTYPE.DEBT:
							return MCXSE_DebtTAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_MONEYMARKET_INSTRUMENTTYPE.FOVALUE)
					{
						return MONEYMARKETAllowed;
					}
					break;

				case (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_Tullett_INSTRUMENTTYPE.BOND:
							return TULLETT_BONDAllowed;
						case (int)ENUM_Tullett_INSTRUMENTTYPE.FOREX_FWD:
							return TULLETT_FOREX_FWDAllowed;
						case (int)ENUM_Tullett_INSTRUMENTTYPE.FOREX_SPOT:
							return TULLETT_FOREX_SPOTAllowed;
						case (int)ENUM_Tullett_INSTRUMENTTYPE.MONEY_MARKET:
							return TULLETT_MONEY_MARKETAllowed;
						case (int)ENUM_Tullett_INSTRUMENTTYPE.FXOPTION:
							return TULLETT_FXOptionAllowed;
					}
					break;

				case (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX:
					if (Convert.ToInt32(f_strInstrumentType) == (int)ENUM_SGX_INSTRUMENTTYPE.FAO)
					{
						return SGX_FAOAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_GENERALFEED_INSTRUMENTTYPE.MONEYMARKETS:
							return GENERALFEED_MM_Allowed;
						case (int)ENUM_GENERALFEED_INSTRUMENTTYPE.COMMODITY:
							return GENERALFEEDCMDTYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_ICE_INSTRUMENTTYPE.FAO:
							return ICE_Allowed;
						case (int)ENUM_ICE_INSTRUMENTTYPE.COMMODITY:
							return ICE_COMMODITYAllowed;
						case (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_FUTURE:
							return ICE_EUROPE_FutureAllowed;
						case (int)ENUM_ICE_INSTRUMENTTYPE.EUROPE_COMMODITY:
							return ICE_EUROPE_CommodityAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_CBOT_INSTRUMENTTYPE.FXIDX:
							return CBOT_FXIDXAllowed;
						case (int)ENUM_CBOT_INSTRUMENTTYPE.COMMODITY:
							return CBOT_COMMODITYAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.CME:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_CME_INSTRUMENTTYPE.CURFAO:
							return CME_CURFAOAllowed;
						case (int)ENUM_CME_INSTRUMENTTYPE.CURIRD:
							return CME_CURIRDAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYFAO:
							return BURSAMALAYSIACOMMODITYFAOAllowed;
						case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.COMMODITYSPREAD:
							return BURSANMALAYSIACOMMODITYSPREADAllowed;
						case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALFAO:
							return BURSAMALAYSIAFINANCIALFAOAllowed;
						case (int)ENUM_BURSAMALAYSIA_INSTRUMENTTYPE.FINANCIALSPREAD:
							return BURSAMALAYSIAFINANCIALSPREADAllowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_LIFFE_INSTRUMENTTYPE.FAO:
							return LIFFE_FAO_Allowed;
						case (int)ENUM_LIFFE_INSTRUMENTTYPE.EQ_INDEX:
							return LIFFE_EQ_INDEX_Allowed;
						case (int)ENUM_LIFFE_INSTRUMENTTYPE.IRD:
							return LIFFE_IRD_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_SMX_INSTRUMENTTYPE.FAO:
							return SMX_FAO_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_INSURANCE_INSTRUMENTTYPE.INSURANCE:
							return INSURANCE_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_MUTUALFUND_INSTRUMENTTYPE.MUTUALFUND:
							return MUTUALFUND_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_GBOT_INSTRUMENTTYPE.FAO:
							return GBOT_FAO_Allowed;
					}
					break;
				case (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX:
					switch (Convert.ToInt32(f_strInstrumentType))
					{
						case (int)ENUM_BFX_INSTRUMENTTYPE.FAO:
							return BFX_FAO_Allowed;
					}
					break;
			}
			// The default answer is true: an unmatched segment or type is treated as allowed, not
			// refused.
			return true;
		}
		/// <summary>
		/// Maps a segment-code string, such as one from GetSegmentAllowed, back to its numeric
		/// segment id. Codes without a case, including null because a null string matches no case
		/// label, return INVD_SEGMENT_ID. Codes that the segment list can hold but that have no
		/// case here, such as CONSTBSECOM, CONSTNSECOM or CONSTFBIL, also come back as
		/// INVD_SEGMENT_ID, so callers must handle that value.
		/// </summary>
		public int GetSegmentId(string f_strSegmentId)
		{
			switch (f_strSegmentId)
			{
				case Constants.CONSTICEX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.ICEX;
				case Constants.CONSTBSE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.BSE;
				case Constants.CONSTMCX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX;
				case Constants.CONSTNSE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
				case Constants.CONSTCOMEX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX;
				case Constants.CONSTDJNEWS:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.DJNEWS;
				case Constants.CONSTDGCX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX;
				case Constants.CONSTLME:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.LME;
				case Constants.CONSTNYMEX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX;
				case Constants.CONSTTICKERWIRE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.TICKERWIRE;
				case Constants.CONSTFOREX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.FOREX;
				case Constants.CONSTINTL_SPOT:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.INTLSPOT;
				case Constants.CONSTCMOTS:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.CMOTS;
				case Constants.CONSTNMCE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE;
				case Constants.CONSTNCDEX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX;
				case Constants.CONSTDFM:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.DFM;
				case Constants.CONSTDOMESTICFOREX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.DOMESTICFOREX;
				case Constants.CONSTBUSINESSSTANDARD:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.BUSINESSSTANDARD;
				case Constants.CONSTPREMIUM_FEATURES:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.PREMIUM_FEATURES;
				case Constants.CONSTREUTERS:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.REUTERS;
				case Constants.CONSTPTI:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.PTI;
				case Constants.CONSTCOMTRENDZ:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.COMTREND;
				case Constants.CONSTCCIL:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.CCIL;
				case Constants.CONSTAGRIWATCH:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.AGRIWATCH;
				case Constants.CONSTMCXSX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.MCXSX;
				// Both the money-market code and the general-feed code map to the MONEYMARKET id,
				// so the result cannot tell them apart.
				case Constants.CONSTMoneyMkt:
				case Constants.CONSTGeneralFeed:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.MONEYMARKET;
				case Constants.CONSTTULLETT:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.Tullett;
				case Constants.CONSTFIMMDA:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.FIMMDA;
				case Constants.CONSTGLOBALIDX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.GlobalIndices;
				case Constants.CONSTSGX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.SGX;
				case Constants.CONSTICE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.ICE;
				case Constants.CONSTCBOT:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT;
				case Constants.CONSTCME:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.CME;
				case Constants.CONSTBURSAMALAYSIA:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.BURSAMALAYSIA;
				case Constants.CONSTLIFFE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.LIFFE;
				case Constants.CONSTSMX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.SMX;
				case Constants.CONSTINSURANCE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.INSURANCE;
                case Constants.CONSTMUTUALFUND:
                    return (int)ENUM_TICKERPLANT_SEGMENT_ID.MUTUALFUND;
                case Constants.CONSTBFX:
                    return (int)ENUM_TICKERPLANT_SEGMENT_ID.BFX;
                case Constants.CONSTGBOT:
                    return (int)ENUM_TICKERPLANT_SEGMENT_ID.GBOT;
                // CONSTBSECUR, the code listed for the USE flag, maps back to the USE id, which
                // closes the round trip with SetSegmentAllowed.
                case Constants.CONSTBSECUR:
                    return (int)ENUM_TICKERPLANT_SEGMENT_ID.USE;
				case Constants.CONSTECOIND:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.ECOIND;
				case Constants.CONSTDCE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE;
				case Constants.CONSTCSE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.CSE;
				// The general-feed commodity code maps to the GeneralFeed id, not to MONEYMARKET
				// like CONSTGeneralFeed above.
				case Constants.CONSTCMDTY:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.GeneralFeed;
				case Constants.CONSTACE:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE;
				case Constants.CONSTNSEL:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.NSEL;
				case Constants.CONSTBSE_INX:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.BSEINX;
				// Every unmatched code ends here, so this method never throws for an unknown
				// string.
				default:
					return (int)ENUM_TICKERPLANT_SEGMENT_ID.INVD_SEGMENT_ID;
			}
		}
	}
}
