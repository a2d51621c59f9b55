namespace Solvotia.Prometheus.Infrastructure.Library.UI
{
    using BrightIdeasSoftware;

    /// <summary>
    /// An animation shown over an object list, such as a hint that fades in and out.
    /// </summary>
    public class AnimatedDecoration
    {
        public AnimatedDecoration(ObjectListView listView)
        {
            Animation = new Animation(listView);
        }

        /// <summary>
        /// The animation, to which the caller adds its sprites before starting it.
        /// </summary>
        public Animation Animation { get; private set; }
    }
}
