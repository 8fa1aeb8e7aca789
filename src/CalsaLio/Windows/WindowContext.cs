using CalsaLio.Challenges.ContextBinding;
using CalsaLio.LetterCollection.ContextBinding;
using CalsaLio.Quit;
using CalsaLio.Settings;
using CalsaLio.Strange;
using UnityEngine;

namespace CalsaLio.Windows
{
    /// <summary>
    /// The context of windows and popups: WindowFactory makes them under its view, so they get
    /// the mediators bound here.
    /// </summary>
    public class WindowContext : HContext
    {
        public WindowContext(MonoBehaviour view) : base(view) { }

        protected override void mapBindings()
        {
            commandBinder.Bind<HMapContextBindingsSignal>()
                .To<BindChallengesWindowCommand>()
                .To<BindChallengePopupCommand>()
                .To<BindLettersWindowCommand>()
                .To<BindSettingsWindowCommand>()
                .To<BindQuitWindowCommand>()
                .InSequence();
        }
    }
}
