/*
 * Exposes a combo-box item to UI Automation as plain text and reports it off screen whenever its
 * owner is Hidden or Collapsed.
 */
namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    internal class CustomComboBoxItemAutomationPeer : UIElementAutomationPeer
    {
        public CustomComboBoxItemAutomationPeer(UIElement owner)
            : base(owner)
        {
        }

        protected override AutomationControlType GetAutomationControlTypeCore()
        {
            return AutomationControlType.Text;
        }

        protected override bool IsOffscreenCore()
        {
            return !(this.Owner.Visibility == Visibility.Visible);
        }
    }
}
