/*
 * Blowfish-encrypts args[0] under key args[1], prints the result with Security.lastErrorOccured,
 * then decrypts it back.
 */
#:project src/Security.csproj
using VelnoDex;

string cipherText = Security.BlowfishEncrypt(args[0], args[1]);
Console.WriteLine(cipherText + Security.lastErrorOccured);
Console.WriteLine(Security.BlowfishDecrypt(cipherText, args[1]));
