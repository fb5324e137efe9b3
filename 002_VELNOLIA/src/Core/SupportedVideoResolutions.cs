/*
 * Base for codec resolution capabilities: it fixes the ';' and '=' separators and splits a config
 * string into ordered key/value pairs, which subclasses interpret and must render back through
 * their own ToString.
 */
using System;
using System.Collections.Generic;

namespace VELNOLIA.Core
{

	public abstract class SupportedVideoResolutions {
	    public static Char chPAIR_SEPERATOR = ';';
	    public static Char chKEYVAL_SEPERATOR = '=';
	    public abstract override string ToString();

	    protected internal List<KeyValuePair<string, string>> ParseConfigString(string configString ) {
	        List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
	        string[] keyValuePairs = configString.Split(chPAIR_SEPERATOR);
	        foreach( string pair in keyValuePairs ) {
	            // At most two parts, so "a=b=c" yields key "a" and value "b=c"; an empty piece,
	            // such as the one after a trailing ';', gives no parts and is skipped below.
	            string[] keyValue = pair.Split(new char[] { chKEYVAL_SEPERATOR }, 2, StringSplitOptions.RemoveEmptyEntries);
	            if (keyValue.Length == 0 || keyValue.Length > 2 ) {
	                continue;
	            }

	            string key = keyValue[0].Trim();
	            if (key.Length == 0) {
	                // If key is empty just ignore
	                continue;
	            }

	            // A key without '=' or with a blank value gets null, so "CIF=2; QCIF" gives (CIF,
	            // 2) then (QCIF, null).
	            string val = "";
	            if (keyValue.Length == 2 ) {
	                val = keyValue[1].Trim();
	                if (val.Length == 0 ) {
	                    val = null;
	                }
	            }
	            else {
	                val = null;
	            }

	            list.Add(new KeyValuePair<string, string>(key, val));
	        }

	        return (list);
	    }

	}
}
