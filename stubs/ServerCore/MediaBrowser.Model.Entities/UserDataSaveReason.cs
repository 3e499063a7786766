// Stand-in for the server core: why a user's data of an item was saved.
namespace MediaBrowser.Model.Entities
{
    public enum UserDataSaveReason
    {
        PlaybackStart,
        PlaybackProgress,
        PlaybackFinished,
        TogglePlayed,
        UpdateUserRating,
        Import
    }
}
