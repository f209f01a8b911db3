/*
 * Holds one file name from the update manifest, relative to the server URL and to the local
 * folders it is downloaded and copied into.
 */
namespace AutoUpdate
{
    public class UpdateFile
    {
        string updateFileName=string.Empty;
        public UpdateFile(string strFileName)
        {
            updateFileName = strFileName;
        }
        /// <summary>
        /// 更新的文件名
        /// </summary>
        public string UpdateFileName
        {
            get
            {
                return updateFileName;
            }
            set
            {
                updateFileName = value;
            }
        }
    }
}
