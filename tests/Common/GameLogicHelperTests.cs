/*
 * Checks GameLogicHelper's match points, level and camp capacity at values that fall inside and on
 * the clamps.
 */
using Dratador.AncientDomination.Common;

namespace Dratador.AncientDomination.Tests.Common;

public class GameLogicHelperTests
{
    [Fact]
    public void WinnerPointsAddTroopAndSpeedTermsWithinTheirClamp()
    {
        // 15 + 6000/2500 - 3000/2500 + 5 (under 10 turns)
        Assert.Equal(21, GameLogicHelper.CalculateMatchPoints(true, 6000, 3000, 8));
        // a long, costly win still earns the floor of 10
        Assert.Equal(10, GameLogicHelper.CalculateMatchPoints(true, 0, 50_000, 40));
        // a hero kill on a huge win stops at 40
        Assert.Equal(40, GameLogicHelper.CalculateMatchPoints(true, 100_000, 0, 5, enemyHeroKilled: true));
    }

    [Fact]
    public void LoserPointsNeverGoAboveZeroOrBelowMinusThirty()
    {
        // -10 + 2 - 0 + 5 (over 30 turns)
        Assert.Equal(-3, GameLogicHelper.CalculateMatchPoints(false, 5000, 0, 31));
        // A loser's bonuses cannot lift the result above 0.
        Assert.Equal(0, GameLogicHelper.CalculateMatchPoints(false, 50_000, 0, 40, enemyHeroKilled: true));
        // A costly loss with the own hero dead is held at -30.
        Assert.Equal(-30, GameLogicHelper.CalculateMatchPoints(false, 0, 50_000, 3, ownHeroDied: true));
    }

    [Fact]
    public void LevelGrowsWithTheSquareRootOfScore()
    {
        // These four cases fit floor(sqrt(score / 100)) + 1, with anything below 100, negatives
        // included, at level 1; 100 gives 2 and 10,000 gives 11.
        Assert.Equal(1, GameLogicHelper.CalculateLevelFromScore(-50));
        Assert.Equal(1, GameLogicHelper.CalculateLevelFromScore(99));
        Assert.Equal(2, GameLogicHelper.CalculateLevelFromScore(100));
        Assert.Equal(11, GameLogicHelper.CalculateLevelFromScore(10_000));
    }

    [Fact]
    public void CampCapacityStepsEveryFiveLevels()
    {
        // These fit 40,000 plus 10,000 for each full five levels: level 14 has two full steps, so
        // 60,000.
        Assert.Equal(40_000, GameLogicHelper.CalculateCampCapacity(4));
        Assert.Equal(50_000, GameLogicHelper.CalculateCampCapacity(5));
        Assert.Equal(60_000, GameLogicHelper.CalculateCampCapacity(14));
    }
}
