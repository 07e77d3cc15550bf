using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using VPNPolicyTool.Engine;

namespace VPNPolicyTool.Policy
{
    /// <summary>
    /// One IPsec SA written as "name value" lines; the key order in the constructor becomes the
    /// line order in the file.
    /// </summary>
    internal class IPsecSA
    {
        
        private NameValueCollection myIPsecSAParameters;
        private string myName;

        internal IPsecSA(string name)
        {
            myName = name;
            // The name line holds the SA name with the IPSEC_NAME_POST suffix under the SA header
            // key.
            string nameEntry = name + CommonDefinition.IPSEC_NAME_POST;
            myIPsecSAParameters = new NameValueCollection();
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_SA_HEADER, nameEntry);
            // Entries with empty values, such as ESP and the source spec, still write a line
            // holding only the key.
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_ESP, "");
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_ENC_ALG, CommonDefinition.IPSEC_AES);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_MAX_ENC_BITS, CommonDefinition.IPSEC_AES128);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_AUTH_ALG, CommonDefinition.IPSEC_SHA1);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_REMOTE_ID, CommonDefinition.IPSEC_NULL_ADDR);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_SRC_SPEC, "");
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_HARD_LT_BY, CommonDefinition.IPSEC_DEFAULT_LT_BYTES);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_HARD_LT_ADD, CommonDefinition.IPSEC_DEFAULT_H_TIME);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_HARD_LT_USE, CommonDefinition.IPSEC_DEFAULT_H_TIME);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_SOFT_LT_BY, CommonDefinition.IPSEC_DEFAULT_LT_BYTES);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_SOFT_LT_ADD, CommonDefinition.IPSEC_DEFAULT_S_TIME);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_SOFT_LT_USE, CommonDefinition.IPSEC_DEFAULT_S_TIME);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_REPLAY_WIN_LEN, CommonDefinition.IPSEC_DEFAULT_REPLAY_WIN_LEN);
            // Tail entry that closes the SA block; it must stay the last line.
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_TAIL, "");
        }

        /// <summary>
        /// queries the value of the paramName within the ipsecSA
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal string GetParameter(string name)
        {
            return myIPsecSAParameters[name];
        }

        /// <summary>
        /// Setting a key that is not present adds it after the tail, which is why
        /// ReturnStringFormat moves the tail back to the end.
        /// </summary>
        internal void SetParameter(string name, string value)
        {
            myIPsecSAParameters[name] = value;
        }

        /// <summary>
        /// removes the paramName specified
        /// </summary>
        /// <param name="name"></param>
        internal void RemoveParameter(string name)
        {
            myIPsecSAParameters.Remove(name);
        }

        #region Properties
        /// <summary>
        /// gets the Name of this IPsecSA  
        /// </summary>
        internal string Name
        {
            get { return myName; }
        }
        #endregion

        /// <summary>
        /// for the name-value pairs of the ipsecsa
        /// </summary>
        /// <returns>returns the string format that is suitable for the policy file</returns>
        internal string ReturnStringFormat()
        {
            // move the dummy tail entry to the end
            myIPsecSAParameters.Remove(CommonDefinition.IPSEC_TAIL);
            myIPsecSAParameters.Add(CommonDefinition.IPSEC_TAIL, "");

            StringBuilder builder = new StringBuilder();

            // create a string format for the ipsec sa string that works with the policy file
            foreach (string key in myIPsecSAParameters.AllKeys)
            {
                // An empty max-key-bits value drops the whole line rather than writing the key
                // with no value.
                if (key == CommonDefinition.IPSEC_MAX_ENC_BITS && myIPsecSAParameters[key].Length == 0)
                    continue;

                builder.AppendLine(key + myIPsecSAParameters[key]);
            }

            // AppendLine of a newline writes two line breaks, leaving a blank line between SA
            // blocks.
            builder.AppendLine(Environment.NewLine);
            
            return builder.ToString();
        }

        /// <summary>
        /// remove all parameters of the ipsec and assign the dummy entry
        /// </summary>
        internal void RemoveParameters()
        {
            // close the current ipsecsa
            string nameEntry = myIPsecSAParameters[CommonDefinition.IPSEC_SA_HEADER];
            myIPsecSAParameters.Clear();
            myIPsecSAParameters[CommonDefinition.IPSEC_SA_HEADER] = nameEntry;
        }
    }
}
