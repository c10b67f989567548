/*
 * Collects telephony and SIM properties from the TelephonyManager into a ListView when the view is
 * created, and shows one GSM signal reading each time the button asks for it. OnCreateView fills
 * mItems row by row inside a try block and then binds the rows to the list. The button's click
 * handler starts signal-strength listening and subscribes HandleSignalStrengthChanged. That
 * handler unsubscribes and stops listening as soon as it gets a value. mTelephonyMgr and
 * _signalStrengthListener are assigned in OnCreateView, so it must run before the button handler
 * or OnDestroyView uses them.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Database;
using Android.Provider;

using Java.IO;
using System;
using Java.Util.Concurrent;

using Android.Telephony;
using Android.Content;

using System.Collections.Generic;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class SIM : Android.App.Fragment
    {
        Button _getGsmSignalStrengthButton;
        TelephonyManager mTelephonyMgr;
        GsmSignalStrengthListener _signalStrengthListener;

        ImageView _gsmStrengthImageView;
        TextView _gsmStrengthTextView;

        /// <summary>
        /// Rows are shown in the order they are added, so the list stops at whichever row threw
        /// inside the try block.
        /// </summary>
        List<string> mItems;
        ListView lv;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ViewPager3, null);

            lv = view.FindViewById<ListView>(Resource.Id.listcpu);
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
            imageView.SetImageResource(Resource.Drawable.tel);

            // This manager is also used by the click handler, the signal callback and
            // OnDestroyView.
            mTelephonyMgr = (TelephonyManager)inflater.Context.GetSystemService(Android.Content.Context.TelephonyService);

            try
            {
                _signalStrengthListener = new GsmSignalStrengthListener();
                _gsmStrengthTextView = view.FindViewById<TextView>(Resource.Id.textView1);
                _gsmStrengthImageView = view.FindViewById<ImageView>(Resource.Id._gsmStrengthImageView);
                _getGsmSignalStrengthButton = view.FindViewById<Button>(Resource.Id._getGsmSignalStrengthButton);
                _getGsmSignalStrengthButton.Click += DisplaySignalStrength;

                mItems = new List<string>();
                mItems.Add("Line number 1: " + mTelephonyMgr.Line1Number);
                mItems.Add("Phone type: " + mTelephonyMgr.PhoneType);
                mItems.Add("Cell location: " + mTelephonyMgr.CellLocation);
                mItems.Add("Data activity: " + mTelephonyMgr.DataActivity);
                mItems.Add("Call state: " + mTelephonyMgr.CallState);
                mItems.Add("Data Network type: " + mTelephonyMgr.DataNetworkType);
                mItems.Add("Is Sms capable: " + mTelephonyMgr.IsSmsCapable.ToString());
                // ToUpper throws if the operator name is null, so the rows would end after the SMS
                // row and the catch row would follow.
                mItems.Add("Network Operator: " + mTelephonyMgr.NetworkOperatorName.ToUpper());
                mItems.Add("Network type: " + mTelephonyMgr.NetworkType);
                mItems.Add("SIM Operator:  " + mTelephonyMgr.SimOperatorName);
                mItems.Add("SIM Country ISO #: " + mTelephonyMgr.SimCountryIso.ToUpper());
                mItems.Add("Sim Serial #: " + mTelephonyMgr.SimSerialNumber);
                mItems.Add("SIM state: " + mTelephonyMgr.SimState);

                // The cast and the Cid read throw when the cell location is null or of another
                // type, which leaves the 13 rows above followed by the catch row.
                Android.Telephony.Gsm.GsmCellLocation gsmCellLocation = (Android.Telephony.Gsm.GsmCellLocation)mTelephonyMgr.CellLocation;

                int cid = gsmCellLocation.Cid;
                int lac = gsmCellLocation.Lac;
                string networkOperator = mTelephonyMgr.NetworkOperator;

                mItems.Add("GSM BTS Cid: " + cid);
                mItems.Add("GSM Lac current location BTSs area: " + lac);

                int mMcc = 0;
                int mMnc = 0;
                // The operator string is the MCC followed by the MNC. For example, "12345" gives
                // Mcc 123 and Mnc 45, and "123045" gives Mnc 45 because int.Parse drops the
                // leading zero. A string shorter than three characters, or one with non-digits,
                // throws and goes to the catch.
                if (!Android.Text.TextUtils.IsEmpty(networkOperator))
                {
                    mMcc = int.Parse(networkOperator.Substring(0, 3));
                    mMnc = int.Parse(networkOperator.Substring(3));

                    mItems.Add("GSM Mcc (Mobile Country Code): " + mMcc);
                    mItems.Add("GSM Cell Mnc (Mobile Network Code): " + mMnc);
                }

                // On the success path, the roaming row is always the last row.
                if (mTelephonyMgr.IsNetworkRoaming)
                {
                    mItems.Add("Roaming: On");
                }
                else
                {
                    mItems.Add("Roaming: Off");
                }

            }
            catch (System.Exception)
            {
                // Falls through to the adapter below, so the rows collected so far are shown
                // followed by this one.
                mItems.Add("No SIM Card: ");
            }

            
            // Create ArrayAdapter using the selection list dynamically
            ArrayAdapter<String> ArrayAdapter = new ArrayAdapter<String>(inflater.Context,
                Android.Resource.Layout.SimpleListItem1, mItems);

            // Attach the adapter to listview
            lv.Adapter = ArrayAdapter;

            return view;
        }
        /// <summary>
        /// Listening starts before the handler is attached, and the handler removes itself, so each
        /// click leads to one update of the image and text.
        /// </summary>
        void DisplaySignalStrength(object sender, EventArgs e)
        {
            mTelephonyMgr.Listen(_signalStrengthListener, PhoneStateListenerFlags.SignalStrengths);
            _signalStrengthListener.SignalStrengthChanged += HandleSignalStrengthChanged;
        }
        /// <summary>
        /// A listener that got no GSM reading is still listening; it stops with the view.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();
            mTelephonyMgr.Listen(_signalStrengthListener, PhoneStateListenerFlags.None);
        }
        /// <summary>
        /// The handler detaches and stops listening before touching the views, which makes every
        /// reading one-shot. The value is in asu and dBm is -113 + 2 × asu, so 15 asu gives -83 dBm
        /// and 31 asu gives -51 dBm. The asu number is also used as the image level.
        /// </summary>
        private void HandleSignalStrengthChanged(int strength)
        {
            _signalStrengthListener.SignalStrengthChanged -= HandleSignalStrengthChanged;
            mTelephonyMgr.Listen(_signalStrengthListener, PhoneStateListenerFlags.None);


            _gsmStrengthImageView.SetImageLevel(strength);
            _gsmStrengthTextView.Text = string.Format("Signal Strength ({0}asu)({1}dBm)", strength, -113 + 2 * strength);

        }
    }
}
