using CommunicationApi.Enums;

namespace OneOf.Core.Helpers
{
	public static class PositionUtils
	{
		public static int? GetAlpha(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.A:
				case DevicePosition.A_INV:
				case DevicePosition.B_INV:
				case DevicePosition.B:
				case DevicePosition.C_INV:
				case DevicePosition.C:
					return 0;

				case DevicePosition.D:
				case DevicePosition.D_INV:
				case DevicePosition.E:
				case DevicePosition.E_INV:
				case DevicePosition.F:
				case DevicePosition.F_INV:
				case DevicePosition.G:
				case DevicePosition.G_INV:
					return 90;

				case DevicePosition.H:
				case DevicePosition.H_INV:
				case DevicePosition.I:
				case DevicePosition.I_INV:
				case DevicePosition.J:
				case DevicePosition.J_INV:
					return 45;
			}

			return null;
		}

		public static int? GetBeta(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.A:
				case DevicePosition.D:
				case DevicePosition.H:
					return 0;

				case DevicePosition.B_INV:
				case DevicePosition.F:
				case DevicePosition.J_INV:
					return 45;

				case DevicePosition.E_INV:
					return 90;

				case DevicePosition.C:
				case DevicePosition.G_INV:
				case DevicePosition.I:
					return 135;

				case DevicePosition.A_INV:
				case DevicePosition.H_INV:
				case DevicePosition.D_INV:
					return 180;

				case DevicePosition.C_INV:
				case DevicePosition.G:
				case DevicePosition.I_INV:
					return 225;

				case DevicePosition.E:
					return 270;

				case DevicePosition.F_INV:
				case DevicePosition.B:
				case DevicePosition.J:
					return 315;

			}

			return null;
		}
		
		public static bool IsStandardDefault(this DevicePosition position)
		{
			return position >= DevicePosition.A && position < DevicePosition.F_INV;
		}

		public static DevicePosition GetInvertedDialUpPosition(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.A:
					return DevicePosition.A_INV;
				case DevicePosition.A_INV:
					return DevicePosition.A;
				case DevicePosition.C:
					return DevicePosition.C_INV;
				case DevicePosition.C_INV:
					return DevicePosition.C;
				case DevicePosition.B:
					return DevicePosition.B_INV;
				case DevicePosition.B_INV:
					return DevicePosition.B;
				case DevicePosition.I:
					return DevicePosition.I_INV;
				case DevicePosition.I_INV:
					return DevicePosition.I;
				case DevicePosition.G:
					return DevicePosition.G_INV;
				case DevicePosition.G_INV:
					return DevicePosition.G;
				case DevicePosition.E:
					return DevicePosition.E_INV;
				case DevicePosition.E_INV:
					return DevicePosition.E;
				case DevicePosition.J:
					return DevicePosition.J_INV;
				case DevicePosition.J_INV:
					return DevicePosition.J;
				case DevicePosition.F:
					return DevicePosition.F_INV;
				case DevicePosition.F_INV:
					return DevicePosition.F;
				default:
					return position;
			}
		}

		public static int GetVerticalClockOrderedPosition(this DevicePosition position)
		{
			switch (position)
			{
				case DevicePosition.E_INV:
					return 0;
				case DevicePosition.G_INV:
					return 7;
				case DevicePosition.D_INV:
					return 6;
				case DevicePosition.G:
					return 5;
				case DevicePosition.E:
					return 4;
				case DevicePosition.F_INV:
					return 3;
				case DevicePosition.D:
					return 2;
				case DevicePosition.F:
					return 1;
			}

			return -1;
		}

		public static bool IsVerticalClockPosition(this DevicePosition position)
		{
			return position == DevicePosition.D || position == DevicePosition.E ||
				position == DevicePosition.D_INV || position == DevicePosition.E_INV ||
				position == DevicePosition.F_INV || position == DevicePosition.G ||
				position == DevicePosition.G_INV || position == DevicePosition.F;
		}
	}
}
