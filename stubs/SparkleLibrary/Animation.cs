// Stand-in for the Sparkle animation library (Customs.SparkleLibrary: Animation, Sprite, TextSprite, Effects,
// Locators, Corner in namespace BrightIdeasSoftware), written from the calls of the parts. An animation runs on a
// timer over a control; a text sprite is a label placed on the control, and a fade blends its colours with the
// control's background, from hidden (opacity 0) to solid (opacity 1).
namespace BrightIdeasSoftware
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public enum Corner
    {
        TopLeft,
        TopCenter,
        TopRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
    }

    /// <summary>Where a sprite stands within the animated control.</summary>
    public interface IPointLocator
    {
        Point GetPoint(Rectangle bounds, Size spriteSize);
    }

    public static class Locators
    {
        /// <summary>The sprite's own corner put on the same corner of the control.</summary>
        public static IPointLocator SpriteAligned(Corner corner)
        {
            return new AlignedLocator(corner);
        }

        private sealed class AlignedLocator : IPointLocator
        {
            private readonly Corner corner;

            public AlignedLocator(Corner corner)
            {
                this.corner = corner;
            }

            public Point GetPoint(Rectangle bounds, Size spriteSize)
            {
                int column = (int)corner % 3;
                int row = (int)corner / 3;
                return new Point(bounds.Left + (bounds.Width - spriteSize.Width) * column / 2, bounds.Top + (bounds.Height - spriteSize.Height) * row / 2);
            }
        }
    }

    /// <summary>Changes a sprite as its time runs from 0 to 1.</summary>
    public interface IEffect
    {
        void Apply(Sprite sprite, float fraction);
    }

    public static class Effects
    {
        public static IEffect Fade(float from, float to)
        {
            return new FadeEffect(from, to);
        }

        private sealed class FadeEffect : IEffect
        {
            private readonly float from;
            private readonly float to;

            public FadeEffect(float from, float to)
            {
                this.from = from;
                this.to = to;
            }

            public void Apply(Sprite sprite, float fraction)
            {
                sprite.Opacity = from + (to - from) * fraction;
            }
        }
    }

    /// <summary>Something shown by an animation, with effects at given times after it starts (in milliseconds).</summary>
    public abstract class Sprite
    {
        private readonly List<Tuple<int, int, IEffect>> effects = new List<Tuple<int, int, IEffect>>();

        protected Sprite()
        {
            Opacity = 1f;
        }

        public float Opacity { get; set; }
        public IPointLocator FixedLocation { get; set; }

        public void Add(int startTick, int duration, IEffect effect)
        {
            effects.Add(Tuple.Create(startTick, duration, effect));
        }

        internal int Duration
        {
            get { return effects.Count == 0 ? 0 : effects.Max(e => e.Item1 + e.Item2); }
        }

        /// <summary>Applies the effects due at the given time since the sprite started.</summary>
        internal void Tick(int elapsed)
        {
            foreach (Tuple<int, int, IEffect> effect in effects.Where(e => elapsed >= e.Item1))
                effect.Item3.Apply(this, effect.Item2 <= 0 ? 1f : Math.Min(1f, (elapsed - effect.Item1) / (float)effect.Item2));
        }

        internal abstract void Show(Control target);
        internal abstract void Hide();
    }

    public class TextSprite : Sprite
    {
        private readonly Label label;
        private readonly Color foreColor;
        private readonly Color backColor;

        public TextSprite(string text, Font font, Color foreColor, Color backColor, Color borderColor, float borderWidth)
        {
            this.foreColor = foreColor;
            this.backColor = backColor;
            label = new Label { Text = text, Font = font, AutoSize = true, Padding = new Padding(8), BorderStyle = borderWidth > 0 ? BorderStyle.FixedSingle : BorderStyle.None, Visible = false };
        }

        internal override void Show(Control target)
        {
            if (label.Parent != target)
                target.Controls.Add(label);
            Color background = target.BackColor;
            label.ForeColor = Blend(foreColor, background);
            label.BackColor = Blend(backColor, background);
            label.Location = (FixedLocation ?? Locators.SpriteAligned(Corner.MiddleCenter)).GetPoint(target.ClientRectangle, label.PreferredSize);
            label.Visible = Opacity > 0f;
            label.BringToFront();
        }

        private Color Blend(Color color, Color background)
        {
            float opacity = Math.Max(0f, Math.Min(1f, Opacity));
            return Color.FromArgb((int)(background.R + (color.R - background.R) * opacity), (int)(background.G + (color.G - background.G) * opacity), (int)(background.B + (color.B - background.B) * opacity));
        }

        internal override void Hide()
        {
            if (label.Parent != null)
                label.Parent.Controls.Remove(label);
            label.Visible = false;
        }
    }

    /// <summary>Sprites started at given times (in milliseconds) over a control, run by a timer until the last one ends.</summary>
    public class Animation
    {
        private readonly Control target;
        private readonly List<Tuple<int, Sprite>> sprites = new List<Tuple<int, Sprite>>();
        private readonly Timer timer = new Timer { Interval = 40 };
        private readonly Stopwatch clock = new Stopwatch();

        public Animation(Control target)
        {
            this.target = target;
            timer.Tick += (sender, e) => Tick();
        }

        public bool Running { get { return timer.Enabled; } }

        public void Add(int startTick, Sprite sprite)
        {
            sprites.Add(Tuple.Create(startTick, sprite));
        }

        public void Start()
        {
            clock.Restart();
            timer.Start();
            Tick();
        }

        public void Stop()
        {
            timer.Stop();
            clock.Stop();
            foreach (Tuple<int, Sprite> sprite in sprites)
                sprite.Item2.Hide();
        }

        private void Tick()
        {
            int elapsed = (int)clock.ElapsedMilliseconds;
            if (target.IsDisposed || sprites.All(s => elapsed > s.Item1 + s.Item2.Duration))
            {
                Stop();
                return;
            }
            foreach (Tuple<int, Sprite> sprite in sprites.Where(s => elapsed >= s.Item1))
            {
                if (elapsed > sprite.Item1 + sprite.Item2.Duration)
                {
                    sprite.Item2.Hide();
                    continue;
                }
                sprite.Item2.Tick(elapsed - sprite.Item1);
                sprite.Item2.Show(target);
            }
        }
    }
}
