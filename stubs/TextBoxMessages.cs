// Stand-in for user32's handling of the text-box messages: libwin32.so's SendMessage calls this
// class, which answers from the Windows Forms control itself.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win32Stub
{
	public static class TextBoxMessages
	{
		const int EM_LINEINDEX = 0xBB;
		const int EM_LINEFROMCHAR = 0xC9;
		const int EM_GETSCROLLPOS = 0x4DD;
		const int EM_SETSCROLLPOS = 0x4DE;

		public static int SendMessage(IntPtr hWnd, int msg, int wParam, IntPtr lParam)
		{
			TextBoxBase box = Control.FromHandle(hWnd) as TextBoxBase;
			if (box == null)
				return 0;
			switch (msg)
			{
				case EM_LINEFROMCHAR:
					return box.GetLineFromCharIndex(wParam);
				case EM_LINEINDEX:
					return box.GetFirstCharIndexFromLine(wParam);
				case EM_GETSCROLLPOS:
					if (lParam == IntPtr.Zero)
						return 0;
					Marshal.WriteInt32(lParam, 0, GetScroll(box, "hscroll"));
					Marshal.WriteInt32(lParam, 4, GetScroll(box, "vscroll"));
					return 1;
				case EM_SETSCROLLPOS:
					if (lParam == IntPtr.Zero)
						return 0;
					SetScroll(box, "hscroll", Marshal.ReadInt32(lParam, 0));
					SetScroll(box, "vscroll", Marshal.ReadInt32(lParam, 4));
					return 1;
			}
			return 0;
		}

		// Mono's TextBoxBase scrolls by pixels through its non-public scroll bars.
		static ScrollBar Bar(TextBoxBase box, string name)
		{
			FieldInfo f = typeof(TextBoxBase).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			return f == null ? null : f.GetValue(box) as ScrollBar;
		}

		static int GetScroll(TextBoxBase box, string name)
		{
			ScrollBar bar = Bar(box, name);
			return bar == null ? 0 : bar.Value;
		}

		// Clamped as a Windows scroll bar clamps; setting Value scrolls the box and raises its
		// scroll event.
		static void SetScroll(TextBoxBase box, string name, int value)
		{
			ScrollBar bar = Bar(box, name);
			if (bar == null)
				return;
			int max = Math.Max(bar.Minimum, bar.Maximum - bar.LargeChange + 1);
			bar.Value = Math.Min(Math.Max(value, bar.Minimum), max);
		}
	}
}
