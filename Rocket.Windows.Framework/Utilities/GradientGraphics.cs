/*
 * Builds a rounded-rectangle outline: GetRoundPath puts an arc in each corner of the rectangle.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Rocket.Windows.Framework.Utilities
{
    public class GradientGraphics
    {
        public static GraphicsPath GetRoundPath(Rectangle r, int depth)
        {
            // depth is each corner arc's width and height, so a non-positive value is raised to 1
            // to keep the arcs valid.
            if (depth <= 0)
                depth = 1;
            GraphicsPath gp = new GraphicsPath();
            gp.AddArc(r.X, r.Y, depth, depth, 180, 90);
            gp.AddArc(r.X + r.Width - depth, r.Y, depth, depth, 270, 90);
            gp.AddArc(r.X + r.Width - depth, r.Y + r.Height - depth, depth, depth, 0, 90);
            gp.AddArc(r.X, r.Y + r.Height - depth, depth, depth, 90, 90);
            // Closes the left edge; for r = (0,0,100,50) and depth 10 it runs from (0,40) to
            // (0,5).
            gp.AddLine(r.X, r.Y + r.Height - depth, r.X, (r.Y + depth / 2)); 
            return gp;
        }
    }    
}
