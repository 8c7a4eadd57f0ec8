/*
 * Checks that ThirdPartMode, called through IPasswordMode, accepts the right password for the
 * user's salt and rejects a case change, a different salt and a null user.
 */
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using GALVATRA.Model;
using GALVATRA.Plugin;
using GALVATRA.Plugin.PasswordMode;
using Xunit;

namespace GALVATRA.Libraries.Tests
{
    /// <summary>The password-mode plug-in, called as a login would call it through IPasswordMode.</summary>
    public class PasswordModeTests
    {
        [Fact]
        public void CheckPasswordAcceptsTheSaltedPasswordOnly()
        {
            IPasswordMode mode = new ThirdPartMode();
            // stored as the plug-in stores it: md5(md5(password) + salt), lowercase hex
            var user = new UserInfo { Salt = "k9#Q", Password = Md5(Md5("s3cret") + "k9#Q") };

            Assert.True(mode.CheckPassword(user, "s3cret"));
            Assert.False(mode.CheckPassword(user, "S3cret"));
            Assert.False(mode.CheckPassword(new UserInfo { Salt = "other", Password = user.Password }, "s3cret"));
            Assert.False(mode.CheckPassword(null, "s3cret"));
        }

        private static string Md5(string s)
        {
            using (var md5 = MD5.Create())
            {
                // Lowercase hex of the MD5 of the UTF-8 bytes, two digits per byte, giving 32
                // characters.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(s)).Select(b => b.ToString("x2")));
            }
        }
    }
}
