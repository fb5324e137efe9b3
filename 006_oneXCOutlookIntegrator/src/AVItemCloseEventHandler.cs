namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// Raised by the explorer, contact and journal wrappers when their Outlook window closes;
    /// XEventArgs carries the hash code the window is kept under.
    /// </summary>
    public delegate void AVItemCloseEventHandler(object sender, XEventArgs e);
}
