/*
 * Models a named water system that owns a list of SubSystem objects, which starts empty on
 * construction.
 */
using System;
using System.Collections.Generic;

namespace ValroDor.HydraulicStructures.Domain
{
	[Serializable]
	public class WaterSystem
	{
		private string _name;
		private string _description;
		private IList<SubSystem> _subsystems;

		public virtual string Name { get => _name; set => _name = value; }
		public virtual string Description { get => _description; set => _description = value; }
		public virtual IList<SubSystem> Subsystems { get => _subsystems; set => _subsystems = value; }

		public WaterSystem()
		{
			Subsystems = new List<SubSystem>();
		}

		public WaterSystem(string name, string description) : this()
		{
			Name = name;
			Description = description;
		}

		/// <summary>
		/// Keeps both sides of the link in step by adding the subsystem and pointing its
		/// WaterSystem back here. With the default List, adding the same subsystem twice lists it
		/// twice.
		/// </summary>
		public virtual void AddSubSystem(SubSystem subSystem)
		{
			Subsystems.Add(subSystem);
			subSystem.WaterSystem = this;
		}

	}
}
