using System.Windows.Forms;

namespace WK.Windows.Forms
{
	/// <summary>
	/// Cursor do programa durante um trabalho demorado (ampulheta) e de volta ao normal.
	/// </summary>
	public sealed class SetCursorForm
	{
		private SetCursorForm() {}

		public static void SetWaitCursor()
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		public static void SetDefaultCursor()
		{
			Cursor.Current = Cursors.Default;
		}
	}
}
