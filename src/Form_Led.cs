/*
 * A small tool window with one coloured square per board. SetCount rebuilds the squares for a
 * given number of boards, and SetState recolours one square by a state number that indexes the
 * colour table. Closing the window only hides it, so the same instance and its squares can be
 * shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace usbtool
{
	/// <summary>
	/// A small window with one state light per board: grey idle, green ok, red fail, yellow busy.
	/// </summary>
	public class Form_Led : System.Windows.Forms.Form
	{
               /// <summary>
               /// The state number is the index here: 0 grey, 1 green, 2 red, and 3 to 5 all gold.
               /// SetState needs a state in 0..5.
               /// </summary>
               private static readonly Color[] colors = { Color.Gray, Color.LimeGreen, Color.Red, Color.Gold, Color.Gold, Color.Gold };
               /// <summary>
               /// Starts empty, so a SetState call before SetCount finds no light and does nothing.
               /// </summary>
               private Label[] m_lights = new Label[0];

               public Form_Led()
               {
                      this.Text = "Devices";
                      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                      this.ShowInTaskbar = false;
                      this.StartPosition = FormStartPosition.Manual;
                      // Cancelling the close and hiding instead keeps the form and its lights
                      // alive for the next Show.
                      this.FormClosing += (sender, e) => { e.Cancel = true; this.Hide(); };
               }

               public void SetCount(int count)
               {
                      // Removes the previous labels before the array is replaced, so a second call
                      // doesn't leave stale squares on the form.
                      this.Controls.Clear();
                      this.m_lights = new Label[count];
                      for (int i = 0; i < count; i++)
                      {
                             this.m_lights[i] = new Label();
                             this.m_lights[i].Text = i.ToString();
                             this.m_lights[i].TextAlign = ContentAlignment.MiddleCenter;
                             this.m_lights[i].BackColor = colors[0];
                             // Squares are 30 pixels wide on a 36-pixel pitch from x = 8; for i =
                             // 2 the left edge is 8 + 72 = 80.
                             this.m_lights[i].SetBounds(8 + i * 36, 8, 30, 30);
                             this.Controls.Add(this.m_lights[i]);
                      }
                      // Fits the row: for count 4 the width is 8 + 144 = 152, and the height 46 is
                      // 8 above + 30 + 8 below.
                      this.ClientSize = new Size(8 + count * 36, 46);
               }

               /// <summary>
               /// Safe from worker threads; boards past the count have no light.
               /// </summary>
               public void SetState(int index, int state)
               {
                      if (this.InvokeRequired && this.Visible)
                      {
                             // Invoke runs the same call on the window's thread and waits for it,
                             // so the label is only touched there.
                             this.Invoke(new Action<int, int>(this.SetState), index, state);
                      }
                      else if (index < this.m_lights.Length)
                      {
                             this.m_lights[index].BackColor = colors[state];
                      }
               }
	}
}
