using System;
using System.Collections.Generic;
using System.Text;
using VPNPolicyTool.Engine;
using System.Collections;
using System.Collections.Specialized;

namespace VPNPolicyTool.Policy
{
    public class IKESection
    {
        private NameValueCollection myIKEParameters;
        private ArrayList myIKEProposals;

        #region Constructor
        /// <summary>
        /// A default proposal exists from the start, so a new section already has one proposal.
        /// </summary>
        public IKESection()
        {
            myIKEProposals = new ArrayList();
            myIKEProposals.Add(new IKEProposal());

            myIKEParameters = new NameValueCollection();
            // The address, version and mode keys are added first with empty values so they come
            // first in the output.
            SetIKEParameter(CommonDefinition.IKE_ADDR, "");
            SetIKEParameter(CommonDefinition.IKE_VERSION, "");
            SetIKEParameter(CommonDefinition.IKE_MODE, "");
        }
        #endregion

        #region IKE Parameter settings

        /// <summary>
        /// Gets the IKE paremeter that is the name specified
        /// </summary>
        /// <param name="name"></param>
        /// <returns>returns the value associated to the name</returns>
        public string GetIKEParameter(string name)
        {
            return myIKEParameters.Get(name);
        }

        /// <summary>
        /// Sets the IKE paremeter that is the name specified
        /// </summary>
        /// <param name="name">name of the parameter</param>
        /// <param name="value">value for the parameter </param>
        public void SetIKEParameter(string name, string value)
        {
            // if rekey is set, it cannot be below 70%
            if (name == CommonDefinition.IKE_REKEY_THRESHOLD)
            {
                if (Int32.Parse(value) < 70 && (Int32.Parse(value) != 0))
                    value = "70";
            }
                   
            myIKEParameters.Set(name, value);
        }

        /// <summary>
        /// Creates a new ike proposal with the supplied parameters
        /// </summary>
        /// <param name="parameters">4 element array</param>
        public void AddNewProposal(params string[] parameters)
        {
            // The parameters are passed unchanged to IKEProposal; the summary expects four
            // elements.
            myIKEProposals.Add(new IKEProposal(parameters));
        }

 
        /// <summary>
        /// returns parameters
        /// </summary>
        /// <returns></returns>
        public NameValueCollection GetIKEParameters()
        {
            return myIKEParameters;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the list of IKE proposals.
        /// </summary>
        public ArrayList IKEProposals
        {
            get { return myIKEProposals; }
        }

        #endregion

        /// <summary>
        /// Remove all ike proposals
        /// </summary>
        public void RemoveAllProposals()
        { 
          myIKEProposals.Clear();
        }

        
        #region private methods
        internal string GetIKEProposalParameter(string paramName, int index)
        {
            string paramValue = "";
            // if the index is correct, get proposal corresponding to the index
            if (index < myIKEProposals.Count)
            {
                IKEProposal proposal = (IKEProposal)myIKEProposals[index];
                paramValue = proposal.GetParameter(paramName);
            }

            return paramValue;
        }

        internal void RemoveIKEParameter(string paramName)
        {
            myIKEParameters.Remove(paramName);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // set the ike-proposals parameter according to the proposals entered
            RemoveIKEParameter(CommonDefinition.IKE_PROPOSALS);
            SetIKEParameter(CommonDefinition.IKE_PROPOSALS, myIKEProposals.Count.ToString());

            // add ike parameters
            builder.AppendLine(Environment.NewLine + CommonDefinition.IKE_HEADER);
            string parameterValue = "";
            foreach (string name in myIKEParameters.AllKeys)
            {
                parameterValue = myIKEParameters[name];
                if (name == CommonDefinition.IKE_ADDR)
                {
                    // The address is written followed by the fixed address mask.
                    parameterValue = myIKEParameters[name] + " " + CommonDefinition.IKE_ADDR_MASK;
                }
                else if (name == CommonDefinition.IKE_PRESHARED_KEY)
                {
                    // The pre-shared key is written with its length in front; a 6-character key
                    // "secret" gives "6 secret".
                    parameterValue = myIKEParameters[name].Length + " " + myIKEParameters[name];
                }
                builder.AppendLine(name + parameterValue);
            }

            // add ike proposals
            foreach (IKEProposal info in myIKEProposals)
            {
                builder.Append(info.ToString());
            }

            return builder.ToString();
        }
        #endregion
    }
}
