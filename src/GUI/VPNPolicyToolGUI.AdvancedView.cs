/*
 * Implements the advanced view of the policy tool form. A tree click first writes the fields of
 * the panel being left back into the policy manager. It then refreshes the panel for the clicked
 * node and shows only that panel. myPreviousNodeType and myPreviousNodeIndex record whose data is
 * still to be stored, mySelectedNodeIndex picks which item a panel shows, and myCurrentPanel
 * records the visible panel, which the 'd' key uses to decide what to delete. After a delete, the
 * previous node type falls back to Root, so the next click stores the info data instead of the
 * removed entry.
 */
using System;
using System.Windows.Forms;

using VPNPolicyTool.Engine;
using VPNPolicyTool.Policy;

namespace VPNPolicyTool.GUI
{
    public partial class VPNPolicyToolGUI : Form
    {
        /// <summary>
        /// Stores advanced setting data when exiting from a panel.
        /// </summary>
        /// <param name="nodeType">Node associated with the panel that is closed.</param>
        private void StoreAdvancedData(CommonDefinition.NodeType nodeType)
        {
            // Any exception from storing is shown in a message box and swallowed, so the click
            // handler still goes on to switch panels even when the old panel's values were not
            // saved.
            try
            {
                // The node type is the one recorded at the end of the last click, so this writes
                // out the panel that is about to be replaced.
                switch (nodeType)
                {
                    case CommonDefinition.NodeType.Root:
                        StoreInfoData();
                        break;

                    case CommonDefinition.NodeType.IPsecSA:
                        StoreIPsecSAData();
                        break;

                    case CommonDefinition.NodeType.IPsecSelector:
                        // Selector values are passed straight from the controls, with
                        // myPreviousNodeIndex naming which selector in the manager's list is
                        // updated.
                        myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IPSEC_SEL, "", myPreviousNodeIndex,
                            this.advIPsecSelTypeCB.Text, this.advIPsecSelAddrTB.Text, this.advIPsecSelNetmaskTB.Text,
                            this.advIPsecSelSACB.Text, this.advIPsecSelTB.Text);
                        break;

                    case CommonDefinition.NodeType.IKE:
                        StoreIKEData();
                        break;

                    case CommonDefinition.NodeType.IKEProposal:
                        // Arguments follow this order: hash, encryption, group, lifetime in
                        // kilobytes, lifetime in seconds, then PRF. The two lifetimes come from
                        // numeric up-down controls and are converted to text.
                        myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IKE_PROPOSAL, "", myPreviousNodeIndex,
                            this.advIKEProHashAlgCB.Text, this.advIKEProEncAlgCB.Text, this.advIKEProOAKLEYGroupCB.Text,
                            this.advIKEProLKNUD.Value.ToString(),this.advIKEProLSNUD.Value.ToString(),
                            this.advIKEProPRFCB.Text);
                        break;

                    case CommonDefinition.NodeType.IKECA:
                        myPolicyManager.ParameterModified(CommonDefinition.ParameterType.CA_CERT, "", myPreviousNodeIndex,
                            this.advCACertFormatCB.Text, this.advCACertDataTB.Text);
                        break;

                    case CommonDefinition.NodeType.IKEUserCert:
                        StoreUserCertData();
                        break;

                    case CommonDefinition.NodeType.IKEIMCA:
                        myPolicyManager.ParameterModified(CommonDefinition.ParameterType.IM_CA_CERT, "", myPreviousNodeIndex,
                            this.imCATB.Text);
                        break;

                    // Node types with no editable panel store nothing.
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(CommonDefinition.GUI_ADVANCED_STORE_FAILED + " " + exception.Message);
            }
        }

        /// <summary>
        /// Updates advanced panel view for a given node type. 
        /// </summary>
        /// <param name="nodeType">Node type whose parameters are displayed in the panel.</param>
        private void UpdateAdvancedView(CommonDefinition.NodeType nodeType)
        {
            CreateTreeView();

            // Forces GUI to avoid updating policy data during panel update. 
            myUpdateOngoing = true;

            // mySelectedNodeIndex must already hold the clicked node's index, because the
            // list-based panels load the item at that position.
            switch (nodeType)
            {
                case CommonDefinition.NodeType.Root:
                    UpdateInfoPanel();
                    break;

                case CommonDefinition.NodeType.IKE:
                    UpdateIKEPanel();
                    break;

                case CommonDefinition.NodeType.IKEProposal:
                    UpdateIKEProposalPanel(mySelectedNodeIndex);
                    break;

                case CommonDefinition.NodeType.IPsecSelector:
                    UpdateIPsecSelectorPanel(mySelectedNodeIndex);
                    break;

                case CommonDefinition.NodeType.IPsecSA:
                    UpdateIPsecSAPanel(mySelectedNodeIndex);
                    break;

                case CommonDefinition.NodeType.IKECA:
                    UpdateCACertPanel(mySelectedNodeIndex);
                    break;

                case CommonDefinition.NodeType.IKEUserCert:
                    UpdateUserCertPanel(mySelectedNodeIndex);
                    break;

                case CommonDefinition.NodeType.IKEIMCA:
                    UpdateIntermediateCAPanel(mySelectedNodeIndex);
                    break;

                // Any other node type leaves every panel's controls unchanged.
                default:
                    break;
            }

            // The flag is cleared again so that later edits by the user are handled normally.
            myUpdateOngoing = false;
        }

        /// <summary>
        /// Reponds to TreeView node clicks, saves parameters of previously modified
        /// parameters and updates the view to display node-related parameters.
        /// </summary>
        /// <param name="sender">TreeView</param>
        /// <param name="e">NodeMouseClick</param>
        private void policyTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Storing must come first. Updating the index or the panel controls before this would
            // lose the old panel's edits or write them to the wrong item.
            StoreAdvancedData(myPreviousNodeType);

            // Index is the node's position among its siblings. For example, the second proposal
            // under the proposals node gives 1, and that is used as the parameter index.
            mySelectedNodeIndex = e.Node.Index;
            // Each tree node's Tag must hold a NodeType, or this cast fails.
            CommonDefinition.NodeType nodeType = (CommonDefinition.NodeType)e.Node.Tag;
            
            UpdateAdvancedView(nodeType);
            // The panel's contents are filled before it is made visible.
            ActivatePanel(nodeType);

            // These are recorded last, so the next click stores this node's panel under this
            // index.
            myPreviousNodeIndex = mySelectedNodeIndex;
            myPreviousNodeType = nodeType;
        }

        /// <summary>
        /// Shows the panel of a node type in the right-hand side of the advanced view, hides the
        /// others and remembers it as the current panel.
        /// </summary>
        /// <param name="nodeType">Node type whose panel is shown.</param>
        private void ActivatePanel(CommonDefinition.NodeType nodeType)
        {
            switch (nodeType)
            {
                case CommonDefinition.NodeType.IKE:
                    myCurrentPanel = ikePanel;
                    break;

                case CommonDefinition.NodeType.IKEProposal:
                    myCurrentPanel = ikeProposalPanel;
                    break;

                case CommonDefinition.NodeType.IPsecSA:
                    myCurrentPanel = ipsecSAPanel;
                    break;

                case CommonDefinition.NodeType.IPsecSelector:
                    myCurrentPanel = ipsecSelectorPanel;
                    break;

                case CommonDefinition.NodeType.IKECA:
                    myCurrentPanel = caCertPanel;
                    break;

                case CommonDefinition.NodeType.IKEUserCert:
                    myCurrentPanel = userCertPanel;
                    break;

                case CommonDefinition.NodeType.IKEIMCA:
                    myCurrentPanel = imCAPanel;
                    break;

                default:
                    // Root and any type not listed above fall back to the info panel.
                    myCurrentPanel = infoPanel;
                    break;
            }

            // Each control in the right-hand container is compared by reference, so only the
            // current panel stays visible and every other control is hidden.
            foreach (Control panel in myAdvancedPanelContainer.Panel2.Controls)
            {
                panel.Visible = panel == myCurrentPanel;
            }
        }

        /// <summary>
        /// Responds to a key press 'd', removes the parameter 
        /// associated with the current panel if one exists.
        /// </summary>
        /// <param name="sender">TreeView or Panel</param>
        /// <param name="e">KeyPress</param>
        private void policyTreeView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyChar is case-sensitive, so only lowercase 'd' triggers removal and 'D' is
            // ignored.
            if (e.KeyChar != 'd') return;

            // The same sibling index removes both the tree node and the manager's entry. This
            // relies on the tree children staying in the same order as the manager's list.
            int index = policyTreeView.SelectedNode.Index;
            // The count check keeps at least one proposal. With a count of 1, the press falls
            // through to the final else and nothing happens.
            if (myCurrentPanel == ikeProposalPanel && 
                myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IKE_PROPOSAL) > 1)
            {
                policyTreeView.Nodes["ikeNode"].
                    Nodes["ikeProposalsNode"].Nodes.RemoveAt(index);
                myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IKE_PROPOSAL, index);
            }
            else if (myCurrentPanel == ipsecSelectorPanel && 
                   myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SEL) > 1)
            {
                policyTreeView.Nodes["ipsecNode"].
                    Nodes["ipsecSelectorsNodes"].Nodes.RemoveAt(index);
                myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IPSEC_SEL, index);
            }
            else if (myCurrentPanel == ipsecSAPanel && 
                   myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.IPSEC_SA) > 1)
            {
                policyTreeView.Nodes["ipsecNode"].
                    Nodes["ipsecSAsNode"].Nodes.RemoveAt(index);
                myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IPSEC_SA, index);
            }
            else if (myCurrentPanel == caCertPanel && 
                   myPolicyManager.GetParameterCount(CommonDefinition.ParameterType.CA_CERT) > 1)
            {
                policyTreeView.Nodes["certificateNode"].
                    Nodes["caCertNode"].Nodes.RemoveAt(index);
                myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.CA_CERT, index);
            } 
            else if (myCurrentPanel == imCAPanel)
            {
                // Intermediate CA certificates have no count check, so the last one can also be
                // removed.
                policyTreeView.Nodes["certificateNode"].
                    Nodes["imCACertNode"].Nodes.RemoveAt(index);
                myPolicyManager.ParameterRemoved(CommonDefinition.ParameterType.IM_CA_CERT, index);
            }
            else
            {
                // Nothing was removed, so the open panel is still stored on the next click.
                return;
            }
            
            // Resetting to Root makes the next click call StoreInfoData instead of writing the
            // open panel's fields to myPreviousNodeIndex. For example, after removing the last of
            // three selectors at index 2, index 2 no longer exists.
            myPreviousNodeType = CommonDefinition.NodeType.Root;
        }
    }
}
