using System.IO;
using System.Text;

using VPNPolicyTool.Engine;

namespace VPNPolicyTool.Policy
{
    /// <summary>
    /// Stores a CA Certification.
    /// </summary>
    internal class CACertInfo
    {
        private string myFormat;
        private string myData;
        private string myCertPath;
        /// <summary>
        /// Every certificate read from a file starts as a primary CA.
        /// </summary>
        private string origCAType = CommonDefinition.CA_PRIMARY_TYPE;

        /// <summary>
        /// Constructor that initializes CA certification data.
        /// </summary>
        /// <param name="format">Certificate format</param>
        /// <param name="data">Certificate data</param>
        public CACertInfo(string format, string data)
        {
            myFormat = format;
            // The format is set first because the Data setter depends on it.
            Data = data;
        }

        /// <summary>
        /// Gets or sets certification format.
        /// </summary>
        internal string Format
        {
            get { return myFormat; }
            set { myFormat = value; }
        }

        /// <summary>
        /// Gets or sets certification data.
        /// </summary>
        internal string Data
        {
            get { return myData; }
            set
            {
                myData = value;

                // If the format is binary, a corresponding file name 
                // will be found in a policy file.
                myCertPath = value;
                // For the binary format only the file name is kept for output, while the full
                // value stays in myCertPath.
                if (myFormat == CommonDefinition.CA_FORMAT_BIN)
                {
                    myData = Path.GetFileName(myCertPath);
                }

                // Assigns an empty string to the member only if the default certificate 
                // file is in use.
                if (myFormat == CommonDefinition.CA_FORMAT_BIN &&
                    myCertPath.StartsWith(CommonDefinition.CA_DEFAULT_PREFIX))
                {
                    myCertPath = "";
                }
            }
        }

        /// <summary>
        /// Gets or sets the absolute path of a certification.
        /// </summary>
        internal string CertPath
        {
            get { return myCertPath; }
            set { myCertPath = value; }
        }

        /// <summary>
        /// Gets or sets the CA type for the original iteration.
        /// </summary>
        public string CAType
        {
            get
            {
                return origCAType;
            }
            set
            {
                origCAType = value;
            }
        }

        /// <summary>
        /// Returns a string representation of this CA Certificate data.
        /// </summary>
        /// <returns>String representation of this CA Certificate data</returns>
        public override string ToString()
        {
            StringBuilder caCertInfoString = new StringBuilder();

            caCertInfoString.AppendLine(CommonDefinition.CA_FORMAT + myFormat);

            caCertInfoString.AppendLine(CommonDefinition.CA_DATA + myData);

            return caCertInfoString.ToString();
        }
    }
}
