namespace PelviMex.Utilities.Ui.Presentation
{
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Controls;

    /// <summary>
    /// Combo box item whose peer reports it to screen readers as plain text.
    /// </summary>
    public class CustomComboBoxItem : ComboBoxItem
    {
        /// <summary>
        /// Creates the automation peer for this object.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer()
        {
            // Replaces the default item peer with the text-typed peer below.
            return new CustomComboBoxItemAutomationPeer(this);
        }
    }
}
