/*
 * Supplies the desktop behaviour for the platform layer. Saves go under Unity's persistent data
 * path with subfolders allowed, and the profile is the account name. Achievements, auto start and
 * gamepad disconnection checks are turned off. The save-process methods only set and read two
 * flags.
 */
using System;
using UnityEngine;

namespace Elmetra
{
    public class StandalonePlatformManager : BasicFileAccessPlatformManager
    {
        private bool _initialized;
        private bool _saveProcessRunning;
        private bool _saveProcessEnded;

        public override bool IsInitialized() { return _initialized; }
        public override void Initialize() { _initialized = true; }

        /// <summary>
        /// A new start is refused only while one is running, so it is allowed again after
        /// EndSaveProcess.
        /// </summary>
        public override bool CanStartSaveProcess() { return !_saveProcessRunning; }
        /// <summary>
        /// Clears the ended flag, so SaveProcessEnded reports false until EndSaveProcess is called
        /// again.
        /// </summary>
        public override void StartSaveProcess() { _saveProcessRunning = true; _saveProcessEnded = false; }
        public override bool ReadyToSave() { return _saveProcessRunning; }
        public override void EndSaveProcess() { _saveProcessRunning = false; _saveProcessEnded = true; }
        public override bool SaveProcessEnded() { return _saveProcessEnded; }

        /// <summary>
        /// Per the tests, profile data is then stored in a subfolder named after the profile.
        /// </summary>
        public override bool AllowSubdirectories() { return true; }

        public override string GetSaveFolderPath() { return Application.persistentDataPath; }

        public override void UnlockAchievement(ElmetraAchievement achievement) { }
        /// <summary>
        /// Account name of the user running the process.
        /// </summary>
        public override string GetProfileName() { return Environment.UserName; }
        public override bool AutoStartRequested() { return false; }
        public override void AutoStartDone() { }
        public override bool AllowCheckGamepadDisconnection() { return false; }
        /// <summary>
        /// A new instance is returned on each call.
        /// </summary>
        public override IUserEngagementManager GetUserEngagementManager() { return new LazyUserEngagementManager(); }
        public override IProgressManager GetProgressManager() { return new LazyProgressManager(); }
        public override IFastLoadingManager GetFastLoadingManager() { return new LazyFastLoadingManager(); }
    }
}
