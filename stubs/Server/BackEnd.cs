// Stand-in for the app's back end: state in memory, seeded from data.json beside it (or the
// file --data names); every answer is computed from that state and the request. A request
// missing what it needs gets 400 with a message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;

namespace ServerStandIn
{
    public static class BackEnd
    {
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://localhost:5080");
            var app = builder.Build();
            var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(builder.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")), Json);
            foreach (var code in data.Codes)
                code.Date = DateTime.Today.AddDays(-code.DaysAgo);
            var userName = data.Customer["userName"].ToString();

            app.MapGet("/api/catalogs/date", () => new { date = data.CatalogDate });
            app.MapGet("/api/catalogs", () => new { catalogs = data.Catalogs, items = data.Items });
            app.MapGet("/api/menu", () => new { menus = data.Menus });
            app.MapGet("/api/promotions/image", () => new { image = data.PromotionImage });
            app.MapGet("/api/customer", () => data.Customer);
            app.MapGet("/api/date", () => new { date = DateTime.Today });
            app.MapGet("/api/parameters/{name}", (string name) => data.Parameters.TryGetValue(name, out var value)
                ? Results.Ok(new { parName = name, parValue = value })
                : Results.Text($"El parámetro {name} no existe.", statusCode: 404));

            app.MapGet("/api/contacts/{user}", (string user) => data.Contacts.Where(c => c.UserName == user && c.ConStatus == "A"));
            app.MapPost("/api/contacts", (ContactRequest request) =>
            {
                if (request?.Contact == null)
                    return Fail("Falta el contacto.");
                var contact = request.Contact;
                contact.ConId = data.Contacts.Max(c => c.ConId) + 1;
                contact.UserName ??= userName;
                contact.ConStatus ??= "A";
                data.Contacts.Add(contact);
                return Results.Ok(new { contact });
            });
            app.MapPut("/api/contacts", (ContactRequest request) =>
            {
                if (request?.Contact == null)
                    return Fail("Falta el contacto.");
                var index = data.Contacts.FindIndex(c => c.ConId == request.Contact.ConId);
                if (index < 0)
                    return Results.Text("El contacto no existe.", statusCode: 404);
                data.Contacts[index] = request.Contact;
                return Results.Ok(new { contact = request.Contact });
            });
            app.MapGet("/api/contacts/{id:int}/apn", (int id) => data.Contacts.Any(c => c.ConId == id)
                ? Results.Ok(data.Apn.FirstOrDefault(a => a.IdCustomerContact == id) ?? new Apn { IdCustomerContact = id })
                : Results.Text("El contacto no existe.", statusCode: 404));
            app.MapGet("/api/apn/fields/{iso}", (string iso) => data.ApnFields.TryGetValue(iso, out var fields)
                ? Results.Ok(fields)
                : Results.Text($"No hay campos bancarios para {iso}.", statusCode: 404));

            app.MapPost("/api/quote", (QuoteRequest quote) =>
            {
                if (quote == null || quote.Amount <= 0 || string.IsNullOrEmpty(quote.CountryCode))
                    return Fail("El monto y el país son obligatorios.");
                if (!data.Rates.TryGetValue(quote.CountryCode, out var rate))
                    return Fail($"No se envía dinero a {quote.CountryCode}.");
                var fee = data.Fees.First(f => f.UpTo == null || quote.Amount <= f.UpTo).Fee;
                return Results.Ok(new
                {
                    country = rate.Name, currency = rate.Currency, origenCurrency = "USD", amountAtOrigen = quote.Amount,
                    fee, exchangeRate = rate.Rate, amountAtDestination = Math.Round(quote.Amount * rate.Rate, 2), isAPN = rate.IsApn
                });
            });

            app.MapGet("/api/codes/temp", () => new { codes = data.Codes.Where(c => c.Status == "TEMPORAL") });
            app.MapPost("/api/codes/temp", async (HttpRequest http) =>
            {
                var details = await JsonSerializer.DeserializeAsync<JsonElement>(http.Body);
                var request = details.Deserialize<SendRequest>(Json);
                var type = request?.Type;
                if (string.IsNullOrEmpty(type) || request.Amount < 0 || type == "SEND" && (request.Amount == 0 || string.IsNullOrEmpty(request.CountryCode)))
                    return Fail("Faltan el tipo, el monto o el país del envío.");
                var code = new Code
                {
                    CodeNumber = (data.Codes.Max(c => long.Parse(c.CodeNumber)) + 1).ToString(), UserName = userName, Type = type,
                    Amount = request.Amount, Currency = "USD", Date = DateTime.Now, Status = "TEMPORAL", Details = details
                };
                data.Codes.Add(code);
                return Results.Ok(new { code = code.CodeNumber });
            });
            app.MapGet("/api/codes", (string byDate, string userName) =>
            {
                if (string.IsNullOrEmpty(userName) || !DateTime.TryParseExact(byDate, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var from))
                    return Fail("Se necesitan byDate (yyyy-MM-dd) y userName.");
                return Results.Ok(data.Codes.Where(c => c.UserName == userName && c.Status == "COMPLETADO" && c.Date >= from));
            });
            return app;
        }

        private static readonly JsonSerializerOptions Json = new JsonSerializerOptions(JsonSerializerDefaults.Web);

        private static IResult Fail(string message) => Results.Text(message, statusCode: 400);

        private class Data
        {
            public JsonObject Customer { get; set; }
            public List<Contact> Contacts { get; set; }
            public List<Apn> Apn { get; set; }
            public string CatalogDate { get; set; }
            public JsonArray Catalogs { get; set; }
            public JsonArray Items { get; set; }
            public JsonArray Menus { get; set; }
            public Dictionary<string, string> Parameters { get; set; }
            public Dictionary<string, CountryRate> Rates { get; set; }
            public List<FeeRange> Fees { get; set; }
            public Dictionary<string, JsonObject> ApnFields { get; set; }
            public string PromotionImage { get; set; }
            public List<Code> Codes { get; set; }
        }

        public class Contact
        {
            public int ConId { get; set; }
            public string UserName { get; set; }
            public string ConFName { get; set; }
            public string ConLName { get; set; }
            public string ConMName { get; set; }
            public string ConPhone { get; set; }
            public string ConEmail { get; set; }
            public string ConCountry { get; set; }
            public string ConStatus { get; set; }
        }

        public class ContactRequest
        {
            public Contact Contact { get; set; }
        }

        public class Apn
        {
            public int IdCustomerContact { get; set; }
            public string BankName { get; set; }
            public string AccountNumber { get; set; }
        }

        public class QuoteRequest
        {
            public decimal Amount { get; set; }
            public string CountryCode { get; set; }
        }

        public class SendRequest : QuoteRequest
        {
            public string Type { get; set; }
        }

        private class CountryRate
        {
            public string Name { get; set; }
            public string Currency { get; set; }
            public decimal Rate { get; set; }
            public bool IsApn { get; set; }
        }

        private class FeeRange
        {
            public decimal? UpTo { get; set; }
            public decimal Fee { get; set; }
        }

        private class Code
        {
            [System.Text.Json.Serialization.JsonPropertyName("code")]
            public string CodeNumber { get; set; }
            public string UserName { get; set; }
            public string Type { get; set; }
            public decimal Amount { get; set; }
            public string Currency { get; set; }
            public DateTime Date { get; set; }
            public string Status { get; set; }
            public int DaysAgo { get; set; }
            public JsonElement? Details { get; set; }
        }
    }
}
