/*
 * Switches the main window's page; the console version only prints the page's name.
 */
using System;

namespace DeepL.ViewModels.MainWindow.Display
{
    public interface ISwitchMainWindowPage
    {
        void SwitchPage(MainWindowPage page);
    }

    public enum MainWindowPage
    {
        Home, ShortcutAdvanced
    }

    class SwitchMainWindowPage : ISwitchMainWindowPage
    {
        public void SwitchPage(MainWindowPage page)
        {
            Console.WriteLine($"Page: {page}");
        }
    }
}
