// Stand-in for the game's GameData.dll and TaiwuModdingLib.dll: only the members the mod calls.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using HarmonyLib;

namespace GameData.Domains
{
    public static class DomainManager
    {
        public static readonly ModDomain Mod = new();
        public static readonly TaiwuDomain Taiwu = new();
        public static readonly OrganizationDomain Organization = new();
    }

    public class ModDomain
    {
        public Dictionary<(string, string), bool> Settings = new();
        public void GetSetting(string modIdStr, string key, ref bool value) => value = Settings.GetValueOrDefault((modIdStr, key), value);
    }

    public class TaiwuDomain
    {
        public int TaiwuCharId;
        public int TaiwuVillageSettlementId;
        public int GetTaiwuCharId() => TaiwuCharId;
        public int GetTaiwuVillageSettlementId() => TaiwuVillageSettlementId;
    }

    public class OrganizationDomain
    {
        public Dictionary<int, Settlement> CivilianSettlements = new();
        public Settlement GetElement_CivilianSettlements(int id) => CivilianSettlements[id];
    }

    // A settlement is the list of its members' character ids.
    public class Settlement : List<int>
    {
        public Settlement GetMembers() => this;
        public void GetAllMembers(List<int> list) => list.AddRange(this);
    }
}

namespace GameData.Domains.Character
{
    public class Character
    {
        public int Id;
        public int GetId() => Id;

        // The game's own rule, which the mod patches: here everyone can be infected.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CanBeXiangshuInfected() => true;
    }
}

namespace GameData.Domains.Character.AvatarSystem
{
    internal class Avatar
    {
    }
}

namespace TaiwuModdingLib.Core.Plugin
{
    public class PluginConfig : Attribute
    {
        public PluginConfig(string name, string author, string version)
        {
        }
    }

    public class TaiwuRemakeHarmonyPlugin
    {
        public string ModIdStr;
        public Harmony HarmonyInstance;
        public TaiwuRemakeHarmonyPlugin() => HarmonyInstance = new Harmony(GetType().FullName);
        public virtual void OnModSettingUpdate()
        {
        }
    }
}

namespace HarmonyLib
{
    // The game's Harmony build has these two calls; Lib.Harmony names them otherwise.
    public static class HarmonyExtensions
    {
        public static void PatchAll(this Harmony harmony, Type type) => harmony.CreateClassProcessor(type).Patch();
        public static void UnpatchSelf(this Harmony harmony) => harmony.UnpatchAll(harmony.Id);
    }
}
