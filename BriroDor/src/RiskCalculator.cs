using System;
using System.Diagnostics;
using System.IO;
using TickerPlant_Common;

namespace BriroDor
{
    /// <summary>
    /// The risk calculator's menu command: it starts the risk calculator, a program of its own beside the terminal,
    /// as the terminal starts Updater.exe. ExecuteApplication finds it; Run starts it and reports the outcome.
    /// </summary>
    public class RiskCalculator : AbstractCommand
    {
        /// <summary>
        /// The risk calculator's program, in the terminal's startup folder. Nothing in the tree names its file: this
        /// name is chosen here.
        /// </summary>
        public const string RISK_CALCULATOR_APPLICATION = "RiskCalculator.exe";

        private string m_strApplicationPath;

        /// <summary>Sets the path of the program that Run starts: RISK_CALCULATOR_APPLICATION in the startup folder.</summary>
        public void ExecuteApplication()
        {
            m_strApplicationPath = Path.Combine(CCommonConstants.TERMINAL_APP_STARTUP_PATH, RISK_CALCULATOR_APPLICATION);
        }

        public override void Run()
        {
            if (m_strApplicationPath == null)
                ExecuteApplication();
            if (!File.Exists(m_strApplicationPath))
                throw new FileNotFoundException("The risk calculator is not installed.", m_strApplicationPath);
            Process.Start(m_strApplicationPath);
            ReportSuccess("Started " + m_strApplicationPath);
        }
    }
}
