namespace oneXCOutlookIntegrator
{
    /// <summary>
    /// The other party of a call, as the softphone names it: a number or a SIP URI.
    /// </summary>
    public class User
    {
        public string m_sUri;

        public User(string sUri)
        {
            m_sUri = sUri;
        }
    }
}
