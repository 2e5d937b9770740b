using System.Collections.Generic;
using System.Linq;
using ZENRARENCommonFunction.Log;
using NordaLio.DataContract;

namespace NordaLio.SiteManagment
{
    /// <summary>
    /// 特殊人员管理
    /// </summary>
    public class SiteMemberManager
    {
        /// <summary>
        /// Shared registry of locked members. Every method below locks on this list object before
        /// reading or changing it, so access from elsewhere needs the same lock to stay in step
        /// with them.
        /// </summary>
        public static List<SiteMemberModel> m_SiteMemberLists = new List<SiteMemberModel>();

        /// <summary>
        /// 锁定特殊人员
        /// </summary>
        /// <param name="siteMemberModel"></param>
        public static void LockMember(SiteMemberModel siteMemberModel)
        {
            string memberNo = siteMemberModel.MemberNo;
            string cardNo = siteMemberModel.MemberCardNo;
            lock (m_SiteMemberLists)
            {
                // An entry matches if either its member number or its card number equals the
                // incoming one. So a member returning with a new card, or a card now under another
                // member number, updates that one entry instead of adding a second.
                SiteMemberModel tSite = m_SiteMemberLists.FirstOrDefault(t => t.MemberNo == memberNo || t.MemberCardNo == cardNo);
                if (tSite != null)
                {
                    // The incoming fields are copied onto the stored entry rather than replacing
                    // it, so objects already returned by GetSiteMemberStatus see the new values.
                    tSite.MemberCardNo = siteMemberModel.MemberCardNo;
                    tSite.MemberNo = siteMemberModel.MemberNo;
                    tSite.LockSiteName = siteMemberModel.LockSiteName;
                    tSite.LockSiteNo = siteMemberModel.LockSiteNo;
                    tSite.SiteMemeberIP = siteMemberModel.SiteMemeberIP;
                    tSite.SiteMemeberMac = siteMemberModel.SiteMemeberMac;
                    tSite.SiteMemStatus = siteMemberModel.SiteMemStatus;
                }
                else
                    m_SiteMemberLists.Add(siteMemberModel);
                LogHelper.WriteInfoLog(typeof(SiteMemberManager), "锁定特殊人员：成员状态：" + siteMemberModel.SiteMemStatus.ToString() + " 成员卡号：" + siteMemberModel.MemberCardNo + " 成员编号：" + siteMemberModel.LockSiteNo + " 锁定设备IP：" + siteMemberModel.SiteMemeberIP);
            }
        }

        /// <summary>
        /// 根据Mac解除锁定特殊人员
        /// </summary>
        /// <param name="sitMac"></param>
        public static void UnLockMember(string sitMac)
        {
            lock (m_SiteMemberLists)
            {
                // Only the first entry with this MAC is removed. When none matches, nothing is
                // removed and nothing is logged.
                SiteMemberModel tSite = m_SiteMemberLists.FirstOrDefault(t => t.SiteMemeberMac == sitMac);
                if (tSite != null)
                {
                    m_SiteMemberLists.Remove(tSite);
                    LogHelper.WriteInfoLog(typeof(SiteMemberManager), "解除锁定特殊人员：成员状态：" + tSite.SiteMemStatus.ToString() + " 成员卡号：" + tSite.MemberCardNo + " 成员编号：" + tSite.LockSiteNo + " 锁定设备IP：" + tSite.SiteMemeberIP);
                }
            }
        }

        /// <summary>
        /// 获取特殊人员状态
        /// </summary>
        /// <returns></returns>
        public static SiteMemberModel GetSiteMemberStatus(string memNo)
        {
            lock (m_SiteMemberLists)
            {
                // The single argument is compared against both member number and card number. The
                // result is null when neither matches, and otherwise is the live stored entry
                // rather than a copy.
                return m_SiteMemberLists.FirstOrDefault(t => t.MemberNo == memNo || t.MemberCardNo == memNo);
            }
        }

        /// <summary>
        /// 检测已经锁定好的时间，如果没有就去掉
        /// </summary>
        /// <param name="list"></param>
        public static void CheckLockMemberTask(List<string> list)
        {
            // The list holds the MACs still sending heartbeats, and any stored entry whose MAC is
            // absent from it is dropped. For example, entries with MACs A and B and a list of {A}
            // leave only A.
            lock (m_SiteMemberLists)
            {
                //找出以前锁定的，但是心跳现在超时的进行去掉
                List<string> timeoutList = new List<string>();
                foreach (SiteMemberModel item in m_SiteMemberLists)
                {
                    string thisMsMac = item.SiteMemeberMac;
                    // A null or blank result counts as timed out, so an entry whose own MAC is
                    // blank is treated as timed out even if the list contains a blank string.
                    string heartbeatMac = list.FirstOrDefault(t => t == thisMsMac);
                    if (string.IsNullOrWhiteSpace(heartbeatMac))
                        timeoutList.Add(thisMsMac);
                }
                // Removal runs in a second pass because removing from m_SiteMemberLists inside the
                // first foreach would invalidate its enumerator and throw.
                foreach (var item in timeoutList)
                {
                    // Each pass removes at most one entry. If two entries share a MAC, that MAC is
                    // collected twice, and the two passes remove both.
                    SiteMemberModel tSite = m_SiteMemberLists.FirstOrDefault(t => t.SiteMemeberMac == item);
                    if (tSite != null)
                    {
                        LogHelper.WriteInfoLog(typeof(SiteMemberManager), "心跳超时解除锁定特殊人员：成员类型：" + tSite.SiteMemStatus.ToString() + " 成员卡号：" + tSite.MemberCardNo + " 成员编号：" + tSite.LockSiteNo + " 锁定设备IP：" + tSite.SiteMemeberIP);
                        m_SiteMemberLists.Remove(tSite);
                    }
                }
            }
        }
    }
}
