namespace Dratador.AncientDomination.Common;

/// <summary>
/// Stored by position unless configured otherwise, so append new states only.
/// </summary>
public enum LeagueStatus
{
    Enrollment,  // ثبت نام و آماده سازی (شنبه)
    Active,      // جنگ های جاری (شنبه تا سه شنبه)
    Finished     // تسویه حساب و پایان (چهارشنبه - جمعه)
}
