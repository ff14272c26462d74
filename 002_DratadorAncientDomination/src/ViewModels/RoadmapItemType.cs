/*
 * Tags each roadmap item so milestones, unlocks, rewards, position markers and separators differ.
 */
namespace Dratador.AncientDomination.ViewModels
{
    public enum RoadmapItemType
    {
        LevelMilestone,
        HeroUnlock,
        ChestReward,
        CurrentPlayerPosition,
        EraSeparator // ⬅️ مخصوص جداکننده دوران
    }
}
