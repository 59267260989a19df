/*
 * Runs each button against a real HttpListener on a loopback port and reads what the button writes
 * into one shared TMP_Text. The constructor starts the listener and a background loop whose reply
 * is built from the request, so each assertion checks both what the button sent and how it reports
 * the answer. xUnit builds a fresh instance for every test and disposes it afterwards, which
 * closes that test's listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using TMPro;
using Xunit;

// 受け取ったメソッド・Content-Type・本文を返すサーバ (/missing は 404)
public class ButtonTests : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly string url;
    readonly TMP_Text output = new TMP_Text();

    public ButtonTests()
    {
        // Port 0 makes the OS pick a free port, and the socket is stopped so the HttpListener can
        // bind that number.
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        // HttpListener prefixes must end in a slash, and the tests append paths directly to this.
        url = $"http://127.0.0.1:{((IPEndPoint)tcp.LocalEndpoint).Port}/";
        tcp.Stop();
        listener.Prefixes.Add(url);
        listener.Start();
        Task.Run(async () =>
        {
            // The loop ends only when Dispose closes the listener and the pending GetContextAsync
            // throws.
            while (true)
            {
                var context = await listener.GetContextAsync();
                var request = context.Request;
                string body = new StreamReader(request.InputStream).ReadToEnd();
                context.Response.StatusCode = request.Url.AbsolutePath == "/missing" ? 404 : 200;
                context.Response.OutputStream.Write(Encoding.UTF8.GetBytes($"{request.HttpMethod} {request.ContentType} {body}"));
                context.Response.Close();
            }
        });
    }

    public void Dispose() => listener.Close();

    static TMP_InputField Field(string text) => new TMP_InputField { text = text };

    string Get(string address)
    {
        new GetButton { urlInputField = Field(address), outputText = output }.OnGetButtonClicked();
        return output.text;
    }

    [Fact]
    public void GetShowsResponseOrError()
    {
        // A GET has no Content-Type and no body, so the echo is "GET" followed by two spaces.
        Assert.Equal("Response: GET  ", Get(url + "page"));
        Assert.Equal("Please provide a URL.", Get(""));
        Assert.Equal("Error: HTTP/1.1 404 Not Found", Get(url + "missing"));
        // The exception message is not fixed, so only the prefix is checked.
        Assert.StartsWith("Error: ", Get("not-a-url"));
    }

    [Fact]
    public void PostSendsJson()
    {
        var button = new PostButton { urlInputField = Field(url), dataInputField = Field("{\"a\":1}"), outputText = output };
        button.OnPushButtonClicked();
        Assert.Equal("Post Successful: POST application/json {\"a\":1}", output.text);
        // Empty data alone gives the prompt, even with a valid URL.
        button.dataInputField.text = "";
        button.OnPushButtonClicked();
        Assert.Equal("Please provide both a URL and data to post.", output.text);
    }

    [Fact]
    public void PostFormSendsDataField()
    {
        new PostFormButton { urlInputField = Field(url), dataInputField = Field("a b&c"), outputText = output }.OnPushButtonClicked();
        // Form encoding turns the space into + and the & into %26, under the field name data.
        Assert.Equal("Post Successful: POST application/x-www-form-urlencoded data=a+b%26c", output.text);
    }
}
