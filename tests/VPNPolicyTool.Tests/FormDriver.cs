using System;
using System.Collections;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using VPNPolicyTool.Engine;
using VPNPolicyTool.GUI;
using VPNPolicyTool.Policy;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VPNPolicyTool.Tests
{
    /// <summary>
    /// Drives the program's main form through its own controls and handlers, as a user does,
    /// stopping short of every message box and file dialog.
    /// </summary>
    internal sealed class FormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        internal readonly VPNPolicyToolGUI Form;
        internal readonly string Dir;

        internal FormDriver()
        {
            Form = new VPNPolicyToolGUI();
            Form.Show();
            Dir = Path.Combine(Path.GetTempPath(), "vpnpolicytool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
        }

        internal T Get<T>(string name) => (T)Get(Form, name);

        internal static object Get(object owner, string name) => owner.GetType().GetField(name, Private).GetValue(owner);

        internal object Call(string method, params object[] args) => typeof(VPNPolicyToolGUI).GetMethod(method, Private).Invoke(Form, args);

        internal void Type(string box, string text) => Get<TextBox>(box).Text = text;

        internal void Pick(string combo, string item)
        {
            ComboBox comboBox = Get<ComboBox>(combo);
            Assert.True(comboBox.Enabled, combo + " is disabled");
            Assert.Contains(item, comboBox.Items.Cast<object>());
            comboBox.SelectedItem = item;
        }

        internal bool Enabled(string control) => (bool)Get<object>(control).GetType().GetProperty("Enabled").GetValue(Get<object>(control));

        internal void Click(string menuItem)
        {
            ToolStripMenuItem item = Get<ToolStripMenuItem>(menuItem);
            Assert.True(item.Enabled, menuItem + " is disabled");
            item.PerformClick();
        }

        internal VPNPolicy Policy => (VPNPolicy)Get(Get<PolicyManager>("myPolicyManager"), "myVPNPolicy");

        /// <summary>
        /// Generate as the button does, with the file the save dialog would give: the form stores
        /// the view on screen, then the steps of PolicyManager.GenerateVPNPolicy that follow the
        /// dialog write the .pol and .pin beside the package and zip them with the files named.
        /// </summary>
        internal string Generate()
        {
            Assert.True(Get<Button>("generatePolicyButton").Enabled || !Get<Panel>("myWizardPanel").Visible);
            if (Get<Panel>("myWizardPanel").Visible)
                Call("StoreWizardParams");
            else
                Call("StoreAdvancedData", Get<CommonDefinition.NodeType>("myPreviousNodeType"));
            PolicyManager manager = Get<PolicyManager>("myPolicyManager");
            DataHandler handler = (DataHandler)Get(manager, "myDataHandler");
            VPNPolicy policy = Policy;
            string vpnFile = Path.Combine(Dir, policy.PolicyName + ".vpn");
            MethodInfo write = typeof(DataHandler).GetMethod("writeToFile", Private);
            write.Invoke(handler, new object[] { policy.GetPolicyFileContent(), Path.Combine(Dir, policy.PolicyName + ".pol") });
            write.Invoke(handler, new object[] { policy.GetInfoFileContent(), Path.Combine(Dir, policy.PolicyName + ".pin") });
            ArrayList files = new ArrayList { handler.pinFilePath, handler.polFilePath };
            CertManager.GetCACertPaths(policy, files);
            CertManager.GetUserCertPaths(policy, files);
            CertManager.GetICACertPaths(files);
            files.Add(policy.PKCS12FilePath);
            files.Add(policy.VPCFilePath);
            handler.CompressFile(files, vpnFile);
            handler.DeleteTempFiles();
            return vpnFile;
        }

        /// <summary>
        /// Drops a file on the wizard: a .vpn or .pol on the panel, or a certificate or key on its
        /// group.
        /// </summary>
        internal void Drop(string file, string onto = "myWizardPanel")
        {
            IDataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
            Call(onto + "_DragDrop", Form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Clicks a node of the advanced view's tree, given by its path of names and indexes.
        /// </summary>
        internal void ClickNode(params object[] path)
        {
            TreeNodeCollection nodes = Get<TreeView>("policyTreeView").Nodes;
            TreeNode node = null;
            foreach (object step in path)
            {
                node = step is string ? nodes[(string)step] : nodes[(int)step];
                nodes = node.Nodes;
            }
            Get<TreeView>("policyTreeView").SelectedNode = node;
            Call("policyTreeView_NodeMouseClick", Form, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        internal string File(string name, string content) => File(name, Encoding.ASCII.GetBytes(content));

        internal string File(string name, byte[] content)
        {
            string path = Path.Combine(Dir, name);
            System.IO.File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// The entries of a generated package, by name.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, byte[]> Entries(string vpnFile)
        {
            var entries = new System.Collections.Generic.Dictionary<string, byte[]>();
            using (ZipFile zip = new ZipFile(vpnFile))
            {
                foreach (ZipEntry entry in zip)
                {
                    using (Stream stream = zip.GetInputStream(entry))
                    using (MemoryStream copy = new MemoryStream())
                    {
                        stream.CopyTo(copy);
                        entries[entry.Name] = copy.ToArray();
                    }
                }
            }
            return entries;
        }

        /// <summary>
        /// A written file as text, with its line ends as "\n" whatever the platform writes.
        /// </summary>
        internal static string Text(byte[] data) => Encoding.GetEncoding(28591).GetString(data).Replace("\r\n", "\n");

        public void Dispose()
        {
            Form.Dispose();
            Directory.Delete(Dir, true);
        }
    }
}
