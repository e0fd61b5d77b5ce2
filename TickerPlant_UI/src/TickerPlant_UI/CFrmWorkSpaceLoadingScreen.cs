/*
 * Shows a borderless splash form with a progress bar whose designer Maximum is 21; callers step it
 * with ProgressIncrement and pass true to fill it.
 */
using System;
using System.Windows.Forms;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmWorkSpaceLoadingScreen : Form
    {

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmWorkSpaceLoadingScreen()
        {
            InitializeComponent();
            ModifyColor.SetState(m_ProgressBar, 3);
        }
        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// To Increment the Progress Bar
        /// </summary>
        /// <param name="f_bComplete">Bool parameter</param>
        public void ProgressIncrement(Boolean f_bComplete)
        {
            // Any exception from setting Value is swallowed here.
            try
            {
                if (f_bComplete == true)
                {
                    // 21 equals the designer's Maximum, so the bar shows full.
                    m_ProgressBar.Value = 21;
                }
                else
                {
                    if (m_ProgressBar.Value == 21)
                    {
                        // Wraps to 1, not 0: repeated calls go 20, 21, 1, 2.
                        m_ProgressBar.Value = 1;
                    }
                    else
                    {
                        m_ProgressBar.Value = m_ProgressBar.Value + 1;
                    }
                }
            }
            catch (Exception)
            { }
        }
        #endregion Public Methods
    }
}
