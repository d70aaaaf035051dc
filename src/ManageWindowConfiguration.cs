/*
 * Turns the last stored main-window state from an injected IWindowConfigurationHandling into two
 * read-only flags, evaluated on each read.
 */
using DeepL.Models.OptionsHandling;

namespace DeepL.ViewModels.OptionsHandling
{
    public interface IManageWindowConfiguration
    {
        bool IsMinimized { get; }
        bool IsMaximized { get; }
    }

    class ManageWindowConfiguration : IManageWindowConfiguration
    {
        readonly IWindowConfigurationHandling windowConfigurationHandling;

        /// <summary>
        /// When the stored state is neither Minimized nor Maximized, both flags are false.
        /// </summary>
        public bool IsMinimized => this.windowConfigurationHandling.LastWindowState == MainWindowState.Minimized;
        public bool IsMaximized => this.windowConfigurationHandling.LastWindowState == MainWindowState.Maximized;

        public ManageWindowConfiguration(IWindowConfigurationHandling windowConfigurationHandling)
        {
            this.windowConfigurationHandling = windowConfigurationHandling;
        }
    }
}
