namespace SparkManager
{
    public enum SessionBitRate
    {
        MaxAudio = 64, //kps
        Minimum = 128, //kps
        Maximum = 1920 //kps
    }
}
