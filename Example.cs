/*
 * Reads lines of two booleans, stores them as the mod's two settings, lets the plugin reread them,
 * and prints what CanBeXiangshuInfected returns for characters 1 to 4, in id order.
 */
#:project src
#:property PublishAot=false
// Plays the game: the Taiwu (1), villagers (2, 3), an outsider (4); each line sets the two settings.
using GameData.Domains;
using GameData.Domains.Character;
using VillagerNeverXiangshuInfected;

DomainManager.Taiwu.TaiwuCharId = 1;
DomainManager.Taiwu.TaiwuVillageSettlementId = 1;
DomainManager.Organization.CivilianSettlements[1] = new Settlement { 1, 2, 3 };
var characters = Enumerable.Range(1, 4).Select(id => new Character { Id = id }).ToList();
var plugin = new VillagerNeverXiangshuInfectedPatch { ModIdStr = "1" };
string? line;
while ((line = Console.ReadLine()) != null)
{
    // Each line needs at least two space-separated words, each "true" or "false" in any letter
    // case, or bool.Parse or the indexing below throws.
    string[] flags = line.Split(' ');
    DomainManager.Mod.Settings[(plugin.ModIdStr, "I_EnableAll")] = bool.Parse(flags[0]);
    DomainManager.Mod.Settings[(plugin.ModIdStr, "I_EnableTaiwu")] = bool.Parse(flags[1]);
    plugin.OnModSettingUpdate();
    Console.WriteLine(string.Join(" ", characters.Select(c => c.CanBeXiangshuInfected())));
}
