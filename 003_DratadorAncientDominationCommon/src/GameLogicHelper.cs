namespace Dratador.AncientDomination.Common;

/// <summary>
/// Pure scoring and progression formulas shared by the server and the profile's derived properties.
/// </summary>
public static class GameLogicHelper
{
    /// <summary>
    /// محاسبه سود/زیان کاپ بر اساس نتیجه‌ی بازی و عملکرد بازیکن
    /// </summary>
    public static int CalculateMatchPoints(
        bool isWinner,
        int troopsDefeated,
        int troopsLost,
        int turnCount,
        bool enemyHeroKilled = false,
        bool ownHeroDied = false)
    {
        // Example win: 6000 defeated (+2), 3000 lost (-1) and 8 turns (+5) gives 15+2-1+5 = 21.
        // The troop terms use integer division, so 2499 counts as 0.
        if (isWinner)
        {
            int points = 15; // Base win

            // هر 2500 سرباز دشمن = +1
            points += troopsDefeated / 2500;

            // هر 2500 سرباز خودی = -1
            points -= troopsLost / 2500;

            // راند سریع (زیر ۱۰ نوبت) = +5, راند طولانی (بالای ۳۰ نوبت) = -3
            if (turnCount < 10) points += 5;
            else if (turnCount > 30) points -= 3;

            // بونوس کشتن قهرمان یا شکست قهرمان
            if (enemyHeroKilled) points += 10;
            // The hero bonus and penalty cancel out when both heroes died.
            if (ownHeroDied) points -= 10;

            // A winner always gains at least 10 and at most 40, however badly the match went.
            return Math.Clamp(points, 10, 40);
        }
        else
        {
            // A loss starts at -10. In a loss, long matches reduce the penalty and short ones
            // increase it.
            int points = -10; // Base loss

            // هر 2500 سرباز دشمن = +1
            points += troopsDefeated / 2500;

            // هر 2500 سرباز خودی = -1
            points -= troopsLost / 2500;

            // مجازات برای راند کوتاه و مشارکت کم
            if (turnCount < 10) points -= 5;
            else if (turnCount > 30) points += 5;

            // بونوس کشتن قهرمان یا شکست قهرمان
            if (enemyHeroKilled) points += 10;
            if (ownHeroDied) points -= 10;

            // A loser never gains points and never loses more than 30.
            return Math.Clamp(points, -30, 0);
        }
    }

    /// <summary>
    /// محاسبه لول و ظرفیت پایگاه
    /// </summary>
    public static int CalculateLevelFromScore(int totalScore)
    {
        // Zero or negative scores sit at level 1, which also keeps Sqrt away from negative input.
        if (totalScore <= 0) return 1;
        // Level grows with the square root of score/100. For example, 99 gives 1, 100 gives 2, 400
        // gives 3 and 10000 gives 11.
        return (int)Math.Floor(Math.Sqrt(totalScore / 100.0)) + 1;
    }

    public static int CalculateCampCapacity(int level)
    {
        // Levels below 5, including zero and negative levels, keep the base capacity.
        if (level < 5) return 40_000;
        // Capacity steps every 5 levels. Levels 5–9 give 50,000 and levels 10–14 give 60,000.
        return 40_000 + ((level / 5) * 10_000);
    }
}
