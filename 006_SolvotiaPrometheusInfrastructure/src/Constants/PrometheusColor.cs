/*
 * Holds a fixed UI colour palette as static read-only properties. Each getter builds its colour on
 * every call from constant RGB values or a named colour, and there is no shared state.
 */
using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.UI.Constants
{
    public static class PrometheusColor
    {
        public static Color SideBarColor
        {
            get
            {
                // The three-argument FromArgb sets alpha to 255, so this colour and the others
                // built this way are fully opaque.
                return Color.FromArgb(203,228,252);
            }
        }

        public static Color SideBarTextColor
        {
            get
            {
                return Color.FromArgb(32, 70, 145);
            }
        }



        public static Color NavigationMenuBackColor 
        {
            get
            {
                // Same RGB as SideBarTextColor, but changing one value does not change the other.
                return Color.FromArgb(32, 70, 145);
            }
        }

        public static Color NavigationMenuForeColor
        {
            get
            {
                return Color.White;
            }
        }

        public static Color NavigationMenuHoverItemColor
        {
            get 
            {
                // A slightly lighter shade than the menu back colour (38,84,174 against
                // 32,70,145).
                return Color.FromArgb(38, 84, 174);
            }
        }

        public static Color NavigationMenuSelectedItemColor
        {
            get 
            {
                return Color.Blue;
            }
        }


        public static Color AddressPanelBackColor
        {
            get
            {
                // Same RGB as SideBarColor, but defined separately.
                return Color.FromArgb(203, 228, 252);
            }
        }


        public static Color AddressPanelEditColor
        {
            get
            {
                // Looks white, but Color equality also compares name state, so this does not equal
                // Color.White under == or Equals.
                return Color.FromArgb(255, 255, 255);
            }
        }

        public static Color EditorPanelColor
        {
            get
            {
                return Color.FromArgb(239, 247, 253);
            }
        }

    }
}
