using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using TickerPlant_BSE;
using TickerPlant_DowJonesNews;
using TickerPlant_Global;
using TickerPlant_NorviNor;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;

namespace NorviNor
{
    /// <summary>
    /// This class is used 
    /// 1.To Select the Different filter Properties.
    /// </summary>
    public partial class CFrmNewsFiltersTab : Form
    {
        // Another version of the filter window's logic (a constructor taking a station and permissions, its handlers,
        // and loading and saving through filter objects, ONewsCategoryFilter, OColorFilter, CFilterDateSetting ..., that no
        // part holds); the handlers repeat those of CFrmNewsFiltersTab.DJNewsCodesAndTickerWireCombos.cs and .6.cs, which the built version (constructors
        // in CFrmNewsFiltersTab.cs) uses. It stays out; this piece's designer code below is built.
#if NEWS_FILTERS_TAB_OTHER_VERSION
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p_NewsFilterIndex">
        /// p_NewsFilterIndex=0 if new News Filter is Created.
        /// p_NewsFilterIndex>0 if Existing News Filter is Updated.
        /// </param>
        /// <param name="p_Station">Station parameter required to get permission list</param>
        public CFrmNewsFiltersTab(int p_NewsFilterIndex, ArrayList p_Permissions, EStation p_Station)
        {
            // Station and permissions are stored before InitializeComponent so they are set before
            // any designer-wired handler can run.
            m_StationType = p_Station;
            m_ArrayListPermissions = p_Permissions;

            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;

            // Zero means a new filter is created; a value above zero is the index of an existing
            // filter being updated.
            m_NewsFilterProperty = p_NewsFilterIndex;
            // OK stays disabled until the colour buttons have been initialised, which enables it.
            m_BtnOk.Enabled = false;
        }
        #endregion

        #region Init Methods

        /// <summary>
        /// This function initializes different color filter options to Controls.
        /// </summary>
        private void InitControls()
        {
            try
            {
                // Each colour button shows its colour as its back colour, then the shared helper
                // adjusts the button for that colour.
                m_BtnNewsBackgroundEvenColor.BackColor = m_ColorNewsBackground_EvenRow;
                CCommonFunctions.SetButtonBackColor(ref m_BtnNewsBackgroundEvenColor);

                m_BtnNewsBackgroundOddColor.BackColor = m_ColorNewsBackground_OddRow;
                CCommonFunctions.SetButtonBackColor(ref m_BtnNewsBackgroundOddColor);

                m_BtnNewsHeadlineEvenColor.BackColor = m_ColorFontNewsHeadline_EvenRow;
                CCommonFunctions.SetButtonBackColor(ref m_BtnNewsHeadlineEvenColor);

                m_BtnNewsHeadlineOddColor.BackColor = m_ColorFontNewsHeadline_OddRow;
                CCommonFunctions.SetButtonBackColor(ref m_BtnNewsHeadlineOddColor);

                m_BtnFlashNewsFontColor.BackColor = m_ColorFontFlashNews_Row;
                CCommonFunctions.SetButtonBackColor(ref m_BtnFlashNewsFontColor);

                m_BtnFlashNewsBackColor.BackColor = m_ColorBackFlashNews_Row;
                CCommonFunctions.SetButtonBackColor(ref m_BtnFlashNewsBackColor);

                m_BtnSpecialNewsFontColor.BackColor = m_ColorFontSpecialNews_Row;
                CCommonFunctions.SetButtonBackColor(ref m_BtnSpecialNewsFontColor);

                m_BtnSpecialNewsBackColor.BackColor = m_ColorBackSpecialNews_Row;
                CCommonFunctions.SetButtonBackColor(ref m_BtnSpecialNewsBackColor);

                // OK is enabled only when every colour button was set without an exception.
                m_BtnOk.Enabled = true;
            }
            catch (Exception ex)
            {
                CUtilityFunctions.WriteException(ex.ToString());
                CUtilityFunctions.LogEventViewerError(ex.ToString());
            }

        }

        /// <summary>
        /// This function initializes different filter options to the Controls.
        /// </summary>
        private void InitData()
        {
            try
            {
                m_TabPageFilters.Text = "Filters";
                m_TabPageFont.Text = "Font";
                m_TabPageAttribute.Text = "Attributes";

                m_LabelMoneyLifeCategory.Enabled = true;
                m_TxtBoxMoneyLifeCategories.Enabled = true;
                m_TxtBoxMoneyLifeCategories.ReadOnly = true;
                m_BtnMoneyLifeCategories.Enabled = true;

                //Load News type combo
                GetNewsTypes(false);
                // All source group boxes are taken off the Filters page before loading; the load
                // step decides per station what is shown, and removing a control that is already
                // absent is harmless.
                m_TabPageFilters.Controls.Remove(m_GroupBoxNorviNor);
                m_TabPageFilters.Controls.Remove(m_GroupBoxBSENewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxDJNewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxAgriNewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxPTINewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxAll);
                m_TabPageFilters.Controls.Remove(m_GroupBoxMoneyLife);
                this.Text = "Options";

                this.LoadData();

                // The Attributes and Font pages are disabled when a new filter is being created,
                // and always on a client-office station, whatever the updating flag says.
                if (m_bIsUpdating == false || (m_StationType & EStation.ClientOffice) == EStation.ClientOffice)
                {
                    m_TabFilterOption.TabPages[0].Enabled = false;
                    m_TabFilterOption.TabPages[3].Enabled = false;
                }

                m_ChkBoxShowPopUp.Enabled = true;
                // On a Tp station the alert check box is enabled only when an existing filter is
                // updated, not when a new one is created.
                if (m_StationType == EStation.Tp && m_bIsUpdating == false)
                {
                    m_ChkBoxShowPopUp.Enabled = false;
                }

                m_BtnFromDate.Visible = m_BtnToDate.Visible =
                    m_ComboSelectPeriod.Visible = false;
            }
            catch (Exception ex)
            {
                CUtilityFunctions.WriteException(ex.ToString());
                CUtilityFunctions.LogEventViewerError(ex.ToString());
            }
        }

        /// <summary>
        /// This function call different initailization functions.
        /// and Initailize reference of different variables.
        /// </summary>
        private void InitRefVar()
        {
        }
        #endregion
        #region Event Function

        /// <summary>
        /// when selected index of Tabe change call it
        /// </summary>
        private void m_TabFilterOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the Filters page refreshes its radio buttons when selected; the other pages
            // need no work on selection.
            switch (m_TabFilterOption.SelectedIndex)
            {
                case 1: CheckRadioBtn(); break;
                case 3: break;
                default: break;
            }
        }

        private void m_ComboSelectPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_BtnSpecialNewsEvenColor_Click(object sender, EventArgs e)
        {
            // The chosen colour is used only when the dialog returns OK, so closing it with Cancel
            // keeps the current colour; the same holds for every colour button below.
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorFontSpecialNews_Row = m_ColorDialogFilterOption.Color;
            m_BtnSpecialNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        private void m_BtnSpecialNewsOddColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorBackSpecialNews_Row = m_ColorDialogFilterOption.Color;
            m_BtnSpecialNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        private void m_BtnFlashNewsEvenColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorFontFlashNews_Row = m_ColorDialogFilterOption.Color;
            m_BtnFlashNewsFontColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        private void m_BtnFlashNewsOddColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorBackFlashNews_Row = m_ColorDialogFilterOption.Color;
            m_BtnFlashNewsBackColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        /// <summary>
        /// This function set the back color for Odd Row news Table  and set m_ColorDialogFilterOption equal to m_ColorNewsBackground_OddRow.
        /// </summary>
        private void m_BtnNewsBackgroundOddColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorNewsBackground_OddRow = m_ColorDialogFilterOption.Color;
            m_BtnNewsBackgroundOddColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        /// <summary>
        /// This function set the back color for Odd Row news Table  and set m_ColorDialogFilterOption equal to m_ColorNewsBackground_EvenRow.
        /// </summary>
        private void m_BtnNewsBackgroundEvenColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorNewsBackground_EvenRow = m_ColorDialogFilterOption.Color;
            m_BtnNewsBackgroundEvenColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        /// <summary>
        /// This function set the Fore color for headline news Table and set m_ColorDialogFilterOption equal to m_ColorFontNewsHeadline_OddRow.
        /// </summary>
        private void m_BtnNewsHeadlineOddColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorFontNewsHeadline_OddRow = m_ColorDialogFilterOption.Color;
            m_BtnNewsHeadlineOddColor.BackColor = m_ColorDialogFilterOption.Color;
        }

        /// <summary>
        /// This function set the Fore color for headline news Table and set m_ColorDialogFilterOption equal to m_ColorFontNewsHeadline_EvenRow.
        /// </summary>
        private void m_BtnNewsHeadlineEvenColor_Click(object sender, EventArgs e)
        {
            if (m_ColorDialogFilterOption.ShowDialog() != DialogResult.OK)
                return;
            m_ColorFontNewsHeadline_EvenRow = m_ColorDialogFilterOption.Color;
            m_BtnNewsHeadlineEvenColor.BackColor = m_ColorDialogFilterOption.Color;
        }
        #endregion

        #region Command Buttons

        /// <summary>
        /// This function is called when user clicks ok button in filtertabpage.
        /// </summary>
        private void m_BtnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog stays open when saving fails, so the user can correct the input;
                // m_bCancel is cleared only after a successful save.
                if (this.SaveData() == false)
                    return;

                m_bCancel = false;
                this.Close();
            }
            catch (Exception ex)
            {
                CUtilityFunctions.WriteException(ex.ToString());
                CUtilityFunctions.LogEventViewerError(ex.ToString());
            }
        }

        /// <summary>
        /// This function is called when user clicks cancel button in filtertabpage.
        /// </summary>
        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel marks the dialog as cancelled before closing, so the caller can tell it from
            // a successful OK.
            m_bCancel = true;
            this.Close();
        }

        /// <summary>
        /// This function is called when user clicks on news header's filter button
        /// </summary>
        private void m_btnCategory_Click(object sender, EventArgs e)
        {
            // Entry 0 of the news-type combo uses the Tp category picker and shows its checked
            // categories directly; every other entry needs the component to be initialised.
            if (m_ComboBoxNewsType.SelectedIndex == 0)
            {
                using (CFrmTPNewsCategory obj = new CFrmTPNewsCategory())
                {
                    obj.ShowDialog();
                    m_TxtBoxCategoryDetails.Text = obj.checkedCategory;
                }
            }
            else
            {
                if (cWindow.GetInstance().Status == EComponentStatus.CORBA_Initialise)
                {
                    CFrmNewsCategory objFrmCategory = null;
                    try
                    {
                        OCategories stOCategories;
                        objFrmCategory = new CFrmNewsCategory(m_StationType,
                            EFilterValue.Read_Only_LorvaDex_Filter);
                        objFrmCategory.ShowDialog();
                        stOCategories = objFrmCategory.ReturnCategory;
                        // Category status and the category text are changed only when the picker
                        // returned at least one category, so closing the picker without a choice
                        // keeps the current text.
                        if (stOCategories.m_iCategoryOrPermissionArraySize > 0)
                        {
                            // The first category status is set and the index reset to 0 with the
                            // category flag on before the text is built, so the filter string
                            // starts from the first category.
                            CNorviNorFilterSetting.GetInstance().CategoryStatus[0] = true;
                            stOCategories._iCategoryIndex = 0;
                            stOCategories.m_bCategoryOrPermission = true;
                            string szFilter = string.Empty;
                            GetCategoryFilter(stOCategories, out szFilter);
                            m_TxtBoxCategoryDetails.Text = szFilter;
                            szFilter = string.Empty;
                        }
                    }
                    catch (Exception ex)
                    {
                        CUtilityFunctions.WriteException(ex.ToString());
                        CUtilityFunctions.LogEventViewerError(ex.ToString());
                    }
                    finally
                    {
                        // The picker form is disposed in finally so its handle is released even
                        // when building the filter text throws.
                        if (objFrmCategory != null)
                        {
                            objFrmCategory.Dispose();
                            objFrmCategory = null;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("LorvaDex not Configured", "Configuration Error");
                }
            }

        }

        private void m_BtnFromDate_Click(object sender, EventArgs e)
        {
        }

        private void m_BtnToDate_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Fetch Data Filter

        /// <summary>
        /// This function loads data of selected index  
        /// i.e. Load data off single property of News filter.
        /// </summary>
        /// <param name="p_iIndex">index of News filter property.</param>
        private void LoadData(int p_iIndex)
        {
            try
            {
                // Every source filter is read with the same index, so all page parts describe one
                // filter; the colour filter is the only setting read without an index.
                ADD_FILTER_ATTRIBUTES lclADN_Filter_Attributes;
                GetPubMessageFilterObjectByFilter(p_iIndex, out lclADN_Filter_Attributes);
                SetPageAttributes(lclADN_Filter_Attributes);

                ONorviNorFilter objNorviNorFilter;
                CNorviNorFilterSetting.GetInstance().GetNorviNorFilter
                    (p_iIndex, out objNorviNorFilter);
                SetPageNorviNorFilter(objNorviNorFilter);

                OBSENewsFilter objBSENewsFilter;
                CBSENewsFilterSetting.GetInstance().GetBSENewsFilter(p_iIndex, out objBSENewsFilter);
                SetPageBSENewsFilter(objBSENewsFilter);

                OPTI_ANINewsFilter objPTI_ANINewsFilter;
                CPTI_ANINewsFilterSetting.GetInstance().GetPTI_ANINewsFilter(p_iIndex, out objPTI_ANINewsFilter);
                SetPagePTINewsFilter(objPTI_ANINewsFilter);

                OAgriNewsFilter objAgriNewsFilter;
                CAgriNewsFilterSetting.GetInstance().GetAgriNewsFilter(p_iIndex, out objAgriNewsFilter);
                SetPageAgriNewsFilter(objAgriNewsFilter);

                ODJNewsFilter objDJNewsFilter;
                CDJNewsFilterSetting.GetInstance().GetDJNewsFilter(p_iIndex, out objDJNewsFilter);
                SetPageDJNewsFilter(objDJNewsFilter);

                OAllNewsFilter objAllNewsFilter;
                CAllNewsFilterSetting.GetInstance().GetAllNewsFilter(p_iIndex, out objAllNewsFilter);
                SetPageAllNewsFilter(objAllNewsFilter);

                OMoneyLifeNewsFilter objMoneyLifeNewsFilter;
                CMoneyLifeNewsFilterSetting.GetInstance().GetMoneyLifeNewsFilter(p_iIndex, out objMoneyLifeNewsFilter);
                SetPageMoneyLifeNewsFilter(objMoneyLifeNewsFilter);

                OColorFilter objColorFilter;
                // The colour and font settings are shared, not per filter, so they are read
                // without the filter index.
                COptionColorFilterSetting.GetInstance().GetColorFilter(out objColorFilter);
                SetPageFont(objColorFilter);

                ONewsCategoryFilter objNewsCategoryFilter;
                CNewsCategoryFilterSetting.GetInstance().GetCategoryFilter(p_iIndex, out objNewsCategoryFilter);
                SetPageCategoryFilter(objNewsCategoryFilter);

                OFilterDate objDate;
                CFilterDateSetting.GetInstance().GetDate(p_iIndex, out objDate);
                SetPageDate(objDate);
            }
            catch (Exception exp)
            {
                CUtilityFunctions.WriteException(exp.ToString());
                CUtilityFunctions.LogEventViewerError(exp.ToString());
            }
        }
       
        private void SetPageCategoryFilter(ONewsCategoryFilter p_objNewsCategoryFilter)
        {
            if (m_sbAddFilterCategories == null)
            {
                m_sbAddFilterCategories = new StringBuilder();
            }
            // The builder is reused between loads, so it is emptied here first; otherwise
            // categories from an earlier filter would be joined to those of the current one.
            m_sbAddFilterCategories.Remove(0, m_sbAddFilterCategories.Length);
            if ((p_objNewsCategoryFilter.m_NCFilter) == (long)ENEWSCATEGORYFILTERS.PTI_FINANCIAL)
            {
                foreach (string strPTI_financialCategory in p_objNewsCategoryFilter.m_ArrayListPTI_FinancialCategory)
                {
                    m_sbAddFilterCategories.Append(strPTI_financialCategory);
                    m_sbAddFilterCategories.Append(",");
                }
            }
            else if ((p_objNewsCategoryFilter.m_NCFilter) != (long)ENEWSCATEGORYFILTERS.ALL
                && ((p_objNewsCategoryFilter.m_NCFilter) != ((long)ENEWSCATEGORYFILTERS._ENC_Filter_Dj_News +
                (long)ENEWSCATEGORYFILTERS._ENC_Filter_PTI_ANI + (long)ENEWSCATEGORYFILTERS._ENC_Filter_CMOTS_Reuters)))
            {
                foreach (string strPTICategory in p_objNewsCategoryFilter.m_ArrayListPTICategory)
                {
                    m_sbAddFilterCategories.Append(strPTICategory);
                    m_sbAddFilterCategories.Append(",");
                }
            }
            // This test is separate from the chain above, so for ALL or for the DJ, PTI_ANI and
            // CMOTS_Reuters sum the stock-news categories are listed and the PTI categories are
            // not.
            if ((p_objNewsCategoryFilter.m_NCFilter) == (long)ENEWSCATEGORYFILTERS.ALL ||
                ((p_objNewsCategoryFilter.m_NCFilter) == ((long)ENEWSCATEGORYFILTERS._ENC_Filter_Dj_News + (long)ENEWSCATEGORYFILTERS._ENC_Filter_PTI_ANI + (long)ENEWSCATEGORYFILTERS._ENC_Filter_CMOTS_Reuters)))
            {
                foreach (string strStocknewsCategory in p_objNewsCategoryFilter.m_ArrayListStockNewsCategory)
                {
                    m_sbAddFilterCategories.Append(strStocknewsCategory);
                    m_sbAddFilterCategories.Append(",");
                }
            }
            // Each category is written with a trailing comma, so the last character is always a
            // comma when the builder is not empty; "A,B," becomes "A,B". When nothing was appended
            // the text box keeps its earlier text.
            if (m_sbAddFilterCategories.Length > 0)
            {
                m_sbAddFilterCategories.Remove(
                    (int)(m_sbAddFilterCategories.Length - 1), 1);
                m_TxtBoxAllNewsCategories.Text = m_sbAddFilterCategories.ToString();
            }
        }

        private void SetPageFont(OColorFilter p_objColorFilter)
        {
            // The font size text is also put in the tool tip so the full value is readable in the
            // narrow spin box.
            m_DomainUpDownFontSize.Text = p_objColorFilter.m_strFontSize;
            CCommonFunctions.SetToolTipText(ref m_DomainUpDownFontSize, p_objColorFilter.m_strFontSize);
            m_ColorNewsBackground_EvenRow = p_objColorFilter.m_ColorBack_EvenRow;
            m_BtnNewsBackgroundEvenColor.BackColor = p_objColorFilter.m_ColorBack_EvenRow;
            m_BtnNewsBackgroundEvenColor.ForeColor = p_objColorFilter.m_ColorBack_EvenRow;
            m_ColorNewsBackground_OddRow = p_objColorFilter.m_ColorBack_OddRow;
            m_BtnNewsBackgroundOddColor.BackColor = p_objColorFilter.m_ColorBack_OddRow;
            m_ColorFontNewsHeadline_EvenRow = p_objColorFilter.m_ColorFont_EvenRow;
            m_ColorFontNewsHeadline_OddRow = p_objColorFilter.m_ColorFont_OddRow;
            m_BtnNewsHeadlineEvenColor.BackColor = p_objColorFilter.m_ColorFont_EvenRow;
            m_BtnNewsHeadlineEvenColor.ForeColor = p_objColorFilter.m_ColorFont_EvenRow;
            m_BtnNewsHeadlineOddColor.BackColor = p_objColorFilter.m_ColorFont_OddRow;
            m_BtnNewsHeadlineOddColor.ForeColor = p_objColorFilter.m_ColorFont_OddRow;
            m_ColorFontFlashNews_Row = p_objColorFilter.m_ColorFontFlashNews_Row;
            m_BtnFlashNewsFontColor.BackColor = p_objColorFilter.m_ColorFontFlashNews_Row;
            m_ColorBackFlashNews_Row = p_objColorFilter.m_ColorBackFlashNews_Row;
            m_BtnFlashNewsBackColor.BackColor = p_objColorFilter.m_ColorBackFlashNews_Row;
            m_ColorFontSpecialNews_Row = p_objColorFilter.m_ColorFontSpecialNews_Row;
            m_BtnSpecialNewsFontColor.BackColor = p_objColorFilter.m_ColorFontSpecialNews_Row;
            m_ColorBackSpecialNews_Row = p_objColorFilter.m_ColorBackSpecialNews_Row;
            m_BtnSpecialNewsBackColor.BackColor = p_objColorFilter.m_ColorBackSpecialNews_Row;

            CFontStyle objFontStyle = null;
            StringReader oStrRead = null;
            XmlTextReader oXmlRead = null;
            XmlSerializer oXmlSerialize = null;
            try
            {

                objFontStyle = new CFontStyle(p_objColorFilter.m_iFontStyle);
                m_ChkBoxFontBold.Checked = objFontStyle.FontBold;
                // ItalicFont can be null, in which case the italic check box keeps its current
                // state.
                if (objFontStyle.ItalicFont != null)
                {
                    m_ChkBoxItalicFont.Checked = objFontStyle.ItalicFont.Visible;
                }

                OFontStyle objFontStyle1 = new OFontStyle();
                objFontStyle1.sm_theFontFamilyEnumeration = CFontStyle.GetFontFamilyEnum(p_objColorFilter.m_strFontName);

                // The font family is turned into an OFontStyle string and read back through the
                // XML serializer to obtain a FontFamily object that can be compared by name with
                // the combo entries.
                oXmlSerialize = new XmlSerializer(typeof(OFontStyle));
                oStrRead = new StringReader(objFontStyle1.ToString());
                oXmlRead = new XmlTextReader(oStrRead);
                OFontStyle objFontStyleValue = (OFontStyle)oXmlSerialize.Deserialize(oXmlRead);
                FontFamily objFontFamily = objFontStyleValue.FontFamilyProperty;

                bool bFound = false;
                for (int i = 0; i < m_ComboFontName.Items.Count; i++)
                {

                    CText objText = (CText)m_ComboFontName.Items[i];
                    // The first font family name is compared with each combo entry's text; the
                    // loop stops on the first match.
                    if (objText.Text == objFontFamily.GetName(0))
                    {
                        m_ComboFontName.SelectedIndex = i;
                        bFound = true;
                        break;
                    }
                }
                // With no matching font the first entry is chosen as the fallback, provided the
                // combo has any entries.
                if (bFound == false && m_ComboFontName.Items.Count > 0)
                    m_ComboFontName.SelectedIndex = 0;

                m_objFont = p_objColorFilter.m_objNewsFont;
                if (m_objFont != null)
                    m_szFontPreview = m_objFont.ToString();

            }
            catch (Exception exp)
            {
                CUtilityFunctions.WriteException(exp.ToString());
                CUtilityFunctions.LogEventViewerError(exp.ToString());
            }
            finally
            {
                oStrRead.Close();
                oXmlRead.Close();
            }
        }

        private void SetPageDate(OFilterDate p_objDate)
        {
            // Modes 0 and 1 leave the radio buttons untouched; 2 selects the entered-date mode and
            // 3 the select-period mode, each enabling only the controls that mode uses.
            switch (p_objDate.m_iNewsDateTimeFilter)
            {
                case 0:
                case 1: break;
                case 2: m_RdBtnEnterDate.Checked = true;
                    CUtilityFunctions.CheckUncheckControl(false, m_GroupBoxDateSetting,
                        m_ComboSelectPeriod, m_BtnFromDate, m_BtnToDate); break;
                case 3:
                    m_RdBtnSelectPeriod.Checked = true;
                        CUtilityFunctions.CheckUncheckControl(true,
                            m_GroupBoxDateSetting, m_ComboSelectPeriod); break;
                default: break;
            }

            int iSelectedIndex = p_objDate.m_iSelectedPeriod;
            // Only period indexes 0 to 9 are accepted; anything else is reset to 0 both locally
            // and on the date object, so the stored filter is corrected as well as the screen.
            if (iSelectedIndex < 0 || iSelectedIndex > 9)
                iSelectedIndex = p_objDate.m_iSelectedPeriod = 0;

            // Index 0 means a typed from-date rather than a preset period, so only then is the
            // from-date text shown; any other index selects that entry in the period combo.
            switch (iSelectedIndex)
            {
                case 0: m_TxtBoxFromDate.Text = p_objDate.m_strFromDate; break;
                default: m_ComboSelectPeriod.SelectedIndex = iSelectedIndex; break;
            }
        }
        #endregion

        #region set data Filter

        private void SetPageAttributes(ADD_FILTER_ATTRIBUTES p_objADN_Filter_Attributes)
        {
            // The name box is filled from the form field, while the stored name is kept separately
            // as the original for a later rename.
            m_TxtBoxFilterName.Text = m_strFilterName;
            m_szFilterName = p_objADN_Filter_Attributes.m_szFilterName;
            // The original name is kept so a rename can be applied, or undone, against it when
            // saving.
            m_szOriginalFilterName = m_szFilterName;
            SetPopUpValue(p_objADN_Filter_Attributes.m_bShowPopUpFilter);
            SetNewsSourceIndex(p_objADN_Filter_Attributes.m_iNewsSource);
        }

        private void SetPageNorviNorFilter(ONorviNorFilter p_objNorviNorFilter)
        {
            // A new filter on a Tp station only gets its combo filled from the filter count; the
            // other source boxes are removed and the stored values are not copied onto the page.
            if (m_StationType == EStation.Tp && m_bIsUpdating == false)
            {
                SetNorviNorCombo(m_iFilterIndexCount);
                m_TabPageFilters.Controls.Remove(m_GroupBoxBSENewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxDJNewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxAgriNewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxPTINewsFilter);
                m_TabPageFilters.Controls.Remove(m_GroupBoxAll);
                m_TabPageFilters.Controls.Remove(m_GroupBoxMoneyLife);
                this.Text = "Options";
            }
            else
            {
                // A blank entry is added to each combo before selecting, so a filter with no value
                // still has an entry to select.
                TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                (ref m_ComboLorvaDexHouseCode);
                TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                    (ref m_ComboTickerSectorCode);
                TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                    (ref m_ComboLorvaDexSubCategory);
                m_TxtBoxMoneyLifeCategories.Text
                = p_objNorviNorFilter.m_szMoneyLifeCategoryDetails;
                m_TxtBoxCategoryDetails.Text = p_objNorviNorFilter.m_szCategoryDetails;
                CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_String
                    ( ref m_ComboLorvaDexCompany
                    , p_objNorviNorFilter.m_szCompany);
                CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_String
                    (ref m_ComboLorvaDexCategory
                    , p_objNorviNorFilter.m_szCategory);
                // When the stored house code text is not found the combo falls back to the
                // Undefined code, so a value no longer in the table never leaves an arbitrary
                // selection; the sector and sub-category combos below follow the same rule.
                if (CFillAsComobosBy_Tables.SelectComboHavingTextInTable(ref m_ComboLorvaDexHouseCode
                , p_objNorviNorFilter.m_szHouseCode, false) == false)
                {
                    CFillAsComobosBy_Tables.
                        GetSelectedIndexComboBoxFromValue_Using_Integer_Value(ref m_ComboLorvaDexHouseCode
                        , (int)EHouseCodes.Undefined);
                }

                if (CFillAsComobosBy_Tables.SelectComboHavingTextInTable
                    (ref m_ComboLorvaDexSectorCode
                    , p_objNorviNorFilter.m_szSectorCode, false) == false)
                {
                    CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                        (ref m_ComboLorvaDexSectorCode, (int)ESectorCodes.Undefined);
                }

                if (CFillAsComobosBy_Tables.
                    SelectComboHavingTextInTable(ref m_ComboLorvaDexSubCategory
                    , p_objNorviNorFilter.m_szSubCategory, false) == false)
                {
                    CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                        (ref m_ComboLorvaDexSubCategory, (int)ESubCategories.Undefined);
                }
            }
        }

        private void SetPageBSENewsFilter(OBSENewsFilter p_objBSENewsFilter)
        {
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboBSENEWSCategory);
            // The BSE category is matched by its integer value after the blank entry has been
            // added.
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer
                (ref m_ComboBSENEWSCategory, (int)p_objBSENewsFilter.m_Category);
        }

        private void SetPagePTINewsFilter(OPTI_ANINewsFilter p_objPTI_ANINewsFilter)
        {
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboPTICategory);
        }

        private void SetPageAgriNewsFilter(OAgriNewsFilter p_objAgriNewsFilter)
        {
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboAgriCategory);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboAgriSubCategory);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboAgriCategory, (int)p_objAgriNewsFilter.m_Category);
            if (CFillAsComobosBy_Tables.
                SelectComboHavingTextInTable(ref m_ComboAgriSubCategory
                , p_objAgriNewsFilter.m_szSubCategory, false) == false)
            {
                CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                    (ref m_ComboAgriSubCategory, (int)ESubCategories.Undefined);
            }
        }

        private void SetPageDJNewsFilter(ODJNewsFilter p_objDJNewsFilter)
        {
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                (ref m_ComboDJIndustryCode);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboDJNewsType);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                (ref m_ComboDJNewsSubjectCategory);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboDJRegion);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory(ref m_ComboDJStatisticCode);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                (ref m_ComboDJNewsSubjectCode);
            TickerPlant_Common.CFillAsComobosBy_Tables.Check_and_Add_Blank_NewsCategory
                (ref m_ComboDJNewsCompanyCode);

            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJIndustryCode, (int)p_objDJNewsFilter.m_IndustryCode);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJNewsType, (int)p_objDJNewsFilter.m_NewsType);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJNewsSubjectCategory, (int)p_objDJNewsFilter.m_NewsSubjectCategoryCode);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJRegion, (int)p_objDJNewsFilter.m_Region);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJStatisticCode, (int)p_objDJNewsFilter.m_StatisticCode);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_Integer_Value
                (ref m_ComboDJNewsSubjectCode, (int)p_objDJNewsFilter.m_NewsSubjectCode);
            CFillAsComobosBy_Tables.GetSelectedIndexComboBoxFromValue_Using_String
                (ref m_ComboDJNewsCompanyCode, p_objDJNewsFilter.m_szNewsCompanyCode);
        }

        private void SetPageAllNewsFilter(OAllNewsFilter p_objAllNewsFilter)
        {
            m_Freetext_BseNews = p_objAllNewsFilter.m_Freetext_BseNews;
            m_Freetext_Any_At_All = p_objAllNewsFilter.m_Freetext_Any_At_All;
            m_Freetext_DJ_Ticker = p_objAllNewsFilter.m_Freetext_DJ_Ticker;
            m_Freetext_DJ_News = p_objAllNewsFilter.m_Freetext_DJ_News;
            m_Freetext_DJ_Alert = p_objAllNewsFilter.m_Freetext_DJ_Alert;
            m_Freetext_PTI_ANI_Regular = p_objAllNewsFilter.m_Freetext_PTI_ANI_Regular;
            m_Freetext_PTI_ANI_Stocknews = p_objAllNewsFilter.m_Freetext_PTI_ANI_Stocknews;
            m_Freetext_Reuters_Regular = p_objAllNewsFilter.m_Freetext_Reuters_Regular;
            m_Freetext_Reuters_Stocknews = p_objAllNewsFilter.m_Freetext_Reuters_Stocknews;
            m_Freetext_CMOTS_Regular = p_objAllNewsFilter.m_Freetext_CMOTS_Regular;
            m_Freetext_CMOTS_Stocknews = p_objAllNewsFilter.m_Freetext_CMOTS_Stocknews;
            m_Freetext_LorvaDex = p_objAllNewsFilter.m_Freetext_LorvaDex;
            m_Freetext_CompanyCode = p_objAllNewsFilter.m_Freetext_CompanyCode;
            m_Freetext_ISIN = p_objAllNewsFilter.m_Freetext_ISIN;

        }
        private void SetPageMoneyLifeNewsFilter(OMoneyLifeNewsFilter p_objMoneyLifeNewsFilter)
        {
            m_TxtBoxMoneyLifeCategories.Text
                = p_objMoneyLifeNewsFilter.m_szMoneyLifeCategoryDetails;
        }
        #endregion
        #region Save Data Filter

        /// <summary>
        /// This function save index of selected News source
        /// </summary>
        private void SaveNewsSourceFilter()
        {
            try
            {

                OPubMessageFilter objPubMessageFilter;
                // The news source is inserted before the other settings so that each per-source
                // filter below is stored under the same filter index.
                CPubMessageFilterSetting.GetInstance().InsertNewsSource
                    (m_NewsFilterProperty, GetNewsSourceIndex(),
                    out objPubMessageFilter);
                this.SaveADN_Filer_Attribute();

                ONorviNorFilter objNorviNorFilter;
                this.GetNorviNorFilter(out objNorviNorFilter);
                CNorviNorFilterSetting.GetInstance().SetNorviNorFilter
                    (m_NewsFilterProperty, objNorviNorFilter);

                OBSENewsFilter objBSENewsFilter;
                this.GetBSENewsFilter(out objBSENewsFilter);
                CBSENewsFilterSetting.GetInstance().SetBSENewsFilter(m_NewsFilterProperty, objBSENewsFilter);

                OPTI_ANINewsFilter objPTI_ANINewsFilter;
                this.GetPTI_ANINewsFilter(out objPTI_ANINewsFilter);
                CPTI_ANINewsFilterSetting.GetInstance().SetPTI_ANINewsFilter
                    (m_NewsFilterProperty, objPTI_ANINewsFilter);

                OAgriNewsFilter objAgriNewsFilter;
                GetAgriNewsFilter(out objAgriNewsFilter);
                CAgriNewsFilterSetting.GetInstance().SetAgriNewsFilter(
                    m_NewsFilterProperty, objAgriNewsFilter);

                ODJNewsFilter objDJNewsFilter;
                GetDJNewsFilter(out objDJNewsFilter);
                CDJNewsFilterSetting.GetInstance().SetDJNewsFilter(m_NewsFilterProperty, objDJNewsFilter);

                OAllNewsFilter objAllNewsFilter;
                GetAllNewsFilter(out objAllNewsFilter);
                CAllNewsFilterSetting.GetInstance().SetAllNewsFilter(m_NewsFilterProperty, objAllNewsFilter);
            }
            catch (Exception exp)
            {
                CUtilityFunctions.WriteException(exp.ToString());
                CUtilityFunctions.LogEventViewerError(exp.ToString());
            }
        }

        /// <summary>
        /// This function save Filter Name and whether to send popup on not
        /// </summary>
        private void SaveADN_Filer_Attribute()
        {
            string szUpdatedName = string.Empty;
            // The update is made with the selected filter ID, not with the filter index passed to
            // the constructor.
            int rtn = CFilter.Update_News_Filter(m_iIndex_of_Selected_Filter_ID, m_szFilterName, out szUpdatedName);
            // A return of 0 means the rename was accepted, and the filter name is then renamed in
            // the application XML from the original to the name the update returned, which may
            // differ from the typed one.
            if (rtn == 0)
            {
                CAppXmlHandling objAppXmlhandling;
                if (CAppXmlHandling.GetAppXmlHandling(out objAppXmlhandling) == true)
                {
                    objAppXmlhandling.RenameFilterName_TP
                        (m_szOriginalFilterName, szUpdatedName,
                        CConstants.c_szXmlTagNews);
                }
            }
            else
            {
                CFilterName objFilterName = new CFilterName(m_szKey);
                objFilterName.DeleteFilterName(CAppContext.m_User.m_iUserID.ToString() + m_szOriginalFilterName);
                m_szFilterName = m_szOriginalFilterName;
            }
        }

        /// <summary>
        /// This function calls those save functions who check out whether any change is done in filter object or not.
        /// if filter Object is changed it uodate status.
        /// </summary>
        private void SaveFilterStatus()
        {
            //call check Status function
            CCheckStatus cs = new CCheckStatus();

            cs.UpdateNorviNorFilterChangeStatus();
            cs.UpdateAllNewsFilterChangeStatus();
            cs.UpdatePTI_ANINewsFilterChangeStatus();
            cs.UpdateDJNewsFilterChangeStatus();
            cs.UpdatePTI_FinancialNewsFilterChangeStatus();
            cs.UpdateAgriNewsFilterChangeStatus();
            cs.UpdateBSENewsFilterChangeStatus();
        }

        /// <summary>
        /// This function save filter object changes in filterObject by calling setNorviNorFilter etc.
        /// </summary>
        /// <returns>true if filterObject saved sucessfully else false</returns>
        private bool SaveFilterObject()
        {
            ONorviNorFilter objNorviNorFilter;
            this.GetNorviNorFilter(out objNorviNorFilter);

            // With no filter object from the page, one is rebuilt from the stored table for this
            // filter count, and the combo values below are not read into it.
            if (objNorviNorFilter == null)
            {
                DataTable objTable = new DataTable();
                CFilterRelatedFunc.GetTPFilterValue(m_iFilterIndexCount, out objTable);
                objNorviNorFilter = new ONorviNorFilter(objTable);
            }
            else
            {
                // Only a client-office station reads house code, sector code and sub-category from
                // the combos; each value is written only when its key matches the expected enum
                // tag, so a blank or foreign entry leaves the object's value as it was.
                if (m_StationType == EStation.ClientOffice)
                {
                    EHouseCodes eHouseCode;
                    ESectorCodes eSectorCode;
                    ESubCategories eSubCategory;
                    string szkey = string.Empty;
                    string szValuePair = string.Empty;
                    if (CCommonStringMethods.GetKeyValueFromKeyValuePair(
                        CFillAsComobosBy_Tables.GetStr_Contained_In_Hash_From_String(ref
                        m_ComboLorvaDexHouseCode
                        , EComboBoxFillOption.Value),
                        ref szkey, ref szValuePair, '='))
                    {
                        if (szkey == CConstants.c_szTag_Value_EHouseCodes)
                        {
                            CCommonStringMethods.ConvertStringToEnum(szValuePair, out eHouseCode);
                            objNorviNorFilter.m_ei_HouseCode = eHouseCode;
                        }
                    }

                    if (CCommonStringMethods.GetKeyValueFromKeyValuePair(
                        CFillAsComobosBy_Tables.GetStr_Contained_In_Hash_From_String(ref
                        m_ComboTickerSectorCode
                        , EComboBoxFillOption.Value),
                        ref szkey, ref szValuePair, '='))
                    {
                        if (szkey == CConstants.c_szTag_Value_ESectorCodes)
                        {
                            CCommonStringMethods.ConvertStringToEnum(szValuePair, out eSectorCode);
                            objNorviNorFilter.m_ei_SectorCode = eSectorCode;
                        }
                    }

                    if (CCommonStringMethods.GetKeyValueFromKeyValuePair(
                        CFillAsComobosBy_Tables.GetStr_Contained_In_Hash_From_String(ref m_ComboLorvaDexSubCategory
                            , EComboBoxFillOption.Value),
                        ref szkey, ref szValuePair, '='))
                    {
                        if (szkey == CConstants.c_szTag_Value_ESubCategories)
                        {
                            CCommonStringMethods.ConvertStringToEnum(szValuePair, out eSubCategory);
                            objNorviNorFilter.m_iSubCategory = (int) eSubCategory;
                        }
                    }
                }

            }

            objNorviNorFilter.m_szCategoryDetails = m_TxtBoxCategoryDetails.Text;
            objNorviNorFilter.m_szMoneyLifeCategoryDetails = m_TxtBoxMoneyLifeCategories.Text;
            // The change counter is raised before propagating so the other stations can tell this
            // version from the one they already hold.
            objNorviNorFilter.IncrementChangeCounter();
            // Changes are sent to the other stations only while DataSaved is false; if sending
            // fails the method returns false and the local setting is not replaced.
            if (objNorviNorFilter.DataSaved == false)
            {
                if(PropagateChangesIfRequired(
                    CAppConstants.MESSAGETYPE_UPDATE_NORVINOR_FILTER_SETTING,
                    objNorviNorFilter.GetString()) == false)
                {
                    return false;
                }
            }

            // DataSaved is cleared before the object is stored locally, so the next save
            // propagates again.
            objNorviNorFilter.DataSaved = false;
            CNorviNorFilterSetting.GetInstance().SetNorviNorFilter(m_NewsFilterProperty, 
                objNorviNorFilter);
            CCheckStatus.UpdateNorviNorFilterStatus(m_NewsFilterProperty, objNorviNorFilter);
            return true;
        }

        private bool SaveFilterFontObject()
        {
            OColorFilter objColorFilter;
            COptionColorFilterSetting.GetInstance().GetColorFilter(out objColorFilter);
            objColorFilter.m_szFontName = m_ComboFontName.Text;
            objColorFilter.m_strFontSize = m_DomainUpDownFontSize.Text;
            objColorFilter.m_ColorBack_EvenRow = m_ColorNewsBackground_EvenRow;
            objColorFilter.m_ColorBack_OddRow = m_ColorNewsBackground_OddRow;
            objColorFilter.m_ColorFont_EvenRow = m_ColorFontNewsHeadline_EvenRow;
            objColorFilter.m_ColorFont_OddRow = m_ColorFontNewsHeadline_OddRow;
            objColorFilter.m_iFontStyle = GetFontStyleProperty();
            objColorFilter.m_ColorFontFlashNews_Row = m_ColorFontFlashNews_Row;
            objColorFilter.m_ColorBackFlashNews_Row = m_ColorBackFlashNews_Row;
            objColorFilter.m_ColorFontSpecialNews_Row = m_ColorFontSpecialNews_Row;
            objColorFilter.m_ColorBackSpecialNews_Row = m_ColorBackSpecialNews_Row;
            string szBase64ImageBg;
            // With no background image the stored string is set to empty, so a stale image string
            // is not kept.
            if (objColorFilter.m_objNewsPanelBg != null)
            {
                CCommonFunctions.ConvertToBase64FromImage(objColorFilter.m_objNewsPanelBg, out szBase64ImageBg);
                objColorFilter.m_strPanelBg = szBase64ImageBg;
            }
            else
                objColorFilter.m_strPanelBg = "";
            // With no font chosen on this page, the font is rebuilt from the stored name and size
            // of this filter; if the lookup throws, the table stays empty and no font is set.
            if (m_objFont == null)
            {
                DataTable objTable = new DataTable();
                try
                {
                    CNorviNorFilterSetting.GetInstance().GetNorviNorFilterValue(m_NewsFilterProperty, out objTable);
                }
                catch (ApplicationException exp)
                {
                    CUtilityFunctions.LogEventViewerError(exp.ToString());
                }
                catch (Exception exp)
                {
                    CUtilityFunctions.LogEventViewerError(exp.ToString());
                }
                // The size column is read with Convert.ToInt32, so a fractional stored size is
                // rounded to a whole point size.
                if (objTable.Rows.Count > 0)
                {
                    if (objTable.Rows[0] != null)
                    {
                        objColorFilter.m_objNewsFont
                            = new Font(objTable.Rows[0][CDBKeysAddFilterAttributes._ISzAddFilterFontName].ToString()
                            , Convert.ToInt32(objTable.Rows[0][CDBKeysAddFilterAttributes._ISzAddFilterFontSize]));
                        objTable = null;
                    }
                }
            }
            else
            {
                objColorFilter.m_objNewsFont = m_objFont;
            }
            
            // The colour settings, including the font, are sent to the other stations before the
            // font and background image are released; when sending fails nothing is disposed and
            // false is returned.
            if (PropagateChangesIfRequired(
                CAppConstants.MESSAGETYPE_UPDATE_COLOR_FILTER_SETTING,
                objColorFilter.GetString()) == false)
            {
                return false;
            }

            // After propagation the font and the panel image are disposed and cleared, so the
            // shared colour filter no longer holds them.
            if (objColorFilter.m_objNewsFont != null)
            {
                objColorFilter.m_objNewsFont.Dispose();
                objColorFilter.m_objNewsFont = null;
            }
            if (objColorFilter.m_objNewsPanelBg != null)
            {
                objColorFilter.m_objNewsPanelBg.Dispose();
                objColorFilter.m_objNewsPanelBg = null;
            }

            // The propagate flag is cleared before the update so that a propagation raised during
            // the update can be detected; either a non-zero result or such an event makes the save
            // report false.
            CColorFilter.m_bPropagateEventOccured = false;
            int iValue = CColorFilter.Update_News_Color_Filter();
            if (iValue != 0)
                return false;
            if (CColorFilter.m_bPropagateEventOccured == true)
                return false;
            return true;
        }

        private bool SaveFilterCategoryObject()
        {
            OMoneyLifeNewsFilter objMoneyLifeNewsFilter;
            CMoneyLifeNewsFilterSetting.GetInstance().GetMoneyLifeNewsFilter(m_iFilterIndexCount,
                out objMoneyLifeNewsFilter);
            objMoneyLifeNewsFilter.m_szMoneyLifeCategoryDetails = m_TxtBoxMoneyLifeCategories.Text;
            objMoneyLifeNewsFilter.IncrementChangeCounter();

            // The MoneyLife object and then the all-news object are each propagated only while
            // DataSaved is false; a failure on the first stops the method before the all-news
            // free-text values are saved.
            if (objMoneyLifeNewsFilter.DataSaved == false)
            {
                if(PropagateChangesIfRequired(
                    CAppConstants.MESSAGETYPE_UPDATE_MONEYLIFE_NEWS_FILTER_SETTING,
                    objMoneyLifeNewsFilter.GetString()) == false)
                {
                    return false;
                }
            }

            objMoneyLifeNewsFilter.DataSaved = false;
            CMoneyLifeNewsFilterSetting.GetInstance().UpdateMoneyLifeFilterObject(m_NewsFilterProperty, 
                objMoneyLifeNewsFilter);
            CCheckStatus.UpdateMoneyLifeFilterStatus(m_NewsFilterProperty, objMoneyLifeNewsFilter);

            OAllNewsFilter objAllNewsFilter;
            CAllNewsFilterSetting.GetInstance().GetAllNewsFilter(m_iFilterIndexCount,
                out objAllNewsFilter);
            // The free-text values copied in by the page load are written back unchanged; nothing
            // on this page edits them, so they round-trip as they were read.
            objAllNewsFilter.m_Freetext_BseNews = m_Freetext_BseNews;
            objAllNewsFilter.m_Freetext_Any_At_All = m_Freetext_Any_At_All;
            objAllNewsFilter.m_Freetext_DJ_Ticker = m_Freetext_DJ_Ticker;
            objAllNewsFilter.m_Freetext_DJ_News = m_Freetext_DJ_News;
            objAllNewsFilter.m_Freetext_DJ_Alert = m_Freetext_DJ_Alert;
            objAllNewsFilter.m_Freetext_PTI_ANI_Regular = m_Freetext_PTI_ANI_Regular;
            objAllNewsFilter.m_Freetext_PTI_ANI_Stocknews = m_Freetext_PTI_ANI_Stocknews;
            objAllNewsFilter.m_Freetext_Reuters_Regular = m_Freetext_Reuters_Regular;
            objAllNewsFilter.m_Freetext_Reuters_Stocknews = m_Freetext_Reuters_Stocknews;
            objAllNewsFilter.m_Freetext_CMOTS_Regular = m_Freetext_CMOTS_Regular;
            objAllNewsFilter.m_Freetext_CMOTS_Stocknews = m_Freetext_CMOTS_Stocknews;
            objAllNewsFilter.m_Freetext_LorvaDex = m_Freetext_LorvaDex;
            objAllNewsFilter.m_Freetext_CompanyCode = m_Freetext_CompanyCode;
            objAllNewsFilter.m_Freetext_ISIN = m_Freetext_ISIN;
            objAllNewsFilter.IncrementChangeCounter();
            if (objAllNewsFilter.DataSaved == false)
            {
                if(PropagateChangesIfRequired(
                    CAppConstants.MESSAGETYPE_UPDATE_ALLNEWS_FILTER_SETTING,
                    objAllNewsFilter.GetString()) == false)
                {
                    return false;
                }
            }

            objAllNewsFilter.DataSaved = false;
            CAllNewsFilterSetting.GetInstance().SetAllNewsFilter(m_NewsFilterProperty, objAllNewsFilter);
            CCheckStatus.UpdateAllNewsFilterStatus(m_NewsFilterProperty, objAllNewsFilter);
            return true;
        }

        private bool SaveFilterPeriodObject()
        {
            OFilterDate objDate;
            this.GetDateObject(out objDate);
            // Period data is stored without propagation or status update, so this save always
            // reports success.
            CFilterDateSetting.GetInstance().SetDateFilter(m_NewsFilterProperty, objDate);
            return true;
        }
        #endregion
#endif

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNewsFiltersTab));
            this.m_BtnOk = new System.Windows.Forms.Button();
            this.m_BtnCancel = new System.Windows.Forms.Button();
            this.m_TabFilterOption = new System.Windows.Forms.TabControl();
            this.m_TabPageAttribute = new System.Windows.Forms.TabPage();
            this.m_lblMessage = new System.Windows.Forms.Label();
            this.m_ChkBoxShowPopUp = new FennoRel.CTickerPlantCheckBox();
            this.m_GroupBoxAttributeSetting = new System.Windows.Forms.GroupBox();
            this.m_TxtBoxSearch = new System.Windows.Forms.TextBox();
            this.m_LabelSearchText = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxFilterName = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_LabelFilterName = new FennoRel.CTickerPlantLabel();
            this.m_ComboNewsSource = new FennoRel.CTickerPlantComboBox();
            this.m_LabelNewsSorce = new FennoRel.CTickerPlantLabel();
            this.m_TabPageFilters = new System.Windows.Forms.TabPage();
            this.m_GroupBoxMoneyLife = new System.Windows.Forms.GroupBox();
            this.m_LabelMoneyLifeCategoriesEg = new FennoRel.CTickerPlantLabel();
            this.m_BtnMoneyLifeClear = new FennoRel.CTickerPlantButton();
            this.m_BtnMoneyLifeCategories = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxMoneyLifeCategories = new System.Windows.Forms.TextBox();
            this.m_LabelMoneyLifeCategory = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxNorviNor = new System.Windows.Forms.GroupBox();
            this.m_LabelCategoryEg = new FennoRel.CTickerPlantLabel();
            this.m_BtnClear = new FennoRel.CTickerPlantButton();
            this.m_lblNewsType = new FennoRel.CTickerPlantLabel();
            this.m_ComboBoxNewsType = new FennoRel.CTickerPlantComboBox();
            this.m_btnCategory = new FennoRel.CTickerPlantButton();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_ComboTickerStateCode = new FennoRel.CTickerPlantComboBox();
            this.cLorvaDexLabel2 = new FennoRel.CTickerPlantLabel();
            this.m_TextBoxFixedStoryNumber = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelLorvaDexHouseCode = new FennoRel.CTickerPlantLabel();
            this.m_LabelLorvaDexCompany = new FennoRel.CTickerPlantLabel();
            this.m_LabelLorvaDexCategory = new FennoRel.CTickerPlantLabel();
            this.m_LabelLorvaDexSubCategory = new FennoRel.CTickerPlantLabel();
            this.m_ComboTickerCompany = new FennoRel.CTickerPlantComboBox();
            this.m_TxtBoxCategoryDetails = new System.Windows.Forms.TextBox();
            this.m_ComboTickerHouseCode = new FennoRel.CTickerPlantComboBox();
            this.m_LabelLorvadexSectorCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboTickerSectorCode = new FennoRel.CTickerPlantComboBox();
            this.m_GroupBoxBSENewsFilter = new System.Windows.Forms.GroupBox();
            this.m_LabelBSENewsCategory = new FennoRel.CTickerPlantLabel();
            this.m_ComboBSENEWSCategory = new FennoRel.CTickerPlantComboBox();
            this.m_GroupBoxPTINewsFilter = new System.Windows.Forms.GroupBox();
            this.m_ComboPTICategory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPTICategory = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxAgriNewsFilter = new System.Windows.Forms.GroupBox();
            this.m_LabelAgriCategory = new FennoRel.CTickerPlantLabel();
            this.m_LabelAgriSubCategory = new FennoRel.CTickerPlantLabel();
            this.m_ComboAgriSubCategory = new FennoRel.CTickerPlantComboBox();
            this.m_ComboAgriCategory = new FennoRel.CTickerPlantComboBox();
            this.m_GroupBoxDJNewsFilter = new System.Windows.Forms.GroupBox();
            this.m_LabelDJNewsCompanyCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJNewsCompanyCode = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDJNewSubjectCategory = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJNewsType = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDJNewsType = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJNewsSubjectCategory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDJRegion = new FennoRel.CTickerPlantLabel();
            this.m_LabelDJStatisticCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJRegion = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDJIndustryCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJIndustryCode = new FennoRel.CTickerPlantComboBox();
            this.m_ComboDJStatisticCode = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDJNewsSubjectCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboDJNewsSubjectCode = new FennoRel.CTickerPlantComboBox();
            this.m_GroupBoxAll = new System.Windows.Forms.GroupBox();
            this.m_LabelAllNewsCategories = new FennoRel.CTickerPlantLabel();
            this.m_BtnAllNewsClear = new FennoRel.CTickerPlantButton();
            this.m_BtnAllNewsCategories = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxAllNewsCategories = new System.Windows.Forms.TextBox();
            this.m_LabelAllNewsCategory = new FennoRel.CTickerPlantLabel();
            this.m_TabPageDate = new System.Windows.Forms.TabPage();
            this.m_GroupBoxDateSetting = new System.Windows.Forms.GroupBox();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_ComboSelectPeriod = new FennoRel.CTickerPlantComboBox();
            this.m_RdBtnSelectPeriod = new FennoRel.CTickerPlantRadioButton();
            this.m_RdBtnEnterDate = new FennoRel.CTickerPlantRadioButton();
            this.m_BtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxToDate = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_TxtBoxFromDate = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_TabPageFont = new System.Windows.Forms.TabPage();
            this.m_GroupBoxSpecialNews = new System.Windows.Forms.GroupBox();
            this.m_BtnSpecialNewsBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnSpecialNewsFontColor = new FennoRel.CTickerPlantButton();
            this.m_LabelSpecialNewsBackColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelSpecialNewsFontColor = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxFlashNews = new System.Windows.Forms.GroupBox();
            this.m_BtnFlashNewsBackColor = new FennoRel.CTickerPlantButton();
            this.m_BtnFlashNewsFontColor = new FennoRel.CTickerPlantButton();
            this.m_LabelFlashNewsBackColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelFlashNewsForeColor = new FennoRel.CTickerPlantLabel();
            this.m_GroupBoxNewsHeadline = new System.Windows.Forms.GroupBox();
            this.m_GroupBoxForeColorSetting = new System.Windows.Forms.GroupBox();
            this.m_BtnNewsHeadlineOddColor = new FennoRel.CTickerPlantButton();
            this.m_LabelHeadlineEvenColour = new FennoRel.CTickerPlantLabel();
            this.m_LabelHeadlineOddColour = new FennoRel.CTickerPlantLabel();
            this.m_BtnNewsHeadlineEvenColor = new FennoRel.CTickerPlantButton();
            this.m_ComboFontName = new FennoRel.CTickerPlantComboBox();
            this.m_LabelHeadlineSize = new FennoRel.CTickerPlantLabel();
            this.m_DomainUpDownFontSize = new FennoRel.CTickerPlantDomainUpDown();
            this.m_LabelHeadlineName = new FennoRel.CTickerPlantLabel();
            this.m_ChkBoxFontBold = new FennoRel.CTickerPlantCheckBox();
            this.m_ChkBoxItalicFont = new FennoRel.CTickerPlantCheckBox();
            this.m_GroupBoxNewsBackgroundSetting = new System.Windows.Forms.GroupBox();
            this.m_BtnNewsBackgroundOddColor = new FennoRel.CTickerPlantButton();
            this.m_BtnNewsBackgroundEvenColor = new FennoRel.CTickerPlantButton();
            this.m_LabelNewsBackgroundOddColor = new FennoRel.CTickerPlantLabel();
            this.m_LabelNewsBackgroundEvenColor = new FennoRel.CTickerPlantLabel();
            this.m_ToolTipNewsFilterTab = new System.Windows.Forms.ToolTip(this.components);
            this.m_ColorDialogFilterOption = new System.Windows.Forms.ColorDialog();
            this.m_lblHouseCode = new FennoRel.CTickerPlantLabel();
            this.m_lblCompany = new FennoRel.CTickerPlantLabel();
            this.m_lblcategory = new FennoRel.CTickerPlantLabel();
            this.m_lblSubCategory = new FennoRel.CTickerPlantLabel();
            this.m_ComboCompany = new FennoRel.CTickerPlantComboBox();
            this.m_ComboHouseCode = new FennoRel.CTickerPlantComboBox();
            this.m_lblSectorCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboSectorCode = new FennoRel.CTickerPlantComboBox();
            this.m_ComboSubCategory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelHouseCode = new FennoRel.CTickerPlantLabel();
            this.m_ComboLorvaDexCompany = new FennoRel.CTickerPlantComboBox();
            this.m_ComboLorvaDexCategory = new FennoRel.CTickerPlantComboBox();
            this.m_ComboLorvaDexHouseCode = new FennoRel.CTickerPlantComboBox();
            this.m_ComboLorvaDexSectorCode = new FennoRel.CTickerPlantComboBox();
            this.m_ComboLorvaDexSubCategory = new FennoRel.CTickerPlantComboBox();
            this.m_TabFilterOption.SuspendLayout();
            this.m_TabPageAttribute.SuspendLayout();
            this.m_GroupBoxAttributeSetting.SuspendLayout();
            this.m_TabPageFilters.SuspendLayout();
            this.m_GroupBoxMoneyLife.SuspendLayout();
            this.m_GroupBoxNorviNor.SuspendLayout();
            this.m_GroupBoxBSENewsFilter.SuspendLayout();
            this.m_GroupBoxPTINewsFilter.SuspendLayout();
            this.m_GroupBoxAgriNewsFilter.SuspendLayout();
            this.m_GroupBoxDJNewsFilter.SuspendLayout();
            this.m_GroupBoxAll.SuspendLayout();
            this.m_TabPageDate.SuspendLayout();
            this.m_GroupBoxDateSetting.SuspendLayout();
            this.m_TabPageFont.SuspendLayout();
            this.m_GroupBoxSpecialNews.SuspendLayout();
            this.m_GroupBoxFlashNews.SuspendLayout();
            this.m_GroupBoxNewsHeadline.SuspendLayout();
            this.m_GroupBoxForeColorSetting.SuspendLayout();
            this.m_GroupBoxNewsBackgroundSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BtnOk
            // 
            this.m_BtnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnOk.ForeColor = System.Drawing.Color.Black;
            this.m_BtnOk.Location = new System.Drawing.Point(137, 320);
            this.m_BtnOk.Name = "m_BtnOk";
            this.m_BtnOk.Size = new System.Drawing.Size(60, 23);
            this.m_BtnOk.TabIndex = 6;
            this.m_BtnOk.Text = "OK";
            this.m_BtnOk.UseVisualStyleBackColor = true;
            this.m_BtnOk.Click += new System.EventHandler(this.m_BtnOk_Click);
            // 
            // m_BtnCancel
            // 
            this.m_BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_BtnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnCancel.ForeColor = System.Drawing.Color.Black;
            this.m_BtnCancel.Location = new System.Drawing.Point(210, 320);
            this.m_BtnCancel.Name = "m_BtnCancel";
            this.m_BtnCancel.Size = new System.Drawing.Size(60, 23);
            this.m_BtnCancel.TabIndex = 7;
            this.m_BtnCancel.Text = "Cancel";
            this.m_BtnCancel.UseVisualStyleBackColor = true;
            this.m_BtnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // m_TabFilterOption
            // 
            this.m_TabFilterOption.Controls.Add(this.m_TabPageAttribute);
            this.m_TabFilterOption.Controls.Add(this.m_TabPageFilters);
            this.m_TabFilterOption.Controls.Add(this.m_TabPageDate);
            this.m_TabFilterOption.Controls.Add(this.m_TabPageFont);
            this.m_TabFilterOption.Location = new System.Drawing.Point(-4, 4);
            this.m_TabFilterOption.Name = "m_TabFilterOption";
            this.m_TabFilterOption.SelectedIndex = 0;
            this.m_TabFilterOption.Size = new System.Drawing.Size(274, 310);
            this.m_TabFilterOption.TabIndex = 6;
            this.m_TabFilterOption.SelectedIndexChanged += new System.EventHandler(this.m_TabFilterOption_SelectedIndexChanged);
            // 
            // m_TabPageAttribute
            // 
            this.m_TabPageAttribute.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageAttribute.Controls.Add(this.m_lblMessage);
            this.m_TabPageAttribute.Controls.Add(this.m_ChkBoxShowPopUp);
            this.m_TabPageAttribute.Controls.Add(this.m_GroupBoxAttributeSetting);
            this.m_TabPageAttribute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabPageAttribute.ForeColor = System.Drawing.Color.Maroon;
            this.m_TabPageAttribute.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageAttribute.Name = "m_TabPageAttribute";
            this.m_TabPageAttribute.Size = new System.Drawing.Size(266, 284);
            this.m_TabPageAttribute.TabIndex = 2;
            this.m_TabPageAttribute.Text = "Name";
            // 
            // m_lblMessage
            // 
            this.m_lblMessage.AutoSize = true;
            this.m_lblMessage.ForeColor = System.Drawing.Color.Maroon;
            this.m_lblMessage.Location = new System.Drawing.Point(8, 128);
            this.m_lblMessage.Name = "m_lblMessage";
            this.m_lblMessage.Size = new System.Drawing.Size(0, 13);
            this.m_lblMessage.TabIndex = 17;
            // 
            // m_ChkBoxShowPopUp
            // 
            this.m_ChkBoxShowPopUp.AutoSize = true;
            this.m_ChkBoxShowPopUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxShowPopUp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ChkBoxShowPopUp.Location = new System.Drawing.Point(12, 95);
            this.m_ChkBoxShowPopUp.Name = "m_ChkBoxShowPopUp";
            this.m_ChkBoxShowPopUp.Size = new System.Drawing.Size(121, 17);
            this.m_ChkBoxShowPopUp.TabIndex = 16;
            this.m_ChkBoxShowPopUp.Text = "Set as Alert News";
            this.m_ChkBoxShowPopUp.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxAttributeSetting
            // 
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_TxtBoxSearch);
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_LabelSearchText);
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_TxtBoxFilterName);
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_LabelFilterName);
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_ComboNewsSource);
            this.m_GroupBoxAttributeSetting.Controls.Add(this.m_LabelNewsSorce);
            this.m_GroupBoxAttributeSetting.Location = new System.Drawing.Point(4, 1);
            this.m_GroupBoxAttributeSetting.Name = "m_GroupBoxAttributeSetting";
            this.m_GroupBoxAttributeSetting.Size = new System.Drawing.Size(255, 85);
            this.m_GroupBoxAttributeSetting.TabIndex = 15;
            this.m_GroupBoxAttributeSetting.TabStop = false;
            // 
            // m_TxtBoxSearch
            // 
            this.m_TxtBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSearch.Location = new System.Drawing.Point(70, 59);
            this.m_TxtBoxSearch.MaxLength = 50;
            this.m_TxtBoxSearch.Name = "m_TxtBoxSearch";
            this.m_TxtBoxSearch.Size = new System.Drawing.Size(153, 20);
            this.m_TxtBoxSearch.TabIndex = 31;
            this.m_TxtBoxSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxSearch_KeyPress);
            // 
            // m_LabelSearchText
            // 
            this.m_LabelSearchText.AutoSize = true;
            this.m_LabelSearchText.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSearchText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSearchText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSearchText.ForeColor = System.Drawing.Color.Black;
            this.m_LabelSearchText.Location = new System.Drawing.Point(4, 42);
            this.m_LabelSearchText.Name = "m_LabelSearchText";
            this.m_LabelSearchText.Size = new System.Drawing.Size(94, 13);
            this.m_LabelSearchText.TabIndex = 17;
            this.m_LabelSearchText.Text = "Enter Search Text";
            // 
            // m_TxtBoxFilterName
            // 
            this.m_TxtBoxFilterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFilterName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxFilterName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFilterName.Location = new System.Drawing.Point(72, 12);
            this.m_TxtBoxFilterName.MaxLength = 15;
            this.m_TxtBoxFilterName.Name = "m_TxtBoxFilterName";
            this.m_TxtBoxFilterName.Size = new System.Drawing.Size(151, 21);
            this.m_TxtBoxFilterName.TabIndex = 16;
            this.m_TxtBoxFilterName.TextChanged += new System.EventHandler(this.m_TxtBoxFilterName_TextChanged);
            // 
            // m_LabelFilterName
            // 
            this.m_LabelFilterName.AutoSize = true;
            this.m_LabelFilterName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFilterName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFilterName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFilterName.ForeColor = System.Drawing.Color.Black;
            this.m_LabelFilterName.Location = new System.Drawing.Point(5, 12);
            this.m_LabelFilterName.Name = "m_LabelFilterName";
            this.m_LabelFilterName.Size = new System.Drawing.Size(61, 13);
            this.m_LabelFilterName.TabIndex = 0;
            this.m_LabelFilterName.Text = "Filter Name";
            // 
            // m_ComboNewsSource
            // 
            this.m_ComboNewsSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboNewsSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboNewsSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboNewsSource.FormattingEnabled = true;
            this.m_ComboNewsSource.Location = new System.Drawing.Point(89, 137);
            this.m_ComboNewsSource.Name = "m_ComboNewsSource";
            this.m_ComboNewsSource.Size = new System.Drawing.Size(116, 21);
            this.m_ComboNewsSource.TabIndex = 3;
            this.m_ComboNewsSource.Visible = false;
            // 
            // m_LabelNewsSorce
            // 
            this.m_LabelNewsSorce.AutoSize = true;
            this.m_LabelNewsSorce.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNewsSorce.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsSorce.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelNewsSorce.ForeColor = System.Drawing.Color.Black;
            this.m_LabelNewsSorce.Location = new System.Drawing.Point(1, 140);
            this.m_LabelNewsSorce.Name = "m_LabelNewsSorce";
            this.m_LabelNewsSorce.Size = new System.Drawing.Size(69, 13);
            this.m_LabelNewsSorce.TabIndex = 2;
            this.m_LabelNewsSorce.Text = "News Source";
            this.m_LabelNewsSorce.Visible = false;
            // 
            // m_TabPageFilters
            // 
            this.m_TabPageFilters.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxNorviNor);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxMoneyLife);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxBSENewsFilter);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxPTINewsFilter);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxAgriNewsFilter);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxDJNewsFilter);
            this.m_TabPageFilters.Controls.Add(this.m_GroupBoxAll);
            this.m_TabPageFilters.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageFilters.Name = "m_TabPageFilters";
            this.m_TabPageFilters.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageFilters.Size = new System.Drawing.Size(266, 284);
            this.m_TabPageFilters.TabIndex = 0;
            this.m_TabPageFilters.Text = "Filters";
            // 
            // m_GroupBoxMoneyLife
            // 
            this.m_GroupBoxMoneyLife.Controls.Add(this.m_LabelMoneyLifeCategoriesEg);
            this.m_GroupBoxMoneyLife.Controls.Add(this.m_BtnMoneyLifeClear);
            this.m_GroupBoxMoneyLife.Controls.Add(this.m_BtnMoneyLifeCategories);
            this.m_GroupBoxMoneyLife.Controls.Add(this.m_TxtBoxMoneyLifeCategories);
            this.m_GroupBoxMoneyLife.Controls.Add(this.m_LabelMoneyLifeCategory);
            this.m_GroupBoxMoneyLife.Location = new System.Drawing.Point(6, 4);
            this.m_GroupBoxMoneyLife.Name = "m_GroupBoxMoneyLife";
            this.m_GroupBoxMoneyLife.Size = new System.Drawing.Size(254, 114);
            this.m_GroupBoxMoneyLife.TabIndex = 15;
            this.m_GroupBoxMoneyLife.TabStop = false;
            // 
            // m_LabelMoneyLifeCategoriesEg
            // 
            this.m_LabelMoneyLifeCategoriesEg.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMoneyLifeCategoriesEg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMoneyLifeCategoriesEg.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelMoneyLifeCategoriesEg.ForeColor = System.Drawing.Color.Black;
            this.m_LabelMoneyLifeCategoriesEg.Location = new System.Drawing.Point(22, 85);
            this.m_LabelMoneyLifeCategoriesEg.Name = "m_LabelMoneyLifeCategoriesEg";
            this.m_LabelMoneyLifeCategoriesEg.Size = new System.Drawing.Size(98, 15);
            this.m_LabelMoneyLifeCategoriesEg.TabIndex = 33;
            this.m_LabelMoneyLifeCategoriesEg.Text = "(e.g. T/FLS T/FLR)";
            // 
            // m_BtnMoneyLifeClear
            // 
            this.m_BtnMoneyLifeClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnMoneyLifeClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnMoneyLifeClear.Location = new System.Drawing.Point(120, 79);
            this.m_BtnMoneyLifeClear.Name = "m_BtnMoneyLifeClear";
            this.m_BtnMoneyLifeClear.Size = new System.Drawing.Size(46, 25);
            this.m_BtnMoneyLifeClear.TabIndex = 32;
            this.m_BtnMoneyLifeClear.Text = "Clear";
            this.m_BtnMoneyLifeClear.UseVisualStyleBackColor = true;
            this.m_BtnMoneyLifeClear.Click += new System.EventHandler(this.m_BtnMoneyLifeClear_Click);
            // 
            // m_BtnMoneyLifeCategories
            // 
            this.m_BtnMoneyLifeCategories.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnMoneyLifeCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnMoneyLifeCategories.Location = new System.Drawing.Point(172, 79);
            this.m_BtnMoneyLifeCategories.Name = "m_BtnMoneyLifeCategories";
            this.m_BtnMoneyLifeCategories.Size = new System.Drawing.Size(64, 25);
            this.m_BtnMoneyLifeCategories.TabIndex = 31;
            this.m_BtnMoneyLifeCategories.Text = "Search";
            this.m_BtnMoneyLifeCategories.UseVisualStyleBackColor = true;
            this.m_BtnMoneyLifeCategories.Click += new System.EventHandler(this.m_BtnMoneyLifeCategories_Click);
            // 
            // m_TxtBoxMoneyLifeCategories
            // 
            this.m_TxtBoxMoneyLifeCategories.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxMoneyLifeCategories.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxMoneyLifeCategories.ForeColor = System.Drawing.Color.Black;
            this.m_TxtBoxMoneyLifeCategories.Location = new System.Drawing.Point(64, 19);
            this.m_TxtBoxMoneyLifeCategories.Multiline = true;
            this.m_TxtBoxMoneyLifeCategories.Name = "m_TxtBoxMoneyLifeCategories";
            this.m_TxtBoxMoneyLifeCategories.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_TxtBoxMoneyLifeCategories.Size = new System.Drawing.Size(172, 58);
            this.m_TxtBoxMoneyLifeCategories.TabIndex = 30;
            // 
            // m_LabelMoneyLifeCategory
            // 
            this.m_LabelMoneyLifeCategory.AutoSize = true;
            this.m_LabelMoneyLifeCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMoneyLifeCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMoneyLifeCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelMoneyLifeCategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelMoneyLifeCategory.Location = new System.Drawing.Point(6, 16);
            this.m_LabelMoneyLifeCategory.Name = "m_LabelMoneyLifeCategory";
            this.m_LabelMoneyLifeCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelMoneyLifeCategory.TabIndex = 12;
            this.m_LabelMoneyLifeCategory.Text = "Category";
            // 
            // m_GroupBoxNorviNor
            // 
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelCategoryEg);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_BtnClear);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_lblNewsType);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_ComboBoxNewsType);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_btnCategory);
            this.m_GroupBoxNorviNor.Controls.Add(this.cLorvaDexLabel1);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_ComboTickerStateCode);
            this.m_GroupBoxNorviNor.Controls.Add(this.cLorvaDexLabel2);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_TextBoxFixedStoryNumber);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelLorvaDexHouseCode);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelLorvaDexCompany);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelLorvaDexCategory);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelLorvaDexSubCategory);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_ComboTickerCompany);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_TxtBoxCategoryDetails);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_ComboTickerHouseCode);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_LabelLorvadexSectorCode);
            this.m_GroupBoxNorviNor.Controls.Add(this.m_ComboTickerSectorCode);
            this.m_GroupBoxNorviNor.Location = new System.Drawing.Point(6, 3);
            this.m_GroupBoxNorviNor.Name = "m_GroupBoxNorviNor";
            this.m_GroupBoxNorviNor.Size = new System.Drawing.Size(255, 278);
            this.m_GroupBoxNorviNor.TabIndex = 13;
            this.m_GroupBoxNorviNor.TabStop = false;
            // 
            // m_LabelCategoryEg
            // 
            this.m_LabelCategoryEg.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCategoryEg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCategoryEg.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelCategoryEg.ForeColor = System.Drawing.Color.Black;
            this.m_LabelCategoryEg.Location = new System.Drawing.Point(43, 136);
            this.m_LabelCategoryEg.Name = "m_LabelCategoryEg";
            this.m_LabelCategoryEg.Size = new System.Drawing.Size(98, 15);
            this.m_LabelCategoryEg.TabIndex = 29;
            this.m_LabelCategoryEg.Text = "(e.g. T/FLS T/FLR)";
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnClear.Location = new System.Drawing.Point(140, 130);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(46, 25);
            this.m_BtnClear.TabIndex = 28;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_lblNewsType
            // 
            this.m_lblNewsType.AutoSize = true;
            this.m_lblNewsType.BackColor = System.Drawing.Color.Transparent;
            this.m_lblNewsType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblNewsType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblNewsType.ForeColor = System.Drawing.Color.Black;
            this.m_lblNewsType.Location = new System.Drawing.Point(6, 15);
            this.m_lblNewsType.Name = "m_lblNewsType";
            this.m_lblNewsType.Size = new System.Drawing.Size(60, 13);
            this.m_lblNewsType.TabIndex = 26;
            this.m_lblNewsType.Text = "News Type";
            // 
            // m_ComboBoxNewsType
            // 
            this.m_ComboBoxNewsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxNewsType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxNewsType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxNewsType.FormattingEnabled = true;
            this.m_ComboBoxNewsType.Location = new System.Drawing.Point(77, 13);
            this.m_ComboBoxNewsType.Name = "m_ComboBoxNewsType";
            this.m_ComboBoxNewsType.Size = new System.Drawing.Size(172, 21);
            this.m_ComboBoxNewsType.TabIndex = 27;
            this.m_ComboBoxNewsType.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxNewsType_SelectedIndexChanged);
            // 
            // m_btnCategory
            // 
            this.m_btnCategory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnCategory.Location = new System.Drawing.Point(191, 130);
            this.m_btnCategory.Name = "m_btnCategory";
            this.m_btnCategory.Size = new System.Drawing.Size(55, 25);
            this.m_btnCategory.TabIndex = 25;
            this.m_btnCategory.Text = "Search";
            this.m_btnCategory.UseVisualStyleBackColor = true;
            this.m_btnCategory.Click += new System.EventHandler(this.m_btnCategory_Click);
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexLabel1.ForeColor = System.Drawing.Color.Black;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(9, 251);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(61, 13);
            this.cLorvaDexLabel1.TabIndex = 22;
            this.cLorvaDexLabel1.Text = "State Code";
            this.cLorvaDexLabel1.Visible = false;
            // 
            // m_ComboTickerStateCode
            // 
            this.m_ComboTickerStateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTickerStateCode.Enabled = false;
            this.m_ComboTickerStateCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboTickerStateCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTickerStateCode.FormattingEnabled = true;
            this.m_ComboTickerStateCode.Location = new System.Drawing.Point(77, 248);
            this.m_ComboTickerStateCode.Name = "m_ComboTickerStateCode";
            this.m_ComboTickerStateCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboTickerStateCode.TabIndex = 23;
            this.m_ComboTickerStateCode.Visible = false;
            // 
            // cLorvaDexLabel2
            // 
            this.cLorvaDexLabel2.AutoSize = true;
            this.cLorvaDexLabel2.BackColor = System.Drawing.Color.Transparent;
            this.cLorvaDexLabel2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cLorvaDexLabel2.ForeColor = System.Drawing.Color.Black;
            this.cLorvaDexLabel2.Location = new System.Drawing.Point(43, 223);
            this.cLorvaDexLabel2.Name = "cLorvaDexLabel2";
            this.cLorvaDexLabel2.Size = new System.Drawing.Size(26, 13);
            this.cLorvaDexLabel2.TabIndex = 20;
            this.cLorvaDexLabel2.Text = "FSN";
            // 
            // m_TextBoxFixedStoryNumber
            // 
            this.m_TextBoxFixedStoryNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxFixedStoryNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxFixedStoryNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TextBoxFixedStoryNumber.Location = new System.Drawing.Point(77, 220);
            this.m_TextBoxFixedStoryNumber.Name = "m_TextBoxFixedStoryNumber";
            this.m_TextBoxFixedStoryNumber.Size = new System.Drawing.Size(172, 21);
            this.m_TextBoxFixedStoryNumber.TabIndex = 21;
            // 
            // m_LabelLorvaDexHouseCode
            // 
            this.m_LabelLorvaDexHouseCode.AutoSize = true;
            this.m_LabelLorvaDexHouseCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLorvaDexHouseCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLorvaDexHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLorvaDexHouseCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelLorvaDexHouseCode.Location = new System.Drawing.Point(6, 195);
            this.m_LabelLorvaDexHouseCode.Name = "m_LabelLorvaDexHouseCode";
            this.m_LabelLorvaDexHouseCode.Size = new System.Drawing.Size(65, 13);
            this.m_LabelLorvaDexHouseCode.TabIndex = 18;
            this.m_LabelLorvaDexHouseCode.Text = "House Code";
            // 
            // m_LabelLorvaDexCompany
            // 
            this.m_LabelLorvaDexCompany.AutoSize = true;
            this.m_LabelLorvaDexCompany.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLorvaDexCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLorvaDexCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLorvaDexCompany.ForeColor = System.Drawing.Color.Black;
            this.m_LabelLorvaDexCompany.Location = new System.Drawing.Point(5, 45);
            this.m_LabelLorvaDexCompany.Name = "m_LabelLorvaDexCompany";
            this.m_LabelLorvaDexCompany.Size = new System.Drawing.Size(52, 13);
            this.m_LabelLorvaDexCompany.TabIndex = 10;
            this.m_LabelLorvaDexCompany.Text = "Company";
            // 
            // m_LabelLorvaDexCategory
            // 
            this.m_LabelLorvaDexCategory.AutoSize = true;
            this.m_LabelLorvaDexCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLorvaDexCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLorvaDexCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLorvaDexCategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelLorvaDexCategory.Location = new System.Drawing.Point(5, 75);
            this.m_LabelLorvaDexCategory.Name = "m_LabelLorvaDexCategory";
            this.m_LabelLorvaDexCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelLorvaDexCategory.TabIndex = 12;
            this.m_LabelLorvaDexCategory.Text = "Category";
            // 
            // m_LabelLorvaDexSubCategory
            // 
            this.m_LabelLorvaDexSubCategory.AutoSize = true;
            this.m_LabelLorvaDexSubCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLorvaDexSubCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLorvaDexSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLorvaDexSubCategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelLorvaDexSubCategory.Location = new System.Drawing.Point(6, 135);
            this.m_LabelLorvaDexSubCategory.Name = "m_LabelLorvaDexSubCategory";
            this.m_LabelLorvaDexSubCategory.Size = new System.Drawing.Size(73, 13);
            this.m_LabelLorvaDexSubCategory.TabIndex = 14;
            this.m_LabelLorvaDexSubCategory.Text = "Sub Category";
            this.m_LabelLorvaDexSubCategory.Visible = false;
            // 
            // m_ComboTickerCompany
            // 
            this.m_ComboTickerCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTickerCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboTickerCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTickerCompany.FormattingEnabled = true;
            this.m_ComboTickerCompany.Location = new System.Drawing.Point(76, 42);
            this.m_ComboTickerCompany.Name = "m_ComboTickerCompany";
            this.m_ComboTickerCompany.Size = new System.Drawing.Size(172, 21);
            this.m_ComboTickerCompany.TabIndex = 11;
            // 
            // m_TxtBoxCategoryDetails
            // 
            this.m_TxtBoxCategoryDetails.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCategoryDetails.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCategoryDetails.ForeColor = System.Drawing.Color.Black;
            this.m_TxtBoxCategoryDetails.Location = new System.Drawing.Point(76, 70);
            this.m_TxtBoxCategoryDetails.Multiline = true;
            this.m_TxtBoxCategoryDetails.Name = "m_TxtBoxCategoryDetails";
            this.m_TxtBoxCategoryDetails.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_TxtBoxCategoryDetails.Size = new System.Drawing.Size(172, 58);
            this.m_TxtBoxCategoryDetails.TabIndex = 24;
            // 
            // m_ComboTickerHouseCode
            // 
            this.m_ComboTickerHouseCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTickerHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboTickerHouseCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTickerHouseCode.FormattingEnabled = true;
            this.m_ComboTickerHouseCode.Location = new System.Drawing.Point(77, 192);
            this.m_ComboTickerHouseCode.Name = "m_ComboTickerHouseCode";
            this.m_ComboTickerHouseCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboTickerHouseCode.TabIndex = 19;
            // 
            // m_LabelLorvadexSectorCode
            // 
            this.m_LabelLorvadexSectorCode.AutoSize = true;
            this.m_LabelLorvadexSectorCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLorvadexSectorCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLorvadexSectorCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLorvadexSectorCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelLorvadexSectorCode.Location = new System.Drawing.Point(4, 166);
            this.m_LabelLorvadexSectorCode.Name = "m_LabelLorvadexSectorCode";
            this.m_LabelLorvadexSectorCode.Size = new System.Drawing.Size(66, 13);
            this.m_LabelLorvadexSectorCode.TabIndex = 16;
            this.m_LabelLorvadexSectorCode.Text = "Sector Code";
            // 
            // m_ComboTickerSectorCode
            // 
            this.m_ComboTickerSectorCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboTickerSectorCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboTickerSectorCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboTickerSectorCode.FormattingEnabled = true;
            this.m_ComboTickerSectorCode.Location = new System.Drawing.Point(77, 164);
            this.m_ComboTickerSectorCode.Name = "m_ComboTickerSectorCode";
            this.m_ComboTickerSectorCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboTickerSectorCode.TabIndex = 17;
            // 
            // m_GroupBoxBSENewsFilter
            // 
            this.m_GroupBoxBSENewsFilter.Controls.Add(this.m_LabelBSENewsCategory);
            this.m_GroupBoxBSENewsFilter.Controls.Add(this.m_ComboBSENEWSCategory);
            this.m_GroupBoxBSENewsFilter.Location = new System.Drawing.Point(13, 3);
            this.m_GroupBoxBSENewsFilter.Name = "m_GroupBoxBSENewsFilter";
            this.m_GroupBoxBSENewsFilter.Size = new System.Drawing.Size(248, 54);
            this.m_GroupBoxBSENewsFilter.TabIndex = 13;
            this.m_GroupBoxBSENewsFilter.TabStop = false;
            // 
            // m_LabelBSENewsCategory
            // 
            this.m_LabelBSENewsCategory.AutoSize = true;
            this.m_LabelBSENewsCategory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelBSENewsCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelBSENewsCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelBSENewsCategory.Location = new System.Drawing.Point(11, 11);
            this.m_LabelBSENewsCategory.Name = "m_LabelBSENewsCategory";
            this.m_LabelBSENewsCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelBSENewsCategory.TabIndex = 8;
            this.m_LabelBSENewsCategory.Text = "Category";
            // 
            // m_ComboBSENEWSCategory
            // 
            this.m_ComboBSENEWSCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBSENEWSCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBSENEWSCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBSENEWSCategory.FormattingEnabled = true;
            this.m_ComboBSENEWSCategory.Location = new System.Drawing.Point(52, 28);
            this.m_ComboBSENEWSCategory.Name = "m_ComboBSENEWSCategory";
            this.m_ComboBSENEWSCategory.Size = new System.Drawing.Size(170, 21);
            this.m_ComboBSENEWSCategory.TabIndex = 10;
            // 
            // m_GroupBoxPTINewsFilter
            // 
            this.m_GroupBoxPTINewsFilter.Controls.Add(this.m_ComboPTICategory);
            this.m_GroupBoxPTINewsFilter.Controls.Add(this.m_LabelPTICategory);
            this.m_GroupBoxPTINewsFilter.Location = new System.Drawing.Point(13, 7);
            this.m_GroupBoxPTINewsFilter.Name = "m_GroupBoxPTINewsFilter";
            this.m_GroupBoxPTINewsFilter.Size = new System.Drawing.Size(255, 75);
            this.m_GroupBoxPTINewsFilter.TabIndex = 8;
            this.m_GroupBoxPTINewsFilter.TabStop = false;
            // 
            // m_ComboPTICategory
            // 
            this.m_ComboPTICategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboPTICategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboPTICategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboPTICategory.FormattingEnabled = true;
            this.m_ComboPTICategory.Location = new System.Drawing.Point(44, 41);
            this.m_ComboPTICategory.Name = "m_ComboPTICategory";
            this.m_ComboPTICategory.Size = new System.Drawing.Size(170, 21);
            this.m_ComboPTICategory.TabIndex = 13;
            // 
            // m_LabelPTICategory
            // 
            this.m_LabelPTICategory.AutoSize = true;
            this.m_LabelPTICategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelPTICategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPTICategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelPTICategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelPTICategory.Location = new System.Drawing.Point(8, 20);
            this.m_LabelPTICategory.Name = "m_LabelPTICategory";
            this.m_LabelPTICategory.Size = new System.Drawing.Size(55, 13);
            this.m_LabelPTICategory.TabIndex = 12;
            this.m_LabelPTICategory.Text = "Category ";
            // 
            // m_GroupBoxAgriNewsFilter
            // 
            this.m_GroupBoxAgriNewsFilter.Controls.Add(this.m_LabelAgriCategory);
            this.m_GroupBoxAgriNewsFilter.Controls.Add(this.m_LabelAgriSubCategory);
            this.m_GroupBoxAgriNewsFilter.Controls.Add(this.m_ComboAgriSubCategory);
            this.m_GroupBoxAgriNewsFilter.Controls.Add(this.m_ComboAgriCategory);
            this.m_GroupBoxAgriNewsFilter.Location = new System.Drawing.Point(13, 7);
            this.m_GroupBoxAgriNewsFilter.Name = "m_GroupBoxAgriNewsFilter";
            this.m_GroupBoxAgriNewsFilter.Size = new System.Drawing.Size(255, 114);
            this.m_GroupBoxAgriNewsFilter.TabIndex = 12;
            this.m_GroupBoxAgriNewsFilter.TabStop = false;
            // 
            // m_LabelAgriCategory
            // 
            this.m_LabelAgriCategory.AutoSize = true;
            this.m_LabelAgriCategory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelAgriCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAgriCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAgriCategory.Location = new System.Drawing.Point(11, 11);
            this.m_LabelAgriCategory.Name = "m_LabelAgriCategory";
            this.m_LabelAgriCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelAgriCategory.TabIndex = 8;
            this.m_LabelAgriCategory.Text = "Category";
            // 
            // m_LabelAgriSubCategory
            // 
            this.m_LabelAgriSubCategory.AutoSize = true;
            this.m_LabelAgriSubCategory.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelAgriSubCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAgriSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAgriSubCategory.Location = new System.Drawing.Point(11, 55);
            this.m_LabelAgriSubCategory.Name = "m_LabelAgriSubCategory";
            this.m_LabelAgriSubCategory.Size = new System.Drawing.Size(73, 13);
            this.m_LabelAgriSubCategory.TabIndex = 9;
            this.m_LabelAgriSubCategory.Text = "Sub Category";
            // 
            // m_ComboAgriSubCategory
            // 
            this.m_ComboAgriSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboAgriSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboAgriSubCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboAgriSubCategory.FormattingEnabled = true;
            this.m_ComboAgriSubCategory.Location = new System.Drawing.Point(52, 71);
            this.m_ComboAgriSubCategory.Name = "m_ComboAgriSubCategory";
            this.m_ComboAgriSubCategory.Size = new System.Drawing.Size(170, 21);
            this.m_ComboAgriSubCategory.TabIndex = 11;
            // 
            // m_ComboAgriCategory
            // 
            this.m_ComboAgriCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboAgriCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboAgriCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboAgriCategory.FormattingEnabled = true;
            this.m_ComboAgriCategory.Location = new System.Drawing.Point(52, 28);
            this.m_ComboAgriCategory.Name = "m_ComboAgriCategory";
            this.m_ComboAgriCategory.Size = new System.Drawing.Size(170, 21);
            this.m_ComboAgriCategory.TabIndex = 10;
            this.m_ComboAgriCategory.SelectedIndexChanged += new System.EventHandler(this.m_ComboAgriCategory_SelectedIndexChanged);
            // 
            // m_GroupBoxDJNewsFilter
            // 
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJNewsCompanyCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJNewsCompanyCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJNewSubjectCategory);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJNewsType);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJNewsType);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJNewsSubjectCategory);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJRegion);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJStatisticCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJRegion);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJIndustryCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJIndustryCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJStatisticCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_LabelDJNewsSubjectCode);
            this.m_GroupBoxDJNewsFilter.Controls.Add(this.m_ComboDJNewsSubjectCode);
            this.m_GroupBoxDJNewsFilter.Location = new System.Drawing.Point(13, 4);
            this.m_GroupBoxDJNewsFilter.Name = "m_GroupBoxDJNewsFilter";
            this.m_GroupBoxDJNewsFilter.Size = new System.Drawing.Size(255, 275);
            this.m_GroupBoxDJNewsFilter.TabIndex = 12;
            this.m_GroupBoxDJNewsFilter.TabStop = false;
            // 
            // m_LabelDJNewsCompanyCode
            // 
            this.m_LabelDJNewsCompanyCode.AutoSize = true;
            this.m_LabelDJNewsCompanyCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJNewsCompanyCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJNewsCompanyCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJNewsCompanyCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJNewsCompanyCode.Location = new System.Drawing.Point(10, 237);
            this.m_LabelDJNewsCompanyCode.Name = "m_LabelDJNewsCompanyCode";
            this.m_LabelDJNewsCompanyCode.Size = new System.Drawing.Size(52, 13);
            this.m_LabelDJNewsCompanyCode.TabIndex = 12;
            this.m_LabelDJNewsCompanyCode.Text = "Company";
            // 
            // m_ComboDJNewsCompanyCode
            // 
            this.m_ComboDJNewsCompanyCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJNewsCompanyCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJNewsCompanyCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJNewsCompanyCode.FormattingEnabled = true;
            this.m_ComboDJNewsCompanyCode.Location = new System.Drawing.Point(55, 252);
            this.m_ComboDJNewsCompanyCode.Name = "m_ComboDJNewsCompanyCode";
            this.m_ComboDJNewsCompanyCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJNewsCompanyCode.TabIndex = 13;
            // 
            // m_LabelDJNewSubjectCategory
            // 
            this.m_LabelDJNewSubjectCategory.AutoSize = true;
            this.m_LabelDJNewSubjectCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJNewSubjectCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJNewSubjectCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJNewSubjectCategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJNewSubjectCategory.Location = new System.Drawing.Point(11, 85);
            this.m_LabelDJNewSubjectCategory.Name = "m_LabelDJNewSubjectCategory";
            this.m_LabelDJNewSubjectCategory.Size = new System.Drawing.Size(148, 13);
            this.m_LabelDJNewSubjectCategory.TabIndex = 2;
            this.m_LabelDJNewSubjectCategory.Text = "News Subject Category Code";
            // 
            // m_ComboDJNewsType
            // 
            this.m_ComboDJNewsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJNewsType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJNewsType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJNewsType.FormattingEnabled = true;
            this.m_ComboDJNewsType.Location = new System.Drawing.Point(58, 23);
            this.m_ComboDJNewsType.Name = "m_ComboDJNewsType";
            this.m_ComboDJNewsType.Size = new System.Drawing.Size(170, 21);
            this.m_ComboDJNewsType.TabIndex = 11;
            // 
            // m_LabelDJNewsType
            // 
            this.m_LabelDJNewsType.AutoSize = true;
            this.m_LabelDJNewsType.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJNewsType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJNewsType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJNewsType.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJNewsType.Location = new System.Drawing.Point(11, 9);
            this.m_LabelDJNewsType.Name = "m_LabelDJNewsType";
            this.m_LabelDJNewsType.Size = new System.Drawing.Size(60, 13);
            this.m_LabelDJNewsType.TabIndex = 10;
            this.m_LabelDJNewsType.Text = "News Type";
            // 
            // m_ComboDJNewsSubjectCategory
            // 
            this.m_ComboDJNewsSubjectCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJNewsSubjectCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJNewsSubjectCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJNewsSubjectCategory.FormattingEnabled = true;
            this.m_ComboDJNewsSubjectCategory.Location = new System.Drawing.Point(56, 101);
            this.m_ComboDJNewsSubjectCategory.Name = "m_ComboDJNewsSubjectCategory";
            this.m_ComboDJNewsSubjectCategory.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJNewsSubjectCategory.TabIndex = 3;
            // 
            // m_LabelDJRegion
            // 
            this.m_LabelDJRegion.AutoSize = true;
            this.m_LabelDJRegion.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJRegion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJRegion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJRegion.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJRegion.Location = new System.Drawing.Point(11, 163);
            this.m_LabelDJRegion.Name = "m_LabelDJRegion";
            this.m_LabelDJRegion.Size = new System.Drawing.Size(68, 13);
            this.m_LabelDJRegion.TabIndex = 6;
            this.m_LabelDJRegion.Text = "Region Code";
            // 
            // m_LabelDJStatisticCode
            // 
            this.m_LabelDJStatisticCode.AutoSize = true;
            this.m_LabelDJStatisticCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJStatisticCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJStatisticCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJStatisticCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJStatisticCode.Location = new System.Drawing.Point(11, 124);
            this.m_LabelDJStatisticCode.Name = "m_LabelDJStatisticCode";
            this.m_LabelDJStatisticCode.Size = new System.Drawing.Size(73, 13);
            this.m_LabelDJStatisticCode.TabIndex = 4;
            this.m_LabelDJStatisticCode.Text = "Statistic Code";
            // 
            // m_ComboDJRegion
            // 
            this.m_ComboDJRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJRegion.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJRegion.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJRegion.FormattingEnabled = true;
            this.m_ComboDJRegion.Location = new System.Drawing.Point(56, 178);
            this.m_ComboDJRegion.Name = "m_ComboDJRegion";
            this.m_ComboDJRegion.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJRegion.TabIndex = 7;
            // 
            // m_LabelDJIndustryCode
            // 
            this.m_LabelDJIndustryCode.AutoSize = true;
            this.m_LabelDJIndustryCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJIndustryCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJIndustryCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJIndustryCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJIndustryCode.Location = new System.Drawing.Point(11, 46);
            this.m_LabelDJIndustryCode.Name = "m_LabelDJIndustryCode";
            this.m_LabelDJIndustryCode.Size = new System.Drawing.Size(76, 13);
            this.m_LabelDJIndustryCode.TabIndex = 0;
            this.m_LabelDJIndustryCode.Text = "Industry Code";
            // 
            // m_ComboDJIndustryCode
            // 
            this.m_ComboDJIndustryCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJIndustryCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJIndustryCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJIndustryCode.FormattingEnabled = true;
            this.m_ComboDJIndustryCode.Location = new System.Drawing.Point(56, 62);
            this.m_ComboDJIndustryCode.Name = "m_ComboDJIndustryCode";
            this.m_ComboDJIndustryCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJIndustryCode.TabIndex = 1;
            // 
            // m_ComboDJStatisticCode
            // 
            this.m_ComboDJStatisticCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJStatisticCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJStatisticCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJStatisticCode.FormattingEnabled = true;
            this.m_ComboDJStatisticCode.Location = new System.Drawing.Point(56, 139);
            this.m_ComboDJStatisticCode.Name = "m_ComboDJStatisticCode";
            this.m_ComboDJStatisticCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJStatisticCode.TabIndex = 5;
            // 
            // m_LabelDJNewsSubjectCode
            // 
            this.m_LabelDJNewsSubjectCode.AutoSize = true;
            this.m_LabelDJNewsSubjectCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDJNewsSubjectCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDJNewsSubjectCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelDJNewsSubjectCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelDJNewsSubjectCode.Location = new System.Drawing.Point(11, 201);
            this.m_LabelDJNewsSubjectCode.Name = "m_LabelDJNewsSubjectCode";
            this.m_LabelDJNewsSubjectCode.Size = new System.Drawing.Size(100, 13);
            this.m_LabelDJNewsSubjectCode.TabIndex = 8;
            this.m_LabelDJNewsSubjectCode.Text = "News Subject Code";
            // 
            // m_ComboDJNewsSubjectCode
            // 
            this.m_ComboDJNewsSubjectCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboDJNewsSubjectCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboDJNewsSubjectCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboDJNewsSubjectCode.FormattingEnabled = true;
            this.m_ComboDJNewsSubjectCode.Location = new System.Drawing.Point(56, 216);
            this.m_ComboDJNewsSubjectCode.Name = "m_ComboDJNewsSubjectCode";
            this.m_ComboDJNewsSubjectCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboDJNewsSubjectCode.TabIndex = 9;
            // 
            // m_GroupBoxAll
            // 
            this.m_GroupBoxAll.Controls.Add(this.m_LabelAllNewsCategories);
            this.m_GroupBoxAll.Controls.Add(this.m_BtnAllNewsClear);
            this.m_GroupBoxAll.Controls.Add(this.m_BtnAllNewsCategories);
            this.m_GroupBoxAll.Controls.Add(this.m_TxtBoxAllNewsCategories);
            this.m_GroupBoxAll.Controls.Add(this.m_LabelAllNewsCategory);
            this.m_GroupBoxAll.Location = new System.Drawing.Point(4, 11);
            this.m_GroupBoxAll.Name = "m_GroupBoxAll";
            this.m_GroupBoxAll.Size = new System.Drawing.Size(245, 114);
            this.m_GroupBoxAll.TabIndex = 34;
            this.m_GroupBoxAll.TabStop = false;
            // 
            // m_LabelAllNewsCategories
            // 
            this.m_LabelAllNewsCategories.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAllNewsCategories.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAllNewsCategories.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAllNewsCategories.ForeColor = System.Drawing.Color.Black;
            this.m_LabelAllNewsCategories.Location = new System.Drawing.Point(22, 85);
            this.m_LabelAllNewsCategories.Name = "m_LabelAllNewsCategories";
            this.m_LabelAllNewsCategories.Size = new System.Drawing.Size(98, 15);
            this.m_LabelAllNewsCategories.TabIndex = 33;
            this.m_LabelAllNewsCategories.Text = "(e.g. T/FLS T/FLR)";
            // 
            // m_BtnAllNewsClear
            // 
            this.m_BtnAllNewsClear.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnAllNewsClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAllNewsClear.Location = new System.Drawing.Point(120, 79);
            this.m_BtnAllNewsClear.Name = "m_BtnAllNewsClear";
            this.m_BtnAllNewsClear.Size = new System.Drawing.Size(46, 25);
            this.m_BtnAllNewsClear.TabIndex = 32;
            this.m_BtnAllNewsClear.Text = "Clear";
            this.m_BtnAllNewsClear.UseVisualStyleBackColor = true;
            this.m_BtnAllNewsClear.Click += new System.EventHandler(this.m_BtnAllNewsClear_Click);
            // 
            // m_BtnAllNewsCategories
            // 
            this.m_BtnAllNewsCategories.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnAllNewsCategories.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnAllNewsCategories.Location = new System.Drawing.Point(172, 79);
            this.m_BtnAllNewsCategories.Name = "m_BtnAllNewsCategories";
            this.m_BtnAllNewsCategories.Size = new System.Drawing.Size(64, 25);
            this.m_BtnAllNewsCategories.TabIndex = 31;
            this.m_BtnAllNewsCategories.Text = "Search";
            this.m_BtnAllNewsCategories.UseVisualStyleBackColor = true;
            this.m_BtnAllNewsCategories.Click += new System.EventHandler(this.m_BtnAllNewsCategories_Click);
            // 
            // m_TxtBoxAllNewsCategories
            // 
            this.m_TxtBoxAllNewsCategories.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxAllNewsCategories.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxAllNewsCategories.ForeColor = System.Drawing.Color.Black;
            this.m_TxtBoxAllNewsCategories.Location = new System.Drawing.Point(64, 19);
            this.m_TxtBoxAllNewsCategories.Multiline = true;
            this.m_TxtBoxAllNewsCategories.Name = "m_TxtBoxAllNewsCategories";
            this.m_TxtBoxAllNewsCategories.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_TxtBoxAllNewsCategories.Size = new System.Drawing.Size(172, 58);
            this.m_TxtBoxAllNewsCategories.TabIndex = 30;
            // 
            // m_LabelAllNewsCategory
            // 
            this.m_LabelAllNewsCategory.AutoSize = true;
            this.m_LabelAllNewsCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAllNewsCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAllNewsCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAllNewsCategory.ForeColor = System.Drawing.Color.Black;
            this.m_LabelAllNewsCategory.Location = new System.Drawing.Point(6, 16);
            this.m_LabelAllNewsCategory.Name = "m_LabelAllNewsCategory";
            this.m_LabelAllNewsCategory.Size = new System.Drawing.Size(52, 13);
            this.m_LabelAllNewsCategory.TabIndex = 12;
            this.m_LabelAllNewsCategory.Text = "Category";
            // 
            // m_TabPageDate
            // 
            this.m_TabPageDate.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageDate.Controls.Add(this.m_GroupBoxDateSetting);
            this.m_TabPageDate.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageDate.Name = "m_TabPageDate";
            this.m_TabPageDate.Size = new System.Drawing.Size(266, 284);
            this.m_TabPageDate.TabIndex = 3;
            this.m_TabPageDate.Text = "Date Range";
            // 
            // m_GroupBoxDateSetting
            // 
            this.m_GroupBoxDateSetting.Controls.Add(this.m_BtnFromDate);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_ComboSelectPeriod);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_RdBtnSelectPeriod);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_RdBtnEnterDate);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_BtnToDate);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_TxtBoxToDate);
            this.m_GroupBoxDateSetting.Controls.Add(this.m_TxtBoxFromDate);
            this.m_GroupBoxDateSetting.Location = new System.Drawing.Point(0, 0);
            this.m_GroupBoxDateSetting.Name = "m_GroupBoxDateSetting";
            this.m_GroupBoxDateSetting.Size = new System.Drawing.Size(255, 116);
            this.m_GroupBoxDateSetting.TabIndex = 27;
            this.m_GroupBoxDateSetting.TabStop = false;
            // 
            // m_BtnFromDate
            // 
            this.m_BtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnFromDate.Location = new System.Drawing.Point(113, 79);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(19, 22);
            this.m_BtnFromDate.TabIndex = 4;
            this.m_ToolTipNewsFilterTab.SetToolTip(this.m_BtnFromDate, "Select From Date.");
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            // 
            // m_ComboSelectPeriod
            // 
            this.m_ComboSelectPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSelectPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboSelectPeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSelectPeriod.FormattingEnabled = true;
            this.m_ComboSelectPeriod.Location = new System.Drawing.Point(49, 35);
            this.m_ComboSelectPeriod.Name = "m_ComboSelectPeriod";
            this.m_ComboSelectPeriod.Size = new System.Drawing.Size(153, 21);
            this.m_ComboSelectPeriod.TabIndex = 1;
            // 
            // m_RdBtnSelectPeriod
            // 
            this.m_RdBtnSelectPeriod.AutoSize = true;
            this.m_RdBtnSelectPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnSelectPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RdBtnSelectPeriod.ForeColor = System.Drawing.Color.Black;
            this.m_RdBtnSelectPeriod.Location = new System.Drawing.Point(5, 11);
            this.m_RdBtnSelectPeriod.Name = "m_RdBtnSelectPeriod";
            this.m_RdBtnSelectPeriod.Size = new System.Drawing.Size(86, 17);
            this.m_RdBtnSelectPeriod.TabIndex = 0;
            this.m_RdBtnSelectPeriod.TabStop = true;
            this.m_RdBtnSelectPeriod.Text = "Select Period";
            this.m_RdBtnSelectPeriod.UseVisualStyleBackColor = true;
            this.m_RdBtnSelectPeriod.CheckedChanged += new System.EventHandler(this.m_RdBtnSelectPeriod_CheckedChanged);
            // 
            // m_RdBtnEnterDate
            // 
            this.m_RdBtnEnterDate.AutoSize = true;
            this.m_RdBtnEnterDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnEnterDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RdBtnEnterDate.ForeColor = System.Drawing.Color.Black;
            this.m_RdBtnEnterDate.Location = new System.Drawing.Point(5, 56);
            this.m_RdBtnEnterDate.Name = "m_RdBtnEnterDate";
            this.m_RdBtnEnterDate.Size = new System.Drawing.Size(138, 17);
            this.m_RdBtnEnterDate.TabIndex = 2;
            this.m_RdBtnEnterDate.TabStop = true;
            this.m_RdBtnEnterDate.Text = "Enter Date(DDMMYYYY)";
            this.m_RdBtnEnterDate.UseVisualStyleBackColor = true;
            // 
            // m_BtnToDate
            // 
            this.m_BtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnToDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnToDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnToDate.Location = new System.Drawing.Point(203, 79);
            this.m_BtnToDate.Name = "m_BtnToDate";
            this.m_BtnToDate.Size = new System.Drawing.Size(19, 22);
            this.m_BtnToDate.TabIndex = 6;
            this.m_ToolTipNewsFilterTab.SetToolTip(this.m_BtnToDate, "Select To Date.");
            this.m_BtnToDate.UseVisualStyleBackColor = true;
            this.m_BtnToDate.Click += new System.EventHandler(this.m_BtnToDate_Click);
            // 
            // m_TxtBoxToDate
            // 
            this.m_TxtBoxToDate.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxToDate.Location = new System.Drawing.Point(139, 80);
            this.m_TxtBoxToDate.Name = "m_TxtBoxToDate";
            this.m_TxtBoxToDate.ReadOnly = true;
            this.m_TxtBoxToDate.Size = new System.Drawing.Size(63, 21);
            this.m_TxtBoxToDate.TabIndex = 5;
            // 
            // m_TxtBoxFromDate
            // 
            this.m_TxtBoxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFromDate.Location = new System.Drawing.Point(49, 79);
            this.m_TxtBoxFromDate.Name = "m_TxtBoxFromDate";
            this.m_TxtBoxFromDate.ReadOnly = true;
            this.m_TxtBoxFromDate.Size = new System.Drawing.Size(63, 21);
            this.m_TxtBoxFromDate.TabIndex = 3;
            // 
            // m_TabPageFont
            // 
            this.m_TabPageFont.BackColor = System.Drawing.SystemColors.Control;
            this.m_TabPageFont.Controls.Add(this.m_GroupBoxSpecialNews);
            this.m_TabPageFont.Controls.Add(this.m_GroupBoxFlashNews);
            this.m_TabPageFont.Controls.Add(this.m_GroupBoxNewsHeadline);
            this.m_TabPageFont.Controls.Add(this.m_GroupBoxNewsBackgroundSetting);
            this.m_TabPageFont.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageFont.Name = "m_TabPageFont";
            this.m_TabPageFont.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageFont.Size = new System.Drawing.Size(266, 284);
            this.m_TabPageFont.TabIndex = 1;
            this.m_TabPageFont.Text = "Font";
            // 
            // m_GroupBoxSpecialNews
            // 
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_BtnSpecialNewsBackColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_BtnSpecialNewsFontColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_LabelSpecialNewsBackColor);
            this.m_GroupBoxSpecialNews.Controls.Add(this.m_LabelSpecialNewsFontColor);
            this.m_GroupBoxSpecialNews.Location = new System.Drawing.Point(129, 164);
            this.m_GroupBoxSpecialNews.Name = "m_GroupBoxSpecialNews";
            this.m_GroupBoxSpecialNews.Size = new System.Drawing.Size(125, 92);
            this.m_GroupBoxSpecialNews.TabIndex = 3;
            this.m_GroupBoxSpecialNews.TabStop = false;
            this.m_GroupBoxSpecialNews.Text = "Special News Setting";
            // 
            // m_BtnSpecialNewsBackColor
            // 
            this.m_BtnSpecialNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialNewsBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnSpecialNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialNewsBackColor.Location = new System.Drawing.Point(73, 52);
            this.m_BtnSpecialNewsBackColor.Name = "m_BtnSpecialNewsBackColor";
            this.m_BtnSpecialNewsBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialNewsBackColor.TabIndex = 22;
            this.m_BtnSpecialNewsBackColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialNewsBackColor.Click += new System.EventHandler(this.m_BtnSpecialNewsOddColor_Click);
            // 
            // m_BtnSpecialNewsFontColor
            // 
            this.m_BtnSpecialNewsFontColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSpecialNewsFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnSpecialNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSpecialNewsFontColor.Location = new System.Drawing.Point(73, 25);
            this.m_BtnSpecialNewsFontColor.Name = "m_BtnSpecialNewsFontColor";
            this.m_BtnSpecialNewsFontColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnSpecialNewsFontColor.TabIndex = 20;
            this.m_BtnSpecialNewsFontColor.UseVisualStyleBackColor = true;
            this.m_BtnSpecialNewsFontColor.Click += new System.EventHandler(this.m_BtnSpecialNewsEvenColor_Click);
            // 
            // m_LabelSpecialNewsBackColor
            // 
            this.m_LabelSpecialNewsBackColor.AutoSize = true;
            this.m_LabelSpecialNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSpecialNewsBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialNewsBackColor.Location = new System.Drawing.Point(13, 55);
            this.m_LabelSpecialNewsBackColor.Name = "m_LabelSpecialNewsBackColor";
            this.m_LabelSpecialNewsBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialNewsBackColor.TabIndex = 21;
            this.m_LabelSpecialNewsBackColor.Text = "Back Color";
            // 
            // m_LabelSpecialNewsFontColor
            // 
            this.m_LabelSpecialNewsFontColor.AutoSize = true;
            this.m_LabelSpecialNewsFontColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSpecialNewsFontColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSpecialNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelSpecialNewsFontColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelSpecialNewsFontColor.Location = new System.Drawing.Point(13, 27);
            this.m_LabelSpecialNewsFontColor.Name = "m_LabelSpecialNewsFontColor";
            this.m_LabelSpecialNewsFontColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelSpecialNewsFontColor.TabIndex = 19;
            this.m_LabelSpecialNewsFontColor.Text = "Font Color";
            // 
            // m_GroupBoxFlashNews
            // 
            this.m_GroupBoxFlashNews.Controls.Add(this.m_BtnFlashNewsBackColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_BtnFlashNewsFontColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_LabelFlashNewsBackColor);
            this.m_GroupBoxFlashNews.Controls.Add(this.m_LabelFlashNewsForeColor);
            this.m_GroupBoxFlashNews.Location = new System.Drawing.Point(1, 164);
            this.m_GroupBoxFlashNews.Name = "m_GroupBoxFlashNews";
            this.m_GroupBoxFlashNews.Size = new System.Drawing.Size(125, 92);
            this.m_GroupBoxFlashNews.TabIndex = 2;
            this.m_GroupBoxFlashNews.TabStop = false;
            this.m_GroupBoxFlashNews.Text = "Flash News Setting";
            // 
            // m_BtnFlashNewsBackColor
            // 
            this.m_BtnFlashNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashNewsBackColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnFlashNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashNewsBackColor.Location = new System.Drawing.Point(63, 52);
            this.m_BtnFlashNewsBackColor.Name = "m_BtnFlashNewsBackColor";
            this.m_BtnFlashNewsBackColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashNewsBackColor.TabIndex = 18;
            this.m_BtnFlashNewsBackColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashNewsBackColor.Click += new System.EventHandler(this.m_BtnFlashNewsOddColor_Click);
            // 
            // m_BtnFlashNewsFontColor
            // 
            this.m_BtnFlashNewsFontColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFlashNewsFontColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnFlashNewsFontColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFlashNewsFontColor.Location = new System.Drawing.Point(63, 23);
            this.m_BtnFlashNewsFontColor.Name = "m_BtnFlashNewsFontColor";
            this.m_BtnFlashNewsFontColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnFlashNewsFontColor.TabIndex = 16;
            this.m_BtnFlashNewsFontColor.UseVisualStyleBackColor = true;
            this.m_BtnFlashNewsFontColor.Click += new System.EventHandler(this.m_BtnFlashNewsEvenColor_Click);
            // 
            // m_LabelFlashNewsBackColor
            // 
            this.m_LabelFlashNewsBackColor.AutoSize = true;
            this.m_LabelFlashNewsBackColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelFlashNewsBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashNewsBackColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashNewsBackColor.Location = new System.Drawing.Point(5, 55);
            this.m_LabelFlashNewsBackColor.Name = "m_LabelFlashNewsBackColor";
            this.m_LabelFlashNewsBackColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashNewsBackColor.TabIndex = 17;
            this.m_LabelFlashNewsBackColor.Text = "Back Color";
            // 
            // m_LabelFlashNewsForeColor
            // 
            this.m_LabelFlashNewsForeColor.AutoSize = true;
            this.m_LabelFlashNewsForeColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelFlashNewsForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelFlashNewsForeColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelFlashNewsForeColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelFlashNewsForeColor.Location = new System.Drawing.Point(5, 25);
            this.m_LabelFlashNewsForeColor.Name = "m_LabelFlashNewsForeColor";
            this.m_LabelFlashNewsForeColor.Size = new System.Drawing.Size(57, 13);
            this.m_LabelFlashNewsForeColor.TabIndex = 15;
            this.m_LabelFlashNewsForeColor.Text = "Font Color";
            // 
            // m_GroupBoxNewsHeadline
            // 
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_GroupBoxForeColorSetting);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ComboFontName);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineSize);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_DomainUpDownFontSize);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_LabelHeadlineName);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ChkBoxFontBold);
            this.m_GroupBoxNewsHeadline.Controls.Add(this.m_ChkBoxItalicFont);
            this.m_GroupBoxNewsHeadline.Location = new System.Drawing.Point(0, 0);
            this.m_GroupBoxNewsHeadline.Name = "m_GroupBoxNewsHeadline";
            this.m_GroupBoxNewsHeadline.Size = new System.Drawing.Size(255, 112);
            this.m_GroupBoxNewsHeadline.TabIndex = 0;
            this.m_GroupBoxNewsHeadline.TabStop = false;
            this.m_GroupBoxNewsHeadline.Text = "Headline Setting";
            // 
            // m_GroupBoxForeColorSetting
            // 
            this.m_GroupBoxForeColorSetting.Controls.Add(this.m_BtnNewsHeadlineOddColor);
            this.m_GroupBoxForeColorSetting.Controls.Add(this.m_LabelHeadlineEvenColour);
            this.m_GroupBoxForeColorSetting.Controls.Add(this.m_LabelHeadlineOddColour);
            this.m_GroupBoxForeColorSetting.Controls.Add(this.m_BtnNewsHeadlineEvenColor);
            this.m_GroupBoxForeColorSetting.Location = new System.Drawing.Point(2, 62);
            this.m_GroupBoxForeColorSetting.Name = "m_GroupBoxForeColorSetting";
            this.m_GroupBoxForeColorSetting.Size = new System.Drawing.Size(249, 47);
            this.m_GroupBoxForeColorSetting.TabIndex = 8;
            this.m_GroupBoxForeColorSetting.TabStop = false;
            this.m_GroupBoxForeColorSetting.Text = "ForeColor  Setting";
            // 
            // m_BtnNewsHeadlineOddColor
            // 
            this.m_BtnNewsHeadlineOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsHeadlineOddColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnNewsHeadlineOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsHeadlineOddColor.Location = new System.Drawing.Point(204, 18);
            this.m_BtnNewsHeadlineOddColor.Name = "m_BtnNewsHeadlineOddColor";
            this.m_BtnNewsHeadlineOddColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsHeadlineOddColor.TabIndex = 10;
            this.m_BtnNewsHeadlineOddColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsHeadlineOddColor.Click += new System.EventHandler(this.m_BtnNewsHeadlineOddColor_Click);
            // 
            // m_LabelHeadlineEvenColour
            // 
            this.m_LabelHeadlineEvenColour.AutoSize = true;
            this.m_LabelHeadlineEvenColour.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineEvenColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineEvenColour.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineEvenColour.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineEvenColour.Location = new System.Drawing.Point(3, 23);
            this.m_LabelHeadlineEvenColour.Name = "m_LabelHeadlineEvenColour";
            this.m_LabelHeadlineEvenColour.Size = new System.Drawing.Size(55, 13);
            this.m_LabelHeadlineEvenColour.TabIndex = 7;
            this.m_LabelHeadlineEvenColour.Text = "Even Row";
            // 
            // m_LabelHeadlineOddColour
            // 
            this.m_LabelHeadlineOddColour.AutoSize = true;
            this.m_LabelHeadlineOddColour.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelHeadlineOddColour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineOddColour.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineOddColour.Location = new System.Drawing.Point(150, 22);
            this.m_LabelHeadlineOddColour.Name = "m_LabelHeadlineOddColour";
            this.m_LabelHeadlineOddColour.Size = new System.Drawing.Size(51, 13);
            this.m_LabelHeadlineOddColour.TabIndex = 9;
            this.m_LabelHeadlineOddColour.Text = "Odd Row";
            // 
            // m_BtnNewsHeadlineEvenColor
            // 
            this.m_BtnNewsHeadlineEvenColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsHeadlineEvenColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnNewsHeadlineEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsHeadlineEvenColor.Location = new System.Drawing.Point(61, 18);
            this.m_BtnNewsHeadlineEvenColor.Name = "m_BtnNewsHeadlineEvenColor";
            this.m_BtnNewsHeadlineEvenColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsHeadlineEvenColor.TabIndex = 8;
            this.m_BtnNewsHeadlineEvenColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsHeadlineEvenColor.Click += new System.EventHandler(this.m_BtnNewsHeadlineEvenColor_Click);
            // 
            // m_ComboFontName
            // 
            this.m_ComboFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboFontName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboFontName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboFontName.FormattingEnabled = true;
            this.m_ComboFontName.Location = new System.Drawing.Point(47, 16);
            this.m_ComboFontName.Name = "m_ComboFontName";
            this.m_ComboFontName.Size = new System.Drawing.Size(127, 21);
            this.m_ComboFontName.TabIndex = 2;
            // 
            // m_LabelHeadlineSize
            // 
            this.m_LabelHeadlineSize.AutoSize = true;
            this.m_LabelHeadlineSize.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineSize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineSize.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineSize.Location = new System.Drawing.Point(180, 21);
            this.m_LabelHeadlineSize.Name = "m_LabelHeadlineSize";
            this.m_LabelHeadlineSize.Size = new System.Drawing.Size(33, 13);
            this.m_LabelHeadlineSize.TabIndex = 3;
            this.m_LabelHeadlineSize.Text = "Size :";
            // 
            // m_DomainUpDownFontSize
            // 
            this.m_DomainUpDownFontSize.BackColor = System.Drawing.Color.White;
            this.m_DomainUpDownFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_DomainUpDownFontSize.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_DomainUpDownFontSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_DomainUpDownFontSize.Location = new System.Drawing.Point(215, 18);
            this.m_DomainUpDownFontSize.Name = "m_DomainUpDownFontSize";
            this.m_DomainUpDownFontSize.ReadOnly = true;
            this.m_DomainUpDownFontSize.Size = new System.Drawing.Size(34, 21);
            this.m_DomainUpDownFontSize.TabIndex = 4;
            // 
            // m_LabelHeadlineName
            // 
            this.m_LabelHeadlineName.AutoSize = true;
            this.m_LabelHeadlineName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHeadlineName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHeadlineName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHeadlineName.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHeadlineName.Location = new System.Drawing.Point(5, 16);
            this.m_LabelHeadlineName.Name = "m_LabelHeadlineName";
            this.m_LabelHeadlineName.Size = new System.Drawing.Size(36, 13);
            this.m_LabelHeadlineName.TabIndex = 1;
            this.m_LabelHeadlineName.Text = "Font :";
            // 
            // m_ChkBoxFontBold
            // 
            this.m_ChkBoxFontBold.AutoSize = true;
            this.m_ChkBoxFontBold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxFontBold.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxFontBold.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxFontBold.Location = new System.Drawing.Point(47, 43);
            this.m_ChkBoxFontBold.Name = "m_ChkBoxFontBold";
            this.m_ChkBoxFontBold.Size = new System.Drawing.Size(43, 17);
            this.m_ChkBoxFontBold.TabIndex = 5;
            this.m_ChkBoxFontBold.Text = "Bold";
            this.m_ChkBoxFontBold.UseVisualStyleBackColor = true;
            // 
            // m_ChkBoxItalicFont
            // 
            this.m_ChkBoxItalicFont.AutoSize = true;
            this.m_ChkBoxItalicFont.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_ChkBoxItalicFont.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ChkBoxItalicFont.ForeColor = System.Drawing.Color.Black;
            this.m_ChkBoxItalicFont.Location = new System.Drawing.Point(96, 43);
            this.m_ChkBoxItalicFont.Name = "m_ChkBoxItalicFont";
            this.m_ChkBoxItalicFont.Size = new System.Drawing.Size(46, 17);
            this.m_ChkBoxItalicFont.TabIndex = 6;
            this.m_ChkBoxItalicFont.Text = "Italic";
            this.m_ChkBoxItalicFont.UseVisualStyleBackColor = true;
            this.m_ChkBoxItalicFont.Visible = false;
            // 
            // m_GroupBoxNewsBackgroundSetting
            // 
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_BtnNewsBackgroundOddColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_BtnNewsBackgroundEvenColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_LabelNewsBackgroundOddColor);
            this.m_GroupBoxNewsBackgroundSetting.Controls.Add(this.m_LabelNewsBackgroundEvenColor);
            this.m_GroupBoxNewsBackgroundSetting.Location = new System.Drawing.Point(0, 113);
            this.m_GroupBoxNewsBackgroundSetting.Name = "m_GroupBoxNewsBackgroundSetting";
            this.m_GroupBoxNewsBackgroundSetting.Size = new System.Drawing.Size(255, 49);
            this.m_GroupBoxNewsBackgroundSetting.TabIndex = 1;
            this.m_GroupBoxNewsBackgroundSetting.TabStop = false;
            this.m_GroupBoxNewsBackgroundSetting.Text = "Background Setting";
            // 
            // m_BtnNewsBackgroundOddColor
            // 
            this.m_BtnNewsBackgroundOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsBackgroundOddColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnNewsBackgroundOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsBackgroundOddColor.Location = new System.Drawing.Point(207, 14);
            this.m_BtnNewsBackgroundOddColor.Name = "m_BtnNewsBackgroundOddColor";
            this.m_BtnNewsBackgroundOddColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsBackgroundOddColor.TabIndex = 14;
            this.m_BtnNewsBackgroundOddColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsBackgroundOddColor.Click += new System.EventHandler(this.m_BtnNewsBackgroundOddColor_Click);
            // 
            // m_BtnNewsBackgroundEvenColor
            // 
            this.m_BtnNewsBackgroundEvenColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNewsBackgroundEvenColor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_BtnNewsBackgroundEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNewsBackgroundEvenColor.Location = new System.Drawing.Point(62, 14);
            this.m_BtnNewsBackgroundEvenColor.Name = "m_BtnNewsBackgroundEvenColor";
            this.m_BtnNewsBackgroundEvenColor.Size = new System.Drawing.Size(42, 20);
            this.m_BtnNewsBackgroundEvenColor.TabIndex = 12;
            this.m_BtnNewsBackgroundEvenColor.UseVisualStyleBackColor = true;
            this.m_BtnNewsBackgroundEvenColor.Click += new System.EventHandler(this.m_BtnNewsBackgroundEvenColor_Click);
            // 
            // m_LabelNewsBackgroundOddColor
            // 
            this.m_LabelNewsBackgroundOddColor.AutoSize = true;
            this.m_LabelNewsBackgroundOddColor.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNewsBackgroundOddColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsBackgroundOddColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelNewsBackgroundOddColor.Location = new System.Drawing.Point(151, 18);
            this.m_LabelNewsBackgroundOddColor.Name = "m_LabelNewsBackgroundOddColor";
            this.m_LabelNewsBackgroundOddColor.Size = new System.Drawing.Size(51, 13);
            this.m_LabelNewsBackgroundOddColor.TabIndex = 13;
            this.m_LabelNewsBackgroundOddColor.Text = "Odd Row";
            // 
            // m_LabelNewsBackgroundEvenColor
            // 
            this.m_LabelNewsBackgroundEvenColor.AutoSize = true;
            this.m_LabelNewsBackgroundEvenColor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelNewsBackgroundEvenColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNewsBackgroundEvenColor.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelNewsBackgroundEvenColor.ForeColor = System.Drawing.Color.Black;
            this.m_LabelNewsBackgroundEvenColor.Location = new System.Drawing.Point(5, 18);
            this.m_LabelNewsBackgroundEvenColor.Name = "m_LabelNewsBackgroundEvenColor";
            this.m_LabelNewsBackgroundEvenColor.Size = new System.Drawing.Size(55, 13);
            this.m_LabelNewsBackgroundEvenColor.TabIndex = 11;
            this.m_LabelNewsBackgroundEvenColor.Text = "Even Row";
            // 
            // m_lblHouseCode
            // 
            this.m_lblHouseCode.AutoSize = true;
            this.m_lblHouseCode.BackColor = System.Drawing.Color.Transparent;
            this.m_lblHouseCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblHouseCode.ForeColor = System.Drawing.Color.Black;
            this.m_lblHouseCode.Location = new System.Drawing.Point(1, 171);
            this.m_lblHouseCode.Name = "m_lblHouseCode";
            this.m_lblHouseCode.Size = new System.Drawing.Size(65, 13);
            this.m_lblHouseCode.TabIndex = 18;
            this.m_lblHouseCode.Text = "House Code";
            // 
            // m_lblCompany
            // 
            this.m_lblCompany.AutoSize = true;
            this.m_lblCompany.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCompany.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblCompany.ForeColor = System.Drawing.Color.Black;
            this.m_lblCompany.Location = new System.Drawing.Point(1, 16);
            this.m_lblCompany.Name = "m_lblCompany";
            this.m_lblCompany.Size = new System.Drawing.Size(52, 13);
            this.m_lblCompany.TabIndex = 10;
            this.m_lblCompany.Text = "Company";
            // 
            // m_lblcategory
            // 
            this.m_lblcategory.AutoSize = true;
            this.m_lblcategory.BackColor = System.Drawing.Color.Transparent;
            this.m_lblcategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblcategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblcategory.ForeColor = System.Drawing.Color.Black;
            this.m_lblcategory.Location = new System.Drawing.Point(1, 56);
            this.m_lblcategory.Name = "m_lblcategory";
            this.m_lblcategory.Size = new System.Drawing.Size(52, 13);
            this.m_lblcategory.TabIndex = 12;
            this.m_lblcategory.Text = "Category";
            // 
            // m_lblSubCategory
            // 
            this.m_lblSubCategory.AutoSize = true;
            this.m_lblSubCategory.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSubCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblSubCategory.ForeColor = System.Drawing.Color.Black;
            this.m_lblSubCategory.Location = new System.Drawing.Point(1, 93);
            this.m_lblSubCategory.Name = "m_lblSubCategory";
            this.m_lblSubCategory.Size = new System.Drawing.Size(73, 13);
            this.m_lblSubCategory.TabIndex = 14;
            this.m_lblSubCategory.Text = "Sub Category";
            // 
            // m_ComboCompany
            // 
            this.m_ComboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboCompany.FormattingEnabled = true;
            this.m_ComboCompany.Location = new System.Drawing.Point(46, 30);
            this.m_ComboCompany.Name = "m_ComboCompany";
            this.m_ComboCompany.Size = new System.Drawing.Size(172, 21);
            this.m_ComboCompany.TabIndex = 11;
            // 
            // m_ComboHouseCode
            // 
            this.m_ComboHouseCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboHouseCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboHouseCode.FormattingEnabled = true;
            this.m_ComboHouseCode.Location = new System.Drawing.Point(46, 185);
            this.m_ComboHouseCode.Name = "m_ComboHouseCode";
            this.m_ComboHouseCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboHouseCode.TabIndex = 19;
            // 
            // m_lblSectorCode
            // 
            this.m_lblSectorCode.AutoSize = true;
            this.m_lblSectorCode.BackColor = System.Drawing.Color.Transparent;
            this.m_lblSectorCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblSectorCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_lblSectorCode.ForeColor = System.Drawing.Color.Black;
            this.m_lblSectorCode.Location = new System.Drawing.Point(1, 133);
            this.m_lblSectorCode.Name = "m_lblSectorCode";
            this.m_lblSectorCode.Size = new System.Drawing.Size(66, 13);
            this.m_lblSectorCode.TabIndex = 16;
            this.m_lblSectorCode.Text = "Sector Code";
            // 
            // m_ComboSectorCode
            // 
            this.m_ComboSectorCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSectorCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboSectorCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSectorCode.FormattingEnabled = true;
            this.m_ComboSectorCode.Location = new System.Drawing.Point(46, 147);
            this.m_ComboSectorCode.Name = "m_ComboSectorCode";
            this.m_ComboSectorCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboSectorCode.TabIndex = 17;
            // 
            // m_ComboSubCategory
            // 
            this.m_ComboSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboSubCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSubCategory.FormattingEnabled = true;
            this.m_ComboSubCategory.Location = new System.Drawing.Point(46, 106);
            this.m_ComboSubCategory.Name = "m_ComboSubCategory";
            this.m_ComboSubCategory.Size = new System.Drawing.Size(172, 21);
            this.m_ComboSubCategory.TabIndex = 15;
            // 
            // m_LabelHouseCode
            // 
            this.m_LabelHouseCode.AutoSize = true;
            this.m_LabelHouseCode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHouseCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelHouseCode.ForeColor = System.Drawing.Color.Black;
            this.m_LabelHouseCode.Location = new System.Drawing.Point(1, 171);
            this.m_LabelHouseCode.Name = "m_LabelHouseCode";
            this.m_LabelHouseCode.Size = new System.Drawing.Size(65, 13);
            this.m_LabelHouseCode.TabIndex = 18;
            this.m_LabelHouseCode.Text = "House Code";
            // 
            // m_ComboLorvaDexCompany
            // 
            this.m_ComboLorvaDexCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboLorvaDexCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboLorvaDexCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboLorvaDexCompany.FormattingEnabled = true;
            this.m_ComboLorvaDexCompany.Location = new System.Drawing.Point(46, 26);
            this.m_ComboLorvaDexCompany.Name = "m_ComboLorvaDexCompany";
            this.m_ComboLorvaDexCompany.Size = new System.Drawing.Size(172, 21);
            this.m_ComboLorvaDexCompany.TabIndex = 11;
            // 
            // m_ComboLorvaDexCategory
            // 
            this.m_ComboLorvaDexCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboLorvaDexCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboLorvaDexCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboLorvaDexCategory.FormattingEnabled = true;
            this.m_ComboLorvaDexCategory.Location = new System.Drawing.Point(46, 69);
            this.m_ComboLorvaDexCategory.Name = "m_ComboLorvaDexCategory";
            this.m_ComboLorvaDexCategory.Size = new System.Drawing.Size(172, 21);
            this.m_ComboLorvaDexCategory.TabIndex = 13;
            // 
            // m_ComboLorvaDexHouseCode
            // 
            this.m_ComboLorvaDexHouseCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboLorvaDexHouseCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboLorvaDexHouseCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboLorvaDexHouseCode.FormattingEnabled = true;
            this.m_ComboLorvaDexHouseCode.Location = new System.Drawing.Point(46, 185);
            this.m_ComboLorvaDexHouseCode.Name = "m_ComboLorvaDexHouseCode";
            this.m_ComboLorvaDexHouseCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboLorvaDexHouseCode.TabIndex = 19;
            // 
            // m_ComboLorvaDexSectorCode
            // 
            this.m_ComboLorvaDexSectorCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboLorvaDexSectorCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboLorvaDexSectorCode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboLorvaDexSectorCode.FormattingEnabled = true;
            this.m_ComboLorvaDexSectorCode.Location = new System.Drawing.Point(46, 147);
            this.m_ComboLorvaDexSectorCode.Name = "m_ComboLorvaDexSectorCode";
            this.m_ComboLorvaDexSectorCode.Size = new System.Drawing.Size(172, 21);
            this.m_ComboLorvaDexSectorCode.TabIndex = 17;
            // 
            // m_ComboLorvaDexSubCategory
            // 
            this.m_ComboLorvaDexSubCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboLorvaDexSubCategory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboLorvaDexSubCategory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboLorvaDexSubCategory.FormattingEnabled = true;
            this.m_ComboLorvaDexSubCategory.Location = new System.Drawing.Point(46, 106);
            this.m_ComboLorvaDexSubCategory.Name = "m_ComboLorvaDexSubCategory";
            this.m_ComboLorvaDexSubCategory.Size = new System.Drawing.Size(172, 21);
            this.m_ComboLorvaDexSubCategory.TabIndex = 15;
            // 
            // CFrmNewsFiltersTab
            // 
            this.AcceptButton = this.m_BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(279, 348);
            this.Controls.Add(this.m_TabFilterOption);
            this.Controls.Add(this.m_BtnCancel);
            this.Controls.Add(this.m_BtnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNewsFiltersTab";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filter Option";
            this.Load += new System.EventHandler(this.CFrmNewsFiltersTab_Load);
            this.m_TabFilterOption.ResumeLayout(false);
            this.m_TabPageAttribute.ResumeLayout(false);
            this.m_TabPageAttribute.PerformLayout();
            this.m_GroupBoxAttributeSetting.ResumeLayout(false);
            this.m_GroupBoxAttributeSetting.PerformLayout();
            this.m_TabPageFilters.ResumeLayout(false);
            this.m_GroupBoxMoneyLife.ResumeLayout(false);
            this.m_GroupBoxMoneyLife.PerformLayout();
            this.m_GroupBoxNorviNor.ResumeLayout(false);
            this.m_GroupBoxNorviNor.PerformLayout();
            this.m_GroupBoxBSENewsFilter.ResumeLayout(false);
            this.m_GroupBoxBSENewsFilter.PerformLayout();
            this.m_GroupBoxPTINewsFilter.ResumeLayout(false);
            this.m_GroupBoxPTINewsFilter.PerformLayout();
            this.m_GroupBoxAgriNewsFilter.ResumeLayout(false);
            this.m_GroupBoxAgriNewsFilter.PerformLayout();
            this.m_GroupBoxDJNewsFilter.ResumeLayout(false);
            this.m_GroupBoxDJNewsFilter.PerformLayout();
            this.m_GroupBoxAll.ResumeLayout(false);
            this.m_GroupBoxAll.PerformLayout();
            this.m_TabPageDate.ResumeLayout(false);
            this.m_GroupBoxDateSetting.ResumeLayout(false);
            this.m_GroupBoxDateSetting.PerformLayout();
            this.m_TabPageFont.ResumeLayout(false);
            this.m_GroupBoxSpecialNews.ResumeLayout(false);
            this.m_GroupBoxSpecialNews.PerformLayout();
            this.m_GroupBoxFlashNews.ResumeLayout(false);
            this.m_GroupBoxFlashNews.PerformLayout();
            this.m_GroupBoxNewsHeadline.ResumeLayout(false);
            this.m_GroupBoxNewsHeadline.PerformLayout();
            this.m_GroupBoxForeColorSetting.ResumeLayout(false);
            this.m_GroupBoxForeColorSetting.PerformLayout();
            this.m_GroupBoxNewsBackgroundSetting.ResumeLayout(false);
            this.m_GroupBoxNewsBackgroundSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
