/*
 * Reads and writes fixed-size scrip records in a binary master file by record number, converting
 * between the marshalled tagInfoFeedICEFuturesScripInfo layout and the
 * CTickerPlantICEFutureScripInfo object used by callers. A single lazily created instance owns one
 * FileStream, so all callers share its position, and each read or write seeks before it touches
 * the stream. GetStructureFromFileStream reads raw bytes, marshals them into the struct through
 * unmanaged memory and passes the struct to ConvertStructToClassInfo. WriteStructureFromFileStream
 * runs ConvertClassToStructInfo first and then marshals the struct out to bytes. Record numbers
 * start at 1, and the record size is the struct's marshalled size.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
	public class CGetICEEUROPEFAOScripFromFile
	{
		/// <summary>
		/// Shared instance, created on the first call to GetObj_CGetICEEUROPEFAOScripFromFile and
		/// never reset in this class, so the file stays open once it has been requested.
		/// </summary>
		private static CGetICEEUROPEFAOScripFromFile	m_objCGetICEEUROPEFAOScripFromFile;
		/// <summary>
		/// One stream serves both reads and writes, and its position is whatever the last seek and
		/// transfer left, so any code that uses it directly must seek first.
		/// </summary>
		public System.IO.FileStream 					l_ReadFileICEEUROPEFAO;
		/// <summary>
		/// Default value used for Marshal.SizeOf and GetType; after a read it also holds the last
		/// record decoded.
		/// </summary>
		private tagInfoFeedICEFuturesScripInfo			m_stInfoFeedICEFuturesScripInfo;
		/// <summary>
		/// Boxed result of Marshal.PtrToStructure, kept only until it is unboxed into the struct
		/// field.
		/// </summary>
		private object 									l_objICEEUROPEFAOScrip;
		
		private CGetICEEUROPEFAOScripFromFile()
		{
			// The path is relative, so it resolves against the process's current directory.
			// OpenOrCreate creates an empty file when none exists. Because the file is opened
			// here, the first call to the accessor throws an IO exception if the folder is
			// missing.
			l_ReadFileICEEUROPEFAO 			= new System.IO.FileStream(@"MarketViewTerminalMasters\ICEFuturesEURScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
		}

		public static CGetICEEUROPEFAOScripFromFile GetObj_CGetICEEUROPEFAOScripFromFile()
		{
			if( m_objCGetICEEUROPEFAOScripFromFile == null)
				m_objCGetICEEUROPEFAOScripFromFile	=  new CGetICEEUROPEFAOScripFromFile();
			return m_objCGetICEEUROPEFAOScripFromFile;
		} 
		
		/// <summary>
		/// Fills the caller's object in place from the record at 1-based position
		/// f_longPositionInFile and always returns 0, so failures surface only as exceptions from
		/// the stream or marshalling calls.
		/// </summary>
		public short GetStructureFromFileStream(long f_longPositionInFile,ref CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
		{
			// The buffer length is the struct's unmanaged size, which is also the record stride in
			// the file.
			byte[] 			l_ReadBuffer 	= new byte [System.Runtime.InteropServices.Marshal.SizeOf(this.m_stInfoFeedICEFuturesScripInfo)];

			// Record n starts at (n - 1) times the record size. With a 400-byte record, position 1
			// reads from byte 0 and position 3 reads from byte 800. Position 0 or lower gives a
			// negative offset, and FileStream.Seek rejects that by throwing.
			l_ReadFileICEEUROPEFAO.Seek(((f_longPositionInFile-1)* (l_ReadBuffer.Length))	,	SeekOrigin.Begin);
   
			// For a record past the end of the file, Read delivers fewer bytes or none, and the
			// rest of the newly allocated buffer stays zero, so that record decodes with zeroed
			// fields.
			l_ReadFileICEEUROPEFAO.Read(l_ReadBuffer, 0, l_ReadBuffer.Length);

			// Reset to a default so that the field supplies only the size and type for the
			// marshalling below.
			m_stInfoFeedICEFuturesScripInfo = new tagInfoFeedICEFuturesScripInfo ();

			// PtrToStructure works from unmanaged memory, so the bytes are staged in a CoTaskMem
			// block of exactly the struct's size.
			IntPtr	l_ptrInfoFeedICEFuturesScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(this.m_stInfoFeedICEFuturesScripInfo));

			Marshal.Copy(l_ReadBuffer, 0, l_ptrInfoFeedICEFuturesScripInfo, Marshal.SizeOf(this.m_stInfoFeedICEFuturesScripInfo));

			// Builds a new managed struct from the staged bytes; it comes back boxed as object and
			// is unboxed on the next step.
			this.l_objICEEUROPEFAOScrip = Marshal.PtrToStructure(l_ptrInfoFeedICEFuturesScripInfo, this.m_stInfoFeedICEFuturesScripInfo.GetType());

			this.m_stInfoFeedICEFuturesScripInfo	= (tagInfoFeedICEFuturesScripInfo)(l_objICEEUROPEFAOScrip);

			// DestroyStructure releases anything the layout's fields may reference inside the
			// block, so it must run before FreeCoTaskMem frees the block itself.
			Marshal.DestroyStructure(l_ptrInfoFeedICEFuturesScripInfo, this.m_stInfoFeedICEFuturesScripInfo.GetType());

			Marshal.FreeCoTaskMem(l_ptrInfoFeedICEFuturesScripInfo);

			this.ConvertStructToClassInfo(this.m_stInfoFeedICEFuturesScripInfo, f_objCTickerPlantICEFutureScripInfo);

			return 0;

		}
		
		/// <summary>
		/// Encodes the caller's object and writes it at 1-based position f_longPositionInFile,
		/// using the same offset rule as the read path; a position beyond the current end grows the
		/// file. Always returns 0.
		/// </summary>
		public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantICEFutureScripInfo f_objCTickerPlantICEFutureScripInfo)
		{
			// Convert class into struct

			tagInfoFeedICEFuturesScripInfo	l_stInfoFeedICEFuturesScripInfo 	= new tagInfoFeedICEFuturesScripInfo ();

			// The conversion gives every array field of the struct a new array of its fixed length
			// before the struct is marshalled.
			this.ConvertClassToStructInfo(f_objCTickerPlantICEFutureScripInfo,ref l_stInfoFeedICEFuturesScripInfo);

			// Sized from a default struct; this matches the filled struct because the marshalled
			// size depends only on the type.
			byte[] 			l_WriteBuffer 	= new byte [System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedICEFuturesScripInfo ())];

			IntPtr			l_ptrInfoFeedICEFuturesScripInfo	= Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedICEFuturesScripInfo));

			// fDeleteOld is false because the block is newly allocated and holds no earlier
			// structure to release.
			Marshal.StructureToPtr(l_stInfoFeedICEFuturesScripInfo, l_ptrInfoFeedICEFuturesScripInfo, false);

			Marshal.Copy(l_ptrInfoFeedICEFuturesScripInfo, l_WriteBuffer, 0, l_WriteBuffer.Length);
  
			l_ReadFileICEEUROPEFAO.Seek(((f_longPositionInFile-1)* (l_WriteBuffer.Length))	,	SeekOrigin.Begin);

			l_ReadFileICEEUROPEFAO.Write(l_WriteBuffer, 0, l_WriteBuffer.Length);

			// Releases what StructureToPtr may have allocated for the fields before the block
			// itself is freed.
			Marshal.DestroyStructure(l_ptrInfoFeedICEFuturesScripInfo, l_stInfoFeedICEFuturesScripInfo.GetType());

			Marshal.FreeCoTaskMem(l_ptrInfoFeedICEFuturesScripInfo);

			return 0;
		}

		/// <summary>
		/// Copies the header and detail fields into the existing sub-objects of the class object
		/// without allocating them, so m_objTickerPlantMsgHeader,
		/// m_objTickerPlantICEFutureScripDetail and their byte arrays must already exist.
		/// m_nRecordNo is not copied and keeps its previous value.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo, CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo)
		{
			////Fill Header
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType				= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory					= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode						= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength					= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp				= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId					= f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId;
			// Each BlockCopy moves a fixed byte count (12 here, then 21, 3, 21, 51, 101 and 26)
			// and throws if either array is null or shorter than that count.
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion,		0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,		0, 12);
										
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode				= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.CurrencyCode;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate				= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExpiryDate;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode					= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.FTCode;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime			= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator			= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.SessionIndicator;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast			= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettleDateLast;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice			= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettlementPrice;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice				= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePrice;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier	= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePriceMultiplier;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate		= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.FirstDeliveryDate;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate			= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastDeliveryDate;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag		= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.RealtimeProcessFlag;
			
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol,						0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol,								0, 21);
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType,					0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType,							0, 3);
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol,				0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,						0, 21);
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId				= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId;
			f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision				= 	f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision;
			
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol,					0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol,						0, 51);
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description,					0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription,							0, 101);
		
			Buffer.BlockCopy(f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth,							0,f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth,							0, 26);

			return 0;

		}

		/// <summary>
		/// Mirror of ConvertStructToClassInfo. The struct is passed by ref because it is a value
		/// type, and only that lets the assignments reach the caller's copy. The source arrays on
		/// the class object must each hold at least the copied length.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantICEFutureScripInfo f_objTickerPlantICEFutureScripInfo,ref tagInfoFeedICEFuturesScripInfo f_stInfoFeedICEFuturesScripinfo)
		{
			////Fill Header
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.InstrumentType						= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType; 
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCategory							= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory; 
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgCode								= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode; 
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgLength								= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength; 
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgTimeStamp							= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; 
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.SegmentId								= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId; 
			// A fresh array on each call means the struct never shares an array with the class
			// object, so later edits to one do not show in the other.
			f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion							= new byte[12];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,		0,f_stInfoFeedICEFuturesScripinfo.InfoFeedMsgHeader.MsgVersion,						0, 12);


			f_stInfoFeedICEFuturesScripinfo.ScripDetail.CurrencyCode					= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nCurrencyCode;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExpiryDate						= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nExpiryDate;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.FTCode							= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFTCode;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastUpdateTime					= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastUpdateTime;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.SessionIndicator				= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSessionIndicator;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettleDateLast					= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettleDateLast;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.SettlementPrice					= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nSettlementPrice;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePrice						= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePrice;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.StrikePriceMultiplier			= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nStrikePriceMultiplier;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.FirstDeliveryDate				= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nFirstDeliveryDate;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.LastDeliveryDate				= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nLastDeliveryDate;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.RealtimeProcessFlag				= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nRealTimeProcessFlag;	

			f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol							= new byte[21];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSymbol,										0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.Symbol,									0, 21);
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType						= new byte[3];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btOptionType,									0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.OptionType,								0, 3);
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol					= new byte[21];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btExchangeSymbol,								0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.ExchangeSymbol,							0, 21);
			
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.InstrumentId					= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nInstrumentId;	
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.TPPrecision						= f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_nTPPrecision;	
		
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol					= new byte[51];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDisplaySymbol,								0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.DisplaySymbol,							0, 51);
			f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description						= new byte[101];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btDescription,									0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.Description,								0, 101);

			f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth						= new byte[26];
			Buffer.BlockCopy(f_objTickerPlantICEFutureScripInfo.m_objTickerPlantICEFutureScripDetail.m_btSpreadMonth,									0,f_stInfoFeedICEFuturesScripinfo.ScripDetail.SpreadMonth,								0, 26);
			return 0;
		}	
		
		/// <summary>
		/// Finalizer that disposes the stream. While the static field keeps the instance reachable,
		/// the instance is not collected, so this does not run before then.
		/// </summary>
		~CGetICEEUROPEFAOScripFromFile() 
		{	
			if (l_ReadFileICEEUROPEFAO != null) 
			{
				l_ReadFileICEEUROPEFAO.Dispose();
			}
		}
	}
}
