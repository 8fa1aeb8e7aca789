using CalsaLio.Audio;

namespace CalsaLio.Strange.Audio
{
    /// <summary>
    /// Bound beside a button's own mediator: each click of the button plays the shared button sound.
    /// </summary>
    public class HButtonSoundMediator : HButtonMediator<HButton>
    {
        [Inject]
        private IAudioModel audioModel;

        protected override void OnClick()
        {
            audioModel.PlayButtonSound();
        }
    }
}
