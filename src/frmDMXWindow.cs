/*
 * Draws channel values as a grid of red-shaded squares labelled in hex, and lets the user edit
 * them with the mouse when DisplayOnly is false. Pointer movement sets _SelectedBlock, which the
 * paint, wheel, press, double-click and tooltip code all read. Left press or drag writes the
 * chosen value, double-click writes zero, the wheel steps by the chosen amount, and a right-click
 * menu picks both. SetValues and InvokeRefresh marshal onto the UI thread so other threads can
 * push data. Edits change the array passed to SetValues in place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ArtNetRDM
{
	public class DMXDisplayControl : System.Windows.Forms.UserControl
	{
		#region Variable Declarations 

		/// <summary>
		/// Defaults to true, so editing stays off until a caller clears it.
		/// </summary>
		private bool _DisplayOnly = true;
		public bool DisplayOnly 
		{ 
			get { return _DisplayOnly; }
			set { _DisplayOnly = value; }
		}

		/// <summary>
		/// The same array the caller passed to SetValues, not a copy, so edits are visible to that
		/// caller.
		/// </summary>
		private byte[] _DMXValues; 
		public byte[] DMXValues { get { return _DMXValues; } }

		/// <summary>
		/// -1 means no block is selected; mouse leave and right-click reset it to that.
		/// </summary>
		private int _SelectedBlock = -1;
		private byte _WriteValue = 255;
		/// <summary>
		/// These defaults must match a menu entry so that one item starts checked (255 and 8).
		/// </summary>
		private int _AdjustSize = 8;

		/// <summary>
		/// Turns a row and column into a channel index. Paint wraps after this many blocks at the
		/// usual widths.
		/// </summary>
		private const int _NumberBlocksX = 32;
		/// <summary>
		/// The gap between blocks is 20% of the block edge.
		/// </summary>
		private const float _GapRatio = 0.2f;

		private System.DateTime _LastUpdate;

		private System.Windows.Forms.ToolTip _ToolTip;
		/// <summary>
		/// The last pointer position, kept so Paint can place the tooltip beside it.
		/// </summary>
		private int _LastXPosition;
		private int _LastYPosition;

		private delegate void RefreshDelegate();
		private delegate void SetValuesDelgate(byte[] Values);
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripEditOptions;

		public DMXDisplayControl()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

			_ToolTip = new ToolTip();

			ToolStripMenuItem toolStripMenuItemWheelSize = new ToolStripMenuItem("Adjust Wheel Step");
			toolStripMenuItemWheelSize.Name = "toolStripMenuItemAdjustSize";
			int[] Sizes = new int[8] { 1, 2, 4, 8, 16, 32, 64, 128 }; 

			for (int i = 0; i < Sizes.Length; i++)
			{
				ToolStripMenuItem T = new ToolStripMenuItem(Sizes[i].ToString());
				T.Click += new System.EventHandler(this.SizesSubItem_Click);
				T.CheckOnClick = true;
				T.Tag = Sizes[i];
				if (Sizes[i] == _AdjustSize)
				{
					T.Checked = true;
				}
				toolStripMenuItemWheelSize.DropDownItems.Add(T);
			}

			ToolStripMenuItem toolStripMenuItemEditValue = new ToolStripMenuItem("Value");
			toolStripMenuItemEditValue.Name = "toolStripMenuItemAdjustName";
			int[] Values = new int[9] { 0, 2, 4, 8, 16, 32, 64, 128, 255 };
			for (int i = 0; i < Values.Length; i++)
			{
				ToolStripMenuItem T = new ToolStripMenuItem(Values[i].ToString());
				T.Click += new System.EventHandler(this.ValuesSubItem_Click);
				T.CheckOnClick = true;
				T.Tag = Values[i];
				if (Values[i] == _WriteValue)
				{
					T.Checked = true;
				}
				toolStripMenuItemEditValue.DropDownItems.Add(T);
			}

			contextMenuStripEditOptions.Items.Add(toolStripMenuItemEditValue);
			contextMenuStripEditOptions.Items.Add(toolStripMenuItemWheelSize);

			_DMXValues = new byte[0];

			this.MouseWheel += new MouseEventHandler(DMXDisplayControl_MouseWheel);

			_LastUpdate = System.DateTime.Now;
		}

        private void ValuesSubItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem T = (ToolStripMenuItem)sender;
            // Unchecks every sibling so the submenu behaves like a single choice; CheckOnClick has
            // already toggled the clicked item.
            foreach (ToolStripMenuItem T2 in ((ToolStripMenuItem)T.OwnerItem).DropDownItems)
            {
                if (!object.ReferenceEquals(T, T2))
                {
                    T2.Checked = false;
                }
            }
            _WriteValue = Convert.ToByte(T.Tag);
        }

        private void SizesSubItem_Click(object sender, System.EventArgs e)
        {
            ToolStripMenuItem T = (ToolStripMenuItem)sender;
            foreach (ToolStripMenuItem T2 in ((ToolStripMenuItem)T.OwnerItem).DropDownItems)
            {
                if (!object.ReferenceEquals(T, T2))
                {
                    T2.Checked = false;
                }
            }
            _AdjustSize = Convert.ToInt16(T.Tag);
        }

		private void DMXDisplayControl_MouseWheel(object sender, MouseEventArgs e)
		{
			if (_DisplayOnly == false && (_SelectedBlock >= 0 & _SelectedBlock < _DMXValues.Length))
			{
				// The wheel delta is counted in notches of 120. One notch up with step 8 gives +8;
				// two notches down gives -16.
				int Delta = (int)Math.Round((double)(e.Delta / 120)) * _AdjustSize;
				if (e.Delta != 0)
				{
					// Clamps to the byte range: 250 + 8 = 258 is stored as 255, and 3 - 8 is
					// stored as 0.
					if (_DMXValues[_SelectedBlock] + Delta > 255)
					{
						_DMXValues[_SelectedBlock] = 255;
					}
					else if (_DMXValues[_SelectedBlock] + Delta < 0)
					{
						_DMXValues[_SelectedBlock] = 0;
					}
					else
					{
						_DMXValues[_SelectedBlock] = Convert.ToByte(_DMXValues[_SelectedBlock] + Delta);
					}
                    Refresh();
				}
			}
		}

		public void InvokeRefresh()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new RefreshDelegate(InvokeRefresh));
			}
			else
			{
				Refresh();
			}
		}

		/// <summary>
		/// Stores the reference and repaints, re-entering itself through Invoke when called from
		/// another thread.
		/// </summary>
		public void SetValues(byte[] Values)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new SetValuesDelgate(SetValues), new object[] { Values });
			}
			else
			{
				_DMXValues = Values;
                Refresh();
			}
		}

		/// <summary>
		/// Measures "FF" at 8 pt and scales by the tighter ratio so two hex digits fit in a block.
		/// A 10-pixel block with "FF" 16 wide and 13 high scales by 0.625 to 5 pt.
		/// </summary>
		public Font GetFont(float BlockSize, Graphics g)
		{
			int DefaultSize = 8;
			Font F = new Font("Courir", DefaultSize);
			SizeF S = g.MeasureString("FF", F);
			float Ratio1 = BlockSize / S.Height;
			float Ratio2 = BlockSize / S.Width;
			float SmallerRatio = (Ratio1 < Ratio2) ? Ratio1 : Ratio2;
			float NewSize = F.Size * SmallerRatio;
			F = new Font("Courir", NewSize);

			return F;
		}

		private void DMXDisplayControl_Paint(object sender, PaintEventArgs e)
		{
			if (_SelectedBlock < _DMXValues.Length && _SelectedBlock >= 0)
			{
                // Percent is value / 255 × 100, so 128 shows as 50.2%.
                _ToolTip.Show("Channel: " + (_SelectedBlock + 1).ToString() + "\r\nValue  : " + _DMXValues[_SelectedBlock] + "\r\nPercent: " + ((float)_DMXValues[_SelectedBlock] / 255 * 100).ToString("#0.#") + "%", this, _LastXPosition + 15, _LastYPosition);
			}

			Graphics G = e.Graphics;
			StringFormat SF = new StringFormat();
			SF.Alignment = StringAlignment.Center;
			SF.LineAlignment = StringAlignment.Center;

			// At 388 pixels wide a block is 10 and the gap is 2, giving a step of 12.
			float tBlockSize = this.Width / 38.8f;

			float BlockGap = _GapRatio * tBlockSize;

			Font V = GetFont(tBlockSize, G);
			
			float PositionHorizontal = BlockGap;
			float PositionVertical = BlockGap;

			for (int i = 0; i < _DMXValues.Length; i++)
			{
				// The red channel equals the value, so 0 is black and 255 is full red.
				G.FillRectangle(new SolidBrush(Color.FromArgb(_DMXValues[i], 0, 0)), PositionHorizontal, PositionVertical, tBlockSize, tBlockSize);

				byte[] CVal = { _DMXValues[i] };

				// BitConverter renders one byte as two hex digits, so 255 becomes "FF".
				G.DrawString(BitConverter.ToString(CVal), V, Brushes.White, PositionHorizontal + tBlockSize / 2, PositionVertical + tBlockSize / 2, SF);

				if (i == _SelectedBlock)
				{
					G.DrawRectangle(new Pen(Brushes.Yellow, 3), PositionHorizontal, PositionVertical, tBlockSize, tBlockSize);
				}
				else
				{
					G.DrawRectangle(Pens.Gray, PositionHorizontal, PositionVertical, tBlockSize, tBlockSize);
				}

				// A block advances only while room for two more steps remains. At width 388 the
				// limit is 364, so x = 2, 14, …, 374 places 32 blocks per row and then wraps.
				if (Math.Round(PositionHorizontal, 0) <= Math.Round(this.Width - (tBlockSize + BlockGap) * 2, 0))
				{
					PositionHorizontal += tBlockSize + BlockGap;
				}
				else
				{
					PositionHorizontal = BlockGap;
					PositionVertical += tBlockSize + BlockGap;
				}
			}
		}

		private void DMXDisplayControl_Resize(object sender, System.EventArgs e)
		{
			Refresh();
		}

		private void DMXDisplayControl_MouseMove(object sender, MouseEventArgs e)
		{
			_LastXPosition = e.X;
			_LastYPosition = e.Y;

            
            // Uses the selection from the previous move; the Refresh at the end repaints and shows
            // the tooltip for the newly picked block.
            if (_SelectedBlock < _DMXValues.Length && _SelectedBlock >= 0)
            {
                _ToolTip.Show("Channel: " + (_SelectedBlock + 1).ToString() + "\r\nValue  : " + _DMXValues[_SelectedBlock] + "\r\nPercent: " + ((float)_DMXValues[_SelectedBlock] / 255 * 100).ToString("#0.#") + "%", this, e.X + 15, e.Y);
            }
            

			float tBlockSize = this.Width / 38.6f;
			float BlockGap = _GapRatio * tBlockSize;

			// Picks the nearest block centre by rounding. Width 386 gives block 10 and step 12, so
			// (50, 20) maps to column 4 and row 1, which is index 36.
			int X = (int)Math.Round(((e.X - (tBlockSize / 2)) / (tBlockSize + BlockGap)));
			int Y = (int)Math.Round((e.Y - (tBlockSize / 2)) / (tBlockSize + BlockGap));
			_SelectedBlock = X + Y * _NumberBlocksX;

			if (_DisplayOnly == false && (_SelectedBlock < _DMXValues.Length  && _SelectedBlock >= 0))
			{
				if (e.Button == MouseButtons.Left)
				{
					// Holding the left button while moving paints the value across every block the
					// pointer crosses.
					_DMXValues[_SelectedBlock] = _WriteValue;
				}
			}

			Refresh();
		}

		private void DMXDisplayControl_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Writes on press so a click without moving still edits; no repaint happens until the next
		/// move.
		/// </summary>
		private void DMXDisplayControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (_DisplayOnly == false && (_SelectedBlock < _DMXValues.Length && _SelectedBlock >= 0))
			{
				if (e.Button == MouseButtons.Left)
				{
					_DMXValues[_SelectedBlock] = _WriteValue;
				}
			}
		}

		private void DMXDisplayControl_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				contextMenuStripEditOptions.Show(this.PointToScreen(e.Location));
				// Clearing the selection keeps the wheel from editing a channel while the menu is
				// open.
				_SelectedBlock = -1;
			}
		}

		private void DMXDisplayControl_MouseLeave(object sender, System.EventArgs e)
		{
			_SelectedBlock = -1;
			if (_ToolTip != null)
				_ToolTip.Hide(this);
		}
		private void DMXDisplayControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (_DisplayOnly == false && (_SelectedBlock < _DMXValues.Length && _SelectedBlock >= 0))
			{
				if (e.Button == MouseButtons.Left)
				{
					// The double-click's own presses have already written _WriteValue through
					// MouseDown, and this then replaces it with zero.
					_DMXValues[_SelectedBlock] = 0;
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.contextMenuStripEditOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // contextMenuStripEditOptions
            // 
            this.contextMenuStripEditOptions.Name = "contextMenuStripEditOptions";
            this.contextMenuStripEditOptions.Size = new System.Drawing.Size(61, 4);
            // 
            // DMXDisplayControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Cursor = System.Windows.Forms.Cursors.Cross;
            this.DoubleBuffered = true;
            this.Name = "DMXDisplayControl";
            this.Size = new System.Drawing.Size(378, 292);
            this.Load += new System.EventHandler(this.DMXDisplayControl_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.DMXDisplayControl_Paint);
            this.MouseLeave += new System.EventHandler(this.DMXDisplayControl_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DMXDisplayControl_MouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DMXDisplayControl_MouseDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DMXDisplayControl_MouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.DMXDisplayControl_MouseDoubleClick);
            this.Resize += new System.EventHandler(this.DMXDisplayControl_Resize);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
