// Stand-in for the sync service that MiniAlert's ApiHelper calls; not the real service. It keeps
// the uploaded records in memory, and reads its accounts from accounts.json beside it.
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

var json = new JsonSerializerOptions(JsonSerializerDefaults.Web);
var accounts = JsonSerializer.Deserialize<List<Account>>(
    File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accounts.json")), json)!;
var records = new List<SyncRecord>();

// The account of the request's Basic auth, or null.
Account? Caller(HttpRequest request)
{
    string header = request.Headers.Authorization.ToString();
    if (!header.StartsWith("Basic ")) return null;
    string[] parts;
    try
    {
        parts = Encoding.UTF8.GetString(Convert.FromBase64String(header[6..])).Split(':', 2);
    }
    catch (FormatException)
    {
        return null;
    }
    return accounts.FirstOrDefault(a => parts.Length == 2 && a.UserId == parts[0] && a.Password == parts[1]);
}

app.MapPost("/api/MiniAlert/Account/Login", (Account login) =>
{
    var account = accounts.FirstOrDefault(a => a.UserId == login.UserId && a.Password == login.Password);
    return account == null
        ? Results.Json(new Account { ErrorMessage = "账号或密码错误！" }, json)
        : Results.Json(account with { Password = null }, json);
});

app.MapPost("/api/MiniAlert/Sync/Upload", (HttpRequest request, SyncRecord sync) =>
{
    var caller = Caller(request);
    if (caller == null) return Results.Unauthorized();
    lock (records)
    {
        var record = sync with { RecordId = records.Count + 1, UserId = caller.UserId, InTime = DateTime.Now };
        records.Add(record);
        return Results.Json(record.RecordId, json);
    }
});

app.MapGet("/api/MiniAlert/Sync/GetLastList", (HttpRequest request, int top) =>
{
    var caller = Caller(request);
    if (caller == null) return Results.Unauthorized();
    lock (records)
    {
        var list = records.Where(r => r.UserId == caller.UserId).OrderByDescending(r => r.RecordId).Take(top).ToList();
        return Results.Json(list, json);
    }
});

app.MapGet("/api/MiniAlert/Sync/Get/{id:int}", (HttpRequest request, int id) =>
{
    var caller = Caller(request);
    if (caller == null) return Results.Unauthorized();
    lock (records)
    {
        var record = records.FirstOrDefault(r => r.RecordId == id && r.UserId == caller.UserId);
        return record == null ? Results.NotFound() : Results.Json(record, json);
    }
});

app.Run();

record Account
{
    public string? UserId { get; init; }
    public string? Password { get; init; }
    public string? UserName { get; init; }
    public string? CompanyId { get; init; }
    public string? CompanyName { get; init; }
    public string? ErrorMessage { get; init; }
}

// Events and tasks are kept as the client sent them.
record SyncRecord
{
    public int RecordId { get; init; }
    public string? UserId { get; init; }
    public DateTime InTime { get; init; }
    public string? Memo { get; init; }
    public JsonArray? Events { get; init; }
    public JsonArray? Tasks { get; init; }
}
