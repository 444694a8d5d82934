/*
 * Stand-in, for runs and tests on this machine, for the outside servers that the program talks to:
 * the release feed of the update check, and paid-mail sites. A site keeps a login session in a
 * cookie and records the vacation date posted to its profile page.
 *
 *   StubServer.exe PORT [release=VERSION ...] [site=NAME:y4|y5:USERNAME:PASSWORD ...]
 *
 * GET  /feeds/rss                    the feed, one item per release, in the order given
 * POST /NAME/                        username and password; right ones get a session cookie
 * POST /NAME/pages/userinfo.php      (a y4 site) with the cookie: records userform[vacation]
 * POST /NAME/pages/profile.php       (a y5 site) the same
 * GET  /NAME/vacation                the date recorded
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace StubServer
{
    /// <summary>
    /// Main reads the port, the releases and the sites from its arguments, then answers one request
    /// at a time in an endless loop, choosing the reply by the first path segment, the method and
    /// the rest of the path. Logins and vacation posts share two in-memory dictionaries, so
    /// sessions and recorded dates last only while the process runs. Form reads a form-encoded body
    /// into a dictionary, and Answer writes a body with its status and closes the response.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = "http://127.0.0.1:" + int.Parse(args[0]) + "/";
            List<string> releases = args.Where(a => a.StartsWith("release=")).Select(a => a.Substring(8)).ToList();
            Dictionary<string, string[]> sites = args.Where(a => a.StartsWith("site=")).Select(a => a.Substring(5).Split(':')).ToDictionary(s => s[0]);
            var sessions = new Dictionary<string, string>();
            var vacations = new Dictionary<string, string>();

            var listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            Console.WriteLine("Listening on " + root);

            while (true)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    HttpListenerRequest request = context.Request;
                    string[] path = request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, 2);
                    string page = path.Length > 1 ? path[1] : "";
                    string[] site;

                    if (request.Url.AbsolutePath == "/feeds/rss")
                    {
                        Answer(context, 200, "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>Releases</title>" + string.Concat(releases.Select(v =>
                            "<item><title>" + v + "</title><link>" + root + "download/" + v + "</link></item>")) + "</channel></rss>");
                    }
                    else if (!sites.TryGetValue(path[0], out site))
                    {
                        Answer(context, 404, "Not found");
                    }
                    else if (request.HttpMethod == "POST" && page == "")
                    {
                        Dictionary<string, string> form = Form(request);
                        if (form.ContainsKey("username") && form["username"] == site[2] && form.ContainsKey("password") && form["password"] == site[3])
                        {
                            string session = Guid.NewGuid().ToString("N");
                            sessions[session] = site[0];
                            context.Response.AppendHeader("Set-Cookie", "session=" + session + "; Path=/" + site[0] + "/");
                            Answer(context, 200, "<html><body>Welcome " + site[2] + "</body></html>");
                        }
                        else
                            Answer(context, 200, "<html><body>Wrong username or password</body></html>");
                    }
                    else if (request.HttpMethod == "POST" && page == (site[1] == "y4" ? "pages/userinfo.php" : "pages/profile.php"))
                    {
                        Cookie cookie = request.Cookies["session"];
                        string owner;
                        if (cookie == null || !sessions.TryGetValue(cookie.Value, out owner) || owner != site[0])
                        {
                            Answer(context, 403, "Forbidden");
                            continue;
                        }
                        Dictionary<string, string> form = Form(request);
                        vacations[site[0]] = form.ContainsKey("userform[vacation]") ? form["userform[vacation]"] : "";
                        Answer(context, 200, "<html><body><form method=\"post\">" + string.Concat(new[] { "user_form", "vacation", "email", "name",
                            "street", "city", "country", "alterinfo_password", "submit" }.Select(n => "<input name=\"" + n + "\">")) + "</form></body></html>");
                    }
                    else if (request.HttpMethod == "GET" && page == "vacation")
                    {
                        Answer(context, 200, vacations.ContainsKey(site[0]) ? vacations[site[0]] : "");
                    }
                    else
                    {
                        Answer(context, 404, "Not found");
                    }
                }
                catch (Exception e)
                {
                    // A request that the listener refused itself has no response left to write.
                    Console.WriteLine(e.Message);
                }
            }
        }

        private static Dictionary<string, string> Form(HttpListenerRequest request)
        {
            var form = new Dictionary<string, string>();
            string body = new StreamReader(request.InputStream).ReadToEnd();
            foreach (string[] pair in body.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2))
                form[Unescape(pair[0])] = Unescape(pair[1]);
            return form;
        }

        private static string Unescape(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }

        private static void Answer(HttpListenerContext context, int status, string body)
        {
            byte[] data = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
