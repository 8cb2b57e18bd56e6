/*
 * Reports its owner to automation clients as plain text, named by the owner's OverriddenContent.
 * The owner is handed to the base peer as a UIElement, so it must also be one.
 */
using PelviMex.View;
using System.Windows;
using System.Windows.Automation.Peers;

namespace PelviMex.Utilities.Ui.Presentation
{
    public class AccessibleAutomationPeer : UIElementAutomationPeer
    {
        private readonly IAccessible owner;

        public AccessibleAutomationPeer(IAccessible owner) : base(owner as UIElement)
        {
            this.owner = owner;
        }

        protected override string GetNameCore()
        {
            return owner.OverriddenContent;
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Text;
        }
    }
}
