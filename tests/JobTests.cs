/*
 * Each test starts the app through Host.Launch, which clears the shared default adapter's paired
 * list and fills it from name, address pairs before starting the main screen. The tests then tap
 * buttons by id and check the list's rows or the details screen's time text.
 */
using System;
using System.Collections;
using System.Linq;
using Android.App;
using Android.Bluetooth;
using Android.Widget;
using SaralBijli;
using Xunit;

public class JobTests
{
    const string Header = "Device Name      -      Device Address";

    /// <summary>
    /// This gives null when the list has no adapter, which the second test expects after button2.
    /// </summary>
    static IList Rows(Activity main) => main.FindViewById<ListView>(Resource.Id.ListViewAvList).Adapter?.Items;

    static void Tap(Activity main, int id) => main.FindViewById<Button>(id).PerformClick();

    [Fact]
    public void LaunchListsHeaderThenPairedDevices()
    {
        Assert.Equal(new[] { Header, "A   -   1", "B   -   2" }, Rows(Host.Launch("A", "1", "B", "2")));
    }

    [Fact]
    public void TurnOffEmptiesListAndTurnOnRefillsItOnce()
    {
        Activity main = Host.Launch("A", "1");
        Tap(main, Resource.Id.button2);
        Assert.False(BluetoothAdapter.DefaultAdapter.IsEnabled);
        Assert.Null(Rows(main));
        Tap(main, Resource.Id.button1);
        // Tapping twice checks that the rows are replaced rather than appended: one header and one
        // device.
        Tap(main, Resource.Id.button1);
        Assert.Equal(new[] { Header, "A   -   1" }, Rows(main));
    }

    [Fact]
    public void ConnectOpensDetailsWithTimeOfOpening()
    {
        Tap(Host.Launch(), Resource.Id.buttonConnect);
        var details = Assert.IsType<DeviceDetailsActivity>(Activity.Screens.Last());
        string text = details.FindViewById<TextView>(Resource.Id.textViewCurrentDatetime).Text;
        // The format has a 12-hour clock with AM/PM, and the time shown must be no more than a
        // minute old.
        Assert.InRange(DateTime.Now - DateTime.ParseExact(text, "dd/MM/yyyy hh:mm:ss tt", null), TimeSpan.Zero, TimeSpan.FromMinutes(1));
    }
}
