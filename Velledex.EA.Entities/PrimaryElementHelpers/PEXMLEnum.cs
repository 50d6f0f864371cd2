/*
 * Integer codes for line sizes, suffixed like the PELineSize inch constants. They rise with size
 * but skip 7, so xmlEnum4 is 6 and xmlEnum6 is 8.
 */
namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    public static class PEXMLEnum
    {
        public const int xmlEnum0_5 = 1;
        public const int xmlEnum1 = 2;
        public const int xmlEnum1_5 = 3;
        public const int xmlEnum2 = 4;
        public const int xmlEnum3 = 5;
        public const int xmlEnum4 = 6;
        public const int xmlEnum6 = 8;
        public const int xmlEnum8 = 9;
        public const int xmlEnum10 = 10;
        public const int xmlEnum12 = 11;
        public const int xmlEnum14 = 12;
    }
}
