// 替身（stand-in）：代替 CA 加密锁（USB key 设备）的 COM 组件 CryptoKitLib.CryptoAgent，此处无该设备。
// 只有 KeyFile 指向的密钥文件（如 testkey.xml）存在时才算插着锁；哈希与签名用 .NET 自带的加密库真实计算。
// 证书内容 = RSA 公钥 XML（RSA.ToXmlString(false)）的 UTF-8 字节的 Base64。
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace CryptoKitLib
{
    public class CryptoAgent
    {
        private const string NoKey = "未检测到加密锁！";

        /// <summary>密钥文件的路径（UsbKeyBLL 按 App.config 的 UsbKeyFile 设置）；文件不存在即为未插锁</summary>
        public static string KeyFile { get; set; }

        /// <summary>文件内容的 SHA-256，十六进制大写</summary>
        public string CalculateFileHash(string path)
        {
            return Hash(File.ReadAllBytes(path));
        }

        /// <summary>字符串 UTF-8 字节的 SHA-256，十六进制大写</summary>
        public string CalculateDataHash(string data)
        {
            return Hash(Encoding.UTF8.GetBytes(data ?? ""));
        }

        /// <summary>签名证书内容；未插锁返回 ""</summary>
        public string GetSignCert()
        {
            XmlDocument key = OpenKey();
            if (key == null) return "";
            using (RSACryptoServiceProvider rsa = LoadRsa(key))
            {
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(rsa.ToXmlString(false)));
            }
        }

        /// <summary>加密证书内容（测试锁只有一对密钥，与签名证书相同）；未插锁返回 ""</summary>
        public string GetEncryptCert()
        {
            return GetSignCert();
        }

        /// <summary>证书序列号（操作员号）；未插锁返回 ""</summary>
        public string GetCertSerial()
        {
            return ReadItem("certsn");
        }

        /// <summary>证书所属单位名称；未插锁返回 ""</summary>
        public string GetCertUnitName()
        {
            return ReadItem("unitname");
        }

        /// <summary>是否为旧的江苏CA锁</summary>
        public bool IsOldJscaKey()
        {
            return ReadItem("oldjsca") == "true";
        }

        /// <summary>用锁内私钥对文件签名（SHA-256, PKCS#1 v1.5），返回 Base64；未插锁抛出异常</summary>
        public string SignFile(string path)
        {
            XmlDocument key = OpenKey();
            if (key == null) throw new Exception(NoKey);
            using (RSACryptoServiceProvider rsa = LoadRsa(key))
            {
                byte[] sign = rsa.SignData(File.ReadAllBytes(path), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                return Convert.ToBase64String(sign);
            }
        }

        /// <summary>修改锁的密码，写回密钥文件；未插锁或原密码错误时抛出异常</summary>
        public void ChangePassword(string oldPwd, string newPwd)
        {
            XmlDocument key = OpenKey();
            if (key == null) throw new Exception(NoKey);
            XmlElement pwd = key.DocumentElement["password"];
            if (pwd.InnerText != oldPwd) throw new Exception("原密码错误！");
            if (string.IsNullOrEmpty(newPwd)) throw new Exception("新密码不能为空！");
            pwd.InnerText = newPwd;
            key.Save(KeyFile);
        }

        private static XmlDocument OpenKey()
        {
            if (string.IsNullOrEmpty(KeyFile) || !File.Exists(KeyFile)) return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(KeyFile);
            return doc;
        }

        private static string ReadItem(string name)
        {
            XmlDocument key = OpenKey();
            return key == null ? "" : key.DocumentElement[name].InnerText.Trim();
        }

        private static RSACryptoServiceProvider LoadRsa(XmlDocument key)
        {
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key.DocumentElement["RSAKeyValue"].OuterXml);
            return rsa;
        }

        private static string Hash(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "");
            }
        }
    }
}
