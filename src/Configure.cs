/*
 * Keeps program settings as string key/value pairs in one shared concurrent dictionary. The
 * dictionary is loaded from a JSON file the first time the class is used, and is written back only
 * when Save is called. Each typed property reads its key and falls back to a fixed default when
 * the key is absent. Setters store the value's string form, so changes stay in memory until Save
 * runs.
 */
using Newtonsoft.Json;


using System.Collections.Concurrent;

using System.IO;

namespace PDA
{
    /// <summary>
    /// 配置文件
    /// </summary>
    static class Configure
    {
        /// <summary>
        /// 保存配置文件名
        /// </summary>
        const string FileName = "Configure.txt";
        /// <summary>
        /// Starts empty, so every property returns its default when no file exists; the static
        /// constructor replaces it with the file's contents.
        /// </summary>
        public static ConcurrentDictionary<string, string> Settings = new ConcurrentDictionary<string, string>();



        /// <summary>
        /// Runs once before first use; the file name is a relative path, so it resolves against the
        /// process's current working directory.
        /// </summary>
        static Configure()
        {
            if (File.Exists(FileName))
            {
                Settings = JsonConvert.DeserializeObject<ConcurrentDictionary<string, string>>(File.ReadAllText(FileName));
            }
        }

        /// <summary>
        /// 服务端口
        /// </summary>
        public static int servicePort
        {
            get
            {
                if (Settings.TryGetValue("servicePort", out var value))
                {
                    // A stored value that is not an integer makes int.Parse throw FormatException
                    // rather than fall back to 6500.
                    return int.Parse(value);
                }
                else
                    return 6500;
            }

            set
            {
                // Stores the number as its decimal string, which the getter's int.Parse reads
                // back.
                if (Settings.ContainsKey("servicePort"))
                    Settings["servicePort"] = value.ToString();
                else
                    Settings.TryAdd("servicePort", value.ToString());
            }
        }
        /// <summary>
        /// 数据库服务器IP
        /// </summary>
        public static string ServerIp
        {
            get
            {
                // A missing key yields the default; a stored value is returned as is, even when
                // empty.
                if (Settings.ContainsKey("ServerIp"))
                    return Settings["ServerIp"];
                else
                    return "127.0.0.1";
            }
            set
            {
                if (Settings.ContainsKey("ServerIp"))
                    Settings["ServerIp"] = value;
                else
                    Settings.TryAdd("ServerIp", value);
            }
        }
        public static string Account
        {
            get
            {
                if (Settings.ContainsKey("Account"))
                    return Settings["Account"];
                else
                    return "sa";
            }
            set
            {
                if (Settings.ContainsKey("Account"))
                    Settings["Account"] = value;
                else
                    Settings.TryAdd("Account", value);
            }
        }
        public static string Password
        {
            get
            {
                if (Settings.ContainsKey("Password"))
                    return Settings["Password"];
                else
                    return "";
            }
            set
            {
                if (Settings.ContainsKey("Password"))
                    Settings["Password"] = value;
                else
                    Settings.TryAdd("Password", value);
            }
        }
        public static string Database
        {
            get
            {
                if (Settings.ContainsKey("Database"))
                    return Settings["Database"];
                else
                    return "";
            }
            set
            {
                if (Settings.ContainsKey("Database"))
                    Settings["Database"] = value;
                else
                    Settings.TryAdd("Database", value);
            }
        }
        /// <summary>
        /// Overwrites the whole file with the current dictionary as one JSON object, the same shape
        /// the static constructor reads back.
        /// </summary>
        public static void Save()
        {
            var json = JsonConvert.SerializeObject(Settings, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            File.WriteAllText(FileName, json);
        }
    }
}
