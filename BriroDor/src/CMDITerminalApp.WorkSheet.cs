using System ;
using System.Windows.Forms ;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_SGX;
using TickerPlant_DGCX;
using TickerPlant_GeneralFeed;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using Tickerplant_SpreadSymbol;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;
using TordaVia;
using VelviNor;
using NorviNor;
using SelveLor;
using DalvaRix;
using System.Collections;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using TickerPlant_UI;

namespace BriroDor
{
    // The worksheet file's windows (read and written), the paste of a copied or cut window and the ticker's
    // profile: methods the pieces call and no piece wrote, written from their call sites and the files beside them
    // (WriteWorkSpaceXML CMDITerminalApp.WorkSpaceXMLAndFileNames.cs writes each sheet's root, ActiveWorkSheet and VERSION, then its windows here;
    // SetUIFormAttributes CMDITerminalApp.SetUIFormAttributes.cs restores a frmUIBase window's settings from a window's node).
    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        // The window node's attributes (names chosen here: no file of the tree fixes them).
        private const string WORKSPACE_XMLATTR_ZORDER = "ZOrder";
        private const string WORKSPACE_XMLATTR_BOUNDS = "Bounds";
        private const string WORKSPACE_XMLATTR_WINDOWSTATE = "WindowState";
        private const string WORKSPACE_XMLATTR_TITLE = "Title";
        private const string WORKSPACE_XMLATTR_HEADER = "IsHeaderVisible";
        private const string WORKSPACE_XMLATTR_TITLEVISIBLE = "IsTitleVisible";
        private const string WORKSPACE_XMLATTR_FLOAT = "IsFloat";
        private const string WORKSPACE_XMLATTR_SCROLLBARS = "ScrollBars";
        private const string WORKSPACE_XMLATTR_LABEL = "IsLabelVisible";

        /// <summary>
        /// Writes the windows of one worksheet (f_objFormsInfo: tagTerminalFormsInfo by form or by the form's hash code)
        /// under the sheet's node: one element named as the window (its Name), with its Z-order, bounds, window state and
        /// title, the frmUIBase settings SetUIFormAttributes restores (header, title, float, scroll bars, label: 1/0), and
        /// for a market watch a DATA child per row key (with its message code, as CopyObject takes them). Windows marked
        /// deleted or already closed are left out. Returns 0, or -1 when the node could not be written.
        /// </summary>
        private short WriteWorkSheetFile(Hashtable f_objFormsInfo, XmlNode f_objWorkSheetNode, XmlDocument f_objDocument)
        {
            try
            {
                ArrayList l_objForms = new ArrayList();
                foreach (object l_objValue in f_objFormsInfo.Values)
                {
                    if (!(l_objValue is tagTerminalFormsInfo))
                        continue;
                    tagTerminalFormsInfo l_stInfo = (tagTerminalFormsInfo)l_objValue;
                    if (l_stInfo.l_bDeleteForm || null == l_stInfo.m_ObjForm || l_stInfo.m_ObjForm.IsDisposed)
                        continue;
                    l_objForms.Add(l_stInfo);
                }
                // Bottom window first, so that reading them in order gives back the Z-order.
                l_objForms.Sort(Comparer<tagTerminalFormsInfo>.Create((a, b) => b.l_nZOrder.CompareTo(a.l_nZOrder)));
                foreach (tagTerminalFormsInfo l_stInfo in l_objForms)
                {
                    Form l_objForm = l_stInfo.m_ObjForm;
                    XmlElement l_objNode = f_objDocument.CreateElement(XmlConvert.EncodeLocalName(l_objForm.Name));
                    l_objNode.SetAttribute(WORKSPACE_XMLATTR_ZORDER, l_stInfo.l_nZOrder.ToString());
                    Rectangle l_objBounds = l_objForm.WindowState == FormWindowState.Normal ? l_objForm.Bounds : l_objForm.RestoreBounds;
                    l_objNode.SetAttribute(WORKSPACE_XMLATTR_BOUNDS, l_objBounds.X + "," + l_objBounds.Y + "," + l_objBounds.Width + "," + l_objBounds.Height);
                    l_objNode.SetAttribute(WORKSPACE_XMLATTR_WINDOWSTATE, ((int)l_objForm.WindowState).ToString());
                    l_objNode.SetAttribute(WORKSPACE_XMLATTR_TITLE, l_objForm.Text);
                    frmUIBase l_objUIBase = l_objForm as frmUIBase;
                    if (null != l_objUIBase)
                    {
                        l_objNode.SetAttribute(WORKSPACE_XMLATTR_HEADER, l_objUIBase.IsHeaderVisible ? "1" : "0");
                        l_objNode.SetAttribute(WORKSPACE_XMLATTR_TITLEVISIBLE, l_objUIBase.IsTitleVisible ? "1" : "0");
                        l_objNode.SetAttribute(WORKSPACE_XMLATTR_FLOAT, l_objUIBase.IsFloat ? "1" : "0");
                        l_objNode.SetAttribute(WORKSPACE_XMLATTR_SCROLLBARS, ((int)l_objUIBase.ScrollBars).ToString());
                        l_objNode.SetAttribute(WORKSPACE_XMLATTR_LABEL, l_objUIBase.IsLabelVisible ? "1" : "0");
                    }
                    CfrmMarketWatch l_objMarketWatch = l_objForm as CfrmMarketWatch;
                    if (null != l_objMarketWatch)
                    {
                        ArrayList l_objKeys = new ArrayList();
                        l_objMarketWatch.GetKeyCollection(l_objKeys);
                        l_objMarketWatch.InsertMsgCode(ref l_objKeys);
                        foreach (object l_objKey in l_objKeys)
                        {
                            XmlElement l_objData = f_objDocument.CreateElement("DATA");
                            l_objData.InnerText = Convert.ToString(l_objKey);
                            l_objNode.AppendChild(l_objData);
                        }
                    }
                    f_objWorkSheetNode.AppendChild(l_objNode);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "WriteWorkSheetFile()", ex.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Opens the windows a worksheet file (as WriteWorkSheetFile writes it) lists, in its order: a market watch as the
        /// menu opens one (OpenMarketWatch) with its DATA keys (ProcessPortfolioKeys); any other window that has a
        /// constructor without arguments by its type, in this MDI window, with the main program's handlers attached
        /// (AttachUIFormEvents) and its settings restored (SetUIFormAttributes); then the bounds, state and title.
        /// A window type that cannot be opened so is logged and left. Returns -1 when the file could not be read.
        /// </summary>
        private short ReadworkSpaceXml(string f_strWorkSheetPath)
        {
            XmlDocument l_objDocument = new XmlDocument();
            try
            {
                if (!File.Exists(f_strWorkSheetPath))
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadworkSpaceXml()", "File not found: " + f_strWorkSheetPath, 1);
                    return -1;
                }
                l_objDocument.XmlResolver = null;
                l_objDocument.LoadXml(File.ReadAllText(f_strWorkSheetPath));
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadworkSpaceXml()", ex.Message, 1);
                return -1;
            }
            if (null == l_objDocument.DocumentElement)
            {
                return -1;
            }
            foreach (XmlNode l_objNode in l_objDocument.DocumentElement.ChildNodes)
            {
                if (!(l_objNode is XmlElement) || l_objNode.Name == "ActiveWorkSheet" || l_objNode.Name == "VERSION")
                    continue;
                try
                {
                    OpenWorkSheetWindow((XmlElement)l_objNode);
                }
                catch (Exception ex)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadworkSpaceXml()", XmlConvert.DecodeName(l_objNode.Name) + " : " + ex.Message, 1);
                }
            }
            return 0;
        }

        // One window of a worksheet file (see ReadworkSpaceXml).
        private void OpenWorkSheetWindow(XmlElement f_objNode)
        {
            string l_strName = XmlConvert.DecodeName(f_objNode.Name);
            Form l_objForm = null;
            if (l_strName == CfrmMarketWatch.GetMarketWatchString())
            {
                if (-1 == OpenMarketWatch("", null))
                    return;
                l_objForm = ActiveMdiChild as CfrmMarketWatch;
                if (null == l_objForm)
                    return;
                ArrayList l_objKeys = new ArrayList();
                foreach (XmlNode l_objChild in f_objNode.ChildNodes)
                {
                    if (l_objChild.Name == "DATA")
                        l_objKeys.Add(l_objChild.InnerText);
                }
                if (l_objKeys.Count > 0)
                    ProcessPortfolioKeys((CfrmMarketWatch)l_objForm, l_objKeys);
            }
            else
            {
                Type l_objType = FindWindowType(l_strName);
                if (null == l_objType)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_WORK_SPACE_APP, "ReadworkSpaceXml()", "No window " + l_strName + " that opens without arguments.", 1);
                    return;
                }
                l_objForm = (Form)Activator.CreateInstance(l_objType);
                l_objForm.MdiParent = this;
                if (l_objForm is frmUIBase)
                {
                    AttachUIFormEvents((frmUIBase)l_objForm);
                    if (f_objNode.HasAttribute(WORKSPACE_XMLATTR_SCROLLBARS))
                    {
                        SetUIFormAttributes(l_objForm, f_objNode.GetAttribute(WORKSPACE_XMLATTR_HEADER), f_objNode.GetAttribute(WORKSPACE_XMLATTR_TITLEVISIBLE),
                            f_objNode.GetAttribute(WORKSPACE_XMLATTR_FLOAT), f_objNode.GetAttribute(WORKSPACE_XMLATTR_SCROLLBARS),
                            f_objNode.GetAttribute(WORKSPACE_XMLATTR_LABEL), f_objNode.ChildNodes, f_objNode.GetAttribute(WORKSPACE_XMLATTR_TITLE));
                    }
                }
                l_objForm.Show();
            }
            string[] l_strBounds = f_objNode.GetAttribute(WORKSPACE_XMLATTR_BOUNDS).Split(',');
            int l_nX, l_nY, l_nWidth, l_nHeight, l_nState;
            if (l_strBounds.Length == 4 && int.TryParse(l_strBounds[0], out l_nX) && int.TryParse(l_strBounds[1], out l_nY)
                && int.TryParse(l_strBounds[2], out l_nWidth) && int.TryParse(l_strBounds[3], out l_nHeight))
            {
                l_objForm.Bounds = new Rectangle(l_nX, l_nY, l_nWidth, l_nHeight);
            }
            if (int.TryParse(f_objNode.GetAttribute(WORKSPACE_XMLATTR_WINDOWSTATE), out l_nState))
                l_objForm.WindowState = (FormWindowState)l_nState;
            if (f_objNode.HasAttribute(WORKSPACE_XMLATTR_TITLE) && f_objNode.GetAttribute(WORKSPACE_XMLATTR_TITLE) != "")
                l_objForm.Text = f_objNode.GetAttribute(WORKSPACE_XMLATTR_TITLE);
        }

        // A window class named f_strName (the Name windows carry is their class name) among the loaded parts, that a
        // worksheet can open without arguments.
        private static Type FindWindowType(string f_strName)
        {
            foreach (System.Reflection.Assembly l_objAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] l_objTypes;
                try
                {
                    l_objTypes = l_objAssembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    l_objTypes = ex.Types;
                }
                foreach (Type l_objType in l_objTypes)
                {
                    if (null != l_objType && l_objType.Name == f_strName && typeof(Form).IsAssignableFrom(l_objType)
                        && !l_objType.IsAbstract && null != l_objType.GetConstructor(Type.EmptyTypes))
                        return l_objType;
                }
            }
            return null;
        }

        /// <summary>
        /// Edit → Paste Object: the window taken by Cut Object moves to the selected worksheet (it leaves its sheet's
        /// list, CutEntryFromWorkSheet, and shows here, where the next sheet change records it); a market watch taken
        /// by Copy Object opens again here with the same rows (OpenMarketWatch, ProcessPortfolioKeys). Another copied
        /// window is not duplicated (logged). The Paste item hides once the object is placed.
        /// </summary>
        private void PasteObject()
        {
            Form l_objForm = m_stCopiedFormsInfo.m_ObjForm;
            if (null == l_objForm || null == m_TabControlWorkSheet.SelectedTab)
            {
                return;
            }
            try
            {
                if (m_stCopiedFormsInfo.l_bDeleteForm)
                {
                    if (l_objForm.IsDisposed)
                        return;
                    if (-1 == CheckMaxWindowsLimitInWorkSheet())
                        return;
                    CutEntryFromWorkSheet(l_objForm, m_strCopiedObjectWorkSheetName);
                    m_nWindowsCount++;
                    l_objForm.Show();
                    l_objForm.Activate();
                    AddOrUpdateMdiChildrenZOrderHash(l_objForm);
                }
                else if (l_objForm is CfrmMarketWatch)
                {
                    if (-1 == OpenMarketWatch("", null))
                        return;
                    CfrmMarketWatch l_objMarketWatch = ActiveMdiChild as CfrmMarketWatch;
                    if (null != l_objMarketWatch && l_objMarketWatch != l_objForm && null != m_objArrayListKeyCollection && m_objArrayListKeyCollection.Count > 0)
                        ProcessPortfolioKeys(l_objMarketWatch, (ArrayList)m_objArrayListKeyCollection.Clone());
                }
                else
                {
                    CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " PasteObject()", "A copied " + l_objForm.Name + " is not duplicated.", 1);
                    return;
                }
                m_stCopiedFormsInfo = new tagTerminalFormsInfo();
                m_ToolStripMenuItemPasteObject.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_EVENTAPP_FILENAME, " PasteObject()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Starts the ticker on the profile f_strPortfolioName (CreateTicker, CMDITerminalApp.TickerToolBarCreation.cs): the profile is checked
        /// (CheckTickerProfileIntegrity: count and expiry), its DATA keys (segment|instrument|message code|fields) are
        /// recorded in m_objHashTableTickerKeyCollection under their scrip key (the key without the message code; 1 for a
        /// scrip, 2 for an index, message code 3, which ClearTicker asks the index broadcast delete for) and their
        /// broadcasts requested (ProcessQuoteWindowInfo). Returns -1 when the profile is refused or the request failed.
        /// </summary>
        private short ProcessTickerInfo(string f_strPortfolioName)
        {
            if (-1 == CheckTickerProfileIntegrity(f_strPortfolioName))
            {
                return -1;
            }
            string l_strFilePath = m_strPortFolioFilePath + @"\Portfolio\Ticker\" + f_strPortfolioName + ".pf";
            ArrayList l_objKeys = new ArrayList();
            try
            {
                if (!File.Exists(l_strFilePath))
                {
                    CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "ProcessTickerInfo()", "Ticker Profile XML Not Exist.", 1);
                    return -1;
                }
                XmlDocument l_objDocument = new XmlDocument();
                l_objDocument.XmlResolver = null;
                using (FileStream l_objStream = new FileStream(l_strFilePath, FileMode.Open, FileAccess.Read))
                {
                    l_objDocument.Load(l_objStream);
                }
                XmlNodeList l_objProfiles = l_objDocument.GetElementsByTagName(f_strPortfolioName);
                if (l_objProfiles.Count > 0)
                {
                    foreach (XmlNode l_objNode in l_objProfiles.Item(0).ChildNodes)
                    {
                        if (l_objNode.Name == "DATA" && l_objNode.InnerText.Trim() != "")
                            l_objKeys.Add(l_objNode.InnerText.Trim());
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "ProcessTickerInfo()", ex.Message, 1);
                return -1;
            }
            if (null == m_objHashTableTickerKeyCollection)
            {
                m_objHashTableTickerKeyCollection = new Hashtable();
            }
            foreach (string l_strKey in l_objKeys)
            {
                string[] l_strFields = l_strKey.Split('|');
                if (l_strFields.Length < 4)
                    continue;
                string l_strScripKey = l_strFields[0] + "|" + l_strFields[1] + "|" + string.Join("|", l_strFields, 3, l_strFields.Length - 3);
                m_objHashTableTickerKeyCollection[l_strScripKey] = l_strFields[2] == "3" ? 2 : 1;
                // the scrip's current record loaded and its broadcast subscribed, as for a quote window with no window
                if (-1 == ProcessQuoteWindowInfo(null, 0, l_strScripKey))
                {
                    CErrorLog.WriteLog(TERMINAL_TICKERAPP_NAME, "ProcessTickerInfo()", "ProcessQuoteWindowInfo() Failed <" + l_strScripKey + ">.", 1);
                    return -1;
                }
            }
            // the ticker runs: its scrips' touchlines go to the page (SendTouchlineToTicker) until ClearTicker
            m_nTickerExist = 1;
            return 0;
        }
    }
}
