//// <summary> Delegates used by the BasicApi component. </summary>

namespace GooglePlayGames.BasicApi
{
    using GooglePlayGames.BasicApi.Multiplayer;

    /// <summary>
    /// EncryptionKey providers must provide an implementation of this function
    /// for encrypting and decrypting GPG data. The first parameter is true if
    /// encrypting, and false if decrypting. The output of the encrypter function
    /// when decrypting will be passed to the initializeCallback specified in the
    /// constructor to PlayGamesPlatform.
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);

    /// <summary>
    /// Delegate used to implement the callback for the system sending an invitation.
    /// </summary>
    /// <param name="invitation">Invitation.</param>
    /// <param name="shouldAutoAccept">If set to <c>true</c> should auto accept.</param>
    public delegate void InvitationReceivedDelegate(
            Invitation invitation,
            bool shouldAutoAccept);
}
