namespace meldanix.models.scriptlet.scripts
{
    // Represents all the allowable types of Script Types to be executed
    internal enum ScriptType
    {
        /// <summary>
        /// Kinds of script a scriptlet can run; new kinds need matching runner support.
        /// </summary>
        ASAPI,
        VBScript,
        JScript
    }
}
