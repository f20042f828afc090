using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Gambling.Infrastructure
{
    public static class Utils
    {
        /// <summary>
        /// The one-time code that lets a lottery terminal log its user in while offline: the first
        /// 6 hex digits of the MD5 of the user, the secret code of the terminal's last login, the
        /// terminal's serial and id, and today's date, so the terminal can compute the same code.
        /// </summary>
        public static string GenerateLoginOfflineOTP(Guid UserId, string SecretCode, string TerminalSerial, int? TerminalId)
        {
            string Source = string.Concat(UserId.ToString("N"), SecretCode, TerminalSerial, TerminalId, DateTime.Now.ToString("yyyyMMdd"));
            using (MD5 Hash = MD5.Create())
            {
                byte[] Digest = Hash.ComputeHash(Encoding.UTF8.GetBytes(Source));
                return string.Concat(Digest.Take(3).Select(B => B.ToString("x2")));
            }
        }
    }
}
