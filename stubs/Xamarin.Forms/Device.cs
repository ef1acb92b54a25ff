// Stand-in for Xamarin.Forms (Xamarin.Forms.Device): a plain working replacement. The "main thread" is the
// SynchronizationContext that was current when the Application was constructed (the console host installs one).
using System;
using System.Collections.Generic;
using System.Threading;

namespace Xamarin.Forms
{
    public static class Device
    {
        static SynchronizationContext s_mainContext;
        static readonly HashSet<Timer> s_timers = new HashSet<Timer>();

        // Set by the platform (the host): what Application.Quit asks of it.
        public static Internals.IPlatformServices PlatformServices { get; set; }

        internal static void CaptureMainContext() => s_mainContext = SynchronizationContext.Current;

        public static bool IsInvokeRequired => s_mainContext != null && SynchronizationContext.Current != s_mainContext;

        // Posts to the main context; runs inline when none was captured.
        public static void BeginInvokeOnMainThread(Action action)
        {
            var context = s_mainContext;
            if (context == null)
                action();
            else
                context.Post(state => action(), null);
        }

        // Calls callback on the main context every interval until it returns false.
        public static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            var context = s_mainContext;
            Timer timer = null;
            timer = new Timer(state =>
            {
                void Tick()
                {
                    bool again = false;
                    try
                    {
                        again = callback();
                    }
                    finally
                    {
                        if (again)
                            timer.Change(interval, Timeout.InfiniteTimeSpan);
                        else
                        {
                            lock (s_timers)
                                s_timers.Remove(timer);
                            timer.Dispose();
                        }
                    }
                }
                if (context == null)
                    Tick();
                else
                    context.Post(s => Tick(), null);
            });
            lock (s_timers)
                s_timers.Add(timer);
            timer.Change(interval, Timeout.InfiniteTimeSpan);
        }

        public static double GetNamedSize(NamedSize size, Type targetElementType)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                case NamedSize.Body:
                    return 16;
                case NamedSize.Subtitle:
                    return 18;
                case NamedSize.Large:
                case NamedSize.Header:
                    return 20;
                case NamedSize.Title:
                    return 24;
                default:
                    return 14;
            }
        }
    }
}
