/*
 * Shows one mutual fund scheme's details in a hosted web browser and can export or print them.
 * When the form loads with a session id, it builds the page address from the WebPath app setting
 * plus the given URL and navigates there. The browser only joins the form once the loaded page
 * holds the hidden marker element; otherwise a "not found" message is shown. The Excel button
 * reads the page's "tr1" element through CUIFunctions into a temporary HTML file and copies
 * label/value pairs into a new worksheet. The Print button passes the same element to
 * CFrmPrintPage.
 */
#region USING DIRECTIVES
using System;
using System.Windows.Forms;
using System.Configuration;
using System.Collections.Specialized;
using System.IO;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Reflection;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;
#endregion

namespace TorveZo
{
    public class CFrmMutualFundSchemeDetails : Form
    {
        /// <summary>
        /// Source name passed to CErrorLog.WriteLog when an export step fails.
        /// </summary>
        public const string TERMINAL_FILE_NAME_NAV_DETAILS_REPORT = "FrmMutualFundSchemeDetails.cs";

        #region LOCAL VARIABLES
        private WebBrowser m_objWebBrowserSchemeDetails;
        /// <summary>
        /// Relative page address, appended to the WebPath setting at load time.
        /// </summary>
        private String m_strSchemeDetailsUrl = "";
        /// <summary>
        /// An empty value means no session, and the form shows only the "not found" message.
        /// </summary>
        private string m_strSessionId = "";
        private CTickerPlantButton m_BtnPrint;
        private CTickerPlantButton m_BtnExcel;
        private Panel m_PanelHeader;
        private Panel m_PanelDetails;
        private CTickerPlantLabel m_LabelMessage;
        private CTickerPlantLabel m_LabelCaption;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region CONSTRUCTOR

        /// <summary>
        /// InitializeComponent runs first; the two stored values are only read later, by the Load
        /// handler.
        /// </summary>
        public CFrmMutualFundSchemeDetails(string f_strSchemeDetailsUrl, string f_strSessionId)
        {
            InitializeComponent();
            m_strSchemeDetailsUrl = f_strSchemeDetailsUrl;
            m_strSessionId = f_strSessionId;
        }
        #endregion

        #region GENERAL METHODS
        /// <summary>
        /// Runs once on Load, so the constructor's URL and session id are already set. The browser
        /// is created here but not yet parented; the DocumentCompleted handler decides whether it
        /// is shown.
        /// </summary>
        private void FrmMutualFundSchemeDetails_Load(object sender, EventArgs e)
        {
            if (m_strSessionId != "")
            {
                m_LabelMessage.Visible = false;
                m_objWebBrowserSchemeDetails = new WebBrowser();
                NameValueCollection pSetting = ConfigurationSettings.AppSettings;
                // The page address is the plain concatenation of this setting and the scheme URL,
                // so any separator between them must already be in one of the two strings.
                string strWebpath = pSetting["WebPath"].ToString();
                // The handler is attached before Navigate, so the first completed load reaches it.
                m_objWebBrowserSchemeDetails.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(m_objWebBrowserSchemeDetails_DocumentCompleted);
                m_PanelHeader.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
                m_objWebBrowserSchemeDetails.ScrollBarsEnabled = true;

                m_objWebBrowserSchemeDetails.Dock = DockStyle.Fill;
                m_objWebBrowserSchemeDetails.Navigate(strWebpath + m_strSchemeDetailsUrl);
            }
            else
            {
                m_BtnPrint.Visible = false;
                m_BtnExcel.Visible = false;
                m_LabelMessage.Visible = true;
                m_LabelMessage.Text = CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE;
            }
        }
        /// <summary>
        /// The hidden marker element is how a data page is told apart from any other page. On a
        /// match the page's close link is wired to close this form, the grid div is widened, and
        /// the browser is moved into the details panel. Without the marker the buttons are hidden
        /// and the message is shown instead.
        /// </summary>
        private void m_objWebBrowserSchemeDetails_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (m_objWebBrowserSchemeDetails.Document.GetElementById(CUIConstants.TICKERPLANT_HIDDEN_TEXTBOX_ID) != null)
            {
                HtmlElement ctlCloseBtn = m_objWebBrowserSchemeDetails.Document.GetElementById("m_LnkBtnClse");
                if (ctlCloseBtn != null)
                {
                    ctlCloseBtn.Click += new HtmlElementEventHandler(l_HtmlElementClsBtn_Click);
                }
                HtmlElement ctlDatagrid = m_objWebBrowserSchemeDetails.Document.GetElementById("m_DivDataGrid");
                if (ctlDatagrid != null)
                {
                    // Full width with visible overflow, so the whole grid is laid out inside the
                    // docked browser rather than in its own scrolled area.
                    ctlDatagrid.Style = "WIDTH: 100%;overflow:visible";
                }

                m_BtnPrint.Visible = false;
                m_BtnExcel.Visible = false;
                m_LabelMessage.Visible = false;
                // Only now does the browser get a parent, so it stays off screen until a data page
                // has loaded.
                m_objWebBrowserSchemeDetails.Parent = m_PanelDetails;
                m_objWebBrowserSchemeDetails.Show();

                m_BtnPrint.Visible = true;
                m_BtnExcel.Visible = true;
            }
            else
            {
                m_BtnPrint.Visible = false;
                m_BtnExcel.Visible = false;
                m_LabelMessage.Visible = true;
                m_LabelMessage.Text = CUIConstants.TICKERPLANT_DATA_NOT_FOUND_MESSAGE;
            }
            // These body settings run in both branches.
            m_objWebBrowserSchemeDetails.Document.Body.SetAttribute("scroll", "auto");
            m_objWebBrowserSchemeDetails.Document.Body.Style = "scrollbar-3dlight-color:Transparent;scrollbar-arrow-color:Transparent;scrollbar-base-color:Transparent;scrollbar-darkshadow-color:Transparent;scrollbar-face-color:Transparent;scrollbar-highlight-color:Transparent;scrollbar-shadow-color:Transparent;scrollbar-track-color:Transparent;background-color:White;";
            m_objWebBrowserSchemeDetails.Document.Body.Style = "background-color:white;";
            m_objWebBrowserSchemeDetails.Document.Body.SetAttribute("bgcolor", "White");
        }
       
        /// <summary>
        /// Attached to the page's close link, so that link closes this form.
        /// </summary>
        private void l_HtmlElementClsBtn_Click(object sender, HtmlElementEventArgs e)
        {
            Close();
        }
        #endregion
       
        #region Excel, Print, and Close button 
        /*********************************************************************************
        * FUNCTION CREATE/OPEN EXCEL
        * DESCRIPTION OPEN THE EXCEL PAGE AND POPULATES THE GRID IN THE EXCEL PAGE
        * ARGUMENTS 
        **********************************************************************************/
        public void OpenExcel(HtmlElement f_HtmlElementDatagrid, string f_strExcelTitle, string f_strHeader)
        {
            string strExcelPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\ExcelPage.html";
            Byte[] btFileContent = new Byte[2];
            btFileContent[0] = 130;
            btFileContent[1] = 0;
            // Matches one opening or closing HTML tag, with optional attributes and a self-closing
            // slash.
            Regex objRegEx = new Regex(@"</?\w+((\s+\w+(\s*=\s*(?:"".*?""|'.*?'|[^'"">\s]+))?)+\s*|\s*)/?>", RegexOptions.Singleline);
            // The workbook objects are kept in CUIFunctions' static fields, and the cell writes
            // below go through CUIFunctions.m_objWorkSheet.
            CUIFunctions.m_objExcelApplication = new Excel.Application();
            CUIFunctions.m_objExcelApplication.Visible = true;
            CUIFunctions.m_objWorkbook = CUIFunctions.m_objExcelApplication.Workbooks.Add(System.Type.Missing);
            CUIFunctions.m_objWorkSheets = CUIFunctions.m_objWorkbook.Sheets;
            CUIFunctions.m_objWorkSheet = (Excel.Worksheet)CUIFunctions.m_objWorkSheets[1];

            // Excel limits sheet names to 31 characters, so a longer title falls back to a fixed
            // sheet name.
            if (f_strExcelTitle.Length > 30)
            {
                CUIFunctions.m_objWorkSheet.Name = "Sheet1";
            }
            else
            {
                CUIFunctions.m_objWorkSheet.Name = f_strExcelTitle;
            }
            CUIFunctions.AddExcelProperties();
            
            String strContent = "";
            int iStartIndex = 0;
            int iEndIndex = 0;
            // Must run before the read below, which opens the HTML file at the startup path and
            // then deletes it at the end.
            CUIFunctions.CreateExcelFile(f_HtmlElementDatagrid);
            
            StreamReader objStreamReader = new StreamReader(strExcelPath);
            strContent = objStreamReader.ReadToEnd();
            objStreamReader.Close();
            // The cleanup order matters: "&nbsp;" is removed before "amp;", so an encoded "&amp;"
            // keeps its leading '&' and only the "amp;" part is dropped.
            strContent = Regex.Replace(strContent, "&nbsp;", "", RegexOptions.IgnoreCase);
            // The pattern "\n" matches line feeds, so the content becomes one line apart from
            // carriage returns.
            strContent = Regex.Replace(strContent, "\\n", "", RegexOptions.IgnoreCase);
            strContent = Regex.Replace(strContent, "amp;", "", RegexOptions.IgnoreCase);
            // Anchor and font tags lose their attributes, so later tag handling sees bare tags.
            strContent = Regex.Replace(strContent, "<a.*?>", "<a>", RegexOptions.IgnoreCase);
            strContent = Regex.Replace(strContent, "<font.*?>", "<font>", RegexOptions.IgnoreCase);

            String[] strarrSplitContent = objRegEx.Split(strContent);
            if (-1 == CUIFunctions.GetHTMLTableIndex(strContent, ref iStartIndex, ref iEndIndex))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NAV_DETAILS_REPORT, "OpenExcel()", "CUIFunctions.GetHTMLTableIndex() Failed.", (short)CErrorLog.enumERROR_TYPE.ERROR_DATABASE);
            }
            
            String[] strarrHeaderRow; 
            // The table slice runs from the start index up to, but not including, the end index
            // found by GetHTMLTableIndex.
            Int32 iLenght = iEndIndex - iStartIndex;
            String s = strContent.Substring(iStartIndex, iLenght);
            // Carriage returns become "<br>" markers before EliminateHTMLTags runs.
            s = s.Replace("\r", "<br>");
            if (-1 == CUIFunctions.EliminateHTMLTags(ref s))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NAV_DETAILS_REPORT, "OpenExcel()", "CUIFunctions.EliminateHTMLTags() Failed.", CErrorLog.enumERROR_TYPE.ERROR_DATABASE);
                s = "";
            }
            int iRow = 0;
            // The delimiters are case-sensitive: lower-case "<tr>" and upper-case "</TR>". The
            // piece at index 0, the text before the first row, is skipped by the loop below.
            string[] data = s.Split(new string[] { "<tr>", "</TR>" }, StringSplitOptions.RemoveEmptyEntries);
            // Each kept row comes from one split piece, so the piece count bounds the row array;
            // only the first iRow slots are filled and used.
            int iTotalRows = data.Length;
            strarrHeaderRow = new String[iTotalRows];
            for (int iCnt = 1; iCnt < data.Length; iCnt++)
            {
                // Pieces of four characters or fewer are dropped as empty rows. Trim then strips
                // only the characters '<', '>', 'T', 'D' and '/' from both ends.
                if (data[iCnt].Length > 4)
                {
                    strarrHeaderRow[iRow] = (data[iCnt].Trim('<', '>', 'T', 'D', '/'));
                    iRow++;
                }
            }
            
            // Data starts at worksheet row 4 and takes one row per kept piece.
            for (int iRCnt = 0, iERowIndex = 4; iRCnt < iRow; iRCnt++, iERowIndex++)
            {
                string strHeaderData = strarrHeaderRow[iRCnt];
                // Index 0 is whatever comes before the first "<td>", index 1 is the label and
                // index 2 the value. For example, "x<td>Scheme<td>Growth" gives the label "Scheme"
                // in bold in column A and "Growth" in column B. Index 1 is read in every kept row,
                // so each one is expected to hold at least one "<td>".
                string[] strOneCellValue = strHeaderData.Split(new string[] { "<td>" }, System.StringSplitOptions.None);

                for (int iCol = 1; iCol <= 2; iCol++)
                {
                    if (iCol == 1)
                    {
                        // Everything from the first '<' onward is cut from the label cell; if the
                        // label holds no '<', it is kept whole.
                        int iIndex = strOneCellValue[iCol].IndexOf('<');
                        ((Excel.Range)CUIFunctions.m_objWorkSheet.Cells[iERowIndex, iCol]).Value2 = iIndex < 0 ? strOneCellValue[iCol] : strOneCellValue[iCol].Remove(iIndex);
                        ((Excel.Range)CUIFunctions.m_objWorkSheet.Cells[iERowIndex, iCol]).Font.Bold = true;
                    }
                    else if (strOneCellValue.Length > 2)
                    {
                        ((Excel.Range)CUIFunctions.m_objWorkSheet.Cells[iERowIndex, iCol]).Value2 = strOneCellValue[iCol].ToString();
                    }
                }
            }
            CUIFunctions.SetExcelTitle(f_strExcelTitle);
            // Removes the temporary HTML file once its content has been copied into the sheet.
            if (File.Exists(strExcelPath))
            {
                File.Delete(strExcelPath);
            }
        }
        private void m_BtnPrint_Click(object sender, EventArgs e)
        {
            // Both buttons work on the page element with id "tr1". The form caption becomes the
            // print title.
            HtmlElement myDocument = m_objWebBrowserSchemeDetails.Document.GetElementById("tr1");
            string strTitle = "";
            strTitle = this.Text;
            CFrmPrintPage oCFrmPrintPage = new CFrmPrintPage(myDocument,strTitle);
            oCFrmPrintPage.TopMost=true;
            // Modal and topmost, so this form waits until the print page closes.
            oCFrmPrintPage.ShowDialog();
        }
        private void m_BtnExcel_Click(object sender, EventArgs e)
        {
            string strHeader = "";
            HtmlElement myDocument = m_objWebBrowserSchemeDetails.Document.GetElementById("tr1");
            strHeader = this.Text;
            // The form caption is used both as the sheet title and as the header argument.
            OpenExcel(myDocument, this.Text, strHeader);
        }
        #endregion
        #region Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The header panel docks to the top at 30 pixels and the details panel fills the rest. The
        /// fixed maximum size and disabled maximize box keep the window near its designed 709 by
        /// 252 client area.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMutualFundSchemeDetails));
            this.m_PanelDetails = new System.Windows.Forms.Panel();
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelCaption = new FennoRel.CTickerPlantLabel();
            this.m_BtnExcel = new FennoRel.CTickerPlantButton();
            this.m_BtnPrint = new FennoRel.CTickerPlantButton();
            this.m_PanelDetails.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelDetails
            // 
            this.m_PanelDetails.Controls.Add(this.m_LabelMessage);
            this.m_PanelDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDetails.Location = new System.Drawing.Point(0, 30);
            this.m_PanelDetails.Name = "m_PanelDetails";
            this.m_PanelDetails.Size = new System.Drawing.Size(709, 222);
            this.m_PanelDetails.TabIndex = 4;
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelMessage.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelMessage.Location = new System.Drawing.Point(3, 33);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(0, 13);
            this.m_LabelMessage.TabIndex = 0;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.Color.White;
            this.m_PanelHeader.Controls.Add(this.m_LabelCaption);
            this.m_PanelHeader.Controls.Add(this.m_BtnExcel);
            this.m_PanelHeader.Controls.Add(this.m_BtnPrint);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(709, 30);
            this.m_PanelHeader.TabIndex = 5;
            // 
            // m_LabelCaption
            // 
            this.m_LabelCaption.AutoSize = true;
            this.m_LabelCaption.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCaption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelCaption.Location = new System.Drawing.Point(3, 7);
            this.m_LabelCaption.Name = "m_LabelCaption";
            this.m_LabelCaption.Size = new System.Drawing.Size(166, 13);
            this.m_LabelCaption.TabIndex = 4;
            this.m_LabelCaption.Text = "Mutual Fund Scheme Details";
            // 
            // m_BtnExcel
            // 
            this.m_BtnExcel.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnExcel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_BtnExcel.FlatAppearance.BorderSize = 0;
            this.m_BtnExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnExcel.Image = global::TickerPlant_UI.Properties.Resources.excel;
            this.m_BtnExcel.Location = new System.Drawing.Point(679, 5);
            this.m_BtnExcel.Name = "m_BtnExcel";
            this.m_BtnExcel.Size = new System.Drawing.Size(24, 17);
            this.m_BtnExcel.TabIndex = 3;
            this.m_BtnExcel.UseVisualStyleBackColor = true;
            this.m_BtnExcel.Click += new System.EventHandler(this.m_BtnExcel_Click);
            // 
            // m_BtnPrint
            // 
            this.m_BtnPrint.BackColor = System.Drawing.Color.Transparent;
            this.m_BtnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrint.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.m_BtnPrint.FlatAppearance.BorderSize = 0;
            this.m_BtnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_BtnPrint.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrint.Image = global::TickerPlant_UI.Properties.Resources.print;
            this.m_BtnPrint.Location = new System.Drawing.Point(650, 5);
            this.m_BtnPrint.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_BtnPrint.Name = "m_BtnPrint";
            this.m_BtnPrint.Size = new System.Drawing.Size(23, 17);
            this.m_BtnPrint.TabIndex = 1;
            this.m_BtnPrint.UseVisualStyleBackColor = false;
            this.m_BtnPrint.Click += new System.EventHandler(this.m_BtnPrint_Click);
            // 
            // CFrmMutualFundSchemeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(709, 252);
            this.Controls.Add(this.m_PanelDetails);
            this.Controls.Add(this.m_PanelHeader);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(717, 286);
            this.Name = "CFrmMutualFundSchemeDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mutual Fund Scheme Details";
            this.Load += new System.EventHandler(this.FrmMutualFundSchemeDetails_Load);
            this.m_PanelDetails.ResumeLayout(false);
            this.m_PanelDetails.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
