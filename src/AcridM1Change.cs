/*
 * Adds a stacking armor-shredding debuff to Acrid's primary slash through three hooks that work in
 * sequence. The slash hook marks each hit with the Nullify flag. The damage hook recognises that
 * flag on hits from an Acrid body, swaps it for Generic and applies the debuff. The stat hook then
 * lowers armor by the debuff's stack count.
 */
using EntityStates;
using RoR2;
using UnityEngine;
using EntityStates.Croco;
using BepInEx;
using R2API;
using R2API.Utils;

namespace AcridM1Change
{
    [BepInDependency(R2API.R2API.PluginGUID, BepInDependency.DependencyFlags.HardDependency)]
    [BepInPlugin("com.Telrotia.AcridM1Change", "Acrid M1 Change", "1.0.0")]

    public class AcridM1Change : BaseUnityPlugin
    {
        public static readonly Color buffcolor = new Color(201f / 255f, 242f / 255f, 77f / 255f); //Color for the shred buff

        /// <summary>
        /// Set once in Awake and read by the damage and stat hooks.
        /// </summary>
        public static BuffIndex shred; // Buff index for shred

        public void Awake()
        {
            //New Buff Def
            BuffDef shreddef = new BuffDef
            {

                name = "shred",
                iconPath = "Textures/BuffIcons/texBuffPulverizeIcon",
                buffColor = buffcolor,
                canStack = true,
                isDebuff = true,
            };
            CustomBuff shr = new CustomBuff(shreddef);

            shred = R2API.BuffAPI.Add(shr);

            On.EntityStates.Croco.Slash.AuthorityModifyOverlapAttack += (orig, self, overlapAttack) => //Makes Acrid's M1 attributed to another damagetype
            {
                // Set before orig so every hit of the attack carries the marker; this replaces any
                // damage type already on the attack.
                overlapAttack.damageType = DamageType.Nullify;
                orig(self, overlapAttack);
            };

            On.RoR2.HealthComponent.TakeDamage += (orig, self, damageInfo) => {
                if (damageInfo.attacker)
                {
                    var attackerbody = damageInfo.attacker.GetComponent<CharacterBody>();
                    if (attackerbody) //modifies nullify damagetype, to basic damage, removing the procs
                    {
                        bool acridM1Hit = damageInfo.damageType.HasFlag(DamageType.Nullify) && attackerbody.baseNameToken == "CROCO_BODY_NAME";
                            if (acridM1Hit)
                            {
                                // Assigning Generic clears every flag, including the Nullify
                                // marker, before orig handles the hit.
                                damageInfo.damageType = DamageType.Generic;
                                if (self.body) //gives them the buff for X time based on proc
                                {
                                    // A proc coefficient of 1.0 gives 3 seconds and 0.5 gives 1.5
                                    // seconds.
                                    self.body.AddTimedBuff(shred, (3f * damageInfo.procCoefficient));
                                }
                            }
                    }
                }
                orig(self, damageInfo);
            };

            On.RoR2.CharacterBody.RecalculateStats += (orig, self) => {

                orig(self);
                if (self.HasBuff(shred)) //once they have the buff, they lose 6 armor per stack
                {
                    var buffCount = self.GetBuffCount(shred);

                    // Runs after orig so base armor is computed first; 3 stacks subtract 18, and
                    // nothing here stops armor going negative.
                    self.SetPropertyValue("armor", self.armor - (6f * buffCount));

                }
            };
        }
    }
}
