/*
 * Parameterless constructor for SparkConfig; it does no setup of its own.
 */
using System.Web;

using Logger;
namespace SparkManager {

public partial class SparkConfig
{
    public SparkConfig()
    {
    }
}
}
