/*
 * Reads the exp claim from a JWT and decides whether the token is expired, using a 60-second
 * margin.
 */
using System;
using System.IdentityModel.Tokens.Jwt;

namespace Autodesk.RevitExtractor
{
  public static class JTokenUtils
  {
    public const long TokenExpireSpan = 60;

    public static bool IsOAuth2TokenExpired(string token)
    {
      // Example: a token with exp 1000 counts as expired from time 941 onward, since 941 + 60 >
      // 1000.
      return DateTimeOffset.UtcNow.ToUnixTimeSeconds() + TokenExpireSpan > GetOAuth2TokenExpiryDate(token);
    }

    public static int GetOAuth2TokenExpiryDate(string token)
    {
      if (String.IsNullOrEmpty(token))
      {
        return -1;
      }
      int exp = -1;
      try
      {
        var handler = new JwtSecurityTokenHandler();
        if (handler.CanReadToken(token))
        {
          exp = (handler.ReadToken(token) as JwtSecurityToken)?.Payload?.Exp ?? -1;
        }
        return exp;
      }
      catch (Exception)
      {
        // A parse failure leaves exp at -1, so the token counts as expired.
        return exp;
      }
    }
  }
}
