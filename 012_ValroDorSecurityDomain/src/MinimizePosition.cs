using System.Runtime.Serialization;
using System;

namespace ValroDor.Security.Domain
{
	/// <summary>
	/// Positions where minimized gadgets are placed
	/// </summary>
	[Serializable]
	[DataContract]
	public enum MinimizePosition
	{
		
		/// <summary>
		/// Minimized gadgets at the top
		/// </summary>
		Top = 1,

		/// <summary>
		/// Minimized gadgets at the bottom
		/// </summary>
		Bottom =2,
		
		/// <summary>
		/// Minimized gadgets on the left
		/// </summary>
		Left =3,

        /// <summary>
        /// Minimized gadgets on the right
        /// </summary>
        Right =4
		
		
	}
	}
