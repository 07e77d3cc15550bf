using System.Collections.Generic;
using System.Text;
using VPNPolicyTool.Engine;
using System.Collections.Specialized;
using System.IO;

namespace VPNPolicyTool.Policy
{
    /// <summary>
    /// User certificate and private-key entries for the policy file; only one kind of certificate
    /// identity is kept at a time.
    /// </summary>
    class UserCertInfo
    {
        
        private NameValueCollection myCertParams;

        private string userCertPath;
        private string privateKeyPath;
        private string origUserCertType = CommonDefinition.USER_CERT_PRIMARY_TYPE;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserCertInfo()
        {
            myCertParams = new NameValueCollection();
        }

        /// <summary>
        /// Queries the value of the paramName within the user cert section
        /// </summary>
        /// <param name="paramName"></param>
        /// <returns></returns>
        internal string GetParameter(string paramName)
        {
            return myCertParams[paramName];
        }

        /// <summary>
        /// Sets the value of the paramName within the user cert section
        /// </summary>
        /// <param name="paramName">paramName for the value</param>
        /// <param name="value">value for the paramName</param>
        internal void SetParameter(string paramName, string value)
        {
            // Choosing certificate file data sets the binary format and removes the RFC822 and
            // subject-DN identity entries along with the key-length entry.
            if (paramName == CommonDefinition.USER_CERT_DATA)
            {
                myCertParams.Set(CommonDefinition.USER_CERT_FORMAT, CommonDefinition.USER_CERT_FORMAT_BIN);
                userCertPath = value;

                // clear userCertPath if it is the default name
                if (value == CommonDefinition.USER_CERT_DEFAULT_NAME)               // "$(UserCert)"
                {
                    userCertPath = "";
                }
                // Only the file name is written to the policy; the full path is kept apart in
                // userCertPath.
                value = Path.GetFileName(value);

                //each cert type can only use 1 of the possible cert-ids present
                // interchangeablely, so turn off all others, if there are any
                myCertParams.Remove(CommonDefinition.USER_CERT_RFC822NAME);
                myCertParams.Remove(CommonDefinition.USER_CERT_ID_AS_RFC822);
                myCertParams.Remove(CommonDefinition.USER_CERT_SUBJ_DN);
                myCertParams.Remove(CommonDefinition.PRIVATE_KEY_LENGTH);
            }
            else if (paramName == CommonDefinition.PRIVATE_KEY_DATA)
            {
                // The key format reuses the certificate binary-format value.
                myCertParams.Set(CommonDefinition.PRIVATE_KEY_FORMAT, CommonDefinition.USER_CERT_FORMAT_BIN);
                
                privateKeyPath = value;
                // clear privateKeyPath if it is the default name
                if (value == CommonDefinition.PRIVATE_KEY_DEFAULT_NAME)     // "$(PrivateKey)"
                {
                    privateKeyPath = "";
                }
                value = Path.GetFileName(value);
            }
            else if (paramName == CommonDefinition.USER_CERT_RFC822NAME)
            {
                // An RFC822 identity also turns on the ID-as-RFC822 flag and removes the
                // file-based and subject-DN entries.
                myCertParams[CommonDefinition.USER_CERT_ID_AS_RFC822] = CommonDefinition.USER_CERT_ID_AS_RFC822_YES;

                //each cert type can only use 1 of the possible cert-ids present
                // interchangeablely, so turn off all others, if there are any
                myCertParams.Remove(CommonDefinition.USER_CERT_DATA);
                myCertParams.Remove(CommonDefinition.USER_CERT_FORMAT);
                myCertParams.Remove(CommonDefinition.PRIVATE_KEY_DATA);
                myCertParams.Remove(CommonDefinition.PRIVATE_KEY_FORMAT);
                myCertParams.Remove(CommonDefinition.USER_CERT_SUBJ_DN);
            }
            else if (paramName == CommonDefinition.USER_CERT_SUBJ_DN)
            {
                //each cert type can only use 1 of the possible cert-ids present
                // interchangeablely, so turn off all others, if there are any
                myCertParams.Remove(CommonDefinition.USER_CERT_DATA);
                myCertParams.Remove(CommonDefinition.USER_CERT_FORMAT);
                myCertParams.Remove(CommonDefinition.PRIVATE_KEY_DATA);
                myCertParams.Remove(CommonDefinition.PRIVATE_KEY_FORMAT);
                myCertParams.Remove(CommonDefinition.USER_CERT_ID_AS_RFC822);
                myCertParams.Remove(CommonDefinition.USER_CERT_RFC822NAME);
            }
            else if (paramName == CommonDefinition.USER_CERT_PATH)
            {
                // Paths are held in fields and never written as policy lines, so they return
                // before the collection is updated.
                CertPath = value;
                return;
            }
            else if (paramName == CommonDefinition.PRIVATE_KEY_PATH)
            {
                KeyPath = value;
                return;
            }

            // if any other parameters are entered update, and inser to user-cert-info
            myCertParams[paramName] = value;
        }

        /// <summary>
        /// Format the userCertinfo to the policy file format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Lines come out in the order keys were first added; a key removed and set again moves
            // to the end.
            foreach (string name in myCertParams.AllKeys)
            {
                builder.AppendLine(name + myCertParams[name]);
            }
            return builder.ToString();
        }

        #region Properties
        /// <summary>
        /// Gets and sets the value of UserCertPath
        /// </summary>
        public string CertPath
        {
            get { return userCertPath; }
            set { userCertPath = value; }
        }

        /// <summary>
        /// Gets and sets the value of PrivateKey Path
        /// </summary>
        public string KeyPath
        {
            get { return privateKeyPath; }
            set { privateKeyPath = value; }
        }

        /// <summary>
        /// Gets and sets the userCert type for this client policy
        /// </summary>
        public string UserCertType
        {
            get { return origUserCertType; }
            set { origUserCertType = value; }
        }
        #endregion

        /// <summary>
        /// Removes the parameter specified and clears the parameter value
        /// </summary>
        /// <param name="paramName"></param>
        internal void RemoveParameter(string paramName)
        {
            myCertParams.Remove(paramName);
        }
    }
}
