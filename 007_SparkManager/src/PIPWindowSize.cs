/*
 * Three sizes plus Undefined; the PIP_SIZE names alias them by value.
 */
namespace SparkManager {	
	public enum PIPWindowSize
	{
	    Undefined = 0,
        Small = 1,
        Medium = 2,
        Large = 3,
        PIP_SIZE_SMALL = Small, PIP_SIZE_MEDIUM = Medium, PIP_SIZE_LARGE = Large
	}
}
