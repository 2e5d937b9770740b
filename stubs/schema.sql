-- Tables of the shop database used by the data-layer stand-in (stubs/ZenrarenDatabaseEntityFunction ...).
-- Only the tables and columns that the called members use; names as the code names its entities.

CREATE TABLE IF NOT EXISTS sys_shop_reg_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Shop_Id VARCHAR(64) NULL,
    ShopId VARCHAR(64) NULL,
    v_enterprise_id VARCHAR(64) NULL,
    v_shop_no VARCHAR(64) NULL,
    v_shop_name VARCHAR(128) NULL,
    v_shop_address VARCHAR(255) NULL,
    v_shop_telphone VARCHAR(64) NULL,
    v_reg_code TEXT NULL,
    v_shop_status VARCHAR(16) NULL,
    v_boss_stats VARCHAR(16) NULL,
    i_cloud_flag INT NULL,
    v_response_date VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- t_create: first connection of the shop database (start of the trial).
CREATE TABLE IF NOT EXISTS sys_connection (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    t_create DATETIME NULL,
    v_db_version VARCHAR(32) NULL
) DEFAULT CHARSET = utf8mb4;

-- Stored constants of the data layer (v_key 'ServerAccount': the trial counter "days;yyyy-MM-dd HH:mm:ss").
CREATE TABLE IF NOT EXISTS sys_ef_constant (
    v_key VARCHAR(64) NOT NULL PRIMARY KEY,
    v_value VARCHAR(255) NULL
) DEFAULT CHARSET = utf8mb4;

-- Parameters by group: '25' bell settings (i_use_bzq, i_bzq_port, i_bzq_type), 'BOARDCAST' (uniondoorid),
-- 'FrontOffice' (receipt rows), 'Work' (v_row_clock_type, i_good_type_print per v_site_no),
-- 'Device' (i_enable_vending_machine, i_vending_machine_manufacturer, i_enable_face_device, i_vending_face_device).
CREATE TABLE IF NOT EXISTS sys_parameter_setting (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_group VARCHAR(64) NOT NULL DEFAULT '',
    v_key VARCHAR(128) NOT NULL,
    v_site_no VARCHAR(64) NOT NULL DEFAULT '',
    v_value VARCHAR(1024) NULL,
    UNIQUE KEY uq_parameter (v_group, v_key, v_site_no)
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS sys_system_log (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    t_create DATETIME NOT NULL,
    v_content TEXT NULL
) DEFAULT CHARSET = utf8mb4;

-- Web data-upload records.
CREATE TABLE IF NOT EXISTS web_sjscjl (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    t_create DATETIME NOT NULL,
    v_content TEXT NULL
) DEFAULT CHARSET = utf8mb4;

-- Stations: site number by MAC address (stored upper case without separators).
CREATE TABLE IF NOT EXISTS base_client_site (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_site_no VARCHAR(64) NOT NULL,
    v_mac VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_access_gate_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_device_no VARCHAR(64) NULL,
    v_name VARCHAR(128) NULL,
    v_ip_address VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- Bell devices (钟控机). v_id must be a number; v_bzq_type is the settings kind ('0', '1').
CREATE TABLE IF NOT EXISTS base_bzq_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_id VARCHAR(32) NULL,
    v_ip VARCHAR(64) NULL,
    v_ip_address VARCHAR(64) NULL,
    v_bzq_type VARCHAR(16) NULL,
    i_room_pk INT NULL,
    Bzqmac VARCHAR(64) NULL,
    fjbh VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- First-level bell menu groups.
CREATE TABLE IF NOT EXISTS base_bzq_parameter_setting (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_id VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL,
    `value` VARCHAR(255) NULL,
    i_sort INT NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_department_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ID VARCHAR(32) NULL,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL,
    Post_name VARCHAR(128) NULL,
    Emp_state VARCHAR(32) NULL
) DEFAULT CHARSET = utf8mb4;

-- i_classify: 0 service-item types, 1 goods types.
CREATE TABLE IF NOT EXISTS base_goods_type (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_id INT NULL,
    i_classify INT NOT NULL DEFAULT 0,
    i_sort INT NULL,
    s_type_name VARCHAR(128) NULL,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_goods_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_id INT NULL,
    i_type_id INT NULL,
    i_sort INT NULL,
    i_synchronous_bzq INT NOT NULL DEFAULT 0,
    s_goods_name VARCHAR(128) NULL
) DEFAULT CHARSET = utf8mb4;

-- Stock by goods id (base_goods_info.i_id).
CREATE TABLE IF NOT EXISTS base_goods_inventory (
    i_goods_id INT NOT NULL PRIMARY KEY,
    f_quantity DECIMAL(18, 4) NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

-- Service items; i_work_role is the queue rule (base_server_work_role.pk).
CREATE TABLE IF NOT EXISTS base_server_item_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_id INT NULL,
    i_type_id INT NULL,
    i_sort INT NULL,
    i_synchronous_bzq INT NOT NULL DEFAULT 0,
    i_work_role INT NULL,
    s_name VARCHAR(128) NULL,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL
) DEFAULT CHARSET = utf8mb4;

-- Staff-queue rules (排钟): i_roster_type 0 role order, 1 most commissions first, 2 fewest first.
CREATE TABLE IF NOT EXISTS base_server_work_role (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_nmae VARCHAR(128) NULL,
    i_roster_type INT NOT NULL DEFAULT 0,
    i_enable_clockin INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_server_work_user (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_role INT NOT NULL,
    i_staff INT NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- The day's queue of each rule (i_server_pk = rule pk): staff pks "1;2;3;" in build and current order.
CREATE TABLE IF NOT EXISTS base_server_work (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_server_pk INT NULL,
    v_server_name VARCHAR(128) NULL,
    v_staffno_list_old TEXT NULL,
    v_staffno_list_last TEXT NULL,
    t_create DATETIME NOT NULL
) DEFAULT CHARSET = utf8mb4;

-- Staff. i_gender 0 male, else female; i_serve_state: serving state (2, 4, 5 may take the next client;
-- only 5 when the rule verifies clock-in); NULL leaves the staff out of the status list.
CREATE TABLE IF NOT EXISTS emp_staff_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(64) NULL,
    emp_no VARCHAR(32) NULL,
    emp_name VARCHAR(64) NULL,
    dec_staff_no VARCHAR(32) NULL,
    key_staff_no VARCHAR(32) NULL,
    i_gender INT NOT NULL DEFAULT 0,
    i_status INT NOT NULL DEFAULT 0,
    i_serve_state INT NULL,
    i_type INT NOT NULL DEFAULT 0,
    i_service_time INT NULL,
    t_alone_time DATETIME NULL,
    b_pic_allow_flag TINYINT(1) NOT NULL DEFAULT 0,
    b_video_allow_flag TINYINT(1) NOT NULL DEFAULT 0,
    v_prestore_item_key VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- Commission records: one per service done (i_goods_pk = service item pk).
CREATE TABLE IF NOT EXISTS emp_commission_record (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_goods_pk INT NULL,
    i_staff_pk INT NULL,
    v_staff_no VARCHAR(32) NULL,
    v_staff_name VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_room_type (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ID VARCHAR(32) NULL,
    room_type VARCHAR(128) NULL,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_room_area (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_name VARCHAR(128) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_room_Info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_no VARCHAR(32) NULL,
    v_name VARCHAR(128) NULL,
    v_room_no VARCHAR(32) NULL,
    D8 VARCHAR(64) NULL,
    csh VARCHAR(64) NULL,
    i_czqy_pk INT NULL,
    i_status INT NOT NULL DEFAULT 0,
    Roomsubstatus VARCHAR(64) NULL,
    v_dd_no VARCHAR(64) NULL,
    v_bzq_ip VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- Hands (guest cards): the order they are on and their room area.
CREATE TABLE IF NOT EXISTS base_hand_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_no VARCHAR(32) NULL,
    v_dd_no VARCHAR(64) NULL,
    i_room_area_pk INT NULL
) DEFAULT CHARSET = utf8mb4;

-- The shop's company record printed on receipts.
CREATE TABLE IF NOT EXISTS sys_comp_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_company VARCHAR(128) NULL,
    v_company_address VARCHAR(255) NULL,
    v_company_tel VARCHAR(64) NULL
) DEFAULT CHARSET = utf8mb4;

-- Printers per goods type and room area.
CREATE TABLE IF NOT EXISTS base_goods_type_print (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_room_area_pk INT NOT NULL,
    i_goods_type_pk INT NOT NULL,
    i_is_print INT NULL,
    i_print_num INT NULL,
    i_print_type INT NULL,
    v_print_name VARCHAR(255) NULL
) DEFAULT CHARSET = utf8mb4;

-- Prestore (service and goods) items of the open bills: the staff serving (v_item_id) and the room.
CREATE TABLE IF NOT EXISTS bill_prestore_item (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_bills_no VARCHAR(64) NULL,
    v_item_id VARCHAR(32) NULL,
    v_item_name VARCHAR(128) NULL,
    v_room_no VARCHAR(32) NULL,
    i_room_pk INT NULL
) DEFAULT CHARSET = utf8mb4;

-- Printers: by object (hand, room or area pk), station number and use.
CREATE TABLE IF NOT EXISTS base_hand_type_parameter (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    i_object_pk INT NOT NULL,
    v_site_no VARCHAR(64) NOT NULL DEFAULT '',
    i_use INT NOT NULL,
    i_printer_type INT NULL,
    v_printer_name VARCHAR(255) NULL,
    i_printer_amount INT NULL,
    i_printer_selsect_page INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_hardware_equip_info (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_ip_address VARCHAR(64) NULL,
    v_application_type VARCHAR(16) NULL
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS base_user_account (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_name VARCHAR(64) NULL,
    i_default INT NOT NULL DEFAULT 0
) DEFAULT CHARSET = utf8mb4;

CREATE TABLE IF NOT EXISTS bill_order_data (
    pk INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    v_no VARCHAR(64) NULL,
    i_room_pk INT NULL,
    v_room_name VARCHAR(128) NULL,
    i_hand_pk INT NULL,
    v_hand_no VARCHAR(64) NULL,
    v_mark VARCHAR(255) NULL
) DEFAULT CHARSET = utf8mb4;
