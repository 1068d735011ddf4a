/*
 * Prints the product's release details, then the folders that LoadSysSetInfo sets up, then the
 * user's output folder, skin and language read from the saved settings file. With at least two
 * arguments the skin and language are replaced and saved back to that file. With four arguments
 * the third and fourth are checked as a user name and licence code against the release details.
 */
using System;
using System.IO;
using ProjectInfoManager;

namespace Example
{
    /// <summary>
    /// Usage: Example.exe [skin language [user licence]]
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            Console.WriteLine("Product:     " + ReleaseInfo.ProductName + " " + ReleaseInfo.Version);
            Console.WriteLine("KeyPath:     " + ReleaseInfo.KeyPath);
            Console.WriteLine("ProductPage: " + ReleaseInfo.ProductPage);
            Console.WriteLine("ProductHelp: " + ReleaseInfo.ProductHelp);
            Console.WriteLine("UpgradeURL:  " + ReleaseInfo.UpgradeURL);
            Console.WriteLine("ReleaseURL:  " + ReleaseInfo.ReleaseURL);
            Console.WriteLine("SupportURL:  " + ReleaseInfo.SupportURL);

            // Must run before any SysSettingInfo path is read.
            SysSettingInfo.LoadSysSetInfo();
            Console.WriteLine("Temps:       " + SysSettingInfo.TempFilesDirectory);
            Console.WriteLine("Downloads:   " + SysSettingInfo.DownloadsDirectory);
            Console.WriteLine("UserConfig:  " + SysSettingInfo.UserConfigInfoFilePath);
            Console.WriteLine("Languages:   " + SysSettingInfo.LanguageDirectory);
            Console.WriteLine("Skins:       " + SysSettingInfo.SkinsDirectory);
            string configFile = SysSettingInfo.UserConfigInfoFilePath;
            // Cuts the path at its last backslash and creates that folder, so saving the settings
            // later has a folder to write into; a path with no backslash would make Substring
            // throw.
            Directory.CreateDirectory(configFile.Substring(0, configFile.LastIndexOf('\\')));

            // A missing or unreadable file leaves the defaults "Default" and "en_us", as the tests
            // show.
            UserSettingInfo.LoadUserSettingInfo(configFile);
            Console.WriteLine("Output:      " + UserSettingInfo.SettingInfo.OutputDirectory);
            Console.WriteLine("Skin:        " + UserSettingInfo.SettingInfo.SkinName);
            Console.WriteLine("Language:    " + UserSettingInfo.SettingInfo.LanguageName);

            // The first two arguments replace the loaded skin and language, and are saved at once,
            // so the next run loads them.
            if (args.Length >= 2)
            {
                UserSettingInfo.SettingInfo.SkinName = args[0];
                UserSettingInfo.SettingInfo.LanguageName = args[1];
                UserSettingInfo.SaveSettingInfo(configFile);
                Console.WriteLine("Saved skin " + args[0] + " and language " + args[1]);
            }

            // The user name and licence code come from the command line, and the other fields come
            // from ReleaseInfo, so the code is checked against this release.
            if (args.Length >= 4)
            {
                ProjectInfoStruct.RegistrationInfo registrationInfo = new ProjectInfoStruct.RegistrationInfo
                {
                    userName = args[2],
                    productName = ReleaseInfo.ProductName,
                    version = ReleaseInfo.Version,
                    companyName = ReleaseInfo.CompanyName,
                    md5LicenseCode = args[3]
                };
                Console.WriteLine("Registration status: " + ProjectInfoStruct.checkRegCode(ref registrationInfo));
            }
        }
    }
}
