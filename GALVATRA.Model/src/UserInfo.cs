/*
 * The login data that a password-mode plug-in (GALVATRA.Plugin.IPasswordMode) checks: the stored
 * password hash and the salt it was made with. A plain object, not mapped to a table.
 */
using System;

namespace GALVATRA.Model
{
    [Serializable]
    public class UserInfo
    {
        /// <summary>
        /// The stored password, as the plug-in encrypted it.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// The salt mixed into the password before it was encrypted.
        /// </summary>
        public string Salt { get; set; }
    }
}
