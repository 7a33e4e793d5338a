/*
 * Wraps CryptoAgent calls for certificate lookup, file signing and password change. Methods that
 * do not receive an agent build a fresh one through OpenAgent, which first points the static
 * CryptoAgent.KeyFile at the configured key file, so the setting is reapplied on each such call.
 * Signing takes an agent from GetSignSC, reads its certificate with GetSignCertContent, then
 * passes both to GetFileSignature.
 */
using System;
using System.Configuration;
using System.IO;
using CryptoKitLib;

namespace ZBTools.BLL
{
    /// <summary>
    /// 加密锁（CA USB key）的操作，经 CryptoKitLib.CryptoAgent。
    /// hWnd 是调用窗口的句柄，keyType 是锁的类型（目前只有一种锁，取 0）。
    /// </summary>
    public static class UsbKeyBLL
    {
        /// <summary>
        /// 取加密锁对象。App.config 的 UsbKeyFile 指明锁的密钥文件（相对路径相对于程序目录）；
        /// 没有该设置时保留 CryptoAgent.KeyFile 原值。
        /// </summary>
        private static CryptoAgent OpenAgent()
        {
            string strKeyFile = ConfigurationManager.AppSettings["UsbKeyFile"];
            // Path.Combine returns strKeyFile unchanged when it is already absolute, so both
            // absolute and relative settings work; an empty value yields the program folder
            // itself.
            if (strKeyFile != null) CryptoAgent.KeyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strKeyFile);
            return new CryptoAgent();
        }

        /// <summary>
        /// 证书序列号（加密锁号）；未插锁返回 ""
        /// </summary>
        public static string GetSelCertOperNo(int keyType)
        {
            return OpenAgent().GetCertSerial();
        }

        /// <summary>
        /// 签名用的加密锁对象；未插锁抛出异常
        /// </summary>
        public static CryptoAgent GetSignSC(long hWnd)
        {
            CryptoAgent agent = OpenAgent();
            // An empty signing certificate is read as no key inserted, so signing stops here
            // rather than at SignFile.
            if (string.IsNullOrEmpty(agent.GetSignCert())) throw new Exception("未检测到加密锁！");
            return agent;
        }

        /// <summary>
        /// 签名证书内容
        /// </summary>
        public static string GetSignCertContent(CryptoAgent agent)
        {
            return agent.GetSignCert();
        }

        /// <summary>
        /// 加密用的加密锁对象；未插锁时其证书内容为 ""
        /// </summary>
        public static CryptoAgent GetEnCryptSC(long hWnd)
        {
            return OpenAgent();
        }

        /// <summary>
        /// 加密证书内容；未插锁返回 ""
        /// </summary>
        public static string GetEnCryptCertContent(CryptoAgent agent)
        {
            return agent.GetEncryptCert();
        }

        /// <summary>
        /// 证书所属单位名称；未插锁返回 ""
        /// </summary>
        public static string GetCertUnitName(int keyType, long hWnd)
        {
            return OpenAgent().GetCertUnitName();
        }

        /// <summary>
        /// 用签名证书对文件签名，返回 Base64 签名；证书为空或未插锁时抛出异常
        /// </summary>
        public static string GetFileSignature(string strFilePath, CryptoAgent agent, string strSignCert)
        {
            // Only the emptiness of strSignCert is checked; the signature itself comes from the
            // agent.
            if (string.IsNullOrEmpty(strSignCert)) throw new Exception("签名证书为空！");
            return agent.SignFile(strFilePath);
        }

        /// <summary>
        /// 当前锁是否为旧的江苏CA锁；未插锁返回 false
        /// </summary>
        public static bool ValidJscaUsbKey(long hWnd)
        {
            return OpenAgent().IsOldJscaKey();
        }

        /// <summary>
        /// 修改加密锁密码；成功返回 ""，否则返回错误信息
        /// </summary>
        public static string ChangePassword(string strOldPwd, string strNewPwd)
        {
            // Any exception from the agent becomes its message string, so callers test for an
            // empty result instead of catching.
            try
            {
                OpenAgent().ChangePassword(strOldPwd, strNewPwd);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
