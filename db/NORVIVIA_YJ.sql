-- NORVIVIA_YJ 物流库：入仓程序用到的表和列
CREATE TABLE [dbo].[LogInfo] (
    [id] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Date] datetime NULL,
    [description] nvarchar(max) NULL
);

CREATE TABLE [dbo].[LogisticsOrder] (
    [CytMallId] bigint NULL,
    [MergeOrderIds] nvarchar(500) NULL,
    [MergeOrderIdInfos] nvarchar(500) NULL,
    [isauto] int NULL,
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
