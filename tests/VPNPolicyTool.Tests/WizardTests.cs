using System.IO;
using Xunit;

namespace VPNPolicyTool.Tests
{
    public class WizardTests
    {
        [Fact]
        public void PreSharedKeyPolicyIsGeneratedAndLoadedBack()
        {
            byte[] package;
            using (FormDriver wizard = new FormDriver())
            {
                wizard.Type("wizPolicyNameTB", "Office");
                wizard.Type("wizGWAddressTB", "gw.example.org");
                wizard.Pick("wizIKEAuthMethCB", "PRE-SHARED");
                wizard.Pick("wizPSKFormatCB", "STRING_FORMAT");
                wizard.Type("wizPSKKeyTB", "secret");
                Assert.True(wizard.Enabled("generatePolicyButton"));
                string vpnFile = wizard.Generate();
                var entries = FormDriver.Entries(vpnFile);
                string pol = FormDriver.Text(entries["Office.pol"]);
                Assert.Contains("KEY: 6 secret", pol);
                package = File.ReadAllBytes(vpnFile);
            }
            using (FormDriver loader = new FormDriver())
            {
                loader.Drop(loader.File("Office.vpn", package));
                Assert.Equal("Office", loader.Get<System.Windows.Forms.TextBox>("wizPolicyNameTB").Text);
            }
        }
    }
}
