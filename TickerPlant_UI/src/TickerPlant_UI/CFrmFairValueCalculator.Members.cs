namespace TickerPlant_UI
{
    /// <summary>
    /// Fields CFrmFairValueCalculator.cs uses and no piece of it declares, as the other windows that use them declare
    /// them (CFrmStockScreener, CFrmEQPivotPointReport): the location kept while the window is maximised and the
    /// visual settings dialog.
    /// </summary>
    public partial class CFrmFairValueCalculator
    {
        private System.Drawing.Point loc;
        private CFrmUIVisualSettings m_objVisualSettings;
    }
}
