/*
 * Round-trips text through AESEncrypt and AESDecrypt with the default key and with a given key,
 * expecting different cipher texts for the two keys, and an empty string rather than an exception
 * from a wrong key or non-Base64 input.
 */
using norreno;
using Xunit;

public class EncryptHelperTests
{
    [Fact]
    public void Encrypts_and_decrypts_with_default_and_given_key()
    {
        Assert.Equal("电表 0042", EncryptHelper.AESDecrypt(EncryptHelper.AESEncrypt("电表 0042")));
        string c = EncryptHelper.AESEncrypt("电表 0042", "0123456789abcdef");
        Assert.Equal("电表 0042", EncryptHelper.AESDecrypt(c, "0123456789abcdef"));
        Assert.NotEqual(EncryptHelper.AESEncrypt("电表 0042"), c);
    }

    [Fact]
    public void Decrypt_gives_empty_for_wrong_key_or_bad_text()
    {
        string c = EncryptHelper.AESEncrypt("电表 0042", "0123456789abcdef");
        Assert.Equal("", EncryptHelper.AESDecrypt(c, "fedcba9876543210"));
        Assert.Equal("", EncryptHelper.AESDecrypt("not base64!"));
    }
}
