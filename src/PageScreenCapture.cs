/*
 * A settings page that shows and edits the shared state in Program.ScreenCapture and
 * Program.VirtualDevice. The constructor fills the mode list, localizes the texts and hands the
 * four color filters to the filter controls. Timer_Tick, which does nothing while the page is
 * hidden, pulls every setting back into its control, rebuilds the position and finger table and
 * repaints the filters and the braille-text picture. The CheckedChanged, Scroll and Click handlers
 * go the other way, writing each user change straight into the shared state. pictureBox1_Paint
 * draws the device's braille-text cells with their coordinates.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Media;

namespace Ralnetec.ZALBEVIO
{
	public partial class PageScreenCapture : UserControl
	{
		public PageScreenCapture()
		{
			InitializeComponent();

			// The list is cleared and refilled in a fixed order, because
			// cboMode_SelectedIndexChanged and Timer_Tick cast the index directly to
			// ScreenCaptureMode and back. Index 0 through 3 must therefore match the enum values.
			cboMode.Items.Clear();
			cboMode.Items.Add("Pixel - Threshold");
			cboMode.Items.Add("Pixel - Edge detection");
			cboMode.Items.Add("UIA elements");
			cboMode.Items.Add("Braille Text");


			// When Program.IsVisualStudio() returns true, the constructor stops after filling the
			// list. The texts keep their English designer values, and Program.ScreenCapture is
			// never read for the filters.
			if (Program.IsVisualStudio())
				return;

			// Each call passes a German and a Spanish text next to the English designer text;
			// Language decides which one is shown.
			Language.InitControl(chkActive, "Aktiv", "Activo");
			Language.InitControl(chkFollowMousePointer, "Mauszeiger folgen", "Seguir el puntero del mouse");
			Language.InitControl(chkFollowMousePointerWithCtrlKey, "Mauszeiger folgen (Strg)", "Seguir el puntero del mouse (Strg)");
			Language.InitControl(chkFollowFocus, "Fokus folgen", "Sigue el enfoque");
			Language.InitControl(chkSpeakingFinger, "Finger spricht", "Dedo habla");
			Language.InitControl(chkGestureKeyMakesPinsDown, "Gesten-Taste löscht Stifte", "Tecla de gestos elimina pins");
			Language.InitControl(chkControlWithKeys, "Tasten-Steuerung", "Control por botones");
			Language.InitControl(chkFingersZoom, "2 Finger vergrößern", "2 dedos agrandan");
			Language.InitControl(chkFingersMove, "2 Finger verschieben", "2 dedos mueven");
			Language.InitControl(chkFingerMovesMousepointer, "1 Finger bewegt die Maus", "1 dedo mueve el mouse");
			Language.InitControl(chkFingerOnEdgeScrollsTheView, "Finger am Rand bewegt die Ansicht", "Dedo en el borde mueve la vista");
			Language.InitControl(chkFingerCanClick, "Finger kann klicken", "Dedo puede hacer clic");
			Language.InitControl(chkOcrScanActive, "OCR-Erkennung", "OCR reconocimiento");
			Language.InitControl(chkShowBrailleline, "Braillezeile anzeigen", "Mostrar pantalla braille");
			Language.InitControl(chkShowMousepointer, "Mauszeiger anzeigen", "Mostrar puntero del mouse");
			Language.InitControl(chkInvert, "Invertieren", "Invertido");
			Language.InitControl(chkSpeakKey, "Tastendrücke sprechen", "Hablar pulsaciones de teclas");
			Language.InitControl(chkSpeakElement, "Elemente vorlesen", "Leer elementos");
			Language.InitControl(chkShowElementInBrailleline, "Element in Braillezeile anzeigen", "Mostrar elemento en pantalla braille");
			Language.InitControl(lblZoom, "Zoom:", "Ampliación");
			Language.InitControl(btnZoomFullScreen, "Gesamter Bildschirm", "Pantalla completa");
			// This overload addresses a combo item by index, so the indexes must follow the
			// Items.Add order above.
			Language.InitControl(cboMode.Items, 0, "Pixel - Grenzwert", "Píxel - Límites");
			Language.InitControl(cboMode.Items, 1, "Pixel - Kantendetektion", "Detección de bordes");
			Language.InitControl(cboMode.Items, 2, "UIA Elemente", "Elementos de UIA");
			Language.InitControl(cboMode.Items, 3, "Braille-Text", "Texto en braille");

			// The four controls are matched to gray, red, green and blue in designer order, the
			// same order their ColorType and AccessibleName give.
			filterControl1.Filter = Program.ScreenCapture.FilterGray;
			filterControl2.Filter = Program.ScreenCapture.FilterRed;
			filterControl3.Filter = Program.ScreenCapture.FilterGreen;
			filterControl4.Filter = Program.ScreenCapture.FilterBlue;

			Language.InitControl(pageUIAInfo, "UIA Info", "Información de UIA");
			Language.InitControl(pageBrailletextInfo, "Brailletext Info", "Información de texto en braille");
		}

		/// <summary>
		/// Returns without drawing when there is no virtual device or no braille text yet.
		/// Otherwise every cell is drawn at twice its size, in the same coordinates as its
		/// rectangle.
		/// </summary>
		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			if (Program.VirtualDevice == null)
				return;
			if (Program.VirtualDevice.BrailleText == null)
				return;

			BrailleText brailleText = Program.VirtualDevice.BrailleText;

			// Cell [0,0] is the origin: the translation puts its top-left corner at the picture
			// box's top-left. For example, if that cell starts at (400, 300), a cell starting at
			// (410, 300) is drawn 20 pixels to the right after the 2x scale.
			BrailleTextChar item = brailleText[0, 0];

			Graphics g = e.Graphics;

			g.Clear(Color.White);

			float scale = 2f;
			g.ScaleTransform(scale, scale);
			g.TranslateTransform(-item.Rect.left, -item.Rect.top);

			Font fontChar = new Font(FontFamily.GenericMonospace, 6f, FontStyle.Regular);
			Font fontInfo = new Font(FontFamily.GenericMonospace, 0.4f, FontStyle.Regular);
			Brush brushChar;
			Brush brushBackground = new SolidBrush(Color.LightGray);
			Brush brushDot8 = new SolidBrush(Color.Brown);
			Brush brushSelected = new SolidBrush(Color.Red);
			string info = null;
			Brush brushInfo = new SolidBrush(Color.Blue);
			Brush brushInfo2 = new SolidBrush(Color.Red);
			Pen penRect = new Pen(brushInfo, 0.1f);
			Pen penSelected = new Pen(brushInfo2, 0.1f);

			for (int y = 0; y < brailleText.CountY; y++)
			{
				for (int x = 0; x < brailleText.CountX; x++)
				{
					item = brailleText[x, y];
					UIA.RECT rect = item.Rect;
					// A cell whose left edge is 0 is skipped completely, with no outline, no info
					// text and no character.
					if (rect.left == 0)
						continue;

					g.DrawRectangle(penRect, (Rectangle)rect);

					string text;
					// A space is shown as a middle dot, so blank cells still show a visible
					// character and info line.
					if (item.Text == ' ')
						text = "·";
					else
						text = item.Text.ToString();

					info = string.Format("x={0}-{1}\r\ny={2}-{3}\r\ntext={4}", rect.left, rect.right, rect.top, rect.bottom, text);
					g.DrawString(info, fontInfo, brushInfo, rect.left, rect.top);

					// Selected cells draw their character in red and all others in light gray, on
					// top of the blue info text.
					if (item.IsSelected)
						brushChar = brushSelected;
					else
						brushChar = brushBackground;

					g.DrawString(text, fontChar, brushChar, rect.left, rect.top);
				}
			}


			// A second pass outlines each selected rectangle in red and labels it in brown with
			// its edges and size. The label starts 5 units above the bottom edge. For example,
			// left 100, right 180, top 20 and bottom 40 give "80x20", drawn at (100, 35).
			foreach (UIA.RECT item2 in brailleText.SelectedRectangles) {
				g.DrawRectangle(penSelected, (Rectangle)item2);

				info = string.Format("x={0}-{1}\r\ny={2}-{3}\r\n{4}x{5}", item2.left, item2.right, item2.top, item2.bottom, item2.right-item2.left, item2.bottom-item2.top);
				float x = item2.left;
				float y = item2.bottom - 5;

				g.DrawString(info, fontInfo, brushDot8, x, y);
			}
		}

		private void ScreenCapturePage_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Syncs this page with the shared state on each call, but only while the page is visible,
		/// so hidden pages cost nothing.
		/// </summary>
		public void Timer_Tick()
		{
			if (!Visible)
				return;

			ScreenCapture sc = Program.ScreenCapture;


			// The mode is not synced while the drop-down is open, so the list the user is choosing
			// from does not change under them. Setting SelectedIndex raises SelectedIndexChanged,
			// which writes the same mode back to sc.Mode.
			if (!cboMode.DroppedDown)
			{
				if (cboMode.SelectedIndex != (int)sc.Mode)
					cboMode.SelectedIndex = (int)sc.Mode;
			}

			Program.RefreshControl(chkActive, sc.Active);
			Program.RefreshControl(chkFollowMousePointer, sc.FollowMousePointer);
			Program.RefreshControl(chkFollowMousePointerWithCtrlKey, sc.FollowMousePointerWithCtrlKey);
			Program.RefreshControl(chkFollowFocus, sc.FollowFocus);
			Program.RefreshControl(chkSpeakingFinger, sc.SpeakingFinger);
			Program.RefreshControl(chkGestureKeyMakesPinsDown, sc.GestureKeyMakesPinsDown);
			Program.RefreshControl(chkControlWithKeys, sc.ControlWithKeys);
			Program.RefreshControl(chkFingersZoom, sc.FingersZoom);
			Program.RefreshControl(chkFingersMove, sc.FingersMove);
			Program.RefreshControl(chkFingerMovesMousepointer, sc.FingerMovesMousepointer);
			Program.RefreshControl(chkFingerOnEdgeScrollsTheView, sc.FingerOnEdgeScrollsTheView);
			Program.RefreshControl(chkFingerCanClick, sc.FingerCanClick);
			Program.RefreshControl(chkOcrScanActive, sc.OcrScanActive);
			Program.RefreshControl(chkShowBrailleline, Program.VirtualDevice.ShowBrailleline);
			Program.RefreshControl(chkInvert, sc.Invert);
			Program.RefreshControl(chkSpeakKey, sc.SpeakKeys);
			Program.RefreshControl(chkSpeakElement, sc.UIAInfo.SpeakElement);
			Program.RefreshControl(chkShowElementInBrailleline, sc.UIAInfo.ShowElementInBrailleline);
			Program.RefreshControl(chkShowMousepointer, sc.ShowMousepointer);
			Program.RefreshControl(lblOcrText, sc.OcrText);


			// In BrailleText mode the zoom controls and the color filters are disabled. They stay
			// visible.
			bool enabled = sc.Mode != ScreenCaptureMode.BrailleText;

			lblZoom.Enabled = enabled;
			sldZoom.Enabled = enabled;
			btnZoom005.Enabled = enabled;
			btnZoom010.Enabled = enabled;
			btnZoom030.Enabled = enabled;
			btnZoom050.Enabled = enabled;
			btnZoom100.Enabled = enabled;
			btnZoomFullScreen.Enabled = enabled;
			filterControl1.Enabled = enabled;
			filterControl2.Enabled = enabled;
			filterControl3.Enabled = enabled;
			filterControl4.Enabled = enabled;



			// SX is turned into a whole percent by truncation: an SX of 0.0396 gives 3. The label
			// is always updated, but the slider takes the value only inside 1..500. An SX below
			// 0.01 gives 0, and the slider then keeps its old position.
			int zoom = (int)(sc.SX * 100);
			string text = Language.Format11(Language.TextScreenCaptureZoom, zoom);
			if (lblZoom.Text != text)
				lblZoom.Text = text;
			if (sldZoom.Value != zoom)
			{
				if (zoom >= sldZoom.Minimum && zoom <= sldZoom.Maximum)
					sldZoom.Value = zoom;
			}


			StringBuilder sb = new StringBuilder();

			sb.AppendFormat("Mouse Position: X={0} Y={1}\r\n", sc.MousePosition.X, sc.MousePosition.Y);
			sb.AppendFormat("Focus Element:  {0}\r\n", sc.FocusElementText);
			sb.AppendFormat("Source Rect:    {0}\r\n", sc.SourceRectangle);
			sb.AppendLine();

			// The table has exactly three rows, fingers 0 to 2, so VirtualDevice.Fingers must hold
			// at least three entries.
			sb.AppendFormat("Finger  PX  PY    X   Y   state   Down  Click  MovedOut \r\n");
			for (int i = 0; i < 3; i++)
			{
				Finger item = Program.VirtualDevice.Fingers[i];

				string pressed = null;
				if (item.Pressed)
					pressed = "X";
				else
					pressed = ".";
				string movedOut = null;
				if (item.MovedOut)
					movedOut = "X";
				else
					movedOut = ".";
				// The column widths are padded to line up under the header above. Pressed and
				// MovedOut are shown as "X" or ".".
				sb.AppendFormat("{0,-7} {1,-4}{2,-4} {3,-5}{4,-5}   {5,-2}  {6,-5}  {7,-5}  {8,-2}  \r\n", i, item.PX, item.PY, item.X, item.Y, pressed, item.DownCounter, item.ClickCounter, movedOut);
			}

			// Drops the "\r\n" at the end of the last row, so the text box does not end with an
			// empty line. The three-row loop always leaves this pair.
			sb.Length -= 2;
			Program.RefreshControl(txtPositionInfo, sb.ToString());

			Program.RefreshControl(txtUIAInfo, sc.UIAInfo.Text);


			// Refresh repaints at once, so the filter controls and pictureBox1_Paint show the
			// state as it is on this tick.
			filterControl1.Refresh();
			filterControl2.Refresh();
			filterControl3.Refresh();
			filterControl4.Refresh();


			pictureBox1.Refresh();
		}

		/// <summary>
		/// Each of these handlers copies the control value straight into one shared setting, with
		/// no checks. Timer_Tick reads the same settings back on its next call.
		/// </summary>
		private void chkActive_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.Active = chkActive.Checked;
		}

		private void cboMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index becomes the mode unchanged, so the combo order set in the constructor
			// decides which mode is chosen.
			Program.ScreenCapture.Mode = (ScreenCaptureMode)cboMode.SelectedIndex;
		}

		private void chkFollowMousePointer_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FollowMousePointer = chkFollowMousePointer.Checked;
		}

		private void chkFollowMousePointerWithCtrlKey_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FollowMousePointerWithCtrlKey = chkFollowMousePointerWithCtrlKey.Checked;
		}

		private void chkFollowFocus_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FollowFocus = chkFollowFocus.Checked;
		}

		private void chkSpeakingFinger_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.SpeakingFinger = chkSpeakingFinger.Checked;
		}

		private void chkControlWithKeys_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.ControlWithKeys = chkControlWithKeys.Checked;
		}

		private void chkFingersZoom_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FingersZoom = chkFingersZoom.Checked;
		}

		private void chkFingersMove_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FingersMove = chkFingersMove.Checked;
		}

		private void chkFingerMovesMousepointer_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FingerMovesMousepointer = chkFingerMovesMousepointer.Checked;
		}

		private void chkFingerOnEdgeScrollsTheView_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FingerOnEdgeScrollsTheView = chkFingerOnEdgeScrollsTheView.Checked;
		}

		private void chkFingerCanClick_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.FingerCanClick = chkFingerCanClick.Checked;
		}

		private void chkGestureKeyMakesPinsDown_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.GestureKeyMakesPinsDown = chkGestureKeyMakesPinsDown.Checked;
		}

		private void chkOcrScanActive_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.OcrScanActive = chkOcrScanActive.Checked;
		}

		private void chkInvert_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.Invert = chkInvert.Checked;
		}

		private void chkShowMousepointer_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.ShowMousepointer = chkShowMousepointer.Checked;
		}

		private void chkSpeakKey_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.SpeakKeys = chkSpeakKey.Checked;
		}

		private void chkSpeakElement_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.UIAInfo.SpeakElement = chkSpeakElement.Checked;
		}

		private void chkShowBrailleline_CheckedChanged(object sender, EventArgs e)
		{
			Program.VirtualDevice.ShowBrailleline = chkShowBrailleline.Checked;
			// As the config menu does: the braille line starts without the dots drawn there before.
			Program.VirtualDevice.PinAreaBrailleline.SetAllPins(false);
		}

		private void chkShowElementInBrailleline_CheckedChanged(object sender, EventArgs e)
		{
			Program.ScreenCapture.UIAInfo.ShowElementInBrailleline = chkShowElementInBrailleline.Checked;
			// After the setting changes, all braille-line pins are cleared, the same step as in
			// chkShowBrailleline_CheckedChanged.
			Program.VirtualDevice.PinAreaBrailleline.SetAllPins(false);
		}

		private void sldZoom_Scroll(object sender, EventArgs e)
		{
			// Turns the slider's percent into a scale factor: 250 gives 2.5. The slider range of
			// 1..500 maps to 0.01..5.
			Program.ScreenCapture.SX = sldZoom.Value / 100f;
		}

		private void btnZoom_Click(object sender, EventArgs e)
		{
			// One handler serves all six zoom buttons, and sender picks the case. The preset
			// buttons change only SX and leave the capture position as it is. Only the full-screen
			// button also moves it.
			if (sender == btnZoom100)
				Program.ScreenCapture.SX = 1f;
			else if (sender == btnZoom050)
				Program.ScreenCapture.SX = 0.5f;
			else if (sender == btnZoom030)
				Program.ScreenCapture.SX = 0.3f;
			else if (sender == btnZoom010)
				Program.ScreenCapture.SX = 0.1f;
			else if (sender == btnZoom005)
				Program.ScreenCapture.SX = 0.05f;
			else if (sender == btnZoomFullScreen)
			{
				// Fits the whole primary screen onto the pin array. For example, a 1920x1080
				// screen and a 76x48 pin array give scaleX = 0.0396 and scaleY = 0.0444.
				Rectangle bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				float sx = bounds.Width;
				float sy = bounds.Height;
				// The pin array's counts are the target size in pins; bounds gives the source size
				// in screen pixels.
				float tx = Program.VirtualDevice.PinArray.CountX;
				float ty = Program.VirtualDevice.PinArray.CountY;
				float scaleX = tx / sx;
				float scaleY = ty / sy;
				// The smaller scale wins so the full screen fits on both axes. In the example, scaleX
				// = 0.0396, so the captured area becomes 1920x1212 screen pixels.
				if (scaleX > scaleY) scaleX = scaleY;
				// x and y are the screen pixels the whole pin array covers at the chosen scale.
				// Both divide by scaleX, which by now holds the smaller of the two scales.
				float x = tx / scaleX;
				float y = ty / scaleX;
				
				Program.ScreenCapture.SX = scaleX;

				// Centers the captured area on the screen. In the example above, x = 1920, so xx =
				// 0. y is about 1212.6, so yy = (1080 - 1212.6) / 2, which the cast truncates to
				// -66. The capture then starts above the screen top and overhangs it equally above
				// and below.
				int xx = (int)((sx - x) / 2f);
				int yy = (int)((sy - y) / 2f);
				Program.ScreenCapture.CapturePosition = new Point(xx, yy);
			}
		}
	}
}
