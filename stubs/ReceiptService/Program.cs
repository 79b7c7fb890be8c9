// Stand-in for the fiscal receipt web service that AtolClient calls. It issues tokens for the login in
// its settings, keeps sales and refunds in memory and reports each of them as registered.
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var settings = app.Configuration;
var tokens = new ConcurrentDictionary<string, DateTime>();
var sales = new ConcurrentDictionary<string, Sale>();
var receiptCounter = 0;
var documentCounter = 0;

// The service writes times in UTC+3 as "dd.MM.yyyy HH:mm:ss".
string Format(DateTime utc) => utc.AddHours(3).ToString("dd.MM.yyyy HH:mm:ss", CultureInfo.InvariantCulture);

IResult Error(int statusCode, int code, string text) => Results.Json(new
{
    error = new { code, error_id = Guid.NewGuid().ToString(), text, type = "system" },
    status = "fail",
    timestamp = Format(DateTime.UtcNow)
}, statusCode: statusCode);

// Any token issued since start is accepted and none ever expires here, unlike those of the real
// service, which run out.
bool Authorized(HttpRequest request) => tokens.ContainsKey(request.Headers["token"].ToString());

app.MapGet("/possystem/{v}/getToken", (HttpRequest request) =>
{
    if (request.Query["login"] != settings["Login"] || request.Query["pass"] != settings["Password"])
    {
        return Error(401, 12, "Wrong login or password");
    }
    var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    var issued = DateTime.UtcNow;
    tokens[token] = issued;
    return Results.Json(new { token, error = (object?)null, timestamp = Format(issued) });
});

app.MapPost("/possystem/{v}/{group}/{operation:regex(^(sell|sell_refund)$)}", async (string v, string group, string operation, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Error(401, 11, "Missing or unknown token");
    }
    var text = await new StreamReader(request.Body).ReadToEndAsync();
    JsonObject? body = null;
    try
    {
        body = JsonNode.Parse(text) as JsonObject;
    }
    catch (System.Text.Json.JsonException)
    {
    }
    var externalId = body?["external_id"]?.ToString();
    if (string.IsNullOrEmpty(externalId) || body?["receipt"] is not JsonObject)
    {
        return Error(400, 32, "The body needs an external_id and a receipt");
    }
    var sale = new Sale(Guid.NewGuid().ToString(), v, group, operation, externalId, (decimal?)body["receipt"]?["total"], text, DateTime.UtcNow,
        Interlocked.Increment(ref receiptCounter), Interlocked.Increment(ref documentCounter));
    sales[sale.Uuid] = sale;
    return Results.Json(new { uuid = sale.Uuid, status = "wait", error = (object?)null, timestamp = Format(sale.Registered) });
});

app.MapGet("/possystem/{v}/{group}/report/{uuid}", (string uuid, HttpRequest request) =>
{
    if (!Authorized(request))
    {
        return Error(401, 11, "Missing or unknown token");
    }
    if (!sales.TryGetValue(uuid, out var sale))
    {
        return Error(404, 34, $"No receipt with uuid {uuid}");
    }
    // Every stored sale is reported as done on the first request, whereas the real service can
    // still answer wait while a receipt is being processed.
    return Results.Json(new
    {
        uuid,
        external_id = sale.ExternalId,
        group_code = sale.Group,
        status = "done",
        timestamp = Format(DateTime.UtcNow),
        daemon_code = settings["DaemonCode"],
        device_code = settings["DeviceCode"],
        error = (object?)null,
        payload = new
        {
            total = sale.Total,
            fiscal_receipt_number = sale.ReceiptNumber,
            fiscal_document_number = sale.DocumentNumber,
            // The fiscal sign of the document: a number derived from the stored sale.
            fiscal_document_attribute = BitConverter.ToUInt32(SHA256.HashData(Encoding.UTF8.GetBytes(sale.Version + sale.Operation + sale.Text))),
            receipt_datetime = Format(sale.Registered),
            fn_number = settings["FnNumber"],
            ecr_registration_number = settings["EcrRegistrationNumber"],
            shift_number = settings["ShiftNumber"],
            ofd_inn = settings["OfdInn"],
            fns_site = settings["FnsSite"],
            ofd_receipt_url = settings["OfdReceiptUrl"]
        }
    });
});

app.Run();

record Sale(string Uuid, string Version, string Group, string Operation, string ExternalId, decimal? Total, string Text,
    DateTime Registered, int ReceiptNumber, int DocumentNumber);
