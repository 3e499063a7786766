// Stand-in for the server core: marks services and request classes that need a signed-in caller.
using System;

namespace MediaBrowser.Controller.Net
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, Inherited = true)]
    public class AuthenticatedAttribute : Attribute
    {
        /// <summary>Comma-separated roles, e.g. "Admin"; compared ignoring case.</summary>
        public string Roles { get; set; }

        public bool AllowBeforeStartupWizard { get; set; }

        /// <summary>A request from this machine needs no access token.</summary>
        public bool AllowLocal { get; set; }

        /// <summary>Only requests from this machine are served.</summary>
        public bool AllowLocalOnly { get; set; }
    }
}
