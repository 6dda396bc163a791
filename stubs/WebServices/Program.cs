// Stand-in for the two dead web services that iTunesFastForward calls: the LyricWiki SOAP service
// (checkSongExists, getSong) and the store's ECS SOAP service (ItemSearch, and the cover images
// its answers link to, drawn on request as blank placeholders). It listens on 127.0.0.1 at the
// port given on its command line and answers from the data files Lyrics.xml and Catalogue.xml.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace WebServices
{
    public class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Ecs = "http://webservices.amazon.com/AWSECommerceService/2007-10-29";
        static readonly XNamespace LyricWiki = "urn:LyricWiki";

        /// <summary>Usage: WebServices.exe PORT [DATA_FOLDER]; the data folder defaults to stubs/.</summary>
        public static void Main(string[] args)
        {
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../..");
            Start(int.Parse(args[0]), data);
            Console.WriteLine("Listening on http://127.0.0.1:{0}/", args[0]);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        /// <summary>Starts answering on a background thread and returns the listener.</summary>
        public static HttpListener Start(int port, string dataFolder)
        {
            var lyrics = XElement.Load(Path.Combine(dataFolder, "Lyrics.xml"));
            var catalogue = XElement.Load(Path.Combine(dataFolder, "Catalogue.xml"));
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            new System.Threading.Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    try { Answer(context, lyrics, catalogue); }
                    catch (Exception e) { Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.ToString())); }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        static void Answer(HttpListenerContext context, XElement lyrics, XElement catalogue)
        {
            string path = context.Request.Url.AbsolutePath;
            if (context.Request.HttpMethod == "GET" && path.StartsWith("/images/"))
            {
                // /images/ASIN.WIDTH.png: a blank square of that width.
                int size = int.Parse(path.Split('.')[1]);
                using (var bitmap = new Bitmap(size, size))
                using (var stream = new MemoryStream())
                {
                    using (var g = Graphics.FromImage(bitmap))
                        g.Clear(Color.LightGray);
                    bitmap.Save(stream, ImageFormat.Png);
                    Send(context, 200, "image/png", stream.ToArray());
                }
                return;
            }
            string request = new StreamReader(context.Request.InputStream).ReadToEnd();
            var call = XElement.Parse(request).Element(Soap + "Body").Elements().First();
            XElement answer;
            if (path == "/server.php")
                answer = LyricWikiAnswer(call, lyrics);
            else if (path == "/onca/soap")
                answer = ItemSearchAnswer(call, catalogue, context.Request.Url.GetLeftPart(UriPartial.Authority));
            else
            {
                Send(context, 404, "text/plain", new byte[0]);
                return;
            }
            var envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XAttribute(XNamespace.Xmlns + "tns", LyricWiki),
                new XElement(Soap + "Body", answer));
            Send(context, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting)));
        }

        static XElement LyricWikiAnswer(XElement call, XElement lyrics)
        {
            string artist = (string)call.Element("artist"), title = (string)call.Element("song");
            var song = lyrics.Elements("song").FirstOrDefault(s =>
                string.Equals((string)s.Attribute("artist"), artist, StringComparison.OrdinalIgnoreCase) &&
                string.Equals((string)s.Attribute("title"), title, StringComparison.OrdinalIgnoreCase));
            XElement result;
            if (call.Name.LocalName == "checkSongExists")
                result = new XElement("return", new XAttribute(Xsi + "type", "xsd:boolean"), song != null);
            else if (call.Name.LocalName == "getSong")
                result = new XElement("return", new XAttribute(Xsi + "type", "tns:LyricsResult"),
                    Text("artist", song == null ? artist : (string)song.Attribute("artist")),
                    Text("song", song == null ? title : (string)song.Attribute("title")),
                    Text("lyrics", song == null ? "Not found" : song.Value));
            else
                throw new NotSupportedException(call.Name.LocalName);
            return new XElement(LyricWiki + (call.Name.LocalName + "Response"), result);
        }

        static XElement Text(string name, string value)
        {
            return new XElement(name, new XAttribute(Xsi + "type", "xsd:string"), value);
        }

        /// <summary>The Music albums whose artists and title hold every keyword, in any case.</summary>
        static XElement ItemSearchAnswer(XElement call, XElement catalogue, string self)
        {
            // Only the first Request element is read, and AWSAccessKeyId and ResponseGroup are
            // ignored, so every match comes back with all three images and its attributes; the ECS
            // service answers each Request of a batch with its own Items element and shapes each
            // Item by the response groups asked for.
            var request = call.Descendants().First(e => e.Name.LocalName == "Request");
            string index = (string)request.Elements().FirstOrDefault(e => e.Name.LocalName == "SearchIndex");
            string[] keywords = ((string)request.Elements().FirstOrDefault(e => e.Name.LocalName == "Keywords") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Matching is a plain case-insensitive substring test against the artists and title
            // only, and any SearchIndex other than Music gives no items; the ECS service searches
            // more fields and serves other indexes.
            var albums = catalogue.Elements("album").Where(a => index == "Music" && keywords.All(k =>
                (string.Join(" ", a.Elements("artist").Select(x => x.Value)) + " " + (string)a.Attribute("title"))
                    .IndexOf(k, StringComparison.OrdinalIgnoreCase) >= 0));
            return new XElement(Ecs + "ItemSearchResponse",
                new XElement(Ecs + "Items", albums.Select(a => new XElement(Ecs + "Item",
                    Image("SmallImage", self, a, 75), Image("MediumImage", self, a, 160), Image("LargeImage", self, a, 500),
                    new XElement(Ecs + "ItemAttributes",
                        a.Elements("artist").Select(x => new XElement(Ecs + "Artist", x.Value)),
                        new XElement(Ecs + "ReleaseDate", (string)a.Attribute("released")),
                        new XElement(Ecs + "Title", (string)a.Attribute("title")))))));
        }

        static XElement Image(string name, string self, XElement album, int size)
        {
            return new XElement(Ecs + name, new XElement(Ecs + "URL", string.Format("{0}/images/{1}.{2}.png", self, (string)album.Attribute("asin"), size)));
        }

        static void Send(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
