/*
 * Loads the update manifest once, in the constructor, and exposes it read-only. It reads the
 * server's base URL from a local server file and downloads the manifest from that URL into the
 * executable's folder. It then parses the local copy for the application name, the version and the
 * list of files. The version string is split into four integers that Program.IsNeedUpdate
 * compares. Any failure along the way propagates out of the constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Net;
using System.Reflection;

namespace AutoUpdate
{
    /// <summary>
    /// 改类体保存着自动升级程序所使用到的所有资源
    /// 您可以藉此来调整本软件的运行和操作方式
    /// </summary>
    public class UpdateConfig
    {
        //这里是系统使用到的托管资源
        public static readonly string ServerConfigPath = Application.StartupPath + "\\ConnectINF.xml";
        public static readonly string ConfigFilePath = Application.StartupPath + "\\AutoUpdate.xml";//配置文件路径   

        //这一部分是配置文件中所要定义的字段
        #region 配置字段定义

        readonly string upDateServerURL = string.Empty;      //下载更新文件所发布的服务器虚拟目录         
        readonly string updateDate = string.Empty; //更新的日期       
        readonly string appName = string.Empty; //要自动升级的应用程序名        
        readonly string version = string.Empty;  //升级的版本         

        readonly int majorPart = 0; //主版本升级标识
        readonly int minorPart = 0; //次版本升级标识
        readonly int buildPart = 0; //编译版本升级标识
        readonly int privatePart = 0; //私有升级版本升级标识         
        readonly List<UpdateFile> updateFiles = new List<UpdateFile>(); //升级文件名列表

        #endregion

        //在构造器中将XML文件公需到内存中        
        public UpdateConfig()
        {
            #region 下载远程连接服务器地址文件
            XmlDocument xmlDocServer = new XmlDocument();
            xmlDocServer.Load(ServerConfigPath);
            // Picks the server entry whose AppName attribute equals a fixed name. If none matches,
            // the cast result is null and reading URL throws.
            XmlElement xmlEleServer = (XmlElement)xmlDocServer.SelectSingleNode("descendant::UpDateServer[@AppName='微美微信店面会员管理系统']");
            // File names are appended straight onto this URL, so it is expected to end with a
            // slash.
            upDateServerURL = xmlEleServer.GetAttribute("URL");

            WebClient wcServerInf;
            string appDirPath;
            try
            {
                wcServerInf = new WebClient();
                // The folder is derived by deleting the module file name from the assembly's full
                // path.
                appDirPath = Assembly.GetExecutingAssembly().Location.Replace(Assembly.GetExecutingAssembly().ManifestModule.Name, "");//取执行程序目录
                wcServerInf.DownloadFile(upDateServerURL + "AutoUpdate.xml", appDirPath + "AutoUpdate.xml");
            }
            catch (Exception e)
            {
                throw e;
            }
            #endregion

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the downloaded manifest are
            // not fetched.
            xmlDoc.XmlResolver = null;
            // Reads AutoUpdate.xml in the startup folder. This is the file just downloaded when
            // the assembly's folder and the startup folder coincide.
            xmlDoc.Load(ConfigFilePath);

            XmlElement xmlEle = (XmlElement)xmlDoc.SelectSingleNode("/AutoUpdater/UpdateInfo");

            // Without an UpdateInfo element these fields stay empty, and the version parse below
            // then throws.
            if (xmlEle != null)
            {
                updateDate = xmlEle.GetAttribute("UpdateDate");
                appName = xmlEle.GetAttribute("AppName");
                version = xmlEle.GetAttribute("Version");
            }
            //添加升级文件名
            XmlNode xmlNodeUP = xmlDoc.SelectSingleNode("/AutoUpdater/UpdateFile");

            if (xmlNodeUP != null)
            {
                XmlElement childXmlEle = null;

                //循环添加所有的需要升级的文件名
                foreach (XmlNode node in xmlNodeUP.SelectNodes("*"))
                {
                    childXmlEle = (XmlElement)node;
                    UpdateFile childUpFile = new UpdateFile(childXmlEle.GetAttribute("FileName"));
                    updateFiles.Add(childUpFile);
                    childXmlEle = null;
                }
            }

            string[] verNumbers = Version.Split(new char[] { '.' });
            majorPart = int.Parse(verNumbers[0]);
            minorPart = int.Parse(verNumbers[1]);
            buildPart = int.Parse(verNumbers[2]);
            privatePart = int.Parse(verNumbers[3]);
        }
        /// <summary>
        /// 更新的URL
        /// </summary>
        public string UpDateServerURL
        {
            get
            {
                return upDateServerURL;
            }
        }
        /// <summary>
        /// 更新日期
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate;
            }
        }
        /// <summary>
        /// 应用程序名称
        /// </summary>
        public string AppName
        {
            get
            {
                //判断传进来的参数是不是完整路径,不是的话用当前目录拼出完整名称

                if (appName.IndexOf("\\") > -1)
                {
                    return appName;
                }
                else
                {
                    return System.IO.Path.Combine(Application.StartupPath, appName);
                }

            }
        }
        /// <summary>
        /// 应用程序版本
        /// </summary>
        public string Version
        {
            get
            {
                return version;
            }
        }
        /// <summary>
        /// 主版本
        /// </summary>
        public int MajorPart
        {
            get
            {
                return majorPart;
            }
        }
        /// <summary>
        /// 次版本
        /// </summary>
        public int MinorPart
        {
            get
            {
                return minorPart;
            }
        }
        /// <summary>
        /// build版本
        /// </summary>
        public int BuildPart
        {
            get
            {
                return buildPart;
            }
        }

        /// <summary>
        /// Private版本
        /// </summary>
        public int PrivatePart
        {
            get
            {
                return privatePart;
            }
        }
        /// <summary>
        /// 要升级的文件集合
        /// </summary>
        public List<UpdateFile> UpdateFiles
        {
            get
            {
                return updateFiles;
            }
        }
    }
}
