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
    public class f
    {
        public string cy;
        public long cz;
        public long da;
        public int db;
        public string dc;
        public string dd;
        public int de;
        public int dg;
        public int dh;
        public int di;
        public string dk;
        public string dj;
        public int dl;
        public int dm;
        public string dn;
        public double dp;
        public string dq;
    }

    /// <summary>
    /// The rank entry that ParseClientHost sends or returns.
    /// </summary>
    public class bw
    {
        public string ahj;
        public int ahk;
        public int ahl;
        public long ahm;
        public long ahn;
        public int aho;
        public int ahp;
    }

    /// <summary>
    /// The category that ParseClientHost sends or returns.
    /// </summary>
    public class ci
    {
        public string ajg;
        public string ajh;
        public string aji;
        public string ajj;
    }

    /// <summary>
    /// The preset category that ParseClientHost sends or returns.
    /// </summary>
    public class ck
    {
        public string ajy;
        public string ajz;
        public string aka;
        public string akb;
    }

    /// <summary>
    /// The record of a category that ParseClientHost sends or returns.
    /// </summary>
    public class ch
    {
        public string ait;
        public string aiu;
        public string aiv;
        public int aiw;
        public int aix;
        public string aiy;
        public string aiz;
        public double aja;
        public string ajb;
        public string ajc;
        public string ajd;
        public string aje;
        public string ajf;
    }

    /// <summary>
    /// The preset of a preset category that ParseClientHost sends or returns.
    /// </summary>
    public class cj
    {
        public string ajl;
        public string ajm;
        public string ajn;
        public int ajo;
        public int ajp;
        public string ajq;
        public string ajr;
        public double ajs;
        public string ajt;
        public string aju;
        public string ajv;
        public string ajw;
        public string ajx;
    }

    /// <summary>
    /// The current user's profile that ParseClientHost sends or returns.
    /// </summary>
    public class i
    {
        public string dw;
        public string dx;
        public string dy;
        public string dz;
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
