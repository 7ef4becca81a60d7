// Local settings and saved accounts (job 21): written through GameDataComponent's SystemSetting and
// AccountSetting, read back by the next start. Each test runs in its own working folder, so the writable
// folders (Application.persistentDataPath, AppData/ under it) are its own.
using System;
using System.IO;
using Galvaro.Run;
using Xunit;

namespace Galvaro.Tests
{
    using Assert = Xunit.Assert;

    /// <summary>
    /// xUnit builds a new instance of the class for each test, so the constructor and Dispose
    /// bracket every test with its own temporary working folder, and files written by one test are
    /// never seen by another.
    /// </summary>
    public sealed class SettingsTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can move back out of the temporary folder before deleting it.
        /// </summary>
        private readonly string m_OldFolder = Directory.GetCurrentDirectory();
        private readonly string m_Folder = Directory.CreateTempSubdirectory("galvaro-settings").FullName;

        public SettingsTests()
        {
            Directory.SetCurrentDirectory(m_Folder);
        }

        public void Dispose()
        {
            UnityEngine.EngineLoop.Reset();
            Directory.SetCurrentDirectory(m_OldFolder);
            Directory.Delete(m_Folder, true);
        }

        /// <summary>A new start up to ProcedureLaunch, which loads the local settings.</summary>
        private static void Start()
        {
            // Each call builds a new GameHost, so two calls in one test act as two starts: the
            // second start reads the files the first wrote into this test's folder. Up to 10
            // frames of 1/30 s are ticked, stopping once any procedure has been recorded.
            GameHost host = new GameHost(LaunchTests.ProjectFolder());
            for (int frame = 0; frame < 10 && host.Procedures.Count == 0; frame++)
            {
                host.Tick(1 / 30f);
            }

            Assert.Contains("ProcedureLaunch", host.Procedures);
        }

        [Fact]
        public void SavedSettingIsReadByTheNextStart()
        {
            Start();
            // The quality level goes in as the int 2 and is read back with GetIntValue; the
            // language goes in and comes back as a string.
            GameEntry.GameData.SystemSettingData.SetGameSettingString(Constant.GameSettingData.QualityLevel, 2, true);
            GameEntry.GameData.SystemSettingData.SetGameSettingString(Constant.GameSettingData.Language, "English", true);

            Start();

            // GameEntry now points at the second start's data, so these values come from the saved
            // files.
            Assert.Equal(2, GameEntry.GameData.SystemSettingData.mGameSetting.QualityLevel.GetIntValue());
            Assert.Equal("English", GameEntry.GameData.SystemSettingData.GetGameSettingValue(Constant.GameSettingData.Language));
        }

        [Fact]
        public void MissingFilesStartFromDefaults()
        {
            Start();

            Assert.True(File.Exists(Path.Combine(AssetUtility.GetSettingConfigDir(), "SystemSetting.ini")));
            Assert.True(File.Exists(Path.Combine(AssetUtility.GetSettingConfigDir(), "AccountSetting.ini")));
            // With no settings file, QualityLevel reads as the empty string rather than a number.
            Assert.Equal(string.Empty, GameEntry.GameData.SystemSettingData.GetGameSettingValue(Constant.GameSettingData.QualityLevel));
            // The launch saves the language it falls back to.
            Assert.Equal("ChineseSimplified", GameEntry.GameData.SystemSettingData.GetGameSettingValue(Constant.GameSettingData.Language));
            // A first start has no saved accounts, and its last login type is 0.
            Assert.Equal(0, GameEntry.GameData.AccountSettingData.GetAccountNumber());
            Assert.Equal(0, GameEntry.GameData.AccountSettingData.GetLastLoginType());
        }

        [Fact]
        public void AccountsAreAddedUpdatedAndListedAfterARestart()
        {
            Start();
            AccountSetting accounts = GameEntry.GameData.AccountSettingData;
            accounts.AddAccount("alice", "pw1", "Alice");
            accounts.AddAccount("bob", "pw2", "Bob");
            // Logging in again with a known account updates it and moves it to the front.
            accounts.AddAccount("alice", "pw3", "Alice2");

            Start();

            accounts = GameEntry.GameData.AccountSettingData;
            // Three adds leave two entries, because the second "alice" replaces the first: alice
            // with pw3 and Alice2 at index 0, then bob with pw2 at index 1.
            Assert.Equal(2, accounts.GetAccountNumber());
            Assert.Equal("alice", accounts.GetAccountIDByIndex(0));
            Assert.Equal("pw3", accounts.GetPasswordByIndex(0));
            Assert.Equal("Alice2", accounts.GetUserNameByIndex(0));
            Assert.Equal("bob", accounts.GetAccountIDByIndex(1));
            Assert.Equal("pw2", accounts.GetPasswordByIndex(1));
        }

        [Fact]
        public void ThirdPartyLoginKeepsOnlyTheLoginType()
        {
            Start();
            // The login type is set before AddAccount, which then stores no account for this login
            // type but still saves the type.
            GameEntry.GameLogic.LoginLogic.SetLoginAccountInfo((int)AccountLoginType.LoginByWeChat);
            GameEntry.GameData.AccountSettingData.AddAccount("wx-openid", string.Empty, "WeChatUser");

            Start();

            Assert.Equal(0, GameEntry.GameData.AccountSettingData.GetAccountNumber());
            Assert.Equal((int)AccountLoginType.LoginByWeChat, GameEntry.GameData.AccountSettingData.GetLastLoginType());
        }
    }
}
