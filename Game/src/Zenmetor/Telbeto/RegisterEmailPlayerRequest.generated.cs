/*
 * Packages an email registration request: a login id, email, password and game id, plus protocol
 * version 1, client SDK version "2.50" and an optional passthrough value, which this class assigns
 * but does not declare. Both constructors set every field the same way, but only the second takes
 * passthrough; the first leaves it null. ToString lists each field on its own line.
 */
using ProtoBuf;

using zenmetor.Telbeto;

namespace zenmetor.Telbeto
{
   public class RegisterEmailPlayerRequest:AbstractTelbetoMessage
   {
      #region constructors
      public RegisterEmailPlayerRequest (string loginId, string email, string password, string gameId) {
         this.loginId = loginId;
         this.email = email;
         // The constructors store the password only as returned by Common.EncodeMD5, not as the
         // caller gave it.
         this.password = Common.EncodeMD5(password);
         this.gameId = gameId;
         this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         this.passthrough = null;
      }
      public RegisterEmailPlayerRequest (string loginId, string email, string password, string gameId, string passthrough) {
         this.loginId = loginId;
         this.email = email;
         this.password = Common.EncodeMD5(password);
         this.gameId = gameId;
            this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         this.passthrough = passthrough;
      }
      #endregion

      #region actual members
      public string loginId { get; set; }
      public string email { get; set; }
      /// <summary>
      /// Assigning this property directly skips Common.EncodeMD5, which only the constructors
      /// apply.
      /// </summary>
      public string password { get; set; }
      public string gameId { get; set; }


      public int protocolVersion { get; set; }
      public string clientSdkVersion { get; set; }
      // end actual members

      #endregion

      #region final stuff

      public override string ToString ()
      {
         string ret = "RegisterEmailPlayerRequest: " +
            "\n  loginId: " + loginId + "\n" +
            "  email: " + email + "\n" +
            "  password: " + password + "\n" +
            "  gameId: " + gameId + "\n" +
            "  protocolVersion: " + protocolVersion + "\n" +
            "  clientSdkVersion: " + clientSdkVersion + "\n" +
            "  passthrough: " + passthrough;

         return ret;
      }


      #endregion
   }
}
