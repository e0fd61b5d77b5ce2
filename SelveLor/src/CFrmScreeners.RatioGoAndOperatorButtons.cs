/*
 * These handlers build a screening query one token at a time. Each ratio group's Go button turns
 * the chosen ratio, operator and value or values into a condition string. The AND, OR, "(" and ")"
 * buttons add connector tokens. Every accepted token is added to m_objArrQuery, and the same text
 * is appended, space-separated, to m_RichTextBoxExpression, so the list and the visible text grow
 * in step. Before adding anything, each handler reads the last token of m_objArrQuery. A condition
 * may only start the query or follow AND, OR or "(". AND, OR and ")" may only follow some other
 * token. The number of open braces is kept in m_objBracesCountHashTable under the key "(".
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;

namespace SelveLor
{
    /// <summary>
    /// Screeners
    /// </summary>
    public partial class CFrmScreeners : frmUIBaseAsync
    {
		/// <summary>
		/// Builds a condition from the coverage-ratio controls. With ratio text R, operator
		/// "Between", From "1" and To "2.5", the result is "[R] Between 1 AND 2.5". With any other
		/// operator text OP and value "3", the result is "[R] OP 3". Values go in verbatim, without
		/// parsing.
		/// </summary>
		private void m_btnGoCoverageRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			// An empty ratio selection, or the SELECT_STRING placeholder, leaves strExpression
			// empty, which leads to the Invalid Query message below.
			if (m_TPComboBoxCoverageRatios.Text != "" && m_TPComboBoxCoverageRatios.Text != SELECT_STRING)
			{
				// With no operator chosen, no condition is built, whatever the value boxes hold.
				if (m_TPComboBoxCoverageRatiosoperator.Text != "")
				{
					// Only the exact text "Between" takes two bounds. Every other operator text
					// uses the single value box.
					if (m_TPComboBoxCoverageRatiosoperator.Text == "Between")
					{
						// Rejects empty text and the partial numeric entries ".", "-" and "-." in
						// either bound. Any other text, including a From greater than To, passes
						// unchanged.
						if (m_TextBoxCoverageRatiosFrom.Text != "" && m_TextBoxCoverageRatiosFrom.Text != "." && m_TextBoxCoverageRatiosTo.Text != "" && m_TextBoxCoverageRatiosTo.Text != "." && m_TextBoxCoverageRatiosFrom.Text != "-" && m_TextBoxCoverageRatiosFrom.Text != "-." && m_TextBoxCoverageRatiosTo.Text != "-" && m_TextBoxCoverageRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxCoverageRatios.Text + "] " + m_TPComboBoxCoverageRatiosoperator.Text + " " + m_TextBoxCoverageRatiosFrom.Text + " AND " + m_TextBoxCoverageRatiosTo.Text;
					}
					else if (m_TextBoxCoverageRatios.Text != "" && m_TextBoxCoverageRatios.Text != "." && m_TextBoxCoverageRatios.Text != "-" && m_TextBoxCoverageRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxCoverageRatios.Text + "] " + m_TPComboBoxCoverageRatiosoperator.Text + " " + m_TextBoxCoverageRatios.Text;
				}
			}

			// Reaching here with an empty string means one of the checks above failed.
			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			// The first token replaces the display text instead of being appended, so the
			// expression never starts with a space.
			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				// m_objArrQuery holds objects, so the last entry is read back through
				// Convert.ToString before it is compared.
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// A condition directly after another condition or after ")" would leave two
				// operands with no connector between them. It is refused, and the list and display
				// stay unchanged.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				// The display gets the same token as the list, with one space before it, keeping
				// the two aligned.
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, reading the liquidity-ratio combo, operator and
		/// value boxes instead.
		/// </summary>
		private void m_btnGoLiquidityRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxLiquidityRatios.Text != "" && m_TPComboBoxLiquidityRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxLiquidityRatiosoperator.Text != "")
				{
					if (m_TPComboBoxLiquidityRatiosoperator.Text == "Between")
					{
						// Same bound checks as the other Go handlers: "", ".", "-" and "-." are
						// refused for both From and To.
						if (m_TextBoxLiquidityRatiosFrom.Text != "" && m_TextBoxLiquidityRatiosFrom.Text != "." && m_TextBoxLiquidityRatiosTo.Text != "" && m_TextBoxLiquidityRatiosTo.Text != "." && m_TextBoxLiquidityRatiosFrom.Text != "-" && m_TextBoxLiquidityRatiosFrom.Text != "-." && m_TextBoxLiquidityRatiosTo.Text != "-" && m_TextBoxLiquidityRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxLiquidityRatios.Text + "] " + m_TPComboBoxLiquidityRatiosoperator.Text + " " + m_TextBoxLiquidityRatiosFrom.Text + " AND " + m_TextBoxLiquidityRatiosTo.Text;
					}
					else if (m_TextBoxLiquidityRatios.Text != "" && m_TextBoxLiquidityRatios.Text != "." && m_TextBoxLiquidityRatios.Text != "-" && m_TextBoxLiquidityRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxLiquidityRatios.Text + "] " + m_TPComboBoxLiquidityRatiosoperator.Text + " " + m_TextBoxLiquidityRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// Same rule: a liquidity condition must start the query or follow AND, OR or "(".
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, applied to the performance-ratio controls. For
		/// example, ratio R with operator OP and value "-0.5" yields "[R] OP -0.5", because a
		/// leading minus is allowed once digits follow.
		/// </summary>
		private void m_btnGoPerformanceRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxPerformanceRatios.Text != "" && m_TPComboBoxPerformanceRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxPerformanceRatiosoperator.Text != "")
				{
					if (m_TPComboBoxPerformanceRatiosoperator.Text == "Between")
					{
						if (m_TextBoxPerformanceRatiosFrom.Text != "" && m_TextBoxPerformanceRatiosFrom.Text != "." && m_TextBoxPerformanceRatiosTo.Text != "" && m_TextBoxPerformanceRatiosTo.Text != "." && m_TextBoxPerformanceRatiosFrom.Text != "-" && m_TextBoxPerformanceRatiosFrom.Text != "-." && m_TextBoxPerformanceRatiosTo.Text != "-" && m_TextBoxPerformanceRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxPerformanceRatios.Text + "] " + m_TPComboBoxPerformanceRatiosoperator.Text + " " + m_TextBoxPerformanceRatiosFrom.Text + " AND " + m_TextBoxPerformanceRatiosTo.Text;
					}
					else if (m_TextBoxPerformanceRatios.Text != "" && m_TextBoxPerformanceRatios.Text != "." && m_TextBoxPerformanceRatios.Text != "-" && m_TextBoxPerformanceRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxPerformanceRatios.Text + "] " + m_TPComboBoxPerformanceRatiosoperator.Text + " " + m_TextBoxPerformanceRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// A condition may not follow another condition or ")".
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, applied to the profitability-ratio controls. The
		/// "Between" branch joins the two bounds with the literal word AND inside the bracketed
		/// condition.
		/// </summary>
		private void m_btnGoProfitabilityRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxProfitabilityRatios.Text != "" && m_TPComboBoxProfitabilityRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxProfitabilityRatiosoperator.Text != "")
				{
					if (m_TPComboBoxProfitabilityRatiosoperator.Text == "Between")
					{
						if (m_TextBoxProfitabilityRatiosFrom.Text != "" && m_TextBoxProfitabilityRatiosFrom.Text != "." && m_TextBoxProfitabilityRatiosTo.Text != "" && m_TextBoxProfitabilityRatiosTo.Text != "." && m_TextBoxProfitabilityRatiosFrom.Text != "-" && m_TextBoxProfitabilityRatiosFrom.Text != "-." && m_TextBoxProfitabilityRatiosTo.Text != "-" && m_TextBoxProfitabilityRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxProfitabilityRatios.Text + "] " + m_TPComboBoxProfitabilityRatiosoperator.Text + " " + m_TextBoxProfitabilityRatiosFrom.Text + " AND " + m_TextBoxProfitabilityRatiosTo.Text;
					}
					else if (m_TextBoxProfitabilityRatios.Text != "" && m_TextBoxProfitabilityRatios.Text != "." && m_TextBoxProfitabilityRatios.Text != "-" && m_TextBoxProfitabilityRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxProfitabilityRatios.Text + "] " + m_TPComboBoxProfitabilityRatiosoperator.Text + " " + m_TextBoxProfitabilityRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// That inner AND is part of one condition string, so it never counts as a separate
				// AND token in this check.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, applied to the solvency-ratio controls.
		/// </summary>
		private void m_btnGoSolvencyRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxSolvencyRatios.Text != "" && m_TPComboBoxSolvencyRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxSolvencyRatiosoperator.Text != "")
				{
					if (m_TPComboBoxSolvencyRatiosoperator.Text == "Between")
					{
						if (m_TextBoxSolvencyRatiosFrom.Text != "" && m_TextBoxSolvencyRatiosFrom.Text != "." && m_TextBoxSolvencyRatiosTo.Text != "" && m_TextBoxSolvencyRatiosTo.Text != "." && m_TextBoxSolvencyRatiosFrom.Text != "-" && m_TextBoxSolvencyRatiosFrom.Text != "-." && m_TextBoxSolvencyRatiosTo.Text != "-" && m_TextBoxSolvencyRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxSolvencyRatios.Text + "] " + m_TPComboBoxSolvencyRatiosoperator.Text + " " + m_TextBoxSolvencyRatiosFrom.Text + " AND " + m_TextBoxSolvencyRatiosTo.Text;
					}
					else if (m_TextBoxSolvencyRatios.Text != "" && m_TextBoxSolvencyRatios.Text != "." && m_TextBoxSolvencyRatios.Text != "-" && m_TextBoxSolvencyRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxSolvencyRatios.Text + "] " + m_TPComboBoxSolvencyRatiosoperator.Text + " " + m_TextBoxSolvencyRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// A solvency condition is appended only after AND, OR or "(", or as the first
				// token.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, reading the m_TPComboBoxStatisticalRatios group of
		/// controls.
		/// </summary>
		private void m_btnGoStatistivalRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxStatisticalRatios.Text != "" && m_TPComboBoxStatisticalRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxStatisticalRatiosoperator.Text != "")
				{
					if (m_TPComboBoxStatisticalRatiosoperator.Text == "Between")
					{
						if (m_TextBoxStatisticalRatiosFrom.Text != "" && m_TextBoxStatisticalRatiosFrom.Text != "." && m_TextBoxStatisticalRatiosTo.Text != "" && m_TextBoxStatisticalRatiosTo.Text != "." && m_TextBoxStatisticalRatiosFrom.Text != "-" && m_TextBoxStatisticalRatiosFrom.Text != "-." && m_TextBoxStatisticalRatiosTo.Text != "-" && m_TextBoxStatisticalRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxStatisticalRatios.Text + "] " + m_TPComboBoxStatisticalRatiosoperator.Text + " " + m_TextBoxStatisticalRatiosFrom.Text + " AND " + m_TextBoxStatisticalRatiosTo.Text;
					}
					else if (m_TextBoxStatisticalRatios.Text != "" && m_TextBoxStatisticalRatios.Text != "." && m_TextBoxStatisticalRatios.Text != "-" && m_TextBoxStatisticalRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxStatisticalRatios.Text + "] " + m_TPComboBoxStatisticalRatiosoperator.Text + " " + m_TextBoxStatisticalRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// The last token must be a connector or "(" for this condition to be accepted.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, applied to the valuation-ratio controls.
		/// </summary>
		private void m_btnGoValuationRatios_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxValuationRatios.Text != "" && m_TPComboBoxValuationRatios.Text != SELECT_STRING)
			{
				if (m_TPComboBoxValuationRatiosoperator.Text != "")
				{
					if (m_TPComboBoxValuationRatiosoperator.Text == "Between")
					{
						if (m_TextBoxValuationRatiosFrom.Text != "" && m_TextBoxValuationRatiosFrom.Text != "." && m_TextBoxValuationRatiosTo.Text != "" && m_TextBoxValuationRatiosTo.Text != "." && m_TextBoxValuationRatiosFrom.Text != "-" && m_TextBoxValuationRatiosFrom.Text != "-." && m_TextBoxValuationRatiosTo.Text != "-" && m_TextBoxValuationRatiosTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxValuationRatios.Text + "] " + m_TPComboBoxValuationRatiosoperator.Text + " " + m_TextBoxValuationRatiosFrom.Text + " AND " + m_TextBoxValuationRatiosTo.Text;
					}
					else if (m_TextBoxValuationRatios.Text != "" && m_TextBoxValuationRatios.Text != "." && m_TextBoxValuationRatios.Text != "-" && m_TextBoxValuationRatios.Text != "-.")
						strExpression = "[" + m_TPComboBoxValuationRatios.Text + "] " + m_TPComboBoxValuationRatiosoperator.Text + " " + m_TextBoxValuationRatios.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// A valuation condition after another condition or ")" is refused with the Invalid
				// Expression message.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Same steps as the coverage handler, applied to the Other combo, operator and value
		/// boxes.
		/// </summary>
		private void m_btnGoOther_Click(System.Object sender, System.EventArgs e)
		{
			string strExpression = "";
			if (m_TPComboBoxOther.Text != "" && m_TPComboBoxOther.Text != SELECT_STRING)
			{
				if (m_TPComboBoxOtheroperator.Text != "")
				{
					if (m_TPComboBoxOtheroperator.Text == "Between")
					{
						if (m_TextBoxOtherFrom.Text != "" && m_TextBoxOtherFrom.Text != "." && m_TextBoxOtherTo.Text != "" && m_TextBoxOtherTo.Text != "." && m_TextBoxOtherFrom.Text != "-" && m_TextBoxOtherFrom.Text != "-." && m_TextBoxOtherTo.Text != "-" && m_TextBoxOtherTo.Text != "-.")
							strExpression = "[" + m_TPComboBoxOther.Text + "] " + m_TPComboBoxOtheroperator.Text + " " + m_TextBoxOtherFrom.Text + " AND " + m_TextBoxOtherTo.Text;
					}
					else if (m_TextBoxOther.Text != "" && m_TextBoxOther.Text != "." && m_TextBoxOther.Text != "-" && m_TextBoxOther.Text != "-.")
						strExpression = "[" + m_TPComboBoxOther.Text + "] " + m_TPComboBoxOtheroperator.Text + " " + m_TextBoxOther.Text;
				}
			}

			if (strExpression == "")
			{
				CTopMostMessageBox.Show("Invalid Query", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			if (m_objArrQuery.Count == 0)
			{
				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = strExpression;
			}
			else
			{
				string strExpressionTemp = Convert.ToString(m_objArrQuery[m_objArrQuery.Count - 1]);
				// The same ordering rule as every other Go handler.
				if (strExpressionTemp != "AND" && strExpressionTemp != "OR" && strExpressionTemp != "(")
				{
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}

				m_objArrQuery.Add(strExpression);
				m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " " + strExpression;
			}
		}

		/// <summary>
		/// Appends an AND token. It is allowed only when the query is non-empty and its last token
		/// is a condition or ")". An empty query or a trailing connector or "(" would leave AND
		/// with no left operand.
		/// </summary>
		private void m_btnAND_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool blnValidExpression = true;
				if (m_objArrQuery.Count == 0)
					blnValidExpression = false;
				else
				{
					string strExpression = Convert.ToString(m_objArrQuery[m_objArrQuery.Count-1]);
					if (strExpression == "AND" || strExpression == "OR" || strExpression == "(")
						blnValidExpression = false;
				}

				if (blnValidExpression)
				{
					// The list and display get the token together, with a space before it on the
					// display. AND is never the first token, so the space is always needed.
					m_objArrQuery.Add("AND");
					m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " AND";
				}
				else
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				// Exceptions are logged with the form and method name instead of being shown. The
				// list or display may already have been partly updated by then.
				CErrorLog.WriteLog(this.m_strFormName, "m_btnAND_Click()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Mirrors the AND handler, but adds OR. The same rule applies: the query must be
		/// non-empty, and the last token must not be AND, OR or "(".
		/// </summary>
		private void m_btnOR_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool blnValidExpression = true;
				if (m_objArrQuery.Count == 0)
					blnValidExpression = false;
				else
				{
					string strExpression = Convert.ToString(m_objArrQuery[m_objArrQuery.Count-1]);
					if (strExpression == "AND" || strExpression == "OR" || strExpression == "(")
						blnValidExpression = false;
				}

				if (blnValidExpression)
				{
					m_objArrQuery.Add("OR");
					m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " OR";
				}
				else
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				// Failures are written to the error log under this method's name.
				CErrorLog.WriteLog(this.m_strFormName, "m_btnOR_Click()", ex.Message, 3);
			}
		}
		
		/// <summary>
		/// Opens a brace group. Unlike AND and OR, it is allowed on an empty query, and otherwise
		/// only after AND, OR or another "(". A brace directly after a condition or ")" is refused.
		/// </summary>
		private void m_btnOpeningbraces_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool blnValidExpression = true;
				if (m_objArrQuery.Count == 0)
					blnValidExpression = true;
				else
				{
					string strExpression = Convert.ToString(m_objArrQuery[m_objArrQuery.Count-1]);
					if (strExpression == "AND" || strExpression == "OR" || strExpression == "(")
						blnValidExpression = true;
					else
						blnValidExpression = false;
				}

				if (blnValidExpression)
				{
					// The open count is kept under the single key "(". The first brace creates the
					// entry with 1, and later ones raise it, so "( (" leaves a count of 2.
					if (m_objBracesCountHashTable.ContainsKey("("))
					{
						int intBracesCount = Convert.ToInt32(m_objBracesCountHashTable["("]);
						m_objBracesCountHashTable["("] = intBracesCount + 1;
					}
					else
						m_objBracesCountHashTable.Add("(", 1);

					// The list's count is checked before the token is added. An empty list means
					// this brace is the first token, so the display is set without a leading
					// space.
					if (m_objArrQuery.Count == 0)
						m_RichTextBoxExpression.Text = "(";
					else
						m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " (";

					// This add comes after the display update because the check above relies on
					// the count from before the add.
					m_objArrQuery.Add("(");
				}
				else
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				CErrorLog.WriteLog(this.m_strFormName, "m_btnOpeningbraces_Click()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Closes a brace group. It needs a non-empty query whose last token is a condition or ")",
		/// and at least one unclosed "(" on the count.
		/// </summary>
		private void m_btnClosingBraces_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bool blnValidExpression = true;
				if (m_objArrQuery.Count == 0)
					blnValidExpression = false;
				else
				{
					string strExpression = Convert.ToString(m_objArrQuery[m_objArrQuery.Count-1]);
					if (strExpression == "AND" || strExpression == "OR" || strExpression == "(" )
						blnValidExpression = false;
					else
					{
						// If no "(" was ever added, there is no entry in the table, and the close
						// is refused.
						if (!m_objBracesCountHashTable.ContainsKey("("))
							blnValidExpression = false;
						else
						{
							// The count is decremented during validation itself. For example, "(
							// [R] OP 1" has count 1, and ")" takes it to 0. A second ")" then
							// finds 0 and is refused.
							int intBracesCount = Convert.ToInt32(m_objBracesCountHashTable["("]);
							if (intBracesCount <= 0)
								blnValidExpression = false;
							else
								m_objBracesCountHashTable["("] = intBracesCount - 1;
						}
					}
				}

				if (blnValidExpression)
				{
					// Any ")" that reaches here has already consumed one open brace from the
					// count.
					m_objArrQuery.Add(")");
					m_RichTextBoxExpression.Text = m_RichTextBoxExpression.Text + " )";
				}
				else
					CTopMostMessageBox.Show("Invalid Expression", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception ex)
			{
				// Exceptions are logged under this method's name rather than shown to the user.
				CErrorLog.WriteLog(this.m_strFormName, "m_btnClosingBraces_Click()", ex.Message, 3);
			}
		}

		/// <summary>
		/// Closes the form. It does not touch the query list, the display or the brace count.
		/// </summary>
		private void m_btnClose_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
