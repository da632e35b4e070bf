/*
 * Packages a Facebook registration request: a login id, an access token, a client id and secret,
 * and a game id, plus protocol version 1, client SDK version "2.50" and an optional passthrough
 * value that this class assigns but does not declare. Unlike the email requests, no argument goes
 * through Common.EncodeMD5, so each string is stored as given. The two constructors differ only in
 * whether passthrough is supplied or left null.
 */
using ProtoBuf;

using zenmetor.Telbeto;

namespace zenmetor.Telbeto
{
   public class RegisterFacebookPlayerRequest:AbstractTelbetoMessage
   {
      #region constructors
      public RegisterFacebookPlayerRequest (string loginId, string accessToken, string clientId, string clientSecret, string gameId) {
         this.loginId = loginId;
         this.accessToken = accessToken;
         this.clientId = clientId;
         this.clientSecret = clientSecret;
         this.gameId = gameId;
         this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         // With passthrough left null here, ToString prints an empty value after its label.
         this.passthrough = null;
      }
      public RegisterFacebookPlayerRequest (string loginId, string accessToken, string clientId, string clientSecret, string gameId, string passthrough) {
         this.loginId = loginId;
         this.accessToken = accessToken;
         this.clientId = clientId;
         this.clientSecret = clientSecret;
         this.gameId = gameId;
            this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         this.passthrough = passthrough;
      }
      #endregion

      #region actual members
      public string loginId { get; set; }
      public string accessToken { get; set; }
      public string clientId { get; set; }
      public string clientSecret { get; set; }
      public string gameId { get; set; }


      public int protocolVersion { get; set; }
      public string clientSdkVersion { get; set; }
      // end actual members

      #endregion

      #region final stuff

      public override string ToString ()
      {
         // Concatenation turns protocolVersion into its decimal text and any null string into an
         // empty one, so a null field still yields its label line.
         string ret = "RegisterFacebookPlayerRequest: " +
            "\n  loginId: " + loginId + "\n" +
            "  accessToken: " + accessToken + "\n" +
            "  clientId: " + clientId + "\n" +
            "  clientSecret: " + clientSecret + "\n" +
            "  gameId: " + gameId + "\n" +
            "  protocolVersion: " + protocolVersion + "\n" +
            "  clientSdkVersion: " + clientSdkVersion + "\n" +
            "  passthrough: " + passthrough;

         return ret;
      }


      #endregion
   }
}
