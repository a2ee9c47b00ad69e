using CommunicationApi.Enums;

namespace OneOf.Components
{
    public static class ComponentExtensions
    {
        /// <summary>
        /// Linear map of a value from one range onto another: the middle of the first range gives the middle of the second.
        /// </summary>
        public static float Map(this float value, float fromMin, float fromMax, float toMin, float toMax)
        {
            return toMin + (value - fromMin) * (toMax - toMin) / (fromMax - fromMin);
        }

        /// <summary>
        /// Symbol of the unit, as the tesla formatter writes it after a value.
        /// </summary>
        public static string GetSymbol(this MagneticUnit unit)
        {
            switch (unit)
            {
                case MagneticUnit.Gauss:
                    return "Gs";
                case MagneticUnit.Ampere_Meter:
                    return "A/m";
                default:
                    return "mT";
            }
        }
    }
}
