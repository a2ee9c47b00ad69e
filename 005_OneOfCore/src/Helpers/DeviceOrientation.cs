using CommunicationApi.Enums;

namespace OneOf.Core.Helpers
{
	public class DeviceOrientation
	{
		public int? Alpha { get; }
		public int? Beta { get; }
		public DevicePosition DevicePosition { get; }

		public DeviceOrientation(int? alpha, int? beta, DevicePosition devicePosition)
		{
			this.Alpha = alpha;
			this.Beta = beta;
			this.DevicePosition = devicePosition;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				int hash = this.Alpha.GetHashCode();
				hash = (hash * 397) ^ this.Beta.GetHashCode();
				hash = (hash * 397) ^ this.DevicePosition.GetHashCode();
				return hash;
			}
		}

		public override bool Equals(object obj)
		{
			if (obj is DeviceOrientation otherDeviceOrientation)
				return otherDeviceOrientation.Alpha == this.Alpha && otherDeviceOrientation.Beta == this.Beta
					&& this.DevicePosition == otherDeviceOrientation.DevicePosition;

			return base.Equals(obj);
		}
	}
}
