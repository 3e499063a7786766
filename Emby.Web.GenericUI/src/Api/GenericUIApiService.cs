using System.Threading.Tasks;
using Emby.Web.GenericUI.Api.Endpoints;
using Emby.Web.GenericUI.Model.Interfaces;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Globalization;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Services;

namespace Emby.Web.GenericUI.Api
{
    /// <summary>
    /// Service API class to handle all Generic UI requests
    /// </summary>
    [Authenticated(Roles = "admin")]
    public class GenericUIApiService : IService, IRequiresRequest
    {
        /// <summary>
        /// Only callers in the admin role reach these handlers, because of the Authenticated
        /// attribute on the class.
        /// </summary>
        private readonly IHttpResultFactory resultFactory;
        private readonly IUIPagesManager pagesManager;
        private readonly MediaBrowser.Controller.Library.IUserManager userManager;
        private readonly ILocalizationManager localizationManager;
        private readonly IAuthorizationContext authContext;
        private readonly ILogger logger;

        /// <summary>
        /// This is the backing field for Request. It is set by the framework before a handler runs.
        /// </summary>
        private IRequest requestPriv;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericUIApiService" /> class.
        /// </summary>
        /// <param name="resultFactory">The result factory.</param>
        /// <param name="authContext">The authentication context.</param>
        /// <param name="setupPagesManager">The UI pages manager.</param>
        /// <param name="userManager">The user manager.</param>
        /// <param name="logManager">The log manager.</param>
        /// <param name="localizationManager">The localization manager.</param>
        public GenericUIApiService(
            IHttpResultFactory resultFactory, 
            IAuthorizationContext authContext,
            IUIPagesManager setupPagesManager,
            MediaBrowser.Controller.Library.IUserManager userManager,
            ILogManager logManager,
            ILocalizationManager localizationManager
            )
        {
            this.resultFactory = resultFactory;
            this.authContext = authContext;
            this.pagesManager = setupPagesManager;
            this.userManager = userManager;
            this.localizationManager = localizationManager;
            this.logger = logManager.GetLogger("GenericUIApiService");
        }

        /// <summary>
        /// Gets or sets the request.
        /// </summary>
        /// <value>The request.</value>
        public IRequest Request
        {
            get => requestPriv;
            set
            {
                requestPriv = value;
                // Assigning the request applies the culture from the ClientLocale header, so text
                // built afterwards uses the client's language.
                var clientLocale = requestPriv.Headers["ClientLocale"];
                localizationManager.SetCurrentThreadCulture(clientLocale);
            }
        }

        /// <summary>Gets the specified request.</summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;UIViewInfo&gt; with the view definition.</returns>
        public async Task<object> Get(GetUIViewData request)
        {
            // The calling user is resolved and passed on, so the page can be built for that user.
            var authUserInfo = authContext.GetAuthorizationInfo(Request);
            var authUser = userManager.GetUserDto(authUserInfo.User);
            // The locale from the query replaces the culture taken from the header in the Request
            // setter.
            this.localizationManager.SetCurrentThreadCulture(request.ClientLocale);

            var result = await pagesManager.GetUIPage(Request, request.PageId, authUser).ConfigureAwait(false);
            // Tab information is added to the view returned by the manager before it is
            // serialized.
            pagesManager.AddTabPageInformation(result);

            return resultFactory.GetResult(Request, result);
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// The result of the message.
        /// </returns>
        public async Task<object> Post(RunUICommand request)
        {
            var authUserInfo = authContext.GetAuthorizationInfo(Request);
            var authUser = userManager.GetUserDto(authUserInfo.User);

            // The locale from the body replaces the header culture, just as it does for GET.
            this.localizationManager.SetCurrentThreadCulture(request.ClientLocale);

            // Item, command and data strings are forwarded unchanged together with the calling
            // user.
            var result = await pagesManager.RunUICommand(request.PageId, request.ItemId, request.CommandId, request.Data, authUser).ConfigureAwait(false);
            pagesManager.AddTabPageInformation(result);

            return resultFactory.GetResult(Request, result);
        }

    }
}
