/*
 * Declares the state of the Windows Forms window FrmCompSharePortfolio, which also implements
 * IGeneralUIWindow, and releases its designer component container when the form is disposed. The
 * fields hold the window's group boxes, labels, combo boxes, text boxes, check boxes, buttons, a
 * picture box, two CListViewControl lists and a tool tip. They also hold plain values (strings,
 * shorts, ints and bools), request and log-on structures, and a set of fields typed by types
 * nested in FrmCompSharePortfolio. All of these are instance fields, so every method of the form
 * shares one copy per open window.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;


using TickerPlant_TPContributors;


namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio : System.Windows.Forms.Form, IGeneralUIWindow
    {
        #region fields

        /// <summary>
        /// A public const is compiled into every assembly that reads it, so other assemblies see a
        /// changed value only after they are rebuilt; the file name string is kept exactly as
        /// given.
        /// </summary>
        public const string	TERMINAL_PORTFOLIO_FILENAME			=	"FrmPortfolio.cs";
        /// <summary>
        /// Also a compile-time constant, so the same rebuild rule applies to any assembly that uses
        /// this position value.
        /// </summary>
        public const int	PORTFOLIO_EXPIRY_DATE_POSITION		=	4;
        
		/// <summary>
		/// Container for components created by the designer; Dispose releases it only on the
		/// explicit-dispose path and only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GroupBoxPortfolioSearch;
        private System.Windows.Forms.Label m_LabelGroup;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Label m_LabelSector;
        private System.Windows.Forms.Label m_LabelIndex;
        private System.Windows.Forms.GroupBox m_GroupBoxCreate;        
        private System.Windows.Forms.Label m_LabelProfile; 
        private FennoRel.CTickerPlantComboBox m_ComboSector;
        private FennoRel.CTickerPlantComboBox m_ComboIndex;
        private FennoRel.CTickerPlantComboBox m_ComboProfile;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxGroupSeries;
        private FennoRel.CTickerPlantButton m_BtnPortFolioSearch;
        private FennoRel.CTickerPlantButton m_BtnProfileRemove;
        private System.Windows.Forms.CheckBox m_ChkStartsWith;
        private System.Windows.Forms.GroupBox m_GroupBoxResults;
        private FennoRel.CTickerPlantButton m_BtnRemove;
        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantButton m_BtnAdd;
        private FennoRel.CTickerPlantButton m_BtnSave;
        private CListViewControl m_ListViewPortfolio;
        private CListViewControl m_ListViewCreatePortfolio;
        private System.Windows.Forms.ToolTip m_PortfoliotoolTip;
        private FennoRel.CTickerPlantButton m_BtnAddAll;
        private FennoRel.CTickerPlantButton m_BtnRemoveAll;
        private FennoRel.CTickerPlantTextBoxAlphabet m_TxtBoxProfileName;
        /// <summary>
        /// Public, unlike most controls here, so code outside this class can reach the symbol text
        /// box directly; making it private or renaming it affects those callers.
        /// </summary>
        public TextBox m_TxtBoxSymbol;
		private String				m_strProfileType;

     
        /// <summary>
        /// Flag paired with the save and close actions; it is false until something in the class
        /// sets it, since bool fields start false.
        /// </summary>
        private bool	m_bSaveAndFormCloseClick;

        private tagInfoFeedRequestStructure	m_stRequestStructure;
       
        private tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
		
		private short m_nCheck;
		private string m_strViewType;
		private string m_strUserId;
		private string m_strProfileName;

		private int m_nContractType;
		private short m_nPortfolioCheck;

        private System.Windows.Forms.Panel m_PanelCustomIndex;
        private System.Windows.Forms.Label m_LabelBaseIdx;
        private System.Windows.Forms.TextBox m_TxtBoxBaseIdx;        
        private System.Windows.Forms.DateTimePicker m_dtBaseDate;
        private System.Windows.Forms.Label m_LabelBaseDate;
        private System.Windows.Forms.TextBox m_TxtBoxBaseCapMkt;
        private System.Windows.Forms.Label m_LabelBaseCapMkt;
        /// <summary>
        /// Like the symbol text box, this combo box and the target exchange combo box below are
        /// public and can be read or changed from outside the form.
        /// </summary>
        public FennoRel.CTickerPlantComboBox m_ComboBoxMCapOn;
        private System.Windows.Forms.Label m_LabelMCapOn;
        public FennoRel.CTickerPlantComboBox m_ComboBoxTargetExchange;
        private System.Windows.Forms.Label m_LabelTargetExchange;
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed;
        private FennoRel.CTickerPlantComboBox m_ComboExchange;
        
        /// <summary>
        /// Public column information object, reachable from outside the form; it is null until
        /// something assigns it.
        /// </summary>
        public CColumnInfo m_objColumnInfo;

        private short m_nExecutedFlag;
        
        private System.Windows.Forms.PictureBox m_picBoxLoading;
        private int m_nBlankRowCount;

        private FennoRel.CTickerPlantButton m_butMarketWatchPortfolio;
        private System.Windows.Forms.Label m_LblRecordsValue;
        private bool m_bUpdate;
        private System.Windows.Forms.CheckBox m_ChkBoxAllowUserInpuMCap;

        /// <summary>
        /// Each of these fields is typed by a type nested in FrmCompSharePortfolio, and each field
        /// name pairs m_del with the name of its type.
        /// </summary>
        private FrmCompSharePortfolio.m_objProcessMenuItemWindow m_delProcessMenuItemWindow;
        private FrmCompSharePortfolio.m_objProfileSearch m_delProfileSearch;
        private FrmCompSharePortfolio.m_objGetProfileData m_delGetProfileData;
        private FrmCompSharePortfolio.m_objGetTimeStamp m_delGetTimeStamp;
        private FrmCompSharePortfolio.m_objGetGarnoTecNames m_delGetGarnoTecNames;
        private FrmCompSharePortfolio.m_objGetNSEIndexNames m_delGetNSEIndexNames;
        private FrmCompSharePortfolio.m_objGetMCXSEIndexNames m_delGetMCXSEIndexNames;
        private FrmCompSharePortfolio.m_objGetSectorName m_delGetSectorName;
        private FrmCompSharePortfolio.m_objGetBSEGroupSeries m_delGetBSEGroupSeries;
        private FrmCompSharePortfolio.m_objGetGarnoTecMasterRecord m_delGetGarnoTecMasterRecord;
        private FrmCompSharePortfolio.m_objGetNSEEQIndexMasterRecord m_delGetNSEEQIndexMasterRecord;
        private FrmCompSharePortfolio.m_objGetMCXSEEQIndexMasterRecord m_delGetMCXSEEQIndexMasterRecord;
        private FrmCompSharePortfolio.m_objGetNSEEQGroupSeries m_delGetNSEEQGroupSeries;
        private FrmCompSharePortfolio.m_objGetMCXSEEQGroupSeries m_delGetMCXSEEQGroupSeries;
        private FrmCompSharePortfolio.m_objGetSectorCode m_delGetSectorCode;
        private FrmCompSharePortfolio.UIPictureChange m_delUIPictureChange;
        private FrmCompSharePortfolio.MDIChildrenZOrderChange m_delMDIChildrenZOrderChange;
        private FrmCompSharePortfolio.m_objProcessAlertProfile m_delProcessAlertProfile;
        private FrmCompSharePortfolio.m_objProcessRecordData m_delProcessRecordData;
        private FrmCompSharePortfolio.m_objWriteAlertData m_delWriteAlertData;
        private FrmCompSharePortfolio.m_objUpdateCustomIndex m_delUpdateCustomIndex;
        private FrmCompSharePortfolio.m_objCustomIndexApplied m_delCustomIndexApplied;
        private FrmCompSharePortfolio.m_objFillCustomIndex m_delFillCustomIndex;
        private FrmCompSharePortfolio.m_objCheckIntegrity m_delCheckIntegrity;
        private FrmCompSharePortfolio.m_objGetCustomIndexWebService m_delGetCustomIndexWebService;

        #endregion

        protected override void Dispose( bool disposing )
		{
			// disposing is true on an explicit Dispose call and false when the finalizer runs,
			// when other managed objects may already be finalized, so components is touched only
			// when it is true.
			if( disposing )
			{
				// components stays null when the designer created no container-tracked components;
				// the check avoids a NullReferenceException in that case.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether disposing is true or false, so the Form base class still releases its
			// window handle and child controls; skipping it would leak them.
			base.Dispose( disposing );
		}
    }
}
