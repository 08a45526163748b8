#:project ../src/Code/SolvaVo.csproj
#:package xunit.v3@3.2.2
using Celeste;
using Celeste.Mod.SolvaVo;
using Celeste.Mod.SolvaVo.Entities;
using Monocle;
using Xunit;

public class SolvaVoTests
{
    [Theory]
    [InlineData("TheoCrystal", 1)]
    [InlineData("Celeste.TheoCrystal", 1)]
    [InlineData("Player", 1)]
    [InlineData("NoSuchEntity", 0)]
    public void TriggerCountsEntitiesOfItsTypeTouchingIt(string type, int count)
    {
        var data = new EntityData { Width = 16, Height = 16, Values = { ["EntityType"] = type, ["Counter"] = "n" } };
        var level = new Level { Entities = { new CountEntityTrigger(data, default), new TheoCrystal(default), new TheoCrystal(new(16, 0)), new Player(default) } };
        Engine.Scene = level;
        level.Session.SetCounter("n", 9);
        level.Update();
        Assert.Equal(count, level.Session.GetCounter("n"));
    }

    [Fact]
    public void DecalLoopsEachTextureCopiesTimes()
    {
        GFX.Game["x"] = new("x");
        GFX.Game["y"] = new("y");
        var decal = new RandomizedDecal(new EntityData { Values = { ["textures"] = "x,y", ["copies"] = 3, ["FG"] = true } }, default);
        var frames = ((Sprite)decal.Components[0]).Animations["idle"].Frames;
        Assert.Equal("xxxyyy", string.Concat(frames.Select(t => t.AtlasPath).Order()));
        Assert.Equal(-10500, decal.Depth);
    }
}
