/*
 * Acts as a browser for the gestores' site. One HttpClient shares a cookie jar across calls, so a
 * successful LogOn post leaves a session cookie that later gets and posts send. Redirects are not
 * followed, which lets tests read status codes and Location headers, and every call blocks on its
 * task's Result.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;

namespace LORRAVO.Tests
{
    /// <summary>
    /// A browser's side of the gestores' site: a cookie jar, the pages' form posts and jTable's JSON answers
    /// </summary>
    class Site : System.IDisposable
    {
        readonly string root = "http://127.0.0.1:" + Services.Port("SITE_PORT", "8082");
        public readonly CookieContainer Cookies = new CookieContainer();
        readonly HttpClient client;

        public Site()
        {
            // Auto-redirect stays off, so a LogOn or LogOff answer is returned as the redirect
            // itself.
            client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });
        }

        public static Site LoggedOn()
        {
            var site = new Site();
            // The answer is ignored; only the cookie it sets matters to later calls.
            site.Post("/Account/LogOn", "login=gestor", "password=gestor");
            return site;
        }

        public HttpResponseMessage Get(string path)
        {
            return client.GetAsync(root + path).Result;
        }

        public string Page(string path)
        {
            return Get(path).Content.ReadAsStringAsync().Result;
        }

        public HttpResponseMessage Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            foreach (var field in fields)
            {
                // Only the first '=' splits, so "Descripcion=a=b" posts key Descripcion with value
                // "a=b" and "Piso=" posts an empty value. A field with no '=' makes IndexOf return
                // -1, and Substring then throws.
                int i = field.IndexOf('=');
                form.Add(new KeyValuePair<string, string>(field.Substring(0, i), field.Substring(i + 1)));
            }
            return client.PostAsync(root + path, new FormUrlEncodedContent(form)).Result;
        }

        /// <summary>Posts as jTable does and reads its JSON answer</summary>
        public Dictionary<string, object> Json(string path, params string[] fields)
        {
            var text = Post(path, fields).Content.ReadAsStringAsync().Result;
            // JavaScriptSerializer gives nested objects as Dictionary<string, object>, arrays as
            // ArrayList and small whole numbers as int, which is what SiteTests casts and compares
            // against.
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(text);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
