namespace H.Games.JetpackJump.Data
{
    /// <summary>
    /// What LevelManager counts its spawn distance in.
    /// </summary>
    public enum MeasureDistance
    {
        distance,
        points,
        time
    }
}
