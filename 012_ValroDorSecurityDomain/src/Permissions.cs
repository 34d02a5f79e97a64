using System.Runtime.Serialization;
using System;

namespace ValroDor.Security.Domain
{
	/// <summary>
	/// Available Permissions Enum
	/// </summary>
	[Serializable]
	[DataContract]
	public enum Permissions
	{
		/// <summary>
		/// A list of permissions cant be None
		/// </summary>
		[EnumMember]
		None = 0,
		/// <summary>
		/// Allows browsing nameworkspaces
		/// </summary>
		[EnumMember]
		BrowseWorkspaces,

		/// <summary>
		/// Allow users to see and create workspaces
		/// </summary>
		[EnumMember]
		CreateWorkspaces,
		
		/// <summary>
		/// Administrator can update data sources.
		/// This is also the initial install setting
		/// </summary>
		[EnumMember]
		AdminDataSources,

		/// <summary>
		/// Administrator can add new users
		/// </summary>
		[EnumMember]
		AdminNotifications,
		
		/// <summary>
		/// Administrator can do everything. easiest way i see how to do this and not make it confusing 
		/// </summary>
		[EnumMember]
		Administrator
	}

	
}
