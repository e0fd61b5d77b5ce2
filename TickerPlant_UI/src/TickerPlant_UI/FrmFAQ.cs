using System;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// FrmFAQ
    /// </summary>
    public partial class FrmFAQ : Form
    {
        /// <summary>
        /// Property. This specifies the file name.
        /// </summary>
        public const string TERMINAL_FILE_NAME_FAQ = "FrmFAQ.cs";  
    
        /// <summary>
        /// Initializes the form and sets its icon.
        /// </summary>   
        public FrmFAQ()
        {
            InitializeComponent();
            Icon = CCommonFunctions.GetIcon();
        }

        private void FrmFAQ_Load(object sender, EventArgs e)
        {
            try
            {
                 string l_strNavUrl = "https://www.docs-portal.example/FAQ/FAQ.html";
                 // Browser shortcuts and the context menu are turned off, so the page can only be
                 // read.
                 m_objWebBrouser.WebBrowserShortcutsEnabled = false; 
                 m_objWebBrouser.IsWebBrowserContextMenuEnabled = false; 
                 m_objWebBrouser.Navigate(l_strNavUrl); 
            }
            catch (Exception objException)
            {
                // Load failures are logged, and the form stays open with an empty page.
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_FAQ, "FrmFAQ_Load()", objException.Message, 3);
            }
        }
        
        /// <summary>
        /// This fires only because KeyPreview is set in the designer; without it the focused
        /// browser would take Escape.
        /// </summary>
        private void FrmFAQ_KeyDown(object sender, KeyEventArgs e)
        {
            // Handle the ESC as Form Closing functionality
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
    }
}
