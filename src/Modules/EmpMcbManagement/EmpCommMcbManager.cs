/*
 * Starts two background jobs on thread-pool tasks, one through
 * EmpMcbManager.InitializeAddClockInfo and one through
 * InitializeEmpCommissionManager.LoeadEmpCommission. Each starter returns as soon as its task is
 * queued, and the two share no state or call order.
 */
using System;
using System.Threading.Tasks;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.ItemManagement;
using ZenrarenDatabaseEntityFunction.BLL.Login;

using TZXMCBussinessLibrary.Modules.EmployeeManagerMCB;

namespace NordaLio.Modules.EmpMcbManagement
{
    /// <summary>
    /// 服务员 和后台 
    /// 自动计算提成
    /// </summary>
    public class EmpCommMcbManager
    {
		#region 提示计时结算关闭
        /// <summary>
        /// 提示计时结算关闭
        /// </summary>
        public static void InitEmpAddClockThread()
        {
            try
            {
                // StartNew returns without waiting. The catch below only sees exceptions thrown
                // while the task is being created or queued. An exception inside the delegate
                // stays on the returned Task, and nothing here observes that Task.
                Task.Factory.StartNew(() =>
                {
                    //添加扣点
                    EmpMcbManager.InitializeAddClockInfo();
                });

            }
            catch (Exception ex)
            {
                Console.WriteLine("下发小时钟数据异常：" + ex.Message);
            }
        }
        #endregion


        #region 自动计算提成
        /// <summary>
        /// 自动计算提成
        /// </summary>
        public static void InitEmpCommission()
        {
            try
            {
                
                // The same pattern as InitEmpAddClockThread: the commission load runs on a
                // separate task, so its exceptions do not reach this catch.
                Task.Factory.StartNew(() =>
                {
                    //添加扣点
                    InitializeEmpCommissionManager.LoeadEmpCommission();
                });

            }
            catch (Exception ex)
            {
                Console.WriteLine("下发小时钟数据异常：" + ex.Message);
            }
        }
        #endregion



        #region 发送佣金提示信息
        public static void InitEmpCallBell()
        {
        }
        #endregion



        /// <summary>
        /// 构造
        /// </summary>
        public EmpCommMcbManager()
        {
        }
    }
}
