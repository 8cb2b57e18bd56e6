/*
 * Rates screen-saver security from the "ScreenSaver" device section. The status is Good only when
 * the screen saver is enabled and a password is required, and Warning otherwise. Helper methods
 * build localized text for the screen-saver state, the password state and the wait time, showing
 * "---" when the screen saver is off.
 */
namespace PelviMex.AddOns.Categories.Security
{
    using System;
    using PelviMex.AddOn;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.Localization;
    using PelviMex.Utilities.Numeric;

    /// <summary>
    /// based on ScreenSaver addon
    /// Provides a Screen Saver and password status
    /// </summary>
    [LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
    [Singleton]
    internal class ScreenSaverAddOn : SingletonActionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the ScreenSaverAddOn class
        /// </summary>
        public ScreenSaverAddOn()
        {
            Priority = 2.474472463406865;
            Label = "ScreenSaver";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Both checks must read "true"; an enabled screen saver without a password still gives
            // Warning.
            if (ScreenSaverEnabled() && PasswordRequired())
            {
                Status = ActionItemStatus.Good;
            }
            else
            {
                Status = ActionItemStatus.Warning;
            }
        }

        /// <summary>
        /// Determines if the screen saver is enabled from the sensor data
        /// </summary>
        private bool ScreenSaverEnabled()
        {
            string enabled = Core.Instance.SystemInformation.Devices.GetFirstProperty("ScreenSaver", "ScreenSaver_Enabled", false);
            // Exact, case-sensitive match, so "True", any other text or a null value counts as
            // disabled.
            return enabled == "true";
        }

        /// <summary>
        /// Determines if the screen saver password is enabled from the sensor data
        /// </summary>
        private bool PasswordRequired()
        {
            string enabled = Core.Instance.SystemInformation.Devices.GetFirstProperty("ScreenSaver", "ScreenSaver_PasswordRequired", false);
            return enabled == "true";
        }

        private string ShowPasswordStatus()
        {
            // A disabled screen saver short-circuits to "---", so the password flag only matters
            // when it is enabled.
            if (ScreenSaverEnabled())
            {
                if (PasswordRequired())
                {
                    // The password state reuses the screen saver's on and off strings.
                    return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.on");
                }
                else
                {
                    return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.off");
                }
            }
            else
            {
                return "---";
            }
        }

        private string ShowScreensaverStatus()
        {
            if (ScreenSaverEnabled())
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.on");
            }
            else
            {
                return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.off");
            }
        }

        private string ShowWaitTime()
        {
            if (!ScreenSaverEnabled())
            {
                return "---";
            }

            string wait = Core.Instance.SystemInformation.Devices.GetFirstProperty("ScreenSaver", "ScreenSaver_WaitTime", false);
            // The value is treated as seconds below and is checked for infinity or NaN before use.
            double waitSecs = StringToInt.RemoveSIPrefix(wait);
            if (this.IsFinite(waitSecs))
            {
                // Convert to minutes
                waitSecs = waitSecs / 60.0;
                // For example, 300 seconds gives 5 and 90 gives 1.5, formatted with the current
                // culture and substituted for "{NumMinutes}".
                return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.minutes").Replace("{NumMinutes}", waitSecs.ToString());
            }
            else
            {
                // A non-finite parse result shows the unavailable string instead of a number.
                return Core.Instance.Localization.GetAlternateString("scriptlets", "ScreenSaver.text.unavailable");
            }
        }

        /// <summary>
        /// True only for ordinary numbers, rejecting both infinities and NaN.
        /// </summary>
        private bool IsFinite(double numeric)
        {
            return !Double.IsInfinity(numeric) && !Double.IsNaN(numeric);
        }
    }
}
