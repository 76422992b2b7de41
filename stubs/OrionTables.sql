-- Stand-in for the monitoring platform's tables: only those the module's SQL and the stand-ins
-- in this folder name, with only the columns they use. Apply before src/Schema/VIM_Tables.sql.

CREATE TABLE [dbo].[Engines] (
	[EngineID] INT NOT NULL IDENTITY(1,1),
	[ServerName] NVARCHAR(255),
	[IP] NVARCHAR(50),
	CONSTRAINT [PK_Engines] PRIMARY KEY ([EngineID])
);
GO

CREATE TABLE [dbo].[Nodes] (
	[NodeID] INT NOT NULL IDENTITY(1,1),
	[IP_Address] NVARCHAR(50) NOT NULL,
	[EngineID] INT NOT NULL,
	[MachineType] NVARCHAR(255),
	[EntityType] NVARCHAR(200),
	CONSTRAINT [PK_Nodes] PRIMARY KEY ([NodeID])
);
GO

CREATE TABLE [dbo].[NodeMACAddresses] (
	[NodeID] INT NOT NULL,
	[MAC] NVARCHAR(50) NOT NULL,
	CONSTRAINT [PK_NodeMACAddresses] PRIMARY KEY ([NodeID], [MAC])
);
GO

CREATE TABLE [dbo].[Interfaces] (
	[InterfaceID] INT NOT NULL IDENTITY(1,1),
	[NodeID] INT NOT NULL,
	[PhysicalAddress] NVARCHAR(50),
	CONSTRAINT [PK_Interfaces] PRIMARY KEY ([InterfaceID])
);
GO

CREATE TABLE [dbo].[VirtualMachines] (
	[VirtualMachineID] INT NOT NULL IDENTITY(1,1),
	[NodeID] INT,
	CONSTRAINT [PK_VirtualMachines] PRIMARY KEY ([VirtualMachineID])
);
GO

CREATE TABLE [dbo].[VMInterfaces] (
	[VirtualMachineID] INT NOT NULL,
	[MACAddress] NVARCHAR(50) NOT NULL
);
GO

CREATE TABLE [dbo].[DiscoveryProfiles] (
	[ProfileID] INT NOT NULL IDENTITY(1,1),
	[PollESX] BIT,
	CONSTRAINT [PK_DiscoveryProfiles] PRIMARY KEY ([ProfileID])
);
GO

CREATE TABLE [dbo].[DiscoveryProfileVMwareCredentials] (
	[ProfileID] INT NOT NULL,
	[VMwareCredentialID] BIGINT
);
GO
