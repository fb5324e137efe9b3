/*
 * Login modes start at 1, so the default value 0 names no member.
 */
namespace SparkManager
{
    public enum eLoginMode
    {
        eROAD_WARRIOR = 1,
        eSHARED_CONTROL = 2,
        eTELECOMMUTER = 3
    }
}
