/*
 * Holds one untyped parent reference that callers may replace later.
 */
namespace PelviMex.View
{
    public class ElementTagWithParent
    {
        public ElementTagWithParent(object parent)
        {
            this.Parent = parent;
        }

        public object Parent { get; set; }
    }
}
