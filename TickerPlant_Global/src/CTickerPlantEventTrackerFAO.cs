/*
 * Carries one event-tracker message: a CTickerPlantMsgHeader plus event fields, with symbol,
 * instrument, option type and message text held in fixed-size byte arrays. The CGeneralMessage
 * overrides answer segment, instrument type and message code from the header. CopyFrom copies
 * another instance's values into this instance's own arrays and header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_Global
{
	public class CTickerPlantEventTrackerFAO : CGeneralMessage
	{
		/// <summary>
		/// Created by the constructor; CopyFrom writes into it rather than replacing it, so it
		/// stays the same object for the instance's lifetime.
		/// </summary>
		public CTickerPlantMsgHeader  m_objTickerPlantMsgHeader ;	
		public int m_nEventId;
		public int m_nFTCode;
		public byte[] m_btSymbol;
		public byte[] m_btInstrument;
		public int m_nStrikePrice;
		public byte[] m_btOptionType;
		public int m_nExpiryDate;
		public byte m_btMarketType;
		public int m_nClosePrice;
		public int m_nPreviousClosePrice;
		public int m_nUnderlyingValue;
		public int m_nCurrentVolume;
		public int m_nCurrentOI;
		public int m_nOpenGap;
		public byte[] l_btMessage;			
		public int m_nInstrumentIdentifier;
		public int m_nIdentifierOfTheUnderlying;

		/// <summary>
		/// The sizes here (16, 7, 3 and 129) are the exact byte counts CopyFrom copies. A source
		/// whose arrays were replaced with shorter ones makes BlockCopy throw.
		/// </summary>
		public CTickerPlantEventTrackerFAO()
		{
			m_objTickerPlantMsgHeader=new CTickerPlantMsgHeader();
			m_btSymbol=new byte[16];
			m_btInstrument=new byte[7];
			m_btOptionType=new byte[3];
			l_btMessage=new byte[129];

		}
		/// <summary>
		/// Segment, instrument type and message code are read from the header, not from fields of
		/// this class.
		/// </summary>
		public override int GetSegmentId()
		{
			return m_objTickerPlantMsgHeader.m_nSegmentId;
		}
		public override int GetInstrumentType()
		{
			return m_objTickerPlantMsgHeader.m_nInstrumentType;
		}
		public override int GetMsgCode()
		{
			return m_objTickerPlantMsgHeader.m_nMsgCode;
		}

		/// <summary>
		/// Copies value by value into this instance's existing arrays and header. Afterwards no
		/// array or header object is shared with the source, so later changes to either side don't
		/// reach the other. The header's m_btMsgVersion is copied as 12 bytes, so both headers'
		/// arrays must be at least that long.
		/// </summary>
		public void CopyFrom(CTickerPlantEventTrackerFAO f_objTickerPlantEventTrackerFAO)
		{
			this.m_nEventId=f_objTickerPlantEventTrackerFAO.m_nEventId;
			this.m_nFTCode=f_objTickerPlantEventTrackerFAO.m_nFTCode;
			Buffer.BlockCopy(f_objTickerPlantEventTrackerFAO.m_btSymbol,0,this.m_btSymbol,0,16);
			Buffer.BlockCopy(f_objTickerPlantEventTrackerFAO.m_btInstrument,0,this.m_btInstrument,0,7);
			this.m_nStrikePrice=f_objTickerPlantEventTrackerFAO.m_nStrikePrice;
			Buffer.BlockCopy(f_objTickerPlantEventTrackerFAO.m_btOptionType,0,this.m_btOptionType,0,3);
			this.m_nExpiryDate=f_objTickerPlantEventTrackerFAO.m_nExpiryDate;
			this.m_btMarketType=f_objTickerPlantEventTrackerFAO.m_btMarketType;
			this.m_nClosePrice=f_objTickerPlantEventTrackerFAO.m_nClosePrice;
			this.m_nPreviousClosePrice=f_objTickerPlantEventTrackerFAO.m_nPreviousClosePrice;
			this.m_nUnderlyingValue=f_objTickerPlantEventTrackerFAO.m_nUnderlyingValue;
			this.m_nCurrentVolume=f_objTickerPlantEventTrackerFAO.m_nCurrentVolume;
			this.m_nCurrentOI=f_objTickerPlantEventTrackerFAO.m_nCurrentOI;
			this.m_nOpenGap=f_objTickerPlantEventTrackerFAO.m_nOpenGap;
			Buffer.BlockCopy(f_objTickerPlantEventTrackerFAO.l_btMessage,0,this.l_btMessage,0,129);
			this.m_objTickerPlantMsgHeader.m_nInstrumentType=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nInstrumentType;
			this.m_objTickerPlantMsgHeader.m_nMsgCategory=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCategory;
			this.m_objTickerPlantMsgHeader.m_nMsgCode=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgCode;
			this.m_objTickerPlantMsgHeader.m_nMsgLength=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgLength;
			this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			this.m_objTickerPlantMsgHeader.m_nSegmentId=f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_nSegmentId;
			Buffer.BlockCopy(f_objTickerPlantEventTrackerFAO.m_objTickerPlantMsgHeader.m_btMsgVersion,0,this.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
			this.m_nInstrumentIdentifier=f_objTickerPlantEventTrackerFAO.m_nInstrumentIdentifier;
			this.m_nIdentifierOfTheUnderlying=f_objTickerPlantEventTrackerFAO.m_nIdentifierOfTheUnderlying;
			
		}

	}

}
