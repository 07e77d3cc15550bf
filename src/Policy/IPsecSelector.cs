/*
 * Holds one IPsec selector as string key/value pairs and renders it as a single policy line. The
 * constructor records the selector kind under IPSEC_SEL_TYPE, callers fill the other keys through
 * SetParameter, and ToString picks a layout based on that kind. Values are read only when
 * rendering, so they can be set in any order.
 */
using System;
using System.Text;
using System.Collections.Specialized;

namespace VPNPolicyTool.Policy
{
    class IPsecSelector
    {
        
        // Actual data container
        NameValueCollection myParameters;

        internal IPsecSelector(string type)
        {

            // The kind is set here, so ToString always has a type to compare; a later SetParameter
            // with the same key replaces it.
            myParameters = new NameValueCollection();
            myParameters[Engine.CommonDefinition.IPSEC_SEL_TYPE] = type;

        }

        /// <summary>
        /// Get parameter
        /// </summary>
        /// <param name="paramName">Parameter name</param>
        /// <returns>Parameter value</returns>
        internal string GetParameter(string paramName)
        {
            // Returns null for a key that was never set.
            return myParameters[paramName];
        }

        /// <summary>
        /// Store parameter
        /// </summary>
        /// <param name="paramName">Parameter name</param>
        /// <param name="paramValue">Value to be stored</param>
        internal void SetParameter(string paramName, string paramValue)
        {
            // The indexer replaces any earlier value for the key rather than adding a second one.
            myParameters[paramName] = paramValue;
        }

        /// <summary>
        /// Kinds outside the four branches return an empty string. Unset values concatenate as
        /// empty text, so a missing gateway gives "S() }".
        /// </summary>
        public override string ToString()
        {
            
            // VPN client specific data
            string type = myParameters[Engine.CommonDefinition.IPSEC_SEL_TYPE];
            StringBuilder selString = new StringBuilder();

            // remote and local values
            if ( type == Engine.CommonDefinition.IPSEC_SEL_REM || type == Engine.CommonDefinition.IPSEC_SEL_LOC )
            {
                // With kind "remote", address A, mask M, SA S and gateway G, the output is "remote
                // A M = { S(G) }".
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_TYPE] + " ");
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_ADDR] + " ");
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_MASK] + " = { " );
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_SA] + "(");
                selString.Append( myParameters[Engine.CommonDefinition.IPSEC_SEL_GW] + ") }" );
                selString.Append(Environment.NewLine);
            }
            // manual input
            else if    ( type == Engine.CommonDefinition.IPSEC_SEL_MAN )
            {
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_CONTENT]) ;
                selString.Append(Environment.NewLine);
            }
            // Protocol and port values
            else if ( type == Engine.CommonDefinition.IPSEC_SEL_PRO_17 || type == Engine.CommonDefinition.IPSEC_SEL_PRO_6 || type == Engine.CommonDefinition.IPSEC_SEL_REM_PORT_80 || type == Engine.CommonDefinition.IPSEC_SEL_LOC_PORT_80)
            {
                // The kind text opens the line, so its description is written too, as in "protocol
                // 6 (TCP) = { S(G) }".
                selString.Append( myParameters[Engine.CommonDefinition.IPSEC_SEL_TYPE] + " = { " ); 
                selString.Append( myParameters[Engine.CommonDefinition.IPSEC_SEL_SA] + "(") ;
                selString.Append( myParameters[Engine.CommonDefinition.IPSEC_SEL_GW] + ") }") ;
                selString.Append( Environment.NewLine ); 
            }
            else if ( type == Engine.CommonDefinition.IPSEC_SEL_INB || type == Engine.CommonDefinition.IPSEC_SEL_OUTB)
            {
                // The SA and gateway values are ignored here; the line is just the kind followed
                // by empty braces.
                selString.Append(myParameters[Engine.CommonDefinition.IPSEC_SEL_TYPE] + " = { }");
                selString.Append(Environment.NewLine);
            }
            
            return selString.ToString();

        }


    }
}
