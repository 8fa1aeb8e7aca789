namespace CalsaLio.Ads.API.Data
{
    public enum AdResult
    {
        Finished,
        Skipped,
        Failed,
        /// <summary>
        /// Another name for Finished: the ad was watched to the end.
        /// </summary>
        Done = Finished
    }

    /// <summary>
    /// The show results that callers compare with AdResultData.result.
    /// </summary>
    public static class ShowResult
    {
        public const AdResult Finished = AdResult.Finished;
    }
}
