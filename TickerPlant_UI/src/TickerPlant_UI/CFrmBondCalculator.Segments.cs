namespace TickerPlant_UI
{
    // Segment and instrument numbers the bond windows read from the keys 046 hands them ("segment|instrument|token|
    // symbol|…", see 046's ProcessBondCalculatorInfo): NSE 4 (WDM 4, corporate bonds 5), CCIL 24 (bonds 1, which
    // carry the ISIN in field 3 and the symbol in field 6), FIMMDA 26 (benchmark prices 2), BSE 3 (equity 1, the
    // feed's second instrument type 2), mutual funds 28. The pieces of CFrmBondCalculator and CFrmBondCalcView come
    // in several versions that name the same switch differently; each name takes the number of the branch it stands
    // in (the branch that reads the ISIN is CCIL's, the one that adds "@NSE" is NSE's).
    public enum eSegmentId
    {
        BSE_EQ = 3,
        NSE_CURRENCY = 4,
        BSE_BSE_CURRENCY = 24,
        MF = 28
    }

    public enum eInstrumentTypeNumberBSEEQ
    {
        EQUITY = 1,
        DERIVATIVE = 2
    }

    public enum eInstrumentTypeNumberCDNSE
    {
        FUTCUR = 5
    }

    public enum eInstrumentTypeNumberBSECURRENCY
    {
        OPTION_HIGH_DURATION = 1
    }

    // Fields of the key: the symbol (3); in CCIL's keys the ISIN (3) and the symbol (6).
    public enum eFields
    {
        FIELD_SYMBOL_INDEX = 3,
        FIELD_ISIN = 3,
        FIELD_ASSETNAME_INDEX = 6
    }

    public partial class CFrmBondCalculator
    {
        private enum CExchangeSegment
        {
            SEGMENT_NSE = 4,
            SEGMENT_CCIL = 24,
            SEGMENT_FIMMDA = 26
        }

        private enum eNSEFIMInstrumentType
        {
            IFNSEFIMINST_TYPE_WDM = 4,
            IFNSEFIMINST_TYPE_CORP = 5
        }

        private enum eBENCHMARKINDEXType
        {
            BENCH_MARK_PRICES = 2
        }

        private enum eCCILInstrumentType
        {
            I_CCIL_RBINDSOM_ID = 1
        }

        private static class NSEConstants
        {
            public enum ENUM_INSTRUMENT_TYPE { NCM = 1, NSECM_SME = 2 }
        }

        private static class BSEConstants
        {
            public enum ENUM_INSTRUMENT_TYPE { BCM = 1 }
        }

        private static class CCILConstants
        {
            public enum ENUM_INSTRUMENT_TYPE { INSTRUMENT_TYPE_BOND = 1 }
        }
    }

    public partial class CFrmBondCalcView
    {
        private enum enumSegment
        {
            Bond = 3,
            INDIAN_OTC = 4,
            INTL_FOREX = 24,
            MUTUAL_FUND = 28
        }

        private enum enumBonds
        {
            CORPORATE_BOND = 1,
            GOVERNMENT_BOND = 2
        }

        private enum enumIndianOTC
        {
            MM2_DEALS = 5
        }

        private enum enumIntlForex
        {
            INTL_FOREX = 1
        }

        private static class CInstrumentTypeConstants
        {
            public const int VAL_INSTRTYPE_CCIL_DBT = 1;
            public const int VAL_INSTRTYPE_BM_INDEX = 2;
            public const int VAL_INSTRTYPE_WDM = 4;
            public const int VAL_INSTRTYPE_CORPBOND = 5;
        }

        // The flag ProcessMessage gets with a live tick: 0, as CFrmOptionChainReq reads it (no file gives the number).
        private static class COMMON_CONSTANTS
        {
            public const short VAL_ONLINE_FLAG_ONLINE = 0;
        }

        // The request parameter of a bond dropped on the window: an add (1), as the calculator's ShowInfoFromQuickWatch.
        private enum CCommonUIEnums
        {
            BONDCALCULATOR_DRAGGING_TYPE = 1
        }
    }

    public partial class CGlobalVariables
    {
        public enum ENUM_SEGMENTS
        {
            BSECM = 3,
            NSECM = 4,
            CCIL = 24
        }

        public enum g_enmSegments
        {
            BSE_CD = 3,
            NSE_CD = 4,
            CCIL_BOND_CD = 24
        }

        public enum g_enmInstruments
        {
            CCIL_BOND_CD_BOND = 1,
            BSE_CD_NSECD_BOND_SYMBOL = 1,
            BSE_CD_BSECD_BOND_SYMBOL = 2,
            NSE_CD_DEBT_INSTRUMENTS_NON_GOVT_BOND = 5
        }
    }
}
