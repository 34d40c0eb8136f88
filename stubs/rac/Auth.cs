/*
 * Stand-in for the licence-ID library "rac" (RLAC): a licence service that can't be had here. It keeps no
 * licence and accepts none: no licence ID has a valid format, and every request is refused with a failure
 * code (5, "refused") that velvavel's controller maps to a message.
 */
namespace rac
{
    public enum UserInfoType
    {
        KEY_EMAIL
    }

    public static class AuthHelper
    {
        public static bool validLicenseIDFormat(string licenseID)
        {
            return false;
        }
    }

    public static class Auth
    {
        private const int Refused = 5;

        public static int setLicenseID(string licenseID)
        {
            return Refused;
        }

        public static int setUserInfo(UserInfoType type, string value)
        {
            return Refused;
        }
    }
}
