using System;
using System.Data;

namespace TickerPlant_DerivativePricer
{
	public interface IReadWrite
	{
		///<summary>
		///to get the type of file
		///</summary>
		String FileType();

		///<summary>
		///to write the data in the file
		///</summary>
		Int16 WriteDataToFile(CDealInfo f_objDealInfo,ref string f_strMessage);

		///<summary>
		/// to write the output data in the file
		///</summary>
		Int16 WriteOutputToFile(CDealInfo f_objDealInfo,DataTable f_dtDealMarketValue);

		///<summary>
		/// to read the complete file
		///</summary>
		Int16 ReadDataFromFile(ref CDealInfo[] f_arrDealInfo);

		///<summary>
		///to read the file according to the date and the folder path specified
		///</summary>
		Int16 ReadDataFromFile(ref CDealInfo[] f_arrDealInfo,Int32 f_nDate);

		///<summary>
		/// to read the output for the dealid specified
		///</summary>
		Int16 ReadOutPutFromFile(string sDealID,ref DataTable f_dtMarketValue);
	}
}
