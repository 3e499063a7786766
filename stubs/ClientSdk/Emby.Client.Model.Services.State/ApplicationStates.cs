// Stand-in for the client app: the states of the app.
namespace Emby.Client.Model.Services.State
{
    public enum ApplicationStates
    {
        MainWindowClosed,
        Destroyed
    }
}
