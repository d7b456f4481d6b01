// Stand-in for the school's cloud service: an HTTP server on 127.0.0.1 that answers the three
// calls Attendance Connector makes from the data file, keeps the attendance posted to it, and
// prints each request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace StandIns
{
    public class CloudApi : IDisposable
    {
        public readonly List<JsonElement> Attendance = new List<JsonElement>();
        public readonly List<Uri> Requests = new List<Uri>();

        private readonly StandInData data;
        private readonly HttpListener listener = new HttpListener();

        public CloudApi(StandInData data, int port)
        {
            this.data = data;
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }

                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                Console.WriteLine($"api: {context.Request.HttpMethod} {context.Request.Url.PathAndQuery} {body}");
                Requests.Add(context.Request.Url);
                int status = 200;
                object reply = null;
                switch (context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath)
                {
                    case "POST /api/Login":
                        string setup = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(data.SetupUser + ":" + data.SetupPassword));
                        Dictionary<string, string> form = body.Split('&').Select(pair => pair.Split('='))
                            .ToDictionary(pair => WebUtility.UrlDecode(pair[0]), pair => WebUtility.UrlDecode(pair.Length > 1 ? pair[1] : ""));
                        form.TryGetValue("UserName", out string userName);
                        form.TryGetValue("Password", out string password);
                        StaffLogin login = data.Logins.Find(l => l.UserName == userName && l.Password == password);
                        if (context.Request.Headers["Authorization"] != setup)
                        {
                            status = 401;
                        }
                        else if (login == null)
                        {
                            status = 404;
                        }
                        else
                        {
                            reply = new[] { new { login.UserId, login.RoleId, login.IsActive } };
                        }
                        break;
                    case "POST /api/GetAttendanceStaffs":
                        reply = data.Staffs;
                        break;
                    case "POST /api/Attendance":
                        using (JsonDocument punches = JsonDocument.Parse(body))
                        {
                            lock (Attendance)
                            {
                                Attendance.AddRange(punches.RootElement.EnumerateArray().Select(punch => punch.Clone()));
                            }
                        }
                        reply = "1";
                        break;
                    default:
                        status = 404;
                        break;
                }

                byte[] bytes = Encoding.UTF8.GetBytes(JsonSerializer.Serialize(reply));
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
