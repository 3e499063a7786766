/*
 * Exposes the video options to script under the name "WmpOptionsHost". GetVideoOptions wraps the
 * stored options in an edit container. PostCommandVideo saves the edited values and then reloads
 * them through GetVideoOptions, so the editor receives what was actually stored.
 */
using System.Threading.Tasks;
using Emby.Client.Model.Interop.JS;
using Emby.Client.Model.Services;
using Emby.WinInteropPlayer.Options.Core;
using MediaBrowser.Model.GenericEdit;
using Emby.Client.Model.Services.Serialization;


namespace Emby.WinInteropPlayer.Options;

/// <summary>
/// WmpOptionsHostObject class.
/// </summary>
public class WmpOptionsHostObject : JsHostObjectBase
{
    private readonly WmpOptionsStore optionsStore;

    private readonly IJsonSerializer jsonSerializer;

    internal WmpOptionsHostObject(IServiceRoot serviceRoot, WmpOptionsStore wmpOptionsStore)
        : base(serviceRoot)
    {
        optionsStore = wmpOptionsStore;

        jsonSerializer = GetService<IJsonSerializer>();
    }

    #region Overrides

    public override string ObjectName
    {
        get
        {
            return "WmpOptionsHost";
        }
    }

    #endregion

    public Task<IEditObjectContainer> GetVideoOptions()
    {
        return Task.FromResult(optionsStore.GetVideoOptions().CreateEditContainer());
    }

    public Task<IEditObjectContainer> PostCommandVideo(string commandString)
    {
        var command = jsonSerializer.DeserializeFromString<PostCommandData>(commandString);

        var options = new UI.WmpVideoOptions();

        // Data holds a JSON string literal, so it is first deserialized to a string to unwrap the
        // inner options JSON that the next line reads.
        var data = jsonSerializer.DeserializeFromString<string>(command.Data.Json);

        // The new instance only drives DeserializeFromJsonString, and the cast requires that call
        // to return a WmpVideoOptions.
        var videoOptions = (UI.WmpVideoOptions)options.DeserializeFromJsonString(data, jsonSerializer);

        optionsStore.SaveVideoOptions(videoOptions);

        return GetVideoOptions();
    }
}
