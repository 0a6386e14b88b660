/*
 * Toggle button that uses its own default style, adds a text alignment and two corner radius
 * dependency properties for its template, and sets visual states from its checked state. The state
 * is applied once on load and again on each check or uncheck, always without transitions. All
 * three property change callbacks are empty, so new values take effect only through the template's
 * bindings.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace VpnClient.Windows
{
	public sealed class ToggleStateButton : ToggleButton
	{
		/// <summary>
		/// Defaults to Left; the registered property name is read from StringTable when the type is
		/// initialized.
		/// </summary>
		public static readonly DependencyProperty TextHorizontalAlignmentProperty = DependencyProperty.Register(StringTable.Get(-1129069266), typeof(HorizontalAlignment), typeof(ToggleStateButton), new PropertyMetadata(HorizontalAlignment.Left, delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}));

		/// <summary>
		/// Both radius properties default to a CornerRadius of zero on every corner.
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(StringTable.Get(-1129069300), typeof(CornerRadius), typeof(ToggleStateButton), new PropertyMetadata(default(CornerRadius), delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}));

		public static readonly DependencyProperty BorderCornerRadiusProperty = DependencyProperty.Register(StringTable.Get(-1129069287), typeof(CornerRadius), typeof(ToggleStateButton), new PropertyMetadata(default(CornerRadius), delegate(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}));

		public HorizontalAlignment TextHorizontalAlignment
		{
			get
			{
				return (HorizontalAlignment)GetValue(TextHorizontalAlignmentProperty);
			}
			set
			{
				SetValue(TextHorizontalAlignmentProperty, value);
			}
		}

		public CornerRadius CornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(CornerRadiusProperty);
			}
			set
			{
				SetValue(CornerRadiusProperty, value);
			}
		}

		public CornerRadius BorderCornerRadius
		{
			get
			{
				return (CornerRadius)GetValue(BorderCornerRadiusProperty);
			}
			set
			{
				SetValue(BorderCornerRadiusProperty, value);
			}
		}

		public ToggleStateButton()
		{
			// Loaded sets the starting state, because OnChecked and OnUnchecked fire only when the
			// value changes and not for its initial value.
			Loaded += HandleLoaded;
		}

		static ToggleStateButton()
		{
			// Sets the default style key to this type, so the theme style for ToggleStateButton
			// applies instead of the one for ToggleButton.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ToggleStateButton), new FrameworkPropertyMetadata(typeof(ToggleStateButton)));
		}

		protected override void OnChecked(RoutedEventArgs e)
		{
			base.OnChecked(e);
			// The base call runs first so that the Checked event is raised before the visual state
			// changes.
			SetVisualState(StringTable.Get(-1129069072));
		}

		protected override void OnUnchecked(RoutedEventArgs e)
		{
			base.OnUnchecked(e);
			SetVisualState(StringTable.Get(-1129069545));
		}

		private void SetVisualState(string state)
		{
			// With useTransitions set to false, the control jumps straight to the named state in
			// its template instead of animating to it.
			VisualStateManager.GoToState(this, state, false);
		}

		private void HandleLoaded(object s, RoutedEventArgs e)
		{
			// IsChecked is nullable; both null and false pick the first looked-up state name, and
			// only true picks the second.
			string state = (((!(IsChecked.HasValue && IsChecked.Value)) ? StringTable.Get(-1129069115) : StringTable.Get(-1129069097)));
			SetVisualState(state);
		}
	}
}
