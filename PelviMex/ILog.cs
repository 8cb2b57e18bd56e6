namespace PelviMex
{
    /// <summary>
    /// The logger the add-on runtime hands out (PelviMex.Core.Instance.GetLogger). MeldanixLog
    /// serves it, so add-on messages go to the program's log.
    /// </summary>
    public interface ILog
    {
        void Debug(string msg);
        void Info(string msg);
        void Error(string msg);
    }
}
