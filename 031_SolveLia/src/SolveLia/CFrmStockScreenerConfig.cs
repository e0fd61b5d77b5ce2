using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using LorvaDex_Common;
using Microsoft.Win32;
using LorvaDex_Global;

namespace SolveLia
{
	/// <summary>
	/// Summary description for CFrmStockScreenerConfig.
	/// </summary>
	public partial class CFrmStockScreenerConfig : System.Windows.Forms.Form
	{
		#region Controls
		/// <summary>
		/// Container the designer uses for components that need disposal. It is released in
		/// Dispose(bool).
		/// </summary>
		private System.ComponentModel.IContainer components;
		private FennoRel.CLorvaDexLabel m_LblLTP;
		private FennoRel.CLorvaDexLabel m_LblPERatio;
		private FennoRel.CLorvaDexLabel m_LblESP;
		private FennoRel.CLorvaDexLabel m_LblNetSalesTTM;
		private FennoRel.CLorvaDexLabel m_LblMarketCap;
		private FennoRel.CLorvaDexLabel m_LblPSRatio;
		private FennoRel.CLorvaDexLabel m_LblPBRatio;
		/// <summary>
		/// Original criteria group: price, valuation ratios, sales, growth, margins, debt and
		/// percent change, each with a Min and a Max box.
		/// </summary>
		private System.Windows.Forms.GroupBox m_GroupBoxStockScreener;
		private FennoRel.CLorvaDexTextBoxStrikePrice	m_txtboxNetSalesTTMMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice	m_txtboxESPMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice	m_txtboxESPMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice	m_txtboxLTPMin;
		private FennoRel.CLorvaDexLabel m_LblMax;
		private FennoRel.CLorvaDexLabel m_LblMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPERatioMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPERatioMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPSRatioMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPBRatioMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPSRatioMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPBRatioMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxLTPMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxMarketCapMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxMarketCapMin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNetSalesTTMMax;
		private FennoRel.CLorvaDexButton m_btnCancel;
		private FennoRel.CLorvaDexButton cLorvaDexButton1;
		private FennoRel.CLorvaDexButton m_btnOK;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNetProfitAfterTaxYOYMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNetProfitAfterTaxYOYMin;
		private FennoRel.CLorvaDexLabel m_lblNetProfitAfterTaxYOY;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNetSalesYOYMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNetSalesYOYMin;
		private FennoRel.CLorvaDexLabel m_lblNetSalesYOY;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxRONWMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxRONWMin;
		private FennoRel.CLorvaDexLabel m_lblRONW;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNPMMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxNPMMin;
		private FennoRel.CLorvaDexLabel m_lblNPM;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxOPMARGINMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxOPMARGINMin;
		private FennoRel.CLorvaDexLabel m_lblOPMargin;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxDebtEquityRatioMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxDebtEquityRatioMin;
		private FennoRel.CLorvaDexLabel m_lblDebtEquityRatio;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPercentChangeMax;
		private FennoRel.CLorvaDexTextBoxStrikePrice m_txtboxPercentChangeMin;
		private FennoRel.CLorvaDexLabel m_lblPercentChange;
		/// <summary>
		/// Second criteria group with its own Min and Max header labels. It holds the face value,
		/// book value and quarter-on-quarter fields.
		/// </summary>
		private System.Windows.Forms.GroupBox m_GroupBoxStockScreenerNew;
		private FennoRel.CLorvaDexLabel m_LblMaxNew;
		private FennoRel.CLorvaDexLabel m_LblMinNew;
		private CLorvaDexLabel m_LabelHoldings;
		private CLorvaDexLabel m_lblHoldCollapse;
		/// <summary>
		/// Holdings panel. Each shareholding category has a check box paired with its own Min and
		/// Max boxes, and the m_LabelHoldings / m_lblHoldCollapse labels head the panel.
		/// </summary>
		private GroupBox m_PanelHoldings;
		private CheckBox m_ChkPublic;
		private CheckBox m_ChkGov;
		private CheckBox m_ChkFrgn;
		private CheckBox m_ChkCorp;
		private CheckBox m_ChkInst;
		private CheckBox m_ChkIndFrgn;
		private CLorvaDexTextBoxStrikePrice m_TxtPublicMax;
		private CLorvaDexTextBoxStrikePrice m_TxtPublicMin;
		private CLorvaDexTextBoxStrikePrice m_TxtCorpMax;
		private CLorvaDexTextBoxStrikePrice m_TxtCorpMin;
		private CLorvaDexTextBoxStrikePrice m_TxtGovMax;
		private CLorvaDexTextBoxStrikePrice m_TxtGovMin;
		private CLorvaDexTextBoxStrikePrice m_TxtInstMax;
		private CLorvaDexTextBoxStrikePrice m_TxtInstMin;
		private CLorvaDexLabel cLorvaDexLabel4;
		private CLorvaDexLabel cLorvaDexLabel5;
		private CLorvaDexTextBoxStrikePrice m_TxtFrgnMax;
		private CLorvaDexTextBoxStrikePrice m_TxtFrgnMin;
		private CLorvaDexLabel cLorvaDexLabel1;
		private CLorvaDexLabel cLorvaDexLabel2;
		private CLorvaDexTextBoxStrikePrice m_TxtIndFrgnMax;
		private CLorvaDexTextBoxStrikePrice m_TxtIndFrgnMin;
		private CLorvaDexLabel m_LblFaceValue;
		private CLorvaDexTextBoxStrikePrice m_txtboxFaceValueMin;
		private CLorvaDexTextBoxStrikePrice m_txtboxFaceValueMax;
		private CLorvaDexTextBoxStrikePrice m_txtboxBookValueMax;
		private CLorvaDexLabel m_lblBookValue;
		private CLorvaDexTextBoxStrikePrice m_txtboxBookValueMin;
		private CLorvaDexTextBoxStrikePrice m_txtboxNetProfitAfterTaxQOQMax;
		private CLorvaDexTextBoxStrikePrice m_txtboxNetProfitAfterTaxQOQMin;
		private CLorvaDexLabel m_lblNetProfitAfterTaxQOQ;
		private CLorvaDexTextBoxStrikePrice m_txtboxNetSalesQOQMax;
		private CLorvaDexTextBoxStrikePrice m_txtboxNetSalesQOQMin;
		private CLorvaDexLabel m_lblNetSalesQOQ;
		/// <summary>
		/// Dividend yield panel, with current, 52-week high and 52-week low variants. Each is gated
		/// by a check box with its own Min and Max boxes, under the m_LabelDY / m_LabellDYCollapse
		/// labels.
		/// </summary>
		private GroupBox m_PanelDY;
		private CheckBox m_Chk52WHigh;
		private CheckBox m_ChkCurrent;
		private CLorvaDexTextBoxStrikePrice m_Txt52WHighMax;
		private CLorvaDexTextBoxStrikePrice m_Txt52WHighMin;
		private CLorvaDexLabel cLorvaDexLabel7;
		private CLorvaDexLabel cLorvaDexLabel8;
		private CLorvaDexTextBoxStrikePrice m_TxtCurrentMax;
		private CLorvaDexTextBoxStrikePrice m_TxtCurrentMin;
		private CLorvaDexLabel m_LabellDYCollapse;
		private CLorvaDexLabel m_LabelDY;
		private CheckBox m_Chk52WLow;
		private CLorvaDexTextBoxStrikePrice m_Txt52WLowMax;
		private CLorvaDexTextBoxStrikePrice m_Txt52WLowMin;
		private CLorvaDexLabel cLorvaDexLabel3;
		private CLorvaDexLabel cLorvaDexLabel6;
		#endregion Controls

		#region Variables
		/// <summary>
		/// Only the type of this field is declared here, so nothing is stated about what it holds
		/// or when it is assigned.
		/// </summary>
		private m_objApplyStockScreenerConfig ix;
		/// <summary>
		/// Holds the screening bounds this dialog edits. Each criterion is a pair of text boxes,
		/// one for the minimum and one for the maximum.
		/// </summary>
		private CStockScreenerConfig m_objStockScreenerConfig;
		#endregion Variables
		/// <summary>
		/// Frees the designer-created components only when called from Dispose(), not from the
		/// finalizer. Managed objects may already have been finalized on that path.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components stays null when the designer added nothing that needs it, so the
				// check avoids a null dereference.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call must run on both paths so the form releases its window handle and
			// child controls.
			base.Dispose( disposing );
		}
	}
}
