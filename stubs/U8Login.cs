// Stand-in for the ERP client's sign-in object (U8Login.clsLogin, a COM class). It contacts
// no server: it only checks that an account and a user are given and marks itself signed in.
namespace U8Login
{
    public class clsLogin
    {
        /// <summary>The reason the last Login failed.</summary>
        public string ShareString { get; private set; } = "";

        internal bool SignedIn { get; private set; }

        /// <summary>
        /// Signs in when the account id and the user id are not blank. The server address is not
        /// used.
        /// </summary>
        public bool Login(ref string accId, ref string userId, ref string year, ref string userName, ref string password, ref string date, ref string server, ref string client)
        {
            if (string.IsNullOrWhiteSpace(accId) || string.IsNullOrWhiteSpace(userId))
            {
                ShareString = "帐套号或用户为空";
                return false;
            }
            SignedIn = true;
            ShareString = "";
            return true;
        }
    }
}
