// Stand-in for Unity's ads service (namespace UnityEngine.Advertisements): no ad network; a shown
// ad plays for one second of frames, is watched to its end and reports Finished.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        /// <summary>A test may clear isInitialized to leave no ad ready.</summary>
        public static bool isInitialized, isShowing;
        static ShowOptions playing;
        static int framesLeft;

        public static void Initialize(string gameId, bool testMode)
        {
            isInitialized = true;
        }

        public static bool IsReady(string placementId) => isInitialized;

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad started");
            playing = options;
            framesLeft = 60;
            isShowing = true;
        }

        internal static void Frame()
        {
            if (isShowing && --framesLeft <= 0)
            {
                isShowing = false;
                Debug.Log("Ad watched to its end");
                playing.resultCallback(ShowResult.Finished);
            }
        }
    }
}
