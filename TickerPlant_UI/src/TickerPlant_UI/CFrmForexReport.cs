/*
 * A report window that fetches Spot or FWD forex data from a Composite or International source and
 * shows it in a grid, with print, Excel export, chart, market-watch and layout options on its
 * context menu. A normal load runs SetAttributes, which reads the user's privileges and requests
 * the currency-description tables. CallBackOnMainThread stores those four tables, fills the
 * instrument, type and symbol combo boxes through their change events, and then sends the first
 * report request. FormAndProcessRequest builds each request from snapshot fields that change only
 * on Apply, on Enter in a header combo box and in that first callback. StartAsyncProcess then runs
 * ProcessFunctionAsync to fetch the data and CallBackOnMainThread to bind it, both branching on
 * the message code in m_stRequestStructure. Each report reply restarts the refresh timer, and each
 * tick stops it and repeats the same request, so timer refreshes never run two at a time.
 */
namespace TickerPlant_UI
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Data;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  using TickerPlant_Common;
  using TickerPlant_INTL_FOREX;
  using TickerPlant_TPContributors;
  using FennoRel;

  public partial class CFrmForexReport : frmUIBaseAsync
  {
    private const int TERMINAL_FOREX_SYMBOL_POSITION = 3;
    private const string TERMINAL_INTERNATIONAL_TYPE = "International";

    /// <summary>
    /// Shared request state: ProcessFunctionAsync and CallBackOnMainThread both branch on its
    /// l_nMsgCode, so replacing it before a callback runs changes which branch that callback takes.
    /// </summary>
    private tagInfoFeedRequestStructure m_stRequestStructure;
    /// <summary>
    /// Receives the currency-description reply. CallBackOnMainThread accepts it only when it holds
    /// exactly four tables; with any other count, setup stops and no report is requested.
    /// </summary>
    private DataSet m_objDataSetSymbolDesc = new DataSet();

    public string m_strFormName = "CFrmForexReport";
    /// <summary>
    /// Holds the report reply. Its first table is bound to the grid and its second may carry
    /// MaxDateTime for the title. It is also the lock object shared by ProcessFunctionAsync,
    /// CallBackOnMainThread and CreateChartKey.
    /// </summary>
    private DataSet m_objDataSet = new DataSet();
    private DataSet m_objDataSetFinal = new DataSet();
    private string m_strLastUpdate = "";
    private string m_strLastUpdateTime = "";
    /// <summary>
    /// The font name and size held here follow the grid font whenever zoom or the visual-settings
    /// dialog changes it.
    /// </summary>
    private string m_strFontNamePainting = "Tahoma";
    private float m_nFontSizePainting = 8.25F;
    private string m_strSegmentId = "";
    /// <summary>
    /// This message type and the view type below are passed unchanged with the chart event raised
    /// from the Chart menu item.
    /// </summary>
    private int m_nMsgType = 1; //MSG_CHART;
    private string m_strViewType = "CompactChart";
    /// <summary>
    /// Scratch list for the market-watch export; it is filled and cleared within a single click.
    /// </summary>
    private ArrayList m_objKeyArrayList = new ArrayList();
    private ArrayList m_objArrayKeyCollection = new ArrayList();
    /// <summary>
    /// Snapshot of the header selection. FormAndProcessRequest and the print and export headers
    /// read these four fields instead of the combo boxes. Changing a combo box without Apply or
    /// Enter therefore changes neither the timer refresh nor the printed header.
    /// </summary>
    private string m_strInstrumentComboBoxtext = "";
    private string m_strTypeComboBoxtext = "";
    private string m_strLeftSymbolComboBoxValue = "";
    private string m_strRightSymbolComboBoxValue = "";

    /// <summary>
    /// Copies of tables 0 to 3 of the description reply, in order: the International FWD first and
    /// second symbol lists, then the Composite FWD first and second lists. FillSymbolComboBoxes
    /// binds copies of the pair that matches the chosen type.
    /// </summary>
    private DataSet m_objFOREXFWDFirstSymbolDataSet = new DataSet();
    private DataSet m_objFOREXFWDSecondSymbolDataSet = new DataSet();
    private DataSet m_objTPContributorFWDFirstSymbolDataSet = new DataSet();
    private DataSet m_objTPContributorFWDSecondSymbolDataSet = new DataSet();

    private int m_nCurrentFont;
    private CUIVisualSettings m_objUIVisualSettings;
    private CFrmUISelectFields m_objFrmUISelectFields;

    /// <summary>
    /// Set only in SetAttributes. They decide which instrument and type entries appear, and which
    /// requests FormAndProcessRequest lets through.
    /// </summary>
    private bool m_bTPContributorFwdPrivilege = false;
    private bool m_bTPContributorSpotPrivilege = false;
    private bool m_bTPContributorCrossCurrencySpotPrivilege = false;
    private bool m_bIntlFOREXFwdPrivilege = false;
    private bool m_bIntlFOREXSpotPrivilege = false;

    private bool m_bIntlFOREXSegmentAllowed = false;
    private bool m_bTPContributorSegmentAllowed = false;
    /// <summary>
    /// Segment id of the last report row processed by CreateChartKey.
    /// </summary>
    private int m_nSegmentID;

    private Size l_ObjRestoreSize;
    private Point l_objLocation;

    private IContainer components;
    private Panel m_PanelHeader;
    private Panel m_PanelGridView;
    private CTickerPlantComboBox m_TPInstrumentComboBox;
    private Label m_LabelInstrument;
    private DataGridViewControl m_dgvGridView;
    private CTickerPlantComboBox m_TPFirstSymbolComboBox;
    private CTickerPlantComboBox m_TPSecondSymbolComboBox;
    private ContextMenuStrip m_ContextMenuStrip;
    private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
    private ToolStripMenuItem m_ToolStripMenuItemPint;
    private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
    private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
    private ToolStripMenuItem m_ToolStripMenuItemSelectField;
    private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
    private Panel m_PanelHeaderFWD;
    private Label m_LabelSymbol;
    private Button m_btnZoomOut;
    private Button m_btnZoomIn;
    private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
    private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
    private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
    private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
    private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
    private Panel m_PanelLabel;
    private TextBox m_TxtBoxLabel;
    private Panel m_PanelBody;
    private ToolStripMenuItem m_ToolStripMenuItemChart;
    private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
    private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
    private ToolStripMenuItem m_ToolStripMenuItemShowHide;
    private ToolStripMenuItem m_ToolStripMenuItemHeader;
    private ToolStripMenuItem m_ToolStripMenuItemTitle;
    private ToolStripMenuItem m_ToolStripMenuItemFloat;
    private ToolStripMenuItem m_ToolStripMenuItemLabel;
    private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
    private ToolStripMenuItem m_ToolStripMenuItemClose;
    private ToolStripMenuItem m_ToolStripMenuItemMinimize;
    private ToolStripMenuItem m_ToolStripMenuItemMaximize;
    private ToolStripMenuItem m_ToolStripMenuItemRestore;
    private ToolStripMenuItem m_ToolStripMenuItemManageObject;
    private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
    private ToolStripMenuItem m_ToolStripMenuItemCutObject;
    private CTickerPlantComboBox m_TPTypeComboBox;
    private Label m_labelType;
    private Button m_btnApplyforSpot;
    private Button m_btnApplyforFwd;

    public CFrmForexReport()
    {
      // The controls have to exist before the base size, the grid properties and the grid's
      // starting Y position below can be applied or read.
      this.InitializeComponent();
      this.Size = new Size(this.m_nWidth, this.m_nHeight);
      this.SetGridProperties(this.m_dgvGridView, false);
      this.SetUIChartAndMarketWatchProperties(true, true, true, false);
      // Read after SetGridProperties, so the base class receives the grid's laid-out vertical
      // position.
      this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
      this.m_objSavedWindowSize = Size;
      this.SetUIForexReportDetailProperties(true);
    }

    public string GetWindowName()
    {
      return "CFrmForexReport";
    }

    private void CFrmForexReport_Load(object sender, EventArgs e)
    {
      try
      {
        // This size is what the Title toggle re-applies after it changes the caption.
        this.m_objSavedWindowSize = this.Size;
        // A normal open runs the full setup. A workspace load skips SetAttributes here; if that
        // workspace window was saved maximised, its restore size and location fall back to the
        // defaults.
        if (!CheckWorkSpaceLoad)
        {
          this.SetAttributes();
        }
        else
        {
          if (this.m_bMaximize)
          {
            this.m_objRestoreSize = this.m_objDefaultSize;
            this.m_objLocation = this.m_objDefaultLocation;
          }
        }
        // Cleared once load is handled, so later code that reads the flag treats the window as
        // already loaded.
        this.CheckWorkSpaceLoad = false;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "CFrmForexReport_Load()", ex.Message, 3);
      }
    }

    /// <summary>
    /// Returns 0 on success. It returns -1 when the user has neither a spot nor a forward
    /// privilege, or when an exception occurs; the caller then stops before any report request is
    /// sent.
    /// </summary>
    private short FillInstrumentComboBox()
    {
      try
      {
        this.m_TPInstrumentComboBox.Items.Clear();

        // Spot is listed if any of the three spot privileges is held, FWD if either forward
        // privilege is held. For example, holding only the international forward privilege yields
        // the single item "FWD".
        if (this.m_bTPContributorSpotPrivilege || this.m_bIntlFOREXSpotPrivilege || this.m_bTPContributorCrossCurrencySpotPrivilege)
          this.m_TPInstrumentComboBox.Items.Add(TERMINAL_SPOT);
        if (this.m_bTPContributorFwdPrivilege || this.m_bIntlFOREXFwdPrivilege)
          this.m_TPInstrumentComboBox.Items.Add("FWD");

        if (this.m_TPInstrumentComboBox.Items.Count <= 0)
        {
          return -1;
        }
        // Set the selected indices for the first and the second combo boxes
        if (this.InstrumentType != "" && this.InstrumentType != null)
        {
          // Setting Text selects the saved instrument when it is listed. Like the index assignment
          // below, this raises SelectedIndexChanged, which refills the type combo box and, for
          // FWD, the symbol combo boxes before this method returns.
          this.m_TPInstrumentComboBox.Text = this.InstrumentType;
        }
        else
        {
          // Spot is added first, so index 0 is the spot entry whenever any spot privilege exists.
          this.m_TPInstrumentComboBox.SelectedIndex = 0;
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "FillInstrumentComboBox()", ex.Message, 3);
        return -1;
      }
      return 0;
    }

    /// <summary>
    /// Returns 0 on success and -1 when no type is allowed for the chosen instrument or an
    /// exception occurs. It also records the instrument in the filter criteria and toggles the
    /// symbol panel.
    /// </summary>
    private short FillTypeComboBox()
    {
      try
      {
        this.m_TPTypeComboBox.Items.Clear();
        this.m_stFilterCriteria.m_strInstrumentType = this.m_TPInstrumentComboBox.Text;
        // Any instrument text other than spot is handled as FWD in this branch.
        if (this.m_TPInstrumentComboBox.Text == TERMINAL_SPOT)
        {
          this.m_PanelHeaderFWD.Visible = false;

          // Composite is added before International, so index 0 picks Composite when both are
          // allowed. For example, spot with only the international spot privilege lists just
          // "International".
          if (this.m_bTPContributorSpotPrivilege || this.m_bTPContributorCrossCurrencySpotPrivilege)
            this.m_TPTypeComboBox.Items.Add("Composite");
          if (this.m_bIntlFOREXSpotPrivilege)
            this.m_TPTypeComboBox.Items.Add(TERMINAL_INTERNATIONAL_TYPE);


        }
        else
        {
          // The FWD panel holds the two symbol combo boxes and its own Apply button; spot hides it
          // because spot requests carry no symbol pair.
          this.m_PanelHeaderFWD.Visible = true;

          if (this.m_bTPContributorFwdPrivilege)
            this.m_TPTypeComboBox.Items.Add("Composite");
          if (this.m_bIntlFOREXFwdPrivilege)
            this.m_TPTypeComboBox.Items.Add(TERMINAL_INTERNATIONAL_TYPE);

        }

        if (this.m_TPTypeComboBox.Items.Count <= 0)
        {
          return -1;
        }
        // Set the selected indices for the first and the second combo boxes
        if (this.ReportType != "" && this.ReportType != null)
        {
          // Restores a saved report type. Otherwise the first listed type is selected, and that
          // selection change raises the type handler, which refills the FWD symbol lists.
          this.m_TPTypeComboBox.Text = this.ReportType;
        }
        else
        {
          this.m_TPTypeComboBox.SelectedIndex = 0;
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "FillInstrumentComboBox()", ex.Message, 3);
        return -1;
      }
      return 0;
    }

    private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        // Skips refilling when the instrument list is empty.
        if (m_TPInstrumentComboBox.Items.Count != 0)
        {
          if (-1 == this.FillTypeComboBox())
          {
            return;
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_TPInstrumentComboBox_SelectedIndexChanged()", ex.Message, 3);
      }
    }

    /// <summary>
    /// Only FWD needs symbol lists, so a type change under Spot leaves the symbol combo boxes
    /// untouched.
    /// </summary>
    private void m_TPTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.m_TPInstrumentComboBox.Text == "FWD")
        {
          FillSymbolComboBoxes();
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_TPTypeComboBox_SelectedIndexChanged()", ex.Message, 3);
      }
    }

    private void FillSymbolComboBoxes()
    {
      try
      {
        // Unbinding first drops the previous type's list before DisplayMember and ValueMember are
        // set again and a new list is bound.
        m_TPFirstSymbolComboBox.DataSource = null;
        m_TPSecondSymbolComboBox.DataSource = null;

        DataSet l_objDataSetSymbol = new DataSet();
        DataSet l_objDataSetSymbolToCompare = new DataSet();

        // Copies are bound so the cached description tables stay unchanged. When the type has no
        // matching privilege, both sets stay empty and the combo boxes remain unbound.
        if (this.m_TPTypeComboBox.Text == TERMINAL_INTERNATIONAL_TYPE && this.m_bIntlFOREXFwdPrivilege)
        {
          l_objDataSetSymbol = this.m_objFOREXFWDFirstSymbolDataSet.Copy();
          l_objDataSetSymbolToCompare = this.m_objFOREXFWDSecondSymbolDataSet.Copy();

        }
        else if (this.m_TPTypeComboBox.Text == "Composite" && this.m_bTPContributorFwdPrivilege)
        {
          l_objDataSetSymbol = this.m_objTPContributorFWDFirstSymbolDataSet.Copy();
          l_objDataSetSymbolToCompare = this.m_objTPContributorFWDSecondSymbolDataSet.Copy();
        }

        this.m_TPFirstSymbolComboBox.DisplayMember = "DESCRIPTION";
        this.m_TPFirstSymbolComboBox.ValueMember = "SYMBOL";
        if (l_objDataSetSymbol.Tables.Count > 0)
        {
          this.m_TPFirstSymbolComboBox.DataSource = l_objDataSetSymbol.Tables[0].DefaultView;
        }
        // During a workspace load, the saved Symbol and SymbolToCompare are restored when present.
        // In every other case the pair defaults to USD against INR.
        if (this.CheckWorkSpaceLoad)
        {
          if (this.Symbol != "" && this.Symbol != null)
          {
            this.m_TPFirstSymbolComboBox.SelectedValue = this.Symbol;
          }
          else
          {
            this.m_TPFirstSymbolComboBox.SelectedValue = "USD";
          }
        }
        else
        {
          this.m_TPFirstSymbolComboBox.SelectedValue = "USD";
        }

        this.m_TPSecondSymbolComboBox.DisplayMember = "DESCRIPTION";
        this.m_TPSecondSymbolComboBox.ValueMember = "SYMBOL";
        if (l_objDataSetSymbolToCompare.Tables.Count > 0)
        {
          this.m_TPSecondSymbolComboBox.DataSource = l_objDataSetSymbolToCompare.Tables[0].DefaultView;
        }
        if (this.CheckWorkSpaceLoad)
        {
          if (this.SymbolToCompare != "" && this.SymbolToCompare != null)
          {
            this.m_TPSecondSymbolComboBox.SelectedValue = this.SymbolToCompare;
          }
          else
          {
            this.m_TPSecondSymbolComboBox.SelectedValue = "INR";
          }
        }
        else
        {
          this.m_TPSecondSymbolComboBox.SelectedValue = "INR";
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "FillSymbolComboBoxes()", ex.Message, 3);
      }
    }

    /// <summary>
    /// First request of the setup sequence. It uses segment 12 and instrument type 1 with an empty
    /// filter; the description message code routes the reply to the symbol-table branch of both
    /// async methods.
    /// </summary>
    public void GetForexFwdSymbolDescription()
    {
      try
      {
        this.m_stRequestStructure = new tagInfoFeedRequestStructure();
        this.m_stRequestStructure.l_btUserId = null;
        this.m_stRequestStructure.l_btUserKey = null;
        this.m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT_CURRENCY_DESCRIPTION);
        this.m_stRequestStructure.l_nSegmentId = 12;

        this.m_stRequestStructure.l_nInstrumentType = 1;

        string l_strFilterCriteria = "";
        this.m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilterCriteria);
        // For this message code, CallBackOnMainThread later splits the reply into the four cached
        // symbol sets and then sends the first report request.
        StartAsyncProcess(); //Call Asynchronous method to get data.
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "GetForexFwdSymbolDescription()", ex.Message, 3);
      }
    }

    /// <summary>
    /// Builds and sends the report request from the snapshot fields. It returns silently when no
    /// snapshot exists or when the chosen type is not permitted for the chosen instrument.
    /// </summary>
    public void FormAndProcessRequest()
    {
      try
      {
        // Nothing is sent until the first description callback or an Apply or Enter action has
        // filled the snapshot.
        if (m_strInstrumentComboBoxtext == "" || m_strTypeComboBoxtext == "")
        {
          return;
        }

        // Privilege gate: FWD needs the forward privilege of the chosen source. Spot Composite
        // passes if either contributor spot privilege is held.
        if (m_strInstrumentComboBoxtext == "FWD")
        {
          if (m_strTypeComboBoxtext == CFrmForexReport.TERMINAL_INTERNATIONAL_TYPE && !this.m_bIntlFOREXFwdPrivilege)
          {
            return;
          }
          else if (m_strTypeComboBoxtext == "Composite" && !this.m_bTPContributorFwdPrivilege)
          {
            return;
          }
        }
        else if (m_strInstrumentComboBoxtext == TERMINAL_SPOT)
        {
          if (m_strTypeComboBoxtext == CFrmForexReport.TERMINAL_INTERNATIONAL_TYPE && !this.m_bIntlFOREXSpotPrivilege)
          {
            return;
          }
          else if (m_strTypeComboBoxtext == "Composite" && !this.m_bTPContributorSpotPrivilege && !this.m_bTPContributorCrossCurrencySpotPrivilege)
          {
            return;
          }
        }

        // Only FWD stores the symbol pair in the filter criteria; a spot request leaves the
        // previous symbols there.
        this.m_stFilterCriteria.m_strReportType = this.m_strTypeComboBoxtext;
        this.m_stFilterCriteria.m_strInstrumentType = this.m_strInstrumentComboBoxtext;
        if (this.m_strInstrumentComboBoxtext == "FWD")
        {
          this.m_stFilterCriteria.m_strSymbol = this.m_strLeftSymbolComboBoxValue;
          this.m_stFilterCriteria.m_strSymbolToCompare = this.m_strRightSymbolComboBoxValue;
        }

        // Send a web request to get the forex report.
        // Segment ID - 12 for Forex Report.
        int l_nSegmentId = 0;
        // The instrument type is 2 for spot and 1 for forward, as the inline enum notes say; the
        // report type number depends on source and privileges.
        int l_nInstrumentType = 0;
        int l_nReportType = 0;
        string l_strSymbolFilterCriteria = "";
        string l_strFilterCriteria = "";

        //-- If instrument is spot, user can make a request for 
        // composite, International, Composite+International, Intra-Currency
        // else, only two requests- composite or International can be made for FWD
        l_nSegmentId = 12;
        // Spot report type: International gives 0. Composite gives 1 with both contributor spot
        // privileges, 2 with only the plain spot privilege and 3 with only the cross-currency one.
        if (this.m_strInstrumentComboBoxtext == TERMINAL_SPOT)
        {
          l_nInstrumentType = 2; //eINSTRUMENTTYPE.eSPOT
          if (m_strTypeComboBoxtext == TERMINAL_INTERNATIONAL_TYPE)
          {
            l_nReportType = 0;
          }
          else
          {
            if (this.m_bTPContributorSpotPrivilege && this.m_bTPContributorCrossCurrencySpotPrivilege)
            {
              l_nReportType = 1;
            }
            else if (this.m_bTPContributorSpotPrivilege)
            {
              l_nReportType = 2;
            }
            else if (this.m_bTPContributorCrossCurrencySpotPrivilege)
            {
              l_nReportType = 3;
            }
          }
          // Spot filter string: for example, Composite with both contributor spot privileges
          // produces "|1079=1|".
          l_strFilterCriteria = '|'.ToString()
          + 1079
          + '='
          + l_nReportType
          + '|'.ToString();

        }
        else
        {
          l_nInstrumentType = 1;//eINSTRUMENTTYPE.eFORWARD;
          // The two currency values are upper-cased and joined with no separator, so "usd" and
          // "inr" become "USDINR".
          l_strSymbolFilterCriteria = this.m_strLeftSymbolComboBoxValue.ToUpper()
          + this.m_strRightSymbolComboBoxValue.ToUpper();


          // FWD has two report types: International gives 0 and any other type gives 1.
          if (m_strTypeComboBoxtext == TERMINAL_INTERNATIONAL_TYPE)
          {
            l_nReportType = 0;
          }
          else
          {
            l_nReportType = 1;
          }
          // FWD filter string: for example, Composite with USD against INR produces
          // "|1079=1|1081=USDINR|".
          l_strFilterCriteria = '|'.ToString()
          + 1079
          + '='
          + l_nReportType
          + '|'.ToString()
          + 1081
          + '='
          + l_strSymbolFilterCriteria
          + '|'.ToString();
        }

        // A new structure replaces the description request, so the next async run and its callback
        // take the report branch.
        this.m_stRequestStructure = new tagInfoFeedRequestStructure();
        this.m_stRequestStructure.l_btUserId = null;
        this.m_stRequestStructure.l_btUserKey = null;
        this.m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT);
        this.m_stRequestStructure.l_nSegmentId = l_nSegmentId;
        this.m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
        this.m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilterCriteria);
        // The work is done through StartAsyncProcess inside ProcessWebRequest; the arguments
        // passed here are not read there.
        this.ProcessWebRequest(this, this.m_stRequestStructure);

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
      }
    }

    /// <summary>
    /// Resets the title to its plain text until the reply supplies a new last-update time, then
    /// starts the async fetch and bind cycle for m_stRequestStructure.
    /// </summary>
    private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
    {
      try
      {
        m_strLastUpdateTime = "";

        if (this.IsTitleVisible)
        {
          this.Text = "Forex - Forex Report" + m_strLastUpdateTime;
        }
        // Tag is set even when the title is hidden, because the Title toggle and the print headers
        // read it back.
        this.Tag = ("Forex - Forex Report" + m_strLastUpdateTime);

        this.StartAsyncProcess();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "ProcessWebRequest()", ex.Message, 3);
      }
    }

    // Binding Events and Methods For All Windows - Begin

    private void CFrmForexReport_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {

        // KeyPreview is on, so these keys reach the form even while a grid cell or combo box has
        // focus.
        if (e.KeyCode == Keys.Escape)
        {
          this.Close();
        }
        // Ctrl with either the numeric-keypad key or the main-row key zooms, and behaves like the
        // A+ and A- buttons.
        if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
        {
          m_btnZoomIn_Click(sender, e);
        }
        else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
        {
          m_btnZoomOut_Click(sender, e);
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "CFrmForexReport_KeyDown()", ex.Message, 3);
      }
    }
    // Binding Events and Methods For All Windows - End


    // Binding Form Specific Events and Methods - Begin

    private void StartRefreshTimer()
    {
      try
      {
        // This only wires the handler and sets the interval. The timer is first started in
        // CallBackOnMainThread once a report reply has been handled.
        this.m_objRefreshTimer.Tick += new EventHandler(this.m_objRefreshTimer_Tick);
        this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "StartRefreshTimer()", ex.Message, 3);
      }
    }

    private void m_objRefreshTimer_Tick(object sender, EventArgs e)
    {
      try
      {
        // Stop here to add the time make a web request
        this.m_objRefreshTimer.Stop();
        // The timer was stopped just before, so it stays idle until the report callback restarts
        // it, and each refresh completes before the next tick. The request reuses the last
        // snapshot, not the current combo box text.
        this.FormAndProcessRequest();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, 3);
      }
    }

    private void StopRefreshTimer()
    {
      this.m_objRefreshTimer.Stop();
    }

    public void CFrmForexReport_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Stopping the timer on close keeps further ticks from issuing requests for a closed window.
      this.StopRefreshTimer();
    }

    private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
    {
      try
      {
        // Rebuilds the grid columns from a column profile: name, header text, width and alignment
        // come from each attribute's byte fields decoded as ASCII.
        this.m_dgvGridView.Columns.Clear();
        // With auto generation off, binding a table shows only the profile's columns and hides any
        // other table columns.
        this.m_dgvGridView.AutoGenerateColumns = false;

        // Only the first m_nNoOfSelectedColumns attributes are used; any entries after them are
        // ignored.
        for (int l_nColCount = 0; l_nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColCount++)
        {
          this.m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName),
                                     ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btDisplayName));
          // DataPropertyName equals the column name, so binding matches profile columns to table
          // columns by name.
          this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName);
          this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColCount].m_nWidth;
          this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColCount].m_Alignment;
          this.m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColCount].m_Alignment;

          if (!m_bIsSortingAllowed)
          {
            // Indexing by the loop counter matches the column just added, since columns are added
            // in profile order after the clear.
            this.m_dgvGridView.Columns[l_nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
          }
        }

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
      }
    }

    #region Context Menu Events :- Select Fields, Select Fields Save, Export Excel, Visual Settings
    /// <summary>
    /// Raise an Evet to Launch the Select Fields, If it is already launched, it will bring to the front.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
    {
      try
      {
        // The grid's current layout is captured first, so the dialog opens on what the grid
        // actually shows, including widths and order changed by the user.
        CUIColumnInfo l_objUserColumnInfo = new CUIColumnInfo();
        this.FillColumnProfile(this.m_dgvGridView, ref l_objUserColumnInfo);
        this.m_objColumnInfo = l_objUserColumnInfo;

        CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
        // The default profile lets the dialog offer a return to the standard columns.
        this.ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);
        this.m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, this.m_objColumnInfo);
        this.m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(this.m_objFrmUISelectFields_m_eventApplySelectFields);
        this.m_objFrmUISelectFields.TopMost = true;
        // The dialog is modal; its apply event is handled by
        // m_objFrmUISelectFields_m_eventApplySelectFields while it is open.
        this.m_objFrmUISelectFields.ShowDialog();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, 3);
      }
    }

    private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
    {
      try
      {
        CUIColumnInfo l_objUserColumnInfo = new CUIColumnInfo();
        // The current grid layout is saved, not the last profile chosen in the dialog.
        this.FillColumnProfile(this.m_dgvGridView, ref l_objUserColumnInfo);
        this.m_objColumnInfo = l_objUserColumnInfo;
        WriteXmlUISettings(this.Name, m_objColumnInfo);
        CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, 3);
      }
    }

    private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
    {
      try
      {
        // The grid is unbound before its columns are rebuilt, then rebound to the cached report.
        this.m_dgvGridView.DataSource = null;
        this.m_objColumnInfo = f_objColumnInfo;
        UpdateColumnProfileInGridView(this.m_objColumnInfo);

        // Rebinds only when the cached report has rows; otherwise the new columns stay empty until
        // the next reply.
        if (this.m_objDataSet.Tables.Count > 0)
        {
          if (this.m_objDataSet.Tables[0].Rows.Count > 0)
          {
            this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
            // Key, SymbolForChart and SeriesForChart are helper columns added by CreateChartKey
            // for chart and market-watch actions; they are hidden whenever they appear in the
            // profile.
            if (this.m_dgvGridView.Columns.Contains("Key"))
            {
              this.m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
              this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
              this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
      }

    }

    private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
    {
      try
      {
        string l_WorkspaceInfo = "";
        // The export header names the instrument and type, and adds the symbol pair for FWD. For
        // example: "Forex >>Forex Report >>Instrument : : FWD >>Type : : Composite >> Symbol : :
        // USD Vs INR".
        if (this.m_strInstrumentComboBoxtext == TERMINAL_SPOT)
        {
          l_WorkspaceInfo =
               "Forex >>" + "Forex Report" + " >>"
                  + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
                  + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext;
        }
        else
        {
          l_WorkspaceInfo =
            "Forex >>" + "Forex Report" + " >>"
               + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
               + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext + " >> " + this.m_LabelSymbol.Text + ": "
               + this.m_strLeftSymbolComboBoxValue + " Vs " + this.m_strRightSymbolComboBoxValue;
        }


        // The last-update text is appended only after a report reply has supplied MaxDateTime.
        if (this.m_strLastUpdateTime != "")
        {
          this.OpenExcelForCsvvString(this.m_dgvGridView, this, "Forex-Forex Report", l_WorkspaceInfo + " >> " + this.m_strLastUpdateTime, "");
        }
        else
        {
          this.OpenExcelForCsvvString(this.m_dgvGridView, this, "Forex-Forex Report", l_WorkspaceInfo, "");
        }


      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
      }

    }

    private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.m_dgvGridView != null)
        {

          // A new dialog is built each time from the grid's current look, and disposed after its
          // modal run ends.
          this.m_objVisualSettings = new CFrmUIVisualSettings();
          this.m_objVisualSettings.Owner = this;
          this.m_objVisualSettings.SetVisualSettings(FillSettingStructure());
          this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
          this.m_objVisualSettings.TopMost = true;
          this.m_objVisualSettings.ShowDialog();
          this.m_objVisualSettings.Dispose();
        }

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
      }
    }

    /// <summary>
    /// Applies settings during setup with fallbacks. Empty label colours use the constants, and a
    /// missing label font uses Tahoma 12 bold ((FontStyle)1 is Bold).
    /// </summary>
    private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
    {
      try
      {
        this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
        this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
        this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
        this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
        this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
        Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                                                                f_objVisualSettings.m_nFontStyle);
        this.m_dgvGridView.Font = l_objFont;

        // Color.IsEmpty marks a colour never set, which a freshly read settings structure can
        // contain.
        if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
        {
          this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
        }
        else
        {
          this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
        }
        if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
        {
          this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
        }
        else
        {
          this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
        }
        // A missing label font name or a zero size would make the Font constructor fail, so the
        // designer's label font is used instead.
        if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
        {
          Font font = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
          this.m_TxtBoxLabel.Font = font;
        }
        else
        {
          Font l_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                                                                f_objVisualSettings.m_nLblFontStyle);
          this.m_TxtBoxLabel.Font = l_objLabelFont;
        }
        // Header colours are left as they are when the settings carry none.
        if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
        {
          this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
        }
        if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
        {
          this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
        }

        // The label panel height follows the text box, whose height changes with its font.
        this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "ConvertDateTimeToMsgTimeStamp()", ex.Message, 3);
      }

    }

    /// <summary>
    /// Captures the grid's and label's current look for the dialog. The font size comes from
    /// DefaultCellStyle, the size that zoom reads.
    /// </summary>
    private CVisualSettingStructure FillSettingStructure()
    {
      CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
      l_objVisualSettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
      l_objVisualSettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
      l_objVisualSettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
      l_objVisualSettings.m_strFontName = this.m_dgvGridView.Font.Name;
      l_objVisualSettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
      l_objVisualSettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
      l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
      l_objVisualSettings.m_stGridColor = this.m_dgvGridView.GridColor;
      l_objVisualSettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
      l_objVisualSettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
      l_objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
      l_objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
      l_objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
      l_objVisualSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
      l_objVisualSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
      return l_objVisualSettings;
    }

    /// <summary>
    /// Callback from the visual-settings dialog. It applies every value as given, without the
    /// empty-value fallbacks of SetVisualSetting, then closes the dialog and optionally saves.
    /// </summary>
    public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
    {
      try
      {
        this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
        this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
        this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
        this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
        this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
        this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
        this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
        this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
        Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                                                                f_objVisualSettings.m_nFontStyle);
        this.m_dgvGridView.Font = l_objFont;
        m_strFontNamePainting = "";
        m_nFontSizePainting = 0;
        m_strFontNamePainting = f_objVisualSettings.m_strFontName;
        m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
        this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
        this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
        this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
        this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
        // Stored so that zoom, the label's LostFocus handler and the link painting use the latest
        // settings.
        this.m_objVisualSettingWorkSpace = f_objVisualSettings;
        // Closing here ends the dialog's modal loop; the menu handler that opened it then disposes
        // it.
        this.m_objVisualSettings.Close();
        if (f_bSave)
        {
          // Only persisted when the dialog asked to save; otherwise the change lasts for this
          // window only.
          WriteXMLVisualSettings(this.Name, f_objVisualSettings);
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
      }
    }

    private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
    {

      try
      {
        // Repaints the form before the print-preview settings are taken from the grid.
        this.Refresh();
        string l_WorkSpaceHeader = "";
        if (this.m_strInstrumentComboBoxtext == TERMINAL_SPOT)
        {
          l_WorkSpaceHeader = "Forex >>" + "Forex Report" + " >>"
                  + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
                   + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext;

        }
        else
        {
          l_WorkSpaceHeader = "Forex >>" + "Forex Report" + " >>"
                 + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
                    + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext + " >> " + this.m_LabelSymbol.Text + ": "
                    + this.m_strLeftSymbolComboBoxValue + " Vs " + this.m_strRightSymbolComboBoxValue;

        }

        // Tag carries the window title plus any last-update text, and is used as the print title
        // above the selection header.
        this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_WorkSpaceHeader);

        this.PrintPreview();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
      }
    }

    private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
    {

      try
      {
        string l_WorkSpaceHeader = "";

        if (this.m_strInstrumentComboBoxtext == TERMINAL_SPOT)
        {
          l_WorkSpaceHeader = "Forex >>" + "Forex Report" + " >>"
                  + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
                  + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext;
        }
        else
        {
          l_WorkSpaceHeader = "Forex >>" + "Forex Report" + " >>"
                 + this.m_LabelInstrument.Text + ": " + this.m_strInstrumentComboBoxtext + " >>"
                   + this.m_labelType.Text + ": " + this.m_strTypeComboBoxtext + " >> " + this.m_LabelSymbol.Text + ": "
                   + this.m_strLeftSymbolComboBoxValue + " Vs " + this.m_strRightSymbolComboBoxValue;

        }

        // Same header and title as the preview, sent straight to the printer.
        this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_WorkSpaceHeader);
        this.Print();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, 3);
      }
    }
    private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (m_ToolStripMenuItemFloat.Checked)
        {
          // The docked location is kept so un-floating can put the window back where it was.
          this.m_objLocationBeforeFloat = this.Location;
          // Clearing MdiParent takes the window out of its MDI parent so it can move freely.
          this.MdiParent = null;
          this.m_bIsFloatWindow = true;
          this.FloatChildWindow(true);
        }
        else
        {
          this.Location = m_objLocationBeforeFloat;
          this.m_bIsFloatWindow = false;
          this.FloatChildWindow(false);
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
      }
    }

    private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (m_ToolStripMenuItemTitle.Checked)
        {
          // Showing the title restores the caption from Tag, so it includes any last-update text
          // received while the title was hidden.
          this.ControlBox = true;
          this.Text = this.Tag.ToString();
          this.m_bIsTitileVisible = true;
        }
        else
        {
          this.Text = "";
          this.ControlBox = false;
          this.m_bIsTitileVisible = false;
        }
        // Re-applies the size captured when the context menu opened, so toggling the caption and
        // control box does not leave the window resized.
        this.Size = m_objSavedWindowSize;

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
      }
    }

    private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (m_ToolStripMenuItemHeader.Checked)
        {
          // The flag mirrors the panel so SetAttributes can restore the header state when the
          // window is rebuilt.
          this.m_PanelHeader.Visible = true;
          this.m_bIsHeaderVisible = true;
        }
        else
        {
          this.m_PanelHeader.Visible = false;
          this.m_bIsHeaderVisible = false;
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
      }
    }
    private void m_btnZoomIn_Click(object sender, EventArgs e)
    {
      try
      {
        this.BringToFront();
        // Reads the size from DefaultCellStyle and rounds it. For example, 8.25 becomes 8, and one
        // click then sets 10.
        this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
        // The limit is applied before adding 2, so the largest size reached is 22; a size of 21 or
        // more does not grow.
        if (this.m_nCurrentFont <= 20)
        {
          this.m_nCurrentFont = this.m_nCurrentFont + 2;
          this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name,
               this.m_nCurrentFont,
               this.m_dgvGridView.Font.Style);
          m_strFontNamePainting = "";
          m_nFontSizePainting = 0;
          m_strFontNamePainting = this.m_dgvGridView.Font.Name;
          m_nFontSizePainting = this.m_nCurrentFont;
          if (this.m_objVisualSettingWorkSpace != null)
          {
            // Keeps the stored workspace settings in step with the zoomed size.
            this.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomIn_Click()", ex.Message, 3);
      }
    }

    private void m_btnZoomOut_Click(object sender, EventArgs e)
    {
      try
      {
        this.BringToFront();
        this.m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
        // The smallest size reached is 8: 10 becomes 8. A rounded size of 9 or below does not
        // shrink, so the designer's 8.25 cannot zoom out.
        if (this.m_nCurrentFont >= 10)
        {
          this.m_nCurrentFont = this.m_nCurrentFont - 2;
          this.m_dgvGridView.Font = new Font(this.m_dgvGridView.Font.Name,
                 this.m_nCurrentFont, this.m_dgvGridView.Font.Style);
          m_strFontNamePainting = "";
          m_nFontSizePainting = 0;
          m_strFontNamePainting = this.m_dgvGridView.Font.Name;
          m_nFontSizePainting = this.m_nCurrentFont;
          if (this.m_objVisualSettingWorkSpace != null)
          {
            this.m_objVisualSettingWorkSpace.m_nFontSize = this.m_nCurrentFont;
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomOut_Click()", ex.Message, 3);
      }
    }

    private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
    {
      // Export is disabled when the privilege check returns 0, when the grid has no rows or 3 or
      // fewer columns, or when the global ExportToExcel setting is off; otherwise it is enabled.
      if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
      {
        this.m_ToolStripMenuItemExportExcel.Enabled = false;
      }
      else if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 3)
      {
        this.m_ToolStripMenuItemExportExcel.Enabled = false;
      }
      else
      {
        if (CUIFunctions.ExportToExcel)
        {
          this.m_ToolStripMenuItemExportExcel.Enabled = true;
        }
        else
        {
          this.m_ToolStripMenuItemExportExcel.Enabled = false;
        }
      }
      // The size captured here is what the Title toggle re-applies.
      this.m_objSavedWindowSize = this.Size;
    }

    private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      // The width is stored at the column's display position in the profile, matching the order
      // that FillColumnProfile rebuilds.
      this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
    }

    private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
    {
      // Clicks on the header panels and the grid bring this window in front of the other MDI
      // children.
      this.BringToFront();
    }

    private void m_PanelHeaderFWD_MouseUp(object sender, MouseEventArgs e)
    {
      this.BringToFront();
    }

    private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
    {
      this.BringToFront();
    }

    private void SetScrollBars(ScrollBars f_objScrollBar)
    {
      try
      {
        // Sets the grid's scroll bars, then rebuilds the menu ticks.
        this.m_dgvGridView.ScrollBars = f_objScrollBar;
        // Every item is unchecked first, and the switch then checks the one matching the value, so
        // one tick is shown for any of the four values.
        foreach (ToolStripMenuItem l_setItems in this.m_ToolStripMenuItemScrollBars.DropDownItems)
        {
          l_setItems.Checked = false;
        }
        // Stored in the form's ScrollBars property, which SetAttributes passes back here to
        // restore the choice.
        this.ScrollBars = f_objScrollBar;
        switch (f_objScrollBar)
        {
          case ScrollBars.Both:
            this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
            break;
          case ScrollBars.None:
            this.m_ToolStripMenuItemScrollBarNone.Checked = true;
            break;
          case ScrollBars.Horizontal:
            this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
            break;
          case ScrollBars.Vertical:
            this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
            break;
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "SetScrollBars()", ex.Message, 3);
      }

    }

    private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
    {
    }

    private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.None);
    }

    private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Horizontal);
    }

    private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Vertical);
    }

    private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
    {
      SetScrollBars(ScrollBars.Both);
    }

    private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
      try
      {
        CUIColumnInfo l_objUserColumnInfo = new CUIColumnInfo();
        // Rebuilding the profile after each drag keeps m_objColumnInfo in the grid's current
        // display order, which the width handler indexes by.
        this.FillColumnProfile(this.m_dgvGridView, ref l_objUserColumnInfo);
        this.m_objColumnInfo = l_objUserColumnInfo;
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 3);
      }
    }

    private void m_dgvGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      try
      {
        string l_strInstrumentName = "";
        string[] l_strSplittedSymbol = null;
        string l_strSymbol = "";

        // Acts only on data rows (not the header row, which is -1) and only on the Symbol column.
        if (e.RowIndex != -1 && this.m_dgvGridView.Rows.Count > 0 && this.m_dgvGridView.Columns.Contains("Symbol")
           && this.m_dgvGridView.Columns[e.ColumnIndex].Name == "Symbol")
        {
          l_strInstrumentName = this.m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim();
          // Only the first space-separated token is compared. For example, "USDINRCOMP 1M" gives
          // "USDINRCOMP", while any other first token does nothing.
          l_strSplittedSymbol = l_strInstrumentName.Split(new char[] { ' ' });
          if (l_strSplittedSymbol.Length > 0)
          {
            l_strSymbol = l_strSplittedSymbol[0].Trim().ToUpper().ToString();
            if (l_strSymbol == "USDINRCOMP")
            {
              string l_strInstrumentType = this.m_TPInstrumentComboBox.Text;
              // The source list gets the live instrument combo text and the whole cell text, not
              // just the token.
              CFrmForexSourceList l_objForexSourceList = new CFrmForexSourceList(l_strInstrumentType, l_strInstrumentName);
              l_objForexSourceList.StartPosition = FormStartPosition.CenterScreen;
              // The child's data requests are forwarded through this window's RaiseBaseEvent.
              l_objForexSourceList.m_objEventProcessRequest += new TickerPlant_UI.CFrmForexSourceList.m_objProcessRequest(l_objForexSourceList_m_objEventProcessRequest);
              l_objForexSourceList.MdiParent = this.MdiParent;
              // The detail event is raised before the child is shown, which is non-modal.
              this.fireForexReportDetailEvent(l_objForexSourceList, l_strInstrumentType, l_strInstrumentName);
              l_objForexSourceList.Show();
            }
          }
        }

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_CellContentDoubleClick()", ex.Message, 3);
      }


    }

    public void l_objForexSourceList_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            // The caller's dataset is passed by reference, so the child receives whatever the base
            // event places in it.
            this.RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
        }

    private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      try
      {
        string l_strInstrumentName = "";
        string[] l_strSplittedSymbol = null;

        // Each cell paint restyles every matching row, so the link-like look appears as soon as
        // any data cell is drawn.
        if (e.RowIndex > -1 && this.m_dgvGridView.Rows.Count > 0 && this.m_dgvGridView.Columns.Contains("Symbol"))
        {
          for (int l_nCurrentRow = 0; l_nCurrentRow < this.m_dgvGridView.Rows.Count; l_nCurrentRow++)
          {
            l_strInstrumentName = this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Symbol"].Value.ToString().Trim();
            l_strSplittedSymbol = l_strInstrumentName.Split(new char[] { ' ' });
            // Same first-token test as the double-click handler, so styled rows are exactly the
            // ones that open the source list.
            if (l_strSplittedSymbol.Length > 0 && l_strSplittedSymbol[0].Trim().ToUpper().ToString() == "USDINRCOMP")
            {
              // Without workspace settings the link colour is LightBlue; otherwise it uses the
              // stored fore colour.
              if (this.m_objVisualSettingWorkSpace == null)
              {
                this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Symbol"].Style.ForeColor = Color.LightBlue;
              }
              else
              {
                this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Symbol"].Style.ForeColor = this.m_objVisualSettingWorkSpace.m_stColorForeColor;
              }

              FontStyle l_FontStyle = this.m_dgvGridView.Font.Style;
              // Underline is OR-ed into the grid's font style, so the link cell keeps bold or
              // italic from the grid font.
              if (!Convert.ToString(l_FontStyle).Contains("Underline"))
              {
                l_FontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
              }

              this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Symbol"].Style.Font =
              new Font(this.m_dgvGridView.Font.FontFamily.Name, this.m_dgvGridView.Font.Size, l_FontStyle);
            }
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, 3);
      }


    }


    #endregion

    #region Work Space Implementation

    public void SetAttributes()
    {
      try
      {

        // Tag starts as the plain title; later report replies extend it with the last-update time.
        this.Tag = "Forex - Forex Report";

        // A column profile is read only when none has been set; an existing one is applied as it
        // is.
        if (m_objColumnInfo == null)
        {
          this.m_objColumnInfo = new CUIColumnInfo();
          this.ReadWebUISettings(this.Name, ref this.m_objColumnInfo);
        }
        UpdateColumnProfileInGridView(this.m_objColumnInfo);

        // Workspace settings are applied when present. Otherwise the saved web settings are read
        // and also kept as the workspace settings, which the label and painting handlers need.
        if (this.VisualSettings != null)
        {
          CVisualSettingStructure l_objVisualSettings = this.m_objVisualSettingWorkSpace;
          SetVisualSetting(l_objVisualSettings);
        }
        else
        {
          this.m_objVisualSetting = new CVisualSettingStructure();
          this.ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
          this.m_objVisualSettingWorkSpace = this.m_objVisualSetting;
          SetVisualSetting(this.m_objVisualSetting);
        }

        // Wires the timer only; it starts after the first report reply.
        StartRefreshTimer();

        this.ContextMenuStrip = this.m_ContextMenuStrip;

        // Assigning Checked raises CheckedChanged when the value changes, so these lines also
        // apply the stored header, title and float states through their handlers.
        this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
        this.m_ToolStripMenuItemTitle.Checked = this.m_bIsTitileVisible;
        this.m_ToolStripMenuItemFloat.Checked = this.m_bIsFloatWindow;
        this.SetScrollBars(ScrollBars);

        this.m_TxtBoxLabel.Text = this.m_strLabel;
        this.m_ToolStripMenuItemLabel.Checked = this.m_bIsLabelVisible;

        //Instrument SEGMENT ID, SERVICE ID
        //Forex Segment ID is 17, Service ID is 2, 1, 3
        //Privilege checks
        if (1 == CUIFunctions.IsUserPrivilegesAllowed(17, 2))
        {
          // A privilege counts only when the check returns exactly 1. Any privilege of a group
          // also sets that group's segment-allowed flag.
          m_bTPContributorFwdPrivilege = true;
          m_bTPContributorSegmentAllowed = true;
        }

        if (1 == CUIFunctions.IsUserPrivilegesAllowed(17, 1))
        {
          m_bTPContributorSpotPrivilege = true;
          m_bTPContributorSegmentAllowed = true;
        }

        if (1 == CUIFunctions.IsUserPrivilegesAllowed(17, 3))
        {
          m_bTPContributorCrossCurrencySpotPrivilege = true;
          m_bTPContributorSegmentAllowed = true;
        }

        // Privilege checks for International Forex
        if (1 == CUIFunctions.IsUserPrivilegesAllowed(12, 1))
        {
          // In this group, service 1 sets the forward flag and service 2 the spot flag, the
          // reverse of the contributor checks above.
          m_bIntlFOREXFwdPrivilege = true;
          m_bIntlFOREXSegmentAllowed = true;
        }

        if (1 == CUIFunctions.IsUserPrivilegesAllowed(12, 2))
        {
          m_bIntlFOREXSpotPrivilege = true;
          m_bIntlFOREXSegmentAllowed = true;
        }

        // Set the instrument type
        if (this.InstrumentType != "" && this.InstrumentType != null)
        {
          // A saved instrument type is placed in the filter criteria; the combo box takes it later
          // in FillInstrumentComboBox.
          this.m_stFilterCriteria.m_strInstrumentType = this.InstrumentType;
        }

        // This has to follow the privilege checks, because the description callback fills the
        // combo boxes from these flags.
        this.GetForexFwdSymbolDescription();

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "SetAttributes()", ex.Message, 3);
      }
    }



    private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
    {
      // Restores the label colours from the workspace settings, or the defaults when a colour is
      // empty. This undoes the edit colours set on MouseDown.
      this.m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
      this.m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
    }

    private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        // The text box upper-cases input, so the placeholder is compared in upper case. Clicking
        // on it selects all of it so typing replaces it.
        if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
        {
          this.m_TxtBoxLabel.SelectAll();
        }
        // Menu colours mark the label as being edited until it loses focus.
        this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
        this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
      }
    }

    private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
    {
      // The text is kept in m_strLabel, which SetAttributes puts back into the text box.
      this.m_strLabel = this.m_TxtBoxLabel.Text;
    }

    private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyData == Keys.Return)
      {
        // Enter moves focus to the body, which ends editing and raises LostFocus to restore the
        // colours.
        this.m_PanelBody.Focus();
      }
      else
      {
        // Any other key clears the placeholder first, so it is never mixed with typed text.
        if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
        {
          this.m_TxtBoxLabel.Text = "";
        }
      }
    }

    #endregion

    #region Add Handlers

    private void CreateChartKey()
    {
      // It is called from ProcessFunctionAsync while that method already holds this lock. Monitor
      // locks are re-entrant, so the nested lock does not block.
      lock (this.m_objDataSet)
      {
        try
        {
          int l_nSegmentId = 0;
          int l_nInstrumentType = 0;
          int l_nExchangeInstCode = 0;
          string l_Key = "";
          string l_SymbolForChart = "";
          string l_SeriesForChart = "";
          string l_strInstrumentName = "";

          // Tables[0] is indexed directly; the caller checks that at least one table exists.
          if (this.m_objDataSet.Tables[0].Rows.Count > 0)
          {
            // The helper columns are added only once, since a table may come back here on later
            // replies.
            if (!this.m_objDataSet.Tables[0].Columns.Contains("Key"))
            {
              this.m_objDataSet.Tables[0].Columns.Add("Key");
            }
            if (!this.m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
            {
              this.m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
            }
            if (!this.m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
            {
              this.m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
            }
            for (int l_nCurrentRowCount = 0; l_nCurrentRowCount < this.m_objDataSet.Tables[0].Rows.Count; l_nCurrentRowCount++)
            {
              if (this.m_objDataSet.Tables[0].Columns.Contains("Symbol"))
              {
                // The raw Symbol is read before the prefix stripping further down, so keys and
                // chart symbols are built from the unstripped value.
                l_strInstrumentName = this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Symbol"].ToString();
              }

              if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
              {
                l_SymbolForChart = this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount][TERMINAL_COLUMN_CURRENCYNAME].ToString();
                if (this.m_TPTypeComboBox.Text == TERMINAL_INTERNATIONAL_TYPE)
                {
                  // For International, the chart symbol drops the first character of Symbol and
                  // turns each backslash into two spaces, so "SEUR\USD" becomes "EUR  USD". Other
                  // types use the currency-name column.
                  this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["SymbolForChart"] = l_strInstrumentName.Remove(0, 1).Replace("\\", "  ");
                }
                else
                {
                  this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["SymbolForChart"] = l_SymbolForChart;
                }
              }

              if (l_strInstrumentName.Equals(l_strInstrumentName) || m_strLeftSymbolComboBoxValue.Equals(l_strInstrumentName))
              {
                // Segment, exchange code, series and instrument type are read only when their
                // columns exist. A missing column leaves the value from the previous row, or 0 on
                // the first row.
                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                {
                  this.m_nSegmentID = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount][TERMINAL_COLUMN_NSEGMENTID]);
                  l_nSegmentId = this.m_nSegmentID;
                }
                //Exchange code
                if (this.m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                {
                  // The exchange code comes from the NFT code column, or from TPILCode when that
                  // column is absent.
                  l_nExchangeInstCode = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount][TERMINAL_COLUMN_NFTCODE]);
                }
                else if (this.m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                {
                  l_nExchangeInstCode = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["TPILCode"]);
                }
                //Instrument name
                if (this.m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                {
                  l_SeriesForChart = this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Instrument"].ToString();
                }
                //Instrument type
                if (this.m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                {
                  l_nInstrumentType = Convert.ToInt32(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["nInstrumentType"]);
                }

                // The key is built by the touchline helper for segment 12 or segment 17. Rows from
                // any other segment keep an empty Key.
                if (l_nSegmentId == 12)
                {
                  if (-1 == CINTL_FOREXSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nExchangeInstCode, System.Text.ASCIIEncoding.ASCII.GetBytes(l_strInstrumentName), ref l_Key))
                  {
                    // A failed key build returns at once, leaving this row and all later rows
                    // without a key and without the cleanup below.
                    return;
                  }
                  this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Key"] = l_Key;
                }
                else if (l_nSegmentId == 17)
                {
                  if (-1 == CTPContributorSpotTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nExchangeInstCode, System.Text.ASCIIEncoding.ASCII.GetBytes(l_strInstrumentName), ref l_Key))
                  {
                    return;
                  }
                  this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Key"] = l_Key;
                }
              }
              for (int l_nCol = 0; l_nCol < this.m_objDataSet.Tables[0].Columns.Count; l_nCol++)
              {
                try
                {
                  if (this.m_objDataSet.Tables[0].Columns[l_nCol].ColumnName == "Symbol")
                  {
                    // A leading "S" or "F" is removed from the displayed symbol, so "FUSDINR"
                    // shows as "USDINR".
                    if (Convert.ToString(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Symbol"]).StartsWith("S")
                        || Convert.ToString(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Symbol"]).StartsWith("F"))
                    {
                      this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Symbol"] =
                                            Convert.ToString(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount]["Symbol"]).Remove(0, 1);
                    }
                  }

                  // Numeric zero cells become DBNull and display blank. Cells that do not convert
                  // to decimal (text, keys, DBNull) throw and are skipped by the empty catch,
                  // leaving them unchanged.
                  if (Convert.ToDecimal(this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount][l_nCol]) == 0)
                  {
                    this.m_objDataSet.Tables[0].Rows[l_nCurrentRowCount][l_nCol] = DBNull.Value;
                  }

                }
                catch (Exception)
                {
                }
              }
            }
          }
        }
        catch (Exception ex)
        {
          CErrorLog.WriteLog(this.m_strFormName, "CreateChartKey()", ex.Message, 3);
        }
      }
    }

    private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        // The flag mirrors the label panel so SetAttributes can restore it.
        if (m_ToolStripMenuItemLabel.Checked)
        {
          this.m_PanelLabel.Visible = true;
          this.m_bIsLabelVisible = true;
        }
        else
        {
          this.m_PanelLabel.Visible = false;
          this.m_bIsLabelVisible = false;
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 3);
      }
    }

    #endregion

    #region Chart & Market Watch Integration
    private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
    {
      try
      {
        //First Required Info
        if (this.m_dgvGridView.RowCount <= 0 || this.m_dgvGridView.ColumnCount <= 3)
        {
          return;
        }
        // Send a initiate chart with the parameters key and symbol.
        string l_strSeriesName = "";
        string l_strKey = "";
        string l_strSymbol = "";
        string l_strCompleteSymbol = "";
        // Uses the row of the first selected cell. A right-click selects the clicked cell first,
        // so the menu acts on the row under the mouse.
        if (this.m_dgvGridView.SelectedCells.Count > 0)
        {
          int l_nRowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
          // A missing Key or SymbolForChart column throws here and leaves the value empty instead
          // of cancelling the chart request.
          try
          {
            if (this.m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null && this.m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != "")
            {
              l_strKey = this.m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
            }
            if (this.m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null && this.m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != "")
            {
              l_strSymbol = Convert.ToString(this.m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value);
            }
          }
          catch (Exception)
          {
          }
          l_strSeriesName = "FOREX";
          // The series prefix is fixed, so "EUR  USD" is sent as "FOREX EUR  USD".
          l_strCompleteSymbol = l_strSeriesName + " " + l_strSymbol.Trim();
        }
        // The chart event is raised even when no cell is selected, in which case the key and
        // symbol are empty.
        this.fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strCompleteSymbol);

      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, 3);
      }
    }

    private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
    {
      try
      {
        string l_strKey = "";
        if (this.m_dgvGridView.RowCount <= 0)
        {
          return;
        }
        // The list is cleared before and after each export, so no keys carry over between clicks.
        this.m_objKeyArrayList.Clear();
        for (int l_nCurrentRow = 0; l_nCurrentRow < this.m_dgvGridView.Rows.Count; l_nCurrentRow++)
        {
          if (this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Key"].Value != null && this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Key"].Value != "")
          {
            l_strKey = this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Key"].Value.ToString();
          }
          // Each Key value is added once; rows without a key do not add a new entry.
          if (l_strKey != "" && l_strKey != null && !this.m_objKeyArrayList.Contains(this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Key"].Value))
          {
            this.m_objKeyArrayList.Add(this.m_dgvGridView.Rows[l_nCurrentRow].Cells["Key"].Value);
          }
        }
        // The list is passed by reference, so InsertMsgCode may add to or reorder it before it is
        // handed to market watch.
        CUIFunctions.InsertMsgCode(ref this.m_objKeyArrayList);
        this.fireEventExportToMarketWatch(this.m_objKeyArrayList);
        this.m_objKeyArrayList.Clear();
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 3);
      }
    }
    private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        if (e.Button == System.Windows.Forms.MouseButtons.Right)
        {
          // Applies the export-menu rules before the menu shows, in addition to the Opening event.
          m_ContextMenuStrip_Opening(null, null);

          DataGridView.HitTestInfo l_objHitTestInfo;
          l_objHitTestInfo = this.m_dgvGridView.HitTest(e.X, e.Y);

          // Only a hit on a data cell changes the selection; clicks on headers or empty space
          // leave it as it is.
          if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
          {
            this.m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
          }
        }
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog(this.m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
      }
    }
    private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
    {
      if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
      {
        // Only drags with the left button are passed to the base grid handler.
        base.m_DgvControl_MouseMove(sender, e);
      }
    }
    #endregion

    private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
    {
      // First Required Info
      if (this.m_dgvGridView.RowCount <= 0 || this.m_dgvGridView.ColumnCount <= 3)
      {
        return;
      }

      // The segment id is sent as 0; only the key identifies the instrument to the quote window.
      int l_nSegmentID = 0;
      string l_strKey = "";
      if (this.m_dgvGridView.SelectedCells.Count > 0)
      {
        int l_nRowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
        if (this.m_dgvGridView.Columns.Contains("Key"))
        {
          l_strKey = this.m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
        }
      }
      // No quote window is requested for a row without a key.
      if (l_strKey == "" || l_strKey == null)
      {
        return;
      }
      AttachGetQuoteEvent(this, l_strKey, l_nSegmentID);
    }

    private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
    {
      try
      {
        // The window itself is handed to the copy event, and errors are logged at level 1, not 3
        // as elsewhere.
        this.fireEventCopyObject(this);
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog("CFrmForexReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
      }
    }

    private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
    {
      try
      {
        this.fireEventCutObject(this);
      }
      catch (Exception ex)
      {
        CErrorLog.WriteLog("CFrmForexReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
      }
    }

    private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
    {
      // Minimising clears the maximised flag, so the next Restore chooses the re-maximise branch.
      this.WindowState = FormWindowState.Minimized;
      if (!this.m_bMinimize)
      {
        this.m_bMinimize = true;
      }
      this.m_bMaximize = false;
    }

    private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
    {
      // Reset before the test below, so each call clears a pending minimise and maximises through
      // Maximise.
      this.m_bMaximize = false;
      if (!m_bMaximize)
      {
        if (this.m_bMinimize)
        {
          this.m_bMinimize = false;
        }
        this.m_bMaximize = true;
        this.Maximise(this);
      }
      else
      {
        this.Size = this.m_objRestoreSize;
        this.Location = this.m_objLocation;
        this.m_bMaximize = false;
      }
    }

    private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
    {
      // The first Restore after a workspace load returns to the default size and location and
      // clears the flag.
      if (this.m_bCheckWorkSpaceLoad)
      {
        this.Size = this.m_objDefaultSize;
        this.Location = this.m_objDefaultLocation;
        this.m_bCheckWorkSpaceLoad = false;
      }
      else
      {
        // From minimised, Restore maximises again. When neither flag is set, nothing changes.
        if (!this.m_bMaximize)
        {
          if (m_bMinimize)
          {
            this.m_bMinimize = false;
            this.m_bMaximize = true;
            this.Maximise(this);
          }
        }
        else
        {
          // From maximised, Restore returns to the saved size and location.
          if (m_bMinimize)
          {
            this.m_bMinimize = false;
          }
          this.Size = this.m_objRestoreSize;
          this.Location = this.m_objLocation;
          this.m_bMaximize = false;
        }
      }
    }

    #region Fwd Apply Events
    private void m_btnApplyforFwd_Click(object sender, EventArgs e)
    {
      // Takes the full snapshot, including both symbols, then requests.
      this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
      this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
      this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
      this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
      this.FormAndProcessRequest();
    }

    private void m_btnApplyforSpot_Click(object sender, EventArgs e)
    {
      // Leaves the symbol snapshot as it was; FormAndProcessRequest does not read the symbols for
      // spot.
      this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
      this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
      this.FormAndProcessRequest();
    }


    private void m_TPInstrumentComboBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter in any header combo box acts like the FWD Apply: it takes the full snapshot
      // including symbols, then requests.
      if (e.KeyCode == Keys.Return)
      {
        this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
        this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
        this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
        this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
        this.FormAndProcessRequest();
      }
    }

    private void m_TPTypeComboBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Same snapshot and request as Enter on the instrument combo box.
      if (e.KeyCode == Keys.Return)
      {
        this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
        this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
        this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
        this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
        this.FormAndProcessRequest();
      }
    }

    private void m_TPFirstSymbolComboBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Same snapshot and request as Enter on the instrument combo box.
      if (e.KeyCode == Keys.Return)
      {
        this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
        this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
        this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
        this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
        this.FormAndProcessRequest();
      }
    }

    private void m_TPSecondSymbolComboBox_KeyDown(object sender, KeyEventArgs e)
    {
      // Same snapshot and request as Enter on the instrument combo box.
      if (e.KeyCode == Keys.Return)
      {
        this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
        this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
        this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
        this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
        this.FormAndProcessRequest();
      }
    }
    #endregion

    #region Asynchronous Base Methods
    /// <summary>
    /// It is an abstract method used to spawn a thread to process method 
    /// called processFunctionAsync() in the base class. 
    /// </summary>
    public override void ProcessFunctionAsync()
    {

      lock (this.m_objDataSet)
      {
        //Check whether the process is to get currency description or report data.
        if (this.m_stRequestStructure.l_nMsgCode ==
            Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT))
        {
          // The report reply is written into m_objDataSet by reference through the base event.
          this.RaiseBaseEvent(this, this.m_stRequestStructure, ref this.m_objDataSet);
          if (this.m_objDataSet != null)
          {
            if (this.m_objDataSet.Tables.Count > 0)
            {
              // Keys, chart symbols and blanked zeros are prepared here, before the UI thread
              // binds the table.
              CreateChartKey();
            }
          }
        }
        else if (this.m_stRequestStructure.l_nMsgCode ==
                Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT_CURRENCY_DESCRIPTION))
        {
          // A fresh DataSet for each description request, so tables from an earlier reply do not
          // remain.
          this.m_objDataSetSymbolDesc = new DataSet();
          this.RaiseBaseEvent(this, this.m_stRequestStructure, ref this.m_objDataSetSymbolDesc);
        }
      }
    }
    /// <summary>
    /// It is an which is invoked automatically when processFunctionAsync() which we have overridden is completed.
    /// if we want to do any thing to update the UI ,do it here.
    /// </summary>
    public override void CallBackOnMainThread()
    {
      try
      {
        lock (this.m_objDataSet)
        {
          // The grid is unbound at the start of either branch.
          this.m_dgvGridView.DataSource = null;
          //Check whether the process is to get currency description or report data.
          if (this.m_stRequestStructure.l_nMsgCode ==
               Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT_CURRENCY_DESCRIPTION))
          {
            if (this.m_objDataSetSymbolDesc != null)
            {
              // Exactly four tables are required. Any other count ends setup here: no combo boxes
              // are filled and no report request is made.
              if (this.m_objDataSetSymbolDesc.Tables.Count == 4)
              {
                this.m_objFOREXFWDFirstSymbolDataSet = new DataSet();
                this.m_objFOREXFWDFirstSymbolDataSet.Tables.Add(
                    this.m_objDataSetSymbolDesc.Tables[0].Copy());

                this.m_objFOREXFWDSecondSymbolDataSet = new DataSet();
                this.m_objFOREXFWDSecondSymbolDataSet.Tables.Add(
                    this.m_objDataSetSymbolDesc.Tables[1].Copy());

                this.m_objTPContributorFWDFirstSymbolDataSet = new DataSet();
                this.m_objTPContributorFWDFirstSymbolDataSet.Tables.Add(
                    this.m_objDataSetSymbolDesc.Tables[2].Copy());

                this.m_objTPContributorFWDSecondSymbolDataSet = new DataSet();
                this.m_objTPContributorFWDSecondSymbolDataSet.Tables.Add(
                    this.m_objDataSetSymbolDesc.Tables[3].Copy());


                // Filling the instrument combo box also fills the type and symbol combo boxes
                // through their change events. A -1 means nothing is allowed, and no report is
                // requested.
                if (-1 == this.FillInstrumentComboBox())
                {
                  return;
                }
                // The first snapshot is taken from the freshly filled combo boxes, so the first
                // report matches the default or saved selection.
                this.m_strInstrumentComboBoxtext = this.m_TPInstrumentComboBox.Text;
                this.m_strTypeComboBoxtext = this.m_TPTypeComboBox.Text;
                this.m_strLeftSymbolComboBoxValue = Convert.ToString(this.m_TPFirstSymbolComboBox.SelectedValue);
                this.m_strRightSymbolComboBoxValue = Convert.ToString(this.m_TPSecondSymbolComboBox.SelectedValue);
                this.FormAndProcessRequest();
              }
            }
          }
          else if (this.m_stRequestStructure.l_nMsgCode ==
                   Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_REPORT))
          {
            // A reply with no rows leaves the grid unbound and keeps the last-update text cleared
            // by ProcessWebRequest.
            if (this.m_objDataSet != null && this.m_objDataSet.Tables.Count > 0 &&
                this.m_objDataSet.Tables[0].Rows.Count > 0)
            {
              this.m_dgvGridView.DataSource = null;

              this.m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
              if (this.m_dgvGridView.Columns.Contains("Key"))
              {
                this.m_dgvGridView.Columns["Key"].Visible = false;
              }
              if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
              {
                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
              }
              if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
              {
                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
              }
              // The last-update time is shown only when a second table carries a non-empty
              // MaxDateTime in its first row.
              if (this.m_objDataSet.Tables.Count > 1 && this.m_objDataSet.Tables[1].Rows.Count > 0 &&
                  this.m_objDataSet.Tables[1].Columns.Contains("MaxDateTime") &&
                  this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != null &&
                  this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
              {
                // MaxDateTime is shifted by LORVADEX_TIME_ZONE_OFFSET seconds before formatting.
                // For example, 10:00 with an offset of 1800 shows as "   LUT : 05-March-2024
                // 10:30". The " IST" suffix is added only when the offset is zero.
                this.m_strLastUpdateTime = Convert.ToDateTime(
                this.m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).
                AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                this.m_strLastUpdateTime = "   LUT : " + this.m_strLastUpdateTime;
                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                {
                  this.m_strLastUpdateTime = this.m_strLastUpdateTime + " IST";
                }

                // The caption changes only while the title is visible; Tag is updated either way
                // for printing and the Title toggle.
                if (this.IsTitleVisible)
                {
                  this.Text = "Forex - Forex Report" + m_strLastUpdateTime;
                }
                this.Tag = ("Forex - Forex Report" + m_strLastUpdateTime);
              }
            }
            // The overlay is hidden and the timer restarted even for an empty reply, so refreshing
            // continues until the window closes.
            this.m_PanelFront.Visible = false;
            this.m_objRefreshTimer.Start();
          }
        }
      }
      catch (Exception) { }
    }

    #endregion


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer container, which also owns the context menu created on it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmForexReport));
      this.m_PanelHeader = new System.Windows.Forms.Panel();
      this.m_TPTypeComboBox = new FennoRel.CTickerPlantComboBox();
      this.m_labelType = new System.Windows.Forms.Label();
      this.m_btnZoomOut = new System.Windows.Forms.Button();
      this.m_btnZoomIn = new System.Windows.Forms.Button();
      this.m_PanelHeaderFWD = new System.Windows.Forms.Panel();
      this.m_btnApplyforFwd = new System.Windows.Forms.Button();
      this.m_LabelSymbol = new System.Windows.Forms.Label();
      this.m_TPSecondSymbolComboBox = new FennoRel.CTickerPlantComboBox();
      this.m_TPFirstSymbolComboBox = new FennoRel.CTickerPlantComboBox();
      this.m_btnApplyforSpot = new System.Windows.Forms.Button();
      this.m_TPInstrumentComboBox = new FennoRel.CTickerPlantComboBox();
      this.m_LabelInstrument = new System.Windows.Forms.Label();
      this.m_PanelGridView = new System.Windows.Forms.Panel();
      this.m_dgvGridView = new FennoRel.DataGridViewControl();
      this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
      this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
      this.m_PanelLabel = new System.Windows.Forms.Panel();
      this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
      this.m_PanelBody = new System.Windows.Forms.Panel();
      this.m_PanelHeader.SuspendLayout();
      this.m_PanelHeaderFWD.SuspendLayout();
      this.m_PanelGridView.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
      this.m_ContextMenuStrip.SuspendLayout();
      this.m_PanelLabel.SuspendLayout();
      this.m_PanelBody.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_PanelHeader
      // 
      this.m_PanelHeader.Controls.Add(this.m_TPTypeComboBox);
      this.m_PanelHeader.Controls.Add(this.m_labelType);
      this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
      this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
      this.m_PanelHeader.Controls.Add(this.m_PanelHeaderFWD);
      this.m_PanelHeader.Controls.Add(this.m_btnApplyforSpot);
      this.m_PanelHeader.Controls.Add(this.m_TPInstrumentComboBox);
      this.m_PanelHeader.Controls.Add(this.m_LabelInstrument);
      this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
      this.m_PanelHeader.Name = "m_PanelHeader";
      this.m_PanelHeader.Size = new System.Drawing.Size(955, 32);
      this.m_PanelHeader.TabIndex = 0;
      this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
      // 
      // m_TPTypeComboBox
      // 
      this.m_TPTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TPTypeComboBox.DropDownWidth = 80;
      this.m_TPTypeComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.m_TPTypeComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.m_TPTypeComboBox.FormattingEnabled = true;
      this.m_TPTypeComboBox.Location = new System.Drawing.Point(245, 6);
      this.m_TPTypeComboBox.Name = "m_TPTypeComboBox";
      this.m_TPTypeComboBox.Size = new System.Drawing.Size(97, 21);
      this.m_TPTypeComboBox.TabIndex = 11;
      this.m_TPTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPTypeComboBox_SelectedIndexChanged);
      this.m_TPTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTypeComboBox_KeyDown);
      // 
      // m_labelType
      // 
      this.m_labelType.AutoSize = true;
      this.m_labelType.Location = new System.Drawing.Point(203, 9);
      this.m_labelType.Name = "m_labelType";
      this.m_labelType.Size = new System.Drawing.Size(38, 13);
      this.m_labelType.TabIndex = 10;
      this.m_labelType.Text = "Type :";
      // 
      // m_btnZoomOut
      // 
      this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
      this.m_btnZoomOut.Name = "m_btnZoomOut";
      this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
      this.m_btnZoomOut.TabIndex = 9;
      this.m_btnZoomOut.Text = "A-";
      this.m_btnZoomOut.UseVisualStyleBackColor = true;
      this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
      // 
      // m_btnZoomIn
      // 
      this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_btnZoomIn.Location = new System.Drawing.Point(3, 5);
      this.m_btnZoomIn.Name = "m_btnZoomIn";
      this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
      this.m_btnZoomIn.TabIndex = 8;
      this.m_btnZoomIn.Text = "A+";
      this.m_btnZoomIn.UseVisualStyleBackColor = true;
      this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
      // 
      // m_PanelHeaderFWD
      // 
      this.m_PanelHeaderFWD.Controls.Add(this.m_btnApplyforFwd);
      this.m_PanelHeaderFWD.Controls.Add(this.m_LabelSymbol);
      this.m_PanelHeaderFWD.Controls.Add(this.m_TPSecondSymbolComboBox);
      this.m_PanelHeaderFWD.Controls.Add(this.m_TPFirstSymbolComboBox);
      this.m_PanelHeaderFWD.Location = new System.Drawing.Point(344, 0);
      this.m_PanelHeaderFWD.Name = "m_PanelHeaderFWD";
      this.m_PanelHeaderFWD.Size = new System.Drawing.Size(426, 32);
      this.m_PanelHeaderFWD.TabIndex = 1;
      this.m_PanelHeaderFWD.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeaderFWD_MouseUp);
      // 
      // m_btnApplyforFwd
      // 
      this.m_btnApplyforFwd.Location = new System.Drawing.Point(326, 5);
      this.m_btnApplyforFwd.Name = "m_btnApplyforFwd";
      this.m_btnApplyforFwd.Size = new System.Drawing.Size(60, 23);
      this.m_btnApplyforFwd.TabIndex = 13;
      this.m_btnApplyforFwd.Text = "Apply";
      this.m_btnApplyforFwd.UseVisualStyleBackColor = true;
      this.m_btnApplyforFwd.Click += new System.EventHandler(this.m_btnApplyforFwd_Click);
      // 
      // m_LabelSymbol
      // 
      this.m_LabelSymbol.AutoSize = true;
      this.m_LabelSymbol.Location = new System.Drawing.Point(7, 9);
      this.m_LabelSymbol.Name = "m_LabelSymbol";
      this.m_LabelSymbol.Size = new System.Drawing.Size(48, 13);
      this.m_LabelSymbol.TabIndex = 7;
      this.m_LabelSymbol.Text = "Symbol :";
      // 
      // m_TPSecondSymbolComboBox
      // 
      this.m_TPSecondSymbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TPSecondSymbolComboBox.DropDownWidth = 150;
      this.m_TPSecondSymbolComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.m_TPSecondSymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.m_TPSecondSymbolComboBox.FormattingEnabled = true;
      this.m_TPSecondSymbolComboBox.Location = new System.Drawing.Point(192, 7);
      this.m_TPSecondSymbolComboBox.Name = "m_TPSecondSymbolComboBox";
      this.m_TPSecondSymbolComboBox.Size = new System.Drawing.Size(130, 21);
      this.m_TPSecondSymbolComboBox.TabIndex = 4;
      this.m_TPSecondSymbolComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPSecondSymbolComboBox_KeyDown);
      // 
      // m_TPFirstSymbolComboBox
      // 
      this.m_TPFirstSymbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TPFirstSymbolComboBox.DropDownWidth = 150;
      this.m_TPFirstSymbolComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.m_TPFirstSymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.m_TPFirstSymbolComboBox.FormattingEnabled = true;
      this.m_TPFirstSymbolComboBox.Location = new System.Drawing.Point(59, 7);
      this.m_TPFirstSymbolComboBox.Name = "m_TPFirstSymbolComboBox";
      this.m_TPFirstSymbolComboBox.Size = new System.Drawing.Size(130, 21);
      this.m_TPFirstSymbolComboBox.TabIndex = 3;
      this.m_TPFirstSymbolComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPFirstSymbolComboBox_KeyDown);
      // 
      // m_btnApplyforSpot
      // 
      this.m_btnApplyforSpot.Location = new System.Drawing.Point(348, 5);
      this.m_btnApplyforSpot.Name = "m_btnApplyforSpot";
      this.m_btnApplyforSpot.Size = new System.Drawing.Size(60, 23);
      this.m_btnApplyforSpot.TabIndex = 12;
      this.m_btnApplyforSpot.Text = "Apply";
      this.m_btnApplyforSpot.UseVisualStyleBackColor = true;
      this.m_btnApplyforSpot.Click += new System.EventHandler(this.m_btnApplyforSpot_Click);
      // 
      // m_TPInstrumentComboBox
      // 
      this.m_TPInstrumentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_TPInstrumentComboBox.DropDownWidth = 80;
      this.m_TPInstrumentComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.m_TPInstrumentComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
      this.m_TPInstrumentComboBox.FormattingEnabled = true;
      this.m_TPInstrumentComboBox.Location = new System.Drawing.Point(139, 6);
      this.m_TPInstrumentComboBox.Name = "m_TPInstrumentComboBox";
      this.m_TPInstrumentComboBox.Size = new System.Drawing.Size(60, 21);
      this.m_TPInstrumentComboBox.TabIndex = 1;
      this.m_TPInstrumentComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPInstrumentComboBox_SelectedIndexChanged);
      this.m_TPInstrumentComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPInstrumentComboBox_KeyDown);
      // 
      // m_LabelInstrument
      // 
      this.m_LabelInstrument.AutoSize = true;
      this.m_LabelInstrument.Location = new System.Drawing.Point(70, 9);
      this.m_LabelInstrument.Name = "m_LabelInstrument";
      this.m_LabelInstrument.Size = new System.Drawing.Size(67, 13);
      this.m_LabelInstrument.TabIndex = 0;
      this.m_LabelInstrument.Text = "Instrument :";
      // 
      // m_PanelGridView
      // 
      this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
      this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
      this.m_PanelGridView.Name = "m_PanelGridView";
      this.m_PanelGridView.Size = new System.Drawing.Size(955, 368);
      this.m_PanelGridView.TabIndex = 1;
      // 
      // m_dgvGridView
      // 
      this.m_dgvGridView.AllowDrop = true;
      this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_dgvGridView.EnableHeadersVisualStyles = false;
      this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
      this.m_dgvGridView.Name = "m_dgvGridView";
      this.m_dgvGridView.Size = new System.Drawing.Size(955, 368);
      this.m_dgvGridView.TabIndex = 0;
      this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
      this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
      this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
      this.m_dgvGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentDoubleClick);
      this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
      this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
      this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
      // 
      // m_ContextMenuStrip
      // 
      this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
      this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
      this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 290);
      this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
      // 
      // m_ToolStripMenuItemPint
      // 
      this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
      this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemPint.Text = "Print";
      this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
      // 
      // m_ToolStripMenuItemPrintPreview
      // 
      this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
      this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
      this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
      // 
      // m_ToolStripMenuItemSelectField
      // 
      this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
      this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
      this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
      // 
      // m_ToolStripMenuItemSaveColumnProfile
      // 
      this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
      this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
      this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
      this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
      // 
      // m_ToolStripMenuItemScrollBars
      // 
      this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
      this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
      this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
      // 
      // m_ToolStripMenuItemScrollBarNone
      // 
      this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
      this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
      this.m_ToolStripMenuItemScrollBarNone.Text = "None";
      this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
      // 
      // m_ToolStripMenuItemScrollBarHorizontal
      // 
      this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
      this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
      this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
      this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
      // 
      // m_ToolStripMenuItemScrollBarVertical
      // 
      this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
      this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
      this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
      this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
      // 
      // m_ToolStripMenuItemScrollBarBoth
      // 
      this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
      this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
      this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
      this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
      // 
      // m_ToolStripMenuItemVisualSettings
      // 
      this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
      this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
      this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
      // 
      // m_ToolStripMenuItemShowHide
      // 
      this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
      this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
      this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
      // 
      // m_ToolStripMenuItemHeader
      // 
      this.m_ToolStripMenuItemHeader.Checked = true;
      this.m_ToolStripMenuItemHeader.CheckOnClick = true;
      this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
      this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
      this.m_ToolStripMenuItemHeader.Text = "Header";
      this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
      // 
      // m_ToolStripMenuItemTitle
      // 
      this.m_ToolStripMenuItemTitle.Checked = true;
      this.m_ToolStripMenuItemTitle.CheckOnClick = true;
      this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
      this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
      this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
      this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
      // 
      // m_ToolStripMenuItemFloat
      // 
      this.m_ToolStripMenuItemFloat.CheckOnClick = true;
      this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
      this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
      this.m_ToolStripMenuItemFloat.Text = "Float";
      this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
      // 
      // m_ToolStripMenuItemLabel
      // 
      this.m_ToolStripMenuItemLabel.Checked = true;
      this.m_ToolStripMenuItemLabel.CheckOnClick = true;
      this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
      this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
      this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
      this.m_ToolStripMenuItemLabel.Text = "Label";
      this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
      // 
      // m_ToolStripMenuItemExportExcel
      // 
      this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
      this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
      this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
      // 
      // m_ToolStripMenuItemChart
      // 
      this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
      this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
      this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemChart.Text = "Chart";
      this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
      // 
      // m_ToolStripMenuItemExportToMarketWatch
      // 
      this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
      this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
      this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
      // 
      // m_ToolStripMenuItemGetQuote
      // 
      this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
      this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                  | System.Windows.Forms.Keys.Alt)));
      this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
      this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
      // 
      // m_ToolStripMenuItemWindowOption
      // 
      this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
      this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
      this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
      this.m_ToolStripMenuItemWindowOption.Visible = false;
      // 
      // m_ToolStripMenuItemMaximize
      // 
      this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
      this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
      this.m_ToolStripMenuItemMaximize.Text = "Maximize";
      this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
      // 
      // m_ToolStripMenuItemRestore
      // 
      this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
      this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
      this.m_ToolStripMenuItemRestore.Text = "Restore";
      this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
      // 
      // m_ToolStripMenuItemMinimize
      // 
      this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
      this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
      this.m_ToolStripMenuItemMinimize.Text = "Minimize";
      this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
      // 
      // m_ToolStripMenuItemClose
      // 
      this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
      this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
      this.m_ToolStripMenuItemClose.Text = "Close";
      this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
      // 
      // m_ToolStripMenuItemManageObject
      // 
      this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
      this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
      this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
      this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
      // 
      // m_ToolStripMenuItemCopyObject
      // 
      this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
      this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
      this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
      this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
      // 
      // m_ToolStripMenuItemCutObject
      // 
      this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
      this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
      this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
      this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
      // 
      // m_PanelLabel
      // 
      this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
      this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
      this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
      this.m_PanelLabel.Name = "m_PanelLabel";
      this.m_PanelLabel.Size = new System.Drawing.Size(955, 24);
      this.m_PanelLabel.TabIndex = 2;
      // 
      // m_TxtBoxLabel
      // 
      this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
      this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
      this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
      this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
      this.m_TxtBoxLabel.Size = new System.Drawing.Size(955, 27);
      this.m_TxtBoxLabel.TabIndex = 0;
      this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
      this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
      this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
      this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
      // 
      // m_PanelBody
      // 
      this.m_PanelBody.Controls.Add(this.m_PanelGridView);
      this.m_PanelBody.Controls.Add(this.m_PanelHeader);
      this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_PanelBody.Location = new System.Drawing.Point(0, 24);
      this.m_PanelBody.Name = "m_PanelBody";
      this.m_PanelBody.Size = new System.Drawing.Size(955, 400);
      this.m_PanelBody.TabIndex = 3;
      // 
      // CFrmForexReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(955, 424);
      this.Controls.Add(this.m_PanelBody);
      this.Controls.Add(this.m_PanelLabel);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "CFrmForexReport";
      this.Text = "Forex - Forex Report";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmForexReport_FormClosed);
      this.Load += new System.EventHandler(this.CFrmForexReport_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmForexReport_KeyDown);
      this.m_PanelHeader.ResumeLayout(false);
      this.m_PanelHeader.PerformLayout();
      this.m_PanelHeaderFWD.ResumeLayout(false);
      this.m_PanelHeaderFWD.PerformLayout();
      this.m_PanelGridView.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
      this.m_ContextMenuStrip.ResumeLayout(false);
      this.m_PanelLabel.ResumeLayout(false);
      this.m_PanelLabel.PerformLayout();
      this.m_PanelBody.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
