#:project src/AcridM1Change.csproj
// The start: does the loader's part (creates the plugin and calls Awake) and the game's:
// the attacker's slash lands on a 20-armor target once per proc coefficient, and each hit prints.
using System;
using System.Globalization;
using System.Linq;
using EntityStates.Croco;
using RoR2;
using UnityEngine;
using static AcridM1Change.AcridM1Change;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
new AcridM1Change.AcridM1Change().Awake();
var attacker = new GameObject { component = new CharacterBody { baseNameToken = args[0] } };
var target = new CharacterBody { baseArmor = 20 };
var health = new HealthComponent { body = target };
foreach (var proc in args.Skip(1))
{
    var overlapAttack = new OverlapAttack();
    new Slash().AuthorityModifyOverlapAttack(overlapAttack);
    var damageInfo = new DamageInfo { attacker = attacker, damageType = overlapAttack.damageType, procCoefficient = float.Parse(proc) };
    health.TakeDamage(damageInfo);
    target.RecalculateStats();
    var timers = string.Join(", ", target.timedBuffs.Select(b => b.timer));
    Console.WriteLine($"{damageInfo.damageType} {BuffCatalog.buffDefs[(int)shred].name} [{timers}] armor {target.armor}");
}
