/*
 * Runs a Lights Out board in a Windows Forms window, where clicking a cell toggles it and its four
 * orthogonal neighbours. randomize sizes and centres the grid from the client area and the chosen
 * board size, then scrambles a blank board with random presses whose share depends on the checked
 * level. refresh paints the board, a caption and the move count into an off-screen bitmap, and
 * OnPaint only copies that bitmap to the screen. Handlers that change state therefore call
 * randomize when the board changes, then refresh, then Invalidate. get and set swallow
 * out-of-range indexes, so a press on an edge cell skips the neighbours that fall outside the
 * array.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LightsOut
{
	/// <summary>
	/// Game window. world holds the lights as [row, column], rows by columns, so cell (i, j) is
	/// drawn at xOffset + j*cellSize, yOffset + i*cellSize.
	/// </summary>
	public class LightsOut : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private MainMenu mainMenu1;
		private MenuItem menuMenuItem;
		private MenuItem quitMenuItem;
		private MenuItem levelMenuItem;
		private MenuItem easyMenuItem;
		private MenuItem normalMenuItem;
		private MenuItem hardMenuItem;
		private MenuItem newMenuItem;
		private RadioButton radioButton1;
		private MenuItem sizeMenuItem;
		private MenuItem colorsMenuItem;
		private MenuItem x3menuItem;
		private MenuItem x5menuItem;
		private MenuItem x9menuItem;
		private MenuItem darkMenuItem;
		private MenuItem fullMenuItem;
		private MenuItem menuItem1;
		private MenuItem lightMenuItem;
		private MenuItem x2menuItem;
		private MenuItem x4menuItem;
		private MenuItem x6menuItem;
		private MenuItem x7menuItem;
		private MenuItem x8menuItem;
	
		/// <summary>
		/// x2 is the only non-square size: a 3 by 2 board turned to match the window's shape.
		/// fillWindow matches no switch case, so it keeps the layout computed from minCellSize.
		/// </summary>
		private enum BoardSize{x2,x3,x4,x5,x6,x7,x8,x9,fillWindow};
		/// <summary>
		/// Starts at 5x5; the Size menu's check marks are set from this value each time that menu
		/// opens.
		/// </summary>
		private BoardSize boardSize=BoardSize.x5;

		/// <summary>
		/// Replaced by a new array on every randomize call, so its dimensions always equal the
		/// current rows and columns.
		/// </summary>
		private bool[,] world = null;
		private int rows;
		private int columns;
		private int cellSize;
		/// <summary>
		/// Offsets centre the grid in the client area; the mouse handler subtracts them to map a
		/// click back to a cell.
		/// </summary>
		private int xOffset;
		private int yOffset;
		private const int minCellSize = 13;

		private static Color gridColor1=System.Drawing.Color.LightGray;
		private static Color cellColor1=System.Drawing.Color.White;
		private static Color bulbColor1=System.Drawing.Color.LightBlue;
		private static Color gridColor2=System.Drawing.Color.DarkGray;
		private static Color cellColor2=System.Drawing.Color.Black;
		private static Color bulbColor2=System.Drawing.Color.Orange;
		/// <summary>
		/// Starts on the dark set, in step with darkMenuItem being checked in InitializeComponent.
		/// </summary>
		private Color gridColor=gridColor2;
		private Color cellColor=cellColor2;
		private Color bulbColor=bulbColor2;

		public LightsOut()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LightsOut));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.newMenuItem = new System.Windows.Forms.MenuItem();
			this.menuMenuItem = new System.Windows.Forms.MenuItem();
			this.levelMenuItem = new System.Windows.Forms.MenuItem();
			this.easyMenuItem = new System.Windows.Forms.MenuItem();
			this.normalMenuItem = new System.Windows.Forms.MenuItem();
			this.hardMenuItem = new System.Windows.Forms.MenuItem();
			this.sizeMenuItem = new System.Windows.Forms.MenuItem();
			this.x2menuItem = new System.Windows.Forms.MenuItem();
			this.x3menuItem = new System.Windows.Forms.MenuItem();
			this.x4menuItem = new System.Windows.Forms.MenuItem();
			this.x5menuItem = new System.Windows.Forms.MenuItem();
			this.x6menuItem = new System.Windows.Forms.MenuItem();
			this.x7menuItem = new System.Windows.Forms.MenuItem();
			this.x8menuItem = new System.Windows.Forms.MenuItem();
			this.x9menuItem = new System.Windows.Forms.MenuItem();
			this.fullMenuItem = new System.Windows.Forms.MenuItem();
			this.colorsMenuItem = new System.Windows.Forms.MenuItem();
			this.lightMenuItem = new System.Windows.Forms.MenuItem();
			this.darkMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.quitMenuItem = new System.Windows.Forms.MenuItem();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.newMenuItem);
			this.mainMenu1.MenuItems.Add(this.menuMenuItem);
			// 
			// newMenuItem
			// 
			this.newMenuItem.Text = "New";
			this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
			// 
			// menuMenuItem
			// 
			this.menuMenuItem.MenuItems.Add(this.levelMenuItem);
			this.menuMenuItem.MenuItems.Add(this.sizeMenuItem);
			this.menuMenuItem.MenuItems.Add(this.colorsMenuItem);
			this.menuMenuItem.MenuItems.Add(this.menuItem1);
			this.menuMenuItem.MenuItems.Add(this.quitMenuItem);
			this.menuMenuItem.Text = "Menu";
			// 
			// levelMenuItem
			// 
			this.levelMenuItem.MenuItems.Add(this.easyMenuItem);
			this.levelMenuItem.MenuItems.Add(this.normalMenuItem);
			this.levelMenuItem.MenuItems.Add(this.hardMenuItem);
			this.levelMenuItem.Text = "Level";
			// 
			// easyMenuItem
			// 
			this.easyMenuItem.Checked = true;
			this.easyMenuItem.Text = "Easy";
			this.easyMenuItem.Click += new System.EventHandler(this.easyMenuItem_Click);
			// 
			// normalMenuItem
			// 
			this.normalMenuItem.Text = "Normal";
			this.normalMenuItem.Click += new System.EventHandler(this.normalMenuItem_Click);
			// 
			// hardMenuItem
			// 
			this.hardMenuItem.Text = "Hard";
			this.hardMenuItem.Click += new System.EventHandler(this.hardMenuItem_Click);
			// 
			// sizeMenuItem
			// 
			this.sizeMenuItem.MenuItems.Add(this.x2menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x3menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x4menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x5menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x6menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x7menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x8menuItem);
			this.sizeMenuItem.MenuItems.Add(this.x9menuItem);
			this.sizeMenuItem.MenuItems.Add(this.fullMenuItem);
			this.sizeMenuItem.Text = "Size";
			this.sizeMenuItem.Popup += new System.EventHandler(this.sizeMenuItem_Popup);
			// 
			// x2menuItem
			// 
			this.x2menuItem.Text = "3x2";
			this.x2menuItem.Click += new System.EventHandler(this.x2menuItem_Click);
			// 
			// x3menuItem
			// 
			this.x3menuItem.Text = "3x3";
			this.x3menuItem.Click += new System.EventHandler(this.x3menuItem_Click);
			// 
			// x4menuItem
			// 
			this.x4menuItem.Text = "4x4";
			this.x4menuItem.Click += new System.EventHandler(this.x4menuItem_Click);
			// 
			// x5menuItem
			// 
			this.x5menuItem.Text = "5x5";
			this.x5menuItem.Click += new System.EventHandler(this.x5menuItem_Click);
			// 
			// x6menuItem
			// 
			this.x6menuItem.Text = "6x6";
			this.x6menuItem.Click += new System.EventHandler(this.x6menuItem_Click);
			// 
			// x7menuItem
			// 
			this.x7menuItem.Text = "7x7";
			this.x7menuItem.Click += new System.EventHandler(this.x7menuItem_Click);
			// 
			// x8menuItem
			// 
			this.x8menuItem.Text = "8x8";
			this.x8menuItem.Click += new System.EventHandler(this.x8menuItem_Click);
			// 
			// x9menuItem
			// 
			this.x9menuItem.Text = "9x9";
			this.x9menuItem.Click += new System.EventHandler(this.x9menuItem_Click);
			// 
			// fullMenuItem
			// 
			this.fullMenuItem.Text = "Fill window";
			this.fullMenuItem.Click += new System.EventHandler(this.fullMenuItem_Click);
			// 
			// colorsMenuItem
			// 
			this.colorsMenuItem.MenuItems.Add(this.lightMenuItem);
			this.colorsMenuItem.MenuItems.Add(this.darkMenuItem);
			this.colorsMenuItem.Text = "Colors";
			// 
			// lightMenuItem
			// 
			this.lightMenuItem.Text = "Light";
			this.lightMenuItem.Click += new System.EventHandler(this.lightMenuItem_Click);
			// 
			// darkMenuItem
			// 
			this.darkMenuItem.Checked = true;
			this.darkMenuItem.Text = "Dark";
			this.darkMenuItem.Click += new System.EventHandler(this.darkMenuItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// quitMenuItem
			// 
			this.quitMenuItem.Text = "Quit";
			this.quitMenuItem.Click += new System.EventHandler(this.quitMenuItem_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(0, 0);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(100, 20);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.Text = "radioButton1";
			// 
			// LightsOut
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.Name = "LightsOut";
			this.Text = "LightsOut";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Builds the first board and bitmap before the window is first painted, since OnPaint
		/// draws m_bmpOffscreen without checking it.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			randomize();
			refresh();
		}

		/// <summary>
		/// Reads outside the array as false; with set ignoring such writes, a toggle of an
		/// off-board neighbour changes nothing.
		/// </summary>
		private bool get(int i, int j)
		{
			try
			{
				return world[i,j];
			}
			catch{return false;}
		}
		private void set(bool value, int i, int j)
		{
			try
			{
				world[i,j]=value;
			}
			catch{}
		}
		private void Form1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clicks in the margins around a centred board are ignored, and so is the right or
			// bottom edge pixel row past the last cell.
			if((e.X<xOffset)||(e.Y<yOffset)||(e.X>=xOffset+cellSize*columns)||(e.Y>=yOffset+cellSize*rows))return;
			
			//Afkor valtoztatnak a szomszedok?
			int j=Math.Max(e.X-xOffset,0)/cellSize;
			// Example at 5x5 in 240x268: cellSize 48, xOffset 0, yOffset 14, so a click at (100,
			// 150) gives j = 100/48 = 2 and i = 136/48 = 2.
			int i=Math.Max(e.Y-yOffset,0)/cellSize;
			try
			{
				set(!get(i,j),i,j);
				set(!get(i-1,j),i-1,j);
				set(!get(i+1,j),i+1,j);
				set(!get(i,j-1),i,j-1);
				set(!get(i,j+1),i,j+1);
				// Counts each click that lands on the board; randomize sets it back to zero.
				moves++;
				refresh();
			}
			catch{}
			//Invalidate whole window
			this.Invalidate();

		}

		/// <summary>
		/// Must run before refresh, because refresh draws from the rows, columns, cellSize and
		/// offsets set here.
		/// </summary>
		private void randomize()
		{
			// init world
			cellSize = Math.Max(Math.Min(
				this.ClientSize.Width/240*minCellSize,
				this.ClientSize.Height/240*minCellSize),minCellSize);
			// Fill-window layout: cellSize grows by 13 for each whole 240 pixels of the smaller
			// side and is never below 13. At 240x268 that gives 13, so 18 columns and 20 rows. The
			// fixed sizes below replace these values.
			columns = this.ClientSize.Width / cellSize;
			rows = this.ClientSize.Height / cellSize;

			//set the boardsize
			switch(this.boardSize)
			{
				case(BoardSize.x2): 
					// Example at 240x268: cellSize 240/3 = 80; width is less than height, so 2
					// columns by 3 rows.
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 3;
					if(this.ClientSize.Width<this.ClientSize.Height){columns=2;rows=3;}
					else{columns=3;rows=2;}
					break;			
				case(BoardSize.x3): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 3;
					columns = rows = 3;
					break;			
				case(BoardSize.x4): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 4;
					columns = rows = 4;
					break;			
				case(BoardSize.x5): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 5;
					columns = rows = 5;
					break;			
				case(BoardSize.x6): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 6;
					columns = rows = 6;
					break;			
				case(BoardSize.x7): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 7;
					columns = rows = 7;
					break;			
				case(BoardSize.x8): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 8;
					columns = rows = 8;
					break;			
				case(BoardSize.x9): 
					cellSize = Math.Min(this.ClientSize.Width, this.ClientSize.Height) / 9;
					columns = rows = 9;
					break;
			}
			// Integer halves of the leftover space; for 5x5 at 240x268 that is (240-240)/2 = 0 and
			// (268-240)/2 = 14.
			xOffset = (this.ClientSize.Width - cellSize * columns) / 2;
			yOffset = (this.ClientSize.Height - cellSize * rows) / 2;

			world=null;
			// A new bool array starts all false, so the scramble begins from a dark board.
			world = new bool[rows, columns];
			// A cell is pressed when rnd.Next(100), which runs from 0 to 99, exceeds bias. Easy
			// (75) presses 24 in 100, Normal (50) presses 49 and Hard (25) presses 74.
			int bias = 75;

			// The level lives only in the menu check marks; with neither Normal nor Hard checked
			// the Easy bias stays.
			if (normalMenuItem.Checked == true) bias = 50;
			if (hardMenuItem.Checked == true) bias = 25;

			// A new Random per call is seeded from the clock, so each new board differs.
			Random rnd = new Random();
			for (int i = 0; i < rows; i++){
				// A pressed cell switches itself and its four neighbours as a click does, so clicks
				// can always switch the board off.
				for (int j = 0; j < columns; j++)
				{
				if (rnd.Next(100) <= bias) continue;
				set(!get(i,j),i,j);
				set(!get(i-1,j),i-1,j);
				set(!get(i+1,j),i+1,j);
				set(!get(i,j-1),i,j-1);
				set(!get(i,j+1),i,j+1);
				}
			}
			// Resets the counter for the new board.
			moves=0;
		}

		private Bitmap m_bmpOffscreen = null;
		private int moves;

		private void refresh()
		{
			// The bitmap is rebuilt only when the client size differs from it, and the old one is
			// disposed first.
			if(m_bmpOffscreen == null || 
				m_bmpOffscreen.Width != this.ClientSize.Width ||
				m_bmpOffscreen.Height != this.ClientSize.Height)
			{
				if(m_bmpOffscreen != null) m_bmpOffscreen.Dispose();
				m_bmpOffscreen = new Bitmap(this.ClientSize.Width,this.ClientSize.Height);
			}

			Graphics grfx = System.Drawing.Graphics.FromImage(m_bmpOffscreen);

			// clear the image
			grfx.Clear(cellColor);

			// draw the board
			SolidBrush bulbBrush = new SolidBrush(bulbColor);
			Pen gridPen = new Pen(gridColor);
			// y walks rows and x walks columns, matching the [row, column] layout of world.
			for (int y = 0; y < rows; y++)
			{
				for (int x = 0; x < columns; x++)
				{
					if (get(y,x))
						grfx.FillRectangle(
							bulbBrush,
							xOffset + x * cellSize, 
							yOffset + y * cellSize,
							cellSize,
							cellSize);
			
					// The outline is drawn after the fill so every cell, lit or not, keeps a
					// visible border.
					grfx.DrawRectangle(
						gridPen ,
						xOffset + x * cellSize, 
						yOffset + y * cellSize,
						cellSize,
						cellSize);
				}
			}
			bulbBrush.Dispose();
			gridPen.Dispose();

			// create authors name
			System.Drawing.Font drawFont = new System.Drawing.Font(FontFamily.GenericMonospace,8f);
			System.Drawing.Rectangle cRect = new System.Drawing.Rectangle(0,0,this.ClientSize.Width,this.ClientSize.Height);
			System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();

			strFormat.Alignment=System.Drawing.StringAlignment.Center;
			strFormat.LineAlignment=System.Drawing.StringAlignment.Far;

			// Bottom-centred caption, drawn over the board after the cells.
			grfx.DrawString("games.example",drawFont,System.Drawing.Brushes.Blue,cRect,strFormat);

			// create moves counter
			drawFont.Dispose();
			// The move count uses a larger bold font in the top-left corner.
			drawFont = new System.Drawing.Font(FontFamily.GenericMonospace,10f,FontStyle.Bold);
			strFormat.Alignment=System.Drawing.StringAlignment.Near;
			strFormat.LineAlignment=System.Drawing.StringAlignment.Near;

			grfx.DrawString(moves.ToString(),drawFont,System.Drawing.Brushes.Blue,cRect,strFormat);
			
			drawFont.Dispose();
			strFormat.Dispose();
			grfx.Dispose();
		}

		/// <summary>
		/// Only copies the bitmap; all drawing happens in refresh.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
			base.OnPaint( e );
		}

		#region Event Handlers

		/// <summary>
		/// Deals a new board with the current size, level and colours.
		/// </summary>
		private void newMenuItem_Click(object sender, System.EventArgs e)
		{
			randomize();
			refresh();
			this.Invalidate();
		}

		private void quitMenuItem_Click(object sender, System.EventArgs e)
		{
			Dispose(true);
		}

		private void easyMenuItem_Click(object sender, System.EventArgs e)
		{
			// The check marks are updated before randomize because randomize reads them to choose
			// the bias.
			easyMenuItem.Checked=true;
			normalMenuItem.Checked=false;
			hardMenuItem.Checked=false;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void normalMenuItem_Click(object sender, System.EventArgs e)
		{
			easyMenuItem.Checked=false;
			normalMenuItem.Checked=true;
			hardMenuItem.Checked=false;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void hardMenuItem_Click(object sender, System.EventArgs e)
		{
			easyMenuItem.Checked=false;
			normalMenuItem.Checked=false;
			hardMenuItem.Checked=true;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void sizeMenuItem_Popup(object sender, System.EventArgs e)
		{
			// Clears every size check and then sets the one matching boardSize, so the click
			// handlers need not touch check marks.
			x2menuItem.Checked=false;
			x3menuItem.Checked=false;
			x4menuItem.Checked=false;
			x5menuItem.Checked=false;
			x6menuItem.Checked=false;
			x7menuItem.Checked=false;
			x8menuItem.Checked=false;
			x9menuItem.Checked=false;
			fullMenuItem.Checked=false;
			
			switch(this.boardSize)
			{
				case(BoardSize.x2):
					x2menuItem.Checked = true;
					break;			
				case(BoardSize.x3):
					x3menuItem.Checked = true;
					break;			
				case(BoardSize.x4):
					x4menuItem.Checked = true;
					break;			
				case(BoardSize.x5):
					x5menuItem.Checked = true;
					break;			
				case(BoardSize.x6):
					x6menuItem.Checked = true;
					break;			
				case(BoardSize.x7):
					x7menuItem.Checked = true;
					break;			
				case(BoardSize.x8):
					x8menuItem.Checked = true;
					break;			
				case(BoardSize.x9):
					x9menuItem.Checked = true;
					break;			
				case(BoardSize.fillWindow):
					fullMenuItem.Checked = true;
					break;
			}
		}

		private void x2menuItem_Click(object sender, System.EventArgs e)
		{
			// boardSize is set before randomize, which reads it to choose the layout.
			this.boardSize=BoardSize.x2;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x3menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x3;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x4menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x4;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x5menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x5;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x6menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x6;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x7menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x7;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x8menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x8;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void x9menuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.x9;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void fullMenuItem_Click(object sender, System.EventArgs e)
		{
			this.boardSize=BoardSize.fillWindow;
			randomize();
			refresh();
			this.Invalidate();
		}

		private void lightMenuItem_Click(object sender, System.EventArgs e)
		{
			// Changing colours keeps the board and move count; refresh reads these fields on the
			// next draw.
			this.lightMenuItem.Checked=true;
			this.darkMenuItem.Checked=false;
			this.gridColor=gridColor1;
			this.cellColor=cellColor1;
			this.bulbColor=bulbColor1;
			refresh();
			this.Invalidate();
		}

		private void darkMenuItem_Click(object sender, System.EventArgs e)
		{
			this.lightMenuItem.Checked=false;
			this.darkMenuItem.Checked=true;
			this.gridColor=gridColor2;
			this.cellColor=cellColor2;
			this.bulbColor=bulbColor2;
			refresh();
			this.Invalidate();
		}

		#endregion
	}
}
