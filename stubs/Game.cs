// Stand-in for the game and its HookGen On.* hooks: only what the plugin and the example use.
using System;
using System.Collections.Generic;
using System.Linq;
using RoR2;
using UnityEngine;

namespace RoR2
{
    public enum BuffIndex
    {
    }

    public enum DamageType
    {
        Generic,
        Nullify
    }

    public class BuffDef
    {
        public string name;
        public string iconPath;
        public Color buffColor;
        public bool canStack;
        public bool isDebuff;
    }

    public static class BuffCatalog
    {
        public static List<BuffDef> buffDefs = new List<BuffDef>();
    }

    public class DamageInfo
    {
        public GameObject attacker;
        public DamageType damageType;
        public float procCoefficient;
    }

    public class OverlapAttack
    {
        public DamageType damageType;
    }

    public class HealthComponent
    {
        public CharacterBody body;

        public void TakeDamage(DamageInfo damageInfo)
        {
            // The orig handed to the hook does nothing, so no health is lost unless a hook acts.
            // The game's TakeDamage applies the damage.
            On.RoR2.HealthComponent.TakeDamage?.Invoke((self, info) => { }, this, damageInfo);
        }
    }

    public class CharacterBody : MonoBehaviour
    {
        public string baseNameToken;
        public float baseArmor;
        public float armor { get; private set; }
        public List<(BuffIndex buffIndex, float timer)> timedBuffs = new List<(BuffIndex, float)>();

        public void AddTimedBuff(BuffIndex buffIndex, float duration)
        {
            timedBuffs.Add((buffIndex, duration));
        }

        public int GetBuffCount(BuffIndex buffIndex)
        {
            return timedBuffs.Count(b => b.buffIndex == buffIndex);
        }

        public bool HasBuff(BuffIndex buffIndex)
        {
            return GetBuffCount(buffIndex) > 0;
        }

        public void RecalculateStats()
        {
            // Armor comes from baseArmor alone. The game's RecalculateStats also adds level growth
            // and buff effects before any hook adjusts it.
            Action<CharacterBody> orig = self => self.armor = self.baseArmor;
            (On.RoR2.CharacterBody.RecalculateStats ?? ((o, self) => o(self)))(orig, this);
        }
    }
}

namespace EntityStates.Croco
{
    public class Slash
    {
        public void AuthorityModifyOverlapAttack(OverlapAttack overlapAttack)
        {
            On.EntityStates.Croco.Slash.AuthorityModifyOverlapAttack?.Invoke((self, attack) => { }, this, overlapAttack);
        }
    }
}

namespace On.RoR2
{
    public static class HealthComponent
    {
        public static Action<Action<global::RoR2.HealthComponent, DamageInfo>, global::RoR2.HealthComponent, DamageInfo> TakeDamage;
    }

    public static class CharacterBody
    {
        public static Action<Action<global::RoR2.CharacterBody>, global::RoR2.CharacterBody> RecalculateStats;
    }
}

namespace On.EntityStates.Croco
{
    public static class Slash
    {
        public static Action<Action<global::EntityStates.Croco.Slash, OverlapAttack>, global::EntityStates.Croco.Slash, OverlapAttack> AuthorityModifyOverlapAttack;
    }
}
