/*
 * Draws a set background image stretched over the grid bounds instead of the default background,
 * logging any painting exception instead of letting it propagate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuasaTo
{
	public class DataGridViewEx : DataGridView
	{
		private Image backgroundImage;
		public DataGridViewEx()
			: base()
		{
		}

		public override Image BackgroundImage
		{
			get { return backgroundImage; }
			// The value is kept only in this class's field, which PaintBackground checks.
			set { backgroundImage = value; }
		}

		protected override void PaintBackground(Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle gridBounds)
		{
			try
			{
				if (backgroundImage == null)
				{
					base.PaintBackground(graphics, clipBounds, gridBounds);
				}
				else
				{
					graphics.DrawImage(this.backgroundImage, gridBounds);
				}
			}
			catch (Exception e)
			{
				// The exception is swallowed, so a failed paint leaves that background undrawn.
				log4net.LogManager.GetLogger(this.GetType()).Error(e.Message, e);
			}
		}
	}
}
