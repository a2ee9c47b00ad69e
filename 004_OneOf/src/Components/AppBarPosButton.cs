/*
 * Defines a toolbar toggle button whose hover colour while checked follows its checked colour:
 * assigning CheckedColor runs a change callback that sets CheckedPointerOverColor to a lightened
 * copy, for the control's default style to use. Clicks do not flip the checked state, because the
 * toggle step is overridden with an empty body.
 */
using Microsoft.Toolkit.Uwp.UI.Controls;
using OneOf.Helpers;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace OneOf.Components
{
    public sealed class AppBarPosButton : AppBarToggleButton
    {

        public AppBarPosButton()
        {
            DefaultStyleKey = typeof(AppBarPosButton);
        }

        ~AppBarPosButton()
        {

        }

        public static readonly DependencyProperty CheckedPointerOverColorProperty = DependencyProperty.Register(nameof(CheckedPointerOverColor), typeof(SolidColorBrush), typeof(AppBarPosButton), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255,255,0,0))));

        public static readonly DependencyProperty CheckedColorProperty = DependencyProperty.Register(nameof(CheckedColor), typeof(SolidColorBrush), typeof(AppBarPosButton), new PropertyMetadata(null, CheckedColorPropertyChanged));

		public SolidColorBrush CheckedColor
        {
			get => (SolidColorBrush)base.GetValue(CheckedColorProperty);
			set => base.SetValue(CheckedColorProperty, value);
		}

		public SolidColorBrush CheckedPointerOverColor
        {
			get => (SolidColorBrush)base.GetValue(CheckedPointerOverColorProperty);
			set => base.SetValue(CheckedPointerOverColorProperty, value);
		}

        /// <summary>
        /// Replaces the base toggle without calling it, so IsChecked changes only when set by code
        /// or binding.
        /// </summary>
        protected override void OnToggle()
        {
        }

		private static void CheckedColorPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var checkedCommandBarButton = (AppBarPosButton)d;
			// A null or non-solid brush leaves the current hover colour as it was.
			if (e.NewValue is SolidColorBrush solidColorBrush)
			{
				// Overwrites any hover colour set earlier, so a custom CheckedPointerOverColor
				// survives only if it is set after CheckedColor.
				checkedCommandBarButton.CheckedPointerOverColor = new SolidColorBrush(OneOf.Helpers.ColorHelper.Lighten(solidColorBrush.Color,15));
			}
		}
	}
}
