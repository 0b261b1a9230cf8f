/*
 * Checks how the plugin alters skill gains. xUnit builds a fresh class instance per test, so each
 * test gets a new local player, Awake before it and OnDestroy after it. Each test then compares
 * the gain against the unpatched 1.5.
 */
using System;
using System.Reflection;
using Xunit;

namespace ServerXP2x.Tests
{
    public class PluginTests : IDisposable
    {
        private readonly Plugin _plugin = new();
        /// <summary>
        /// Field initializers run before the constructor body, so the local player is already set
        /// when Awake runs.
        /// </summary>
        private readonly Skills _skills = (Player.m_localPlayer = new Player()).GetSkills();

        public PluginTests() => Invoke("Awake");

        public void Dispose() => Invoke("OnDestroy");

        private void Invoke(string method) =>
            typeof(Plugin).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_plugin, null);

        /// <summary>
        /// The stub RaiseSkill adds the factor to Gained, so the result shows the factor after any
        /// patch.
        /// </summary>
        private static float Gain(Skills skills)
        {
            skills.RaiseSkill(default, 1.5f);
            return skills.Gained;
        }

        [Fact]
        public void LoadMultipliesLocalPlayersXp() => Assert.Equal(3f, Gain(_skills));

        [Fact]
        public void OtherSkillsGainUnchanged() => Assert.Equal(1.5f, Gain(new Skills()));

        [Fact]
        public void NoLocalPlayerGainsUnchanged()
        {
            Player.m_localPlayer = null;
            Assert.Equal(1.5f, Gain(_skills));
        }

        [Fact]
        public void DisabledGainsUnchanged()
        {
            Plugin.Enabled.Value = false;
            Assert.Equal(1.5f, Gain(_skills));
        }

        /// <summary>
        /// A multiplier of 20 is expected to be capped at tenfold (1.5 × 10 = 15), and NaN to leave
        /// the gain at 1.5.
        /// </summary>
        [Theory]
        [InlineData(20f, 15f)]
        [InlineData(float.NaN, 1.5f)]
        public void MultiplierIsClampedAndNaNIgnored(float multiplier, float gain)
        {
            Plugin.Multiplier.Value = multiplier;
            Assert.Equal(gain, Gain(_skills));
        }

        [Fact]
        public void UnloadRemovesPatch()
        {
            Invoke("OnDestroy");
            Assert.Equal(1.5f, Gain(_skills));
        }
    }
}
