/*
 * Builds, in code, a rounded dark stat card: a Border holding a two-row grid whose top row shows a
 * bound week identifier and whose bottom row splits into three equal columns, each a small caption
 * stacked over a bound value for rank, matches played and medals earned. Every binding has no
 * explicit source, so each resolves against whatever BindingContext the returned element inherits
 * once a caller places it in the page tree. The method keeps no state and builds a fresh element
 * tree on each call, attaching the finished grid as the border's content only at the end.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
#nullable disable
namespace Dratador.AncientDomination.Pages {
	public partial class ClanPage : global::Microsoft.Maui.Controls.ContentPage {
		
    private sealed partial class ClanPageContentBuilder
    {
    /// <summary>
    /// Returns the card typed as object, so callers must cast or add it where any object is
    /// accepted; the value is always the Border created below.
    /// </summary>
    internal object BuildStatsBorder()
    {
			var border46 = new global::Microsoft.Maui.Controls.Border();
			var grid13 = new global::Microsoft.Maui.Controls.Grid();
			// The type converter parses the text into a rounded-rectangle shape with corner radius
			// 12; the as-cast gives null rather than throwing if the converter returns something
			// that is not an IShape.
			border46.SetValue(global::Microsoft.Maui.Controls.Border.StrokeShapeProperty, new global::Microsoft.Maui.Controls.Shapes.StrokeShapeTypeConverter().ConvertFromInvariantString("RoundRectangle 12") as global::Microsoft.Maui.Graphics.IShape);
			// In eight-digit hex the first pair is alpha, so 0x40 (64 of 255, about 25%) makes the
			// gold outline mostly transparent against the dark background set next.
			border46.SetValue(global::Microsoft.Maui.Controls.Border.StrokeProperty, (global::Microsoft.Maui.Controls.Brush)new global::Microsoft.Maui.Controls.BrushTypeConverter().ConvertFromInvariantString("#40FFD700"));
			border46.SetValue(global::Microsoft.Maui.Controls.Border.StrokeThicknessProperty, 1.0);
			border46.SetValue(global::Microsoft.Maui.Controls.VisualElement.BackgroundColorProperty, global::Microsoft.Maui.Graphics.Color.FromArgb("#111111"));
			// The uniform 15-unit padding keeps the grid's text clear of the 12-unit rounded
			// corners.
			border46.SetValue(global::Microsoft.Maui.Controls.Border.PaddingProperty, new global::Microsoft.Maui.Thickness{ Left = 15.0, Top = 15.0, Right = 15.0, Bottom = 15.0});
			// Three star columns share the width equally; for example, 300 units of content width
			// gives each stat column 100 units regardless of its text length.
			grid13.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnDefinitionsProperty, new global::Microsoft.Maui.Controls.ColumnDefinitionCollection {new global::Microsoft.Maui.Controls.ColumnDefinition{ Width = global::Microsoft.Maui.GridLength.Star},new global::Microsoft.Maui.Controls.ColumnDefinition{ Width = global::Microsoft.Maui.GridLength.Star},new global::Microsoft.Maui.Controls.ColumnDefinition{ Width = global::Microsoft.Maui.GridLength.Star}});
			// Both rows are Auto, so the card's height follows the header label plus the tallest
			// caption-value stack rather than stretching.
			grid13.SetValue(global::Microsoft.Maui.Controls.Grid.RowDefinitionsProperty, new global::Microsoft.Maui.Controls.RowDefinitionCollection {new global::Microsoft.Maui.Controls.RowDefinition{ Height = global::Microsoft.Maui.GridLength.Auto},new global::Microsoft.Maui.Controls.RowDefinition{ Height = global::Microsoft.Maui.GridLength.Auto}});
			var label11 = new global::Microsoft.Maui.Controls.Label();
			label11.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 0);
			// Spanning all three columns lets the centered header sit over the middle of the whole
			// card instead of over the first column only.
			label11.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnSpanProperty, 3);
			label11.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding(@"WeekId"));
			label11.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			label11.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 15.0);
			label11.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
			label11.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, global::Microsoft.Maui.Graphics.Color.FromArgb("#FFE0B0FF"));
			label11.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			// Only the bottom margin is set, giving a 10-unit gap between the header and the stat
			// row beneath it.
			label11.SetValue(global::Microsoft.Maui.Controls.View.MarginProperty, new global::Microsoft.Maui.Thickness{ Left = 0.0, Top = 0.0, Right = 0.0, Bottom = 10.0});
			grid13.Children.Add(label11);
			// Each stat uses the same pattern: a stack placed in row 1 at its own column (0, 1 or
			// 2), centered, with 2 units between caption and value.
			var verticalStackLayout55 = new global::Microsoft.Maui.Controls.VerticalStackLayout();
			verticalStackLayout55.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
			verticalStackLayout55.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 0);
			verticalStackLayout55.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			verticalStackLayout55.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 2.0);
			var label13 = new global::Microsoft.Maui.Controls.Label();
			label13.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "رتبه");
			label13.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
			// The caption color is looked up by the MutedText key rather than hard-coded, so all
			// three captions share one themed color.
			label13.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, FindResource(@"MutedText"));
			label13.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label13.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			verticalStackLayout55.Children.Add(label13);
			var label12 = new global::Microsoft.Maui.Controls.Label();
			label12.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding(@"Rank"));
			label12.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 16.0);
			label12.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
			label12.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, global::Microsoft.Maui.Graphics.Color.FromArgb("#FFFFD700"));
			label12.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label12.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			// The trigger targets Label, matching the element it is added to; a DataTrigger must
			// be attached to an element of its target type.
			var dataTrigger3 = new global::Microsoft.Maui.Controls.DataTrigger(typeof(Microsoft.Maui.Controls.Label));
			dataTrigger3.Binding = new global::Microsoft.Maui.Controls.Binding(@"Rank");
			// When the bound Rank equals "0" the setter replaces the displayed text with a dash;
			// once Rank changes to another value the trigger stops applying and the bound text
			// shows again.
			dataTrigger3.Value = "0";
			dataTrigger3.Setters.Add(new global::Microsoft.Maui.Controls.Setter{ Property = global::Microsoft.Maui.Controls.Label.TextProperty, Value = "-" });
			label12.Triggers.Add(dataTrigger3);
			verticalStackLayout55.Children.Add(label12);
			grid13.Children.Add(verticalStackLayout55);
			var verticalStackLayout56 = new global::Microsoft.Maui.Controls.VerticalStackLayout();
			verticalStackLayout56.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
			verticalStackLayout56.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 1);
			verticalStackLayout56.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			verticalStackLayout56.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 2.0);
			var label14 = new global::Microsoft.Maui.Controls.Label();
			label14.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "مبارزات");
			label14.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
			label14.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, FindResource(@"MutedText"));
			label14.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label14.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			verticalStackLayout56.Children.Add(label14);
			var label15 = new global::Microsoft.Maui.Controls.Label();
			label15.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding(@"MatchesPlayed"));
			label15.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 16.0);
			label15.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
			// Matches played uses plain white, while rank and medals use gold, so the middle value
			// stands apart from its neighbours.
			label15.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, global::Microsoft.Maui.Graphics.Colors.White);
			label15.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label15.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			verticalStackLayout56.Children.Add(label15);
			grid13.Children.Add(verticalStackLayout56);
			var verticalStackLayout57 = new global::Microsoft.Maui.Controls.VerticalStackLayout();
			verticalStackLayout57.SetValue(global::Microsoft.Maui.Controls.Grid.RowProperty, 1);
			verticalStackLayout57.SetValue(global::Microsoft.Maui.Controls.Grid.ColumnProperty, 2);
			verticalStackLayout57.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			verticalStackLayout57.SetValue(global::Microsoft.Maui.Controls.StackBase.SpacingProperty, 2.0);
			var label16 = new global::Microsoft.Maui.Controls.Label();
			label16.SetValue(global::Microsoft.Maui.Controls.Label.TextProperty, "مدال\u200Cها");
			label16.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 11.0);
			label16.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, FindResource(@"MutedText"));
			label16.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label16.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			verticalStackLayout57.Children.Add(label16);
			var label17 = new global::Microsoft.Maui.Controls.Label();
			label17.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding(@"MedalsEarned"));
			label17.SetValue(global::Microsoft.Maui.Controls.Label.FontSizeProperty, 16.0);
			label17.SetValue(global::Microsoft.Maui.Controls.Label.FontAttributesProperty, global::Microsoft.Maui.Controls.FontAttributes.Bold);
			label17.SetValue(global::Microsoft.Maui.Controls.Label.TextColorProperty, global::Microsoft.Maui.Graphics.Color.FromArgb("#FFFFD700"));
			label17.SetValue(global::Microsoft.Maui.Controls.View.HorizontalOptionsProperty, global::Microsoft.Maui.Controls.LayoutOptions.Center);
			label17.SetValue(global::Microsoft.Maui.Controls.Label.FontFamilyProperty, @"Vazirmatn");
			verticalStackLayout57.Children.Add(label17);
			grid13.Children.Add(verticalStackLayout57);
			// Setting the content last means the border receives the grid only after all three
			// stat columns and the header have been added to it.
			border46.SetValue(global::Microsoft.Maui.Controls.Border.ContentProperty, grid13);
			return border46;
    }
    }
	}
}
