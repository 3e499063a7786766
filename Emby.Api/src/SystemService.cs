#nullable disable

using System;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using MediaBrowser.Controller.Api;
using MediaBrowser.Controller.Configuration;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Configuration;
using MediaBrowser.Model.Serialization;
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

public sealed class SystemService : BaseApiService
{
    private readonly IServerConfigurationManager _configurationManager;
    private readonly IJsonSerializer _jsonSerializer;

    public SystemService(IServerConfigurationManager configurationManager, IJsonSerializer jsonSerializer)
    {
        _configurationManager = configurationManager;
        _jsonSerializer = jsonSerializer;
    }

    public object Get(GetConfiguration request)
    {
        return ToOptimizedResult(_configurationManager.Configuration);
    }

    public object Get(GetNamedConfiguration request)
    {
        return ToOptimizedResult(_configurationManager.GetConfiguration(request.Key));
    }

    /// <summary>
    /// Every server configuration property takes the posted value.
    /// </summary>
    public void Post(UpdateConfiguration request)
    {
        var configuration = _configurationManager.Configuration;

        foreach (var property in typeof(ServerConfiguration).GetProperties().Where(i => i.CanWrite))
        {
            property.SetValue(configuration, property.GetValue(request));
        }

        _configurationManager.SaveConfiguration();
    }

    /// <summary>
    /// Only the properties that the posted JSON object names take its values; names match
    /// ignoring case.
    /// </summary>
    public void Post(UpdatePartialConfiguration request)
    {
        var body = (JsonObject)JsonNode.Parse(request.RequestStream);
        var configuration = _configurationManager.Configuration;

        foreach (var property in typeof(ServerConfiguration).GetProperties().Where(i => i.CanWrite))
        {
            var value = body.FirstOrDefault(i => string.Equals(i.Key, property.Name, StringComparison.OrdinalIgnoreCase));

            if (value.Key != null)
            {
                property.SetValue(configuration, _jsonSerializer.DeserializeFromString(value.Value?.ToJsonString() ?? "null", property.PropertyType));
            }
        }

        _configurationManager.SaveConfiguration();
    }

    /// <summary>
    /// The body is read as the type of the named configuration.
    /// </summary>
    public void Post(UpdateNamedConfiguration request)
    {
        var type = _configurationManager.GetConfiguration(request.Key).GetType();

        _configurationManager.SaveConfiguration(request.Key, _jsonSerializer.DeserializeFromStream(request.RequestStream, type));
    }
}
