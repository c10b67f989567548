/*
 * Lists system facts in a ListView: OnCreateView formats uptime, reads build and locale
 * properties, and adds two probes. One probe tries to start su, and the other reads the VM library
 * property through reflection. Every row is built once when the view is created, with upper-cased
 * labels and some upper-cased values. getCurrentRuntimeValue turns the reflection failures it
 * catches into a readable row instead of throwing.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Provider;
using Android.Database;
using Android.Content.PM;
using Android.Hardware;
using Android.Icu.Text;

using static Android.Manifest;


using Android.Preferences;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class system : Android.App.Fragment
    {
        private List<string> mItems;
        private ListView lv;
        /// <summary>
        /// The property that names the VM library, and the library file names its value is matched
        /// against.
        /// </summary>
        private static readonly string SELECT_RUNTIME_PROPERTY = "persist.sys.dalvik.vm.lib";
        private static readonly string LIB_DALVIK = "libdvm.so";
        private static readonly string LIB_ART = "libart.so";
        private static readonly string LIB_ART_D = "libartd.so";

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.lista, null);
            lv = view.FindViewById<ListView>(Resource.Id.listView1);

            ImageView image = view.FindViewById<ImageView>(Resource.Id.imageView1);
            image.SetImageResource(Resource.Drawable.system);

            mItems = new List<string>();

            // UptimeMillis leaves out time spent in deep sleep. Whole days count in the hours, so an
            // uptime of 26 h 5 min shows as 26h:05m.
            TimeSpan ts = TimeSpan.FromMilliseconds(SystemClock.UptimeMillis());
            String uptime = String.Format("{0:D2}h:{1:D2}m:{2:D2}s:{3:D3}ms",
            (int)ts.TotalHours,
            ts.Minutes,
            ts.Seconds,
            ts.Milliseconds);

            mItems.Add("Uptime: ".ToUpper() + uptime);

            mItems.Add("Bootloader: ".ToUpper() + Android.OS.Build.Bootloader.ToUpper());

            mItems.Add("User: ".ToUpper() + Android.OS.Build.User.ToUpper());

            // SdkInt is the BuildVersionCodes enum, and concatenation uses its member name, for
            // example Lollipop for API 21, or the bare number when no member matches.
            mItems.Add("Android Code name: ".ToUpper() + Android.OS.Build.VERSION.SdkInt);

            mItems.Add("Android version #: ".ToUpper() + Android.OS.Build.VERSION.Release.ToUpper());

            

            // The language name is given in the default locale's own language, for example English
            // or Deutsch.
            mItems.Add("System Language: ".ToUpper() + Java.Util.Locale.Default.GetDisplayLanguage());

            // Sdk is the API level as a string, for example 21, so ToUpper leaves it unchanged.
            mItems.Add("API level: ".ToUpper() +  Android.OS.Build.VERSION.Sdk.ToUpper());

            mItems.Add("Security Patch Date: ".ToUpper() + Android.OS.Build.VERSION.SecurityPatch);

            // A bool concatenates as True or False.
            mItems.Add("Root Access: ".ToUpper() + executeShellCommand("su"));

            mItems.Add("Runtime: ".ToUpper() + getCurrentRuntimeValue());

            ArrayAdapter<string> adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.SimpleListItem1, mItems);
            lv.Adapter = adapter;

            return view;
        }

        /// <summary>
        /// Reads the property by reflection on android.os.SystemProperties and maps known library
        /// names to runtime names. Any other value is returned unchanged. Each caught failure is
        /// logged and returns a text that names it.
        /// </summary>
        private String getCurrentRuntimeValue()
        {
            try
            {
                Java.Lang.Class systemProperties = Java.Lang.Class.ForName("android.os.SystemProperties");
                try
                {
                    // An empty Java string exists only to supply java.lang.String's Class, used
                    // twice as the parameter types of get(String, String).
                    Java.Lang.String k = new Java.Lang.String();

                    Java.Lang.Reflect.Method get = systemProperties.GetMethod("get",

                             k.Class, k.Class);

                    // A null method gives a fixed text instead of being invoked.
                    if (get == null)
                        return "WTF?!";
                    try
                    {

                        // The method is static, so the receiver is ignored. The second argument is
                        // returned when the property is unset: from Android 5.0, ART is the only
                        // runtime.
                        String value = ((String)get.Invoke(systemProperties,
                          SELECT_RUNTIME_PROPERTY,
                          /* Assuming default is */Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.Lollipop ? LIB_ART : LIB_DALVIK));
                        // For example, libart.so maps to ART, while an unlisted library name is
                        // shown as read.
                        if (LIB_DALVIK.Equals(value))
                            return "Dalvik";
                        else if (LIB_ART.Equals(value))
                            return "ART";
                        else if (LIB_ART_D.Equals(value))
                            return "ART debug build";
                        return value;
                    }
                    catch (Java.Lang.IllegalAccessException e)
                    {
                        // The fragment's ToString serves as the log tag, and the returned text
                        // names the failing reflection step for the list row.
                        Android.Util.Log.Error(this.ToString(), e.Message);
                        return "IllegalAccessException";
                    }
                    catch (Java.Lang.IllegalArgumentException e)
                    {
                        Android.Util.Log.Error(this.ToString(), e.Message);
                        return "IllegalArgumentException";
                    }
                    catch (Java.Lang.Reflect.InvocationTargetException e)
                    {
                        Android.Util.Log.Error(this.ToString(), e.Message);
                        return "InvocationTargetException";
                    }
                }
                catch (Java.Lang.NoSuchMethodException e)
                {
                    Android.Util.Log.Error(this.ToString(), e.Message);
                    return "SystemProperties.get(String key, String def) method is not found";
                }
            }
            catch (Java.Lang.ClassNotFoundException e)
            {
                Android.Util.Log.Error(this.ToString(), e.Message);
                return "SystemProperties class is not found";
            }
        }

        /// <summary>
        /// Returns true as soon as Exec starts the command, which means an su binary was found and
        /// launched. It does not wait for the process or check whether root was granted. A command
        /// that cannot be started throws, and the method returns false.
        /// </summary>
        private bool executeShellCommand(String command)
        {
            Java.Lang.Process p = null;
            try
            {
                p = Java.Lang.Runtime.GetRuntime().Exec(command);
                return true;
            }
            catch (Java.Lang.Exception)
            {
                return false;
            }
            finally
            {
                // Any started process is destroyed so it is not left running. Errors from Destroy
                // are ignored, which keeps the true or false result.
                if (p != null)
                {
                    try
                    {
                        p.Destroy();
                    }catch(Java.Lang.Exception)
                    {
                       
                    }
                }
            }
        }

    }
}
