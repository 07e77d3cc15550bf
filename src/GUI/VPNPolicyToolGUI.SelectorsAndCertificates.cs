using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VPNPolicyTool.Engine;

namespace VPNPolicyTool.GUI {
	/// <summary>
	/// class VPNPolicyToolGUI represents a Windows Forms application for
	/// building VPN client policy files. The class uses
	/// VPNPolicyTool.Engine.PolicyManager to read, write and store the
	/// parameters for the policy file.
	/// </summary>
	public partial class VPNPolicyToolGUI : Form {
		/// <summary>
		/// method DisableFields checks if the IPsec Selector fields
		/// should be disabled. This occurs when the parameter
		/// IKE_USE_INTERNAL_ADDR is true, the phase is set to IKEv2
		/// and the selector is of type Remote List.
		/// </summary>
		/// <param name="selIndex">integer representing the index of the selectors parameters</param>
		private void DisableFields(int selIndex) {
			// All three checks must pass before the group is disabled: IKEv2 mode, internal
			// address use set to true, and a Remote List selector at selIndex. This method only
			// disables the group and never re-enables it.
			if (wizIKEModeCB.Text != CommonDefinition.GUI_IKEV2_MAIN) {
				return;
			}
			if (myPolicyManager.GetParameter(CommonDefinition.ParameterType.IKE, CommonDefinition.IKE_USE_INTERNAL_ADDR, 0) != CommonDefinition.IKE_TRUE) {
				return;
			}
			if (myPolicyManager.GetParameter(CommonDefinition.ParameterType.IPSEC_SEL, CommonDefinition.IPSEC_SEL_TYPE, selIndex) != CommonDefinition.IPSEC_SEL_REM) {
				return;
			}
			ipsecSelectorGB.Enabled = false;
		}
		
		/// <summary>
		/// method advIPsecSelTypeCB_SelectedIndexChanged makes sure
		/// the appropriated fields are enabled/disabled depending on
		/// the IPsec selector type chosen.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void advIPsecSelTypeCB_SelectedIndexChanged(object sender, EventArgs e) {
			string selectedType = advIPsecSelTypeCB.Text;
			// Remote and Local selectors take an address, a netmask and an SA choice. A Manual
			// selector takes only the free selector text. Outbound and Inbound take nothing. Any
			// other type keeps only the SA choice.
			if (selectedType == CommonDefinition.IPSEC_SEL_REM || selectedType == CommonDefinition.IPSEC_SEL_LOC) {
				advIPsecSelAddrTB.Enabled = true;
				advIPsecSelNetmaskTB.Enabled = true;
				advIPsecSelTB.Enabled = false;
				advIPsecSelSACB.Enabled = true;
			} else if (selectedType == CommonDefinition.IPSEC_SEL_MAN) {
				advIPsecSelAddrTB.Enabled = false;
				advIPsecSelNetmaskTB.Enabled = false;
				advIPsecSelTB.Enabled = true;
				advIPsecSelSACB.Enabled = false;
			} else if (selectedType == CommonDefinition.IPSEC_SEL_OUTB || selectedType == CommonDefinition.IPSEC_SEL_INB ) {
				advIPsecSelAddrTB.Enabled = false;
				advIPsecSelNetmaskTB.Enabled = false;
				advIPsecSelTB.Enabled = false;
				advIPsecSelSACB.Enabled = false;
			} else {
				advIPsecSelAddrTB.Enabled = false;
				advIPsecSelNetmaskTB.Enabled = false;
				advIPsecSelTB.Enabled = false;
				advIPsecSelSACB.Enabled = true;
			}
			// While a panel is being filled from stored data, the tree node keeps its name.
			// Otherwise the node label follows the chosen type. A selected node must exist here.
			if (!myUpdateOngoing) {
				policyTreeView.SelectedNode.Text = selectedType;
			}
		}
		
		/// <summary>
		/// method removeIPsecSelectorToolStripMenuItem_Click removes
		/// an IPsec selector from the configuration.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void removeIPsecSelectorToolStripMenuItem_Click(object sender, EventArgs e) {
			// The tree node and the manager entry are removed at the same index. Tree children and
			// manager entries must stay in the same order for this to hold.
			policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSelectorsNodes"].Nodes.RemoveAt(mySelectedNodeIndex);
			myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IPSEC_SEL, mySelectedNodeIndex);
			// The stored previous index no longer points at the removed entry, so the previous
			// node type is reset to Root.
			myPreviousNodeType = CommonDefinition.NodeType.Root;
			int cnt = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SEL);
			// Removal is disabled once a single selector remains, so the list cannot be emptied
			// from this menu.
			if (cnt == 1) {
				removeIPsecSelector.Enabled = false;
			}
		}
		
		
		/// <summary>
		/// method StoreUserCertData stores the data displayed in the
		/// user certificate panel.
		/// </summary>
		private void StoreUserCertData() {
			if (!advUserCertGB.Enabled) {
				return;
			}
			// Only enabled fields are written. Fields disabled by the choice of another
			// identification method keep whatever value the policy manager already holds.
			if (advUserCertTB.Enabled) {
				// myPreviousNodeIndex is used because this stores the entry whose panel is being
				// left, not the newly selected one.
				myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_DATA, myPreviousNodeIndex,
				                                  new string[] { advUserCertTB.Text });
			}
			if (advUserCertPrivKeyTB.Enabled) {
				myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_DATA, myPreviousNodeIndex,
				                                  new string[] { advUserCertPrivKeyTB.Text });
			}
			if (advUserCertRFC822TB.Enabled) {
				myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_RFC822NAME, myPreviousNodeIndex,
				                                  new string[] { advUserCertRFC822TB.Text });
			}
			if (advUserCertDNTB.Enabled) {
				myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_SUBJ_DN, myPreviousNodeIndex,
				                                  new string[] { advUserCertDNTB.Text });
			}
			if (advUserCertKeyLCB.Enabled) {
				myPolicyManager.ParameterModified(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_LENGTH, myPreviousNodeIndex,
				                                  new string[] { advUserCertKeyLCB.Text });
			}
		}
			
		/// <summary>
		/// method UpdateUserCertPanel updates the user certificate panel
		/// with data from the policy manager.
		/// </summary>
		/// <param name="index">integer representing the index in the policy manager for requested parameters</param>
		private void UpdateUserCertPanel(int index) {
			// Fields are enabled and cleared first, so the TextChanged handlers fired by the
			// assignments below disable the other group. This rebuilds the enable state from the
			// stored values.
			ClearAndEnableAllUserCertFields();
			advUserCertTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_PATH, index);
			advUserCertPrivKeyTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_PATH, index);
			advUserCertRFC822TB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_RFC822NAME, index);
			advUserCertDNTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.USER_CERT_SUBJ_DN, index);
			UpdateComboBox(advUserCertKeyLCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.PRIVATE_KEY_LENGTH));
			advUserCertKeyLCB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.USER_CERT, CommonDefinition.PRIVATE_KEY_LENGTH, index);
		}
		
		/// <summary>
		/// method advUserCertTB_TextChanged disables/enables appropriate
		/// fields when a change is made to the field.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void advUserCertTB_TextChanged(object sender, EventArgs e) {
			// Programmatic changes to a disabled field must not change the enable state of the
			// other fields.
			if (!advUserCertTB.Enabled) {
				return;
			}
			// Either file field alone counts as a choice, so the whole panel is reset only when
			// both the certificate and the key field are empty.
			if (advUserCertTB.Text.Length == 0 && advUserCertPrivKeyTB.Text.Length == 0) {
				ClearAndEnableAllUserCertFields();
				return;
			}
			// A certificate or key file is the chosen method, so the name and key-length fields
			// are locked until both file fields are empty again.
			advUserCertRFC822TB.Enabled = false;
			advUserCertDNTB.Enabled = false;
			advUserCertKeyLCB.Enabled = false;
		}
		
		/// <summary>
		/// method advUserCertPrivKeyTB_TextChanged disables/enables appropriate
		/// fields when a change is made to the field.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void advUserCertPrivKeyTB_TextChanged(object sender, EventArgs e) {
			if (!advUserCertPrivKeyTB.Enabled) {
				return;
			}
			if (advUserCertPrivKeyTB.Text.Length == 0 && advUserCertTB.Text.Length == 0) {
				ClearAndEnableAllUserCertFields();
				return;
			}
			advUserCertRFC822TB.Enabled = false;
			advUserCertDNTB.Enabled = false;
			advUserCertKeyLCB.Enabled = false;
		}
		
		/// <summary>
		/// method advUserCertRFC822TB_TextChanged disables/enables appropriate
		/// fields when a change is made to the field.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void advUserCertRFC822TB_TextChanged(object sender, EventArgs e) {
			if (!advUserCertRFC822TB.Enabled) {
				return;
			}
			// An RFC822 name rules out the DN and the file fields. Emptying it unlocks and clears
			// all fields.
			if (advUserCertRFC822TB.Text.Length == 0) {
				ClearAndEnableAllUserCertFields();
				return;
			}
			advUserCertDNTB.Enabled = false;
			advBrowseUserCert.Enabled = false;
			advUserCertTB.Enabled = false;
			advBrowseKeyB.Enabled = false;
			advUserCertPrivKeyTB.Enabled = false;
		}
		
		/// <summary>
		/// method advUserCertDNTB_TextChanged disables/enables appropriate
		/// fields when a change is made to the field.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void advUserCertDNTB_TextChanged(object sender, EventArgs e) {
			if (!advUserCertDNTB.Enabled) {
				return;
			}
			// A subject DN rules out the RFC822 name and the file fields. Emptying it unlocks and
			// clears all fields.
			if (advUserCertDNTB.Text.Length == 0) {
				ClearAndEnableAllUserCertFields();
				return;
			}
			advUserCertRFC822TB.Enabled = false;
			advBrowseUserCert.Enabled = false;
			advUserCertPrivKeyTB.Enabled = false;
			advUserCertTB.Enabled = false;
			advBrowseKeyB.Enabled = false;
		}
		
		/// <summary>
		/// method ClearAndEnableAllUserCertFields enables all
		/// fields for the user certificate panel and clears all
		/// text fields.
		/// </summary>
		private void ClearAndEnableAllUserCertFields() {
			// Setting Text here raises TextChanged on fields that held text. Those handlers see an
			// enabled, empty field and call this method again. The recursion ends because setting
			// an already empty Text raises no event.
			advUserCertRFC822TB.Enabled = true;
			advUserCertRFC822TB.Text = "";
			advBrowseUserCert.Enabled = true;
			advUserCertPrivKeyTB.Enabled = true;
			advUserCertPrivKeyTB.Text = "";
			advUserCertKeyLCB.Enabled = true;
			advUserCertDNTB.Enabled = true;
			advUserCertDNTB.Text = "";
			advBrowseKeyB.Enabled = true;
			advUserCertTB.Enabled = true;
			advUserCertTB.Text = "";
		}
		
		/// <summary>
		/// method addNewCACERTToolStripMenuItem_Click requests a new CA certificate to be
		/// created in the policy manager and adds it to the policy tree.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void addNewCACERTToolStripMenuItem_Click(object sender, EventArgs e) {
			// The current count becomes the index of the new entry, so entries are appended. With
			// 2 CA certificates, the new index is 2 and its default name is prefix + 3 + postfix.
			int cnt = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.CA_CERT);
			myPolicyManager.ParameterModified(CommonDefinition.ParameterType.CA_CERT, "", cnt, new string[] { CommonDefinition.CA_FORMAT_BIN, CommonDefinition.CA_DEFAULT_PREFIX + (cnt+1) + CommonDefinition.CA_DEFAULT_POSTFIX});
			// The node is labelled with the stored format, read back after creation, not with the
			// default name.
			string defaultText = myPolicyManager.GetParameter(CommonDefinition.ParameterType.CA_CERT, CommonDefinition.CA_FORMAT, cnt);
			TreeNode node = new TreeNode(defaultText);
			node.ContextMenuStrip = removeCAcertificate;
			node.Tag = CommonDefinition.NodeType.IKECA;
			policyTreeView.Nodes["certificateNode"].Nodes["caCertNode"].Nodes.Add(node);
			// With a new entry the count is at least two, so removal is allowed again.
			removeCAcertificate.Enabled = true;
		}
		
		/// <summary>
		/// method UpdateCACertPanel updates the CA certificate panel to the
		/// parameters from the policy manager.
		/// </summary>
		/// <param name="index">integer representing the index in the policy manager for requested parameters</param>
		private void UpdateCACertPanel(int index) {
			UpdateComboBox(advCACertFormatCB, myPolicyManager.GetParameters(CommonDefinition.ParameterType.CA_CERT));
			// SelectedItem is used, so a stored format that is not in the list leaves the combo
			// box without a selection.
			advCACertFormatCB.SelectedItem = myPolicyManager.GetParameter(CommonDefinition.ParameterType.CA_CERT, CommonDefinition.CA_FORMAT, index);
			advCACertDataTB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.CA_CERT, CommonDefinition.CA_CERT_PATH, index);
		}
		
		/// <summary>
		/// method advCACertFormatCB_SelectedIndexChanged modifies the name
		/// of the selected node in the tree.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		void advCACertFormatCB_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The node label follows the chosen format except while the panel is being filled from
			// stored data.
			if (!myUpdateOngoing) {
				policyTreeView.SelectedNode.Text = advCACertFormatCB.Text;
			}
		}
		
		/// <summary>
		/// method removeCACertificateToolStripMenuItem_Click removes
		/// a CA certificate from the configuration and if
		/// only one CA certificate remains disables the ability
		/// to remove more.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void removeCACertificateToolStripMenuItem_Click(object sender, EventArgs e) {
			policyTreeView.Nodes["certificateNode"].Nodes["caCertNode"].Nodes.RemoveAt(mySelectedNodeIndex);
			myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.CA_CERT, mySelectedNodeIndex);
			myPreviousNodeType = CommonDefinition.NodeType.Root;
			int cnt = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.CA_CERT);
			// At least one CA certificate is kept. Removal is disabled when exactly one remains.
			if (cnt == 1) {
				removeCAcertificate.Enabled = false;
			}
		}
		
		/// <summary>
		/// method addNewIMCAToolStripMenuItem_Click displays the file
		/// dialog which allows the user to select a file
		/// for an Intermediate CA certificate file
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void addNewIMCAToolStripMenuItem_Click(object sender, System.EventArgs e) {
			openImCAFileDialog.ShowDialog();
		}
		
		/// <summary>
		/// method openImCAFileDialog_FileOk when the user selects a file for the Intermediate
		/// certificate file this method requests that a new Intermediate certificate is
		/// created in the policy manager and it is then added to the policy tree.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void openImCAFileDialog_FileOk(object sender, CancelEventArgs e) {
			// FileOk fires only when the user confirms a file. The count becomes the index of the
			// new entry, appended at the end.
			int cnt = myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IM_CA_CERT);
			myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IM_CA_CERT, "", cnt, new string[] { openImCAFileDialog.FileName} );
			TreeNode node = new TreeNode(CommonDefinition.GUI_ICA_NODE);
			node.ContextMenuStrip = removeIMCA;
			node.Tag = CommonDefinition.NodeType.IKEIMCA;
			policyTreeView.Nodes["certificateNode"].Nodes["imCACertNode"].Nodes.Add(node);
		}
		
		/// <summary>
		/// method UpdateIntermediateCAPanel updates the Intermediate CA certificate panel to the
		/// parameters from the policy manager.
		/// </summary>
		/// <param name="index">integer representing the index in the policy manager for requested parameters</param>
		private void UpdateIntermediateCAPanel(int index) {
			imCATB.Text = myPolicyManager.GetParameter(CommonDefinition.ParameterType.IM_CA_CERT, CommonDefinition.CA_CERT_PATH, index);
		}
		
		/// <summary>
		/// method removeIMCAToolStripMenuItem_Click removes
		/// an Intermediate CA certificate from the configuration.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void removeIMCAToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// Intermediate CA certificates have no minimum count, so the last one can be removed.
			policyTreeView.Nodes["certificateNode"].Nodes["imCACertNode"].Nodes.RemoveAt(mySelectedNodeIndex);
			myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IM_CA_CERT, mySelectedNodeIndex);
			myPreviousNodeType = CommonDefinition.NodeType.Root;
		}
		
		private void advCABrowseB_Click(object sender, EventArgs e) {
			BrowseFile(openCAFileDialog, advCACertDataTB);
		}
		
		private void advBrowseUserCert_Click(object sender, EventArgs e) {
			BrowseFile(openCertFileDialog, advUserCertTB);
		}
		
		private void advBrowseKeyB_Click(object sender, EventArgs e) {
			BrowseFile(openKeyFileDialog, advUserCertPrivKeyTB);
		}
		
		/// <summary>
		/// method imCABrowseB_Click changes the file of the shown Intermediate CA certificate.
		/// openImCAFileDialog is not used, since its FileOk adds a new one.
		/// </summary>
		/// <param name="sender">object which requested the method</param>
		/// <param name="e">EventArgs for the method</param>
		private void imCABrowseB_Click(object sender, EventArgs e) {
			BrowseFile(openCAFileDialog, imCATB);
		}
		
		/// <summary>
		/// method Dispose cleans up any resources being used.
		/// </summary>
		/// <param name="disposing">flag that is true for regular managed resources to be disposed</param>
		protected override void Dispose(bool disposing) {
			// components is null when the designer created no components.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
