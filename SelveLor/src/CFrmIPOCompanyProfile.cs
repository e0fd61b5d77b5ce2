using System;
using System.Drawing;
using System.Windows.Forms;

namespace SelveLor
{
    /// <summary>
    /// The IPO window's company profile: the main program (046) opens it, modal and on top, with the two values the
    /// IPO window's m_eventProcessIPOCompanyProfile hands on — the web service's sCompanyData text of the selected
    /// issue (empty when none came back) and the company name (sCompanyName of the row). It shows the name in its
    /// caption and the text read-only below it.
    /// </summary>
    public partial class CFrmIPOCompanyProfile : Form
    {
        private const string INFOFEED_WINDOW_TITLE = "IPO Company Profile";
        private const string INFOFEED_NO_DATA_TEXT = "No company profile available.";

        private Label m_LabelCompanyName;
        private TextBox m_TextBoxCompanyData;
        private Button m_ButtonClose;

        public CFrmIPOCompanyProfile(string f_strCompanyData, string f_strCompanyName)
        {
            InitializeComponent();
            Text = INFOFEED_WINDOW_TITLE + " : " + f_strCompanyName;
            m_LabelCompanyName.Text = f_strCompanyName;
            m_TextBoxCompanyData.Text = (f_strCompanyData == null || f_strCompanyData.Trim() == "")
                                        ? INFOFEED_NO_DATA_TEXT
                                        : f_strCompanyData.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            m_TextBoxCompanyData.Select(0, 0);
        }

        private void InitializeComponent()
        {
            m_LabelCompanyName = new Label();
            m_TextBoxCompanyData = new TextBox();
            m_ButtonClose = new Button();
            SuspendLayout();

            m_LabelCompanyName.Dock = DockStyle.Top;
            m_LabelCompanyName.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            m_LabelCompanyName.Height = 24;
            m_LabelCompanyName.Name = "m_LabelCompanyName";
            m_LabelCompanyName.TextAlign = ContentAlignment.MiddleLeft;

            m_TextBoxCompanyData.Dock = DockStyle.Fill;
            m_TextBoxCompanyData.Multiline = true;
            m_TextBoxCompanyData.ReadOnly = true;
            m_TextBoxCompanyData.ScrollBars = ScrollBars.Vertical;
            m_TextBoxCompanyData.Font = new Font("Tahoma", 8.25F);
            m_TextBoxCompanyData.Name = "m_TextBoxCompanyData";

            m_ButtonClose.Dock = DockStyle.Bottom;
            m_ButtonClose.Height = 26;
            m_ButtonClose.Name = "m_ButtonClose";
            m_ButtonClose.Text = "Close";
            m_ButtonClose.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(520, 400);
            Controls.Add(m_TextBoxCompanyData);
            Controls.Add(m_LabelCompanyName);
            Controls.Add(m_ButtonClose);
            CancelButton = m_ButtonClose;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            Name = "CFrmIPOCompanyProfile";
            ResumeLayout(false);
        }
    }
}
