/*
 * Four corner positions plus Undefined; the PIP_LOCATION names are aliases with equal values.
 */
namespace SparkManager
{
    public enum PIPWindowLocation
    {
        Undefined = 0,
        BottomRight = 1,
        BottomLeft = 2,
        TopRight = 3,
        TopLeft = 4,
        PIP_LOCATION_LOWER_RIGHT = BottomRight, PIP_LOCATION_LOWER_LEFT = BottomLeft, PIP_LOCATION_UPPER_RIGHT = TopRight, PIP_LOCATION_UPPER_LEFT = TopLeft
    }
}
