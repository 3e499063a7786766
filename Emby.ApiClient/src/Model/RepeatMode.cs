namespace Emby.ApiClient.Model
{
    /// <summary>
    /// Repeat mode of a player's play state.
    /// </summary>
    public enum RepeatMode
    {
        None,
        RepeatAll,
        RepeatOne
    }
}
