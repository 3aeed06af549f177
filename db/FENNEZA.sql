-- FENNEZA back office schema: one table per FENNEZA.DAL class (plain SQL for SQL Server and SQLite).
create table UserList (
    User_ID nvarchar(50) not null primary key,
    User_Name nvarchar(50) null,
    User_Phone nvarchar(20) null,
    User_Email nvarchar(50) null,
    User_Pwd nvarchar(50) null,
    Check_Code nvarchar(10) null,
    User_TrueName nvarchar(50) null,
    User_Sex int null,
    User_Address nvarchar(200) null,
    User_Image nvarchar(100) null,
    User_Money int null,
    Created_Date datetime null,
    Login_Date datetime null
);
create table Transaction_records (
    TR_ID nvarchar(50) not null primary key,
    User_ID nvarchar(50) null,
    Tr_code nvarchar(50) null,
    Tr_Money decimal(18,2) null,
    Tr_State int null,
    TradeName nvarchar(100) null,
    TradeNo nvarchar(50) null,
    TradeStatus nvarchar(50) null,
    Created_Date datetime null,
    Update_Date datetime null,
    OrderNumber nvarchar(50) null
);
create table APP_Version (
    Ver_ID nvarchar(50) not null primary key,
    Version_Number nvarchar(50) null,
    APP_Type int null,
    DownLoad_Path nvarchar(200) null,
    Created_Date datetime null,
    NewVersion int null
);
create table Business_Type (
    B_TypeID nvarchar(50) not null primary key,
    B_TypeName nvarchar(50) null
);
create table Collection_List (
    Collection_ID nvarchar(50) not null primary key,
    CollectionBy nvarchar(50) null,
    CollectionType int null,
    CollectionTo nvarchar(50) null,
    Collection_Date datetime null
);
create table Comment_List (
    Comment_ID nvarchar(50) not null primary key,
    CommentBy nvarchar(50) null,
    Comment_Context nvarchar(500) null,
    ScoreValue decimal(18,2) null,
    Comment_Type int null,
    Comment_Date datetime null,
    CommentTo nvarchar(50) null,
    Reply_Context nvarchar(500) null,
    Reply_Date datetime null
);
create table FeedBack (
    FB_ID nvarchar(50) not null primary key,
    User_ID nvarchar(50) null,
    Context nvarchar(500) null,
    FB_Date datetime null
);
create table Goods_List (
    Goods_ID nvarchar(50) not null primary key,
    GT1_ID nvarchar(50) null,
    GT2_ID nvarchar(50) null,
    GT3_ID nvarchar(50) null,
    GT4_ID nvarchar(50) null,
    Goods_Name nvarchar(100) null,
    Goods_Image nvarchar(100) null,
    Goods_Description ntext null,
    Goods_Unit nvarchar(20) null
);
create table Goods_Type1 (
    GT1_ID nvarchar(50) not null primary key,
    GT1_Name nvarchar(50) null,
    B_TypeID nvarchar(50) null
);
create table Goods_Type2 (
    GT2_ID nvarchar(50) not null primary key,
    GT2_Name nvarchar(50) null,
    GT1_ID nvarchar(50) null
);
create table Order_List (
    Order_ID nvarchar(50) not null primary key,
    Buyer nvarchar(50) null,
    Vendor_ID nvarchar(50) null,
    Order_Code nvarchar(50) null,
    Created_Date datetime null,
    Delivery_Type int null,
    Delivery_Name nvarchar(50) null,
    Delivery_Phone nvarchar(20) null,
    Delivery_Address nvarchar(200) null,
    Receive_PreReceiveDateTimeFrom datetime null,
    Receive_PreReceiveDateTimeTo datetime null,
    Vender_GetGoodsDateFrom datetime null,
    Vender_GetGoodsDateTo datetime null,
    Pay_Type int null,
    Pay_Status int null,
    Order_Status int null,
    Goods_Money decimal(18,2) null,
    Delivery_Money decimal(18,2) null,
    Pay_Date datetime null,
    Receive_Date datetime null,
    Closed_Date datetime null
);
create table Vendor_Protocol (
    Ptl_ID nvarchar(50) not null primary key,
    Context ntext null,
    Updated_Date datetime null
);

-- Bratavan.Permission: operators, menu nodes, roles (plain SQL for SQL Server and SQLite).
create table account_userlist (UserID nvarchar(50) not null primary key, UserName nvarchar(50) null, UserPwd nvarchar(50) null, TrueName nvarchar(50) null, Sex nvarchar(10) null, Phone nvarchar(20) null, Email nvarchar(100) null, UserType int null);
create table account_nodeslist (NodeID nvarchar(50) not null primary key, Text nvarchar(50) null, ParentID nvarchar(50) null, OrderID int null, Url nvarchar(200) null, Target nvarchar(50) null);
create table account_roles (RoleID nvarchar(50) not null primary key, RoleName nvarchar(50) null, Description nvarchar(200) null);
create table account_userroles (UserID nvarchar(50) not null, RoleID nvarchar(50) not null, primary key (UserID, RoleID));
create table account_rolenodes (RoleID nvarchar(50) not null, NodeID nvarchar(50) not null, primary key (RoleID, NodeID));
insert into account_userlist (UserID, UserName, UserPwd, TrueName, Sex, Phone, Email, UserType) values ('00000000-0000-0000-0000-0000000000a0', 'admin', 'admin', '系统管理员', '男', '13800000000', 'admin@fenneza.com', 1);
insert into account_roles (RoleID, RoleName, Description) values ('00000000-0000-0000-0000-0000000000a1', '超级管理员', '拥有全部菜单');
insert into account_userroles (UserID, RoleID) values ('00000000-0000-0000-0000-0000000000a0', '00000000-0000-0000-0000-0000000000a1');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('1', '系统管理', '', 1, '', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('101', '操作员管理', '1', 101, '/Accounts/User/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('102', '新增操作员', '1', 102, '/Accounts/User/add.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('103', '角色管理', '1', 103, '/Accounts/Role/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('104', '个人资料', '1', 104, '/Accounts/User/ShowSelf.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('105', '修改密码', '1', 105, '/Accounts/User/ChangePwd.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('2', '商品管理', '', 2, '', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('201', '业务类型', '2', 201, '/BusinessType/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('202', '商品一级分类', '2', 202, '/GoodsType1/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('203', '商品二级分类', '2', 203, '/GoodsType2/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('204', '商品', '2', 204, '/Goods/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('3', '业务数据', '', 3, '', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('301', 'APP用户', '3', 301, '/User/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('302', '收藏', '3', 302, '/CollectionList/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('303', '评论', '3', 303, '/Comment/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('304', '意见反馈', '3', 304, '/FeedBack/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('305', '订单', '3', 305, '/Order/list.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('4', '其他设置', '', 4, '', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('401', 'APP版本', '4', 401, '/Others/APP/APPVersionList.aspx', '');
insert into account_nodeslist (NodeID, Text, ParentID, OrderID, Url, Target) values ('402', '厂商协议', '4', 402, '/Others/Vendor/EditVendorProtocol.aspx', '');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '1');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '101');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '102');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '103');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '104');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '105');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '2');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '201');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '202');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '203');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '204');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '3');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '301');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '302');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '303');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '304');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '305');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '4');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '401');
insert into account_rolenodes (RoleID, NodeID) values ('00000000-0000-0000-0000-0000000000a1', '402');
