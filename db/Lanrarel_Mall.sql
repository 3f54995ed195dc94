-- Lanrarel_Mall 商城库：入仓程序用到的表和列
CREATE TABLE [dbo].[Himall_Orders] (
    [Id] bigint NOT NULL PRIMARY KEY,
    [MergeOrderIds] nvarchar(500) NULL,
    [DeliveryMemo] nvarchar(max) NULL,
    [RemindType] int NULL
);

CREATE TABLE [dbo].[Himall_OrderOperationLogs] (
    [OrderId] bigint NULL,
    [Operator] nvarchar(50) NULL,
    [OperateDate] datetime NULL,
    [OperateContent] nvarchar(500) NULL
);
