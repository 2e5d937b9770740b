/*
 * Builds two-level group lists from the goods-management data and publishes them to the device
 * layer. SyncService does this for service items and SyncGood for goods: each sorts the types and
 * entries by i_sort, skips one reserved type name, and keeps only entries flagged for
 * synchronization. The result goes into Cequs.Config, and Cequs.TaskList flags are set to mark
 * whether there is anything to download. Both methods read and write the static logBuilder and
 * Cequs without creating them, so these must already be assigned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.GoodsManagement;
using ZenrarenSmartBellDeviceLibrary;
using static ZenrarenSmartBellDeviceLibrary.ZENRARENBellDeviceManager;

namespace NordaLio.DataDownloadHelper
{
    /// <summary>
    /// 智能门口机数据下发器
    /// </summary>
    public partial class BellDataDownloadManager
    {
        #region 成员变量
        private static List<Equ> equList;//设备类表，包含ip和硬件id

        private static List<TzxSmartBellDeviceLibrary.Equ> pendingEquList;
        
        /// <summary>
        /// Shared device configuration and task list; the sync methods leave their results here
        /// rather than returning them.
        /// </summary>
        public static Equs Cequs;
        
        private static IF8Config if8Config;
        
        private static List<base_bzq_parameter_setting> bzqParameterSettings;
        
        private static StringBuilder logBuilder;
        
        public static int TaskCount;
        
        private static Dictionary<string, string> alarmClockRecords;
        
        private static Dictionary<string, string> renewalAlarmClockRecords;//床头铃铛续费提醒的闹钟记录

        private static BellResetMsgDelegate bellResetMsgHandler;
        #endregion
        /// <summary>
        /// 批量更新
        /// </summary>
        public static void SyncService(bool isAllTask = false)
        {
            // logBuilder is static and shared, so each sync run discards the text left by the
            // previous one.
            logBuilder.Clear();
            // With isAllTask true the task list is not reset, so flags set earlier, for example by
            // SyncGood in the same run, stay in place beside the ones set below.
            if (!isAllTask)
            {
                Cequs.TaskList.Reset();
            }
            // GetTypeModelList is called with 0 here and with 1 in SyncGood; service items are
            // matched against the types returned for 0.
            List<base_goods_type> typeList = new GoodsManagement().GetTypeModelList(0);
            List<base_server_item_info> itemList = new GoodsManagement().GetServiceItemModelList();
            List<base_server_item_info> subItems = null;
            List<MainGroup> mainGroups = new List<MainGroup>();
            if (typeList != null && typeList.Count > 0)
            {
                // OrderBy is stable, so types with equal i_sort keep the order the query returned.
                typeList = typeList.OrderBy(t => t.i_sort).ToList();
            }
            if (itemList != null && itemList.Count > 0)
            {
                itemList = itemList.OrderBy(i => i.i_sort).ToList();
            }
            if (typeList != null && typeList.Count > 0)
            {
                MainGroup mainGroup = null;
                SubGroup subGroup = null;
                foreach (base_goods_type type in typeList)
                {
                    // One type name is left out by exact string comparison.
                    if (type.s_type_name != "STRING_11984")
                    {
                        mainGroup = new MainGroup();
                        mainGroup.Name = type.s_type_name;
                        mainGroup.Id = type.i_id;
                        mainGroup.SubGroups = new List<SubGroup>();
                        subItems = itemList.Where(i => i.i_type_id == type.i_id).ToList();
                        // The main group is added whenever its type has any items, even if every
                        // item is skipped below. A type with three items all flagged 0 still
                        // yields a main group with zero subgroups.
                        if (subItems != null && subItems.Count > 0)
                        {
                            foreach (base_server_item_info item in subItems)
                            {
                                // Only entries with i_synchronous_bzq equal to 1 are sent; 0 or
                                // any other value is skipped.
                                if (item.i_synchronous_bzq != 1)
                                {
                                    continue;
                                }
                                subGroup = new SubGroup();
                                subGroup.Id = item.i_id;
                                subGroup.Name = item.s_name;
                                mainGroup.SubGroups.Add(subGroup);
                            }
                            mainGroups.Add(mainGroup);
                        }
                    }
                }
            }
            // The list is assigned even when it is empty, which replaces whatever list the config
            // held before.
            Cequs.Config.IF8DlMoshis = mainGroups;
            // mainGroups is never null here, so only the count decides the flags. The main and sub
            // flags always get the same value.
            if (mainGroups != null && mainGroups.Count > 0)
            {
                Cequs.TaskList.bIF8DLMoShiMain = true;
                Cequs.TaskList.bIF8DLMoShiSub = true;
            }
            else
            {
                Cequs.TaskList.bIF8DLMoShiMain = false;
                Cequs.TaskList.bIF8DLMoShiSub = false;
            }
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        public static void SyncGood(bool isAllTask = false)
        {
            // Same preparation as in SyncService: the shared log is cleared, and the task list is
            // reset unless the caller is running all tasks.
            logBuilder.Clear();
            if (!isAllTask)
            {
                Cequs.TaskList.Reset();
            }
            List<base_goods_type> typeList = new GoodsManagement().GetTypeModelList(1);
            List<base_goods_info> goodsList = new GoodsManagement().GetGoodsModelList();
            List<base_goods_info> subGoods = null;
            if (typeList != null && typeList.Count > 0)
            {
                typeList = typeList.OrderBy(t => t.i_sort).ToList();
            }
            if (goodsList != null && goodsList.Count > 0)
            {
                goodsList = goodsList.OrderBy(g => g.i_sort).ToList();
            }
            List<MainGroup> mainGroups = new List<MainGroup>();
            if (typeList != null && typeList.Count > 0)
            {
                MainGroup mainGroup = null;
                SubGroup subGroup = null;
                foreach (base_goods_type type in typeList)
                {
                    // The reserved name here differs from the one skipped in SyncService.
                    if (type.s_type_name != "STRING_11996")
                    {
                        mainGroup = new MainGroup();
                        mainGroup.Name = type.s_type_name;
                        mainGroup.Id = type.i_id;
                        mainGroup.SubGroups = new List<SubGroup>();
                        subGoods = goodsList.Where(g => g.i_type_id == type.i_id).ToList();
                        // As with services, a type whose goods are all unflagged still adds an
                        // empty main group.
                        if (subGoods != null && subGoods.Count > 0)
                        {
                            foreach (base_goods_info goods in subGoods)
                            {
                                if (goods.i_synchronous_bzq != 1)
                                {
                                    continue;
                                }
                                subGroup = new SubGroup();
                                subGroup.Id = goods.i_id;
                                subGroup.Name = goods.s_goods_name;
                                mainGroup.SubGroups.Add(subGroup);
                            }
                            mainGroups.Add(mainGroup);
                        }
                    }
                }
            }
            // Goods go into IF8DlShangPins, a separate property from the service list, so both
            // lists can be held in the config at once.
            Cequs.Config.IF8DlShangPins = mainGroups;
            if (mainGroups != null && mainGroups.Count > 0)
            {
                Cequs.TaskList.bIF8DLShangPinMain = true;
                Cequs.TaskList.bIF8DLShangPinSub = true;
            }
            else
            {
                Cequs.TaskList.bIF8DLShangPinMain = false;
                Cequs.TaskList.bIF8DLShangPinSub = false;
            }
        }
    }
}
