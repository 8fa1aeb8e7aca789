namespace CalsaLio.GameplayUI.RedirectLinks
{
    /// <summary>
    /// What a redirect link leads to.
    /// </summary>
    public enum RedirectLinkType
    {
        Website,
        Store,
        Facebook,
        Instagram,
        Twitter,
    }
}
