// Stand-in (not part of the product) for the phone vendor's push-notification service, which can't be had here.
// A perito's Usuario.SubscriptionURI (sent by the phone with WSPhonePER's SetSubscriptionURI) points at it: every
// path stands for one phone's channel. It takes the toasts that WSWebPER's EnviarToast POSTs, answers 200 with the
// status headers that EnviarToast reads, and records each toast (path, headers, Text1) as one line of the record
// file; GET on any path answers the record file, so that a test or a person can read it.
// usage: PushService.exe <port> <record file>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

static class PushService
{
    static void Main(string[] args)
    {
        string records = args[1];
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        listener.Start();
        Console.WriteLine("push stand-in on 127.0.0.1:" + args[0] + ", records in " + records);
        while (true)
        {
            var context = listener.GetContext();
            var request = context.Request;
            var response = context.Response;
            try
            {
                if (request.HttpMethod == "POST")
                {
                    string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                    var text1 = XDocument.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == "Text1");
                    File.AppendAllText(records, string.Format("{0}\tX-WindowsPhone-Target={1}\tX-NotificationClass={2}\tText1={3}\n",
                        request.Url.AbsolutePath, request.Headers["X-WindowsPhone-Target"], request.Headers["X-NotificationClass"],
                        text1 == null ? "" : text1.Value));
                    response.Headers["X-NotificationStatus"] = "Received";
                    response.Headers["X-SubscriptionStatus"] = "Active";
                    response.Headers["X-DeviceConnectionStatus"] = "Connected";
                }
                else
                {
                    byte[] content = File.Exists(records) ? File.ReadAllBytes(records) : new byte[0];
                    response.ContentType = "text/plain; charset=utf-8";
                    response.OutputStream.Write(content, 0, content.Length);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                response.StatusCode = 400;
            }
            response.Close();
        }
    }
}
