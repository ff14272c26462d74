/*
 * Quest definition: its dialogue text, the action it targets, and coin, gem and optional chest
 * rewards.
 */
using MongoDB.Bson.Serialization.Attributes;

namespace Dratador.AncientDomination.Common
{
    public class QuestDefinition
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public string DialogueText { get; set; } = string.Empty;
        public MissionActionType TargetAction { get; set; }
        public int RewardCoins { get; set; }
        public int RewardGems { get; set; }

        public string? RewardChestId { get; set; }
        /// <summary>
        /// Not stored; only RewardChestId persists, so this is null after every read until assigned
        /// in memory.
        /// </summary>
        [BsonIgnore]
        public ChestInfo? RewardChest { get; set; }
    }
}
