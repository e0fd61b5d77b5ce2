// The content viewer's forward curve (Market -> Content Viewer), which the main program
// opens, feeds with a segment's contracts (m_eventGetSymbolData: COMEX, NYMEX, LIFFE futures, FIMMDA benchmarks, LIBOR,
// Tullett bonds), hides and shows on a worksheet switch and restores. The chosen segment's
// contracts (the symbol, and the FT code and exchange symbol the main program hands as "FTCode|ExchSymbol") form the
// curve: they fill the grid in symbol order, and the page's "Curve" element (inside "Chart") lists them; the main
// program calls PushVisibilityStatus on both elements.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_UI;

namespace VelviNor
{
    public class CFrmContentCurve : CFrmWebPageWindow
    {
        /// <summary>Asks the main program for a segment's contracts: symbol to "FTCode|ExchSymbol".</summary>
        public delegate void m_objGetSymbolData(int f_nSegmentId, int f_nInstrType, int f_nSessionIndicator, ref Hashtable f_objHashTableSymbols);
        public event m_objGetSymbolData m_eventGetSymbolData;

        public WebBrowser m_objWebBrowserFwdCurve;

        // The curve segments, numbered as the main program's handler reads them (046's CommonEnums.EnumContentCurveSegment).
        protected static readonly string[] m_strCurveSegmentNames = { "COMEX", "NYMEX", "LIFFE", "FIMMDA", "LIBOR", "TULLETT" };
        protected static readonly int[] m_nCurveSegmentIds = { 5, 8, 54, 0, 1, 41 };
        // The futures instrument and the session asked for (the handler fixes the instrument to futures; the session is
        // the electronic one, ETH 2 in the COMEX, NYMEX and LIFFE session indicators, whose contracts the masters list).
        private const int TERMINAL_CURVE_INSTRUMENT_FUTURE = 1;
        private const int TERMINAL_CURVE_SESSION_ETH = 2;

        protected readonly ComboBox[] m_TPComboBoxSegments;
        private Button m_BtnApply;
        private readonly string m_strElementId;

        public CFrmContentCurve(string f_strSegmentNames, string f_strTitle, tagInfoFeedUserLogOnResponse f_stInfoFeedLogOnResponse, tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure)
            : this(CTerminalConstants.TERMINAL_CONTENT_CURVE_WINDOW_STRING, "Curve", 1, f_strSegmentNames, f_strTitle != "" ? f_strTitle : "Content Viewer - Forward Curve")
        {
        }

        /// <summary>
        /// The curve window with f_nCurves segment lists (f_strSegmentNames: the segments to preselect, comma
        /// separated, as a saved workspace gives them) and the page element f_strElementId.
        /// </summary>
        protected CFrmContentCurve(string f_strWindowName, string f_strElementId, int f_nCurves, string f_strSegmentNames, string f_strTitle)
            : base(f_strWindowName)
        {
            m_objWebBrowserFwdCurve = m_objWebBrowserPage;
            m_strElementId = f_strElementId;
            Text = f_strTitle;
            string[] l_strPreselected = (f_strSegmentNames ?? "").Split(',');
            m_TPComboBoxSegments = new ComboBox[f_nCurves];
            int l_nX = 4;
            for (int l_nCurve = 0; l_nCurve < f_nCurves; l_nCurve++)
            {
                ComboBox l_objCombo = new ComboBox();
                l_objCombo.DropDownStyle = ComboBoxStyle.DropDownList;
                l_objCombo.Items.AddRange(m_strCurveSegmentNames);
                l_objCombo.Location = new Point(l_nX, 4);
                l_objCombo.Size = new Size(100, 21);
                int l_nIndex = l_nCurve < l_strPreselected.Length ? Array.IndexOf(m_strCurveSegmentNames, l_strPreselected[l_nCurve].Trim()) : -1;
                l_objCombo.SelectedIndex = l_nIndex >= 0 ? l_nIndex : Math.Min(l_nCurve, m_strCurveSegmentNames.Length - 1);
                m_PanelHeader.Controls.Add(l_objCombo);
                m_TPComboBoxSegments[l_nCurve] = l_objCombo;
                l_nX += 106;
            }
            m_BtnApply = new Button();
            m_BtnApply.Text = "Apply";
            m_BtnApply.Location = new Point(l_nX, 3);
            m_BtnApply.Size = new Size(60, 23);
            m_BtnApply.Click += new EventHandler(m_BtnApply_Click);
            m_PanelHeader.Controls.Add(m_BtnApply);
            WritePage(m_strElementId, "", null);
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            LoadCurves();
        }

        /// <summary>
        /// Asks the main program for the contracts of each chosen segment and shows them: the grid in symbol order
        /// (with the segment when there are two curves), the page's curve element as a list of the same. Returns the
        /// number of contracts shown.
        /// </summary>
        public int LoadCurves()
        {
            DataTable l_objTable = new DataTable("Curve");
            if (m_TPComboBoxSegments.Length > 1)
            {
                l_objTable.Columns.Add("Curve", typeof(string));
            }
            l_objTable.Columns.Add("Symbol", typeof(string));
            l_objTable.Columns.Add("FT Code", typeof(int));
            l_objTable.Columns.Add("Exchange Symbol", typeof(string));
            StringBuilder l_objPageRows = new StringBuilder();
            foreach (ComboBox l_objCombo in m_TPComboBoxSegments)
            {
                if (l_objCombo.SelectedIndex < 0)
                {
                    continue;
                }
                Hashtable l_objSymbols = new Hashtable();
                if (m_eventGetSymbolData != null)
                {
                    m_eventGetSymbolData(m_nCurveSegmentIds[l_objCombo.SelectedIndex], TERMINAL_CURVE_INSTRUMENT_FUTURE, TERMINAL_CURVE_SESSION_ETH, ref l_objSymbols);
                }
                List<string> l_objNames = new List<string>();
                foreach (object l_objKey in l_objSymbols.Keys)
                {
                    l_objNames.Add(Convert.ToString(l_objKey));
                }
                l_objNames.Sort(StringComparer.Ordinal);
                foreach (string l_strSymbol in l_objNames)
                {
                    string[] l_strValue = Convert.ToString(l_objSymbols[l_strSymbol]).Split(new char[] { '|' }, 2);
                    int l_nFTCode;
                    int.TryParse(l_strValue[0], out l_nFTCode);
                    DataRow l_objRow = l_objTable.NewRow();
                    if (m_TPComboBoxSegments.Length > 1)
                    {
                        l_objRow["Curve"] = l_objCombo.Text;
                    }
                    l_objRow["Symbol"] = l_strSymbol;
                    l_objRow["FT Code"] = l_nFTCode;
                    l_objRow["Exchange Symbol"] = l_strValue.Length > 1 ? l_strValue[1] : "";
                    l_objTable.Rows.Add(l_objRow);
                    l_objPageRows.Append("<tr><td>" + HtmlText(l_objCombo.Text) + "</td><td>" + HtmlText(l_strSymbol) + "</td></tr>");
                }
            }
            m_dgvGridView.DataSource = l_objTable;
            WritePage(m_strElementId, "<table>" + l_objPageRows + "</table>", null);
            return l_objTable.Rows.Count;
        }

        // Activate Content Curve: to the top of the main program's z-order.
        public void ActivateContentCurve()
        {
            RaiseUIPictureChange();
        }

        /// <summary>The main program's close path calls it: the window leaves the z-order and the Window menu.</summary>
        public void CFrmContentCurve_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseWindow();
        }
    }
}
