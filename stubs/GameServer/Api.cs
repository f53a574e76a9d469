// Stand-in for the game server: the web API calls of the client's boot. A request is a MessagePack map, either the
// parameters or {"input": AES-encrypted JSON in Base64, "hash": SHA-256 of "/" + api + JSON}; a reply goes back the same way
// ({"output": ...} when the request was encrypted). It keeps each player's state in memory (Player); nothing paid is granted.
// The calls of each API group are the [Call] methods of that group's partial file (Api.Town.cs, Api.Guild.cs ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GameServer
{
    // A web API call this server answers, by its name ("home/map/get_all"). The method takes the caller's player
    // (the session's) and the call's parameters, and returns the reply's fields; null answers 404.
    [AttributeUsage(AttributeTargets.Method)]
    sealed class CallAttribute : Attribute
    {
        public readonly string Name;
        public CallAttribute(string name) { Name = name; }
    }

    partial class Api
    {
        // The key and initial vector WebApiClient encrypts with.
        const string aesKey_g = "PLACEHOLDER_AES_KEY_0123456789AB";
        const string aesIv_g = "PLACEHOLDER_AES_IV__0123456789AB";
        // WebApiClient's result codes.
        const int resultSuccess_g = 0;
        const int resultInvalidSession_g = 7;
        // Seconds a session lasts.
        const long sessionSeconds_g = 3600;

        readonly int assetVersion_;
        readonly int tableVersion_;
        // Each account by its login id, each player by its user id, each session's user id by the session id.
        readonly Dictionary<string, Player> accounts_ = new Dictionary<string, Player>();
        readonly Dictionary<string, Player> players_ = new Dictionary<string, Player>();
        readonly Dictionary<string, string> sessions_ = new Dictionary<string, string>();
        readonly Dictionary<string, System.Reflection.MethodInfo> calls_ = new Dictionary<string, System.Reflection.MethodInfo>();
        readonly System.Random random_ = new System.Random();
        int nextUserId_ = 1000001;
        // The realtime server and its application, which the login names as the load balancer, for raids and for co-op.
        public string RealtimeHostAndPort;
        public const string RealtimeApp = "nest";

        public Api(int assetVersion, int tableVersion)
        {
            assetVersion_ = assetVersion;
            tableVersion_ = tableVersion;
            foreach (System.Reflection.MethodInfo m in typeof(Api).GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
            {
                foreach (CallAttribute call in m.GetCustomAttributes(typeof(CallAttribute), false)) calls_.Add(call.Name, m);
            }
        }

        // The players this server keeps, by user id.
        public IEnumerable<Player> Players { get { return players_.Values; } }
        public Player FindPlayer(string userId)
        {
            Player p;
            return userId != null && players_.TryGetValue(userId, out p) ? p : null;
        }

        // Answers one call: the reply body, and the HTTP status in status.
        public byte[] call(string api, byte[] body, out int status)
        {
            object unpacked = body.Length == 0 ? null : new MsgPack.ObjectPacker().Unpack<object>(body);
            Dictionary<string, object> packet = strings(unpacked as IDictionary) ?? new Dictionary<string, object>();
            bool encrypted = packet.ContainsKey("input");
            Dictionary<string, object> param;
            if (encrypted)
            {
                string json = decrypt((string)packet["input"]);
                if (!(packet["hash"] as string == sha256("/" + api + json)))
                {
                    status = 400;
                    return new byte[0];
                }
                param = JsonText.Read(json) as Dictionary<string, object>;
                if (param == null)
                {
                    status = 400;
                    return new byte[0];
                }
                // Values the client sent outside the encryption.
                foreach (KeyValuePair<string, object> e in packet)
                {
                    if (e.Key != "input" && e.Key != "hash") param[e.Key] = e.Value;
                }
            }
            else
            {
                param = packet;
            }

            Dictionary<string, object> reply = answer(api, param, out status);
            if (reply == null) return new byte[0];
            if (!reply.ContainsKey("result")) reply["result"] = resultSuccess_g;
            reply["server_time"] = now();
            if (param.ContainsKey("request_id")) reply["request_id"] = param["request_id"];
            if (encrypted)
            {
                // Values holding bytes (a replay), which the JSON text cannot carry, go beside the output, where the
                // client takes values sent outside the encryption.
                Dictionary<string, object> outside = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> e in reply) if (holdsBytes(e.Value)) outside[e.Key] = e.Value;
                foreach (string key in outside.Keys) reply.Remove(key);
                outside["output"] = encrypt(JsonText.Write(reply));
                return PackWriter.Write(outside);
            }
            return PackWriter.Write(reply);
        }

        Dictionary<string, object> answer(string api, Dictionary<string, object> param, out int status)
        {
            status = 200;
            switch (api)
            {
            case "system/get_version":
                return new Dictionary<string, object> { { "asset_v", assetVersion_ }, { "table_v", tableVersion_ } };
            case "system/get_system_defines":
                return new Dictionary<string, object> { { "is_div_download", false } };
            case "account/create":
                return createAccount();
            case "account/login":
                return login(param, out status);
            case "session/rotate":
                {
                    string userId;
                    if (!session(param, out userId)) return invalidSession();
                    // The session rotated from stays valid: a call the client queued before it took the new id carries it.
                    return newSession(userId);
                }
            }
            System.Reflection.MethodInfo method;
            if (calls_.TryGetValue(api, out method))
            {
                string userId;
                if (!session(param, out userId)) return invalidSession();
                try
                {
                    Dictionary<string, object> reply = (Dictionary<string, object>)method.Invoke(this, new object[] { players_[userId], param });
                    if (reply == null) status = 404;
                    return reply;
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            status = 404;
            return null;
        }

        Dictionary<string, object> createAccount()
        {
            Player account = newPlayer(Guid.NewGuid().ToString("N"));
            string loginId;
            do
            {
                loginId = random_.Next(100000000, 999999999).ToString();
            } while (accounts_.ContainsKey(loginId));
            accounts_[loginId] = account;
            account.loginId = loginId;
            Dictionary<string, object> reply = newSession(account.userId);
            reply["user_id"] = account.userId;
            reply["login_id"] = loginId;
            reply["pass_code"] = account.passCode;
            realtime(reply);
            return reply;
        }

        // The realtime server the session uses, as the load balancer for raids ("host", "app") and for co-op.
        void realtime(Dictionary<string, object> reply)
        {
            reply["host"] = reply["coop_host"] = RealtimeHostAndPort ?? string.Empty;
            reply["app"] = reply["coop_app"] = RealtimeApp;
        }

        // An account this server has not seen (it keeps none between runs) is taken in with the pass code it gives.
        Dictionary<string, object> login(Dictionary<string, object> param, out int status)
        {
            status = 200;
            string loginId = param.ContainsKey("login_id") ? Convert.ToString(param["login_id"]) : null;
            string passCode = param.ContainsKey("pass_code") ? Convert.ToString(param["pass_code"]) : null;
            if (string.IsNullOrEmpty(loginId) || string.IsNullOrEmpty(passCode))
            {
                status = 400;
                return null;
            }
            Player account;
            if (!accounts_.TryGetValue(loginId, out account))
            {
                account = newPlayer(passCode);
                account.loginId = loginId;
                accounts_[loginId] = account;
            }
            else if (account.passCode != passCode)
            {
                status = 403;
                return null;
            }
            // A device that took over another's account with its transfer code plays that account (Api.User.Transfer.cs).
            if (account.takenOver != null) account = account.takenOver;
            Dictionary<string, object> reply = newSession(account.userId);
            reply["user_id"] = account.userId;
            realtime(reply);
            lockStatus(account, reply);
            return reply;
        }

        // A new player with the state a new player starts with.
        Player newPlayer(string passCode)
        {
            Player player = new Player((nextUserId_++).ToString(), passCode);
            players_[player.userId] = player;
            return player;
        }

        Dictionary<string, object> newSession(string userId)
        {
            string id = Guid.NewGuid().ToString("N");
            sessions_[id] = userId;
            return new Dictionary<string, object> { { "session_id", id }, { "expire_at", now() + sessionSeconds_g } };
        }

        bool session(Dictionary<string, object> param, out string userId)
        {
            userId = null;
            string id = param.ContainsKey("session_id") ? param["session_id"] as string : null;
            if (id != null) return sessions_.TryGetValue(id, out userId);
            // The chat calls after chat/create_session name the caller by the chat session alone (Api.Chat.cs).
            id = param.ContainsKey("chat_session_id") ? param["chat_session_id"] as string : null;
            return id != null && chatSessions_.TryGetValue(id, out userId);
        }

        static Dictionary<string, object> invalidSession()
        {
            // The client's error filter (GameRestarter, WebApiRetransmissionProcessor) reads the code under "result_code".
            return new Dictionary<string, object> { { "result", resultInvalidSession_g }, { "result_code", resultInvalidSession_g } };
        }

        static long now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        static bool holdsBytes(object value)
        {
            if (value is byte[]) return true;
            IDictionary map = value as IDictionary;
            if (map != null)
            {
                foreach (object v in map.Values) if (holdsBytes(v)) return true;
            }
            return false;
        }

        static Dictionary<string, object> strings(IDictionary map)
        {
            if (map == null) return null;
            Dictionary<string, object> r = new Dictionary<string, object>();
            foreach (DictionaryEntry e in map) r[Convert.ToString(e.Key)] = e.Value;
            return r;
        }

        static string sha256(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                StringBuilder hex = new StringBuilder();
                foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(text))) hex.Append(b.ToString("x2"));
                return hex.ToString();
            }
        }

        // The client's cipher: Rijndael with 256-bit key and block, CBC, PKCS7 padding, Base64 text.
        static RijndaelManaged cipher()
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.Padding = PaddingMode.PKCS7;
            aes.Mode = CipherMode.CBC;
            aes.KeySize = 256;
            aes.BlockSize = 256;
            return aes;
        }

        static string encrypt(string text)
        {
            ICryptoTransform encryptor = cipher().CreateEncryptor(Encoding.UTF8.GetBytes(aesKey_g), Encoding.UTF8.GetBytes(aesIv_g));
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);
            byte[] plain = Encoding.UTF8.GetBytes(text);
            cs.Write(plain, 0, plain.Length);
            cs.FlushFinalBlock();
            return Convert.ToBase64String(ms.ToArray());
        }

        static string decrypt(string base64)
        {
            ICryptoTransform decryptor = cipher().CreateDecryptor(Encoding.UTF8.GetBytes(aesKey_g), Encoding.UTF8.GetBytes(aesIv_g));
            CryptoStream cs = new CryptoStream(new MemoryStream(Convert.FromBase64String(base64)), decryptor, CryptoStreamMode.Read);
            MemoryStream plain = new MemoryStream();
            cs.CopyTo(plain);
            return Encoding.UTF8.GetString(plain.ToArray());
        }
    }
}
