// Stand-in for the Unity engine and the game's own Skills and Player, which no registry serves.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
    }
}

public class Skills
{
    public enum SkillType { }

    public float Gained;

    public void RaiseSkill(SkillType skillType, float factor = 1f) => Gained += factor;
}

public class Player
{
    public static Player m_localPlayer;

    private readonly Skills _skills = new();

    public Skills GetSkills() => _skills;
}
