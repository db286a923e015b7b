/*
 * Spawns a pregnant sow and a growing piglet, advances the clock, prints both hover texts, then
 * prints the sow's again after the plugin is destroyed.
 */
#:project ../src
#:property PublishAot=false
// The start: plays the game's part for the plugin.
using UnityEngine;

var plugin = new GameObject().AddComponent<PregnancyStatus.PregnancyStatus>();

Character Spawn(string name)
{
    var character = new GameObject().AddComponent<Character>();
    character.gameObject.AddComponent<BaseAI>();
    character.m_name = name;
    return character;
}

var sow = Spawn("Sow");
var procreation = sow.gameObject.AddComponent<Procreation>();
procreation.m_pregnancyDuration = 600;
procreation.m_nview.GetZDO()["pregnant"] = ZNet.instance.GetTime().Ticks;
var piglet = Spawn("Piglet");
piglet.gameObject.AddComponent<Growup>().m_growTime = 1200;

// The pregnancy mark and the piglet's spawn time both hold the starting clock, so 300 seconds is
// half of 600 and a quarter of 1200.
ZNet.instance.m_time += TimeSpan.FromSeconds(300);
Console.WriteLine(sow.GetHoverText());
Console.WriteLine(piglet.GetHoverText());

UnityEngine.Object.Destroy(plugin);
Console.WriteLine(sow.GetHoverText());
