/*
 * Drives the wizard page of the main form through FormDriver, as a user would. Start types the
 * name and gateway, then picks mode and method. Each test then fills in what the method needs and
 * checks which controls and buttons are enabled along the way. GenerateAndLoad writes the package
 * and reads back its entries and .pol text. It then drops the package on a new form, and the tests
 * check that the fields are filled in again. CaDer and UserDer serve as certificate file contents,
 * and package entries are compared with them byte for byte.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VPNPolicyTool.Tests
{
    public class WizardTests
    {
        internal static readonly byte[] CaDer = { 0x30, 0x82, 0x01, 0x0A, 0x0A, 0x02, 0x01, 0x63, 0x61 };
        internal static readonly byte[] UserDer = { 0x30, 0x82, 0x02, 0x0B, 0x0A, 0x02, 0x01, 0x75, 0x73 };

        /// <summary>
        /// Wraps the bytes in base64 between BEGIN and END lines that carry the given label. For
        /// example, Pem(new byte[] { 1, 2, 3 }, "RSA PRIVATE KEY") gives "-----BEGIN RSA PRIVATE
        /// KEY-----\nAQID\n-----END RSA PRIVATE KEY-----\n".
        /// </summary>
        internal static string Pem(byte[] der, string kind = "CERTIFICATE") =>
            "-----BEGIN " + kind + "-----\n" + Convert.ToBase64String(der) + "\n-----END " + kind + "-----\n";

        /// <summary>
        /// The order matters: Pick asserts that the combo is enabled and offers the item, and EAP
        /// methods are offered only once IKEv2 has been picked.
        /// </summary>
        private static void Start(FormDriver wizard, string name, string mode, string authMethod)
        {
            wizard.Type("wizPolicyNameTB", name);
            wizard.Type("wizGWAddressTB", "192.0.2.1");
            wizard.Pick("wizIKEModeCB", mode);
            wizard.Pick("wizIKEAuthMethCB", authMethod);
        }

        /// <summary>
        /// Generates the wizard's policy and drops the package on a new wizard.
        /// </summary>
        private static FormDriver GenerateAndLoad(FormDriver wizard, out System.Collections.Generic.Dictionary<string, byte[]> entries, out string pol)
        {
            string vpnFile = wizard.Generate();
            entries = FormDriver.Entries(vpnFile);
            // The .pol entry is named after the policy, and FormDriver.Text turns "\r\n" into "\n"
            // so that the multi-line expectations below hold.
            pol = FormDriver.Text(entries[wizard.Policy.PolicyName + ".pol"]);
            // The package is read into memory before Dispose, because Dispose deletes the
            // directory that holds it.
            byte[] package = System.IO.File.ReadAllBytes(vpnFile);
            string name = System.IO.Path.GetFileName(vpnFile);
            wizard.Dispose();
            FormDriver loader = new FormDriver();
            // The loader writes the package into its own directory under the same name and drops
            // it on the wizard panel.
            loader.Drop(loader.File(name, package));
            return loader;
        }

        [Fact]
        public void PreSharedKeyPolicyIsGeneratedAndLoadedBack()
        {
            // No using block is needed here, because GenerateAndLoad disposes this driver.
            FormDriver wizard = new FormDriver();
            Assert.False(wizard.Enabled("generatePolicyButton"));
            Assert.False(wizard.Enabled("advancedViewTSMI"));
            Start(wizard, "Office", "IKEv1 main", "PRE-SHARED");
            wizard.Pick("wizPSKFormatCB", "STRING_FORMAT");
            // Generate stays disabled after the format is picked and is enabled only once a key is
            // typed. The CA group is disabled under a pre-shared key.
            Assert.False(wizard.Enabled("generatePolicyButton"));
            wizard.Type("wizPSKKeyTB", "secret");
            Assert.True(wizard.Enabled("generatePolicyButton"));
            Assert.True(wizard.Enabled("generateVPNPolicyTSMI"));
            Assert.True(wizard.Enabled("advancedViewTSMI"));
            Assert.False(wizard.Enabled("wizCAGB"));

            string pol;
            using (FormDriver loader = GenerateAndLoad(wizard, out var entries, out pol))
            {
                // Under a pre-shared key the package holds only the .pin and .pol files, since
                // there are no certificates to add.
                Assert.Equal(new[] { "Office.pin", "Office.pol" }, entries.Keys.OrderBy(k => k));
                Assert.Contains("PRESHARED_KEYS:  \nFORMAT: STRING_FORMAT\nKEY: 6 secret", pol);
                Assert.Contains("sa Office_", pol);
                Assert.Contains("remote 0.0.0.0 0.0.0.0 = { Office_", pol);
                Assert.Contains("ADDR: 192.0.2.1 255.255.255.255", pol);
                Assert.Contains("[POLICYNAME]", FormDriver.Text(entries["Office.pin"]));

                Assert.Equal("Office", loader.Get<TextBox>("wizPolicyNameTB").Text);
                Assert.Equal("192.0.2.1", loader.Get<TextBox>("wizGWAddressTB").Text);
                Assert.Equal("PRE-SHARED", loader.Get<ComboBox>("wizIKEAuthMethCB").Text);
                Assert.Equal("secret", loader.Get<TextBox>("wizPSKKeyTB").Text);
                Assert.True(loader.Enabled("generatePolicyButton"));
            }
            using (FormDriver loader = new FormDriver())
            {
                // A bare .pol file dropped without its package loads the same name and key.
                loader.Drop(loader.File("Office.pol", pol));
                Assert.Equal("Office", loader.Get<TextBox>("wizPolicyNameTB").Text);
                Assert.Equal("secret", loader.Get<TextBox>("wizPSKKeyTB").Text);
            }
        }

        [Fact]
        public void RsaPolicyConvertsPemFilesAndIsLoadedBack()
        {
            FormDriver wizard = new FormDriver();
            Start(wizard, "Rsa", "IKEv1 aggressive", "RSA_SIGNATURES");
            wizard.Drop(wizard.File("ca.pem", Pem(CaDer)), "wizCAGB");
            // Dropping a PEM file on the CA group sets the format to BIN. The packaged entry then
            // holds the raw bytes rather than the PEM text.
            Assert.Equal("BIN", wizard.Get<ComboBox>("wizCAFormatCB").Text);
            wizard.Drop(wizard.File("user.pem", Pem(UserDer)), "wizUserCertGB");
            // A user certificate without its key leaves Generate disabled. The RFC822 box and the
            // PKCS#12 group are disabled once a certificate file is set.
            Assert.False(wizard.Enabled("generatePolicyButton"));
            Assert.False(wizard.Enabled("wizUserCertRFC822TB"));
            Assert.False(wizard.Enabled("wizPKCS12GB"));
            wizard.Drop(wizard.File("user.key", Pem(new byte[] { 1, 2, 3 }, "RSA PRIVATE KEY")), "wizUserCertGB");
            Assert.True(wizard.Enabled("generatePolicyButton"));

            using (FormDriver loader = GenerateAndLoad(wizard, out var entries, out string pol))
            {
                Assert.Contains("MODE: Aggressive", pol);
                Assert.Contains("AUTH_METHOD: RSA_SIGNATURES", pol);
                Assert.Contains("OWN_CERT_TYPE: USER", pol);
                // Packaged files are renamed by kind and index: "ca.pem" becomes "ca-ca-1.pem",
                // "user.pem" becomes "user.pem-user-1.cer" and "user.key" becomes
                // "user-user-1.key".
                Assert.Contains("CAs: 1\n  FORMAT: BIN\n  DATA: ca-ca-1.pem", pol);
                Assert.Contains("  DATA: user.pem-user-1.cer", pol);
                Assert.Contains("  PRIVATE_KEY_DATA: user-user-1.key", pol);
                Assert.Equal(CaDer, entries["ca-ca-1.pem"]);
                Assert.Equal(UserDer, entries["user.pem-user-1.cer"]);

                Assert.EndsWith("ca-ca-1.pem", loader.Get<TextBox>("wizCADataTB").Text);
                Assert.EndsWith("user.pem-user-1.cer", loader.Get<TextBox>("wizUserCertTB").Text);
                // After loading, the boxes hold paths to files unpacked on disk, not just entry
                // names.
                Assert.True(System.IO.File.Exists(loader.Get<TextBox>("wizCADataTB").Text));
                Assert.True(System.IO.File.Exists(loader.Get<TextBox>("wizUserCertTB").Text));
                Assert.Equal("IKEv1 aggressive", loader.Get<ComboBox>("wizIKEModeCB").Text);
                Assert.True(loader.Enabled("generatePolicyButton"));
            }
        }

        [Fact]
        public void CrackPolicyKeepsCredentialsAndCa()
        {
            FormDriver wizard = new FormDriver();
            Start(wizard, "Crack", "IKEv1 main", "IKE-CRACK");
            // IKE-CRACK has no user certificate, so that group is disabled and no OWN_CERTS
            // section is written.
            Assert.False(wizard.Enabled("wizUserCertGB"));
            wizard.Type("wizCRACKUserTB", "alice");
            wizard.Type("wizCRACKPwTB", "pw");
            wizard.Pick("wizCAFormatCB", "BIN");
            wizard.Type("wizCADataTB", wizard.File("root.cer", CaDer));

            using (FormDriver loader = GenerateAndLoad(wizard, out var entries, out string pol))
            {
                // The user name and password are written as consecutive lines right after the
                // CRACK type.
                Assert.Contains("CRACK_LAM_TYPE: PASSWORD\nCRACK_LAM_USERNAME: alice\nCRACK_LAM_PASSWORD: pw", pol);
                Assert.Contains("  DATA: root-ca-1.cer", pol);
                Assert.DoesNotContain("OWN_CERTS", pol);
                Assert.Equal(CaDer, entries["root-ca-1.cer"]);
                Assert.Equal("alice", loader.Get<TextBox>("wizCRACKUserTB").Text);
                Assert.Equal("pw", loader.Get<TextBox>("wizCRACKPwTB").Text);
            }
        }

        [Fact]
        public void EapPolicyNeedsIKEv2()
        {
            FormDriver wizard = new FormDriver();
            // EAP_AKA is not offered before IKEv2 is picked, and the remote ID type stays disabled
            // until then.
            Assert.DoesNotContain("EAP_AKA", wizard.Get<ComboBox>("wizIKEAuthMethCB").Items.Cast<string>());
            Assert.False(wizard.Enabled("wizIKERemIDTypeCB"));
            Start(wizard, "Eap", "IKEv2", "EAP_AKA");
            // Once IKEv2 is chosen, the mode combo offers only IKEv2, as the engine test also
            // expects.
            Assert.Equal(new[] { "IKEv2" }, wizard.Get<ComboBox>("wizIKEModeCB").Items.Cast<string>());
            Assert.True(wizard.Enabled("wizIKEEAPRealmTB"));
            wizard.Type("wizIKEEAPRealmTB", "corp");
            wizard.Pick("wizIKERemIDTypeCB", "2 - FQDN");
            // Picking a remote ID type makes Generate wait for an identity to be typed.
            Assert.False(wizard.Enabled("generatePolicyButton"));
            wizard.Type("wizIKERemIDTB", "vpn.example.org");
            Assert.True(wizard.Enabled("generatePolicyButton"));

            using (FormDriver loader = GenerateAndLoad(wizard, out var entries, out string pol))
            {
                Assert.Contains("IKE_VERSION: 2", pol);
                Assert.Contains("EAP_PROTOCOL: 23", pol);
                Assert.Contains("EAP_REALM_PREFIX: corp", pol);
                Assert.Contains("REMOTE_ID_TYPE: 2\nREMOTE_IDENTITY: vpn.example.org", pol);
                // An EAP policy writes no AUTH_METHOD or USE_MODE_CFG line, in line with the
                // engine removing both.
                Assert.DoesNotContain("AUTH_METHOD", pol);
                Assert.DoesNotContain("USE_MODE_CFG", pol);
                Assert.Equal("EAP_AKA", loader.Get<ComboBox>("wizIKEAuthMethCB").Text);
                Assert.Equal("2 - FQDN", loader.Get<ComboBox>("wizIKERemIDTypeCB").Text);
                Assert.Equal("corp", loader.Get<TextBox>("wizIKEEAPRealmTB").Text);
            }
        }

        [Fact]
        public void Pkcs12PolicyPackagesItsFiles()
        {
            FormDriver wizard = new FormDriver();
            Start(wizard, "Pkcs", "IKEv1 main", "DSS_SIGNATURES");
            wizard.Pick("wizCAFormatCB", "BIN");
            wizard.Type("wizCADataTB", wizard.File("root.der", CaDer));
            wizard.Type("wizPKCS12File", wizard.File("user.p12", UserDer));
            // A CA together with a PKCS#12 file is enough to enable Generate, and setting the
            // PKCS#12 file disables the user certificate group.
            Assert.False(wizard.Enabled("wizUserCertGB"));
            Assert.True(wizard.Enabled("generatePolicyButton"));
            wizard.Type("wizPKCSVPCFileTB", wizard.File("client.vpc", "package"));

            using (FormDriver loader = GenerateAndLoad(wizard, out var entries, out string pol))
            {
                // The .pol names files derived from the PKCS#12 base name ("user.p12" gives
                // "user-1.cer" and "user-1.key"), while the package holds user.p12 itself.
                Assert.Contains("  DATA: user-1.cer", pol);
                Assert.Contains("  PRIVATE_KEY_DATA: user-1.key", pol);
                Assert.Equal(UserDer, entries["user.p12"]);
                Assert.Equal("package", FormDriver.Text(entries["client.vpc"]));
                // The ordinal sort puts the upper-case "Pkcs" entries before the lower-case ones.
                Assert.Equal(new[] { "Pkcs.pin", "Pkcs.pol", "client.vpc", "root-ca-1.der", "user.p12" }, entries.Keys.OrderBy(k => k, StringComparer.Ordinal));
                Assert.EndsWith("user.p12", loader.Get<TextBox>("wizPKCS12File").Text);
                Assert.EndsWith("client.vpc", loader.Get<TextBox>("wizPKCSVPCFileTB").Text);
                Assert.True(loader.Enabled("wizPKCS12GB"));
                Assert.True(loader.Enabled("generatePolicyButton"));
            }
        }

        [Fact]
        public void UserCertificateWaysExcludeEachOther()
        {
            using (FormDriver wizard = new FormDriver())
            {
                Start(wizard, "Ways", "IKEv1 main", "RSA_SIGNATURES");
                // These paths are plain names with no files behind them, since nothing is
                // generated in this test.
                wizard.Type("wizUserCertRFC822TB", "alice@example.org");
                // Typing an RFC822 name disables the file, DN and PKCS#12 inputs, and clearing it
                // enables them again.
                Assert.False(wizard.Enabled("wizUserCertTB"));
                Assert.False(wizard.Enabled("wizUserCertDNTB"));
                Assert.False(wizard.Enabled("wizPKCS12GB"));
                wizard.Type("wizUserCertRFC822TB", "");
                Assert.True(wizard.Enabled("wizUserCertTB"));
                Assert.True(wizard.Enabled("wizPKCS12GB"));
                wizard.Type("wizUserCertDNTB", "O=Example");
                // A DN disables the RFC822 box and enables the key length choice.
                Assert.False(wizard.Enabled("wizUserCertRFC822TB"));
                Assert.True(wizard.Enabled("wizUserCertKeyLengthCB"));
                wizard.Type("wizUserCertDNTB", "");
                wizard.Type("wizCADataTB", "root.cer");
                wizard.Type("wizPKCS12File", "user.p12");
                Assert.False(wizard.Enabled("wizUserCertGB"));
                // Switching to a pre-shared key disables the PKCS#12 and CA groups and enables the
                // pre-shared key group.
                wizard.Pick("wizIKEAuthMethCB", "PRE-SHARED");
                Assert.False(wizard.Enabled("wizPKCS12GB"));
                Assert.False(wizard.Enabled("wizCAGB"));
                Assert.True(wizard.Enabled("wizPSKGB"));
            }
        }
    }
}
