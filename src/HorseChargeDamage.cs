/*
 * Harmony postfix that runs after the sandbox stat model's UpdateHorseStats and replaces the
 * mount's charge damage with a value built from the two settings and torso armor.
 */
using HarmonyLib;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace zBetterHorseCharges
{
    [HarmonyPatch(typeof(SandBox.SandboxAgentStatCalculateModel))]
    class HorseChargeDamage
    {
        [HarmonyPostfix]
        [HarmonyPatch("UpdateHorseStats")]
        static void UpdateHorseStatsPostfix(Agent agent, ref AgentDrivenProperties agentDrivenProperties)
        {
            // Any earlier computed value is overwritten; with defaults and torso armor 40, 0.004 *
            // (8 + 0.6 * 40) = 0.128.
            agentDrivenProperties.MountChargeDamage = 0.004f * (Settings.Instance.BasicChargeDamage + Settings.Instance.HarnessArmorConvertToChargeDamageMultiplier * agentDrivenProperties.ArmorTorso);
        }
    }
}
