// Stand-in for the BepInEx mod loader, the host that no registry serves, and its Harmony fork's
// UnpatchSelf, which hands on to the real Lib.Harmony.
using System;
using BepInEx.Configuration;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency }

        public BepInDependency(string guid, DependencyFlags flags) { }
    }

    public abstract class BaseUnityPlugin
    {
        protected ConfigFile Config { get; } = new();
        protected LogSource Logger { get; } = new();
    }

    public class LogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
        /// <summary>
        /// This stub hands back the default each time and ignores the description, whereas BepInEx
        /// reads any saved value from the plugin's config file.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription description) =>
            new() { Value = defaultValue };
    }

    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigDescription
    {
        public ConfigDescription(string description, object acceptableValues, params object[] tags) { }
    }

    public class AcceptableValueRange<T>
    {
        public AcceptableValueRange(T minValue, T maxValue) { }
    }
}

namespace HarmonyLib
{
    public static class HarmonyExtensions
    {
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}
