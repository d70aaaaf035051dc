/*
 * Reacts to option migration events by asking the user whether to customize shortcuts and, if they
 * agree, opening the advanced shortcut page. All the work is wired up in the constructor, which
 * subscribes to the migration event stream and hands the subscription to the shared
 * CompositeDisposable. The interface therefore exposes no members, and creating the object is what
 * activates it.
 */
using System;
using System.Reactive.Disposables;
using DeepL.Models.OptionsHandling;
using System.Reactive.Linq;
using DeepL.Utilities.Extensions;
using DeepL.Utilities.Scheduling;
using DeepL.ViewModels.Dialogs.Display;
using DeepL.ViewModels.MainWindow.Display;
using MrMeeseeks.ResXToViewModelGenerator;

namespace DeepL.ViewModels.OptionsHandling
{
    public interface IMigrationHandling
    {
    }
    
    class MigrationHandling : IMigrationHandling
    {
        public MigrationHandling(
            IMigrationEventsObservation migrationEventsObservation,
            IDisplayMessageBox displayMessageBox,
            ISwitchMainWindowPage switchMainWindowPage,
            ICurrentTextsViewModel currentTextsViewModel,
            IHaveMainScheduler haveMainScheduler,
            CompositeDisposable compositeDisposable)
        {
            // Events are moved onto the main scheduler before the handler runs, so the modal
            // dialog and the page switch happen there.
            migrationEventsObservation
                .ObserveMigrationEvents
                .ObserveOn(haveMainScheduler.MainScheduler)
                .Subscribe(e =>
                {
                    // Only option events with the shortcut-behaviour reason are handled; any other
                    // event passes through with no effect.
                    if(e is OptionMigrationEvent option && option.Reason == OptionMigrationReason.ShortcutBehaviourChange)
                    {
                        // The accentuated default button answers Affirmative and triggers the page
                        // switch; the cancel button answers Negative, which leaves the current
                        // page unchanged.
                        if(displayMessageBox.ShowDialog(
                            currentTextsViewModel.CurrentTexts.messagebox_migration_shortcut_title,
                            currentTextsViewModel.CurrentTexts.messagebox_migration_shortcut_message,
                            new[]
                            {
                                new MessageBoxButtonInfo
                                {
                                    Text = currentTextsViewModel.CurrentTexts.messagebox_migration_shortcut_defaultoption,
                                    Style = MessageBoxButtonStyle.Normal,
                                    IsCancel = true,
                                    AnswerWhenSelected = MessageBoxAnswer.Negative
                                },
                                new MessageBoxButtonInfo
                                {
                                    Text = currentTextsViewModel.CurrentTexts.messagebox_migration_shortcut_customizeoption,
                                    Style = MessageBoxButtonStyle.Accentuated,
                                    IsDefault = true,
                                    AnswerWhenSelected = MessageBoxAnswer.Affirmative
                                }
                            }) == MessageBoxAnswer.Affirmative)
                        {
                            switchMainWindowPage.SwitchPage(MainWindowPage.ShortcutAdvanced);
                        }
                    }
                })
                .DisposeLaterBy(compositeDisposable);
        }
    }
}
