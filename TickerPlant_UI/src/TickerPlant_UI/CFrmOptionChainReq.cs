using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TickerPlant_BSE; 
using TickerPlant_Common; 
using TickerPlant_Global; 
using TickerPlant_NSE;
using FennoRel;
using TorveZo;
using TickerPlant_MCX;
using TickerPlant_NCX; 
 

namespace TickerPlant_UI
{
    public partial class CFrmOptionChainReq : frmUIBaseAsync, IGeneralUIWindow
    {
        #region<Variables>
        /// <summary>
        /// Named constant for the number 1.
        /// </summary>
        private const int LORVADEX_OPTION_CHAIN_CONSTANT_NUMBER_1 = 1;

        /// <summary>
        /// Exchange names as literal strings. A comparison against them is case-sensitive and needs
        /// an exact match, including the hyphen in "NSE-CUR".
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE = "NSE";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_EXCHANGE = "MCX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE = "NSE-CUR";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT = "OPTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT = "OPTSTK";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_MCX_INSTRUMENT = "OPTFUT";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT = "OPTCUR";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_FUTURE_INSTRUMENT = "FUTCUR";

        /// <summary>
        /// Future instrument codes sit beside the option codes above. NCX has its own future code,
        /// FUTCUR, listed with the option instruments.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTIDX = "FUTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTSTK = "FUTSTK";
        
        /// <summary>
        /// Literal names, presumably of table columns or keys. A mismatch in case or spelling would
        /// only show up at run time.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_FTCode = "FTCode";
        private const string LORVADEX_OPTION_CHAIN_Symbol = "Symbol";
        private const string m_strFormTitle = "Option Chain";

        /// <summary>
        /// Separator string with a space on each side.
        /// </summary>
        private const string m_strDoubleArrow = " >> ";
        /// <summary>
        /// The leading space and asterisk are part of the text itself.
        /// </summary>
        private const string m_strConditionText = " * Gap should be in multiple of strike price difference.";
       
        /// <summary>
        /// Each of the following NSE, NCX and MCX request fields has a separate DeleteBroadcast
        /// twin. Requests and delete-broadcast requests are kept in different variables, so filling
        /// one does not change the other.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReq;
        private TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReqDeleteBroadcast;
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfileReq;
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfileReqDeleteBroadcast;
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfile;
        /// <summary>
        /// Named with the l_ prefix used for locals, but it is an instance field. Its value lasts
        /// from one call to the next.
        /// </summary>
        private TickerPlant_NSE.tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQProfileReq;
        private TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq m_stInfoFeedMCXFAOProfileReq;
        private TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq m_stInfoFeedMCXFAOProfileReqDeleteBroadcast;
        private TickerPlant_MCX.tagInfoFeedMCXFAOProfileReq m_stInfoFeedMCXFAOProfile;
        /// <summary>
        /// The <see cref="TimeStamp"/> of the object.
        /// </summary>
        private int m_nTimeStamp;

        /// <summary>
        /// The <see cref="FTCode"/> of the object.
        /// </summary>
        private int m_nFTCode;

        /// <summary>
        /// The <see cref="SegmentID"/> of the object.
        /// </summary>
        private int m_nSegmentID;

        /// <summary>
        /// Named like an int but declared double, so fractional prices are kept. This is the
        /// backing field of UnderLyingPrice.
        /// </summary>
        private double m_nUnderLyingPrice;
        /// <summary>
        /// The <see cref="OptionChainBcast"/> of the object.
        /// </summary>
        /// 
        public event OptionChainBcastMCX m_eventOptionChainBcastMCX;

        /// <summary>
        /// The <see cref="OptionChainDelBcast"/> of the object.
        /// </summary>
        /// 
        public event OptionChainBcastMCX m_eventOptionChainDelBcastMCX;

        /// <summary>
        /// The <see cref="m_eventOptionChainDelBcastMCXFUT"/> of the object.
        /// </summary>
        /// 

        public event OptionChainBcastMCX m_eventOptionChainDelBcastMCXFUT;
        /// <summary>
        /// Like the other public events here, this is null until something subscribes. Raising it
        /// without a subscriber needs a null check.
        /// </summary>
        public event GetEventStrategyDetails GetEventStrategyDetailsEvnt;

        /// <summary>
        /// The <see cref="m_eventOptionchainBcastEQIndex"/> of the object.
        /// </summary>
        /// 
        public event DelOptionchainBcastEQIndex m_eventOptionchainBcastEQIndex;

        /// <summary>
        /// The <see cref="m_eventOptionchainBcast"/> of the object.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainBcast;

        /// <summary>
        /// The <see cref="m_eventOptionchainDelcast"/> of the object.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainDelcast;

        /// <summary>
        /// The <see cref="m_eventOptionchainEQBcast"/> of the object.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainEQBcast;

        /// <summary>
        /// The <see cref="m_eventOptionchainEQDelcast"/> of the object.
        /// </summary>
        /// 
        public event DelOptionchainBcast m_eventOptionchainEQDelcast;

        /// <summary>
        /// The <see cref="m_eventOptionchainEQIndicesDelcast"/> of the object.
        /// </summary>
        /// 
        public event DelOptionchainBcast m_eventOptionchainEQIndicesDelcast;

        /// <summary>
        /// The <see cref="m_eventOptionchaintouchlineData"/> of the object.
        /// </summary>
        /// 
        public event DelOptionchainTouchlinedata m_eventOptionchaintouchlineData;

        /// <summary>
        /// The <see cref="OptionChainBcast"/> of the object.
        /// </summary>
        public event OptionChainBcastNSECUR m_eventOptionChainBcastNSECUR;

        /// <summary>
        /// The <see cref="OptionChainDelBcast"/> of the object.
        /// </summary>
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECUR;

		/// <summary>
        /// The <see cref="m_eventOptionChainBcastNSECURFUT"/> of the object.
        /// </summary>
        public event OptionChainBcastNSECUR m_eventOptionChainBcastNSECURFUT;

        /// <summary>
        /// The <see cref="m_eventOptionChainDelBcastNSECURFUT"/> of the object.
        /// </summary>
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECURFUT;

        /// <summary>
        /// The <see cref="m_eventOptionchainNSECURTouchlineData"/> of the object.
        /// </summary>
        public event OptionChainBcastNSECURTouchlineData m_eventOptionChainNSECURTouchlineData;

        /// <summary>
        /// The <see cref="m_eventOptionchainMCXTouchlineData"/> of the object.
        /// </summary>
        ///
        public event OptionChainBcastMCXTouchlineData m_eventOptionChainMCXTouchlineData;

        /// <summary>
        /// The <see cref="m_eventNCXFutureExpiry"/> of the object.
        /// </summary>
        public event m_objNCXExpiryFuture m_eventNCXFutureExpiry;

        /// <summary>
        /// The <see cref="m_eventCallNCXSymbol"/> of the object.
        /// </summary>
        public event m_objCallNCXSymbol m_eventCallNCXSymbol;

        /// <summary>
        /// The <see cref="m_eventCallMCXSymbol"/> of the object.
        /// </summary>
        public event m_objCallMCXSymbol m_eventCallMCXSymbol;

        /// <summary>
        /// The <see cref="m_eventCallNCXExpiry"/> of the object.
        /// </summary>
        public event m_objCallNCXExpiry m_eventCallNCXExpiry;

        /// <summary>
        /// The <see cref="m_eventMCXFutureExpiry"/> of the object.
        /// </summary>
        public event m_objMCXExpiryFuture m_eventMCXFutureExpiry;

        /// <summary>
        /// The <see cref="m_eventCallMCXExpiry"/> of the object.
        /// </summary>
        public event m_objCallMCXExpiry m_eventCallMCXExpiry;

        /// <summary>
        /// The <see cref="m_bBroadcastFlag"/> of the object.
        /// </summary>
        public bool m_bBroadcastFlag;


        /// <summary>
        /// The <see cref="m_nSpotPrice"/> of the object.
        /// </summary>
        public double m_nSpotPriceNCX;

        /// <summary>
        /// The <see cref="m_nSpotPrice"/> of the object.
        /// </summary>
        public double m_nSpotPriceMCX;

        /// <summary>
        /// Property to get the Underlyin Price 
        /// </summary>
        /// 
        public double UnderLyingPrice
        {
            // Stores the value exactly as given, with no range check, so zero or a negative price
            // reaches every reader of UnderLyingPrice.
            set
            {
                m_nUnderLyingPrice = value;
            }
            get
            {
                return m_nUnderLyingPrice;
            }
        }
       
        private CFrmUISelectFields m_objFrmUISelectFields;
       
        private bool m_btnApplyValueLabelChange;
        private bool m_btnApplyValueLabelChangeNCX;
        private bool m_strFirstTime;
        private double m_TxtBoxInterestRatePercent;
        private double m_TxtboxDividendYieldPercent;
        private DataSet m_objDatasetFIMMDARates;
        private DataSet m_objDatasetLIBORRates;

        /// <summary>
        /// Static, so every open option-chain window shares this one value, and a new window starts
        /// with the value the last one left rather than zero.
        /// </summary>
        private static int m_nExpiryDateForFutureExcel;
        #region <Table Variables>
        private TickerPlant_Global.tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        /// <summary>
        /// Holds a font index as an int, not a Font object.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Byte arrays start out null until they are assigned.
        /// </summary>
        private byte[] m_bOptionType;
        private byte[] m_bInstrument;
        /// <summary>
        /// Created where it is declared, so it is never null, even in code that runs before the
        /// constructor body. The same holds for the next two lists.
        /// </summary>
        private System.Collections.ArrayList m_objHashTableEqFAOBroadCastKeyMCX = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objHashTableEqFAOBroadCastKey = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objArrayListEqFAOBroadCastKeyNSE = new System.Collections.ArrayList();
        /// <summary>
        /// Named as a string, but holds a DateTime. Its default is DateTime.MinValue, not null.
        /// </summary>
        private DateTime m_strKeyInfoFUT;
        private int m_nKeyInfoFUTOPT;
        #endregion

        #region<DataTable Variables>
        private DataTable m_dtOptionChainPut;
        private DataColumn m_dcSegment;
        private DataColumn m_dcDescription;
        private DataColumn m_dcSpotPrice;
        private DataColumn m_dcStrikePrice;
        private DataColumn m_dcOptionType;
        private DataColumn m_dcAIO;
        private DataColumn m_dcPayOff;
        private DataColumn m_dcTheoreticalPrice;
        private DataColumn m_dcMarketPrice;
        private DataColumn m_dcImpliedVolatility;
        private DataColumn m_dcDelta;
        private DataColumn m_dcGamma;
        private DataColumn m_dcVega;
        private DataColumn m_dcTheta;
        private DataColumn m_dcRho;
        private DataColumn m_dcFRho;
        private DataColumn m_dcCalculationDate;
        private DataColumn m_dcExpirationDate;
        private DataColumn m_dcSettlementDate;
        private DataColumn m_dcDays;
        private DataColumn m_dcVolatilityPercent;
        private DataColumn m_dcRatePercent;
        private DataColumn m_dcYieldPercent;
        private DataColumn m_dcMethodName;


        private DataColumn m_dcOpenInterest;
        private DataColumn m_dcBidQuantity;
        private DataColumn m_dcAskQuantity;
        private DataColumn m_dcAsk;
        private DataColumn m_dcBid;
        private DataColumn m_dcLTP;
        private DataColumn m_dcVolume;
        private DataColumn m_dcOI;
        private DataColumn m_dcPerChangeOI;
        private DataColumn m_dcNetChangeOI;
        /// <summary>
        /// Per-row underlying price column, separate from the form-level underlying price fields.
        /// </summary>
        private DataColumn m_dcUnderlyingPrice;
        #endregion< DataTable Variables>

        #region<Controls>
        #endregion<Controls>

        #endregion<Variables>
    }
}
