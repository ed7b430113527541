-- The usage table that DataClassDataContext maps (UsersUsage).
CREATE TABLE [dbo].[UsersUsages] (
    [UserKey] NVARCHAR(100) NOT NULL,
    [UserName] NVARCHAR(200) NULL,
    [RegisterType] NVARCHAR(50) NULL,
    [Version] NVARCHAR(20) NULL,
    [Country] NVARCHAR(100) NULL,
    [IP] NVARCHAR(50) NULL,
    [LastUsedDate] DATETIME NULL,
    [PreviousIP] NVARCHAR(50) NULL,
    [PreviousIPDate] DATETIME NULL,
    [OpenCount] INT NULL,
    [Block] BIT NULL,
    CONSTRAINT [PK_UsersUsages] PRIMARY KEY ([UserKey])
);
