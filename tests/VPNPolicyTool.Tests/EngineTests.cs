/*
 * Tests the policy engine without going through the form. The tests build a PolicyManager with
 * ParameterModified calls and reach its VPNPolicy through reflection. They check the text the
 * policy writes, how ReadPolicyFile parses that text back or rejects it, and how changing one
 * parameter rewrites or removes others. CertManager is tested on file recognition and on the CA
 * and intermediate CA paths it keeps. DataHandler builds a package that loadVPNPolicy then loads.
 * FormDriver serves here only for temporary files and for reading a private field.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using VPNPolicyTool.Engine;
using VPNPolicyTool.Policy;
using Xunit;
using ParameterType = VPNPolicyTool.Engine.CommonDefinition.ParameterType;

namespace VPNPolicyTool.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Sets the policy name, gateway address, IKEv1 main mode and the given method before
        /// SetDefaultParameters. The tests below rely on the defaults that follow from these:
        /// OWN_CERT_TYPE is USER under RSA signatures, and USE_MODE_CFG is FALSE with
        /// USE_INTERNAL_ADDR TRUE under a pre-shared key.
        /// </summary>
        private static PolicyManager NewPolicy(string authMethod)
        {
            PolicyManager manager = new PolicyManager();
            manager.ParameterModified(ParameterType.POLICY_NAME, "", 0, "Engine");
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_ADDR, 0, "192.0.2.1");
            manager.ParameterModified(ParameterType.IKE_MODE, "", 0, CommonDefinition.GUI_IKEV1_MAIN);
            manager.ParameterModified(ParameterType.IKE_AUTH_METH, "", 0, authMethod);
            manager.SetDefaultParameters();
            return manager;
        }

        /// <summary>
        /// The manager keeps its policy in the private field myVPNPolicy, so it is read by
        /// reflection through FormDriver.Get.
        /// </summary>
        private static VPNPolicy Policy(PolicyManager manager) => (VPNPolicy)FormDriver.Get(manager, "myVPNPolicy");

        /// <summary>
        /// Parses text held in memory, with no file involved; encoding 28591 is the code page
        /// FormDriver.Text also uses to turn written bytes back into text.
        /// </summary>
        private static VPNPolicy Read(string content)
        {
            VPNPolicy policy = new VPNPolicy();
            policy.ReadPolicyFile(new MemoryStream(Encoding.GetEncoding(28591).GetBytes(content)));
            return policy;
        }

        /// <summary>
        /// Trims the end of every line, so trailing blanks and a "\r" left by "\r\n" line ends do
        /// not count; for example "KEY:  \r\nX" becomes "KEY:\nX".
        /// </summary>
        private static string TrimLines(string text) => string.Join("\n", text.Split('\n').Select(l => l.TrimEnd()));

        [Fact]
        public void PolicyFileReadsBackAsWritten()
        {
            PolicyManager manager = NewPolicy(CommonDefinition.IKE_RSA_SIGNATURES);
            // Index 1 adds a second SA next to the default at index 0, and the read-back count of
            // 2 depends on that.
            manager.ParameterModified(ParameterType.IPSEC_SA, "", 1, CommonDefinition.GUI_IPSEC_3DES, CommonDefinition.GUI_IPSEC_MD5);
            // The selector at index 3 is written twice, first empty and then with values, and the
            // file read back is expected to hold four selectors.
            manager.ParameterModified(ParameterType.IPSEC_SEL, "", 3, "");
            manager.ParameterModified(ParameterType.IPSEC_SEL, "", 3, CommonDefinition.IPSEC_SEL_REM, "10.0.0.0", "255.0.0.0", "Engine_x", "");
            manager.ParameterModified(ParameterType.IKE_PROPOSAL, "", 1, "");
            manager.ParameterModified(ParameterType.CA_CERT, "", 0, CommonDefinition.CA_FORMAT_NAME, "CN=Root CA");
            manager.ParameterModified(ParameterType.USER_CERT, CommonDefinition.USER_CERT_SUBJ_DN, 0, "O=Example");
            string written = Policy(manager).GetPolicyFileContent();

            VPNPolicy read = Read(written);
            Assert.Equal("Engine", read.PolicyName);
            Assert.Equal(2, read.IPsecSection.IPsecSAs.Count);
            Assert.Equal(4, read.IPsecSection.IPsecSelectors.Count);
            Assert.Equal(2, read.IKESection.IKEProposals.Count);
            // Writing the parsed policy again must give the same text, apart from the trailing
            // blanks that TrimLines removes.
            Assert.Equal(TrimLines(written), TrimLines(read.GetPolicyFileContent()));
        }

        [Fact]
        public void PolicyFileErrorsNameTheSection()
        {
            // Each input gets one section further than the one before, and each message names the
            // first section that is missing or invalid.
            Assert.Equal("[INFO] field is missing.", Assert.Throws<Exception>(() => Read("SECURITY_FILE_VERSION: 1\n")).Message);
            Assert.Equal("[POLICY] field is missing.", Assert.Throws<Exception>(() => Read("[INFO]\nname\n")).Message);
            Assert.Equal("[POLICY] field is invalid.", Assert.Throws<Exception>(() => Read("[INFO]\nname\n[POLICY]\nbogus line\n")).Message);
            Assert.Equal("[IKE] field is invalid.", Assert.Throws<Exception>(() => Read("[INFO]\nname\n[POLICY]\ninbound = { }\n[IKE]\nADDR: x\n")).Message);
            // The test fixes the exact message for a CA FORMAT line with an extra word after BIN;
            // this message ends with the key instead of starting with a section name.
            Assert.Equal(" field is invalid.CAs: ", Assert.Throws<Exception>(() =>
                Read("[INFO]\nname\n[POLICY]\ninbound = { }\n[IKE]\nPROPOSALS: 0\nCAs: 1\n  FORMAT: BIN EXTRA\n  DATA: ca.cer\n")).Message);
        }

        [Fact]
        public void IkeParametersFollowTheirRules()
        {
            PolicyManager manager = NewPolicy(CommonDefinition.IKE_PRE_SHARED);
            Assert.Equal("FALSE", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_USE_MODE_CFG, 0));
            Assert.Equal("TRUE", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_USE_INTERNAL_ADDR, 0));
            // Turning on mode config switches the internal address flag to FALSE, so the two are
            // not TRUE together.
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_MODE_CFG, 0, "TRUE");
            Assert.Equal("FALSE", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_USE_INTERNAL_ADDR, 0));
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_REKEY_THRESHOLD, 0, "50");
            // A threshold of 50 is stored as 70, while 0, checked next, is kept as it is.
            Assert.Equal("70", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_REKEY_THRESHOLD, 0));
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_REKEY_THRESHOLD, 0, "0");
            Assert.Equal("0", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_REKEY_THRESHOLD, 0));
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_DNS, 0, "");
            // An empty value removes the parameter rather than storing an empty string.
            Assert.False(manager.ParameterExists(ParameterType.IKE, CommonDefinition.IKE_DNS, 0));

            manager.ParameterModified(ParameterType.IPSEC_SEL, "", 0, CommonDefinition.IPSEC_SEL_REM, "10.0.0.0", "255.0.0.0", "", "");
            manager.ParameterModified(ParameterType.IKE_MODE, "", 0, CommonDefinition.GUI_IKEV2_MAIN);
            // Switching to IKEv2 drops USE_MODE_CFG and adds EAP_AKA to the offered methods.
            Assert.Null(manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_USE_MODE_CFG, 0));
            Assert.Contains(CommonDefinition.GUI_EAP_AKA, manager.GetParameters(ParameterType.IKE_AUTH_METH));
            manager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_INTERNAL_ADDR, 0, "TRUE");
            // Under IKEv2, turning on the internal address rewrites the selector added above to
            // 0.0.0.0.
            Assert.Equal("0.0.0.0", manager.GetParameter(ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_ADDR, 0));
        }

        [Fact]
        public void AuthenticationMethodKeepsOnlyItsOwnSettings()
        {
            PolicyManager manager = NewPolicy(CommonDefinition.IKE_RSA_SIGNATURES);
            Assert.Equal(CommonDefinition.IKE_OWN_CERT_USER, manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_OWN_CERT_TYPE, 0));
            manager.ParameterModified(ParameterType.CA_CERT, "", 0, CommonDefinition.CA_FORMAT_NAME, "CN=Root");
            manager.ParameterModified(ParameterType.USER_CERT, CommonDefinition.USER_CERT_RFC822NAME, 0, "alice@example.org");

            // Moving from RSA signatures to IKE-CRACK keeps the one CA entry but drops the user
            // certificate. It sets the CRACK type to password and removes OWN_CERT_TYPE.
            manager.ParameterModified(ParameterType.IKE_AUTH_METH, "", 0, CommonDefinition.IKE_CRACK);
            Assert.Equal(1, manager.GetParameterCount(ParameterType.CA_CERT));
            Assert.Equal(0, manager.GetParameterCount(ParameterType.USER_CERT));
            Assert.Equal(CommonDefinition.IKE_CRACK_PW, manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_TYPE, 0));
            Assert.Null(manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_OWN_CERT_TYPE, 0));

            // Moving on to a pre-shared key drops the CA as well as the CRACK settings.
            manager.ParameterModified(ParameterType.IKE_AUTH_METH, "", 0, CommonDefinition.IKE_PRE_SHARED);
            Assert.Equal(0, manager.GetParameterCount(ParameterType.CA_CERT));
            Assert.Null(manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_TYPE, 0));

            manager.ParameterModified(ParameterType.IKE_MODE, "", 0, CommonDefinition.GUI_IKEV2_MAIN);
            // An EAP method is stored as EAP_PROTOCOL, with no AUTH_METHOD in the proposal, and it
            // is reported back under its combo name. With IKEv2 chosen, the mode list shrinks to
            // IKEv2 alone.
            manager.ParameterModified(ParameterType.IKE_AUTH_METH, "", 0, CommonDefinition.GUI_EAP_SIM);
            Assert.Equal(CommonDefinition.IKE_EAP_SIM, manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_EAP_PROTOCOL, 0));
            Assert.Equal(CommonDefinition.GUI_EAP_SIM, manager.GetParameter(ParameterType.IKE_AUTH_METH, "", 0));
            Assert.Null(manager.GetParameter(ParameterType.IKE_PROPOSAL, CommonDefinition.IKE_AUTH_METHOD, 0));
            Assert.Equal(new[] { CommonDefinition.GUI_IKEV2_MAIN }, manager.GetParameters(ParameterType.IKE_MODE));
        }

        [Fact]
        public void CertificateFilesAreRecognisedAndNamed()
        {
            // The driver is used for its temporary directory, which Dispose deletes together with
            // the files written below.
            using (FormDriver files = new FormDriver())
            {
                // PEM text behind a leading comment line is not taken as binary, while the binary
                // bytes are, and so is an empty file.
                Assert.False(CertManager.IsDerFormat(files.File("late.pem", "comment\n" + WizardTests.Pem(WizardTests.CaDer))));
                Assert.True(CertManager.IsDerFormat(files.File("ca.der", WizardTests.CaDer)));
                Assert.True(CertManager.IsDerFormat(files.File("empty.cer", "")));

                VPNPolicy policy = new VPNPolicy();
                // With BIN format and the default data, the path parameter reads back as that
                // data, yet GetCACertPaths adds a single empty string to the list.
                CertManager.ModifyCACertInfo(policy, 0, CommonDefinition.CA_FORMAT_BIN, CommonDefinition.CA_DEFAULT_DATA);
                Assert.Equal(CommonDefinition.CA_DEFAULT_DATA, CertManager.GetCACertInfoParameter(policy, CommonDefinition.CA_CERT_PATH, 0));
                ArrayList paths = new ArrayList();
                CertManager.GetCACertPaths(policy, paths);
                Assert.Equal(new object[] { "" }, paths.ToArray());

                string ica = files.File("ica-7.cer", WizardTests.CaDer);
                // Intermediate CA paths are stored and read through static CertManager calls with
                // no policy argument, by index.
                CertManager.ModifyICACert(0, ica);
                Assert.Equal(ica, CertManager.GetIMCACertPath(0));
            }
        }

        [Fact]
        public void ExtraCertificateInAPackageLoadsAsIntermediateCA()
        {
            using (FormDriver files = new FormDriver())
            {
                PolicyManager manager = NewPolicy(CommonDefinition.IKE_PRE_SHARED);
                // The package holds the written .pol and one extra certificate file that the
                // policy does not name.
                string pol = files.File("Engine.pol", Policy(manager).GetPolicyFileContent());
                string vpn = Path.Combine(files.Dir, "Engine.vpn");
                new DataHandler().CompressFile(new ArrayList { pol, files.File("extra.cer", WizardTests.CaDer) }, vpn);

                // Loading puts the extra file in as the only intermediate CA, with its bytes
                // unchanged, and still loads the policy's own settings.
                Assert.True(manager.loadVPNPolicy(vpn));
                Assert.Equal(1, manager.GetParameterCount(ParameterType.IM_CA_CERT));
                Assert.Equal(WizardTests.CaDer, File.ReadAllBytes(manager.GetParameter(ParameterType.IM_CA_CERT, "", 0)));
                Assert.Equal("192.0.2.1", manager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_ADDR, 0));
            }
        }
    }
}
