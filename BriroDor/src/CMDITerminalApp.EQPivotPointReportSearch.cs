/*
 * Expands an index portfolio entry into the scrip keys of the index's constituents and adds them
 * to the pivot point report form's key collection. The portfolio header's segment id selects one
 * of three data sources: BSE for 3, NSE for 4 and MCXSE for 34. Each branch fetches the linked
 * FTCode list for the portfolio's index FTCode, looks up each constituent scrip, and builds a key
 * with that segment's CreateKey. Each key is added only when not already present. The method
 * returns -1 on the first failure, and keys added before it stay in the collection.
 */
using System;
using System.Windows.Forms;
using System.Text;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using System.Data;
using System.Configuration.Install;
namespace BriroDor
{
    public partial class CMDITerminalApp : Form
    {
        /// <summary>
        /// Returns 0 on success and -1 on failure. Any other segment id, an instrument type that
        /// does not match its branch, or an index FTCode of 0 adds nothing and still returns 0.
        /// </summary>
        private short PredefinedPortFolioSearch(CFrmEQPivotPointReport f_objFrmPivotPointReport, CTickerPlantPortFolioInfo f_objLorvaDexPortFolioInfo)
        {
            int l_nSegmentId = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            int l_nInstrumentType = f_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            // Shared by all branches and iterations; each CreateKey call overwrites it through ref
            // before it is used.
            string l_szKey = "";
            switch (l_nSegmentId)
            {
                // Segment 3 expands only when the instrument type is 1 and an index FTCode is set.
                case 3:
                    if (l_nInstrumentType == 1 && f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                    {
                        CLINKLIST l_objGarnoTecFTCodeLinkMasterList = new CLINKLIST();
                        if (-1 == m_objBSEDataInfo.GetGarnoTecFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objGarnoTecFTCodeLinkMasterList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetGarnoTecFTCodeLinkMasterList() Failed .", 1);
                            return (-1);
                        }
                        // Checked separately because the list is passed by ref and the call may
                        // leave it null even when it does not return -1.
                        if (null == l_objGarnoTecFTCodeLinkMasterList)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "l_objGarnoTecFTCodeLinkMasterList null found .", 1);
                            return (-1);
                        }
                        // Each node is cast to the segment's master info type, so a node of
                        // another type throws InvalidCastException.
                        for (Int32 i = 0; i < l_objGarnoTecFTCodeLinkMasterList.GetNoOfNodes(); i++)
                        {
                            Int32 l_nFTCode = ((CTerminalGarnoTecFTCodeMasterInfo)(l_objGarnoTecFTCodeLinkMasterList.GetNode(i))).m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode;
                            // Filled by GetBSEEQScrip through ref, but not read afterwards.
                            Int16 l_nMarketType = 0;                            
                            CTickerPlantBSEEQScripInfo l_objLorvaDexBSEEQScripInfo = new CTickerPlantBSEEQScripInfo();
                            // A failed lookup for any one constituent aborts the whole search,
                            // even if other constituents would have resolved.
                            if (-1 == m_objBSEDataInfo.GetBSEEQScrip(l_nFTCode, ref l_nMarketType, ref l_objLorvaDexBSEEQScripInfo))
                            {
                                CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PredefinedPortFolioSearch()", "GetBSEEQScrip() Failed .", 1);
                                return (-1);
                            }
                            // The key is built from the scrip's own header segment and instrument
                            // type, not the portfolio's. A CreateKey failure returns -1 without
                            // writing a log entry.
                            if (-1 == CBSEEQMarketPictureInfo.CreateKey(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nFTCode, ref l_szKey))
                            {
                                return (-1);
                            }
                            // Keeps each key once, so a constituent listed twice or already added
                            // from another portfolio adds nothing more.
                            if (!f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szKey))
                            {                               
                                f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                         
                            }
                        }
                    }
                    break;
                case 4:
                    // Segment 4 uses the same condition as segment 3: instrument type 1 and a
                    // nonzero index FTCode.
                    if (l_nInstrumentType == 1 && f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                    {
                        CLINKLIST l_objNSEIndexFTCodeLinkMasterList = new CLINKLIST();
                        if (-1 == m_objNSEDataInfo.GetNSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objNSEIndexFTCodeLinkMasterList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetNSEIndexFTCodeLinkMasterList() Failed .", 1);
                            return (-1);
                        }
                        if (null == l_objNSEIndexFTCodeLinkMasterList)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objNSEIndexFTCodeLinkMasterList null found .", 1);
                            return (-1);
                        }
                        for (Int32 i = 0; i < l_objNSEIndexFTCodeLinkMasterList.GetNoOfNodes(); i++)
                        {

                            Int32 l_nFTCode = ((CTerminalNSEIndexFTCodeMasterInfo)(l_objNSEIndexFTCodeLinkMasterList.GetNode(i))).m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode;
                            // The series is declared inside the loop, so each constituent starts
                            // from the portfolio's series. A fixed portfolio series applies to
                            // every constituent. When it is empty, each constituent gets its own
                            // series from the NSE data.
                            string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                            // This zeroed 3-byte buffer is passed as the series only if the series
                            // string ends up null.
                            byte[] l_btSeries = new byte[3];
                            if (l_szSeries == "")
                            {
                                m_objNSEDataInfo.GetNSEEquitySeries(l_nFTCode, ref l_szSeries);
                            }
                            if (l_szSeries != null)
                            {
                                // Replaces the buffer with one sized to the string, so a series
                                // such as "EQ" yields 2 bytes rather than 3.
                                l_btSeries = Encoding.ASCII.GetBytes(l_szSeries);
                            }

                            CTickerPlantNSEEQScripInfo l_objLorvaDexNSEEQScripInfo = new CTickerPlantNSEEQScripInfo();
                            // The return value is ignored. Whether the scrip was found is judged
                            // below by the FTCode in the filled object.
                            m_objNSEDataInfo.GetNSEEQScrip(l_nFTCode, l_btSeries, (byte)0, ref l_objLorvaDexNSEEQScripInfo);

                            // A scrip that was not found keeps FTCode 0 and is skipped silently,
                            // unlike the BSE branch, which aborts.
                            if (l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                            {
                                // The key includes the scrip's own series bytes and the byte value
                                // of 'N' as its last field.
                                if (-1 == CNSEEQTouchlineDetail.CreateKey(l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexNSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objLorvaDexNSEEQScripInfo.m_objScripDetail.m_btSeries, Convert.ToByte('N'), ref l_szKey))
                                {
                                    return (-1);
                                }
                                if (!f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szKey))
                                {                                   
                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);
                                  
                                }
                            }
                        }
                    }
                    break;
                case 34:
                    // Segment 34 expands only when the instrument type is 3, not 1 as in the other
                    // two branches, and an index FTCode is set.
                    if (l_nInstrumentType == 3 && f_objLorvaDexPortFolioInfo.m_nIndexFTCode != 0)
                    {
                        CLINKLIST l_objMCXSEIndexFTCodeLinkMasterList = new CLINKLIST();
                        if (-1 == m_objMCXSEDataInfo.GetMCXSEIndexFTCodeLinkMasterList(f_objLorvaDexPortFolioInfo.m_nIndexFTCode, ref l_objMCXSEIndexFTCodeLinkMasterList))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "GetMCXSEIndexFTCodeLinkMasterList() Failed .", 1);
                            return (-1);
                        }
                        if (null == l_objMCXSEIndexFTCodeLinkMasterList)
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_PREDEFINED_MARKETWATCH_APP, "PortFolioSearch()", "l_objMCXSEIndexFTCodeLinkMasterList null found .", 1);
                            return (-1);
                        }
                        for (Int32 i = 0; i < l_objMCXSEIndexFTCodeLinkMasterList.GetNoOfNodes(); i++)
                        {
                            // The FTCode is read directly from the node, with no nested detail
                            // object.
                            Int32 l_nFTCode = ((CTerminalMCXSEIndexFTCodeMasterInfo)(l_objMCXSEIndexFTCodeLinkMasterList.GetNode(i))).m_nFTCode;
                            string l_szSeries = CCommonFunctions.RemoveTrailingNullChar(f_objLorvaDexPortFolioInfo.m_btSeries);
                            byte[] l_btSeries = new byte[3];
                            if (l_szSeries == "")
                            {
                                // Like the NSE branch, an empty portfolio series is resolved per
                                // constituent from the MCXSE data.
                                m_objMCXSEDataInfo.GetSeriesForFTCode(l_nFTCode, ref l_szSeries);
                            }
                            if (l_szSeries != null)
                            {
                                l_btSeries = Encoding.ASCII.GetBytes(l_szSeries);
                            }
                            CTickerPlantMCXSEEQScripInfo l_objLorvaDexMCXSEEQScripInfo = new CTickerPlantMCXSEEQScripInfo();                           
                            // The return value is ignored here as well. A missing scrip shows up
                            // as FTCode 0 and is skipped.
                            m_objMCXSEDataInfo.GetMCXSEEQScrip(l_nFTCode, l_btSeries, 0, ref l_objLorvaDexMCXSEEQScripInfo);
                            if (l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode != 0)
                            {
                                // The key uses the scrip's instrument series and a trailing byte
                                // of 2.
                                if (-1 == CMCXSEEQTouchlineInfo.CreateKey(l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexMCXSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType, l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_nFTCode, l_objLorvaDexMCXSEEQScripInfo.m_objScripDetail.m_btInstrumentSeries, Convert.ToByte(2), ref l_szKey))
                                {
                                    return (-1);
                                }
                                if (!f_objFrmPivotPointReport.m_objProfileKeyCollection.Contains(l_szKey))
                                {
                                    f_objFrmPivotPointReport.m_objProfileKeyCollection.Add(l_szKey, l_szKey);

                                }
                            }
                        }
                    }
                    break;
            }
            // Also returned when the branch found no constituents or skipped all of them, so 0
            // does not mean a key was added.
            return 0;
        }
    }
}
