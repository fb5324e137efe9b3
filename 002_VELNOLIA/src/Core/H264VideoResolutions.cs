/*
 * Describes an H.264 receive capability as a single level plus an MPI value, built either from a
 * semicolon-separated config string or directly from a level. The level enum's declaration order
 * doubles as a ranking: IsSupported compares ordinals, so a level later in the list covers every
 * earlier one. ToString writes back only the level, never the MPI, in the same key=value syntax
 * the string constructor reads.
 */
using System;
using System.Collections.Generic;

namespace VELNOLIA.Core
{
	public class H264VideoResolutions : SupportedVideoResolutions
	{
	    /// <summary>
	    /// Order matters: IsSupported treats a later member as a higher level, so inserting or
	    /// reordering members changes which levels count as supported.
	    /// </summary>
	    new public enum etSUPPORTED_LEVEL { eLEVEL_NONE, eLEVEL_10, eLEVEL_11, eLEVEL_12, eLEVEL_12A, eLEVEL_13, eLEVEL_13VGA, eLEVEL_13VGA30, eLEVEL_13SD }

	    protected const string sLEVEL_KEY = "LEVEL";
	    protected const string s13HD = "1.3HD";
	    protected const string s13SD = "1.3SD";
	    protected const string s13VGA30 = "1.3VGA30";
	    protected const string s13VGA = "1.3VGA";
	    protected const string s13 = "1.3";
	    protected const string s12A = "1.2A";
	    protected const string s12 = "1.2";
	    protected const string s11 = "1.1";
	    protected const string s10 = "1.0";

	    protected const string sMPI_KEY = "MPI";

	    /// <summary>
	    /// Defaults that stay in effect when the config string names no LEVEL or MPI key.
	    /// </summary>
	    protected etSUPPORTED_LEVEL m_eSupportedLevel = etSUPPORTED_LEVEL.eLEVEL_13VGA30;
	    protected int m_nMPI = 1;

	    public H264VideoResolutions(string configString) {
	        List<KeyValuePair<string, string>> resList = ParseConfigString(configString);

	        foreach( KeyValuePair<string, string> resPair in resList ) {
	            // Keys match case-insensitively, unknown keys are ignored and a repeated key keeps
	            // its last value. A missing, non-numeric or out-of-range MPI value makes int.Parse
	            // throw out of the constructor.
	            switch( resPair.Key.ToUpper() ) {
	                case sLEVEL_KEY:
	                    m_eSupportedLevel = ValueStringToEnum(resPair.Value);
	                    break;

	                case sMPI_KEY:
	                    m_nMPI = int.Parse(resPair.Value);
	                    break;
	            }
	        }

	    }


	    public H264VideoResolutions(etSUPPORTED_LEVEL level) {
	        m_eSupportedLevel = level;
	    }

	    public static etSUPPORTED_LEVEL ValueStringToEnum(string sValue) {
	        if (sValue != null) {
	            // Values are upper-cased first, so "1.3vga" matches; anything unmatched, including
	            // "1.3HD", falls through to eLEVEL_NONE.
	            switch (sValue.ToUpper()) {
	                case s13SD: return etSUPPORTED_LEVEL.eLEVEL_13SD;
	                case s13VGA30: return etSUPPORTED_LEVEL.eLEVEL_13VGA30;
	                case s13VGA: return etSUPPORTED_LEVEL.eLEVEL_13VGA;
	                case s13: return etSUPPORTED_LEVEL.eLEVEL_13;
	                case s12A: return etSUPPORTED_LEVEL.eLEVEL_12A;
	                case s12: return etSUPPORTED_LEVEL.eLEVEL_12;
	                case s11: return etSUPPORTED_LEVEL.eLEVEL_11;
	                case s10: return etSUPPORTED_LEVEL.eLEVEL_10;
	            }
	        }

	        return etSUPPORTED_LEVEL.eLEVEL_NONE;
	    }


	    public static string ValueEnumToString(etSUPPORTED_LEVEL eValue) {
	        switch (eValue ) {
	                case etSUPPORTED_LEVEL.eLEVEL_13SD: return s13SD;
	                case etSUPPORTED_LEVEL.eLEVEL_13VGA30: return s13VGA30;
	                case etSUPPORTED_LEVEL.eLEVEL_13VGA: return s13VGA;
	                case etSUPPORTED_LEVEL.eLEVEL_13: return s13;
	                case etSUPPORTED_LEVEL.eLEVEL_12A: return s12A;
	                case etSUPPORTED_LEVEL.eLEVEL_12: return s12;
	                case etSUPPORTED_LEVEL.eLEVEL_11: return s11;
	                case etSUPPORTED_LEVEL.eLEVEL_10: return s10;
	        }


	        return null;
	    }

	    /**
	    * Returns whether specified level is supported.
	    * @param level The level to check.
	    * @return <tt>true</tt> if level is supported, <tt>false</tt> otherwise.
	    */
	    public bool IsSupported( etSUPPORTED_LEVEL level ) {
	        // Ordinal comparison: with the default eLEVEL_13VGA30, eLEVEL_12A is supported but
	        // eLEVEL_13SD is not.
	        if (m_eSupportedLevel >= level ) {
	            return true;
	        }

	        return false;
	    }

	    /*
	    * Returns the supported level from the structure
	    * @return The supported level.
	    */
	    public etSUPPORTED_LEVEL GetSupportedLevel() {
	        return m_eSupportedLevel;
	    }

	    // Gets the frame rate in frames per second
	    public int GetFrameRate() {
	        if (m_nMPI > 0) {
	            // Integer division from a 30 fps base: MPI 1 gives 30, 2 gives 15, 4 gives 7; zero
	            // or negative MPI falls back to 30.
	            return (30/m_nMPI);
	        }

	        return 30;
	    }


	    /*
	    * Outputs a string representation of this object.
	    * @return The object.
	    */
	    public override string ToString() {
	        // For eLEVEL_NONE the lookup returns null, which concatenates as empty, giving
	        // "LEVEL=".
	        return sLEVEL_KEY + chKEYVAL_SEPERATOR + ValueEnumToString(m_eSupportedLevel);
	    }
	}
}
