/*
 * Wraps a Parse client in one abstract base class. The constructor builds and publicizes a
 * ParseClient from values the subclass supplies. The other members reach the server through
 * ParseClient.Instance, either directly or through another method here, so a subclass object must
 * be constructed before any of them is used. Most methods pack their arguments into a dictionary
 * keyed by StringTable strings, call a cloud function named by one of the static fields, parse the
 * returned string as JSON and copy keys into a result object, with -1, 0 or the StringTable
 * default text when a key is absent. The category and preset methods query Parse classes directly,
 * and the user methods read or change the SDK's current user. Most failures are caught inside the
 * method and come back as a default result, null, an empty or partial list, or false.
 */
using Newtonsoft.Json.Linq;
using Parse;
using Parse.Abstractions.Infrastructure;
using Parse.Infrastructure;
using Resources.Strings;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
namespace CloudServices
{
    public abstract class ParseClientHost
    {
        /// <summary>
        /// Result code that the submit, profile and preset-record methods treat as success. It is a
        /// mutable public static, so changing it moves the success test of those methods only. The
        /// methods that compare against a literal 0 keep testing for 0.
        /// </summary>
        public static int SuccessCode = 0;
        /// <summary>
        /// Every name below is fetched from StringTable once, when the static fields are first
        /// initialized, in declaration order. Class names go to GetQuery, function names go to
        /// CallCloudCodeFunctionAsync, and the Key fields name the JSON keys or Parse columns read
        /// back. Some fields share one table call: OrderKey and SortOrderKey both use GetString236,
        /// and LinkKey and StatusLinkKey both use GetString235, so each pair always holds equal
        /// strings.
        /// </summary>
        public static string VersionClassName = StringTable.GetString211(), SettingsKey = StringTable.GetString212(), AuxiliaryKey = StringTable.GetString213();
        public static string LinkAccountFunctionName = StringTable.GetString214(), GetConfigFunctionName = StringTable.GetString215(), RegisterDeviceFunctionName = StringTable.GetString216();
        public static string SettingsFunctionName = StringTable.GetString217(), VerifyFunctionName = StringTable.GetString218(), GetItemListFunctionName = StringTable.GetString219();
        public static string SubmitReportFunctionName = StringTable.GetString220(), SubmitProfileFunctionName = StringTable.GetString221(), GetFeedFunctionName = StringTable.GetString222();
        public static string GetStatusFunctionName = StringTable.GetString223(), GetProfileFunctionName = StringTable.GetString224(), GetMessageFunctionName = StringTable.GetString225();
        public static string GetRankFunctionName = StringTable.GetString226(), GetTokenFunctionName = StringTable.GetString227(), GetRecordsFunctionName = StringTable.GetString228();
        public static string ListItemsFunctionName = StringTable.GetString229(), ValidateSessionFunctionName = StringTable.GetString230(), GetPresetFunctionName = StringTable.GetString231(), LookupFunctionName = StringTable.GetString232();
        /// <summary>
        /// TypeKey comes from GetString114, the same call the request builders make inline for
        /// their type parameter. Requests and version queries therefore use one key string.
        /// </summary>
        public static string SubscribeFunctionName = StringTable.GetString233(), TypeKey = StringTable.GetString114(), NameKey = StringTable.GetString234();
        public static string VersionNameKey = StringTable.GetString111(), VersionCodeKey = StringTable.GetString112(), LinkKey = StringTable.GetString235();
        public static string OrderKey = StringTable.GetString236();
        /// <summary>
        /// EmailKey and FullNameKey use GetString126 and GetString127, the calls the request
        /// builders also make inline. If one side is changed, the other must follow or the keys
        /// drift apart.
        /// </summary>
        public static string EmailKey = StringTable.GetString126(), FullNameKey = StringTable.GetString127();
        public static string DescriptionKey = StringTable.GetString125(), ContactKey = StringTable.GetString128();
        public static string DeviceKey = StringTable.GetString237();
        public static string CodeKey = StringTable.GetString130(), StateKey = StringTable.GetString238();
        public static string CountKey = StringTable.GetString239(), CommentKey = StringTable.GetString240();
        /// <summary>
        /// LanguageKey uses GetString117, the call RegisterDeviceAsync uses inline for the language
        /// parameter.
        /// </summary>
        public static string LanguageKey = StringTable.GetString117();
        public static string PlatformKey = StringTable.GetString241();
        public static string PresetClassName = StringTable.GetString242(), RecordClassName = StringTable.GetString243(), PresetCategoryClassName = StringTable.GetString244();
        public static string CategoryClassName = StringTable.GetString245(), TitleKey = StringTable.GetString246();
        public static string DetailKey = StringTable.GetString247();
        public static string ParentKey = StringTable.GetString248(), LevelKey = StringTable.GetString249();
        public static string IndexKey = StringTable.GetString250();
        public static string ValueKey = StringTable.GetString251(), UnitKey = StringTable.GetString252();
        public static string AmountKey = StringTable.GetString253();
        public static string ImageKey = StringTable.GetString254(), IconKey = StringTable.GetString255();
        public static string CategoryKey = StringTable.GetString256();
        public static string TagKey = StringTable.GetString257(), ItemIdKey = StringTable.GetString258();
        public static string ItemNameKey = StringTable.GetString259();
        public static string ItemTypeKey = StringTable.GetString260(), ItemDescriptionKey = StringTable.GetString261();
        public static string ItemImageKey = StringTable.GetString262();
        public static string ItemCountKey = StringTable.GetString263(), ItemPriceKey = StringTable.GetString264();
        public static string ItemCodeKey = StringTable.GetString265();
        public static string SummaryKey = StringTable.GetString266(), ObjectIdKey = StringTable.GetString267();
        public static string CreatedAtKey = StringTable.GetString268();
        public static string StartTimeKey = StringTable.GetString269(), EndTimeKey = StringTable.GetString270();
        public static string DataKey = StringTable.GetString271();
        public static string ScoreKey = StringTable.GetString272(), ResultCodeKey = StringTable.GetString273();
        public static string ResultTextKey = StringTable.GetString274();
        public static string ContentKey = StringTable.GetString275(), SortOrderKey = StringTable.GetString236();
        public static string HistoryKey = StringTable.GetString276();
        public static string FlagKey = StringTable.GetString277(), OptionKey = StringTable.GetString278();
        public static string RatioKey = StringTable.GetString279();
        public static string StepKey = StringTable.GetString280(), AttemptsKey = StringTable.GetString281();
        public static string MultiplierKey = StringTable.GetString282();
        public static string DurationKey = StringTable.GetString283(), BonusKey = StringTable.GetString284();
        public static string RemarkKey = StringTable.GetString285();
        public static string LabelKey = StringTable.GetString286(), ColorKey = StringTable.GetString287();
        public static string UpdatedTimeKey = StringTable.GetString288();
        public static string ExpiryKey = StringTable.GetString289(), QuotaKey = StringTable.GetString290();
        public static string UserEmailKey = StringTable.GetString291();
        public static string UserFirstNameKey = StringTable.GetString292(), UserLastNameKey = StringTable.GetString293();
        public static string RankKey = StringTable.GetString294();
        public static string StatusLinkKey = StringTable.GetString235(), SessionTokenKey = StringTable.GetString295();
        public static string MessageKey = StringTable.GetString296(), AccountKey = StringTable.GetString297();
        public static string SecretKey = StringTable.GetString298();
        public static string RecordsKey = StringTable.GetString299(), RecordIdKey = StringTable.GetString300();
        public static string RecordNameKey = StringTable.GetString301();
        /// <summary>
        /// GroupKey uses GetString115, which RegisterDeviceAsync also uses inline for its group
        /// parameter. GetItemsAsync and GetRanksAsync use GroupKey both to send the group and to
        /// read it back.
        /// </summary>
        public static string GroupKey = StringTable.GetString115(), EntriesKey = StringTable.GetString302();
        public static string EntryNameKey = StringTable.GetString303();
        public static string EntryValueKey = StringTable.GetString304(), ItemsKey = StringTable.GetString305();
        public static string EntryCountKey = StringTable.GetString306(), ResultKey = StringTable.GetString307();
        public static string CreatedTimeKey = StringTable.GetString308(), LevelValueKey = StringTable.GetString309();

        /// <summary>
        /// Supplied by the subclass and read once each by the base constructor. That call happens
        /// while the base constructor runs, so an override sees the subclass field initializers but
        /// nothing set in the subclass constructor body.
        /// </summary>
        public abstract string GetApplicationId();
        public abstract string GetServerUri();
        public abstract string GetApplicationKey();
        public abstract string GetBundleId();
        /// <summary>
        /// Prefix of the cache file path. The constructor appends the bundle id and then a fixed
        /// StringTable suffix to it.
        /// </summary>
        public abstract string GetCacheFilePrefix();

        /// <summary>
        /// Builds the ParseClient once per host object. Creating a second host builds and
        /// publicizes a second client, which replaces the one every method here reaches through
        /// ParseClient.Instance.
        /// </summary>
        public ParseClientHost()
        {
            string applicationId = GetApplicationId();
            string serverUri = GetServerUri();
            string applicationKey = GetApplicationKey();
            string bundleId = GetBundleId();
            // The path is the prefix, then the bundle id, then the fixed suffix, joined with no
            // separator. For example, a prefix of "a/" and a bundle id of "b" give "a/b" followed
            // by the suffix, so any separator must be part of the prefix.
            string cacheUri = (GetCacheFilePrefix() + bundleId + StringTable.GetString207());
            // The hub starts empty. The mutators below supply the metadata and cache location when
            // the ParseClient is built with them.
            var serviceHub = new LateInitializedMutableServiceHub();
            var serviceHubMutators = new IServiceHubMutator[]
            {
                new MetadataMutator
                {
                    // The OS version string and the local standard time zone name are read at
                    // construction time. Platform and host name come from StringTable. The bundle
                    // id doubles as the host identifier, and one table string fills both version
                    // fields.
                    EnvironmentData = new EnvironmentData
                    {
                        OSVersion = Environment.OSVersion.VersionString,
                        Platform = StringTable.GetString208(),
                        TimeZone = TimeZoneInfo.Local.StandardName
                    },
                    HostManifestData = new HostManifestData
                    {
                        Name = StringTable.GetString209(),
                        Identifier = bundleId,
                        ShortVersion = StringTable.GetString210(),
                        Version = StringTable.GetString210()
                    }
                },
                new AbsoluteCacheLocationMutator { CustomAbsoluteCacheFilePath = cacheUri }
            };
            // Publicize makes this client the shared ParseClient.Instance. No reference is kept
            // here, so every other member depends on this call having run first.
            new ParseClient(serverUri, applicationId, applicationKey, serviceHub, serviceHubMutators).Publicize();
        }
        /// <summary>
        /// Warms up the client by fetching the newest version row of type 1 and discarding it.
        /// GetLatestObjectAsync catches its own failures, so this always completes with 0 and tells
        /// the caller nothing about whether the server was reached.
        /// </summary>
        public async Task<int> InitializeAsync()
        {
            await GetLatestObjectAsync(1);
            return 0;
        }

        /// <summary>
        /// Fetches the single row of the given type with the highest version code. On no row or any
        /// failure the caller gets the fresh VersionInfo, never null.
        /// </summary>
        public async Task<VersionInfo> GetLatestObjectAsync(int type)
        {
            VersionInfo latest = new VersionInfo();
            try
            {
                // The filter keeps rows whose TypeKey equals type, the descending sort puts the
                // largest VersionCodeKey first, and FirstAsync keeps only that row. For version
                // codes 3, 7 and 5, the row with 7 is read.
                ParseObject final = await ParseClient.Instance.GetQuery(VersionClassName).WhereEqualTo(TypeKey, type).OrderByDescending(VersionCodeKey).FirstAsync();
                if (final != null)
                {
                    // Get<T> throws when a column is missing. Fields assigned before that point
                    // stay set, so the returned VersionInfo can be partly filled.
                    latest.Name = final.Get<string>(NameKey);
                    latest.Type = final.Get<int>(TypeKey);
                    latest.VersionName = final.Get<string>(VersionNameKey);
                    latest.VersionCode = final.Get<int>(VersionCodeKey);
                    latest.Link = final.Get<string>(LinkKey);
                    latest.Order = final.Get<int>(OrderKey);
                }
                return latest;
            }
            catch (Exception ex)
            {
            }
            return latest;
        }

        /// <summary>
        /// Never throws once the parameters are built. Any failure comes back as ResultCode = -1
        /// with the exception message in ResultText.
        /// </summary>
        public async Task<LinkAccountResult> LinkAccountAsync(LinkAccountRequest request, bool isPrimary)
        {
            LinkAccountResult result = new LinkAccountResult();
            // These defaults never reach the caller once the try is entered. Success overwrites
            // them with parsed values, and the catch overwrites them with -1 and the exception
            // message.
            result.ResultCode = -1;
            result.ResultText = StringTable.GetString0();
            // These Adds run before the try. A null request, or a null in a field that gets
            // ToString, throws to the caller instead of producing ResultCode = -1.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(StringTable.GetString316(), request.wg.ToString());
            parameters.Add(StringTable.GetString114(), request.Type.ToString());
            parameters.Add(StringTable.GetString317(), request.wi.ToString());
            parameters.Add(StringTable.GetString321(), request.UserName);
            parameters.Add(StringTable.GetString322(), request.Password);
            parameters.Add(StringTable.GetString127(), request.FullName);
            parameters.Add(StringTable.GetString126(), request.Email);
            // Only a non-primary call adds this extra parameter, with a fixed StringTable value. A
            // primary call sends just the seven parameters above.
            if (!isPrimary)
            {
                parameters.Add(StringTable.GetString319(), StringTable.GetString196());
            }
            try
            {
                // The cloud function must return a JSON object serialized as a string. An array or
                // non-JSON text makes JObject.Parse throw, which lands in the catch with
                // ResultCode -1.
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(LinkAccountFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // Each field falls back on its own when its key is absent: the code to -1 and each
                // string to the StringTable default text. A reply carrying only a code therefore
                // still yields a fully assigned result.
                int resultCode = json.Value<int?>(StringTable.GetString315()) ?? -1;
                string resultText = json.Value<string>(StringTable.GetString320()) ?? StringTable.GetString0();
                string userId = json.Value<string>(StringTable.GetString119()) ?? StringTable.GetString0();
                string userName = json.Value<string>(StringTable.GetString321()) ?? StringTable.GetString0();
                string password = json.Value<string>(StringTable.GetString322()) ?? StringTable.GetString0();
                string fullName = json.Value<string>(StringTable.GetString127()) ?? StringTable.GetString0();
                string sessionToken = json.Value<string>(StringTable.GetString120()) ?? StringTable.GetString0();
                result.ResultCode = resultCode;
                result.ResultText = resultText;
                result.UserId = userId;
                result.UserName = userName;
                result.Password = password;
                result.FullName = fullName;
                result.SessionToken = sessionToken;
                return result;
            }
            catch (Exception ex)
            {
                result.ResultCode = -1;
                result.ResultText = ex.Message;
                return result;
            }
        }

        public async Task<ConfigResult> GetConfigAsync(ConfigRequest request)
        {
            ConfigResult result = new ConfigResult();
            result.ResultCode = -1;
            result.ResultText = StringTable.GetString0();
            // Builds the same seven parameters as LinkAccountAsync from akh, Type, akj and the
            // user fields, again outside the try, so a null request throws to the caller. This
            // method has no primary flag and never adds the extra parameter.
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add(StringTable.GetString316(), request.akh.ToString());
            parameters.Add(StringTable.GetString114(), request.Type.ToString());
            parameters.Add(StringTable.GetString317(), request.akj.ToString());
            parameters.Add(StringTable.GetString321(), request.UserName);
            parameters.Add(StringTable.GetString322(), request.Password);
            parameters.Add(StringTable.GetString127(), request.FullName);
            parameters.Add(StringTable.GetString126(), request.Email);
            try
            {
                // Only the code and the text are read back. Any other keys in the reply are
                // ignored.
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetConfigFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(StringTable.GetString315()) ?? -1;
                string resultText = json.Value<string>(StringTable.GetString320()) ?? StringTable.GetString0();
                result.ResultCode = resultCode;
                result.ResultText = resultText;
                return result;
            }
            catch (Exception ex)
            {
                result.ResultCode = -1;
                result.ResultText = ex.Message;
                return result;
            }
        }

        public async Task<RegisterDeviceResult> RegisterDeviceAsync(RegisterDeviceRequest request, bool isPrimary)
        {
            // The parameter Adds below still run outside the try. A null request, or a null vs or
            // vu, throws to the caller instead of giving ResultCode -1.
            Dictionary<string, object> parameters = default;
            RegisterDeviceResult result = new RegisterDeviceResult();
            result.ResultCode = -1;
            result.ResultText = StringTable.GetString0();
            parameters = new Dictionary<string, object>();
            parameters.Add(StringTable.GetString316(), request.vs.ToString());
            parameters.Add(StringTable.GetString114(), request.Type.ToString());
            parameters.Add(StringTable.GetString317(), request.vu.ToString());
            parameters.Add(StringTable.GetString127(), request.FullName);
            parameters.Add(StringTable.GetString126(), request.Email);
            parameters.Add(StringTable.GetString115(), request.Group);
            // vy and Language are added without ToString, so a null in either becomes a null
            // dictionary value rather than an exception.
            parameters.Add(StringTable.GetString318(), request.vy);
            parameters.Add(StringTable.GetString117(), request.Language);
            if (!isPrimary)
            {
                // As in LinkAccountAsync, only a non-primary call adds this fixed extra parameter.
                parameters.Add(StringTable.GetString319(), StringTable.GetString196());
            }
            try
            {
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(RegisterDeviceFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // The reply uses the same GetString315 code key and GetString320 text key as
                // LinkAccountAsync.
                int resultCode = json.Value<int?>(StringTable.GetString315()) ?? -1;
                string resultText = json.Value<string>(StringTable.GetString320()) ?? StringTable.GetString0();
                string userId = json.Value<string>(StringTable.GetString119()) ?? StringTable.GetString0();
                // UserName is read from the GetString127 key, the key the request used for
                // FullName. It is not read from the GetString321 key that LinkAccountAsync reads.
                string userName = json.Value<string>(StringTable.GetString127()) ?? StringTable.GetString0();
                string sessionToken = json.Value<string>(StringTable.GetString120()) ?? StringTable.GetString0();
                // NeedsToLogin falls back to 0 when its key is absent, while the code falls back
                // to -1.
                int needsToLogin = json.Value<int?>(StringTable.GetString122()) ?? 0;
                result.ResultCode = resultCode;
                result.ResultText = resultText;
                result.UserId = userId;
                result.UserName = userName;
                result.SessionToken = sessionToken;
                result.NeedsToLogin = needsToLogin;
                return result;
            }
            catch (Exception ex)
            {
                result.ResultCode = -1;
                result.ResultText = ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Passes the caller's dictionary through unchanged. It returns true only when the reply's
        /// code is exactly 0; an absent code, any other code or any exception gives false.
        /// </summary>
        public async Task<bool> SaveSettingsAsync(Dictionary<string, object> parameters)
        {
            try
            {
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(SettingsFunctionName, parameters);
                // A null reply is replaced with the StringTable default text before parsing.
                // Whatever the parse then does is handled by the code check or the catch.
                JObject json = JObject.Parse(response ?? StringTable.GetString0());
                int resultCode = json.Value<int?>(StringTable.GetString315()) ?? -1;
                if (resultCode == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same contract as SaveSettingsAsync, against the verify function. A null reply is passed
        /// to JObject.Parse as it is; the resulting exception is caught and gives false.
        /// </summary>
        public async Task<bool> VerifyAsync(Dictionary<string, object> parameters)
        {
            try
            {
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(VerifyFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(StringTable.GetString315()) ?? -1;
                if (resultCode == 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Unlike the other function calls, expects the reply to be a bare JSON array rather than
        /// an object carrying a result code.
        /// </summary>
        public async Task<List<ItemListEntry>> GetItemListAsync()
        {
            List<ItemListEntry> items = new List<ItemListEntry>();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // The function is called with an empty parameter dictionary.
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetItemListFunctionName, parameters);
                // JArray.Parse throws on an object reply, so a reply that wraps the list in an
                // object gives an empty list through the catch.
                JArray j = JArray.Parse(response);
                if (j != null)
                {
                    // The foreach casts each element to JObject, so a non-object element throws.
                    // Because items lives outside the try, the entries added before that element
                    // are still returned.
                    foreach (JObject itemJson in j)
                    {
                        ItemListEntry recordItem = new ItemListEntry();
                        // Id and count are read as int?, so an absent key leaves null rather than
                        // 0. Name and code can likewise be null.
                        recordItem.ItemId = itemJson.Value<int?>(ItemIdKey);
                        recordItem.ItemName = itemJson.Value<string>(ItemNameKey);
                        recordItem.ItemCount = itemJson.Value<int?>(ItemCountKey);
                        recordItem.ItemCode = itemJson.Value<string>(ItemCodeKey);
                        items.Add(recordItem);
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return items;
        }

        /// <summary>
        /// Returns null on any exception, so callers must null-check. Non-success codes still
        /// return a SubmitReportResult carrying the code and text.
        /// </summary>
        public async Task<SubmitReportResult> SubmitReportAsync(Report report)
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ItemIdKey, report.ItemId);
                parameters.Add(ScoreKey, report.Score);
                parameters.Add(ContentKey, report.Content);
                parameters.Add(DurationKey, report.Duration);
                parameters.Add(BonusKey, report.Bonus);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(SubmitReportFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // Report replies are read with ResultCodeKey and ResultTextKey, not the
                // GetString315 and GetString320 keys that the account methods read.
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                string objectId = StringTable.GetString0();
                // The object id is read only on success. Otherwise ObjectId holds the StringTable
                // default text.
                if (resultCode == SuccessCode)
                {
                    objectId = json.Value<string>(ObjectIdKey) ?? StringTable.GetString0();
                }
                SubmitReportResult result = new SubmitReportResult();
                result.ResultCode = resultCode;
                result.ResultText = resultText;
                result.ObjectId = objectId;
                return result;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Same flow as SubmitReportAsync, sending ItemId, Score, Data and Ratio. Any exception
        /// gives null. ObjectId and Summary are read only when the code equals SuccessCode;
        /// otherwise both keep the StringTable default text.
        /// </summary>
        public async Task<SubmitProfileResult> SubmitProfileAsync(Profile profile)
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ItemIdKey, profile.ItemId);
                parameters.Add(ScoreKey, profile.Score);
                parameters.Add(DataKey, profile.Data);
                parameters.Add(RatioKey, profile.Ratio);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(SubmitProfileFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                string objectId = StringTable.GetString0();
                string summary = StringTable.GetString0();
                if (resultCode == SuccessCode)
                {
                    objectId = json.Value<string>(ObjectIdKey) ?? StringTable.GetString0();
                    summary = json.Value<string>(SummaryKey) ?? StringTable.GetString0();
                }
                SubmitProfileResult result = new SubmitProfileResult();
                result.ResultCode = resultCode;
                result.ResultText = resultText;
                result.ObjectId = objectId;
                result.Summary = summary;
                return result;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the filled ReportStatus for any parsed reply, whatever its code. Any exception
        /// gives null, even though status was created before the try.
        /// </summary>
        public async Task<ReportStatus> GetStatusAsync(string objectId)
        {
            ReportStatus status = new ReportStatus();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ObjectIdKey, objectId);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetStatusFunctionName, parameters);
                JObject json = JObject.Parse(response);
                status.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                status.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                // Absent keys fall back per field: Rank to -1, Score to 0, both times to 0,
                // Attempts to 0 and Multiplier to 1. A reply carrying only a code therefore gives
                // Rank -1 and Multiplier 1.
                status.Rank = json.Value<int?>(RankKey) ?? -1;
                status.Score = json.Value<int?>(ScoreKey) ?? 0;
                // The times are read as long?, so values beyond the int range survive.
                status.StartTime = json.Value<long?>(StartTimeKey) ?? 0L;
                status.EndTime = json.Value<long?>(EndTimeKey) ?? 0L;
                status.Attempts = json.Value<int?>(AttemptsKey) ?? 0;
                status.Multiplier = json.Value<int?>(MultiplierKey) ?? 1;
                return status;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Calls the function named by GetFeedFunctionName with one object id and copies back the
        /// code, the text and the object id. Any exception gives null.
        /// </summary>
        public async Task<ProfileFeedEntry> FetchProfileAsync(string objectId)
        {
            ProfileFeedEntry profile = new ProfileFeedEntry();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ObjectIdKey, objectId);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetFeedFunctionName, parameters);
                JObject json = JObject.Parse(response);
                profile.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                profile.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                profile.ObjectId = json.Value<string>(ObjectIdKey) ?? StringTable.GetString0();
                return profile;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Same shape as FetchProfileAsync, against GetProfileFunctionName, reading ValueKey and
        /// StatusLinkKey. StatusLinkKey holds the same string as LinkKey.
        /// </summary>
        public async Task<StoredProfile> GetProfileAsync(string objectId)
        {
            StoredProfile profile = new StoredProfile();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ObjectIdKey, objectId);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetProfileFunctionName, parameters);
                JObject json = JObject.Parse(response);
                profile.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                profile.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                profile.Value = json.Value<string>(ValueKey) ?? StringTable.GetString0();
                profile.StatusLink = json.Value<string>(StatusLinkKey) ?? StringTable.GetString0();
                return profile;
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns items only when the reply code is 0. A non-zero or absent code, or a reply
        /// without an ItemsKey array, gives an empty list.
        /// </summary>
        public async Task<List<GroupItem>> GetItemsAsync(int group)
        {
            List<GroupItem> result = new List<GroupItem>();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(GroupKey, group);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(ListItemsFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey);
                if (resultCode == 0)
                {
                    JArray j = json.Value<JArray>(ItemsKey);
                    if (j == null)
                        return result;
                    for (int i = 0; i < j.Count; i++)
                    {
                        JObject itemJson = (JObject)j[i];
                        GroupItem item = new GroupItem();
                        // Type is read as a plain int, so an absent key gives 0. The name falls
                        // back to the StringTable default text.
                        item.Type = itemJson.Value<int>(TypeKey);
                        item.Name = itemJson.Value<string>(NameKey) ?? StringTable.GetString0();
                        JArray entries = itemJson.Value<JArray>(EntriesKey);
                        if (entries != null)
                        {
                            for (int k = 0; k < entries.Count; k++)
                            {
                                // A failed cast or read partway through is caught. Because result
                                // lives outside the try, the items added before the failure are
                                // returned.
                                JObject entryJson = (JObject)entries[k];
                                ItemEntry entry = new ItemEntry();
                                entry.EntryName = entryJson.Value<string>(EntryNameKey) ?? StringTable.GetString0();
                                // EntryValue is read as float and EntryCount as int. Both give 0
                                // when their key is absent.
                                entry.EntryValue = entryJson.Value<float>(EntryValueKey);
                                entry.EntryCount = entryJson.Value<int>(EntryCountKey);
                                item.Entries.Add(entry);
                            }
                        }
                        // An item without an EntriesKey array is returned with no entries.
                        result.Add(item);
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the reply code is 0 and ResultKey holds true. An absent ResultKey
        /// reads as false, and so do any other code and any exception.
        /// </summary>
        public async Task<bool> ValidateSessionAsync(string sessionToken)
        {
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(SessionTokenKey, sessionToken);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(ValidateSessionFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey);
                if (resultCode == 0)
                {
                    return json.Value<bool>(ResultKey);
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Always returns a SessionMessage. On an exception only ResultText is set, to the
        /// exception message. ResultCode is not assigned on that path.
        /// </summary>
        public async Task<SessionMessage> GetMessageAsync(string sessionToken)
        {
            SessionMessage message = new SessionMessage();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(SessionTokenKey, sessionToken);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetMessageFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // A parsed reply always sets all three fields, using -1 and the StringTable
                // default text for absent keys.
                message.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                message.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                message.Message = json.Value<string>(MessageKey) ?? StringTable.GetString0();
                return message;
            }
            catch (Exception ex)
            {
                message.ResultText = ex.Message;
            }
            return message;
        }

        /// <summary>
        /// Returns a Record only when the outer code equals SuccessCode and ResultKey holds an
        /// object. Every other outcome, including an exception, gives null.
        /// </summary>
        public async Task<Record> GetPresetRecordAsync(string objectId)
        {
            Record record = new Record();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(ObjectIdKey, objectId);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetPresetFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey);
                if (resultCode == SuccessCode)
                {
                    JObject recordJson = json.Value<JObject>(ResultKey);
                    if (recordJson == null)
                        return null;
                    record.RecordId = recordJson.Value<string>(RecordIdKey) ?? StringTable.GetString0();
                    record.StartTime = recordJson.Value<long?>(StartTimeKey) ?? 0L;
                    record.EndTime = recordJson.Value<long?>(EndTimeKey) ?? 0L;
                    // The record's own ResultCode and ResultText come from the inner object. They
                    // are separate from the outer reply's code checked above.
                    record.ResultCode = recordJson.Value<int?>(ResultCodeKey) ?? -1;
                    record.ResultText = recordJson.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                    record.RecordName = recordJson.Value<string>(RecordNameKey) ?? StringTable.GetString0();
                    record.Step = recordJson.Value<int?>(StepKey) ?? -1;
                    // Score falls back to -1 here, while GetRecordsAsync falls back to 0 for the
                    // same key.
                    record.Score = recordJson.Value<int?>(ScoreKey) ?? -1;
                    record.ItemId = recordJson.Value<int?>(ItemIdKey) ?? -1;
                    record.Rank = recordJson.Value<int?>(RankKey) ?? -1;
                    record.Label = recordJson.Value<string>(LabelKey) ?? StringTable.GetString0();
                    record.Content = recordJson.Value<string>(ContentKey) ?? StringTable.GetString0();
                    record.Duration = recordJson.Value<int?>(DurationKey) ?? -1;
                    record.Bonus = recordJson.Value<int?>(BonusKey) ?? 0;
                    record.Remark = recordJson.Value<string>(RemarkKey) ?? StringTable.GetString0();
                    // The ratio is read as double?, as in GetRecordsAsync, so a fractional value
                    // is carried through.
                    record.Ratio = recordJson.Value<double?>(RatioKey) ?? 0;
                    record.Data = recordJson.Value<string>(DataKey) ?? StringTable.GetString0();
                    return record;
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        public async Task<List<Record>> GetRecordsAsync()
        {
            List<Record> result = new List<Record>();
            try
            {
                // Called with no parameters. The reply must be an object holding the code and a
                // RecordsKey array.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetRecordsFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // Read as a plain int, unlike the int? reads in the other methods, so a reply with
                // no ResultCodeKey reads as 0 and takes the success path.
                int resultCode = json.Value<int>(ResultCodeKey);
                string resultText = json.Value<string>(ResultTextKey);
                if (resultCode == 0)
                {
                    JArray j = json.Value<JArray>(RecordsKey);
                    if (j == null)
                        return result;
                    for (int i = 0; i < j.Count; i++)
                    {
                        // Each element becomes one Record with the same per-field fallbacks as
                        // GetPresetRecordAsync, except Score. A failing element ends the loop, and
                        // the records added before it are returned.
                        JObject jo = (JObject)j[i];
                        Record record = new Record();
                        record.RecordId = jo.Value<string>(RecordIdKey) ?? StringTable.GetString0();
                        record.StartTime = jo.Value<long?>(StartTimeKey) ?? 0L;
                        record.EndTime = jo.Value<long?>(EndTimeKey) ?? 0L;
                        record.ResultCode = jo.Value<int?>(ResultCodeKey) ?? -1;
                        record.ResultText = jo.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                        record.RecordName = jo.Value<string>(RecordNameKey) ?? StringTable.GetString0();
                        record.Step = jo.Value<int?>(StepKey) ?? -1;
                        record.Score = jo.Value<int?>(ScoreKey) ?? 0;
                        record.ItemId = jo.Value<int?>(ItemIdKey) ?? -1;
                        record.Rank = jo.Value<int?>(RankKey) ?? -1;
                        record.Label = jo.Value<string>(LabelKey) ?? StringTable.GetString0();
                        record.Content = jo.Value<string>(ContentKey) ?? StringTable.GetString0();
                        record.Duration = jo.Value<int?>(DurationKey) ?? -1;
                        record.Bonus = jo.Value<int?>(BonusKey) ?? 0;
                        record.Remark = jo.Value<string>(RemarkKey) ?? StringTable.GetString0();
                        record.Ratio = jo.Value<double?>(RatioKey) ?? 0;
                        record.Data = jo.Value<string>(DataKey) ?? StringTable.GetString0();
                        result.Add(record);
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Fetches the rank entries for one group through LookupFunctionName, not
        /// GetRankFunctionName. Only code 0 with a ResultKey array yields entries.
        /// </summary>
        public async Task<List<RankEntry>> GetRanksAsync(int group)
        {
            List<RankEntry> result = new List<RankEntry>();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(GroupKey, group);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(LookupFunctionName, parameters);
                JObject json = JObject.Parse(response);
                int resultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                string resultText = json.Value<string>(ResultTextKey);
                if (resultCode == 0)
                {
                    JArray j = json.Value<JArray>(ResultKey);
                    if (j == null)
                        return result;
                    for (int i = 0; i < j.Count; i++)
                    {
                        JObject rankJson = (JObject)j[i];
                        if (rankJson != null)
                        {
                            RankEntry rank = new RankEntry();
                            rank.RecordId = rankJson.Value<string>(RecordIdKey) ?? StringTable.GetString0();
                            // These reads are plain int and long, so absent keys give 0. An
                            // UpdatedTime of 0 keeps the entry from ever being chosen by
                            // GetBestRecordAsync.
                            rank.Type = rankJson.Value<int>(TypeKey);
                            rank.Group = rankJson.Value<int>(GroupKey);
                            rank.CreatedTime = rankJson.Value<long>(CreatedTimeKey);
                            rank.UpdatedTime = rankJson.Value<long>(UpdatedTimeKey);
                            rank.Rank = rankJson.Value<int>(RankKey);
                            rank.LevelValue = rankJson.Value<int>(LevelValueKey);
                            result.Add(rank);
                        }
                    }
                    return result;
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Returns the rank entry with the largest UpdatedTime, or null when the list is empty or
        /// no time is positive. GetRanksAsync already returns an empty list on failure.
        /// </summary>
        public async Task<RankEntry> GetBestRecordAsync(int group)
        {
            try
            {
                List<RankEntry> toplamliste = await GetRanksAsync(group);
                int maxslot = -1;
                long lasttimeslot = 0;
                // Finds the first index holding the strictly largest UpdatedTime. For times 5, 9,
                // 9, lasttimeslot becomes 5 at index 0 and 9 at index 1, and index 2 is skipped
                // because 9 is not greater than 9, so index 1 is returned.
                for (int i = 0; i < toplamliste.Count; i++)
                {
                    long ct = toplamliste[i].UpdatedTime;
                    if (ct > lasttimeslot)
                    {
                        lasttimeslot = ct;
                        maxslot = i;
                    }
                }
                if (maxslot == -1)
                {
                    return null;
                }
                return toplamliste[maxslot];
            }
            catch (Exception ex)
            {
            }
            return null;
        }

        /// <summary>
        /// A null parentId lists the categories whose ParentKey equals null. Any other id first
        /// loads that parent row and then lists its children. Results are ordered by OrderKey,
        /// ascending.
        /// </summary>
        public async Task<List<Category>> GetCategoriesAsync(string parentId)
        {
            List<Category> result = new List<Category>();
            try
            {
                ParseQuery<ParseObject> query = ParseClient.Instance.GetQuery(CategoryClassName);
                if (parentId == null)
                {
                    query = query.WhereEqualTo(ParentKey, null);
                }
                else
                {
                    // This extra round trip turns the id into a ParseObject for the pointer
                    // comparison. An unknown id makes GetAsync throw; the exception is caught and
                    // the result is an empty list.
                    ParseObject parent = await ParseClient.Instance.GetQuery(CategoryClassName).GetAsync(parentId);
                    query = query.WhereEqualTo(ParentKey, parent);
                }
                query = query.OrderBy(OrderKey);
                IEnumerable<ParseObject> objects = await query.FindAsync();
                foreach (ParseObject obj in objects)
                {
                    Category category = new Category();
                    category.ObjectId = obj.ObjectId;
                    // Get<string> throws on a missing column, and the catch returns the categories
                    // already added. One bad row therefore cuts the list off at that row.
                    category.Detail = obj.Get<string>(DetailKey);
                    category.Title = obj.Get<string>(TitleKey);
                    // ParentId is copied from the argument, not read from the row, so root
                    // categories keep a null ParentId.
                    category.ParentId = parentId;
                    result.Add(category);
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Same lookup as GetCategoriesAsync against the preset category class. ParentId is copied
        /// from parentId, as ParentId is there.
        /// </summary>
        public async Task<List<PresetCategory>> GetPresetCategoriesAsync(string parentId)
        {
            List<PresetCategory> result = new List<PresetCategory>();
            try
            {
                ParseQuery<ParseObject> query = ParseClient.Instance.GetQuery(PresetCategoryClassName);
                if (parentId == null)
                {
                    query = query.WhereEqualTo(ParentKey, null);
                }
                else
                {
                    // The parent is looked up in the preset category class, so an id only works
                    // with the method for its own class.
                    ParseObject parent = await ParseClient.Instance.GetQuery(PresetCategoryClassName).GetAsync(parentId);
                    query = query.WhereEqualTo(ParentKey, parent);
                }
                query = query.OrderBy(OrderKey);
                IEnumerable<ParseObject> objects = await query.FindAsync();
                foreach (ParseObject obj in objects)
                {
                    PresetCategory category = new PresetCategory();
                    category.ObjectId = obj.ObjectId;
                    category.Detail = obj.Get<string>(DetailKey);
                    category.Title = obj.Get<string>(TitleKey);
                    category.ParentId = parentId;
                    result.Add(category);
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// A null categoryId returns an empty list without contacting the server.
        /// </summary>
        public async Task<List<CategoryRecord>> GetCategoryRecordsAsync(string categoryId)
        {
            List<CategoryRecord> result = new List<CategoryRecord>();
            if (categoryId == null)
            {
                return result;
            }
            try
            {
                ParseQuery<ParseObject> query = ParseClient.Instance.GetQuery(RecordClassName);
                ParseObject category = await ParseClient.Instance.GetQuery(CategoryClassName).GetAsync(categoryId);
                query = query.WhereEqualTo(CategoryKey, category);
                // At most 200 rows come back, ordered by OrderKey ascending. Rows beyond the first
                // 200 are not fetched by this call.
                query = query.Limit(200);
                query = query.OrderBy(OrderKey);
                IEnumerable<ParseObject> objects = await query.FindAsync();
                foreach (ParseObject obj in objects)
                {
                    CategoryRecord record = new CategoryRecord();
                    record.ObjectId = obj.ObjectId;
                    record.Detail = obj.Get<string>(DetailKey);
                    record.Title = obj.Get<string>(TitleKey);
                    // Index and Level use Get<int> and Amount uses Get<double>. As with the string
                    // reads, a missing column throws, and the list stops at the rows already
                    // added.
                    record.Index = obj.Get<int>(IndexKey);
                    record.Level = obj.Get<int>(LevelKey);
                    record.Value = obj.Get<string>(ValueKey);
                    record.Unit = obj.Get<string>(UnitKey);
                    record.Amount = obj.Get<double>(AmountKey);
                    record.Image = obj.Get<string>(ImageKey);
                    record.Icon = obj.Get<string>(IconKey);
                    // CategoryId is copied from the argument rather than read from the row.
                    record.CategoryId = categoryId;
                    record.Tag = obj.Get<string>(TagKey);
                    record.Description = obj.Get<string>(DescriptionKey);
                    result.Add(record);
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Mirror of GetCategoryRecordsAsync over PresetClassName, with the category loaded from
        /// PresetCategoryClassName. It has the same null check, 200-row cap, ordering and field
        /// reads.
        /// </summary>
        public async Task<List<Preset>> GetPresetsAsync(string categoryId)
        {
            List<Preset> result = new List<Preset>();
            if (categoryId == null)
            {
                return result;
            }
            try
            {
                ParseQuery<ParseObject> query = ParseClient.Instance.GetQuery(PresetClassName);
                ParseObject category = await ParseClient.Instance.GetQuery(PresetCategoryClassName).GetAsync(categoryId);
                query = query.WhereEqualTo(CategoryKey, category);
                query = query.Limit(200);
                query = query.OrderBy(OrderKey);
                IEnumerable<ParseObject> objects = await query.FindAsync();
                foreach (ParseObject obj in objects)
                {
                    Preset preset = new Preset();
                    preset.ObjectId = obj.ObjectId;
                    preset.Detail = obj.Get<string>(DetailKey);
                    preset.Title = obj.Get<string>(TitleKey);
                    preset.Index = obj.Get<int>(IndexKey);
                    preset.Level = obj.Get<int>(LevelKey);
                    preset.Value = obj.Get<string>(ValueKey);
                    preset.Unit = obj.Get<string>(UnitKey);
                    preset.Amount = obj.Get<double>(AmountKey);
                    preset.Image = obj.Get<string>(ImageKey);
                    preset.Icon = obj.Get<string>(IconKey);
                    preset.CategoryId = categoryId;
                    preset.Tag = obj.Get<string>(TagKey);
                    preset.Description = obj.Get<string>(DescriptionKey);
                    result.Add(preset);
                }
            }
            catch (Exception ex)
            {
            }
            return result;
        }

        /// <summary>
        /// Reports whether the SDK currently holds a user. An exception from GetCurrentUser leaves
        /// b at false.
        /// </summary>
        public bool IsUserLoggedIn()
        {
            bool b = false;
            try
            {
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    b = true;
                }
                else
                {
                    b = false;
                }
            }
            catch (Exception ex)
            {
            }
            return b;
        }

        public string GetCurrentUsername()
        {
            try
            {
                // GetCurrentUser is called twice, once for the test and once for the name. No
                // user, or an exception, gives the StringTable default text.
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    return ParseClient.Instance.GetCurrentUser().Username;
                }
                return StringTable.GetString0();
            }
            catch (Exception ex)
            {
            }
            return StringTable.GetString0();
        }

        public string GetCurrentSessionToken()
        {
            try
            {
                // Same pattern as GetCurrentUsername, returning the session token instead.
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    return ParseClient.Instance.GetCurrentUser().SessionToken;
                }
                return StringTable.GetString0();
            }
            catch (Exception ex)
            {
            }
            return StringTable.GetString0();
        }

        /// <summary>
        /// Without a current user, the returned UserProfile keeps its constructed defaults. A
        /// missing user column makes Get throw, leaving the later fields unset.
        /// </summary>
        public UserProfile GetCurrentUserProfile()
        {
            UserProfile r = new UserProfile();
            try
            {
                if (ParseClient.Instance.GetCurrentUser() != null)
                {
                    var user = ParseClient.Instance.GetCurrentUser();
                    r.UserName = user.Username;
                    r.UserFirstName = user.Get<string>(UserFirstNameKey);
                    r.UserLastName = user.Get<string>(UserLastNameKey);
                    r.UserEmail = user.Get<string>(UserEmailKey);
                }
            }
            catch (Exception ex)
            {
            }
            return r;
        }

        /// <summary>
        /// Returns true only when the SDK login completes and returns a user. A null user or any
        /// exception gives false.
        /// </summary>
        public async Task<bool> LogInAsync(string username, string password)
        {
            try
            {
                if (await ParseClient.Instance.LogInAsync(username, password) == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Always returns true, even when the SDK logout throws. The result therefore does not show
        /// whether the current user was cleared.
        /// </summary>
        public async Task<bool> LogOutAsync()
        {
            try
            {
                await ParseClient.Instance.LogOutAsync();
            }
            catch (Exception ex)
            {
            }
            return true;
        }

        /// <summary>
        /// Returns true once BecomeAsync completes for the given token. Any exception from the SDK
        /// gives false.
        /// </summary>
        public async Task<bool> BecomeUserAsync(string sessionToken)
        {
            try
            {
                await ParseClient.Instance.BecomeAsync(sessionToken);
                return true;
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Sends the secret as a plain function parameter. On an exception only ResultText is set,
        /// to the message, and ResultCode is not assigned on that path.
        /// </summary>
        public async Task<TokenAnswer> GetTokenAsync(string account, string secret)
        {
            TokenAnswer token = new TokenAnswer();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(AccountKey, account);
                parameters.Add(SecretKey, secret);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetTokenFunctionName, parameters);
                JObject json = JObject.Parse(response);
                // A parsed reply sets the code, the text and the message, falling back to -1 and
                // the StringTable default text.
                token.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                token.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                token.Message = json.Value<string>(MessageKey) ?? StringTable.GetString0();
                return token;
            }
            catch (Exception ex)
            {
                token.ResultText = ex.Message;
            }
            return token;
        }

        /// <summary>
        /// Calls the function named by GetRankFunctionName with the account and keeps only the code
        /// and the text. On an exception only ResultText is set, to the exception message, and
        /// ResultCode keeps its constructed value.
        /// </summary>
        public async Task<StatusAnswer> FetchStatusAsync(string account)
        {
            StatusAnswer status = new StatusAnswer();
            try
            {
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                parameters.Add(AccountKey, account);
                string response = await ParseClient.Instance.CallCloudCodeFunctionAsync<string>(GetRankFunctionName, parameters);
                JObject json = JObject.Parse(response);
                status.ResultCode = json.Value<int?>(ResultCodeKey) ?? -1;
                status.ResultText = json.Value<string>(ResultTextKey) ?? StringTable.GetString0();
                return status;
            }
            catch (Exception ex)
            {
                status.ResultText = ex.Message;
            }
            return status;
        }
    }
}
