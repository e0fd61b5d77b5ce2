/*
 * Fills the form's instrument and group/series combo boxes with issuer names, NSE debt
 * instruments, FIMMDA or FBIL benchmark index names, and economic-data indicators, countries and
 * frequencies. Each method gets its values in an ArrayList filled by reference, either through a
 * delegate field or a data-info object. It sorts the list and adds it to a combo after a
 * placeholder ("ALL" or " -SELECT- "), then selects index 0. Methods that use a delegate do
 * nothing when that delegate is null. Some methods clear the combo first and others only add to
 * it, so the caller decides whether earlier items stay.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_CCIL;
using TickerPlant_NCX;
using TickerPlant_ICEX;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_BSE;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_BSEINX;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_TPContributors;
using TickerPlant_MCX_SE;
using TickerPlant_DowJonesNews;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_GeneralFeed;
using TickerPlant_MoneyMarket;
using TickerPlant_MutualFund;
using TickerPlant_AgriWatch;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_DGCX;
using TickerPlant_SGX ;
using TickerPlant_GlobalIndices;
using TickerPlant_Insurance;
using TickerPlant_ICE;
using TickerPlant_NMCE;
using TickerPlant_CMOTSNews;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_SMX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_CSE;
using TickerPlant_ACE;
using TickerPlant_NSEL;
using TorveZo;

using System.Configuration.Install;

namespace BriroDor
{
	public partial class CMDITerminalApp : System.Windows.Forms.Form
	{		
		#region Fill Issuer ComboBox
		/// <summary>
		/// Fills the instrument combo with issuers from m_delIssuerList, headed by "ALL". Nothing happens when m_delIssuerList
		/// is null.
		/// </summary>
		private void FillIssuer()	
		{
			if ( m_delIssuerList != null )
			{
				System.Collections.ArrayList f_objIssuerTable = new ArrayList();

				m_delIssuerList.Invoke(ref f_objIssuerTable );
				// ArrayList.Sort uses the elements' default comparison, so issuers ["TATA","ACC"]
				// end up as "ALL","ACC","TATA" in the combo.
				f_objIssuerTable.Sort();
				// Inserting at index 0 puts "ALL" ahead of any items already in the combo, because
				// the combo is not cleared here, and SelectedIndex 0 then selects it.
				m_ComboBoxInstrument.Items.Insert(0,"ALL");
				m_ComboBoxInstrument.Items.AddRange(f_objIssuerTable.ToArray());
				m_ComboBoxInstrument.SelectedIndex = 0 ;
			}
		}
		#endregion
		
		#region FillNSEDEBTComboInstrumentList
		public void FillNSEDEBTComboInstrumentList(string f_strISIN, string f_strSymbol)
		{
			if( m_delNSEDEBTISINInstrumentList != null )
			{
				System.Collections.ArrayList f_arrIssuerIndicesName = new ArrayList();

				// The delegate receives both the ISIN and the symbol, and the results are appended
				// after any existing items.
				m_delNSEDEBTISINInstrumentList.Invoke( f_strISIN, f_strSymbol, ref f_arrIssuerIndicesName );
				f_arrIssuerIndicesName.Sort();
				m_ComboBoxInstrument.Items.AddRange( f_arrIssuerIndicesName.ToArray() );
				// Setting SelectedIndex to 0 on an empty ComboBox throws
				// ArgumentOutOfRangeException, so it is guarded when nothing was returned and the
				// combo was already empty.
				if( m_ComboBoxInstrument.Items.Count > 0 )
				{
					m_ComboBoxInstrument.SelectedIndex = 0;
				}
			}
		}
		#endregion

		#region Fill GroupSeries ComboBox depending on Instrument type
		/// <summary>
		/// This overload fills the group/series combo, and only for segment "NSE" with instrument
		/// type "DEBT". Any other pair leaves the combos untouched.
		/// </summary>
		private void FillIssuer(string f_strSegmentId, string f_strInstrumentType, string f_strInstrument)	
		{
			if( f_strSegmentId== "NSE" && f_strInstrumentType == "DEBT" )
			{
				if( f_strInstrument != "ALL" )
				{
					// The issuer name itself is the lookup key here. When the delegate is null,
					// nothing is added and no selection is made.
					if( m_delNSEDEBTIssuerList != null )
					{
						System.Collections.ArrayList f_objIssuerGroupSeriesTable = new ArrayList();	
						m_delNSEDEBTIssuerList.Invoke( f_strInstrument, ref f_objIssuerGroupSeriesTable );
						f_objIssuerGroupSeriesTable.Sort();
						m_ComboBoxGroupSeries.Items.Insert( 0, "ALL" );
						m_ComboBoxGroupSeries.Items.AddRange( f_objIssuerGroupSeriesTable.ToArray() );
						m_ComboBoxGroupSeries.SelectedIndex = 0 ;
					}
				}
				else if( m_delNSEDEBTIssuerList != null )
				{
					System.Collections.ArrayList f_objIssuerGroupSeriesTable = new ArrayList();	
					// For the "ALL" instrument, the literal "ALL" is passed to m_delNSEDEBTIssuerList as the issuer
					// key.
					m_delNSEDEBTIssuerList.Invoke( "ALL", ref f_objIssuerGroupSeriesTable );
					f_objIssuerGroupSeriesTable.Sort();
					m_ComboBoxGroupSeries.Items.Insert( 0, "ALL" );
					m_ComboBoxGroupSeries.Items.AddRange( f_objIssuerGroupSeriesTable.ToArray() );
					m_ComboBoxGroupSeries.SelectedIndex = 0 ;
				}
			}
		}
		#endregion

		#region Fill Index ComboBox
		private void FillIndexNames()
		{			
			System.Collections.ArrayList f_arrFIMMDABenchMarkIndexNames = new ArrayList();

			// A return value of -1 marks a failed lookup. The failure is logged and the method
			// returns before clearing, so the instrument combo keeps its previous contents.
			if ( -1 == m_objFIMMDADataInfo.GetFIMMDABenchmarkIndexName( ref f_arrFIMMDABenchMarkIndexNames ) )
			{
				CErrorLog.WriteLog( TERMINAL_EVENTAPP_FILENAME , "FillIndexNames()" , "GetFIMMDABenchmarkIndexName() Failed ." , SEVERITY_LEVEL.PRODUCT_FAULT ) ;
				return;
			}

			f_arrFIMMDABenchMarkIndexNames.Sort();
			// Clearing first means the combo holds exactly the placeholder plus the sorted index
			// names, and the placeholder sits at index 0.
			m_ComboBoxInstrument.Items.Clear();
			m_ComboBoxInstrument.Items.Add(" -SELECT- ");
			m_ComboBoxInstrument.Items.AddRange( f_arrFIMMDABenchMarkIndexNames.ToArray() );			
			m_ComboBoxInstrument.SelectedIndex = 0 ;
		}

		private void FillFBILIndexNames()
		{			
			System.Collections.ArrayList f_arrFBILBenchMarkIndexNames = new ArrayList();

			// Works the same way as FillIndexNames but reads from m_objFBILDataInfo. On failure it
			// logs and returns without touching the combo.
			if ( -1 == m_objFBILDataInfo.GetFBILBenchmarkIndexName( ref f_arrFBILBenchMarkIndexNames ) )
			{
				CErrorLog.WriteLog( TERMINAL_EVENTAPP_FILENAME , "FillIndexNames()" , "GetFBILBenchmarkIndexName() Failed ." , SEVERITY_LEVEL.PRODUCT_FAULT ) ;
				return;
			}

			f_arrFBILBenchMarkIndexNames.Sort();
			m_ComboBoxInstrument.Items.Clear();
			m_ComboBoxInstrument.Items.Add(" -SELECT- ");
			m_ComboBoxInstrument.Items.AddRange( f_arrFBILBenchMarkIndexNames.ToArray() );			
			m_ComboBoxInstrument.SelectedIndex = 0 ;
		}
		#endregion
		
		#region FillIndicatorForEconData
		private void FillIndicatorForEconData()	
		{
			if ( m_delGetECOINDIndicatorName != null )
			{
				System.Collections.ArrayList f_arrIndicatorName = new ArrayList();
				// An empty string is passed as the delegate's first argument, and the list comes
				// back through the ref parameter.
				m_delGetECOINDIndicatorName.Invoke(  "",ref f_arrIndicatorName );

				// The list is checked again because the delegate receives it by reference and may
				// leave it null or empty.
				if ( f_arrIndicatorName != null && f_arrIndicatorName.Count > 0 )
				{
					f_arrIndicatorName.Sort();
					m_ComboBoxInstrument.Items.Clear();
					m_ComboBoxInstrument.Items.Insert( 0, " -SELECT- " );
					m_ComboBoxInstrument.Items.AddRange( f_arrIndicatorName.ToArray() );
					m_ComboBoxInstrument.SelectedIndex = 0 ;
				}
				else
				{
					// This branch does not clear the combo, so " -SELECT- " is placed above any
					// items still in it and becomes the selection.
					m_ComboBoxInstrument.Items.Insert( 0, " -SELECT- " );
					m_ComboBoxInstrument.SelectedIndex = 0 ;
				}
			}
		}	
		#endregion
		
		#region FillCountryForEconData
		private void FillCountryForEconData()	
		{
			if( m_delGetCountryName != null )
			{
				System.Collections.ArrayList f_arrCountryName = new ArrayList();

				// The same pattern as the indicator fill: an empty-string argument, with results
				// returned by reference.
				m_delGetCountryName.Invoke( "",ref f_arrCountryName );
				if ( f_arrCountryName != null && f_arrCountryName.Count > 0 )
				{
					f_arrCountryName.Sort();
					m_ComboBoxInstrument.Items.Clear();
					m_ComboBoxInstrument.Items.Insert( 0, " -SELECT- " );
					m_ComboBoxInstrument.Items.AddRange(f_arrCountryName.ToArray());
					m_ComboBoxInstrument.SelectedIndex = 0 ;
				}
				else
				{
					m_ComboBoxInstrument.Items.Insert( 0, " -SELECT- " );
					m_ComboBoxInstrument.SelectedIndex = 0 ;
				}
			}
		}	
		#endregion
		
		#region FillFrequencyForEconData
		private void FillFrequencyForEconData(string f_strCountryName)
		{
			// The comparison is against the exact placeholder text, including its surrounding
			// spaces. When the placeholder is chosen, the group/series combo is left unchanged.
			if( f_strCountryName != " -SELECT- " )
			{
				// When the instrument-type text is exactly "INDIA", frequencies come from m_delGetECOINDIndiaFrequencyName; any
				// other value uses m_delGetFrequencyName.
				if( m_ComboBoxInstrumentType.Text == "INDIA" )
				{
					if( m_delGetECOINDIndiaFrequencyName != null )
					{
						System.Collections.ArrayList f_arrFrequencyName = new ArrayList();

						// The lookup key is the instrument combo's current text, not
						// f_strCountryName.
						m_delGetECOINDIndiaFrequencyName.Invoke( m_ComboBoxInstrument.Text,ref f_arrFrequencyName );
						// With a null list nothing changes. An empty list leaves only " -SELECT-
						// ", so index 0 is still valid.
						if( f_arrFrequencyName != null )
						{
							f_arrFrequencyName.Sort();
							m_ComboBoxGroupSeries.Items.Clear();
							m_ComboBoxGroupSeries.Items.Insert(0," -SELECT- ");
							m_ComboBoxGroupSeries.Items.AddRange(f_arrFrequencyName.ToArray());
							m_ComboBoxGroupSeries.SelectedIndex = 0 ;
						}
					}
				}
				else
				{
					if( m_delGetFrequencyName != null )
					{
						System.Collections.ArrayList f_arrFrequencyName = new ArrayList();

						// Same lookup as the INDIA branch but through m_delGetFrequencyName, again
						// keyed by the instrument combo's text.
						m_delGetFrequencyName.Invoke( m_ComboBoxInstrument.Text,ref f_arrFrequencyName );
						if( f_arrFrequencyName != null )
						{
							f_arrFrequencyName.Sort();
							m_ComboBoxGroupSeries.Items.Clear();
							m_ComboBoxGroupSeries.Items.Insert(0," -SELECT- ");
							m_ComboBoxGroupSeries.Items.AddRange(f_arrFrequencyName.ToArray());
							m_ComboBoxGroupSeries.SelectedIndex = 0 ;
						}
					}
				}
			}	
		}	
		#endregion
	}
}
