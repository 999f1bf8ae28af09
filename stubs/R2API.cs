// Replacement for R2API: adds custom buffs to the game's catalog and sets properties by reflection.
using RoR2;

namespace R2API
{
    public static class R2API
    {
        public const string PluginGUID = "r2api";
    }

    public class CustomBuff
    {
        public BuffDef BuffDef;

        public CustomBuff(BuffDef buffDef)
        {
            BuffDef = buffDef;
        }
    }

    public static class BuffAPI
    {
        public static BuffIndex Add(CustomBuff buff)
        {
            BuffCatalog.buffDefs.Add(buff.BuffDef);
            return (BuffIndex)(BuffCatalog.buffDefs.Count - 1);
        }
    }
}

namespace R2API.Utils
{
    public static class Reflection
    {
        public static void SetPropertyValue<T>(this object instance, string name, T value)
        {
            instance.GetType().GetProperty(name).SetValue(instance, value);
        }
    }
}
