namespace SparkManager
{
    public enum PIPWindowLocation
    {
        Undefined = 0,
        BottomRight = 1,
        BottomLeft = 2,
        TopRight = 3,
        TopLeft = 4
    }
}
