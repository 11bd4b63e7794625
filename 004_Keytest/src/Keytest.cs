/*
 * Opens a form and echoes the keyboard events it receives to the console: key codes on KeyDown and
 * KeyUp, typed characters on KeyPress.
 */
using System;
using System.Windows.Forms;

namespace Keytest {
	internal class Keytest:Form {
		private string strData = string.Empty;

		public Keytest() {
				KeyDown += new KeyEventHandler(Keytest_KeyDown);
				KeyUp += new KeyEventHandler(Keytest_KeyUp);
				KeyPress += new KeyPressEventHandler(Keytest_KeyPress);
		}

		protected void Keytest_KeyDown(object sender, KeyEventArgs e) {
				Console.WriteLine("{0} KeyDown", e.KeyCode);
		}

		private void Keytest_KeyUp(object sender, KeyEventArgs e) {
				// The KeyUp line carries no label, only the key code.
				Console.WriteLine("{0}", e.KeyCode);
		}

		public void Keytest_KeyPress(object sender, KeyPressEventArgs e) {
				Console.WriteLine("{0} KeyPress {1}", e.KeyChar, e.KeyChar.ToString().ToUpper());
		}

		static void Main(string[] args) {
				// Blocks until the form closes.
				Application.Run(new Keytest());
		}

	}
}
