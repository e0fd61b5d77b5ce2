/*
 * Builds a new CColumnInfo that describes the grid columns listed in the form's
 * m_ListViewSelectedCols list view. FillSelectFields walks the list in item-index order. For each
 * item it reads the ImageKey as a numeric column id and the Text as the display name. A large
 * switch then gives that slot of m_objColumnAttr a fixed label, alignment, type flag and id, and
 * stores the slot's 1-based position in the matching field of m_objColumnPos. Every visited slot
 * also gets its sort flag, and the selected-column count is written last; the list view is the
 * only form state read and nothing on the form is changed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using TickerPlant_UI;

namespace NorbeRa
{
	/// <summary>
	/// Summary description for frmQuickWatch.
	/// </summary>
	public partial class CFrmQuickWatch : CFormBase
	{
		#region client side struct clear and insert

		/*********************************************************************************
		* @Function Name	: FillSelectFields
		* @Parameters		: None
		* @Return			: CColumnInfo
		* @Description		: Fill client side struct CM.

		*********************************************************************************/
		public CColumnInfo FillSelectFields ()
		{
			// A fresh result object is made on each call, so every slot and position field written
			// below lands in this instance only. The method indexes slots of m_objColumnAttr but
			// allocates none of them, so those slots must already exist once the CColumnInfo
			// constructor has run.
			CColumnInfo	objColInfo		= new CColumnInfo();
			// Slot index into m_objColumnAttr. It grows by one on every outer pass, matched or
			// not, so it always equals nCount. The position recorded for a column is therefore
			// this value plus one.
			int			nColCount		= 0;
  
			// Visits list positions in ascending order, so slots of m_objColumnAttr follow the
			// order in which items currently sit in the list view, not the order they were added.
			// Each pass handles at most one item, because the inner search stops at its first
			// match.
			for ( int nCount = 0; nCount <= m_ListViewSelectedCols.Items.Count; nCount++ )
			{
				// Column id for this pass. It stays 0 when no item has index nCount, and 0 matches
				// no case of the switch, so such a pass writes neither a label nor a position
				// field, only the sort flag set after the switch.
				int nColumnType = 0;

				// Linear search for the item at position nCount. For items held by a ListView,
				// ListViewItem.Index is the item's position in Items, so the match is normally
				// found where nIndex equals nCount. Together with the outer loop, the work grows
				// with the square of the item count, which is small for a column list.
				for ( int nIndex = 0; nIndex < m_ListViewSelectedCols.Items.Count; nIndex++ )
				{
					if ( m_ListViewSelectedCols.Items[nIndex].Index == nCount )
					{
						// The item's ImageKey carries the numeric column id that picks the switch
						// case below. For example, an ImageKey of "111" gives 111 and the LTP
						// case. A key that is not a whole number makes Convert.ToInt32 throw
						// FormatException, and this method does not catch it.
						nColumnType = Convert.ToInt32(m_ListViewSelectedCols.Items[nIndex].ImageKey);
						// The list item's own text becomes the display name, stored as ASCII
						// bytes. Encoding.ASCII replaces each character outside the ASCII range
						// with '?', so such a caption keeps question marks here. The fixed
						// m_btName label set in the switch is unaffected.
						objColInfo.m_objColumnAttr[nColCount].m_btDisplayName = Encoding.ASCII.GetBytes(m_ListViewSelectedCols.Items[nIndex].Text);
						// Only the first item found at this index is used for the slot; the outer
						// loop then moves on to the next position.
						break;
					}//if
				}//for

				// Maps the column id to fixed attributes for slot nColCount. Each case sets a
				// label, an alignment, a type flag of 0 or 1, the id itself, and one position
				// field in m_objColumnPos holding nColCount + 1, so positions are 1-based while
				// slots are 0-based. An id with no case leaves the slot with only its display name
				// and sort flag. If two items carry the same id, both slots are filled, but the
				// position field keeps the later, higher value.
				switch ( nColumnType )
				{
					
					// Suppose the first list item has ImageKey "100". Then nColCount is 0, so slot
					// 0 gets the label "Exch.", left alignment, type flag 0 and id 100, and
					// MARKETWATCH_EXCHANGE_POS becomes 1.
					case 100:			//100	exch
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 100;
						// m_btName always receives the same ASCII label for a given id. The
						// user-facing caption lives separately in m_btDisplayName, so renaming a
						// list item changes only the display name, never this label.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Exch.");
						objColInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = nColCount + 1;
						break;

					// With the Inst. item second in the list, nColCount is 1, so slot 1 is filled
					// and MARKETWATCH_INSTRUMENT_TYPE_POS becomes 2. Like ids 100 to 103, it is
					// left aligned with type flag 0.
					case 101:			//101	Inst
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 101;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Inst.");
						objColInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_TYPE_POS = nColCount + 1;
						break;

					// The label "Descr." pairs with MARKETWATCH_SYMBOL_INFO_POS, so a position
					// field's name does not always echo its label. Anyone editing a case must keep
					// the label, the id and the field consistent by hand, since nothing checks
					// them against each other.
					case 102:      //102	Descr
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 102;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Descr.");
						objColInfo.m_objColumnPos.MARKETWATCH_SYMBOL_INFO_POS = nColCount + 1;
						break;

					// This case is kept apart from Descr.: id 103 writes MARKETWATCH_SYMBOL_POS
					// while id 102 writes MARKETWATCH_SYMBOL_INFO_POS. Both columns can therefore
					// be selected at once and hold different positions.
					case 103:           //103	Symbol
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 103;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Symbol");
						objColInfo.m_objColumnPos.MARKETWATCH_SYMBOL_POS = nColCount + 1;
						break;

					// Time is one of the few centred columns. The others given
					// HorizontalAlignment.Center are ids 125, 141, 142 to 146, 148, 185, 195 and
					// 196; every other case uses Left or Right.
					case 104:             //104	Time
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 104;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes ("Time");
						objColInfo.m_objColumnPos.MARKETWATCH_TIME_POS = nColCount + 1;
						break;
					
					case 216:			//216 TickVol
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 216;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("TickVolume");
						objColInfo.m_objColumnPos.MARKETWATCH_EXCHANGE_POS = nColCount + 1;
						break;

					// Among ids 100 to 106, only Scrip Code is right aligned; 104 is centred and
					// the rest are left aligned. Most ids from 107 through 119 are right aligned
					// as well.
					case 105:        //105	Scrip Code
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 105;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Scrip Code");
						objColInfo.m_objColumnPos.MARKETWATCH_SCRIPCODE_POS = nColCount + 1;
						break;

					// Group writes MARKETWATCH_SER_GROUP_POS. If the Group item sits fourth in the
					// list, nColCount is 3, slot 3 gets id 106, and that field becomes 4.
					case 106:        //106	Group
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 106;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Group");
						objColInfo.m_objColumnPos.MARKETWATCH_SER_GROUP_POS = nColCount + 1;
						break;

					// Ids 107 to 110 fill four separate fields. The two bid columns write fields
					// with BUY in their names, and the two ask columns write fields with ASK. Any
					// subset of the four may be selected, in any order.
					case 107:          //107	Bid Qty
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 107;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Bid Qty");
						objColInfo.m_objColumnPos.MARKETWATCH_BUY_QTY_POS = nColCount + 1;
						break;

					case 108:        //108	Bid
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 108;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Bid");
						objColInfo.m_objColumnPos.MARKETWATCH_BUY_PRICE_POS = nColCount + 1;
						break;

					// If the Ask item sits at index 0, slot 0 gets id 109 and
					// MARKETWATCH_ASK_PRICE_POS is 1. Positions are recomputed from the list view
					// on every call, so reordering items and calling again moves the recorded
					// positions with them.
					case 109:       //109	Ask
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 109;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Ask");
						objColInfo.m_objColumnPos.MARKETWATCH_ASK_PRICE_POS = nColCount + 1;
						break;

					case 110:         //110	Ask Qty
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 110;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Ask Qty");
						objColInfo.m_objColumnPos.MARKETWATCH_ASK_QTY_POS = nColCount + 1;
						break;

					// LTP writes MARKETWATCH_LAST_TRADED_PRICE_POS. The next case, 135, follows it
					// directly: C# matches each case label by value, so the case order inside the
					// switch has no effect on the result.
					case 111://	111 LTP
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 111;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("LTP");
						objColInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_PRICE_POS = nColCount + 1;
						break;
					// LTY, id 135, lies outside the run from 111 to 119 but is treated the same
					// way: right aligned, type flag 0, and its own field MARKETWATCH_LTY_POS.
					case 135:			//135	LTY
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 135;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("LTY");
						objColInfo.m_objColumnPos.MARKETWATCH_LTY_POS = nColCount + 1;
						break;

					// Price net change and percentage change (112, 113) write
					// MARKETWATCH_NETCHANGE_POS and MARKETWATCH_PERCENTAGECHANGE_POS. The
					// open-interest change columns 139 and 140 have their own fields, so the two
					// kinds of change never share a position.
					case 112:        //112	NetChg
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 112;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("NetChg");
						objColInfo.m_objColumnPos.MARKETWATCH_NETCHANGE_POS = nColCount + 1;
						break;

					case 113: //113	%Chg
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 113;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("%Chg");
						objColInfo.m_objColumnPos.MARKETWATCH_PERCENTAGECHANGE_POS = nColCount + 1;
						break;

					// The label is plain "Volume", but the field written is
					// MARKETWATCH_VOLUME_IN_THOUSAND_POS. Only the position number is stored here;
					// this method does not scale any value.
					case 114://114	Volume
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 114;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Volume");
						objColInfo.m_objColumnPos.MARKETWATCH_VOLUME_IN_THOUSAND_POS = nColCount + 1;
						break;

					// OI writes MARKETWATCH_OPEN_INT_POS. Previous OI (138), OI net change (139)
					// and OI percent change (140) each write a different field, so all four can be
					// shown together.
					case 115:         //115	OI
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 115;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("OI");
						objColInfo.m_objColumnPos.MARKETWATCH_OPEN_INT_POS = nColCount + 1;
						break;

					// Ids 116 to 119 form a run of right-aligned columns with type flag 0, each
					// writing its own position field. For example, Close in the tenth list
					// position has nColCount 9 and sets MARKETWATCH_CLOSE_POS to 10.
					case 116:             //116	Open
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 116;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Open");
						objColInfo.m_objColumnPos.MARKETWATCH_OPEN_POS = nColCount + 1;
						break;

					case 117:             //117	High
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 117;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("High");
						objColInfo.m_objColumnPos.MARKETWATCH_HIGH_POS = nColCount + 1;
						break;

					case 118:              //118	Low
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 118;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Low");
						objColInfo.m_objColumnPos.MARKETWATCH_LOW_POS = nColCount + 1;
						break;

					case 119:            //119	Close
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 119;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Close");
						objColInfo.m_objColumnPos.MARKETWATCH_CLOSE_POS = nColCount + 1;
						break;

					// Ids 120 to 122 mix alignments: Expiry and Opt. Type are left aligned, while
					// Stk Price between them is right aligned. All three keep type flag 0.
					case 120:      //120	Expiry
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 120;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Expiry");
						objColInfo.m_objColumnPos.MARKETWATCH_EXPIRY_DATE_POS = nColCount + 1;
						break;

					case 121:     //121	Stk Price
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 121;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Stk Price");
						objColInfo.m_objColumnPos.MARKETWATCH_STRIKE_PRICE_POS = nColCount + 1;
						break;

					case 122:      //122	Opt. Type
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 122;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Opt. Type");
						objColInfo.m_objColumnPos.MARKETWATCH_OPTION_TYPE_POS = nColCount + 1;
						break;
		
					// Both identifier columns, 123 and 124, are right aligned with type flag 0,
					// and each writes its own position field.
					case 123://123 Instrument Identifier
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;	//Only for String type columns, type = 1
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 123;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Instrument Identifier");
						objColInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_IDENTIFIER_POS = nColCount + 1;
						break;

					case 124://124 Identifier of underlying
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;	//Only for String type columns, type = 1
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 124;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Identifier of Underlying");
						objColInfo.m_objColumnPos.MARKETWATCH_IDENTIFIER_OF_UNDERLYING_POS = nColCount + 1;
						break;

					// PQU is left aligned but keeps type flag 0, like most of the text-labelled
					// columns before it.
					case 126://126 P.Q.U
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;	//Only for String type columns, type = 1
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 126;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("PQU");
						objColInfo.m_objColumnPos.MARKETWATCH_PRICE_QUOTATION_UNIT_POS = nColCount + 1;
						break;

					// Id 127 is the first case that sets the type flag to 1. The flag is 1 only
					// for ids 125, 127, 142 to 146, 148 to 151, 165 to 167, 182 and 199; every
					// other case sets 0.
					case 127://		127	Inst if
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;	//Only for numeric columns, type = 0;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 127;
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Inst. Name");
						objColInfo.m_objColumnPos.MARKETWATCH_INSTRUMENT_NAME_POS = nColCount + 1;
						break;

					// From here on, each case makes its assignments in a different order, label
					// first and id last. The fields are independent, so that order has no effect.
					// Ids 130 to 134 fill five user columns, labelled Col1 to Col5, all right
					// aligned with type flag 0.
					case 130:			//130 Col1
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Col1");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN1_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 130;
						break;

					// Each user column has its own field. With Col2 as the sixth item, nColCount
					// is 5 and MARKETWATCH_USER_COLUMN2_POS becomes 6, whether or not Col1 was
					// selected.
					case 131:			//131 Col2
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Col2");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN2_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 131;
						break;

					case 132:			//132 Col3
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Col3");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN3_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 132;
						break;

					case 133:			//133 Col4
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Col4");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN4_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 133;
						break;

					case 134:			//134 Col5
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Col5");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_USER_COLUMN5_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 134;
						break;

					// Ids 136 and 137 use the short labels "52WkHigh" and "52WkLow". The matching
					// date columns are the separate ids 175 and 176, which write other position
					// fields.
					case 136:		// 136 52 Wk High
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("52WkHigh");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_52_WEEK_HIGH_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 136;
						break;

					case 137:		// 137 52 Wk Low
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("52WkLow");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_52_WEEK_LOW_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 137;
						break;

					// Ids 138 to 140 cover previous open interest and its changes, all right
					// aligned with type flag 0. The previous-day versions of these changes are
					// separate ids from 203 to 205.
					case 138:		// 138 Previous Open Interest
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev.OI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_OPEN_INTEREST_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 138;
						break;

					case 139:		// 139 Open Interest Net change
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("NetChgOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NET_CHANGE_OPEN_INTEREST_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 139;
						break;

					case 140:		// 140 Open Interest percent change
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("%ChgOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PERCENT_CHANGE_OPEN_INTEREST_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 140;
						break;

					// Date-Time is centred like Time (104), but it writes its own
					// MARKETWATCH_DATE_TIME_POS, so the two can appear side by side.
					case 141:		// 141 Date time for CM Asia Server
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Date-Time");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_DATE_TIME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 141;
						break;

					// The five separator ids 142 to 146 share one pattern: centred, type flag 1,
					// labels SeparatorCol1 to SeparatorCol5, and one
					// MARKETWATCH_SEPARATOR_COLUMNn_POS each. Since each id has a single field, a
					// repeated separator id still fills each of its slots, but the field keeps
					// only the last position.
					case 142:		// 142 for inserting a separator column
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol1");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN1_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 142;
						break;

					case 143:		// 143 for inserting a separator column
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol2");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN2_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 143;
						break;

					case 144:		// 144 for inserting a separator column
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol3");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN3_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 144;
						break;

					case 145:		// 145 for inserting a separator column
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol4");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN4_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 145;
						break;

					case 146:		// 146 for inserting a separator column
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SeparatorCol5");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SEPARATOR_COLUMN5_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 146;
						break;

					// Coupon Rate is right aligned with type flag 0. The next id, Maturity Date,
					// differs on both counts, being centred with type flag 1.
					case 147:      // 147 Coupon Rate
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Coupon Rate");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_COUPON_RATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 147;
						break;

					case 148:    // 148 Maturity Date
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Maturity Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_MATURITY_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 148;
						break;
					//Start: RTD-252 Source and Source column for Msg result are missing
					case 149:    // 149 Msg Source
						// Ids 149 to 151 are left aligned with type flag 1. They fill the Source,
						// SSymbol and SSource columns and their own position fields.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Source");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SOURCE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 149;
						break;

					case 150:    // 150 Short Symbol for Korean Resp
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SSymbol");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SHORT_SYMBOL_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 150;
						break;

					case 151:    // 151 Short Source for Korean Resp
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("SSource");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_SHORT_SOURCE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 151;
						break;
						//End: RTD-252

					case 152:		// 152 for New Korean - Yield Ask
						// Ids 152 and 153 are right aligned with type flag 0. The ask yield writes
						// MARKETWATCH_YIELD_ASK_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Yield Ask");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_YIELD_ASK_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 152;
						break;

					case 153:		// 153 for New Korean - Yield Buy
						// The label reads "Yield Bid", while the field is
						// MARKETWATCH_YIELD_BUY_POS. If either is renamed, the other has to be
						// updated to match.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Yield Bid");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_YIELD_BUY_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 153;
						break;

					case 154:		// 154 for New Korean - ATP
						// ATP (154), Value(Mln) (155) and LTQ (156) are right aligned with type
						// flag 0. The label text, including "(Mln)", is stored as given; this
						// method does no unit conversion.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("ATP");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_ATP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 154;
						break;

					case 155:		// 155 for New Korean - Value
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Value(Mln)");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_VALUE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 155;
						break;

					case 156:		// 156 for New Korean - LTQ
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("LTQ");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LTQ_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 156;
						break;

					case 157:		// 157 for New Korean - Prev Open
						// Ids 157 to 160 hold the previous open, high, low and volume. They are
						// right aligned with type flag 0 and kept apart from the current-day
						// fields written by 116 to 118 and 114.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev Open");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREV_OPEN_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 157;
						break;

					case 158:		// 158 for New Korean - Prev High
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev High");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREV_HIGH_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 158;
						break;

					case 159:		// 159 for New Korean - Prev Low
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev Low");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREV_LOW_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 159;
						break;

					case 160:		// 160 for New Korean - Prev Volume
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev Vol");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREV_VOLUME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 160;
						break;

					case 161:		// 161 for Korean - Face Value
						// Face value is right aligned with type flag 0. Its label is stored
						// exactly as written, parentheses and all.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Face Val(Rs.)");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_FACE_VALUE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 161;
						break;

					case 162:		// 162 for Korean - Issue Date
						// The date columns 162 to 164 are left aligned with type flag 0. This
						// contrasts with Maturity Date (148), which is centred with type flag 1.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Issue Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_ISSUE_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 162;
						break;

					case 163:		// 163 for Korean - Last IP Date
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last IP Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST_IP_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 163;
						break;

					case 164:		// 164 for Korean - Next IP Date
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Next IP Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NEXT_IP_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 164;
						break;

					case 165:				// 165 for Korean - ISIN
						// ISIN, Ratings and FREQ. (165 to 167) are left aligned and carry type
						// flag 1.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("ISIN");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_ISIN_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 165;
						break;

					case 166:	// 166 for Korean - Credit Ratings
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Ratings");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_CREDIT_RATINGS_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 166;
						break;

					case 167:	// 167 for Korean - Coupon Frequency
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("FREQ.");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_COUPON_FREQUENCY_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 167;
						break;

					case 168:	// 168 for New Korean -  Weighted Close
						// Ids 168 to 170 are right aligned with type flag 0, each with its own
						// price position field.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Weighted Close");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_WEIGHTED_CLOSE_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 168;
						break;

					case 169:	// 169 For New Korean - Typical Price
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Typical Price");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_TYPICAL_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 169;
						break;

					case 170:	// 170 For New Korean - Median Price
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Median Price");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_MEDIAN_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 170;
						break;

					case 171:	// 171 For New Korean - EPSTTM
						// Ids 171 to 174 follow the same right-aligned, type-0 pattern. Each
						// writes a separate field, such as MARKETWATCH_EPSTTM_POS for id 171.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("EPS TTM");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_EPSTTM_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 171;
						break;

					case 172:	// 172 For New Korean - Net Sales TTM
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("NetSales TTM(Crs)");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NET_SALES_TTM_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 172;
						break;

					case 173:	// 173 For New Korean - No of Share
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("No of Shares");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NO_OF_SHARE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 173;
						break;

					case 174:	// 174 For New Korean - Book Value
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Book Val");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_BOOK_VALUE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 174;
						break;

					case 175:	// 175 For New Korean - 52 Week High Time Stamp
						// The 52-week timestamp columns 175 and 176 are left aligned with type
						// flag 0. Their fields are distinct from those of 136 and 137.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("52WkHigh Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_WEEK52_HIGH_MSGTIMESTAMP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 175;
						break;

					case 176:	// 176 For New Korean - 52 Week LOw Time Stamp
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("52WkLow Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_WEEK52_LOW_MSGTIMESTAMP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 176;
						break;

					case 177:	// 177 For New Korean - P/E Ratio
						// Ids 177 to 179 are right aligned with type flag 0. P/B Ratio writes
						// MARKETWATCH_PRICE_BOOK_POS rather than a field named after its label.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("P/E Ratio");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PE_RATIO_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 177;
						break;

					case 178:	// 178 For New Korean - P/S Ratio
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("P/S Ratio");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PS_RATIO_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 178;
						break;

					case 179:	// 179 For New Korean - P/B Ratio
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("P/B Ratio");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PRICE_BOOK_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 179;
						break;

					case 180:	// 180 For New Korean - MARKET CAP
						// Market cap writes MARKETWATCH_MARKET_CAP_POS, with the label
						// "M.Cap(Mln)" and right alignment.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("M.Cap(Mln)");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_MARKET_CAP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 180;
						break;

					case 182:	// 182 For New Korean - TENOR
						// Tenor writes MARKETWATCH_PERIOD_POS. It is left aligned with type flag
						// 1, one of the few type-1 columns in this part of the switch.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Tenor");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_PERIOD_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 182;
						break;

					case 184: // 184 for Msg Result - Mid Price
						// Cases 184, 183 and 181 appear out of numeric order. Matching is by
						// value, so a new id can be added anywhere in the switch, as long as it is
						// not a duplicate label, which C# rejects at compile time.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Mid Price");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_MID_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 184;
						break;

					case 183: // 183 for Msg Result - Mid Yield
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Mid Yield");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_MID_YIELD_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 183;
						break;

					case 181: // 181 for Korean - News Indicator - Journal Type
						// News Indicator is right aligned with type flag 0 and writes
						// MARKETWATCH_NEWS_INDICATOR_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("News Indicator");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NEWS_INDICATOR_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 181;
						break;

					case 185:	// 185 for Msg Result - Settlement Date
						// Settlement Date is centred, while Settlement Price (186) and Prev
						// Settlement Price (200) are right aligned. All three have type flag 0.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Settlement Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 185;
						break;

					case 186:	// 186 for Msg Result - Settlement Price
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Settlement Price");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_SETTLEMENT_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 186;
						break;

					case 200:	// 200 for Msg Result - prepr.clsprc
						// Id 200 sits outside the run from 185 to 199 but still writes its own
						// field, MARKETWATCH_PREV_SETTLEMENT_PRICE_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev Settlement Price");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREV_SETTLEMENT_PRICE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 200;
						break;
					//Start: CmeFields
					case 187:	// 187 for Msg Result - Product Month
						// Product Month writes MARKETWATCH_CONTRACT_MONTH_POS. It is left aligned
						// with type flag 0.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Product Month");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_CONTRACT_MONTH_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 187;
						break;

					case 188:	// 188 for Msg Result - Market Lot
						// Market Lot is right aligned with type flag 0 and writes
						// MARKETWATCH_MARKET_LOT_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Market Lot");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_MARKET_LOT_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 188;
						break;

					case 189:	// 189 for Msg Result - Weighted Average Price
						// Ids 189 and 190 use the short labels "WAP" and "WAY", with fields
						// MARKETWATCH_WAP_POS and MARKETWATCH_WAY_POS. Both are right aligned.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("WAP");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_WAP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 189;
						break;

					case 190:	// 190 for Msg Result - Weighted Average Yield
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("WAY");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_WAY_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 190;
						break;

					case 191:	// 191 for Msg Result - Spred Over G-Sec
						// Ids 191 and 192 are right aligned with type flag 0. They write
						// MARKETWATCH_SPREAD_OVER_GSEC_POS and MARKETWATCH_GSEC_BASE_YIELD_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Spd Over GS");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_SPREAD_OVER_GSEC_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 191;
						break;

					case 192:	// 192 for Msg Result - G-Sec Base Yield
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("GS Base Yield");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_GSEC_BASE_YIELD_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 192;
						break;

					case 193:	// 193 for Msg Result - Country
						// Country is left aligned, while Forecast (194) is right aligned. Both
						// keep type flag 0.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Country");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_COUNTRY_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 193;
						break;

					case 194:	// 194 for Msg Result - Forecast
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Forecast");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_FORECAST_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 194;
						break;

					case 195:	// 195 for Msg Result - Event Time
						// Event Time and Effective Date (195, 196) are centred with type flag 0,
						// each writing its own time or date field.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Event Time");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_EVENT_TIME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 195;
						break;

					case 196:	// 196 for Msg Result - Effective Date
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Effective Date");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_EFFECTIVE_DATE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 196;
						break;

					case 197:	// 197 for Msg Result - Company Name
						// Company (197) and Sector (208) are left aligned but keep type flag 0,
						// unlike the type-1 HeadLine column.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Company");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_COMPANY_NAME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 197;
						break;

					case 208:	// 208 for Msg Result - Sector Name
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Sector");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_SECTOR_NAME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 208;
						break;

					case 198:	// 198 for Msg Result - No.of.Trades
						// No of Trades is right aligned with type flag 0 and writes
						// MARKETWATCH_NO_OF_TRADES_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("No of Trades");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_NO_OF_TRADES_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 198;
						break;

					case 199:	// 199 for NeWS - Headline
						// HeadLine is left aligned with type flag 1 and writes
						// MARKETWATCH_HEADLINE_POS.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("HeadLine");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Left;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_HEADLINE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 199;
						break;

					case 125: // 125	Last Traded Time
						// Last Traded Time, id 125, sits near the end of the switch but is matched
						// by value. It is centred with type flag 1.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last Traded Time");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Center;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 1;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST_TRADED_TIME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 125;
						break;

					case 201:	// 201 for New Korean - Previous ATP
						// Prev ATP (201) and Prev Value(Mln) (202) mirror ids 154 and 155 but
						// write separate MARKETWATCH_PREVIOUS_* fields.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev ATP");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_ATP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 201;
						break;

					case 202:	// 202 for New Korean - Previous Value
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev Value(Mln)");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUS_VALUE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 202;
						break;

					case 203://203 For New Korean - Prev to Prev Open Interest
						// Ids 203 to 207 hold previous-day OI and change values. All are right
						// aligned with type flag 0, each with its own field.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("PrevToPrevOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUSTOPREVIOUSDAYOI_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 203;
						break;

					case 204:   // 204 For New Korean - Prev Net Change OI
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("PrevNetChgOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGEINOI_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 204;
						break;

					case 205:	// 205 for New Korean's - Prev % Change OI
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev%ChgOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGEINOI_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 205;
						break;

					case 206:   // 206 For New Korean - Prev Net Change
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("PrevNetChg");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUSNETCHANGE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 206;
						break;

					case 207:	// 207 for New Korean's - Prev % Change
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Prev%Chg");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_PREVIOUSPERCENTCHANGE_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 207;
						break;

					case 209:		// 209 Last 30 Mins Volume
						// Ids 209 to 214 are interval columns, covering the last 30 minutes and
						// the last hour for volume, ATP and OI. All are right aligned with type
						// flag 0.
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsVolume");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST30MINSVOLUME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 209;
						break;

					case 210:		// 210 Last 30 Mins Attempted Trade Price
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsATP");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_30MINSVALUEATP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 210;
						break;

					case 211:		// 211 Last 30 Mins Open Interest
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last30MinsOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST30MINSOI_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 211;
						break;

					case 212:		// 212 Last 1 Hr Volume
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last1HrVolume");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST1HRVOLUME_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 212;
						break;

					case 213:		// 213 Last 1 Hr Attempted Trade Price
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last1HrATP");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_1HRVALUEATP_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 213;
						break;

					case 214:		// 214 Last 1 Hr Open Interest
						objColInfo.m_objColumnAttr[nColCount].m_btName = Encoding.ASCII.GetBytes("Last1HrOI");
						objColInfo.m_objColumnAttr[nColCount].m_Alignment = HorizontalAlignment.Right;
						objColInfo.m_objColumnAttr[nColCount].m_nType = 0;
						objColInfo.m_objColumnPos.MARKETWATCH_LAST1HROI_POS = nColCount + 1;
						objColInfo.m_objColumnAttr[nColCount].m_nColoumnId = 214;
						break;
					//End: CmeFields
				}//switch


				// This runs on every pass, whether or not a case matched. Each visited slot
				// therefore gets sort flag 1 regardless of its id, and no case inside the switch
				// sets this field.
				objColInfo.m_objColumnAttr[nColCount].m_nColumnSort = 1;
				// The index moves only after the switch, so every case on the same pass writes
				// slot nColCount and position nColCount + 1 together.
				nColCount++;
			}//for

			// The selected-column count is taken straight from the list view's item count. For
			// three listed items it is 3, whatever ids those items carry.
			objColInfo.ColumnProperites.m_nNoOfSelectedColumns = m_ListViewSelectedCols.Items.Count;
			// The caller receives the filled object. The form keeps no reference to it, so each
			// call yields an independent CColumnInfo.
			return objColInfo;

		}//FillSelectFields ()

		#endregion
	}
}
