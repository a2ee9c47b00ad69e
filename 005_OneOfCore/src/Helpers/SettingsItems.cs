namespace OneOf.Core.Helpers
{
	public static class SettingsItems
	{
		public static string DatabaseHost { get; } = nameof(DatabaseHost);
		public static string DatabaseName { get; } = nameof(DatabaseName);
		public static string DatabaseUsername { get; } = nameof(DatabaseUsername);
		public static string DatabasePassword { get; } = nameof(DatabasePassword);
		public static string DatabaseIsLocal { get; } = nameof(DatabaseIsLocal);
		public static string DebugModeEnabled { get; } = nameof(DebugModeEnabled);
		public static string IsLocked { get; } = nameof(IsLocked);

		public static string ParkPosition { get; } = nameof(ParkPosition);
		public static string PosMode { get; } = nameof(PosMode);
		public static string AlphaParkPosition { get; } = nameof(AlphaParkPosition);
		public static string BetaParkPosition { get; } = nameof(BetaParkPosition);
		public static string IsParkPositionEnabled { get; } = nameof(IsParkPositionEnabled);

		public static string DevicePreferedIndex { get; } = nameof(DevicePreferedIndex);
		public static string ZoomValue { get; } = nameof(ZoomValue);
		public static string MagnetizedDeviceSerial { get; } = nameof(MagnetizedDeviceSerial);
		public static string MagneticUnit { get; } = nameof(MagneticUnit);

		public static string SelectedAudioOutput { get; } = nameof(SelectedAudioOutput);
		public static string DeviceSelectedParamaterSet { get; } = nameof(DeviceSelectedParamaterSet);

		public static string DeviceAppWindowInfos { get; } = nameof(DeviceAppWindowInfos);
		public static string DeviceFlipViewIndex { get; } = nameof(DeviceFlipViewIndex);

		public static string AppNavigationBarIsOpen { get; } = nameof(AppNavigationBarIsOpen);
		public static string AppFullViewMode { get; } = nameof(AppFullViewMode);

	}
}
