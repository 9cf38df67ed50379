using System.Collections.Generic;
namespace CloudServices
{
    /// <summary>
    /// The latest row of a type in the version class that ParseClientHost sends or returns.
    /// </summary>
    public class VersionInfo
    {
        public string Name;
        public int Type;
        public string VersionName;
        public int VersionCode;
        public string Link;
        public int Order;
    }

    /// <summary>
    /// The account link request that ParseClientHost sends or returns.
    /// </summary>
    public class LinkAccountRequest
    {
        public int wg;
        public int Type;
        public int wi;
        public string UserName;
        public string Password;
        public string FullName;
        public string Email;
    }

    /// <summary>
    /// The account link result that ParseClientHost sends or returns.
    /// </summary>
    public class LinkAccountResult
    {
        public int ResultCode;
        public string ResultText;
        public string UserId;
        public string UserName;
        public string Password;
        public string FullName;
        public string SessionToken;
    }

    /// <summary>
    /// The configuration request that ParseClientHost sends or returns.
    /// </summary>
    public class ConfigRequest
    {
        public int akh;
        public int Type;
        public int akj;
        public string UserName;
        public string Password;
        public string FullName;
        public string Email;
    }

    /// <summary>
    /// The configuration result that ParseClientHost sends or returns.
    /// </summary>
    public class ConfigResult
    {
        public int ResultCode;
        public string ResultText;
    }

    /// <summary>
    /// The device registration request that ParseClientHost sends or returns.
    /// </summary>
    public class RegisterDeviceRequest
    {
        public int vs;
        public int Type;
        public int vu;
        public string FullName;
        public string Email;
        public string Group;
        public string vy;
        public string Language;
    }

    /// <summary>
    /// The device registration result that ParseClientHost sends or returns.
    /// </summary>
    public class RegisterDeviceResult
    {
        public int ResultCode;
        public string ResultText;
        public string UserId;
        public string UserName;
        public string SessionToken;
        public int NeedsToLogin;
    }

    /// <summary>
    /// The entry of the item list that ParseClientHost sends or returns.
    /// </summary>
    public class ItemListEntry
    {
        public int? ItemId;
        public string ItemName;
        public int? ItemCount;
        public string ItemCode;
    }

    /// <summary>
    /// The report to submit that ParseClientHost sends or returns.
    /// </summary>
    public class Report
    {
        public int ItemId;
        public int Score;
        public string Content;
        public int Duration;
        public int Bonus;
    }

    /// <summary>
    /// The result of a submitted report that ParseClientHost sends or returns.
    /// </summary>
    public class SubmitReportResult
    {
        public int ResultCode;
        public string ResultText;
        public string ObjectId;
    }

    /// <summary>
    /// The profile to submit that ParseClientHost sends or returns.
    /// </summary>
    public class Profile
    {
        public int ItemId;
        public int Score;
        public string Data;
        public double Ratio;
    }

    /// <summary>
    /// The result of a submitted profile that ParseClientHost sends or returns.
    /// </summary>
    public class SubmitProfileResult
    {
        public int ResultCode;
        public string ResultText;
        public string ObjectId;
        public string Summary;
    }

    /// <summary>
    /// The status of a submitted report that ParseClientHost sends or returns.
    /// </summary>
    public class ReportStatus
    {
        public int ResultCode;
        public string ResultText;
        public int Rank;
        public int Score;
        public long StartTime;
        public long EndTime;
        public int Attempts;
        public int Multiplier;
    }

    /// <summary>
    /// The feed entry of a profile that ParseClientHost sends or returns.
    /// </summary>
    public class ProfileFeedEntry
    {
        public int ResultCode;
        public string ResultText;
        public string ObjectId;
    }

    /// <summary>
    /// The stored profile that ParseClientHost sends or returns.
    /// </summary>
    public class StoredProfile
    {
        public int ResultCode;
        public string ResultText;
        public string Value;
        public string StatusLink;
    }

    /// <summary>
    /// The item of a group, with its entries that ParseClientHost sends or returns.
    /// </summary>
    public class GroupItem
    {
        public int Type;
        public string Name;
        public List<ItemEntry> Entries = new List<ItemEntry>();
    }

    /// <summary>
    /// The entry of an item that ParseClientHost sends or returns.
    /// </summary>
    public class ItemEntry
    {
        public string EntryName;
        public float EntryValue;
        public int EntryCount;
    }

    /// <summary>
    /// The message for a session that ParseClientHost sends or returns.
    /// </summary>
    public class SessionMessage
    {
        public int ResultCode;
        public string ResultText;
        public string Message;
    }

    /// <summary>
    /// The record that ParseClientHost sends or returns.
    /// </summary>
    public class Record
    {
        public string RecordId;
        public long StartTime;
        public long EndTime;
        public int ResultCode;
        public string ResultText;
        public string RecordName;
        public int Step;
        public int Score;
        public int ItemId;
        public int Rank;
        public string Label;
        public string Content;
        public int Duration;
        public int Bonus;
        public string Remark;
        public double Ratio;
        public string Data;
    }

    /// <summary>
    /// The rank entry that ParseClientHost sends or returns.
    /// </summary>
    public class RankEntry
    {
        public string RecordId;
        public int Type;
        public int Group;
        public long CreatedTime;
        public long UpdatedTime;
        public int Rank;
        public int LevelValue;
    }

    /// <summary>
    /// The category that ParseClientHost sends or returns.
    /// </summary>
    public class Category
    {
        public string ObjectId;
        public string Title;
        public string Detail;
        public string ParentId;
    }

    /// <summary>
    /// The preset category that ParseClientHost sends or returns.
    /// </summary>
    public class PresetCategory
    {
        public string ObjectId;
        public string Title;
        public string Detail;
        public string ParentId;
    }

    /// <summary>
    /// The record of a category that ParseClientHost sends or returns.
    /// </summary>
    public class CategoryRecord
    {
        public string ObjectId;
        public string Title;
        public string Detail;
        public int Level;
        public int Index;
        public string Value;
        public string Unit;
        public double Amount;
        public string Image;
        public string Icon;
        public string CategoryId;
        public string Tag;
        public string Description;
    }

    /// <summary>
    /// The preset of a preset category that ParseClientHost sends or returns.
    /// </summary>
    public class Preset
    {
        public string ObjectId;
        public string Title;
        public string Detail;
        public int Level;
        public int Index;
        public string Value;
        public string Unit;
        public double Amount;
        public string Image;
        public string Icon;
        public string CategoryId;
        public string Tag;
        public string Description;
    }

    /// <summary>
    /// The current user's profile that ParseClientHost sends or returns.
    /// </summary>
    public class UserProfile
    {
        public string UserName;
        public string UserFirstName;
        public string UserLastName;
        public string UserEmail;
    }

    /// <summary>
    /// The token answer that ParseClientHost sends or returns.
    /// </summary>
    public class TokenAnswer
    {
        public int ResultCode;
        public string ResultText;
        public string Message;
    }

    /// <summary>
    /// The status answer that ParseClientHost sends or returns.
    /// </summary>
    public class StatusAnswer
    {
        public int ResultCode;
        public string ResultText;
    }
}
