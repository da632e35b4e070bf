/*
 * Packages a request to change an email account's password: the email, the old and new passwords
 * and a game id, plus protocol version 1, client SDK version "2.50" and an optional passthrough
 * value that this class assigns but does not declare. Both passwords are stored only as
 * Common.EncodeMD5 returns them, so the properties and ToString show the converted values. The
 * second constructor differs only by taking passthrough instead of leaving it null.
 */
using ProtoBuf;

using zenmetor.Telbeto;

namespace zenmetor.Telbeto
{
   public class UpdateEmailPasswordRequest:AbstractTelbetoMessage
   {
      #region constructors
      public UpdateEmailPasswordRequest (string email, string oldPassword, string newPassword, string gameId) {
         this.email = email;
         this.oldPassword = Common.EncodeMD5(oldPassword);
         this.newPassword = Common.EncodeMD5(newPassword);
         this.gameId = gameId;
         this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         this.passthrough = null;
      }
      public UpdateEmailPasswordRequest (string email, string oldPassword, string newPassword, string gameId, string passthrough) {
         this.email = email;
         this.oldPassword = Common.EncodeMD5(oldPassword);
         this.newPassword = Common.EncodeMD5(newPassword);
         this.gameId = gameId;
            this.protocolVersion = 1;
         this.clientSdkVersion = "2.50";
         this.passthrough = passthrough;
      }
      #endregion

      #region actual members
      public string email { get; set; }
      /// <summary>
      /// Setting oldPassword or newPassword directly bypasses Common.EncodeMD5, which only the
      /// constructors apply.
      /// </summary>
      public string oldPassword { get; set; }
      public string newPassword { get; set; }
      public string gameId { get; set; }


      public int protocolVersion { get; set; }
      public string clientSdkVersion { get; set; }
      // end actual members

      #endregion

      #region final stuff

      public override string ToString ()
      {
         string ret = "UpdateEmailPasswordRequest: " +
            "\n  email: " + email + "\n" +
            "  oldPassword: " + oldPassword + "\n" +
            "  newPassword: " + newPassword + "\n" +
            "  gameId: " + gameId + "\n" +
            "  protocolVersion: " + protocolVersion + "\n" +
            "  clientSdkVersion: " + clientSdkVersion + "\n" +
            "  passthrough: " + passthrough;

         return ret;
      }


      #endregion
   }
}
