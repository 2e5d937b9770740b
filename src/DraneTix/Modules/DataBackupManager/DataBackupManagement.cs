/*
 * Uploads local database backups to OSS cloud storage and prunes old backup files on disk.
 * BackupDataToCloud is the entry point: when cloud backup is enabled it sends either a data file
 * or a script file down a separate upload path. Both paths build an object key of the form
 * enterpriseId/shopNo/folder/file, and ReportBackupRecord posts that key to the web API after a
 * successful upload. The script path also compares a local database version number with the one
 * stored in the cloud's VersionInfo.txt, then writes and uploads a bumped version. DeleteBakFile
 * and DeleteScripFile cap how many files stay in their backup folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZENRARENCommonFunction.Common;
using ZENRARENCommonFunction.Core;
using ZENRARENCommonFunction.Log;
using LogHelper = ZENRARENCommonFunction.Log.LogHelper;
using ZenrarenDatabaseEntityFunction.BLL.App;
using ZenrarenDatabaseEntityFunction.BLL.SystemManagement;
using ZenrarenDatabaseEntityFunction.Common;
using NordaLio.StaticVariables;
using ZenrarenScsyndataLibrary.RCSynData;

namespace DraneTix.Modules.DataBackupManager
{
    /// <summary>
    /// 数据库备份管理
    /// </summary>
    public  class DataBackupManagement
    {
        /// <summary>
        /// 备份数据到云
        /// </summary>
        public static void BackupDataToCloud(string dataFile, bool isData)
        {
            // Nothing is uploaded or reported unless this global switch is on, so callers may
            // invoke this method unconditionally.
            if (PublicVariables.IsNeedDataCloudBackup)
            {
                // isData picks the target folder and naming: true sends the file to db_LocalData
                // under a "Data_" name, false sends it to db_Scrip with its own name and version
                // tracking.
                if (isData)
                {
                    DataFileBackupWork(dataFile);
                }
                else
                {
                    ScripFileBackupWork(dataFile);
                }
            }

        }

        /// <summary>
        /// 脚本文件备份工作
        /// </summary>
        private static void ScripFileBackupWork(string dbPath)
        {
            var shopInfoModel = SoftShopManagement.Instance.GetShopInfoModel();
            if (shopInfoModel == null)
            {
                return;
            }
            // The method returns only when both ids are empty; if just one is present the upload
            // still runs with an empty path segment, e.g. "E1" and "" give "E1//db_Scrip/file".
            if (string.IsNullOrEmpty(shopInfoModel.v_enterprise_id) && string.IsNullOrEmpty(shopInfoModel.v_shop_no))
            {
                return;
            }

            string fileName = Path.GetFileName(dbPath);
            // Shop prefix shared by the backup file key and the VersionInfo.txt key, so both land
            // in the same cloud folder.
            string shopPath = shopInfoModel.v_enterprise_id + @"/" + shopInfoModel.v_shop_no + @"/";
            string folderName = "db_Scrip";
            string objectName = shopPath + folderName + @"/" + fileName;
            // Same key that is rebuilt as versionObjectName further down, so the version file read
            // here is the one overwritten after the upload.
            string versionInfoName = shopPath + "db_Scrip/VersionInfo.txt";

            //对比数据库版本号
            long localVersion = 1;
            var conn = StartupMangerment.GetConnDate();
            if (conn != null)
            {
                // long.TryParse writes 0 to localVersion when parsing fails, so an unparsable
                // stored version counts as 0 rather than the initial 1.
                long.TryParse(conn.v_db_version, out localVersion);
            }
            long cloudVersion = 1;
            // Reads the version file previously uploaded for this shop; a null result means no
            // cloud version is known yet.
            var cloundModel = OSSClientHelper.GetOSSDataBackModel(versionInfoName);
            if (cloundModel != null)
            {
                long.TryParse(cloundModel.CloudVersion, out cloudVersion);
            }
            else
            {
                // With no cloud version the two numbers are equal, so the comparison below lets
                // the upload proceed.
                cloudVersion = localVersion;
            }

            // Only a cloud version strictly ahead of the local one stops the upload: local 3 and
            // cloud 5 return here, while local 5 and cloud 5 upload and then move both to 6.
            if (localVersion < cloudVersion)
            {
                LogHelper.WriteInfoLog(typeof(DataBackupManagement), "云端：" + cloudVersion + " 本地：" + localVersion + " 不需要更新");
                return;
            }

            bool result = OSSClientHelper.UploadFileToOSS(dbPath, objectName);
            // The backup record is reported only when the upload succeeded.
            if (result)
            {
                ReportBackupRecord(shopInfoModel.v_enterprise_id, shopInfoModel.v_shop_no, objectName);
            }

            //更新数据库版本号
            if (conn != null)
            {
                // This bump runs whether or not the upload above succeeded, so the local version
                // advances by one on every pass that gets past the version check.
                conn.v_db_version = (localVersion + 1).ToString();
                StartupMangerment.UpdateConnMySql(conn);
            }

            //设置版本号
            try
            {
                // The local and cloud versions are both set to localVersion + 1, keeping them
                // equal, so the next run's comparison does not skip the upload.
                var backupModel = new DataBaseBackupModel()
                {
                    CleintVersion = @"V1",
                    CloudVersion = (localVersion + 1).ToString(),//后台最新版本
                    LastFileName = dbPath,
                    LastTime = DateTime.Now.ToString(),
                    LocalVersion = (localVersion + 1).ToString()//客户端最新版本
                };
                string txtContent = JsonConvert.SerializeObject(backupModel);
                // The version file is written inside the folder chosen by GetDbBackupPath for the
                // current software variant before it is uploaded.
                string path = Path.Combine(GetDbBackupPath(), "VersionInfo.txt");
                // append is false, so any previous VersionInfo.txt is overwritten rather than
                // added to.
                StreamWriter streamWriter = new StreamWriter(path, false, Encoding.Default);
                streamWriter.WriteLine(txtContent);
                streamWriter.Close();
                string versionObjectName = shopPath + folderName + "/VersionInfo.txt";
                // The upload result of the version file is ignored, and any exception in this
                // block is swallowed, so the method still reaches the success or failure log
                // below.
                OSSClientHelper.UploadFileToOSS(path, versionObjectName);
            }
            catch
            {
            }

            if (result)
            {
                LogHelper.WriteInfoLog(typeof(DataBackupManagement), "上传脚本备份文件到OSS成功");
            }
            else
            {
                LogHelper.WriteInfoLog(typeof(DataBackupManagement), "上传脚本备份文件到OSS失败");
            }
        }

        /// <summary>
        /// 数据文件备份工作
        /// </summary>
        private static void DataFileBackupWork(string dataFile)
        {
            var shopInfoModel = SoftShopManagement.Instance.GetShopInfoModel();
            if (shopInfoModel == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(shopInfoModel.v_enterprise_id) && string.IsNullOrEmpty(shopInfoModel.v_shop_no))
            {
                return;
            }

            string fileName = Path.GetFileName(dataFile);
            // Keeps only the text after the last underscore and prefixes "Data_": "shop_x.db"
            // becomes "Data_x.db"; with no underscore LastIndexOf gives -1, so "file.db" becomes
            // "Data_file.db".
            fileName = "Data_" + fileName.Substring(fileName.LastIndexOf("_") + 1);
            // Unlike scripts, data files go to db_LocalData with no version check, so each call
            // uploads.
            string objectName = shopInfoModel.v_enterprise_id + @"/" + shopInfoModel.v_shop_no + @"/" + "db_LocalData" + @"/" + fileName;

            bool result = OSSClientHelper.UploadFileToOSS(dataFile, objectName);
            // As with scripts, the report is sent only for a successful upload.
            if (result)
            {
                ReportBackupRecord(shopInfoModel.v_enterprise_id, shopInfoModel.v_shop_no, objectName);
            }
            // The outcome is only logged; callers get no return value.
            if (result)
            {
                LogHelper.WriteInfoLog(typeof(DataBackupManagement), "上传数据备份文件到OSS成功");
            }
            else
            {
                LogHelper.WriteInfoLog(typeof(DataBackupManagement), "上传数据备份文件到OSS失败");
            }
        }

        /// <summary>
        /// 获取备份路径
        /// </summary>
        /// <returns></returns>
        private static string GetDbBackupPath()
        {
            // The default folder db_MCOSSData is used for any software variant not listed in the
            // switch.
            string execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCOSSData");
            var softInfo = PublicVariables.VersionManage.CurrentSoftVersion;
            switch (softInfo)
            {
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCBoss207:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_BossOSSData");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCS207:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCOSSData");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCSMachine:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCMachineOSSData");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCTicket207:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCTicketOSSData");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.RCSChain:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_RChainOSSData");
                    break;
                case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.UniApp:
                    execPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCStore");
                    break;
            }
            return execPath;
        }

        /// <summary>
        /// 删除数据库备份文件
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> DeleteBakFile()
        {
            // Cleanup starts only after a ten second wait, and the returned task completes only
            // after that delay.
            await Task.Delay(10000);
            bool returnValue = false;
            try
            {
                // Combining with an empty last segment yields the OSS folder itself, which is the
                // path used when the current variant matches no case.
                string dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "");
                switch (PublicVariables.VersionManage.CurrentSoftVersion)
                {
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCBoss207:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_BossOSSData");
                        break;
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCS207:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCOSSData");
                        break;
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCSMachine:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCMachineOSSData");
                        break;
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.MCTicket207:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCTicketOSSData");
                        break;
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.RCSChain:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_RChainOSSData");
                        break;
                    case ZenrarenDatabaseEntityFunction.VersionManager.SoftVersionType.UniApp:
                        dbOssPath = Path.Combine(EfConstantHelper.GetDBPath(), "MemProData", "OSS", "db_MCStore");
                        break;
                }

                try
                {
                    // Directory.GetFiles throws if the folder does not exist; the inner catch
                    // swallows that and the method returns false.
                    var files = Directory.GetFiles(dbOssPath).ToList();
                    if (files == null || files.Count == 0)
                    {
                        LogHelper.WriteInfoLog(typeof(DataBackupManagement), "未找到当天备份文件：" + dbOssPath);
                        return returnValue;
                    }

                    // Files count as today's when the date in yyyyMMdd form appears anywhere in
                    // their full path.
                    string today = DateTime.Now.ToString("yyyyMMdd");
                    //当天备份文件固定5个
                    var todayFiles = files.OrderByDescending(p => p).Where(p => p.Contains(today)).ToList();
                    // Today's files are sorted in descending string order and the first five are
                    // kept: with eight matches, indexes 5, 6 and 7 are deleted.
                    if (todayFiles != null && todayFiles.Count > 5)
                    {
                        for (int i = 5; i < todayFiles.Count; i++)
                        {
                            if (File.Exists(todayFiles[i]))
                            {
                                File.Delete(todayFiles[i]);
                            }
                        }
                    }

                    // The folder is listed again because the previous step may have deleted files.
                    var backFiles = Directory.GetFiles(dbOssPath).ToList();
                    if (backFiles == null || backFiles.Count == 0)
                    {
                        LogHelper.WriteInfoLog(typeof(DataBackupManagement), "未找到备份文件：" + dbOssPath);
                        return returnValue;
                    }
                    backFiles = backFiles.OrderByDescending(p => p).ToList();

                    // Across all dates the first 30 files in descending string order are kept,
                    // e.g. 34 files lose indexes 30 to 33.
                    if (backFiles != null && backFiles.Count > 30)
                    {
                        for (int i = 30; i < backFiles.Count; i++)
                        {
                            if (File.Exists(backFiles[i]))
                            {
                                File.Delete(backFiles[i]);
                            }
                        }
                    }
                    // True means both pruning passes finished; an exception in either pass leaves
                    // it false through the empty catch.
                    returnValue = true;
                }
                catch
                { }
            }
            catch (Exception e)
            {
                // Reached only if building the path throws, since file errors are swallowed by the
                // inner catch.
                Console.WriteLine("删除备份文件异常：" + e.Message);
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// 删除OSS下载的数据文件
        /// </summary>
        /// <returns></returns>
        public static async Task<bool> DeleteScripFile()
        {
            bool returnValue = false;
            try
            {
                // Works on db_BackupData under the application base directory, not the OSS folder
                // used by DeleteBakFile and GetDbBackupPath.
                string dbBackPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db_BackupData");
                try
                {
                    var files = Directory.GetFiles(dbBackPath).ToList();
                    // An empty folder returns false, the same result as a failure.
                    if (files == null || files.Count == 0) return returnValue;

                    string today = DateTime.Now.ToString("yyyyMMdd");
                    var todayFiles = files.OrderByDescending(p => p).Where(p => p.Contains(today)).ToList();
                    // Same retention rule as DeleteBakFile: five files per day whose path contains
                    // today's date, then 30 files overall, both by descending string order.
                    if (todayFiles != null && todayFiles.Count > 5)
                    {
                        for (int i = 5; i < todayFiles.Count; i++)
                        {
                            if (File.Exists(todayFiles[i]))
                            {
                                File.Delete(todayFiles[i]);
                            }
                        }
                    }

                    var backFiles = Directory.GetFiles(dbBackPath).ToList();
                    if (backFiles == null || backFiles.Count == 0) return returnValue;
                    backFiles = backFiles.OrderByDescending(p => p).ToList();
                    if (backFiles != null && backFiles.Count > 30)
                    {
                        for (int i = 30; i < backFiles.Count; i++)
                        {
                            if (File.Exists(backFiles[i]))
                            {
                                File.Delete(backFiles[i]);
                            }
                        }
                    }
                    // Set before the short delay, so a successful run returns true once the delay
                    // completes.
                    returnValue = true;
                    await Task.Delay(10);
                }
                catch
                { }
                return returnValue;
            }
            catch (Exception e)
            {
                Console.WriteLine("删除脚本文件异常：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// 上报备份记录
        /// </summary>
        private static void ReportBackupRecord(string enterpriseId, string shopNo, string objectName)
        {
            // Body fields are the enterprise id, shop number, uploaded object key and an empty
            // remark.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("entId", enterpriseId);
            dic.Add("shopNo", shopNo);
            dic.Add("filePath", objectName);
            dic.Add("remark", "");

            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            // Quoted key/value pairs are written by hand; the comma is left out for the entry
            // whose key equals the last enumerated key, e.g.
            // {"entId":"E1","shopNo":"S1","filePath":"E1/S1/db_Scrip/f","remark":""}.
            foreach (var st in dic)
            {
                if (st.Key != dic.LastOrDefault().Key)
                {
                    builder.Append("\"" + st.Key + "\":\"" + st.Value + "\",");
                }
                else
                {
                    builder.Append("\"" + st.Key + "\":\"" + st.Value + "\"");
                }
            }
            builder.Append("}");

            Dictionary<string, string> headers = new Dictionary<string, string>();
            // A Version header with value V1 is sent along with the body.
            headers.Add("Version", "V1");

            try
            {
                string postData = builder.ToString();
                // The endpoint is built from the protocol and host held in WebSystemManager plus a
                // fixed API path.
                string url = string.Format("{0}://{1}/{2}", WebSystemManager.ZENRAREN_HTTP_API_PROTOCOL,
                    WebSystemManager.ZENRAREN_HTTP_API_ADDRESS, "api/DataBackup/AddBackupRecord");
                // An empty response skips parsing; the call result is not returned, so callers
                // cannot tell whether the record was accepted.
                string html = HttpHelper.PostDataGetHtml(url, postData, true, headers, 100);
                if (!string.IsNullOrEmpty(html))
                {
                    try
                    {
                        JObject obj = (JObject)JsonConvert.DeserializeObject(html);
                        // Only a code value of "200" logs success; any other code, a missing field
                        // or malformed JSON ends silently in the catch blocks.
                        if (obj != null && obj["code"].ToString() == "200")
                        {
                            Console.WriteLine("备份记录上报成功");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}
