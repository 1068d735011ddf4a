/*
 * Holds fixed product settings, builds per-user working paths from them, keeps user preferences in
 * memory between loads and saves through FormatterFunc, and declares the native registration
 * check. SysSettingInfo and UserSettingInfo both build their paths from ReleaseInfo.CompanyName
 * and ReleaseInfo.ProductName under the user's Documents folder, so editing those two fields moves
 * both sets of paths. The SysSettingInfo properties stay null until LoadSysSetInfo runs or a
 * setter is called. RegistrationInfo is the structure handed by reference to checkRegCode, and
 * NativeConstants lists the registration status codes.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CommonClassLibrary;

namespace ProjectInfoManager
{
    #region ReleaseInfo
    public static class ReleaseInfo
    {
        // Make changes to those for diff projects.
        public static string DOrEmiSofT =
            "008700900092";

        public static string wEbCAmFORwiN =
            "0103012400770067008500750106008401140088";

        public static string FileTypes = "";

        public static string VendorID = "YOUR_VENDOR_ID";
        /// <summary>
        /// CompanyName and ProductName feed KeyPath, which is computed once by a static
        /// initializer. Static initializers run in textual order, so these fields must stay
        /// declared above KeyPath or it would be built from nulls. Changing them at runtime leaves
        /// KeyPath unchanged, but later calls to LoadSysSetInfo and LoadUserSettingInfo read the
        /// new values.
        /// </summary>
        public static string CompanyName = "brileDex";

        /// <summary>
        /// 产品的注册表名称(对主公司下的分支)
        /// </summary>
        public static string RegistryName = "DVD Maker";
        public static string ProductID = "168";

        /// <summary>
        /// 程序名称(一个长的名称-- 全称)
        /// </summary>
        public static string ProductName = "DVD Maker";
        public static string Version = "3.0.1";

        // Release Time
        public static string CreateTime = "09/04/14";

        // Version Type, 版本类型
        public static string VersionType = "Std";
        public static string ProductType = "Pro";

        /// <summary>
        /// These URL fields are public and mutable, and each property below returns the field's
        /// current value. Assigning to a field therefore changes what the matching property
        /// reports.
        /// </summary>
        public static string _productPage =
            "http://www.briledex.example/dvd-maker/";

        public static string _productHelp = "http://www.briledex.example/dvd-maker/how-to/make-dvd-from-video/";

        public static string _upgradeURL =
            "http://www.briledex.example/upgrade/dvd-maker/std/";

        public static string _releaseURL = "http://www.briledex.example/release/dvd-maker/";
        public static string _supportURL = "http://www.briledex.example/support/";

        /// <summary>
        /// 强制进入注册状态, 通过修改该属性来调整软件相关的服务器(一般指regnow?)
        /// </summary>
        public static bool IsRegnow = true;

        public static string LinkID = "YOUR_LINK_ID";

        public static string AgentNo = "";

        /// <summary>
        /// 注册表关键词路径<br>
        /// 对应文件夹路径 HKEY_LOCAL_MACHINE/Software/<see cref="CompanyName"/> <br>
        /// 和 HKEY_CURRENT_USER/Software/<see cref="CompanyName"/>
        /// </summary>
        public static string KeyPath =
            (@"Software\" + CompanyName + @"\" + ProductName + @"\reg");

        /// <summary>
        /// Value names under KeyPath. With the values shown, KeyPath is "Software\brileDex\DVD
        /// Maker\reg".
        /// </summary>
        public static string KeyName_Regname = "regname";
        public static string KeyName_License = "License";

        // Make changes to those for diff projects.
        public static int DefaultProfileID = 0;

        /// <summary>
        /// 产品所在网页(主要应用于readme文件)
        /// </summary>
        public static string ProductPage
        {
            get { return _productPage; }
        }

        public static string ProductHelp
        {
            get { return _productHelp; }
        }

        public static string UpgradeURL
        {
            get { return _upgradeURL; }
        }

        public static string ReleaseURL
        {
            get { return _releaseURL; }
        }

        public static string SupportURL
        {
            get { return _supportURL; }
        }
    }
    #endregion

    #region SysSettingInfo
    /// <summary>
    /// Every property here is null until LoadSysSetInfo or a setter assigns it, so callers must
    /// load before reading.
    /// </summary>
    public static class SysSettingInfo
    {
        private static string _userConfigInfoFilePath;
        private static string _downloadsDirectory;
        private static string _tempFilesDirectory;

        private static string _languageDirectory;
        private static string _skinsDirectory;

        /// <summary>
        /// 皮肤保存目录
        /// </summary>
        public static string SkinsDirectory
        {
            get { return _skinsDirectory; }
            set { _skinsDirectory = value; }
        }

        /// <summary>
        /// 语言保存目录
        /// </summary>
        public static string LanguageDirectory
        {
            get { return _languageDirectory; }
            set { _languageDirectory = value; }
        }

        /// <summary>
        /// 用户配置信息
        /// </summary>
        public static string UserConfigInfoFilePath
        {
            get { return _userConfigInfoFilePath; }
            set { _userConfigInfoFilePath = value; }
        }

        /// <summary>
        /// 网上信息下载目录
        /// </summary>
        public static string DownloadsDirectory
        {
            get { return _downloadsDirectory; }
            set { _downloadsDirectory = value; }
        }

        /// <summary>
        /// 临时文件目录
        /// </summary>
        public static string TempFilesDirectory
        {
            get { return _tempFilesDirectory; }
            set { _tempFilesDirectory = value; }
        }

        /// <summary>
        /// Builds path strings only and creates no folders. Per-user data goes under Documents,
        /// while lang and skins sit next to the executable in Application.StartupPath.
        /// </summary>
        public static void LoadSysSetInfo()
        {
            // SpecialFolder.Personal is the user's Documents folder. With the values shown, this
            // gives "<Documents>\brileDex\DVD Maker".
            string customPath =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                    + @"\" + ReleaseInfo.CompanyName + @"\"
                    + ReleaseInfo.ProductName;

            // None of these paths ends in a separator, so callers must add one before appending a
            // file name.
            TempFilesDirectory = customPath + @"\Temps";
            DownloadsDirectory = customPath + @"\Downloads";
            UserConfigInfoFilePath = customPath + @"\VideoSetting.bin";

            LanguageDirectory = Application.StartupPath + @"\lang";
            SkinsDirectory = Application.StartupPath + @"\skins";
        }
    }
    #endregion

    #region UserSettingInfo
    public static class UserSettingInfo
    {
        [Serializable]
        public struct SettingInfoStruct
        {
            public string OutputDirectory;

            public string SkinName;
            public string LanguageName;
        }

        /// <summary>
        /// This is a static struct field. Assigning through UserSettingInfo.SettingInfo.X changes
        /// the stored value, but changing a copied local does not.
        /// </summary>
        public static SettingInfoStruct SettingInfo;

        public static void LoadUserSettingInfo(string filePath)
        {
            // The default is set before loading, so a successful load through ref can replace it
            // with the saved value. Unlike the SysSettingInfo paths, this one ends in a backslash.
            SettingInfo.OutputDirectory =
                Environment.GetFolderPath(
                    Environment.SpecialFolder.Personal) + @"\"
                    + ReleaseInfo.CompanyName + @"\"
                    + ReleaseInfo.ProductName + @"\Players\";
            // Because of short-circuiting, LoadObj runs only when the file exists. If the file is
            // missing or LoadObj returns false, skin and language fall back to "Default" and
            // "en_us", and OutputDirectory keeps the default computed above.
            if (!File.Exists(filePath) ||
                !FormatterFunc.LoadObj(filePath, ref SettingInfo))
            {
                SettingInfo.SkinName = "Default";
                SettingInfo.LanguageName = "en_us";
            }
        }

        /// <summary>
        /// Writes the whole struct, including OutputDirectory, so the next LoadUserSettingInfo
        /// restores it.
        /// </summary>
        public static void SaveSettingInfo(string filePath)
        {
            FormatterFunc.SaveObj(filePath, SettingInfo);
        }
    }
    #endregion

    #region ProjectInfoStruct
    public static class ProjectInfoStruct
    {
        public class NativeConstants
        {
            public const int TTS_CONVERTER_TTSREGLIB_H = 1;

            /// <summary>
            /// 已经注册
            /// </summary>
            public const int
                REGISTER_STATUS_REGISTERED = 0;
            /// <summary>
            /// 用户名为空
            /// </summary>
            public const int
                REGISTER_STATUS_USERNAMEEMPTY = 10001;
            /// <summary>
            /// 许可证密钥为空
            /// </summary>
            public const int
                REGISTER_STATUS_LICENSEEMPTY = 10002;
            /// <summary>
            /// 许可证密钥错误
            /// </summary>
            public const int
                REGISTER_STATUS_LICENSEERROR = 10003;
            /// <summary>
            /// Zero alone marks a registered state, the other codes run from 10001 to 10004, and
            /// 10053 stands apart.
            /// </summary>
            public const int
                REGISTER_STATUS_CANNOTREGISTER = 10004;

            /// <summary>
            /// 软件被破解过无法注册
            /// </summary>
            public const int
                ERROR_SYSTEM_HASBEENCRACK = 10053;
        }

        /// <summary>
        /// The fields are laid out in declaration order, and each is marshalled as an ANSI char
        /// pointer, so characters outside the system code page may not reach native code intact.
        /// checkRegCode takes this struct by ref, which passes one pointer. Its entry point
        /// "_checkRegCode@4" is the decorated stdcall name, where 4 is the byte count of that
        /// pointer on 32-bit builds, and this matches the default Winapi calling convention of
        /// DllImport.
        /// </summary>
        public struct RegistrationInfo
        {
            [MarshalAs(UnmanagedType.LPStr)]
            public string userName;

            [MarshalAs(UnmanagedType.LPStr)]
            public string productName;

            [MarshalAs(UnmanagedType.LPStr)]
            public string version;

            [MarshalAs(UnmanagedType.LPStr)]
            public string companyName;

            [MarshalAs(UnmanagedType.LPStr)]
            public string md5LicenseCode;
        }

        /**
         * 注册
         * BOOL __cdecl checkRegCode(PRegInfo *ProjectInfo);
         *
         * 其用_stdcall修饰符命名, 若采用_cdecl修饰则会提示函数不带参数
         *
         */
        [DllImport("reglib.dll", EntryPoint = "_checkRegCode@4")]
        public static extern int checkRegCode(ref RegistrationInfo registrationInfo);
    }
    #endregion
}
