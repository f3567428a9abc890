/*
 * Entry point that sets up WinForms visual styles and text rendering, then runs the student picker
 * form until it closes.
 */
namespace Startup {
	internal static class Program {
		[System.STAThread]
		private static void Main() {
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			System.Windows.Forms.Application.Run(new StudentPicker.StudentPickerForm());
		}
	}
}
