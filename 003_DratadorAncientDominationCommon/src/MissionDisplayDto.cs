namespace Dratador.AncientDomination.Common;

/// <summary>
/// Read-only view of a mission for the client.
/// </summary>
public class MissionDisplayDto
{
    public int SequenceNumber { get; set; }           // شماره ماموریت
    public string Title { get; set; }                 // عنوان فارسی
    public string Description { get; set; }           // توضیح کلی
    public int RewardCoins { get; set; }              // پاداش طلا
    public int RewardGems { get; set; }               // پاداش سنگ
    public string RewardChestType { get; set; }       // پاداش صندوق
    /// <summary>
    /// Drives whether the claim button is enabled.
    /// </summary>
    public bool IsReady { get; set; }                 // آیا دکمه "دریافت پاداش" فعال شود؟
    public List<MissionTaskProgress> Tasks { get; set; } = new(); // لیست ریز تسک‌ها و درصد انجام
}
