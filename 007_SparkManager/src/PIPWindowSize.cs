namespace SparkManager {	
	public enum PIPWindowSize
	{
	    Undefined = 0,
        Small = 1,
        Medium = 2,
        Large = 3
	}
}
