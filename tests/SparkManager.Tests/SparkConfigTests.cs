/*
 * Walks every etConfigParameter value except the UNDEFINED and COUNT markers. Each must map to a
 * non-empty settings name, no two may share a name, and each name must map back to the same value.
 * An unknown name gives eCONFIG_UNDEFINED.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace SparkManager.Tests
{
    public class SparkConfigTests
    {
        [Fact]
        public void EverySettingsNameMapsToItsEnumAndBack()
        {
            var names = new HashSet<string>();
            foreach (SparkConfig.etConfigParameter param in Enum.GetValues(typeof(SparkConfig.etConfigParameter)))
            {
                if (param == SparkConfig.etConfigParameter.eCONFIG_UNDEFINED || param == SparkConfig.etConfigParameter.eCONFIG_COUNT)
                    continue;
                string name = SparkConfig.GetParamNameFromParamEnum(param);
                Assert.False(string.IsNullOrEmpty(name), param.ToString());
                // HashSet.Add returns false for a repeat, catching two values that share a name.
                Assert.True(names.Add(name), name);
                Assert.Equal(param, SparkConfig.GetParamEnumFromParamName(name));
            }
            Assert.Equal(SparkConfig.etConfigParameter.eCONFIG_UNDEFINED, SparkConfig.GetParamEnumFromParamName("NoSuchSetting"));
        }
    }
}
