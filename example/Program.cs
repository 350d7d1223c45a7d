// Does the host's part: the plugin's input system calls PreInitialize at start-up. Then prints
// each registered set with its actions, and the Brest22 set's TriggerDown.
using System;
using Valve.VR;

SteamVR_Actions.PreInitialize();
foreach (SteamVR_ActionSet set in SteamVR_Input.actionSets)
{
	Console.WriteLine(set.fullPath);
	foreach (SteamVR_Action action in set.allActions)
		Console.WriteLine("\t" + action.GetType().Name + "\t" + action.fullPath);
}
Console.WriteLine(SteamVR_Actions.Brest22.TriggerDown.fullPath);
