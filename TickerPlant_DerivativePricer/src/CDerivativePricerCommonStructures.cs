/*
 * Defines a struct pairing one instrument's pricing inputs (face value, coupon, frequency, spread)
 * with its computed market value.
 */
using System;

namespace TickerPlant_DerivativePricer
{
	class CDerivativePricerCommonStructures
	{
		public CDerivativePricerCommonStructures()
		{
		}

		public struct tagComputeMarketValueResponse
		{
			public string dDate;
			public string sCurrency;
			public string sInstrumentType;
			public string sProductionCode;
			/// <summary>
			/// Dates are kept as strings, not DateTime values.
			/// </summary>
			public string dMaturityDate;
			public double nFaceValue;
			public double nCoupon;
			public Int32 iCouponFreq;
			public double nSpread;
			public bool bIsFixed;
			public double dblMarketValue;
		}
	}
}
