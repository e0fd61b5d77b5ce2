/*
 * Keeps an in-memory index of international FOREX forward and spot scrips, while the full records
 * sit as fixed-size binary structures in master files. Each detail class maps a key of segment,
 * instrument type, FT code and exchange symbol to a scrip object that holds only a 1-based record
 * position. Reading a scrip asks a shared reader to seek to that position and marshal the bytes
 * into a tagInfoFeedIntlFOREXScripInfo, copied field by field into a
 * CTickerPlantIntlFOREXScripInfo. The spot reader closes its stream after every read or write, so
 * each access goes back through GetINTL_FOREXSpotScripFromFile, which reopens it.
 */
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorbeRa
{
	// Read INTL_FOREX from LorvaDex file into Structure
	public class CGetINTL_FOREXSpotScripFromFile
	{
		/// <summary>
		/// Single shared instance, created on first call to GetINTL_FOREXSpotScripFromFile and
		/// reused for every later spot read.
		/// </summary>
		private static CGetINTL_FOREXSpotScripFromFile m_objCGetINTL_FOREXSpotScripFromFile;
		/// <summary>
		/// Opened with FileShare.None, so while it is open no other stream, in this process or
		/// another, can open the master file. GetStructureFromFileStream and
		/// WriteStructureFromFileStream both close it when done.
		/// </summary>
		public System.IO.FileStream l_ReadFileINTLFOREXSpot;

		/// <summary>
		/// Serves as the template whose marshaled size gives the record length. It also holds the
		/// last record decoded by GetStructureFromFileStream.
		/// </summary>
		private tagInfoFeedIntlFOREXScripInfo m_stInfoFeedINTLFOREXSpotScripInfo;
		private object l_objINTLFOREXSpotScrip;

		/// <summary>
		/// Private so instances come only from GetINTL_FOREXSpotScripFromFile. Opens the spot
		/// master file for exclusive reading and throws if the file is missing or already open
		/// elsewhere.
		/// </summary>
		private CGetINTL_FOREXSpotScripFromFile()
		{
			l_ReadFileINTLFOREXSpot = new System.IO.FileStream(CGlobal.m_strMastersPath + "IntlFOREXSpotScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
		}

		/// <summary>
		/// Returns the singleton with a readable stream. The stream is closed after every read or
		/// write, so CanRead is false on most calls after the first, and this method reopens it.
		/// </summary>
		public static CGetINTL_FOREXSpotScripFromFile GetINTL_FOREXSpotScripFromFile()
		{
			if ((m_objCGetINTL_FOREXSpotScripFromFile == null))
			{
				m_objCGetINTL_FOREXSpotScripFromFile = new CGetINTL_FOREXSpotScripFromFile();
			}
			// A closed FileStream reports CanRead as false, which is the usual way into this
			// branch after a previous read or write.
			if (((m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot == null) || ((m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot.CanRead == false))))
			{
				m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot.Close();
                System.IO.FileInfo objCheckFile = new System.IO.FileInfo(CGlobal.m_strMastersPath + "IntlFOREXSpotScripMaster.dat");
                // Checks the file first because the FileShare.None open would throw while any
                // other handle, including one from another process, holds the file.
                if (!CCommonFunctions.isFileLocked(objCheckFile))
                {
                    m_objCGetINTL_FOREXSpotScripFromFile.l_ReadFileINTLFOREXSpot = new System.IO.FileStream(CGlobal.m_strMastersPath + "IntlFOREXSpotScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                }
                else
                {
                    // While the file is locked, waits half a second and calls itself again. The
                    // recursive call updates the same static field, so the return below still
                    // hands back the reopened singleton.
                    System.Threading.Thread.Sleep(500);
                    GetINTL_FOREXSpotScripFromFile();
                }

			}
			return m_objCGetINTL_FOREXSpotScripFromFile;
		}

		/// <summary>
		/// Reads record number f_longPositionInFile (1-based) into the caller's object. It fills
		/// the object's existing fields and does not replace the object. It leaves the stream
		/// closed, so callers must fetch the reader through GetINTL_FOREXSpotScripFromFile before
		/// each call. It always returns 0.
		/// </summary>
		public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantIntlFOREXScripInfo f_objCLorvaDexINTLFOREXSpotScripInfo)
		{
			byte[] arrData;

			// Size structure variable
			arrData = new byte[System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedINTLFOREXSpotScripInfo)];
            // Records are packed back to back. For a structure of S bytes, record 1 starts at 0
            // and record 3 starts at 2*S.
            l_ReadFileINTLFOREXSpot.Seek(((f_longPositionInFile - 1) * arrData.Length), System.IO.SeekOrigin.Begin);
			l_ReadFileINTLFOREXSpot.Read(arrData, 0, (arrData.Length));
			// The raw bytes are copied into unmanaged memory and turned back into the structure
			// with PtrToStructure, so the structure's marshaling layout decides how the bytes map
			// onto fields.
			m_stInfoFeedINTLFOREXSpotScripInfo = new tagInfoFeedIntlFOREXScripInfo();
			// Allocate total size of structrure
			IntPtr newBuffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedINTLFOREXSpotScripInfo));
			// Copy to buffer
			System.Runtime.InteropServices.Marshal.Copy(arrData, 0, newBuffer, System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedINTLFOREXSpotScripInfo));
			l_objINTLFOREXSpotScrip = System.Runtime.InteropServices.Marshal.PtrToStructure(newBuffer, m_stInfoFeedINTLFOREXSpotScripInfo.GetType());
			m_stInfoFeedINTLFOREXSpotScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objINTLFOREXSpotScrip;
            // Releases any memory that marshaling allocated for the structure's reference fields
            // inside the buffer, then frees the buffer itself.
            System.Runtime.InteropServices.Marshal.DestroyStructure(newBuffer, m_stInfoFeedINTLFOREXSpotScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(newBuffer);

			// Copies the decoded fields into the caller's object. The byte arrays there must
			// already exist at the fixed lengths used in ConvertStructToClassInfo.
			ConvertStructToClassInfo(m_stInfoFeedINTLFOREXSpotScripInfo, f_objCLorvaDexINTLFOREXSpotScripInfo);
			l_ReadFileINTLFOREXSpot.Close();
			return 0;
		}

		/// <summary>
		/// Writes the caller's object over record f_longPositionInFile, using the same 1-based
		/// layout as the read. The object is converted to the structure and marshaled to exactly
		/// one record's worth of bytes. It always returns 0.
		/// </summary>
		public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantIntlFOREXScripInfo f_objCLorvaDexINTLFOREXSpotScripInfo)
		{
			tagInfoFeedIntlFOREXScripInfo stLorvaDexIntlFOREXScripInfo;
			byte[] arrData;
			IntPtr newBuffer;

			stLorvaDexIntlFOREXScripInfo = new tagInfoFeedIntlFOREXScripInfo();

			// Builds the structure first so its byte arrays exist at the fixed lengths before
			// marshaling. StructureToPtr uses false for fDeleteOld because the buffer is freshly
			// allocated and holds nothing to free.
			ConvertClassToStructInfo(f_objCLorvaDexINTLFOREXSpotScripInfo, ref stLorvaDexIntlFOREXScripInfo);
			arrData = new byte[System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedIntlFOREXScripInfo())];
			newBuffer = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(stLorvaDexIntlFOREXScripInfo));
			System.Runtime.InteropServices.Marshal.StructureToPtr(stLorvaDexIntlFOREXScripInfo, newBuffer, false);
			System.Runtime.InteropServices.Marshal.Copy(newBuffer, arrData, 0, arrData.Length);

			// The exclusive read-only stream must be closed before the same file can be reopened
			// for writing with FileShare.None. The field is then replaced by the read-write
			// stream.
			l_ReadFileINTLFOREXSpot.Close();
			l_ReadFileINTLFOREXSpot = new System.IO.FileStream(CGlobal.m_strMastersPath + "IntlFOREXSpotScripMaster.dat", System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None);
			l_ReadFileINTLFOREXSpot.Seek((f_longPositionInFile - 1) * arrData.Length, System.IO.SeekOrigin.Begin);
            l_ReadFileINTLFOREXSpot.Write(arrData, 0, (arrData.Length));

            // The buffer is freed only after the write. The stream is closed last, so the next
            // GetINTL_FOREXSpotScripFromFile call reopens it read-only.
            System.Runtime.InteropServices.Marshal.DestroyStructure(newBuffer, stLorvaDexIntlFOREXScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(newBuffer);
            l_ReadFileINTLFOREXSpot.Close();
			return 0;
		}

		/// <summary>
		/// Copies each header and detail field from the object into the structure. Each byte array
		/// is copied at a fixed length (version 12, symbol and exchange symbol 21, description 65).
		/// Buffer.BlockCopy throws if a source array is shorter than that count.
		/// </summary>
		private short ConvertClassToStructInfo(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo, ref tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo)
		{

			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode;
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp;
			// Fresh arrays are allocated in the structure because a newly constructed structure
			// has null array fields.
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
			f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength;

			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nFTCode;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nLastUpdateTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol = new byte[21];
			Buffer.BlockCopy(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, 21);
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
			Buffer.BlockCopy(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nCreationTime;
			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nUpdateFlag;
            f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRealTimeProcessFlag;

			f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description = new byte[65];
			Buffer.BlockCopy(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btDescription, 0, f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, 65);

 								
			return 0;
		}

		/// <summary>
		/// Does the reverse of ConvertClassToStructInfo with the same fixed lengths. It copies into
		/// arrays the object already owns instead of replacing them, so those arrays must exist and
		/// be at least that long.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
                Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_btMsgVersion, 0, 12);
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;

				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
                f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;
                Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btSymbol, 0, 21);
                Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
				f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
                Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btDescription, 0, 65);
				return 0;
		}

		/// <summary>
		/// Disposes the shared stream when the singleton is collected. Disposing a stream that was
		/// already closed has no further effect.
		/// </summary>
		~CGetINTL_FOREXSpotScripFromFile()
		{
			if ((l_ReadFileINTLFOREXSpot != null))
			{
				l_ReadFileINTLFOREXSpot.Dispose();
			}
		}
	}

	//Fwd forex
	// Read INTL_FOREX from LorvaDex file into Structure
	public class CINTL_FOREXFwdScrip
	{
		/// <summary>
		/// The 1-based record number of this scrip in the forward master file. It is the only
		/// per-scrip state held in memory.
		/// </summary>
		public int m_longPositionInFile;

		public CINTL_FOREXFwdScrip()
		{
		}

		/// <summary>
		/// Takes the position from the object's m_nRecordNo. Callers set that number before
		/// calling, either from an existing entry or from the counter in
		/// AddOrUpdateIntlFOREXFwdScrip.
		/// </summary>
		public void UpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			m_longPositionInFile = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo;
		}

		/// <summary>
		/// Loads this scrip's record from the forward master file into the given object through the
		/// CGetINTL_FOREXFwdScripFromFile reader. It then stamps the in-memory position onto the
		/// object's record number.
		/// </summary>
		public short GetIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			CGetINTL_FOREXFwdScripFromFile objCGetINTL_FOREXFwdScripFromFile;
			objCGetINTL_FOREXFwdScripFromFile = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile();
			objCGetINTL_FOREXFwdScripFromFile.GetStructureFromFileStream(m_longPositionInFile, ref f_objLorvaDexIntlFOREXScripInfo);
			// Setting the record number from memory means the caller always sees the position this
			// entry is indexed by, whatever value was read from the file.
			f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = m_longPositionInFile;
			return 0;
		}
	}

	// Forex Fwd Detail
	public class CINTL_FOREXFwdScripDetail
	{
		/// <summary>
		/// Maps keys of the form "12|1|FTCode|ExchangeSymbol" to CINTL_FOREXFwdScrip entries.
		/// </summary>
		private Hashtable m_objIntlFOREXFwdScripDetailHashtable = new Hashtable();

        /// <summary>
        /// Indexes one forward scrip. An existing key keeps its old record position. A new key
        /// takes the object's own record number, or the next value of the caller's counter when
        /// that number is 0. Either way, the exchange symbol is also registered for
        /// symbol-description search.
        /// </summary>
        private short AddOrUpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo, ref int f_nRecordNo)
		{
			string l_strKey = "";
			string l_strForexKey = "";
            // Segment 12 and instrument type 1 mark forward scrips. For example, FT code 5 and
            // exchange symbol "ABC" give the key "12|1|5|ABC".
            if (-1 == CreateKey(12, 1, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nFTCode, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol, ref l_strKey))
			{
				return -1;
			}
            if (1 == IsKeyExist(l_strKey))
            {
                CINTL_FOREXFwdScrip objIntlFOREXScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strKey];
                if ((objIntlFOREXScrip != null))
                {
                    CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFORExScripInfoTemp = new CTickerPlantIntlFOREXScripInfo();
                    // Reading the stored record copies the entry's position into the temporary
                    // object. The incoming object then inherits that position, so an update never
                    // moves a scrip to a new record.
                    objIntlFOREXScrip.GetIntlFOREXFwdScrip(objLorvaDexIntlFORExScripInfoTemp);
                    f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = objLorvaDexIntlFORExScripInfoTemp.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo;
                    objIntlFOREXScrip.UpdateIntlFOREXFwdScrip(f_objLorvaDexIntlFOREXScripInfo);
                }
            }
            else
            {
                CINTL_FOREXFwdScrip objIntlFOREXScrip = new CINTL_FOREXFwdScrip();
                if ((objIntlFOREXScrip != null))
                {
                    // Counter example: with f_nRecordNo at 7 and a record number of 0, both become
                    // 8. A nonzero record number is kept and the counter is left alone. A counter
                    // of -1 disables numbering, leaving the record number at 0.
                    if (f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }
                    objIntlFOREXScrip.UpdateIntlFOREXFwdScrip(f_objLorvaDexIntlFOREXScripInfo);
                    // Hashtable.Add would throw on a duplicate, but this branch is reached only
                    // when IsKeyExist found no entry.
                    m_objIntlFOREXFwdScripDetailHashtable.Add(l_strKey, objIntlFOREXScrip);
                }
            }
			//for symbol description search start
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol) != "")
			{
				if ((CTerminalConstants.m_objSymbolDescrAllForex) != null)
				{
                    l_strForexKey = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol);
                    string l_strDisplaySymbol = "";
                    // A symbol with a backslash is shown as its first part, with all leading 'F'
                    // characters trimmed, plus a space and the second part. For example,
                    // "FABC\XYZ" becomes "ABC XYZ", and any later parts are dropped.
                    if (l_strForexKey.Contains("\\"))
                    {
                        string[] arrSymbolParts = l_strForexKey.Split('\\');
                        l_strDisplaySymbol = arrSymbolParts[0].TrimStart('F') + " " + arrSymbolParts[1];
                    }
                    else
                    {
                        l_strDisplaySymbol = l_strForexKey;
                    }
                    // With the suffix the example becomes "ABC XYZ.FX", uppercased as a whole.
                    l_strDisplaySymbol = (l_strDisplaySymbol + ".FX").ToUpper();
					// The stored value is the index key plus "@@1", for example
					// "12|1|5|FABC\XYZ@@1", which lets a search result lead back to this table.
					CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strDisplaySymbol, l_strKey + "@@" + 1);
				}
			}
			return 0;
		}

        /// <summary>
        /// Joins the parts with '|' after stripping trailing null characters from the fixed-width
        /// symbol bytes. For example, (12, 1, 5, "ABC") gives "12|1|5|ABC". It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXFwdScripKey)
		{
            f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol)).ToString();
			return 0;
		}

        /// <summary>
        /// Builds the same key without the symbol part, for example "12|1|5".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXFwdScripKey)
		{
			f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
			return 0;
		}

        /// <summary>
        /// Returns 1 if the key is present and 0 if it is not, rather than a bool.
        /// </summary>
        private short IsKeyExist(string f_strIntlFOREXFwdScripKey)
		{
            if (!m_objIntlFOREXFwdScripDetailHashtable.ContainsKey(f_strIntlFOREXFwdScripKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Public entry for indexing. The caller owns the record counter, which this call may
		/// advance by one.
		/// </summary>
		public short UpdateIntlFOREXFwdScripDetail(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo, ref int f_nRecordNo)
		{

            if (-1 == AddOrUpdateIntlFOREXFwdScrip(f_objLorvaDexIntlFOREXScripInfo, ref f_nRecordNo))
			{
				return -1;
			}
			return 0;
		}

        /// <summary>
        /// Appends one freshly read object per indexed scrip to the list. Each entry costs one file
        /// read, and Hashtable enumeration order is not defined, so the list is not sorted by
        /// record or key.
        /// </summary>
        public short GetIntlFOREXFwdDetailRecords(CLINKLIST f_objListIntlFOREXFwdScripMasterDetail)
		{
            IDictionaryEnumerator objIDicEnumIntlForex = m_objIntlFOREXFwdScripDetailHashtable.GetEnumerator();

            CINTL_FOREXFwdScrip objCINTLFOREXScrip1;
			CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();

            while (objIDicEnumIntlForex.MoveNext())
			{
				// A new object for each entry keeps list nodes from sharing one instance.
				objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                objCINTLFOREXScrip1 = (CINTL_FOREXFwdScrip)(objIDicEnumIntlForex.Value);
				objCINTLFOREXScrip1.GetIntlFOREXFwdScrip(objLorvaDexIntlFOREXScripInfo);
				if ((objLorvaDexIntlFOREXScripInfo != null))
				{
					f_objListIntlFOREXFwdScripMasterDetail.AddNode(objLorvaDexIntlFOREXScripInfo);
				}
			}
			return 0;
		}
        /// <summary>
        /// Looks up a forward scrip by FT code and exchange symbol through the same key format as
        /// indexing. It returns -1 if the key is not indexed and 0 after filling the object from
        /// the file.
        /// </summary>
        public short GetIntlFOREXFwdDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			string l_strKey = "";
			if (-1 == CreateKey(12, 1, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
			{
				return -1;
			}

            CINTL_FOREXFwdScrip objIntlFOREXScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strKey];
			if ((objIntlFOREXScrip != null))
			{
				objIntlFOREXScrip.GetIntlFOREXFwdScrip(f_objLorvaDexIntlFOREXScripInfo);
			}
			else
			{
				return -1;
			}
			return 0;
		}
        /// <summary>
        /// Same as the overload above, but with a key the caller has already built, such as the
        /// part before "@@" in a symbol-description value. The Hashtable indexer returns null for a
        /// missing key, which maps to -1.
        /// </summary>
        public short GetIntlFOREXFwdDetail(string f_strKey, CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			string l_strKey = f_strKey;
			CINTL_FOREXFwdScrip objIntlFOREXScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strKey];
			
			if ((objIntlFOREXScrip != null))
			{
				objIntlFOREXScrip.GetIntlFOREXFwdScrip(f_objLorvaDexIntlFOREXScripInfo);
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Returns only the stored record position of a key, or -1 if the key is absent. It still
		/// reads the record from the file into a discarded object along the way.
		/// </summary>
		public short GetIntlFOREXFwdDetail(string f_strKey, ref int f_nRecordPosition)
		{
			CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
			string l_strKey = f_strKey;

            CINTL_FOREXFwdScrip objIntlFOREXScrip = new CINTL_FOREXFwdScrip();
            if (1 == IsKeyExist(l_strKey))
            {

                objIntlFOREXScrip = (CINTL_FOREXFwdScrip)m_objIntlFOREXFwdScripDetailHashtable[l_strKey];
                if ((objIntlFOREXScrip != null))
                {
                    objIntlFOREXScrip.GetIntlFOREXFwdScrip(objLorvaDexIntlFOREXScripInfo);
                    f_nRecordPosition = objIntlFOREXScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
			return 0;
		}
	}





	// Read INTL_FOREX from LorvaDex file into Structure
	public class CINTL_FOREXSpotScrip
	{
		/// <summary>
		/// The 1-based record number of this scrip in IntlFOREXSpotScripMaster.dat.
		/// </summary>
		public int m_longPositionInFile;

		public CINTL_FOREXSpotScrip()
		{
		}

		/// <summary>
		/// Records the position carried in the object's m_nRecordNo.
		/// </summary>
		public void UpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			m_longPositionInFile = f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo;
		}

		/// <summary>
		/// Reads the record at the stored position through the shared spot reader, which is
		/// reopened by GetINTL_FOREXSpotScripFromFile. It then stamps that position onto the
		/// object.
		/// </summary>
		public short GetIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			CGetINTL_FOREXSpotScripFromFile objCGetINTL_FOREXSpotScripFromFile;
			objCGetINTL_FOREXSpotScripFromFile = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile();
			objCGetINTL_FOREXSpotScripFromFile.GetStructureFromFileStream(m_longPositionInFile, ref f_objLorvaDexIntlFOREXScripInfo);
			f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = m_longPositionInFile;
			return 0;
		}
	}

	// INTL_FOREX Spot Detail
	public class CINTL_FOREXSpotScripDetail
	{
		/// <summary>
		/// Maps keys of the form "12|2|FTCode|ExchangeSymbol" to CINTL_FOREXSpotScrip entries.
		/// </summary>
		private Hashtable m_objIntlFOREXSpotScripDetailHashtable = new Hashtable();

        /// <summary>
        /// Follows the same steps as the forward version. The differences are instrument type 2 in
        /// the key and the display name, which is built from the plain symbol rather than the
        /// exchange symbol.
        /// </summary>
        private short AddOrUpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo, ref int f_nRecordNo)
		{
			string l_strKey = "";
			string l_strForexKey = "";
            if (-1 == CreateKey(12, 2, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nFTCode, f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btExchangeSymbol, ref l_strKey))
			{
				return -1;
			}
            // An existing key keeps its record position: the stored record is read and its number
            // copied onto the incoming object.
            if (1 == IsKeyExist(l_strKey))
            {
                CINTL_FOREXSpotScrip objIntlFOREXScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strKey];
                if ((objIntlFOREXScrip != null))
                {
                    CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFORExScripInfoTemp = new CTickerPlantIntlFOREXScripInfo();
                    objIntlFOREXScrip.GetIntlFOREXSpotScrip(objLorvaDexIntlFORExScripInfoTemp);
                    f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = objLorvaDexIntlFORExScripInfoTemp.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo;
                    objIntlFOREXScrip.UpdateIntlFOREXSpotScrip(f_objLorvaDexIntlFOREXScripInfo);
                }
            }
            else
            {
                CINTL_FOREXSpotScrip objIntlFOREXScrip = new CINTL_FOREXSpotScrip();
                if ((objIntlFOREXScrip != null))
                {
                    // Same numbering rule as for forward scrips: a counter at 7 assigns 8 when the
                    // record number is 0, and -1 disables numbering.
                    if (f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo == 0 && f_nRecordNo != -1)
                    {
                        f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_nRecordNo = f_nRecordNo = f_nRecordNo + 1;
                    }
                    objIntlFOREXScrip.UpdateIntlFOREXSpotScrip(f_objLorvaDexIntlFOREXScripInfo);
                    m_objIntlFOREXSpotScripDetailHashtable.Add(l_strKey, objIntlFOREXScrip);
                }
            }
			//for symbol description search start
            if (CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btSymbol) != "")
			{
				if ((CTerminalConstants.m_objSymbolDescrAllForex) != null)
				{
                    // For example, the symbol "abc" is registered as "ABC.FX". No backslash
                    // splitting is done here.
                    l_strForexKey = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexIntlFOREXScripInfo.m_objLorvaDexIntlFOREXScripDetail.m_btSymbol).ToUpper()+ ".FX";
					CTerminalConstants.m_objSymbolDescrAllForex.AddOrUpdateNode(l_strForexKey, l_strKey + "@@" + 1);
				}
			}

			return 0;
		}

        /// <summary>
        /// Builds the spot key in the same format as the forward CreateKey, for example
        /// "12|2|5|ABC". It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strIntlFOREXSpotScripKey)
		{
            f_strIntlFOREXSpotScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + (CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol)).ToString();
			return 0;
		}


		/// <summary>
		/// Returns 1 if the key is indexed and 0 if it is not.
		/// </summary>
		private short IsKeyExist(string f_strIntlFOREXSpotScripKey)
		{
            if (!m_objIntlFOREXSpotScripDetailHashtable.ContainsKey(f_strIntlFOREXSpotScripKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Public entry for indexing spot scrips, with the same counter rules as
		/// AddOrUpdateIntlFOREXSpotScrip.
		/// </summary>
		public short UpdateIntlFOREXSpotScripDetail(CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo, ref int f_nRecordNo)
		{

            if (-1 == AddOrUpdateIntlFOREXSpotScrip(f_objLorvaDexIntlFOREXScripInfo, ref f_nRecordNo))
			{
				return -1;
			}
			return 0;
		}

        /// <summary>
        /// Reads every indexed spot record from the file into new objects appended to the list, in
        /// Hashtable order.
        /// </summary>
        public short GetIntlForexDetailRecords(CLINKLIST f_objListIntlFOREXSpotScripMasterDetail)
		{
            IDictionaryEnumerator objIDicEnumIntlForex = m_objIntlFOREXSpotScripDetailHashtable.GetEnumerator();
            CINTL_FOREXSpotScrip objCINTLFOREXScrip1;
			CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();

            while (objIDicEnumIntlForex.MoveNext())
			{
				objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                objCINTLFOREXScrip1 = (CINTL_FOREXSpotScrip)(objIDicEnumIntlForex.Value);
				objCINTLFOREXScrip1.GetIntlFOREXSpotScrip(objLorvaDexIntlFOREXScripInfo);
				if ((objLorvaDexIntlFOREXScripInfo != null))
				{
					f_objListIntlFOREXSpotScripMasterDetail.AddNode(objLorvaDexIntlFOREXScripInfo);
				}
			}
			return 0;
		}


        /// <summary>
        /// Finds a spot scrip by FT code and exchange symbol. It returns -1 if the key is not
        /// indexed.
        /// </summary>
        public short GetIntlFOREXSpotDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			string l_strKey = "";
            if (-1 == CreateKey(12, 2, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
			{
				return -1;
			}

            CINTL_FOREXSpotScrip objIntlFOREXScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strKey];
			if ((objIntlFOREXScrip != null))
			{
				objIntlFOREXScrip.GetIntlFOREXSpotScrip(f_objLorvaDexIntlFOREXScripInfo);
			}
			else
			{
				return -1;
			}
			return 0;
		}
        /// <summary>
        /// Looks up a spot scrip by a key the caller has already built, returning -1 when the
        /// indexer yields null.
        /// </summary>
        public short GetIntlFOREXSpotDetail(string f_strkey, CTickerPlantIntlFOREXScripInfo f_objLorvaDexIntlFOREXScripInfo)
		{
			string l_strKey = f_strkey;
			CINTL_FOREXSpotScrip objIntlFOREXScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strKey];
			
			if ((objIntlFOREXScrip != null))
			{
				objIntlFOREXScrip.GetIntlFOREXSpotScrip(f_objLorvaDexIntlFOREXScripInfo);
			}
			else
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Gives the stored record position for a spot key, or -1 if absent. A file read into a
		/// discarded object happens on the way.
		/// </summary>
		public short GetIntlFOREXSpotDetail(string f_strKey, ref int f_nRecordPosition)
		{
			CTickerPlantIntlFOREXScripInfo objLorvaDexIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
			string l_strKey = f_strKey;

            CINTL_FOREXSpotScrip objIntlFOREXScrip = new CINTL_FOREXSpotScrip();
            if (1 == IsKeyExist(l_strKey))
            {

                objIntlFOREXScrip = (CINTL_FOREXSpotScrip)m_objIntlFOREXSpotScripDetailHashtable[l_strKey];
                if ((objIntlFOREXScrip != null))
                {
                    objIntlFOREXScrip.GetIntlFOREXSpotScrip(objLorvaDexIntlFOREXScripInfo);
                    f_nRecordPosition = objIntlFOREXScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
			return 0;
		}
	}

}
