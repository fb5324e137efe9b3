namespace AVCPanel
{
    /// <summary>
    /// Log categories of the AVC panel.
    /// </summary>
    public enum etAVCLogCat
    {
        MESSAGING,
        UI
    }
}
