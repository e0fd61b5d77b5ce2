/*
 * Reads fixed-size binary contract records from CommodityContractInfoMaster.dat in the terminal's
 * MarketViewTerminalMasters folder into a CLINKLIST, then indexes them in memory.
 * GetContractInfoMasterFileInfo fills the list, and that list must then be passed to
 * LoadContractInfoMasterFileInfo. The load builds a key-to-expiry-date table, three LME symbol
 * lists and a BSEEQ group name list, and tracks the greatest last update time. The static
 * CreateKeyFor* methods build the keys, so callers can use them to form the string that
 * GetContractMasterInfo looks up. GetArrayList copies the collected names out, and Cleanup empties
 * the table and the lists.
 */
using System;
using System.IO;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;

namespace TickerPlant_Global
{
	/// <summary>
	/// contain data member and methods at client side which are related contract info master file 
	/// infomation .
	/// </summary>
    public class CContractInfoMaster
    {

      
        private System.Collections.Hashtable m_objUpdatedKeyHashTable = new System.Collections.Hashtable();//to record the updated key records
        //contain all unique key and expiry date
        private System.Collections.Hashtable   m_objContractInfoHashTable;
        //contain max maxupdate time calculated from updated record.
        private int m_nMaxLastUpdatetime;

        //to keep track of LME symbol code descriptoin.
        private System.Collections.ArrayList m_objArrayListLMEMetalSymbol = new System.Collections.ArrayList();
        /// <summary>
        /// Each LME list holds distinct symbol strings in first-seen order, because the load checks
        /// Contains before each Add.
        /// </summary>
        private System.Collections.ArrayList m_objArrayListLMEPlasticSymbol = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objArrayListLMESteelSymbol = new System.Collections.ArrayList();
        //to keep track of BSEEQ group name.
        private System.Collections.ArrayList m_objArrayListBSEEQGroupName = new System.Collections.ArrayList();

        /// <summary>
        /// Only the contract table is created here; the other collections are created where they
        /// are declared.
        /// </summary>
        public CContractInfoMaster()
		{
            m_objContractInfoHashTable = new System.Collections.Hashtable();
		}

		#region Public Property
		///<summary>
		/// property returns the maximum last update time.
		///</summary>
		public int ContractInfoMasterMaxLastUpdateTime
		{
			get
			{
				// Starts at 0 and is only raised by LoadContractInfoMasterFileInfo; Cleanup does
				// not reset it, so a reload after Cleanup can only keep or raise it.
				return m_nMaxLastUpdatetime;
			}
		}
		#endregion

        /// <summary>
        /// Function to Get the contract info details from the file.
        /// </summary>
        public short GetContractInfoMasterFileInfo(CLINKLIST f_objContractInfoMasterList)
        {
            FileStream objContractInfoMasterFileStream;
            object objItem;
            tagTerminalContractInfoMasterInfo stContractInfoMaster = new tagTerminalContractInfoMasterInfo();
            CTerminalContractInfoMasterInfo objContractInfoMasterInfo;

            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";
            // The folder is created on first use so the file checks below have a directory to work
            // in.
            if ((strPath != null) && !Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
            }
            if (!strPath.EndsWith("\\"))
            {
                strPath += "\\";
            }

            string strFile = strPath + "CommodityContractInfoMaster.dat";
            // A missing file is created empty, so the open below succeeds; an empty file yields no
            // records, the list is left untouched and the method still returns 0.
            if (!File.Exists(strFile))
            {
                objContractInfoMasterFileStream = new FileStream(strFile, FileMode.CreateNew);
                objContractInfoMasterFileStream.Close();
            }

            objContractInfoMasterFileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read);
            BinaryReader objBinaryReader = new BinaryReader(objContractInfoMasterFileStream);

            // One record is exactly the marshalled size of the struct, so the file must be a plain
            // run of records in that layout; each Read below asks for one record's worth of bytes.
            int nStructSize = Marshal.SizeOf(stContractInfoMaster);
            byte[] btBuffer = new byte[nStructSize];
            // The loop stops when Read returns 0 at end of file.
            while (objContractInfoMasterFileStream.Read(btBuffer, 0, btBuffer.Length) > 0)
            {
                stContractInfoMaster = new tagTerminalContractInfoMasterInfo();
                objContractInfoMasterInfo = new CTerminalContractInfoMasterInfo();
                // The bytes are placed in unmanaged memory so PtrToStructure can build the struct
                // by its marshalling layout; DestroyStructure frees memory owned by marshalled
                // fields, and the FreeCoTaskMem call after AddNode frees the block itself.
                IntPtr ptrContractInfo = Marshal.AllocCoTaskMem(nStructSize);
                Marshal.Copy(btBuffer, 0, ptrContractInfo, nStructSize);
                objItem = Marshal.PtrToStructure(ptrContractInfo, stContractInfoMaster.GetType());
                stContractInfoMaster = (tagTerminalContractInfoMasterInfo)objItem;
                Marshal.DestroyStructure(ptrContractInfo, stContractInfoMaster.GetType());

                //Convert the structure to corresponding class data member ...
                ConvertStructToClassInfo(stContractInfoMaster, objContractInfoMasterInfo);

                // A new class object is made for every record, so list nodes never share field
                // storage.
                f_objContractInfoMasterList.AddNode(objContractInfoMasterInfo);

                Marshal.FreeCoTaskMem(ptrContractInfo);
            }

            // BinaryReader.Close also closes the underlying FileStream, so the second Close has
            // nothing more to release.
            objBinaryReader.Close();
            objContractInfoMasterFileStream.Close();
            return 0;
        }

        ///<summary>
        /// to convert structure contains Contract Info Master file entries 
        /// to the corresponding class 
        ///</summary>
        private short ConvertStructToClassInfo(tagTerminalContractInfoMasterInfo f_stTerminalContractInfoMasterInfo, CTerminalContractInfoMasterInfo f_objTickerPlantContractInfoMaster)
        {
            // Scalar fields are copied one by one; the two byte arrays copy exactly 21 bytes each,
            // so both the struct arrays and the class arrays m_btExchnageSymbol and
            // m_btReservedBytes must hold at least 21 bytes or Buffer.BlockCopy throws.
            f_objTickerPlantContractInfoMaster.m_nContractType = f_stTerminalContractInfoMasterInfo.ScripDetail.ContractType;
            f_objTickerPlantContractInfoMaster.m_nExpiryDate = f_stTerminalContractInfoMasterInfo.ScripDetail.ExpiryDate;
            f_objTickerPlantContractInfoMaster.m_nFTCode = f_stTerminalContractInfoMasterInfo.ScripDetail.FTCode;
            f_objTickerPlantContractInfoMaster.m_nIdentifierOfTheUnderlying = f_stTerminalContractInfoMasterInfo.ScripDetail.IdentifierOfTheUnderlying;
            f_objTickerPlantContractInfoMaster.m_nInstrumentType = f_stTerminalContractInfoMasterInfo.ScripDetail.InstrumentType;
            f_objTickerPlantContractInfoMaster.m_nSegmentId = f_stTerminalContractInfoMasterInfo.ScripDetail.SegmentId;
            f_objTickerPlantContractInfoMaster.m_nLastUpdateTime = f_stTerminalContractInfoMasterInfo.ScripDetail.LastUpdateTime;
            Buffer.BlockCopy(f_stTerminalContractInfoMasterInfo.ScripDetail.ExchnageSymbol, 0, f_objTickerPlantContractInfoMaster.m_btExchnageSymbol, 0, 21);
            Buffer.BlockCopy(f_stTerminalContractInfoMasterInfo.ScripDetail.ReservedBytes, 0, f_objTickerPlantContractInfoMaster.m_btReservedBytes, 0, 21);
            return 0;
        }

        /// <summary>
        /// Load all contract info records into hash table and collect LME symbols and BSEEQ group names.
        /// </summary>
        /// <param name="f_objContractInfoMasterList">contains all contract info records in link list.</param>
        /// <returns>-1 when failed, 0 when success</returns>
        public short LoadContractInfoMasterFileInfo(CLINKLIST f_objContractInfoMasterList)
        {
            CTerminalContractInfoMasterInfo objContractInfoMasterInfo = null;
            // The list is walked exactly GetNoOfNodes times through GetNextNode, and every record
            // feeds the key table, the name lists and the max update time.
            int nNoOfNodes = f_objContractInfoMasterList.GetNoOfNodes();
            string strContractInfoKey = "";
            string strSymbol;

            for (int nLoopCounter = 0; nLoopCounter < nNoOfNodes; nLoopCounter++)
            {
                objContractInfoMasterInfo = (CTerminalContractInfoMasterInfo)f_objContractInfoMasterList.GetNextNode();

                // Only segments 2, 9 and 4 build a key; for others the key stays empty, so their
                // records do not overwrite the expiry of the contract read before them.
                strContractInfoKey = "";
                // Segment 2 keys use the underlying identifier, 9 the exchange symbol and 4 the
                // reserved bytes; segments 7 and 3 only collect names. For example, a segment 2
                // record with instrument type 1, FT code 10, underlying 55 and contract type 3
                // gets the key "2|1|10|55|3".
                switch (objContractInfoMasterInfo.m_nSegmentId)
                {
                    case 2: //MCX
                        if (-1 == CreateKeyForMCX(objContractInfoMasterInfo.m_nSegmentId, objContractInfoMasterInfo.m_nInstrumentType,
                                                  objContractInfoMasterInfo.m_nFTCode, objContractInfoMasterInfo.m_nIdentifierOfTheUnderlying,
                                                  objContractInfoMasterInfo.m_nContractType, ref strContractInfoKey))
                        {
                            // A key builder returning -1 stops the load at once; records already
                            // handled stay in the table and lists.
                            return -1;
                        }
                        break;
                    case 9: //NCDEX
                        if (-1 == CreateKeyForNCDEX(objContractInfoMasterInfo.m_nSegmentId, objContractInfoMasterInfo.m_nInstrumentType,
                                                    objContractInfoMasterInfo.m_nFTCode, objContractInfoMasterInfo.m_btExchnageSymbol,
                                                    objContractInfoMasterInfo.m_nContractType, ref strContractInfoKey))
                        {
                            return -1;
                        }
                        break;
                    case 4: //NSE
                        if (-1 == CreateKeyForNSE(objContractInfoMasterInfo.m_nSegmentId, objContractInfoMasterInfo.m_nInstrumentType,
                                                  objContractInfoMasterInfo.m_nFTCode, objContractInfoMasterInfo.m_btReservedBytes,
                                                  objContractInfoMasterInfo.m_nContractType, ref strContractInfoKey))
                        {
                            return -1;
                        }
                        break;
                    case 7: //LME
                        // The symbol bytes become a string through RemoveTrailingNullChar before
                        // the duplicate check, so the lists hold strings, not byte arrays.
                        strSymbol = CCommonFunctions.RemoveTrailingNullChar(objContractInfoMasterInfo.m_btExchnageSymbol);
                        // LME instrument types other than 1, 2 and 3 add no symbol.
                        switch (objContractInfoMasterInfo.m_nInstrumentType)
                        {
                            case 1: //metal
                                if (!m_objArrayListLMEMetalSymbol.Contains(strSymbol))
                                {
                                    m_objArrayListLMEMetalSymbol.Add(strSymbol);
                                }
                                break;
                            case 2: //plastic
                                if (!m_objArrayListLMEPlasticSymbol.Contains(strSymbol))
                                {
                                    m_objArrayListLMEPlasticSymbol.Add(strSymbol);
                                }
                                break;
                            case 3: //steel
                                if (!m_objArrayListLMESteelSymbol.Contains(strSymbol))
                                {
                                    m_objArrayListLMESteelSymbol.Add(strSymbol);
                                }
                                break;
                        }
                        break;
                    case 3: //BSEEQ
                        // Only BSEEQ instrument type 1 records contribute a group name, taken from
                        // the reserved bytes rather than the exchange symbol.
                        if (objContractInfoMasterInfo.m_nInstrumentType == 1)
                        {
                            strSymbol = CCommonFunctions.RemoveTrailingNullChar(objContractInfoMasterInfo.m_btReservedBytes);
                            if (!m_objArrayListBSEEQGroupName.Contains(strSymbol))
                            {
                                m_objArrayListBSEEQGroupName.Add(strSymbol);
                            }
                        }
                        break;
                }

                //pick out the max last update time .
                if (m_nMaxLastUpdatetime < objContractInfoMasterInfo.m_nLastUpdateTime)
                {
                    // Every record counts here whatever its segment, so LME and BSEEQ rows can
                    // raise the maximum too.
                    m_nMaxLastUpdatetime = objContractInfoMasterInfo.m_nLastUpdateTime;
                }

                // A repeated key is overwritten, so the last record with that key sets its expiry;
                // Add is used only for new keys because Hashtable.Add throws on a key already
                // present.
                if ((short)BoolValue.BOOL_YES == IsKeyExist(strContractInfoKey))
                {
                    m_objContractInfoHashTable[strContractInfoKey] = objContractInfoMasterInfo.m_nExpiryDate;
                }
                else
                {
                    m_objContractInfoHashTable.Add(strContractInfoKey, objContractInfoMasterInfo.m_nExpiryDate);
                }
            }
            return 0;
        }

        /// <summary>
        /// Function to get the LME symbols or BSEEQ group names for the given segment and instrument type.
        /// </summary>
        public short GetArrayList(int f_nSegmentID, int f_nInstrumentType, ref ArrayList f_objArrayList)
        {
            // Names are appended with AddRange, so the caller's list must be non-null and keeps
            // its existing items; any other segment or instrument type adds nothing and still
            // returns 0.
            switch (f_nSegmentID)
            {
                case 3: //BSEEQ
                    if (f_nInstrumentType == 1)
                    {
                        f_objArrayList.AddRange(m_objArrayListBSEEQGroupName);
                    }
                    break;
                case 7: //LME
                    switch (f_nInstrumentType)
                    {
                        case 1:
                            f_objArrayList.AddRange(m_objArrayListLMEMetalSymbol);
                            break;
                        case 2:
                            f_objArrayList.AddRange(m_objArrayListLMEPlasticSymbol);
                            break;
                        case 3:
                            f_objArrayList.AddRange(m_objArrayListLMESteelSymbol);
                            break;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Function to get the expiry date for the given contract key.
        /// </summary>
        /// <returns>-1 when key not found, 0 when successful.</returns>
        public short GetContractMasterInfo(string f_strKey, ref int f_nExpiryDate)
        {
            // On a miss the method returns -1 and leaves f_nExpiryDate unchanged; the key must be
            // built by the same CreateKeyFor* method the load used for that segment.
            if ((short)BoolValue.BOOL_YES == IsKeyExist(f_strKey))
            {
                f_nExpiryDate = (int)m_objContractInfoHashTable[f_strKey];
            }
            else
            {
                return -1;
            }
            return 0;
        }

 #region Common , Public , Private Methods
        /// <summary>
        /// Function to check whether entry exist in the hash table.
        /// </summary>
        /// <param name="f_strContractInfoKey">key to find in the hash table</param>
        /// <returns>YES or NO</returns>
        private short IsKeyExist(string f_strContractInfoKey)
        {
            // Hashtable.ContainsKey throws ArgumentNullException on a null key, so a null key
            // passed to GetContractMasterInfo throws instead of returning -1.
            if (!m_objContractInfoHashTable.ContainsKey(f_strContractInfoKey))
                return (short)(BoolValue.BOOL_NO);
            else
                return (short)(BoolValue.BOOL_YES);
        }

        //Key : Segment | Instrument Type | FT Code | Id of underlying | Contract Type
        public static short CreateKeyForMCX(int f_nSegmentId,
                                    int f_nInstType,
                                    int f_nFTCode,
                                    int f_nIdofUnderlying,
                                    int f_nContractType,
                                    ref string f_strMCXKey)
        {
            // Fields are joined with '|' in a fixed order; for example segment 2, instrument 1, FT
            // code 10, underlying 55 and contract type 3 give "2|1|10|55|3".
            f_strMCXKey = f_nSegmentId.ToString() + '|' +
                            f_nInstType.ToString() + '|' +
                            f_nFTCode.ToString() + '|' +
                            f_nIdofUnderlying.ToString() + '|' + f_nContractType.ToString();
            return 0;
        }
        public static short CreateKeyForACE(int f_nSegmentId,
                                    int f_nInstrumentType,
                                    int f_nFTCode,
                            byte[] f_btSymbol,
                        byte[] f_btUniqueIdentifier,
                            int f_nContractType,
                          ref string f_strACEKey)
        {
            // The ACE key order is segment, instrument type, FT code, unique identifier and then
            // symbol, with both byte arrays turned into strings by RemoveTrailingNullChar; for
            // example segment 5, instrument 1, FT code 2, identifier "X1" and symbol "AB" give
            // "5|1|2|X1|AB".
            f_strACEKey = f_nSegmentId.ToString() + '|' +
                            f_nInstrumentType.ToString() + '|' +
                            f_nFTCode.ToString() + '|' +
                  CCommonFunctions.RemoveTrailingNullChar(f_btUniqueIdentifier) + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);

            return 0;
        }
        //Key : Segment | Instrument Type | FT Code | Symbol | Contract Type

        public static  short CreateKeyForNCDEX(int f_nSegmentId,
                        int f_nInstrumentType,
                        int f_nFTCode, byte[] f_btSymbol,
                        int f_nContractType,
                        ref string f_strNCDEXKey)
        {
            // For example segment 9, instrument type 2, FT code 4, symbol bytes reading "ABC" and
            // contract type 1 give "9|2|4|ABC|1".
            f_strNCDEXKey = f_nSegmentId.ToString() + '|' +
                       f_nInstrumentType.ToString() + '|' +
                       f_nFTCode.ToString() + '|' +
                       CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' +
                        f_nContractType.ToString();
            return 0;
        }
        //Key : Segment | Instrument Type | FT Code | Instrument Name | Contract Type
        public static short CreateKeyForNSE(int f_nSegmentId, 
                        int f_nInstrumentType,
                        int f_nFTCode, byte[] f_btInstrumentName,
                        int f_nContractType,
                        ref string f_strNSEKey)
        {
            // The instrument name comes from the caller's byte array; the load passes the record's
            // reserved bytes here, so lookups must pass the same bytes to match.
            f_strNSEKey = f_nSegmentId.ToString() + '|' +
                f_nInstrumentType.ToString() + '|' +
                f_nFTCode.ToString() + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentName) + '|' +
                f_nContractType.ToString();
            return 0;
        }
       

        /// <summary>
        /// Function clean up memory...
        /// </summary>
		public short Cleanup()
		{
			// Clears the key table and every name list but leaves the max last update time;
			// reloading needs a new call to LoadContractInfoMasterFileInfo with a filled list.
			m_objContractInfoHashTable.Clear();
            //also release the memory allocated to the LME , BSEEQ scripts.
            m_objArrayListLMEMetalSymbol.Clear();
            m_objArrayListLMEPlasticSymbol.Clear();
            m_objArrayListLMESteelSymbol.Clear();
            m_objArrayListBSEEQGroupName.Clear();
            return 0;
		}
		#endregion
    }
}
