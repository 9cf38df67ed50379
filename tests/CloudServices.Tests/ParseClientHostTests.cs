/*
 * Tests a ParseClientHost subclass against a local server process that one shared fixture starts
 * from a seeded JSON file. Backend writes the data file, picks a free loopback port, starts the
 * server, waits for its first output line, and on disposal kills it and deletes the folder. Each
 * test builds a TestHost through Connect, which sets the static ServerUri before constructing. All
 * tests in the class talk to one server, so rows they write stay visible to the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xunit;
using K = CloudServices.ParseClientHost;

namespace CloudServices.Tests
{
    /// <summary>
    /// A host of the library pointed at the address set before it is made.
    /// </summary>
    public class TestHost : ParseClientHost
    {
        public static string ServerUri;
        public override string GetApplicationId() { return "test"; }
        public override string GetServerUri() { return ServerUri; }
        public override string GetApplicationKey() { return "local"; }
        public override string GetBundleId() { return "tests"; }
        public override string GetCacheFilePrefix() { return Path.GetTempPath(); }
    }

    /// <summary>
    /// Runs stubs/ParseServer on a free loopback port with a data file written here, and stops it.
    /// </summary>
    public sealed class Backend : IDisposable
    {
        public readonly string Uri;
        /// <summary>
        /// A random name under the temp folder keeps concurrent runs from sharing a data file.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Process server;

        public Backend()
        {
            Directory.CreateDirectory(folder);
            string data = Path.Combine(folder, "data.json");
            File.WriteAllText(data, Data().ToString());
            // Listening on port 0 lets the OS pick a free port; stopping the listener right away
            // frees it for the server to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ParseServer.exe");
            // Mono.Runtime exists only under Mono, where the exe is run through the mono command
            // with its quoted path placed before the arguments.
            bool mono = Type.GetType("Mono.Runtime") != null;
            string arguments = port + " \"" + data + "\"";
            server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + arguments : arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the server prints its first line, which serves as the ready signal;
            // without it the first request could reach the port before the server is listening.
            // This needs RedirectStandardOutput.
            server.StandardOutput.ReadLine();
            Uri = "http://127.0.0.1:" + port + "/parse/";
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Takes alternating key and value arguments, for example Row("a", 1, "b", "x") gives {"a":
        /// 1, "b": "x"}; an odd count throws at pairs[i + 1].
        /// </summary>
        private static JObject Row(params object[] pairs)
        {
            var row = new JObject();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                row[(string)pairs[i]] = JToken.FromObject(pairs[i + 1]);
            }
            return row;
        }

        /// <summary>
        /// Builds a reference in the Parse pointer shape, which the server resolves to the row with
        /// that objectId in className.
        /// </summary>
        private static JObject Pointer(string className, string id)
        {
            return Row("__type", "Pointer", "className", className, "objectId", id);
        }

        /// <summary>
        /// A null parent leaves the parent key out, which makes the row top-level; otherwise the
        /// parent is a pointer into the same class.
        /// </summary>
        private static JObject Category(string className, string id, string parent)
        {
            JObject row = Row("objectId", id, K.TitleKey, id, K.DetailKey, "d", K.OrderKey, 1);
            if (parent != null)
            {
                row[K.ParentKey] = Pointer(className, parent);
            }
            return row;
        }

        private static JObject Entry(string className, string category, string id, int order)
        {
            // Every field except id and order is fixed, so the tests only tell entries apart by id
            // and sort them by order.
            return Row("objectId", id, K.CategoryKey, Pointer(className, category), K.OrderKey, order, K.TitleKey, id, K.DetailKey, "d", K.IndexKey, 1, K.LevelKey, 2,
                K.ValueKey, "v", K.UnitKey, "u", K.AmountKey, 2.5, K.ImageKey, "i", K.IconKey, "c", K.TagKey, "t", K.DescriptionKey, "x");
        }

        private static JObject Data()
        {
            // Version rows: type 1 has codes 100 and 110, and type 2 has one row with no link or
            // order. The list rows include one with no entries key. Record r2 has only its id,
            // which exercises defaults. Presets are stored pr2 first, so any pr1-first result must
            // come from sorting.
            return new JObject
            {
                [K.VersionClassName] = new JArray(
                    Row("objectId", "v1", K.TypeKey, 1, K.VersionNameKey, "1.0", K.VersionCodeKey, 100, K.LinkKey, "l1", K.OrderKey, 1, K.NameKey, "a"),
                    Row("objectId", "v2", K.TypeKey, 1, K.VersionNameKey, "1.1", K.VersionCodeKey, 110, K.LinkKey, "l2", K.OrderKey, 2, K.NameKey, "b"),
                    Row("objectId", "v3", K.TypeKey, 2, K.VersionNameKey, "2.0", K.VersionCodeKey, 999, K.NameKey, "c")),
                ["_User"] = new JArray(Row("objectId", "u1", "username", "ann", "password", "pw", K.UserFirstNameKey, "Ann", K.UserLastNameKey, "Lee", K.UserEmailKey, "a@b", K.MessageKey, "hi")),
                [K.GetItemListFunctionName] = new JArray(Row(K.ItemIdKey, 1, K.ItemNameKey, "one", K.ItemCountKey, 3, K.ItemCodeKey, "A")),
                [K.ListItemsFunctionName] = new JArray(
                    Row(K.GroupKey, 1, K.TypeKey, 2, K.NameKey, "n", K.EntriesKey, new JArray(Row(K.EntryNameKey, "e", K.EntryValueKey, 1.5, K.EntryCountKey, 4))),
                    Row(K.GroupKey, 1, K.NameKey, "empty"),
                    Row(K.GroupKey, 2, K.NameKey, "other", K.EntriesKey, new JArray())),
                [K.GetRecordsFunctionName] = new JArray(Row(K.RecordIdKey, "r1", K.RatioKey, 1.5, K.ScoreKey, 80), Row(K.RecordIdKey, "r2")),
                [K.LookupFunctionName] = new JArray(Row(K.RecordIdKey, "a", K.GroupKey, 1, K.UpdatedTimeKey, 5), Row(K.RecordIdKey, "b", K.GroupKey, 1, K.UpdatedTimeKey, 9), Row(K.RecordIdKey, "c", K.GroupKey, 2, K.UpdatedTimeKey, 20)),
                [K.CategoryClassName] = new JArray(Category(K.CategoryClassName, "c1", null), Category(K.CategoryClassName, "c2", "c1")),
                [K.RecordClassName] = new JArray(Entry(K.CategoryClassName, "c1", "cr1", 1)),
                [K.PresetCategoryClassName] = new JArray(Category(K.PresetCategoryClassName, "p1", null), Category(K.PresetCategoryClassName, "p2", "p1")),
                [K.PresetClassName] = new JArray(Entry(K.PresetCategoryClassName, "p1", "pr2", 2), Entry(K.PresetCategoryClassName, "p1", "pr1", 1))
            };
        }
    }

    /// <summary>
    /// xUnit creates one Backend before the first test of the class and disposes it after the last.
    /// Each test gets a new class instance and host, but they all share the server.
    /// </summary>
    public class ParseClientHostTests : IClassFixture<Backend>
    {
        private readonly TestHost host;

        public ParseClientHostTests(Backend backend)
        {
            host = Connect(backend.Uri);
        }

        private static TestHost Connect(string uri)
        {
            // Setting the static address must come before the constructor. The constructor of the
            // next test instance sets it again, so the unreachable-server test does not carry
            // over.
            TestHost.ServerUri = uri;
            return new TestHost();
        }

        [Fact]
        public async Task LatestVersionIsTheHighestCodeOfTheTypeAndAMissingColumnStaysEmpty()
        {
            // Type 1 rows have codes 100 and 110, so the highest is v2: name "b", version "1.1",
            // link "l2".
            VersionInfo latest = await host.GetLatestObjectAsync(1);
            Assert.Equal(("b", "1.1", 110, "l2"), (latest.Name, latest.VersionName, latest.VersionCode, latest.Link));
            // The only type 2 row lacks link and order, so they come back as null and 0.
            latest = await host.GetLatestObjectAsync(2);
            Assert.Equal(("2.0", 999, null, 0), (latest.VersionName, latest.VersionCode, latest.Link, latest.Order));
        }

        [Fact]
        public async Task LinkedAccountReadsTheSavedSettingsAndAWrongPasswordIsRefused()
        {
            LinkAccountResult link = await host.LinkAccountAsync(new LinkAccountRequest { UserName = "bo", Password = "pw", FullName = "Bo" }, true);
            Assert.Equal((0, "bo", "Bo"), (link.ResultCode, link.UserName, link.FullName));
            // The settings call takes no user, so it relies on the account linked just before; the
            // config read with bo's password must then contain them.
            Assert.True(await host.SaveSettingsAsync(new Dictionary<string, object> { { K.LanguageKey, "en" } }));
            Assert.Contains("\"en\"", (await host.GetConfigAsync(new ConfigRequest { UserName = "bo", Password = "pw" })).ResultText);
            // A wrong password must give a nonzero result code, not the saved settings.
            Assert.NotEqual(0, (await host.GetConfigAsync(new ConfigRequest { UserName = "bo", Password = "bad" })).ResultCode);
        }

        [Fact]
        public async Task RegisteredDeviceCanLogInAndIsKnownTheSecondTime()
        {
            var device = new RegisterDeviceRequest { FullName = "dev", vy = "d-1" };
            RegisterDeviceResult first = await host.RegisterDeviceAsync(device, true);
            Assert.Equal((0, "dev", 0), (first.ResultCode, first.UserName, first.NeedsToLogin));
            // The same request a second time reports NeedsToLogin 1, where the first gave 0.
            Assert.Equal(1, (await host.RegisterDeviceAsync(device, false)).NeedsToLogin);
            // Logs in with the name and with the value set on the request's vy member as the
            // password.
            Assert.True(await host.LogInAsync("dev", "d-1"));
        }

        [Fact]
        public async Task ItemsOfTheGroupKeepThoseWithoutEntries()
        {
            Assert.Equal("A", (await host.GetItemListAsync()).Single().ItemCode);
            List<GroupItem> items = await host.GetItemsAsync(1);
            // Group 1 has "n" and "empty"; "other" belongs to group 2 and is filtered out. The row
            // without an entries key still appears.
            Assert.Equal(new[] { "n", "empty" }, items.Select(item => item.Name));
            Assert.Equal(1.5f, items[0].Entries.Single().EntryValue);
            Assert.Empty(items[1].Entries);
        }

        [Fact]
        public async Task SubmittedReportAndProfileAreReadBack()
        {
            SubmitReportResult report = await host.SubmitReportAsync(new Report { ItemId = 7, Score = 50, Duration = 10 });
            ReportStatus status = await host.GetStatusAsync(report.ObjectId);
            // Duration 10 must give an end minus start of 10000, a factor of 1000.
            Assert.Equal((50, 1, 1, 10000L), (status.Score, status.Rank, status.Attempts, status.EndTime - status.StartTime));
            SubmitProfileResult profile = await host.SubmitProfileAsync(new Profile { ItemId = 7, Data = "blob" });
            Assert.Equal("blob", (await host.GetProfileAsync(profile.ObjectId)).Value);
            Assert.Equal(profile.ObjectId, (await host.FetchProfileAsync(profile.ObjectId)).ObjectId);
        }

        [Fact]
        public async Task TokenOpensASessionWithItsMessage()
        {
            TokenAnswer token = await host.GetTokenAsync("ann", "pw");
            // The token's Message is the value used as the session token in both calls that
            // follow.
            Assert.True(await host.ValidateSessionAsync(token.Message));
            Assert.Equal("hi", (await host.GetMessageAsync(token.Message)).Message);
            Assert.Equal(0, (await host.FetchStatusAsync("ann")).ResultCode);
        }

        [Fact]
        public async Task RecordsRanksAndTheLatestRank()
        {
            Assert.Equal(1.5, (await host.GetRecordsAsync())[0].Ratio);
            Assert.Equal(1.5, (await host.GetPresetRecordAsync("r1")).Ratio);
            // Group 1 lookup rows are a (updated 5) and b (updated 9), so b, the later one, is the
            // expected best.
            Assert.Equal(new[] { "a", "b" }, (await host.GetRanksAsync(1)).Select(rank => rank.RecordId));
            Assert.Equal("b", (await host.GetBestRecordAsync(1)).RecordId);
        }

        [Fact]
        public async Task CategoriesAndPresetsWithTheirChildren()
        {
            // The null parent gives the top-level categories, only c1; asking for c1's children
            // then gives c2.
            Category child = (await host.GetCategoriesAsync((await host.GetCategoriesAsync(null)).Single().ObjectId)).Single();
            Assert.Equal(("c2", "c1"), (child.ObjectId, child.ParentId));
            Assert.Equal("cr1", (await host.GetCategoryRecordsAsync("c1")).Single().ObjectId);
            PresetCategory presetChild = (await host.GetPresetCategoriesAsync((await host.GetPresetCategoriesAsync(null)).Single().ObjectId)).Single();
            Assert.Equal(("p2", "p1"), (presetChild.ObjectId, presetChild.ParentId));
            // Stored order is pr2, pr1; expecting pr1 first checks that presets are sorted by
            // their order value.
            Assert.Equal(new[] { "pr1", "pr2" }, (await host.GetPresetsAsync("p1")).Select(preset => preset.ObjectId));
        }

        [Fact]
        public async Task LogInBecomeAndLogOut()
        {
            Assert.False(await host.LogInAsync("ann", "bad"));
            Assert.True(await host.LogInAsync("ann", "pw"));
            string session = host.GetCurrentSessionToken();
            Assert.True(await host.BecomeUserAsync(session));
            Assert.Equal(("ann", "Lee"), (host.GetCurrentUsername(), host.GetCurrentUserProfile().UserLastName));
            Assert.True(await host.LogOutAsync());
            Assert.False(host.IsUserLoggedIn());
            // After logging out, the same session token must no longer become a user.
            Assert.False(await host.BecomeUserAsync(session));
        }

        [Fact]
        public async Task AbsentFieldsTakeTheirDefaults()
        {
            Record record = (await host.GetRecordsAsync())[1];
            // r2 carries only its id, so every other field shows its default: -1, -1, 0, 0.0 and
            // an empty string.
            Assert.Equal((-1, -1, 0, 0.0, ""), (record.ResultCode, record.Step, record.Score, record.Ratio, record.ResultText));
            ReportStatus status = await host.GetStatusAsync("unknown");
            Assert.Equal((-1, 0, 1), (status.Rank, status.Score, status.Multiplier));
            Assert.NotEqual(0, status.ResultCode);
        }

        [Fact]
        public async Task UnknownIdsGiveNullOrEmpty()
        {
            Assert.Null(await host.GetPresetRecordAsync("unknown"));
            Assert.Empty(await host.GetCategoryRecordsAsync("unknown"));
        }

        [Fact]
        public async Task UnreachableServerGivesNullFalseOrEmpty()
        {
            // Port 1 on loopback, where the test expects no listener, so each call fails to
            // connect and falls back to null, false, empty, or -1 with a nonempty message.
            TestHost dead = Connect("http://127.0.0.1:1/parse/");
            Assert.Null(await dead.SubmitReportAsync(new Report()));
            Assert.False(await dead.SaveSettingsAsync(new Dictionary<string, object>()));
            Assert.Empty(await dead.GetItemListAsync());
            LinkAccountResult link = await dead.LinkAccountAsync(new LinkAccountRequest(), true);
            Assert.Equal(-1, link.ResultCode);
            Assert.NotEqual("", link.ResultText);
        }
    }
}
