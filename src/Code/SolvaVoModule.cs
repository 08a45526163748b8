using Celeste.Mod.SolvaVo.Components;

namespace Celeste.Mod.SolvaVo;

public class SolvaVoModule : EverestModule
{
    public override void Load() => On.Celeste.Player.SummitLaunch += OnSummitLaunch;

    public override void Unload() => On.Celeste.Player.SummitLaunch -= OnSummitLaunch;

    private static void OnSummitLaunch(On.Celeste.Player.orig_SummitLaunch orig, Player self, float targetX)
    {
        orig(self, targetX);
        var theo = self.Scene?.Entities.Find(e => e is TheoCrystal) as TheoCrystal;
        theo?.Add(new TheoAboveMadeline(theo, self));
    }
}
