// Stands in for the game's server (not in this repository): the small map each match is played on.
// No map ships with the project, so the stand-in makes one: a grid of four-sided provinces.
using Dratador.AncientDomination.Common;

namespace GameServer;

public static class MatchMap
{
    public const int Columns = 5, Rows = 4;
    private const float CellWidth = 160f, CellHeight = 120f;

    private static readonly (string Fa, string En)[] Names =
    {
        ("پاسارگاد", "Pasargadae"), ("تخت جمشید", "Persepolis"), ("شوش", "Susa"), ("هگمتانه", "Ecbatana"), ("بابل", "Babylon"),
        ("نینوا", "Nineveh"), ("سارد", "Sardis"), ("ممفیس", "Memphis"), ("تبس", "Thebes"), ("آتن", "Athens"),
        ("اسپارت", "Sparta"), ("کورینت", "Corinth"), ("رم", "Rome"), ("کارتاژ", "Carthage"), ("صور", "Tyre"),
        ("صیدا", "Sidon"), ("بلخ", "Bactra"), ("تیسفون", "Ctesiphon"), ("صددروازه", "Hecatompylos"), ("گوردیون", "Gordion"),
    };

    /// <summary>
    /// Provinces 1..20 row by row, their inner corners shifted at random and shared with their
    /// neighbours (so borders meet). The first column is player 1's, the last player 2's, each with its
    /// capital in the middle; the land between is neutral. Province -1 is the world outline.
    /// </summary>
    public static List<Province> Create(GameDataDoc data, PlayerProfile player1, PlayerProfile player2)
    {
        var rnd = Random.Shared;
        var corners = new (float X, float Y)[Columns + 1, Rows + 1];
        for (int c = 0; c <= Columns; c++)
            for (int r = 0; r <= Rows; r++)
            {
                bool inner = c > 0 && c < Columns && r > 0 && r < Rows;
                corners[c, r] = (c * CellWidth + (inner ? rnd.Next(-35, 36) : 0), r * CellHeight + (inner ? rnd.Next(-25, 26) : 0));
            }

        var provinces = new List<Province>();
        for (int r = 0; r < Rows; r++)
            for (int c = 0; c < Columns; c++)
            {
                (float X, float Y)[] shape = { corners[c, r], corners[c + 1, r], corners[c + 1, r + 1], corners[c, r + 1] };
                var owner = c == 0 ? Faction.Player1 : c == Columns - 1 ? Faction.Player2 : Faction.Neutral;
                bool capital = owner != Faction.Neutral && r == Rows / 2;
                int troops = capital ? 8000 : owner == Faction.Neutral ? rnd.Next(15, 36) * 100 : rnd.Next(30, 51) * 100;
                var (cx, cy, area) = Measure(shape);
                int id = r * Columns + c + 1;
                provinces.Add(new Province
                {
                    Id = id,
                    PathData = Path(shape),
                    NeighborIds = new[] { (c - 1, r), (c + 1, r), (c, r - 1), (c, r + 1) }
                        .Where(n => n.Item1 >= 0 && n.Item1 < Columns && n.Item2 >= 0 && n.Item2 < Rows)
                        .Select(n => n.Item2 * Columns + n.Item1 + 1).ToList(),
                    CentroidX = cx,
                    CentroidY = cy,
                    Area = area,
                    NameFa = Names[id - 1].Fa,
                    NameEn = Names[id - 1].En,
                    IsCapital = capital,
                    Faction = owner,
                    Troops = Army(data, owner == Faction.Player1 ? player1 : owner == Faction.Player2 ? player2 : null, troops),
                    Gold = GoldConsumation.GoldPerProvincePerTurn,
                    Miners = (int)Math.Round(area / 2500f),
                });
            }
        provinces.Add(new Province { Id = -1, PathData = Path(new[] { corners[0, 0], corners[Columns, 0], corners[Columns, Rows], corners[0, Rows] }), NameEn = "World", NameFa = "جهان" });
        return provinces;
    }

    /// <summary>
    /// Splits an army into troop types as the owner's barracks allocation says (ActiveTroops
    /// percentages); without one (neutral land, a bot) evenly among the default troops.
    /// </summary>
    public static Dictionary<string, int> Army(GameDataDoc data, PlayerProfile? owner, int total)
    {
        var shares = owner?.ActiveTroops.Where(a => a.Percentage > 0 && data.Troops.ContainsKey(a.TroopId ?? "")).Select(a => (a.TroopId, (double)a.Percentage)).ToList();
        if (shares is not { Count: > 0 })
            shares = data.Troops.Values.Where(t => t.IsDefaultUnlocked).Select(t => (t.Id, 1.0)).ToList();
        double sum = shares.Sum(s => s.Item2);
        var army = shares.ToDictionary(s => s.Item1, s => (int)(total * s.Item2 / sum));
        army[shares[0].Item1] += total - army.Values.Sum();
        return army;
    }

    private static string Path((float X, float Y)[] shape)
        => "M" + string.Join(" L", shape.Select(p => FormattableString.Invariant($"{p.X},{p.Y}"))) + " Z";

    /// <summary>The centroid and area of a simple polygon (shoelace formula).</summary>
    private static (float X, float Y, float Area) Measure((float X, float Y)[] shape)
    {
        float a = 0, cx = 0, cy = 0;
        for (int i = 0; i < shape.Length; i++)
        {
            var (p, q) = (shape[i], shape[(i + 1) % shape.Length]);
            float cross = p.X * q.Y - q.X * p.Y;
            a += cross;
            cx += (p.X + q.X) * cross;
            cy += (p.Y + q.Y) * cross;
        }
        a /= 2;
        return (cx / (6 * a), cy / (6 * a), Math.Abs(a));
    }
}
