/*
 * Loads international FOREX scrip master records from fixed-size binary files into a CLINKLIST,
 * and passes all other work to two pairs of forward and spot helpers.
 * GetIntlFOREXScripMasterFileInfo reads a file one record at a time. It marshals each block of
 * bytes into a tagInfoFeedIntlFOREXScripInfo struct, and ConvertStructToClassInfo turns that
 * struct into a CTickerPlantIntlFOREXScripInfo node. The other public methods forward to either
 * the main or the temp helper made in the constructor, so the method name decides which pair is
 * used. Temp-named loads and time queries, the ModifyTimeParam methods and the CLINKLIST overloads
 * of GetIntlFOREXFwdScripInfo and GetIntlFOREXSpotScripInfo use the temp pair, while lookups,
 * symbol lists, hash updates, writes and clean-up use the main pair. CreateKey and
 * CheckFileSizeIntegrity use no helper state.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;

using office = Microsoft.Office.Core;

namespace NorbeRa
{
    /// <summary>
    /// Holds no state beyond the four helper objects; apart from the file loader, CreateKey and
    /// CheckFileSizeIntegrity, every public call is passed to one of them.
    /// </summary>
    public class CINTL_FOREXScripInfo
    {
        /// <summary>
        /// Temp pair, kept apart from the main pair so that loads, time adjustments and update-time
        /// queries routed here work on their own instances.
        /// </summary>
        private CINTL_FOREXFwdScripInfo m_objTempINTL_FOREXFwdScripInfo;
        private CINTL_FOREXSpotScripInfo m_objTempINTL_FOREXSpotScripInfo;

        /// <summary>
        /// Main pair, which serves portfolio and exchange-symbol lookups, symbol lists, the
        /// non-Temp loaders, change-record hashes, writes, the main maximum update time and
        /// clean-up.
        /// </summary>
        private CINTL_FOREXFwdScripInfo m_objINTL_FOREXFwdScripInfo;
        private CINTL_FOREXSpotScripInfo m_objINTL_FOREXSpotScripInfo;

        /// <summary>
        /// Builds all four helpers up front, so none of the forwarding methods below needs a null
        /// check on its target.
        /// </summary>
        public CINTL_FOREXScripInfo()
        {
            m_objINTL_FOREXFwdScripInfo = new CINTL_FOREXFwdScripInfo();
            m_objINTL_FOREXSpotScripInfo = new CINTL_FOREXSpotScripInfo();

            m_objTempINTL_FOREXFwdScripInfo = new CINTL_FOREXFwdScripInfo();
            m_objTempINTL_FOREXSpotScripInfo = new CINTL_FOREXSpotScripInfo();
        }


        /// <summary>
        /// Copies the marshalled feed struct into the ticker-plant object field by field, header
        /// first and then scrip detail. Numbers are assigned directly. Byte arrays are copied with
        /// Buffer.BlockCopy into arrays the target must already hold, with fixed counts of 12 for
        /// the version, 21 for each symbol and 65 for the description. If either array is null or
        /// shorter than its count, BlockCopy throws and the caller's catch handles it. Always
        /// returns 0.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedIntlFOREXScripInfo f_stInfoFeedIntlFOREXScripinfo, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;

            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedIntlFOREXScripinfo.InfoFeedMsgHeader.MsgLength;

            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nFTCode = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nLastUpdateTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.LastUpdateTime;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nCreationTime = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.CreationTime;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nUpdateFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.UpdateFlag;
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedIntlFOREXScripinfo.ScripDetail.RealTimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedIntlFOREXScripinfo.ScripDetail.Description, 0, f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_btDescription, 0, 65);
            return 0;

        }


        //load IntlFOREX scrip master file info
        public short GetIntlFOREXScripMasterFileInfo(String f_strFileName, CLINKLIST f_objIntlFOREXScripMasterList)
        {
           // Receives the read stream for the forward or spot master from its accessor; the second
           // stream below is opened by this method for any other file name.
           System.IO.FileStream l_filestreamIntlFOREXScrip = null;
            System.IO.FileStream filestreamIntlFOREXScrip = null;

            object l_objectTemp;
            tagInfoFeedIntlFOREXScripInfo l_stInfoFeedIntlFOREXScripInfo;
            CTickerPlantIntlFOREXScripInfo l_objClientImageIntlFOREXScripInfo;
            // Masters folder taken from global settings; the file name is always joined onto it.
            string strBasePath = CGlobal.m_strMastersPath;

            // Returns 0 when the file was read or the named forward or spot master is absent, and
            // -1 when any step throws. Each record is added to the list as soon as it is parsed,
            // so nodes added before a failure stay in the list.
            try
            {
                //Create Masters directory if it does not exist yet
                if (strBasePath != null && !Directory.Exists(strBasePath))
                {
                    // Runs only for a non-null path. A null path skips creation and then throws at
                    // EndsWith below, which the outer catch turns into -1.
                    Directory.CreateDirectory(strBasePath);
                }
                // Adds a trailing backslash so the file name joins as a child, e.g. a base ending
                // in Masters becomes Masters\ before the file name is added.
                if (!strBasePath.EndsWith("\\"))
                {
                    strBasePath += "\\";
                }
                String filePath = strBasePath + f_strFileName;
                // The forward and spot master names are read through streams taken from their file
                // accessors; any other name is opened straight from disk in the else branch.
                if (f_strFileName == "IntlFOREXFwdScripMaster.dat" || f_strFileName == "IntlFOREXSpotScripMaster.dat")
                {
                    if (f_strFileName == "IntlFOREXFwdScripMaster.dat")
                    {
                        // A missing forward master is not an error: the method returns 0 and
                        // leaves the list as it was.
                        if (!File.Exists(filePath))
                        {
                            return 0;
                        }
                        try
                        {
                            // The stream comes from the accessor's l_ReadFileINTLFOREXFwd property
                            // instead of being opened here, yet the finally block below closes and
                            // disposes it.
                            l_filestreamIntlFOREXScrip = CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd;
                            // Rewinds the stream so parsing starts at the first record, wherever
                            // the stream was last left.
                            l_filestreamIntlFOREXScrip.Seek(0, SeekOrigin.Begin);
                            // Buffer holds exactly one marshalled record, so each Read call asks
                            // for one whole record.
                            Byte[] l_bytesDataIntlFOREXScrip = new Byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];
                            // The loop stops at the first read that does not fill a whole record,
                            // so a trailing partial record in a file whose size is not a multiple
                            // of the record size is not parsed. CheckFileSizeIntegrity tests for
                            // that size rule.
                            while (l_filestreamIntlFOREXScrip.Read(l_bytesDataIntlFOREXScrip, 0, l_bytesDataIntlFOREXScrip.Length) == l_bytesDataIntlFOREXScrip.Length)
                            {
                                // A new struct and node on each pass, so every list entry is a
                                // separate object and no field values carry over from the previous
                                // record.
                                l_stInfoFeedIntlFOREXScripInfo = new tagInfoFeedIntlFOREXScripInfo();
                                l_objClientImageIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                                // Unmanaged block of the struct's marshalled size, used as
                                // staging: the raw bytes are copied in and PtrToStructure lays
                                // them out into the struct's fields.
                                IntPtr purchase = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                                Marshal.Copy(l_bytesDataIntlFOREXScrip, 0, purchase, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                                l_objectTemp = Marshal.PtrToStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                                l_stInfoFeedIntlFOREXScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objectTemp;
                                // DestroyStructure frees any unmanaged memory the marshalled
                                // fields point to. It reads those pointers from the block, so it
                                // has to run before FreeCoTaskMem frees the block itself.
                                Marshal.DestroyStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                                // The return value goes unchecked because ConvertStructToClassInfo
                                // always returns 0; its failures show up only as exceptions.
                                ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripInfo, l_objClientImageIntlFOREXScripInfo);
                                f_objIntlFOREXScripMasterList.AddNode(l_objClientImageIntlFOREXScripInfo);
                                Marshal.FreeCoTaskMem(purchase);
                            }
                        }
                        catch (Exception)
                        {
                            // Any read, marshal or conversion error ends the load with -1; the
                            // finally block still runs before the method returns.
                            return -1;
                        }
                        finally
                        {
                            // Closes the accessor's stream and clears only the local reference;
                            // the accessor's own property is not reset here.
                            if (l_filestreamIntlFOREXScrip != null)
                            {
                                l_filestreamIntlFOREXScrip.Close();
                                l_filestreamIntlFOREXScrip.Dispose();
                                l_filestreamIntlFOREXScrip = null;
                            }
                        }
                    }
                    // Checked separately from the forward branch; for the forward name this test
                    // is false and control falls through to the final return 0.
                    if (f_strFileName == "IntlFOREXSpotScripMaster.dat")
                    {
                        if (!File.Exists(filePath))
                        {
                            return 0;
                        }
                        try
                        {
                            // Mirrors the forward branch, reading from the spot accessor's
                            // l_ReadFileINTLFOREXSpot stream, which the finally block also closes.
                            l_filestreamIntlFOREXScrip = CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot;
                            l_filestreamIntlFOREXScrip.Seek(0, SeekOrigin.Begin);
                            Byte[] l_bytesDataIntlFOREXScrip = new Byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];
                            // Same whole-record loop as the forward branch, so a trailing partial
                            // record is ignored here as well.
                            while (l_filestreamIntlFOREXScrip.Read(l_bytesDataIntlFOREXScrip, 0, l_bytesDataIntlFOREXScrip.Length) == l_bytesDataIntlFOREXScrip.Length)
                            {
                                l_stInfoFeedIntlFOREXScripInfo = new tagInfoFeedIntlFOREXScripInfo();
                                l_objClientImageIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                                IntPtr purchase = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                                Marshal.Copy(l_bytesDataIntlFOREXScrip, 0, purchase, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                                l_objectTemp = Marshal.PtrToStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                                l_stInfoFeedIntlFOREXScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objectTemp;
                                Marshal.DestroyStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                                ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripInfo, l_objClientImageIntlFOREXScripInfo);
                                f_objIntlFOREXScripMasterList.AddNode(l_objClientImageIntlFOREXScripInfo);
                                Marshal.FreeCoTaskMem(purchase);
                            }
                        }
                        catch (Exception)
                        {
                            return -1;
                        }
                        finally
                        {
                            if (l_filestreamIntlFOREXScrip != null)
                            {
                                l_filestreamIntlFOREXScrip.Close();
                                l_filestreamIntlFOREXScrip.Dispose();
                                l_filestreamIntlFOREXScrip = null;
                            }
                        }

                    }
                }
                else
                {
                    // Unlike the forward and spot masters, a missing file with any other name is
                    // created empty, so the read below finds no records and the method returns 0.
                    if (!File.Exists(filePath))
                    {
                        filestreamIntlFOREXScrip = new FileStream(filePath, FileMode.CreateNew);

                        filestreamIntlFOREXScrip.Close();
                        filestreamIntlFOREXScrip.Dispose();
                    }
                    try
                    {
                        // Opened read-only and owned by this method, so the finally block closes
                        // it.
                        filestreamIntlFOREXScrip = new FileStream(filePath, FileMode.Open, FileAccess.Read);

                        Byte[] l_bytesDataIntlFOREXScrip = new Byte[Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))];
                        while (filestreamIntlFOREXScrip.Read(l_bytesDataIntlFOREXScrip, 0, l_bytesDataIntlFOREXScrip.Length) == l_bytesDataIntlFOREXScrip.Length)
                        {
                            l_stInfoFeedIntlFOREXScripInfo = new tagInfoFeedIntlFOREXScripInfo();
                            l_objClientImageIntlFOREXScripInfo = new CTickerPlantIntlFOREXScripInfo();
                            IntPtr purchase = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                            Marshal.Copy(l_bytesDataIntlFOREXScrip, 0, purchase, Marshal.SizeOf(l_stInfoFeedIntlFOREXScripInfo));
                            l_objectTemp = Marshal.PtrToStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                            l_stInfoFeedIntlFOREXScripInfo = (tagInfoFeedIntlFOREXScripInfo)l_objectTemp;
                            Marshal.DestroyStructure(purchase, l_stInfoFeedIntlFOREXScripInfo.GetType());
                            ConvertStructToClassInfo(l_stInfoFeedIntlFOREXScripInfo, l_objClientImageIntlFOREXScripInfo);
                            f_objIntlFOREXScripMasterList.AddNode(l_objClientImageIntlFOREXScripInfo);
                            Marshal.FreeCoTaskMem(purchase);
                        }
                    }
                    catch (Exception)
                    {
                        return -1;
                    }
                    finally
                    {
                        // Not set to null afterwards because the variable goes out of scope when
                        // the method returns.
                        if (filestreamIntlFOREXScrip != null)
                        {
                            filestreamIntlFOREXScrip.Close();
                            filestreamIntlFOREXScrip.Dispose();
                        }
                    }
                }
                // Reached after a successful read in any branch.
                return 0;
            }
            catch (Exception)
            {
                // Catches failures outside the inner try blocks, such as directory creation or a
                // null base path.
                return -1;
            }
        }



        //Create a Key which is used to find a scrip from any of IntlForex Masters
        //The key is built from segment id, instrument type and FT code.
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strIntlFOREXFwdScripKey)
        {
            // Joins the three numbers with '|' in segment, instrument, FT-code order. For example,
            // segment 4, instrument 2 and FT code 1050 give "4|2|1050", and a negative segment
            // keeps its sign, as in "-1|2|1050". Always returns 0, and the key is passed back
            // through the ref argument.
            f_strIntlFOREXFwdScripKey = f_nSegmentId.ToString() + '|' +
       f_nInstrumentType.ToString() + '|' +
       f_nFTCode.ToString();
            return 0;
        }


        //********************************IntlFOREX start*******************************************
        //called to get Fwd scrips in portfolio
        public short GetIntlFOREXFwdScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {

            // Maps only an exact -1 from the helper to -1; any other return value, including other
            // negative codes, becomes 0. The other short-returning lookup, symbol-list and
            // quick-watch wrappers below follow the same rule.
            if (-1 == m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScrip(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST))
            {
                return -1;
            }
            return 0;
        }

        //called to get Fwd scrips from Exchange Symbol
        public short GetIntlFOREXFwdScrip(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // Hands the FT code, byte symbol and caller's object straight to the main forward
            // helper; this class does no lookup of its own.
            if (-1 == m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }



        //called to get spot scrips in portfolio
        public short GetIntlFOREXSpotScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {

            // The CLINKLIST is passed by ref, so the spot helper may fill it or replace it with
            // another list.
            if (-1 == m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScrip(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST))
            {
                return -1;
            }
            return 0;
        }

        //called to get Spot scrips from Exchange Symbol
        public short GetIntlFOREXSpotScrip(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // Calls the same helper method as GetIntlFOREXSpotScripInfo below, so both public
            // entry points give the same result for the same arguments.
            if (-1 == m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        //called to display symbols in SymbolBrwoser
        public short GetIntlFOREXFwdSymbol(ref ArrayList f_strArrayListSymbol)
        {
            // The ArrayList is passed by ref, so the helper may fill it or replace it with a new
            // list.
            if (-1 == m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdSymbol(ref f_strArrayListSymbol))
            {
                return -1;
            }
            return 0;
        }

        //called to display symbols in SymbolBrwoser
        public short GetIntlFOREXSpotSymbol(ref ArrayList f_strArrayListSymbol)
        {
            if (-1 == m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotSymbol(ref f_strArrayListSymbol))
            {
                return -1;
            }
            return 0;
        }

        //called to create instance of Scrip from Exchange Symbol
        public short GetIntlFOREXSpotScripInfo(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }
        //called to create instance of Fwd Scrip from Exchange Symbol
        public short GetIntlFOREXFwdScripforQuickWatch(string f_strExchangeSymbol, Byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // Both the string and the byte-array form of the symbol go to the helper; this class
            // does not check that they match.
            if (-1 == m_objINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripforQuickWatch(f_strExchangeSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }
        //called to create instance of Spot Scrip from Exchange Symbol
        public short GetIntlFOREXSpotScripforQuickWatch(string f_strSymbol, Byte[] f_btExchangeSymbol, CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            if (-1 == m_objINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripforQuickWatch(f_strSymbol, f_btExchangeSymbol, f_objTickerPlantIntlFOREXScripInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 when the length is a whole multiple of one marshalled record and -1 otherwise.
        /// A zero-length file passes, a file of three records passes, and three records plus one
        /// byte fails.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedIntlFOREXScripInfo))) == 0)
            {
                return 0;
            }
            return -1;
        }

        public short GetIntlFOREXFwdScripInfo(CLINKLIST f_objLinkListIntlFOREXFwdScripMaster)
        {
            // Unlike the lookups above, the CLINKLIST overloads use the temp helpers and return
            // their code unchanged, without mapping it to -1 or 0.
            return m_objTempINTL_FOREXFwdScripInfo.GetIntlFOREXFwdScripInfo(f_objLinkListIntlFOREXFwdScripMaster);
        }

        public short GetIntlFOREXSpotScripInfo(CLINKLIST f_objLinkListIntlFOREXSpotScripMaster)
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetIntlFOREXSpotScripInfo(f_objLinkListIntlFOREXSpotScripMaster);
        }


        /// <summary>
        /// Read from the temp forward helper; this is separate from the main-pair maximum returned
        /// by GetIntlFOREXFwdMaxLastUpdateTime.
        /// </summary>
        public int GetTempIntlFOREXFwdMaxLastUpdateTime()
        {
            return m_objTempINTL_FOREXFwdScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempIntlFOREXFwdMinLastUpdateTime()
        {
            return m_objTempINTL_FOREXFwdScripInfo.GetMinLastUpdateTime();
        }

        /// <summary>
        /// Spot temp range, queried the same way as the forward pair above.
        /// </summary>
        public int GetTempIntlFOREXSpotMaxLastUpdateTime()
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetMaxLastUpdateTime();
        }
        public int GetTempIntlFOREXSpotMinLastUpdateTime()
        {
            return m_objTempINTL_FOREXSpotScripInfo.GetMinLastUpdateTime();   
        }

        /// <summary>
        /// Loads into the main forward helper; LoadTempIntlFOREXFwdScripMasterFileInfo loads the
        /// same kind of list into the temp helper, so the caller picks the target by method name.
        /// </summary>
        public short LoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objINTL_FOREXFwdScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType));
        }

        /// <summary>
        /// Adjusts timing on the temp forward helper only; the main helper is left alone.
        /// </summary>
        public short ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objTempINTL_FOREXFwdScripInfo.ModifyTimeParamForDownLoadIntlFOREXFwdScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType));
        }

        /// <summary>
        /// Change-record hash update goes to the main forward helper.
        /// </summary>
        public short AddInChangeIntlFOREXFwdRecordsHash(CLINKLIST f_objIntlFOREXFwdScripMasterList)
        {
            return (m_objINTL_FOREXFwdScripInfo.AddInChangeRecordsHash(f_objIntlFOREXFwdScripMasterList));
        }



        /// <summary>
        /// Loads into the main spot helper, as opposed to LoadTempIntlFOREXSpotScripMasterFileInfo
        /// below.
        /// </summary>
        public short LoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objINTL_FOREXSpotScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType));
        }

        /// <summary>
        /// Temp spot load, which pairs with the temp ModifyTimeParam and update-time methods.
        /// </summary>
        public short LoadTempIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objTempINTL_FOREXSpotScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType));
        }

        public short LoadTempIntlFOREXFwdScripMasterFileInfo(CLINKLIST f_objIntlFOREXfwdScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objTempINTL_FOREXFwdScripInfo.LoadIntlFOREXScripMasterFileInfo(f_objIntlFOREXfwdScripMasterList, f_enumTransferType));
        }

        /// <summary>
        /// Adjusts timing on the temp spot helper only.
        /// </summary>
        public short ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(CLINKLIST f_objIntlFOREXSpotScripMasterList, CCommonConstants.TransferType f_enumTransferType)
        {
            return (m_objTempINTL_FOREXSpotScripInfo.ModifyTimeParamForDownLoadIntlFOREXSpotScripMasterFileInfo(f_objIntlFOREXSpotScripMasterList, f_enumTransferType));
        }

        /// <summary>
        /// Spot counterpart of AddInChangeIntlFOREXFwdRecordsHash, working on the main spot helper.
        /// </summary>
        public short AddInChangeInlFOREXSpotRecordsHash(CLINKLIST f_objIntlFOREXSpotScripMasterList)
        {
            return (m_objINTL_FOREXSpotScripInfo.AddInChangeRecordsHash(f_objIntlFOREXSpotScripMasterList));
        }


        /// <summary>
        /// Writes go through the main helpers only; this class gives the temp pair no write path.
        /// </summary>
        public short WriteIntlFOREXFwdScrip()
        {
            return (m_objINTL_FOREXFwdScripInfo.WriteIntlFOREXFwdScrip());

        }

        public short WriteIntlFOREXSpotScrip()
        {
            return (m_objINTL_FOREXSpotScripInfo.WriteIntlFOREXSpotScrip());
        }


        /// <summary>
        /// Maximum update time of the main forward helper, separate from the Temp query above.
        /// </summary>
        public int GetIntlFOREXFwdMaxLastUpdateTime()
        {
            return (m_objINTL_FOREXFwdScripInfo.GetMaxLastUpdateTime());
        }
        public int GetIntlFOREXSpotMaxLastUpdateTime()
        {
            return (m_objINTL_FOREXSpotScripInfo.GetMaxLastUpdateTime());
        }

        //FunctionCleanUp
        public void CleanUpFwd()
        {
            // Clean-up acts only on the main helpers; this class never cleans the temp pair.
            m_objINTL_FOREXFwdScripInfo.CleanUp();
        }
        internal void CleanUpSpot()
        {
           m_objINTL_FOREXSpotScripInfo.CleanUp();
        }

    }
}
