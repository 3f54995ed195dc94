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
    [hexuanOid] int NULL
);

CREATE TABLE [dbo].[Himall_OrderOperationLogs] (
    [OrderId] bigint NULL,
    [Operator] nvarchar(50) NULL,
    [OperateDate] datetime NULL,
    [OperateContent] nvarchar(500) NULL
);
