using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_TPContentsNews;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_Global;
using System.IO;
using TickerPlant_BSE;
using ZALVORIX;
using TickerPlant_CMOTSNews;

namespace NorviNor
{
    public partial class CFrmNewsBuzzDetail : frmUIBase, IGeneralUIWindow
    {
        private void m_BtnAttachment_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point p = new Point(e.X, e.Y);
                m_ContextMenuAttachments.Visible = true;
                m_ContextMenuAttachments.Show(m_BtnAttachment, p);
            }
        }

        /// Function to cancel the downloading of NewsDetail Attachment     
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            CancelEvent.Set();
            m_ContextMenuAttachments.Enabled = true;
            m_btnCancel.Visible = false;
        }

        private short DisplayTPContentsNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strNews = "";
            string sIstTime = "";
            string strHeadline = "";
            string sIstDate = "";
            string strRow = "";
            string strStoryIntro = "";

            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    sIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();

                    strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    strStoryIntro = f_DataViewFilteredNews.Tables[0].Rows[0]["sStoryIntro"].ToString();
                    sIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                    DateTime oDate = Convert.ToDateTime(sIstDate + " " + sIstTime);
                    oDate = oDate.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    string newsTime = oDate.ToString("dd-MMMM-yyyy HH:mm");
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        strRow = newsTime + " IST";
                        m_LabelNewsTime.Text = strRow;
                    }
                    else
                    {
                        strRow = newsTime;
                        m_LabelNewsTime.Text = strRow;
                    }
                    strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString().Replace("\r\n", "<p>");
                    strNews = strNews.Replace(Convert.ToChar(8).ToString(), "<br>");
                    strNews = strNews.Replace('\n'.ToString(), "");
                    strNews = strNews.Replace('\r'.ToString(), "");

                    strNews = strNews.Replace("\' \'", "");
                    strHeadline = "<div style=\"word-wrap:break-word; width:680px; font-family: Courier New; font-size: 9pt \"\"><b>" + strHeadline + "</b>";

                    strStoryIntro = "<div style=\"color:Olive\"><br>&nbsp;&nbsp;&nbsp;&nbsp;" + strStoryIntro + "</div>";
                    strNews = "<div><br>" + strNews + "</div>";

                    strNews = strHeadline + strStoryIntro + strNews + "</div>";

                    f_strDetailNews = strNews;
                }
            }

            return 0;
        }

        private short DisplayPTINews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strNews = "";
            string sIstTime = "";
            string strHeadline = "";
            string sIstDate = "";

            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    sIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();

                    strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString();
                    sIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                    DateTime oDate = Convert.ToDateTime(sIstDate + " " + sIstTime);
                    oDate = oDate.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    string newsTime = oDate.ToString("dd-MMMM-yyyy HH:mm");
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        m_LabelNewsTime.Text = newsTime + " IST";
                    }
                    else
                    {
                        m_LabelNewsTime.Text = newsTime;
                    }

                    strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString().Replace("\r\n", "<p>");
                    strNews = strNews.Replace(Convert.ToChar(8).ToString(), "<br>");
                    strNews = strNews.Replace('\n'.ToString(), "");
                    strNews = strNews.Replace('\r'.ToString(), "");
                    strNews = strNews.Replace("\' \'", "");

                    strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \"\"><B>" + strHeadline + "</b>";
                    strNews = "<div style=\"font-family: Courier New;font-size:9pt\"><BR>" + strNews + "</div>";
                    strNews = strHeadline + strNews + "</pre>";

                    f_strDetailNews = strNews;
                }

            }

            return 0;
        }

        private short DisplayAgriWatchNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strNews = "";
            string sIstTime = "";
            string strHeadline = "";
            string sIstDate = "";
            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    sIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();

                    sIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                    DateTime oDate = Convert.ToDateTime(sIstDate + " " + sIstTime);
                    oDate = oDate.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    string newsTime = oDate.ToString("dd-MMMM-yyyy HH:mm");
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        m_LabelNewsTime.Text = newsTime + " IST";
                    }
                    else
                    {
                        m_LabelNewsTime.Text = newsTime;
                    }

                    strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString().Replace("\r\n", "");
                    strHeadline = strHeadline.Replace('\n'.ToString(), "");
                    strHeadline = strHeadline.Replace('\r'.ToString(), "");

                    strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    strNews = strNews.Replace(Convert.ToChar(8).ToString(), "<br>");
                    strNews = strNews.Replace('\n'.ToString(), "");
                    strNews = strNews.Replace('\r'.ToString(), "");
                    strNews = strNews.Replace("<BR>", "");
                    strNews = strNews.Replace("\' \'", "");

                    strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \"\"><B>" + strHeadline + "</b>";
                    strNews = "<div style=\"font-family: Courier New;font-size:9pt\"><BR>" + strNews + "</div>";
                    strNews = strHeadline + strNews + "</pre>";

                    f_strDetailNews = strNews;
                }
            }

            return 0;
        }

        private short DisplayBSENews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strNews = "";
            string sIstTime = "";
            string strHeadline = "";
            string sIstDate = "";
            if (f_DataViewFilteredNews.Tables.Count > 0)
            {
                if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                {
                    sIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();

                    sIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                    DateTime oDate = Convert.ToDateTime(sIstDate + " " + sIstTime);
                    oDate = oDate.AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET);
                    string newsTime = oDate.ToString("dd-MMMM-yyyy HH:mm");
                    if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                    {
                        m_LabelNewsTime.Text = newsTime + " IST";
                    }
                    else
                    {
                        m_LabelNewsTime.Text = newsTime;
                    }

                    strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString().Replace("\r\n", "");
                    strHeadline = strHeadline.Replace('\n'.ToString(), "");
                    strHeadline = strHeadline.Replace('\r'.ToString(), "");

                    strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                    strNews = strNews.Replace(Convert.ToChar(8).ToString(), "<br>");
                    strNews = strNews.Replace('\n'.ToString(), "");
                    strNews = strNews.Replace('\r'.ToString(), "");
                    strNews = strNews.Replace("<BR>", "");
                    strNews = strNews.Replace("\' \'", "");
                    strNews = strNews.Replace("; ", "<br />");
                    strNews = strNews.Replace(";", "<br />");

                    strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 9pt \"\"><B>" + strHeadline + "</b>";
                    strNews = "<div style=\"font-family: Courier New;font-size:9pt\"><BR>" + strNews + "</div>";
                    strNews = strHeadline + strNews + "</pre>";

                    f_strDetailNews = strNews;
                }
            }

            return 0;
        }

        private short DisplayCMOTSNews(DataSet f_DataViewFilteredNews, ref string f_strDetailNews)
        {
            string strNews;
            string sIstTime;
            string strHeadline;
            string sIstDate;
            string strRow;
            try
            {
                strNews = "";
                sIstTime = "";
                strHeadline = "";
                sIstDate = "";
                strRow = "";
                if (f_DataViewFilteredNews.Tables.Count > 0)
                {
                    if (f_DataViewFilteredNews.Tables[0].Rows.Count > 0)
                    {
                        sIstTime = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstTime"].ToString();

                        sIstDate = f_DataViewFilteredNews.Tables[0].Rows[0]["sIstDate"].ToString();

                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        {
                            strRow = sIstDate + " " + sIstTime + " IST";
                        }
                        else
                        {
                            strRow = sIstDate + " " + sIstTime;
                        }

                        if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                        {
                            this.Text = m_strNewsSource + " >> " + m_strNewsHeadline + " >> " + strRow;
                        }
                        else
                        {
                            this.Text = m_strNewsSource + " >> " + m_strNewsHeadline + " >> " + strRow;
                        }

                        strHeadline = f_DataViewFilteredNews.Tables[0].Rows[0]["sHeadline"].ToString().Replace("\r\n", "");
                        strHeadline = strHeadline.Replace('\n'.ToString(), "");
                        strHeadline = strHeadline.Replace('\r'.ToString(), "");

                        strNews = f_DataViewFilteredNews.Tables[0].Rows[0]["xStory"].ToString();
                        strNews = strNews.Replace(Convert.ToChar(8).ToString(), "<br>");
                        strNews = strNews.Replace('\n'.ToString(), "<br>");
                        strNews = strNews.Replace('\r'.ToString(), "");
                        strNews = strNews.Replace("<BR>", "");
                        strNews = strNews.Replace("<P>", "<p>");
                        strNews = strNews.Replace("</P>", "</p>");
                        strNews = strNews.Replace("\' \'", "");
                        strNews = strNews.Replace("; ", "<br />");
                        strNews = strNews.Replace(";", "<br />");
                        strNews = strNews.Replace("<p>", "</p><p>&nbsp;&nbsp;&nbsp;");
                        strNews = strNews.Replace("”", "&quot;");

                        strHeadline = "<pre style=\"word-wrap:break-word; width:680px;font-size: 12pt \"\"><B>" + strHeadline + "</b>";
                        strNews = "<div style=\"font-family: Courier New;font-size:9pt\"><BR><p>&nbsp;&nbsp;&nbsp;" + strNews + "</div>";
                        strNews = strHeadline + strNews + "</pre>";

                        f_strDetailNews = strNews;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL,
                        "DisplayCMOTSNews()", ex.Message, (int)ENUM_ERROR_CODE.ENUM_FUNCTIONALITY_SPECIFIC);
                return -1;
            }
        }

        private short FillNewsRequestStructure(string f_strUserId, string f_strUserKey, int f_nNewsSourceId, short f_nInstrumentType, short f_nNewsMsgCode, string f_strFilterCriteria, ref DataSet f_DataSetNews)
        {
            tagTerminalNewsRequest tagNewsRequest = new tagTerminalNewsRequest();

            f_strFilterCriteria = f_strFilterCriteria.Replace('|', '~');//To avoid the trailing '|'(All news version not working issue ); 

            tagNewsRequest.UserId = Encoding.ASCII.GetBytes(f_strUserId);
            tagNewsRequest.UserKey = null;
            tagNewsRequest.SegmentId = f_nNewsSourceId;

            tagNewsRequest.InstrumentType = f_nInstrumentType;
            tagNewsRequest.MsgCode = f_nNewsMsgCode;
            tagNewsRequest.FilterCriteria = Encoding.ASCII.GetBytes(f_strFilterCriteria);

            if (GetNewsserviceDataEvent != null)
            {
                GetNewsserviceDataEvent(this, tagNewsRequest, ref f_DataSetNews);
            }

            return 0;

        }

        private void m_DocumentPrint_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            if (m_strNewsSource == "TickerNews")
            {
                m_nCheckPrint = 0;
                e.HasMorePages = false;
                return;
            }
            m_nCheckPrint = m_RichTxtNewsDetail.Print(m_nCheckPrint, m_RichTxtNewsDetail.TextLength, e);
            if (m_nCheckPrint < m_RichTxtNewsDetail.TextLength)
            {
                e.HasMorePages = true;
                return;
            }
            e.HasMorePages = false;
        }

        private void m_DocumentPrint_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            m_nCheckPrint = 0;
        }

        private void m_ToolFont_Click(object sender, EventArgs e)
        {
            if (m_DialogFont.ShowDialog(this) == DialogResult.OK)
            {
                m_RichTxtNewsDetail.Font = m_DialogFont.Font;
                m_objPreFont = m_RichTxtNewsDetail.Font;
            }


        }

        private void m_BtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_MenuItemIncreaseFont_Click(object sender, EventArgs e)
        {
            if (m_RichTxtNewsDetail.Font.Size + 1 <= 18)
            {
                double getFloorValOfFontSize = Math.Floor((double)(m_RichTxtNewsDetail.Font.Size + 1));
                System.Drawing.Font objFontSize = new System.Drawing.Font(m_RichTxtNewsDetail.Font.FontFamily, (float)getFloorValOfFontSize, m_RichTxtNewsDetail.Font.Style);
                m_RichTxtNewsDetail.Font = objFontSize;
                m_objPreFont = m_RichTxtNewsDetail.Font;
            }
        }

        private void m_MenuItemDecreaseFont_Click(object sender, EventArgs e)
        {
            if (m_RichTxtNewsDetail.Font.Size + 1 >= 10)
            {
                double getFloorValOfFontSize = Math.Floor((double)(m_RichTxtNewsDetail.Font.Size - 1));
                System.Drawing.Font objFontSize = new System.Drawing.Font(m_RichTxtNewsDetail.Font.FontFamily, (float)getFloorValOfFontSize, m_RichTxtNewsDetail.Font.Style);
                m_RichTxtNewsDetail.Font = objFontSize;
                m_objPreFont = m_RichTxtNewsDetail.Font;
            }
        }

        private void m_BtnPositive_Click(object sender, EventArgs e)
        {
            if (m_RichTxtNewsDetail.Font.Size + 1 <= 18)
            {
                double getFloorValOfFontSize = Math.Floor((double)(m_RichTxtNewsDetail.Font.Size + 1));
                System.Drawing.Font objFontSize = new System.Drawing.Font(m_RichTxtNewsDetail.Font.FontFamily, (float)getFloorValOfFontSize, m_RichTxtNewsDetail.Font.Style);
                m_RichTxtNewsDetail.Font = objFontSize;
                m_objPreFont = m_RichTxtNewsDetail.Font;
            }

        }

        private void m_BtnNegative_Click(object sender, EventArgs e)
        {
            if (m_RichTxtNewsDetail.Font.Size + 1 >= 10)
            {
                double getFloorValOfFontSize = Math.Floor((double)(m_RichTxtNewsDetail.Font.Size - 1));
                System.Drawing.Font objFontSize = new System.Drawing.Font(m_RichTxtNewsDetail.Font.FontFamily, (float)getFloorValOfFontSize, m_RichTxtNewsDetail.Font.Style);
                m_RichTxtNewsDetail.Font = objFontSize;
                m_objPreFont = m_RichTxtNewsDetail.Font;
            }
        }

        private void m_ToolStripPageSetup_Click(object sender, EventArgs e)
        {
            m_DialogPageSetup.ShowDialog(this);
        }

        private void m_ToolStripPrintPreview_Click(object sender, EventArgs e)
        {
            if (m_strNewsSource == "TickerNews")
            {
                return;
            }
            m_DialogPrintPreview.ShowDialog(this);
        }

        private void m_ToolStripPrint_Click(object sender, EventArgs e)
        {
            if (m_strNewsSource == "TickerNews")
            {

                if (m_DialogPrint.ShowDialog(this) == DialogResult.OK)
                {
                    m_WebBrowserNewsDetail.Print();
                }
            }
            else
            {
                if (m_DialogPrint.ShowDialog(this) == DialogResult.OK)
                {
                    m_WebBrowserNewsDetail.Print();
                }
            }
        }

        private void m_ToolStripClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // m_MenuItemSave_Click: declared once, in CFrmNewsBuzzDetail.cs (the fuller form, saving the news text the window
        // holds; this piece repeated it, saving the browser's document)
#if NEWS_DETAIL_SAVE_OTHER_VERSION
        private void m_MenuItemSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog objSaveFileDlg = new SaveFileDialog();
            objSaveFileDlg.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";

            if (objSaveFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                var strFilePath = objSaveFileDlg.FileName;
                if (!strFilePath.Contains(".html"))
                {
                    strFilePath = objSaveFileDlg.FileName + ".html";
                }
                var strContents = m_WebBrowserNewsDetail.DocumentText;
                System.IO.StreamWriter objStreamWriter = new System.IO.StreamWriter(strFilePath); //If file already exists, overwrite it
                objStreamWriter.WriteLine(strContents);
                objStreamWriter.Close();

                var strOpHdr = this.Text;
                if (strOpHdr.Contains(">>"))
                {
                    var arrSplitOpHdr = strOpHdr.Split('>');
                    if (arrSplitOpHdr.Length > 0)
                    {
                        CTopMostMessageBox.Show("News Detail Saved Successfully", arrSplitOpHdr[0].Trim());
                        return;
                    }
                }
                CTopMostMessageBox.Show("News Detail Saved Successfully", this.Text);
            }
        }
#endif

        private void CFrmNewsBuzzDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus)) // Ctrl + +
            {
                ApplyZoomInClick();
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus)) // Ctrl + -
            {
                ApplyZoomOutClick();
            }
        }

        private void m_WebBrowserNewsDetail_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus)) // Ctrl + +
            {
                ApplyZoomInClick();
                return;
            }
            if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus)) // Ctrl + -
            {
                ApplyZoomOutClick();
            }
        }

        private void CFrmNewsBuzzDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                if (File.Exists(m_strTempMhtFilePath))
                {
                    File.Delete(m_strTempMhtFilePath);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_NEWS_BUZZ_DETAIL,
                  " CFrmNewsBuzzDetail_FormClosed()", ex.Message, (int)ENUM_ERROR_CODE.ENUM_FUNCTIONALITY_SPECIFIC);
            }
        }

        private void m_lblTimeAndSales_Click(object sender, EventArgs e)
        {
            int nFTCode = 0;
            string strSymbol = "";
            string strSpecialValue = "";
            string strScripInfo = "";
            int nSegmentId = 0;
            int m_nToken = 0;
            byte[] btSpecialValue = null;
            int nInstrumentType = 0;
            if (m_ComboSymbol.Items.Count > 0)
            {
                strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
            }
            nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[strSymbol]);
            switch (m_ComboExchange.Text)
            {
                case "BSE":
                    {
                        m_eventGetDetailFromFTCode(nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        nSegmentId = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        nInstrumentType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode));
                        break;
                    }


                case "NSE":
                    {
                        m_eventGetDetailFromFTCodeForNSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + strSpecialValue + '|' + 'N');
                        break;
                    }

                case "MCX-SX":
                    {
                        m_eventGetDetailFromFTCodeForMCXSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + (short)2 + '|' + strSpecialValue);
                        break;
                    }
            }

            // for applying T&S to a scrip
            if (m_eventApplyTimeAndSales != null)
            {
                m_eventApplyTimeAndSales(strScripInfo, m_nToken);
            }
        }

        private void m_lblChart_Click(object sender, EventArgs e)
        {
            int nFTCode = 0;
            string strSymbol = "";
            string strSpecialValue = "";
            string strScripInfo = "";
            string strChartTitle = "";
            int nSegmentId = 0;
            byte[] btSpecialValue = null;
            int nInstrumentType = 0;
            if (m_ComboSymbol.Items.Count > 0)
            {
                strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
            }
            nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[strSymbol]);
            switch (m_ComboExchange.Text)
            {
                case "BSE":
                    {
                        m_eventGetDetailFromFTCode(nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        int scripcode = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_nScripCode;

                        string groupName = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexBSEEQScripInfo.m_objTickerPlantBSEEQScripDetail.m_btGroupName);
                        nSegmentId = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        nInstrumentType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        strChartTitle = "BSE  " + strSymbol.Trim() + ' ' + Convert.ToString(scripcode) + " " + groupName;
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode));
                        break;
                    }


                case "NSE":
                    {
                        m_eventGetDetailFromFTCodeForNSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strChartTitle = "NSE  " + strSymbol.Trim() + " " + strSpecialValue;
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + strSpecialValue + '|' + 'N');
                        break;
                    }

                case "MCX-SX":
                    {
                        m_eventGetDetailFromFTCodeForMCXSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strChartTitle = "MCX-SX  " + strSymbol.Trim() + " " + strSpecialValue;
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + (short)2 + '|' + strSpecialValue);

                        break;
                    }
            }

            // for applying chart to a scrip
            if (m_eventApplyChart != null)
            {
                m_eventApplyChart(m_nMsgType, m_strViewType, strScripInfo, strChartTitle);
            }
        }

        private void m_lblGetQuote_Click(object sender, EventArgs e)
        {
            int nFTCode = 0;
            string strSymbol = "";
            string strSpecialValue = "";
            string strScripInfo = "";
            int nSegmentId = 0;
            int m_nToken = 0;
            byte[] btSpecialValue = null;
            int nInstrumentType = 0;
            if (m_ComboSymbol.Items.Count > 0)
            {
                strSymbol = Convert.ToString(m_ComboSymbol.SelectedItem);
            }
            nFTCode = Convert.ToInt32(m_objSymbolFTCodeHashTable[strSymbol]);
            switch (m_ComboExchange.Text)
            {
                case "BSE":
                    {
                        m_eventGetDetailFromFTCode(nFTCode, ref l_objLorvaDexBSEEQScripInfo);
                        nSegmentId = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
                        nInstrumentType = l_objLorvaDexBSEEQScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode));
                        break;
                    }


                case "NSE":
                    {
                        m_eventGetDetailFromFTCodeForNSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + strSpecialValue + '|' + 'N');
                        break;
                    }

                case "MCX-SX":
                    {
                        m_eventGetDetailFromFTCodeForMCXSE(nFTCode, ref nSegmentId, ref nInstrumentType, ref btSpecialValue);
                        strSpecialValue = CCommonFunctions.RemoveTrailingNullChar(btSpecialValue);
                        strScripInfo = (Convert.ToString(nSegmentId) + '|' + Convert.ToString(nInstrumentType) + '|' + Convert.ToString(nFTCode) + '|' + (short)2 + '|' + strSpecialValue);
                        break;
                    }
            }
            if (m_eventApplygetQuote != null)
            {
                m_eventApplygetQuote(this, strScripInfo, m_nToken);
            }
        }
    }
}
