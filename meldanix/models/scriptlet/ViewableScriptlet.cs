using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet
{
  /// <summary>
  /// This class represents a viewable element of a collection of
  /// scriptlets. It can be thought of as a category page or similar.
  /// </summary>
  public class ViewableScriptlet
  {
    /// <summary>
    /// The constructor is private, so this is the only way to create one. It wraps the given
    /// scriptlet without copying it.
    /// </summary>
    static public ViewableScriptlet CompleteScriptletConversion(Scriptlet scriptlet)
    {
      return new ViewableScriptlet(scriptlet);
    }

    private ViewableScriptlet(Scriptlet script)
    {
      scriptlet_ = script;
    }

    public Scriptlet Scriptlet
    {
      get { return scriptlet_; }
    }

    #region IViewableScriptlet Members

    public string Name
    {
      get { return scriptlet_.Name; }
    }

    public override string ToString()
    {
      return Name;
    }

    public void SetView(ScriptletDisplayer view)
    {
      // The view goes on the wrapped scriptlet's controller, so every wrapper of the same
      // scriptlet sees the change.
      scriptlet_.ScriptletController.View = view;
    }

    #endregion

    private Scriptlet scriptlet_;
  }
}
