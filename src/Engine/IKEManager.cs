/*
 * Static helpers that move values between the GUI's choices and the IKE parameters stored in a
 * VPNPolicy's IKESection, and keep related settings consistent. Writes go through SetIKEParameter,
 * which turns ID type display names into stored values and then fixes related state: the IPsec
 * selector gateway, the mutually exclusive internal-address and mode-config flags, and remote
 * selectors. Readers such as GetParameter, GetIKEMode and GetIKEAuthMethod turn stored values back
 * into display names. Changing the IKE mode or auth method removes parameters that do not fit the
 * new choice, and the auth method is copied into every proposal. Several checks read IKE_VERSION,
 * so the version should be set before the parameters that depend on it.
 */
using System;
using VPNPolicyTool.Policy;

namespace VPNPolicyTool.Engine
{
	internal class IKEManager
	{
		/// <summary>
		/// An empty value removes the parameter instead of storing an empty string. A null value
		/// throws at value.Length, so callers must pass a non-null string.
		/// </summary>
		internal static void SetIKEParameterWithValue(VPNPolicy policy, string name, string value)
		{
			if ( value.Length == 0)
			{
			    policy.IKESection.RemoveIKEParameter(name);
			    return;
			}

			SetIKEParameter(policy, name, value);
		}

		/// <summary>
		/// The ID type value is mapped before it is stored. The checks below then read IKE_VERSION
		/// from the section, so the same call can have different side effects under IKEv1 and
		/// IKEv2.
		/// </summary>
		internal static void SetIKEParameter(VPNPolicy policy, string name, string value)
		{
			if (name == CommonDefinition.IKE_ID_TYPE || 
				name == CommonDefinition.IKE_REMOTE_ID_TYPE)
			{
				// Turns a GUI ID type name into its stored form, for example GUI_IKE_FQDN into
				// IKE_ID_FQDN. A value that matches neither table passes through unchanged.
				MapIKEIDTypeValue(ref value);
			}

			policy.IKESection.SetIKEParameter(name,value);
			if (name == CommonDefinition.IKE_ADDR)
			{
				// A new gateway address is copied into the IPsec selectors so they stay in step
				// with the IKE address.
				IPsecManager.SetSelectorSGWAddress(policy);
			}
			// Under IKEv1, internal address and mode config exclude each other. Turning one on
			// here forces the other to IKE_FALSE, so at most one of the two is true after any set
			// made through this method.
			if (name == CommonDefinition.IKE_USE_INTERNAL_ADDR && 
				value == CommonDefinition.IKE_TRUE && 
				policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION) == CommonDefinition.IKE_IKEV1)
			{
				policy.IKESection.SetIKEParameter(CommonDefinition.IKE_USE_MODE_CFG, CommonDefinition.IKE_FALSE);
				
			}		
			if (name == CommonDefinition.IKE_USE_MODE_CFG && 
				value == CommonDefinition.IKE_TRUE && 
				policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION) == CommonDefinition.IKE_IKEV1)
			{
				policy.IKESection.SetIKEParameter(CommonDefinition.IKE_USE_INTERNAL_ADDR, CommonDefinition.IKE_FALSE);
			}
			if (name == CommonDefinition.IKE_USE_INTERNAL_ADDR && 
				value == CommonDefinition.IKE_TRUE && 
				policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION) == CommonDefinition.IKE_IKEV2)
			{
				// Under IKEv2, turning on the internal address clears the policy's remote
				// selectors.
				IPsecManager.ClearRemoteSelectors(policy);
			}
		}

		/// <summary>
		/// Inverse of SetIKEParameter for ID types: the stored value is mapped back to its GUI
		/// name, so a value set as GUI_IKE_IPV6 reads back as GUI_IKE_IPV6.
		/// </summary>
		internal static string GetParameter(VPNPolicy policy, string paramName)
		{
			string paramValue = policy.IKESection.GetIKEParameter(paramName);
			if (paramName == CommonDefinition.IKE_ID_TYPE ||
				paramName == CommonDefinition.IKE_REMOTE_ID_TYPE)
			{
				MapIKEIDTypeValue(ref paramValue);
			}
			return paramValue;
		}

		/// <summary>
		/// Two-way table. The first seven checks map GUI names to stored values and the last seven
		/// map stored values back. Each early return is needed: GUI_IKE_FQDN becomes IKE_ID_FQDN
		/// and returns; without the return, the check for IKE_ID_FQDN further down would turn it
		/// straight back.
		/// </summary>
		private static void MapIKEIDTypeValue(ref string value)
		{
			if (value == CommonDefinition.GUI_IKE_IPV4)
			{
			    	value = CommonDefinition.IKE_ID_IPV4;
			    	return;
			}
			if (value == CommonDefinition.GUI_IKE_RFC822){
			    	value = CommonDefinition.IKE_ID_RFC822;
			    	return;
			}
			if (value == CommonDefinition.GUI_IKE_IPV6){
			    	value = CommonDefinition.IKE_ID_IPV6;
			    	return;
			}
			if (value == CommonDefinition.GUI_IKE_FQDN){
			    	value = CommonDefinition.IKE_ID_FQDN;
			    	return;
			}
			if (value == CommonDefinition.GUI_IKE_CERT_OWNER){
				value = CommonDefinition.IKE_ID_CERT_OWNER;
				return;
			}
			if (value == CommonDefinition.GUI_IKE_VENDOR_SPE){
				value = CommonDefinition.IKE_ID_VENDOR_SPE;
				return;
			}
			if (value == CommonDefinition.GUI_IKE_NOKIA_CRACK){
				value = CommonDefinition.IKE_ID_NOKIA_CRACK;
				return;
			}
			if (value == CommonDefinition.IKE_ID_IPV4)
			{
			    	value = CommonDefinition.GUI_IKE_IPV4;
			    	return;
			}
			if (value == CommonDefinition.IKE_ID_RFC822){
			    	value = CommonDefinition.GUI_IKE_RFC822;
			    	return;
			}
			if (value == CommonDefinition.IKE_ID_IPV6){
			    	value = CommonDefinition.GUI_IKE_IPV6;
			    	return;
			}
			if (value == CommonDefinition.IKE_ID_FQDN){
			    	value = CommonDefinition.GUI_IKE_FQDN;
			    	return;
			}
			if (value == CommonDefinition.IKE_ID_CERT_OWNER){
				value = CommonDefinition.GUI_IKE_CERT_OWNER;
				return;
			}
			if (value == CommonDefinition.IKE_ID_VENDOR_SPE){
				value = CommonDefinition.GUI_IKE_VENDOR_SPE;
				return;
			}
			if (value == CommonDefinition.IKE_ID_NOKIA_CRACK){
				value = CommonDefinition.GUI_IKE_NOKIA_CRACK;
				return;
			}
		}

		internal static string[] GetIKEModes(VPNPolicy policy)
		{
			string[] items;
			// The presence of any EAP protocol value is enough to restrict the modes; its actual
			// value is not checked.
			string eap = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_EAP_PROTOCOL);
			
			if (eap == null )
			{
				items = new string[] {CommonDefinition.GUI_IKEV1_MAIN, CommonDefinition.GUI_IKEV1_AGGR, CommonDefinition.GUI_IKEV2_MAIN};
			}
			else
			{
				items = new string[] {CommonDefinition.GUI_IKEV2_MAIN};
			}
			return items;
		}
	
		/// <summary>
		/// Three cases. With no version set, all six methods are listed, including the two EAP
		/// choices. IKEv2 leaves out IKE_CRACK. Any other version value gets the list without the
		/// EAP choices.
		/// </summary>
		internal static string[] GetAuthMethods(VPNPolicy policy)
		{
			string ikeVersion = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION);
			if (ikeVersion == null) 
			{
			    	string[] authItems = {CommonDefinition.IKE_CRACK, CommonDefinition.IKE_PRE_SHARED, CommonDefinition.IKE_RSA_SIGNATURES, CommonDefinition.IKE_DSS_SIGNATURES, CommonDefinition.GUI_EAP_AKA, CommonDefinition.GUI_EAP_SIM};
			    	return authItems;
			}
			if (ikeVersion == CommonDefinition.IKE_IKEV2)
			{
				string[] authItems = {CommonDefinition.IKE_RSA_SIGNATURES, CommonDefinition.IKE_DSS_SIGNATURES, CommonDefinition.IKE_PRE_SHARED, CommonDefinition.GUI_EAP_AKA, CommonDefinition.GUI_EAP_SIM};
				return authItems;
			}
			else
			{
				string[] authItems = {CommonDefinition.IKE_CRACK, CommonDefinition.IKE_PRE_SHARED, CommonDefinition.IKE_RSA_SIGNATURES, CommonDefinition.IKE_DSS_SIGNATURES};
				return authItems;
			}
		}

		/// <summary>
		/// The fixed choice lists below build a new array on every call, so a caller can change the
		/// result without affecting later calls.
		/// </summary>
		internal static string[] GetHashAlgorithms()
		{
			string[] algorithms = {CommonDefinition.IKE_SHA1, CommonDefinition.IKE_MD5};
			return algorithms;
		}

		internal static string[] GetDHGroups()
		{
			string[] groups = {CommonDefinition.IKE_MODP_2048, CommonDefinition.IKE_MODP_1536, CommonDefinition.IKE_MODP_1024, CommonDefinition.IKE_MODP_768};
			return groups;
		}

		internal static string[] GetEncAlgorithms()
		{
			string[] algorithms = {CommonDefinition.IKE_AES256, CommonDefinition.IKE_AES192, CommonDefinition.IKE_AES128, CommonDefinition.IKE_DES3, CommonDefinition.IKE_DES};
			return algorithms;
		}

		internal static string[] GetPresharedFormats()
		{
			string[] formats = {CommonDefinition.IKE_PRESHARED_STRING_FORMAT, CommonDefinition.IKE_PRESHARED_HEX_FORMAT};
			return formats;
		}

		/// <summary>
		/// Maps a GUI mode to a stored pair: GUI_IKEV2_MAIN gives (IKEV2, MAIN), GUI_IKEV1_AGGR
		/// gives (IKEV1, AGGR), and any other string gives (IKEV1, MAIN). A null ikeMode throws at
		/// Equals.
		/// </summary>
		internal static void IKEModeChanged(VPNPolicy policy, string ikeMode)
		{
			string newVersion;

			
			if (ikeMode.Equals(CommonDefinition.GUI_IKEV2_MAIN))
			{
				newVersion = CommonDefinition.IKE_IKEV2;
				ikeMode = CommonDefinition.IKE_MAIN_MODE;
				// Parameters of the other IKE version are removed before the new version and mode
				// are written.
				RemoveIKEv1Parameters(policy);
				
			}
			else
			{
				newVersion = CommonDefinition.IKE_IKEV1;
				if (ikeMode.Equals(CommonDefinition.GUI_IKEV1_AGGR))
					ikeMode = CommonDefinition.IKE_AGGR_MODE;
				else
					ikeMode = CommonDefinition.IKE_MAIN_MODE;	
				ClearIKEv2Parameters(policy);
			}
			
			policy.IKESection.SetIKEParameter(CommonDefinition.IKE_VERSION, newVersion);		
			policy.IKESection.SetIKEParameter(CommonDefinition.IKE_MODE, ikeMode);
		}
		
		/// <summary>
		/// Removes the EAP settings and the remote ID. Once IKE_EAP_PROTOCOL is gone, GetIKEModes
		/// offers the IKEv1 modes again.
		/// </summary>
		private static void ClearIKEv2Parameters(VPNPolicy policy)
		{
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_EAP_PROTOCOL);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_EAP_REALM_PREFIX);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_EAP_MANUAL_REALM);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_EAP_MANUAL_USERNAME);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_REMOTE_ID_TYPE);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_REMOTE_ID);
		}
		
		/// <summary>
		/// Removes the IKEv1-only flags, including mode config, so the IKEv1 exclusivity rule in
		/// SetIKEParameter has nothing left to act on.
		/// </summary>
		private static void RemoveIKEv1Parameters(VPNPolicy policy)
		{
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_RESPONDER_LIFETIME);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_SEND_CERT);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_IPSEC_EXPIRE);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_REPLAY_STATUS);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_USE_MODE_CFG);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_USE_XAUTH);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_USE_COMMIT);
			policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_USE_NAT_PROBE);
		}

		internal static void AuthMethodChanged(VPNPolicy policy, int index, string authMethod)
		{
			// authMethod may be rewritten to empty for EAP choices; that change stays local to
			// this call.
			CheckAuthenticationMethod(policy, ref authMethod);
		}

		/// <summary>
		/// An index inside the list edits that proposal; any larger index appends a new proposal.
		/// </summary>
		internal static void HandleIKEProposalAction(VPNPolicy policy, int index, params string[] parameters)
		{
			if (index < policy.IKESection.IKEProposals.Count)
			{
				
				// Edits need exactly six values in this order: hash, encryption, group, lifetime
				// in kilobytes, lifetime in seconds, PRF. Any other count makes the call do
				// nothing.
				if (parameters == null || parameters.Length != 6)
					return;

				IKEProposal proposal = (IKEProposal)policy.IKESection.IKEProposals[index];
				proposal.SetParameter(CommonDefinition.IKE_HASH_ALG, parameters[0]); // hashalg
				proposal.SetParameter(CommonDefinition.IKE_ENC_ALG, parameters[1]);  // encalg
				proposal.SetParameter(CommonDefinition.IKE_GROUP_DESCRIPTION, parameters[2]);    // grp
				proposal.SetParameter(CommonDefinition.IKE_LIFETIME_KBYTES, parameters[3]); // lifetimekbytes
				proposal.SetParameter(CommonDefinition.IKE_LIFETIME_SECONDS, parameters[4]); // lifetimeseconds
				// Swaps the PRF display value for the stored one. Because the params array is
				// passed by reference, an array passed explicitly by the caller has its sixth
				// element changed in place.
				MapIKEPRFValue(ref parameters[5]);
				proposal.SetParameter(CommonDefinition.IKE_PRF, parameters[5]); // prf	
			}
			else
			{
				// add new
				string authMethod;
				IKEProposal proposal = new IKEProposal();
				// A new proposal copies the auth method of proposal 0, so at least one proposal
				// must already exist.
				authMethod = ((IKEProposal)policy.IKESection.IKEProposals[0]).GetParameter(CommonDefinition.IKE_AUTH_METHOD);
				proposal.SetParameter(CommonDefinition.IKE_AUTH_METHOD, authMethod);
				policy.IKESection.IKEProposals.Add(proposal);
			}
		}

		/// <summary>
		/// An out-of-range index yields an empty string. The PRF mapping runs on every parameter
		/// read here, but it only changes values equal to one of the two "none" constants.
		/// </summary>
		internal static string GetIKEProposalParameter(VPNPolicy policy, string paramName, int index)
		{
			if (index >= policy.IKESection.IKEProposals.Count)
				return "";
			IKEProposal proposal = (IKEProposal)policy.IKESection.IKEProposals[index];
			string paramValue = proposal.GetParameter(paramName);
			MapIKEPRFValue(ref paramValue);
			return paramValue;
		}

		/// <summary>
		/// Swaps IKE_NONE and IKE_PRF_NONE in both directions. The return stops the second check
		/// from swapping the value back.
		/// </summary>
		private static void MapIKEPRFValue(ref string value)
		{
			if (value == CommonDefinition.IKE_NONE)
			{
				value = CommonDefinition.IKE_PRF_NONE;
				return;
			}
			if (value == CommonDefinition.IKE_PRF_NONE)
			{
				value = CommonDefinition.IKE_NONE;
			}
		}

		internal static void RemoveIKEParameters(VPNPolicy policy)
		{
			foreach (string paramName in policy.IKESection.GetIKEParameters().AllKeys)
			{
				policy.IKESection.RemoveIKEParameter(paramName);
			}
			// After everything is cleared, the section is seeded with an empty address and IKEv1
			// main mode, so later version checks have a value to read.
			policy.IKESection.SetIKEParameter(CommonDefinition.IKE_ADDR,"");
			policy.IKESection.SetIKEParameter(CommonDefinition.IKE_VERSION,CommonDefinition.IKE_IKEV1);
			policy.IKESection.SetIKEParameter(CommonDefinition.IKE_MODE,CommonDefinition.IKE_MAIN_MODE);
		}	

		public static void RemoveIKEProposal(VPNPolicy policy, int index)
		{
			// There is no bounds check here, so the index must refer to an existing proposal.
			policy.IKESection.IKEProposals.RemoveAt(index);
		}

		/// <summary>
		/// An empty method leaves the policy untouched. An EAP choice writes IKE_EAP_PROTOCOL,
		/// removes all certificates and then blanks authMethod. Because of that, every later branch
		/// takes its else path: crack, pre-shared and own-cert parameters are removed, and every
		/// proposal loses its auth method. For example, GUI_EAP_SIM stores IKE_EAP_SIM and leaves
		/// the proposals with no IKE_AUTH_METHOD.
		/// </summary>
		private static void CheckAuthenticationMethod(VPNPolicy policy, ref string authMethod)
		{
			if (authMethod == "") 
				return;
			if (authMethod == CommonDefinition.GUI_EAP_AKA ||
				authMethod == CommonDefinition.GUI_EAP_SIM)
			{
				if (authMethod == CommonDefinition.GUI_EAP_AKA)
				{
					policy.IKESection.SetIKEParameter(CommonDefinition.IKE_EAP_PROTOCOL,CommonDefinition.IKE_EAP_AKA);
				}
				else
				{
					policy.IKESection.SetIKEParameter(CommonDefinition.IKE_EAP_PROTOCOL,CommonDefinition.IKE_EAP_SIM);				
				}
				authMethod = "";
				CertManager.RemoveAllCerts(policy);
			}
			else
			{
				// Any non-EAP method drops the EAP protocol, which gives back the full mode list
				// in GetIKEModes.
				policy.IKESection.GetIKEParameters().Remove(CommonDefinition.IKE_EAP_PROTOCOL);
			}
			if (authMethod == CommonDefinition.IKE_CRACK) 
			{
				// The crack method defaults the LAM type to password and drops user certificates.
				policy.IKESection.SetIKEParameter(CommonDefinition.IKE_CRACK_LAM_TYPE, CommonDefinition.IKE_CRACK_PW);
				CertManager.RemoveAllUserCerts(policy);
			}
			else 
			{
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_CRACK_LAM_TYPE);
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_CRACK_LAM_USERNAME);
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_CRACK_LAM_PASSWORD);
			}
			if (authMethod == CommonDefinition.IKE_PRE_SHARED)
			{
				CertManager.RemoveAllCerts(policy);
			}
			else 
			{
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_PRESHARED_KEYS);
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_PRESHARED_FORMAT);
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_PRESHARED_KEY);
			}
			if (authMethod == CommonDefinition.IKE_RSA_SIGNATURES || 
				authMethod == CommonDefinition.IKE_DSS_SIGNATURES)
			{
				// RSA and DSS signatures need a certificate store. A missing or empty one defaults
				// to the user store, and an existing choice is kept.
				if (policy.IKESection.GetIKEParameter(CommonDefinition.IKE_OWN_CERT_TYPE) == null ||
					policy.IKESection.GetIKEParameter(CommonDefinition.IKE_OWN_CERT_TYPE) == "") 		
					policy.IKESection.SetIKEParameter(CommonDefinition.IKE_OWN_CERT_TYPE, CommonDefinition.IKE_OWN_CERT_USER); 
			}
			else 
			{
				policy.IKESection.RemoveIKEParameter(CommonDefinition.IKE_OWN_CERT_TYPE);
			}

			// change it also in the proposals
			foreach(IKEProposal proposal in policy.IKESection.IKEProposals) 
			{
				// Every proposal gets the same method. After an EAP choice, the method is stored
				// only as the section's EAP protocol, which GetIKEAuthMethod reads first.
				if (authMethod != "")
				{
					proposal.SetParameter(CommonDefinition.IKE_AUTH_METHOD, authMethod);
				}
				else
				{
					proposal.RemoveParameter(CommonDefinition.IKE_AUTH_METHOD);
				}
			}
		}

		internal static string[] GetIKEPRFs() 
		{
			string[] items = {CommonDefinition.IKE_PRF_NONE, CommonDefinition.IKE_DES3_CBC_MAC};
			return items;
		}

		internal static string[] GetIKEChoises()
		{
			string[] items = {CommonDefinition.IKE_TRUE, CommonDefinition.IKE_FALSE, CommonDefinition.IKE_EMPTY};
			return items;
		}

		/// <summary>
		/// These lists return GUI ID names plus IKE_EMPTY. SetIKEParameter maps the names to stored
		/// values, and the empty choice reaches SetIKEParameterWithValue, which removes the
		/// parameter.
		/// </summary>
		internal static string[] GetRemoteIDTypes()
		{
			string[] items = { CommonDefinition.GUI_IKE_IPV4, CommonDefinition.GUI_IKE_FQDN, CommonDefinition.GUI_IKE_RFC822,
								 CommonDefinition.GUI_IKE_IPV6, CommonDefinition.IKE_EMPTY};
			return items;
		}

		internal static string[] GetCertStores()
		{
			string[] stores = {CommonDefinition.IKE_OWN_CERT_USER, CommonDefinition.IKE_OWN_CERT_DEVICE};
			return stores;
		}

		internal static string[] GetIKEIDTypes()
		{
			string[] types = { CommonDefinition.GUI_IKE_IPV4, CommonDefinition.GUI_IKE_FQDN, CommonDefinition.GUI_IKE_RFC822,
								 CommonDefinition.GUI_IKE_IPV6, CommonDefinition.GUI_IKE_CERT_OWNER, CommonDefinition.GUI_IKE_VENDOR_SPE, 
								 CommonDefinition.GUI_IKE_NOKIA_CRACK, CommonDefinition.IKE_EMPTY };
			return types;
		}

		/// <summary>
		/// Inverse of IKEModeChanged. Any version other than IKEv2, including a missing one, shows
		/// as IKEv1, and any mode other than aggressive shows as main.
		/// </summary>
		internal static string GetIKEMode(VPNPolicy policy)
		{
			string version = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION);
			if (version == CommonDefinition.IKE_IKEV2)
				return CommonDefinition.GUI_IKEV2_MAIN;

			string mode = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_MODE);
			if (mode == CommonDefinition.IKE_AGGR_MODE)
				return CommonDefinition.GUI_IKEV1_AGGR;
			return CommonDefinition.GUI_IKEV1_MAIN;
		}
		
		/// <summary>
		/// With no proposals the result is empty. A set EAP protocol takes priority over the
		/// proposal's method, and any EAP value other than IKE_EAP_SIM is reported as AKA.
		/// </summary>
		internal static string GetIKEAuthMethod(VPNPolicy policy)
		{
			if (policy.IKESection.IKEProposals.Count == 0)
				return "";
			string eapMethod;
			eapMethod = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_EAP_PROTOCOL);
			if (eapMethod != null)
			{
				if (eapMethod == CommonDefinition.IKE_EAP_SIM) 
					return CommonDefinition.GUI_EAP_SIM;
				else
					return CommonDefinition.GUI_EAP_AKA;
			}	
			return ((IKEProposal)policy.IKESection.IKEProposals[0]).GetParameter(CommonDefinition.IKE_AUTH_METHOD);
		}

		/// <summary>
		/// The IKEv1-only flags are set first and the shared defaults after them. Each value goes
		/// through SetIKEParameterWithValue, so setting IKE_USE_INTERNAL_ADDR to true also runs the
		/// version-dependent side effects: under IKEv2 it clears the remote selectors.
		/// </summary>
		internal static void SetDefaultIKEParameters(VPNPolicy policy) 
		{
			if (policy.IKESection.GetIKEParameter(CommonDefinition.IKE_VERSION) == CommonDefinition.IKE_IKEV1)
			{
				SetIKEParameterWithValue(policy, CommonDefinition.IKE_REPLAY_STATUS, CommonDefinition.IKE_FALSE);
				SetIKEParameterWithValue(policy, CommonDefinition.IKE_USE_MODE_CFG, CommonDefinition.IKE_FALSE);
				SetIKEParameterWithValue(policy, CommonDefinition.IKE_IPSEC_EXPIRE, CommonDefinition.IKE_TRUE);
				SetIKEParameterWithValue(policy, CommonDefinition.IKE_USE_XAUTH, CommonDefinition.IKE_FALSE);
				SetIKEParameterWithValue(policy, CommonDefinition.IKE_USE_COMMIT, CommonDefinition.IKE_FALSE);
			}
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_ESP_UDP_PORT, CommonDefinition.IKE_ZERO_PORT);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_SEND_NOTIFICATION, CommonDefinition.IKE_TRUE);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_INITIAL_CONTACT, CommonDefinition.IKE_TRUE);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_USE_INTERNAL_ADDR, CommonDefinition.IKE_TRUE);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_DPD_HEARTBEAT, CommonDefinition.IKE_DEFAULT_DPD_HEARTBEAT);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_NAT_KEEPALIVE, CommonDefinition.IKE_DEFAULT_NAT_KEEPALIVE);
			SetIKEParameterWithValue(policy, CommonDefinition.IKE_REKEY_THRESHOLD, CommonDefinition.IKE_DEFAULT_REKEY_THRESHOLD);
		}

		/// <summary>
		/// selectedNode must be at least 1. For example, with [A,B,C] and selectedNode 2, removing
		/// index 2 gives [A,B], and inserting C at index 1 gives [A,C,B].
		/// </summary>
		internal static void MoveIKEProposalUp(VPNPolicy policy, int selectedNode)
		{
			IKEProposal up;
			up = (IKEProposal)policy.IKESection.IKEProposals[selectedNode];
			policy.IKESection.IKEProposals.RemoveAt(selectedNode);
			policy.IKESection.IKEProposals.Insert(selectedNode-1,up);
		}
	}
}
