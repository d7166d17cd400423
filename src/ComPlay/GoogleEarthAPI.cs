/*
 * Wraps a Google Earth COM application object behind a .NET class, converting its integer flags to
 * and from bool and its COM failures into typed exceptions. The constructor creates the COM object
 * and blocks until it reports itself initialized, so every later call assumes a ready instance.
 * Each wrapped method makes one COM call inside a try block and hands any exception to
 * ThrowException, which always throws. The properties call straight through without that wrapping,
 * so their failures reach callers unchanged.
 */
using System.Windows.Forms;
using System.Threading;


namespace ComPlay
{
    /// <summary>
    /// Thrown by ThrowException when the COM call fails with HRESULT 0x80048002; the original
    /// exception is kept as the inner exception.
    /// </summary>
    public class ApplicationUninitializedException : System.ApplicationException
    {
        public ApplicationUninitializedException(string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown by ThrowException for HRESULT 0x80048001, carrying the original COM exception as its
    /// inner exception.
    /// </summary>
    public class InvalidOrDeletedFeatureException : System.ApplicationException
    {
        public InvalidOrDeletedFeatureException(string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Thrown by ThrowException for HRESULT 0x80048004, with the original COM exception as its
    /// inner exception.
    /// </summary>
    public class FeatureHasNoViewException : System.ApplicationException
    {
        public FeatureHasNoViewException(string message, System.Exception innerException)
        : base(message, innerException)
        {
        }
    }



    /// <summary>
    /// All members share the single COM object created in the constructor, so one instance talks to
    /// one Google Earth session.
    /// </summary>
    public class GoogleEarthAPI
    {
        #region Private Variable
        /// <summary>
        /// Set once in the constructor and never reassigned or released by this class.
        /// </summary>
        private EARTHLib.IApplicationGE _iapplicationGE;
        #endregion

        #region Constructor
        public GoogleEarthAPI()
        {
            // Creating the COM class can start or attach to the Google Earth process, and it may
            // not be usable yet.
            _iapplicationGE = new EARTHLib.ApplicationGEClass();
            
            // Polls every 500 ms with no timeout, so the constructor does not return until
            // IsInitialized reports nonzero. Calling it on a UI thread freezes that thread for the
            // whole wait.
            while (_iapplicationGE.IsInitialized() == 0)
            {
                System.Console.WriteLine("Waiting for Google Earth to initialize...");
                Thread.Sleep(500);
            }
        }
        #endregion

        #region My Methods

        /// <summary>
        /// Passes considerTerrain to COM as 1 or 0. The as cast yields null if the returned object
        /// is not a CameraInfoGEClass.
        /// </summary>
        public EARTHLib.CameraInfoGEClass GetCamera(bool considerTerrain)
        {
            try
            {
                return _iapplicationGE.GetCamera(considerTerrain ? 1 : 0) as EARTHLib.CameraInfoGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            // Only satisfies the compiler, because ThrowException never returns normally; the same
            // holds for every fallback return below.
            return null;// not reached
        }

        /// <summary>
        /// Forwards a camera object, typically one obtained from GetCamera, together with the speed
        /// used to move the view to it.
        /// </summary>
        public void SetCamera(EARTHLib.CameraInfoGEClass cameraInfo, double speed)
        {
            try
            {
                _iapplicationGE.SetCamera(cameraInfo, speed);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        /// <summary>
        /// Arguments go to COM in the order given; the inline notes mark alt and range as meters
        /// and azimuth as the heading.
        /// </summary>
        public void SetCameraParams(double lat, double lon, double alt, EARTHLib.AltitudeModeGE altMode, double range, double tilt, double azimuth, double speed)
        {

            try
            {
                _iapplicationGE.SetCameraParams(lat, lon, alt, altMode // altitude meter
                        , range // range meter.
                        , tilt
                        , azimuth //heading  azimuth
                        , speed
                );
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        /// <summary>
        /// The file name and quality are passed unchanged to COM, which does the writing.
        /// </summary>
        public void SaveScreenShot(string fileName, int quality)
        {
            try
            {
                _iapplicationGE.SaveScreenShot(fileName, quality);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        /// <summary>
        /// suppressMessages becomes 1 or 0 for the COM flag.
        /// </summary>
        public void OpenKmlFile(string fileName, bool suppressMessages)
        {
            try
            {
                _iapplicationGE.OpenKmlFile(fileName, suppressMessages ? 1 : 0);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        public void LoadKmlData(string data)
        {
            try
            {
                // The COM signature takes the string by reference; since data is this method's own
                // parameter, any change COM makes does not reach the caller's variable.
                _iapplicationGE.LoadKmlData(ref data);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        /// <summary>
        /// Like the other feature getters, returns null through the as cast when the COM result is
        /// not a FeatureGEClass.
        /// </summary>
        public EARTHLib.FeatureGEClass GetFeatureByName(string name)
        {
            try
            {
                return _iapplicationGE.GetFeatureByName(name) as EARTHLib.FeatureGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;// not reached
        }

        public EARTHLib.FeatureGEClass GetFeatureByHref(string href)
        {
            try
            {
                return _iapplicationGE.GetFeatureByHref(href) as EARTHLib.FeatureGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;// not reached
        }

        public void SetFeatureView(EARTHLib.FeatureGEClass feature, double speed)
        {
            try
            {
                _iapplicationGE.SetFeatureView(feature, speed);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }
        #endregion

        #region BalloonGE methods

        public bool IsInitialized()
        {
            try
            {
                // COM reports a status as an int, where 0 maps to false and any nonzero value to
                // true; IsOnline converts the same way.
                return _iapplicationGE.IsInitialized() == 0 ? false : true;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return false; // not reached
        }

        public bool IsOnline()
        {
            try
            {
                return _iapplicationGE.IsOnline() == 0 ? false : true;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return false;// not reached
        }


        public void Login()
        {
            try
            {
                _iapplicationGE.Login();
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        public void Logout()
        {
            try
            {
                _iapplicationGE.Logout();
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        public void ShowDescriptionBalloon(EARTHLib.FeatureGEClass feature)
        {
            try
            {
                _iapplicationGE.ShowDescriptionBalloon(feature);
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        public void HideDescriptionBalloons()
        {
            try
            {
                _iapplicationGE.HideDescriptionBalloons();
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
        }

        public EARTHLib.FeatureGEClass GetHighlightedFeature()
        {
            try
            {
                return _iapplicationGE.GetHighlightedFeature() as EARTHLib.FeatureGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;// not reached
        }

        public EARTHLib.FeatureGEClass GetMyPlaces()
        {
            try
            {
                return _iapplicationGE.GetMyPlaces() as EARTHLib.FeatureGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;// not reached
        }

        public EARTHLib.FeatureGEClass GetTemporaryPlaces()
        {
            try
            {
                return _iapplicationGE.GetTemporaryPlaces() as EARTHLib.FeatureGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;// not reached
        }

        public EARTHLib.FeatureCollectionGEClass GetLayersDatabases()
        {
            try
            {
                return _iapplicationGE.GetLayersDatabases() as EARTHLib.FeatureCollectionGEClass;
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return null;//not reached
        }

        /// <summary>
        /// Returns the window handle as the int the COM interface gives.
        /// </summary>
        public int GetMainHwnd()
        {
            try
            {
                return _iapplicationGE.GetMainHwnd();
            }
            catch (System.Exception e)
            {
                ThrowException(e);
            }
            return 0;// not reached
        }

        /// <summary>
        /// This property and those below read or write the COM object directly, so a COMException
        /// from them is not translated by ThrowException.
        /// </summary>
        public int StreamingProgressPercentage
        {
            get
            {
                return _iapplicationGE.StreamingProgressPercentage;
            }
        }


        public double AutoPilotSpeed
        {
            get
            {
                return _iapplicationGE.AutoPilotSpeed;
            }
            set
            {
                _iapplicationGE.AutoPilotSpeed = value;
            }
        }

        /// <summary>
        /// The as cast makes this null if the COM object is not a ViewExtentsGEClass.
        /// </summary>
        public EARTHLib.ViewExtentsGEClass ViewExtents
        {
            get
            {
                return _iapplicationGE.ViewExtents as EARTHLib.ViewExtentsGEClass;
            }
        }


        /// <summary>
        /// VersionMajor, VersionMinor and VersionBuild are read separately, each in its own COM
        /// call.
        /// </summary>
        public int VersionMajor
        {
            get
            {
                return _iapplicationGE.VersionMajor;
            }
        }

        public int VersionMinor
        {
            get
            {
                return _iapplicationGE.VersionMinor;
            }
        }

        public int VersionBuild
        {
            get
            {
                return _iapplicationGE.VersionBuild;
            }
        }

        public EARTHLib.AppTypeGE VersionAppType
        {
            get
            {
                return _iapplicationGE.VersionAppType;
            }
        }

        public double ElevationExaggeration
        {
            get
            {
                return _iapplicationGE.ElevationExaggeration;
            }
            set
            {
                _iapplicationGE.ElevationExaggeration = value;
            }
        }

        #endregion

        /// <summary>
        /// Always throws and never returns, which is why callers follow it with return statements
        /// that are never reached.
        /// </summary>
        private void ThrowException(System.Exception e)
        {
            string msg = "Unknown Exception";
            // Default for any exception that is not one of the three mapped COM codes. It is a
            // plain System.Exception with the message "Unknown Exception" and no inner exception.
            System.Exception refinedException = new System.Exception(msg);

            if (e is System.Runtime.InteropServices.COMException)
            {

                // ErrorCode is a signed int, so a failure HRESULT is negative: 0x80048001 arrives
                // as -2147188735. The unchecked cast keeps the same bits, giving 0x80048001 as
                // uint so the cases can compare against the hex constants.
                uint errorCode = unchecked((uint)((System.Runtime.InteropServices.COMException)e).ErrorCode);
                const uint Google_INVALID_FEATURE = 0x80048001;
                const uint Google_INVALID_INITIALIZE_APPLICATION = 0x80048002;
                const uint Google_NO_VIEW = 0x80048004;

                // A COMException whose code matches no case keeps the generic exception built
                // above.
                switch (errorCode)
                {
                    case Google_INVALID_FEATURE:
                        msg = "Invalid or deleted feature";
                        refinedException = new InvalidOrDeletedFeatureException(msg, e);
                        break;
                    case Google_INVALID_INITIALIZE_APPLICATION:
                        msg = "GoogleEarth not initilaized";
                        refinedException = new ApplicationUninitializedException(msg, e);
                        break;
                    case Google_NO_VIEW:
                        msg = "Feature has no view";
                        refinedException = new FeatureHasNoViewException(msg, e);
                        break;
                }
            }
            // Rethrows only the refined exception, so callers catch the specific types above or
            // System.Exception.
            throw refinedException;
        }
    }
}
