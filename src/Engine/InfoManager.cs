/*
 * Static helpers that read and write a policy's named info parameters by passing each call
 * straight to its PolicyInfo object.
 */
using VPNPolicyTool.Policy;

namespace VPNPolicyTool.Engine
{
    class InfoManager
    {
        internal static void SetParameter(VPNPolicy policy, string paramName, string paramValue)
        { 
            // Nothing is kept in this class, which has no fields.
            policy.PolicyInfo.SetInfoParameter(paramName, paramValue);
        }

        internal static string GetParameter(VPNPolicy policy, string paramName)
        {
            return policy.PolicyInfo.GetInfoParameter(paramName);
        }
    }
}
