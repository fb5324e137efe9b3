/*
 * Two window behaviors; PIP_MOBILITY_IMMOBILITY shares SnapToCorners' value 1.
 */
namespace SparkManager
{
	public enum PIPWindowMobility
	{
	    Undefined = 0,
        SnapToCorners = 1,
        DragDrop = 2,
        PIP_MOBILITY_IMMOBILITY = SnapToCorners
	}
}
