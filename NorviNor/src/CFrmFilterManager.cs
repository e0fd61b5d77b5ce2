/*
 * Lists a user's saved news filters for one news source at a time and lets the user view, modify,
 * create or delete one. On load the source combo is filled from the user's allowed segment codes.
 * Each change of source first merges the predefined filter rows from the supplied DataSet into the
 * per-user NewsFilter.dat XML file, then rebuilds the list from that source's element in the file;
 * predefined entries appear with a leading '#'. View, Modify and Create close the form and pass
 * the source, a filter name and two flags to the subscriber of m_eventFilterProcess. Delete edits
 * the file itself, and colors and fonts read from Preferences.dat are copied into every predefined
 * element the merge writes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using System.Data;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace NorviNor
{
    /// <summary>
    /// All handlers share state through fields. m_strNewsSource decides which XML element every
    /// switch below reads or writes, so the combo must have set it before listing, deleting or
    /// merging can target the right part of the file.
    /// </summary>
    public class CFrmFilterManager : Form
    {
        #region Local Variables

        private IContainer components = null;
        private CTickerPlantButton m_BtnCancel;
        private CTickerPlantButton m_BtnDelete;
        private CTickerPlantButton m_BtnModify;
        private CTickerPlantButton m_BtnCreate;
        private GroupBox m_GroupBoxButtons;
        /// <summary>
        /// Holds filter names as strings, and the click handlers cast SelectedItem straight back to
        /// string. Entries that start with '#' stand for predefined filters; all other entries are
        /// the raw element names of user filters.
        /// </summary>
        private CLorvaDexListBox m_ListBoxFilter;
        private GroupBox m_groupboxProfile;
        private ToolTip m_FilterManagerToolTip;
        private CTickerPlantLabel m_LabelNewssource;
        private CTickerPlantLabel m_LabelSourceName;
        /// <summary>
        /// Drop-down-only list of source display names; its Text becomes m_strNewsSource on every
        /// selection change. When the segment lookup succeeds, ALL is always item 0.
        /// </summary>
        private CTickerPlantComboBox m_ComboNewsSource;
        private CTickerPlantButton m_BtnView;

        /// <summary>
        /// Source tag passed as the first argument to every CErrorLog.WriteLog call in this form.
        /// </summary>
        public string TERMINAL_FILE_NAME_FILTER_MANAGER = "FrmFilterManager.cs";
        /// <summary>
        /// Per-user filter file path, fixed in the constructor as startup path, user id folder and
        /// NewsFilter.dat. GetFiltersName, DeleteFilter and the combo handler read it, while
        /// CheckAndUpdateNewsFilterFile builds the same path again on its own.
        /// </summary>
        private string m_strNewsFilterFilePath = null;
        /// <summary>
        /// Rebuilt to the user's Preferences.dat path each time ReadFilterXMLNodeFontSetting or
        /// SetDefaultColors runs; it holds an empty string until then.
        /// </summary>
        private string m_strNewsPreferenceFilePath = "";
        /// <summary>
        /// User id with trailing null characters removed. It names the per-user folder and, when
        /// NewsFilter.dat has to be created, the root element of that file as well.
        /// </summary>
        private string m_strUserId = null;
        /// <summary>
        /// Display name of the selected source, such as ALL. Every switch that picks an XML element
        /// or an attribute layout compares against these exact strings, so a value with no matching
        /// case selects nothing in that switch.
        /// </summary>
        private string m_strNewsSource = null;
        /// <summary>
        /// Name to preselect in the list, exposed through FilterName. CheckAndUpdateNewsFilterFile
        /// overwrites it with each row's _predef name while it runs and restores the caller's value
        /// in its finally block.
        /// </summary>
        private string m_strFilterName = null;
        /// <summary>
        /// Filter name given at construction. DeleteFilter refuses to remove a filter whose trimmed
        /// name equals this one, and nothing in this form assigns it again afterwards.
        /// </summary>
        private string m_strCheckedFilter = null;
        /// <summary>
        /// Built from the privilege block of the logon response; FillNewsSourceCombo asks it for
        /// the allowed segment codes that become the combo items.
        /// </summary>
        private CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed;

        /// <summary>
        /// Row, flash and special-news colors. The preference loaders set them, and
        /// CheckAndUpdateNewsFilterFile copies them as ARGB integers into the FontSettings child of
        /// each predefined filter it writes.
        /// </summary>
        private Color m_objEvenRowForeColor;
        private Color m_objEvenRowBackColor;
        private Color m_objOddRowForeColor;
        private Color m_objOddRowBackColor;
        private Color m_objSpecialNewsBackColor;
        private Color m_objSpecialNewsForeColor;
        private Color m_objFlashNewsForeColor;
        private Color m_objFlashNewsBackColor;
        private Color m_objHighlightFlashNewsBackColor;
        private Color m_objHighlightFlashNewsForeColor;
        /// <summary>
        /// Font copied into each new FontSettings child. CheckAndUpdateNewsFilterFile calls
        /// ReadFilterXMLNodeFontSetting before writing any element, so this font and the colors
        /// above are loaded by then.
        /// </summary>
        private Font m_objFontName;
        /// <summary>
        /// Label colors and font are filled only by ReadFilterXMLNodeFontSetting, and nothing in
        /// this form writes them to the filter file.
        /// </summary>
        private Color m_objLblBackColor;
        private Color m_objLblForeColor;
        private Font m_objLblFont;

        /// <summary>
        /// Request signature: source display name, filter name, modify flag and view flag. Create
        /// sends a null name with 0 and 0, Modify sends the selected name with 1 and 0, and View
        /// sends it with 1 and 1.
        /// </summary>
        public delegate void m_objFilterProcess(string f_strNewsSource, string f_strFilterName, short f_nModifyFlag, short f_nViewFlag);
        /// <summary>
        /// Raised just after Close is called. With no subscriber, View, Modify and Create leave the
        /// form open and only refresh the button states.
        /// </summary>
        public event m_objFilterProcess m_eventFilterProcess;

        /// <summary>
        /// The handler receives the filter name being deleted. DeleteFilter ignores the short value
        /// the handler returns.
        /// </summary>
        public delegate short m_objDeleteFilterFromMappedHash(string f_strfilterName);
        /// <summary>
        /// Raised only from the ALL branch of DeleteFilter.
        /// </summary>
        public event m_objDeleteFilterFromMappedHash m_eventDeleteFilterFromMappedHash;

        /// <summary>
        /// Predefined filter rows; only Tables[0] is ever read. CheckAndUpdateNewsFilterFile needs
        /// all eighteen named columns in it before it writes anything. The reference may be null,
        /// and each reader checks for that before indexing the tables.
        /// </summary>
        private DataSet m_objDataSetPredefinedFilter;

        #endregion

        #region Constructors/Destructor

        /// <summary>
        /// Builds the controls, then stores the user id, source, filter names and the predefined
        /// DataSet. Nothing is read from disk until the Load event fires. The DataSet argument
        /// replaces the empty one created first, so the caller's own tables are the ones read
        /// later.
        /// </summary>
        public CFrmFilterManager(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strNewsSource, string f_strFilterName, DataSet f_objDataSetPredefinedFilter)
        {
            InitializeComponent();
            m_objDataSetPredefinedFilter = new DataSet();
            m_strUserId = CCommonFunctions.RemoveTrailingNullChar(f_stInfoFeedUserLogOnResponse.UserId);
            m_strNewsSource = f_strNewsSource;
            // For a user id U1 this gives <startup path>\U1\NewsFilter.dat, the same path
            // CheckAndUpdateNewsFilterFile builds before it creates or merges the file.
            m_strNewsFilterFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\NewsFilter.dat";
            m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, f_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            m_strFilterName = f_strFilterName;
            // Both name fields start out equal. m_strCheckedFilter keeps the constructor value for
            // the delete check, while m_strFilterName can be reset by the owner through
            // FilterName.
            m_strCheckedFilter = f_strFilterName;
            m_objDataSetPredefinedFilter = f_objDataSetPredefinedFilter;
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, and then lets the base form
        /// dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Lays out the source label and combo across the top, the filter list in a group box on
        /// the left and a column of five buttons on the right, in a fixed-size window centered on
        /// screen. Cancel is the form's CancelButton, so Escape triggers its click. The combo is
        /// added to Controls before the source-name label, which puts it in front of that label
        /// where the two overlap.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmFilterManager));
            m_GroupBoxButtons = new GroupBox();
            m_BtnCancel = new CTickerPlantButton();
            m_BtnView = new CTickerPlantButton();
            m_BtnModify = new CTickerPlantButton();
            m_BtnDelete = new CTickerPlantButton();
            m_BtnCreate = new CTickerPlantButton();
            m_groupboxProfile = new GroupBox();
            m_ListBoxFilter = new CLorvaDexListBox();
            m_FilterManagerToolTip = new ToolTip(components);
            m_LabelNewssource = new CTickerPlantLabel();
            m_LabelSourceName = new CTickerPlantLabel();
            m_ComboNewsSource = new CTickerPlantComboBox();
            m_GroupBoxButtons.SuspendLayout();
            m_groupboxProfile.SuspendLayout();
            SuspendLayout();
            // 
            // m_GroupBoxButtons
            // 
            m_GroupBoxButtons.Controls.Add(m_BtnCancel);
            m_GroupBoxButtons.Controls.Add(m_BtnView);
            m_GroupBoxButtons.Controls.Add(m_BtnModify);
            m_GroupBoxButtons.Controls.Add(m_BtnDelete);
            m_GroupBoxButtons.Controls.Add(m_BtnCreate);
            m_GroupBoxButtons.Location = new Point(126, 25);
            m_GroupBoxButtons.Name = "m_GroupBoxButtons";
            m_GroupBoxButtons.Size = new Size(77, 199);
            m_GroupBoxButtons.TabIndex = 61;
            m_GroupBoxButtons.TabStop = false;
            // 
            // m_BtnCancel
            // 
            m_BtnCancel.BackColor = SystemColors.ButtonFace;
            m_BtnCancel.DialogResult = DialogResult.Cancel;
            m_BtnCancel.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnCancel.Location = new Point(4, 163);
            m_BtnCancel.Name = "m_BtnCancel";
            m_BtnCancel.Size = new Size(70, 24);
            m_BtnCancel.TabIndex = 4;
            m_BtnCancel.Text = "Cancel";
            m_FilterManagerToolTip.SetToolTip(m_BtnCancel, "Close");
            m_BtnCancel.UseVisualStyleBackColor = true;
            m_BtnCancel.Click += new EventHandler(m_BtnCancel_Click);
            // 
            // m_BtnView
            // 
            m_BtnView.BackColor = SystemColors.ButtonFace;
            m_BtnView.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnView.ForeColor = SystemColors.ControlText;
            m_BtnView.Location = new Point(4, 15);
            m_BtnView.Name = "m_BtnView";
            m_BtnView.Size = new Size(70, 24);
            m_BtnView.TabIndex = 1;
            m_BtnView.Text = "View";
            m_BtnView.UseVisualStyleBackColor = true;
            m_BtnView.Click += new EventHandler(m_BtnView_Click);
            // 
            // m_BtnModify
            // 
            m_BtnModify.BackColor = SystemColors.ButtonFace;
            m_BtnModify.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnModify.ForeColor = SystemColors.ControlText;
            m_BtnModify.Location = new Point(4, 51);
            m_BtnModify.Name = "m_BtnModify";
            m_BtnModify.Size = new Size(70, 24);
            m_BtnModify.TabIndex = 1;
            m_BtnModify.Text = "Modify";
            m_FilterManagerToolTip.SetToolTip(m_BtnModify, "Modify Profile");
            m_BtnModify.UseVisualStyleBackColor = true;
            m_BtnModify.Click += new EventHandler(m_BtnModify_Click);
            // 
            // m_BtnDelete
            // 
            m_BtnDelete.BackColor = SystemColors.ButtonFace;
            m_BtnDelete.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnDelete.ForeColor = SystemColors.ControlText;
            m_BtnDelete.Location = new Point(4, 126);
            m_BtnDelete.Name = "m_BtnDelete";
            m_BtnDelete.Size = new Size(70, 24);
            m_BtnDelete.TabIndex = 3;
            m_BtnDelete.Text = "Delete";
            m_FilterManagerToolTip.SetToolTip(m_BtnDelete, "Delete Profile");
            m_BtnDelete.UseVisualStyleBackColor = true;
            m_BtnDelete.Click += new EventHandler(m_BtnDelete_Click);
            // 
            // m_BtnCreate
            // 
            m_BtnCreate.BackColor = SystemColors.ButtonFace;
            m_BtnCreate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_BtnCreate.ForeColor = SystemColors.ControlText;
            m_BtnCreate.Location = new Point(4, 88);
            m_BtnCreate.Name = "m_BtnCreate";
            m_BtnCreate.Size = new Size(70, 24);
            m_BtnCreate.TabIndex = 2;
            m_BtnCreate.Text = "Create";
            m_FilterManagerToolTip.SetToolTip(m_BtnCreate, "Create New Profile");
            m_BtnCreate.UseVisualStyleBackColor = true;
            m_BtnCreate.Click += new EventHandler(m_BtnCreate_Click);
            // 
            // m_groupboxProfile
            // 
            m_groupboxProfile.Controls.Add(m_ListBoxFilter);
            m_groupboxProfile.Location = new Point(1, 25);
            m_groupboxProfile.Name = "m_groupboxProfile";
            m_groupboxProfile.Size = new Size(123, 199);
            m_groupboxProfile.TabIndex = 63;
            m_groupboxProfile.TabStop = false;
            // 
            // m_ListBoxFilter
            // 
            m_ListBoxFilter.BorderStyle = BorderStyle.FixedSingle;
            m_ListBoxFilter.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_ListBoxFilter.FormattingEnabled = true;
            m_ListBoxFilter.Location = new Point(3, 12);
            m_ListBoxFilter.Name = "m_ListBoxFilter";
            m_ListBoxFilter.Size = new Size(116, 184);
            m_ListBoxFilter.TabIndex = 62;
            m_ListBoxFilter.SelectedIndexChanged += new EventHandler(m_ListBoxFilter_SelectedIndexChanged);
            // 
            // m_LabelNewssource
            // 
            m_LabelNewssource.AutoSize = true;
            m_LabelNewssource.BackColor = SystemColors.ButtonFace;
            m_LabelNewssource.FlatStyle = FlatStyle.Flat;
            m_LabelNewssource.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_LabelNewssource.Location = new Point(6, 9);
            m_LabelNewssource.Name = "m_LabelNewssource";
            m_LabelNewssource.Size = new Size(55, 13);
            m_LabelNewssource.TabIndex = 64;
            m_LabelNewssource.Text = "Source : ";
            // 
            // m_LabelSourceName
            // 
            m_LabelSourceName.AutoSize = true;
            m_LabelSourceName.BackColor = SystemColors.ButtonFace;
            m_LabelSourceName.FlatStyle = FlatStyle.Flat;
            m_LabelSourceName.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            m_LabelSourceName.Location = new Point(65, 9);
            m_LabelSourceName.Name = "m_LabelSourceName";
            m_LabelSourceName.Size = new Size(0, 13);
            m_LabelSourceName.TabIndex = 65;
            // 
            // m_ComboNewsSource
            // 
            m_ComboNewsSource.DropDownStyle = ComboBoxStyle.DropDownList;
            m_ComboNewsSource.Font = new Font("Tahoma", 8.25F);
            m_ComboNewsSource.ForeColor = SystemColors.WindowText;
            m_ComboNewsSource.FormattingEnabled = true;
            m_ComboNewsSource.Location = new Point(67, 6);
            m_ComboNewsSource.Name = "m_ComboNewsSource";
            m_ComboNewsSource.Size = new Size(121, 21);
            m_ComboNewsSource.TabIndex = 66;
            m_ComboNewsSource.SelectedIndexChanged += new EventHandler(m_ComboNewsSource_SelectedIndexChanged);
            // 
            // CFrmFilterManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = m_BtnCancel;
            ClientSize = new Size(212, 236);
            Controls.Add(m_ComboNewsSource);
            Controls.Add(m_LabelSourceName);
            Controls.Add(m_LabelNewssource);
            Controls.Add(m_groupboxProfile);
            Controls.Add(m_GroupBoxButtons);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = CCommonFunctions.GetIcon();
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CFrmFilterManager";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Filter Manager";
            Load += new EventHandler(CFrmFilterManager_Load);
            m_GroupBoxButtons.ResumeLayout(false);
            m_groupboxProfile.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The combo handler preselects the list entry whose text equals this value exactly. A
        /// predefined filter is listed as '#' plus its name, so to preselect one this value must
        /// include the '#'.
        /// </summary>
        public string FilterName
        {
            get
            {
                return m_strFilterName;
            }

            set
            {
                m_strFilterName = value;
            }
        }

        /// <summary>
        /// Set only by ReadFilterXMLNodeFontSetting, from the NewsLabelBackColor attribute or from
        /// a UI default when that attribute is absent.
        /// </summary>
        public Color LblBackColor
        {
            get
            {
                return m_objLblBackColor;
            }

            set
            {
                m_objLblBackColor = value;
            }
        }

        /// <summary>
        /// Set only by ReadFilterXMLNodeFontSetting, from the NewsLabelForeColor attribute or from
        /// a UI default when that attribute is absent.
        /// </summary>
        public Color LblForeColor
        {
            get
            {
                return m_objLblForeColor;
            }

            set
            {
                m_objLblForeColor = value;
            }
        }

        /// <summary>
        /// Set only by ReadFilterXMLNodeFontSetting, from the three label font attributes or from a
        /// 12 point bold fallback font.
        /// </summary>
        public Font LblFont
        {
            get
            {
                return m_objLblFont;
            }

            set
            {
                m_objLblFont = value;
            }
        }
        /// <summary>
        /// Replaced by all three preference loaders. CheckAndUpdateNewsFilterFile writes its Name,
        /// Size and Bold values; a 9 point regular font, for example, is stored as FontSize 9 and
        /// Bold False.
        /// </summary>
        public Font FontSetting
        {
            get
            {
                return m_objFontName;
            }
            set
            {
                m_objFontName = value;
            }
        }
        /// <summary>
        /// Stored as the HeadlineEvenRow attribute. Like the other colors it makes a round trip
        /// through ToArgb and Color.FromArgb, so opaque black is written as -16777216 and read back
        /// as the same color.
        /// </summary>
        public Color EvenRowForeColor
        {
            get
            {
                return m_objEvenRowForeColor;
            }
            set
            {
                m_objEvenRowForeColor = value;
            }
        }
        /// <summary>
        /// Stored as the BackgroundOddRow attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color OddRowBackColor
        {
            get
            {
                return m_objOddRowBackColor;
            }
            set
            {
                m_objOddRowBackColor = value;
            }
        }
        /// <summary>
        /// Stored as the HeadlineOddRow attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color OddRowForeColor
        {
            get
            {
                return m_objOddRowForeColor;
            }
            set
            {
                m_objOddRowForeColor = value;
            }
        }
        /// <summary>
        /// Stored as the SpecialNewsBackColor attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color SpecialNewsBackColor
        {
            get
            {
                return m_objSpecialNewsBackColor;
            }
            set
            {
                m_objSpecialNewsBackColor = value;
            }
        }
        /// <summary>
        /// Stored as the SpecialNewsForeColor attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color SpecialNewsForeColor
        {
            get
            {
                return m_objSpecialNewsForeColor;
            }
            set
            {
                m_objSpecialNewsForeColor = value;
            }
        }
        /// <summary>
        /// Stored as the FlashNewsForeColor attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color FlashNewsForeColor
        {
            get
            {
                return m_objFlashNewsForeColor;
            }
            set
            {
                m_objFlashNewsForeColor = value;
            }
        }
        /// <summary>
        /// Stored as the FlashNewsBackColor attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color FlashNewsBackColor
        {
            get
            {
                return m_objFlashNewsBackColor;
            }
            set
            {
                m_objFlashNewsBackColor = value;
            }
        }
        public Color HighlightFlashNewsBackColor
        {
            get
            {
                return m_objHighlightFlashNewsBackColor;
            }
            set
            {
                m_objHighlightFlashNewsBackColor = value;
            }
        }
        public Color HighlightFlashNewsForeColor
        {
            get
            {
                return m_objHighlightFlashNewsForeColor;
            }
            set
            {
                m_objHighlightFlashNewsForeColor = value;
            }
        }
        /// <summary>
        /// Stored as the BackgroundEvenRow attribute in Preferences.dat and in each FontSettings
        /// child.
        /// </summary>
        public Color EvenRowBackColor
        {
            get
            {
                return m_objEvenRowBackColor;
            }
            set
            {
                m_objEvenRowBackColor = value;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Filling the combo selects an item, which raises the combo's SelectedIndexChanged. That
        /// handler merges the predefined filters and fills the list before the label below is set.
        /// If the segment lookup fails, the combo stays empty and the list is never loaded.
        /// </summary>
        private void CFrmFilterManager_Load(object sender, EventArgs e)
        {
            FillNewsSourceCombo();
            // By now the combo handler has normally replaced m_strNewsSource with the combo text.
            // A constructor source of an empty string, for example, leads to ALL being selected,
            // and the label then shows ALL.
            m_LabelSourceName.Text = m_strNewsSource;
        }

        /// <summary>
        /// Closes the form; pressing Escape reaches this handler as well, because this button is
        /// the form's CancelButton.
        /// </summary>
        private void m_BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Asks the subscriber to start a new filter for the current source. The list selection is
        /// not consulted, the name passed is null and both flags are 0.
        /// </summary>
        private void m_BtnCreate_Click(object sender, EventArgs e)
        {
            if (m_eventFilterProcess != null)
            {
                // Close is called before the event is raised, so the subscriber's handler runs
                // after this form has been asked to close.
                Close();
                m_eventFilterProcess(m_strNewsSource, null, 0, 0);
            }
            // Runs whether or not anyone subscribed, so the button states always match the list
            // afterwards.
            CheckButtons();
        }

        /// <summary>
        /// Needs a non-empty selected name and returns silently otherwise. CheckButtons disables
        /// this button for '#' entries, so the names it passes on are normally the raw element
        /// names of user filters.
        /// </summary>
        private void m_BtnModify_Click(object sender, EventArgs e)
        {
            string strFilterName = (string)m_ListBoxFilter.SelectedItem;
            if (strFilterName == null)
            {
                return;
            }

            if ((string)m_ListBoxFilter.SelectedItem == "")
            {
                return;
            }

            strFilterName = (string)m_ListBoxFilter.SelectedItem;
            if (m_eventFilterProcess != null)
            {
                Close();
                // Flags 1 and 0 ask the subscriber to edit the named filter, whereas View sends 1
                // and 1.
                m_eventFilterProcess(m_strNewsSource, strFilterName, 1, 0);
            }
            CheckButtons();
        }

        /// <summary>
        /// Asks for confirmation, deletes the selected filter from the file and from the list, then
        /// reselects the first remaining entry.
        /// </summary>
        private void m_BtnDelete_Click(object sender, EventArgs e)
        {
            string strFilterName = (string)m_ListBoxFilter.SelectedItem;            
            if (strFilterName == null)
            {
                return;
            }

            // An empty name skips both the prompt and the deletion but still falls through to the
            // reselect and refresh. Answering No leaves the file untouched, and a refusal inside
            // DeleteFilter shows its own warning.
            if (strFilterName != "" && System.Windows.Forms.DialogResult.Yes == CTopMostMessageBox.Show("Do You Want To Delete Selected Filter?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                DeleteFilter(strFilterName);
            }
            // Setting the index raises SelectedIndexChanged, which runs CheckButtons. The explicit
            // call below also covers a list that the deletion has left empty.
            if (m_ListBoxFilter.Items.Count > 0)
            {
                m_ListBoxFilter.SelectedIndex = 0;
            }
            CheckButtons();
        }

        /// <summary>
        /// Applies the same empty-selection checks as Modify. The selected text, including any
        /// leading '#', is passed on as the filter name with both flags set to 1.
        /// </summary>
        private void m_BtnView_Click(object sender, EventArgs e)
        {
            string strFilterName = (string)m_ListBoxFilter.SelectedItem;
            if (strFilterName == null)
            {
                return;
            }

            if ((string)m_ListBoxFilter.SelectedItem == "")
            {
                return;
            }

            strFilterName = (string)m_ListBoxFilter.SelectedItem;
            if (m_eventFilterProcess != null)
            {
                Close();
                m_eventFilterProcess(m_strNewsSource, strFilterName, 1, 1);
            }
            CheckButtons();
        }

        /// <summary>
        /// Builds the source list from the segment codes the user is allowed. If the lookup fails
        /// it logs, returns -1 and leaves the combo empty. Otherwise ALL is added first, followed
        /// by one display name per recognised code in the order the codes come back.
        /// </summary>
        private short FillNewsSourceCombo()
        {    
            var clinklistSegmentAllowed = new CLINKLIST();
            // The wrapper fills the supplied linked list with the allowed codes and reports
            // failure by returning -1.
            if ((short)-1 == m_objLorvaDexSegmentAllowed.GetSegmentAllowed(clinklistSegmentAllowed))
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "FillNewsSourceCombo()", "GetSegmentAllowed() Failed.", 3);
                return -1;
            }
            m_ComboNewsSource.Items.Add("ALL");
            // Codes with no case add nothing. A recognised code that appears twice is added twice,
            // except in the last case, which checks Contains before adding.
            for (int nCtr = 0; nCtr < clinklistSegmentAllowed.GetNoOfNodes(); nCtr++)
            {
                switch (clinklistSegmentAllowed.GetNode(nCtr).ToString())
                {
                    case "DJ":
                        m_ComboNewsSource.Items.Add("DowJones");
                        break;
                    case "TICKERWIRE":
                        m_ComboNewsSource.Items.Add("TickerNews");
                        break;
                    case "PTI":
                        m_ComboNewsSource.Items.Add("PTI");
                        break;
                    case "AGRIWATCH":
                        m_ComboNewsSource.Items.Add("AgriWatch");
                        break;
                    case "BSE":
                        m_ComboNewsSource.Items.Add("BSE");
                        break;
                    case "MONEYLIFE":
                        m_ComboNewsSource.Items.Add("Moneylife");
                        break;
                    case "CMOTSNEWS":
                        if (!m_ComboNewsSource.Items.Contains("CMOTS"))
                        {
                            m_ComboNewsSource.Items.Add("CMOTS");
                        }
                        break;
                }
            }

            // With no source given, index 0, which is ALL, is selected. Otherwise the combo's Text
            // is set, which selects the item with that exact text when one exists. Either
            // selection raises SelectedIndexChanged and so loads the list.
            if (m_strNewsSource == "" || m_strNewsSource == null)
            {
                if (m_ComboNewsSource.Items.Count > 0)
                {
                    m_ComboNewsSource.SelectedItem = m_ComboNewsSource.Items[0];
                }
            }
            else
            {
                m_ComboNewsSource.Text = m_strNewsSource;
            }            
            return 0;
        }

        /// <summary>
        /// Reads NewsFilter.dat and adds to the list every child element under the current source's
        /// element. User filters are added under their raw element names. Predefined ones, whose
        /// names end in _predef, are added as '#' plus the bare name, but only when Tables[0] has a
        /// row with this source's id, that name and nDisplayLocation 2 or 3. The list is not
        /// cleared here, and the caller checks that the file exists first. The method always
        /// returns 0.
        /// </summary>
        private short GetFiltersName()
        {
            XmlDocument objXMLDoc = new XmlDocument();
            objXMLDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
            DataView dataViewProfile = new DataView();
            // The view's empty default is replaced by Tables[0]'s DefaultView only when the
            // DataSet has at least one table.
            if (m_objDataSetPredefinedFilter != null && m_objDataSetPredefinedFilter.Tables.Count != 0)
            {
                dataViewProfile = m_objDataSetPredefinedFilter.Tables[0].DefaultView;
            }

            XmlElement objXMLelemRoot = objXMLDoc.DocumentElement;
            // Each case repeats the same pattern with its own element name and source id. A source
            // string with no matching case adds nothing, and the list is only marked sorted.
            switch (m_strNewsSource)
            {
                case "ALL":
                    {
                        string strNodeName = "AllNews";
                        XmlNodeList objNodeList;
                        // GetElementsByTagName searches the whole document, but the node actually
                        // used comes from SelectSingleNode, which looks only at direct children of
                        // the root. When no element exists, a new detached node with no children
                        // is used, so nothing is listed.
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        if (objXMLnodeNews != null)
                        {
                            for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                            {
                                // Predefined entries are stored as <name>_predef; the element
                                // Gainers_predef, for example, is matched against the DataSet as
                                // Gainers.
                                if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                                {
                                    string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                    int nNewsSourceId = 0;
                                    // ALL maps to id 5, so in this branch a matching row must have
                                    // nNewsSourceId 5.
                                    GetNewsSourceId("ALL", ref nNewsSourceId);
                                    // For Gainers under ALL the filter reads nNewsSourceId = 5 AND
                                    // sFilterName = 'Gainers' AND (nDisplayLocation = 2 OR
                                    // nDisplayLocation = 3). A predefined element with no such row
                                    // is left out of the list.
                                    dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                    if (dataViewProfile.Count != 0)
                                    {
                                        // Only the first matching row is checked, by comparing its
                                        // trimmed sFilterName with the element's bare name.
                                        if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                        {

                                            // The '#' prefix is the marker CheckButtons uses to
                                            // allow View while disabling Modify and Delete.
                                            m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                        }
                                    }
                                }
                                else
                                {
                                    // Every child whose name does not end in _predef is listed
                                    // under its raw element name, which is also the name
                                    // DeleteFilter looks up.
                                    m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                                }
                            }
                        }
                    }
                    break;

                // Same pattern as the ALL branch, for source id 1 and its own element.
                case "DowJones":
                    {
                        string strNodeName = "DJNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        if (objXMLnodeNews != null)
                        {
                            for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                            {
                                if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                                {
                                    string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                    int nNewsSourceId = 0;
                                    GetNewsSourceId("DowJones", ref nNewsSourceId);
                                    dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                    if (dataViewProfile.Count != 0)
                                    {
                                        if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                        {

                                            m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                        }
                                    }
                                }
                                else
                                {
                                    m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                                }
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 2, whose element is NorviNor.
                case "TickerNews":
                    {
                        string strNodeName = "NorviNor";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("TickerNews", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 +  ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 7 and its own element.
                case "Moneylife":
                    {
                        string strNodeName = "TPContentsNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("Moneylife", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 3 and its own element.
                case "PTI":
                    {
                        string strNodeName = "PTINews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("PTI", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 4 and its own element.
                case "AgriWatch":
                    {
                        string strNodeName = "AgriWatchNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("AgriWatch", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 6 and its own element.
                case "BSE":
                    {
                        string strNodeName = "BSENews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("BSE", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;

                // Same pattern, for source id 8 and its own element.
                case "CMOTS":
                    {
                        string strNodeName = "CMOTSNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        XmlNode objXMLnodeNews;
                        if (objNodeList.Count == 0)
                        {
                            objXMLnodeNews = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                        }
                        else
                        {
                            objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        }

                        for (int nNodeCtr = 0; nNodeCtr < objXMLnodeNews.ChildNodes.Count; nNodeCtr++)
                        {
                            if (objXMLnodeNews.ChildNodes[nNodeCtr].Name.EndsWith("_predef"))
                            {
                                string strFilterName = objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", "");
                                int nNewsSourceId = 0;
                                GetNewsSourceId("CMOTS", ref nNewsSourceId);
                                dataViewProfile.RowFilter = "nNewsSourceId = " + nNewsSourceId + " AND sFilterName = '" + (strFilterName.ToString().Replace("_predef", "")) + "' AND (nDisplayLocation = " + 2 + " OR nDisplayLocation = " + 3 + ")";
                                if (dataViewProfile.Count != 0)
                                {
                                    if (strFilterName == dataViewProfile[0]["sFilterName"].ToString().Trim())
                                    {
                                        m_ListBoxFilter.Items.Add('#'.ToString() + objXMLnodeNews.ChildNodes[nNodeCtr].Name.Replace("_predef", ""));
                                    }
                                }
                            }
                            else
                            {
                                m_ListBoxFilter.Items.Add(objXMLnodeNews.ChildNodes[nNodeCtr].Name);
                            }
                        }
                    }
                    break;
            }

            // Setting Sorted reorders the items already added and keeps later additions in order,
            // so the list order does not follow the order of elements in the file.
            m_ListBoxFilter.Sorted = true;

            return 0;
        }

        /// <summary>
        /// Maps a combo display name to the numeric id used in the nNewsSourceId column: ALL is 5,
        /// and the other seven names take 1 to 4 and 6 to 8. A name with no case leaves the
        /// caller's value as it was, and GetFiltersName starts that value at 0.
        /// </summary>
        private void GetNewsSourceId(string f_strNewsSource, ref int f_nNewsSourceID)
        {
            try
            {
                switch (f_strNewsSource)
                {
                    case "ALL":
                        f_nNewsSourceID = 5;
                        break;

                    case "DowJones":
                        f_nNewsSourceID = 1;
                        break;

                    case "AgriWatch":
                        f_nNewsSourceID = 4;
                        break;

                    case "PTI":
                        f_nNewsSourceID = 3;
                        break;

                    case "TickerNews":
                        f_nNewsSourceID = 2;
                        break;

                    case "Moneylife":
                        f_nNewsSourceID = 7;
                        break;

                    case "BSE":
                        f_nNewsSourceID = 6;
                        break;

                    case "CMOTS":
                        f_nNewsSourceID = 8;
                        break;
                }
            }
            catch (Exception e)
            {
                f_nNewsSourceID = 0;
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "GetNewsSourceId()", e.Message, 3);
            }
        }

        /// <summary>
        /// Removes the child element named f_strFilterName from the current source's element,
        /// removes the selected list entry, and saves the file. It returns 0 without saving when
        /// the file or the source element does not exist. It also returns 0 when no child matches,
        /// after saving the file unchanged. It returns -1 only in the in-use case.
        /// </summary>
        private short DeleteFilter(string f_strFilterName)
        {
            if (!File.Exists(m_strNewsFilterFilePath))
            {
                return 0;
            }
            // Only a filter whose name equals the checked filter is refused.
            if (m_strCheckedFilter != null && m_strCheckedFilter.Trim() == f_strFilterName.Trim())
            {
                CTopMostMessageBox.Show("Filter is already in use", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return -1;
            }
            XmlDocument objXMLDoc = new XmlDocument();
            // The file is parsed again here, so entries written by CheckAndUpdateNewsFilterFile
            // during the last source change are included.
            objXMLDoc.LoadXml(File.ReadAllText(m_strNewsFilterFilePath));
            XmlElement objXMLelemRoot = objXMLDoc.DocumentElement;
            switch (m_strNewsSource)
            {
                case "ALL":
                    {
                        string strNodeName = "AllNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        // The name is used as an XPath step, so it selects the first direct child
                        // with exactly that element name. For a user filter, the list text and the
                        // element name are identical.
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            // The selected item is removed rather than the name itself, because
                            // the Delete handler took the name from that same selection.
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                        // Raised in this branch even when no element matched; the subscriber
                        // receives the name exactly as passed in.
                        if(m_eventDeleteFilterFromMappedHash!=null)
                        {
                            m_eventDeleteFilterFromMappedHash(f_strFilterName);
                        }
                    }
                    break;

                // Same removal as the ALL branch, under this source's element, but this branch
                // does not raise the delete event.
                case "DowJones":
                    {
                        string strNodeName = "DJNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;

                // Same removal under this source's element; no delete event is raised here.
                case "PTI":
                    {
                        string strNodeName = "PTINews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;

                // Same removal under the NorviNor element, used for source id 2; no delete event
                // is raised here.
                case "TickerNews":
                    {
                        string strNodeName = "NorviNor";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;

                // Same removal under this source's element; no delete event is raised here.
                case "Moneylife":
                    {
                        string strNodeName = "TPContentsNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;
                // Same removal under this source's element; no delete event is raised here.
                case "AgriWatch":
                    {
                        string strNodeName = "AgriWatchNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;

                // Same removal under this source's element; no delete event is raised here.
                case "BSE":
                    {
                        string strNodeName = "BSENews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;

                // Same removal under this source's element; no delete event is raised here.
                case "CMOTS":
                    {
                        string strNodeName = "CMOTSNews";
                        XmlNodeList objNodeList;
                        objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                        if (objNodeList.Count == 0)
                        {
                            return 0;
                        }
                        XmlNode objXMLnodeNews;
                        objXMLnodeNews = objXMLelemRoot.SelectSingleNode(strNodeName);
                        XmlNode objXMLnodeFilter;
                        objXMLnodeFilter = objXMLnodeNews.SelectSingleNode(f_strFilterName);
                        if (objXMLnodeFilter != null)
                        {
                            objXMLnodeNews.RemoveChild(objXMLnodeFilter);
                            m_ListBoxFilter.Items.Remove(m_ListBoxFilter.SelectedItem);
                        }
                    }
                    break;
            }

            // Writes the whole document back over the file. This is reached after every branch
            // that did not return early, including a source string that matched no case.
            objXMLDoc.Save(m_strNewsFilterFilePath);
            return 0;
        }

        /// <summary>
        /// An empty list or no selection disables View, Modify and Delete. A selected '#' entry
        /// enables View only, and any other entry enables all three. The Create button is never
        /// changed here, so it stays enabled.
        /// </summary>
        private void CheckButtons()
        {
            if (m_ListBoxFilter.Items.Count == 0)
            {
                m_BtnModify.Enabled = false;
                m_BtnDelete.Enabled = false;
                m_BtnView.Enabled = false;
            }
            else
            {
                if (m_ListBoxFilter.SelectedItem != null)
                {
                    if (m_ListBoxFilter.SelectedItem.ToString().StartsWith('#'.ToString()))
                    {
                        m_BtnModify.Enabled = false;
                        m_BtnDelete.Enabled = false;
                        m_BtnView.Enabled = true;
                    }
                    else
                    {
                        m_BtnView.Enabled = true;
                        m_BtnModify.Enabled = true;
                        m_BtnDelete.Enabled = true;
                    }
                }
                else
                {
                    m_BtnModify.Enabled = false;
                    m_BtnDelete.Enabled = false;
                    m_BtnView.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Rebuilds the form for the newly selected source: it merges the predefined rows into the
        /// file, relists the filters from the file, and restores a selection.
        /// </summary>
        private void m_ComboNewsSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_ListBoxFilter.Items.Clear();
            // Assigned before the merge and the listing, because both of them switch on this
            // field.
            m_strNewsSource = m_ComboNewsSource.Text;
            // The merge can create NewsFilter.dat when predefined rows exist, so the existence
            // check below can pass even on first use. The merge also empties the list again before
            // it writes.
            CheckAndUpdateNewsFilterFile(m_strNewsSource);
            if (File.Exists(m_strNewsFilterFilePath))
            {
                // The return value is ignored. The list now holds entries for this source only,
                // because it was cleared before being filled.
                GetFiltersName();
                // When m_strFilterName does not match a list entry, the first item is selected
                // instead.
                if (m_strFilterName != "" && m_ListBoxFilter.Items.Contains(m_strFilterName))
                {
                    // Setting SelectedIndex raises SelectedIndexChanged, which runs CheckButtons
                    // for the preselected entry.
                    m_ListBoxFilter.SelectedIndex = m_ListBoxFilter.Items.IndexOf(m_strFilterName);
                }
                else if (m_ListBoxFilter.Items.Count > 0)
                {
                    // The handler is detached while index 0 is set, so CheckButtons does not run
                    // from the event; it runs once at the end of this method instead.
                    m_ListBoxFilter.SelectedIndexChanged -= m_ListBoxFilter_SelectedIndexChanged;
                    m_ListBoxFilter.SelectedIndex = 0;
                    m_ListBoxFilter.SelectedIndexChanged += m_ListBoxFilter_SelectedIndexChanged;
                }
            }
            CheckButtons();
        }

        /// <summary>
        /// Keeps the enabled state of View, Modify and Delete in step with the entry the user
        /// selects.
        /// </summary>
        private void m_ListBoxFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckButtons();
        }

        /// <summary>
        /// Reverse of GetNewsSourceId for ids 1 to 7; any other id leaves the string as it was
        /// passed. CheckAndUpdateNewsFilterFile calls it once for each merged row.
        /// </summary>
        private void GetNewsSource(int f_nNewsSourceId, ref string f_strNewsSource)
        {
            try
            {
                switch (f_nNewsSourceId)
                {
                    case 5:
                        f_strNewsSource = "ALL";
                        break;

                    case 1:
                        f_strNewsSource = "DowJones";
                        break;

                    case 4:
                        f_strNewsSource = "AgriWatch";
                        break;

                    case 3:
                        f_strNewsSource = "PTI";
                        break;

                    case 2:
                        f_strNewsSource = "TickerNews";
                        break;

                    case 7:
                        f_strNewsSource = "Moneylife";
                        break;

                    case 6:
                        f_strNewsSource = "BSE";
                        break;
                }
            }
            catch (Exception e)
            {
                f_strNewsSource = "";
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "GetNewsSource()", e.Message, 3);
            }
        }

        /// <summary>
        /// Maps a source id to the name of the element directly under the root that holds that
        /// source's filters. These names must match the ones hard-coded in GetFiltersName and
        /// DeleteFilter, or merged entries would not be listed or deletable. An id with no case
        /// leaves the string as passed, and the merge skips its folder lookup when the result is
        /// empty.
        /// </summary>
        private void GetNewsNodeName(int f_nNewsSourceId, ref string f_strNewsSource)
        {
            try
            {
                switch (f_nNewsSourceId)
                {
                    case 5:
                        f_strNewsSource = "AllNews";
                        break;

                    case 1:
                        f_strNewsSource = "DJNews";
                        break;

                    case 4:
                        f_strNewsSource = "AgriWatchNews";
                        break;

                    case 3:
                        f_strNewsSource = "PTINews";
                        break;

                    case 2:
                        f_strNewsSource = "NorviNor";
                        break;

                    case 7:
                        f_strNewsSource = "TPContentsNews";
                        break;

                    case 6:
                        f_strNewsSource = "BSENews";
                        break;
                }
            }
            catch (Exception e)
            {
                f_strNewsSource = "";
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "GetNewsNodeName()", e.Message, 3);
            }
        }

        /// <summary>
        /// Loads font, colors and label styling from the first child of the News element in
        /// Preferences.dat. If that child is absent it falls back to SetDefaultColors, and if the
        /// file is absent it falls back to DefaultButtonColors. Any exception, including a missing
        /// required attribute, returns -1 without logging, and properties set before the failure
        /// keep their new values.
        /// </summary>
        private short ReadFilterXMLNodeFontSetting()
        {
            try
            {
                XmlDocument objXMLDoc = new XmlDocument();
                // For a user id U1 this resolves to <startup path>\U1\Preferences.dat, next to
                // NewsFilter.dat in the same folder.
                m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Preferences.dat";

                if (File.Exists(m_strNewsPreferenceFilePath))
                {
                    objXMLDoc.LoadXml(File.ReadAllText(m_strNewsPreferenceFilePath));
                    XmlElement objXMLelemRoot = objXMLDoc.DocumentElement;
                    string strNodeName = "News";
                    XmlNode objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(strNodeName);
                    if (objXMLnodeFolder != null)
                    {
                        // Takes the first child of News whatever its name, since SelectSingleNode
                        // with that child's own name resolves to the first direct child with that
                        // name. A News element with no children throws here, and the method
                        // returns -1.
                        XmlNode objXMLChildNode = objXMLnodeFolder.SelectSingleNode(objXMLnodeFolder.FirstChild.Name);
                        if (objXMLChildNode != null)
                        {
                            // Each color attribute holds an ARGB integer string; -1, for example,
                            // gives opaque white. A missing color attribute throws and ends the
                            // method with -1.
                            EvenRowForeColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["HeadlineEvenRow"].Value));
                            OddRowForeColor= Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["HeadlineOddRow"].Value));
                            EvenRowBackColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["BackgroundEvenRow"].Value));
                            OddRowBackColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["BackgroundOddRow"].Value));
                            FlashNewsForeColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["FlashNewsForeColor"].Value));
                            FlashNewsBackColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["FlashNewsBackColor"].Value));
                            SpecialNewsForeColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["SpecialNewsForeColor"].Value));
                            SpecialNewsBackColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["SpecialNewsBackColor"].Value));
                            // float.Parse uses the current culture, so a size written as 8,25
                            // parses only under a culture that uses a comma as the decimal
                            // separator.
                            float f_fontSize = float.Parse(objXMLChildNode.Attributes["FontSize"].Value);
                            string f_fontBold = objXMLChildNode.Attributes["Bold"].Value;
                            string f_fontName = objXMLChildNode.Attributes["FontName"].Value;
                            short f_fontBoldFlag = 0;
                            // Only the exact string True selects bold; true or TRUE give a regular
                            // font.
                            if (f_fontBold == "True")
                            {
                                f_fontBoldFlag = 1;
                            }
                            if (1 == f_fontBoldFlag)
                            {
                                FontSetting = new Font(f_fontName, f_fontSize, FontStyle.Bold);
                            }
                            else
                            {
                                FontSetting = new Font(f_fontName, f_fontSize, FontStyle.Regular);
                            }
                            // The label attributes are optional. When one is missing it falls back
                            // to a UI default instead of throwing.
                            if (objXMLChildNode.Attributes["NewsLabelBackColor"] != null)
                            {
                                LblBackColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["NewsLabelBackColor"].Value));
                            }
                            else
                            {
                                LblBackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                            }
                            if (objXMLChildNode.Attributes["NewsLabelForeColor"] != null)
                            {
                                LblForeColor = Color.FromArgb(Convert.ToInt32(objXMLChildNode.Attributes["NewsLabelForeColor"].Value));
                            }
                            else
                            {
                                LblForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                            }
                            // All three label font attributes must be present. LabelFontStyle
                            // holds a FontStyle integer, so a value of 3 means bold plus italic.
                            if (objXMLChildNode.Attributes["LabelFontName"] != null && objXMLChildNode.Attributes["LabelFontSize"] != null && objXMLChildNode.Attributes["LabelFontStyle"] != null)
                            {
                                LblFont = new Font(objXMLChildNode.Attributes["LabelFontName"].Value, Convert.ToSingle(objXMLChildNode.Attributes["LabelFontSize"].Value), (FontStyle)Convert.ToInt32(objXMLChildNode.Attributes["LabelFontStyle"].Value));
                            }
                            else
                            {
                                // Fallback label font: 12 points with style 1, which is
                                // FontStyle.Bold.
                                LblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                            }
                        }
                        else
                        {
                            // The News element exists but gave no usable first child, so the
                            // FontSettings element is tried instead.
                            SetDefaultColors();
                        }

                    }
                    else
                    {
                        SetDefaultColors();
                    }
                }
                else
                {
                    // Without a preferences file the row colors and a 9 point font come from
                    // built-in defaults, and the label properties keep whatever values they
                    // already had.
                    DefaultButtonColors();
                }
                return 0;

            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Loads font and colors from the News/FontSettings element of Preferences.dat, and does
        /// not touch the label properties. If FontSettings is absent, every property stays
        /// unchanged; if News or the whole file is absent, it falls back to DefaultButtonColors. It
        /// returns 0 on those paths and -1, after logging, when an attribute is missing or cannot
        /// be parsed.
        /// </summary>
        private short SetDefaultColors()
        {
            try
            {
                XmlDocument objXMLDoc = new XmlDocument();
                m_strNewsPreferenceFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\Preferences.dat";

                if (File.Exists(m_strNewsPreferenceFilePath))
                {
                    objXMLDoc.LoadXml(File.ReadAllText(m_strNewsPreferenceFilePath));
                    XmlElement objXMLelemRoot = objXMLDoc.DocumentElement;
                    string strNodeName = "News";
                    XmlNode objXMLnodew = objXMLelemRoot.SelectSingleNode(strNodeName);
                    if (objXMLnodew != null)
                    {
                        string strChildNodeName = "FontSettings";
                        XmlNode objXMLElem = objXMLnodew.SelectSingleNode(strChildNodeName);
                        if (objXMLElem != null)
                        {
                            string f_fontName = objXMLElem.Attributes["FontName"].Value;
                            string f_fontSize = objXMLElem.Attributes["FontSize"].Value;
                            string f_fontBold = objXMLElem.Attributes["Bold"].Value;
                            // Parsed with the current culture, and bold again requires the exact
                            // string True, as in ReadFilterXMLNodeFontSetting.
                            float fontSize = float.Parse(f_fontSize);
                            short f_fontBoldFlag = 0;
                            if (f_fontBold == "True")
                            {
                                f_fontBoldFlag = 1;
                            }
                            if (1 == f_fontBoldFlag)
                            {
                                FontSetting = new Font(f_fontName, fontSize, FontStyle.Bold);
                            }
                            else
                            {
                                FontSetting = new Font(f_fontName, fontSize, FontStyle.Regular);
                            }
                            // These attribute names match the ones CheckAndUpdateNewsFilterFile
                            // writes into each FontSettings child, so the same element layout can
                            // be read from either file.
                            EvenRowForeColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["HeadlineEvenRow"].Value));
                            EvenRowBackColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["BackgroundEvenRow"].Value));
                            OddRowBackColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["BackgroundOddRow"].Value));
                            OddRowForeColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["HeadlineOddRow"].Value));
                            FlashNewsForeColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["FlashNewsForeColor"].Value));
                            SpecialNewsBackColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["SpecialNewsBackColor"].Value));
                            SpecialNewsForeColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["SpecialNewsForeColor"].Value));
                            FlashNewsBackColor = Color.FromArgb(Convert.ToInt32(objXMLElem.Attributes["FlashNewsBackColor"].Value));
                        }
                    }
                    else
                    {
                        DefaultButtonColors();
                    }

                }
                else
                {
                    DefaultButtonColors();
                }
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " SetDefaultColors()", e.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Sets the font to 9 point regular and all eight row, flash and special-news colors to
        /// CUIConstants defaults. The label and highlight properties are left unchanged.
        /// </summary>
        private short DefaultButtonColors()
        {
            try
            {
                FontSetting = new Font("Tahoma", Convert.ToSingle("9"), FontStyle.Regular);
                EvenRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_EVEN_COLOR;
                OddRowForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_HEADLINE_ODD_COLOR;
                EvenRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_BACKGROUND_EVEN_COLOR;
                OddRowBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_DBACKGROUND_ODD_COLOR;
                FlashNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_FONT_COLOR;
                FlashNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_FLASH_NEWS_BACK_COLOR;
                SpecialNewsForeColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_FONT_COLOR;
                SpecialNewsBackColor = CUIConstants.LORVADEX_FILTERED_NEWSBUZZ_DEFAULT_SPECIAL_NEWS_BACK_COLOR;
                return 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " DefaultButtonColors()", e.Message, 3);
                return -1;
            }
        }

        /// <summary>
        /// Turns an nNoOfDays period code into the SelectPeriod text. Code 1 is Current, 2 is
        /// Previous Day, 3 to 7 mean that many days, and 8 to 15 step through 15, 30, 45, 60, 90,
        /// 120, 150 and 180 days; code 9, for example, yields Last 30 Days. A code outside 1 to 15
        /// leaves the string unchanged and still returns 0.
        /// </summary>
        private short GetNumberOfDays(int f_nNoOfDays, ref string f_strNumberOfDays)
        {
            short nReturnValue;
            try
            {
                switch (f_nNoOfDays)
                {
                    case 1:
                        f_strNumberOfDays = "Current";
                        break;
                    case 2:
                        f_strNumberOfDays = "Previous Day";
                        break;
                    case 3:
                        f_strNumberOfDays = "Last 3 Days";
                        break;
                    case 4:
                        f_strNumberOfDays = "Last 4 Days";
                        break;
                    case 5:
                        f_strNumberOfDays = "Last 5 Days";
                        break;
                    case 6:
                        f_strNumberOfDays = "Last 6 Days";
                        break;
                    case 7:
                        f_strNumberOfDays = "Last 7 Days";
                        break;
                    case 8:
                        f_strNumberOfDays = "Last 15 Days";
                        break;
                    case 9:
                        f_strNumberOfDays = "Last 30 Days";
                        break;
                    case 10:
                        f_strNumberOfDays = "Last 45 Days";
                        break;
                    case 11:
                        f_strNumberOfDays = "Last 60 Days";
                        break;
                    case 12:
                        f_strNumberOfDays = "Last 90 Days";
                        break;
                    case 13:
                        f_strNumberOfDays = "Last 120 Days";
                        break;
                    case 14:
                        f_strNumberOfDays = "Last 150 Days";
                        break;
                    case 15:
                        f_strNumberOfDays = "Last 180 Days";
                        break;
                }
                nReturnValue = 0;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "CheckValidityOfDate()", e.Message, 3);
                nReturnValue = -1;
            }
            return nReturnValue;
        }

        /// <summary>
        /// Checks a historical date range against a window that runs from 60 days before today up
        /// to today. f_nDays receives the span between To minus one day and From, so From on day D
        /// with To on day D+10 gives 9. Failures are written to the error log only, and the method
        /// returns -1.
        /// </summary>
        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            short nReturnValue;
            try
            {
                DateTime objDtTwoMonthsAgo = DateTime.Now.Date.AddDays(-60);
                TimeSpan objTimeSpan = f_dtToDate.Date.AddDays(-1) - f_dtFromDate.Date;
                f_nDays = objTimeSpan.Days;
                // In-window case: both dates lie inside the window. To may fall one day after
                // today, because only To minus one day is required not to pass today.
                if ((f_dtToDate >= objDtTwoMonthsAgo.Date) && (f_dtToDate.AddDays(-1) <= DateTime.Today) && (f_dtFromDate.Date >= objDtTwoMonthsAgo.Date) && (f_dtFromDate.Date <= DateTime.Today))
                {
                    // Inside the window the span is still checked in both directions; a negative
                    // span means From falls after To minus one day.
                    if (f_nDays > 60)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "Date Range Cannot Exceed 2 Months", 3);
                        nReturnValue = -1;
                    }
                    else if (f_nDays < 0)
                    {
                        CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "From date cannot be greater than To date", 3);
                        nReturnValue = -1;
                    }
                    else
                    {
                        nReturnValue = 0;
                    }
                }
                else if (f_dtFromDate.Date > DateTime.Today)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "Selected Option is to View Historical News Only", 3);
                    nReturnValue = -1;
                }
                else if (f_dtFromDate < objDtTwoMonthsAgo.Date)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "News Available From " + (objDtTwoMonthsAgo.Date.ToString("ddMMMyyyy")), 3);
                    nReturnValue = -1;
                }
                else if (f_dtToDate.Date.AddDays(-1) > DateTime.Today)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "News Available Till " + (DateTime.Now.Date.ToString("ddMMMyyyy")), 3);
                    nReturnValue = -1;
                }
                else if (f_dtToDate < objDtTwoMonthsAgo.Date)
                {
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, " ValidateDate()", "News Available For Last 60 Days", 3);
                    nReturnValue = -1;
                }
                else
                {
                    nReturnValue = 0;
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "ValidateDate()", e.Message, 3);
                nReturnValue = -1;
            }
            return nReturnValue;
        }

        /// <summary>
        /// Merges the predefined filter rows of Tables[0] into NewsFilter.dat. A row is added as
        /// &lt;name&gt;_predef under its source's element when that element does not already hold a
        /// child of that name. Existing entries are never updated or removed, and the file is saved
        /// after each addition. The method returns 0 also when there is nothing to merge, and -1
        /// when loading or parsing fails.
        /// </summary>
        public short CheckAndUpdateNewsFilterFile(string f_strNewsSource)
        {
            // Saved here because each row overwrites m_strFilterName with its _predef name. The
            // finally block puts the caller's value back even after an exception.
            string strCallerFilterName = m_strFilterName;
            try
            {
                XmlDocument objXMLDoc = new XmlDocument();
                int nNewsSourceId = 0;
                string strFilterName = "";
                string strNumberOfDays = "";
                string strCategoryId = "";
                int nDisplayLocation = 0;
                string strSearchText = "";
                string strNewsSource = "";
                string DSNameNodeName = "";
                int nNumberOfDays = 0;
                // The list is emptied before the file is touched; the combo handler refills it
                // from the file once this method returns.
                m_ListBoxFilter.Items.Clear();
                string strNewsType = "";
                ArrayList objArrNewsSourceNames = new ArrayList();
                string strIndustryCode = "";
                string strStatisticCode = "";
                string strNewsSubjectCategory = "";
                string strRegionCode = "";
                string strNewsSubjectCode = "";
                string strCompanyCode = "";
                string strSectorCode = "";
                string strHouseCode = "";
                string strSchemeCode = "";
                string strStateCode = "";
                string strSubCategory = "";
                string strFilePath = "";

                // Opened only to create an empty file and closed straight away, before the
                // StreamWriter reopens the same path to write the root element.
                FileStream protectedFile;
                
                try
                {
                    // Loads the font and colors first, because each element written below copies
                    // them into its FontSettings child; the -1 result of this call is ignored.
                    ReadFilterXMLNodeFontSetting();
                    // Nothing is merged unless Tables[0] has at least one row; otherwise the
                    // method returns 0 without opening or creating the file.
                    if ((m_objDataSetPredefinedFilter != null) && (m_objDataSetPredefinedFilter.Tables.Count != 0) && (m_objDataSetPredefinedFilter.Tables[0].Rows.Count != 0))
                    {
                        strFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + @"\" + m_strUserId + @"\NewsFilter.dat";
                        // On first use this creates the file and writes an empty root element
                        // named after the user id, such as <U1></U1>, so that LoadXml below has a
                        // document to parse.
                        if (!File.Exists(strFilePath))
                        {
                            protectedFile = new FileStream(strFilePath, FileMode.Create, FileAccess.Write, FileShare.Write);
                            protectedFile.Close();
                            StreamWriter writer = new StreamWriter(strFilePath);
                            writer.Write("<" + m_strUserId + "></" + m_strUserId + ">");
                            writer.Close();
                        }

                        // Parsed once; every row below edits this same in-memory document, and
                        // each added row saves it again.
                        objXMLDoc.LoadXml(File.ReadAllText(strFilePath));
                        XmlNode objXMLnodeFolder = null;
                        XmlElement objXMLelemRoot = objXMLDoc.DocumentElement;                        
                        XmlNode objXMLelemNode = null;
                        // All eighteen columns must exist. Otherwise no row is processed, and the
                        // file stays exactly as it was loaded or created.
                        if (m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sFilterName") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("nDisplayLocation") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sCategoryId") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sCompanyCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sHouseCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sIndustryCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("nNewsSourceId") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sNewsSubjectCategory") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sNewsSubjectCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sNewsType") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("nNoOfDays") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sRegionCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sFSNCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sSectorCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sStateCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sStatisticCode") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sSubCategoryId") &&
                            m_objDataSetPredefinedFilter.Tables[0].Columns.Contains("sSearchText"))
                        {
                            for (int nPredefNode = 0; nPredefNode < m_objDataSetPredefinedFilter.Tables[0].Rows.Count; nPredefNode++)
                            {
                                // Each row has its own try block, so one bad row is logged and
                                // skipped while the later rows are still merged.
                                try
                                {
                                    // Rows with a null or empty nDisplayLocation are skipped
                                    // outright; a value of 0 is skipped a little further on.
                                    if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["nDisplayLocation"] != null) && (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["nDisplayLocation"].ToString() != ""))
                                    {
                                        // These text fields and ids are reset, so a field that a
                                        // failed conversion leaves unread does not carry the
                                        // previous row's text into the new element.
                                        strNumberOfDays = "";
                                        strFilterName = "";
                                        strCategoryId = "";
                                        nDisplayLocation = 0;
                                        strSearchText = "";
                                        strNewsType = "";
                                        strIndustryCode = "";
                                        strStatisticCode = "";
                                        strNewsSubjectCategory = "";
                                        strRegionCode = "";
                                        strNewsSubjectCode = "";
                                        strCompanyCode = "";
                                        strSectorCode = "";
                                        strHouseCode = "";
                                        strSchemeCode = "";
                                        strStateCode = "";
                                        strSubCategory = "";
                                        nNewsSourceId = 0;

                                        // Conversion failures are swallowed, and the fields after
                                        // the failing one keep their reset values. If
                                        // nDisplayLocation itself fails to convert, it stays 0 and
                                        // the row is not merged.
                                        try
                                        {
                                            strFilterName = ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sFilterName"]).ToString().Trim());
                                            strCategoryId = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sCategoryId"]).ToString().Trim();
                                            nDisplayLocation = (Convert.ToInt32((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["nDisplayLocation"]).ToString().Trim()));
                                            nNumberOfDays = (Convert.ToInt32((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["nNoOfDays"]).ToString().Trim()));
                                            strSearchText = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sSearchText"]).ToString().Trim();
                                            strNewsType = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sNewsType"]).ToString().Trim();
                                            strIndustryCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sIndustryCode"]).ToString().Trim();
                                            strStatisticCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sStatisticCode"]).ToString().Trim();
                                            // Blank code columns stay empty here, and the branches
                                            // that write them turn an empty code into -1.
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sNewsSubjectCategory"]).ToString().Trim() != "")
                                            {
                                                strNewsSubjectCategory = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sNewsSubjectCategory"]).ToString().Trim();
                                            }
                                            strRegionCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sRegionCode"]).ToString().Trim();
                                            strNewsSubjectCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sNewsSubjectCode"]).ToString().Trim();
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sCompanyCode"]).ToString().Trim() != "")
                                            {
                                                strCompanyCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sCompanyCode"]).ToString().Trim();
                                            }
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sSectorCode"]).ToString().Trim() != "")
                                            {
                                                strSectorCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sSectorCode"]).ToString().Trim();
                                            }
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sHouseCode"]).ToString().Trim() != "")
                                            {
                                                strHouseCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sHouseCode"]).ToString().Trim();
                                            }
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sFSNCode"]).ToString().Trim() != "")
                                            {
                                                strSchemeCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sFSNCode"]).ToString().Trim();
                                            }
                                            if ((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sStateCode"]).ToString().Trim() != "")
                                            {
                                                strStateCode = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sStateCode"]).ToString().Trim();
                                            }
                                            strSubCategory = (m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["sSubCategoryId"]).ToString().Trim();
                                            // Builds the XML element name for this row, e.g.
                                            // "Gainers" becomes "Gainers_predef"; the caller's
                                            // FilterName value is restored when
                                            // CheckAndUpdateNewsFilterFile returns.
                                            m_strFilterName = strFilterName.Trim() + "_predef";
                                            // The row's source id picks the folder element below,
                                            // through GetNewsNodeName.
                                            nNewsSourceId = Convert.ToInt32((m_objDataSetPredefinedFilter.Tables[0].Rows[nPredefNode]["nNewsSourceId"]).ToString().Trim());
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        // A display location of 0, including one left by a failed
                                        // conversion, means the row is not merged.
                                        if (nDisplayLocation != 0)
                                        {
                                            // GetNumberOfDays returns 0 for every code and returns
                                            // -1 only if it catches an exception. An unknown code
                                            // therefore just leaves SelectPeriod empty.
                                            if (GetNumberOfDays(nNumberOfDays, ref strNumberOfDays) == 0)
                                            {
                                                GetNewsSource(nNewsSourceId, ref strNewsSource);
                                                GetNewsNodeName(nNewsSourceId, ref DSNameNodeName);
                                                if (DSNameNodeName != "")
                                                {
                                                    // The folder is the root's direct child for the
                                                    // row's source, or a new detached element that is
                                                    // attached to the root only if an entry is added to
                                                    // it.
                                                    XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(DSNameNodeName);
                                                    if (objNodeList.Count == 0)
                                                    {
                                                        objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, DSNameNodeName, "");
                                                    }
                                                    else
                                                    {
                                                        objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(DSNameNodeName);
                                                    }
                                                }

                                                // Collects the names already under the folder. A row
                                                // whose <name>_predef is among them is left as it
                                                // is, so repeated calls never add a second copy.
                                                objArrNewsSourceNames.Clear();
                                                // objXMLnodeFolder is resolved above for each row
                                                // from the node name of its nNewsSourceId.
                                                foreach (XmlNode objXMLFilterNode in objXMLnodeFolder.ChildNodes)
                                                {
                                                    objArrNewsSourceNames.Add(objXMLFilterNode.Name);
                                                }
                                                if (!objArrNewsSourceNames.Contains(m_strFilterName))
                                                {
                                                    // The attribute layout is chosen by the source
                                                    // currently held in m_strNewsSource, not by the
                                                    // row's own source id.
                                                    switch (m_strNewsSource)
                                                    {
                                                        // This layout writes Category, SelectPeriod, Search
                                                        // and PopUp, and PopUp is always False. The element
                                                        // is named m_strFilterName, for example
                                                        // Gainers_predef.
                                                        case "ALL":
                                                            {
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, strFilterName, "");
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(DSNameNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, DSNameNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(DSNameNodeName);
                                                                }
                                                                XmlNode objXMLFilterNode = objXMLnodeFolder.SelectSingleNode(m_strFilterName);
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // This layout adds NewsType and five code attributes
                                                        // after the common ones, and any code the row left
                                                        // blank is written as -1.
                                                        case "DowJones":
                                                            {
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(DSNameNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, DSNameNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(DSNameNodeName);
                                                                }
                                                                XmlNode objXMLFilterNode = objXMLnodeFolder.SelectSingleNode(m_strFilterName);
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("NewsType");
                                                                attribute.Value = strNewsType;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("IndustryCode");
                                                                // An empty sIndustryCode, for example, is written as
                                                                // IndustryCode="-1".
                                                                if (strIndustryCode.Trim() == "")
                                                                {
                                                                    strIndustryCode = "-1";
                                                                }
                                                                attribute.Value = strIndustryCode.ToString();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("NewsSubjectCategory");
                                                                if (strNewsSubjectCategory.Trim() == "")
                                                                {
                                                                    strNewsSubjectCategory = "-1";
                                                                }
                                                                attribute.Value = strNewsSubjectCategory.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("StatisticCode");
                                                                if (strStatisticCode.Trim() == "")
                                                                {
                                                                    strStatisticCode = "-1";
                                                                }
                                                                attribute.Value = strStatisticCode.ToString();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("RegionCode");
                                                                if (strRegionCode.Trim() == "")
                                                                {
                                                                    strRegionCode = "-1";
                                                                }
                                                                attribute.Value = strRegionCode;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("NewsSubjectCode");
                                                                if (strNewsSubjectCode.Trim() == "")
                                                                {
                                                                    strNewsSubjectCode = "-1";
                                                                }
                                                                attribute.Value = strNewsSubjectCode.ToString();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("CompanyCode");
                                                                if (strCompanyCode.Trim() == "")
                                                                {
                                                                    strCompanyCode = "-1";
                                                                }
                                                                attribute.Value = strCompanyCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // This layout writes NewsType, Company, Category and
                                                        // four more code attributes after the common ones,
                                                        // again using -1 for blank values.
                                                        case "TickerNews":
                                                            {
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, strFilterName, "");
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(DSNameNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, DSNameNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(DSNameNodeName);
                                                                }
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("NewsType");
                                                                if (strNewsType.Trim() == "")
                                                                {
                                                                    strNewsType = "-1";
                                                                }
                                                                attribute.Value = strNewsType;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Company");
                                                                if (strCompanyCode.Trim() == "")
                                                                {
                                                                    strCompanyCode = "-1";
                                                                }
                                                                attribute.Value = strCompanyCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = strCategoryId.ToString();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SectorCode");
                                                                if (strSectorCode.Trim() == "")
                                                                {
                                                                    strSectorCode = "-1";
                                                                }
                                                                attribute.Value = strSectorCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("HouseCode");
                                                                if (strHouseCode.Trim() == "")
                                                                {
                                                                    strHouseCode = "-1";
                                                                }
                                                                attribute.Value = strHouseCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SchemeCode");
                                                                if (strSchemeCode.Trim() == "")
                                                                {
                                                                    strSchemeCode = "-1";
                                                                }
                                                                attribute.Value = strSchemeCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("StateCode");
                                                                if (strStateCode.Trim() == "")
                                                                {
                                                                    strStateCode = "-1";
                                                                }
                                                                attribute.Value = strStateCode.Trim();
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // This branch resolves the folder by its own fixed
                                                        // element name, so the new element is placed under
                                                        // that element whatever the row's source id is.
                                                        case "Moneylife":
                                                            {
                                                                string strNodeName = "TPContentsNews";
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(strNodeName);
                                                                }
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("NewsType");
                                                                if (strNewsType.Trim() == "")
                                                                {
                                                                    strNewsType = "-1";
                                                                }
                                                                attribute.Value = strNewsType;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // Fixed-folder branch like the one above, writing
                                                        // only the four common attributes.
                                                        case "PTI":
                                                            {
                                                                string strNodeName = "PTINews";
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(strNodeName);
                                                                }
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // Fixed-folder branch that also writes SubCategory,
                                                        // using -1 when sSubCategoryId is blank.
                                                        case "AgriWatch":
                                                            {
                                                                string strNodeName = "AgriWatchNews";
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(strNodeName);
                                                                }
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);

                                                                attribute = objXMLDoc.CreateAttribute("SubCategory");
                                                                if (strSubCategory.Trim() == "")
                                                                {
                                                                    strSubCategory = "-1";
                                                                }
                                                                attribute.Value = Convert.ToString(strSubCategory);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;

                                                        // Fixed-folder branch writing only the four common
                                                        // attributes.
                                                        case "BSE":
                                                            {
                                                                string strNodeName = "BSENews";
                                                                XmlNodeList objNodeList = objXMLelemRoot.GetElementsByTagName(strNodeName);
                                                                if (objNodeList.Count == 0)
                                                                {
                                                                    objXMLnodeFolder = objXMLDoc.CreateNode(XmlNodeType.Element, strNodeName, "");
                                                                }
                                                                else
                                                                {
                                                                    objXMLnodeFolder = objXMLelemRoot.SelectSingleNode(strNodeName);
                                                                }
                                                                objXMLelemNode = objXMLDoc.CreateNode(XmlNodeType.Element, m_strFilterName, "");
                                                                XmlAttribute attribute = objXMLDoc.CreateAttribute("Category");
                                                                attribute.Value = Convert.ToString(strCategoryId);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("SelectPeriod");
                                                                attribute.Value = strNumberOfDays;
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("Search");
                                                                attribute.Value = Convert.ToString(strSearchText);
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                                attribute = objXMLDoc.CreateAttribute("PopUp");
                                                                attribute.Value = "False";
                                                                objXMLelemNode.Attributes.Append(attribute);
                                                            }
                                                            break;
                                                    }
                                                    // Every new element gets a FontSettings child that
                                                    // holds the current font and the eight colors as
                                                    // ARGB integers, under the same attribute names
                                                    // SetDefaultColors reads.
                                                    XmlNode objXMLNewsSourceNode = objXMLDoc.CreateNode(XmlNodeType.Element, "FontSettings", "");
                                                    XmlAttribute objXMLAttr = objXMLDoc.CreateAttribute("FontName");
                                                    objXMLAttr.Value = FontSetting.Name.ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("FontSize");
                                                    // Written with ToString in the current culture,
                                                    // which matches the float.Parse used when the size
                                                    // is read back.
                                                    objXMLAttr.Value = FontSetting.Size.ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("Bold");
                                                    objXMLAttr.Value = FontSetting.Bold.ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("HeadlineEvenRow");
                                                    objXMLAttr.Value = EvenRowForeColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("HeadlineOddRow");
                                                    objXMLAttr.Value = OddRowForeColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("BackgroundEvenRow");
                                                    objXMLAttr.Value = EvenRowBackColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("BackgroundOddRow");
                                                    objXMLAttr.Value = OddRowBackColor.ToArgb().ToString(); 
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("FlashNewsForeColor");
                                                    objXMLAttr.Value = FlashNewsForeColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("FlashNewsBackColor");
                                                    objXMLAttr.Value = FlashNewsBackColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("SpecialNewsForeColor");
                                                    objXMLAttr.Value = SpecialNewsForeColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    objXMLAttr = objXMLDoc.CreateAttribute("SpecialNewsBackColor");
                                                    objXMLAttr.Value = SpecialNewsBackColor.ToArgb().ToString();
                                                    objXMLNewsSourceNode.Attributes.Append(objXMLAttr);
                                                    // The order matters: the settings child goes into
                                                    // the filter element, the filter element into the
                                                    // folder, and the folder into the root. Appending a
                                                    // folder that is already under the root moves it to
                                                    // the end of the root's children instead of copying
                                                    // it.
                                                    objXMLelemNode.AppendChild(objXMLNewsSourceNode);
                                                    objXMLnodeFolder.AppendChild(objXMLelemNode);
                                                    objXMLelemRoot.AppendChild(objXMLnodeFolder);
                                                    // The file is saved after each added row, so rows
                                                    // merged before a later failure stay on disk.
                                                    objXMLDoc.Save(strFilePath);
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "CheckAndUpdateNewsFilterFile()", e.Message, 3);
                                }
                            }
                        }
                        if (m_ListBoxFilter.Items.Count != 0)
                        {
                            m_ListBoxFilter.SelectedIndex = 0;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures outside the per-row try, such as an unreadable or malformed file,
                    // are logged and make the method return -1.
                    CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTER_MANAGER, "CheckAndUpdateNewsFilterFile()", e.Message, 3);
                    return -1;
                }

                return 0;
            }
            catch (Exception)
            {
                // This outer catch returns -1 without logging anything.
                return -1;
            }
            finally
            {
                m_strFilterName = strCallerFilterName;
            }
        }
        #endregion
    }
}
