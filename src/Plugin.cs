/*
 * Binds two admin-only settings, applies the Harmony patches in this assembly, and scales skill XP
 * gained by the local player. Awake binds Enabled and Multiplier before PatchAll, so the prefix
 * reads entries that already exist, and OnDestroy removes the patches again.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using UnityEngine;

namespace ServerXP2x
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("com.jotunn.jotunn", BepInDependency.DependencyFlags.HardDependency)]
    internal sealed class Plugin : BaseUnityPlugin
    {
        public const string PluginGuid = "com.example.serverxp2x";
        public const string PluginName = "Server XP 2x";
        public const string PluginVersion = "1.0.0";

        internal static ConfigEntry<bool> Enabled;
        internal static ConfigEntry<float> Multiplier;

        private Harmony _harmony;

        private void Awake()
        {
            Enabled = Config.Bind(
                "General", "Enabled", true,
                new ConfigDescription("Enable the XP multiplier.",
                    null, new ConfigurationManagerAttributes { IsAdminOnly = true }));

            Multiplier = Config.Bind(
                "General", "Multiplier", 2.0f,
                new ConfigDescription("Multiplier applied to all skill XP.",
                    new AcceptableValueRange<float>(0f, 10f),
                    new ConfigurationManagerAttributes { IsAdminOnly = true }));

            _harmony = new Harmony(PluginGuid);
            _harmony.PatchAll();

            Logger.LogInfo($"Loaded. Default XP multiplier: {Multiplier.Value}x");
        }

        private void OnDestroy()
        {
            // The null check covers the case where Awake stopped before the Harmony instance was
            // created.
            _harmony?.UnpatchSelf();
        }
    }

    [HarmonyPatch(typeof(Skills), nameof(Skills.RaiseSkill))]
    internal static class RaiseSkillPatch
    {
        /// <summary>
        /// __0 is the skill type and __1 the XP amount, matched by position; because __1 is passed
        /// by ref, RaiseSkill receives the changed value.
        /// </summary>
        private static void Prefix(Skills __instance, Skills.SkillType __0, ref float __1)
        {
            if (!Plugin.Enabled.Value) return;
            if (Player.m_localPlayer == null) return;
            // Only the local player's own Skills are scaled, not other characters'.
            if (Player.m_localPlayer.GetSkills() != __instance) return;

            float mult = Plugin.Multiplier.Value;
            // A NaN or infinite multiplier leaves the amount unchanged.
            if (float.IsNaN(mult) || float.IsInfinity(mult)) return;

            // For example, a multiplier of 2 turns 1.5 XP into 3.
            __1 *= Mathf.Clamp(mult, 0f, 10f);
        }
    }
}
