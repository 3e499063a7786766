/*
 * Two unauthenticated POST endpoints start a forgot-password process for an entered user name and
 * redeem a reset pin. Both handlers share one static single-slot semaphore, so only one request
 * from either endpoint runs at a time. Each holds that slot through a three-second delay before
 * handing off to UserManager, and releases it in a finally block.
 */
using System;
using MediaBrowser.Model.Services;
using MediaBrowser.Controller.Net;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.Session;
using MediaBrowser.Controller.Configuration;
using System.Threading.Tasks;
using Emby.Media.Common.Extensions;
using System.Threading;
using MediaBrowser.Controller.Api;
using MediaBrowser.Model.Serialization;

namespace Emby.Api
{
    /// <summary>
    /// Request body for starting the process; the user name is optional and no authentication is
    /// required.
    /// </summary>
    [Route("/Users/ForgotPassword", "POST", Summary = "Initiates the forgot password process for a local user")]
    [Unauthenticated]
    public sealed class ForgotPassword : IReturn<MediaBrowser.Model.Users.ForgotPasswordResult>
    {
        [ApiMember(Name = "EnteredUsername", IsRequired = false, DataType = "string", ParameterType = "body")]
        public string EnteredUsername { get; set; }
    }

    [Route("/Users/ForgotPassword/Pin", "POST", Summary = "Redeems a forgot password pin")]
    [Unauthenticated]
    public sealed class ForgotPasswordPin : IReturn<MediaBrowser.Model.Users.PinRedeemResult>
    {
        [ApiMember(Name = "Pin", IsRequired = false, DataType = "string", ParameterType = "body")]
        public string Pin { get; set; }
    }

    public sealed partial class UserService : BaseApiService
    {
        private readonly ISessionManager _sessionMananger;
        private readonly IServerConfigurationManager _config;
        private readonly IUserDataManager _userDataManager;
        private readonly IJsonSerializer _jsonSerializer;

        /// <summary>
        /// Static, so every UserService instance and both endpoints share this one slot.
        /// </summary>
        private static readonly SemaphoreSlim _forgotPasswordSemaphore =
           new SemaphoreSlim(1, 1);

        public UserService(IJsonSerializer json, IUserDataManager userDataManager, ISessionManager sessionMananger, IServerConfigurationManager config)
        {
            _sessionMananger = sessionMananger;
            _config = config;
            _userDataManager = userDataManager;
            _jsonSerializer = json;
        }

        public async Task<object> Post(ForgotPassword request)
        {
            // If the wait is cancelled it throws before the try block, so a slot that was never
            // taken is never released.
            await _forgotPasswordSemaphore.WaitAsync(Request.CancellationToken).ConfigureAwait(false);

            try
            {
                // The delay runs while the slot is held, so three queued requests finish no sooner
                // than about 3, 6 and 9 seconds.
                await Task.Delay(TimeSpanExtensions.seconds(3)).ConfigureAwait(false);
                // A loopback or local-network origin counts as local.
                bool isLocal = Request.IsLocal || Request.IsInLocalNetwork();

                return await UserManager.StartForgotPasswordProcess(request.EnteredUsername, isLocal, Request.CancellationToken).ConfigureAwait(false);
            }
            finally
            {
                // Releasing in finally frees the slot even if the call throws.
                _forgotPasswordSemaphore.Release();
            }
        }

        public async Task<object> Post(ForgotPasswordPin request)
        {
            await _forgotPasswordSemaphore.WaitAsync(Request.CancellationToken).ConfigureAwait(false);

            try
            {
                await Task.Delay(TimeSpanExtensions.seconds(3)).ConfigureAwait(false);
                return await UserManager.RedeemPasswordResetPin(request.Pin).ConfigureAwait(false);
            }
            finally
            {
                _forgotPasswordSemaphore.Release();
            }
        }
    }
}
