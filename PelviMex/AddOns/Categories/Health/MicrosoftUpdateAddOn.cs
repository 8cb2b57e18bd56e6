/*
 * Grades update health from whether updates have ever run, whether they are enabled, and how many
 * days have passed since the last update.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Categories.Health
{
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    class MicrosoftUpdateAddOn : SingletonActionItemBase, IPriority
    {

        public MicrosoftUpdateAddOn()
        {
            Priority = 2.8640566799702434;
            Label = "";
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void OnAfterLoaded()
        {
            // Fail covers never run or 60 or more days; Warning covers updates disabled or 30 to
            // 59 days. For example, 45 days with updates enabled gives Warning.
            if (!MicrosoftUpdate.HasBeenRun() || FailCondition())
            {
                Status = ActionItemStatus.Fail;
            }
            else if (!MicrosoftUpdate.IsEnabled() || WarningCondition())
            {
                Status = ActionItemStatus.Warning;
            }
            else
            {
                Status = ActionItemStatus.Pass;
            }
        }

        private bool WarningCondition()
        {
            // An unknown day count is a warning here and also a fail in FailCondition, so null
            // always ends as Fail.
            var days = MicrosoftUpdate.DaysSinceLastUpdate();
            return days == null || days >= 30;
        }

        private bool FailCondition()
        {
            var days = MicrosoftUpdate.DaysSinceLastUpdate();
            return days == null || days >= 60;
        }

    }
}
