/*
 * Checks the cloud clients against routes on the shared local HTTP server and against a scripted
 * OAuth client. The credential client should retry a 5xx reply once and give up at once on a 4xx.
 * The access-token callback should fetch a new token when the one it holds expires within sixty
 * seconds. Each test uses its own route path, so answers set by one test do not reach another.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Text;
using Autodesk.RevitExtractor;
using Xunit;

namespace AutodeskRevitExtractor.Tests
{
	public class CloudClientTests
	{
		[Fact]
		public void GetCredentialRetriesOnceOnA5xx()
		{
			int calls = 0;
			// The first call answers 503 and later ones 200 with a key and secret, so calls ends
			// at 2 only if exactly one retry happened.
			LocalServer.Answer( "/credential/retry", _ => ++calls == 1 ? Tuple.Create( 503, "busy" ) : Tuple.Create( 200, "{\"key\":\"k1\",\"secret\":\"s1\"}" ) );

			var credential = new WorkerJarApiClient( new HttpClient(), LocalServer.BaseUrl + "/credential/retry" ).GetCredential( true );

			Assert.Equal( 2, calls );
			Assert.Equal( "k1", credential.Key );
			Assert.Equal( "s1", credential.Secret );
		}

		[Fact]
		public void GetCredentialDoesNotRetryA4xx()
		{
			int calls = 0;
			LocalServer.Answer( "/credential/denied", _ => { calls++; return Tuple.Create( 403, "no" ); } );

			// A 403 must surface as InvalidOperationException with calls still at 1, showing that
			// no retry was made.
			Assert.Throws<InvalidOperationException>( () => new WorkerJarApiClient( new HttpClient(), LocalServer.BaseUrl + "/credential/denied" ).GetCredential( true ) );
			Assert.Equal( 1, calls );
		}

		private class CountingOAuthClient : IForgeOAuthApiClient
		{
			public readonly List<string> Tokens = new List<string>();
			public int Calls;
			/// <summary>
			/// Hands out the queued tokens in order and counts each fetch; a fetch beyond the list
			/// would index past it and throw.
			/// </summary>
			public string GetToken( string clientId, string clientSecret ) => Tokens[Calls++];
		}

		/// <summary>
		/// Builds a three-part token whose exp claim is now plus the given seconds; Part makes
		/// base64url by trimming padding and swapping + and / for - and _. For example, Jwt(50)
		/// built at Unix time 1000 carries exp 1050.
		/// </summary>
		private static string Jwt( long expiresInSeconds )
		{
			string Part( string json ) => Convert.ToBase64String( Encoding.UTF8.GetBytes( json ) ).TrimEnd( '=' ).Replace( '+', '-' ).Replace( '/', '_' );
			long exp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + expiresInSeconds;
			return Part( "{\"alg\":\"HS256\",\"typ\":\"JWT\"}" ) + "." + Part( "{\"exp\":" + exp + "}" ) + ".c2ln";
		}

		[Fact]
		public void AccessTokenIsRefreshedWithinSixtySecondsOfExpiry()
		{
			var oauth = new CountingOAuthClient();
			oauth.Tokens.AddRange( new[] { Jwt( 50 ), Jwt( 3600 ) } );
			var callback = new AccessTokenCallback( oauth, new Credential { Key = "k", Secret = "s" } );

			var first = callback.GetOAuth2AccessToken();   // none held: fetched
			var second = callback.GetOAuth2AccessToken();  // 50 s left, inside the 60 s margin: fetched again
			var third = callback.GetOAuth2AccessToken();   // an hour left: kept

			// Two fetches for three calls: the 50-second token was replaced and the one-hour token
			// was reused.
			Assert.Equal( 2, oauth.Calls );
			Assert.NotEqual( first, second );
			Assert.Equal( second, third );
		}
	}
}
