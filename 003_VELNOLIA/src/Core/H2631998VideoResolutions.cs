/*
 * Adds VGA to the inherited CIF and QCIF resolution map, with a default of 1 for each resolution
 * and an all-zero string for the disabled case.
 */
using System.Collections.Generic;

namespace VELNOLIA.Core
{
	public class H2631998VideoResolutions : H263VideoResolutions
	{
		
		public H2631998VideoResolutions(string sConfigString) : base(sConfigString)
		{
		}
		
		public H2631998VideoResolutions(int nVGAMPI, int nCIFMPI, int nQCIFMPI) : base(nCIFMPI, nQCIFMPI)
		{
			// A negative VGA value leaves VGA out of both the map and the config string.
			if (nVGAMPI >= 0)
			{
				m_SupportedResMap[etSUPPORTED_RESOLUTIONS.eRES_VGA] = nVGAMPI;
				
				// Only a value that differs from the default of 1 is appended to the config
				// string, so 1 adds nothing while 2 appends a VGA pair.
				if( GetDefaultSupportList().ContainsKey(etSUPPORTED_RESOLUTIONS.eRES_VGA)
					&& GetDefaultSupportList()[etSUPPORTED_RESOLUTIONS.eRES_VGA] != nVGAMPI )
					m_sConfigString += sVGA_KEY + chKEYVAL_SEPERATOR + nVGAMPI + chPAIR_SEPERATOR;
			}
		}
		
		override protected Dictionary<etSUPPORTED_RESOLUTIONS, int> GetDefaultSupportList()
		{
			Dictionary<etSUPPORTED_RESOLUTIONS, int> defaultResolutionSupportMap = new Dictionary<etSUPPORTED_RESOLUTIONS, int>();
			
			defaultResolutionSupportMap[etSUPPORTED_RESOLUTIONS.eRES_VGA] = 1;
			defaultResolutionSupportMap[etSUPPORTED_RESOLUTIONS.eRES_CIF] = 1;
			defaultResolutionSupportMap[etSUPPORTED_RESOLUTIONS.eRES_QCIF] = 1;
			
			return defaultResolutionSupportMap;
		}
		
		override protected string GetDisabledConfigString()
		{
			return "VGA=0;CIF=0;QCIF=0;";
		}
	}
}//END namespace
