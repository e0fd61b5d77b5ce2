/*
 * Turns one option-chain data row into a single text message and sends it, with a list of window
 * handles, on the "MyDataStream" channel of the form's Excel message pump. The message starts with
 * the online flag and "@", then holds one "OPRC#key#field=value|" entry per column. A flag of 0
 * writes the full set of fields, including exchange, description, dates, rates, strike, option
 * type and method. Any other flag writes a shorter set that leaves those fields out. The method
 * returns nothing; its only effect is the one Send call at the end.
 */
#region Using Directives

using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
#endregion
 
namespace BriroDor
{
  /// <summary>
  /// Summary description for CMDITerminalApp
  /// </summary>
  public partial class CMDITerminalApp : System.Windows.Forms.Form
  {
    #region PRIVATE DATAMEMBERS    


    #endregion // END PRIVATE DATAMEMBERS

    #region METHODS - SEND DATA TO EXCEL

    /// <summary>
    /// The key, the column values and the field names are written without escaping. A '#', '|' or
    /// '=' inside them therefore lands in the message as if it were a separator. Each column must
    /// exist in the row's table, because the DataRow indexer throws for an unknown name. A DBNull
    /// or null cell becomes an empty string through Convert.ToString, so "Delta" with no value is
    /// written as "OPRC#K1#Delta=|".
    /// </summary>
    private void SendOPRCDataToExcelOptionChain(string f_strKey, DataRow f_objDataRow, List<IntPtr> f_objWindowHandleArrayList, int f_nIsOnlineFlag)
    {
        // One builder collects every entry, so the whole row goes out as one message instead of
        // one message per field.
        StringBuilder l_objData = new StringBuilder();
        l_objData.Append(Convert.ToString(f_nIsOnlineFlag));
        // "@" ends the flag prefix. For example, with flag 1, key "K1" and an Und.Price of 100,
        // the text begins "1@OPRC#K1#Und.Price=100|".
        l_objData.Append("@");

        // Only the exact value 0 picks the full field set. Any other value, including negatives,
        // falls to the else branch.
        if (f_nIsOnlineFlag == 0)
        {
            // Each entry repeats the "OPRC#" prefix and the key, so every field in the message
            // carries its own key. Some field names get an extra "#S#" segment before the name,
            // and others do not.
            l_objData.Append("OPRC#" + f_strKey + "#S#Exch.=" + Convert.ToString(f_objDataRow["Exch."]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Description=" + Convert.ToString(f_objDataRow["Description"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Theo.Price=" + Convert.ToString(f_objDataRow["Theo.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Mkt.Price=" + Convert.ToString(f_objDataRow["Mkt.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#AIO=" + Convert.ToString(f_objDataRow["AIO"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#PayOff=" + Convert.ToString(f_objDataRow["PayOff"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#ImpVo=" + Convert.ToString(f_objDataRow["ImpVo"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Delta=" + Convert.ToString(f_objDataRow["Delta"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Gamma=" + Convert.ToString(f_objDataRow["Gamma"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Theta=" + Convert.ToString(f_objDataRow["Theta"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Vega=" + Convert.ToString(f_objDataRow["Vega"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Rho=" + Convert.ToString(f_objDataRow["Rho"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#F.Rho=" + Convert.ToString(f_objDataRow["F.Rho"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Days=" + Convert.ToString(f_objDataRow["Days"]) + "|");
            // This branch alone sends the settlement and expiry dates, volatility, both rates,
            // option type and method.
            l_objData.Append("OPRC#" + f_strKey + "#S#Settlement.Date=" + Convert.ToString(f_objDataRow["Settlement.Date"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Exp.Date=" + Convert.ToString(f_objDataRow["Exp.Date"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Trd.Date=" + Convert.ToString(f_objDataRow["Trd.Date"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Volatility(%)=" + Convert.ToString(f_objDataRow["Volatility(%)"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Rate(%)=" + Convert.ToString(f_objDataRow["Rate(%)"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#F.Rate/Div.Yld(%)=" + Convert.ToString(f_objDataRow["F.Rate/Div.Yld(%)"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Stk.Price=" + Convert.ToString(f_objDataRow["Stk.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Opt.Type=" + Convert.ToString(f_objDataRow["Opt.Type"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Method=" + Convert.ToString(f_objDataRow["Method"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#BidQty=" + Convert.ToString(f_objDataRow["BidQty"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#AskQty=" + Convert.ToString(f_objDataRow["AskQty"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Bid=" + Convert.ToString(f_objDataRow["Bid"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Ask=" + Convert.ToString(f_objDataRow["Ask"]) + "|");
            // The value sent under the name "LTP" is read from the "nLTP" column here, while the
            // else branch reads it from "LTP". The row's table must therefore have "nLTP" when the
            // flag is 0.
            l_objData.Append("OPRC#" + f_strKey + "#LTP=" + Convert.ToString(f_objDataRow["nLTP"]) + "|");
            // The volume column is looked up through the
            // TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE constant in both branches, not
            // through a literal name.
            l_objData.Append("OPRC#" + f_strKey + "#Volume=" + Convert.ToString(f_objDataRow[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#% Chg in OI=" + Convert.ToString(f_objDataRow["% Chg in OI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#OI=" + Convert.ToString(f_objDataRow["OI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#NetchgOI=" + Convert.ToString(f_objDataRow["NetchgOI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#% Chg in Vol=" + Convert.ToString(f_objDataRow["% Chg in Vol"]) + "|");
            // "Stk.Price" and "Und.Price" are appended again after entries already written for
            // them earlier, so each appears twice in the message.
            l_objData.Append("OPRC#" + f_strKey + "#Stk.Price=" + Convert.ToString(f_objDataRow["Stk.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
        }
        else
        {
            // This branch has no exchange, description, settlement or expiry date, volatility,
            // rate, option type or method entries, and it starts straight with the underlying
            // price.
            l_objData.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Theo.Price=" + Convert.ToString(f_objDataRow["Theo.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Mkt.Price=" + Convert.ToString(f_objDataRow["Mkt.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#AIO=" + Convert.ToString(f_objDataRow["AIO"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#PayOff=" + Convert.ToString(f_objDataRow["PayOff"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#ImpVo=" + Convert.ToString(f_objDataRow["ImpVo"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Delta=" + Convert.ToString(f_objDataRow["Delta"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Gamma=" + Convert.ToString(f_objDataRow["Gamma"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Theta=" + Convert.ToString(f_objDataRow["Theta"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Vega=" + Convert.ToString(f_objDataRow["Vega"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Rho=" + Convert.ToString(f_objDataRow["Rho"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#F.Rho=" + Convert.ToString(f_objDataRow["F.Rho"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Days=" + Convert.ToString(f_objDataRow["Days"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#S#Trd.Date=" + Convert.ToString(f_objDataRow["Trd.Date"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#BidQty=" + Convert.ToString(f_objDataRow["BidQty"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#AskQty=" + Convert.ToString(f_objDataRow["AskQty"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Bid=" + Convert.ToString(f_objDataRow["Bid"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Ask=" + Convert.ToString(f_objDataRow["Ask"]) + "|");
            // Here the "LTP" entry takes its value from the "LTP" column.
            l_objData.Append("OPRC#" + f_strKey + "#LTP=" + Convert.ToString(f_objDataRow["LTP"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Volume=" + Convert.ToString(f_objDataRow[TERMINAL_DATASET_COLUMN_VOLUME_FEEDPLUGININTERFACE]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#% Chg in OI=" + Convert.ToString(f_objDataRow["% Chg in OI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#OI=" + Convert.ToString(f_objDataRow["OI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#NetchgOI=" + Convert.ToString(f_objDataRow["NetchgOI"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#% Chg in Vol=" + Convert.ToString(f_objDataRow["% Chg in Vol"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Stk.Price=" + Convert.ToString(f_objDataRow["Stk.Price"]) + "|");
            l_objData.Append("OPRC#" + f_strKey + "#Und.Price=" + Convert.ToString(f_objDataRow["Und.Price"]) + "|");
        }

        // Convert.ToString on the builder gives its finished text, which goes to the Send call of
        // the channel found by the "MyDataStream" name, together with the caller's handle list.
        m_objMasterPumpForExcel.Channels["MyDataStream"].Send(Convert.ToString(l_objData), f_objWindowHandleArrayList);
    }
    #endregion
}
}
