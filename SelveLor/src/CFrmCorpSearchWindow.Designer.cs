using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using TickerPlant_Global;
using SelveLor;
using TickerPlant_UI;

using FennoRel;
using TickerPlant_BSE;
using TickerPlant_Common;
using System.Text;

namespace SelveLor
{
	public class CFrmCorpSearchWindow : System.Windows.Forms.Form, IGeneralUIWindow 
	{
		#region ObjectDeclarations & Variables
		public const string TERMINAL_CORPORATE_SEARCH_WINDOW_FILENAME = "FrmCorpSearchWindow.cs";
		private BindingSource m_objBindingSource;
		private static CFrmCorpSearchWindow m_objFrmCorpSearchWindow = null;
		private System.ComponentModel.IContainer components = null;

		private CListViewControl m_objListViewSearch;
		private CTickerPlantLabel m_LabelCompanyCount;
		#endregion

		#region Instance
		/// <summary>
		/// Single instance of CFrmCorpSearchWindow
		/// </summary>
		public static CFrmCorpSearchWindow Instance()
		{
		    if(m_objFrmCorpSearchWindow == null)
			{
				m_objFrmCorpSearchWindow = new CFrmCorpSearchWindow();
			}
			return m_objFrmCorpSearchWindow;
		}
		#endregion
		
		#region Dispose()
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );

			m_objFrmCorpSearchWindow = null;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCorpSearchWindow));
			this.m_objBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.m_LabelCompanyCount = new FennoRel.CTickerPlantLabel();
			this.m_objListViewSearch = new TickerPlant_UI.CListViewControl();
			((System.ComponentModel.ISupportInitialize)(this.m_objBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// m_LabelCompanyCount
			// 
			this.m_LabelCompanyCount.AutoSize = true;
			this.m_LabelCompanyCount.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.m_LabelCompanyCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_LabelCompanyCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.m_LabelCompanyCount.Location = new System.Drawing.Point(5, 7);
			this.m_LabelCompanyCount.Name = "m_LabelCompanyCount";
			this.m_LabelCompanyCount.Size = new System.Drawing.Size(0, 13);
			this.m_LabelCompanyCount.TabIndex = 4;
			// 
			// m_objListViewSearch
			// 
			this.m_objListViewSearch.AllowColumnReorder = true;
			this.m_objListViewSearch.AllowDrop = true;
			this.m_objListViewSearch.AllowReorder = true;
			this.m_objListViewSearch.AllowRowReorder = true;
			this.m_objListViewSearch.BackColor = System.Drawing.Color.White;
			this.m_objListViewSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.m_objListViewSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_objListViewSearch.ForeColor = System.Drawing.Color.Black;
			this.m_objListViewSearch.FullRowSelect = true;
			this.m_objListViewSearch.GridLines = true;
			this.m_objListViewSearch.Location = new System.Drawing.Point(0, 24);
			this.m_objListViewSearch.MultiSelect = false;
			this.m_objListViewSearch.Name = "m_objListViewSearch";
			this.m_objListViewSearch.Size = new System.Drawing.Size(267, 230);
			this.m_objListViewSearch.TabIndex = 3;
			this.m_objListViewSearch.UseCompatibleStateImageBehavior = false;
			this.m_objListViewSearch.View = System.Windows.Forms.View.Details;
			this.m_objListViewSearch.DoubleClick += new System.EventHandler(this.m_objListViewSearch_DoubleClick);
			this.m_objListViewSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_objListViewSearch_KeyPress);
			this.m_objListViewSearch.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_objListViewSearch_ItemDrag);
			// 
			// CFrmCorpSearchWindow
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(267, 254);
			this.Controls.Add(this.m_LabelCompanyCount);
			this.Controls.Add(this.m_objListViewSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CFrmCorpSearchWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Corporate Search Window";
			this.Activated += new System.EventHandler(this.CFrmCorpSearchWindow_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCorpSearchWindow_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCorpSearchWindow_KeyDown);
			this.Load += new System.EventHandler(this.CFrmCorpSearchWindow_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_objBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Events
		public delegate void MDIChildrenZOrderChange(object f_objWindow);
		public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
		
		public delegate void UIPictureChange(object f_objWindow);
		public event UIPictureChange OnUIPictureChangeEvent;
		
		public delegate void m_objDelegateCompanyProfileProcess(int f_nFTCode, string f_strCompanyName);
		public event m_objDelegateCompanyProfileProcess m_objEventCompanyProfileProcess;
		
		public delegate string m_objDelegateGetKey(int f_nFTCode);
		public event m_objDelegateGetKey m_objEventGetKey;
		
		#endregion

		#region Constructor
		public CFrmCorpSearchWindow()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Public Methods

		public short DisplaySearchInfo(CLINKLIST f_objLinkList)
		{
			int nIndex=0;
			m_objListViewSearch.Items.Clear();
			for(nIndex=0;nIndex<f_objLinkList.GetNoOfNodes();nIndex++)
			{
				object f_objCompanySearchFTMaster=f_objLinkList.GetNode(nIndex);
				CTickerPlantFTMasterRecord objCompanySearchFTMaster=new CTickerPlantFTMasterRecord();
				
				objCompanySearchFTMaster=(CTickerPlantFTMasterRecord)f_objCompanySearchFTMaster;
				if(objCompanySearchFTMaster.m_nFTCode!=0)
				{
					ListViewItem objItem = m_objListViewSearch.Items.Add(CCommonFunctions.RemoveTrailingNullChar(objCompanySearchFTMaster.m_btFTSymbol));
					objItem.SubItems.Add(CCommonFunctions.RemoveTrailingNullChar(objCompanySearchFTMaster.m_btFTDescription));
					objItem.SubItems.Add(objCompanySearchFTMaster.m_nFTCode.ToString());
				}
			}
			nIndex = m_objListViewSearch.Items.Count;
			if(nIndex==1)
				m_LabelCompanyCount.Text = nIndex + " Company Found."; 
			else if(nIndex>1)
				m_LabelCompanyCount.Text = nIndex + " Companies Found.";
			else
				m_LabelCompanyCount.Text = "No Record(s) Found."; 
			return (int)ERROR_CODE.SUCCESS;
		}
		#endregion

		#region Events Implementation
		
		#region Form Load
		private void CFrmCorpSearchWindow_Load(object sender, System.EventArgs e)
		{
			CColumnInfo objColumnInfo = new CColumnInfo();
			objColumnInfo.m_objColumnAttr[0].m_btName = Encoding.ASCII.GetBytes("Symbol");
			objColumnInfo.m_objColumnAttr[0].m_Alignment = HorizontalAlignment.Left;
			objColumnInfo.m_objColumnAttr[0].m_nWidth = 100;
			objColumnInfo.m_objColumnAttr[1].m_btName = Encoding.ASCII.GetBytes("Company Name");
			objColumnInfo.m_objColumnAttr[1].m_Alignment = HorizontalAlignment.Left;
			objColumnInfo.m_objColumnAttr[1].m_nWidth = 163;
			objColumnInfo.m_objColumnAttr[2].m_btName = Encoding.ASCII.GetBytes("FTCode");
			objColumnInfo.m_objColumnAttr[2].m_Alignment = HorizontalAlignment.Left;			
			objColumnInfo.m_objColumnAttr[2].m_nWidth = 0;
			objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = 3;

			this.m_objListViewSearch.AddColumns(objColumnInfo,this.GetType().Name);
		}
		#endregion

		#region Double Click Event

		private void m_objListViewSearch_DoubleClick(object sender, System.EventArgs e)
		{
			if(-1 == SearchRowSelected())
			{
				CErrorLog.WriteLog(TERMINAL_CORPORATE_SEARCH_WINDOW_FILENAME, "m_objListViewSearch_KeyPress()", "Error While Press Enter Key on selected Row.", (short)SEVERITY.ERROR);
				return;
			}
		}

		#endregion

		#region Search Memeber Double Click
		private short SearchRowSelected()
		{      
			int nSelectedIndex=0;
			int nFTCodeColIndex=2;
			int nFTCompanyNameColIndex=1;
			nSelectedIndex=m_objListViewSearch.SelectedIndices[0];
			string companyName =m_objListViewSearch.Items[nSelectedIndex].SubItems[nFTCompanyNameColIndex].Text;
			int nFTCode =Convert.ToInt32(m_objListViewSearch.Items[nSelectedIndex].SubItems[nFTCodeColIndex].Text);
			if(m_objEventCompanyProfileProcess!=null)
				m_objEventCompanyProfileProcess(nFTCode,companyName);
			return (int)ERROR_CODE.SUCCESS;
		}
		#endregion

		#region FrmCorpWindow KeyDown
		private void CFrmCorpSearchWindow_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Escape)
			{
				this.Close();
			}
		}
		#endregion

		#region IGeneralUIWindow Members

		public string GetWindowName()
		{
			return "CFrmCorpSearchWindow";
		}

		public Rectangle GetWindowRectangle()
		{
			return this.Bounds;
		}

		public FormWindowState GetWindowState()
		{
			return this.WindowState;
		}
		#endregion
		#region Zorder & Picture Change
		private void CFrmCorpSearchWindow_Activated(object sender, System.EventArgs e)
		{
			OnUIPictureChangeEvent.Invoke(this);
		}
		private void CFrmCorpSearchWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			MDIChildrenZOrderChangeEvent(this);
		}
		#endregion
		
		#region Enter Key
		private void m_objListViewSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			ListView f_objListViewSearch = (ListView)sender;
			if(e.KeyChar==CUIConstants.VAL_ASCII_ENTER)
			{
				if(f_objListViewSearch.SelectedIndices.Count!=0)
				{
					if(-1 == this.SearchRowSelected())
					{
						CErrorLog.WriteLog(TERMINAL_CORPORATE_SEARCH_WINDOW_FILENAME, "m_objListViewSearch_KeyPress()", "Error While Press Enter Key on selected Row.", (short)SEVERITY.ERROR);
						return;
					}
				}
			}
		}
		#endregion

		#region ListView  Item Drag Event
		private void m_objListViewSearch_ItemDrag(object sender, System.Windows.Forms.ItemDragEventArgs e)
		{
			try
			{
				if(m_objListViewSearch.SelectedIndices.Count>0)
				{
					int nSelectedIndex=0;
					int nFTCodeColIndex=2;
					nSelectedIndex=m_objListViewSearch.SelectedIndices[0];
					int nftCode =Convert.ToInt32(m_objListViewSearch.Items[nSelectedIndex].SubItems[nFTCodeColIndex].Text);
					if(m_objEventGetKey!=null)
					{
						string dragItemData =m_objEventGetKey(nftCode);
						string strCompanyName="";
						if(dragItemData.Contains(':'.ToString()))
						{
							strCompanyName = dragItemData.Split(':')[1].ToString();
							dragItemData= dragItemData.Split(':')[0].ToString();
							ListViewItem lvi = new ListViewItem();
							lvi.Name = dragItemData;
							lvi.Tag =strCompanyName;
							CDragItemData objDragItemData = new CDragItemData(new CListViewControl());
							objDragItemData.DragItems.Add((object)lvi);
							CListViewControl.m_objDragItemData = objDragItemData;
							this.DoDragDrop("", DragDropEffects.Move);

						}
					}
				}
			}
			catch(Exception)
			{
				
			}
		}
		#endregion
		#endregion

			}
}
