using System;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
  
 ///<summary>
 ///      This Structure Description the Information feed Touchline of ICE FARFuturesTouchline.
 ///      
 ///</summary>

[ StructLayout( LayoutKind.Sequential, Pack = 1 ) ]
    
    public struct tagInfoFeedICEFuturesTouchline
    {    
        ///<summary>
        /// Header of the message
        ///      
        ///</summary>


        
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        
        
        
        
        /// <summary>
        ///Contract Code
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int FTCode;
        
        
        
        /// <summary>
        ///Symbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]    Symbol;
        
        
        
        
        
        /// <summary>
        ///Exchange Symbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]     ExchangeSymbol;
        
        
        
        
        
        
        /// <summary>
        ///option_type
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3 )   ]
        
        public Byte[]     OptionType;
        
        
        
        /// <summary>
        ///PRICE_MULTIPLIER
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 PriceMultiplier;
        
        
        
        /// <summary>
        ///STRIKEPRICE_MULTIPLIER
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 StrikePriceMultiplier;

        
        /// <summary>
        ///Contract_Expiry
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int ContractExpiry;


         /// <summary>
        ///StrikePrice
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int StrikePrice;
        
        
        
        /// <summary>
        ///PercentNetChange
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int PercentNetChange;
        

        /// <summary>
        ///VWAP
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int VWAP;
        
        
        /// <summary>
        ///NetChange
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int NetChange;
        
        

        /// <summary>
        ///LastTradedRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedRate;

        /// <summary>
        ///LastTradedVolume
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedVolume;

        /// <summary>
        ///LastTradedTime
        ///</summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedTime;
        
        
        

        /// <summary>
        ///TotalVolumeTraded
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
       public int TotalVolumeTraded;
        
        /// <summary>
        ///LimitHighPriceRange
        /// </summary>
        
        [MarshalAs( UnmanagedType.I4 ) ]
        
        public int   LimitHighPrice;
        
        
        /// <summary>
        ///LimitLowPriceRange
        /// </summary>
        
        [MarshalAs( UnmanagedType.I4 ) ]
        
        public int   LimitLowPrice;
        
        
        /// <summary>
        ///OpenInterst
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int OpenInterest;
  
        

        /// <summary>
        ///PreviousCloseRate
        /// </summary>
        
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int PreviousCloseRate;
        
       
        
         ///<summary>
         /// OHLC stats
         ///      
         ///</summary>

        [MarshalAs( UnmanagedType.Struct, SizeConst = 16 )]
        public tagInfoFeedICEFuturesOHLC InfoFeedICEFuturesOHLC;
    
         ///<summary>
         /// Current Status of contract- Normal/ HalTed/ Suspender from Trading Or Closing Rate Is Set
         ///      
         ///</summary>
        
        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 SessionIndicator;
        
        
        /// <summary>
        /// SettlementPrice
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int SettlementPrice;
     
     
        /// <summary>
        ///SettlementDate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int SettlementDate;
        

        /// <summary>
        /// 6 Structures of 24 Bytes each
        /// </summary>
     
        [ MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 6 )]
                
        public tagInfoFeedICEFuturesBestBidAsk[] InfoFeedICEFuturesBestBidAskExtended; 
                
    }
    
    
    
 ///<summary>
 ///      This structure contain OHLC of ICEDeriveTouchline And AddITOnal.
 ///      
 ///</summary>

[ StructLayout( LayoutKind.Sequential, Pack = 1 ) ]
    
    public struct tagInfoFeedICEFuturesOHLC
    {
    
    
        /// <summary>
        /// OpenRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int OpenRate;
        
        
        /// <summary>
        /// HighRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int HighRate;
        
        
        /// <summary>
        /// LowRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LowRate;
        
  
       /// <summary>
       /// CloseRate
       /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int CloseRate;

    }
    
    
    
    /// Structure containing bid/ask for one level. 24 bytes
    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
        
    public struct tagInfoFeedICEFuturesBestBidAsk
    {

       /// <summary>
       /// BidVolume
       /// </summary>
       
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 BidVolume;
        
        
      /// <summary>
       /// BidPrice
      /// </summary>
        
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 BidRate;

        /// <summary>
        /// AskVolume
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public Int32 AskVolume;
        
        
        /// <summary>
        /// AskRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 AskRate;
        
        
        /// <summary>
        /// Number of bids at this price
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 BidOrder;
        
        
        /// <summary>
        /// Number of asks at this price
        /// </summary>
        
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32   AskOrder;

    }
    

    
    
 ///<summary>
 ///      This Structure Description the Information feed Touchline of ICE FARFuturesTouchline.
 ///      
 ///</summary>

[ StructLayout( LayoutKind.Sequential, Pack = 1 ) ]
    
    public struct tagInfoFeedICEFuturesNOMDTouchline
    {    
        ///<summary>
        /// Header of the message
        ///      
        ///</summary>
        
        public tagInfoFeedMsgHeader InfoFeedMsgHeader;
        
        

        
        /// <summary>
        ///Contract Code
        /// </summary>
        
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int FTCode;
        
        
        
        /// <summary>
        ///Symbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]    Symbol;
        
        
        
        
        
        /// <summary>
        ///Exchange Symbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]     ExchangeSymbol;
        
        
        
        
        /// <summary>
        ///OptionType
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3 )   ]
        
        public Byte[]     OptionType;
        
        
        
        /// <summary>
        ///PRICE_MULTIPLIER
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 PriceMultiplier;
        
        
        
        /// <summary>
        ///STRIKEPRICE_MULTIPLIER
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 StrikePriceMultiplier;

        
        /// <summary>
        ///Contract_Expiry
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int ContractExpiry;

         /// <summary>
        ///StrikePrice
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int StrikePrice;
        
        
        
        /// <summary>
        ///PercentNetChange
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
                
        public int PercentNetChange;
        

        /// <summary>
        ///VWAP
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int VWAP;
        
        
        /// <summary>
        ///NetChange
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int NetChange;
        
        

        /// <summary>
        ///LastTradedRate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedRate;

        /// <summary>
        ///LastTradedVolume
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedVolume;

        /// <summary>
        ///LastTradedTime
        ///</summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int LastTradedTime;
        
        
        

        /// <summary>
        ///TotalVolumeTraded
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
       public int TotalVolumeTraded;

        /// <summary>
        ///LimitHighPriceRange
        /// </summary>
        
        [MarshalAs( UnmanagedType.I4 ) ]
        
        public int   LimitHighPrice;
        
        
        /// <summary>
        ///LimitLowPriceRange
        /// </summary>
        
        [MarshalAs( UnmanagedType.I4 ) ]
        
        public int   LimitLowPrice;
        
        
        /// <summary>
        ///OpenInterst
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int OpenInterest;
  
        

        /// <summary>
        ///PreviousCloseRate
        /// </summary>
        
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int PreviousCloseRate;
        
       
        
         ///<summary>
         /// OHLC stats
         ///      
         ///</summary>
        
        [MarshalAs( UnmanagedType.Struct, SizeConst = 16 )]
        public tagInfoFeedICEFuturesOHLC InfoFeedICEFuturesOHLC;
          
        
         ///<summary>
         /// Current Status of contract- Normal/ HalTed/ Suspender from Trading Or Closing Rate Is Set
         ///      
         ///</summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 SessionIndicator;
        
        
        /// <summary>
        /// SettlementPrice
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int SettlementPrice;
     
     
        /// <summary>
        ///SettlementDate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int SettlementDate;
        

        /// <summary>
        /// Bid/Ask Information
        /// </summary>
                
        public tagInfoFeedICEFuturesBestBidAsk InfoFeedICEFuturesBestBidAsk; 

    }
    

    
 ///<summary>
 ///      This Structure Description the Information feed profile of ICE FAR Futures .
 ///      
 ///</summary>	

[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	
	public struct tagInfoFeedICEFuturesScripInfo
	{
	
	
	///<summary>
        /// Header of the Information Feed Profile  message.
        ///      
        ///</summary>
		
		public tagInfoFeedMsgHeader	InfoFeedMsgHeader;
				

        ///<summary>
        /// Header of the Scip  message.
        ///      
        ///</summary>

		public tagInfoFeedICEFuturesScripDetail ScripDetail;

		
	}
	
	






 ///<summary>
 ///      This Structure Description the Information feed profile of ICE FAR Futures .
 ///      
 ///</summary> 	

[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	
	public struct tagInfoFeedICEFuturesScripDetail
	{
	
	/// <summary>
        /// Underlying FT Code
        /// </summary>
             
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int FTCode;

	
	/// <summary>
        /// Instrument Identifier 
        /// </summary>
             
        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]    Symbol;

        /// <summary>
        ///ExchSymbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]
        
        public Byte[]     ExchangeSymbol;
        
        /// <summary>
        /// Last Settlement date 
        /// </summary>
             
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int  SettleDateLast;
        
        
        /// <summary>
        /// Expiry Date
        /// </summary>
             
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public int ExpiryDate;

        
        /// <summary>
        /// OptionType
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 3 )   ]
        
        public Byte[]    OptionType;

        /// <summary>
        ///StrikePrice
        /// </summary>
                
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 StrikePrice;
             
        
        /// <summary>
        ///CurrencyCode
        /// </summary>
 
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 CurrencyCode;
       
            
        /// <summary>
        ///SettlementPrice
        /// </summary>
             
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 SettlementPrice;
       

        /// <summary>
        ///LastUpdateTime
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 LastUpdateTime;
        

        /// <summary>
        /// Strike Price Multiplier
        /// </summary>

        [ MarshalAs( UnmanagedType.R8 ) ]
        
        public Double StrikePriceMultiplier;

        /// <summary>
        ///SessionIndicator
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 SessionIndicator;
        
        
        /// <summary>
        /// Realtime Process Flag
        /// </summary>
        
        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 RealtimeProcessFlag;
        
        
        /// <summary>
        /// FirstDeliveryDate
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 FirstDeliveryDate;
        
        
        /// <summary>
        /// LastDeliveryDate
        /// </summary>
     
        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 LastDeliveryDate;
             
        
        /// <summary>
        ///DisplaySymbol
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 51 )   ]
        
        public Byte[]     DisplaySymbol;

        
        /// <summary>
        ///Description
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 101 )   ]
        
        public Byte[]     Description;

        /// <summary>
        ///InstrumentId
        /// </summary>

        [ MarshalAs( UnmanagedType.I4 ) ]
        
        public Int32 InstrumentId;
        
        /// <summary>
        /// SpreadMonth 
        /// </summary>

        [MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 26 )   ]
        
        public Byte[]     SpreadMonth;


	/// <summary>
        ///TPPrecision
        /// </summary>

        [ MarshalAs( UnmanagedType.I2 ) ]
        
        public Int16 TPPrecision;
	
	}
	
	


	
 ///<summary>
 ///      This Structure Description the Information feed Profile certin request message.
 ///      
 ///</summary>

[StructLayout( LayoutKind.Sequential, Pack=1 )]
	public struct tagInfoFeedICEFuturesProfileReq
	{
		/// <summary>
		/// FT Code
		/// </summary>
		[ MarshalAs( UnmanagedType.I4 ) ]		
		public Int32 FTCode;
		/// <summary>
		/// Exchange Symbol
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.U1, SizeConst = 21 )   ]        
		public Byte[] ExchangeSymbol;
		
	}
	
	/// <summary>
	/// Packed with Pack = 1, so every field sits directly after the previous one with no alignment
	/// padding. The byte order of the fields must match the feed exactly. Inserting, removing or
	/// reordering a field shifts every later offset and breaks both reading and writing of this
	/// message. Any change to the size of the header or of the profile request struct changes the
	/// total length of this message as well.
	/// </summary>
	[StructLayout( LayoutKind.Sequential, Pack = 1 )]
	public struct tagInfoFeedIceFuturesCntrlBCastReqMsg
	{
		/// <summary>
		/// The header comes first with no leading padding, so any code that reads the header to
		/// classify an incoming buffer sees it at offset zero. This struct shares that leading
		/// layout with the touchline and scrip-info messages.
		/// </summary>
		public tagInfoFeedMsgHeader	InfoFeedMsgHeader;
		
		/// <summary>
        /// Message Tag Used To Create Separate File For This Exchange
        /// </summary>
        [ MarshalAs( UnmanagedType.I2 ) ]        
        public Int16 MessageTag;
        
        /// <summary>
        /// Contains rows to be requested
        /// </summary>
        [ MarshalAs( UnmanagedType.I4 ) ]        
        public int	NoOfRecords;
		
		    /// <summary>
        /// Contains profile requests for ICE Futures Products
        /// </summary>
        [ MarshalAs( UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 50  )   ]        
        
        public tagInfoFeedICEFuturesProfileReq[]  
                  ICEFAOProfileReq;
	}
}
