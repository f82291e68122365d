/*
 * Maps save keys to file paths under a platform-supplied save folder and passes them to
 * BasicFileAccess for JSON load and save. Subclasses provide the lifecycle checks, the folder, and
 * whether subdirectories are allowed. That flag picks between a flat "user_" prefix and one folder
 * per profile, and it also gates profile deletion.
 */
using System.IO;
using UnityEngine;

namespace Elmetra
{
    public abstract class BasicFileAccessPlatformManager : MonoBehaviour, IPlatformManager
    {
        #region Abstract methods to be overridden by platform specific implementations

        public abstract bool IsInitialized();
        public abstract void Initialize();

        public abstract bool CanStartSaveProcess();
        public abstract void StartSaveProcess();
        public abstract bool ReadyToSave();
        public abstract void EndSaveProcess();
        public abstract bool SaveProcessEnded();

        public abstract bool AllowSubdirectories();

        public abstract string GetSaveFolderPath();

        public abstract void UnlockAchievement(ElmetraAchievement achievement);
        public abstract string GetProfileName();
        public abstract bool AutoStartRequested();
        public abstract void AutoStartDone();
        public abstract bool AllowCheckGamepadDisconnection();
        public abstract IUserEngagementManager GetUserEngagementManager();
        public abstract IProgressManager GetProgressManager();
        public abstract IFastLoadingManager GetFastLoadingManager();
        #endregion

        /// <summary>
        /// Applied to non-meta keys only when subdirectories are disallowed, so user files share
        /// the save folder with meta files.
        /// </summary>
        private const string _userDataPrefix = "user_";
        /// <summary>
        /// Always reports ready, since file access here needs no setup of its own.
        /// </summary>
        public bool SaveDataIsInitialized() { return true; }

        public string LoadJsonData(string key, bool meta, string profileId) { return BasicFileAccess.LoadJson(GetPath(key, meta, profileId), AllowSubdirectories()); }
        public void SaveJsonData(string key, string json, bool meta, string profileId) { BasicFileAccess.SaveJson(GetPath(key, meta, profileId), json, AllowSubdirectories()); }
        /// <summary>
        /// Nothing is removed without subdirectory support, so prefixed user files stay in place.
        /// </summary>
        public void DeleteProfile(string profileId) {
            if (AllowSubdirectories())
            {
                var folderPath = GetProfileFolderPath(profileId);
                // The recursive delete removes every file in the profile folder, not just known
                // keys.
                if (Directory.Exists(folderPath)) { Directory.Delete(folderPath, true); }
            }
        }

        private string GetPath(string key, bool meta, string profileId)
        {
            return Path.Combine(GetSaveFolderPath(), FullKey(key, meta, profileId));
        }

        /// <summary>
        /// Example: key "slot" with profile "p1" gives "slot" if meta, "user_slot" without
        /// subdirectories, or "p1/slot" otherwise.
        /// </summary>
        private string FullKey(string key, bool meta, string profileId)
        {
            // Meta keys ignore the profile and stay at the folder root.
            if (meta) { return key; }
            if (!AllowSubdirectories()) { return _userDataPrefix + key; }
            return GetProfileFolderName(profileId) + key; 
        }

        public string GetProfileFolderName(string profileId)
        {
            // The trailing slash lets FullKey append a key directly to make a relative path.
            return profileId + "/";
        }

        private string GetProfileFolderPath(string profileId)
        {
            return Path.Combine(GetSaveFolderPath(), GetProfileFolderName(profileId));
        }
    }
}
