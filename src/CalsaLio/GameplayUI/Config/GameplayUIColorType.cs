/*
 * Keys for gameplay UI colours: one main colour and four element colours.
 */
namespace CalsaLio.GameplayUI.Config
{
    public enum GameplayUIColorType
    {
        MainColor,
        ResumeButton,
        ContinueBackground,
        ContinueOutline,
        TopBar,
    }
}
