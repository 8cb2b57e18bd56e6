namespace meldanix.models.scriptlet.external
{
    //Delegate used to instruct a TestUpdaterInterface implementation to add javascript code to whatever
    //JavaScript code it uses.
    public delegate void AddJavaScriptDelegate(string code);
}
