/*
 * Declares the two request types of the generic UI service: a GET on /UI/View that names a page
 * and the client locale, and a POST on /UI/Command that also carries a command id, an item id and
 * an optional data string. Both declare UIViewInfo as their typed response through
 * IReturn<UIViewInfo>, and their ApiMember attributes mark each value as coming from the query or
 * the body.
 */
using Emby.Web.GenericUI.Model;
using MediaBrowser.Model.Services;

namespace Emby.Web.GenericUI.Api.Endpoints
{
    [Route(EndpointPath, "GET", Summary = "Gets UI view data")]
    public class GetUIViewData : IReturn<UIViewInfo>, IReturn
    {
        /// <summary>
        /// The class's own Route attribute reads this private constant, and the POST class keeps a
        /// same-named constant of its own, so each path stays with its class.
        /// </summary>
        private const string EndpointPath = "/UI/View";

        [ApiMember(Name = "PageId", Description = "Id of the page controller", IsRequired = true, DataType = "string",
            ParameterType = "query")]
        public string PageId { get; set; }

        [ApiMember(Name = "ClientLocale", Description = "Locale identifier of the client", IsRequired = true, DataType = "string",
            ParameterType = "query")]
        public string ClientLocale { get; set; }
    }

    [Route(EndpointPath, "POST", Summary = "Execute a command in the context of tv setup")]
    public class RunUICommand : IReturn<UIViewInfo>, IReturn
    {
        private const string EndpointPath = "/UI/Command";

        [ApiMember(Name = "PageId", Description = "Id of the page controller", IsRequired = true, DataType = "string",
            ParameterType = "body")]
        public string PageId { get; set; }

        [ApiMember(Name = "CommandId", Description = "Command id", IsRequired = true, DataType = "string",
            ParameterType = "body")]
        public string CommandId { get; set; }

        /// <summary>
        /// This is the only member marked not required; it travels as a raw string whose content is
        /// left to the command that receives it.
        /// </summary>
        [ApiMember(Name = "Data", Description = "Command data", IsRequired = false, DataType = "string",
            ParameterType = "body")]
        public string Data { get; set; }

        [ApiMember(Name = "ItemId", Description = "Item id", IsRequired = true, DataType = "string",
            ParameterType = "body")]
        public string ItemId { get; set; }

        [ApiMember(Name = "ClientLocale", Description = "Locale identifier of the client", IsRequired = true, DataType = "string",
            ParameterType = "body")]
        public string ClientLocale { get; set; }
    }
}
