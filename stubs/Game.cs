// Plain stand-in for the game: it loads the modules under Modules/ and runs the horse stat model.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;

namespace TaleWorlds.Core
{
    public class AgentDrivenProperties
    {
        public float ArmorTorso { get; set; }
        public float MountChargeDamage { get; set; }
    }
}

namespace TaleWorlds.MountAndBlade
{
    public class Agent
    {
        public float HarnessArmor { get; set; }
    }

    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnSubModuleLoad()
        {
        }
    }

    public static class Game
    {
        static void Main(string[] args)
        {
            LoadModules();
            foreach (var harnessArmor in args)
                Console.WriteLine(harnessArmor + " " + ChargeDamage(float.Parse(harnessArmor)).ToString("G6"));
        }

        public static void LoadModules()
        {
            foreach (var folder in Directory.GetDirectories("Modules"))
                foreach (var subModule in XDocument.Load(Path.Combine(folder, "SubModule.xml")).Descendants("SubModule"))
                {
                    var dll = Path.Combine(folder, "bin", "Win64_Shipping_Client", subModule.Element("DLLName").Attribute("value").Value);
                    var type = Assembly.LoadFrom(dll).GetType(subModule.Element("SubModuleClassType").Attribute("value").Value);
                    ((MBSubModuleBase)Activator.CreateInstance(type)).OnSubModuleLoad();
                }
        }

        public static float ChargeDamage(float harnessArmor)
        {
            var properties = new AgentDrivenProperties();
            new SandBox.SandboxAgentStatCalculateModel().UpdateAgentStats(new Agent { HarnessArmor = harnessArmor }, properties);
            return properties.MountChargeDamage;
        }
    }
}

namespace TaleWorlds.CampaignSystem
{
    /// <summary>
    /// Empty in this stub, unlike the game's class, which has members.
    /// </summary>
    public class CampaignGameStarter
    {
    }
}

namespace SandBox
{
    public class SandboxAgentStatCalculateModel
    {
        public void UpdateAgentStats(Agent agent, AgentDrivenProperties agentDrivenProperties)
        {
            UpdateHorseStats(agent, agentDrivenProperties);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateHorseStats(Agent agent, AgentDrivenProperties agentDrivenProperties)
        {
            // Only torso armor and charge damage are set in this stub, and charge damage is always
            // 0.1 whatever the agent, while the game's model works out many more horse properties.
            agentDrivenProperties.ArmorTorso = agent.HarnessArmor;
            agentDrivenProperties.MountChargeDamage = 0.1f;
        }
    }
}
