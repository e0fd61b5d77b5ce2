namespace TickerPlant_Common
{
    public partial class CCommonFunctions
    {
        /// <summary>
        /// The indicator a strategy optimizer's constant list item names ("<indicator>-<period>", as the optimizer
        /// lists them and links a MACD's long period to its short one): the item without the blanks around it.
        /// </summary>
        public static string ExtractIndicatorName(string f_strItem)
        {
            return null == f_strItem ? "" : f_strItem.Trim();
        }
    }
}
