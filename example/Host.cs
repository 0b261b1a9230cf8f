/*
 * Loads the plugin assembly, runs the BepInEx-marked type's private Awake by reflection, then
 * prints what a 1.5 skill raise yields for the local player.
 */
#:project ../src/ServerXP2x.csproj
#:property PublishAot=false
using System.Reflection;

var type = Assembly.Load("ServerXP2x").GetTypes().First(t => t.IsDefined(typeof(BepInEx.BepInPlugin)));
var plugin = Activator.CreateInstance(type);
type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(plugin, null);
Player.m_localPlayer = new Player();
var skills = Player.m_localPlayer.GetSkills();
skills.RaiseSkill(default, 1.5f);
Console.WriteLine($"Skill XP gained: {skills.Gained}");
