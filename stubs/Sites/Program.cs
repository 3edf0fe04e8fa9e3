// Stand-in for the sites under test (www.google.com, api-host.example, tss-qa.corp.example, rss-qa.corp.example):
// the browser's HTTP proxy, answering each request with the HTML file under this folder named by its host and path.
using System.IO;
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

WebApplication app = WebApplication.Create(args);
app.MapGet("{**path}", (HttpRequest request) =>
{
    string file = Path.Combine(app.Environment.ContentRootPath, request.Host.Host + request.Path.Value);
    if (file.EndsWith("/"))
    {
        file += "index.html";
    }
    if (!File.Exists(file))
    {
        return Results.NotFound();
    }
    string page = File.ReadAllText(file).Replace("{q}", WebUtility.HtmlEncode(request.Query["q"]));
    return Results.Content(page, "text/html");
});
app.Run();
