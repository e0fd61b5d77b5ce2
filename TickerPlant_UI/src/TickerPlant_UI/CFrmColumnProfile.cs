/*
 * Declares the state of a Windows Forms dialog that implements IGeneralUIWindow and is built from
 * FennoRel ticker-plant controls. The controls include a profile-name combo box, two list views of
 * available and selected columns, select-all check boxes, and add, remove, move, sort, freeze,
 * save, delete and apply buttons. The class also holds callback fields of its own nested delegate
 * types, an XmlDocument, column and logon data, and counters and flags for profiles. Dispose frees
 * the components container and then hands off to the base Form.
 */
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using System.Data.SqlClient;



using TickerPlant_Global;
using FennoRel;

using TickerPlant_Common;


namespace TickerPlant_UI
{
    //Description:Class to represent the column profile windows

    public partial class CFrmColumnProfile : System.Windows.Forms.Form,IGeneralUIWindow
    {


        //CONSTRAINTS  &  GLOBAL VARIABLES DECLARATION
        //==============================================
        public const string TERMINAL_COLUMN_PROFILE_FILENAME = "FrmColumnProfile.cs";
        /// <summary>
        /// Container that the Dispose override releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GrpBoxColumnProfile;
        private System.Windows.Forms.GroupBox m_GrpBoxColProfile;
        private System.Windows.Forms.GroupBox m_GrpBoxOk;
        private FennoRel.CTickerPlantLabel m_LabelColumnProfileNa;
        private FennoRel.CTickerPlantComboBox m_ComboProfileName;
        private FennoRel.CTickerPlantLabel m_LabelAvailableCol;
        private FennoRel.CTickerPlantLabel m_LabelSelectedCol;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSelAllAvailCol;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSelAllSelectedCol;
        private FennoRel.CTickerPlantTextBoxAlphabet m_TxtBoxSortedOn;
        private FennoRel.CTickerPlantButton m_BtnSetDefault;
        private FennoRel.CTickerPlantButton m_BtnSave;
        private FennoRel.CTickerPlantButton m_BtnDelete;
        private FennoRel.CTickerPlantButton m_BtnAdd;
        private FennoRel.CTickerPlantButton m_BtnRemove;
        private FennoRel.CTickerPlantButton m_BtnMoveUp;
        private FennoRel.CTickerPlantButton m_BtnMoveDown;
        private FennoRel.CTickerPlantButton m_BtnSort;
        private FennoRel.CTickerPlantButton m_BtnFreeze;
        private FennoRel.CTickerPlantButton m_BtnCancel;
        private System.Windows.Forms.ToolTip m_ColumnProfiletoolTip;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private CListViewControl m_ListViewSelectedCols;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private FennoRel.CTickerPlantButton m_BtnConfigureColumn;
        private CListViewControl m_ListViewAvailableCols;

        /// <summary>
        /// Each of these fields is typed by a delegate declared inside CFrmColumnProfile, so the
        /// types resolve through the class name.
        /// </summary>
        private CFrmColumnProfile.m_objProcessMenuItemWindow m_delProcessMenuItemWindow;
        private CFrmColumnProfile.UIPictureChange m_delPictureChange;
        private CFrmColumnProfile.MDIChildrenZOrderChange m_delMDIChildrenZOrderChange;

        private System.Xml.XmlDocument m_objXMLDocReadFormFile;
        private CColumnInfo m_objColumnInfo;
        private TickerPlant_Global.tagInfoFeedUserLogOnResponse m_stInfofeedUserLogOnResponse;

        private bool m_bCheckDeleteProfile;
        private bool m_bCheckForSaveProfile;
        private FennoRel.CTickerPlantCheckBox m_ChkBoxSortedOn;
        private int m_nCount;
        private string m_strFreezedColumn;
        private string m_strUserID;
        private string m_strPortfolioName;
        private int m_nProfileCount;
        private System.Collections.ArrayList m_strArrColumnProfiles;

        private bool m_bFirstLoad;
        private int m_nSortOnColumn;

        //Global VARIABLES declared
        private CFrmColumnProfile.m_objColumnProfileProcess m_delColumnProfileProcess;
        private CFrmColumnProfile.m_objGetColumnInfo m_delGetColumnInfo;
        private CFrmColumnProfile.m_objConfigureColumn m_delConfigureColumn;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only for an explicit Dispose call. Under finalization, managed
            // objects such as the container may already be finalized, so they are not touched.
            if( disposing )
            {
                // The field may still be null if the container was never created, so the check
                // avoids a NullReferenceException.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // This runs whatever the value of disposing, so the Form always releases its own
            // handle and resources.
            base.Dispose( disposing );
        }

        
 
}

}
