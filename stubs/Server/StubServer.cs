// A stand-in for the remote REST service that the library in src/rest talks to, not the service
// itself: it issues session tokens for the one account in its settings (appsettings.json, which
// command-line arguments override) and keeps the catalogue records and the orders in memory, with
// only the endpoints and fields that the library uses. Orders come from the JSON file named by
// --orders, in the shape GET orders returns.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace net.ralmero.rcsdk.stubs
{
    public static class StubServer
    {
        // Resource in the path: its key field, and the name of the list in a bulk body.
        static readonly Dictionary<string, (string key, string list)> resources = new()
        {
            ["customers"] = ("code", "customers"),
            ["categories"] = ("code", "categories"),
            ["manufacturers"] = ("code", "manufacturers"),
            ["products"] = ("code", "products"),
            ["pricelist"] = ("unique_code", "pricelists"),
            ["pricelistline"] = ("unique_code", "pricelistlines"),
            ["stock"] = ("code", "stocks"),
        };

        public static void Main(string[] args) => Build(args).Run();

        public static WebApplication Build(string[] args)
        {
            var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
            var account = app.Configuration.GetSection("account");
            var store = resources.Keys.Append("orders").ToDictionary(r => r, r => new List<JsonObject>());
            if (app.Configuration["orders"] is string orders)
                store["orders"].AddRange(JsonNode.Parse(File.ReadAllText(orders)).AsArray().Select(o => o.AsObject()));
            // api-token values of the tokens issued: the HMAC-SHA1 of the token with the secret key.
            var tokenApis = new HashSet<string>();

            bool basic(HttpRequest req) =>
                req.Headers.Authorization == "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(account["username"] + ":" + account["password"]));
            int indexOf(string res, string key) => store[res].FindIndex(r => text(r[resources[res].key]) == key);

            app.MapGet("/authtoken", (HttpRequest req) =>
            {
                if (!basic(req))
                    return Results.Unauthorized();
                if (req.Headers["api-key"] != account["apikey"])
                    return Results.Json(new { accesstoken = "", expires = "" });
                var token = Convert.ToHexStringLower(RandomNumberGenerator.GetBytes(20));
                tokenApis.Add(Convert.ToHexStringLower(HMACSHA1.HashData(Encoding.ASCII.GetBytes(account["secretKey"]), Encoding.ASCII.GetBytes(token))));
                return Results.Json(new { accesstoken = token, expires = DateTime.UtcNow.AddHours(1).ToString("o") });
            });

            var api = app.MapGroup("/{apiVersion}").AddEndpointFilter(async (ctx, next) =>
                basic(ctx.HttpContext.Request) && tokenApis.Contains(ctx.HttpContext.Request.Headers["api-token"].ToString())
                    ? await next(ctx) : Results.Unauthorized());

            // Each parameter besides skip and limit filters on a field's text; a trailing * matches a prefix.
            api.MapGet("/{res}", (string res, HttpRequest req) =>
            {
                IEnumerable<JsonObject> found = store[res];
                foreach (var (field, value) in req.Query.Where(q => q.Key != "skip" && q.Key != "limit"))
                {
                    string pattern = value;
                    found = found.Where(r => pattern.EndsWith('*') ? text(r[field])?.StartsWith(pattern[..^1]) == true : text(r[field]) == pattern);
                }
                return Results.Json(found.Skip(int.Parse(req.Query["skip"])).Take(int.Parse(req.Query["limit"])).ToList());
            });

            api.MapPost("/{res}", (string res, JsonObject body) =>
            {
                var key = text(body[resources[res].key]);
                if (string.IsNullOrEmpty(key) || indexOf(res, key) >= 0)
                    return error("The key '" + key + "' is missing or already used");
                store[res].Add(stamp(res, body, null));
                return Results.Json(new { id = key }, statusCode: 201);
            });

            api.MapPut("/{res}/{key}", (string res, string key, JsonObject body) =>
            {
                var i = indexOf(res, key);
                if (i < 0)
                    return error("Not found: " + key);
                store[res][i] = stamp(res, body, store[res][i]);
                return Results.Json(new { id = key });
            });

            api.MapDelete("/{res}/{key}", (string res, string key) =>
            {
                var i = indexOf(res, key);
                if (i < 0)
                    return error("Not found: " + key);
                store[res].RemoveAt(i);
                return Results.Json(new { id = key });
            });

            api.MapPost("/{res}/bulk", (string res, JsonObject body) =>
            {
                var items = body[resources[res].list].AsArray();
                var failed = new List<string>();
                int inserts = 0;
                for (var n = 0; n < items.Count; n++)
                {
                    var key = text(items[n][resources[res].key]);
                    if (string.IsNullOrEmpty(key))
                    {
                        failed.Add(n.ToString());
                        continue;
                    }
                    var i = indexOf(res, key);
                    if (i < 0)
                    {
                        store[res].Add(stamp(res, items[n].AsObject(), null));
                        inserts++;
                    }
                    else
                        store[res][i] = stamp(res, items[n].AsObject(), store[res][i]);
                }
                return bulk(res, items.Count, inserts, failed);
            });

            // The status is a whole number sent as text.
            api.MapPost("/orders/status/bulk", (JsonObject body) =>
            {
                var items = body["orderGUIDSList"].AsArray();
                var failed = new List<string>();
                for (var n = 0; n < items.Count; n++)
                {
                    var id = text(items[n]["id"]);
                    var order = store["orders"].Find(o => text(o["unique_code"]) == id);
                    if (order != null && int.TryParse(text(items[n]["status"]), out var status))
                    {
                        order["status"] = status;
                        order["updated_at"] = DateTime.UtcNow.ToString("o");
                    }
                    else
                        failed.Add(id ?? n.ToString());
                }
                return bulk("orders", items.Count, 0, failed);
            });

            return app;
        }

        static string text(JsonNode node) => node is JsonValue value && value.TryGetValue(out string s) ? s : node?.ToJsonString();

        static IResult error(string message) => Results.Json(new { error = message }, statusCode: 500);

        static IResult bulk(string res, int total, int inserts, List<string> failed) =>
            Results.Json(new { item_type = res, total, inserts, updates = total - inserts - failed.Count, errors = failed.Count, items_error = failed });

        // The times the service keeps itself: created_at survives an update.
        static JsonObject stamp(string res, JsonObject record, JsonObject old)
        {
            var now = DateTime.UtcNow.ToString("o");
            if (res == "stock")
                record["stock_updated_at"] = now;
            else
            {
                record["created_at"] = old?["created_at"]?.DeepClone() ?? now;
                record["updated_at"] = now;
            }
            return record;
        }
    }
}
