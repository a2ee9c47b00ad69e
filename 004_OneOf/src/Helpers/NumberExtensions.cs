namespace OneOf.Helpers
{
    public static class NumberExtensions
    {
        /// <summary>
        /// Maps a value linearly from one range onto another: the ends of the first range go to the
        /// ends of the second.
        /// </summary>
        public static float Map(this float value, float fromMin, float fromMax, float toMin, float toMax)
        {
            return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
        }
    }
}
