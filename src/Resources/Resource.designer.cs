// Written by hand in the shape Xamarin generates.
namespace SaralBijli
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int button1 = 0x7f080000;
            public const int button2 = 0x7f080001;
            public const int buttonConnect = 0x7f080002;
            public const int ListViewAvList = 0x7f080003;
            public const int textViewCurrentDatetime = 0x7f080004;
        }

        public partial class Layout
        {
            public const int activity_main = 0x7f0a0000;
            public const int device_details_activty = 0x7f0a0001;
        }
    }
}
