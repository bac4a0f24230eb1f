/*
 * Runs the launcher screen, which turns Bluetooth on and lists the paired devices. On creation it
 * gets the system Bluetooth manager and calls Enable. Enable turns the adapter on, starts
 * discovery and, if discovery is running, fills the list view with each paired device's name and
 * address under a header row. One button calls Enable again, another turns Bluetooth off and
 * clears the list, and the third opens the details screen.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Runtime;

using Android.Support.V7.App;
using Android.Support.V4.Content;
using Android.OS;
using Android.Provider;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;
using System.Resources;

namespace SaralBijli
{
    [Activity(Label = "@string/app_name", Theme = "@style/AppTheme", MainLauncher = true)]
    public class MainActivity : AppCompatActivity
    {
        private ListView list;
        BluetoothManager _manager;
        private string[] lisdt;
       
        /// <summary>
        /// Default adapter taken at field initialisation; Enable reads paired devices from it,
        /// while enabling and discovery go through _manager.Adapter.
        /// </summary>
        private BluetoothAdapter mBluetoothAdapter = BluetoothAdapter.DefaultAdapter;
        private List<string> s = new List<string>();
        private List<BluetoothDevice> FoundDevices = new List<BluetoothDevice>();
       
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            list = FindViewById<ListView>(Resource.Id.ListViewAvList);

            Button turnOnBtn = FindViewById<Button>(Resource.Id.button1);
            Button turnOffBtn = FindViewById<Button>(Resource.Id.button2);
            Button connectBtn = FindViewById<Button>(Resource.Id.buttonConnect);

            turnOnBtn.Click += BtnDiscover_Click;
            turnOffBtn.Click += BtnOffBluetooth_Click;
            connectBtn.Click += BtnConnect_Click;

            // Null when the service is unavailable, in which case Enable is skipped here and its
            // null-conditional calls do nothing later.
            _manager = (BluetoothManager)Application.Context.GetSystemService("bluetooth");

            if (_manager != null)
            {
                Enable();
                
            }
        }

        

        public void Enable()
        {
            // Android turns the adapter on asynchronously, so IsEnabled right after this call can
            // still be false, and then nothing is listed until Enable runs again.
            _manager?.Adapter.Enable();

            if (_manager?.Adapter.IsEnabled == true)
            {
                // discover new devices
                _manager.Adapter.StartDiscovery();

                if (_manager.Adapter.IsDiscovering)
                {
                    ICollection<BluetoothDevice> bondedDevices = mBluetoothAdapter.BondedDevices;
                    if (bondedDevices != null)
                    {
                        int count = 1;
                        // One extra slot for the header row; for example, two paired devices give
                        // three entries, with the devices at indices 1 and 2.
                        string[] availableDevices = new string[bondedDevices.Count + 1];
                        availableDevices[0] = "Device Name      -      Device Address";

                        foreach (BluetoothDevice device in bondedDevices)
                        {
                            availableDevices[count] = device.Name + "   -   " + device.Address;
                            count++;
                        }

                        // Each call replaces the adapter, so the list always shows the latest
                        // paired set.
                        list.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, availableDevices);
                    }
                    
                }
                    
            }
        }

        public void Disable()
        {
            _manager?.Adapter.Disable();
        }




        void BtnConnect_Click(object sender, EventArgs e)
        {
            // Opens the details screen without passing any device.
            StartActivity(new Intent(this, typeof(DeviceDetailsActivity)));
        }

        void BtnOffBluetooth_Click(object sender, EventArgs e)
        {
            this.Disable();
            // Empties the visible list; the discover button rebuilds it through Enable.
            list.Adapter = null;
        }
        void BtnDiscover_Click(object sender, EventArgs e)
        {
            this.Enable();
        }

    }
}
