/*
 * Tests the registry key path, the folder layout that LoadSysSetInfo builds, the saving and
 * loading of user settings through a temporary file, and the refusal of an unknown licence code.
 * UserSettingInfo.SettingInfo is static, so each test sets the fields it checks rather than
 * relying on earlier state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ProjectInfoManager.Tests
{
    public class ReleaseAndFolderTests
    {
        [Fact]
        public void KeyPathIsBuiltFromCompanyAndProduct()
        {
            // The key sits under Software, with a folder for the company and a subfolder for the
            // product, and ends in a reg segment.
            Assert.Equal(@"Software\brileDex\DVD Maker\reg", ReleaseInfo.KeyPath);
        }

        [Fact]
        public void LoadSysSetInfoLaysOutUserAndProgramFolders()
        {
            SysSettingInfo.LoadSysSetInfo();

            // User files go under the Personal special folder, while languages and skins are
            // expected beside the executable.
            string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\brileDex\DVD Maker";
            Assert.Equal(userFolder + @"\Temps", SysSettingInfo.TempFilesDirectory);
            Assert.Equal(userFolder + @"\Downloads", SysSettingInfo.DownloadsDirectory);
            Assert.Equal(userFolder + @"\VideoSetting.bin", SysSettingInfo.UserConfigInfoFilePath);
            Assert.Equal(Application.StartupPath + @"\lang", SysSettingInfo.LanguageDirectory);
            Assert.Equal(Application.StartupPath + @"\skins", SysSettingInfo.SkinsDirectory);
        }
    }

    public class UserSettingTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own fresh file name, so a test starts without a file unless it writes
        /// one.
        /// </summary>
        private readonly string _filePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bin");

        public void Dispose()
        {
            // File.Delete does not throw when the test never created the file.
            File.Delete(_filePath);
        }

        [Fact]
        public void SavedSkinAndLanguageAreLoadedBack()
        {
            UserSettingInfo.SettingInfo.SkinName = "Blue";
            UserSettingInfo.SettingInfo.LanguageName = "de_de";
            UserSettingInfo.SaveSettingInfo(_filePath);
            // Clearing the in-memory settings means the asserted values can only have come from
            // the file.
            UserSettingInfo.SettingInfo = new UserSettingInfo.SettingInfoStruct();

            UserSettingInfo.LoadUserSettingInfo(_filePath);

            Assert.Equal("Blue", UserSettingInfo.SettingInfo.SkinName);
            Assert.Equal("de_de", UserSettingInfo.SettingInfo.LanguageName);
        }

        [Fact]
        public void MissingOrUnreadableFileGivesDefaults()
        {
            // Setting Blue first proves the load replaced it; the file does not exist yet here.
            UserSettingInfo.SettingInfo.SkinName = "Blue";
            UserSettingInfo.LoadUserSettingInfo(_filePath);
            Assert.Equal("Default", UserSettingInfo.SettingInfo.SkinName);
            Assert.Equal("en_us", UserSettingInfo.SettingInfo.LanguageName);

            // Text that is not a saved object must also give the defaults instead of an exception.
            File.WriteAllText(_filePath, "not a saved setting");
            UserSettingInfo.SettingInfo.SkinName = "Blue";
            UserSettingInfo.LoadUserSettingInfo(_filePath);
            Assert.Equal("Default", UserSettingInfo.SettingInfo.SkinName);
            Assert.Equal("en_us", UserSettingInfo.SettingInfo.LanguageName);
        }
    }

    public class RegistrationTests
    {
        [Fact]
        public void CheckRegCodeRefusesAnUnknownLicence()
        {
            ProjectInfoStruct.RegistrationInfo registrationInfo = new ProjectInfoStruct.RegistrationInfo
            {
                userName = "user",
                productName = ReleaseInfo.ProductName,
                version = ReleaseInfo.Version,
                companyName = ReleaseInfo.CompanyName,
                md5LicenseCode = "0123456789abcdef"
            };

            // A code that does not match the user and release must give the licence-error status.
            Assert.Equal(ProjectInfoStruct.NativeConstants.REGISTER_STATUS_LICENSEERROR,
                ProjectInfoStruct.checkRegCode(ref registrationInfo));
        }
    }
}
