/*
 * Loads options from the first argument's path, or options.json, and prints the window state. It
 * runs migration handling with console dialogs and page switching, then applies each remaining
 * argument as a dialog-setting command, in order. One options object is shared by every handler,
 * so the commands' changes reach the file through the final Save.
 */
using System;
using System.Linq;
using System.Reactive.Disposables;
using DeepL.Models.OptionsHandling;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.MainWindow.Display;
using DeepL.ViewModels.OptionsHandling;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL
{
    static class Program
    {
        static void Main(string[] args)
        {
            var options = OptionsHandling.Load(args.Length > 0 ? args[0] : "options.json");
            // Passed to MigrationHandling and disposed when Main returns, after Save.
            using var compositeDisposable = new CompositeDisposable();
            var window = new ManageWindowConfiguration(options);
            Console.WriteLine($"Minimized: {window.IsMinimized}, maximized: {window.IsMaximized}");
            new MigrationHandling(options, new DisplayMessageBox(), new SwitchMainWindowPage(), new CurrentTextsViewModel(), new HaveMainScheduler(), compositeDisposable);
            var dialog = new ManageDialogConfiguration(options);
            foreach(var command in args.Skip(1))
            {
                // An unknown command prints a message and the loop moves on to the next argument.
                Action run = command switch
                {
                    "first-start" => () => dialog.IsManualFirstStart = true,
                    "onboarding-shown" => () => dialog.HasOnboardingScreenBeenShownAtStart = true,
                    "notification-opened" => dialog.IncrementNotificationOpenedCountByOne,
                    _ => () => Console.WriteLine($"Unknown command: {command}")
                };
                run();
            }
            Console.WriteLine($"Manual first start: {dialog.IsManualFirstStart}, onboarding shown: {dialog.HasOnboardingScreenBeenShownAtStart}, notifications opened: {dialog.NotificationOpenedCount}");
            // Also writes Version as 2, so the file raises no migration event when loaded again.
            options.Save();
        }
    }
}
