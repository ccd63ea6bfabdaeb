/*
 * Holds the display options as one serializable object: colours, mostly wrapped in
 * SerializableColor, on/off flags for grid lines, axes, coverage and rotation, units, and a coded
 * dot size. The constructor gives five colours defaults, Initialize fills four of them if they are
 * still null, and GetBathyDotSize turns the stored code into the dot size used for drawing.
 */
using System;

using System.Drawing;
using TelvoLor.Objects;


namespace TelvoLor
{
    /// <summary>
    /// The attribute lets runtime serialization write the backing field of every auto-property
    /// below, so each property is part of the stored form.
    /// </summary>
    [Serializable()]
    public class DisplaySettings
    {
        /// <summary>
        /// The colours a new settings file starts with; a saved file overrides them.
        /// </summary>
        public DisplaySettings()
        {
            // Only these five colours get defaults; DetectionTypeBoth, DotsUHD, Magnitude and
            // Phase stay null, and Axis and Dot keep the default Color value until something
            // assigns them.
            Background = new SerializableColor { RealColor = Color.Black };
            Grid = new SerializableColor { RealColor = Color.DimGray };
            Outline = new SerializableColor { RealColor = Color.White };
            Ruler = new SerializableColor { RealColor = Color.Red };
            DotsAll = new SerializableColor { RealColor = Color.Lime };
        }

        public Color Axis
        {
            get;
            set;
        }

        public SerializableColor Background
        {
            get;
            set;
        }

        /// <summary>
        /// A code rather than a size: GetBathyDotSize maps it to the size actually used.
        /// </summary>
        public UInt32 BathyDotSize
        {
            get;
            set;
        }

        public bool CoverageEnable
        {
            get;
            set;
        }

        public SerializableColor DetectionTypeBoth
        {
            get;
            set;
        }

        public Color Dot
        {
            get;
            set;
        }

        public enumDisplayDotColorIdx DotColorEnum
        {
            get;
            set;
        }

        public SerializableColor DotsAll
        {
            get;
            set;
        }

        public SerializableColor DotsUHD
        {
            get;
            set;
        }

        public SerializableColor Grid
        {
            get;
            set;
        }

        public bool Horz_GridLines
        {
            get;
            set;
        }

        public bool Horz_ShowAxis
        {
            get;
            set;
        }

        public bool INS_Monitor_Shown
        {
            get;
            set;
        }

        public SerializableColor Magnitude
        {
            get;
            set;
        }

        public SerializableColor Phase
        {
            get;
            set;
        }

        public SerializableColor Outline
        {
            get;
            set;
        }

        public bool RotateEnable
        {
            get;
            set;
        }

        public SerializableColor Ruler
        {
            get;
            set;
        }

        public bool ShiftCoverageSingleEdge
        {
            get;
            set;
        }

        public enumDisplayUnits Units
        {
            get;
            set;
        }

        public bool Vert_GridLines
        {
            get;
            set;
        }

        public bool Vert_ShowAxis
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces a null Background, Grid, Outline or Ruler with a new SerializableColor holding
        /// that class's own defaults; colours already set, and every other colour property, are
        /// left alone, so a second call changes nothing further.
        /// </summary>
        public void Initialize()
        {
            if (null == Background)
                Background = new SerializableColor();

            if (null == Grid)
                Grid = new SerializableColor();

            if (null == Outline)
                Outline = new SerializableColor();

            if (null == Ruler)
                Ruler = new SerializableColor();
        }

        // Method for returning the actual dot size based on the BathyDotSize value
        public Int32 GetBathyDotSize()
        {
            // Code 1 gives 1; code 0 and every other value, such as 7, give 3, so an out-of-range
            // stored code falls back to the same size as code 0.
            switch (BathyDotSize)
            {
                case 0:
                    return 3;
                case 1:
                    return 1;
                default:
                    return 3;
            }
        }
    }
}
