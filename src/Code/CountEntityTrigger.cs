/*
 * Keeps a session counter equal to how many entities of a chosen type overlap the trigger's
 * hitbox. The type name from the map data is resolved by reflection once in the constructor, and
 * every Update recounts the level's entities and writes the result, or 0 when the name matched no
 * type.
 */
using System;
using System.Linq;
using Celeste.Mod.Entities;
using Microsoft.Xna.Framework;
using Monocle;

namespace Celeste.Mod.SolvaVo
{
    [CustomEntity("SolvaVo/CountEntityTrigger")]
    public class CountEntityTrigger : Trigger
    {
        private readonly string entity;
        private readonly Type entityType;
        private readonly string counter;

        public CountEntityTrigger(EntityData data, Vector2 offset) : base(data, offset)
        {
            entity = data.Attr("EntityType");
            counter = data.Attr("Counter");
            // Resolved once here, so the reflection search never runs per frame; null if no
            // assembly has a match.
            entityType = FindTypeByName(entity);
            Collider = new Hitbox(data.Width, data.Height);
        }
        
        public override void Update()
        {
            base.Update();
            var level = Engine.Scene as Level;
            if (level == null) return;
            if (entityType != null)
            {
                // Subclasses count too: with three matching entities touching the box, the counter
                // becomes 3.
                var count = level.Entities
                    .Where(e => entityType.IsInstanceOfType(e) && e.CollideCheck(this))
                    .Count();
                level.Session.SetCounter(counter, count);
            }
            else
            {
                level.Session.SetCounter(counter, 0);
            }
        }
        
        // Helper: find type by string name across all loaded assemblies
        public static Type FindTypeByName(string className)
        {
            // First, search for the class in all assemblies, via string name
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // Needs the namespace-qualified name; a bare class name usually falls through to
                // the second pass.
                Type type = asm.GetType(className);
                if (type != null)
                {
                    return type;
                }
            }
            
            // If not found, search for the class in all assemblies, via enumerating all types
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                // The fallback matches the bare Name, so the first assembly in load order with
                // that name wins.
                if (!asm.FullName.Contains("Steamworks") && !asm.FullName.Contains("System") && !asm.FullName.Contains("Microsoft"))
                {
                    try
                    {
                        var type = asm.GetTypes().FirstOrDefault(t=>t.Name == className);
                        if (type != null)
                        {
                            return type;
                        }
                    }
                    catch (System.Reflection.ReflectionTypeLoadException)
                    {
                        continue;
                    }
                }
            }
            return null;
        }
    }
}
