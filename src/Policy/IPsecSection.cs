using System;
using System.Text;
using System.Collections;
using VPNPolicyTool.Engine;
using System.Collections.Specialized;

namespace VPNPolicyTool.Policy
{
    public class IPsecSection
    {
        /// <summary>
        /// Static, so the numeric suffix is shared by every IPsecSection and keeps rising across
        /// policies; two sections never hand out the same SA name.
        /// </summary>
        private static int myIPsecSAIndex = 1;
        private ArrayList myIPsecSAs;
        private ArrayList myIPsecSelectors;
        private NameValueCollection myIPsecParameters;

        public IPsecSection()
        {
            myIPsecParameters = new NameValueCollection();
            myIPsecParameters.Add(CommonDefinition.IPSEC_HEADER, "");
            myIPsecSAs = new ArrayList();
            myIPsecSelectors = new ArrayList();
        }
      
        /// <summary>
        /// creates an ipsec SAs, which is distinguished by names
        /// </summary>
        /// <returns>SA name</returns>
        internal string CreateIPsecSA(string name)
        {
            // Spaces become underscores, then a counter suffix is added, so "My Tunnel" gives
            // "My_Tunnel_1" and then "My_Tunnel_2" for a second call with the same input.
            name= name.Replace(" ", "_");
            string saName = name + "_" + myIPsecSAIndex++;
            myIPsecSAs.Add(new IPsecSA(saName));
            return saName;
        }

        /// <summary>
        /// modify ipsec SA specified by index
        /// </summary>
        /// <param name="name"></param>
        /// <param name="encAlg"></param>
        /// <param name="authAlg"></param>
        /// <param name="index"></param>
        internal void ModifyIPsecSA(string name, string encAlg, string authAlg, int index)
        {
            // An index at or past the end is ignored without error; the name argument is not used
            // to find the SA.
            if (myIPsecSAs.Count > index)
            {
                IPsecSA ipsecsa = (IPsecSA)myIPsecSAs[index];
                ipsecsa.SetParameter(CommonDefinition.IPSEC_AUTH_ALG, authAlg);
                ipsecsa.SetParameter(CommonDefinition.IPSEC_ENC_ALG, encAlg);
                myIPsecSAs[index] = ipsecsa;
            }
        }
        /// <summary>
        /// returns ipsec sa specified by the name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        internal IPsecSA GetIPsecSA(string name)
        {
            foreach (IPsecSA sa in myIPsecSAs)
            {
                // The first SA whose name matches exactly is returned; null is returned when none
                // matches.
                if (sa.Name == name)
                {
                    return sa;
                }
            }
            return null;
        }

        #region Properties
        /// <summary>
        /// gets all ipsecsas
        /// </summary>
        public ArrayList IPsecSAs
        {
            get { return myIPsecSAs; }
        }

        public ArrayList IPsecSelectors
        {
            get { return myIPsecSelectors; }
        }


        #endregion
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            
            // add ipsecsa parameters
            foreach (string name in myIPsecParameters)
            {
                builder.AppendLine(name + myIPsecParameters[name]);
            }
            //add ipsec SAs
            foreach (IPsecSA info in myIPsecSAs)
            {
                builder.Append(info.ReturnStringFormat());
            }

            // add 1 empty line between ipsecsa section and selector  section
            builder.Append(Environment.NewLine);
            //add ipsec selectors
            foreach (IPsecSelector selector in myIPsecSelectors)
            {
                builder.Append(selector.ToString());
            }
            return builder.ToString();
        }

        /// <summary>
        /// remove all ipsec selectors in ipsecSection
        /// </summary>
        internal void RemoveSelectors()
        {
            myIPsecSelectors.Clear();
        }
    }

}
