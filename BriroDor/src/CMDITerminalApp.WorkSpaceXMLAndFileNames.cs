/*
 * Saves the open worksheet tabs as a workspace folder holding one XML ".wsp" file per tab, and
 * lists and counts the workspace folders already on disk. WriteWorkSpaceXML makes a subfolder
 * named after the workspace under m_strWorkSpaceFolderPath. It writes each eligible tab's file,
 * passing that tab's Hashtable to WriteWorkSheetFile, then records the workspace name and calls
 * WriteWorkSheetOrderInfo. ReadWorkSpaceFileName scans the same folder to fill
 * m_objArrayListWorkSpaceFiles and m_nWorkSpaceCount, the state both methods share.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using TickerPlant_Common;

using TickerPlant_TPContentsNews;
using TickerPlant_DowJonesNews;
using TickerPlant_CMOTSNews;
using TickerPlant_NorviNor;

using TickerPlant_BSECOM;
using TickerPlant_BSE;
using TickerPlant_NSECOM;
using TickerPlant_NSE;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_ECOIND;

using VelviNor;

using TickerPlant_UI;
using SelveLor;
using DalvaRix;
using TordaVia;

namespace BriroDor
{
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        //****************************** Logic Start WorkSpace Window *********************************

        short WriteWorkSpaceXML(String f_strWorkSpaceFileName)
        {
            // Any exception escaping this block is logged, the user is told the save was
            // incomplete, and -1 is returned.
            try
            {
                String strWorkSpaceAppFilePath = m_strWorkSpaceFolderPath + "\\" + f_strWorkSpaceFileName;
                // A workspace is a folder and each tab is a file inside it, e.g. folder "C:\WS"
                // with name "Day" gives "C:\WS\Day". CreateDirectory also creates missing parent
                // folders.
                if (!Directory.Exists(strWorkSpaceAppFilePath))
                {
                    Directory.CreateDirectory(strWorkSpaceAppFilePath);
                }

                String strWorkSheetName = "";
                String strWorkSheetFullPath = "";
                XmlDocument objXmlDocumentWorkSheetInfo = new XmlDocument();
                XmlNode objXmlDocumentWorkSheetNode = null;

                try
                {
                    // While a workspace is being applied the existing list is kept, and tab names
                    // are appended to it below without duplicates.
                    if (!m_bApplyWorkSpace)
                    {
                        m_objArrayListWorkSheetFiles.Clear(); // for clearing the earlier files list 
                    }
                }
                catch (Exception exp)
                {
                    CErrorLog.WriteLog("WorkspaceApp", " WriteWorkspaceXMl()", exp.Message.ToString(), 1);
                }

                for (int nIndex = 0; nIndex < m_TabControlWorkSheet.TabCount; nIndex++)
                {
                    // On empty tab text Substring throws, and the outer catch then ends the whole
                    // save with -1.
                    String strTempString = m_TabControlWorkSheet.TabPages[nIndex].Text.Substring(0, 1);
                    // A tab whose text starts with an ASCII digit gets only a log entry: no file
                    // is written and its name is not added to the list. For example "1Nifty" is
                    // skipped while "Nifty1" is saved.
                    if (strTempString.Equals("0") || strTempString.Equals("1") || strTempString.Equals("2") || strTempString.Equals("3") || strTempString.Equals("4") || strTempString.Equals("5") || strTempString.Equals("6") || strTempString.Equals("7") || strTempString.Equals("8") || strTempString.Equals("9"))
                    {
                        CErrorLog.WriteLog("WorkspaceApp", " WriteWorkspaceXMl()", "Worksheet name contains Digits at first place", 1);

                    }
                    else
                    {
                        objXmlDocumentWorkSheetInfo = new XmlDocument();
                        // The lookup is by raw tab text and yields null when there is no entry. In
                        // that case only the two header elements are saved.
                        Hashtable objHashTableWorkSheetInfo = (Hashtable)(m_objHashTableWorkSheetInfo[m_TabControlWorkSheet.TabPages[nIndex].Text]);
                        strWorkSheetName = m_TabControlWorkSheet.TabPages[nIndex].Text + ".wsp";
                        strWorkSheetFullPath = strWorkSpaceAppFilePath + "\\" + strWorkSheetName;
                        // FileMode.Create truncates any existing file of the same name, so an
                        // earlier save of this tab is replaced.
                        FileStream objFileStreamCreateWorkSheet = new FileStream(strWorkSheetFullPath, FileMode.Create);
                        objFileStreamCreateWorkSheet.Close();
                        // EncodeName escapes characters that are not allowed in XML names, so "My
                        // Sheet" becomes the root "My_x0020_Sheet".
                        String strwoksheetfilename = XmlConvert.EncodeName(m_TabControlWorkSheet.TabPages[nIndex].Text);
                        StreamWriter myWriter = new StreamWriter(strWorkSheetFullPath);

                        // The tab text, encoded as a valid XML name, is used as the root element
                        // name so that the Load below can read it back.
                        myWriter.Write("<" + strwoksheetfilename + "></" + strwoksheetfilename + ">");
                        myWriter.Close();

                        // Reloading the stub just written gives a document whose only element is
                        // the encoded root, so item 0 of the lookup is that root.
                        objXmlDocumentWorkSheetInfo.LoadXml(File.ReadAllText(strWorkSheetFullPath));
                        XmlNodeList objXmlNodeList = objXmlDocumentWorkSheetInfo.GetElementsByTagName(strwoksheetfilename);
                        objXmlDocumentWorkSheetNode = objXmlNodeList.Item(0);

                        XmlNode objXmlActiveWorkSheetNode = objXmlDocumentWorkSheetInfo.CreateNode(XmlNodeType.Element, "ActiveWorkSheet", "");
                        // Only the selected tab's file stores its own text here. Every other file
                        // stores an empty string, which marks which sheet was active.
                        if (m_TabControlWorkSheet.TabPages[nIndex] == m_TabControlWorkSheet.SelectedTab)
                        {
                            objXmlActiveWorkSheetNode.InnerText = m_TabControlWorkSheet.SelectedTab.Text;
                        }
                        else
                        {
                            objXmlActiveWorkSheetNode.InnerText = "";
                        }
                        objXmlDocumentWorkSheetNode.AppendChild(objXmlActiveWorkSheetNode);

                        XmlNode objXmlVersionNode = objXmlDocumentWorkSheetInfo.CreateNode(XmlNodeType.Element, "VERSION", "");
                        objXmlVersionNode.InnerText = "  9.0.1.0";
                        objXmlDocumentWorkSheetNode.AppendChild(objXmlVersionNode);

                        // The raw, unencoded tab text is recorded, not the encoded root name.
                        if (!m_objArrayListWorkSheetFiles.Contains(m_TabControlWorkSheet.TabPages[nIndex].Text))
                        {
                            m_objArrayListWorkSheetFiles.Add(m_TabControlWorkSheet.TabPages[nIndex].Text);
                        }

                        // On a -1 result the document is not saved, so the file keeps only the
                        // empty root written above.
                        if (objHashTableWorkSheetInfo != null && -1 == WriteWorkSheetFile(objHashTableWorkSheetInfo, objXmlDocumentWorkSheetNode, objXmlDocumentWorkSheetInfo))
                        {
                            CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "WriteWorkspaceXMl():", "Exception Caught in WriteWorkSheetFile()", 1);
                        }
                        else
                        {
                            objXmlDocumentWorkSheetInfo.Save(strWorkSheetFullPath);
                        }
                    }
                }
                // Re-saving an existing workspace name leaves the list and count unchanged.
                if (!m_objArrayListWorkSpaceFiles.Contains(f_strWorkSpaceFileName))
                {
                    m_objArrayListWorkSpaceFiles.Add(f_strWorkSpaceFileName);
                    m_nWorkSpaceCount++;
                }
                // This runs after the loop even when some tabs were skipped.
                WriteWorkSheetOrderInfo(f_strWorkSpaceFileName);
                TickerPlant_Common.CTopMostMessageBox.Show("WorkSpace {" + f_strWorkSpaceFileName + "} Saved Successfully !", "WorkSpace", MessageBoxButtons.OK);
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog("WorkspaceApp", " WriteWorkspaceXMl()", exc.Message.ToString(), 1);
                TickerPlant_Common.CTopMostMessageBox.Show("WorkSpace {" + f_strWorkSpaceFileName + "} could not be saved completely.", "WorkSpace", MessageBoxButtons.OK);
                return -1;
            }
            // Returns 0 only when no exception was caught.
            return 0;
        }

        /// <summary>
        /// Returns 0 when the folder is missing or the scan finishes. It appends to the existing
        /// list and count without resetting them.
        /// </summary>
        short ReadWorkSpaceFileName()
        {
            if (!Directory.Exists(m_strWorkSpaceFolderPath))
            {
                return 0;
            }
            // The parent directory plus the pattern "<leaf>\*" lists the subfolders of
            // m_strWorkSpaceFolderPath. The last backslash-separated segment of each path is the
            // workspace name.
            foreach (String strFileName in System.IO.Directory.GetDirectories(Path.GetDirectoryName(m_strWorkSpaceFolderPath), Path.GetFileName(m_strWorkSpaceFolderPath) + "\\*"))
            {
                string[] strTempArray = strFileName.Split('\\');
                string strFilenameWithDir = null;
                strFilenameWithDir = strTempArray[strTempArray.Length - 1];
                if (strFilenameWithDir == "")
                {
                    // Returning here stops the scan, and names already added stay in the list.
                    return -1;
                }
                m_objArrayListWorkSpaceFiles.Add(strFilenameWithDir);
                // A case-insensitive prefix test: "tpdefault2" is added to the list but does not
                // raise the count.
                if (strFilenameWithDir.ToUpper().StartsWith(("TPDefault").ToUpper()))// workspaces whose names begin with TPDefault are not counted
                {

                    continue;
                }

                m_nWorkSpaceCount++;
            }
            return 0;

        }

        //****************************** Logic End WorkSpace Window *********************************
    }
}
