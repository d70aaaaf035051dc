/*
 * Tests that options persist, that the window state is read by name, and how the migration prompt
 * behaves. The class is also the message box and page switcher. ShowDialog records the title and
 * returns the answer that each case sets. SwitchPage records the page, and the assertions inspect
 * these fields.
 */
using System.IO;
using System.Reactive.Disposables;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.OptionsHandling;
using MrMeeseeks.ResXToViewModelGenerator;
using Xunit;

namespace App.Tests
{
    public class OptionsHandlingTests : IDisplayMessageBox, ISwitchMainWindowPage
    {
        MessageBoxAnswer answer;
        string title;
        /// <summary>
        /// Stays null unless SwitchPage is called.
        /// </summary>
        MainWindowPage? page;

        /// <summary>
        /// Writes to a new temporary file on each call, so the cases share no file.
        /// </summary>
        static OptionsHandling Load(string json)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, json);
            return OptionsHandling.Load(path);
        }

        [Fact]
        public void DialogSettingsAreKeptInTheOptionsFile()
        {
            // A fresh name that doesn't exist yet, so the first Load starts from defaults and Save
            // creates the file.
            var path = Path.GetRandomFileName();
            var options = OptionsHandling.Load(path);
            var dialog = new ManageDialogConfiguration(options);
            dialog.IsManualFirstStart = true;
            dialog.IncrementNotificationOpenedCountByOne();
            dialog.IncrementNotificationOpenedCountByOne();
            options.Save();
            // Reloads from disk, so the asserts check a full save-and-load round trip.
            dialog = new ManageDialogConfiguration(OptionsHandling.Load(path));
            Assert.True(dialog.IsManualFirstStart);
            Assert.False(dialog.HasOnboardingScreenBeenShownAtStart);
            Assert.Equal(2, dialog.NotificationOpenedCount);
        }

        [Fact]
        public void WindowStateIsReadByName()
        {
            var window = new ManageWindowConfiguration(Load("{\"LastWindowState\":\"Maximized\"}"));
            Assert.True(window.IsMaximized);
            Assert.False(window.IsMinimized);
        }

        /// <summary>
        /// Version 1 expects the prompt, with the shortcut page only on an Affirmative answer;
        /// version 2 expects neither.
        /// </summary>
        [Theory]
        [InlineData(1, MessageBoxAnswer.Affirmative, true, MainWindowPage.ShortcutAdvanced)]
        [InlineData(1, MessageBoxAnswer.Negative, true, null)]
        [InlineData(2, MessageBoxAnswer.Affirmative, false, null)]
        public void MigrationPromptOpensTheShortcutPageWhenCustomized(int version, MessageBoxAnswer answer, bool prompted, MainWindowPage? page)
        {
            this.answer = answer;
            new MigrationHandling(Load($"{{\"Version\":{version}}}"), this, this, new CurrentTextsViewModel(), new HaveMainScheduler(), new CompositeDisposable());
            // A null title means ShowDialog was never called.
            Assert.Equal(prompted ? "Shortcut behaviour changed" : null, this.title);
            Assert.Equal(page, this.page);
        }

        MessageBoxAnswer IDisplayMessageBox.ShowDialog(string title, string message, MessageBoxButtonInfo[] buttons)
        {
            this.title = title;
            return this.answer;
        }

        void ISwitchMainWindowPage.SwitchPage(MainWindowPage page)
        {
            this.page = page;
        }
    }
}
