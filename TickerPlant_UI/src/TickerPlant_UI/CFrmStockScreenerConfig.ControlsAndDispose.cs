/*
 * Declares the controls and state of the stock screener configuration form, and releases its
 * component container when the form is disposed. Most screener metrics have a label and a pair of
 * Min and Max text boxes of the same strike-price text box type, spread over two group boxes.
 * Holdings and the DY section instead use check boxes, each matched by name to its own Min and Max
 * text boxes. The form also keeps a CStockScreenerConfig object and a
 * m_objApplyStockScreenerConfig value alongside the controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using Microsoft.Win32;
using TickerPlant_Global;

namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for CFrmStockScreenerConfig.
	/// </summary>
	public partial class CFrmStockScreenerConfig : System.Windows.Forms.Form
	{
		#region Controls
		/// <summary>
		/// Container for components owned by the form. It is the only object Dispose releases
		/// explicitly, so anything added to the form that needs cleanup must either go into this
		/// container or be handled in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private FennoRel.CTickerPlantLabel m_LblLTP;
		private FennoRel.CTickerPlantLabel m_LblPERatio;
		private FennoRel.CTickerPlantLabel m_LblESP;
		private FennoRel.CTickerPlantLabel m_LblNetSalesTTM;
		private FennoRel.CTickerPlantLabel m_LblMarketCap;
		private FennoRel.CTickerPlantLabel m_LblPSRatio;
		private FennoRel.CTickerPlantLabel m_LblPBRatio;
		private System.Windows.Forms.GroupBox m_GroupBoxStockScreener;
		/// <summary>
		/// Each metric's range uses two text boxes with Min and Max suffixes. The declarations are
		/// not ordered by pair, so match the boxes by name, for example m_txtboxESPMin with
		/// m_txtboxESPMax.
		/// </summary>
		private FennoRel.CTickerPlantTextBoxStrikePrice	m_txtboxNetSalesTTMMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice	m_txtboxESPMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice	m_txtboxESPMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice	m_txtboxLTPMin;
		private FennoRel.CTickerPlantLabel m_LblMax;
		private FennoRel.CTickerPlantLabel m_LblMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPERatioMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPERatioMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPSRatioMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPBRatioMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPSRatioMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPBRatioMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxLTPMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxMarketCapMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxMarketCapMin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNetSalesTTMMax;
		private FennoRel.CTickerPlantButton m_btnCancel;
		private FennoRel.CTickerPlantButton cLorvaDexButton1;
		private FennoRel.CTickerPlantButton m_btnOK;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNetProfitAfterTaxYOYMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNetProfitAfterTaxYOYMin;
		private FennoRel.CTickerPlantLabel m_lblNetProfitAfterTaxYOY;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNetSalesYOYMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNetSalesYOYMin;
		private FennoRel.CTickerPlantLabel m_lblNetSalesYOY;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxRONWMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxRONWMin;
		private FennoRel.CTickerPlantLabel m_lblRONW;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNPMMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxNPMMin;
		private FennoRel.CTickerPlantLabel m_lblNPM;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxOPMARGINMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxOPMARGINMin;
		private FennoRel.CTickerPlantLabel m_lblOPMargin;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxDebtEquityRatioMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxDebtEquityRatioMin;
		private FennoRel.CTickerPlantLabel m_lblDebtEquityRatio;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPercentChangeMax;
		private FennoRel.CTickerPlantTextBoxStrikePrice m_txtboxPercentChangeMin;
		private FennoRel.CTickerPlantLabel m_lblPercentChange;
		/// <summary>
		/// Second group box with its own Max and Min labels, separate from m_LblMax and m_LblMin
		/// declared for the first group box.
		/// </summary>
		private System.Windows.Forms.GroupBox m_GroupBoxStockScreenerNew;
		private FennoRel.CTickerPlantLabel m_LblMaxNew;
		private FennoRel.CTickerPlantLabel m_LblMinNew;
		private CTickerPlantLabel m_LabelHoldings;
		private CTickerPlantLabel m_lblHoldCollapse;
		private GroupBox m_PanelHoldings;
		/// <summary>
		/// Six holder-category check boxes. Each name matches a Min/Max text box pair declared
		/// below, for example m_ChkFrgn with m_TxtFrgnMin and m_TxtFrgnMax, and m_ChkIndFrgn with
		/// m_TxtIndFrgnMin and m_TxtIndFrgnMax.
		/// </summary>
		private CheckBox m_ChkPublic;
		private CheckBox m_ChkGov;
		private CheckBox m_ChkFrgn;
		private CheckBox m_ChkCorp;
		private CheckBox m_ChkInst;
		private CheckBox m_ChkIndFrgn;
		private CTickerPlantTextBoxStrikePrice m_TxtPublicMax;
		private CTickerPlantTextBoxStrikePrice m_TxtPublicMin;
		private CTickerPlantTextBoxStrikePrice m_TxtCorpMax;
		private CTickerPlantTextBoxStrikePrice m_TxtCorpMin;
		private CTickerPlantTextBoxStrikePrice m_TxtGovMax;
		private CTickerPlantTextBoxStrikePrice m_TxtGovMin;
		private CTickerPlantTextBoxStrikePrice m_TxtInstMax;
		private CTickerPlantTextBoxStrikePrice m_TxtInstMin;
		private CTickerPlantLabel cLorvaDexLabel4;
		private CTickerPlantLabel cLorvaDexLabel5;
		private CTickerPlantTextBoxStrikePrice m_TxtFrgnMax;
		private CTickerPlantTextBoxStrikePrice m_TxtFrgnMin;
		private CTickerPlantLabel cLorvaDexLabel1;
		private CTickerPlantLabel cLorvaDexLabel2;
		private CTickerPlantTextBoxStrikePrice m_TxtIndFrgnMax;
		private CTickerPlantTextBoxStrikePrice m_TxtIndFrgnMin;
		private CTickerPlantLabel m_LblFaceValue;
		private CTickerPlantTextBoxStrikePrice m_txtboxFaceValueMin;
		private CTickerPlantTextBoxStrikePrice m_txtboxFaceValueMax;
		private CTickerPlantTextBoxStrikePrice m_txtboxBookValueMax;
		private CTickerPlantLabel m_lblBookValue;
		private CTickerPlantTextBoxStrikePrice m_txtboxBookValueMin;
		/// <summary>
		/// Quarter-over-quarter boxes follow the same Min/Max pattern as the YOY boxes for net
		/// profit after tax and net sales.
		/// </summary>
		private CTickerPlantTextBoxStrikePrice m_txtboxNetProfitAfterTaxQOQMax;
		private CTickerPlantTextBoxStrikePrice m_txtboxNetProfitAfterTaxQOQMin;
		private CTickerPlantLabel m_lblNetProfitAfterTaxQOQ;
		private CTickerPlantTextBoxStrikePrice m_txtboxNetSalesQOQMax;
		private CTickerPlantTextBoxStrikePrice m_txtboxNetSalesQOQMin;
		private CTickerPlantLabel m_lblNetSalesQOQ;
		private GroupBox m_PanelDY;
		/// <summary>
		/// Three check boxes, 52WHigh, Current and 52WLow, each with a Min/Max text box pair that
		/// follows the same naming pattern as the holdings panel.
		/// </summary>
		private CheckBox m_Chk52WHigh;
		private CheckBox m_ChkCurrent;
		private CTickerPlantTextBoxStrikePrice m_Txt52WHighMax;
		private CTickerPlantTextBoxStrikePrice m_Txt52WHighMin;
		private CTickerPlantLabel cLorvaDexLabel7;
		private CTickerPlantLabel cLorvaDexLabel8;
		private CTickerPlantTextBoxStrikePrice m_TxtCurrentMax;
		private CTickerPlantTextBoxStrikePrice m_TxtCurrentMin;
		private CTickerPlantLabel m_LabellDYCollapse;
		private CTickerPlantLabel m_LabelDY;
		private CheckBox m_Chk52WLow;
		private CTickerPlantTextBoxStrikePrice m_Txt52WLowMax;
		private CTickerPlantTextBoxStrikePrice m_Txt52WLowMin;
		private CTickerPlantLabel cLorvaDexLabel3;
		private CTickerPlantLabel cLorvaDexLabel6;
		#endregion Controls

		#region Variables
		/// <summary>
		/// Form state held apart from the controls. Dispose releases neither this value nor the
		/// CStockScreenerConfig object.
		/// </summary>
		private m_objApplyStockScreenerConfig m_delApplyStockScreenerConfig;
		private CStockScreenerConfig m_objStockScreenerConfig;
		#endregion Variables
		/// <summary>
		/// Standard Form disposal override. disposing is true for an explicit Dispose call and
		/// false when called from the finalizer, and only the true case touches the managed
		/// container.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The null check avoids an exception when the container was never created.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases and after the container is released, so the base Form still frees
			// its own resources and child controls.
			base.Dispose( disposing );
		}
	}
}
