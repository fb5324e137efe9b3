using System;
using System.Collections.Generic;

namespace VELNOLIA.Core
{
	/**
	* Capabilities regarding the video resolution.
	* CIF, QCIF, SQCIF, 4CIF and 16CIF resolutions are all defined in terms
	* of the maximum rate at which the picture can be updated for a number
	* of pictures within any period of 1001/30,000 seconds.
	*/
	public class H263VideoResolutions : SupportedVideoResolutions
	{
	    public enum etSUPPORTED_RESOLUTIONS { eRES_NONE, eRES_QCIF, eRES_CIF, eRES_VGA }
	    protected const string sVGA_KEY ="VGA";
	    protected const string sCIF_KEY = "CIF";
	    protected const string sQCIF_KEY = "QCIF";


	    protected Dictionary<etSUPPORTED_RESOLUTIONS, int> m_SupportedResMap = new Dictionary<etSUPPORTED_RESOLUTIONS, int>();

	    protected string m_sConfigString = "";


	    public H263VideoResolutions(string sConfigString) {
	        List<KeyValuePair<string, string>> resList = ParseConfigString(sConfigString);


	        m_SupportedResMap = GetDefaultSupportList();

	        if (resList.Count == 0) {
	            m_sConfigString = "";
	            return;
	        }

	        foreach( KeyValuePair<string, string> resPair in resList ) {
	            etSUPPORTED_RESOLUTIONS eRes = etSUPPORTED_RESOLUTIONS.eRES_NONE;
	            int nMPI = 0;
	            eRes = KeyStringToEnum(resPair.Key);

	            try {
	                if (resPair.Value != null) {
	                    nMPI = int.Parse(resPair.Value);
	                }
	                else {
	                    continue;
	                }
	            }
	            catch {
	                continue;
	            }

	            if ( nMPI >= 0 ) {
	                m_SupportedResMap[eRes] = nMPI;

	                if (GetDefaultSupportList().ContainsKey(eRes) &&    GetDefaultSupportList()[eRes] != nMPI ) {
	                    m_sConfigString += KeyEnumToString(eRes) + chKEYVAL_SEPERATOR + nMPI.ToString() + chPAIR_SEPERATOR;
	                }

	            }
	        }
	    }

	    public H263VideoResolutions(int nCIFMPI, int nQCIFMPI) {
	        m_sConfigString = "";

	        Dictionary<etSUPPORTED_RESOLUTIONS, int> defaultList = GetDefaultSupportList();


	        if (nCIFMPI >= 0) {
	            m_SupportedResMap[etSUPPORTED_RESOLUTIONS.eRES_CIF] = nCIFMPI;

	            if ( defaultList.ContainsKey(etSUPPORTED_RESOLUTIONS.eRES_CIF) &&
	                defaultList[etSUPPORTED_RESOLUTIONS.eRES_CIF] != nCIFMPI ) {

	                    m_sConfigString += sCIF_KEY + chKEYVAL_SEPERATOR + nCIFMPI + chPAIR_SEPERATOR;
	            }
	        }

	        if (nQCIFMPI >= 0) {
	            m_SupportedResMap[etSUPPORTED_RESOLUTIONS.eRES_QCIF] = nQCIFMPI;

	            if (defaultList.ContainsKey(etSUPPORTED_RESOLUTIONS.eRES_QCIF) &&
	                defaultList[etSUPPORTED_RESOLUTIONS.eRES_QCIF] != nQCIFMPI) {

	                    m_sConfigString += sQCIF_KEY + chKEYVAL_SEPERATOR + nQCIFMPI + chPAIR_SEPERATOR;
	            }
	        }
	    }

	    protected static etSUPPORTED_RESOLUTIONS KeyStringToEnum(string sKey) {

	        switch (sKey.ToUpper()) {
	            case sVGA_KEY: return etSUPPORTED_RESOLUTIONS.eRES_VGA;
	            case sCIF_KEY: return etSUPPORTED_RESOLUTIONS.eRES_CIF;
	            case sQCIF_KEY: return etSUPPORTED_RESOLUTIONS.eRES_QCIF;

	        }
	        return etSUPPORTED_RESOLUTIONS.eRES_NONE;
	    }

	    protected static string KeyEnumToString(etSUPPORTED_RESOLUTIONS eKey) {
	        switch (eKey) {
	            case etSUPPORTED_RESOLUTIONS.eRES_VGA: return sVGA_KEY;
	            case etSUPPORTED_RESOLUTIONS.eRES_CIF: return sCIF_KEY;
	            case etSUPPORTED_RESOLUTIONS.eRES_QCIF: return sQCIF_KEY;
	        }

	        return null;
	    }

	    public override string ToString() {
	        return m_sConfigString;
	    }

	    /**
	    * Determines whether the specified resolution is supported.
	    * @param resolution The resolution of the media to receive.
	    * @return <tt>true</tt> if the resolution is supported, <tt>false</tt> otherwise.
	    */
	    public bool IsSupported(etSUPPORTED_RESOLUTIONS res) {
	        int nVal;
	        bool bRes = m_SupportedResMap.TryGetValue(res, out nVal);

	        return (bRes && nVal > 0);
	    }

	    /**
	    * Determines what value for MPI for the specified resolution is supported
	    * @param resolution The resolution of the media to receive.
	    * @return MPI value.
	    */
	    public int GetSupportedMPI(etSUPPORTED_RESOLUTIONS res) {
	        int nMPI = 0;

	        if (m_SupportedResMap.ContainsKey(res)) {
	            nMPI = m_SupportedResMap[res];
	        }

	        return nMPI;
	    }

	    /**
	    * Determines the resolutions that are supported.
	    * @return A dictionary of the supported resolutions.
	    */
	    public  Dictionary<etSUPPORTED_RESOLUTIONS, int> GetSupportedResolutions() {
	        return m_SupportedResMap;
	    }

	    protected virtual Dictionary<etSUPPORTED_RESOLUTIONS, int> GetDefaultSupportList() {
	        Dictionary<etSUPPORTED_RESOLUTIONS, int> stdList = new Dictionary<etSUPPORTED_RESOLUTIONS,int>();

	        stdList[etSUPPORTED_RESOLUTIONS.eRES_CIF] = 1;
	        stdList[etSUPPORTED_RESOLUTIONS.eRES_QCIF] = 1;

	        return stdList;
	    }

	    protected virtual string GetDisabledConfigString() {
	        return "CIF=0;QCIF=0;";
	    }
	}
}
