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
