// Host entry doing Android's part: pairs the devices given as name and address, launches the app,
// then taps the button whose id is read from each line; "back" closes the top screen.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Widget;

public static class Host
{
    public static void Main(string[] args)
    {
        for (Activity top = Launch(args); top != null; top = Activity.Screens.LastOrDefault())
        {
            Console.WriteLine("== " + top.GetType().Name);
            foreach (var view in top.Views)
            {
                Console.WriteLine(view is TextView text ? text.Text : string.Join("\n", ((ListView)view).Adapter?.Items.Cast<object>() ?? []));
            }
            string line = Console.ReadLine();
            if (line == null)
            {
                return;
            }
            if (line == "back")
            {
                Activity.Screens.Remove(top);
            }
            else
            {
                top.FindViewById<Button>(Activity.IdOf(line))?.PerformClick();
            }
        }
    }

    public static Activity Launch(params string[] devices)
    {
        BluetoothAdapter.DefaultAdapter.BondedDevices.Clear();
        for (int i = 0; i < devices.Length; i += 2)
        {
            BluetoothAdapter.DefaultAdapter.BondedDevices.Add(new BluetoothDevice { Name = devices[i], Address = devices[i + 1] });
        }
        Type main = typeof(Host).Assembly.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
        new Activity().StartActivity(new Intent(Application.Context, main));
        return Activity.Screens.Last();
    }
}
