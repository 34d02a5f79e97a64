/*
 * Shows a Lagrangean trajectory as a path on the map. A provider, built by name or set directly,
 * loads the trajectory for all time steps, and its X/Y series become the path's vertices. Each
 * vertex is drawn as a dot, with the one at selectedIndex in black, and then the path line is
 * drawn. Picking a date, or selecting an entity whose Position is a step index, moves the
 * highlighted dot.
 */
using Galretor.Controls.Utilities;
using Galretor.Maps.Base.Colors;
using Galretor.Maps.Base.Geometries;
using Galretor.Maps.Base.Providers;
using Galretor.Maps.Base.Providers.TimeProviders.Fields;
using devDept.Eyeshot;
using devDept.Eyeshot.Entities;
using devDept.Geometry;
using OpenGL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Galretor.Maps.Base.Layers.FieldLayers
{
  public class LagrangeanTrajectoryLayer : LinearPath, ISelectableEntity, ITimeLayer
  {
    public string FilePath { get; set; }
    private ILagrangeanFieldProvider provider;
    private Color[] colors;
    private bool loaded = false;

    private bool enabled;

    private string displayProperty;

    private List<int> selectedIndexes = new List<int>();

    private List<Color> selectedIndexesColors = new List<Color>();

    private int selectedIndex = -1;
    private GLHelper glHelper;

    public LagrangeanTrajectoryLayer()
    {
      glHelper = new GLHelper();
    }

    public IList<DateTime> Dates { get; private set; }
    public DateTime? CurrentDate { get; private set; }
    public double MinVisible { get; set; }
    public double MaxVisible { get; set; }

    public bool Enabled
    {
      get { return enabled; }
      set
      {
        enabled = value;
        Visible = value;
      }
    }

    public string LayerName { get; set; }
    public IGiveColor ColorProvider { get; set; }
    public int SRID { get; set; }

    public string DisplayProperty
    {
      get { return displayProperty; }
      set
      {
        displayProperty = value;
        if (!string.IsNullOrEmpty(value))
        {
          // The value needs at least three parts separated by '@' (the X name, the Y name and the
          // colour name), or the indexing throws. For example, "u @ v @ c" gives "u", "v" and "c".
          // A null or empty value leaves the three names unchanged.
          var displays = value.Split(new[] { '@' });
          DisplayPropertyX = displays[0].Trim();
          DisplayPropertyY = displays[1].Trim();
          ColorProperty = displays[2].Trim();
        }
      }
    }
    public string DisplayPropertyX { get; set; }
    public string DisplayPropertyY { get; set; }
    public string ColorProperty { get; set; }

    public void Configure(string configStr)
    {
    }

    public void BuildProvider(string assemblyName, string assemblyType)
    {
      provider = (ILagrangeanFieldProvider)ProviderBuilder.GetProvider(assemblyName, assemblyType);
    }

    public void SetProvider(ILagrangeanFieldProvider newProvider)
    {
      provider = newProvider;
    }

    public void UpdateProvider(string fileName)
    {
      FilePath = fileName;
      // Dates is read from the provider only after its source has been switched.
      provider.UpdateProviderSource(fileName);
      Dates = provider.Dates;
      var selecteds = new List<int>();
      // Steps are numbered from 1. With three dates the list is 1, 2, 3, so every step is loaded.
      for (int i = 1; i <= Dates.Count; i++)
      {
        selecteds.Add(i);
      }
      // The three property names come from DisplayProperty, so it has to be set before this call.
      provider.LoadData(selecteds, DisplayPropertyX, DisplayPropertyY, ColorProperty);
      var points = new List<Point3D>();
      // X and Y are paired by index, so TrajectoriesY needs at least as many items as
      // TrajectoriesX.
      for (int i = 0; i < provider.TrajectoriesX.Count; i++)
        points.Add(new Point3D(provider.TrajectoriesX[i], provider.TrajectoriesY[i], 0));

      Vertices = points.ToArray();
    }

    public void SetDisplayDate(DateTime? date = null)
    {
      // A null date keeps the current highlight. A date found in Dates gives the index of its
      // first occurrence. A date not in Dates makes FirstOrDefault yield 0, which highlights the
      // first step.
      if (date.HasValue)
        selectedIndex = Dates
            .Where(d => d == date.Value)
            .Select(d => Dates.IndexOf(d))
            .FirstOrDefault();

      RegenMode = regenType.RegenAndCompile;
      this.UpdateBoundingBox();
      if(!loaded) loaded = true;
    }

    public void Update()
    {

    }

    public void Dispose()
    {
    }

    #region ISelectableEntity: the steps of the trajectory
    public bool IsSelected { get { return selectedIndexes.Count > 0; } }
    public Color SelectColor { get; set; }

    /// <summary>
    /// selectedIndex is not reset here, so the black dot stays until another step is selected or a
    /// date is set.
    /// </summary>
    public void ClearSelection()
    {
      selectedIndexes.Clear();
      selectedIndexesColors.Clear();
    }

    /// <summary>
    /// Indexes and their colours are kept as parallel lists. A duplicate id is appended again, and
    /// the last id added becomes the highlighted step.
    /// </summary>
    public void SetSelection(int id)
    {
      selectedIndexes.Add(id);
      selectedIndexesColors.Add(SelectColor);
      selectedIndex = id;
    }

    public IList<EntityDescription> GetSelection()
    {
      return selectedIndexes.Select(describe).ToList();
    }

    public IList<EntityDescription> GetExistingData()
    {
      // Before UpdateProvider has filled Dates, this returns an empty list instead of throwing.
      return Enumerable.Range(0, Dates == null ? 0 : Dates.Count).Select(describe).ToList();
    }

    public void SelectEntity(EntityDescription ent)
    {
      ClearSelection();
      SetSelection(ent.Position);
      RegenMode = regenType.RegenAndCompile;
    }

    private EntityDescription describe(int step)
    {
      // step must be a valid index into Dates. It is also stored as Id and Position, and
      // SelectEntity reads Position back.
      string name = Dates[step].ToString("yyyy-MM-dd HH:mm");
      return new EntityDescription { Id = step, Name = name, Description = LayerName + " " + name, Position = step };
    }
    #endregion

    /// <summary>
    /// Realiza o desenho do elemento da camada
    /// </summary>
    public override void Draw(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
    {
      for (int i = 0; i < Vertices.Count(); i++)
      {
        gl.PushMatrix();
        gl.Translated(Vertices[i].X, Vertices[i].Y, 0);
        // The scale keeps the dot radius of 5 in screen units at any zoom.
        gl.Scaled(screenToWorld, screenToWorld, 1);
        if (i == selectedIndex)
        {
          gl.Color3ub(Color.Black.R, Color.Black.G, Color.Black.B);
          glHelper.DrawCircleFull(0, 0, 5, 10, 45, 40);
        }
        else
        {
          gl.Color3ub(Color.Gray.R, Color.Gray.G, Color.Gray.B);
          glHelper.DrawCircleFull(0, 0, 5, 10, 45, 40);
        }
        gl.PopMatrix();
      }
      Vertices = Vertices;
      this.UpdateBoundingBox();
      base.Draw(screenToWorld, pattern, charDefs);
    }

    /// <summary>
    /// Realiza a geração dos elementos da camada
    /// </summary>
    public override void Render(float screenToWorld, float[] pattern, Dictionary<char, CharData> charDefs)
    {
      base.Render(screenToWorld, pattern, charDefs);
    }
  }
}
