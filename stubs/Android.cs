// Stand-in for Android, its support library and the phone's Bluetooth radio.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
        }
    }
}

namespace Android.App
{
    public class ActivityAttribute : Attribute
    {
        public string Label, Theme;
        public bool MainLauncher;
    }

    public static class Application
    {
        public static Context Context = new();
    }

    public class Activity : Context
    {
        public static List<Activity> Screens = new();
        public List<View> Views = new();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void StartActivity(Intent intent)
        {
            Activity activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            Screens.Add(activity);
            // OnCreate runs at once with a null bundle, and the new screen is pushed onto Screens;
            // Android starts activities asynchronously.
            activity.OnCreate(null);
        }

        // Creates a view for each element with an id in the layout.
        public void SetContentView(int layoutResID)
        {
            XNamespace android = "http://schemas.android.com/apk/res/android";
            string name = typeof(SaralBijli.Resource.Layout).GetFields().First(f => (int)f.GetValue(null) == layoutResID).Name;
            foreach (XElement e in XDocument.Load(GetType().Assembly.GetManifestResourceStream(name)).Descendants())
            {
                string id = (string)e.Attribute(android + "id");
                if (id != null)
                {
                    View view = (View)Activator.CreateInstance(Type.GetType("Android.Widget." + e.Name.LocalName));
                    view.Id = IdOf(id.Split('/')[1]);
                    if (view is TextView text)
                    {
                        text.Text = (string)e.Attribute(android + "text");
                    }
                    Views.Add(view);
                }
            }
        }

        public static int IdOf(string name) => (int)typeof(SaralBijli.Resource.Id).GetField(name).GetValue(null);

        public T FindViewById<T>(int id) where T : View => Views.Find(v => v.Id == id) as T;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }
}

namespace Android.Content
{
    public class Context
    {
        /// <summary>
        /// Any name other than "bluetooth" gives null here, unlike Android, which also serves its
        /// other system services.
        /// </summary>
        public object GetSystemService(string name) => name == "bluetooth" ? new BluetoothManager() : null;
    }

    public class Intent(Context context, Type type)
    {
        public Type ActivityType = type;
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Views
{
    public class View
    {
        public int Id;
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text;
    }

    public class Button : TextView
    {
        public event EventHandler Click;

        public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class ListView : View
    {
        public ArrayAdapter Adapter;
    }

    public class ArrayAdapter(IList items)
    {
        public IList Items = items;
    }

    public class ArrayAdapter<T>(Context context, int textViewResourceId, T[] objects) : ArrayAdapter(objects) { }
}

namespace Android.Bluetooth
{
    public class BluetoothManager
    {
        public BluetoothAdapter Adapter => BluetoothAdapter.DefaultAdapter;
    }

    public class BluetoothAdapter
    {
        public static BluetoothAdapter DefaultAdapter = new();
        public bool IsEnabled, IsDiscovering;
        public List<BluetoothDevice> BondedDevices = new();

        /// <summary>
        /// The state changes at once and nothing is returned, whereas Android's enable and disable
        /// return a bool and finish asynchronously.
        /// </summary>
        public void Enable() => IsEnabled = true;

        public void Disable() => IsDiscovering = IsEnabled = false;

        /// <summary>
        /// Discovery here only copies IsEnabled and finds no devices; Android's returns a bool and
        /// reports each device it finds.
        /// </summary>
        public void StartDiscovery() => IsDiscovering = IsEnabled;
    }

    public class BluetoothDevice
    {
        public string Name, Address;
    }
}

namespace Android.Runtime { }
namespace Android.Provider { }
namespace Android.Support.V4.Content { }
namespace Android.Support.Design.Widget { }
