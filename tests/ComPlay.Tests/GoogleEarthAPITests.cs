/*
 * Drives the GoogleEarthAPI wrapper: KML text loads a placemark that is found by name and viewed,
 * and viewer failures come out as the wrapper's exceptions.
 */
using System;
using System.Runtime.InteropServices;
using Xunit;

namespace ComPlay.Tests
{
    public class GoogleEarthAPITests
    {
        [Fact]
        public void LoadedPlacemarkIsFoundByNameAndViewed()
        {
            GoogleEarthAPI earth = new GoogleEarthAPI();
            earth.LoadKmlData("<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Placemark><name>Puerta del Sol</name>" +
                "<Point><coordinates>-3.7035,40.4168</coordinates></Point></Placemark></kml>");

            EARTHLib.FeatureGEClass placemark = earth.GetFeatureByName("Puerta del Sol");

            Assert.NotNull(placemark);
            earth.SetFeatureView(placemark, 1);
        }

        [Fact]
        public void ViewerErrorsBecomeTheWrapperExceptions()
        {
            GoogleEarthAPI earth = new GoogleEarthAPI();

            // An unknown name gives no feature, which the viewer rejects with a COMException that
            // the wrapper wraps.
            InvalidOrDeletedFeatureException missing = Assert.Throws<InvalidOrDeletedFeatureException>(
                () => earth.SetFeatureView(earth.GetFeatureByName("never loaded"), 1));
            Assert.IsType<COMException>(missing.InnerException);

            // Assert.Throws matches the exact type, so this must be Exception itself, not a
            // subclass.
            Exception malformed = Assert.Throws<Exception>(() => earth.LoadKmlData("<kml><Placemark>"));
            Assert.Equal("Unknown Exception", malformed.Message);
        }
    }
}
