#:project ../src/Code/SolvaVo.csproj
// Does Everest's part and no more: loads the mod, then plays a room.
using Celeste;
using Celeste.Mod.SolvaVo;
using Celeste.Mod.SolvaVo.Entities;
using Monocle;

var level = new Level { Bounds = new(0, 0, 320, 180) };
Engine.Scene = level;
new SolvaVoModule().Load();
GFX.Game["a"] = new("a");
GFX.Game["b"] = new("b");
var decal = new RandomizedDecal(new EntityData { Values = { ["textures"] = "a,b", ["copies"] = 2, ["FG"] = true } }, default);
var triggerData = new EntityData { Position = new(0, 120), Width = 64, Height = 60, Values = { ["EntityType"] = "TheoCrystal", ["Counter"] = "n" } };
var madeline = new Player(new(150, 160));
var theo = new TheoCrystal(new(20, 160));
foreach (var entity in new Entity[] { decal, new CountEntityTrigger(triggerData, default), madeline, theo, new TheoCrystal(new(250, 160)) })
    level.Add(entity);
var frames = ((Sprite)decal.Components[0]).Animations["idle"].Frames.Select(t => t.AtlasPath);
Console.WriteLine($"Decal loop: {string.Join(" ", frames)}, depth {decal.Depth}");
madeline.SummitLaunch(150);
while (theo.Scene != null)
{
    level.Update();
    Console.WriteLine($"Count {level.Session.GetCounter("n")}, Madeline {madeline.Position}, Theo {theo.Position}");
    madeline.Position.Y -= 40;
}
