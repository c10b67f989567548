/*
 * Lists every sensor the device reports and shows live readings from the accelerometer, magnetic
 * field, proximity and orientation sensors in four text views. OnCreateView registers the fragment
 * for whichever of those four sensors exist, finds the text views, stores the SensorManager in
 * mSensorManager and builds the list. OnResume then registers all four types at UI rate, and
 * OnPause removes every registration. OnSensorChanged is the one callback for every sensor, and it
 * sends each event to its text view by sensor type.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Util;
using System.Collections.Generic;
using System.Linq;
using static Android.Hardware.SensorManager;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class sensors : Android.App.Fragment, ISensorEventListener
    {
        /// <summary>
        /// The lock is static, so every instance of this fragment shares it, and each text-view
        /// update holds it.
        /// </summary>
        private static readonly object _syncLock = new object();
        List<string> mItems;
        ListView lv;
        SensorManager mSensorManager;

        /// <summary>
        /// Set in OnCreateView and kept after the rows are built from it.
        /// </summary>
        IList<Sensor> sensorList;
        TextView _sensorAccTextView, _sensorMagTextView, _sensorProxTextView, _sensorOrienTextView;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Accuracy changes are ignored, and readings are shown however accurate they are.
        /// </summary>
        public void OnAccuracyChanged(Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
        {
        }

        /// <summary>
        /// Events from any other sensor type fall through without changing any view. The three-axis
        /// sensors read Values[0] to Values[2], while proximity reads only Values[0]. "{0:f}"
        /// prints fixed-point, so 9.80665 becomes 9.81 under the invariant culture. The magnetic
        /// values use default formatting.
        /// </summary>
        public void OnSensorChanged(SensorEvent e)
        {
                if (e.Sensor.Type == SensorType.MagneticField)
                {
                    lock (_syncLock)
                    {
                        _sensorMagTextView.Text = "Magnetic Field Sensor: " + string.Format("X={0} µT, Y={1} µT, Z={2} µT", e.Values[0], e.Values[1], e.Values[2]);
                    }
                }
                else if (e.Sensor.Type == SensorType.Accelerometer)
                {
                    lock (_syncLock)
                    {
                        _sensorAccTextView.Text = "Acceleration Sensor: " + string.Format("X={0:f} m/s², Y={1:f} m/s², Z={2:f} m/s²", e.Values[0], e.Values[1], e.Values[2]);
                    }
                }
                else if (e.Sensor.Type == SensorType.Proximity)
                {
                    lock (_syncLock)
                    {
                        _sensorProxTextView.Text = "Proximity Sensor: " + string.Format("{0:f} cm", e.Values[0]);
                    }
                }
                else if (e.Sensor.Type == SensorType.Orientation)
                {
                    //Values [Azimuth, Pitch, Roll]
                    lock (_syncLock)
                    {
                        _sensorOrienTextView.Text = "Orientation Sensor: " + string.Format("Azimuth={0:f}, Pitch={1:f}, Roll={2:f}", e.Values[0], e.Values[1], e.Values[2]);
                    }
                }

        }
        /// <summary>
        /// mSensorManager is assigned in OnCreateView, which the fragment lifecycle runs before OnResume.
        /// Registering here before that would fail on null.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            // Re-registers the four types at UI rate after each pause, because OnPause removed
            // every registration for this listener.
            mSensorManager.RegisterListener(this, mSensorManager.GetDefaultSensor(SensorType.Accelerometer), SensorDelay.Ui);
            mSensorManager.RegisterListener(this, mSensorManager.GetDefaultSensor(SensorType.MagneticField), SensorDelay.Ui);
            mSensorManager.RegisterListener(this, mSensorManager.GetDefaultSensor(SensorType.Proximity), SensorDelay.Ui);
            mSensorManager.RegisterListener(this, mSensorManager.GetDefaultSensor(SensorType.Orientation), SensorDelay.Ui);
        }

        /// <summary>
        /// UnregisterListener(this) removes every sensor registered on mSensorManager for this listener.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();
            //Stop sensor data flow while Pause state
            mSensorManager.UnregisterListener(this);
        }

        /// <summary>
        /// Sets up the views and the sensor list, and registers for the four live sensors.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            SensorManager lSensorManager = (SensorManager)inflater.Context.GetSystemService(Android.Content.Context.SensorService);
            // GetDefaultSensor gives null when the device has no sensor of that type, and those
            // are skipped below. Proximity alone is registered at the fastest rate.
            Sensor mMagneticSensor = lSensorManager.GetDefaultSensor(SensorType.MagneticField), mAccSensor = lSensorManager.GetDefaultSensor(SensorType.Accelerometer), mProxSensor = lSensorManager.GetDefaultSensor(SensorType.Proximity), mOriSensor = lSensorManager.GetDefaultSensor(SensorType.Orientation);

            if (mMagneticSensor != null)
                lSensorManager.RegisterListener(this, mMagneticSensor, SensorDelay.Normal);
            if (mAccSensor != null)
                lSensorManager.RegisterListener(this, mAccSensor, SensorDelay.Normal);
            if (mProxSensor != null)
                lSensorManager.RegisterListener(this, mProxSensor, SensorDelay.Fastest);
            if (mOriSensor != null)
                lSensorManager.RegisterListener(this, mOriSensor, SensorDelay.Normal);


            View view = inflater.Inflate(Resource.Layout.ViewPager2, null);

            lv = view.FindViewById<ListView>(Resource.Id.listcpu);

            _sensorAccTextView = view.FindViewById<TextView>(Resource.Id._sensorAccTextView);
            _sensorMagTextView = view.FindViewById<TextView>(Resource.Id._sensorMagTextView);
            _sensorProxTextView = view.FindViewById<TextView>(Resource.Id._sensorProxTextView);
            _sensorOrienTextView = view.FindViewById<TextView>(Resource.Id._sensorOrienTextView);

            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
            imageView.SetImageResource(Resource.Drawable.sensor);

            // Create SensorManager
            mSensorManager = (SensorManager)inflater.Context.GetSystemService(Android.Content.Context.SensorService);


            // Build list of sensors
            sensorList = mSensorManager.GetSensorList(SensorType.All);

            // Make mItem hold our selected items
            mItems = new List<string>();
            // Count() is LINQ over the IList and equals sensorList.Count.
            mItems.Add("# Sensors available inside: " + sensorList.Count());

            // Each row begins with a newline, so every sensor entry starts with a blank line.
            // Power is labelled in mA, and range and resolution are printed as reported.
            foreach (Sensor sensor in sensorList)
            {
                mItems.Add("\nType: "+ sensor.Type +"\nName: " + sensor.Name + "\nVendor: " + sensor.Vendor + "\nPower in use (while in use): " + sensor.Power + " mA\nMaximum Range: " + sensor.MaximumRange + "\nResolution: "+ sensor.Resolution +"");
            }

            // Create ArrayAdapter using the selection list dynamically
            ArrayAdapter<string> ArrayAdapter = new ArrayAdapter<string>(inflater.Context,
                Android.Resource.Layout.SimpleListItem1, mItems);

            // Attach the adapter to listview
            lv.Adapter = ArrayAdapter;
            return view;
        }

    }
}
