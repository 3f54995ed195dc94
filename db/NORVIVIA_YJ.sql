-- NORVIVIA_YJ 物流库：入仓程序用到的表和列
CREATE TABLE [dbo].[LogInfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] datetime NULL,
    [description] nvarchar(max) NULL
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
    [IsExpressSingle] bit NULL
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
