/*
 * Keeps user options as JSON at a file path and reports whether the loaded file predates version
 * 2. Load reads the file if it exists, or makes fresh options at version 2. It remembers the path
 * and the version as read, then sets Version to 2 so the next Save writes the current version.
 * ObserveMigrationEvents uses the remembered version: below 2 it emits one shortcut-change event,
 * otherwise it completes empty. Save writes to the path that Load sets, so instances must come
 * from Load.
 */
using System;
using System.IO;
using System.Reactive.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace DeepL.Models.OptionsHandling
{
    public interface IDialogConfigurationHandling
    {
        bool IsManualFirstStart { get; set; }
        bool HasOnboardingScreenBeenShownAtStart { get; set; }
        int NotificationOpenedCount { get; set; }
    }

    public interface IWindowConfigurationHandling
    {
        MainWindowState LastWindowState { get; }
    }

    public enum MainWindowState
    {
        Normal, Minimized, Maximized
    }

    public interface IMigrationEventsObservation
    {
        IObservable<MigrationEvent> ObserveMigrationEvents { get; }
    }

    public class MigrationEvent
    {
    }

    public class OptionMigrationEvent : MigrationEvent
    {
        public OptionMigrationReason Reason { get; init; }
    }

    public enum OptionMigrationReason
    {
        ShortcutBehaviourChange
    }

    class OptionsHandling : IDialogConfigurationHandling, IWindowConfigurationHandling, IMigrationEventsObservation
    {
        string path;
        /// <summary>
        /// Version as read from the file, kept so the migration check still sees it after Version
        /// is overwritten.
        /// </summary>
        int loadedVersion;

        public int Version { get; set; }
        public bool IsManualFirstStart { get; set; }
        public bool HasOnboardingScreenBeenShownAtStart { get; set; }
        public int NotificationOpenedCount { get; set; }

        /// <summary>
        /// Saved by name, such as "Maximized", instead of by number.
        /// </summary>
        [JsonConverter(typeof(JsonStringEnumConverter<MainWindowState>))]
        public MainWindowState LastWindowState { get; set; }

        /// <summary>
        /// Options below version 2 predate the shortcut's behaviour change.
        /// </summary>
        IObservable<MigrationEvent> IMigrationEventsObservation.ObserveMigrationEvents => this.loadedVersion < 2
            ? Observable.Return<MigrationEvent>(new OptionMigrationEvent { Reason = OptionMigrationReason.ShortcutBehaviourChange })
            : Observable.Empty<MigrationEvent>();

        public static OptionsHandling Load(string path)
        {
            // A missing file starts at version 2 and raises no migration event; a file with no
            // Version field reads as 0 and raises one.
            var options = File.Exists(path)
                ? JsonSerializer.Deserialize<OptionsHandling>(File.ReadAllText(path))
                : new OptionsHandling { Version = 2 };
            options.path = path;
            options.loadedVersion = options.Version;
            // After a Save, the file holds version 2, so loading it again raises no event.
            options.Version = 2;
            return options;
        }

        public void Save()
        {
            File.WriteAllText(this.path, JsonSerializer.Serialize(this));
        }
    }
}
