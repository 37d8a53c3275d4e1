/*
 * Makes the game's Xiangshu-infection check return false for chosen characters through a Harmony
 * prefix. Each settings update unpatches, reloads two flags into static fields, then repatches;
 * the prefix reads those flags to either defer to the original check or force false.
 */
using GameData.Domains;
using GameData.Domains.Character;
using TaiwuModdingLib.Core.Plugin;
using HarmonyLib;
using GameData.Domains.Character.AvatarSystem;
using System.Collections.Generic;
using System;

namespace VillagerNeverXiangshuInfected
{
    [PluginConfig("VillagerNeverXiangshuInfected", "Jane Doe", "0.0.1")]
    public class VillagerNeverXiangshuInfectedPatch : TaiwuRemakeHarmonyPlugin
    {
        private static bool I_EnableAll;
        private static bool I_EnableTaiwu;
        public override void OnModSettingUpdate()
        {
            // Unpatching first keeps repeated setting updates from stacking duplicate prefixes.
            HarmonyInstance.UnpatchSelf();

            DomainManager.Mod.GetSetting(ModIdStr, "I_EnableAll", ref I_EnableAll);
            DomainManager.Mod.GetSetting(ModIdStr, "I_EnableTaiwu", ref I_EnableTaiwu);

            HarmonyInstance.PatchAll(typeof(CanBeXiangshuInfected));
        }

        [HarmonyPatch(typeof(Character), "CanBeXiangshuInfected")]
        public class CanBeXiangshuInfected
        {
            /// <summary>
            /// Returning true runs the original method, while returning false skips it and uses
            /// __result. With both flags off, every character, including the Taiwu, gets false.
            /// </summary>
            public static bool Prefix(Character __instance, ref bool __result)
            {
                if (I_EnableTaiwu && __instance.GetId() == DomainManager.Taiwu.GetTaiwuCharId())
                {
                    return true;
                }
                else if (!I_EnableAll)
                {
                    __result = false;//Disable forever for other characters
                    return false;
                }
                else
                {
                    if (IsVillager(__instance.GetId()))
                    {
                        __result = false;
                        return false;
                    }
                    return true;
                }
            }

            /// <summary>
            /// Rebuilds the Taiwu village member list on every call and drops the Taiwu. With
            /// I_EnableAll on, the Taiwu therefore always reaches the original check.
            /// </summary>
            private static bool IsVillager(int charId)
            {
                List<int> list = new List<int>();
                DomainManager.Organization.GetElement_CivilianSettlements(DomainManager.Taiwu.GetTaiwuVillageSettlementId()).GetMembers().GetAllMembers(list);
                list.Remove(DomainManager.Taiwu.GetTaiwuCharId());
                return list.Contains(charId);
            }
        }
    }
}
