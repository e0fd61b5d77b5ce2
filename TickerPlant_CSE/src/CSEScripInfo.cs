/*
 * Maps scrip master records for the CSE segment's equity instrument between a binary file of
 * fixed-size records and in-memory objects, and keeps an in-memory index of such records keyed by
 * segment, instrument, FT code and symbol. CGetCSEEQScripFromFile is one shared instance holding
 * one open FileStream. Callers address records by a 1-based position, and each read or write seeks
 * to (position - 1) times the marshalled size of tagInfoFeedCSEEQScripInfo. A read marshals the
 * raw bytes into that structure and copies its fields into a CTickerPlantCSEEQScripInfo, and a
 * write does the reverse. CCSEEQScripDetail stores CCSEEQScrip entries in a Hashtable, numbers new
 * entries from a counter the caller holds, and can copy every entry into a CLINKLIST.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_CSE
{
    /// <summary>
    /// Holds the single file stream used by every record read and write. The constructor is
    /// private, so the instance comes only from GetObj_CGetCSEEQScripFromFile. Each call moves the
    /// stream position, so reads and writes share that position state.
    /// </summary>
    public class CGetCSEEQScripFromFile
    {
        /// <summary>
        /// The single instance, created on the first GetObj call and returned to every later
        /// caller.
        /// </summary>
        private static CGetCSEEQScripFromFile m_objCGetCSEEQScripFromFile;
        /// <summary>
        /// Public, so other code can reach this same stream; a seek made there or here moves the
        /// position for all users.
        /// </summary>
        public System.IO.FileStream l_ReadFileCSEEQ = null;
        /// <summary>
        /// Reused scratch structure; its marshalled size sets the record length of the whole file.
        /// </summary>
        private tagInfoFeedCSEEQScripInfo m_stInfoFeedCSEEQScripInfo;
        /// <summary>
        /// Boxed result of PtrToStructure, kept only until it is cast back into the structure.
        /// </summary>
        private object l_objCSEEQScrip = null;

        private CGetCSEEQScripFromFile()
        {
            // OpenOrCreate creates an empty file when none exists, and on an empty file every read
            // returns -1 until records are written. The relative path resolves against the
            // process's current directory, and a missing folder makes this constructor throw.
            l_ReadFileCSEEQ = new System.IO.FileStream(@"MarketViewTerminalMasters\CSEEQScripMaster.dat", System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite);
        }

        /// <summary>
        /// Creates the instance on first use, so the first call also opens the file. If opening
        /// throws, the exception escapes here and the field stays null, so the next call tries
        /// again.
        /// </summary>
        public static CGetCSEEQScripFromFile GetObj_CGetCSEEQScripFromFile()
        {
            if (m_objCGetCSEEQScripFromFile == null)
            {
                m_objCGetCSEEQScripFromFile = new CGetCSEEQScripFromFile();
            }
            return m_objCGetCSEEQScripFromFile;
        }

        /// <summary>
        /// Reads the record at 1-based position f_longPositionInFile into the caller's object,
        /// which must already hold its header and detail objects with byte arrays at least as long
        /// as each copy. Returns 0 on success and -1 when the file holds no full record at that
        /// position.
        /// </summary>
        public short GetStructureFromFileStream(long f_longPositionInFile, ref CTickerPlantCSEEQScripInfo f_objCTickerPlantCSEEQScripInfo)
        {
            // The record size equals the structure's marshalled size, so any change to its layout
            // moves every record in the file.
            byte[] l_bResult = new byte[System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedCSEEQScripInfo)];
            // Position 1 maps to offset 0. With a record size of 400 bytes, position 3 seeks to (3
            // - 1) * 400 = 800. Position 0 would give a negative offset.
            l_ReadFileCSEEQ.Seek(((f_longPositionInFile - 1) * (l_bResult.Length)), System.IO.SeekOrigin.Begin);
            // Reading at or past the end of the file fills less than a full record, so that case
            // returns -1 instead of marshalling the buffer.
            int l_nBytesRead = l_ReadFileCSEEQ.Read(l_bResult, 0, l_bResult.Length);
            if (l_nBytesRead < l_bResult.Length)
                return -1;

            // Reset before marshalling; until PtrToStructure fills it, the field is used only for
            // its type and size.
            m_stInfoFeedCSEEQScripInfo = new tagInfoFeedCSEEQScripInfo();
            // Unmanaged memory is used because PtrToStructure needs a pointer to the raw bytes.
            // DestroyStructure releases only what the structure's fields point to, so the block
            // itself is freed with FreeCoTaskMem.
            IntPtr l_structPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedCSEEQScripInfo));
            // Copies exactly one record's worth of bytes, so the unmanaged block holds the same
            // bytes the read returned.
            System.Runtime.InteropServices.Marshal.Copy(l_bResult, 0, l_structPtr, System.Runtime.InteropServices.Marshal.SizeOf(m_stInfoFeedCSEEQScripInfo));

            // PtrToStructure returns a boxed object, which the next line casts back into the field
            // so later field reads see the new record.
            l_objCSEEQScrip = System.Runtime.InteropServices.Marshal.PtrToStructure(l_structPtr, m_stInfoFeedCSEEQScripInfo.GetType());
            m_stInfoFeedCSEEQScripInfo = (tagInfoFeedCSEEQScripInfo)l_objCSEEQScrip;
            // Runs while the block is still allocated, which is why it comes before FreeCoTaskMem.
            System.Runtime.InteropServices.Marshal.DestroyStructure(l_structPtr, m_stInfoFeedCSEEQScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_structPtr);

            // Fills the caller's existing object; the ref parameter is left pointing at that same
            // object.
            ConvertStructToClassInfo(m_stInfoFeedCSEEQScripInfo, f_objCTickerPlantCSEEQScripInfo);
            // A short read returns -1 above. A failed seek raises an exception instead of
            // returning an error code.
            return 0;
        }

        /// <summary>
        /// Writes one record at 1-based position f_longPositionInFile, overwriting whatever sits
        /// there; a position past the current end extends the file. It returns 0 on every path that
        /// completes, and failures from marshalling or the stream surface as exceptions.
        /// </summary>
        public short WriteStructureFromFileStream(long f_longPositionInFile, CTickerPlantCSEEQScripInfo f_objCTickerPlantCSEEQScripInfo)
        {
            // A fresh structure for each call, so nothing left from the last read in
            // m_stInfoFeedCSEEQScripInfo reaches the written record.
            tagInfoFeedCSEEQScripInfo stInfoFeedCSEEQScripInfo = new tagInfoFeedCSEEQScripInfo();

            // Builds the structure from the object, giving each byte array a new buffer before
            // copying into it.
            ConvertClassToStructInfo(f_objCTickerPlantCSEEQScripInfo, ref stInfoFeedCSEEQScripInfo);

            // Sized from a new structure, which has the same marshalled size as the filled one, so
            // reads and writes agree on record length.
            byte[] l_bResult = new byte[System.Runtime.InteropServices.Marshal.SizeOf(new tagInfoFeedCSEEQScripInfo())];
            IntPtr l_structPtr = System.Runtime.InteropServices.Marshal.AllocCoTaskMem(System.Runtime.InteropServices.Marshal.SizeOf(stInfoFeedCSEEQScripInfo));
            // fDeleteOld is false because the newly allocated block holds no earlier structure
            // whose fields would need releasing.
            System.Runtime.InteropServices.Marshal.StructureToPtr(stInfoFeedCSEEQScripInfo, l_structPtr, false);

            // Brings the marshalled bytes back into managed memory for FileStream.Write.
            System.Runtime.InteropServices.Marshal.Copy(l_structPtr, l_bResult, 0, l_bResult.Length);
            // Same offset formula as the read path, so a record written at position n is the one
            // read back at position n.
            l_ReadFileCSEEQ.Seek(((f_longPositionInFile - 1) * (l_bResult.Length)), System.IO.SeekOrigin.Begin);
            // Later reads go through this same stream, so a record written here can be read back
            // at once through GetStructureFromFileStream.
            l_ReadFileCSEEQ.Write(l_bResult, 0, l_bResult.Length);

            // DestroyStructure frees only memory referenced by the structure's fields. The
            // AllocCoTaskMem block itself is freed with FreeCoTaskMem.
            System.Runtime.InteropServices.Marshal.DestroyStructure(l_structPtr, stInfoFeedCSEEQScripInfo.GetType());
            System.Runtime.InteropServices.Marshal.FreeCoTaskMem(l_structPtr);
            return 0;
        }

        /// <summary>
        /// Copies every header and scrip detail field from the object into the structure. Numbers
        /// copy by value; text fields go into new byte arrays of fixed length. Each source array
        /// must be at least as long as its copy length, or Buffer.BlockCopy throws. Always returns
        /// 0.
        /// </summary>
        short ConvertClassToStructInfo(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo, ref tagInfoFeedCSEEQScripInfo f_stInfoFeedCSEEQScripInfo)
        {
            //header
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            // The header version is 12 bytes in both the object and the structure.
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion, 0, 12);
            f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

            //Scrip details
            f_stInfoFeedCSEEQScripInfo.ScripDetail.AcceptRate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nAcceptRate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ForeignPercent = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nForeignPercent;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.FTCode = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.HighPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nHighPx;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssueDate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedPrice = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedPrice;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedQty = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedQty;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.LastUpdateTime = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ListingDate = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nListingDate;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.LowPx = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLowPx;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.ParValue = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nParValue;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.PriceTicks = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nPriceTicks;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SectorID = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSectorID;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityStatus = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSecurityStatus;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XC = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXC;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XD = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXD;
            f_stInfoFeedCSEEQScripInfo.ScripDetail.XR = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXR;

            //string copy
            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueType = f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueType;

            // Each text field gets a new array of its fixed length, then exactly that many bytes
            // are copied from the object. For example, DisplaySymbol takes bytes 0 through 25 of
            // m_btDisplaySymbol.
            f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN = new Byte[51];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btISIN, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer = new Byte[51];
            // Issuer copies its full 51 bytes, so m_btIssuer must hold at least 51.
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssuer, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer, 0, 51);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btRemarks, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode = new Byte[11];
            // SecurityCode and SubType are the shortest text fields, at 11 bytes each.
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode, 0, 11);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType = new Byte[11];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSubType, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType, 0, 11);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol, 0, 26);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription = new Byte[101];
            // SymbolDescription is the longest text field at 101 bytes.
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription, 0, 101);

            f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol = new Byte[26];
            Buffer.BlockCopy(f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol, 0, 26);

            return 0;
        }

        /// <summary>
        /// Reverse of ConvertClassToStructInfo: copies the structure's fields into the object's
        /// existing header and detail objects. The byte copies write into the object's own arrays,
        /// which must already exist and be long enough for each length, because nothing is
        /// allocated here. Always returns 0.
        /// </summary>
        short ConvertStructToClassInfo(tagInfoFeedCSEEQScripInfo f_stInfoFeedCSEEQScripInfo, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            //header
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The destination m_btMsgVersion must already hold at least 12 bytes.
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCSEEQScripInfo.InfoFeedMsgHeader.MsgLength;

            //Scrip details
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nAcceptRate = f_stInfoFeedCSEEQScripInfo.ScripDetail.AcceptRate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nForeignPercent = f_stInfoFeedCSEEQScripInfo.ScripDetail.ForeignPercent;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode = f_stInfoFeedCSEEQScripInfo.ScripDetail.FTCode;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nHighPx = f_stInfoFeedCSEEQScripInfo.ScripDetail.HighPx;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssueDate = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueDate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedPrice = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedPrice;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nIssuedQty = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssuedQty;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLastUpdateTime = f_stInfoFeedCSEEQScripInfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nListingDate = f_stInfoFeedCSEEQScripInfo.ScripDetail.ListingDate;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nLowPx = f_stInfoFeedCSEEQScripInfo.ScripDetail.LowPx;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nParValue = f_stInfoFeedCSEEQScripInfo.ScripDetail.ParValue;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nPriceTicks = f_stInfoFeedCSEEQScripInfo.ScripDetail.PriceTicks;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSectorID = f_stInfoFeedCSEEQScripInfo.ScripDetail.SectorID;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nSecurityStatus = f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityStatus;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXC = f_stInfoFeedCSEEQScripInfo.ScripDetail.XC;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXD = f_stInfoFeedCSEEQScripInfo.ScripDetail.XD;
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nXR = f_stInfoFeedCSEEQScripInfo.ScripDetail.XR;

            //string copy
            f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueType = f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueType;                       
            
            // Each copy takes the structure array's full fixed length, so any bytes after the text
            // in that field are copied into the object's array too.
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btDisplaySymbol, 0, 26); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.ISIN, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btISIN, 0, 51);             
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Issuer, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssuer, 0, 51); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.IssueTypeDescription, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btIssueTypeDescription, 0, 26); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Remarks, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btRemarks, 0, 26); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SecurityCode, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSecurityCode, 0, 11); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.ShortSymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btShortSymbol, 0, 26); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SubType, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSubType, 0, 11); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.Symbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol, 0, 26); 
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.SymbolDescription, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbolDescription, 0, 101);             
            Buffer.BlockCopy(f_stInfoFeedCSEEQScripInfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btUniqueSymbol, 0, 26); 
            return 0;
        }

        /// <summary>
        /// Disposes the stream when the instance is finalized. The static field keeps the single
        /// instance reachable, so it is not collected while the process runs.
        /// </summary>
        ~CGetCSEEQScripFromFile()
        {
            if (l_ReadFileCSEEQ != null)
            {
                l_ReadFileCSEEQ.Dispose();
            }
        }
    }

    /// <summary>
    /// In-memory index of scrip records, keyed by the string that CreateKey builds; each value is a
    /// CCSEEQScrip holding one record. This class does not touch the file reader above, and each
    /// instance has its own table.
    /// </summary>
    public class CCSEEQScripDetail
    {
        /// <summary>
        /// Non-generic Hashtable, so values come back as object and are cast to CCSEEQScrip on each
        /// lookup. Keys are unique, so each combination of segment, instrument, FT code and symbol
        /// maps to one entry.
        /// </summary>
        System.Collections.Hashtable m_objCSEEQScripDetailHashTable = new System.Collections.Hashtable();

        /// <summary>
        /// Joins the parts with '|', with the symbol bytes turned into text by
        /// CCommonFunctions.RemoveTrailingNullChar. Segment 5, instrument 1 and FT code 12 give
        /// "5|1|12|" followed by that text. Always sets f_strKey and returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, Byte[] f_btSymbol, ref string f_strKey) 
        {
            f_strKey = f_nSegmentId.ToString() +
                '|' + f_nInstrumentType.ToString() +
                '|' + f_nFTCode.ToString() +
                '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSymbol);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise; callers test for 1.
        /// </summary>
        private short IsKeyExist(string f_strCSEEQcripKey)
        {
            if (!m_objCSEEQScripDetailHashTable.ContainsKey(f_strCSEEQcripKey))
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Inserts a new entry or updates the existing one for the record's key. The key fixes the
        /// CSE segment and equity instrument and takes the record's FT code and symbol. An update
        /// keeps the stored record number; an insert replaces a zero record number with the next
        /// value of the caller's counter. Returns 0 on both paths.
        /// </summary>
        private short AddOrUpdateCSEEQScripDetail(CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo, ref int f_nRecordNo)
        {
            string l_strKey = "";
            CCSEEQScrip l_objCCSEEQScrip;
            CTickerPlantCSEEQScripInfo l_objCTickerPlantCSEEQScripInfo;
            if (-1 == CreateKey(
                (int)tagTickerPlantMsgHeader.enumSegmentID.CSE,
                (int)tagTickerPlantMsgHeader.enumInstumentType.Equity,
                f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nFTCode,
                f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_btSymbol,
                ref l_strKey))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " AddOrUpdateCSEEQScripDetail()",
                    " CreateKey() Failed.", (short)46);
                return -1;
            }

            if (1 == IsKeyExist(l_strKey))//Update
            {
                l_objCCSEEQScrip = (CCSEEQScrip)(m_objCSEEQScripDetailHashTable[l_strKey]);
                if (null != l_objCCSEEQScrip)
                {
                    l_objCTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                    // Reads the stored copy first so its record number can be carried over before
                    // the new data replaces it.
                    l_objCCSEEQScrip.GetCSEEQScrip(l_objCTickerPlantCSEEQScripInfo);
                    // Overwrites the incoming record number with the stored one, so an update
                    // never moves a record to a new slot. The caller's object is changed as a side
                    // effect.
                    f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = l_objCTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo;
                    l_objCCSEEQScrip.UpdateCSEEQScrip(f_objTickerPlantCSEEQScripInfo);
                }
            }
            else//Insert
            {
                l_objCCSEEQScrip = new CCSEEQScrip();
                if (null != l_objCCSEEQScrip)
                {
                    // A nonzero incoming record number is kept as it is. When it is 0, the counter
                    // is pre-incremented and used: with f_nRecordNo at 7, the record gets 8 and
                    // the caller's counter becomes 8. A counter of -1 leaves the record number at
                    // 0 and the counter unchanged.
                    if (0 == f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo && -1 != f_nRecordNo)
                        f_objTickerPlantCSEEQScripInfo.m_objTickerPlantCSEScripDetail.m_nRecordNo = ++f_nRecordNo;
                    l_objCCSEEQScrip.UpdateCSEEQScrip(f_objTickerPlantCSEEQScripInfo);
                    // The key was just found absent, so Add meets no existing entry for it.
                    m_objCSEEQScripDetailHashTable.Add(l_strKey, l_objCCSEEQScrip);
                }
            }
            return 0;
        }

        /// <summary>
        /// Looks up a record by FT code and symbol, with the CSE segment and equity instrument
        /// filled in, and copies the stored record into the caller's object. Returns -1 when no
        /// entry has that key, else 0.
        /// </summary>
        public short GetCSEEQScripDetail(int f_nFTCode, Byte[] f_btSymbol, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            string l_strKey = "";
            CCSEEQScrip l_objCCSEEQScrip = new CCSEEQScrip();
            if (-1 == CreateKey(
                (int)tagTickerPlantMsgHeader.enumSegmentID.CSE,
                (int)tagTickerPlantMsgHeader.enumInstumentType.Equity,
                f_nFTCode,
                f_btSymbol,
                ref l_strKey))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " GetCSEEQScripDetail()",
                    " CreateKey() Failed.", (short)46);
                return -1;
            }

            if (1 == IsKeyExist(l_strKey))
            {
                l_objCCSEEQScrip = (CCSEEQScrip)(m_objCSEEQScripDetailHashTable[l_strKey]);
                if (null != l_objCCSEEQScrip)
                {
                    l_objCCSEEQScrip.GetCSEEQScrip(f_objTickerPlantCSEEQScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup using a key already built by CreateKey. The string must match exactly,
        /// including the '|' separators and the symbol text.
        /// </summary>
        public short GetCSEEQScripDetail(string f_strCSEEQKey, CTickerPlantCSEEQScripInfo f_objTickerPlantCSEEQScripInfo)
        {
            string l_strKey = f_strCSEEQKey;
            CCSEEQScrip l_objCCSEEQScrip = new CCSEEQScrip();
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCCSEEQScrip = (CCSEEQScrip)(m_objCSEEQScripDetailHashTable[l_strKey]);
                if (null != l_objCCSEEQScrip)
                {
                    l_objCCSEEQScrip.GetCSEEQScrip(f_objTickerPlantCSEEQScripInfo);
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Sets f_nRecordposition to the stored entry's m_longPositionInFile and returns 0. When
        /// the key is absent, it returns -1 and leaves f_nRecordposition unchanged.
        /// </summary>
        public short GetCSEEQScripDetail(string f_strCSEEQKey, ref int f_nRecordposition)
        {
            CTickerPlantCSEEQScripInfo l_objTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
            string l_strKey = f_strCSEEQKey;
            CCSEEQScrip l_objCCSEEQScrip = new CCSEEQScrip();
            if (1 == IsKeyExist(l_strKey))
            {
                l_objCCSEEQScrip = (CCSEEQScrip)(m_objCSEEQScripDetailHashTable[l_strKey]);
                if (null != l_objCCSEEQScrip)
                {
                    l_objCCSEEQScrip.GetCSEEQScrip(l_objTickerPlantCSEEQScripInfo);
                    // The position is a long narrowed to int, so values above int.MaxValue do not
                    // fit.
                    f_nRecordposition = (int)l_objCCSEEQScrip.m_longPositionInFile;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Public entry point for adding or updating a record. f_nRecordNo is the caller's running
        /// counter and advances only when a new entry receives a number. Returns -1 only when
        /// AddOrUpdateCSEEQScripDetail does.
        /// </summary>
        public short UpdateCSEEQScripDetail(CTickerPlantCSEEQScripInfo f_objTickerPlantVSEEQScripInfo, ref int f_nRecordNo)
        {
            if (-1 == AddOrUpdateCSEEQScripDetail(f_objTickerPlantVSEEQScripInfo, ref f_nRecordNo))
            {
                CErrorLog.WriteLog("CSEScripInfo.cs", " UpdateCSEEQScripDetail()",
                    " AddOrUpdateCSEEQScripDetail() Failed.", (short)46);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Appends a record for every stored entry to the caller's list, in Hashtable enumeration
        /// order, which follows neither key nor record number. On an empty table the list gets no
        /// nodes. Always returns 0.
        /// </summary>
        public short GetCSEEQDetailRecords(CLINKLIST f_objListCSEEQScripMasterDetail)
        {
            System.Collections.IDictionaryEnumerator l_objCSEEQScripDetailHashTableEnumerator = m_objCSEEQScripDetailHashTable.GetEnumerator();
            CCSEEQScrip l_objCCSEEQScrip;
            CTickerPlantCSEEQScripInfo l_objCTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
            while (l_objCSEEQScripDetailHashTableEnumerator.MoveNext())
            {
                // A new object for each entry, so each list node holds its own record instead of
                // all nodes sharing one.
                l_objCTickerPlantCSEEQScripInfo = new CTickerPlantCSEEQScripInfo();
                // Hashtable values are typed object, hence the cast to CCSEEQScrip.
                l_objCCSEEQScrip = (CCSEEQScrip)l_objCSEEQScripDetailHashTableEnumerator.Value;
                l_objCCSEEQScrip.GetCSEEQScrip(l_objCTickerPlantCSEEQScripInfo);
                if (null != l_objCTickerPlantCSEEQScripInfo)
                {
                    f_objListCSEEQScripMasterDetail.AddNode(l_objCTickerPlantCSEEQScripInfo);
                }
            }
            return 0;
        }
    }
}
