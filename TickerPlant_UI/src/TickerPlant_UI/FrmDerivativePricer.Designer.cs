namespace TickerPlant_UI
{

	public partial class FrmDerivativePricer
	{
		// To make sure the Data Sent from UI to Server only for once
		public static string m_strCheckDuplicateDealId = "";
		public static System.DateTime m_dtCheckDuplicateRefDate = System.DateTime.MinValue;
		public static System.DateTime m_dtCheckDuplicateMatDate = System.DateTime.MinValue;

		public static bool m_bIsDealTypeChangeForAmortization = false;
		public static bool m_bIsAmmortization = false;
		public static double m_CalTotalPayingAmt = 0;
		public static double m_CalTotalReceivingAmt = 0;
	}

}
