/*
 * Sets up the periodic work for timed billing. InitTimeThread first makes sure
 * PublicVariables.CurrentUser holds a user, falling back to the login default. It then creates
 * this class's two DispatcherTimers and asks several rule managers to register their own timers.
 * The 60-second timer runs the timeout check, but only when at least one hand type points at an
 * existing hand role. The 180-second timer runs the cycle billing step. The two timers share no
 * state besides the hand data they read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.ItemManagement;
using ZenrarenDatabaseEntityFunction.BLL.Login;
using TZXMCBussinessLibrary.Modules.EmployeeManagerMCB;
using TZXMCBussinessLibrary.Modules.ItemsManager;
using TZXMCBussinessLibrary.Modules.RulesManager;

using ZenrarenDatabaseEntityFunction.BLL.RoomManagement;
using ZENRARENCommonFunction.Log;
using TZXMCBussinessLibrary.Modules.StaticVariables;
using ZenrarenDatabaseEntityFunction.BLL.RentRoomManagement;
using TZXMCBussinessLibrary.Modules.RefreshCardManager;
using ZenrarenDatabaseEntityFunction.BLL.ExtendManagement;

using TZXMCBussinessLibrary.Modules.ZenrarenPayManager;
using System.Windows.Threading;


namespace NordaLio.Modules.ItemRulesManagement
{
    /// <summary>
    ///  计时计费
    /// </summary>
    public class ItemRulesManager
    {
        public static void InitTimeThread()
        {
            try
            {
                // The current user is filled in before any timer starts. An existing user is never
                // replaced. If GetDefultUserModel returns null, the user stays null and setup
                // carries on.
                if (PublicVariables.CurrentUser == null)
                {
                    ZenrarenDatabaseEntityFunction.base_user_account defaultUser = LoginManager.Instance.GetDefultUserModel();
                    if (defaultUser != null)
                    {
                        PublicVariables.CurrentUser = defaultUser;
                    }
                }

                // Each setup step has its own try, so a failure in one step does not stop the
                // later steps. The info log comes after the call, so it is written only when that
                // step did not throw.
                try
                {
                    TimeoutItemTimerThread();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "计时超时检测");
                }
                catch (Exception)
                {
                }
                try
                {

                    CalculateItemRentAmountTimerThread();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "计时计费");
                }
                catch (Exception)
                {
                }

                #region 房费定时运行
                // The remaining steps only call registration methods on other managers. Their
                // timers and intervals are set there, not in this class.
                try
                {
                    PaymentRuleManager.Instance.AddCalRoomMoneyTimer();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "房费定时运行");
                }
                catch (Exception)
                {
                }
                #endregion


                #region 自动锁房设置
                try
                {
                    PaymentRuleManager.Instance.AddDispatcherTimerRule();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "自动锁房设置");
                }
                catch (Exception)
                {
                }
                #endregion


                #region 自动转账-房台消费
                try
                {
                    HandConsumptionRuleManager.AddDispatcherTimerRule();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "自动转账-房台消费");
                }
                catch (Exception)
                {
                }
                #endregion


                #region 账户锁方设置
                try
                {
                    //账户锁方设置
                    ZenrarenPaymentManager.AddDispatcherTimerRule();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "账户锁方设置");
                }
                catch (Exception)
                {
                }
                #endregion

                #region 自动轮播服务员序列
                try
                {
                    //自动轮播服务员序列
                    DispatchSequenceManager.AddLoeadTimer();
                    LogHelper.WriteInfoLog(typeof(ItemRulesManager), "自动轮播服务员序列");
                }
                catch (Exception)
                {
                }
                #endregion

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// 构造
        /// </summary>
        public ItemRulesManager()
        {
        }


        /// <summary>
        /// 计时超时检测定时线程
        /// </summary>
        private static void TimeoutItemTimerThread()
        {
            // A DispatcherTimer raises Tick on the dispatcher of the thread that created it. The
            // check therefore runs on that thread, between the other work queued there.
            _timeoutItemDispatcherTimer = new DispatcherTimer();
            // 60 * 1000 ms gives one check per minute. The first tick comes one interval after
            // Start, not at once.
            _timeoutItemDispatcherTimer.Interval = TimeSpan.FromMilliseconds(60 * 1000);
            _timeoutItemDispatcherTimer.Tick += new EventHandler(_timeoutItemDispatcherTimer_Tick);
            _timeoutItemDispatcherTimer.Start();
        }

        /// <summary>
        /// 计时超时检测计时器
        /// </summary>
        private static DispatcherTimer _timeoutItemDispatcherTimer;

        /// <summary>
        /// 存在已配置级别的手牌类型时执行超时检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void _timeoutItemDispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Any exception ends this tick and is logged; the timer keeps going and tries again on
            // the next interval.
            try
            {
                List<ZenrarenDatabaseEntityFunction.base_hand_role> handRoles = HandManager.Instance.GetHandRolesList();
                // With no hand roles at all, no hand type can match a role, so the check is
                // skipped for this tick.
                if (handRoles == null || handRoles.Count == 0)
                {
                    return;
                }

                // The loop stops at the first hand type whose i_hand_role equals some role's pk.
                // For example, with role pks {1, 2} and hand types whose i_hand_role values are
                // {3, 2}, the first type matches nothing, the second matches, and the check runs.
                bool hasHandRole = false;
                foreach (ZenrarenDatabaseEntityFunction.base_hand_type handType in HandManager.Instance.GetHandTypeModelList())
                {
                    // A hand type with no i_hand_role value matches no role.
                    if (handRoles.Where(m => m.pk == handType.i_hand_role).FirstOrDefault() != null)
                    {
                        hasHandRole = true;
                        break;
                    }
                }
                if (!hasHandRole)
                {
                    return;
                }
                // The call is reached only after a match was found, and it is given a new empty
                // list.
                TimeoutItemManager.TimeoutItemAddGood(new List<ZenrarenDatabaseEntityFunction.base_hand_info>());
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(typeof(ItemRulesManager), "计时超时检测--", ex);
            }
        }


        /// <summary>
        /// 计算开房信息里流水的租房金额定时线程
        /// </summary>
        private static void CalculateItemRentAmountTimerThread()
        {
            _itemDatasTimeDispatcherTimer = new DispatcherTimer();
            // 180 * 1000 ms means the billing step runs every three minutes, also starting one
            // interval after Start.
            _itemDatasTimeDispatcherTimer.Interval = TimeSpan.FromMilliseconds(180 * 1000);
            _itemDatasTimeDispatcherTimer.Tick += new EventHandler(_itemDatasTimeDispatcherTimer_Tick);
            _itemDatasTimeDispatcherTimer.Start();
        }

        /// <summary>
        /// 计时器
        /// </summary>
        private static DispatcherTimer _itemDatasTimeDispatcherTimer;

        /// <summary>
        /// 定时器线程启动执行方法
        /// 定时计算入住流水的租用房金额
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void _itemDatasTimeDispatcherTimer_Tick(object sender ,EventArgs e)
        {
            try
            {
                // The result of this call is not kept. Any exception it throws ends this tick
                // through the catch below.
                HandManager.Instance.GetHandTypeModelList();

                var boolrerun = false;
                // A new empty list and false are passed on every tick, so each run gets the same
                // arguments.
                TimeoutItemManager.TicketsCycleAddGood(new List<ZenrarenDatabaseEntityFunction.base_hand_info>(), boolrerun);
            }
            catch(Exception ex)
            {
                // The exception is logged and the tick ends. The timer stays running and tries
                // again after the next interval.
                LogHelper.WriteErrorLog(typeof(ItemRulesManager), "计时计费--", ex);
            }
        }

    }
}
