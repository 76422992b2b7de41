-- The module's tables (dbo.VIM_*), in their plainest form: columns, types, identities and keys
-- as the LINQ to SQL mapping in Linq/ and the SQL of the DAL classes use them.
-- Apply after the platform's tables (stubs/OrionTables.sql stands in for those here).

CREATE TABLE [dbo].[VIM_ClusterStatistics_Detail] (
	[ClusterID] INT NOT NULL,
	[DateTime] DATETIME NOT NULL,
	[MinCPULoad] REAL NOT NULL,
	[MaxCPULoad] REAL NOT NULL,
	[AvgCPULoad] REAL NOT NULL,
	[MinMemoryUsage] REAL NOT NULL,
	[MaxMemoryUsage] REAL NOT NULL,
	[AvgMemoryUsage] REAL NOT NULL,
	[PercentAvailability] REAL NOT NULL,
	[MinCPUUsageMHz] BIGINT NOT NULL,
	[MaxCPUUsageMHz] BIGINT NOT NULL,
	[AvgCPUUsageMHz] BIGINT NOT NULL,
	[MinMemoryUsageMB] BIGINT NOT NULL,
	[MaxMemoryUsageMB] BIGINT NOT NULL,
	[AvgMemoryUsageMB] BIGINT NOT NULL,
	CONSTRAINT [PK_VIM_ClusterStatistics_Detail] PRIMARY KEY ([ClusterID], [DateTime])
);
GO

CREATE TABLE [dbo].[VIM_Clusters] (
	[ClusterID] INT NOT NULL IDENTITY(1,1),
	[ManagedObjectID] VARCHAR(255) NOT NULL,
	[DataCenterID] INT NOT NULL,
	[Name] NVARCHAR(255) NOT NULL,
	[TotalMemory] BIGINT,
	[TotalCpu] BIGINT,
	[CpuCoreCount] INT,
	[CpuThreadCount] INT,
	[EffectiveCpu] BIGINT,
	[EffectiveMemory] BIGINT,
	[DrsBehaviour] VARCHAR(100),
	[DrsStatus] BIT,
	[DrsVmotionRate] INT,
	[HaAdmissionControlStatus] BIT,
	[HaStatus] BIT,
	[HaFailoverLevel] INT,
	[ConfigStatus] VARCHAR(30),
	[OverallStatus] VARCHAR(30),
	[ManagedStatus] INT NOT NULL,
	[CPULoad] REAL NOT NULL,
	[CPUUsageMHz] BIGINT NOT NULL,
	[MemoryUsage] REAL NOT NULL,
	[MemoryUsageMB] BIGINT NOT NULL,
	[TriggeredAlarmDescription] NVARCHAR(1000),
	CONSTRAINT [PK_VIM_Clusters] PRIMARY KEY ([ClusterID])
);
GO

CREATE TABLE [dbo].[VIM_DataCenters] (
	[DataCenterID] INT NOT NULL IDENTITY(1,1),
	[ManagedObjectID] VARCHAR(255) NOT NULL,
	[VCenterID] INT NOT NULL,
	[Name] NVARCHAR(255) NOT NULL,
	[ConfigStatus] VARCHAR(30),
	[OverallStatus] VARCHAR(30),
	[ManagedStatus] INT NOT NULL,
	[TriggeredAlarmDescription] NVARCHAR(1000),
	CONSTRAINT [PK_VIM_DataCenters] PRIMARY KEY ([DataCenterID])
);
GO

CREATE TABLE [dbo].[VIM_DiscoveredNodes] (
	[NodeID] INT NOT NULL,
	[ProbeJobID] UNIQUEIDENTIFIER,
	CONSTRAINT [PK_VIM_DiscoveredNodes] PRIMARY KEY ([NodeID])
);
GO

CREATE TABLE [dbo].[VIM_DiscoveryPluginIpAddresses] (
	[VIM_DiscoveryPluginNodes_Id] INT NOT NULL,
	[IpAddress] NVARCHAR(50) NOT NULL
);
GO

CREATE TABLE [dbo].[VIM_DiscoveryPluginNodes] (
	[Id] INT NOT NULL IDENTITY(1,1),
	[ProfileId] INT NOT NULL,
	[NodeId] INT NOT NULL,
	[VMwareESX] BIT,
	[CredentialId] BIGINT,
	[ServiceURIID] BIGINT NOT NULL,
	[ParentVCenterIp] NVARCHAR(50),
	[ProductVersion] NVARCHAR(50),
	[ProductName] NVARCHAR(255),
	[PlatformID] INT,
	CONSTRAINT [PK_VIM_DiscoveryPluginNodes] PRIMARY KEY ([Id])
);
GO

CREATE TABLE [dbo].[VIM_DiskFile] (
	[DiskFileID] INT NOT NULL IDENTITY(1,1),
	[VirtualMachineID] INT NOT NULL,
	[DataStoreID] INT NOT NULL,
	[FileName] VARCHAR(255) NOT NULL,
	[FolderPath] VARCHAR(MAX) NOT NULL,
	[LastModifiedTime] DATETIME,
	[FileSize] BIGINT,
	[IsSnapshot] BIT NOT NULL,
	[FileType] VARCHAR(8) NOT NULL,
	[SnapshotID] VARCHAR(255),
	CONSTRAINT [PK_VIM_DiskFile] PRIMARY KEY ([DiskFileID])
);
GO

CREATE TABLE [dbo].[VIM_HostIPAddresses] (
	[HostID] INT NOT NULL,
	[IPAddress] NVARCHAR(50) NOT NULL,
	CONSTRAINT [PK_VIM_HostIPAddresses] PRIMARY KEY ([HostID], [IPAddress])
);
GO

CREATE TABLE [dbo].[VIM_HostScratch] (
	[HostID] INT NOT NULL,
	[SampleTime] DATETIME NOT NULL,
	[ifinOctetsTotal] REAL,
	[ifoutOctetsTotal] REAL,
	CONSTRAINT [PK_VIM_HostScratch] PRIMARY KEY ([HostID])
);
GO

CREATE TABLE [dbo].[VIM_HostStatistics_Detail] (
	[HostID] INT NOT NULL,
	[DateTime] DATETIME NOT NULL,
	[VmCount] INT NOT NULL,
	[VmRunningCount] INT NOT NULL,
	[MinNetworkUtilization] REAL NOT NULL,
	[MaxNetworkUtilization] REAL NOT NULL,
	[AvgNetworkUtilization] REAL NOT NULL,
	[MinNetworkUsageRate] REAL NOT NULL,
	[MaxNetworkUsageRate] REAL NOT NULL,
	[AvgNetworkUsageRate] REAL NOT NULL,
	[MinNetworkTransmitRate] REAL NOT NULL,
	[MaxNetworkTransmitRate] REAL NOT NULL,
	[AvgNetworkTransmitRate] REAL NOT NULL,
	[MinNetworkReceiveRate] REAL NOT NULL,
	[MaxNetworkReceiveRate] REAL NOT NULL,
	[AvgNetworkReceiveRate] REAL NOT NULL,
	CONSTRAINT [PK_VIM_HostStatistics_Detail] PRIMARY KEY ([HostID], [DateTime])
);
GO

CREATE TABLE [dbo].[VIM_Hosts] (
	[HostID] INT NOT NULL IDENTITY(1,1),
	[NodeID] INT,
	[DataCenterID] INT,
	[ClusterID] INT,
	[ManagedObjectID] VARCHAR(255),
	[HostName] NVARCHAR(255),
	[VMwareProductName] NVARCHAR(255),
	[VMwareProductVersion] NVARCHAR(50),
	[ServiceURIID] BIGINT,
	[CredentialID] BIGINT,
	[HostStatus] INT NOT NULL,
	[PollingMethod] INT NOT NULL,
	[Model] NVARCHAR(255),
	[Vendor] NVARCHAR(255),
	[ProcessorType] NVARCHAR(255),
	[CpuCoreCount] INT,
	[CpuPkgCount] INT,
	[CpuMhz] INT NOT NULL,
	[NicCount] INT,
	[HbaCount] INT,
	[HbaFcCount] INT,
	[HbaScsiCount] INT,
	[HbaIscsiCount] INT,
	[MemorySize] BIGINT NOT NULL,
	[BuildNumber] VARCHAR(255),
	[BiosSerial] VARCHAR(255),
	[IPAddress] NVARCHAR(50),
	[ConnectionState] VARCHAR(50),
	[ConfigStatus] VARCHAR(30),
	[OverallStatus] VARCHAR(30),
	[ManagedStatus] INT NOT NULL,
	[ManagedStatusMessage] NVARCHAR(1000),
	[NetworkUtilization] REAL NOT NULL,
	[NetworkUsageRate] REAL NOT NULL,
	[NetworkTransmitRate] REAL NOT NULL,
	[NetworkReceiveRate] REAL NOT NULL,
	[NetworkCapacityKbps] INT NOT NULL,
	[CpuLoad] REAL NOT NULL,
	[CpuUsageMHz] BIGINT NOT NULL,
	[MemUsage] REAL NOT NULL,
	[MemUsageMB] BIGINT NOT NULL,
	[VmCount] INT NOT NULL,
	[VmRunningCount] INT NOT NULL,
	[TriggeredAlarmDescription] NVARCHAR(1000),
	[PlatformID] INT NOT NULL,
	CONSTRAINT [PK_VIM_Hosts] PRIMARY KEY ([HostID])
);
GO

CREATE TABLE [dbo].[VIM_PollingTaskTypes] (
	[PollingTaskTypeID] INT NOT NULL,
	[Name] VARCHAR(50) NOT NULL,
	[Description] VARCHAR(500),
	[PollingInterval] INT NOT NULL,
	[JobTimeout] INT NOT NULL,
	[APITimeout] INT NOT NULL,
	CONSTRAINT [PK_VIM_PollingTaskTypes] PRIMARY KEY ([PollingTaskTypeID])
);
GO

CREATE TABLE [dbo].[VIM_PollingTasks] (
	[PollingTaskID] INT NOT NULL IDENTITY(1,1),
	[PollingJobID] UNIQUEIDENTIFIER,
	[NodeID] INT NOT NULL,
	[PollingTaskTypeID] INT NOT NULL,
	[HostID] INT,
	[VCenterID] INT,
	[PollingInterval] INT NOT NULL,
	[JobTimeout] INT NOT NULL,
	[APITimeout] INT NOT NULL,
	[LastPoll] DATETIME,
	[LastPollStatus] INT,
	[LastPollStatusMessage] NVARCHAR(1000),
	CONSTRAINT [PK_VIM_PollingTasks] PRIMARY KEY ([PollingTaskID])
);
GO

CREATE TABLE [dbo].[VIM_ResourcePools] (
	[ResourcePoolID] INT NOT NULL IDENTITY(1,1),
	[ManagedObjectID] VARCHAR(255) NOT NULL,
	[Name] NVARCHAR(255) NOT NULL,
	[CpuMaxUsage] BIGINT,
	[CpuOverallUsage] BIGINT,
	[CpuReservationUsedForVM] BIGINT,
	[CpuReservationUsed] BIGINT,
	[MemMaxUsage] BIGINT,
	[MemOverallUsage] BIGINT,
	[MemReservationUsedForVM] BIGINT,
	[MemReservationUsed] BIGINT,
	[LastModifiedTime] DATETIME,
	[CpuExpandable] BIT NOT NULL,
	[CpuLimit] BIGINT,
	[CpuReservation] BIGINT,
	[CpuShareLevel] VARCHAR(10),
	[CpuShareCount] INT,
	[MemExpandable] BIT NOT NULL,
	[MemLimit] BIGINT,
	[MemReservation] BIGINT,
	[MemShareLevel] VARCHAR(50),
	[MemShareCount] INT,
	[ConfigStatus] VARCHAR(30),
	[OverallStatus] VARCHAR(30),
	[ManagedStatus] INT NOT NULL,
	[ClusterID] INT,
	[VCenterID] INT NULL,
	[ParentResourcePoolID] INT,
	[HostID] INT NULL,
	CONSTRAINT [PK_VIM_ResourcePools] PRIMARY KEY ([ResourcePoolID])
);
GO

CREATE TABLE [dbo].[VIM_ServiceURIs] (
	[ServiceURIID] BIGINT NOT NULL IDENTITY(1,1),
	[ServiceURI] NVARCHAR(255) NOT NULL,
	CONSTRAINT [PK_VIM_ServiceURIs] PRIMARY KEY ([ServiceURIID])
);
GO

CREATE TABLE [dbo].[VIM_ThresholdTypes] (
	[TypeID] INT NOT NULL,
	[Warning] FLOAT NOT NULL,
	[High] FLOAT NOT NULL,
	[Maximum] FLOAT NOT NULL,
	CONSTRAINT [PK_VIM_ThresholdTypes] PRIMARY KEY ([TypeID])
);
GO

CREATE TABLE [dbo].[VIM_Thresholds] (
	[ThresholdID] BIGINT NOT NULL IDENTITY(1,1),
	[TypeID] INT NOT NULL,
	[Warning] FLOAT NOT NULL,
	[High] FLOAT NOT NULL,
	[Maximum] FLOAT NOT NULL,
	CONSTRAINT [PK_VIM_Thresholds] PRIMARY KEY ([ThresholdID])
);
GO

CREATE TABLE [dbo].[VIM_VCenters] (
	[VCenterID] INT NOT NULL IDENTITY(1,1),
	[NodeID] INT,
	[Name] NVARCHAR(255),
	[VMwareProductName] NVARCHAR(255),
	[VMwareProductVersion] NVARCHAR(50),
	[ServiceURIID] BIGINT,
	[CredentialID] BIGINT,
	[HostStatus] INT NOT NULL,
	[Model] NVARCHAR(255),
	[Vendor] NVARCHAR(255),
	[BuildNumber] VARCHAR(255),
	[BiosSerial] VARCHAR(255),
	[IPAddress] NVARCHAR(50),
	[ConnectionState] VARCHAR(50),
	[ManagedStatus] INT NOT NULL,
	[ManagedStatusMessage] NVARCHAR(1000),
	[TriggeredAlarmDescription] NVARCHAR(1000),
	CONSTRAINT [PK_VIM_VCenters] PRIMARY KEY ([VCenterID])
);
GO

CREATE TABLE [dbo].[VIM_VMStatistics_Detail] (
	[VirtualMachineID] INT NOT NULL,
	[DateTime] DATETIME NOT NULL,
	[MinCPULoad] REAL,
	[MaxCPULoad] REAL,
	[AvgCPULoad] REAL,
	[MinMemoryUsage] REAL,
	[MaxMemoryUsage] REAL,
	[AvgMemoryUsage] REAL,
	[Availability] REAL,
	[MinNetworkUsageRate] REAL NOT NULL,
	[MaxNetworkUsageRate] REAL NOT NULL,
	[AvgNetworkUsageRate] REAL NOT NULL,
	[MinNetworkTransmitRate] REAL NOT NULL,
	[MaxNetworkTransmitRate] REAL NOT NULL,
	[AvgNetworkTransmitRate] REAL NOT NULL,
	[MinNetworkReceiveRate] REAL NOT NULL,
	[MaxNetworkReceiveRate] REAL NOT NULL,
	[AvgNetworkReceiveRate] REAL NOT NULL,
	CONSTRAINT [PK_VIM_VMStatistics_Detail] PRIMARY KEY ([VirtualMachineID], [DateTime])
);
GO

CREATE TABLE [dbo].[VIM_VirtualMachineIPAddresses] (
	[VirtualMachineID] INT NOT NULL,
	[IPAddress] NVARCHAR(50) NOT NULL,
	CONSTRAINT [PK_VIM_VirtualMachineIPAddresses] PRIMARY KEY ([VirtualMachineID], [IPAddress])
);
GO

CREATE TABLE [dbo].[VIM_VirtualMachineMACAddresses] (
	[VirtualMachineID] INT NOT NULL,
	[MAC] NVARCHAR(50) NOT NULL,
	CONSTRAINT [PK_VIM_VirtualMachineMACAddresses] PRIMARY KEY ([VirtualMachineID], [MAC])
);
GO

CREATE TABLE [dbo].[VIM_VirtualMachines] (
	[VirtualMachineID] INT NOT NULL IDENTITY(1,1),
	[UUID] UNIQUEIDENTIFIER NOT NULL,
	[ManagedObjectID] VARCHAR(255) NOT NULL,
	[HostID] INT NOT NULL,
	[NodeID] INT,
	[ResourcePoolID] INT,
	[VMConfigFile] NVARCHAR(1024),
	[MemoryConfigured] BIGINT,
	[MemoryShares] BIGINT,
	[CPUShares] INT,
	[GuestState] VARCHAR(50),
	[IPAddress] NVARCHAR(50),
	[LogDirectory] NVARCHAR(MAX),
	[GuestVmWareToolsVersion] VARCHAR(50),
	[GuestVmWareToolsStatus] VARCHAR(50),
	[Name] NVARCHAR(255),
	[GuestName] NVARCHAR(255),
	[GuestFamily] NVARCHAR(255),
	[GuestDnsName] NVARCHAR(255),
	[NicCount] INT,
	[VDisksCount] INT,
	[ProcessorCount] INT,
	[PowerState] VARCHAR(50),
	[BootTime] DATETIME,
	[ConfigStatus] VARCHAR(30),
	[OverallStatus] VARCHAR(30),
	[ManagedStatus] INT NOT NULL,
	[NetworkUsageRate] REAL NOT NULL,
	[NetworkTransmitRate] REAL NOT NULL,
	[NetworkReceiveRate] REAL NOT NULL,
	[CpuLoad] REAL NOT NULL,
	[CpuUsageMHz] BIGINT NOT NULL,
	[MemUsage] REAL NOT NULL,
	[MemUsageMB] BIGINT NOT NULL,
	[TriggeredAlarmDescription] NVARCHAR(1000),
	[IsLicensed] BIT NOT NULL DEFAULT 0,
	CONSTRAINT [PK_VIM_VirtualMachines] PRIMARY KEY ([VirtualMachineID])
);
GO
