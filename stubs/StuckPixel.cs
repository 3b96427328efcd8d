// Stand-in for the Android share plugin (namespace StuckPixel): prints what it would share.
namespace StuckPixel
{
    public static class SPAndroidShare
    {
        public static void ShareScreenBytes(string title, string message, bool option)
        {
            UnityEngine.Debug.Log("Share screenshot: " + title + " / " + message);
        }
    }
}
