// Stand-in for the remote metadata service: a loopback HTTP server that answers from a data folder of JSON files.
// series/<id>.json holds a series with its seasons, each season with its episodes; movies/<id>.json and people/<id>.json
// a movie and a person; banners/ the image files. POST /login with the service's API key gives a token, which every
// other call needs as "Authorization: Bearer <token>". Answers are {"status":"success","data":...}; an unknown id is 404.
// Image paths that start with "/" go out as URLs of this server.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace TvdbService
{
    public sealed class TvdbServer : IDisposable
    {
        private static readonly string[] ImageFields = { "image", "thumbnail", "personImgURL" };
        private static readonly string[] ListOnlyOmits = { "translations", "characters", "tagOptions" };
        private readonly string _dataPath;
        private readonly string _apiKey;
        private readonly int _pageSize;
        private readonly ConcurrentDictionary<string, bool> _tokens = new ConcurrentDictionary<string, bool>();
        private WebApplication _app;

        private TvdbServer(string dataPath, string apiKey, int pageSize)
        {
            _dataPath = Path.GetFullPath(dataPath);
            _apiKey = apiKey;
            _pageSize = pageSize;
        }

        public string BaseUrl { get; private set; }

        /// <summary>Starts serving on 127.0.0.1 (port 0 takes a free one); episode lists come in pages of pageSize.</summary>
        public static TvdbServer Start(string dataPath, string apiKey, int port = 0, int pageSize = 100)
        {
            var server = new TvdbServer(dataPath, apiKey, pageSize);
            var builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseKestrel(o => o.Listen(IPAddress.Loopback, port));
            var app = builder.Build();
            server.Map(app);
            app.StartAsync().GetAwaiter().GetResult();
            server._app = app;
            server.BaseUrl = app.Services.GetService(typeof(IServer)) is IServer s ? s.Features.Get<IServerAddressesFeature>().Addresses.First() : null;
            return server;
        }

        private void Map(WebApplication app)
        {
            app.Use(async (context, next) =>
            {
                var path = context.Request.Path.Value ?? string.Empty;
                var auth = context.Request.Headers.Authorization.ToString();
                if (path == "/login" || path.StartsWith("/banners/", StringComparison.Ordinal)
                    || (auth.StartsWith("Bearer ", StringComparison.Ordinal) && _tokens.ContainsKey(auth.Substring(7))))
                {
                    await next(context);
                    return;
                }

                await Failure(HttpStatusCode.Unauthorized, "Unauthorized").ExecuteAsync(context);
            });
            app.MapPost("/login", async (HttpRequest request) =>
            {
                var body = await JsonNode.ParseAsync(request.Body);
                if (string.IsNullOrEmpty(_apiKey) || (string)body?["apikey"] != _apiKey)
                {
                    return Failure(HttpStatusCode.Unauthorized, "Unknown API key");
                }

                // Tokens are random GUIDs kept in memory for the server's lifetime and never
                // expire, unlike the service's tokens, which do. Only apikey is read from the
                // body; a pin is ignored.
                var token = Guid.NewGuid().ToString("N");
                _tokens[token] = true;
                return Success(new JsonObject { ["token"] = token });
            });
            // Only query and type are read, so other search filters the service accepts, such as
            // year, are ignored. Each hit carries just id, name, overview and firstAired.
            app.MapGet("/search", (string query, string type) => Success(new JsonArray(Search(query ?? string.Empty, type).ToArray())));
            app.MapGet("/series/{id}/extended", (string id) => Found(Load("series", id), series =>
            {
                foreach (var season in Seasons(series))
                {
                    season.AsObject().Remove("episodes");
                }

                return series;
            }));
            // The links object holds only page_size, whereas the service's links also give prev,
            // self and next pages.
            app.MapGet("/series/{id}/episodes/{type}/{lang?}", (string id, string type, string lang, int? page) => Found(Load("series", id), series =>
            {
                var episodes = Seasons(series)
                    .Where(s => string.Equals((string)s["type"]?["type"], type, StringComparison.OrdinalIgnoreCase))
                    .SelectMany(s => s["episodes"]?.AsArray() ?? new JsonArray())
                    .Skip((page ?? 0) * _pageSize).Take(_pageSize)
                    .Select(e => ListEntry(e.DeepClone().AsObject(), lang));
                return new JsonObject { ["episodes"] = new JsonArray(episodes.ToArray()) };
            }, new JsonObject { ["page_size"] = _pageSize }));
            app.MapGet("/seasons/{id}/extended", (string id) => Found(AllSeries().SelectMany(Seasons).FirstOrDefault(s => IdIs(s, id))));
            app.MapGet("/episodes/{id}/extended", (string id) => Found(AllSeries().SelectMany(Seasons).SelectMany(s => s["episodes"]?.AsArray() ?? new JsonArray()).FirstOrDefault(e => IdIs(e, id))));
            app.MapGet("/people/{id}/extended", (string id) => Found(Load("people", id)));
            app.MapGet("/movies/{id}/extended", (string id) => Found(Load("movies", id)));
            app.MapGet("/banners/{**path}", (string path) =>
            {
                var file = Path.GetFullPath(Path.Combine(_dataPath, "banners", path));
                return file.StartsWith(_dataPath, StringComparison.Ordinal) && File.Exists(file) ? Results.File(file) : Failure(HttpStatusCode.NotFound, "Not found");
            });
        }

        /// <summary>An episode as a list shows it: name and overview in the language (none when it has no translation in it).</summary>
        private static JsonNode ListEntry(JsonObject episode, string lang)
        {
            if (lang != null)
            {
                episode["name"] = Translation(episode, "nameTranslations", "name", lang);
                episode["overview"] = Translation(episode, "overviewTranslations", "overview", lang);
            }

            foreach (var field in ListOnlyOmits)
            {
                episode.Remove(field);
            }

            return episode;
        }

        private static string Translation(JsonNode item, string list, string field, string lang)
        {
            return (string)(item["translations"]?[list]?.AsArray() ?? new JsonArray())
                .FirstOrDefault(t => string.Equals((string)t["language"], lang, StringComparison.OrdinalIgnoreCase))?[field];
        }

        /// <summary>Items of the type ("series" or "movie") whose name, in any language, holds the query.</summary>
        private IEnumerable<JsonNode> Search(string query, string type)
        {
            var folder = string.Equals(type, "movie", StringComparison.OrdinalIgnoreCase) ? "movies" : "series";
            foreach (var item in LoadAll(folder))
            {
                var names = new[] { (string)item["name"] }.Concat((item["translations"]?["nameTranslations"]?.AsArray() ?? new JsonArray()).Select(t => (string)t["name"]));
                if (names.Any(n => n != null && n.Contains(query, StringComparison.OrdinalIgnoreCase)))
                {
                    yield return new JsonObject
                    {
                        ["id"] = item["id"]?.ToString(),
                        ["name"] = (string)item["name"],
                        ["overview"] = (string)item["overview"],
                        ["firstAired"] = (string)(item["firstAired"] ?? item["first_release"]?["date"])
                    };
                }
            }
        }

        private static IEnumerable<JsonNode> Seasons(JsonNode series) => series["seasons"]?.AsArray() ?? new JsonArray();

        private static bool IdIs(JsonNode node, string id) => node["id"]?.ToString() == id;

        private IEnumerable<JsonNode> AllSeries() => LoadAll("series");

        private IEnumerable<JsonNode> LoadAll(string folder)
        {
            var path = Path.Combine(_dataPath, folder);
            return Directory.Exists(path) ? Directory.EnumerateFiles(path, "*.json").Select(Read) : Enumerable.Empty<JsonNode>();
        }

        private JsonNode Load(string folder, string id)
        {
            var path = Path.Combine(_dataPath, folder, id + ".json");
            return id.All(char.IsLetterOrDigit) && File.Exists(path) ? Read(path) : null;
        }

        private JsonNode Read(string path)
        {
            var node = JsonNode.Parse(File.ReadAllText(path));
            ToUrls(node);
            return node;
        }

        private void ToUrls(JsonNode node)
        {
            if (node is JsonArray array)
            {
                foreach (var item in array)
                {
                    ToUrls(item);
                }
            }
            else if (node is JsonObject obj)
            {
                foreach (var property in obj.ToList())
                {
                    if (ImageFields.Contains(property.Key) && property.Value is JsonValue value && value.TryGetValue(out string text) && text.StartsWith('/'))
                    {
                        obj[property.Key] = BaseUrl + text;
                    }
                    else
                    {
                        ToUrls(property.Value);
                    }
                }
            }
        }

        private static IResult Found(JsonNode node, Func<JsonNode, JsonNode> shape = null, JsonNode links = null)
        {
            return node == null ? Failure(HttpStatusCode.NotFound, "Not found") : Success(shape == null ? node : shape(node), links);
        }

        private static IResult Success(JsonNode data, JsonNode links = null)
        {
            var body = new JsonObject { ["status"] = "success", ["data"] = data.Parent == null ? data : data.DeepClone() };
            if (links != null)
            {
                body["links"] = links;
            }

            return Results.Text(body.ToJsonString(), "application/json");
        }

        private static IResult Failure(HttpStatusCode status, string message)
        {
            return Results.Text(new JsonObject { ["status"] = "failure", ["message"] = message }.ToJsonString(), "application/json", statusCode: (int)status);
        }

        /// <summary>Blocks until the process is asked to stop (Ctrl+C, SIGTERM).</summary>
        public void WaitForShutdown() => _app.WaitForShutdown();

        public void Dispose()
        {
            _app?.StopAsync().GetAwaiter().GetResult();
            (_app as IDisposable)?.Dispose();
        }
    }
}
