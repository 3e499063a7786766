// Stand-in for the client app: the script module of the web app's current player, as the app binds it.
using System;
using System.Threading.Tasks;
using Emby.Client.BasePlayer.Model;
using Emby.Client.Model.Interop.JS.Events;

namespace Emby.Client.JsModules.Modules.Playback
{
    public interface ICurrentPlayer : IDisposable
    {
        event EventHandler<JsModuleEventArgs> ModuleEvent;

        void RegisterModuleEvent(string eventName);

        void UnregisterModuleEvent(string eventName);

        Task<T> Pause<T>();

        Task<T> Unpause<T>();

        Task<T> Seek<T>(long positionTicks);

        Task<T> Stop<T>();

        Task<T> PreviousTrack<T>();

        Task<T> NextTrack<T>();

        Task<T> GetImageUrl<T>(string serverId, string itemId, ImageOptions options);
    }
}
