namespace SparkManager {	
	public enum PIPWindowVisibility
	{
	    Undefined = 0,
        Show = 1,
        Hide = 2,
        Separate = 3
	}
}
