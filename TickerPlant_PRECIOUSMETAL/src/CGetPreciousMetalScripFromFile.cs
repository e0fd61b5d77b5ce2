/*
 * Keeps one shared read/write stream on the precious metal scrip master file, which is treated as
 * a sequence of fixed-size records, each the marshalled size of tagInfoFeedPreciousMetalScripInfo.
 * GetObj_CGetPreciousMetalScripFromFile creates the single instance on first use, and that opens
 * or creates the file. Reading seeks to a 1-based record slot, fills a byte buffer, marshals it
 * into the struct through unmanaged memory, then copies the fields into the caller's info object.
 * Writing runs the same path in reverse, from the info object to the struct to bytes to the file
 * slot. Every read and write moves the one shared stream position with its own Seek.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_PRECIOUSMETAL
{
	public class CGetPreciousMetalScripFromFile 
	{
		//******************************************
		//Constructor : Can not access out of the class.
		//******************************************
		private CGetPreciousMetalScripFromFile()
		{	 
			// The path is relative, so it resolves against the process's current directory.
			// OpenOrCreate means a missing master file is created empty rather than failing.
			l_ReadFilePreciousMetal = new FileStream(@"MarketViewTerminalMasters\PreciousMetalScripMaster.dat",FileMode.OpenOrCreate,FileAccess.ReadWrite);
		}
 
		//One static class variable is declared here
		private static CGetPreciousMetalScripFromFile m_objCGetPreciousMetalScripFromFile;
	
		//Stream of the precious metal scrip master file
		public FileStream l_ReadFilePreciousMetal;

		//********************************************************
		//This function will return CGetPreciousMetalScripFromFile static class object...
		//********************************************************
		public static CGetPreciousMetalScripFromFile GetObj_CGetPreciousMetalScripFromFile()
		{
			// On the first call the private constructor runs and opens the file. Later calls
			// return the same object and stream.
			if(m_objCGetPreciousMetalScripFromFile == null)
			{
				m_objCGetPreciousMetalScripFromFile = new CGetPreciousMetalScripFromFile();
			}
	
			return m_objCGetPreciousMetalScripFromFile;

		}//End of GetObj_CGetPreciousMetalScripFromFile()

		/// <summary>
		/// Holds the struct from the most recent read. Each call to GetStructureFromFileStream
		/// overwrites it.
		/// </summary>
		private tagInfoFeedPreciousMetalScripInfo m_stInfoFeedPreciousMetalScripInfo;
		private object l_objPreciousMetalScrip;
		//********************************************************
		//This function will read the record at the given position from the file as a scripmaster object...
		//********************************************************
		public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantPreciousMetalScripInfo f_objCTickerPlantPreciousMetalScripInfo)
		{
			// One record's worth of bytes. Its length is both the read size and the stride used to
			// compute the seek offset.
			byte[] btReadData =  new byte[Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo))] ;
			{
				// Positions are 1-based. With a record size of S bytes, position 1 seeks to 0 and
				// position 3 seeks to 2*S.
				l_ReadFilePreciousMetal.Seek(((f_longPositionInFile - 1) * btReadData.Length),SeekOrigin.Begin);
				// The count Read returns is not checked. The buffer starts zeroed, so for a slot
				// at or past the end of the file the unread bytes stay zero.
				l_ReadFilePreciousMetal.Read(btReadData,0,btReadData.Length);		
			}

			m_stInfoFeedPreciousMetalScripInfo = new tagInfoFeedPreciousMetalScripInfo();

			// The bytes are copied into a CoTaskMem block so that PtrToStructure can build the
			// managed struct, including its array fields, from the marshalled layout.
			IntPtr l_objIntPtrStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(m_stInfoFeedPreciousMetalScripInfo));
			Marshal.Copy(btReadData, 0, l_objIntPtrStruct, Marshal.SizeOf(m_stInfoFeedPreciousMetalScripInfo)); 
			l_objPreciousMetalScrip = Marshal.PtrToStructure(l_objIntPtrStruct , m_stInfoFeedPreciousMetalScripInfo.GetType());
			m_stInfoFeedPreciousMetalScripInfo = (tagInfoFeedPreciousMetalScripInfo)l_objPreciousMetalScrip;
			// DestroyStructure releases any memory the marshalled fields refer to inside the
			// block, and must come before FreeCoTaskMem frees the block itself.
			Marshal.DestroyStructure(l_objIntPtrStruct , m_stInfoFeedPreciousMetalScripInfo.GetType());
			Marshal.FreeCoTaskMem(l_objIntPtrStruct);
            // The ref parameter is never reassigned. The caller's existing object is filled in
            // place, so its array fields must already exist.
            ConvertStructToClassInfo(this.m_stInfoFeedPreciousMetalScripInfo, f_objCTickerPlantPreciousMetalScripInfo);
			// Returns 0 on every path that completes. Seek, read or marshalling problems surface
			// as exceptions instead.
			return 0;
		}//End of GetStructureFromFileStream()

		//********************************************************
		//This function will write on particular position long from index file as a scripmaster object...
		//********************************************************
		public short WriteStructureFromFileStream(long f_longPositionInFile,CTickerPlantPreciousMetalScripInfo f_objCTickerPlantPreciousMetalScripInfo)
		{		
			tagInfoFeedPreciousMetalScripInfo l_objInfoFeedPreciousMetalScripInfo = new tagInfoFeedPreciousMetalScripInfo();
			ConvertClassToStructInfo(f_objCTickerPlantPreciousMetalScripInfo,ref l_objInfoFeedPreciousMetalScripInfo);
			
			byte[] btWriteData =  new byte[Marshal.SizeOf(typeof(tagInfoFeedPreciousMetalScripInfo))];
			IntPtr l_objIntPtrStruct = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedPreciousMetalScripInfo));
			// fDeleteOld is false because the block was just allocated and holds no earlier
			// structure to free.
			Marshal.StructureToPtr(l_objInfoFeedPreciousMetalScripInfo, l_objIntPtrStruct, false);
			Marshal.Copy(l_objIntPtrStruct,btWriteData,0,btWriteData.Length);
			{
				// Uses the same 1-based slot arithmetic as the read. Writing to a slot past the
				// current end extends the file.
				l_ReadFilePreciousMetal.Seek(((f_longPositionInFile - 1) * btWriteData.Length),SeekOrigin.Begin);
				l_ReadFilePreciousMetal.Write(btWriteData, 0, btWriteData.Length);
			}
			
			// Frees whatever unmanaged memory StructureToPtr allocated for the struct's fields,
			// and then the block itself.
			Marshal.DestroyStructure(l_objIntPtrStruct , l_objInfoFeedPreciousMetalScripInfo.GetType());
			Marshal.FreeCoTaskMem(l_objIntPtrStruct);

			return 0;
		}//End of WriteStructureFromFileStream()

		/// <summary>
		/// Copies the header and scrip detail fields from the class into the struct. Each byte
		/// field gets a fresh array of fixed length (12, 21, 21 and 51). BlockCopy throws if a
		/// source array in the class is shorter than its length.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo, ref tagInfoFeedPreciousMetalScripInfo f_stInfoFeedPreciousMetalScripInfo)
		{
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.SegmentId       = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.InstrumentType  = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCategory     = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCode         = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgLength       = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgTimeStamp    = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion      = new byte[12];			
			// Exactly 12 bytes are copied, so the struct array always has the fixed length the
			// marshalled layout uses.
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

			f_stInfoFeedPreciousMetalScripInfo.ScripDetail.FTCode                = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode;
			f_stInfoFeedPreciousMetalScripInfo.ScripDetail.LastUpdateTime        = f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime;
			f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol        = new byte[21];			
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol, 0, 21);

			f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol                = new byte[21];			
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0, f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol, 0, 21);
			
			f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription     = new byte[51];			
			Buffer.BlockCopy(f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription, 0, 51);

			return 0;
		}
		/// <summary>
		/// Reverses ConvertClassToStructInfo field by field. The destination byte arrays in the
		/// class must already be allocated with at least 12, 21, 21 and 51 bytes, or BlockCopy
		/// throws.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedPreciousMetalScripInfo f_stInfoFeedPreciousMetalScripInfo, CTickerPlantPreciousMetalScripInfo f_objTickerPlantPreciousMetalScripInfo)
		{

			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId      = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.SegmentId;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.InstrumentType;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory    = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCategory;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode        = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgCode;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength      = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgLength;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp   = f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
			Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nFTCode         = f_stInfoFeedPreciousMetalScripInfo.ScripDetail.FTCode;
			f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_nLastUpdateTime = f_stInfoFeedPreciousMetalScripInfo.ScripDetail.LastUpdateTime;
			Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btExchangeSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbol, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedPreciousMetalScripInfo.ScripDetail.SymbolDescription, 0, f_objTickerPlantPreciousMetalScripInfo.m_objTickerPlantPreciousMetalScripDetail.m_btSymbolDescription, 0, 51);
			
			return 0;
		}

		/// <summary>
		/// Disposes the file stream. The static field keeps the instance reachable, so this does
		/// not run during normal operation.
		/// </summary>
		~CGetPreciousMetalScripFromFile()
		{
			if(l_ReadFilePreciousMetal != null)
				l_ReadFilePreciousMetal.Dispose();   
		}
	}
}
