/*
 * Models a message box as a title, a message and buttons, where each button carries the answer it
 * returns. The console version numbers the buttons from 1 and marks accentuated ones with an
 * asterisk. It reads lines until one maps to a button.
 */
using System;
using System.Linq;

namespace DeepL.ViewModels.Dialogs.Display
{
    public interface IDisplayMessageBox
    {
        MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo[] buttons);
    }

    public class MessageBoxButtonInfo
    {
        public string Text { get; set; }
        public MessageBoxButtonStyle Style { get; set; }
        public bool IsCancel { get; set; }
        public bool IsDefault { get; set; }
        public MessageBoxAnswer AnswerWhenSelected { get; set; }
    }

    public enum MessageBoxButtonStyle
    {
        Normal, Accentuated
    }

    public enum MessageBoxAnswer
    {
        Affirmative, Negative
    }

    class DisplayMessageBox : IDisplayMessageBox
    {
        public MessageBoxAnswer ShowDialog(string title, string message, MessageBoxButtonInfo[] buttons)
        {
            Console.WriteLine($"{title}\n{message}");
            for(var i = 0; i < buttons.Length; i++)
            {
                Console.WriteLine($"{i + 1}. {buttons[i].Text}{(buttons[i].Style == MessageBoxButtonStyle.Accentuated ? " *" : "")}");
            }
            MessageBoxButtonInfo button = null;
            while(button == null)
            {
                var line = Console.ReadLine();
                // End of input picks the first cancel button, and an empty line picks the first
                // default one. A number picks by position: "2" gives buttons[1]. An out-of-range
                // number or other text gives null, so the loop reads again.
                button = line == null ? buttons.First(b => b.IsCancel)
                    : line == "" ? buttons.First(b => b.IsDefault)
                    : int.TryParse(line, out var number) ? buttons.ElementAtOrDefault(number - 1) : null;
            }
            return button.AnswerWhenSelected;
        }
    }
}
