/*
 * Central licensing and recording-settings helper, reached through a lazily created singleton. It
 * measures the trial window from a base-class start time and the current clock, checks key
 * prefixes, and asks LicenseValidator for a license state that HasPaidLicense and
 * IsLifetimeLicense then read. It also turns small integer indexes into concrete values such as
 * frame rate, bitrates, sample rate and aspect ratio. Output paths are built from the stored
 * folder, a time stamp and a preset name, and every message box uses GetCaption. The static
 * constructor assigns the codes and strings that the mapping and comparison methods rely on.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using App.Resources2;
using Microsoft.Win32;
namespace Bootstrap
{
    internal partial class TrialLicense : __nabfbd10daf8965c8860b3582.__n16de91ec16b843f75f48de99
    {
        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once the instance exists, and
        /// the locked retest keeps racing threads from creating two.
        /// </summary>
        public static TrialLicense GetInstance()
        {
            if (s_Instance == null)
            {
                lock (s_InstanceLock)
                {
                    if (s_Instance == null)
                    {
                        s_Instance  = new TrialLicense();
                    }
                }
            }

            return s_Instance;
        }

        /// <summary>
        /// A null from __n27aacecaa828050bc520891b on the singleton is replaced by
        /// StringTable.GetString3(), so callers are spared a null from that source.
        /// </summary>
        public override string __n2c40b6fe0743c77103277e46()
        {
            string  text  = GetInstance().__n27aacecaa828050bc520891b();
            if (text == null)
            {
                return  StringTable.GetString3();
            }
            return text;
        }

        /// <summary>
        /// Same null fallback as the override above, applied to the value from
        /// __n556710d796a1c4cbc2afee72.
        /// </summary>
        public override string __n0a846272232b2dd88c85db19()
        {
            string  text  = GetInstance().__n556710d796a1c4cbc2afee72();
            if (text == null)
            {
                return StringTable.GetString3();
            }
            return text;
        }
        

        /// <summary>
        /// Returns the static field ly, which the static constructor initializes to false.
        /// </summary>
        public bool IsActivated()
        {
            return ly;
        }

        public string GetResourceString(string name)
        {
            // A new ResourceManager is built on every call. Its base name comes from
            // StringTable.GetString30(), and it looks in the assembly that holds
            // ScreenRecorder.FormMain.
            ResourceManager res = new ResourceManager(StringTable.GetString30(), typeof(ScreenRecorder.FormMain).Assembly);     // the culture will come from CurrentUICulture property.
            // ResourceManager.GetString returns null for a name with no resource, and that null
            // becomes StringTable.GetString3().
            return res.GetString(name) ?? StringTable.GetString3();
        }

        public string GetCaption()
        {
            // ShowMessage and the three restart prompts all take their caption from here.
            return LoadCaption(StringTable.GetString33());
        }

        public string GetPrimaryRegistryKey()
        {
            // Both registry keys share the base-class string prefix and differ only in the
            // StringTable suffix appended to it.
            return base.__n16de91ec16b843f75f48de99() + StringTable.GetString35();
        }

        public string GetSecondaryRegistryKey()
        {
            return base.__n16de91ec16b843f75f48de99() + StringTable.GetString36();
        }



        public bool IsTrialExpired()
        {
            // A true result from the base check short-circuits to expired without reading the
            // clock.
            if (base.__n3d83813f5056a2fed5984f66() == true)
            {
                return true;
            }

            // The trial period ends 15 days after setup (15 days = 1,296,000 seconds)
            long    expiry     = base.__n4fc050ef1d0f70e6d67e7dff() + 1296000;
            // The difference is compared with the 1296000 offset, so this clock reading and the
            // stored start value must use the same unit.
            long    now        = global::__nabfbd10daf8965c8860b3582.__n2a544980ca76eb01cad36fd6.__n52971bcba71a75792dbd36ac();
            // Example: a start of 1000 and a now of 87400 give an expiry of 1297000 and a
            // remaining time of 1209600, which lies inside the window.
            long    remaining  = expiry - now;

            // Within 15 days (within 1,296,000 seconds) is considered within the trial period
            if (remaining >= 0 && remaining <= 1296000)
            {
                return false;
            }
            else
            {
                // Both out-of-range cases land here. A negative remaining time means the window is
                // over. A remaining time above 1296000 means the start lies after now, for example
                // start = now + 10 gives 1296010. In either case the base member
                // __n1bcfb6d09f222b7017c613ae is called before true is returned.
                base.__n1bcfb6d09f222b7017c613ae();
                return true;
            }
        }


        /// <summary>
        /// Uses the same window arithmetic as IsTrialExpired, but without the base check and with
        /// no side call.
        /// </summary>
        public long GetTrialTimeLeft()
        {
            long    expiry     = base.__n4fc050ef1d0f70e6d67e7dff() + 1296000;
            long    now        = global::__nabfbd10daf8965c8860b3582.__n2a544980ca76eb01cad36fd6.__n52971bcba71a75792dbd36ac();
            long    remaining  = expiry - now;

            if (remaining < 0)
            {
                remaining = 0;
            }
            // A start later than now would leave more than the full period. It is clamped to 0
            // like an ended trial, so both cases report no time left.
            if (remaining > 1296000)
            {
                remaining = 0;
            }

            return remaining;
        }

        public bool HasValidLicense()
        {
            // pb() is called only when pa() returns false, so the order of these two checks
            // matters.
            if (pa()) { return true; }
            if (pb()) { return true; }

            return false;
        }


        /// <summary>
        /// For each of three prefixes, a key starting with it is accepted unless it equals the one
        /// exact string paired with that prefix. Keys matching no prefix are rejected. Prefixes are
        /// tested in order, so a key that starts with two of them is judged by the first only. A
        /// null key makes StartsWith throw NullReferenceException.
        /// </summary>
        public bool IsKeyAccepted(string key)
        {
            if (key.StartsWith(StringTable.GetString38()) == true)
            {
                if (key == StringTable.GetString39())
                {
                    return false;
                }
                return true;
            }
            else if (key.StartsWith(StringTable.GetString40()) == true)
            {
                if (key == StringTable.GetString41())
                {
                    return false;
                }
                return true;
            }
            else if (key.StartsWith(StringTable.GetString42() ) == true)
            {
                if (key == StringTable.GetString43())
                {
                    return false;
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool HasNoRemainingDays()
        {
            string  key  = base.__nf2b14c641490f85e4b5d80b7();

            // Only keys with the StringTable.GetString38() prefix are examined. Any other key
            // gives false.
            if (key.StartsWith(StringTable.GetString38()) == true)
            {
                // Substring(9) needs the key to be at least 9 characters long. Everything from
                // index 9 on is taken as the day count.
                string  daysText  = key.Substring(9);

                int     days  = 0;
                // Text that does not parse as an int leaves the result false. For example, "-3" or
                // "0" gives true, while "12" or "abc" gives false.
                if (int.TryParse(daysText, out days) == true)
                {
                    if (days <= 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }



        /// <summary>
        /// mf, mg and mh map to mi, mj and mk, and any other value falls back to mi. With the
        /// values the static constructor assigns, 1 gives 29, 2 gives 30, 3 gives 31, and 0 or 7
        /// gives 29.
        /// </summary>
        public int MapToSetting(int value)
        {
            int     result = mi;

            if (value == mf)
            {
                result = mi;
            }
            else if (value == mg)
            {
                result = mj;
            }
            else if (value == mh)
            {
                result = mk;
            }
    
            return result;
        }



        /// <summary>
        /// Reverses MapToSetting for 29, 30 and 31, but unmatched input returns me (0). So
        /// MapFromSetting(MapToSetting(0)) gives 1, not 0.
        /// </summary>
        public int MapFromSetting(int value)
        {
            if (value == mi)
            {
                return mf;
            }
            else if (value == mj)
            {
                return mg;
            }
            else if (value == mk)
            {
                return mh;
            }
            else
            {
                return me;
            }
        }



        /// <summary>
        /// Returns me unless HasValidLicense passes and LicenseValidator.uf accepts the key and
        /// code read from the base class. Only then is the state written by uf returned.
        /// </summary>
        public int GetLicenseState()
        {
            if (HasValidLicense() == false)
            {
                return me;
            }

            string  key    = base.__nf2b14c641490f85e4b5d80b7();
            string  code   = base.__n883d1905340555c7ce0468f0();
            // This starting value is overwritten by the out argument. The explicit return of me on
            // failure is what callers see.
            int     state  = me;

            if (LicenseValidator.uf(key, code, out state) == false)
            {
                return me;
            }

            return state;
        }

        

        public void ShowMessage(string message)
        {
            string  caption  = GetCaption();
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }


        public bool IsClipboardSaveEnabled()
        {
            // With null as the default, Registry.GetValue returns null both when the key is
            // missing and when the value is missing, so either reads as disabled. Any stored value
            // counts as enabled, whatever its content.
            if (Registry.GetValue(StringTable.GetString45(), StringTable.GetString46(), null) == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Zero passes false and any other value, negatives included, passes true to the bool
        /// overload __n2c40b6fe0743c77103277e46. The method itself returns 0 in both branches.
        /// </summary>
        public int SetStartupEnabled(int value)
        {
            if (value == 0)
            {
                __n2c40b6fe0743c77103277e46(false);
            }
            else
            {
                __n2c40b6fe0743c77103277e46(true);
            }
            return 0;
        }


        /// <summary>
        /// Indexes 0 and 1 both give StringTable.GetString52(), and so does any index outside 0 to
        /// 4, through the initial value.
        /// </summary>
        public string GetPresetName(int index)
        {
            string  result  = StringTable.GetString52();
            switch (index)
            {
                case 0:
                    result  = StringTable.GetString52();
                    break;
                case 1:
                    result  = StringTable.GetString52();
                    break;
                case 2:
                    result  = StringTable.GetString53();
                    break;
                case 3:
                    result  = StringTable.GetString54();
                    break;
                case 4:
                    result  = StringTable.GetString55();
                    break;
            }
    
            return result;
        }



        /// <summary>
        /// Indexes 0 to 4 pick the five s_Level fields, which the static constructor sets to 0 to
        /// 4, so with those values the result equals the index. Other indexes fall back to
        /// s_LevelLowest.
        /// </summary>
        public int GetLevelValue(int index)
        {
            int     result  = s_LevelLowest;
            switch (index)
            {
                case 0:
                    result  = s_LevelLowest;
                    break;
                case 1:
                    result  = s_LevelLow;
                    break;
                case 2:
                    result  = s_LevelMedium;
                    break;
                case 3:
                    result  = s_LevelHigh;
                    break;
                case 4:
                    result  = s_LevelHighest;
                    break;
            }
    
            return result;
        }

        /// <summary>
        /// Unlike GetLevelValue, an out-of-range index falls back to QualityLevel.Low (1) rather
        /// than the lowest level.
        /// </summary>
        public QualityLevel GetQualityLevel(int index)
        {
            QualityLevel    result  = QualityLevel.Low;
            switch (index)
            {
                case 0:
                    result  = QualityLevel.Lowest;
                    break;
                case 1:
                    result  = QualityLevel.Low;
                    break;
                case 2:
                    result  = QualityLevel.Medium;
                    break;
                case 3:
                    result  = QualityLevel.High;
                    break;
                case 4:
                    result  = QualityLevel.Highest;
                    break;
            }
    
            return result;
        }



        /// <summary>
        /// When SystemInfo.IsWindows8OrLater() is false, the result is always 1 whatever the index.
        /// Otherwise indexes 0 and 2 give 0, and anything else gives 1.
        /// </summary>
        public int GetModeFlag(int index)
        {
            if (SystemInfo.IsWindows8OrLater() == false)
            {
                return 1;
            }

            int         result  = 1;
            switch (index)
            {
                case 0:
                    result  = 0;
                    break;
                case 1:
                    result  = 1;
                    break;
                case 2:
                    result  = 0;
                    break;
            }
    
            return result;
        }

        /// <summary>
        /// Index 2 gives Large (0x04), and any index outside 0 to 2 gives Small. The result is a
        /// single bit, never a combination.
        /// </summary>
        public EncodeFlags GetEncodeFlags(int index)
        {
            EncodeFlags     result  = EncodeFlags.Small;
            switch (index)
            {
                case 0:
                    result  = EncodeFlags.Small;
                    break;
                case 1:
                    result  = EncodeFlags.Medium;
                    break;
                case 2:
                    result  = EncodeFlags.Large;
                    break;
            }
    
            return result;
        }


        /// <summary>
        /// Indexes 0 to 4 give 10, 15, 25, 30 and 60. Anything else gives 25, the same as index 2.
        /// </summary>
        public int GetFrameRate(int index)
        {
            int         result  = 25;
            switch (index)
            {
                case 0:
                    result  = 10;
                    break;
                case 1:
                    result  = 15;
                    break;
                case 2:
                    result  = 25;
                    break;
                case 3:
                    result  = 30;
                    break;
                case 4:
                    result  = 60;
                    break;
                default:
                    result  = 25;
                    break;
            }
    
            return result;
        }



        /// <summary>
        /// Results are whole multiples of 1,000,000. For example, index 2 gives 15,000,000, and
        /// index 4 and any unknown index give 25,000,000. The largest value, 30,000,000, fits
        /// easily in an int.
        /// </summary>
        public int GetVideoBitrate(int index)
        {
            int     unit     = 1000000;
            int     bitrate  = 25 * unit;
            switch (index)
            {
                case 0:
                    bitrate  = 3 * unit;
                    break;
                case 1:
                    bitrate  = 10 * unit;
                    break;
                case 2:
                    bitrate  = 15 * unit;
                    break;
                case 3:
                    bitrate  = 20 * unit;
                    break;
                case 4:
                    bitrate  = 25 * unit;
                    break;
                case 5:
                    bitrate  = 30 * unit;
                    break;
                default:
                    bitrate  = 25 * unit;
                    break;
            }
    
            return bitrate;
        }




        /// <summary>
        /// The default of 10 matches no listed index, so it is returned only for indexes outside 0
        /// to 3. The listed values are 1, 5, 12 and 20.
        /// </summary>
        public int GetBufferDuration(int index)
        {
            int     result  = 10;
            switch (index)
            {
                case 0:
                    result  = 1;
                    break;
                case 1:
                    result  = 5;
                    break;
                case 2:
                    result  = 12;
                    break;
                case 3:
                    result  = 20;
                    break;
                default:
                    result  = 10;
                    break;
            }
            return result;
        }
        

        /// <summary>
        /// Both ref arguments are written in every case. Index 0 and any unknown index yield 0 and
        /// 0, so callers must handle a zero width and height.
        /// </summary>
        public void GetAspectRatio(int index, ref int width, ref int height)
        {
            switch (index)
            {
                case 0:
                    width   = 0;
                    height  = 0;
                    break;
                case 1:
                    width   = 4;
                    height  = 3;
                    break;
                case 2:
                    width   = 16;
                    height  = 9;
                    break;
                case 3:
                    width   = 16;
                    height  = 10;
                    break;
            
                default:
                    width   = 0;
                    height  = 0;
                    break;
            }
        }



        /// <summary>
        /// Indexes 0 to 10 give eleven rates in ascending order. Index 8 and any out-of-range index
        /// give 48000.
        /// </summary>
        public int GetSampleRate(int index)
        {
            int     result  = 48000;
            switch (index)
            {
                case 0:
                    result  = 8000;
                    break;
                case 1:
                    result  = 11025;
                    break;
                case 2:
                    result  = 12000;
                    break;
                case 3:
                    result  = 16000;
                    break;
                case 4:
                    result  = 22050;
                    break;
                case 5:
                    result  = 24000;
                    break;
                case 6:
                    result  = 32000;
                    break;
                case 7:
                    result  = 44100;
                    break;
                case 8:
                    result  = 48000;
                    break;
                case 9:
                    result  = 88200;
                    break;
                case 10:
                    result  = 96000;
                    break;
                default:
                    result  = 48000;
                    break;
            }

            return result;
        }


        /// <summary>
        /// Index 0 gives 1, and everything else, negatives included, gives 2.
        /// </summary>
        public int GetChannelCount(int index)
        {
            int     result  = 2;
            switch (index)
            {
                case 0:
                    result  = 1;
                    break;
                case 1:
                    result  = 2;
                    break;
                default:
                    result  = 2;
                    break;
            }
    
            return result;
        }



        public int GetAudioBitrate(int index)
        {
            int         result  = 128;
            switch (index)
            {
                case 0:
                    result  = 32;
                    break;
                case 1:
                    result  = 40;
                    break;
                case 2:
                    result  = 48;
                    break;
                case 3:
                    result  = 56;
                    break;
                case 4:
                    result  = 64;
                    break;
                case 5:
                    result  = 80;
                    break;
                case 6:
                    result  = 96;
                    break;
                case 7:
                    result  = 112;
                    break;
                case 8:
                    result  = 128;
                    break;
                case 9:
                    result  = 160;
                    break;
                case 10:
                    result  = 192;
                    break;
                case 11:
                    result  = 224;
                    break;
                case 12:
                    result  = 256;
                    break;
                case 13:
                    result  = 320;
                    break;
                default:
                    result  = 128;
                    break;
            }

            // The table is kept in thousands, so index 13 becomes 320 * 1000 = 320000 and the
            // default 128 becomes 128000.
            result  *= 1000;
            return result;
        }



        /// <summary>
        /// Indexes 0 to 5 pass through unchanged. Anything else becomes 1, not 0, so a bad index
        /// does not land on index 0's value.
        /// </summary>
        public int GetMonitorIndex(int index)
        {
            int     result  = 1;
            switch (index)
            {
                case 0:
                    result  = 0;
                    break;
                case 1:
                    result  = 1;
                    break;
                case 2:
                    result  = 2;
                    break;
                case 3:
                    result  = 3;
                    break;
                case 4:
                    result  = 4;
                    break;
                case 5:
                    result  = 5;
                    break;
                default:
                    result  = 1;
                    break;
            }

            return result;
        }



        /// <summary>
        /// An empty setting is replaced with the GetDefaultOutputFolder() value, and a trailing
        /// backslash is ensured so a file name can be appended directly.
        /// </summary>
        public string GetOutputFolder()
        {
            // folder must be non-null for CompareTo. It must also be non-empty after the default
            // is applied, because its last character is then read by index.
            string      folder  = GetStoredOutputFolder();

            // Assign default value to OutputFolder when none is set
            if (folder.CompareTo(StringTable.GetString3()) == 0)
            {
                folder  = GetDefaultOutputFolder();
            }

            // Check the last one letter for "\", Attach if Not Or No attaching
            if (folder[folder.Length - 1] != '\\')
            {
                folder  = folder + StringTable.GetString56();
            }

            return folder;
        }




        /// <summary>
        /// The file name is the formatted time followed by the preset name chosen by
        /// GetPresetIndex().
        /// </summary>
        public string FormatFileStamp(DateTime time)
        {
            string  stamp   = time.ToString(StringTable.GetString57());
            // An out-of-range preset index still yields a suffix, because GetPresetName falls back
            // to its initial value.
            int     preset  = GetPresetIndex();
            string  suffix  = GetPresetName(preset);
            return stamp + suffix;
        }



        /// <summary>
        /// Uses the same format string as FormatFileStamp, so both give the same time text.
        /// DateTime.ToString(string) formats with the current culture.
        /// </summary>
        public string FormatDate(DateTime time)
        {
            return time.ToString(StringTable.GetString57());
        }


        /// <summary>
        /// Joins the backslash-terminated folder and the stamp, with no extension added here. Two
        /// calls give the same path when their times format to the same text and the preset is
        /// unchanged.
        /// </summary>
        public string BuildOutputPath(DateTime time)
        {
            string      folder  = GetOutputFolder();
            string      name    = FormatFileStamp(time);

            return folder + name;
        }

        

        public bool HasPaidLicense()
        {
            // True for states mg and mh (2 and 3 as set in the static constructor). me, mf and any
            // other state give false. Each call re-runs GetLicenseState, validator included.
            int         state  = GetLicenseState();
            if (state == mg)
            {
                return true;
            }
            else if (state == mh)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public bool IsLifetimeLicense()
        {
            // Only mh counts here, and HasPaidLicense also returns true for mh, so a lifetime
            // license is always a paid one.
            int         state  = GetLicenseState();
            if (state == mh)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        public void PromptRestartOnChange()
        {
            string          caption  = GetCaption();
            // rn() runs only on Yes. No, or any other answer, does nothing. The three restart
            // prompts differ only in the resource name passed to GetResourceString.
            DialogResult    answer   = MessageBox.Show(GetResourceString(StringTable.GetString58()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            switch (answer)
            {
                case DialogResult.Yes:
                    rn();
                    break;

                default:
                    break;
            }
        }


        public void PromptRestartOnApply()
        {
            string          caption  = GetCaption();
            DialogResult    answer   = MessageBox.Show(GetResourceString(StringTable.GetString59()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            switch (answer)
            {
                case DialogResult.Yes:
                    rn();
                    break;

                default: break;
            }
        }

        
        public void PromptRestartOnReset()
        {
            string          caption  = GetCaption();
            DialogResult    answer   = MessageBox.Show(GetResourceString(StringTable.GetString60()), caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            switch (answer)
            {
                case DialogResult.Yes:
                    rn();
                    break;
                default:
                    break;
            }
        }


        public int GetDesktopVertRes()
        {
            // Graphics.FromHwnd(IntPtr.Zero) gives a screen-wide Graphics. The device context from
            // GetHdc is released before returning, because the Graphics cannot be used or disposed
            // properly while its HDC is held.
            using (System.Drawing.Graphics screen = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr screenHdc = screen.GetHdc();
                int height = NativeMethods.GetDeviceCaps(screenHdc, 117);
                screen.ReleaseHdc(screenHdc);
                return height;
            }
        }



        public int GetDesktopHorzRes()
        {
            // Same steps as GetDesktopVertRes, with capability index 118 passed to GetDeviceCaps
            // instead of 117.
            using (System.Drawing.Graphics screen = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                IntPtr screenHdc = screen.GetHdc();
                int width = NativeMethods.GetDeviceCaps(screenHdc, 118);
                screen.ReleaseHdc(screenHdc);
                return width;
            }
        }

        /// <summary>
        /// Every new instance starts with mn and mo set to the same StringTable.GetString64()
        /// value.
        /// </summary>
        public TrialLicense()
        {
            mn  = StringTable.GetString64();
            mo  = StringTable.GetString64();
        }

        static TrialLicense()
        {
            // Runs once, before any static member is used, so s_InstanceLock is non-null by the
            // time GetInstance locks on it.
            s_Instance  = null;
            s_InstanceLock  = new object();

            ly  = false;
            s_LevelLowest  = 0;
            s_LevelLow  = 1;
            s_LevelMedium  = 2;
            s_LevelHigh  = 3;
            s_LevelHighest  = 4;
            // me to mh (0 to 3) are the license-state codes that GetLicenseState, HasPaidLicense
            // and MapFromSetting return or compare. mi to mk (29 to 31) are the targets used by
            // MapToSetting.
            me  = 0;
            mf  = 1;
            mg  = 2;
            mh  = 3;
            mi  = 29;
            mj  = 30;
            mk  = 31;
            s_ErrorDeviceUnavailable  = -70032;
            mm  = 120;
            s_ColumnKey  = StringTable.GetString65();
            s_ColumnValue  = StringTable.GetString66();
            s_HomePageAddress  = StringTable.GetString67();
            s_FeedbackAddress  = StringTable.GetString68();
            s_MoreTool1Address  = StringTable.GetString69();
            s_MoreTool2Address  = StringTable.GetString70();
            s_MoreTool3Address  = StringTable.GetString71();
            s_MoreTool4Address  = StringTable.GetString72();
            s_MoreTool5Address  = StringTable.GetString73();
            s_MoreTool6Address  = StringTable.GetString74();
            s_MoreTool7Address  = StringTable.GetString75();
            s_MoreTool8Address  = StringTable.GetString76();
            s_MoreTool9Address  = StringTable.GetString77();
            s_MoreTool10Address  = StringTable.GetString78();
            s_MoreTool11Address  = StringTable.GetString79();
            s_MoreTool12Address  = StringTable.GetString80();
            s_MoreTool13Address  = StringTable.GetString81();
            s_HelpAddress  = StringTable.GetString82();
            nh  = StringTable.GetString83();
            ni  = StringTable.GetString84();
            nj  = StringTable.GetString85();
            nk  = StringTable.GetString86();
            nl  = StringTable.GetString87();
            nm  = StringTable.GetString88();
            nn  = StringTable.GetString89();
            no  = StringTable.GetString90();
            np  = StringTable.GetString91();
            nq  = StringTable.GetString92();
            nr  = StringTable.GetString93();
            ns  = StringTable.GetString94();
            nt  = StringTable.GetString95();
            nu  = StringTable.GetString96();
            nv  = StringTable.GetString97();
            nw  = StringTable.GetString98();
            nx  = StringTable.GetString99();
            ny  = StringTable.GetString100();
            nz  = StringTable.GetString101();
            oa  = StringTable.GetString102();
            ob  = StringTable.GetString103();
            oc  = StringTable.GetString104();
            od  = StringTable.GetString105();
            oe  = StringTable.GetString106();
            of  = StringTable.GetString107();
            og  = StringTable.GetString108();
            s_PurchasePageAddress  = StringTable.GetString109();
        }
    }
}
