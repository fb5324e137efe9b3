/*
 * Visibility values; PIP_VISIBILITY_NONE shares the value 3 with Separate.
 */
namespace SparkManager {	
	public enum PIPWindowVisibility
	{
	    Undefined = 0,
        Show = 1,
        Hide = 2,
        Separate = 3,
        PIP_VISIBILITY_VISIBLE = Show, PIP_VISIBILITY_HIDDEN = Hide, PIP_VISIBILITY_NONE = Separate
	}
}
