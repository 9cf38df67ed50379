/*
 * Sample console program that runs a fixed sequence of ParseClientHost calls against one server
 * and prints each result as JSON. Main can replace the static ServerUri from the first argument
 * before it builds the host, because GetServerUri reads that field. Run awaits the calls one at a
 * time, and several later calls take their input from earlier results. Those inputs are the link's
 * session token, the report and profile object ids, the token's Message, and the first category
 * and preset category ids. The run ends with three lookups of an id that is not in the data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using CloudServices;
using Newtonsoft.Json;

namespace CloudServicesExample
{
    /// <summary>
    /// A Parse client host whose server address is the first command-line argument (default: the
    /// stand-in backend on this machine, port 1337).
    /// </summary>
    internal class ExampleHost : ParseClientHost
    {
        /// <summary>
        /// Static and writable so Main can change it before the host exists; GetServerUri returns
        /// whatever it holds when called.
        /// </summary>
        public static string ServerUri = "http://127.0.0.1:1337/parse/";

        public override string GetApplicationId()
        {
            return "example";
        }

        public override string GetServerUri()
        {
            return ServerUri;
        }

        public override string GetApplicationKey()
        {
            return "local";
        }

        public override string GetBundleId()
        {
            return "CloudServicesExample";
        }

        public override string GetCacheFilePrefix()
        {
            // The cache prefix is the system temp folder path, so cache files named with it land
            // there.
            return Path.GetTempPath();
        }
    }

    /// <summary>
    /// Calls each public call of ParseClientHost once, against the sample data of
    /// stubs/ParseServer, and prints what comes back as JSON.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Only the first argument is read, and it is not checked; any further arguments
                // are ignored.
                ExampleHost.ServerUri = args[0];
            }
            // Wait blocks Main until Run ends. If any call faults, the exception comes out wrapped
            // in an AggregateException, and no later call runs.
            Run(new ExampleHost()).Wait();
        }

        private static void Print(string call, object result)
        {
            // Each result is written on one line as the call label, a colon and the serialized
            // object; a null result prints as null.
            Console.WriteLine(call + ": " + JsonConvert.SerializeObject(result));
        }

        private static async Task Run(ExampleHost host)
        {
            Print("InitializeAsync", await host.InitializeAsync());
            Print("GetLatestObjectAsync(1)", await host.GetLatestObjectAsync(1));
            // The result is kept because its SessionToken is reused by BecomeUserAsync after
            // LogOutAsync near the end.
            LinkAccountResult link = await host.LinkAccountAsync(new LinkAccountRequest { wg = 1, Type = 1, wi = 1, UserName = "demo", Password = "demo-pass", FullName = "Demo User", Email = "demo@example.org" }, true);
            Print("LinkAccountAsync", link);
            Print("RegisterDeviceAsync", await host.RegisterDeviceAsync(new RegisterDeviceRequest { vs = 1, Type = 1, vu = 1, FullName = "Demo Device", Email = "device@example.org", Group = "1", vy = "device-1", Language = "en" }, false));
            Print("SaveSettingsAsync", await host.SaveSettingsAsync(new Dictionary<string, object> { { ParseClientHost.LanguageKey, "en" } }));
            Print("GetConfigAsync", await host.GetConfigAsync(new ConfigRequest { akh = 1, Type = 1, akj = 1, UserName = "demo", Password = "demo-pass", FullName = "Demo User", Email = "demo@example.org" }));
            Print("VerifyAsync", await host.VerifyAsync(new Dictionary<string, object> { { ParseClientHost.CodeKey, "any key" } }));
            Print("GetItemListAsync", await host.GetItemListAsync());
            Print("GetItemsAsync(1)", await host.GetItemsAsync(1));
            // The report result is kept so that its ObjectId can be passed to GetStatusAsync.
            SubmitReportResult report = await host.SubmitReportAsync(new Report { ItemId = 1, Score = 80, Content = "clip", Duration = 60, Bonus = 1 });
            Print("SubmitReportAsync", report);
            Print("GetStatusAsync", await host.GetStatusAsync(report.ObjectId));
            SubmitProfileResult profile = await host.SubmitProfileAsync(new Profile { ItemId = 1, Score = 80, Data = "profile data", Ratio = 0.5 });
            Print("SubmitProfileAsync", profile);
            Print("FetchProfileAsync", await host.FetchProfileAsync(profile.ObjectId));
            Print("GetProfileAsync", await host.GetProfileAsync(profile.ObjectId));
            // The token's Message is passed as the argument to both ValidateSessionAsync and
            // GetMessageAsync below.
            TokenAnswer token = await host.GetTokenAsync("ann", "ann-pass");
            Print("GetTokenAsync", token);
            Print("FetchStatusAsync", await host.FetchStatusAsync("ann"));
            Print("ValidateSessionAsync", await host.ValidateSessionAsync(token.Message));
            Print("GetMessageAsync", await host.GetMessageAsync(token.Message));
            Print("GetRecordsAsync", await host.GetRecordsAsync());
            Print("GetPresetRecordAsync(r1)", await host.GetPresetRecordAsync("r1"));
            Print("GetRanksAsync(1)", await host.GetRanksAsync(1));
            Print("GetBestRecordAsync(1)", await host.GetBestRecordAsync(1));
            // The first element of this list feeds the next two calls. An empty list makes
            // categories[0] throw ArgumentOutOfRangeException, and a null list throws
            // NullReferenceException.
            List<Category> categories = await host.GetCategoriesAsync(null);
            Print("GetCategoriesAsync(null)", categories);
            Print("GetCategoriesAsync(first)", await host.GetCategoriesAsync(categories[0].ObjectId));
            Print("GetCategoryRecordsAsync(first)", await host.GetCategoryRecordsAsync(categories[0].ObjectId));
            // The same pattern as the categories: element 0 of the null-argument result feeds the
            // next two calls, so the list must not be empty.
            List<PresetCategory> presetCategories = await host.GetPresetCategoriesAsync(null);
            Print("GetPresetCategoriesAsync(null)", presetCategories);
            Print("GetPresetCategoriesAsync(first)", await host.GetPresetCategoriesAsync(presetCategories[0].ObjectId));
            Print("GetPresetsAsync(first)", await host.GetPresetsAsync(presetCategories[0].ObjectId));
            Print("LogInAsync(ann)", await host.LogInAsync("ann", "ann-pass"));
            // These synchronous getters sit between LogInAsync and LogOutAsync, so they print the
            // state that the login left.
            Print("IsUserLoggedIn", host.IsUserLoggedIn());
            Print("GetCurrentUsername", host.GetCurrentUsername());
            Print("GetCurrentSessionToken", host.GetCurrentSessionToken());
            Print("GetCurrentUserProfile", host.GetCurrentUserProfile());
            Print("LogOutAsync", await host.LogOutAsync());
            Print("BecomeUserAsync(demo's session)", await host.BecomeUserAsync(link.SessionToken));
            Print("GetCurrentUsername after become", host.GetCurrentUsername());
            // These last calls pass the id "unknown" to show what comes back for an id that is not
            // in the data.
            Print("GetStatusAsync(unknown id)", await host.GetStatusAsync("unknown"));
            Print("GetPresetRecordAsync(unknown id)", await host.GetPresetRecordAsync("unknown"));
            Print("GetCategoryRecordsAsync(unknown id)", await host.GetCategoryRecordsAsync("unknown"));
        }
    }
}
