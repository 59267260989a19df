// UnityEngine.Networking.UnityWebRequest の代わり: HttpClient で本当に HTTP を送る
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text;
    }

    public class UnityWebRequest(string url, HttpMethod method, HttpContent content) : IDisposable
    {
        /// <summary>
        /// Lacks the DataProcessingError member that Unity's Result has.
        /// </summary>
        public enum Result { InProgress, Success, ConnectionError, ProtocolError }

        static readonly HttpClient client = new();
        public Result result;
        public string error;
        public DownloadHandler downloadHandler = new();

        public static UnityWebRequest Get(string uri) => new(uri, HttpMethod.Get, null);

        public static UnityWebRequest Post(string uri, string postData, string contentType) =>
            new(uri, HttpMethod.Post, new StringContent(postData, MediaTypeHeaderValue.Parse(contentType)));

        public static UnityWebRequest Post(string uri, WWWForm formData) =>
            new(uri, HttpMethod.Post, new FormUrlEncodedContent(formData.fields));

        // 完了してから返す
        public object SendWebRequest()
        {
            try
            {
                using var response = client.Send(new HttpRequestMessage(method, url) { Content = content });
                downloadHandler.text = response.Content.ReadAsStringAsync().Result;
                result = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
                if (result != Result.Success)
                {
                    error = $"HTTP/{response.Version} {(int)response.StatusCode} {response.ReasonPhrase}";
                }
            }
            catch (Exception e)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
            // Gives null, unlike Unity, which returns an async operation that code can yield on.
            return null;
        }

        public void Dispose() => content?.Dispose();
    }
}
