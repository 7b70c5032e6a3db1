using BepInEx;

namespace Chickenification
{
    [BepInPlugin("renvara.chickenification", "Chickenification", "1.0.0")]
    public class CHLauncher : BaseUnityPlugin
    {
        public void Awake()
        {
            // Runs as the plugin awakes, before the game services exist.
            CHBinder.Init();
        }
    }
}
