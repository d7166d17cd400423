// Stand-in for the globe viewer's COM library EARTHLib. Every ApplicationGEClass attaches to the
// one viewer of the process, whose state is held in the static fields below. It draws nothing:
// each call that changes what the viewer would show prints one line to standard output instead.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Xml;

namespace EARTHLib
{
    public class ApplicationGEClass : IApplicationGE
    {
        #region Viewer state
        // The HRESULT the viewer returns for a feature that it does not hold.
        private const int INVALID_FEATURE = unchecked((int)0x80048001);

        private static readonly FeatureGEClass myPlaces = new FeatureGEClass("My Places", null);
        private static readonly FeatureGEClass temporaryPlaces = new FeatureGEClass("Temporary Places", null);
        private static readonly List<FeatureGEClass> features = new List<FeatureGEClass>();
        private static CameraInfoGE camera = new CameraInfoGEClass();
        private static FeatureGEClass highlighted;
        private static bool online;
        private static double autoPilotSpeed = 1;
        private static double elevationExaggeration = 1;
        #endregion

        #region Camera and view
        /// <summary>
        /// Always reports 1 here, whereas the viewer's library reports whether the viewer has
        /// finished starting.
        /// </summary>
        public int IsInitialized()
        {
            return 1;
        }

        public CameraInfoGE GetCamera(int considerTerrain)
        {
            return camera;
        }

        /// <summary>
        /// Ignores speed and takes the new camera at once, where the viewer flies there at that
        /// speed.
        /// </summary>
        public void SetCamera(CameraInfoGE camera, double speed)
        {
            ApplicationGEClass.camera = camera;
            CameraInfoGEClass c = (CameraInfoGEClass)camera;
            Console.WriteLine("EARTHLib stand-in: camera set to latitude {0}, longitude {1}, altitude {2}, range {3}, tilt {4}, azimuth {5}",
                c.Latitude, c.Longitude, c.Altitude, c.Range, c.Tilt, c.Azimuth);
        }

        public void SetCameraParams(double lat, double lon, double alt, AltitudeModeGE altMode, double range, double tilt, double azimuth, double speed)
        {
            CameraInfoGEClass c = new CameraInfoGEClass();
            c.Latitude = lat;
            c.Longitude = lon;
            c.Altitude = alt;
            c.AltitudeMode = altMode;
            c.Range = range;
            c.Tilt = tilt;
            c.Azimuth = azimuth;
            SetCamera(c, speed);
        }

        /// <summary>
        /// Writes a blank 640 by 480 JPEG and ignores quality, where the viewer saves a picture of
        /// its current view.
        /// </summary>
        public void SaveScreenShot(string fileName, int quality)
        {
            using (Bitmap blank = new Bitmap(640, 480))
            {
                blank.Save(fileName, ImageFormat.Jpeg);
            }
        }

        public ViewExtentsGEClass ViewExtents
        {
            get { return new ViewExtentsGEClass(); }
        }

        /// <summary>
        /// Always 0 here, where the viewer gives the handle of its main window.
        /// </summary>
        public int GetMainHwnd()
        {
            return 0;
        }
        #endregion

        #region KML and features
        public void OpenKmlFile(string fileName, int suppressMessages)
        {
            XmlDocument kml = new XmlDocument();
            kml.Load(fileName);
            AddFeatures(kml, fileName);
        }

        public void LoadKmlData(ref string kmlData)
        {
            XmlDocument kml = new XmlDocument();
            kml.LoadXml(kmlData);
            AddFeatures(kml, "");
        }

        // Every element with a <name> is a feature, kept in the temporary places.
        private static void AddFeatures(XmlDocument kml, string source)
        {
            List<string> names = new List<string>();
            foreach (XmlElement name in kml.GetElementsByTagName("name"))
            {
                string id = ((XmlElement)name.ParentNode).GetAttribute("id");
                features.Add(new FeatureGEClass(name.InnerText, source + "#" + id));
                names.Add(name.InnerText);
            }
            Console.WriteLine("EARTHLib stand-in: KML loaded {0}with {1}", source == "" ? "" : "from " + source + " ", string.Join(", ", names));
        }

        public FeatureGE GetFeatureByName(string name)
        {
            return features.Find(f => f.Name == name);
        }

        public FeatureGE GetFeatureByHref(string href)
        {
            return features.Find(f => f.Href == href);
        }

        private static FeatureGEClass Held(FeatureGE feature)
        {
            FeatureGEClass f = feature as FeatureGEClass;
            if (f != myPlaces && f != temporaryPlaces && !features.Contains(f))
                throw new COMException("Invalid or deleted feature", INVALID_FEATURE);
            return f;
        }

        public void SetFeatureView(FeatureGE feature, double speed)
        {
            Console.WriteLine("EARTHLib stand-in: view set to " + Held(feature).Name);
        }

        public void ShowDescriptionBalloon(FeatureGE feature)
        {
            highlighted = Held(feature);
            Console.WriteLine("EARTHLib stand-in: balloon shown for " + highlighted.Name);
        }

        public void HideDescriptionBalloons()
        {
            highlighted = null;
            Console.WriteLine("EARTHLib stand-in: balloons hidden");
        }

        public FeatureGE GetHighlightedFeature()
        {
            return highlighted;
        }

        public FeatureGE GetMyPlaces()
        {
            return myPlaces;
        }

        public FeatureGE GetTemporaryPlaces()
        {
            return temporaryPlaces;
        }

        public FeatureCollectionGEClass GetLayersDatabases()
        {
            return new FeatureCollectionGEClass();
        }
        #endregion

        #region Session and settings
        public int IsOnline()
        {
            return online ? 1 : 0;
        }

        /// <summary>
        /// Login and Logout only flip the flag read by IsOnline; nothing connects to a server as
        /// the viewer does.
        /// </summary>
        public void Login()
        {
            online = true;
        }

        public void Logout()
        {
            online = false;
        }

        // Nothing is streamed, so all there is has arrived.
        public int StreamingProgressPercentage
        {
            get { return 100; }
        }

        public double AutoPilotSpeed
        {
            get { return autoPilotSpeed; }
            set { autoPilotSpeed = value; }
        }

        public double ElevationExaggeration
        {
            get { return elevationExaggeration; }
            set { elevationExaggeration = value; }
        }

        // The version is the stand-in's own.
        public int VersionMajor
        {
            get { return typeof(ApplicationGEClass).Assembly.GetName().Version.Major; }
        }

        public int VersionMinor
        {
            get { return typeof(ApplicationGEClass).Assembly.GetName().Version.Minor; }
        }

        public int VersionBuild
        {
            get { return typeof(ApplicationGEClass).Assembly.GetName().Version.Build; }
        }

        public AppTypeGE VersionAppType
        {
            // Always the zero value here, where the viewer reports which edition is running.
            get { return default(AppTypeGE); }
        }
        #endregion
    }
}
