/*
 * Signs in by POSTing form-encoded player, game, API and device values to a URL. It then reads a
 * game token out of the response by plain text search rather than a JSON parser. `SignIn` returns
 * false with a null token when the success marker or the token is not found.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ChattingClient_Unity
{
    internal class MobileAuthSignIn
    {
        public static bool SignIn(string url, string gameCode, string apiKey, string playerId, string deviceKey, out string gameToken)
        {

            string parameter = "playerId=" + playerId + "&gameCode=" + gameCode + "&apiKey=" + apiKey + "&deviceKey=" + deviceKey;
            Dictionary<string, string> headers = new Dictionary<string, string>();
            headers.Add("Content-Type", "application/x-www-form-urlencoded");
            headers.Add("Accept", "application/json");
            var result = HttpCall_Post(url, parameter, headers);
            // The match is literal, so success needs exactly `resultCode": 200` with one space
            // after the colon.
            if (result.IndexOf("resultCode\": 200") == -1)
            {
                gameToken = null;
                return false;
            }

            int keyIndex = result.IndexOf("\"gameToken\"");
            // The 11 skips the length of the quoted key `"gameToken"`. For `"gameToken": "abc"`
            // the search finds the colon, then the quotes around abc, and the result is abc. Each
            // step yields -1 once an earlier one failed.
            int colonIndex = keyIndex == -1 ? -1 : result.IndexOf(':', keyIndex + 11);
            int startQuote = colonIndex == -1 ? -1 : result.IndexOf('"', colonIndex + 1);
            int endQuote = startQuote == -1 ? -1 : result.IndexOf('"', startQuote + 1);
            if (endQuote == -1)
            {
                gameToken = null;
                return false;
            }

            gameToken = result.Substring(startQuote + 1, endQuote - startQuote - 1);
            return true;
        }

        public static string HttpCall_Post(string url, string data, Dictionary<string, string> headers)
        {
            byte[] dataBytes = Encoding.Default.GetBytes(data);
            using (var client = new WebClient())
            {
                // A null proxy sends the request directly.
                client.Proxy = null;
                foreach (var header in headers)
                {
                    // Only the exact key "cookie" is mapped to the Cookie header; every other key
                    // is added as given.
                    if (header.Key.CompareTo("cookie") == 0)
                        client.Headers.Add(HttpRequestHeader.Cookie, header.Value);
                    else
                        client.Headers.Add(header.Key, header.Value);
                }

                // `UploadData` throws on transport or HTTP error status, and nothing here catches
                // it, so the exception leaves `SignIn`.
                var response = client.UploadData(url, "POST", dataBytes);
                return Encoding.UTF8.GetString(response);
            }
        }
    }
}
