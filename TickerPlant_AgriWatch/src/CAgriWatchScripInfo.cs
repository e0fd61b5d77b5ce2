/*
 * Reads files of fixed-size binary AgriWatch scrip records, marshals each record into a
 * tagInfofeedAgriWatchScripInfo struct and copies it into a CTickerPlantAgriWatchScripInfo object
 * added to a caller's CLINKLIST. LoadAgriWatchScripMasterFileInfo then walks such a list, numbers
 * the records and passes instrument type 1 records into two hashtables keyed by segment,
 * instrument type, symbol, group, grade and location: one of DataSets holding rows, and a cache of
 * CAgriWatchScrip objects. AddInChangeRecordsHash collects changed records by the same key, and
 * WriteAgriWatchScrip later overwrites each one in its slot of the master file through a stream
 * shared with the reader, then clears that pending set. The record counter and the minimum and
 * maximum last update times are instance state carried across all these calls.
 */
using System;
using TickerPlant_Common;
using System.Collections;
using System.IO;
using System.Data;
using System.Runtime.InteropServices;

namespace TickerPlant_AgriWatch
{
	/***
	'   Logical Name                                             CAgriWatchScripInfo.cs
	'   
	'   Description (general description about the operations done by the class). 
	'	This file includes interface for writing into AgriWatchScripinfofeed file and reading the file.

	'   Dependencies(Following functionality need to be satisfied.)
    '       i.File Format: Header <tagInfofeedMsgHeader> after that data of ScripInfo structure stored in 
    '         binary format
	'***/
	
	/// <summary>
	/// This class is responsible for converting the binary structure tagInfofeedAgriWatchScripInfo to CTickerPlantAgriWatchScripInfo class objects  
	/// and also writing the master file
	/// </summary>
	public class CAgriWatchScripInfo
	{
        /// <summary>
        /// m_nMinLastUpdateTime :- Minimum last update time
        /// m_nMaxLastUpdatetime :- Maximum last update time
        /// m_nRecordNo          :- Record no. in the master file
        /// </summary>
		int                 m_nMinLastUpdateTime ;
		/// <summary>
		/// Only ever raised, by AddorUpdateAgriWatchScripDetail and
		/// ModifyTimeParamForDownLoadAgriWatchScripMasterFileInfo, and never reset here, so it
		/// holds the largest last update time seen during this object's life. The minimum above is
		/// taken from the first node by both loaders, but only the ModifyTime loader lowers it for
		/// later nodes.
		/// </summary>
		int					m_nMaxLastUpdatetime ;
		/// <summary>
		/// Running record number. It restarts at 0 on READFROMFILE, is set to -1 on
		/// DOWNLOADOVERWRITE, and while it is -1 AddorUpdateAgriWatchScripDetail hands out no new
		/// record numbers.
		/// </summary>
		int                 m_nRecordNo = 0 ;

        /// <summary>
        /// To Get Maximum Last Update Time from scrip master file.
        /// </summary>
        /// <returns>Max LUT.</returns>
		public int GetMaxLastUpdateTime()
		{
			return m_nMaxLastUpdatetime ;
		}

        /// <summary>
        /// To Get Minimum Last Update Time from scrip master file.
        /// </summary>
        /// <returns>Min LUT.</returns>
		public int GetMinLastUpdateTime()
		{
			return m_nMinLastUpdateTime ;
		}

        /// <summary>
        /// This routine returns details from the specified file and returns the LinkList taking each record as node.
        /// </summary>
        public short  GetAgriWatchDetails(string f_strFileName, CLINKLIST f_objAgriWatchScripMasterList)
		{
			// Reads every record of the named file into the caller's list. Each record becomes a
			// new node, added in the order read, and the method returns 0; IO exceptions are not
			// caught here.
			FileStream                                      l_objFileStreamRead = null;
			object                                          l_objInfoFeedData;
			tagInfofeedAgriWatchScripInfo                   l_stInfoFeedScripInfo;
			CTickerPlantAgriWatchScripInfo	                l_objTickerPlantScripInfo;

			// The folder is the startup path plus "\MarketViewTerminalMasters" and is created if
			// missing, so f_strFileName is always resolved inside it.
			string l_strModuleFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH;
			l_strModuleFilePath += "\\MarketViewTerminalMasters" ;
			if(l_strModuleFilePath != null)
			{
				if(!Directory.Exists(l_strModuleFilePath))
				{
				Directory.CreateDirectory(l_strModuleFilePath);
				}
			}
			
			// Ensures a backslash separates the folder from the file name appended next.
			if(!l_strModuleFilePath.EndsWith("\\"))
				l_strModuleFilePath += "\\";


			string l_szFileName_ScripInfo = l_strModuleFilePath + f_strFileName; 

			
			// A missing file is created empty so that the read-only open below cannot fail. The
			// loop then reads nothing and the list stays unchanged.
			if (!File.Exists (l_szFileName_ScripInfo)) 
			{
				l_objFileStreamRead = new FileStream(l_szFileName_ScripInfo, FileMode.CreateNew);
				l_objFileStreamRead.Close();

			}

			l_objFileStreamRead = new FileStream(l_szFileName_ScripInfo, FileMode.Open,FileAccess.Read);
			
			BinaryReader l_objBinaryReader              = new BinaryReader(l_objFileStreamRead);
			// One buffer of exactly the marshalled size of a record is reused for every read, so
			// each pass handles one record.
			byte[]       l_cBuffer                      = new byte[Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo))];

			// The loop ends when Read returns 0 at end of file.
			while (l_objFileStreamRead.Read(l_cBuffer, 0, l_cBuffer.Length) > 0)
			{
				l_stInfoFeedScripInfo           = new tagInfofeedAgriWatchScripInfo();
				l_objTickerPlantScripInfo       = new CTickerPlantAgriWatchScripInfo();
				
				// The raw bytes are copied into unmanaged memory so that PtrToStructure can
				// rebuild the struct using its marshalling layout, including the fixed-length byte
				// arrays.
				IntPtr  l_ptrMemoryBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedScripInfo));
				Marshal.Copy (l_cBuffer, 0, l_ptrMemoryBuffer, Marshal.SizeOf(l_stInfoFeedScripInfo));
				                    
				l_objInfoFeedData = Marshal.PtrToStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
				
				l_stInfoFeedScripInfo = (tagInfofeedAgriWatchScripInfo)l_objInfoFeedData;
				// DestroyStructure releases anything the marshaller allocated for the unmanaged
				// copy. The managed struct already returned is unaffected, and FreeCoTaskMem below
				// releases the block itself.
				Marshal.DestroyStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
				ConvertStructToClassInfo(l_stInfoFeedScripInfo, l_objTickerPlantScripInfo);
				f_objAgriWatchScripMasterList.AddNode(l_objTickerPlantScripInfo);
				Marshal.FreeCoTaskMem(l_ptrMemoryBuffer);
					
			} 


			// Reader and stream are both closed, so the file is not left locked after a successful
			// read.
			l_objBinaryReader.Close();
			l_objFileStreamRead.Close();

			return 0;
		}

        /// <summary>
        /// Converts the binary structure tagInfofeedAgriWatchScripInfo into CTickerPlantAgriWatchScripInfo class objects
        /// </summary>
        /// <returns>0 on success</returns>
        private short ConvertStructToClassInfo(tagInfofeedAgriWatchScripInfo f_stInfoFeedAgriWatchScripInfo, CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchInfoScripInfo)
		{
			// Copies the header scalars first, then the fixed byte arrays with BlockCopy.
			// BlockCopy writes into arrays the target object must already hold. Always returns 0.
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.InstrumentType;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory   = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCategory;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode       = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCode;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength     = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgLength;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp   = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgTimeStamp ;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId      = f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.SegmentId;
			// The lengths 12, 41, 21, 31, 51, 41 and 41 must match the fixed array sizes in the struct
			// and in the target objects, or BlockCopy throws.
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

			// No record number is copied from the struct; the loaders and
			// AddorUpdateAgriWatchScripDetail assign it later.
			f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nCreatiionTime	= f_stInfoFeedAgriWatchScripInfo.ScripDetail.CreatiionTime;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nFTCode			= f_stInfoFeedAgriWatchScripInfo.ScripDetail.FTCode;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime	= f_stInfoFeedAgriWatchScripInfo.ScripDetail.LastUpdateTime;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nPriceMultiplier	= f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceMultiplier;
			f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nUpdateFlag		= f_stInfoFeedAgriWatchScripInfo.ScripDetail.UpdateFlag;
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGrade, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGroup, 0, 21);
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btSymbol, 0, 31);
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btLocation, 0, 51);
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btPriceUnit, 0, 41);
			Buffer.BlockCopy(f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit, 0, f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btArrivalUnit, 0, 41);

			return 0;
		}

        /// <summary>
		/// Hashtable to store the details, the key is segment id + "|" + instrument type + "|" + symbol + "|" + group + "|" + grade + "|" + location
		/// The value is a DataSet holding the AgriWatchMaster rows of the contract
		/// </summary>

        private Hashtable   m_objHashAgriWatchDetails       = new Hashtable();
		
		/// <summary>
		/// Hashtable keeping the records of all the contracts updated by the last change record files
		/// key is segment id + "|" + instrument type + "|" + symbol + "|" + group + "|" + grade + "|" + location
		/// </summary>
		private Hashtable   m_objUpdatedKeyHashTable        = new Hashtable();
		
        
        /// <summary>
		/// Internal cache when we are keeping the Agri watch scrip details in memory.
		/// </summary>
		private Hashtable   m_objAgriWatchScripHashTable    = new Hashtable();

        /// <summary>
        /// Reads the records of the specified master file into the link list.
        /// </summary>
        public short GetAgriWatchScripMasterFileInfo(string f_strFileName, CLINKLIST f_objAgriWatchScripMasterList)
		{
			// Like GetAgriWatchDetails, but the master file name takes a separate path through a
			// shared stream.
			FileStream                                      l_objFileStreamRead = null;
			FileStream                                      l_objFileStreamWrite = null;
			object                                          l_objInfoFeedData;
			tagInfofeedAgriWatchScripInfo                   l_stInfoFeedScripInfo;
			CTickerPlantAgriWatchScripInfo	                l_objTickerPlantScripInfo;

			string l_strModuleFilePath="";
			// This path is built from the startup path, as in GetAgriWatchDetails and
			// WriteAgriWatchScrip.
			l_strModuleFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters" ;
			if(l_strModuleFilePath != null)
			{
				if(!Directory.Exists(l_strModuleFilePath))
				{
					Directory.CreateDirectory(l_strModuleFilePath);
				}
			}
			
			if(!l_strModuleFilePath.EndsWith("\\"))
				l_strModuleFilePath += "\\";


			string l_szFileName_ScripInfo = l_strModuleFilePath + "" + f_strFileName ; 

			// Exact, case-sensitive match. The master file is read through the stream held by
			// CGetAgriWatchScripFromFile, which this method does not close; WriteAgriWatchScrip
			// writes records back through that same stream.
			if(f_strFileName == "AgriWatchScripMaster.dat")
			{
				// A missing master file is not created: the method returns 0 and the list is left
				// unchanged.
				if(!File.Exists(l_szFileName_ScripInfo))
				{
					return 0;
				}

				l_objFileStreamRead	= CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile().l_ReadFileAgriWatch ;

				// Rewinds first, since earlier reads or WriteAgriWatchScrip seeks may have left
				// the shared stream at any position.
				l_objFileStreamRead.Seek(0,SeekOrigin.Begin) ;
			
				byte[]       l_cBuffer                      = new byte[Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo))];

				// Same per-record conversion as GetAgriWatchDetails: one struct-sized read,
				// marshalled through unmanaged memory, converted and added as a node.
				while (l_objFileStreamRead.Read(l_cBuffer, 0, l_cBuffer.Length) > 0)
				{
					l_stInfoFeedScripInfo           = new tagInfofeedAgriWatchScripInfo();
					l_objTickerPlantScripInfo       = new CTickerPlantAgriWatchScripInfo();
				
					IntPtr  l_ptrMemoryBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedScripInfo));
					Marshal.Copy (l_cBuffer, 0, l_ptrMemoryBuffer, Marshal.SizeOf(l_stInfoFeedScripInfo));
				                    
					l_objInfoFeedData = Marshal.PtrToStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
				
					l_stInfoFeedScripInfo = (tagInfofeedAgriWatchScripInfo)l_objInfoFeedData;
					Marshal.DestroyStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
					ConvertStructToClassInfo(l_stInfoFeedScripInfo, l_objTickerPlantScripInfo);
					f_objAgriWatchScripMasterList.AddNode(l_objTickerPlantScripInfo);
					Marshal.FreeCoTaskMem(l_ptrMemoryBuffer);
					
				} 
			}
			else
			{
				// Any other file is created empty if absent, opened read-only for this call only,
				// and closed after the loop at the end of this branch.
				if (!File.Exists (l_szFileName_ScripInfo)) 
				{
					l_objFileStreamWrite = new FileStream(l_szFileName_ScripInfo, FileMode.CreateNew);
					l_objFileStreamWrite.Close();

				}
                 
				l_objFileStreamRead = new FileStream(l_szFileName_ScripInfo, FileMode.Open,FileAccess.Read);


				byte[]       l_cBuffer                      = new byte[Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo))];

				while (l_objFileStreamRead.Read(l_cBuffer, 0, l_cBuffer.Length) > 0)
				{
					l_stInfoFeedScripInfo           = new tagInfofeedAgriWatchScripInfo();
					l_objTickerPlantScripInfo       = new CTickerPlantAgriWatchScripInfo();
				
					IntPtr  l_ptrMemoryBuffer = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedScripInfo));
					Marshal.Copy (l_cBuffer, 0, l_ptrMemoryBuffer, Marshal.SizeOf(l_stInfoFeedScripInfo));
				                    
					l_objInfoFeedData = Marshal.PtrToStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
				
					l_stInfoFeedScripInfo = (tagInfofeedAgriWatchScripInfo)l_objInfoFeedData;
					Marshal.DestroyStructure(l_ptrMemoryBuffer, l_stInfoFeedScripInfo.GetType());
					ConvertStructToClassInfo(l_stInfoFeedScripInfo, l_objTickerPlantScripInfo);
					f_objAgriWatchScripMasterList.AddNode(l_objTickerPlantScripInfo);
					Marshal.FreeCoTaskMem(l_ptrMemoryBuffer);
					
				} 
				l_objFileStreamRead.Close();

			}
			

			return 0;
		}

	    /// <summary>
        /// This routine will be loading the ScripMaster(Scrip Descriptor)
        /// It numbers the records according to the transfer type and inserts each scrip
        /// of instrument type 1 into the hash tables.
        /// </summary>
        public short LoadAgriWatchScripMasterFileInfo(CLINKLIST f_objAgriWatchScripMasterList, TransferType f_enumTransferType)
		{
			// Numbers each node according to the transfer type and inserts instrument type 1 nodes
			// into the hashtables. Example for READFROMFILE with three nodes: the record numbers
			// become 1, 2 and 3, and m_nRecordNo ends at 3.
			CTickerPlantAgriWatchScripInfo  l_objTickerPlantAgriWatchScripInfo = null;
			int                       l_nNoOfNodes = 0;
		
			// The node count is fixed before the loop. The list's own cursor is moved by
			// GetFirstNode and GetNextNode, so the walk restarts the caller's traversal.
			l_nNoOfNodes = f_objAgriWatchScripMasterList.GetNoOfNodes();
			
			if (f_enumTransferType == TransferType.READFROMFILE)
			{
				m_nRecordNo = 0;
			}
			for (int l_nCnt=0;l_nCnt<l_nNoOfNodes;l_nCnt++)
			{

								
				if(l_nCnt == 0)
				{
				l_objTickerPlantAgriWatchScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetFirstNode();
				}
				else
				{
				l_objTickerPlantAgriWatchScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetNextNode();
				}
                // A null node is skipped, but l_nCnt still advances, so later nodes keep record
                // numbers equal to their positions.
                if (null != l_objTickerPlantAgriWatchScripInfo)
				{
					if(l_nCnt == 0)
					{
					// The minimum starts at the first node's last update time. This method never
					// lowers it for later nodes.
					m_nMinLastUpdateTime = l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
					}

					// For a transfer type other than these two, both node record numbers and the
					// counter are left as they are.
					if (f_enumTransferType == TransferType.READFROMFILE)
					{
						l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = l_nCnt + 1;
						m_nRecordNo++;
					}
					else if(f_enumTransferType == TransferType.DOWNLOADOVERWRITE)
					{
						// Every node gets record number 0 and the counter becomes -1. New keys
						// inserted by AddorUpdateAgriWatchScripDetail then keep record number 0.
						l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = 0;
						m_nRecordNo = -1;
					}

					// Only instrument type 1 reaches the hashtables; other nodes are numbered but
					// not stored.
					if (l_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType == 1)
					{

						// The first failure is logged and ends the walk with -1. Nodes inserted
						// before it stay in the hashtables.
						if ( UpdateAgriWatchScripInfo(l_objTickerPlantAgriWatchScripInfo) == -1)
                        {
						    CErrorLog.WriteLog("AgriWatchScripInfo.cs","LoadAgriWatchcripMasterFileInfo()","UpdateAgriWatchScripInfo() Failed." , 20);
                            return -1;
                        }
					}
			    }
			}
		
			return 0;
		}

        /// <summary>
        /// Numbers the nodes exactly as LoadAgriWatchScripMasterFileInfo does, but inserts nothing
        /// into the hashtables; it only tracks the minimum and maximum last update time over the
        /// non-null nodes. Example: times 50, 30, 70 give a minimum of 30 (set to 50 and then
        /// lowered) and a maximum of 70, unless an earlier call already left a larger maximum.
        /// </summary>
        public short ModifyTimeParamForDownLoadAgriWatchScripMasterFileInfo(CLINKLIST f_objAgriWatchScripMasterList, TransferType f_enumTransferType)
        {
            CTickerPlantAgriWatchScripInfo l_objTickerPlantAgriWatchScripInfo = null;
            int l_nNoOfNodes = 0;

            l_nNoOfNodes = f_objAgriWatchScripMasterList.GetNoOfNodes();

            if (f_enumTransferType == TransferType.READFROMFILE)
            {
                m_nRecordNo = 0;
            }
            for (int l_nCnt = 0; l_nCnt < l_nNoOfNodes; l_nCnt++)
            {


                if (l_nCnt == 0)
                {
                    l_objTickerPlantAgriWatchScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetFirstNode();
                }
                else
                {
                    l_objTickerPlantAgriWatchScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetNextNode();
                }
                if (null != l_objTickerPlantAgriWatchScripInfo)
                {
                    if (l_nCnt == 0)
                    {
                        m_nMinLastUpdateTime = l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
                    }

                    if (f_enumTransferType == TransferType.READFROMFILE)
                    {
                        l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = l_nCnt + 1;
                        m_nRecordNo++;
                    }
                    else if (f_enumTransferType == TransferType.DOWNLOADOVERWRITE)
                    {
                        l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = 0;
                        m_nRecordNo = -1;
                    }

                    // The maximum is compared against the value kept from earlier calls, so it can
                    // only grow.
                    if (l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime)
                    {
                        m_nMaxLastUpdatetime = l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
                    }
                    if (l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime < m_nMinLastUpdateTime)
                    {
                        m_nMinLastUpdateTime = l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
                    }

                   
                }
            }

            return 0;
        }

        /// <summary>
        /// This routine adds records into the hash table
        /// </summary>
		
        public short UpdateAgriWatchScripInfo(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchScripInfo)
        {
            // Thin wrapper that logs and passes on a -1 from AddorUpdateAgriWatchScripDetail;
            // otherwise returns 0.
            if ( -1 == AddorUpdateAgriWatchScripDetail(f_objTickerPlantAgriWatchScripInfo))
            {
                CErrorLog.WriteLog("AgriWatchScripInfo.cs", " UpdateAgriWatchScripInfo()", " AddorUpdateAgriWatchScripDetail() Failed.", 18);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This routine adds single records into the hash so that it can be saved in the file
        /// </summary>
        private short AddorUpdateAgriWatchScripDetail(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchInfoScripInfo)
		{
			// Adds one record under its key, or appends to an existing key. Either way the
			// incoming object's record number may be rewritten.
			string	                        l_strKey            = "";

            CAgriWatchScrip             l_objTickerPlantScripDetails        = null;
			
			ArrayList                       l_ArrayList;

			// The maximum last update time is raised for every record through this path, whether
			// its key is new or already stored.
			if(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime > m_nMaxLastUpdatetime) 
			{
				m_nMaxLastUpdatetime = f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
			}

			int								l_nNoOfRecords      = -1;
			l_ArrayList                     = new ArrayList();
			// Example: segment 3, instrument type 1, symbol "ABC", group "G1", grade "A" and
			// location "X" give the key "3|1|ABC|G1|A|X".
			CreateKey(f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, 
				f_objTickerPlantAgriWatchInfoScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, 
				f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btSymbol, 
				f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGroup, 
				f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGrade, 
				f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btLocation, 
                ref l_strKey);

			// New key: the code builds a DataSet with one table "AgriWatchMaster" of four columns.
			// Columns created with only a name hold strings.
			if ( 0 == IsKeyExist(l_strKey))
			{
				DataTable l_objDataTableMaster;
				DataSet l_objDataSetMaster;
				l_objDataSetMaster = new DataSet();

				DataColumn dcSymbol = new DataColumn("Symbol");
				DataColumn dcGroup = new DataColumn("Group");
				DataColumn dcGrade = new DataColumn("Grade");
				DataColumn dcLocation = new DataColumn("Location");

				l_objDataTableMaster = new DataTable("AgriWatchMaster");

				l_objDataTableMaster.Columns.Add(dcSymbol);
				l_objDataTableMaster.Columns.Add(dcGroup);
				l_objDataTableMaster.Columns.Add(dcGrade);
				l_objDataTableMaster.Columns.Add(dcLocation);

				DataRow drMaster = null;
				drMaster = l_objDataTableMaster.NewRow();
		
				drMaster[dcSymbol]          = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btSymbol);
				drMaster[dcGroup]           = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGroup);
				drMaster[dcGrade]           = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGrade);
				drMaster[dcLocation]        = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btLocation);

				l_objDataTableMaster.Rows.Add(drMaster);

				l_objDataSetMaster.Tables.Add(l_objDataTableMaster);
				// Hashtable.Add throws on a duplicate key. The IsKeyExist check above guards only
				// this table, and the scrip cache Add below assumes the cache lacks the key too.
				m_objHashAgriWatchDetails.Add(l_strKey, l_objDataSetMaster); 

				l_objTickerPlantScripDetails = new CAgriWatchScrip();

				if(null != l_objTickerPlantScripDetails)
				{
					// Only a record arriving with number 0 gets a new one, namely the next counter
					// value. Example: after a READFROMFILE load of 3 records, a new contract
					// arriving with 0 becomes record 4, the slot just past the end of the file.
					// While the counter is -1 it stays 0.
					if(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nRecordNo ==0)
					{
						if(m_nRecordNo != -1)
						{
							f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = m_nRecordNo =m_nRecordNo +1;
						}
					}
					l_objTickerPlantScripDetails.UpdateAgriWatchScrip (f_objTickerPlantAgriWatchInfoScripInfo);
					m_objAgriWatchScripHashTable.Add(l_strKey, l_objTickerPlantScripDetails);
				}
			}
			else
			{
				DataSet l_objDataSetMaster;
				DataTable l_objDataTableMaster;
				DataRow drMaster;
				DataColumn dcSymbol;
				DataColumn dcGroup;
				DataColumn dcGrade;
				DataColumn dcLocation;

				// Known key: a further row is appended, so a key seen N times holds N rows,
				// including duplicates.
				l_objDataSetMaster = (DataSet)m_objHashAgriWatchDetails[l_strKey];
				l_objDataTableMaster =l_objDataSetMaster.Tables["AgriWatchMaster"];
				drMaster = null;
				drMaster = l_objDataTableMaster.NewRow();
				dcSymbol = l_objDataTableMaster.Columns["Symbol"];
				dcGroup = l_objDataTableMaster.Columns["Group"];
				dcGrade = l_objDataTableMaster.Columns["Grade"];
				dcLocation = l_objDataTableMaster.Columns["Location"];


				
				drMaster[dcSymbol]          = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btSymbol);
				drMaster[dcGroup]		    = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGroup);
				drMaster[dcGrade]	        = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btGrade);
				drMaster[dcLocation]        = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_btLocation);

                l_objDataTableMaster.Rows.Add(drMaster);

				// If the key is in the DataSet table but not in the scrip cache, for example after
				// CleanUpAgriWatch, the row is still added but no scrip object is updated.
				l_objTickerPlantScripDetails = (CAgriWatchScrip)m_objAgriWatchScripHashTable[l_strKey];
				
				if(null!= l_objTickerPlantScripDetails)
				{
					CTickerPlantAgriWatchScripInfo	l_objTickerPlantAgriWatchScripInfooldTouchLineTouchlineScripInfo;
					l_objTickerPlantAgriWatchScripInfooldTouchLineTouchlineScripInfo	= new CTickerPlantAgriWatchScripInfo();
					// The stored scrip's record number is read back and copied onto the incoming
					// record, so an update keeps the original file slot whatever number it arrived
					// with.
					l_objTickerPlantScripDetails.GetAgriWatchScrip(l_objTickerPlantAgriWatchScripInfooldTouchLineTouchlineScripInfo);
					f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = l_objTickerPlantAgriWatchScripInfooldTouchLineTouchlineScripInfo.m_objAgriWatchScripDetail.m_nRecordNo;
					l_objTickerPlantScripDetails.UpdateAgriWatchScrip (f_objTickerPlantAgriWatchInfoScripInfo);
				}
			}
			return 0;
		}

        /// <summary>
        /// Creates the hash table key for saving it in the hash.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, byte[] f_btSymbol, byte[] f_btGroup, byte[] f_btGrade, byte[] f_btLocation, ref string f_strAgriWatchInfoScripKey)
		{  
			// Trailing null padding is stripped from each fixed-length array so keys compare on
			// text only. The field order is segment, type, symbol, group, grade, location. Always
			// returns 0.
			String szSymbol, szGrade, szGroup, szLocation ;

			szSymbol    = CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
			szGrade     = CCommonFunctions.RemoveTrailingNullChar(f_btGrade);
			szGroup     = CCommonFunctions.RemoveTrailingNullChar(f_btGroup);
			szLocation  = CCommonFunctions.RemoveTrailingNullChar(f_btLocation);

			f_strAgriWatchInfoScripKey = 
				f_nSegmentId.ToString() + 
				'|' + 
				f_nInstrumentType.ToString() + 
				'|' + 
				szSymbol + 
				'|' + 
				szGroup + 
				'|' + 
				szGrade + 
				'|' + 
				szLocation ;
			return 0;
		}

        /// <summary>
        /// To check given key exists in hash table or not.
        /// </summary>
        /// <param name="f_strAgriWatchInfoScripKey">Unique key to identify contract</param>
        /// <returns>0 or 1</returns>
        private short IsKeyExist(string f_strAgriWatchInfoScripKey)
		{
			// Looks only in the DataSet hashtable, not in the scrip cache. Returns 1 if the key is
			// present, 0 if not.
			if(true != m_objHashAgriWatchDetails.ContainsKey(f_strAgriWatchInfoScripKey))
			{
				return 0;
			}
			else
			{
				return 1;
			}

		}

		/// <summary>
		/// This routine fetches hashtable which contains scrip AgriWatchTouchLineScrips.
		/// </summary>
		public short GetAgriWatchInfo (ref Hashtable f_strHashtableAgriWatchTouchLineDetails)
		{
			// Hands out a reference to the live hashtable, not a copy, so the caller sees later
			// inserts and any change it makes alters this object's state.
			f_strHashtableAgriWatchTouchLineDetails = m_objHashAgriWatchDetails;
			return 0;
		}

        /// <summary>
        /// This routine checks the integrity of the Scrip Info File size before loading the file
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// Accepts only sizes that are whole multiples of one marshalled record. With a record
			// size S, a size of 3S gives 0, 3S+1 gives -1, and an empty file gives 0.
			if(f_nFileSize%Marshal.SizeOf(typeof(tagInfofeedAgriWatchScripInfo)) == 0)
			{
				return 0;
			}
			else
			{
				return -1;
			}
		}

        /// <summary>
		/// This routine adds the changed records into the updated keys Hashtable
		/// </summary>
		public short AddInChangeRecordsHash (CLINKLIST f_objAgriWatchScripMasterList)
		{
			// Records which contracts a change record file touched, for WriteAgriWatchScrip to
			// write out later.
			int								l_nRecordCnt = 0;
			int								l_nNoOfRecords = 0;
			CTickerPlantAgriWatchScripInfo	l_objTickerPlantTouchLineScripInfo  = null;
			l_nNoOfRecords=f_objAgriWatchScripMasterList.GetNoOfNodes();

			for (l_nRecordCnt=0 ; l_nRecordCnt<l_nNoOfRecords ; l_nRecordCnt++)
			{
				if(l_nRecordCnt == 0)
				{
				l_objTickerPlantTouchLineScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetFirstNode();
				}
				else
				{
				l_objTickerPlantTouchLineScripInfo = (CTickerPlantAgriWatchScripInfo)f_objAgriWatchScripMasterList.GetNextNode();
				}
                // Null nodes are skipped. A stored entry is the node object itself, so
                // WriteAgriWatchScrip later edits the caller's node when it adjusts the record
                // number.
                if (null != l_objTickerPlantTouchLineScripInfo)
				{	
					string	l_strKey		= "";
					if(-1 == CreateKey(l_objTickerPlantTouchLineScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId,
						l_objTickerPlantTouchLineScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType,
						l_objTickerPlantTouchLineScripInfo.m_objAgriWatchScripDetail.m_btSymbol,
						l_objTickerPlantTouchLineScripInfo.m_objAgriWatchScripDetail.m_btGroup, 
						l_objTickerPlantTouchLineScripInfo.m_objAgriWatchScripDetail.m_btGrade,
						l_objTickerPlantTouchLineScripInfo.m_objAgriWatchScripDetail.m_btLocation , 
						ref l_strKey))
                    {
                        CErrorLog.WriteLog("AgriWatchScripInfo.cs", "  AddInChangeRecordsHash()", "CreateKey() Failed.", 20); 
                        return -1;
                    }
					// The latest change record seen for a key replaces any earlier one until the
					// pending set is cleared.
					m_objUpdatedKeyHashTable[l_strKey] = l_objTickerPlantTouchLineScripInfo;
				}
			}
			return 0;
		}

        /// <summary>
        /// This will be used by terminal for updating the Scrip Master info
        /// for the scrips that were changed in the last change records file
        /// </summary>
        public short WriteAgriWatchScrip()
        {
            // Overwrites one master file slot for each pending key, then empties the pending set.
            // Returns 0 on success, and -1 on a missing key or any exception.
            try
            {
                FileStream l_objFileRead;
                string    l_strModuleFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters\\AgriWatchScripMaster.dat";
                
                // Writes go through the same shared stream GetAgriWatchScripMasterFileInfo reads.
                // That stream must be open and writable, or the write throws and the catch returns
                // -1.
                l_objFileRead = CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile().l_ReadFileAgriWatch ;
                IDictionaryEnumerator enm = m_objUpdatedKeyHashTable.GetEnumerator();

                while (enm.MoveNext())
                {
                    CTickerPlantAgriWatchScripInfo l_objTickerPlantAgriWatchScripInfo = new CTickerPlantAgriWatchScripInfo();
                    l_objTickerPlantAgriWatchScripInfo = (CTickerPlantAgriWatchScripInfo)enm.Value;
                    string l_strKey = enm.Key.ToString();
                    if (m_objAgriWatchScripHashTable.ContainsKey(l_strKey))
                    {
                        CAgriWatchScrip objScrip = (CAgriWatchScrip)m_objAgriWatchScripHashTable[l_strKey];
                        // The file slot is taken from the cached scrip's m_longPositionInFile,
                        // overriding whatever record number the change record carried.
                        if (objScrip.m_longPositionInFile != l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo)
                        {
                            l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = objScrip.m_longPositionInFile;
                        }
                        tagInfofeedAgriWatchScripInfo l_stInfoFeedAgriWatchScripInfo = new tagInfofeedAgriWatchScripInfo();
                        ConvertClassInfoToStruct(l_objTickerPlantAgriWatchScripInfo, ref l_stInfoFeedAgriWatchScripInfo);
                        // The struct is marshalled into unmanaged memory and copied back out,
                        // giving a byte image of exactly one record.
                        int l_nSize = Marshal.SizeOf(l_stInfoFeedAgriWatchScripInfo);
                        IntPtr l_objIntPtr;

                        byte[] l_pBuffer = new byte[l_nSize];

                        l_objIntPtr = Marshal.AllocCoTaskMem(l_pBuffer.Length);
                        Marshal.StructureToPtr(l_stInfoFeedAgriWatchScripInfo, l_objIntPtr, true);
                        Marshal.Copy(l_objIntPtr, l_pBuffer, 0, l_pBuffer.Length);
                        Marshal.FreeCoTaskMem(l_objIntPtr);
                        // Slots are 1-based. Example: record 4 with record size S seeks to 3S,
                        // which overwrites the fourth record, or appends when the file holds 3.
                        // Record 0 gives a negative offset, Seek throws, and the method returns
                        // -1.
                        l_objFileRead.Seek((l_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nRecordNo-1) * l_nSize  , SeekOrigin.Begin);
                        l_objFileRead.Write(l_pBuffer,0,l_nSize);

                    }
                    else
                    {
                        // Returns at once without clearing the pending set, so entries already
                        // written are written again on the next call. Hashtable order is not
                        // defined, so which entries went first is not predictable.
                        CErrorLog.WriteLog("AgriWatchScripInfo.cs", "  WriteAgriWatchScrip()", "Key does not exist in Hash", 20);
                        return -1;
                    }
                }
                // The pending set is cleared only after every entry was written.
                m_objUpdatedKeyHashTable.Clear();
                return 0;
            }
            catch (Exception)
            {
                // Exceptions are swallowed without logging, and the pending set is kept.
                return -1;
            }
        }

        /// <summary>
        /// This routine will convert the AgriWatch Class info into Structure tagInfofeedAgriWatchScripInfo
        /// </summary>
        private short ConvertClassInfoToStruct(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchScripInfo ,ref tagInfofeedAgriWatchScripInfo f_stInfoFeedAgriWatchScripInfo)
        {
            //struct  tagInfofeedMsgHeader       tagInfofeedAgriWatchScripInfo.InfofeedMsgHeader
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.InstrumentType = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // Mirror of ConvertStructToClassInfo, filling the struct for writing back to the file.
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCategory = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgCode = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgLength = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgTimeStamp = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.SegmentId = f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // A new array is allocated for every byte field, because a default struct holds null
            // array references and BlockCopy needs a real destination. The sizes must match the
            // struct's marshalling sizes.
            f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedAgriWatchScripInfo.InfofeedMsgHeader.MsgVersion, 0, 12);

            //										tagInfofeedAgriWatchScripInfo.ScripDetail
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.FTCode = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nFTCode;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btGrade, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Grade, 0, 41);
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btGroup, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Group, 0, 21);
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol = new byte[31];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btSymbol, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Symbol, 0, 31);
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location = new byte[51];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btLocation, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.Location, 0, 51);

            f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceMultiplier = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nPriceMultiplier;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btPriceUnit, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.PriceUnit, 0, 41);
            // ArrivalUnit is written out from the object, as ConvertStructToClassInfo fills it
            // from the file.
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit = new byte[41];
            Buffer.BlockCopy(f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_btArrivalUnit, 0, f_stInfoFeedAgriWatchScripInfo.ScripDetail.ArrivalUnit, 0, 41);
            // Times and the update flag are copied too, so a rewritten slot keeps them.
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nLastUpdateTime;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.CreatiionTime = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nCreatiionTime;
            f_stInfoFeedAgriWatchScripInfo.ScripDetail.UpdateFlag = f_objTickerPlantAgriWatchScripInfo.m_objAgriWatchScripDetail.m_nUpdateFlag;
            return 0;
        }

        /// <summary>
		/// This method cleans up the in-memory cache of the AgriWatch scrip objects
		/// </summary>
		public void CleanUpAgriWatch()
		{
			// Clears only the scrip cache. The DataSet hashtable, the pending keys, the counter
			// and the update times stay, so a later record for a known key adds a row but updates
			// no scrip.
			if (0 != m_objAgriWatchScripHashTable.Count)
			{
				m_objAgriWatchScripHashTable.Clear();
			}
		}

        /// <summary>
        /// This method will put all the AgriWatch Scrip master records to a linked list. 
        /// </summary>
        public short GetAgriWatchScripInfo(CLINKLIST f_objLinkListAgriWatchScripMaster)
        {
            // Rebuilds the caller's list from the scrip cache, one new object per key. They come
            // in hashtable enumeration order, not record-number order.
            CAgriWatchScrip l_objTickerPlantAgriWatchScrip;
            CTickerPlantAgriWatchScripInfo l_objTickerPlantAgriWatchScripInfo;
            IDictionaryEnumerator GetEnum = m_objAgriWatchScripHashTable.GetEnumerator();
            // The caller's list is emptied first, so it holds only the cache contents; an empty
            // cache leaves it empty.
            f_objLinkListAgriWatchScripMaster.DeleteAllNodes();
            while (GetEnum.MoveNext())
            {
                l_objTickerPlantAgriWatchScrip = (CAgriWatchScrip)GetEnum.Value;
                l_objTickerPlantAgriWatchScripInfo = new CTickerPlantAgriWatchScripInfo();
                l_objTickerPlantAgriWatchScrip.GetAgriWatchScrip(l_objTickerPlantAgriWatchScripInfo);
                f_objLinkListAgriWatchScripMaster.AddNode(l_objTickerPlantAgriWatchScripInfo);
            }
            return 0;
        }

	}

    
}
