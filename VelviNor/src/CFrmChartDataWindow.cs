using System;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.Drawing;

namespace VelviNor
{
    public partial class CFrmChartDataWindow : TickerPlant_UI.frmUIBase
    {
        public const string TERMINAL_FILE_CHART_DATA_WINDOW = "CFrmChartDataWindow.cs";

        private string m_strData = "";
        private string m_strPrevData = "";
        private bool m_bIsFromMinimized = false;

        public event CloseInitiated OnCloseInitiatedeEvent;

        public CFrmChartDataWindow()
        {
            InitializeComponent();
        }
        private void CFrmChartDataWindow_Load(object sender, System.EventArgs e)
        {
            m_richTextBox.Visible = true;
            SetAttributes();
        }

        #region Public Functions

        public void SetAttributes()
        {
            try
            {
                this.ContextMenuStrip = m_contextMenuStrip;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmChartDataWindow", "SetAttributes()", ex.Message, 1);
#if (DEBUG)
                throw ex;
#endif
            }
        }
        #endregion


        #region Private Functions

        private void FormatData(string f_strData)
        {
            try
            {
                if (m_richTextBox.IsDisposed)
                    return;

                int nWidth = 0;

                if (f_strData != null)
                {
                    if (string.IsNullOrEmpty(m_strPrevData))
                        m_strPrevData = f_strData;
                    else
                    {
                        if (m_strPrevData == f_strData)
                        {
                            if (m_bIsFromMinimized)
                                m_richTextBox.Text = "";
                            else
                                return;
                        }
                        else
                        {
                            m_richTextBox.Text = "";
                        }
                    }
                    string[] strSplitData = f_strData.Split(new char[] { 'ß' }, StringSplitOptions.RemoveEmptyEntries);

                    for (int nPkt = 0; nPkt < strSplitData.Length; nPkt++)
                    {
                        m_richTextBox.Text = "";
                        if (strSplitData[strSplitData.Length - 1] == "")
                            break;

                        int nPktType = Convert.ToInt32(strSplitData[strSplitData.Length - 1].Substring(0, strSplitData[strSplitData.Length - 1].IndexOf('#')));
                        string strData = strSplitData[strSplitData.Length - 1].Substring(strSplitData[strSplitData.Length - 1].IndexOf('#'));
                        string[] strLineSplit = strData.Split(new char[] { '#' }, StringSplitOptions.RemoveEmptyEntries);

                        if (strLineSplit.Length == 0)
                            continue;

                        switch (nPktType)
                        {
                            case 101:
                                for (int nLine = 0; nLine < strLineSplit.Length; nLine++)
                                {
                                    if (strLineSplit[nLine] == "")
                                        continue;

                                    string[] strTextSplit = strLineSplit[nLine].Split('~');

                                    for (int nWord = 0; nWord < strTextSplit.Length; nWord++)
                                    {
                                        if (strTextSplit[nWord] == "")
                                            continue;

                                        string[] strText = strTextSplit[nWord].Split(new char[] { '|' });

                                        if (nWord == 0)
                                        {
                                            if (nLine == 0)
                                            {
                                                nWidth = strText[0].Length;
                                                m_richTextBox.SelectionFont = new Font(m_richTextBox.SelectionFont, FontStyle.Bold);
                                                m_richTextBox.SelectionColor = Color.FromArgb(Convert.ToInt32(strText[1], 16));
                                                m_richTextBox.AppendText(strText[0] + Environment.NewLine);
                                            }
                                            else
                                            {
                                                m_richTextBox.SelectionFont = new Font(m_richTextBox.SelectionFont, FontStyle.Bold);
                                                m_richTextBox.SelectionColor = Color.FromArgb(Convert.ToInt32(strText[1], 16));
                                                m_richTextBox.AppendText(Environment.NewLine + strText[0].Trim());
                                            }
                                        }
                                        else
                                        {
                                            m_richTextBox.SelectionFont = new Font(m_richTextBox.SelectionFont, FontStyle.Regular);
                                            m_richTextBox.SelectionColor = Color.FromArgb(Convert.ToInt32(strText[1], 16));
                                            m_richTextBox.AppendText(Environment.NewLine + strText[0].Trim());

                                            if (strText.Length > 2)
                                                m_richTextBox.AppendText("    " + '\x0009' + strText[2].Trim());
                                        }
                                    }
                                }
                                break;
                        }
                    }

                }
                int n = (int)Math.Ceiling((double)((nWidth * m_richTextBox.Font.Size) / this.Width)); //to calc extra lines due to scrolling we need to calculate this.
                if ((nWidth * m_richTextBox.Font.Size) > this.Width)
                    this.Height = ((m_richTextBox.Lines.Length + n) * m_richTextBox.Font.Height) + (this.Height - this.ClientSize.Height);
                else
                    this.Height = (m_richTextBox.Lines.Length * m_richTextBox.Font.Height) + (this.Height - this.ClientSize.Height);

                if (((this.Width > 292) && (m_richTextBox.Text == "")))
                    this.Size = new System.Drawing.Size(292, 289);

                else if ((this.Height > 289) && (m_richTextBox.Text != ""))
                    this.Width = 302;

                else if ((this.Width > 302) && (m_richTextBox.Text != ""))
                    this.Size = new System.Drawing.Size(292, 289);

                m_strPrevData = f_strData;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_CHART_DATA_WINDOW, "FormatData()", ex.Message, 3);
#if (DEBUG)
                throw ex;
#endif
            }
        }


        #endregion

        #region FieError Events
        private void CFrmChartDataWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (OnCloseInitiatedeEvent != null)
                OnCloseInitiatedeEvent();
        }
        #endregion

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                    FormatData(m_strData);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEQMarketStatistic", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);
#if (DEBUG)
                throw ex;
#endif
            }
        }

        public void UpdateData(object data)
        {
            string strData = (((CDSChartDataWindow)(((ChartDataEventArgs)data).Data))).m_strData;

            if (strData != "" && m_richTextBox.Visible)
            {
                // Kept before formatting: the window's height is fitted to the text, and the resize that causes
                // formats m_strData again (m_richTextBox_Resize); with the old data there it wiped the new text.
                m_strData = strData;
                FormatData(strData);
            }
        }

        private void m_richTextBox_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                if (m_bIsFromMinimized)
                {
                    Controls.Remove(m_richTextBox);
                    Controls.Add(m_richTextBox);
                    FormatData(m_strData);
                    m_bIsFromMinimized = false;
                }
                else
                {
                    m_bIsFromMinimized = false;
                    FormatData(m_strData);
                }
            }
            if (this.WindowState == FormWindowState.Minimized)
                m_bIsFromMinimized = true;
        }

        public delegate void CloseInitiated();
    }
}
