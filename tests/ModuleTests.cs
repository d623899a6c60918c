/*
 * Loads the modules under the source tree's Modules folder and checks the charge damage for
 * harness armor 20, first with no saved settings and then with a settings file written where
 * FileDatabase.Get looks.
 */
using System.IO;
using TaleWorlds.MountAndBlade;
using Xunit;

public class ModuleTests
{
    const string SavedSettings = "Modules/BetterHorseCharges/ModuleData/BetterHorseChargesSettings.xml";

    /// <summary>
    /// Points the working directory four levels above the build output, so that the relative
    /// Modules paths resolve.
    /// </summary>
    public ModuleTests() => Directory.SetCurrentDirectory(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    [Fact]
    public void DefaultsSetChargeDamageFromTorsoArmor()
    {
        Game.LoadModules();
        Assert.Equal(0.08f, Game.ChargeDamage(20), 6);
    }

    [Fact]
    public void SavedSettingsAreTheOnesThePatchUses()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(SavedSettings));
        File.WriteAllText(SavedSettings, "<Settings><HarnessArmorConvertToChargeDamageMultiplier>1</HarnessArmorConvertToChargeDamageMultiplier><BasicChargeDamage>10</BasicChargeDamage></Settings>");
        try
        {
            Game.LoadModules();
            Assert.Equal(0.12f, Game.ChargeDamage(20), 6);
        }
        finally
        {
            // Deleting in finally keeps the file from leaking into other tests.
            File.Delete(SavedSettings);
        }
    }
}
