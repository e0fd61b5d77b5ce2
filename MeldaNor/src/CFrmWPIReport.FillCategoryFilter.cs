/*
 * Sets which figure columns two report grids on the CFrmWPIReport form show, based on the
 * categories held in m_ArraylistCategory. The method joins the list into one comma-separated
 * string and counts its parts. From that count, and from the names present, it picks one of
 * several fixed visibility layouts for three column groups: production, domestic sales and
 * exports. m_dgvGridViewTDLI has month-ago and year-ago columns for each group, while
 * m_dgvGridViewNSA has only year-ago ones, so every layout is written out once for each grid. Each
 * column is found by name and changed only when the grid has it, and any exception is logged
 * instead of being passed on.
 */
using System;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;
namespace MeldaNor {
    public partial class CFrmWPIReport : TickerPlant_UI.frmUIBase {
        /// <summary>
        /// Reads only m_ArraylistCategory and writes only the Visible flag of named columns in the
        /// two grids. It returns nothing and keeps no state of its own, so each call replaces the
        /// previous layout, except in the cases below where no branch runs. By list content: empty
        /// hides every group, a first entry of ALL shows every group, one known name shows only its
        /// group, a matching pair shows those two groups, and three entries show everything.
        /// Columns not named in this method are never touched.
        /// </summary>
        private void FillCategoryFilter() {
            // Everything below sits inside this try, including the reads of the list and the
            // column lookups. A null list, or a null entry whose ToString is called, ends the
            // method early. Columns already changed before the failure keep their new setting, and
            // the rest keep their old one.
            try {
                // An empty list goes to the final else, which hides every column of all three
                // groups in both grids. So an empty selection is the opposite of ALL, not the same
                // as it.
                if (this.m_ArraylistCategory.Count > 0) {
                    // Only the first entry is tested for ALL, using an ordinal, case-sensitive
                    // comparison, so "all" does not match. A list of ALL followed by Production
                    // still takes the show-everything else branch, because later entries are never
                    // read on that path.
                    if (this.m_ArraylistCategory[0].ToString() != "ALL") {
                        // Starts empty so the loop can append to it. After the loop it holds every
                        // entry in list order, joined by commas.
                        string categories = "";
                        // Runs from index 0 up to Count - 1 inclusive, visiting each entry once.
                        // For a list of 3 entries the indexes are 0, 1 and 2, and the joined
                        // string gets two commas.
                        for (int i = 0; i <= this.m_ArraylistCategory.Count - 1; i++) {
                            // Every entry except the last gets a trailing comma, so the string
                            // neither starts nor ends with one. For Production followed by the
                            // exports constant, index 0 appends "Production," and index 1 appends
                            // the exports value with nothing after it.
                            if (i != this.m_ArraylistCategory.Count - 1) {
                                categories = categories + this.m_ArraylistCategory[i].ToString() + ",";
                            } else {
                                // The last entry is appended without a comma. If one followed it,
                                // Split would return an extra empty part, for example
                                // "Production," splits into 2 parts, and every count test below
                                // would be one too high.
                                categories = categories + this.m_ArraylistCategory[i].ToString();
                            }
                        }
                        // The number of comma-separated parts picks the branch: 1 is a single
                        // category, 2 is a pair, 3 is the full set. The count comes from the
                        // joined text, not from Count, so an entry whose own text contains a comma
                        // counts as several parts. A single entry "a,b" splits into 2 and goes to
                        // the pair branch.
                        if (categories.Split(new char[] {
                            ','
                        }).Length == 1) {
                            // With one part, the joined string is exactly the single entry's text,
                            // so it can be compared whole against the three known names.
                            string category = categories;
                            if (category != null) {
                                // The nested negations send each known name to its own block.
                                // Production goes to the outer else at the end of this branch, the
                                // domestic-sales constant to the else inside the next test, and
                                // the exports constant to the block just under the third test.
                                // Matching is whole-string and ordinal, so "Production " with a
                                // trailing space matches none of them.
                                if (!(category == "Production")) {
                                    // The domestic-sales and exports names come from constants,
                                    // while production is the literal "Production". Changing the
                                    // production category's text means changing the literals in
                                    // this method, and those literals also name the grid column.
                                    if (!(category == TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT)) {
                                        // A single name that is none of the three known ones fails
                                        // this test as well and reaches the return below.
                                        if (!(category == TERMINAL_SIAM_Exports_CONSTANT)) {
                                            // Leaves both grids as they were before the call.
                                            // Nothing is logged, because no exception occurs.
                                            return ;
                                        }
                                        // Exports-only layout for the TDLI grid: the five
                                        // production columns and the five domestic-sales columns
                                        // are hidden, and the five exports columns are shown.
                                        // Every layout in this method sets all fifteen TDLI
                                        // columns it knows, so the result never depends on the
                                        // layout a previous call left.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                            // Reached only when the grid has a column with this
                                            // Name. Without the Contains check, a missing column
                                            // would make the lookup or the Visible assignment
                                            // throw. The catch would then log it, and every later
                                            // column in the layout would keep its old setting.
                                            this.m_dgvGridViewTDLI.Columns["Production"].Visible = false;
                                        }
                                        // Month-ago production is hidden together with the current
                                        // figure, so no part of the production group stays visible
                                        // when only exports were chosen.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                                        }
                                        // Year-ago production is hidden too. TDLI has both
                                        // month-ago and year-ago comparisons for each group, so a
                                        // group is five columns here and three in NSA.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                        }
                                        // Every layout in this method switches the percent-change
                                        // columns together with the rest of their group. A group
                                        // therefore always appears or disappears as a whole, never
                                        // as a figure without its change or the reverse.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        // The year-ago percent change is the last production
                                        // column in TDLI. After this line, none of the group's
                                        // columns that exist in the grid is visible.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        // The TDLI domestic-sales group is
                                        // TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES plus its
                                        // month-ago, year-ago and two percent-change columns. All
                                        // five are hidden here.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                        }
                                        // The month-ago domestic figure is hidden along with the
                                        // current one, to keep the group consistent.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                        }
                                        // Both domestic percent-change columns are hidden, the
                                        // month-ago one here and the year-ago one next.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                        }
                                        // The exports group is the only one set visible in this
                                        // block. Setting Visible to true on a column that is
                                        // already visible changes nothing, so the block gives the
                                        // same result whatever layout came before.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                        }
                                        // Month-ago exports are shown, so the TDLI grid shows the
                                        // full five-column exports group.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = true;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                        }
                                        // Both exports percent-change columns become visible,
                                        // matching their base figures shown just above.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                        }
                                        // The NSA grid gets the same exports-only choice, but it
                                        // has no month-ago columns. So only three columns per
                                        // group are switched: the current figure, its year-ago
                                        // value and the year-ago percent change. The literal
                                        // "Production" is again the first column of the production
                                        // group.
                                        if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                            this.m_dgvGridViewNSA.Columns["Production"].Visible = false;
                                        }
                                        // Year-ago production in NSA is hidden, the counterpart of
                                        // the two production comparisons hidden in TDLI.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        // The NSA domestic-sales group, three columns, is hidden
                                        // here just as its five TDLI columns were.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                        }
                                        // Exports are shown in NSA to match TDLI, so both grids
                                        // display the same category after this call.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                        }
                                        // This is the last column of the exports-only layout. The
                                        // branch then leaves the nested ifs and the try without
                                        // running any other layout.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                        }
                                    }
                                    else {
                                        // Domestic-sales-only layout: production and exports are
                                        // hidden and the domestic-sales group is shown, first in
                                        // TDLI and then in NSA. Each statement sets one column to
                                        // a fixed value, so the order of grids and columns does
                                        // not change the result.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                            this.m_dgvGridViewTDLI.Columns["Production"].Visible = false;
                                        }
                                        // Month-ago production is hidden because only domestic
                                        // sales were chosen. This mirrors the exports-only layout,
                                        // which also hides the whole production group.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        // These are the only five TDLI columns made visible for
                                        // this single choice: the current domestic figure, its
                                        // month-ago and year-ago values, and both percent changes.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = true;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                        }
                                        // The month-ago domestic percent change is shown with its
                                        // base figure.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                        }
                                        // Exports are hidden explicitly, not left alone, since an
                                        // earlier call may have shown them. With this, all fifteen
                                        // TDLI columns are set again.
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                        }
                                        // The NSA grid gets the same domestic-sales-only choice
                                        // across its nine columns, three per group.
                                        if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                            this.m_dgvGridViewNSA.Columns["Production"].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                        }
                                        // Domestic sales are shown in NSA, matching the five
                                        // domestic columns just shown in TDLI.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                        }
                                        // Exports are hidden in NSA, so neither grid shows exports
                                        // when the single entry is the domestic-sales constant.
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                        }
                                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                        }
                                    }
                                }
                                else {
                                    // Production-only layout, reached when the single entry is
                                    // exactly "Production". The production group is shown and the
                                    // other two groups are hidden, in both grids.
                                    if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                        // The same literal names both the category text compared
                                        // above and the TDLI column, so the column must be named
                                        // Production for this switch to take effect.
                                        this.m_dgvGridViewTDLI.Columns["Production"].Visible = true;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = true;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                    }
                                    // Domestic sales are hidden in TDLI, all five columns from the
                                    // current figure down to the year-ago percent change.
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                    }
                                    // Exports are hidden in TDLI, leaving only the five production
                                    // columns of the fifteen visible.
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                    }
                                    // In NSA the production group is three columns, so after this
                                    // block three of its nine columns are visible.
                                    if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                        this.m_dgvGridViewNSA.Columns["Production"].Visible = true;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                    }
                                    // Domestic sales are hidden in NSA, matching TDLI.
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                    }
                                    // Exports are hidden in NSA. This is the last of the three
                                    // single-category layouts.
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                    }
                                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                    }
                                }
                            }
                        }
                        else if (categories.Split(new char[] {
                            ','
                        }).Length == 2) {
                            // Pair branch. The three tests use Contains on the joined string, an
                            // ordinal substring search, so list order does not matter: Production
                            // then the domestic constant matches here, and so does the reverse.
                            // The tests are separate ifs, not else-ifs, so if one string passed
                            // more than one test, each matching block would run in turn and the
                            // later block's settings would stand. A pair that passes none of the
                            // tests, such as Production twice, leaves the grids unchanged.
                            if (categories.Contains(TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT) && categories.Contains("Production")) {
                                // Production with domestic sales: both groups are shown and
                                // exports hidden. In TDLI that is ten visible columns and five
                                // hidden.
                                if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                    this.m_dgvGridViewTDLI.Columns["Production"].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                // The domestic-sales columns are shown together with production,
                                // unlike the production-only layout where they are hidden.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                // Exports are the one group left out of this pair, so all five
                                // exports columns are hidden.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                }
                                // In NSA, production and domestic sales are shown and exports
                                // hidden, six visible columns out of nine.
                                if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                    this.m_dgvGridViewNSA.Columns["Production"].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                // NSA domestic sales are shown, matching the five shown in TDLI
                                // for this pair.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                // NSA exports are hidden, completing the production-plus-domestic
                                // layout.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                                }
                            }
                            // Domestic sales with exports: the production group is hidden and the
                            // other two groups are shown. As with the first pair, the list order
                            // of the two names does not matter.
                            if (categories.Contains(TERMINAL_SIAM_DOMESTIC_SALES_CONSTANT) && categories.Contains(TERMINAL_SIAM_Exports_CONSTANT)) {
                                // Production is the group missing from this pair, so its columns
                                // are hidden in TDLI, including the literal "Production" column.
                                if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                    this.m_dgvGridViewTDLI.Columns["Production"].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                }
                                // The domestic-sales group is shown in TDLI, all five columns.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                // Exports are shown as well, so ten TDLI columns are visible in
                                // this layout.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                                // In NSA, production's three columns are hidden, matching TDLI.
                                if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                    this.m_dgvGridViewNSA.Columns["Production"].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                                }
                                // NSA domestic sales are shown.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                                }
                                // NSA exports are shown, giving six visible columns out of nine in
                                // this grid.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                            }
                            // Production with exports: domestic sales are hidden and the other two
                            // groups are shown. This is the last pair test, so if an earlier block
                            // also matched, this block's settings are the ones left.
                            if (categories.Contains("Production") && categories.Contains(TERMINAL_SIAM_Exports_CONSTANT)) {
                                // Production is part of this pair, so its five TDLI columns are
                                // made visible.
                                if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                    this.m_dgvGridViewTDLI.Columns["Production"].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                // Domestic sales are the group outside this pair and are hidden in
                                // TDLI.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                }
                                // Exports are shown in TDLI together with production.
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                                // In NSA the production group is shown, three columns.
                                if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                    this.m_dgvGridViewNSA.Columns["Production"].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                                }
                                // NSA domestic sales are hidden, as in TDLI.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                                }
                                // NSA exports are shown, the last setting of the pair branch.
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                                }
                                if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                    this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                                }
                            }
                        }
                        else if (categories.Split(new char[] {
                            ','
                        }).Length == 3 || categories[0].ToString() == "ALL") {
                            // Three parts shows all fifteen TDLI columns and all nine NSA columns
                            // without checking which names the parts are, so any three entries,
                            // known or not, give the full layout. Four or more parts match no
                            // branch here, and since there is no final else, the grids keep
                            // whatever layout they had.
                            if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                                // This starts the same show-everything layout used for a first
                                // entry of ALL. The two blocks set the same columns to the same
                                // values.
                                this.m_dgvGridViewTDLI.Columns["Production"].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                            }
                            // The domestic-sales group is shown in TDLI, the same as for ALL.
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                            }
                            // Exports are shown too, so every TDLI column this method knows is
                            // visible.
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                            }
                            // The NSA grid shows its production group. All nine NSA columns become
                            // visible in this block.
                            if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                                this.m_dgvGridViewNSA.Columns["Production"].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                            }
                            // NSA exports are shown, completing the full three-group layout.
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                            }
                            if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                                this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                            }
                        }
                    }
                    else {
                        // First entry ALL: every column of all three groups is shown in both
                        // grids. This is the same layout as the three-part case, reached without
                        // building the joined string.
                        if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                            // The TDLI production column is shown first. Even a list that starts
                            // with ALL and has other entries after it shows all fifteen TDLI
                            // columns.
                            this.m_dgvGridViewTDLI.Columns["Production"].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                        }
                        // The domestic-sales group is shown in TDLI, as for three entries.
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                        }
                        // The exports group is shown in TDLI.
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                            this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                        }
                        // NSA gets the same full layout, all nine of its columns visible.
                        if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                            this.m_dgvGridViewNSA.Columns["Production"].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = true;
                        }
                        // NSA exports are shown, the last column of the ALL layout.
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = true;
                        }
                        if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                            this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = true;
                        }
                    }
                } else {
                    // Empty list: every column of all three groups is hidden in both grids. Any
                    // other columns the grids have are not named here and keep their setting.
                    if (this.m_dgvGridViewTDLI.Columns.Contains("Production")) {
                        // The production column is hidden in TDLI, the start of fifteen hides in
                        // that grid.
                        this.m_dgvGridViewTDLI.Columns["Production"].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PRODUCTION].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                    }
                    // Domestic sales are hidden in TDLI as well, since no category is selected.
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                    }
                    // Exports are hidden in TDLI, so none of its fifteen known columns stays
                    // visible.
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_MONTH_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewTDLI.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                        this.m_dgvGridViewTDLI.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                    }
                    // NSA is cleared the same way, all nine known columns hidden.
                    if (this.m_dgvGridViewNSA.Columns.Contains("Production")) {
                        this.m_dgvGridViewNSA.Columns["Production"].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PRODUCTION].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_PRODUCTION].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_DOMESTIC_SALES].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_DOMESTIC_SALES].Visible = false;
                    }
                    // NSA exports are hidden, the last step of the empty-list layout.
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_MAR_EXPORTS)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_MAR_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_EXPORTS].Visible = false;
                    }
                    if (this.m_dgvGridViewNSA.Columns.Contains(TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS)) {
                        this.m_dgvGridViewNSA.Columns[TERMINAL_COLUMN_SIAM_YEAR_AGO_PERCENT_CHANGE_EXPORTS].Visible = false;
                    }
                }
            } catch(Exception ex) {
                // Logs the form's name, the method name and the exception message through
                // CErrorLog.WriteLog. The exception is not rethrown, so the caller gets no sign
                // that the layout was only partly applied, and the grids keep whatever mix of
                // settings was reached.
                CErrorLog.WriteLog(m_strFormName, "FillCategoryFilter()", ex.Message, 3);
            }
        }
    }
}
