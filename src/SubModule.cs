/*
 * Mod entry point: on load it initialises the file database for the module folder, loads saved
 * settings or falls back to defaults, and registers them so Settings.Instance can find them. It
 * then applies every Harmony patch in this assembly; any failure is shown in a message box rather
 * than thrown.
 */
using System;
using System.Windows.Forms;
using HarmonyLib;
using ModLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.MountAndBlade;


namespace zBetterHorseCharges
{
    public class SubModule : MBSubModuleBase
    {
        public static readonly string ModuleFolderName = "BetterHorseCharges";


        protected override void OnSubModuleLoad()
        {
            base.OnSubModuleLoad();
            try
            {
                // Registered Settings -  Used by MCM or UI to show and load/save the mod settings.
                FileDatabase.Initialise(ModuleFolderName);
                // A new Settings carries the defaults 0.6 and 8.
                var settings = FileDatabase.Get<Settings>(Settings.InstanceID) ?? new Settings();
                SettingsDatabase.RegisterSettings(settings);


                // Startup Harmony Patch
                Harmony harmony = new Harmony("mod.bannerlord.examplemodder");
                // Patching follows registration, so Settings.Instance is registered before the
                // postfix can run.
                harmony.PatchAll();



            }
            catch (Exception e)
            {
                MessageBox.Show("Error Initialising Bannerlord Tweaks:\n\n" + e.ToStringFull());
            }
        }







        private void AddModels(CampaignGameStarter gameStarter)
        {
        }
    }
}
