/*
 * Holds the constants, controls and fields of a Windows Forms bond calculator window. These are
 * the validation messages shown to the user, integer request codes, numeric tolerances and limits
 * for the bond calculations, the controls that make up the window, delegate fields, and fields for
 * calculation inputs and results such as dates, coupon rate, frequency, yield, duration and
 * convexity. Its only behaviour is Dispose, which releases the designer component container and
 * then hands off to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Excel = Microsoft.Office.Interop.Excel; 



using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;



namespace TickerPlant_UI
{
    /// <summary>
    /// Class CFrmBondCalculator
    /// </summary>
    public partial class CFrmBondCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region "Constants"

        private const string XMLNODE_BOND_DATA = "BondData";
        /// <summary>
        /// User-facing message texts follow; the numeric spans quoted in them are plain text and
        /// nothing here checks input against them.
        /// </summary>
        private const string SCRIP_NOT_SUPPORTED_STRING = "Bond Sensitivity Analysis is not supported currently for selected security";

        private const string SCRIP_NOT_ADDED = "Please select security";

        private const string FACE_VALUE_RANGE = "Please enter Face value";
        /// <summary>
        /// The span 10 to 1000000000 is nine orders of magnitude, so face values are quoted as
        /// absolute amounts rather than percentages.
        /// </summary>
        private const string FACE_VALUE_RANGE_BETWEEN = "Please enter Face value between 10 to 1000000000";

        private const string PRICE_VALUE_RANGE = "Please enter Price or Yield";
        private const string PRICE_VALUE_RANGE_BETWEEN = "Please enter Price between 0.0001 to 1000";
        private const string YTM_VALUE_RANGE_BETWEEN = "Please enter YTM between -999.99 to 999.99";


        private const string REDEMPTION_VALUE_RANGE = "Please enter Redemption%";
        private const string REDEMPTION_VALUE_RANGE_BETWEEN = "Please enter Redemption %  between 0 to  1000";


        private const string SETTLEMENT_DATE_STRING = "Please enter valid Settlement Date";
        private const string REDEMPTION_DATE_STRING = "Please enter valid Maturity Date";


        private const string REQYLD_VALUE_RANGE = "Please enter Re-investment interest rate";
        private const string REQYLD_VALUE_RANGE_BETWEEN = "Please enter Required Yield %  between 0 to  1000";

        private const string SBM_NLA_STRING = "Bond Matured or No Longer Available";
        /// <summary>
        /// Request codes run 0 to 3 (default, add, refresh, modify) and are plain ints, so any
        /// other integer would also compile where one is expected.
        /// </summary>
        private const int DEFAULT_REQUEST_PARAMETER = 0;
        private const int ADD_REQUEST_PARAMETER = 1;
        private const int REFRESH_REQUEST_PARAMETER = 2;
        private const int MODIFY_REQUEST_PARAMETER = 3;
        /// <summary>
        /// Three-character separator for composite terminal bond keys, so a key part that itself
        /// contains "@@@" could not be told apart from two parts.
        /// </summary>
        private const string TERMINAL_BOND_KEYS_SEPARATOR_CONSTANTS = "@@@";
	 
        #endregion

        #region "BOND Caluclation Constants   "

        ////  initial accuracy = 1.0E-9.
        const double cAccuracy1 = 0.000000001;
        /// <summary>
        /// A looser tolerance than cAccuracy1: 0.001 / 0.000000001 gives a factor of one million
        /// between them.
        /// </summary>
        const double cAccuracy2 = 0.001;
        /// <summary>
        /// 0.05 expressed as a fraction, i.e. 5 when read as a percentage.
        /// </summary>
        const double cYield = .05;
        const double cMlx = 100000;
        /// <summary>
        /// Euler's number cut to nine decimals, so any result built on it differs slightly from one
        /// using Math.E beyond that precision.
        /// </summary>
        const double e = 2.718281828;
        /// <summary>
        /// cPVPBu and cPVPBl sit 0.0001 above and below 1, so scaling 100 by them gives 100.01 and
        /// 99.99.
        /// </summary>
        const double cPVPBu = 1.0001;
        const double cPVPBl = 0.9999;
        const double cPVPBf = 0.01;
        /// <summary>
        /// cMaxYTM and cMinYTM form a symmetric bound; multiplied by 100 they give ±999.99, the
        /// same span quoted in YTM_VALUE_RANGE_BETWEEN.
        /// </summary>
        const double cMaxYTM = 9.9999;
        const double cMinYTM = -9.9999;
        /// <summary>
        /// 0.005 is one tenth of cYield.
        /// </summary>
        const double cstYieldDiff = .005;
        #endregion


        #region "Form Controls"

        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_btnClear;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.GroupBox m_GroupBoxFixed;
        private System.Windows.Forms.Panel m_PanelGridView;
        /// <summary>
        /// Grid control from the FennoRel library that shows the window's rows.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        /// <summary>
        /// Context menu whose items below cover printing, field selection, scroll bars, visual
        /// settings, export to Excel, deletion and window actions.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemDelete;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Label m_labelSettlementDate;
        private System.Windows.Forms.TextBox m_TPTextBoxRedemptionValue;
        private System.Windows.Forms.Label m_labelRedemptionValue;
        private TextBox m_TPTextBoxLTP;
        private Label m_labelLTP;
        private CTickerPlantComboBox m_TPComboBoxDayConvention;
        private Label m_labelDayConvention;
        private TextBox m_TPTextBoxFaceValue;
        private Label m_labelFaceValue;
        /// <summary>
        /// The settlement and redemption date pickers are custom CTickerPlantDateTimePicker
        /// controls, each labelled by the Label fields next to it.
        /// </summary>
        private CTickerPlantDateTimePicker m_TPDateTimePickerSettDate;
        private CheckBox m_CheckBoxYTM;
        private CTickerPlantDateTimePicker m_TPDateTimePickerRedeemDate;
        private Label m_labelRedeemDate;
        private Label m_labelReqYld;
        private TextBox m_TPTextBoxReqYld;
        private CheckBox m_CheckBoxAutoUpdate;
        private Button m_btnModify;
        private TextBox m_TPtextBoxYTMValue;
        private Label m_labelYtm;
        private Button m_btnScheduleDateInfo;
        private Button m_btnRefresh;
        private Button m_btnProfileApply;
        private CTickerPlantComboBox m_TPComboBoxSelectProfile;
        private Label m_LadelSelectProfile;
        private Button m_BtnSaveAsProfile;
        private Button m_BtnDeleteProfile;
        private System.Windows.Forms.Button m_ButtonDisplaySymbolBox;
        private FennoRel.CTickerPlantButton m_btnSearch;
        #endregion

        #region "Delegate Object"
        /// <summary>
        /// The delegate fields that follow are typed by nested delegate types; each stays null
        /// until assigned, and invoking one while it is null throws NullReferenceException.
        /// </summary>
        CFrmBondCalculator.m_objGetTimeStamp m_delGetTimeStamp;
        CFrmBondCalculator.GetEventBCastRequest m_delGetEventBCastRequest;
        CFrmBondCalculator.SendEventBCastRequest m_delSendEventBCastRequest;
        CFrmBondCalculator.SendEventDelBCastRequest m_delSendEventDelBCastRequest;
        /// <summary>
        /// Only this delegate field is explicitly private; the others take C#'s default, which for
        /// class members is also private.
        /// </summary>
        private CFrmBondCalculator.DelegateProcessCompleted m_objDelProcessStatus;
        CFrmBondCalculator.GetEventBondScheduleInfo m_delGetEventBondScheduleInfo;
        CFrmBondCalculator.EventScheduleDateInfoformShow m_delEventScheduleDateInfoformShow;
        CFrmBondCalculator.GetEventIsBondScheduleKeyExist m_delGetEventIsBondScheduleKeyExist;
        CFrmBondCalculator.GetBondSearchWindow m_delGetBondSearchWindow;
        #endregion

        #region "Structure Object"

        /// <summary>
        /// Holds the request data for the window.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        #endregion

        #region "Private Member Variables"

        /// <summary>
        /// Object of CFrmUISelectFields display select fields form.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Starts at 0, which is also the index of the first grid row, so an unset value cannot be
        /// told apart from a selection of row 0.
        /// </summary>
        private int m_nSelectedRowIndex;

        private int m_nCurrentFont;

        /// <summary>
        /// DataTable to store window info.
        /// </summary>
        private System.Data.DataTable m_objDataTable;

        /// <summary>
        /// Excel Object
        /// </summary>
        private Excel.Application m_objExcelApplication;

        #region "DataGridViewControl Color Member Variables"

        /// <summary>
        /// DataColor to store color profile.
        /// </summary>
        private System.Drawing.Color m_UpTickColor;
        /// <summary>
        /// The tick and row colours sit beside the "Old" pair below, so the earlier up and down
        /// tick colours are kept separately from the current ones.
        /// </summary>
        private System.Drawing.Color m_DownTickColor;
        private System.Drawing.Color m_RowBackColor;
        private System.Drawing.Color m_AlternatingBackColor;
        private System.Drawing.Color m_RowForeColor;
        private System.Drawing.Color m_AlternatingForeColor;

        private System.Drawing.Color m_UpTickOldColor;
        private System.Drawing.Color m_DownTickOldColor;

        /// <summary>
        /// Member variable to store continuous click count.
        /// </summary>
        private int m_nCheckColumnClickCount;

        #endregion

        /// <summary>
        /// These flags start false and the profile details form starts null, so code reading them
        /// before they are set sees "not adding", "not visible" and "no form".
        /// </summary>
        private bool m_bIsProfileAddition = false;
        private CFrmProfileDetails m_objFrmProfileDetails = null;
        private bool m_bIsProfilePanelVisible = false;
        private bool m_bIsBondSearch = false;
        private int m_nTempCount;

  

        /// <summary>
        /// Both flags start false.
        /// </summary>
        private bool m_bIsCalculative = false;
        private bool m_bIsRunningWebServiceReq = false;

        /// <summary>
        /// DateTime fields default to DateTime.MinValue until assigned, so an unset date compares
        /// earlier than any real one.
        /// </summary>
        private DateTime m_dtIssueDateOnCalc;

        private DateTime m_dtFirstCouponDateOnCalc;

        private DateTime m_dtIssueDate;
        private DateTime m_dtFirstSettDate;
        private DateTime m_dtFirstAccruedDate;
        private DateTime m_dtFirstCouponDate;
        private DateTime m_dtActualMaturitydate;
        /// <summary>
        /// Despite the n prefix, the rate and most result fields below are doubles and start at
        /// 0.0.
        /// </summary>
        private double m_nCouponRate;
        private DateTime m_dtMaturityDate;
        /// <summary>
        /// Frequency is an int, so only whole values can be stored.
        /// </summary>
        private int m_nFrequency;
        private double m_nLTPAmt;
        private double m_nRedemAmt;
        private double m_nAccrueddays;
        private double m_nAccruedAmt;
        private double m_nCurrentYield;
        private double m_nAnnualEqYTM;
        private double m_nYTM;
        private double m_nDuration;
        private double m_nMDuration;
        private double m_nConvexity;
        private double m_nPVPB;
        private double m_nPVPBup;
        private double m_nPVPBdn;
        private double m_nRisk;
        private double m_nTotalPrincipal;
        private double m_nPrincipal;
        private double m_nGrossTotal;
        private double m_nNextCouponAmt;
        private double m_nTotalCouponAmt;
        private double m_nProfit;
        private double m_nInterest;
        private DateTime m_dtLastIPDate;
        private DateTime m_dtNextIPDate;
        /// <summary>
        /// The coupon number and the field after it are ints and start at 0.
        /// </summary>
        private int m_nCouponNumber;
        private int m_nTPNTCode;
        private DateTime m_dtStepDate;
        private double m_nStepRate;


        /// <summary>
        /// Threading helper objects from the referenced libraries; both are null until assigned.
        /// </summary>
        private SingleTonThread m_objSingleTonThread;
        private ThreadCallback m_objThreadCallback;
        #endregion

        #region "Form Methods"

        /// <summary>
        /// Close and Dispose of the Window(Form)
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on the explicit Dispose path (disposing true),
            // and only if the designer created the container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is disposed on both paths, whether or not components existed.
            base.Dispose(disposing);
        }
        #endregion

        #region "Excel Export"

        /// <summary>
        /// Holds a Type reference for the Excel export region and is null until assigned.
        /// </summary>
        Type officeType;
 

        #endregion

    }
}
