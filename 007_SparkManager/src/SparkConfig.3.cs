using System.Web;

using Logger;

public partial class SparkConfig
{
    public SparkConfig()
    {
    }
}
