/*
 * Shows a details screen whose only changing content is the time the screen was created, written
 * once into a text view.
 */
using System;
using Android.App;
using Android.Bluetooth;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;



namespace SaralBijli
{
    [Activity(Label = "DeviceDetailsActivity")]
    public class DeviceDetailsActivity : AppCompatActivity
    {
        private TextView tvCurrentDatetime;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.device_details_activty);
            tvCurrentDatetime = FindViewById<TextView>(Resource.Id.textViewCurrentDatetime);
            // Set only at creation and never refreshed; hh with tt gives 12-hour time.
            tvCurrentDatetime.Text = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt");


        }
       
    }
}
