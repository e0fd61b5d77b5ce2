namespace TickerPlant_UI
{
    /// <summary>
    /// Constants of the ticker audio window (FrmSelectAudio). No file gives the refresh value: the window
    /// polls the server for new clips every minute (milliseconds, as its timer's Interval takes them).
    /// </summary>
    public class CTPAudioConstants
    {
        public const long TICKERPLANT_TOOLS_AUDIO_REFRESH_TIMER_FREQUENCY = 60000;
    }
}
