/*
 * Handles the chart window's public entry points and toolbar events: opening a new instrument for
 * a quick-watch or key-router caller, switching between continuous and contract-specific data,
 * floating and docking, title and label toggles, symbol search, saving or clearing per-instrument
 * trend-line templates, default settings, custom time filters and toolbar messages. Most actions
 * talk to the embedded browser page through its "Chart" element, calling script members such as
 * getTemplate, getChartType, Terminate and setDataMenuToApp. A chart reload follows one order:
 * read the current chart type and template, prefer a stored template if one exists, call
 * Terminate, reset open interest, then call LoadChart. Layout toggles record panel heights in
 * m_nLabelHeight and m_nSymbolSearchPanelHeight, which the chart resizes here subtract from the
 * client height.
 */
using TickerPlant_Common;
using TickerPlant_UI;
using VelviNor;
using System;
using System.Drawing ;
using System.Windows.Forms ;
using System.Xml ;
using System.Security.Permissions;
using System.Runtime.InteropServices; 
using System.IO;

namespace VelviNor  
{
    [ComVisible(true), PermissionSet(SecurityAction.Demand, Name="FullTrust")] 
    public partial class CFrmSelectChart : System.Windows.Forms.Form,IGeneralUIWindow,IChartToolbar 
    {
        #region Public Methods

        // Opens Select Chart Window from Quick Watch window 
        public Int16 OpenChartFromQuickWatch( string f_strKeyInfo, string f_strChartKey, string f_strChartTitle, int f_nSegmentId)
        {
            // Starts as null. DeinitializeSelectChart fills it with the default chart settings
            // only when no instrument is loaded yet; otherwise it stays null until a stored
            // template replaces it below.
            string m_strTrendLineTemp=null;
            //get trendline

            DeinitializeSelectChart(ref m_strTrendLineTemp);

            // DeinitializeSelectChart has already run at this point, so the old key was released
            // before m_strKeyInfo is overwritten. The chart type is then read from the page, which
            // still holds the old chart, so the new template keeps the current chart style.
            int nCurrentChartType = (int)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getChartType");

            // Looks up a saved template for the incoming key in continuous mode (false) and
            // rewrites its chart type to the current one. An empty result means nothing is stored
            // for this key.
            string strTrendLineTemp = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(f_strKeyInfo, false), nCurrentChartType);

            // The title field is updated even when the key is unchanged and no reload happens.
            m_strChartTitle = f_strChartTitle;
            
            // A stored template takes precedence; otherwise the value from DeinitializeSelectChart
            // is used. Example: a first open with no saved file gives the default settings, while
            // a later switch with no saved file gives null.
            m_strTrendLineTemp =  strTrendLineTemp != "" ? strTrendLineTemp : m_strTrendLineTemp  ;
              
            // The chart is reloaded only when the key differs, so reopening the same instrument
            // leaves the chart and its drawings untouched.
            if ( this.m_strKeyInfo != f_strKeyInfo)
            {

                // The caption is set only while the title is shown. When it is hidden, the title
                // is kept only in Tag, and the title button restores it from there.
                if (this.IsTitleVisible)
                {
                    this.Text = f_strChartTitle;
                }

                this.Tag = f_strChartTitle;     // To Maintain Title


                // The key fields are replaced after DeinitializeSelectChart has used the old
                // values and before LoadChart runs.
                this.m_strChartKey = f_strChartKey;
                this.m_strKeyInfo = f_strKeyInfo;
                this.m_nSegmentId = f_nSegmentId;

                // Clearing the normal-chart key makes the next DeinitializeSelectChart split
                // m_strChartKey instead. Open interest restarts at zero for the new instrument.
                m_strChartKeynormalChart = "";
                m_nOpenInterest = 0;

                //Load Chart
                LoadChart(false, m_strTrendLineTemp);
            }
            // This method has a single return, so callers get 0 whether or not a reload took
            // place.
            return 0;
        }

        // Get Chart Template and Custom Time settings
        public void DeinitializeSelectChart(ref string f_strChartTemplate)
        {
            // Only one key is released, so the array length and the count passed to the broadcast
            // event are both 1.
            int nParentFormType = 1;

            string[] sKeyInfo = new string[nParentFormType];
                    sKeyInfo[0] = m_strKeyInfo;

            // With no instrument loaded there is nothing to release, and the ref argument receives
            // the default chart settings instead. When a key is loaded, the ref argument is left
            // as the caller passed it.
            if (m_strKeyInfo != "")
            {
               
                    string[] strKey;

                    // The chosen key is split on '|'. Field 0 is read as the application type and
                    // field 2 as the segment id, so a key with fewer than three fields throws
                    // here. Example: "7|x|2" gives app type 7 and segment 2.
                    if (m_strChartKeynormalChart == "")
                    {
                        strKey = m_strChartKey.Split('|');
                    }
                    else
                    {
                        strKey = m_strChartKeynormalChart.Split('|');
                    }
            
                    int nSegmentId = Convert.ToInt32(strKey[2]);

                    // Calendar sorting keys are treated as NSE equity whatever their segment field
                    // holds.
                    if (Convert.ToInt32(strKey[0]) == (int)EN_APP_TYPE.CALENDER_SORTING_APP)
                    {
                        nSegmentId = (Int32)EN_SEGMENT_ID.NSE_EQ;
                    }

                    // Only the three listed exchange segments and NCDEX raise the delete-broadcast
                    // request, passing the current key info. Every other segment skips the
                    // broadcast and only drops the key from the table.
                    switch (nSegmentId)
                    {

                        case (int)EN_SEGMENT_ID.NSE_EQ:
                        case (int)EN_SEGMENT_ID.NSE_FO:
                        case (int)EN_SEGMENT_ID.BSE_EQ:
                             
                                if (BcastDeleteRequestevent != null)
                                {
                                    // The event is raised only if something has subscribed to it.
                                    BcastDeleteRequestevent(sKeyInfo, (short)nParentFormType);
                                }

                                 
                            break;

                        case (int)EN_SEGMENT_ID.NCDEX:
                            if (BcastDeleteRequestevent != null)
                            {
                                BcastDeleteRequestevent(sKeyInfo, (short)nParentFormType);
                            }
                            break;

                        default:
                            break;
                    }

                    // The key is removed so that IsKeyExist no longer reports it.
                    if (m_objChartHashTable.Contains(m_strKeyInfo))
                    {
                        m_objChartHashTable.Remove(m_strKeyInfo);
                    }
                
            }
            else
            {
                f_strChartTemplate = CUIFunctions.ChartDefaultSettings;
            }
        }

        // opens SelectChart From Keyrouter App 
        public Int16 OpenChartFromQuickWatch(string f_strKeyInfo, string f_strChartKey, string f_strChartTitle, int f_nSegmentId, int f_nContractType)
        {
            
            // This method uses two locals. The first holds the stored template looked up for the
            // new key. The second receives what DeinitializeSelectChart supplies and becomes the
            // template passed to LoadChart.
            string m_strTrendLineTemp = string.Empty;

            string m_strTrendLineTemp1 = null;

            //get trendline

            DeinitializeSelectChart(ref m_strTrendLineTemp1);

            // Read after the old key has been released but while the old chart is still on the
            // page, so its chart type carries over to the new one.
            int nCurrentChartType = (int)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getChartType");

            // Near-month contracts look up their template in the current data mode; any other
            // contract uses the continuous (false) lookup. IsNearMonthContract returns false when
            // no handler is attached or the handler throws.
            if( IsNearMonthContract(f_strChartKey) )
            {
                m_strTrendLineTemp = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(f_strKeyInfo, m_bIscontractSpecificData), nCurrentChartType);
            }
            else
            {
                m_strTrendLineTemp = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(f_strKeyInfo, false), nCurrentChartType);
            }

            // Same precedence as the other overload: a stored template replaces the default or
            // null value.
            m_strTrendLineTemp1 = m_strTrendLineTemp != "" ? m_strTrendLineTemp : m_strTrendLineTemp1;

            m_strChartTitle = f_strChartTitle;
           
            // As in the other overload, only a changed key reloads the chart. An unchanged key
            // only updates the title field and possibly the contract type.
            if (this.m_strKeyInfo != f_strKeyInfo)
            {

                if (this.IsTitleVisible)
                {
                    this.Text = f_strChartTitle;
                }

                this.Tag = f_strChartTitle;     // To maintain Title 

                this.m_strChartKey = f_strChartKey;
                this.m_strKeyInfo = f_strKeyInfo;
                this.m_nSegmentId = f_nSegmentId;

                // The button shows the mode it would switch to: in continuous mode it reads
                // Contract, and in contract-specific mode it reads Continuous. The mode flag
                // itself is not reset here, so a new instrument opens in the mode the previous one
                // used.
                if (m_bIscontractSpecificData != true) 
                {
                    m_toolStripButtonContinuousData.Text = "Contract";

                    m_toolStripButtonContinuousData.Image = Properties.Resources.ContractSpecific;

                }
                else
                {
                    m_toolStripButtonContinuousData.Text = "Continuous";

                    m_toolStripButtonContinuousData.Image = Properties.Resources.continuosData;
                }

                m_strChartKeynormalChart = "";
                m_nOpenInterest = 0;

                // The contract type is assigned only after LoadChart, so any read of
                // m_nContractType during LoadChart sees the previous instrument's value.
                LoadChart(false, m_strTrendLineTemp1); 

                this.m_nContractType = f_nContractType;
                
            }
            else
            {

                // For the same key, a contract type that is already set is kept; only an unset
                // value of 0 is filled in.
                if (this.m_nContractType == 0)
                {
                    this.m_nContractType = f_nContractType;
                }
            }


            // This is a plain prefix match on the key info text. It runs whether or not the key
            // changed.
            if (f_strKeyInfo.StartsWith("4|8"))
            {
                // FOR GLOBAL INDICES AND SGX, CONTINUOUS DATA IS NOT SENT, OPENINTEREST (TOTAL CONTRACT MONTH OI) IS 0.
                m_toolStripButtonContinuousData.Visible = false;
            }

            return 0;

        }

        // Activate Select Chart
        public void ActivateSelectChart()
        {
            // Subscribers reorder the MDI children around this window. The dock location is then
            // reset to the origin, so docking again without a fresh float places the window at
            // 0,0.
            if (MDIChildrenZOrderChangeEvent != null)
            {
                MDIChildrenZOrderChangeEvent(this);
            }

            m_objDockLocation = new Point(0, 0);

        }

        // Is Key exist in Hash  
        public Int16 IsKeyExist(string f_strKey)
        {

            // Returns 1 when the key is in the chart table and 0 otherwise, including when the
            // table is empty.
            if (m_objChartHashTable.Count > 0)
            {
                
                if (m_objChartHashTable.ContainsKey(f_strKey))
                {
                    return 1;
                }
                else
                {
                    return 0;
                }

            }
            else
            {
                return 0;
            }
        }

        // Add Key to Hash 
        public void AddKey(string f_strKey)
        {
           
             if (m_objChartHashTable.Count > 0)
             {
                m_objChartHashTable.Add(f_strKey,f_strKey);
             }
        }

        // Get No. of keys in Hash 
        public int GetHashCount()
        {
            return m_objChartHashTable.Count;
        }

        // Remove Key from Hash 
        public void RemoveKey(string f_strKey)
        {
          
            if (m_objChartHashTable.Count > 0)
            {
                m_objChartHashTable.Remove(f_strKey);
            }
           
        }

        // Clear Hash 
        public void ClearHash()
        {
          
             if (m_objChartHashTable.Count > 0)
             {
                m_objChartHashTable.Clear();
             }
        }

        #endregion

        #region Private Methods


        private void CFrmSelectChart_VisibleChanged(object sender, EventArgs e)
        {
            // Runs only when the form becomes visible and the chart page is loaded far enough to
            // have an active element. Each time, it hands the page script the value of GetHandle
            // through setWindowHandler.
            if ((Visible == true) && (m_objWebBrowserChart != null)
                && (m_objWebBrowserChart.Document != null)
                && (m_objWebBrowserChart.Document.ActiveElement != null))
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setWindowHandler", new object[] { GetHandle });
            }
        }

        // Add Controls on Form
        public void AddPanel()
        {
            // Layout is suspended while both panels are added and then resumed without forcing an
            // immediate layout pass. The chart panel is added before the label panel, which sets
            // their order in the Controls collection.
            this.SuspendLayout();

            this.Controls.Add(m_panelForChart);
            this.Controls.Add(m_PanelLabel);
           

            this.ResumeLayout(false);
        }

        // Remove Controls from Form
        public void RemovePanel()
        {
            // Mirror of AddPanel: both panels come off the form as one layout batch.
            this.SuspendLayout();

            this.Controls.Remove(m_panelForChart);
            this.Controls.Remove(m_PanelLabel);

            this.ResumeLayout(false);
        }

        #endregion            

        #region "Events For CFrmSelectChart"
        // Handles Float and Dock Button
        private void m_ToolStripButtonFloat_CheckedChanged(object sender, EventArgs e)
        {
         
            // Checked means floating. The docked location is saved first so it can be restored on
            // docking. The panels are taken off before the float event fires and put back
            // afterwards, so subscribers handle the form without its chart panels attached. The
            // tooltip then offers the opposite action.
            if (m_ToolStripButtonFloat.Checked == true)
            {
               
                this.m_objDockLocation = this.Location;
                RemovePanel();
                MdiParent = null;
                m_bIsFloat = true;
                if (m_eventFloatWindow != null)
                {
                    m_eventFloatWindow(this);
                }
               
                AddPanel();

                m_ToolStripButtonFloat.ToolTipText = "Dock";

                
             }
            else
            {
              // Docking reverses the steps: the unfloat event runs with the panels removed, then
              // the panels are re-added and the location saved at float time is restored.
              m_bIsFloat = false;
              RemovePanel();
              if (m_eventUnFloatWindow != null)
                 {
                   m_eventUnFloatWindow(this);
                 }
             
              AddPanel();
              this.Location = this.m_objDockLocation;

              m_ToolStripButtonFloat.ToolTipText = "Float";
             
            }


        }
        // Handles Title Button        
        private void m_ToolStripButtonTitle_CheckedChanged(object sender, EventArgs e)
        {


            // The size is captured before any change and restored at the end, so showing or hiding
            // the caption and control box does not leave the window resized.
            this.m_objWindowTitleSize = this.Size;

            if (m_ToolStripButtonTitle.Checked == true)
            {
                this.m_bIsTitileVisible = true;

                // Only a maximized window gets its chart resized here. The formula is the same as
                // in the label and symbol-search toggles: width minus 8, and client height minus
                // the toolbar, label, search panel and 5. Example: client height 600, toolbar 25,
                // label 30 and no search panel give 600 - 60 = 540.
                if( this.WindowState == FormWindowState.Maximized
                    && m_objWebBrowserChart != null
                    && null != m_objWebBrowserChart.Document
                    && m_objWebBrowserChart.Document.GetElementById("Chart") != null
                    )
                {
                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                    m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString());
                }

                this.ControlBox = true;
                // Tag must already hold the title, which the open methods set.
                this.Text = this.Tag.ToString();
                m_ToolStripButtonTitle.ToolTipText = "Hide Title";

            }
            else
            {
                this.m_bIsTitileVisible = false;
                this.Text = "";
                this.ControlBox = false;
                m_ToolStripButtonTitle.ToolTipText = "Show Title";
            }
            this.Size = this.m_objWindowTitleSize;

        }

        // handles DragDrop
        private void CFrmSelectChart_DragDrop(object sender, DragEventArgs e)
        {

        }

        // handles DragEnter
        private void CFrmSelectChart_DragEnter(object sender, DragEventArgs e)
        {
            // Any drag over the form is accepted with the Move effect.
            e.Effect = DragDropEffects.Move;
        }

        #endregion

        #region "Events For Panel Label Controls"

        // Handles TextChanged event of Label Text Box
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Copies the text into m_strLabel on every edit, placeholder text included.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        // Handles KeyDown event of Label Text Box
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter leaves the box by focusing the chart panel. Any other key first clears the
            // placeholder heading, so typing replaces it. The comparison is exact, so a
            // placeholder with extra spaces is not cleared here.
            if (e.KeyData == Keys.Return)
            {
                m_panelForChart.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        // Handles MouseDown event of Label Text Box
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {

            // Clicking on the placeholder, compared after trimming, selects all of it so the next
            // keystroke replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }

            // Menu colours mark the box as being edited. LostFocus switches it back to highlight
            // colours.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        // Handles LostFocus event of Label Text Box
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = SystemColors.Highlight;
            m_TxtBoxLabel.ForeColor = SystemColors.HighlightText;
        }

        #endregion

        #region "Events For Label"

        // Handles CheckedChanged event of Label Button
        private void m_ToolStripButtonLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the label moves the symbol-search drop-down down by the label's height and
            // passes that height to the search panel. Hiding moves the drop-down up by the height
            // plus 3 and sets the height to 0. m_nLabelHeight follows the same values and feeds
            // the chart height below.
            if (m_ToolStripButtonLabel.Checked == true)
            {

                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.X, m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.Y + m_PanelLabel.Height);
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = m_PanelLabel.Height;
                m_PanelLabel.Visible = true;

                m_nLabelHeight = m_PanelLabel.Height;
                m_bIsLabelVisible = true;
            }
            else
            {

                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location = new Point(m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.X, m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location.Y - m_PanelLabel.Height - 3);
                m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;

                m_nLabelHeight = 0;
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }

            // Unlike the title toggle, this resizes the chart whenever the page and its Chart
            // element exist, not only when maximized. The label space is therefore taken from or
            // given back to the chart.
            if (m_objWebBrowserChart != null
                    && null != m_objWebBrowserChart.Document
                    && m_objWebBrowserChart.Document.GetElementById("Chart") != null
                    )
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString()); 
            }

        }

        #endregion

        #region "Other Events OR Methods"

        // IsNearMonthContract
        private bool IsNearMonthContract(string m_strChartKey)
        {
            // The answer comes from the handler of m_objEventGetContractType through the ref flag.
            // With no handler, or when the handler throws, the contract counts as not near-month.
            try
            {
                bool isNearMonth = false;

                if (m_objEventGetContractType != null)
                    this.m_objEventGetContractType(m_strChartKey, ref isNearMonth);
                return isNearMonth;
            }
            catch (Exception)
            {
                return false;
            }

        }

        // Fromat Change ContinuousData To Contract
        private void m_toolStripButtonContinuousData_Click(object sender, EventArgs e)
        {
            // The chart type and current template are read before Terminate. The reloaded chart
            // therefore keeps its style and, when nothing is stored for the new mode, the lines
            // currently drawn.
            int nCurrentChartType = (int)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getChartType");
              
            // This branch switches to contract-specific data. A template stored for contract mode
            // (true) replaces the live one if present. The page's chart is then terminated before
            // LoadChart builds the new one, the flag is flipped, the button is relabelled to offer
            // Continuous, and open interest is reset.
            if (m_bIscontractSpecificData == false)
            {
                string strTrendlineTemplateTemp = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");

                string strTemplate = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(m_strKeyInfo, true), nCurrentChartType);
                
                if (strTemplate != "")
                {
                    strTrendlineTemplateTemp = strTemplate;
                }

                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                m_bIscontractSpecificData = true;
                m_toolStripButtonContinuousData.Text = "Continuous";
                m_toolStripButtonContinuousData.Image = Properties.Resources.continuosData;
                m_nOpenInterest = 0;
                LoadChart(false, strTrendlineTemplateTemp);
            }
            else
            {
                
                // This branch switches back to continuous data in the same order, using the
                // continuous lookup (false). LoadChart is called with true here instead of false.
                string strTrendlineTemplateTemp = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");

                string strTemplate = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(m_strKeyInfo, false), nCurrentChartType);

                if (strTemplate != "")
                {
                    strTrendlineTemplateTemp = strTemplate;
                }

                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                m_bIscontractSpecificData = false;
                m_toolStripButtonContinuousData.Image = Properties.Resources.ContractSpecific;
                m_toolStripButtonContinuousData.Text = "Contract";
                m_nOpenInterest = 0;
                LoadChart(true, strTrendlineTemplateTemp);
            }
        }

        #endregion

        #region IGeneralUIWindow member
        public void m_ToolStripButtonLinkUnlink_CheckedChanged(object sender, EventArgs e)
        {
            // Flips IsLinkSelectChart and raises the matching linked or unlinked event. The button
            // then shows the opposite action, so a linked window displays Unlink.
            if (IsLinkSelectChart == false)
            {
                IsLinkSelectChart = true;
                if (m_eventLinked != null)
                {
                    m_eventLinked(this);
                }
                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Unlink;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Unlink";
            }
            else if (IsLinkSelectChart == true)
            {
                IsLinkSelectChart = false;
                if (m_eventUnlinked != null)
                {
                    m_eventUnlinked(this);
                }

                m_ToolStripButtonLinkUnlink.Image = Properties.Resources.Link;
                m_ToolStripButtonLinkUnlink.ToolTipText = "Link";
            }
        }
        
        #endregion

        #region IChartToolbar
        private void m_ToolStripDefaultButton_Click(object sender, EventArgs e)
        {

            // Saves the template the page currently holds as the user's default chart settings.
            // Nothing is written when m_strUserId is empty.
            string strTrendlineTemplateTemp = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();


            String strDestPath = "";
            // The user's folder is created if needed and any existing defaults file is deleted, so
            // the write below starts from an empty CHARTDEFAULTSETTINGS root.
            if (m_strUserId != "")
            {
                

                String strDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\";
                if (!System.IO.Directory.Exists(strDirPath))
                {
                    System.IO.Directory.CreateDirectory(strDirPath);
                }

                strDestPath = strDirPath + "ChartDefaultSettings.dat";

                if (File.Exists(strDestPath))
                {
                    File.Delete(strDestPath);
                }

                try
                {
                    // The file is built in two passes: an empty root element is written and read
                    // back, then one DEFAULTSETTINGS child is added and the file saved again.
                    // Setting InnerText stores the template as escaped text, so any markup inside
                    // it does not become XML nodes.
                    XmlWriter writer = new XmlTextWriter(strDestPath, null);
                    writer.WriteStartElement("CHARTDEFAULTSETTINGS");
                    writer.WriteEndElement();

                    writer.Close();

                    doc.LoadXml(File.ReadAllText(strDestPath));

                    XmlElement root = doc.DocumentElement;

                    XmlNode xmlNodeData = doc.CreateNode(XmlNodeType.Element, "DEFAULTSETTINGS", "");

                    xmlNodeData.InnerText = strTrendlineTemplateTemp;

                    root.AppendChild(xmlNodeData);
                    doc.Save(strDestPath);

                    // The in-memory default changes only after the file has been saved. An
                    // exception is logged and leaves the in-memory default unchanged.
                    CUIFunctions.ChartDefaultSettings = strTrendlineTemplateTemp;

                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "m_ToolStripDefaultButton_Click()", objEx.Message, 1);
                }
            }
            
        }
        #endregion 


        #region "Symbol Search"
        // Hide the SYMBOL Search ListView
        private void m_PanelSymbolSearch_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the search panel, or the toolbar in the next handler, hides any open list
            // of search results.
            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
        }
        // Hide the SYMBOL Search ListView
        private void m_ToolStripChart_MouseClick(object sender, MouseEventArgs e)
        {
            m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
        }
        // Got to TOP_MOST to allow SYMBOL Search ListView MouseEvents
        private void ShiftDropDownToThis()
        {
            try
            {
                // Adding the list view to this form's Controls moves it onto the form itself, out
                // of the search panel. It is then offset by 3 across and 56 down from its old
                // location. Errors are logged, not raised.
                this.Controls.Add(m_objLorvaDexPanelSymblSearch.SymbolSearchListView);
                Point objPoint = m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location;
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Location = new Point(objPoint.X+3, objPoint.Y + 56);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "ShiftDropDownToThis()", ex.Message, 1);
            }
        }

        // Click event handle to listView Items
        private void m_ToolStripBtnSymblSrch_Click(object sender, EventArgs e)
        {
            // Showing the panel sets the text box to the Symbol Search prompt, selected so typing
            // replaces it, and records the panel's height. Hiding clears the text, hides the box,
            // the result list and the panel, and sets the height to 0.
            if (!m_PanelSymbolSearch.Visible)
            {
                m_PanelSymbolSearch.Visible = true;
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Visible = true;
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = "Symbol Search";
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.SelectAll();

                m_ToolStripBtnSymblSrch.Image = Properties.Resources.toggle;
                m_nSymbolSearchPanelHeight = m_objLorvaDexPanelSymblSearch.Height;
                IsSymblSrchPanelVisible = true;
            }
            else
            {
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Text = "";
                m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Visible = false;
                m_objLorvaDexPanelSymblSearch.SymbolSearchListView.Visible = false;
                m_PanelSymbolSearch.Visible = false;

                m_ToolStripBtnSymblSrch.Image = Properties.Resources.toggle_expand;
                m_nSymbolSearchPanelHeight = 0;
                IsSymblSrchPanelVisible = false;
            }
            // Resizes the chart with the updated search-panel height, using the same formula as
            // the label toggle.
            if (m_objWebBrowserChart != null
                    && null != m_objWebBrowserChart.Document
                    && m_objWebBrowserChart.Document.GetElementById("Chart") != null
                    )
            {
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("width", (this.Width - 8).ToString());
                m_objWebBrowserChart.Document.GetElementById("Chart").SetAttribute("height", (this.ClientRectangle.Height - (m_ToolStripChart.Height + m_nLabelHeight + m_nSymbolSearchPanelHeight + 5)).ToString()); 
            }

            
      
        }

        private void m_objTickerPlantPanelSymblSearch_m_EventDataProcess(string f_strKey, string f_strSymbol)
        {

            int nSegmentID = 0;
            int nAppType = 0;
            // The display type stays 1 unless the key carries an @@ part.
            int nDisplayType = 1;

            // Empty keys and keys without '|' are ignored. Field 0 is the segment id and field 1
            // the app type; a non-numeric field makes Convert.ToInt32 throw.
            if (f_strKey == "" || !f_strKey.Contains("|")) return;

          
            string[] strKeys = f_strKey.Split('|');
            nSegmentID = Convert.ToInt32(strKeys[0].ToString());
            nAppType = Convert.ToInt32(strKeys[1].ToString());

            // With an @@ part, the display type is the text after the first @@ up to the first
            // ':'. Example: "3|1|X@@2:Y" gives segment 3, app type 1 and display type 2.
            if (f_strKey.Contains("@@"))
            {
                string[] strKeys1 = f_strKey.Split(new string[]{"@@"},StringSplitOptions.None);
                string[] strKeys2 = strKeys1[1].Split(':');
                nDisplayType = Convert.ToInt32(strKeys2[0]);
            }


            // Segment 3 with display type 2 needs either of the two NSE categories. CBOT futures
            // from the ticker-intelligence product with display type 2 need either CBOT category.
            // Anything else uses the generic segment and app-type check. A 0 from both specific
            // checks, or from the generic one, drops the request.
            if (nSegmentID == 3 && nDisplayType == 2) 
            {
                if (CCommonFunctions.IsUserPrivilegesAllowed((int)EN_EXCHANGE_IDS.NSE, (int)EN_EXCHANGE_CATEGORY_IDS.UI_IR) == 0
                    && CCommonFunctions.IsUserPrivilegesAllowed((int)EN_EXCHANGE_IDS.NSE, (int)EN_EXCHANGE_CATEGORY_IDS.INTEREST_RATE) == 0)
                {
                    return;
                }

            }
            else if (nSegmentID == (int)EN_SEGMENT_ID.CBOT_FUTURES && nAppType == (int)EN_PRODUCT_ID.TICKERINTELLIGENCE && nDisplayType == 2)
            {
                if (CCommonFunctions.IsUserPrivilegesAllowed((int)EN_EXCHANGE_IDS.GLOBALCONTRIBUTORS, (int)EN_EXCHANGE_CATEGORY_IDS.CBOT)== 0
                    && CCommonFunctions.IsUserPrivilegesAllowed((int)EN_EXCHANGE_IDS.GLOBALCONTRIBUTORS, (int)EN_EXCHANGE_CATEGORY_IDS.CBOT_GRAINS)==0)
                {
                    return;
                }
            }
            else if (CUIFunctions.IsUserPrivilegesAllowed(nSegmentID, nAppType) == 0)
            {
                return;
            }

            // Only requests that pass the privilege checks reach
            // m_eventProcessChartOnSymbolSearch, which receives this form and the full key.
            if (m_eventProcessChartOnSymbolSearch != null)
            {
                m_eventProcessChartOnSymbolSearch(this, f_strKey);
            }

           
        }

        #endregion

        #region Spreads

        // Clear All Trend Lines
        private void m_ToolStripMenuItemClear_Click(object sender, EventArgs e)
        {
            ClearTrendLines();
        }
        //Save Current Trend Lines 
        private void m_ToolStripMenuItemSaveSymbol_Click(object sender, EventArgs e)
        {
            // Saves the template the page currently holds, including its trend lines.
            string strTrendlineTemplateTemp = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");
            SaveTrendLines(strTrendlineTemplateTemp);

        }
        // Save Trend Lines
        private Int16 SaveTrendLines(string f_strTemplate)
        {

            try
            {

                // The file goes in ChartTemplates\Continous or ChartTemplates\Contract under the
                // user's folder and is named from the key info plus .xml. Contract is used only
                // when the continuous-data button is visible and contract-specific mode is on;
                // otherwise Continous is used. Returns 0 on success or when there is no user id,
                // and -1 after logging an exception.
                string strFilePath = "";

                if (m_strUserId != "")
                {

                    String strFileName = CUIFunctions.GetFileNameFromKey(this.m_strKeyInfo) + ".xml";

                    
                String strDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\ChartTemplates\\";


                    if (m_toolStripButtonContinuousData.Visible)
                    {
                        if (!m_bIscontractSpecificData)
                        {
                            strDirPath += "Continous\\";
                        }
                        else
                        {
                            strDirPath += "Contract\\";
                        }

                    }
                    else
                    {
                        strDirPath += "Continous\\";
                    }

                    if (!System.IO.Directory.Exists(strDirPath))
                    {
                        System.IO.Directory.CreateDirectory(strDirPath);
                    }

                    strFilePath = strDirPath + strFileName;
                    // Overwrites any earlier template saved for this key and mode.
                    File.WriteAllText(strFilePath, f_strTemplate);
                }

            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "SaveTrendLines()", objEx.Message, 1);
                return -1;
            }

            return 0;
        }
        // Clear Trend Lines
        private Int16 ClearTrendLines()
        {
            try
            {

                // Picks the folder the same way as SaveTrendLines, so it deletes only the file for
                // the current mode. A missing folder or file counts as success and returns 0; an
                // exception is logged and returns -1.
                string strFilePath = "";

                if (m_strUserId != "")
                {

                    String strFileName = CUIFunctions.GetFileNameFromKey(this.m_strKeyInfo) + ".xml";

                    String strDirPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\ChartTemplates\\";
                    if (!System.IO.Directory.Exists(strDirPath))
                    {
                        return 0;
                    }

                    if (m_toolStripButtonContinuousData.Visible)
                    {
                        if (!m_bIscontractSpecificData)
                        {
                            strDirPath += "Continous\\";
                        }
                        else
                        {
                            strDirPath += "Contract\\";
                        }
                    }
                    else
                    {
                        strDirPath += "Continous\\";
                    }

                    if (!System.IO.Directory.Exists(strDirPath))
                    {
                        return 0;
                    }

                    strFilePath = strDirPath + strFileName;

                    if (File.Exists(strFilePath))
                    {
                        File.Delete(strFilePath);
                    }
                }

            }
            catch (Exception objEx)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_SELECT_CHART, "ClearTrendLines()", objEx.Message, 1);
                return -1;
            }

            return 0;
        }

        #endregion Spreads

        #region Chart Custom Time Settings
        private void m_ToolStripButtonUseChartCustomTimings_Click(object sender, EventArgs e)
        {
            // Marks that the custom-timings button was used. The template and chart type are read
            // before anything changes so the reload can reuse them.
            m_bChartCustomTimingsClick = true;

            string strTrendlineTemplateTemp = (string)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getTemplate");

            int nCurrentChartType = (int)m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("getChartType");

            // A null template from the page skips the whole toggle, so the button state does not
            // change.
            if (strTrendlineTemplateTemp != null)
            {

                if (!UseChartCustomTimings)
                {
                    // Turning on opens a modal settings dialog with the current ignore string and
                    // defaults flag. Its apply event stores the new string and sets
                    // m_bChartCustomTimeSettingsApply, and its close event clears that flag.
                    // ShowDialog blocks, so the flag is read only after the dialog has returned.
                    m_objChartCustomTimeSettings = new FrmChartCustomTimeSettings(ChartDaysIgnoredString, m_bChartCustomTimingsUseDefaults);
                    m_objChartCustomTimeSettings.m_evtSetChartTimeSettings += new FrmChartCustomTimeSettings.m_delSetChartTimeSettings(m_objChartCustomTimeSettings_m_evtSetChartTimeSettins);
                    m_objChartCustomTimeSettings.m_evtSetChartTimeSettingsClose += new FrmChartCustomTimeSettings.m_delSetChartTimeSettingsClose(m_objChartCustomTimeSettings_m_evtSetChartTimeSettingsClose);

                    m_objChartCustomTimeSettings.TopMost = true;
                    m_objChartCustomTimeSettings.ShowDialog();

                    // If the settings were not applied, the toggle is abandoned and the chart is
                    // not reloaded.
                    if (!m_bChartCustomTimeSettingsApply)
                    {
                        return;
                    }
                    UseChartCustomTimings = true;
                    m_ToolStripButtonUseChartCustomTimings.Image = Properties.Resources.ChartTimings_True;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Undo Chart Time Settings";
                }
                else
                {
                    // Turning off needs no dialog: it clears the flag and resets the button image
                    // and tooltip.
                    UseChartCustomTimings = false;
                    m_ToolStripButtonUseChartCustomTimings.Image = Properties.Resources.ChartTimings_False;
                    m_ToolStripButtonUseChartCustomTimings.ToolTipText = "Apply Chart Time Settings";
                }

                // In either mode the chart is terminated and reloaded, using the stored template
                // when one exists and otherwise the template read above.
                if (m_objWebBrowserChart.Document.GetElementById("Chart") != null)
                {
                    if (m_bIscontractSpecificData == false)
                    {

                        string strTemplate = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(m_strKeyInfo, true), nCurrentChartType);

                        if (strTemplate != "")
                        {
                            strTrendlineTemplateTemp = strTemplate;
                        }

                        m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                        m_nOpenInterest = 0;

                        LoadChart(false, strTrendlineTemplateTemp);
                    }
                    else
                    {
                        string strTemplate = CUIFunctions.ReplaceChartType(CUIFunctions.GetTrendlineTemplate(m_strKeyInfo, false), nCurrentChartType);

                        if (strTemplate != "")
                        {
                            strTrendlineTemplateTemp = strTemplate;
                        }

                        m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("Terminate");
                        m_nOpenInterest = 0;
                        LoadChart(true, strTrendlineTemplateTemp);
                    }

                }

            }

        }

        private void m_objChartCustomTimeSettings_m_evtSetChartTimeSettingsClose()
        {
            m_bChartCustomTimeSettingsApply = false;
        }

        private void m_objChartCustomTimeSettings_m_evtSetChartTimeSettins(string f_strChartTimings, bool f_bChartCustomTimingsUseDefaults)
        {
            ChartDaysIgnoredString = f_strChartTimings;

            m_bChartCustomTimingsUseDefaults = f_bChartCustomTimingsUseDefaults;

            m_bChartCustomTimeSettingsApply = true;
        }

        // Checks Chart Time Settings
        private int CheckChartTimeSettings(CCommonFeedDataInfo f_objCommonFeedDataInfo)
        {
            try
            {
                // Returns -1 to reject a feed message and 0 to keep it. Filtering applies only
                // while custom timings are on and the ignore string is non-empty. Any parse error
                // also returns 0, so a malformed string filters nothing.
                if (UseChartCustomTimings && ChartDaysIgnoredString != "")
                {
                    DateTime dtDateTime = new DateTime(1980, 1, 1);

                    // The message timestamp is seconds added to the base date built above.
                    // Example: 3600 gives 01:00:00 on that day, so the time-of-day TotalSeconds is
                    // 3600.
                    dtDateTime = dtDateTime.AddSeconds(f_objCommonFeedDataInfo.m_objLorvaDexMsgHeader.m_nMsgTimeStamp);

                    string strStruct;
                    strStruct = ChartDaysIgnoredString;  // ignorestartTime|ignoreEndTime|0~0~0~0~0~0~0

                    string[] arrAllStruct = strStruct.Split('|');

                    int nTimeFrom = Convert.ToInt32(arrAllStruct[0]);
                    int nTimeTop = Convert.ToInt32(arrAllStruct[1]);
                    string IgnoreDays = arrAllStruct[2];

                    if (IgnoreDays != "")
                    {
                        // Days are '~'-separated numbers compared with DayOfWeek plus 1, so Sunday
                        // is 1 and Saturday is 7. A message on any listed day is rejected.
                        string[] arrDays = IgnoreDays.Split('~');
                        foreach (string strDay in arrDays)
                        {
                            if ((Convert.ToInt32(strDay) == Convert.ToInt32(dtDateTime.DayOfWeek) + 1)) return -1;
                        }
                    }
                    // Start and end are seconds since midnight, and 0 turns off that bound.
                    // Example: from 33300 and to 55800 keep messages from 09:15:00 to 15:30:00,
                    // with both ends included because only strictly earlier or later times are
                    // rejected.
                    if (nTimeFrom > 0)
                    {
                        if ((dtDateTime.TimeOfDay.TotalSeconds) < nTimeFrom)
                        {
                            return -1;
                        }
                    }
                    if (nTimeTop > 0)
                    {
                        if ((dtDateTime.TimeOfDay.TotalSeconds) > nTimeTop)
                        {
                            return -1;
                        }
                    }
                }
            }

            catch (Exception)
            {
                return 0;
            }
            return 0;
        }

        #endregion Chart Custom Time Settings

        #region Topmost Window
        private void m_ToolStripButtonTopMostWindow_CheckedChanged(object sender, EventArgs e)
        {
               
        }
        #endregion Topmost Window

         #region "Buttons"
        public void ProcessChartToolbarMsg(ChartToolbarMsgArgs f_objChartToolbarMsgArgs)
        {
            // Calls from other threads are posted to the UI thread with BeginInvoke and return at
            // once without waiting, so the page is only touched on the UI thread.
            if (this.InvokeRequired)
            {
                delMethodInvoker Handler = new delMethodInvoker(ProcessChartToolbarMsg);
                BeginInvoke(Handler, new object[] { f_objChartToolbarMsgArgs });
            }
            else
            {
                
                // Each message type maps to one page script function. DURATION passes chart type,
                // duration, period and custom duration to setDataMenuToApp. The other types pass
                // the message text to commonToolBar, createStudie, createIndicators,
                // commonChartType, createScanner or createTickerIntelligenceModel. An unmatched
                // type does nothing.
                if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.DURATION)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.ChartType, f_objChartToolbarMsgArgs.Duration, f_objChartToolbarMsgArgs.Period, 
                                                          f_objChartToolbarMsgArgs.DrurationCustom };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", oParameters);
               }

                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.EVENTS)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("commonToolBar", oParameters);

               }
                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.STUDIES)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createStudie", oParameters);

                }
                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.INDICATORS)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createIndicators", oParameters);
                }

                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.CHARTTYPEDATA)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message};
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("commonChartType", oParameters);
                }

                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.SCANER)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createScanner", oParameters);
                }

                else if (f_objChartToolbarMsgArgs.MessageType == ChartToolbarMsgArgs.PROBABILITY_FILTER)
                {
                    object[] oParameters = new object[] { f_objChartToolbarMsgArgs.Message };
                    m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("createTickerIntelligenceModel", oParameters);
                }
                
             }
        }
        
        private void m_buttonD_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] oParameters = new object[] { "Daily", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", oParameters);
            }
        }
        
        private void m_buttonI_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] oParameters = new object[] { "1Minute", "1Day", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", oParameters);
            }
        }

        private void m_buttonM_Click(object sender, EventArgs e)
        {
            if (m_objWebBrowserChart != null)
            {
                object[] oParameters = new object[] { "Monthly", "1Year", 1, 0 };
                m_objWebBrowserChart.Document.GetElementById("Chart").InvokeMember("setDataMenuToApp", oParameters);
            }
        }


        #endregion

    }
}
