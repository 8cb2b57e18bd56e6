namespace PelviMex.AddOns.Categories.Security
{
    using PelviMex.AddOn;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.Localization;

    /// <summary>
    /// based on Passwords addon
    /// Provides a null password status
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    internal class PasswordsAddOn : SingletonActionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the PasswordsAddOn class
        /// </summary>
        public PasswordsAddOn()
        {
            // Priority is a fractional value that orders this item among the Security items.
            Priority = 2.326411598435563;
            Label = "Passwords";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Status is computed first and the string method is called after it, so both read the
            // same "Security"/"IsEmpty" value.
            Status = WindowsPasswordExists() ? ActionItemStatus.Good : ActionItemStatus.Critical;

            // We need these calls here because we MUST obey string getting rules.
            // Can't dynamically calculate string IDs
            ShowPasswordStatus();
        }

        /// <summary>
        /// Returns whether there is a password on the machine
        /// </summary>
        private bool WindowsPasswordExists()
        {
            // The account is rated as having a password unless the value is exactly "true". A
            // missing value or any other text therefore rates Good.
            string passwordEnabled = Core.Instance.SystemInformation.Devices.GetFirstProperty("Security", "IsEmpty", false);

            return (passwordEnabled != "true");
        }

        /// <summary>
        /// Only "false" selects the "on" text, so a missing value shows "off" even though
        /// WindowsPasswordExists rates that same case Good.
        /// </summary>
        private string ShowPasswordStatus()
        {
            string passwordEnabled = Core.Instance.SystemInformation.Devices.GetFirstProperty("Security", "IsEmpty", false);

            if (passwordEnabled == "false")
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "Passwords.text.on");
            }
            else
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "Passwords.text.off");
            }
        }
    }
}
