// Stand-in for the program's Parse backend (its game server, sign-in and licence server): a
// small HTTP server on 127.0.0.1 that answers the REST calls stubs/Parse makes. Usage:
// ParseServer.exe <port> <data file>. The data file is a JSON object whose properties name a
// class, "_User" or a cloud function and hold its rows; what clients submit is kept in memory.
// Every answer is computed from those rows. The licence verification always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CloudServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ParseServer
{
    /// <summary>
    /// The error a request ends in: HTTP status, Parse error code and text.
    /// </summary>
    internal class ParseError : Exception
    {
        public int Status, Code;

        public ParseError(int status, int code, string text) : base(text)
        {
            Status = status;
            Code = code;
        }
    }

    internal static class Program
    {
        private static Dictionary<string, List<JObject>> data;
        private static string prefix;

        /// <summary>
        /// Loads the data file and answers requests one at a time until the process ends.
        /// </summary>
        private static void Main(string[] args)
        {
            data = JObject.Parse(File.ReadAllText(args[1])).Properties().ToDictionary(p => p.Name, p => p.Value.Cast<JObject>().ToList());
            prefix = "http://127.0.0.1:" + int.Parse(args[0]) + "/parse/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                JToken reply;
                try
                {
                    reply = Answer(context.Request);
                }
                catch (Exception e)
                {
                    var error = e as ParseError ?? new ParseError(400, 141, e.Message);
                    context.Response.StatusCode = error.Status;
                    reply = new JObject { ["code"] = error.Code, ["error"] = error.Message };
                }
                byte[] body = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// Routes a request: class queries and gets, cloud functions, log-in, log-out, current user.
        /// </summary>
        private static JToken Answer(HttpListenerRequest request)
        {
            if (string.IsNullOrEmpty(request.Headers["X-Parse-Application-Id"]))
            {
                throw new ParseError(403, 0, "unauthorized");
            }
            string[] path = request.Url.AbsolutePath.Substring("/parse/".Length).Split('/');
            if (path[0] == "classes" && path.Length == 2)
            {
                return Find(path[1], JObject.Parse(request.QueryString["where"] ?? "{}"), request.QueryString["order"], int.Parse(request.QueryString["limit"] ?? "100"));
            }
            if (path[0] == "classes" && path.Length == 3)
            {
                return Rows(path[1]).FirstOrDefault(row => (string)row["objectId"] == path[2]) ?? throw new ParseError(404, 101, "Object not found.");
            }
            if (path[0] == "functions" && path.Length == 2)
            {
                string body = new StreamReader(request.InputStream).ReadToEnd();
                return new JObject { ["result"] = Function(path[1], JObject.Parse(body)).ToString(Formatting.None) };
            }
            if (path[0] == "login")
            {
                JObject user = UserWhere("username", request.QueryString["username"]);
                if (user == null || (string)user["password"] != request.QueryString["password"])
                {
                    throw new ParseError(404, 101, "Invalid username/password.");
                }
                Session(user);
                return Public(user);
            }
            if (path[0] != "logout" && string.Join("/", path) != "users/me")
            {
                throw new ParseError(404, 0, "Unknown path.");
            }
            JObject owner = UserWhere("sessionToken", request.Headers["X-Parse-Session-Token"]) ?? throw new ParseError(400, 209, "Invalid session token.");
            if (path[0] == "logout")
            {
                owner.Remove("sessionToken");
                return new JObject();
            }
            return Public(owner);
        }

        /// <summary>
        /// The rows of the class whose columns equal the conditions (an absent column equals null;
        /// pointers compare by class and id), sorted by one column ("-" for descending), at most
        /// limit of them.
        /// </summary>
        private static JObject Find(string className, JObject where, string order, int limit)
        {
            IEnumerable<JObject> rows = Rows(className).Where(row => where.Properties().All(c => JToken.DeepEquals(row[c.Name] ?? JValue.CreateNull(), c.Value)));
            if (order != null)
            {
                string key = order.TrimStart('-');
                var comparer = Comparer<JToken>.Create((a, b) => ((JValue)(a ?? JValue.CreateNull())).CompareTo((JValue)(b ?? JValue.CreateNull())));
                rows = order.StartsWith("-") ? rows.OrderByDescending(row => row[key], comparer) : rows.OrderBy(row => row[key], comparer);
            }
            return new JObject { ["results"] = new JArray(rows.Take(limit)) };
        }

        /// <summary>
        /// Answers the cloud function named as ParseClientHost names it, from the stored rows.
        /// </summary>
        private static JToken Function(string name, JObject p)
        {
            string code = Token(315), text = Token(320), userName = Token(321), password = Token(322), userId = Token(119), sessionToken = Token(120);
            if (name == ParseClientHost.LinkAccountFunctionName || name == ParseClientHost.GetConfigFunctionName)
            {
                JObject user = UserWhere("username", (string)p[userName]);
                if (user == null && name == ParseClientHost.LinkAccountFunctionName)
                {
                    user = Add("_User", new JObject { ["username"] = p[userName], ["password"] = p[password], [ParseClientHost.FullNameKey] = p[ParseClientHost.FullNameKey], [ParseClientHost.UserEmailKey] = p[ParseClientHost.EmailKey] });
                }
                if (user == null || (string)user["password"] != (string)p[password])
                {
                    return new JObject { [code] = 101, [text] = "Unknown user name or wrong password." };
                }
                if (name == ParseClientHost.GetConfigFunctionName)
                {
                    return new JObject { [code] = 0, [text] = (Rows(ParseClientHost.SettingsFunctionName).LastOrDefault() ?? new JObject()).ToString(Formatting.None) };
                }
                return new JObject { [code] = 0, [text] = "Linked.", [userId] = user["objectId"], [userName] = user["username"], [password] = user["password"], [ParseClientHost.FullNameKey] = user[ParseClientHost.FullNameKey], [sessionToken] = Session(user) };
            }
            if (name == ParseClientHost.RegisterDeviceFunctionName)
            {
                // The device's user logs in with its full name and device id; a device already
                // registered gets no new session and must log in.
                string device = Token(318);
                JObject user = UserWhere(device, (string)p[device]);
                bool known = user != null;
                if (!known)
                {
                    user = Add("_User", new JObject { ["username"] = p[ParseClientHost.FullNameKey], ["password"] = p[device], [device] = p[device], [ParseClientHost.UserEmailKey] = p[ParseClientHost.EmailKey], [ParseClientHost.GroupKey] = p[ParseClientHost.GroupKey], [ParseClientHost.LanguageKey] = p[ParseClientHost.LanguageKey] });
                }
                return new JObject { [code] = 0, [text] = known ? "Device known." : "Device registered.", [userId] = user["objectId"], [ParseClientHost.FullNameKey] = user["username"], [sessionToken] = known ? "" : Session(user), [Token(122)] = known ? 1 : 0 };
            }
            if (name == ParseClientHost.SettingsFunctionName)
            {
                bool any = p.HasValues;
                if (any)
                {
                    Add(name, p);
                }
                return new JObject { [code] = any ? 0 : 1, [text] = any ? "Saved." : "Nothing to save." };
            }
            if (name == ParseClientHost.VerifyFunctionName)
            {
                return new JObject { [code] = 1, [text] = "This server issues no licences; every key is refused." };
            }
            if (name == ParseClientHost.GetItemListFunctionName)
            {
                return new JArray(Rows(name));
            }
            if (name == ParseClientHost.SubmitReportFunctionName || name == ParseClientHost.SubmitProfileFunctionName)
            {
                JObject row = Add(name, p);
                int count = Rows(name).Count(r => JToken.DeepEquals(r[ParseClientHost.ItemIdKey], p[ParseClientHost.ItemIdKey]));
                return Result(0, "Stored.", ParseClientHost.ObjectIdKey, row["objectId"], ParseClientHost.SummaryKey, count + " stored for this item.");
            }
            if (name == ParseClientHost.GetStatusFunctionName)
            {
                JObject report = RowWithId(ParseClientHost.SubmitReportFunctionName, p);
                if (report == null)
                {
                    return Result(101, "No report with this id.");
                }
                List<JObject> same = Rows(ParseClientHost.SubmitReportFunctionName).Where(r => JToken.DeepEquals(r[ParseClientHost.ItemIdKey], report[ParseClientHost.ItemIdKey])).ToList();
                long start = (long)report["createdAt"];
                return Result(0, "Found.", ParseClientHost.RankKey, 1 + same.Count(r => (int)r[ParseClientHost.ScoreKey] > (int)report[ParseClientHost.ScoreKey]), ParseClientHost.ScoreKey, report[ParseClientHost.ScoreKey],
                    ParseClientHost.StartTimeKey, start, ParseClientHost.EndTimeKey, start + 1000L * (int)report[ParseClientHost.DurationKey], ParseClientHost.AttemptsKey, same.Count, ParseClientHost.MultiplierKey, 1 + (int)report[ParseClientHost.BonusKey]);
            }
            if (name == ParseClientHost.GetFeedFunctionName || name == ParseClientHost.GetProfileFunctionName)
            {
                string profiles = ParseClientHost.SubmitProfileFunctionName;
                JObject profile = RowWithId(profiles, p);
                if (profile == null)
                {
                    return Result(101, "No profile with this id.");
                }
                if (name == ParseClientHost.GetProfileFunctionName)
                {
                    return Result(0, "Found.", ParseClientHost.ValueKey, profile[ParseClientHost.DataKey], ParseClientHost.StatusLinkKey, prefix + "classes/" + profiles + "/" + profile["objectId"]);
                }
                // The feed's entry is the newest profile of the same item.
                return Result(0, "Found.", ParseClientHost.ObjectIdKey, Rows(profiles).Last(r => JToken.DeepEquals(r[ParseClientHost.ItemIdKey], profile[ParseClientHost.ItemIdKey]))["objectId"]);
            }
            if (name == ParseClientHost.ListItemsFunctionName || name == ParseClientHost.LookupFunctionName)
            {
                var group = new JArray(Rows(name).Where(r => JToken.DeepEquals(r[ParseClientHost.GroupKey], p[ParseClientHost.GroupKey])));
                return Result(0, "Found.", name == ParseClientHost.ListItemsFunctionName ? ParseClientHost.ItemsKey : ParseClientHost.ResultKey, group);
            }
            if (name == ParseClientHost.ValidateSessionFunctionName || name == ParseClientHost.GetMessageFunctionName)
            {
                JObject user = UserWhere("sessionToken", (string)p[ParseClientHost.SessionTokenKey]);
                if (name == ParseClientHost.ValidateSessionFunctionName)
                {
                    return Result(0, "Checked.", ParseClientHost.ResultKey, user != null);
                }
                return user == null ? Result(209, "Invalid session token.") : Result(0, "Found.", ParseClientHost.MessageKey, user[ParseClientHost.MessageKey] ?? "");
            }
            if (name == ParseClientHost.GetPresetFunctionName)
            {
                JObject record = Rows(ParseClientHost.GetRecordsFunctionName).FirstOrDefault(r => (string)r[ParseClientHost.RecordIdKey] == (string)p[ParseClientHost.ObjectIdKey]);
                return record == null ? Result(101, "No record with this id.") : Result(0, "Found.", ParseClientHost.ResultKey, record);
            }
            if (name == ParseClientHost.GetRecordsFunctionName)
            {
                return Result(0, "Found.", ParseClientHost.RecordsKey, new JArray(Rows(name)));
            }
            if (name == ParseClientHost.GetTokenFunctionName || name == ParseClientHost.GetRankFunctionName)
            {
                JObject user = UserWhere("username", (string)p[ParseClientHost.AccountKey]);
                if (name == ParseClientHost.GetRankFunctionName)
                {
                    return user == null ? Result(101, "Unknown account.") : Result(0, "Account known.");
                }
                if (user == null || (string)user["password"] != (string)p[ParseClientHost.SecretKey])
                {
                    return Result(101, "Unknown account or wrong secret.");
                }
                return Result(0, "Issued.", ParseClientHost.MessageKey, Session(user));
            }
            throw new ParseError(400, 141, "Invalid function.");
        }

        /// <summary>
        /// A reply with the result code and text, then key and value pairs.
        /// </summary>
        private static JObject Result(int code, string text, params object[] fields)
        {
            var reply = new JObject { [ParseClientHost.ResultCodeKey] = code, [ParseClientHost.ResultTextKey] = text };
            for (int i = 0; i < fields.Length; i += 2)
            {
                reply[(string)fields[i]] = JToken.FromObject(fields[i + 1] ?? JValue.CreateNull());
            }
            return reply;
        }

        /// <summary>
        /// The rows stored under the name, an empty list made on first use.
        /// </summary>
        private static List<JObject> Rows(string name)
        {
            if (!data.TryGetValue(name, out List<JObject> rows))
            {
                data[name] = rows = new List<JObject>();
            }
            return rows;
        }

        /// <summary>
        /// Stores the row under the name with a new object id and its creation time.
        /// </summary>
        private static JObject Add(string name, JObject row)
        {
            row["objectId"] = Guid.NewGuid().ToString("N").Substring(0, 10);
            row["createdAt"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            Rows(name).Add(row);
            return row;
        }

        /// <summary>
        /// The row stored under the name whose object id the parameters give, or null.
        /// </summary>
        private static JObject RowWithId(string name, JObject p)
        {
            return Rows(name).FirstOrDefault(r => (string)r["objectId"] == (string)p[ParseClientHost.ObjectIdKey]);
        }

        /// <summary>
        /// The first user whose column holds the value, or null.
        /// </summary>
        private static JObject UserWhere(string column, string value)
        {
            return value == null ? null : Rows("_User").FirstOrDefault(u => (string)u[column] == value);
        }

        /// <summary>
        /// The user's session token, made when it has none.
        /// </summary>
        private static string Session(JObject user)
        {
            if (user["sessionToken"] == null)
            {
                user["sessionToken"] = "r:" + Guid.NewGuid().ToString("N");
            }
            return (string)user["sessionToken"];
        }

        /// <summary>
        /// The user as clients see it: every column but the password.
        /// </summary>
        private static JObject Public(JObject user)
        {
            var copy = (JObject)user.DeepClone();
            copy.Remove("password");
            return copy;
        }

        /// <summary>
        /// A name of ParseClientHost's protocol that it takes straight from its string table.
        /// </summary>
        private static string Token(int number)
        {
            return (string)typeof(ParseClientHost).Assembly.GetType("Resources.Strings.StringTable").GetMethod("GetString" + number).Invoke(null, null);
        }
    }
}
