// Stand-in for Unity's post-processing stack: a profile holding its bloom settings, copied on each
// read as in the engine. Nothing is rendered.
namespace UnityEngine.PostProcessing
{
    public class PostProcessingProfile
    {
        public BloomModel bloom = new BloomModel();
    }

    public class BloomModel
    {
        public struct BloomSettings
        {
            public float intensity;
        }

        public struct Settings
        {
            public BloomSettings bloom;
        }

        public Settings settings { get; set; }
    }
}
