/*
 * Chooses whether stream data is not saved, saved filtered, or saved in full.
 */
using System.ComponentModel;

namespace Emby.TV.Dtv.Model.Channels.Enums
{
    public enum StreamSaveMode
    {
        [Description("Don't save")]DoNotSave,
        [Description("Save Filtered Data")]SaveFiltered,
        [Description("Save Full Data")]FullSave
    }
}
