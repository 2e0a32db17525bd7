/*
 * Converts between UTF-8 text and unpadded base64url, as used in JWT segments, and reads a token's
 * middle segment as a JSON payload.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace Seldetix.Auth
{
	public class JWT
	{
        public static string FromBase64String(string input)
		{
			input = input.TrimEnd('=').Replace('_', '/').Replace('-', '+');
            // Restores padding: length 6 gets two '=' to reach 8, length 7 gets one, and a length
            // of 5 stays invalid, so Convert throws.
            if (input.Length * 3 % 4 > 0) input += '=';
			if (input.Length * 3 % 4 > 0) input += '=';
            return Encoding.UTF8.GetString(Convert.FromBase64String(input));
        }

        public static string ToBase64String(string input)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(input)).Replace('+', '-').Replace('/', '_').TrimEnd('=');
        }

        public static T Payload<T>(string token)
        {
            var tokenParts = token.Split('.');
            if (tokenParts.Length != 3) throw new Exception("Invalid JWT token");
            var payloadString = FromBase64String(tokenParts[1]);
            return JsonConvert.DeserializeObject<T>(payloadString);
        }
	}
}
