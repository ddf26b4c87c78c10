// Stand-in for the NuGet package AspNetCore.Http.Extensions (1.x), which no registry here serves:
// the three JSON helpers the program calls, over Newtonsoft.Json.
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace AspNetCore.Http.Extensions
{
    public static class HttpJsonExtensions
    {
        public static Task<HttpResponseMessage> PostAsJsonAsync<T>(this HttpClient client, string url, T data)
        {
            return client.PostAsync(url, JsonContent(data));
        }

        public static Task<HttpResponseMessage> PutAsJsonAsync<T>(this HttpClient client, string url, T data)
        {
            return client.PutAsync(url, JsonContent(data));
        }

        public static async Task<T> ReadAsJsonAsync<T>(this HttpContent content)
        {
            return JsonConvert.DeserializeObject<T>(await content.ReadAsStringAsync());
        }

        private static StringContent JsonContent<T>(T data)
        {
            return new StringContent(JsonConvert.SerializeObject(data), Encoding.UTF8, "application/json");
        }
    }
}
