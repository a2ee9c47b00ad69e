namespace OneOf.Core.Helpers
{
	public static class VersionHelper
	{
		public static bool IsMM2000 =>
#if MM2000
			true;
#else
			false;
#endif
	}
}
