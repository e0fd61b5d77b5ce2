/*
 * Builds the columns of the two news grids from a column profile, and rebuilds the form whenever
 * the user picks another news source in the source combo. The source handler resets paging and
 * cached data sets and refreshes the filter lists and keyword controls. On a real source change or
 * the first load, it also sends a delete request for the feed segment recorded in m_nSegmentId,
 * subscribes to the segments of the new source and records them in that same field. It then pulls
 * the latest cached news and reloads settings. Every path that does not return early ends by
 * starting the asynchronous load and disabling the news controls until it completes.
 */
#region NameSpaces
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_CMOTSNews;
using TickerPlant_Global;
using TickerPlant_UI;
using FennoRel;
#endregion

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        #region UI Methods



        #region Grid Column Update Method for Grid View

        /// <summary>
        /// Rebuilds the live news grid from the column profile, taking the first
        /// m_nNoOfSelectedColumns entries of m_objColumnAttr in order, and converts each ASCII byte
        /// name to a string. Columns named Status, Company or Attachment become image columns bound
        /// to the decoded display name, and all other columns become text columns bound to their
        /// own name with the display name as header. If the count exceeds the attribute array, or a
        /// name repeats so that Add fails, the exception is logged and the grid keeps only the
        /// columns added so far.
        /// </summary>
        private void UpdateColumnProfileInGridView( CUIColumnInfo f_objColumnInfo )
        {
            try
            {
                // Old columns must go first, or each profile change would append a second set of
                // columns with the same names.
                this.m_DataGridViewNews.Columns.Clear();

                // With automatic generation off, binding a DataTable later shows only the
                // profile's columns, not one column per table field.
                this.m_DataGridViewNews.AutoGenerateColumns = false;

                for ( int nColCounter = 0; nColCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCounter++ )
                {
                    if (Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ) == "Status" || Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ) == "Company" || Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ) == "Attachment" )
                    {
                        DataGridViewImageColumn dgvImgColumn = new DataGridViewImageColumn();
                        dgvImgColumn.Name = Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName );
                                   
                        this.m_DataGridViewNews.Columns.Add( dgvImgColumn );
                        // The name-based lookups here rely on the column having just been added
                        // under that decoded name.
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DataPropertyName =
                        Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btDisplayName );
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].Width =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_nWidth;
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                    }
                    else
                    {
                        this.m_DataGridViewNews.Columns.Add( Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ), 
                        Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btDisplayName ) );
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DataPropertyName =
                        Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName );
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].Width =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_nWidth;
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                        this.m_DataGridViewNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                    }
                }
            }
            catch ( Exception ex )
            {
                // Logged at level 1, and the exception is not rethrown, so the caller carries on
                // with a partly built grid.
                CErrorLog.WriteLog( "CFrmTopGainers", "UpdateColumnProfileInGridView()", ex.Message, 1 );
            }
        } 

        #endregion

        #region Grid Column Update Method for Static Grid View

        /// <summary>
        /// Does the same column rebuild as UpdateColumnProfileInGridView, but on the static news
        /// grid, so both grids can share one profile and still be rebuilt separately.
        /// </summary>
        private void UpdateColumnProfileInGridViewForStaticGridView( CUIColumnInfo f_objColumnInfo )
        {
            try
            {
                // Cleared for the same reason as the live grid, so repeated profile changes do not
                // duplicate columns.
                this.m_DataGridViewStaticNews.Columns.Clear();

                this.m_DataGridViewStaticNews.AutoGenerateColumns = false;

                for ( int nColCounter = 0; nColCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCounter++ )
                {
                    // These three names are compared against the decoded byte string exactly, so
                    // any padding left in the byte array would send the column down the
                    // text-column branch.
                    if (Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ) == "Status" || Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ) == "Company" || Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName) == "Attachment")
                    {
                        DataGridViewImageColumn dgvImgColumn = new DataGridViewImageColumn();
                        dgvImgColumn.Name = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName);

                        this.m_DataGridViewStaticNews.Columns.Add(dgvImgColumn);
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btDisplayName);
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_nWidth;
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                    }
                    else
                    {
                        this.m_DataGridViewStaticNews.Columns.Add( Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName ),
                        Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btDisplayName ) );
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DataPropertyName =
                        Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName );
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].Width =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_nWidth;
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                        this.m_DataGridViewStaticNews.Columns[Encoding.ASCII.GetString( f_objColumnInfo.m_objColumnAttr[nColCounter].m_btName )].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[nColCounter].m_Alignment;
                    }
                }
            }
            catch ( Exception ex )
            {
                // Failures are logged at level 1 and swallowed, leaving the static grid with
                // whatever columns were added before the error.
                CErrorLog.WriteLog( "CFrmTopGainers", "UpdateColumnProfileInGridView()", ex.Message, 1 );
            }
        } 

        #endregion

        #endregion
        #region UI Event Handlers

        /// <summary>
        /// Runs whenever the source combo's selection changes, including changes made by code. The
        /// early part always resets paging, the news data set and filter state. The large block
        /// further down only runs on a real source change or the first load, and the tail always
        /// starts the asynchronous reload.
        /// </summary>
        private void m_ComboNewsSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Paging restarts at page one, and a fresh empty DataSet replaces the cached news
                // together with a cleared primary-key flag.
                m_nCurrentPage = 1;
                m_nFlagForPages = 0;
                EnableControlsForPredefinedNews();
                m_objDataSetNews = new DataSet();
                m_bSetPrimaryKey = false;
                if (m_ComboNewsSource.Items.Count > 0)
                {
                    // NewsSource is taken from the combo text only when the combo has items, and
                    // later checks compare against it.
                    this.NewsSource = m_ComboNewsSource.Text;
                    // A copied form keeps its checked filter list through this first source change
                    // and then drops the copy flag, so any later change clears the list as usual.
                    if (IsCopiedObject == false)
                    {
                        this.m_ArrayListCheck.Clear();
                    }
                    else
                    {
                          IsCopiedObject = false;
                    }
                }
                // Any failure while checking the filter file is swallowed so that it cannot stop
                // the source switch.
                try
                {
                    CFrmFilterManager objMgr = new CFrmFilterManager(this.m_stInfoFeedUserLogOnResponse, this.NewsSource, "", m_objDataSetPredefinedFilter);
                    objMgr.CheckAndUpdateNewsFilterFile(this.NewsSource);
                    objMgr = null;
                }
                catch (Exception)
                {

                }
                // A filter name loaded from a workspace is kept, and any other source change
                // starts with no named filter.
                if (this.IsLoadFromWorkSpace == false)
                {
                    this.FilterName = "";
                }
                ClearReadingPane();
                // Both grids are unbound before the reload so they show no rows from the previous
                // source.
                this.m_DataGridViewNews.DataSource = null;
                this.m_DataGridViewStaticNews.DataSource = null;
                // ReadMultipleSources fills the field through ref, and the result is then copied
                // into the MultipleSource property.
                ReadMultipleSources(ref m_strMultipleSource);
                this.MultipleSource = m_strMultipleSource;
                m_bBtnNextClick = false;
                ClearChartToolBar();
                CheckAllNewsSelected();

                FillFilterCombo();
                // Joins the checked filter entries with a pipe, so the entries A and B give A|B
                // and an empty list gives an empty string. The cast needs every entry to be a
                // string, and any other entry type throws into the outer catch.
                this.m_strAppliedFilter = string.Join("|", (string[])this.m_ArrayListCheck.ToArray(typeof(string)));

                if (this.IsLoadFromWorkSpace == false)
                {
                    // Keyword search is offered only for DowJones or TickerNews on the
                    // FrmFilterNewsBuzz index. While keyword search is active, the filter profile
                    // combo is disabled because the keyword takes its place.
                    if ((this.NewsSource == "DowJones" && this.m_strIndexName == "FrmFilterNewsBuzz") || (this.NewsSource == "TickerNews" && this.m_strIndexName == "FrmFilterNewsBuzz"))
                    {
                        if (KeyWordSearchCheck && this.m_ComboFilterProfile.Enabled)
                        {
                            this.m_ComboFilterProfile.Enabled = false;
                        }
                        this.m_TxtBoxKeyword.Visible = true;
                        this.m_CheckKeyWordSearch.Visible = true;
                        this.m_BtnDisplayKeywordHeader.Visible = true;
                        if (this.m_CheckKeyWordSearch.Checked)
                        {
                            this.m_TxtBoxKeyword.Enabled = true;
                        }
                        else
                        {
                            this.m_TxtBoxKeyword.Enabled = false;
                        }
                        this.m_CheckKeyWordSearch.Enabled = true;
                        this.m_PanelHeader.Height = 65;
                        this.m_GroupHeader.Height = 65;
                        this.m_BtnDisplayKeywordHeader.BackgroundImage = global::NorviNor.Properties.Resources.toggle;
                    }
                    else
                    {
                        // Other sources keep the keyword controls visible but disabled, and the
                        // profile combo is enabled again if keyword search had turned it off.
                        if (KeyWordSearchCheck && this.m_ComboFilterProfile.Enabled==false)
                        {
                            this.m_ComboFilterProfile.Enabled = true;                            
                        }
                        this.m_TxtBoxKeyword.Visible = true;
                        this.m_CheckKeyWordSearch.Visible = true;
                        this.m_TxtBoxKeyword.Enabled = false;
                        this.m_CheckKeyWordSearch.Enabled = false;
                        this.m_BtnDisplayKeywordHeader.Visible = true;
                        this.m_PanelHeader.Height = 65;
                        this.m_GroupHeader.Height = 65;
                        this.m_BtnDisplayKeywordHeader.BackgroundImage = global::NorviNor.Properties.Resources.toggle;
                    }

                    this.m_PanelSelectDate.Enabled = true;
                    // The period combo supplies NumberOfDays only when the period radio button is
                    // checked and the combo holds a non-empty text.
                    if (false != this.m_RdBtnSelectPeriod.Checked && this.m_ComboSelectPeriod.Items.Count != 0 && this.m_ComboSelectPeriod.Text != "")
                    {
                        this.NumberOfDays = this.m_ComboSelectPeriod.Text;
                    }

                    // A result of -1 from the date check ends the handler here, so no feed
                    // request, reload or control disabling takes place. This check is skipped for
                    // workspace loads.
                    if (-1 == IsEnterDateCheked())
                        return;
                }

                // NewsSource was set from the combo text above, so this block runs when the
                // selected item's string differs from that text or when the form is loading for
                // the first time.
                if (Convert.ToString( m_ComboNewsSource.SelectedItem ) != this.NewsSource || true == m_bFormLoadFirstTime )
                {
                    this.m_objDataSetNews = new DataSet();
                    this.m_objLiveTickDataSet = new DataSet();
                    this.m_objDataTableStaticNews.Clear();
                    this.m_bSetPrimaryKey = false;

                    this.m_nCurrentPage = 1;
                    this.m_nFlagForPages = 0;

                    // A delete request goes out only for the segment recorded in m_nSegmentId.
                    // Because that is a single value, at most one of these four requests fires,
                    // and the field is then reset to 0.
                    if ( ( this.SendTPNewsDelBCastRequestEvnt != null ) && ( this.m_nSegmentId == 11 ) )
                    {
                        this.SendTPNewsDelBCastRequestEvnt( 11, 1 );
                        this.m_nSegmentId = 0;
                    }
                    if (this.SendTPContentsNewsDelBCastRequestEvnt != null && this.m_nSegmentId == 44)
                    {
                        this.SendTPContentsNewsDelBCastRequestEvnt(44, 1);
                        this.m_nSegmentId = 0;
                    }
                    if (( this.SendDJNewsDelBCastRequestEvnt != null ) && ( this.m_nSegmentId == 6 ) )
                    {
                        this.SendDJNewsDelBCastRequestEvnt( 6, 1 );
                        this.m_nSegmentId = 0;
                    }
                    if (( this.SendCMOTSNewsDelBCastRequestEvnt != null ) && (this.m_nSegmentId == 62))
                    {
                        this.SendCMOTSNewsDelBCastRequestEvnt(62, 1);
                        this.m_nSegmentId = 0;
                    }

                    this.NewsSource = m_ComboNewsSource.Text;



                    // TickerNews maps to segment 11 with instrument type 1. After the reset above,
                    // the segment check always passes, and ALL bypasses it anyway so that each
                    // source's request is sent in turn.
                    if ( ( this.NewsSource == "TickerNews" || this.NewsSource == "ALL" ) )
                    {
                        if ( this.SendTPNewsBCastRequestEvnt != null )
                        {
                            if ( ( this.m_nSegmentId != 11 ) || ( this.NewsSource == "ALL" ) )
                            {
                                this.m_nSegmentId = 11;
                                this.m_nInstrumentType = 1;
                                this.SendTPNewsBCastRequestEvnt( this.m_nSegmentId, this.m_nInstrumentType);                                
                            }
                        }
                    }

                    if (this.NewsSource == "Moneylife" || this.NewsSource == "ALL")
                    {
                        // Under the FrmFilterNewsBuzzProfile index no Moneylife subscription
                        // (segment 44) is made, even when ALL is chosen.
                        if (this.m_strIndexName != "FrmFilterNewsBuzzProfile")
                        {
                            if (this.SendTPContentsNewsBCastRequestEvnt != null)
                            {
                                if ((this.m_nSegmentId != 44) || (this.NewsSource == "ALL"))
                                {
                                    this.m_nSegmentId = 44;
                                    this.m_nInstrumentType = 1;
                                    this.SendTPContentsNewsBCastRequestEvnt(this.m_nSegmentId, this.m_nInstrumentType);                                    
                                }
                            }
                        }
                        

                    }

                    // DowJones maps to segment 6 with instrument type 1.
                    if ( ( this.NewsSource == "DowJones" || this.NewsSource == "ALL" ) )
                    {
                        if ( this.SendDJNewsBCastRequestEvnt != null )
                        {
                            if ( ( this.m_nSegmentId != 6 ) || ( this.NewsSource == "ALL" ) )
                            {
                                this.m_nSegmentId = 6;
                                this.m_nInstrumentType = 1;
                                this.SendDJNewsBCastRequestEvnt( this.m_nSegmentId, this.m_nInstrumentType );                                
                            }
                        }
                    }
                    // CMOTS maps to segment 62. With ALL, each successful subscription overwrites
                    // m_nSegmentId, so the field ends up holding only the last segment requested.
                    if ((this.NewsSource == "CMOTS" || this.NewsSource == "ALL"))
                    {
                        if (this.SendCMOTSNewsBCastRequestEvnt != null)
                        {
                            if ((this.m_nSegmentId != 62) || (this.NewsSource == "ALL"))
                            {
                                this.m_nSegmentId = 62;
                                this.m_nInstrumentType = 1;
                                this.SendCMOTSNewsBCastRequestEvnt(this.m_nSegmentId, this.m_nInstrumentType);
                            }
                        }
                    }
                    FillFilterCombo();
                    string strFilterNameTitle = this.FilterName;
                    // A predefined filter name is shown with a hash in place of its suffix, so
                    // Tech_predef appears in the title as #Tech.
                    if (strFilterNameTitle.EndsWith( "_predef" ))
                    {
                        strFilterNameTitle = "#" + strFilterNameTitle.Replace( "_predef", "" );
                    }
                    // The window caption is set only when the title is visible, but the same
                    // string is always stored in Tag.
                    if ( this.m_bIsTitileVisible )
                    {
                        this.Text = "News Source : " + this.m_ComboNewsSource.Text + ". " + this.m_strFormTitle + strFilterNameTitle;
                    }
                    base.Tag = "News Source : " + this.m_ComboNewsSource.Text + ". " + this.m_strFormTitle + strFilterNameTitle;
                    this.m_DataGridViewNews.DataSource = null;
                    this.m_DataGridViewStaticNews.DataSource = null;
                    
                    if ( this.m_DataGridViewNews.DataSource == null )
                    {
                        // The temporary MHT file used by the reading pane is deleted before the
                        // pane is cleared, so no article from the old source stays on screen.
                        if(File.Exists(m_strTempMhtFilePath))
                        {
                            File.Delete(m_strTempMhtFilePath);
                        }
                        ClearReadingPane();
                    }

                    // The event is called with code 2 for TickerNews, 1 for DowJones and 7 for
                    // Moneylife. CMOTS and ALL get no call here, so m_objLiveTickDataSet stays as
                    // the empty set created above.
                    if (this.GetLatestNewsDataSetEvent != null)
                    {
                        if (this.NewsSource == "TickerNews")
                        {
                            this.GetLatestNewsDataSetEvent(2, ref m_objLiveTickDataSet);
                        }
                        else if (this.NewsSource == "DowJones")
                        {
                            this.GetLatestNewsDataSetEvent(1, ref m_objLiveTickDataSet);
                        }
                        else if (this.NewsSource == "Moneylife")
                        {
                            this.GetLatestNewsDataSetEvent(7, ref m_objLiveTickDataSet);
                        }
                        
                    }

                    // Defaults are reloaded unless a workspace is being restored for this same
                    // source. Saved preferences are applied on top only when the defaults load
                    // succeeded during the first form load.
                    if (false == this.IsLoadFromWorkSpace || WorkSpaceNewsSource != NewsSource)
                    {
                        bool bSuccess = true;
                        this.LoadDefaultSettings( ref bSuccess );
                        if ( true == bSuccess && m_bFormLoadFirstTime )
                        {
                            LoadPrefrences();
                        }
                    }

                    SetStaticPanelSplitterwidth();
                    this.m_ComboFilterProfile.Focus();
                    this.m_GroupBoxOptions.Visible = false;
                    this.m_labelAttachment.Visible = false;
                }

                

                // When keyword search is off, the keyword box shows a hint suited to the source:
                // ISIN Code for DowJones and Keyword/ISIN/NewsID for TickerNews. The text is left
                // as it is for other sources.
                if (this.KeyWordSearchCheck == false)
                {
                    if (this.NewsSource == "DowJones")
                    {
                        this.m_TxtBoxKeyword.Text = "ISIN Code";
                    }
                    else if (this.NewsSource == "TickerNews")
                    {
                        this.m_TxtBoxKeyword.Text = "Keyword/ISIN/NewsID";       
                    }
                }
                CheckAllNewsSelected();
                // The loading picture stays visible and the news controls stay disabled while the
                // asynchronous process runs, and then navigation is attached.
                this.m_PictureBoxLoading.Visible = true;
                this.StartAsyncProcess();
                DisableNewsContorls();
                this.AttachNavigation();
            }
            catch (Exception ex)
            {
                // Errors from any step are logged at level 3 under the filtered news buzz log
                // name, and the rest of the handler is skipped.
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_FILTERED_NEWSBUZZ, " m_ComboNewsSource_SelectedIndexChanged()", ex.Message, 3);
            }

        }


        #endregion

    }
}
