// Stand-in for the backend's database: the records the backend keeps (customers, devices, chats, ...), in memory.
using System.Text.Json.Nodes;

/// <summary>
/// One list of JSON records per table; a record is the request body that made it plus its "id".
/// Nothing is ever removed, so ids keep increasing (chat ids must).
/// </summary>
public class BackendState
{
    public readonly Dictionary<string, List<JsonObject>> Tables = new Dictionary<string, List<JsonObject>>();

    /// <summary>Session token → customer id (a parent, or a watch's child).</summary>
    public readonly Dictionary<string, int> Sessions = new Dictionary<string, int>();

    /// <summary>The last token a parent's login issued; echoed as "token" by routes whose body carries no session token.</summary>
    public string LastToken;

    public List<JsonObject> Table(string name)
    {
        if (!Tables.TryGetValue(name, out var table))
        {
            Tables[name] = table = new List<JsonObject>();
        }
        return table;
    }

    public JsonObject Add(string table, JsonObject record)
    {
        var rows = Table(table);
        record = (JsonObject)record.DeepClone();
        record.Remove("sestoken");
        record["id"] = rows.Count + 1;
        rows.Add(record);
        return record;
    }

    public IEnumerable<JsonObject> Where(string table, string key, string value)
    {
        return Table(table).Where(r => Str(r[key]) == value);
    }

    public JsonObject Find(string table, string key, string value)
    {
        return Where(table, key, value).LastOrDefault();
    }

    public string NewSession(int customerId)
    {
        var token = Guid.NewGuid().ToString("N");
        Sessions[token] = customerId;
        return token;
    }

    /// <summary>Text of a JSON value whether it came as a string or a number; null for JSON null or a missing key.</summary>
    public static string Str(JsonNode node)
    {
        return node is JsonValue v ? (v.TryGetValue<string>(out var s) ? s : v.ToJsonString()) : node?.ToJsonString();
    }

    public static int Int(JsonNode node)
    {
        return int.TryParse(Str(node), out var i) ? i : 0;
    }
}
