/*
 * Holds one message window in a static field and reuses it across calls. On first use, Show builds
 * the window through the private constructor, which sets the text, starts a ten-second timer and
 * shows it. Later calls only swap the text and restart that timer. ShowWarning reuses or builds
 * the window without starting the timer, stops any running timer, raises the window above others
 * and shows it. Timer expiry, the OK button and form closing all clear the static field, so the
 * next call creates a fresh window.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Threading;
using System.ComponentModel;

namespace TickerPlant_Common
{
    public class CTerminalMessageBox : Form
    {
        private System.Timers.Timer m_objTimerMessage = new System.Timers.Timer();
        /// <summary>
        /// This is the timer interval in milliseconds, so the box closes itself ten seconds after
        /// the latest Show call unless ShowWarning stops the timer first.
        /// </summary>
        public const int TERMINAL_MESSAAGEBOX_TIME_OUT = 10000;
        private Thread m_objMsgBoxThread = null;

        static CTerminalMessageBox m_objTerminalMessageBox = null;
        /// <summary>
        /// This field is static, so the text passed to Show or ShowWarning is stored here before
        /// DisplayMessage or DisplayWarning reads it. That order of steps matters.
        /// </summary>
        static String m_strMessage = "";
        private IContainer components;
        private Button m_BtnOK;
        private Label m_LabelMessage;

        public static CTerminalMessageBox Show(String f_strMessage)
        {
            if (m_objTerminalMessageBox == null)
            {
                m_objTerminalMessageBox = new CTerminalMessageBox(f_strMessage);
            }
            else
            {
                m_strMessage = f_strMessage;
                m_objTerminalMessageBox.DisplayMessage();
            }

            return m_objTerminalMessageBox;

        }

        public static String GetString()
        {
            return "CTerminalMessageBox";
        }

        private CTerminalMessageBox(String f_strMessage)
        {
            InitializeComponent();
            m_strMessage = f_strMessage;
            // DisplayMessage runs on the caller's thread, whether the box is new or already
            // exists.
            this.DisplayMessage();
            this.Show();
        }

        private CTerminalMessageBox()
        {
            InitializeComponent();
        }

        private void DisplayMessage()
        {
            Control.CheckForIllegalCrossThreadCalls = false;
            TopMost = false;
            // Setting Interval on a running System.Timers.Timer resets its count, so a second Show
            // within the ten seconds restarts the full countdown.
            m_objTimerMessage.Interval = TERMINAL_MESSAAGEBOX_TIME_OUT;
            // With SynchronizingObject set to the form, Elapsed is marshalled onto the form's
            // thread, where Close can run.
            m_objTimerMessage.SynchronizingObject = this;
            m_objTimerMessage.Start();
            // Removing the handler before adding it keeps exactly one Elapsed subscription however
            // many times DisplayMessage runs.
            m_objTimerMessage.Elapsed -= new ElapsedEventHandler(m_objTimerMessage_Elapsed);
            m_objTimerMessage.Elapsed += new ElapsedEventHandler(m_objTimerMessage_Elapsed);
            m_LabelMessage.Text = m_strMessage;
        }

        public static void ShowWarning(String f_strMessage)
        {
            if (m_objTerminalMessageBox == null)
            {
                m_objTerminalMessageBox = new CTerminalMessageBox();
            }

            m_strMessage = f_strMessage;
            m_objTerminalMessageBox.DisplayWarning();

        }

        public void DisplayWarning()
        {
            TopMost = true;
            m_objTimerMessage.Stop();
            Control.CheckForIllegalCrossThreadCalls = false;

            m_LabelMessage.Text = m_strMessage;
            this.Show();
        }
        private void m_objTimerMessage_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objTerminalMessageBox = null;
            this.Close();
        }

        private void CTerminalMessageBox_Load(object sender, EventArgs e)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterScreen;
        }

        private void CTerminalMessageBox_SizeChanged(object sender, EventArgs e)
        {
            // Centres the OK button. For a 500-pixel wide form and a 100-pixel button, Left
            // becomes 250 - 50 = 200. A button narrower than 2 pixels gives 0 and is left in
            // place.
            int nCenterTextBoxPos = m_BtnOK.Width / 2;

            if (nCenterTextBoxPos > 0)
            {
                m_BtnOK.Left = (this.Width / 2) - (nCenterTextBoxPos);
            }
        }

        private void m_BtnOK_Click(object sender, EventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objTerminalMessageBox = null;
            this.Close();
        }

        private void CTerminalMessageBox_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objTerminalMessageBox = null;
        }

        private void CTerminalMessageBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_objTimerMessage.Stop();
            m_objMsgBoxThread = null;
            m_objTerminalMessageBox = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CTerminalMessageBox));
            this.m_BtnOK = new System.Windows.Forms.Button();
            this.m_LabelMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_BtnOK
            // 
            this.m_BtnOK.AutoSize = true;
            this.m_BtnOK.Location = new System.Drawing.Point(178, 58);
            this.m_BtnOK.Name = "m_BtnOK";
            this.m_BtnOK.Size = new System.Drawing.Size(100, 23);
            this.m_BtnOK.TabIndex = 1;
            this.m_BtnOK.Tag = "0";
            this.m_BtnOK.Text = "OK";
            this.m_BtnOK.UseVisualStyleBackColor = true;
            this.m_BtnOK.Click += new System.EventHandler(this.m_BtnOK_Click);
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.Location = new System.Drawing.Point(15, 12);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(0, 13);
            this.m_LabelMessage.TabIndex = 0;
            this.m_LabelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CTerminalMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(484, 86);
            this.Controls.Add(this.m_LabelMessage);
            this.Controls.Add(this.m_BtnOK);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTerminalMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ticker MVT™";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CTerminalMessageBox_FormClosed);
            this.SizeChanged += new System.EventHandler(this.CTerminalMessageBox_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CTerminalMessageBox_FormClosing);
            this.Load += new System.EventHandler(this.CTerminalMessageBox_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
