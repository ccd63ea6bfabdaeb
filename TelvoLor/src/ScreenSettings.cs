/*
 * Holds the main window's state, size, location and splitter distance, plus a saved screen
 * position for each of a fixed set of dialogs and monitor windows, as one serializable object.
 * Each property is a plain pass-through to its own field, with no validation or change
 * notification. Whatever code loads and saves this object reads and writes these properties
 * directly, so a value set here is kept exactly as given until replaced.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TelvoLor
{
    /// <summary>
    /// Screen Settings
    /// </summary>
    [Serializable()]
    public class ScreenSettings
    {
        /// <summary>
        /// The main window starts at 800 by 600 unless a stored value overwrites it, so a fresh
        /// instance still yields a usable size.
        /// </summary>
        private Size _WindowSize = new Size(800,600);
        /// <summary>
        /// Every location, main and dialog alike, defaults to (0,0) and is never range-checked
        /// here, so a stored point can lie outside every current screen.
        /// </summary>
        private Point _WindowLocation = new Point(0,0);
        private Point _WindowLocation_CommSettings = new Point(0,0);
        private Point _WindowLocation_OpSettings = new Point(0,0);
        private Point _WindowLocation_INS_Monitor = new Point(0, 0);
        private Point _WindowLocation_ISP_Monitor = new Point(0, 0);
        private Point _WindowLocation_InstallationSettings = new Point(0, 0);
        private Point _WindowLocation_OceanSettings = new Point(0, 0);
        private Point _WindowLocation_EngineeringSettings = new Point(0, 0);
        private Point _WindowLocation_StatusDialog = new Point(0, 0);
        private Point _WindowLocation_ExtStatusDialog = new Point(0, 0);
        private Point _WindowLocation_FirmwareDialog = new Point(0, 0);
        private Point _WindowLocation_MultiModeSettings = new Point(0, 0);
        private Point _WindowLocation_OptionsDialog = new Point(0, 0);
        private Point _WindowLocation_SaturationMonitor = new Point( 0,0 );  
        private Point _WindowLocation_SaturationMonitor2 = new Point( 0,0 );
        private Point _WindowLocation_FLS_Settings = new Point(0, 0);
        private Point _WindowLocation_ISP_Settings = new Point(0, 0);
        private Point _WindowLocation_TruePixMonitor = new Point( 0,0 );
        private Point _WindowLocation_TruePixMonitor2 = new Point(0, 0);

        /// <summary>
        /// No initializer is given, so this starts as FormWindowState.Normal, the enum's zero
        /// value, until a value is assigned.
        /// </summary>
        FormWindowState _WindowState;
        public FormWindowState WindowState
        {
            get { return _WindowState; }
            set { _WindowState = value;  }
        }

        /// <summary>
        /// Size is a struct, so this getter hands back a copy: changing Width on the returned value
        /// leaves the stored size untouched, and the caller must assign a whole new Size instead.
        /// </summary>
        public Size WindowSize
        {
            get { return _WindowSize; }
            set { _WindowSize = value; }
        }

        /// <summary>
        /// Point is likewise a struct; to move the window from (0,0) to (100,50), assign new
        /// Point(100,50) rather than setting X and Y on the returned copy.
        /// </summary>
        public Point WindowLocation
        {
            get { return _WindowLocation; }
            set { _WindowLocation = value; }
        }


        public Point WindowLocation_CommSettings
        {
            get { return _WindowLocation_CommSettings; }
            set { _WindowLocation_CommSettings = value; }
        }

        public Point WindowLocation_OpSettings
        {
            get { return _WindowLocation_OpSettings; }
            set { _WindowLocation_OpSettings = value; }
        }

        public Point WindowLocation_FLS_Settings
        {
            get { return _WindowLocation_FLS_Settings; }
            set { _WindowLocation_FLS_Settings = value; }
        }

        public Point WindowLocation_ISP_Settings
        {
            get { return _WindowLocation_ISP_Settings; }
            set { _WindowLocation_ISP_Settings = value; }
        }


        public Point WindowLocation_INS_Monitor
        {
            get { return _WindowLocation_INS_Monitor; }
            set { _WindowLocation_INS_Monitor = value; }
        }

        public Point WindowLocation_InstallationSettings
        {
            get { return _WindowLocation_InstallationSettings; }
            set { _WindowLocation_InstallationSettings = value; }
        }

        public Point WindowLocation_ISP_Monitor
        {
            get { return _WindowLocation_ISP_Monitor; }
            set { _WindowLocation_ISP_Monitor = value; }
        }


        public Point WindowLocation_MultiModeSettings
        {
            get { return _WindowLocation_MultiModeSettings; }
            set { _WindowLocation_MultiModeSettings = value; }
        }

        public Point WindowLocation_OceanSettings
        {
            get { return _WindowLocation_OceanSettings; }
            set { _WindowLocation_OceanSettings = value; }
        }

        public Point WindowLocation_EngineeringSettings
        {
            get { return _WindowLocation_EngineeringSettings; }
            set { _WindowLocation_EngineeringSettings = value; }
        }

        public Point WindowLocation_StatusDialog
        {
            get { return _WindowLocation_StatusDialog; }
            set { _WindowLocation_StatusDialog = value; }
        }
        public Point WindowLocation_ExtStatusDialog
        {
            get { return _WindowLocation_ExtStatusDialog; }
            set { _WindowLocation_ExtStatusDialog = value; }
        }
        public Point WindowLocation_FirmwareDialog
        {
            get { return _WindowLocation_FirmwareDialog; }
            set { _WindowLocation_FirmwareDialog = value; }
        }
        public Point WindowLocation_OptionsDialog
        {
            get { return _WindowLocation_OptionsDialog; }
            set { _WindowLocation_OptionsDialog = value; }
        }
        /// <summary>
        /// This position and the one for the numbered twin below are stored independently, so
        /// saving one never alters the other.
        /// </summary>
        public Point WindowLocation_SaturationMonitor
        {
            get { return _WindowLocation_SaturationMonitor; }
            set { _WindowLocation_SaturationMonitor = value; }
        }
        public Point WindowLocation_SaturationMonitor2
        {
            get { return _WindowLocation_SaturationMonitor2; }
            set { _WindowLocation_SaturationMonitor2 = value; }
        }
        /// <summary>
        /// Like the saturation pair above, this monitor and its numbered twin each keep their own
        /// separate position.
        /// </summary>
        public Point WindowLocation_TruePixMonitor
        {
            get { return _WindowLocation_TruePixMonitor; }
            set { _WindowLocation_TruePixMonitor = value; }
        }
        public Point WindowLocation_TruePixMonitor2
        {
            get { return _WindowLocation_TruePixMonitor2; }
            set { _WindowLocation_TruePixMonitor2 = value; }
        }
       

        /// <summary>
        /// Starts at 0 until set, and any integer is accepted here with no range or sign check.
        /// </summary>
        public int MainWindow_SplitterDistance { get; set; }
   
    }
}
