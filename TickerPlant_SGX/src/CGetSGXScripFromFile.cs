/*
 * Reads and writes fixed-size scrip records in a binary master file through one lazily created
 * instance that owns a single read/write FileStream. Records are addressed by a 1-based position,
 * and the byte offset is (position - 1) times the marshalled size of tagInfoFeedSGXScripInfo. A
 * read seeks, reads the raw bytes, marshals them through unmanaged memory into the struct, and
 * then copies each field into the caller's CTickerPlantSGXScripInfo. A write runs the same steps
 * in reverse. Both methods share the stream's position, so each call seeks before it reads or
 * writes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TickerPlant_SGX
{
	public class CGetSGXScripFromFile
	{
		/// <summary>
		/// Single shared instance. It is created on the first call to GetObj_CGetSGXScripFromFile
		/// and returned on every later call.
		/// </summary>
		private	static	CGetSGXScripFromFile	m_objCGetSGXScripFromFile;
		/// <summary>
		/// The stream is opened once in the constructor and serves both reads and writes.
		/// OpenOrCreate creates an empty file if none exists, and any read from an empty file then
		/// fails the length check and returns -1.
		/// </summary>
		public	FileStream						l_ReadFileSGX;
		/// <summary>
		/// Besides holding the last record read, this struct gives the record size through
		/// Marshal.SizeOf. The write path also sizes its byte buffer from it, and that works
		/// because it has the same type as the struct being written.
		/// </summary>
		private	tagInfoFeedSGXScripInfo			m_stInfoFeedSGXScripInfo;
		/// <summary>
		/// Holds the boxed object that PtrToStructure returns, before it is unboxed back into
		/// m_stInfoFeedSGXScripInfo.
		/// </summary>
		private object							l_objSGXScrip;

		private CGetSGXScripFromFile()
		{
			// The relative path resolves against the process's current working directory, not the
			// assembly's folder.
			l_ReadFileSGX		=	new FileStream(@"MarketViewTerminalMasters\SGXFAOScripMaster.dat", FileMode.OpenOrCreate, FileAccess.ReadWrite);
		}

		public static CGetSGXScripFromFile GetObj_CGetSGXScripFromFile()
		{
			// Without this check, each call would open a second FileStream on the same file.
			if(null == m_objCGetSGXScripFromFile)
			{
				m_objCGetSGXScripFromFile			=	new CGetSGXScripFromFile();
			}
			return m_objCGetSGXScripFromFile;
		}

		/// <summary>
		/// Fills the caller's object from record number f_longPositionInFile and returns 0, or
		/// returns -1 if a full record could not be read. For example, if the marshalled size is S
		/// bytes, position 1 starts at byte 0 and position 3 starts at byte 2*S.
		/// </summary>
		public short	GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantSGXScripInfo	f_objCTickerPlantSGXScripInfo)
		{
			byte[]	l_btDataArray	= new byte[Marshal.SizeOf(m_stInfoFeedSGXScripInfo)];
			// A position of 0 or less gives a negative offset, and FileStream.Seek rejects that
			// with an IOException.
			l_ReadFileSGX.Seek((f_longPositionInFile - 1) * l_btDataArray.Length, SeekOrigin.Begin);
			// A position at or past the end of the file, or a partly written last record, returns
			// fewer bytes than asked for. In that case -1 comes back and the caller's object is
			// left untouched.
			if(l_ReadFileSGX.Read(l_btDataArray, 0, l_btDataArray.Length) != l_btDataArray.Length)
			{
				return -1;
			}

			m_stInfoFeedSGXScripInfo	=	new tagInfoFeedSGXScripInfo();
			// The bytes are staged in unmanaged memory so that PtrToStructure can lay them out
			// according to the struct's marshalling attributes.
			IntPtr l_ptrTemp	= Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedSGXScripInfo));
			Marshal.Copy(l_btDataArray, 0, l_ptrTemp, Marshal.SizeOf(m_stInfoFeedSGXScripInfo));
		
			// PtrToStructure returns a boxed object, so it goes through l_objSGXScrip and is then
			// unboxed into the field.
			l_objSGXScrip	=	(tagInfoFeedSGXScripInfo)Marshal.PtrToStructure(l_ptrTemp, m_stInfoFeedSGXScripInfo.GetType());
			m_stInfoFeedSGXScripInfo	=	(tagInfoFeedSGXScripInfo)l_objSGXScrip;
			// DestroyStructure has to run before FreeCoTaskMem, because it reads the block to
			// release any marshalled field data.
			Marshal.DestroyStructure(l_ptrTemp,m_stInfoFeedSGXScripInfo.GetType());
			Marshal.FreeCoTaskMem(l_ptrTemp);

			// The ref parameter is never reassigned, so the caller keeps the same object and only
			// its fields change.
			ConvertStructToClassInfo(m_stInfoFeedSGXScripInfo, f_objCTickerPlantSGXScripInfo);
			return 0;
		}

		/// <summary>
		/// Converts the class to the struct, marshals it to bytes and writes them at the same
		/// offset the read path uses, so a record written at position p reads back at p. It returns
		/// 0, and any I/O failure comes out as an exception. Writing past the current end of the
		/// file makes the file longer.
		/// </summary>
		public short	WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantSGXScripInfo	f_objCTickerPlantSGXScripInfo)
		{
			tagInfoFeedSGXScripInfo	l_stInfoFeedSGXScripInfo			=	new tagInfoFeedSGXScripInfo();
			ConvertClassToStructInfo(f_objCTickerPlantSGXScripInfo, ref l_stInfoFeedSGXScripInfo);

			byte[]	l_btDataArray							= new byte[Marshal.SizeOf(m_stInfoFeedSGXScripInfo)];
			IntPtr l_ptrTemp						= Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedSGXScripInfo));
			// fDeleteOld is false because the block was just allocated and holds no earlier
			// structure to release.
			Marshal.StructureToPtr(l_stInfoFeedSGXScripInfo, l_ptrTemp, false);
			Marshal.Copy(l_ptrTemp, l_btDataArray, 0, l_btDataArray.Length);
			l_ReadFileSGX.Seek((f_longPositionInFile - 1) * l_btDataArray.Length, SeekOrigin.Begin);
			// The write goes through the FileStream's buffer, and this method does not flush it.
			l_ReadFileSGX.Write(l_btDataArray, 0, l_btDataArray.Length);
			Marshal.DestroyStructure(l_ptrTemp, l_stInfoFeedSGXScripInfo.GetType());
			Marshal.FreeCoTaskMem(l_ptrTemp);
			return 0;
		}

		/// <summary>
		/// Copies every header and detail field from the struct into the class object and returns
		/// 0. The byte arrays are copied with fixed lengths of 12, 21, 3 and 21. The class's
		/// destination arrays must therefore already exist and hold at least that many bytes, and
		/// the struct's arrays likewise, or BlockCopy throws. m_nRecordNo is not touched.
		/// </summary>
		private short	ConvertStructToClassInfo(tagInfoFeedSGXScripInfo f_stInfoFeedSGXScripinfo, CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
		{
			// Ticker Plant Message Header Set Data.
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType	=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory		=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode			=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength			=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp		=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId			=	f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.SegmentId;
			System.Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion,
				0, f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
				0, 12);

			// Ticker Plant Scrip Details Set Data.
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCurrencyCode						=	f_stInfoFeedSGXScripinfo.ScripDetail.CurrencyCode;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate						=	f_stInfoFeedSGXScripinfo.ScripDetail.ExpiryDate;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode							=	f_stInfoFeedSGXScripinfo.ScripDetail.FTCode;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime					=	f_stInfoFeedSGXScripinfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator					=	f_stInfoFeedSGXScripinfo.ScripDetail.SessionIndicator;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettleDateLast					=	f_stInfoFeedSGXScripinfo.ScripDetail.SettleDateLast;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettlementPrice					=	f_stInfoFeedSGXScripinfo.ScripDetail.SettlementPrice;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice						=	f_stInfoFeedSGXScripinfo.ScripDetail.StrikePrice;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier			=	f_stInfoFeedSGXScripinfo.ScripDetail.StrikePriceMultiplier;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate				=	f_stInfoFeedSGXScripinfo.ScripDetail.FirstDeliveryDate;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastDeliveryDate					=	f_stInfoFeedSGXScripinfo.ScripDetail.LastDeliveryDate;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag				=	f_stInfoFeedSGXScripinfo.ScripDetail.RealtimeProcessFlag;
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag					=	f_stInfoFeedSGXScripinfo.ScripDetail.CheckExpiryFlag;
			System.Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.Symbol,
				0, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol,
				0, 21);
			System.Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.OptionType,
				0, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType,
				0, 3);
			System.Buffer.BlockCopy(f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol,
				0, f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol,
				0, 21);

			return 0;
		}

		/// <summary>
		/// Reverse of ConvertStructToClassInfo. A new struct starts with null array fields, so each
		/// byte array is allocated at its exact length before BlockCopy fills it. The class's
		/// source arrays must hold at least 12, 21, 3 and 21 bytes.
		/// </summary>
		private	short	ConvertClassToStructInfo(CTickerPlantSGXScripInfo	f_objTickerPlantSGXScripInfo, ref tagInfoFeedSGXScripInfo	f_stInfoFeedSGXScripinfo)
		{
			// Ticker Plant Message Header Set Data.			
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.InstrumentType		=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCategory			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgCode				=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgLength			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgTimeStamp			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.SegmentId			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion			=	new byte[12];
			System.Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion,
				0, f_stInfoFeedSGXScripinfo.InfoFeedMsgHeader.MsgVersion,
				0, 12);

			// Ticker Plant Scrip Details Set Data.
			f_stInfoFeedSGXScripinfo.ScripDetail.CurrencyCode				=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCurrencyCode;
			f_stInfoFeedSGXScripinfo.ScripDetail.ExpiryDate					=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nExpiryDate;
			f_stInfoFeedSGXScripinfo.ScripDetail.FTCode						=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFTCode;
			f_stInfoFeedSGXScripinfo.ScripDetail.LastUpdateTime				=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastUpdateTime;
			f_stInfoFeedSGXScripinfo.ScripDetail.SessionIndicator			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSessionIndicator;
			f_stInfoFeedSGXScripinfo.ScripDetail.SettleDateLast				=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettleDateLast;
			f_stInfoFeedSGXScripinfo.ScripDetail.SettlementPrice			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nSettlementPrice;
			f_stInfoFeedSGXScripinfo.ScripDetail.StrikePrice				=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePrice;
			f_stInfoFeedSGXScripinfo.ScripDetail.StrikePriceMultiplier		=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nStrikePriceMultiplier;
			f_stInfoFeedSGXScripinfo.ScripDetail.FirstDeliveryDate			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nFirstDeliveryDate;
			f_stInfoFeedSGXScripinfo.ScripDetail.LastDeliveryDate			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nLastDeliveryDate;
			f_stInfoFeedSGXScripinfo.ScripDetail.RealtimeProcessFlag		=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRealTimeProcessFlag;
			f_stInfoFeedSGXScripinfo.ScripDetail.CheckExpiryFlag			=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nCheckExpiryFlag;
			// This array is allocated at the length that BlockCopy fills. As with the header's
			// MsgVersion, copying into an unallocated (null) array would throw.
			f_stInfoFeedSGXScripinfo.ScripDetail.Symbol						=	new byte[21];
			System.Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btSymbol,
				0, f_stInfoFeedSGXScripinfo.ScripDetail.Symbol,
				0, 21);
			f_stInfoFeedSGXScripinfo.ScripDetail.OptionType					=	new byte[3];
			System.Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btOptionType,
				0, f_stInfoFeedSGXScripinfo.ScripDetail.OptionType,
				0, 3);
			f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol				=	new byte[21];						// array of bytes, 21,
			System.Buffer.BlockCopy(f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_btExchangeSymbol,
				0, f_stInfoFeedSGXScripinfo.ScripDetail.ExchangeSymbol,
				0, 21);
				
			return 0;
		}
		
		/// <summary>
		/// The finalizer is the only place in this class where the shared stream is closed.
		/// </summary>
		~CGetSGXScripFromFile()
		{
			if(null != l_ReadFileSGX)
			{
				l_ReadFileSGX.Close();
			}
		}
	}
}
