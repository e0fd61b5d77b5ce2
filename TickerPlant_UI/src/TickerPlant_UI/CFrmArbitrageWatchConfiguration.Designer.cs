namespace TickerPlant_UI
{
    public partial class CFrmArbitrageWatchConfiguration : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox m_grpBoxConfiguration;
        private System.Windows.Forms.Panel m_PanelMain;
        private System.Windows.Forms.Panel m_PanelListView;
        private CListViewControl m_ListViewControlSelectFields;
        private System.Windows.Forms.Panel m_PanelBottom;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSelectFields;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private FennoRel.CTickerPlantButton m_BtnOK;
        private FennoRel.CTickerPlantLabel cTickerPlantLabel1;
        private FennoRel.CTickerPlantComboBox m_ComboBoxConfiguration;
        private System.Windows.Forms.Panel m_PanelEQ;
        private FennoRel.CTickerPlantRadioButton m_radioBtnNSEFAOVsNSEFAO;
        private FennoRel.CTickerPlantRadioButton m_radioBtnNSEFAOVsBSE;
        private FennoRel.CTickerPlantRadioButton m_radioBtnNSEFAOVsNSE;
        private FennoRel.CTickerPlantRadioButton m_radioBtnBSEVsNSEFAO;
        private FennoRel.CTickerPlantRadioButton m_radioBtnNSEVsNSEFAO;
        private FennoRel.CTickerPlantRadioButton m_radioBtnBSEVsNSE;
        private FennoRel.CTickerPlantRadioButton m_radioBtnNSEVsBSE;
        private System.Windows.Forms.Panel m_PanelCOMDTY;
        private FennoRel.CTickerPlantRadioButton m_RBtnNCDEXFAOVsNCDEXFAO;
        private FennoRel.CTickerPlantRadioButton m_RBtnNCDEXFAOVsMCXFAO;
        private FennoRel.CTickerPlantRadioButton m_RBtnMCXFAOVsMCXFAO;
        private FennoRel.CTickerPlantRadioButton m_RBtnMCXFAOVsNCDEXFAO;
        private System.Windows.Forms.Panel m_panelFX;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnMCX_SXCDSVsUSDINRCOMP;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnUSDINRCOMPVsMCX_SX;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnNSE_CURVsUSDINRCOMP;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnMCXSXCDSVsNSE_CUR;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnNSE_CURVsMCX_SX;
        private FennoRel.CTickerPlantRadioButton m_RadioBtnUSDINRCOMPVsNSE_CUR;
        private CColumnInfo m_objColumnInfo;
        private bool m_bShowCheckColumn;
        private string m_strSelectedConfiguration;
        private short m_nArbitrageWatchType;
        private CFrmArbitrageWatchConfiguration.m_objConfigurationFieldsProcess m_delConfigurationFieldsProcess;
        private System.Windows.Forms.RadioButton m_radioBtnDefaultSelected;
        private CArbitrageWatchAttribute m_objArbitrageWatchAttribute;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
