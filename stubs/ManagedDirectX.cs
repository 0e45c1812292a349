// Stand-in for Managed DirectX, which needs Windows: only what MainForm uses. The device paints
// its render window's client area with GDI+ in the colour of the last clear.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.DirectX {
	public class DirectXException : Exception {
	}
}

namespace Microsoft.DirectX.Direct3D {
	public enum SwapEffect { Discard }
	public enum DeviceType { Hardware }
	public enum CreateFlags { SoftwareVertexProcessing }
	public enum ClearFlags { Target = 1 }

	public class PresentParameters {
		public bool Windowed;
		public SwapEffect SwapEffect;
	}

	public class Device {
		Control renderWindow;
		Color target;

		public Device(int adapter, DeviceType deviceType, Control renderWindow,
			CreateFlags behaviorFlags, PresentParameters presentationParameters) {
			this.renderWindow = renderWindow;
		}

		/// <summary>
		///  Clears the colour target when ClearFlags.Target is given.
		/// </summary>
		public void Clear(ClearFlags flags, Color color, float zdepth, int stencil) {
			if ((flags & ClearFlags.Target) != 0) {
				this.target = color;
			}
		}

		public void BeginScene() {
		}

		public void EndScene() {
		}

		/// <summary>
		///  Shows the colour target in the render window's client area.
		/// </summary>
		public void Present() {
			using (Graphics graphics = this.renderWindow.CreateGraphics())
			using (SolidBrush brush = new SolidBrush(this.target)) {
				graphics.FillRectangle(brush, this.renderWindow.ClientRectangle);
			}
		}
	}
}
