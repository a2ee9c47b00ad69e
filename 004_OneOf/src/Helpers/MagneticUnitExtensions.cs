using CommunicationApi.Enums;

namespace OneOf.Helpers
{
    public static class MagneticUnitExtensions
    {
        /// <summary>
        /// The unit's label, as TeslaFormatter writes it after a value.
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
