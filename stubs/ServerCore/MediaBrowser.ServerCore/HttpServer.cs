// Stand-in for the server core: its HTTP server, on Kestrel, bound to 127.0.0.1. Routes come from the [Route]
// attributes of the request classes of the services in the part assemblies; path segments, query string and a JSON or
// form body bind to the request's properties; the service method named after the verb is called and its result is
// written as JSON, or as text, bytes, a stream or a stream writer. Web sockets connect at /socket.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.WebSockets;
using System.Reflection;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Common.Extensions;
using MediaBrowser.Controller.Net;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using ILogger = MediaBrowser.Model.Logging.ILogger;

namespace MediaBrowser.ServerCore
{
    public class HttpServer : IDisposable
    {
        public const string TokenHeader = "X-Api-Key";

        private static readonly string[] Verbs = { "GET", "POST", "PUT", "DELETE", "HEAD" };

        private readonly ServerHost _host;
        private readonly ILogger _logger;
        private readonly List<RouteInfo> _routes = new List<RouteInfo>();
        private WebApplication _app;

        public HttpServer(ServerHost host)
        {
            _host = host;
            _logger = host.LogManager.GetLogger("HttpServer");
            // The parts' services, and the core's own (the live stream files).
            var coreServices = typeof(HttpServer).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && typeof(IService).IsAssignableFrom(t));
            foreach (var serviceType in host.GetExportTypes(typeof(IService)).Concat(coreServices))
            {
                AddRoutes(serviceType);
            }

            // More literal text first, so "/Items/Prefixes" wins over "/Items/{Id}".
            _routes.Sort((a, b) => b.Literal.CompareTo(a.Literal));
        }

        public IReadOnlyList<RouteInfo> Routes => _routes;

        /// <summary>Starts listening on 127.0.0.1 (port 0 takes a free one) and returns the port.</summary>
        public int Start(int port)
        {
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));
            _app = builder.Build();
            _app.UseWebSockets();
            _app.Run(HandleAsync);
            _app.StartAsync().GetAwaiter().GetResult();
            var address = _app.Services.GetService(typeof(Microsoft.AspNetCore.Hosting.Server.IServer)) as Microsoft.AspNetCore.Hosting.Server.IServer;
            return new Uri(address.Features.Get<IServerAddressesFeature>().Addresses.First()).Port;
        }

        public void Dispose()
        {
            _app?.StopAsync().GetAwaiter().GetResult();
        }

        private void AddRoutes(Type serviceType)
        {
            foreach (var method in serviceType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var verb = method.Name.ToUpperInvariant();
                var parameters = method.GetParameters();
                if ((verb != "ANY" && !Verbs.Contains(verb)) || parameters.Length != 1)
                {
                    continue;
                }

                var requestType = parameters[0].ParameterType;
                foreach (var route in requestType.GetCustomAttributes<RouteAttribute>(true))
                {
                    var verbs = string.IsNullOrEmpty(route.Verbs) ? Verbs : route.Verbs.ToUpperInvariant().Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var v in verb == "ANY" ? verbs : verbs.Where(v => v == verb))
                    {
                        _routes.Add(new RouteInfo(route.Path, v, requestType, serviceType, method));
                    }
                }
            }
        }

        private async Task HandleAsync(HttpContext context)
        {
            if (context.Request.Path == "/socket" && context.WebSockets.IsWebSocketRequest)
            {
                // A web socket is a signed-in client's: it needs a known access token too.
                if (_host.Resolve<IAuthorizationContext>().GetAuthorizationInfo(new HttpRequestInfo(context))?.User == null)
                {
                    context.Response.StatusCode = 401;
                    return;
                }

                await WebSocketConnection.RunAsync(context, _host, _logger).ConfigureAwait(false);
                return;
            }

            var path = context.Request.Path.Value ?? "/";
            var pathMatches = _routes.Where(r => r.Pattern.IsMatch(path)).ToList();
            var verb = context.Request.Method == "HEAD" && pathMatches.All(r => r.Verb != "HEAD") ? "GET" : context.Request.Method;
            var route = pathMatches.FirstOrDefault(r => r.Verb == verb);
            if (route == null)
            {
                context.Response.StatusCode = pathMatches.Count > 0 ? 405 : 404;
                return;
            }

            try
            {
                var request = new HttpRequestInfo(context);
                CheckAccess(route, request);
                var dto = await BindAsync(route, route.Pattern.Match(path), context).ConfigureAwait(false);
                var service = _host.CreateInstance(route.ServiceType) ?? throw new InvalidOperationException("Cannot create " + route.ServiceType.Name);
                InjectServices(service, request);
                var result = route.Method.Invoke(service, new[] { dto });
                if (result is Task task)
                {
                    await task.ConfigureAwait(false);
                    result = task.GetType().IsGenericType ? task.GetType().GetProperty("Result").GetValue(task) : null;
                }

                await WriteResultAsync(context, result).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                var error = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                await WriteErrorAsync(context, error).ConfigureAwait(false);
            }
        }

        /// <summary>The sign-in stand-in: [Authenticated] routes need a known access token, admin roles an administrator.</summary>
        private void CheckAccess(RouteInfo route, HttpRequestInfo request)
        {
            var authenticated = route.Authenticated;
            if (authenticated == null)
            {
                return;
            }

            if (authenticated.AllowLocalOnly && !request.IsLocal)
            {
                throw new SecurityException("Only requests from this machine are allowed.");
            }

            if (authenticated.AllowLocal && request.IsLocal)
            {
                return;
            }

            var user = _host.Resolve<IAuthorizationContext>().GetAuthorizationInfo(request)?.User
                ?? throw new AuthenticationException("Access token is missing or unknown.");
            var roles = (authenticated.Roles ?? string.Empty).Split(',').Select(r => r.Trim());
            if (roles.Contains("admin", StringComparer.OrdinalIgnoreCase) && !user.Policy.IsAdministrator)
            {
                throw new SecurityException("Administrator access is required.");
            }
        }

        private void InjectServices(object service, IRequest request)
        {
            foreach (var property in service.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }

                if (property.PropertyType == typeof(IRequest))
                {
                    property.SetValue(service, request);
                }
                else if (property.PropertyType == typeof(ILogger))
                {
                    property.SetValue(service, _host.LogManager.GetLogger(service.GetType().Name));
                }
                else if (property.PropertyType.IsInterface && property.GetValue(service) == null)
                {
                    var value = _host.Resolve(property.PropertyType);
                    if (value != null)
                    {
                        property.SetValue(service, value);
                    }
                }
            }
        }

        private static async Task<object> BindAsync(RouteInfo route, Match match, HttpContext context)
        {
            object dto = null;
            var body = context.Request.Body;
            if (typeof(IRequiresRequestStream).IsAssignableFrom(route.RequestType))
            {
                dto = Activator.CreateInstance(route.RequestType);
                var buffer = new MemoryStream();
                await body.CopyToAsync(buffer).ConfigureAwait(false);
                buffer.Position = 0;
                ((IRequiresRequestStream)dto).RequestStream = buffer;
            }
            else if (context.Request.HasJsonContentType() && context.Request.ContentLength != 0)
            {
                dto = await System.Text.Json.JsonSerializer.DeserializeAsync(body, route.RequestType, JsonSerializer.Options).ConfigureAwait(false);
            }

            dto ??= Activator.CreateInstance(route.RequestType);
            var values = new List<KeyValuePair<string, string>>();
            if (context.Request.HasFormContentType)
            {
                values.AddRange((await context.Request.ReadFormAsync().ConfigureAwait(false)).Select(f => new KeyValuePair<string, string>(f.Key, f.Value.ToString())));
            }

            values.AddRange(context.Request.Query.Select(q => new KeyValuePair<string, string>(q.Key, q.Value.ToString())));
            values.AddRange(route.Pattern.GetGroupNames().Where(g => !char.IsDigit(g[0])).Select(g => new KeyValuePair<string, string>(g, Uri.UnescapeDataString(match.Groups[g].Value))));
            foreach (var value in values)
            {
                var property = route.RequestType.GetProperty(value.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(dto, ConvertValue(value.Value, property.PropertyType));
                }
            }

            return dto;
        }

        /// <summary>Text to a property's type: numbers, bool, Guid, enums, dates, and comma-separated arrays.</summary>
        public static object ConvertValue(string value, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                return string.IsNullOrEmpty(value) ? null : ConvertValue(value, underlying);
            }

            if (type == typeof(string))
            {
                return value;
            }

            if (type.IsArray)
            {
                var parts = value.Split(',', StringSplitOptions.RemoveEmptyEntries);
                var array = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (var i = 0; i < parts.Length; i++)
                {
                    array.SetValue(ConvertValue(parts[i].Trim(), type.GetElementType()), i);
                }

                return array;
            }

            if (type.IsEnum)
            {
                return Enum.Parse(type, value, true);
            }

            if (type == typeof(Guid))
            {
                return Guid.Parse(value);
            }

            if (type == typeof(bool))
            {
                return value == "1" || bool.Parse(value);
            }

            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }

        private static async Task WriteResultAsync(HttpContext context, object result)
        {
            var response = context.Response;
            if (result is IHasHeaders hasHeaders)
            {
                foreach (var header in hasHeaders.Headers)
                {
                    response.Headers[header.Key] = header.Value;
                }
            }

            switch (result)
            {
                case null:
                    response.StatusCode = 204;
                    break;
                case HttpResult http:
                    await http.WriteAsync(response).ConfigureAwait(false);
                    break;
                case IAsyncStreamWriter writer:
                    response.ContentType ??= "application/octet-stream";
                    await writer.WriteToAsync(new ServiceResponse(response), context.RequestAborted).ConfigureAwait(false);
                    break;
                case Stream stream:
                    using (stream)
                    {
                        response.ContentType ??= "application/octet-stream";
                        await stream.CopyToAsync(response.Body, context.RequestAborted).ConfigureAwait(false);
                    }

                    break;
                case byte[] bytes:
                    response.ContentType = "application/octet-stream";
                    await response.Body.WriteAsync(bytes, context.RequestAborted).ConfigureAwait(false);
                    break;
                case string text:
                    response.ContentType = "text/plain; charset=utf-8";
                    await response.WriteAsync(text, context.RequestAborted).ConfigureAwait(false);
                    break;
                default:
                    response.ContentType = "application/json; charset=utf-8";
                    await System.Text.Json.JsonSerializer.SerializeAsync(response.Body, result, result.GetType(), JsonSerializer.Options, context.RequestAborted).ConfigureAwait(false);
                    break;
            }
        }

        private async Task WriteErrorAsync(HttpContext context, Exception error)
        {
            var status = error switch
            {
                ResourceNotFoundException or FileNotFoundException or DirectoryNotFoundException => 404,
                AuthenticationException => 401,
                SecurityException or UnauthorizedAccessException => 403,
                ArgumentException or FormatException or System.Text.Json.JsonException or InvalidCastException => 400,
                _ => 500
            };
            if (status == 500)
            {
                _logger.ErrorException("Error processing request {0}", error, context.Request.Path.Value);
            }

            if (!context.Response.HasStarted)
            {
                // The result's headers (e.g. the Content-Length of a file) don't belong to the error answer.
                context.Response.Clear();
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                await context.Response.WriteAsync(error.Message).ConfigureAwait(false);
            }
        }

        public sealed class RouteInfo
        {
            public RouteInfo(string path, string verb, Type requestType, Type serviceType, MethodInfo method)
            {
                Path = path;
                Verb = verb;
                RequestType = requestType;
                ServiceType = serviceType;
                Method = method;
                Authenticated = requestType.GetCustomAttribute<UnauthenticatedAttribute>(true) != null ? null
                    : requestType.GetCustomAttribute<AuthenticatedAttribute>(true) ?? method.GetCustomAttribute<AuthenticatedAttribute>(true) ?? serviceType.GetCustomAttribute<AuthenticatedAttribute>(true);
                Literal = Regex.Replace(path, "{[^}]*}", string.Empty).Length;
                var pattern = Regex.Replace(Regex.Escape(path.TrimEnd('/')), @"\\{(\w+)(\*?)}", m => m.Groups[2].Value == "*" ? "(?<" + m.Groups[1].Value + ">.*)" : "(?<" + m.Groups[1].Value + ">[^/]+?)");
                Pattern = new Regex("^" + pattern + "/?$", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            }

            public string Path { get; }

            public string Verb { get; }

            public Type RequestType { get; }

            public Type ServiceType { get; }

            public MethodInfo Method { get; }

            /// <summary>The route's sign-in requirement, read once from its request, method or service; null for an anonymous route.</summary>
            public AuthenticatedAttribute Authenticated { get; }

            public int Literal { get; }

            public Regex Pattern { get; }
        }
    }
}
