/*
 * Stand-in for the activation service "quamevan.DNA" (activate, activate offline, reactivate, send password,
 * set proxy, validate, query a code): a licence service that can't be had here. It contacts no server and
 * always refuses: validation answers "not activated" (2) and every other request "refused" (5), failure codes
 * that velvavel's controller maps to messages.
 */
namespace quamevan
{
    public static class DNA
    {
        private const int NotActivated = 2;
        private const int Refused = 5;

        public static int DNA_Validate(string productHash)
        {
            return NotActivated;
        }

        public static int DNA_Query(string productHash, string code)
        {
            return Refused;
        }

        public static int DNA_Activate(string productHash, string code, string password, string email)
        {
            return Refused;
        }

        public static int DNA_ActivateOffline(string productHash, string code)
        {
            return Refused;
        }

        public static int DNA_Reactivate(string productHash, string code, string currentPassword, string newPassword)
        {
            return Refused;
        }

        public static int DNA_SendPassword(string productHash, string code)
        {
            return Refused;
        }

        public static int DNA_SetProxy(string server, string port, string username, string password)
        {
            return Refused;
        }
    }
}
