/*
 * Holds the application's build number, release type and version as string constants.
 */
using System;

namespace VELNOLIA
{
	public class Version
	{
		public const string APPLICATION_BUILD = "438";
        public const string APPLICATION_RELEASE_TYPE = "Alpha";
        public const string APPLICATION_VERSION = "1.1.0";

		public Version()
		{
		}
	}
}
