using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Solvotia.Prometheus.Infrastructure.Components
{
    /// <summary>
    /// Коды сообщений и параметров Windows, которые передают компоненты
    /// </summary>
    internal static class Constants
    {
        internal const int EM_SETMARGINS = 0x00D3;
        internal const int EC_RIGHTMARGIN = 0x0002;
        internal const int LB_FINDSTRING = 0x018F;
        internal const int LB_ERR = -1;
        internal const int SPI_GETWORKAREA = 0x0030;
        internal const int VK_NUMLOCK = 0x90;
    }

    /// <summary>
    /// Прямоугольник в экранных координатах
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Rect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Обращения к окнам. Где в Windows Forms есть то же самое, оно и используется, так что
    /// вызовы работают и под Mono; user32 вызывается только в Windows.
    /// </summary>
    internal static class NativeMethods
    {
        private const uint KEYEVENTF_EXTENDEDKEY = 0x1;
        private const uint KEYEVENTF_KEYUP = 0x2;

        private static bool IsWindows
        {
            get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
        }

        [DllImport("user32.dll", EntryPoint = "SendMessageW")]
        private static extern IntPtr SendMessageW(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        private static extern void KeybdEvent(byte vk, byte scan, uint flags, UIntPtr extraInfo);

        /// <summary>
        /// Посылает окну сообщение (в Windows); в других системах ничего не делает.
        /// </summary>
        internal static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            return IsWindows ? SendMessageW(hWnd, msg, wParam, lParam) : IntPtr.Zero;
        }

        /// <summary>
        /// Первый элемент списка, начинающийся с текста (без учёта регистра), или LB_ERR.
        /// </summary>
        internal static IntPtr FindString(IntPtr hWnd, uint msg, int startIndex, IntPtr text)
        {
            ListBox list = (ListBox)Control.FromHandle(hWnd);
            return (IntPtr)list.FindString(Marshal.PtrToStringAnsi(text), startIndex);
        }

        /// <summary>
        /// Переводит точку из клиентских координат окна в экранные.
        /// </summary>
        internal static bool ClientToScreen(IntPtr hWnd, ref Point point)
        {
            point = Control.FromHandle(hWnd).PointToScreen(point);
            return true;
        }

        /// <summary>
        /// Рабочая область основного экрана (SPI_GETWORKAREA).
        /// </summary>
        internal static bool SystemParametersInfo(int action, int param, ref Rect rect, int winIni)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            rect.left = area.Left;
            rect.top = area.Top;
            rect.right = area.Right;
            rect.bottom = area.Bottom;
            return true;
        }

        /// <summary>
        /// 1, если клавиша-переключатель (NumLock) включена, иначе 0.
        /// </summary>
        internal static short GetKeyState(uint virtualKey)
        {
            return (short)(Control.IsKeyLocked((Keys)virtualKey) ? 1 : 0);
        }

        /// <summary>
        /// Нажимает и отпускает NumLock (в Windows).
        /// </summary>
        internal static void PressNumLockKey()
        {
            if (!IsWindows) return;
            KeybdEvent(Constants.VK_NUMLOCK, 0x45, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
            KeybdEvent(Constants.VK_NUMLOCK, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
        }
    }
}
