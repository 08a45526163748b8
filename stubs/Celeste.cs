// Stand-in for Celeste, Everest and MonoMod's hooks.
using Microsoft.Xna.Framework;
using Monocle;

// First, so that Player, looked up by its short name, is Celeste.Player.
namespace On.Celeste
{
    public static class Player
    {
        public delegate void orig_SummitLaunch(global::Celeste.Player self, float targetX);
        public delegate void hook_SummitLaunch(orig_SummitLaunch orig, global::Celeste.Player self, float targetX);

        public static hook_SummitLaunch SummitLaunch;
    }
}

namespace Celeste
{
    public static class GFX
    {
        public static Atlas Game = new();
    }

    public class Level : Scene
    {
        public Session Session = new();
        public Rectangle Bounds;
    }

    public class Session
    {
        private Dictionary<string, int> counters = new();

        public void SetCounter(string counter, int value) => counters[counter] = value;

        public int GetCounter(string counter) => counters.GetValueOrDefault(counter);
    }

    public class EntityData
    {
        public Vector2 Position;
        public int Width, Height;
        public Dictionary<string, object> Values = new();

        public string Attr(string key, string defaultValue = "") => Get(key, defaultValue);
        public int Int(string key, int defaultValue) => Get(key, defaultValue);
        public float Float(string key, float defaultValue) => Get(key, defaultValue);
        public bool Bool(string key, bool defaultValue = false) => Get(key, defaultValue);

        private T Get<T>(string key, T defaultValue) => Values.TryGetValue(key, out var value) ? (T)Convert.ChangeType(value, typeof(T)) : defaultValue;
    }

    public class Trigger(EntityData data, Vector2 offset) : Entity(data.Position + offset);

    public class Player : Entity
    {
        public const int StSummitLaunch = 10;
        public const int StDummy = 11;
        public StateMachine StateMachine = new();

        public Player(Vector2 position) : base(position) => Collider = new Hitbox(8, 11);

        public void SummitLaunch(float targetX)
        {
            var hook = On.Celeste.Player.SummitLaunch ?? ((orig, self, x) => orig(self, x));
            hook((self, x) => self.StateMachine.State = StSummitLaunch, this, targetX);
        }
    }

    public class TheoCrystal : Entity
    {
        public float noGravityTimer;

        public TheoCrystal(Vector2 position) : base(position) => Collider = new Hitbox(8, 10);
    }
}

namespace Celeste.Mod
{
    public abstract class EverestModule
    {
        public abstract void Load();
        public abstract void Unload();
    }
}

namespace Celeste.Mod.Entities
{
    public class CustomEntityAttribute(params string[] ids) : Attribute
    {
        public string[] IDs = ids;
    }
}
