using System;
using System.Collections.Specialized;
using System.Text;
using VPNPolicyTool.Engine;

namespace VPNPolicyTool.Policy
{ 
    // All info is in a NameValueCollection because there is no validation for ALL the .pin parameters yet, so we need to read and save every parameter
    public class PolicyInfo
    {
        /// <summary>
        /// Keys keep insertion order, which fixes the order of lines in the .pin output. Unknown
        /// keys read from a file are kept, not dropped.
        /// </summary>
        private NameValueCollection myInfoParameters;

        public PolicyInfo()
        {
            myInfoParameters = new NameValueCollection();
            myInfoParameters.Add(CommonDefinition.INFO_POLICYNAME, "");
            // A new policy starts at version "1.0"; the other defaults are empty.
            myInfoParameters.Add(CommonDefinition.INFO_POLICYVERSION, "1.0");
            myInfoParameters.Add(CommonDefinition.INFO_POLICYDESCRIPTION, "");
            myInfoParameters.Add(CommonDefinition.INFO_POLICYISSUER, "");
            myInfoParameters.Add(CommonDefinition.INFO_POLICYCONTACT, "");
        }

        public void SetInfoParameter(string name, string value)
        {
            // The indexer replaces any existing value and adds new names at the end.
            myInfoParameters[name] = value;
        }

        public string GetInfoParameter(string name)
        {
            return myInfoParameters[name];
        }

        public NameValueCollection InfoParameters
        {
            get { return myInfoParameters; }
        }

        // the content of the .pin file 
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (string s in myInfoParameters.AllKeys)
            {
                // Each parameter is written as its name on one line and its value on the next.
                // Values added twice under the same key are joined with commas.
                sb.AppendLine( s + Environment.NewLine + myInfoParameters[s]);
            }
            return sb.ToString();
        }

    }
}
