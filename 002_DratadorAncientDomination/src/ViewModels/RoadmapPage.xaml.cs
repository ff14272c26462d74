/*
 * Describes one row of a reward roadmap, which is either an era separator or a milestone with a
 * free reward and an optional premium reward. The toolkit generates observable properties from the
 * three boolean fields. Setting those properties raises change events for the dependent colors and
 * CanClaim, so bound views refresh. All other members are plain settable data or values computed
 * on each read. Each color picks a state in priority order: current, then claimed, then locked,
 * then unlocked.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.ViewModels;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Linq;

namespace Dratador.AncientDomination.ViewModels
{
    public partial class RoadmapItem : ObservableObject {
        // ✅ fields for MVVM Toolkit to generate observable properties
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsLocked))]
        [NotifyPropertyChangedFor(nameof(StatusColor))]
        [NotifyPropertyChangedFor(nameof(ConnectorColor))]
        [NotifyPropertyChangedFor(nameof(DotBackground))]
        [NotifyPropertyChangedFor(nameof(CardBackground))]
        [NotifyPropertyChangedFor(nameof(CanClaim))]
        private bool _isUnlocked;

        /// <summary>
        /// Setting IsClaimed through its generated property refreshes CanClaim and the four
        /// free-lane colors. IsLocked is left out because it depends only on IsUnlocked.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanClaim))]
        [NotifyPropertyChangedFor(nameof(StatusColor))]
        [NotifyPropertyChangedFor(nameof(ConnectorColor))]
        [NotifyPropertyChangedFor(nameof(DotBackground))]
        [NotifyPropertyChangedFor(nameof(CardBackground))]
        private bool _isClaimed;

        /// <summary>
        /// A change here refreshes only the two premium colors, which read it together with the
        /// plain IsPremiumUnlocked flag.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PremiumStatusColor))]
        [NotifyPropertyChangedFor(nameof(PremiumCardBackground))]
        private bool _isPremiumClaimed;

        public RoadmapItemType Type { get; set; }
        /// <summary>
        /// RequirementLabel formats RequiredScore, not this value, and nothing in this class reads
        /// RequiredValue.
        /// </summary>
        public int RequiredValue { get; set; }
        public int RequiredScore { get; set; }
        public string Title { get; set; }
        public string Subtitle { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// Each read builds a new file-based ImageSource. A null or empty ImageUrl yields null, and
        /// HasImage and HasNoImage report the same test.
        /// </summary>
        public ImageSource ImageSource =>
            !string.IsNullOrEmpty(ImageUrl) ? ImageSource.FromFile(ImageUrl) : null;
        public string Icon { get; set; }
        /// <summary>
        /// Only an unlocked, unclaimed item can be claimed. Unlocked and claimed gives false, and
        /// locked gives false.
        /// </summary>
        public bool CanClaim => IsUnlocked && !IsClaimed;

        // ✅ premium reward properties
        public string PremiumTitle { get; set; }
        public string PremiumSubtitle { get; set; }
        public string PremiumImageUrl { get; set; }
        public ImageSource PremiumImageSource =>
            !string.IsNullOrEmpty(PremiumImageUrl) ? ImageSource.FromFile(PremiumImageUrl) : null;
        public string PremiumIcon { get; set; }
        public bool IsPremiumUnlocked { get; set; }
        public bool CanPremiumClaim => IsPremiumUnlocked && !IsPremiumClaimed;

        /// <summary>
        /// This is a plain property with no change event. StatusColor, CardBackground and both
        /// premium colors test it first, so a current item shows the cream and light brown colors
        /// whatever its claim state.
        /// </summary>
        public bool IsCurrent { get; set; }
        public bool IsLocked => !IsUnlocked;
        public bool HasImage => !string.IsNullOrEmpty(ImageUrl);
        public bool HasNoImage => !HasImage;
        /// <summary>
        /// Separator rows use the era hero and empire images instead of the reward fields, and
        /// IsNotEraSeparator gives bindings the ready-made inverse.
        /// </summary>
        public bool IsEraSeparator => Type == RoadmapItemType.EraSeparator;
        public bool IsNotEraSeparator => !IsEraSeparator;
        public List<string> EraHeroImages { get; set; }
        /// <summary>
        /// Each stored path becomes a file ImageSource in a new list on every read. A null
        /// EraHeroImages gives null rather than an empty list.
        /// </summary>
        public List<ImageSource> EraHeroImageSources =>
            EraHeroImages?.Select(img => ImageSource.FromFile(img)).ToList();
        public string EmpireImage { get; set; }
        public ImageSource EmpireImageSource =>
            !string.IsNullOrEmpty(EmpireImage) ? ImageSource.FromFile(EmpireImage) : null;

        // ✅ premium reward helpers
        public bool HasPremiumImage => !string.IsNullOrEmpty(PremiumImageUrl);
        public bool HasNoPremiumImage => !HasPremiumImage;
        public bool IsPremiumLocked => !IsPremiumUnlocked;
        /// <summary>
        /// A premium reward counts as present only when PremiumTitle is non-empty. Images and icons
        /// are not considered.
        /// </summary>
        public bool HasPremiumItem => !string.IsNullOrEmpty(PremiumTitle);

        /// <summary>
        /// For example, IsCurrent false, IsClaimed false and IsUnlocked true fall through to
        /// #DDAA22. Claimed beats locked, so claimed and locked shows green.
        /// </summary>
        public Microsoft.Maui.Graphics.Color StatusColor =>
            IsCurrent
                ? Microsoft.Maui.Graphics.Color.FromArgb("#FFE680")  // Cream yellow
                : IsClaimed
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#66BB6A") // Green
                    : !IsUnlocked
                        ? Microsoft.Maui.Graphics.Color.FromArgb("#666666") // Gray
                        : Microsoft.Maui.Graphics.Color.FromArgb("#DDAA22"); // Dark yellow

        /// <summary>
        /// Unlike StatusColor, this ignores IsCurrent, so the connector reflects only claim and
        /// unlock state.
        /// </summary>
        public Microsoft.Maui.Graphics.Color ConnectorColor =>
            IsClaimed
                ? Microsoft.Maui.Graphics.Color.FromArgb("#66BB6A") // Green
                : !IsUnlocked
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#333333") // Dark gray
                    : Microsoft.Maui.Graphics.Color.FromArgb("#DDAA22"); // Dark yellow

        /// <summary>
        /// This uses the same order as ConnectorColor: claimed is tested before unlocked, then the
        /// locked color, with dark brown as the fallback.
        /// </summary>
        public Microsoft.Maui.Graphics.Color DotBackground =>
            IsClaimed
                ? Microsoft.Maui.Graphics.Color.FromArgb("#1E3B20") // Dark green
                : !IsUnlocked
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#1A1A1A") // Very dark
                    : Microsoft.Maui.Graphics.Color.FromArgb("#3A1C10"); // Dark brown

        public Microsoft.Maui.Graphics.Color CardBackground =>
            IsCurrent
                ? Microsoft.Maui.Graphics.Color.FromArgb("#3A2A1A")  // Light brown
                : IsClaimed
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#1E2E1E") // Dark green
                    : !IsUnlocked
                        ? Microsoft.Maui.Graphics.Color.FromArgb("#222222") // Dark gray
                        : Microsoft.Maui.Graphics.Color.FromArgb("#2E1C10"); // Medium brown

        // ✅ premium colors
        public Microsoft.Maui.Graphics.Color PremiumStatusColor =>
            IsCurrent
                ? Microsoft.Maui.Graphics.Color.FromArgb("#FFE680")
                : IsPremiumClaimed
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#9B51E0") // Purple - premium claimed
                    : !IsPremiumUnlocked
                        ? Microsoft.Maui.Graphics.Color.FromArgb("#666666")
                        : Microsoft.Maui.Graphics.Color.FromArgb("#C9973B");  // Gold-ish - premium unlocked but not claimed

        /// <summary>
        /// This mirrors CardBackground but keys on the premium claim and unlock flags. A current
        /// item still gets the shared light brown.
        /// </summary>
        public Microsoft.Maui.Graphics.Color PremiumCardBackground =>
            IsCurrent
                ? Microsoft.Maui.Graphics.Color.FromArgb("#3A2A1A")
                : IsPremiumClaimed
                    ? Microsoft.Maui.Graphics.Color.FromArgb("#2C1540") // Glowing purple bg
                    : !IsPremiumUnlocked
                        ? Microsoft.Maui.Graphics.Color.FromArgb("#222222")
                        : Microsoft.Maui.Graphics.Color.FromArgb("#3B1A52");  // Dark purple

        /// <summary>
        /// The three reward types show RequiredScore followed by a fixed suffix. The
        /// current-position row shows fixed text, and separators or any other type give an empty
        /// string.
        /// </summary>
        public string RequirementLabel => Type switch
        {
            RoadmapItemType.LevelMilestone => $"{RequiredScore} امتیاز",
            RoadmapItemType.HeroUnlock     => $"{RequiredScore} امتیاز",
            RoadmapItemType.ChestReward    => $"{RequiredScore} امتیاز",
            RoadmapItemType.CurrentPlayerPosition => "امتیاز فعلی",
            _ => string.Empty
        };

        /// <summary>
        /// Unlike RequirementLabel, EraSeparator has its own label here. Only unlisted enum values
        /// fall back to empty.
        /// </summary>
        public string TypeLabel => Type switch
        {
            RoadmapItemType.LevelMilestone => "ارتقای سطح",
            RoadmapItemType.HeroUnlock     => "باز شدن قهرمان",
            RoadmapItemType.ChestReward    => "جایزه صندوق",
            RoadmapItemType.CurrentPlayerPosition => "موقعیت شما",
            RoadmapItemType.EraSeparator   => "دوران جدید",
            _ => string.Empty
        };

        public string HeroNameForImage { get; set; }
        /// <summary>
        /// The value is stored only. Nothing in this class orders by it.
        /// </summary>
        public int SortOrder { get; set; }
    }
}
