/*
 * Defines a parameterless void callback type for template redraw notifications.
 */
using PelviMex.AddOn;

namespace PelviMex.AddOn
{
    public delegate void RedrawTemplateDelegate();
}
