using System;

namespace TickerPlant_Common
{
    /// <summary>
    /// This class has been implemented for delecting chart data to external world
    /// This class extends base class EventAgrs.
    /// </summary>
    public class ChartDataEventArgs : EventArgs
    {
        private object data;

        /// <summary>
        /// Constructor of chart data event args which just sets the data to the property.
        /// </summary>
        /// <param name="data">Data received by the chart.</param>
        public ChartDataEventArgs(object data)
        {
            // Stores the reference as given. Handlers see the same object and must cast Data to
            // its actual type.
            this.data = data;
        }

        /// <summary>
        /// This is the property which will be read by the client when the event get triggered.
        /// </summary>
        public object Data
        {
            get
            {
                return data;
            }
        }
    }
}
