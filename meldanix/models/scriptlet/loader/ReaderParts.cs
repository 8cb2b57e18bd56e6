namespace meldanix.models.scriptlet.loader
{
    partial class Reader
    {
        /// <summary>
        /// Adds code to the library code, as a second library-code element would.
        /// </summary>
        internal void AppendLibraryCode(string code)
        {
            lock (mutex_)
            {
                libraryCode_ += "\n" + code;
            }
        }
    }
}
