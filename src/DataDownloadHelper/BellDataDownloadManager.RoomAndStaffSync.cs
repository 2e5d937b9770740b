/*
 * Builds arrays of Group records from database lookups and passes them to Cequs.Data, then sets
 * Cequs.Task flags that record whether any data was prepared. SyncRoom sends the rooms and then
 * the room types. SyncStaff sends either employee records or department records, depending on the
 * configured device manufacturer. Both methods first clear the shared logBuilder. They clear
 * Cequs.Task only on a one-click call, so a scheduled run keeps the task state built by earlier
 * steps.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZenrarenDatabaseEntityFunction;
using ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement;
using ZenrarenDatabaseEntityFunction.BLL.EmployeeManagement;
using ZenrarenSmartBellDeviceLibrary;

namespace NordaLio.DataDownloadHelper
{
    /// <summary>
    /// 门禁数据下载管理
    /// </summary>
    public partial class BellDataDownloadManager
    {
        /// <summary>
        /// 下载班级信息
        /// </summary>
        /// <param name="isAllTask">true表示定时任务调用，false表示一键下发调用</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SyncRoom(bool isAllTask = false)
        {
            // Empties the log buffer shared across this partial class, so text logged by an
            // earlier sync call does not carry into this one.
            logBuilder.Clear();

            // A scheduled run (isAllTask true) keeps the existing Cequs.Task state so several sync
            // steps can build on it, while a one-click call resets that state first.
            if (!isAllTask)
            {
                Cequs.Task.Clear();
            }

            //定义一个班级列表信息
            List<ZenrarenDatabaseEntityFunction.base_room_Info> list = null;
            list = new RoomInfoManager().GetRoomInfoModelList();
            Group[] groupList = null;
            Group group = null;
            int num = 0;

            //获取每个班级的具体信息，
            groupList = new Group[list.Count];
            group = null;
            num = 0;

            //循环遍历每个定义的班级信息
            foreach (var item in list)
            {
                group = new Group();
                // ID and Name both take D8, so each room group carries the same value in both
                // fields.
                group.ID = item.D8;
                group.Name = item.D8;

                //把班级信息戴入传入的班级列表中
                groupList[num] = group;
                num++;
            }
            //下载房间（对应班级）参数
            Cequs.Data.SetGroups(groupList);

            //定义一个类型列表信息
            List<ZenrarenDatabaseEntityFunction.base_room_type> roomTypeList = new RoomInfoManager().GetRoomTypeModelList();
            Group[] typeGroupList = null;

            //判断类型信息查看是否查询到类型信息
            if (roomTypeList != null)
            {
                typeGroupList = new Group[roomTypeList.Count];
                group = null;
                num = 0;

                foreach (var item in roomTypeList)
                {
                    group = new Group();
                    group.ID = item.ID;
                    group.Name = item.room_type;
                    typeGroupList[num] = group;
                    num++;
                }
            }
            //下载房间类型参数
            Cequs.Data.SetRoomTypes(typeGroupList);

            // The flag depends only on the room list, not on room types, so zero rooms with two
            // types still sets it to false.
            if (list != null && list.Count > 0)
            {
                Cequs.Task.bIF8DLRoomName = true;
            }
            else
            {
                Cequs.Task.bIF8DLRoomName = false;
            }
        }

        /// <summary>
        /// 下载教师信息
        /// </summary>
        /// <param name="isAllTask">true表示定时任务调用，false表示一键下发调用</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SyncStaff(bool isAllTask = false)
        {
            logBuilder.Clear();

            if (!isAllTask)
            {
                Cequs.Task.Clear();
            }

            Group[] groupList = null;
            Group group = null;
            int num = 0;

            //获取当前设备版本
            var sysVersion = ZenrarenSmartBellDeviceLibrary.StaticVariables.PublicVariables.ZENRARENBellDeviceManufacturer;

            // The manufacturer setting picks the data source: the 管理终端 value sends employees
            // (emp_no, emp_name), and any other value sends departments (ID, Post_name).
            if (sysVersion == ZENRARENBellDeviceManufacturerEnum.管理终端) 
            {
                //添加教师数据
                List<ZenrarenDatabaseEntityFunction.emp_staff_info> list = new EmployeeManager().GetEmployeeInfoModelList();

                //把获取到的人员列表信息转换到终端列表信息
                groupList = new Group[list.Count];
                group = null;
                num = 0;

                foreach (var item in list)
                {
                    group = new Group();
                    group.ID = item.emp_no;
                    group.Name = item.emp_name;
                    groupList[num] = group;
                    num++;
                }
            }
            else 
            {
                //定义一个基础类型列表信息
                List<ZenrarenDatabaseEntityFunction.base_department_info> baseTypeList = new ZenrarenDatabaseEntityFunction.BLL.BaseDataManagement.DepartmentManager().GetDepartmentModelList();

                // A null department list is replaced with an empty one, which yields a zero-length
                // array that is still sent and leaves the flag false.
                if (baseTypeList != null)
                {
                    // Only departments whose Emp_state equals "正常" are kept, and the array is
                    // sized after this filter, so it leaves no empty slots.
                    baseTypeList = baseTypeList.Where(o => o.Emp_state == "正常").ToList();
                }
                else
                {
                    baseTypeList = new List<ZenrarenDatabaseEntityFunction.base_department_info>();
                }

                groupList = new Group[baseTypeList.Count];
                group = null;
                num = 0;

                foreach (var item in baseTypeList)
                {
                    group = new Group();
                    group.ID = item.ID;
                    group.Name = item.Post_name;
                    groupList[num] = group;
                    num++;
                }
            }

            //下载教师类型
            Cequs.Data.SetITypes(groupList);

            // The flag is true only when at least one group was built, whichever branch produced
            // it.
            if (groupList == null || groupList.Length == 0)
            {
                Cequs.Task.bIF8DLJiShiType = false;
            }
            else
            {
                Cequs.Task.bIF8DLJiShiType = true;
            }
        }
    }
}
