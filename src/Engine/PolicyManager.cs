/*
 * Holds one current VPN policy and routes UI requests to static helpers, choosing each helper by
 * ParameterType and passing that policy along. Reads go through GetParameter, GetParameters and
 * GetParameterCount, and writes go through ParameterModified and ParameterRemoved. Loading or
 * CreateNewPolicy replaces the policy object as a whole. SetDefaultParameters then fills it once
 * per policy, guarded by a flag that CreateNewPolicy resets. GenerateVPNPolicy has DataHandler
 * write temporary files, gathers every file path into one list, compresses them into the package
 * and deletes the temporary files.
 */
using System;
using VPNPolicyTool.Policy;
using System.Collections;

namespace VPNPolicyTool.Engine
{
	/// <summary>
	/// Class for managing the VPN Policy
	/// </summary>
	class PolicyManager
	{
		/// <summary>
		/// Kept for the manager's lifetime; its pinFilePath and polFilePath are read after
		/// CreateTempFiles has run, so they belong to the latest generation.
		/// </summary>
		private DataHandler myDataHandler;
		/// <summary>
		/// The single policy every helper call works on; it is replaced, never cleared in place.
		/// </summary>
		private VPNPolicy myVPNPolicy;
		/// <summary>
		/// Set once defaults have been applied, so repeated SetDefaultParameters calls do not
		/// overwrite values already edited.
		/// </summary>
		private bool myDefaultParametersSet;

		/// <summary>
		/// Class constructor
		/// </summary>
		internal PolicyManager()
		{
			myDataHandler = new DataHandler();
			myVPNPolicy = new VPNPolicy();
			myDefaultParametersSet = false;
		}

		/// <summary>
		/// Get Parameter method polymorphism
		/// </summary>
		internal string GetParameter(CommonDefinition.ParameterType parameterType, string paramName, int index)
		{
			// index matters only for the list-type entries (IPsec SAs, selectors, proposals,
			// certificates), and paramName only where passed on. A type without a case returns an
			// empty string, which reads the same as an unset value.
			switch (parameterType)
			{
				case CommonDefinition.ParameterType.IPSEC_SA:
					return (IPsecManager.GetIPsecSAParameter(myVPNPolicy, paramName, index));

				case CommonDefinition.ParameterType.IPSEC_SEL:
					return (IPsecManager.GetIPsecSelectorParameter(myVPNPolicy, paramName, index));

				case CommonDefinition.ParameterType.IKE:
					return (IKEManager.GetParameter(myVPNPolicy, paramName));

				case CommonDefinition.ParameterType.IKE_MODE:
					return (IKEManager.GetIKEMode(myVPNPolicy));

				case CommonDefinition.ParameterType.IKE_AUTH_METH:
					return (IKEManager.GetIKEAuthMethod(myVPNPolicy));

				case CommonDefinition.ParameterType.IKE_PROPOSAL:
					return (IKEManager.GetIKEProposalParameter(myVPNPolicy, paramName, index));

				case CommonDefinition.ParameterType.INFO:
					// INFO is read straight from PolicyInfo, while POLICY_INFO goes through
					// InfoManager, though both are written through InfoManager.SetParameter.
					return (myVPNPolicy.PolicyInfo.GetInfoParameter(paramName));

				case CommonDefinition.ParameterType.CA_CERT:
					return (CertManager.GetCACertInfoParameter(myVPNPolicy, paramName, index));

				case CommonDefinition.ParameterType.IM_CA_CERT:
					// Intermediate CA certificates are looked up by index alone, without the
					// policy object.
					return (CertManager.GetIMCACertPath(index));

				case CommonDefinition.ParameterType.USER_CERT:
					return (CertManager.GetUserCertInfoParameter(myVPNPolicy, paramName, index));

				case CommonDefinition.ParameterType.POLICY_NAME:
					return (myVPNPolicy.PolicyName);

				case CommonDefinition.ParameterType.POLICY_INFO:
					return (InfoManager.GetParameter(myVPNPolicy, paramName));

				case CommonDefinition.ParameterType.PKCS:
					return (myVPNPolicy.PKCS12FilePath);

                case CommonDefinition.ParameterType.VPC:
                    return (myVPNPolicy.VPCFilePath);

				default:
					return (String.Empty);
			}
		}

		/// <summary>
		/// Get Parameters method polymorphism
		/// Used only to get vector-type parameters
		/// </summary>
		internal string[] GetParameters(CommonDefinition.ParameterType paramType)
		{
			// Most cases return fixed option lists; only IKE_MODE, IKE_AUTH_METH and
			// IPSEC_SA_NAMES depend on the current policy. Unknown types get an empty array, never
			// null, so callers can iterate without a check.
			switch (paramType)
			{
				case CommonDefinition.ParameterType.IKE_MODE:
					return (IKEManager.GetIKEModes(myVPNPolicy));

				case CommonDefinition.ParameterType.IKE_AUTH_METH:
					return (IKEManager.GetAuthMethods(myVPNPolicy));
					
				case CommonDefinition.ParameterType.IKE_CHOISES:
					return (IKEManager.GetIKEChoises());

				case CommonDefinition.ParameterType.IKE_REM_ID_TYPES:
					return (IKEManager.GetRemoteIDTypes());

				case CommonDefinition.ParameterType.IKE_HASH_ALG:
					return (IKEManager.GetHashAlgorithms());

				case CommonDefinition.ParameterType.IKE_ENC_ALG:
					return (IKEManager.GetEncAlgorithms());

				case CommonDefinition.ParameterType.IKE_DH_GROUP:
					return (IKEManager.GetDHGroups());

				case CommonDefinition.ParameterType.IKE_ID_TYPES:
					return (IKEManager.GetIKEIDTypes());

				case CommonDefinition.ParameterType.IKE_PRF:
					return (IKEManager.GetIKEPRFs());

				case CommonDefinition.ParameterType.IPSEC_ENC_ALG:
					return (IPsecManager.GetEncAlgorithms());

				case CommonDefinition.ParameterType.IPSEC_AUTH_ALG:
					return (IPsecManager.GetAuthAlgorithms());

				case CommonDefinition.ParameterType.IKE_PRESHARED_FORMAT:
					return (IKEManager.GetPresharedFormats());

				case CommonDefinition.ParameterType.CA_CERT:
					// Unlike GetParameter, CA_CERT here yields the available certificate formats
					// rather than data about a stored certificate.
					return (CertManager.GetCACertFormats());

				case CommonDefinition.ParameterType.IPSEC_SEL_TYPES:
					return (IPsecManager.GetIPsecSelectorTypes());

				case CommonDefinition.ParameterType.IPSEC_SA_NAMES:
					return (IPsecManager.GetIPsecSANames(myVPNPolicy));

				case CommonDefinition.ParameterType.PRIVATE_KEY_LENGTH:
					return (CertManager.GetPrivateKeyLengths());

				case CommonDefinition.ParameterType.IKE_CERT_STORES:
					return (IKEManager.GetCertStores());

				default:
					return (new string[0]);
			}
		}
		
		/// <summary>
		/// Parameter set method
		/// Performs changes to policy object that have further effects.
		/// </summary>
		/// <param name="paramType">Parameter type</param>
		/// <param name="index">Index number in vector type</param>
		/// <param name="values">New values</param>
		internal void ParameterModified(CommonDefinition.ParameterType paramType, string name, int index, params string[] values)
		{
			// Only null is caught; the single-value cases read values[0], so callers must supply
			// at least one value.
			if (values == null)
				return;

			switch (paramType)
			{
				case CommonDefinition.ParameterType.IKE_MODE:
					IKEManager.IKEModeChanged(myVPNPolicy, values[0]);
					break;

				case CommonDefinition.ParameterType.IKE_AUTH_METH:
					IKEManager.AuthMethodChanged(myVPNPolicy, index, values[0]);
					break;

				case CommonDefinition.ParameterType.POLICY_INFO:
					InfoManager.SetParameter(myVPNPolicy, name, values[0]);
					break;

				case CommonDefinition.ParameterType.POLICY_NAME:
					myVPNPolicy.PolicyName = values[0];
					break;
				
				case CommonDefinition.ParameterType.IKE:
					IKEManager.SetIKEParameterWithValue(myVPNPolicy, name, values[0]);
					break;

				case CommonDefinition.ParameterType.CA_CERT:
					// CA_CERT is the only case that reads two values, so it needs values[0] and
					// values[1].
					CertManager.ModifyCACertInfo(myVPNPolicy, index, values[0], values[1]);
					break;

				case CommonDefinition.ParameterType.IM_CA_CERT:
					CertManager.ModifyICACert(index, values[0]);
					break;

				case CommonDefinition.ParameterType.INFO:
					InfoManager.SetParameter(myVPNPolicy, name, values[0]);
					break;

				case CommonDefinition.ParameterType.IPSEC_SA:
					// The whole values array goes to the helper, which decides how many entries it
					// reads.
					IPsecManager.HandleIPsecSAAction(myVPNPolicy, index, values);
					break;

				case CommonDefinition.ParameterType.IPSEC_SEL:
					IPsecManager.HandleIPsecSelectorAction(myVPNPolicy, index, values);
					break;

				case CommonDefinition.ParameterType.USER_CERT:
					CertManager.ModifyUserCertInfo(myVPNPolicy, name, index, values[0]);
					break;

				case CommonDefinition.ParameterType.IKE_PROPOSAL:
					IKEManager.HandleIKEProposalAction(myVPNPolicy, index, values);
					break;

				case CommonDefinition.ParameterType.PKCS:
					// The stored path is whatever ModifyPKCS12Info returns, not the raw input.
					this.myVPNPolicy.PKCS12FilePath = CertManager.ModifyPKCS12Info(values[0]); 
                    break;

                case CommonDefinition.ParameterType.VPC:
                    // The VPC path is stored exactly as given.
                    this.myVPNPolicy.VPCFilePath = values[0];
                    break;

                default:
					break;
			}
		}

		/// <summary>
		/// Parameter remove method
		/// </summary>
		internal void ParameterRemoved(CommonDefinition.ParameterType parameterType, int index)
		{
			switch (parameterType)
			{
				case CommonDefinition.ParameterType.IPSEC_SA:
					IPsecManager.RemoveIPsecSA(myVPNPolicy, index);
					break;

				case CommonDefinition.ParameterType.IPSEC_SEL:
					IPsecManager.RemoveIPsecSelector(myVPNPolicy, index);
					break;

				case CommonDefinition.ParameterType.IKE_PROPOSAL:
					IKEManager.RemoveIKEProposal(myVPNPolicy, index);
					break;

				case CommonDefinition.ParameterType.CA_CERT:
					CertManager.RemoveCACert(myVPNPolicy, index);
					break;

				case CommonDefinition.ParameterType.IM_CA_CERT:
					CertManager.RemoveIMCACert(index);
					break;

				case CommonDefinition.ParameterType.USER_CERT:
					CertManager.RemoveUserCert(myVPNPolicy, index);
					break;

				// The index is ignored: all IKE parameters are removed and defaults are written
				// back, so the IKE section is never left empty.
				case CommonDefinition.ParameterType.IKE:
					IKEManager.RemoveIKEParameters(myVPNPolicy);
					IKEManager.SetDefaultIKEParameters(myVPNPolicy);
					break;

				// These types are accepted and deliberately do nothing.
				case CommonDefinition.ParameterType.IPSEC_SA_NAMES:
				case CommonDefinition.ParameterType.IPSEC_SEL_TYPES:
				case CommonDefinition.ParameterType.INFO:
				default:
					break;
			}
		}

		/// <summary>
		/// Generates the VPN Policy. Used by the instance holder (UI)
		/// </summary>
		internal void GenerateVPNPolicy() 
		{
			// An empty result means nothing was written, and returning here leaves no package and
			// no cleanup to do.
			string vpnFilePath = myDataHandler.CreateTempFiles(myVPNPolicy);

			if (vpnFilePath.Length == 0)
				return;

			// Order in the package: PIN file, policy file, CA certificates, user certificates,
			// intermediate CA certificates, then the PKCS#12 and VPC paths. The CertManager calls
			// append to this list.
			ArrayList fileList = new ArrayList();
			fileList.Add(myDataHandler.pinFilePath);
			fileList.Add(myDataHandler.polFilePath);

			CertManager.GetCACertPaths(myVPNPolicy, fileList);
			CertManager.GetUserCertPaths(myVPNPolicy, fileList);
			CertManager.GetICACertPaths(fileList);

			// Both paths are added without a check, whatever they currently hold.
			fileList.Add(myVPNPolicy.PKCS12FilePath);
			fileList.Add(myVPNPolicy.VPCFilePath);

			myDataHandler.CompressFile(fileList, vpnFilePath);
			// Temporary files are deleted only after compression has read them.
			myDataHandler.DeleteTempFiles();
		}

		internal bool loadVPNPolicy() 
		{
			// Reading into a fresh object means a failed read leaves the current policy untouched.
			// myDefaultParametersSet is not changed here.
			VPNPolicy newPolicy = new VPNPolicy();

			if (myDataHandler.ReadPolicyFromFile(newPolicy)) 
			{
				myVPNPolicy = newPolicy;
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Same as the parameterless overload, but reads from the given file.
		/// </summary>
		internal bool loadVPNPolicy(string fileName)
		{
			VPNPolicy newPolicy = new VPNPolicy();

			if (myDataHandler.ReadPolicyFromFile(newPolicy, fileName))
			{
				myVPNPolicy = newPolicy;
				return (true);
			}
			else
				return (false);
		}

		/// <summary>
		/// Counts for the list-type entries; intermediate CA certificates are counted by
		/// CertManager rather than taken from the policy. Other types give 0.
		/// </summary>
		internal int GetParameterCount(CommonDefinition.ParameterType paramType)
		{
			switch (paramType)
			{
				case CommonDefinition.ParameterType.IPSEC_SA:
					return (myVPNPolicy.IPsecSection.IPsecSAs.Count);

				case CommonDefinition.ParameterType.IPSEC_SEL:
					return (myVPNPolicy.IPsecSection.IPsecSelectors.Count);

				case CommonDefinition.ParameterType.IKE_PROPOSAL:
					return (myVPNPolicy.IKESection.IKEProposals.Count);

				case CommonDefinition.ParameterType.CA_CERT:
					return (myVPNPolicy.CACerts.Count);

				case CommonDefinition.ParameterType.IM_CA_CERT:
					return (CertManager.GetICACertCount());

				case CommonDefinition.ParameterType.USER_CERT:
					return (myVPNPolicy.UserCerts.Count);

				default:
					return (0);
			}
		}


		internal void SetDefaultParameters()
		{
			// For example, a second call after edits returns here and keeps the edits; only
			// CreateNewPolicy clears the flag.
			if (myDefaultParametersSet)
				return;

			IPsecManager.SetDefaultParameters(myVPNPolicy);
			IKEManager.SetDefaultIKEParameters(myVPNPolicy);

			myDefaultParametersSet = true;
		}

		internal void CreateNewPolicy()
		{
			// Defaults are not applied here; SetDefaultParameters must be called afterwards to
			// fill the new policy.
			myVPNPolicy = new VPNPolicy();
			myDefaultParametersSet = false;
		}

		/// <summary>
		/// Unlike the index overload, which resets the whole IKE section to defaults, this removes
		/// a single named IKE parameter.
		/// </summary>
		internal void ParameterRemoved(CommonDefinition.ParameterType parameterType, string paramName)
		{
			switch (parameterType)
			{
				case CommonDefinition.ParameterType.IKE:
					myVPNPolicy.IKESection.RemoveIKEParameter(paramName);
					break;
				default:
					break;
			}		
		}

		internal bool ParameterExists(CommonDefinition.ParameterType parameterType, string paramName, int index)
		{
			string retval = "";
			
			switch (parameterType)
			{
				case CommonDefinition.ParameterType.IKE:
					retval = myVPNPolicy.IKESection.GetIKEParameter(paramName);
					break;
			}

			// For IKE, a parameter exists when GetIKEParameter returns non-null.
			if (retval != null)
				return true;
			else
				return false;
		}

		internal void MoveIKEProposalUp(int selectedNodeIndex)
		{
			// Reordering is left to the helper, which receives the index of the selected UI node.
			IKEManager.MoveIKEProposalUp(myVPNPolicy, selectedNodeIndex);
		}

		internal void MoveIPsecSAUp(int selectedNodeIndex)
		{
			IPsecManager.MoveSAUp(myVPNPolicy, selectedNodeIndex);			
		}

		internal void ClearRemoteSelectors()
		{
			// Clears the policy's remote selectors through IPsecManager.
			IPsecManager.ClearRemoteSelectors(myVPNPolicy);	
		}
	}
}
