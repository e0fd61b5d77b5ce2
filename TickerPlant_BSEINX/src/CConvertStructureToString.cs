/*
 * Holds BSEINX ticker-plant records in memory and lets one instance be refreshed from another of
 * the same type by value. Each class owns a CTickerPlantMsgHeader, plus either a nested detail
 * object or its own flat fields, all created once in its constructor. Each CopyFrom writes the
 * source's values into those existing objects and arrays instead of swapping references, so anyone
 * holding the header or an array sees the new data. Byte fields are copied with Buffer.BlockCopy
 * using fixed counts, so arrays on both sides must be at least that long. The two CGeneralMessage
 * subclasses return a fixed segment id and message code, and only the open-interest class reads
 * its instrument type from the header.
 */
using TickerPlant_Common;

namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Pairs a message header with a scrip detail record. Both are allocated in the constructor and
    /// reused by CopyFrom, which only overwrites their contents and never replaces either
    /// reference.
    /// </summary>
    public class CTickerPlantBSEINXScripInfo
    {
        /// <summary>
        /// Owned by this instance. CopyFrom overwrites its six values and version bytes in place,
        /// so references handed out earlier stay valid and see the copied data.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantBSEINXScripDetail m_objTickerPlantBSEINXScripDetail;
        public CTickerPlantBSEINXScripInfo()
        {
             m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantBSEINXScripDetail = new CTickerPlantBSEINXScripDetail();
        }
    /// <summary>
    /// Copies the six header values, the version bytes and each detail field below from the source
    /// into this instance's existing objects. A null source throws NullReferenceException on the
    /// first read, before anything here is written. If a byte array on either side is null or
    /// shorter than its count, BlockCopy throws partway through. Fields assigned before that point
    /// hold the source's values, and fields after it keep their old ones.
    /// </summary>
    public void CopyFrom( CTickerPlantBSEINXScripInfo f_objTickerPlantBSEINXScripInfo)
    {
        m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
        m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
        m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
        m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
        m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
        m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
        // Copies exactly 12 version bytes. Both arrays need at least 12 elements, and any
        // destination bytes past index 11 are left untouched.
        System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
        
        // Integer detail fields are assigned directly, and each byte field uses its own fixed
        // width. For example, 13 bytes go to the asset symbol and 26 to the underlying asset
        // group, so the detail arrays must be at least those sizes on both sides.
        m_objTickerPlantBSEINXScripDetail.m_nFTCode = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFTCode;
	    m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractTokenNo;
	    m_objTickerPlantBSEINXScripDetail.m_nAssetCode = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nAssetCode;
	    // The width of 13 matches the asset-symbol buffer that CTickerPlantBSEINXAdditionalInfo
	    // allocates. A longer destination array keeps its bytes from index 13 onward.
	    System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol,0,m_objTickerPlantBSEINXScripDetail.m_btAssetSymbol,0,13);
	    System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btInstrumentName,0,m_objTickerPlantBSEINXScripDetail.m_btInstrumentName,0,7);
        System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btOptionType,0,m_objTickerPlantBSEINXScripDetail.m_btOptionType,0,3);
		m_objTickerPlantBSEINXScripDetail.m_nStrikePrice = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nStrikePrice;
		m_objTickerPlantBSEINXScripDetail.m_nExpiryDate = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nExpiryDate;
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetClass,0,m_objTickerPlantBSEINXScripDetail.m_btAssetClass,0,7);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset,0,m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAsset,0,13);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup,0,m_objTickerPlantBSEINXScripDetail.m_btUnderlyingAssetGroup,0,26);
		m_objTickerPlantBSEINXScripDetail.m_nBasePrice = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nBasePrice;
		// The same 26-byte width as the underlying asset group is used here. Each BlockCopy count
		// is independent, so changing one array's size means changing only its own count.
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btAssetDescription,0,m_objTickerPlantBSEINXScripDetail.m_btAssetDescription,0,26);
		m_objTickerPlantBSEINXScripDetail.m_nQuotationQty = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nQuotationQty;
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit,0,m_objTickerPlantBSEINXScripDetail.m_btQuotationUnit,0,21);
		m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCapacityGroupId;
		m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nSpreadInstrumentId;
		m_objTickerPlantBSEINXScripDetail.m_nProductId = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nProductId;
		m_objTickerPlantBSEINXScripDetail.m_nPartitionId = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPartitionId;
		m_objTickerPlantBSEINXScripDetail.m_nTradableLot = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTradableLot;
		m_objTickerPlantBSEINXScripDetail.m_nTickSize = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTickSize;
		m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nNearMonthContractTokenNo;
		m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nFarMonthContractTokenNo;
		m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractStartDateTime;
		m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractEndDateTime;
		m_objTickerPlantBSEINXScripDetail.m_nTenderStartDateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTenderStartDateTime;
		m_objTickerPlantBSEINXScripDetail.m_nTenderEndDate = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nTenderEndDate;
		m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryStartDate;
		m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryEndDate;
		m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nMaturityDateTime;
		// These two 2-byte fields are copied as raw bytes, with no interpretation of their
		// content.
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btQuantoProductIdentifier,0,m_objTickerPlantBSEINXScripDetail.m_btQuantoProductIdentifier,0,2);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btRecordDeleted,0,m_objTickerPlantBSEINXScripDetail.m_btRecordDeleted,0,2);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btContractName,0,m_objTickerPlantBSEINXScripDetail.m_btContractName,0,31);
		m_objTickerPlantBSEINXScripDetail.m_nPriceNumerator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPriceNumerator;
		m_objTickerPlantBSEINXScripDetail.m_nPriceDenominator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nPriceDenominator;
		m_objTickerPlantBSEINXScripDetail.m_nGeneralNumerator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nGeneralNumerator;
		m_objTickerPlantBSEINXScripDetail.m_nGeneralDenominator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nGeneralDenominator;
		m_objTickerPlantBSEINXScripDetail.m_nLotNumerator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotNumerator;
		m_objTickerPlantBSEINXScripDetail.m_nLotDenominator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLotDenominator;
		m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDecimalLocator;
		// All 51 reserved bytes are copied as well, so this range ends up byte-for-byte equal to
		// the source.
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btReserved1,0,m_objTickerPlantBSEINXScripDetail.m_btReserved1,0,51);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency,0,m_objTickerPlantBSEINXScripDetail.m_btTradingCurrency,0,4);
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btSettlementCurrency,0,m_objTickerPlantBSEINXScripDetail.m_btSettlementCurrency,0,4);
		m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryWeight;
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit,0,m_objTickerPlantBSEINXScripDetail.m_btDeliveryUnit,0,21);
		m_objTickerPlantBSEINXScripDetail.m_nContractMonth = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nContractMonth;
		m_objTickerPlantBSEINXScripDetail.m_nReserved2 = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nReserved2;
		m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nDeliveryContractSize;
		System.Buffer.BlockCopy(f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_btPerformanceBondCurrency,0,m_objTickerPlantBSEINXScripDetail.m_btPerformanceBondCurrency,0,4);
		m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nComplexInstrumentType;
		m_objTickerPlantBSEINXScripDetail.m_nReserved3 = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nReserved3;
		m_objTickerPlantBSEINXScripDetail.m_nReserved4 = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nReserved4;
		m_objTickerPlantBSEINXScripDetail.m_nCreateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nCreateTime;
		// The timestamps are the last values copied. Nothing is returned, and no field is checked
		// or converted along the way.
		m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime = f_objTickerPlantBSEINXScripInfo.m_objTickerPlantBSEINXScripDetail.m_nLastUpdateTime;		  
    }
    }

    /// <summary>
    /// A flat record with a header, contract identity fields and a set of price and volume
    /// statistics, exposed through the CGeneralMessage overrides. Unlike the scrip info class,
    /// these fields live directly on the instance rather than in a nested detail object.
    /// </summary>
    public class CTickerPlantBSEINXAdditionalInfo : CGeneralMessage
    {
	    public	CTickerPlantMsgHeader m_objTickerPlantMsgHeader;	    
	    public	int m_nContractTokenNo;		   
	    public	int m_nAssetCode;			   
	    public	byte[] m_btAssetSymbol;	
        public	int m_nFTCode;		 
	    public	byte[] m_btInstrumentName;	
	    public	byte[] m_btOptionType;		 
	    public	int m_nStrikePrice;		 
	    public	int m_nExpiryDate;			   
	    public	int m_nPrevLTP;			   
	    public	int m_nPrevOpenPrice;		   
	    public	int m_nPrevHighPrice;		   
	    public	int m_nPrevLowPrice;		   
	    public	int m_nPrevClosePrice;		   
	    public	int m_nPrevATP;		   
	    public	int m_nPrevWAP;		 
	    public	int m_nPrevSettlementPrice;		   
	    public	int m_nPrevOpenInterest;		   
	    public	int m_nPrevNoOfTrades;		   
	    public	int m_nPrevTotalTradedQty;	
	    /// <summary>
	    /// Trade values are stored as double, while the neighbouring quantities and prices are int.
	    /// CopyFrom assigns each with its own type, so no conversion happens.
	    /// </summary>
	    public  double m_nPrevTotalTradeValue;	
	    public	int m_nWeekTotalTradedQty;	
	    public  double m_nWeekTotalTradeValue;	
	    public	int m_nWeekClosePrice;		
	    public	int m_nWeekHighPrice;
	    public	int m_nWeekLowPrice;		
	    public	int m_nMonthHighPrice;		  
	    public	int m_nMonthLowPrice;		
	    public	int m_nWeek52HighPrice;		
	    public	int m_nWeek52LowPrice;		
	    public	int m_nLifeTimeHighPrice;		
	    public	int m_nLifeTimeLowPrice;		
	    public	int m_nPriceMultiplier;		
        /// <summary>
        /// Allocates the header and the three byte buffers at the widths CopyFrom copies: 13, 3 and
        /// 7. Between two instances built by this constructor, every copy fills its buffer
        /// completely.
        /// </summary>
        public CTickerPlantBSEINXAdditionalInfo()
        {
            m_objTickerPlantMsgHeader= new CTickerPlantMsgHeader();
            m_btAssetSymbol = new byte[13];
            m_btOptionType =new byte[3];
            m_btInstrumentName = new byte[7];
        }

        /// <summary>
        /// These three overrides return constants that do not depend on m_objTickerPlantMsgHeader.
        /// Copying in a header with a different segment id, instrument type or code does not change
        /// what they report.
        /// </summary>
        public override int GetSegmentId() { return 64; }
        public override int GetInstrumentType() { return 1; }
        public override int GetMsgCode() { return 90044; }

        /// <summary>
        /// Copies into the arrays created by the constructor, so the source and this instance keep
        /// separate buffers. m_nPriceMultiplier is among the fields assigned here.
        /// </summary>
        public void CopyFrom(CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
        {
            // The header is copied first. A failure in any later BlockCopy therefore leaves the
            // header updated while some statistics still hold earlier values.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXAdditionalInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);		    
            m_nContractTokenNo = f_objTickerPlantBSEINXAdditionalInfo.m_nContractTokenNo;
            m_nAssetCode = f_objTickerPlantBSEINXAdditionalInfo.m_nAssetCode;		   
	        // The 13-byte count matches the constructor's array. If the field is replaced with a
	        // shorter array, this call throws before m_nFTCode and the later fields are assigned.
	        System.Buffer.BlockCopy(f_objTickerPlantBSEINXAdditionalInfo.m_btAssetSymbol,0,m_btAssetSymbol,0,13);
	        m_nFTCode = f_objTickerPlantBSEINXAdditionalInfo.m_nFTCode;		     
	        System.Buffer.BlockCopy(f_objTickerPlantBSEINXAdditionalInfo.m_btInstrumentName,0, m_btInstrumentName,0,7);
	        // This line also assigns m_nStrikePrice after the option-type copy. The strike price
	        // is copied even though it shares the line with the BlockCopy.
	        System.Buffer.BlockCopy(f_objTickerPlantBSEINXAdditionalInfo.m_btOptionType,0,m_btOptionType,0,3);;		 	m_nStrikePrice = f_objTickerPlantBSEINXAdditionalInfo.m_nStrikePrice;		 
	        m_nExpiryDate = f_objTickerPlantBSEINXAdditionalInfo.m_nExpiryDate;			   
	        m_nPrevLTP = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLTP;			   
	        m_nPrevOpenPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenPrice;		   
	        m_nPrevHighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevHighPrice;		   
	        m_nPrevLowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevLowPrice;		   
	        m_nPrevClosePrice = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevClosePrice;		   
	        m_nPrevATP = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevATP;		   		  
	        m_nPrevWAP = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevWAP;		  	 
	        m_nPrevSettlementPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevSettlementPrice;		   
	        m_nPrevOpenInterest = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenInterest;		    
	        m_nPrevNoOfTrades = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevNoOfTrades;		   
	        m_nPrevTotalTradedQty = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradedQty;	
	        // Both trade-value fields are doubles and are copied as such, keeping their fractional
	        // parts.
	        m_nPrevTotalTradeValue = f_objTickerPlantBSEINXAdditionalInfo.m_nPrevTotalTradeValue;	
	        m_nWeekTotalTradedQty = f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradedQty;	
	        m_nWeekTotalTradeValue = f_objTickerPlantBSEINXAdditionalInfo.m_nWeekTotalTradeValue;	
	        m_nWeekClosePrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeekClosePrice;		
	        m_nWeekHighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeekHighPrice;         
	        m_nWeekLowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeekLowPrice;		
	        m_nMonthHighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nMonthHighPrice;		  
	        m_nMonthLowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nMonthLowPrice;	
	        m_nWeek52HighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52HighPrice;			  
	        m_nWeek52LowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nWeek52LowPrice;		
	        m_nLifeTimeHighPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeHighPrice;		
	        m_nLifeTimeLowPrice = f_objTickerPlantBSEINXAdditionalInfo.m_nLifeTimeLowPrice;		
	        // The last field copied. Any exception from the array copies above stops the method
	        // before it reaches this point.
	        m_nPriceMultiplier = f_objTickerPlantBSEINXAdditionalInfo.m_nPriceMultiplier;
	                      
        }
    }

    /// <summary>
    /// An open-interest record whose instrument type is read from its own header, while its segment
    /// id and message code are fixed constants.
    /// </summary>
    public class CTickerPlantBSEINXOpenInterestInfo : CGeneralMessage
    {
	    public CTickerPlantMsgHeader  m_objTickerPlantMsgHeader;	    
	    public int m_nContractTokenNo;			   
	    public int m_nFTCode;			 
	    public int m_nAssetCode;			   
	    public int m_nExpiryDate;		 
	    public int m_nStrikePrice;
        public byte[] m_btOptionType;		 
        public byte[] m_btAssetSymbol;	
        public byte[] m_btInstrumentName;			   
	    public int m_nOpenInterestQty;		   
	    /// <summary>
	    /// Stored as long, so CopyFrom carries the full 64-bit value. The quantity and change
	    /// fields beside it are only 32-bit.
	    /// </summary>
	    public long m_nOpenInterestValue;		  
	    public int m_nOpenInterestChg;		
        public byte[] m_btFiller; 
        /// <summary>
        /// Allocates the buffers at 13, 3, 7 and 5 bytes, the same counts CopyFrom passes to
        /// BlockCopy. Two instances built this way can always be copied without an exception from
        /// array length.
        /// </summary>
        public CTickerPlantBSEINXOpenInterestInfo()
        {
           m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
           m_btAssetSymbol = new byte[13];
           m_btOptionType = new byte[3];
           m_btInstrumentName = new byte[7];
           m_btFiller = new byte[5];
        }
        public override int GetSegmentId() { return 64; }
        /// <summary>
        /// The result follows the header. After CopyFrom it equals the source's instrument type,
        /// and it changes with any direct write to the header.
        /// </summary>
        public override int GetInstrumentType() { return m_objTickerPlantMsgHeader.m_nInstrumentType; }
        public override int GetMsgCode() { return 8; }
        
	    /// <summary>
	    /// Copies the header, then the integer fields, then the byte arrays, all into this
	    /// instance's existing objects. A null source throws on the first read, before any write.
	    /// If an array is null or too short, the integers above it are already updated, and later
	    /// arrays keep their old bytes.
	    /// </summary>
	    public void CopyFrom(CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
        {
	        // Copying the instrument type also changes what GetInstrumentType returns for this
	        // instance from now on.
	        m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,0,m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);		   
	        m_nContractTokenNo = f_objTickerPlantBSEINXOpenInterestInfo.m_nContractTokenNo;			   
	        m_nFTCode = f_objTickerPlantBSEINXOpenInterestInfo.m_nFTCode;			 
	        m_nAssetCode = f_objTickerPlantBSEINXOpenInterestInfo.m_nAssetCode;			   
	        m_nExpiryDate = f_objTickerPlantBSEINXOpenInterestInfo.m_nExpiryDate;		 
	        m_nStrikePrice = f_objTickerPlantBSEINXOpenInterestInfo.m_nStrikePrice;
	        System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btOptionType, 0, m_btOptionType, 0, 3);		 	
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol, 0, m_btAssetSymbol, 0, 13);			  
            m_nOpenInterestQty = f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestQty;		   
	        // A long-to-long assignment, so open-interest values beyond the int range are kept
	        // intact.
	        m_nOpenInterestValue = f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestValue;		  
	        m_nOpenInterestChg =f_objTickerPlantBSEINXOpenInterestInfo.m_nOpenInterestChg;		
            // The five filler bytes are copied verbatim, matching the constructor's allocation.
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btFiller, 0,m_btFiller,0, 5); 
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btAssetSymbol, 0,m_btAssetSymbol, 0, 13); 
            // The instrument name is written last, with seven bytes, the size the constructor
            // allocates. When both instances come from that constructor, the whole name buffer is
            // replaced.
            System.Buffer.BlockCopy(f_objTickerPlantBSEINXOpenInterestInfo.m_btInstrumentName, 0,m_btInstrumentName, 0, 7); 
            
        }
    }
}
