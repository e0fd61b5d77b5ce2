/*
 * Wires the custom Excel menu's buttons to one click handler and, for the button tagged
 * "QuickWatch", opens or re-shows a quick-watch form on a separate thread. Each click checks
 * CCommonFunctions.ExcelAllowed before it dispatches on the button's Tag. The form instance lives
 * in m_FrmQW, which every click thread shares. It is set with an atomic compare-and-swap, so only
 * one thread creates and shows the form and later clicks reuse it.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;

using Office = Microsoft.Office.Core;
using System.Windows.Forms;
using TickerPlant_Common;

namespace NorbeRa
{
    public class CExcelMenuHandler
    {
        public CExcelMenu m_objExcelMenu;

        /// <summary>
        /// Holds the open quick-watch form, or null when none is shown. Several click threads read
        /// and write it, and it is cleared once the dialog that created it closes.
        /// </summary>
        public CFrmQuickWatch m_FrmQW;

        #region member

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(int hWnd);

        //get set of Instance Count
        public static int InStanceCount
        {
            get { return m_nInStanceCount; }
            set { m_nInStanceCount = value; }
        }
        #endregion

        public static int m_nInStanceCount = 0;

        public Excel.Application c_ExcelApp;

        public CExcelMenuHandler(Excel.Application c_ExcelApp, CExcelMenu m_objExcelMenu)
        {
            this.c_ExcelApp = c_ExcelApp;
            this.m_objExcelMenu = m_objExcelMenu;

            // The menu's buttons are made without a handler; their clicks come here.
            foreach (CommandBarButton l_objButton in m_objExcelMenu.c_CustomMenuItem)
            {
                // Null entries are skipped so the remaining buttons still get the handler.
                if (l_objButton != null)
                    l_objButton.Click += ExcelCustomMenuItem_Click;
            }
        }

        /// <summary>
        /// User click on "Quick Watch" Menu 
        /// </summary>
        /// <param name="Ctrl"></param>
        /// <param name="CancelDefault"></param>
        private void ExcelCustomMenuItem_Click(Microsoft.Office.Core.CommandBarButton Ctrl, ref bool CancelDefault)
        {
            try
            {
                // When ExcelAllowed is false the click is ignored silently, with no message shown.
                if (CCommonFunctions.ExcelAllowed)
                {
                    String sControlTag = Ctrl.Tag;
                    switch (sControlTag)
                    {
                        // The work runs on a new thread so the Excel click callback returns at
                        // once, while the modal dialog blocks that thread instead.
                        case "QuickWatch":
                            Thread ThreadQuickWatch;
                            ThreadQuickWatch = new Thread(delegate()
                            {
                                MethodInvoker methodInvoker = new MethodInvoker(this.MenuItemQuickWatchClick);
                                methodInvoker.Invoke();
                            });
                            ThreadQuickWatch.Start();

                            break;

                    }
                }
            }
            catch (System.Exception ex)
            {
                // This only catches failures from reading the tag or starting the thread;
                // exceptions inside the new thread are handled by MenuItemQuickWatchClick itself.
                CErrorLog.WriteLog("SymbolSearch.cs", "ExcelCustomMenuItem_Click() --> ThreadId =  " + Thread.CurrentThread.ManagedThreadId, ex.Message, 34);
                System.Windows.Forms.MessageBox.Show("CExcelMenuHandler --> ExcelCustomMenuItem_Click()-->  " + ex.Message);
            }
        }

        /// <summary>
        /// when user selects "Quick Watch" Menu  from the custom menu
        /// </summary>
        private void MenuItemQuickWatchClick()
        {
            try
            {
                // Open it only if its not open
                if (m_FrmQW == null)
                {
                    CFrmQuickWatch frmNew = new CFrmQuickWatch();
                    frmNew.StartPosition = FormStartPosition.CenterScreen;
                    // CompareExchange publishes frmNew only if m_FrmQW is still null. Two clicks
                    // that race past the null check each build a form, but just one wins and the
                    // loser disposes its copy.
                    if (Interlocked.CompareExchange(ref m_FrmQW, frmNew, null) == null)
                    {
                        // ShowDialog blocks this thread until the user closes the form; only then
                        // is the shared field cleared, so the next click builds a fresh form.
                        frmNew.ShowDialog();
                        m_FrmQW = null;
                        frmNew.Dispose();
                    }
                    else
                    {
                        frmNew.Dispose();
                    }
                }
                else if (m_FrmQW != null && m_FrmQW.InvokeRequired)
                {
                    // Another thread owns the form's handle, so the reset and show are marshalled
                    // onto it with Invoke, which waits until they finish.
                    m_FrmQW.Invoke((MethodInvoker)delegate {
                        if (!m_FrmQW.Visible)
                        {
                            // To reset the SearchTextBox 
                            m_FrmQW.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Clear();
                            m_FrmQW.ComboSelectField.SelectedIndex = 0; // Reset The WatchList Flag
                            m_FrmQW.Visible = true;
                        }
                    });
                }
                else if (m_FrmQW != null && !m_FrmQW.Visible)
                {
                    // To reset the SearchTextBox 
                    m_FrmQW.m_objLorvaDexPanelSymblSearch.SymbolSearchTextBox.Clear();
                    m_FrmQW.ComboSelectField.SelectedIndex = 0;

                    if (m_FrmQW.IsHandleCreated)
                    {
                        m_FrmQW.Visible = true;
                    }
                    else
                    {
                        m_FrmQW.CreateControl();
                        m_FrmQW.Select();
                        m_FrmQW.Refresh();

                    }
                }
                // Keeps this thread alive, pumping messages every 500 ms, until the shared form is
                // disposed or the field is null. After the ShowDialog path the field is already
                // null, so the loop exits at once.
                while (true)
                {
                    if (m_FrmQW != null)
                    {
                        if (m_FrmQW.IsDisposed)
                        {
                            break;
                        }
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(500);
                    }
                    else
                    {
                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                // The message and stack trace are logged together; unlike the click handler,
                // nothing is shown to the user.
                String strExceptionMsg = ex.Message + " :: " + ex.StackTrace;
                CErrorLog.WriteLog("CExcelMenuHandler.cs", "MenuItemQuickWatchClick()", strExceptionMsg, 1);
            }
        }
    }
}
