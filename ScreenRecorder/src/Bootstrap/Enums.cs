/*
 * Byte enums for capture and encode settings, where each named state or mode reuses one of three
 * single-bit values, plus a five-step QualityLevel numbered 0 to 4.
 */
namespace Bootstrap
{
    public enum CaptureFlags : byte
    {
        First = 0x01,
        Second = 0x02,
        Third = 0x04,
        /// <summary>
        /// These aliases share values with First, Second and Third, so comparisons and ToString
        /// cannot tell the two names apart.
        /// </summary>
        Stopped = First,
        Recording = Second,
        Paused = Third
    }

    public enum EncodeFlags : byte
    {
        Small = 0x01,
        Medium = 0x02,
        Large = 0x04,
        FullScreen = Small,
        Window = Medium,
        Region = Large
    }

    public enum QualityLevel : byte
    {
        Lowest = 0x00,
        Low = 0x01,
        Medium = 0x02,
        High = 0x03,
        Highest = 0x04
    }
}
