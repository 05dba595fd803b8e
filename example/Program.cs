// Plays the host's part: BepInEx loads the plug-in, the game sets up its language and
// spawns a young animal, and the player hovers over it.
using System;
using UnityEngine;

if (args.Length < 2 || !float.TryParse(args[0], out float growSeconds) || !long.TryParse(args[1], out long ageSeconds))
{
    Console.WriteLine("usage: dotnet run --project example -- GROW_SECONDS AGE_SECONDS [LANGUAGE]");
    return 1;
}

new GameObject().AddComponent<GrowTime.Plugin>();
Localization.instance.SetupLanguage(args.Length > 2 ? args[2] : "English");
new GameObject().AddComponent<ZNet>();

var animal = new GameObject();
var character = animal.AddComponent<Character>();
character.m_name = "Boar";
animal.AddComponent<Growup>().m_growTime = growSeconds;
animal.AddComponent<ZNetView>().GetZDO()
    .Set(ZDOVars.s_spawnTime, ZNet.instance.GetTime().Ticks - TimeSpan.FromSeconds(ageSeconds).Ticks);

Console.WriteLine(character.GetHoverText());
return 0;
