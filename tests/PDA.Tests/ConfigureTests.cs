using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Xunit;

namespace PDA.Tests
{
    public class ConfigureTests
    {
        // Configure reads Configure.txt from the working directory once, on first use, so the file
        // is laid out in a folder of this class's own before any test touches Configure.
        static ConfigureTests()
        {
            var dir = Directory.CreateTempSubdirectory("pda-tests").FullName;
            File.WriteAllText(Path.Combine(dir, "Configure.txt"),
                "{\"Account\":\"operator\",\"Database\":\"pda\",\"Extra\":\"kept\"}");
            Directory.SetCurrentDirectory(dir);
        }

        // Runs a test on a copy of the loaded settings, so that the next test sees them as loaded.
        static void OnCopy(Action test)
        {
            var loaded = Configure.Settings;
            Configure.Settings = new ConcurrentDictionary<string, string>(loaded);
            try { test(); }
            finally { Configure.Settings = loaded; }
        }

        [Fact]
        public void Loading_returns_stored_values_and_defaults_for_absent_keys()
        {
            Assert.Equal("operator", Configure.Account);
            Assert.Equal("pda", Configure.Database);
            Assert.Equal(6500, Configure.servicePort);
            Assert.Equal("127.0.0.1", Configure.ServerIp);
            Assert.Equal("", Configure.Password);
        }

        [Fact]
        public void Save_writes_assigned_values_and_keys_no_property_exposes() => OnCopy(() =>
        {
            Configure.ServerIp = "10.0.0.5";
            Configure.servicePort = 7100;
            Configure.Account = "admin";
            Configure.Password = "secret";
            Configure.Database = "pdb";
            Configure.Save();
            Assert.Equal(7100, Configure.servicePort);

            var saved = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText("Configure.txt"));
            Assert.Equal(new Dictionary<string, string>
            {
                ["ServerIp"] = "10.0.0.5", ["servicePort"] = "7100", ["Account"] = "admin",
                ["Password"] = "secret", ["Database"] = "pdb", ["Extra"] = "kept",
            }, saved);
        });

        [Fact]
        public void ServicePort_that_is_not_an_integer_throws() => OnCopy(() =>
        {
            Configure.Settings["servicePort"] = "abc";
            Assert.Throws<FormatException>(() => Configure.servicePort);
        });
    }
}
