/*
 * Models a subsystem that has a name and description, belongs to a WaterSystem, holds
 * WaterStructures and can nest, with ChildSystem listing subsystems below it and RootSystem
 * pointing upward. Nothing here keeps ChildSystem and RootSystem consistent, so callers must set
 * both sides.
 */
using System;
using System.Collections.Generic;

namespace ValroDor.HydraulicStructures.Domain
{
	[Serializable]
	public class SubSystem
	{
		private string _name;
		private string _description;
		private WaterSystem _waterSystem;
		private IList<WaterStructure> _waterStructures;
		private IList<SubSystem> _childSystem;
		/// <summary>
		/// Stays null until set by a caller; neither constructor assigns it.
		/// </summary>
		private SubSystem _rootSystem;

		public virtual string Name { get => _name; set => _name = value; }
		public virtual string Description { get => _description; set => _description = value; }
		public virtual WaterSystem WaterSystem { get => _waterSystem; set => _waterSystem = value; }
		public virtual IList<WaterStructure> WaterStructures { get => _waterStructures; set => _waterStructures = value; }
		public virtual IList<SubSystem> ChildSystem { get => _childSystem; set => _childSystem = value; }
		public virtual SubSystem RootSystem { get => _rootSystem; set => _rootSystem = value; }

		/// <summary>
		/// Both constructors leave the two lists empty rather than null, unless a setter later
		/// replaces them.
		/// </summary>
		public SubSystem()
		{
			WaterStructures = new List<WaterStructure>();
			ChildSystem = new List<SubSystem>();
		}

		/// <summary>
		/// Chains to the parameterless constructor so the lists exist before the name is set.
		/// </summary>
		public SubSystem(string name, string description) : this()
		{
			Name = name;
			Description = description;
		}
	}
}
