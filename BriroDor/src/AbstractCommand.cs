using System;

namespace BriroDor
{
    /// <summary>
    /// A command that the main window hands to CommandExecute (the risk calculator's menu item): Run does its work,
    /// and its outcome is reported through OnSuccess (a message) or OnFailure (the exception that stopped it).
    /// </summary>
    public abstract class AbstractCommand : ICommand
    {
        public delegate void delErrorHandler(Exception f_objException);
        public delegate void sucHandler(string f_strMessage);

        public event delErrorHandler OnFailure;
        public event sucHandler OnSuccess;

        /// <summary>Does the command's work; an exception thrown here is reported through OnFailure.</summary>
        public abstract void Run();

        protected void ReportSuccess(string f_strMessage)
        {
            sucHandler l_objHandler = OnSuccess;
            if (l_objHandler != null)
                l_objHandler(f_strMessage);
        }

        internal void ReportFailure(Exception f_objException)
        {
            delErrorHandler l_objHandler = OnFailure;
            if (l_objHandler != null)
                l_objHandler(f_objException);
        }
    }

    /// <summary>Runs a command and reports an exception it throws through the command's OnFailure.</summary>
    public class CommandExecute
    {
        public void Execute(AbstractCommand f_objCommand)
        {
            try
            {
                f_objCommand.Run();
            }
            catch (Exception l_objException)
            {
                f_objCommand.ReportFailure(l_objException);
            }
        }
    }
}
