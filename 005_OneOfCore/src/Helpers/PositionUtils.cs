using CommunicationApi.Enums;

namespace OneOf.Core.Helpers
{
	public static class PositionUtils
	{
		public static int? GetAlpha(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.DialUp:
				case DevicePosition.DialDown:
				case DevicePosition.SixUp45:
				case DevicePosition.TwelveUp45:
				case DevicePosition.TwelveUpMinus45:
				case DevicePosition.SixUpMinus45:
					return 0;

				case DevicePosition.NineUp:
				case DevicePosition.ThreeUp:
				case DevicePosition.TwelveUp:
				case DevicePosition.SixUp:
				case DevicePosition.SevenThirtyUp:
				case DevicePosition.TenThirtyUp:
				case DevicePosition.OneThirtyUp:
				case DevicePosition.FourThirtyUp:
					return 90;

				case DevicePosition.NineUp45:
				case DevicePosition.ThreeUp45:
				case DevicePosition.FourThirtyUp45:
				case DevicePosition.OneThirtyUp45:
				case DevicePosition.TenThirtyUp45:
				case DevicePosition.SevenThirtyUp45:
					return 45;
			}

			return null;
		}

		public static int? GetBeta(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.DialUp:
				case DevicePosition.NineUp:
				case DevicePosition.NineUp45:
					return 0;

				case DevicePosition.SixUp45:
				case DevicePosition.SevenThirtyUp:
				case DevicePosition.SevenThirtyUp45:
					return 45;

				case DevicePosition.SixUp:
					return 90;

				case DevicePosition.SixUpMinus45:
				case DevicePosition.FourThirtyUp:
				case DevicePosition.FourThirtyUp45:
					return 135;

				case DevicePosition.DialDown:
				case DevicePosition.ThreeUp45:
				case DevicePosition.ThreeUp:
					return 180;

				case DevicePosition.TwelveUpMinus45:
				case DevicePosition.OneThirtyUp:
				case DevicePosition.OneThirtyUp45:
					return 225;

				case DevicePosition.TwelveUp:
					return 270;

				case DevicePosition.TenThirtyUp:
				case DevicePosition.TwelveUp45:
				case DevicePosition.TenThirtyUp45:
					return 315;

			}

			return null;
		}
		
		public static bool IsStandardDefault(this DevicePosition position)
		{
			return position >= DevicePosition.DialUp && position < DevicePosition.NotStandard;
		}

		public static DevicePosition GetInvertedDialUpPosition(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.DialUp:
					return DevicePosition.DialDown;
				case DevicePosition.DialDown:
					return DevicePosition.DialUp;
				case DevicePosition.SixUpMinus45:
					return DevicePosition.TwelveUpMinus45;
				case DevicePosition.TwelveUpMinus45:
					return DevicePosition.SixUpMinus45;
				case DevicePosition.TwelveUp45:
					return DevicePosition.SixUp45;
				case DevicePosition.SixUp45:
					return DevicePosition.TwelveUp45;
				case DevicePosition.FourThirtyUp45:
					return DevicePosition.OneThirtyUp45;
				case DevicePosition.OneThirtyUp45:
					return DevicePosition.FourThirtyUp45;
				case DevicePosition.OneThirtyUp:
					return DevicePosition.FourThirtyUp;
				case DevicePosition.FourThirtyUp:
					return DevicePosition.OneThirtyUp;
				case DevicePosition.TwelveUp:
					return DevicePosition.SixUp;
				case DevicePosition.SixUp:
					return DevicePosition.TwelveUp;
				case DevicePosition.TenThirtyUp45:
					return DevicePosition.SevenThirtyUp45;
				case DevicePosition.SevenThirtyUp45:
					return DevicePosition.TenThirtyUp45;
				case DevicePosition.SevenThirtyUp:
					return DevicePosition.TenThirtyUp;
				case DevicePosition.TenThirtyUp:
					return DevicePosition.SevenThirtyUp;
				default:
					return position;
			}
		}

		public static int GetVerticalClockOrderedPosition(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.SixUp:
					return 0;
				case DevicePosition.FourThirtyUp:
					return 7;
				case DevicePosition.ThreeUp:
					return 6;
				case DevicePosition.OneThirtyUp:
					return 5;
				case DevicePosition.TwelveUp:
					return 4;
				case DevicePosition.TenThirtyUp:
					return 3;
				case DevicePosition.NineUp:
					return 2;
				case DevicePosition.SevenThirtyUp:
					return 1;
			}

			return -1;
		}

		public static bool IsVerticalClockPosition(this DevicePosition position)
		{
			return position == DevicePosition.NineUp || position == DevicePosition.TwelveUp ||
				position == DevicePosition.ThreeUp || position == DevicePosition.SixUp ||
				position == DevicePosition.TenThirtyUp || position == DevicePosition.OneThirtyUp ||
				position == DevicePosition.FourThirtyUp || position == DevicePosition.SevenThirtyUp;
		}

		/// <summary>
		/// Resource key of the position's name in the given naming
		/// </summary>
		public static string DisplayName(DevicePosition position, PositionDisplayNameType type)
		{
			return type == PositionDisplayNameType.Default ? $"DevicePosition_{position}" : $"DevicePosition_{type}_{position}";
		}
	}
}
