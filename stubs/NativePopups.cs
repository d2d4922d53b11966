// Stand-in for the native popups plugin (a device's UI): prints to the console instead of showing.
using System;

namespace TheNextFlow.UnityPlugins
{
    public static class AndroidNativePopups
    {
        public enum ToastDuration { Short }
        public static void OpenToast(string message, ToastDuration duration) => Console.WriteLine(message);
    }

    public static class MobileNativePopups
    {
        public static void OpenAlertDialog(string title, string message, string accept, Action onAccept)
        {
            Console.WriteLine(title + ": " + message + " [" + accept + "]");
            onAccept();
        }
    }
}
