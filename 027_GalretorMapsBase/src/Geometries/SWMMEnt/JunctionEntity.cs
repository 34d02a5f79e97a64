/*
 * Draws junction nodes as filled circles, one per node, and lets a caller highlight nodes by
 * index. Selection works on the nodes' own Color: SetSelection remembers each chosen node's colour
 * in parallel lists and paints it yellow, ClearSelection puts the remembered colours back, and
 * Draw uses whatever colour each node currently holds. The Position values handed out by
 * GetExistingData and GetSelection are list indexes that SelectEntity accepts back.
 */
using System.Collections.Generic;
using System.Linq;
using ValroDor.HydraulicStructures.Domain;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using devDept.Eyeshot;
using OpenGL;
using System.Drawing;

namespace Galretor.Maps.Base.Geometries.SWMMEnt
{
    public class JunctionEntity : PointCloud, ISelectableEntity
    {

        IList<Junction> containednodes;
        int baseSize;
        GLHelper glHelper;

        /// <summary>
        /// Parallel lists: entry i of the colours is the colour the node at selectedIndexes[i] had
        /// before it was turned yellow.
        /// </summary>
        List<int> selectedIndexes;
        List<Color> selectedIndexesColors;

        public bool IsSelected { get; set; }
        public Color SelectColor { get; set; }

        public JunctionEntity(IList<Junction> nodes, int geometry)
            : base(new List<Point3D>() { new Point3D(0,0,0) })
        {
            containednodes = nodes;
            baseSize = geometry;
            selectedIndexes = new List<int>();
            selectedIndexesColors = new List<Color>();
            // The dummy origin given to the base is replaced by one vertex per node, flattened to
            // z = 0.
            Vertices = containednodes.Select(p => new Point3D(p.Geometry.X, p.Geometry.Y, 0)).ToArray();
            glHelper = new GLHelper();
        }

        public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
        {
			for (int i = 0; i < containednodes.Count; i++)
			{
				gl.Color3ub(containednodes[i].Color.R, containednodes[i].Color.G, containednodes[i].Color.B);
				gl.PushMatrix();
				{
					gl.Translated(containednodes[i].Geometry.X, containednodes[i].Geometry.Y, 0);
					// Scaling after translating keeps the circle the same on-screen size at any
					// zoom, centred on the node.
					gl.Scaled(screenToWorld, screenToWorld, 1d);


					glHelper.DrawCircleFull(0, 0, baseSize, 10, 45, 40);


					gl.PopMatrix();
				}
			}
        }

        public void ClearSelection()
        {

            // Each saved colour is written back to its node before both lists are emptied.
            if (selectedIndexes.Count > 0)
            {
                for (int i = 0; i < selectedIndexes.Count; i++)
                {
                    containednodes[selectedIndexes[i]].Color = selectedIndexesColors[i];
                }
            }

            selectedIndexes.Clear();
            selectedIndexesColors.Clear();
        }

        /// <summary>
        /// id is a position in the node list, not an ElementId.
        /// </summary>
        public void SetSelection(int id)
        {
            selectedIndexes.Add(id);
            selectedIndexesColors.Add(containednodes[id].Color);
            containednodes[id].Color = Color.Yellow;
        }

        public IList<EntityDescription> GetSelection()
        {
            List<EntityDescription> desc = new List<EntityDescription>();
            for (int i = 0; i < selectedIndexes.Count; i++)
            {
                int index = selectedIndexes[i];
                desc.Add(new EntityDescription()
                {
                    Name = containednodes[index].Description,
                    Description = containednodes[index].Description,
                    Id = containednodes[index].ElementId,
                    Position = index
                });

            }

            return desc;
        }

        public IList<EntityDescription> GetExistingData()
        {
            List<EntityDescription> desc = new List<EntityDescription>();
            for (int i = 0; i < containednodes.Count; i++)
            {
                desc.Add(new EntityDescription()
                {
                    Name = containednodes[i].Description,
                    Description = containednodes[i].Description,
                    Id = containednodes[i].ElementId,
                    Position = i
                });

            }

            return desc;
        }

        public void SelectEntity(EntityDescription ent)
        {
            this.ClearSelection();
            this.SetSelection(ent.Position);
            // Draw reads node colours, so the entity is marked for regeneration and recompilation
            // for the yellow highlight to appear.
            this.RegenMode = devDept.Eyeshot.Entities.regenType.RegenAndCompile;
        }
    }
}
