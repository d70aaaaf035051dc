/*
 * Exposes dialog-related option flags and a notification counter by forwarding every read and
 * write to an injected IDialogConfigurationHandling, so this class holds no state of its own.
 * Callers can set the two start flags directly but can only raise the counter, one step at a time,
 * through IncrementNotificationOpenedCountByOne.
 */
using DeepL.Models.OptionsHandling;

namespace DeepL.ViewModels.OptionsHandling
{
    public interface IManageDialogConfiguration
    {
        bool IsManualFirstStart { get; set; }
        bool HasOnboardingScreenBeenShownAtStart { get; set; }
        int NotificationOpenedCount { get; }
        void IncrementNotificationOpenedCountByOne();
    }

    class ManageDialogConfiguration : IManageDialogConfiguration
    {
        readonly IDialogConfigurationHandling dialogConfigurationHandling;

        public bool IsManualFirstStart
        {
            get => this.dialogConfigurationHandling.IsManualFirstStart;
            set => this.dialogConfigurationHandling.IsManualFirstStart = value;
        }

        public bool HasOnboardingScreenBeenShownAtStart
        {
            get => this.dialogConfigurationHandling.HasOnboardingScreenBeenShownAtStart;
            set => this.dialogConfigurationHandling.HasOnboardingScreenBeenShownAtStart = value;
        }

        public int NotificationOpenedCount => this.dialogConfigurationHandling.NotificationOpenedCount;

        public ManageDialogConfiguration(IDialogConfigurationHandling dialogConfigurationHandling)
        {
            this.dialogConfigurationHandling = dialogConfigurationHandling;
        }

        public void IncrementNotificationOpenedCountByOne()
        {
            // The ++ on the property reads the stored count and writes back that value plus one,
            // so a stored 4 becomes 5 on the handling object.
            this.dialogConfigurationHandling.NotificationOpenedCount++;
        }
    }
}
