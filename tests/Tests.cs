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

    [Fact]
    public void SummitLaunchCarriesTheoAboveMadelineOutOfTheRoom()
    {
        var madeline = new Player(new(100, 20));
        var theo = new TheoCrystal(default);
        var level = new Level();
        Engine.Scene = level;
        level.Add(madeline);
        level.Add(theo);
        new SolvaVoModule().Load();
        madeline.SummitLaunch(100);
        level.Update();
        Assert.Equal(new(104, -4), theo.Position);
        Assert.NotNull(theo.Scene);
        madeline.Position.Y = 19;
        level.Update();
        Assert.Null(theo.Scene);
    }
}
