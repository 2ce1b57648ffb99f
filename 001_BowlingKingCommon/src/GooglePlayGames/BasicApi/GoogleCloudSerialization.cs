namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Defines a function that can encrypt or decrypt an array of bytes.  The first param
    /// should be true to encrypt and false to decrypt.  Return value is the result of the
    /// operation.
    /// </summary>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
