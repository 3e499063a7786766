// Stand-in for the server core: what an item DTO holds.
using System;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Querying;

namespace MediaBrowser.Controller.Dto
{
    public class DtoOptions
    {
        public ItemFields[] Fields { get; set; } = Array.Empty<ItemFields>();
        public bool EnableImages { get; set; } = true;
        public bool EnableUserData { get; set; } = true;
        public int ImageTypeLimit { get; set; } = int.MaxValue;
        public ImageType[] ImageTypes { get; set; } = Array.Empty<ImageType>();
        public bool AddCurrentProgram { get; set; }
        public bool AddProgramRecordingInfo { get; set; }
        public bool AutoExcludeExternalId { get; set; }
    }
}
