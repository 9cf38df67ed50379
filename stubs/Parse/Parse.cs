// Stand-in for the Parse .NET SDK (not served by NuGet): only the members that
// CloudServices.ParseClientHost calls. It talks to a Parse server's REST interface over HTTP
// (application id and key headers, JSON through Newtonsoft.Json) and keeps the current user in
// memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Parse.Abstractions.Infrastructure;

namespace Parse.Abstractions.Infrastructure
{
    /// <summary>
    /// A change that a client applies to its service hub when it is built.
    /// </summary>
    public interface IServiceHubMutator
    {
    }
}

namespace Parse.Infrastructure
{
    /// <summary>
    /// The client's services; this stand-in needs none of them.
    /// </summary>
    public class LateInitializedMutableServiceHub
    {
    }

    /// <summary>
    /// What the host reports about its system.
    /// </summary>
    public class EnvironmentData
    {
        public string OSVersion, Platform, TimeZone;
    }

    /// <summary>
    /// What the host reports about itself.
    /// </summary>
    public class HostManifestData
    {
        public string Name, Identifier, ShortVersion, Version;
    }

    /// <summary>
    /// Sets the environment and host data of the client.
    /// </summary>
    public class MetadataMutator : IServiceHubMutator
    {
        public EnvironmentData EnvironmentData;
        public HostManifestData HostManifestData;
    }

    /// <summary>
    /// Sets the cache file of the client; this stand-in keeps the current user in memory instead.
    /// </summary>
    public class AbsoluteCacheLocationMutator : IServiceHubMutator
    {
        public string CustomAbsoluteCacheFilePath;
    }
}

namespace Parse
{
    /// <summary>
    /// A connection to one Parse server.
    /// </summary>
    public class ParseClient
    {
        /// <summary>
        /// The client that Publicize made the process-wide one.
        /// </summary>
        public static ParseClient Instance;

        private readonly HttpClient http = new HttpClient();
        private ParseUser currentUser;

        /// <summary>
        /// Sends every request to serverUri with the application id and key headers.
        /// </summary>
        public ParseClient(string serverUri, string applicationId, string key, Parse.Infrastructure.LateInitializedMutableServiceHub hub, IServiceHubMutator[] mutators)
        {
            http.BaseAddress = new Uri(serverUri.EndsWith("/") ? serverUri : serverUri + "/");
            http.DefaultRequestHeaders.Add("X-Parse-Application-Id", applicationId);
            http.DefaultRequestHeaders.Add("X-Parse-Windows-Key", key);
        }

        /// <summary>
        /// Makes this client ParseClient.Instance.
        /// </summary>
        public void Publicize()
        {
            Instance = this;
        }

        /// <summary>
        /// A query over the objects of the class.
        /// </summary>
        public ParseQuery<ParseObject> GetQuery(string className)
        {
            return new ParseQuery<ParseObject>(this, className);
        }

        /// <summary>
        /// Runs the cloud function with the parameters and returns its result as T.
        /// </summary>
        public async Task<T> CallCloudCodeFunctionAsync<T>(string name, IDictionary<string, object> parameters)
        {
            JToken reply = await RequestAsync(HttpMethod.Post, "functions/" + name, JsonConvert.SerializeObject(parameters)).ConfigureAwait(false);
            return reply["result"].ToObject<T>();
        }

        /// <summary>
        /// The user logged in or become, null when none.
        /// </summary>
        public ParseUser GetCurrentUser()
        {
            return currentUser;
        }

        /// <summary>
        /// Logs the user in and makes it the current user; throws when the server refuses.
        /// </summary>
        public async Task<ParseUser> LogInAsync(string username, string password)
        {
            string query = "login?username=" + Uri.EscapeDataString(username) + "&password=" + Uri.EscapeDataString(password);
            currentUser = new ParseUser((JObject)await RequestAsync(HttpMethod.Get, query, null).ConfigureAwait(false));
            return currentUser;
        }

        /// <summary>
        /// Ends the current user's session on the server and forgets the user.
        /// </summary>
        public async Task LogOutAsync()
        {
            try
            {
                if (currentUser != null)
                {
                    await RequestAsync(HttpMethod.Post, "logout", "{}").ConfigureAwait(false);
                }
            }
            finally
            {
                currentUser = null;
            }
        }

        /// <summary>
        /// Makes the owner of the session the current user; throws when the server knows no such
        /// session.
        /// </summary>
        public async Task<ParseUser> BecomeAsync(string sessionToken)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "users/me");
            request.Headers.Add("X-Parse-Session-Token", sessionToken);
            currentUser = new ParseUser((JObject)await SendAsync(request).ConfigureAwait(false));
            return currentUser;
        }

        /// <summary>
        /// Sends one request with the current user's session and returns the reply's JSON.
        /// </summary>
        internal Task<JToken> RequestAsync(HttpMethod method, string path, string body)
        {
            var request = new HttpRequestMessage(method, path);
            if (body != null)
            {
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            }
            if (currentUser != null)
            {
                request.Headers.Add("X-Parse-Session-Token", currentUser.SessionToken);
            }
            return SendAsync(request);
        }

        /// <summary>
        /// Throws the server's error text when the reply is not a success.
        /// </summary>
        private async Task<JToken> SendAsync(HttpRequestMessage request)
        {
            using (HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false))
            {
                JToken json = JToken.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                if (!response.IsSuccessStatusCode)
                {
                    throw new Exception((string)json["error"]);
                }
                return json;
            }
        }
    }

    /// <summary>
    /// An object of a class on the server, with the columns it was fetched with.
    /// </summary>
    public class ParseObject
    {
        public string ObjectId;
        internal string ClassName;
        internal JObject Data;

        internal ParseObject(string className, JObject data)
        {
            ClassName = className;
            Data = data;
            ObjectId = (string)data["objectId"];
        }

        /// <summary>
        /// The column's value as T; throws KeyNotFoundException when the object has no such
        /// column.
        /// </summary>
        public T Get<T>(string key)
        {
            if (!Data.TryGetValue(key, out JToken value))
            {
                throw new KeyNotFoundException(key);
            }
            return value.ToObject<T>();
        }
    }

    /// <summary>
    /// A user of the server, with its session.
    /// </summary>
    public class ParseUser : ParseObject
    {
        public string Username, SessionToken;

        internal ParseUser(JObject data) : base("_User", data)
        {
            Username = (string)data["username"];
            SessionToken = (string)data["sessionToken"];
        }
    }

    /// <summary>
    /// A query over one class: equality conditions, one sort key and a row limit.
    /// </summary>
    public class ParseQuery<T> where T : ParseObject
    {
        private readonly ParseClient client;
        private readonly string className;
        private readonly JObject where = new JObject();
        private string order;
        private int? limit;

        internal ParseQuery(ParseClient client, string className)
        {
            this.client = client;
            this.className = className;
        }

        /// <summary>
        /// Keeps the objects whose column equals the value; a ParseObject matches as a pointer,
        /// null matches an absent or null column.
        /// </summary>
        public ParseQuery<T> WhereEqualTo(string key, object value)
        {
            var pointer = value as ParseObject;
            where[key] = value == null ? JValue.CreateNull() : pointer == null ? JToken.FromObject(value) : new JObject { ["__type"] = "Pointer", ["className"] = pointer.ClassName, ["objectId"] = pointer.ObjectId };
            return this;
        }

        /// <summary>
        /// Sorts by the column, ascending.
        /// </summary>
        public ParseQuery<T> OrderBy(string key)
        {
            order = key;
            return this;
        }

        /// <summary>
        /// Sorts by the column, descending.
        /// </summary>
        public ParseQuery<T> OrderByDescending(string key)
        {
            order = "-" + key;
            return this;
        }

        /// <summary>
        /// Returns at most count objects.
        /// </summary>
        public ParseQuery<T> Limit(int count)
        {
            limit = count;
            return this;
        }

        /// <summary>
        /// The first object that matches, null when none does.
        /// </summary>
        public async Task<T> FirstAsync()
        {
            limit = 1;
            return (await FindAsync().ConfigureAwait(false)).FirstOrDefault();
        }

        /// <summary>
        /// Every object that matches, in order.
        /// </summary>
        public async Task<IEnumerable<T>> FindAsync()
        {
            string path = "classes/" + className + "?where=" + Uri.EscapeDataString(where.ToString(Formatting.None));
            path += (order == null ? "" : "&order=" + Uri.EscapeDataString(order)) + (limit == null ? "" : "&limit=" + limit);
            JToken reply = await client.RequestAsync(HttpMethod.Get, path, null).ConfigureAwait(false);
            return reply["results"].Select(row => (T)new ParseObject(className, (JObject)row)).ToList();
        }

        /// <summary>
        /// The object with the id; throws when the class has none.
        /// </summary>
        public async Task<T> GetAsync(string objectId)
        {
            JToken reply = await client.RequestAsync(HttpMethod.Get, "classes/" + className + "/" + objectId, null).ConfigureAwait(false);
            return (T)new ParseObject(className, (JObject)reply);
        }
    }
}
