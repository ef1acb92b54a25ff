// Stand-in for Xamarin.Essentials (Xamarin.Essentials.DevicePlatform): platform names compared by name.
using System;

namespace Xamarin.Essentials
{
    /// <summary>
    /// Unlike Xamarin.Essentials, this stub lacks tvOS, watchOS, Tizen, Unknown, Create and the ==
    /// and != operators.
    /// </summary>
    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string devicePlatform;

        DevicePlatform(string devicePlatform)
        {
            this.devicePlatform = devicePlatform;
        }

        public static DevicePlatform Android { get; } = new DevicePlatform("Android");

        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

        public static DevicePlatform macOS { get; } = new DevicePlatform("macOS");

        public static DevicePlatform UWP { get; } = new DevicePlatform("UWP");

        public bool Equals(DevicePlatform other) => string.Equals(devicePlatform, other.devicePlatform, StringComparison.Ordinal);

        public override bool Equals(object obj) => obj is DevicePlatform other && Equals(other);

        public override int GetHashCode() => devicePlatform == null ? 0 : devicePlatform.GetHashCode();

        public override string ToString() => devicePlatform ?? string.Empty;
    }
}
