/*
 * Sets the check marks of a field-picker list from the column settings held in m_objColumnInfo.
 * For each selected column, the column's name bytes are decoded as ASCII text and matched against
 * a fixed set of labels, and the list item stored under that same label is marked checked. The
 * column data is only read; the output is the Checked flags, plus one AddItem call for the
 * "Description" label. The method only ever sets Checked to true, so items checked before the call
 * stay checked, and the result is the union of earlier checks and the current selection. Names
 * that match no label have no effect.
 */
#region "Imports"

using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

#endregion

namespace TickerPlant_UI
{			
	public partial class CFrmArbitrageWatchConfiguration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads m_objColumnInfo and writes only to m_ListViewControlSelectFields. Running it again
		/// on the same data leaves the same Checked flags, because setting a flag that is already
		/// true changes nothing. The AddItem call for "Description" is the exception: it runs again
		/// on every call in which that name is among the selected columns.
		/// </summary>
		private void CheckSelectedItem()
		{
			// With no column info the method returns at once. No item is added or checked, and the
			// list keeps whatever check marks it already had.
			if(m_objColumnInfo != null)
			{						
				// Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are visited, in
				// index order, so the count must not exceed the array's length. Entries past that
				// count are ignored even if they hold a name, and a count of zero or less skips
				// the loop. Example: with a count of 3 and names that decode to "Description",
				// "NSE Bid" and "2M OI.", the list ends with those three items checked.
				for(int i = 0;i < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; ++i)
				{
					// The whole m_btName array is decoded byte for byte, so a match needs the
					// array to hold exactly the label's characters. Any extra byte, such as a zero
					// pad, becomes an extra character, and then no case matches. ASCII decoding
					// turns each byte above 127 into '?', which also fails every case. The string
					// switch compares exactly and is case-sensitive, so spaces, periods,
					// parentheses and the percent sign must all agree.
					switch(Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[i].m_btName))
					{
						// This is the only label whose item is created here. AddItem gets the
						// label as both of its arguments, and the next line looks the item up by
						// that same text, so the add has to come first for the lookup to find it.
						case "Description":	m_ListViewControlSelectFields.AddItem("Description","Description");
							// If "Description" appears twice among the selected columns, AddItem
							// runs once per occurrence, and this line just sets the same flag
							// again.
							m_ListViewControlSelectFields.Items["Description"].Checked = true;
							break;						
							// From here on, each case passes its own label as the Items key and
							// never calls AddItem, so each item must already be in the list under
							// that exact text. Renaming a label means changing both the case text
							// and the key together; otherwise the column no longer reaches its
							// item.
							case "FWD Desc.":
							m_ListViewControlSelectFields.Items["FWD Desc."].Checked = true;
							break;
							case "MCX-SX Desc.":
							m_ListViewControlSelectFields.Items["MCX-SX Desc."].Checked = true;
							break;
							// The next eight labels name single quotes by market, four for NSE and
							// four for BSE. The "Vol." labels end with a period that is part of
							// the match, so a name stored as "NSE Vol" would fall through with
							// nothing checked.
							case "NSE Bid":
							m_ListViewControlSelectFields.Items["NSE Bid"].Checked = true;
							break;
							case "NSE Ask":
							m_ListViewControlSelectFields.Items["NSE Ask"].Checked = true;
							break;
							case "NSE LTP":
							m_ListViewControlSelectFields.Items["NSE LTP"].Checked = true;
							break;
							case "NSE Vol.":
							m_ListViewControlSelectFields.Items["NSE Vol."].Checked = true;
							break;
							case "BSE Bid":
							m_ListViewControlSelectFields.Items["BSE Bid"].Checked = true;
							break;
							case "BSE Ask":
							m_ListViewControlSelectFields.Items["BSE Ask"].Checked = true;
							break;
							case "BSE LTP":
							m_ListViewControlSelectFields.Items["BSE LTP"].Checked = true;
							break;
							case "BSE Vol.":
							m_ListViewControlSelectFields.Items["BSE Vol."].Checked = true;
							break;
							// The 1M group has the Bid, Ask, LTP and "Vol." labels plus "OI.",
							// five labels in all. The 2M group further down mirrors the same five,
							// period included on "OI.".
							case "1M Bid":
							m_ListViewControlSelectFields.Items["1M Bid"].Checked = true;
							break;
							case "1M Ask":
							m_ListViewControlSelectFields.Items["1M Ask"].Checked = true;
							break;
							case "1M LTP":
							m_ListViewControlSelectFields.Items["1M LTP"].Checked = true;
							break;
							case "1M Vol.":
							m_ListViewControlSelectFields.Items["1M Vol."].Checked = true;
							break;
							case "1M OI.":
							m_ListViewControlSelectFields.Items["1M OI."].Checked = true;
							break;
							// From here the labels come in pairs, "X-Y" and "(X-Y)%", and each has
							// its own case. The two are independent: a selection holding only the
							// percentage column checks only the "(...)%" item, and the plain item
							// keeps its earlier state.
							case "1M Bid-2M Ask":
							m_ListViewControlSelectFields.Items["1M Bid-2M Ask"].Checked = true;
							break;
							// Example: a name that decodes to "(1M Bid-2M Ask)%" skips the case
							// above, because the parentheses and percent sign make it a different
							// string. It lands here, checks only this item, and the loop moves on
							// to the next index.
							case "(1M Bid-2M Ask)%":
							m_ListViewControlSelectFields.Items["(1M Bid-2M Ask)%"].Checked = true;
							break;
							case "1M Bid-2M LTP":
							m_ListViewControlSelectFields.Items["1M Bid-2M LTP"].Checked = true;
							break;
							case "(1M Bid-2M LTP)%":
							m_ListViewControlSelectFields.Items["(1M Bid-2M LTP)%"].Checked = true;
							break;
							case "1M LTP-2M Bid":
							m_ListViewControlSelectFields.Items["1M LTP-2M Bid"].Checked = true;
							break;
							case "(1M LTP-2M Bid)%":
							m_ListViewControlSelectFields.Items["(1M LTP-2M Bid)%"].Checked = true;
							break;
							case "1M LTP-2M Ask":
							m_ListViewControlSelectFields.Items["1M LTP-2M Ask"].Checked = true;
							break;
							case "(1M LTP-2M Ask)%":
							m_ListViewControlSelectFields.Items["(1M LTP-2M Ask)%"].Checked = true;
							break;
							case "1M LTP-2M LTP":
							m_ListViewControlSelectFields.Items["1M LTP-2M LTP"].Checked = true;
							break;
							case "(1M LTP-2M LTP)%":
							m_ListViewControlSelectFields.Items["(1M LTP-2M LTP)%"].Checked = true;
							break;
							case "1M Ask-2M Bid":
							m_ListViewControlSelectFields.Items["1M Ask-2M Bid"].Checked = true;
							break;
							case "(1M Ask-2M Bid)%":
							m_ListViewControlSelectFields.Items["(1M Ask-2M Bid)%"].Checked = true;
							break;
							case "1M Ask-2M LTP":
							m_ListViewControlSelectFields.Items["1M Ask-2M LTP"].Checked = true;
							break;
							case "(1M Ask-2M LTP)%":
							m_ListViewControlSelectFields.Items["(1M Ask-2M LTP)%"].Checked = true;
							break;
							// The 2M single-leg labels sit between the 1M-minus-2M and 2M-minus-1M
							// pairs. C# case labels must be distinct, so only one case can ever
							// match a given name, and where a case sits in the switch does not
							// change which item gets checked.
							case "2M Bid":
							m_ListViewControlSelectFields.Items["2M Bid"].Checked = true;
							break;
							case "2M Ask":
							m_ListViewControlSelectFields.Items["2M Ask"].Checked = true;
							break;
							case "2M LTP":
							m_ListViewControlSelectFields.Items["2M LTP"].Checked = true;
							break;
							case "2M Vol.":
							m_ListViewControlSelectFields.Items["2M Vol."].Checked = true;
							break;
							case "2M OI.":
							m_ListViewControlSelectFields.Items["2M OI."].Checked = true;
							break;
							// These pairs reverse the order of the 1M-minus-2M pairs above. "2M
							// Bid-1M Ask" and "1M Ask-2M Bid" are separate labels with separate
							// items, and checking one never checks the other. Every difference
							// group repeats the same seven pairings: Bid-Ask, Bid-LTP, Ask-Bid,
							// Ask-LTP, LTP-Bid, LTP-Ask and LTP-LTP. None pairs Bid with Bid or
							// Ask with Ask.
							case "2M Bid-1M Ask":
							m_ListViewControlSelectFields.Items["2M Bid-1M Ask"].Checked = true;
							break;
							case "(2M Bid-1M Ask)%":
							m_ListViewControlSelectFields.Items["(2M Bid-1M Ask)%"].Checked = true;
							break;
							case "2M Bid-1M LTP":
							m_ListViewControlSelectFields.Items["2M Bid-1M LTP"].Checked = true;
							break;
							case "(2M Bid-1M LTP)%":
							m_ListViewControlSelectFields.Items["(2M Bid-1M LTP)%"].Checked = true;
							break;
							case "2M Ask-1M Bid":
							m_ListViewControlSelectFields.Items["2M Ask-1M Bid"].Checked = true;
							break;
							case "(2M Ask-1M Bid)%":
							m_ListViewControlSelectFields.Items["(2M Ask-1M Bid)%"].Checked = true;
							break;
							case "2M Ask-1M LTP":
							m_ListViewControlSelectFields.Items["2M Ask-1M LTP"].Checked = true;
							break;
							case "(2M Ask-1M LTP)%":
							m_ListViewControlSelectFields.Items["(2M Ask-1M LTP)%"].Checked = true;
							break;
							case "2M LTP-1M Bid":
							m_ListViewControlSelectFields.Items["2M LTP-1M Bid"].Checked = true;
							break;
							case "(2M LTP-1M Bid)%":
							m_ListViewControlSelectFields.Items["(2M LTP-1M Bid)%"].Checked = true;
							break;
							case "2M LTP-1M Ask":
							m_ListViewControlSelectFields.Items["2M LTP-1M Ask"].Checked = true;
							break;
							case "(2M LTP-1M Ask)%":
							m_ListViewControlSelectFields.Items["(2M LTP-1M Ask)%"].Checked = true;
							break;
							case "2M LTP-1M LTP":
							m_ListViewControlSelectFields.Items["2M LTP-1M LTP"].Checked = true;
							break;
							case "(2M LTP-1M LTP)%":
							m_ListViewControlSelectFields.Items["(2M LTP-1M LTP)%"].Checked = true;
							break;
							// The exchange-against-exchange pairs use those seven pairings, first
							// with NSE on the left here and then with BSE on the left below. As
							// with the month pairs, the two orders are different strings and reach
							// different items.
							case "NSE Bid-BSE Ask":
							m_ListViewControlSelectFields.Items["NSE Bid-BSE Ask"].Checked = true;
							break;
							case "(NSE Bid-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-BSE Ask)%"].Checked = true;
							break;
							case "NSE Bid-BSE LTP":
							m_ListViewControlSelectFields.Items["NSE Bid-BSE LTP"].Checked = true;
							break;
							case "(NSE Bid-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-BSE LTP)%"].Checked = true;
							break;
							case "NSE Ask-BSE Bid":
							m_ListViewControlSelectFields.Items["NSE Ask-BSE Bid"].Checked = true;
							break;
							case "(NSE Ask-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-BSE Bid)%"].Checked = true;
							break;
							case "NSE Ask-BSE LTP":
							m_ListViewControlSelectFields.Items["NSE Ask-BSE LTP"].Checked = true;
							break;
							case "(NSE Ask-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-BSE LTP)%"].Checked = true;
							break;
							case "NSE LTP-BSE Bid":
							m_ListViewControlSelectFields.Items["NSE LTP-BSE Bid"].Checked = true;
							break;
							case "(NSE LTP-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-BSE Bid)%"].Checked = true;
							break;
							case "NSE LTP-BSE Ask":
							m_ListViewControlSelectFields.Items["NSE LTP-BSE Ask"].Checked = true;
							break;
							case "(NSE LTP-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-BSE Ask)%"].Checked = true;
							break;
							case "NSE LTP-BSE LTP":
							m_ListViewControlSelectFields.Items["NSE LTP-BSE LTP"].Checked = true;
							break;
							case "(NSE LTP-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-BSE LTP)%"].Checked = true;
							break;
							// Example: a column named "BSE Bid-NSE LTP" checks only the item under
							// that exact text. An "NSE LTP-BSE Bid" item above is left untouched
							// unless its own name is also among the selected columns.
							case "BSE Bid-NSE Ask":
							m_ListViewControlSelectFields.Items["BSE Bid-NSE Ask"].Checked = true;
							break;
							case "(BSE Bid-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-NSE Ask)%"].Checked = true;
							break;
							case "BSE Bid-NSE LTP":
							m_ListViewControlSelectFields.Items["BSE Bid-NSE LTP"].Checked = true;
							break;
							case "(BSE Bid-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-NSE LTP)%"].Checked = true;
							break;
							case "BSE Ask-NSE Bid":
							m_ListViewControlSelectFields.Items["BSE Ask-NSE Bid"].Checked = true;
							break;
							case "(BSE Ask-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-NSE Bid)%"].Checked = true;
							break;
							case "BSE Ask-NSE LTP":
							m_ListViewControlSelectFields.Items["BSE Ask-NSE LTP"].Checked = true;
							break;
							case "(BSE Ask-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-NSE LTP)%"].Checked = true;
							break;
							case "BSE LTP-NSE Bid":
							m_ListViewControlSelectFields.Items["BSE LTP-NSE Bid"].Checked = true;
							break;
							case "(BSE LTP-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-NSE Bid)%"].Checked = true;
							break;
							case "BSE LTP-NSE Ask":
							m_ListViewControlSelectFields.Items["BSE LTP-NSE Ask"].Checked = true;
							break;
							case "(BSE LTP-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-NSE Ask)%"].Checked = true;
							break;
							case "BSE LTP-NSE LTP":
							m_ListViewControlSelectFields.Items["BSE LTP-NSE LTP"].Checked = true;
							break;
							case "(BSE LTP-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-NSE LTP)%"].Checked = true;
							break;
							// With NSE on the left and a month leg on the right, each pairing
							// appears once for 1M and once for 2M. This group and the BSE group
							// after it therefore hold fourteen plain labels apiece instead of
							// seven, each with its percentage partner.
							case "NSE Bid-1M Ask":
							m_ListViewControlSelectFields.Items["NSE Bid-1M Ask"].Checked = true;
							break;
							case "(NSE Bid-1M Ask)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-1M Ask)%"].Checked = true;
							break;
							case "NSE Bid-1M LTP":
							m_ListViewControlSelectFields.Items["NSE Bid-1M LTP"].Checked = true;
							break;
							case "(NSE Bid-1M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-1M LTP)%"].Checked = true;
							break;
							case "NSE Bid-2M Ask":
							m_ListViewControlSelectFields.Items["NSE Bid-2M Ask"].Checked = true;
							break;
							case "(NSE Bid-2M Ask)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-2M Ask)%"].Checked = true;
							break;
							case "NSE Bid-2M LTP":
							m_ListViewControlSelectFields.Items["NSE Bid-2M LTP"].Checked = true;
							break;
							case "(NSE Bid-2M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Bid-2M LTP)%"].Checked = true;
							break;
							case "NSE Ask-1M Bid":
							m_ListViewControlSelectFields.Items["NSE Ask-1M Bid"].Checked = true;
							break;
							case "(NSE Ask-1M Bid)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-1M Bid)%"].Checked = true;
							break;
							case "NSE Ask-1M LTP":
							m_ListViewControlSelectFields.Items["NSE Ask-1M LTP"].Checked = true;
							break;
							case "(NSE Ask-1M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-1M LTP)%"].Checked = true;
							break;
							case "NSE Ask-2M Bid":
							m_ListViewControlSelectFields.Items["NSE Ask-2M Bid"].Checked = true;
							break;
							case "(NSE Ask-2M Bid)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-2M Bid)%"].Checked = true;
							break;
							case "NSE Ask-2M LTP":
							m_ListViewControlSelectFields.Items["NSE Ask-2M LTP"].Checked = true;
							break;
							case "(NSE Ask-2M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE Ask-2M LTP)%"].Checked = true;
							break;
							case "NSE LTP-1M Bid":
							m_ListViewControlSelectFields.Items["NSE LTP-1M Bid"].Checked = true;
							break;
							case "(NSE LTP-1M Bid)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-1M Bid)%"].Checked = true;
							break;
							case "NSE LTP-1M Ask":
							m_ListViewControlSelectFields.Items["NSE LTP-1M Ask"].Checked = true;
							break;
							case "(NSE LTP-1M Ask)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-1M Ask)%"].Checked = true;
							break;
							case "NSE LTP-1M LTP":
							m_ListViewControlSelectFields.Items["NSE LTP-1M LTP"].Checked = true;
							break;
							case "(NSE LTP-1M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-1M LTP)%"].Checked = true;
							break;
							case "NSE LTP-2M Bid":
							m_ListViewControlSelectFields.Items["NSE LTP-2M Bid"].Checked = true;
							break;
							case "(NSE LTP-2M Bid)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-2M Bid)%"].Checked = true;
							break;
							case "NSE LTP-2M Ask":
							m_ListViewControlSelectFields.Items["NSE LTP-2M Ask"].Checked = true;
							break;
							case "(NSE LTP-2M Ask)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-2M Ask)%"].Checked = true;
							break;
							case "NSE LTP-2M LTP":
							m_ListViewControlSelectFields.Items["NSE LTP-2M LTP"].Checked = true;
							break;
							case "(NSE LTP-2M LTP)%":
							m_ListViewControlSelectFields.Items["(NSE LTP-2M LTP)%"].Checked = true;
							break;
							// Example: if "BSE LTP-2M Ask" and "(BSE LTP-2M Ask)%" are both among
							// the selected columns, two items get checked over two loop passes,
							// one per index. Their order in m_objColumnInfo does not change the
							// result, because each pass only sets a flag to true.
							case "BSE Bid-1M Ask":
							m_ListViewControlSelectFields.Items["BSE Bid-1M Ask"].Checked = true;
							break;
							case "(BSE Bid-1M Ask)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-1M Ask)%"].Checked = true;
							break;
							case "BSE Bid-1M LTP":
							m_ListViewControlSelectFields.Items["BSE Bid-1M LTP"].Checked = true;
							break;
							case "(BSE Bid-1M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-1M LTP)%"].Checked = true;
							break;
							case "BSE Bid-2M Ask":
							m_ListViewControlSelectFields.Items["BSE Bid-2M Ask"].Checked = true;
							break;
							case "(BSE Bid-2M Ask)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-2M Ask)%"].Checked = true;
							break;
							case "BSE Bid-2M LTP":
							m_ListViewControlSelectFields.Items["BSE Bid-2M LTP"].Checked = true;
							break;
							case "(BSE Bid-2M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Bid-2M LTP)%"].Checked = true;
							break;
							case "BSE Ask-1M Bid":
							m_ListViewControlSelectFields.Items["BSE Ask-1M Bid"].Checked = true;
							break;
							case "(BSE Ask-1M Bid)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-1M Bid)%"].Checked = true;
							break;
							case "BSE Ask-1M LTP":
							m_ListViewControlSelectFields.Items["BSE Ask-1M LTP"].Checked = true;
							break;
							case "(BSE Ask-1M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-1M LTP)%"].Checked = true;
							break;
							case "BSE Ask-2M Bid":
							m_ListViewControlSelectFields.Items["BSE Ask-2M Bid"].Checked = true;
							break;
							case "(BSE Ask-2M Bid)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-2M Bid)%"].Checked = true;
							break;
							case "BSE Ask-2M LTP":
							m_ListViewControlSelectFields.Items["BSE Ask-2M LTP"].Checked = true;
							break;
							case "(BSE Ask-2M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE Ask-2M LTP)%"].Checked = true;
							break;
							case "BSE LTP-1M Bid":
							m_ListViewControlSelectFields.Items["BSE LTP-1M Bid"].Checked = true;
							break;
							case "(BSE LTP-1M Bid)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-1M Bid)%"].Checked = true;
							break;
							case "BSE LTP-1M Ask":
							m_ListViewControlSelectFields.Items["BSE LTP-1M Ask"].Checked = true;
							break;
							case "(BSE LTP-1M Ask)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-1M Ask)%"].Checked = true;
							break;
							case "BSE LTP-1M LTP":
							m_ListViewControlSelectFields.Items["BSE LTP-1M LTP"].Checked = true;
							break;
							case "(BSE LTP-1M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-1M LTP)%"].Checked = true;
							break;
							case "BSE LTP-2M Bid":
							m_ListViewControlSelectFields.Items["BSE LTP-2M Bid"].Checked = true;
							break;
							case "(BSE LTP-2M Bid)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-2M Bid)%"].Checked = true;
							break;
							case "BSE LTP-2M Ask":
							m_ListViewControlSelectFields.Items["BSE LTP-2M Ask"].Checked = true;
							break;
							case "(BSE LTP-2M Ask)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-2M Ask)%"].Checked = true;
							break;
							case "BSE LTP-2M LTP":
							m_ListViewControlSelectFields.Items["BSE LTP-2M LTP"].Checked = true;
							break;
							case "(BSE LTP-2M LTP)%":
							m_ListViewControlSelectFields.Items["(BSE LTP-2M LTP)%"].Checked = true;
							break;
							// In these labels a month leg sits on the left and an exchange on the
							// right. 1M and 2M each get a block of seven pairs for NSE here and
							// again for BSE below, and "1M Bid-NSE Ask" is a different item from
							// "NSE Ask-1M Bid" above.
							case "1M Bid-NSE Ask":
							m_ListViewControlSelectFields.Items["1M Bid-NSE Ask"].Checked = true;
							break;
							case "(1M Bid-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(1M Bid-NSE Ask)%"].Checked = true;
							break;
							case "1M Bid-NSE LTP":
							m_ListViewControlSelectFields.Items["1M Bid-NSE LTP"].Checked = true;
							break;
							case "(1M Bid-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M Bid-NSE LTP)%"].Checked = true;
							break;
							case "1M Ask-NSE Bid":
							m_ListViewControlSelectFields.Items["1M Ask-NSE Bid"].Checked = true;
							break;
							case "(1M Ask-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(1M Ask-NSE Bid)%"].Checked = true;
							break;
							case "1M Ask-NSE LTP":
							m_ListViewControlSelectFields.Items["1M Ask-NSE LTP"].Checked = true;
							break;
							case "(1M Ask-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M Ask-NSE LTP)%"].Checked = true;
							break;
							case "1M LTP-NSE Bid":
							m_ListViewControlSelectFields.Items["1M LTP-NSE Bid"].Checked = true;
							break;
							case "(1M LTP-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(1M LTP-NSE Bid)%"].Checked = true;
							break;
							case "1M LTP-NSE Ask":
							m_ListViewControlSelectFields.Items["1M LTP-NSE Ask"].Checked = true;
							break;
							case "(1M LTP-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(1M LTP-NSE Ask)%"].Checked = true;
							break;
							case "1M LTP-NSE LTP":
							m_ListViewControlSelectFields.Items["1M LTP-NSE LTP"].Checked = true;
							break;
							case "(1M LTP-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M LTP-NSE LTP)%"].Checked = true;
							break;
							// The 2M block against NSE mirrors the 1M block just above, with "2M"
							// in place of "1M" on the left side. A name with a different month
							// prefix or a missing space before "NSE" matches neither block.
							case "2M Bid-NSE Ask":
							m_ListViewControlSelectFields.Items["2M Bid-NSE Ask"].Checked = true;
							break;
							case "(2M Bid-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(2M Bid-NSE Ask)%"].Checked = true;
							break;
							case "2M Bid-NSE LTP":
							m_ListViewControlSelectFields.Items["2M Bid-NSE LTP"].Checked = true;
							break;
							case "(2M Bid-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M Bid-NSE LTP)%"].Checked = true;
							break;
							case "2M Ask-NSE Bid":
							m_ListViewControlSelectFields.Items["2M Ask-NSE Bid"].Checked = true;
							break;
							case "(2M Ask-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(2M Ask-NSE Bid)%"].Checked = true;
							break;
							case "2M Ask-NSE LTP":
							m_ListViewControlSelectFields.Items["2M Ask-NSE LTP"].Checked = true;
							break;
							case "(2M Ask-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M Ask-NSE LTP)%"].Checked = true;
							break;
							case "2M LTP-NSE Bid":
							m_ListViewControlSelectFields.Items["2M LTP-NSE Bid"].Checked = true;
							break;
							case "(2M LTP-NSE Bid)%":
							m_ListViewControlSelectFields.Items["(2M LTP-NSE Bid)%"].Checked = true;
							break;
							case "2M LTP-NSE Ask":
							m_ListViewControlSelectFields.Items["2M LTP-NSE Ask"].Checked = true;
							break;
							case "(2M LTP-NSE Ask)%":
							m_ListViewControlSelectFields.Items["(2M LTP-NSE Ask)%"].Checked = true;
							break;
							case "2M LTP-NSE LTP":
							m_ListViewControlSelectFields.Items["2M LTP-NSE LTP"].Checked = true;
							break;
							case "(2M LTP-NSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M LTP-NSE LTP)%"].Checked = true;
							break;
							// The 1M-against-BSE block uses the same seven pairings as the NSE
							// block. Each case hands its own literal to Items, so the case text
							// and the item text must agree for every one of these labels.
							case "1M Bid-BSE Ask":
							m_ListViewControlSelectFields.Items["1M Bid-BSE Ask"].Checked = true;
							break;
							case "(1M Bid-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(1M Bid-BSE Ask)%"].Checked = true;
							break;
							case "1M Bid-BSE LTP":
							m_ListViewControlSelectFields.Items["1M Bid-BSE LTP"].Checked = true;
							break;
							case "(1M Bid-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M Bid-BSE LTP)%"].Checked = true;
							break;
							case "1M Ask-BSE Bid":
							m_ListViewControlSelectFields.Items["1M Ask-BSE Bid"].Checked = true;
							break;
							case "(1M Ask-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(1M Ask-BSE Bid)%"].Checked = true;
							break;
							case "1M Ask-BSE LTP":
							m_ListViewControlSelectFields.Items["1M Ask-BSE LTP"].Checked = true;
							break;
							case "(1M Ask-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M Ask-BSE LTP)%"].Checked = true;
							break;
							case "1M LTP-BSE Bid":
							m_ListViewControlSelectFields.Items["1M LTP-BSE Bid"].Checked = true;
							break;
							case "(1M LTP-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(1M LTP-BSE Bid)%"].Checked = true;
							break;
							case "1M LTP-BSE Ask":
							m_ListViewControlSelectFields.Items["1M LTP-BSE Ask"].Checked = true;
							break;
							case "(1M LTP-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(1M LTP-BSE Ask)%"].Checked = true;
							break;
							case "1M LTP-BSE LTP":
							m_ListViewControlSelectFields.Items["1M LTP-BSE LTP"].Checked = true;
							break;
							case "(1M LTP-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(1M LTP-BSE LTP)%"].Checked = true;
							break;
							// The 2M-against-BSE block ends the label set. Like every other
							// difference group, its plain and percentage cases alternate, and each
							// sets only its own item.
							case "2M Bid-BSE Ask":
							m_ListViewControlSelectFields.Items["2M Bid-BSE Ask"].Checked = true;
							break;
							case "(2M Bid-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(2M Bid-BSE Ask)%"].Checked = true;
							break;
							case "2M Bid-BSE LTP":
							m_ListViewControlSelectFields.Items["2M Bid-BSE LTP"].Checked = true;
							break;
							case "(2M Bid-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M Bid-BSE LTP)%"].Checked = true;
							break;
							case "2M Ask-BSE Bid":
							m_ListViewControlSelectFields.Items["2M Ask-BSE Bid"].Checked = true;
							break;
							case "(2M Ask-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(2M Ask-BSE Bid)%"].Checked = true;
							break;
							case "2M Ask-BSE LTP":
							m_ListViewControlSelectFields.Items["2M Ask-BSE LTP"].Checked = true;
							break;
							case "(2M Ask-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M Ask-BSE LTP)%"].Checked = true;
							break;
							case "2M LTP-BSE Bid":
							m_ListViewControlSelectFields.Items["2M LTP-BSE Bid"].Checked = true;
							break;
							case "(2M LTP-BSE Bid)%":
							m_ListViewControlSelectFields.Items["(2M LTP-BSE Bid)%"].Checked = true;
							break;
							case "2M LTP-BSE Ask":
							m_ListViewControlSelectFields.Items["2M LTP-BSE Ask"].Checked = true;
							break;
							case "(2M LTP-BSE Ask)%":
							m_ListViewControlSelectFields.Items["(2M LTP-BSE Ask)%"].Checked = true;
							break;
							case "2M LTP-BSE LTP":
							m_ListViewControlSelectFields.Items["2M LTP-BSE LTP"].Checked = true;
							break;
							// There is no default branch, so a name that matches none of the
							// labels, including one that decodes to an empty string, leaves the
							// list unchanged, and the loop goes on to the next index.
							case "(2M LTP-BSE LTP)%":
							m_ListViewControlSelectFields.Items["(2M LTP-BSE LTP)%"].Checked = true;
							break;
					}
				}				
			}
		}
	}
}
