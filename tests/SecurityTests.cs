/*
 * These tests check that Blowfish, the keyless MaxBlox methods and Rijndael each round-trip a
 * string. They also check that a failure returns "" and leaves a message in lastError.
 */
using VelnoDex;
using Xunit;

public class SecurityTests
{
	/// <summary>
	/// The umlaut and ß give multi-byte UTF-8 characters, so a round trip also tests encoding.
	/// </summary>
	const string Text = "Grüße, Welt 42";
	const string Key = "my secret key";

	[Fact]
	public void BlowfishRoundTrip()
	{
		string cipherText = Security.BlowfishEncrypt(Text, Key);
		Assert.NotEqual(Text, cipherText);
		Assert.Equal(Text, Security.BlowfishDecrypt(cipherText, Key));
	}

	[Fact]
	public void MaxBloxRoundTrip()
	{
		string cipherText = Security.MaxBloxEncrypt(Text);
		Assert.NotEqual(Text, cipherText);
		Assert.Equal(Text, Security.MaxBloxDecrypt(cipherText));
	}

	[Fact]
	public void RijndaelRoundTrip()
	{
		Security security = new Security();
		string cipherText = security.RijndaelEncrypt(Text, Key);
		Assert.NotEqual(Text, cipherText);
		Assert.Equal(Text, security.RijndaelDecrypt(cipherText, Key));
	}

	[Fact]
	public void FailureReturnsEmptyAndKeepsMessage()
	{
		Security security = new Security();
		// "abc" is shorter than Blowfish's four-byte minimum key.
		Assert.Equal("", Security.BlowfishEncrypt(Text, "abc"));
		Assert.NotEqual("", security.lastError);
		Assert.Equal("", security.RijndaelDecrypt(security.RijndaelEncrypt(Text, Key), "other key"));
		Assert.NotEqual("", security.lastError);
		// A blank plaintext with a valid key is expected to give "" while lastError stays empty.
		Assert.Equal("", Security.BlowfishEncrypt("  ", Key));
		Assert.Equal("", security.lastError);
	}
}
