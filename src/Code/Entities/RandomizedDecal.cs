/*
 * Shows a looping animation whose frames are copies of the listed textures in shuffled order,
 * drawn in front of or behind the level depending on the FG flag.
 */
using System.Collections.Generic;
using System.Linq;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.SolvaVo.Entities; 
[CustomEntity("SolvaVo/RandomizedDecal")]
public class RandomizedDecal : Entity
{
    private List<MTexture> textures;
    private Sprite image;
    public RandomizedDecal(EntityData data, Vector2 offset) : base(data.Position + offset)
    {
        textures = new();
        var sources = data.Attr("textures", "").Split(",").Select(str => GFX.Game[str]).ToArray();
        int copies = data.Int("copies", 11);
        float delay = data.Float("delay", 0.1f);

        // Copies are clamped to 0..100; three textures with the default 11 copies give 33 frames.
        for (var i = 0; i < System.Math.Min(System.Math.Max(0, copies), 100); i++)
            this.textures.AddRange(sources);
        
        // A fresh Random per instance, so each decal gets its own frame order.
        textures.Shuffle(new System.Random());

        image = new Sprite(null, null);
        
        image.AddLoop("idle", delay, textures.ToArray());
        image.CenterOrigin();
        Add(image);
        image.Play("idle");

        Depth = data.Bool("FG") ? -10500 : 9000;
    }
}
