using Celeste.Mod.SolvaVo.Components;
using Monocle;
using Microsoft.Xna.Framework;

namespace Celeste.Mod.SolvaVo.Components
{
    internal class
        TheoAboveMadeline : Monocle.Component // we use a component so we dont have to make a full entity for it, pretty cool :)
    {
        private TheoCrystal theo;
        private Player player;
        private Level level;
        private bool final;

        public TheoAboveMadeline(TheoCrystal theo, Player player, bool final = false) : base(true, false)
        {
            this.theo = theo;
            this.player = player;
            this.final = final;
        }

        public override void Update()
        {
            base.Update();
            if (level == null)
                level = Engine.Scene as Level;
            if (theo == null || player == null)
            {
                base.RemoveSelf();
                return;
            }

            // Outside the final scene the component removes itself once the player leaves the
            // summit-launch or dummy state, but Theo is still positioned once more this frame.
            if (!final && (player.StateMachine.State != Player.StSummitLaunch &&
                           player.StateMachine.State != Player.StDummy))
            {
                base.RemoveSelf();
            }

            theo.Position = player.TopCenter + new Vector2(0, -24); // -24f is just height of theo crystal
            // Reset every frame so the timer never runs out, which keeps Theo floating while
            // carried.
            theo.noGravityTimer = 0.15f; // is this a bad way to stop theo from falling? maybe, but it works
            // Theo is dropped once carried more than 4 pixels above the level's top edge.
            if (theo.Top < level.Bounds.Top - 4)
                theo.RemoveSelf();
        }
    }
}
