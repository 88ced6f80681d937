using System.Security.Cryptography;
using System.Text;

public class md5functions
{
	//lowercase hex MD5 of the string's UTF-8 bytes, as the score server checks it
	public static string Md5Sum(string strToEncrypt) {
		return System.Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(strToEncrypt)));
	}
}
