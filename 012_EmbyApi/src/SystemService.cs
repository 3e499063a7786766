#nullable disable

using System.IO;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Services;

namespace Emby.Api;

/// <summary>
/// Any authenticated user can read the server configuration, while both update routes require the
/// Admin role.
/// </summary>
[Route("/System/Configuration", "GET", Summary = "Gets application configuration")]
[Authenticated]
public sealed class GetConfiguration : IReturn<ServerConfiguration>
{
}

/// <summary>
/// The request body binds straight onto a full ServerConfiguration.
/// </summary>
[Route("/System/Configuration", "POST", Summary = "Updates application configuration")]
[Authenticated(Roles = "Admin")]
public sealed class UpdateConfiguration : ServerConfiguration, IReturnVoid
{
}

/// <summary>
/// This also exposes the raw request body, so it can be read directly rather than only through the
/// bound ServerConfiguration fields.
/// </summary>
[Route("/System/Configuration/Partial", "POST", Summary = "Updates application configuration")]
[Authenticated(Roles = "Admin")]
public sealed class UpdatePartialConfiguration : ServerConfiguration, IRequiresRequestStream, IReturnVoid
{
    /// <summary>
    /// Gets or sets the raw Http Request Input Stream.
    /// </summary>
    /// <value>The request stream.</value>
    public Stream RequestStream { get; set; }
}

/// <summary>
/// Class GetNamedConfiguration.
/// </summary>
[Route("/System/Configuration/{Key}", "GET", Summary = "Gets a named configuration")]
[Authenticated(AllowBeforeStartupWizard = true)]
public sealed class GetNamedConfiguration
{
    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>The key.</value>
    [ApiMember(Name = "Key", Description = "Key", IsRequired = true, DataType = "string", ParameterType = "path")]
    public string Key { get; set; }
}

/// <summary>
/// Class UpdateNamedConfiguration.
/// </summary>
[Route("/System/Configuration/{Key}", "POST", Summary = "Updates named configuration")]
[Authenticated(Roles = "Admin")]
public sealed class UpdateNamedConfiguration : IRequiresRequestStream, IReturnVoid
{
    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>The key.</value>
    [ApiMember(Name = "Key", Description = "Key", IsRequired = true, DataType = "string", ParameterType = "path")]
    public string Key { get; set; }

    /// <summary>
    /// Gets or sets the request stream.
    /// </summary>
    /// <value>The request stream.</value>
    public Stream RequestStream { get; set; }
}
