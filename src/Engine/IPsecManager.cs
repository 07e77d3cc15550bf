/*
 * Moves IPsec settings between panel values and the policy's IPsec section, in both directions.
 * Reads turn stored algorithm values into panel labels; writes turn labels back into policy values
 * and store the AES key size as a separate max-encryption-bits parameter. The two Handle methods
 * take positional string arrays, and an index at the end of the list creates a new entry instead
 * of editing one. Selectors name their SA through a parameter matched against SA names, and
 * gateway addresses on selectors are copied from the IKE section's address.
 */
using System;
using System.Collections;
using VPNPolicyTool.Policy;

namespace VPNPolicyTool.Engine
{
	/// <summary>
	/// Class for managing IPsec section of the policy file
	/// </summary>
	internal class IPsecManager
	{
		#region policy display methods

		/// <summary>
		/// Returns IPsec SA parameters for display on panel
		/// </summary>
		/// <param name="policy"></param>
		/// <param name="paramName"></param>
		/// <param name="ipsecSAIndex"></param>
		/// <returns></returns>
		internal static string GetIPsecSAParameter(VPNPolicy policy, string paramName, int ipsecSAIndex)
		{
			// An index at or past the end gives an empty string, so a panel row with no SA shows
			// blank instead of throwing.
			if (ipsecSAIndex >= policy.IPsecSection.IPsecSAs.Count)
			{
				return "";
			}

			ArrayList ipsecSAs = policy.IPsecSection.IPsecSAs;
			IPsecSA ipsecSA = (IPsecSA)ipsecSAs[ipsecSAIndex];
			
			// The SA name is the object's Name, not a stored parameter, so it is returned before
			// the parameter lookup.
			if (paramName == CommonDefinition.IPSEC_SA_NAME)
				return ipsecSA.Name;

			string paramValue = ipsecSA.GetParameter(paramName);

			//convert value from policy file to one that is desplyed on GUI
			//i.e.:IPsec|AES|128 in policy file -?-> AES-128 on GUI
			if (paramName == CommonDefinition.IPSEC_ENC_ALG)
			{
				// A stored value that matches none of these constants is returned unchanged.
				if (paramValue == CommonDefinition.IPSEC_3DES)
				{
					paramValue = CommonDefinition.GUI_IPSEC_3DES;
				}
				else if (paramValue == CommonDefinition.IPSEC_DES)
				{
					paramValue = CommonDefinition.GUI_IPSEC_DES;
				}
				else if (paramValue == CommonDefinition.IPSEC_AES)
				{
					// The AES label also depends on the separate key-size parameter. 128 and 192
					// map to their own labels, and any other value, including an empty or missing
					// one, displays as AES-256.
					string enc_keysize = ipsecSA.GetParameter(CommonDefinition.IPSEC_MAX_ENC_BITS);
					if(enc_keysize == CommonDefinition.IPSEC_AES128)
					{
						paramValue = CommonDefinition.GUI_IPSEC_AES128;
					}
					else if(enc_keysize == CommonDefinition.IPSEC_AES192)
					{
						paramValue = CommonDefinition.GUI_IPSEC_AES192;
					}
					else
					{
						paramValue = CommonDefinition.GUI_IPSEC_AES256;
					}
				}
				else if (paramValue == CommonDefinition.IPSEC_NULL)
				{
					paramValue = CommonDefinition.GUI_IPSEC_NULL;
				}
			}
			else if (paramName == CommonDefinition.IPSEC_AUTH_ALG)
			{
				// Authentication values other than the two known ones pass through as stored.
				if (paramValue == CommonDefinition.IPSEC_MD5)
				{
					paramValue = CommonDefinition.GUI_IPSEC_MD5;
				}
				if (paramValue == CommonDefinition.IPSEC_SHA1)
				{
					paramValue = CommonDefinition.GUI_IPSEC_SHA1;
				}
			}

			return paramValue;
		}

		private static string CreateRemoteID(string address, string netmask)
		{
			int num_bits_mask = 0;

			//netmask e.g. 255.255.0.0
			string[] nmask_parts = netmask.Split('.');

			//for each 255/0 
			foreach (string one_val in nmask_parts)
			{
				//get 255 integer
				byte octet = byte.Parse(one_val);

				//convert to binary string
				string bin_val = Convert.ToString(octet, 2);

				//remove zero
				string one_bits = bin_val.Replace("0", "");

				//count the bits
				num_bits_mask += one_bits.Length;
			}

			return address + "/" + num_bits_mask;
		}

		#endregion policy display methods


		#region IPsecSelector configuration methods

		/// <summary>
		/// Selector values are returned as stored, with no label conversion, unlike
		/// GetIPsecSAParameter.
		/// </summary>
		internal static string GetIPsecSelectorParameter(VPNPolicy policy, string paramName, int selIndex)
		{
			if (selIndex >= policy.IPsecSection.IPsecSelectors.Count)
			{
				return "";
			}
			
			IPsecSelector selector = (IPsecSelector)policy.IPsecSection.IPsecSelectors[selIndex];
			return selector.GetParameter(paramName);
		}

		#endregion IPsecSelector configuration methods
		 

		#region IPsec SA configuration methods
		
		internal static void HandleIPsecSAAction(VPNPolicy policy, int index, string[] values)
		{
			// Input with fewer than two values is ignored, because the algorithm entries read
			// below need at least that many positions.
			if (values == null || values.Length < 2)
			{
				return;
			}
			
			IPsecSA ipsecSA;

			// An index equal to the count means "add". On an empty list, any index creates an SA,
			// which is named from the policy name and then looked up again by that name.
			if (index == policy.IPsecSection.IPsecSAs.Count || 
				policy.IPsecSection.IPsecSAs.Count == 0)
			{
				string sa_name = policy.IPsecSection.CreateIPsecSA(policy.PolicyName);
				ipsecSA = policy.IPsecSection.GetIPsecSA(sa_name);
			}
			else
			{
				ipsecSA = (IPsecSA)policy.IPsecSection.IPsecSAs[index];
			}

			// All three AES labels convert to the same policy value, so the key size has to be
			// stored separately on the next line.
			ipsecSA.SetParameter
				(CommonDefinition.IPSEC_ENC_ALG, 
				ConvertToPolValue(values[CommonDefinition.IPSEC_ENC_ALG_INDEX]));

			// For non-AES labels this writes an empty key-size value.
			ipsecSA.SetParameter(CommonDefinition.IPSEC_MAX_ENC_BITS, 
				GetMaxEncryptBits(values[CommonDefinition.IPSEC_ENC_ALG_INDEX]));

			ipsecSA.SetParameter
				(CommonDefinition.IPSEC_AUTH_ALG, 
				ConvertToPolValue(values[CommonDefinition.IPSEC_AUTH_ALG_INDEX]));

			// Only a full 12-value array carries lifetimes, replay window and flags. A shorter
			// array updates just the algorithms.
			if (values.Length != 12)
				return;

			ipsecSA.SetParameter(CommonDefinition.IPSEC_HARD_LT_USE, 
				values[CommonDefinition.IPSEC_HARD_LT_USE_INDEX]);
			
			ipsecSA.SetParameter(CommonDefinition.IPSEC_HARD_LT_ADD, 
				values[CommonDefinition.IPSEC_HARD_LT_ADD_INDEX]);
			
			ipsecSA.SetParameter(CommonDefinition.IPSEC_SOFT_LT_USE, 
				values[CommonDefinition.IPSEC_SOFT_LT_USE_INDEX]);
			
			ipsecSA.SetParameter(CommonDefinition.IPSEC_SOFT_LT_ADD, 
				values[CommonDefinition.IPSEC_SOFT_LT_ADD_INDEX]);
			
			ipsecSA.SetParameter(CommonDefinition.IPSEC_REPLAY_WIN_LEN, 
				values[CommonDefinition.IPSEC_REPLAY_WIN_LEN_INDEX]);

			// These flags exist only by their presence: "ON" adds the parameter with an empty
			// value, and anything else removes it.
			AddOrRemoveParameter(ipsecSA, CommonDefinition.IPSEC_PFS, 
				values[CommonDefinition.IPSEC_PFS_INDEX]);

			AddOrRemoveParameter(ipsecSA, CommonDefinition.IPSEC_LOCAL_PORT_SPEC, 
				values[CommonDefinition.IPSEC_LOCAL_PORT_SPEC_INDEX]);

			AddOrRemoveParameter(ipsecSA, CommonDefinition.IPSEC_REMOTE_PORT_SPEC, 
				values[CommonDefinition.IPSEC_REMOTE_PORT_SPEC_INDEX]);

			AddOrRemoveParameter(ipsecSA, CommonDefinition.IPSEC_PROTOCOL_SPEC, 
				values[CommonDefinition.IPSEC_PROTOCOL_SPEC_INDEX]);

			AddOrRemoveParameter(ipsecSA, CommonDefinition.IPSEC_SRC_SPEC, 
				values[CommonDefinition.IPSEC_SOURCE_ADDRESS_SPEC_INDEX]);
		}


		/// <summary>
		/// Creates default IPsec selectors if the policy doesn't have any
		/// </summary>
		/// <param name="policy"></param>
		/// <param name="saName"></param>
		private static void CreateDefaultSelectors(VPNPolicy policy, string saName)
		{
			// The gateway comes from the IKE address, so that address should be set before this
			// runs for the remote selector to carry it.
			string gwAddr = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_ADDR);

			//IPsecSelector remote
			IPsecSelector remoteSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_REM);
			// The remote selector uses the zero address and mask and points to saName. The inbound
			// and outbound selectors below are given only their type.
			remoteSelector.SetParameter(CommonDefinition.IPSEC_SEL_ADDR, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
			remoteSelector.SetParameter(CommonDefinition.IPSEC_SEL_MASK, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
			remoteSelector.SetParameter(CommonDefinition.IPSEC_SEL_GW, gwAddr);
			remoteSelector.SetParameter(CommonDefinition.IPSEC_SEL_SA, saName); 
			policy.IPsecSection.IPsecSelectors.Add(remoteSelector);

			//IPsecSelector inbound
			IPsecSelector inbSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_INB);
			policy.IPsecSection.IPsecSelectors.Add(inbSelector);

			//IPsecSelector outbound
			IPsecSelector outSelector = new IPsecSelector(CommonDefinition.IPSEC_SEL_OUTB);
			policy.IPsecSection.IPsecSelectors.Add(outSelector);
		}

		
		/// <summary>
		/// Only the AES labels produce a key size. Every other label yields an empty string.
		/// </summary>
		private static string GetMaxEncryptBits(string encAlg)
		{
			//if encAlg is AES, max bits is 128, 192, 256
			if (encAlg == CommonDefinition.GUI_IPSEC_AES128)
				return CommonDefinition.IPSEC_AES128;
			else if(encAlg == CommonDefinition.GUI_IPSEC_AES192)
				return CommonDefinition.IPSEC_AES192;
			else if(encAlg == CommonDefinition.GUI_IPSEC_AES256)
				return CommonDefinition.IPSEC_AES256;
			
			return "";
		}

		/// <summary>
		/// Used for both encryption and authentication labels. An unrecognised label returns an
		/// empty string, and that empty string is what gets written to the SA.
		/// </summary>
		private static string ConvertToPolValue(string paramValue)
		{
			if (paramValue == CommonDefinition.GUI_IPSEC_DES)
				return CommonDefinition.IPSEC_DES;
			
			if (paramValue == CommonDefinition.GUI_IPSEC_3DES)
				return CommonDefinition.IPSEC_3DES;
			
			if (paramValue == CommonDefinition.GUI_IPSEC_AES128 ||
				paramValue == CommonDefinition.GUI_IPSEC_AES192 ||
				paramValue == CommonDefinition.GUI_IPSEC_AES256)
				return CommonDefinition.IPSEC_AES;
			
			if (paramValue == CommonDefinition.GUI_IPSEC_NULL)
				return CommonDefinition.IPSEC_NULL;
			
			if (paramValue == CommonDefinition.GUI_IPSEC_MD5)
				return CommonDefinition.IPSEC_MD5;
			
			if (paramValue == CommonDefinition.GUI_IPSEC_SHA1)
				return CommonDefinition.IPSEC_SHA1;

			return "";
		}
		
		/// <summary>
		/// Links a panel on/off value to whether the parameter exists at all, not to its value.
		/// </summary>
		private static void AddOrRemoveParameter(IPsecSA ipsecSA, string paramName, string paramValue)
		{
			if (paramValue == "ON")
			{
				ipsecSA.SetParameter(paramName, "");
			}
			else
			{
				ipsecSA.RemoveParameter(paramName);
			}
		}
		
		#endregion IPsec SA configuration methods


		#region general methods
		
		internal static string[] GetEncAlgorithms()
		{
			// These are the labels that ConvertToPolValue and GetMaxEncryptBits recognise. A new
			// label must be added to both to be stored correctly.
			return new string[]
			{
				CommonDefinition.GUI_IPSEC_AES256,
				CommonDefinition.GUI_IPSEC_AES192,
				CommonDefinition.GUI_IPSEC_AES128,
				CommonDefinition.GUI_IPSEC_3DES,
				CommonDefinition.GUI_IPSEC_DES,
				CommonDefinition.GUI_IPSEC_NULL
			};
		}

		internal static string[] GetAuthAlgorithms()
		{
			return new string[]{
				CommonDefinition.GUI_IPSEC_SHA1, 
				CommonDefinition.GUI_IPSEC_MD5};
		}	 

		internal static void HandleIPsecSelectorAction(VPNPolicy policy, int index, string[] values)
		{
			if (values == null)
			{
				return;
			}
			
			// An index past the end adds a default remote selector and ignores the supplied
			// values.
			if (index >= policy.IPsecSection.IPsecSelectors.Count)
			{
				CreateNewIPsecSelector(policy);
				return;
			}
			
			// Only a 5-value array (type, address, mask, SA name, content) edits a selector. The
			// gateway is always refreshed from the IKE address rather than taken from the input.
			if (values.Length == 5)
			{
				IPsecSelector ipsecSel = (IPsecSelector)policy.IPsecSection.IPsecSelectors[index];
			
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_TYPE, values[0]);
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_ADDR, values[1]);
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_MASK, values[2]);
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_SA, values[3]);
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_GW, 
					policy.IKESection.GetIKEParameter(CommonDefinition.IKE_ADDR));
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_CONTENT, values[4]);
				
				
				if (values[0] == CommonDefinition.IPSEC_SEL_REM)
				{
					//iterate thru policy.IPsecSections.IPsecSAs to find
					//the one which was selected for this selector
					foreach(IPsecSA ipsec_sa in policy.IPsecSection.IPsecSAs)
					{	
						//remote_id, in this case, is the remote_id of the IP address
						if(ipsec_sa.Name == values[3])
						{
							ipsec_sa.SetParameter(CommonDefinition.IPSEC_REMOTE_ID, 
								CreateRemoteID(values[1], values[2]));
						}
					}
				}
			}
		}

		private static void CreateNewIPsecSelector(VPNPolicy policy)
		{
			// Unlike the default remote selector, this one gets no SA name.
			IPsecSelector ipsecSel = new IPsecSelector(CommonDefinition.IPSEC_SEL_REM);
			ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_ADDR, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
			ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_MASK, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
			ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_GW, 
				policy.IKESection.GetIKEParameter(CommonDefinition.IKE_ADDR));
			policy.IPsecSection.IPsecSelectors.Add(ipsecSel);
		}
		
		internal static string[] GetIPsecSelectorTypes()
		{
			return new string[]
			{
				CommonDefinition.IPSEC_SEL_INB, 
				CommonDefinition.IPSEC_SEL_OUTB, 
				CommonDefinition.IPSEC_SEL_LOC, 
				CommonDefinition.IPSEC_SEL_REM, 
				CommonDefinition.IPSEC_SEL_PRO_6,
				CommonDefinition.IPSEC_SEL_PRO_17,
				CommonDefinition.IPSEC_SEL_REM_PORT_80,
				CommonDefinition.IPSEC_SEL_LOC_PORT_80,
				CommonDefinition.IPSEC_SEL_MAN
			};
		}

		internal static string[] GetIPsecSANames(VPNPolicy policy)
		{
			int numIPsecSAs = policy.IPsecSection.IPsecSAs.Count;
			// One extra slot is kept for a trailing empty name, which stands for "no SA". This is
			// the same empty value RemoveIPsecSA writes into selectors. For example, SAs a and b
			// give [a, b, ""].
			string[] saNames = new string[numIPsecSAs + 1];
			for (int i = 0; i < numIPsecSAs; i++)
			{
				saNames[i] = ((IPsecSA)policy.IPsecSection.IPsecSAs[i]).Name;
			}
			saNames[numIPsecSAs] = "";
			return saNames;
		}

		internal static void SetSelectorSGWAddress(VPNPolicy policy)
		{
			// Call this after the IKE address changes, so every selector's gateway matches it.
			string gwAddr = policy.IKESection.GetIKEParameter(CommonDefinition.IKE_ADDR);

			foreach(IPsecSelector ipsecSel in policy.IPsecSection.IPsecSelectors)
			{	 
				ipsecSel.SetParameter(CommonDefinition.IPSEC_SEL_GW, gwAddr);
			}
		}
		
		internal static void RemoveIPsecSA(VPNPolicy policy, int index)
		{
			if (index >= policy.IPsecSection.IPsecSAs.Count)
			{
				return;
			}
			
			IPsecSA ipsecSA = (IPsecSA)policy.IPsecSection.IPsecSAs[index];
			// References are cleared before the SA is removed, so no selector is left naming an SA
			// that no longer exists.
			foreach (IPsecSelector selector in policy.IPsecSection.IPsecSelectors)
			{
				if (selector.GetParameter(CommonDefinition.IPSEC_SEL_SA) == ipsecSA.Name)
				{
					selector.SetParameter(CommonDefinition.IPSEC_SEL_SA, "");
				}
			}
			
			policy.IPsecSection.IPsecSAs.RemoveAt(index);
		}

		internal static void RemoveIPsecSelector(VPNPolicy policy, int index)
		{
			// An index past the end is ignored.
			if (index >= policy.IPsecSection.IPsecSelectors.Count)
			{
				return;
			}
			
			policy.IPsecSection.IPsecSelectors.RemoveAt(index);
		}

		internal static void SetDefaultParameters(VPNPolicy policy)
		{
			// The default selectors are tied to the newly created SA through the name it returns.
			string sa_name = policy.IPsecSection.CreateIPsecSA(policy.PolicyName);
			CreateDefaultSelectors(policy, sa_name);
		}

		internal static void MoveSAUp(VPNPolicy policy, int selectedNode)
		{
			// selectedNode must be from 1 to Count-1. The removal and reinsertion one place
			// earlier swap the SA with the one before it, so [A,B,C] with 2 becomes [A,C,B].
			IPsecSA saToMove = (IPsecSA)policy.IPsecSection.IPsecSAs[selectedNode];
			policy.IPsecSection.IPsecSAs.RemoveAt(selectedNode);
			policy.IPsecSection.IPsecSAs.Insert(selectedNode - 1, saToMove);
		}

		internal static void ClearRemoteSelectors(VPNPolicy policy)
		{
			foreach(IPsecSelector current_selector in policy.IPsecSection.IPsecSelectors)
			{
				// Only the address and mask of remote selectors are reset. Remote IDs that were
				// already derived on SAs are left as they are.
				if(current_selector.GetParameter (CommonDefinition.IPSEC_SEL_TYPE) == 
					CommonDefinition.IPSEC_SEL_REM)
				{
					current_selector.SetParameter(CommonDefinition.IPSEC_SEL_ADDR, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
					current_selector.SetParameter(CommonDefinition.IPSEC_SEL_MASK, CommonDefinition.IPSEC_SEL_ZERO_ADDR);
				}
			}
		}

		#endregion general methods

	}
}
