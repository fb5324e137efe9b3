/*
 * A WPF button that exposes four string-valued image properties and can blink. BlinkImage(true)
 * saves ImageNormal, puts the ImageOver value in its place and starts an endless opacity pulse.
 * BlinkImage(false) restores the saved value and stops the pulse. The IsBlinking flag makes a
 * repeated call with the same argument do nothing, so the saved value is never overwritten by the
 * swapped-in one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace oneXCOutlookIntegrator.UI
{
	public class ImageButton : Button
	{
		public ImageButton()
			: base()
		{
		}

		/// <summary>
		/// Caps the blink animation's desired frame rate at 10 per second.
		/// </summary>
		public static readonly int MAX_UI_FRAMERATE = 10;

		public static readonly DependencyProperty ImageOverProperty;
		public static readonly DependencyProperty ImageNormalProperty;
		public static readonly DependencyProperty ImageDownProperty;
		public static readonly DependencyProperty ImageDisabledProperty;

		private string m_ImageNormalTemp = "";

		private bool IsBlinking = false;

		/// <summary>
		/// Registered without metadata, so each property defaults to null until set.
		/// </summary>
		static ImageButton()
		{
			ImageNormalProperty = DependencyProperty.Register("ImageNormal", typeof(string), typeof(ImageButton));
			ImageOverProperty = DependencyProperty.Register("ImageOver", typeof(string), typeof(ImageButton));
			ImageDownProperty = DependencyProperty.Register("ImageDown", typeof(string), typeof(ImageButton));
			ImageDisabledProperty = DependencyProperty.Register("ImageDisabled", typeof(string), typeof(ImageButton));
		}


		public string ImageOver
		{
			set { SetValue(ImageOverProperty, value); }
			get { return (string)GetValue(ImageOverProperty); }
		}

		public string ImageNormal
		{
			set { SetValue(ImageNormalProperty, value); }
			get { return (string)GetValue(ImageNormalProperty); }
		}
		public string ImageDown
		{
			set { SetValue(ImageDownProperty, value); }
			get { return (string)GetValue(ImageDownProperty); }
		}
		public string ImageDisabled
		{
			set { SetValue(ImageDisabledProperty, value); }
			get { return (string)GetValue(ImageDisabledProperty); }
		}

		public void BlinkImage(bool blink)
		{
			if (blink == IsBlinking) return;

			var daDimAnimation = new DoubleAnimation();

			if (blink)
			{
				m_ImageNormalTemp = ImageNormal;
				ImageNormal = ImageOver;

				daDimAnimation.From = 1;
				daDimAnimation.To = .2;
				daDimAnimation.Duration = new Duration(TimeSpan.FromSeconds(1));
				daDimAnimation.AutoReverse = true;
				daDimAnimation.RepeatBehavior = RepeatBehavior.Forever;
				// Pulse: opacity goes from 1 to 0.2 over one second, then back, endlessly.
				daDimAnimation.SetValue(Timeline.DesiredFrameRateProperty, MAX_UI_FRAMERATE);

				BeginAnimation(UIElement.OpacityProperty, daDimAnimation);
				IsBlinking = true;
			}
			else
			{
				ImageNormal = m_ImageNormalTemp;
				// A fresh single-run animation on the same property replaces the endless one,
				// ending the pulse before opacity is reset to 1.
				daDimAnimation.RepeatBehavior = new RepeatBehavior(1);

				BeginAnimation(UIElement.OpacityProperty, daDimAnimation);
				Opacity = 1;

				IsBlinking = false;
			}
		}
	}
}
