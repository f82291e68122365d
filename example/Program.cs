// Does Unity's and the game's part: loads the desktop platform manager and saves, loads or deletes by the arguments.
using System;
using Elmetra;

// Initialize only sets the flag that IsInitialized reports.
var platform = new StandalonePlatformManager();
platform.Initialize();
if (args.Length == 1)
{
    platform.DeleteProfile(args[0]);
    return;
}
if (args.Length == 3)
{
    // ReadyToSave is true only between StartSaveProcess and EndSaveProcess.
    platform.StartSaveProcess();
    platform.SaveJsonData(args[1], args[2], false, args[0]);
    platform.EndSaveProcess();
}
// With two arguments this only loads. With three it prints what was just saved.
Console.WriteLine(platform.LoadJsonData(args[1], false, args[0]) ?? "Nothing is saved under " + args[1]);
