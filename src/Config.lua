return {
    Title = "VillagerNeverXiangshuInfected",
    BackendPlugins = { [1] = "VillagerNeverXiangshuInfected.dll" },
    DefaultSettings = {
        { SettingType = "Toggle", Key = "I_EnableAll", DisplayName = "Characters other than villagers can be infected", DefaultValue = true },
        { SettingType = "Toggle", Key = "I_EnableTaiwu", DisplayName = "The Taiwu can be infected", DefaultValue = true },
    },
}
