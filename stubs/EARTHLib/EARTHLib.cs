// Stand-in for the globe viewer's COM library EARTHLib: the types that ComPlay uses, with only
// the members that it calls. On Windows the project references the viewer's own library instead.
using System.Collections.Generic;

namespace EARTHLib
{
    /// <summary>
    /// Declares no members, where the viewer's library names its altitude modes, so code can only
    /// pass the zero value or a cast number.
    /// </summary>
    public enum AltitudeModeGE
    {
    }

    public enum AppTypeGE
    {
    }

    public interface CameraInfoGE
    {
    }

    public class CameraInfoGEClass : CameraInfoGE
    {
        internal double Latitude, Longitude, Altitude, Range, Tilt, Azimuth;
        internal AltitudeModeGE AltitudeMode;
    }

    public interface FeatureGE
    {
    }

    public class FeatureGEClass : FeatureGE
    {
        internal readonly string Name;
        internal readonly string Href;

        internal FeatureGEClass(string name, string href)
        {
            Name = name;
            Href = href;
        }
    }

    /// <summary>
    /// The viewer's layer databases; the stand-in has none.
    /// </summary>
    public class FeatureCollectionGEClass
    {
    }

    /// <summary>
    /// Has no members here, where the viewer's extents give the edges of the current view.
    /// </summary>
    public class ViewExtentsGEClass
    {
    }

    public interface IApplicationGE
    {
        int IsInitialized();
        CameraInfoGE GetCamera(int considerTerrain);
        void SetCamera(CameraInfoGE camera, double speed);
        void SetCameraParams(double lat, double lon, double alt, AltitudeModeGE altMode, double range, double tilt, double azimuth, double speed);
        void SaveScreenShot(string fileName, int quality);
        void OpenKmlFile(string fileName, int suppressMessages);
        void LoadKmlData(ref string kmlData);
        FeatureGE GetFeatureByName(string name);
        FeatureGE GetFeatureByHref(string href);
        void SetFeatureView(FeatureGE feature, double speed);
        int IsOnline();
        void Login();
        void Logout();
        void ShowDescriptionBalloon(FeatureGE feature);
        void HideDescriptionBalloons();
        FeatureGE GetHighlightedFeature();
        FeatureGE GetMyPlaces();
        FeatureGE GetTemporaryPlaces();
        FeatureCollectionGEClass GetLayersDatabases();
        int GetMainHwnd();
        int StreamingProgressPercentage { get; }
        double AutoPilotSpeed { get; set; }
        ViewExtentsGEClass ViewExtents { get; }
        int VersionMajor { get; }
        int VersionMinor { get; }
        int VersionBuild { get; }
        AppTypeGE VersionAppType { get; }
        double ElevationExaggeration { get; set; }
    }
}
