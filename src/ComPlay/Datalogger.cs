using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ComPlay
{
    /// <summary>
    /// Main window: reads NMEA text from the GPS receiver on a serial port, lists each fix and
    /// shows it on the globe viewer.
    /// </summary>
    public partial class Datalogger : Form
    {
        #region Private Variables
        private GPSDataParser gpsDataParser = new GPSDataParser();
        private GoogleEarthAPI googleEarth = new GoogleEarthAPI();
        // Text after the last '\n' read so far: the start of a sentence still arriving.
        private string pending = "";
        #endregion

        #region Constructor
        public Datalogger()
        {
            InitializeComponent();
            comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
        }
        #endregion

        #region Event Handlers
        private void buttonStartStop_Click(object sender, EventArgs e)
        {
            if (serialPortGPS.IsOpen)
            {
                timerRead.Stop();
                serialPortGPS.Close();
                buttonStartStop.Text = "Start";
                return;
            }
            try
            {
                serialPortGPS.PortName = comboBoxPort.Text;
                serialPortGPS.BaudRate = int.Parse(comboBoxBaudRate.Text);
                serialPortGPS.Open();
                pending = "";
                timerRead.Start();
                buttonStartStop.Text = "Stop";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void timerRead_Tick(object sender, EventArgs e)
        {
            // Polled, since Mono's SerialPort never raises DataReceived, and read only when
            // something waits, since ReadExisting on an idle port can stall under Mono.
            if (serialPortGPS.IsOpen && serialPortGPS.BytesToRead > 0)
                ReadGPSData(serialPortGPS.ReadExisting());
        }
        #endregion

        #region My Methods
        /// <summary>
        /// Lists and shows each fix in the complete lines read so far, and keeps the rest for the
        /// next read.
        /// </summary>
        public void ReadGPSData(string data)
        {
            data = pending + data;
            int end = data.LastIndexOf('\n') + 1;
            pending = data.Substring(end);
            foreach (string record in gpsDataParser.GetCoordinates(data.Substring(0, end)))
            {
                if (record == "")
                    continue;
                // longitude|latitude|speed|UTC time
                string[] fix = record.Split('|');
                string localTime = gpsDataParser.GetLocalTime(fix[3]);
                listViewFixes.Items.Add(new ListViewItem(new string[] { fix[0], fix[1], fix[2], localTime }));
                googleEarth.LoadKmlData("<kml xmlns=\"http://www.opengis.net/kml/2.2\"><Placemark><name>" + localTime +
                    "</name><description>" + fix[2] + " km/h</description><Point><coordinates>" + fix[0] + "," + fix[1] +
                    "</coordinates></Point></Placemark></kml>");
            }
        }
        #endregion
    }
}
