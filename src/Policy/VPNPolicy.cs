using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Text;

using VPNPolicyTool.Engine;

namespace VPNPolicyTool.Policy
{
    /// <summary>
    /// Contains all VPN policy sections.
    /// </summary>
    public class VPNPolicy
    {
        private NameValueCollection myPolicyParameters;
        private IKESection myIKESection;
        private PolicyInfo myPolicyInfo;
        private IPsecSection myIPsecSection;
        private ArrayList myCACertInfos;
        private ArrayList myUserCertInfos;
        private string myPKCS12FilePath;
        private string myVPCFilePath;

        public VPNPolicy()
        {
            myPolicyParameters = new NameValueCollection();
            myPolicyParameters.Add(CommonDefinition.POLICY_SEC_FILE_VER,
                CommonDefinition.POLICY_SEC_FILE_VER_DEFAULT);
            myPolicyParameters.Add(CommonDefinition.POLICY_INFO, "");
            myIKESection = new IKESection();
            myPolicyInfo = new PolicyInfo();
            myIPsecSection = new IPsecSection();
            myCACertInfos = new ArrayList();
            myUserCertInfos = new ArrayList();
            myPKCS12FilePath = "";
            myVPCFilePath = "";

            // Building a policy resets the shared CA counter and the intermediate CA list, so only
            // one policy's certificate state is held at a time.
            CertManager.myCAIndex = 1;
            CertManager.ClearICAs();
        }

        /// <summary>
        /// Reads a policy file and fills in VPN policy and info data.
        /// </summary>
        /// <param name="policyStream">the input policy file stream</param>
        public void ReadPolicyFile(Stream policyStream)
        {
            using (StreamReader sr = new StreamReader(policyStream))
            {
                // Sections must appear in this order: info, IPsec, the optional IKE header, IKE
                // parameters, then optional CA and user cert sections; a missing required header
                // throws.
                IgnoreLines(sr, CommonDefinition.POLICY_INFO, true, CommonDefinition.FIELD_MISSING);

                PolicyName = ReadLine(sr, true, CommonDefinition.POLICY_INFO + CommonDefinition.FIELD_INVALID);

                IgnoreLines(sr, CommonDefinition.IPSEC_HEADER, true, CommonDefinition.FIELD_MISSING);

                string[] parameter = null;
                ReadIPsecSAs(sr, ref parameter);

                ReadIPsecSelectors(sr, ref parameter);

                //This is an optional field.
                if (parameter[0] != CommonDefinition.IKE_HEADER)
                {
                    IgnoreLines(sr, CommonDefinition.IKE_HEADER, true, CommonDefinition.FIELD_MISSING);
                }

                ReadIKEParameters(sr, ref parameter);

                // A null parameter means the file ended after the IKE proposals, so the
                // certificate sections are absent.
                if (parameter == null) return;

                if (parameter[0] == CommonDefinition.CA.Trim())
                {
                    ReadCACerts(sr, ref parameter);
                }

                if (parameter == null) return;

                if (parameter[0] == CommonDefinition.USER_CERT.Trim())
                {
                    ReadUserCerts(sr, ref parameter);
                }
            }
        }

        /// <summary>
        /// Reads user certificates section.
        /// </summary>
        /// <param name="sr">File stream reader</param>
        /// <param name="parameter">User cert parameter that is read from a policy file</param>
        private void ReadUserCerts(StreamReader sr, ref string[] parameter)
        {
            parameter = ReadParameter(sr, true, CommonDefinition.USER_CERT + CommonDefinition.FIELD_INVALID);

            UserCertInfo userCertInfo = new UserCertInfo();
            while (parameter != null)
            {
                string rule = parameter[0];
                // Words after the rule name are joined back with single spaces, so a value like "a
                // b" comes back as "a b".
                if (parameter.Length > 1)
                {
                    string setting = "";
                    for (int index = 1; index < parameter.Length; ++index)
                    {
                        setting += parameter[index] + " ";
                    }
                    // Every key written here overwrites the same single UserCertInfo, and only one
                    // entry is ever added to the list.
                    userCertInfo.SetParameter("  " + rule + " ", setting.Trim());
                }
                else
                {
                    userCertInfo.SetParameter("  " + rule + " ", "");
                }
                parameter = ReadParameter(sr, false, "");
            }
            myUserCertInfos.Add(userCertInfo);
        }

        /// <summary>
        /// Reads CA certificates section.
        /// </summary>
        /// <param name="sr">File stream reader</param>
        /// <param name="parameter">CA certs parameter that is read from a policy file</param>
        private void ReadCACerts(StreamReader sr, ref string[] parameter)
        {
            string[] secondLine;
            string[] firstLine = ReadParameter(sr, true, CommonDefinition.CA + CommonDefinition.FIELD_INVALID);
            // CA entries come in line pairs, format then data, until the user cert header or end
            // of file.
            while (firstLine != null && firstLine[0] != CommonDefinition.USER_CERT.Trim())
            {
                secondLine = ReadParameter(sr, true, CommonDefinition.CA + CommonDefinition.FIELD_INVALID);
                // The format line must be exactly two words, and the data line must start with the
                // data keyword; anything else rejects the whole file.
                if (firstLine[0] != CommonDefinition.CA_FORMAT.Trim() || firstLine.Length != 2 ||
                    secondLine[0] != CommonDefinition.CA_DATA.Trim())
                        throw new Exception(CommonDefinition.FIELD_INVALID + CommonDefinition.CA);
                if (secondLine.Length > 1)
                {
                    string newData = "";
                    for (int index = 1; index < secondLine.Length; ++index)
                    {
                        newData += secondLine[index] + " ";
                    }
                    myCACertInfos.Add(new CACertInfo(firstLine[1], newData.Trim()));
                }
                else
                {
                    myCACertInfos.Add(new CACertInfo(firstLine[1], ""));
                }

                firstLine = ReadParameter(sr, false, "");
            }
            // Returns the line that ended the loop (user cert header or null) so the caller can
            // decide what to read next.
            parameter = firstLine;
        }

        /// <summary>
        /// Reads IKE Parameters section.
        /// </summary>
        /// <param name="sr">File stream reader</param>
        /// <param name="parameter">IKE Section parameter that is read from a policy file</param>
        private void ReadIKEParameters(StreamReader sr, ref string[] parameter)
        {
            parameter = ReadParameter(sr, true, CommonDefinition.IKE_HEADER + CommonDefinition.FIELD_INVALID);

            // Plain IKE parameters run up to the proposals header; reaching the end of file first
            // throws.
            while (parameter[0] != CommonDefinition.IKE_PROPOSALS.Trim())
            {
                if (parameter.Length == 1)
                {
                    myIKESection.SetIKEParameter(parameter[0] + " ", "");
                }
                else if (parameter[0] == CommonDefinition.IKE_PRESHARED_KEY.Trim() &&
                         parameter.Length > 2)
                {
                    myIKESection.SetIKEParameter(parameter[0] + " ", parameter[2]);
                }
                else
                {
                    myIKESection.SetIKEParameter(parameter[0] + " ", parameter[1]);
                }
                parameter = ReadParameter(sr, true, CommonDefinition.IKE_HEADER + CommonDefinition.FIELD_INVALID);
            }

            // Proposals from the file replace the defaults in the section.
            myIKESection.RemoveAllProposals();

            parameter = ReadParameter(sr, true, CommonDefinition.IKE_PROPOSALS + CommonDefinition.FIELD_INVALID);

            while (parameter != null && parameter[0] != CommonDefinition.CA.Trim() &&
                   parameter[0] != CommonDefinition.USER_CERT.Trim())
            {
                IKEProposal ikeProposal = new IKEProposal();
                // Each proposal starts from default values and ends at its PRF line; attributes
                // without a value keep their defaults.
                while (true)
                {
                    if (parameter.Length > 1)
                    {
                        ikeProposal.SetParameter(parameter[0] + " ", parameter[1]);
                    }
                    if (parameter[0] == CommonDefinition.IKE_PRF.Trim())
                    {
                        myIKESection.IKEProposals.Add(ikeProposal);
                        break;
                    }
                    parameter = ReadParameter(sr, true, CommonDefinition.FIELD_INVALID + CommonDefinition.IKE_PROPOSALS);
                }
                parameter = ReadParameter(sr, false, "");
            }
        }

        /// <summary>
        /// Reads IPsec Selectors section.
        /// </summary>
        /// <param name="sr">File stream reader</param>
        /// <param name="parameter">IPsec Selectors parameter that is read from a policy file</param>
        private void ReadIPsecSelectors(StreamReader sr, ref string[] parameter)
        {
            myIPsecSection.RemoveSelectors();

            IPsecSelector ipsecSelector = null;
            // A selector line that cannot be parsed becomes a manual selector holding the raw
            // words, so unknown syntax is kept rather than rejected.
            while (parameter[0] != CommonDefinition.IKE_HEADER.Trim() &&
                   parameter[0] != CommonDefinition.KEYS_HEADER.Trim())
            {
                if ((parameter[0] == CommonDefinition.IPSEC_SEL_REM.Trim() ||
                    parameter[0] == CommonDefinition.IPSEC_SEL_LOC.Trim()) && parameter.Length == 7 &&
                    parameter[5].Contains("("))
                {
                    if (parameter[0] == CommonDefinition.IPSEC_SEL_REM.Trim())
                    {
                        ipsecSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_REM);
                    }
                    else
                    {
                        ipsecSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_LOC);
                    }
                    
                    string tmpSa = parameter[5].Substring(0, parameter[5].IndexOf("("));
                    string tmpGw = parameter[5].Substring(parameter[5].IndexOf("(") + 1,
                        parameter[5].Length - parameter[5].IndexOf("(") - 2);

                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_ADDR, parameter[1]);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_MASK, parameter[2]);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_SA, tmpSa);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_GW, tmpGw);
                }
                else if (parameter[0] == CommonDefinition.IPSEC_SEL_REM_PORT &&
                        parameter.Length == 6 && parameter[4].Contains("("))
                {
                    ipsecSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_REM_PORT);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_PORT, parameter[1]);
                    string sa = parameter[4].Substring(0, parameter[4].IndexOf("("));
                    string gw = parameter[4].Substring(parameter[4].IndexOf("(") + 1,
                        parameter[4].Length - parameter[4].IndexOf("(") - 2);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_SA, sa);
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_GW, gw);
                }
                else
                {
                    ipsecSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_MAN);
                    string content = "";
                    foreach (string term in parameter)
                    {
                        // Words are rejoined with a trailing space after each, including the last
                        // one.
                        content += term + " ";
                    }
                    ipsecSelector.SetParameter(CommonDefinition.IPSEC_SEL_CONTENT, content);
                }

                myIPsecSection.IPsecSelectors.Add(ipsecSelector);

                parameter = ReadParameter(sr, true, CommonDefinition.IKE_HEADER + CommonDefinition.FIELD_MISSING);
            }
        }

        /// <summary>
        /// Reads IPsec SAs section.
        /// </summary>
        /// <param name="sr">File stream reader</param>
        /// <param name="parameter">IPsec SAs parameter that is read from a policy file</param>
        private void ReadIPsecSAs(StreamReader sr, ref string[] parameter)
        {
            myIPsecSection.IPsecSAs.Clear();

            parameter = ReadParameter(sr, true, CommonDefinition.IPSEC_HEADER + CommonDefinition.FIELD_INVALID);

            while (parameter != null && parameter[0] != CommonDefinition.IPSEC_SEL_LOC.Trim() &&
                   parameter[0] != CommonDefinition.IPSEC_SEL_REM.Trim() &&
                   parameter[0] != CommonDefinition.IPSEC_SEL_OUTB.Trim() &&
                   parameter[0] != CommonDefinition.IPSEC_SEL_INB.Trim())
            {
                // Between the IPsec header and the first selector, only SA blocks are allowed.
                if (parameter[0] != CommonDefinition.IPSEC_SA_HEADER.Trim())
                    throw new Exception(CommonDefinition.IPSEC_HEADER + CommonDefinition.FIELD_INVALID);

                IPsecSA ipsecSA = new IPsecSA(parameter[1]);
                // The SA starts empty so only the attributes present in the file are kept.
                ipsecSA.RemoveParameters();

                // The tail line itself is stored as a parameter too, since the check comes after
                // the store.
                while (parameter[0] != CommonDefinition.IPSEC_TAIL.Trim())
                {
                    parameter = ReadParameter(sr, true, CommonDefinition.IPSEC_HEADER + CommonDefinition.FIELD_INVALID);
                    if (parameter.Length < 2)
                    {
                        ipsecSA.SetParameter(parameter[0], "");
                    }
                    else
                    {
                        ipsecSA.SetParameter(parameter[0] + " ", parameter[1]);
                    }
                }

                myIPsecSection.IPsecSAs.Add(ipsecSA);

                parameter = ReadParameter(sr, true, CommonDefinition.IPSEC_HEADER + CommonDefinition.FIELD_INVALID);
            }
        }

        /// <summary>
        /// Gets or sets the name of the policy.
        /// </summary>
        public string PolicyName
        {
            set
            {
                myPolicyInfo.SetInfoParameter(CommonDefinition.INFO_POLICYNAME, value);
                // The name is stored after a newline so the output shows the info key on one line
                // and the name on the next.
                myPolicyParameters.Set(CommonDefinition.POLICY_INFO, Environment.NewLine + value);
            }
            get { return myPolicyInfo.GetInfoParameter(CommonDefinition.INFO_POLICYNAME); }
        }

        /// <summary>
        /// Gets the IKE Section of the policy.
        /// </summary>
        public IKESection IKESection
        {
            get { return myIKESection; }
        }

        /// <summary>
        /// Gets the IPsec Section of the policy.
        /// </summary>
        public IPsecSection IPsecSection
        {
            get { return myIPsecSection; }
        }

        /// <summary>
        /// Gets the policy information.
        /// </summary>
        public PolicyInfo PolicyInfo
        {
            get { return myPolicyInfo; }
        }

        /// <summary>
        /// Gets the stored CA Certificates.
        /// </summary>
        internal ArrayList CACerts
        {
            get { return myCACertInfos; }
        }

        /// <summary>
        /// Gets the user certificates.
        /// </summary>
        internal ArrayList UserCerts
        {
            get { return myUserCertInfos; }
        }

        /// <summary>
        /// Returns the content of a policy information file.
        /// </summary>
        /// <returns>The content of a policy information file</returns>
        public string GetInfoFileContent()
        {
            return myPolicyInfo.ToString();
        }

        /// <summary>
        /// Returns the content of a policy file.
        /// </summary>
        /// <returns>The content of a policy file</returns>
        public string GetPolicyFileContent()
        {
            StringBuilder policyFile = new StringBuilder();

            // Header keys are written in insertion order: file version first, then policy info.
            foreach (string parameter in myPolicyParameters.AllKeys)
            {
                policyFile.AppendLine(parameter + myPolicyParameters[parameter]);
            }

            policyFile.Append(myIPsecSection.ToString());
            policyFile.Append(myIKESection.ToString());

            if (myCACertInfos.Count > 0)
            {
                // The CA header is followed by the entry count, so it must match the number of
                // entries written.
                policyFile.AppendLine(CommonDefinition.CA + myCACertInfos.Count);
                foreach (CACertInfo caCertInfo in myCACertInfos)
                {
                    policyFile.Append(caCertInfo.ToString());
                }
            }
            
            if (myUserCertInfos.Count > 0)
            {
                policyFile.AppendLine(CommonDefinition.USER_CERT);
                foreach (UserCertInfo userCertInfo in myUserCertInfos)
                {
                    policyFile.Append(userCertInfo.ToString());
                }
            }
            
            return policyFile.ToString();
        }

        // Internal Methods.

        /// <summary>
        /// Reads a parameter from a input file.
        /// </summary>
        /// <param name="sr">Stream Reader</param>
        /// <param name="throwExIfNotFound">Indicates whether to throw an exception if an expected parameter is not found</param>
        /// <param name="msg">Exception message</param>
        /// <returns></returns>
        internal string[] ReadParameter(StreamReader sr, bool throwExIfNotFound, string msg)
        {
            string inputLine = sr.ReadLine();
            // Only lines that are entirely empty are skipped; a whitespace-only line becomes a
            // one-element array holding "".
            while (inputLine != null && inputLine == "")
            {
                inputLine = sr.ReadLine();
            }
            string[] tmpOutput = null;

            if (inputLine != null)
            {
                inputLine = inputLine.Trim();
                // Splitting on single spaces makes repeated spaces produce empty words, which
                // shifts positions that callers read by index.
                tmpOutput = inputLine.Split(' ');
            }
            else if (throwExIfNotFound)
            {
                throw new Exception(msg);
            }

            return tmpOutput;
        }

        // Private Methods

        /// <summary>
        /// Ingnores a section of a VPN policy file.
        /// </summary>
        /// <param name="sr">Stream Reader</param>
        /// <param name="header">Section header that marks the start of the section</param>
        /// <param name="throwExIfNotFound">Indicates whether an exception should be thrown if a 
        /// section is not found</param>
        /// <param name="msg">Exception message</param>
        private void IgnoreLines(StreamReader sr, string header, bool throwExIfNotFound, string msg)
        {
            string line;
            // Matching is exact, so header lines with extra whitespace are not found.
            for (line = sr.ReadLine(); line != null && line != header; line = sr.ReadLine());

            if (line == null && throwExIfNotFound)
            {
                throw new Exception(header + msg);
            }
        }

        /// <summary>
        /// Reads a line from a file stream.
        /// </summary>
        /// <param name="sr">Stream Reader</param>
        /// <param name="throwExIfNull">Indicates whether an exception should be thrown if a line 
        /// is not found</param>
        /// <param name="msg">Exception message</param>
        /// <returns></returns>
        private string ReadLine(StreamReader sr, bool throwExIfNull, string msg)
        {
            string line = sr.ReadLine();
            if (line == null && throwExIfNull)
            {
                throw new Exception(msg);
            }
            return line;
        }

        /// <summary>
        /// Reads the Policy Information section from a file stream.
        /// </summary>
        /// <param name="sr">Stream Reader</param>
        /// <param name="line">The first line of a section</param>
        /// <returns>contents of a section of a file</returns>
        private string ReadInfoSection(StreamReader sr, ref string line)
        {
            line = sr.ReadLine();
            string s = "";
            // Collects lines up to the next "[" header; that header line is returned through line
            // and becomes the next section key.
            while (line != null && !line.StartsWith("["))
            {
                // Lines are concatenated with no separator, so line breaks inside a section are
                // lost.
                s += line;
                line = sr.ReadLine();
            }
            return s;
        }

        /// <summary>
        /// Reads a VPN policy information file.
        /// </summary>
        /// <param name="fileStream">Policy info file</param>
        internal void GetPolicyInformation(FileStream fileStream)
        {
            StreamReader sr = new StreamReader(fileStream);
            string line = sr.ReadLine();
            while (line != null)
            {
                myPolicyInfo.SetInfoParameter(line, ReadInfoSection(sr, ref line));
            }
            sr.Close();
        }

        /// <summary>
        /// Gets or sets the file path of a PKCS12 certificate.
        /// </summary>
        internal string PKCS12FilePath
        {
            get { return myPKCS12FilePath; }
            set { myPKCS12FilePath = value; }
        }

        /// <summary>
        /// Gets or sets the file path of a VPC file for IKE user certificate.
        /// </summary>
        internal string VPCFilePath
        {
            get { return myVPCFilePath; }
            set { myVPCFilePath = value; }
        }
    }
}
