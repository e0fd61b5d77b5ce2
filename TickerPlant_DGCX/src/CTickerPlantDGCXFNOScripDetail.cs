using System;
using TickerPlant_Common;

namespace TickerPlant_DGCX
{
	/// <summary>
	/// Summary description for CTickerPlantDGCXFNOScripDetail.
	/// </summary>
	public class CTickerPlantDGCXFNOScripDetail
	{
		/// <summary>
		/// Exchange contract record with fixed-size byte fields for text. Byte array lengths are
		/// set in the constructor, and copy routines rely on those capacities.
		/// </summary>
		public Int32 m_nFTCode;
		public byte[] m_btInstrument;													/* Instrument 3 revised */
		public Int32 m_nInstrumentId;
		public byte[] m_btReserved1;													/* Reserved 1 */
		public byte[] m_btSymbol;															/* Symbol 3 revised */
		public byte[] m_btUniqueIdentifier;										/* Unique Identifier for the Instrument 3 revised */
		public byte[] m_btUnderlyingUniqueIdentifier;					/* Unique Identifier for the Underlying Instrument 3 revised */
		public byte[] m_btCommodityGroup;											/* Commodity Group 6 revised */
		public byte[] m_btCommodityAsset;											/* Commodity Asset 6 revised */
		public byte[] m_btNameOfInstrument;
		public byte[] m_btOptionType;
		public Int32 m_nStrikePrice;
		public Int32 m_nExpiryDate;
		public Int32 m_nAdjustedClosingPrice;
		public byte[] m_btInstrumentName; /*NameOfinstrument 6 revisd*/
		public Int32 m_nContractMultiplier;														/* Contract Multiplier */
		public byte[] m_btUnderlyingQuantityUnit;											/* Quantity Unit */
		public byte[] m_btContractDescription;												/* Contract Description 6 revised */
		public Int32 m_nOrderBookID;															/* Order Book ID */
		public byte[] m_btReserved2;															/* Reserved 2 */
		public Int32 m_nContractSize;															/* Contract Size */
		public Int32 m_nTradableLot;															/* Tradable Lot */
		public Int32 m_nPriceTick;															/* Price Tick */
		public byte[] m_btNearMonthContract;												/* Near Month Contract 3 Revised */
		public byte[] m_btFarMonthContract;												/* Far Month Contract 3 Revised */
		public Int32 m_nContractStartDate;												/* Contract Start Date */
		public Int32 m_nContractEndDate;													/* Contract End Date */
		public Int32 m_nTenderStartDate;													/* Tender Start Date */
		public Int32 m_nTenderEndDate;														/* Tender End Date */
		public Int32 m_nDeliveryStartDate;												/* Delivery Start Date */
		public Int32 m_nDeliveryEndDate;													/* Delivery End Date */
		public Int32 m_nReserved3;															/* Reserved 3 */
		public byte m_btMarginIndicator;														/* Margin Indicator */
		public Int32 m_nRegularBuyMargin;													/* NSE Regular Buy Margin */
		public Int32 m_nRegularSellMargin;												/* NSE Regular Sell Margin */
		public Int32 m_nSpecialBuyMargin;													/* NSE Special Buy Margin */
		public Int32 m_nSpecialSellMargin;												/* NSE Special Sell Margin */
		public Int32 m_nTenderBuyMargin;														/* NSE Tender Buy Margin */
		public Int32 m_nTenderSellMargin;													/* NSE Tender Sell Margin */
		public Int32 m_nDeliveryBuyMargin;													/* NSE Delivery Buy Margin */
		public Int32 m_nDeliverySellMargin;													/* NSE Delivery Sell Margin */
		public Int32 m_nLimitForAllClient;													/* NSE Limit For Buying by All Clients */
		public Int32 m_nLimitForOnlyAllClient;												/* NSE Limit For Buying by Only All Clients*/
		public Int32 m_nLimitForOnlyAllOwn;													/* NSE Limit For Buying by Only All Owner*/
		public Int32 m_nLimitPerClientAccount;											/* NSE Limit For Buying by Per Client Account*/
		public Int32 m_nLimitPerOwnAccount;												/* NSE Limit For Buying by Per Owner Account*/
		public byte m_btReserved4;															/* Reserved 4 */
		public byte m_btRecordDeleted;														/* Record Deleted */
		public byte[] m_btDeliveryMonth; /*remarks*/	/* Remarks/Delivery Month 4 Revised */
		public Int32 m_nPriceNumerator;													
		public Int32 m_nPriceDenominator;
		public Int32 m_nGeneralNumerator;
		public Int32 m_nGeneralDenominator;
		public Int16 m_nRealTimeProcessFlag;												/* Real Time Process Flag */
        public byte[] m_btDisplaySymbol;													/* Display Symbol 3 revised */
        public byte[] m_btDescription;														/* Description 6 revised */
		public byte[] m_btSpreadMonth;
		public Int16 m_nTPPrecision;														/* Precision u7 revised */
		public Int16 m_nPriceMultiplier;
		public Int16 m_nStrikePriceMultiplier;
		public Int32 m_nLastUpdateTime;
		public Int32 m_nRecordNo;
		
		/// <summary>
		/// Each text buffer is sized one byte beyond its field width, which leaves room for a
		/// terminating null byte.
		/// </summary>
		public CTickerPlantDGCXFNOScripDetail()
		{
			m_btInstrument = new byte[16]; //INSTRUMENT
			m_btReserved1 = new byte[3]; //RESERVED1
			m_btSymbol = new byte[33]; //SYMBOL
			m_btUniqueIdentifier = new byte[65]; //UNIQUEIDENTIFIER
			m_btUnderlyingUniqueIdentifier = new byte[65]; //UNDERIDENTIFIER
			m_btCommodityGroup = new byte[251]; //COMMODITYGROUP
			m_btCommodityAsset = new byte[251]; //COMMODITYASSET
			m_btNameOfInstrument = new byte[251]; //NAMEINS
			m_btOptionType = new byte[3]; //OPTION TYPE
			m_btInstrumentName = new byte[251]; //INSNAME
			m_btUnderlyingQuantityUnit = new byte[11]; //QUANTITIUNIT
			m_btContractDescription = new byte[251]; //CONTRACTSDESCRIPTION
			m_btReserved2 = new byte[6]; //RESERVED2
			m_btNearMonthContract = new byte[65]; // NEARMONTH
			m_btFarMonthContract = new byte[65]; //FARMONTH
			m_btDeliveryMonth = new byte[31]; //REMARKS
			m_btDisplaySymbol = new byte[33]; //DISPLAY SYMBOL
			// Description holds 101 bytes, the same count that the DGCX scrip info copy moves for
			// its description field.
			m_btDescription = new byte[101]; //DESCRIPTION
			m_btSpreadMonth = new byte[33]; //SPREADMONTH
		}
	}


}
