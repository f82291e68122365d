/*
 * Declares the platform contract the game calls for setup, save sequencing, JSON storage,
 * profiles, achievements and auto-start. It also declares three optional service interfaces that
 * the platform hands out through getters. Lazy implementations are provided: the progress and
 * fast-loading ones do nothing.
 */
using System;

namespace Elmetra
{
    public interface IPlatformManager
    {
        void Initialize();
        bool IsInitialized();
        bool SaveDataIsInitialized();

        bool CanStartSaveProcess();
        void StartSaveProcess();
        bool ReadyToSave();
        void EndSaveProcess();
        bool SaveProcessEnded();

        /// <summary>
        /// When meta is true, the profileId argument does not affect where the data is stored in
        /// the file-based implementation.
        /// </summary>
        void SaveJsonData(string key, string json, bool meta, string profileId);
        string LoadJsonData(string key, bool meta, string profileId);
        void DeleteProfile(string profileId);

        string GetProfileName();
        void UnlockAchievement(ElmetraAchievement achievement);
        bool AutoStartRequested();
        void AutoStartDone();
        bool AllowCheckGamepadDisconnection();
        IUserEngagementManager GetUserEngagementManager();
        IProgressManager GetProgressManager();
        IFastLoadingManager GetFastLoadingManager();
    }

    public interface IUserEngagementManager
    {
        bool NeedUserEngagement();
        bool UserEngaged();
        void EngageUser();
        void SwitchUser();
    }

    public interface IProgressManager
    {
        void RunStarted();
        void RunResumed();
        void RunFailed();
        void RunCompleted();
    }

    public interface IFastLoadingManager
    {
        void StartFastLoadProcess();
        void EndFastLoadProcess();
    }

    /// <summary>
    /// Every progress notification is accepted and ignored, for platforms with nothing to report.
    /// </summary>
    public class LazyProgressManager : IProgressManager
    {
        public void RunCompleted() { }
        public void RunFailed() { }
        public void RunStarted() { }
        public void RunResumed() { }
    }

    public class LazyFastLoadingManager : IFastLoadingManager
    {
        public void StartFastLoadProcess() { }
        public void EndFastLoadProcess() { }
    }

    /// <summary>
    /// NeedUserEngagement always returns false. Callers that check it first never reach the other
    /// three members, which throw NotImplementedException.
    /// </summary>
    public class LazyUserEngagementManager : IUserEngagementManager
    {
        public void EngageUser() { throw new NotImplementedException(); }
        public bool NeedUserEngagement() { return false; }
        public void SwitchUser() { throw new NotImplementedException(); }
        public bool UserEngaged() { throw new NotImplementedException(); }
    }
}
