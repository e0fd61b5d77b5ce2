/*
 * Keeps an in-memory table of index master records keyed by segment, instrument type and FT code,
 * loaded from and written back to a fixed-record binary file. GetGBOTIndexMasterFileInfo reads the
 * file into a CLINKLIST by marshaling each fixed-size block into tagInfoFeedGBOTIndexMasterInfo
 * and converting it to CTickerPlantGBOTIndexMasterInfo. LoadGBOTIndexMasterFileInfo then feeds
 * each node to AddorUpdateGBOTIndexDetail, which assigns record numbers, tracks the lowest and
 * highest last update times and stores the record in a CGBOTIndexMaster holder.
 * AddInChangeRecordsHash marks keys as changed, and WriteGBOTIndex writes only those keys back,
 * each at the file slot given by its record number.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
using System.Collections;
namespace TickerPlant_GBOT
{
	/// <summary>
	/// Holds one index master record. UpdateGBOTIndex passes the given record to the held object's
	/// CopyFrom, and GetGBOTIndex calls CopyFrom on the caller's object with the held record as the
	/// source, so the held instance itself is never handed out.
	/// </summary>
	public class CGBOTIndexMaster
	{
		/// <summary>
		/// Created in the constructor, so it is never null and GetGBOTIndex can be called before
		/// any update.
		/// </summary>
		private CTickerPlantGBOTIndexMasterInfo m_objTickerPlantGBOTIndexMasterinfo;

		public CGBOTIndexMaster()
		{
			m_objTickerPlantGBOTIndexMasterinfo = new CTickerPlantGBOTIndexMasterInfo();
		}

		public void UpdateGBOTIndex(CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
		{
			m_objTickerPlantGBOTIndexMasterinfo.CopyFrom(f_objTickerPlantGBOTIndexMasterInfo);
		}

		/// <summary>
		/// Always returns 0.
		/// </summary>
		public short GetGBOTIndex(CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
		{
			f_objTickerPlantGBOTIndexMasterInfo.CopyFrom(m_objTickerPlantGBOTIndexMasterinfo);
			return 0;
		}
	}


	/// <summary>
	/// Owns the keyed table of CGBOTIndexMaster holders together with a change set of keys to write
	/// back, a key-to-instrument-ID table, a record number counter and the lowest and highest last
	/// update times seen.
	/// </summary>
	public class CGBOTIndexMasterInfo
	{
		/// <summary>
		/// Last record number handed out to a new key; LoadGBOTIndexMasterFileInfo advances it once
		/// per node on a partial download and sets it to -1 on a full download, which stops
		/// AddorUpdateGBOTIndexDetail from numbering new keys.
		/// </summary>
		private int m_nRecordNo;

		/// <summary>
		/// Lowest last update time seen; set from the first list node in
		/// LoadGBOTIndexMasterFileInfo and only lowered afterwards by AddorUpdateGBOTIndexDetail.
		/// </summary>
		private int m_nMinTime;

		/// <summary>
		/// Highest last update time seen; starts at 0 and is only raised, so records whose times
		/// are all 0 or less leave it at 0.
		/// </summary>
		private int m_nMaxLastUpdatetime;

		/// <summary>
		/// Set of keys, each stored as both key and value, whose records WriteGBOTIndex writes
		/// back; filled by AddInChangeRecordsHash.
		/// </summary>
		private Hashtable m_objUpdatedKeyHashTable = new Hashtable();

		/// <summary>
		/// Maps each key to the instrument ID of the first record added under it; later updates to
		/// the same key leave the stored ID unchanged.
		/// </summary>
		private Hashtable m_objGBOTInstrumentIDHashtable = new Hashtable();

		//Hashtable to keep key and CGBOTIndexMaster class object.
		private Hashtable m_objGBOTIndexMasterHashtable = new Hashtable();


		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime;
		}

		public int GetMinLastUpdateTime()
		{
			return m_nMinTime;
		}

		/// <summary>
		/// Copies a marshaled file record field by field into the class form, filling both the
		/// message header and the index detail. The byte arrays are copied into arrays the
		/// destination already owns, so those must hold at least 12, 51 and 101 bytes or
		/// Buffer.BlockCopy throws. Always returns 0.
		/// </summary>
		private short ConvertStructToClassInfo(tagInfoFeedGBOTIndexMasterInfo f_stInfoFeedGBOTIndexMasterinfo, CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)

		{
			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.SegmentId;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.InstrumentType;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgCategory;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgCode;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgTimeStamp;

			Buffer.BlockCopy(f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgLength;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.FTCode;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.LastUpdateTime;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.CreationTime;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.SegmentId;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.InstrumentType;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.UpdateFlag;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexOrder;

			f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId = f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.InstrumentId;


			Buffer.BlockCopy(f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexName, 0, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, 51);

			Buffer.BlockCopy(f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexLName, 0, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName, 0, 101);


			return 0;
		}



		//GBOTINDEX MASTER INFORMATION 

		public short GetGBOTIndexMasterFileInfo(string f_strFileName, CLINKLIST f_objGBOTIndexMasterList)
		{

			// Opens the named file under the startup path's MarketViewTerminalMasters folder,
			// creating the folder and an empty file when missing so a first run adds nothing to
			// the list instead of throwing, then appends one converted record per block read.
			FileStream l_objFileStream = null;
			object l_objTemp = null;
			tagInfoFeedGBOTIndexMasterInfo l_stInfoFeedGBOTIndexMasterinfo;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;
			IntPtr l_sptrTemp;
			string l_strPathName;

			l_strPathName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
			if (l_strPathName != null && !Directory.Exists(l_strPathName))
			{
				Directory.CreateDirectory(l_strPathName);
			}

			if (!l_strPathName.EndsWith("\\"))
			{
				l_strPathName = l_strPathName + @"\";
			}

			l_strPathName = l_strPathName + f_strFileName;

			if (!File.Exists(l_strPathName))
			{
				l_objFileStream = new FileStream(l_strPathName, FileMode.CreateNew);
				l_objFileStream.Close();
			}

			l_objFileStream = new FileStream(l_strPathName, FileMode.Open, FileAccess.Read);
			BinaryReader l_objBinaryReader = new BinaryReader(l_objFileStream);


			// Each read asks for exactly one marshaled record's worth of bytes, so the file is
			// treated as back-to-back records of this size; CheckFileSizeIntegrity checks a size
			// against the same unit.
			byte[] l_btBufferRead = new byte[Marshal.SizeOf(new tagInfoFeedGBOTIndexMasterInfo())];

			while (l_objFileStream.Read(l_btBufferRead, 0, l_btBufferRead.Length) > 0)
			{
				l_stInfoFeedGBOTIndexMasterinfo = new tagInfoFeedGBOTIndexMasterInfo();

				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				// The bytes go through unmanaged co-task memory because Marshal.PtrToStructure
				// reads from a pointer; the block is freed only after the node has been added.
				l_sptrTemp = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedGBOTIndexMasterinfo));
				Marshal.Copy(l_btBufferRead, 0, l_sptrTemp, (int)Marshal.SizeOf(l_stInfoFeedGBOTIndexMasterinfo));
				l_objTemp = Marshal.PtrToStructure(l_sptrTemp, l_stInfoFeedGBOTIndexMasterinfo.GetType());

				l_stInfoFeedGBOTIndexMasterinfo = (tagInfoFeedGBOTIndexMasterInfo)l_objTemp;
				// DestroyStructure releases what the struct's marshaled fields may have allocated
				// inside the block; the managed copy in l_objTemp is already complete, so it is
				// not affected.
				Marshal.DestroyStructure(l_sptrTemp, l_stInfoFeedGBOTIndexMasterinfo.GetType());

				ConvertStructToClassInfo(l_stInfoFeedGBOTIndexMasterinfo, l_objTickerPlantGBOTIndexMasterInfo);

				// Each node is a new object, so the list holds distinct records and a later change
				// to one does not touch the others.
				f_objGBOTIndexMasterList.AddNode(l_objTickerPlantGBOTIndexMasterInfo);
				Marshal.FreeCoTaskMem(l_sptrTemp);


			}
			l_objBinaryReader.Close();
			l_objFileStream.Close();
			return 0;

		}

		// Make an entry in hashtable for GBOTIndex
		public short LoadGBOTIndexMasterFileInfo(CLINKLIST f_objGBOTIndexMasterList, TransferType f_enumTransferType)
		{
			// Walks the list with GetFirstNode for the first index and GetNextNode after it, so
			// the loop restarts the list's cursor. Null nodes are skipped but still use up an
			// index, which matters for the i + 1 record numbers below.
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterinfo = null;

			int l_nNodeCount = f_objGBOTIndexMasterList.GetNoOfNodes();
			for (int i = 0; i < l_nNodeCount; i++)
			{
				if (i == 0)
				{
					l_objTickerPlantGBOTIndexMasterinfo = (CTickerPlantGBOTIndexMasterInfo)f_objGBOTIndexMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantGBOTIndexMasterinfo = (CTickerPlantGBOTIndexMasterInfo)f_objGBOTIndexMasterList.GetNextNode();
				}
				if (l_objTickerPlantGBOTIndexMasterinfo != null)
				{
					// Code for Get Time
					if (i == 0)
					{
						// Only the first node sets the minimum directly; if that node is null the
						// minimum keeps its previous value and AddorUpdateGBOTIndexDetail can only
						// lower it.
						m_nMinTime = l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
					}
					if (f_enumTransferType == TransferType.PARTIAL_DOWNLOAD_BASE_ON_MODIFICATION_TIME)
					{
						// Partial download numbers records by list position: with three nodes they
						// get 1, 2 and 3 and m_nRecordNo rises by 3, so a later new key with
						// record number 0 gets the next number after that.
						l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantIndexMaster.m_nRecordNo = i + 1;
						m_nRecordNo++;
					}
					else if (f_enumTransferType == TransferType.FULL_DOWNLOAD_FROM_ZERO)
					{
						// Full download leaves record numbers at 0 and sets m_nRecordNo to -1,
						// which makes AddorUpdateGBOTIndexDetail keep 0 for new keys. For any
						// other transfer type the node's own record number is kept.
						l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantIndexMaster.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}
					// Stops at the first failure with -1; records already added stay in the
					// tables.
					if (-1 == AddorUpdateGBOTIndexDetail(l_objTickerPlantGBOTIndexMasterinfo))
					{
						CErrorLog.WriteLog("GBOTIndexMasterInfo.cs", " LoadGBOTIndexMasterFileInfo()", " AddorUpdateGBOTIndexDetail() Failed.", E_Severity.CRITICAL);
						return -1;
					}
				}
			}
			return 0;

		}

		/// <summary>
		/// Merges one record into the tables. For an existing key, the stored record number is
		/// copied onto the incoming record before it replaces the old one. For a new key with
		/// record number 0, the next number is taken unless m_nRecordNo is -1. In both cases the
		/// incoming object's record number field is changed in place.
		/// </summary>
		public short AddorUpdateGBOTIndexDetail(CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
		{
			string l_strGBOTIndexKey = "";

			// Example: with max 40 and min 60, a record with time 50 raises the max to 50 and
			// lowers the min to 50; one record can move both bounds.
			if (f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime > m_nMaxLastUpdatetime)
			{
				m_nMaxLastUpdatetime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			}
			if (f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime < m_nMinTime)
			{
				m_nMinTime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			}

			if (-1 == CreateKey(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode, ref l_strGBOTIndexKey))
			{
				CErrorLog.WriteLog("GBOTIndexMasterInfo.cs", "  AddorUpdateGBOTIndexDetail()", " CreateKey() Failed.", E_Severity.CRITICAL);
				return -1;
			}

			if (1 == IsKeyExist(l_strGBOTIndexKey))
			{
				CGBOTIndexMaster l_objGBOTIndexMaster = (CGBOTIndexMaster)m_objGBOTIndexMasterHashtable[l_strGBOTIndexKey];
				if ((l_objGBOTIndexMaster != null))
				{
					CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterOldInfo = new CTickerPlantGBOTIndexMasterInfo();
					l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterOldInfo);
					// Keeps the record's file slot: if the stored record is number 5 and the
					// update arrives with 0, the update is saved as number 5.
					f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo = l_objTickerPlantGBOTIndexMasterOldInfo.m_objTickerPlantIndexMaster.m_nRecordNo;
					l_objGBOTIndexMaster.UpdateGBOTIndex(f_objTickerPlantGBOTIndexMasterInfo);
				}
			}
			else
			{
				CGBOTIndexMaster l_objGBOTIndexMaster = new CGBOTIndexMaster();
				if (l_objGBOTIndexMaster != null)
				{
					if ((f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo == 0) && m_nRecordNo != -1)
					{
						// Example: with m_nRecordNo at 7, a new key with record number 0 gets 8
						// and m_nRecordNo becomes 8.
						f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo = m_nRecordNo = m_nRecordNo + 1;
					}
					l_objGBOTIndexMaster.UpdateGBOTIndex(f_objTickerPlantGBOTIndexMasterInfo);
					m_objGBOTIndexMasterHashtable.Add(l_strGBOTIndexKey, l_objGBOTIndexMaster);
				}
			}
			// Only the first instrument ID per key is kept, and this is what GetIndexInstrumentID
			// returns.
			if (!(m_objGBOTInstrumentIDHashtable.Contains(l_strGBOTIndexKey)))
			{
				m_objGBOTInstrumentIDHashtable.Add(l_strGBOTIndexKey, f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId);
			}
			return 0;
		}

		//This function is used to create a key from segment, instrument type and FT code
		public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strGBOTIndexIndexKey)
		{
			// Key text is the three numbers joined by '|': segment 1, instrument type 2 and FT
			// code 26 give "1|2|26". Always returns 0. Lookups, change marking and write-back all
			// build keys here, so the formats match.
			f_strGBOTIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

			return 0;
		}

		/// <summary>
		/// Returns 1 when the key is present and 0 otherwise rather than a bool, so callers compare
		/// against 1.
		/// </summary>
		private short IsKeyExist(string f_strGBOTIndexIndexKey)
		{
			if (!m_objGBOTIndexMasterHashtable.ContainsKey(f_strGBOTIndexIndexKey))
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// Empties the record table and instrument ID table only; the change set, record counter
		/// and min and max times keep their values.
		/// </summary>
		public short Cleanup()
		{
			m_objGBOTIndexMasterHashtable.Clear();
			m_objGBOTInstrumentIDHashtable.Clear();
			return 0;
		}

		/// <summary>
		/// Copies the record stored under the key built from the three numbers into the caller's
		/// object. An FT code of 0 is rejected with a log entry and -1, and a missing key returns
		/// -1 without logging.
		/// </summary>
		public short GetGBOTIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
		{
			string l_strGBOTIndexKey = "";

			CGBOTIndexMaster l_objGBOTIndexMaster = new CGBOTIndexMaster();

			if (f_nFTCode == 0)
			{
				CErrorLog.WriteLog("GBOTIndexMasterInfo.cs", " GetGBOTIndexMasterRecord()", " GetGBOTIndexMasterRecord() Failed.", E_Severity.CRITICAL);
				return -1;
			}

			if (-1 == CreateKey(f_nSegmentId, f_nInstrumenttype, f_nFTCode, ref l_strGBOTIndexKey))
			{
				CErrorLog.WriteLog("GBOTIndexMasterInfo.cs", "  GetGBOTIndexMasterRecord()", " CreateKey() Failed.", E_Severity.CRITICAL);
				return -1;
			}

			if (1 == this.IsKeyExist(l_strGBOTIndexKey))
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)m_objGBOTIndexMasterHashtable[l_strGBOTIndexKey];
				if ((l_objGBOTIndexMaster != null))
				{
					l_objGBOTIndexMaster.GetGBOTIndex(f_objTickerPlantGBOTIndexMasterInfo);

				}

			}
			else
				return -1;
			return 0;
		}


		/// <summary>
		/// Adds a copy of each stored record whose header instrument type and instrument ID match
		/// the portfolio entry and whose index name starts with the portfolio's symbol. Both names
		/// are decoded as ASCII over their full byte arrays, so any zero bytes in them take part in
		/// the comparison. Results follow Hashtable enumeration order, which is not insertion
		/// order.
		/// </summary>
		public short GetGBOTIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListGBOTIndexMaster)
		{
			string l_strGBOTIndexName = "";
			string l_strSymbol = "";
			IDictionaryEnumerator enumerator = m_objGBOTIndexMasterHashtable.GetEnumerator();
			CGBOTIndexMaster l_objGBOTIndexMaster;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;
			while (enumerator.MoveNext())
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)enumerator.Value;
				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo);

				l_strGBOTIndexName = System.Text.Encoding.ASCII.GetString(l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName);

				l_strSymbol = System.Text.Encoding.ASCII.GetString(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

				if ((l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == f_objTickerPlantPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType) &&
					 f_objTickerPlantPortFolioInfo.m_nInstrumentId == l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId)
				{
					if (l_strGBOTIndexName.StartsWith(l_strSymbol))
					{
						f_objLinkListGBOTIndexMaster.AddNode(l_objTickerPlantGBOTIndexMasterInfo);
					}
				}
			}
			return 0;
		}

		/// <summary>
		/// Adds a fresh copy of every stored record to the list, in Hashtable enumeration order.
		/// </summary>
		public short GetGBOTIndexMasterInfo(CLINKLIST f_objLinkListGBOTIndexMaster)
		{
			IDictionaryEnumerator enumerator = m_objGBOTIndexMasterHashtable.GetEnumerator();
			CGBOTIndexMaster l_objGBOTIndexMaster;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;
			while (enumerator.MoveNext())
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)enumerator.Value;
				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();
				l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo);
				f_objLinkListGBOTIndexMaster.AddNode(l_objTickerPlantGBOTIndexMasterInfo);
			}
			return 0;
		}

		//for fao index name
		public short GetGBOTFAOIndexNames(int f_nInstrumentID, ref ArrayList f_ArrayListGBOTIndexMaster)
		{
			// Collects the names, with trailing null characters removed, of stored records whose
			// header instrument type is 1 and whose instrument ID equals the given one. Existing
			// entries in the list are kept.
			IDictionaryEnumerator enumerator = m_objGBOTIndexMasterHashtable.GetEnumerator();
			CGBOTIndexMaster l_objGBOTIndexMaster;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;
			while (enumerator.MoveNext())
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)enumerator.Value;
				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo);
				if (l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
				{
					if (f_nInstrumentID == l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId)
					{
						f_ArrayListGBOTIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName));
					}

				}
			}
			return 0;
		}

		//for spot index names.
		public short GetGBOTSpotIndexNames(ArrayList f_ArrayListGBOTIndexMaster)
		{
			// Collects the trimmed names of all stored records whose header instrument type is 1,
			// regardless of instrument ID; existing list entries are kept.
			IDictionaryEnumerator enumerator = m_objGBOTIndexMasterHashtable.GetEnumerator();
			CGBOTIndexMaster l_objGBOTIndexMaster;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;
			while (enumerator.MoveNext())
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)enumerator.Value;
				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo);
				if (l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
				{
					f_ArrayListGBOTIndexMaster.Add(CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName));
				}
			}
			return 0;
		}

		/// <summary>
		/// Looks for a record whose trimmed index name equals the symbol exactly under ordinal
		/// string Equals. If none matches, the caller's reference is left unchanged; if several
		/// match, the last one in enumeration order wins. Always returns 0, so a miss can only be
		/// seen from the reference itself.
		/// </summary>
		public short GetGBOTIndexMasterRecord(string f_strSymbol, ref CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo)
		{
			IDictionaryEnumerator enumerator = m_objGBOTIndexMasterHashtable.GetEnumerator();

			CGBOTIndexMaster l_objGBOTIndexMaster;
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo;

			string l_strGBOTIndexName;

			while (enumerator.MoveNext())
			{
				l_objGBOTIndexMaster = (CGBOTIndexMaster)enumerator.Value;
				l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo);

				l_strGBOTIndexName = CCommonFunctions.RemoveTrailingNullChar(l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName);

				if (f_strSymbol.Equals(l_strGBOTIndexName))
				{
					f_objTickerPlantGBOTIndexMasterInfo = l_objTickerPlantGBOTIndexMasterInfo;
				}
			}
			return 0;
		}

		/// <summary>
		/// Records the key of every non-null list node in the change set, ignoring duplicates; it
		/// does not touch the record table, so a key marked here with no stored record is skipped
		/// by WriteGBOTIndex.
		/// </summary>
		public short AddInChangeRecordsHash(CLINKLIST f_objGBOTIndexMasterList)
		{
			CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterinfo = null;

			int l_nNodeCount = f_objGBOTIndexMasterList.GetNoOfNodes();
			string l_strKey = "";
			for (int i = 0; i < l_nNodeCount; i++)
			{
				if (i == 0)
				{
					l_objTickerPlantGBOTIndexMasterinfo = (CTickerPlantGBOTIndexMasterInfo)f_objGBOTIndexMasterList.GetFirstNode();
				}
				else
				{
					l_objTickerPlantGBOTIndexMasterinfo = (CTickerPlantGBOTIndexMasterInfo)f_objGBOTIndexMasterList.GetNextNode();
				}
				if (l_objTickerPlantGBOTIndexMasterinfo != null)
				{
					l_strKey = "";

					if (-1 == CreateKey(l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objTickerPlantGBOTIndexMasterinfo.m_objTickerPlantIndexMaster.m_nFTCode, ref  l_strKey))
					{
						CErrorLog.WriteLog("GBOTIndexMasterInfo.cs", " AddInChangeRecordsHash()", "CreateKey() Failed.", E_Severity.CRITICAL);
						return -1;
					}
					if (!m_objUpdatedKeyHashTable.Contains(l_strKey))
					{
						m_objUpdatedKeyHashTable.Add(l_strKey, l_strKey);
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns -1 when the size is not a whole number of records: with record size S, a size of
		/// 3S passes and 3S + 1 fails. A size of 0 passes.
		/// </summary>
		public short CheckFileSizeIntegrity(long f_nFileSize) // to check integrity for file size
		{
			if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedGBOTIndexMasterInfo()) != 0)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Overwrites the slot of each changed record in GBOTIndexMaster.dat in place.
		/// FileMode.Open means the file must already exist, and any exception closes the stream and
		/// returns -1. The offset is (record number - 1) times the record size, so record 1 lands
		/// at offset 0 and record 4 at 3S; writing past the end extends the file.
		/// </summary>
		public short WriteGBOTIndex()
		{
			FileStream l_objFileStream = null;
			try
			{
				// One object is reused for every key; GetGBOTIndex refills it each time.
				CTickerPlantGBOTIndexMasterInfo l_objTickerPlantGBOTIndexMasterInfo = new CTickerPlantGBOTIndexMasterInfo();

				string l_strPathName = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\GBOTIndexMaster.dat";
				l_objFileStream = new FileStream(l_strPathName, FileMode.Open, FileAccess.Write);
				CGBOTIndexMaster l_objGBOTIndexMaster;
				IDictionaryEnumerator l_objEnumerator = m_objUpdatedKeyHashTable.GetEnumerator();

				while (l_objEnumerator.MoveNext())
				{
					string l_strKey = l_objEnumerator.Value.ToString();

					if (m_objGBOTIndexMasterHashtable.ContainsKey(l_strKey))
					{
						l_objGBOTIndexMaster = (CGBOTIndexMaster)m_objGBOTIndexMasterHashtable[l_strKey];
						if (-1 != l_objGBOTIndexMaster.GetGBOTIndex(l_objTickerPlantGBOTIndexMasterInfo))
						{
							tagInfoFeedGBOTIndexMasterInfo l_stInfoFeedGBOTIndexMasterinfo;

							l_stInfoFeedGBOTIndexMasterinfo = new tagInfoFeedGBOTIndexMasterInfo();

							ConvertClassTostructInfo(l_objTickerPlantGBOTIndexMasterInfo, ref l_stInfoFeedGBOTIndexMasterinfo);

							int l_nStructSize = Marshal.SizeOf(l_stInfoFeedGBOTIndexMasterinfo);

							IntPtr ptr = new IntPtr(0);

							byte[] l_btWriteData = new byte[l_nStructSize];

							ptr = Marshal.AllocCoTaskMem(l_btWriteData.Length);

							// The struct is marshaled into unmanaged memory and copied back into a
							// byte array to get its on-file layout, the reverse of the read path
							// in GetGBOTIndexMasterFileInfo.
							Marshal.StructureToPtr(l_stInfoFeedGBOTIndexMasterinfo, ptr, true);

							Marshal.Copy(ptr, l_btWriteData, 0, l_btWriteData.Length);

							Marshal.FreeCoTaskMem(ptr);

							l_objFileStream.Seek((l_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nRecordNo - 1) * l_nStructSize, SeekOrigin.Begin);

							l_objFileStream.Write(l_btWriteData, 0, l_nStructSize);
						}
					}
				}
				l_objFileStream.Close();
				// The change set is cleared only after every write succeeds. If anything throws,
				// the set is kept and the next call writes the same keys again.
				m_objUpdatedKeyHashTable.Clear();
				return 0;

			}
			catch (Exception)
			{
				if (l_objFileStream != null)
				{
					l_objFileStream.Close();
				}
				return -1;
			}
		}

		/// <summary>
		/// Reverse of ConvertStructToClassInfo. The struct's byte arrays are newly allocated at 12,
		/// 51 and 101 bytes because a new struct's array fields are null and Buffer.BlockCopy needs
		/// a destination. The index detail's segment and instrument type come from the detail
		/// fields, not from the header. Always returns 0.
		/// </summary>
		private short ConvertClassTostructInfo(CTickerPlantGBOTIndexMasterInfo f_objTickerPlantGBOTIndexMasterInfo, ref tagInfoFeedGBOTIndexMasterInfo f_stInfoFeedGBOTIndexMasterinfo)
		{
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
			Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
			f_stInfoFeedGBOTIndexMasterinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.FTCode = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nFTCode;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexOrder = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nIndexOrder;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.InstrumentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentId;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.InstrumentType = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nInstrumentType;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.SegmentId = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nSegmentId;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.UpdateFlag = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nUpdateFlag;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.CreationTime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nCreationTime;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.LastUpdateTime = f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_nLastUpdateTime;
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexLName = new byte [101];
			Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexLName, 0, f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexLName, 0, 101);
			f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexName = new byte[51];
			Buffer.BlockCopy(f_objTickerPlantGBOTIndexMasterInfo.m_objTickerPlantIndexMaster.m_btIndexName, 0, f_stInfoFeedGBOTIndexMasterinfo.IndexMasterDetail.IndexName, 0, 51);
			
			return 0;
		}

		// Getting instrumentID for given GBOTKey
		public short GetIndexInstrumentID(string f_strGBOTKey, ref int f_nInstrumentID)
		{
			// Returns the instrument ID stored for a key in CreateKey's format; on a miss it sets
			// the output to 0 and returns -1. Cleanup empties this table.
			f_nInstrumentID = 0;

			if (m_objGBOTInstrumentIDHashtable.ContainsKey(f_strGBOTKey))
			{
				f_nInstrumentID = (int)m_objGBOTInstrumentIDHashtable[f_strGBOTKey];
				
			}
			else
			{
				return -1;
			}
			return 0;
		}

	}

	/// <summary>
	/// Same holder pattern as CGBOTIndexMaster, for one CTickerPlantGBOTFAOTouchline: updates and
	/// reads go through CopyFrom on the held object or the caller's object, and reads always return
	/// 0.
	/// </summary>
	public class CGBOTFAOTouchline
	{
		private CTickerPlantGBOTFAOTouchline m_objTickerPlantGBOTTouchline;
		public CGBOTFAOTouchline()
		{
			m_objTickerPlantGBOTTouchline = new CTickerPlantGBOTFAOTouchline();
		}

		public void UpdateGBOTFAOTouchline(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
		{
			m_objTickerPlantGBOTTouchline.CopyFrom(f_objTickerPlantGBOTTouchline);
		}

		public short GetGBOTFAOTouchline(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTTouchline)
		{
			f_objTickerPlantGBOTTouchline.CopyFrom(m_objTickerPlantGBOTTouchline);
			return 0;
		}
	}
}
