namespace VELNOLIA.Core
{
	public class H261VideoResolutions : H263VideoResolutions {
	    public H261VideoResolutions(string sConfigString) : base(sConfigString) {}


	    public H261VideoResolutions(int nCIFMPI, int nQCIFMPI) : base(nCIFMPI, nQCIFMPI) {}
	}

	/**
	* Capabilities regarding the video resolution.
	* CIF, QCIF, SQCIF, 4CIF and 16CIF resolutions are all defined in terms
	* of the maximum rate at which the picture can be updated for a number
	* of pictures within any period of 1001/30,000 seconds.
	*/
	public class H2631998VideoResolutions : H263VideoResolutions
	{

	    public H2631998VideoResolutions(string sConfigString) : base(sConfigString) {}

	    public H2631998VideoResolutions(int nVGAMPI, int nCIFMPI, int nQCIFMPI) : base(nCIFMPI , nQCIFMPI) {
	        if ( nVGAMPI >= 0 ) {
	            this.m_SupportedResMap[etSUPPORTED_RESOLUTIONS.eRES_VGA] = nVGAMPI;

	            if ( this.GetDefaultSupportList().ContainsKey( etSUPPORTED_RESOLUTIONS.eRES_VGA ) &&
	                    this.GetDefaultSupportList()[etSUPPORTED_RESOLUTIONS.eRES_VGA] != nVGAMPI) {
	                this.m_sConfigString += sVGA_KEY + chKEYVAL_SEPERATOR + nVGAMPI + chPAIR_SEPERATOR;
	            }

	        }

	    }

	    protected override System.Collections.Generic.Dictionary<etSUPPORTED_RESOLUTIONS, int> GetDefaultSupportList() {
	        System.Collections.Generic.Dictionary<etSUPPORTED_RESOLUTIONS, int> stdList = new System.Collections.Generic.Dictionary<etSUPPORTED_RESOLUTIONS, int>();

	        stdList[etSUPPORTED_RESOLUTIONS.eRES_VGA ]= 1;
	        stdList[etSUPPORTED_RESOLUTIONS.eRES_CIF] = 1;
	        stdList[etSUPPORTED_RESOLUTIONS.eRES_QCIF] = 1;

	        return stdList;
	    }

	    protected override string GetDisabledConfigString() {
	        return "VGA=0;CIF=0;QCIF=0;";
	    }

	}
}
