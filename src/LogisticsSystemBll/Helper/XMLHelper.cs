/*
 * Writes one key and value into the running program's appSettings and makes later reads return the
 * new value. A single shared instance locks on itself, so writes within one process happen one at
 * a time. Each write loads the config file, creates the appSettings section or the add element if
 * it is missing, saves the file, and then drops the cached section.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace LogisticsSystemBll.Helper
{
    /// <summary>
    /// 写程序配置文件（appSettings）
    /// </summary>
    public class XMLHelper
    {
        private static readonly XMLHelper instance = new XMLHelper();

        public static XMLHelper getInstance
        {
            get { return instance; }
        }

        /// <summary>
        /// 写入 appSettings 的键值并刷新，之后 ConfigurationManager.AppSettings 读到新值
        /// </summary>
        public void WriteNode(string key, string value)
        {
            lock (instance)
            {
                string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                XmlElement settings = (XmlElement)doc.SelectSingleNode("/configuration/appSettings");
                if (settings == null)
                    settings = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("appSettings"));
                XmlElement node = null;
                // If a key appears more than once, only the last matching element gets the new
                // value.
                foreach (XmlElement add in settings.GetElementsByTagName("add"))
                    if (add.GetAttribute("key") == key)
                        node = add;
                if (node == null)
                {
                    node = (XmlElement)settings.AppendChild(doc.CreateElement("add"));
                    node.SetAttribute("key", key);
                }
                node.SetAttribute("value", value);
                doc.Save(file);
                ConfigurationManager.RefreshSection("appSettings");
                // Mono 的 RefreshSection 不重新读取文件：清掉其缓存的配置，下次读取时重新加载
                object configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
                FieldInfo cfg = configSystem?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
                if (cfg != null)
                    cfg.SetValue(configSystem, null);
            }
        }
    }
}
