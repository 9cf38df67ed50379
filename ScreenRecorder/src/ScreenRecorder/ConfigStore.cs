using System;
using System.Collections.Generic;

namespace ScreenRecorder
{
    /// <summary>
    /// The capture-device lists of the recording engine, by type: 1 audio, 2 video (cameras).
    /// </summary>
    internal class ConfigStore
    {
        private static ConfigStore s_Instance = new ConfigStore();

        public static ConfigStore GetInstance()
        {
            return s_Instance;
        }

        /// <summary>
        /// The devices of a type as key (the name the engine takes) and shown name, after a first
        /// entry with an empty key and defaultName, which stands for the engine's default device.
        /// </summary>
        public List<KeyValuePair<string, string>> GetDevices(int type, string defaultName)
        {
            List<KeyValuePair<string, string>> devices = new List<KeyValuePair<string, string>>();
            devices.Add(new KeyValuePair<string, string>(string.Empty, defaultName));
            for (int i = 0; i < GetDeviceCount(type); i++)
            {
                string name = ScreenRecorderInterop.GetDeviceName(type, i);
                devices.Add(new KeyValuePair<string, string>(name, name));
            }
            return devices;
        }

        public int GetDeviceCount(int type)
        {
            return ScreenRecorderInterop.GetDeviceCount(type);
        }
    }
}
