namespace meldanix.models.scriptlet.observers
{
    //Delegate used to signal an observer's receipt and interpretation of a script
    //completing.  
    public delegate void ScriptFinishedDelegate(asapi.Script script);
}
