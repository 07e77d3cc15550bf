/*
 * Tests that drive the policy tool's main form through FormDriver. Each test fills the wizard,
 * switches to the advanced tree view, and edits panels by clicking tree nodes, menu items and the
 * 'd' key. It then generates output and checks the policy text, the .pin text and the stored
 * entries. InAdvancedView sets up the shared starting state, and Pol and PressD are shorthands
 * used across the tests.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Xunit;

namespace VPNPolicyTool.Tests
{
    public class AdvancedViewTests
    {
        /// <summary>
        /// Fills the wizard's required fields for the chosen IKE auth method, then switches views.
        /// The assertion on the wizard panel confirms the switch took effect. The caller must
        /// dispose the driver, which every test does with a using block.
        /// </summary>
        private static FormDriver InAdvancedView(string authMethod)
        {
            FormDriver adv = new FormDriver();
            adv.Type("wizPolicyNameTB", "Adv");
            adv.Type("wizGWAddressTB", "192.0.2.1");
            adv.Pick("wizIKEAuthMethCB", authMethod);
            // Any value other than "PRE-SHARED" takes the certificate branch, which needs a CA, a
            // user certificate and a key file.
            if (authMethod == "PRE-SHARED")
            {
                adv.Pick("wizPSKFormatCB", "STRING_FORMAT");
                adv.Type("wizPSKKeyTB", "secret");
            }
            else
            {
                adv.Pick("wizCAFormatCB", "BIN");
                // adv.File gives back a path, and that path, not the bytes, is what the text box
                // receives.
                adv.Type("wizCADataTB", adv.File("root.cer", WizardTests.CaDer));
                adv.Type("wizUserCertTB", adv.File("user.cer", WizardTests.UserDer));
                adv.Type("wizUserCertKeyTB", adv.File("user.key", "key"));
            }
            adv.Click("advancedViewTSMI");
            Assert.False(adv.Get<Panel>("myWizardPanel").Visible);
            return adv;
        }

        /// <summary>
        /// Generates afresh on every call, so each result reflects the form's current state. The
        /// entry name follows the policy name "Adv" typed in InAdvancedView.
        /// </summary>
        private static string Pol(FormDriver adv) => FormDriver.Text(FormDriver.Entries(adv.Generate())["Adv.pol"]);

        /// <summary>
        /// Calls the tree view's KeyPress handler directly, with the tree as sender, so 'd' acts on
        /// whatever node is currently selected.
        /// </summary>
        private static void PressD(FormDriver adv) =>
            adv.Call("policyTreeView_KeyPress", adv.Get<TreeView>("policyTreeView"), new KeyPressEventArgs('d'));

        [Fact]
        public void InfoAndIkeEditsReachThePolicyAndTheWizard()
        {
            using (FormDriver adv = InAdvancedView("PRE-SHARED"))
            {
                Assert.True(adv.Get<Panel>("infoPanel").Visible);
                adv.Type("policyDescriptionTB", "Branch office");
                adv.ClickNode("ikeNode");
                Assert.True(adv.Get<Panel>("ikePanel").Visible);
                Assert.False(adv.Get<Panel>("infoPanel").Visible);
                // With a pre-shared key and the default IKE mode, both the IKEv2 and CRACK groups
                // start disabled.
                Assert.False(adv.Enabled("advIKEv2GB"));
                Assert.False(adv.Enabled("advCRACKGB"));
                Assert.Equal("secret", adv.Get<TextBox>("advPSKKeyTB").Text);
                adv.Type("advIKEDNSAddrTB", "192.0.2.53");
                adv.Pick("advIKEMODECFGCB", "TRUE");
                // Turning mode config on leaves the internal-address choice at FALSE.
                Assert.Equal("FALSE", adv.Get<ComboBox>("advIKEIntAddrCB").Text);
                adv.Type("advPSKKeyTB", "changed");
                // Moving the selection off the IKE panel before generating shows that its edits
                // are kept after the panel is left.
                adv.ClickNode("infoNode");

                var entries = FormDriver.Entries(adv.Generate());
                string pol = FormDriver.Text(entries["Adv.pol"]);
                Assert.Contains("DNS_SERVER: 192.0.2.53", pol);
                Assert.Contains("USE_MODE_CFG: TRUE", pol);
                Assert.Contains("USE_INTERNAL_ADDR: FALSE", pol);
                Assert.Contains("KEY: 7 changed", pol);
                // The description goes into the .pin entry, not the .pol text.
                Assert.Contains("[POLICYDESCRIPTION]\nBranch office", FormDriver.Text(entries["Adv.pin"]));

                // Switching back copies the key edited in the advanced view into the wizard, and
                // the two view menu items swap their enabled states.
                adv.Click("wizardViewTSMI");
                Assert.True(adv.Get<Panel>("myWizardPanel").Visible);
                Assert.Equal("changed", adv.Get<TextBox>("wizPSKKeyTB").Text);
                Assert.True(adv.Enabled("advancedViewTSMI"));
                Assert.False(adv.Enabled("wizardViewTSMI"));

                // Under IKEv2 the IKEv1 group is disabled and none of its keys are written.
                adv.Pick("wizIKEModeCB", "IKEv2");
                adv.Click("advancedViewTSMI");
                adv.ClickNode("ikeNode");
                Assert.False(adv.Enabled("advIKEv1GB"));
                // Picking TRUE and then FALSE checks that the value written is the last one
                // picked.
                adv.Pick("advIKEIntAddrCB", "TRUE");
                adv.Pick("advIKEIntAddrCB", "FALSE");
                pol = Pol(adv);
                Assert.Contains("USE_INTERNAL_ADDR: FALSE", pol);
                Assert.DoesNotContain("USE_MODE_CFG", pol);
                Assert.DoesNotContain("USE_XAUTH", pol);
            }
        }

        [Fact]
        public void IkeProposalsAreAddedEditedMovedAndRemoved()
        {
            using (FormDriver adv = InAdvancedView("PRE-SHARED"))
            {
                adv.Click("addNewIKEProposalToolStripMenuItem");
                // The new proposal becomes the second node, at index 1.
                adv.ClickNode("ikeNode", "ikeProposalsNode", 1);
                Assert.True(adv.Get<Panel>("ikeProposalPanel").Visible);
                adv.Pick("advIKEProEncAlgCB", "AES256-CBC");
                // Changing the encryption algorithm renames the selected tree node to match.
                Assert.Equal("AES256-CBC", adv.Get<TreeView>("policyTreeView").SelectedNode.Text);
                adv.Get<NumericUpDown>("advIKEProLSNUD").Value = 3600;
                // After moving up, the edited AES256 proposal comes first, so index 1 now holds
                // the original AES128 one, as the expected text shows.
                adv.Click("moveupIKEProposalMenuItem");
                adv.ClickNode("ikeNode", "ikeProposalsNode", 1);
                Assert.Contains("PROPOSALS: 2\nENC_ALG: AES256-CBC\nAUTH_METHOD: PRE-SHARED\nHASH_ALG: SHA1\nGROUP_DESCRIPTION: MODP_1024\n" +
                    "GROUP_TYPE: DEFAULT\nLIFETIME_KBYTES: 0\nLIFETIME_SECONDS: 3600\nPRF: NONE\nENC_ALG: AES128-CBC", Pol(adv));

                // Removes the node selected at index 1, which is the AES128 proposal, leaving one.
                adv.Click("removeIKEProposalToolStripMenuItem");
                string pol = Pol(adv);
                Assert.Contains("PROPOSALS: 1\nENC_ALG: AES256-CBC", pol);
                Assert.DoesNotContain("AES128-CBC", pol);
                // With a single proposal left, the proposal context menu is disabled.
                Assert.False(adv.Get<ContextMenuStrip>("advIKEProposalMenu").Enabled);

                // 'd' on the last proposal removes nothing, and the panel's edit is still stored.
                adv.ClickNode("ikeNode", "ikeProposalsNode", 0);
                adv.Get<NumericUpDown>("advIKEProLSNUD").Value = 7200;
                PressD(adv);
                adv.ClickNode("ikeNode");
                Assert.Contains("PROPOSALS: 1\nENC_ALG: AES256-CBC", pol = Pol(adv));
                Assert.Contains("LIFETIME_SECONDS: 7200", pol);
            }
        }

        [Fact]
        public void IpsecSAsAndSelectorsAreEdited()
        {
            using (FormDriver adv = InAdvancedView("PRE-SHARED"))
            {
                adv.Click("addIPsecSAToolStripMenuItem");
                adv.ClickNode("ipsecNode", "ipsecSAsNode", 1);
                Assert.True(adv.Get<Panel>("ipsecSAPanel").Visible);
                // first is the existing SA at index 0, and second is the name the panel shows for
                // the new SA.
                string first = adv.Get<TreeView>("policyTreeView").Nodes["ipsecNode"].Nodes["ipsecSAsNode"].Nodes[0].Text;
                string second = adv.Get<TextBox>("ipsecSANameTB").Text;
                Assert.Equal("AES256", adv.Get<ComboBox>("advIPsecSAEncAlgCB").Text);
                adv.Pick("advIPsecSAEncAlgCB", "3DES");
                adv.Get<RadioButton>("advIPsecPFSTrueRB").Checked = true;
                adv.Click("moveupSAMenuItem");

                adv.Click("addNewIPsecSelectorToolStripMenuItem");
                // The added selector sits at index 3, after the three already in the tree.
                adv.ClickNode("ipsecNode", "ipsecSelectorsNodes", 3);
                Assert.True(adv.Get<Panel>("ipsecSelectorPanel").Visible);
                adv.Type("advIPsecSelAddrTB", "10.2.0.0");
                adv.Type("advIPsecSelNetmaskTB", "255.255.255.0");
                adv.Pick("advIPsecSelSACB", second);
                adv.ClickNode("ipsecNode", "ipsecSelectorsNodes", 1);
                // The selector at index 1 has its address box disabled, and 'd' is then pressed on
                // it. The assertions below expect no inbound section and an empty outbound list.
                Assert.False(adv.Enabled("advIPsecSelAddrTB"));
                PressD(adv);

                string pol = Pol(adv);
                Assert.Contains("sa " + second + " = {\nesp\nencrypt_alg 3\n", pol);
                Assert.Contains("identity_remote 10.2.0.0/24", pol);
                Assert.Contains("pfs\n", pol);
                Assert.True(pol.IndexOf("sa " + second) < pol.IndexOf("sa " + first));
                Assert.Contains("remote 10.2.0.0 255.255.255.0 = { " + second + "(192.0.2.1) }", pol);
                Assert.DoesNotContain("inbound", pol);
                Assert.Contains("outbound = { }", pol);

                // After the move, index 0 holds the new SA, and its PFS choice was kept.
                adv.ClickNode("ipsecNode", "ipsecSAsNode", 0);
                RadioButton pfsOn = adv.Get<RadioButton>("advIPsecPFSTrueRB"), pfsOff = adv.Get<RadioButton>("advIPsecPFSFalseRB");
                Assert.True(pfsOn.Checked);
                // Checks the layout, so that the two PFS radio buttons do not overlap on the
                // panel.
                Assert.False(pfsOn.Bounds.IntersectsWith(pfsOff.Bounds));
                pfsOff.Checked = true;
                pol = Pol(adv);
                Assert.Contains("sa " + second + " = {\nesp\nencrypt_alg 3\n", pol);
                Assert.DoesNotContain("pfs\n", pol);
                adv.Click("removeIPsecSAToolStripMenuItem");
                pol = Pol(adv);
                Assert.DoesNotContain("sa " + second, pol);
                Assert.Contains("remote 10.2.0.0 255.255.255.0 = { (192.0.2.1) }", pol);
            }
        }

        [Fact]
        public void CertificatesAreEditedInTheTree()
        {
            using (FormDriver adv = InAdvancedView("RSA_SIGNATURES"))
            {
                adv.Click("addNewCACERTToolStripMenuItem");
                // The added CA is at index 1, after the wizard's root CA.
                adv.ClickNode("certificateNode", "caCertNode", 1);
                Assert.True(adv.Get<Panel>("caCertPanel").Visible);
                adv.Type("advCACertDataTB", adv.File("second.pem", WizardTests.Pem(WizardTests.UserDer)));

                adv.ClickNode("certificateNode", "userCertNode", 0);
                Assert.True(adv.Get<Panel>("userCertPanel").Visible);
                // The RFC822 box stays disabled while a certificate path is filled. Once the
                // certificate and key are cleared and an RFC822 name is typed, the certificate box
                // is disabled instead.
                Assert.False(adv.Enabled("advUserCertRFC822TB"));
                adv.Type("advUserCertTB", "");
                adv.Type("advUserCertPrivKeyTB", "");
                adv.Type("advUserCertRFC822TB", "alice@example.org");
                Assert.False(adv.Enabled("advUserCertTB"));
                adv.Pick("advUserCertKeyLCB", "2048");

                adv.Get<OpenFileDialog>("openImCAFileDialog").FileName = adv.File("ica.cer", WizardTests.CaDer);
                // Sets the dialog's file name and calls its FileOk handler directly, which adds an
                // intermediate CA node.
                adv.Call("openImCAFileDialog_FileOk", null, new CancelEventArgs());
                adv.ClickNode("certificateNode", "imCACertNode", 0);
                Assert.True(adv.Get<Panel>("imCAPanel").Visible);
                string ica = System.IO.Path.GetFileName(adv.Get<TextBox>("imCATB").Text);
                // The stored name starts with the source's base name followed by "-ica-", the same
                // pattern as "second-ca-" below.
                Assert.StartsWith("ica-ica-", ica);

                var entries = FormDriver.Entries(adv.Generate());
                string pol = FormDriver.Text(entries["Adv.pol"]);
                Assert.Contains("CAs: 2\n  FORMAT: BIN\n  DATA: root-ca-1.cer\n  FORMAT: BIN\n  DATA: second-ca-", pol);
                Assert.Contains("OWN_CERTS: \n  IDENTITY_AS_RFC822NAME: 1\n  RFC822NAME_FQDN: alice@example.org\n  PRIVATE_KEY_LENGTH: 2048\n", pol);
                // The cleared user certificate is no longer written.
                Assert.DoesNotContain("user-1.cer", pol);
                Assert.Equal(WizardTests.CaDer, entries[ica]);
                // The second CA was supplied as PEM of the user bytes, and those DER bytes appear
                // among the entries.
                Assert.Contains(WizardTests.UserDer, entries.Values);

                PressD(adv);
                adv.ClickNode("certificateNode", "caCertNode", 1);
                adv.Click("removeCAMenuItem");
                entries = FormDriver.Entries(adv.Generate());
                Assert.False(entries.ContainsKey(ica));
                Assert.Contains("CAs: 1\n", FormDriver.Text(entries["Adv.pol"]));
                // Only three entries remain once the intermediate CA and the second CA are gone.
                Assert.Equal(3, entries.Count);
            }
        }
    }
}
