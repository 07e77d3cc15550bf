using System.Collections.Specialized;
using System.Text;

using VPNPolicyTool.Engine;

namespace VPNPolicyTool.Policy
{
    /// <summary>
    /// Handles IKE Proposal data.
    /// </summary>
    public class IKEProposal
    {
        /// <summary>
        /// Keys are the full definition strings with their trailing separator; ToString writes key
        /// and value side by side, so the key text is part of each output line.
        /// </summary>
        private NameValueCollection myProposalAttributes;

        /// <summary>
        /// Constructor initializes default values for an IKE proposal.
        /// </summary>
        public IKEProposal()
        {
            // New proposals carry no authentication method; ToString writes that line only when
            // the key exists.
            myProposalAttributes = new NameValueCollection();

            myProposalAttributes.Add(CommonDefinition.IKE_ENC_ALG, CommonDefinition.IKE_AES128);
            myProposalAttributes.Add(CommonDefinition.IKE_HASH_ALG, CommonDefinition.IKE_SHA1);
            myProposalAttributes.Add(CommonDefinition.IKE_GROUP_DESCRIPTION, CommonDefinition.IKE_MODP_1024);
            myProposalAttributes.Add(CommonDefinition.IKE_GROUP_TYPE, CommonDefinition.IKE_DEFAULT_GROUP_TYPE);
            myProposalAttributes.Add(CommonDefinition.IKE_LIFETIME_KBYTES, CommonDefinition.IKE_DEFAULT_LIFETIME_KBYTES);
            myProposalAttributes.Add(CommonDefinition.IKE_LIFETIME_SECONDS, CommonDefinition.IKE_DEFAULT_LIFETIME_SECONDS);
            myProposalAttributes.Add(CommonDefinition.IKE_PRF, CommonDefinition.IKE_NONE);
        }

        /// <summary>
        /// Constructor initializes an IKE proposal with given values.
        /// </summary>
        /// <param name="values">[element 0] - authentication algorithm
        ///                      [element 1] - hash algorithm 
        ///                      [element 2] - encryption algorithm
        ///                      [element 3] - oakley group
        /// </param>
        public IKEProposal(params string[] values)
        {
            // With a null array or a length other than four the collection stays null, and any
            // later Get, Set or ToString call on this object will throw.
            if (values == null || values.Length != 4) return;

            myProposalAttributes = new NameValueCollection();

            // Values are taken by position: element 2 is encryption, 0 authentication, 1 hash, 3
            // the group; the added order sets the key order ToString follows.
            myProposalAttributes.Add(CommonDefinition.IKE_ENC_ALG, values[2]);
            myProposalAttributes.Add(CommonDefinition.IKE_AUTH_METHOD, values[0]);
            myProposalAttributes.Add(CommonDefinition.IKE_HASH_ALG, values[1]);
            myProposalAttributes.Add(CommonDefinition.IKE_GROUP_DESCRIPTION, values[3]);
            myProposalAttributes.Add(CommonDefinition.IKE_GROUP_TYPE, CommonDefinition.IKE_DEFAULT_GROUP_TYPE);
            myProposalAttributes.Add(CommonDefinition.IKE_LIFETIME_KBYTES, CommonDefinition.IKE_DEFAULT_LIFETIME_KBYTES);
            myProposalAttributes.Add(CommonDefinition.IKE_LIFETIME_SECONDS, CommonDefinition.IKE_DEFAULT_LIFETIME_SECONDS);
            myProposalAttributes.Add(CommonDefinition.IKE_PRF, CommonDefinition.IKE_NONE);
        }

        //----Public and Internal Methods

        /// <summary>
        /// Returns a parameter value.
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <returns>Parameter value</returns>
        public string GetParameter(string name)
        {
            return myProposalAttributes.Get(name);
        }

        /// <summary>
        /// Sets a parameter value.
        /// </summary>
        /// <param name="name">Parameter name</param>
        /// <param name="value">Parameter value</param>
        public void SetParameter(string name, string value)
        {
            // Set replaces an existing value or adds the key at the end, so a name not yet present
            // changes the written order.
            myProposalAttributes.Set(name, value);
        }

        /// <summary>
        /// Removes a proposal parameter.
        /// </summary>
        /// <param name="parameter">Parameter name</param>
        internal void RemoveParameter(string parameter)
        {
            myProposalAttributes.Remove(parameter);
        }

        //----Overridden Methods

        /// <summary>
        /// Returns a string representation of this IKEProposal.
        /// </summary>
        /// <returns>A string representation of this IKEProposal</returns>
        public override string ToString()
        {
            StringBuilder ikeProposalString = new StringBuilder();
            // The encryption algorithm is always written first, followed by the authentication
            // method when it exists, and then every other attribute in insertion order.
            ikeProposalString.AppendLine(CommonDefinition.IKE_ENC_ALG +
                myProposalAttributes[CommonDefinition.IKE_ENC_ALG]);
            if (myProposalAttributes.Get(CommonDefinition.IKE_AUTH_METHOD) != null)
            {
                ikeProposalString.AppendLine(CommonDefinition.IKE_AUTH_METHOD +
                    myProposalAttributes[CommonDefinition.IKE_AUTH_METHOD]);
            }
            foreach (string key in myProposalAttributes.AllKeys)
            {
                // Skipped here because both were already written above.
                if (key == CommonDefinition.IKE_ENC_ALG || 
                    key == CommonDefinition.IKE_AUTH_METHOD) continue;
                ikeProposalString.AppendLine(key + myProposalAttributes[key]);
            }
            return ikeProposalString.ToString();
        }
    }
}
