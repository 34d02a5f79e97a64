/*
 * Keeps one lazily created list of named colour blends, a five-stop blue-to-red rainbow and a
 * white-to-black grey, and hands callers independent copies looked up by name.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace Galretor.Maps.Base.Colors
{
    /// <summary>
    /// The known continuous scales. GetScaleByName hands out a copy, so a caller's MinValue/MaxValue/UseLogScale
    /// never change the stored blend.
    /// </summary>
    public class ColorBlendDispenser
    {
        private static ColorBlendDispenser current;

        public static ColorBlendDispenser Current
        {
            get
            {
                // Created on first access; every later call returns the same instance and
                // therefore the same Blends collection.
                if (current == null)
                    current = new ColorBlendDispenser();
                return current;
            }
        }

        public ObservableCollection<ColorBlend> Blends { get; set; }

        private ColorBlendDispenser()
        {
            Blends = new ObservableCollection<ColorBlend>
            {
                new ColorBlend("MOHID Rainbow", new[] { Color.Blue, Color.Cyan, Color.Lime, Color.Yellow, Color.Red }, new[] { 0f, 0.25f, 0.5f, 0.75f, 1f }),
                new ColorBlend("Grey", new[] { Color.White, Color.Black }, new[] { 0f, 1f })
            };
        }

        /// <summary>A copy of the first blend of that name (case ignored), or null.</summary>
        public ColorBlend GetScaleByName(string name)
        {
            // The match ignores case, so "grey" finds "Grey"; when names repeat, the earliest
            // blend in Blends wins.
            ColorBlend blend = Blends.FirstOrDefault(b => string.Equals(b.Name, name, StringComparison.InvariantCultureIgnoreCase));
            if (blend == null)
                return null;
            // Color is a struct, so the cloned Colors array shares nothing with the stored one; a
            // null Positions stays null through ?. instead of throwing.
            return new ColorBlend(blend.Name, (Color[])blend.Colors.Clone(), (float[])blend.Positions?.Clone())
            {
                BelowMinColor = blend.BelowMinColor,
                AboveMaxColor = blend.AboveMaxColor,
                MinValue = blend.MinValue,
                MaxValue = blend.MaxValue,
                OffSet = blend.OffSet,
                UseLogScale = blend.UseLogScale
            };
        }
    }
}
