/*
 * Opens a 400 by 400 window, creates a windowed Direct3D device on it, then spins a loop in Main
 * that clears the window to blue and presents it while pumping window messages. Pressing Escape
 * closes the form, which ends that loop.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace Nanoneer {
	public partial class MainForm : Form {
		const string version = "0.1";
		Device device;

		public MainForm() {
			this.Width = 400;
			this.Height = 400;
			this.Text = "Nanoneer v." + version;
		}

		/// <summary>
		///  Initializes the graphics engine.
		/// </summary>
		/// <returns>Success status</returns>
		public bool InitializeGraphics() {
			try {
				PresentParameters presentParams = new PresentParameters();

				presentParams.Windowed = true;
				// With Discard the back buffer's contents are not kept after Present, so every
				// frame is fully cleared before drawing.
				presentParams.SwapEffect = SwapEffect.Discard;

				// Uses adapter 0 with hardware rasterization but software vertex processing; on
				// failure Main returns before showing the form.
				device = new Device(0, DeviceType.Hardware, this,
					CreateFlags.SoftwareVertexProcessing, presentParams);

				return true;
			} catch (DirectXException) {
				DisplayException("Could not initialize DirectX.");
				return false;
			}
		}

		/// <summary>
		///  Renders the scene.
		/// </summary>
		private void Render() {
			if (device == null) {
				// device hasn't been yet initialized
				return;
			}

			// Only the Target flag is set, so the depth value 1 and stencil value 0 are ignored.
			device.Clear(ClearFlags.Target, Color.Blue, 1, 0);

			device.BeginScene();
			device.EndScene();
			device.Present();
		}

		private void DisplayError(string error) {
			MessageBox.Show(error, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		private void DisplayException(string exception) {
			MessageBox.Show(exception, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		protected override void OnPaint(PaintEventArgs e) {
			Render();
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
		}

		private static void Main() {
			using (MainForm frm = new MainForm()) {
				if (!frm.InitializeGraphics()) {
					return;
				}

				frm.Show();

				// Created becomes false once the form closes, and DoEvents delivers the messages
				// that close it.
				while(frm.Created) {
					frm.Render();
					Application.DoEvents();
				}
			}
		}
	}
}
