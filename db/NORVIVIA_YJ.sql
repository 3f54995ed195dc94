-- NORVIVIA_YJ 物流库：入仓程序用到的表和列
CREATE TABLE [dbo].[LogInfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] datetime NULL,
    [description] nvarchar(max) NULL,
    [UserName] nvarchar(50) NULL
);

CREATE TABLE [dbo].[LogisticsOrder] (
    [Id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [CytMallId] bigint NULL,
    [MergeOrderIds] nvarchar(500) NULL,
    [MergeOrderIdInfos] nvarchar(500) NULL,
    [isauto] int NULL,
    [CreateDate] datetime NULL,
    [ThirdPlatformOrderNo] nvarchar(50) NULL,
    [ThirdPlatformId] int NULL,
    [Status] int NULL,
    [OrderForm] int NULL,
    [UserId] int NULL,
    [ShopId] int NULL,
    [GradeName] nvarchar(50) NULL,
    [StartDate] datetime NULL,
    [ContactName] nvarchar(50) NULL,
    [ContactTelePhone] nvarchar(50) NULL,
    [ContactAddress] nvarchar(500) NULL,
    [ReceiveName] nvarchar(200) NULL,
    [ReceiveTelePhone] nvarchar(50) NULL,
    [ReceiveRegionId] nvarchar(50) NULL,
    [ReceiveAddress] nvarchar(500) NULL,
    [UserIdAndFahuotype] nvarchar(200) NULL,
    [DistributorId] int NULL,
    [DistributorName] nvarchar(50) NULL,
    [DistributorTelePhone] nvarchar(50) NULL,
    [IsCollection] bit NULL,
    [CollectionMoney] decimal(18,2) NULL,
    [PayCollectionMoney] decimal(18,2) NULL,
    [WarhoursCode] int NULL,
    [PrintFileName] nvarchar(500) NULL,
    [Qitems] nvarchar(200) NULL,
    [OrderNum] nvarchar(100) NULL,
    [OrderSumPrice] decimal(18,2) NULL,
    [Goods_Qty] int NULL,
    [SupplierId] nvarchar(50) NULL,
    [RemindType] int NULL,
    [IsExpressSingle] bit NULL,
    [LogisticsNo] nvarchar(50) NULL,
    [CreateId] bigint NULL,
    [CreateName] nvarchar(50) NULL,
    [Remind] nvarchar(200) NULL,
    [RemindPrice] decimal(18,2) NULL,
    [RemindLogId] bigint NULL,
    [CarrierCompanyId] int NULL,
    [NeedingAttention] nvarchar(500) NULL,
    [LocalName] nvarchar(100) NULL,
    [WareHouseName] nvarchar(50) NULL,
    [RouteName] nvarchar(100) NULL,
    [GroupId] int NULL
);

-- 应用服务器 tbAddressMatchDis：收货地址匹配配送区域（地址中包含 AreaName）与业务员
CREATE TABLE [dbo].[DeliveryArea] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [AreaName] nvarchar(100) NULL,
    [WayID] int NULL,
    [AddressCode] nvarchar(50) NULL,
    [AdminID] int NULL,
    [WID] int NULL
);

CREATE TABLE [dbo].[Admin] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [RealName] nvarchar(50) NULL,
    [Mobile] nvarchar(50) NULL,
    [RoleId] int NULL
);

-- ===== 入仓服务（Util、LogisticsOrderBll、订单包）用到的表和列 =====
CREATE TABLE [dbo].[LogisticsOrder_List] (
    [LogisticsNo] nvarchar(50) NULL,
    [LogisticsNO_PKey] bigint NULL,
    [Status] int NULL,
    [CreateDate] datetime NULL
);

CREATE TABLE [dbo].[ThirdPlatform] (
    [Id] int NOT NULL PRIMARY KEY,
    [Name] nvarchar(50) NULL,
    [Address] nvarchar(300) NULL
);

CREATE TABLE [dbo].[UserThirdPlatform] (
    [UserId] int NULL,
    [ThirdPlatformId] int NULL
);

CREATE TABLE [dbo].[Warhours] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [WarhoursName] nvarchar(50) NULL
);

CREATE TABLE [dbo].[OrderGroup] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [uid] int NULL,
    [GradeName] nvarchar(50) NULL,
    [adminId] int NULL,
    [adminName] nvarchar(50) NULL,
    [fahuoer] nvarchar(50) NULL,
    [fahuoerTel] nvarchar(50) NULL,
    [fahuoCompany] nvarchar(100) NULL,
    [fahuoCompanyAddress] nvarchar(300) NULL,
    [fahuoArea] nvarchar(100) NULL,
    [info] nvarchar(200) NULL,
    [Company] nvarchar(100) NULL,
    [Address] nvarchar(300) NULL,
    [Attn] nvarchar(100) NULL,
    [Tel] nvarchar(50) NULL,
    [intGroupStatus] int NULL,
    [isPrint] int NULL,
    [CreateDate] datetime NULL
);

CREATE TABLE [dbo].[YdhInfo] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [ScanText] nvarchar(200) NULL,
    [CreateDate] datetime NULL
);

-- ===== 旧版主窗口（Main：扫描入仓、补单、自提扣费）用到的表 =====
CREATE TABLE [dbo].[WarhoursRecord] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [OrderId] bigint NULL,
    [DetailId] nvarchar(50) NULL,
    [UserId] int NULL,
    [WarhourType] int NULL,
    [CreateDate] datetime NULL
);

CREATE TABLE [dbo].[CaiWuRecord] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [UserId] int NULL,
    [LogisticsNo] nvarchar(50) NULL,
    [OperatorId] int NULL,
    [OperatorName] nvarchar(50) NULL,
    [Memo] nvarchar(200) NULL,
    [Type] int NULL,
    [ThirdPlatformOrderNo] nvarchar(50) NULL,
    [OrderId] bigint NULL,
    [Money] decimal(18,2) NULL,
    [Freight] decimal(18,2) NULL,
    [Reward] decimal(18,2) NULL,
    [PackageFee] decimal(18,2) NULL,
    [OrderSumPrice] decimal(18,2) NULL,
    [CreateDate] datetime NULL
);

CREATE TABLE [dbo].[Remind] (
    [Id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [IsLocal] nvarchar(10) NULL,
    [RemindType] nvarchar(20) NULL,
    [Symbol] nvarchar(10) NULL,
    [PriceRatio] decimal(18,2) NULL,
    [RemindNumber] decimal(18,2) NULL,
    [PriceRatioRemind] decimal(18,2) NULL
);

CREATE TABLE [dbo].[ZhongZhuanRecord] (
    [OrderId] bigint NULL,
    [CreateDate] datetime NULL
);
