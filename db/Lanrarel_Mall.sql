-- Lanrarel_Mall 商城库：入仓程序用到的表和列
CREATE TABLE [dbo].[Himall_Orders] (
    [Id] bigint NOT NULL PRIMARY KEY,
    [MergeOrderIds] nvarchar(500) NULL,
    [DeliveryMemo] nvarchar(max) NULL,
    [RemindType] int NULL,
    [UserId] int NULL,
    [ShopId] int NULL,
    [GradeName] nvarchar(50) NULL,
    [ReceName] nvarchar(50) NULL,
    [Company] nvarchar(100) NULL,
    [UserTel] nvarchar(50) NULL,
    [Address] nvarchar(500) NULL,
    [QitemTitle] nvarchar(200) NULL,
    [PrintFileName] nvarchar(500) NULL,
    [StartDate] datetime NULL,
    [Price] decimal(18,2) NULL,
    [IsCollect] bit NULL,
    [CollectionMoney] decimal(18,2) NULL,
    [ExpressCompanyName] nvarchar(50) NULL,
    [hexuanOid] int NULL,
    [OrderStatus] int NULL,
    [Newprice] decimal(18,2) NULL,
    [OnlinePaymentDiscounts] decimal(18,2) NULL,
    [Ispay] bit NULL,
    [QitemCode] nvarchar(20) NULL,
    [CountAndItem] nvarchar(100) NULL,
    [Hjg] nvarchar(500) NULL,
    [Remind] nvarchar(200) NULL,
    [RemindPrice] decimal(18,2) NULL,
    [RemindLogId] bigint NULL,
    [NeedingAttention] nvarchar(500) NULL,
    [SupplierId] int NULL,
    [DeliverName] nvarchar(50) NULL,
    [DeliverPhone] nvarchar(50) NULL,
    [WareHouseId] int NULL,
    [WareHouseName] nvarchar(50) NULL,
    [LocalName] nvarchar(100) NULL,
    [Sender] nvarchar(50) NULL,
    [SenderAddress] nvarchar(300) NULL,
    [SenderTel] nvarchar(50) NULL,
    [MergeOrderIdInfos] nvarchar(500) NULL,
    [cailiao] nvarchar(100) NULL,
    [Shuliang] int NULL,
    [width] decimal(18,2) NULL,
    [height] decimal(18,2) NULL,
    [pingfang] decimal(18,4) NULL
);

CREATE TABLE [dbo].[Himall_OrderOperationLogs] (
    [OrderId] bigint NULL,
    [Operator] nvarchar(50) NULL,
    [OperateDate] datetime NULL,
    [OperateContent] nvarchar(500) NULL
);

-- ===== 入仓服务（Util、打印）用到的表和列 =====
CREATE TABLE [dbo].[Himall_Members] (
    [Id] bigint NOT NULL PRIMARY KEY,
    [companyName] nvarchar(100) NULL,
    [Address] nvarchar(300) NULL,
    [FaHuoType] nvarchar(50) NULL
);
