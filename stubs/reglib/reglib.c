/*
 * Stand-in for reglib.dll, the product's native licence check, which is not part of this project.
 * It never registers: it answers why the given registration is refused, and never 0 (registered).
 * Built as libreglib.so; ProjectInfoManager.dll.config maps the Windows entry _checkRegCode@4 to it.
 */
#define REGISTER_STATUS_USERNAMEEMPTY 10001
#define REGISTER_STATUS_LICENSEEMPTY 10002
#define REGISTER_STATUS_LICENSEERROR 10003

/* Same field order as ProjectInfoStruct.RegistrationInfo: null-terminated ANSI strings. */
typedef struct
{
    const char *userName;
    const char *productName;
    const char *version;
    const char *companyName;
    const char *md5LicenseCode;
} RegInfo;

int checkRegCode(const RegInfo *info)
{
    if (info->userName == 0 || info->userName[0] == '\0')
        return REGISTER_STATUS_USERNAMEEMPTY;
    if (info->md5LicenseCode == 0 || info->md5LicenseCode[0] == '\0')
        return REGISTER_STATUS_LICENSEEMPTY;
    return REGISTER_STATUS_LICENSEERROR;
}
