// Stand-in for the app's backend server (https://backend.example/DEV/index.php/parent|watch), its address search (Nominatim) and its how-to video list (YouTube Data API).
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using static BackendState;

var url = new ConfigurationBuilder().AddCommandLine(args).Build()["urls"] ?? "http://127.0.0.1:5080";
Backend.Start(url, args).WaitForShutdown();

/// <summary>
/// Answers the app's POSTs to /DEV/index.php/parent/... and /DEV/index.php/watch/... from the state earlier
/// requests left. Every reply is HTTP 200 with one of the app's result shapes: 's' ResultJson (string value),
/// 'o' ResultJsonJson (object value), 'a' ResultArrayJson (array value), 'g' ResultGroupJson.
/// </summary>
public static class Backend
{
    public const string Root = "/DEV/index.php";
    public const string InvalidLogin = "Invalid username or password";
    public const string FailedToken = "failed token";

    record Reply(bool Ok, JsonNode Value);
    record Route(char Shape, bool NeedsToken, Func<JsonObject, int, Reply> Handle);

    static readonly System.Text.Json.JsonSerializerOptions Json = new System.Text.Json.JsonSerializerOptions { Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static Reply Ok(JsonNode value) => new Reply(true, value);
    static Reply Err(string text) => new Reply(false, text);

    public static WebApplication Start(string url, params string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.UseUrls(url);
        var app = builder.Build();
        var s = new BackendState();
        var routes = Routes(s, app);

        app.MapPost(Root + "/{side}/{**path}", async (string side, string path, HttpRequest req) =>
        {
            var text = await new StreamReader(req.Body).ReadToEndAsync();
            lock (s)
            {
                // Web.RefreshToken posts a form to ".../parent/login?strategy=local" and keeps the raw reply as its token.
                if (req.Query["strategy"] == "local")
                {
                    var form = System.Web.HttpUtility.ParseQueryString(text);
                    var login = routes["parent/login"].Handle(new JsonObject { ["username"] = form["username"], ["password"] = form["password"] }, 0);
                    return Results.Text(login.Ok ? Str(login.Value) : FailedToken);
                }
                if (!routes.TryGetValue(side + "/" + path, out var route))
                {
                    return Results.NotFound();
                }
                var body = JsonNode.Parse(text) as JsonObject ?? new JsonObject();
                var sestoken = Str(body["sestoken"]);
                var caller = sestoken != null && s.Sessions.TryGetValue(sestoken, out var id) ? id : 0;
                JsonObject reply;
                if (route.NeedsToken && caller == 0)
                {
                    reply = route.Shape == 's' ? new JsonObject { ["status"] = "ERROR", ["value"] = FailedToken }
                        : new JsonObject { ["status"] = "ERROR", [route.Shape == 'g' ? "sestoken" : "token"] = FailedToken };
                }
                else
                {
                    var r = route.Handle(body, caller);
                    reply = new JsonObject { ["status"] = r.Ok ? "OK" : "ERROR" };
                    if (r.Ok)
                    {
                        reply["value"] = route.Shape == 's' ? Str(r.Value) : r.Value;
                        if (route.Shape != 'g')
                        {
                            reply["token"] = caller != 0 ? sestoken : s.LastToken ?? "";
                        }
                    }
                    else
                    {
                        var error = new JsonObject { ["error"] = Str(r.Value) };
                        reply["value"] = route.Shape == 's' ? r.Value : route.Shape == 'a' ? new JsonArray(error) : error;
                        reply["error"] = Str(r.Value);
                    }
                }
                return Results.Text(reply.ToJsonString(Json), "application/json");
            }
        });

        // The page /payment/pay sends the browser to. It shows the payment and marks nothing paid.
        app.MapGet("/stub/pay/{tranid}", (string tranid) =>
        {
            lock (s)
            {
                var p = s.Find("payments", "tranid", tranid);
                return p == null ? Results.NotFound() : Results.Text($"Payment {tranid}: {Str(p["amount"])} for {Str(p["description"])}, status {Str(p["status"])}");
            }
        });

        // Test-only: mark a watch serial genuine or not, and with which build ({"imeicode","genuine","build"}).
        app.MapPost("/stub/serial", async (HttpRequest req) =>
        {
            var b = JsonNode.Parse(await new StreamReader(req.Body).ReadToEndAsync()).AsObject();
            lock (s)
            {
                var v = Serial(s, Str(b["imeicode"]));
                v["genuine"] = Str(b["genuine"]) != "false";
                v["build"] = Str(b["build"]) ?? "";
            }
            return Results.Ok();
        });

        // Test-only: set the balance of a watch's SIM ({"imeicode","balance"}); balances start at 0.
        app.MapPost("/stub/balance", async (HttpRequest req) =>
        {
            var b = JsonNode.Parse(await new StreamReader(req.Body).ReadToEndAsync()).AsObject();
            lock (s)
            {
                var v = s.Find("balances", "imeicode", Str(b["imeicode"])) ?? s.Add("balances", new JsonObject { ["imeicode"] = Str(b["imeicode"]) });
                v["balance"] = double.Parse(Str(b["balance"]), System.Globalization.CultureInfo.InvariantCulture);
            }
            return Results.Ok();
        });

        // Test-only: add a video to a YouTube playlist ({"playlistId","videoId","title","description"}).
        app.MapPost("/stub/video", async (HttpRequest req) =>
        {
            var b = JsonNode.Parse(await new StreamReader(req.Body).ReadToEndAsync()).AsObject();
            lock (s)
            {
                s.Add("videos", b);
            }
            return Results.Ok();
        });

        // The YouTube Data API's playlist items (part=snippet) of the playlist asked for, from the videos added.
        app.MapGet("/youtube/v3/playlistItems", (HttpRequest req) =>
        {
            lock (s)
            {
                // Unlike the YouTube Data API, every matching video comes back in one response
                // with no paging: no maxResults limit, no nextPageToken and no pageInfo. The
                // thumbnail addresses point at this server rather than YouTube's image host.
                var items = s.Where("videos", "playlistId", req.Query["playlistId"]).Select(v => (JsonNode)new JsonObject
                {
                    ["snippet"] = new JsonObject
                    {
                        ["title"] = Str(v["title"]), ["description"] = Str(v["description"]),
                        ["thumbnails"] = new JsonObject { ["high"] = new JsonObject { ["url"] = app.Urls.First().TrimEnd('/') + "/vi/" + Str(v["videoId"]) + "/hqdefault.jpg" } },
                        ["resourceId"] = new JsonObject { ["kind"] = "youtube#video", ["videoId"] = Str(v["videoId"]) }
                    }
                });
                return Results.Text(new JsonObject { ["items"] = new JsonArray(items.ToArray()) }.ToJsonString(), "application/json");
            }
        });

        // Test-only, read-only: one table of the state (customers, devices, chats, outbox, payments, logs, ...).
        app.MapGet("/stub/state/{table}", (string table) =>
        {
            lock (s)
            {
                return Results.Text(new JsonArray(s.Table(table).Select(r => (JsonNode)r.DeepClone()).ToArray()).ToJsonString(), "application/json");
            }
        });

        // The address search GeoCoder sends: "search/?street=..&city=.." or "search/?<address line>", plus format options.
        app.MapGet("/search/{**rest}", (HttpRequest req) => Results.Text(Geocode(req, app.Configuration["GeoRegion"] ?? "NL").ToJsonString(), "application/json"));

        app.Start();
        return app;
    }

    static Dictionary<string, Route> Routes(BackendState s, WebApplication app)
    {
        Route send = new Route('s', true, (b, caller) =>
        {
            // A direct message (parent → watch, or watch → parent: position, battery level, SOS) is forwarded to customer "id".
            JsonObject message;
            try { message = JsonNode.Parse(Str(b["message"]) ?? "") as JsonObject; } catch (Exception) { message = null; }
            if (message == null)
            {
                return Err("Invalid message");
            }
            var payload = new JsonObject { ["event"] = Str(message["event"]) == "SOS" ? "SOS" : "directmessage", ["body"] = message };
            return Ok(s.Add("outbox", new JsonObject { ["to"] = Int(b["id"]), ["from"] = caller, ["level"] = Str(b["level"]), ["payload"] = payload })["id"]);
        });

        return new Dictionary<string, Route>
        {
            ["parent/login"] = new Route('s', false, (b, _) =>
            {
                var username = Str(b["username"]);
                var password = Str(b["password"]);
                var token = Str(b["token"]);
                var customer = s.Where("customers", "username", username).FirstOrDefault(c => username != null && (password != null
                    ? Str(c["password"]) == password
                    : token != null && s.Sessions.TryGetValue(token, out var id) && id == Int(c["id"])));
                if (customer == null)
                {
                    return Err(InvalidLogin);
                }
                s.LastToken = password != null ? s.NewSession(Int(customer["id"])) : token;
                return Ok(s.LastToken);
            }),
            // What a watch does to get a session: its IMEI as username and the ICCID it was verified with as password.
            ["watch/login"] = new Route('s', false, (b, _) =>
            {
                var watch = s.Where("devices", "uid", Str(b["username"])).FirstOrDefault(d => Int(d["devicetypeid"]) == 2);
                var serial = s.Find("serials", "imeicode", Str(b["username"]));
                if (watch == null || serial == null || Str(serial["iccid"]) != Str(b["password"]))
                {
                    return Err(InvalidLogin);
                }
                return Ok(s.NewSession(Int(watch["customerid"])));
            }),
            ["parent/login/checkusername"] = new Route('s', false, (b, _) =>
                s.Find("customers", "username", Str(b["username"])) != null ? Err("Username already exists") : Ok(b["username"]?.DeepClone())),
            ["parent/login/verifyserial"] = new Route('s', false, (b, _) =>
            {
                var serial = Serial(s, Str(b["imeicode"]));
                serial["iccid"] = Str(b["iccid"]);
                return Str(serial["genuine"]) == "false" ? Err("Serial is not genuine") : Ok(Str(serial["build"]));
            }),
            ["parent/login/registertoken"] = new Route('s', true, (b, _) =>
            {
                var device = s.Find("devices", "id", Str(b["deviceid"]));
                if (device == null)
                {
                    return Err("Unknown device");
                }
                device["pushtoken"] = Str(b["pushtoken"]);
                return Ok(device["id"]);
            }),
            ["parent/messages/checktoken"] = new Route('s', true, (b, _) =>
            {
                var pushtoken = Str(s.Find("devices", "id", Str(b["deviceid"]))?["pushtoken"]);
                return string.IsNullOrEmpty(pushtoken) ? Err("No push token") : Ok(pushtoken);
            }),
            ["parent/device/version"] = new Route('s', true, (b, caller) =>
            {
                foreach (var device in s.Where("devices", "customerid", caller.ToString()).Where(d => Int(d["devicetypeid"]) != 2))
                {
                    device["version"] = Str(b["version"]);
                }
                return Ok(Str(b["version"]));
            }),
            ["parent/customer/create"] = new Route('s', false, (b, _) =>
                Str(b["username"]) != null && s.Find("customers", "username", Str(b["username"])) != null
                    ? Err("Username already exists")
                    : Ok(s.Add("customers", b)["id"])),
            ["parent/customer/update"] = new Route('s', true, (b, _) =>
            {
                var customer = s.Find("customers", "id", Str(b["customerid"]));
                if (customer == null)
                {
                    return Err("Unknown customer");
                }
                foreach (var (key, value) in b)
                {
                    if (value != null && key != "customerid" && key != "sestoken" && !(key == "birthday" && Str(value) == "0001-01-01T00:00:00"))
                    {
                        customer[key] = value.DeepClone();
                    }
                }
                return Ok(customer["id"]);
            }),
            ["parent/customer/get"] = new Route('a', true, (b, _) =>
            {
                var customer = s.Find("customers", "id", Str(b["customerid"]))?.DeepClone().AsObject();
                if (customer == null)
                {
                    return Err("Unknown customer");
                }
                customer.Remove("password");
                customer["customerid"] = customer["id"]?.DeepClone();
                return Ok(new JsonArray(customer));
            }),
            ["parent/address/create"] = new Route('s', false, (b, _) => Ok(s.Add("addresses", b)["id"])),
            ["parent/device/create"] = new Route('s', false, (b, _) =>
            {
                // A device registered again (same uid) keeps its id and takes the new owner and group.
                var device = s.Find("devices", "uid", Str(b["uid"]));
                if (device == null)
                {
                    return Ok(s.Add("devices", b)["id"]);
                }
                foreach (var (key, value) in b.Where(x => x.Key != "sestoken"))
                {
                    device[key] = value?.DeepClone();
                }
                return Ok(device["id"]);
            }),
            ["parent/device/get"] = new Route('a', false, (b, _) =>
            {
                var device = s.Find("devices", "uid", Str(b["imeicode"]));
                return device == null ? Err("Unknown device") : Ok(new JsonArray(new JsonObject
                {
                    ["Id"] = Int(device["id"]), ["CustomerId"] = Int(device["customerid"]), ["GroupId"] = Int(device["groupid"]),
                    ["DeviceTypeId"] = Int(device["devicetypeid"]), ["Uid"] = Str(device["uid"]), ["ProducedId"] = Str(device["producedid"])
                }));
            }),
            ["parent/group/create"] = new Route('g', false, (b, _) =>
            {
                // A known watch keeps its family's group; otherwise (or for a customer, GetGroupByCustomer) a group is looked up or made.
                var watch = s.Where("devices", "uid", Str(b["imeicode"])).FirstOrDefault(d => Int(d["devicetypeid"]) == 2);
                var groupid = watch != null ? Int(watch["groupid"]) : Int(s.Find("customers", "id", Str(b["customerid"]))?["groupid"]);
                return groupid > 0 ? Ok(new JsonObject { ["group"] = groupid, ["exist"] = true })
                    : Ok(new JsonObject { ["group"] = Int(s.Add("groups", new JsonObject())["id"]), ["exist"] = false });
            }),
            ["parent/avatar/put"] = new Route('s', true, (b, _) => Ok(s.Add("avatars", b)["id"])),
            ["parent/avatar/get"] = new Route('s', true, (b, _) =>
            {
                var avatar = s.Find("avatars", "customerid", Str(b["customerid"]));
                return avatar == null ? Err("No avatar") : Ok(Str(avatar["avatar"]));
            }),
            ["parent/payment/get"] = new Route('o', true, (b, _) =>
            {
                // The SIM balance of each watch of this (child) customer. Only /stub/balance sets one.
                var devices = s.Where("devices", "customerid", Str(b["customerid"])).Where(d => Int(d["devicetypeid"]) == 2).Select(d => (JsonNode)new JsonObject
                {
                    ["Id"] = Int(d["customerid"]), ["DeviceId"] = Int(d["id"]), ["Uid"] = Str(d["uid"]),
                    ["ActualBalance"] = s.Find("balances", "imeicode", Str(d["uid"]))?["balance"]?.GetValue<double>() ?? 0.0
                });
                return Ok(new JsonObject { ["devices"] = new JsonArray(devices.ToArray()) });
            }),
            ["parent/payment/pay"] = new Route('o', true, (b, _) =>
            {
                // A payment is opened and the payment page's address is returned; nothing here ever completes it.
                var payment = s.Add("payments", b);
                payment["tranid"] = Str(payment["id"]);
                payment["status"] = "open";
                var page = app.Urls.First().TrimEnd('/') + "/stub/pay/" + Str(payment["tranid"]);
                return Ok(new JsonObject { ["url"] = page, ["tranid"] = Str(payment["tranid"]) });
            }),
            ["parent/payment/check"] = new Route('a', true, (b, _) =>
            {
                var payment = s.Find("payments", "tranid", Str(b["tranid"]));
                return payment == null ? Err("Unknown transaction") : Ok(new JsonArray(new JsonObject
                {
                    ["tranid"] = Str(payment["tranid"]), ["iccid"] = Str(payment["iccid"]), ["amount"] = payment["amount"]?.DeepClone(), ["status"] = Str(payment["status"])
                }));
            }),
            ["parent/message/send"] = send,
            ["watch/message/send"] = send,
            ["parent/message/confirm"] = new Route('s', true, (b, caller) =>
                Ok(s.Add("confirmations", new JsonObject { ["notification"] = Int(b["id"]), ["customerid"] = caller })["id"])),
            ["watch/friend/getlist"] = new Route('a', true, (b, _) =>
            {
                // Friends are the other members of the customer's family group.
                var group = Str(s.Find("customers", "id", Str(b["customerid"]))?["groupid"]);
                return Ok(new JsonArray(s.Where("customers", "groupid", group).Where(c => Str(c["id"]) != Str(b["customerid"]))
                    .Select(c => (JsonNode)new JsonObject { ["CustomerIdA"] = Int(c["id"]) }).ToArray()));
            }),
            ["watch/friend/get"] = new Route('a', true, (b, _) =>
            {
                var friend = s.Find("customers", "id", Str(b["friendid"]));
                return friend == null ? Err("Unknown customer") : Ok(new JsonArray(new JsonObject
                {
                    ["firstname"] = Str(friend["firstname"]), ["middlename"] = Str(friend["middlename"]), ["lastname"] = Str(friend["lastname"]),
                    ["image"] = Str(s.Find("avatars", "customerid", Str(b["friendid"]))?["avatar"]) ?? ""
                }));
            }),
            ["watch/chat/put"] = new Route('s', true, (b, _) =>
            {
                var chat = s.Add("chats", b);
                chat["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                var item = new JsonObject { ["chatid"] = Int(chat["id"]), ["fromcustomerid"] = Int(chat["fromcustomerid"]), ["messagetype"] = Str(chat["messagetype"]) };
                s.Add("outbox", new JsonObject { ["to"] = Int(chat["tocustomerid"]), ["from"] = Int(chat["fromcustomerid"]), ["payload"] = new JsonObject { ["value"] = new JsonArray(item) } });
                return Ok(new JsonArray(new JsonObject { ["chatid"] = Int(chat["id"]), ["timestamp"] = chat["timestamp"]!.DeepClone() }).ToJsonString(Json));
            }),
            ["watch/chat/getlist"] = new Route('a', true, (b, _) =>
                Ok(new JsonArray(s.Where("chats", "tocustomerid", Str(b["tocustomerid"])).Where(c => Int(c["id"]) > Int(b["lastmessageid"]))
                    .Select(c => (JsonNode)new JsonObject
                    {
                        ["chatid"] = Int(c["id"]), ["fromcustomerid"] = Int(c["fromcustomerid"]), ["tocustomerid"] = Int(c["tocustomerid"]),
                        ["messagetype"] = Str(c["messagetype"]), ["timestamp"] = c["timestamp"]!.DeepClone()
                    }).ToArray()))),
            ["watch/chat/get"] = new Route('s', true, (b, _) =>
            {
                var chat = s.Find("chats", "id", Str(b["chatid"]));
                return chat == null ? Err("Unknown chat") : Ok(Str(chat["message"]));
            }),
            ["watch/setting/put"] = new Route('s', true, (b, _) =>
            {
                // One setting per child, watch and parameter; a new value replaces the old one.
                var setting = s.Table("settings").LastOrDefault(x => Str(x["customerid"]) == Str(b["customerid"])
                    && Str(x["deviceid"]) == Str(b["deviceid"]) && Str(x["parameter"]) == Str(b["parameter"]));
                if (setting == null)
                {
                    return Ok(s.Add("settings", b)["id"]);
                }
                foreach (var key in new[] { "value", "appid", "transport", "changetimestamp" })
                {
                    setting[key] = b[key]?.DeepClone();
                }
                return Ok(setting["id"]);
            }),
            ["watch/setting/getlist"] = new Route('a', true, (b, _) =>
                Ok(new JsonArray(s.Table("settings").Where(x => Str(x["customerid"]) == Str(b["customerid"]) && Str(x["deviceid"]) == Str(b["deviceid"])
                    && long.Parse(Str(x["changetimestamp"]) ?? "0") > long.Parse(Str(b["changetimestamp"]) ?? "0")).Select(x => x.DeepClone()).ToArray()))),
            ["watch/setting/get"] = new Route('a', true, (b, _) =>
            {
                var setting = s.Find("settings", "id", Str(b["id"]));
                return setting == null ? Err("Unknown setting") : Ok(new JsonArray(setting.DeepClone()));
            }),
            ["watch/file/savefile"] = new Route('s', true, (b, _) => Ok(s.Add("logs", b)["id"])),
            ["watch/file/getlist"] = new Route('a', true, (b, _) =>
                Ok(new JsonArray(s.Where("logs", "category", Str(b["type"]))
                    .Select(f => (JsonNode)new JsonObject { ["id"] = Int(f["id"]), ["category"] = Str(f["category"]), ["filedate"] = Str(f["filedate"]) }).ToArray()))),
        };
    }

    /// <summary>The record of a watch serial; a serial nobody marked otherwise is genuine.</summary>
    static JsonObject Serial(BackendState s, string imei)
    {
        return s.Find("serials", "imeicode", imei) ?? s.Add("serials", new JsonObject { ["imeicode"] = imei, ["genuine"] = true, ["build"] = "" });
    }

    /// <summary>
    /// One match built from the query's own fields (street, city, postalcode, country or countrycodes, or a bare
    /// address line). The position is derived from the query text; the country code, when the query names none,
    /// is the region this stand-in covers (setting GeoRegion).
    /// </summary>
    static JsonArray Geocode(HttpRequest req, string region)
    {
        var q = req.Query;
        // Nominatim takes a free-form address only as q=; here the first query key with no value
        // is the address line. For example, "?Main Street 1, Springfield&format=json" gives road
        // "Main Street 1" and city "Springfield".
        var line = q.Keys.FirstOrDefault(k => string.IsNullOrEmpty(q[k]) && k.Trim().Length > 0);
        var parts = (line ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        string road = q["street"].FirstOrDefault() ?? parts.FirstOrDefault();
        string city = q["city"].FirstOrDefault() ?? (parts.Length > 1 ? parts.Last() : null);
        if (string.IsNullOrWhiteSpace(road) && string.IsNullOrWhiteSpace(city))
        {
            return new JsonArray();
        }
        // In Nominatim, countrycodes only filters results; here its value (or the region, when
        // absent) becomes the result's country_code, and the country name comes from that code, so
        // nl gives Netherlands.
        var code = (q["countrycodes"].FirstOrDefault() ?? region).ToLowerInvariant();
        var country = q["country"].FirstOrDefault() ?? new System.Globalization.RegionInfo(code).EnglishName;
        var postcode = q["postalcode"].FirstOrDefault();
        var name = line ?? string.Join(", ", new[] { road, postcode, city, country }.Where(x => !string.IsNullOrWhiteSpace(x)));
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes(name.ToLowerInvariant()));
        // Nominatim returns a real place, but here the point comes from a SHA-256 hash of the
        // lowercased name. The first four bytes scale to a latitude from -60 (value 0) to 60
        // (uint.MaxValue), and the next four to a longitude from -180 to 180, so the same text
        // always gives the same point.
        var lat = Math.Round(BitConverter.ToUInt32(hash, 0) / (double)uint.MaxValue * 120 - 60, 6);
        var lon = Math.Round(BitConverter.ToUInt32(hash, 4) / (double)uint.MaxValue * 360 - 180, 6);
        // Nominatim sends lat and lon as strings and place_id as a number, and adds the address
        // block only with addressdetails=1. Here lat and lon are numbers, place_id is a string,
        // the address is always included, and there is only ever one match, with a box 0.001
        // degrees wide around the point.
        return new JsonArray(new JsonObject
        {
            ["place_id"] = BitConverter.ToUInt32(hash, 8).ToString(),
            ["boundingbox"] = new JsonArray(Math.Round(lat - 0.0005, 6), Math.Round(lat + 0.0005, 6), Math.Round(lon - 0.0005, 6), Math.Round(lon + 0.0005, 6)),
            ["lat"] = lat, ["lon"] = lon, ["display_name"] = name,
            ["address"] = new JsonObject
            {
                ["road"] = road, ["city"] = city, ["postcode"] = postcode, ["country"] = country, ["country_code"] = code
            }
        });
    }
}
