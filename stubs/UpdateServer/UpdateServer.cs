/*
 * Stand-in for DataLink+'s version endpoint. An HttpListener on 127.0.0.1 answers
 * GET /api/datalink/version with {"version": ..., "downloadUrl": ...} taken from its arguments;
 * any other request gets 404. Usage: UpdateServer.exe <port> <version> <downloadUrl>
 */
using System.Net;
using System.Text;
using System.Text.Json;

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
listener.Start();
byte[] body = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(new Dictionary<string, string> { ["version"] = args[1], ["downloadUrl"] = args[2] }));
Console.WriteLine($"Serving version {args[1]} at http://127.0.0.1:{args[0]}/api/datalink/version");

while (true)
{
    var context = listener.GetContext();
    if (context.Request.HttpMethod == "GET" && context.Request.Url.AbsolutePath == "/api/datalink/version")
    {
        context.Response.ContentType = "application/json";
        context.Response.OutputStream.Write(body, 0, body.Length);
    }
    else
    {
        context.Response.StatusCode = 404;
    }
    context.Response.Close();
}
