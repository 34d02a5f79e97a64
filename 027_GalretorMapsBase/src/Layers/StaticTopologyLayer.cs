/*
 * Holds the lines, polygons and points read from a topology provider as map entities, converting
 * their coordinates from geographical to rectangular with coordtrans. The provider is built by
 * name or set through Provider. UpdateProvider then refills Entities, and Enabled shows or hides
 * what the layer holds. Listing and selection calls reach only the entities that implement
 * ISelectableEntity.
 */
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TopologyProviders;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using OpenGL;
using Point = devDept.Eyeshot.Entities.Point;
using CoordTrans;

namespace Galretor.Maps.Base.Layers
{
  public class StaticTopologyLayer : devDept.Eyeshot.Layer, IEntityLayer
  {
    private bool enabled;
    public ITopologyProvider Provider { get; set; }
    public string FilePath { get; set; }
    public double MinVisible { get; set; }
    public double MaxVisible { get; set; }

    public bool Enabled
    {
      get { return enabled; }
      set
      {
        enabled = value;

        // Only entities already in the list are changed. Entities added by a later UpdateProvider
        // call keep their own visibility.
        foreach (var ent in Entities)
        {
          ent.Visible = value;
        }
      }
    }

    public string LayerName { get; set; }
    public IGiveColor ColorProvider { get; set; }
    public int SRID { get; set; }
    public string DisplayProperty { get; set; }
    public string LayerID { get; set; }

    public IList<Entity> Entities { get; set; }

    public StaticTopologyLayer() : base("Static Topology layers")
    {
      this.Entities = new List<Entity>();
      // A new GUID replaces the name given to the base constructor, so each instance gets its own
      // layer name.
      this.Name = Guid.NewGuid().ToString();
    }

    public void Configure(string configStr)
    {
    }

    public void BuildProvider(string assemblyName, string assemblyType)
    {
      Provider = (ITopologyProvider)ProviderBuilder.GetProvider(assemblyName, assemblyType);
    }

    public void UpdateProvider(string fileName)
    {
      // Entities is cleared first, so each call holds only the provider's current entities.
      FilePath = fileName;
      Entities.Clear();

      /// Converte pontos, linhas e poligonos adicionando ao Entities
      foreach (LinearPath line in Provider.Lines)
      {
        Point3D[] vertexs = line.Vertices;
        List<Point3D> lp = new List<Point3D>();
        foreach (Point3D p in vertexs)
        {
          var cp = p;
          // A vertex whose conversion throws is skipped, so the line keeps only the converted
          // vertices and may end up shorter or empty.
          try
          {
            var convertedp = coordtrans.Convert(cp.X, cp.Y, Conversions.Geographical, Conversions.Rectangular);
            lp.Add(new Point3D(convertedp.rect.x, convertedp.rect.y));
          }
          catch (Exception e)
          {
          }
        }
        line.Vertices = lp.ToArray();
        // Lines from these two providers are drawn at weight 2 and take their weight, line type
        // and colour from the layer.
        if (Provider is KMLProvider || Provider is XYProvider)
        {
          line.LineWeight = 2f;
          line.LineWeightMethod = colorMethodType.byLayer;
          line.LineTypeMethod = colorMethodType.byLayer;
          line.ColorMethod = colorMethodType.byLayer;
        }
        Entities.Add(line);
      }

      // The providers give polygons in degrees, like the lines: their vertices go to map metres too.
      foreach (Mesh poligon in Provider.Polygons2D)
      {
        // Mesh vertices are changed in place. Unlike with line vertices, a failed conversion here
        // is not caught, so it ends the update.
        foreach (Point3D v in poligon.Vertices)
        {
          var convertedv = coordtrans.Convert(v.X, v.Y, Conversions.Geographical, Conversions.Rectangular);
          v.X = convertedv.rect.x;
          v.Y = convertedv.rect.y;
        }
        poligon.LineWeightMethod = colorMethodType.byLayer;
        poligon.LineTypeMethod = colorMethodType.byLayer;
        poligon.ColorMethod = colorMethodType.byLayer;
        Entities.Add(poligon);
      }

      // Points are wrapped in new Point entities, and their style is not set to follow the layer.
      foreach (Point3D point in Provider.Points)
      {
        var convertedp = coordtrans.Convert(point.X, point.Y, Conversions.Geographical, Conversions.Rectangular);
        var p = new Point3D(convertedp.rect.x, convertedp.rect.y);
        var ptEnt = new Point(p);
        Entities.Add(ptEnt);
      }
    }

    public void Update()
    {
    }

    // Lines, polygons and points of a topology file are not selectable: no entity is listed or selected.
    public IList<EntityDescription> GetEntities()
    {
      return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetExistingData()).ToList();
    }

    public IList<EntityDescription> GetSelectedEntities()
    {
      return Entities.OfType<ISelectableEntity>().SelectMany(e => e.GetSelection()).ToList();
    }

    public void SelectEntities(EntityDescription entity)
    {
      foreach (var selectable in Entities.OfType<ISelectableEntity>())
        selectable.SelectEntity(entity);
    }

    public void Dispose()
    {
    }
  }
}
