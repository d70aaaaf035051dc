// Stand-in for the ResX-to-view-model source generator, which no registry here serves:
// it reads the texts from the embedded src/Texts.resx at run time.
using System.Resources;
using System.Runtime.CompilerServices;

namespace MrMeeseeks.ResXToViewModelGenerator
{
    public interface ICurrentTextsViewModel
    {
        Texts CurrentTexts { get; }
    }

    public class Texts
    {
        readonly ResourceManager resourceManager = new("App.Texts", typeof(Texts).Assembly);

        public string messagebox_migration_shortcut_title => this.Get();
        public string messagebox_migration_shortcut_message => this.Get();
        public string messagebox_migration_shortcut_defaultoption => this.Get();
        public string messagebox_migration_shortcut_customizeoption => this.Get();

        string Get([CallerMemberName] string key = null) => this.resourceManager.GetString(key);
    }

    class CurrentTextsViewModel : ICurrentTextsViewModel
    {
        public Texts CurrentTexts { get; } = new Texts();
    }
}
