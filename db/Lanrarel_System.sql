-- Lanrarel_System 生产库：入仓程序用到的表和列
CREATE TABLE [dbo].[Afterprocess] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [orderid] int NULL,
    [uid] int NULL,
    [daBanNo] nvarchar(50) NULL,
    [Qitems] nvarchar(100) NULL,
    [size] nvarchar(50) NULL,
    [kuans] int NULL,
    [shuliang] int NULL,
    [price] decimal(18,2) NULL,
    [processlist] nvarchar(500) NULL,
    [allprocessflag] int NULL,
    [processflag] int NULL,
    [nowprocess] nvarchar(200) NULL,
    [isrequire] int NULL,
    [printcount] int NULL,
    [Remark] nvarchar(500) NULL,
    [MakePeople] nvarchar(50) NULL,
    [makedate] datetime NULL,
    [updatedate] datetime NULL
);

CREATE TABLE [dbo].[AfterprocessTime] (
    [AfterprocessId] int NULL,
    [UserCardID] nvarchar(50) NULL,
    [UserName] nvarchar(50) NULL,
    [CreateDate] datetime NULL,
    [ProcessName] nvarchar(100) NULL
);

CREATE TABLE [dbo].[AfterprocessSeq] (
    [OrderId] int NULL,
    [processflag] int NULL,
    [processname] nvarchar(100) NULL,
    [createdate] datetime NULL
);

CREATE TABLE [dbo].[receive_haogong] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderId] int NULL,
    [CreateDate] datetime NULL,
    [ManagerId] bigint NULL,
    [ManagerName] nvarchar(50) NULL,
    [AfterprocessId] int NULL,
    [UserCardID] nvarchar(50) NULL,
    [OkHaoGong] nvarchar(500) NULL,
    [OkDate] datetime NULL,
    [isallok] int NULL,
    [okprocessflag] nvarchar(200) NULL,
    [hjgcostprice] decimal(18,2) NULL,
    [memo] nvarchar(200) NULL
);

CREATE TABLE [dbo].[YinOrder] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cytmallid] bigint NULL,
    [uid] int NULL,
    [qid] int NULL,
    [flag] int NULL,
    [kuans] int NULL,
    [shuliang] int NULL,
    [DabanID] int NULL,
    [pinbantype] nvarchar(50) NULL,
    [payquestion] nvarchar(200) NULL,
    [UnusualStatus] nvarchar(50) NULL,
    [UnusualUser] nvarchar(50) NULL,
    [UnusualRemark] nvarchar(500) NULL,
    [createdate] datetime NULL,
    [RucangUser] nvarchar(50) NULL
);

CREATE TABLE [dbo].[Yinorder_Sorder] (
    [id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [banid] int NULL,
    [createdate] datetime NULL,
    [flag] int NULL
);

CREATE TABLE [dbo].[OrderFlag] (
    [flagid] int NOT NULL PRIMARY KEY,
    [title] nvarchar(50) NULL
);

CREATE TABLE [dbo].[DaBan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BanNo] nvarchar(50) NULL,
    [flag] int NULL,
    [mydate] datetime NULL
);

CREATE TABLE [dbo].[DzDaBan] (
    [banid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BanNo] nvarchar(50) NULL,
    [flag] int NULL,
    [CDate] datetime NULL
);

CREATE TABLE [dbo].[LunDaBan] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BanNo] nvarchar(50) NULL,
    [flag] int NULL,
    [mydate] datetime NULL
);

CREATE TABLE [dbo].[mpDaBan] (
    [banid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [BanNo] nvarchar(50) NULL,
    [flag] int NULL,
    [CDate] datetime NULL
);

CREATE TABLE [dbo].[DzDaBanTime] (
    [timeid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [gsid] int NULL,
    [banid] int NULL,
    [startime] datetime NULL,
    [stoptime] datetime NULL,
    [usedtime] int NULL
);

CREATE TABLE [dbo].[LunDaBanTime] (
    [timeid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [gsid] int NULL,
    [banid] int NULL,
    [startime] datetime NULL,
    [stoptime] datetime NULL,
    [usedtime] int NULL
);

CREATE TABLE [dbo].[mpdabanTime] (
    [timeid] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [gsid] int NULL,
    [banid] int NULL,
    [startime] datetime NULL,
    [stoptime] datetime NULL,
    [usedtime] int NULL
);

CREATE TABLE [dbo].[Management] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IDIMEI] nvarchar(50) NULL,
    [myname] nvarchar(50) NULL,
    [idno] nvarchar(50) NULL,
    [Enabled] int NULL
);

-- ===== 入仓服务（Util、LogisticsOrderBll）用到的表和列 =====
CREATE TABLE [dbo].[UserInfo] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserName] nvarchar(50) NULL,
    [Password] nvarchar(50) NULL,
    [RealName] nvarchar(50) NULL,
    [RoleId] int NULL,
    [intShop] int NULL,
    [SupplierCode] nvarchar(50) NULL,
    [Address] nvarchar(300) NULL
);

CREATE TABLE [dbo].[dabaninfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cytmallid] bigint NULL,
    [sorderid] bigint NULL,
    [banid] int NULL,
    [userid] bigint NULL,
    [username] nvarchar(50) NULL,
    [createdate] datetime NULL
);

CREATE TABLE [dbo].[dzdabaninfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [cytmallid] bigint NULL,
    [sorderid] bigint NULL,
    [banid] int NULL,
    [userid] bigint NULL,
    [username] nvarchar(50) NULL,
    [createdate] datetime NULL
);
