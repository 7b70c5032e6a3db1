using BepInEx;

namespace Chickenification
{
    [BepInPlugin("renvara.chickenification", "Chickenification", "1.0.0")]
    public class CHLauncher : BaseUnityPlugin
    {
        public CHLauncher()
        {
            // Runs at plugin construction, before the game services exist.
            CHBinder.UnitGlad();
        }
    }
}
