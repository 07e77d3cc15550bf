/*
 * Moves IKE settings between the policy manager and the advanced-view controls, and builds and
 * maintains the policy tree whose nodes stand for IPsec selectors, certificates and IKE proposals.
 * The loaders (UpdateIKEPanel, UpdateIKEProposalPanel) fill combo boxes from the manager's choice
 * lists and then select the stored values. StoreIKEData and the change handlers write control
 * values back through ParameterModified. The shared myUpdateOngoing flag is raised during the
 * panel fills and the cross-updates between combo boxes, so the SelectedIndexChanged handlers
 * ignore those programmatic changes. A proposal node's position under the proposals group equals
 * the proposal's index in the policy, and mySelectedNodeIndex is used as that index when moving or
 * removing; CheckAdvancedViewControls enables the group boxes that decide which fields
 * StoreIKEData later writes.
 */
using System;
using System.Windows.Forms;
using VPNPolicyTool.Engine;
using ParameterType = VPNPolicyTool.Engine.CommonDefinition.ParameterType;
using NodeType = VPNPolicyTool.Engine.CommonDefinition.NodeType;

namespace VPNPolicyTool.GUI
    {
    public partial class VPNPolicyToolGUI : System.Windows.Forms.Form
    {

        /// <summary>
        /// Loads the IKE fields from the policy at index 0. myUpdateOngoing stays true until the
        /// end, so the SelectedIndexChanged handlers, which return early while it is set, neither
        /// write these programmatic selections back nor reset the paired internal-address and
        /// mode-config combo boxes.
        /// </summary>
        private void UpdateIKEPanel()
        {
            //Pane always created, no need to have control over
            //arranging controls
            myUpdateOngoing = true;

            // IKE_MODE and IKE_AUTH_METH are read with an empty name and only shown; StoreIKEData
            // writes neither of them back.
            advIKEModeTB.Text = myPolicyManager.GetParameter(ParameterType.IKE_MODE, "", 0);
            advIKEAddressTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_ADDR, 0);
            advIKEDNSAddrTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_DNS, 0);
            advIKEAuthMethTB.Text = myPolicyManager.GetParameter(ParameterType.IKE_AUTH_METH, "", 0);
            //IKE_SEND_NOTIFICATION
            UpdateComboBox(advIKESendNotCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
            // Each combo box follows the same order: UpdateComboBox first fills the allowed
            // choices, then SelectedItem picks the stored value from them, so the value must
            // already be among the items to be selected.
            advIKESendNotCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_SEND_NOTIFICATION, 0);
            //IKE_INITIAL_CONTACT
            UpdateComboBox(advIKEInitConCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
            advIKEInitConCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_INITIAL_CONTACT, 0);
            //IKE_ID_TYPE
            UpdateComboBox(advIKEIDTypeCB, myPolicyManager.GetParameters(ParameterType.IKE_ID_TYPES));
            advIKEIDTypeCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_ID_TYPE, 0);
            //IKE_FQDN
            advIKEFQDNTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_FQDN, 0);
            //IKE_REMOTE_ID_TYPE
            UpdateComboBox(advIKERemIDTypeCB, myPolicyManager.GetParameters(ParameterType.IKE_REM_ID_TYPES));
            advIKERemIDTypeCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_REMOTE_ID_TYPE, 0);
            //IKE_REMOTE_ID
            advIKERemIDTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_REMOTE_ID, 0);
            //IKE_SKIP_REMOTE_ID_CHECK
            UpdateComboBox(advIKESkipRemIDCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
            advIKESkipRemIDCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_SKIP_REMOTE_ID_CHECK, 0);
            //IKE_GROUP_DESCRIPTION_II
            //IKE_USE_COMMIT
            //IKE_REPLAY_STATUS
			//IKE_PFS
            UpdateComboBox(advIKEPFSCB, myPolicyManager.GetParameters(ParameterType.IKE_DH_GROUP));
            // The extra empty entry lets a policy with no phase-2 group description select a blank
            // item; StoreIKEData then writes that empty text for IKE_GROUP_DESCRIPTION_II.
            advIKEPFSCB.Items.Add("");// allow PSF choice to disabled
            advIKEPFSCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_GROUP_DESCRIPTION_II, 0);
            // Use-commit, replay status and the yes/no options down to mode config (except
            // internal address) belong to the IKEv1 group box and are saved by StoreIKEData only
            // while that box is enabled.
            UpdateComboBox(advIKEUseCommitCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
            advIKEUseCommitCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_USE_COMMIT, 0);
            UpdateComboBox(advIKEReplayStatusCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
            advIKEReplayStatusCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_REPLAY_STATUS, 0);
           
            //IKE_RESPONDER_LIFETIME
            UpdateComboBox(advIKEResponderLTCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKEResponderLTCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_RESPONDER_LIFETIME, 0);

            //IKE_SEND_CERT
            UpdateComboBox(advIKESendCertCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKESendCertCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_SEND_CERT, 0);
            //IKE_IPSEC_EXPIRE
            UpdateComboBox(advIKEIPsecExpCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKEIPsecExpCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_IPSEC_EXPIRE, 0);
            //IKE_USE_INTERNAL_ADDR
            UpdateComboBox(advIKEIntAddrCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKEIntAddrCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_USE_INTERNAL_ADDR, 0);
            //IKE_USE_NAT_PROBE
            UpdateComboBox(advIKEUseNATCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
		    advIKEUseNATCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_USE_NAT_PROBE, 0);
            //IKE_ESP_UDP_PORT
            advIKEESPUDPTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_ESP_UDP_PORT, 0);
            //IKE_USE_XAUTH
            UpdateComboBox(advIKEXAUTHCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKEXAUTHCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_USE_XAUTH, 0);
            //IKE_USE_MODE_CFG
            UpdateComboBox(advIKEMODECFGCB, myPolicyManager.GetParameters(ParameterType.IKE_CHOISES));
			advIKEMODECFGCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_USE_MODE_CFG, 0);
            //IKE_DPD_HEARTBEAT
			//IKE_NAT_KEEPALIVE
			//IKE_REKEY_THRESHOLD
            string param = "";
            // The three numeric values share one try block: param holds the name currently being
            // parsed so the message names the failing one, and a failure skips the values after
            // it, which keep their previous control values. int.Parse throws on non-numeric text
            // such as an empty string, and assigning a value outside an up-down's Minimum and
            // Maximum also throws.
            try {
                param = CommonDefinition.IKE_DPD_HEARTBEAT;
			    String parValue = myPolicyManager.GetParameter(ParameterType.IKE, param, 0);
                advIKEDPD.Value = int.Parse(parValue);

                param = CommonDefinition.IKE_NAT_KEEPALIVE;
				parValue = myPolicyManager.GetParameter(ParameterType.IKE, param, 0);
                advIKENATKA.Value = int.Parse(parValue);
                
                param = CommonDefinition.IKE_REKEY_THRESHOLD;
				parValue = myPolicyManager.GetParameter(ParameterType.IKE, param, 0);
                advIKERekey.Value = int.Parse(parValue);

            } catch(Exception ex) {
                // The message is suppressed when myPolicyLoadedFromTemplate is set; in both cases
                // loading continues with the EAP and certificate-store fields below.
                if (!myPolicyLoadedFromTemplate)
                    MessageBox.Show(CommonDefinition.IKE_PARAM_ERROR + " " + param + " " + ex.Message);
            }

	        //IKE_EAP_MANUAL_REALM
    	    advIKEEAPRealmTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
           	            CommonDefinition.IKE_EAP_MANUAL_REALM, 0);
			//IKE_EAP_REALM_PREFIX
			advIKEEAPPrefixTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_EAP_REALM_PREFIX, 0);
            //IKE_EAP_MANUAL_USERNAME
            advIKEEAPUserNameTB.Text = myPolicyManager.GetParameter(ParameterType.IKE,
                        CommonDefinition.IKE_EAP_MANUAL_USERNAME, 0);     
            //IKE_OWN_CERT_TYPE
            UpdateComboBox(advIKECertStoreCB, myPolicyManager.GetParameters(ParameterType.IKE_CERT_STORES));
			advIKECertStoreCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE,
                            CommonDefinition.IKE_OWN_CERT_TYPE, 0);

            // Cleared only after the last control is set, so no handler reacts to any part of the
            // load.
            myUpdateOngoing = false;
        }

        /// <summary>
        /// Writes the key-exchange panel back to the policy under the parameters that
        /// UpdateIKEPanel reads; an empty value removes the parameter. The IKEv1 and IKEv2 fields, the
        /// pre-shared key and the CRACK credentials are written only while their group box is enabled.
        /// </summary>
        private void StoreIKEData()
        {
            // Rows written whatever group boxes are enabled; column 0 is the parameter name and
            // column 1 its value. The up-downs contribute their decimal Value as text, e.g. a DPD
            // heartbeat of 90 is stored as "90".
            string[,] parameters = {
                { CommonDefinition.IKE_ADDR, advIKEAddressTB.Text },
                { CommonDefinition.IKE_DNS, advIKEDNSAddrTB.Text },
                { CommonDefinition.IKE_SEND_NOTIFICATION, advIKESendNotCB.Text },
                { CommonDefinition.IKE_INITIAL_CONTACT, advIKEInitConCB.Text },
                { CommonDefinition.IKE_ID_TYPE, advIKEIDTypeCB.Text },
                { CommonDefinition.IKE_FQDN, advIKEFQDNTB.Text },
                { CommonDefinition.IKE_SKIP_REMOTE_ID_CHECK, advIKESkipRemIDCB.Text },
                { CommonDefinition.IKE_GROUP_DESCRIPTION_II, advIKEPFSCB.Text },
                { CommonDefinition.IKE_USE_INTERNAL_ADDR, advIKEIntAddrCB.Text },
                { CommonDefinition.IKE_ESP_UDP_PORT, advIKEESPUDPTB.Text },
                { CommonDefinition.IKE_DPD_HEARTBEAT, advIKEDPD.Value.ToString() },
                { CommonDefinition.IKE_NAT_KEEPALIVE, advIKENATKA.Value.ToString() },
                { CommonDefinition.IKE_REKEY_THRESHOLD, advIKERekey.Value.ToString() },
                { CommonDefinition.IKE_OWN_CERT_TYPE, advIKECertStoreCB.Text }
            };
            // GetLength(0) is the row count, 14 here, so every row is written in order.
            for (int i = 0; i < parameters.GetLength(0); i++)
            {
                myPolicyManager.ParameterModified(ParameterType.IKE, parameters[i, 0], 0, parameters[i, 1]);
            }

            // Disabled group boxes are skipped, so settings of the IKE version or authentication
            // method not in use are left as they are in the policy instead of being overwritten
            // with the disabled controls' contents.
            if (advIKEv1GB.Enabled)
            {
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_COMMIT, 0, advIKEUseCommitCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_REPLAY_STATUS, 0, advIKEReplayStatusCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_RESPONDER_LIFETIME, 0, advIKEResponderLTCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_SEND_CERT, 0, advIKESendCertCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_IPSEC_EXPIRE, 0, advIKEIPsecExpCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_NAT_PROBE, 0, advIKEUseNATCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_XAUTH, 0, advIKEXAUTHCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_USE_MODE_CFG, 0, advIKEMODECFGCB.Text);
            }
            // The remote ID and the EAP realm, prefix and user name are saved only for IKEv2,
            // which CheckAdvancedViewControls selects when the mode is GUI_IKEV2_MAIN.
            if (advIKEv2GB.Enabled)
            {
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID_TYPE, 0, advIKERemIDTypeCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_REMOTE_ID, 0, advIKERemIDTB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_EAP_MANUAL_REALM, 0, advIKEEAPRealmTB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_EAP_REALM_PREFIX, 0, advIKEEAPPrefixTB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_EAP_MANUAL_USERNAME, 0, advIKEEAPUserNameTB.Text);
            }
            // CheckAdvancedViewControls enables this box in its pre-shared-key branch, so format
            // and key are written only while that method is active.
            if (advPSKGB.Enabled)
            {
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_PRESHARED_FORMAT, 0, advPSKFormatCB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_PRESHARED_KEY, 0, advPSKKeyTB.Text);
            }
            // CheckAdvancedViewControls enables this box for CRACK; DisableAdvCRACKGB blanks and
            // disables it for the other methods, so its blanked fields are not written while
            // disabled.
            if (advCRACKGB.Enabled)
            {
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_USERNAME, 0, advCRACKUNTB.Text);
                myPolicyManager.ParameterModified(ParameterType.IKE, CommonDefinition.IKE_CRACK_LAM_PASSWORD, 0, advCRACKPWTB.Text);
            }
        }

        /// <summary>
        /// Method to disable Advanced View CRACK group box
        /// </summary>
        private void DisableAdvCRACKGB()
        {
            // The credentials are blanked as well as disabled, so they no longer show in the
            // advanced view once another authentication method is chosen.
            advCRACKUNTB.Text = "";
            advCRACKPWTB.Text = "";
            advCRACKGB.Enabled = false;
        }

        /// <summary>
        /// Event that is called, when the IKE Internal Address Adv View ComboBox index has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advIKEIntAddrCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns for changes made by the panel loaders or by the mode-config handler's
            // cross-update.
            if (myUpdateOngoing)
            {
                return;
            }
            // Writes the user's choice at once, passed as a one-element array.
            myPolicyManager.ParameterModified(ParameterType.IKE, 
                                              CommonDefinition.IKE_USE_INTERNAL_ADDR, 
                                              0, new string[] { advIKEIntAddrCB.Text});
            // Internal address and mode config are kept exclusive: whatever is chosen here, mode
            // config is set to IKE_FALSE. Setting Text can raise its SelectedIndexChanged, so the
            // flag is raised to stop that handler from writing and resetting this combo box in
            // turn. The forced value reaches the policy only through StoreIKEData while the IKEv1
            // box is enabled.
            myUpdateOngoing = true;
            advIKEMODECFGCB.Text = CommonDefinition.IKE_FALSE;
            myUpdateOngoing = false;
        }

        /// <summary>
        /// Event that is called, when the IKE ModeCfg Adv View ComboBox index has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void advIKEMODECFGCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (myUpdateOngoing)
            {
                return;
            }
            myPolicyManager.ParameterModified(ParameterType.IKE, 
                                              CommonDefinition.IKE_USE_MODE_CFG, 
                                              0, new string[] { advIKEMODECFGCB.Text});
            myUpdateOngoing = true;
            // Mirror of the internal-address handler; the forced IKE_FALSE is saved later by
            // StoreIKEData, whose unconditional list includes IKE_USE_INTERNAL_ADDR.
            advIKEIntAddrCB.Text = CommonDefinition.IKE_FALSE;
            myUpdateOngoing = false;
        }

        /// <summary>
        /// Method that removes and creates IKE proposal nodes in treeView 
        /// </summary>
        private void AddIKEProposalNodesToTreeView()
        {
            //IKE_PROPOSALS
			TreeNode tn;
            // The panel is hidden because the node it was showing is about to be discarded.
            ikeProposalPanel.Visible = false;
            // Nodes are rebuilt from scratch, so afterwards each node's position equals its
            // proposal's index in the policy; the move and remove handlers depend on that.
            policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Nodes.Clear();
            int nOfIKEProposals = myPolicyManager.GetParameterCount(ParameterType.IKE_PROPOSAL);
            for (int i = 0; i < nOfIKEProposals; i++)
            {
                // Each node is labeled with its proposal's encryption algorithm;
                // advIKEProEncAlgCB_SelectedIndexChanged keeps the label in step when the
                // algorithm changes.
                tn = new TreeNode(myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
			                            CommonDefinition.IKE_ENC_ALG, i));
                tn.ContextMenuStrip = advIKEProposalMenu;
                tn.Tag = NodeType.IKEProposal;
                policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Nodes.Add(tn);
            }
            // Disable 'remove IKE Proposal'
            if (nOfIKEProposals == 1)
            {
                // With exactly one proposal the context menu is disabled so the last one can't be
                // removed; this method does not re-enable it, adding a proposal does.
                advIKEProposalMenu.Enabled = false;
            }
        }

        /// <summary>
        /// Method that updates IKE proposal panel with index.
        /// </summary>
        /// <param name="index"></param>
		private void UpdateIKEProposalPanel(int index)
        {
            // Same fill pattern as UpdateIKEPanel, but every value is read from the proposal at
            // the given index.
            myUpdateOngoing = true;
            UpdateComboBox(advIKEProOAKLEYGroupCB, myPolicyManager.GetParameters(ParameterType.IKE_DH_GROUP));
            advIKEProOAKLEYGroupCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                CommonDefinition.IKE_GROUP_DESCRIPTION, index);
            
            UpdateComboBox(advIKEProHashAlgCB, myPolicyManager.GetParameters(ParameterType.IKE_HASH_ALG));
            advIKEProHashAlgCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                CommonDefinition.IKE_HASH_ALG, index);

            UpdateComboBox(advIKEProEncAlgCB, myPolicyManager.GetParameters(ParameterType.IKE_ENC_ALG));
            advIKEProEncAlgCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                CommonDefinition.IKE_ENC_ALG, index);

            try
            {
                String parVal = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                                      CommonDefinition.IKE_LIFETIME_KBYTES, index);
                // Kilobytes are parsed as Int32 and seconds as UInt32; a bad or empty kilobyte
                // value throws before the seconds are read, leaving that up-down unchanged, and
                // values outside an up-down's range also throw on assignment.
                advIKEProLKNUD.Value = Int32.Parse(parVal);
                parVal = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                                      CommonDefinition.IKE_LIFETIME_SECONDS, index);
                advIKEProLSNUD.Value = UInt32.Parse(parVal);
            }
            catch(Exception ex)
            {
                // Unlike UpdateIKEPanel, the message is shown for template-loaded policies too;
                // loading then continues with the PRF list.
                MessageBox.Show(CommonDefinition.IKEPRO_PARAM_ERROR + ex.Message);
            }

            UpdateComboBox(advIKEProPRFCB, myPolicyManager.GetParameters(ParameterType.IKE_PRF));
            advIKEProPRFCB.SelectedItem = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                CommonDefinition.IKE_PRF, index);

            myUpdateOngoing = false;
        }

        /// <summary>
        /// Event that is called, when the addNewIKEProposalToolStripMenuItem is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void addNewIKEProposalToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
            // The current count is the index one past the last proposal, e.g. with 2 proposals the
            // new one is created at index 2.
            int nOfElements = myPolicyManager.GetParameterCount(ParameterType.IKE_PROPOSAL);
			// Writing an empty name at that new index has the manager create the proposal; its
			// encryption algorithm is then read back, so the node label shows whatever the manager
			// stored for it.
			myPolicyManager.ParameterModified(ParameterType.IKE_PROPOSAL, "",
                                                nOfElements, new string[] {""});
            String val = myPolicyManager.GetParameter(ParameterType.IKE_PROPOSAL,
                                                      CommonDefinition.IKE_ENC_ALG, nOfElements);

            TreeNode tn = new TreeNode(val);
            tn.ContextMenuStrip = advIKEProposalMenu;
            tn.Tag = NodeType.IKEProposal;
            // Appending keeps the new node's position equal to the new proposal's index.
            policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Nodes.Add(tn);
            
            // Re-enables the remove menu that AddIKEProposalNodesToTreeView or the remove handler
            // disables when one proposal is left.
            advIKEProposalMenu.Enabled = true;
        }

        /// <summary>
        /// Event that is called, when the moveupIKEProposalMenuItem is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void moveupIKEProposalMenuItem_Click(object sender, EventArgs e)
        { 
            // Index 0 is the top proposal, so there is nothing to move.
            if (mySelectedNodeIndex == 0)
            {
                return; // cant be moved up as already at top
            }

            // mySelectedNodeIndex doubles as the proposal's index in the policy.
            myPolicyManager.MoveIKEProposalUp(mySelectedNodeIndex);
            // Both tracked indexes shift down by one to keep following the moved proposal, e.g.
            // moving index 2 up leaves the selection at index 1.
            mySelectedNodeIndex--;
            myPreviousNodeIndex--;
            // Rebuilding relabels the nodes in their new order but hides the proposal panel, so
            // the moved node is reselected by its new index and the panel shown again.
            AddIKEProposalNodesToTreeView(); //removes and creates tree node
            policyTreeView.SelectedNode = policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Nodes[mySelectedNodeIndex];
            ikeProposalPanel.Visible = true;
        }

        /// <summary>
        /// Event that is called, when the advIKEProEncAlgCB index has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void advIKEProEncAlgCB_SelectedIndexChanged(object sender, System.EventArgs e)
            {
            // The flag is set during UpdateIKEProposalPanel, so only a user's choice renames the
            // selected proposal node, keeping its label equal to its encryption algorithm.
            if (!myUpdateOngoing)
                {
                policyTreeView.SelectedNode.Text = advIKEProEncAlgCB.Text;
                }
            }

        /// <summary>
        /// Event that is called, when the removeIKEProposalToolStripMenuItem is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void removeIKEProposalToolStripMenuItem_Click(object sender, System.EventArgs e)
            {
            // Tree node and policy entry are removed at the same index, which relies on node
            // positions matching the policy's proposal order.
            policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Nodes.RemoveAt(mySelectedNodeIndex);
            myPolicyManager.ParameterRemoved(ParameterType.IKE_PROPOSAL, mySelectedNodeIndex);
            // Resetting the previous node type to Root means the removed proposal is no longer
            // recorded as the previously shown node.
            myPreviousNodeType = NodeType.Root;
			// Counted after removal; when one proposal is left, removal is disabled.
			int nOfIKEProposals = myPolicyManager.GetParameterCount(ParameterType.IKE_PROPOSAL);
            if (nOfIKEProposals == 1)
            {
                advIKEProposalMenu.Enabled = false;
            }

            }

        /// <summary>
        /// Method that creates advanced view panel
        /// </summary>
        private void CreateAdvancedView()
        {
            // Clearing myTreeViewCreated lets CreateTreeView rebuild the nodes on its next call,
            // and the selection index and previous node type start over at the root.
            myTreeViewCreated = false;
            mySelectedNodeIndex = 0;
            myPreviousNodeType = NodeType.Root;

            // The wizard panel is hidden and taken off the form, and the advanced container is put
            // in its place.
            myWizardPanel.Visible = false;
            this.Controls.Remove(myWizardPanel);
            myAdvancedPanelContainer.Visible = true;
            this.Controls.Add(myAdvancedPanelContainer);
            // ResumeLayout(false) resumes layout logic without forcing a pending layout pass.
            myAdvancedPanelContainer.Panel1.ResumeLayout(false);
            myAdvancedPanelContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            loadToolStripMenuItem.Enabled = false;
            // Runs before UpdateAdvancedView so the group boxes are enabled or disabled, and PSK
            // or CRACK values copied from the wizard, before the root panel is shown.
            CheckAdvancedViewControls();

            // updates the advanced view container
            UpdateAdvancedView(NodeType.Root);
        }

        /// <summary>
        /// Method that creates tree view
        /// </summary>
        private void CreateTreeView()
        {
            // The tree is built once per advanced view; CreateAdvancedView clears the flag to
            // force a rebuild.
            if (myTreeViewCreated)
                return;
            
            //Parameters which are always created and are fixed to treeview
            //ipsecNode
            policyTreeView.Nodes["ipsecNode"].Tag = NodeType.Root;
            // Group nodes carry NodeType.Root, while each leaf carries the type of the element it
            // stands for.
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSelectorsNodes"].Tag = NodeType.Root;
            policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSelectorsNodes"].Nodes.Clear();

            // Each selector node is labeled with its selector type and added in policy order, so
            // its position matches its index.
            int nOfElements = myPolicyManager.GetParameterCount(ParameterType.IPSEC_SEL);
            for (int i = 0 ; i < nOfElements ; i++)
            {
                TreeNode mtn = new TreeNode(myPolicyManager.GetParameter(ParameterType.IPSEC_SEL,
			                                    CommonDefinition.IPSEC_SEL_TYPE, i));
                mtn.ContextMenuStrip = removeIPsecSelector;
                mtn.Tag = NodeType.IPsecSelector;
                policyTreeView.Nodes["ipsecNode"].Nodes["ipsecSelectorsNodes"].Nodes.Add(mtn);
            }
            // With a single selector its remove menu is disabled, the same rule used below for CA
            // certificates and in AddIKEProposalNodesToTreeView.
            if (nOfElements == 1)
            {
                removeIPsecSelector.Enabled = false;
            }

            AddIPsecSANodesToTreeView();
            
            //certificateNode
            policyTreeView.Nodes["certificateNode"].Tag = NodeType.Root;
            policyTreeView.Nodes["certificateNode"].Nodes["caCertNode"].Tag = NodeType.Root;
            policyTreeView.Nodes["certificateNode"].Nodes["userCertNode"].Tag = NodeType.Root;
            policyTreeView.Nodes["certificateNode"].Nodes["imCACertNode"].Tag = NodeType.Root;

            //create ca cert tree nodes
            caCertPanel.Visible = false;
            policyTreeView.Nodes["certificateNode"].Nodes["caCertNode"].Nodes.Clear();
            
            String val;
            nOfElements = myPolicyManager.GetParameterCount(ParameterType.CA_CERT);
            for (int i = 0 ; i < nOfElements ; i++)
            {
                // CA certificate nodes are labeled with their certificate format.
                val = myPolicyManager.GetParameter(ParameterType.CA_CERT,
                                CommonDefinition.CA_FORMAT, i);
                TreeNode mtn = new TreeNode(val);
                mtn.ContextMenuStrip = removeCAcertificate;
                mtn.Tag = NodeType.IKECA;
                policyTreeView.Nodes["certificateNode"].Nodes["caCertNode"].Nodes.Add(mtn);
            }

            if (nOfElements == 1)
            {
                removeCAcertificate.Enabled = false;
            }
            //IM_CA_CERT
            imCAPanel.Visible = false;
            policyTreeView.Nodes["certificateNode"].Nodes["imCACertNode"].Nodes.Clear();
            nOfElements = myPolicyManager.GetParameterCount(ParameterType.IM_CA_CERT);
            for (int i = 0 ; i < nOfElements ; i++)
            {
                // Intermediate CA nodes share one fixed label, so they differ only by position.
                TreeNode mtn = new TreeNode(CommonDefinition.GUI_ICA_NODE);
                mtn.ContextMenuStrip = removeIMCA;
                mtn.Tag = NodeType.IKEIMCA;
                policyTreeView.Nodes["certificateNode"].Nodes["imCACertNode"].Nodes.Add(mtn);
            }

            //USER_CERT
            userCertPanel.Visible = false;
            policyTreeView.Nodes["certificateNode"].Nodes["userCertNode"].Nodes.Clear();
            nOfElements = myPolicyManager.GetParameterCount(ParameterType.USER_CERT);
            for (int i = 0 ; i < nOfElements ; i++)
            {
				// User certificate nodes get a fixed label and no context menu, so no remove menu
				// is attached to them.
				TreeNode mtn = new TreeNode(CommonDefinition.USER_CERT_FORMAT_BIN);
                mtn.Tag = NodeType.IKEUserCert;
                policyTreeView.Nodes["certificateNode"].Nodes["userCertNode"].Nodes.Add(mtn);
            }

            //ikeNode
            policyTreeView.Nodes["ikeNode"].Tag = NodeType.IKE;
            // The IKE root and its proposals group are tagged NodeType.IKE rather than Root,
            // unlike the other group nodes.
            policyTreeView.Nodes["ikeNode"].Nodes["ikeProposalsNode"].Tag = NodeType.IKE;

            AddIKEProposalNodesToTreeView();

            //Information node
            policyTreeView.Nodes["infoNode"].Tag = NodeType.Root;
            
            // Updates and shows the Tree View for the first time
            ActivatePanel(NodeType.Root);
            // The flag is set last, after ActivatePanel has shown the finished tree.
            myTreeViewCreated = true;
        }

        /// <summary>
        /// Checks advanced view control values whether the controls are enabled 
        /// </summary>
        private void CheckAdvancedViewControls()
        {
            // Mode and authentication method decide which group boxes are enabled, which in turn
            // decides what StoreIKEData writes.
            string ikeMode = myPolicyManager.GetParameter(ParameterType.IKE_MODE, "", 0);
            string ikeAuthMethod = myPolicyManager.GetParameter(ParameterType.IKE_AUTH_METH, "", 0);

            // Any mode other than GUI_IKEV2_MAIN is handled as IKEv1.
            if (ikeMode == CommonDefinition.GUI_IKEV2_MAIN)
            {
                advIKEv2GB.Enabled = true;
                advIKEv1GB.Enabled = false;
                String ret = myPolicyManager.GetParameter(ParameterType.IKE, CommonDefinition.IKE_USE_INTERNAL_ADDR, 0);
                // With IKEv2 and the internal address set to IKE_TRUE, the manager is asked to
                // clear the remote selectors.
                if (ret == CommonDefinition.IKE_TRUE)
                    myPolicyManager.ClearRemoteSelectors();
            }
            else // IKEv1 Selected, enable IKEv1 group box
            {
                advIKEv1GB.Enabled = true;
                advIKEv2GB.Enabled = false;
            }

            // The three branches copy wizard values into the matching advanced controls and blank
            // the fields of the methods not chosen; a method matching none of them leaves the PSK
            // and CRACK boxes as they were unless the EAP check below changes them.
            if (ikeAuthMethod == CommonDefinition.IKE_PRE_SHARED) //pre-shared key
            {
                advPSKGB.Enabled = true;
                UpdateComboBox(advPSKFormatCB, myPolicyManager.GetParameters(ParameterType.IKE_PRESHARED_FORMAT));
                // Format and key come from the wizard controls, not from the policy.
                advPSKFormatCB.SelectedItem = wizPSKFormatCB.SelectedItem;
                advPSKKeyTB.Text = wizPSKKeyTB.Text;
                
                advIKECertStoreCB.Enabled = false;
                addCACert.Enabled = false;
                addIMCA.Enabled = false;
                DisableAdvCRACKGB();
            }
            else if (ikeAuthMethod == CommonDefinition.IKE_RSA_SIGNATURES || ikeAuthMethod == CommonDefinition.IKE_DSS_SIGNATURES)//rsa
            {
                // Advanced View
                advIKECertStoreCB.Enabled = true;
                // enable adding CA certs
                addCACert.Enabled = true;
                addIMCA.Enabled = true;
                // The key text is blanked as well as the box disabled.
                advPSKKeyTB.Text = "";
                advPSKGB.Enabled = false;
                DisableAdvCRACKGB();
            }
            else if (ikeAuthMethod == CommonDefinition.IKE_CRACK)// hybrid RSA CRACK
            {

                // CRACK still allows adding CA certificates, but the own-certificate store is
                // disabled and the credentials come from the wizard's CRACK fields.
                addCACert.Enabled = true;
                addIMCA.Enabled = true;
                // Advanced View
                advIKECertStoreCB.Enabled = false;

                advCRACKGB.Enabled = true;
                advCRACKUNTB.Text = wizCRACKUserTB.Text;
                advCRACKPWTB.Text = wizCRACKPwTB.Text;

                advPSKKeyTB.Text = "";
                advPSKGB.Enabled = false;
            }

            // Handling EAP group controls 
            if (ikeAuthMethod ==  CommonDefinition.GUI_EAP_AKA 
            ||  ikeAuthMethod ==  CommonDefinition.GUI_EAP_SIM )
            {
                // EAP-AKA and EAP-SIM enable the realm, prefix and user name fields, which
                // StoreIKEData saves only while the IKEv2 box is enabled; this check runs after
                // the branches above, so it also disables PSK and CRACK for these methods.
                advIKEEAPPrefixTB.Enabled = true;
                advIKEEAPRealmTB.Enabled = true;
                advIKEEAPUserNameTB.Enabled = true;
                
                // PSK also disabled
                advPSKKeyTB.Text = "";
                advPSKGB.Enabled = false;
                //Advanced VIew
                DisableAdvCRACKGB();
            }
            else
            {
                // For every other method the EAP fields are disabled, though their text is kept.
                advIKEEAPPrefixTB.Enabled = false;
                advIKEEAPRealmTB.Enabled = false;
                advIKEEAPUserNameTB.Enabled = false;
            }
        }

    }
}
