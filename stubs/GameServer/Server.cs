// Stand-in for the game server: on 127.0.0.1, at the port its caller gives, it serves the host list, the boot's
// web API calls (MessagePack bodies, AES-encrypted JSON inside, as WebApiClient sends them) and blank asset and table files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    public class Server : IDisposable
    {
        // The versions of the asset and table files this server publishes.
        public const int AssetVersion = 1;
        public const int TableVersion = 1;
        const string platform_g = "Android";
        // The display languages whose table file the table list names.
        static readonly string[] tableLanguages_g = { "jp", "en", "cs", "ct", "de", "fr", "es" };

        // The placeholder bundles this server publishes, by name, with the stage of the boot that installs them
        // (AssetInstaller.LoadTiming: 0 the install scene, 1 first, 2 the login's primary data) and the display
        // language they are for ("none": every language).
        readonly List<string[]> bundles_ = new List<string[]>();

        // Lists a bundle; call before Start.
        public void AddBundle(string name, int loadTiming, string language)
        {
            bundles_.Add(new[] { name, loadTiming.ToString(), language ?? "none" });
        }

        readonly HttpListener listener_ = new HttpListener();
        readonly string appVersion_;
        readonly Api api_;
        Thread thread_;

        public int Port { get; private set; }
        // The players this server keeps, by user id (for a test that looks at the server's side).
        public Player FindPlayer(string userId) { return api_.FindPlayer(userId); }
        // Posts an announcement to every player (as the server's operators do), from now on.
        public void Announce(int id) { api_.announce(id); }
        // Whether the quest select announces the living global raids (each once to each player).
        public bool AnnounceGlobalRaids { get { return api_.AnnounceGlobalRaids; } set { api_.AnnounceGlobalRaids = value; } }
        // A raid boss by its id, or null (for the realtime server's stand-in, which fights it).
        public Raid FindRaid(int id) { return api_.FindRaid(id); }
        // Whether the attacker's PvP battle on the defender runs (for the realtime server's stand-in, which holds its room).
        public bool IsAttacking(string attackerId, string defenderId) { return api_.IsAttacking(attackerId, defenderId); }
        // A guild the players made, by its id, or null (for a test that looks at the server's side).
        public Guild FindGuild(int id) { return api_.FindGuild(id); }
        // The guild tournaments held, the latest last (for a test that looks at the server's side).
        public List<GuildTournament> Tournaments() { return api_.Tournaments(); }
        // When the league's first period opened (Api.LeagueEpoch); a test moves it back to reach a later phase.
        public long LeagueEpoch { get { return api_.LeagueEpoch; } set { api_.LeagueEpoch = value; } }
        public const long LeagueOpenSeconds = Api.LeagueOpenSeconds;
        public const long LeagueEndSeconds = Api.LeagueEndSeconds;
        public const long FinalReadySeconds = Api.FinalReadySeconds;
        public const long FinalMatchingSeconds = Api.FinalMatchingSeconds;
        public const long FinalOpenSeconds = Api.FinalOpenSeconds;
        // When the emergency alert began to be held (Api.EmergencyAlertStart); a test moves it back to end the alert.
        public long EmergencyAlertStart { get { return api_.EmergencyAlertStart; } set { api_.EmergencyAlertStart = value; } }
        // The realtime server's stand-in, which the host list and the login name to the client (set before Start), stopped
        // with this server.
        public PhotonServer.Server Realtime
        {
            get { return realtime_; }
            set
            {
                realtime_ = value;
                api_.RealtimeHostAndPort = value == null ? null : value.HostAndPort;
                api_.AttackEnded = value == null ? null : (Action<string, string>)value.CloseArchive;
            }
        }
        PhotonServer.Server realtime_;
        public IEnumerable<Player> Players { get { return api_.Players; } }
        // "host:port" of this server, as the host list gives it to the client (the client puts the scheme in front).
        public string HostAndPort { get { return IPAddress.Loopback + ":" + Port; } }
        // The address of the host list, for the setting the client reads it from.
        public string HostListUrl { get { return "http://" + HostAndPort + "/boot/hosts.json"; } }

        // appVersion: the app version this server asks for (the client compares it with its own).
        public Server(int port, string appVersion)
        {
            Port = port;
            appVersion_ = appVersion ?? string.Empty;
            api_ = new Api(AssetVersion, TableVersion);
            listener_.Prefixes.Add("http://" + HostAndPort + "/");
        }

        // A loopback port that nothing listens on now.
        public static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Start()
        {
            listener_.Start();
            thread_ = new Thread(serve);
            thread_.IsBackground = true;
            thread_.Start();
        }

        public void Dispose()
        {
            if (listener_.IsListening) listener_.Stop();
            listener_.Close();
            if (realtime_ != null) realtime_.Dispose();
        }

        void serve()
        {
            while (listener_.IsListening)
            {
                HttpListenerContext context;
                try { context = listener_.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; }
                answer(context);
            }
        }

        void answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath;
            int status = 200;
            byte[] body;
            string type = "application/octet-stream";
            try
            {
                if (request.HttpMethod == "POST" && path.StartsWith("/api/"))
                {
                    byte[] input;
                    using (MemoryStream ms = new MemoryStream())
                    {
                        request.InputStream.CopyTo(ms);
                        input = ms.ToArray();
                    }
                    body = api_.call(path.Substring("/api/".Length), input, out status);
                }
                else if (request.HttpMethod == "GET")
                {
                    body = file(path, out status, out type);
                }
                else
                {
                    status = 405;
                    body = new byte[0];
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[server] " + path + ": " + e.GetType().Name + ": " + e.Message);
                status = 500;
                body = new byte[0];
            }
            Console.WriteLine("[server] " + request.HttpMethod + " " + path + " -> " + status);
            try
            {
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
            catch (HttpListenerException) { }
            // The server was disposed or closed (the run ended) while it answered.
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        // GET: the host list, the asset and table lists, and blank asset and table bundles.
        byte[] file(string path, out int status, out string type)
        {
            status = 200;
            type = "application/octet-stream";
            if (path == "/boot/hosts.json")
            {
                type = "application/json";
                return Encoding.UTF8.GetBytes(JsonText.Write(new List<object> { hostEntry() }));
            }
            // "/assets/" or "/tables/", a version, the platform, a file name: every version answers alike.
            string[] parts = path.Split('/');
            int version;
            if (parts.Length >= 5 && (parts[1] == "assets" || parts[1] == "tables") && int.TryParse(parts[2], out version) && parts[3] == platform_g)
            {
                string name = string.Join("/", parts, 4, parts.Length - 4);
                if (parts[1] == "assets" && name == "assets.json.txt")
                {
                    // Each bundle, keyed by an id, under the MD5 of its name (the file name the client fetches
                    // and keeps it under), in the order listed.
                    Dictionary<string, object> list = new Dictionary<string, object>();
                    for (int i = 0; i < bundles_.Count; i++)
                    {
                        list[(i + 1).ToString()] = new Dictionary<string, object>
                        {
                            { "name", md5(bundles_[i][0]) },
                            { "seq", i + 1 },
                            { "ver", AssetVersion },
                            { "hash", 0 },
                            { "size", bundleFile(bundles_[i][0]).Length },
                            { "loadTiming", int.Parse(bundles_[i][1]) },
                            { "isFirstLoad", true },
                            { "d_lang", bundles_[i][2] },
                        };
                    }
                    type = "text/plain";
                    return Encoding.UTF8.GetBytes(JsonText.Write(list));
                }
                if (parts[1] == "tables" && name == "tables.json.txt")
                {
                    // One entry, keyed by the MD5 of its name, for each language's table file.
                    Dictionary<string, object> list = new Dictionary<string, object>();
                    foreach (string lang in tableLanguages_g)
                    {
                        list[md5("binaryTableAssets" + lang)] = new Dictionary<string, object> { { "hash", 0 } };
                    }
                    type = "text/plain";
                    return Encoding.UTF8.GetBytes(JsonText.Write(list));
                }
                {
                    // A listed asset bundle (the client asks for some without their extension): blank, holding only
                    // its name; a table bundle: empty.
                    string hashed = name.EndsWith(".unity3d") ? name.Substring(0, name.Length - ".unity3d".Length) : name;
                    if (parts[1] == "tables") return new byte[0];
                    foreach (string[] bundle in bundles_)
                    {
                        if (md5(bundle[0]) == hashed) return bundleFile(bundle[0]);
                    }
                }
            }
            status = 404;
            return new byte[0];
        }

        // The client's settings for this server (Configs reads these keys).
        Dictionary<string, object> hostEntry()
        {
            string host = HostAndPort;
            return new Dictionary<string, object>
            {
                { "name", "local" },
                { "api", host + "/api" },
                { "chat_api", host + "/api" },
                { "assets", host + "/assets/" },
                { "tables", host + "/tables/" },
                { "url_base", "http://" + host + "/web/" },
                // The announcements' page below url_base, and the official site (choices: this server serves no pages).
                { "info_page", "info" },
                { "official_url", "http://" + host + "/official" },
                { "photon", api_.RealtimeHostAndPort ?? string.Empty },
                { "phapp", Api.RealtimeApp },
                { "server_health", "ok" },
                { "server_appver", appVersion_ },
                // This server publishes no terms of service or privacy policy.
                { "tos_ver", string.Empty },
                { "policy_ver", string.Empty },
            };
        }

        static byte[] bundleFile(string name) { return Encoding.UTF8.GetBytes(name); }

        static string md5(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text))) hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }
    }
}
